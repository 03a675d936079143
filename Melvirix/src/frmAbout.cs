/*
 * Dialog showing the program's name and version. Its captions come from projectSpace's translator
 * in the Shown handler, so projectSpace must be set before the form is shown.
 */
using System;
using System.Windows.Forms;

namespace Melvirix
{
	/// <summary>
	/// Shows the program's name and version.
	/// </summary>
	public partial class frmAbout : Form
	{
		public TProjectSpace projectSpace;

		public frmAbout()
		{
			InitializeComponent();
		}

		private void frmAbout_Shown(object sender, EventArgs e)
		{
			this.Text = projectSpace.translator.getString(981);
			lbVersion.Text = projectSpace.translator.getString(982) + " " + Application.ProductVersion;
			btnOk.Text = projectSpace.translator.getString(2);
		}
	}
}
