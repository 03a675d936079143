using System;
using System.Windows.Forms;

namespace Melvirix
{
	/// <summary>
	/// The outdoor unit of a system, opened by a double click on it in the diagram.
	/// </summary>
	public partial class frmOutdoorUnit : Form
	{
		public TCanvas canvas;
		public TSystem system;

		public frmOutdoorUnit()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			throw new NotImplementedException();
		}
	}
}
