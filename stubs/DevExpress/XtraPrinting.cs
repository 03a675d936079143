// Stand-in for DevExpress XtraPrinting (DevExpress.XtraPrinting, .Control, .Preview and
// .Localization), written for the Melvirix project on System.Drawing, System.Drawing.Printing
// and Windows Forms. It is not DevExpress code; it holds only what Melvirix calls.
//
// A Link builds its document from its area handlers: the detail header (repeated at the top of
// every page), the detail and the marginal footer (in the bottom margin of every page). Every
// call on the BrickGraphics records a brick; the detail's bricks fall on pages of the height the
// header leaves free, and PrintingSystem.InsertPageBreak starts a new page. Coordinates are
// pixels at 96 dpi, measured from the top left corner inside the margins. The PrintControl shows
// the pages, the PrintBarManager gives it its commands, printing goes through
// System.Drawing.Printing, and ExportToPdf writes the pages through PDFsharp.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.IO;
using DevExpress.Utils;

namespace DevExpress.XtraPrinting
{
    /// <summary>
    /// Link.CreateDocument hands the link to PrintingSystem.build. Build raises the detail header,
    /// detail and marginal footer handlers in that order on one BrickGraphics, and beginArea
    /// switches the list its bricks go to between areas. InsertPageBreak therefore has an effect
    /// only while build is running. The bottom of the lowest header brick fixes the detail height
    /// of every page, and the highest page index among the detail bricks fixes PageCount, which is
    /// at least 1 after a build and 0 after ClearContent. RenderPage, Print and ExportToPdf all
    /// draw through drawPage, while PrintControl keeps one bitmap per page at its zoom and drops
    /// them all whenever DocumentChanged fires. PrintBarManager's items pass their clicks to
    /// PrintControl.ExecCommand and update the page caption on PageChanged.
    /// </summary>
    public delegate void CreateAreaEventHandler(object sender, CreateAreaEventArgs e);

    public class CreateAreaEventArgs : EventArgs
    {
        internal CreateAreaEventArgs(BrickGraphics graph) { Graph = graph; }
        public BrickGraphics Graph { get; private set; }
    }

    public delegate void PrintDocumentEventHandler(object sender, PrintDocumentEventArgs e);

    public class PrintDocumentEventArgs : EventArgs
    {
        internal PrintDocumentEventArgs(PrintDocument printDocument) { PrintDocument = printDocument; }
        public PrintDocument PrintDocument { get; private set; }
    }

    /// <summary>
    /// Only None and All exist here, and any other value draws no border; DevExpress's BorderSide
    /// also has separate Left, Top, Right and Bottom flags.
    /// </summary>
    public enum BorderSide { None, All }

    /// <summary>0 means none was set.</summary>
    public enum BrickAlignment { Center = 1 }

    public enum PageInfo { NumberOfTotal = 1 }

    /// <summary>The commands of the preview's bar items.</summary>
    public enum PrintingSystemCommand
    {
        Print, PageSetup, ZoomOut, ZoomIn, ShowFirstPage, ShowPrevPage, ShowNextPage, ShowLastPage, ExportFile, ClosePreview
    }

    /// <summary>The alignment of text in its rectangle; Change* give a changed copy.</summary>
    public class BrickStringFormat
    {
        private readonly StringAlignment alignment;
        private readonly StringAlignment lineAlignment;

        internal BrickStringFormat(StringAlignment alignment, StringAlignment lineAlignment)
        {
            this.alignment = alignment;
            this.lineAlignment = lineAlignment;
        }

        public BrickStringFormat ChangeAlignment(StringAlignment alignment) { return new BrickStringFormat(alignment, lineAlignment); }
        public BrickStringFormat ChangeLineAlignment(StringAlignment lineAlignment) { return new BrickStringFormat(alignment, lineAlignment); }

        /// <summary>Explicit line breaks break lines; nothing else wraps.</summary>
        internal StringFormat ToStringFormat()
        {
            StringFormat format = new StringFormat(StringFormat.GenericDefault);
            format.Alignment = alignment;
            format.LineAlignment = lineAlignment;
            format.FormatFlags |= StringFormatFlags.NoWrap;
            return format;
        }
    }

    /// <summary>One drawn thing of a page, in page pixels.</summary>
    public abstract class Brick
    {
        internal RectangleF rect;
        internal int page;

        internal Brick(RectangleF rect) { this.rect = rect; }

        /// <summary>Moves the brick down by dy.</summary>
        internal virtual void Offset(float dx, float dy) { rect.Offset(dx, dy); }

        internal abstract void Draw(Graphics g, int pageNumber, int pageCount, float areaWidth);

        internal static void DrawBorder(Graphics g, RectangleF r, BorderSide sides, Color color)
        {
            if (sides != BorderSide.All) return;
            using (Pen pen = new Pen(color, 0.5f))
                g.DrawRectangle(pen, r.X, r.Y, r.Width, r.Height);
        }

        internal static void Fill(Graphics g, RectangleF r, Color color)
        {
            if (color.A == 0) return;
            using (SolidBrush brush = new SolidBrush(color))
                g.FillRectangle(brush, r);
        }
    }

