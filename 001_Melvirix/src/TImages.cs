using System;
using System.Collections.Generic;
using System.Drawing;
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

		public static Image getPaletteImage(string bmpName)
		{
			throw new NotImplementedException();
		}

		public static Cursor indoorIcon(string model, bool noDrop, bool option)
		{
			throw new NotImplementedException();
		}

		public static IEnumerable<Image> GetControllerWarningImages(TDrawingComponent2 component)
		{
			throw new NotImplementedException();
		}
	}
}
