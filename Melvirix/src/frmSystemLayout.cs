using System;
using System.Collections;
using System.Windows.Forms;

namespace Melvirix
{
	/// <summary>
	/// A diagram of the project's systems: one ucSuperLink a SuperLink address, each holding the
	/// ucSystemInfo cards of its systems in outdoor address order.
	/// </summary>
	public partial class frmSystemLayout : Form
	{
		public TProject CurrentProject;

		public frmSystemLayout()
		{
			InitializeComponent();
		}

		private void frmSystemLayout_Load(object sender, EventArgs e)
		{
			this.Text = CurrentProject.projectSpace.translator.getString(971);
			btnOk.Text = CurrentProject.projectSpace.translator.getString(2);
		}

		/// <summary>
		/// The systems are sorted by SuperLink, then outdoor address, as the print does; a new
		/// SuperLink starts a new row below the last.
		/// </summary>
		public void initDiagram()
		{
			panel1.Controls.Clear();
			ArrayList superlinks = new ArrayList();
			ucSuperLink superlink = null;
			foreach (TSystem system in CurrentProject.getSystemsBySuperlink())
			{
				if (superlink == null || superlink.superlinkAddress != system.superlink)
				{
					superlink = new ucSuperLink();
					superlink.superlinkAddress = system.superlink;
					superlinks.Add(superlink);
				}
				ucSystemInfo systemInfo = new ucSystemInfo();
				systemInfo.system = system;
				superlink.systems.Add(systemInfo);
			}

			int top = 10;
			foreach (ucSuperLink nextSuperlink in superlinks)
			{
				nextSuperlink.Left = 10;
				nextSuperlink.Top = top;
				panel1.Controls.Add(nextSuperlink);
				nextSuperlink.buildSuperlink();
				top = top + nextSuperlink.Height + 10;
			}
		}
	}
}
