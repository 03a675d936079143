/*
 * Draws a rounded box that groups system info controls in a row and labels it with a two-digit
 * address. Callers fill systems with ucSystemInfo controls and then call buildSuperlink, which
 * lays the controls out and sets the width. The Paint handler then redraws the box at that width
 * and adds a focus rectangle while selected is true.
 */
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Melvirix.Classes;
using Melvirix;

namespace Melvirix

{
	/// <summary>
	/// Summary description for ucSuperLink.
	/// </summary>
	public class ucSuperLink : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Must hold only ucSystemInfo controls, because buildSuperlink casts each element to that
		/// type.
		/// </summary>
		public ArrayList systems = new ArrayList();
        public int superlinkAddress;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public bool selected;

		public ucSuperLink()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

        private void ucSuperLink_Paint(object sender, PaintEventArgs e)
        {
            drawEndBox(Pens.Black, 80, 0, this.Width - 1 - 80, this.Height - 1, 20);
            if (selected)
            {
                ControlPaint.DrawFocusRectangle(e.Graphics, this.ClientRectangle);
            }
        }

		
		/// <summary>
		/// Slots are 100 pixels apart starting at 100. With three systems their Left values are
		/// 100, 200 and 300 and the width becomes 400, leaving the first 100 pixels for the address
		/// caption and the box edge.
		/// </summary>
		public void buildSuperlink()
		{
			int x=1;
			foreach(ucSystemInfo ucs in systems)
			{
				ucs.Left = (x)*100;
				ucs.Top = 5;
				this.Controls.Add(ucs);
				x++;
			}
			this.Width = x * 100;
            drawEndBox(Pens.Black, 80, 0, this.Width - 1 - 80, this.Height - 1, 20);


		}

        /// <summary>
        /// Builds a rounded rectangle with corner arcs of diameter 2*radius, traced clockwise from
        /// the top edge. It draws on a Graphics from CreateGraphics rather than a paint argument,
        /// so it can be called outside Paint.
        /// </summary>
        private void drawEndBox(Pen p, float X, float Y, float width, float height, float radius)
        {
            System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();

            Graphics g = CreateGraphics();
            gp.AddLine(X + radius, Y, X + width - (radius * 2), Y);
            gp.AddArc(X + width - (radius * 2), Y, radius * 2, radius * 2, 270, 90);
            gp.AddLine(X + width, Y + radius, X + width, Y + height - (radius * 2));
            gp.AddArc(X + width - (radius * 2), Y + height - (radius * 2), radius * 2, radius * 2, 0, 90);
            gp.AddLine(X + width - (radius * 2), Y + height, X + radius, Y + height);
            gp.AddArc(X, Y + height - (radius * 2), radius * 2, radius * 2, 90, 90);
            gp.AddLine(X, Y + height - (radius * 2), X, Y + radius);
            gp.AddArc(X, Y, radius * 2, radius * 2, 180, 90);

            // The caption sits at x=2, left of the box, which Paint starts at x=80; a
            // superlinkAddress of 5 renders as "S/L 05".
            g.DrawString("S/L " + this.superlinkAddress.ToString( "#00"), TImages.projectSLFont, Brushes.Black, 2, Y + (height / 3));

            gp.CloseFigure();
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            g.DrawPath(p, gp);
            g.FillPath(Brushes.AliceBlue, gp);
            gp.Dispose();
            g.Dispose();


        }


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
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.SuspendLayout();
            // 
            // ucSuperLink
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Name = "ucSuperLink";
            this.Size = new System.Drawing.Size(683, 95);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ucSuperLink_Paint);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
