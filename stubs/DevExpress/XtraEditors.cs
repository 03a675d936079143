// Stand-in for DevExpress XtraEditors (DevExpress.XtraEditors and its Controls, Mask and
// Repository namespaces), written for the Melvirix project on plain Windows Forms controls.
// It is not DevExpress code; it holds only what Melvirix calls. The editors derive from the
// matching Windows Forms controls; their Properties objects pass settings on to them.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

#pragma warning disable 0067 // events the code subscribes to but that nothing here raises yet

namespace DevExpress.XtraEditors
{
    /// <summary>A text box. EditValue is the value; Text is what the box shows.</summary>
    public class TextEdit : TextBox
    {
        private readonly RepositoryItemTextEdit properties;
        internal RepositoryItem eventSource; // a grid column's item while used in a grid
        private object editValue;

        public TextEdit()
        {
            properties = new RepositoryItemTextEdit();
            properties.Attach(this);
            eventSource = properties;
        }

        public RepositoryItemTextEdit Properties { get { return properties; } }

        public object EditValue
        {
            get { return editValue; }
            set
            {
                editValue = value;
                Text = Convert.ToString(value);
            }
        }

        /// <summary>Why the value was refused; a grid shows it when Validating cancels.</summary>
        public string ErrorText { get; set; }

        public event EventHandler EditValueChanged;

        internal void SetText(string text)
        {
            editValue = text;
            Text = text;
        }

        internal void RunValidating(CancelEventArgs e)
        {
            OnValidating(e);
        }

        /// <summary>In a grid, Return and Escape end the edit instead of moving the grid's focus.</summary>
        protected override bool IsInputKey(Keys keyData)
        {
            if (eventSource != properties && (keyData == Keys.Return || keyData == Keys.Escape)) return true;
            return base.IsInputKey(keyData);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (Text != Convert.ToString(editValue)) editValue = Text;
            if (EditValueChanged != null) EditValueChanged(this, e);
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            eventSource.RaiseEnter(this);
        }

        /// <summary>The item's Validating runs first; the control's own Validating listeners then see its Cancel.</summary>
        protected override void OnValidating(CancelEventArgs e)
        {
            ErrorText = null;
            eventSource.RaiseValidating(this, e);
            base.OnValidating(e);
        }
    }

    /// <summary>
    /// A combo box whose list is Properties.Items. Every change of the chosen item, by the user
    /// or by code, first raises EditValueChanging, which may refuse it.
    /// </summary>
    public class ComboBoxEdit : ComboBox
    {
        private readonly RepositoryItemComboBox properties;
        internal RepositoryItemComboBox eventSource; // a grid column's item while used in a grid
        private int acceptedIndex = -1;
        private bool filling;
        internal event EventHandler ValueChanged;

        public ComboBoxEdit()
        {
            properties = new RepositoryItemComboBox(base.Items);
            properties.Attach(this);
            eventSource = properties;
        }

        public RepositoryItemComboBox Properties { get { return properties; } }

        public event ConvertEditValueEventHandler CustomDisplayText;

        /// <summary>Takes a grid column's items and shows value, without raising EditValueChanging.</summary>
        internal void Fill(RepositoryItemComboBox from, string value)
        {
            filling = true;
            Items.Clear();
            foreach (object o in from.Items.list) Items.Add(o);
            int index = -1;
            for (int i = 0; i < Items.Count; i++)
                if (Convert.ToString(Items[i]) == value) index = i;
            if (index >= 0 || DropDownStyle == ComboBoxStyle.DropDownList) SelectedIndex = index;
            else Text = value;
            acceptedIndex = SelectedIndex;
            filling = false;
        }

        internal void RunValidating(CancelEventArgs e)
        {
            OnValidating(e);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            if (eventSource != properties && (keyData == Keys.Return || keyData == Keys.Escape)) return true;
            return base.IsInputKey(keyData);
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            eventSource.RaiseEnter(this);
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            eventSource.RaiseValidating(this, e);
            base.OnValidating(e);
        }

