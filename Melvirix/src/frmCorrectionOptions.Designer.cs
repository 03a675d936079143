namespace Melvirix
{
    partial class frmCorrectionOptions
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCorrectionOptions));
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.chkTemperature = new DevExpress.XtraEditors.CheckEdit();
            this.chkPipeLength = new DevExpress.XtraEditors.CheckEdit();
            this.chkConnectedIndoorUnits = new DevExpress.XtraEditors.CheckEdit();
            this.chkBends = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTemperature.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPipeLength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkConnectedIndoorUnits.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBends.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(107, 177);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 18;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(188, 177);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 17;
            this.btnCancel.Tag = "alwaysEnabled";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // chkTemperature
            // 
            this.chkTemperature.Location = new System.Drawing.Point(30, 27);
            this.chkTemperature.Name = "chkTemperature";
            this.chkTemperature.Properties.Caption = "Temperature";
            this.chkTemperature.Size = new System.Drawing.Size(233, 19);
            this.chkTemperature.TabIndex = 19;
            // 
            // chkPipeLength
            // 
            this.chkPipeLength.Location = new System.Drawing.Point(30, 61);
            this.chkPipeLength.Name = "chkPipeLength";
            this.chkPipeLength.Properties.Caption = "Pipe Length";
            this.chkPipeLength.Size = new System.Drawing.Size(233, 19);
            this.chkPipeLength.TabIndex = 20;
            // 
            // chkConnectedIndoorUnits
            // 
            this.chkConnectedIndoorUnits.Location = new System.Drawing.Point(30, 95);
            this.chkConnectedIndoorUnits.Name = "chkConnectedIndoorUnits";
            this.chkConnectedIndoorUnits.Properties.Caption = "Connected Indoor Units";
            this.chkConnectedIndoorUnits.Size = new System.Drawing.Size(233, 19);
            this.chkConnectedIndoorUnits.TabIndex = 21;
            // 
            // chkBends
            // 
            this.chkBends.Location = new System.Drawing.Point(30, 129);
            this.chkBends.Name = "chkBends";
            this.chkBends.Properties.Caption = "Bends";
            this.chkBends.Size = new System.Drawing.Size(233, 19);
            this.chkBends.TabIndex = 22;
            // 
            // frmCorrectionOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(275, 212);
            this.Controls.Add(this.chkBends);
            this.Controls.Add(this.chkConnectedIndoorUnits);
            this.Controls.Add(this.chkPipeLength);
            this.Controls.Add(this.chkTemperature);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmCorrectionOptions";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Correction Factors";
            this.Load += new System.EventHandler(this.frmCorrectionOptions_Load);
            this.Shown += new System.EventHandler(this.frmCorrectionOptions_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.chkTemperature.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPipeLength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkConnectedIndoorUnits.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBends.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        public DevExpress.XtraEditors.CheckEdit chkTemperature;
        public DevExpress.XtraEditors.CheckEdit chkPipeLength;
        public DevExpress.XtraEditors.CheckEdit chkConnectedIndoorUnits;
        public DevExpress.XtraEditors.CheckEdit chkBends;
    }
}