    public class TextBrick : Brick
    {
        private readonly string text;
        private readonly Color foreColor;
        private readonly Color backColor;
        private readonly Font font;
        private readonly BrickStringFormat format;
        private readonly BorderSide sides;

        internal TextBrick(string text, Color foreColor, RectangleF rect, BorderSide sides, Font font, BrickStringFormat format, Color backColor) : base(rect)
        {
            this.text = text;
            this.foreColor = foreColor;
            this.sides = sides;
            this.font = (Font)font.Clone();
            this.format = format;
            this.backColor = backColor;
        }

        /// <summary>The text as drawn.</summary>
        public string Text { get { return text; } }
        public RectangleF Rect { get { return rect; } }

        internal override void Draw(Graphics g, int pageNumber, int pageCount, float areaWidth)
        {
            Fill(g, rect, backColor);
            // Text is clipped to its rectangle, give or take the few pixels by which the drawn
            // text can come out wider than it measured.
            Region clip = g.Clip;
            RectangleF bounds = rect;
            bounds.Inflate(Math.Max(3, rect.Width * 0.08f), 2);
            g.SetClip(bounds, CombineMode.Intersect);
            using (SolidBrush brush = new SolidBrush(foreColor))
            using (StringFormat sf = format.ToStringFormat())
            {
                sf.FormatFlags |= StringFormatFlags.NoClip;
                g.DrawString(text, font, brush, rect, sf);
            }
            g.Clip = clip;
            DrawBorder(g, rect, sides, Color.Black);
        }
    }

    public class ImageBrick : Brick
    {
        private readonly Image image;
        private readonly BorderSide sides;
        private readonly Color backColor;

        internal ImageBrick(Image image, RectangleF rect, BorderSide sides, Color backColor) : base(rect)
        {
            this.image = image;
            this.sides = sides;
            this.backColor = backColor;
        }

        public Image Image { get { return image; } }
        public RectangleF Rect { get { return rect; } }

        internal override void Draw(Graphics g, int pageNumber, int pageCount, float areaWidth)
        {
            Fill(g, rect, backColor);
            g.DrawImage(image, rect);
            DrawBorder(g, rect, sides, Color.Black);
        }
    }

    public class LineBrick : Brick
    {
        private PointF p1;
        private PointF p2;
        private readonly Color color;
        private readonly float width;

        internal LineBrick(PointF p1, PointF p2, Color color, float width)
            : base(RectangleF.FromLTRB(Math.Min(p1.X, p2.X), Math.Min(p1.Y, p2.Y), Math.Max(p1.X, p2.X), Math.Max(p1.Y, p2.Y)))
        {
            this.p1 = p1;
            this.p2 = p2;
            this.color = color;
            this.width = width;
            LineStyle = DashStyle.Solid;
        }

        public DashStyle LineStyle { get; set; }
        public PointF StartPoint { get { return p1; } }
        public PointF EndPoint { get { return p2; } }
        public Color Color { get { return color; } }

        internal override void Offset(float dx, float dy)
        {
            base.Offset(dx, dy);
            p1 = new PointF(p1.X + dx, p1.Y + dy);
            p2 = new PointF(p2.X + dx, p2.Y + dy);
        }

        internal override void Draw(Graphics g, int pageNumber, int pageCount, float areaWidth)
        {
            using (Pen pen = new Pen(color, width))
            {
                pen.DashStyle = LineStyle;
                g.DrawLine(pen, p1, p2);
            }
        }
    }

    public class RectBrick : Brick
    {
        private readonly BorderSide sides;
        private readonly Color fillColor;
        private readonly Color borderColor;

        internal RectBrick(RectangleF rect, BorderSide sides, Color fillColor, Color borderColor) : base(rect)
        {
            this.sides = sides;
            this.fillColor = fillColor;
            this.borderColor = borderColor;
        }

        public RectangleF Rect { get { return rect; } }

        internal override void Draw(Graphics g, int pageNumber, int pageCount, float areaWidth)
        {
            Fill(g, rect, fillColor);
            DrawBorder(g, rect, sides, borderColor);
        }
    }

    /// <summary>
    /// Text with the page number ({0}) and the page count ({1}) filled in on each page. With
    /// AutoWidth and Center alignment it is centred across its area.
    /// </summary>
    public class PageInfoBrick : Brick
    {
        private readonly string format;
        private readonly Color foreColor;
        private readonly Color backColor;
        private readonly Font font;
        private readonly BorderSide sides;

        internal PageInfoBrick(string format, Color foreColor, RectangleF rect, BorderSide sides, Font font, Color backColor) : base(rect)
        {
            this.format = format;
            this.foreColor = foreColor;
            this.sides = sides;
            this.font = (Font)font.Clone();
            this.backColor = backColor;
        }

        public BrickAlignment Alignment { get; set; }
        public bool AutoWidth { get; set; }

        /// <summary>The text on the given page (1-based) of pageCount.</summary>
        public string GetText(int pageNumber, int pageCount)
        {
            return string.Format(format, pageNumber, pageCount);
        }

