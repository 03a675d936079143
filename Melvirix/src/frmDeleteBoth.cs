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

		private void frmDeleteBoth_Shown(object sender, EventArgs e)
		{
			this.Text = projectSpace.translator.getString(141);
			btnOk.Text = projectSpace.translator.getString(2);
			btnCancel.Text = projectSpace.translator.getString(3);
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			addToPalette = rdoAddToPalette.Checked;
			this.DialogResult = DialogResult.OK;
		}
	}
}
