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

		private void InitializeComponent()
		{
			throw new NotImplementedException();
		}
	}
}
