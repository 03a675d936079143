using System;
using System.Windows.Forms;

namespace Melvirix.Forms
{
	/// <summary>
	/// The details of an HRV unit in a system.
	/// </summary>
	public partial class TfrmHRV_Details : Form
	{
		public TfrmHRV_Details()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			throw new NotImplementedException();
		}

		public void Init(TProject project, TSystem system, HRV hrv)
		{
			throw new NotImplementedException();
		}
	}
}
