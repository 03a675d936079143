using System;
using System.Windows.Forms;

namespace Melvirix
{
	/// <summary>
	/// Chooses SuperLink I or SuperLink II for a new project.
	/// </summary>
	public partial class frmSelectSuperlink : Form
	{
		public Button btnOk;
		public RadioButton rdSuperlink1;
		public RadioButton rdSuperlink2;

		public frmSelectSuperlink()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			throw new NotImplementedException();
		}
	}
}
