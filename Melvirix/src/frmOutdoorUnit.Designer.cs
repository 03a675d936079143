namespace Melvirix
{
	partial class frmOutdoorUnit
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
			this.lbModel = new System.Windows.Forms.Label();
			this.cbModel = new System.Windows.Forms.ComboBox();
			this.lbSystemName = new System.Windows.Forms.Label();
			this.tbSystemName = new System.Windows.Forms.TextBox();
			this.lbOUAddress = new System.Windows.Forms.Label();
			this.nudOUAddress = new System.Windows.Forms.NumericUpDown();
			this.lbSLAddress = new System.Windows.Forms.Label();
			this.nudSLAddress = new System.Windows.Forms.NumericUpDown();
			this.grpPipes = new System.Windows.Forms.GroupBox();
			this.rdTwoPipe = new System.Windows.Forms.RadioButton();
			this.rdThreePipe = new System.Windows.Forms.RadioButton();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.nudOUAddress)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudSLAddress)).BeginInit();
			this.grpPipes.SuspendLayout();
			this.SuspendLayout();
			// 
			// lbModel
			// 
			this.lbModel.AutoSize = true;
			this.lbModel.Location = new System.Drawing.Point(12, 15);
			this.lbModel.Name = "lbModel";
			this.lbModel.TabIndex = 0;
			this.lbModel.Text = "Outdoor Unit";
			// 
			// cbModel
			// 
			this.cbModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbModel.Location = new System.Drawing.Point(130, 12);
			this.cbModel.Name = "cbModel";
			this.cbModel.Size = new System.Drawing.Size(150, 21);
			this.cbModel.TabIndex = 1;
			// 
			// lbSystemName
			// 
			this.lbSystemName.AutoSize = true;
			this.lbSystemName.Location = new System.Drawing.Point(12, 42);
			this.lbSystemName.Name = "lbSystemName";
			this.lbSystemName.TabIndex = 2;
			this.lbSystemName.Text = "System Name";
			// 
			// tbSystemName
			// 
			this.tbSystemName.Location = new System.Drawing.Point(130, 39);
			this.tbSystemName.Name = "tbSystemName";
			this.tbSystemName.Size = new System.Drawing.Size(150, 20);
			this.tbSystemName.TabIndex = 3;
			// 
			// lbOUAddress
			// 
			this.lbOUAddress.AutoSize = true;
			this.lbOUAddress.Location = new System.Drawing.Point(12, 68);
			this.lbOUAddress.Name = "lbOUAddress";
			this.lbOUAddress.TabIndex = 4;
			this.lbOUAddress.Text = "Outdoor Address";
			// 
			// nudOUAddress
			// 
			this.nudOUAddress.Location = new System.Drawing.Point(130, 65);
			this.nudOUAddress.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
			this.nudOUAddress.Name = "nudOUAddress";
			this.nudOUAddress.Size = new System.Drawing.Size(60, 20);
			this.nudOUAddress.TabIndex = 5;
			// 
			// lbSLAddress
			// 
			this.lbSLAddress.AutoSize = true;
			this.lbSLAddress.Location = new System.Drawing.Point(12, 94);
			this.lbSLAddress.Name = "lbSLAddress";
			this.lbSLAddress.TabIndex = 6;
			this.lbSLAddress.Text = "SuperLink Address";
			// 
			// nudSLAddress
			// 
			this.nudSLAddress.Location = new System.Drawing.Point(130, 91);
			this.nudSLAddress.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
			this.nudSLAddress.Name = "nudSLAddress";
			this.nudSLAddress.Size = new System.Drawing.Size(60, 20);
			this.nudSLAddress.TabIndex = 7;
			// 
			// grpPipes
			// 
			this.grpPipes.Controls.Add(this.rdTwoPipe);
			this.grpPipes.Controls.Add(this.rdThreePipe);
			this.grpPipes.Location = new System.Drawing.Point(12, 120);
			this.grpPipes.Name = "grpPipes";
			this.grpPipes.Size = new System.Drawing.Size(268, 48);
			this.grpPipes.TabIndex = 8;
			this.grpPipes.TabStop = false;
			this.grpPipes.Text = "Piping";
			// 
			// rdTwoPipe
			// 
			this.rdTwoPipe.AutoSize = true;
			this.rdTwoPipe.Checked = true;
			this.rdTwoPipe.Location = new System.Drawing.Point(12, 20);
			this.rdTwoPipe.Name = "rdTwoPipe";
			this.rdTwoPipe.TabIndex = 0;
			this.rdTwoPipe.TabStop = true;
			this.rdTwoPipe.Text = "2-pipe";
			this.rdTwoPipe.UseVisualStyleBackColor = true;
			// 
			// rdThreePipe
			// 
			this.rdThreePipe.AutoSize = true;
			this.rdThreePipe.Location = new System.Drawing.Point(130, 20);
			this.rdThreePipe.Name = "rdThreePipe";
			this.rdThreePipe.TabIndex = 1;
			this.rdThreePipe.Text = "3-pipe";
			this.rdThreePipe.UseVisualStyleBackColor = true;
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(124, 182);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 9;
			this.btnOk.Text = "OK";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(205, 182);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 10;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// frmOutdoorUnit
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(292, 217);
			this.Controls.Add(this.lbModel);
			this.Controls.Add(this.cbModel);
			this.Controls.Add(this.lbSystemName);
			this.Controls.Add(this.tbSystemName);
			this.Controls.Add(this.lbOUAddress);
			this.Controls.Add(this.nudOUAddress);
			this.Controls.Add(this.lbSLAddress);
			this.Controls.Add(this.nudSLAddress);
			this.Controls.Add(this.grpPipes);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmOutdoorUnit";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Outdoor Unit";
			this.Load += new System.EventHandler(this.frmOutdoorUnit_Load);
			((System.ComponentModel.ISupportInitialize)(this.nudOUAddress)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudSLAddress)).EndInit();
			this.grpPipes.ResumeLayout(false);
			this.grpPipes.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label lbModel;
		private System.Windows.Forms.ComboBox cbModel;
		private System.Windows.Forms.Label lbSystemName;
		private System.Windows.Forms.TextBox tbSystemName;
		private System.Windows.Forms.Label lbOUAddress;
		private System.Windows.Forms.NumericUpDown nudOUAddress;
		private System.Windows.Forms.Label lbSLAddress;
		private System.Windows.Forms.NumericUpDown nudSLAddress;
		private System.Windows.Forms.GroupBox grpPipes;
		private System.Windows.Forms.RadioButton rdTwoPipe;
		private System.Windows.Forms.RadioButton rdThreePipe;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
	}
}
