/*
 * Main MDI window of a refrigerant-piping design tool, built on WinForms with DevExpress bars. Its
 * menu and toolbar handlers lead the user through dialogs to create, open, save, print and
 * configure projects, and each project is shown in a frmProject child window with one TCanvas
 * diagram per system. Every handler works on the shared activeProject, which MDI activation keeps
 * current, and all diagrams share the single palette window in pallete. enumSystems builds the
 * missing canvases and the Systems menu after a project is created or opened or a system is added.
 * print() runs printSystem once per printed system and passes connector ids on from one system to
 * the next.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Melvirix.Controls;
using esolution.Errors.Models;

namespace Melvirix
{
	public partial class frmMain : Form
	{
		/// <summary>
		/// Runs the new-project wizard as a chain of modal dialogs: project details, SuperLink
		/// version, project design conditions, then component selection. Cancelling the details or
		/// the design-conditions dialog ends the wizard with no window opened. If component
		/// selection isn't confirmed, nothing is opened either. Each dialog is disposed in its own
		/// finally block, so leaving early still frees every form made so far.
		/// </summary>
		public void mnuNewProject()
		{
			// Nothing happens when the project space returns no project.
			newProject = projectSpace.NewProject();
			if (newProject != null)
			{
				frmNewProject newProjectForm = new frmNewProject();
				try
				{
					newProjectForm.newProject = true;
					newProjectForm.NewProject = newProject;
					newProjectForm.pSpace = projectSpace;
					// The first system is created before any dialog is shown, so the design
					// conditions chosen later can be copied into it.
					newSystem = newProject.NewSystem();
					// The shared palette is hidden while the wizard runs and shown again by
					// showPalette once the new diagram exists.
					if (pallete != null && pallete.Visible)
					{
						pallete.Hide();
					}
					// From here on, newProject is the object the dialog hands back, not the one
					// created above.
					if (newProjectForm.ShowDialog() != DialogResult.OK)
					{
						return;
					}
					newProject = newProjectForm.NewProject;
					updateMainFormCaption((eProjectMode)newProject.ProjectMode);
					frmSelectSuperlink superlinkForm = new frmSelectSuperlink();
					try
					{
						superlinkForm.Text = projectSpace.translator.getString(662);
						superlinkForm.btnOk.Text = projectSpace.translator.getString(2);
						// The result of this dialog isn't checked. If neither radio button is
						// checked, superLinkVersion keeps the value the project already had.
						superlinkForm.ShowDialog();
						if (superlinkForm.rdSuperlink1.Checked)
						{
							newProject.superLinkVersion = 1;
						}
						else if (superlinkForm.rdSuperlink2.Checked)
						{
							newProject.superLinkVersion = 2;
						}
						frmDesignCondition designConditionForm = new frmDesignCondition();
						try
						{
							designConditionForm.projectSpace = projectSpace;
							designConditionForm.isProjectConditions = true;
							designConditionForm.btnAdd.Visible = false;
							designConditionForm.btnDelete.Visible = false;
							designConditionForm.NewProject = newProject;
							designConditionForm.displayRegion = newProject.projectRegion;
							// Add and Delete are hidden, so OK is moved to where Cancel was, and
							// Cancel is moved to where Delete was.
							designConditionForm.btnOk.Left = designConditionForm.btnCancel.Left;
							designConditionForm.btnCancel.Left = designConditionForm.btnDelete.Left;
							if (designConditionForm.ShowDialog() != DialogResult.OK)
							{
								return;
							}
							newProject = designConditionForm.NewProject;
							// The new system gets its own copy of every cooling and heating
							// temperature, plus the diversity factor and the name. Later edits to
							// the project's conditions therefore don't reach this system.
							newSystem.designConditions.cooling.indoorDryBulb = newProject.designConditions.cooling.indoorDryBulb;
							newSystem.designConditions.cooling.indoorWetBulb = newProject.designConditions.cooling.indoorWetBulb;
							newSystem.designConditions.cooling.outdoorDryBulb = newProject.designConditions.cooling.outdoorDryBulb;
							newSystem.designConditions.cooling.outdoorWetBulb = newProject.designConditions.cooling.outdoorWetBulb;
							newSystem.designConditions.heating.indoorDryBulb = newProject.designConditions.heating.indoorDryBulb;
							newSystem.designConditions.heating.outdoorDryBulb = newProject.designConditions.heating.outdoorDryBulb;
							newSystem.designConditions.heating.outdoorWetBulb = newProject.designConditions.heating.outdoorWetBulb;
							newSystem.designConditions.heating.indoorWetBulb = newProject.designConditions.heating.indoorWetBulb;
							newSystem.designConditions.diversityFactor = newProject.designConditions.diversityFactor;
							newSystem.designConditions.designConditionsName = newProject.designConditions.designConditionsName;
							frmComponentSelect componentSelectForm = new frmComponentSelect(projectSpace.peltetixData);
							try
							{
								componentSelectForm.btnSkip.Visible = true;
								componentSelectForm.btnImportexcel.Visible = true;
								componentSelectForm.newProject = true;
								componentSelectForm.project = newProject;
								// The component dialog is widened to the main window's client
								// width only when that width is over 800 pixels; otherwise it
								// keeps its designed size.
								if (base.DisplayRectangle.Width > 800)
								{
									componentSelectForm.Width = base.DisplayRectangle.Width;
								}
								if (componentSelectForm.ShowDialog() == DialogResult.OK)
								{
									newProject = componentSelectForm.project;
									frmProject projectForm = new frmProject();
									projectForm.MRU = MRU;
									projectForm.WindowState = FormWindowState.Maximized;
									projectForm.PprojectSpace = projectSpace;
									projectForm.MdiParent = this;
									projectForm.initalizeProject(newProject);
									projectForm.project = newProject;
									projectForm.Show();
									projectForm.updateStatus();
									// The first system's diagram is placed in the project window's
									// right-hand panel.
									TCanvas canvas = new TCanvas(projectForm);
									canvas.system = (TSystem)newProject.systems[0];
									projectForm.scSystem.Panel2.Controls.Add(canvas);
									// This first call creates the palette, or rebinds the existing
									// one, to the new canvas, so that pallete is set before it is
									// given to the canvas. The second call after loading then
									// shows or hides the palette according to the loaded items.
									showPalette(canvas, false);
									canvas._paletteForm = pallete;
									canvas.project = newProject;
									canvas._paletteForm.buildPalleteItem();
									canvas.loadSystem(newProject, (TSystem)newProject.systems[0]);
									projectForm.initComponentSelection();
									enumSystems(newProject);
									showPalette(canvas, false);
								}
							}
							finally
							{
								componentSelectForm.Dispose();
							}
						}
						finally
						{
							designConditionForm.Dispose();
						}
					}
					finally
					{
						superlinkForm.Dispose();
					}
				}
				finally
				{
					newProjectForm.Dispose();
				}
			}
		}

		/// <summary>
		/// The menu item, the toolbar button and both bar buttons all start the same wizard.
		/// </summary>
		private void projectToolStripMenuItem_Click(object sender, EventArgs e)
		{
			mnuNewProject();
		}

		private void newSystemToolStripMenuItem_Click(object sender, EventArgs e)
		{
			mnuNewSystem();
		}

		private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			showDesignConditions();
		}

		private void designConditionSettingToolStripMenuItem_Click(object sender, EventArgs e)
		{
			showDesignConditions();
		}

		/// <summary>
		/// Edits the design conditions of the active project's active system, with Add and Delete
		/// hidden as in the wizard. After OK, every diagram of the project is rebuilt, because the
		/// conditions feed the calculations. When no project is active, a plain message is shown
		/// instead.
		/// </summary>
		public void showDesignConditions()
		{
			if (activeProject != null)
			{
				frmDesignCondition designConditionForm = new frmDesignCondition();
				try
				{
					designConditionForm.projectSpace = projectSpace;
					designConditionForm.displayRegion = activeProject.project.projectRegion;
					designConditionForm.NewProject = activeProject.project;
					designConditionForm.btnAdd.Visible = false;
					designConditionForm.btnDelete.Visible = false;
					designConditionForm.btnOk.Left = designConditionForm.btnCancel.Left;
					designConditionForm.btnCancel.Left = designConditionForm.btnDelete.Left;
					designConditionForm.isSystemConditions = true;
					designConditionForm.system = ActiveProject.ActiveSystem.system;
					if (designConditionForm.ShowDialog() == DialogResult.OK)
					{
						// The project takes the conditions object from the dialog's project, and
						// the project window is then initialised again from it.
						activeProject.project.designConditions = designConditionForm.NewProject.designConditions;
						activeProject.initalizeProject(activeProject.project);
						// Every control in the diagram panel is cast to TCanvas, so that panel
						// holds only canvases.
						foreach (TCanvas control in activeProject.scSystem.Panel2.Controls)
						{
							control.reBuild(false, -1);
						}
						// Any exception from rebuilding the palette is ignored, including the one
						// thrown when no palette has been created yet. The status and the active
						// diagram are still refreshed.
						try
						{
							pallete.buildPalleteItem();
						}
						catch (Exception)
						{
						}
						activeProject.updateStatus();
						activeProject.ActiveSystem.reBuild(false, -1);
					}
				}
				finally
				{
					designConditionForm.Dispose();
				}
			}
			else
			{
				MessageBox.Show("No active Project");
			}
		}

		private void newToolStripButton_Click(object sender, EventArgs e)
		{
			mnuNewProject();
		}

		private void correctionOptionsToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void paletteToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void mnuSystemBar_Click(object sender, EventArgs e)
		{
			// Toggles the system information panel of the active project window.
			if (ActiveProject.scSystemInfo.Panel1Collapsed)
			{
				ActiveProject.scSystemInfo.Panel1Collapsed = false;
			}
			else
			{
				ActiveProject.scSystemInfo.Panel1Collapsed = true;
			}
		}

		private void barButtonItem3_ItemClick(object sender, ItemClickEventArgs e)
		{
			mnuNewProject();
		}

		private void barButtonItem4_ItemClick(object sender, ItemClickEventArgs e)
		{
			mnuNewSystem();
		}

		private void mnuOpen_ItemClick(object sender, ItemClickEventArgs e)
		{
			OpenFile(null, null, "");
		}

		/// <summary>
		/// Saves the active project under its own file name, or asks for one when it has none.
		/// Projects set to SuperLink 1 are refused before anything is written. Afterwards the
		/// window caption is rebuilt as the project name, then the file name in brackets when there
		/// is one, then the SuperLink label.
		/// </summary>
		private void mnuSaveButtonClick()
		{
			if (activeProject != null)
			{
				if (activeProject.project.superLinkVersion == 1)
				{
					MessageBox.Show("You can't save Superlink 1 projects in v3.0");
					return;
				}
				// With no file name yet, the project goes through Save As, and the recent-files
				// menu is refreshed because SaveProjectAs receives the MRU list.
				if (activeProject.project.projectFilename == "")
				{
					projectSpace.SaveProjectAs(activeProject.project, MRU);
					refreshMRUItems();
				}
				else
				{
					projectSpace.SaveProject(activeProject.project.projectFilename, activeProject.project);
				}
				// The file name is tested again after saving, so the caption reflects whatever
				// name the save left on the project.
				if (activeProject.project.projectFilename == null || activeProject.project.projectFilename == "")
				{
					if (activeProject.project.superLinkVersion == 1)
					{
						activeProject.Text = activeProject.project.projectName + "  SuperLink I";
					}
					else if (activeProject.project.superLinkVersion == 2)
					{
						activeProject.Text = activeProject.project.projectName + "  SuperLink II";
					}
					else
					{
						activeProject.Text = activeProject.project.projectName;
					}
				}
				else if (activeProject.project.superLinkVersion == 1)
				{
					// For example, the name "Office" with the file "C:\jobs\office.prj" and
					// version 2 gives the caption "Office (office.prj)  SuperLink II".
					activeProject.Text = activeProject.project.projectName + " (" + extractFileName(activeProject.project.projectFilename) + ")  SuperLink I";
				}
				else if (activeProject.project.superLinkVersion == 2)
				{
					activeProject.Text = activeProject.project.projectName + " (" + extractFileName(activeProject.project.projectFilename) + ")  SuperLink II";
				}
				else
				{
					activeProject.Text = activeProject.project.projectName + " (" + extractFileName(activeProject.project.projectFilename) + ")";
				}
			}
			else
			{
				MessageBox.Show("No Active Projects!");
			}
		}

		/// <summary>
		/// Returns the part of a Windows path after its last backslash. "C:\jobs\a.prj" gives
		/// "a.prj", a name with no backslash is returned unchanged, and a path ending in a
		/// backslash gives "".
		/// </summary>
		public string extractFileName(string fileName)
		{
			string result = "";
			int separatorIndex = fileName.LastIndexOf('\\');
			if (separatorIndex == -1)
			{
				result = fileName;
			}
			else
			{
				// The start index is one past the backslash, and the length runs to the end of the
				// string.
				int startIndex = separatorIndex + 1;
				int length = fileName.Length - startIndex;
				result = fileName.Substring(startIndex, length);
			}
			return result;
		}

		private void mnuSave_ItemClick(object sender, ItemClickEventArgs e)
		{
			mnuSaveButtonClick();
		}

		private void mnuExit_ItemClick(object sender, ItemClickEventArgs e)
		{
			Application.Exit();
		}

		private void barButtonItem21_ItemClick(object sender, ItemClickEventArgs e)
		{
			LayoutMdi(MdiLayout.Cascade);
		}

		private void barButtonItem22_ItemClick(object sender, ItemClickEventArgs e)
		{
			LayoutMdi(MdiLayout.TileVertical);
		}

		private void barButtonItem23_ItemClick(object sender, ItemClickEventArgs e)
		{
			LayoutMdi(MdiLayout.TileHorizontal);
		}

		private void barButtonItem25_ItemClick(object sender, ItemClickEventArgs e)
		{
			LayoutMdi(MdiLayout.ArrangeIcons);
		}

		private void barButtonItem24_ItemClick(object sender, ItemClickEventArgs e)
		{
			// MdiChildren returns an array, so closing forms inside the loop doesn't disturb the
			// iteration.
			foreach (Form form in base.MdiChildren)
			{
				form.Close();
			}
		}

		private void barButtonItem14_ItemClick(object sender, ItemClickEventArgs e)
		{
		}

		private void btnNewProject_ItemClick(object sender, ItemClickEventArgs e)
		{
			mnuNewProject();
		}

		private void btnOpenProject_ItemClick(object sender, ItemClickEventArgs e)
		{
			OpenFile(null, null, "");
		}

		private void btnUndo_ItemClick(object sender, ItemClickEventArgs e)
		{
			mnuUndo();
		}

		private void btnRedo_ItemClick(object sender, ItemClickEventArgs e)
		{
			mnuRedo();
		}

		private void btnNewSystem_ItemClick(object sender, ItemClickEventArgs e)
		{
			mnuNewSystem();
		}

		private void btnSaveProject_ItemClick(object sender, ItemClickEventArgs e)
		{
			// The toolbar save button goes through the menu handler, so both follow the same save
			// path.
			mnuSave_ItemClick(null, null);
		}

		/// <summary>
		/// Shows the four correction options of the active project as check boxes. After OK, it
		/// writes the four values back and rebuilds every diagram so the corrections take effect.
		/// Cancel leaves the options unchanged.
		/// </summary>
		private void barButtonItem20_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (activeProject != null)
			{
				frmCorrectionOptions correctionOptionsForm = new frmCorrectionOptions();
				try
				{
					correctionOptionsForm.project = activeProject.project;
					correctionOptionsForm.projectSpace = activeProject.project.projectSpace;
					correctionOptionsForm.chkTemperature.Checked = activeProject.project.correctionOptions.temperature;
					correctionOptionsForm.chkPipeLength.Checked = activeProject.project.correctionOptions.pipeLength;
					correctionOptionsForm.chkConnectedIndoorUnits.Checked = activeProject.project.correctionOptions.connectedIndoorUnits;
					correctionOptionsForm.chkBends.Checked = activeProject.project.correctionOptions.bends;
					if (correctionOptionsForm.ShowDialog() != DialogResult.OK)
					{
						return;
					}
					correctionOptionsForm.Dispose();
					activeProject.project.correctionOptions.temperature = correctionOptionsForm.chkTemperature.Checked;
					activeProject.project.correctionOptions.pipeLength = correctionOptionsForm.chkPipeLength.Checked;
					activeProject.project.correctionOptions.connectedIndoorUnits = correctionOptionsForm.chkConnectedIndoorUnits.Checked;
					activeProject.project.correctionOptions.bends = correctionOptionsForm.chkBends.Checked;
					foreach (TCanvas control in activeProject.scSystem.Panel2.Controls)
					{
						control.reBuild(false, -1);
					}
				}
				finally
				{
					correctionOptionsForm.Dispose();
				}
			}
		}

		private void barButtonItem19_ItemClick(object sender, ItemClickEventArgs e)
		{
		}

		/// <summary>
		/// Binds the single palette window to the given canvas's system and shows it only when that
		/// system has a part marked in use but not yet placed in the diagram, or when showEmpty
		/// asks for it. Otherwise the palette is hidden.
		/// </summary>
		public void showPalette(TCanvas canvas, bool showEmpty)
		{
			bool hasUnplacedItems = false;
			DataTableReader dataTableReader = canvas.system.palette.Tables["Palette"].CreateDataReader();
			try
			{
				// The scan stops at the first row with InUse true and InDiagram false. A row where
				// either column is DBNull never counts as unplaced.
				while (dataTableReader.Read())
				{
					if (dataTableReader["InUse"] != DBNull.Value && (bool)dataTableReader["InUse"] && dataTableReader["InDiagram"] != DBNull.Value && !(bool)dataTableReader["InDiagram"])
					{
						hasUnplacedItems = true;
						break;
					}
				}
			}
			finally
			{
				dataTableReader.Dispose();
			}
			// On first use the palette is created and owned by the main window. After hiding it,
			// the recursive call runs the else branch, because pallete is now set, and that branch
			// decides whether it is shown.
			if (pallete == null)
			{
				pallete = new frmPalette();
				pallete.Owner = this;
				pallete.dsPalette = canvas.system.palette;
				pallete._currentCanvas = canvas;
				pallete.parentMainForm = this;
				pallete.currentSystem = canvas.system;
				pallete.buildPalleteItem();
				if (hasUnplacedItems || showEmpty)
				{
					pallete.Show();
					pallete.reorderControls();
					// Both helpers below act on the managed control. ShowWindow just makes it
					// visible, and SetWindowPos sets the palette's current bounds and raises it,
					// because the insert-after argument is 0.
					ShowWindow(pallete.Handle, 4);
					SetWindowPos(pallete.Handle, 0, pallete.Left, pallete.Top, pallete.Width, pallete.Height, 16);
				}
				Invalidate();
				pallete.Hide();
				showPalette(canvas, showEmpty);
			}
			else
			{
				pallete.dsPalette = canvas.system.palette;
				pallete._currentCanvas = canvas;
				pallete.parentMainForm = this;
				pallete.currentSystem = canvas.system;
				pallete.buildPalleteItem();
				if (hasUnplacedItems || showEmpty)
				{
					pallete.Show();
					pallete.reorderControls();
					ShowWindow(pallete.Handle, 4);
					SetWindowPos(pallete.Handle, 0, pallete.Left, pallete.Top, pallete.Width, pallete.Height, 16);
				}
				else
				{
					// The palette is hidden when nothing is left to place, so switching to a fully
					// drawn system hides it.
					pallete.Hide();
				}
				Invalidate();
			}
		}

		/// <summary>
		/// Used by the palette menu item; showEmpty is true, so the palette appears even when every
		/// part is already placed.
		/// </summary>
		private void mnuShowPalette()
		{
			if (activeProject != null && activeProject.ActiveSystem != null && activeProject.ActiveSystem != null)
			{
				showPalette(activeProject.ActiveSystem, true);
			}
		}

		private void barButtonItem18_ItemClick(object sender, ItemClickEventArgs e)
		{
			mnuShowPalette();
		}

		private void frmMain_GiveFeedback(object sender, GiveFeedbackEventArgs e)
		{
			e.UseDefaultCursors = false;
		}

		private void barButtonItem28_ItemClick(object sender, ItemClickEventArgs e)
		{
			frmAbout aboutForm = new frmAbout();
			try
			{
				aboutForm.projectSpace = projectSpace;
				aboutForm.ShowDialog();
			}
			finally
			{
				aboutForm.Dispose();
			}
		}

		private void mnuPrintSetup_ItemClick(object sender, ItemClickEventArgs e)
		{
			frmTest testForm = new frmTest();
			testForm.Show();
		}

		private void barButtonItem12_ItemClick(object sender, ItemClickEventArgs e)
		{
			mnuUndo();
		}

		private void barButtonItem13_ItemClick(object sender, ItemClickEventArgs e)
		{
			mnuRedo();
		}

		/// <summary>
		/// Lays out one system for printing on off-screen canvases: one canvas for the whole
		/// diagram, then one more for each piping object marked printStop. It adds them to the
		/// preview as a TPrintPiping and returns the highest connector ids, so the next system's
		/// numbering continues. Each canvas also goes into canvasList, which the caller disposes.
		/// </summary>
		private TPrintConnectorReturnValues printSystem(frmPrintPreview preview, frmPrintOptions printOptions, TProject printProject, TSystem printSystem, int lastConnectorID, int lastRemoteConnector, ArrayList canvasList)
		{
			TPrintConnectorReturnValues result = new TPrintConnectorReturnValues();
			int pageCount = 1;
			ArrayList connectors = null;
			ArrayList remoteConnectors = null;
			TPrintPiping printPiping = new TPrintPiping();
			printPiping.system = printSystem;
			preview.pipingPrintArrays.Add(printPiping);
			// The canvas gets a throwaway project window as its parent and is never shown. It
			// exists only to build drawing lists for the preview.
			TCanvas canvas = new TCanvas(new frmProject());
			printPiping.canvas = canvas;
			// DataSet.Clone copies the caution table structure without its rows.
			printPiping.cautionDataSet = dataSet1.Clone();
			printPiping.CautionImages = imageList1;
			canvasList.Add(canvas);
			// The start ids come from the previous system's result; they are 0 for the first one
			// printed.
			canvas.startConnectorID = lastConnectorID;
			canvas.startRemoteConnectorID = lastRemoteConnector;
			canvas._paletteForm = pallete;
			canvas.project = printProject;
			canvas.system = printSystem;
			canvas.createTitleBar();
			canvas.drawSummaryBox();
			canvas.reBuild(true, -1);
			canvas.AddWarningSymbols();
			connectors = canvas.connectors;
			// Connectors not yet given a page (pageIndex -1) are put on the current page. With
			// pageCount at 1 here, that is page index 0.
			for (int i = 0; i < connectors.Count; i++)
			{
				TConnector connector = (TConnector)connectors[i];
				if (connector.pageIndex == -1)
				{
					connector.pageIndex = pageCount - 1;
				}
			}
			remoteConnectors = canvas.remoteConnectors;
			for (int j = 0; j < remoteConnectors.Count; j++)
			{
				TConnector remoteConnector = (TConnector)remoteConnectors[j];
				if (remoteConnector.pageIndex == -1)
				{
					remoteConnector.pageIndex = pageCount - 1;
				}
			}
			// The whole-diagram page is recorded with start id -1, and the later pages use the id
			// of their printStop object. All five lists in printPiping get one entry per page in
			// the same order, so their indexes line up.
			canvas.currentStartID = -1;
			printPiping.startIDs.Add(-1);
			printPiping.drawingComponents.Add(canvas.compList);
			printPiping.controlWires.Add(canvas.controlWires);
			printPiping.connectors.Add(canvas.connectors);
			printPiping.remoteConnectors.Add(canvas.remoteConnectors);
			// Central controllers are printed only with the system that has the lowest outdoor
			// address on its SuperLink. For example, systems at addresses 2 and 5 on SuperLink 1
			// list them only under address 2.
			bool isFirstOnSuperlink = true;
			for (int k = 0; k < printProject.systems.Count; k++)
			{
				TSystem otherSystem = (TSystem)printProject.systems[k];
				if (otherSystem != printSystem && otherSystem.ouAddress < printSystem.ouAddress && otherSystem.superlink == printSystem.superlink)
				{
					isFirstOnSuperlink = false;
				}
			}
			if (isFirstOnSuperlink)
			{
				for (int l = 0; l < printProject.centralControllers.Count; l++)
				{
					TCentralController centralController = (TCentralController)printProject.centralControllers[l];
					if (centralController.superlink == printSystem.superlink)
					{
						printPiping.centralControls.Add(centralController);
					}
				}
				for (int m = 0; m < printProject.superLinkBMS.Count; m++)
				{
					TSuperLinkBMS superLinkBMS = (TSuperLinkBMS)printProject.superLinkBMS[m];
					if (superLinkBMS.superlink != printSystem.superlink)
					{
						continue;
					}
					// Each SuperLink-BMS link whose BMS id matches a controller adds that
					// controller at most once, because of the break below.
					for (int n = 0; n < printProject.BMSControllers.Count; n++)
					{
						TBMSController bmsController = (TBMSController)printProject.BMSControllers[n];
						if (bmsController.id != superLinkBMS.BMSID)
						{
							continue;
						}
						// A BMS linked to several SuperLinks is printed only with the lowest of
						// them. With links to SuperLinks 1 and 3, a system on SuperLink 3 finds
						// link 1 below it and skips the controller.
						int superlink = printSystem.superlink;
						bool isLowestSuperlink = true;
						for (int linkIndex = 0; linkIndex < printProject.superLinkBMS.Count; linkIndex++)
						{
							if (((TSuperLinkBMS)printProject.superLinkBMS[linkIndex]).BMSID == bmsController.id && ((TSuperLinkBMS)printProject.superLinkBMS[linkIndex]).superlink < superlink)
							{
								isLowestSuperlink = false;
								break;
							}
						}
						if (isLowestSuperlink)
						{
							printPiping.centralControls.Add(bmsController);
						}
						break;
					}
				}
			}
			// Each piping object with printStop set starts an extra page, which is drawn from that
			// object by reBuild(true, id).
			for (int componentIndex = 0; componentIndex < printSystem.pipingComponents.Count; componentIndex++)
			{
				TPipingObject pipingObject = (TPipingObject)printSystem.pipingComponents[componentIndex];
				if (!pipingObject.printStop)
				{
					continue;
				}
				canvas = new TCanvas(new frmProject());
				canvasList.Add(canvas);
				canvas._paletteForm = pallete;
				canvas.project = printProject;
				canvas.system = printSystem;
				canvas.createTitleBar();
				canvas.drawSummaryBox();
				canvas.currentStartID = pipingObject.id;
				// The connector lists of the previous page are passed on, so connectors already
				// numbered and paged keep their ids and page indexes on later pages.
				canvas.connectors = connectors;
				canvas.remoteConnectors = remoteConnectors;
				canvas.reBuild(true, pipingObject.id);
				canvas.AddWarningSymbols();
				connectors = canvas.connectors;
				// pageCount is raised before the loop, so the second page gives new connectors
				// pageIndex 1, the third gives 2, and so on.
				pageCount++;
				for (int connectorIndex = 0; connectorIndex < connectors.Count; connectorIndex++)
				{
					TConnector connector = (TConnector)connectors[connectorIndex];
					if (connector.pageIndex == -1)
					{
						connector.pageIndex = pageCount - 1;
					}
				}
				remoteConnectors = canvas.remoteConnectors;
				for (int remoteIndex = 0; remoteIndex < remoteConnectors.Count; remoteIndex++)
				{
					TConnector remoteConnector = (TConnector)remoteConnectors[remoteIndex];
					if (remoteConnector.pageIndex == -1)
					{
						remoteConnector.pageIndex = pageCount - 1;
					}
				}
				printPiping.startIDs.Add(pipingObject.id);
				printPiping.drawingComponents.Add(canvas.compList);
				printPiping.controlWires.Add(canvas.controlWires);
				printPiping.connectors.Add(canvas.connectors);
				printPiping.remoteConnectors.Add(canvas.remoteConnectors);
			}
			// The total is 1 plus the number of printStop objects.
			printPiping.pipingDiagramPageCount = pageCount;
			preview.coverPage = printOptions.chkCoverPage.Checked;
			preview.pipingDiagram = printOptions.chkPipingDiagram.Checked;
			preview.wiringDiagram = printOptions.chkWiringDiagram.Checked;
			preview.materials = printOptions.chkMaterials.Checked;
			preview.estimate = printOptions.chkCostEstimate.Checked;
			preview.technical = printOptions.chkTechnical.Checked;
			preview.indoorList = printOptions.chkIDUList.Checked;
			preview.cautions = printOptions.chkShowCautions.Checked;
			preview.weightOfCo2 = printOptions.chkWeightOfCO2.Checked;
			// The technical sub-options are copied only when the technical section is checked.
			// Otherwise the preview keeps its own values for them.
			if (printOptions.chkTechnical.Checked)
			{
				preview.technicalIfo = printOptions.chkIfo.Checked;
				preview.technicalDimensions = printOptions.chkDimension.Checked;
				preview.technicalFanCharacteristics = printOptions.chkFanChar.Checked;
				preview.technicalNoiseCurves = printOptions.chkNoise.Checked;
				preview.technicalSpecTable = printOptions.chkSpecTable.Checked;
				preview.technicalWiringDiagram = printOptions.chkWiringDiagram.Checked;
				preview.technicalRemoteControllers = printOptions.chkRemotes.Checked;
				preview.technicalAirFlow = printOptions.chkAirFlow.Checked;
				preview.technicalLimits = printOptions.chkLimits.Checked;
			}
			// The maxima come from the last canvas built, which holds the connector lists passed
			// along through every page.
			result.lastPipingConnectorID = canvas.getMaxConnectorID();
			result.lastRemoteConnectorID = canvas.getMaxRemoteConnectorID();
			return result;
		}

		private void mnuPrint_ItemClick(object sender, ItemClickEventArgs e)
		{
			print();
		}

		private void exportIDUList(TProject project)
		{
			viewIndoorList(true);
		}

		/// <summary>
		/// Asks for print options, then builds a preview of either the active system or every
		/// system of the project, and disposes every off-screen canvas afterwards, even when the
		/// preview throws. Nothing happens without an active project or when the options dialog is
		/// cancelled.
		/// </summary>
		private void print()
		{
			if (activeProject == null)
			{
				return;
			}
			// The names of options the user unchecked before are passed in, so the dialog reopens
			// with the same choices.
			frmPrintOptions printOptionsForm = new frmPrintOptions(_unselectedPrintOptions);
			try
			{
				printOptionsForm.projectSpace = projectSpace;
				printOptionsForm.tbDiscount.Text = ActiveProject.project.discount.ToString("0.0");
				// Keeps _unselectedPrintOptions as a list without duplicates. An option is added
				// when unchecked and removed when checked again.
				printOptionsForm.PrintOptionChangedCallback += delegate(object sender, frmPrintOptions.PrintOptionChangedEventArgs e)
				{
					if (!e.IsChecked)
					{
						if (!_unselectedPrintOptions.Contains(e.OptionName))
						{
							_unselectedPrintOptions.Add(e.OptionName);
						}
					}
					else if (_unselectedPrintOptions.Contains(e.OptionName))
					{
						_unselectedPrintOptions.Remove(e.OptionName);
					}
				};
				if (printOptionsForm.ShowDialog() != DialogResult.OK)
				{
					return;
				}
				ArrayList canvasList = new ArrayList();
				try
				{
					frmPrintPreview previewForm = new frmPrintPreview();
					previewForm._system = activeProject.activeSystem.system;
					previewForm._project = ActiveProject.project;
					previewForm.printAllSystems = printOptionsForm.rdProject.Checked;
					int lastPipingConnectorID = 0;
					int lastRemoteConnectorID = 0;
					// The discount text is parsed with the current culture, and Convert.ToSingle
					// throws on text that isn't a number.
					ActiveProject.project.discount = Convert.ToSingle(printOptionsForm.tbDiscount.Text);
					if (printOptionsForm.rdSystem.Checked)
					{
						TPrintConnectorReturnValues returnValues = printSystem(previewForm, printOptionsForm, ActiveProject.project, ActiveProject.ActiveSystem.system, lastPipingConnectorID, lastRemoteConnectorID, canvasList);
						lastPipingConnectorID = returnValues.lastPipingConnectorID;
						lastRemoteConnectorID = returnValues.lastRemoteConnectorID;
					}
					else
					{
						// The sort items carry each system's id with its SuperLink and outdoor
						// address. Systems print in the order sort2 leaves these items, and each
						// one is found again by id.
						ArrayList sortItems = new ArrayList();
						for (int i = 0; i < ActiveProject.project.systems.Count; i++)
						{
							TSystem system = (TSystem)ActiveProject.project.systems[i];
							TSortItem item = new TSortItem
							{
								id = system.id,
								value = system.superlink,
								value2 = system.ouAddress,
								value3 = 1f
							};
							sortItems.Add(item);
						}
						TSorter.sort2(sortItems);
						for (int j = 0; j < sortItems.Count; j++)
						{
							TSortItem sortItem = (TSortItem)sortItems[j];
							for (int k = 0; k < ActiveProject.project.systems.Count; k++)
							{
								TSystem system = (TSystem)ActiveProject.project.systems[k];
								if (system.id == sortItem.id)
								{
									// The ids returned by one system are passed to the next, so
									// connector numbering runs through the whole printout.
									TPrintConnectorReturnValues returnValues = printSystem(previewForm, printOptionsForm, ActiveProject.project, system, lastPipingConnectorID, lastRemoteConnectorID, canvasList);
									lastPipingConnectorID = returnValues.lastPipingConnectorID;
									lastRemoteConnectorID = returnValues.lastRemoteConnectorID;
									break;
								}
							}
						}
					}
					try
					{
						previewForm.landscape = printOptionsForm.rdLandscape.Checked;
						previewForm.pipingLimitationControl = pipingLimitationControl1;
						previewForm.ShowDialog();
					}
					finally
					{
						previewForm.Dispose();
					}
				}
				finally
				{
					// A canvas that throws while being disposed is skipped so the rest are still
					// disposed.
					for (int l = 0; l < canvasList.Count; l++)
					{
						try
						{
							((TCanvas)canvasList[l]).Dispose();
						}
						catch
						{
						}
					}
				}
			}
			finally
			{
				printOptionsForm.Dispose();
			}
			// Called on every path that got past the options dialog, after all forms and canvases
			// are disposed.
			TDeclarations.FlushMemory();
		}

		/// <summary>
		/// Opens the system layout dialog for the active project; it does nothing when no project
		/// is active.
		/// </summary>
		private void barButtonItem5_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (activeProject != null)
			{
				frmSystemLayout systemLayoutForm = new frmSystemLayout();
				try
				{
					systemLayoutForm.CurrentProject = activeProject.project;
					systemLayoutForm.initDiagram();
					systemLayoutForm.ShowDialog();
				}
				finally
				{
					systemLayoutForm.Dispose();
				}
			}
		}
		/// <summary>
		/// The project space is created once in the constructor. It provides the translator, file
		/// I/O and component data for every window.
		/// </summary>
		public TProjectSpace projectSpace;
		/// <summary>
		/// One palette window serves every project and system; showPalette rebinds it to whichever
		/// canvas needs it.
		/// </summary>
		private frmPalette pallete;
		private TMRU MRU;
		/// <summary>
		/// The current project window. MDI activation sets it to null when the active child isn't a
		/// frmProject.
		/// </summary>
		private frmProject activeProject;
		/// <summary>
		/// Working objects of the new-project wizard; newSystem is also set by mnuNewSystem.
		/// </summary>
		private TProject newProject;
		private TSystem newSystem;
		private bool shifting;
		/// <summary>
		/// Print option names the user unchecked, kept for the life of the main window.
		/// </summary>
		private List<string> _unselectedPrintOptions = new List<string>();
		/// <summary>
		/// The BarButtonItems currently listed under Systems, each tagged with its TCanvas.
		/// enumSystems replaces them.
		/// </summary>
		private ArrayList systemItems = new ArrayList();

		public frmProject ActiveProject
		{
			get { return activeProject; }
		}

		/// <summary>
		/// Menu captions come from the translator. The chained assignments give a menu item and its
		/// toolbar button the same text.
		/// </summary>
		public frmMain()
		{
			InitializeComponent();
			projectSpace = new TProjectSpace();
			MRU = new TMRU();
			mnuFile.Caption = projectSpace.translator.getString(950);
			mnuEdit.Caption = projectSpace.translator.getString(951);
			mnuProject.Caption = projectSpace.translator.getString(952);
			mnuWindow.Caption = projectSpace.translator.getString(953);
			mnuHelp.Caption = projectSpace.translator.getString(954);
			barButtonItem3.Caption = btnNewProject.Caption = projectSpace.translator.getString(955);
			mnuOpen.Caption = btnOpenProject.Caption = projectSpace.translator.getString(956);
			mnuSave.Caption = btnSaveProject.Caption = projectSpace.translator.getString(957);
			mnuPrint.Caption = projectSpace.translator.getString(958);
			mnuPrintSetup.Caption = projectSpace.translator.getString(959);
			barButtonItem14.Caption = projectSpace.translator.getString(960);
			mnuExit.Caption = projectSpace.translator.getString(961);
			barButtonItem12.Caption = btnUndo.Caption = projectSpace.translator.getString(962);
			barButtonItem13.Caption = btnRedo.Caption = projectSpace.translator.getString(963);
			barButtonItem4.Caption = btnNewSystem.Caption = projectSpace.translator.getString(964);
			mnuSystems.Caption = projectSpace.translator.getString(986);
			mnuSystemBar.Caption = projectSpace.translator.getString(987);
			barButtonItem7.Caption = projectSpace.translator.getString(965);
			barButtonItem6.Caption = projectSpace.translator.getString(966);
			barButtonItem8.Caption = projectSpace.translator.getString(967);
			barButtonItem20.Caption = projectSpace.translator.getString(968);
			barButtonItem17.Caption = projectSpace.translator.getString(969);
			barButtonItem18.Caption = projectSpace.translator.getString(970);
			barButtonItem5.Caption = projectSpace.translator.getString(971);
			barButtonItem29.Caption = projectSpace.translator.getString(972);
			barButtonItem21.Caption = projectSpace.translator.getString(973);
			barButtonItem22.Caption = projectSpace.translator.getString(974);
			barButtonItem23.Caption = projectSpace.translator.getString(975);
			barButtonItem25.Caption = projectSpace.translator.getString(976);
			barButtonItem24.Caption = projectSpace.translator.getString(977);
			barButtonItem28.Caption = projectSpace.translator.getString(978);
			colDescription.Caption = projectSpace.translator.getString(979);
			// The recent-files items are filled as soon as the MRU list exists.
			refreshMRUItems();
		}

		private void frmMain_MdiChildActivate(object sender, EventArgs e)
		{
			// The "as" cast gives null for other child forms or when no child is active, so
			// handlers that test activeProject then do nothing.
			activeProject = ActiveMdiChild as frmProject;
		}

		/// <summary>
		/// The title names the mains of the project's mode: 983 = 50 Hz, 984 = 60 Hz, 985 = China.
		/// </summary>
		private void updateMainFormCaption(eProjectMode mode)
		{
			Text = "Melvirix - " + projectSpace.translator.getString(983 + (int)mode);
		}

		/// <summary>
		/// Adds an empty system to the active project and brings its diagram to the front.
		/// </summary>
		private void mnuNewSystem()
		{
			if (activeProject == null)
			{
				// Shows a translated error box when there is no project to add to.
				projectSpace.translator.translateDialog(511, 97, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			newSystem = activeProject.project.NewSystem();
			enumSystems(activeProject.project);
			// enumSystems has just rebuilt systemItems, so the search finds the item whose canvas
			// holds the new system.
			for (int i = 0; i < systemItems.Count; i++)
			{
				if (((TCanvas)((BarItem)systemItems[i]).Tag).system == newSystem)
				{
					((TCanvas)((BarItem)systemItems[i]).Tag).activateWindow();
				}
			}
		}

		private void mnuUndo()
		{
			// The rebuild runs only when undo reports that it changed something.
			if (activeProject != null && activeProject.ActiveSystem != null && activeProject.ActiveSystem.system.undo())
			{
				undoRedoDone();
			}
		}

		private void mnuRedo()
		{
			if (activeProject != null && activeProject.ActiveSystem != null && activeProject.ActiveSystem.system.redo())
			{
				undoRedoDone();
			}
		}

		/// <summary>
		/// After an undo or redo the diagram, the palette and the system information follow the
		/// restored state.
		/// </summary>
		private void undoRedoDone()
		{
			activeProject.ActiveSystem.reBuild(false, -1);
			if (pallete != null)
			{
				pallete.buildPalleteItem();
			}
			activeProject.updateStatus();
		}

		/// <summary>
		/// Opens a project file in a window of its own; with fileName "" the user picks the file.
		/// The file goes to the top of the recent files.
		/// </summary>
		private void OpenFile(object sender, EventArgs e, string fileName)
		{
			// An empty name opens the file dialog; cancelling it returns before any project is
			// loaded.
			if (fileName == "")
			{
				using (OpenFileDialog openDialog = new OpenFileDialog())
				{
					openDialog.Title = projectSpace.translator.getString(956);
					openDialog.Filter = "Melvirix (*.prj)|*.prj";
					if (openDialog.ShowDialog() != DialogResult.OK)
					{
						return;
					}
					fileName = openDialog.FileName;
				}
			}
			// The file is opened before being added to the recent list, so a load that throws
			// never reaches the list.
			TProject project = projectSpace.OpenProject(fileName);
			MRU.addFile(fileName);
			refreshMRUItems();
			updateMainFormCaption((eProjectMode)project.ProjectMode);
			frmProject projectForm = new frmProject();
			projectForm.MRU = MRU;
			projectForm.WindowState = FormWindowState.Maximized;
			projectForm.PprojectSpace = projectSpace;
			projectForm.MdiParent = this;
			projectForm.initalizeProject(project);
			projectForm.project = project;
			projectForm.Show();
			// activeProject is set here directly, so the calls below and later handlers see the
			// new window.
			activeProject = projectForm;
			// The window is already an MDI child and shown, so enumSystems finds it among
			// MdiChildren and builds its diagrams.
			enumSystems(project);
			projectForm.initComponentSelection();
			projectForm.updateStatus();
		}

		/// <summary>
		/// One File menu item per recent file, numbered as in the list; the unused ones are hidden.
		/// </summary>
		private void refreshMRUItems()
		{
			// The list shows at most eight files; index i shows as number i + 1, for example "1
			// C:\jobs\a.prj".
			BarButtonItem[] items = new BarButtonItem[] { mnuMRU1, mnuMRU2, mnuMRU3, mnuMRU4, mnuMRU5, mnuMRU6, mnuMRU7, mnuMRU8 };
			for (int i = 0; i < items.Length; i++)
			{
				items[i].Caption = (i + 1).ToString() + " " + MRU.getFile(i);
				// A slot for which getFile returns "" is hidden.
				items[i].Visibility = MRU.getFile(i) == "" ? BarItemVisibility.Never : BarItemVisibility.Always;
			}
		}

		private void mnuMRU_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Each item's Tag holds its index into the MRU list, cast to int.
			OpenFile(sender, e, MRU.getFile((int)e.Item.Tag));
		}

		/// <summary>
		/// Gives each system of the project its diagram in the project's window, and lists the
		/// systems, by SuperLink and then outdoor address, under Project > Systems; an item
		/// brings its system's diagram to the front.
		/// </summary>
		public void enumSystems(TProject project)
		{
			// When no open window shows this project, nothing is built.
			frmProject projectForm = null;
			foreach (Form form in MdiChildren)
			{
				if (form is frmProject && ((frmProject)form).project == project)
				{
					projectForm = (frmProject)form;
				}
			}
			if (projectForm == null)
			{
				return;
			}
			// a diagram made here becomes the active system as it loads; the one that was active
			// (or else the first) is made active again afterwards
			TCanvas active = projectForm.activeSystem;
			ArrayList sortedSystems = project.getSystemsBySuperlink();
			// The old items are removed from the bar manager first, so repeated calls don't leave
			// stale entries.
			for (int i = 0; i < systemItems.Count; i++)
			{
				barManager1.Items.Remove((BarItem)systemItems[i]);
			}
			systemItems.Clear();
			foreach (TSystem system in sortedSystems)
			{
				TCanvas systemCanvas = null;
				// Looks for an existing canvas for the system, so only systems without a diagram
				// get a new one.
				foreach (TCanvas canvas in projectForm.scSystem.Panel2.Controls)
				{
					if (canvas.system == system)
					{
						systemCanvas = canvas;
					}
				}
				if (systemCanvas == null)
				{
					systemCanvas = new TCanvas(projectForm);
					systemCanvas.system = system;
					// A palette is created for the first canvas made when none exists, so the
					// canvas can be given one.
					if (pallete == null)
					{
						showPalette(systemCanvas, false);
					}
					projectForm.scSystem.Panel2.Controls.Add(systemCanvas);
					systemCanvas._paletteForm = pallete;
					systemCanvas.project = project;
					systemCanvas.loadSystem(project, system);
				}
				BarButtonItem systemItem = new BarButtonItem();
				// The caption is the translated label, the name, then SuperLink and outdoor
				// address, for example "…: Office (1-3)".
				systemItem.Caption = projectSpace.translator.getString(126) + ": " + system.systemName + " (" + system.superlink + "-" + system.ouAddress + ")";
				systemItem.Tag = systemCanvas;
				systemItem.ItemClick += new ItemClickEventHandler(mnuSystem_ItemClick);
				systemItems.Add(systemItem);
			}
			// The same items are registered with the bar manager and placed in the Systems menu.
			BarItem[] items = (BarItem[])systemItems.ToArray(typeof(BarItem));
			barManager1.Items.AddRange(items);
			mnuSystems.AddItems(items);
			if (active == null)
			{
				active = (TCanvas)((BarItem)systemItems[0]).Tag;
			}
			active.activateWindow();
		}

		private void mnuSystem_ItemClick(object sender, ItemClickEventArgs e)
		{
			((TCanvas)e.Item.Tag).activateWindow();
		}

		/// <summary>
		/// Fills the caution table with one TError for each check the active system fails, sorted
		/// as TError sorts: an indoor unit short of its required capacity or sharing its address,
		/// the high-head condition, the refrigerant alarm, and the difference between the longest
		/// and the shortest pipe after the first branch over 40 (the rule of the diagram's length
		/// editor). The controls given show their state; null ones are left alone.
		/// </summary>
		public static void refreshErrorList(HighHeadWarningControl highHeadWarningControl, TCanvas activeSystem, TProject activeProject, TProjectSpace projectSpace, DataSet dataset, GridControl gridControl, GridView gridView, PipingLimitationControl pipingLimitationControl)
		{
			DataTable cautions = dataset.Tables["Cautions"];
			// The table is cleared first, so with no active system it stays empty and the
			// high-head control is left as it was.
			cautions.Rows.Clear();
			if (activeSystem == null || activeSystem.system == null)
			{
				return;
			}
			TSystem system = activeSystem.system;
			List<TError> errors = new List<TError>();
			for (int i = 0; i < system.pipingComponents.Count; i++)
			{
				TIndoor indoor = system.pipingComponents[i] as TIndoor;
				if (indoor == null)
				{
					continue;
				}
				if (system.isIndoorShortOfCapacity(indoor))
				{
					errors.Add(new TError(ErrorType.CAPACITY, indoor));
				}
				if (system.isIndoorAddressDuplicate(indoor))
				{
					errors.Add(new TError(ErrorType.ADDRESS_DUPLICATE, indoor));
				}
			}
			if (system.isHighheadCondition)
			{
				errors.Add(new TError(ErrorType.HIGHHEAD, null));
			}
			if (system.refrigerantAlarm)
			{
				errors.Add(new TError(ErrorType.REFRIGERANT_ALARM, null));
			}
			// The pipe-length check runs only for system types KX6 and KXR6, or for any system in
			// a SuperLink 2 project.
			if (system.systemType() == "KX6" || system.systemType() == "KXR6" || activeProject.superLinkVersion == 2)
			{
				bool hasFurthest = false;
				bool hasNearest = false;
				float difference = system.getFurthestLengthAfterFirstBranch(-1, 0, false, ref hasFurthest) - system.getNearestLengthAfterFirstBranch(-1, 0, false, ref hasNearest);
				// The check needs both lengths to have been found. For example, furthest 95 and
				// nearest 50 give 45, which is over 40, so the caution is added with 45 as its
				// extra value.
				if (hasFurthest && hasNearest && difference > 40)
				{
					errors.Add(new TError(ErrorType.LENGTH_DIFF_40, null, difference));
				}
			}
			errors.Sort();
			for (int i = 0; i < errors.Count; i++)
			{
				TError error = errors[i];
				// Each error type has its own string, with ids starting at 1700.
				string description = projectSpace.translator.getString(1700 + (int)error.type);
				if (error.pipingObject is TIndoor)
				{
					TIndoor indoor = (TIndoor)error.pipingObject;
					description = projectSpace.translator.getString(1750) + " " + indoor.unitNo + " " + indoor.roomName + ": " + description;
				}
				else if (error.Extra != null)
				{
					// The length caution's string takes the limit 40 and the actual difference,
					// both formatted in the project's units.
					description = string.Format(description, activeProject.projectRegion.formatPipeLength(40, true), activeProject.projectRegion.formatPipeLength((float)error.Extra, true));
				}
				// Each row holds the error's image index and its text.
				cautions.Rows.Add(new object[] { error.ImageIndex(), description });
			}
			if (highHeadWarningControl != null)
			{
				highHeadWarningControl.system = system;
				highHeadWarningControl.Visible = system.isHighheadCondition;
				highHeadWarningControl.Invalidate();
			}
		}

		/// <summary>
		/// Shows the window (the user32 call has no entry point under Mono).
		/// </summary>
		private static bool ShowWindow(IntPtr hWnd, int nCmdShow)
		{
			// nCmdShow isn't read; the window is only made visible.
			Control.FromHandle(hWnd).Visible = true;
			return true;
		}

		/// <summary>
		/// Moves and sizes the window; 0 (HWND_TOP) brings it to the front (the user32 call has
		/// no entry point under Mono).
		/// </summary>
		private static bool SetWindowPos(IntPtr hWnd, int hWndInsertAfter, int x, int y, int cx, int cy, int uFlags)
		{
			Control window = Control.FromHandle(hWnd);
			window.SetBounds(x, y, cx, cy);
			// uFlags isn't read. Bounds are always applied, and the window is raised only for
			// insert-after 0.
			if (hWndInsertAfter == 0)
				window.BringToFront();
			return true;
		}
	}
}
