namespace Melvirix
{
	partial class frmIDUHeights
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
			this.rdoAboveOU = new System.Windows.Forms.RadioButton();
			this.rdoBelowOU = new System.Windows.Forms.RadioButton();
			this.tbMeters = new System.Windows.Forms.TextBox();
			this.lbMeters = new System.Windows.Forms.Label();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// rdoAboveOU
			// 
			this.rdoAboveOU.AutoSize = true;
			this.rdoAboveOU.Checked = true;
			this.rdoAboveOU.Location = new System.Drawing.Point(16, 16);
			this.rdoAboveOU.Name = "rdoAboveOU";
			this.rdoAboveOU.TabIndex = 0;
			this.rdoAboveOU.TabStop = true;
			this.rdoAboveOU.Text = "Above Outdoor Unit";
			this.rdoAboveOU.UseVisualStyleBackColor = true;
			// 
			// rdoBelowOU
			// 
			this.rdoBelowOU.AutoSize = true;
			this.rdoBelowOU.Location = new System.Drawing.Point(16, 40);
			this.rdoBelowOU.Name = "rdoBelowOU";
			this.rdoBelowOU.TabIndex = 1;
			this.rdoBelowOU.Text = "Below Outdoor Unit";
			this.rdoBelowOU.UseVisualStyleBackColor = true;
			// 
			// tbMeters
			// 
			this.tbMeters.Location = new System.Drawing.Point(16, 72);
			this.tbMeters.Name = "tbMeters";
			this.tbMeters.Size = new System.Drawing.Size(80, 20);
			this.tbMeters.TabIndex = 2;
			this.tbMeters.Text = "0";
			this.tbMeters.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lbMeters
			// 
			this.lbMeters.AutoSize = true;
			this.lbMeters.Location = new System.Drawing.Point(102, 75);
			this.lbMeters.Name = "lbMeters";
			this.lbMeters.TabIndex = 3;
			this.lbMeters.Text = "m";
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(62, 108);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 4;
			this.btnOk.Text = "OK";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(143, 108);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// frmIDUHeights
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(230, 143);
			this.Controls.Add(this.rdoAboveOU);
			this.Controls.Add(this.rdoBelowOU);
			this.Controls.Add(this.tbMeters);
			this.Controls.Add(this.lbMeters);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmIDUHeights";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Set Indoor Unit Heights";
			this.Load += new System.EventHandler(this.frmIDUHeights_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		public System.Windows.Forms.RadioButton rdoAboveOU;
		public System.Windows.Forms.RadioButton rdoBelowOU;
		public System.Windows.Forms.TextBox tbMeters;
		public System.Windows.Forms.Label lbMeters;
		public System.Windows.Forms.Button btnOk;
		public System.Windows.Forms.Button btnCancel;
	}
}
