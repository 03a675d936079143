/*
 * Lets the user edit an HRV's unit number and two efficiency percentages. Init loads them and the
 * translated captions into the controls, and only OK writes them back, so Cancel leaves the HRV
 * unchanged. Init must run before the form is shown.
 */
using System;
using System.Windows.Forms;

namespace Melvirix.Forms
{
	/// <summary>
	/// The details of an HRV unit in a system: its unit number and its two efficiencies (%).
	/// </summary>
	public partial class TfrmHRV_Details : Form
	{
		private TProject _project;
		private HRV _hrv;

		public TfrmHRV_Details()
		{
			InitializeComponent();
		}

		public void Init(TProject project, TSystem system, HRV hrv)
		{
			_project = project;
			_hrv = hrv;
			this.Text = _project.projectSpace.translator.getString(754);
			btnOk.Text = _project.projectSpace.translator.getString(2);
			btnCancel.Text = _project.projectSpace.translator.getString(3);
			// Setting a Value outside a spinner's range (unit number 0 to 999, efficiencies 0 to
			// 100) throws.
			nudUnitNo.Value = _hrv.UnitNo;
			nudTempExchangeEfficiency.Value = _hrv.TempExchangeEfficiency;
			nudEnthalpyEfficiency.Value = _hrv.EnthalpyEfficiency;
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			_hrv.UnitNo = (int)nudUnitNo.Value;
			_hrv.TempExchangeEfficiency = nudTempExchangeEfficiency.Value;
			_hrv.EnthalpyEfficiency = nudEnthalpyEfficiency.Value;
			this.DialogResult = DialogResult.OK;
		}
	}
}
