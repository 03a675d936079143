namespace Melvirix.Forms
{
	partial class TfrmHRV_Details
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
			this.lbUnitNo = new System.Windows.Forms.Label();
			this.nudUnitNo = new System.Windows.Forms.NumericUpDown();
			this.lbTempExchangeEfficiency = new System.Windows.Forms.Label();
			this.nudTempExchangeEfficiency = new System.Windows.Forms.NumericUpDown();
			this.lbEnthalpyEfficiency = new System.Windows.Forms.Label();
			this.nudEnthalpyEfficiency = new System.Windows.Forms.NumericUpDown();
			this.lbPercent1 = new System.Windows.Forms.Label();
			this.lbPercent2 = new System.Windows.Forms.Label();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.nudUnitNo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudTempExchangeEfficiency)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudEnthalpyEfficiency)).BeginInit();
			this.SuspendLayout();
			// 
			// lbUnitNo
			// 
			this.lbUnitNo.AutoSize = true;
			this.lbUnitNo.Location = new System.Drawing.Point(12, 16);
			this.lbUnitNo.Name = "lbUnitNo";
			this.lbUnitNo.TabIndex = 0;
			this.lbUnitNo.Text = "Unit No.";
			// 
			// nudUnitNo
			// 
			this.nudUnitNo.Location = new System.Drawing.Point(190, 14);
			this.nudUnitNo.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
			this.nudUnitNo.Name = "nudUnitNo";
			this.nudUnitNo.Size = new System.Drawing.Size(60, 20);
			this.nudUnitNo.TabIndex = 1;
			// 
			// lbTempExchangeEfficiency
			// 
			this.lbTempExchangeEfficiency.AutoSize = true;
			this.lbTempExchangeEfficiency.Location = new System.Drawing.Point(12, 44);
			this.lbTempExchangeEfficiency.Name = "lbTempExchangeEfficiency";
			this.lbTempExchangeEfficiency.TabIndex = 2;
			this.lbTempExchangeEfficiency.Text = "Temperature Exchange Efficiency";
			// 
			// nudTempExchangeEfficiency
			// 
			this.nudTempExchangeEfficiency.Location = new System.Drawing.Point(190, 42);
			this.nudTempExchangeEfficiency.Name = "nudTempExchangeEfficiency";
			this.nudTempExchangeEfficiency.Size = new System.Drawing.Size(60, 20);
			this.nudTempExchangeEfficiency.TabIndex = 3;
			// 
			// lbEnthalpyEfficiency
			// 
			this.lbEnthalpyEfficiency.AutoSize = true;
			this.lbEnthalpyEfficiency.Location = new System.Drawing.Point(12, 72);
			this.lbEnthalpyEfficiency.Name = "lbEnthalpyEfficiency";
			this.lbEnthalpyEfficiency.TabIndex = 4;
			this.lbEnthalpyEfficiency.Text = "Enthalpy Exchange Efficiency";
			// 
			// nudEnthalpyEfficiency
			// 
			this.nudEnthalpyEfficiency.Location = new System.Drawing.Point(190, 70);
			this.nudEnthalpyEfficiency.Name = "nudEnthalpyEfficiency";
			this.nudEnthalpyEfficiency.Size = new System.Drawing.Size(60, 20);
			this.nudEnthalpyEfficiency.TabIndex = 5;
			// 
			// lbPercent1
			// 
			this.lbPercent1.AutoSize = true;
			this.lbPercent1.Location = new System.Drawing.Point(256, 44);
			this.lbPercent1.Name = "lbPercent1";
			this.lbPercent1.TabIndex = 6;
			this.lbPercent1.Text = "%";
			// 
			// lbPercent2
			// 
			this.lbPercent2.AutoSize = true;
			this.lbPercent2.Location = new System.Drawing.Point(256, 72);
			this.lbPercent2.Name = "lbPercent2";
			this.lbPercent2.TabIndex = 7;
			this.lbPercent2.Text = "%";
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(118, 106);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 8;
			this.btnOk.Text = "OK";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(199, 106);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 9;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// TfrmHRV_Details
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(286, 141);
			this.Controls.Add(this.lbUnitNo);
			this.Controls.Add(this.nudUnitNo);
			this.Controls.Add(this.lbTempExchangeEfficiency);
			this.Controls.Add(this.nudTempExchangeEfficiency);
			this.Controls.Add(this.lbEnthalpyEfficiency);
			this.Controls.Add(this.nudEnthalpyEfficiency);
			this.Controls.Add(this.lbPercent1);
			this.Controls.Add(this.lbPercent2);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TfrmHRV_Details";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "HRV Details";
			((System.ComponentModel.ISupportInitialize)(this.nudUnitNo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudTempExchangeEfficiency)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudEnthalpyEfficiency)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label lbUnitNo;
		private System.Windows.Forms.NumericUpDown nudUnitNo;
		private System.Windows.Forms.Label lbTempExchangeEfficiency;
		private System.Windows.Forms.NumericUpDown nudTempExchangeEfficiency;
		private System.Windows.Forms.Label lbEnthalpyEfficiency;
		private System.Windows.Forms.NumericUpDown nudEnthalpyEfficiency;
		private System.Windows.Forms.Label lbPercent1;
		private System.Windows.Forms.Label lbPercent2;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
	}
}
