using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Melvirix.Controls;
using DevExpress.XtraEditors;
using System.Runtime.InteropServices;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using Melvirix;
using esolution;

namespace Melvirix
{
    public partial class TCanvas : UserControl
    {
        private const int SAF_E_WIDTH = 53;
        private const int SAF_E_HEIGHT = 30;

        /// <summary>
        /// Rectangle (X, Y, Width, Height) tied to a drawing component and an HRV unit.
        /// </summary>
        public class HRV_HotSpot
        {
            public int X { get; set; }
            public int Y { get; set; }
            public int Width { get; set; }
            public int Height { get; set; }
            public TDrawingComponent2 DrawingComponent { get; set; }
            public HRV HRVUnit { get; set; }

            public HRV_HotSpot(int x, int y, int width, int height, TDrawingComponent2 drawingComponent, HRV hrvunit)
            {
                this.X = x;
                this.Y = y;
                this.Width = width;
                this.Height = height;
                this.DrawingComponent = drawingComponent;
                this.HRVUnit = hrvunit;
            }
        }

        public ContextMenuStrip mnuRightClick;
        private ToolStripMenuItem mnuDelete;

        private Timer tmrBlink;

        private PictureBox picIndoor;
        private PictureBox picBranch;
        private ToolStripMenuItem mnuInsertBranch;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem mnuSelectDownstream;

        private ToolStripMenuItem mnuRestore;
        private ToolStripMenuItem mnuMax;
        private ToolStripMenuItem closeToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem1;
        private PictureBox picFreeEnd;
        public Timer tmrScroll;
        public Controls.HighHeadWarningControl highHeadWarningControl1;
        public Controls.PipingLimitationControl hiddenPipingLimitationControl1;

        private class HRVPos
        {
            public int HRVID { get; set; }
            public TDrawingComponent2 dc { get; set; }

        }

        private class IndoorHeight
        {
            public float height;
            public int count;
        }
        private class IndoorCapacityCount
        {
            public float capacity;
            public int count;
        }

        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem setIndoorUnitHeightsToolStripMenuItem;
        private ContextMenuStrip mnuDragDrop;
        private ContextMenuStrip mnuIcon;
        private ToolStripMenuItem copyToolStripMenuItem;
        private ToolStripMenuItem moveToolStripMenuItem;
        private ToolStripMenuItem noneToolStripMenuItem;
        private ToolStripMenuItem viewInLineToolStripMenuItem;
        private ToolStripMenuItem viewNextToIndoorToolStripMenuItem;
        private IContainer components;

