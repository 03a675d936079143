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
using DevExpress.XtraGrid.Views.BandedGrid;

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
            grid.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;
            Controls.Add(grid);
            grid.Click += delegate { OnClick(EventArgs.Empty); };
            grid.CurrentCellChanged += Grid_CurrentCellChanged;
            grid.CellValueChanged += Grid_CellValueChanged;
            grid.CurrentCellDirtyStateChanged += delegate { if (grid.IsCurrentCellDirty && View != null) View.RaiseCellValueChanging(grid.CurrentCellAddress.Y, CurrentColumn, grid.CurrentCell.EditedFormattedValue); };
            grid.RowValidated += Grid_RowValidated;
            grid.DataError += Grid_DataError;
            grid.CellFormatting += Grid_CellFormatting;
            grid.CellBeginEdit += Grid_CellBeginEdit;
            // a click on a cell opens its editor, as in DevExpress grids
            // a right click focuses the cell, so that a context menu acts on it
            grid.CellMouseDown += delegate(object s, DataGridViewCellMouseEventArgs e)
            {
                if (e.Button == MouseButtons.Right && e.RowIndex >= 0 && e.ColumnIndex >= 0 && editor == null) grid.CurrentCell = grid[e.ColumnIndex, e.RowIndex];
            };
            grid.CellMouseClick += delegate(object s, DataGridViewCellMouseEventArgs e)
            {
                // opened after the click, so that the grid does not take the focus back
                if (e.Button == MouseButtons.Left && e.RowIndex >= 0 && e.ColumnIndex >= 0 && editor == null) BeginInvoke(new MethodInvoker(delegate { if (editor == null) grid.BeginEdit(false); }));
            };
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
                // headers with a band caption take two lines
                foreach (DataGridViewColumn dc in grid.Columns)
                    if (dc.HeaderText.Contains(Environment.NewLine))
                    {
                        grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                        grid.ColumnHeadersHeight = 2 * (grid.ColumnHeadersDefaultCellStyle.Font ?? grid.Font).Height + 10;
                    }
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
            else if (c.ColumnEdit is RepositoryItemImageComboBox) dc = new DataGridViewImageColumn { ValuesAreIcons = false, DefaultCellStyle = { NullValue = null } };
            else dc = new DataGridViewTextBoxColumn();
            dc.Name = c.Name;
            dc.DataPropertyName = c.FieldName;
            dc.HeaderText = string.IsNullOrEmpty(c.Caption) ? c.FieldName : c.Caption;
            // a banded column shows its band's caption above its own
            BandedGridColumn banded = c as BandedGridColumn;
            if (banded != null && banded.OwnerBand != null && !string.IsNullOrEmpty(banded.OwnerBand.Caption))
                dc.HeaderText = banded.OwnerBand.Caption + Environment.NewLine + dc.HeaderText;
            dc.ReadOnly = !c.OptionsColumn.AllowEdit;
            if (c.Width > 0)
            {
                dc.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                dc.Width = c.Width;
            }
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
            int previous = focusedRow;
            focusedRow = row;
            if (View != null) View.RaiseFocusedRowChanged(previous, row);
        }

        private void Grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            rowChanged = true;
            if (View != null) View.RaiseCellValueChanged(e.RowIndex, grid.Columns[e.ColumnIndex].Tag as GridColumn, grid[e.ColumnIndex, e.RowIndex].Value);
        }

        private void Grid_RowValidated(object sender, DataGridViewCellEventArgs e)
        {
            if (!rowChanged) return;
            rowChanged = false;
            if (View != null) View.RaiseRowUpdated(e.RowIndex);
        }

        private void Grid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
            if ((e.Context & (DataGridViewDataErrorContexts.Commit | DataGridViewDataErrorContexts.Parsing)) != 0)
                ShowInvalidValue(e.Exception.Message, null);
        }

        /// <summary>
        /// A value was refused (it could not be stored, or the editor's Validating cancelled):
        /// the view's InvalidValueException handler decides whether a message shows.
        /// </summary>
        private void ShowInvalidValue(string errorText, object value)
        {
            InvalidValueExceptionEventArgs e = new InvalidValueExceptionEventArgs(errorText, value);
            if (View != null) View.RaiseInvalidValueException(e);
            if (e.ExceptionMode == ExceptionMode.DisplayError)
                MessageBox.Show(this, e.ErrorText, e.WindowCaption ?? (FindForm() != null ? FindForm().Text : ""), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>The column of the current cell, or null.</summary>
        internal GridColumn CurrentColumn
        {
            get
            {
                if (grid.CurrentCell == null) return null;
                return grid.Columns[grid.CurrentCell.ColumnIndex].Tag as GridColumn;
            }
        }

        internal void FocusColumn(GridColumn column)
        {
            int row = grid.CurrentCellAddress.Y;
            if (row < 0) return;
            foreach (DataGridViewColumn c in grid.Columns)
                if (c.Tag == column && c.Visible)
                {
                    grid.CurrentCell = grid[c.Index, row];
                    return;
                }
        }

        /// <summary>Custom draw and display text: the view and the column's combo item may change a cell's text and colours.</summary>
        private void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || View == null) return;
            GridColumn c = grid.Columns[e.ColumnIndex].Tag as GridColumn;
            if (c == null) return;
            object value = grid[e.ColumnIndex, e.RowIndex].Value;
            RepositoryItemImageComboBox images = c.ColumnEdit as RepositoryItemImageComboBox;
            if (images != null)
            {
                int index = value is int ? (int)value : -1;
                e.Value = images.SmallImages != null && index >= 0 && index < images.SmallImages.Images.Count ? images.SmallImages.Images[index] : null;
                e.FormattingApplied = true;
                return;
            }
            string text = null;
            RepositoryItemComboBox combo = c.ColumnEdit as RepositoryItemComboBox;
            if (combo != null)
            {
                ConvertEditValueEventArgs ce = new ConvertEditValueEventArgs(value);
                if (combo.RaiseCustomDisplayText(this, ce)) text = Convert.ToString(ce.DisplayText);
            }
            RowCellCustomDrawEventArgs de = new RowCellCustomDrawEventArgs(e.RowIndex, c, value, text ?? Convert.ToString(e.Value));
            // This stub raises the event while the cell is formatted, not while it is painted, and
            // it never reads Handled. In DevExpress, a handler that sets Handled has drawn the
            // cell itself, and the default drawing is skipped.
            View.RaiseCustomDrawCell(de);
            if (!de.Appearance.ForeColor.IsEmpty) e.CellStyle.ForeColor = de.Appearance.ForeColor;
            if (!de.Appearance.BackColor.IsEmpty) e.CellStyle.BackColor = de.Appearance.BackColor;
            if (de.Appearance.Font != null) e.CellStyle.Font = de.Appearance.Font;
            if (text != null || de.DisplayText != Convert.ToString(e.Value))
            {
                e.Value = de.DisplayText;
                e.FormattingApplied = true;
            }
        }

        private void Grid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            GridColumn c = grid.Columns[e.ColumnIndex].Tag as GridColumn;
            if (c == null || c.ColumnEdit == null) return;
            e.Cancel = true;
            ShowEditor(e.ColumnIndex, e.RowIndex, c.ColumnEdit);
        }

        /// <summary>The in-place editor (a TextEdit or ComboBoxEdit), or null.</summary>
        internal Control ActiveEditor { get { return editor; } }

        /// <summary>Opens the editor of the current cell, as a click on it does.</summary>
        internal void ShowEditor()
        {
            if (grid.CurrentCell == null) return;
            GridColumn c = CurrentColumn;
            if (c == null || c.ColumnEdit == null || grid.Columns[grid.CurrentCell.ColumnIndex].ReadOnly) return;
            ShowEditor(grid.CurrentCell.ColumnIndex, grid.CurrentCell.RowIndex, c.ColumnEdit);
        }

        private void ShowEditor(int column, int row, RepositoryItem item)
        {
            CloseEditor(editor);
            // A read-only item opens no editor: the cell cannot be changed.
            if (item.ReadOnly) return;
            editColumn = column;
            editRow = row;
            editText = Convert.ToString(grid[column, row].Value);
            discard = false;
            RepositoryItemComboBox comboItem = item as RepositoryItemComboBox;
            if (comboItem != null)
            {
                ComboBoxEdit combo = new ComboBoxEdit();
                combo.eventSource = comboItem;
                combo.DropDownStyle = comboItem.DropDownStyle;
                if (comboItem.HasDrawItem) combo.DrawMode = DrawMode.OwnerDrawFixed;
                combo.ValueChanged += delegate { if (View != null && combo == editor) View.RaiseCellValueChanging(editRow, grid.Columns[editColumn].Tag as GridColumn, combo.SelectedItem); };
                editor = combo;
            }
            else
            {
                TextEdit text = new TextEdit();
                text.eventSource = item;
                text.TextChanged += delegate { if (View != null && text == editor) View.RaiseCellValueChanging(editRow, grid.Columns[editColumn].Tag as GridColumn, text.Text); };
                editor = text;
            }
            editor.Font = grid[column, row].InheritedStyle.Font;
            if (comboItem == null) ((TextEdit)editor).SetText(editText);
            editor.KeyDown += Editor_KeyDown;
            editor.Validating += Editor_Validating;
            grid.Controls.Add(editor);
            PlaceEditor();
            editor.Focus();
            // The Enter handlers may fill the column's items for this row, so the list is
            // taken after the editor has the focus.
            if (comboItem != null) ((ComboBoxEdit)editor).Fill(comboItem, editText);
        }

        private void PlaceEditor()
        {
            if (editor != null) editor.Bounds = grid.GetCellDisplayRectangle(editColumn, editRow, false);
        }

        private void Editor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // the edit is dropped
                e.Handled = true;
                discard = true;
                CloseEditor(editor);
                grid.Focus();
            }
            else if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                if (CloseEditor()) grid.Focus();
            }
        }

        private void Editor_Validating(object sender, CancelEventArgs e)
        {
            Control ed = (Control)sender;
            if (ed != editor) return;
            if (discard)
            {
                e.Cancel = false;
            }
            else if (e.Cancel)
            {
                // the editor's Validating refused the value: it keeps the focus
                TextEdit text = ed as TextEdit;
                ShowInvalidValue(text != null && !string.IsNullOrEmpty(text.ErrorText) ? text.ErrorText : "Invalid Value", ed.Text);
                return;
            }
            if (!StoreEditorValue())
            {
                e.Cancel = true;
                return;
            }
            if (IsHandleCreated) BeginInvoke(new MethodInvoker(delegate { CloseEditor(ed); }));
            else CloseEditor(ed);
        }

        /// <summary>Validates the editor's value and stores it in the cell; false when it was refused.</summary>
        internal bool PostEditor()
        {
            // Running Validating here also triggers Editor_Validating, which stores the value and
            // then closes the editor after the current message. A refused value first shows its
            // message. DevExpress PostEditor stores the value and leaves the in-place editor open.
            if (editor == null) return true;
            CancelEventArgs e = new CancelEventArgs();
            Control ed = editor;
            if (ed is TextEdit) ((TextEdit)ed).RunValidating(e);
            else ((ComboBoxEdit)ed).RunValidating(e);
            return !e.Cancel;
        }

        /// <summary>Stores the editor's value and closes it; false (editor kept) when the value was refused.</summary>
        internal bool CloseEditor()
        {
            if (editor == null) return true;
            Control ed = editor;
            if (!PostEditor()) return false;
            CloseEditor(ed);
            return true;
        }

        private bool StoreEditorValue()
        {
            if (discard || editRow >= grid.Rows.Count || editColumn >= grid.Columns.Count) return true;
            string text = editor.Text;
            ComboBox combo = editor as ComboBox;
            if (combo != null && combo.SelectedItem != null) text = Convert.ToString(combo.SelectedItem);
            else if (combo != null && combo.DropDownStyle == ComboBoxStyle.DropDownList) return true; // nothing chosen
            if (text == editText) return true;
            GridColumn column = grid.Columns[editColumn].Tag as GridColumn;
            DataRow row = View.GetDataRow(editRow);
            object value = text;
            if (row != null)
            {
                Type type = row.Table.Columns[column.FieldName].DataType;
                try
                {
                    value = text == "" && type != typeof(string) ? (object)DBNull.Value : Convert.ChangeType(text, type, System.Globalization.CultureInfo.CurrentCulture);
                }
                catch (Exception ex)
                {
                    ShowInvalidValue(ex.Message, text);
                    return false;
                }
            }
            editText = text;
            SetCellValue(editRow, column, value);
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

        /// <summary>Stores a value in a cell's data row as an edit does, raising CellValueChanged.</summary>
        internal void SetCellValue(int row, GridColumn column, object value)
        {
            DataRow dataRow = View.GetDataRow(row);
            if (dataRow == null) return;
            dataRow[column.FieldName] = value ?? DBNull.Value;
            rowChanged = true;
            View.RaiseCellValueChanged(RowHandleOf(dataRow), column, value);
        }

        /// <summary>The grid row showing a data row (rows move when the sort column changes), or -1.</summary>
        internal int RowHandleOf(DataRow dataRow)
        {
            for (int i = 0; i < grid.Rows.Count; i++)
            {
                DataRowView view = grid.Rows[i].DataBoundItem as DataRowView;
                if (view != null && view.Row == dataRow) return i;
            }
            return -1;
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
            // In this stub a new column is shown, and a VisibleIndex of -1 only puts it after the
            // numbered columns. In DevExpress a column made in code stays hidden until Visible is
            // set or VisibleIndex is 0 or more, and a VisibleIndex of -1 hides it.
            Visible = true;
            VisibleIndex = -1;
            OptionsColumn = new OptionsColumn();
            AppearanceCell = new AppearanceObject();
            DisplayFormat = new FormatInfo();
        }

        internal GridView view;
        private string caption;

        /// <summary>A fixed width in pixels; 0 leaves it to the view.</summary>
        public int Width { get; set; }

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

        /// <summary>The column bound to a field, or null.</summary>
        public GridColumn this[string fieldName]
        {
            get { return list.FirstOrDefault(c => c.FieldName == fieldName); }
        }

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
            // This stub ignores sortOrder, so Rebuild always sorts the column ascending.
            // DevExpress keeps the order it is given and can sort a column descending.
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
        /// <summary>
        /// This stub keeps the value but never applies it, so the grid's border does not change.
        /// DevExpress draws the view's border in the chosen style.
        /// </summary>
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

    /// <summary>A cell about to be drawn: set Appearance colours or DisplayText to change it.</summary>
    public class RowCellCustomDrawEventArgs : EventArgs
    {
        internal RowCellCustomDrawEventArgs(int rowHandle, GridColumn column, object cellValue, string displayText)
        {
            RowHandle = rowHandle;
            Column = column;
            CellValue = cellValue;
            DisplayText = displayText;
            Appearance = new AppearanceObject();
        }

        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public object CellValue { get; private set; }
        public string DisplayText { get; set; }
        public AppearanceObject Appearance { get; private set; }
        public bool Handled { get; set; }
    }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class FocusedRowChangedEventArgs : EventArgs
    {
        internal FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle)
        {
            PrevFocusedRowHandle = prevFocusedRowHandle;
            FocusedRowHandle = focusedRowHandle;
        }

        public int PrevFocusedRowHandle { get; private set; }
        public int FocusedRowHandle { get; private set; }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class CellValueChangedEventArgs : EventArgs
    {
        internal CellValueChangedEventArgs(int rowHandle, GridColumn column, object value)
        {
            RowHandle = rowHandle;
            Column = column;
            Value = value;
        }

        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public object Value { get; private set; }
    }

    public delegate void RowObjectEventHandler(object sender, RowObjectEventArgs e);

    public class RowObjectEventArgs : EventArgs
    {
        internal RowObjectEventArgs(int rowHandle, object row)
        {
            RowHandle = rowHandle;
            Row = row;
        }

        public int RowHandle { get; private set; }
        public object Row { get; private set; }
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

        /// <summary>The column of the focused cell; setting it moves the focus within the row.</summary>
        public GridColumn FocusedColumn
        {
            get { return GridControl == null ? null : GridControl.CurrentColumn; }
            set { if (GridControl != null) GridControl.FocusColumn(value); }
        }

        /// <summary>The number of rows shown.</summary>
        public int RowCount
        {
            get { return GridControl == null ? 0 : GridControl.Grid.Rows.Count; }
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

        /// <summary>The DataRow shown in a row, or null.</summary>
        public DataRow GetDataRow(int rowHandle)
        {
            DataRowView view = GetRow(rowHandle) as DataRowView;
            return view == null ? null : view.Row;
        }

        public DataRow GetFocusedDataRow()
        {
            return GetDataRow(FocusedRowHandle);
        }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            // This stub reads only rows that a DataRowView backs, so any other bound list gives
            // null. DevExpress reads cell values from any bound list.
            DataRow row = GetDataRow(rowHandle);
            return row == null ? null : row[column.FieldName];
        }

        /// <summary>Sets a cell's value as an edit does: CellValueChanged is raised.</summary>
        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            // This stub changes only rows that a DataRowView backs, and it does nothing for any
            // other bound list. DevExpress sets values in any bound list.
            if (GridControl != null && GetDataRow(rowHandle) != null) GridControl.SetCellValue(rowHandle, column, value);
        }

        public void SetFocusedRowCellValue(GridColumn column, object value)
        {
            SetRowCellValue(FocusedRowHandle, column, value);
        }

        /// <summary>The in-place editor of the focused cell (a TextEdit or ComboBoxEdit), or null.</summary>
        public Control ActiveEditor
        {
            get { return GridControl == null ? null : GridControl.ActiveEditor; }
        }

        /// <summary>Opens the focused cell's editor.</summary>
        public void ShowEditor()
        {
            if (GridControl != null) GridControl.ShowEditor();
        }

        /// <summary>Validates and stores the open editor's value; false when it was refused.</summary>
        public bool PostEditor()
        {
            return GridControl == null || GridControl.PostEditor();
        }

        /// <summary>Stores the open editor's value and closes it.</summary>
        public void CloseEditor()
        {
            if (GridControl != null) GridControl.CloseEditor();
        }

        /// <summary>Shows the data again (after rows were changed in code).</summary>
        public void RefreshData()
        {
            // This stub only repaints the grid. It does not reload, re-sort or refilter the rows
            // from the data source, as DevExpress RefreshData does.
            if (GridControl != null) GridControl.Grid.Invalidate();
        }

        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event CellValueChangedEventHandler CellValueChanged;
        public event CellValueChangedEventHandler CellValueChanging;
        public event RowObjectEventHandler RowUpdated;
        public event InvalidValueExceptionEventHandler InvalidValueException;

        internal void RaiseCustomDrawCell(RowCellCustomDrawEventArgs e) { if (CustomDrawCell != null) CustomDrawCell(this, e); }
        internal void RaiseFocusedRowChanged(int previous, int row) { if (FocusedRowChanged != null) FocusedRowChanged(this, new FocusedRowChangedEventArgs(previous, row)); }
        internal void RaiseCellValueChanged(int row, GridColumn column, object value) { if (CellValueChanged != null) CellValueChanged(this, new CellValueChangedEventArgs(row, column, value)); }
        internal void RaiseCellValueChanging(int row, GridColumn column, object value) { if (CellValueChanging != null) CellValueChanging(this, new CellValueChangedEventArgs(row, column, value)); }
        internal void RaiseRowUpdated(int row) { if (RowUpdated != null) RowUpdated(this, new RowObjectEventArgs(row, GetRow(row))); }
        internal void RaiseInvalidValueException(InvalidValueExceptionEventArgs e) { if (InvalidValueException != null) InvalidValueException(this, e); }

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
        /// <summary>
        /// This stub keeps the value, but it has no group panel to show or hide. DevExpress shows
        /// the group panel above the column headers when this is true.
        /// </summary>
        public bool ShowGroupPanel { get; set; }
    }

    public class GridOptionsCustomization
    {
        internal GridOptionsCustomization() { AllowFilter = true; AllowGroup = true; AllowSort = true; }
        /// <summary>
        /// This stub keeps AllowFilter and AllowGroup but offers no filter or grouping in any case.
        /// DevExpress uses them to let the user filter and group through the column headers.
        /// </summary>
        public bool AllowFilter { get; set; }
        public bool AllowGroup { get; set; }
        public bool AllowSort { get; set; }
    }

    public class GridOptionsNavigation
    {
        internal GridOptionsNavigation() { }
        /// <summary>
        /// This stub keeps the value, but it has no new-item row to focus. DevExpress moves the
        /// focus to a row the user has just added when this is true.
        /// </summary>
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

    /// <summary>
    /// This stub lays it out exactly as a BandedGridView, one line of columns in band order.
    /// DevExpress lets an advanced banded view place columns on several rows within a band.
    /// </summary>
    public class AdvBandedGridView : BandedGridView
    {
    }

    public class BandedGridColumn : GridColumn
    {
        /// <summary>The band that shows the column.</summary>
        public GridBand OwnerBand { get; internal set; }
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
            foreach (BandedGridColumn c in Columns.list)
            {
                c.OwnerBand = this;
                if (c.Visible) shown.Add(c);
            }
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
        /// <summary>
        /// Adding a column here neither sets its OwnerBand nor rebuilds the grid. Collect sets
        /// OwnerBand on the next rebuild. In DevExpress, adding the column to the band sets its
        /// OwnerBand at once.
        /// </summary>
        public void Add(BandedGridColumn column) { list.Add(column); }
    }
}
