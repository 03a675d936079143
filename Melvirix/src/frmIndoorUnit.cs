/*
 * Edits one indoor unit of a piping system in a modal dialog: the caller sets cSystem, Project and
 * IndoorUnit, the Load handler fills the controls from the unit and the product data, and OK
 * writes them back to the unit and to its row in the system's palette table. The model type,
 * model, fan speed, airflow and chosen HRV give the nominal capacities, which are compared with
 * the required capacities to show warning icons; pipe length, height and IU address have their own
 * checks. Most change handlers do their work only after the Shown event sets isShown, and two
 * flags mute handlers while code fills a control. Optional parts move between two grids by drag
 * and drop, on a copy of the unit's part list that only OK stores.
 */
using System;
using System.Collections.Generic;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

using TMHIData;

using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views;
using DevExpress.XtraGrid.Views.Grid;

using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;


namespace Melvirix
{
	public partial class frmIndoorUnit : System.Windows.Forms.Form
	{
		public Melvirix.frmMain mainForm;
		/// <summary>
		/// The unit being edited; the Load reads it, and only btnOk_Click writes to it, so Cancel
		/// leaves it as it was.
		/// </summary>
		private TIndoor _indoor;
		private TProject _project;
		private TSystem _system;
		/// <summary>
		/// Public and not used by the methods shown here.
		/// </summary>
		public TCanvas canvas;
		/// <summary>
		/// False until the Shown event; handlers test it so that control changes made by the Load
		/// do not run the refresh, panel or master/slave logic a second time.
		/// </summary>
		private bool isShown;
		/// <summary>
		/// Set when the user toggles the panel check box after the dialog is shown; it is not set
		/// while the Load restores the saved value.
		/// </summary>
		private bool userClickedPanel;

		/// <summary>
		/// Working copy of the unit's optional parts, made by the IndoorUnit setter and bound to
		/// the selected-parts grid, so drag and drop edits this list and not the unit's own; OK
		/// copies it back.
		/// </summary>
		private System.Collections.Generic.List<TMHIData.OptionalPart> _indoorParts;
        
        /// <summary>
        /// True while code refills or resets the HRV combo, so cboHRV_SelectedIndexChanged returns
        /// at once instead of opening the HRV dialog or refreshing capacities.
        /// </summary>
        private bool disableHRVIndexChanged = false;

		public string replaceModelType = "";
		/// <summary>
		/// Set by the Load when the unit's type or model is no longer offered; loadModelsTypes and
		/// loadModels list that type or model anyway, so the unit's current choice can still be
		/// shown and kept.
		/// </summary>
		public string exceptionType = "";
		public string exceptionModel = "";

        /// <summary>
        /// Last model the model combo handled; a repeated SelectedIndexChanged for the same text is
        /// ignored, and during the Load it takes the unit's model so no refresh runs later for it.
        /// </summary>
        private string previousModel;
		/// <summary>
		/// HRV combo index restored when adding a new HRV through "&lt;NEW&gt;" is cancelled; -1
		/// clears the selection.
		/// </summary>
		private int previousSelectedHRVIndex = -1;

        /// <summary>
        /// True while the Load writes the stored airflow into tbAirflow, so tbAirflow_TextChanged
        /// does not run the airflow warning before the model list is filled.
        /// </summary>
        private bool disableAirflowChange = false;

        // Airflow warning
        private bool airflowwarningset = false;

        /// <summary>
        /// Row under the left mouse press in either parts grid, kept until the pointer leaves the
        /// drag rectangle and a drag begins.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo downHitInfo;
        /// <summary>
        /// Grid the drag started from; DragOver refuses a drop back onto it, and DragDrop clears
        /// it.
        /// </summary>
        private DevExpress.XtraGrid.GridControl downHit_GC;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lbIndoorUnitNo;
        private System.Windows.Forms.Label lbRoomName;
        private System.Windows.Forms.TextBox tbRoomname;
        private System.Windows.Forms.GroupBox grpRequiredCapacity;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbTotalHeating;
        private System.Windows.Forms.Label lbHeating;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbSensCooling;
        private System.Windows.Forms.Label lbSenCooling;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbTotalCooling;
        private System.Windows.Forms.Label lbTotalCooling;
        private System.Windows.Forms.Label lbModelType;
        private System.Windows.Forms.Label lbModelName;
        private System.Windows.Forms.Label lbFanSpeed;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lbMeters;
        private System.Windows.Forms.RadioButton rdoBelowOU;
        private System.Windows.Forms.RadioButton rdoAboveOU;
        private System.Windows.Forms.GroupBox grpUnitInfo;
        private System.Windows.Forms.GroupBox grpCapacity;
        private System.Windows.Forms.Label lbCapHeating;
        private System.Windows.Forms.Label lbCapCooling;
        private System.Windows.Forms.Label lbSound;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label lbActualHeating;
        private System.Windows.Forms.Label lbActualCooling;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lbHeatingCapability;
        private System.Windows.Forms.Label lbCoolingCapability;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label lbNomHeating;
        private System.Windows.Forms.Label lbNomCooling;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lbSoundPressureLevel;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox tbNoOfBends;
        private System.Windows.Forms.GroupBox groupAddress;
        private System.Windows.Forms.Label lbIUAddress;
        private System.Windows.Forms.Label lbOUAddress;
        private System.Windows.Forms.Label lbSLNo;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnPDF;
        private System.Windows.Forms.TextBox tbIUAddress;
        private System.Windows.Forms.Label lbSub;
        private DevExpress.XtraEditors.SimpleButton btnSetRequirements;
        private DevExpress.XtraEditors.TextEdit tbMeters;
        private System.Windows.Forms.PictureBox picTHWarning;
        private System.Windows.Forms.PictureBox picSCWarning;
        private System.Windows.Forms.PictureBox picTCWarning;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.PictureBox picIUWarning;
        private System.Windows.Forms.GroupBox groupBox5;
        private DevExpress.XtraEditors.CheckEdit chkPanel;
        private System.Windows.Forms.ComboBox comboPanelModel;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.PictureBox picHeightWarning;
        private DevExpress.XtraEditors.ComboBoxEdit cboModelType;
        private DevExpress.XtraEditors.ComboBoxEdit cboModelName;
        private DevExpress.XtraEditors.ComboBoxEdit cboFanSpeed;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private System.Windows.Forms.PictureBox picLengthWarning;
        private DevExpress.XtraEditors.TextEdit tbPipeFromComponent;
        private System.Windows.Forms.GroupBox groupBoxMasterSlave;
        private System.Windows.Forms.TextBox tbMasterIUAddress;
        private System.Windows.Forms.Label label17;
        public DevExpress.XtraEditors.CheckEdit chkEnableMasterSlave;
        private System.Windows.Forms.GroupBox groupHRV;
        private System.Windows.Forms.TextBox tbAirflow;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private DevExpress.XtraEditors.ComboBoxEdit cboHRV;
        private System.Windows.Forms.Label label18;
        public DevExpress.XtraEditors.CheckEdit chkMasterIU;
        private System.Windows.Forms.PictureBox pbAirflowWarn;
        private DevExpress.XtraEditors.SimpleButton btnHRVDetails;
        private System.Windows.Forms.GroupBox groupOptionalParts;
        private System.Windows.Forms.GroupBox groupSelectedOptionalParts;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private System.Windows.Forms.BindingSource bsOptionalParts;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colModel;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private DevExpress.XtraGrid.GridControl gridControl2;
        private System.Windows.Forms.BindingSource bsSelectedParts;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn colSelectedModel;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit2;
        private System.Windows.Forms.ContextMenuStrip menuOptionalParts;
        private System.Windows.Forms.ToolStripMenuItem menuItemViewOptionalPartTech;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;

  
        #region HRV list
		/// <summary>
		/// Refills the HRV combo without selecting any HRV.
		/// </summary>
		private void PopulateHRVList()
		{
			PopulateHRVList(-1);
		}

