namespace Melvirix
{
	partial class frmUnitSettings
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
			this.rdoMetric = new System.Windows.Forms.RadioButton();
			this.rdoImperial = new System.Windows.Forms.RadioButton();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// rdoMetric
			// 
			this.rdoMetric.AutoSize = true;
			this.rdoMetric.Checked = true;
			this.rdoMetric.Location = new System.Drawing.Point(16, 16);
			this.rdoMetric.Name = "rdoMetric";
			this.rdoMetric.TabIndex = 0;
			this.rdoMetric.TabStop = true;
			this.rdoMetric.Text = "Metric (kW, m, mm)";
			this.rdoMetric.UseVisualStyleBackColor = true;
			// 
			// rdoImperial
			// 
			this.rdoImperial.AutoSize = true;
			this.rdoImperial.Location = new System.Drawing.Point(16, 40);
			this.rdoImperial.Name = "rdoImperial";
			this.rdoImperial.TabIndex = 1;
			this.rdoImperial.Text = "Imperial (Btu/h, ft, in)";
			this.rdoImperial.UseVisualStyleBackColor = true;
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(62, 76);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 2;
			this.btnOk.Text = "OK";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(143, 76);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// frmUnitSettings
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(230, 111);
			this.Controls.Add(this.rdoMetric);
			this.Controls.Add(this.rdoImperial);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmUnitSettings";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Unit Settings";
			this.Load += new System.EventHandler(this.frmUnitSettings_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.RadioButton rdoMetric;
		private System.Windows.Forms.RadioButton rdoImperial;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
	}
}
