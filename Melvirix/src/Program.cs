/*
 * Starts the program with visual styles on and runs the main window until it closes.
 */
using System;
using System.Windows.Forms;

namespace Melvirix
{
	public static class Program
	{
		[STAThread]
		public static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new frmMain());
		}
	}
}
