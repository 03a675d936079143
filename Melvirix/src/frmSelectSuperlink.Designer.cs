namespace Melvirix
{
	partial class frmSelectSuperlink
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
			this.rdSuperlink1 = new System.Windows.Forms.RadioButton();
			this.rdSuperlink2 = new System.Windows.Forms.RadioButton();
			this.btnOk = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// rdSuperlink1
			// 
			this.rdSuperlink1.AutoSize = true;
			this.rdSuperlink1.Location = new System.Drawing.Point(24, 20);
			this.rdSuperlink1.Name = "rdSuperlink1";
			this.rdSuperlink1.TabIndex = 0;
			this.rdSuperlink1.Text = "SuperLink I";
			this.rdSuperlink1.UseVisualStyleBackColor = true;
			// 
			// rdSuperlink2
			// 
			this.rdSuperlink2.AutoSize = true;
			this.rdSuperlink2.Checked = true;
			this.rdSuperlink2.Location = new System.Drawing.Point(24, 46);
			this.rdSuperlink2.Name = "rdSuperlink2";
			this.rdSuperlink2.TabIndex = 1;
			this.rdSuperlink2.TabStop = true;
			this.rdSuperlink2.Text = "SuperLink II";
			this.rdSuperlink2.UseVisualStyleBackColor = true;
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(137, 80);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 2;
			this.btnOk.Text = "OK";
			this.btnOk.UseVisualStyleBackColor = true;
			// 
			// frmSelectSuperlink
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(224, 115);
			this.Controls.Add(this.rdSuperlink1);
			this.Controls.Add(this.rdSuperlink2);
			this.Controls.Add(this.btnOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSelectSuperlink";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Select SuperLink Version";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		public System.Windows.Forms.RadioButton rdSuperlink1;
		public System.Windows.Forms.RadioButton rdSuperlink2;
		public System.Windows.Forms.Button btnOk;
	}
}