        #region indexchanged
        /// <summary>
        /// Rebuilds the HRV combo as a "&lt;NEW&gt;" entry followed by one entry per HRV of the
        /// system, labelled with its unit number and a dot. If an HRV with id selectedID is listed
        /// it is selected and remembered as the previous index; -1 or an unknown id leaves the
        /// selection as the cleared list left it. For example, with HRVs of ids 5 and 9 and
        /// selectedID 9, the items are "&lt;NEW&gt;", the first and the second HRV, and index 2 is
        /// selected. The flag is reset in finally, so an exception cannot leave the combo muted.
        /// </summary>
        private void PopulateHRVList(int selectedID)
        {

            disableHRVIndexChanged = true;
            try
            {

                cboHRV.Properties.Items.Clear();
                // Index 0 is always the "<NEW>" entry, so an HRV's combo index is its place in
                // HRV_List plus one.
                cboHRV.Properties.Items.Add(new HRVContainer(null, "<NEW>", true));

                int selectedIndex = -1;
                foreach (HRV hrv in _system.HRV_List)
                {
                    HRVContainer hrvContainer = new HRVContainer(hrv, hrv.UnitNo.ToString() + ".", false);
                    cboHRV.Properties.Items.Add(hrvContainer);
                    if (selectedID != -1 && hrv.id == selectedID)
                    {
                        selectedIndex = cboHRV.Properties.Items.IndexOf(hrvContainer);
                    }
                }
                if (selectedIndex != -1)
                {
                    cboHRV.SelectedIndex = selectedIndex;
                    previousSelectedHRVIndex = selectedIndex;
                }

            }
            finally
            {
                disableHRVIndexChanged = false;
            }
        }
       
        #endregion

        #endregion

        #region form height
        /// <summary>
        /// Lays the dialog out for the chosen model type and project. The HRV and airflow controls
        /// show only for a SAF-DX type. Superlink version 1 never shows the master/slave box; later
        /// versions show it on a 3-pipe system or when the project enables the master/slave
        /// setting, and each visible box adds 57 to the height. Worked example: version 2, SAF-DX,
        /// box shown gives Height 611 and lbSub.Top 611 - 72 = 539. It reads _system in the
        /// non-version-1 branch, so cSystem must be set before Project.
        /// </summary>
        private void SetFormHeight()
		{
			// The typed combo text is the translated type name; it is turned back into the type
			// code before comparing with "SAF-DX".
			bool isSAFDX = false;
			if (cboModelType.Text != null & cboModelType.Text != "")
			{
				string indoorModelType = _system.project.projectSpace.peltetixData.getIndoorTypeFromTypeName(this.cboModelType.Text, _project.projectSpace.translator);
				isSAFDX = (indoorModelType == "SAF-DX");
			}

			groupHRV.Visible = isSAFDX;
			label19.Visible = isSAFDX;
			tbAirflow.Visible = isSAFDX;
			label20.Visible = isSAFDX;
			pbAirflowWarn.Visible = isSAFDX;

			if (_project.superLinkVersion == 1)
			{
				if (isSAFDX)
				{
					Height = 549;
					lbSub.Top = 482;
					groupAddress.Top = 419;
				}
				else
				{
					Height = 492;
					lbSub.Top = 425;
					// Without the HRV box, the address group moves up into its place.
					groupAddress.Top = groupHRV.Top;
				}

				groupBoxMasterSlave.Visible = false;
			}
			else
			{
				// if 2 pipe and disable master slave, box disappears, otherwise show the box
				groupBoxMasterSlave.Visible = (_system.threePipe || _system.project.EnableMasterSlaveSetting);

				if (isSAFDX)
				{
					if (groupBoxMasterSlave.Visible)
					{
						Height = 611;
					}
					else
					{
						Height = 554;
					}
					lbSub.Top = Height - 72;
					groupBoxMasterSlave.Top = 470;
					groupAddress.Top = 419;
				}
				else
				{
					if (groupBoxMasterSlave.Visible)
					{
						Height = 554;
					}
					else
					{
						Height = 497;
					}
					lbSub.Top = Height - 72;
					groupBoxMasterSlave.Top = 419;
					groupAddress.Top = 362;
				}
            }

            // The space from the top of the optional-parts group down to the bottom of the address
            // group is split in two: the available-parts group takes the upper half and the
            // selected-parts group the lower half.
            int diff = groupAddress.Bottom-groupOptionalParts.Top;
            // Convert.ToInt32 rounds half to even: a span of 301 gives 150.5 and so two groups of
            // 150, leaving one pixel unused.
            int diff2 = System.Convert.ToInt32(diff / 2.0);

            groupOptionalParts.Height = diff2;

            groupSelectedOptionalParts.Top = groupOptionalParts.Top + diff2;
            groupSelectedOptionalParts.Height = diff2;

            

        }
        #endregion

        #region properties
		public TProject Project
		{
			get { return _project; }
			// Setting the project also lays out the form, so cSystem must already be set for
			// projects above superlink version 1.
			set
			{
				_project = value;
				SetFormHeight();
			}
		}

		public TIndoor IndoorUnit
		{
			get { return _indoor; }
			// Copies the unit's OptionParts into the working list; the unit must have a part list
			// when it is assigned, or the List constructor throws.
			set
			{
				_indoor = value;
				_indoorParts = new System.Collections.Generic.List<TMHIData.OptionalPart>(_indoor.OptionParts);
			}
		}

		public TSystem cSystem
		{
			get { return _system; }
			set { _system = value; }
		}
        #endregion

		public frmIndoorUnit()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Shows the sound pressure level of the chosen model at the chosen fan speed. The fan
		/// speed text is matched against translated strings 27, 29 and 30; any other text,
		/// including 28 and an empty combo, counts as high. An empty result from the product data
		/// is shown as "tba", and an empty model clears the label.
		/// </summary>
		private void updateSoundData()
		{
			if (cboModelName.Text == "")
			{
				lbSoundPressureLevel.Text = "";
				return;
			}
			
			FanSpeed fspeed;
			if(cboFanSpeed.Text == _project.projectSpace.translator.getString(27))
			{
				fspeed = FanSpeed.fsUltraHigh;
			}
			else if(cboFanSpeed.Text == _project.projectSpace.translator.getString(29))
			{
				fspeed = FanSpeed.fsMedium;
			}
			else if(cboFanSpeed.Text == _project.projectSpace.translator.getString(30))
			{
				fspeed = FanSpeed.fsLow;
			}
			else
			{
				fspeed = FanSpeed.fsHigh;
			}

			string spl = _project.projectSpace.peltetixData.getSoundPressure(this.cboModelName.Text, fspeed);
			if(spl == "")
			{
				lbSoundPressureLevel.Text = "tba";
			}
			else
			{
				lbSoundPressureLevel.Text = spl + " dB";
			}
		}


