// Stand-in for DevExpress XtraBars, written for the Melvirix project on plain Windows Forms.
// It is not DevExpress code; it holds only what Melvirix calls. A BarManager shows its main
// menu bar as a MenuStrip and its other bars as ToolStrips docked on its Form; clicking an
// item there, or calling BarButtonItem.PerformClick, raises the item's ItemClick.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        internal ItemClickEventArgs(BarItem item) { Item = item; }
        public BarItem Item { get; private set; }
    }

    public enum BarDockStyle { Top }

    public enum BarItemVisibility { Always, Never }

    /// <summary>
    /// Holds the bars and items of a form. While initialising (ISupportInitialize or
    /// BeginUpdate/EndUpdate) nothing is shown; afterwards every change rebuilds the strips.
    /// </summary>
    public class BarManager : Component, ISupportInitialize
    {
        private Control form;
        private Bar mainMenu;
        private int updating;
        private readonly List<ToolStrip> strips = new List<ToolStrip>();

        public BarManager()
        {
            Bars = new Bars(this);
            Items = new BarItems(this);
        }

        public BarManager(IContainer container) : this()
        {
            container.Add(this);
        }

        public Bars Bars { get; private set; }
        public BarItems Items { get; private set; }
        public bool AllowCustomization { get; set; }

        /// <summary>The form (or other control) the bars are docked on.</summary>
        public Control Form
        {
            get { return form; }
            set
            {
                RemoveStrips();
                if (form != null) form.ControlAdded -= Form_ControlAdded;
                form = value;
                if (form != null) form.ControlAdded += Form_ControlAdded;
                Changed();
            }
        }

        /// <summary>The bar shown as the form's menu strip.</summary>
        public Bar MainMenu
        {
            get { return mainMenu; }
            set { mainMenu = value; Changed(); }
        }

        public void BeginUpdate() { updating++; }

        public void EndUpdate()
        {
            if (updating > 0) updating--;
            Changed();
        }

        void ISupportInitialize.BeginInit() { BeginUpdate(); }
        void ISupportInitialize.EndInit() { EndUpdate(); }

        internal void Changed()
        {
            if (updating == 0 && form != null) Build();
        }

        private void RemoveStrips()
        {
            foreach (ToolStrip s in strips)
            {
                if (form != null) form.Controls.Remove(s);
                s.Dispose();
            }
            strips.Clear();
        }

        private void Build()
        {
            form.SuspendLayout();
            RemoveStrips();
            MenuStrip menu = null;
            for (int i = Bars.Count - 1; i >= 0; i--)
            {
                Bar bar = Bars[i];
                bool isMenu = bar == mainMenu;
                ToolStrip strip = isMenu ? new MenuStrip() : new ToolStrip();
                strip.Name = bar.BarName;
                strip.Text = bar.Text;
                strip.Dock = DockStyle.Top;
                foreach (BarItemLink link in bar.ItemLinks.list)
                    strip.Items.Add(link.Item.CreateView(isMenu));
                if (isMenu) menu = (MenuStrip)strip;
                else strips.Add(strip);
            }
            if (menu != null) strips.Add(menu);
            foreach (ToolStrip strip in strips) form.Controls.Add(strip);
            Restack();
            if (menu != null && form is System.Windows.Forms.Form) ((System.Windows.Forms.Form)form).MainMenuStrip = menu;
            form.ResumeLayout(true);
        }

        /// <summary>
        /// Keeps the strips docked before the form's other controls: a control at the back is
        /// docked first, so the bars go back last to first and the main menu last of all, which
        /// puts the menu on top and the first bar below it.
        /// </summary>
        private void Restack()
        {
            foreach (ToolStrip strip in strips) strip.SendToBack();
        }

        private void Form_ControlAdded(object sender, ControlEventArgs e)
        {
            if (e.Control is ToolStrip && strips.Contains((ToolStrip)e.Control)) return;
            Restack();
        }
    }

    public class Bars
    {
        private readonly BarManager manager;
        internal readonly List<Bar> list = new List<Bar>();

        internal Bars(BarManager manager) { this.manager = manager; }

        public int Count { get { return list.Count; } }
        public Bar this[int index] { get { return list[index]; } }

        public void AddRange(Bar[] bars)
        {
            foreach (Bar bar in bars)
            {
                bar.manager = manager;
                list.Add(bar);
            }
            manager.Changed();
        }
    }

    public class BarItems
    {
        private readonly BarManager manager;
        private readonly List<BarItem> list = new List<BarItem>();

        internal BarItems(BarManager manager) { this.manager = manager; }

        public int Count { get { return list.Count; } }
        public BarItem this[int index] { get { return list[index]; } }

        public void AddRange(BarItem[] items)
        {
            foreach (BarItem item in items) item.manager = manager;
            list.AddRange(items);
            manager.Changed();
        }

        /// <summary>Removes the item and every link to it from the bars and sub-menus.</summary>
        public void Remove(BarItem item)
        {
            list.Remove(item);
            foreach (Bar bar in manager.Bars.list) bar.ItemLinks.RemoveItem(item);
            foreach (BarItem other in list)
                if (other is BarSubItem) ((BarSubItem)other).links.RemoveItem(item);
            manager.Changed();
        }
    }

    /// <summary>The options of one bar; kept as set.</summary>
    public class BarOptions
    {
        internal BarOptions() { }
        public bool AllowQuickCustomization { get; set; }
    }

    /// <summary>A menu bar or tool bar: a row of links to items.</summary>
    public class Bar
    {
        internal BarManager manager;
        private string text;

        public Bar()
        {
            ItemLinks = new BarItemLinkCollection();
            OptionsBar = new BarOptions();
        }

        public string BarName { get; set; }
        public BarDockStyle DockStyle { get; set; }
        public BarOptions OptionsBar { get; private set; }
        public BarItemLinkCollection ItemLinks { get; private set; }

        public string Text
        {
            get { return text; }
            set { text = value; OnChanged(); }
        }

        public void AddItems(BarItem[] items)
        {
            foreach (BarItem item in items) ItemLinks.Insert(ItemLinks.Count, item);
            OnChanged();
        }

        /// <summary>Puts a link to the item in front of the given link.</summary>
        public BarItemLink InsertItem(BarItemLink beforeLink, BarItem item)
        {
            int index = ItemLinks.list.IndexOf(beforeLink);
            BarItemLink link = ItemLinks.Insert(index < 0 ? ItemLinks.Count : index, item);
            OnChanged();
            return link;
        }

        private void OnChanged()
        {
            if (manager != null) manager.Changed();
        }
    }

    public class BarItemLink
    {
        internal BarItemLink(BarItem item) { Item = item; }
        public BarItem Item { get; private set; }
    }

    public class BarItemLinkCollection
    {
        internal readonly List<BarItemLink> list = new List<BarItemLink>();

        internal BarItemLinkCollection() { }

        public int Count { get { return list.Count; } }
        public BarItemLink this[int index] { get { return list[index]; } }

        internal BarItemLink Insert(int index, BarItem item)
        {
            BarItemLink link = new BarItemLink(item);
            list.Insert(index, link);
            return link;
        }

        internal void RemoveItem(BarItem item)
        {
            list.RemoveAll(delegate(BarItemLink l) { return l.Item == item; });
        }
    }

    /// <summary>
    /// A command shown by its links on bars and menus. Caption, Enabled, Hint and Glyph
    /// changes show at once on every strip item made for it.
    /// </summary>
    public abstract class BarItem : Component
    {
        private string caption;
        private string hint;
        private Image glyph;
        private bool enabled = true;
        private BarItemVisibility visibility = BarItemVisibility.Always;
        private readonly List<ToolStripItem> views = new List<ToolStripItem>();
        internal BarManager manager;

        public string Name { get; set; }
        public int Id { get; set; }
        public object Tag { get; set; }

        public BarItemVisibility Visibility
        {
            get { return visibility; }
            set { visibility = value; UpdateViews(); }
        }

        public string Caption
        {
            get { return caption; }
            set { caption = value; UpdateViews(); }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; UpdateViews(); }
        }

        public string Hint
        {
            get { return hint; }
            set { hint = value; UpdateViews(); }
        }

        public Image Glyph
        {
            get { return glyph; }
            set { glyph = value; UpdateViews(); }
        }

        public event ItemClickEventHandler ItemClick;

        internal void RaiseItemClick()
        {
            if (ItemClick != null) ItemClick(this, new ItemClickEventArgs(this));
        }

        /// <summary>Makes the strip item that shows this item in a menu or on a tool bar.</summary>
        internal ToolStripItem CreateView(bool inMenu)
        {
            ToolStripItem view;
            if (this is BarSubItem)
            {
                ToolStripDropDownItem drop = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
                foreach (BarItemLink link in ((BarSubItem)this).links.list)
                    drop.DropDownItems.Add(link.Item.CreateView(true));
                view = drop;
            }
            else if (inMenu)
            {
                view = new ToolStripMenuItem();
            }
            else
            {
                view = new ToolStripButton();
            }
            view.Name = Name;
            view.Click += delegate { RaiseItemClick(); };
            views.RemoveAll(delegate(ToolStripItem v) { return v.IsDisposed; });
            views.Add(view);
            UpdateView(view);
            return view;
        }

        private void UpdateViews()
        {
            foreach (ToolStripItem view in views) UpdateView(view);
        }

        private void UpdateView(ToolStripItem view)
        {
            view.Text = caption;
            view.Enabled = enabled;
            view.ToolTipText = hint;
            view.Image = glyph;
            view.Visible = visibility != BarItemVisibility.Never;
            if (!(view is ToolStripMenuItem))
                view.DisplayStyle = glyph != null ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.Text;
        }
    }

    public class BarButtonItem : BarItem
    {
        /// <summary>Raises ItemClick as a click on the item does; does nothing when disabled.</summary>
        public void PerformClick()
        {
            if (Enabled) RaiseItemClick();
        }
    }

    /// <summary>An item that opens a drop-down menu of the items linked to it.</summary>
    public class BarSubItem : BarItem
    {
        internal readonly BarItemLinkCollection links = new BarItemLinkCollection();

        public void AddItems(BarItem[] items)
        {
            foreach (BarItem item in items) links.Insert(links.Count, item);
            if (manager != null) manager.Changed();
        }
    }
}
