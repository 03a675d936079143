namespace Melvirix
{
	public partial class frmComponentSelect : System.Windows.Forms.Form
	{
		private void InitializeComponent()
		{
			this.components = new global::System.ComponentModel.Container();
			global::System.ComponentModel.ComponentResourceManager componentResourceManager = new global::System.ComponentModel.ComponentResourceManager(typeof(global::Melvirix.frmComponentSelect));
			this.gcComponentSelect = new global::DevExpress.XtraGrid.GridControl();
			this.contextMenuStrip1 = new global::System.Windows.Forms.ContextMenuStrip(this.components);
			this.copyToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
			this.clearToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
			this.gvComponentSelect = new global::DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView();
			this.gridBand1 = new global::DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.colInUse = new global::DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.colID = new global::DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.colRowType = new global::DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.colOrder = new global::DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.colUnitNo = new global::DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.edUnitNo = new global::DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.colRoomName = new global::DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.edRoomName = new global::DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.gridBand19 = new global::DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.gridBand2 = new global::DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.gridBand5 = new global::DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.colCoolingTC = new global::DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.edTC = new global::DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.colCoolingSHC = new global::DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.edSHC = new global::DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.gridBand6 = new global::DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.colHeatingTC = new global::DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.edTCHeating = new global::DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.gridBand12 = new global::DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.gridBand13 = new global::DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.colCorrectedTC = new global::DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.colCorrectedSHC = new global::DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.gridBand17 = new global::DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.colCorrectedHeating = new global::DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.gridBand3 = new global::DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.colModelType = new global::DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.comboType = new global::DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
			this.ColFanSpeed = new global::DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.comboFanSpeed = new global::DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
			this.colModelName = new global::DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.comboModels = new global::DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
			this.colQty = new global::DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.comboQty = new global::DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
			this.colSL = new global::DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.edSLAddress = new global::DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.gridBand4 = new global::DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.colOUAddress = new global::DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.edOUAddress = new global::DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.colIUAddress = new global::DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.edIUAddress = new global::DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.gridBand14 = new global::DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.gridBand15 = new global::DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.gridBand16 = new global::DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.dataSet1 = new global::System.Data.DataSet();
			this.dataTable8 = new global::System.Data.DataTable();
			this.dataColumn34 = new global::System.Data.DataColumn();
			this.dataColumn35 = new global::System.Data.DataColumn();
			this.dataColumn36 = new global::System.Data.DataColumn();
			this.dataColumn37 = new global::System.Data.DataColumn();
			this.dataColumn38 = new global::System.Data.DataColumn();
			this.dataColumn39 = new global::System.Data.DataColumn();
			this.dataColumn40 = new global::System.Data.DataColumn();
			this.dataColumn41 = new global::System.Data.DataColumn();
			this.dataColumn42 = new global::System.Data.DataColumn();
			this.dataColumn43 = new global::System.Data.DataColumn();
			this.dataColumn44 = new global::System.Data.DataColumn();
			this.dataColumn45 = new global::System.Data.DataColumn();
			this.dataColumn57 = new global::System.Data.DataColumn();
			this.dataColumn1 = new global::System.Data.DataColumn();
			this.dataColumn2 = new global::System.Data.DataColumn();
			this.dataColumn3 = new global::System.Data.DataColumn();
			this.dataColumn4 = new global::System.Data.DataColumn();
			this.dataColumn5 = new global::System.Data.DataColumn();
			this.dataColumn6 = new global::System.Data.DataColumn();
			this.dataColumn7 = new global::System.Data.DataColumn();
			this.correctedTC = new global::System.Data.DataColumn();
			this.correctedSHC = new global::System.Data.DataColumn();
			this.correctedHeating = new global::System.Data.DataColumn();
			this.oldOUAdd = new global::System.Data.DataColumn();
			this.oldSLAdd = new global::System.Data.DataColumn();
			this.dataColumn15 = new global::System.Data.DataColumn();
			this.dataColumn16 = new global::System.Data.DataColumn();
			this.dataColumn17 = new global::System.Data.DataColumn();
			this.dataTable1 = new global::System.Data.DataTable();
			this.dataColumn8 = new global::System.Data.DataColumn();
			this.dataColumn9 = new global::System.Data.DataColumn();
			this.dataColumn10 = new global::System.Data.DataColumn();
			this.dataColumn11 = new global::System.Data.DataColumn();
			this.dataColumn12 = new global::System.Data.DataColumn();
			this.dataColumn13 = new global::System.Data.DataColumn();
			this.dataColumn14 = new global::System.Data.DataColumn();
			this.btnOk = new global::System.Windows.Forms.Button();
			this.chkAutoPiping = new global::System.Windows.Forms.CheckBox();
			this.button2 = new global::System.Windows.Forms.Button();
			this.btnRearrange = new global::System.Windows.Forms.Button();
			this.gridControl1 = new global::DevExpress.XtraGrid.GridControl();
			this.bandedGridView1 = new global::DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
			this.gridBand7 = new global::DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.colSortSL = new global::DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.colSortOU = new global::DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.colSL1 = new global::DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.colOU = new global::DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.gridBand8 = new global::DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.gridBand10 = new global::DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.colTCCooling = new global::DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.colSHCCooling = new global::DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.gridBand11 = new global::DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.colTCHeating = new global::DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.gridBand9 = new global::DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.colIUCap = new global::DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.ps = new global::DevExpress.XtraPrinting.PrintingSystem(this.components);
			this.link1 = new global::DevExpress.XtraPrinting.Link(this.components);
			this.gridBand20 = new global::DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.gridBand21 = new global::DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.bandedGridColumn1 = new global::DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.bandedGridColumn2 = new global::DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.gridBand22 = new global::DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.bandedGridColumn3 = new global::DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.button1 = new global::System.Windows.Forms.Button();
			this.btnSkip = new global::System.Windows.Forms.Button();
			this.lbSuperlinkVersion = new global::DevExpress.XtraEditors.LabelControl();
			this.panelDXWarning = new global::DevExpress.XtraEditors.PanelControl();
			this.lbMissingSAFDXAirflow = new global::DevExpress.XtraEditors.LabelControl();
			this.btnImportexcel = new global::System.Windows.Forms.Button();
			((global::System.ComponentModel.ISupportInitialize)this.gcComponentSelect).BeginInit();
			this.contextMenuStrip1.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)this.gvComponentSelect).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)this.edUnitNo).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)this.edRoomName).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)this.edTC).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)this.edSHC).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)this.edTCHeating).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)this.comboType).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)this.comboFanSpeed).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)this.comboModels).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)this.comboQty).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)this.edSLAddress).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)this.edOUAddress).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)this.edIUAddress).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)this.dataSet1).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)this.dataTable8).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)this.dataTable1).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)this.gridControl1).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)this.bandedGridView1).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)this.ps).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)this.panelDXWarning).BeginInit();
			this.panelDXWarning.SuspendLayout();
			base.SuspendLayout();
			componentResourceManager.ApplyResources(this.gcComponentSelect, "gcComponentSelect");
			this.gcComponentSelect.ContextMenuStrip = this.contextMenuStrip1;
			this.gcComponentSelect.EmbeddedNavigator.Name = "";
			this.gcComponentSelect.LookAndFeel.Style = global::DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
			this.gcComponentSelect.MainView = this.gvComponentSelect;
			this.gcComponentSelect.Name = "gcComponentSelect";
			this.gcComponentSelect.RepositoryItems.AddRange(new global::DevExpress.XtraEditors.Repository.RepositoryItem[]
			{
				this.comboType,
				this.comboFanSpeed,
				this.comboModels,
				this.comboQty,
				this.edTC,
				this.edSHC,
				this.edTCHeating,
				this.edRoomName,
				this.edUnitNo,
				this.edIUAddress,
				this.edOUAddress,
				this.edSLAddress
			});
			this.gcComponentSelect.Tag = "alwaysEnabled";
			this.gcComponentSelect.ViewCollection.AddRange(new global::DevExpress.XtraGrid.Views.Base.BaseView[]
			{
				this.gvComponentSelect
			});
			this.gcComponentSelect.Click += new global::System.EventHandler(this.gcComponentSelect_Click);
			this.contextMenuStrip1.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[]
			{
				this.copyToolStripMenuItem,
				this.clearToolStripMenuItem
			});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			componentResourceManager.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
			this.contextMenuStrip1.Opening += new global::System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
			this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
			componentResourceManager.ApplyResources(this.copyToolStripMenuItem, "copyToolStripMenuItem");
			this.copyToolStripMenuItem.Click += new global::System.EventHandler(this.copyToolStripMenuItem_Click);
			this.clearToolStripMenuItem.Name = "clearToolStripMenuItem";
			componentResourceManager.ApplyResources(this.clearToolStripMenuItem, "clearToolStripMenuItem");
			this.clearToolStripMenuItem.Click += new global::System.EventHandler(this.clearToolStripMenuItem_Click);
			this.gvComponentSelect.Bands.AddRange(new global::DevExpress.XtraGrid.Views.BandedGrid.GridBand[]
			{
				this.gridBand1,
				this.gridBand19,
				this.gridBand3,
				this.gridBand4
			});
			this.gvComponentSelect.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
			this.gvComponentSelect.Columns.AddRange(new global::DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[]
			{
				this.colUnitNo,
				this.colRoomName,
				this.colCoolingTC,
				this.colCoolingSHC,
				this.colHeatingTC,
				this.colModelType,
				this.ColFanSpeed,
				this.colModelName,
				this.colQty,
				this.colSL,
				this.colOUAddress,
				this.colIUAddress,
				this.colRowType,
				this.colID,
				this.colInUse,
				this.colCorrectedTC,
				this.colCorrectedSHC,
				this.colCorrectedHeating,
				this.colOrder
			});
			this.gvComponentSelect.GridControl = this.gcComponentSelect;
			this.gvComponentSelect.Name = "gvComponentSelect";
			this.gvComponentSelect.OptionsCustomization.AllowFilter = false;
			this.gvComponentSelect.OptionsCustomization.AllowGroup = false;
			this.gvComponentSelect.OptionsCustomization.AllowSort = false;
			this.gvComponentSelect.OptionsNavigation.AutoFocusNewRow = true;
			this.gvComponentSelect.OptionsView.ColumnAutoWidth = true;
			this.gvComponentSelect.OptionsView.ShowGroupPanel = false;
			this.gvComponentSelect.SortInfo.AddRange(new global::DevExpress.XtraGrid.Columns.GridColumnSortInfo[]
			{
				new global::DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colOrder, global::DevExpress.Data.ColumnSortOrder.Ascending)
			});
			this.gvComponentSelect.CustomDrawCell += new global::DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gvComponentSelect_CustomDrawCell);
			this.gvComponentSelect.FocusedRowChanged += new global::DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvComponentSelect_FocusedRowChanged);
			this.gvComponentSelect.CellValueChanged += new global::DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvComponentSelect_CellValueChanged);
			this.gvComponentSelect.CellValueChanging += new global::DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvComponentSelect_CellValueChanging);
			this.gvComponentSelect.RowUpdated += new global::DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(this.gvComponentSelect_RowUpdated);
			this.gvComponentSelect.InvalidValueException += new global::DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.gvComponentSelect_InvalidValueException);
			this.gridBand1.Columns.Add(this.colInUse);
			this.gridBand1.Columns.Add(this.colID);
			this.gridBand1.Columns.Add(this.colRowType);
			this.gridBand1.Columns.Add(this.colOrder);
			this.gridBand1.Columns.Add(this.colUnitNo);
			this.gridBand1.Columns.Add(this.colRoomName);
			componentResourceManager.ApplyResources(this.gridBand1, "gridBand1");
			componentResourceManager.ApplyResources(this.colInUse, "colInUse");
			this.colInUse.FieldName = "InUse";
			this.colInUse.Name = "colInUse";
			componentResourceManager.ApplyResources(this.colID, "colID");
			this.colID.FieldName = "ID";
			this.colID.Name = "colID";
			componentResourceManager.ApplyResources(this.colRowType, "colRowType");
			this.colRowType.FieldName = "RowType";
			this.colRowType.Name = "colRowType";
			componentResourceManager.ApplyResources(this.colOrder, "colOrder");
			this.colOrder.FieldName = "Order";
			this.colOrder.Name = "colOrder";
			componentResourceManager.ApplyResources(this.colUnitNo, "colUnitNo");
			this.colUnitNo.ColumnEdit = this.edUnitNo;
			this.colUnitNo.FieldName = "UnitNo";
			this.colUnitNo.Name = "colUnitNo";
			componentResourceManager.ApplyResources(this.edUnitNo, "edUnitNo");
			this.edUnitNo.Name = "edUnitNo";
			this.edUnitNo.ReadOnly = true;
			componentResourceManager.ApplyResources(this.colRoomName, "colRoomName");
			this.colRoomName.ColumnEdit = this.edRoomName;
			this.colRoomName.FieldName = "RoomName";
			this.colRoomName.Name = "colRoomName";
			componentResourceManager.ApplyResources(this.edRoomName, "edRoomName");
			this.edRoomName.Name = "edRoomName";
			this.edRoomName.Enter += new global::System.EventHandler(this.edRoomName_Enter);
			this.gridBand19.Children.AddRange(new global::DevExpress.XtraGrid.Views.BandedGrid.GridBand[]
			{
				this.gridBand2,
				this.gridBand12
			});
			componentResourceManager.ApplyResources(this.gridBand19, "gridBand19");
			componentResourceManager.ApplyResources(this.gridBand2, "gridBand2");
			this.gridBand2.Children.AddRange(new global::DevExpress.XtraGrid.Views.BandedGrid.GridBand[]
			{
				this.gridBand5,
				this.gridBand6
			});
			componentResourceManager.ApplyResources(this.gridBand5, "gridBand5");
			this.gridBand5.Columns.Add(this.colCoolingTC);
			this.gridBand5.Columns.Add(this.colCoolingSHC);
			componentResourceManager.ApplyResources(this.colCoolingTC, "colCoolingTC");
			this.colCoolingTC.ColumnEdit = this.edTC;
			this.colCoolingTC.FieldName = "TCCooling";
			this.colCoolingTC.Name = "colCoolingTC";
			componentResourceManager.ApplyResources(this.edTC, "edTC");
			this.edTC.Name = "edTC";
			this.edTC.Enter += new global::System.EventHandler(this.edTC_Enter);
			this.edTC.Validating += new global::System.ComponentModel.CancelEventHandler(this.edTC_Validating);
			componentResourceManager.ApplyResources(this.colCoolingSHC, "colCoolingSHC");
			this.colCoolingSHC.ColumnEdit = this.edSHC;
			this.colCoolingSHC.FieldName = "SHCCooling";
			this.colCoolingSHC.Name = "colCoolingSHC";
			componentResourceManager.ApplyResources(this.edSHC, "edSHC");
			this.edSHC.Name = "edSHC";
			this.edSHC.Enter += new global::System.EventHandler(this.edSHC_Enter);
			this.edSHC.Validating += new global::System.ComponentModel.CancelEventHandler(this.edSHC_Validating);
			componentResourceManager.ApplyResources(this.gridBand6, "gridBand6");
			this.gridBand6.Columns.Add(this.colHeatingTC);
			componentResourceManager.ApplyResources(this.colHeatingTC, "colHeatingTC");
			this.colHeatingTC.ColumnEdit = this.edTCHeating;
			this.colHeatingTC.FieldName = "TCHeating";
			this.colHeatingTC.Name = "colHeatingTC";
			componentResourceManager.ApplyResources(this.edTCHeating, "edTCHeating");
			this.edTCHeating.Name = "edTCHeating";
			this.edTCHeating.Enter += new global::System.EventHandler(this.edTCHeating_Enter);
			this.edTCHeating.Validating += new global::System.ComponentModel.CancelEventHandler(this.edTCHeating_Validating);
			componentResourceManager.ApplyResources(this.gridBand12, "gridBand12");
			this.gridBand12.Children.AddRange(new global::DevExpress.XtraGrid.Views.BandedGrid.GridBand[]
			{
				this.gridBand13,
				this.gridBand17
			});
			componentResourceManager.ApplyResources(this.gridBand13, "gridBand13");
			this.gridBand13.Columns.Add(this.colCorrectedTC);
			this.gridBand13.Columns.Add(this.colCorrectedSHC);
			this.colCorrectedTC.AppearanceCell.ForeColor = global::System.Drawing.Color.DimGray;
			this.colCorrectedTC.AppearanceCell.Options.UseForeColor = true;
			componentResourceManager.ApplyResources(this.colCorrectedTC, "colCorrectedTC");
			this.colCorrectedTC.FieldName = "correctedTC";
			this.colCorrectedTC.Name = "colCorrectedTC";
			this.colCorrectedTC.OptionsColumn.AllowEdit = false;
			this.colCorrectedSHC.AppearanceCell.ForeColor = global::System.Drawing.Color.DimGray;
			this.colCorrectedSHC.AppearanceCell.Options.UseForeColor = true;
			componentResourceManager.ApplyResources(this.colCorrectedSHC, "colCorrectedSHC");
			this.colCorrectedSHC.FieldName = "correctedSHC";
			this.colCorrectedSHC.Name = "colCorrectedSHC";
			this.colCorrectedSHC.OptionsColumn.AllowEdit = false;
			componentResourceManager.ApplyResources(this.gridBand17, "gridBand17");
			this.gridBand17.Columns.Add(this.colCorrectedHeating);
			this.colCorrectedHeating.AppearanceCell.ForeColor = global::System.Drawing.Color.DimGray;
			this.colCorrectedHeating.AppearanceCell.Options.UseForeColor = true;
			componentResourceManager.ApplyResources(this.colCorrectedHeating, "colCorrectedHeating");
			this.colCorrectedHeating.FieldName = "correctedHeating";
			this.colCorrectedHeating.Name = "colCorrectedHeating";
			this.colCorrectedHeating.OptionsColumn.AllowEdit = false;
			this.gridBand3.Columns.Add(this.colModelType);
			this.gridBand3.Columns.Add(this.ColFanSpeed);
			this.gridBand3.Columns.Add(this.colModelName);
			this.gridBand3.Columns.Add(this.colQty);
			this.gridBand3.Columns.Add(this.colSL);
			componentResourceManager.ApplyResources(this.gridBand3, "gridBand3");
			componentResourceManager.ApplyResources(this.colModelType, "colModelType");
			this.colModelType.ColumnEdit = this.comboType;
			this.colModelType.FieldName = "Type";
			this.colModelType.Name = "colModelType";
			componentResourceManager.ApplyResources(this.comboType, "comboType");
			this.comboType.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[]
			{
				new global::DevExpress.XtraEditors.Controls.EditorButton(global::DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			this.comboType.Name = "comboType";
			this.comboType.TextEditStyle = global::DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboType.DrawItem += new global::DevExpress.XtraEditors.ListBoxDrawItemEventHandler(this.comboType_DrawItem);
			this.comboType.QueryPopUp += new global::System.ComponentModel.CancelEventHandler(this.comboType_QueryPopUp);
			this.comboType.Closed += new global::DevExpress.XtraEditors.Controls.ClosedEventHandler(this.comboType_Closed);
			this.comboType.EditValueChanging += new global::DevExpress.XtraEditors.Controls.ChangingEventHandler(this.comboType_EditValueChanging);
			this.comboType.CustomDisplayText += new global::DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.comboType_CustomDisplayText);
			this.comboType.Enter += new global::System.EventHandler(this.comboType_Enter);
			componentResourceManager.ApplyResources(this.ColFanSpeed, "ColFanSpeed");
			this.ColFanSpeed.ColumnEdit = this.comboFanSpeed;
			this.ColFanSpeed.FieldName = "FanSpeed";
			this.ColFanSpeed.Name = "ColFanSpeed";
			componentResourceManager.ApplyResources(this.comboFanSpeed, "comboFanSpeed");
			this.comboFanSpeed.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[]
			{
				new global::DevExpress.XtraEditors.Controls.EditorButton(global::DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			this.comboFanSpeed.Name = "comboFanSpeed";
			this.comboFanSpeed.TextEditStyle = global::DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboFanSpeed.Closed += new global::DevExpress.XtraEditors.Controls.ClosedEventHandler(this.comboFanSpeed_Closed);
			this.comboFanSpeed.EditValueChanging += new global::DevExpress.XtraEditors.Controls.ChangingEventHandler(this.comboFanSpeed_EditValueChanging);
			this.comboFanSpeed.CustomDisplayText += new global::DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.comboFanSpeed_CustomDisplayText);
			this.comboFanSpeed.Enter += new global::System.EventHandler(this.comboFanSpeed_Enter);
			componentResourceManager.ApplyResources(this.colModelName, "colModelName");
			this.colModelName.ColumnEdit = this.comboModels;
			this.colModelName.FieldName = "ModelName";
			this.colModelName.Name = "colModelName";
			componentResourceManager.ApplyResources(this.comboModels, "comboModels");
			this.comboModels.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[]
			{
				new global::DevExpress.XtraEditors.Controls.EditorButton(global::DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			this.comboModels.Name = "comboModels";
			this.comboModels.TextEditStyle = global::DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboModels.DrawItem += new global::DevExpress.XtraEditors.ListBoxDrawItemEventHandler(this.comboModels_DrawItem);
			this.comboModels.Closed += new global::DevExpress.XtraEditors.Controls.ClosedEventHandler(this.comboModels_Closed);
			this.comboModels.EditValueChanging += new global::DevExpress.XtraEditors.Controls.ChangingEventHandler(this.comboModels_EditValueChanging);
			this.comboModels.Enter += new global::System.EventHandler(this.comboModels_Enter);
			componentResourceManager.ApplyResources(this.colQty, "colQty");
			this.colQty.ColumnEdit = this.comboQty;
			this.colQty.FieldName = "Qty";
			this.colQty.Name = "colQty";
			componentResourceManager.ApplyResources(this.comboQty, "comboQty");
			this.comboQty.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[]
			{
				new global::DevExpress.XtraEditors.Controls.EditorButton(global::DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			this.comboQty.Items.AddRange(new object[]
			{
				componentResourceManager.GetString("comboQty.Items"),
				componentResourceManager.GetString("comboQty.Items1"),
				componentResourceManager.GetString("comboQty.Items2"),
				componentResourceManager.GetString("comboQty.Items3"),
				componentResourceManager.GetString("comboQty.Items4"),
				componentResourceManager.GetString("comboQty.Items5"),
				componentResourceManager.GetString("comboQty.Items6"),
				componentResourceManager.GetString("comboQty.Items7"),
				componentResourceManager.GetString("comboQty.Items8"),
				componentResourceManager.GetString("comboQty.Items9"),
				componentResourceManager.GetString("comboQty.Items10"),
				componentResourceManager.GetString("comboQty.Items11"),
				componentResourceManager.GetString("comboQty.Items12"),
				componentResourceManager.GetString("comboQty.Items13"),
				componentResourceManager.GetString("comboQty.Items14"),
				componentResourceManager.GetString("comboQty.Items15")
			});
			this.comboQty.Name = "comboQty";
			this.comboQty.TextEditStyle = global::DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboQty.QueryPopUp += new global::System.ComponentModel.CancelEventHandler(this.comboQty_QueryPopUp);
			this.comboQty.Closed += new global::DevExpress.XtraEditors.Controls.ClosedEventHandler(this.comboQty_Closed);
			this.comboQty.EditValueChanging += new global::DevExpress.XtraEditors.Controls.ChangingEventHandler(this.comboQty_EditValueChanging);
			componentResourceManager.ApplyResources(this.colSL, "colSL");
			this.colSL.ColumnEdit = this.edSLAddress;
			this.colSL.FieldName = "SLAdd";
			this.colSL.Name = "colSL";
			componentResourceManager.ApplyResources(this.edSLAddress, "edSLAddress");
			this.edSLAddress.Name = "edSLAddress";
			this.edSLAddress.Enter += new global::System.EventHandler(this.edSLAddress_Enter);
			this.edSLAddress.Validating += new global::System.ComponentModel.CancelEventHandler(this.edSLAddress_Validating);
			componentResourceManager.ApplyResources(this.gridBand4, "gridBand4");
			this.gridBand4.Columns.Add(this.colOUAddress);
			this.gridBand4.Columns.Add(this.colIUAddress);
			componentResourceManager.ApplyResources(this.colOUAddress, "colOUAddress");
			this.colOUAddress.ColumnEdit = this.edOUAddress;
			this.colOUAddress.DisplayFormat.FormatString = "00";
			this.colOUAddress.DisplayFormat.FormatType = global::DevExpress.Utils.FormatType.Numeric;
			this.colOUAddress.FieldName = "OUAdd";
			this.colOUAddress.Name = "colOUAddress";
			componentResourceManager.ApplyResources(this.edOUAddress, "edOUAddress");
			this.edOUAddress.Name = "edOUAddress";
			this.edOUAddress.Enter += new global::System.EventHandler(this.edOUAddress_Enter);
			this.edOUAddress.Validating += new global::System.ComponentModel.CancelEventHandler(this.edOUAddress_Validating);
			componentResourceManager.ApplyResources(this.colIUAddress, "colIUAddress");
			this.colIUAddress.ColumnEdit = this.edIUAddress;
			this.colIUAddress.DisplayFormat.FormatString = "00";
			this.colIUAddress.DisplayFormat.FormatType = global::DevExpress.Utils.FormatType.Numeric;
			this.colIUAddress.FieldName = "IUAdd";
			this.colIUAddress.Name = "colIUAddress";
			componentResourceManager.ApplyResources(this.edIUAddress, "edIUAddress");
			this.edIUAddress.Name = "edIUAddress";
			this.edIUAddress.Validating += new global::System.ComponentModel.CancelEventHandler(this.edIUAddress_Validating);
			componentResourceManager.ApplyResources(this.gridBand14, "gridBand14");
			this.gridBand14.Children.AddRange(new global::DevExpress.XtraGrid.Views.BandedGrid.GridBand[]
			{
				this.gridBand15,
				this.gridBand16
			});
			componentResourceManager.ApplyResources(this.gridBand15, "gridBand15");
			componentResourceManager.ApplyResources(this.gridBand16, "gridBand16");
			this.dataSet1.DataSetName = "dataSet1";
			this.dataSet1.Tables.AddRange(new global::System.Data.DataTable[]
			{
				this.dataTable8,
				this.dataTable1
			});
			this.dataTable8.Columns.AddRange(new global::System.Data.DataColumn[]
			{
				this.dataColumn34,
				this.dataColumn35,
				this.dataColumn36,
				this.dataColumn37,
				this.dataColumn38,
				this.dataColumn39,
				this.dataColumn40,
				this.dataColumn41,
				this.dataColumn42,
				this.dataColumn43,
				this.dataColumn44,
				this.dataColumn45,
				this.dataColumn57,
				this.dataColumn1,
				this.dataColumn2,
				this.dataColumn3,
				this.dataColumn4,
				this.dataColumn5,
				this.dataColumn6,
				this.dataColumn7,
				this.correctedTC,
				this.correctedSHC,
				this.correctedHeating,
				this.oldOUAdd,
				this.oldSLAdd,
				this.dataColumn15,
				this.dataColumn16,
				this.dataColumn17
			});
			this.dataTable8.Constraints.AddRange(new global::System.Data.Constraint[]
			{
				new global::System.Data.UniqueConstraint("Constraint1", new string[]
				{
					"ID"
				}, true)
			});
			this.dataTable8.PrimaryKey = new global::System.Data.DataColumn[]
			{
				this.dataColumn34
			};
			this.dataTable8.TableName = "Palette";
			this.dataColumn34.AllowDBNull = false;
			this.dataColumn34.AutoIncrement = true;
			this.dataColumn34.ColumnName = "ID";
			this.dataColumn34.DataType = typeof(int);
			this.dataColumn35.ColumnName = "RoomName";
			this.dataColumn36.ColumnName = "TCCooling";
			this.dataColumn37.ColumnName = "SHCCooling";
			this.dataColumn38.ColumnName = "TCHeating";
			this.dataColumn39.ColumnName = "Type";
			this.dataColumn40.ColumnName = "FanSpeed";
			this.dataColumn41.ColumnName = "ModelName";
			this.dataColumn42.ColumnName = "Qty";
			this.dataColumn42.DataType = typeof(int);
			this.dataColumn43.ColumnName = "SLAdd";
			this.dataColumn43.DataType = typeof(int);
			this.dataColumn44.ColumnName = "OUAdd";
			this.dataColumn44.DataType = typeof(int);
			this.dataColumn45.ColumnName = "IUAdd";
			this.dataColumn45.DataType = typeof(int);
			this.dataColumn57.ColumnName = "RowType";
			this.dataColumn57.DataType = typeof(int);
			this.dataColumn1.ColumnName = "UnitNo";
			this.dataColumn1.DataType = typeof(int);
			this.dataColumn2.ColumnName = "Order";
			this.dataColumn2.DataType = typeof(long);
			this.dataColumn3.ColumnName = "InUse";
			this.dataColumn3.DataType = typeof(bool);
			this.dataColumn4.ColumnName = "InDiagram";
			this.dataColumn4.DataType = typeof(bool);
			this.dataColumn4.DefaultValue = false;
			this.dataColumn5.ColumnName = "SystemPaletteID";
			this.dataColumn5.DataType = typeof(int);
			this.dataColumn6.ColumnName = "Capacity";
			this.dataColumn6.DataType = typeof(int);
			this.dataColumn7.ColumnName = "cooling";
			this.correctedTC.ColumnName = "correctedTC";
			this.correctedSHC.ColumnName = "correctedSHC";
			this.correctedHeating.ColumnName = "correctedHeating";
			this.oldOUAdd.ColumnName = "oldOUAdd";
			this.oldOUAdd.DataType = typeof(int);
			this.oldSLAdd.ColumnName = "oldSLAdd";
			this.oldSLAdd.DataType = typeof(int);
			this.dataColumn15.ColumnName = "ExceptionType";
			this.dataColumn16.ColumnName = "ExceptionModel";
			this.dataColumn17.ColumnName = "OptionalParts";
			this.dataTable1.Columns.AddRange(new global::System.Data.DataColumn[]
			{
				this.dataColumn8,
				this.dataColumn9,
				this.dataColumn10,
				this.dataColumn11,
				this.dataColumn12,
				this.dataColumn13,
				this.dataColumn14
			});
			this.dataTable1.TableName = "Summary";
			this.dataColumn8.ColumnName = "SL";
			this.dataColumn8.DataType = typeof(int);
			this.dataColumn9.ColumnName = "OU";
			this.dataColumn9.DataType = typeof(int);
			this.dataColumn10.ColumnName = "TCCooling";
			this.dataColumn10.DataType = typeof(float);
			this.dataColumn11.ColumnName = "SHCCooling";
			this.dataColumn11.DataType = typeof(float);
			this.dataColumn12.ColumnName = "TCHeating";
			this.dataColumn12.DataType = typeof(float);
			this.dataColumn13.ColumnName = "IUCap";
			this.dataColumn13.DataType = typeof(int);
			this.dataColumn14.ColumnName = "Order";
			this.dataColumn14.DataType = typeof(int);
			componentResourceManager.ApplyResources(this.btnOk, "btnOk");
			this.btnOk.Name = "btnOk";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new global::System.EventHandler(this.btnOk_Click);
			componentResourceManager.ApplyResources(this.chkAutoPiping, "chkAutoPiping");
			this.chkAutoPiping.Name = "chkAutoPiping";
			this.chkAutoPiping.UseVisualStyleBackColor = true;
			componentResourceManager.ApplyResources(this.button2, "button2");
			this.button2.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
			this.button2.Name = "button2";
			this.button2.Tag = "alwaysEnabled";
			this.button2.UseVisualStyleBackColor = true;
			componentResourceManager.ApplyResources(this.btnRearrange, "btnRearrange");
			this.btnRearrange.Name = "btnRearrange";
			this.btnRearrange.UseVisualStyleBackColor = true;
			this.btnRearrange.Click += new global::System.EventHandler(this.btnRearrange_Click);
			componentResourceManager.ApplyResources(this.gridControl1, "gridControl1");
			this.gridControl1.DataSource = this.dataSet1;
			this.gridControl1.EmbeddedNavigator.Name = "";
			this.gridControl1.MainView = this.bandedGridView1;
			this.gridControl1.Name = "gridControl1";
			this.gridControl1.ViewCollection.AddRange(new global::DevExpress.XtraGrid.Views.Base.BaseView[]
			{
				this.bandedGridView1
			});
			this.bandedGridView1.Bands.AddRange(new global::DevExpress.XtraGrid.Views.BandedGrid.GridBand[]
			{
				this.gridBand7,
				this.gridBand8,
				this.gridBand9
			});
			this.bandedGridView1.Columns.AddRange(new global::DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[]
			{
				this.colSL1,
				this.colOU,
				this.colTCCooling,
				this.colSHCCooling,
				this.colTCHeating,
				this.colIUCap,
				this.colSortSL,
				this.colSortOU
			});
			this.bandedGridView1.GridControl = this.gridControl1;
			this.bandedGridView1.Name = "bandedGridView1";
			this.bandedGridView1.OptionsBehavior.Editable = false;
			this.bandedGridView1.OptionsCustomization.AllowFilter = false;
			this.bandedGridView1.OptionsCustomization.AllowGroup = false;
			this.bandedGridView1.OptionsCustomization.AllowSort = false;
			this.bandedGridView1.OptionsView.ShowGroupPanel = false;
			this.bandedGridView1.SortInfo.AddRange(new global::DevExpress.XtraGrid.Columns.GridColumnSortInfo[]
			{
				new global::DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colSortSL, global::DevExpress.Data.ColumnSortOrder.Ascending),
				new global::DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colSortOU, global::DevExpress.Data.ColumnSortOrder.Ascending)
			});
			this.gridBand7.Columns.Add(this.colSortSL);
			this.gridBand7.Columns.Add(this.colSortOU);
			this.gridBand7.Columns.Add(this.colSL1);
			this.gridBand7.Columns.Add(this.colOU);
			componentResourceManager.ApplyResources(this.gridBand7, "gridBand7");
			componentResourceManager.ApplyResources(this.colSortSL, "colSortSL");
			this.colSortSL.FieldName = "SL";
			this.colSortSL.Name = "colSortSL";
			componentResourceManager.ApplyResources(this.colSortOU, "colSortOU");
			this.colSortOU.FieldName = "OU";
			this.colSortOU.Name = "colSortOU";
			componentResourceManager.ApplyResources(this.colSL1, "colSL1");
			this.colSL1.DisplayFormat.FormatString = "00";
			this.colSL1.DisplayFormat.FormatType = global::DevExpress.Utils.FormatType.Numeric;
			this.colSL1.FieldName = "SL";
			this.colSL1.Name = "colSL1";
			componentResourceManager.ApplyResources(this.colOU, "colOU");
			this.colOU.DisplayFormat.FormatString = "00";
			this.colOU.DisplayFormat.FormatType = global::DevExpress.Utils.FormatType.Numeric;
			this.colOU.FieldName = "OU";
			this.colOU.Name = "colOU";
			componentResourceManager.ApplyResources(this.gridBand8, "gridBand8");
			this.gridBand8.Children.AddRange(new global::DevExpress.XtraGrid.Views.BandedGrid.GridBand[]
			{
				this.gridBand10,
				this.gridBand11
			});
			componentResourceManager.ApplyResources(this.gridBand10, "gridBand10");
			this.gridBand10.Columns.Add(this.colTCCooling);
			this.gridBand10.Columns.Add(this.colSHCCooling);
			componentResourceManager.ApplyResources(this.colTCCooling, "colTCCooling");
			this.colTCCooling.FieldName = "TCCooling";
			this.colTCCooling.Name = "colTCCooling";
			componentResourceManager.ApplyResources(this.colSHCCooling, "colSHCCooling");
			this.colSHCCooling.FieldName = "SHCCooling";
			this.colSHCCooling.Name = "colSHCCooling";
			componentResourceManager.ApplyResources(this.gridBand11, "gridBand11");
			this.gridBand11.Columns.Add(this.colTCHeating);
			componentResourceManager.ApplyResources(this.colTCHeating, "colTCHeating");
			this.colTCHeating.FieldName = "TCHeating";
			this.colTCHeating.Name = "colTCHeating";
			this.gridBand9.Columns.Add(this.colIUCap);
			componentResourceManager.ApplyResources(this.gridBand9, "gridBand9");
			componentResourceManager.ApplyResources(this.colIUCap, "colIUCap");
			this.colIUCap.FieldName = "IUCap";
			this.colIUCap.Name = "colIUCap";
			this.ps.Links.AddRange(new object[]
			{
				this.link1
			});
			this.link1.ImageStream = (global::DevExpress.Utils.ImageCollectionStreamer)componentResourceManager.GetObject("link1.ImageStream");
			this.link1.PrintingSystem = this.ps;
			this.link1.CreateDetailArea += new global::DevExpress.XtraPrinting.CreateAreaEventHandler(this.link1_CreateDetailArea);
			componentResourceManager.ApplyResources(this.gridBand20, "gridBand20");
			this.gridBand20.Children.AddRange(new global::DevExpress.XtraGrid.Views.BandedGrid.GridBand[]
			{
				this.gridBand21,
				this.gridBand22
			});
			componentResourceManager.ApplyResources(this.gridBand21, "gridBand21");
			this.gridBand21.Columns.Add(this.bandedGridColumn1);
			this.gridBand21.Columns.Add(this.bandedGridColumn2);
			componentResourceManager.ApplyResources(this.bandedGridColumn1, "bandedGridColumn1");
			this.bandedGridColumn1.ColumnEdit = this.edTC;
			this.bandedGridColumn1.FieldName = "TCCooling";
			this.bandedGridColumn1.Name = "bandedGridColumn1";
			componentResourceManager.ApplyResources(this.bandedGridColumn2, "bandedGridColumn2");
			this.bandedGridColumn2.ColumnEdit = this.edSHC;
			this.bandedGridColumn2.FieldName = "SHCCooling";
			this.bandedGridColumn2.Name = "bandedGridColumn2";
			componentResourceManager.ApplyResources(this.gridBand22, "gridBand22");
			this.gridBand22.Columns.Add(this.bandedGridColumn3);
			componentResourceManager.ApplyResources(this.bandedGridColumn3, "bandedGridColumn3");
			this.bandedGridColumn3.ColumnEdit = this.edTCHeating;
			this.bandedGridColumn3.FieldName = "TCHeating";
			this.bandedGridColumn3.Name = "bandedGridColumn3";
			componentResourceManager.ApplyResources(this.button1, "button1");
			this.button1.Name = "button1";
			this.button1.Tag = "alwaysEnabled";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new global::System.EventHandler(this.button1_Click_1);
			componentResourceManager.ApplyResources(this.btnSkip, "btnSkip");
			this.btnSkip.Name = "btnSkip";
			this.btnSkip.UseVisualStyleBackColor = true;
			this.btnSkip.Click += new global::System.EventHandler(this.btnSkip_Click);
			componentResourceManager.ApplyResources(this.lbSuperlinkVersion, "lbSuperlinkVersion");
			this.lbSuperlinkVersion.Name = "lbSuperlinkVersion";
			this.panelDXWarning.Controls.Add(this.lbMissingSAFDXAirflow);
			componentResourceManager.ApplyResources(this.panelDXWarning, "panelDXWarning");
			this.panelDXWarning.Name = "panelDXWarning";
			this.lbMissingSAFDXAirflow.Appearance.ForeColor = global::System.Drawing.Color.Red;
			this.lbMissingSAFDXAirflow.Appearance.Options.UseForeColor = true;
			componentResourceManager.ApplyResources(this.lbMissingSAFDXAirflow, "lbMissingSAFDXAirflow");
			this.lbMissingSAFDXAirflow.Name = "lbMissingSAFDXAirflow";
			componentResourceManager.ApplyResources(this.btnImportexcel, "btnImportexcel");
			this.btnImportexcel.Name = "btnImportexcel";
			this.btnImportexcel.UseVisualStyleBackColor = true;
			this.btnImportexcel.Click += new global::System.EventHandler(this.btnImportExcel_Click);
			base.AcceptButton = this.btnSkip;
			componentResourceManager.ApplyResources(this, "$this");
			base.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			base.Controls.Add(this.btnImportexcel);
			base.Controls.Add(this.btnSkip);
			base.Controls.Add(this.panelDXWarning);
			base.Controls.Add(this.lbSuperlinkVersion);
			base.Controls.Add(this.gridControl1);
			base.Controls.Add(this.btnRearrange);
			base.Controls.Add(this.button2);
			base.Controls.Add(this.btnOk);
			base.Controls.Add(this.chkAutoPiping);
			base.Controls.Add(this.button1);
			base.Controls.Add(this.gcComponentSelect);
			base.Name = "frmComponentSelect";
			this.FormClosed += new global::System.Windows.Forms.FormClosedEventHandler(this.frmComponentSelect_FormClosed);
			base.Load += new global::System.EventHandler(this.frmComponentSelect_Load);
			base.Shown += new global::System.EventHandler(this.frmComponentSelect_Shown);
			((global::System.ComponentModel.ISupportInitialize)this.gcComponentSelect).EndInit();
			this.contextMenuStrip1.ResumeLayout(false);
			((global::System.ComponentModel.ISupportInitialize)this.gvComponentSelect).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.edUnitNo).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.edRoomName).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.edTC).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.edSHC).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.edTCHeating).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.comboType).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.comboFanSpeed).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.comboModels).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.comboQty).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.edSLAddress).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.edOUAddress).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.edIUAddress).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.dataSet1).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.dataTable8).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.dataTable1).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.gridControl1).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.bandedGridView1).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.ps).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.panelDXWarning).EndInit();
			this.panelDXWarning.ResumeLayout(false);
			this.panelDXWarning.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		private global::System.ComponentModel.IContainer components;

		private global::DevExpress.XtraGrid.GridControl gcComponentSelect;

		internal global::DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView gvComponentSelect;

		private global::DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colUnitNo;

		private global::DevExpress.XtraEditors.Repository.RepositoryItemTextEdit edUnitNo;

		private global::DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRoomName;

		private global::DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCoolingTC;

		private global::DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCoolingSHC;

		private global::DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHeatingTC;

		private global::DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colModelType;

		private global::DevExpress.XtraEditors.Repository.RepositoryItemComboBox comboType;

		private global::DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colModelName;

		private global::DevExpress.XtraEditors.Repository.RepositoryItemComboBox comboModels;

		private global::DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colQty;

		private global::DevExpress.XtraEditors.Repository.RepositoryItemComboBox comboQty;

		private global::DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSL;

		private global::DevExpress.XtraEditors.Repository.RepositoryItemTextEdit edSLAddress;

		private global::DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOUAddress;

		private global::DevExpress.XtraEditors.Repository.RepositoryItemTextEdit edOUAddress;

		private global::DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colIUAddress;

		private global::DevExpress.XtraEditors.Repository.RepositoryItemTextEdit edIUAddress;

		private global::DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand14;

		private global::DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand15;

		internal global::System.Data.DataSet dataSet1;

		private global::System.Data.DataTable dataTable8;

		private global::System.Data.DataColumn dataColumn34;

		private global::System.Data.DataColumn dataColumn35;

		private global::System.Data.DataColumn dataColumn36;

		private global::System.Data.DataColumn dataColumn37;

		private global::System.Data.DataColumn dataColumn38;

		private global::System.Data.DataColumn dataColumn39;

		private global::System.Data.DataColumn dataColumn40;

		private global::System.Data.DataColumn dataColumn41;

		private global::System.Data.DataColumn dataColumn42;

		private global::System.Data.DataColumn dataColumn43;

		private global::System.Data.DataColumn dataColumn44;

		private global::System.Data.DataColumn dataColumn45;

		private global::System.Data.DataColumn dataColumn57;

		private global::System.Data.DataColumn dataColumn1;

		private global::System.Data.DataColumn dataColumn2;

		private global::System.Data.DataColumn dataColumn3;

		private global::System.Data.DataColumn dataColumn4;

		private global::System.Data.DataColumn dataColumn5;

		private global::System.Data.DataColumn dataColumn6;

		private global::System.Data.DataColumn dataColumn7;

		private global::System.Data.DataColumn correctedTC;

		private global::System.Data.DataColumn correctedSHC;

		private global::System.Data.DataColumn correctedHeating;

		private global::System.Data.DataColumn oldOUAdd;

		private global::System.Data.DataColumn oldSLAdd;

		private global::System.Data.DataColumn dataColumn15;

		private global::System.Data.DataColumn dataColumn16;

		private global::System.Data.DataColumn dataColumn17;

		private global::System.Data.DataTable dataTable1;

		private global::System.Data.DataColumn dataColumn8;

		private global::System.Data.DataColumn dataColumn9;

		private global::System.Data.DataColumn dataColumn10;

		private global::System.Data.DataColumn dataColumn11;

		private global::System.Data.DataColumn dataColumn12;

		private global::System.Data.DataColumn dataColumn13;

		private global::System.Data.DataColumn dataColumn14;

		private global::DevExpress.XtraEditors.Repository.RepositoryItemTextEdit edRoomName;

		private global::DevExpress.XtraEditors.Repository.RepositoryItemTextEdit edTC;

		private global::DevExpress.XtraEditors.Repository.RepositoryItemTextEdit edSHC;

		private global::DevExpress.XtraEditors.Repository.RepositoryItemTextEdit edTCHeating;

		private global::System.Windows.Forms.Button btnOk;

		private global::System.Windows.Forms.CheckBox chkAutoPiping;

		private global::DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;

		private global::DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;

		private global::DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand3;

		private global::DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand4;

		private global::DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand5;

		private global::DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand6;

		private global::DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand19;

		private global::System.Windows.Forms.Button button2;

		private global::DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colInUse;

		private global::System.Windows.Forms.Button btnRearrange;

		private global::System.Windows.Forms.ContextMenuStrip contextMenuStrip1;

		private global::System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;

		private global::System.Windows.Forms.ToolStripMenuItem clearToolStripMenuItem;

		private global::DevExpress.XtraGrid.GridControl gridControl1;

		private global::DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView1;

		private global::DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand8;

		private global::DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand9;

		private global::DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand20;

		private global::DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand21;

		private global::DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand22;

		private global::DevExpress.XtraPrinting.Link link1;

		private global::DevExpress.XtraPrinting.PrintingSystem ps;

		private global::System.Windows.Forms.Button button1;

		internal global::System.Windows.Forms.Button btnSkip;

		private global::DevExpress.XtraEditors.Repository.RepositoryItemComboBox comboFanSpeed;

		private global::DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn ColFanSpeed;

		private global::DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRowType;

		private global::DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colID;

		private global::DevExpress.XtraEditors.LabelControl lbSuperlinkVersion;

		private global::DevExpress.XtraEditors.PanelControl panelDXWarning;

		private global::DevExpress.XtraEditors.LabelControl lbMissingSAFDXAirflow;

		private global::DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOrder;

		private global::DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand12;

		private global::DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand13;

		private global::DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCorrectedTC;

		private global::DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCorrectedSHC;

		private global::DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand17;

		private global::DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCorrectedHeating;

		private global::DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn1;

		private global::DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn2;

		private global::DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn3;

		private global::DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand7;

		private global::DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSortSL;

		private global::DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSortOU;

		private global::DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSL1;

		private global::DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOU;

		private global::DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand10;

		private global::DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand11;

		private global::DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTCCooling;

		private global::DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSHCCooling;

		private global::DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTCHeating;

		private global::DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colIUCap;

		private global::DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand16;

		internal global::System.Windows.Forms.Button btnImportexcel;
	}
}
