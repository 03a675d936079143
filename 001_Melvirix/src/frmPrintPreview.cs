using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.BandedGrid;

namespace Melvirix
{
    public partial class frmPrintPreview :Form
    {
        private IContainer components;
        public ArrayList pipingPrintArrays;

        public TProject _project;
        public TSystem _system;

        private int pageNo = 0;
        private bool objectsShiftedForFrontPage = false;

        private static int _bulletNumber;

        public bool printAllSystems = false;
        public bool coverPage = false;
        public bool pipingDiagram = false;
        private bool _wiringDiagram = false;
        public bool materials = false;
        public bool estimate = false;
        public bool indoorList = false;
        public bool technical = false;
        public bool technicalSpecTable = false;
        public bool technicalDimensions = false;
        public bool technicalIfo = false;
        public bool technicalNoiseCurves = false;
        public bool technicalFanCharacteristics = false;
        public bool technicalWiringDiagram = false;
        public bool technicalRemoteControllers = false;
        public bool technicalAirFlow = false;
        public bool technicalLimits = false;
        public bool landscape = false;

        private ArrayList CurrentItems = new ArrayList();
        private ArrayList sortList = new ArrayList();

        private bool firstPass = true;
        
        private int topOffset;

        private bool _printTechPDFButton = false;
        private BandedGridColumn colSortSL;
        private BandedGridColumn colSortOU;
        private BandedGridColumn colSL1;
        private BandedGridColumn colOU;
        private BandedGridColumn colTCCooling;
        private BandedGridColumn colSHCCooling;
        private BandedGridColumn colTCHeating;
        private BandedGridColumn colIUCap;


        public ArrayList technicalModels = new ArrayList();
        private Link link1;
        public PrintingSystem printingSystem1;
        private PrintableComponentLink printableComponentLink1;

        public Melvirix.Controls.PipingLimitationControl pipingLimitationControl;


        private ArrayList _documentPrintList = new ArrayList();
        private bool _weightOfCo2 = false;

        public bool cautions = false;
        

        public frmPrintPreview()
        {
            InitializeComponent();

            pipingPrintArrays = new ArrayList();
        }

        public bool weightOfCo2
        {
            get { return _weightOfCo2; }
            set { _weightOfCo2 = value; }
        }

        public bool wiringDiagram
        {
            get { return _wiringDiagram; }
            set { _wiringDiagram = value; }
        }

        public bool printTechPDFButton
        {
            get { return _printTechPDFButton; }
            set { _printTechPDFButton = value; }
        }

        public string SelectedOutdoorUnitName { get; internal set; }

        /// <summary>
        /// A break is reported only when the position is strictly past the printable height;
        /// landing exactly on the height still fits.
        /// </summary>
        private Boolean checkForPageBreak(float currYPos, BrickGraphics bg)
        {
            float maxYPos = bg.ClientPageSize.Height;	// max y pos on the page

            Boolean pageBreak = false;
            if (currYPos > maxYPos)
            {
                pageBreak = true;
            }
            return pageBreak;
        }

        /// <summary>
        /// Returns the largest X, in whole units of 150, over this page's components and both ends
        /// of its control wires. For example, X = 449 gives 2. Gives 0 when the page has nothing or
        /// only negative coordinates.
        /// </summary>
        private int getMaxX(int currentPageIndex, TPrintPiping printArray)
        {
            int maxX = 0;

            // Both drawingComponents and controlWires must hold an ArrayList at currentPageIndex,
            // or the cast or index throws.
            ArrayList list = (ArrayList)printArray.drawingComponents[currentPageIndex];

            for (int i = 0; i < list.Count; i++)
            {
                if ((((TDrawingComponent2)list[i]).X / 150) > maxX)
                    maxX = ((TDrawingComponent2)list[i]).X / 150;
            }

            list = (ArrayList)printArray.controlWires[currentPageIndex];

            for (int i = 0; i < list.Count; i++)
            {
                if (((TControlWire)list[i]).start.X / 150 > maxX)
                    maxX = ((TControlWire)list[i]).start.X / 150;

                if (((TControlWire)list[i]).end.X / 150 > maxX)
                    maxX = ((TControlWire)list[i]).end.X / 150;
            }

            return maxX;
        }

        /// <summary>
        /// Same as getMaxX, but along Y in units of 75, so Y = 160 gives 2.
        /// </summary>
        private int getMaxY(int currentPageIndex, TPrintPiping printArray)
        {
            int maxY = 0;

            ArrayList list = (ArrayList)printArray.drawingComponents[currentPageIndex];

            for (int i = 0; i < list.Count; i++)
            {
                if ((((TDrawingComponent2)list[i]).Y / 75) > maxY)
                    maxY = ((TDrawingComponent2)list[i]).Y / 75;
            }

            list = (ArrayList)printArray.controlWires[currentPageIndex];

            for (int i = 0; i < list.Count; i++)
            {
                if (((TControlWire)list[i]).start.Y / 75 > maxY)
                    maxY = ((TControlWire)list[i]).start.Y / 75;

                if (((TControlWire)list[i]).end.Y / 75 > maxY)
                    maxY = ((TControlWire)list[i]).end.Y / 75;
            }

            return maxY;
        }