        /// <summary>
        /// Builds the three context menus, the two timers and the hidden picture boxes. tmrBlink
        /// ticks every 1000 ms and tmrScroll every 1 ms.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TCanvas));
            this.picBranch = new System.Windows.Forms.PictureBox();
            this.picIndoor = new System.Windows.Forms.PictureBox();
            this.picFreeEnd = new System.Windows.Forms.PictureBox();
            this.mnuIcon = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMax = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDragDrop = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.noneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewInLineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewNextToIndoorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRightClick = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuInsertBranch = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuSelectDownstream = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.setIndoorUnitHeightsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tmrBlink = new System.Windows.Forms.Timer(this.components);
            this.tmrScroll = new System.Windows.Forms.Timer(this.components);
            this.highHeadWarningControl1 = new Melvirix.Controls.HighHeadWarningControl();
            this.hiddenPipingLimitationControl1 = new Melvirix.Controls.PipingLimitationControl();
            ((System.ComponentModel.ISupportInitialize)(this.picBranch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIndoor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFreeEnd)).BeginInit();
            this.mnuIcon.SuspendLayout();
            this.mnuDragDrop.SuspendLayout();
            this.mnuRightClick.SuspendLayout();
            this.SuspendLayout();
            // 
            // picBranch
            // 
            this.picBranch.Image = ((System.Drawing.Image)(resources.GetObject("picBranch.Image")));
            this.picBranch.Location = new System.Drawing.Point(53, 445);
            this.picBranch.Name = "picBranch";
            this.picBranch.Size = new System.Drawing.Size(24, 24);
            this.picBranch.TabIndex = 2;
            this.picBranch.TabStop = false;
            this.picBranch.Visible = false;
            // 
            // picIndoor
            // 
            this.picIndoor.Image = ((System.Drawing.Image)(resources.GetObject("picIndoor.Image")));
            this.picIndoor.Location = new System.Drawing.Point(83, 445);
            this.picIndoor.Name = "picIndoor";
            this.picIndoor.Size = new System.Drawing.Size(55, 25);
            this.picIndoor.TabIndex = 3;
            this.picIndoor.TabStop = false;
            this.picIndoor.Visible = false;
            // 
            // picFreeEnd
            // 
            this.picFreeEnd.Image = ((System.Drawing.Image)(resources.GetObject("picFreeEnd.Image")));
            this.picFreeEnd.Location = new System.Drawing.Point(39, 394);
            this.picFreeEnd.Name = "picFreeEnd";
            this.picFreeEnd.Size = new System.Drawing.Size(56, 28);
            this.picFreeEnd.TabIndex = 9;
            this.picFreeEnd.TabStop = false;
            this.picFreeEnd.Visible = false;
            // 
            // mnuIcon
            // 
            this.mnuIcon.DropShadowEnabled = false;
            this.mnuIcon.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuRestore,
            this.mnuMax,
            this.toolStripMenuItem1,
            this.closeToolStripMenuItem});
            this.mnuIcon.Name = "mnuIcon";
            this.mnuIcon.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.mnuIcon.Size = new System.Drawing.Size(150, 76);
            this.mnuIcon.Opening += new System.ComponentModel.CancelEventHandler(this.mnuIcon_Opening);
            // 
            // mnuRestore
            // 
            this.mnuRestore.Image = ((System.Drawing.Image)(resources.GetObject("mnuRestore.Image")));
            this.mnuRestore.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.mnuRestore.Name = "mnuRestore";
            this.mnuRestore.Size = new System.Drawing.Size(149, 22);
            this.mnuRestore.Text = "Restore";
            this.mnuRestore.Click += new System.EventHandler(this.mnuRestore_Click);
            // 
            // mnuMax
            // 
            this.mnuMax.Image = ((System.Drawing.Image)(resources.GetObject("mnuMax.Image")));
            this.mnuMax.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.mnuMax.Name = "mnuMax";
            this.mnuMax.Size = new System.Drawing.Size(149, 22);
            this.mnuMax.Text = "Maximize";
            this.mnuMax.Click += new System.EventHandler(this.mnuMax_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(146, 6);
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.closeToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("closeToolStripMenuItem.Image")));
            this.closeToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4)));
            this.closeToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.closeToolStripMenuItem.Text = "Close";
            this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
            // 
            // mnuDragDrop
            // 
            this.mnuDragDrop.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToolStripMenuItem,
            this.moveToolStripMenuItem});
            this.mnuDragDrop.Name = "mnuDragDrop";
            this.mnuDragDrop.Size = new System.Drawing.Size(105, 48);
            this.mnuDragDrop.Opening += new System.ComponentModel.CancelEventHandler(this.mnuDragDrop_Opening);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(104, 22);
            this.copyToolStripMenuItem.Text = "Copy";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // moveToolStripMenuItem
            // 
            this.moveToolStripMenuItem.Name = "moveToolStripMenuItem";
            this.moveToolStripMenuItem.Size = new System.Drawing.Size(104, 22);
            this.moveToolStripMenuItem.Text = "Move";
            // 
            // noneToolStripMenuItem
            // 
            this.noneToolStripMenuItem.Name = "noneToolStripMenuItem";
            this.noneToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.noneToolStripMenuItem.Text = "None";
            // 
            // viewInLineToolStripMenuItem
            // 
            this.viewInLineToolStripMenuItem.Name = "viewInLineToolStripMenuItem";
            this.viewInLineToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.viewInLineToolStripMenuItem.Text = "View In Line";
            // 
            // viewNextToIndoorToolStripMenuItem
            // 
            this.viewNextToIndoorToolStripMenuItem.Name = "viewNextToIndoorToolStripMenuItem";
            this.viewNextToIndoorToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.viewNextToIndoorToolStripMenuItem.Text = "View Next To Indoor";
            // 
            // mnuRightClick
            // 
            this.mnuRightClick.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuDelete,
            this.toolStripSeparator1,
            this.mnuInsertBranch,
            this.toolStripSeparator2,
            this.mnuSelectDownstream,
            this.toolStripMenuItem2,
            this.setIndoorUnitHeightsToolStripMenuItem});
            this.mnuRightClick.Name = "mnuRightClick";
            this.mnuRightClick.Size = new System.Drawing.Size(249, 110);
            this.mnuRightClick.Opening += new System.ComponentModel.CancelEventHandler(this.mnuRightClick_Opening);
            // 
            // mnuDelete
            // 
            this.mnuDelete.Name = "mnuDelete";
            this.mnuDelete.Size = new System.Drawing.Size(248, 22);
            this.mnuDelete.Text = "Delete Component";
            this.mnuDelete.Click += new System.EventHandler(this.mnuDelete_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(245, 6);
            // 
            // mnuInsertBranch
            // 
            this.mnuInsertBranch.Name = "mnuInsertBranch";
            this.mnuInsertBranch.Size = new System.Drawing.Size(248, 22);
            this.mnuInsertBranch.Text = "Insert Branch Kit";
            this.mnuInsertBranch.Click += new System.EventHandler(this.mnuInsertBranch_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(245, 6);
            // 
            // mnuSelectDownstream
            // 
            this.mnuSelectDownstream.Name = "mnuSelectDownstream";
            this.mnuSelectDownstream.Size = new System.Drawing.Size(248, 22);
            this.mnuSelectDownstream.Text = "Select All Downstream";
            this.mnuSelectDownstream.Click += new System.EventHandler(this.mnuSelectDownstream_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(245, 6);
            // 
            // setIndoorUnitHeightsToolStripMenuItem
            // 
            this.setIndoorUnitHeightsToolStripMenuItem.Name = "setIndoorUnitHeightsToolStripMenuItem";
            this.setIndoorUnitHeightsToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
            this.setIndoorUnitHeightsToolStripMenuItem.Text = "XSet multiple indoor unit heights";
            this.setIndoorUnitHeightsToolStripMenuItem.Click += new System.EventHandler(this.setIndoorUnitHeightsToolStripMenuItem_Click);
            // 
            // tmrBlink
            // 
            this.tmrBlink.Interval = 1000;
            this.tmrBlink.Tick += new System.EventHandler(this.tmrBlink_Tick);
            // 
            // tmrScroll
            // 
            this.tmrScroll.Interval = 1;
            this.tmrScroll.Tick += new System.EventHandler(this.tmrScroll_Tick);
            // 
            // highHeadWarningControl1
            // 
            this.highHeadWarningControl1.Location = new System.Drawing.Point(579, 30);
            this.highHeadWarningControl1.Name = "highHeadWarningControl1";
            this.highHeadWarningControl1.Size = new System.Drawing.Size(217, 146);
            this.highHeadWarningControl1.TabIndex = 19;
            // 
            // hiddenPipingLimitationControl1
            // 
            this.hiddenPipingLimitationControl1.Location = new System.Drawing.Point(466, 203);
            this.hiddenPipingLimitationControl1.Name = "hiddenPipingLimitationControl1";
            this.hiddenPipingLimitationControl1.Size = new System.Drawing.Size(335, 200);
            this.hiddenPipingLimitationControl1.TabIndex = 20;
            this.hiddenPipingLimitationControl1.Visible = false;
            // 
            // TCanvas
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.hiddenPipingLimitationControl1);
            this.Controls.Add(this.picFreeEnd);
            this.Controls.Add(this.picIndoor);
            this.Controls.Add(this.picBranch);
            this.Controls.Add(this.highHeadWarningControl1);
            this.MinimumSize = new System.Drawing.Size(100, 100);
            this.Name = "TCanvas";
            this.Size = new System.Drawing.Size(811, 575);
            this.Load += new System.EventHandler(this.TCanvas_Load);
            this.Click += new System.EventHandler(this.TCanvas_Click);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.TCanvas_DragDrop);
            this.DragOver += new System.Windows.Forms.DragEventHandler(this.TCanvas_DragOver);
            this.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.TCanvas_GiveFeedback);
            this.PaddingChanged += new System.EventHandler(this.TCanvas_PaddingChanged);
            this.DoubleClick += new System.EventHandler(this.TCanvas_DoubleClick);
            this.Enter += new System.EventHandler(this.TCanvas_Enter);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TCanvas_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TCanvas_KeyUp);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TCanvas_MouseClick);
            this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.TCanvas_MouseDoubleClick);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TCanvas_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TCanvas_MouseMove);
            this.Resize += new System.EventHandler(this.TCanvas_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.picBranch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIndoor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFreeEnd)).EndInit();
            this.mnuIcon.ResumeLayout(false);
            this.mnuDragDrop.ResumeLayout(false);
            this.mnuRightClick.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Message filter that swallows horizontal scroll messages and repaints the panel instead. Once
    /// added to the application, it sees messages for every window on the thread, not only the
    /// panel.
    /// </summary>
    class ScrollFilter : IMessageFilter
    {
        private Panel panel;
        /// <summary>
        /// 0x0114 is the Win32 WM_HSCROLL message. Vertical scroll messages (0x0115) are not
        /// matched and pass through.
        /// </summary>
        private int WM_HSCROLL = 0x0114;
        public ScrollFilter(Panel panel)
        {
            this.panel = panel;
        }

        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg == WM_HSCROLL)
            {
                panel.Invalidate();
                // Returning true removes the message from dispatch, so the scrolled control never
                // handles it itself. Only the repaint happens.
                return true;
            }
            return false;
        }
    }
}
