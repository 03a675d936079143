using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Melvirix
{
    public partial class frmComponentSelect : Form
    {
        #region internal classes

        /// <summary>
        /// Pairs an outdoor unit with a SuperLink number; the values are stored unchecked.
        /// </summary>
        private class OUSL
        {
            public int OU { get; set; }
            public int SL { get; set; }

            public OUSL(int ou, int sl)
            {
                OU = ou;
                SL = sl;
            }
        }
        /// <summary>
        /// Like OUSL but also holds the pipe count chosen for that outdoor unit and line number.
        /// </summary>
        private class SelectedNumPipes
        {
            public int OU { get; set; }
            public int SL { get; set; }
            public int NumPipes { get; set; }

            public SelectedNumPipes(int ou, int sl, int numPipes)
            {
                OU = ou;
                SL = sl;
                NumPipes = numPipes;
            }
        }
        /// <summary>
        /// Exception used as a signal to carry records out of the throwing code; both lists start
        /// empty, so a catch handler must check counts instead of assuming entries exist.
        /// </summary>
        private class RemoveSize15sException : Exception
        {
            public List<OUSL> OUSL_List;
            public List<SelectedNumPipes> NumPipes_List;

            public RemoveSize15sException() : base()
            {
                OUSL_List = new List<OUSL>();
                NumPipes_List = new List<SelectedNumPipes>();
            }
        }
        #endregion

        private TPELTETIXData peltetixData;

        /// <summary>
        /// True when the schedule belongs to a project being created.
        /// </summary>
        public bool newProject;

        /// <summary>
        /// The project whose indoor units are scheduled; read back after OK.
        /// </summary>
        public TProject project;

        // Rows left free below the scheduled units, for new units.
        private const int freeRows = 20;

        // Address ranges: the SuperLink number, and the outdoor and indoor unit addresses on
        // SuperLink I and II.
        private const int maxSLAddress = 99;
        private const int maxOUAddressSL1 = 47;
        private const int maxOUAddressSL2 = 31;
        private const int maxIUAddressSL1 = 47;
        private const int maxIUAddressSL2 = 127;

        private TTranslator translator;
        private string oldValue = "";
        private bool updating;

        public frmComponentSelect(TPELTETIXData peltetixData)
        {
            InitializeComponent();

            this.peltetixData = peltetixData;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region rows

        private static bool isIndoorRow(DataRow row)
        {
            return row["RowType"] != DBNull.Value && (int)row["RowType"] == (int)TComponentType.indoor;
        }

        private static bool isInUse(DataRow row)
        {
            return row["InUse"] != DBNull.Value && (bool)row["InUse"];
        }

        // Group members have an Order that is not a multiple of 1000 (see buildIDUList).
        private static bool isMemberRow(DataRow row)
        {
            return row["Order"] != DBNull.Value && (long)row["Order"] % 1000 != 0;
        }

        private static string getText(DataRow row, string column)
        {
            return row[column] == DBNull.Value ? "" : row[column].ToString();
        }

        private static int getInt(DataRow row, string column)
        {
            return row[column] == DBNull.Value ? 0 : Convert.ToInt32(row[column]);
        }

        /// <summary>
        /// The head row of a row's group: the row whose Order is the row's Order rounded down to
        /// a multiple of 1000.
        /// </summary>
        private DataRow getBaseRow(DataRow row)
        {
            long remainder;
            long groupID = Math.DivRem((long)row["Order"], 1000, out remainder) * 1000;
            foreach (DataRow checkRow in dataSet1.Tables["Palette"].Rows)
            {
                if (checkRow.RowState != DataRowState.Deleted && (long)checkRow["Order"] == groupID)
                    return checkRow;
            }
            return row;
        }

        /// <summary>
        /// The member rows of a head row, by Order.
        /// </summary>
        private List<DataRow> getMemberRows(DataRow baseRow)
        {
            List<DataRow> members = new List<DataRow>();
            long order = (long)baseRow["Order"];
            foreach (DataRow checkRow in dataSet1.Tables["Palette"].Rows)
            {
                if (checkRow.RowState == DataRowState.Deleted || checkRow == baseRow)
                    continue;
                long checkOrder = (long)checkRow["Order"];
                if (checkOrder > order && checkOrder < order + 1000)
                    members.Add(checkRow);
            }
            members.Sort(delegate(DataRow a, DataRow b) { return ((long)a["Order"]).CompareTo((long)b["Order"]); });
            return members;
        }

        private FanSpeed getFanSpeed(string text)
        {
            if (text == project.projectSpace.translator.getString(27))
                return FanSpeed.fsUltraHigh;
            if (text == project.projectSpace.translator.getString(29))
                return FanSpeed.fsMedium;
            if (text == project.projectSpace.translator.getString(30))
                return FanSpeed.fsLow;
            return FanSpeed.fsHigh;
        }

        /// <summary>
        /// A capacity cell (display text in the region's units, "" for none) in kW.
        /// </summary>
        private float getCapacity(DataRow row, string column)
        {
            string text = getText(row, column);
            if (text == "")
                return 0;
            return project.projectRegion.saveCapacity(Convert.ToSingle(text));
        }

        private TSystem findSystem(int superlink, int ouAddress)
        {
            foreach (TSystem system in project.systems)
            {
                if (system.superlink == superlink && system.ouAddress == ouAddress)
                    return system;
            }
            return null;
        }

        private int maxOUAddress()
        {
            return project.superLinkVersion == 1 ? maxOUAddressSL1 : maxOUAddressSL2;
        }

        private int maxIUAddress()
        {
            return project.superLinkVersion == 1 ? maxIUAddressSL1 : maxIUAddressSL2;
        }

        /// <summary>
        /// True when another unit in use on the same SuperLink has the indoor address.
        /// </summary>
        private bool isIUAddressUsed(int superlink, int address, DataRow except)
        {
            foreach (DataRow row in dataSet1.Tables["Palette"].Rows)
            {
                if (row.RowState == DataRowState.Deleted || row == except || !isInUse(row) || !isIndoorRow(row))
                    continue;
                if (getInt(row, "SLAdd") == superlink && row["IUAdd"] != DBNull.Value && (int)row["IUAdd"] == address)
                    return true;
            }
            return false;
        }

        private int nextIUAddress(int superlink, DataRow except)
        {
            int address = 0;
            while (address < maxIUAddress() && isIUAddressUsed(superlink, address, except))
                address++;
            return address;
        }

        private int nextUnitNo()
        {
            int unitNo = 0;
            foreach (DataRow row in dataSet1.Tables["Palette"].Rows)
            {
                if (row.RowState != DataRowState.Deleted && row["UnitNo"] != DBNull.Value && (int)row["UnitNo"] > unitNo)
                    unitNo = (int)row["UnitNo"];
            }
            return unitNo + 1;
        }

        private long nextOrder()
        {
            long order = 0;
            foreach (DataRow row in dataSet1.Tables["Palette"].Rows)
            {
                if (row.RowState != DataRowState.Deleted && row["Order"] != DBNull.Value && (long)row["Order"] > order)
                    order = (long)row["Order"];
            }
            long remainder;
            return (Math.DivRem(order, 1000, out remainder) + 1) * 1000;
        }

        /// <summary>
        /// Adds empty indoor rows (not in use) at the end, on the first system's addresses,
        /// until freeRows of them follow the scheduled units.
        /// </summary>
        private void addFreeRows()
        {
            int free = 0;
            foreach (DataRow row in dataSet1.Tables["Palette"].Rows)
            {
                if (row.RowState != DataRowState.Deleted && !isInUse(row))
                    free++;
            }
            TSystem firstSystem = (TSystem)project.systems[0];
            for (; free < freeRows; free++)
            {
                DataRow row = dataSet1.Tables["Palette"].NewRow();
                row["RowType"] = (int)TComponentType.indoor;
                row["InUse"] = false;
                row["Order"] = nextOrder();
                row["RoomName"] = "";
                row["TCCooling"] = "";
                row["SHCCooling"] = "";
                row["TCHeating"] = "";
                row["Type"] = "";
                row["FanSpeed"] = "";
                row["ModelName"] = "";
                row["ExceptionType"] = "";
                row["ExceptionModel"] = "";
                row["SLAdd"] = firstSystem.superlink;
                row["OUAdd"] = firstSystem.ouAddress;
                dataSet1.Tables["Palette"].Rows.Add(row);
            }
        }

        /// <summary>
        /// A row whose model was chosen becomes a unit in use: it gets a unit number, an indoor
        /// address free on its SuperLink, a quantity of 1 and the high fan speed where it had
        /// none. A row whose model was cleared is no longer in use, and its members go.
        /// </summary>
        private void setInUse(DataRow row)
        {
            if (getText(row, "ModelName") != "")
            {
                if (!isInUse(row))
                {
                    row["InUse"] = true;
                    if (row["UnitNo"] == DBNull.Value)
                        row["UnitNo"] = nextUnitNo();
                    if (row["IUAdd"] == DBNull.Value)
                        row["IUAdd"] = nextIUAddress(getInt(row, "SLAdd"), row);
                }
                if (row["Qty"] == DBNull.Value || (int)row["Qty"] < 1)
                    row["Qty"] = 1;
                if (getText(row, "FanSpeed") == "")
                    row["FanSpeed"] = project.projectSpace.translator.getString(28);
            }
            else if (isInUse(row))
            {
                setQuantity(row, 1);
                row["InUse"] = false;
                row["Qty"] = DBNull.Value;
                row["UnitNo"] = DBNull.Value;
                row["IUAdd"] = DBNull.Value;
                row["correctedTC"] = "";
                row["correctedSHC"] = "";
                row["correctedHeating"] = "";
                row["Capacity"] = DBNull.Value;
            }
        }

        /// <summary>
        /// Adds or removes a head row's member rows so that the group holds qty units. New
        /// members take the next Orders after the group's last member.
        /// </summary>
        private void setQuantity(DataRow baseRow, int qty)
        {
            List<DataRow> members = getMemberRows(baseRow);
            for (int i = members.Count - 1; i >= qty - 1 && i >= 0; i--)
            {
                members[i].Delete();
                members.RemoveAt(i);
            }
            long order = members.Count > 0 ? (long)members[members.Count - 1]["Order"] : (long)baseRow["Order"];
            for (int i = members.Count; i < qty - 1; i++)
            {
                order++;
                DataRow row = dataSet1.Tables["Palette"].NewRow();
                row["RowType"] = (int)TComponentType.indoor;
                row["Order"] = order;
                row["InUse"] = true;
                row["UnitNo"] = nextUnitNo();
                row["SLAdd"] = getInt(baseRow, "SLAdd");
                row["OUAdd"] = getInt(baseRow, "OUAdd");
                row["IUAdd"] = nextIUAddress(getInt(baseRow, "SLAdd"), null);
                row["TCCooling"] = "";
                row["SHCCooling"] = "";
                row["TCHeating"] = "";
                row["ExceptionType"] = "";
                row["ExceptionModel"] = "";
                dataSet1.Tables["Palette"].Rows.Add(row);
                refreshDuties(row, baseRow);
            }
        }

        /// <summary>
        /// Refreshes a head row and its members after a change of the head row.
        /// </summary>
        private void refreshGroup(DataRow baseRow)
        {
            refreshDuties(baseRow, baseRow);
            foreach (DataRow member in getMemberRows(baseRow))
            {
                refreshDuties(member, baseRow);
            }
        }

        #endregion

        /// <summary>
        /// Recalculates the corrected duties of row against its group's base row.
        /// A member row takes its unit (type, fan speed, model, quantity), room and outdoor
        /// unit from the base row; the base row holds the group's required capacities. The
        /// corrected capacities are those its system worked out for the placed unit; for a unit
        /// not placed (or now of another model or fan speed) those of the model at its fan
        /// speed, for the project's SuperLink version; a SAF-DX unit's follow its airflow when
        /// the diagram holds it with one.
        /// </summary>
        public void refreshDuties(DataRow row, DataRow baseRow)
        {
            if (!isIndoorRow(row))
                return;

            if (row != baseRow)
            {
                row["Type"] = baseRow["Type"];
                row["FanSpeed"] = baseRow["FanSpeed"];
                row["ModelName"] = baseRow["ModelName"];
                row["Qty"] = baseRow["Qty"];
                row["RoomName"] = baseRow["RoomName"];
                row["SLAdd"] = baseRow["SLAdd"];
                row["OUAdd"] = baseRow["OUAdd"];
                row["ExceptionType"] = baseRow["ExceptionType"];
                row["ExceptionModel"] = baseRow["ExceptionModel"];
            }

            string model = getText(row, "ModelName");
            if (model == "")
            {
                row["correctedTC"] = "";
                row["correctedSHC"] = "";
                row["correctedHeating"] = "";
                row["Capacity"] = DBNull.Value;
                return;
            }

            FanSpeed fanSpeed = getFanSpeed(getText(row, "FanSpeed"));
            float cooling, sensible, heating;
            peltetixData.getIndoorCapacities(model, fanSpeed, getSAFDXAirflow(row), project.superLinkVersion, out cooling, out sensible, out heating);

            // a placed unit of the same model and fan speed has its system's corrected
            // capacities (design conditions, piping, connected units)
            TIndoor indoor = getPlacedIndoor(row);
            if (indoor != null && indoor.model == model && indoor.fanspeed == fanSpeed && indoor.correctedCooling > 0)
            {
                cooling = indoor.correctedCooling;
                sensible = indoor.correctedSensible;
                heating = indoor.correctedHeating;
            }

            row["correctedTC"] = project.projectRegion.formatCapacity(cooling, false);
            row["correctedSHC"] = project.projectRegion.formatCapacity(sensible, false);
            row["correctedHeating"] = project.projectRegion.formatCapacity(heating, false);
            row["Capacity"] = peltetixData.getIndoorCapacityCode(model);
        }

        /// <summary>
        /// The placed indoor unit of a row (its system's diagram holds it), or null.
        /// </summary>
        private TIndoor getPlacedIndoor(DataRow row)
        {
            if (row["SystemPaletteID"] == DBNull.Value || row["oldSLAdd"] == DBNull.Value || row["oldOUAdd"] == DBNull.Value)
                return null;
            TSystem system = findSystem((int)row["oldSLAdd"], (int)row["oldOUAdd"]);
            if (system == null)
                return null;
            foreach (object component in system.pipingComponents)
            {
                if (component is TIndoor && ((TIndoor)component).paletteID == (int)row["SystemPaletteID"])
                    return (TIndoor)component;
            }
            return null;
        }

        /// <summary>
        /// The airflow of the placed indoor unit of a row (0 when the row is not in a diagram).
        /// </summary>
        private int getSAFDXAirflow(DataRow row)
        {
            TIndoor indoor = getPlacedIndoor(row);
            return indoor == null ? 0 : indoor.SAF_DX_Airflow;
        }

        /// <summary>
        /// Shows the warning when a SAF-DX unit in use has no airflow set in the diagram.
        /// </summary>
        private void updateDXWarning()
        {
            bool missing = false;
            foreach (DataRow row in dataSet1.Tables["Palette"].Rows)
            {
                if (row.RowState != DataRowState.Deleted && isInUse(row) && isIndoorRow(row) && peltetixData.isIndoorUnitDX(getText(row, "ModelName")) && getSAFDXAirflow(row) == 0)
                    missing = true;
            }
            panelDXWarning.Visible = missing;
        }

        /// <summary>
        /// One Summary row per SuperLink and outdoor unit: the totals of the units' corrected
        /// capacities (in the region's units) and of their capacity codes.
        /// </summary>
        private void buildSummary()
        {
            DataTable summary = dataSet1.Tables["Summary"];
            summary.Clear();
            foreach (DataRow row in dataSet1.Tables["Palette"].Rows)
            {
                if (row.RowState == DataRowState.Deleted || !isInUse(row) || !isIndoorRow(row))
                    continue;
                DataRow summaryRow = null;
                foreach (DataRow checkRow in summary.Rows)
                {
                    if ((int)checkRow["SL"] == getInt(row, "SLAdd") && (int)checkRow["OU"] == getInt(row, "OUAdd"))
                        summaryRow = checkRow;
                }
                if (summaryRow == null)
                {
                    summaryRow = summary.NewRow();
                    summaryRow["SL"] = getInt(row, "SLAdd");
                    summaryRow["OU"] = getInt(row, "OUAdd");
                    summaryRow["TCCooling"] = 0f;
                    summaryRow["SHCCooling"] = 0f;
                    summaryRow["TCHeating"] = 0f;
                    summaryRow["IUCap"] = 0;
                    summaryRow["Order"] = summary.Rows.Count;
                    summary.Rows.Add(summaryRow);
                }
                if (getText(row, "correctedTC") != "")
                    summaryRow["TCCooling"] = (float)Math.Round((float)summaryRow["TCCooling"] + Convert.ToSingle(getText(row, "correctedTC")), 2);
                if (getText(row, "correctedSHC") != "")
                    summaryRow["SHCCooling"] = (float)Math.Round((float)summaryRow["SHCCooling"] + Convert.ToSingle(getText(row, "correctedSHC")), 2);
                if (getText(row, "correctedHeating") != "")
                    summaryRow["TCHeating"] = (float)Math.Round((float)summaryRow["TCHeating"] + Convert.ToSingle(getText(row, "correctedHeating")), 2);
                summaryRow["IUCap"] = (int)summaryRow["IUCap"] + getInt(row, "Capacity");
            }
        }

        private void frmComponentSelect_Load(object sender, EventArgs e)
        {
            translator = project.projectSpace.translator;

            this.Text = translator.getString(965);
            btnOk.Text = translator.getString(2);
            button2.Text = translator.getString(3);
            gridBand19.Caption = string.Format(translator.getString(1300), project.projectRegion.capacityUnit);
            gridBand8.Caption = gridBand19.Caption;
            gridBand2.Caption = translator.getString(46);
            gridBand12.Caption = translator.getString(375);
            gridBand5.Caption = translator.getString(49);
            gridBand13.Caption = translator.getString(49);
            gridBand10.Caption = translator.getString(49);
            gridBand6.Caption = translator.getString(50);
            gridBand17.Caption = translator.getString(50);
            gridBand11.Caption = translator.getString(50);
            gridBand7.Caption = translator.getString(126);
            colRoomName.Caption = translator.getString(444);
            colQty.Caption = translator.getString(59);

            comboFanSpeed.Items.Clear();
            comboFanSpeed.Items.AddRange(new object[] { translator.getString(27), translator.getString(28), translator.getString(29), translator.getString(30) });

            if (project.superLinkVersion == 1)
                lbSuperlinkVersion.Text = translator.getString(1301);
            else
                lbSuperlinkVersion.Text = translator.getString(1302);

            addFreeRows();
            gcComponentSelect.DataSource = dataSet1;
            gcComponentSelect.DataMember = "Palette";
            gridControl1.DataMember = "Summary";
            buildSummary();
        }

        private void frmComponentSelect_Shown(object sender, EventArgs e)
        {
            gvComponentSelect.FocusedRowHandle = 0;
            updateDXWarning();
            // A new project has nothing to keep: only an existing one is gated.
            if (!newProject)
                project.DisableAllControls(this, true);
        }

        private void frmComponentSelect_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Edits of a cancelled schedule are dropped.
            if (DialogResult != DialogResult.OK)
                dataSet1.RejectChanges();
        }

        /// <summary>
        /// Writes the schedule back to the project: every row in use goes to the palette of the
        /// system with its SuperLink and outdoor address (a new system is made for a new pair;
        /// in a new project the first pair takes the project's first system). A row keeps its
        /// palette row while it stays on its system; a placed unit follows the row's model, room,
        /// address and duties; a unit whose row left its system, or was removed, leaves the
        /// diagram for a free end.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (!gvComponentSelect.PostEditor())
                return;

            DataTable table = dataSet1.Tables["Palette"];
            List<DataRow> rows = new List<DataRow>();
            foreach (DataRow row in table.Rows)
            {
                if (row.RowState != DataRowState.Deleted && isInUse(row))
                    rows.Add(row);
            }
            rows.Sort(delegate(DataRow a, DataRow b)
            {
                int result = getInt(a, "SLAdd").CompareTo(getInt(b, "SLAdd"));
                if (result == 0)
                    result = getInt(a, "OUAdd").CompareTo(getInt(b, "OUAdd"));
                if (result == 0)
                    result = ((long)a["Order"]).CompareTo((long)b["Order"]);
                return result;
            });

            // the systems of the rows, made where missing; in a new project the first new pair
            // takes the project's first system
            Dictionary<DataRow, TSystem> targets = new Dictionary<DataRow, TSystem>();
            TSystem firstSystem = newProject ? (TSystem)project.systems[0] : null;
            bool firstSystemTaken = false;
            foreach (DataRow row in rows)
            {
                TSystem system = findSystem(getInt(row, "SLAdd"), getInt(row, "OUAdd"));
                if (system != null && system == firstSystem)
                    firstSystemTaken = true;
                if (system == null)
                {
                    if (firstSystem != null && !firstSystemTaken)
                    {
                        system = firstSystem;
                        firstSystemTaken = true;
                    }
                    else
                    {
                        system = project.NewSystem();
                    }
                    system.superlink = getInt(row, "SLAdd");
                    system.ouAddress = getInt(row, "OUAdd");
                }
                if (newProject)
                    system.autoPiping = chkAutoPiping.Checked;
                targets[row] = system;
            }

            // palette rows that left their system, or whose schedule row is gone (the schedule
            // lists the systems that have piping components, see frmMain.buildIDUList)
            foreach (TSystem system in project.systems)
            {
                if (system.pipingComponents.Count == 0)
                    continue;
                DataTable palette = system.palette.Tables["Palette"];
                for (int i = palette.Rows.Count - 1; i >= 0; i--)
                {
                    DataRow paletteRow = palette.Rows[i];
                    if (paletteRow.RowState == DataRowState.Deleted)
                        continue;
                    bool kept = false;
                    foreach (DataRow row in rows)
                    {
                        if (row["SystemPaletteID"] != DBNull.Value && (int)row["SystemPaletteID"] == (int)paletteRow["ID"]
                            && getInt(row, "oldSLAdd") == system.superlink && getInt(row, "oldOUAdd") == system.ouAddress && targets[row] == system)
                            kept = true;
                    }
                    if (!kept)
                    {
                        removeFromDiagram(system, (int)paletteRow["ID"]);
                        paletteRow.Delete();
                    }
                }
            }

            foreach (DataRow row in rows)
            {
                TSystem system = targets[row];
                DataTable palette = system.palette.Tables["Palette"];
                DataRow paletteRow = null;
                if (row["SystemPaletteID"] != DBNull.Value && getInt(row, "oldSLAdd") == system.superlink && getInt(row, "oldOUAdd") == system.ouAddress)
                {
                    foreach (DataRow checkRow in palette.Rows)
                    {
                        if (checkRow.RowState != DataRowState.Deleted && (int)checkRow["ID"] == (int)row["SystemPaletteID"])
                            paletteRow = checkRow;
                    }
                }
                bool added = paletteRow == null;
                if (added)
                {
                    paletteRow = palette.NewRow();
                    paletteRow["InDiagram"] = false;
                }

                DataRow baseRow = getBaseRow(row);
                int qty = baseRow["Qty"] == DBNull.Value ? 1 : Math.Max(1, (int)baseRow["Qty"]);
                paletteRow["RoomName"] = getText(row, "RoomName");
                paletteRow["TCCooling"] = saveCapacityText(baseRow, "TCCooling");
                paletteRow["SHCCooling"] = saveCapacityText(baseRow, "SHCCooling");
                paletteRow["TCHeating"] = saveCapacityText(baseRow, "TCHeating");
                if (isIndoorRow(row))
                {
                    string type = peltetixData.getIndoorTypeFromTypeName(getText(row, "Type"), translator);
                    if (type == "")
                        type = peltetixData.getIndoorTypeFromModel(getText(row, "ModelName"));
                    paletteRow["Type"] = type;
                    paletteRow["Qty"] = qty;
                }
                else
                {
                    paletteRow["Type"] = getText(row, "Type");
                }
                paletteRow["FanSpeed"] = getText(row, "FanSpeed");
                paletteRow["ModelName"] = getText(row, "ModelName");
                paletteRow["SLAdd"] = getInt(row, "SLAdd");
                paletteRow["OUAdd"] = getInt(row, "OUAdd");
                paletteRow["IUAdd"] = getInt(row, "IUAdd");
                paletteRow["RowType"] = row["RowType"];
                paletteRow["UnitNo"] = getInt(row, "UnitNo");
                paletteRow["Order"] = row["Order"];
                paletteRow["InUse"] = true;
                paletteRow["Capacity"] = row["Capacity"];
                if (added)
                    palette.Rows.Add(paletteRow);
                else if (paletteRow["InDiagram"] != DBNull.Value && (bool)paletteRow["InDiagram"])
                    updateDiagramUnit(system, paletteRow, baseRow, qty);
            }

            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// A capacity cell as the system palette keeps it: kW with a '.' decimal mark, "" for none.
        /// </summary>
        private string saveCapacityText(DataRow row, string column)
        {
            if (getText(row, column) == "")
                return "";
            return getCapacity(row, column).ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The placed unit of a palette row takes the row's model, room, address, unit number,
        /// fan speed, capacity code and its share of the group's required capacities.
        /// </summary>
        private void updateDiagramUnit(TSystem system, DataRow paletteRow, DataRow baseRow, int qty)
        {
            foreach (object component in system.pipingComponents)
            {
                TIndoor indoor = component as TIndoor;
                if (indoor == null || indoor.paletteID != (int)paletteRow["ID"])
                    continue;
                indoor.model = (string)paletteRow["ModelName"];
                indoor.roomName = (string)paletteRow["RoomName"];
                indoor.address = (int)paletteRow["IUAdd"];
                indoor.unitNo = (int)paletteRow["UnitNo"];
                indoor.fanspeed = getFanSpeed((string)paletteRow["FanSpeed"]);
                if (paletteRow["Capacity"] != DBNull.Value)
                    indoor.capacity = Convert.ToSingle(paletteRow["Capacity"]);
                indoor.requiredTotalCapacity = getCapacity(baseRow, "TCCooling") / qty;
                indoor.requiredSensibleCapacity = getCapacity(baseRow, "SHCCooling") / qty;
                indoor.requiredHeatingCapacity = getCapacity(baseRow, "TCHeating") / qty;
            }
        }

        /// <summary>
        /// A placed unit whose palette row goes is replaced in the tree by a free end.
        /// </summary>
        private void removeFromDiagram(TSystem system, int paletteID)
        {
            for (int i = 0; i < system.pipingComponents.Count; i++)
            {
                TIndoor indoor = system.pipingComponents[i] as TIndoor;
                if (indoor == null || indoor.paletteID != paletteID)
                    continue;
                TFreeEnd freeEnd = new TFreeEnd();
                freeEnd.id = indoor.id;
                freeEnd.parent = indoor.parent;
                freeEnd.order = indoor.order;
                freeEnd.system = indoor.system;
                system.pipingComponents[i] = freeEnd;
            }
        }

        /// <summary>
        /// A new project without a schedule: its first, empty system is kept as it is.
        /// </summary>
        private void btnSkip_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        private void btnImportExcel_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = translator.getString(300) + " (*.xlsx)|*.xlsx|" + translator.getString(299) + " (*.xls)|*.xls";
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                importExcel(dialog.FileName);
            }
        }

        /// <summary>
        /// Reads the schedule from the first sheet of a workbook laid out as the grid's columns:
        /// a header row, then one row per unit group with No., Room Name, required cooling
        /// total and sensible and heating total (in the region's units), Type (name or code),
        /// Fan Speed, Model, Qty, SL, OU and IU. A row without a model ends the list. The rows
        /// replace the rows not in use.
        /// </summary>
        private void importExcel(string fileName)
        {
            DataTable table = dataSet1.Tables["Palette"];
            updating = true;
            try
            {
                for (int i = table.Rows.Count - 1; i >= 0; i--)
                {
                    if (table.Rows[i].RowState != DataRowState.Deleted && !isInUse(table.Rows[i]))
                        table.Rows[i].Delete();
                }

                using (System.IO.FileStream stream = System.IO.File.Open(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                {
                    using (ExcelDataReader.IExcelDataReader reader = ExcelDataReader.ExcelReaderFactory.CreateReader(stream))
                    {
                        bool header = true;
                        while (reader.Read())
                        {
                            if (header)
                            {
                                header = false;
                                continue;
                            }
                            if (reader.FieldCount < 12 || reader.GetValue(7) == null || Convert.ToString(reader.GetValue(7)).Trim() == "")
                                break;

                            string model = Convert.ToString(reader.GetValue(7)).Trim();
                            string type = Convert.ToString(reader.GetValue(5)).Trim();
                            if (peltetixData.getIndoorTypeNameFromType(type, translator) != "")
                                type = peltetixData.getIndoorTypeNameFromType(type, translator);
                            if (type == "")
                                type = peltetixData.getIndoorTypeNameFromModel(model, translator);

                            DataRow row = table.NewRow();
                            row["RowType"] = (int)TComponentType.indoor;
                            row["Order"] = nextOrder();
                            row["InUse"] = false;
                            row["RoomName"] = Convert.ToString(reader.GetValue(1));
                            row["TCCooling"] = readExcelCapacity(reader.GetValue(2));
                            row["SHCCooling"] = readExcelCapacity(reader.GetValue(3));
                            row["TCHeating"] = readExcelCapacity(reader.GetValue(4));
                            row["Type"] = type;
                            row["FanSpeed"] = Convert.ToString(reader.GetValue(6)).Trim();
                            row["ModelName"] = model;
                            row["ExceptionType"] = "";
                            row["ExceptionModel"] = "";
                            row["SLAdd"] = reader.GetValue(9) == null ? 0 : Convert.ToInt32(reader.GetValue(9));
                            row["OUAdd"] = reader.GetValue(10) == null ? 0 : Convert.ToInt32(reader.GetValue(10));
                            if (reader.GetValue(11) != null)
                                row["IUAdd"] = Convert.ToInt32(reader.GetValue(11));
                            table.Rows.Add(row);
                            setInUse(row);
                            int qty = reader.GetValue(8) == null ? 1 : Convert.ToInt32(reader.GetValue(8));
                            row["Qty"] = Math.Max(1, qty);
                            setQuantity(row, (int)row["Qty"]);
                            refreshGroup(row);
                        }
                    }
                }
            }
            finally
            {
                updating = false;
            }
            addFreeRows();
            buildSummary();
            updateDXWarning();
        }

        private string readExcelCapacity(object value)
        {
            if (value == null || Convert.ToString(value).Trim() == "")
                return "";
            float display = Convert.ToSingle(value, System.Globalization.CultureInfo.InvariantCulture);
            return project.projectRegion.formatCapacity(project.projectRegion.saveCapacity(display), false);
        }

        /// <summary>
        /// Numbers the units again in the order of their SuperLink, outdoor unit and present
        /// order: head rows get Orders 1000, 2000 ..., members keep their place after their head,
        /// and unit numbers follow the new order.
        /// </summary>
        private void btnRearrange_Click(object sender, EventArgs e)
        {
            if (!gvComponentSelect.PostEditor())
                return;
            List<DataRow> heads = new List<DataRow>();
            List<DataRow> free = new List<DataRow>();
            foreach (DataRow row in dataSet1.Tables["Palette"].Rows)
            {
                if (row.RowState == DataRowState.Deleted || isMemberRow(row))
                    continue;
                if (isInUse(row))
                    heads.Add(row);
                else
                    free.Add(row);
            }
            heads.Sort(delegate(DataRow a, DataRow b)
            {
                int result = getInt(a, "SLAdd").CompareTo(getInt(b, "SLAdd"));
                if (result == 0)
                    result = getInt(a, "OUAdd").CompareTo(getInt(b, "OUAdd"));
                if (result == 0)
                    result = ((long)a["Order"]).CompareTo((long)b["Order"]);
                return result;
            });

            // the groups are taken before any Order changes
            List<List<DataRow>> groups = new List<List<DataRow>>();
            foreach (DataRow head in heads)
            {
                List<DataRow> group = getMemberRows(head);
                group.Insert(0, head);
                groups.Add(group);
            }

            updating = true;
            try
            {
                int unitNo = 1;
                long order = 0;
                foreach (List<DataRow> group in groups)
                {
                    order += 1000;
                    for (int i = 0; i < group.Count; i++)
                    {
                        group[i]["Order"] = order + i;
                        group[i]["UnitNo"] = unitNo++;
                    }
                }
                foreach (DataRow row in free)
                {
                    order += 1000;
                    row["Order"] = order;
                }
            }
            finally
            {
                updating = false;
            }
            buildSummary();
            gvComponentSelect.FocusedRowHandle = 0;
        }

        /// <summary>
        /// Prints the schedule in a preview of its own.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            gvComponentSelect.PostEditor();
            link1.ShowPreviewDialog();
        }

        /// <summary>
        /// The schedule as the grid shows it: a heading of the column captions under the Cooling
        /// and Heating bands, then a line for each row in use, across the page's printable width.
        /// </summary>
        private void link1_CreateDetailArea(object sender, DevExpress.XtraPrinting.CreateAreaEventArgs e)
        {
            DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] columns = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] { colUnitNo, colRoomName, colCoolingTC, colCoolingSHC, colHeatingTC, colModelType, colModelName, colQty, colSL, colOUAddress, colIUAddress };
            float[] x = new float[] { 0, 25, 125, 170, 228, 273, 408, 493, 518, 540, 565 };
            float ypos = 0;
            e.Graph.Font = TImages.printBold;
            e.Graph.DrawString(gridBand5.Caption, Color.Black, new RectangleF(x[2], ypos, x[4] - x[2], 14), DevExpress.XtraPrinting.BorderSide.None);
            e.Graph.DrawString(gridBand6.Caption, Color.Black, new RectangleF(x[4], ypos, x[5] - x[4], 14), DevExpress.XtraPrinting.BorderSide.None);
            ypos += 14;
            for (int i = 0; i < columns.Length; i++)
            {
                e.Graph.DrawString(columns[i].Caption, Color.Black, new RectangleF(x[i], ypos, (i + 1 < x.Length ? x[i + 1] : x[i] + 25) - x[i], 14), DevExpress.XtraPrinting.BorderSide.None);
            }
            ypos += 20;
            e.Graph.Font = TImages.printReg;
            foreach (DataRow row in dataSet1.Tables["Palette"].Rows)
            {
                if (row.RowState == DataRowState.Deleted || row["InUse"] == DBNull.Value || !(bool)row["InUse"])
                {
                    continue;
                }
                for (int i = 0; i < columns.Length; i++)
                {
                    e.Graph.DrawString(row[columns[i].FieldName].ToString(), Color.Black, new RectangleF(x[i], ypos, (i + 1 < x.Length ? x[i + 1] : x[i] + 25) - x[i], 14), DevExpress.XtraPrinting.BorderSide.None);
                }
                ypos += 14;
            }
        }

        private void gcComponentSelect_Click(object sender, EventArgs e)
        {
            // a click elsewhere in the grid ends the edit in progress
            gvComponentSelect.PostEditor();
        }

        /// <summary>
        /// Copy needs a unit in the focused row, Clear a cell the user may edit there.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            DataRow row = gvComponentSelect.GetFocusedDataRow();
            if (row == null)
            {
                e.Cancel = true;
                return;
            }
            copyToolStripMenuItem.Enabled = isInUse(row) && isIndoorRow(row) && !isMemberRow(row);
            clearToolStripMenuItem.Enabled = canEdit(row, gvComponentSelect.FocusedColumn);
        }

        private bool canEdit(DataRow row, DevExpress.XtraGrid.Columns.GridColumn column)
        {
            if (column == null || !column.OptionsColumn.AllowEdit || column == colUnitNo)
                return false;
            if (!isIndoorRow(row))
                return false;
            if (isMemberRow(row))
                return column == colIUAddress;
            return true;
        }

        /// <summary>
        /// Copies the focused unit (room, duties, type, fan speed, model, addresses but one unit)
        /// into the first free row, with its own indoor address.
        /// </summary>
        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataRow source = gvComponentSelect.GetFocusedDataRow();
            if (source == null)
                return;
            DataRow target = null;
            foreach (DataRow row in dataSet1.Tables["Palette"].Rows)
            {
                if (target == null && row.RowState != DataRowState.Deleted && !isInUse(row) && !isMemberRow(row))
                    target = row;
            }
            if (target == null)
                return;
            updating = true;
            try
            {
                target["RoomName"] = source["RoomName"];
                target["TCCooling"] = source["TCCooling"];
                target["SHCCooling"] = source["SHCCooling"];
                target["TCHeating"] = source["TCHeating"];
                target["Type"] = source["Type"];
                target["FanSpeed"] = source["FanSpeed"];
                target["ModelName"] = source["ModelName"];
                target["ExceptionType"] = source["ExceptionType"];
                target["ExceptionModel"] = source["ExceptionModel"];
                target["SLAdd"] = source["SLAdd"];
                target["OUAdd"] = source["OUAdd"];
                setInUse(target);
                refreshGroup(target);
            }
            finally
            {
                updating = false;
            }
            addFreeRows();
            buildSummary();
            updateDXWarning();
        }

        /// <summary>
        /// Empties the focused cell, as if the user had deleted its text.
        /// </summary>
        private void clearToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DevExpress.XtraGrid.Columns.GridColumn column = gvComponentSelect.FocusedColumn;
            DataRow row = gvComponentSelect.GetFocusedDataRow();
            if (row == null || !canEdit(row, column))
                return;
            if (row.Table.Columns[column.FieldName].DataType == typeof(string))
                gvComponentSelect.SetFocusedRowCellValue(column, "");
            else
                gvComponentSelect.SetFocusedRowCellValue(column, DBNull.Value);
        }

        /// <summary>
        /// Withdrawn types and models (ExceptionType, ExceptionModel) show in red.
        /// </summary>
        private void gvComponentSelect_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            DataRow row = gvComponentSelect.GetDataRow(e.RowHandle);
            if (row == null)
                return;
            if (e.Column == colModelType && getText(row, "ExceptionType") != "")
                e.Appearance.ForeColor = System.Drawing.Color.Red;
            if (e.Column == colModelName && getText(row, "ExceptionModel") != "" && getText(row, "ExceptionModel") == getText(row, "ModelName"))
                e.Appearance.ForeColor = System.Drawing.Color.Red;
        }

        /// <summary>
        /// Member rows only take their own indoor address; the rest of a member's unit is its
        /// head row's.
        /// </summary>
        private void gvComponentSelect_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            DataRow row = gvComponentSelect.GetDataRow(e.FocusedRowHandle);
            bool locked = row == null || isMemberRow(row) || !isIndoorRow(row);
            edRoomName.ReadOnly = locked;
            edTC.ReadOnly = locked;
            edSHC.ReadOnly = locked;
            edTCHeating.ReadOnly = locked;
            comboType.ReadOnly = locked;
            comboFanSpeed.ReadOnly = locked;
            comboModels.ReadOnly = locked;
            comboQty.ReadOnly = locked;
            edSLAddress.ReadOnly = locked;
            edOUAddress.ReadOnly = locked;
            updateDXWarning();
        }

        /// <summary>
        /// A choice in a list counts at once.
        /// </summary>
        private void gvComponentSelect_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (e.Column == colModelType || e.Column == ColFanSpeed || e.Column == colModelName || e.Column == colQty)
                gvComponentSelect.PostEditor();
        }

        private void gvComponentSelect_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (updating)
                return;
            DataRow row = gvComponentSelect.GetDataRow(e.RowHandle);
            if (row == null)
                return;
            updating = true;
            try
            {
                if (e.Column == colModelType)
                {
                    // another type: the model is chosen again
                    row["ModelName"] = "";
                    if (getText(row, "ExceptionType") != getText(row, "Type"))
                        row["ExceptionType"] = "";
                    setInUse(row);
                }
                else if (e.Column == colModelName)
                {
                    if (getText(row, "ExceptionModel") != getText(row, "ModelName"))
                        row["ExceptionModel"] = "";
                    if (getText(row, "Type") == "")
                        row["Type"] = peltetixData.getIndoorTypeNameFromModel(getText(row, "ModelName"), translator);
                    setInUse(row);
                }
                else if (e.Column == colQty)
                {
                    if (row["Qty"] == DBNull.Value || (int)row["Qty"] < 1)
                        row["Qty"] = 1;
                    setQuantity(row, (int)row["Qty"]);
                }
                else if ((e.Column == colCoolingTC || e.Column == colCoolingSHC || e.Column == colHeatingTC) && getText(row, e.Column.FieldName) != "")
                {
                    // shown as the region shows capacities
                    row[e.Column.FieldName] = project.projectRegion.formatCapacity(getCapacity(row, e.Column.FieldName), false);
                }
                else if (e.Column == colSL && isInUse(row) && isIUAddressUsed(getInt(row, "SLAdd"), getInt(row, "IUAdd"), row))
                {
                    // the unit's indoor address is taken on its new SuperLink
                    row["IUAdd"] = nextIUAddress(getInt(row, "SLAdd"), row);
                }
                if (isMemberRow(row))
                    refreshDuties(row, getBaseRow(row));
                else
                    refreshGroup(row);
                addFreeRows();
            }
            finally
            {
                updating = false;
            }
            buildSummary();
            updateDXWarning();
        }

        private void gvComponentSelect_RowUpdated(object sender, DevExpress.XtraGrid.Views.Base.RowObjectEventArgs e)
        {
            buildSummary();
        }

        /// <summary>
        /// A refused value: its reason shows in a translated message box.
        /// </summary>
        private void gvComponentSelect_InvalidValueException(object sender, DevExpress.XtraEditors.Controls.InvalidValueExceptionEventArgs e)
        {
            e.WindowCaption = translator.getString(155);
            e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.DisplayError;
        }

        /// <summary>
        /// The row's withdrawn type is drawn grey in the list.
        /// </summary>
        private void comboType_DrawItem(object sender, DevExpress.XtraEditors.ListBoxDrawItemEventArgs e)
        {
            DataRow row = gvComponentSelect.GetFocusedDataRow();
            if (row != null && getText(row, "ExceptionType") != "" && Convert.ToString(e.Item) == peltetixData.getIndoorTypeNameFromType(getText(row, "ExceptionType"), translator))
                e.Appearance.ForeColor = System.Drawing.Color.Gray;
        }

        private void comboType_QueryPopUp(object sender, CancelEventArgs e)
        {
            DataRow row = gvComponentSelect.GetFocusedDataRow();
            e.Cancel = row == null || isMemberRow(row) || !isIndoorRow(row);
        }

        private void comboType_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            gvComponentSelect.PostEditor();
        }

        /// <summary>
        /// Only listed types can be chosen.
        /// </summary>
        private void comboType_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            e.Cancel = e.NewValue == null || comboType.Items.IndexOf(e.NewValue) < 0;
        }

        /// <summary>
        /// A type code (from an imported sheet) shows as its name.
        /// </summary>
        private void comboType_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.ConvertEditValueEventArgs e)
        {
            string name = peltetixData.getIndoorTypeNameFromType(Convert.ToString(e.Value), project.projectSpace.translator);
            if (name != "")
            {
                e.DisplayText = name;
                e.Handled = true;
            }
        }

        /// <summary>
        /// The types offered, as the indoor unit dialog lists them: hidden types are left out
        /// unless they are the row's own (withdrawn) type, SAF-DX is not offered on SuperLink I,
        /// and a type needs models in the project's mode.
        /// </summary>
        private void comboType_Enter(object sender, EventArgs e)
        {
            DataRow row = gvComponentSelect.GetFocusedDataRow();
            string exceptionType = row == null ? "" : getText(row, "ExceptionType");
            comboType.Items.Clear();
            foreach (DataRow typeRow in peltetixData.dsPELTETIXData.Tables["IndoorTypes"].Rows)
            {
                string type = (string)typeRow["Type"];
                bool normalView = true;
                if (exceptionType == "" || type != exceptionType)
                {
                    if (typeRow["Hidden"] != DBNull.Value && ((string)typeRow["Hidden"]).ToLower() == "yes")
                        normalView = false;
                }
                if (type == "SAF-DX" && project.superLinkVersion == 1)
                    normalView = false;
                if (normalView && peltetixData.getIndoorModels(type, project.ProjectMode).Rows.Count > 0)
                    comboType.Items.Add(translator.getString(Convert.ToInt32((string)typeRow["TranslationID"])));
            }
        }

        private void comboFanSpeed_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            gvComponentSelect.PostEditor();
        }

        private void comboFanSpeed_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            DataRow row = gvComponentSelect.GetFocusedDataRow();
            e.Cancel = row == null || isMemberRow(row) || !isIndoorRow(row);
        }

        /// <summary>
        /// A fan speed kept by its FanSpeed name (fsHigh ...) shows as its translated text.
        /// </summary>
        private void comboFanSpeed_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.ConvertEditValueEventArgs e)
        {
            string text = Convert.ToString(e.Value);
            int[] ids = new int[] { 27, 28, 29, 30 };
            FanSpeed[] speeds = new FanSpeed[] { FanSpeed.fsUltraHigh, FanSpeed.fsHigh, FanSpeed.fsMedium, FanSpeed.fsLow };
            for (int i = 0; i < speeds.Length; i++)
            {
                if (text == speeds[i].ToString())
                {
                    e.DisplayText = project.projectSpace.translator.getString(ids[i]);
                    e.Handled = true;
                }
            }
        }

        private void comboFanSpeed_Enter(object sender, EventArgs e)
        {
            comboFanSpeed.Items.Clear();
            comboFanSpeed.Items.AddRange(new object[] { translator.getString(27), translator.getString(28), translator.getString(29), translator.getString(30) });
        }

        /// <summary>
        /// Withdrawn models are drawn grey in the list.
        /// </summary>
        private void comboModels_DrawItem(object sender, DevExpress.XtraEditors.ListBoxDrawItemEventArgs e)
        {
            if (!peltetixData.isIndoorUnitAvailable(Convert.ToString(e.Item)))
                e.Appearance.ForeColor = System.Drawing.Color.Gray;
        }

        private void comboModels_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            gvComponentSelect.PostEditor();
        }

        /// <summary>
        /// A withdrawn model can only stay on the row that has it.
        /// </summary>
        private void comboModels_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            DataRow row = gvComponentSelect.GetFocusedDataRow();
            string model = Convert.ToString(e.NewValue);
            e.Cancel = row == null || (!peltetixData.isIndoorUnitAvailable(model) && model != getText(row, "ExceptionModel"));
        }

        /// <summary>
        /// The models of the row's type in the project's mode; a withdrawn model only for the
        /// row that has it.
        /// </summary>
        private void comboModels_Enter(object sender, EventArgs e)
        {
            DataRow row = gvComponentSelect.GetFocusedDataRow();
            comboModels.Items.Clear();
            if (row == null)
                return;
            string type = peltetixData.getIndoorTypeFromTypeName(getText(row, "Type"), translator);
            if (type == "")
                type = getText(row, "Type");
            foreach (DataRow modelRow in peltetixData.getIndoorModels(type, project.ProjectMode).Rows)
            {
                string model = (string)modelRow["Model"];
                if (peltetixData.isIndoorUnitAvailable(model) || model == getText(row, "ExceptionModel"))
                    comboModels.Items.Add(model);
            }
        }

        /// <summary>
        /// Only a head row with a model sets a quantity.
        /// </summary>
        private void comboQty_QueryPopUp(object sender, CancelEventArgs e)
        {
            DataRow row = gvComponentSelect.GetFocusedDataRow();
            e.Cancel = row == null || isMemberRow(row) || !isIndoorRow(row) || getText(row, "ModelName") == "";
        }

        private void comboQty_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            gvComponentSelect.PostEditor();
        }

        private void comboQty_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            DataRow row = gvComponentSelect.GetFocusedDataRow();
            e.Cancel = row == null || isMemberRow(row) || getText(row, "ModelName") == "";
        }

        private void edRoomName_Enter(object sender, EventArgs e)
        {
            rememberValue(sender);
        }

        /// <summary>
        /// Keeps the value a cell had when its editor opened, and selects it for typing over.
        /// </summary>
        private void rememberValue(object sender)
        {
            DevExpress.XtraEditors.TextEdit editor = (DevExpress.XtraEditors.TextEdit)sender;
            oldValue = editor.Text;
            editor.SelectAll();
        }

        private void edTC_Enter(object sender, EventArgs e)
        {
            rememberValue(sender);
        }

        /// <summary>
        /// A capacity is empty or a number not below 0; the total cooling not below the
        /// sensible cooling.
        /// </summary>
        private void edTC_Validating(object sender, CancelEventArgs e)
        {
            DevExpress.XtraEditors.TextEdit editor = (DevExpress.XtraEditors.TextEdit)sender;
            // a value left as it was passes
            if (editor.Text == oldValue)
                return;
            DataRow row = gvComponentSelect.GetFocusedDataRow();
            float total;
            if (!checkCapacity(editor, e, out total) || row == null || editor.Text == "")
                return;
            if (getText(row, "SHCCooling") != "" && Convert.ToSingle(getText(row, "SHCCooling")) > total)
            {
                editor.ErrorText = translator.getString(1303);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// False, with the reason on the editor, when the text is neither empty nor a number
        /// not below 0.
        /// </summary>
        private bool checkCapacity(DevExpress.XtraEditors.TextEdit editor, CancelEventArgs e, out float value)
        {
            value = 0;
            if (editor.Text == "")
                return true;
            if (!float.TryParse(editor.Text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.CurrentCulture, out value))
            {
                editor.ErrorText = translator.getString(153);
                e.Cancel = true;
                return false;
            }
            if (value < 0)
            {
                editor.ErrorText = translator.getString(154);
                e.Cancel = true;
                return false;
            }
            return true;
        }

        private void edSHC_Enter(object sender, EventArgs e)
        {
            rememberValue(sender);
        }

        private void edSHC_Validating(object sender, CancelEventArgs e)
        {
            DevExpress.XtraEditors.TextEdit editor = (DevExpress.XtraEditors.TextEdit)sender;
            // a value left as it was passes
            if (editor.Text == oldValue)
                return;
            DataRow row = gvComponentSelect.GetFocusedDataRow();
            float sensible;
            if (!checkCapacity(editor, e, out sensible) || row == null || editor.Text == "")
                return;
            if (getText(row, "TCCooling") == "" || sensible > Convert.ToSingle(getText(row, "TCCooling")))
            {
                editor.ErrorText = translator.getString(1303);
                e.Cancel = true;
            }
        }

        private void edTCHeating_Enter(object sender, EventArgs e)
        {
            rememberValue(sender);
        }

        private void edTCHeating_Validating(object sender, CancelEventArgs e)
        {
            DevExpress.XtraEditors.TextEdit editor = (DevExpress.XtraEditors.TextEdit)sender;
            float heating;
            if (editor.Text != oldValue)
                checkCapacity(editor, e, out heating);
        }

        private void edSLAddress_Enter(object sender, EventArgs e)
        {
            rememberValue(sender);
        }

        /// <summary>
        /// False, with the reason on the editor, when the text is not a whole number in the
        /// address range 0 to max.
        /// </summary>
        private bool checkAddress(DevExpress.XtraEditors.TextEdit editor, CancelEventArgs e, int max, out int address)
        {
            if (!int.TryParse(editor.Text, out address) || address < 0 || address > max)
            {
                editor.ErrorText = string.Format(translator.getString(1304), 0, max);
                e.Cancel = true;
                return false;
            }
            return true;
        }

        private void edSLAddress_Validating(object sender, CancelEventArgs e)
        {
            DevExpress.XtraEditors.TextEdit editor = (DevExpress.XtraEditors.TextEdit)sender;
            int address;
            if (editor.Text != oldValue)
                checkAddress(editor, e, maxSLAddress, out address);
        }

        private void edOUAddress_Enter(object sender, EventArgs e)
        {
            rememberValue(sender);
        }

        private void edOUAddress_Validating(object sender, CancelEventArgs e)
        {
            DevExpress.XtraEditors.TextEdit editor = (DevExpress.XtraEditors.TextEdit)sender;
            int address;
            if (editor.Text != oldValue)
                checkAddress(editor, e, maxOUAddress(), out address);
        }

        /// <summary>
        /// An indoor address is in range and not used by another unit on the same SuperLink.
        /// </summary>
        private void edIUAddress_Validating(object sender, CancelEventArgs e)
        {
            DevExpress.XtraEditors.TextEdit editor = (DevExpress.XtraEditors.TextEdit)sender;
            DataRow row = gvComponentSelect.GetFocusedDataRow();
            int address;
            // the unit's own address, left as it was, passes (this editor has no Enter)
            if (row != null && editor.Text == getText(row, "IUAdd"))
                return;
            if (!checkAddress(editor, e, maxIUAddress(), out address) || row == null)
                return;
            if (isIUAddressUsed(getInt(row, "SLAdd"), address, row))
            {
                editor.ErrorText = string.Format(translator.getString(1305), address, getInt(row, "SLAdd"));
                e.Cancel = true;
            }
        }
    }
}
