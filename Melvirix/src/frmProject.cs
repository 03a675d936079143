using System;
using System.Data;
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

		public frmProject()
		{
			InitializeComponent();
		}

		public TCanvas ActiveSystem
		{
			get
			{
				return activeSystem;
			}
		}

		/// <summary>
		/// Takes the project into the window: its caption, each system's sizes, checks
		/// and corrected capacities worked out again, and every canvas of the window on it. The
		/// caller rebuilds the canvases afterwards.
		/// </summary>
		public void initalizeProject(TProject project)
		{
			this.project = project;
			// as the main window makes it: the name, the file once saved and the SuperLink version
			string fileName = project.projectFilename == null || project.projectFilename == "" ? "" : " (" + ((frmMain)MdiParent).extractFileName(project.projectFilename) + ")";
			this.Text = project.projectName + fileName + (project.superLinkVersion == 1 ? "  SuperLink I" : project.superLinkVersion == 2 ? "  SuperLink II" : "");
			for (int i = 0; i < project.systems.Count; i++)
			{
				((TSystem)project.systems[i]).recalcCorrectedCapacities();
			}
			for (int i = 0; i < scSystem.Panel2.Controls.Count; i++)
			{
				((TCanvas)scSystem.Panel2.Controls[i]).project = project;
			}
			updateStatus();
		}

		/// <summary>
		/// Marks each palette row of every system as in the diagram or not, from the indoor units
		/// placed on the system's pipework, so the palette offers only the units still to place.
		/// </summary>
		public void initComponentSelection()
		{
			for (int i = 0; i < project.systems.Count; i++)
			{
				TSystem system = (TSystem)project.systems[i];
				foreach (DataRow row in system.palette.Tables["Palette"].Rows)
				{
					if (row.RowState == DataRowState.Deleted)
					{
						continue;
					}
					bool inDiagram = false;
					for (int j = 0; j < system.pipingComponents.Count; j++)
					{
						if (system.pipingComponents[j] is TIndoor && ((TIndoor)system.pipingComponents[j]).paletteID == (int)row["ID"])
						{
							inDiagram = true;
						}
					}
					row["InDiagram"] = inDiagram;
				}
			}
		}

		/// <summary>
		/// Shows the system information of the active system in scSystemInfo.Panel1.
		/// </summary>
		public void updateStatus()
		{
			ucSystemInfo info = null;
			for (int i = 0; i < scSystemInfo.Panel1.Controls.Count; i++)
			{
				if (scSystemInfo.Panel1.Controls[i] is ucSystemInfo)
				{
					info = (ucSystemInfo)scSystemInfo.Panel1.Controls[i];
				}
			}
			if (info == null)
			{
				info = new ucSystemInfo();
				info.Left = 5;
				info.Top = 5;
				scSystemInfo.Panel1.Controls.Add(info);
			}
			if (activeSystem != null)
			{
				info.system = activeSystem.system;
			}
			else if (project != null && project.systems.Count > 0)
			{
				info.system = (TSystem)project.systems[0];
			}
			info.Invalidate();
		}

		/// <summary>
		/// Lays out every system's diagram again.
		/// </summary>
		public void reBuild()
		{
			for (int i = 0; i < scSystem.Panel2.Controls.Count; i++)
			{
				((TCanvas)scSystem.Panel2.Controls[i]).reBuild(false, -1);
			}
		}
	}
}
