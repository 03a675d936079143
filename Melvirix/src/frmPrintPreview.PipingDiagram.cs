/*
 * Draws one page of a refrigerant piping diagram into a DevExpress print area. Page 0 also gets a
 * header block, the system summary and, for three-pipe systems, a small usage image. Grid
 * positions are stored at 150 units per cell across and 75 per cell down. The method turns these
 * into a per-cell width and height that fit the page while keeping the 2:1 cell shape. It then
 * draws, in order, page connectors, either the outdoor panel or the page's start unit (through
 * printItem), control wires, remote controllers with their warning icons, and remote connectors.
 * The form field topOffset is set before any drawing and is added to most scaled y positions, and
 * one PrintPosAdjustment is handed to the text, line, image and item helpers.
 */
using System;
using System.Drawing;
using System.Drawing.Design; 
using System.Collections;
using System.Windows;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.BandedGrid;
using System.Text.RegularExpressions;
using System.Management;
using DevExpress.XtraPrinting;	

namespace Melvirix
{
	public partial class frmPrintPreview : Form
	{
        /// <summary>
        /// pageNumber indexes the per-page lists held in printArray: connectors, drawingComponents,
        /// startIDs, controlWires and remoteConnectors. Each is cast to an ArrayList or int here,
        /// so every list must exist for the requested page. showCautions switches the warning icons
        /// on for the outdoor panel and for the controllers, and is also passed to printItem. The
        /// method changes e.Graph.Font and the form field topOffset as side effects.
        /// </summary>
        void printPipingDiagram(CreateAreaEventArgs e, int pageNumber, TPrintPiping printArray, bool showCautions)
        {
            // adjust is passed to nearly every drawing call below. Its X1/Y1 values are added to
            // start points and its X2/Y2 values to end points, so changing it moves lines and text
            // together. It is only modified in the page 0 portrait combination case.
            frmPrintPreview.PrintPosAdjustment adjust = new PrintPosAdjustment();
			
			// Only the first page carries the header, the system summary and the three-pipe image;
			// later pages start directly with the diagram.
			if (pageNumber==0)
			{
				// header
                if ((link1.Landscape == false) && (printArray.system.project.projectSpace.peltetixData.isOutDoorCombination(printArray.system.ouModel)) == true)
                {
                    // Portrait page 0 with an outdoor combination sets both Y offsets to 150.
                    // Everything drawn through adjust (text, lines, circles, images, items) then
                    // lands 150 points lower. The header strings and the system summary use
                    // e.Graph directly without adjust, so they stay in place.
                    adjust.Y1 = 150F;
                    adjust.Y2 = 150F;
                }

				// The header uses a fixed 6 pt font. It stays active for the summary and the
				// optional image, and is replaced by the scaled pipe-diameter font once the
				// diagram begins.
				e.Graph.Font=new Font("Microsoft Sans Serif",6.0f,FontStyle.Regular);
				float x;
				float y=0;
				float height;

				// The header column is anchored 300 points left of the printable width, starting
				// at y 0. With a 750-point-wide page, x is 450. The height of a measured "X" is
				// used as the line pitch, so each following line sits exactly one text height
				// below the previous one.
				x=e.Graph.ClientPageSize.Width-300;
				height=e.Graph.MeasureString("X").Height;
				// Label texts come from the project's translator by numeric key and are followed
				// by " : " and the value. Each rectangle is sized to the measured width of its own
				// full string, so rectangle width tracks the label length in the current language.
				e.Graph.DrawString(_project.projectSpace.translator.getString(179)+" : "+_project.projectName,Color.Black,new RectangleF(x,y,e.Graph.MeasureString(_project.projectSpace.translator.getString(179)+" : "+_project.projectName).Width,height),BorderSide.None);
				y+=height;
                // y advances one line height before each new header line. The system-name line is
                // drawn at 2 × height, and that same y is then handed to printSystemSummary
                // together with the header x.
                e.Graph.DrawString(_project.projectSpace.translator.getString(342) + " : " + printArray.system.project.projectNumber.ToString(), Color.Black, new RectangleF(x, y, e.Graph.MeasureString(_project.projectSpace.translator.getString(342) + " : " + printArray.system.project.projectNumber.ToString()).Width, height), BorderSide.None);
				y+=height;
                // Third header line: the system name. y is not advanced after it, so
                // printSystemSummary receives the y of this line, not the y below it.
                e.Graph.DrawString(_project.projectSpace.translator.getString(126) + " : " + printArray.system.systemName, Color.Black, new RectangleF(x, y, e.Graph.MeasureString(_project.projectSpace.translator.getString(126) + " : " + printArray.system.systemName).Width, height), BorderSide.None);

				// draw system summary on first page
				printSystemSummary(e,printArray,y,x);

                // Three-pipe systems get the usage image on page 0, placed to the left of the
                // header column and aligned to the top of the page.
                if (printArray.system.threePipe)
                {
                    System.Drawing.Image imageP = TImages.PFDUsage;
                    // ratio here is width over height, so widthP is the width that keeps the
                    // image's shape at 80 points high. For a 120 × 80 source, ratio is 1.5 and
                    // widthP is 120.
                    float ratioP = Convert.ToSingle(imageP.Width) / Convert.ToSingle(imageP.Height);
                    float widthP = 80 * ratioP;

                    // Background image - in memory
                    Bitmap myBitmapP = new Bitmap(TImages.PFDUsage);
                    Image.GetThumbnailImageAbort callback1P = new Image.GetThumbnailImageAbort(ThumbnailCallback);
                    // A 200-pixel-high thumbnail is made from a temporary copy of the bitmap, and
                    // the copy is disposed right after. The thumbnail keeps the source shape: with
                    // ratio 1.5 it is 300 × 200. It is then drawn down into the 80-point-high
                    // rectangle.
                    Image thumbP = myBitmapP.GetThumbnailImage(Convert.ToInt32(200 * ratioP), 200, callback1P, IntPtr.Zero);
                    myBitmapP.Dispose();

                    // Destination rectangle
                    RectangleF destRect1P = new RectangleF(x - widthP * 1.25f, 0, widthP, 80);
                    // The destination rectangle starts 1.25 image widths left of the header x. Its
                    // right edge therefore ends a quarter width short of the header text. With x =
                    // 450 and widthP = 120, it spans 300 to 420.
                    e.Graph.DrawImage(thumbP, destRect1P, BorderSide.None, Color.White);
                }
			}

			// define printing area
            float drawingUnitsWidth = Convert.ToSingle(getMaxX(pageNumber, printArray)) + 2;
            // drawingUnitsWidth (the line above) adds two spare columns to getMaxX, and this adds
            // one spare row to getMaxY. Both are counted in cells, not in grid units. With getMaxX
            // = 8 and getMaxY = 5, the page must hold 10 × 6 cells.
            int drawingUnitsHeight = getMaxY(pageNumber, printArray) + 1;

            // Converting the cell counts back to grid units (150 per column, 75 per row) gives the
            // drawing's true shape. For 10 × 6 cells that is 1500 × 450, an aspect ratio of about
            // 3.33. This ratio is compared with the page to choose which side limits the scale.
            float drawingUnitWidth = drawingUnitsWidth * 150;
            float drawingUnitHeight = (drawingUnitsHeight) * 75;

            float drawingUnitsAspectRatio = drawingUnitWidth / drawingUnitHeight;

            // PrintMargin is taken off the usable page height in both the aspect test and the
            // height-limited branch. A larger value leaves more space under the diagram by
            // shrinking it.
            float PrintMargin = 50F;	// Change to bigger value to increase bottom margin
            // For a 750 × 1050 printable area, the usable height is 1000, so pageAspectRatio is
            // 0.75.
            float pageAspectRatio = e.Graph.ClientPageSize.Width / (e.Graph.ClientPageSize.Height - PrintMargin);

            float targetDrawingPixelsWidth;
            float targetDrawingPixelsHeight;
            // A drawing wider than the page (in shape) is fitted to the width; otherwise it is
            // fitted to the usable height. Either way, the cell height is kept at exactly half the
            // cell width. Example: 3.33 > 0.75, so width 750 / 10 cells gives 75 points per cell
            // and a height of 37.5. A 4 × 21-cell drawing (aspect 0.38) would instead get a height
            // of 1000 / 21 ≈ 47.6 and a width of ≈ 95.2.
            if (drawingUnitsAspectRatio > pageAspectRatio)
            {
                targetDrawingPixelsWidth = e.Graph.ClientPageSize.Width / drawingUnitsWidth;
                targetDrawingPixelsHeight = targetDrawingPixelsWidth / 150 * 75;
            }
            else
            {
                targetDrawingPixelsHeight = (e.Graph.ClientPageSize.Height - PrintMargin) / (drawingUnitsHeight);
                targetDrawingPixelsWidth = targetDrawingPixelsHeight / 75 * 150;
            }
        
            if (pageNumber == 0)
            {
				// On a portrait page 0 with an outdoor combination and a non-empty third-unit
				// model, both cell sizes shrink to 80%. The 2:1 relation is preserved: 75 × 37.5
				// becomes 60 × 30. Everything below, including fonts and icon sizes, scales with
				// it.
				if ((link1.Landscape == false) && (printArray.system.project.projectSpace.peltetixData.isOutDoorCombination(printArray.system.ouModel) == true) 
                    && printArray.system.ouCominationModelC != "")
				{
					targetDrawingPixelsWidth *= .8f;
					targetDrawingPixelsHeight *= .8f;

				}
                // topOffset is a form field shared with the drawing helpers. On page 0 it pushes
                // the diagram down by 135 points minus two cell heights, in either orientation.
                // With a 37.5 cell height it is 60. It turns negative once the cell height exceeds
                // 67.5, and Convert.ToInt32 rounds the result to the nearest integer.
                if (link1.Landscape)
                {
                    topOffset = Convert.ToInt32(135F - 2F * targetDrawingPixelsHeight);
                }
                else
                {
                    topOffset = Convert.ToInt32(135F - 2F * targetDrawingPixelsHeight);
                }
            }
            else
            {
                // Pages after the first have no header, so the diagram starts at the top.
                topOffset = 0;
            }

            // The diagram font scales with the cell width: a 75-point cell gives about 3.26 pt.
            // This font is also what printText and MeasureString use below, so label positions and
            // circle centres depend on it. It is disposed in the finally block once the page is
            // finished.
            Font fPipeDiameter=new Font("Microsoft Sans Serif",targetDrawingPixelsWidth/23,FontStyle.Regular);
            // The try block covers all diagram drawing so the scaled font is released even if a
            // cast or image load fails part way through the page.
            try
            {
                e.Graph.Font = fPipeDiameter;

            // draw connectors
            ArrayList list=(ArrayList)printArray.connectors[pageNumber];
			// Page connectors are drawn first. Only entries whose own pageIndex equals the current
			// page are drawn, even though the list is already chosen per page.
			for (int i=0;i<list.Count;i++)
			{
				TConnector connector=(TConnector)list[i];
				if (connector.pageIndex==pageNumber)
				{
                    // Grid coordinates are divided by the grid units per cell and multiplied by
                    // the cell size. X 300 and Y 150 with 75 × 37.5 cells on page 0 map to x 150
                    // and y 75 + 60 = 135. The a factor converts degrees to radians for the circle
                    // below.
                    float connectorX = (Convert.ToSingle(connector.X) / Convert.ToSingle(150)) * targetDrawingPixelsWidth;
                    float connectorY = (Convert.ToSingle(connector.Y) / Convert.ToSingle(75)) * targetDrawingPixelsHeight + topOffset;
					float a=(float)Math.PI/180;
                    // The circle radius is 7.2 grid units in the width scale, so a 75-point cell
                    // gives a radius of 3.6. step is the angle in degrees between the circle's
                    // segment ends.
                    float radius = (7.2f / Convert.ToSingle(150)) * targetDrawingPixelsWidth;
					float step=5;

                    // A coordinate of exactly 0 is moved inward by one radius on that axis, so a
                    // connector at the page edge is shifted by its radius before drawing. Only
                    // exact zeros are moved.
                    if (connectorX == 0)
                    {
                        connectorX += radius;
                    }
                    if (connectorY == 0)
                    {
                        connectorY += radius;
                    }

					// Inbound connectors also print their section name one radius to the left and
					// three text heights above the connector point, using the current diagram
					// font.
					if (connector.inDirection)
					{
                        printText(connectorX - radius, connectorY - e.Graph.MeasureString("X").Height * 3, connector.SectionName, e, Color.Black, adjust);
					}
                    // The id is printed with its top-left at the connector point. The circle below
                    // is therefore centred on half the measured id width and height from that
                    // point, so the number sits inside the ring.
                    printText(connectorX, connectorY, connector.id.ToString(), e, Color.Black, adjust);

                    // The ring is built from 72 straight segments, one per 5 degrees from 0 up to
                    // 355. Each segment ends at angle + step, so the last one closes back at 360.
                    // The start point gets adjust X1/Y1 and the end point X2/Y2.
                    for (double angle = 0; angle < 360; angle += step)
					{
                        e.Graph.DrawLine(
                        new PointF(Convert.ToSingle(e.Graph.MeasureString(connector.id.ToString()).Width / 2 + connectorX + radius * Math.Cos(angle * a)) + adjust.X1,
                           Convert.ToSingle(e.Graph.MeasureString(connector.id.ToString()).Height / 2 + connectorY + radius * Math.Sin(angle * a) + adjust.Y1)),
                        new PointF(Convert.ToSingle(e.Graph.MeasureString(connector.id.ToString()).Width / 2 + connectorX + radius * Math.Cos((angle + step) * a)) + adjust.X2,
                        Convert.ToSingle(e.Graph.MeasureString(connector.id.ToString()).Height / 2 + connectorY + radius * Math.Sin((angle + step) * a)) + adjust.Y2),
                        Color.Black, 0.75f);
					}

					// Some connectors draw a thin 0.5-point line from the connector point to a
					// second grid position (linex, liney), scaled with the same 150/75 division.
					if (connector.drawline==true)
					{
                        float lineEndX = Convert.ToSingle(connector.linex) / Convert.ToSingle(150) * targetDrawingPixelsWidth;
                        float lineEndY = Convert.ToSingle(connector.liney) / Convert.ToSingle(75) * targetDrawingPixelsHeight;
                        e.Graph.DrawLine(new PointF(connectorX, connectorY), new PointF(lineEndX, lineEndY),
							Color.Black,0.5f);
					}
				}
			}

			// draw drawingComponents
			list=(ArrayList)printArray.drawingComponents[pageNumber];
			for (int i=0;i<list.Count;i++)
			{
                // startIDs holds, per page, the id of the unit the page begins with; -1 means the
                // page begins at the outdoor unit panel. The value is read inside the loop but
                // does not change between iterations.
                int iStartID = (int)printArray.startIDs[pageNumber];
                if (iStartID == -1) // outdoor main panel
                {
                    // In the outdoor panel case, components whose parent is not -1, and remote
                    // controllers of either kind, are skipped. The first remaining component gets
                    // the whole outdoor panel drawn and is passed to printItem. The break at the
                    // end of this block then stops the loop, so a page gets at most one outdoor
                    // panel. The start-unit block further down is never reached on such a page.
                    if ((((TDrawingComponent2)list[i]).ParentObject.parent != iStartID) || ((list[i] as TDrawingComponent2).ParentObject is TRemoteController) ||
                        ((list[i] as TDrawingComponent2).ParentObject is TRemoteControllerFreeEnd))
                    {
                        continue;
                    }

                    // The layout positions depend only on cell width. Example: for a 133.3 cell,
                    // _X = 6.7, imageWidth = 46.7 and _Y2 = 13.3.
                    float _X = 0.05F * targetDrawingPixelsWidth; // X 
                    float imageWidth = 0.35F * targetDrawingPixelsWidth;
                    float _Y2 = 0.1F * targetDrawingPixelsWidth; // Y - offset 

                    // image2 and image3 stay null unless the model is an outdoor combination. The
                    // null checks before drawing them depend on this. singleOutdoorUnit and
                    // hasUnitC select the pipework layout, the name labels, the printItem start
                    // point and the warning columns further down.
                    System.Drawing.Image image2 = null;
                    System.Drawing.Image image3 = null;
                    bool singleOutdoorUnit = true;
                    bool hasUnitC = false;

                    System.Drawing.Image image;
                    // Outdoor image choice: a fixed image when no model is set, two or three
                    // images for a combination, a fixed image for the refresh range, otherwise the
                    // single-unit image named by the model data. All are loaded from the Images
                    // folder under the application start path, so a missing file throws out of
                    // Image.FromFile.
                    if ((printArray.system.ouModel == null) || (printArray.system.ouModel == ""))
                    {
                        // Ability information has not been entered
                        image = System.Drawing.Image.FromFile(System.IO.Path.Combine(Application.StartupPath, System.IO.Path.Combine("Images", "224-450KXE4.bmp")));
                    }
                    else if (printArray.system.project.projectSpace.peltetixData.isOutDoorCombination(printArray.system.ouModel) == true)
                    {
                        // A combination shows two or three unit images side by side and suppresses
                        // the single-unit name printed at the origin. hasUnitC marks that a third
                        // unit is present.
                        singleOutdoorUnit = false;
                        image = System.Drawing.Image.FromFile(System.IO.Path.Combine(Application.StartupPath, System.IO.Path.Combine("Images", printArray.system.project.projectSpace.peltetixData.getOutdoorAImage(printArray.system.ouModel) + ".bmp")));
                        image2 = System.Drawing.Image.FromFile(System.IO.Path.Combine(Application.StartupPath, System.IO.Path.Combine("Images", printArray.system.project.projectSpace.peltetixData.getOutdoorBImage(printArray.system.ouModel) + ".bmp")));
                        // The third unit is decided by the system's third combination model string
                        // being non-empty. Its image name still comes from the combined outdoor
                        // model.
                        if (printArray.system.ouCominationModelC != "")
                        {
                            hasUnitC = true;
                            image3 = System.Drawing.Image.FromFile(System.IO.Path.Combine(Application.StartupPath, System.IO.Path.Combine("Images", printArray.system.project.projectSpace.peltetixData.getOutdoorCImage(printArray.system.ouModel) + ".bmp")));
                        }
                    }
                    else if (printArray.system.project.projectSpace.peltetixData.isOutdoorRefreshKX(printArray.system.ouModel) == true)
                    {
                        image = System.Drawing.Image.FromFile(System.IO.Path.Combine(Application.StartupPath, System.IO.Path.Combine("Images", "FDCR.bmp")));
                    }
                    else
                    {
                        image = System.Drawing.Image.FromFile(System.IO.Path.Combine(Application.StartupPath, System.IO.Path.Combine("Images", printArray.system.project.projectSpace.peltetixData.getSingleOutdoorImage(printArray.system.ouModel) + ".bmp")));
                    }
                    // The reference image is loaded only for its proportions and is disposed once
                    // ratio1 (height over width) has been read.
                    System.Drawing.Image image1 = System.Drawing.Image.FromFile(System.IO.Path.Combine(Application.StartupPath, System.IO.Path.Combine("Images", "514-680KXE4.bmp")));
 
                    // The reference image only fixes the common baseline height (baselineHeight) for all
                    // outdoor images. It is never drawn itself.
                    float ratio1 = Convert.ToSingle(image1.Height) / Convert.ToSingle(image1.Width);
                    image1.Dispose();
                     
                    // baselineHeight is the height a reference-shaped image would have at
                    // imageWidth. _Y2 + baselineHeight is the common bottom edge of all unit
                    // images and the y where the vertical pipe drops end. With imageWidth 26.25,
                    // _Y2 7.5 and ratio1 1.2, that edge is at 39.
                    float baselineHeight = imageWidth * ratio1;

                    // In this section ratio is height over width. The opposite holds in the
                    // three-pipe and remote image code, where ratio is width over height.
                    float ratio = Convert.ToSingle(image.Height) / Convert.ToSingle(image.Width);
                    
                    // Every outdoor image is drawn imageWidth wide and bottom-aligned to the reference
                    // image: the top sits at _Y2 + (baselineHeight - imageWidth * ratio). For example, with imageWidth =
                    // 46.7, a reference ratio of 1.2 and an own ratio of 1.0, baselineHeight is 56 and the
                    // image starts 9.3 below _Y2, so all units share the baseline _Y2 + baselineHeight.
                    e.Graph.DrawImage(image, new RectangleF(_X + 0.05F * targetDrawingPixelsWidth + adjust.X1, _Y2 + (baselineHeight - imageWidth * ratio) + adjust.Y1, imageWidth, imageWidth * ratio), BorderSide.None, Color.White);

                    // The second and third unit images sit 1.8 and 3.55 cell widths right of the
                    // first panel offset. Each overwrites ratio, so every later imageWidth * ratio
                    // term uses the shape of the last image drawn: the third if present, else the
                    // second, else the first.
                    if (image2 != null)
                    {
                        ratio = Convert.ToSingle(image2.Height) / Convert.ToSingle(image2.Width);
                        e.Graph.DrawImage(image2, new RectangleF(_X + 1.8F * targetDrawingPixelsWidth + adjust.X1, _Y2 + (baselineHeight - imageWidth * ratio) + adjust.Y1, imageWidth, imageWidth * ratio), BorderSide.None, Color.White);
                    }
                    if (image3 != null)
                    {
                        ratio = Convert.ToSingle(image3.Height) / Convert.ToSingle(image3.Width);
                        e.Graph.DrawImage(image3, new RectangleF(_X + 3.55F * targetDrawingPixelsWidth + adjust.X1, _Y2 + (baselineHeight - imageWidth * ratio) + adjust.Y1, imageWidth, imageWidth * ratio), BorderSide.None, Color.White);
                    }
                    float lineRatio = 0.06f;
                    // for pipework start at outdoor combination
                    if (hasUnitC == true)
                    {
                        // liquid A
                        printLine(0, 0, _X + 0.75F * (imageWidth - _X), (imageWidth * ratio) + targetDrawingPixelsHeight * 0.6f + lineRatio * targetDrawingPixelsHeight + 0.175f * targetDrawingPixelsHeight,
                            2.68F * targetDrawingPixelsWidth, (imageWidth * ratio) + targetDrawingPixelsHeight * 0.6f + lineRatio * targetDrawingPixelsHeight + 0.175f * targetDrawingPixelsHeight, e, 1f, Color.Black, adjust);
                        // The vertical drop runs from the lower feed line up to the image baseline
                        // at x = _X + 0.75 × (imageWidth − _X). With a 75 cell width that x is
                        // 20.625, the same x where printItem later starts the indoor pipework.
                        printLine(0, 0, _X + 0.75F * (imageWidth - _X), (imageWidth * ratio) + targetDrawingPixelsHeight * 0.6f + lineRatio * targetDrawingPixelsHeight + 0.175f * targetDrawingPixelsHeight,
                            _X + 0.75F * (imageWidth - _X), _Y2 + baselineHeight, e, 1, Color.Black, adjust);
                        // Pipe size labels list suction then liquid diameters for two-pipe
                        // systems, and suction, discharge then liquid for three-pipe systems. Each
                        // is formatted by the project region. This block prints the Lb set just
                        // right of two cell widths, above the feed lines.
                        if (printArray.system.project.projectSpace.viewSettings.pipeSize)
                        {
                            string strPipeSize = "";
                            if (printArray.system.threePipe == false)
                            {
                                string strSuction = printArray.system.project.projectRegion.formatPipeDiameter(printArray.system.LbSuction);
                                string strLiquid = printArray.system.project.projectRegion.formatPipeDiameter(printArray.system.LbLiquid);
                                strPipeSize = strSuction + ", " + strLiquid;
                            }
                            else
                            {
                                string strSuction = printArray.system.project.projectRegion.formatPipeDiameter(printArray.system.LbSuction);
                                string strDischarge = printArray.system.project.projectRegion.formatPipeDiameter(printArray.system.LbDischarge);
                                string strLiquid = printArray.system.project.projectRegion.formatPipeDiameter(printArray.system.LbLiquid);
                                strPipeSize = strSuction + ", " + strDischarge + ", " + strLiquid;
                            }
                            printText(2 * targetDrawingPixelsWidth + .02f * targetDrawingPixelsWidth,
                                    (imageWidth * ratio) + targetDrawingPixelsHeight * .65f - .25f * targetDrawingPixelsHeight + 0.175f * targetDrawingPixelsHeight, strPipeSize,
                                    e, Color.Black, adjust);
                        }

                        if (printArray.system.project.projectSpace.viewSettings.pipeLength)
                        {
                            // The Lb run length goes below the size label, 0.15 cell heights
                            // lower, and only when the view shows pipe lengths.
                            string strLength = printArray.system.project.projectRegion.formatPipeLength(printArray.system.Lb, true);
                            printText(2 * targetDrawingPixelsWidth + .02f * targetDrawingPixelsWidth,
                                        (imageWidth * ratio) + targetDrawingPixelsHeight * .8f - .25f * targetDrawingPixelsHeight + 0.175f * targetDrawingPixelsHeight, strLength,
                                        e, Color.Black, adjust);
                        }

                        //liquid B
                        printLine(0, 0, 2 * targetDrawingPixelsWidth, (imageWidth * ratio) + targetDrawingPixelsHeight * 0.6f - lineRatio * targetDrawingPixelsHeight + 0.175f * targetDrawingPixelsHeight,
                            2.68F * targetDrawingPixelsWidth, (imageWidth * ratio) + targetDrawingPixelsHeight * 0.6f - lineRatio * targetDrawingPixelsHeight + 0.175f * targetDrawingPixelsHeight, e, 1, adjust);
                        // The second feed starts at two cell widths, under the second unit, and
                        // drops from the upper feed line to the baseline. Its labels further right
                        // use the La values.
                        printLine(0, 0, 2 * targetDrawingPixelsWidth, (imageWidth * ratio) + targetDrawingPixelsHeight * 0.6f - lineRatio * targetDrawingPixelsHeight + 0.175f * targetDrawingPixelsHeight,
                            2 * targetDrawingPixelsWidth, _Y2 + baselineHeight, e, 1, Color.Black, adjust);
                        if (printArray.system.project.projectSpace.viewSettings.pipeSize)
                        {
                            string strPipeSize = "";
                            if (printArray.system.threePipe == false)
                            {
                                string strSuction = printArray.system.project.projectRegion.formatPipeDiameter(printArray.system.LaSuction);
                                string strLiquid = printArray.system.project.projectRegion.formatPipeDiameter(printArray.system.LaLiquid);
                                strPipeSize = strSuction + ", " + strLiquid;
                            }
                            else
                            {
                                string strSuction = printArray.system.project.projectRegion.formatPipeDiameter(printArray.system.LaSuction);
                                string strDischarge = printArray.system.project.projectRegion.formatPipeDiameter(printArray.system.LaDischarge);
                                string strLiquid = printArray.system.project.projectRegion.formatPipeDiameter(printArray.system.LaLiquid);
                                strPipeSize = strSuction + ", " + strDischarge + ", " + strLiquid;
                            }
                            printText(3.8F * targetDrawingPixelsWidth + .02f * targetDrawingPixelsWidth,
                                       (imageWidth * ratio) + targetDrawingPixelsHeight * 0.6f - .45f * targetDrawingPixelsHeight + 0.175f * targetDrawingPixelsHeight, strPipeSize,
                                       e, Color.Black, adjust);
                        }

                        if (printArray.system.project.projectSpace.viewSettings.pipeLength)
                        {
                            string strLength = printArray.system.project.projectRegion.formatPipeLength(printArray.system.La, true);
                            printText(3.8F * targetDrawingPixelsWidth + .02f * targetDrawingPixelsWidth,
                                       (imageWidth * ratio) + targetDrawingPixelsHeight * .61f - .25f * targetDrawingPixelsHeight + 0.175f * targetDrawingPixelsHeight, strLength,
                                       e, Color.Black, adjust);
                        }
                        // branch kit B to C
                        printLine(0, 0, 2.75F * targetDrawingPixelsWidth, (imageWidth * ratio) + targetDrawingPixelsHeight * 0.6f + 0.175f * targetDrawingPixelsHeight,
                            3.58F * targetDrawingPixelsWidth + 0.25f * targetDrawingPixelsWidth, (imageWidth * ratio) + targetDrawingPixelsHeight * 0.6f + 0.175f * targetDrawingPixelsHeight, e, 1, Color.Black, adjust);

                        // Unlike printLine, printBackwardsBranchKit takes its position in cells,
                        // so the y argument is the pixel row divided by the cell height. 26.25 /
                        // 37.5 + 0.775 = 1.475 cells, which is 55.3 points, the same row the link
                        // line uses.
                        printBackwardsBranchKit(2.75f, imageWidth * ratio / targetDrawingPixelsHeight + 0.6f + 0.175f, e, targetDrawingPixelsWidth, targetDrawingPixelsHeight, adjust);

                        // The outdoor branch kit name is printed below the row, near 3.13 cell
                        // widths, only when unit names are shown.
                        if (printArray.system.project.projectSpace.viewSettings.unitName)
                        {
                            printText(3.18F * targetDrawingPixelsWidth - .05F * targetDrawingPixelsWidth,
                                (imageWidth * ratio) + 1.25F * targetDrawingPixelsHeight - .35F * targetDrawingPixelsHeight + 0.175f * targetDrawingPixelsHeight, printArray.system.outdoorBranchKit, e, Color.Black, adjust);
                        }

                        //branch kit B
                        printLine(0, 0, 3.5F * targetDrawingPixelsWidth,
                            (imageWidth * ratio) + targetDrawingPixelsHeight * 0.9f + 0.175f * targetDrawingPixelsHeight,
                            3.75F * targetDrawingPixelsWidth + 0.05f * targetDrawingPixelsWidth,
                            (imageWidth * ratio) + targetDrawingPixelsHeight * 0.9f, e, 1, Color.Black, adjust);
                        //branch kit A
                        printLine(0, 0, 3.1F * targetDrawingPixelsWidth,
                            (imageWidth * ratio) + targetDrawingPixelsHeight * 0.9f + 0.175f * targetDrawingPixelsHeight,
                            2.75F * targetDrawingPixelsWidth + 0.05f * targetDrawingPixelsWidth,
                            (imageWidth * ratio) + targetDrawingPixelsHeight * 0.9f, e, 1, Color.Black, adjust);

                        //branch kit B vertical line
                        printLine(0, 0, 4.5F * targetDrawingPixelsWidth,
                            (imageWidth * ratio) + targetDrawingPixelsHeight * 1.2F + 0.175f * targetDrawingPixelsHeight,
                            4.5F * targetDrawingPixelsWidth,
                            (imageWidth * ratio) + targetDrawingPixelsHeight * 0.6F + 0.175f * targetDrawingPixelsHeight, e, 1, Color.Black, adjust);
                        printLine(0, 0, _X + 0.75F * (imageWidth - _X),
                            (imageWidth * ratio) + targetDrawingPixelsHeight * 1.2F + 0.175f * targetDrawingPixelsHeight,
                            4.5F * targetDrawingPixelsWidth,
                            (imageWidth * ratio) + targetDrawingPixelsHeight * 1.2F + 0.175f * targetDrawingPixelsHeight, e, 1, Color.Black, adjust);

                        //branch kit A vertical line
                        printLine(0, 0, _X + 1.05f * (imageWidth - _X), _Y2 + baselineHeight + 0.15F * targetDrawingPixelsHeight,
                            2.25F * targetDrawingPixelsWidth, _Y2 + baselineHeight + 0.15F * targetDrawingPixelsHeight, e, 1, Color.Black, adjust);
                        printLine(0, 0, _X + 1.05f * (imageWidth - _X), _Y2 + baselineHeight + 0.15F * targetDrawingPixelsHeight,
                            _X + 1.05f * (imageWidth - _X), _Y2 + baselineHeight, e, 1, Color.Black, adjust);
                        printLine(0, 0, 2.15f * targetDrawingPixelsWidth, _Y2 + baselineHeight + 0.15F * targetDrawingPixelsHeight,
                            2.15f * targetDrawingPixelsWidth, _Y2 + baselineHeight, e, 1, Color.Black, adjust);
                        float pointX;
                        float lengthx;
                        // pointX is the midpoint between the first unit's right side and 1.95 cell
                        // widths, used to centre the Lo2 labels. With a 75 cell width: left
                        // 27.375, right 146.25, midpoint 86.81. Each label is shifted left by half
                        // its measured width so it centres there.
                        pointX = _X + 1.05f * (imageWidth - _X) + (1.95f * targetDrawingPixelsWidth - (_X + 1.05f * (imageWidth - _X))) / 2;
                        if (printArray.system.project.projectSpace.viewSettings.pipeSize)
                        {
                            string tmp = printArray.system.project.projectRegion.formatPipeDiameter(printArray.system.Lo2Diameter, true);
                            lengthx = e.Graph.MeasureString(tmp).Width;
                            // The diameter sits just above the connecting pipe (baseline − 0.02
                            // height) and the length just below it (baseline + 0.185 height).
                            printText(pointX - lengthx / 2, _Y2 + baselineHeight - .02F * targetDrawingPixelsHeight,
                                        tmp, e, Color.Black, adjust);
                        }
                        if (printArray.system.project.projectSpace.viewSettings.pipeLength)
                        {
                            string tmp = printArray.system.project.projectRegion.formatPipeLength(printArray.system.Lo2, true);
                            lengthx = e.Graph.MeasureString(tmp).Width;
                            printText(pointX - lengthx / 2, _Y2 + baselineHeight + .185F * targetDrawingPixelsHeight, tmp,
                                        e, Color.Black, adjust);
                        }

                        // The connecting pipe between the second and third units starts at _X + 7
                        // × (imageWidth − _X) and ends at 3.7 cell widths. With a 75 cell width
                        // that is 161.25 to 277.5, with a drop at 3.7 added two calls below.
                        printLine(0, 0, _X + 7f * (imageWidth - _X), _Y2 + baselineHeight + 0.15F * targetDrawingPixelsHeight, 3.7F * targetDrawingPixelsWidth,
                            _Y2 + baselineHeight + 0.15F * targetDrawingPixelsHeight, e, 1, Color.Black, adjust);
                        // The Lo1 labels reuse the half-span from the first gap (59.44 at a 75
                        // cell width) added to _X + 7.05 × (imageWidth − _X). This gives x ≈
                        // 221.8, near the middle of the 161.25–277.5 pipe.
                        pointX = _X + 7.05F * (imageWidth - _X) + (1.95F * targetDrawingPixelsWidth - (_X + 1.05F * (imageWidth - _X))) / 2F;
                        if (printArray.system.project.projectSpace.viewSettings.pipeSize)
                        {
                            string tmp = printArray.system.project.projectRegion.formatPipeDiameter(printArray.system.Lo1Diameter, true);
                            lengthx = e.Graph.MeasureString(tmp).Width;
                            printText(pointX - lengthx / 2, _Y2 + baselineHeight - .02F * targetDrawingPixelsHeight,
                                        tmp, e, Color.Black, adjust);
                        }
                        if (printArray.system.project.projectSpace.viewSettings.pipeLength)
                        {
                            string tmp = printArray.system.project.projectRegion.formatPipeLength(printArray.system.Lo1, true);
                            lengthx = e.Graph.MeasureString(tmp).Width;
                            printText(pointX - lengthx / 2, _Y2 + baselineHeight + .185F * targetDrawingPixelsHeight, tmp,
                                        e, Color.Black, adjust);
                        }
                        printLine(0, 0, 3.7F * targetDrawingPixelsWidth, _Y2 + baselineHeight + 0.15F * targetDrawingPixelsHeight,
                            3.7F * targetDrawingPixelsWidth, _Y2 + baselineHeight, e, 1, Color.Black, adjust);

                        // The Lo3 labels centre on _X + 5 × (imageWidth − _X) plus the same
                        // half-span, about 175.7 at a 75 cell width. They sit higher than the
                        // others: the diameter 0.1 cell heights above the baseline and the length
                        // at the baseline itself.
                        pointX = _X + 5.00F * (imageWidth - _X) + (1.95F * targetDrawingPixelsWidth - (_X + 1.05F * (imageWidth - _X))) / 2F;
                        if (printArray.system.project.projectSpace.viewSettings.pipeSize)
                        {
                            string tmp = printArray.system.project.projectRegion.formatPipeDiameter(printArray.system.Lo3Diameter, true);
                            lengthx = e.Graph.MeasureString(tmp).Width;
                            printText(pointX - lengthx / 2, _Y2 + baselineHeight - .1F * targetDrawingPixelsHeight,
                                        tmp, e, Color.Black, adjust);
                        }
                        if (printArray.system.project.projectSpace.viewSettings.pipeLength)
                        {
                            string tmp = printArray.system.project.projectRegion.formatPipeLength(printArray.system.Lo3, true);
                            lengthx = e.Graph.MeasureString(tmp).Width;
                            printText(pointX - lengthx / 2, _Y2 + baselineHeight, tmp,
                                        e, Color.Black, adjust);
                        }
                        // branch kit C to D
                        printLine(0, 0, 3.8F * targetDrawingPixelsWidth, (imageWidth * ratio) + targetDrawingPixelsHeight * 0.6f - lineRatio * targetDrawingPixelsHeight + 0.175f * targetDrawingPixelsHeight,
                            3.83F * targetDrawingPixelsWidth, (imageWidth * ratio) + targetDrawingPixelsHeight * 0.6f - lineRatio * targetDrawingPixelsHeight + 0.175f * targetDrawingPixelsHeight, e, 1, Color.Black, adjust);
                        // The third unit's feed drops at 3.8 cell widths from the upper feed line
                        // to the baseline. A second backwards branch kit at 3.9 cell widths joins
                        // it to the right riser through the row line that follows.
                        printLine(0, 0, 3.8F * targetDrawingPixelsWidth, (imageWidth * ratio) + targetDrawingPixelsHeight * 0.6f - lineRatio * targetDrawingPixelsHeight + 0.175f * targetDrawingPixelsHeight,
                            3.8F * targetDrawingPixelsWidth, _Y2 + baselineHeight, e, 1, Color.Black, adjust);
                        printBackwardsBranchKit(3.9f, imageWidth * ratio / targetDrawingPixelsHeight + 0.6f + 0.175f, e, targetDrawingPixelsWidth, targetDrawingPixelsHeight, adjust);
                        printLine(0, 0, 3.9F * targetDrawingPixelsWidth, (imageWidth * ratio) + targetDrawingPixelsHeight * 0.6f + 0.175f * targetDrawingPixelsHeight,
                            (4.25F * targetDrawingPixelsWidth) + 0.25f * targetDrawingPixelsWidth, (imageWidth * ratio) + targetDrawingPixelsHeight * 0.6f + 0.175f * targetDrawingPixelsHeight, e, 1, Color.Black, adjust);

                        // The Lc set is labelled near the first unit's drop, just right of _X +
                        // 0.775 × (imageWidth − _X). The size goes above the central row and the
                        // length below it.
                        if (printArray.system.project.projectSpace.viewSettings.pipeSize)
                        {
                            string strPipeSize = "";
                            if (printArray.system.threePipe == false)
                            {
                                string strSuction = printArray.system.project.projectRegion.formatPipeDiameter(printArray.system.LcSuction);
                                string strLiquid = printArray.system.project.projectRegion.formatPipeDiameter(printArray.system.LcLiquid);
                                strPipeSize = strSuction + ", " + strLiquid;
                            }
                            else
                            {
                                string strSuction = printArray.system.project.projectRegion.formatPipeDiameter(printArray.system.LcSuction);
                                string strDischarge = printArray.system.project.projectRegion.formatPipeDiameter(printArray.system.LcDischarge);
                                string strLiquid = printArray.system.project.projectRegion.formatPipeDiameter(printArray.system.LcLiquid);
                                strPipeSize = strSuction + ", " + strDischarge + ", " + strLiquid;
                            }
                            printText(_X + 0.775f * (imageWidth - _X), (imageWidth * ratio) + targetDrawingPixelsHeight * .64f - .125f * targetDrawingPixelsHeight + 0.175f * targetDrawingPixelsHeight, strPipeSize,
                                e, Color.Black, adjust);
                        }

                        if (printArray.system.project.projectSpace.viewSettings.pipeLength)
                        {
                            string strLength = printArray.system.project.projectRegion.formatPipeLength(printArray.system.Lc, true);
                            printText(_X + 0.775f * (imageWidth - _X), (imageWidth * ratio) + targetDrawingPixelsHeight * 0.6f + .085F * targetDrawingPixelsHeight + 0.175f * targetDrawingPixelsHeight, strLength,
                                e, Color.Black, adjust);
                        }

                        // Branch Kit Indoor
                        if (printArray.system.project.projectSpace.viewSettings.pipeSize)
                        {
                            // The Ld labels sit near 3.12 cell widths, 0.25 cell heights lower
                            // than the other size labels, close to the lower link lines of the
                            // branch kits.
                            string strPipeSize = "";
                            if (printArray.system.threePipe == false)
                            {
                                string strSuction = printArray.system.project.projectRegion.formatPipeDiameter(printArray.system.LdSuction);
                                string strLiquid = printArray.system.project.projectRegion.formatPipeDiameter(printArray.system.LdLiquid);
                                strPipeSize = strSuction + ", " + strLiquid;
                            }
                            else
                            {
                                string strSuction = printArray.system.project.projectRegion.formatPipeDiameter(printArray.system.LdSuction);
                                string strDischarge = printArray.system.project.projectRegion.formatPipeDiameter(printArray.system.LdDischarge);
                                string strLiquid = printArray.system.project.projectRegion.formatPipeDiameter(printArray.system.LdLiquid);
                                strPipeSize = strSuction + ", " + strDischarge + ", " + strLiquid;
                            }
                            printText(3.1f * targetDrawingPixelsWidth + .02f * targetDrawingPixelsWidth, (imageWidth * ratio) + targetDrawingPixelsHeight * .64f - .45f * targetDrawingPixelsHeight + 0.425f * targetDrawingPixelsHeight, strPipeSize,
                                    e, Color.Black, adjust);
                        }

                        if (printArray.system.project.projectSpace.viewSettings.pipeLength)
                        {
                            string strLength = printArray.system.project.projectRegion.formatPipeLength(printArray.system.Ld, true);
                            printText(3.1f * targetDrawingPixelsWidth + .02f * targetDrawingPixelsWidth, (imageWidth * ratio) + targetDrawingPixelsHeight * 0.6f - .25f * targetDrawingPixelsHeight + 0.425f * targetDrawingPixelsHeight, strLength,
                                    e, Color.Black, adjust);
                        }
                    }
                    else if (!singleOutdoorUnit)// for pipework start at indoor Unit
                    {
                        // Two-unit combination: the same feed arrangement as above, but with one
                        // branch kit at 2.75 cell widths. The riser is at 3 cell widths minus 5
                        // points instead of 4.5, and only the Lo1 connecting pipe between the two
                        // units is drawn.
                        printLine(0, 0, _X + 0.75F * (imageWidth - _X), (imageWidth * ratio) + targetDrawingPixelsHeight * 0.6f + lineRatio * targetDrawingPixelsHeight + 0.175f * targetDrawingPixelsHeight,
                            2.68F * targetDrawingPixelsWidth, (imageWidth * ratio) + targetDrawingPixelsHeight * 0.6f + lineRatio * targetDrawingPixelsHeight + 0.175f * targetDrawingPixelsHeight, e, 1, Color.Black, adjust);
                        printLine(0, 0, _X + 0.75F * (imageWidth - _X), (imageWidth * ratio) + targetDrawingPixelsHeight * 0.6f + lineRatio * targetDrawingPixelsHeight + 0.175f * targetDrawingPixelsHeight,
                            _X + 0.75F * (imageWidth - _X), _Y2 + baselineHeight, e, 1, Color.Black, adjust);
                        if (printArray.system.project.projectSpace.viewSettings.pipeSize)
                        {
                            string strPipeSize = "";
                            if (printArray.system.threePipe == false)
                            {
                                string strSuction = printArray.system.project.projectRegion.formatPipeDiameter(printArray.system.LbSuction);
                                string strLiquid = printArray.system.project.projectRegion.formatPipeDiameter(printArray.system.LbLiquid);
                                strPipeSize = strSuction + ", " + strLiquid;
                            }
                            else
                            {
                                string strSuction = printArray.system.project.projectRegion.formatPipeDiameter(printArray.system.LbSuction);
                                string strDischarge = printArray.system.project.projectRegion.formatPipeDiameter(printArray.system.LbDischarge);
                                string strLiquid = printArray.system.project.projectRegion.formatPipeDiameter(printArray.system.LbLiquid);
                                strPipeSize = strSuction + ", " + strDischarge + ", " + strLiquid;
                            }
                            // Here the Lb diameters go near 2.12 cell widths above the feeds,
                            // while the Lb length goes next to the first unit's drop. The La
                            // labels below are placed the other way round.
                            printText(2.1f * targetDrawingPixelsWidth + .02f * targetDrawingPixelsWidth,
                                        (imageWidth * ratio) + targetDrawingPixelsHeight * .6f - .45f * targetDrawingPixelsHeight + 0.175f * targetDrawingPixelsHeight, strPipeSize,
                                        e, Color.Black, adjust);
                        }

                        if (printArray.system.project.projectSpace.viewSettings.pipeLength)
                        {
                            string strLength = printArray.system.project.projectRegion.formatPipeLength(printArray.system.Lb, true);
                            printText(_X + 0.775F * (imageWidth - _X), (imageWidth * ratio) + targetDrawingPixelsHeight * 0.6f + .085F * targetDrawingPixelsHeight + 0.175f * targetDrawingPixelsHeight, strLength,
                                        e, Color.Black, adjust);
                        }

                        //liquid A
                        printLine(0, 0, 2.1F * targetDrawingPixelsWidth, (imageWidth * ratio) + targetDrawingPixelsHeight * 0.6f - lineRatio * targetDrawingPixelsHeight + 0.175f * targetDrawingPixelsHeight, 2.68F * targetDrawingPixelsWidth, (imageWidth * ratio) + targetDrawingPixelsHeight * 0.6f - lineRatio * targetDrawingPixelsHeight + 0.175f * targetDrawingPixelsHeight, e, 1, Color.Black, adjust);
                        printLine(0, 0, 2.1F * targetDrawingPixelsWidth, (imageWidth * ratio) + targetDrawingPixelsHeight * 0.6f - lineRatio * targetDrawingPixelsHeight + 0.175f * targetDrawingPixelsHeight,
                            2.1f * targetDrawingPixelsWidth, _Y2 + baselineHeight, e, 1, Color.Black, adjust);
                        if (printArray.system.project.projectSpace.viewSettings.pipeSize)
                        {
                            string strPipeSize = "";
                            if (printArray.system.threePipe == false)
                            {
                                string strSuction = printArray.system.project.projectRegion.formatPipeDiameter(printArray.system.LaSuction);
                                string strLiquid = printArray.system.project.projectRegion.formatPipeDiameter(printArray.system.LaLiquid);
                                strPipeSize = strSuction + ", " + strLiquid;
                            }
                            else
                            {
                                string strSuction = printArray.system.project.projectRegion.formatPipeDiameter(printArray.system.LaSuction);
                                string strDischarge = printArray.system.project.projectRegion.formatPipeDiameter(printArray.system.LaDischarge);
                                string strLiquid = printArray.system.project.projectRegion.formatPipeDiameter(printArray.system.LaLiquid);
                                strPipeSize = strSuction + ", " + strDischarge + ", " + strLiquid;
                            }
                            printText(_X + 0.775F * (imageWidth - _X), (imageWidth * ratio) + targetDrawingPixelsHeight * .6F - .125f * targetDrawingPixelsHeight + 0.175f * targetDrawingPixelsHeight,
                                        strPipeSize, e, Color.Black, adjust);
                        }

                        if (printArray.system.project.projectSpace.viewSettings.pipeLength)
                        {
                            string strLength = printArray.system.project.projectRegion.formatPipeLength(printArray.system.La, true);
                            printText(2.1f * targetDrawingPixelsWidth + .02f * targetDrawingPixelsWidth,
                                        (imageWidth * ratio) + targetDrawingPixelsHeight * .6F - .25f * targetDrawingPixelsHeight + 0.175f * targetDrawingPixelsHeight, strLength,
                                        e, Color.Black, adjust);
                        }

                        //branch kit A
                        printLine(0, 0, 3f * targetDrawingPixelsWidth - 5, (imageWidth * ratio) + targetDrawingPixelsHeight * 0.6f + 0.175f * targetDrawingPixelsHeight,
                            2.5f * targetDrawingPixelsWidth + 0.25f * targetDrawingPixelsWidth, (imageWidth * ratio) + targetDrawingPixelsHeight * 0.6f + 0.175f * targetDrawingPixelsHeight, e, 1, Color.Black, adjust);

                        printBackwardsBranchKit(2.75f, imageWidth * ratio / targetDrawingPixelsHeight + 0.6f + 0.175f, e, targetDrawingPixelsWidth, targetDrawingPixelsHeight, adjust);

                        // Without a third unit the branch kit name moves left to about 2.7 cell
                        // widths and 0.25 cell heights higher than in the three-unit case.
                        if (printArray.system.project.projectSpace.viewSettings.unitName)
                        {
                            printText(2.75F * targetDrawingPixelsWidth - .05F * targetDrawingPixelsWidth,
                                (imageWidth * ratio) + .6F * targetDrawingPixelsHeight - .35F * targetDrawingPixelsHeight + 0.175f * targetDrawingPixelsHeight, printArray.system.outdoorBranchKit, e, Color.Black, adjust);
                        }

                        // The riser and the lower horizontal form the same return path as in the
                        // three-unit layout. The lower horizontal at imageWidth * ratio + 1.375
                        // cell heights again marks where printItem starts.
                        printLine(0, 0, 3f * targetDrawingPixelsWidth - 5, (imageWidth * ratio) + targetDrawingPixelsHeight * 1.2f + 0.175f * targetDrawingPixelsHeight, 3f * targetDrawingPixelsWidth - 5, (imageWidth * ratio) + targetDrawingPixelsHeight * 0.6f + 0.175f * targetDrawingPixelsHeight, e, 1, Color.Black, adjust);
                        printLine(0, 0, _X + 0.75F * (imageWidth - _X), (imageWidth * ratio) + targetDrawingPixelsHeight * 1.2f + 0.175f * targetDrawingPixelsHeight, 3f * targetDrawingPixelsWidth - 5, (imageWidth * ratio) + targetDrawingPixelsHeight * 1.2f + 0.175f * targetDrawingPixelsHeight, e, 1, Color.Black, adjust);

                        //branch kit B vertical line
                        printLine(0, 0, _X + 1.05f * (imageWidth - _X), _Y2 + baselineHeight + 0.15F * targetDrawingPixelsHeight,
                            1.95f * targetDrawingPixelsWidth, _Y2 + baselineHeight + 0.15F * targetDrawingPixelsHeight, e, 1, Color.Black, adjust);
                        printLine(0, 0, _X + 1.05f * (imageWidth - _X), _Y2 + baselineHeight + 0.15F * targetDrawingPixelsHeight,
                            _X + 1.05f * (imageWidth - _X), _Y2 + baselineHeight, e, 1, Color.Black, adjust);
                        printLine(0, 0, 1.95f * targetDrawingPixelsWidth, _Y2 + baselineHeight + 0.15F * targetDrawingPixelsHeight,
                                1.95f * targetDrawingPixelsWidth, _Y2 + baselineHeight, e, 1, Color.Black, adjust);

                        float pointX;
                        float lengthx;
                        // Same centring as the three-unit Lo2 labels: 86.81 at a 75 cell width,
                        // with each label moved left by half its measured width.
                        pointX = _X + 1.05F * (imageWidth - _X) + (1.95F * targetDrawingPixelsWidth - (_X + 1.05F * (imageWidth - _X))) / 2F;
                        if (printArray.system.project.projectSpace.viewSettings.pipeSize)
                        {
                            string tmp = printArray.system.project.projectRegion.formatPipeDiameter(printArray.system.Lo1Diameter, true);
                            lengthx = e.Graph.MeasureString(tmp).Width;
                            printText(pointX - lengthx / 2, _Y2 + baselineHeight - .02F * targetDrawingPixelsHeight,
                                        tmp, e, Color.Black, adjust);
                        }
                        if (printArray.system.project.projectSpace.viewSettings.pipeLength)
                        {
                            string tmp = printArray.system.project.projectRegion.formatPipeLength(printArray.system.Lo1, true);
                            lengthx = e.Graph.MeasureString(tmp).Width;
                            printText(pointX - lengthx / 2, _Y2 + baselineHeight + .185F * targetDrawingPixelsHeight, tmp,
                                        e, Color.Black, adjust);
                        }
                    }
                    // A single outdoor unit, including the no-model and refresh cases, starts the
                    // indoor pipework at the bottom of its image. A combination starts it at the
                    // lower return line. With a 75 cell width the single-unit start is (20.625,
                    // _Y2 + baselineHeight).
                    if (singleOutdoorUnit == true)
                    {
                        // display name of device
                        if (printArray.system.project.projectSpace.viewSettings.unitName && printArray.system.ouModel != null
                            && printArray.system.ouModel != "")
                        {
                            // The outdoor model name is printed at the panel's origin, before
                            // printItem draws the connected units, and only when a model is set.
                            printText(0, 0, printArray.system.ouModel, e, Color.Black, adjust);
                        }
                        printItem(((TDrawingComponent2)list[i]), e, targetDrawingPixelsWidth, targetDrawingPixelsHeight, _X + 0.75F * (imageWidth - _X), _Y2 + baselineHeight, true, pageNumber, false, printArray.system, printArray, showCautions, adjust);
                    }
                    else
                    {
                        
                        // For combinations, printItem starts at the lower return line's left end,
                        // using the last drawn image's ratio, so the indoor tree follows the same
                        // row as the return pipe.
                        printItem(((TDrawingComponent2)list[i]), e, targetDrawingPixelsWidth, targetDrawingPixelsHeight, _X + 0.75F * (imageWidth - _X), (imageWidth * ratio) + targetDrawingPixelsHeight * 1.2f + 0.175f * targetDrawingPixelsHeight, true, pageNumber, false, printArray.system, printArray, showCautions, adjust);

                        if (printArray.system.project.projectSpace.viewSettings.unitName)
                        {
                            // Each combination member name is printed at the top, over its own
                            // image: 0, _X + 1.8 and _X + 3.5 cell widths. The third name appears
                            // only with a third unit.
                            printText(0, 0, printArray.system.ouCominationModelA, e, Color.Black, adjust);
                            printText(_X + 1.8F * targetDrawingPixelsWidth, 0, printArray.system.ouCominationModelB, e, Color.Black, adjust);
                            if (hasUnitC == true)
                            {
                                printText(_X + 3.5F * targetDrawingPixelsWidth, 0, printArray.system.ouCominationModelC, e, Color.Black, adjust);
                            }

                            // The combined model name uses a font 1.6 times the diagram font
                            // (about 5.2 pt at a 75 cell width). The finally block puts the
                            // diagram font back before disposing the larger one, so later text
                            // uses the correct size even if printing fails.
                            Font fSC=new Font("Microsoft Sans Serif",targetDrawingPixelsWidth/23*1.6f,FontStyle.Regular);
                            try
                            {
                                e.Graph.Font = fSC;
                                printText(_X + 0.75F * targetDrawingPixelsWidth, .45F * targetDrawingPixelsHeight, printArray.system.ouModel, e, Color.Black, adjust);
                            }
                            finally
                            {
                                e.Graph.Font = fPipeDiameter;
                                fSC.Dispose();
                            }
                        }
                        
                    }

                    // show warning symbols - UnitID
                    if (showCautions != false)
                    {
                        // cautionSize is 0.09 of a cell width, 6.75 points at a 75 cell width.
                        // Each warning column starts to the right of its unit image at imageWidth
                        // + 0.35 cell heights (39.375). Columns for the second and third units sit
                        // 1.75 and 3.5 cell widths further on (170.625 and 301.875).
                        float cautionSize = ((0.225F * targetDrawingPixelsWidth) / 2.5F);


                        float _XX = imageWidth + targetDrawingPixelsHeight * 0.35F;
                        float _XX1 = _XX + 1.75F * targetDrawingPixelsWidth;
                        float _XX2 = _XX + 3.5F * targetDrawingPixelsWidth;

                        // All warning icons in this panel share one row, 0.1 cell heights above
                        // the bottom of the last drawn image, offset by adjust.Y1.
                        float _YY = (imageWidth * ratio) - targetDrawingPixelsHeight * .1F + adjust.Y1;

                        // The capacity conditions form one else-if chain, so at most one capacity
                        // icon is drawn per column. Each branch advances the column x positions by
                        // one icon width, so the address and length icons that follow land to its
                        // right. Most branches read the form's _system field rather than
                        // printArray.system.
                        if (!_system.IUreqOK || !_system.IUreqsHeatOK
                            || !_system.IUreqSensOK)
                        {
                            e.Graph.DrawImage(TImages.WarningCapacity,
                                        new RectangleF(_XX, _YY, cautionSize, cautionSize),
                                        BorderSide.None, Color.Transparent);
                            if (singleOutdoorUnit == false)
                            {
                                e.Graph.DrawImage(TImages.WarningCapacity,
                                            new RectangleF(_XX1, _YY, cautionSize, cautionSize), 
                                            BorderSide.None, Color.Transparent);
                            }
                            // Only the first two column positions move here. _XX2 advances only in
                            // branches that can draw into the third column or that move all three.
                            _XX += cautionSize;
                            _XX1 += cautionSize;
                        }
                        else if (printArray.system.ouModel != null
                            && _system.project.projectSpace.peltetixData.isOutdoorHighHead(_system.ouModel) == true
                            && _system.designConditions.heating.outdoorWetBulb < -5)
                        {
                            e.Graph.DrawImage(TImages.WarningCapacity,
                                        new RectangleF(_XX, _YY, cautionSize, cautionSize), 
                                        BorderSide.None, Color.Transparent);
                            if (singleOutdoorUnit == false)
                            {
                                e.Graph.DrawImage(TImages.WarningCapacity,
                                            new RectangleF(_XX1, _YY, cautionSize, cautionSize), 
                                            BorderSide.None, Color.Transparent);
                            }
                            _XX += cautionSize;
                            _XX1 += cautionSize;
                        }                        
                        else if (printArray.system.ouModel != null && _system.isHighheadCondition
                            && _system.designConditions.heating.outdoorWetBulb < -5)
                        {
                            e.Graph.DrawImage(TImages.WarningCapacity,
                                        new RectangleF(_XX, _YY, cautionSize, cautionSize),
                                        BorderSide.None, Color.Transparent);
                            if (singleOutdoorUnit == false)
                            {
                                e.Graph.DrawImage(TImages.WarningCapacity,
                                            new RectangleF(_XX1, _YY, cautionSize, cautionSize), 
                                            BorderSide.None, Color.Transparent);
                            }
                            // This branch and the KXZ branch further down are the only ones that
                            // also mark the third unit's column when a third unit exists.
                            if (hasUnitC == true)
                            {
                                e.Graph.DrawImage(TImages.WarningCapacity,
                                            new RectangleF(_XX2, _YY, cautionSize, cautionSize), 
                                            BorderSide.None, Color.Transparent);
                            }
                            _XX += cautionSize;
                            _XX1 += cautionSize;
                            _XX2 += cautionSize;
                        }
                        else if (printArray.system.ouModel != null
                            && _system.project.projectSpace.peltetixData.isOutdoorTropical(_system.ouModel) == true
                            && _system.designConditions.cooling.outdoorDryBulb < 25)
                        {
                            e.Graph.DrawImage(TImages.WarningCapacity,
                                        new RectangleF(_XX, _YY, cautionSize, cautionSize), 
                                        BorderSide.None, Color.Transparent);
                            if (singleOutdoorUnit == false)
                            {
                                e.Graph.DrawImage(TImages.WarningCapacity,
                                            new RectangleF(_XX1, _YY, cautionSize, cautionSize), 
                                            BorderSide.None, Color.Transparent);
                            }
                            _XX += cautionSize;
                            _XX1 += cautionSize;
                        }
                        else if (_system.ouModel != null && _system.ouModel != ""
                            && Regex.IsMatch(_system.ouModel, @"^FDC\d+KXZE[NS]1$")
                            && _system.designConditions.cooling.outdoorDryBulb > 43)
                        {
                            e.Graph.DrawImage(TImages.WarningCapacity,
                                        new RectangleF(_XX, _YY, cautionSize, cautionSize), 
                                        BorderSide.None, Color.Transparent);
                            if (singleOutdoorUnit == false)
                            {
                                e.Graph.DrawImage(TImages.WarningCapacity,
                                            new RectangleF(_XX1, _YY, cautionSize, cautionSize), 
                                            BorderSide.None, Color.Transparent);
                            }
                            _XX += cautionSize;
                            _XX1 += cautionSize;
                        }
                        else if (_system.ouModel != null && _system.ouModel != ""
                            && _system.systemType() != "KXZ" && _system.systemType() != "KXZP"
                            && !_system.project.projectSpace.peltetixData.isOutdoorTropical(_system.ouModel)
                            && _system.designConditions.cooling.outdoorDryBulb > 43)
                        {
                            e.Graph.DrawImage(TImages.WarningCapacity,
                                        new RectangleF(_XX, _YY, cautionSize, cautionSize), 
                                        BorderSide.None, Color.Transparent);
                            if (singleOutdoorUnit == false)
                            {
                                e.Graph.DrawImage(TImages.WarningCapacity,
                                            new RectangleF(_XX1, _YY, cautionSize, cautionSize), 
                                            BorderSide.None, Color.Transparent);
                            }
                            _XX += cautionSize;
                            _XX1 += cautionSize;
                        }
                        else if (_system.ouModel != null && _system.ouModel != ""
                            && _system.systemType() == "KXZ"
                            && _system.designConditions.cooling.outdoorDryBulb > 46 && _system.getOUKXZType(_system.ouModel)!=5)
                        {
                            e.Graph.DrawImage(TImages.WarningCapacity,
                                        new RectangleF(_XX, _YY, cautionSize, cautionSize), 
                                        BorderSide.None, Color.Transparent);
                            if (singleOutdoorUnit == false)
                            {
                                e.Graph.DrawImage(TImages.WarningCapacity,
                                            new RectangleF(_XX1, _YY, cautionSize, cautionSize), 
                                            BorderSide.None, Color.Transparent);
                            }
                            if (hasUnitC == true)
                            {
                                e.Graph.DrawImage(TImages.WarningCapacity,
                                            new RectangleF(_XX2, _YY, cautionSize, cautionSize), 
                                            BorderSide.None, Color.Transparent);
                            }
                            _XX += cautionSize;
                            _XX1 += cautionSize;
                            _XX2 += cautionSize;
                        }
                        else if (_system.ouModel != null && _system.ouModel != "" 
                            && Regex.Match(_system.ouModel, "KXZM").Success == true 
                            && _system.designConditions.cooling.outdoorDryBulb < 10)
                        {
                            // A model containing KXZM below 10 outdoor dry bulb marks only the
                            // first column, but all three positions advance.
                            e.Graph.DrawImage(TImages.WarningCapacity,
                                        new RectangleF(_XX, _YY, cautionSize, cautionSize),
                                        BorderSide.None, Color.Transparent);
                            _XX += cautionSize;
                            _XX1 += cautionSize;
                            _XX2 += cautionSize;
                        }
                        // The address-type warning is a separate chain: a refrigerant alarm, or
                        // any of the four project correction options (bends, connected indoor
                        // units, pipe length, temperature) being off. It is drawn after the
                        // capacity icon, one icon further right when a capacity icon was drawn.
                        if (_system.refrigerantAlarm)
                        {
                            e.Graph.DrawImage(TImages.WarningAddress,
                                        new RectangleF(_XX, _YY, cautionSize, cautionSize), 
                                        BorderSide.None, Color.Transparent);
                            if (singleOutdoorUnit == false)
                            {
                                e.Graph.DrawImage(TImages.WarningAddress,
                                            new RectangleF(_XX1, _YY, cautionSize, cautionSize),
                                            BorderSide.None, Color.Transparent);
                            }
                            _XX += cautionSize;
                            _XX1 += cautionSize;
                        }
                        else if ((!_system.project.correctionOptions.bends || !_system.project.correctionOptions.connectedIndoorUnits) || (!_system.project.correctionOptions.pipeLength || !_system.project.correctionOptions.temperature))
                        {
                            e.Graph.DrawImage(TImages.WarningAddress,
                                        new RectangleF(_XX, _YY, cautionSize, cautionSize), 
                                        BorderSide.None, Color.Transparent);
                            if (singleOutdoorUnit == false)
                            {
                                e.Graph.DrawImage(TImages.WarningAddress,
                                            new RectangleF(_XX1, _YY, cautionSize, cautionSize),
                                            BorderSide.None, Color.Transparent);
                            }
                            _XX += cautionSize;
                            _XX1 += cautionSize;
                        }
                        // Length warnings come last, so their x positions are not advanced
                        // afterwards. High-head models use the canvas's warning control when it
                        // exists and reports not legal. Otherwise the warning depends on the
                        // pipework containing size 15 outside KXZ with a total pipe run under 150.
                        if (printArray.system.ouModel != null
                            && _system.project.projectSpace.peltetixData.isOutdoorHighHead(_system.ouModel) == true
                            && printArray.canvas.highHeadWarningControl1 != null && !printArray.canvas.highHeadWarningControl1.IsLegal())
                        {
                            e.Graph.DrawImage(TImages.WarningLength,
                                        new RectangleF(_XX, _YY, cautionSize, cautionSize), 
                                        BorderSide.None, Color.Transparent);
                            if (singleOutdoorUnit == false)
                            {
                                e.Graph.DrawImage(TImages.WarningLength,
                                            new RectangleF(_XX1, _YY, cautionSize, cautionSize), 
                                            BorderSide.None, Color.Transparent);
                            }
                        }
                        else if (_system.PipeworkContainsSize15NonKXZ() 
                            && _system.getTotalPipeRun() < 150f)
                        {
                            e.Graph.DrawImage(TImages.WarningLength,
                                        new RectangleF(_XX, _YY, cautionSize, cautionSize), 
                                        BorderSide.None, Color.Transparent);
                            if (singleOutdoorUnit == false)
                            {
                                e.Graph.DrawImage(TImages.WarningLength,
                                            new RectangleF(_XX1, _YY, cautionSize, cautionSize), 
                                            BorderSide.None, Color.Transparent);
                            }
                        }
                    }
                    // Ends the component loop after the first component that passed the filter at
                    // the top of this block.
                    break;
                }

                // print the starting unit of the page
                if (((list[i] as TDrawingComponent2).ParentObject.id == iStartID)
                    && !((list[i] as TDrawingComponent2).ParentObject is TRemoteController) &&
                    !((list[i] as TDrawingComponent2).ParentObject is TRemoteControllerFreeEnd))
                {
                    float _X = 0.05F * targetDrawingPixelsWidth; // X 
                    float imageWidth = 0.35F * targetDrawingPixelsWidth;
                    // The start unit uses a fixed origin half a cell width down (37.5 at a 75 cell
                    // width), deeper than the outdoor panel's 0.1. printItem receives the same
                    // pipe start x as the outdoor case.
                    float _Y2 = 0.5F * targetDrawingPixelsWidth; // Y - offset 

                    printItem(((TDrawingComponent2)list[i]), e, targetDrawingPixelsWidth, targetDrawingPixelsHeight,
                        _X + 0.75F * (imageWidth - _X), _Y2, true, pageNumber, false, printArray.system, printArray, showCautions, adjust);

                }
            }

            // Control wires are drawn after the units as dotted lines. Both ends are scaled like
            // the connectors, include topOffset, and are shifted 0.2 cell widths right and 0.1
            // cell heights up. This is the same shift the remote controllers and remote connectors
            // use, so the wires meet those symbols.
            list=(ArrayList)printArray.controlWires[pageNumber];
			for (int i=0;i<list.Count;i++)
			{
				TControlWire cw=(TControlWire)list[i];
                float startX = Convert.ToSingle(cw.start.X) / Convert.ToSingle(150) * targetDrawingPixelsWidth;
                float startY = Convert.ToSingle(cw.start.Y) / Convert.ToSingle(75) * targetDrawingPixelsHeight + topOffset;
                float endX = Convert.ToSingle(cw.end.X) / Convert.ToSingle(150) * targetDrawingPixelsWidth;
                float endY = Convert.ToSingle(cw.end.Y) / Convert.ToSingle(75) * targetDrawingPixelsHeight + topOffset; 

                printDottedLine(0, 0,  startX + .2F * targetDrawingPixelsWidth, startY - .1F * targetDrawingPixelsHeight, endX + .2F * targetDrawingPixelsWidth, endY - .1F * targetDrawingPixelsHeight,
					e,1,Color.Black,true,adjust);
			}

			// The count is re-read from printArray on every pass, and list is re-fetched each
			// time. It ends up pointing at the same component list the outdoor panel loop used.
			for (int i=0;i<((ArrayList)printArray.drawingComponents[pageNumber]).Count;i++)
			{
				list=(ArrayList)printArray.drawingComponents[pageNumber];
                if ((list[i] as TDrawingComponent2).ParentObject is TRemoteController)
                {
                    // offsetX is where the controller's warning icons start. It defaults to 1.15
                    // cell widths right of the component. When the model label is printed, it
                    // becomes the label's right edge plus one "X" width, so icons follow the text.
                    float offsetX = ((TDrawingComponent2)list[i]).X / 150 * targetDrawingPixelsWidth + 1.15F * targetDrawingPixelsWidth;
                    if ((list[i] as TDrawingComponent2).slaveRemote == true)
                    {
                        TDrawingComponent2 com = (TDrawingComponent2)list[i];
                        if (printArray.system.project.projectSpace.viewSettings.unitName)
                        {
                            // An empty result from alternativeRemoteControllerModel means no
                            // alternative name for the current project mode, and the stored slave
                            // model is printed instead. The label goes 0.35 cell heights above the
                            // component row.
                            string slaveModel = alternativeRemoteControllerModel(((TRemoteController)com.ParentObject).slaveModel, (eProjectMode)_project.ProjectMode);

                            if (slaveModel != "")
                            {
                                printText((Convert.ToSingle(com.X) / Convert.ToSingle(150) + 0.2f) * targetDrawingPixelsWidth,
                                            (Convert.ToSingle(com.Y) / Convert.ToSingle(75) - .25F - 0.1f) * targetDrawingPixelsHeight + topOffset,
                                            slaveModel,
                                            e, Color.Black, adjust);
                            }
                            else
                            {
                                printText((Convert.ToSingle(com.X) / Convert.ToSingle(150) + 0.2f) * targetDrawingPixelsWidth,
                                            (Convert.ToSingle(com.Y) / Convert.ToSingle(75) - .25F - 0.1f) * targetDrawingPixelsHeight + topOffset,
                                            ((TRemoteController)com.ParentObject).slaveModel,
                                            e, Color.Black, adjust);
                            }

                            // The icon offset measures whichever name was actually printed for the
                            // slave remote.
                            offsetX = (Convert.ToSingle(com.X) / Convert.ToSingle(150) + 0.2f) * targetDrawingPixelsWidth +
                                        e.Graph.MeasureString((slaveModel != "" ? slaveModel : ((TRemoteController)com.ParentObject).slaveModel) + "X").Width;
                        }
                        // Slave remotes are drawn from their slave settings: the hotel flag first,
                        // then the wired flag with known model images, then a generic wired
                        // symbol. Any remote with neither flag gets the wireless symbol.
                        if (((TRemoteController)(list[i] as TDrawingComponent2).ParentObject).slave_hotel == true)
                        {
                            System.Drawing.Image image = TImages.remcon_h_print;
                            float ratio = Convert.ToSingle(image.Width) / Convert.ToSingle(image.Height);
                            // Remote images are 0.175 cell widths high (13.125 at a 75 cell width)
                            // and keep their shape, since ratio here is width over height. The top
                            // is placed half that height above the scaled row, so the image is
                            // vertically centred on it.
                            e.Graph.DrawImage(image,
                                             new RectangleF(((float)com.X / Convert.ToSingle(150) + 0.2f) * targetDrawingPixelsWidth,
                                                            ((float)com.Y / Convert.ToSingle(75) + 0) * targetDrawingPixelsHeight + topOffset - 0.175f * targetDrawingPixelsWidth / 2 + adjust.Y1,
                                                            0.175f * targetDrawingPixelsWidth * ratio, 0.175f * targetDrawingPixelsWidth), BorderSide.None, Color.Transparent);
                        }
                        else if (((TRemoteController)(list[i] as TDrawingComponent2).ParentObject).slave_wired == true)
                        {
                            // RC-EX1 and RC-EX3A must match exactly. The other model images below
                            // match when the model name contains the given text, tested in this
                            // order, so the first contained name wins.
                            if ((((TRemoteController)(list[i] as TDrawingComponent2).ParentObject).slaveModel == "RC-EX1")
                                || (((TRemoteController)(list[i] as TDrawingComponent2).ParentObject).slaveModel == "RC-EX3A"))
                            {
                                System.Drawing.Image image = TImages.rcex1a_print;
                                float ratio = Convert.ToSingle(image.Width) / Convert.ToSingle(image.Height);

                                e.Graph.DrawImage(image,
                                                 new RectangleF(((float)com.X / Convert.ToSingle(150) + 0.2f) * targetDrawingPixelsWidth,
                                                                ((float)com.Y / Convert.ToSingle(75) + 0) * targetDrawingPixelsHeight + topOffset - 0.175f * targetDrawingPixelsWidth / 2 + adjust.Y1,
                                                                0.175f * targetDrawingPixelsWidth * ratio, 0.175f * targetDrawingPixelsWidth), BorderSide.None, Color.Transparent);
                            }
                            else if (((TRemoteController)(list[i] as TDrawingComponent2).ParentObject).slaveModel.Contains("MH-RC-ENO"))
                            {
                                System.Drawing.Image image = TImages.mh_rc_eno_print;
                                float ratio = Convert.ToSingle(image.Width) / Convert.ToSingle(image.Height);

                                e.Graph.DrawImage(image,
                                                 new RectangleF(((float)com.X / Convert.ToSingle(150) + 0.2f) * targetDrawingPixelsWidth,
                                                                ((float)com.Y / Convert.ToSingle(75) + 0) * targetDrawingPixelsHeight + topOffset - 0.175f * targetDrawingPixelsWidth / 2 + adjust.Y1,
                                                                0.175f * targetDrawingPixelsWidth * ratio, 0.175f * targetDrawingPixelsWidth), BorderSide.None, Color.Transparent);
                            }
                            else if (((TRemoteController)(list[i] as TDrawingComponent2).ParentObject).slaveModel.Contains("MH-RC-MBS"))
                            {
                                System.Drawing.Image image = TImages.mh_rc_mbs_print;
                                float ratio = Convert.ToSingle(image.Width) / Convert.ToSingle(image.Height);

                                e.Graph.DrawImage(image,
                                                 new RectangleF(((float)com.X / Convert.ToSingle(150) + 0.2f) * targetDrawingPixelsWidth,
                                                                ((float)com.Y / Convert.ToSingle(75) + 0) * targetDrawingPixelsHeight + topOffset - 0.175f * targetDrawingPixelsWidth / 2 + adjust.Y1,
                                                                0.175f * targetDrawingPixelsWidth * ratio, 0.175f * targetDrawingPixelsWidth), BorderSide.None, Color.Transparent);
                            }
                            else if (((TRemoteController)(list[i] as TDrawingComponent2).ParentObject).slaveModel.Contains("MH-RC-KNX"))
                            {
                                System.Drawing.Image image = TImages.mh_rc_knx_print;
                                float ratio = Convert.ToSingle(image.Width) / Convert.ToSingle(image.Height);

                                e.Graph.DrawImage(image,
                                                 new RectangleF(((float)com.X / Convert.ToSingle(150) + 0.2f) * targetDrawingPixelsWidth,
                                                                ((float)com.Y / Convert.ToSingle(75) + 0) * targetDrawingPixelsHeight + topOffset - 0.175f * targetDrawingPixelsWidth / 2 + adjust.Y1,
                                                                0.175f * targetDrawingPixelsWidth * ratio, 0.175f * targetDrawingPixelsWidth), BorderSide.None, Color.Transparent);
                            }
                            else if (((TRemoteController)(list[i] as TDrawingComponent2).ParentObject).slaveModel.Contains("CompTrol Interface 3"))
                            {
                                System.Drawing.Image image = TImages.comptrol_interface_3_print;
                                float ratio = Convert.ToSingle(image.Width) / Convert.ToSingle(image.Height);

                                e.Graph.DrawImage(image,
                                                 new RectangleF(((float)com.X / Convert.ToSingle(150) + 0.2f) * targetDrawingPixelsWidth,
                                                                ((float)com.Y / Convert.ToSingle(75) + 0) * targetDrawingPixelsHeight + topOffset - 0.175f * targetDrawingPixelsWidth / 2 + adjust.Y1,
                                                                0.175f * targetDrawingPixelsWidth * ratio, 0.175f * targetDrawingPixelsWidth), BorderSide.None, Color.Transparent);
                            }
                            else if (((TRemoteController)(list[i] as TDrawingComponent2).ParentObject).slaveModel.Contains("CompTrol Interface 4Web"))
                            {
                                System.Drawing.Image image = TImages.comptrol_interface_4web_print;
                                float ratio = Convert.ToSingle(image.Width) / Convert.ToSingle(image.Height);

                                e.Graph.DrawImage(image,
                                                 new RectangleF(((float)com.X / Convert.ToSingle(150) + 0.2f) * targetDrawingPixelsWidth,
                                                                ((float)com.Y / Convert.ToSingle(75) + 0) * targetDrawingPixelsHeight + topOffset - 0.175f * targetDrawingPixelsWidth / 2 + adjust.Y1,
                                                                0.175f * targetDrawingPixelsWidth * ratio, 0.175f * targetDrawingPixelsWidth), BorderSide.None, Color.Transparent);
                            }
                            else
                            {
                                // printWiredRemote and printWirelessRemote take positions in
                                // cells, not points. topOffset is therefore divided by the cell
                                // height before being added: 60 / 37.5 adds 1.6 cells. The
                                // constant after e differs between the wired (.03) and wireless
                                // (.02) calls.
                                printWiredRemote((Convert.ToSingle(com.X) / Convert.ToSingle(150) + 0.2f),
                                    Convert.ToSingle(com.Y) / Convert.ToSingle(75) - .1F + topOffset/targetDrawingPixelsHeight, e, .03f, 
                                    targetDrawingPixelsWidth, targetDrawingPixelsHeight, adjust);
                            }
                        }
                        else
                        {
                            printWirelessRemote((Convert.ToSingle(com.X) / Convert.ToSingle(150) + 0.2f),
                                    Convert.ToSingle(com.Y) / Convert.ToSingle(75) - .1F + topOffset / targetDrawingPixelsHeight, e, .02f,
                                    targetDrawingPixelsWidth, targetDrawingPixelsHeight, adjust);
                        }
                    }
                    else
                    {
                        // Master remotes follow the same steps as slave remotes but read model,
                        // hotel and wired instead of the slave fields.
                        TDrawingComponent2 com=(TDrawingComponent2)list[i];
                        if (printArray.system.project.projectSpace.viewSettings.unitName)
                        {
                            string slaveModel = alternativeRemoteControllerModel(((TRemoteController)com.ParentObject).model, (eProjectMode)_project.ProjectMode);

                            if (slaveModel != "")
                            {
                                printText((Convert.ToSingle(com.X) / Convert.ToSingle(150) + 0.2f) * targetDrawingPixelsWidth,
                                            (Convert.ToSingle(com.Y) / Convert.ToSingle(75) - .25F - .1F) * targetDrawingPixelsHeight + topOffset,
                                            slaveModel,
                                            e, Color.Black, adjust);
                            }
                            else
                            {
                                printText((Convert.ToSingle(com.X) / Convert.ToSingle(150) + 0.2f) * targetDrawingPixelsWidth,
                                            (Convert.ToSingle(com.Y) / Convert.ToSingle(75) - .25F - .1F) * targetDrawingPixelsHeight + topOffset,
                                            com.ParentObject.model,
                                            e, Color.Black, adjust);
                            }

                            // Unlike the slave case, the offset here always measures the stored
                            // model name, even when an alternative name was printed.
                            offsetX = (Convert.ToSingle(com.X) / Convert.ToSingle(150) + 0.2f) * targetDrawingPixelsWidth +
                                        e.Graph.MeasureString(com.ParentObject.model + "X").Width;
                        }

                        if (((TRemoteController)(list[i] as TDrawingComponent2).ParentObject).hotel == true)
                        {
                            System.Drawing.Image image = TImages.remcon_h_print;
                            float ratio = Convert.ToSingle(image.Width) / Convert.ToSingle(image.Height);
                            e.Graph.DrawImage(image, 
                                             new RectangleF(((float)com.X / Convert.ToSingle(150) + 0.2f) * targetDrawingPixelsWidth,
                                                            ((float)com.Y / Convert.ToSingle(75) + 0) * targetDrawingPixelsHeight + topOffset - 0.175f * targetDrawingPixelsWidth / 2 + adjust.Y1,
                                                            0.175f * targetDrawingPixelsWidth * ratio, 0.175f * targetDrawingPixelsWidth), BorderSide.None, Color.Transparent);
                        }
                        else if (((TRemoteController)(list[i] as TDrawingComponent2).ParentObject).wired == true)
                        {
                            if ((((TRemoteController)(list[i] as TDrawingComponent2).ParentObject).model == "RC-EX1")
                                || (((TRemoteController)(list[i] as TDrawingComponent2).ParentObject).model == "RC-EX3A"))
                            {
                                System.Drawing.Image image = TImages.rcex1a_print;
                                float ratio = Convert.ToSingle(image.Width) / Convert.ToSingle(image.Height);

                                e.Graph.DrawImage(image,
                                                 new RectangleF(((float)com.X / Convert.ToSingle(150) + 0.2f) * targetDrawingPixelsWidth,
                                                                ((float)com.Y / Convert.ToSingle(75) + 0) * targetDrawingPixelsHeight + topOffset - 0.175f * targetDrawingPixelsWidth / 2 + adjust.Y1,
                                                                0.175f * targetDrawingPixelsWidth * ratio, 0.175f * targetDrawingPixelsWidth), BorderSide.None, Color.Transparent);
                            }
                            else if (((TRemoteController)(list[i] as TDrawingComponent2).ParentObject).model.Contains("MH-RC-ENO"))
                            {
                                System.Drawing.Image image = TImages.mh_rc_eno_print;
                                float ratio = Convert.ToSingle(image.Width) / Convert.ToSingle(image.Height);

                                e.Graph.DrawImage(image,
                                                 new RectangleF(((float)com.X / Convert.ToSingle(150) + 0.2f) * targetDrawingPixelsWidth,
                                                                ((float)com.Y / Convert.ToSingle(75) + 0) * targetDrawingPixelsHeight + topOffset - 0.175f * targetDrawingPixelsWidth / 2 + adjust.Y1,
                                                                0.175f * targetDrawingPixelsWidth * ratio, 0.175f * targetDrawingPixelsWidth), BorderSide.None, Color.Transparent);
                            }
                            else if (((TRemoteController)(list[i] as TDrawingComponent2).ParentObject).model.Contains("MH-RC-MBS"))
                            {
                                System.Drawing.Image image = TImages.mh_rc_mbs_print;
                                float ratio = Convert.ToSingle(image.Width) / Convert.ToSingle(image.Height);

                                e.Graph.DrawImage(image,
                                                 new RectangleF(((float)com.X / Convert.ToSingle(150) + 0.2f) * targetDrawingPixelsWidth,
                                                                ((float)com.Y / Convert.ToSingle(75) + 0) * targetDrawingPixelsHeight + topOffset - 0.175f * targetDrawingPixelsWidth / 2 + adjust.Y1,
                                                                0.175f * targetDrawingPixelsWidth * ratio, 0.175f * targetDrawingPixelsWidth), BorderSide.None, Color.Transparent);
                            }
                            else if (((TRemoteController)(list[i] as TDrawingComponent2).ParentObject).model.Contains("MH-RC-KNX"))
                            {
                                System.Drawing.Image image = TImages.mh_rc_knx_print;
                                float ratio = Convert.ToSingle(image.Width) / Convert.ToSingle(image.Height);

                                e.Graph.DrawImage(image,
                                                 new RectangleF(((float)com.X / Convert.ToSingle(150) + 0.2f) * targetDrawingPixelsWidth,
                                                                ((float)com.Y / Convert.ToSingle(75) + 0) * targetDrawingPixelsHeight + topOffset - 0.175f * targetDrawingPixelsWidth / 2 + adjust.Y1,
                                                                0.175f * targetDrawingPixelsWidth * ratio, 0.175f * targetDrawingPixelsWidth), BorderSide.None, Color.Transparent);
                            }
                            else if (((TRemoteController)(list[i] as TDrawingComponent2).ParentObject).model.Contains("CompTrol Interface 3"))
                            {
                                System.Drawing.Image image = TImages.comptrol_interface_3_print;
                                float ratio = Convert.ToSingle(image.Width) / Convert.ToSingle(image.Height);

                                e.Graph.DrawImage(image,
                                                 new RectangleF(((float)com.X / Convert.ToSingle(150) + 0.2f) * targetDrawingPixelsWidth,
                                                                ((float)com.Y / Convert.ToSingle(75) + 0) * targetDrawingPixelsHeight + topOffset - 0.175f * targetDrawingPixelsWidth / 2 + adjust.Y1,
                                                                0.175f * targetDrawingPixelsWidth * ratio, 0.175f * targetDrawingPixelsWidth), BorderSide.None, Color.Transparent);
                            }
                            else if (((TRemoteController)(list[i] as TDrawingComponent2).ParentObject).model.Contains("CompTrol Interface 4Web"))
                            {
                                System.Drawing.Image image = TImages.comptrol_interface_4web_print;
                                float ratio = Convert.ToSingle(image.Width) / Convert.ToSingle(image.Height);

                                e.Graph.DrawImage(image,
                                                 new RectangleF(((float)com.X / Convert.ToSingle(150) + 0.2f) * targetDrawingPixelsWidth,
                                                                ((float)com.Y / Convert.ToSingle(75) + 0) * targetDrawingPixelsHeight + topOffset - 0.175f * targetDrawingPixelsWidth / 2 + adjust.Y1,
                                                                0.175f * targetDrawingPixelsWidth * ratio, 0.175f * targetDrawingPixelsWidth), BorderSide.None, Color.Transparent);
                            }
                            else
                            {
                                printWiredRemote((Convert.ToSingle(com.X) / Convert.ToSingle(150) + 0.2f),
                                    Convert.ToSingle(com.Y) / Convert.ToSingle(75) - .1F + topOffset / targetDrawingPixelsHeight, e, .03f,
                                    targetDrawingPixelsWidth, targetDrawingPixelsHeight, adjust);
                            }
                        }
                        else
                        {
                            printWirelessRemote((Convert.ToSingle(com.X) / Convert.ToSingle(150) + 0.2f),
                                    Convert.ToSingle(com.Y) / Convert.ToSingle(75) - .1F + topOffset / targetDrawingPixelsHeight, e, .02f,
                                    targetDrawingPixelsWidth, targetDrawingPixelsHeight, adjust);
                        }
                    }

                    // show warning symbols - controller
                    if (showCautions != false)
                    {
                        // Controller warnings use the same 0.09-cell icon size as the outdoor
                        // panel. They sit on the controller's label row (0.25 cell heights above
                        // the component), are centred on it by half an icon, and are laid out left
                        // to right in the order GetControllerWarningImages returns them.
                        float cautionSize = ((0.225F * targetDrawingPixelsWidth) / 2.5F);
                        float _XX = offsetX;
                        float _YY = 1f * (((TDrawingComponent2)list[i]).Y / 75 - .25F) * targetDrawingPixelsHeight + topOffset;

                        foreach (System.Drawing.Image img in TImages.GetControllerWarningImages((TDrawingComponent2)list[i]))
                        {
                            e.Graph.DrawImage(img, new RectangleF(_XX, _YY - cautionSize / 2F + adjust.Y1, cautionSize, cautionSize), BorderSide.None, Color.Transparent);
                            _XX += cautionSize;
                        }
                    }
				}
			}

			//rec list has to be drawn separately
			list=(ArrayList)printArray.remoteConnectors[pageNumber];
			// Remote connectors use the same 0.2-width and −0.1-height shift as the remote
			// controllers and control wires, so they line up with those symbols. Their id is shown
			// as letters from convertNoToLetters rather than the number used by page connectors.
			for (int i=0;i<list.Count;i++)
			{
				TConnector connector=(TConnector)list[i];
				if (connector.pageIndex==pageNumber)
				{
					float connectorX=Convert.ToSingle(connector.X)/Convert.ToSingle(150)*targetDrawingPixelsWidth+0.2f*targetDrawingPixelsWidth;
                    float connectorY = Convert.ToSingle(connector.Y) / Convert.ToSingle(75) * targetDrawingPixelsHeight - .1F * targetDrawingPixelsHeight + topOffset;
					
					float a=(float)Math.PI/180;
					float radius=(7.2f/Convert.ToSingle(150))*targetDrawingPixelsWidth;
					float step=5;

                    // As with page connectors, only an exact zero coordinate is pushed in by one
                    // radius. After the 0.2-width shift, x is zero only when the scaled position
                    // is −0.2 cell widths.
                    if (connectorX == 0)
					{
						connectorX+=radius;
					}
					if (connectorY==0)
					{
						connectorY+=radius;
					}

                    printText(connectorX, connectorY, convertNoToLetters(connector.id),
                        e, Color.Black, adjust);

					// Same 72-segment ring as the page connectors, centred on the measured letter
					// label instead of the numeric id.
					for (double alpha=0;alpha<360;alpha+=step)
					{
						e.Graph.DrawLine(
							new PointF(Convert.ToSingle(e.Graph.MeasureString(convertNoToLetters(connector.id)).Width/2+connectorX+radius*Math.Cos(alpha*a)) + adjust.X1,
							Convert.ToSingle(e.Graph.MeasureString(convertNoToLetters(connector.id)).Height/2+connectorY+radius*Math.Sin(alpha*a)) + adjust.Y1),
							new PointF(Convert.ToSingle(e.Graph.MeasureString(convertNoToLetters(connector.id)).Width/2+connectorX+radius*Math.Cos((alpha+step)*a)) + adjust.X2,
							Convert.ToSingle(e.Graph.MeasureString(convertNoToLetters(connector.id)).Height/2+connectorY+radius*Math.Sin((alpha+step)*a)) + adjust.Y2),
							Color.Black,0.75f);
					}

					if (connector.drawline==true)
					{
                        float lineEndX = Convert.ToSingle(connector.linex) / Convert.ToSingle(150) * targetDrawingPixelsWidth;
                        float lineEndY = Convert.ToSingle(connector.liney) / Convert.ToSingle(75) * targetDrawingPixelsHeight;
						// The optional lead line here passes the start and end through adjust, so
						// it moves with the ring when page 0 is shifted down.
						e.Graph.DrawLine(new PointF(connectorX + adjust.X1,connectorY + adjust.Y1),new PointF(lineEndX + adjust.X2, lineEndY + adjust.Y2),
							Color.Black,0.5f);
					}
				}
			}
            }
            finally
            {
                // Disposing here is safe for later pages because each call creates its own diagram
                // font; e.Graph.Font still refers to it afterwards until the next page sets a new
                // one.
                fPipeDiameter.Dispose();
            }
		}
	}
}
