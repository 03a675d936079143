using System;
using System.Windows.Forms;

namespace Melvirix
{
	/// <summary>
	/// Chooses SuperLink I or SuperLink II for a new project. The caller reads which of the two
	/// is checked once the dialog closes.
	/// </summary>
	public partial class frmSelectSuperlink : Form
	{
		public frmSelectSuperlink()
		{
			InitializeComponent();
		}
	}
}
