/*
 * Draws parts of a wiring sketch onto a DevExpress print page and runs the lifecycle of the print
 * preview form. The wiring helpers take page coordinates and a size `unit` and draw through
 * `e.Graph`. They change its `StringFormat` and `Font` as they go, and they do not restore them,
 * so each helper leaves that state for whatever draws next. The preview handlers build `link1`'s
 * document when the form is shown and again when page settings change. That build raises the
 * header, detail and footer area events handled here. Closing the form clears the printed content,
 * and the Save PDF button exports whatever document is currently built.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.XtraBars;



using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Localization;
using DevExpress.XtraPrinting.Preview;

namespace Melvirix
{
    public partial class frmPrintPreview : System.Windows.Forms.Form
    {
        #region Wiring Sketch
        /// <summary>
        /// Everything is placed relative to a square unit box whose side is `unit / 3 * 1.6`, so a
        /// unit of 120 gives a 64-point box. `PFDs` holds `TSortItem` entries, and only the first
        /// entry whose `order` equals the unit's `unitNo` is drawn beside the box. `addSlaveRemote`
        /// only takes effect when `drawRemote` is true and the project's `superLinkVersion` is 2.
        /// </summary>
        private void printWiringIdoorUnit(float x, float y, CreateAreaEventArgs e, TIndoor indoorunit, bool drawRemote, float unit, ArrayList PFDs, TSystem system, bool firstIDU, bool addSlaveRemote = false)
        {

            RectangleF rect = new RectangleF();
            RectangleF rect2 = new RectangleF();
            rect.X = x;
            rect.Y = y;
            rect.Width = unit / 3 * 1.6f;
            rect.Height = unit / 3 * 1.6f;
            e.Graph.StringFormat = e.Graph.StringFormat.ChangeAlignment(StringAlignment.Center);
            e.Graph.StringFormat = e.Graph.StringFormat.ChangeLineAlignment(StringAlignment.Center);
            // Both addresses are padded to two digits, so outdoor address 3 and indoor address 12
            // give "Out03" over "In 12". This two-line text is why the box below is twice the
            // height of "Out00".
            string text = "Out" + system.ouAddress.ToString("00") + "\r\nIn " + indoorunit.address.ToString("00");
            e.Graph.Font = TImages.wiringIndoor;
            // The font must be set before this line, because every measurement here uses it. The
            // text box is centred on the width of "Out00" and starts at `rect.Height / 2.4` below
            // the top, which is about 26.7 points for a 64-point box.
            RectangleF r = new RectangleF(x + (rect.Width - e.Graph.MeasureString("Out00").Width) / 2, rect.Top + rect.Height / 2.4f, e.Graph.MeasureString("Out00").Width, e.Graph.MeasureString("Out00").Height * 2);
            e.Graph.DrawString(text, Color.Black, r, BorderSide.None);
            // The "12" label is inset `unit / 40` from the box's left edge, while "AB" is
            // right-aligned with the same inset from the right edge.
            RectangleF rect3 = new RectangleF(x + unit / 40f, y, e.Graph.MeasureString("12").Width * 1.25f, e.Graph.MeasureString("12").Height * 1.1f);
            RectangleF rect4 = new RectangleF(x - unit/40f + rect.Width - e.Graph.MeasureString("AB").Width, y, e.Graph.MeasureString("AB").Width, e.Graph.MeasureString("AB").Height);
            printText(rect3.X, rect3.Y, "12", e, Color.Black);
            printText(rect4.X, rect4.Y, "AB", e, Color.Black);

            #region model text
            // The unit number and model are placed `17 + unit / 4` below the box, which is the
            // bottom of the remote square drawn further down. This keeps the labels under the
            // remote whether or not the remote is drawn. The model line sits a further 1.03 text
            // heights lower.
            text = indoorunit.unitNo.ToString() + ".";
            rect2.X = rect.X -3;
            rect2.Y = rect.Y + rect.Height + 17 + unit / 4f;
            rect2.Width = e.Graph.MeasureString(text).Width;
            rect2.Height = e.Graph.MeasureString(text).Height;
            e.Graph.StringFormat = e.Graph.StringFormat.ChangeAlignment(StringAlignment.Near);
            e.Graph.StringFormat = e.Graph.StringFormat.ChangeLineAlignment(StringAlignment.Far);
            e.Graph.DrawString(text, Color.Black, rect2, BorderSide.None);
            text = indoorunit.model;
            rect2.X = rect.X - 3;
            rect2.Y = rect.Y + rect.Height + 17 + unit / 4f + e.Graph.MeasureString("X").Height * 1.03f;
            rect2.Width = e.Graph.MeasureString(text).Width;
            rect2.Height = e.Graph.MeasureString(text).Height;
            e.Graph.StringFormat = e.Graph.StringFormat.ChangeAlignment(StringAlignment.Near);
            e.Graph.StringFormat = e.Graph.StringFormat.ChangeLineAlignment(StringAlignment.Far);
            e.Graph.DrawString(text, Color.Black, rect2, BorderSide.None);
            #endregion

            // The four lines trace the top, right, bottom and left edges of the unit box.
            printLine(0, 0, rect.X, rect.Y, rect.X + rect.Width, rect.Y, e , 1);
            printLine(0, 0, rect.X + rect.Width, rect.Y, rect.X + rect.Width, rect.Y + rect.Height, e,1);
            printLine(0, 0, rect.X, rect.Y + rect.Height, rect.X + rect.Width, rect.Y + rect.Height, e, 1);
            printLine(0, 0, rect.X, rect.Y, rect.X, rect.Y + rect.Height, e, 1);
            #region unit attachments

            #region remote
            // The remote square has side `unit / 4`, starts at the box's centre x, and sits 17
            // below the box. Its dotted purple outline is inset `unit / 24` on every side. A
            // dotted line runs from the top centre of that outline up to the box's bottom edge.
            if (drawRemote)
            {
                RectangleF r3 = new RectangleF();
                r3.Width = unit / 4;
                r3.Height = unit / 4;
                r3.X = rect.X + rect.Width / 2;
                r3.Y = rect.Y + rect.Height + 17;
                e.Graph.StringFormat = e.Graph.StringFormat.ChangeAlignment(StringAlignment.Center);
                e.Graph.StringFormat = e.Graph.StringFormat.ChangeLineAlignment(StringAlignment.Center);
                e.Graph.DrawString("R", Color.Black, r3, BorderSide.None);
                float left = rect.X + rect.Width / 2 + unit / 24f;
                float right = rect.X + rect.Width / 2 + unit / 4 - unit / 24f;
                float top = rect.Y + rect.Height + 17 + unit / 24;
                float bottom = rect.Y + rect.Height + 17 + unit / 4 - unit / 24;
                printDottedLine(0, 0, left, top, right, top, e, 1, Color.Purple, true);
                printDottedLine(0, 0, right, top, right, bottom, e, 1, Color.Purple, true);
                printDottedLine(0, 0, right, bottom, left, bottom, e, 1, Color.Purple, true);
                printDottedLine(0, 0, left, bottom, left, top, e, 1, Color.Purple, true);
                printDottedLine(0, 0, left + (right - left) / 2, top, left + (right - left) / 2, rect.Y + rect.Height, e, 1, Color.Purple, true);
                // Models containing any of the three substrings pass 2 to `printCores` and draw it
                // at `0.13 * unit` below the box. All other models pass 3 and draw it at `0.1 *
                // unit`.
                if (indoorunit.model.Contains("KXE6") || indoorunit.model.Contains("SAF-DX") || indoorunit.model.Contains("KXZ"))
                {
                    printCores(e, left + (right - left) / 2, rect.Y + rect.Height + 0.13f * unit, false, Color.Black, 2);
                }
                else
                {
                    printCores(e, left + (right - left) / 2, rect.Y + rect.Height + 0.1f * unit, false, Color.Black, 3);
                }

                #region additional slave remote
                // The second remote is the first one shifted right by `unit / 4` and down by `unit
                // / 16`. Its "R" still uses the centred `StringFormat` set for the first remote.
                // Its lead rises to `unit / 32` above the first outline's top and then runs across
                // to the first remote's centre, so the two remotes share one feed into the box.
                if (_project.superLinkVersion == 2)
                {
                    if (addSlaveRemote)
                    {
                        RectangleF r5 = new RectangleF();
                        r5.Width = unit / 4;
                        r5.Height = unit / 4;
                        r5.X = rect.X + rect.Width / 2 + unit / 4f;
                        r5.Y = rect.Y + rect.Height + 17 + unit / 16f;
                        e.Graph.DrawString("R", Color.Black, r5, BorderSide.None);
                        float left2 = rect.X + rect.Width / 2 + unit / 24f + unit / 4f;
                        float right2 = rect.X + rect.Width / 2 + unit / 4 - unit / 24f + unit / 4f;
                        float top2 = rect.Y + rect.Height + 17 + unit / 24 + unit / 16f;
                        float bottom2 = rect.Y + rect.Height + 17 + unit / 4 - unit / 24 + unit / 16f;
                        printDottedLine(0, 0, left2, top2, right2, top2, e, 1, Color.Purple, true);
                        printDottedLine(0, 0, right2, top2, right2, bottom2, e, 1, Color.Purple, true);
                        printDottedLine(0, 0, right2, bottom2, left2, bottom2, e, 1, Color.Purple, true);
                        printDottedLine(0, 0, left2, bottom2, left2, top2, e, 1, Color.Purple, true);
                        printDottedLine(0, 0, left2 + (right2 - left2) / 2, top2, left2 + (right2 - left2) / 2, top - unit / 32f, e, 1, Color.Purple, true);
                        printDottedLine(0, 0, left + (right - left) / 2, top - unit / 32f, left2 + (right2 - left2) / 2, top - unit / 32f, e, 1, Color.Purple, true);
                    }
                }
                #endregion
            }
            #endregion

            #region power fuel keys to  IDU 
            // A vertical power lead rises 25 points from the box's top edge, at one quarter of the
            // box width.
            printPowerLine(0, 0, rect.X + (rect.Width) / 4, rect.Top, rect.X + (rect.Width) / 4, rect.Top - 25, e, 1);
            #endregion
            #region 'pump down' switch 
            // A green dotted drop of `unit / 3 * 0.9` starts `unit / 12` in from the box's left
            // edge. It ends in three horizontal strokes with half-widths of `unit / 12`, `unit /
            // 20` and `unit / 40`, spaced `unit / 30` apart. The widest stroke starts exactly at
            // the box's left x.
            float lineX = rect.X + unit / 12;
            float lineY1 = rect.Y + rect.Height;
            float lineY2 = rect.Y + rect.Height + unit / 3 * 0.9f;
            printDottedLine(0, 0, lineX, lineY1, lineX, lineY2, e, 1, Color.Green, false);
            e.Graph.DrawLine(new PointF(lineX - unit / 12, lineY2), new PointF(lineX + unit / 12, lineY2), Color.Green, 0.5f);
            e.Graph.DrawLine(new PointF(lineX - unit / 20, lineY2 + unit / 30), new PointF(lineX + unit / 20, lineY2 + unit / 30), Color.Green, 0.5f);
            e.Graph.DrawLine(new PointF(lineX - unit / 40, lineY2 + unit / 15), new PointF(lineX + unit / 40, lineY2 + unit / 15), Color.Green, 0.5f);
            #endregion


            #region PFDs beside indoor
            // The outer loop finds this unit's sort entry, and the inner loop finds the TPFD or
            // TMultiPFD with that entry's id. After the first match both loops stop, through the
            // inner `break` and then the outer `break`. If an entry matches but no component has
            // its id, nothing is drawn and the search still ends.
            for (int i = 0; i < PFDs.Count; i++)
            {
                TSortItem sortItem = (TSortItem)PFDs[i];
                if (indoorunit.unitNo == sortItem.order)
                {
                    for (int j = 0; j < system.pipingComponents.Count; j++)
                    {
                        if (system.pipingComponents[j] is TPFD && ((TPipingObject)system.pipingComponents[j]).id == sortItem.id)
                        {
                            TPFD pfd = (TPFD)system.pipingComponents[j];


                            // The PFD body is `unit / 2.5` wide and `unit / 3` high, starting
                            // `unit / 1.5` to the right of the unit box, with its model label
                            // centred beneath it. With a unit of 120 the body sits 80 to the right
                            // and is 48 by 40.
                            float left = rect.X + rect.Width + unit / 1.5f;
                            float width = unit / 2.5f;
                            float top = rect.Y + unit / 8;
                            float height = unit / 3;

                            e.Graph.DrawRect(new RectangleF(left, top, width, height), BorderSide.All, Color.White, Color.Black);
                            float xModel = left - (e.Graph.MeasureString(pfd.model).Width - width) / 2; float yModel = top + height + unit / 40;
                            printText(xModel, yModel, pfd.model, e, Color.Black);

                            // In the `DrawRect` below, `height` (`unit / 4`) is the horizontal
                            // size of the small inline rectangle and `width` (`unit / 8`) is its
                            // vertical size. The dotted line at `top + width / 2` is split around
                            // it: it runs from the box to the rectangle's left edge, then from
                            // `left + height` on to the PFD body.
                            left = rect.X + rect.Width + unit / 4.75f;
                            width = unit / 8;
                            top = rect.Y + unit / 8;
                            height = unit / 4;

                            printDottedLine(0, 0, rect.X + rect.Width, top + width / 2, left, top + width / 2, e, 1, Color.Black, false);
                            printDottedLine(0, 0, left + height, top + width / 2, rect.X + rect.Width + unit / 1.5f, top + width / 2, e, 1, Color.Black, false);

                            e.Graph.DrawRect(new RectangleF(left, top, height, width), BorderSide.All, Color.White, Color.Black);
                            // Translator string 396 is centred over the inline rectangle, lifted
                            // 1.1 times its own height. A second dotted line, `unit / 5` lower,
                            // joins the box straight to the PFD body.
                            float fx = left - (e.Graph.MeasureString(_project.projectSpace.translator.getString(396)).Width - height) / 2; float fy = top - e.Graph.MeasureString(_project.projectSpace.translator.getString(396)).Height * 1.1f;
                            printText(fx, fy, _project.projectSpace.translator.getString(396), e, Color.Black);
                            printDottedLine(0, 0, rect.X + rect.Width, top + unit / 5 + width / 2, rect.X + rect.Width + unit / 1.5f, top + unit / 5 + width / 2, e, 1, Color.Black, false);
                            break;
                        }
                        if (system.pipingComponents[j] is TMultiPFD && ((TPipingObject)system.pipingComponents[j]).id == sortItem.id)
                        {
                            TMultiPFD pfd = (TMultiPFD)system.pipingComponents[j];


                            float left = rect.X + rect.Width + unit / 1.5f;
                            float width = unit / 2.5f;
                            float top = rect.Y + unit / 8;
                            float height = unit / 3;

                            e.Graph.DrawRect(new RectangleF(left, top, width, height), BorderSide.All, Color.White, Color.Black);
                            // The multi-PFD label adds `5 - value3` in brackets, so a `value3` of
                            // 2 gives "model (3)". The label and its centring measurement are
                            // built from the same string, so they stay in step.
                            float xModel = left - (e.Graph.MeasureString(pfd.model + " (" + (5 - sortItem.value3).ToString("0") + ")").Width - width) / 2; float yModel = top + height + unit / 40;
                            printText(xModel, yModel, pfd.model + " (" + (5 - sortItem.value3).ToString("0") + ")", e, Color.Black);

                            left = rect.X + rect.Width + unit / 4.75f;
                            width = unit / 8;
                            top = rect.Y + unit / 8;
                            height = unit / 4;

                            printDottedLine(0, 0, rect.X + rect.Width, top + width / 2, left, top + width / 2, e, 1, Color.Black, false);
                            printDottedLine(0, 0, left + height, top + width / 2, rect.X + rect.Width + unit / 1.5f, top + width / 2, e, 1, Color.Black, false);

                            e.Graph.DrawRect(new RectangleF(left, top, height, width), BorderSide.All, Color.White, Color.Black);
                            float fx = left - (e.Graph.MeasureString(_project.projectSpace.translator.getString(396)).Width - height) / 2; float fy = top - e.Graph.MeasureString(_project.projectSpace.translator.getString(396)).Height * 1.1f;
                            printText(fx, fy, _project.projectSpace.translator.getString(396), e, Color.Black);
                            printDottedLine(0, 0, rect.X + rect.Width, top + unit / 5 + width / 2, rect.X + rect.Width + unit / 1.5f, top + unit / 5 + width / 2, e, 1, Color.Black, false);
                            break;
                        }
                    }
                    break;
                }
            }
            #endregion
            #endregion
        }
        /// <summary>
        /// The bitmap is read from the Resources folder under the startup path on every call and
        /// drawn 20 by 10, centred on x. When `ouModel` is non-empty, the looked-up voltage and
        /// phase override both show flags: a voltage of "220" selects the first branch and any
        /// other value selects the second. When `ouModel` is empty, the defaults "220" and "1"
        /// apply and the caller's flags decide. If both flags end up false, only the image is
        /// drawn.
        /// </summary>
        private void printWiringPowerSource(float x, float y, CreateAreaEventArgs e, int breakers, bool show240v, bool show415v, string ouModel)
        {
            Image img = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, System.IO.Path.Combine("Resources", "power_source.bmp")));
            RectangleF rect = new RectangleF();
            rect.X = x - 10; rect.Y = y; rect.Width = 20; rect.Height = 10;
            e.Graph.DrawImage(img, rect, BorderSide.None, Color.White);

            string o_voltage = "220";
            string o_phase = "1";
            if (ouModel != "")
            {
                o_voltage = Convert.ToString(_project.projectSpace.peltetixData.getOUVoltage1(ouModel));
                o_phase = Convert.ToString(_project.projectSpace.peltetixData.getOUPhases(ouModel));
                if (o_voltage == "220")
                {
                    show240v = true;
                    show415v = false;
                }
                else
                {
                    show240v = false;
                    show415v = true;
                }
            }
            if (show240v)
            {
                string str = _project.projectSpace.translator.getString(397);
                printText(x + 10, y, str, e, Color.Black);
                // In 60 Hz mode the notes font is set before the "X" measurements. This means the
                // line spacing of strings 813 and 814 (single phase) or 816 (other phases) follows
                // that font. The font is then reset to `wiringFont` for later drawing.
                if (_project.ProjectMode == (int)eProjectMode.Hz60)
                {
                    e.Graph.Font = TImages.wiringNotes;
                    if (o_phase == "1")
                    {
                        printText(x + 10, y + e.Graph.MeasureString("X").Height, _project.projectSpace.translator.getString(813), e, Color.Black);
                        printText(x + 10, y + 2 * e.Graph.MeasureString("X").Height, _project.projectSpace.translator.getString(814), e, Color.Black);

                    }
                    else
                    {
                        printText(x + 10, y + e.Graph.MeasureString("X").Height, _project.projectSpace.translator.getString(816), e, Color.Black);
                    }
                    e.Graph.Font = TImages.wiringFont;
                }
                else
                {
                    printText(x + 10, y + e.Graph.MeasureString("X").Height, _project.projectSpace.translator.getString(398), e, Color.Black);
                }
            }
            else if (show415v)
            {
                string str = _project.projectSpace.translator.getString(397);
                printText(x + 10, y, str, e, Color.Black);
                // This branch never changes the font, so strings 815 and 399 are drawn and spaced
                // in whatever font is current.
                if (_project.ProjectMode == (int)eProjectMode.Hz60)
                {
                    printText(x + 10, y + e.Graph.MeasureString("X").Height, _project.projectSpace.translator.getString(815), e, Color.Black);
                }
                else
                {
                    printText(x + 10, y + e.Graph.MeasureString("X").Height, _project.projectSpace.translator.getString(399), e, Color.Black);
                }
            }

        }
        /// <summary>
        /// The breaker is a 20 by 10 box centred on x, crossed by a diagonal from its bottom-left
        /// to its top-right corner. Its labels start at x + 13, just past the box's right edge at x
        /// + 10. `shortCircuit` selects the two lines from strings 400 and 401, or the single line
        /// from string 402.
        /// </summary>
        private void printWiringCBreaker(float x, float y, CreateAreaEventArgs e, bool shortCircuit)
        {
            RectangleF rect = new RectangleF();

            rect.X = x - 10; rect.Y = y; rect.Width = 20; rect.Height = 10;
            e.Graph.DrawRect(rect, BorderSide.All, Color.White, Color.Black);
            printLine(0, 0, x - 10, rect.Top + rect.Height, rect.Left + rect.Width, rect.Top, e, 1);
            if (shortCircuit)
            {
                printText(x + 12 + 1, y, _project.projectSpace.translator.getString(400), e, Color.Black);
                printText(x + 12 + 1, y + e.Graph.MeasureString("X").Height, _project.projectSpace.translator.getString(401), e, Color.Black);
            }
            else
            {
                printText(x + 12 + 1, y, _project.projectSpace.translator.getString(402), e, Color.Black);
            }
        }
        #endregion
        #region Print Preview code
        private void printPreviewBarItem19_ItemClick(object sender, ItemClickEventArgs e)
        {
        }
        private void button1_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// The document is rebuilt so the pages match the new paper size, orientation or margins.
        /// </summary>
        private void printingSystem1_PageSettingsChanged(object sender, EventArgs e)
        {
           link1.CreateDocument();
        }
        private void link2_CreateDetailArea(object sender, CreateAreaEventArgs e)
        {
        }

        /// <summary>
        /// The margins are set before `CreateDocument`, which raises `link1`'s header, detail and
        /// footer events. The orientation is copied from the form only while `firstPass` is true.
        /// On later passes the link keeps whatever orientation it already has.
        /// </summary>
        private void frmPrintPreview_Shown(object sender, EventArgs e)
        {
            this.Text = _project.projectSpace.translator.getString(309);
            link1.Margins.Left = 30;
            link1.Margins.Right = 30;
            link1.Margins.Top = 30;
            link1.Margins.Bottom =30;
            if (firstPass)
            {
                link1.Landscape = this.landscape;
            }
            link1.CreateDocument();
        }

        /// <summary>
        /// This handler is subscribed in `InitializeComponent` but is empty, so printing goes ahead
        /// with the current settings.
        /// </summary>
        private void printingSystem1_StartPrint(object sender, PrintDocumentEventArgs e)
        {
        }
        /// <summary>
        /// This is the abort delegate that `GetThumbnailImage` requires. Returning false means
        /// thumbnail creation is never cancelled.
        /// </summary>
        public bool ThumbnailCallback()
        {
            return false;
        }
        /// <summary>
        /// The header thumbnail is 200 pixels high and keeps the image's aspect ratio, then it is
        /// drawn 50 points high at the top-left. A 600 by 200 image has ratio 3, so it becomes a
        /// 600 by 200 thumbnail drawn 150 by 50.
        /// </summary>
        private void link1_CreateDetailHeaderArea(object sender, CreateAreaEventArgs e)
        {
            Image img = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, System.IO.Path.Combine("Resources", "PELTETIX_header.jpg")));
            float ratio = Convert.ToSingle(img.Width) / Convert.ToSingle( img.Height);
            Image.GetThumbnailImageAbort thumbnailAbort = new Image.GetThumbnailImageAbort(ThumbnailCallback);
            Bitmap img2 = new Bitmap(System.IO.Path.Combine(Application.StartupPath, System.IO.Path.Combine("Resources", "PELTETIX_header.jpg")));
            Image thumbB = img.GetThumbnailImage(Convert.ToInt32(200 * ratio), 200, thumbnailAbort, new System.IntPtr());
            // The drawn thumbnail is a copy, so the pictures loaded from the file are let go.
            img.Dispose();
            img2.Dispose();
            e.Graph.DrawImage(thumbB, new RectangleF(0, 0, 50*ratio, 50), BorderSide.None, Color.White);
            // The logo is skipped when its path is empty. Any exception while loading or drawing
            // it is caught and ignored, so the header still shows the left image.
            if (TImages.distributerLogo != "") {
                try {
            Image img3 = Image.FromFile(TImages.distributerLogo);
            float ratio3 = Convert.ToSingle( img3.Width)/ Convert.ToSingle(img3.Height);
            float logoWidth = 50 * ratio3;
            Bitmap img4 = new Bitmap(TImages.distributerLogo);
            Image thumbC = img4.GetThumbnailImage(Convert.ToInt32(200 * ratio3), 200, thumbnailAbort, new System.IntPtr());
            img3.Dispose();
            img4.Dispose();
            // The logo is right-aligned with a 5% gap: a 400x100 logo has ratio 4 and is drawn
            // 200x50 at page width - 210.
            RectangleF rec3 = new RectangleF(e.Graph.ClientPageSize.Width - logoWidth * 1.05f, 0, logoWidth, 50);
            e.Graph.DrawImage(thumbC, rec3, BorderSide.None, Color.White);
       
               
                    }
                catch
                {

                }
            }
        }

        /// <summary>
        /// The preview's pages are cleared from the printing system before
        /// `TDeclarations.FlushMemory` runs.
        /// </summary>
        private void frmPrintPreview_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.printingSystem1.ClearContent();
            TDeclarations.FlushMemory();
        }

        /// <summary>
        /// `NumberOfTotal` fills {0} with the current page and {1} with the page count. Page 3 of 7
        /// therefore reads as string 295, then 3, then string 113, then 7. The rectangle starts at
        /// width 0; `AutoWidth` sizes the brick to its text, and the brick is centred.
        /// </summary>
        private void link1_CreateMarginalFooterArea(object sender, CreateAreaEventArgs e)
        {
            string sFormat = _project.projectSpace.translator.getString(295) + " {0} " + _project.projectSpace.translator.getString(113) + " {1}";
            e.Graph.Font = new Font("Microsoft Sans Serif", 6, FontStyle.Regular);
            e.Graph.BackColor = Color.Transparent;
            RectangleF rect = new RectangleF(0, 0, 0, e.Graph.Font.Height);
            PageInfoBrick brick = e.Graph.DrawPageInfo(PageInfo.NumberOfTotal, sFormat, Color.Black, rect, BorderSide.None);
            brick.Alignment = BrickAlignment.Center;
            brick.AutoWidth = true;

        }

        private void printPreviewBarItem19_ItemClick_1(object sender, ItemClickEventArgs e)
        {

        }
        #endregion

        /// <summary>
        /// This handler is subscribed in `InitializeComponent` but is empty, so
        /// `printableComponentLink1` adds no detail content.
        /// </summary>
        private void printableComponentLink1_CreateDetailArea(object sender, CreateAreaEventArgs e)
        {

        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The suggested file name is empty when no system is set. Otherwise it is the project name
        /// when printing all systems, or the current system's name. The export runs only when the
        /// user confirms, and the `finally` block disposes the dialog even if the export throws.
        /// </summary>
        private void btnSavePDF_ItemClick(object sender, ItemClickEventArgs e)
        {
            System.Windows.Forms.SaveFileDialog dlgSave = new System.Windows.Forms.SaveFileDialog();
			try {
                dlgSave.Title = _project.projectSpace.translator.getString(320);
                dlgSave.Filter = _project.projectSpace.translator.getString(330) + " (*.pdf) |*.pdf";
                dlgSave.InitialDirectory = TDeclarations.defaultProjectFolder;
            if (_system == null)
            {
                dlgSave.FileName = "";
            }
            else
            {
                if (this.printAllSystems)
                {
                    dlgSave.FileName = this._project.projectName + ".pdf";
                }
                else
                {
                    dlgSave.FileName = this._system.systemName + ".pdf";
                }
            }
			if (dlgSave.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                this.printingSystem1.ExportToPdf(dlgSave.FileName);
			}
			} finally {
				dlgSave.Dispose();
			}
        }

        /// <summary>
        /// `printingSystem1`, `link1` and `printableComponentLink1` are created with
        /// `this.components` as their container, so disposing the container releases them too.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Only `link1` is added to `printingSystem1.Links`. `printableComponentLink1` is given the
        /// same printing system but is not in that list. `link1` is set to A4 paper and wired to
        /// the header, detail and footer area handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPrintPreview));
            this.printingSystem1 = new DevExpress.XtraPrinting.PrintingSystem(this.components);
            this.link1 = new DevExpress.XtraPrinting.Link(this.components);
            this.printableComponentLink1 = new DevExpress.XtraPrinting.PrintableComponentLink(this.components);
            this.colSortSL = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colSortOU = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colSL1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colOU = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colTCCooling = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colSHCCooling = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colTCHeating = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colIUCap = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.printingSystem1)).BeginInit();
            this.SuspendLayout();
            // 
            // printingSystem1
            // 
            this.printingSystem1.Links.AddRange(new object[] {
            this.link1});
            this.printingSystem1.PageSettingsChanged += new System.EventHandler(this.printingSystem1_PageSettingsChanged);
            this.printingSystem1.StartPrint += new DevExpress.XtraPrinting.PrintDocumentEventHandler(this.printingSystem1_StartPrint);
            // 
            // link1
            // 
            this.link1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("link1.ImageStream")));
            this.link1.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.link1.PrintingSystem = this.printingSystem1;
            this.link1.CreateMarginalFooterArea += new DevExpress.XtraPrinting.CreateAreaEventHandler(this.link1_CreateMarginalFooterArea);
            this.link1.CreateDetailHeaderArea += new DevExpress.XtraPrinting.CreateAreaEventHandler(this.link1_CreateDetailHeaderArea);
            this.link1.CreateDetailArea += new DevExpress.XtraPrinting.CreateAreaEventHandler(this.link1_CreateDetailArea);
            // 
            // printableComponentLink1
            // 
            this.printableComponentLink1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("printableComponentLink1.ImageStream")));
            this.printableComponentLink1.PrintingSystem = this.printingSystem1;
            this.printableComponentLink1.CreateDetailArea += new DevExpress.XtraPrinting.CreateAreaEventHandler(this.printableComponentLink1_CreateDetailArea);
            // 
            // colSortSL
            // 
            resources.ApplyResources(this.colSortSL, "colSortSL");
            this.colSortSL.FieldName = "SL";
            this.colSortSL.Name = "colSortSL";
            // 
            // colSortOU
            // 
            resources.ApplyResources(this.colSortOU, "colSortOU");
            this.colSortOU.FieldName = "OU";
            this.colSortOU.Name = "colSortOU";
            // 
            // colSL1
            // 
            resources.ApplyResources(this.colSL1, "colSL1");
            this.colSL1.DisplayFormat.FormatString = "00";
            this.colSL1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colSL1.FieldName = "SL";
            this.colSL1.Name = "colSL1";
            // 
            // colOU
            // 
            resources.ApplyResources(this.colOU, "colOU");
            this.colOU.DisplayFormat.FormatString = "00";
            this.colOU.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colOU.FieldName = "OU";
            this.colOU.Name = "colOU";
            // 
            // colTCCooling
            // 
            resources.ApplyResources(this.colTCCooling, "colTCCooling");
            this.colTCCooling.FieldName = "TCCooling";
            this.colTCCooling.Name = "colTCCooling";
            // 
            // colSHCCooling
            // 
            resources.ApplyResources(this.colSHCCooling, "colSHCCooling");
            this.colSHCCooling.FieldName = "SHCCooling";
            this.colSHCCooling.Name = "colSHCCooling";
            // 
            // colTCHeating
            // 
            resources.ApplyResources(this.colTCHeating, "colTCHeating");
            this.colTCHeating.FieldName = "TCHeating";
            this.colTCHeating.Name = "colTCHeating";
            // 
            // colIUCap
            // 
            resources.ApplyResources(this.colIUCap, "colIUCap");
            this.colIUCap.FieldName = "IUCap";
            this.colIUCap.Name = "colIUCap";
            // 
            // frmPrintPreview
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "frmPrintPreview";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmPrintPreview_FormClosed);
            this.Load += new System.EventHandler(this.frmPrintPreview_Load);
            this.Shown += new System.EventHandler(this.frmPrintPreview_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.printingSystem1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public partial class PELTETIXPrintLocalizer : PreviewLocalizer
        {
            public TProjectSpace _projectSpace;
        }
    }
}