		/// <summary>
		/// Fills the panel combo with the panels that fit the chosen model and selects one. A first
		/// pass adds panels whose IndoorType equals the model name; only if none matched, a second
		/// pass adds panels of the model's indoor type whose size range holds the model's capacity
		/// code. In both passes the panel's KX6 column must be "YES" for a model containing "KXE6"
		/// or "SAF-DX", and must not be for any other model. currentModel, when given, selects the
		/// first item starting with it; otherwise the product data's default panel is selected, or
		/// index 0.
		/// </summary>
		private void populatePanels(string currentModel)
		{
			comboPanelModel.Items.Clear();
		
			// For a model without panels the panel is switched off and both controls are disabled;
			// with panels only the check box is enabled here, and the callers set the combo's
			// Enabled from the check box.
			bool indoorhaspanels = _system.project.projectSpace.peltetixData.indoorHasPanels(cboModelName.Text);

			if (indoorhaspanels)
			{

				chkPanel.Enabled = true;

				int defaultSelection = 0;
				string defaultPanel = _system.project.projectSpace.peltetixData.getDefaultPanel(this.cboModelName.Text);
				string indoorType = _system.project.projectSpace.peltetixData.getIndoorTypeFromModel(this.cboModelName.Text);
				int indoorSize = _system.project.projectSpace.peltetixData.getIndoorCapacityCode(this.cboModelName.Text);

				bool exactMatch = false;
				// The loop condition ends the second pass as soon as the first pass found an exact
				// match.
				for (int i = 1; i <= 2 && !exactMatch; i++) // loop twice!
				{
					foreach (System.Data.DataRow dr in _system.project.projectSpace.peltetixData.dsPELTETIXData.Tables["Panels"].Rows)
					{
						bool isDXP = this.cboModelName.Text.Contains("KXE6") || this.cboModelName.Text.Contains("SAF-DX");
						bool panelFamilyMatches = false;
						if (isDXP && ((string)dr["KX6"]).ToUpper() == "YES")
						{
							panelFamilyMatches = true;
						}
						else if (!isDXP && ((string)dr["KX6"]).ToUpper() != "YES")
						{
							panelFamilyMatches = true;
						}

						// if they are not of match type, don't show anything in the list
						if (panelFamilyMatches)
						{
							if (i == 1) // see if there is exact match first!
							{
								// Pass 1 compares the row's IndoorType column with the full model
								// name, not with the type code.
								if ((string)dr["IndoorType"] == this.cboModelName.Text)
								{
									exactMatch = true;
									// Each item is the panel model, a space and its translated
									// name; btnOk_Click takes the text before the first space back
									// as the panel model.
									string item = (string)dr["PanelModel"] + " " + _project.projectSpace.translator.getString(Convert.ToInt32((string)dr["TranslationID"]));
									comboPanelModel.Items.Add(item);
									if ((string)dr["PanelModel"] == defaultPanel)
									{
										// Index of the default panel among the items added so far;
										// it stays 0 if the default panel is not listed.
										defaultSelection = comboPanelModel.Items.Count - 1;
									}
								}
							}
							else  // then loop through to go through all possible values
							{

								// Pass 2: the capacity code must lie in MinSize..MaxSize
								// inclusive, so a size of 50 fits rows 50-80 and 28-50 alike.
								if ((string)dr["IndoorType"] == indoorType
									&& indoorSize >= Convert.ToInt32((string)dr["MinSize"])
									&& indoorSize <= Convert.ToInt32((string)dr["MaxSize"]))
								{

									string item = (string)dr["PanelModel"] + " " + _project.projectSpace.translator.getString(Convert.ToInt32((string)dr["TranslationID"]));
									comboPanelModel.Items.Add(item);
									if ((string)dr["PanelModel"] == defaultPanel)
									{
										defaultSelection = comboPanelModel.Items.Count - 1;
									}
								}

							}

						}

					}

				}


				bool isSelected = false;
				if (currentModel != null)
				{
					for (int i = 0; i < comboPanelModel.Items.Count; i++)
					{
						string pan = (string)comboPanelModel.Items[i];
						// StartsWith matches the stored panel model against the "model name" text;
						// a stored model that is a prefix of another panel's model picks whichever
						// comes first.
						if (pan.StartsWith(currentModel))
						{
							isSelected = true;
							comboPanelModel.SelectedIndex = i;
							break;
						}
					}
				}

				if (!isSelected)
				{
					// Guards against an empty list, where SelectedIndex 0 would be out of range.
					if (comboPanelModel.Items.Count > defaultSelection)
					{
						comboPanelModel.SelectedIndex = defaultSelection;
					}
				}
			}
			else
			{
				comboPanelModel.Enabled = false;
				chkPanel.Checked = false;
				chkPanel.Enabled = false;
			}
        }

        
        #region 1.[Subcool] 2.[Scap] 3.[Tent.Cap.]
        /// <summary>
        /// Shows the total cooling warning when the capability, rounded to two decimals, is below
        /// the required value rounded the same way. For example 4.499 against 4.5 rounds to 4.5 and
        /// 4.5, so no warning. A capability of 0 or less never warns, and outdoor-air types never
        /// warn; the icon is hidden first, so each call reflects only its own arguments.
        /// </summary>
        public void checkTC(double required, double actualCapability)
		{
			picTCWarning.Visible = false;
			if (!_project.projectSpace.peltetixData.isIndoorTypeOA(_project.projectSpace.peltetixData.getIndoorTypeFromTypeName(this.cboModelType.Text, _project.projectSpace.translator)))
			{
				double actualCap = Math.Round(actualCapability, 2);
				double requiredCap = Math.Round(required, 2);

				if (actualCap < requiredCap && actualCapability > 0)
				{
					picTCWarning.Image = imageList1.Images[1];
					picTCWarning.Visible = true;
				}
			}
		}
		/// <summary>
		/// Same rule as checkTC, for the sensible cooling icon.
		/// </summary>
		public void checkSH(double required, double actualCapability)
		{
			picSCWarning.Visible = false;
			if (!_project.projectSpace.peltetixData.isIndoorTypeOA(_project.projectSpace.peltetixData.getIndoorTypeFromTypeName(this.cboModelType.Text, _project.projectSpace.translator)))
			{
				if (Math.Round(actualCapability, 2) < Math.Round(required, 2) && actualCapability > 0)
				{
					picSCWarning.Image = imageList1.Images[1];
					picSCWarning.Visible = true;
				}
			}
		}
		/// <summary>
		/// Same rule as checkTC, for the heating icon.
		/// </summary>
		public void checkTH(double required, double actualCapability)
		{
			picTHWarning.Visible = false;
			if (!_project.projectSpace.peltetixData.isIndoorTypeOA(_project.projectSpace.peltetixData.getIndoorTypeFromTypeName(this.cboModelType.Text, _project.projectSpace.translator)))
			{
				if (Math.Round(actualCapability, 2) < Math.Round(required, 2) && actualCapability > 0)
				{
					picTHWarning.Image = imageList1.Images[1];
					picTHWarning.Visible = true;
				}
			}
		}

        #endregion

        #region capacity flag
        /// <summary>
        /// Checks the unit's stored capabilities against its stored requirements, with the same
        /// two-decimal rounding as checkTC. Unlike checkTC it also warns when the capability is 0
        /// and a requirement is set, and it only turns icons on, never off. Whether the unit is
        /// outdoor air is taken from the model when one is chosen, otherwise from the chosen type.
        /// </summary>
        public void checkCapicity()
        {
            TIndoor indoor = _indoor;

            if (indoor != null)
            {
                double requiredCooling = System.Convert.ToDouble(indoor.requiredTotalCapacity);
                double coolingCap = System.Convert.ToDouble(indoor.coolingCapability);

                bool isOA = false;
                if (cboModelName.Text == "")
                {
                    isOA = _project.projectSpace.peltetixData.isIndoorTypeOA(_project.projectSpace.peltetixData.getIndoorTypeFromTypeName(this.cboModelType.Text, _project.projectSpace.translator));   
                }
                else
                {
                    isOA = _project.projectSpace.peltetixData.isIndoorUnitOA(cboModelName.Text);
                }

                if (!isOA)
                {
                    if (Math.Round(coolingCap, 2) < Math.Round(requiredCooling, 2))
                    {
                        picTCWarning.Image = imageList1.Images[1];
                        picTCWarning.Visible = true;
                    }
                }

                double requiredSensible = System.Convert.ToDouble(indoor.requiredSensibleCapacity);
                double sensibleCap = System.Convert.ToDouble(indoor.sensibleCapability);
                if (!isOA)
                {
                    if (Math.Round(sensibleCap, 2) < Math.Round(requiredSensible, 2))
                    {
                        picSCWarning.Image = imageList1.Images[1];
                        picSCWarning.Visible = true;
                    }
                }

                double requiredHeating = System.Convert.ToDouble(indoor.requiredHeatingCapacity);
                double heatingCap = System.Convert.ToDouble(indoor.heatingCapability);
                if (!isOA)
                {
                    if (Math.Round(heatingCap, 2) < Math.Round(requiredHeating, 2))
                    {
                        picTHWarning.Image = imageList1.Images[1];
                        picTHWarning.Visible = true;
                    }
                }

            }
        }
        #endregion capacity flag
         
        #region duplicate IU address validation
        /// <summary>
        /// Shows the duplicate-address icon when an indoor unit other than this one (compared by
        /// id) on any system sharing this system's superlink has the given address. The icon is
        /// hidden first, so a unique address clears an earlier warning. Both the IU address box and
        /// the Load call it, the first with the typed address before it is saved.
        /// </summary>
        public void checkDuplicateIUAddress(int replacementAddress)
		{
            int ownId = _indoor.id;
			picIUWarning.Visible = false;
            // flag addresses duplicated on any system of the same superlink
            for (int i = 0; i < _project.systems.Count; i++)
            {
                TSystem temp_system = (TSystem)_project.systems[i];
                if (temp_system.superlink == _system.superlink)
                {
                    if (temp_system.pipingComponents.Count > 0)
                    {
                        for (int k = 0; k < temp_system.pipingComponents.Count; k++)
                        {
                            if (temp_system.pipingComponents[k] is TIndoor)
                            {
                                if (((TIndoor)temp_system.pipingComponents[k]).id != ownId || (temp_system.superlink != _system.superlink))
                                {
                                    if (((TIndoor)temp_system.pipingComponents[k]).address == replacementAddress)
                                    {                                    
                                        picIUWarning.Image = imageList1.Images[2];
                                        picIUWarning.Visible = true;
                                        break;
                                    }
                                    
                                }
                            }
                            
                        }
                    }
                }
            }
		}

