/*
 * Opens single dialogs without the main window and checks their validation, what they write back
 * to the project or system, and the psychrometric helpers of the design condition form. Forms are
 * shown modelessly and driven by setting their controls and clicking. click runs a timer to close
 * any message box a click raises and report its caption. project makes a bare TProject with its
 * own project space for dialogs that read one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Melvirix;
using Xunit;

namespace Melvirix.Tests
{
	public class DialogTests
	{
		private static T find<T>(Form form, string name) where T : Control
		{
			return (T)form.Controls.Find(name, true)[0];
		}

		/// <summary>
		/// Clicks a button of a shown form; any message box it opens is closed and its caption
		/// returned ("" when none opened).
		/// </summary>
		private static string click(Button button)
		{
			// Stays "" when no message box opens during the click.
			string caption = "";
			Timer timer = new Timer();
			timer.Interval = 50;
			timer.Tick += delegate
			{
				foreach (Form form in Application.OpenForms)
				{
					// Only a visible form whose runtime type name is MessageBoxForm is treated as
					// a message box.
					if (form.GetType().Name == "MessageBoxForm" && form.Visible)
					{
						caption = form.Text;
						form.Close();
						return;
					}
				}
			};
			timer.Start();
			// PerformClick does not return while a modal message box is open, so the timer must
			// already be running for the box to be closed.
			button.PerformClick();
			timer.Stop();
			timer.Dispose();
			return caption;
		}

		private static TProject project()
		{
			TProject project = new TProject();
			project.projectSpace = new TProjectSpace();
			return project;
		}

		[Fact]
		public void anUpdateWithoutItsVersionFileIsReportedAndRunsNothing()
		{
			using (frmUpdate form = new frmUpdate())
			{
				form.Show();
				Button button = find<Button>(form, "button1");
				// With no version file, the update reports Error and leaves the button enabled.
				Assert.Equal("Error", click(button));
				Assert.True(button.Enabled);
			}
		}

		[Fact]
		public void wetBulbAndAbsoluteHumidityFollowThePsychrometricChart()
		{
			double absH;
			frmDesignCondition.absolute_Humidity(out absH, 24, 35);
			Assert.Equal(0.0142, absH, 0.0001);
			frmDesignCondition.absolute_Humidity(out absH, 19, 27);
			Assert.Equal(0.0104, absH, 0.0001);
			// The first argument is relative humidity in percent, as the saturated case at 100
			// below shows.
			Assert.Equal(23.9, frmDesignCondition.calcWB(40, 35), 0.1);
			// saturated air: the wet bulb is the dry bulb
			Assert.Equal(20, frmDesignCondition.calcWB(100, 20), 0.01);
		}

		[Fact]
		public void textsThatAreNotNumbersAreRefused()
		{
			TProject p = project();
			TSystem system = new TSystem();
			system.project = p;
			using (frmIDUHeights heights = new frmIDUHeights())
			{
				heights._project = p;
				heights._system = system;
				heights._selection = new ArrayList();
				heights.Show();
				// A unit suffix makes the text refused.
				heights.tbMeters.Text = "3 m";
				Assert.Equal("Invalid Value", click(heights.btnOk));
				// DialogResult stays None after a refusal, so the dialog does not close.
				Assert.Equal(DialogResult.None, heights.DialogResult);
				heights.tbMeters.Text = "3.5";
				// A plain number raises no message and sets OK.
				Assert.Equal("", click(heights.btnOk));
				Assert.Equal(DialogResult.OK, heights.DialogResult);
			}
			using (frmPrintOptions options = new frmPrintOptions(new List<string>()))
			{
				options.projectSpace = p.projectSpace;
				options.Show();
				options.tbDiscount.Text = "ten";
				Assert.Equal("Invalid Value", click(find<Button>(options, "btnOk")));
				Assert.Equal(DialogResult.None, options.DialogResult);
			}
		}

		[Fact]
		public void printOptionsRememberTheUntickedOnes()
		{
			// The constructor unticks the boxes named in the list and leaves the others ticked.
			List<string> unselected = new List<string>();
			unselected.Add("chkCostEstimate");
			using (frmPrintOptions options = new frmPrintOptions(unselected))
			{
				Assert.False(options.chkCostEstimate.Checked);
				Assert.True(options.chkCoverPage.Checked);
				// as frmMain's callback keeps the list
				options.PrintOptionChangedCallback += delegate(object sender, frmPrintOptions.PrintOptionChangedEventArgs e)
				{
					// The sender reports each tick change by option name, and the list is updated
					// to match.
					if (!e.IsChecked)
						unselected.Add(e.OptionName);
					else
						unselected.Remove(e.OptionName);
				};
				options.chkCoverPage.Checked = false;
				options.chkCostEstimate.Checked = true;
			}
			// Unticking the cover page and ticking the cost estimate leaves only chkCoverPage in
			// the list.
			Assert.Equal(new string[] { "chkCoverPage" }, unselected.ToArray());
			using (frmPrintOptions options = new frmPrintOptions(unselected))
			{
				Assert.False(options.chkCoverPage.Checked);
				Assert.True(options.chkCostEstimate.Checked);
			}
		}

		[Fact]
		public void aChosenPriceListReplacesTheOneBesideTheExe()
		{
			// The prices file beside the exe is saved first and restored, or deleted if it did not
			// exist, in finally, because the test overwrites it.
			string prices = Application.StartupPath + "/CSV/prices.csv";
			string saved = File.Exists(prices) ? File.ReadAllText(prices) : null;
			string chosen = Path.GetTempFileName();
			// The quoted description contains a comma, which must stay within one field when the
			// file is read back.
			File.WriteAllText(chosen, "FDC224,FDC224KXE6,\"Outdoor unit, 22.4 kW\",D-224,1234.5\n");
			try
			{
				using (frmPriceUpdate update = new frmPriceUpdate())
				{
					update.projectSpace = new TProjectSpace();
					update.Show();
					find<TextBox>(update, "tbFileName").Text = chosen;
					find<Button>(update, "btnOk").Enabled = true;
					click(find<Button>(update, "btnOk"));
				}
				// A new TPrices reads the prices again, showing that the chosen file now stands in
				// place of the old one.
				TPrices loaded = new TPrices();
				Assert.Equal("Outdoor unit, 22.4 kW", loaded.getDescription("FDC224"));
				Assert.Equal("D-224", loaded.getDistributorCode("FDC224"));
			}
			finally
			{
				File.Delete(chosen);
				if (saved != null)
					File.WriteAllText(prices, saved);
				else
					File.Delete(prices);
			}
		}

		[Fact]
		public void systemConditionsAreEditedInTheRegionsUnits()
		{
			TProject p = project();
			p.projectRegion.metric = false;
			TSystem system = new TSystem();
			system.project = p;
			system.designConditions.cooling.indoorDryBulb = 27;
			using (frmDesignCondition conditions = new frmDesignCondition())
			{
				conditions.projectSpace = p.projectSpace;
				conditions.NewProject = p;
				conditions.displayRegion = p.projectRegion;
				conditions.isSystemConditions = true;
				conditions.system = system;
				conditions.Show();
				TextBox indoorDB = find<TextBox>(conditions, "tbCoolingIndoorDB");
				// In a non-metric region, 27 °C is shown as 27 × 9/5 + 32 = 80.6 °F.
				Assert.Equal(80.6f, float.Parse(indoorDB.Text), 1);
				// The 77 °F typed here converts back to (77 − 32) × 5/9 = 25 °C.
				indoorDB.Text = "77";
				find<TextBox>(conditions, "tbDiversityFactor").Text = "0.9";
				click(conditions.btnOk);
			}
			Assert.Equal(25f, system.designConditions.cooling.indoorDryBulb, 3);
			Assert.Equal(0.9f, system.designConditions.diversityFactor, 3);
			// The project's own conditions stay at 0, because with isSystemConditions the edit
			// goes to the system.
			Assert.Equal(0f, p.designConditions.cooling.indoorDryBulb);
		}

		[Fact]
		public void aCombinationOutdoorUnitTakesItsModulesFromTheCatalogue()
		{
			TProject p = project();
			TSystem system = new TSystem();
			system.project = p;
			system.ouModel = "FDC224KXE6";
			using (frmOutdoorUnit outdoor = new frmOutdoorUnit())
			{
				outdoor.system = system;
				outdoor.Show();
				find<ComboBox>(outdoor, "cbModel").SelectedItem = "FDC900KXZE1";
				find<NumericUpDown>(outdoor, "nudSLAddress").Value = 2;
				find<RadioButton>(outdoor, "rdThreePipe").Checked = true;
				click(find<Button>(outdoor, "btnOk"));
			}
			Assert.Equal("FDC900KXZE1", system.ouModel);
			// The combination modules A and C are filled in from the chosen model.
			Assert.Equal("FDC335KXZE1", system.ouCominationModelA);
			Assert.Equal("FDC280KXZE1", system.ouCominationModelC);
			Assert.Equal(2, system.superlink);
			Assert.True(system.threePipe);
		}

		[Fact]
		public void deletingWithUnitsDownstreamAsksWhereTheyGo()
		{
			using (frmDeleteOptions delete = new frmDeleteOptions())
			{
				delete.projectSpace = new TProjectSpace();
				delete.unitsDownstream = true;
				delete.Show();
				find<RadioButton>(delete, "rdoLower").Checked = true;
				// With unitsDownstream set, choosing the lower part makes the delete dialog open
				// frmDeleteBoth as a modal form. This timer answers it with Delete.
				Timer answer = new Timer();
				answer.Interval = 50;
				answer.Tick += delegate
				{
					foreach (Form form in Application.OpenForms)
					{
						if (form is frmDeleteBoth && form.Visible)
						{
							// Stopped first so the handler does not fire again on the same form
							// while the click is being handled.
							answer.Stop();
							find<RadioButton>(form, "rdoDelete").Checked = true;
							find<Button>(form, "btnOk").PerformClick();
							return;
						}
					}
				};
				answer.Start();
				find<Button>(delete, "button1").PerformClick();
				answer.Dispose();
				// The outer dialog closes with OK and records the lower part deleted, with the
				// units not sent to the palette.
				Assert.Equal(DialogResult.OK, delete.DialogResult);
				Assert.True(delete.deleteLower);
				Assert.False(delete.addToPalette);
			}
		}

		[Fact]
		public void theSystemLayoutShowsTheSystemsOnTheirSuperLinks()
		{
			TProject p = project();
			// Each row is {superlink, outdoor address} for the three new systems: two on superlink
			// 1 and one on superlink 2.
			int[,] addresses = new int[,] { { 1, 3 }, { 2, 0 }, { 1, 1 } };
			for (int i = 0; i < 3; i++)
			{
				TSystem system = p.NewSystem();
				system.superlink = addresses[i, 0];
				system.ouAddress = addresses[i, 1];
			}
			using (frmSystemLayout layout = new frmSystemLayout())
			{
				layout.CurrentProject = p;
				layout.Show();
				layout.initDiagram();
				Control.ControlCollection superlinks = find<Panel>(layout, "panel1").Controls;
				// The systems are grouped into one panel per superlink address, giving two panels.
				Assert.Equal(2, superlinks.Count);
				ucSuperLink first = (ucSuperLink)superlinks[0];
				Assert.Equal(1, first.superlinkAddress);
				// System 3 comes before system 1 on superlink 1; with ids given in creation order,
				// that is ascending outdoor address (1 before 3).
				Assert.Equal(3, ((ucSystemInfo)first.systems[0]).system.id);
				Assert.Equal(1, ((ucSystemInfo)first.systems[1]).system.id);
				Assert.Equal(2, ((ucSuperLink)superlinks[1]).superlinkAddress);
			}
		}
	}
}
