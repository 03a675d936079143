using System;
using System.Windows.Forms;

namespace Melvirix
{
	/// <summary>
	/// The MDI window of one project: scSystem.Panel2 holds a TCanvas for each system,
	/// scSystemInfo.Panel1 the system information.
	/// </summary>
	public partial class frmProject : Form
	{
		public TMRU MRU;
		public TProjectSpace PprojectSpace;
		public TProject project;
		public TCanvas activeSystem;

		public SplitContainer scSystem;
		public SplitContainer scSystemInfo;

		public frmProject()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			throw new NotImplementedException();
		}

		public TCanvas ActiveSystem
		{
			get
			{
				return activeSystem;
			}
		}

		public void initalizeProject(TProject project)
		{
			throw new NotImplementedException();
		}

		public void initComponentSelection()
		{
			throw new NotImplementedException();
		}

		public void updateStatus()
		{
			throw new NotImplementedException();
		}

		public void reBuild()
		{
			throw new NotImplementedException();
		}
	}
}
