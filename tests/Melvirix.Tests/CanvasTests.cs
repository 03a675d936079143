using System;
using System.Collections;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using Melvirix;
using Xunit;

namespace Melvirix.Tests
{
	public class CanvasTests
	{
		private const BindingFlags inside = BindingFlags.Instance | BindingFlags.NonPublic;

		/// <summary>
		/// A project window in the main window with one system: an outdoor unit, a branch (id 1)
		/// 10 m from it, an indoor unit (id 2) 5 m after the branch on the same row and one
		/// (id 3) 0 m after it on the next row.
		/// </summary>
		private static TCanvas openCanvas(frmMain main)
		{
			TProject project = main.projectSpace.NewProject();
			TSystem system = (TSystem)project.systems[0];
			system.ouModel = "FDC224KXE6";
			TBranch branch = new TBranch();
			branch.id = 1;
			branch.parent = -1;
			branch.order = 1;
			branch.pipeLength = 10;
			system.pipingComponents.Add(branch);
			for (int id = 2; id <= 3; id++)
			{
				TIndoor iu = new TIndoor();
				iu.id = id;
				iu.parent = 1;
				iu.order = id - 1;
				iu.address = id - 1;
				iu.model = "FDT56KXE6F";
				iu.pipeLength = id == 2 ? 5 : 0;
				system.pipingComponents.Add(iu);
			}
			frmProject projectForm = new frmProject();
			projectForm.PprojectSpace = main.projectSpace;
			projectForm.MdiParent = main;
			projectForm.initalizeProject(project);
			projectForm.Show();
			TCanvas canvas = new TCanvas(projectForm);
			canvas.system = system;
			projectForm.scSystem.Panel2.Controls.Add(canvas);
			frmPalette palette = new frmPalette();
			palette.dsPalette = system.palette;
			palette._currentForm = canvas;
			palette.parentMainForm = main;
			palette.currentSystem = system;
			canvas._paletteForm = palette;
			canvas.project = project;
			canvas.loadSystem(project, system);
			return canvas;
		}

		private static object call(TCanvas canvas, string method, params object[] args)
		{
			return typeof(TCanvas).GetMethod(method, inside).Invoke(canvas, args);
		}

		private static T field<T>(TCanvas canvas, string name)
		{
			return (T)typeof(TCanvas).GetField(name, inside).GetValue(canvas);
		}

		private static TDrawingComponent2 component(TCanvas canvas, int id)
		{
			foreach (TDrawingComponent2 dwComponent in canvas.compList)
			{
				if (dwComponent.ParentObject.id == id)
					return dwComponent;
			}
			return null;
		}

		[Fact]
		public void screenshot()
		{
			frmMain main = new frmMain();
			main.Size = new System.Drawing.Size(1100, 800);
			main.Show();
			TCanvas canvas = openCanvas(main);
			Application.DoEvents();
			System.Threading.Thread.Sleep(300);
			Application.DoEvents();
			for (int i = 0; i < 20; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
			System.Diagnostics.Process.Start("import", "-window root /tmp/canvas.png").WaitForExit();
			main.Close();
		}
	}
}