		#endregion

		/// <summary>
		/// Fills the dialog from the unit; cSystem, Project and IndoorUnit must be set before it
		/// runs. The order matters: the exception type and model must be known before the model
		/// lists are built, the HRV list and airflow must be in place before the nominal capacities
		/// are read, and isShown is still false here, so the change handlers fired by filling
		/// controls mostly skip their refresh work.
		/// </summary>
		private void frmIndoorUnit_Load(object sender, System.EventArgs e)
		{
			// height error
			picHeightWarning.Image = imageList1.Images[0];
			// length error
			picLengthWarning.Image = imageList1.Images[3];
			
			// A unit whose type is no longer offered has both its type and model kept; a unit
			// whose type is offered but whose model is not keeps only its model.
			string _indoorType = Project.projectSpace.peltetixData.getIndoorTypeFromModel(_indoor.model);
			bool indoorUnavailable = !Project.projectSpace.peltetixData.isIndoorTypeAvailable(_indoorType);
			if (indoorUnavailable)
			{
				// if indoor type is not available, then this unit is NOT part of the current product list
				exceptionType = _indoorType;
				exceptionModel = _indoor.model;
			}
			else
			{
				indoorUnavailable = !Project.projectSpace.peltetixData.isIndoorUnitAvailable(_indoor.model);
				if (indoorUnavailable)
				{
					// this unit might be all right, but it is no longer listed.
					// (The unit was dropped, but is still in the drawing.)
					exceptionModel = _indoor.model;
				}
			}

			// Selects the unit's HRV, if it has one, before any capacity is computed from the HRV
			// combo.
			PopulateHRVList(_indoor.HRV_ID);

			if (_indoor.SAF_DX_Airflow > 0)
			{
                disableAirflowChange = true;
                try
                {
                    // A stored airflow of 0 or less leaves the box as it is.
                    this.tbAirflow.Text = _indoor.SAF_DX_Airflow.ToString();
                }
                finally
                {
                    disableAirflowChange = false;
                }
			}

			// load models related to system type
			loadModelsTypes();            

            // Selects the unit's own fan speed; the fan speed handler fills the sound pressure
            // label even before the dialog is shown.
            doFanSpeed(true);

			this.tbRoomname.Text = _indoor.roomName;
			this.tbTotalCooling.Text = _project.projectRegion.formatCapacity(Convert.ToSingle(_indoor.requiredTotalCapacity), false);
			this.tbSensCooling.Text = _project.projectRegion.formatCapacity(Convert.ToSingle(_indoor.requiredSensibleCapacity), false);
			this.tbTotalHeating.Text = _project.projectRegion.formatCapacity(Convert.ToSingle(_indoor.requiredHeatingCapacity), false);
			this.tbPipeFromComponent.Text = _project.projectRegion.formatPipeLength(_indoor.pipeLength, false);
			this.tbNoOfBends.Text = _indoor.bends.ToString();

            #region //IU Address
            // Setting the text fires tbIUAddress_TextChanged, which already runs the duplicate
            // check once.
            tbIUAddress.Text = _indoor.address.ToString();
            #endregion

			if (_system.threePipe)
			{
                #region //Master IU Address
                tbMasterIUAddress.ReadOnly = true;
                #endregion
                // On a 3-pipe system the tick follows the upstream PFD and the master address is
                // read-only.
                chkEnableMasterSlave.Checked = _system.UpstreamPFDEnabledMasterSlaveSetting(_indoor);              
			}
            else
			{
				// 2 pipe master slave settings are user defined
				this.chkEnableMasterSlave.Checked = _indoor.enableMasterSlaveSetting2pipe;

                #region //Master IU Address
                tbMasterIUAddress.ReadOnly = !_indoor.enableMasterSlaveSetting2pipe || _indoor.isMaster;
                #endregion
                // A negative master address means none was stored and shows as an empty box.
                if (_indoor.masterAddress2pipe >= 0)
				{
                    tbMasterIUAddress.Text = _indoor.masterAddress2pipe.ToString();
				}
				else
				{
                    tbMasterIUAddress.Text = "";
				}
			}

			if (chkEnableMasterSlave.Checked)
			{
				chkMasterIU.Checked = _indoor.isMaster;
			}

			if (_indoor.aboveOutdoor)
				this.rdoAboveOU.Checked = true;
			else
				this.rdoBelowOU.Checked = true;
			
			this.tbMeters.Text = _project.projectRegion.formatPipeLength(_indoor.height, false);
			this.label1.Text = _project.projectRegion.capacityUnit;
			this.label2.Text = _project.projectRegion.capacityUnit;
			this.label4.Text = _project.projectRegion.capacityUnit;

            // show required capacities
            if (_project.projectSpace.peltetixData.isIndoorUnitDX(cboModelName.Text))
            {
                // For a SAF-DX unit the nominal values are the defaults, replaced by the
                // airflow-based values when the airflow converts and the lookup succeeds; on any
                // exception each keeps its nominal value.
                double coolingCap = _project.projectSpace.peltetixData.GetSAFDXCooling_NOMINAL(cboModelName.Text);
                try
                {
                    coolingCap = _project.projectSpace.peltetixData.GetSAFDXCooling(cboModelName.Text, Convert.ToInt32(tbAirflow.Text));
                }
                catch
                {
                }

                double heatingCap = _project.projectSpace.peltetixData.GetSAFDXHeating_NOMINAL(cboModelName.Text);
                try
                {
                    heatingCap = _project.projectSpace.peltetixData.GetSAFDXHeating(cboModelName.Text, Convert.ToInt32(tbAirflow.Text));
                }
                catch
                {
                }

                double sensCap = getSAFDXSensible(coolingCap);

                // The sensible part is shown only when an HRV gave a supply-air result; otherwise
                // only the total cooling is shown.
                if (sensCap > 0)
                {
                    lbNomCooling.Text = _project.projectRegion.formatCapacity(Convert.ToSingle(coolingCap), true) + " / " + _project.projectRegion.formatCapacity(Convert.ToSingle(sensCap), true);                    
                }
                else
                {                   
                    lbNomCooling.Text = _project.projectRegion.formatCapacity(Convert.ToSingle(coolingCap), true) ;
                }

                lbNomHeating.Text = _project.projectRegion.formatCapacity(Convert.ToSingle(heatingCap), true);
            }
            else
            {
                // Other units take their nominal capacities from the unit's stored fan speed, not
                // from the combo; updateNominalCapacities uses the combo once the user changes
                // things.
                lbNomCooling.Text = _project.projectRegion.formatCapacity(_project.projectSpace.peltetixData.getIndoorTC(cboModelName.Text, _indoor.fanspeed), true) + " / " +
                 _project.projectRegion.formatCapacity(_project.projectSpace.peltetixData.getIndoorSHCJapan(cboModelName.Text, _indoor.fanspeed, _project.superLinkVersion, _project.projectSpace.peltetixData.isIndoorUnitOA(cboModelName.Text)), true);
               

                lbNomHeating.Text = _project.projectRegion.formatCapacity(_project.projectSpace.peltetixData.getIndoorHeating(cboModelName.Text, _indoor.fanspeed), true);

            }

			// required capacities
			lbCoolingCapability.Text = _project.projectRegion.formatCapacity(_indoor.coolingCapability, true) + " / " + _project.projectRegion.formatCapacity(_indoor.sensibleCapability, true);
			lbHeatingCapability.Text = _project.projectRegion.formatCapacity(_indoor.heatingCapability, true);
			lbActualCooling.Text = _project.projectRegion.formatCapacity(_indoor.correctedCooling, true) + " / " + _project.projectRegion.formatCapacity(_indoor.correctedSensible, true);
			lbActualHeating.Text = _project.projectRegion.formatCapacity(_indoor.correctedHeating, true);
            SetRequirementsEnabled();

			// A sub unit keeps the model, fan speed and room name of its master, so those controls
			// are locked and a translated message shows the master's unit number in place of
			// #PARAM1#.
			if (_system.isIndoorSUB(_indoor))
			{
				// disable all editing except master IU UNIT address...
				this.cboModelType.Enabled = false;
				this.cboModelName.Enabled = false;
				this.cboFanSpeed.Enabled = false;
				this.tbRoomname.Enabled = false;

				string message = _project.projectSpace.translator.getString(742);
				message = message.Replace("#PARAM1#", _system.getSlaveMasterUnitNo(_indoor).ToString());
				this.lbSub.Text = message;
				this.lbSub.Visible = true;
			}

			label19.Text = _project.projectSpace.translator.getString(758);
			groupHRV.Text = _project.projectSpace.translator.getString(759);
			label18.Text = _project.projectSpace.translator.getString(712);
			groupBoxMasterSlave.Text = _project.projectSpace.translator.getString(737);
			chkEnableMasterSlave.Text = _project.projectSpace.translator.getString(738);
			chkMasterIU.Text = _project.projectSpace.translator.getString(739);
			label17.Text = _project.projectSpace.translator.getString(740);

			this.chkPanel.Checked = this._indoor.includePanel;
			// Restores the unit's panel if it is still in the list; otherwise the default panel is
			// selected.
			this.populatePanels(this._indoor.panelModel);
			this.comboPanelModel.Enabled = this.chkPanel.Checked;

			// check for capacity problems
			checkCapicity();

			// check for IU address match
			checkDuplicateIUAddress(_indoor.address);

			// Runs after the model list is filled, since the airflow check depends on the chosen
			// model.
			CalcAirflowWarning();
            btnHRVDetails.Text = _project.projectSpace.translator.getString(754);
			EnableDisableMasterSlave();
			CalculateMasterAddress();

            // Optional parts
            groupOptionalParts.Text = _project.projectSpace.translator.getString(789);
            groupSelectedOptionalParts.Text = _project.projectSpace.translator.getString(790);
            // The available parts depend on the working list, so both grids are bound after it is
            // set.
            SetUpGrid(gridControl1);
            SetUpGrid(gridControl2);

            menuItemViewOptionalPartTech.Text = _project.projectSpace.translator.getString(21);
            toolStripMenuItem1.Text = _project.projectSpace.translator.getString(21);
        }

