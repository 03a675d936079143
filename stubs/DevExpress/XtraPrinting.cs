// Stand-in for DevExpress XtraPrinting (DevExpress.XtraPrinting, .Control, .Preview and
// .Localization), written for the Melvirix project. It is not DevExpress code; it holds only
// what Melvirix calls. For now only its shape is here: the components the designers create
// can be made and set up, but building, showing, printing and exporting a document throw
// NotImplementedException until the print work fills them in.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using DevExpress.Utils;

#pragma warning disable 0067 // events the code subscribes to but that nothing here raises yet

namespace DevExpress.XtraPrinting
{
    public delegate void CreateAreaEventHandler(object sender, CreateAreaEventArgs e);

    public class CreateAreaEventArgs : EventArgs
    {
        internal CreateAreaEventArgs(BrickGraphics graph) { Graph = graph; }
        public BrickGraphics Graph { get; private set; }
    }

    public delegate void PrintDocumentEventHandler(object sender, PrintDocumentEventArgs e);

    public class PrintDocumentEventArgs : EventArgs
    {
        internal PrintDocumentEventArgs() { }
    }

    public enum BorderSide { None, All }

    /// <summary>0 means none was set.</summary>
    public enum BrickAlignment { Center = 1 }

    public enum PageInfo { NumberOfTotal = 1 }

    /// <summary>The commands of the preview's bar items.</summary>
    public enum PrintingSystemCommand { }

    public class BrickStringFormat
    {
        internal BrickStringFormat() { }
        public BrickStringFormat ChangeAlignment(StringAlignment alignment) { throw new NotImplementedException(); }
        public BrickStringFormat ChangeLineAlignment(StringAlignment lineAlignment) { throw new NotImplementedException(); }
    }

    public class TextBrick
    {
        internal TextBrick() { }
    }

    public class ImageBrick
    {
        internal ImageBrick() { }
    }

    public class LineBrick
    {
        internal LineBrick() { }
    }

    public class PageInfoBrick
    {
        internal PageInfoBrick() { }
        public BrickAlignment Alignment { get; set; }
        public bool AutoWidth { get; set; }
    }

    /// <summary>What a link's area handlers draw on.</summary>
    public class BrickGraphics
    {
        internal BrickGraphics() { }

        public SizeF ClientPageSize { get { throw new NotImplementedException(); } }
        public Font Font { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        public BrickStringFormat StringFormat { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        public Color BackColor { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }

        public SizeF MeasureString(string text) { throw new NotImplementedException(); }
        public TextBrick DrawString(string text, Color foreColor, RectangleF rect, BorderSide sides) { throw new NotImplementedException(); }
        public LineBrick DrawLine(PointF pt1, PointF pt2, Color foreColor, float width) { throw new NotImplementedException(); }
        public ImageBrick DrawImage(Image image, RectangleF rect) { throw new NotImplementedException(); }
        public ImageBrick DrawImage(Image image, RectangleF rect, BorderSide sides, Color backColor) { throw new NotImplementedException(); }
        public void DrawRect(RectangleF rect, BorderSide sides, Color fillColor, Color borderColor) { throw new NotImplementedException(); }
        public PageInfoBrick DrawPageInfo(PageInfo pageInfo, string format, Color foreColor, RectangleF rect, BorderSide sides) { throw new NotImplementedException(); }
    }

    public class PrintingSystem : Component, ISupportInitialize
    {
        public PrintingSystem(IContainer container)
        {
            container.Add(this);
            Links = new LinkCollection();
        }

        public LinkCollection Links { get; private set; }

        public event EventHandler PageSettingsChanged;
        public event PrintDocumentEventHandler StartPrint;

        public void ClearContent() { throw new NotImplementedException(); }
        public void ExportToPdf(string filePath) { throw new NotImplementedException(); }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class LinkCollection
    {
        private readonly ArrayList list = new ArrayList();
        internal LinkCollection() { }
        public void AddRange(object[] links) { list.AddRange(links); }
    }

    /// <summary>A document made of the areas its Create*Area handlers draw.</summary>
    public class Link : Component
    {
        public Link(IContainer container)
        {
            container.Add(this);
            Margins = new Margins();
        }

        public PrintingSystem PrintingSystem { get; set; }
        public ImageCollectionStreamer ImageStream { get; set; }
        public PaperKind PaperKind { get; set; }
        public Margins Margins { get; set; }
        public bool Landscape { get; set; }

        public event CreateAreaEventHandler CreateDetailArea;
        public event CreateAreaEventHandler CreateDetailHeaderArea;
        public event CreateAreaEventHandler CreateMarginalFooterArea;

        public void CreateDocument() { throw new NotImplementedException(); }
    }

    public class PrintableComponentLink : Link
    {
        public PrintableComponentLink(IContainer container) : base(container) { }
    }
}

namespace DevExpress.XtraPrinting.Control
{
    /// <summary>Shows the pages of a printing system.</summary>
    public class PrintControl : System.Windows.Forms.Control
    {
        public PrintingSystem PrintingSystem { get; set; }
    }
}

namespace DevExpress.XtraPrinting.Preview
{
    using DevExpress.XtraBars;
    using DevExpress.XtraPrinting.Control;

    /// <summary>The bars of a print preview: its items are PrintPreviewBarItems.</summary>
    public class PrintBarManager : BarManager
    {
        public void Initialize(PrintControl printControl) { throw new NotImplementedException(); }
    }

    public class PrintPreviewBarItem : BarButtonItem
    {
        public PrintingSystemCommand Command { get { throw new NotImplementedException(); } }
    }
}

namespace DevExpress.XtraPrinting.Localization
{
    /// <summary>Gives the preview's captions; Active is the one in use.</summary>
    public class PreviewLocalizer
    {
        internal static PreviewLocalizer active;

        public static PreviewLocalizer Active { set { active = value; } }

        public virtual string GetLocalizedString(PreviewStringId id) { throw new NotImplementedException(); }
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
