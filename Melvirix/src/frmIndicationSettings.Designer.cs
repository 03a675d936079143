namespace Melvirix
{
    partial class frmIndicationSettings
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmIndicationSettings));
            this.chkUnitName = new System.Windows.Forms.CheckBox();
            this.chkRoomName = new System.Windows.Forms.CheckBox();
            this.chkSLAddress = new System.Windows.Forms.CheckBox();
            this.chkRequiredHeatLoad = new System.Windows.Forms.CheckBox();
            this.chkPipeSize = new System.Windows.Forms.CheckBox();
            this.chkPipeLength = new System.Windows.Forms.CheckBox();
            this.chkBends = new System.Windows.Forms.CheckBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.rdoCooling = new System.Windows.Forms.RadioButton();
            this.rdoHeating = new System.Windows.Forms.RadioButton();
            this.chkActualHeatLoad = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // chkUnitName
            // 
            this.chkUnitName.AutoSize = true;
            this.chkUnitName.Location = new System.Drawing.Point(12, 12);
            this.chkUnitName.Name = "chkUnitName";
            this.chkUnitName.Size = new System.Drawing.Size(86, 17);
            this.chkUnitName.TabIndex = 0;
            this.chkUnitName.Text = "Model Name";
            this.chkUnitName.UseVisualStyleBackColor = true;
            // 
            // chkRoomName
            // 
            this.chkRoomName.AutoSize = true;
            this.chkRoomName.Location = new System.Drawing.Point(12, 36);
            this.chkRoomName.Name = "chkRoomName";
            this.chkRoomName.Size = new System.Drawing.Size(85, 17);
            this.chkRoomName.TabIndex = 1;
            this.chkRoomName.Text = "Room Name";
            this.chkRoomName.UseVisualStyleBackColor = true;
            // 
            // chkSLAddress
            // 
            this.chkSLAddress.AutoSize = true;
            this.chkSLAddress.Location = new System.Drawing.Point(12, 60);
            this.chkSLAddress.Name = "chkSLAddress";
            this.chkSLAddress.Size = new System.Drawing.Size(85, 17);
            this.chkSLAddress.TabIndex = 2;
            this.chkSLAddress.Text = "S/L Address";
            this.chkSLAddress.UseVisualStyleBackColor = true;
            // 
            // chkRequiredHeatLoad
            // 
            this.chkRequiredHeatLoad.AutoSize = true;
            this.chkRequiredHeatLoad.Location = new System.Drawing.Point(12, 106);
            this.chkRequiredHeatLoad.Name = "chkRequiredHeatLoad";
            this.chkRequiredHeatLoad.Size = new System.Drawing.Size(113, 17);
            this.chkRequiredHeatLoad.TabIndex = 3;
            this.chkRequiredHeatLoad.Text = "Required Capacity";
            this.chkRequiredHeatLoad.UseVisualStyleBackColor = true;
            // 
            // chkPipeSize
            // 
            this.chkPipeSize.AutoSize = true;
            this.chkPipeSize.Location = new System.Drawing.Point(12, 152);
            this.chkPipeSize.Name = "chkPipeSize";
            this.chkPipeSize.Size = new System.Drawing.Size(70, 17);
            this.chkPipeSize.TabIndex = 4;
            this.chkPipeSize.Text = "Pipe Size";
            this.chkPipeSize.UseVisualStyleBackColor = true;
            // 
            // chkPipeLength
            // 
            this.chkPipeLength.AutoSize = true;
            this.chkPipeLength.Location = new System.Drawing.Point(12, 176);
            this.chkPipeLength.Name = "chkPipeLength";
            this.chkPipeLength.Size = new System.Drawing.Size(83, 17);
            this.chkPipeLength.TabIndex = 5;
            this.chkPipeLength.Text = "Pipe Length";
            this.chkPipeLength.UseVisualStyleBackColor = true;
            // 
            // chkBends
            // 
            this.chkBends.AutoSize = true;
            this.chkBends.Location = new System.Drawing.Point(12, 200);
            this.chkBends.Name = "chkBends";
            this.chkBends.Size = new System.Drawing.Size(110, 17);
            this.chkBends.TabIndex = 6;
            this.chkBends.Text = "Number Of Bends";
            this.chkBends.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(131, 236);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(83, 23);
            this.button1.TabIndex = 7;
            this.button1.Text = "Cancel";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(37, 236);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(88, 23);
            this.button2.TabIndex = 8;
            this.button2.Text = "OK";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // rdoCooling
            // 
            this.rdoCooling.AutoSize = true;
            this.rdoCooling.Location = new System.Drawing.Point(27, 130);
            this.rdoCooling.Name = "rdoCooling";
            this.rdoCooling.Size = new System.Drawing.Size(60, 17);
            this.rdoCooling.TabIndex = 9;
            this.rdoCooling.TabStop = true;
            this.rdoCooling.Text = "Cooling";
            this.rdoCooling.UseVisualStyleBackColor = true;
            // 
            // rdoHeating
            // 
            this.rdoHeating.AutoSize = true;
            this.rdoHeating.Location = new System.Drawing.Point(94, 130);
            this.rdoHeating.Name = "rdoHeating";
            this.rdoHeating.Size = new System.Drawing.Size(62, 17);
            this.rdoHeating.TabIndex = 10;
            this.rdoHeating.TabStop = true;
            this.rdoHeating.Text = "Heating";
            this.rdoHeating.UseVisualStyleBackColor = true;
            // 
            // chkActualHeatLoad
            // 
            this.chkActualHeatLoad.AutoSize = true;
            this.chkActualHeatLoad.Location = new System.Drawing.Point(12, 83);
            this.chkActualHeatLoad.Name = "chkActualHeatLoad";
            this.chkActualHeatLoad.Size = new System.Drawing.Size(100, 17);
            this.chkActualHeatLoad.TabIndex = 11;
            this.chkActualHeatLoad.Text = "Actual Capacity";
            this.chkActualHeatLoad.UseVisualStyleBackColor = true;
            // 
            // frmIndicationSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(226, 271);
            this.Controls.Add(this.chkActualHeatLoad);
            this.Controls.Add(this.rdoHeating);
            this.Controls.Add(this.rdoCooling);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.chkBends);
            this.Controls.Add(this.chkPipeLength);
            this.Controls.Add(this.chkPipeSize);
            this.Controls.Add(this.chkRequiredHeatLoad);
            this.Controls.Add(this.chkSLAddress);
            this.Controls.Add(this.chkRoomName);
            this.Controls.Add(this.chkUnitName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmIndicationSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Indication Setting";
            this.Shown += new System.EventHandler(this.frmIndicationSettings_Shown);
            this.Load += new System.EventHandler(this.frmIndicationSettings_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.CheckBox chkUnitName;
        private System.Windows.Forms.CheckBox chkRoomName;
        private System.Windows.Forms.CheckBox chkSLAddress;
        private System.Windows.Forms.CheckBox chkRequiredHeatLoad;
        private System.Windows.Forms.CheckBox chkPipeSize;
        private System.Windows.Forms.CheckBox chkPipeLength;
        private System.Windows.Forms.CheckBox chkBends;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.RadioButton rdoCooling;
        private System.Windows.Forms.RadioButton rdoHeating;
        private System.Windows.Forms.CheckBox chkActualHeatLoad;
    }
}