        internal override void Draw(Graphics g, int pageNumber, int pageCount, float areaWidth)
        {
            string text = GetText(pageNumber, pageCount);
            RectangleF r = rect;
            StringFormat sf = new StringFormat(StringFormat.GenericDefault);
            sf.FormatFlags |= StringFormatFlags.NoWrap;
            if (AutoWidth)
            {
                float width = g.MeasureString(text, font, PointF.Empty, sf).Width;
                r.Width = width;
                if (Alignment == BrickAlignment.Center) r.X = (areaWidth - width) / 2;
            }
            else if (Alignment == BrickAlignment.Center)
            {
                sf.Alignment = StringAlignment.Center;
            }
            Fill(g, r, backColor);
            using (SolidBrush brush = new SolidBrush(foreColor))
                g.DrawString(text, font, brush, r, sf);
            DrawBorder(g, r, sides, Color.Black);
            sf.Dispose();
        }
    }

    /// <summary>What a link's area handlers draw on. Font, StringFormat and BackColor stay as set.</summary>
    public class BrickGraphics
    {
        private static readonly Bitmap measureBitmap = new Bitmap(1, 1);
        private static readonly Graphics measureGraphics = createMeasureGraphics();

        private readonly PrintingSystem printingSystem;
        private readonly SizeF clientPageSize;
        private Font font;
        private List<Brick> target;
        private float detailHeight;
        private float origin;
        private int lastPage;
        private bool detail;

        internal BrickGraphics(PrintingSystem printingSystem, SizeF clientPageSize)
        {
            this.printingSystem = printingSystem;
            this.clientPageSize = clientPageSize;
            font = new Font("Microsoft Sans Serif", 8.25f);
            StringFormat = new BrickStringFormat(StringAlignment.Near, StringAlignment.Near);
            BackColor = Color.Transparent;
        }

        private static Graphics createMeasureGraphics()
        {
            Graphics g = Graphics.FromImage(measureBitmap);
            g.PageUnit = GraphicsUnit.Pixel;
            g.TextRenderingHint = TextRenderingHint.AntiAlias;
            return g;
        }

        public PrintingSystem PrintingSystem { get { return printingSystem; } }

        /// <summary>The page inside its margins, header included, in pixels.</summary>
        public SizeF ClientPageSize { get { return clientPageSize; } }

        public Font Font
        {
            get { return font; }
            set { font = value; }
        }

        public BrickStringFormat StringFormat { get; set; }
        public Color BackColor { get; set; }

        /// <summary>Starts an area; detail areas are cut into pages of the given height.</summary>
        internal void beginArea(List<Brick> bricks, bool isDetail, float height)
        {
            target = bricks;
            detail = isDetail;
            detailHeight = height;
            origin = 0;
            lastPage = 0;
        }

        /// <summary>The next detail brick goes on a new page, measured from its top.</summary>
        internal void newPage()
        {
            origin = (lastPage + 1) * detailHeight;
            lastPage++;
        }

        private T add<T>(T brick) where T : Brick
        {
            if (detail && detailHeight > 0)
            {
                float top = origin + brick.rect.Y;
                int page = Math.Max((int)Math.Floor(origin / detailHeight + 0.0001f), (int)Math.Floor(top / detailHeight));
                brick.page = page;
                brick.Offset(0, origin - page * detailHeight);
                if (page > lastPage) lastPage = page;
            }
            target.Add(brick);
            return brick;
        }

        public SizeF MeasureString(string text)
        {
            using (StringFormat sf = StringFormat.ToStringFormat())
                return measureGraphics.MeasureString(text, font, PointF.Empty, sf);
        }

        public TextBrick DrawString(string text, Color foreColor, RectangleF rect, BorderSide sides)
        {
            return add(new TextBrick(text, foreColor, rect, sides, font, StringFormat, BackColor));
        }

        public LineBrick DrawLine(PointF pt1, PointF pt2, Color foreColor, float width)
        {
            return add(new LineBrick(pt1, pt2, foreColor, width));
        }

        public ImageBrick DrawImage(Image image, RectangleF rect)
        {
            return add(new ImageBrick(image, rect, BorderSide.None, Color.Transparent));
        }

        public ImageBrick DrawImage(Image image, RectangleF rect, BorderSide sides, Color backColor)
        {
            return add(new ImageBrick(image, rect, sides, backColor));
        }

        public void DrawRect(RectangleF rect, BorderSide sides, Color fillColor, Color borderColor)
        {
            add(new RectBrick(rect, sides, fillColor, borderColor));
        }

        public PageInfoBrick DrawPageInfo(PageInfo pageInfo, string format, Color foreColor, RectangleF rect, BorderSide sides)
        {
            return add(new PageInfoBrick(format, foreColor, rect, sides, font, BackColor));
        }
    }

    /// <summary>
    /// Holds the pages of the document its link last created, shows them in a PrintControl,
    /// prints them and exports them to PDF.
    /// </summary>
    public class PrintingSystem : Component, ISupportInitialize
    {
        private Link link;
        private BrickGraphics graph;
        private List<Brick> headerBricks = new List<Brick>();
        private List<Brick> detailBricks = new List<Brick>();
        private List<Brick> footerBricks = new List<Brick>();
        private SizeF pageSize;
        private RectangleF client;
        private float headerHeight;
        private int pageCount;

