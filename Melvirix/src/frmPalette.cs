/*
 * Shows the units of the current system's "Palette" table as TPaletteItem controls on panel1, and
 * takes indoor units dragged back from the diagram so they can be listed again. Assigning
 * currentSystem, or the form's Load, calls buildPalleteItem. That method returns every panel item
 * to palettePool, reads the rows whose InUse is true, and creates one item per row. An item is
 * hidden when its row's InDiagram is true, and reorderControls then lays the visible items out in
 * a grid. Dropping diagram indoors on panel1 replaces each one with a TFreeEnd, clears its row's
 * InDiagram flag, snapshots the system and rebuilds the canvas. parentMainForm, dsPalette and a
 * system must be set before any build runs.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Melvirix
{
    /// <summary>
    /// Summary description for frmPalette.
    /// </summary>
    public class frmPalette : System.Windows.Forms.Form
    {
        [DllImport("user32.dll")]
        private static extern int BringWindowToTop(int hWnd);

        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        /// <summary>
        /// Used only by FreezePainting, which sends WM_SETREDRAW to the form's own handle.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        /// <summary>
        /// Win32 redraw switch: wParam 0 suspends painting of the window, and 1 resumes it.
        /// </summary>
        private const int WM_SETREDRAW = 0xB;
        public const int HTCAPTION = 0x2;

        /// <summary>
        /// Set true at the start of every build and cleared when at least one item ends up visible.
        /// panel1_DragOver_1 refuses palette-item drags while it is false.
        /// </summary>
        private bool paletteEmpty;

        /// <summary>
        /// Canvas that receives drops via ComponentFieldToDiagram and is rebuilt after units are
        /// taken off the diagram.
        /// </summary>
        public TCanvas _currentCanvas; //var for main diagram/        item
        /// <summary>
        /// Must hold a "Palette" table with at least ID, UnitNo, InUse, InDiagram, Type, ModelName
        /// and RowType. InDiagram is the flag that decides whether a unit's item is shown.
        /// </summary>
        private System.Data.DataSet _dsPalette;         //dataset to store unit list
        /// <summary>
        /// Running top offset while items are created: it starts at 25 and grows by each item's
        /// 36-pixel height. reorderControls later replaces these positions.
        /// </summary>
        private int _currentY;
        private TSystem _currentSystem;                 //current system for this palette
        private TProject _currentProject;
        public frmMain parentMainForm;
        /// <summary>
        /// Filled by CopyDataset with a separate copy of dsPalette, so later edits to dsPalette
        /// rows do not show in it.
        /// </summary>
        public System.Data.DataSet copyiedDataset;      //Copyied dataset
        private TPipingObject droppedItem;
        private TDrawingComponent2[] droppedItems;
        /// <summary>
        /// Nesting counter behind FreezePainting; painting resumes only when it drops back to 0.
        /// </summary>
        private int paintFrozen = 0;

        public TSystem currentSystem                    //current SYstem
        {
            get { return _currentSystem; }
            // Assigning rebuilds the whole palette at once, so dsPalette and parentMainForm must
            // already be set.
            set
            {
                _currentSystem = value;
                buildPalleteItem();                             //build Pallete item
            }
        }

        /// <summary>
        /// Changes the system without a rebuild, so items on the panel keep their old system,
        /// systemID and data row until buildPalleteItem runs again.
        /// </summary>
        public void SetCurrentSystemAvoidingBuildPaletteItem(TSystem sys)
        {
            _currentSystem = sys;
        }

        public TProject currentProject                  //current project
        {
            get { return _currentProject; }
            set
            {
                _currentProject = value;
            }
        }

        public System.Data.DataSet dsPalette            //Dataset property for Palette
        {
            get { return _dsPalette; }
            set { _dsPalette = value; }
        }

        /// <summary>
        /// Detached TPaletteItem controls kept for reuse: buildPalleteItem puts every panel item
        /// here before clearing the panel, and getNewPaletteItem takes from the front.
        /// </summary>
        public System.Collections.ArrayList palettePool = new System.Collections.ArrayList();

        /// <summary>
        /// True while Shift is held down in this form; KeyPreview lets the form see the key before
        /// its child controls do.
        /// </summary>
        public bool selectMulti;
        public bool multidrag;
        /// <summary>
        /// Items toggled by item_Click and emptied by panel1_Click. The list drop in
        /// panel1_DragDrop uses its own local list of the same name, not this field.
        /// </summary>
        public System.Collections.ArrayList selection = new System.Collections.ArrayList();
        int currentX;
        int currentY;

        private System.ComponentModel.Container components = null;

        public System.Windows.Forms.Panel panel1;

        public frmPalette()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The palette is shown without taking the keyboard from the diagram, so that Shift still
        /// reaches the main window.
        /// </summary>
        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        /// <summary>
        /// Load runs before the form is first shown, so the panel is filled before it appears.
        /// </summary>
        private void frmPalette_Load(object sender, System.EventArgs e)
        {
            buildPalleteItem();                                                 //build unit in Palette
        }

        public void indoorUnitCount()
        {
            int i = 0;

            for (int j = 0; j <= this.Controls.Count - 1; j++)
            {
                if (this.Controls[j].GetType() == typeof(TPaletteItem))
                {
                    i++;
                }
            }
        }

        /// <summary>
        /// Reuses the oldest pooled item when one exists; otherwise it builds a blank item with id
        /// 0 and empty strings. Either way the caller must set every field it needs.
        /// </summary>
        public TPaletteItem getNewPaletteItem()
        {
            TPaletteItem result;
            if (palettePool.Count <= 0)
            {
                result = new TPaletteItem(0, "", "");
            }
            else
            {
                result = (TPaletteItem)palettePool[0];
                palettePool.Remove(result);
            }
            return result;
        }

        /// <summary>
        /// Places the visible items row by row. The column count is the form width divided by 175,
        /// but the step between columns is the item's own width plus a 6-pixel margin. Example:
        /// width 360 gives 2 columns, so items go to (6, 0), (w+6, 0), (6, h), and so on. A form
        /// narrower than 175 gives 0 columns; column then reaches 1, which is at least 0, so each
        /// item gets its own row. Hidden items take no cell.
        /// </summary>
        public void reorderControls()
        {
            int boundsWidth = this.Width;
            int boundsHeight = this.Height;

            int cellWidth = 175;
            int columnCount = boundsWidth / cellWidth;

            int column = 0;
            int row = 0;

            #region loop controls
            for (int i = 0; i < panel1.Controls.Count; i++)
            {
                if (panel1.Controls[i].GetType() == typeof(TPaletteItem))
                {
                    TPaletteItem palleteItem = (TPaletteItem)panel1.Controls[i];

                    if (palleteItem.Visible)
                    {
                        palleteItem.Left = column * (palleteItem.Width) + 6;
                        // Rows start at top 0, not at the 25 used while building.
                        palleteItem.Top = palleteItem.Height * (row);

                        column++;
                        if (column >= (columnCount))
                        {
                            column = 0;
                            row++;
                        }
                    }
                }
            }
            #endregion loop controls
        }

        /// <summary>
        /// Clears and redraws the highlight on every item but leaves the selection list as it is;
        /// panel1_Click clears both.
        /// </summary>
        public void deselectAll()
        {
            for (int i = 0; i <= panel1.Controls.Count - 1; i++)
            {
                if (panel1.Controls[i] is TPaletteItem)
                {
                    TPaletteItem item = (TPaletteItem)panel1.Controls[i];
                    item.selected = false;
                    item.drawSelected();
                }
            }
        }

        public void CopyDataset()       //Copy dataset from current Dataset
        {
            copyiedDataset = new System.Data.DataSet();
            copyiedDataset = _dsPalette.Copy();
        }

        /// <summary>
        /// Walks the rows in table order, looking for one with InDiagram false whose UnitNo matches
        /// a panel item, and makes every such matching item visible. bFind is checked at the top of
        /// the next iteration, so one row's items at most are revealed per call, even if they were
        /// already visible.
        /// </summary>
        public void updatePalette()         //update unit list from current opi file
        {
            System.Data.DataRow dataRow;
            bool bFind = false;

            for (int i = 0; i <= _dsPalette.Tables["Palette"].Rows.Count - 1; i++)      //loop for Rows count of Dataset
            {
                dataRow = _dsPalette.Tables["Palette"].Rows[i];                     //getdataRow
                if (bFind == true)                                                  //if find new unit
                {
                    break;
                }

                if (!(bool)dataRow["InDiagram"])                                      //if unit is not add to the main Diagram
                {
                    for (int j = 0; j <= panel1.Controls.Count - 1; j++)                  //loop for Controls
                    {
                        if (panel1.Controls[j] is TPaletteItem)                                  //if items is Palette item
                        {
                            TPaletteItem palletteItem = (TPaletteItem)panel1.Controls[j];              //get Palette Item
                            TIndoor indoorUnit = (TIndoor)palletteItem.itemPipingObject;          //get Room Unit
                            if ((int)dataRow["UnitNo"] == (int)palletteItem.itemDataRow["UnitNo"])    //compare UNit No
                            {
                                palletteItem.Visible = true;                                    //make visible
                                bFind = true;                                                       //find new unit
                            }
                        }
                    }
                }
            }

            reorderControls();      //re-order palette's items
        }

        /// <summary>
        /// Rebuilds the panel from dsPalette for the current system. It recycles the old items,
        /// picks the rows that are in use, creates and fills one item per row in sorted order, sets
        /// visibility from InDiagram, and lays the items out again. Everything after the title line
        /// runs inside a try whose catch is empty. The finally block always re-lays the panel out
        /// and resumes painting, even when creating an item throws part way through.
        /// </summary>
        public void buildPalleteItem()                                      //Build PAlette item
        {
            paletteEmpty = true;

            // Runs before the try, so a null parentMainForm or _currentSystem throws out of the
            // method instead of being swallowed.
            this.Text = parentMainForm.projectSpace.translator.getString(185) + ": " + _currentSystem.systemName.ToString();

            // Stops redraw while the panel is emptied and refilled; only takes effect when the
            // form is visible and has a handle.
            FreezePainting = true;		// stop redraw palette
            try
            {
                System.Data.DataRow dataRow;
                int loop;
                TPaletteItem item;

                // Unlinks each item from its system, row and piping object before pooling it, so a
                // reused item carries no stale data. The Contains check keeps an item from being
                // pooled twice.
                for (loop = 0; loop < this.panel1.Controls.Count; loop++)
                {
                    if (this.panel1.Controls[loop] is TPaletteItem)
                    {
                        item = (TPaletteItem)this.panel1.Controls[loop];

                        item.system = null;
                        item.systemID = -1;
                        item.palleteID = -1;
                        item.itemDataRow = null;
                        item.itemPipingObject = null;
                        item.selected = false;

                        if (!palettePool.Contains(item))
                        {
                            palettePool.Add(item);
                        }
                    }
                }

                // ControlCollection.Clear detaches the controls without disposing them, which
                // keeps the pooled items usable.
                this.panel1.Controls.Clear();
                _currentY = 25;

                ArrayList idsToLoad = new ArrayList();
                if (_dsPalette.Tables != null && _dsPalette.Tables["Palette"].Rows.Count > 0)
                {
                    using (var reader = _dsPalette.Tables["Palette"].CreateDataReader())
                    {
                        while (reader.Read())
                        {
                            // A DBNull InUse counts as not in use, so that row gets no item.
                            if (reader["InUse"] != System.DBNull.Value && (bool)reader["InUse"])
                            {
                                // Pairs each row's ID with its UnitNo for TSorter.sort. Items are
                                // then created in the order idsToLoad has after that call.
                                TSortItem sortItem = new TSortItem();
                                sortItem.id = (int)reader["ID"];
                                sortItem.value = (int)reader["UnitNo"];

                                idsToLoad.Add(sortItem);
                            }
                        }
                    }
                }

                TSorter.sort(idsToLoad);

                if (_dsPalette.Tables != null && idsToLoad.Count > 0)
                {
                    for (int ui = 0; ui < idsToLoad.Count; ui++)
                    {
                        TSortItem unit = (TSortItem)idsToLoad[ui];

                        // For each sorted entry, scans the table for the row with that ID and
                        // stops scanning after handling it.
                        for (int i = 0; i <= _dsPalette.Tables["Palette"].Rows.Count; i++)      //loop for Rows count of Dataset
                        {
                            dataRow = _dsPalette.Tables["Palette"].Rows[i];                     //getdataRow
                            if ((int)dataRow["ID"] == unit.id)
                            {
                                TPaletteItem newItem = getNewPaletteItem();                                //create Palette Item
                                newItem._type = dataRow["Type"].ToString();
                                newItem.model = dataRow["ModelName"].ToString();
                                // Only rows with a non-empty Type become items. For any other row,
                                // the freshly taken item goes back to the pool and no control is
                                // added.
                                if (dataRow["Type"].ToString() != "")                           //if room unit only
                                {
                                    newItem.isPalette = true;
                                    newItem.palleteID = System.Convert.ToInt32(dataRow["ID"]);
                                    newItem.systemID = _currentSystem.id;
                                    newItem.system = _currentSystem;
                                    newItem.itemDataRow = dataRow;

                                    // Builds the TIndoor the item drags onto the diagram. Each
                                    // nullable column is copied only when it is not DBNull, so a
                                    // missing value leaves the TIndoor's own default.
                                    TIndoor indoorUnit = new TIndoor();
                                    indoorUnit.model = newItem.model;
                                    indoorUnit.paletteID = (int)dataRow["ID"];

                                    /*the indoor units that belong to the opi file should have address property, because addIndoorUnitsToMasterRemoteControllers
                                    * do not create ri units for such indoor units
                                    for indoor units for the dialog they should already have address property from opi file, the other properties are not 
                                    important
                                    we add address property here, it will be also correct for the dialog. this will avoid later complex and even
                                    confusing code.*/
                                    if (newItem.itemDataRow["IUAdd"] != System.DBNull.Value)
                                    {
                                        indoorUnit.address = (int)(newItem.itemDataRow["IUAdd"]); //Floor Plan
                                    }

                                    if (newItem.itemDataRow["UnitNo"] != System.DBNull.Value)
                                    {
                                        indoorUnit.unitNo = (int)(newItem.itemDataRow["UnitNo"]); //Floor Plan
                                    }

                                    if (newItem.itemDataRow["RoomName"] != System.DBNull.Value)
                                    {
                                        indoorUnit.roomName = (string)(newItem.itemDataRow["RoomName"]);
                                    }

                                    if (newItem.itemDataRow["ModelName"] != System.DBNull.Value)
                                    {
                                        indoorUnit.model = (string)(newItem.itemDataRow["ModelName"]);
                                    }

                                    if (newItem.itemDataRow["Capacity"] != System.DBNull.Value)
                                    {
                                        indoorUnit.capacity = System.Convert.ToSingle(newItem.itemDataRow["Capacity"]);
                                    }

                                    var qty = 1;
                                    // Fan speed, quantity and required capacities are read only
                                    // for rows whose RowType equals TComponentType.indoor; other
                                    // rows keep the TIndoor defaults.
                                    if ((int)newItem.itemDataRow["RowType"] == (int)TComponentType.indoor)
                                    {
                                        if (newItem.itemDataRow["FanSpeed"] != System.DBNull.Value)
                                        {
                                            // Matches the row's text against translator strings
                                            // 27, 29 and 30; any other text, or DBNull, gives
                                            // fsHigh.
                                            if ((string)newItem.itemDataRow["FanSpeed"] == parentMainForm.projectSpace.translator.getString(27))
                                            {
                                                indoorUnit.fanspeed = FanSpeed.fsUltraHigh;
                                            }
                                            else if ((string)newItem.itemDataRow["FanSpeed"] == parentMainForm.projectSpace.translator.getString(29))
                                            {
                                                indoorUnit.fanspeed = FanSpeed.fsMedium;
                                            }
                                            else if ((string)newItem.itemDataRow["FanSpeed"] == parentMainForm.projectSpace.translator.getString(30))
                                            {
                                                indoorUnit.fanspeed = FanSpeed.fsLow;
                                            }
                                            else
                                            {
                                                indoorUnit.fanspeed = FanSpeed.fsHigh;
                                            }
                                        }
                                        else
                                            indoorUnit.fanspeed = FanSpeed.fsHigh;

                                        // Qty divides the required capacities below into a
                                        // per-unit share; DBNull means 1.
                                        if (newItem.itemDataRow["Qty"] == System.DBNull.Value)
                                            qty = 1;
                                        else
                                            qty = (int)newItem.itemDataRow["Qty"];

                                        // Each required capacity is 0 when its column is DBNull or
                                        // empty. Otherwise it is the stored text parsed by
                                        // Convert.ToSingle with the current culture, then divided
                                        // by qty. Example: TCCooling "10" with Qty 4 gives 2.5. A
                                        // Qty of 0 gives a float infinity.
                                        if (newItem.itemDataRow["TCCooling"] == System.DBNull.Value)
                                        {
                                            indoorUnit.requiredTotalCapacity = 0F;
                                        }
                                        else if ((string)newItem.itemDataRow["TCCooling"] == "")
                                        {
                                            indoorUnit.requiredTotalCapacity = 0F;
                                        }
                                        else
                                        {
                                            indoorUnit.requiredTotalCapacity = System.Convert.ToSingle((string)newItem.itemDataRow["TCCooling"]) / qty;
                                        }

                                        if (newItem.itemDataRow["SHCCooling"] == System.DBNull.Value)
                                        {
                                            indoorUnit.requiredSensibleCapacity = 0F;
                                        }
                                        else if ((string)newItem.itemDataRow["SHCCooling"] == "")
                                        {
                                            indoorUnit.requiredSensibleCapacity = 0F;
                                        }
                                        else
                                        {
                                            indoorUnit.requiredSensibleCapacity = System.Convert.ToSingle((string)newItem.itemDataRow["SHCCooling"]) / qty;
                                        }

                                        if (newItem.itemDataRow["TCHeating"] == System.DBNull.Value)
                                        {
                                            indoorUnit.requiredHeatingCapacity = 0F;
                                        }
                                        else if ((string)newItem.itemDataRow["TCHeating"] == "")
                                        {
                                            indoorUnit.requiredHeatingCapacity = 0F;
                                        }
                                        else
                                        {
                                            indoorUnit.requiredHeatingCapacity = System.Convert.ToSingle((string)newItem.itemDataRow["TCHeating"]) / qty;
                                        }

                                    }
                                    newItem.itemPipingObject = indoorUnit;

                                    // Picks the bitmap name: "SAF-DX" for those models, otherwise
                                    // getImageString's prefix. A DBNull model, or a null from
                                    // getImageString, leaves the name as just ".bmp", because
                                    // concatenating null adds nothing.
                                    String ImageString = "";

                                    if (dataRow["ModelName"] != System.DBNull.Value)
                                    {
                                        if (dataRow["ModelName"].ToString().Contains("SAF-DX"))
                                        {
                                            ImageString = "SAF-DX";
                                        }
                                        else
                                        {
                                            ImageString = getImageString(dataRow["ModelName"].ToString());
                                        }
                                    }

                                    newItem.compImage = TImages.getPaletteImage(ImageString + ".bmp");
                                    // A pooled item keeps its handler, so it is taken off before it is added.
                                    newItem.MouseDown -= new MouseEventHandler(this.item_MouseDown);
                                    newItem.MouseDown += new MouseEventHandler(this.item_MouseDown);
                                }
                                else
                                {
                                    palettePool.Add(newItem);
                                    break;
                                }

                                // Every item is 36 pixels high. initItem is called only after the
                                // type, model, row and piping object are set.
                                newItem.Height = 36;
                                newItem.Left = 0;                                               //set  location of Newitem
                                newItem.Top = _currentY;
                                newItem.tmpSystemID = _currentSystem.id;
                                _currentY += newItem.Height;
                                newItem.initItem();

                                // Units already on the diagram keep their item on the panel but
                                // hidden, so updatePalette can show it again later.
                                if (!(bool)dataRow["InDiagram"])
                                {
                                    newItem.Visible = true;
                                    paletteEmpty = false;
                                }
                                else
                                {
                                    newItem.Visible = false;
                                }

                                this.panel1.Controls.Add(newItem);                             //add newItem
                                break;
                            }
                        }
                    }
                }
                indoorUnitCount();
            }
            catch
            {
            }
            finally
            {
                // Runs on success and on a swallowed exception alike. Without it the panel could
                // stay frozen or keep stale positions.
                reorderControls();
                FreezePainting = false;
            }
        }

        /// <summary>
        /// Toggles one item in or out of the selection list and lets the item repaint itself. The
        /// Contains check keeps an item from being added twice.
        /// </summary>
        private void item_Click(object sender, System.EventArgs e)
        {
            TPaletteItem paletteItem = (TPaletteItem)sender;
            if (!paletteItem.selected)
            {
                paletteItem.selected = true;

                if (!selection.Contains(paletteItem))
                {
                    selection.Add(paletteItem);
                }
                paletteItem.updatePaletteItem();
            }
            else
            {
                paletteItem.selected = false;
                selection.Remove(paletteItem);
                paletteItem.updatePaletteItem();
            }
        }
        private void item_MouseDown(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Turns a model string into a palette image name. Two special model families are checked
        /// first, then the part of the name before the first digit is used.
        /// </summary>
        public string getImageString(string model)                           //compare unit type and image file string
        {
            int firstDigit = 0;
            // The order of these tests matters: a model that contains both FDU and FKXE6 returns
            // "FDU-F", even if it also contains FDUT.
            if (model.Contains("FDU") && model.Contains("FKXE6"))
            {
                return "FDU-F";
            }
            else if (model.Contains("FDUT") && model.Contains("KXE6"))
            {
                return "FDUT";
            }
            
            // Finds the index of the first character '0' to '9'; firstDigit stays 0 when there is
            // none.
            for (int i = 0; i <= model.Length - 1; i++)
            {
                if (model[i] == '0' || model[i] == '1' || model[i] == '2' || model[i] == '3' || model[i] == '4' || model[i] == '5' || model[i] == '6' || model[i] == '7' || model[i] == '8' || model[i] == '9')
                {
                    firstDigit = i;
                    break;
                }
            }


            // Keeps the prefix before the first digit and appends "A" unless it already ends in A
            // or is one of the four listed prefixes: "ABC25" gives "ABCA" and "FDK25" gives "FDK".
            // No digit at all, or a digit at index 0, leaves firstDigit at 0 and returns null.
            if (firstDigit > 0)
            {
                String newType = model.Substring(0, firstDigit);
                if (newType.Substring(newType.Length - 1) != "A" && newType != "FDUH" && newType != "FDFW" && newType != "FDK" && newType != "FDT")
                {
                    newType = newType + "A";
                }

                return newType;
            }

            return null;
        }

        /// <summary>
        /// Marks the first row with the item's UnitNo as being on the diagram and hides the item.
        /// The grid is not laid out again here, so the empty cell remains until a resize or
        /// rebuild.
        /// </summary>
        public void RemoveFromPallete(TPaletteItem pi)
        {
            System.Data.DataRow dataRow;
            for (int i = 0; i < _dsPalette.Tables["Palette"].Rows.Count; i++)      //loop for Rows count of Dataset
            {
                dataRow = _dsPalette.Tables["Palette"].Rows[i];                     //getdataRow
                if ((int)dataRow["UnitNo"] == (int)pi.itemDataRow["UnitNo"])
                {
                    dataRow.BeginEdit();
                    dataRow["InDiagram"] = true;
                    dataRow.EndEdit();
                    break;
                }
            }
            pi.Visible = false;
        }
        /// <summary>
        /// Clears InDiagram on the first row whose UnitNo equals the indoor's unitNo, so the next
        /// build shows that unit again. The cast runs before the try, so a component whose
        /// ParentObject is not a TIndoor throws to the caller. Failures during the row scan are
        /// swallowed.
        /// </summary>
        public void AddItemToPallete(TDrawingComponent2 di)
        {
            System.Data.DataRow dataRow;
            TIndoor indoor = (TIndoor)di.ParentObject;

            try
            {
                for (int i = 0; i < _dsPalette.Tables["Palette"].Rows.Count; i++)      //loop for Rows count of Dataset
                {
                    dataRow = _dsPalette.Tables["Palette"].Rows[i];                     //getdataRow

                    if (System.Convert.ToInt32(dataRow["UnitNo"]) == indoor.unitNo)
                    {
                        dataRow.BeginEdit();
                        dataRow["InDiagram"] = false;
                        dataRow.EndEdit();
                        break;
                    }
                }

            }
            catch
            {
            }
        }

        private void frmPalette_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
        }
        private void frmPalette_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
        }

        /// <summary>
        /// Column count depends on width, so every resize re-lays the grid out.
        /// </summary>
        private void frmPalette_Resize(object sender, System.EventArgs e)
        {
            reorderControls();
        }

        /// <summary>
        /// Hides rather than closes, so the palette keeps its items and state.
        /// </summary>
        private void tsHide_Click(object sender, System.EventArgs e)
        {
            this.Hide();
        }

        /// <summary>
        /// Same hide-only behaviour as the toolbar's hide button.
        /// </summary>
        private void barButtonItem2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.Hide();
        }

        /// <summary>
        /// Handles three kinds of drop: a palette item, one diagram component, or a list of diagram
        /// components. The last two remove indoors from the system and make them available on the
        /// palette again.
        /// </summary>
        private void panel1_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(TPaletteItem)))                           //if drag and droped item is TPaletteItem
            {
                TPaletteItem paletteItem = (TPaletteItem)e.Data.GetData(typeof(TPaletteItem));    //  Item 
                // Items built by this palette always have isPalette set, so only a non-palette
                // item carrying a TIndoor is passed to the canvas here; the palette is then
                // rebuilt.
                if ((!paletteItem.isPalette) && (paletteItem.itemPipingObject is TIndoor))
                {
                    _currentCanvas.ComponentFieldToDiagram(paletteItem, paletteItem.itemPipingObject, false);
                    buildPalleteItem();
                }
            }
            else if (e.Data.GetDataPresent(typeof(TDrawingComponent2)))              //if drag and droped componenet is TDrawingComponent
            {
                TDrawingComponent2 drawItem = (TDrawingComponent2)e.Data.GetData(typeof(TDrawingComponent2));      //get drawing componenet

                // if dragged item is an indoor
                if (drawItem.ParentObject is TIndoor)
                {
                    // Counts the system's other indoors, excluding the dragged one, that
                    // isIndoorUnitOA reports as OA. Removal is refused with dialog 677 when only
                    // OA units would remain and there are more than 2 of them. Example: 3 OA units
                    // left and no others means an error; 2 OA units left is allowed.
                    TIndoor selectedIndoor = (TIndoor)drawItem.ParentObject;

                    // check if the indoor can be deleted from
                    // the system, or if it's always needed for
                    // combination indoor count rules, etc
                    int oaCount = 0;
                    bool hasNonHCs = false;
                    for (int i = 0; i < _currentSystem.pipingComponents.Count; i++)
                    {
                        if (_currentSystem.pipingComponents[i] is TIndoor)
                        {
                            TIndoor indoor = (TIndoor)_currentSystem.pipingComponents[i];

                            if (indoor.id != selectedIndoor.id)
                            {
                                if (_currentSystem.project.projectSpace.peltetixData.isIndoorUnitOA(indoor.model))
                                {
                                    ++oaCount;
                                }
                                else
                                {
                                    hasNonHCs = true;
                                }
                            }
                        }
                    }

                    if (!hasNonHCs && oaCount > 2)
                    {
                        _currentSystem.project.projectSpace.translator.translateDialog(677, 97, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    ArrayList IDs = new ArrayList();
                    // Works out the system's totals as they would be without this unit.
                    // getTotalIDUCapacityCode gets an empty list, and its result is reduced by the
                    // indoor's capacity rounded by Convert.ToInt32. The unit count is reduced by
                    // one, and only then is the unit's id added to IDs for the size-15 check.
                    int totalIUCapacityCode = _currentSystem.getTotalIDUCapacityCode(IDs, 0) - Convert.ToInt32(selectedIndoor.capacity);
                    int IUCount = _currentSystem.getIDUCount() - 1;

                    IDs.Add(selectedIndoor.id);
                    bool containsSize15 = _currentSystem.PipeworkContainsSize15NonKXZ(IDs, false, "", true, false, null);

                    String message = "";
                    // Nothing changes unless the capacity and count check passes. The message
                    // returned by the check is not shown here.
                    if (_currentSystem.minimumCapacityCodeAndIndoorCountCheck(totalIUCapacityCode, IUCount, false, out message, containsSize15))
                    {
                        // Stands a TFreeEnd in the indoor's place, carrying over its id, order,
                        // system, parent, pipeLength and bends.
                        TFreeEnd fend = new TFreeEnd();
                        fend.id = selectedIndoor.id;
                        fend.order = selectedIndoor.order;
                        fend.system = selectedIndoor.system;
                        fend.parent = selectedIndoor.parent;
                        fend.pipeLength = selectedIndoor.pipeLength;
                        fend.bends = selectedIndoor.bends;

                        _currentSystem.pipingComponents.Remove(drawItem.ParentObject);

                        // If a remote controller uses this indoor as its master, every indoor
                        // linked to that controller gets controllerid 0 and the controller is
                        // removed. The break means one controller at most is removed.
                        for (int i = 0; i < _currentSystem.controllers.Count; i++)
                        {
                            if (((TRemoteController)_currentSystem.controllers[i]).masterIndoor == selectedIndoor.id)
                            { //ri must be removed

                                for (int j = 0; j < _currentSystem.pipingComponents.Count; j++)
                                {
                                    if (_currentSystem.pipingComponents[j] is TIndoor)
                                    {
                                        if (((TIndoor)_currentSystem.pipingComponents[j]).controllerid == ((TRemoteController)_currentSystem.controllers[i]).id)
                                        {
                                            ((TIndoor)_currentSystem.pipingComponents[j]).controllerid = 0;
                                        }
                                    }
                                }

                                _currentSystem.controllers.Remove(_currentSystem.controllers[i]);
                                break;
                            }
                        }

                        // The free end is added after the indoor is removed. The row is then
                        // flagged as off the diagram, and a snapshot is taken before the canvas is
                        // rebuilt. The palette panel itself is not rebuilt here.
                        _currentSystem.pipingComponents.Add(fend);
                        AddItemToPallete(drawItem);
                        _currentSystem.createSnapshot(true);
                        _currentCanvas.reBuild(false, -1);
                    }
                }
                else
                {

                    // Only indoors can be returned to the palette; any other component gets error
                    // dialog 480.
                    parentMainForm.projectSpace.translator.translateDialog(480, 97, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else if (e.Data.GetDataPresent(typeof(ArrayList)))
            {
                ArrayList selection = (ArrayList)e.Data.GetData(typeof(ArrayList));       //get drawing componenet
                bool proceed = true;
                // An empty list, or one that starts with a palette item, comes from the palette
                // itself and is ignored.
                if (selection.Count == 0 || (selection.Count > 0 && selection[0] is TPaletteItem)) proceed = false;//a palette item wasn't dragged here, skip

                if (proceed)
                {
                    ArrayList IDs = new ArrayList();
                    // Adds up the capacity and count of every indoor in the list. Each capacity is
                    // rounded on its own by Convert.ToInt32, so 5.6 and 2.8 give 6 + 3 = 9.
                    int totalRequestedCapacity = 0;
                    int totalRequestedUnits = 0;
                    // The loop casts each element to TDrawingComponent2, so a list holding any
                    // other type throws here.
                    foreach (TDrawingComponent2 item in selection)
                    {
                        if (item.ParentObject is TIndoor)
                        {
                            totalRequestedCapacity += Convert.ToInt32(((TIndoor)item.ParentObject).capacity);
                            totalRequestedUnits++;
                        }
                    }

                    int totalIUCapacityCode = _currentSystem.getTotalIDUCapacityCode(IDs, 0) - totalRequestedCapacity;
                    int IUCount = _currentSystem.getIDUCount() - totalRequestedUnits;

                    // IDs is filled only after the totals are computed, matching the single-item
                    // order.
                    foreach (TDrawingComponent2 drawItem in selection)
                    {
                        // if dragged item is an indoor
                        if (drawItem.ParentObject is TIndoor)
                        {
                            IDs.Add(((TIndoor)drawItem.ParentObject).id);
                        }
                    }

                    bool containsSize15 = _currentSystem.PipeworkContainsSize15NonKXZ(IDs, false, "", true, false, null);

                    String message = "";
                    // Decides for the whole group at once: either every indoor in the list is
                    // replaced by a free end or none is.
                    if (_currentSystem.minimumCapacityCodeAndIndoorCountCheck(totalIUCapacityCode, IUCount, false, out message, containsSize15))
                    {
                        foreach (TDrawingComponent2 drawItem in selection)
                        {
                            // if dragged item is an indoor
                            if (drawItem.ParentObject is TIndoor)
                            {
                                TIndoor selectedIndoor = (TIndoor)drawItem.ParentObject;

                                TFreeEnd fend = new TFreeEnd();
                                fend.id = selectedIndoor.id;
                                fend.order = selectedIndoor.order;
                                fend.system = selectedIndoor.system;
                                fend.parent = selectedIndoor.parent;
                                fend.pipeLength = selectedIndoor.pipeLength;
                                fend.bends = selectedIndoor.bends;

                                _currentSystem.pipingComponents.Remove(drawItem.ParentObject);

                                for (int i = 0; i < _currentSystem.controllers.Count; i++)
                                {
                                    if (((TRemoteController)_currentSystem.controllers[i]).masterIndoor == selectedIndoor.id)
                                    { //ri must be removed

                                        for (int j = 0; j < _currentSystem.pipingComponents.Count; j++)
                                        {
                                            if (_currentSystem.pipingComponents[j] is TIndoor)
                                            {
                                                if (((TIndoor)_currentSystem.pipingComponents[j]).controllerid == ((TRemoteController)_currentSystem.controllers[i]).id)
                                                {
                                                    ((TIndoor)_currentSystem.pipingComponents[j]).controllerid = 0;
                                                }
                                            }
                                        }

                                        _currentSystem.controllers.Remove(_currentSystem.controllers[i]);
                                        break;
                                    }
                                }

                                _currentSystem.pipingComponents.Add(fend);

                                AddItemToPallete(drawItem);

                            }
                        }

                        // Takes one snapshot and one canvas rebuild for the whole batch, not one
                        // per unit.
                        _currentSystem.createSnapshot(true);
                        _currentCanvas.reBuild(false, -1);
                    }
                }
            }
        }

        private void panel1_ControlRemoved(object sender, ControlEventArgs e)
        {
            reorderControls();
        }

        private void barButtonItem3_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.Hide();
        }

        private void panel1_DragOver(object sender, DragEventArgs e)
        {
        }

        /// <summary>
        /// Sets the drop effect and cursor for each kind of payload. While the palette shows items,
        /// a palette-item drag is refused with a cursor from indoorIcon called with true, or the No
        /// cursor for a non-indoor. When the palette is empty, an indoor item may be copied. A
        /// non-indoor item on an empty palette falls through with the effect unchanged.
        /// </summary>
        private void panel1_DragOver_1(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(TPaletteItem)))                       //if drag and droped item is TPaletteItem
            {
                TPaletteItem paletteItem = (TPaletteItem)e.Data.GetData(typeof(TPaletteItem));  //get drag and droped item

                if (!paletteEmpty)
                {
                    if (paletteItem.itemPipingObject is TIndoor)
                        System.Windows.Forms.Cursor.Current = TImages.indoorIcon(paletteItem.itemPipingObject.model, true, false);
                    else
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.No;

                    e.Effect = DragDropEffects.None;
                    return;
                }

                if (paletteItem.itemPipingObject is TIndoor)
                {
                    System.Windows.Forms.Cursor.Current = TImages.indoorIcon(paletteItem.itemPipingObject.model, false, false);
                    e.Effect = DragDropEffects.Copy;
                    return;
                }
            }
            else if (e.Data.GetDataPresent(typeof(TDrawingComponent2)))           //if drag and dropedf item is TDrawingComponenet
            {
                // Any single diagram component is accepted here; a non-indoor is only turned away
                // by the error dialog in panel1_DragDrop.
                e.Effect = DragDropEffects.Copy;
                TDrawingComponent2 drawItem = (TDrawingComponent2)e.Data.GetData(typeof(TDrawingComponent2));

                System.Windows.Forms.Cursor.Current = TImages.indoorIcon(drawItem.ParentObject.model, false, false);
            }
            else if (e.Data.GetDataPresent(typeof(ArrayList)))
            {
                // Component lists always show the multi cursor; unknown payloads get None and the
                // refused multi cursor.
                e.Effect = DragDropEffects.Copy;
                System.Windows.Forms.Cursor.Current = TImages.iMulti;
            }
            else
            {
                e.Effect = DragDropEffects.None;
                System.Windows.Forms.Cursor.Current = TImages.iMulti_no;
            }
        }

        private void panel1_GiveFeedback(object sender, System.Windows.Forms.GiveFeedbackEventArgs e)
        {
            // Keeps WinForms from replacing the cursors set in DragOver; GiveFeedback is raised
            // while panel1 is the drag source.
            e.UseDefaultCursors = false;
        }

        private void frmPalette_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only an owner close or Application.Exit really closes the form. Every other close is
            // cancelled and turned into a hide, so the same instance can be shown again.
            if ((e.CloseReason != CloseReason.FormOwnerClosing) && (e.CloseReason != CloseReason.ApplicationExitCall)) 
            {
                e.Cancel = true;
                this.Hide();
            }
        }

        /// <summary>
        /// Nested switch for painting. Setting true increments the counter only when the form has a
        /// handle and is visible, and sends the redraw stop on the first increment. Setting false
        /// with the counter at 0 does nothing. Example: two freezes take it to 2; the first
        /// unfreeze leaves 1 with no repaint, and the second resends redraw and invalidates the
        /// form and its children.
        /// </summary>
        private bool FreezePainting
        {
            get { return paintFrozen > 0; }
            set
            {
                //Stop painting
                //
                if (value && this.IsHandleCreated && this.Visible)
                {
                    if (paintFrozen++ == 0)
                    {
                        SendMessage(this.Handle, WM_SETREDRAW, 0, 0);
                    }
                }

                //start resume
                //
                if (!value)
                {
                    if (paintFrozen == 0)
                        return;
                    if (--paintFrozen == 0)
                    {
                        SendMessage(this.Handle, WM_SETREDRAW, 1, 0);
                        this.Invalidate(true);
                    }
                }
            }
        }

        private void panel1_DragEnter(object sender, DragEventArgs e)
        {

        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Shown runs after Load, so this replaces the build's title with translator string 185
        /// alone, without the system name.
        /// </summary>
        private void frmPalette_Shown(object sender, EventArgs e)
        {
            this.Text = parentMainForm.projectSpace.translator.getString(185) ;
        }

        /// <summary>
        /// Any key pressed with Shift turns multi-select on.
        /// </summary>
        private void frmPalette_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Shift)
            {
                selectMulti = true;
            }
        }

        private void frmPalette_KeyUp(object sender, KeyEventArgs e)
        {
            // Releasing any key, not only Shift, turns multi-select off.
            selectMulti = false;
        }

        /// <summary>
        /// A click on the panel's empty area empties the selection list and clears and redraws the
        /// highlight on every item.
        /// </summary>
        private void panel1_Click(object sender, EventArgs e)
        {
            selection.Clear();
            for (int i = 0; i < panel1.Controls.Count; i++)
            {
                if (panel1.Controls[i] is TPaletteItem)
                {
                    ((TPaletteItem)(panel1.Controls[i])).selected = false;
                    ((TPaletteItem)(panel1.Controls[i])).drawSelected();
                }

            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPalette));
            this.panel1 = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AllowDrop = true;
            this.panel1.AutoScroll = true;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(280, 370);
            this.panel1.TabIndex = 4;
            this.panel1.DragOver += new System.Windows.Forms.DragEventHandler(this.panel1_DragOver_1);
            this.panel1.Click += new System.EventHandler(this.panel1_Click);
            this.panel1.DragDrop += new System.Windows.Forms.DragEventHandler(this.panel1_DragDrop);
            this.panel1.DragEnter += new System.Windows.Forms.DragEventHandler(this.panel1_DragEnter);
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            this.panel1.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.panel1_GiveFeedback);
            // 
            // frmPalette
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(280, 370);
            this.Controls.Add(this.panel1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "frmPalette";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "Palette";
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.frmPalette_DragDrop);
            this.Resize += new System.EventHandler(this.frmPalette_Resize);
            this.Shown += new System.EventHandler(this.frmPalette_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPalette_FormClosing);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.frmPalette_DragEnter);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmPalette_KeyUp);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmPalette_KeyDown);
            this.Load += new System.EventHandler(this.frmPalette_Load);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
