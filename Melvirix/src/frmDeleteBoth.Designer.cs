namespace Melvirix
{
	partial class frmDeleteBoth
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
			this.label1 = new System.Windows.Forms.Label();
			this.rdoAddToPalette = new System.Windows.Forms.RadioButton();
			this.rdoDelete = new System.Windows.Forms.RadioButton();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 11);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(262, 30);
			this.label1.TabIndex = 0;
			this.label1.Text = "There are indoor units below the deleted part. What should happen to them?";
			// 
			// rdoAddToPalette
			// 
			this.rdoAddToPalette.AutoSize = true;
			this.rdoAddToPalette.Checked = true;
			this.rdoAddToPalette.Location = new System.Drawing.Point(18, 50);
			this.rdoAddToPalette.Name = "rdoAddToPalette";
			this.rdoAddToPalette.TabIndex = 1;
			this.rdoAddToPalette.TabStop = true;
			this.rdoAddToPalette.Text = "Put them back on the palette";
			this.rdoAddToPalette.UseVisualStyleBackColor = true;
			// 
			// rdoDelete
			// 
			this.rdoDelete.AutoSize = true;
			this.rdoDelete.Location = new System.Drawing.Point(18, 74);
			this.rdoDelete.Name = "rdoDelete";
			this.rdoDelete.TabIndex = 2;
			this.rdoDelete.Text = "Delete them";
			this.rdoDelete.UseVisualStyleBackColor = true;
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(118, 108);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 3;
			this.btnOk.Text = "OK";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(199, 108);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// frmDeleteBoth
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(286, 143);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.rdoAddToPalette);
			this.Controls.Add(this.rdoDelete);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmDeleteBoth";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Delete Options";
			this.Shown += new System.EventHandler(this.frmDeleteBoth_Shown);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.RadioButton rdoAddToPalette;
		private System.Windows.Forms.RadioButton rdoDelete;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
	}
}
