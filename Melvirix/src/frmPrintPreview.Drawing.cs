/*
 * Sets up the print preview window and supplies the low-level helpers that draw text, lines and
 * small symbols onto a DevExpress print area. On load, the form builds a PrintControl bound to
 * printingSystem1 and a PrintBarManager, strips some toolbar commands, turns off customization,
 * and adds a PDF button next to the close-preview item. Every drawing helper writes to the Graph
 * of the CreateAreaEventArgs it is given. The text helpers measure the string first and then place
 * a rectangle around it. The line helpers map each point as point * scale + base, optionally
 * nudged by a PrintPosAdjustment. The symbol helpers draw their shapes as several such lines,
 * using zoomed base points.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using System.Collections;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraPrinting.Control;
using DevExpress.XtraBars;
using DevExpress.XtraPrinting.Preview;
using DevExpress.XtraPrinting.Localization;

namespace Melvirix
{
    public partial class frmPrintPreview : System.Windows.Forms.Form
    {
        /// <summary>
        /// Turns a 1-based number into spreadsheet-style column letters, covering 1 through 702 (A
        /// to ZZ). Example: 28 becomes 27, which gives quotient 1 and remainder 1, so the result is
        /// "A" + "B" = "AB".
        /// </summary>
        private string convertNoToLetters(int no)
        {
            // Shifting to zero-based makes 26 give quotient 0 and remainder 25, so it maps to "Z";
            // without the shift, 26 would produce a two-letter result.
            no--;
            string letters = "";
            int digit;
            int quotient = Math.DivRem(no, 26, out digit);
            if (quotient == 0)
            {
                letters = convertDigitToLetter(digit);
            }
            else
            {
                // A quotient of 1 must map to the first letter, so one is subtracted before
                // converting it. For example, 702 becomes 701, which gives quotient 26 and
                // remainder 25, so the result is "ZZ".
                letters = convertDigitToLetter(quotient - 1) + convertDigitToLetter(digit);
            }
            return letters;
        }

        /// <summary>
        /// Maps 0 to 25 onto "A" to "Z". Any other value falls through every branch and returns the
        /// empty string.
        /// </summary>
        private string convertDigitToLetter(int digit)
        {
            string letter = "";
            if (digit == 0) letter = "A";
            else if (digit == 1) letter = "B";
            else if (digit == 2) letter = "C";
            else if (digit == 3) letter = "D";
            else if (digit == 4) letter = "E";
            else if (digit == 5) letter = "F";
            else if (digit == 6) letter = "G";
            else if (digit == 7) letter = "H";
            else if (digit == 8) letter = "I";
            else if (digit == 9) letter = "J";
            else if (digit == 10) letter = "K";
            else if (digit == 11) letter = "L";
            else if (digit == 12) letter = "M";
            else if (digit == 13) letter = "N";
            else if (digit == 14) letter = "O";
            else if (digit == 15) letter = "P";
            else if (digit == 16) letter = "Q";
            else if (digit == 17) letter = "R";
            else if (digit == 18) letter = "S";
            else if (digit == 19) letter = "T";
            else if (digit == 20) letter = "U";
            else if (digit == 21) letter = "V";
            else if (digit == 22) letter = "W";
            else if (digit == 23) letter = "X";
            else if (digit == 24) letter = "Y";
            else if (digit == 25) letter = "Z";
            return letter;
        }

        private void frmPrintPreview_Load(object sender, EventArgs e)
        {
            // The localizer, which receives the project space, is made active before the bar
            // manager is created and initialized below.
            PreviewLocalizer.Active = new PELTETIXPrintLocalizer() { _projectSpace = _project.projectSpace };

            // Initializes the PrintControl.
            PrintControl printControl1 = new PrintControl();

            // Adds the PrintControl to the form.
            this.Controls.Add(printControl1);
            // Setting Fill makes the preview take up the whole client area of the form.
            printControl1.Dock = DockStyle.Fill;

            // Connects the PrintControl with the PrintingSystem.
            printControl1.PrintingSystem = printingSystem1;

            // Initializes the PrintBarManager and assigns it to the current form.
            PrintBarManager printBarManager1 = new PrintBarManager();
            printBarManager1.Form = this;

            // Makes the PrintBarManager work with the created PrintControl.
            printBarManager1.Initialize(printControl1);

            // Matching items are collected first and removed afterwards, because removing from
            // Items inside the index loop would shift later items down and skip some of them.
            ArrayList _rmvItems = new ArrayList();
            for (int _i = 0; _i < printBarManager1.Items.Count; _i++)
            {
                if (printBarManager1.Items[_i] is PrintPreviewBarItem)
                {
                    String _command = (((PrintPreviewBarItem)printBarManager1.Items[_i]).Command).ToString();
                    // The match is on a substring of the command name, so any command whose name
                    // contains one of these words is dropped, not only exact names.
                    if (_command.Contains("ExportFile") || _command.Contains("SendFile") || _command.Contains("Fill") || _command.Contains("Customize"))
                    {
                        _rmvItems.Add(printBarManager1.Items[_i]);
                    }
                }
            }
            if (_rmvItems.Count > 0)
            {
                for (int _j = 0; _j < _rmvItems.Count; _j++)
                {
                    printBarManager1.Items.Remove((PrintPreviewBarItem)_rmvItems[_j]);
                }
            }
            // Together with the per-bar setting below, this stops users from re-adding the removed
            // commands through customization.
            printBarManager1.AllowCustomization = false;

            // Once set, this flag stays true for the rest of the outer loop. After the PDF button
            // has been inserted, each later bar has only its first item link examined before the
            // inner loop breaks, although quick customization is still disabled on every bar.
            Boolean _isInsertedClosePreview = false;
            for (int barCount = 0; barCount < printBarManager1.Bars.Count; barCount++)
            {
                printBarManager1.Bars[barCount].OptionsBar.AllowQuickCustomization = false;
                for (int itemCount = 0; itemCount < printBarManager1.Bars[barCount].ItemLinks.Count; itemCount++)
                {
                    if (printBarManager1.Bars[barCount].ItemLinks[itemCount].Item.Name.Contains("bbiClosePreview"))
                    {
                        // The bar that holds the close-preview link takes its caption from the
                        // project's translator.
                        printBarManager1.Bars[barCount].Text = _project.projectSpace.translator.getString(305);

                        BarButtonItem _btnSavePDF = new BarButtonItem();
                        // Clicks are routed to btnSavePDF_ItemClick on this form.
                        _btnSavePDF.ItemClick += new ItemClickEventHandler(this.btnSavePDF_ItemClick);
                        _btnSavePDF.Glyph = TImages.PDF;
                        _btnSavePDF.Hint = _project.projectSpace.translator.getString(320);

                        // The PDF button goes in at the close-preview link's position. Inserting
                        // it shifts this bar's item links, so the loop stops right after instead
                        // of reaching the close-preview link again.
                        printBarManager1.Bars[barCount].InsertItem(printBarManager1.Bars[barCount].ItemLinks[itemCount], _btnSavePDF);
                        _isInsertedClosePreview = true;
                        break;
                    }
                    else if (printBarManager1.Bars[barCount].ItemLinks[itemCount].Item.Name.Contains("bsiCurrentPageNo"))
                    {
                        // A bar holding the current-page indicator gets a different translated
                        // caption. This branch can run for several links or bars.
                        printBarManager1.Bars[barCount].Text = _project.projectSpace.translator.getString(306);
                    }
                    if (_isInsertedClosePreview)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Centres the text within maxWidth when it fits. When it is wider, it falls back to
        /// printTextClip with a small offset of 2 across and 1 down, so the text is bounded to
        /// maxWidth and starts near the left edge.
        /// </summary>
        private void printTextClipCEx(float x, float y, string text, CreateAreaEventArgs e, Color col, float maxWidth)
        {
            SizeF boundsTemp = e.Graph.MeasureString(text);
            if (boundsTemp.Width > maxWidth)
            {
                printTextClip(x + 2, y + 1, text, e, col, maxWidth);
            }
            else
            {
                // Centring example: with x = 10, maxWidth = 100 and a text width of 40, the left
                // edge is 10 + 50 - 20 = 40.
                e.Graph.DrawString(text, col, new RectangleF(x + maxWidth / 2 - e.Graph.MeasureString(text).Width / 2, y, maxWidth,
                    e.Graph.MeasureString(text).Height), BorderSide.None);
            }
        }

        /// <summary>
        /// Always centres, with no width check. If the text is wider than maxWidth, the left edge
        /// moves left of x. For example, with a width of 120 and a maxWidth of 100, the left edge
        /// is x - 10.
        /// </summary>
        private void printTextClipC(float x, float y, string text, CreateAreaEventArgs e, Color col, float maxWidth)
        {
            e.Graph.DrawString(text, col, new RectangleF(x + maxWidth / 2 - e.Graph.MeasureString(text).Width / 2, y, maxWidth,
                e.Graph.MeasureString(text).Height), BorderSide.None);
        }

        /// <summary>
        /// Right-aligns the text against x + maxWidth. For example, with x = 0, maxWidth = 100 and
        /// a text width of 30, the text starts at 70.
        /// </summary>
        private void printTextClipR(float x, float y, string text, CreateAreaEventArgs e, Color col, float maxWidth)
        {
            e.Graph.DrawString(text, col, new RectangleF(x + maxWidth - e.Graph.MeasureString(text).Width, y, maxWidth,
                e.Graph.MeasureString(text).Height), BorderSide.None);
        }

        /// <summary>
        /// Left-aligned draw whose rectangle width is the smaller of the measured width and
        /// maxWidth. A text exactly maxWidth wide takes the second branch, which gives the same
        /// rectangle.
        /// </summary>
        private void printTextClip(float x, float y, string text, CreateAreaEventArgs e, Color col, float maxWidth)
        {
            SizeF boundsTemp = e.Graph.MeasureString(text);
            if (boundsTemp.Width < maxWidth)
            {
                e.Graph.DrawString(text, col, new RectangleF(x, y, e.Graph.MeasureString(text).Width,
                    e.Graph.MeasureString(text).Height), BorderSide.None);
            }
            else
            {
                e.Graph.DrawString(text, col, new RectangleF(x, y, maxWidth, e.Graph.MeasureString(text).Height), BorderSide.None);
            }
        }

        /// <summary>
        /// The rectangle matches the measured text size exactly, so the text is neither padded nor
        /// narrowed.
        /// </summary>
        private void printText(float x, float y, string text, CreateAreaEventArgs e, Color col)
        {
            e.Graph.DrawString(text, col, new RectangleF(x, y, e.Graph.MeasureString(text).Width, e.Graph.MeasureString(text).Height), BorderSide.None);
        }

        /// <summary>
        /// X1 and Y1 shift the origin, while X2 and Y2 widen and heighten the measured rectangle
        /// rather than moving it.
        /// </summary>
        private void printText(float x, float y, string text, CreateAreaEventArgs e, Color col, PrintPosAdjustment adjustment)
        {
            e.Graph.DrawString(text, col, new RectangleF(x + adjustment.X1, y + adjustment.Y1, e.Graph.MeasureString(text).Width + adjustment.X2,
                e.Graph.MeasureString(text).Height + adjustment.Y2), BorderSide.None);
        }

        /// <summary>
        /// Each endpoint is scaled and then offset by the base point. For example, with basex = 10,
        /// x1 = 2 and scale = 3, the start x is 16. Lines are drawn 0.5 wide.
        /// </summary>
        private void printLine(float basex, float basey, float x1, float y1, float x2, float y2, CreateAreaEventArgs e, float scale, Color c)
        {
            x1 = x1 * scale + basex;
            x2 = x2 * scale + basex;
            y1 = y1 * scale + basey;
            y2 = y2 * scale + basey;

            PointF drawFrom = new PointF(x1, y1);
            PointF drawTo = new PointF(x2, y2);

            e.Graph.DrawLine(drawFrom, drawTo, c, 0.5f);
        }

        /// <summary>
        /// Same mapping as the coloured overload, fixed to black.
        /// </summary>
        private void printLine(float basex, float basey, float x1, float y1, float x2, float y2, CreateAreaEventArgs e, float scale)
        {
            x1 = x1 * scale + basex;
            x2 = x2 * scale + basex;
            y1 = y1 * scale + basey;
            y2 = y2 * scale + basey;

            PointF drawFrom = new PointF(x1, y1);
            PointF drawTo = new PointF(x2, y2);

            e.Graph.DrawLine(drawFrom, drawTo, Color.Black, 0.5f);
        }

        /// <summary>
        /// The adjustment moves the endpoints independently: X1 and Y1 apply to the start point,
        /// and X2 and Y2 to the end point.
        /// </summary>
        private void printLine(float basex, float basey, float x1, float y1, float x2, float y2, CreateAreaEventArgs e, float scale, PrintPosAdjustment adjustment)
        {
            x1 = x1 * scale + basex + adjustment.X1;
            x2 = x2 * scale + basex + adjustment.X2;
            y1 = y1 * scale + basey + adjustment.Y1;
            y2 = y2 * scale + basey + adjustment.Y2;

            PointF drawFrom = new PointF(x1, y1);
            PointF drawTo = new PointF(x2, y2);

            e.Graph.DrawLine(drawFrom, drawTo, Color.Black, 0.5f);
        }

        /// <summary>
        /// Combines a caller-chosen colour with the per-endpoint adjustment used by the overload
        /// above.
        /// </summary>
        private void printLine(float basex, float basey, float x1, float y1, float x2, float y2, CreateAreaEventArgs e, float scale, Color c, PrintPosAdjustment adjustment)
        {
            x1 = x1 * scale + basex + adjustment.X1;
            x2 = x2 * scale + basex + adjustment.X2;
            y1 = y1 * scale + basey + adjustment.Y1;
            y2 = y2 * scale + basey + adjustment.Y2;

            PointF drawFrom = new PointF(x1, y1);
            PointF drawTo = new PointF(x2, y2);

            e.Graph.DrawLine(drawFrom, drawTo, c, 0.5f);
        }

        /// <summary>
        /// Same per-endpoint adjustment as printLine, but 0.2 wide for fine detail.
        /// </summary>
        private void printThinLine(float basex, float basey, float x1, float y1, float x2, float y2, CreateAreaEventArgs e, float scale, PrintPosAdjustment adjustment)
        {
            x1 = x1 * scale + basex;
            x2 = x2 * scale + basex;
            y1 = y1 * scale + basey;
            y2 = y2 * scale + basey;

            PointF drawFrom = new PointF(x1 + adjustment.X1, y1 + adjustment.Y1);
            PointF drawTo = new PointF(x2 + adjustment.X2, y2 + adjustment.Y2);

            e.Graph.DrawLine(drawFrom, drawTo, Color.Black, 0.2f);
        }

        /// <summary>
        /// Same mapping with a 0.85 width. The pipe terminator relies on this width to stand out.
        /// </summary>
        private void printThickLine(float basex, float basey, float x1, float y1, float x2, float y2, CreateAreaEventArgs e, float scale, PrintPosAdjustment adjustment)
        {
            x1 = x1 * scale + basex + adjustment.X1;
            x2 = x2 * scale + basex + adjustment.X2;
            y1 = y1 * scale + basey + adjustment.Y1;
            y2 = y2 * scale + basey + adjustment.Y2;

            PointF drawFrom = new PointF(x1, y1);
            PointF drawTo = new PointF(x2, y2);

            e.Graph.DrawLine(drawFrom, drawTo, Color.Black, 0.85f);
        }

        /// <summary>
        /// Draws a square bracket that is open on the left, 0.08 units on a side, centred on the
        /// zoomed point. The offsets use zoomx on both axes, so the shape keeps its proportions
        /// whatever zoomy is.
        /// </summary>
        private void printPipeTerminator(float x, float y, CreateAreaEventArgs e, float zoomx, float zoomy,
            PrintPosAdjustment adjustment)
        {
            // Right vertical edge, from (0.04, -0.04) to (0.04, 0.04). The next two calls draw the
            // top and bottom edges.
            printThickLine(x * zoomx, y * zoomy, 0.04f * zoomx, -0.04f * zoomx, 0.04f * zoomx, 0.04f * zoomx, e, 1, adjustment);
            printThickLine(x * zoomx, y * zoomy, -0.04f * zoomx, -0.04f * zoomx, 0.04f * zoomx, -0.04f * zoomx, e, 1, adjustment);
            printThickLine(x * zoomx, y * zoomy, -0.04f * zoomx, 0.04f * zoomx, 0.04f * zoomx, 0.04f * zoomx, e, 1, adjustment);
        }

        /// <summary>
        /// Draws a triangle with its apex at the zoomed point, opening to the right. It is 0.07
        /// wide on the zoomx scale and 0.21 tall on the zoomy scale. Scale 1 is passed because the
        /// base and offsets are already zoomed.
        /// </summary>
        private void printBranchKit(float x, float y, CreateAreaEventArgs e, float zoomx, float zoomy)
        {
            printLine(x * zoomx, y * zoomy, 0f, 0f, 0.07f * zoomx, 0.105f * zoomy, e, 1);
            printLine(x * zoomx, y * zoomy, 0.07f * zoomx, 0.105f * zoomy, 0.07f * zoomx, -0.105f * zoomy, e, 1);
            printLine(x * zoomx, y * zoomy, 0.07f * zoomx, -0.105f * zoomy, 0f, 0f, e, 1);
        }

        /// <summary>
        /// Same triangle, with each edge's endpoints nudged by the adjustment.
        /// </summary>
        private void printBranchKit(float x, float y, CreateAreaEventArgs e, float zoomx, float zoomy, PrintPosAdjustment adjustment)
        {
            printLine(x * zoomx, y * zoomy, 0f, 0f, 0.07f * zoomx, 0.105f * zoomy, e, 1, adjustment);
            printLine(x * zoomx, y * zoomy, 0.07f * zoomx, 0.105f * zoomy, 0.07f * zoomx, -0.105f * zoomy, e, 1, adjustment);
            printLine(x * zoomx, y * zoomy, 0.07f * zoomx, -0.105f * zoomy, 0f, 0f, e, 1, adjustment);
        }

        /// <summary>
        /// Mirror of printBranchKit: the apex stays at the point and the triangle opens to the
        /// left.
        /// </summary>
        private void printBackwardsBranchKit(float x, float y, CreateAreaEventArgs e, float zoomx, float zoomy)
        {
            printLine(x * zoomx, y * zoomy, 0f, 0f, -0.07f * zoomx, -0.105f * zoomy, e, 1);
            printLine(x * zoomx, y * zoomy, -0.07f * zoomx, -0.105f * zoomy, -0.07f * zoomx, 0.105f * zoomy, e, 1);
            printLine(x * zoomx, y * zoomy, -0.07f * zoomx, 0.105f * zoomy, 0f, 0f, e, 1);
        }

        /// <summary>
        /// Mirrored triangle with each edge's endpoints nudged by the adjustment.
        /// </summary>
        private void printBackwardsBranchKit(float x, float y, CreateAreaEventArgs e, float zoomx, float zoomy, PrintPosAdjustment adjustment)
        {
            printLine(x * zoomx, y * zoomy, 0f, 0f, -0.07f * zoomx, -0.105f * zoomy, e, 1, adjustment);
            printLine(x * zoomx, y * zoomy, -0.07f * zoomx, -0.105f * zoomy, -0.07f * zoomx, 0.105f * zoomy, e, 1, adjustment);
            printLine(x * zoomx, y * zoomy, -0.07f * zoomx, 0.105f * zoomy, 0f, 0f, e, 1, adjustment);
        }

        /// <summary>
        /// Draws a capsule shape whose length grows with the pipe count: two arcs joined by lines
        /// above and below the centre line.
        /// </summary>
        private void printHeader(float x, float y, CreateAreaEventArgs e, float zoomx, float zoomy, int numPipes, THeader header,
            PrintPosAdjustment adjustment, bool printCaution)
        {
            // Example: 4 pipes give an unzoomed length of 0.3, and on screen it is 0.3 * zoomx.
            float length = 0.075f * numPipes;
            // The radius follows zoomx only, so the caps and the two joining lines stay at the
            // same height for any zoomy.
            float r = 0.04f * zoomx;

            // The two arcs are given complementary angle ranges (180 to 360 and 0 to 180), one at
            // each end of the length.
            ArcToLines(x, y, r, 180f, 360f, e, zoomx, zoomy, adjustment);
            ArcToLines(x + length, y, r, 0f, 180f, e, zoomx, zoomy, adjustment);

            printLine(x * zoomx, (y) * zoomy - r, 0f, 0f, length * zoomx, 0f, e, 1, adjustment);
            printLine(x * zoomx, (y) * zoomy + r, 0f, 0f, length * zoomx, 0f, e, 1, adjustment);

            // A warning image is shown only when the caller asks for it, the system's ouModel is
            // set, and this header has no model of its own.
            if (printCaution && _system.ouModel != null && _system.ouModel != String.Empty && header.model == String.Empty)
            {
                // The image sits 7 units to the right of the header's right end and lines up with
                // its top edge.
                e.Graph.DrawImage(TImages.WarningBranchpipe,
                    new RectangleF(x * zoomx + length * zoomx + adjustment.X1 + 7, (y) * zoomy - r + adjustment.Y1,
                    TImages.WarningBranchpipe.Width, TImages.WarningBranchpipe.Height),
                    BorderSide.None, Color.White);
            }
        }

        /// <summary>
        /// Draws a box 0.4 units wide and 2r tall, split into four equal cells by vertical lines at
        /// 0.1, 0.2 and 0.3.
        /// </summary>
        private void printMultiPFD(float x, float y, CreateAreaEventArgs e, float zoomx, float zoomy)
        {
            float r = 0.05f * zoomx;
            printLine(x * zoomx, (y) * zoomy - r, 0f, 0f, 0.4f * zoomx, 0f, e, 1);
            printLine(x * zoomx, (y) * zoomy + r, 0f, 0f, 0.4f * zoomx, 0f, e, 1);
            printLine(x * zoomx, (y) * zoomy - r, 0f, 0f, 0f, r * 2, e, 1);
            printLine((x + 0.4f) * zoomx, (y) * zoomy - r, 0f, 0f, 0f, r * 2, e, 1);
            printLine((x + 0.1f) * zoomx, (y) * zoomy - r, 0f, 0f, 0f, r * 2, e, 1);
            printLine((x + 0.2f) * zoomx, (y) * zoomy - r, 0f, 0f, 0f, r * 2, e, 1);
            printLine((x + 0.3f) * zoomx, (y) * zoomy - r, 0f, 0f, 0f, r * 2, e, 1);
        }

        /// <summary>
        /// Same four-cell box, with each line nudged by the adjustment.
        /// </summary>
        private void printMultiPFD(float x, float y, CreateAreaEventArgs e, float zoomx, float zoomy, PrintPosAdjustment adjustment)
        {
            float r = 0.05f * zoomx;
            printLine(x * zoomx, (y) * zoomy - r, 0f, 0f, 0.4f * zoomx, 0f, e, 1, adjustment);
            printLine(x * zoomx, (y) * zoomy + r, 0f, 0f, 0.4f * zoomx, 0f, e, 1, adjustment);
            printLine(x * zoomx, (y) * zoomy - r, 0f, 0f, 0f, r * 2, e, 1, adjustment);
            printLine((x + 0.4f) * zoomx, (y) * zoomy - r, 0f, 0f, 0f, r * 2, e, 1, adjustment);
            printLine((x + 0.1f) * zoomx, (y) * zoomy - r, 0f, 0f, 0f, r * 2, e, 1, adjustment);
            printLine((x + 0.2f) * zoomx, (y) * zoomy - r, 0f, 0f, 0f, r * 2, e, 1, adjustment);
            printLine((x + 0.3f) * zoomx, (y) * zoomy - r, 0f, 0f, 0f, r * 2, e, 1, adjustment);
        }

        /// <summary>
        /// Draws a single 0.1-unit square cell. Only the adjustment's Y1 is used, added to each
        /// line's base y; the adjustment is not passed on to printLine.
        /// </summary>
        private void printPFD(float x, float y, CreateAreaEventArgs e, float zoomx, float zoomy, PrintPosAdjustment adjustment)
        {
            printLine(x * zoomx, (y) * zoomy - 0.05f * zoomx + adjustment.Y1, 0f, 0f, 0.1f * zoomx, 0f, e, 1);
            printLine(x * zoomx, (y) * zoomy + 0.05f * zoomx + adjustment.Y1, 0f, 0f, 0.1f * zoomx, 0f, e, 1);
            printLine(x * zoomx, (y) * zoomy - 0.05f * zoomx + adjustment.Y1, 0f, 0f, 0f, 0.1f * zoomx, e, 1);
            printLine((x + 0.1f) * zoomx, (y) * zoomy - 0.05f * zoomx + adjustment.Y1, 0f, 0f, 0f, 0.1f * zoomx, e, 1);
        }

        /// <summary>
        /// Draws a dotted rectangle 0.3 units wide and 0.2 tall, starting at the point and centred
        /// on it vertically. The coordinates are zoomed here and passed as absolute endpoints, with
        /// a zero base and scale 1.
        /// </summary>
        private void printFreeEnd(float x, float y, CreateAreaEventArgs e, float zoomx, float zoomy)
        {
            printDottedLine(0f, 0f, x * zoomx, (y - 0.1f) * zoomy, (x + 0.3f) * zoomx, (y - 0.1f) * zoomy, e, 1, Color.Black, false);
            printDottedLine(0f, 0f, (x + 0.3f) * zoomx, (y - 0.1f) * zoomy, (x + 0.3f) * zoomx, (y + 0.1f) * zoomy, e, 1, Color.Black, false);
            printDottedLine(0f, 0f, (x + 0.3f) * zoomx, (y + 0.1f) * zoomy, x * zoomx, (y + 0.1f) * zoomy, e, 1, Color.Black, false);
            printDottedLine(0f, 0f, x * zoomx, (y - 0.1f) * zoomy, x * zoomx, (y + 0.1f) * zoomy, e, 1, Color.Black, false);
        }

        /// <summary>
        /// Same dotted rectangle, with the adjustment forwarded to every edge.
        /// </summary>
        private void printFreeEnd(float x, float y, CreateAreaEventArgs e, float zoomx, float zoomy, PrintPosAdjustment adjustment)
        {
            printDottedLine(0f, 0f, x * zoomx, (y - 0.1f) * zoomy, (x + 0.3f) * zoomx, (y - 0.1f) * zoomy, e, 1, Color.Black, false, adjustment);
            printDottedLine(0f, 0f, (x + 0.3f) * zoomx, (y - 0.1f) * zoomy, (x + 0.3f) * zoomx, (y + 0.1f) * zoomy, e, 1, Color.Black, false, adjustment);
            printDottedLine(0f, 0f, (x + 0.3f) * zoomx, (y + 0.1f) * zoomy, x * zoomx, (y + 0.1f) * zoomy, e, 1, Color.Black, false, adjustment);
            printDottedLine(0f, 0f, x * zoomx, (y - 0.1f) * zoomy, x * zoomx, (y + 0.1f) * zoomy, e, 1, Color.Black, false, adjustment);
        }

        /// <summary>
        /// The offsets are multiplied by zoomx on both axes and then by scale, while the base is
        /// zoomed only. For example, with scale 2 and zoomx 1, the outer square is 10 units wide.
        /// </summary>
        private void printWiredRemote(float x, float y, CreateAreaEventArgs e, float scale, float zoomx, float zoomy, PrintPosAdjustment adjustment)
        {
            // The first four lines form the outer 5 by 5 square.
            printLine(x * zoomx, y * zoomy, 0f * zoomx, 0f * zoomx, 0f * zoomx, 5f * zoomx, e, scale, adjustment);
            printLine(x * zoomx, y * zoomy, 0f * zoomx, 5f * zoomx, 5f * zoomx, 5f * zoomx, e, scale, adjustment);
            printLine(x * zoomx, y * zoomy, 5f * zoomx, 5f * zoomx, 5f * zoomx, 0f * zoomx, e, scale, adjustment);
            printLine(x * zoomx, y * zoomy, 5f * zoomx, 0f * zoomx, 0f * zoomx, 0f * zoomx, e, scale, adjustment);
            // These four lines form the inner rectangle, from 0.6 to 4.4 across and 0.6 to 2.0
            // down.
            printLine(x * zoomx, y * zoomy, 0.6f * zoomx, 0.6f * zoomx, 0.6f * zoomx, 2.0f * zoomx, e, scale, adjustment);
            printLine(x * zoomx, y * zoomy, 0.6f * zoomx, 2.0f * zoomx, 4.4f * zoomx, 2.0f * zoomx, e, scale, adjustment);
            printLine(x * zoomx, y * zoomy, 4.4f * zoomx, 2.0f * zoomx, 4.4f * zoomx, 0.6f * zoomx, e, scale, adjustment);
            printLine(x * zoomx, y * zoomy, 4.4f * zoomx, 0.6f * zoomx, 0.6f * zoomx, 0.6f * zoomx, e, scale, adjustment);
            // A full-width divider at 2.4 separates the inner panel from the lower part.
            printLine(x * zoomx, y * zoomy, 0f * zoomx, 2.4f * zoomx, 5f * zoomx, 2.4f * zoomx, e, scale, adjustment);
        }

        /// <summary>
        /// Draws an outline 8 units wide and 7.5 tall, with the same scaling as the wired remote:
        /// the offsets use zoomx and scale, and the base uses zoomx only.
        /// </summary>
        private void printWirelessRemote(float x, float y, CreateAreaEventArgs e, float scale, float zoomx, float zoomy, PrintPosAdjustment adjustment)
        {
            // The first six lines form a closed outline that starts and ends at (0, 4).
            printLine(x * zoomx, y * zoomy, 0f * zoomx, 4f * zoomx, 6f * zoomx, 0f * zoomx, e, scale, adjustment);
            printLine(x * zoomx, y * zoomy, 6f * zoomx, 0f * zoomx, 8f * zoomx, 2.25f * zoomx, e, scale, adjustment);
            printLine(x * zoomx, y * zoomy, 8f * zoomx, 2.25f * zoomx, 8f * zoomx, 3.25f * zoomx, e, scale, adjustment);
            printLine(x * zoomx, y * zoomy, 8f * zoomx, 3.25f * zoomx, 2f * zoomx, 7.5f * zoomx, e, scale, adjustment);
            printLine(x * zoomx, y * zoomy, 2f * zoomx, 7.5f * zoomx, 0f * zoomx, 5.25f * zoomx, e, scale, adjustment);
            printLine(x * zoomx, y * zoomy, 0f * zoomx, 5.25f * zoomx, 0f * zoomx, 4f * zoomx, e, scale, adjustment);
            // This edge runs from (0, 4) through (2, 6.25) to (8, 2.25), crossing inside the
            // outline.
            printLine(x * zoomx, y * zoomy, 0f * zoomx, 4f * zoomx, 2f * zoomx, 6.25f * zoomx, e, scale, adjustment);
            printLine(x * zoomx, y * zoomy, 2f * zoomx, 6.25f * zoomx, 8f * zoomx, 2.25f * zoomx, e, scale, adjustment);
            // The last four lines form a small closed quadrilateral through (4, 2.25), (5.5, 1),
            // (6.75, 2.25) and (5, 3.5).
            printLine(x * zoomx, y * zoomy, 4f * zoomx, 2.25f * zoomx, 5.5f * zoomx, 1f * zoomx, e, scale, adjustment);
            printLine(x * zoomx, y * zoomy, 5.5f * zoomx, 1f * zoomx, 6.75f * zoomx, 2.25f * zoomx, e, scale, adjustment);
            printLine(x * zoomx, y * zoomy, 6.75f * zoomx, 2.25f * zoomx, 5f * zoomx, 3.5f * zoomx, e, scale, adjustment);
            printLine(x * zoomx, y * zoomy, 5f * zoomx, 3.5f * zoomx, 4f * zoomx, 2.25f * zoomx, e, scale, adjustment);
        }
    }
}
