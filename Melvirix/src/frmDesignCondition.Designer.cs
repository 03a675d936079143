namespace Melvirix
{
	partial class frmDesignCondition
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
			this.lbName = new System.Windows.Forms.Label();
			this.tbName = new System.Windows.Forms.TextBox();
			this.grpCooling = new System.Windows.Forms.GroupBox();
			this.lbCoolingDryBulb = new System.Windows.Forms.Label();
			this.lbCoolingWetBulb = new System.Windows.Forms.Label();
			this.lbCoolingIndoor = new System.Windows.Forms.Label();
			this.lbCoolingOutdoor = new System.Windows.Forms.Label();
			this.tbCoolingIndoorDB = new System.Windows.Forms.TextBox();
			this.tbCoolingIndoorWB = new System.Windows.Forms.TextBox();
			this.tbCoolingOutdoorDB = new System.Windows.Forms.TextBox();
			this.tbCoolingOutdoorWB = new System.Windows.Forms.TextBox();
			this.lbUnitCooling = new System.Windows.Forms.Label();
			this.grpHeating = new System.Windows.Forms.GroupBox();
			this.lbHeatingDryBulb = new System.Windows.Forms.Label();
			this.lbHeatingWetBulb = new System.Windows.Forms.Label();
			this.lbHeatingIndoor = new System.Windows.Forms.Label();
			this.lbHeatingOutdoor = new System.Windows.Forms.Label();
			this.tbHeatingIndoorDB = new System.Windows.Forms.TextBox();
			this.tbHeatingIndoorWB = new System.Windows.Forms.TextBox();
			this.tbHeatingOutdoorDB = new System.Windows.Forms.TextBox();
			this.tbHeatingOutdoorWB = new System.Windows.Forms.TextBox();
			this.lbUnitHeating = new System.Windows.Forms.Label();
			this.lbDiversityFactor = new System.Windows.Forms.Label();
			this.tbDiversityFactor = new System.Windows.Forms.TextBox();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnAdd = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.grpCooling.SuspendLayout();
			this.grpHeating.SuspendLayout();
			this.SuspendLayout();
			// 
			// lbName
			// 
			this.lbName.AutoSize = true;
			this.lbName.Location = new System.Drawing.Point(12, 15);
			this.lbName.Name = "lbName";
			this.lbName.TabIndex = 0;
			this.lbName.Text = "Name";
			// 
			// tbName
			// 
			this.tbName.Location = new System.Drawing.Point(122, 12);
			this.tbName.Name = "tbName";
			this.tbName.Size = new System.Drawing.Size(226, 20);
			this.tbName.TabIndex = 1;
			// 
			// grpCooling
			// 
			this.grpCooling.Controls.Add(this.lbCoolingDryBulb);
			this.grpCooling.Controls.Add(this.lbCoolingWetBulb);
			this.grpCooling.Controls.Add(this.lbCoolingIndoor);
			this.grpCooling.Controls.Add(this.lbCoolingOutdoor);
			this.grpCooling.Controls.Add(this.tbCoolingIndoorDB);
			this.grpCooling.Controls.Add(this.tbCoolingIndoorWB);
			this.grpCooling.Controls.Add(this.tbCoolingOutdoorDB);
			this.grpCooling.Controls.Add(this.tbCoolingOutdoorWB);
			this.grpCooling.Controls.Add(this.lbUnitCooling);
			this.grpCooling.Location = new System.Drawing.Point(12, 44);
			this.grpCooling.Name = "grpCooling";
			this.grpCooling.Size = new System.Drawing.Size(336, 100);
			this.grpCooling.TabIndex = 2;
			this.grpCooling.TabStop = false;
			this.grpCooling.Text = "Cooling";
			// 
			// lbCoolingDryBulb
			// 
			this.lbCoolingDryBulb.AutoSize = true;
			this.lbCoolingDryBulb.Location = new System.Drawing.Point(110, 20);
			this.lbCoolingDryBulb.Name = "lbCoolingDryBulb";
			this.lbCoolingDryBulb.TabIndex = 0;
			this.lbCoolingDryBulb.Text = "Dry Bulb";
			// 
			// lbCoolingWetBulb
			// 
			this.lbCoolingWetBulb.AutoSize = true;
			this.lbCoolingWetBulb.Location = new System.Drawing.Point(190, 20);
			this.lbCoolingWetBulb.Name = "lbCoolingWetBulb";
			this.lbCoolingWetBulb.TabIndex = 1;
			this.lbCoolingWetBulb.Text = "Wet Bulb";
			// 
			// lbCoolingIndoor
			// 
			this.lbCoolingIndoor.AutoSize = true;
			this.lbCoolingIndoor.Location = new System.Drawing.Point(12, 43);
			this.lbCoolingIndoor.Name = "lbCoolingIndoor";
			this.lbCoolingIndoor.TabIndex = 2;
			this.lbCoolingIndoor.Text = "Indoor";
			// 
			// lbCoolingOutdoor
			// 
			this.lbCoolingOutdoor.AutoSize = true;
			this.lbCoolingOutdoor.Location = new System.Drawing.Point(12, 69);
			this.lbCoolingOutdoor.Name = "lbCoolingOutdoor";
			this.lbCoolingOutdoor.TabIndex = 3;
			this.lbCoolingOutdoor.Text = "Outdoor";
			// 
			// tbCoolingIndoorDB
			// 
			this.tbCoolingIndoorDB.Location = new System.Drawing.Point(110, 40);
			this.tbCoolingIndoorDB.Name = "tbCoolingIndoorDB";
			this.tbCoolingIndoorDB.Size = new System.Drawing.Size(60, 20);
			this.tbCoolingIndoorDB.TabIndex = 4;
			this.tbCoolingIndoorDB.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbCoolingIndoorWB
			// 
			this.tbCoolingIndoorWB.Location = new System.Drawing.Point(190, 40);
			this.tbCoolingIndoorWB.Name = "tbCoolingIndoorWB";
			this.tbCoolingIndoorWB.Size = new System.Drawing.Size(60, 20);
			this.tbCoolingIndoorWB.TabIndex = 5;
			this.tbCoolingIndoorWB.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbCoolingOutdoorDB
			// 
			this.tbCoolingOutdoorDB.Location = new System.Drawing.Point(110, 66);
			this.tbCoolingOutdoorDB.Name = "tbCoolingOutdoorDB";
			this.tbCoolingOutdoorDB.Size = new System.Drawing.Size(60, 20);
			this.tbCoolingOutdoorDB.TabIndex = 6;
			this.tbCoolingOutdoorDB.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbCoolingOutdoorWB
			// 
			this.tbCoolingOutdoorWB.Location = new System.Drawing.Point(190, 66);
			this.tbCoolingOutdoorWB.Name = "tbCoolingOutdoorWB";
			this.tbCoolingOutdoorWB.Size = new System.Drawing.Size(60, 20);
			this.tbCoolingOutdoorWB.TabIndex = 7;
			this.tbCoolingOutdoorWB.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lbUnitCooling
			// 
			this.lbUnitCooling.AutoSize = true;
			this.lbUnitCooling.Location = new System.Drawing.Point(260, 43);
			this.lbUnitCooling.Name = "lbUnitCooling";
			this.lbUnitCooling.TabIndex = 8;
			this.lbUnitCooling.Text = "°C";
			// 
			// grpHeating
			// 
			this.grpHeating.Controls.Add(this.lbHeatingDryBulb);
			this.grpHeating.Controls.Add(this.lbHeatingWetBulb);
			this.grpHeating.Controls.Add(this.lbHeatingIndoor);
			this.grpHeating.Controls.Add(this.lbHeatingOutdoor);
			this.grpHeating.Controls.Add(this.tbHeatingIndoorDB);
			this.grpHeating.Controls.Add(this.tbHeatingIndoorWB);
			this.grpHeating.Controls.Add(this.tbHeatingOutdoorDB);
			this.grpHeating.Controls.Add(this.tbHeatingOutdoorWB);
			this.grpHeating.Controls.Add(this.lbUnitHeating);
			this.grpHeating.Location = new System.Drawing.Point(12, 154);
			this.grpHeating.Name = "grpHeating";
			this.grpHeating.Size = new System.Drawing.Size(336, 100);
			this.grpHeating.TabIndex = 3;
			this.grpHeating.TabStop = false;
			this.grpHeating.Text = "Heating";
			// 
			// lbHeatingDryBulb
			// 
			this.lbHeatingDryBulb.AutoSize = true;
			this.lbHeatingDryBulb.Location = new System.Drawing.Point(110, 20);
			this.lbHeatingDryBulb.Name = "lbHeatingDryBulb";
			this.lbHeatingDryBulb.TabIndex = 0;
			this.lbHeatingDryBulb.Text = "Dry Bulb";
			// 
			// lbHeatingWetBulb
			// 
			this.lbHeatingWetBulb.AutoSize = true;
			this.lbHeatingWetBulb.Location = new System.Drawing.Point(190, 20);
			this.lbHeatingWetBulb.Name = "lbHeatingWetBulb";
			this.lbHeatingWetBulb.TabIndex = 1;
			this.lbHeatingWetBulb.Text = "Wet Bulb";
			// 
			// lbHeatingIndoor
			// 
			this.lbHeatingIndoor.AutoSize = true;
			this.lbHeatingIndoor.Location = new System.Drawing.Point(12, 43);
			this.lbHeatingIndoor.Name = "lbHeatingIndoor";
			this.lbHeatingIndoor.TabIndex = 2;
			this.lbHeatingIndoor.Text = "Indoor";
			// 
			// lbHeatingOutdoor
			// 
			this.lbHeatingOutdoor.AutoSize = true;
			this.lbHeatingOutdoor.Location = new System.Drawing.Point(12, 69);
			this.lbHeatingOutdoor.Name = "lbHeatingOutdoor";
			this.lbHeatingOutdoor.TabIndex = 3;
			this.lbHeatingOutdoor.Text = "Outdoor";
			// 
			// tbHeatingIndoorDB
			// 
			this.tbHeatingIndoorDB.Location = new System.Drawing.Point(110, 40);
			this.tbHeatingIndoorDB.Name = "tbHeatingIndoorDB";
			this.tbHeatingIndoorDB.Size = new System.Drawing.Size(60, 20);
			this.tbHeatingIndoorDB.TabIndex = 4;
			this.tbHeatingIndoorDB.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbHeatingIndoorWB
			// 
			this.tbHeatingIndoorWB.Location = new System.Drawing.Point(190, 40);
			this.tbHeatingIndoorWB.Name = "tbHeatingIndoorWB";
			this.tbHeatingIndoorWB.Size = new System.Drawing.Size(60, 20);
			this.tbHeatingIndoorWB.TabIndex = 5;
			this.tbHeatingIndoorWB.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbHeatingOutdoorDB
			// 
			this.tbHeatingOutdoorDB.Location = new System.Drawing.Point(110, 66);
			this.tbHeatingOutdoorDB.Name = "tbHeatingOutdoorDB";
			this.tbHeatingOutdoorDB.Size = new System.Drawing.Size(60, 20);
			this.tbHeatingOutdoorDB.TabIndex = 6;
			this.tbHeatingOutdoorDB.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbHeatingOutdoorWB
			// 
			this.tbHeatingOutdoorWB.Location = new System.Drawing.Point(190, 66);
			this.tbHeatingOutdoorWB.Name = "tbHeatingOutdoorWB";
			this.tbHeatingOutdoorWB.Size = new System.Drawing.Size(60, 20);
			this.tbHeatingOutdoorWB.TabIndex = 7;
			this.tbHeatingOutdoorWB.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lbUnitHeating
			// 
			this.lbUnitHeating.AutoSize = true;
			this.lbUnitHeating.Location = new System.Drawing.Point(260, 43);
			this.lbUnitHeating.Name = "lbUnitHeating";
			this.lbUnitHeating.TabIndex = 8;
			this.lbUnitHeating.Text = "°C";
			// 
			// lbDiversityFactor
			// 
			this.lbDiversityFactor.AutoSize = true;
			this.lbDiversityFactor.Location = new System.Drawing.Point(12, 267);
			this.lbDiversityFactor.Name = "lbDiversityFactor";
			this.lbDiversityFactor.TabIndex = 4;
			this.lbDiversityFactor.Text = "Diversity Factor";
			// 
			// tbDiversityFactor
			// 
			this.tbDiversityFactor.Location = new System.Drawing.Point(122, 264);
			this.tbDiversityFactor.Name = "tbDiversityFactor";
			this.tbDiversityFactor.Size = new System.Drawing.Size(60, 20);
			this.tbDiversityFactor.TabIndex = 5;
			this.tbDiversityFactor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(30, 300);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 6;
			this.btnOk.Text = "OK";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnAdd
			// 
			this.btnAdd.Location = new System.Drawing.Point(111, 300);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(75, 23);
			this.btnAdd.TabIndex = 7;
			this.btnAdd.Text = "Add";
			this.btnAdd.UseVisualStyleBackColor = true;
			// 
			// btnDelete
			// 
			this.btnDelete.Location = new System.Drawing.Point(192, 300);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(75, 23);
			this.btnDelete.TabIndex = 8;
			this.btnDelete.Text = "Delete";
			this.btnDelete.UseVisualStyleBackColor = true;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(273, 300);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 9;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// frmDesignCondition
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(360, 335);
			this.Controls.Add(this.lbName);
			this.Controls.Add(this.tbName);
			this.Controls.Add(this.grpCooling);
			this.Controls.Add(this.grpHeating);
			this.Controls.Add(this.lbDiversityFactor);
			this.Controls.Add(this.tbDiversityFactor);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmDesignCondition";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Design Conditions";
			this.Load += new System.EventHandler(this.frmDesignCondition_Load);
			this.grpCooling.ResumeLayout(false);
			this.grpCooling.PerformLayout();
			this.grpHeating.ResumeLayout(false);
			this.grpHeating.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label lbName;
		private System.Windows.Forms.TextBox tbName;
		private System.Windows.Forms.GroupBox grpCooling;
		private System.Windows.Forms.Label lbCoolingDryBulb;
		private System.Windows.Forms.Label lbCoolingWetBulb;
		private System.Windows.Forms.Label lbCoolingIndoor;
		private System.Windows.Forms.Label lbCoolingOutdoor;
		private System.Windows.Forms.TextBox tbCoolingIndoorDB;
		private System.Windows.Forms.TextBox tbCoolingIndoorWB;
		private System.Windows.Forms.TextBox tbCoolingOutdoorDB;
		private System.Windows.Forms.TextBox tbCoolingOutdoorWB;
		private System.Windows.Forms.Label lbUnitCooling;
		private System.Windows.Forms.GroupBox grpHeating;
		private System.Windows.Forms.Label lbHeatingDryBulb;
		private System.Windows.Forms.Label lbHeatingWetBulb;
		private System.Windows.Forms.Label lbHeatingIndoor;
		private System.Windows.Forms.Label lbHeatingOutdoor;
		private System.Windows.Forms.TextBox tbHeatingIndoorDB;
		private System.Windows.Forms.TextBox tbHeatingIndoorWB;
		private System.Windows.Forms.TextBox tbHeatingOutdoorDB;
		private System.Windows.Forms.TextBox tbHeatingOutdoorWB;
		private System.Windows.Forms.Label lbUnitHeating;
		private System.Windows.Forms.Label lbDiversityFactor;
		private System.Windows.Forms.TextBox tbDiversityFactor;
		public System.Windows.Forms.Button btnOk;
		public System.Windows.Forms.Button btnAdd;
		public System.Windows.Forms.Button btnDelete;
		public System.Windows.Forms.Button btnCancel;
	}
}
