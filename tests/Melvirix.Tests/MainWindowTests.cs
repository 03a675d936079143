/*
 * Drives the main window through its menus inside a real message loop. Each test runs frmMain with
 * Application.Run and does its work from the Shown event. It then closes the window so that Run
 * returns and any exception captured on the way can be asserted. Menu items are found by their
 * text anywhere in the menu tree. Modal dialogs are answered by polling timers that are armed
 * before the click that opens them. Private fields and handlers are reached by reflection. Most
 * tests start from a project file that is saved to the temp folder and opened through the recent
 * files list.
 */
using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Melvirix;
using Xunit;

namespace Melvirix.Tests
{
	public class MainWindowTests
	{
		/// <summary>
		/// Depth-first search through a menu and its drop-downs that skips separators and other
		/// non-menu items. It returns the first match or null, so a missing item fails with
		/// NullReferenceException when it is clicked.
		/// </summary>
		private static ToolStripMenuItem findItem(ToolStripItemCollection items, string text)
		{
			foreach (ToolStripItem item in items)
			{
				ToolStripMenuItem menuItem = item as ToolStripMenuItem;
				if (menuItem == null)
					continue;
				if (menuItem.Text == text)
					return menuItem;
				ToolStripMenuItem found = findItem(menuItem.DropDownItems, text);
				if (found != null)
					return found;
			}
			return null;
		}

		[Fact]
		public void theMainWindowOpensAboutFromItsMenuAndEndsThroughExit()
		{
			bool aboutShown = false;
			frmMain main = new frmMain();
			// Closes frmAbout while the About click is still inside it; the Exit click afterwards
			// ends Application.Run.
			Timer closeAbout = new Timer();
			closeAbout.Interval = 100;
			closeAbout.Tick += delegate
			{
				foreach (Form form in Application.OpenForms)
				{
					if (form is frmAbout && form.Visible)
					{
						aboutShown = true;
						form.Close();
						return;
					}
				}
			};
			// An exception in the Shown handler is kept and the window closed, so Run still
			// returns and the failure surfaces through Assert.Null.
			System.Exception error = null;
			main.Shown += delegate
			{
				try
				{
					closeAbout.Start();
					findItem(main.MainMenuStrip.Items, "About").PerformClick();
					closeAbout.Stop();
					findItem(main.MainMenuStrip.Items, "Exit").PerformClick();
				}
				catch (System.Exception ex)
				{
					error = ex;
					main.Close();
				}
			};
			Application.Run(main);
			Assert.Null(error);
			Assert.True(aboutShown);
			Assert.True(main.IsMdiContainer);
		}

		/// <summary>
		/// Runs the main window and does the job once it is shown; the window then closes.
		/// </summary>
		private static void run(Action<frmMain> job)
		{
			// The window is closed whether or not the job threw, so Application.Run always
			// returns; a stored exception then fails the test.
			frmMain main = new frmMain();
			Exception error = null;
			main.Shown += delegate
			{
				try
				{
					job(main);
				}
				catch (Exception ex)
				{
					error = ex;
				}
				main.Close();
			};
			Application.Run(main);
			Assert.Null(error);
		}

		/// <summary>
		/// Answers the next dialog of type T once it is shown.
		/// </summary>
		private static void answer<T>(Action<T> action) where T : Form
		{
			// Must be called before the action that opens the dialog. It stops at the first
			// visible T, so each call answers one dialog. Several calls for different types can be
			// armed together, as in the new project wizard test, and each timer waits for its own
			// dialog.
			Timer timer = new Timer();
			timer.Interval = 50;
			timer.Tick += delegate
			{
				foreach (Form form in Application.OpenForms)
				{
					if (form is T && form.Visible)
					{
						timer.Stop();
						action((T)form);
						return;
					}
				}
			};
			timer.Start();
		}

		private static void click(frmMain main, string text)
		{
			findItem(main.MainMenuStrip.Items, text).PerformClick();
		}

