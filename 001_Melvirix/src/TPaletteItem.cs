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

		public void initItem()
		{
			throw new NotImplementedException();
		}

		public void drawSelected()
		{
			throw new NotImplementedException();
		}

		public void updatePaletteItem()
		{
			throw new NotImplementedException();
		}
	}
}
