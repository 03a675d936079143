/*
 * Keeps a most-recently-used file list, defines the piping object model, loads a price list and
 * holds printing and correction-factor settings. TMRU keeps up to eight paths, newest first. It
 * reads MRU.txt beside the executable when constructed and rewrites that file on every addFile.
 * TPipingObject is the abstract base for the piping parts (branches, headers, indoor and outdoor
 * units, controllers and others); most of them only add public fields. TPrices parses
 * CSV\prices.csv line by line into a one-table DataSet with its own quote-aware splitter, and its
 * lookups scan that table by ShortCode. TPrintPiping, TPrintConnectorReturnValues and
 * TCorrectionFactorOptions only hold values with starting defaults.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Management;

using DevExpress.XtraEditors;
using DevExpress.XtraBars;

using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

using DevExpress.XtraPrinting;


namespace Melvirix
{
    /// <summary>
    /// Most-recently-used list of file paths, newest at index 0 and capped at eight entries. It
    /// loads when constructed and persists after each addFile, so callers never save it themselves.
    /// </summary>
    public class TMRU
    {
        
        /// <summary>
        /// Untyped list whose entries are always cast back to string; the order is recency, so
        /// position 0 is the last file added.
        /// </summary>
        ArrayList files;

        public TMRU()
        {

            files = new ArrayList();
            // Loading here means a new instance shows whatever MRU.txt held; if the file is
            // missing, the list simply starts empty.
            loadMRU();

        }

        public int getFileCount()
        {

            return files.Count;

        }

        private void trim()
        {

            // Keeps only the first eight, which are the newest. For example, 11 entries call
            // RemoveRange(8, 3) and drop the three oldest.
            if (files.Count > 8)
                files.RemoveRange(8, files.Count - 8);

        }

        public string getFile(int index)
        {

            // An index past the end gives an empty string instead of throwing, so a menu can ask
            // for slots 0 to 7 without checking the count first.
            if (index <= files.Count - 1)
                return (string)files[index];
            else
                return "";


        }

        /// <summary>
        /// Appends the file's lines to the current list without clearing it first, then trims the
        /// result to eight.
        /// </summary>
        public void loadMRU()
        {

            if (File.Exists(Application.StartupPath + "\\MRU.txt"))
            {

                // Each line becomes one entry, blank lines included, read in the system's default
                // ANSI code page. Blank entries are only dropped later, when saving.
                string[] tmpFiles = System.IO.File.ReadAllLines(Application.StartupPath + "\\MRU.txt", Encoding.Default);
                for (int i = tmpFiles.GetLowerBound(0); i <= tmpFiles.GetUpperBound(0); i++)
                {

                    files.Add(tmpFiles[i]);

                }

            }
            trim();

        }

        /// <summary>
        /// Writes the list back to MRU.txt, overwriting it and leaving out empty entries. It makes
        /// two passes: the first counts the non-blank entries so the array has exactly that size,
        /// and the second copies them in order.
        /// </summary>
        private void saveMRU()
        {

            int numNonBlank = 0;
            for (int i = 0; i < files.Count; i++)
            {

                if ((string)files[i] != "") numNonBlank++;

            }

            string[] strArray = new string[numNonBlank];

            int j = 0;
            for (int i = 0; i < files.Count; i++)
            {

                if ((string)files[i] != "") strArray[j++] = (string)files[i];

            }

            // Uses the same encoding and path as loadMRU, so a later load reads back the same
            // text.
            System.IO.File.WriteAllLines(Application.StartupPath + "\\MRU.txt", strArray, Encoding.Default);

        }

        /// <summary>
        /// Moves a path to the front, adding it if new. Matching ignores case, so a repeat never
        /// creates a duplicate. For example, [A, B, C] plus "b" becomes [b, A, C]: the old entry is
        /// removed and the new spelling is stored.
        /// </summary>
        public void addFile(string filename)
        {

            bool fileExists = false;
            int fileIndex = 0;

            for (int i = 0; i < files.Count; i++)
            {

                // The comparison upper-cases both strings with the current culture, so paths that
                // differ only in letter case count as the same file.
                if (((string)files[i]).ToUpper() == filename.ToUpper())
                {

                    fileExists = true;
                    fileIndex = i;
                    break;

                }

            }

            if (fileExists)
            {

                files.RemoveAt(fileIndex);
                files.Insert(0, filename);

            }
            else
            {

                files.Insert(0, filename);

            }
            // Trimming before saving means MRU.txt never holds more than eight paths. In the
            // new-file case this drops the oldest entry.
            trim();
            saveMRU();

        }
    }

    

    /// <summary>
    /// Plain holder for one drawn piping piece: its position, size, pipe values, selection state
    /// and a link to the TPipingObject it draws. It contains no logic.
    /// </summary>
    public class TPipingComponent2
    {
        private int _pipeType;
        private bool _selected;
        private int _X;
        private int _Y;
        private int _left;
        private int _top;
        private int _height;
        private int _width;
        private TPipingObject _objectRef;
        private string _debugName;
        private double _pipeLength;
        private int _noBends;

        public float liquid;
        public float suction;
        public float discharge;
        public bool zeroLength;
        public TSystem system;
        /// <summary>
        /// Each instance creates its own black pen when constructed.
        /// </summary>
        public Pen p = new Pen(Color.Black);

        public TPipingComponent2() { }

        public double PipeLength    
        {
            get { return _pipeLength; }
            set { _pipeLength = value; }
        }

        public int NumberOfBends
        {
            get { return _noBends; }
            set { _noBends = value; }
        }

        public int PipeType
        {
            get { return _pipeType; }
            set { _pipeType = value; }
        }

        public bool Selected
        {
            get { return _selected; }
            set { _selected = value; }
        }
        public int X
        {
            get { return _X; }
            set { _X = value; }
        }

        public int Y
        {
            get { return _Y; }
            set { _Y = value; }
        }

        public int Left
        {
            get { return _left; }
            set { _left = value; }
        }

        public int Top
        {
            get { return _top; }
            set { _top = value; }
        }

        public int Height
        {
            get { return _height; }
            set { _height = value; }
        }

        public int Width
        {
            get { return _width; }
            set { _width = value; }
        }

        public TPipingObject ObjectRef
        {
            get { return _objectRef; }
            set { _objectRef = value; }
        }
    }

    /// <summary>
    /// Common base for every piping element, holding the model name, the pipe sizes and length and
    /// the position flags. The model property is virtual so a subclass can add behaviour when it is
    /// set.
    /// </summary>
    public abstract class TPipingObject: ICloneable
    {

        private string _model;
        public int id;
        public int parent;
        public int order;
        public int system;
        private float _pipeLength;
        public bool downstreamOfPFD;
        public bool upstreamOfPFD;
        public bool downstreamOfHeader;
        private float _liquid;
        private float _suction;
        private float _discharge;
        public int bends;
        public bool printStop;
        public virtual string model
        {
            get { return _model; }
            set { _model = value; }
        }

        public float pipeLength
        {
            get { return _pipeLength; }
            set { _pipeLength = value; }
        }

        public float suction
        {
            get { return _suction; }
            set { _suction = value; }
        }

        public float liquid
        {
            get { return _liquid; }
            set { _liquid = value; }
        }

        public float discharge
        {
            get { return _discharge; }
            set { _discharge = value; }
        }

        /// <summary>
        /// MemberwiseClone makes a shallow copy: value fields are duplicated, but reference fields
        /// added by subclasses point to the same objects in the original and the copy. TIndoor
        /// overrides this to give its copy its own option-part list.
        /// </summary>
        public virtual object Clone()
        {
            return this.MemberwiseClone();
        }
    }

    public class TOptionalPart : TPipingObject
    {

    }

    public class TBranch : TPipingObject
    {

        public float height;
        public bool aboveOutdoor;

        public string sectionName;

        public float? RefreshKXPreferredSuction;
        public float? RefreshKXPreferredLiquid;

    }

    public class TPFD : TPipingObject
    {

        public float height;
        public bool aboveOutdoor;
        public bool useNewModel;

        public bool enableMasterSlaveSetting;

        /// <summary>
        /// Forwards straight to the base, so TPFD's model behaves exactly like TPipingObject's.
        /// </summary>
        public override string model
        {
            get { return base.model; }
            set { base.model = value; }
        }
    }

    public class TMultiPFD : TPipingObject
    {

        public float height;
        public bool aboveOutdoor;
        public bool useNewModel;

        public bool enableMasterSlaveSetting1;
        public bool enableMasterSlaveSetting2;
        public bool enableMasterSlaveSetting3;
        public bool enableMasterSlaveSetting4;

        /// <summary>
        /// Same pass-through override as in TPFD.
        /// </summary>
        public override string model
        {
            get { return base.model; }
            set { base.model = value; }
        }
    }

    public class THeader : TPipingObject
    {
        public float height;
        public bool aboveOutdoor;
        public int numPipes;
        public float? RefreshKXPreferredSuction;
        public float? RefreshKXPreferredLiquid;

        private string _prevModelName;

        /// <summary>
        /// Besides storing the model, the setter remembers every non-empty value in PrevModelName.
        /// For example, setting "X" and then "" leaves model as "" and PrevModelName as "X", so the
        /// last real model can still be found after it is cleared.
        /// </summary>
        public override string model
        {
            get { return base.model; }
            set
            {
                base.model = value;
                if (value != null && value.Length > 0)
                    PrevModelName = value;
            }
        }
        public string PrevModelName
        {
            get { return _prevModelName; }
            // The private setter means only the model setter can change this value.
            private set { _prevModelName = value; }
        }
    }

    public class TFreeEnd : TPipingObject
    {
    }

    public class TOutdoor : TPipingObject
    {

        public Bitmap ouImage;

    }

    public class HRV : TPipingObject
    {

        public int UnitNo { get; set; }
        /// <summary>
        /// Both efficiencies start at 70 for each new HRV unless a caller sets them.
        /// </summary>
        private decimal _TempExchangeEfficiency = new decimal(70);
        public decimal TempExchangeEfficiency
        {
            get { return _TempExchangeEfficiency; }
            set { _TempExchangeEfficiency = value; }
        }
        private decimal _EnthalpyEfficiency = new decimal(70);
        public decimal EnthalpyEfficiency
        {
            get { return _EnthalpyEfficiency; }
            set { _EnthalpyEfficiency = value; }
        }

    }

    public class TIndoor : TPipingObject
    {

        public float height;
        public bool aboveOutdoor;
        public string roomName;

        public int address;
        public int masterAddress2pipe = -1;
        public float requiredTotalCapacity;
        public float requiredSensibleCapacity;
        public float sensibleCapability;
        public float correctedSensible;
        public float correctedHeating;
        private FanSpeed _fanspeed;

        public int paletteID;
        public int unitNo;
        public float capacity;
        public float cooling;
        public float sensible;
        public float heating;
        public int controllerid;
        public bool includePanel;
        public string panelModel;
        public int masterUnitNo;
        public bool highHeadUpsizedSuction;

        private float _heatingCapability;
        private float _requiredHeatingCapacity;

        public FanSpeed fanspeed
        {
            get { return _fanspeed; }
            set { _fanspeed = value; }
        }

        private float _correctedCooling;

        public float correctedCooling
        {
            get { return _correctedCooling; }
            set { _correctedCooling = value; }
        }


        public float requiredHeatingCapacity
        {
            get { return _requiredHeatingCapacity; }
            set { _requiredHeatingCapacity = value; }
        }

        public float heatingCapability
        {
            get { return _heatingCapability; }
            set { _heatingCapability = value; }
        }
        /// <summary>
        /// Starts from the shallow base copy and then gives the clone a new OptionParts list
        /// holding the same items. Adding or removing parts on the clone therefore leaves the
        /// original's list unchanged; the items themselves are added as they are.
        /// </summary>
        public override object Clone()
        {
            TIndoor returned = (TIndoor)this.MemberwiseClone();
            returned.OptionParts = new List<TMHIData.OptionalPart>();
            foreach (TMHIData.OptionalPart item in OptionParts)
            {
                returned.OptionParts.Add(item);
            }
            return returned;
        }
        public float _coolingCapability;

        /// <summary> Cooling capability of the indoor unit </summary>
        public float coolingCapability
        {
            get { return _coolingCapability; }
            set { _coolingCapability = value; }
        }

        public bool enableMasterSlaveSetting2pipe;

        public bool isMaster;
        /// <summary>
        /// Derived, not stored: any indoor unit not marked as master counts as a slave, including a
        /// newly created one, because isMaster starts false.
        /// </summary>
        public bool isSlave
        {
            get { return !isMaster; }
        }

        public int HRV_ID;
        public int SAF_DX_Airflow;
        public bool FORDISPLAY_masterWarning;

        public float? RefreshKXPreferredSuction;
        public float? RefreshKXPreferredLiquid;

        /// <summary>
        /// Initialised here so OptionParts is not null on a new instance, which Clone's loop
        /// depends on.
        /// </summary>
        private List<TMHIData.OptionalPart> _OptionParts = new List<TMHIData.OptionalPart>();
        public List<TMHIData.OptionalPart> OptionParts
        {
            get { return _OptionParts; }
            set { _OptionParts = value; }
        }
    }

    public class TCentralController : TPipingObject
    {
        public int superlink;

    }

    public class TBMSController : TPipingObject
    {
        public bool WGW128Option;

    }

    public class TSuperLinkBMS
    {
        public int id;
        public int superlink;
        public int BMSID;
    }

    public class TRemoteController : TPipingObject
    {

        public int masterIndoor;
        private bool _wired;
        private bool _hotel;
        public bool hasSlave;
        public bool slave_wired;
        private bool _slave_hotel;
        public string slaveModel;

        public bool hotel
        {
            get { return _hotel; }
            set { _hotel = value; }
        }

        public bool slave_hotel
        {
            get { return _slave_hotel; }
            set { _slave_hotel = value; }
        }

        public bool wired
        {
            get { return _wired; }
            set { _wired = value; }
        }

    }

    public class TRemoteControllerFreeEnd : TPipingObject
    {
        public TIndoor indoor;
    }

    public class TTerminator : TPipingObject
    {

    }

    /// <summary>
    /// Price list held as a DataSet with a single "Prices" table. The constructor fills it at once
    /// from CSV\prices.csv under the startup folder.
    /// </summary>
    public class TPrices
    {
        public DataSet dsPrices;

        public TPrices() 
        {
            loadPrices();
        }

        // Functions...
        private void extractCSVData(string s, int fieldNo, DataRow row)
        {

            // Check for which field and update accordingly...
            if (fieldNo == 1)
            {
                row["ShortCode"] = s;
            }
            else if (fieldNo == 2)
            {
                row["CurrentModel"] = s;
            }
            else if (fieldNo == 3)
            {
                row["Description"] = s;
            }
            else if (fieldNo == 4)
            {
                row["DistributorCode"] = s;
            }
            else if (fieldNo == 5)
            {

                float result;
                // Price is set only when the text parses as a float in the current culture;
                // otherwise the column stays DBNull.
                bool success = float.TryParse(s, out result);
                if (success)
                {
                    row["Price"] = Convert.ToSingle(s);
                }
            }

        }

        /// <summary>
        /// Scans the rows in order for an exact, case-sensitive ShortCode match and returns its
        /// DistributorCode. It returns "" when nothing matches or the matched field is null.
        /// </summary>
        public string getDistributorCode(string shortCode)
        {

            string rv = "";

            DataTableReader r = dsPrices.Tables["Prices"].CreateDataReader();
            try
            {

                // Each call reads the whole table from the start, so the cost of a lookup grows
                // with the number of price rows.
                while (r.Read())
                {

                    if (r["ShortCode"] != System.DBNull.Value)
                    {

                        if ((string)r["ShortCode"] == shortCode)
                        {

                            // Breaking here instead of continuing means only the first row with
                            // this ShortCode is consulted, even if later rows repeat it with a
                            // value.
                            if (r["DistributorCode"] == System.DBNull.Value)
                            {
                                break;
                            }
                            rv = (string)r["DistributorCode"];
                            break;

                        }

                    }

                }

            }
            finally { r.Dispose(); }
            return rv;
        }

        /// <summary>
        /// Same first-match scan as getDistributorCode, returning the CurrentModel column.
        /// </summary>
        public string getCurrentModel(string shortCode)
        {

            string rv = "";

            DataTableReader r = dsPrices.Tables["Prices"].CreateDataReader();
            try
            {

                while (r.Read())
                {

                    if (r["ShortCode"] != System.DBNull.Value)
                    {

                        if ((string)r["ShortCode"] == shortCode)
                        {

                            if (r["CurrentModel"] == System.DBNull.Value)
                            {
                                break;
                            }
                            rv = (string)r["CurrentModel"];
                            break;

                        }

                    }

                }

            }
            finally
            {
                r.Dispose();
            }
            return rv;
        }

        /// <summary>
        /// Same first-match scan, returning the Description column.
        /// </summary>
        public string getDescription(string shortCode)
        {

            string rv = "";

            DataTableReader r = dsPrices.Tables["Prices"].CreateDataReader();
            try
            {

                while (r.Read())
                {

                    if (r["ShortCode"] != System.DBNull.Value)
                    {

                        if ((string)r["ShortCode"] == shortCode)
                        {

                            if (r["Description"] == System.DBNull.Value)
                            {
                                break;
                            }
                            rv = (string)r["Description"];
                            break;

                        }

                    }

                }

            }
            finally
            {
                r.Dispose();
            }
            return rv;
        }



        /// <summary>
        /// Builds a new DataSet each time, replacing any earlier data. Every line of the file,
        /// blank ones included, becomes one row, and File.OpenText throws if the file is missing.
        /// </summary>
        public void loadPrices()
        {


            dsPrices = new DataSet();
            string tmpString;
            char tmpChar;

            // CSV Import
            DataTable t = dsPrices.Tables.Add();
            t.TableName = "Prices";
            t.Columns.Add("ShortCode", Type.GetType("System.String"));
            t.Columns.Add("CurrentModel", Type.GetType("System.String"));
            t.Columns.Add("Description", Type.GetType("System.String"));
            t.Columns.Add("DistributorCode", Type.GetType("System.String"));
            t.Columns.Add("Price", Type.GetType("System.Single"));

            using (StreamReader sr = File.OpenText(Application.StartupPath + "\\CSV\\prices.csv"))
            {

                string s = "";

                while ((s = sr.ReadLine()) != null)
                {

                    DataRow r = dsPrices.Tables["Prices"].NewRow();
                    tmpString = "";
                    int fieldCount = 1;
                    // The quote state resets for each line, so a quoted field cannot continue onto
                    // the next line.
                    bool inQuotes = false;

                    // Parse line...
                    for (int i = 0; i < s.Length; i++)
                    {

                        tmpChar = s[i];

                        // Check whether in quotes...
                        if (inQuotes)
                        {

                            // Could be the closing double quotes...
                            if (tmpChar == '\"')
                            {

                                // Make sure there is still characters left...
                                if (i < s.Length - 1)
                                {

                                    // Verify that not at the end of a double quotes - comma pair...
                                    if (s[i + 1] == '\"')
                                    {
                                        tmpString += tmpChar;
                                        i++; // Skip over the second double quotes...
                                    }
                                    else
                                    {
                                        // A single quote ends quoted mode. Any characters after
                                        // it, up to the next comma, are still appended to the same
                                        // field.
                                        inQuotes = false;

                                    }

                                }
                                else
                                {

                                    inQuotes = false;

                                }

                            }
                            else
                            {

                                // Otherwise...
                                tmpString += tmpChar;

                            }

                        }
                        else
                        {

                            // Open double quotes?
                            if (tmpChar == '\"')
                            {

                                // The opening quote itself is not stored. A quote in the middle of
                                // unquoted text also switches into quoted mode.
                                inQuotes = true;
                            }
                            else
                            {

                                // Check for comma...
                                if (tmpChar == ',')
                                {

                                    // Got field...
                                    extractCSVData(tmpString, fieldCount, r);

                                    // Empty fields between commas still pass "" to extractCSVData,
                                    // so a text column gets an empty string while Price stays
                                    // DBNull.
                                    tmpString = "";
                                    fieldCount++;
                                }
                                else
                                {

                                    // Otherwise - part of field...
                                    tmpString += tmpChar;

                                }
                            }

                        }
                    }

                    // Catch the last field...
                    if (tmpString.Length > 0)
                    {
                        extractCSVData(tmpString, fieldCount, r);
                    }

                    // Add to prices table...
                    dsPrices.Tables["Prices"].Rows.Add(r);
                }
            }
        }
    }

    /// <summary>
    /// Holder for printing a piping diagram: it starts with six empty lists and a page count of
    /// zero, and callers fill it in.
    /// </summary>
    internal class TPrintPiping
    {

        public ArrayList startIDs, drawingComponents, controlWires, connectors, remoteConnectors, centralControls;
        public int pipingDiagramPageCount;
        public TSystem system;
        public TCanvas canvas;
        public DataSet cautionDataSet;
        public ImageList CautionImages;

        public TPrintPiping()
        {

            startIDs = new ArrayList();
            drawingComponents = new ArrayList();
            controlWires = new ArrayList();
            connectors = new ArrayList();
            remoteConnectors = new ArrayList();
            centralControls = new ArrayList();

            pipingDiagramPageCount = 0;

        }

    }
    /// <summary>
    /// Carries the last piping and remote connector IDs back to the caller as a pair.
    /// </summary>
    internal class TPrintConnectorReturnValues
    {
        public int lastPipingConnectorID;
        public int lastRemoteConnectorID;
    }

    /// <summary>
    /// Switches for which correction factors apply; all four start as true, so every factor is on
    /// unless a caller turns it off.
    /// </summary>
    public class TCorrectionFactorOptions
    {
        public bool temperature;
        public bool pipeLength;
        public bool connectedIndoorUnits;
        public bool bends;

        public TCorrectionFactorOptions()
        {
            temperature = true;
            pipeLength = true;
            connectedIndoorUnits = true;
            bends = true;
        }
    }




}