		// This function fills all the indoor model types available into the list
		// and calls the function to fill the 'models' list with all rhe models 
		// that fall under this category
		// It also attempts to find a subcategory with only one model and automatically fill
		// that data into the controls.
		// This function is called only when the form is loaded.
		private void loadModelsTypes()
		{
			cboModelType.Properties.Items.Clear();
            
			System.Data.DataTable dataTable = _project.projectSpace.peltetixData.dsPELTETIXData.Tables["IndoorTypes"];
			if (dataTable.Rows.Count > 0)
			{
				System.Data.DataTableReader reader = dataTable.CreateDataReader();
                try
                {
					while (reader.Read())
					{
						bool normalView = true;
						if (exceptionType == "" || (String)reader["Type"] != exceptionType) // exclude current type
						{
							if (reader["Hidden"] != System.DBNull.Value && ((String)reader["Hidden"]).ToLower() == "yes")
							{
								normalView = false;
							}
						}

                        // SAF-DX is not offered for superlink version 1
                        if ((String)reader["Type"] == "SAF-DX" && _project.superLinkVersion == 1)
                        {
                            normalView = false;
                        }

                        if (normalView)
						{
							System.Data.DataTable dtModels = _project.projectSpace.peltetixData.getIndoorModels((String)reader["Type"], Project.ProjectMode);
							if (dtModels.Rows.Count > 0)
							{
                                cboModelType.Properties.Items.Add(_project.projectSpace.translator.getString(Convert.ToInt32((String)reader["TranslationID"])));
							}
						}
                    }
				} finally {
					reader.Dispose();
				}
			}
						
			string indoorType = _project.projectSpace.peltetixData.getIndoorTypeNameFromModel(_indoor.model, _project.projectSpace.translator);
			for (int i = 0; i < cboModelType.Properties.Items.Count; i++)
			{
				if (cboModelType.Properties.Items[i].Equals(indoorType))
				{
					// Selecting the type fires cboModelType_SelectedIndexChanged, which already
					// reloads the models and the layout; the call below fills the model list
					// again, which also covers the case where no type matched.
					cboModelType.SelectedIndex = i;
					break;
				}
			}
            
			loadModels();			
		}

		// Fills the model list with the models of the chosen type and selects the unit's own
		// model, or the first one when the type has changed. A model that is no longer sold is
		// listed only when it is the unit's own (exceptionModel).
		private void loadModels()
		{
			cboModelName.Properties.Items.Clear();

			string indoorType = _project.projectSpace.peltetixData.getIndoorTypeFromTypeName(cboModelType.Text, _project.projectSpace.translator);
			System.Data.DataTable dtModels = _project.projectSpace.peltetixData.getIndoorModels(indoorType, _project.ProjectMode);
			foreach (System.Data.DataRow dr in dtModels.Rows)
			{
				string model = (string)dr["Model"];
				if (_project.projectSpace.peltetixData.isIndoorUnitAvailable(model) || model == exceptionModel)
				{
					cboModelName.Properties.Items.Add(model);
				}
			}

			int index = cboModelName.Properties.Items.IndexOf(_indoor.model);
			if (index == -1 && cboModelName.Properties.Items.Count > 0)
			{
				index = 0;
			}
			cboModelName.SelectedIndex = index;
		}

		// Fills the fan speeds (texts 27 ultra-high, 28 high, 29 medium, 30 low). On init the
		// unit's own speed is selected; afterwards the chosen speed is kept, high by default.
		private void doFanSpeed(bool init)
		{
			// The current text is read before clearing, so a rebuild after a model change keeps
			// the speed the user chose.
			string current = cboFanSpeed.Text;
			cboFanSpeed.Properties.Items.Clear();
			for (int id = 27; id <= 30; id++)
			{
				cboFanSpeed.Properties.Items.Add(_project.projectSpace.translator.getString(id));
			}

			// Index 1 is text 28, the default high speed.
			int index = 1;
			if (init)
			{
				if (_indoor.fanspeed == FanSpeed.fsUltraHigh)
					index = 0;
				else if (_indoor.fanspeed == FanSpeed.fsMedium)
					index = 2;
				else if (_indoor.fanspeed == FanSpeed.fsLow)
					index = 3;
			}
			else if (cboFanSpeed.Properties.Items.IndexOf(current) != -1)
			{
				index = cboFanSpeed.Properties.Items.IndexOf(current);
			}
			cboFanSpeed.SelectedIndex = index;
		}

		// The fan speed chosen in the list, read as updateSoundData reads it.
		private FanSpeed selectedFanSpeed()
		{
			if (cboFanSpeed.Text == _project.projectSpace.translator.getString(27))
				return FanSpeed.fsUltraHigh;
			else if (cboFanSpeed.Text == _project.projectSpace.translator.getString(29))
				return FanSpeed.fsMedium;
			else if (cboFanSpeed.Text == _project.projectSpace.translator.getString(30))
				return FanSpeed.fsLow;
			return FanSpeed.fsHigh;
		}

		// The quantity on the unit's palette row; a unit scheduled as a group of several shares
		// the group's requirements.
		private int paletteQty()
		{
			int qty = 1;
			foreach (System.Data.DataRow row in _system.palette.Tables["Palette"].Rows)
			{
				if ((int)row["ID"] == _indoor.paletteID && row["Qty"] != System.DBNull.Value)
				{
					qty = (int)row["Qty"];
				}
			}
			return qty;
		}

		// The requirements of a grouped unit are set for the whole group through
		// btnSetRequirements (frmGroupDuties); a single unit takes them in the boxes.
		private void SetRequirementsEnabled()
		{
			// With a quantity above 1 the boxes are read-only and the requirements button is the
			// only way to change them; btnOk_Click then leaves the requirements alone.
			bool grouped = paletteQty() > 1;
			tbTotalCooling.Enabled = !grouped;
			tbSensCooling.Enabled = !grouped;
			tbTotalHeating.Enabled = !grouped;
			btnSetRequirements.Enabled = grouped;
		}

		// A SAF-DX airflow must be a whole number within the model's airflow range, where its
		// capacity can be worked out.
		private void CalcAirflowWarning()
		{
			// A unit that is not SAF-DX never shows the airflow warning.
			airflowwarningset = false;
			if (_project.projectSpace.peltetixData.isIndoorUnitDX(cboModelName.Text))
			{
				try
				{
					// The result is discarded; only whether the conversion or the lookup throws
					// matters here.
					_project.projectSpace.peltetixData.GetSAFDXCooling(cboModelName.Text, Convert.ToInt32(tbAirflow.Text));
				}
				catch
				{
					airflowwarningset = true;
				}
			}
			pbAirflowWarn.Image = imageList1.Images[1];
			pbAirflowWarn.Visible = airflowwarningset;
		}

