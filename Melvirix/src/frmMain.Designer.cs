namespace Melvirix
{
	partial class frmMain
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
			this.bar1 = new DevExpress.XtraBars.Bar();
			this.bar2 = new DevExpress.XtraBars.Bar();
			this.mnuFile = new DevExpress.XtraBars.BarSubItem();
			this.mnuEdit = new DevExpress.XtraBars.BarSubItem();
			this.mnuProject = new DevExpress.XtraBars.BarSubItem();
			this.mnuWindow = new DevExpress.XtraBars.BarSubItem();
			this.mnuSystems = new DevExpress.XtraBars.BarSubItem();
			this.mnuSystemBar = new DevExpress.XtraBars.BarButtonItem();
			this.mnuHelp = new DevExpress.XtraBars.BarSubItem();
			this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
			this.mnuOpen = new DevExpress.XtraBars.BarButtonItem();
			this.mnuSave = new DevExpress.XtraBars.BarButtonItem();
			this.mnuPrint = new DevExpress.XtraBars.BarButtonItem();
			this.mnuPrintSetup = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem14 = new DevExpress.XtraBars.BarButtonItem();
			this.mnuExit = new DevExpress.XtraBars.BarButtonItem();
			this.mnuMRU1 = new DevExpress.XtraBars.BarButtonItem();
			this.mnuMRU2 = new DevExpress.XtraBars.BarButtonItem();
			this.mnuMRU3 = new DevExpress.XtraBars.BarButtonItem();
			this.mnuMRU4 = new DevExpress.XtraBars.BarButtonItem();
			this.mnuMRU5 = new DevExpress.XtraBars.BarButtonItem();
			this.mnuMRU6 = new DevExpress.XtraBars.BarButtonItem();
			this.mnuMRU7 = new DevExpress.XtraBars.BarButtonItem();
			this.mnuMRU8 = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem12 = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem13 = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem7 = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem6 = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem8 = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem20 = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem17 = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem18 = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem5 = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem29 = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem21 = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem22 = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem23 = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem25 = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem24 = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem28 = new DevExpress.XtraBars.BarButtonItem();
			this.btnNewProject = new DevExpress.XtraBars.BarButtonItem();
			this.btnOpenProject = new DevExpress.XtraBars.BarButtonItem();
			this.btnSaveProject = new DevExpress.XtraBars.BarButtonItem();
			this.btnUndo = new DevExpress.XtraBars.BarButtonItem();
			this.btnRedo = new DevExpress.XtraBars.BarButtonItem();
			this.btnNewSystem = new DevExpress.XtraBars.BarButtonItem();
			this.gridControl1 = new DevExpress.XtraGrid.GridControl();
			this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colImageIndex = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
			this.dataSet1 = new System.Data.DataSet();
			this.dataTable1 = new System.Data.DataTable();
			this.dataColumn1 = new System.Data.DataColumn();
			this.dataColumn2 = new System.Data.DataColumn();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
			this.highHeadWarningControl1 = new Melvirix.Controls.HighHeadWarningControl();
			this.pipingLimitationControl1 = new Melvirix.Controls.PipingLimitationControl();
			((System.ComponentModel.ISupportInitialize)(this.dataSet1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
			this.SuspendLayout();
			// 
			// barManager1
			// 
			this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
			this.bar1,
			this.bar2});
			this.barManager1.Form = this;
			this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
			this.mnuFile,
			this.mnuEdit,
			this.mnuProject,
			this.mnuWindow,
			this.mnuSystems,
			this.mnuSystemBar,
			this.mnuHelp,
			this.barButtonItem3,
			this.mnuOpen,
			this.mnuSave,
			this.mnuPrint,
			this.mnuPrintSetup,
			this.barButtonItem14,
			this.mnuExit,
			this.mnuMRU1,
			this.mnuMRU2,
			this.mnuMRU3,
			this.mnuMRU4,
			this.mnuMRU5,
			this.mnuMRU6,
			this.mnuMRU7,
			this.mnuMRU8,
			this.barButtonItem12,
			this.barButtonItem13,
			this.barButtonItem4,
			this.barButtonItem7,
			this.barButtonItem6,
			this.barButtonItem8,
			this.barButtonItem20,
			this.barButtonItem17,
			this.barButtonItem18,
			this.barButtonItem5,
			this.barButtonItem29,
			this.barButtonItem21,
			this.barButtonItem22,
			this.barButtonItem23,
			this.barButtonItem25,
			this.barButtonItem24,
			this.barButtonItem28,
			this.btnNewProject,
			this.btnOpenProject,
			this.btnSaveProject,
			this.btnUndo,
			this.btnRedo,
			this.btnNewSystem});
			this.barManager1.MainMenu = this.bar1;
			// 
			// bar1
			// 
			this.bar1.BarName = "Main menu";
			this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
			this.bar1.AddItems(new DevExpress.XtraBars.BarItem[] {
			this.mnuFile,
			this.mnuEdit,
			this.mnuProject,
			this.mnuWindow,
			this.mnuHelp});
			// 
			// bar2
			// 
			this.bar2.BarName = "Tools";
			this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
			this.bar2.AddItems(new DevExpress.XtraBars.BarItem[] {
			this.btnNewProject,
			this.btnOpenProject,
			this.btnSaveProject,
			this.btnUndo,
			this.btnRedo,
			this.btnNewSystem});
			// 
			// mnuFile
			// 
			this.mnuFile.Name = "mnuFile";
			this.mnuFile.AddItems(new DevExpress.XtraBars.BarItem[] {
			this.barButtonItem3,
			this.mnuOpen,
			this.mnuSave,
			this.mnuPrint,
			this.mnuPrintSetup,
			this.barButtonItem14,
			this.mnuMRU1,
			this.mnuMRU2,
			this.mnuMRU3,
			this.mnuMRU4,
			this.mnuMRU5,
			this.mnuMRU6,
			this.mnuMRU7,
			this.mnuMRU8,
			this.mnuExit});
			// 
			// mnuEdit
			// 
			this.mnuEdit.Name = "mnuEdit";
			this.mnuEdit.AddItems(new DevExpress.XtraBars.BarItem[] {
			this.barButtonItem12,
			this.barButtonItem13});
			// 
			// mnuProject
			// 
			this.mnuProject.Name = "mnuProject";
			this.mnuProject.AddItems(new DevExpress.XtraBars.BarItem[] {
			this.barButtonItem4,
			this.mnuSystems,
			this.barButtonItem7,
			this.barButtonItem6,
			this.barButtonItem8,
			this.barButtonItem20,
			this.barButtonItem17,
			this.barButtonItem18,
			this.barButtonItem5,
			this.barButtonItem29});
			// 
			// mnuSystems
			// 
			this.mnuSystems.Name = "mnuSystems";
			// 
			// mnuSystemBar
			// 
			this.mnuSystemBar.Name = "mnuSystemBar";
			this.mnuSystemBar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuSystemBar_Click);
			// 
			// mnuWindow
			// 
			this.mnuWindow.Name = "mnuWindow";
			this.mnuWindow.AddItems(new DevExpress.XtraBars.BarItem[] {
			this.barButtonItem21,
			this.barButtonItem22,
			this.barButtonItem23,
			this.barButtonItem25,
			this.barButtonItem24,
			this.mnuSystemBar});
			// 
			// mnuHelp
			// 
			this.mnuHelp.Name = "mnuHelp";
			this.mnuHelp.AddItems(new DevExpress.XtraBars.BarItem[] {
			this.barButtonItem28});
			// 
			// barButtonItem3
			// 
			this.barButtonItem3.Name = "barButtonItem3";
			this.barButtonItem3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem3_ItemClick);
			// 
			// mnuOpen
			// 
			this.mnuOpen.Name = "mnuOpen";
			this.mnuOpen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuOpen_ItemClick);
			// 
			// mnuSave
			// 
			this.mnuSave.Name = "mnuSave";
			this.mnuSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuSave_ItemClick);
			// 
			// mnuPrint
			// 
			this.mnuPrint.Name = "mnuPrint";
			this.mnuPrint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuPrint_ItemClick);
			// 
			// mnuPrintSetup
			// 
			this.mnuPrintSetup.Name = "mnuPrintSetup";
			this.mnuPrintSetup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuPrintSetup_ItemClick);
			// 
			// barButtonItem14
			// 
			this.barButtonItem14.Name = "barButtonItem14";
			this.barButtonItem14.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem14_ItemClick);
			this.barButtonItem14.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem14_ItemClick_1);
			// 
			// mnuExit
			// 
			this.mnuExit.Name = "mnuExit";
			this.mnuExit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuExit_ItemClick);
			// 
			// mnuMRU1
			// 
			this.mnuMRU1.Name = "mnuMRU1";
			this.mnuMRU1.Tag = 0;
			this.mnuMRU1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuMRU_ItemClick);
			// 
			// mnuMRU2
			// 
			this.mnuMRU2.Name = "mnuMRU2";
			this.mnuMRU2.Tag = 1;
			this.mnuMRU2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuMRU_ItemClick);
			// 
			// mnuMRU3
			// 
			this.mnuMRU3.Name = "mnuMRU3";
			this.mnuMRU3.Tag = 2;
			this.mnuMRU3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuMRU_ItemClick);
			// 
			// mnuMRU4
			// 
			this.mnuMRU4.Name = "mnuMRU4";
			this.mnuMRU4.Tag = 3;
			this.mnuMRU4.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuMRU_ItemClick);
			// 
			// mnuMRU5
			// 
			this.mnuMRU5.Name = "mnuMRU5";
			this.mnuMRU5.Tag = 4;
			this.mnuMRU5.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuMRU_ItemClick);
			// 
			// mnuMRU6
			// 
			this.mnuMRU6.Name = "mnuMRU6";
			this.mnuMRU6.Tag = 5;
			this.mnuMRU6.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuMRU_ItemClick);
			// 
			// mnuMRU7
			// 
			this.mnuMRU7.Name = "mnuMRU7";
			this.mnuMRU7.Tag = 6;
			this.mnuMRU7.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuMRU_ItemClick);
			// 
			// mnuMRU8
			// 
			this.mnuMRU8.Name = "mnuMRU8";
			this.mnuMRU8.Tag = 7;
			this.mnuMRU8.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuMRU_ItemClick);
			// 
			// barButtonItem12
			// 
			this.barButtonItem12.Name = "barButtonItem12";
			this.barButtonItem12.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem12_ItemClick);
			// 
			// barButtonItem13
			// 
			this.barButtonItem13.Name = "barButtonItem13";
			this.barButtonItem13.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem13_ItemClick);
			// 
			// barButtonItem4
			// 
			this.barButtonItem4.Name = "barButtonItem4";
			this.barButtonItem4.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem4_ItemClick);
			// 
			// barButtonItem7
			// 
			this.barButtonItem7.Name = "barButtonItem7";
			this.barButtonItem7.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem7_ItemClick);
			// 
			// barButtonItem6
			// 
			this.barButtonItem6.Name = "barButtonItem6";
			this.barButtonItem6.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem6_ItemClick);
			// 
			// barButtonItem8
			// 
			this.barButtonItem8.Name = "barButtonItem8";
			this.barButtonItem8.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem8_ItemClick);
			// 
			// barButtonItem20
			// 
			this.barButtonItem20.Name = "barButtonItem20";
			this.barButtonItem20.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem20_ItemClick);
			// 
			// barButtonItem17
			// 
			this.barButtonItem17.Name = "barButtonItem17";
			this.barButtonItem17.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem17_ItemClick);
			// 
			// barButtonItem18
			// 
			this.barButtonItem18.Name = "barButtonItem18";
			this.barButtonItem18.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem18_ItemClick);
			// 
			// barButtonItem5
			// 
			this.barButtonItem5.Name = "barButtonItem5";
			this.barButtonItem5.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem5_ItemClick);
			// 
			// barButtonItem29
			// 
			this.barButtonItem29.Name = "barButtonItem29";
			this.barButtonItem29.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem29_ItemClick);
			// 
			// barButtonItem21
			// 
			this.barButtonItem21.Name = "barButtonItem21";
			this.barButtonItem21.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem21_ItemClick);
			// 
			// barButtonItem22
			// 
			this.barButtonItem22.Name = "barButtonItem22";
			this.barButtonItem22.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem22_ItemClick);
			// 
			// barButtonItem23
			// 
			this.barButtonItem23.Name = "barButtonItem23";
			this.barButtonItem23.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem23_ItemClick);
			// 
			// barButtonItem25
			// 
			this.barButtonItem25.Name = "barButtonItem25";
			this.barButtonItem25.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem25_ItemClick);
			// 
			// barButtonItem24
			// 
			this.barButtonItem24.Name = "barButtonItem24";
			this.barButtonItem24.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem24_ItemClick);
			// 
			// barButtonItem28
			// 
			this.barButtonItem28.Name = "barButtonItem28";
			this.barButtonItem28.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem28_ItemClick);
			// 
			// btnNewProject
			// 
			this.btnNewProject.Name = "btnNewProject";
			this.btnNewProject.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnNewProject_ItemClick);
			// 
			// btnOpenProject
			// 
			this.btnOpenProject.Name = "btnOpenProject";
			this.btnOpenProject.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnOpenProject_ItemClick);
			// 
			// btnSaveProject
			// 
			this.btnSaveProject.Name = "btnSaveProject";
			this.btnSaveProject.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSaveProject_ItemClick);
			// 
			// btnUndo
			// 
			this.btnUndo.Name = "btnUndo";
			this.btnUndo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnUndo_ItemClick);
			// 
			// btnRedo
			// 
			this.btnRedo.Name = "btnRedo";
			this.btnRedo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRedo_ItemClick);
			// 
			// btnNewSystem
			// 
			this.btnNewSystem.Name = "btnNewSystem";
			this.btnNewSystem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnNewSystem_ItemClick);
			// 
			// gridControl1
			// 
			this.gridControl1.DataMember = "Cautions";
			this.gridControl1.DataSource = this.dataSet1;
			this.gridControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.gridControl1.MainView = this.gridView1;
			this.gridControl1.Name = "gridControl1";
			this.gridControl1.Size = new System.Drawing.Size(1016, 120);
			this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.gridView1});
			// 
			// gridView1
			// 
			this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.colImageIndex,
			this.colDescription});
			this.gridView1.GridControl = this.gridControl1;
			this.gridView1.OptionsBehavior.Editable = false;
			this.gridView1.Name = "gridView1";
			// 
			// colImageIndex
			// 
			this.colImageIndex.ColumnEdit = this.repositoryItemImageComboBox1;
			this.colImageIndex.FieldName = "ImageIndex";
			this.colImageIndex.Name = "colImageIndex";
			this.colImageIndex.Visible = true;
			this.colImageIndex.VisibleIndex = 0;
			this.colImageIndex.Width = 24;
			// 
			// repositoryItemImageComboBox1
			// 
			this.repositoryItemImageComboBox1.SmallImages = this.imageList1;
			// 
			// colDescription
			// 
			this.colDescription.FieldName = "Description";
			this.colDescription.Name = "colDescription";
			this.colDescription.Visible = true;
			this.colDescription.VisibleIndex = 1;
			// 
			// dataSet1
			// 
			this.dataSet1.DataSetName = "Cautions";
			this.dataSet1.Tables.AddRange(new System.Data.DataTable[] {
			this.dataTable1});
			// 
			// dataTable1
			// 
			this.dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
			this.dataColumn1,
			this.dataColumn2});
			this.dataTable1.TableName = "Cautions";
			// 
			// dataColumn1
			// 
			this.dataColumn1.ColumnName = "ImageIndex";
			this.dataColumn1.DataType = typeof(int);
			// 
			// dataColumn2
			// 
			this.dataColumn2.ColumnName = "Description";
			// 
			// imageList1
			// 
			this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
			// blank placeholder icons, one for each TError.ImageIndex (0 to 9)
			for (int i = 0; i < 10; i++)
				this.imageList1.Images.Add(new System.Drawing.Bitmap(16, 16));
			// 
			// highHeadWarningControl1
			// 
			this.highHeadWarningControl1.Dock = System.Windows.Forms.DockStyle.Top;
			this.highHeadWarningControl1.Name = "highHeadWarningControl1";
			this.highHeadWarningControl1.Size = new System.Drawing.Size(1016, 40);
			this.highHeadWarningControl1.Visible = false;
			// 
			// pipingLimitationControl1
			// 
			this.pipingLimitationControl1.Name = "pipingLimitationControl1";
			this.pipingLimitationControl1.Visible = false;
			// 
			// frmMain
			// 
			this.ClientSize = new System.Drawing.Size(1016, 700);
			this.Controls.Add(this.highHeadWarningControl1);
			this.Controls.Add(this.pipingLimitationControl1);
			this.Controls.Add(this.gridControl1);
			this.IsMdiContainer = true;
			this.KeyPreview = true;
			this.Name = "frmMain";
			this.Text = "Melvirix";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.MdiChildActivate += new System.EventHandler(this.frmMain_MdiChildActivate);
			this.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.frmMain_GiveFeedback);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMain_KeyDown);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmMain_KeyUp);
			((System.ComponentModel.ISupportInitialize)(this.dataSet1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
			this.ResumeLayout(false);
		}

		private DevExpress.XtraBars.BarManager barManager1;
		private DevExpress.XtraBars.Bar bar1;
		private DevExpress.XtraBars.Bar bar2;
		private DevExpress.XtraBars.BarSubItem mnuFile;
		private DevExpress.XtraBars.BarSubItem mnuEdit;
		private DevExpress.XtraBars.BarSubItem mnuProject;
		private DevExpress.XtraBars.BarSubItem mnuWindow;
		private DevExpress.XtraBars.BarSubItem mnuSystems;
		private DevExpress.XtraBars.BarButtonItem mnuSystemBar;
		private DevExpress.XtraBars.BarSubItem mnuHelp;
		private DevExpress.XtraBars.BarButtonItem barButtonItem3;
		private DevExpress.XtraBars.BarButtonItem mnuOpen;
		private DevExpress.XtraBars.BarButtonItem mnuSave;
		private DevExpress.XtraBars.BarButtonItem mnuPrint;
		private DevExpress.XtraBars.BarButtonItem mnuPrintSetup;
		private DevExpress.XtraBars.BarButtonItem barButtonItem14;
		private DevExpress.XtraBars.BarButtonItem mnuExit;
		private DevExpress.XtraBars.BarButtonItem mnuMRU1;
		private DevExpress.XtraBars.BarButtonItem mnuMRU2;
		private DevExpress.XtraBars.BarButtonItem mnuMRU3;
		private DevExpress.XtraBars.BarButtonItem mnuMRU4;
		private DevExpress.XtraBars.BarButtonItem mnuMRU5;
		private DevExpress.XtraBars.BarButtonItem mnuMRU6;
		private DevExpress.XtraBars.BarButtonItem mnuMRU7;
		private DevExpress.XtraBars.BarButtonItem mnuMRU8;
		private DevExpress.XtraBars.BarButtonItem barButtonItem12;
		private DevExpress.XtraBars.BarButtonItem barButtonItem13;
		private DevExpress.XtraBars.BarButtonItem barButtonItem4;
		private DevExpress.XtraBars.BarButtonItem barButtonItem7;
		private DevExpress.XtraBars.BarButtonItem barButtonItem6;
		private DevExpress.XtraBars.BarButtonItem barButtonItem8;
		private DevExpress.XtraBars.BarButtonItem barButtonItem20;
		private DevExpress.XtraBars.BarButtonItem barButtonItem17;
		private DevExpress.XtraBars.BarButtonItem barButtonItem18;
		private DevExpress.XtraBars.BarButtonItem barButtonItem5;
		private DevExpress.XtraBars.BarButtonItem barButtonItem29;
		private DevExpress.XtraBars.BarButtonItem barButtonItem21;
		private DevExpress.XtraBars.BarButtonItem barButtonItem22;
		private DevExpress.XtraBars.BarButtonItem barButtonItem23;
		private DevExpress.XtraBars.BarButtonItem barButtonItem25;
		private DevExpress.XtraBars.BarButtonItem barButtonItem24;
		private DevExpress.XtraBars.BarButtonItem barButtonItem28;
		private DevExpress.XtraBars.BarButtonItem btnNewProject;
		private DevExpress.XtraBars.BarButtonItem btnOpenProject;
		private DevExpress.XtraBars.BarButtonItem btnSaveProject;
		private DevExpress.XtraBars.BarButtonItem btnUndo;
		private DevExpress.XtraBars.BarButtonItem btnRedo;
		private DevExpress.XtraBars.BarButtonItem btnNewSystem;
		private DevExpress.XtraGrid.GridControl gridControl1;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
		private DevExpress.XtraGrid.Columns.GridColumn colImageIndex;
		private DevExpress.XtraGrid.Columns.GridColumn colDescription;
		private System.Data.DataSet dataSet1;
		private System.Data.DataTable dataTable1;
		private System.Data.DataColumn dataColumn1;
		private System.Data.DataColumn dataColumn2;
		private System.Windows.Forms.ImageList imageList1;
		private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
		private Melvirix.Controls.HighHeadWarningControl highHeadWarningControl1;
		private Melvirix.Controls.PipingLimitationControl pipingLimitationControl1;
	}
}
