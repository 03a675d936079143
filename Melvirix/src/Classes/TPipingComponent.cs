/*
 * Draws one pipe run of a piping diagram as a user control and lets the user edit its length in
 * place. Callers set PipeType, Y and ObjectRef, then call init, which clips the control to an
 * outline for that type and resizes some types. The Paint handler then calls drawPipe with the
 * same type, so the outline and the drawn lines must agree. Clicking the bottom label swaps in the
 * tbEdit editor: Enter stores the value through setPipeLength into the referenced object, and
 * Escape or leaving the control brings the label back. getPipeInfo builds a diameter caption from
 * the referenced object and the owning system's settings.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Printing;



namespace Melvirix.Classes
{
	/// <summary>
	/// Summary description for TPipingComponent.
	/// </summary>
	public class TPipingComponent : System.Windows.Forms.UserControl 
	{
		/// <summary>
		/// Shared by every drawPipe call; drawPipe resets its DashStyle, the blink tick handlers
		/// change its Color, and Dispose releases it with the control.
		/// </summary>
		public Pen p = new System.Drawing.Pen(System.Drawing.Color.Black, 1);
		/// <summary>
		/// Selects both the clip outline built in init and the lines drawn in drawPipe; the handled
		/// values are 1 to 8, and any other value draws nothing and leaves the control unclipped.
		/// </summary>
		private int _pipeType;
		private bool _selected;
		private int _X;
		private int _Y;
		/// <summary>
		/// The piping object whose diameters getPipeInfo reads and whose pipeLength the inline
		/// editor shows and writes; clicking the bottom label does nothing while it is null.
		/// </summary>
		private TPipingObject _objectRef;
		private double _pipeLength;
		private int _noBends;
		
		public System.Windows.Forms.Label bottomLabel = new System.Windows.Forms.Label();
		public System.Windows.Forms.Label topLabel = new System.Windows.Forms.Label();
		public System.Windows.Forms.Label La = new System.Windows.Forms.Label(); 
        private DevExpress.XtraEditors.TextEdit tbEdit;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public float liquid=0f ;
		public float suction=0f;
		public float discharge=0f;

		public bool zeroLength=false;

		/// <summary>
		/// Owning system; getPipeInfo reads the view settings and the region formatting through it,
		/// and if it or any link in that chain is null that method falls back to its placeholder
		/// text.
		/// </summary>
		public TSystem system;

	
		/// <summary>
		/// With a null canvas the control gets no click wiring and its two labels are not added as
		/// children, so an instance can exist with no drawing surface.
		/// </summary>
		public TPipingComponent(TCanvas canvas)
		{
			this.InitializeComponent();
            if (canvas != null)
            {
                this.Click += new System.EventHandler(canvas.TDrawingPipe_Click);
                this.DoubleClick += new System.EventHandler(canvas.TDrawingPipe_DoubleClick);

                bottomLabel.Click += new System.EventHandler(this.bottomLabel_Click);
                this.Controls.Add(bottomLabel);
                this.Controls.Add(topLabel);
            }
		}

		public double PipeLength
		{
			get
			{
				return _pipeLength;
			}

			set
			{
				 _pipeLength=value;
			}
		}
		
		public int NumberOfBends
		{
			get
			{
				return _noBends;
			}
			set
			{
				_noBends = value;
			}

		}


		public int PipeType
		{
			get
			{
				return _pipeType;
			}

			set
			{
				 _pipeType=value;
			}
		}

		public bool Selected
		{
			get
			{
				return _selected;
			}

			set
			{
				 _selected=value;
			}
		}

		public int X
		{
			get
			{
				return _X;
			}

			set
			{
				 _X=value;
			}
		}

		public int Y
		{
			get
			{
				return _Y;
			}

			set
			{
				 _Y=value;
			}
		}

		public TPipingObject ObjectRef
		{
			get
			{
				return _objectRef;
			}

			set
			{
				 _objectRef=value;
			}
		}

		/// <summary>
		/// Must run after PipeType and the size are set, since each outline is computed from the
		/// current Width and Height; only Top is taken from Y here.
		/// </summary>
		public void init()
		{
			this.Top = _Y;
			bottomLabel.Visible=true;
			topLabel.Visible=true;
			La.Visible=true;

			// The old region is disposed before it is replaced so its handle is released; any
			// error from that disposal is ignored.
			if (this.Region != null)
			{
				try
				{
					this.Region.Dispose();
				}
				catch
				{
				}
			}
			// Clearing the region first means types with no outline below (2, 7 and any unknown
			// value) end up with no clipping at all.
			this.Region = null;

			// Type 1 is clipped to a stepped outline so clicks and paint fall only on the pipe. At
			// 106x73 the corners are
			// (0,0),(53,0),(53,23),(106,23),(106,73),(35,73),(35,10),(0,10), so the drop drawn at
			// one third of the width stays inside.
			if (_pipeType == 1)
			{
				GraphicsPath gp;
				gp = new GraphicsPath();
				try
				{
					
					
					Point[] pipe = new Point[]
						{new System.Drawing.Point(0,0),
							 new System.Drawing.Point(this.Width/2,0),
							 new System.Drawing.Point(this.Width/2,this.Height-50),
							 new System.Drawing.Point(this.Width, this.Height-50),
							 new System.Drawing.Point(this.Width,this.Height),
							 new System.Drawing.Point(this.Width/3,this.Height),
							 new System.Drawing.Point(this.Width/3,10),
							 new System.Drawing.Point(0,10)};
					gp.AddPolygon(pipe);
					gp.CloseAllFigures();
					this.Region =new System.Drawing.Region(gp);
					
				}
				finally
				{
					gp.Dispose();
				}

			}

			// Type 4 keeps a 5-pixel strip down the left edge and a 30-pixel band along the
			// bottom. At 106x73 that is x 0..5 at every height plus y 43..73 across the width.
			// This holds the vertical at x=2, and also the horizontal drawn at Height minus the
			// bottom label's height while that label is no taller than 30.
			if (_pipeType == 4)
			{
				GraphicsPath gp;
				gp = new GraphicsPath();
				try
				{
					
					
					Point[] pipe = new Point[]
						{new System.Drawing.Point(5,0),
							 new System.Drawing.Point(5,this.Height-30),
							 new System.Drawing.Point(this.Width,this.Height-30),
							 new System.Drawing.Point(this.Width,this.Height),
							 new System.Drawing.Point(0,this.Height),
							 new System.Drawing.Point(0,0)};
					gp.AddPolygon(pipe);
					gp.CloseAllFigures();
					this.Region =new System.Drawing.Region(gp);
					
				}
				finally
				{
					gp.Dispose();
				}

			}

			// Types 5 and 6 collapse to a 10-pixel strip; the height is changed before the region
			// is built so the rectangle uses it, and the line drawn at Height/2 then sits at y=5.
			if (_pipeType == 5 || _pipeType == 6)
			{
				this.Height = 10;
				this.Region = new System.Drawing.Region(new System.Drawing.Rectangle(0,0,this.Width,this.Height));
				tbEdit.Visible= false;
				bottomLabel.Visible = false;
				topLabel.Visible = false;
				La.Visible=false;
			}

			// Types 3 and 8 are widened to 350 before the rectangle is built, so the type 3 header
			// lines that run to Width-1 fall inside it.
			if (_pipeType == 3 || _pipeType == 8)
			{
				this.Width = 350;
				this.Region = new System.Drawing.Region(new System.Drawing.Rectangle(0,0,this.Width,this.Height));
			}
			this.Visible = true;
		}

		private void TPipingComponent_Load(object sender, System.EventArgs e)
		{
		}

        /// <summary>
        /// Draws with the shared pen p, using the current Width and Height, so it must match the
        /// outline that init gave the same type.
        /// </summary>
        public void drawPipe(int Type, Graphics g)
        {
            // The pen is reset to Solid on every call because case 6 leaves the shared pen dashed.
            if (zeroLength)
            {
                p.DashStyle = DashStyle.Solid;
            }
            else
            {
                p.DashStyle = DashStyle.Solid;
            }
            switch (Type)
            {
                case 1://Multi/PFD
                    // At 106x73 this draws (0,0)-(35,0), a drop at x=35 down to y=58, then
                    // (35,58)-(106,58); that last run lies in the lower part of the outline built
                    // by init.
                    g.DrawLine(p, 0, 0, this.Width / 3, 0);
                    g.DrawLine(p, this.Width / 3, 0, this.Width / 3, this.Height - 15);
                    g.DrawLine(p, this.Width / 3, this.Height - 15, this.Width, this.Height - 15);
                    break;

                case 2://planified Parallel/SL
                    g.DrawLine(p, 0, this.Height / 2, this.Width, this.Height / 2);
                    break;

                case 3://Header Branch/SH
                    // Height-3-20 puts the lower run 23 pixels above the bottom. At the 350x73
                    // size set by init the path is (44,50)-(160,50), up to (44,35), across to
                    // (349,35), up to (349,0) and back left to (320,0).
                    g.DrawLine(p, 44, this.Height - 3 - 20, 160, this.Height - 3 - 20);
                    g.DrawLine(p, 44, this.Height - 3 - 20, 44, 35);
                    g.DrawLine(p, 44, 35, this.Width - 1, 35);
                    g.DrawLine(p, this.Width - 1, 35, this.Width - 1, 0);
                    g.DrawLine(p, this.Width - 1, 0, this.Width - 30, 0);
                    break;

                case 4://Main/M
                    // The horizontal sits where the top edge of the bottom label would be, so its
                    // position follows bottomLabel.Height rather than a fixed offset.
                    g.DrawLine(p, 2, 0, 2, this.Height - bottomLabel.Height);
                    g.DrawLine(p, 2, this.Height - bottomLabel.Height, this.Width, this.Height - bottomLabel.Height);
                    break;

                case 5://box
                    g.DrawLine(p, 0, this.Height / 2, this.Width, this.Height / 2);
                    break;
                case 6://Dash line
                    p.DashStyle = DashStyle.Dash;
                    g.DrawLine(p, 0, this.Height / 2, this.Width, this.Height / 2);

                    break;
                case 7://Pipe Type - Distance
                    // Same shape as type 1 but the drop is at the right edge, so the final run is
                    // only one pixel long.
                    g.DrawLine(p, 0, 0, this.Width - 1, 0);
                    g.DrawLine(p, this.Width - 1, 0, this.Width - 1, this.Height - 15);
                    g.DrawLine(p, this.Width - 1, this.Height - 15, this.Width, this.Height - 15);
                    break;
                case 8://Single Pipe Branch/SHA
                    // Shares the first run of type 3, then rises straight to the top at x=44.
                    g.DrawLine(p, 44, this.Height - 3 - 20, 160, this.Height - 3 - 20);
                    g.DrawLine(p, 44, this.Height - 3 - 20, 44, 0);
                    break;


            }
        }

		/// <summary>
		/// Returns an empty string when the pipe size view setting is off or when the object
		/// matches none of the types. Each matching block overwrites ret, so if an object matched
		/// several checks, the last one wins.
		/// </summary>
		public string getPipeInfo()
		{
			string ret = "";

            try
            {
                if (this.system.project.projectSpace.viewSettings.pipeSize)
                {
                    //TBranch
                    if (_objectRef is TBranch)
                    {
                        TBranch tb = (TBranch)_objectRef;
                        // A zero discharge selects the two-value form "suction , liquid";
                        // otherwise three values are joined as "suction , discharge , liquid".
                        if (tb.discharge == 0)
                        {
                            ret = this.system.project.projectRegion.formatPipeDiameter(tb.suction, false) + " , " + this.system.project.projectRegion.formatPipeDiameter(tb.liquid, false);
                        }
                        else
                        {
                            ret = this.system.project.projectRegion.formatPipeDiameter(tb.suction, false) + " , " + this.system.project.projectRegion.formatPipeDiameter(tb.discharge, false) + " , " + this.system.project.projectRegion.formatPipeDiameter(tb.liquid, false);
                        }
                    }

                    //TIndoor
                    if (_objectRef is TIndoor)
                    {
                        TIndoor td = (TIndoor)_objectRef;
                        ret = this.system.project.projectRegion.formatPipeDiameter(td.suction, false) + " , " + this.system.project.projectRegion.formatPipeDiameter(td.liquid, false);
                    }
                    if (_objectRef is THeader)
                    {
                        THeader to = (THeader)_objectRef;
                        if (to.discharge == 0)
                        {
                            ret = this.system.project.projectRegion.formatPipeDiameter(to.suction, false) + " , " + this.system.project.projectRegion.formatPipeDiameter(to.liquid, false);
                        }
                        else
                        {
                            ret = this.system.project.projectRegion.formatPipeDiameter(to.suction, false) + " , " + this.system.project.projectRegion.formatPipeDiameter(to.discharge, false) + " , " + this.system.project.projectRegion.formatPipeDiameter(to.liquid, false);
                        }
                    }
                    if (_objectRef is TMultiPFD)
                    {
                        TMultiPFD to = (TMultiPFD)_objectRef;
                        if (to.discharge == 0)
                        {
                            ret = this.system.project.projectRegion.formatPipeDiameter(to.suction, false) + " , " + this.system.project.projectRegion.formatPipeDiameter(to.liquid, false);
                        }
                        else
                        {
                            ret = this.system.project.projectRegion.formatPipeDiameter(to.suction, false) + " , " + this.system.project.projectRegion.formatPipeDiameter(to.discharge, false) + " , " + this.system.project.projectRegion.formatPipeDiameter(to.liquid, false);
                        }
                    }
                    if (_objectRef is TPFD)
                    {
                        TPFD to = (TPFD)_objectRef;
                        if (to.discharge == 0)
                        {
                            ret = this.system.project.projectRegion.formatPipeDiameter(to.suction, false) + " , " + this.system.project.projectRegion.formatPipeDiameter(to.liquid, false);
                        }
                        else
                        {
                            ret = this.system.project.projectRegion.formatPipeDiameter(to.suction, false) + " , " + this.system.project.projectRegion.formatPipeDiameter(to.discharge, false) + " , " + this.system.project.projectRegion.formatPipeDiameter(to.liquid, false);
                        }
                    }
                }
                return ret;
            }
            catch
            {
                // Any exception, such as a null in the system or project chain, yields this fixed
                // placeholder instead of propagating to the caller.
                return "0 , 0, 0";
            }
		}






		/// <summary>
		/// Puts the editor exactly where the label sat, prefills it with the object's stored length
		/// and hides the label, so the two appear to swap.
		/// </summary>
		private void bottomLabel_Click(object sender, System.EventArgs e)
		{
			if (_objectRef != null)
			{
				tbEdit.Location =bottomLabel.Location;

				tbEdit.Visible = true;
                tbEdit.Text = this._objectRef.pipeLength.ToString();
				bottomLabel.Visible = false;
				tbEdit.Focus();
			}
		}

		private void TPipingComponent_Paint_1(object sender, PaintEventArgs e)
		{
		
                drawPipe(this._pipeType, e.Graphics);
			
		}

		private void tbEdit_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter parses the text as a float; a parse failure is shown in a message box and
			// leaves the editor open for another try.
			if (e.KeyCode == Keys.Return)
			{
				try
				{
					setPipeLength(Convert.ToSingle(tbEdit.Text));
				}
				catch(Exception ee)
				{
					MessageBox.Show(ee.Message);
				}
			}
			// Escape discards the typed value and only swaps the label back.
			if (e.KeyCode == Keys.Escape)
			{
				tbEdit.Visible = false;
				bottomLabel.Visible = true;
			}
		}

		/// <summary>
		/// NaN is rejected with a message and leaves the editor visible; every other value,
		/// including a negative one, passes through.
		/// </summary>
		public void setPipeLength(float length)
		{
			if (float.IsNaN(length))
			{
				MessageBox.Show("Error: Length not in correct format");
				return;
			}

			// Requires this control to sit two levels below a TCanvas; any other parent chain
			// makes the cast throw, which tbEdit_KeyDown catches and shows.
			TCanvas c = (TCanvas)this.Parent.Parent;

			// The entered value goes through the region's saveLength before it is stored on the
			// object.
			_objectRef.pipeLength = c.project.projectRegion.saveLength(length);
			tbEdit.Visible = false;
            
			bottomLabel.Visible = true;
		}

		


		/// <summary>
		/// Sets the shared pen to red and forces a repaint; tmrBlink2_Tick sets it back to black,
		/// so the two handlers alternate the pipe's colour.
		/// </summary>
		private void tmrBlink_Tick(object sender, System.EventArgs e)
		{
			p.Color = System.Drawing.Color.Red;
			this.Invalidate();

		}

		private void tmrBlink2_Tick(object sender, System.EventArgs e)
		{
			p.Color = System.Drawing.Color.Black;
			this.Invalidate();
		}

		/// <summary>
		/// Leaving the control abandons any edit in progress without saving it.
		/// </summary>
		private void TPipingComponent_Leave(object sender, System.EventArgs e)
		{
			tbEdit.Visible = false;
			bottomLabel.Visible = true ;
		}

		private void TPipingComponent_LostFocus(object sender, System.EventArgs e)
		{
		}

        private void tbEdit_EditValueChanged(object sender, EventArgs e)
        {

        }

		
	

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
				// The pen belongs to this control, so it is released here along with the designer
				// components.
				p.Dispose();
			}
			base.Dispose( disposing );
		}

        /// <summary>
        /// Repeats the editor and control setup of InitializeComponent but attaches no event
        /// handlers; it reuses the existing tbEdit, so InitializeComponent must have run first.
        /// </summary>
        public void initComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.tbEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tbEdit
            // 
            this.tbEdit.EditValue = 0;
            this.tbEdit.Location = new System.Drawing.Point(0, 3);
            this.tbEdit.Name = "tbEdit";
            this.tbEdit.Properties.Appearance.BackColor = System.Drawing.Color.Gainsboro;
            this.tbEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbEdit.Properties.Appearance.Options.UseBackColor = true;
            this.tbEdit.Properties.Appearance.Options.UseFont = true;
            this.tbEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tbEdit.Properties.DisplayFormat.FormatString = "##0.00";
            this.tbEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tbEdit.Properties.EditFormat.FormatString = "##0.00";
            this.tbEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tbEdit.Properties.Mask.EditMask = "##0.00";
            this.tbEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.tbEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.tbEdit.Properties.ValidateOnEnterKey = true;
            this.tbEdit.Size = new System.Drawing.Size(43, 15);
            this.tbEdit.TabIndex = 0;
            this.tbEdit.Visible = false;
            // 
            // TPipingComponent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tbEdit);
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Name = "TPipingComponent";
            this.Size = new System.Drawing.Size(106, 73);
            ((System.ComponentModel.ISupportInitialize)(this.tbEdit.Properties)).EndInit();
            this.ResumeLayout(false);
        }
   

		/// <summary>
		/// Creates tbEdit and wires the editor's KeyDown plus the control's Paint, Leave, LostFocus
		/// and Load handlers; the editor accepts numbers masked as ##0.00 and starts hidden.
		/// </summary>
		private void InitializeComponent()
		{
            this.tbEdit = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.tbEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tbEdit
            // 
            this.tbEdit.EditValue = 0;
            this.tbEdit.Location = new System.Drawing.Point(0, 3);
            this.tbEdit.Name = "tbEdit";
            this.tbEdit.Properties.Appearance.BackColor = System.Drawing.Color.Gainsboro;
            this.tbEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbEdit.Properties.Appearance.Options.UseBackColor = true;
            this.tbEdit.Properties.Appearance.Options.UseFont = true;
            this.tbEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tbEdit.Properties.DisplayFormat.FormatString = "##0.00";
            this.tbEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tbEdit.Properties.EditFormat.FormatString = "##0.00";
            this.tbEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tbEdit.Properties.Mask.EditMask = "##0.00";
            this.tbEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.tbEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.tbEdit.Properties.ValidateOnEnterKey = true;
            this.tbEdit.Size = new System.Drawing.Size(43, 15);
            this.tbEdit.TabIndex = 0;
            this.tbEdit.Visible = false;
            this.tbEdit.EditValueChanged += new System.EventHandler(this.tbEdit_EditValueChanged);
            this.tbEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbEdit_KeyDown);
            // 
            // TPipingComponent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tbEdit);
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Name = "TPipingComponent";
            this.Size = new System.Drawing.Size(106, 73);
            this.LostFocus += new System.EventHandler(this.TPipingComponent_LostFocus);
            this.Load += new System.EventHandler(this.TPipingComponent_Load);
            this.Leave += new System.EventHandler(this.TPipingComponent_Leave);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.TPipingComponent_Paint_1);
            ((System.ComponentModel.ISupportInitialize)(this.tbEdit.Properties)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