		// On 3-pipe systems the setting follows the upstream PFD. The master address can be
		// typed only by a slave of an enabled 2-pipe setting.
		private void EnableDisableMasterSlave()
		{
			chkEnableMasterSlave.Enabled = !_system.threePipe;
			chkMasterIU.Enabled = chkEnableMasterSlave.Checked;
			// Read-only on 3-pipe, when master/slave is off, and for a master, whose address is
			// its own.
			tbMasterIUAddress.ReadOnly = _system.threePipe || !chkEnableMasterSlave.Checked || chkMasterIU.Checked;
		}

		// A master's master address is its own address; a slave on a 3-pipe system takes the
		// address of its master unit. A 2-pipe slave keeps the address typed for it.
		private void CalculateMasterAddress()
		{
			// Without master/slave the master address box keeps its text.
			if (!chkEnableMasterSlave.Checked)
			{
				return;
			}
			if (chkMasterIU.Checked)
			{
				tbMasterIUAddress.Text = tbIUAddress.Text;
			}
			else if (_system.threePipe && _system.isIndoorSUB(_indoor))
			{
				int masterUnitNo = _system.getSlaveMasterUnitNo(_indoor);
				for (int i = 0; i < _system.pipingComponents.Count; i++)
				{
					// Takes the address of the indoor unit whose unit number is the master's; if
					// several matched, the last one would win.
					if (_system.pipingComponents[i] is TIndoor && ((TIndoor)_system.pipingComponents[i]).unitNo == masterUnitNo)
					{
						tbMasterIUAddress.Text = ((TIndoor)_system.pipingComponents[i]).address.ToString();
					}
				}
			}
		}

		// gridControl1 lists the optional parts scheduled for the unit (the OptionalParts column of
		// its palette row, models separated by commas) that are not selected; gridControl2 the
		// selected parts, which OK writes back to the unit.
		private void SetUpGrid(DevExpress.XtraGrid.GridControl grid)
		{
			// Only the parts listed on the unit's palette row can be offered; a unit without a
			// palette row or with DBNull OptionalParts gets an empty list.
			if (grid == gridControl1)
			{
				List<OptionalPart> availableParts = new List<OptionalPart>();
				foreach (System.Data.DataRow row in _system.palette.Tables["Palette"].Rows)
				{
					if ((int)row["ID"] == _indoor.paletteID && row["OptionalParts"] != System.DBNull.Value)
					{
						// Example: "A, B,,C" with B already selected lists A and C; entries are
						// trimmed and empty ones skipped.
						foreach (string partModel in ((string)row["OptionalParts"]).Split(','))
						{
							bool selected = false;
							foreach (OptionalPart part in _indoorParts)
							{
								if (part.Model == partModel.Trim())
									selected = true;
							}
							if (partModel.Trim() != "" && !selected)
							{
								OptionalPart part = new OptionalPart();
								part.Model = partModel.Trim();
								availableParts.Add(part);
							}
						}
					}
				}
				bsOptionalParts.DataSource = availableParts;
				grid.DataSource = bsOptionalParts;
			}
			else
			{
				// Binding the working list directly means BindingSource.Add and Remove in DragDrop
				// change _indoorParts itself.
				bsSelectedParts.DataSource = _indoorParts;
				grid.DataSource = bsSelectedParts;
			}
		}

        /// <summary>
        /// The SAF-DX unit's sensible cooling with the supply air of the chosen HRV; 0 without one.
        /// </summary>
        private double getSAFDXSensible(double coolingCap)
        {
            // then check HRV and do supply air calcs to find out supply air temp!
            double sensCap = 0;
            // Any failure in the supply-air or sensible lookup, including an airflow that does not
            // convert, returns 0.
            try
            {
                if (cboHRV.SelectedItem != null)
                {
                    HRVContainer selectedHRVContainer = (HRVContainer)cboHRV.SelectedItem;
                    if (!selectedHRVContainer.IsNewButton)
                    {
                        if (selectedHRVContainer.HRV_Object != null)
                        {

                            // The HRV efficiencies are divided by 100, as percentages turned into
                            // fractions, and mixed with the design cooling conditions to get the
                            // supply air dry bulb and then its wet bulb.
                            double supplyAirDB = SAFDXCalcs.SupplyAirDB(cSystem.designConditions.cooling.outdoorDryBulb, cSystem.designConditions.cooling.indoorDryBulb,
                                Convert.ToDouble(selectedHRVContainer.HRV_Object.TempExchangeEfficiency / 100));
                            double? supplyAirWB = SAFDXCalcs.SupplyAirWB(cSystem.designConditions.cooling.outdoorDryBulb, cSystem.designConditions.cooling.outdoorWetBulb,
                                cSystem.designConditions.cooling.indoorDryBulb, cSystem.designConditions.cooling.indoorWetBulb,
                                supplyAirDB, Convert.ToDouble(selectedHRVContainer.HRV_Object.EnthalpyEfficiency / 100));

                            // A null wet bulb means no supply-air state was found, and the
                            // sensible capacity stays 0.
                            if (supplyAirWB != null)
                            {
                                sensCap = _project.projectSpace.peltetixData.getSAFDXSensible(
                                    Convert.ToSingle(coolingCap), Convert.ToInt32(tbAirflow.Text), cboModelName.Text,
                                    cSystem.designConditions.cooling, supplyAirDB, supplyAirWB.Value);
                            }
                        }                            
                    }
                }                    
            }
            catch
            {
            }
            return sensCap;
        }

		// Shows the nominal capacities of the chosen model, fan speed, airflow and HRV, as the
		// Load does, and checks the required capacities against them.
		private void updateNominalCapacities()
		{
			double coolingCap;
			double sensCap = 0;
			double heatingCap;
			if (_project.projectSpace.peltetixData.isIndoorUnitDX(cboModelName.Text))
			{
				coolingCap = _project.projectSpace.peltetixData.GetSAFDXCooling_NOMINAL(cboModelName.Text);
				heatingCap = _project.projectSpace.peltetixData.GetSAFDXHeating_NOMINAL(cboModelName.Text);
				// Cooling and heating share one try: if the cooling lookup throws, heating is not
				// looked up and both keep their nominal values.
				try
				{
					coolingCap = _project.projectSpace.peltetixData.GetSAFDXCooling(cboModelName.Text, Convert.ToInt32(tbAirflow.Text));
					heatingCap = _project.projectSpace.peltetixData.GetSAFDXHeating(cboModelName.Text, Convert.ToInt32(tbAirflow.Text));
				}
				catch
				{
				}
				sensCap = getSAFDXSensible(coolingCap);

				if (sensCap > 0)
					lbNomCooling.Text = _project.projectRegion.formatCapacity(Convert.ToSingle(coolingCap), true) + " / " + _project.projectRegion.formatCapacity(Convert.ToSingle(sensCap), true);
				else
					lbNomCooling.Text = _project.projectRegion.formatCapacity(Convert.ToSingle(coolingCap), true);
			}
			else
			{
				coolingCap = _project.projectSpace.peltetixData.getIndoorTC(cboModelName.Text, selectedFanSpeed());
				sensCap = _project.projectSpace.peltetixData.getIndoorSHCJapan(cboModelName.Text, selectedFanSpeed(), _project.superLinkVersion, _project.projectSpace.peltetixData.isIndoorUnitOA(cboModelName.Text));
				heatingCap = _project.projectSpace.peltetixData.getIndoorHeating(cboModelName.Text, selectedFanSpeed());
				lbNomCooling.Text = _project.projectRegion.formatCapacity(Convert.ToSingle(coolingCap), true) + " / " + _project.projectRegion.formatCapacity(Convert.ToSingle(sensCap), true);
			}
			lbNomHeating.Text = _project.projectRegion.formatCapacity(Convert.ToSingle(heatingCap), true);

			// Only boxes holding a number are checked; saveCapacity turns the shown value into the
			// stored unit before comparing, and a box that does not parse keeps its previous icon.
			float required;
			if (float.TryParse(tbTotalCooling.Text, out required))
				checkTC(_project.projectRegion.saveCapacity(required), coolingCap);
			if (float.TryParse(tbSensCooling.Text, out required))
				checkSH(_project.projectRegion.saveCapacity(required), sensCap);
			if (float.TryParse(tbTotalHeating.Text, out required))
				checkTH(_project.projectRegion.saveCapacity(required), heatingCap);
		}

