using System;
using System.Windows.Forms;

namespace Melvirix
{
	/// <summary>
	/// The project's name and settings: for a new project (newProject true) or for the
	/// properties of an open one.
	/// </summary>
	public partial class frmNewProject : Form
	{
		public bool newProject;
		public TProject NewProject;
		public TProjectSpace pSpace;

		public frmNewProject()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The mains mode is chosen only for a new project; the units in an open project's
		/// diagram were chosen for its mode, so there it is shown but not changed.
		/// </summary>
		private void frmNewProject_Load(object sender, EventArgs e)
		{
			if (newProject)
				this.Text = pSpace.translator.getString(955);
			else
				this.Text = pSpace.translator.getString(972);
			lbProjectName.Text = pSpace.translator.getString(179);
			lbProjectNumber.Text = pSpace.translator.getString(342);
			grpProjectMode.Text = pSpace.translator.getString(397);
			btnOk.Text = pSpace.translator.getString(2);
			btnCancel.Text = pSpace.translator.getString(3);
			tbProjectName.Text = NewProject.projectName;
			tbProjectNumber.Text = NewProject.projectNumber;
			if ((eProjectMode)NewProject.ProjectMode == eProjectMode.Hz60)
				rdHz60.Checked = true;
			else if ((eProjectMode)NewProject.ProjectMode == eProjectMode.Chinese)
				rdChinese.Checked = true;
			else
				rdHz50.Checked = true;
			grpProjectMode.Enabled = newProject;
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			NewProject.projectName = tbProjectName.Text;
			NewProject.projectNumber = tbProjectNumber.Text;
			if (newProject)
			{
				if (rdHz60.Checked)
					NewProject.ProjectMode = (int)eProjectMode.Hz60;
				else if (rdChinese.Checked)
					NewProject.ProjectMode = (int)eProjectMode.Chinese;
				else
					NewProject.ProjectMode = (int)eProjectMode.Hz50;
			}
			this.DialogResult = DialogResult.OK;
		}
	}
}
