/*
 * Drives the piping diagram editor inside a shown frmMain through its context menu, double clicks
 * and dialogs, then checks the resulting piping tree, palette rows, undo list and screen
 * positions. openCanvas builds a project, system, palette form and canvas, while part and unit
 * build tree nodes linked by parent id and order. Modal dialogs block the call that opens them, so
 * drive polls the open forms with a timer and answers each new modal form with the next scripted
 * step. Private fields and handlers are reached by reflection with the inside flags, and each test
 * closes its main window at the end.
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
	public class DiagramEditTests
	{
		/// <summary>
		/// Instance and non-public: the flags used to reach private controls, fields and handlers
		/// by reflection.
		/// </summary>
		private const BindingFlags inside = BindingFlags.Instance | BindingFlags.NonPublic;

		/// <summary>
		/// A project window in the main window with one system (outdoor unit ouModel) whose tree
		/// is parts, a palette for it, and the palette rows given as {ID, UnitNo, model, InDiagram}.
		/// An indoor unit's palette row is the one whose UnitNo is its unitNo.
		/// </summary>
		internal static TCanvas openCanvas(frmMain main, string ouModel, TPipingObject[] parts, params object[][] rows)
		{
			// The project and system are created through the main window's project space, so the
			// main window's own lists can later see them.
			TProject project = main.projectSpace.NewProject();
			TSystem system = project.NewSystem();
			system.ouModel = ouModel;
			system.pipingComponents.AddRange(parts);
			DataTable palette = system.palette.Tables["Palette"];
			foreach (object[] row in rows)
			{
				// Each row is filled positionally with the given ID, model, UnitNo (used in three
				// places and, times 1000, as a long) and InDiagram last, plus fixed values, so the
				// order must match the table's columns.
				palette.Rows.Add(new object[] { row[0], "Room " + row[1], "5.6", "4.0", "6.3", "FDT", "High", row[2], 1, 0, 0, row[1], 1, row[1], (int)row[1] * 1000L, true, row[3] });
			}
			// AcceptChanges marks the rows Unchanged, so a later delete leaves them in the Deleted
			// state that a test checks instead of detaching rows that were only added.
			palette.AcceptChanges();
			main.Show();
			frmProject projectForm = new frmProject();
			projectForm.PprojectSpace = main.projectSpace;
			projectForm.MdiParent = main;
			projectForm.initalizeProject(project);
			projectForm.Show();
			// The canvas, palette form, system and project are all linked to each other before
			// loadSystem runs.
			TCanvas canvas = new TCanvas(projectForm);
			canvas.system = system;
			projectForm.scSystem.Panel2.Controls.Add(canvas);
			frmPalette palettForm = new frmPalette();
			palettForm.dsPalette = system.palette;
			palettForm._currentCanvas = canvas;
			palettForm.parentMainForm = main;
			palettForm.currentSystem = system;
			canvas._paletteForm = palettForm;
			canvas.project = project;
			canvas.loadSystem(project, system);
			return canvas;
		}

		internal static T part<T>(int id, int parent, int order, float length) where T : TPipingObject, new()
		{
			T obj = new T();
			obj.id = id;
			obj.parent = parent;
			obj.order = order;
			obj.pipeLength = length;
			return obj;
		}

		internal static TIndoor unit(int id, int parent, int order, float length, int unitNo, string model)
		{
			TIndoor iu = part<TIndoor>(id, parent, order, length);
			iu.model = model;
			iu.unitNo = unitNo;
			// paletteID is unitNo + 9, which matches palette row IDs 10 and 11 for units 1 and 2
			// in twoUnits.
			iu.paletteID = unitNo + 9;
			iu.capacity = 56;
			return iu;
		}

		/// <summary>
		/// A branch (1) 10 m from the outdoor unit with unit 2 (palette row 10) 5 m on its row and
		/// unit 3 (row 11) 7 m on the next row.
		/// </summary>
		private static TCanvas twoUnits(frmMain main)
		{
			return openCanvas(main, "FDC224KXE6", new TPipingObject[] { part<TBranch>(1, -1, 1, 10), unit(2, 1, 1, 5, 1, "FDT56KXE6F"), unit(3, 1, 2, 7, 2, "FDT56KXE6F") },
				new object[] { 10, 1, "FDT56KXE6F", true }, new object[] { 11, 2, "FDT56KXE6F", true });
		}

		internal static TDrawingComponent2 component(TCanvas canvas, int id)
		{
			// Linear search by the piping object's id; returns null when no drawn component
			// belongs to that id.
			foreach (TDrawingComponent2 dwComponent in canvas.compList)
			{
				if (dwComponent.ParentObject.id == id)
					return dwComponent;
			}
			return null;
		}

		internal static TPipingObject find(TSystem system, int id)
		{
			foreach (TPipingObject obj in system.pipingComponents)
			{
				if (obj.id == id)
					return obj;
			}
			return null;
		}

		internal static T control<T>(Form form, string name)
		{
			// The field is read by name from the form's runtime type. A missing name makes
			// GetField return null, so the test fails at this call.
			return (T)form.GetType().GetField(name, inside).GetValue(form);
		}

		/// <summary>
		/// Runs action while a timer hands each newly shown modal form to the next step, in turn;
		/// a step of null closes the form (a message box: its default answer). Returns the
		/// captions of the forms the steps were given.
		/// </summary>
		internal static ArrayList drive(Action action, params Action<Form>[] steps)
		{
			ArrayList captions = new ArrayList();
			Form last = null;
			int next = 0;
			// A Windows Forms timer ticks on the UI thread, so it keeps firing while action sits
			// inside a modal dialog's message loop.
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				Form top = null;
				// The last visible modal form listed in OpenForms is taken as the one on top.
				foreach (Form form in Application.OpenForms)
				{
					if (form.Modal && form.Visible)
						top = form;
				}
				// A tick that still finds the form it handled last does nothing, which waits for
				// the next form to open. Once the steps run out, any further forms are left alone.
				if (top == null || top == last || next >= steps.Length)
					return;
				last = top;
				captions.Add(top.Text);
				Action<Form> step = steps[next++];
				// BeginInvoke lets the tick return before the step clicks buttons that may open
				// yet another modal form, which would otherwise block this handler.
				top.BeginInvoke((MethodInvoker)delegate
				{
					if (step == null)
						top.Close();
					else
						step(top);
				});
			};
			timer.Start();
			try
			{
				action();
			}
			finally
			{
				// The timer is stopped in finally so that a throwing action cannot leave it
				// answering the dialogs of later tests.
				timer.Stop();
			}
			return captions;
		}

		/// <summary>
		/// Deletes the branch (1) choosing part (rdoUpper, rdoLower, rdoBoth), confirming Both, and
		/// sending the units downstream to the palette or deleting them.
		/// </summary>
		private static void deleteBranch(TCanvas canvas, string part, bool toPalette)
		{
			ArrayList steps = new ArrayList();
			// First dialog: choose which part of the branch goes and press button1.
			steps.Add((Action<Form>)delegate (Form f) { control<RadioButton>(f, part).Checked = true; control<Button>(f, "button1").PerformClick(); });
			if (part == "rdoBoth")
				steps.Add((Action<Form>)delegate (Form f) { f.DialogResult = DialogResult.OK; });
			// The last dialog asks what becomes of the units downstream: back to the palette or
			// deleted.
			steps.Add((Action<Form>)delegate (Form f) { control<RadioButton>(f, toPalette ? "rdoAddToPalette" : "rdoDelete").Checked = true; control<Button>(f, "btnOk").PerformClick(); });
			// The menu's Tag is set to the branch's drawing component before mnuDelete is clicked.
			canvas.mnuRightClick.Tag = component(canvas, 1);
			drive(delegate { canvas.mnuRightClick.Items["mnuDelete"].PerformClick(); }, (Action<Form>[])steps.ToArray(typeof(Action<Form>)));
		}

		[Fact]
		public void deletingBothPartsOfABranchSendsItsUnitsBackToThePaletteOrDeletesThem()
		{
			frmMain main = new frmMain();
			TCanvas canvas = twoUnits(main);
			// The whole deletion must add exactly one undo step, not one per removed object.
			int undoSteps = canvas.system.undoList.Count;
			deleteBranch(canvas, "rdoBoth", true);
			Assert.Single(canvas.system.pipingComponents);
			// Deleting both parts leaves a single free end in place of the branch and its units.
			Assert.IsType<TFreeEnd>(canvas.system.pipingComponents[0]);
			DataTable palette = canvas.system.palette.Tables["Palette"];
			Assert.False((bool)palette.Rows[0]["InDiagram"]);
			Assert.False((bool)palette.Rows[1]["InDiagram"]);
			Assert.Equal(undoSteps + 1, canvas.system.undoList.Count);
			main.Close();

			main = new frmMain();
			canvas = twoUnits(main);
			deleteBranch(canvas, "rdoBoth", false);
			Assert.Single(canvas.system.pipingComponents);
			palette = canvas.system.palette.Tables["Palette"];
			// Choosing delete marks both palette rows Deleted instead of clearing InDiagram.
			Assert.Equal(DataRowState.Deleted, palette.Rows[0].RowState);
			Assert.Equal(DataRowState.Deleted, palette.Rows[1].RowState);
			main.Close();
		}

		[Fact]
		public void deletingTheUpperPartLeavesTheLowerOneInTheBranchsPlace()
		{
			frmMain main = new frmMain();
			TCanvas canvas = twoUnits(main);
			deleteBranch(canvas, "rdoUpper", true);
			Assert.Single(canvas.system.pipingComponents);
			TPipingObject left = (TPipingObject)canvas.system.pipingComponents[0];
			// Unit 3 takes the branch's place directly under the outdoor unit.
			Assert.Equal(3, left.id);
			Assert.Equal(-1, left.parent);
			// its pipe now runs from the outdoor unit: the branch's 10 m and its own 7 m
			Assert.Equal(17f, left.pipeLength);
			// Only unit 2's palette row is freed; unit 3 stays in the diagram.
			Assert.False((bool)canvas.system.palette.Tables["Palette"].Rows[0]["InDiagram"]);
			Assert.True((bool)canvas.system.palette.Tables["Palette"].Rows[1]["InDiagram"]);
			Assert.Equal(450, component(canvas, 3).X);
			main.Close();
		}

		[Fact]
		public void insertingABranchPutsAKitAboveTheUnitWithAFreeEndBelowIt()
		{
			frmMain main = new frmMain();
			TCanvas canvas = twoUnits(main);
			// The unit's own drawing component is the menu target this time.
			canvas.mnuRightClick.Tag = component(canvas, 3);
			canvas.mnuRightClick.Items["mnuInsertBranch"].PerformClick();
			TPipingObject unit = find(canvas.system, 3);
			TPipingObject branch = find(canvas.system, unit.parent);
			Assert.IsType<TBranch>(branch);
			Assert.Equal(1, branch.parent);
			Assert.Equal(2, branch.order);
			// The new branch takes over the unit's place (parent 1, order 2) and its 7 m of pipe.
			// The unit moves under it at order 1, and a free end with the next id takes order 2.
			Assert.Equal(7f, branch.pipeLength);
			Assert.Equal(1, unit.order);
			TPipingObject freeEnd = find(canvas.system, branch.id + 1);
			Assert.IsType<TFreeEnd>(freeEnd);
			Assert.Equal(branch.id, freeEnd.parent);
			Assert.Equal(2, freeEnd.order);
			// Five drawn components: the first branch, the two units, the new branch and the free
			// end.
			Assert.Equal(5, canvas.compList.Count);
			main.Close();
		}

		private static ArrayList setHeights(TCanvas canvas, params string[] texts)
		{
			ArrayList steps = new ArrayList();
			foreach (string text in texts)
			{
				// Each text is typed into the heights form, with below-the-outdoor-unit chosen,
				// and OK is pressed.
				steps.Add((Action<Form>)delegate (Form f)
				{
					frmIDUHeights frm = (frmIDUHeights)f;
					frm.tbMeters.Text = text;
					frm.rdoBelowOU.Checked = true;
					frm.btnOk.PerformClick();
				});
				// After the Invalid Value box closes, the same heights form is on top again. It
				// counts as new because the last form handled was the message box, so the next
				// text goes to it.
				if (text == "x")
					steps.Add(null);
			}
			// A final null closes whatever message follows the last text.
			steps.Add(null);
			// The menu handler is private, so it is invoked by reflection with the canvas as
			// sender.
			return drive(delegate { typeof(TCanvas).GetMethod("setIndoorUnitHeightsToolStripMenuItem_Click", inside).Invoke(canvas, new object[] { canvas, EventArgs.Empty }); },
				(Action<Form>[])steps.ToArray(typeof(Action<Form>)));
		}

		[Fact]
		public void heightsAreSetOnTheSelectedUnitsAndRefusedWhenNotANumberOrBeyondTheAllowance()
		{
			frmMain main = new frmMain();
			TCanvas canvas = twoUnits(main);
			TIndoor first = (TIndoor)find(canvas.system, 2);
			TIndoor second = (TIndoor)find(canvas.system, 3);
			// The two units' 200 m and 100 m plus the branch's 10 m make the 310 m total.
			first.pipeLength = 200;
			second.pipeLength = 100;
			// The selection list is private; both units are added to it so the heights dialog
			// applies to each of them.
			ArrayList selection = (ArrayList)typeof(TCanvas).GetField("selection", inside).GetValue(canvas);
			selection.Add(component(canvas, 2));
			selection.Add(component(canvas, 3));
			// 310 m of pipe: within the 510 m allowed, refused a number that is not one
			ArrayList captions = setHeights(canvas, "x", "40");
			// captions[0] is the heights form and captions[1] the message box it raised.
			Assert.Equal("Invalid Value", captions[1]);
			Assert.Equal(40f, first.height);
			Assert.Equal(40f, second.height);
			Assert.False(first.aboveOutdoor);
			// 60 m below a high-head unit allows only 300 m, whatever the heights
			captions = setHeights(canvas, "60");
			Assert.Equal("Pipe Length Limit", captions[1]);
			// The refused 60 leaves the earlier 40 in place.
			Assert.Equal(40f, first.height);
			main.Close();
		}

		[Fact]
		public void aNewOutdoorAddressIsKeptAndTheProjectListedAgain()
		{
			frmMain main = new frmMain();
			TCanvas canvas = twoUnits(main);
			TSystem system = canvas.system;
			// a length refused earlier is left in the hidden editor; it has no say in the outdoor unit
			((TextBox)typeof(TCanvas).GetField("tbEditDiagram", inside).GetValue(canvas)).Text = "95";
			// Unit 3 is set as the object being edited, as if its length were open in the hidden
			// editor.
			typeof(TCanvas).GetField("diagramEditObject", inside).SetValue(canvas, find(system, 3));
			// The trailing null step would close a message about the stale 95 if one appeared.
			ArrayList captions = drive(delegate { typeof(TCanvas).GetMethod("TCanvas_MouseDoubleClick", inside).Invoke(canvas, new object[] { canvas, new MouseEventArgs(MouseButtons.Left, 2, 80, 80, 0) }); },
				delegate (Form f) { control<NumericUpDown>(f, "nudOUAddress").Value = 5; control<Button>(f, "btnOk").PerformClick(); }, null);
			// A single caption means only the outdoor unit dialog opened.
			Assert.Equal(1, captions.Count);
			Assert.Equal(5, system.ouAddress);
			Assert.False(system.autoPiping);
			ArrayList systemItems = (ArrayList)typeof(frmMain).GetField("systemItems", inside).GetValue(main);
			// The system's entry in the main window's list is rebuilt with the new address 5 at
			// the end of its caption.
			Assert.EndsWith("(0-5)", ((DevExpress.XtraBars.BarItem)systemItems[0]).Caption);
			main.Close();
		}

		[Fact]
		public void anHRVEditIsKeptWithAnUndoStep()
		{
			frmMain main = new frmMain();
			TCanvas canvas = twoUnits(main);
			// Id 9, no parent (-1), order 2 and no pipe length.
			HRV hrv = part<HRV>(9, -1, 2, 0);
			canvas.system.pipingComponents.Add(hrv);
			int undoSteps = canvas.system.undoList.Count;
			drive(delegate { canvas.HRV_Clicked(hrv); },
				delegate (Form f) { control<NumericUpDown>(f, "nudUnitNo").Value = 4; control<NumericUpDown>(f, "nudEnthalpyEfficiency").Value = 60; control<Button>(f, "btnOk").PerformClick(); });
			Assert.Equal(4, hrv.UnitNo);
			Assert.Equal(60m, hrv.EnthalpyEfficiency);
			// The step never touches the temperature exchange efficiency, which is expected to
			// read 70.
			Assert.Equal(70m, hrv.TempExchangeEfficiency);
			Assert.Equal(undoSteps + 1, canvas.system.undoList.Count);
			main.Close();
		}

		[Fact]
		public void aDoubleClickOnAPipeOpensItsLengthEditor()
		{
			frmMain main = new frmMain();
			TCanvas canvas = twoUnits(main);
			TextBox editor = (TextBox)typeof(TCanvas).GetField("tbEditDiagram", inside).GetValue(canvas);
			// pipeList is private; the pipe drawn for unit 3 is found in it and double clicked
			// directly.
			foreach (TPipingComponent2 pipe in (ArrayList)typeof(TCanvas).GetField("pipeList", inside).GetValue(canvas))
			{
				if (pipe.ObjectRef.id == 3)
					canvas.TDrawingPipe_DoubleClick(pipe, EventArgs.Empty);
			}
			Assert.True(editor.Visible);
			// The editor shows unit 3's 7 m length with one decimal.
			Assert.Equal("7.0", editor.Text);
			// the label of a second row's pipe is 96 left of its unit
			Assert.Equal(600 - 96, editor.Left);
			main.Close();
		}

		[Fact]
		public void aUnitWhoseModelChangesInItsDialogWorksAtTheNewModelsCapacities()
		{
			frmMain main = new frmMain();
			TCanvas canvas = openCanvas(main, "FDC224KXE6", new TPipingObject[] { part<TBranch>(1, -1, 1, 10), unit(2, 1, 1, 12.5f, 1, "FDT28KXE6F") },
				new object[] { 10, 1, "FDT28KXE6F", true });
			TIndoor indoor = (TIndoor)find(canvas.system, 2);
			// The ratio of corrected to rated cooling before the change is the factor that must
			// still apply after the model changes.
			float factor = indoor.correctedCooling / indoor.coolingCapability;
			drive(delegate { canvas.TDrawingComponent_DoubleClick(component(canvas, 2), EventArgs.Empty); }, delegate (Form f)
			{
				// The model combo box is found by name anywhere in the dialog's control tree.
				ComboBox models = (ComboBox)f.Controls.Find("cboModelName", true)[0];
				models.SelectedIndex = models.Items.IndexOf("FDT56KXE6F");
				control<Button>(f, "btnOk").PerformClick();
			});
			Assert.Equal("FDT56KXE6F", indoor.model);
			// Expected value: the new model's rated cooling at high fan speed times the earlier
			// factor.
			Assert.Equal(main.projectSpace.peltetixData.getIndoorTC("FDT56KXE6F", FanSpeed.fsHigh) * factor, indoor.correctedCooling, 4);
			main.Close();
		}
	}
}
