using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using Melvirix;
using Xunit;

namespace Melvirix.Tests
{
	public class PrintTests
	{
		/// <summary>
		/// A project of one system: outdoor unit FDC224KXE6, a branch (id 1) with indoor unit 1
		/// (id 2, FDT56KXZE1) beside it and indoor unit 2 (id 3, FDK22KXE6F) below it; unit 1
		/// has a remote controller that unit 2 shares as a slave.
		/// </summary>
		private static TSystem twoUnitSystem()
		{
			TProject project = new TProject();
			project.projectSpace = new TProjectSpace();
			project.projectName = "Tower";
			project.projectNumber = "P-7";
			TSystem system = new TSystem();
			system.project = project;
			system.systemName = "Level 1";
			system.ouModel = "FDC224KXE6";
			system.ouAddress = 1;
			project.systems.Add(system);
			system.pipingComponents.Add(new TBranch { id = 1, parent = -1, order = 1, pipeLength = 10 });
			system.pipingComponents.Add(new TIndoor { id = 2, parent = 1, order = 1, unitNo = 1, address = 1, model = "FDT56KXZE1", controllerid = 4, pipeLength = 5 });
			system.pipingComponents.Add(new TIndoor { id = 3, parent = 1, order = 2, unitNo = 2, address = 2, model = "FDK22KXE6F", controllerid = 4, pipeLength = 7 });
			system.controllers.Add(new TRemoteController { id = 4, parent = 2, masterIndoor = 2, model = "RC-E5", wired = true });
			return system;
		}

		/// <summary>What frmMain.printSystem gives the preview for one canvas page of the system.</summary>
		private static object printArrayOf(TSystem system)
		{
			Type type = typeof(frmPrintPreview).Assembly.GetType("Melvirix.TPrintPiping");
			object printArray = Activator.CreateInstance(type, true);
			type.GetField("system").SetValue(printArray, system);
			ArrayList components = new ArrayList();
			int[] xs = { 150, 300, 300 };
			int[] ys = { 150, 150, 225 };
			for (int i = 0; i < 3; i++)
			{
				TDrawingComponent2 component = new TDrawingComponent2();
				component.ParentObject = (TPipingObject)system.pipingComponents[i];
				component.X = xs[i];
				component.Y = ys[i];
				components.Add(component);
			}
			((ArrayList)type.GetField("startIDs").GetValue(printArray)).Add(-1);
			((ArrayList)type.GetField("drawingComponents").GetValue(printArray)).Add(components);
			((ArrayList)type.GetField("controlWires").GetValue(printArray)).Add(new ArrayList());
			((ArrayList)type.GetField("connectors").GetValue(printArray)).Add(new ArrayList());
			((ArrayList)type.GetField("remoteConnectors").GetValue(printArray)).Add(new ArrayList());
			type.GetField("pipingDiagramPageCount").SetValue(printArray, 1);
			return printArray;
		}

		private static frmPrintPreview previewOf(TSystem system)
		{
			frmPrintPreview preview = new frmPrintPreview();
			preview._project = system.project;
			preview._system = system;
			preview.pipingPrintArrays.Add(printArrayOf(system));
			return preview;
		}

		/// <summary>Opens the preview, which builds its document when shown, and closes it.</summary>
		private static PrintingSystem show(frmPrintPreview preview)
		{
			preview.WindowState = FormWindowState.Normal;
			preview.Show();
			Application.DoEvents();
			Application.DoEvents();
			PrintingSystem printingSystem = preview.printingSystem1;
			return printingSystem;
		}

		private static TextBrick findText(PrintingSystem ps, int page, string text)
		{
			foreach (Brick brick in ps.GetPageBricks(page))
				if (brick is TextBrick && ((TextBrick)brick).Text == text)
					return (TextBrick)brick;
			return null;
		}

		private static List<LineBrick> linesOf(PrintingSystem ps, int page)
		{
			List<LineBrick> lines = new List<LineBrick>();
			foreach (Brick brick in ps.GetPageBricks(page))
				if (brick is LineBrick)
					lines.Add((LineBrick)brick);
			return lines;
		}

		[Fact]
		public void thePipingDiagramDrawsTheOutdoorUnitTheBranchAndTheIndoorUnitsOnTheGrid()
		{
			TSystem system = twoUnitSystem();
			frmPrintPreview preview = previewOf(system);
			preview.pipingDiagram = true;
			try
			{
				PrintingSystem ps = show(preview);
				Assert.Equal(1, ps.PageCount);
				// the grid is 4 cells wide (largest X of 2 cells, plus 2) across the 736.32 page
				float cell = 736.32f / 4;
				TextBrick project = findText(ps, 0, "Project Name : Tower");
				Assert.Equal(736.32f - 300, project.Rect.X, 1);
				Assert.NotNull(findText(ps, 0, "FDC224KXE6"));
				Assert.NotNull(findText(ps, 0, "Number of Indoor Units : 2"));
				// the branch kit's apex at one cell across, the box of unit 2 at two cells
				Assert.Contains(linesOf(ps, 0), l => Math.Abs(l.StartPoint.X - cell) < 0.1f && Math.Abs(l.EndPoint.X - cell * 1.07f) < 0.1f);
				Assert.Contains(linesOf(ps, 0), l => Math.Abs(l.StartPoint.X - 2 * cell) < 0.1f && Math.Abs(l.EndPoint.X - 2 * cell) < 0.1f && l.EndPoint.Y != l.StartPoint.Y);
				ps.RenderPage(0, 1.5f).Save("/tmp/pt/piping.png");
				TextBrick unit2 = findText(ps, 0, "FDK22KXE6F");
				Assert.InRange(unit2.Rect.X, 2 * cell, 2.3f * cell);
				Assert.Equal(0.6f * cell, unit2.Rect.Width, 1);
			}
			finally
			{
				preview.Close();
			}
		}
	}
}