        protected override void OnDropDown(EventArgs e)
        {
            base.OnDropDown(e);
            CancelEventArgs ce = new CancelEventArgs();
            eventSource.RaiseQueryPopUp(this, ce);
            if (ce.Cancel) BeginInvoke(new MethodInvoker(delegate { DroppedDown = false; }));
        }

        protected override void OnDropDownClosed(EventArgs e)
        {
            base.OnDropDownClosed(e);
            eventSource.RaiseClosed(this, new ClosedEventArgs(PopupCloseMode.Normal));
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (!filling && SelectedIndex != acceptedIndex)
            {
                ChangingEventArgs ce = new ChangingEventArgs(acceptedIndex >= 0 && acceptedIndex < Items.Count ? Items[acceptedIndex] : null, SelectedItem);
                eventSource.RaiseEditValueChanging(this, ce);
                if (ce.Cancel)
                {
                    filling = true;
                    SelectedIndex = acceptedIndex;
                    filling = false;
                    return;
                }
                acceptedIndex = SelectedIndex;
                base.OnSelectedIndexChanged(e);
                if (ValueChanged != null) ValueChanged(this, e);
                return;
            }
            base.OnSelectedIndexChanged(e);
        }

        /// <summary>With DrawItem handlers on the item the list is drawn by them (or plainly in the colours they set).</summary>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);
            if (e.Index < 0 || e.Index >= Items.Count) return;
            ListBoxDrawItemEventArgs de = new ListBoxDrawItemEventArgs(e.Graphics, e.Bounds, Items[e.Index], e.Index, e.State);
            eventSource.RaiseDrawItem(this, de);
            if (de.Handled) return;
            e.DrawBackground();
            Color color = (e.State & DrawItemState.Selected) != 0 ? SystemColors.HighlightText : ForeColor;
            if (!de.Appearance.ForeColor.IsEmpty) color = de.Appearance.ForeColor;
            TextRenderer.DrawText(e.Graphics, Convert.ToString(Items[e.Index]), de.Appearance.Font ?? Font, e.Bounds, color, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
        }
    }

    /// <summary>A check box; Properties.Caption is its text.</summary>
    public class CheckEdit : CheckBox
    {
        private readonly RepositoryItemCheckEdit properties;

        public CheckEdit()
        {
            properties = new RepositoryItemCheckEdit();
            properties.Attach(this);
        }

        public RepositoryItemCheckEdit Properties { get { return properties; } }
    }

    public class SimpleButton : Button
    {
    }

    /// <summary>A label whose Appearance sets its colours and font; it sizes itself to its text.</summary>
    public class LabelControl : Label
    {
        private readonly AppearanceObject appearance = new AppearanceObject();

        public LabelControl()
        {
            AutoSize = true;
            appearance.Changed += delegate { appearance.ApplyTo(this); };
        }

        public AppearanceObject Appearance { get { return appearance; } }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public delegate void ListBoxDrawItemEventHandler(object sender, ListBoxDrawItemEventArgs e);

    /// <summary>An item of a combo's list about to be drawn: draw it and set Handled, or set Appearance colours.</summary>
    public class ListBoxDrawItemEventArgs : EventArgs
    {
        internal ListBoxDrawItemEventArgs(Graphics graphics, Rectangle bounds, object item, int index, DrawItemState state)
        {
            Graphics = graphics;
            Bounds = bounds;
            Item = item;
            Index = index;
            State = state;
            Appearance = new AppearanceObject();
        }

        public Graphics Graphics { get; private set; }
        public Rectangle Bounds { get; private set; }
        public object Item { get; private set; }
        public int Index { get; private set; }
        public DrawItemState State { get; private set; }
        public AppearanceObject Appearance { get; private set; }
        public bool Handled { get; set; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Combo = 1 }

    /// <summary>A button on an editor; the combo editors here always show their drop-down arrow.</summary>
    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind) { }
    }

