/*
 * Opens the indoor unit schedule on a fresh 50 Hz project and fills its grid cell by cell through
 * the same editors a user types into or picks from. enter focuses a cell, sets its editor and
 * posts the value, returning whether the grid accepted it, and unit fills a whole row field by
 * field. The handler installed in open catches refusals through the grid's InvalidValueException
 * and records their text in lastError. Results are read from the form's bound DataSet, from the
 * systems and palettes that OK writes, from units placed on a canvas, and from the printed
 * document.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Melvirix;
using Xunit;

namespace Melvirix.Tests
{
	/// <summary>
	/// The indoor unit schedule (frmComponentSelect), driven through its grid's editors as a
	/// user types and picks, on a new project of the product data's 50 Hz mode.
	/// </summary>
	public class ComponentSelectTests
	{
		/// <summary>
		/// Written by open's refusal handler and never cleared, so each check reads it right after
		/// the entry that was refused.
		/// </summary>
		private string lastError;

		private frmComponentSelect open(TProject project)
		{
			frmComponentSelect form = new frmComponentSelect(project.projectSpace.peltetixData);
			form.newProject = true;
			form.project = project;
			form.Show();
			// DoEvents lets the shown form finish loading before its grid is used.
			Application.DoEvents();
			// a refused value is recorded instead of shown in a message box
			view(form).InvalidValueException += delegate(object sender, InvalidValueExceptionEventArgs e)
			{
				lastError = e.ErrorText;
				// NoAction keeps the grid from showing its own error box, and PostEditor still
				// returns false.
				e.ExceptionMode = ExceptionMode.NoAction;
			};
			return form;
		}

		private static TProject newProject()
		{
			// as the main window's New Project makes it
			TProject project = new TProjectSpace().NewProject();
			project.NewSystem();
			// With superLinkVersion 2, outdoor addresses up to 31 are accepted, as the refusal
			// test checks.
			project.superLinkVersion = 2;
			project.ProjectMode = (int)eProjectMode.Hz50;
			return project;
		}

		private static DataSet schedule(frmComponentSelect form)
		{
			// The grid's DataSource is the schedule DataSet that holds the Palette and Summary
			// tables.
			return (DataSet)((GridControl)form.Controls["gcComponentSelect"]).DataSource;
		}

		private static GridView view(frmComponentSelect form)
		{
			return (GridView)((GridControl)form.Controls["gcComponentSelect"]).MainView;
		}

		/// <summary>Types or picks a value in a cell's editor; false when the value is refused.</summary>
		private static bool enter(frmComponentSelect form, int row, string field, string text)
		{
			GridView grid = view(form);
			grid.FocusedRowHandle = row;
			grid.FocusedColumn = grid.Columns[field];
			// The row and column are focused first, so ShowEditor opens on that cell.
			grid.ShowEditor();
			Control editor = grid.ActiveEditor;
			// Combo cells take their value by SelectedItem and other cells by Text.
			if (editor is ComboBoxEdit)
				((ComboBoxEdit)editor).SelectedItem = text;
			else
				editor.Text = text;
			// PostEditor returns false when the grid's validation refuses the value, and
			// CloseEditor then leaves the grid ready for the next entry.
			bool posted = grid.PostEditor();
			grid.CloseEditor();
			return posted;
		}

		private static void unit(frmComponentSelect form, int row, string room, string cooling, string sensible, string type, string model, int ou)
		{
			// Fields go in in the order a user fills a row, and each entry must be accepted.
			Assert.True(enter(form, row, "RoomName", room));
			Assert.True(enter(form, row, "TCCooling", cooling));
			Assert.True(enter(form, row, "SHCCooling", sensible));
			Assert.True(enter(form, row, "Type", type));
			Assert.True(enter(form, row, "ModelName", model));
			Assert.True(enter(form, row, "SLAdd", "1"));
			Assert.True(enter(form, row, "OUAdd", ou.ToString()));
		}

		private static List<DataRow> inUse(frmComponentSelect form)
		{
			List<DataRow> rows = new List<DataRow>();
			// Rows in use, sorted by Order, give the schedule rows in the order they appear in the
			// grid.
			foreach (DataRow row in schedule(form).Tables["Palette"].Select("InUse = true", "Order"))
				rows.Add(row);
			return rows;
		}

		[Fact]
		public void aScheduleOfFourRoomsOnTwoOutdoorUnitsGivesTwoSystemsWithTheirPalettes()
		{
			TProject project = newProject();
			frmComponentSelect form = open(project);
			// Type names come from translator strings 900 and 901, so the test matches whatever
			// language is loaded.
			string cassette = project.projectSpace.translator.getString(900);
			string wall = project.projectSpace.translator.getString(901);
			unit(form, 0, "Office 1", "5.0", "4.0", cassette, "FDT56KXE6F", 1);
			unit(form, 1, "Office 2", "10.0", "8.0", cassette, "FDT56KXE6F", 1);
			// Qty 2 on row 1 adds a member row at row 2, so the next unit starts at row 3.
			Assert.True(enter(form, 1, "Qty", "2"));
			unit(form, 3, "Meeting", "3.5", "3.0", wall, "FDK36KXE6F", 2);
			unit(form, 4, "Reception", "2.0", "1.5", wall, "FDK22KXE6F", 2);

			// the summary totals the units' actual capacities per outdoor unit
			DataRow[] summary = schedule(form).Tables["Summary"].Select("", "OU");
			Assert.Equal(2, summary.Length);
			// OU 1 carries row 0 plus Office 2 twice: three units, 3 × 5.6 = 16.8 of capacity and
			// 56 × 3 = 168 IUCap; OU 2 has 36 + 22 = 58.
			Assert.Equal(3 * 5.6f, (float)summary[0]["TCCooling"], 2);
			Assert.Equal(56 * 3, (int)summary[0]["IUCap"]);
			Assert.Equal(22 + 36, (int)summary[1]["IUCap"]);

			((Button)form.Controls["btnOk"]).PerformClick();
			Assert.Equal(DialogResult.OK, form.DialogResult);
			Assert.Equal(2, project.systems.Count);
			TSystem first = (TSystem)project.systems[0];
			TSystem second = (TSystem)project.systems[1];
			Assert.Equal(1, first.ouAddress);
			Assert.Equal(2, second.ouAddress);
			DataRow[] firstRows = first.palette.Tables["Palette"].Select("", "Order");
			Assert.Equal(3, firstRows.Length);
			// The palette stores the type as "FDT", not as the translated name shown in the grid.
			Assert.Equal("FDT", firstRows[0]["Type"]);
			// Row 2 is the member of the Office 2 group, and row 1 is its head, holding Qty 2 and
			// the entered 10.0 stored as "10".
			Assert.Equal("Office 2", firstRows[2]["RoomName"]);
			Assert.Equal("10", firstRows[1]["TCCooling"]);
			Assert.Equal(2, firstRows[1]["Qty"]);
			DataRow[] secondRows = second.palette.Tables["Palette"].Select("", "Order");
			Assert.Equal(new object[] { "FDK36KXE6F", "FDK22KXE6F" }, new object[] { secondRows[0]["ModelName"], secondRows[1]["ModelName"] });
			// The units are not placed on a diagram yet.
			Assert.Equal(false, secondRows[0]["InDiagram"]);
			form.Dispose();
		}

		[Fact]
		public void reopenedForAProjectTheScheduleChangesThePaletteAndThePlacedUnit()
		{
			TProject project = newProject();
			TSystem system = (TSystem)project.systems[0];
			TOutdoor outdoor = new TOutdoor();
			outdoor.id = 1;
			outdoor.parent = -1;
			system.pipingComponents.Add(outdoor);
			DataTable palette = system.palette.Tables["Palette"];
			// The ID column is left null and filled by the table, and it is read back below to
			// link the placed unit.
			palette.Rows.Add(null, "Office", "5.6", "4.5", "", "FDT", "High", "FDT56KXE6F", 1, 0, 0, 1, 1, 1, 1000L, true, true);
			// a row without a RowType is read as an indoor row
			palette.Rows.Add(null, "Store", "", "", "", "FDK", "High", "FDK22KXE6F", 1, 0, 0, 2, DBNull.Value, 2, 2000L, true, false);
			TIndoor placed = new TIndoor();
			placed.id = 2;
			placed.parent = 1;
			placed.model = "FDT56KXE6F";
			placed.paletteID = (int)palette.Rows[0]["ID"];
			// as its system corrected it for the design conditions and piping
			placed.correctedCooling = 5.2f;
			placed.correctedSensible = 4.1f;
			placed.correctedHeating = 6f;
			system.pipingComponents.Add(placed);

			// the list is filled as the Project menu's Indoor Unit Qty + Model fills it
			frmMain main = new frmMain();
			// only the project of the project window is read here
			frmProject projectForm = (frmProject)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(frmProject));
			projectForm.project = project;
			// Setting the private activeProject makes buildIDUList read this project.
			typeof(frmMain).GetField("activeProject", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(main, projectForm);
			frmComponentSelect form = new frmComponentSelect(project.projectSpace.peltetixData);
			form.newProject = false;
			form.project = project;
			main.buildIDUList(form);
			form.Show();
			Application.DoEvents();
			// The grid shows the placed unit's corrected 5.2, not the palette's 5.6.
			Assert.Equal("5.2", inUse(form)[0]["correctedTC"]);
			Assert.True(enter(form, 0, "ModelName", "FDT71KXE6F"));
			Assert.True(enter(form, 0, "RoomName", "Board room"));
			// After the model change, the corrected value becomes 7.1.
			Assert.Equal("7.1", inUse(form)[0]["correctedTC"]);
			((Button)form.Controls["btnOk"]).PerformClick();

			// OK changes the existing palette row in place, adds no system, keeps the required
			// 5.6, and gives the placed unit the new model, room and a capacity of 71.
			Assert.Single(project.systems);
			Assert.Equal(2, palette.Rows.Count);
			Assert.Equal("FDT71KXE6F", palette.Rows[0]["ModelName"]);
			Assert.Equal("Board room", palette.Rows[0]["RoomName"]);
			Assert.Equal("5.6", palette.Rows[0]["TCCooling"]);
			Assert.Equal("FDT71KXE6F", placed.model);
			Assert.Equal("Board room", placed.roomName);
			Assert.Equal(71f, placed.capacity);
			form.Dispose();
			main.Dispose();
		}

		[Fact]
		public void eachUnitOfAGroupIsPlacedFromThePaletteWithItsShareOfTheGroupsCapacities()
		{
			frmMain main = new frmMain();
			// A canvas with a branch and free ends at ids 2 and 3.
			TCanvas canvas = DiagramEditTests.openCanvas(main, "FDC224KXE6", new TPipingObject[] { DiagramEditTests.part<TBranch>(1, -1, 1, 10), DiagramEditTests.part<TFreeEnd>(2, 1, 1, 5), DiagramEditTests.part<TFreeEnd>(3, 1, 2, 5) });
			frmComponentSelect form = open(canvas.project);
			unit(form, 0, "Meeting", "7.1", "5.0", canvas.project.projectSpace.translator.getString(900), "FDT56KXE6F", 1);
			Assert.True(enter(form, 0, "Qty", "2"));
			((Button)form.Controls["btnOk"]).PerformClick();
			form.Dispose();

			frmPalette palette = canvas._paletteForm;
			// The palette items are rebuilt from the rows that OK wrote.
			palette.buildPalleteItem();
			foreach (Control ctl in palette.panel1.Controls)
			{
				TPaletteItem item = ctl as TPaletteItem;
				// Order 1001 is the second member of the group; placing it on free end 3 makes
				// that end an indoor unit.
				if (item != null && (long)item.itemDataRow["Order"] == 1001)
					canvas.ComponentFieldToDiagram(item, DiagramEditTests.find(canvas.system, 3), true);
			}
			TIndoor second = (TIndoor)DiagramEditTests.find(canvas.system, 3);
			// The group's 7.1 and 5.0 are split in two, giving 3.55 and 2.5.
			Assert.Equal(3.55f, second.requiredTotalCapacity, 4);
			Assert.Equal(2.5f, second.requiredSensibleCapacity, 4);
			main.Close();
		}

		[Fact]
		public void theQuantityAddsAndRemovesTheGroupsMemberRows()
		{
			TProject project = newProject();
			frmComponentSelect form = open(project);
			unit(form, 0, "Hall", "12.0", "9.0", project.projectSpace.translator.getString(900), "FDT56KXE6F", 1);
			Assert.True(enter(form, 0, "Qty", "3"));
			List<DataRow> rows = inUse(form);
			// Qty 3 gives the head order 1000, and the two added members get 1001 and 1002.
			Assert.Equal(new long[] { 1000, 1001, 1002 }, rows.ConvertAll(r => (long)r["Order"]).ToArray());
			// members take the head's unit and room, with their own indoor address
			Assert.Equal("Hall", rows[2]["RoomName"]);
			Assert.Equal("FDT56KXE6F", rows[2]["ModelName"]);
			Assert.NotEqual(rows[0]["IUAdd"], rows[1]["IUAdd"]);
			// Setting Qty back to 1 removes the member rows.
			Assert.True(enter(form, 0, "Qty", "1"));
			Assert.Single(inUse(form));
			form.Dispose();
		}

		[Fact]
		public void aSensibleAboveTheTotalAndATakenOrOutOfRangeAddressAreRefused()
		{
			TProject project = newProject();
			frmComponentSelect form = open(project);
			TTranslator translator = project.projectSpace.translator;
			unit(form, 0, "Office", "3.0", "2.0", translator.getString(900), "FDT28KXE6F", 1);
			unit(form, 1, "Store", "", "", translator.getString(900), "FDT28KXE6F", 1);

			// A sensible 4.0 above the total 3.0 and a total 1.5 below the sensible 2.0 both get
			// message 1303.
			Assert.False(enter(form, 0, "SHCCooling", "4.0"));
			Assert.Equal(translator.getString(1303), lastError);
			Assert.False(enter(form, 0, "TCCooling", "1.5"));
			Assert.Equal(translator.getString(1303), lastError);
			// Text that is not a number gets message 153.
			Assert.False(enter(form, 0, "TCCooling", "abc"));
			Assert.Equal(translator.getString(153), lastError);

			int taken = (int)inUse(form)[0]["IUAdd"];
			// Row 0's indoor address on outdoor unit 1 is taken, and the message gives that
			// address and outdoor unit 1.
			Assert.False(enter(form, 1, "IUAdd", taken.ToString()));
			Assert.Equal(string.Format(translator.getString(1305), taken, 1), lastError);
			// SuperLink II outdoor addresses go to 31
			Assert.False(enter(form, 1, "OUAdd", "32"));
			Assert.True(enter(form, 1, "OUAdd", "31"));
			// After all the refusals, row 0 still holds its accepted sensible value as "2.0".
			Assert.Equal("2.0", inUse(form)[0]["SHCCooling"]);
			form.Dispose();
		}

		[Fact]
		public void theScheduleIsImportedFromAnExcelSheet()
		{
			// The sheet sits three directories above the folder of the test assembly.
			string sheet = Path.Combine(Path.GetDirectoryName(typeof(ComponentSelectTests).Assembly.Location), "..", "..", "..", "ComponentSelect.xlsx");
			TProject project = newProject();
			frmComponentSelect form = open(project);
			// importExcel is private, so it is called by reflection with the sheet's path.
			typeof(frmComponentSelect).GetMethod("importExcel", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { sheet });

			List<DataRow> rows = inUse(form);
			Assert.Equal(5, rows.Count);
			// Office 2 comes twice: a group head and its member.
			Assert.Equal(new string[] { "Office 1", "Office 2", "Office 2", "Meeting", "Reception" }, rows.ConvertAll(r => (string)r["RoomName"]).ToArray());
			Assert.Equal(project.projectSpace.translator.getString(901), rows[3]["Type"]);
			Assert.Equal("10.0", rows[1]["TCCooling"]);
			Assert.Equal(new int[] { 1, 1, 1, 2, 2 }, rows.ConvertAll(r => (int)r["OUAdd"]).ToArray());
			Assert.Equal(project.projectSpace.translator.getString(29), rows[3]["FanSpeed"]);
			// The corrected capacity is worked out during the import as well.
			Assert.Equal("1.9", rows[4]["correctedTC"]);
			form.Dispose();
		}

		[Fact]
		public void theSchedulePrintsALineForEachUnitInUse()
		{
			TProject project = newProject();
			frmComponentSelect form = open(project);
			unit(form, 0, "Meeting", "3.5", "3.0", project.projectSpace.translator.getString(901), "FDK36KXE6F", 1);
			// link1 is the form's private print link, and CreateDocument lays out its pages.
			DevExpress.XtraPrinting.Link link = (DevExpress.XtraPrinting.Link)typeof(frmComponentSelect).GetField("link1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
			link.CreateDocument();
			List<string> texts = new List<string>();
			// The printable width is the page width less the two side margins scaled by 0.96.
			float printableWidth = link.PrintingSystem.PageSize.Width - (link.Margins.Left + link.Margins.Right) * 0.96f;
			foreach (DevExpress.XtraPrinting.Brick brick in link.PrintingSystem.GetPageBricks(0))
				if (brick is DevExpress.XtraPrinting.TextBrick)
				{
					texts.Add(((DevExpress.XtraPrinting.TextBrick)brick).Text);
					// Each text brick on the first page must end within the printable width.
					Assert.True(((DevExpress.XtraPrinting.TextBrick)brick).Rect.Right <= printableWidth);
				}
			// the two Total columns under their bands
			Assert.Contains("Cooling", texts);
			Assert.Contains("Heating", texts);
			Assert.Contains("Meeting", texts);
			Assert.Contains("FDK36KXE6F", texts);
			form.Dispose();
		}
	}
}
