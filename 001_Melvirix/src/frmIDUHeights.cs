using System;
using System.Collections;
using System.Windows.Forms;

namespace Melvirix
{
	/// <summary>
	/// One height, above or below the outdoor unit, for the selected indoor units.
	/// </summary>
	public partial class frmIDUHeights : Form
	{
		public TProject _project;
		public TSystem _system;
		public ArrayList _selection;
		public TCanvas canvas;

		public RadioButton rdoAboveOU;
		public RadioButton rdoBelowOU;
		public Label lbMeters;
		public TextBox tbMeters;
		public Button btnOk;
		public Button btnCancel;

		public frmIDUHeights()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			throw new NotImplementedException();
		}
	}
}
