namespace Melvirix
{
	partial class frmPrintOptions
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.grpSections = new System.Windows.Forms.GroupBox();
			this.chkCoverPage = new System.Windows.Forms.CheckBox();
			this.chkPipingDiagram = new System.Windows.Forms.CheckBox();
			this.chkWiringDiagram = new System.Windows.Forms.CheckBox();
			this.chkMaterials = new System.Windows.Forms.CheckBox();
			this.chkCostEstimate = new System.Windows.Forms.CheckBox();
			this.chkTechnical = new System.Windows.Forms.CheckBox();
			this.chkIDUList = new System.Windows.Forms.CheckBox();
			this.chkShowCautions = new System.Windows.Forms.CheckBox();
			this.chkWeightOfCO2 = new System.Windows.Forms.CheckBox();
			this.grpTechnical = new System.Windows.Forms.GroupBox();
			this.chkIfo = new System.Windows.Forms.CheckBox();
			this.chkDimension = new System.Windows.Forms.CheckBox();
			this.chkFanChar = new System.Windows.Forms.CheckBox();
			this.chkNoise = new System.Windows.Forms.CheckBox();
			this.chkSpecTable = new System.Windows.Forms.CheckBox();
			this.chkRemotes = new System.Windows.Forms.CheckBox();
			this.chkAirFlow = new System.Windows.Forms.CheckBox();
			this.chkLimits = new System.Windows.Forms.CheckBox();
			this.grpRange = new System.Windows.Forms.GroupBox();
			this.rdSystem = new System.Windows.Forms.RadioButton();
			this.rdProject = new System.Windows.Forms.RadioButton();
			this.grpOrientation = new System.Windows.Forms.GroupBox();
			this.rdPortrait = new System.Windows.Forms.RadioButton();
			this.rdLandscape = new System.Windows.Forms.RadioButton();
			this.lbDiscount = new System.Windows.Forms.Label();
			this.tbDiscount = new System.Windows.Forms.TextBox();
			this.lbPercent = new System.Windows.Forms.Label();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.grpSections.SuspendLayout();
			this.grpTechnical.SuspendLayout();
			this.grpRange.SuspendLayout();
			this.grpOrientation.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpSections
			// 
			this.grpSections.Controls.Add(this.chkCoverPage);
			this.grpSections.Controls.Add(this.chkPipingDiagram);
			this.grpSections.Controls.Add(this.chkWiringDiagram);
			this.grpSections.Controls.Add(this.chkMaterials);
			this.grpSections.Controls.Add(this.chkCostEstimate);
			this.grpSections.Controls.Add(this.chkTechnical);
			this.grpSections.Controls.Add(this.chkIDUList);
			this.grpSections.Controls.Add(this.chkShowCautions);
			this.grpSections.Controls.Add(this.chkWeightOfCO2);
			this.grpSections.Location = new System.Drawing.Point(12, 12);
			this.grpSections.Name = "grpSections";
			this.grpSections.Size = new System.Drawing.Size(180, 250);
			this.grpSections.TabIndex = 0;
			this.grpSections.TabStop = false;
			this.grpSections.Text = "Report";
			// 
			// chkCoverPage
			// 
			this.chkCoverPage.AutoSize = true;
			this.chkCoverPage.Checked = true;
			this.chkCoverPage.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkCoverPage.Location = new System.Drawing.Point(12, 20);
			this.chkCoverPage.Name = "chkCoverPage";
			this.chkCoverPage.TabIndex = 0;
			this.chkCoverPage.Text = "Cover Page";
			this.chkCoverPage.UseVisualStyleBackColor = true;
			this.chkCoverPage.CheckedChanged += new System.EventHandler(this.option_CheckedChanged);
			// 
			// chkPipingDiagram
			// 
			this.chkPipingDiagram.AutoSize = true;
			this.chkPipingDiagram.Checked = true;
			this.chkPipingDiagram.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkPipingDiagram.Location = new System.Drawing.Point(12, 45);
			this.chkPipingDiagram.Name = "chkPipingDiagram";
			this.chkPipingDiagram.TabIndex = 1;
			this.chkPipingDiagram.Text = "Piping Diagram";
			this.chkPipingDiagram.UseVisualStyleBackColor = true;
			this.chkPipingDiagram.CheckedChanged += new System.EventHandler(this.option_CheckedChanged);
			// 
			// chkWiringDiagram
			// 
			this.chkWiringDiagram.AutoSize = true;
			this.chkWiringDiagram.Checked = true;
			this.chkWiringDiagram.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkWiringDiagram.Location = new System.Drawing.Point(12, 70);
			this.chkWiringDiagram.Name = "chkWiringDiagram";
			this.chkWiringDiagram.TabIndex = 2;
			this.chkWiringDiagram.Text = "Wiring Diagram";
			this.chkWiringDiagram.UseVisualStyleBackColor = true;
			this.chkWiringDiagram.CheckedChanged += new System.EventHandler(this.option_CheckedChanged);
			// 
			// chkMaterials
			// 
			this.chkMaterials.AutoSize = true;
			this.chkMaterials.Checked = true;
			this.chkMaterials.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkMaterials.Location = new System.Drawing.Point(12, 95);
			this.chkMaterials.Name = "chkMaterials";
			this.chkMaterials.TabIndex = 3;
			this.chkMaterials.Text = "Materials List";
			this.chkMaterials.UseVisualStyleBackColor = true;
			this.chkMaterials.CheckedChanged += new System.EventHandler(this.option_CheckedChanged);
			// 
			// chkCostEstimate
			// 
			this.chkCostEstimate.AutoSize = true;
			this.chkCostEstimate.Checked = true;
			this.chkCostEstimate.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkCostEstimate.Location = new System.Drawing.Point(12, 120);
			this.chkCostEstimate.Name = "chkCostEstimate";
			this.chkCostEstimate.TabIndex = 4;
			this.chkCostEstimate.Text = "Cost Estimate";
			this.chkCostEstimate.UseVisualStyleBackColor = true;
			this.chkCostEstimate.CheckedChanged += new System.EventHandler(this.option_CheckedChanged);
			// 
			// chkTechnical
			// 
			this.chkTechnical.AutoSize = true;
			this.chkTechnical.Checked = true;
			this.chkTechnical.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkTechnical.Location = new System.Drawing.Point(12, 145);
			this.chkTechnical.Name = "chkTechnical";
			this.chkTechnical.TabIndex = 5;
			this.chkTechnical.Text = "Technical Data";
			this.chkTechnical.UseVisualStyleBackColor = true;
			this.chkTechnical.CheckedChanged += new System.EventHandler(this.option_CheckedChanged);
			this.chkTechnical.CheckedChanged += new System.EventHandler(this.chkTechnical_CheckedChanged);
			// 
			// chkIDUList
			// 
			this.chkIDUList.AutoSize = true;
			this.chkIDUList.Checked = true;
			this.chkIDUList.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkIDUList.Location = new System.Drawing.Point(12, 170);
			this.chkIDUList.Name = "chkIDUList";
			this.chkIDUList.TabIndex = 6;
			this.chkIDUList.Text = "Indoor Unit List";
			this.chkIDUList.UseVisualStyleBackColor = true;
			this.chkIDUList.CheckedChanged += new System.EventHandler(this.option_CheckedChanged);
			// 
			// chkShowCautions
			// 
			this.chkShowCautions.AutoSize = true;
			this.chkShowCautions.Checked = true;
			this.chkShowCautions.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkShowCautions.Location = new System.Drawing.Point(12, 195);
			this.chkShowCautions.Name = "chkShowCautions";
			this.chkShowCautions.TabIndex = 7;
			this.chkShowCautions.Text = "Cautions";
			this.chkShowCautions.UseVisualStyleBackColor = true;
			this.chkShowCautions.CheckedChanged += new System.EventHandler(this.option_CheckedChanged);
			// 
			// chkWeightOfCO2
			// 
			this.chkWeightOfCO2.AutoSize = true;
			this.chkWeightOfCO2.Checked = true;
			this.chkWeightOfCO2.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkWeightOfCO2.Location = new System.Drawing.Point(12, 220);
			this.chkWeightOfCO2.Name = "chkWeightOfCO2";
			this.chkWeightOfCO2.TabIndex = 8;
			this.chkWeightOfCO2.Text = "Weight of CO2";
			this.chkWeightOfCO2.UseVisualStyleBackColor = true;
			this.chkWeightOfCO2.CheckedChanged += new System.EventHandler(this.option_CheckedChanged);
			// 
			// grpTechnical
			// 
			this.grpTechnical.Controls.Add(this.chkIfo);
			this.grpTechnical.Controls.Add(this.chkDimension);
			this.grpTechnical.Controls.Add(this.chkFanChar);
			this.grpTechnical.Controls.Add(this.chkNoise);
			this.grpTechnical.Controls.Add(this.chkSpecTable);
			this.grpTechnical.Controls.Add(this.chkRemotes);
			this.grpTechnical.Controls.Add(this.chkAirFlow);
			this.grpTechnical.Controls.Add(this.chkLimits);
			this.grpTechnical.Location = new System.Drawing.Point(204, 12);
			this.grpTechnical.Name = "grpTechnical";
			this.grpTechnical.Size = new System.Drawing.Size(180, 250);
			this.grpTechnical.TabIndex = 1;
			this.grpTechnical.TabStop = false;
			this.grpTechnical.Text = "Technical Data";
			// 
			// chkIfo
			// 
			this.chkIfo.AutoSize = true;
			this.chkIfo.Checked = true;
			this.chkIfo.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkIfo.Location = new System.Drawing.Point(12, 20);
			this.chkIfo.Name = "chkIfo";
			this.chkIfo.TabIndex = 0;
			this.chkIfo.Text = "Information";
			this.chkIfo.UseVisualStyleBackColor = true;
			this.chkIfo.CheckedChanged += new System.EventHandler(this.option_CheckedChanged);
			// 
			// chkDimension
			// 
			this.chkDimension.AutoSize = true;
			this.chkDimension.Checked = true;
			this.chkDimension.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkDimension.Location = new System.Drawing.Point(12, 45);
			this.chkDimension.Name = "chkDimension";
			this.chkDimension.TabIndex = 1;
			this.chkDimension.Text = "Dimensions";
			this.chkDimension.UseVisualStyleBackColor = true;
			this.chkDimension.CheckedChanged += new System.EventHandler(this.option_CheckedChanged);
			// 
			// chkFanChar
			// 
			this.chkFanChar.AutoSize = true;
			this.chkFanChar.Checked = true;
			this.chkFanChar.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkFanChar.Location = new System.Drawing.Point(12, 70);
			this.chkFanChar.Name = "chkFanChar";
			this.chkFanChar.TabIndex = 2;
			this.chkFanChar.Text = "Fan Characteristics";
			this.chkFanChar.UseVisualStyleBackColor = true;
			this.chkFanChar.CheckedChanged += new System.EventHandler(this.option_CheckedChanged);
			// 
			// chkNoise
			// 
			this.chkNoise.AutoSize = true;
			this.chkNoise.Checked = true;
			this.chkNoise.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkNoise.Location = new System.Drawing.Point(12, 95);
			this.chkNoise.Name = "chkNoise";
			this.chkNoise.TabIndex = 3;
			this.chkNoise.Text = "Noise Curves";
			this.chkNoise.UseVisualStyleBackColor = true;
			this.chkNoise.CheckedChanged += new System.EventHandler(this.option_CheckedChanged);
			// 
			// chkSpecTable
			// 
			this.chkSpecTable.AutoSize = true;
			this.chkSpecTable.Checked = true;
			this.chkSpecTable.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkSpecTable.Location = new System.Drawing.Point(12, 120);
			this.chkSpecTable.Name = "chkSpecTable";
			this.chkSpecTable.TabIndex = 4;
			this.chkSpecTable.Text = "Specification Table";
			this.chkSpecTable.UseVisualStyleBackColor = true;
			this.chkSpecTable.CheckedChanged += new System.EventHandler(this.option_CheckedChanged);
			// 
			// chkRemotes
			// 
			this.chkRemotes.AutoSize = true;
			this.chkRemotes.Checked = true;
			this.chkRemotes.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkRemotes.Location = new System.Drawing.Point(12, 145);
			this.chkRemotes.Name = "chkRemotes";
			this.chkRemotes.TabIndex = 5;
			this.chkRemotes.Text = "Remote Controllers";
			this.chkRemotes.UseVisualStyleBackColor = true;
			this.chkRemotes.CheckedChanged += new System.EventHandler(this.option_CheckedChanged);
			// 
			// chkAirFlow
			// 
			this.chkAirFlow.AutoSize = true;
			this.chkAirFlow.Checked = true;
			this.chkAirFlow.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkAirFlow.Location = new System.Drawing.Point(12, 170);
			this.chkAirFlow.Name = "chkAirFlow";
			this.chkAirFlow.TabIndex = 6;
			this.chkAirFlow.Text = "Air Flow";
			this.chkAirFlow.UseVisualStyleBackColor = true;
			this.chkAirFlow.CheckedChanged += new System.EventHandler(this.option_CheckedChanged);
			// 
			// chkLimits
			// 
			this.chkLimits.AutoSize = true;
			this.chkLimits.Checked = true;
			this.chkLimits.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkLimits.Location = new System.Drawing.Point(12, 195);
			this.chkLimits.Name = "chkLimits";
			this.chkLimits.TabIndex = 7;
			this.chkLimits.Text = "Limits";
			this.chkLimits.UseVisualStyleBackColor = true;
			this.chkLimits.CheckedChanged += new System.EventHandler(this.option_CheckedChanged);
			// 
			// grpRange
			// 
			this.grpRange.Controls.Add(this.rdSystem);
			this.grpRange.Controls.Add(this.rdProject);
			this.grpRange.Location = new System.Drawing.Point(12, 270);
			this.grpRange.Name = "grpRange";
			this.grpRange.Size = new System.Drawing.Size(180, 70);
			this.grpRange.TabIndex = 2;
			this.grpRange.TabStop = false;
			this.grpRange.Text = "Print";
			// 
			// rdSystem
			// 
			this.rdSystem.AutoSize = true;
			this.rdSystem.Checked = true;
			this.rdSystem.Location = new System.Drawing.Point(12, 20);
			this.rdSystem.Name = "rdSystem";
			this.rdSystem.TabIndex = 0;
			this.rdSystem.TabStop = true;
			this.rdSystem.Text = "Active System";
			this.rdSystem.UseVisualStyleBackColor = true;
			// 
			// rdProject
			// 
			this.rdProject.AutoSize = true;
			this.rdProject.Location = new System.Drawing.Point(12, 44);
			this.rdProject.Name = "rdProject";
			this.rdProject.TabIndex = 1;
			this.rdProject.Text = "Whole Project";
			this.rdProject.UseVisualStyleBackColor = true;
			// 
			// grpOrientation
			// 
			this.grpOrientation.Controls.Add(this.rdPortrait);
			this.grpOrientation.Controls.Add(this.rdLandscape);
			this.grpOrientation.Location = new System.Drawing.Point(204, 270);
			this.grpOrientation.Name = "grpOrientation";
			this.grpOrientation.Size = new System.Drawing.Size(180, 70);
			this.grpOrientation.TabIndex = 3;
			this.grpOrientation.TabStop = false;
			this.grpOrientation.Text = "Orientation";
			// 
			// rdPortrait
			// 
			this.rdPortrait.AutoSize = true;
			this.rdPortrait.Checked = true;
			this.rdPortrait.Location = new System.Drawing.Point(12, 20);
			this.rdPortrait.Name = "rdPortrait";
			this.rdPortrait.TabIndex = 0;
			this.rdPortrait.TabStop = true;
			this.rdPortrait.Text = "Portrait";
			this.rdPortrait.UseVisualStyleBackColor = true;
			// 
			// rdLandscape
			// 
			this.rdLandscape.AutoSize = true;
			this.rdLandscape.Location = new System.Drawing.Point(12, 44);
			this.rdLandscape.Name = "rdLandscape";
			this.rdLandscape.TabIndex = 1;
			this.rdLandscape.Text = "Landscape";
			this.rdLandscape.UseVisualStyleBackColor = true;
			// 
			// lbDiscount
			// 
			this.lbDiscount.AutoSize = true;
			this.lbDiscount.Location = new System.Drawing.Point(12, 355);
			this.lbDiscount.Name = "lbDiscount";
			this.lbDiscount.TabIndex = 4;
			this.lbDiscount.Text = "Discount";
			// 
			// tbDiscount
			// 
			this.tbDiscount.Location = new System.Drawing.Point(80, 352);
			this.tbDiscount.Name = "tbDiscount";
			this.tbDiscount.Size = new System.Drawing.Size(60, 20);
			this.tbDiscount.TabIndex = 5;
			this.tbDiscount.Text = "0.0";
			this.tbDiscount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lbPercent
			// 
			this.lbPercent.AutoSize = true;
			this.lbPercent.Location = new System.Drawing.Point(146, 355);
			this.lbPercent.Name = "lbPercent";
			this.lbPercent.TabIndex = 6;
			this.lbPercent.Text = "%";
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(228, 388);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 7;
			this.btnOk.Text = "OK";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(309, 388);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 8;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// frmPrintOptions
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(396, 423);
			this.Controls.Add(this.grpSections);
			this.Controls.Add(this.grpTechnical);
			this.Controls.Add(this.grpRange);
			this.Controls.Add(this.grpOrientation);
			this.Controls.Add(this.lbDiscount);
			this.Controls.Add(this.tbDiscount);
			this.Controls.Add(this.lbPercent);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmPrintOptions";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Print Options";
			this.Load += new System.EventHandler(this.frmPrintOptions_Load);
			this.grpSections.ResumeLayout(false);
			this.grpSections.PerformLayout();
			this.grpTechnical.ResumeLayout(false);
			this.grpTechnical.PerformLayout();
			this.grpRange.ResumeLayout(false);
			this.grpRange.PerformLayout();
			this.grpOrientation.ResumeLayout(false);
			this.grpOrientation.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.GroupBox grpSections;
		public System.Windows.Forms.CheckBox chkCoverPage;
		public System.Windows.Forms.CheckBox chkPipingDiagram;
		public System.Windows.Forms.CheckBox chkWiringDiagram;
		public System.Windows.Forms.CheckBox chkMaterials;
		public System.Windows.Forms.CheckBox chkCostEstimate;
		public System.Windows.Forms.CheckBox chkTechnical;
		public System.Windows.Forms.CheckBox chkIDUList;
		public System.Windows.Forms.CheckBox chkShowCautions;
		public System.Windows.Forms.CheckBox chkWeightOfCO2;
		private System.Windows.Forms.GroupBox grpTechnical;
		public System.Windows.Forms.CheckBox chkIfo;
		public System.Windows.Forms.CheckBox chkDimension;
		public System.Windows.Forms.CheckBox chkFanChar;
		public System.Windows.Forms.CheckBox chkNoise;
		public System.Windows.Forms.CheckBox chkSpecTable;
		public System.Windows.Forms.CheckBox chkRemotes;
		public System.Windows.Forms.CheckBox chkAirFlow;
		public System.Windows.Forms.CheckBox chkLimits;
		private System.Windows.Forms.GroupBox grpRange;
		public System.Windows.Forms.RadioButton rdSystem;
		public System.Windows.Forms.RadioButton rdProject;
		private System.Windows.Forms.GroupBox grpOrientation;
		private System.Windows.Forms.RadioButton rdPortrait;
		public System.Windows.Forms.RadioButton rdLandscape;
		private System.Windows.Forms.Label lbDiscount;
		public System.Windows.Forms.TextBox tbDiscount;
		private System.Windows.Forms.Label lbPercent;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
	}
}