        /// <summary>
        /// Approximates an arc with 15 straight segments from 16 points, each drawn through
        /// printLine relative to the zoomed centre.
        /// </summary>
        private void ArcToLines(float centreX, float centreY, float radius, float startAngle, float endAngle, CreateAreaEventArgs e, float zoomx, float zoomy, PrintPosAdjustment adjustment)
        {
            float radinc, x1, y1, x2, y2;
            float pointX = 0;
            float pointY = 0;

            // Angles arrive measured from 12 o'clock; subtracting 90 turns them into the usual
            // x-axis angle, so 0 here points up.
            startAngle = startAngle - 90;
            endAngle = endAngle - 90;

            //convert angles to radians
            startAngle = Convert.ToSingle(Math.PI * startAngle / 180);
            endAngle = Convert.ToSingle(Math.PI * endAngle / 180);

            int incrementPoints;

            float maxIncrement = 15;

            // A start past the end means the arc wraps through zero, so the sweep is a full turn
            // minus the gap. For example, start 300° and end 60° sweep 120°, making each of the 15
            // steps 8°.
            if (startAngle > endAngle)
            {
                radinc = Math.Abs(6.283185f - startAngle + endAngle) / maxIncrement;
            }
            else
            {
                radinc = Math.Abs(endAngle - startAngle) / maxIncrement;
            }

            float radpos = startAngle; //start the line at the specified angle

            // This runs maxIncrement + 1 times so that the last point lands on endAngle; the first
            // pass only records a point and draws nothing.
            for (incrementPoints = 1; incrementPoints <= maxIncrement + 1; incrementPoints++)
            {
                x1 = radius * Convert.ToSingle(Math.Cos(radpos));
                y1 = radius * Convert.ToSingle(Math.Sin(radpos));

                // The previous point is kept in pointX/pointY, so each segment joins the last
                // point to the current one.
                y2 = pointY;
                x2 = pointX;

                if (incrementPoints > 1)
                    printLine((float)centreX * zoomx, (float)centreY * zoomy, x2, y2, x1, y1, e, 1, adjustment);

                pointX = x1;
                pointY = y1;

                radpos = radpos + radinc;
            }
        }

        /// <summary>
        /// The report body: chooses the sections from the option flags.
        /// </summary>
        private void link1_CreateDetailArea(object sender, CreateAreaEventArgs e)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Starts a new page; the following y positions are relative to its top.
        /// </summary>
        private void pageBreak(CreateAreaEventArgs e)
        {
            throw new NotImplementedException();
        }

        private void printDottedLine(float basex, float basey, float x1, float y1, float x2, float y2, CreateAreaEventArgs e, float scale, System.Drawing.Color c, bool style)
        {
            throw new NotImplementedException();
        }

        private void printDottedLine(float basex, float basey, float x1, float y1, float x2, float y2, CreateAreaEventArgs e, float scale, System.Drawing.Color c, bool style, PrintPosAdjustment adjustment)
        {
            throw new NotImplementedException();
        }

        private void printPowerLine(float basex, float basey, float x1, float y1, float x2, float y2, CreateAreaEventArgs e, float scale)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Draws one component of the piping diagram and what hangs below it.
        /// </summary>
        private void printItem(TDrawingComponent2 component, CreateAreaEventArgs e, float zoomx, float zoomy, float originX, float originY, bool isStart, int pageNumber, bool option, TSystem system, TPrintPiping printArray, bool showCautions, PrintPosAdjustment adjustment)
        {
            throw new NotImplementedException();
        }

        private void printSystemSummary(CreateAreaEventArgs e, TPrintPiping printArray, float y, float x)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Exactly one of centralController and bmsController is given.
        /// </summary>
        private void printWiringCentral(float x, float middleY, TCentralController centralController, TBMSController bmsController, CreateAreaEventArgs e, float unit)
        {
            throw new NotImplementedException();
        }

        private void printWiringINConnectors(float slot, float unit, CreateAreaEventArgs e, float middleY, bool withIndoorControl)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Note the order: startY comes before startX.
        /// </summary>
        private void printWiringOFFConnectors(float slot, float unit, CreateAreaEventArgs e, float middleY, float startY, float startX, bool withIndoorControl)
        {
            throw new NotImplementedException();
        }

        private void printSnakedPower(float slot, float unit, CreateAreaEventArgs e, float middleY, float startX, float startY, float snakeY, TSystem system, bool secondOnLine, bool isCentral)
        {
            throw new NotImplementedException();
        }

        private void printSnakedOutdoorControl(float slot, float unit, CreateAreaEventArgs e, float middleY, float startX, float startY, TSystem system, bool secondOnLine, bool isCentral)
        {
            throw new NotImplementedException();
        }

        private void printSnakedIndoorControl(float slot, float unit, CreateAreaEventArgs e, float middleY, float startX, float startY, TSystem system)
        {
            throw new NotImplementedException();
        }

        private void printCores(CreateAreaEventArgs e, float x, float y, bool option, System.Drawing.Color c, int cores)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The smallest unit number downstream of the given port, or 999 when there is none.
        /// </summary>
        private int getSmallestUnitNoDownstream(TPipingObject pipingObject, int localMin, int port, TSystem system)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The model to print in place of the given remote controller model.
        /// </summary>
        private string alternativeRemoteControllerModel(string model, eProjectMode mode)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Also fills sortList with the rows printMaterialsSection prints.
        /// </summary>
        private ArrayList getBMSControllers()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Also fills sortList with the rows printMaterialsSection prints.
        /// </summary>
        private ArrayList getCentralControllers()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Returns the y position after the section.
        /// </summary>
        private float printMaterialsSection(string title, string header, ArrayList rows, float ypos, float itemH, CreateAreaEventArgs e)
        {
            throw new NotImplementedException();
        }
    }
}
