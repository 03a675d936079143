// Stand-in for DevExpress (namespaces DevExpress.Utils, DevExpress.Data and
// DevExpress.LookAndFeel), written for the Melvirix project on plain Windows Forms.
// It is not DevExpress code; it holds only what Melvirix calls.
using System;
using System.Drawing;

namespace DevExpress.Utils
{
    /// <summary>How a FormatInfo's FormatString is applied. 0 means none was set.</summary>
    public enum FormatType { Numeric = 1 }

    /// <summary>A format string for displaying values (grid cells, text editors).</summary>
    public class FormatInfo
    {
        internal FormatInfo() { }
        public string FormatString { get; set; }
        public FormatType FormatType { get; set; }
    }

    /// <summary>The type of the image list stream a print link reads from resources.</summary>
    public sealed class ImageCollectionStreamer
    {
        private ImageCollectionStreamer() { }
    }

    /// <summary>
    /// Colours and font of an editor, label or grid cell. Every change is passed on at once to
    /// the control that owns the appearance.
    /// </summary>
    public class AppearanceObject
    {
        private Color backColor = Color.Empty;
        private Color foreColor = Color.Empty;
        private Font font;
        internal event EventHandler Changed;

        internal AppearanceObject()
        {
            Options = new AppearanceOptions();
        }

        public Color BackColor { get { return backColor; } set { backColor = value; OnChanged(); } }
        public Color ForeColor { get { return foreColor; } set { foreColor = value; OnChanged(); } }
        public Font Font { get { return font; } set { font = value; OnChanged(); } }
        public AppearanceOptions Options { get; private set; }

        private void OnChanged()
        {
            if (Changed != null) Changed(this, EventArgs.Empty);
        }

        /// <summary>Copies the colours and font that were set onto a control.</summary>
        internal void ApplyTo(System.Windows.Forms.Control control)
        {
            if (!backColor.IsEmpty) control.BackColor = backColor;
            if (!foreColor.IsEmpty) control.ForeColor = foreColor;
            if (font != null) control.Font = font;
        }
    }

    /// <summary>Which appearance values are meant to be used; kept as set.</summary>
    public class AppearanceOptions
    {
        internal AppearanceOptions() { }
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseFont { get; set; }
    }
}

namespace DevExpress.Data
{
    public enum ColumnSortOrder { Ascending = 1 }
}

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Style3D = 1 }

    /// <summary>The look of a control; the style is kept, drawing stays Windows Forms'.</summary>
    public class UserLookAndFeel
    {
        internal UserLookAndFeel() { }
        public LookAndFeelStyle Style { get; set; }
    }
}
