using System;
using System.Windows.Forms;

namespace Melvirix
{
	/// <summary>
	/// Updates the price list.
	/// </summary>
	public partial class frmPriceUpdate : Form
	{
		public TProjectSpace projectSpace;

		public frmPriceUpdate()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			throw new NotImplementedException();
		}
	}
}
