namespace Melvirix
{
	partial class frmProject
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.scSystemInfo = new System.Windows.Forms.SplitContainer();
			this.scSystem = new System.Windows.Forms.SplitContainer();
			this.scSystemInfo.Panel2.SuspendLayout();
			this.scSystemInfo.SuspendLayout();
			this.scSystem.SuspendLayout();
			this.SuspendLayout();
			// 
			// scSystemInfo
			// 
			this.scSystemInfo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.scSystemInfo.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.scSystemInfo.Location = new System.Drawing.Point(0, 0);
			this.scSystemInfo.Name = "scSystemInfo";
			this.scSystemInfo.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// scSystemInfo.Panel1
			// 
			this.scSystemInfo.Panel1.BackColor = System.Drawing.Color.White;
			// 
			// scSystemInfo.Panel2
			// 
			this.scSystemInfo.Panel2.Controls.Add(this.scSystem);
			this.scSystemInfo.Size = new System.Drawing.Size(900, 700);
			this.scSystemInfo.SplitterDistance = 95;
			this.scSystemInfo.TabIndex = 0;
			// 
			// scSystem
			// 
			this.scSystem.Dock = System.Windows.Forms.DockStyle.Fill;
			this.scSystem.Location = new System.Drawing.Point(0, 0);
			this.scSystem.Name = "scSystem";
			this.scSystem.Panel1Collapsed = true;
			// 
			// scSystem.Panel2
			// 
			this.scSystem.Panel2.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.scSystem.Size = new System.Drawing.Size(900, 601);
			this.scSystem.TabIndex = 0;
			// 
			// frmProject
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(900, 700);
			this.Controls.Add(this.scSystemInfo);
			this.Name = "frmProject";
			this.Text = "Project";
			this.scSystemInfo.Panel2.ResumeLayout(false);
			this.scSystemInfo.ResumeLayout(false);
			this.scSystem.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		public System.Windows.Forms.SplitContainer scSystem;
		public System.Windows.Forms.SplitContainer scSystemInfo;
	}
}
