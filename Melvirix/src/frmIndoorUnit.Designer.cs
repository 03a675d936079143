namespace Melvirix
{
	partial class frmIndoorUnit
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmIndoorUnit));
			this.lbIndoorUnitNo = new System.Windows.Forms.Label();
			this.grpUnitInfo = new System.Windows.Forms.GroupBox();
			this.lbModelType = new System.Windows.Forms.Label();
			this.cboModelType = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lbModelName = new System.Windows.Forms.Label();
			this.cboModelName = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lbFanSpeed = new System.Windows.Forms.Label();
			this.cboFanSpeed = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lbRoomName = new System.Windows.Forms.Label();
			this.tbRoomname = new System.Windows.Forms.TextBox();
			this.label19 = new System.Windows.Forms.Label();
			this.tbAirflow = new System.Windows.Forms.TextBox();
			this.label20 = new System.Windows.Forms.Label();
			this.pbAirflowWarn = new System.Windows.Forms.PictureBox();
			this.grpRequiredCapacity = new System.Windows.Forms.GroupBox();
			this.lbTotalCooling = new System.Windows.Forms.Label();
			this.tbTotalCooling = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.picTCWarning = new System.Windows.Forms.PictureBox();
			this.lbSenCooling = new System.Windows.Forms.Label();
			this.tbSensCooling = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.picSCWarning = new System.Windows.Forms.PictureBox();
			this.lbHeating = new System.Windows.Forms.Label();
			this.tbTotalHeating = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.picTHWarning = new System.Windows.Forms.PictureBox();
			this.btnSetRequirements = new DevExpress.XtraEditors.SimpleButton();
			this.grpCapacity = new System.Windows.Forms.GroupBox();
			this.label15 = new System.Windows.Forms.Label();
			this.lbCapCooling = new System.Windows.Forms.Label();
			this.lbCapHeating = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.lbNomCooling = new System.Windows.Forms.Label();
			this.lbNomHeating = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.lbCoolingCapability = new System.Windows.Forms.Label();
			this.lbHeatingCapability = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.lbActualCooling = new System.Windows.Forms.Label();
			this.lbActualHeating = new System.Windows.Forms.Label();
			this.lbSound = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.lbSoundPressureLevel = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.rdoAboveOU = new System.Windows.Forms.RadioButton();
			this.rdoBelowOU = new System.Windows.Forms.RadioButton();
			this.tbMeters = new DevExpress.XtraEditors.TextEdit();
			this.lbMeters = new System.Windows.Forms.Label();
			this.picHeightWarning = new System.Windows.Forms.PictureBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.tbPipeFromComponent = new DevExpress.XtraEditors.TextEdit();
			this.label13 = new System.Windows.Forms.Label();
			this.picLengthWarning = new System.Windows.Forms.PictureBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.tbNoOfBends = new System.Windows.Forms.TextBox();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.chkPanel = new DevExpress.XtraEditors.CheckEdit();
			this.label14 = new System.Windows.Forms.Label();
			this.comboPanelModel = new System.Windows.Forms.ComboBox();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.label16 = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.groupHRV = new System.Windows.Forms.GroupBox();
			this.label18 = new System.Windows.Forms.Label();
			this.cboHRV = new DevExpress.XtraEditors.ComboBoxEdit();
			this.btnHRVDetails = new DevExpress.XtraEditors.SimpleButton();
			this.groupAddress = new System.Windows.Forms.GroupBox();
			this.lbIUAddress = new System.Windows.Forms.Label();
			this.tbIUAddress = new System.Windows.Forms.TextBox();
			this.picIUWarning = new System.Windows.Forms.PictureBox();
			this.lbSLNo = new System.Windows.Forms.Label();
			this.lbOUAddress = new System.Windows.Forms.Label();
			this.groupBoxMasterSlave = new System.Windows.Forms.GroupBox();
			this.chkEnableMasterSlave = new DevExpress.XtraEditors.CheckEdit();
			this.chkMasterIU = new DevExpress.XtraEditors.CheckEdit();
			this.label17 = new System.Windows.Forms.Label();
			this.tbMasterIUAddress = new System.Windows.Forms.TextBox();
			this.lbSub = new System.Windows.Forms.Label();
			this.groupOptionalParts = new System.Windows.Forms.GroupBox();
			this.groupSelectedOptionalParts = new System.Windows.Forms.GroupBox();
			this.btnPDF = new System.Windows.Forms.Button();
			this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.gridControl1 = new DevExpress.XtraGrid.GridControl();
			this.bsOptionalParts = new System.Windows.Forms.BindingSource(this.components);
			this.menuOptionalParts = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.menuItemViewOptionalPartTech = new System.Windows.Forms.ToolStripMenuItem();
			this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colModel = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
			this.gridControl2 = new DevExpress.XtraGrid.GridControl();
			this.bsSelectedParts = new System.Windows.Forms.BindingSource(this.components);
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colSelectedModel = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemMemoEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
			this.grpUnitInfo.SuspendLayout();
			this.grpRequiredCapacity.SuspendLayout();
			this.grpCapacity.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.groupHRV.SuspendLayout();
			this.groupAddress.SuspendLayout();
			this.groupBoxMasterSlave.SuspendLayout();
			this.groupOptionalParts.SuspendLayout();
			this.groupSelectedOptionalParts.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cboModelType.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cboModelName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cboFanSpeed.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbMeters.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbPipeFromComponent.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkPanel.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cboHRV.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkEnableMasterSlave.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkMasterIU.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbAirflowWarn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picTCWarning)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picSCWarning)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picTHWarning)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picHeightWarning)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picLengthWarning)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picIUWarning)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsOptionalParts)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsSelectedParts)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit2)).BeginInit();
			this.menuOptionalParts.SuspendLayout();
			this.contextMenuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// lbIndoorUnitNo
			// 
			this.lbIndoorUnitNo.AutoSize = true;
			this.lbIndoorUnitNo.Location = new System.Drawing.Point(8, 9);
			this.lbIndoorUnitNo.Name = "lbIndoorUnitNo";
			this.lbIndoorUnitNo.Size = new System.Drawing.Size(15, 13);
			this.lbIndoorUnitNo.TabIndex = 0;
			this.lbIndoorUnitNo.Text = "1.";
			// 
			// grpUnitInfo
			// 
			this.grpUnitInfo.Controls.Add(this.lbModelType);
			this.grpUnitInfo.Controls.Add(this.cboModelType);
			this.grpUnitInfo.Controls.Add(this.lbModelName);
			this.grpUnitInfo.Controls.Add(this.cboModelName);
			this.grpUnitInfo.Controls.Add(this.lbFanSpeed);
			this.grpUnitInfo.Controls.Add(this.cboFanSpeed);
			this.grpUnitInfo.Controls.Add(this.lbRoomName);
			this.grpUnitInfo.Controls.Add(this.tbRoomname);
			this.grpUnitInfo.Controls.Add(this.label19);
			this.grpUnitInfo.Controls.Add(this.tbAirflow);
			this.grpUnitInfo.Controls.Add(this.label20);
			this.grpUnitInfo.Controls.Add(this.pbAirflowWarn);
			this.grpUnitInfo.Location = new System.Drawing.Point(8, 28);
			this.grpUnitInfo.Name = "grpUnitInfo";
			this.grpUnitInfo.Size = new System.Drawing.Size(470, 100);
			this.grpUnitInfo.TabIndex = 1;
			this.grpUnitInfo.TabStop = false;
			this.grpUnitInfo.Text = "Indoor Unit";
			// 
			// lbModelType
			// 
			this.lbModelType.AutoSize = true;
			this.lbModelType.Location = new System.Drawing.Point(8, 22);
			this.lbModelType.Name = "lbModelType";
			this.lbModelType.Size = new System.Drawing.Size(61, 13);
			this.lbModelType.TabIndex = 2;
			this.lbModelType.Text = "Model Type";
			// 
			// cboModelType
			// 
			this.cboModelType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cboModelType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cboModelType.Location = new System.Drawing.Point(90, 19);
			this.cboModelType.Name = "cboModelType";
			this.cboModelType.Size = new System.Drawing.Size(150, 20);
			this.cboModelType.TabIndex = 3;
			this.cboModelType.SelectedIndexChanged += new System.EventHandler(this.cboModelType_SelectedIndexChanged);
			// 
			// lbModelName
			// 
			this.lbModelName.AutoSize = true;
			this.lbModelName.Location = new System.Drawing.Point(8, 48);
			this.lbModelName.Name = "lbModelName";
			this.lbModelName.Size = new System.Drawing.Size(64, 13);
			this.lbModelName.TabIndex = 4;
			this.lbModelName.Text = "Model Name";
			// 
			// cboModelName
			// 
			this.cboModelName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cboModelName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cboModelName.Location = new System.Drawing.Point(90, 45);
			this.cboModelName.Name = "cboModelName";
			this.cboModelName.Size = new System.Drawing.Size(150, 20);
			this.cboModelName.TabIndex = 5;
			this.cboModelName.SelectedIndexChanged += new System.EventHandler(this.cboModelName_SelectedIndexChanged);
			// 
			// lbFanSpeed
			// 
			this.lbFanSpeed.AutoSize = true;
			this.lbFanSpeed.Location = new System.Drawing.Point(8, 74);
			this.lbFanSpeed.Name = "lbFanSpeed";
			this.lbFanSpeed.Size = new System.Drawing.Size(57, 13);
			this.lbFanSpeed.TabIndex = 6;
			this.lbFanSpeed.Text = "Fan Speed";
			// 
			// cboFanSpeed
			// 
			this.cboFanSpeed.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cboFanSpeed.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cboFanSpeed.Location = new System.Drawing.Point(90, 71);
			this.cboFanSpeed.Name = "cboFanSpeed";
			this.cboFanSpeed.Size = new System.Drawing.Size(150, 20);
			this.cboFanSpeed.TabIndex = 7;
			this.cboFanSpeed.SelectedIndexChanged += new System.EventHandler(this.cboFanSpeed_SelectedIndexChanged);
			// 
			// lbRoomName
			// 
			this.lbRoomName.AutoSize = true;
			this.lbRoomName.Location = new System.Drawing.Point(250, 22);
			this.lbRoomName.Name = "lbRoomName";
			this.lbRoomName.Size = new System.Drawing.Size(66, 13);
			this.lbRoomName.TabIndex = 8;
			this.lbRoomName.Text = "Room Name";
			// 
			// tbRoomname
			// 
			this.tbRoomname.Location = new System.Drawing.Point(330, 19);
			this.tbRoomname.Name = "tbRoomname";
			this.tbRoomname.Size = new System.Drawing.Size(130, 20);
			this.tbRoomname.TabIndex = 9;
			this.tbRoomname.TextChanged += new System.EventHandler(this.tbRoomname_TextChanged);
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(250, 48);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(40, 13);
			this.label19.TabIndex = 10;
			this.label19.Text = "Airflow";
			// 
			// tbAirflow
			// 
			this.tbAirflow.Location = new System.Drawing.Point(330, 45);
			this.tbAirflow.Name = "tbAirflow";
			this.tbAirflow.Size = new System.Drawing.Size(80, 20);
			this.tbAirflow.TabIndex = 11;
			this.tbAirflow.TextChanged += new System.EventHandler(this.tbAirflow_TextChanged);
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(413, 48);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(31, 13);
			this.label20.TabIndex = 12;
			this.label20.Text = "m3/h";
			// 
			// pbAirflowWarn
			// 
			this.pbAirflowWarn.Location = new System.Drawing.Point(445, 45);
			this.pbAirflowWarn.Name = "pbAirflowWarn";
			this.pbAirflowWarn.Size = new System.Drawing.Size(16, 16);
			this.pbAirflowWarn.TabIndex = 13;
			this.pbAirflowWarn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pbAirflowWarn.TabStop = false;
			this.pbAirflowWarn.Visible = false;
			// 
			// grpRequiredCapacity
			// 
			this.grpRequiredCapacity.Controls.Add(this.lbTotalCooling);
			this.grpRequiredCapacity.Controls.Add(this.tbTotalCooling);
			this.grpRequiredCapacity.Controls.Add(this.label1);
			this.grpRequiredCapacity.Controls.Add(this.picTCWarning);
			this.grpRequiredCapacity.Controls.Add(this.lbSenCooling);
			this.grpRequiredCapacity.Controls.Add(this.tbSensCooling);
			this.grpRequiredCapacity.Controls.Add(this.label2);
			this.grpRequiredCapacity.Controls.Add(this.picSCWarning);
			this.grpRequiredCapacity.Controls.Add(this.lbHeating);
			this.grpRequiredCapacity.Controls.Add(this.tbTotalHeating);
			this.grpRequiredCapacity.Controls.Add(this.label4);
			this.grpRequiredCapacity.Controls.Add(this.picTHWarning);
			this.grpRequiredCapacity.Controls.Add(this.btnSetRequirements);
			this.grpRequiredCapacity.Location = new System.Drawing.Point(8, 132);
			this.grpRequiredCapacity.Name = "grpRequiredCapacity";
			this.grpRequiredCapacity.Size = new System.Drawing.Size(230, 126);
			this.grpRequiredCapacity.TabIndex = 14;
			this.grpRequiredCapacity.TabStop = false;
			this.grpRequiredCapacity.Text = "Required Capacity";
			// 
			// lbTotalCooling
			// 
			this.lbTotalCooling.AutoSize = true;
			this.lbTotalCooling.Location = new System.Drawing.Point(6, 22);
			this.lbTotalCooling.Name = "lbTotalCooling";
			this.lbTotalCooling.Size = new System.Drawing.Size(69, 13);
			this.lbTotalCooling.TabIndex = 15;
			this.lbTotalCooling.Text = "Total Cooling";
			// 
			// tbTotalCooling
			// 
			this.tbTotalCooling.Location = new System.Drawing.Point(110, 19);
			this.tbTotalCooling.Name = "tbTotalCooling";
			this.tbTotalCooling.Size = new System.Drawing.Size(60, 20);
			this.tbTotalCooling.TabIndex = 16;
			this.tbTotalCooling.TextChanged += new System.EventHandler(this.tbTotalCooling_TextChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(173, 22);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(24, 13);
			this.label1.TabIndex = 17;
			this.label1.Text = "kW";
			// 
			// picTCWarning
			// 
			this.picTCWarning.Location = new System.Drawing.Point(205, 19);
			this.picTCWarning.Name = "picTCWarning";
			this.picTCWarning.Size = new System.Drawing.Size(16, 16);
			this.picTCWarning.TabIndex = 18;
			this.picTCWarning.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picTCWarning.TabStop = false;
			this.picTCWarning.Visible = false;
			// 
			// lbSenCooling
			// 
			this.lbSenCooling.AutoSize = true;
			this.lbSenCooling.Location = new System.Drawing.Point(6, 48);
			this.lbSenCooling.Name = "lbSenCooling";
			this.lbSenCooling.Size = new System.Drawing.Size(85, 13);
			this.lbSenCooling.TabIndex = 19;
			this.lbSenCooling.Text = "Sensible Cooling";
			// 
			// tbSensCooling
			// 
			this.tbSensCooling.Location = new System.Drawing.Point(110, 45);
			this.tbSensCooling.Name = "tbSensCooling";
			this.tbSensCooling.Size = new System.Drawing.Size(60, 20);
			this.tbSensCooling.TabIndex = 20;
			this.tbSensCooling.TextChanged += new System.EventHandler(this.tbSensCooling_TextChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(173, 48);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(24, 13);
			this.label2.TabIndex = 21;
			this.label2.Text = "kW";
			// 
			// picSCWarning
			// 
			this.picSCWarning.Location = new System.Drawing.Point(205, 45);
			this.picSCWarning.Name = "picSCWarning";
			this.picSCWarning.Size = new System.Drawing.Size(16, 16);
			this.picSCWarning.TabIndex = 22;
			this.picSCWarning.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picSCWarning.TabStop = false;
			this.picSCWarning.Visible = false;
			// 
			// lbHeating
			// 
			this.lbHeating.AutoSize = true;
			this.lbHeating.Location = new System.Drawing.Point(6, 74);
			this.lbHeating.Name = "lbHeating";
			this.lbHeating.Size = new System.Drawing.Size(44, 13);
			this.lbHeating.TabIndex = 23;
			this.lbHeating.Text = "Heating";
			// 
			// tbTotalHeating
			// 
			this.tbTotalHeating.Location = new System.Drawing.Point(110, 71);
			this.tbTotalHeating.Name = "tbTotalHeating";
			this.tbTotalHeating.Size = new System.Drawing.Size(60, 20);
			this.tbTotalHeating.TabIndex = 24;
			this.tbTotalHeating.TextChanged += new System.EventHandler(this.tbTotalHeating_TextChanged);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(173, 74);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(24, 13);
			this.label4.TabIndex = 25;
			this.label4.Text = "kW";
			// 
			// picTHWarning
			// 
			this.picTHWarning.Location = new System.Drawing.Point(205, 71);
			this.picTHWarning.Name = "picTHWarning";
			this.picTHWarning.Size = new System.Drawing.Size(16, 16);
			this.picTHWarning.TabIndex = 26;
			this.picTHWarning.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picTHWarning.TabStop = false;
			this.picTHWarning.Visible = false;
			// 
			// btnSetRequirements
			// 
			this.btnSetRequirements.Location = new System.Drawing.Point(70, 97);
			this.btnSetRequirements.Name = "btnSetRequirements";
			this.btnSetRequirements.Size = new System.Drawing.Size(150, 23);
			this.btnSetRequirements.TabIndex = 27;
			this.btnSetRequirements.Text = "Group Requirements";
			this.btnSetRequirements.Click += new System.EventHandler(this.btnSetRequirements_Click);
			// 
			// grpCapacity
			// 
			this.grpCapacity.Controls.Add(this.label15);
			this.grpCapacity.Controls.Add(this.lbCapCooling);
			this.grpCapacity.Controls.Add(this.lbCapHeating);
			this.grpCapacity.Controls.Add(this.label3);
			this.grpCapacity.Controls.Add(this.label10);
			this.grpCapacity.Controls.Add(this.label8);
			this.grpCapacity.Controls.Add(this.label5);
			this.grpCapacity.Controls.Add(this.lbNomCooling);
			this.grpCapacity.Controls.Add(this.lbNomHeating);
			this.grpCapacity.Controls.Add(this.label11);
			this.grpCapacity.Controls.Add(this.label6);
			this.grpCapacity.Controls.Add(this.lbCoolingCapability);
			this.grpCapacity.Controls.Add(this.lbHeatingCapability);
			this.grpCapacity.Controls.Add(this.label12);
			this.grpCapacity.Controls.Add(this.label7);
			this.grpCapacity.Controls.Add(this.lbActualCooling);
			this.grpCapacity.Controls.Add(this.lbActualHeating);
			this.grpCapacity.Controls.Add(this.lbSound);
			this.grpCapacity.Controls.Add(this.label9);
			this.grpCapacity.Controls.Add(this.lbSoundPressureLevel);
			this.grpCapacity.Location = new System.Drawing.Point(246, 132);
			this.grpCapacity.Name = "grpCapacity";
			this.grpCapacity.Size = new System.Drawing.Size(232, 126);
			this.grpCapacity.TabIndex = 28;
			this.grpCapacity.TabStop = false;
			this.grpCapacity.Text = "Capacity";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(6, 16);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(48, 13);
			this.label15.TabIndex = 29;
			this.label15.Text = "Capacity";
			// 
			// lbCapCooling
			// 
			this.lbCapCooling.AutoSize = true;
			this.lbCapCooling.Location = new System.Drawing.Point(70, 16);
			this.lbCapCooling.Name = "lbCapCooling";
			this.lbCapCooling.Size = new System.Drawing.Size(42, 13);
			this.lbCapCooling.TabIndex = 30;
			this.lbCapCooling.Text = "Cooling";
			// 
			// lbCapHeating
			// 
			this.lbCapHeating.AutoSize = true;
			this.lbCapHeating.Location = new System.Drawing.Point(172, 16);
			this.lbCapHeating.Name = "lbCapHeating";
			this.lbCapHeating.Size = new System.Drawing.Size(44, 13);
			this.lbCapHeating.TabIndex = 31;
			this.lbCapHeating.Text = "Heating";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(70, 30);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(53, 13);
			this.label3.TabIndex = 32;
			this.label3.ForeColor = System.Drawing.Color.Gray;
			this.label3.Text = "TC / SHC";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(172, 30);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(21, 13);
			this.label10.TabIndex = 33;
			this.label10.ForeColor = System.Drawing.Color.Gray;
			this.label10.Text = "TC";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(6, 46);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(45, 13);
			this.label8.TabIndex = 34;
			this.label8.Text = "Nominal";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(62, 46);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(10, 13);
			this.label5.TabIndex = 35;
			this.label5.Text = ":";
			// 
			// lbNomCooling
			// 
			this.lbNomCooling.AutoSize = true;
			this.lbNomCooling.Location = new System.Drawing.Point(70, 46);
			this.lbNomCooling.Name = "lbNomCooling";
			this.lbNomCooling.Size = new System.Drawing.Size(0, 13);
			this.lbNomCooling.TabIndex = 36;
			this.lbNomCooling.Text = "";
			// 
			// lbNomHeating
			// 
			this.lbNomHeating.AutoSize = true;
			this.lbNomHeating.Location = new System.Drawing.Point(172, 46);
			this.lbNomHeating.Name = "lbNomHeating";
			this.lbNomHeating.Size = new System.Drawing.Size(0, 13);
			this.lbNomHeating.TabIndex = 37;
			this.lbNomHeating.Text = "";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(6, 64);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(53, 13);
			this.label11.TabIndex = 38;
			this.label11.Text = "Capability";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(62, 64);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(10, 13);
			this.label6.TabIndex = 39;
			this.label6.Text = ":";
			// 
			// lbCoolingCapability
			// 
			this.lbCoolingCapability.AutoSize = true;
			this.lbCoolingCapability.Location = new System.Drawing.Point(70, 64);
			this.lbCoolingCapability.Name = "lbCoolingCapability";
			this.lbCoolingCapability.Size = new System.Drawing.Size(0, 13);
			this.lbCoolingCapability.TabIndex = 40;
			this.lbCoolingCapability.ForeColor = System.Drawing.Color.DeepSkyBlue;
			this.lbCoolingCapability.Text = "";
			// 
			// lbHeatingCapability
			// 
			this.lbHeatingCapability.AutoSize = true;
			this.lbHeatingCapability.Location = new System.Drawing.Point(172, 64);
			this.lbHeatingCapability.Name = "lbHeatingCapability";
			this.lbHeatingCapability.Size = new System.Drawing.Size(0, 13);
			this.lbHeatingCapability.TabIndex = 41;
			this.lbHeatingCapability.ForeColor = System.Drawing.Color.Red;
			this.lbHeatingCapability.Text = "";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(6, 82);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(37, 13);
			this.label12.TabIndex = 42;
			this.label12.Text = "Actual";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(62, 82);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(10, 13);
			this.label7.TabIndex = 43;
			this.label7.Text = ":";
			// 
			// lbActualCooling
			// 
			this.lbActualCooling.AutoSize = true;
			this.lbActualCooling.Location = new System.Drawing.Point(70, 82);
			this.lbActualCooling.Name = "lbActualCooling";
			this.lbActualCooling.Size = new System.Drawing.Size(0, 13);
			this.lbActualCooling.TabIndex = 44;
			this.lbActualCooling.ForeColor = System.Drawing.Color.DeepSkyBlue;
			this.lbActualCooling.Text = "";
			// 
			// lbActualHeating
			// 
			this.lbActualHeating.AutoSize = true;
			this.lbActualHeating.Location = new System.Drawing.Point(172, 82);
			this.lbActualHeating.Name = "lbActualHeating";
			this.lbActualHeating.Size = new System.Drawing.Size(0, 13);
			this.lbActualHeating.TabIndex = 45;
			this.lbActualHeating.ForeColor = System.Drawing.Color.Red;
			this.lbActualHeating.Text = "";
			// 
			// lbSound
			// 
			this.lbSound.AutoSize = true;
			this.lbSound.Location = new System.Drawing.Point(6, 104);
			this.lbSound.Name = "lbSound";
			this.lbSound.Size = new System.Drawing.Size(38, 13);
			this.lbSound.TabIndex = 46;
			this.lbSound.Text = "Sound";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(62, 104);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(10, 13);
			this.label9.TabIndex = 47;
			this.label9.Text = ":";
			// 
			// lbSoundPressureLevel
			// 
			this.lbSoundPressureLevel.AutoSize = true;
			this.lbSoundPressureLevel.Location = new System.Drawing.Point(70, 104);
			this.lbSoundPressureLevel.Name = "lbSoundPressureLevel";
			this.lbSoundPressureLevel.Size = new System.Drawing.Size(0, 13);
			this.lbSoundPressureLevel.TabIndex = 48;
			this.lbSoundPressureLevel.Text = "";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.rdoAboveOU);
			this.groupBox1.Controls.Add(this.rdoBelowOU);
			this.groupBox1.Controls.Add(this.tbMeters);
			this.groupBox1.Controls.Add(this.lbMeters);
			this.groupBox1.Controls.Add(this.picHeightWarning);
			this.groupBox1.Location = new System.Drawing.Point(8, 262);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(230, 48);
			this.groupBox1.TabIndex = 49;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Height";
			// 
			// rdoAboveOU
			// 
			this.rdoAboveOU.Location = new System.Drawing.Point(6, 11);
			this.rdoAboveOU.Name = "rdoAboveOU";
			this.rdoAboveOU.Size = new System.Drawing.Size(95, 17);
			this.rdoAboveOU.TabIndex = 50;
			this.rdoAboveOU.Text = "Above OU";
			this.rdoAboveOU.CheckedChanged += new System.EventHandler(this.rdoAboveOU_CheckedChanged);
			// 
			// rdoBelowOU
			// 
			this.rdoBelowOU.Location = new System.Drawing.Point(6, 27);
			this.rdoBelowOU.Name = "rdoBelowOU";
			this.rdoBelowOU.Size = new System.Drawing.Size(95, 17);
			this.rdoBelowOU.TabIndex = 51;
			this.rdoBelowOU.Text = "Below OU";
			this.rdoBelowOU.CheckedChanged += new System.EventHandler(this.rdoAboveOU_CheckedChanged);
			// 
			// tbMeters
			// 
			this.tbMeters.Location = new System.Drawing.Point(110, 18);
			this.tbMeters.Name = "tbMeters";
			this.tbMeters.Size = new System.Drawing.Size(60, 20);
			this.tbMeters.TabIndex = 52;
			this.tbMeters.TextChanged += new System.EventHandler(this.tbMeters_TextChanged);
			// 
			// lbMeters
			// 
			this.lbMeters.AutoSize = true;
			this.lbMeters.Location = new System.Drawing.Point(173, 21);
			this.lbMeters.Name = "lbMeters";
			this.lbMeters.Size = new System.Drawing.Size(15, 13);
			this.lbMeters.TabIndex = 53;
			this.lbMeters.Text = "m";
			// 
			// picHeightWarning
			// 
			this.picHeightWarning.Location = new System.Drawing.Point(205, 18);
			this.picHeightWarning.Name = "picHeightWarning";
			this.picHeightWarning.Size = new System.Drawing.Size(16, 16);
			this.picHeightWarning.TabIndex = 54;
			this.picHeightWarning.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picHeightWarning.TabStop = false;
			this.picHeightWarning.Visible = false;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.tbPipeFromComponent);
			this.groupBox2.Controls.Add(this.label13);
			this.groupBox2.Controls.Add(this.picLengthWarning);
			this.groupBox2.Location = new System.Drawing.Point(246, 262);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(128, 48);
			this.groupBox2.TabIndex = 55;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Pipe Length";
			// 
			// tbPipeFromComponent
			// 
			this.tbPipeFromComponent.Location = new System.Drawing.Point(6, 18);
			this.tbPipeFromComponent.Name = "tbPipeFromComponent";
			this.tbPipeFromComponent.Size = new System.Drawing.Size(60, 20);
			this.tbPipeFromComponent.TabIndex = 56;
			this.tbPipeFromComponent.TextChanged += new System.EventHandler(this.tbPipeFromComponent_TextChanged);
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(69, 21);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(15, 13);
			this.label13.TabIndex = 57;
			this.label13.Text = "m";
			// 
			// picLengthWarning
			// 
			this.picLengthWarning.Location = new System.Drawing.Point(100, 18);
			this.picLengthWarning.Name = "picLengthWarning";
			this.picLengthWarning.Size = new System.Drawing.Size(16, 16);
			this.picLengthWarning.TabIndex = 58;
			this.picLengthWarning.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picLengthWarning.TabStop = false;
			this.picLengthWarning.Visible = false;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.tbNoOfBends);
			this.groupBox3.Location = new System.Drawing.Point(380, 262);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(98, 48);
			this.groupBox3.TabIndex = 59;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Bends";
			// 
			// tbNoOfBends
			// 
			this.tbNoOfBends.Location = new System.Drawing.Point(6, 18);
			this.tbNoOfBends.Name = "tbNoOfBends";
			this.tbNoOfBends.Size = new System.Drawing.Size(50, 20);
			this.tbNoOfBends.TabIndex = 60;
			this.tbNoOfBends.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbNoOfBends_KeyPress);
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.chkPanel);
			this.groupBox5.Controls.Add(this.label14);
			this.groupBox5.Controls.Add(this.comboPanelModel);
			this.groupBox5.Location = new System.Drawing.Point(8, 312);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(470, 46);
			this.groupBox5.TabIndex = 61;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Panel";
			// 
			// chkPanel
			// 
			this.chkPanel.Properties.Caption = "Panel";
			this.chkPanel.Location = new System.Drawing.Point(6, 17);
			this.chkPanel.Name = "chkPanel";
			this.chkPanel.Size = new System.Drawing.Size(60, 19);
			this.chkPanel.TabIndex = 62;
			this.chkPanel.CheckedChanged += new System.EventHandler(this.chkPanel_CheckedChanged);
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(70, 20);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(36, 13);
			this.label14.TabIndex = 63;
			this.label14.Text = "Model";
			// 
			// comboPanelModel
			// 
			this.comboPanelModel.Location = new System.Drawing.Point(115, 16);
			this.comboPanelModel.Name = "comboPanelModel";
			this.comboPanelModel.Size = new System.Drawing.Size(345, 21);
			this.comboPanelModel.TabIndex = 64;
			this.comboPanelModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboPanelModel.FormattingEnabled = true;
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.label16);
			this.groupBox6.Controls.Add(this.textBox1);
			this.groupBox6.Location = new System.Drawing.Point(8, 312);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(470, 46);
			this.groupBox6.TabIndex = 65;
			this.groupBox6.Visible = false;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "";
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(6, 20);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(0, 13);
			this.label16.TabIndex = 66;
			this.label16.Text = "";
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(115, 16);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(100, 20);
			this.textBox1.TabIndex = 67;
			// 
			// groupHRV
			// 
			this.groupHRV.Controls.Add(this.label18);
			this.groupHRV.Controls.Add(this.cboHRV);
			this.groupHRV.Controls.Add(this.btnHRVDetails);
			this.groupHRV.Location = new System.Drawing.Point(8, 362);
			this.groupHRV.Name = "groupHRV";
			this.groupHRV.Size = new System.Drawing.Size(470, 52);
			this.groupHRV.TabIndex = 68;
			this.groupHRV.TabStop = false;
			this.groupHRV.Text = "HRV";
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(6, 22);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(30, 13);
			this.label18.TabIndex = 69;
			this.label18.Text = "HRV";
			// 
			// cboHRV
			// 
			this.cboHRV.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cboHRV.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cboHRV.Location = new System.Drawing.Point(90, 19);
			this.cboHRV.Name = "cboHRV";
			this.cboHRV.Size = new System.Drawing.Size(150, 20);
			this.cboHRV.TabIndex = 70;
			this.cboHRV.SelectedIndexChanged += new System.EventHandler(this.cboHRV_SelectedIndexChanged);
			// 
			// btnHRVDetails
			// 
			this.btnHRVDetails.Location = new System.Drawing.Point(250, 17);
			this.btnHRVDetails.Name = "btnHRVDetails";
			this.btnHRVDetails.Size = new System.Drawing.Size(120, 23);
			this.btnHRVDetails.TabIndex = 71;
			this.btnHRVDetails.Text = "HRV Details";
			this.btnHRVDetails.Click += new System.EventHandler(this.btnHRVDetails_Click);
			// 
			// groupAddress
			// 
			this.groupAddress.Controls.Add(this.lbIUAddress);
			this.groupAddress.Controls.Add(this.tbIUAddress);
			this.groupAddress.Controls.Add(this.picIUWarning);
			this.groupAddress.Controls.Add(this.lbSLNo);
			this.groupAddress.Controls.Add(this.lbOUAddress);
			this.groupAddress.Location = new System.Drawing.Point(8, 362);
			this.groupAddress.Name = "groupAddress";
			this.groupAddress.Size = new System.Drawing.Size(470, 52);
			this.groupAddress.TabIndex = 72;
			this.groupAddress.TabStop = false;
			this.groupAddress.Text = "Address";
			// 
			// lbIUAddress
			// 
			this.lbIUAddress.AutoSize = true;
			this.lbIUAddress.Location = new System.Drawing.Point(6, 22);
			this.lbIUAddress.Name = "lbIUAddress";
			this.lbIUAddress.Size = new System.Drawing.Size(100, 13);
			this.lbIUAddress.TabIndex = 73;
			this.lbIUAddress.Text = "Indoor Unit Address";
			// 
			// tbIUAddress
			// 
			this.tbIUAddress.Location = new System.Drawing.Point(130, 19);
			this.tbIUAddress.Name = "tbIUAddress";
			this.tbIUAddress.Size = new System.Drawing.Size(50, 20);
			this.tbIUAddress.TabIndex = 74;
			this.tbIUAddress.TextChanged += new System.EventHandler(this.tbIUAddress_TextChanged);
			// 
			// picIUWarning
			// 
			this.picIUWarning.Location = new System.Drawing.Point(185, 19);
			this.picIUWarning.Name = "picIUWarning";
			this.picIUWarning.Size = new System.Drawing.Size(16, 16);
			this.picIUWarning.TabIndex = 75;
			this.picIUWarning.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picIUWarning.TabStop = false;
			this.picIUWarning.Visible = false;
			// 
			// lbSLNo
			// 
			this.lbSLNo.AutoSize = true;
			this.lbSLNo.Location = new System.Drawing.Point(250, 22);
			this.lbSLNo.Name = "lbSLNo";
			this.lbSLNo.Size = new System.Drawing.Size(0, 13);
			this.lbSLNo.TabIndex = 76;
			this.lbSLNo.Text = "";
			// 
			// lbOUAddress
			// 
			this.lbOUAddress.AutoSize = true;
			this.lbOUAddress.Location = new System.Drawing.Point(350, 22);
			this.lbOUAddress.Name = "lbOUAddress";
			this.lbOUAddress.Size = new System.Drawing.Size(0, 13);
			this.lbOUAddress.TabIndex = 77;
			this.lbOUAddress.Text = "";
			// 
			// groupBoxMasterSlave
			// 
			this.groupBoxMasterSlave.Controls.Add(this.chkEnableMasterSlave);
			this.groupBoxMasterSlave.Controls.Add(this.chkMasterIU);
			this.groupBoxMasterSlave.Controls.Add(this.label17);
			this.groupBoxMasterSlave.Controls.Add(this.tbMasterIUAddress);
			this.groupBoxMasterSlave.Location = new System.Drawing.Point(8, 419);
			this.groupBoxMasterSlave.Name = "groupBoxMasterSlave";
			this.groupBoxMasterSlave.Size = new System.Drawing.Size(470, 48);
			this.groupBoxMasterSlave.TabIndex = 78;
			this.groupBoxMasterSlave.TabStop = false;
			this.groupBoxMasterSlave.Text = "Master/Slave";
			// 
			// chkEnableMasterSlave
			// 
			this.chkEnableMasterSlave.Properties.Caption = "Enable Master/Slave";
			this.chkEnableMasterSlave.Location = new System.Drawing.Point(6, 18);
			this.chkEnableMasterSlave.Name = "chkEnableMasterSlave";
			this.chkEnableMasterSlave.Size = new System.Drawing.Size(170, 19);
			this.chkEnableMasterSlave.TabIndex = 79;
			this.chkEnableMasterSlave.CheckedChanged += new System.EventHandler(this.chkEnableMasterSlave_CheckedChanged);
			// 
			// chkMasterIU
			// 
			this.chkMasterIU.Properties.Caption = "Master IU";
			this.chkMasterIU.Location = new System.Drawing.Point(180, 18);
			this.chkMasterIU.Name = "chkMasterIU";
			this.chkMasterIU.Size = new System.Drawing.Size(120, 19);
			this.chkMasterIU.TabIndex = 80;
			this.chkMasterIU.CheckedChanged += new System.EventHandler(this.chkMasterIU_CheckedChanged);
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(305, 21);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(95, 13);
			this.label17.TabIndex = 81;
			this.label17.Text = "Master IU Address";
			// 
			// tbMasterIUAddress
			// 
			this.tbMasterIUAddress.Location = new System.Drawing.Point(410, 18);
			this.tbMasterIUAddress.Name = "tbMasterIUAddress";
			this.tbMasterIUAddress.Size = new System.Drawing.Size(50, 20);
			this.tbMasterIUAddress.TabIndex = 82;
			// 
			// lbSub
			// 
			this.lbSub.AutoSize = true;
			this.lbSub.Location = new System.Drawing.Point(8, 425);
			this.lbSub.Name = "lbSub";
			this.lbSub.Size = new System.Drawing.Size(0, 13);
			this.lbSub.TabIndex = 83;
			this.lbSub.ForeColor = System.Drawing.Color.Red;
			this.lbSub.Visible = false;
			this.lbSub.Text = "";
			// 
			// groupOptionalParts
			// 
			this.groupOptionalParts.Controls.Add(this.gridControl1);
			this.groupOptionalParts.Location = new System.Drawing.Point(486, 8);
			this.groupOptionalParts.Name = "groupOptionalParts";
			this.groupOptionalParts.Size = new System.Drawing.Size(260, 200);
			this.groupOptionalParts.TabIndex = 84;
			this.groupOptionalParts.TabStop = false;
			this.groupOptionalParts.Text = "Optional Parts";
			// 
			// groupSelectedOptionalParts
			// 
			this.groupSelectedOptionalParts.Controls.Add(this.gridControl2);
			this.groupSelectedOptionalParts.Location = new System.Drawing.Point(486, 210);
			this.groupSelectedOptionalParts.Name = "groupSelectedOptionalParts";
			this.groupSelectedOptionalParts.Size = new System.Drawing.Size(260, 200);
			this.groupSelectedOptionalParts.TabIndex = 85;
			this.groupSelectedOptionalParts.TabStop = false;
			this.groupSelectedOptionalParts.Text = "Selected Optional Parts";
			// 
			// btnPDF
			// 
			this.btnPDF.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnPDF.Location = new System.Drawing.Point(8, 428);
			this.btnPDF.Name = "btnPDF";
			this.btnPDF.Size = new System.Drawing.Size(110, 23);
			this.btnPDF.TabIndex = 86;
			this.btnPDF.Tag = "alwaysEnabled";
			this.btnPDF.UseVisualStyleBackColor = true;
			this.btnPDF.Text = "Technical Data";
			this.btnPDF.Click += new System.EventHandler(this.btnPDF_Click);
			// 
			// simpleButton1
			// 
			this.simpleButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.simpleButton1.Location = new System.Drawing.Point(124, 428);
			this.simpleButton1.Name = "simpleButton1";
			this.simpleButton1.Size = new System.Drawing.Size(75, 23);
			this.simpleButton1.TabIndex = 87;
			this.simpleButton1.Visible = false;
			this.simpleButton1.Text = "...";
			// 
			// btnOk
			// 
			this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOk.Location = new System.Drawing.Point(590, 428);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 88;
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Text = "OK";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.Location = new System.Drawing.Point(671, 428);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 89;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Tag = "alwaysEnabled";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// imageList1
			// 
			this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("imageList1.Images0"))));
			this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("imageList1.Images1"))));
			this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("imageList1.Images2"))));
			this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("imageList1.Images3"))));
			// 
			// gridControl1
			// 
			this.gridControl1.AllowDrop = true;
			this.gridControl1.ContextMenuStrip = this.menuOptionalParts;
			this.gridControl1.DataSource = this.bsOptionalParts;
			this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridControl1.Location = new System.Drawing.Point(3, 16);
			this.gridControl1.MainView = this.gridView1;
			this.gridControl1.Name = "gridControl1";
			this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
			this.repositoryItemMemoEdit1});
			this.gridControl1.Size = new System.Drawing.Size(254, 181);
			this.gridControl1.TabIndex = 0;
			this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.gridView1});
			this.gridControl1.DragOver += new System.Windows.Forms.DragEventHandler(this.gridControl_DragOver);
			this.gridControl1.DragDrop += new System.Windows.Forms.DragEventHandler(this.gridControl_DragDrop);
			// 
			// bsOptionalParts
			// 
			this.bsOptionalParts.DataSource = typeof(TMHIData.OptionalPart);
			// 
			// menuOptionalParts
			// 
			this.menuOptionalParts.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.menuItemViewOptionalPartTech});
			this.menuOptionalParts.Name = "menuOptionalParts";
			this.menuOptionalParts.Size = new System.Drawing.Size(155, 26);
			// 
			// menuItemViewOptionalPartTech
			// 
			this.menuItemViewOptionalPartTech.Name = "menuItemViewOptionalPartTech";
			this.menuItemViewOptionalPartTech.Size = new System.Drawing.Size(154, 22);
			this.menuItemViewOptionalPartTech.Text = "Technical Data";
			this.menuItemViewOptionalPartTech.Click += new System.EventHandler(this.menuItemViewOptionalPartTech_Click);
			// 
			// gridView1
			// 
			this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.colModel});
			this.gridView1.GridControl = this.gridControl1;
			this.gridView1.Name = "gridView1";
			this.gridView1.OptionsBehavior.Editable = false;
			this.gridView1.OptionsView.ShowGroupPanel = false;
			this.gridView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridView_MouseDown);
			this.gridView1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.gridView_MouseMove);
			// 
			// colModel
			// 
			this.colModel.Caption = "Model";
			this.colModel.ColumnEdit = this.repositoryItemMemoEdit1;
			this.colModel.FieldName = "Model";
			this.colModel.Name = "colModel";
			this.colModel.Visible = true;
			this.colModel.VisibleIndex = 0;
			// 
			// repositoryItemMemoEdit1
			// 
			this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
			// 
			// gridControl2
			// 
			this.gridControl2.AllowDrop = true;
			this.gridControl2.ContextMenuStrip = this.contextMenuStrip1;
			this.gridControl2.DataSource = this.bsSelectedParts;
			this.gridControl2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridControl2.Location = new System.Drawing.Point(3, 16);
			this.gridControl2.MainView = this.gridView2;
			this.gridControl2.Name = "gridControl2";
			this.gridControl2.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
			this.repositoryItemMemoEdit2});
			this.gridControl2.Size = new System.Drawing.Size(254, 181);
			this.gridControl2.TabIndex = 0;
			this.gridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.gridView2});
			this.gridControl2.DragOver += new System.Windows.Forms.DragEventHandler(this.gridControl_DragOver);
			this.gridControl2.DragDrop += new System.Windows.Forms.DragEventHandler(this.gridControl_DragDrop);
			// 
			// bsSelectedParts
			// 
			this.bsSelectedParts.DataSource = typeof(TMHIData.OptionalPart);
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripMenuItem1});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(155, 26);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(154, 22);
			this.toolStripMenuItem1.Text = "Technical Data";
			this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
			// 
			// gridView2
			// 
			this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.colSelectedModel});
			this.gridView2.GridControl = this.gridControl2;
			this.gridView2.Name = "gridView2";
			this.gridView2.OptionsBehavior.Editable = false;
			this.gridView2.OptionsView.ShowGroupPanel = false;
			this.gridView2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridView_MouseDown);
			this.gridView2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.gridView_MouseMove);
			// 
			// colSelectedModel
			// 
			this.colSelectedModel.Caption = "Model";
			this.colSelectedModel.ColumnEdit = this.repositoryItemMemoEdit2;
			this.colSelectedModel.FieldName = "Model";
			this.colSelectedModel.Name = "colSelectedModel";
			this.colSelectedModel.Visible = true;
			this.colSelectedModel.VisibleIndex = 0;
			// 
			// repositoryItemMemoEdit2
			// 
			this.repositoryItemMemoEdit2.Name = "repositoryItemMemoEdit2";
			// 
			// frmIndoorUnit
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(754, 458);
			this.Controls.Add(this.lbIndoorUnitNo);
			this.Controls.Add(this.grpUnitInfo);
			this.Controls.Add(this.grpRequiredCapacity);
			this.Controls.Add(this.grpCapacity);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox5);
			this.Controls.Add(this.groupBox6);
			this.Controls.Add(this.groupHRV);
			this.Controls.Add(this.groupAddress);
			this.Controls.Add(this.groupBoxMasterSlave);
			this.Controls.Add(this.lbSub);
			this.Controls.Add(this.groupOptionalParts);
			this.Controls.Add(this.groupSelectedOptionalParts);
			this.Controls.Add(this.btnPDF);
			this.Controls.Add(this.simpleButton1);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmIndoorUnit";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Indoor Unit";
			this.Load += new System.EventHandler(this.frmIndoorUnit_Load);
			this.Shown += new System.EventHandler(this.frmIndoorUnit_Shown);
			this.grpUnitInfo.ResumeLayout(false);
			this.grpUnitInfo.PerformLayout();
			this.grpRequiredCapacity.ResumeLayout(false);
			this.grpRequiredCapacity.PerformLayout();
			this.grpCapacity.ResumeLayout(false);
			this.grpCapacity.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			this.groupBox6.ResumeLayout(false);
			this.groupBox6.PerformLayout();
			this.groupHRV.ResumeLayout(false);
			this.groupHRV.PerformLayout();
			this.groupAddress.ResumeLayout(false);
			this.groupAddress.PerformLayout();
			this.groupBoxMasterSlave.ResumeLayout(false);
			this.groupBoxMasterSlave.PerformLayout();
			this.groupOptionalParts.ResumeLayout(false);
			this.groupOptionalParts.PerformLayout();
			this.groupSelectedOptionalParts.ResumeLayout(false);
			this.groupSelectedOptionalParts.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cboModelType.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cboModelName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cboFanSpeed.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbMeters.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbPipeFromComponent.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkPanel.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cboHRV.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkEnableMasterSlave.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkMasterIU.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbAirflowWarn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picTCWarning)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picSCWarning)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picTHWarning)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picHeightWarning)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picLengthWarning)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picIUWarning)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsOptionalParts)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsSelectedParts)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit2)).EndInit();
			this.menuOptionalParts.ResumeLayout(false);
			this.contextMenuStrip1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
