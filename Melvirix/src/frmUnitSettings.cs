using System;
using System.Windows.Forms;

namespace Melvirix
{
	/// <summary>
	/// The unit settings of a project: whether its region shows metric or imperial units.
	/// </summary>
	public partial class frmUnitSettings : Form
	{
		public TProject project;

		public frmUnitSettings()
		{
			InitializeComponent();
		}

		private void frmUnitSettings_Load(object sender, EventArgs e)
		{
			this.Text = project.projectSpace.translator.getString(966);
			btnOk.Text = project.projectSpace.translator.getString(2);
			btnCancel.Text = project.projectSpace.translator.getString(3);
			rdoMetric.Checked = project.projectRegion.metric;
			rdoImperial.Checked = !project.projectRegion.metric;
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			project.projectRegion.metric = rdoMetric.Checked;
			this.DialogResult = DialogResult.OK;
		}
	}
}
