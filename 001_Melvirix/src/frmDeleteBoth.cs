using System;
using System.Windows.Forms;

namespace Melvirix
{
	/// <summary>
	/// Asks whether the units downstream of a deleted branch go back to the palette
	/// (addToPalette) or are deleted.
	/// </summary>
	public partial class frmDeleteBoth : Form
	{
		public TProjectSpace projectSpace;
		public bool addToPalette;

		public frmDeleteBoth()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			throw new NotImplementedException();
		}
	}
}
