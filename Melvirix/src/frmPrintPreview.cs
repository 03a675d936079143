using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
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
                    printLine(centreX * zoomx, centreY * zoomy, x2, y2, x1, y1, e, 1, adjustment);

                pointX = x1;
                pointY = y1;

                radpos = radpos + radinc;
            }
        }

        /// <summary>
        /// The report body: chooses the sections from the option flags. A PDF button of the unit
        /// dialogs prints only the datasheets of its models; otherwise each chosen section follows
        /// in the order of the flags, each starting on a page of its own.
        /// </summary>
        private void link1_CreateDetailArea(object sender, CreateAreaEventArgs e)
        {
            pageNo = 0;
            if (printTechPDFButton)
            {
                printTechnicalPDFButton(e);
                return;
            }

            if (coverPage)
            {
                pageNo++;
                printCoverPage(e);
            }

            if (pipingDiagram)
            {
                for (int i = 0; i < pipingPrintArrays.Count; i++)
                {
                    TPrintPiping printArray = (TPrintPiping)pipingPrintArrays[i];
                    for (int page = 0; page < printArray.pipingDiagramPageCount; page++)
                    {
                        if (pageNo > 0)
                            pageBreak(e);
                        pageNo++;
                        printPipingDiagram(e, page, printArray, cautions);
                    }
                }
            }

            if (wiringDiagram)
            {
                for (int i = 0; i < pipingPrintArrays.Count; i++)
                {
                    if (pageNo > 0)
                        pageBreak(e);
                    pageNo++;
                    printWiringDiagram(e, (TPrintPiping)pipingPrintArrays[i]);
                }
            }

            if (materials)
            {
                if (pageNo > 0)
                    pageBreak(e);
                pageNo++;
                printProjectMaterials(e);
            }

            if (estimate)
            {
                if (pageNo > 0)
                    pageBreak(e);
                pageNo++;
                printEstimate(e);
            }

            if (indoorList)
            {
                if (pageNo > 0)
                    pageBreak(e);
                pageNo++;
                printIndoorList(e);
            }

            if (technical)
            {
                // printTechnical draws its first sheet without a break of its own.
                if (pageNo > 0)
                    pageBreak(e);
                pageNo++;
                printTechnical(e);
            }

            if (cautions)
            {
                if (pageNo > 0)
                    pageBreak(e);
                pageNo++;
                printCautions(e);
            }

            if (weightOfCo2)
            {
                if (pageNo > 0)
                    pageBreak(e);
                pageNo++;
                printWeightOfCo2(e);
            }
        }

        /// <summary>
        /// Starts a new page; the following y positions are relative to its top.
        /// </summary>
        private void pageBreak(CreateAreaEventArgs e)
        {
            e.Graph.PrintingSystem.InsertPageBreak();
        }

        /// <summary>
        /// A line of dots (style true) or dashes (style false), placed as printLine places its
        /// line: only the segment is scaled, the base is not.
        /// </summary>
        private void printDottedLine(float basex, float basey, float x1, float y1, float x2, float y2, CreateAreaEventArgs e, float scale, Color c, bool style)
        {
            x1 = x1 * scale + basex;
            x2 = x2 * scale + basex;
            y1 = y1 * scale + basey;
            y2 = y2 * scale + basey;

            LineBrick line = e.Graph.DrawLine(new PointF(x1, y1), new PointF(x2, y2), c, 0.5f);
            if (style)
                line.LineStyle = DashStyle.Dot;
            else
                line.LineStyle = DashStyle.Dash;
        }

        /// <summary>
        /// X1 and Y1 shift the start point, X2 and Y2 the end point.
        /// </summary>
        private void printDottedLine(float basex, float basey, float x1, float y1, float x2, float y2, CreateAreaEventArgs e, float scale, Color c, bool style, PrintPosAdjustment adjustment)
        {
            printDottedLine(basex, basey, x1 + adjustment.X1 / scale, y1 + adjustment.Y1 / scale, x2 + adjustment.X2 / scale, y2 + adjustment.Y2 / scale, e, scale, c, style);
        }

        /// <summary>
        /// The power supply cable of the wiring sketch: a solid line, thicker than the others.
        /// </summary>
        private void printPowerLine(float basex, float basey, float x1, float y1, float x2, float y2, CreateAreaEventArgs e, float scale)
        {
            x1 = x1 * scale + basex;
            x2 = x2 * scale + basex;
            y1 = y1 * scale + basey;
            y2 = y2 * scale + basey;

            e.Graph.DrawLine(new PointF(x1, y1), new PointF(x2, y2), Color.Black, 0.85f);
        }

        /// <summary>
        /// Draws one component of the piping diagram and what hangs below it. Positions are the
        /// canvas grid (150 by 75 per cell) times the cell size; the pipe comes from originX,
        /// originY (the outlet of the part above it) down to the component's row and across to
        /// it, labelled with its sizes above and its length below.
        /// </summary>
        private void printItem(TDrawingComponent2 component, CreateAreaEventArgs e, float zoomx, float zoomy, float originX, float originY, bool isStart, int pageNumber, bool option, TSystem system, TPrintPiping printArray, bool showCautions, PrintPosAdjustment adjustment)
        {
            TPipingObject pipingObject = component.ParentObject;
            // cell units, as the symbol routines take them
            float x = Convert.ToSingle(component.X) / 150;
            float y = Convert.ToSingle(component.Y) / 75 + topOffset / zoomy;
            float px = x * zoomx;
            float py = y * zoomy;

            // the pipe
            if (Math.Abs(originY - py) > 0.5f)
            {
                printLine(0, 0, originX, originY, originX, py, e, 1, adjustment);
            }
            printLine(0, 0, originX, py, px, py, e, 1, adjustment);

            float labelX = Math.Min(originX, px) + 0.05f * zoomx;
            if (system.project.projectSpace.viewSettings.pipeSize && pipingObject.suction > 0)
            {
                string strPipeSize;
                if (system.threePipe == false)
                {
                    strPipeSize = system.project.projectRegion.formatPipeDiameter(pipingObject.suction) + ", " + system.project.projectRegion.formatPipeDiameter(pipingObject.liquid);
                }
                else
                {
                    strPipeSize = system.project.projectRegion.formatPipeDiameter(pipingObject.suction) + ", " + system.project.projectRegion.formatPipeDiameter(pipingObject.discharge) + ", " + system.project.projectRegion.formatPipeDiameter(pipingObject.liquid);
                }
                printText(labelX, py - e.Graph.MeasureString(strPipeSize).Height, strPipeSize, e, Color.Black, adjustment);
            }
            if (system.project.projectSpace.viewSettings.pipeLength)
            {
                printText(labelX, py + 0.02f * zoomy, system.project.projectRegion.formatPipeLength(pipingObject.pipeLength, true), e, Color.Black, adjustment);
            }

            // the component; outX, outY is where the pipes below it leave
            float outX = px;
            float outY = py;
            if (pipingObject is TBranch)
            {
                printBranchKit(x, y, e, zoomx, zoomy, adjustment);
                outX = px + 0.07f * zoomx;
                if (system.project.projectSpace.viewSettings.unitName && pipingObject.model != null)
                {
                    printText(px, py + 0.12f * zoomy, pipingObject.model, e, Color.Black, adjustment);
                }
            }
            else if (pipingObject is THeader)
            {
                printHeader(x, y, e, zoomx, zoomy, ((THeader)pipingObject).numPipes, (THeader)pipingObject, adjustment, showCautions);
                outX = px + 0.075f * ((THeader)pipingObject).numPipes * zoomx;
                if (system.project.projectSpace.viewSettings.unitName && pipingObject.model != null)
                {
                    printText(px, py + 0.06f * zoomx, pipingObject.model, e, Color.Black, adjustment);
                }
            }
            else if (pipingObject is TPFD)
            {
                printPFD(x, y, e, zoomx, zoomy, adjustment);
                outX = px + 0.1f * zoomx;
                if (system.project.projectSpace.viewSettings.unitName && pipingObject.model != null)
                {
                    printText(px, py + 0.06f * zoomx, pipingObject.model, e, Color.Black, adjustment);
                }
            }
            else if (pipingObject is TMultiPFD)
            {
                printMultiPFD(x, y, e, zoomx, zoomy, adjustment);
                outX = px + 0.4f * zoomx;
                if (system.project.projectSpace.viewSettings.unitName && pipingObject.model != null)
                {
                    printText(px, py + 0.06f * zoomx, pipingObject.model, e, Color.Black, adjustment);
                }
            }
            else if (pipingObject is TFreeEnd)
            {
                printFreeEnd(x, y, e, zoomx, zoomy, adjustment);
            }
            else if (pipingObject is TTerminator)
            {
                printPipeTerminator(x, y, e, zoomx, zoomy, adjustment);
            }
            else
            {
                // an indoor unit (or an HRV or optional part): a box with its model, the unit
                // number above it and the room name below it
                float boxWidth = 0.6f * zoomx;
                float boxHeight = 0.36f * zoomy;
                printThinLine(px, py - boxHeight / 2, 0, 0, boxWidth, 0, e, 1, adjustment);
                printThinLine(px, py - boxHeight / 2, boxWidth, 0, boxWidth, boxHeight, e, 1, adjustment);
                printThinLine(px, py - boxHeight / 2, boxWidth, boxHeight, 0, boxHeight, e, 1, adjustment);
                printThinLine(px, py - boxHeight / 2, 0, boxHeight, 0, 0, e, 1, adjustment);
                float textHeight = e.Graph.MeasureString("X").Height;
                if (pipingObject.model != null)
                {
                    printTextClipCEx(px + adjustment.X1, py - textHeight / 2 + adjustment.Y1, pipingObject.model, e, Color.Black, boxWidth);
                }
                if (pipingObject is TIndoor)
                {
                    TIndoor indoor = (TIndoor)pipingObject;
                    printTextClipC(px + adjustment.X1, py - boxHeight / 2 - textHeight + adjustment.Y1, indoor.unitNo.ToString(), e, Color.Black, boxWidth);
                    if (system.project.projectSpace.viewSettings.unitName && indoor.roomName != null && indoor.roomName != "")
                    {
                        printTextClip(px + adjustment.X1, py + boxHeight / 2 + adjustment.Y1, indoor.roomName, e, Color.Black, boxWidth * 1.5f);
                    }
                }

                // show warning symbols - indoor unit
                if (showCautions)
                {
                    float cautionSize = ((0.225F * zoomx) / 2.5F);
                    float iconX = px + boxWidth + 0.02f * zoomx;
                    float iconY = py - boxHeight / 2 + adjustment.Y1;
                    if (component.warningCapacity)
                    {
                        e.Graph.DrawImage(TImages.WarningCapacity, new RectangleF(iconX, iconY, cautionSize, cautionSize), BorderSide.None, Color.Transparent);
                        iconX += cautionSize;
                    }
                    if (component.warningAddress || component.warningMasterSlave)
                    {
                        e.Graph.DrawImage(TImages.WarningAddress, new RectangleF(iconX, iconY, cautionSize, cautionSize), BorderSide.None, Color.Transparent);
                        iconX += cautionSize;
                    }
                    if (component.warningLength || component.warningHeight || component.warningHeightSpecial)
                    {
                        e.Graph.DrawImage(TImages.WarningLength, new RectangleF(iconX, iconY, cautionSize, cautionSize), BorderSide.None, Color.Transparent);
                    }
                }
                outX = px + boxWidth / 2;
                outY = py + boxHeight / 2;
            }

            // what hangs below it on this page, in the order of its ports
            ArrayList list = (ArrayList)printArray.drawingComponents[pageNumber];
            ArrayList children = new ArrayList();
            for (int i = 0; i < list.Count; i++)
            {
                TDrawingComponent2 child = (TDrawingComponent2)list[i];
                if (child.ParentObject.parent == pipingObject.id && child.ParentObject.id != pipingObject.id
                    && !(child.ParentObject is TRemoteController) && !(child.ParentObject is TRemoteControllerFreeEnd))
                {
                    TSortItem item = new TSortItem();
                    item.id = i;
                    item.value = child.ParentObject.order;
                    children.Add(item);
                }
            }
            TSorter.sort(children);
            for (int i = 0; i < children.Count; i++)
            {
                TDrawingComponent2 child = (TDrawingComponent2)list[((TSortItem)children[i]).id];
                float childOutX = outX;
                float childOutY = outY;
                if (pipingObject is THeader)
                {
                    // each port of a header leaves from its own place along the bar
                    childOutX = px + 0.075f * (child.ParentObject.order - 0.5f) * zoomx;
                }
                else if (pipingObject is TMultiPFD)
                {
                    childOutX = px + (0.1f * (child.ParentObject.order - 1) + 0.05f) * zoomx;
                    childOutY = py + 0.05f * zoomx;
                }
                else if (child.Y != component.Y)
                {
                    // as on the canvas, the pipe to a lower row drops a third of a cell along
                    childOutX = px + zoomx / 3;
                }
                printItem(child, e, zoomx, zoomy, childOutX, childOutY, false, pageNumber, option, system, printArray, showCautions, adjustment);
            }

            // the pipes to the parts that go on another page end at their outgoing connectors: those
            // in the next column, from this row down to the next component of this column
            ArrayList connectorList = (ArrayList)printArray.connectors[pageNumber];
            for (int i = 0; i < connectorList.Count; i++)
            {
                TConnector connector = (TConnector)connectorList[i];
                if (connector.pageIndex != pageNumber || connector.inDirection || connector.X != component.X + 150 || connector.Y < component.Y)
                {
                    continue;
                }
                bool own = true;
                for (int j = 0; j < list.Count; j++)
                {
                    TDrawingComponent2 other = (TDrawingComponent2)list[j];
                    if (other.X == component.X && other.Y > component.Y && other.Y <= connector.Y)
                    {
                        own = false;
                    }
                }
                if (own)
                {
                    float connectorX = Convert.ToSingle(connector.X) / 150 * zoomx;
                    float connectorY = Convert.ToSingle(connector.Y) / 75 * zoomy + topOffset;
                    float pipeX = outX;
                    if (connector.Y != component.Y)
                    {
                        pipeX = px + zoomx / 3;
                        printLine(0, 0, pipeX, py, pipeX, connectorY, e, 1, adjustment);
                    }
                    printLine(0, 0, pipeX, connectorY, connectorX, connectorY, e, 1, adjustment);
                }
            }
        }

        /// <summary>
        /// The summary box under the page header: the outdoor unit and its addresses, the number
        /// of indoor units and their total corrected cooling and heating, as the diagram shows them.
        /// </summary>
        private void printSystemSummary(CreateAreaEventArgs e, TPrintPiping printArray, float y, float x)
        {
            TSystem system = printArray.system;
            int count = 0;
            float cooling = 0;
            float heating = 0;
            for (int i = 0; i < system.pipingComponents.Count; i++)
            {
                if (system.pipingComponents[i] is TIndoor)
                {
                    count++;
                    cooling += ((TIndoor)system.pipingComponents[i]).correctedCooling;
                    heating += ((TIndoor)system.pipingComponents[i]).correctedHeating;
                }
            }

            ArrayList lines = new ArrayList();
            if (system.ouModel != null && system.ouModel != "")
            {
                lines.Add(system.ouModel);
            }
            lines.Add(_project.projectSpace.translator.getString(51) + " : " + system.superlink.ToString("00") + " / " + system.ouAddress.ToString("00"));
            lines.Add(_project.projectSpace.translator.getString(477) + " : " + count.ToString());
            lines.Add(_project.projectSpace.translator.getString(474) + " : " + system.project.projectRegion.formatCapacity(cooling, true));
            lines.Add(_project.projectSpace.translator.getString(476) + " : " + system.project.projectRegion.formatCapacity(heating, true));

            float height = e.Graph.MeasureString("X").Height;
            float width = 0;
            for (int i = 0; i < lines.Count; i++)
            {
                width = Math.Max(width, e.Graph.MeasureString((string)lines[i]).Width);
            }
            // the box starts half a line below the header's last line
            float top = y + height * 1.5f;
            e.Graph.DrawRect(new RectangleF(x, top, width + 6, height * lines.Count + 4), BorderSide.All, Color.White, Color.Black);
            for (int i = 0; i < lines.Count; i++)
            {
                printText(x + 3, top + 2 + height * i, (string)lines[i], e, Color.Black);
            }
        }

        /// <summary>
        /// The wiring sketch of one system: its title, the power supply and its breaker, then the
        /// indoor units and controllers in rows (sortIndoorUnitsForRemoteWiring). The unit of the
        /// sketch fits a full row (16 slots in landscape, 10 in portrait) across the page.
        /// </summary>
        private void printWiringDiagram(CreateAreaEventArgs e, TPrintPiping printArray)
        {
            float unit;
            if (link1.Landscape)
            {
                unit = e.Graph.ClientPageSize.Width / 16.6f;
            }
            else
            {
                unit = e.Graph.ClientPageSize.Width / 10.6f;
            }

            e.Graph.StringFormat = e.Graph.StringFormat.ChangeAlignment(StringAlignment.Near);
            e.Graph.StringFormat = e.Graph.StringFormat.ChangeLineAlignment(StringAlignment.Near);
            e.Graph.Font = TImages.printBold;
            printText(0, 0, _project.projectSpace.translator.getString(126) + " : " + printArray.system.systemName, e, Color.Black);
            float y = e.Graph.Font.GetHeight() * 2;

            e.Graph.Font = TImages.wiringFont;
            float lineHeight = e.Graph.MeasureString("X").Height;
            // the power supply, its breaker below it and the supply cable down to the first row
            printWiringPowerSource(6f * 2, y, e, 1, true, false, printArray.system.ouModel);
            e.Graph.Font = TImages.wiringFont;
            float breakerY = y + 10 + lineHeight * 3;
            printPowerLine(0, 0, 6f * 2, y + 10, 6f * 2, breakerY, e, 1);
            printWiringCBreaker(6f * 2, breakerY, e, true);
            float middleY = breakerY + 10 + 25 + unit * 0.5f;
            printPowerLine(0, 0, 6f * 2, breakerY + 10, 6f * 2, middleY - 25, e, 1);

            sortIndoorUnitsForRemoteWiring(unit, e, middleY, link1.Landscape, printArray);
        }

        /// <summary>
        /// A controller of the wiring sketch: a box of the indoor unit's size, joined to the
        /// superlink (AB) like the units, with its model below it. Exactly one of
        /// centralController and bmsController is given.
        /// </summary>
        private void printWiringCentral(float x, float middleY, TCentralController centralController, TBMSController bmsController, CreateAreaEventArgs e, float unit)
        {
            string model;
            if (centralController != null)
            {
                model = centralController.model;
            }
            else
            {
                model = bmsController.model;
            }
            RectangleF rect = new RectangleF(x, middleY, unit / 3 * 1.6f, unit / 3 * 1.6f);
            e.Graph.Font = TImages.wiringIndoor;
            e.Graph.DrawRect(rect, BorderSide.All, Color.White, Color.Black);
            e.Graph.StringFormat = e.Graph.StringFormat.ChangeAlignment(StringAlignment.Near);
            e.Graph.StringFormat = e.Graph.StringFormat.ChangeLineAlignment(StringAlignment.Near);
            printText(x - unit / 40f + rect.Width - e.Graph.MeasureString("AB").Width, middleY, "AB", e, Color.Black);
            printText(x - 3, middleY + rect.Height + 17 + unit / 4f, model, e, Color.Black);
            // the power lead, as on the indoor units
            printPowerLine(0, 0, rect.X + rect.Width / 4, rect.Top, rect.X + rect.Width / 4, rect.Top - 25, e, 1);
        }

        /// <summary>
        /// The lines that come over from the previous page: the power cable, the control line and
        /// (for a slave) the remote line, each from an incoming mark at the left edge to the row's
        /// first unit.
        /// </summary>
        private void printWiringINConnectors(float slot, float unit, CreateAreaEventArgs e, float middleY, bool withIndoorControl)
        {
            float powerX = (slot * unit) + (unit / 3 * 1.6f / 4);
            float controlX = (slot * unit) + ((unit * 1.6f) / 4);
            printConnectorMark(e, 0, middleY - 25, Color.Black);
            printPowerLine(0, 0, 6f, middleY - 25, powerX, middleY - 25, e, 1);
            printConnectorMark(e, 0, middleY - (unit / 5), Color.Red);
            printDottedLine(0, 0, 6f, middleY - (unit / 5), controlX - (unit / 5), middleY - (unit / 5), e, 1, Color.Red, false);
            printDottedLine(0, 0, controlX - (unit / 5), middleY - (unit / 5), controlX, middleY, e, 1, Color.Red, false);
            if (withIndoorControl)
            {
                float remoteY = middleY + (unit / 5) + (unit / 3 * 1.6f);
                printConnectorMark(e, 0, remoteY, Color.Purple);
                printDottedLine(0, 0, 6f, remoteY, controlX - (unit / 5), remoteY, e, 1, Color.Purple, true);
                printDottedLine(0, 0, controlX - (unit / 5), remoteY, controlX, middleY + (unit / 3 * 1.6f), e, 1, Color.Purple, true);
            }
        }

        /// <summary>
        /// The lines that go on to the next page: from the last unit (startX, startY) on to the
        /// next slot, each ending in an outgoing mark.
        /// </summary>
        private void printWiringOFFConnectors(float slot, float unit, CreateAreaEventArgs e, float middleY, float startY, float startX, bool withIndoorControl)
        {
            float powerX = startX - ((unit * 1.6f) / 4) + (unit / 3 * 1.6f / 4);
            float endX = slot * unit;
            printPowerLine(0, 0, powerX, middleY - 25, endX, middleY - 25, e, 1);
            printConnectorMark(e, endX, middleY - 25, Color.Black);
            printDottedLine(0, 0, startX, startY, startX + (unit / 5), startY - (unit / 5), e, 1, Color.Red, false);
            printDottedLine(0, 0, startX + (unit / 5), startY - (unit / 5), endX, startY - (unit / 5), e, 1, Color.Red, false);
            printConnectorMark(e, endX, startY - (unit / 5), Color.Red);
            if (withIndoorControl)
            {
                float remoteY = startY + (unit / 5) + (unit / 3 * 1.6f);
                printDottedLine(0, 0, startX, startY + (unit / 3 * 1.6f), startX + (unit / 5), remoteY, e, 1, Color.Purple, true);
                printDottedLine(0, 0, startX + (unit / 5), remoteY, endX, remoteY, e, 1, Color.Purple, true);
                printConnectorMark(e, endX, remoteY, Color.Purple);
            }
        }

        /// <summary>
        /// An off-page mark: an arrow head pointing right with its tip at x + 6.
        /// </summary>
        private void printConnectorMark(CreateAreaEventArgs e, float x, float y, Color c)
        {
            e.Graph.DrawLine(new PointF(x, y - 3), new PointF(x + 6, y), c, 0.75f);
            e.Graph.DrawLine(new PointF(x + 6, y), new PointF(x, y + 3), c, 0.75f);
        }

        /// <summary>
        /// The power cable from the last unit of the previous row (its power line at snakeY) round
        /// to the first unit of this row: right of the last unit, up over this row, back to the
        /// left edge and along this row's power line.
        /// </summary>
        private void printSnakedPower(float slot, float unit, CreateAreaEventArgs e, float middleY, float startX, float startY, float snakeY, TSystem system, bool secondOnLine, bool isCentral)
        {
            float powerX = startX - ((unit * 1.6f) / 4) + (unit / 3 * 1.6f / 4);
            float rightX = startX + unit * 0.45f;
            float crossY = middleY - 25 - snakeOffset(unit, secondOnLine);
            float leftX = unit * 0.2f;
            float newX = (slot * unit) + (unit / 3 * 1.6f / 4);
            printPowerLine(0, 0, powerX, snakeY, rightX, snakeY, e, 1);
            printPowerLine(0, 0, rightX, snakeY, rightX, crossY, e, 1);
            printPowerLine(0, 0, rightX, crossY, leftX, crossY, e, 1);
            printPowerLine(0, 0, leftX, crossY, leftX, middleY - 25, e, 1);
            printPowerLine(0, 0, leftX, middleY - 25, newX, middleY - 25, e, 1);
        }

        /// <summary>
        /// The red control line from the last unit of the previous row (startX, startY) round to
        /// this row's first unit, inside the power cable's loop.
        /// </summary>
        private void printSnakedOutdoorControl(float slot, float unit, CreateAreaEventArgs e, float middleY, float startX, float startY, TSystem system, bool secondOnLine, bool isCentral)
        {
            float rightX = startX + (unit / 5);
            float crossY = middleY - 25 - snakeOffset(unit, secondOnLine) + 4;
            float leftX = unit * 0.1f;
            float newX = (slot * unit) + ((unit * 1.6f) / 4);
            printDottedLine(0, 0, startX, startY, rightX, startY - (unit / 5), e, 1, Color.Red, false);
            printDottedLine(0, 0, rightX, startY - (unit / 5), rightX, crossY, e, 1, Color.Red, false);
            printDottedLine(0, 0, rightX, crossY, leftX, crossY, e, 1, Color.Red, false);
            printDottedLine(0, 0, leftX, crossY, leftX, middleY - (unit / 5), e, 1, Color.Red, false);
            printDottedLine(0, 0, leftX, middleY - (unit / 5), newX - (unit / 5), middleY - (unit / 5), e, 1, Color.Red, false);
            printDottedLine(0, 0, newX - (unit / 5), middleY - (unit / 5), newX, middleY, e, 1, Color.Red, false);
        }

        /// <summary>
        /// The purple remote line of a master and its slave on the next row, below the boxes.
        /// </summary>
        private void printSnakedIndoorControl(float slot, float unit, CreateAreaEventArgs e, float middleY, float startX, float startY, TSystem system)
        {
            float box = unit / 3 * 1.6f;
            float rightX = startX + (unit / 5);
            float crossY = middleY - 25 - snakeOffset(unit, false) - 4;
            float leftX = unit * 0.3f;
            float newX = (slot * unit) + ((unit * 1.6f) / 4);
            printDottedLine(0, 0, startX, startY + box, rightX, startY + (unit / 5) + box, e, 1, Color.Purple, true);
            printDottedLine(0, 0, rightX, startY + (unit / 5) + box, rightX + unit * 0.5f, startY + (unit / 5) + box, e, 1, Color.Purple, true);
            printDottedLine(0, 0, rightX + unit * 0.5f, startY + (unit / 5) + box, rightX + unit * 0.5f, crossY, e, 1, Color.Purple, true);
            printDottedLine(0, 0, rightX + unit * 0.5f, crossY, leftX, crossY, e, 1, Color.Purple, true);
            printDottedLine(0, 0, leftX, crossY, leftX, middleY + (unit / 5) + box, e, 1, Color.Purple, true);
            printDottedLine(0, 0, leftX, middleY + (unit / 5) + box, newX - (unit / 5), middleY + (unit / 5) + box, e, 1, Color.Purple, true);
            printDottedLine(0, 0, newX - (unit / 5), middleY + (unit / 5) + box, newX, middleY + box, e, 1, Color.Purple, true);
        }

        /// <summary>
        /// How far above a row's power line the snaked lines cross over to it: less between rows of
        /// controllers only, which are closer together.
        /// </summary>
        private float snakeOffset(float unit, bool secondOnLine)
        {
            if (secondOnLine)
                return unit * 0.15f;
            return unit * 0.35f;
        }

        /// <summary>
        /// Marks the number of cores of a cable with that many short slashes across it, centred on
        /// x, y: across a vertical cable, or across a horizontal one when horizontal is set.
        /// </summary>
        private void printCores(CreateAreaEventArgs e, float x, float y, bool horizontal, Color c, int cores)
        {
            float step = 2.5f;
            float first = -step * (cores - 1) / 2;
            for (int i = 0; i < cores; i++)
            {
                float d = first + step * i;
                if (horizontal)
                    e.Graph.DrawLine(new PointF(x + d - 1.5f, y + 3), new PointF(x + d + 1.5f, y - 3), c, 0.5f);
                else
                    e.Graph.DrawLine(new PointF(x - 3, y + d + 1.5f), new PointF(x + 3, y + d - 1.5f), c, 0.5f);
            }
        }

        /// <summary>
        /// The smallest unit number downstream of the given port (0: of every port), or localMin
        /// when there is none smaller; callers start localMin at 999.
        /// </summary>
        private int getSmallestUnitNoDownstream(TPipingObject pipingObject, int localMin, int port, TSystem system)
        {
            for (int i = 0; i < system.pipingComponents.Count; i++)
            {
                TPipingObject child = (TPipingObject)system.pipingComponents[i];
                if (child.parent == pipingObject.id && child.id != pipingObject.id && (port == 0 || child.order == port))
                {
                    if (child is TIndoor && ((TIndoor)child).unitNo < localMin)
                    {
                        localMin = ((TIndoor)child).unitNo;
                    }
                    localMin = getSmallestUnitNoDownstream(child, localMin, 0, system);
                }
            }
            return localMin;
        }

        /// <summary>
        /// The model to print in place of the given remote controller model: the catalogue's
        /// controller of the same kind (wired, hotel) for the project mode, when the given one is
        /// not sold in that mode. Otherwise the model itself.
        /// </summary>
        private string alternativeRemoteControllerModel(string model, eProjectMode mode)
        {
            DataTable table = _project.projectSpace.peltetixData.dsPELTETIXData.Tables["RemoteControllers"];
            foreach (DataRow row in table.Rows)
            {
                if (row["Model"].ToString() == model)
                {
                    if (Convert.ToBoolean(row[mode.ToString()]))
                    {
                        return model;
                    }
                    string alternative = _project.projectSpace.peltetixData.getRemoteControllerModel(Convert.ToBoolean(row["Wired"]), Convert.ToBoolean(row["Hotel"]), "", mode);
                    if (alternative != "")
                    {
                        return alternative;
                    }
                    break;
                }
            }
            return model;
        }

        /// <summary>
        /// The cover page: the title, the project's name and number, the date, and the printed
        /// systems with their outdoor units, a quarter of the way down the page.
        /// </summary>
        private void printCoverPage(CreateAreaEventArgs e)
        {
            float paperWidth = e.Graph.ClientPageSize.Width;
            float ypos = e.Graph.ClientPageSize.Height / 4;
            e.Graph.StringFormat = e.Graph.StringFormat.ChangeAlignment(StringAlignment.Near);
            e.Graph.StringFormat = e.Graph.StringFormat.ChangeLineAlignment(StringAlignment.Near);
            Font title = new Font(TImages.printBold.FontFamily, TImages.printBold.Size * 2, FontStyle.Bold);
            e.Graph.Font = title;
            printTextClipC(0, ypos, _project.projectName, e, Color.Black, paperWidth);
            ypos += e.Graph.Font.GetHeight() * 2;
            title.Dispose();

            e.Graph.Font = TImages.printReg;
            float itemH = e.Graph.Font.GetHeight();
            printTextClipC(0, ypos, _project.projectSpace.translator.getString(179) + " : " + _project.projectName, e, Color.Black, paperWidth);
            ypos += itemH;
            printTextClipC(0, ypos, _project.projectSpace.translator.getString(342) + " : " + _project.projectNumber, e, Color.Black, paperWidth);
            ypos += itemH;
            printTextClipC(0, ypos, DateTime.Now.ToLongDateString(), e, Color.Black, paperWidth);
            ypos += itemH * 3;

            for (int i = 0; i < pipingPrintArrays.Count; i++)
            {
                TSystem system = ((TPrintPiping)pipingPrintArrays[i]).system;
                string text = _project.projectSpace.translator.getString(126) + " : " + system.systemName;
                if (system.ouModel != null && system.ouModel != "")
                {
                    text += " (" + system.ouModel + ")";
                }
                printTextClipC(0, ypos, text, e, Color.Black, paperWidth);
                ypos += itemH;
            }
            objectsShiftedForFrontPage = true;
        }

        /// <summary>
        /// The cost estimate: every unit, kit and controller of the printed systems and the
        /// project's central and BMS controllers, counted per model, each priced from the price
        /// list (CSV\prices.csv, by short code), then the sum, the project's discount (percent) and
        /// the total after it.
        /// </summary>
        private void printEstimate(CreateAreaEventArgs e)
        {
            TPrices prices = new TPrices();
            sortList.Clear();
            for (int i = 0; i < pipingPrintArrays.Count; i++)
            {
                TSystem system = ((TPrintPiping)pipingPrintArrays[i]).system;
                if (system.isOUCombi())
                {
                    addMaterial(system.ouCominationModelA);
                    addMaterial(system.ouCominationModelB);
                    if (system.ouCominationModelC != null && system.ouCominationModelC != "")
                        addMaterial(system.ouCominationModelC);
                    addMaterial(system.outdoorBranchKit);
                }
                else if (system.ouModel != null && system.ouModel != "")
                {
                    addMaterial(system.ouModel);
                }
                for (int j = 0; j < system.pipingComponents.Count; j++)
                {
                    TPipingObject item = (TPipingObject)system.pipingComponents[j];
                    if (item.model != null && item.model != "")
                        addMaterial(item.model);
                    if (item is TIndoor && ((TIndoor)item).includePanel)
                        addMaterial(((TIndoor)item).panelModel);
                }
                for (int j = 0; j < system.controllers.Count; j++)
                {
                    TRemoteController controller = (TRemoteController)system.controllers[j];
                    addMaterial(controller.model);
                    if (controller.hasSlave)
                        addMaterial(controller.slaveModel);
                }
            }
            for (int i = 0; i < _project.centralControllers.Count; i++)
            {
                addMaterial(((TCentralController)_project.centralControllers[i]).model);
            }
            for (int i = 0; i < _project.BMSControllers.Count; i++)
            {
                addMaterial(((TBMSController)_project.BMSControllers[i]).model);
            }

            e.Graph.StringFormat = e.Graph.StringFormat.ChangeAlignment(StringAlignment.Near);
            e.Graph.StringFormat = e.Graph.StringFormat.ChangeLineAlignment(StringAlignment.Near);
            e.Graph.Font = TImages.printUL;
            float itemH = e.Graph.Font.GetHeight();
            float ypos = 0;
            printText(0, ypos, _project.projectSpace.translator.getString(1601), e, Color.Black);
            printText(0, itemH, _project.projectSpace.translator.getString(179) + " : " + _project.projectName, e, Color.Black);
            ypos += itemH * 3;

            // columns: quantity (right-aligned), model, description, unit price and amount
            // (right-aligned)
            e.Graph.Font = TImages.printBold;
            float paperWidth = e.Graph.ClientPageSize.Width;
            printTextClipR(0, ypos, _project.projectSpace.translator.getString(59), e, Color.Black, 30);
            printText(45, ypos, _project.projectSpace.translator.getString(1606), e, Color.Black);
            printText(200, ypos, _project.projectSpace.translator.getString(1602), e, Color.Black);
            printTextClipR(paperWidth - 200, ypos, _project.projectSpace.translator.getString(1603), e, Color.Black, 90);
            printTextClipR(paperWidth - 100, ypos, _project.projectSpace.translator.getString(1604), e, Color.Black, 100);
            ypos += itemH * 1.5f;

            e.Graph.Font = TImages.printReg;
            itemH = e.Graph.Font.GetHeight();
            float sum = 0;
            for (int i = 0; i < sortList.Count; i++)
            {
                material row = (material)sortList[i];
                row.description = prices.getDescription(row.model);
                row.cost = 0;
                foreach (DataRow price in prices.dsPrices.Tables["Prices"].Rows)
                {
                    if (price["ShortCode"] != DBNull.Value && (string)price["ShortCode"] == row.model && price["Price"] != DBNull.Value)
                    {
                        row.cost = (float)price["Price"];
                        break;
                    }
                }
                sum += row.cost * row.qty;
                if (checkForPageBreak(ypos + itemH + 50, e.Graph))
                {
                    pageBreak(e);
                    ypos = 0;
                }
                printTextClipR(0, ypos, row.qty.ToString(), e, Color.Black, 30);
                printTextClip(45, ypos, row.model, e, Color.Black, 150);
                printTextClip(200, ypos, row.description, e, Color.Black, paperWidth - 410);
                printTextClipR(paperWidth - 200, ypos, row.cost.ToString("N2"), e, Color.Black, 90);
                printTextClipR(paperWidth - 100, ypos, (row.cost * row.qty).ToString("N2"), e, Color.Black, 100);
                ypos += itemH;
            }
            sortList.Clear();

            float discount = sum * _project.discount / 100;
            if (checkForPageBreak(ypos + itemH * 4 + 50, e.Graph))
            {
                pageBreak(e);
                ypos = 0;
            }
            ypos += itemH / 2;
            printLine(0, 0, paperWidth - 200, ypos, paperWidth, ypos, e, 1);
            ypos += itemH / 2;
            printText(paperWidth - 300, ypos, _project.projectSpace.translator.getString(327), e, Color.Black);
            printTextClipR(paperWidth - 100, ypos, sum.ToString("N2"), e, Color.Black, 100);
            ypos += itemH;
            printText(paperWidth - 300, ypos, _project.projectSpace.translator.getString(1605) + " " + _project.discount.ToString("0.0") + " %", e, Color.Black);
            printTextClipR(paperWidth - 100, ypos, (-discount).ToString("N2"), e, Color.Black, 100);
            ypos += itemH;
            e.Graph.Font = TImages.printBold;
            printText(paperWidth - 300, ypos, _project.projectSpace.translator.getString(327), e, Color.Black);
            printTextClipR(paperWidth - 100, ypos, (sum - discount).ToString("N2"), e, Color.Black, 100);
        }

        /// <summary>
        /// The indoor units of the printed systems, ordered by SuperLink, outdoor address and unit
        /// number, under the captions of the list's columns: SL, OU, the unit, its corrected cooling
        /// (total and sensible), its corrected heating and its capacity code.
        /// </summary>
        private void printIndoorList(CreateAreaEventArgs e)
        {
            e.Graph.StringFormat = e.Graph.StringFormat.ChangeAlignment(StringAlignment.Near);
            e.Graph.StringFormat = e.Graph.StringFormat.ChangeLineAlignment(StringAlignment.Near);
            e.Graph.Font = TImages.printBold;
            float itemH = e.Graph.Font.GetHeight();
            float ypos = 0;

            // column positions: SL, OU, unit, model, total cooling, sensible, heating, capacity
            float[] x = new float[] { 0, 30, 60, 95, 270, 350, 430, 510 };
            printText(x[0], ypos, colSL1.Caption, e, Color.Black);
            printText(x[1], ypos, colOU.Caption, e, Color.Black);
            printText(x[4], ypos, _project.projectSpace.translator.getString(49) + " " + colTCCooling.Caption, e, Color.Black);
            printText(x[5], ypos, colSHCCooling.Caption, e, Color.Black);
            printText(x[6], ypos, _project.projectSpace.translator.getString(50) + " " + colTCHeating.Caption, e, Color.Black);
            printText(x[7], ypos, colIUCap.Caption, e, Color.Black);
            ypos += itemH * 1.5f;

            sortList.Clear();
            for (int i = 0; i < pipingPrintArrays.Count; i++)
            {
                TSystem system = ((TPrintPiping)pipingPrintArrays[i]).system;
                for (int j = 0; j < system.pipingComponents.Count; j++)
                {
                    if (system.pipingComponents[j] is TIndoor)
                    {
                        TSortItem item = new TSortItem();
                        item.id = i;
                        item.order = j;
                        item.value = system.superlink * 100 + system.ouAddress;
                        item.value2 = ((TIndoor)system.pipingComponents[j]).unitNo;
                        sortList.Add(item);
                    }
                }
            }
            TSorter.sort2(sortList);

            e.Graph.Font = TImages.printReg;
            itemH = e.Graph.Font.GetHeight();
            TProjectRegion region = _project.projectRegion;
            for (int i = 0; i < sortList.Count; i++)
            {
                TSortItem item = (TSortItem)sortList[i];
                TSystem system = ((TPrintPiping)pipingPrintArrays[item.id]).system;
                TIndoor indoor = (TIndoor)system.pipingComponents[item.order];
                if (checkForPageBreak(ypos + itemH + 50, e.Graph))
                {
                    pageBreak(e);
                    ypos = 0;
                }
                printText(x[0], ypos, system.superlink.ToString("00"), e, Color.Black);
                printText(x[1], ypos, system.ouAddress.ToString("00"), e, Color.Black);
                printText(x[2], ypos, indoor.unitNo.ToString() + ".", e, Color.Black);
                printTextClip(x[3], ypos, indoor.model, e, Color.Black, x[4] - x[3] - 5);
                printText(x[4], ypos, region.formatCapacity(indoor.correctedCooling, true), e, Color.Black);
                printText(x[5], ypos, region.formatCapacity(indoor.correctedSensible, true), e, Color.Black);
                printText(x[6], ypos, region.formatCapacity(indoor.correctedHeating, true), e, Color.Black);
                // the capacity code, a size code, as the schedule shows it
                printText(x[7], ypos, indoor.capacity.ToString(), e, Color.Black);
                ypos += itemH;
            }
            sortList.Clear();
        }

        /// <summary>
        /// The cautions of each printed system, as frmMain lists them (refreshErrorList into the
        /// system's own copy of the caution table): a numbered list under the system's name, each
        /// caution with its icon.
        /// </summary>
        private void printCautions(CreateAreaEventArgs e)
        {
            e.Graph.StringFormat = e.Graph.StringFormat.ChangeAlignment(StringAlignment.Near);
            e.Graph.StringFormat = e.Graph.StringFormat.ChangeLineAlignment(StringAlignment.Near);
            float ypos = 0;
            for (int i = 0; i < pipingPrintArrays.Count; i++)
            {
                TPrintPiping printArray = (TPrintPiping)pipingPrintArrays[i];
                frmMain.refreshErrorList(printArray.canvas, _project, _project.projectSpace, printArray.cautionDataSet);
                ArrayList cautionList = new ArrayList();
                foreach (DataRow row in printArray.cautionDataSet.Tables["Cautions"].Rows)
                {
                    int imageIndex = Convert.ToInt32(row["ImageIndex"]);
                    cautionList.Add(new CautionContainer(printArray.system.systemName, row["Description"].ToString(), imageIndex.ToString(), imageIndex));
                }

                e.Graph.Font = TImages.printUL;
                float itemH = e.Graph.Font.GetHeight();
                if (checkForPageBreak(ypos + itemH * 3 + 50, e.Graph))
                {
                    pageBreak(e);
                    ypos = 0;
                }
                printText(0, ypos, _project.projectSpace.translator.getString(979) + " - " + _project.projectSpace.translator.getString(126) + " : " + printArray.system.systemName, e, Color.Black);
                ypos += itemH * 1.5f;

                e.Graph.Font = TImages.printReg;
                PrintedBulletedList bullets = new PrintedBulletedList();
                for (int j = 0; j < cautionList.Count; j++)
                {
                    CautionContainer caution = (CautionContainer)cautionList[j];
                    bullets.BulletNumber++;
                    _bulletNumber = bullets.BulletNumber;
                    float height = Math.Max(e.Graph.MeasureString(caution.Description).Height, 12);
                    if (checkForPageBreak(ypos + height + 50, e.Graph))
                    {
                        pageBreak(e);
                        ypos = 0;
                    }
                    printTextClipR(0, ypos, _bulletNumber.ToString() + ".", e, Color.Black, 20);
                    e.Graph.DrawImage(printArray.CautionImages.Images[caution.Priority], new RectangleF(25, ypos, 12, 12), BorderSide.None, Color.Transparent);
                    printText(42, ypos, caution.Description, e, Color.Black);
                    ypos += height + 2;
                }
                ypos += itemH * 2;
            }
        }

        /// <summary>
        /// The refrigerant of each printed system: its charge (the outdoor unit's factory charge and
        /// the additional charge of the liquid pipes), the refrigerant's global warming potential
        /// and the weight of CO2 that the charge stands for, then the total.
        /// </summary>
        private void printWeightOfCo2(CreateAreaEventArgs e)
        {
            e.Graph.StringFormat = e.Graph.StringFormat.ChangeAlignment(StringAlignment.Near);
            e.Graph.StringFormat = e.Graph.StringFormat.ChangeLineAlignment(StringAlignment.Near);
            TTranslator translator = _project.projectSpace.translator;
            e.Graph.Font = TImages.printBold;
            float itemH = e.Graph.Font.GetHeight();
            float ypos = 0;
            float[] x = new float[] { 0, 200, 350, 500 };
            printText(x[0], ypos, translator.getString(126), e, Color.Black);
            printText(x[1], ypos, translator.getString(1607), e, Color.Black);
            printText(x[2], ypos, translator.getString(1608), e, Color.Black);
            printText(x[3], ypos, translator.getString(1609), e, Color.Black);
            ypos += itemH * 1.5f;

            e.Graph.Font = TImages.printReg;
            itemH = e.Graph.Font.GetHeight();
            float total = 0;
            for (int i = 0; i < pipingPrintArrays.Count; i++)
            {
                TSystem system = ((TPrintPiping)pipingPrintArrays[i]).system;
                float charge = system.getRefrigerantCharge();
                float gwp = _project.projectSpace.peltetixData.getOUGWP(system.ouModel);
                float co2 = charge * gwp / 1000;
                total += co2;
                if (checkForPageBreak(ypos + itemH + 50, e.Graph))
                {
                    pageBreak(e);
                    ypos = 0;
                }
                printText(x[0], ypos, system.systemName, e, Color.Black);
                printText(x[1], ypos, charge.ToString("0.00") + " kg", e, Color.Black);
                printText(x[2], ypos, gwp.ToString("0"), e, Color.Black);
                printText(x[3], ypos, co2.ToString("0.00") + " t", e, Color.Black);
                ypos += itemH;
            }
            e.Graph.Font = TImages.printBold;
            printText(x[0], ypos + itemH / 2, translator.getString(327), e, Color.Black);
            printText(x[3], ypos + itemH / 2, total.ToString("0.00") + " t", e, Color.Black);
        }

        /// <summary>
        /// The project's BMS controllers. Also fills sortList with the rows printMaterialsSection
        /// prints: one material per model, with its quantity.
        /// </summary>
        private ArrayList getBMSControllers()
        {
            ArrayList list = new ArrayList();
            sortList.Clear();
            for (int i = 0; i < _project.BMSControllers.Count; i++)
            {
                TBMSController bms = (TBMSController)_project.BMSControllers[i];
                list.Add(bms);
                addMaterial(bms.model);
            }
            return list;
        }

        /// <summary>
        /// The project's central controllers. Also fills sortList with the rows
        /// printMaterialsSection prints: one material per model, with its quantity.
        /// </summary>
        private ArrayList getCentralControllers()
        {
            ArrayList list = new ArrayList();
            sortList.Clear();
            for (int i = 0; i < _project.centralControllers.Count; i++)
            {
                TCentralController centralController = (TCentralController)_project.centralControllers[i];
                list.Add(centralController);
                addMaterial(centralController.model);
            }
            return list;
        }

        /// <summary>
        /// Counts one more of the model in sortList.
        /// </summary>
        private void addMaterial(string model)
        {
            for (int i = 0; i < sortList.Count; i++)
            {
                material row = (material)sortList[i];
                if (row.model == model)
                {
                    row.qty++;
                    sortList[i] = row;
                    return;
                }
            }
            material newRow = new material();
            newRow.qty = 1;
            newRow.model = model;
            sortList.Add(newRow);
        }

        /// <summary>
        /// Prints the title, the header over the quantity column and one row per material (its
        /// quantity right-aligned, then its model), starting a new page when a row would not fit.
        /// Returns the y position after the section.
        /// </summary>
        private float printMaterialsSection(string title, string header, ArrayList rows, float ypos, float itemH, CreateAreaEventArgs e)
        {
            if (checkForPageBreak(ypos + itemH * 3 + 50, e.Graph))
            {
                pageBreak(e);
                ypos = 0;
            }
            e.Graph.Font = TImages.printUL;
            printText(0, ypos, title, e, Color.Black);
            ypos += itemH * 1.5f;
            e.Graph.Font = TImages.printBold;
            printTextClipR(0, ypos, header, e, Color.Black, 30);
            ypos += itemH;
            e.Graph.Font = TImages.printReg;
            for (int i = 0; i < rows.Count; i++)
            {
                material row = (material)rows[i];
                if (checkForPageBreak(ypos + itemH + 50, e.Graph))
                {
                    pageBreak(e);
                    ypos = 0;
                }
                printTextClipR(0, ypos, row.qty.ToString(), e, Color.Black, 30);
                printText(45, ypos, row.model, e, Color.Black);
                ypos += itemH;
            }
            return ypos;
        }
    }
}