		private void frmIndoorUnit_Shown(object sender, System.EventArgs e)
		{
			isShown = true;
		}

		// The changes below refresh the dialog only once it is shown; the Load fills it itself.
		private void cboModelType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Reloading the models selects a model, which fires the model handler; the layout then
			// follows the new type's SAF-DX status.
			loadModels();
			SetFormHeight();
		}

		private void cboModelName_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Skipping the same text avoids refreshing twice when the list is rebuilt around an
			// unchanged model.
			if (cboModelName.Text == previousModel)
			{
				return;
			}
			previousModel = cboModelName.Text;
			if (!isShown)
			{
				return;
			}
			// A new model has no stored panel, so the default panel of the new model is selected.
			populatePanels(null);
			comboPanelModel.Enabled = chkPanel.Checked;
			doFanSpeed(false);
			updateSoundData();
			CalcAirflowWarning();
			updateNominalCapacities();
		}

		private void cboFanSpeed_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			updateSoundData();
			if (!isShown)
			{
				return;
			}
			updateNominalCapacities();
		}

		/// <summary>
		/// The heading shows the unit number, a dot and the room name as typed.
		/// </summary>
		private void tbRoomname_TextChanged(object sender, System.EventArgs e)
		{
			lbIndoorUnitNo.Text = _indoor.unitNo.ToString() + ". " + tbRoomname.Text;
		}

		/// <summary>
		/// These three checks compare with the unit's stored capabilities; the nominal ones of a
		/// newly chosen model are checked by updateNominalCapacities.
		/// </summary>
		private void tbTotalCooling_TextChanged(object sender, System.EventArgs e)
		{
			float required;
			if (float.TryParse(tbTotalCooling.Text, out required))
			{
				checkTC(_project.projectRegion.saveCapacity(required), _indoor.coolingCapability);
			}
		}

		private void tbSensCooling_TextChanged(object sender, System.EventArgs e)
		{
			float required;
			if (float.TryParse(tbSensCooling.Text, out required))
			{
				checkSH(_project.projectRegion.saveCapacity(required), _indoor.sensibleCapability);
			}
		}

		private void tbTotalHeating_TextChanged(object sender, System.EventArgs e)
		{
			float required;
			if (float.TryParse(tbTotalHeating.Text, out required))
			{
				checkTH(_project.projectRegion.saveCapacity(required), _indoor.heatingCapability);
			}
		}

		private void btnSetRequirements_Click(object sender, System.EventArgs e)
		{
			// The group dialog gets the whole group's requirements: 3 units of 2.8 each give 8.4
			// cooling.
			int numIDU = paletteQty();
			using (frmGroupDuties frm = new frmGroupDuties())
			{
				frm.system = _system;
				frm.indoor = _indoor;
				frm.numIDU = numIDU;
				frm.requiredCooling = _indoor.requiredTotalCapacity * numIDU;
				frm.requiredSensible = _indoor.requiredSensibleCapacity * numIDU;
				frm.requiredHeating = _indoor.requiredHeatingCapacity * numIDU;
				if (frm.ShowDialog() == DialogResult.OK)
				{
					// the dialog hands back this unit's share
					tbTotalCooling.Text = _project.projectRegion.formatCapacity(frm.requiredCooling, false);
					tbSensCooling.Text = _project.projectRegion.formatCapacity(frm.requiredSensible, false);
					tbTotalHeating.Text = _project.projectRegion.formatCapacity(frm.requiredHeating, false);
				}
			}
		}

		// The pipe from the upstream component may not make the furthest run from the outdoor
		// unit longer than the outdoor unit allows.
		private void tbPipeFromComponent_TextChanged(object sender, System.EventArgs e)
		{
			float length;
			if (isShown && float.TryParse(tbPipeFromComponent.Text, out length))
			{
				// getFurthestLength is given the proposed length of this unit's pipe in stored
				// units.
				float furthestLength = _system.getFurthestLength(_indoor.id, _project.projectRegion.saveLength(length));
				picLengthWarning.Visible = furthestLength > _project.projectSpace.peltetixData.getOutdoorMaxOutdoorToIndoor(_system.ouModel);
			}
		}

		private void tbNoOfBends_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Only digits and control keys such as backspace are typed, so the box holds a whole
			// number for Convert.ToInt32 on OK.
			if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
			{
				e.Handled = true;
			}
		}

		// The height changes the total pipe run and whether the high-head allowance applies, as in
		// the indoor unit heights dialog.
		private void rdoAboveOU_CheckedChanged(object sender, System.EventArgs e)
		{
			float height;
			if (isShown && float.TryParse(tbMeters.Text, out height))
			{
				float newHeight = _project.projectRegion.saveLength(height);
				// Whether the high-head condition applies depends on this unit's new height, its
				// side of the outdoor unit and the model, and it decides which total pipe
				// allowance the outdoor unit gives.
				float pipeAllowance = _project.projectSpace.peltetixData.getOutdoorTotalPipeAllowance(_system.ouModel, _project.superLinkVersion, _system.IsHighheadConditionMethod(_indoor.id, newHeight, rdoAboveOU.Checked, cboModelName.Text));
				picHeightWarning.Visible = _system.getTotalPipeRun(newHeight, _indoor.id) > pipeAllowance;
			}
		}

		private void tbMeters_TextChanged(object sender, System.EventArgs e)
		{
			// A new height is checked by the same code as a change of side.
			rdoAboveOU_CheckedChanged(sender, e);
		}

		private void tbIUAddress_TextChanged(object sender, System.EventArgs e)
		{
			int address;
			// Text that is not an integer leaves the duplicate icon as it was.
			if (int.TryParse(tbIUAddress.Text, out address))
			{
				checkDuplicateIUAddress(address);
			}
			if (isShown)
			{
				CalculateMasterAddress();
			}
		}

		private void chkPanel_CheckedChanged(object sender, System.EventArgs e)
		{
			comboPanelModel.Enabled = chkPanel.Checked;
			if (isShown)
			{
				userClickedPanel = true;
			}
		}

		private void chkEnableMasterSlave_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!isShown)
			{
				return;
			}
			if (!chkEnableMasterSlave.Checked)
			{
				// Switching master/slave off also clears the master tick, which fires
				// chkMasterIU_CheckedChanged before the refresh below.
				chkMasterIU.Checked = false;
			}
			EnableDisableMasterSlave();
			CalculateMasterAddress();
		}

		private void chkMasterIU_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!isShown)
			{
				return;
			}
			EnableDisableMasterSlave();
			CalculateMasterAddress();
		}

		// "<NEW>" adds an HRV to the system through the HRV details dialog; if that is cancelled
		// the previous choice comes back.
		private void cboHRV_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Set while PopulateHRVList runs or while a cancelled "<NEW>" restores the previous
			// entry.
			if (disableHRVIndexChanged)
			{
				return;
			}
			HRVContainer selectedHRVContainer = (HRVContainer)cboHRV.SelectedItem;
			if (selectedHRVContainer != null && selectedHRVContainer.IsNewButton)
			{
				HRV hrv = new HRV();
				hrv.id = _system.getNextAvailableComponentID();
				// The item count includes "<NEW>", so with 2 HRVs listed the new one gets unit
				// number 3.
				hrv.UnitNo = cboHRV.Properties.Items.Count;
				using (Melvirix.Forms.TfrmHRV_Details frm = new Melvirix.Forms.TfrmHRV_Details())
				{
					frm.Init(_project, _system, hrv);
					if (frm.ShowDialog() == DialogResult.OK)
					{
						// The new HRV joins the piping components, and the list is rebuilt with it
						// selected; the rebuild runs with the flag set, so this handler does not
						// fire again.
						_system.pipingComponents.Add(hrv);
						PopulateHRVList(hrv.id);
					}
					else
					{
						disableHRVIndexChanged = true;
						cboHRV.SelectedIndex = previousSelectedHRVIndex;
						disableHRVIndexChanged = false;
					}
				}
			}
			else
			{
				previousSelectedHRVIndex = cboHRV.SelectedIndex;
			}
			if (isShown)
			{
				updateNominalCapacities();
			}
		}

		private void btnHRVDetails_Click(object sender, System.EventArgs e)
		{
			// The details button does nothing for "<NEW>" or an empty choice.
			HRVContainer selectedHRVContainer = (HRVContainer)cboHRV.SelectedItem;
			if (selectedHRVContainer != null && !selectedHRVContainer.IsNewButton)
			{
				using (Melvirix.Forms.TfrmHRV_Details frm = new Melvirix.Forms.TfrmHRV_Details())
				{
					frm.Init(_project, _system, selectedHRVContainer.HRV_Object);
					if (frm.ShowDialog() == DialogResult.OK)
					{
						// the efficiencies change the supply air and so the capacities
						updateNominalCapacities();
					}
				}
			}
		}

		private void tbAirflow_TextChanged(object sender, System.EventArgs e)
		{
			if (disableAirflowChange)
			{
				return;
			}
			// The warning updates even before the dialog is shown; the capacity refresh waits for
			// Shown.
			CalcAirflowWarning();
			if (isShown)
			{
				updateNominalCapacities();
			}
		}

		// Dragging a part from one grid and dropping it on the other selects or deselects it.
		private void gridView_MouseDown(object sender, MouseEventArgs e)
		{
			GridView view = (GridView)sender;
			downHitInfo = null;
			downHit_GC = null;
			DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo = view.CalcHitInfo(new Point(e.X, e.Y));
			// Only a left press on a data row can start a drag.
			if (e.Button == MouseButtons.Left && hitInfo.InRow)
			{
				downHitInfo = hitInfo;
				downHit_GC = view.GridControl;
			}
		}

		private void gridView_MouseMove(object sender, MouseEventArgs e)
		{
			GridView view = (GridView)sender;
			if (e.Button == MouseButtons.Left && downHitInfo != null)
			{
				Size dragSize = SystemInformation.DragSize;
				// The drag begins once the pointer leaves a rectangle of the system drag size
				// centred on the press point; the press data is then dropped so one press starts
				// one drag.
				Rectangle dragRect = new Rectangle(new Point(downHitInfo.HitPoint.X - dragSize.Width / 2, downHitInfo.HitPoint.Y - dragSize.Height / 2), dragSize);
				if (!dragRect.Contains(new Point(e.X, e.Y)))
				{
					object part = view.GetRow(downHitInfo.RowHandle);
					downHitInfo = null;
					if (part is OptionalPart)
					{
						view.GridControl.DoDragDrop(part, DragDropEffects.Move);
					}
				}
			}
		}

		private void gridControl_DragOver(object sender, DragEventArgs e)
		{
			// Dropping back onto the grid the drag came from is refused.
			if (e.Data.GetDataPresent(typeof(OptionalPart)) && sender != downHit_GC)
				e.Effect = DragDropEffects.Move;
			else
				e.Effect = DragDropEffects.None;
		}

		private void gridControl_DragDrop(object sender, DragEventArgs e)
		{
			OptionalPart part = (OptionalPart)e.Data.GetData(typeof(OptionalPart));
			// A drop on the selected-parts grid selects the part; a drop on the other grid
			// deselects it.
			if (sender == gridControl2)
			{
				bsOptionalParts.Remove(part);
				bsSelectedParts.Add(part);
			}
			else
			{
				bsSelectedParts.Remove(part);
				bsOptionalParts.Add(part);
			}
			downHit_GC = null;
		}

		// Writes the dialog back to the unit and to its palette row. The requirements of a grouped
		// unit were written by frmGroupDuties.
		/// <summary>
		/// The technical datasheets of the chosen model, as the optional parts' menus show theirs.
		/// </summary>
		private void btnPDF_Click(object sender, System.EventArgs e)
		{
			// Opens the print preview with only the chosen model listed for its technical
			// datasheet.
			using (frmPrintPreview printPreview = new frmPrintPreview())
			{
				printPreview._project = _project;
				printPreview.printTechPDFButton = true;
				printPreview.technicalModels.Add(cboModelName.Text);
				printPreview.ShowDialog();
			}
		}

		/// <summary>
		/// Writes every control back to the unit and updates its palette row. Empty requirement
		/// boxes store 0 and an empty master address stores -1; the requirements are skipped for a
		/// grouped unit. The airflow is kept only for a SAF-DX model without the airflow warning,
		/// and 0 otherwise. The HRV id is -1 when none or "&lt;NEW&gt;" is chosen, and the parts
		/// list is a new copy of the working list.
		/// </summary>
		private void btnOk_Click(object sender, System.EventArgs e)
		{
			bool grouped = paletteQty() > 1;

			_indoor.model = cboModelName.Text;
			_indoor.capacity = _project.projectSpace.peltetixData.getIndoorCapacityCode(cboModelName.Text);
			_indoor.fanspeed = selectedFanSpeed();
			_indoor.roomName = tbRoomname.Text;
			if (!grouped)
			{
				_indoor.requiredTotalCapacity = tbTotalCooling.Text == "" ? 0 : _project.projectRegion.saveCapacity(Convert.ToSingle(tbTotalCooling.Text));
				_indoor.requiredSensibleCapacity = tbSensCooling.Text == "" ? 0 : _project.projectRegion.saveCapacity(Convert.ToSingle(tbSensCooling.Text));
				_indoor.requiredHeatingCapacity = tbTotalHeating.Text == "" ? 0 : _project.projectRegion.saveCapacity(Convert.ToSingle(tbTotalHeating.Text));
			}
			_indoor.pipeLength = _project.projectRegion.saveLength(Convert.ToSingle(tbPipeFromComponent.Text));
			_indoor.bends = Convert.ToInt32(tbNoOfBends.Text);
			_indoor.aboveOutdoor = rdoAboveOU.Checked;
			_indoor.height = _project.projectRegion.saveLength(Convert.ToSingle(tbMeters.Text));
			_indoor.address = Convert.ToInt32(tbIUAddress.Text);

			_indoor.includePanel = chkPanel.Checked;
			if (comboPanelModel.SelectedItem != null)
			{
				// the item is the panel model, a space and its name
				_indoor.panelModel = ((string)comboPanelModel.SelectedItem).Split(' ')[0];
			}

			if (!_system.threePipe)
			{
				_indoor.enableMasterSlaveSetting2pipe = chkEnableMasterSlave.Checked;
				// The master/slave fields of a 3-pipe unit are left unchanged.
				_indoor.masterAddress2pipe = tbMasterIUAddress.Text == "" ? -1 : Convert.ToInt32(tbMasterIUAddress.Text);
			}
			if (chkEnableMasterSlave.Checked)
			{
				// The master tick is stored only while master/slave is enabled; otherwise isMaster
				// keeps its old value.
				_indoor.isMaster = chkMasterIU.Checked;
			}

			HRVContainer selectedHRVContainer = (HRVContainer)cboHRV.SelectedItem;
			if (selectedHRVContainer != null && !selectedHRVContainer.IsNewButton)
				_indoor.HRV_ID = selectedHRVContainer.HRV_Object.id;
			else
				_indoor.HRV_ID = -1;
			if (_project.projectSpace.peltetixData.isIndoorUnitDX(cboModelName.Text) && !airflowwarningset)
				_indoor.SAF_DX_Airflow = Convert.ToInt32(tbAirflow.Text);
			else
				_indoor.SAF_DX_Airflow = 0;

			_indoor.OptionParts = new System.Collections.Generic.List<TMHIData.OptionalPart>(_indoorParts);

			foreach (System.Data.DataRow rowItem in _system.palette.Tables["Palette"].Rows)
			{
				if ((int)rowItem["ID"] == _indoor.paletteID)
				{
					// BeginEdit and EndEdit make the changed columns one edit of the row.
					rowItem.BeginEdit();
					rowItem["RoomName"] = _indoor.roomName;
					rowItem["Type"] = _project.projectSpace.peltetixData.getIndoorTypeFromModel(_indoor.model);
					rowItem["ModelName"] = _indoor.model;
					// The palette keeps the translated fan speed text, not the FanSpeed value.
					rowItem["FanSpeed"] = cboFanSpeed.Text;
					rowItem["IUAdd"] = _indoor.address;
					rowItem["Capacity"] = Convert.ToInt32(_indoor.capacity);
					if (!grouped)
					{
						rowItem["TCCooling"] = _indoor.requiredTotalCapacity;
						rowItem["SHCCooling"] = _indoor.requiredSensibleCapacity;
						rowItem["TCHeating"] = _indoor.requiredHeatingCapacity;
					}
					rowItem.EndEdit();
				}
			}

			this.DialogResult = DialogResult.OK;
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Nothing has been written to the unit or the palette, so closing discards every
			// change, including parts moved between the grids.
			this.DialogResult = DialogResult.Cancel;
		}
    }
}
