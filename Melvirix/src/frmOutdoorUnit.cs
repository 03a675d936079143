using System;
using System.Data;
using System.Windows.Forms;

namespace Melvirix
{
	/// <summary>
	/// The outdoor unit of a system, opened by a double click on it in the diagram: its model
	/// (from the catalogue's outdoor units sold in the project's mode), the system's name, the
	/// outdoor and SuperLink addresses and two- or three-pipe.
	/// </summary>
	public partial class frmOutdoorUnit : Form
	{
		public TCanvas canvas;
		public TSystem system;

		public frmOutdoorUnit()
		{
			InitializeComponent();
		}

		private void frmOutdoorUnit_Load(object sender, EventArgs e)
		{
			TTranslator translator = system.project.projectSpace.translator;
			lbSLAddress.Text = translator.getString(51);
			btnOk.Text = translator.getString(2);
			btnCancel.Text = translator.getString(3);
			DataTable models = system.project.projectSpace.peltetixData.dsPELTETIXData.Tables["OutdoorModels"];
			string modeColumn = ((eProjectMode)system.project.ProjectMode).ToString();
			cbModel.Items.Clear();
			foreach (DataRow row in models.Rows)
			{
				if (row[modeColumn] != DBNull.Value && (bool)row[modeColumn])
					cbModel.Items.Add((string)row["Model"]);
			}
			cbModel.SelectedItem = system.ouModel;
			tbSystemName.Text = system.systemName;
			nudOUAddress.Value = system.ouAddress;
			nudSLAddress.Value = system.superlink;
			rdThreePipe.Checked = system.threePipe;
			rdTwoPipe.Checked = !system.threePipe;
		}

		/// <summary>
		/// A combination takes its modules from the catalogue; a single unit has none.
		/// </summary>
		private void btnOk_Click(object sender, EventArgs e)
		{
			if (cbModel.SelectedItem != null)
			{
				system.ouModel = (string)cbModel.SelectedItem;
				system.ouCominationModelA = "";
				system.ouCominationModelB = "";
				system.ouCominationModelC = "";
				string[] modules = system.project.projectSpace.peltetixData.getOutdoorCombinationModels(system.ouModel);
				if (modules.Length > 0)
					system.ouCominationModelA = modules[0];
				if (modules.Length > 1)
					system.ouCominationModelB = modules[1];
				if (modules.Length > 2)
					system.ouCominationModelC = modules[2];
			}
			system.systemName = tbSystemName.Text;
			system.ouAddress = (int)nudOUAddress.Value;
			system.superlink = (int)nudSLAddress.Value;
			system.threePipe = rdThreePipe.Checked;
			this.DialogResult = DialogResult.OK;
		}
	}
}
