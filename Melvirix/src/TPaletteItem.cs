using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Melvirix
{
	/// <summary>
	/// One unit on the palette (frmPalette); it is dragged from there onto the diagram.
	/// </summary>
	public class TPaletteItem : UserControl
	{
		public string _type;
		public string model;
		public bool isPalette;
		public int palleteID;
		public int systemID;
		public int tmpSystemID;
		public TSystem system;
		public DataRow itemDataRow;
		public TPipingObject itemPipingObject;
		public bool selected;
		public Image compImage;

		public TPaletteItem(int palleteID, string type, string model)
		{
			this.palleteID = palleteID;
			this._type = type;
			this.model = model;
		}

		/// <summary>
		/// Sizes the item for one palette cell (frmPalette lays them out 175 wide) and draws it.
		/// </summary>
		public void initItem()
		{
			this.Width = 170;
			this.Cursor = Cursors.Hand;
			this.DoubleBuffered = true;
			drawSelected();
		}

		public void drawSelected()
		{
			this.BackColor = selected ? SystemColors.Highlight : SystemColors.Control;
			this.ForeColor = selected ? SystemColors.HighlightText : SystemColors.ControlText;
			Invalidate();
		}

		public void updatePaletteItem()
		{
			drawSelected();
		}

		/// <summary>
		/// The unit's image, then its model and, below it, its room and required cooling.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (compImage != null)
				e.Graphics.DrawImage(compImage, 2, 2, 32, 32);
			string text = "";
			TIndoor indoor = itemPipingObject as TIndoor;
			if (indoor != null)
			{
				text = indoor.roomName;
				if (indoor.requiredTotalCapacity > 0 && system != null)
					text += "  " + system.project.projectRegion.formatCapacity(indoor.requiredTotalCapacity, true);
			}
			using (Brush brush = new SolidBrush(this.ForeColor))
			using (Font bold = new Font(this.Font, FontStyle.Bold))
			{
				e.Graphics.DrawString(model, bold, brush, 38, 2);
				e.Graphics.DrawString(text, this.Font, brush, 38, 18);
			}
		}

		/// <summary>
		/// Pressing the left button starts dragging the item onto the diagram.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (e.Button == MouseButtons.Left)
				DoDragDrop(this, DragDropEffects.Move);
		}

		/// <summary>
		/// Keeps the cursors the diagram's and the palette's DragOver set (TImages).
		/// </summary>
		protected override void OnGiveFeedback(GiveFeedbackEventArgs e)
		{
			base.OnGiveFeedback(e);
			e.UseDefaultCursors = false;
		}
	}
}
