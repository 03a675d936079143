using System;
using System.Windows.Forms;

namespace Melvirix
{
	/// <summary>
	/// The window behind File > Print Setup.
	/// </summary>
	public partial class frmTest : Form
	{
		public frmTest()
		{
			InitializeComponent();
		}
	}
}