        public PrintingSystem()
        {
            Links = new LinkCollection();
        }

        public PrintingSystem(IContainer container) : this()
        {
            container.Add(this);
        }

        public LinkCollection Links { get; private set; }

        public event EventHandler PageSettingsChanged;
        public event PrintDocumentEventHandler StartPrint;

        /// <summary>Raised when the pages change.</summary>
        internal event EventHandler DocumentChanged;

        /// <summary>The number of pages of the document.</summary>
        public int PageCount { get { return pageCount; } }

        /// <summary>The whole page, margins included, in pixels.</summary>
        public SizeF PageSize { get { return pageSize; } }

        internal Link ActiveLink { get { return link; } }

        /// <summary>The bricks on the given page (0-based): header, detail and footer.</summary>
        public IList<Brick> GetPageBricks(int pageIndex)
        {
            List<Brick> result = new List<Brick>(headerBricks);
            foreach (Brick brick in detailBricks)
                if (brick.page == pageIndex) result.Add(brick);
            result.AddRange(footerBricks);
            return result;
        }

        /// <summary>
        /// Ends the page the detail is on: what it draws next goes on a new page, with y measured
        /// from the top of that page's detail.
        /// </summary>
        public void InsertPageBreak()
        {
            if (graph != null) graph.newPage();
        }

        internal void build(Link link)
        {
            this.link = link;
            SizeF paper = link.paperSizeInPixels();
            if (link.Landscape) paper = new SizeF(paper.Height, paper.Width);
            Margins m = link.Margins;
            pageSize = paper;
            client = new RectangleF(m.Left * 0.96f, m.Top * 0.96f, paper.Width - (m.Left + m.Right) * 0.96f, paper.Height - (m.Top + m.Bottom) * 0.96f);
            headerBricks = new List<Brick>();
            detailBricks = new List<Brick>();
            footerBricks = new List<Brick>();

            graph = new BrickGraphics(this, client.Size);
            graph.beginArea(headerBricks, false, 0);
            link.raiseArea(link.detailHeaderHandler, graph);
            headerHeight = 0;
            foreach (Brick brick in headerBricks)
                headerHeight = Math.Max(headerHeight, brick.rect.Bottom);

            graph.beginArea(detailBricks, true, client.Height - headerHeight);
            link.raiseArea(link.detailHandler, graph);

            graph.beginArea(footerBricks, false, 0);
            link.raiseArea(link.footerHandler, graph);
            graph = null;

            pageCount = 1;
            foreach (Brick brick in detailBricks)
                pageCount = Math.Max(pageCount, brick.page + 1);
            onDocumentChanged();
        }

        private void onDocumentChanged()
        {
            if (DocumentChanged != null) DocumentChanged(this, EventArgs.Empty);
        }

        /// <summary>Draws a page (0-based) in page pixels: white paper, header, detail, footer.</summary>
        internal void drawPage(Graphics g, int pageIndex)
        {
            g.FillRectangle(Brushes.White, 0, 0, pageSize.Width, pageSize.Height);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.TextRenderingHint = TextRenderingHint.AntiAlias;
            GraphicsState state = g.Save();
            g.TranslateTransform(client.X, client.Y);
            foreach (Brick brick in headerBricks) brick.Draw(g, pageIndex + 1, pageCount, client.Width);
            g.TranslateTransform(0, headerHeight);
            foreach (Brick brick in detailBricks)
                if (brick.page == pageIndex) brick.Draw(g, pageIndex + 1, pageCount, client.Width);
            g.Restore(state);
            state = g.Save();
            g.TranslateTransform(client.X, client.Bottom);
            foreach (Brick brick in footerBricks) brick.Draw(g, pageIndex + 1, pageCount, client.Width);
            g.Restore(state);
        }

        /// <summary>A page as a bitmap, scale times its pixel size.</summary>
        public Bitmap RenderPage(int pageIndex, float scale)
        {
            Bitmap bitmap = new Bitmap(Math.Max(1, (int)Math.Ceiling(pageSize.Width * scale)), Math.Max(1, (int)Math.Ceiling(pageSize.Height * scale)));
            bitmap.SetResolution(96, 96);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.PageUnit = GraphicsUnit.Pixel;
                g.ScaleTransform(scale, scale);
                drawPage(g, pageIndex);
            }
            return bitmap;
        }

        public void ClearContent()
        {
            headerBricks = new List<Brick>();
            detailBricks = new List<Brick>();
            footerBricks = new List<Brick>();
            pageCount = 0;
            onDocumentChanged();
        }