    public class EditorButtonCollection
    {
        private readonly ArrayList list = new ArrayList();
        internal EditorButtonCollection() { }
        public void AddRange(EditorButton[] buttons) { list.AddRange(buttons); }
    }

    /// <summary>Both styles keep the user from typing free text. 0 means none was set.</summary>
    public enum TextEditStyles { DisableTextEditor = 1, HideTextEditor = 2 }

    /// <summary>0 means none was set.</summary>
    public enum BorderStyles { NoBorder = 1, Office2003 = 2 }

    /// <summary>The items of a combo editor; for a ComboBoxEdit they are its list.</summary>
    public class ComboBoxItemCollection
    {
        internal readonly IList list;
        internal int version; // counts changes, so a grid editor sees when the items were refilled

        internal ComboBoxItemCollection(IList list) { this.list = list; }

        public int Count { get { return list.Count; } }
        public object this[int index] { get { return list[index]; } }
        public int Add(object item) { version++; return list.Add(item); }
        public void AddRange(object[] items) { foreach (object o in items) Add(o); }
        public void Clear() { version++; list.Clear(); }
        public int IndexOf(object item) { return list.IndexOf(item); }
    }

    public delegate void ClosedEventHandler(object sender, ClosedEventArgs e);

    public enum PopupCloseMode { Normal = 0, Cancel = 1 }

    public class ClosedEventArgs : EventArgs
    {
        internal ClosedEventArgs(PopupCloseMode closeMode) { CloseMode = closeMode; }
        public PopupCloseMode CloseMode { get; private set; }
    }

    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    /// <summary>Setting Cancel keeps the old value.</summary>
    public class ChangingEventArgs : CancelEventArgs
    {
        internal ChangingEventArgs(object oldValue, object newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public object OldValue { get; private set; }
        public object NewValue { get; set; }
    }

    public delegate void ConvertEditValueEventHandler(object sender, ConvertEditValueEventArgs e);

    /// <summary>Set DisplayText and Handled to show Value as other text.</summary>
    public class ConvertEditValueEventArgs : EventArgs
    {
        internal ConvertEditValueEventArgs(object value)
        {
            Value = value;
            DisplayText = Convert.ToString(value);
        }

