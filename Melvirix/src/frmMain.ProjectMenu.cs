// This is the application main form.

using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;

using Melvirix.Controls;

namespace Melvirix {
	public partial class frmMain : System.Windows.Forms.Form {
		/// <summary>
		/// Copies each system's palette rows into a component-selection dialog's Palette table,
		/// formatting capacities and flagging models that are not available, and then refreshes
		/// duties for rows grouped under each indoor row. viewIndoorList fills that dialog, shows
		/// it unless exporting, and on OK rebuilds the project, its canvases, the palette and undo
		/// state. The remaining handlers open settings, price-update and project-property dialogs
		/// and rebuild every canvas when a dialog returns OK. Shift key handling toggles
		/// multi-select on the active system, and the two refreshErrorList overloads forward to a
		/// shared overload with or without the form's own controls.
		/// </summary>
		public void buildIDUList(frmComponentSelect comSel)
		{
			int i, j;
			DataRow dsRow;
			DataRow checkRow;

			// Systems with no piping components are skipped, so their palette rows never reach the
			// dialog.
			for (i = 0; i < activeProject.project.systems.Count; i++)
			{
				if (((TSystem)activeProject.project.systems[i]).pipingComponents.Count > 0)
				{
					IDataReader reader = ((TSystem)activeProject.project.systems[i]).palette.Tables["Palette"].CreateDataReader();
					// The reader is disposed in finally, so a failed cast partway through a row
					// still releases it.
					try
					{
						while (reader.Read())
						{
							dsRow = comSel.dataSet1.Tables["Palette"].NewRow();
							dsRow["SystemPaletteID"] = (int)reader["ID"];

							// Both exception fields start blank and are filled further down only
							// when the model's type or unit is unavailable.
							dsRow["ExceptionType"] = "";
							dsRow["ExceptionModel"] = "";
							
							// These come from the system, not the row, so every row read from one
							// system carries the same old addresses.
							dsRow["oldOUAdd"] = ((TSystem)activeProject.project.systems[i]).ouAddress;
							dsRow["oldSLAdd"] = ((TSystem)activeProject.project.systems[i]).superlink;
							
							if (reader["RoomName"] == DBNull.Value)
								dsRow["RoomName"] = "";
							else
								dsRow["RoomName"] = ((string)reader["RoomName"]);

							if (reader["TCCooling"] == DBNull.Value)
								dsRow["TCCooling"] = "";
							else
							{
								if (((string)reader["TCCooling"]) == "")
									dsRow["TCCooling"] = "";
								else
								{
									string entry = ((string)reader["TCCooling"]);
                                    // Stored capacities use "." as the decimal point; it is
                                    // swapped for the current culture's separator so
                                    // Convert.ToSingle, which parses with the current culture,
                                    // reads "2.8" as 2.8 under a comma culture as well.
                                    entry = entry.Replace(".", Application.CurrentCulture.NumberFormat.NumberDecimalSeparator);
									// A zero capacity is shown blank rather than formatted.
									if (Convert.ToSingle(entry) == 0)
										dsRow["TCCooling"] = "";
									else
										dsRow["TCCooling"] = activeProject.project.projectRegion.formatCapacity(Convert.ToSingle(entry), false);
								}
							}

							if (reader["SHCCooling"] == DBNull.Value)
								dsRow["SHCCooling"] = "";
							else
							{
								if (((string)reader["SHCCooling"]) == "")
									dsRow["SHCCooling"] = "";
								else
								{
									string entry = ((string)reader["SHCCooling"]);
                                    entry = entry.Replace(".", Application.CurrentCulture.NumberFormat.NumberDecimalSeparator);
									if (Convert.ToSingle(entry) == 0)
										dsRow["SHCCooling"] = "";
									else
										dsRow["SHCCooling"] = activeProject.project.projectRegion.formatCapacity(Convert.ToSingle(entry), false);
								}
							}

							if (reader["TCHeating"] == DBNull.Value)
								dsRow["TCHeating"] = "";
							else
							{
								if (((string)reader["TCHeating"]) == "")
									dsRow["TCHeating"] = "";
								else
								{
									string entry = ((string)reader["TCHeating"]);
                                    entry = entry.Replace(".", Application.CurrentCulture.NumberFormat.NumberDecimalSeparator);
									if (Convert.ToSingle(entry) == 0)
										dsRow["TCHeating"] = "";
									else
										dsRow["TCHeating"] = activeProject.project.projectRegion.formatCapacity(Convert.ToSingle(entry), false);
								}
							}

							if (reader["FanSpeed"] == DBNull.Value)
								dsRow["FanSpeed"] = "";
							else
							{
								// Fan speed is kept only for indoor rows, a row without a type
								// being one. Other row types show blank.
								if (reader["RowType"] == DBNull.Value || ((int)reader["RowType"]) == (int)TComponentType.indoor)
									dsRow["FanSpeed"] = ((string)reader["FanSpeed"]);
								else
									dsRow["FanSpeed"] = "";
							}

							if (reader["ModelName"] == DBNull.Value)
								dsRow["ModelName"] = "";
							else
							{
								dsRow["ModelName"] = ((string)reader["ModelName"]);
								// If the model's whole indoor type is unavailable, both type and
								// model are recorded; if only the unit is unavailable, just the
								// model is.
								string type = activeProject.project.projectSpace.peltetixData.getIndoorTypeFromModel((string)reader["ModelName"]);
								if (!activeProject.project.projectSpace.peltetixData.isIndoorTypeAvailable(type))
								{
									dsRow["ExceptionType"] = type;
									dsRow["ExceptionModel"] = (string)reader["ModelName"];
								} else
									if (!activeProject.project.projectSpace.peltetixData.isIndoorUnitAvailable((string)reader["ModelName"]))
										dsRow["ExceptionModel"] = (string)reader["ModelName"];
							}

							// Missing addresses, unit numbers and order default to 0.
							if (reader["SLAdd"] == DBNull.Value)
								dsRow["SLAdd"] = 0;
							else
								dsRow["SLAdd"] = (int)reader["SLAdd"];

							if (reader["OUAdd"] == DBNull.Value)
								dsRow["OUAdd"] = 0;
							else
								dsRow["OUAdd"] = (int)reader["OUAdd"];

							if (reader["IUAdd"] == DBNull.Value)
								dsRow["IUAdd"] = 0;
							else
								dsRow["IUAdd"] = (int)reader["IUAdd"];

							// A missing RowType is treated as indoor, matching the fan speed rule
							// above.
							if (reader["RowType"] == DBNull.Value)
								dsRow["RowType"] = (int)TComponentType.indoor;
							else
								dsRow["RowType"] = (int)reader["RowType"];

							if (reader["Type"] == DBNull.Value)
								dsRow["Type"] = "";
							else
								if (((int)dsRow["rowType"]) == (int)TComponentType.indoor)
								dsRow["Type"] = activeProject.project.projectSpace.peltetixData.getIndoorTypeNameFromType((string)reader["Type"], projectSpace.translator);
							else
								dsRow["Type"] = ((string)reader["Type"]);

							// Qty is set only for indoor rows; other rows keep the column's
							// default.
							if (((int)dsRow["RowType"])==(int)TComponentType.indoor)
							{
								if (reader["Qty"] == DBNull.Value)
									dsRow["Qty"] = 0;
								else
									dsRow["Qty"] = (int)reader["Qty"];
							}

							if (reader["UnitNo"] == DBNull.Value)
								dsRow["UnitNo"] = 0;
							else
								dsRow["UnitNo"] = (int)reader["UnitNo"];

							if (reader["Order"] == DBNull.Value)
								dsRow["Order"] = 0;
							else
								dsRow["Order"] = (long)reader["Order"];

							// Every row added here is marked in use, which the grouping pass below
							// requires.
							dsRow["InUse"] = true;

							comSel.dataSet1.Tables["Palette"].Rows.Add(dsRow);
						}
					}
					finally
					{
						reader.Dispose();
					}
				}
			}
			
			if (comSel.dataSet1.Tables["Palette"].Rows.Count > 0)
			{
				// For each indoor row, its own duties are refreshed first, then those of every
				// in-use row in its group.
				for (i = 0; i < comSel.dataSet1.Tables["Palette"].Rows.Count; i++)
				{
					DataRow newRow = comSel.dataSet1.Tables["Palette"].Rows[i];
					if (newRow["InUse"] != DBNull.Value && ((bool)newRow["InUse"]) && ((int)newRow["rowType"]) == (int)TComponentType.indoor)
					{
						comSel.refreshDuties(newRow, newRow);
						
						for (j = 0; j < comSel.dataSet1.Tables["Palette"].Rows.Count; j++)
						{
							checkRow = comSel.dataSet1.Tables["Palette"].Rows[j];
							if (checkRow["InUse"] != DBNull.Value && ((bool)checkRow["InUse"]))
							{
								long remainder = 0;
								// The group key is Order rounded down to a multiple of 1000: a row
								// with Order 3042 gives 3 times 1000, 3000, and so matches the
								// indoor row with Order 3000, which itself also matches.
								long groupID = Math.DivRem((long)checkRow["Order"], 1000, out remainder);
								groupID = groupID * 1000;
								if(groupID == ((long)newRow["Order"]))
									comSel.refreshDuties(checkRow, newRow);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// With export true the list is built but no dialog is shown and nothing changes.
		/// </summary>
		private void viewIndoorList(bool export)
		{
			if (activeProject == null) return;
			frmComponentSelect comSel = new frmComponentSelect(projectSpace.peltetixData);
			try
			{
				comSel.newProject = false;
				comSel.project = activeProject.project;

				TCanvas activeSystem;

				// The dialog is widened to the form's display width only when that exceeds 800.
				if (this.DisplayRectangle.Width > 800)
					comSel.Width = this.DisplayRectangle.Width;

				if (activeProject.project.systems.Count > 0)
				{
					buildIDUList(comSel);
					if (!export)
					{
						if (comSel.ShowDialog() == DialogResult.OK)
						{
							// The active system is saved before reinitialising and enumerating
							// systems, then restored and rebuilt again afterwards.
							activeSystem = activeProject.activeSystem;
							activeProject.initalizeProject(activeProject.project);
							enumSystems(activeProject.project);
							foreach (TCanvas cSystem in activeProject.scSystem.Panel2.Controls)
								cSystem.reBuild(false, -1);
							activeProject.activeSystem = activeSystem;
							activeProject.activeSystem.reBuild(false, -1);

							// Any failure while rebuilding the palette is ignored so the undo
							// history is still cleared.
							try
							{
								pallete.buildPalleteItem();
							}
							catch (Exception)
							{
							}
							// Undo is cleared for every system once the dialog's edits are
							// applied.
							activeProject.project.KILLUndoForAllSystems();
						}
					}
				}
			}
			finally
			{
				comSel.Dispose();
			}
		}

		// Indoor Unit Qty + Model
		private void barButtonItem7_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			viewIndoorList(false);
		}

		// Unit Settings
		private void barButtonItem6_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Without an open project a translated error message is shown instead.
			if (ActiveProject != null)
			{
				frmUnitSettings unitSettings = new frmUnitSettings(); 
				try
				{
					unitSettings.project = ActiveProject.project;
					if (unitSettings.ShowDialog() == DialogResult.OK) 
					{
						// Every canvas is rebuilt so the new unit settings take effect.
						foreach (TCanvas cSystem in activeProject.scSystem.Panel2.Controls)
							cSystem.reBuild(false, -1);
					}
				}
				finally
				{
					unitSettings.Dispose();
				}
			}
			else
				this.projectSpace.translator.translateDialog(511, 97, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		private void barButtonItem17_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// This dialog works without an open project; canvases are rebuilt only when it returns
			// OK and a project is open.
			frmIndicationSettings viewSettings = new frmIndicationSettings();
			try
			{
				viewSettings.projectSpace = projectSpace;
				// The dialog is handed the shared view settings object of the project space.
				viewSettings.viewSettings = projectSpace.viewSettings;
				if (viewSettings.ShowDialog() == DialogResult.OK && ActiveProject != null)
				{
					foreach (TCanvas cSystem in activeProject.scSystem.Panel2.Controls)
						cSystem.reBuild(false, -1);
				}
			}
			finally
			{
				viewSettings.Dispose();
			}
		}

		private void barButtonItem8_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			showDesignConditions();
		}

		private void frmMain_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (activeProject != null)
			{
				// Holding Shift turns on multi-select for the active system, and the shifting
				// field mirrors the Shift state.
				if (e.Shift)
					activeProject.activeSystem.selectMulti = true;
			}
			shifting = e.Shift;
		}

		private void frmMain_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (activeProject != null)
				activeProject.activeSystem.selectMulti = false;
			shifting = e.Shift;
		}

		private void barButtonItem10_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{

		}

		private void barButtonItem14_ItemClick_1(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			frmPriceUpdate frmPriceUpdate = new frmPriceUpdate();
			try
			{
				frmPriceUpdate.projectSpace = projectSpace;
				frmPriceUpdate.ShowDialog();
				// Price data is reloaded after the dialog closes, whatever result it returned.
				projectSpace.peltetixData.loadPELTETIXData();
			}
			finally
			{
				frmPriceUpdate.Dispose();
			}
		}

		private void showProjectProperties()
		{
			if (ActiveProject != null)
			{
				// The dialog edits the live project object; the project is rebuilt and its status
				// updated only on OK.
				frmNewProject frmNewP = new frmNewProject();
				frmNewP.pSpace = projectSpace;
				frmNewP.NewProject = activeProject.project;
				frmNewP.newProject = false;

				if(frmNewP.ShowDialog() == DialogResult.OK)
				{
					activeProject.reBuild();
					activeProject.updateStatus();
				}
				frmNewP.Dispose();

				// The window title is rebuilt even after Cancel: for project "Office" with a saved
				// file and SuperLink version 2 it reads "Office (name from extractFileName)
				// SuperLink II"; an unsaved project drops the parenthesised part.
				if (activeProject.project.projectFilename == null || activeProject.project.projectFilename == "")
				{
					if (activeProject.project.superLinkVersion == 1)
						activeProject.Text = activeProject.project.projectName + "  SuperLink I";
					else if (activeProject.project.superLinkVersion == 2)
						activeProject.Text = activeProject.project.projectName + "  SuperLink II";
					else
						activeProject.Text = activeProject.project.projectName;
				}
				else
				{
					if (activeProject.project.superLinkVersion == 1)
						activeProject.Text = activeProject.project.projectName + " (" + extractFileName(activeProject.project.projectFilename) + ")  SuperLink I";
					else if (activeProject.project.superLinkVersion == 2)
						activeProject.Text = activeProject.project.projectName + " (" + extractFileName(activeProject.project.projectFilename) + ")  SuperLink II";
					else
						activeProject.Text = activeProject.project.projectName + " (" + extractFileName(activeProject.project.projectFilename) + ")";
				}
			}
		}

		private void barButtonItem29_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			showProjectProperties();
		}

		public void refreshErrorList()
		{
			// Needs an open project, since it reads activeProject.activeSystem.
			refreshErrorList(this.highHeadWarningControl1, this.activeProject.activeSystem, this.activeProject.project, this.projectSpace, this.dataSet1, this.gridControl1, this.gridView1, this.pipingLimitationControl1);
        }

		public static void refreshErrorList(TCanvas activeSystem, TProject activeProject, TProjectSpace projectSpace, DataSet dataset)
		{
			// For callers without this form: null is passed for the warning, grid and limitation
			// controls.
			refreshErrorList(null, activeSystem, activeProject, projectSpace, dataset, null, null, null);
		}
	}
}
