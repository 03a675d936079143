// Stand-in for DevExpress XtraGrid (DevExpress.XtraGrid, .Columns, .Views.Base, .Views.Grid,
// .Views.Grid.ViewInfo and .Views.BandedGrid), written for the Melvirix project on plain
// Windows Forms. It is not DevExpress code; it holds only what Melvirix calls.
// A GridControl hosts a DataGridView bound to DataSource/DataMember. Its MainView's columns
// (banded views: the columns of their bands, in band order) become the DataGridView's columns.
// A column with a ColumnEdit is edited in a TextEdit or ComboBoxEdit laid over the cell, which
// raises the repository item's events as DevExpress in-place editors do.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

#pragma warning disable 0067 // events the code subscribes to but that nothing here raises yet

namespace DevExpress.XtraGrid
{
    public class GridControl : Control, ISupportInitialize
    {
        private readonly DataGridView grid = new DataGridView();
        private BaseView mainView;
        private object dataSource;
        private string dataMember = "";
        private int initCount;
        private int focusedRow = -1;
        private bool rowChanged;
        private Control editor; // the in-place editor over cell (editColumn, editRow)
        private int editColumn, editRow;
        private string editText;
        private bool discard; // Escape was pressed: close the editor without storing

        public GridControl()
        {
            ViewCollection = new ViewCollection();
            RepositoryItems = new RepositoryItemCollection();
            EmbeddedNavigator = new GridControlNavigator();
            LookAndFeel = new UserLookAndFeel();
            grid.Dock = DockStyle.Fill;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            Controls.Add(grid);
            grid.Click += delegate { OnClick(EventArgs.Empty); };
            grid.CurrentCellChanged += Grid_CurrentCellChanged;
            grid.CellValueChanged += Grid_CellValueChanged;
            grid.CurrentCellDirtyStateChanged += delegate { if (grid.IsCurrentCellDirty && View != null) View.RaiseCellValueChanging(); };
            grid.RowValidated += Grid_RowValidated;
            grid.DataError += Grid_DataError;
            grid.CellPainting += delegate(object s, DataGridViewCellPaintingEventArgs e) { if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && View != null) View.RaiseCustomDrawCell(); };
            grid.CellBeginEdit += Grid_CellBeginEdit;
            grid.Scroll += delegate { PlaceEditor(); };
            grid.ColumnWidthChanged += delegate { PlaceEditor(); };
            grid.MouseDown += delegate(object s, MouseEventArgs e) { if (View != null) View.RaiseMouseDown(e); };
            grid.MouseMove += delegate(object s, MouseEventArgs e) { if (View != null) View.RaiseMouseMove(e); };
            grid.DragOver += delegate(object s, DragEventArgs e) { OnDragOver(e); };
            grid.DragDrop += delegate(object s, DragEventArgs e) { OnDragDrop(e); };
        }

