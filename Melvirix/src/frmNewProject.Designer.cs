namespace Melvirix
{
	partial class frmNewProject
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
			this.lbProjectName = new System.Windows.Forms.Label();
			this.tbProjectName = new System.Windows.Forms.TextBox();
			this.lbProjectNumber = new System.Windows.Forms.Label();
			this.tbProjectNumber = new System.Windows.Forms.TextBox();
			this.grpProjectMode = new System.Windows.Forms.GroupBox();
			this.rdHz50 = new System.Windows.Forms.RadioButton();
			this.rdHz60 = new System.Windows.Forms.RadioButton();
			this.rdChinese = new System.Windows.Forms.RadioButton();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.grpProjectMode.SuspendLayout();
			this.SuspendLayout();
			// 
			// lbProjectName
			// 
			this.lbProjectName.AutoSize = true;
			this.lbProjectName.Location = new System.Drawing.Point(12, 15);
			this.lbProjectName.Name = "lbProjectName";
			this.lbProjectName.TabIndex = 0;
			this.lbProjectName.Text = "Project Name";
			// 
			// tbProjectName
			// 
			this.tbProjectName.Location = new System.Drawing.Point(110, 12);
			this.tbProjectName.Name = "tbProjectName";
			this.tbProjectName.Size = new System.Drawing.Size(222, 20);
			this.tbProjectName.TabIndex = 1;
			// 
			// lbProjectNumber
			// 
			this.lbProjectNumber.AutoSize = true;
			this.lbProjectNumber.Location = new System.Drawing.Point(12, 41);
			this.lbProjectNumber.Name = "lbProjectNumber";
			this.lbProjectNumber.TabIndex = 2;
			this.lbProjectNumber.Text = "Project Number";
			// 
			// tbProjectNumber
			// 
			this.tbProjectNumber.Location = new System.Drawing.Point(110, 38);
			this.tbProjectNumber.Name = "tbProjectNumber";
			this.tbProjectNumber.Size = new System.Drawing.Size(222, 20);
			this.tbProjectNumber.TabIndex = 3;
			// 
			// grpProjectMode
			// 
			this.grpProjectMode.Controls.Add(this.rdHz50);
			this.grpProjectMode.Controls.Add(this.rdHz60);
			this.grpProjectMode.Controls.Add(this.rdChinese);
			this.grpProjectMode.Location = new System.Drawing.Point(12, 70);
			this.grpProjectMode.Name = "grpProjectMode";
			this.grpProjectMode.Size = new System.Drawing.Size(320, 48);
			this.grpProjectMode.TabIndex = 4;
			this.grpProjectMode.TabStop = false;
			this.grpProjectMode.Text = "Power Supply";
			// 
			// rdHz50
			// 
			this.rdHz50.AutoSize = true;
			this.rdHz50.Checked = true;
			this.rdHz50.Location = new System.Drawing.Point(12, 20);
			this.rdHz50.Name = "rdHz50";
			this.rdHz50.TabIndex = 0;
			this.rdHz50.TabStop = true;
			this.rdHz50.Text = "50 Hz";
			this.rdHz50.UseVisualStyleBackColor = true;
			// 
			// rdHz60
			// 
			this.rdHz60.AutoSize = true;
			this.rdHz60.Location = new System.Drawing.Point(110, 20);
			this.rdHz60.Name = "rdHz60";
			this.rdHz60.TabIndex = 1;
			this.rdHz60.Text = "60 Hz";
			this.rdHz60.UseVisualStyleBackColor = true;
			// 
			// rdChinese
			// 
			this.rdChinese.AutoSize = true;
			this.rdChinese.Location = new System.Drawing.Point(208, 20);
			this.rdChinese.Name = "rdChinese";
			this.rdChinese.TabIndex = 2;
			this.rdChinese.Text = "China";
			this.rdChinese.UseVisualStyleBackColor = true;
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(176, 132);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 5;
			this.btnOk.Text = "OK";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(257, 132);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 6;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// frmNewProject
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(344, 167);
			this.Controls.Add(this.lbProjectName);
			this.Controls.Add(this.tbProjectName);
			this.Controls.Add(this.lbProjectNumber);
			this.Controls.Add(this.tbProjectNumber);
			this.Controls.Add(this.grpProjectMode);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmNewProject";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "New Project";
			this.Load += new System.EventHandler(this.frmNewProject_Load);
			this.grpProjectMode.ResumeLayout(false);
			this.grpProjectMode.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label lbProjectName;
		private System.Windows.Forms.TextBox tbProjectName;
		private System.Windows.Forms.Label lbProjectNumber;
		private System.Windows.Forms.TextBox tbProjectNumber;
		private System.Windows.Forms.GroupBox grpProjectMode;
		private System.Windows.Forms.RadioButton rdHz50;
		private System.Windows.Forms.RadioButton rdHz60;
		private System.Windows.Forms.RadioButton rdChinese;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
	}
}