        public object Value { get; set; }
        public string DisplayText { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void InvalidValueExceptionEventHandler(object sender, InvalidValueExceptionEventArgs e);

    /// <summary>What happens to a refused value: DisplayError shows ErrorText in a message box.</summary>
    public enum ExceptionMode { DisplayError = 0, NoAction = 1, Ignore = 2 }

    public class InvalidValueExceptionEventArgs : EventArgs
    {
        public InvalidValueExceptionEventArgs(string errorText, object value)
        {
            ErrorText = errorText;
            Value = value;
            ExceptionMode = ExceptionMode.DisplayError;
        }

        public string ErrorText { get; set; }
        public string WindowCaption { get; set; }
        public object Value { get; private set; }
        public ExceptionMode ExceptionMode { get; set; }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    /// <summary>0 means none was set.</summary>
    public enum MaskType { Numeric = 1 }

    /// <summary>An input mask; kept as set (typed text is not filtered).</summary>
    public class MaskProperties
    {
        internal MaskProperties() { }
        public string EditMask { get; set; }
        public MaskType MaskType { get; set; }
        public bool UseMaskAsDisplayFormat { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// The settings and events of an editor: of one editor control (its Properties), or of
    /// the editors a grid column opens in its cells (the column's ColumnEdit).
    /// </summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        private readonly AppearanceObject appearance = new AppearanceObject();
        private bool readOnly;
        internal Control owner; // the editor control these are the Properties of, if any

        public RepositoryItem()
        {
            appearance.Changed += delegate { if (owner != null) appearance.ApplyTo(owner); };
        }

        public string Name { get; set; }

        public AppearanceObject Appearance { get { return appearance; } }

        public bool ReadOnly
        {
            get { return readOnly; }
            set
            {
                readOnly = value;
                if (owner is TextBoxBase) ((TextBoxBase)owner).ReadOnly = value;
            }
        }

        public event EventHandler Enter;
        public event CancelEventHandler Validating;

        internal void Attach(Control control)
        {
            owner = control;
        }

        internal void RaiseEnter(object sender)
        {
            if (Enter != null) Enter(sender, EventArgs.Empty);
        }

        internal void RaiseValidating(object sender, CancelEventArgs e)
        {
            if (Validating != null) Validating(sender, e);
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private BorderStyles borderStyle;

        public RepositoryItemTextEdit()
        {
            DisplayFormat = new FormatInfo();
            EditFormat = new FormatInfo();
            Mask = new MaskProperties();
        }

        public BorderStyles BorderStyle
        {
            get { return borderStyle; }
            set
            {
                borderStyle = value;
                if (owner is TextBox)
                    ((TextBox)owner).BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.Fixed3D;
            }
        }

        public FormatInfo DisplayFormat { get; private set; }
        public FormatInfo EditFormat { get; private set; }
        public MaskProperties Mask { get; private set; }
        public bool ValidateOnEnterKey { get; set; }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
    }

    public class RepositoryItemComboBox : RepositoryItemTextEdit
    {
        private TextEditStyles textEditStyle;

        public RepositoryItemComboBox() : this(new ArrayList()) { }

        internal RepositoryItemComboBox(IList items)
        {
            Buttons = new EditorButtonCollection();
            Items = new ComboBoxItemCollection(items);
        }

        public EditorButtonCollection Buttons { get; private set; }
        public ComboBoxItemCollection Items { get; private set; }

        public TextEditStyles TextEditStyle
        {
            get { return textEditStyle; }
            set
            {
                textEditStyle = value;
                if (owner is ComboBox) ((ComboBox)owner).DropDownStyle = DropDownStyle;
            }
        }

        internal ComboBoxStyle DropDownStyle
        {
            get { return textEditStyle == 0 ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList; }
        }

        public event ListBoxDrawItemEventHandler DrawItem;
        public event CancelEventHandler QueryPopUp;
        public event ClosedEventHandler Closed;
        public event ChangingEventHandler EditValueChanging;
        public event ConvertEditValueEventHandler CustomDisplayText;

        internal void RaiseQueryPopUp(object sender, CancelEventArgs e)
        {
            if (QueryPopUp != null) QueryPopUp(sender, e);
        }

        internal void RaiseClosed(object sender, ClosedEventArgs e)
        {
            if (Closed != null) Closed(sender, e);
        }

        internal void RaiseEditValueChanging(object sender, ChangingEventArgs e)
        {
            if (EditValueChanging != null) EditValueChanging(sender, e);
        }

        internal bool HasDrawItem { get { return DrawItem != null; } }

        internal void RaiseDrawItem(object sender, ListBoxDrawItemEventArgs e)
        {
            if (DrawItem != null) DrawItem(sender, e);
        }

        /// <summary>True when a handler set the display text.</summary>
        internal bool RaiseCustomDisplayText(object sender, ConvertEditValueEventArgs e)
        {
            if (CustomDisplayText != null) CustomDisplayText(sender, e);
            return e.Handled;
        }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string caption;

        public string Caption
        {
            get { return owner != null ? owner.Text : caption; }
            set
            {
                caption = value;
                if (owner != null) owner.Text = value;
            }
        }
    }

    /// <summary>A column editor that shows each value as the image of that index in SmallImages.</summary>
    public class RepositoryItemImageComboBox : RepositoryItem
    {
        public ImageList SmallImages { get; set; }
    }

    /// <summary>The editors a grid control holds for its columns.</summary>
    public class RepositoryItemCollection
    {
        private readonly ArrayList list = new ArrayList();
        internal RepositoryItemCollection() { }
        public void AddRange(RepositoryItem[] items) { list.AddRange(items); }
    }
}
