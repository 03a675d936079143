/*
 * Checks the print preview by filling frmPrintPreview with a small hand-built system, choosing
 * sections through its public flags and showing it. It then inspects the bricks of the resulting
 * PrintingSystem pages: their text, position and size, and for the exported PDF its page count and
 * A4 size. Piping pages get a TPrintPiping built by reflection, holding one page of three drawing
 * components at fixed diagram coordinates. Positions are compared as fractions of the 736.32 page
 * width, that is, piping grid cells or wiring slots. A few private lookups of the preview are
 * called directly by reflection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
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
			TProject project = new TProjectSpace().NewProject();
			project.projectName = "Tower";
			project.projectNumber = "P-7";
			TSystem system = project.NewSystem();
			system.systemName = "Level 1";
			system.ouModel = "FDC224KXE6";
			system.ouAddress = 1;
			// Component order matters: pipingComponents[0] is the branch, [1] unit 1 and [2] unit
			// 2, and the tests index them that way.
			system.pipingComponents.Add(new TBranch { id = 1, parent = -1, order = 1, pipeLength = 10 });
			system.pipingComponents.Add(new TIndoor { id = 2, parent = 1, order = 1, unitNo = 1, address = 1, model = "FDT56KXZE1", controllerid = 4, pipeLength = 5 });
			system.pipingComponents.Add(new TIndoor { id = 3, parent = 1, order = 2, unitNo = 2, address = 2, model = "FDK22KXE6F", controllerid = 4, pipeLength = 7 });
			system.controllers.Add(new TRemoteController { id = 4, parent = 2, masterIndoor = 2, model = "RC-E5", wired = true });
			return system;
		}

		/// <summary>What frmMain.printSystem gives the preview for one canvas page of the system.</summary>
		private static object printArrayOf(TSystem system)
		{
			// TPrintPiping is not public, so it is created with Activator's nonPublic flag and its
			// fields are set by name. Each per-page list gets one entry: start id -1, the
			// components at (150,150), (300,150) and (300,225), and empty wire and connector
			// lists.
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
			// Must agree with the single entry added to each per-page list.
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
			// Two message pumps give the preview time to finish before printingSystem1 is read.
			preview.WindowState = FormWindowState.Normal;
			preview.Show();
			Application.DoEvents();
			Application.DoEvents();
			PrintingSystem printingSystem = preview.printingSystem1;
			return printingSystem;
		}

		/// <summary>
		/// First text brick with exactly this text, or null; reading Rect from a null result throws
		/// and fails the test.
		/// </summary>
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
			// Corrected capacities are computed first, so the totals compared below are not zero.
			system.recalcCorrectedCapacities();
			frmPrintPreview preview = previewOf(system);
			preview.pipingDiagram = true;
			try
			{
				PrintingSystem ps = show(preview);
				Assert.Equal(1, ps.PageCount);
				// the summary totals the units' corrected capacities, as the diagram shows them
				float cooling = ((TIndoor)system.pipingComponents[1]).correctedCooling + ((TIndoor)system.pipingComponents[2]).correctedCooling;
				Assert.True(cooling > 0);
				Assert.NotNull(findText(ps, 0, "Total Cooling : " + system.project.projectRegion.formatCapacity(cooling, true)));
				// the grid is 4 cells wide (largest X of 2 cells, plus 2) across the 736.32 page
				float cell = 736.32f / 4;
				TextBrick project = findText(ps, 0, "Project Name : Tower");
				// The project name starts 300 from the right: 736.32 - 300 = 436.32, to within
				// 0.1.
				Assert.Equal(736.32f - 300, project.Rect.X, 1);
				Assert.NotNull(findText(ps, 0, "FDC224KXE6"));
				Assert.NotNull(findText(ps, 0, "Number of Indoor Units : 2"));
				// the branch kit's apex at one cell across, the box of unit 2 at two cells
				Assert.Contains(linesOf(ps, 0), l => Math.Abs(l.StartPoint.X - cell) < 0.1f && Math.Abs(l.EndPoint.X - cell * 1.07f) < 0.1f);
				Assert.Contains(linesOf(ps, 0), l => Math.Abs(l.StartPoint.X - 2 * cell) < 0.1f && Math.Abs(l.EndPoint.X - 2 * cell) < 0.1f && l.EndPoint.Y != l.StartPoint.Y);
				TextBrick unit2 = findText(ps, 0, "FDK22KXE6F");
				// Unit 2's model text lies between 368.16 and 423.38 and is 0.6 cells, about
				// 110.45, wide.
				Assert.InRange(unit2.Rect.X, 2 * cell, 2.3f * cell);
				Assert.Equal(0.6f * cell, unit2.Rect.Width, 1);
			}
			finally
			{
				preview.Close();
			}
		}
		[Fact]
		public void theWiringDiagramPutsTheMasterAndItsSlaveInOneRowWithTheRemoteOnTheMaster()
		{
			TSystem system = twoUnitSystem();
			frmPrintPreview preview = previewOf(system);
			preview.wiringDiagram = true;
			try
			{
				PrintingSystem ps = show(preview);
				Assert.Equal(1, ps.PageCount);
				// ten slots and a little across the portrait page; the first unit in slot 0.4
				float unit = 736.32f / 10.6f;
				TextBrick first = findText(ps, 0, "Out01\r\nIn 01");
				TextBrick second = findText(ps, 0, "Out01\r\nIn 02");
				Assert.Equal(second.Rect.X - first.Rect.X, unit, 1);
				Assert.Equal(first.Rect.Y, second.Rect.Y, 1);
				Assert.InRange(first.Rect.X, 0.4f * unit, 0.4f * unit + unit / 3 * 1.6f);
				// Only one "R": the shared remote is drawn once, on the master, although both
				// units name controller 4.
				int remotes = 0;
				foreach (Brick brick in ps.GetPageBricks(0))
					if (brick is TextBrick && ((TextBrick)brick).Text == "R")
						remotes++;
				Assert.Equal(1, remotes);
				Assert.NotNull(findText(ps, 0, "Power Supply"));
				Assert.NotNull(findText(ps, 0, "Earth Leakage Breaker"));
			}
			finally
			{
				preview.Close();
			}
		}
		/// <summary>
		/// FDT56KXZE1 has no sheets of its own: it shares FDT28KXZE1's dimension and spec sheets,
		/// found under the shared name. FDT28KXZE1's own are found under the name built from the
		/// model.
		/// </summary>
		[Theory]
		[InlineData("FDT56KXZE1")]
		[InlineData("FDT28KXZE1")]
		public void theDatasheetButtonPrintsTheSheetsOfItsModelOnePageEach(string model)
		{
			TSystem system = twoUnitSystem();
			frmPrintPreview preview = new frmPrintPreview();
			preview._project = system.project;
			preview.printTechPDFButton = true;
			preview.technicalModels.Add(model);
			try
			{
				PrintingSystem ps = show(preview);
				// Two pages, each with exactly one image 210 wide, which tells a sheet apart from
				// the 400-wide header logo.
				Assert.Equal(2, ps.PageCount);
				for (int page = 0; page < 2; page++)
				{
					int sheets = 0;
					foreach (Brick brick in ps.GetPageBricks(page))
						if (brick is ImageBrick && ((ImageBrick)brick).Image.Width == 210)
							sheets++;
					Assert.Equal(1, sheets);
				}
			}
			finally
			{
				preview.Close();
			}
		}

		[Fact]
		public void everyPageHasTheLogoHeaderAndItsPageOfTotalFooterAndTheyGoToThePdf()
		{
			TSystem system = twoUnitSystem();
			frmPrintPreview preview = previewOf(system);
			preview.pipingDiagram = true;
			preview.wiringDiagram = true;
			string fileName = Path.Combine(Path.GetTempPath(), "melvirix-print-test.pdf");
			try
			{
				PrintingSystem ps = show(preview);
				Assert.Equal(2, ps.PageCount);
				for (int page = 0; page < 2; page++)
				{
					IList<Brick> bricks = ps.GetPageBricks(page);
					// On each page the logo is the first brick and the page-of-total footer the
					// last.
					ImageBrick logo = (ImageBrick)bricks[0];
					// the 400 x 100 logo, 50 high at the top left
					Assert.Equal(new RectangleF(0, 0, 200, 50), logo.Rect);
					PageInfoBrick footer = (PageInfoBrick)bricks[bricks.Count - 1];
					Assert.Equal("Page " + (page + 1) + " of 2", footer.GetText(page + 1, ps.PageCount));
				}
				// the wiring page starts at the top of the second page, below the header
				Assert.Equal(0, findText(ps, 1, "System : Level 1").Rect.Y);

				// File.Delete does not throw for a missing file, so a leftover of an earlier run
				// is cleared without a check.
				File.Delete(fileName);
				ps.ExportToPdf(fileName);
				// Reopened in import mode only to read the page count and page sizes.
				using (PdfSharp.Pdf.PdfDocument pdf = PdfSharp.Pdf.IO.PdfReader.Open(fileName, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Import))
				{
					Assert.Equal(2, pdf.PageCount);
					foreach (PdfSharp.Pdf.PdfPage page in pdf.Pages)
					{
						// A4: 595 x 842 points
						Assert.Equal(595, Math.Round(page.Width.Point));
						Assert.Equal(842, Math.Round(page.Height.Point));
					}
				}
			}
			finally
			{
				preview.Close();
				File.Delete(fileName);
			}
		}

		[Theory]
		[InlineData("FDCL335KXZE1", "FDCL280KXZE1_dim.tif")]
		[InlineData("FDCL560KXZE1", "FDCL400KXZE1_dim.tif")]
		public void theLargerFdclUnitsShareTheDimensionSheetOfTheirGroup(string model, string sheet)
		{
			frmPrintPreview preview = new frmPrintPreview();
			// The third argument is an out parameter; reflection writes its value back into this
			// array, where the sheet path is read.
			object[] arguments = new object[] { model, "dim", null };
			typeof(frmPrintPreview).GetMethod("KX4TifExists", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(preview, arguments);
			Assert.EndsWith("\\tech\\" + sheet, (string)arguments[2]);
			preview.Dispose();
		}

		[Theory]
		[InlineData("RC-EX1A", eProjectMode.Hz50, "RC-E5")]
		[InlineData("RC-EX1A", eProjectMode.Hz60, "RC-EX1A")]
		[InlineData("RC-E5", eProjectMode.Chinese, "RC-EC5")]
		[InlineData("XYZ-1", eProjectMode.Hz50, "XYZ-1")]
		public void aControllerNotSoldInTheProjectModeIsPrintedAsThatModesControllerOfItsKind(string model, eProjectMode mode, string printed)
		{
			frmPrintPreview preview = new frmPrintPreview();
			preview._project = twoUnitSystem().project;
			// RC-EX1A prints as RC-E5 in 50 Hz and as itself in 60 Hz, RC-E5 prints as RC-EC5 in
			// Chinese mode, and the unknown XYZ-1 is left as it is.
			string result = (string)typeof(frmPrintPreview).GetMethod("alternativeRemoteControllerModel", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(preview, new object[] { model, mode });
			Assert.Equal(printed, result);
			preview.Dispose();
		}
		[Fact]
		public void theCoverPageNamesTheProjectAndItsSystems()
		{
			TSystem system = twoUnitSystem();
			frmPrintPreview preview = previewOf(system);
			preview.coverPage = true;
			preview.pipingDiagram = true;
			try
			{
				PrintingSystem ps = show(preview);
				// The cover is page 0, with the project number and the system line, and the piping
				// diagram is page 1.
				Assert.Equal(2, ps.PageCount);
				TextBrick number = findText(ps, 0, "Project Number : P-7");
				// centred across the page: printTextClipC's box is the page wide, moved left by half the text
				Assert.Equal(736.32f, number.Rect.Width, 1);
				Assert.NotNull(findText(ps, 0, "System : Level 1 (FDC224KXE6)"));
				Assert.NotNull(findText(ps, 1, "FDK22KXE6F"));
			}
			finally
			{
				preview.Close();
			}
		}

		[Fact]
		public void theIndoorListGivesEachUnitARowInUnitOrder()
		{
			TSystem system = twoUnitSystem();
			// Unit numbers are swapped, so the FDK22KXE6F, second in the component list, is unit 1
			// and must be printed first.
			system.superlink = 1;
			((TIndoor)system.pipingComponents[1]).unitNo = 2;
			((TIndoor)system.pipingComponents[2]).unitNo = 1;
			TIndoor unit1 = (TIndoor)system.pipingComponents[2];
			unit1.capacity = 22;
			system.recalcCorrectedCapacities();
			frmPrintPreview preview = previewOf(system);
			preview.indoorList = true;
			try
			{
				PrintingSystem ps = show(preview);
				Assert.NotNull(findText(ps, 0, "IU Capacity"));
				TextBrick first = findText(ps, 0, "FDK22KXE6F");
				TextBrick second = findText(ps, 0, "FDT56KXZE1");
				Assert.True(first.Rect.Y < second.Rect.Y);
				// its corrected capacities, and its capacity code as a plain number
				Assert.True(unit1.correctedSensible > 0);
				Assert.Equal(first.Rect.Y, findText(ps, 0, system.project.projectRegion.formatCapacity(unit1.correctedSensible, true)).Rect.Y);
				Assert.Equal(first.Rect.Y, findText(ps, 0, "22").Rect.Y);
				Assert.Equal(first.Rect.Y, findText(ps, 0, "1.").Rect.Y);
			}
			finally
			{
				preview.Close();
			}
		}

		[Fact]
		public void theMaterialsListCountsTheControllersOfEachModel()
		{
			TSystem system = twoUnitSystem();
			// Two central controllers of the same model must be counted as 2 on that model's row.
			// The single BMS controller goes under its own heading.
			system.project.centralControllers.Add(new TCentralController { id = 10, model = "SC-SL2NA-E" });
			system.project.centralControllers.Add(new TCentralController { id = 11, model = "SC-SL2NA-E" });
			system.project.BMSControllers.Add(new TBMSController { id = 12, model = "SC-WGWNA-A" });
			frmPrintPreview preview = previewOf(system);
			preview.materials = true;
			try
			{
				PrintingSystem ps = show(preview);
				TextBrick bms = findText(ps, 0, "SC-WGWNA-A");
				TextBrick central = findText(ps, 0, "SC-SL2NA-E");
				Assert.True(findText(ps, 0, "BMS Controllers").Rect.Y < bms.Rect.Y);
				Assert.True(findText(ps, 0, "Central Controllers").Rect.Y < central.Rect.Y);
				Assert.Equal(central.Rect.Y, findText(ps, 0, "2").Rect.Y);
				Assert.Null(findText(ps, 0, "There are no central or BMS controllers in this project."));
			}
			finally
			{
				preview.Close();
			}
		}
		[Fact]
		public void aFullWiringRowWrapsToTheNextAndAFullPageGoesOnWithConnectors()
		{
			TSystem system = twoUnitSystem();
			// Controllers are cleared so no remote is drawn. Units 3 to 55 (ids 103 to 155) go
			// into both the system and the page's component list, making 55 units.
			system.controllers.Clear();
			frmPrintPreview preview = previewOf(system);
			object printArray = preview.pipingPrintArrays[0];
			ArrayList components = (ArrayList)((ArrayList)printArray.GetType().GetField("drawingComponents").GetValue(printArray))[0];
			for (int no = 3; no <= 55; no++)
			{
				TIndoor indoor = new TIndoor { id = 100 + no, parent = 1, order = no, unitNo = no, address = no, model = "FDK22KXE6F" };
				system.pipingComponents.Add(indoor);
				components.Add(new TDrawingComponent2 { ParentObject = indoor });
			}
			preview.wiringDiagram = true;
			try
			{
				PrintingSystem ps = show(preview);
				Assert.Equal(2, ps.PageCount);
				float unit = 736.32f / 10.6f;
				TextBrick first = findText(ps, 0, "Out01\r\nIn 01");
				// ten units to a row; the eleventh starts the next row, 2.425 units lower
				TextBrick eleventh = findText(ps, 0, "Out01\r\nIn 11");
				Assert.Equal(first.Rect.X, eleventh.Rect.X, 1);
				// 2.425 * 69.46 ≈ 168.45 below the first row.
				Assert.Equal(first.Rect.Y + 2.425f * unit, eleventh.Rect.Y, 1);
				// five rows fill the page; unit 51 opens the next page 0.75 units down, where the
				// lines come in from an arrow at the left edge
				Assert.Null(findText(ps, 0, "Out01\r\nIn 51"));
				TextBrick continued = findText(ps, 1, "Out01\r\nIn 51");
				Assert.Equal(first.Rect.X, continued.Rect.X, 1);
				// Five rows of ten hold 50 units per page. Unit 51 sits at 0.75 * 69.46 + 69.46 /
				// 3 * 1.6 / 2.4 ≈ 52.10 + 15.44 = 67.54.
				Assert.Equal(0.75f * unit + unit / 3 * 1.6f / 2.4f, continued.Rect.Y, 1);
				Assert.Contains(linesOf(ps, 1), l => l.StartPoint.X == 0 && l.EndPoint.X == 6 && l.Color == Color.Black);
				// and no control line is snaked over from the last unit of the page before
				Assert.DoesNotContain(linesOf(ps, 1), l => l.StartPoint.X == 0.1f * unit && l.Color == Color.Red);
				// On page 0 a red line ends at 10.4 * 69.46 + 6 ≈ 728.43.
				Assert.Contains(linesOf(ps, 0), l => l.EndPoint.X == 10.4f * unit + 6 && l.Color == Color.Red);
			}
			finally
			{
				preview.Close();
			}
		}
		[Fact]
		public void theTechnicalSectionFollowsTheDiagramsWithTheTickedSheetsOfTheSystemsModels()
		{
			TSystem system = twoUnitSystem();
			frmPrintPreview preview = previewOf(system);
			preview.pipingDiagram = true;
			preview.technical = true;
			preview.technicalSpecTable = true;
			try
			{
				PrintingSystem ps = show(preview);
				// the piping page, then the spec sheet of each of the three units' models
				// (FDT56KXZE1's shared with FDT28KXZE1) and of the remote controller, each at the
				// top of a page of its own; the dimension sheets are not ticked
				Assert.Equal(5, ps.PageCount);
				ImageBrick sheet = null;
				foreach (Brick brick in ps.GetPageBricks(1))
					if (brick is ImageBrick && ((ImageBrick)brick).Image.Width == 210)
						sheet = (ImageBrick)brick;
				// Sheet height is 1064.64 - 50 = 1014.64.
				Assert.Equal(0, sheet.Rect.Y);
				// the page less the 50 of the header above it
				Assert.Equal(1064.64f - 50, sheet.Rect.Height, 1);
			}
			finally
			{
				preview.Close();
			}
		}
		[Fact]
		public void theEstimatePricesEachModelFromThePriceListAndTakesTheDiscountOffTheSum()
		{
			// The price list goes into the CSV folder beside the program and is deleted
			// afterwards; each line ends in its price. The sum is 5000 + 1000 + 800 + 100 = 6900
			// for the outdoor unit, two indoor units and one RC-E5. A discount of 10 takes 690
			// off, leaving 6210.
			string folder = Path.Combine(Application.StartupPath, "CSV");
			Directory.CreateDirectory(folder);
			File.WriteAllText(Path.Combine(folder, "prices.csv"), "FDC224KXE6,FDC224KXE6,Outdoor unit 22.4 kW,D1,5000\nFDT56KXZE1,FDT56KXZE1,Cassette 5.6 kW,D2,1000\nFDK22KXE6F,FDK22KXE6F,Wall 2.2 kW,D3,800\nRC-E5,RC-E5,Wired remote,D4,100\n");
			TSystem system = twoUnitSystem();
			system.project.discount = 10;
			frmPrintPreview preview = previewOf(system);
			preview.estimate = true;
			try
			{
				PrintingSystem ps = show(preview);
				TextBrick unit = findText(ps, 0, "FDK22KXE6F");
				Assert.Equal(unit.Rect.Y, findText(ps, 0, "Wall 2.2 kW").Rect.Y);
				Assert.Equal(unit.Rect.Y, findText(ps, 0, 800f.ToString("N2")).Rect.Y);
				Assert.NotNull(findText(ps, 0, 6900f.ToString("N2")));
				Assert.NotNull(findText(ps, 0, (-690f).ToString("N2")));
				Assert.NotNull(findText(ps, 0, 6210f.ToString("N2")));
			}
			finally
			{
				preview.Close();
				File.Delete(Path.Combine(folder, "prices.csv"));
			}
		}

		[Fact]
		public void theWeightOfCo2IsTheChargeTimesTheRefrigerantsWarmingPotential()
		{
			TSystem system = twoUnitSystem();
			system.recalcCorrectedCapacities();
			// For a charge of 10 kg the text would be 10 * 2088 / 1000 = 20.88 t. It must appear
			// twice, on the system row and the total, which are equal for one system.
			float charge = system.getRefrigerantCharge();
			frmPrintPreview preview = previewOf(system);
			preview.weightOfCo2 = true;
			try
			{
				PrintingSystem ps = show(preview);
				Assert.NotNull(findText(ps, 0, charge.ToString("0.00") + " kg"));
				// the system's row and the total
				int co2Texts = 0;
				foreach (Brick brick in ps.GetPageBricks(0))
					if (brick is TextBrick && ((TextBrick)brick).Text == (charge * 2088 / 1000).ToString("0.00") + " t")
						co2Texts++;
				Assert.Equal(2, co2Texts);
			}
			finally
			{
				preview.Close();
			}
		}
	}
}
