/*
 * Builds a small piping system inside a live main window, project window and palette, then drives
 * the diagram canvas through its non-public handlers by reflection. openCanvas links the canvas,
 * palette and system to one another and loads the system. call and field reach private members,
 * click and enterLength send made-up mouse and key events, and answerMessages closes modal boxes
 * from a timer so that a blocking message box cannot stall a test. Each test reads back drawn
 * positions, selection flags, stored lengths, palette row states or a saved and reopened project,
 * then closes the main window.
 */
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
		/// <summary>
		/// Private instance members only; call and field use these flags to reach the canvas's
		/// event handlers and fields.
		/// </summary>
		private const BindingFlags inside = BindingFlags.Instance | BindingFlags.NonPublic;

		/// <summary>
		/// A project window in the main window with one system: an outdoor unit, a branch (id 1)
		/// 10 m from it, an indoor unit (id 2) 5 m after the branch on the same row and one
		/// (id 3) 0 m after it on the next row.
		/// </summary>
		private static TCanvas openCanvas(frmMain main)
		{
			TProject project = main.projectSpace.NewProject();
			TSystem system = project.NewSystem();
			system.ouModel = "FDC224KXE6";
			TBranch branch = new TBranch();
			branch.id = 1;
			// A parent of -1 hangs the branch straight off the outdoor unit, and its 10 m
			// pipeLength is the main pipe that the length tests add to.
			branch.parent = -1;
			branch.order = 1;
			branch.pipeLength = 10;
			system.pipingComponents.Add(branch);
			for (int id = 2; id <= 3; id++)
			{
				TIndoor iu = new TIndoor();
				iu.id = id;
				iu.parent = 1;
				// Order and address follow the id: id 2 gets order 1 and address 1, and id 3 gets
				// order 2 and address 2.
				iu.order = id - 1;
				iu.address = id - 1;
				iu.model = "FDT56KXE6F";
				// Unit 2 gets 5 m and unit 3 gets 0 m, the zero-length pipe that the layout test
				// expects to be flagged.
				iu.pipeLength = id == 2 ? 5 : 0;
				system.pipingComponents.Add(iu);
			}
			main.Show();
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
			palette._currentCanvas = canvas;
			palette.parentMainForm = main;
			palette.currentSystem = system;
			canvas._paletteForm = palette;
			canvas.project = project;
			// loadSystem runs last, after the canvas already knows its system, project and palette
			// form.
			canvas.loadSystem(project, system);
			return canvas;
		}

		private static object call(TCanvas canvas, string method, params object[] args)
		{
			// GetMethod returns null for a misspelt name, so the Invoke then throws
			// NullReferenceException, and an exception from the handler arrives wrapped in
			// TargetInvocationException.
			return typeof(TCanvas).GetMethod(method, inside).Invoke(canvas, args);
		}

		private static T field<T>(TCanvas canvas, string name)
		{
			// The cast throws InvalidCastException when the field holds another type.
			return (T)typeof(TCanvas).GetField(name, inside).GetValue(canvas);
		}

		private static TDrawingComponent2 component(TCanvas canvas, int id)
		{
			// This is a linear search by the id of the piping object behind each drawn component;
			// with no match it returns null, and a caller reading X from that null fails at once.
			foreach (TDrawingComponent2 dwComponent in canvas.compList)
			{
				if (dwComponent.ParentObject.id == id)
					return dwComponent;
			}
			return null;
		}

		/// <summary>
		/// Runs action while a timer answers every message box with its default button; returns
		/// the captions of the boxes in the order they came.
		/// </summary>
		private static ArrayList answerMessages(Action action)
		{
			ArrayList captions = new ArrayList();
			// A Windows Forms timer ticks through the message loop, and a modal box runs its own
			// loop, so the ticks still fire while action blocks on the box.
			Timer closer = new Timer();
			closer.Interval = 100;
			closer.Tick += delegate
			{
				foreach (Form form in Application.OpenForms)
				{
					// Only the first visible modal form is closed on each tick; a second box that
					// opens afterwards is caught on a later tick, 100 ms on.
					if (form.Modal && form.Visible)
					{
						captions.Add(form.Text);
						form.Close();
						return;
					}
				}
			};
			closer.Start();
			try
			{
				action();
			}
			finally
			{
				// Stopping in finally keeps a failed action from leaving the timer running to
				// close dialogs in later tests.
				closer.Stop();
			}
			return captions;
		}

		private static void click(TCanvas canvas, MouseButtons button, int x, int y)
		{
			// A single click with no wheel delta at canvas coordinates x, y, with the canvas as
			// sender.
			call(canvas, "TCanvas_MouseClick", canvas, new MouseEventArgs(button, 1, x, y, 0));
		}

		private static void enterLength(TCanvas canvas, string text)
		{
			TextBox editor = field<TextBox>(canvas, "tbEditDiagram");
			editor.Text = text;
			// Return commits whatever text is in the editor.
			call(canvas, "tbEditDiagram_KeyDown", editor, new KeyEventArgs(Keys.Return));
		}

		[Fact]
		public void aSmallTreeIsLaidOutOnTheGridFromTheOutdoorUnit()
		{
			frmMain main = new frmMain();
			TCanvas canvas = openCanvas(main);
			// One drawn component for each piping component, the branch and both units.
			Assert.Equal(3, canvas.compList.Count);
			// The branch is drawn at (450, 225), unit 2 150 to the right on the same row, and unit
			// 3 75 lower on the next row.
			Assert.Equal(new System.Drawing.Point(450, 225), new System.Drawing.Point(component(canvas, 1).X, component(canvas, 1).Y));
			Assert.Equal(new System.Drawing.Point(600, 225), new System.Drawing.Point(component(canvas, 2).X, component(canvas, 2).Y));
			Assert.Equal(new System.Drawing.Point(600, 300), new System.Drawing.Point(component(canvas, 3).X, component(canvas, 3).Y));
			ArrayList pipes = field<ArrayList>(canvas, "pipeList");
			string laid = "";
			// Each pipe is written as id:PipeType@Left,Top,Width,Height, with ! added for a
			// zero-length pipe, so one string check covers the whole layout.
			foreach (TPipingComponent2 pipe in pipes)
				laid += pipe.ObjectRef.id + ":" + pipe.PipeType + "@" + pipe.Left + "," + pipe.Top + "," + pipe.Width + "," + pipe.Height + (pipe.zeroLength ? "!" : "") + " ";
			// the main pipe comes down from the outdoor unit, the first unit is on the branch's row,
			// the second drops to the next row, and its 0 m pipe blinks
			Assert.Equal("1:4@88,150,362,90 2:2@450,215,150,20 3:1@450,225,150,90! ", laid);
			main.Close();
		}

		[Fact]
		public void aMultiPipeControlKeepsItsDropAtOneThirdInsideItsOutline()
		{
			using (Melvirix.Classes.TPipingComponent pipe = new Melvirix.Classes.TPipingComponent(null))
			{
				pipe.PipeType = 1;
				// The point one third across and halfway down must fall within the Region set up
				// for pipe type 1.
				pipe.init();
				Assert.True(pipe.Region.IsVisible(pipe.Width / 3, pipe.Height / 2));
			}
		}

		[Fact]
		public void aClickOnALengthOpensTheEditorWhichStoresAValidLengthAndRefusesTheOthers()
		{
			frmMain main = new frmMain();
			TCanvas canvas = openCanvas(main);
			TextBox editor = field<TextBox>(canvas, "tbEditDiagram");
			TPipingObject unit = component(canvas, 2).ParentObject;
			// the length of the first unit's pipe is written 86 to 65 left of it, just below the pipe
			click(canvas, MouseButtons.Left, 600 - 75, 225 + 12);
			Assert.True(editor.Visible);
			// The editor opens holding the current 5 m length with one decimal.
			Assert.Equal("5.0", editor.Text);
			// An empty entry brings up exactly one box, captioned "Invalid Value".
			Assert.Equal(new string[] { "Invalid Value" }, answerMessages(delegate { enterLength(canvas, ""); }).ToArray());
			// 10 m main pipe + 200 m is beyond the 160 m the FDC224KXE6 allows to an indoor unit
			Assert.Equal(new string[] { "Error" }, answerMessages(delegate { enterLength(canvas, "200"); }).ToArray());
			// Both refused entries leave the stored length at 5 and the editor open for another
			// try.
			Assert.Equal(5f, unit.pipeLength);
			Assert.True(editor.Visible);
			// Escape hides the editor without storing anything.
			call(canvas, "tbEditDiagram_KeyDown", editor, new KeyEventArgs(Keys.Escape));
			Assert.False(editor.Visible);
			click(canvas, MouseButtons.Left, 600 - 75, 225 + 12);
			// 12 m gives 10 + 12 = 22 m, within the limit, so no box appears, the length is stored
			// and the editor closes.
			Assert.Empty(answerMessages(delegate { enterLength(canvas, "12"); }));
			Assert.Equal(12f, unit.pipeLength);
			Assert.False(editor.Visible);
			main.Close();
		}

		[Fact]
		public void aClickSelectsAnIndoorUnitAndAShiftClickAddsOne()
		{
			frmMain main = new frmMain();
			TCanvas canvas = openCanvas(main);
			// x 620 falls inside unit 2's component, which is drawn at (600, 225).
			click(canvas, MouseButtons.Left, 620, 225);
			canvas.selectMulti = true;
			click(canvas, MouseButtons.Left, 620, 300);
			Assert.True(component(canvas, 2).Selected && component(canvas, 3).Selected);
			canvas.selectMulti = false;
			// With selectMulti off, a click replaces the selection rather than adding to it.
			click(canvas, MouseButtons.Left, 620, 300);
			Assert.False(component(canvas, 2).Selected);
			Assert.True(component(canvas, 3).Selected);
			main.Close();
		}

		[Fact]
		public void selectAllDownstreamSelectsTheUnitsBelowABranch()
		{
			frmMain main = new frmMain();
			TCanvas canvas = openCanvas(main);
			// The menu's Tag carries the component it was opened on; PerformClick then runs the
			// item's handler.
			canvas.mnuRightClick.Tag = component(canvas, 1);
			canvas.mnuRightClick.Items["mnuSelectDownstream"].PerformClick();
			// The branch itself stays unselected; only the units below it are selected.
			Assert.False(component(canvas, 1).Selected);
			Assert.True(component(canvas, 2).Selected && component(canvas, 3).Selected);
			main.Close();
		}

		[Fact]
		public void cuttingABranchDeletesTheSavedPaletteRowsOfItsUnits()
		{
			frmMain main = new frmMain();
			TCanvas canvas = openCanvas(main);
			DataTable palette = canvas.system.palette.Tables["Palette"];
			// Row 11 is linked to unit 2 through paletteID below, and row 10 is linked to no
			// placed unit.
			palette.Rows.Add(new object[] { 10, "Office", "11.2", "8.0", "12.5", "FDT", "High", "FDT56KXE6F", 1, 0, 0, 1, 1, 1, 1000L, true, true });
			palette.Rows.Add(new object[] { 11, "Office", "2.8", "2.0", "3.2", "FDT", "High", "FDT56KXE6F", 1, 0, 0, 2, 1, 2, 1001L, true, true });
			// AcceptChanges makes both rows Unchanged, so a later Delete marks them Deleted
			// instead of dropping them, which lets RowState be checked.
			palette.AcceptChanges();
			((TIndoor)component(canvas, 2).ParentObject).paletteID = 11;
			// Cutting the branch removes it with its units, and the system is left with only a
			// free end.
			canvas.deleteBoth(component(canvas, 1).ParentObject, false);
			Assert.Single(canvas.system.pipingComponents);
			Assert.IsType<TFreeEnd>(canvas.system.pipingComponents[0]);
			Assert.Equal(DataRowState.Deleted, palette.Rows[1].RowState);
			Assert.NotEqual(DataRowState.Deleted, palette.Rows[0].RowState);
			main.Close();
		}

		[Fact]
		public void aDoubleClickedRemoteControllerKeepsTheChosenMasterAndSlaveThroughSaveAndOpen()
		{
			frmMain main = new frmMain();
			TCanvas canvas = openCanvas(main);
			TRemoteController controller = new TRemoteController { id = 4, parent = 2, masterIndoor = 2, model = "RC-E5", wired = true };
			canvas.system.controllers.Add(controller);
			canvas.reBuild(false, -1);
			string shown = null;
			Timer timer = new Timer();
			timer.Interval = 50;
			// Waits for the remote controller dialog that the double-click opens modally. It
			// records the type shown at first, picks a new main and slave type, and presses OK;
			// the timer stops first so this happens once.
			timer.Tick += delegate
			{
				foreach (Form form in Application.OpenForms)
				{
					frmRemoteController dialog = form as frmRemoteController;
					if (dialog != null && dialog.Visible)
					{
						timer.Stop();
						shown = dialog.comboRemoteType.Text;
						dialog.comboRemoteType.SelectedIndex = dialog.comboRemoteType.Properties.Items.IndexOf("Wired RC-EX1");
						dialog.chkSlave.Checked = true;
						dialog.comboSlaveRemoteType.SelectedIndex = dialog.comboSlaveRemoteType.Properties.Items.IndexOf("Wired RC-E5");
						((Button)dialog.Controls.Find("btnOk", true)[0]).PerformClick();
						return;
					}
				}
			};
			timer.Start();
			canvas.TDrawingComponent_DoubleClick(component(canvas, 4), EventArgs.Empty);
			// The dialog opened showing the controller's existing wired RC-E5.
			Assert.Equal("Wired RC-E5", shown);
			string file = System.IO.Path.GetTempFileName();
			// The project makes a round trip through a temporary file, and the reopened first
			// system's first controller must keep the choices.
			main.projectSpace.SaveProject(file, canvas.project);
			TRemoteController saved = (TRemoteController)((TSystem)main.projectSpace.OpenProject(file).systems[0]).controllers[0];
			// The item "Wired RC-EX1" is stored as model RC-EX1 with wired set.
			Assert.Equal("RC-EX1", saved.model);
			Assert.True(saved.wired && saved.hasSlave && saved.slave_wired);
			Assert.Equal("RC-E5", saved.slaveModel);
			main.Close();
		}
	}
}
