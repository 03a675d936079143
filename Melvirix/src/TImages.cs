using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Melvirix
{
	/// <summary>
	/// The fonts, pictures and cursors the program draws with.
	/// </summary>
	public static class TImages
	{
		// fonts
		public static Font printBold;
		public static Font printReg;
		public static Font printUL;
		public static Font wiringIndoor;
		public static Font wiringNotes;
		public static Font wiringFont;
		public static Font projectSLFont;

		// pictures
		public static Image PFDUsage;
		public static Image WarningCapacity;
		public static Image WarningAddress;
		public static Image WarningLength;
		public static Image WarningBranchpipe;
		public static Image remcon_h_print;
		public static Image rcex1a_print;
		public static Image mh_rc_eno_print;
		public static Image mh_rc_mbs_print;
		public static Image mh_rc_knx_print;
		public static Image comptrol_interface_3_print;
		public static Image comptrol_interface_4web_print;
		public static Image PDF;

		// cursors
		public static Cursor iMulti;
		public static Cursor iMulti_no;

		// path of the distributor's logo; "" = none
		public static string distributerLogo = "";

		// the icons of the controller cautions
		public static Image WarningController;
		public static Image InfoController;

		// the drag cursors of an indoor unit and of an option, with and without a drop
		private static Cursor iIndoor;
		private static Cursor iIndoor_no;
		private static Cursor iOption;
		private static Cursor iOption_no;

		/// <summary>
		/// Every picture and cursor is read once from the Images folder beside the exe.
		/// </summary>
		static TImages()
		{
			printBold = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
			printReg = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular);
			printUL = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Underline);
			wiringIndoor = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular);
			wiringNotes = new Font("Microsoft Sans Serif", 6F, FontStyle.Italic);
			wiringFont = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Bold);
			projectSLFont = new Font("Tahoma", 9.75F, FontStyle.Bold);

			PFDUsage = getPaletteImage("PFDUsage.bmp");
			WarningCapacity = getPaletteImage("WarningCapacity.bmp");
			WarningAddress = getPaletteImage("WarningAddress.bmp");
			WarningLength = getPaletteImage("WarningLength.bmp");
			WarningBranchpipe = getPaletteImage("WarningBranchpipe.bmp");
			WarningController = getPaletteImage("WarningController.bmp");
			InfoController = getPaletteImage("InfoController.bmp");
			remcon_h_print = getPaletteImage("remcon_h_print.bmp");
			rcex1a_print = getPaletteImage("rcex1a_print.bmp");
			mh_rc_eno_print = getPaletteImage("mh_rc_eno_print.bmp");
			mh_rc_mbs_print = getPaletteImage("mh_rc_mbs_print.bmp");
			mh_rc_knx_print = getPaletteImage("mh_rc_knx_print.bmp");
			comptrol_interface_3_print = getPaletteImage("comptrol_interface_3_print.bmp");
			comptrol_interface_4web_print = getPaletteImage("comptrol_interface_4web_print.bmp");
			PDF = getPaletteImage("PDF.bmp");

			iMulti = getCursor("iMulti.cur");
			iMulti_no = getCursor("iMulti_no.cur");
			iIndoor = getCursor("indoor.cur");
			iIndoor_no = getCursor("indoor_no.cur");
			iOption = getCursor("option.cur");
			iOption_no = getCursor("option_no.cur");
		}

		/// <summary>
		/// The picture Images\bmpName beside the exe, e.g. "FDT.bmp" for the palette item of an FDT unit.
		/// </summary>
		public static Image getPaletteImage(string bmpName)
		{
			return Image.FromFile(Path.Combine(Path.Combine(Application.StartupPath, "Images"), bmpName));
		}

		private static Cursor getCursor(string curName)
		{
			return new Cursor(Path.Combine(Path.Combine(Application.StartupPath, "Images"), curName));
		}

		/// <summary>
		/// The cursor shown while an indoor unit (or, with option, an optional part) is dragged;
		/// noDrop gives the one that says it cannot be dropped here.
		/// </summary>
		public static Cursor indoorIcon(string model, bool noDrop, bool option)
		{
			if (option)
			{
				return noDrop ? iOption_no : iOption;
			}
			return noDrop ? iIndoor_no : iIndoor;
		}

		/// <summary>
		/// The caution icons of a remote controller on the diagram: the warning first, then the
		/// information.
		/// </summary>
		public static IEnumerable<Image> GetControllerWarningImages(TDrawingComponent2 component)
		{
			List<Image> images = new List<Image>();
			if (component.warningController)
			{
				images.Add(WarningController);
			}
			if (component.infoController)
			{
				images.Add(InfoController);
			}
			return images;
		}
	}
}
