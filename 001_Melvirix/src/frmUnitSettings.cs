using System;
using System.Windows.Forms;

namespace Melvirix
{
	/// <summary>
	/// The unit settings of a project.
	/// </summary>
	public partial class frmUnitSettings : Form
	{
		public TProject project;

		public frmUnitSettings()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			throw new NotImplementedException();
		}
	}
}
