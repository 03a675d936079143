/*
 * Drags units between the palette and a piping diagram by calling the private drag handlers of the
 * canvas and palette directly, with hand-built DragEventArgs. Diagrams are set up through
 * DiagramEditTests helpers, and each test makes and closes its own main window. One test follows a
 * unit from the palette onto a free end and back again. The other checks that taking off a unit is
 * refused when only outdoor air units would remain.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Melvirix;
using Xunit;

namespace Melvirix.Tests
{
	public class PaletteTests
	{
		/// <summary>
		/// Flags for the private instance members reached by reflection.
		/// </summary>
		private const BindingFlags inside = BindingFlags.Instance | BindingFlags.NonPublic;

		/// <summary>
		/// The palette control whose row has the given UnitNo, or null.
		/// </summary>
		private static TPaletteItem item(frmPalette palette, int unitNo)
		{
			foreach (Control ctl in palette.panel1.Controls)
			{
				if (ctl is TPaletteItem && (int)((TPaletteItem)ctl).itemDataRow["UnitNo"] == unitNo)
					return (TPaletteItem)ctl;
			}
			return null;
		}

		/// <summary>
		/// data dragged to the screen point of the diagram's x, y (no scrolling).
		/// </summary>
		private static DragEventArgs dragAt(TCanvas canvas, object data, int x, int y)
		{
			// pCanvas is private; converting through it gives the screen coordinates that
			// DragEventArgs carries. Copy and Move are allowed and Effect starts at None, so
			// whatever the handler chooses shows in Effect.
			Panel pCanvas = (Panel)typeof(TCanvas).GetField("pCanvas", inside).GetValue(canvas);
			Point screen = pCanvas.PointToScreen(new Point(x, y));
			return new DragEventArgs(new DataObject(data), 0, screen.X, screen.Y, DragDropEffects.Copy | DragDropEffects.Move, DragDropEffects.None);
		}

		private static void dropOnPalette(frmPalette palette, object data)
		{
			// Calls the palette's private drop handler with the data wrapped in a DataObject.
			typeof(frmPalette).GetMethod("panel1_DragDrop", inside).Invoke(palette, new object[] { palette.panel1, new DragEventArgs(new DataObject(data), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy) });
		}

		[Fact]
		public void aUnitDroppedOnAFreeEndIsPlacedAndComesBackThroughThePalette()
		{
			frmMain main = new frmMain();
			// unit 2 (palette unit 1) is placed; the free end 3 waits on the branch's second row
			TCanvas canvas = DiagramEditTests.openCanvas(main, null,
				new TPipingObject[] { DiagramEditTests.part<TBranch>(1, -1, 1, 10), DiagramEditTests.unit(2, 1, 1, 5, 1, "FDT56KXE6F"), DiagramEditTests.part<TFreeEnd>(3, 1, 2, 4) },
				new object[] { 10, 1, "FDT56KXE6F", true }, new object[] { 11, 2, "FDT56KXE6F", false });
			frmPalette palette = canvas._paletteForm;
			palette.Show();
			TPaletteItem paletteItem = item(palette, 2);
			Assert.True(paletteItem.Visible);
			// Noted so the drop can be shown to add exactly one undo step.
			int undoSteps = canvas.system.undoList.Count;

			// over the branch: no drop; over the free end: the unit is placed there
			DragEventArgs over = dragAt(canvas, paletteItem, 455, 225);
			// DragOver leaves Effect at None over the branch and sets Move over the free end. The
			// drop then gets fresh event args at the same point.
			typeof(TCanvas).GetMethod("TCanvas_DragOver", inside).Invoke(canvas, new object[] { canvas, over });
			Assert.Equal(DragDropEffects.None, over.Effect);
			over = dragAt(canvas, paletteItem, 605, 300);
			typeof(TCanvas).GetMethod("TCanvas_DragOver", inside).Invoke(canvas, new object[] { canvas, over });
			Assert.Equal(DragDropEffects.Move, over.Effect);
			typeof(TCanvas).GetMethod("TCanvas_DragDrop", inside).Invoke(canvas, new object[] { canvas, dragAt(canvas, paletteItem, 605, 300) });
			TIndoor placed = (TIndoor)DiagramEditTests.find(canvas.system, 3);
			Assert.Equal(2, placed.unitNo);
			Assert.Equal(1, placed.parent);
			Assert.Equal(4f, placed.pipeLength);
			// The placed unit takes the free end's id 3 and its 4 m pipe, plus the model's
			// high-speed cooling capability. Its palette row (row 1, unit 2) becomes InDiagram and
			// the item is hidden.
			Assert.Equal(main.projectSpace.peltetixData.getIndoorTC("FDT56KXE6F", FanSpeed.fsHigh), placed.coolingCapability);
			DataRow row = canvas.system.palette.Tables["Palette"].Rows[1];
			Assert.True((bool)row["InDiagram"]);
			Assert.False(paletteItem.Visible);
			Assert.Equal(undoSteps + 1, canvas.system.undoList.Count);

			// dragged back onto the palette it leaves a free end, and the palette shows it again
			dropOnPalette(palette, DiagramEditTests.component(canvas, 3));
			Assert.IsType<TFreeEnd>(DiagramEditTests.find(canvas.system, 3));
			Assert.False((bool)row["InDiagram"]);
			// The item is visible again only after updatePalette, although its row already left
			// the diagram.
			palette.updatePalette();
			Assert.True(paletteItem.Visible);
			main.Close();
		}

		[Fact]
		public void aUnitIsNotTakenOffWhenOnlyOutdoorAirUnitsWouldBeLeft()
		{
			frmMain main = new frmMain();
			TPipingObject[] parts = new TPipingObject[5];
			parts[0] = DiagramEditTests.part<TBranch>(1, -1, 1, 10);
			parts[1] = DiagramEditTests.unit(2, 1, 1, 5, 1, "FDT56KXE6F");
			// Units 3 to 5 are FDU1100FKXE6, so removing unit 2, the only other unit, would leave
			// only outdoor air units.
			for (int id = 3; id <= 5; id++)
				parts[id - 1] = DiagramEditTests.unit(id, 1, id - 1, 5, id - 1, "FDU1100FKXE6");
			TCanvas canvas = DiagramEditTests.openCanvas(main, null, parts);
			// The first caption returned by drive must be Error, and unit 2 stays a TIndoor.
			ArrayList captions = DiagramEditTests.drive(delegate { dropOnPalette(canvas._paletteForm, DiagramEditTests.component(canvas, 2)); }, (Action<Form>)null);
			Assert.Equal("Error", captions[0]);
			Assert.IsType<TIndoor>(DiagramEditTests.find(canvas.system, 2));
			main.Close();
		}
	}
}
