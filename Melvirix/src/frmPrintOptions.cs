using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Melvirix
{
	/// <summary>
	/// Chooses the report's sections, its range (system or project), orientation and discount.
	/// The list names the options the user left unchecked; each change is reported through
	/// PrintOptionChangedCallback.
	/// </summary>
	public partial class frmPrintOptions : Form
	{
		public TProjectSpace projectSpace;

		public event EventHandler<PrintOptionChangedEventArgs> PrintOptionChangedCallback;

		/// <summary>
		/// The options are named by their check boxes' names ("chkCoverPage", ...); those in the
		/// list start unchecked, all others checked.
		/// </summary>
		public frmPrintOptions(List<string> unselectedPrintOptions)
		{
			InitializeComponent();
			CheckBox[] options = new CheckBox[] { chkCoverPage, chkPipingDiagram, chkWiringDiagram, chkMaterials, chkCostEstimate,
				chkTechnical, chkIDUList, chkShowCautions, chkWeightOfCO2, chkIfo, chkDimension, chkFanChar, chkNoise,
				chkSpecTable, chkRemotes, chkAirFlow, chkLimits };
			foreach (CheckBox option in options)
			{
				if (unselectedPrintOptions.Contains(option.Name))
					option.Checked = false;
			}
		}

		private void frmPrintOptions_Load(object sender, EventArgs e)
		{
			btnOk.Text = projectSpace.translator.getString(2);
			btnCancel.Text = projectSpace.translator.getString(3);
			chkTechnical.Text = projectSpace.translator.getString(21);
			grpTechnical.Text = projectSpace.translator.getString(21);
		}

		private void option_CheckedChanged(object sender, EventArgs e)
		{
			CheckBox option = (CheckBox)sender;
			if (PrintOptionChangedCallback != null)
			{
				PrintOptionChangedEventArgs args = new PrintOptionChangedEventArgs();
				args.IsChecked = option.Checked;
				args.OptionName = option.Name;
				PrintOptionChangedCallback(this, args);
			}
		}

		/// <summary>
		/// The technical data's parts are read only when the technical data is printed.
		/// </summary>
		private void chkTechnical_CheckedChanged(object sender, EventArgs e)
		{
			grpTechnical.Enabled = chkTechnical.Checked;
		}

		/// <summary>
		/// The caller converts tbDiscount with Convert.ToSingle, so a text that is not a number
		/// is refused here and the dialog stays open.
		/// </summary>
		private void btnOk_Click(object sender, EventArgs e)
		{
			float discount;
			if (!float.TryParse(tbDiscount.Text, out discount))
			{
				projectSpace.translator.translateDialog(153, 155, MessageBoxButtons.OK, MessageBoxIcon.Error);
				tbDiscount.Focus();
				return;
			}
			this.DialogResult = DialogResult.OK;
		}
	}
}