        /// <summary>Writes every page, header and footer included, as a page of a PDF file.</summary>
        public void ExportToPdf(string filePath)
        {
            // Each page is rasterised into one image, so the PDF holds no selectable text or
            // vector lines, unlike DevExpress's PDF export, which keeps text as text.
            PdfSharp.Pdf.PdfDocument document = new PdfSharp.Pdf.PdfDocument();
            try
            {
                for (int i = 0; i < pageCount; i++)
                {
                    PdfSharp.Pdf.PdfPage page = document.AddPage();
                    page.Width = PdfSharp.Drawing.XUnit.FromPoint(pageSize.Width * 72 / 96);
                    page.Height = PdfSharp.Drawing.XUnit.FromPoint(pageSize.Height * 72 / 96);
                    // The page goes in as a JPEG at three times its size (288 dpi), which the PDF
                    // keeps as it is.
                    using (Bitmap bitmap = RenderPage(i, 3))
                    using (MemoryStream stream = new MemoryStream())
                    using (EncoderParameters quality = new EncoderParameters(1))
                    {
                        quality.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, 90L);
                        bitmap.Save(stream, jpegEncoder(), quality);
                        stream.Position = 0;
                        using (PdfSharp.Drawing.XGraphics gfx = PdfSharp.Drawing.XGraphics.FromPdfPage(page))
                        using (PdfSharp.Drawing.XImage image = PdfSharp.Drawing.XImage.FromStream(stream))
                            gfx.DrawImage(image, 0, 0, page.Width.Point, page.Height.Point);
                    }
                }
                document.Save(filePath);
            }
            finally
            {
                document.Dispose();
            }
        }

        private static ImageCodecInfo jpegEncoder()
        {
            foreach (ImageCodecInfo codec in ImageCodecInfo.GetImageEncoders())
                if (codec.FormatID == ImageFormat.Jpeg.Guid) return codec;
            return null;
        }

        /// <summary>True when the machine has a printer to print on.</summary>
        internal static bool hasPrinter()
        {
            try
            {
                return PrinterSettings.InstalledPrinters.Count > 0;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>Prints every page on the default printer, each page drawn to fill the paper.</summary>
        internal void print()
        {
            PrintDocument document = new PrintDocument();
            try
            {
                document.DefaultPageSettings.Landscape = link != null && link.Landscape;
                document.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
                document.OriginAtMargins = false;
                int next = 0;
                document.PrintPage += delegate(object sender, PrintPageEventArgs e)
                {
                    using (Bitmap bitmap = RenderPage(next, 3))
                    {
                        // The printer's graphics measure in hundredths of an inch.
                        e.Graphics.DrawImage(bitmap, new RectangleF(-e.PageSettings.HardMarginX, -e.PageSettings.HardMarginY, pageSize.Width / 0.96f, pageSize.Height / 0.96f));
                    }
                    next++;
                    e.HasMorePages = next < pageCount;
                };
                if (StartPrint != null) StartPrint(this, new PrintDocumentEventArgs(document));
                document.Print();
            }
            finally
            {
                document.Dispose();
            }
        }

        /// <summary>Applies changed page settings to the link and tells the listeners.</summary>
        internal void changePageSettings(bool landscape, Margins margins, PaperKind paperKind)
        {
            if (link == null) return;
            link.Landscape = landscape;
            link.Margins = margins;
            link.PaperKind = paperKind;
            if (PageSettingsChanged != null) PageSettingsChanged(this, EventArgs.Empty);
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class LinkCollection
    {
        private readonly ArrayList list = new ArrayList();
        internal LinkCollection() { }
        public int Count { get { return list.Count; } }
        public object this[int index] { get { return list[index]; } }
        public void AddRange(object[] links) { list.AddRange(links); }
    }

    /// <summary>A document made of the areas its Create*Area handlers draw.</summary>
    public class Link : Component
    {
        internal CreateAreaEventHandler detailHandler;
        internal CreateAreaEventHandler detailHeaderHandler;
        internal CreateAreaEventHandler footerHandler;

        public Link()
        {
            Margins = new Margins();
            PaperKind = PaperKind.A4;
        }

        public Link(IContainer container) : this()
        {
            container.Add(this);
        }

        public PrintingSystem PrintingSystem { get; set; }
        public ImageCollectionStreamer ImageStream { get; set; }
        public PaperKind PaperKind { get; set; }
        /// <summary>In hundredths of an inch.</summary>
        public Margins Margins { get; set; }
        public bool Landscape { get; set; }

        public event CreateAreaEventHandler CreateDetailArea
        {
            add { detailHandler += value; }
            remove { detailHandler -= value; }
        }

        public event CreateAreaEventHandler CreateDetailHeaderArea
        {
            add { detailHeaderHandler += value; }
            remove { detailHeaderHandler -= value; }
        }

        public event CreateAreaEventHandler CreateMarginalFooterArea
        {
            add { footerHandler += value; }
            remove { footerHandler -= value; }
        }

        internal void raiseArea(CreateAreaEventHandler handler, BrickGraphics graph)
        {
            if (handler != null) handler(this, new CreateAreaEventArgs(graph));
        }

        /// <summary>The paper in portrait, in pixels at 96 dpi.</summary>
        internal SizeF paperSizeInPixels()
        {
            int width = 827, height = 1169;	// A4 in hundredths of an inch
            // Any paper kind other than Letter, Legal, A3 and A5 is laid out at the A4 size here,
            // whereas DevExpress sizes the page for whatever paper kind is set.
            switch (PaperKind)
            {
                case PaperKind.Letter: width = 850; height = 1100; break;
                case PaperKind.Legal: width = 850; height = 1400; break;
                case PaperKind.A3: width = 1169; height = 1654; break;
                case PaperKind.A5: width = 583; height = 827; break;
            }
            return new SizeF(width * 0.96f, height * 0.96f);
        }

        /// <summary>Builds the pages anew from the area handlers.</summary>
        public void CreateDocument()
        {
            if (PrintingSystem == null) PrintingSystem = new PrintingSystem();
            PrintingSystem.build(this);
        }

        /// <summary>Builds the document and shows it in a preview window until that is closed.</summary>
        public void ShowPreviewDialog()
        {
            CreateDocument();
            using (System.Windows.Forms.Form form = new System.Windows.Forms.Form())
            {
                form.Text = "Print Preview";
                form.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                DevExpress.XtraPrinting.Control.PrintControl control = new DevExpress.XtraPrinting.Control.PrintControl();
                control.Dock = System.Windows.Forms.DockStyle.Fill;
                control.PrintingSystem = PrintingSystem;
                form.Controls.Add(control);
                DevExpress.XtraPrinting.Preview.PrintBarManager bars = new DevExpress.XtraPrinting.Preview.PrintBarManager();
                bars.Form = form;
                bars.Initialize(control);
                form.ShowDialog();
            }
        }
    }

    public class PrintableComponentLink : Link
    {
        public PrintableComponentLink(IContainer container) : base(container) { }
    }
}

namespace DevExpress.XtraPrinting.Control
{
    using System.Windows.Forms;
    using DevExpress.XtraPrinting.Localization;

    /// <summary>
    /// Shows the pages of a printing system one below the other, at a zoom factor (1 = 96 dpi),
    /// and runs the preview's commands on them.
    /// </summary>
    public class PrintControl : ScrollableControl
    {
        private const int gap = 12;
        private PrintingSystem printingSystem;
        private float zoom = 1f;
        private readonly Dictionary<int, Bitmap> cache = new Dictionary<int, Bitmap>();

        public PrintControl()
        {
            AutoScroll = true;
            BackColor = SystemColors.AppWorkspace;
            DoubleBuffered = true;
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        /// <summary>Raised when the page shown at the top or the page count changes.</summary>
        public event EventHandler PageChanged;

        public PrintingSystem PrintingSystem
        {
            get { return printingSystem; }
            set
            {
                if (printingSystem != null) printingSystem.DocumentChanged -= printingSystem_DocumentChanged;
                printingSystem = value;
                if (printingSystem != null) printingSystem.DocumentChanged += printingSystem_DocumentChanged;
                documentChanged();
            }
        }

        public float Zoom
        {
            get { return zoom; }
            set
            {
                int page = CurrentPageIndex;
                zoom = Math.Max(0.1f, Math.Min(5f, value));
                documentChanged();
                ShowPage(page);
            }
        }

        public int PageCount { get { return printingSystem == null ? 0 : printingSystem.PageCount; } }

        /// <summary>The page (0-based) at the top of the view.</summary>
        public int CurrentPageIndex
        {
            get
            {
                if (PageCount == 0) return 0;
                int index = (int)((-AutoScrollPosition.Y + pageStep() / 2) / pageStep());
                return Math.Max(0, Math.Min(PageCount - 1, index));
            }
        }

        private float pageStep()
        {
            return printingSystem.PageSize.Height * zoom + gap;
        }

        private void printingSystem_DocumentChanged(object sender, EventArgs e)
        {
            documentChanged();
        }

        private void documentChanged()
        {
            foreach (Bitmap bitmap in cache.Values) bitmap.Dispose();
            cache.Clear();
            if (PageCount > 0)
                AutoScrollMinSize = new Size((int)(printingSystem.PageSize.Width * zoom) + 2 * gap, (int)(pageStep() * PageCount) + gap);
            else
                AutoScrollMinSize = Size.Empty;
            Invalidate();
            onPageChanged();
        }

        private void onPageChanged()
        {
            if (PageChanged != null) PageChanged(this, EventArgs.Empty);
        }

        /// <summary>Scrolls so that the given page (0-based) is at the top.</summary>
        public void ShowPage(int pageIndex)
        {
            if (PageCount == 0) return;
            pageIndex = Math.Max(0, Math.Min(PageCount - 1, pageIndex));
            AutoScrollPosition = new Point(-AutoScrollPosition.X, (int)(pageIndex * pageStep()));
            Invalidate();
            onPageChanged();
        }

        protected override void OnScroll(ScrollEventArgs se)
        {
            base.OnScroll(se);
            Invalidate();
            onPageChanged();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            Invalidate();
            onPageChanged();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (PageCount == 0) return;
            float width = printingSystem.PageSize.Width * zoom;
            float height = printingSystem.PageSize.Height * zoom;
            float x = Math.Max(gap, (ClientSize.Width - width) / 2) + AutoScrollPosition.X;
            for (int i = 0; i < PageCount; i++)
            {
                float y = gap + i * pageStep() + AutoScrollPosition.Y;
                RectangleF r = new RectangleF(x, y, width, height);
                if (!r.IntersectsWith(e.ClipRectangle)) continue;
                Bitmap bitmap;
                if (!cache.TryGetValue(i, out bitmap))
                {
                    bitmap = printingSystem.RenderPage(i, zoom);
                    cache[i] = bitmap;
                }
                e.Graphics.FillRectangle(Brushes.DimGray, r.X + 3, r.Y + 3, r.Width, r.Height);
                e.Graphics.DrawImage(bitmap, r.X, r.Y, bitmap.Width, bitmap.Height);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (Bitmap bitmap in cache.Values) bitmap.Dispose();
                cache.Clear();
            }
            base.Dispose(disposing);
        }

        /// <summary>Runs a preview command on the pages shown.</summary>
        public void ExecCommand(PrintingSystemCommand command)
        {
            switch (command)
            {
                case PrintingSystemCommand.ZoomIn: Zoom = zoom * 1.25f; break;
                case PrintingSystemCommand.ZoomOut: Zoom = zoom / 1.25f; break;
                case PrintingSystemCommand.ShowFirstPage: ShowPage(0); break;
                case PrintingSystemCommand.ShowPrevPage: ShowPage(CurrentPageIndex - 1); break;
                case PrintingSystemCommand.ShowNextPage: ShowPage(CurrentPageIndex + 1); break;
                case PrintingSystemCommand.ShowLastPage: ShowPage(PageCount - 1); break;
                // This sends every page straight to the default printer with no dialog, while the
                // DevExpress Print command first opens a print dialog; there, printing without a
                // dialog is the separate quick-print command.
                case PrintingSystemCommand.Print: print(); break;
                case PrintingSystemCommand.PageSetup: pageSetup(); break;
                case PrintingSystemCommand.ExportFile: exportFile(); break;
                case PrintingSystemCommand.ClosePreview:
                    if (FindForm() != null) FindForm().Close();
                    break;
            }
        }

        private void print()
        {
            if (PageCount == 0) return;
            if (!PrintingSystem.hasPrinter())
            {
                MessageBox.Show(FindForm(), "No printer is installed, so the document cannot be printed.", "Print", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            printingSystem.print();
        }

        private void pageSetup()
        {
            Link link = printingSystem == null ? null : printingSystem.ActiveLink;
            if (link == null) return;
            if (!PrintingSystem.hasPrinter())
            {
                MessageBox.Show(FindForm(), "No printer is installed, so the page cannot be set up.", "Page Setup", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            using (PageSetupDialog dialog = new PageSetupDialog())
            {
                PageSettings settings = new PageSettings();
                settings.Landscape = link.Landscape;
                settings.Margins = new Margins(link.Margins.Left, link.Margins.Right, link.Margins.Top, link.Margins.Bottom);
                dialog.PageSettings = settings;
                if (dialog.ShowDialog(FindForm()) == DialogResult.OK)
                    printingSystem.changePageSettings(settings.Landscape, settings.Margins, settings.PaperSize.Kind);
            }
        }

        private void exportFile()
        {
            if (PageCount == 0) return;
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = PreviewLocalizer.GetString(PreviewStringId.Action_Pdf) + " (*.pdf)|*.pdf";
                if (dialog.ShowDialog(FindForm()) == DialogResult.OK)
                    printingSystem.ExportToPdf(dialog.FileName);
            }
        }
    }
}

namespace DevExpress.XtraPrinting.Preview
{
    using DevExpress.XtraBars;
    using DevExpress.XtraPrinting.Control;
    using DevExpress.XtraPrinting.Localization;

    /// <summary>
    /// The bars of a print preview: a tool bar of PrintPreviewBarItems (print, page setup, zoom,
    /// page navigation, export, close) and a status bar with the current page number.
    /// </summary>
    public class PrintBarManager : BarManager
    {
        private PrintControl printControl;
        private PrintPreviewStaticItem pageNumber;

        /// <summary>Makes the bars and items and links them to the control.</summary>
        public void Initialize(PrintControl printControl)
        {
            this.printControl = printControl;
            BeginUpdate();
            Bar toolBar = new Bar();
            toolBar.BarName = "Toolbar";
            toolBar.Text = "Toolbar";
            Bar statusBar = new Bar();
            statusBar.BarName = "Status Bar";
            statusBar.Text = "Status Bar";

            BarItem[] tools = new BarItem[] {
                item("bbiPrint", PrintingSystemCommand.Print, "Print", null),
                item("bbiPageSetup", PrintingSystemCommand.PageSetup, "Page Setup", null),
                item("bbiZoomOut", PrintingSystemCommand.ZoomOut, "Zoom Out", PreviewStringId.Zoom_ZoomOut),
                item("bbiZoomIn", PrintingSystemCommand.ZoomIn, "Zoom In", PreviewStringId.Zoom_ZoomIn),
                item("bbiShowFirstPage", PrintingSystemCommand.ShowFirstPage, "First Page", PreviewStringId.Navigation_FirstPage),
                item("bbiShowPrevPage", PrintingSystemCommand.ShowPrevPage, "Previous Page", PreviewStringId.Navigation_PreviousPage),
                item("bbiShowNextPage", PrintingSystemCommand.ShowNextPage, "Next Page", PreviewStringId.Navigation_NextPage),
                item("bbiShowLastPage", PrintingSystemCommand.ShowLastPage, "Last Page", PreviewStringId.Navigation_LastPage),
                item("bbiExportFile", PrintingSystemCommand.ExportFile, "PDF File", PreviewStringId.Action_Pdf),
                item("bbiClosePreview", PrintingSystemCommand.ClosePreview, "Exit", PreviewStringId.Bar_Exit)
            };
            pageNumber = new PrintPreviewStaticItem();
            pageNumber.Name = "bsiCurrentPageNo";
            Items.AddRange(tools);
            Items.AddRange(new BarItem[] { pageNumber });
            toolBar.AddItems(tools);
            statusBar.AddItems(new BarItem[] { pageNumber });
            Bars.AddRange(new Bar[] { toolBar, statusBar });
            printControl.PageChanged += delegate { showPageNumber(); };
            showPageNumber();
            EndUpdate();
        }

        private PrintPreviewBarItem item(string name, PrintingSystemCommand command, string caption, PreviewStringId? id)
        {
            PrintPreviewBarItem item = new PrintPreviewBarItem(command);
            item.Name = name;
            string text = id.HasValue ? PreviewLocalizer.GetString(id.Value) : "";
            item.Caption = text != "" ? text : caption;
            item.Hint = item.Caption;
            item.ItemClick += delegate { printControl.ExecCommand(command); };
            return item;
        }

        /// <summary>"Page 2 of 5" on the status bar.</summary>
        private void showPageNumber()
        {
            if (printControl.PageCount == 0)
            {
                pageNumber.Caption = "";
                return;
            }
            string word = PreviewLocalizer.GetString(PreviewStringId.BarItem_Caption);
            string format = PreviewLocalizer.GetString(PreviewStringId.Find_CountOfPages_Format);
            pageNumber.Caption = (word == "" ? "Page" : word) + " " + string.Format(format == "" ? "{0} of {1}" : format, printControl.CurrentPageIndex + 1, printControl.PageCount);
        }
    }

    /// <summary>A bar button that runs one preview command.</summary>
    public class PrintPreviewBarItem : BarButtonItem
    {
        private readonly PrintingSystemCommand command;

        public PrintPreviewBarItem(PrintingSystemCommand command) { this.command = command; }

        public PrintingSystemCommand Command { get { return command; } }
    }

    /// <summary>A text on a preview bar.</summary>
    public class PrintPreviewStaticItem : BarItem
    {
    }
}

namespace DevExpress.XtraPrinting.Localization
{
    /// <summary>Gives the preview's captions; Active is the one in use.</summary>
    public class PreviewLocalizer
    {
        internal static PreviewLocalizer active;

        public static PreviewLocalizer Active { set { active = value; } }

        /// <summary>The active localizer's text for the id; the default one's when it has none.</summary>
        internal static string GetString(PreviewStringId id)
        {
            string text = active != null ? active.GetLocalizedString(id) : null;
            if (string.IsNullOrEmpty(text)) text = new PreviewLocalizer().GetLocalizedString(id);
            return text;
        }

        /// <summary>English captions.</summary>
        public virtual string GetLocalizedString(PreviewStringId id)
        {
            switch (id)
            {
                case PreviewStringId.Bar_Exit: return "Exit";
                case PreviewStringId.Action_Pdf: return "PDF File";
                case PreviewStringId.BarItem_Caption: return "Page";
                case PreviewStringId.Find_CountOfPages_Format: return "{0} of {1}";
                case PreviewStringId.Navigation_FirstPage: return "First Page";
                case PreviewStringId.Navigation_PreviousPage: return "Previous Page";
                case PreviewStringId.Navigation_NextPage: return "Next Page";
                case PreviewStringId.Navigation_LastPage: return "Last Page";
                case PreviewStringId.Zoom_ZoomIn: return "Zoom In";
                case PreviewStringId.Zoom_ZoomOut: return "Zoom Out";
                default: return "";
            }
        }
    }

    public enum PreviewStringId
    {
        Bar_Exit, Bar_File, Bar_Format,
        Action_Pdf, Action_Html, Action_Xls, Action_Xlsx, Action_Rtf, Action_Text, Action_Csv, Action_Mht,
        Find_Previous, Find_FindButton_Content, Find_CountOfPages_Format,
        BarItem_Caption, Actions_MaximizeWindow, Actions_RightToLeft,
        Navigation_ShowTOC, Navigation_ClearBookmark, Navigation_AddBookmark, Navigation_ManageBookmarks,
        Navigation_LastPage, Navigation_NextPage, Navigation_PreviousPage, Navigation_FirstPage,
        Zoom_Custom, Zoom_ZoomOut, Zoom_ZoomIn,
        Navigation_OnePage, Navigation_FacingPages, Navigation_WholePage, Navigation_MultiplePages, Navigation_BookPage,
        Parameters_Button, Editing_Button, Navigation_CustomPage, Navigation_CustomPage_NoPageText,
        CheckBoxFilter_ItemAll, CheckBoxFilter_SelectAllButton_Content, CheckBoxFilter_CancelButton_Content
    }
}