		/// <summary>
		/// A saved project of one system: a branch 10 m from the outdoor unit, then indoor units
		/// 5 m and 60 m after it, both 5.6 kW; the file is put at the top of the recent files.
		/// </summary>
		private static string saveProject()
		{
			// A separate project space writes the file. In list order the components are branch,
			// near unit and far unit, which the tests index as 0, 1 and 2.
			TProjectSpace projectSpace = new TProjectSpace();
			TProject project = projectSpace.NewProject();
			project.projectName = "Office";
			TSystem system = project.NewSystem();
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
				iu.unitNo = id - 1;
				iu.model = "FDT56KXE6F";
				iu.coolingCapability = 5.6f;
				iu.requiredTotalCapacity = 5f;
				iu.pipeLength = id == 2 ? 5 : 60;
				system.pipingComponents.Add(iu);
			}
			// The GUID keeps the files of different runs and tests apart.
			string file = Path.Combine(Path.GetTempPath(), "office" + Guid.NewGuid().ToString("N") + ".prj");
			projectSpace.SaveProject(file, project);
			// Adding the file to the recent list makes the menu item "1 " + file that the tests
			// click.
			new TMRU().addFile(file);
			return file;
		}

		/// <summary>
		/// frmMain's dataSet1 is private, so it is read by reflection to reach its Cautions table.
		/// </summary>
		private static DataTable cautions(frmMain main)
		{
			return ((DataSet)typeof(frmMain).GetField("dataSet1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(main)).Tables["Cautions"];
		}

		[Fact]
		public void aRecentFileOpensWithItsDiagramUndoRedoAndSave()
		{
			string file = saveProject();
			run(delegate(frmMain main)
			{
				click(main, "1 " + file);
				TCanvas canvas = main.ActiveProject.ActiveSystem;
				Assert.Equal(3, canvas.compList.Count);
				TIndoor far = (TIndoor)canvas.system.pipingComponents[2];
				// The far unit is shortened from 60 m to 30 m. The snapshot records the change, so
				// Undo brings back 60 and Redo 30.
				far.pipeLength = 30;
				canvas.system.createSnapshot(true);
				click(main, "Undo");
				Assert.Equal(60, ((TIndoor)main.ActiveProject.ActiveSystem.system.pipingComponents[2]).pipeLength);
				click(main, "Redo");
				Assert.Equal(30, ((TIndoor)main.ActiveProject.ActiveSystem.system.pipingComponents[2]).pipeLength);
				click(main, "Save");
				// Save writes to the opened file. New System then adds a second system panel and
				// the menu entry "System: 2 (0-1)".
				click(main, "New System");
				Assert.Equal(2, main.ActiveProject.scSystem.Panel2.Controls.Count);
				Assert.NotNull(findItem(main.MainMenuStrip.Items, "System: 2 (0-1)"));
			});
			// Reopened from disk after the window has closed, to show that Save kept 30 m.
			TProject saved = new TProjectSpace().OpenProject(file);
			Assert.Equal(30, ((TPipingObject)((TSystem)saved.systems[0]).pipingComponents[2]).pipeLength);
		}

		[Fact]
		public void theCautionListAndCorrectedCapacitiesFollowTheDesignConditions()
		{
			string file = saveProject();
			run(delegate(frmMain main)
			{
				click(main, "1 " + file);
				string caption = main.ActiveProject.Text;
				Assert.StartsWith("Office (", caption);
				TIndoor iu = (TIndoor)main.ActiveProject.ActiveSystem.system.pipingComponents[1];
				float corrected = iu.correctedCooling;
				// The 5 m and 60 m units make a caution whose description mentions the longest and
				// the shortest.
				bool lengthCaution = false;
				foreach (DataRow row in cautions(main).Rows)
					lengthCaution |= ((string)row["Description"]).Contains("longest and the shortest");
				Assert.True(lengthCaution);
				// Raising the cooling outdoor dry bulb to 43 must change the corrected cooling but
				// leave the window caption as it was.
				answer<frmDesignCondition>(delegate(frmDesignCondition form)
				{
					((TextBox)form.Controls.Find("tbCoolingOutdoorDB", true)[0]).Text = "43";
					form.btnOk.PerformClick();
				});
				click(main, "Design Conditions");
				Assert.NotEqual(corrected, ((TIndoor)main.ActiveProject.ActiveSystem.system.pipingComponents[1]).correctedCooling);
				Assert.Equal(caption, main.ActiveProject.Text);
			});
		}

		[Fact]
		public void theHighHeadPanelCoversNeitherTheMenusNorTheToolbarNorTheCautions()
		{
			string file = saveProject();
			run(delegate(frmMain main)
			{
				click(main, "1 " + file);
				TIndoor iu = (TIndoor)main.ActiveProject.ActiveSystem.system.pipingComponents[1];
				// 55 m below the outdoor unit. reBuild and a message pump bring up the high head
				// warning panel.
				iu.height = 55;
				iu.aboveOutdoor = false;
				main.ActiveProject.ActiveSystem.reBuild(false, -1);
				Application.DoEvents();
				Control panel = (Control)typeof(frmMain).GetField("highHeadWarningControl1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(main);
				Assert.True(panel.Visible);
				Assert.True(panel.Height > 0);
				// Only the main window's direct controls are checked. Tool strips (the menu strip
				// is one) and grid controls must not overlap the panel, and a failure names the
				// control.
				foreach (Control control in main.Controls)
				{
					if (control is ToolStrip || control is DevExpress.XtraGrid.GridControl)
						Assert.False(panel.Bounds.IntersectsWith(control.Bounds), control.Name);
				}
			});
		}

		/// <summary>
		/// Clicks the first button of that name found anywhere on the form.
		/// </summary>
		private static void press(Form form, string button)
		{
			((Button)form.Controls.Find(button, true)[0]).PerformClick();
		}

		[Fact]
		public void theNewProjectWizardEndsInAProjectWindowUnlessCancelled()
		{
			run(delegate(frmMain main)
			{
				// The three answers are armed before New Project is clicked, and each timer
				// handles its own dialog as the wizard reaches it. Cancelling design conditions
				// leaves no project window.
				answer<frmNewProject>(delegate(frmNewProject form) { form.Controls.Find("tbProjectName", true)[0].Text = "Office"; press(form, "btnOk"); });
				answer<frmSelectSuperlink>(delegate(frmSelectSuperlink form) { form.btnOk.PerformClick(); });
				answer<frmDesignCondition>(delegate(frmDesignCondition form) { form.btnCancel.PerformClick(); });
				click(main, "New Project");
				Assert.Null(main.ActiveProject);

				answer<frmNewProject>(delegate(frmNewProject form) { form.Controls.Find("tbProjectName", true)[0].Text = "Office"; press(form, "btnOk"); });
				answer<frmSelectSuperlink>(delegate(frmSelectSuperlink form) { form.btnOk.PerformClick(); });
				answer<frmDesignCondition>(delegate(frmDesignCondition form) { form.btnOk.PerformClick(); });
				// Skipping component selection still completes the wizard, with one system panel
				// and a 50 Hz title.
				answer<frmComponentSelect>(delegate(frmComponentSelect form) { form.btnSkip.PerformClick(); });
				click(main, "New Project");
				Assert.Equal("Office", main.ActiveProject.project.projectName);
				Assert.Equal(1, main.ActiveProject.scSystem.Panel2.Controls.Count);
				Assert.StartsWith("Melvirix - 50 Hz", main.Text);
			});
		}

		[Fact]
		public void projectPropertiesTheSystemBarAndShiftWorkOnTheOpenProject()
		{
			string file = saveProject();
			run(delegate(frmMain main)
			{
				click(main, "1 " + file);
				// Project Properties opens frmNewProject. Renaming to Tower changes both the
				// project and the window caption.
				answer<frmNewProject>(delegate(frmNewProject form) { form.Controls.Find("tbProjectName", true)[0].Text = "Tower"; press(form, "btnOk"); });
				click(main, "Project Properties");
				Assert.Equal("Tower", main.ActiveProject.project.projectName);
				Assert.StartsWith("Tower (", main.ActiveProject.Text);
				bool collapsed = main.ActiveProject.scSystemInfo.Panel1Collapsed;
				// System Bar flips Panel1Collapsed whichever way it started, so only the change is
				// checked.
				click(main, "System Bar");
				Assert.NotEqual(collapsed, main.ActiveProject.scSystemInfo.Panel1Collapsed);
				MethodInfo keyDown = typeof(frmMain).GetMethod("frmMain_KeyDown", BindingFlags.Instance | BindingFlags.NonPublic);
				MethodInfo keyUp = typeof(frmMain).GetMethod("frmMain_KeyUp", BindingFlags.Instance | BindingFlags.NonPublic);
				// The private key handlers are called by reflection. Shift pressed (ShiftKey with
				// the Shift modifier) turns multi-select on, and Shift released (no modifier)
				// turns it off.
				keyDown.Invoke(main, new object[] { main, new KeyEventArgs(Keys.ShiftKey | Keys.Shift) });
				Assert.True(main.ActiveProject.ActiveSystem.selectMulti);
				keyUp.Invoke(main, new object[] { main, new KeyEventArgs(Keys.ShiftKey) });
				Assert.False(main.ActiveProject.ActiveSystem.selectMulti);
			});
		}
	}
}