        /// <summary>Whether rows may be dropped on the grid; the drag events come from the grid inside.</summary>
        public new bool AllowDrop
        {
            get { return base.AllowDrop; }
            set { base.AllowDrop = value; grid.AllowDrop = value; }
        }

        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; Rebuild(); }
        }

        public string DataMember
        {
            get { return dataMember; }
            set { dataMember = value ?? ""; Rebuild(); }
        }

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                mainView = value;
                if (value != null) value.GridControl = this;
                Rebuild();
            }
        }

        public ViewCollection ViewCollection { get; private set; }
        public RepositoryItemCollection RepositoryItems { get; private set; }
        public GridControlNavigator EmbeddedNavigator { get; private set; }
        public UserLookAndFeel LookAndFeel { get; private set; }

        void ISupportInitialize.BeginInit() { initCount++; }

        void ISupportInitialize.EndInit()
        {
            if (initCount > 0) initCount--;
            Rebuild();
        }

        protected override void OnContextMenuStripChanged(EventArgs e)
        {
            base.OnContextMenuStripChanged(e);
            grid.ContextMenuStrip = ContextMenuStrip;
        }

        internal DataGridView Grid { get { return grid; } }

        private GridView View { get { return mainView as GridView; } }

        /// <summary>Binds the DataGridView again to the data source, with the main view's columns.</summary>
        internal void Rebuild()
        {
            GridView view = View;
            if (initCount > 0 || (view != null && view.initCount > 0)) return;
            CloseEditor(editor);
            grid.DataSource = null;
            grid.Columns.Clear();
            focusedRow = -1;
            rowChanged = false;
            // A DataSet shows nothing until DataMember names one of its tables.
            if (dataSource == null || (dataSource is DataSet && dataMember == "")) return;
            BindingSource source = new BindingSource(dataSource, dataMember);
            PropertyDescriptorCollection props = source.GetItemProperties(null);
            grid.AutoGenerateColumns = view == null || view.Columns.list.Count == 0;
            if (view != null)
            {
                foreach (GridColumn c in view.ShownColumns()) grid.Columns.Add(MakeColumn(c, props, view));
                List<string> sort = new List<string>();
                foreach (GridColumnSortInfo s in view.SortInfo.list)
                    if (s.column.FieldName != null && props.Find(s.column.FieldName, true) != null)
                        sort.Add(s.column.FieldName + " ASC");
                if (sort.Count > 0 && source.SupportsSorting) source.Sort = string.Join(", ", sort.ToArray());
                grid.ReadOnly = !view.OptionsBehavior.Editable;
                grid.AutoSizeColumnsMode = view.OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            }
            grid.DataSource = source;
        }

        private static DataGridViewColumn MakeColumn(GridColumn c, PropertyDescriptorCollection props, GridView view)
        {
            PropertyDescriptor p = c.FieldName == null ? null : props.Find(c.FieldName, true);
            DataGridViewColumn dc;
            if (p != null && p.PropertyType == typeof(bool) && c.ColumnEdit == null) dc = new DataGridViewCheckBoxColumn();
            else dc = new DataGridViewTextBoxColumn();
            dc.Name = c.Name;
            dc.DataPropertyName = c.FieldName;
            dc.HeaderText = string.IsNullOrEmpty(c.Caption) ? c.FieldName : c.Caption;
            dc.ReadOnly = !c.OptionsColumn.AllowEdit || (c.ColumnEdit != null && c.ColumnEdit.ReadOnly);
            if (!string.IsNullOrEmpty(c.DisplayFormat.FormatString)) dc.DefaultCellStyle.Format = c.DisplayFormat.FormatString;
            if (!c.AppearanceCell.ForeColor.IsEmpty) dc.DefaultCellStyle.ForeColor = c.AppearanceCell.ForeColor;
            if (!view.OptionsCustomization.AllowSort) dc.SortMode = DataGridViewColumnSortMode.NotSortable;
            dc.Tag = c;
            return dc;
        }

        internal void FocusRow(int row)
        {
            if (row < 0 || row >= grid.Rows.Count) return;
            foreach (DataGridViewColumn c in grid.Columns)
                if (c.Visible)
                {
                    grid.CurrentCell = grid[c.Index, row];
                    return;
                }
        }

        private void Grid_CurrentCellChanged(object sender, EventArgs e)
        {
            int row = grid.CurrentCellAddress.Y;
            if (row == focusedRow) return;
            focusedRow = row;
            if (View != null) View.RaiseFocusedRowChanged();
        }

        private void Grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            rowChanged = true;
            if (View != null) View.RaiseCellValueChanged();
        }

        private void Grid_RowValidated(object sender, DataGridViewCellEventArgs e)
        {
            if (!rowChanged) return;
            rowChanged = false;
            if (View != null) View.RaiseRowUpdated();
        }

        private void Grid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
            if ((e.Context & (DataGridViewDataErrorContexts.Commit | DataGridViewDataErrorContexts.Parsing)) != 0)
                ShowInvalidValue(e.Exception);
        }

        /// <summary>A value the user typed could not be stored: the view's handler or a message says so.</summary>
        private void ShowInvalidValue(Exception ex)
        {
            if (View == null || !View.RaiseInvalidValueException()) MessageBox.Show(this, ex.Message, FindForm() != null ? FindForm().Text : "");
        }

        private void Grid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            GridColumn c = grid.Columns[e.ColumnIndex].Tag as GridColumn;
            if (c == null || c.ColumnEdit == null) return;
            e.Cancel = true;
            ShowEditor(e.ColumnIndex, e.RowIndex, c.ColumnEdit);
        }

        private void ShowEditor(int column, int row, RepositoryItem item)
        {
            CloseEditor(editor);
            editColumn = column;
            editRow = row;
            editText = Convert.ToString(grid[column, row].FormattedValue);
            discard = false;
            RepositoryItemComboBox comboItem = item as RepositoryItemComboBox;
            int version = 0;
            if (comboItem != null)
            {
                ComboBoxEdit combo = new ComboBoxEdit();
                combo.eventSource = comboItem;
                combo.DropDownStyle = comboItem.DropDownStyle;
                CopyItems(comboItem, combo);
                version = comboItem.Items.version;
                editor = combo;
            }
            else
            {
                TextEdit text = new TextEdit();
                text.eventSource = item;
                text.ReadOnly = item.ReadOnly;
                editor = text;
            }
            editor.Font = grid[column, row].InheritedStyle.Font;
            editor.Text = editText;
            editor.KeyDown += Editor_KeyDown;
            editor.Validating += Editor_Validating;
            grid.Controls.Add(editor);
            PlaceEditor();
            editor.Focus();
            // The Enter handlers may have refilled the column's items for this row.
            if (comboItem != null && comboItem.Items.version != version)
            {
                CopyItems(comboItem, (ComboBoxEdit)editor);
                editor.Text = editText;
            }
        }

        private static void CopyItems(RepositoryItemComboBox from, ComboBoxEdit to)
        {
            to.Properties.Items.Clear();
            foreach (object o in from.Items.list) to.Properties.Items.Add(o);
        }

        private void PlaceEditor()
        {
            if (editor != null) editor.Bounds = grid.GetCellDisplayRectangle(editColumn, editRow, false);
        }

        private void Editor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) discard = true;
            if (e.KeyCode == Keys.Escape || e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                grid.Focus(); // validates and stores the value, see Editor_Validating
            }
        }

        private void Editor_Validating(object sender, CancelEventArgs e)
        {
            Control ed = (Control)sender;
            if (ed != editor) return;
            if (!StoreEditorValue())
            {
                e.Cancel = true;
                return;
            }
            if (IsHandleCreated) BeginInvoke(new MethodInvoker(delegate { CloseEditor(ed); }));
            else CloseEditor(ed);
        }

        private bool StoreEditorValue()
        {
            if (discard || editRow >= grid.Rows.Count || editColumn >= grid.Columns.Count) return true;
            string text = editor.Text;
            ComboBox combo = editor as ComboBox;
            if (combo != null && combo.SelectedItem != null) text = Convert.ToString(combo.SelectedItem);
            else if (combo != null && combo.DropDownStyle == ComboBoxStyle.DropDownList) return true; // nothing chosen
            if (text == editText) return true;
            DataGridViewCell cell = grid[editColumn, editRow];
            try
            {
                cell.Value = cell.ParseFormattedValue(text, cell.InheritedStyle, null, null);
            }
            catch (Exception ex)
            {
                ShowInvalidValue(ex);
                return false;
            }
            editText = text;
            return true;
        }

        private void CloseEditor(Control ed)
        {
            if (ed == null) return;
            if (ed == editor) editor = null;
            ed.Validating -= Editor_Validating;
            ed.KeyDown -= Editor_KeyDown;
            grid.Controls.Remove(ed);
            ed.Dispose();
        }
    }

    public class GridControlNavigator
    {
        internal GridControlNavigator() { }
        public string Name { get; set; }
    }

    public class ViewCollection
    {
        private readonly List<BaseView> list = new List<BaseView>();
        internal ViewCollection() { }
        public void AddRange(BaseView[] views) { list.AddRange(views); }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    using DevExpress.Data;

    public class GridColumn
    {
        public GridColumn()
        {
            Visible = true;
            VisibleIndex = -1;
            OptionsColumn = new OptionsColumn();
            AppearanceCell = new AppearanceObject();
            DisplayFormat = new FormatInfo();
        }

        internal GridView view;
        private string caption;

        public string Name { get; set; }
        public string FieldName { get; set; }

        /// <summary>The header text; a change shows at once.</summary>
        public string Caption
        {
            get { return caption; }
            set
            {
                caption = value;
                if (view != null) view.LayoutChanged();
            }
        }

        /// <summary>Hidden columns are left out of the grid.</summary>
        public bool Visible { get; set; }
        /// <summary>Column order in a plain grid view; columns without one come after the others.</summary>
        public int VisibleIndex { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public OptionsColumn OptionsColumn { get; private set; }
        public AppearanceObject AppearanceCell { get; private set; }
        public FormatInfo DisplayFormat { get; private set; }
    }

    public class OptionsColumn
    {
        internal OptionsColumn() { AllowEdit = true; }
        public bool AllowEdit { get; set; }
    }

    public class GridColumnCollection
    {
        private readonly GridView view;
        internal readonly List<GridColumn> list = new List<GridColumn>();

        internal GridColumnCollection(GridView view) { this.view = view; }

        public void AddRange(GridColumn[] columns)
        {
            foreach (GridColumn column in columns) column.view = view;
            list.AddRange(columns);
            view.LayoutChanged();
        }
    }

    public class GridColumnSortInfo
    {
        internal readonly GridColumn column;

        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder)
        {
            this.column = column;
        }
    }

    public class GridColumnSortInfoCollection
    {
        private readonly GridView view;
        internal readonly List<GridColumnSortInfo> list = new List<GridColumnSortInfo>();

        internal GridColumnSortInfoCollection(GridView view) { this.view = view; }

        public void AddRange(GridColumnSortInfo[] sortInfos)
        {
            list.AddRange(sortInfos);
            view.LayoutChanged();
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public abstract class BaseView : Component, ISupportInitialize
    {
        internal int initCount;

        public string Name { get; set; }
        public DevExpress.XtraGrid.GridControl GridControl { get; set; }
        public BorderStyles BorderStyle { get; set; }

        void ISupportInitialize.BeginInit() { initCount++; }

        void ISupportInitialize.EndInit()
        {
            if (initCount > 0) initCount--;
            LayoutChanged();
        }

        /// <summary>Shows a change of columns, bands or sorting in the grid this view is the main view of.</summary>
        internal void LayoutChanged()
        {
            if (initCount == 0 && GridControl != null && GridControl.MainView == this) GridControl.Rebuild();
        }
    }

    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

    public class RowCellCustomDrawEventArgs : EventArgs
    {
        internal RowCellCustomDrawEventArgs() { }
    }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class FocusedRowChangedEventArgs : EventArgs
    {
        internal FocusedRowChangedEventArgs() { }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class CellValueChangedEventArgs : EventArgs
    {
        internal CellValueChangedEventArgs() { }
    }

    public delegate void RowObjectEventHandler(object sender, RowObjectEventArgs e);

    public class RowObjectEventArgs : EventArgs
    {
        internal RowObjectEventArgs() { }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>A plain grid view: rows and columns of the grid control's data.</summary>
    public class GridView : BaseView
    {
        public GridView()
        {
            Columns = new GridColumnCollection(this);
            SortInfo = new GridColumnSortInfoCollection(this);
            OptionsView = new GridOptionsView();
            OptionsCustomization = new GridOptionsCustomization();
            OptionsNavigation = new GridOptionsNavigation();
            OptionsBehavior = new GridOptionsBehavior();
        }

        public GridColumnCollection Columns { get; private set; }
        public GridColumnSortInfoCollection SortInfo { get; private set; }
        public GridOptionsView OptionsView { get; private set; }
        public GridOptionsCustomization OptionsCustomization { get; private set; }
        public GridOptionsNavigation OptionsNavigation { get; private set; }
        public GridOptionsBehavior OptionsBehavior { get; private set; }

        /// <summary>The index of the focused row in the grid, or -1.</summary>
        public int FocusedRowHandle
        {
            get { return GridControl == null ? -1 : GridControl.Grid.CurrentCellAddress.Y; }
            set { if (GridControl != null) GridControl.FocusRow(value); }
        }

        /// <summary>The data object (a DataRowView for a DataTable) shown in a row, or null.</summary>
        public object GetRow(int rowHandle)
        {
            if (GridControl == null || rowHandle < 0 || rowHandle >= GridControl.Grid.Rows.Count) return null;
            return GridControl.Grid.Rows[rowHandle].DataBoundItem;
        }

        /// <summary>What lies under a point of the grid control (client coordinates).</summary>
        public DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo CalcHitInfo(System.Drawing.Point pt)
        {
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info = new DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo();
            info.HitPoint = pt;
            info.RowHandle = -1;
            if (GridControl == null) return info;
            DataGridView.HitTestInfo hit = GridControl.Grid.HitTest(pt.X, pt.Y);
            if (hit.RowIndex >= 0 && (hit.Type == DataGridViewHitTestType.Cell || hit.Type == DataGridViewHitTestType.RowHeader))
            {
                info.InRow = true;
                info.RowHandle = hit.RowIndex;
            }
            return info;
        }

        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseMove;

        internal void RaiseMouseDown(MouseEventArgs e) { if (MouseDown != null) MouseDown(this, e); }
        internal void RaiseMouseMove(MouseEventArgs e) { if (MouseMove != null) MouseMove(this, e); }

        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event CellValueChangedEventHandler CellValueChanged;
        public event CellValueChangedEventHandler CellValueChanging;
        public event RowObjectEventHandler RowUpdated;
        public event InvalidValueExceptionEventHandler InvalidValueException;

        internal void RaiseCustomDrawCell() { if (CustomDrawCell != null) CustomDrawCell(this, new RowCellCustomDrawEventArgs()); }
        internal void RaiseFocusedRowChanged() { if (FocusedRowChanged != null) FocusedRowChanged(this, new FocusedRowChangedEventArgs()); }
        internal void RaiseCellValueChanged() { if (CellValueChanged != null) CellValueChanged(this, new CellValueChangedEventArgs()); }
        internal void RaiseCellValueChanging() { if (CellValueChanging != null) CellValueChanging(this, new CellValueChangedEventArgs()); }
        internal void RaiseRowUpdated() { if (RowUpdated != null) RowUpdated(this, new RowObjectEventArgs()); }

        internal bool RaiseInvalidValueException()
        {
            if (InvalidValueException == null) return false;
            InvalidValueException(this, new InvalidValueExceptionEventArgs());
            return true;
        }

        /// <summary>The columns the grid shows, in order.</summary>
        internal virtual List<GridColumn> ShownColumns()
        {
            List<GridColumn> shown = Columns.list.Where(c => c.Visible).ToList();
            return shown.Where(c => c.VisibleIndex >= 0).OrderBy(c => c.VisibleIndex)
                .Concat(shown.Where(c => c.VisibleIndex < 0)).ToList();
        }
    }

    public class GridOptionsView
    {
        internal GridOptionsView() { ColumnAutoWidth = true; ShowGroupPanel = true; }
        public bool ColumnAutoWidth { get; set; }
        public bool ShowGroupPanel { get; set; }
    }

    public class GridOptionsCustomization
    {
        internal GridOptionsCustomization() { AllowFilter = true; AllowGroup = true; AllowSort = true; }
        public bool AllowFilter { get; set; }
        public bool AllowGroup { get; set; }
        public bool AllowSort { get; set; }
    }

    public class GridOptionsNavigation
    {
        internal GridOptionsNavigation() { }
        public bool AutoFocusNewRow { get; set; }
    }

    public class GridOptionsBehavior
    {
        internal GridOptionsBehavior() { Editable = true; }
        public bool Editable { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridHitInfo
    {
        internal GridHitInfo() { }
        public bool InRow { get; internal set; }
        public int RowHandle { get; internal set; }
        public System.Drawing.Point HitPoint { get; internal set; }
    }
}

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    /// <summary>A grid view whose columns sit in bands; the grid shows the bands' columns in band order.</summary>
    public class BandedGridView : GridView
    {
        public BandedGridView()
        {
            Bands = new GridBandCollection(this);
        }

        public GridBandCollection Bands { get; private set; }

        internal override List<GridColumn> ShownColumns()
        {
            if (Bands.list.Count == 0) return base.ShownColumns();
            List<GridColumn> shown = new List<GridColumn>();
            foreach (GridBand band in Bands.list) band.Collect(shown);
            return shown;
        }
    }

    public class AdvBandedGridView : BandedGridView
    {
    }

    public class BandedGridColumn : GridColumn
    {
    }

    public class GridBand
    {
        public GridBand()
        {
            Columns = new GridBandColumnCollection();
            Children = new GridBandCollection(null);
        }

        public string Caption { get; set; }
        public GridBandColumnCollection Columns { get; private set; }
        public GridBandCollection Children { get; private set; }

        internal void Collect(List<GridColumn> shown)
        {
            foreach (BandedGridColumn c in Columns.list) if (c.Visible) shown.Add(c);
            foreach (GridBand child in Children.list) child.Collect(shown);
        }
    }

    public class GridBandCollection
    {
        private readonly BandedGridView view;
        internal readonly List<GridBand> list = new List<GridBand>();

        internal GridBandCollection(BandedGridView view) { this.view = view; }

        public void AddRange(GridBand[] bands)
        {
            list.AddRange(bands);
            if (view != null) view.LayoutChanged();
        }
    }

    public class GridBandColumnCollection
    {
        internal readonly List<BandedGridColumn> list = new List<BandedGridColumn>();
        internal GridBandColumnCollection() { }
        public void Add(BandedGridColumn column) { list.Add(column); }
    }
}
