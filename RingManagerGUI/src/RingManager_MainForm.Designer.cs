namespace RingManagerGUI
{
	partial class RingManager_MainForm
	{
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RingManager_MainForm));
            BinaryComponents.SuperList.Sections.SectionFactory sectionFactory1 = new BinaryComponents.SuperList.Sections.SectionFactory();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            BinaryComponents.SuperList.Sections.SectionFactory sectionFactory2 = new BinaryComponents.SuperList.Sections.SectionFactory();
            BinaryComponents.SuperList.Sections.SectionFactory sectionFactory3 = new BinaryComponents.SuperList.Sections.SectionFactory();
            System.Windows.Forms.GroupBox gB_Groups = new System.Windows.Forms.GroupBox();
            this.lbGrpCount = new System.Windows.Forms.Label();
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.pageSetupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printPreviewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.importPhonebookFromCsvToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportPhonebookToCsvToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportLogToCsvToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.chiudiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.modifyMainToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addUserToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteUserToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.modifyUserToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.findUserToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.addgroupToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.cancelGroupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.modifyGroupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.visualizzaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.advancedUserGroupingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.advancedLogGroupingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.monitorDelModemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.connectModemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.SynchronizePhonebookToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AcquirePhonebookToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TransferPhonebookToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.importLogsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.trasferisciImpostazioniSulModemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.impostaDataEOraSulModemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.diagnosticaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cambiaPasswordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.formattaIlModemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.diagnosticaToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.languageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.italianoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.englishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.franceseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tedescoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.spagnoloToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.polaccoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aiutoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.indexToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.searchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip_main = new System.Windows.Forms.ToolStrip();
            this.newToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.openToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.saveToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.printToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.helpToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.cutToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.copyToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.pasteToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.Ring_tabControl = new System.Windows.Forms.TabControl();
            this.tP_address_book = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.gB_Users = new System.Windows.Forms.GroupBox();
            this.lbUserCount = new System.Windows.Forms.Label();
            this.buttonModifyUser = new System.Windows.Forms.Button();
            this.buttonFindUser = new System.Windows.Forms.Button();
            this.buttonRecycleBin = new System.Windows.Forms.Button();
            this.buttonRemoveUser = new System.Windows.Forms.Button();
            this.buttonAddUser = new System.Windows.Forms.Button();
            this.listControlUsers = new BinaryComponents.SuperList.ListControl();
            this.Ring_contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.modifyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moveInDefaultToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tP_Settings = new System.Windows.Forms.TabPage();
            this.btnModifyGPRS = new System.Windows.Forms.Button();
            this.gbGPRS = new System.Windows.Forms.GroupBox();
            this.lblCountry = new System.Windows.Forms.Label();
            this.cbCountry = new System.Windows.Forms.ComboBox();
            this.lblPwd = new System.Windows.Forms.Label();
            this.tbPasseword = new System.Windows.Forms.TextBox();
            this.lblUsername = new System.Windows.Forms.Label();
            this.tbUsername = new System.Windows.Forms.TextBox();
            this.lblOperator = new System.Windows.Forms.Label();
            this.cbOperator = new System.Windows.Forms.ComboBox();
            this.lblAPN = new System.Windows.Forms.Label();
            this.tbAPN = new System.Windows.Forms.TextBox();
            this.buttonModifyAnonimousAccess = new System.Windows.Forms.Button();
            this.buttonSMSprogramming = new System.Windows.Forms.Button();
            this.buttonModNotes = new System.Windows.Forms.Button();
            this.buttonModInstallation = new System.Windows.Forms.Button();
            this.groupBoxAnonimousAccess = new System.Windows.Forms.GroupBox();
            this.rtbAnonimousAccess = new System.Windows.Forms.RichTextBox();
            this.groupBoxNotesModem = new System.Windows.Forms.GroupBox();
            this.rtbNotesModem = new System.Windows.Forms.RichTextBox();
            this.groupBoxModemSettings = new System.Windows.Forms.GroupBox();
            this.btnUpdateCredit = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.tbSwControllerVersion = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbIMEIcode = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbSerialNumber = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbPhoneOwner = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.tbBillingAddress = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tbOwnerName = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tbModemOperator = new System.Windows.Forms.TextBox();
            this.tbResidualCredit = new System.Windows.Forms.TextBox();
            this.lbResidualCredit = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.tbModemPhone = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbInstallationAddress = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.dtpInstallationDate = new System.Windows.Forms.DateTimePicker();
            this.groupBoxSMSprogramming = new System.Windows.Forms.GroupBox();
            this.buttonModifyAuthorizedNumber = new System.Windows.Forms.Button();
            this.buttonDeleteAuthorizedNumber = new System.Windows.Forms.Button();
            this.lvAuthorizedPhone = new System.Windows.Forms.ListView();
            this.columnPhone = new System.Windows.Forms.ColumnHeader();
            this.columnName = new System.Windows.Forms.ColumnHeader();
            this.buttonAuthorizedPhone = new System.Windows.Forms.Button();
            this.tbNewOwner = new System.Windows.Forms.TextBox();
            this.tbNewPhone = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.groupBoxProgrammingModem = new System.Windows.Forms.GroupBox();
            this.btCommandDuration = new System.Windows.Forms.Button();
            this.checkBoxAnonimousAccess = new System.Windows.Forms.CheckBox();
            this.cbAnswerSMS = new System.Windows.Forms.CheckBox();
            this.lbMaxLog = new System.Windows.Forms.Label();
            this.numericUpDownLogNumber = new System.Windows.Forms.NumericUpDown();
            this.tP_SynchPhoneBook = new System.Windows.Forms.TabPage();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.gb_synch = new System.Windows.Forms.GroupBox();
            this.btnSynchronize = new System.Windows.Forms.Button();
            this.gB_importData = new System.Windows.Forms.GroupBox();
            this.cb_ImportPhoneBook = new System.Windows.Forms.CheckBox();
            this.buttonImport = new System.Windows.Forms.Button();
            this.cB_ImportSettings = new System.Windows.Forms.CheckBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.gB_SynchOptions = new System.Windows.Forms.GroupBox();
            this.gB_SettingsOptions = new System.Windows.Forms.GroupBox();
            this.rb_OvLocalSettings = new System.Windows.Forms.RadioButton();
            this.rB_OvModemSettins = new System.Windows.Forms.RadioButton();
            this.gB_PhoneBookOptions = new System.Windows.Forms.GroupBox();
            this.rB_merge = new System.Windows.Forms.RadioButton();
            this.rB_overwriteLocal = new System.Windows.Forms.RadioButton();
            this.rB_OverwriteModem = new System.Windows.Forms.RadioButton();
            this.tLP_phoneBook = new System.Windows.Forms.TableLayoutPanel();
            this.gB_SynchUsers = new System.Windows.Forms.GroupBox();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.dG_SynchUsers = new System.Windows.Forms.DataGridView();
            this.local = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.action = new System.Windows.Forms.DataGridViewImageColumn();
            this.modem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.conflict = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.compareUser = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuSynchPB = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.allineaLeRubricheToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sovrascriviModemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sovrascrivilocaleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.invertiAzioneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.rTB_localUser = new System.Windows.Forms.RichTextBox();
            this.rTB_modemUser = new System.Windows.Forms.RichTextBox();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.gB_SynchGroups = new System.Windows.Forms.GroupBox();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.dGV_SynchGroups = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.conflictGroup = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.compareGroup = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.rTB_localGroups = new System.Windows.Forms.RichTextBox();
            this.rTB_modemGroups = new System.Windows.Forms.RichTextBox();
            this.gB_SynchroSettings = new System.Windows.Forms.GroupBox();
            this.dGV_Settings = new System.Windows.Forms.DataGridView();
            this.name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewImageColumn2 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuSynchSettings = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripOvModemSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripOvLocalSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripRevertActionSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.tpLog = new System.Windows.Forms.TabPage();
            this.gbDataFilter = new System.Windows.Forms.GroupBox();
            this.btnLogList = new System.Windows.Forms.Button();
            this.cblLogList = new System.Windows.Forms.CheckedListBox();
            this.buttonEsportaLogCsv = new System.Windows.Forms.Button();
            this.buttonImportFromModem = new System.Windows.Forms.Button();
            this.listControlLogs = new BinaryComponents.SuperList.ListControl();
            this.buttonModifyGroup = new System.Windows.Forms.Button();
            this.buttonRemoveGroup = new System.Windows.Forms.Button();
            this.listControlGroups = new BinaryComponents.SuperList.ListControl();
            this.buttonAddGroup = new System.Windows.Forms.Button();
            this.Ring_statusStrip = new System.Windows.Forms.StatusStrip();
            this.tSL_modemStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslMessage = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslGsmSignal = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripSignalLevel = new System.Windows.Forms.ToolStripProgressBar();
            this.Ring_toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.RingIconContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tSI_exit = new System.Windows.Forms.ToolStripMenuItem();
            this.printPreviewDialog = new System.Windows.Forms.PrintPreviewDialog();
            this.Ring_notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.printDocument = new System.Drawing.Printing.PrintDocument();
            this.printDialog = new System.Windows.Forms.PrintDialog();
            this.pageSetupDialog = new System.Windows.Forms.PageSetupDialog();
            this.saveFileDialogCsv = new System.Windows.Forms.SaveFileDialog();
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.openFileDialogCsvExcel = new System.Windows.Forms.OpenFileDialog();
            this.bgWorkerSerial = new System.ComponentModel.BackgroundWorker();
            gB_Groups.SuspendLayout();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.Ring_tabControl.SuspendLayout();
            this.tP_address_book.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.gB_Users.SuspendLayout();
            this.Ring_contextMenuStrip.SuspendLayout();
            this.tP_Settings.SuspendLayout();
            this.gbGPRS.SuspendLayout();
            this.groupBoxAnonimousAccess.SuspendLayout();
            this.groupBoxNotesModem.SuspendLayout();
            this.groupBoxModemSettings.SuspendLayout();
            this.groupBoxSMSprogramming.SuspendLayout();
            this.groupBoxProgrammingModem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLogNumber)).BeginInit();
            this.tP_SynchPhoneBook.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.gb_synch.SuspendLayout();
            this.gB_importData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.gB_SynchOptions.SuspendLayout();
            this.gB_SettingsOptions.SuspendLayout();
            this.gB_PhoneBookOptions.SuspendLayout();
            this.tLP_phoneBook.SuspendLayout();
            this.gB_SynchUsers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dG_SynchUsers)).BeginInit();
            this.contextMenuSynchPB.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).BeginInit();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            this.gB_SynchGroups.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGV_SynchGroups)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.gB_SynchroSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGV_Settings)).BeginInit();
            this.contextMenuSynchSettings.SuspendLayout();
            this.tpLog.SuspendLayout();
            this.gbDataFilter.SuspendLayout();
            this.menuStrip.SuspendLayout();
            this.toolStrip_main.SuspendLayout();
            this.Ring_statusStrip.SuspendLayout();
            this.RingIconContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // gB_Groups
            // 
            resources.ApplyResources(gB_Groups, "gB_Groups");
            gB_Groups.Controls.Add(this.lbGrpCount);
            gB_Groups.Controls.Add(this.buttonModifyGroup);
            gB_Groups.Controls.Add(this.buttonRemoveGroup);
            gB_Groups.Controls.Add(this.listControlGroups);
            gB_Groups.Controls.Add(this.buttonAddGroup);
            gB_Groups.Name = "gB_Groups";
            this.helpProvider.SetShowHelp(gB_Groups, ((bool)(resources.GetObject("gB_Groups.ShowHelp"))));
            gB_Groups.TabStop = false;
            // 
            // lbGrpCount
            // 
            resources.ApplyResources(this.lbGrpCount, "lbGrpCount");
            this.lbGrpCount.Name = "lbGrpCount";
            this.helpProvider.SetShowHelp(this.lbGrpCount, ((bool)(resources.GetObject("lbGrpCount.ShowHelp"))));
            this.lbGrpCount.UseWaitCursor = true;
            // 
            // toolStripContainer1
            // 
            // 
            // toolStripContainer1.BottomToolStripPanel
            // 
            this.helpProvider.SetShowHelp(this.toolStripContainer1.BottomToolStripPanel, ((bool)(resources.GetObject("toolStripContainer1.BottomToolStripPanel.ShowHelp"))));
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.Ring_tabControl);
            this.helpProvider.SetShowHelp(this.toolStripContainer1.ContentPanel, ((bool)(resources.GetObject("toolStripContainer1.ContentPanel.ShowHelp"))));
            resources.ApplyResources(this.toolStripContainer1.ContentPanel, "toolStripContainer1.ContentPanel");
            resources.ApplyResources(this.toolStripContainer1, "toolStripContainer1");
            // 
            // toolStripContainer1.LeftToolStripPanel
            // 
            this.helpProvider.SetShowHelp(this.toolStripContainer1.LeftToolStripPanel, ((bool)(resources.GetObject("toolStripContainer1.LeftToolStripPanel.ShowHelp"))));
            this.toolStripContainer1.Name = "toolStripContainer1";
            // 
            // toolStripContainer1.RightToolStripPanel
            // 
            this.helpProvider.SetShowHelp(this.toolStripContainer1.RightToolStripPanel, ((bool)(resources.GetObject("toolStripContainer1.RightToolStripPanel.ShowHelp"))));
            this.helpProvider.SetShowHelp(this.toolStripContainer1, ((bool)(resources.GetObject("toolStripContainer1.ShowHelp"))));
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.menuStrip);
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStrip_main);
            this.helpProvider.SetShowHelp(this.toolStripContainer1.TopToolStripPanel, ((bool)(resources.GetObject("toolStripContainer1.TopToolStripPanel.ShowHelp"))));
            // 
            // menuStrip
            // 
            resources.ApplyResources(this.menuStrip, "menuStrip");
            this.menuStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.modifyMainToolStripMenuItem,
            this.visualizzaToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.languageToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip.Name = "menuStrip";
            this.helpProvider.SetShowHelp(this.menuStrip, ((bool)(resources.GetObject("menuStrip.ShowHelp"))));
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.openToolStripMenuItem,
            this.toolStripSeparator,
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.toolStripSeparator1,
            this.pageSetupToolStripMenuItem,
            this.printToolStripMenuItem,
            this.printPreviewToolStripMenuItem,
            this.toolStripSeparator2,
            this.importPhonebookFromCsvToolStripMenuItem,
            this.exportPhonebookToCsvToolStripMenuItem,
            this.exportLogToCsvToolStripMenuItem,
            this.toolStripSeparator3,
            this.chiudiToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
            // 
            // newToolStripMenuItem
            // 
            resources.ApplyResources(this.newToolStripMenuItem, "newToolStripMenuItem");
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripButton_Click);
            // 
            // openToolStripMenuItem
            // 
            resources.ApplyResources(this.openToolStripMenuItem, "openToolStripMenuItem");
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator";
            resources.ApplyResources(this.toolStripSeparator, "toolStripSeparator");
            // 
            // saveToolStripMenuItem
            // 
            resources.ApplyResources(this.saveToolStripMenuItem, "saveToolStripMenuItem");
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripButton_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            resources.ApplyResources(this.saveAsToolStripMenuItem, "saveAsToolStripMenuItem");
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // pageSetupToolStripMenuItem
            // 
            this.pageSetupToolStripMenuItem.Name = "pageSetupToolStripMenuItem";
            resources.ApplyResources(this.pageSetupToolStripMenuItem, "pageSetupToolStripMenuItem");
            this.pageSetupToolStripMenuItem.Click += new System.EventHandler(this.pageSetupToolStripMenuItem_Click);
            // 
            // printToolStripMenuItem
            // 
            resources.ApplyResources(this.printToolStripMenuItem, "printToolStripMenuItem");
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
            // 
            // printPreviewToolStripMenuItem
            // 
            resources.ApplyResources(this.printPreviewToolStripMenuItem, "printPreviewToolStripMenuItem");
            this.printPreviewToolStripMenuItem.Name = "printPreviewToolStripMenuItem";
            this.printPreviewToolStripMenuItem.Click += new System.EventHandler(this.printPreviewToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // importPhonebookFromCsvToolStripMenuItem
            // 
            this.importPhonebookFromCsvToolStripMenuItem.Name = "importPhonebookFromCsvToolStripMenuItem";
            resources.ApplyResources(this.importPhonebookFromCsvToolStripMenuItem, "importPhonebookFromCsvToolStripMenuItem");
            this.importPhonebookFromCsvToolStripMenuItem.Click += new System.EventHandler(this.importPhonebookFromCsvExcelToolStripMenuItem_Click);
            // 
            // exportPhonebookToCsvToolStripMenuItem
            // 
            this.exportPhonebookToCsvToolStripMenuItem.Name = "exportPhonebookToCsvToolStripMenuItem";
            resources.ApplyResources(this.exportPhonebookToCsvToolStripMenuItem, "exportPhonebookToCsvToolStripMenuItem");
            this.exportPhonebookToCsvToolStripMenuItem.Click += new System.EventHandler(this.exportPhonebookToCsvToolStripMenuItem_Click);
            // 
            // exportLogToCsvToolStripMenuItem
            // 
            this.exportLogToCsvToolStripMenuItem.Name = "exportLogToCsvToolStripMenuItem";
            resources.ApplyResources(this.exportLogToCsvToolStripMenuItem, "exportLogToCsvToolStripMenuItem");
            this.exportLogToCsvToolStripMenuItem.Click += new System.EventHandler(this.exportLogToCsvToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // chiudiToolStripMenuItem
            // 
            resources.ApplyResources(this.chiudiToolStripMenuItem, "chiudiToolStripMenuItem");
            this.chiudiToolStripMenuItem.Name = "chiudiToolStripMenuItem";
            this.chiudiToolStripMenuItem.Click += new System.EventHandler(this.newToolStripButton_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            resources.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.ExitToolStripMenuItemClick);
            // 
            // modifyMainToolStripMenuItem
            // 
            this.modifyMainToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addUserToolStripMenuItem,
            this.deleteUserToolStripMenuItem,
            this.modifyUserToolStripMenuItem,
            this.findUserToolStripMenuItem,
            this.toolStripSeparator8,
            this.addgroupToolStripMenuItem1,
            this.cancelGroupToolStripMenuItem,
            this.modifyGroupToolStripMenuItem});
            this.modifyMainToolStripMenuItem.Name = "modifyMainToolStripMenuItem";
            resources.ApplyResources(this.modifyMainToolStripMenuItem, "modifyMainToolStripMenuItem");
            // 
            // addUserToolStripMenuItem
            // 
            this.addUserToolStripMenuItem.Name = "addUserToolStripMenuItem";
            resources.ApplyResources(this.addUserToolStripMenuItem, "addUserToolStripMenuItem");
            this.addUserToolStripMenuItem.Click += new System.EventHandler(this.buttonAddUser_Click);
            // 
            // deleteUserToolStripMenuItem
            // 
            this.deleteUserToolStripMenuItem.Name = "deleteUserToolStripMenuItem";
            resources.ApplyResources(this.deleteUserToolStripMenuItem, "deleteUserToolStripMenuItem");
            this.deleteUserToolStripMenuItem.Click += new System.EventHandler(this.buttonRemoveUser_Click);
            // 
            // modifyUserToolStripMenuItem
            // 
            this.modifyUserToolStripMenuItem.Name = "modifyUserToolStripMenuItem";
            resources.ApplyResources(this.modifyUserToolStripMenuItem, "modifyUserToolStripMenuItem");
            this.modifyUserToolStripMenuItem.Click += new System.EventHandler(this.listControlUsers_DoubleClick);
            // 
            // findUserToolStripMenuItem
            // 
            this.findUserToolStripMenuItem.Name = "findUserToolStripMenuItem";
            resources.ApplyResources(this.findUserToolStripMenuItem, "findUserToolStripMenuItem");
            this.findUserToolStripMenuItem.Click += new System.EventHandler(this.buttonFindUser_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
            // 
            // addgroupToolStripMenuItem1
            // 
            this.addgroupToolStripMenuItem1.Name = "addgroupToolStripMenuItem1";
            resources.ApplyResources(this.addgroupToolStripMenuItem1, "addgroupToolStripMenuItem1");
            this.addgroupToolStripMenuItem1.Click += new System.EventHandler(this.buttonAddGroup_Click);
            // 
            // cancelGroupToolStripMenuItem
            // 
            this.cancelGroupToolStripMenuItem.Name = "cancelGroupToolStripMenuItem";
            resources.ApplyResources(this.cancelGroupToolStripMenuItem, "cancelGroupToolStripMenuItem");
            this.cancelGroupToolStripMenuItem.Click += new System.EventHandler(this.buttonRemoveGroup_Click);
            // 
            // modifyGroupToolStripMenuItem
            // 
            this.modifyGroupToolStripMenuItem.Name = "modifyGroupToolStripMenuItem";
            resources.ApplyResources(this.modifyGroupToolStripMenuItem, "modifyGroupToolStripMenuItem");
            this.modifyGroupToolStripMenuItem.Click += new System.EventHandler(this.listControlGroups_DoubleClick);
            // 
            // visualizzaToolStripMenuItem
            // 
            this.visualizzaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.advancedUserGroupingToolStripMenuItem,
            this.advancedLogGroupingToolStripMenuItem,
            this.toolStripSeparator10,
            this.monitorDelModemToolStripMenuItem});
            this.visualizzaToolStripMenuItem.Name = "visualizzaToolStripMenuItem";
            resources.ApplyResources(this.visualizzaToolStripMenuItem, "visualizzaToolStripMenuItem");
            // 
            // advancedUserGroupingToolStripMenuItem
            // 
            this.advancedUserGroupingToolStripMenuItem.Name = "advancedUserGroupingToolStripMenuItem";
            resources.ApplyResources(this.advancedUserGroupingToolStripMenuItem, "advancedUserGroupingToolStripMenuItem");
            this.advancedUserGroupingToolStripMenuItem.Click += new System.EventHandler(this.advancedUserGroupingToolStripMenuItem_Click);
            // 
            // advancedLogGroupingToolStripMenuItem
            // 
            this.advancedLogGroupingToolStripMenuItem.Name = "advancedLogGroupingToolStripMenuItem";
            resources.ApplyResources(this.advancedLogGroupingToolStripMenuItem, "advancedLogGroupingToolStripMenuItem");
            this.advancedLogGroupingToolStripMenuItem.Click += new System.EventHandler(this.advancedLogGroupingToolStripMenuItem_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            resources.ApplyResources(this.toolStripSeparator10, "toolStripSeparator10");
            // 
            // monitorDelModemToolStripMenuItem
            // 
            this.monitorDelModemToolStripMenuItem.Name = "monitorDelModemToolStripMenuItem";
            resources.ApplyResources(this.monitorDelModemToolStripMenuItem, "monitorDelModemToolStripMenuItem");
            this.monitorDelModemToolStripMenuItem.Click += new System.EventHandler(this.monitorDelModemToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.connectModemToolStripMenuItem,
            this.toolStripSeparator7,
            this.SynchronizePhonebookToolStripMenuItem,
            this.AcquirePhonebookToolStripMenuItem,
            this.TransferPhonebookToolStripMenuItem,
            this.toolStripSeparator5,
            this.importLogsToolStripMenuItem,
            this.toolStripSeparator9,
            this.trasferisciImpostazioniSulModemToolStripMenuItem,
            this.toolStripSeparator4,
            this.impostaDataEOraSulModemToolStripMenuItem,
            this.diagnosticaToolStripMenuItem,
            this.cambiaPasswordToolStripMenuItem,
            this.formattaIlModemToolStripMenuItem,
            this.diagnosticaToolStripMenuItem1,
            this.toolStripSeparator11,
            this.optionsToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            resources.ApplyResources(this.toolsToolStripMenuItem, "toolsToolStripMenuItem");
            // 
            // connectModemToolStripMenuItem
            // 
            resources.ApplyResources(this.connectModemToolStripMenuItem, "connectModemToolStripMenuItem");
            this.connectModemToolStripMenuItem.Name = "connectModemToolStripMenuItem";
            this.connectModemToolStripMenuItem.Click += new System.EventHandler(this.ModemConnButton_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            // 
            // SynchronizePhonebookToolStripMenuItem
            // 
            this.SynchronizePhonebookToolStripMenuItem.Name = "SynchronizePhonebookToolStripMenuItem";
            resources.ApplyResources(this.SynchronizePhonebookToolStripMenuItem, "SynchronizePhonebookToolStripMenuItem");
            this.SynchronizePhonebookToolStripMenuItem.Click += new System.EventHandler(this.SynchronizePhonebookToolStripMenuItem_Click);
            // 
            // AcquirePhonebookToolStripMenuItem
            // 
            this.AcquirePhonebookToolStripMenuItem.Name = "AcquirePhonebookToolStripMenuItem";
            resources.ApplyResources(this.AcquirePhonebookToolStripMenuItem, "AcquirePhonebookToolStripMenuItem");
            this.AcquirePhonebookToolStripMenuItem.Click += new System.EventHandler(this.AcquirePhonebookToolStripMenuItemClick);
            // 
            // TransferPhonebookToolStripMenuItem
            // 
            this.TransferPhonebookToolStripMenuItem.Name = "TransferPhonebookToolStripMenuItem";
            resources.ApplyResources(this.TransferPhonebookToolStripMenuItem, "TransferPhonebookToolStripMenuItem");
            this.TransferPhonebookToolStripMenuItem.Click += new System.EventHandler(this.TransferPhonebookToolStripMenuItemClick);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // importLogsToolStripMenuItem
            // 
            this.importLogsToolStripMenuItem.Name = "importLogsToolStripMenuItem";
            resources.ApplyResources(this.importLogsToolStripMenuItem, "importLogsToolStripMenuItem");
            this.importLogsToolStripMenuItem.Click += new System.EventHandler(this.ButtonImportLogsFromModemClick);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
            // 
            // trasferisciImpostazioniSulModemToolStripMenuItem
            // 
            this.trasferisciImpostazioniSulModemToolStripMenuItem.Name = "trasferisciImpostazioniSulModemToolStripMenuItem";
            resources.ApplyResources(this.trasferisciImpostazioniSulModemToolStripMenuItem, "trasferisciImpostazioniSulModemToolStripMenuItem");
            this.trasferisciImpostazioniSulModemToolStripMenuItem.Click += new System.EventHandler(this.TransferSettingsToolStripMenuItemClick);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // impostaDataEOraSulModemToolStripMenuItem
            // 
            this.impostaDataEOraSulModemToolStripMenuItem.Name = "impostaDataEOraSulModemToolStripMenuItem";
            resources.ApplyResources(this.impostaDataEOraSulModemToolStripMenuItem, "impostaDataEOraSulModemToolStripMenuItem");
            this.impostaDataEOraSulModemToolStripMenuItem.Click += new System.EventHandler(this.impostaDataEOraSulModemToolStripMenuItem_Click);
            // 
            // diagnosticaToolStripMenuItem
            // 
            this.diagnosticaToolStripMenuItem.Name = "diagnosticaToolStripMenuItem";
            resources.ApplyResources(this.diagnosticaToolStripMenuItem, "diagnosticaToolStripMenuItem");
            this.diagnosticaToolStripMenuItem.Click += new System.EventHandler(this.diagnosticaToolStripMenuItem_Click);
            // 
            // cambiaPasswordToolStripMenuItem
            // 
            this.cambiaPasswordToolStripMenuItem.Name = "cambiaPasswordToolStripMenuItem";
            resources.ApplyResources(this.cambiaPasswordToolStripMenuItem, "cambiaPasswordToolStripMenuItem");
            this.cambiaPasswordToolStripMenuItem.Click += new System.EventHandler(this.cambiaPasswordToolStripMenuItem_Click);
            // 
            // formattaIlModemToolStripMenuItem
            // 
            this.formattaIlModemToolStripMenuItem.Name = "formattaIlModemToolStripMenuItem";
            resources.ApplyResources(this.formattaIlModemToolStripMenuItem, "formattaIlModemToolStripMenuItem");
            this.formattaIlModemToolStripMenuItem.Click += new System.EventHandler(this.formattaIlModemToolStripMenuItem_Click);
            // 
            // diagnosticaToolStripMenuItem1
            // 
            this.diagnosticaToolStripMenuItem1.Name = "diagnosticaToolStripMenuItem1";
            resources.ApplyResources(this.diagnosticaToolStripMenuItem1, "diagnosticaToolStripMenuItem1");
            this.diagnosticaToolStripMenuItem1.Click += new System.EventHandler(this.diagnosticaToolStripMenuItem1_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            resources.ApplyResources(this.toolStripSeparator11, "toolStripSeparator11");
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            resources.ApplyResources(this.optionsToolStripMenuItem, "optionsToolStripMenuItem");
            this.optionsToolStripMenuItem.Click += new System.EventHandler(this.optionsToolStripMenuItem_Click);
            // 
            // languageToolStripMenuItem
            // 
            this.languageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.italianoToolStripMenuItem,
            this.englishToolStripMenuItem,
            this.franceseToolStripMenuItem,
            this.tedescoToolStripMenuItem,
            this.spagnoloToolStripMenuItem,
            this.polaccoToolStripMenuItem});
            this.languageToolStripMenuItem.Name = "languageToolStripMenuItem";
            resources.ApplyResources(this.languageToolStripMenuItem, "languageToolStripMenuItem");
            // 
            // italianoToolStripMenuItem
            // 
            resources.ApplyResources(this.italianoToolStripMenuItem, "italianoToolStripMenuItem");
            this.italianoToolStripMenuItem.Name = "italianoToolStripMenuItem";
            this.italianoToolStripMenuItem.Click += new System.EventHandler(this.italianoToolStripMenuItem_Click);
            // 
            // englishToolStripMenuItem
            // 
            resources.ApplyResources(this.englishToolStripMenuItem, "englishToolStripMenuItem");
            this.englishToolStripMenuItem.Name = "englishToolStripMenuItem";
            this.englishToolStripMenuItem.Click += new System.EventHandler(this.englishToolStripMenuItem_Click);
            // 
            // franceseToolStripMenuItem
            // 
            resources.ApplyResources(this.franceseToolStripMenuItem, "franceseToolStripMenuItem");
            this.franceseToolStripMenuItem.Name = "franceseToolStripMenuItem";
            this.franceseToolStripMenuItem.Click += new System.EventHandler(this.franceseToolStripMenuItem_Click);
            // 
            // tedescoToolStripMenuItem
            // 
            resources.ApplyResources(this.tedescoToolStripMenuItem, "tedescoToolStripMenuItem");
            this.tedescoToolStripMenuItem.Name = "tedescoToolStripMenuItem";
            this.tedescoToolStripMenuItem.Click += new System.EventHandler(this.tedescoToolStripMenuItem_Click);
            // 
            // spagnoloToolStripMenuItem
            // 
            resources.ApplyResources(this.spagnoloToolStripMenuItem, "spagnoloToolStripMenuItem");
            this.spagnoloToolStripMenuItem.Name = "spagnoloToolStripMenuItem";
            this.spagnoloToolStripMenuItem.Click += new System.EventHandler(this.spagnoloToolStripMenuItem_Click);
            // 
            // polaccoToolStripMenuItem
            // 
            resources.ApplyResources(this.polaccoToolStripMenuItem, "polaccoToolStripMenuItem");
            this.polaccoToolStripMenuItem.Name = "polaccoToolStripMenuItem";
            this.polaccoToolStripMenuItem.Click += new System.EventHandler(this.polaccoToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aiutoToolStripMenuItem,
            this.indexToolStripMenuItem,
            this.searchToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
            // 
            // aiutoToolStripMenuItem
            // 
            resources.ApplyResources(this.aiutoToolStripMenuItem, "aiutoToolStripMenuItem");
            this.aiutoToolStripMenuItem.Name = "aiutoToolStripMenuItem";
            this.aiutoToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
            // 
            // indexToolStripMenuItem
            // 
            resources.ApplyResources(this.indexToolStripMenuItem, "indexToolStripMenuItem");
            this.indexToolStripMenuItem.Name = "indexToolStripMenuItem";
            this.indexToolStripMenuItem.Click += new System.EventHandler(this.indexToolStripMenuItem_Click);
            // 
            // searchToolStripMenuItem
            // 
            resources.ApplyResources(this.searchToolStripMenuItem, "searchToolStripMenuItem");
            this.searchToolStripMenuItem.Name = "searchToolStripMenuItem";
            this.searchToolStripMenuItem.Click += new System.EventHandler(this.searchToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            resources.ApplyResources(this.aboutToolStripMenuItem, "aboutToolStripMenuItem");
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // toolStrip_main
            // 
            resources.ApplyResources(this.toolStrip_main, "toolStrip_main");
            this.toolStrip_main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripButton,
            this.openToolStripButton,
            this.saveToolStripButton,
            this.printToolStripButton,
            this.helpToolStripButton,
            this.toolStripSeparator6,
            this.cutToolStripButton,
            this.copyToolStripButton,
            this.pasteToolStripButton});
            this.toolStrip_main.Name = "toolStrip_main";
            this.helpProvider.SetShowHelp(this.toolStrip_main, ((bool)(resources.GetObject("toolStrip_main.ShowHelp"))));
            // 
            // newToolStripButton
            // 
            this.newToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.newToolStripButton, "newToolStripButton");
            this.newToolStripButton.Name = "newToolStripButton";
            this.newToolStripButton.Click += new System.EventHandler(this.newToolStripButton_Click);
            // 
            // openToolStripButton
            // 
            this.openToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.openToolStripButton, "openToolStripButton");
            this.openToolStripButton.Name = "openToolStripButton";
            this.openToolStripButton.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // saveToolStripButton
            // 
            this.saveToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.saveToolStripButton, "saveToolStripButton");
            this.saveToolStripButton.Name = "saveToolStripButton";
            this.saveToolStripButton.Click += new System.EventHandler(this.saveToolStripButton_Click);
            // 
            // printToolStripButton
            // 
            this.printToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.printToolStripButton, "printToolStripButton");
            this.printToolStripButton.Name = "printToolStripButton";
            this.printToolStripButton.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
            // 
            // helpToolStripButton
            // 
            this.helpToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.helpToolStripButton, "helpToolStripButton");
            this.helpToolStripButton.Name = "helpToolStripButton";
            this.helpToolStripButton.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // cutToolStripButton
            // 
            this.cutToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.cutToolStripButton, "cutToolStripButton");
            this.cutToolStripButton.Name = "cutToolStripButton";
            // 
            // copyToolStripButton
            // 
            this.copyToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.copyToolStripButton, "copyToolStripButton");
            this.copyToolStripButton.Name = "copyToolStripButton";
            // 
            // pasteToolStripButton
            // 
            this.pasteToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.pasteToolStripButton, "pasteToolStripButton");
            this.pasteToolStripButton.Name = "pasteToolStripButton";
            // 
            // Ring_tabControl
            // 
            this.Ring_tabControl.Controls.Add(this.tP_address_book);
            this.Ring_tabControl.Controls.Add(this.tP_Settings);
            this.Ring_tabControl.Controls.Add(this.tP_SynchPhoneBook);
            this.Ring_tabControl.Controls.Add(this.tpLog);
            resources.ApplyResources(this.Ring_tabControl, "Ring_tabControl");
            this.Ring_tabControl.Name = "Ring_tabControl";
            this.Ring_tabControl.SelectedIndex = 0;
            this.helpProvider.SetShowHelp(this.Ring_tabControl, ((bool)(resources.GetObject("Ring_tabControl.ShowHelp"))));
            this.Ring_tabControl.Deselecting += new System.Windows.Forms.TabControlCancelEventHandler(this.Ring_tabControl_Deselecting);
            // 
            // tP_address_book
            // 
            this.tP_address_book.Controls.Add(this.splitContainer1);
            resources.ApplyResources(this.tP_address_book, "tP_address_book");
            this.tP_address_book.Name = "tP_address_book";
            this.helpProvider.SetShowHelp(this.tP_address_book, ((bool)(resources.GetObject("tP_address_book.ShowHelp"))));
            this.tP_address_book.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.gB_Users);
            this.helpProvider.SetShowHelp(this.splitContainer1.Panel1, ((bool)(resources.GetObject("splitContainer1.Panel1.ShowHelp"))));
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(gB_Groups);
            resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
            this.helpProvider.SetShowHelp(this.splitContainer1.Panel2, ((bool)(resources.GetObject("splitContainer1.Panel2.ShowHelp"))));
            this.helpProvider.SetShowHelp(this.splitContainer1, ((bool)(resources.GetObject("splitContainer1.ShowHelp"))));
            // 
            // gB_Users
            // 
            this.gB_Users.Controls.Add(this.lbUserCount);
            this.gB_Users.Controls.Add(this.buttonModifyUser);
            this.gB_Users.Controls.Add(this.buttonFindUser);
            this.gB_Users.Controls.Add(this.buttonRecycleBin);
            this.gB_Users.Controls.Add(this.buttonRemoveUser);
            this.gB_Users.Controls.Add(this.buttonAddUser);
            this.gB_Users.Controls.Add(this.listControlUsers);
            resources.ApplyResources(this.gB_Users, "gB_Users");
            this.gB_Users.Name = "gB_Users";
            this.helpProvider.SetShowHelp(this.gB_Users, ((bool)(resources.GetObject("gB_Users.ShowHelp"))));
            this.gB_Users.TabStop = false;
            // 
            // lbUserCount
            // 
            resources.ApplyResources(this.lbUserCount, "lbUserCount");
            this.lbUserCount.Name = "lbUserCount";
            this.helpProvider.SetShowHelp(this.lbUserCount, ((bool)(resources.GetObject("lbUserCount.ShowHelp"))));
            this.lbUserCount.UseWaitCursor = true;
            // 
            // buttonModifyUser
            // 
            resources.ApplyResources(this.buttonModifyUser, "buttonModifyUser");
            this.buttonModifyUser.Name = "buttonModifyUser";
            this.helpProvider.SetShowHelp(this.buttonModifyUser, ((bool)(resources.GetObject("buttonModifyUser.ShowHelp"))));
            this.Ring_toolTip.SetToolTip(this.buttonModifyUser, resources.GetString("buttonModifyUser.ToolTip"));
            this.buttonModifyUser.UseVisualStyleBackColor = true;
            this.buttonModifyUser.Click += new System.EventHandler(this.listControlUsers_DoubleClick);
            // 
            // buttonFindUser
            // 
            resources.ApplyResources(this.buttonFindUser, "buttonFindUser");
            this.buttonFindUser.Name = "buttonFindUser";
            this.helpProvider.SetShowHelp(this.buttonFindUser, ((bool)(resources.GetObject("buttonFindUser.ShowHelp"))));
            this.Ring_toolTip.SetToolTip(this.buttonFindUser, resources.GetString("buttonFindUser.ToolTip"));
            this.buttonFindUser.UseVisualStyleBackColor = true;
            this.buttonFindUser.Click += new System.EventHandler(this.buttonFindUser_Click);
            // 
            // buttonRecycleBin
            // 
            resources.ApplyResources(this.buttonRecycleBin, "buttonRecycleBin");
            this.buttonRecycleBin.Name = "buttonRecycleBin";
            this.helpProvider.SetShowHelp(this.buttonRecycleBin, ((bool)(resources.GetObject("buttonRecycleBin.ShowHelp"))));
            this.Ring_toolTip.SetToolTip(this.buttonRecycleBin, resources.GetString("buttonRecycleBin.ToolTip"));
            this.buttonRecycleBin.UseVisualStyleBackColor = true;
            this.buttonRecycleBin.Click += new System.EventHandler(this.pbRecycleBin_Click);
            // 
            // buttonRemoveUser
            // 
            resources.ApplyResources(this.buttonRemoveUser, "buttonRemoveUser");
            this.buttonRemoveUser.Name = "buttonRemoveUser";
            this.helpProvider.SetShowHelp(this.buttonRemoveUser, ((bool)(resources.GetObject("buttonRemoveUser.ShowHelp"))));
            this.Ring_toolTip.SetToolTip(this.buttonRemoveUser, resources.GetString("buttonRemoveUser.ToolTip"));
            this.buttonRemoveUser.UseVisualStyleBackColor = true;
            this.buttonRemoveUser.Click += new System.EventHandler(this.buttonRemoveUser_Click);
            // 
            // buttonAddUser
            // 
            resources.ApplyResources(this.buttonAddUser, "buttonAddUser");
            this.buttonAddUser.Name = "buttonAddUser";
            this.helpProvider.SetShowHelp(this.buttonAddUser, ((bool)(resources.GetObject("buttonAddUser.ShowHelp"))));
            this.Ring_toolTip.SetToolTip(this.buttonAddUser, resources.GetString("buttonAddUser.ToolTip"));
            this.buttonAddUser.UseVisualStyleBackColor = true;
            this.buttonAddUser.Click += new System.EventHandler(this.buttonAddUser_Click);
            // 
            // listControlUsers
            // 
            this.listControlUsers.AllowDrop = true;
            this.listControlUsers.AllowRowDragDrop = false;
            this.listControlUsers.AllowSorting = true;
            this.listControlUsers.AlternatingRowColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.listControlUsers, "listControlUsers");
            this.listControlUsers.BackColor = System.Drawing.Color.Gainsboro;
            this.listControlUsers.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.listControlUsers.ContextMenuStrip = this.Ring_contextMenuStrip;
            this.listControlUsers.FocusedItem = null;
            this.listControlUsers.ForeColor = System.Drawing.SystemColors.ControlText;
            this.listControlUsers.GroupSectionFont = null;
            this.listControlUsers.GroupSectionForeColor = System.Drawing.SystemColors.WindowText;
            this.listControlUsers.GroupSectionTextPlural = "Items";
            this.listControlUsers.GroupSectionTextSingular = "Item";
            this.listControlUsers.GroupSectionVerticalAlignment = BinaryComponents.WinFormsUtility.Drawing.GdiPlusEx.VAlignment.Top;
            this.helpProvider.SetHelpKeyword(this.listControlUsers, global::RingManagerGUI.RingManagerGUIRes.dgvLocalPhonebook);
            this.helpProvider.SetHelpString(this.listControlUsers, resources.GetString("listControlUsers.HelpString"));
            this.listControlUsers.IndentColor = System.Drawing.Color.LightGoldenrodYellow;
            this.listControlUsers.MultiSelect = true;
            this.listControlUsers.Name = "listControlUsers";
            this.listControlUsers.SectionFactory = sectionFactory1;
            this.listControlUsers.SeparatorColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(164)))), ((int)(((byte)(224)))));
            this.listControlUsers.ShowCustomizeSection = true;
            this.listControlUsers.ShowHeaderSection = true;
            this.helpProvider.SetShowHelp(this.listControlUsers, ((bool)(resources.GetObject("listControlUsers.ShowHelp"))));
            this.listControlUsers.DoubleClick += new System.EventHandler(this.listControlUsers_DoubleClick);
            this.listControlUsers.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listControlUsers_KeyDown);
            // 
            // Ring_contextMenuStrip
            // 
            this.Ring_contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.modifyToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.moveInDefaultToolStripMenuItem});
            this.Ring_contextMenuStrip.Name = "Ring_contextMenuStrip";
            this.Ring_contextMenuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.helpProvider.SetShowHelp(this.Ring_contextMenuStrip, ((bool)(resources.GetObject("Ring_contextMenuStrip.ShowHelp"))));
            resources.ApplyResources(this.Ring_contextMenuStrip, "Ring_contextMenuStrip");
            this.Ring_contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.Ring_contextMenuStrip_Opening);
            // 
            // modifyToolStripMenuItem
            // 
            resources.ApplyResources(this.modifyToolStripMenuItem, "modifyToolStripMenuItem");
            this.modifyToolStripMenuItem.Name = "modifyToolStripMenuItem";
            this.modifyToolStripMenuItem.Click += new System.EventHandler(this.modifyToolStripMenuItem_Click);
            this.modifyToolStripMenuItem.DoubleClick += new System.EventHandler(this.modifyToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem
            // 
            resources.ApplyResources(this.deleteToolStripMenuItem, "deleteToolStripMenuItem");
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // moveInDefaultToolStripMenuItem
            // 
            resources.ApplyResources(this.moveInDefaultToolStripMenuItem, "moveInDefaultToolStripMenuItem");
            this.moveInDefaultToolStripMenuItem.Name = "moveInDefaultToolStripMenuItem";
            this.moveInDefaultToolStripMenuItem.Tag = "default";
            this.moveInDefaultToolStripMenuItem.Click += new System.EventHandler(this.moveInDefaultToolStripMenuItem_Click);
            // 
            // tP_Settings
            // 
            this.tP_Settings.Controls.Add(this.btnModifyGPRS);
            this.tP_Settings.Controls.Add(this.gbGPRS);
            this.tP_Settings.Controls.Add(this.buttonModifyAnonimousAccess);
            this.tP_Settings.Controls.Add(this.buttonSMSprogramming);
            this.tP_Settings.Controls.Add(this.buttonModNotes);
            this.tP_Settings.Controls.Add(this.buttonModInstallation);
            this.tP_Settings.Controls.Add(this.groupBoxAnonimousAccess);
            this.tP_Settings.Controls.Add(this.groupBoxNotesModem);
            this.tP_Settings.Controls.Add(this.groupBoxModemSettings);
            this.tP_Settings.Controls.Add(this.groupBoxSMSprogramming);
            this.tP_Settings.Controls.Add(this.groupBoxProgrammingModem);
            resources.ApplyResources(this.tP_Settings, "tP_Settings");
            this.tP_Settings.Name = "tP_Settings";
            this.helpProvider.SetShowHelp(this.tP_Settings, ((bool)(resources.GetObject("tP_Settings.ShowHelp"))));
            this.tP_Settings.UseVisualStyleBackColor = true;
            this.tP_Settings.Leave += new System.EventHandler(this.tP_Settings_Leave);
            // 
            // btnModifyGPRS
            // 
            this.btnModifyGPRS.Image = global::RingManagerGUI.RingManagerGUIRes.notepad_20;
            resources.ApplyResources(this.btnModifyGPRS, "btnModifyGPRS");
            this.btnModifyGPRS.Name = "btnModifyGPRS";
            this.helpProvider.SetShowHelp(this.btnModifyGPRS, ((bool)(resources.GetObject("btnModifyGPRS.ShowHelp"))));
            this.btnModifyGPRS.Tag = "mod";
            this.btnModifyGPRS.UseVisualStyleBackColor = true;
            this.btnModifyGPRS.Click += new System.EventHandler(this.btnModifyGPRS_Click);
            // 
            // gbGPRS
            // 
            this.gbGPRS.Controls.Add(this.lblCountry);
            this.gbGPRS.Controls.Add(this.cbCountry);
            this.gbGPRS.Controls.Add(this.lblPwd);
            this.gbGPRS.Controls.Add(this.tbPasseword);
            this.gbGPRS.Controls.Add(this.lblUsername);
            this.gbGPRS.Controls.Add(this.tbUsername);
            this.gbGPRS.Controls.Add(this.lblOperator);
            this.gbGPRS.Controls.Add(this.cbOperator);
            this.gbGPRS.Controls.Add(this.lblAPN);
            this.gbGPRS.Controls.Add(this.tbAPN);
            resources.ApplyResources(this.gbGPRS, "gbGPRS");
            this.gbGPRS.Name = "gbGPRS";
            this.helpProvider.SetShowHelp(this.gbGPRS, ((bool)(resources.GetObject("gbGPRS.ShowHelp"))));
            this.gbGPRS.TabStop = false;
            // 
            // lblCountry
            // 
            resources.ApplyResources(this.lblCountry, "lblCountry");
            this.lblCountry.Name = "lblCountry";
            this.helpProvider.SetShowHelp(this.lblCountry, ((bool)(resources.GetObject("lblCountry.ShowHelp"))));
            // 
            // cbCountry
            // 
            this.cbCountry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbCountry, "cbCountry");
            this.cbCountry.FormattingEnabled = true;
            this.cbCountry.Items.AddRange(new object[] {
            resources.GetString("cbCountry.Items")});
            this.cbCountry.Name = "cbCountry";
            this.helpProvider.SetShowHelp(this.cbCountry, ((bool)(resources.GetObject("cbCountry.ShowHelp"))));
            this.cbCountry.SelectedIndexChanged += new System.EventHandler(this.cbCountry_SelectedIndexChanged);
            // 
            // lblPwd
            // 
            resources.ApplyResources(this.lblPwd, "lblPwd");
            this.lblPwd.Name = "lblPwd";
            this.helpProvider.SetShowHelp(this.lblPwd, ((bool)(resources.GetObject("lblPwd.ShowHelp"))));
            // 
            // tbPasseword
            // 
            resources.ApplyResources(this.tbPasseword, "tbPasseword");
            this.tbPasseword.Name = "tbPasseword";
            this.helpProvider.SetShowHelp(this.tbPasseword, ((bool)(resources.GetObject("tbPasseword.ShowHelp"))));
            // 
            // lblUsername
            // 
            resources.ApplyResources(this.lblUsername, "lblUsername");
            this.lblUsername.Name = "lblUsername";
            this.helpProvider.SetShowHelp(this.lblUsername, ((bool)(resources.GetObject("lblUsername.ShowHelp"))));
            // 
            // tbUsername
            // 
            resources.ApplyResources(this.tbUsername, "tbUsername");
            this.tbUsername.Name = "tbUsername";
            this.helpProvider.SetShowHelp(this.tbUsername, ((bool)(resources.GetObject("tbUsername.ShowHelp"))));
            // 
            // lblOperator
            // 
            resources.ApplyResources(this.lblOperator, "lblOperator");
            this.lblOperator.Name = "lblOperator";
            this.helpProvider.SetShowHelp(this.lblOperator, ((bool)(resources.GetObject("lblOperator.ShowHelp"))));
            // 
            // cbOperator
            // 
            resources.ApplyResources(this.cbOperator, "cbOperator");
            this.cbOperator.FormattingEnabled = true;
            this.cbOperator.Items.AddRange(new object[] {
            resources.GetString("cbOperator.Items")});
            this.cbOperator.Name = "cbOperator";
            this.helpProvider.SetShowHelp(this.cbOperator, ((bool)(resources.GetObject("cbOperator.ShowHelp"))));
            this.cbOperator.SelectedIndexChanged += new System.EventHandler(this.cbOperator_SelectedIndexChanged);
            // 
            // lblAPN
            // 
            resources.ApplyResources(this.lblAPN, "lblAPN");
            this.lblAPN.Name = "lblAPN";
            this.helpProvider.SetShowHelp(this.lblAPN, ((bool)(resources.GetObject("lblAPN.ShowHelp"))));
            // 
            // tbAPN
            // 
            resources.ApplyResources(this.tbAPN, "tbAPN");
            this.tbAPN.Name = "tbAPN";
            this.helpProvider.SetShowHelp(this.tbAPN, ((bool)(resources.GetObject("tbAPN.ShowHelp"))));
            // 
            // buttonModifyAnonimousAccess
            // 
            this.buttonModifyAnonimousAccess.Image = global::RingManagerGUI.RingManagerGUIRes.notepad_20;
            resources.ApplyResources(this.buttonModifyAnonimousAccess, "buttonModifyAnonimousAccess");
            this.buttonModifyAnonimousAccess.Name = "buttonModifyAnonimousAccess";
            this.helpProvider.SetShowHelp(this.buttonModifyAnonimousAccess, ((bool)(resources.GetObject("buttonModifyAnonimousAccess.ShowHelp"))));
            this.buttonModifyAnonimousAccess.Tag = "mod";
            this.buttonModifyAnonimousAccess.UseVisualStyleBackColor = true;
            this.buttonModifyAnonimousAccess.Click += new System.EventHandler(this.buttonModifyAnonimousAccess_Click);
            // 
            // buttonSMSprogramming
            // 
            resources.ApplyResources(this.buttonSMSprogramming, "buttonSMSprogramming");
            this.buttonSMSprogramming.Name = "buttonSMSprogramming";
            this.helpProvider.SetShowHelp(this.buttonSMSprogramming, ((bool)(resources.GetObject("buttonSMSprogramming.ShowHelp"))));
            this.buttonSMSprogramming.Tag = "mod";
            this.Ring_toolTip.SetToolTip(this.buttonSMSprogramming, resources.GetString("buttonSMSprogramming.ToolTip"));
            this.buttonSMSprogramming.UseVisualStyleBackColor = true;
            this.buttonSMSprogramming.Click += new System.EventHandler(this.buttonCommandDuration_Click);
            // 
            // buttonModNotes
            // 
            resources.ApplyResources(this.buttonModNotes, "buttonModNotes");
            this.buttonModNotes.Name = "buttonModNotes";
            this.helpProvider.SetShowHelp(this.buttonModNotes, ((bool)(resources.GetObject("buttonModNotes.ShowHelp"))));
            this.buttonModNotes.Tag = "mod";
            this.Ring_toolTip.SetToolTip(this.buttonModNotes, resources.GetString("buttonModNotes.ToolTip"));
            this.buttonModNotes.UseVisualStyleBackColor = true;
            this.buttonModNotes.Click += new System.EventHandler(this.buttonModNotes_Click);
            // 
            // buttonModInstallation
            // 
            resources.ApplyResources(this.buttonModInstallation, "buttonModInstallation");
            this.buttonModInstallation.Name = "buttonModInstallation";
            this.helpProvider.SetShowHelp(this.buttonModInstallation, ((bool)(resources.GetObject("buttonModInstallation.ShowHelp"))));
            this.buttonModInstallation.Tag = "mod";
            this.Ring_toolTip.SetToolTip(this.buttonModInstallation, resources.GetString("buttonModInstallation.ToolTip"));
            this.buttonModInstallation.UseVisualStyleBackColor = true;
            this.buttonModInstallation.Click += new System.EventHandler(this.buttonModInstallation_Click);
            // 
            // groupBoxAnonimousAccess
            // 
            this.groupBoxAnonimousAccess.Controls.Add(this.rtbAnonimousAccess);
            resources.ApplyResources(this.groupBoxAnonimousAccess, "groupBoxAnonimousAccess");
            this.groupBoxAnonimousAccess.Name = "groupBoxAnonimousAccess";
            this.helpProvider.SetShowHelp(this.groupBoxAnonimousAccess, ((bool)(resources.GetObject("groupBoxAnonimousAccess.ShowHelp"))));
            this.groupBoxAnonimousAccess.TabStop = false;
            // 
            // rtbAnonimousAccess
            // 
            resources.ApplyResources(this.rtbAnonimousAccess, "rtbAnonimousAccess");
            this.rtbAnonimousAccess.Name = "rtbAnonimousAccess";
            this.rtbAnonimousAccess.ReadOnly = true;
            this.helpProvider.SetShowHelp(this.rtbAnonimousAccess, ((bool)(resources.GetObject("rtbAnonimousAccess.ShowHelp"))));
            this.rtbAnonimousAccess.TabStop = false;
            // 
            // groupBoxNotesModem
            // 
            resources.ApplyResources(this.groupBoxNotesModem, "groupBoxNotesModem");
            this.groupBoxNotesModem.Controls.Add(this.rtbNotesModem);
            this.groupBoxNotesModem.Name = "groupBoxNotesModem";
            this.helpProvider.SetShowHelp(this.groupBoxNotesModem, ((bool)(resources.GetObject("groupBoxNotesModem.ShowHelp"))));
            this.groupBoxNotesModem.TabStop = false;
            // 
            // rtbNotesModem
            // 
            resources.ApplyResources(this.rtbNotesModem, "rtbNotesModem");
            this.rtbNotesModem.Name = "rtbNotesModem";
            this.helpProvider.SetShowHelp(this.rtbNotesModem, ((bool)(resources.GetObject("rtbNotesModem.ShowHelp"))));
            // 
            // groupBoxModemSettings
            // 
            this.groupBoxModemSettings.Controls.Add(this.btnUpdateCredit);
            this.groupBoxModemSettings.Controls.Add(this.label13);
            this.groupBoxModemSettings.Controls.Add(this.tbSwControllerVersion);
            this.groupBoxModemSettings.Controls.Add(this.label5);
            this.groupBoxModemSettings.Controls.Add(this.tbIMEIcode);
            this.groupBoxModemSettings.Controls.Add(this.label2);
            this.groupBoxModemSettings.Controls.Add(this.tbSerialNumber);
            this.groupBoxModemSettings.Controls.Add(this.label1);
            this.groupBoxModemSettings.Controls.Add(this.tbPhoneOwner);
            this.groupBoxModemSettings.Controls.Add(this.label11);
            this.groupBoxModemSettings.Controls.Add(this.tbBillingAddress);
            this.groupBoxModemSettings.Controls.Add(this.label9);
            this.groupBoxModemSettings.Controls.Add(this.tbOwnerName);
            this.groupBoxModemSettings.Controls.Add(this.label8);
            this.groupBoxModemSettings.Controls.Add(this.tbModemOperator);
            this.groupBoxModemSettings.Controls.Add(this.tbResidualCredit);
            this.groupBoxModemSettings.Controls.Add(this.lbResidualCredit);
            this.groupBoxModemSettings.Controls.Add(this.label6);
            this.groupBoxModemSettings.Controls.Add(this.tbModemPhone);
            this.groupBoxModemSettings.Controls.Add(this.label4);
            this.groupBoxModemSettings.Controls.Add(this.tbInstallationAddress);
            this.groupBoxModemSettings.Controls.Add(this.label3);
            this.groupBoxModemSettings.Controls.Add(this.dtpInstallationDate);
            resources.ApplyResources(this.groupBoxModemSettings, "groupBoxModemSettings");
            this.groupBoxModemSettings.Name = "groupBoxModemSettings";
            this.helpProvider.SetShowHelp(this.groupBoxModemSettings, ((bool)(resources.GetObject("groupBoxModemSettings.ShowHelp"))));
            this.groupBoxModemSettings.TabStop = false;
            // 
            // btnUpdateCredit
            // 
            resources.ApplyResources(this.btnUpdateCredit, "btnUpdateCredit");
            this.btnUpdateCredit.Name = "btnUpdateCredit";
            this.helpProvider.SetShowHelp(this.btnUpdateCredit, ((bool)(resources.GetObject("btnUpdateCredit.ShowHelp"))));
            this.btnUpdateCredit.UseVisualStyleBackColor = true;
            this.btnUpdateCredit.Click += new System.EventHandler(this.btnUpdateCredit_Click);
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            this.helpProvider.SetShowHelp(this.label13, ((bool)(resources.GetObject("label13.ShowHelp"))));
            this.label13.UseWaitCursor = true;
            // 
            // tbSwControllerVersion
            // 
            resources.ApplyResources(this.tbSwControllerVersion, "tbSwControllerVersion");
            this.tbSwControllerVersion.Name = "tbSwControllerVersion";
            this.helpProvider.SetShowHelp(this.tbSwControllerVersion, ((bool)(resources.GetObject("tbSwControllerVersion.ShowHelp"))));
            this.tbSwControllerVersion.TabStop = false;
            this.Ring_toolTip.SetToolTip(this.tbSwControllerVersion, resources.GetString("tbSwControllerVersion.ToolTip"));
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            this.helpProvider.SetShowHelp(this.label5, ((bool)(resources.GetObject("label5.ShowHelp"))));
            // 
            // tbIMEIcode
            // 
            resources.ApplyResources(this.tbIMEIcode, "tbIMEIcode");
            this.tbIMEIcode.Name = "tbIMEIcode";
            this.helpProvider.SetShowHelp(this.tbIMEIcode, ((bool)(resources.GetObject("tbIMEIcode.ShowHelp"))));
            this.tbIMEIcode.TabStop = false;
            this.Ring_toolTip.SetToolTip(this.tbIMEIcode, resources.GetString("tbIMEIcode.ToolTip"));
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.helpProvider.SetShowHelp(this.label2, ((bool)(resources.GetObject("label2.ShowHelp"))));
            // 
            // tbSerialNumber
            // 
            resources.ApplyResources(this.tbSerialNumber, "tbSerialNumber");
            this.tbSerialNumber.Name = "tbSerialNumber";
            this.helpProvider.SetShowHelp(this.tbSerialNumber, ((bool)(resources.GetObject("tbSerialNumber.ShowHelp"))));
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.helpProvider.SetShowHelp(this.label1, ((bool)(resources.GetObject("label1.ShowHelp"))));
            // 
            // tbPhoneOwner
            // 
            resources.ApplyResources(this.tbPhoneOwner, "tbPhoneOwner");
            this.tbPhoneOwner.Name = "tbPhoneOwner";
            this.helpProvider.SetShowHelp(this.tbPhoneOwner, ((bool)(resources.GetObject("tbPhoneOwner.ShowHelp"))));
            this.Ring_toolTip.SetToolTip(this.tbPhoneOwner, resources.GetString("tbPhoneOwner.ToolTip"));
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            this.helpProvider.SetShowHelp(this.label11, ((bool)(resources.GetObject("label11.ShowHelp"))));
            // 
            // tbBillingAddress
            // 
            resources.ApplyResources(this.tbBillingAddress, "tbBillingAddress");
            this.tbBillingAddress.Name = "tbBillingAddress";
            this.helpProvider.SetShowHelp(this.tbBillingAddress, ((bool)(resources.GetObject("tbBillingAddress.ShowHelp"))));
            this.Ring_toolTip.SetToolTip(this.tbBillingAddress, resources.GetString("tbBillingAddress.ToolTip"));
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            this.helpProvider.SetShowHelp(this.label9, ((bool)(resources.GetObject("label9.ShowHelp"))));
            // 
            // tbOwnerName
            // 
            resources.ApplyResources(this.tbOwnerName, "tbOwnerName");
            this.tbOwnerName.Name = "tbOwnerName";
            this.helpProvider.SetShowHelp(this.tbOwnerName, ((bool)(resources.GetObject("tbOwnerName.ShowHelp"))));
            this.Ring_toolTip.SetToolTip(this.tbOwnerName, resources.GetString("tbOwnerName.ToolTip"));
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            this.helpProvider.SetShowHelp(this.label8, ((bool)(resources.GetObject("label8.ShowHelp"))));
            // 
            // tbModemOperator
            // 
            resources.ApplyResources(this.tbModemOperator, "tbModemOperator");
            this.tbModemOperator.Name = "tbModemOperator";
            this.helpProvider.SetShowHelp(this.tbModemOperator, ((bool)(resources.GetObject("tbModemOperator.ShowHelp"))));
            this.tbModemOperator.TabStop = false;
            this.Ring_toolTip.SetToolTip(this.tbModemOperator, resources.GetString("tbModemOperator.ToolTip"));
            // 
            // tbResidualCredit
            // 
            resources.ApplyResources(this.tbResidualCredit, "tbResidualCredit");
            this.tbResidualCredit.Name = "tbResidualCredit";
            this.helpProvider.SetShowHelp(this.tbResidualCredit, ((bool)(resources.GetObject("tbResidualCredit.ShowHelp"))));
            this.tbResidualCredit.TabStop = false;
            this.Ring_toolTip.SetToolTip(this.tbResidualCredit, resources.GetString("tbResidualCredit.ToolTip"));
            // 
            // lbResidualCredit
            // 
            resources.ApplyResources(this.lbResidualCredit, "lbResidualCredit");
            this.lbResidualCredit.Name = "lbResidualCredit";
            this.helpProvider.SetShowHelp(this.lbResidualCredit, ((bool)(resources.GetObject("lbResidualCredit.ShowHelp"))));
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            this.helpProvider.SetShowHelp(this.label6, ((bool)(resources.GetObject("label6.ShowHelp"))));
            // 
            // tbModemPhone
            // 
            resources.ApplyResources(this.tbModemPhone, "tbModemPhone");
            this.tbModemPhone.Name = "tbModemPhone";
            this.helpProvider.SetShowHelp(this.tbModemPhone, ((bool)(resources.GetObject("tbModemPhone.ShowHelp"))));
            this.tbModemPhone.Tag = "tbModemPhone";
            this.Ring_toolTip.SetToolTip(this.tbModemPhone, resources.GetString("tbModemPhone.ToolTip"));
            this.tbModemPhone.TextChanged += new System.EventHandler(this.tbModemPhone_TextChanged);
            this.tbModemPhone.Leave += new System.EventHandler(this.tbModemPhone_Leave);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            this.helpProvider.SetShowHelp(this.label4, ((bool)(resources.GetObject("label4.ShowHelp"))));
            // 
            // tbInstallationAddress
            // 
            resources.ApplyResources(this.tbInstallationAddress, "tbInstallationAddress");
            this.tbInstallationAddress.Name = "tbInstallationAddress";
            this.helpProvider.SetShowHelp(this.tbInstallationAddress, ((bool)(resources.GetObject("tbInstallationAddress.ShowHelp"))));
            this.Ring_toolTip.SetToolTip(this.tbInstallationAddress, resources.GetString("tbInstallationAddress.ToolTip"));
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            this.helpProvider.SetShowHelp(this.label3, ((bool)(resources.GetObject("label3.ShowHelp"))));
            // 
            // dtpInstallationDate
            // 
            this.dtpInstallationDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            resources.ApplyResources(this.dtpInstallationDate, "dtpInstallationDate");
            this.dtpInstallationDate.Name = "dtpInstallationDate";
            this.helpProvider.SetShowHelp(this.dtpInstallationDate, ((bool)(resources.GetObject("dtpInstallationDate.ShowHelp"))));
            this.Ring_toolTip.SetToolTip(this.dtpInstallationDate, resources.GetString("dtpInstallationDate.ToolTip"));
            // 
            // groupBoxSMSprogramming
            // 
            resources.ApplyResources(this.groupBoxSMSprogramming, "groupBoxSMSprogramming");
            this.groupBoxSMSprogramming.Controls.Add(this.buttonModifyAuthorizedNumber);
            this.groupBoxSMSprogramming.Controls.Add(this.buttonDeleteAuthorizedNumber);
            this.groupBoxSMSprogramming.Controls.Add(this.lvAuthorizedPhone);
            this.groupBoxSMSprogramming.Controls.Add(this.buttonAuthorizedPhone);
            this.groupBoxSMSprogramming.Controls.Add(this.tbNewOwner);
            this.groupBoxSMSprogramming.Controls.Add(this.tbNewPhone);
            this.groupBoxSMSprogramming.Controls.Add(this.label10);
            this.groupBoxSMSprogramming.Controls.Add(this.label12);
            this.groupBoxSMSprogramming.Name = "groupBoxSMSprogramming";
            this.helpProvider.SetShowHelp(this.groupBoxSMSprogramming, ((bool)(resources.GetObject("groupBoxSMSprogramming.ShowHelp"))));
            this.groupBoxSMSprogramming.TabStop = false;
            // 
            // buttonModifyAuthorizedNumber
            // 
            resources.ApplyResources(this.buttonModifyAuthorizedNumber, "buttonModifyAuthorizedNumber");
            this.buttonModifyAuthorizedNumber.Name = "buttonModifyAuthorizedNumber";
            this.helpProvider.SetShowHelp(this.buttonModifyAuthorizedNumber, ((bool)(resources.GetObject("buttonModifyAuthorizedNumber.ShowHelp"))));
            this.buttonModifyAuthorizedNumber.UseVisualStyleBackColor = true;
            this.buttonModifyAuthorizedNumber.Click += new System.EventHandler(this.buttonModifyAuthorizedNumber_Click);
            // 
            // buttonDeleteAuthorizedNumber
            // 
            resources.ApplyResources(this.buttonDeleteAuthorizedNumber, "buttonDeleteAuthorizedNumber");
            this.buttonDeleteAuthorizedNumber.Name = "buttonDeleteAuthorizedNumber";
            this.helpProvider.SetShowHelp(this.buttonDeleteAuthorizedNumber, ((bool)(resources.GetObject("buttonDeleteAuthorizedNumber.ShowHelp"))));
            this.buttonDeleteAuthorizedNumber.UseVisualStyleBackColor = true;
            this.buttonDeleteAuthorizedNumber.Click += new System.EventHandler(this.ButtonDeleteAuthorizedNumberClick);
            // 
            // lvAuthorizedPhone
            // 
            resources.ApplyResources(this.lvAuthorizedPhone, "lvAuthorizedPhone");
            this.lvAuthorizedPhone.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnPhone,
            this.columnName});
            this.lvAuthorizedPhone.FullRowSelect = true;
            this.lvAuthorizedPhone.MultiSelect = false;
            this.lvAuthorizedPhone.Name = "lvAuthorizedPhone";
            this.helpProvider.SetShowHelp(this.lvAuthorizedPhone, ((bool)(resources.GetObject("lvAuthorizedPhone.ShowHelp"))));
            this.lvAuthorizedPhone.UseCompatibleStateImageBehavior = false;
            this.lvAuthorizedPhone.View = System.Windows.Forms.View.Details;
            this.lvAuthorizedPhone.DoubleClick += new System.EventHandler(this.lvAuthorizedPhone_DoubleClick);
            this.lvAuthorizedPhone.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lvAuthorizedPhone_KeyDown);
            // 
            // columnPhone
            // 
            resources.ApplyResources(this.columnPhone, "columnPhone");
            // 
            // columnName
            // 
            resources.ApplyResources(this.columnName, "columnName");
            // 
            // buttonAuthorizedPhone
            // 
            resources.ApplyResources(this.buttonAuthorizedPhone, "buttonAuthorizedPhone");
            this.buttonAuthorizedPhone.Name = "buttonAuthorizedPhone";
            this.helpProvider.SetShowHelp(this.buttonAuthorizedPhone, ((bool)(resources.GetObject("buttonAuthorizedPhone.ShowHelp"))));
            this.buttonAuthorizedPhone.UseVisualStyleBackColor = true;
            this.buttonAuthorizedPhone.Click += new System.EventHandler(this.buttonAuthorizedPhone_Click);
            // 
            // tbNewOwner
            // 
            resources.ApplyResources(this.tbNewOwner, "tbNewOwner");
            this.tbNewOwner.Name = "tbNewOwner";
            this.tbNewOwner.ReadOnly = true;
            this.helpProvider.SetShowHelp(this.tbNewOwner, ((bool)(resources.GetObject("tbNewOwner.ShowHelp"))));
            this.Ring_toolTip.SetToolTip(this.tbNewOwner, resources.GetString("tbNewOwner.ToolTip"));
            // 
            // tbNewPhone
            // 
            resources.ApplyResources(this.tbNewPhone, "tbNewPhone");
            this.tbNewPhone.Name = "tbNewPhone";
            this.tbNewPhone.ReadOnly = true;
            this.helpProvider.SetShowHelp(this.tbNewPhone, ((bool)(resources.GetObject("tbNewPhone.ShowHelp"))));
            this.Ring_toolTip.SetToolTip(this.tbNewPhone, resources.GetString("tbNewPhone.ToolTip"));
            this.tbNewPhone.ReadOnlyChanged += new System.EventHandler(this.tbNewPhone_ReadOnlyChanged);
            this.tbNewPhone.TextChanged += new System.EventHandler(this.tbNewPhone_TextChanged);
            this.tbNewPhone.Leave += new System.EventHandler(this.tbNewPhone_Leave);
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            this.helpProvider.SetShowHelp(this.label10, ((bool)(resources.GetObject("label10.ShowHelp"))));
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            this.helpProvider.SetShowHelp(this.label12, ((bool)(resources.GetObject("label12.ShowHelp"))));
            // 
            // groupBoxProgrammingModem
            // 
            this.groupBoxProgrammingModem.Controls.Add(this.btCommandDuration);
            this.groupBoxProgrammingModem.Controls.Add(this.checkBoxAnonimousAccess);
            this.groupBoxProgrammingModem.Controls.Add(this.cbAnswerSMS);
            this.groupBoxProgrammingModem.Controls.Add(this.lbMaxLog);
            this.groupBoxProgrammingModem.Controls.Add(this.numericUpDownLogNumber);
            resources.ApplyResources(this.groupBoxProgrammingModem, "groupBoxProgrammingModem");
            this.groupBoxProgrammingModem.Name = "groupBoxProgrammingModem";
            this.helpProvider.SetShowHelp(this.groupBoxProgrammingModem, ((bool)(resources.GetObject("groupBoxProgrammingModem.ShowHelp"))));
            this.groupBoxProgrammingModem.TabStop = false;
            // 
            // btCommandDuration
            // 
            resources.ApplyResources(this.btCommandDuration, "btCommandDuration");
            this.btCommandDuration.Name = "btCommandDuration";
            this.helpProvider.SetShowHelp(this.btCommandDuration, ((bool)(resources.GetObject("btCommandDuration.ShowHelp"))));
            this.btCommandDuration.UseVisualStyleBackColor = true;
            this.btCommandDuration.Click += new System.EventHandler(this.btCommandDuration_Click);
            // 
            // checkBoxAnonimousAccess
            // 
            resources.ApplyResources(this.checkBoxAnonimousAccess, "checkBoxAnonimousAccess");
            this.checkBoxAnonimousAccess.Name = "checkBoxAnonimousAccess";
            this.helpProvider.SetShowHelp(this.checkBoxAnonimousAccess, ((bool)(resources.GetObject("checkBoxAnonimousAccess.ShowHelp"))));
            this.Ring_toolTip.SetToolTip(this.checkBoxAnonimousAccess, resources.GetString("checkBoxAnonimousAccess.ToolTip"));
            this.checkBoxAnonimousAccess.UseVisualStyleBackColor = true;
            this.checkBoxAnonimousAccess.CheckedChanged += new System.EventHandler(this.checkBoxAnonimousAccess_CheckedChanged);
            // 
            // cbAnswerSMS
            // 
            resources.ApplyResources(this.cbAnswerSMS, "cbAnswerSMS");
            this.cbAnswerSMS.Name = "cbAnswerSMS";
            this.helpProvider.SetShowHelp(this.cbAnswerSMS, ((bool)(resources.GetObject("cbAnswerSMS.ShowHelp"))));
            this.Ring_toolTip.SetToolTip(this.cbAnswerSMS, resources.GetString("cbAnswerSMS.ToolTip"));
            this.cbAnswerSMS.UseVisualStyleBackColor = true;
            // 
            // lbMaxLog
            // 
            resources.ApplyResources(this.lbMaxLog, "lbMaxLog");
            this.lbMaxLog.Name = "lbMaxLog";
            this.helpProvider.SetShowHelp(this.lbMaxLog, ((bool)(resources.GetObject("lbMaxLog.ShowHelp"))));
            // 
            // numericUpDownLogNumber
            // 
            this.numericUpDownLogNumber.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            resources.ApplyResources(this.numericUpDownLogNumber, "numericUpDownLogNumber");
            this.numericUpDownLogNumber.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.numericUpDownLogNumber.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownLogNumber.Name = "numericUpDownLogNumber";
            this.numericUpDownLogNumber.ReadOnly = true;
            this.helpProvider.SetShowHelp(this.numericUpDownLogNumber, ((bool)(resources.GetObject("numericUpDownLogNumber.ShowHelp"))));
            this.Ring_toolTip.SetToolTip(this.numericUpDownLogNumber, resources.GetString("numericUpDownLogNumber.ToolTip"));
            this.numericUpDownLogNumber.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // tP_SynchPhoneBook
            // 
            this.tP_SynchPhoneBook.Controls.Add(this.pictureBox1);
            this.tP_SynchPhoneBook.Controls.Add(this.pictureBox3);
            this.tP_SynchPhoneBook.Controls.Add(this.gb_synch);
            this.tP_SynchPhoneBook.Controls.Add(this.gB_importData);
            this.tP_SynchPhoneBook.Controls.Add(this.pictureBox2);
            this.tP_SynchPhoneBook.Controls.Add(this.gB_SynchOptions);
            this.tP_SynchPhoneBook.Controls.Add(this.tLP_phoneBook);
            resources.ApplyResources(this.tP_SynchPhoneBook, "tP_SynchPhoneBook");
            this.tP_SynchPhoneBook.Name = "tP_SynchPhoneBook";
            this.helpProvider.SetShowHelp(this.tP_SynchPhoneBook, ((bool)(resources.GetObject("tP_SynchPhoneBook.ShowHelp"))));
            this.tP_SynchPhoneBook.UseVisualStyleBackColor = true;
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.helpProvider.SetShowHelp(this.pictureBox1, ((bool)(resources.GetObject("pictureBox1.ShowHelp"))));
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox3
            // 
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.Name = "pictureBox3";
            this.helpProvider.SetShowHelp(this.pictureBox3, ((bool)(resources.GetObject("pictureBox3.ShowHelp"))));
            this.pictureBox3.TabStop = false;
            // 
            // gb_synch
            // 
            this.gb_synch.Controls.Add(this.btnSynchronize);
            resources.ApplyResources(this.gb_synch, "gb_synch");
            this.gb_synch.Name = "gb_synch";
            this.helpProvider.SetShowHelp(this.gb_synch, ((bool)(resources.GetObject("gb_synch.ShowHelp"))));
            this.gb_synch.TabStop = false;
            // 
            // btnSynchronize
            // 
            resources.ApplyResources(this.btnSynchronize, "btnSynchronize");
            this.btnSynchronize.Name = "btnSynchronize";
            this.helpProvider.SetShowHelp(this.btnSynchronize, ((bool)(resources.GetObject("btnSynchronize.ShowHelp"))));
            this.Ring_toolTip.SetToolTip(this.btnSynchronize, resources.GetString("btnSynchronize.ToolTip"));
            this.btnSynchronize.UseVisualStyleBackColor = true;
            this.btnSynchronize.Click += new System.EventHandler(this.BtnSynchronizeClick);
            // 
            // gB_importData
            // 
            this.gB_importData.Controls.Add(this.cb_ImportPhoneBook);
            this.gB_importData.Controls.Add(this.buttonImport);
            this.gB_importData.Controls.Add(this.cB_ImportSettings);
            resources.ApplyResources(this.gB_importData, "gB_importData");
            this.gB_importData.Name = "gB_importData";
            this.helpProvider.SetShowHelp(this.gB_importData, ((bool)(resources.GetObject("gB_importData.ShowHelp"))));
            this.gB_importData.TabStop = false;
            // 
            // cb_ImportPhoneBook
            // 
            this.cb_ImportPhoneBook.Checked = true;
            this.cb_ImportPhoneBook.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.cb_ImportPhoneBook, "cb_ImportPhoneBook");
            this.cb_ImportPhoneBook.Name = "cb_ImportPhoneBook";
            this.helpProvider.SetShowHelp(this.cb_ImportPhoneBook, ((bool)(resources.GetObject("cb_ImportPhoneBook.ShowHelp"))));
            this.cb_ImportPhoneBook.UseVisualStyleBackColor = true;
            // 
            // buttonImport
            // 
            resources.ApplyResources(this.buttonImport, "buttonImport");
            this.buttonImport.Name = "buttonImport";
            this.helpProvider.SetShowHelp(this.buttonImport, ((bool)(resources.GetObject("buttonImport.ShowHelp"))));
            this.Ring_toolTip.SetToolTip(this.buttonImport, resources.GetString("buttonImport.ToolTip"));
            this.buttonImport.UseVisualStyleBackColor = true;
            this.buttonImport.Click += new System.EventHandler(this.buttonImport_Click);
            // 
            // cB_ImportSettings
            // 
            this.cB_ImportSettings.Checked = true;
            this.cB_ImportSettings.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.cB_ImportSettings, "cB_ImportSettings");
            this.cB_ImportSettings.Name = "cB_ImportSettings";
            this.helpProvider.SetShowHelp(this.cB_ImportSettings, ((bool)(resources.GetObject("cB_ImportSettings.ShowHelp"))));
            this.cB_ImportSettings.UseVisualStyleBackColor = true;
            // 
            // pictureBox2
            // 
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.helpProvider.SetShowHelp(this.pictureBox2, ((bool)(resources.GetObject("pictureBox2.ShowHelp"))));
            this.pictureBox2.TabStop = false;
            // 
            // gB_SynchOptions
            // 
            this.gB_SynchOptions.Controls.Add(this.gB_SettingsOptions);
            this.gB_SynchOptions.Controls.Add(this.gB_PhoneBookOptions);
            resources.ApplyResources(this.gB_SynchOptions, "gB_SynchOptions");
            this.gB_SynchOptions.Name = "gB_SynchOptions";
            this.helpProvider.SetShowHelp(this.gB_SynchOptions, ((bool)(resources.GetObject("gB_SynchOptions.ShowHelp"))));
            this.gB_SynchOptions.TabStop = false;
            // 
            // gB_SettingsOptions
            // 
            this.gB_SettingsOptions.Controls.Add(this.rb_OvLocalSettings);
            this.gB_SettingsOptions.Controls.Add(this.rB_OvModemSettins);
            resources.ApplyResources(this.gB_SettingsOptions, "gB_SettingsOptions");
            this.gB_SettingsOptions.Name = "gB_SettingsOptions";
            this.helpProvider.SetShowHelp(this.gB_SettingsOptions, ((bool)(resources.GetObject("gB_SettingsOptions.ShowHelp"))));
            this.gB_SettingsOptions.TabStop = false;
            // 
            // rb_OvLocalSettings
            // 
            resources.ApplyResources(this.rb_OvLocalSettings, "rb_OvLocalSettings");
            this.rb_OvLocalSettings.Name = "rb_OvLocalSettings";
            this.helpProvider.SetShowHelp(this.rb_OvLocalSettings, ((bool)(resources.GetObject("rb_OvLocalSettings.ShowHelp"))));
            this.Ring_toolTip.SetToolTip(this.rb_OvLocalSettings, resources.GetString("rb_OvLocalSettings.ToolTip"));
            this.rb_OvLocalSettings.UseVisualStyleBackColor = true;
            // 
            // rB_OvModemSettins
            // 
            this.rB_OvModemSettins.Checked = true;
            resources.ApplyResources(this.rB_OvModemSettins, "rB_OvModemSettins");
            this.rB_OvModemSettins.Name = "rB_OvModemSettins";
            this.helpProvider.SetShowHelp(this.rB_OvModemSettins, ((bool)(resources.GetObject("rB_OvModemSettins.ShowHelp"))));
            this.rB_OvModemSettins.TabStop = true;
            this.Ring_toolTip.SetToolTip(this.rB_OvModemSettins, resources.GetString("rB_OvModemSettins.ToolTip"));
            this.rB_OvModemSettins.UseVisualStyleBackColor = true;
            this.rB_OvModemSettins.CheckedChanged += new System.EventHandler(this.RB_OvModemSettinsCheckedChanged);
            // 
            // gB_PhoneBookOptions
            // 
            this.gB_PhoneBookOptions.Controls.Add(this.rB_merge);
            this.gB_PhoneBookOptions.Controls.Add(this.rB_overwriteLocal);
            this.gB_PhoneBookOptions.Controls.Add(this.rB_OverwriteModem);
            resources.ApplyResources(this.gB_PhoneBookOptions, "gB_PhoneBookOptions");
            this.gB_PhoneBookOptions.Name = "gB_PhoneBookOptions";
            this.helpProvider.SetShowHelp(this.gB_PhoneBookOptions, ((bool)(resources.GetObject("gB_PhoneBookOptions.ShowHelp"))));
            this.gB_PhoneBookOptions.TabStop = false;
            // 
            // rB_merge
            // 
            this.rB_merge.Checked = true;
            resources.ApplyResources(this.rB_merge, "rB_merge");
            this.rB_merge.Name = "rB_merge";
            this.helpProvider.SetShowHelp(this.rB_merge, ((bool)(resources.GetObject("rB_merge.ShowHelp"))));
            this.rB_merge.TabStop = true;
            this.Ring_toolTip.SetToolTip(this.rB_merge, resources.GetString("rB_merge.ToolTip"));
            this.rB_merge.UseVisualStyleBackColor = true;
            this.rB_merge.CheckedChanged += new System.EventHandler(this.RB_pbSynchMode);
            // 
            // rB_overwriteLocal
            // 
            resources.ApplyResources(this.rB_overwriteLocal, "rB_overwriteLocal");
            this.rB_overwriteLocal.Name = "rB_overwriteLocal";
            this.helpProvider.SetShowHelp(this.rB_overwriteLocal, ((bool)(resources.GetObject("rB_overwriteLocal.ShowHelp"))));
            this.Ring_toolTip.SetToolTip(this.rB_overwriteLocal, resources.GetString("rB_overwriteLocal.ToolTip"));
            this.rB_overwriteLocal.UseVisualStyleBackColor = true;
            this.rB_overwriteLocal.CheckedChanged += new System.EventHandler(this.RB_pbSynchMode);
            // 
            // rB_OverwriteModem
            // 
            resources.ApplyResources(this.rB_OverwriteModem, "rB_OverwriteModem");
            this.rB_OverwriteModem.Name = "rB_OverwriteModem";
            this.helpProvider.SetShowHelp(this.rB_OverwriteModem, ((bool)(resources.GetObject("rB_OverwriteModem.ShowHelp"))));
            this.Ring_toolTip.SetToolTip(this.rB_OverwriteModem, resources.GetString("rB_OverwriteModem.ToolTip"));
            this.rB_OverwriteModem.UseVisualStyleBackColor = true;
            this.rB_OverwriteModem.CheckedChanged += new System.EventHandler(this.RB_pbSynchMode);
            // 
            // tLP_phoneBook
            // 
            resources.ApplyResources(this.tLP_phoneBook, "tLP_phoneBook");
            this.tLP_phoneBook.Controls.Add(this.gB_SynchUsers, 0, 0);
            this.tLP_phoneBook.Controls.Add(this.splitContainer4, 1, 0);
            this.tLP_phoneBook.Name = "tLP_phoneBook";
            this.helpProvider.SetShowHelp(this.tLP_phoneBook, ((bool)(resources.GetObject("tLP_phoneBook.ShowHelp"))));
            this.tLP_phoneBook.Resize += new System.EventHandler(this.tLP_phoneBook_Resize);
            // 
            // gB_SynchUsers
            // 
            this.gB_SynchUsers.Controls.Add(this.splitContainer2);
            resources.ApplyResources(this.gB_SynchUsers, "gB_SynchUsers");
            this.gB_SynchUsers.Name = "gB_SynchUsers";
            this.helpProvider.SetShowHelp(this.gB_SynchUsers, ((bool)(resources.GetObject("gB_SynchUsers.ShowHelp"))));
            this.gB_SynchUsers.TabStop = false;
            // 
            // splitContainer2
            // 
            this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.dG_SynchUsers);
            this.helpProvider.SetShowHelp(this.splitContainer2.Panel1, ((bool)(resources.GetObject("splitContainer2.Panel1.ShowHelp"))));
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.tableLayoutPanel1);
            this.helpProvider.SetShowHelp(this.splitContainer2.Panel2, ((bool)(resources.GetObject("splitContainer2.Panel2.ShowHelp"))));
            this.helpProvider.SetShowHelp(this.splitContainer2, ((bool)(resources.GetObject("splitContainer2.ShowHelp"))));
            // 
            // dG_SynchUsers
            // 
            this.dG_SynchUsers.AllowUserToAddRows = false;
            this.dG_SynchUsers.AllowUserToDeleteRows = false;
            this.dG_SynchUsers.AllowUserToResizeRows = false;
            this.dG_SynchUsers.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dG_SynchUsers.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dG_SynchUsers.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.local,
            this.action,
            this.modem,
            this.conflict,
            this.compareUser});
            this.dG_SynchUsers.ContextMenuStrip = this.contextMenuSynchPB;
            resources.ApplyResources(this.dG_SynchUsers, "dG_SynchUsers");
            this.dG_SynchUsers.MultiSelect = false;
            this.dG_SynchUsers.Name = "dG_SynchUsers";
            this.dG_SynchUsers.ReadOnly = true;
            this.dG_SynchUsers.RowHeadersVisible = false;
            this.dG_SynchUsers.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dG_SynchUsers.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dG_SynchUsers.ShowCellErrors = false;
            this.dG_SynchUsers.ShowCellToolTips = false;
            this.dG_SynchUsers.ShowEditingIcon = false;
            this.helpProvider.SetShowHelp(this.dG_SynchUsers, ((bool)(resources.GetObject("dG_SynchUsers.ShowHelp"))));
            this.dG_SynchUsers.ShowRowErrors = false;
            this.dG_SynchUsers.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.DG_SynchUsersRowPrePaint);
            this.dG_SynchUsers.SelectionChanged += new System.EventHandler(this.DG_SelectionChanged);
            this.dG_SynchUsers.DoubleClick += new System.EventHandler(this.InvertiAzioneToolStripMenuItemClick);
            // 
            // local
            // 
            this.local.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.local.DataPropertyName = "local";
            resources.ApplyResources(this.local, "local");
            this.local.Name = "local";
            this.local.ReadOnly = true;
            // 
            // action
            // 
            this.action.DataPropertyName = "action";
            resources.ApplyResources(this.action, "action");
            this.action.Name = "action";
            this.action.ReadOnly = true;
            this.action.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // modem
            // 
            this.modem.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.modem.DataPropertyName = "modem";
            resources.ApplyResources(this.modem, "modem");
            this.modem.Name = "modem";
            this.modem.ReadOnly = true;
            this.modem.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.modem.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // conflict
            // 
            this.conflict.DataPropertyName = "conflict";
            resources.ApplyResources(this.conflict, "conflict");
            this.conflict.Name = "conflict";
            this.conflict.ReadOnly = true;
            // 
            // compareUser
            // 
            this.compareUser.DataPropertyName = "compareUser";
            resources.ApplyResources(this.compareUser, "compareUser");
            this.compareUser.Name = "compareUser";
            this.compareUser.ReadOnly = true;
            // 
            // contextMenuSynchPB
            // 
            this.contextMenuSynchPB.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.allineaLeRubricheToolStripMenuItem,
            this.sovrascriviModemToolStripMenuItem,
            this.sovrascrivilocaleToolStripMenuItem,
            this.toolStripSeparator12,
            this.invertiAzioneToolStripMenuItem});
            this.contextMenuSynchPB.Name = "contextMenuSynchPB";
            this.helpProvider.SetShowHelp(this.contextMenuSynchPB, ((bool)(resources.GetObject("contextMenuSynchPB.ShowHelp"))));
            resources.ApplyResources(this.contextMenuSynchPB, "contextMenuSynchPB");
            // 
            // allineaLeRubricheToolStripMenuItem
            // 
            this.allineaLeRubricheToolStripMenuItem.Name = "allineaLeRubricheToolStripMenuItem";
            resources.ApplyResources(this.allineaLeRubricheToolStripMenuItem, "allineaLeRubricheToolStripMenuItem");
            this.allineaLeRubricheToolStripMenuItem.Click += new System.EventHandler(this.AllineaLeRubricheToolStripMenuItemClick);
            // 
            // sovrascriviModemToolStripMenuItem
            // 
            this.sovrascriviModemToolStripMenuItem.Name = "sovrascriviModemToolStripMenuItem";
            resources.ApplyResources(this.sovrascriviModemToolStripMenuItem, "sovrascriviModemToolStripMenuItem");
            this.sovrascriviModemToolStripMenuItem.Click += new System.EventHandler(this.SovrascriviModemToolStripMenuItemClick);
            // 
            // sovrascrivilocaleToolStripMenuItem
            // 
            this.sovrascrivilocaleToolStripMenuItem.Name = "sovrascrivilocaleToolStripMenuItem";
            resources.ApplyResources(this.sovrascrivilocaleToolStripMenuItem, "sovrascrivilocaleToolStripMenuItem");
            this.sovrascrivilocaleToolStripMenuItem.Click += new System.EventHandler(this.SovrascrivilocaleToolStripMenuItemClick);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            resources.ApplyResources(this.toolStripSeparator12, "toolStripSeparator12");
            // 
            // invertiAzioneToolStripMenuItem
            // 
            this.invertiAzioneToolStripMenuItem.Name = "invertiAzioneToolStripMenuItem";
            resources.ApplyResources(this.invertiAzioneToolStripMenuItem, "invertiAzioneToolStripMenuItem");
            this.invertiAzioneToolStripMenuItem.Click += new System.EventHandler(this.InvertiAzioneToolStripMenuItemClick);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.rTB_localUser, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.rTB_modemUser, 1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.helpProvider.SetShowHelp(this.tableLayoutPanel1, ((bool)(resources.GetObject("tableLayoutPanel1.ShowHelp"))));
            // 
            // rTB_localUser
            // 
            resources.ApplyResources(this.rTB_localUser, "rTB_localUser");
            this.rTB_localUser.Name = "rTB_localUser";
            this.helpProvider.SetShowHelp(this.rTB_localUser, ((bool)(resources.GetObject("rTB_localUser.ShowHelp"))));
            // 
            // rTB_modemUser
            // 
            resources.ApplyResources(this.rTB_modemUser, "rTB_modemUser");
            this.rTB_modemUser.Name = "rTB_modemUser";
            this.helpProvider.SetShowHelp(this.rTB_modemUser, ((bool)(resources.GetObject("rTB_modemUser.ShowHelp"))));
            this.rTB_modemUser.UseWaitCursor = true;
            // 
            // splitContainer4
            // 
            resources.ApplyResources(this.splitContainer4, "splitContainer4");
            this.splitContainer4.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer4.Name = "splitContainer4";
            // 
            // splitContainer4.Panel1
            // 
            this.splitContainer4.Panel1.Controls.Add(this.gB_SynchGroups);
            this.helpProvider.SetShowHelp(this.splitContainer4.Panel1, ((bool)(resources.GetObject("splitContainer4.Panel1.ShowHelp"))));
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.Controls.Add(this.gB_SynchroSettings);
            this.helpProvider.SetShowHelp(this.splitContainer4.Panel2, ((bool)(resources.GetObject("splitContainer4.Panel2.ShowHelp"))));
            this.helpProvider.SetShowHelp(this.splitContainer4, ((bool)(resources.GetObject("splitContainer4.ShowHelp"))));
            // 
            // gB_SynchGroups
            // 
            this.gB_SynchGroups.Controls.Add(this.splitContainer3);
            resources.ApplyResources(this.gB_SynchGroups, "gB_SynchGroups");
            this.gB_SynchGroups.Name = "gB_SynchGroups";
            this.helpProvider.SetShowHelp(this.gB_SynchGroups, ((bool)(resources.GetObject("gB_SynchGroups.ShowHelp"))));
            this.gB_SynchGroups.TabStop = false;
            // 
            // splitContainer3
            // 
            resources.ApplyResources(this.splitContainer3, "splitContainer3");
            this.splitContainer3.Name = "splitContainer3";
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.dGV_SynchGroups);
            this.helpProvider.SetShowHelp(this.splitContainer3.Panel1, ((bool)(resources.GetObject("splitContainer3.Panel1.ShowHelp"))));
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.tableLayoutPanel2);
            this.helpProvider.SetShowHelp(this.splitContainer3.Panel2, ((bool)(resources.GetObject("splitContainer3.Panel2.ShowHelp"))));
            this.helpProvider.SetShowHelp(this.splitContainer3, ((bool)(resources.GetObject("splitContainer3.ShowHelp"))));
            // 
            // dGV_SynchGroups
            // 
            this.dGV_SynchGroups.AllowUserToAddRows = false;
            this.dGV_SynchGroups.AllowUserToDeleteRows = false;
            this.dGV_SynchGroups.AllowUserToResizeRows = false;
            this.dGV_SynchGroups.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dGV_SynchGroups.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dGV_SynchGroups.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewImageColumn1,
            this.dataGridViewTextBoxColumn2,
            this.conflictGroup,
            this.compareGroup});
            this.dGV_SynchGroups.ContextMenuStrip = this.contextMenuSynchPB;
            resources.ApplyResources(this.dGV_SynchGroups, "dGV_SynchGroups");
            this.dGV_SynchGroups.MultiSelect = false;
            this.dGV_SynchGroups.Name = "dGV_SynchGroups";
            this.dGV_SynchGroups.ReadOnly = true;
            this.dGV_SynchGroups.RowHeadersVisible = false;
            this.dGV_SynchGroups.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dGV_SynchGroups.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGV_SynchGroups.ShowCellErrors = false;
            this.dGV_SynchGroups.ShowCellToolTips = false;
            this.dGV_SynchGroups.ShowEditingIcon = false;
            this.helpProvider.SetShowHelp(this.dGV_SynchGroups, ((bool)(resources.GetObject("dGV_SynchGroups.ShowHelp"))));
            this.dGV_SynchGroups.ShowRowErrors = false;
            this.dGV_SynchGroups.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.DGV_SynchGroupsRowPrePaint);
            this.dGV_SynchGroups.SelectionChanged += new System.EventHandler(this.DGV_SynchGroupsSelectionChanged);
            this.dGV_SynchGroups.DoubleClick += new System.EventHandler(this.InvertiAzioneToolStripMenuItemClick);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn1.DataPropertyName = "local";
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.DataPropertyName = "action";
            resources.ApplyResources(this.dataGridViewImageColumn1, "dataGridViewImageColumn1");
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.ReadOnly = true;
            this.dataGridViewImageColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn2.DataPropertyName = "modem";
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // conflictGroup
            // 
            this.conflictGroup.DataPropertyName = "conflict";
            resources.ApplyResources(this.conflictGroup, "conflictGroup");
            this.conflictGroup.Name = "conflictGroup";
            this.conflictGroup.ReadOnly = true;
            // 
            // compareGroup
            // 
            this.compareGroup.DataPropertyName = "compareGroup";
            resources.ApplyResources(this.compareGroup, "compareGroup");
            this.compareGroup.Name = "compareGroup";
            this.compareGroup.ReadOnly = true;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.rTB_localGroups, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.rTB_modemGroups, 1, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.helpProvider.SetShowHelp(this.tableLayoutPanel2, ((bool)(resources.GetObject("tableLayoutPanel2.ShowHelp"))));
            // 
            // rTB_localGroups
            // 
            resources.ApplyResources(this.rTB_localGroups, "rTB_localGroups");
            this.rTB_localGroups.Name = "rTB_localGroups";
            this.helpProvider.SetShowHelp(this.rTB_localGroups, ((bool)(resources.GetObject("rTB_localGroups.ShowHelp"))));
            // 
            // rTB_modemGroups
            // 
            resources.ApplyResources(this.rTB_modemGroups, "rTB_modemGroups");
            this.rTB_modemGroups.Name = "rTB_modemGroups";
            this.helpProvider.SetShowHelp(this.rTB_modemGroups, ((bool)(resources.GetObject("rTB_modemGroups.ShowHelp"))));
            // 
            // gB_SynchroSettings
            // 
            this.gB_SynchroSettings.Controls.Add(this.dGV_Settings);
            resources.ApplyResources(this.gB_SynchroSettings, "gB_SynchroSettings");
            this.gB_SynchroSettings.Name = "gB_SynchroSettings";
            this.helpProvider.SetShowHelp(this.gB_SynchroSettings, ((bool)(resources.GetObject("gB_SynchroSettings.ShowHelp"))));
            this.gB_SynchroSettings.TabStop = false;
            // 
            // dGV_Settings
            // 
            this.dGV_Settings.AllowUserToAddRows = false;
            this.dGV_Settings.AllowUserToDeleteRows = false;
            this.dGV_Settings.AllowUserToResizeRows = false;
            this.dGV_Settings.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dGV_Settings.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dGV_Settings.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.name,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewImageColumn2,
            this.dataGridViewTextBoxColumn4});
            this.dGV_Settings.ContextMenuStrip = this.contextMenuSynchSettings;
            resources.ApplyResources(this.dGV_Settings, "dGV_Settings");
            this.dGV_Settings.MultiSelect = false;
            this.dGV_Settings.Name = "dGV_Settings";
            this.dGV_Settings.ReadOnly = true;
            this.dGV_Settings.RowHeadersVisible = false;
            this.dGV_Settings.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dGV_Settings.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dGV_Settings.RowTemplate.ReadOnly = true;
            this.dGV_Settings.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dGV_Settings.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGV_Settings.ShowCellErrors = false;
            this.dGV_Settings.ShowCellToolTips = false;
            this.dGV_Settings.ShowEditingIcon = false;
            this.helpProvider.SetShowHelp(this.dGV_Settings, ((bool)(resources.GetObject("dGV_Settings.ShowHelp"))));
            this.dGV_Settings.ShowRowErrors = false;
            this.dGV_Settings.DoubleClick += new System.EventHandler(this.ToolStripRevertActionSettingsClick);
            // 
            // name
            // 
            this.name.DataPropertyName = "settingName";
            resources.ApplyResources(this.name, "name");
            this.name.Name = "name";
            this.name.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn3.DataPropertyName = "local";
            resources.ApplyResources(this.dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // dataGridViewImageColumn2
            // 
            this.dataGridViewImageColumn2.DataPropertyName = "action";
            resources.ApplyResources(this.dataGridViewImageColumn2, "dataGridViewImageColumn2");
            this.dataGridViewImageColumn2.Name = "dataGridViewImageColumn2";
            this.dataGridViewImageColumn2.ReadOnly = true;
            this.dataGridViewImageColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn4.DataPropertyName = "modem";
            resources.ApplyResources(this.dataGridViewTextBoxColumn4, "dataGridViewTextBoxColumn4");
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // contextMenuSynchSettings
            // 
            this.contextMenuSynchSettings.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripOvModemSettings,
            this.toolStripOvLocalSettings,
            this.toolStripSeparator13,
            this.toolStripRevertActionSettings});
            this.contextMenuSynchSettings.Name = "contextMenuSynchPB";
            this.helpProvider.SetShowHelp(this.contextMenuSynchSettings, ((bool)(resources.GetObject("contextMenuSynchSettings.ShowHelp"))));
            resources.ApplyResources(this.contextMenuSynchSettings, "contextMenuSynchSettings");
            // 
            // toolStripOvModemSettings
            // 
            this.toolStripOvModemSettings.Name = "toolStripOvModemSettings";
            resources.ApplyResources(this.toolStripOvModemSettings, "toolStripOvModemSettings");
            this.toolStripOvModemSettings.Click += new System.EventHandler(this.ToolStripOvModemSettingsClick);
            // 
            // toolStripOvLocalSettings
            // 
            this.toolStripOvLocalSettings.Name = "toolStripOvLocalSettings";
            resources.ApplyResources(this.toolStripOvLocalSettings, "toolStripOvLocalSettings");
            this.toolStripOvLocalSettings.Click += new System.EventHandler(this.ToolStripOvLocalSettingsClick);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            resources.ApplyResources(this.toolStripSeparator13, "toolStripSeparator13");
            // 
            // toolStripRevertActionSettings
            // 
            this.toolStripRevertActionSettings.Name = "toolStripRevertActionSettings";
            resources.ApplyResources(this.toolStripRevertActionSettings, "toolStripRevertActionSettings");
            this.toolStripRevertActionSettings.Click += new System.EventHandler(this.ToolStripRevertActionSettingsClick);
            // 
            // tpLog
            // 
            this.tpLog.Controls.Add(this.gbDataFilter);
            this.tpLog.Controls.Add(this.buttonEsportaLogCsv);
            this.tpLog.Controls.Add(this.buttonImportFromModem);
            this.tpLog.Controls.Add(this.listControlLogs);
            resources.ApplyResources(this.tpLog, "tpLog");
            this.tpLog.Name = "tpLog";
            this.helpProvider.SetShowHelp(this.tpLog, ((bool)(resources.GetObject("tpLog.ShowHelp"))));
            this.tpLog.UseVisualStyleBackColor = true;
            // 
            // gbDataFilter
            // 
            resources.ApplyResources(this.gbDataFilter, "gbDataFilter");
            this.gbDataFilter.Controls.Add(this.btnLogList);
            this.gbDataFilter.Controls.Add(this.cblLogList);
            this.gbDataFilter.Name = "gbDataFilter";
            this.helpProvider.SetShowHelp(this.gbDataFilter, ((bool)(resources.GetObject("gbDataFilter.ShowHelp"))));
            this.gbDataFilter.TabStop = false;
            // 
            // btnLogList
            // 
            resources.ApplyResources(this.btnLogList, "btnLogList");
            this.btnLogList.Name = "btnLogList";
            this.helpProvider.SetShowHelp(this.btnLogList, ((bool)(resources.GetObject("btnLogList.ShowHelp"))));
            this.Ring_toolTip.SetToolTip(this.btnLogList, resources.GetString("btnLogList.ToolTip"));
            this.btnLogList.UseVisualStyleBackColor = true;
            this.btnLogList.Click += new System.EventHandler(this.btnLogList_Click);
            // 
            // cblLogList
            // 
            this.cblLogList.CheckOnClick = true;
            this.cblLogList.FormattingEnabled = true;
            resources.ApplyResources(this.cblLogList, "cblLogList");
            this.cblLogList.Name = "cblLogList";
            this.helpProvider.SetShowHelp(this.cblLogList, ((bool)(resources.GetObject("cblLogList.ShowHelp"))));
            this.cblLogList.Sorted = true;
            this.Ring_toolTip.SetToolTip(this.cblLogList, resources.GetString("cblLogList.ToolTip"));
            // 
            // buttonEsportaLogCsv
            // 
            resources.ApplyResources(this.buttonEsportaLogCsv, "buttonEsportaLogCsv");
            this.buttonEsportaLogCsv.Name = "buttonEsportaLogCsv";
            this.helpProvider.SetShowHelp(this.buttonEsportaLogCsv, ((bool)(resources.GetObject("buttonEsportaLogCsv.ShowHelp"))));
            this.Ring_toolTip.SetToolTip(this.buttonEsportaLogCsv, resources.GetString("buttonEsportaLogCsv.ToolTip"));
            this.buttonEsportaLogCsv.UseVisualStyleBackColor = true;
            this.buttonEsportaLogCsv.Click += new System.EventHandler(this.exportLogToCsvToolStripMenuItem_Click);
            // 
            // buttonImportFromModem
            // 
            resources.ApplyResources(this.buttonImportFromModem, "buttonImportFromModem");
            this.buttonImportFromModem.Name = "buttonImportFromModem";
            this.helpProvider.SetShowHelp(this.buttonImportFromModem, ((bool)(resources.GetObject("buttonImportFromModem.ShowHelp"))));
            this.Ring_toolTip.SetToolTip(this.buttonImportFromModem, resources.GetString("buttonImportFromModem.ToolTip"));
            this.buttonImportFromModem.UseVisualStyleBackColor = true;
            this.buttonImportFromModem.Click += new System.EventHandler(this.ButtonImportLogsFromModemClick);
            // 
            // listControlLogs
            // 
            this.listControlLogs.AllowDrop = true;
            this.listControlLogs.AllowRowDragDrop = false;
            this.listControlLogs.AllowSorting = true;
            this.listControlLogs.AlternatingRowColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.listControlLogs, "listControlLogs");
            this.listControlLogs.BackColor = System.Drawing.Color.Gainsboro;
            this.listControlLogs.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.listControlLogs.FocusedItem = null;
            this.listControlLogs.GroupSectionFont = null;
            this.listControlLogs.GroupSectionForeColor = System.Drawing.SystemColors.WindowText;
            this.listControlLogs.GroupSectionTextPlural = "Items";
            this.listControlLogs.GroupSectionTextSingular = "Item";
            this.listControlLogs.GroupSectionVerticalAlignment = BinaryComponents.WinFormsUtility.Drawing.GdiPlusEx.VAlignment.Top;
            this.listControlLogs.IndentColor = System.Drawing.Color.LightGoldenrodYellow;
            this.listControlLogs.MultiSelect = true;
            this.listControlLogs.Name = "listControlLogs";
            this.listControlLogs.SectionFactory = sectionFactory2;
            this.listControlLogs.SeparatorColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(164)))), ((int)(((byte)(224)))));
            this.listControlLogs.ShowCustomizeSection = true;
            this.listControlLogs.ShowHeaderSection = true;
            this.helpProvider.SetShowHelp(this.listControlLogs, ((bool)(resources.GetObject("listControlLogs.ShowHelp"))));
            // 
            // buttonModifyGroup
            // 
            resources.ApplyResources(this.buttonModifyGroup, "buttonModifyGroup");
            this.buttonModifyGroup.Name = "buttonModifyGroup";
            this.helpProvider.SetShowHelp(this.buttonModifyGroup, ((bool)(resources.GetObject("buttonModifyGroup.ShowHelp"))));
            this.Ring_toolTip.SetToolTip(this.buttonModifyGroup, resources.GetString("buttonModifyGroup.ToolTip"));
            this.buttonModifyGroup.UseVisualStyleBackColor = true;
            this.buttonModifyGroup.Click += new System.EventHandler(this.listControlGroups_DoubleClick);
            // 
            // buttonRemoveGroup
            // 
            resources.ApplyResources(this.buttonRemoveGroup, "buttonRemoveGroup");
            this.buttonRemoveGroup.Name = "buttonRemoveGroup";
            this.helpProvider.SetShowHelp(this.buttonRemoveGroup, ((bool)(resources.GetObject("buttonRemoveGroup.ShowHelp"))));
            this.Ring_toolTip.SetToolTip(this.buttonRemoveGroup, resources.GetString("buttonRemoveGroup.ToolTip"));
            this.buttonRemoveGroup.UseVisualStyleBackColor = true;
            this.buttonRemoveGroup.Click += new System.EventHandler(this.buttonRemoveGroup_Click);
            // 
            // listControlGroups
            // 
            this.listControlGroups.AllowDrop = true;
            this.listControlGroups.AllowRowDragDrop = false;
            this.listControlGroups.AllowSorting = true;
            this.listControlGroups.AlternatingRowColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.listControlGroups, "listControlGroups");
            this.listControlGroups.BackColor = System.Drawing.Color.Gainsboro;
            this.listControlGroups.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.listControlGroups.ContextMenuStrip = this.Ring_contextMenuStrip;
            this.listControlGroups.FocusedItem = null;
            this.listControlGroups.GroupSectionFont = null;
            this.listControlGroups.GroupSectionForeColor = System.Drawing.SystemColors.WindowText;
            this.listControlGroups.GroupSectionTextPlural = "Items";
            this.listControlGroups.GroupSectionTextSingular = "Item";
            this.listControlGroups.GroupSectionVerticalAlignment = BinaryComponents.WinFormsUtility.Drawing.GdiPlusEx.VAlignment.Top;
            this.helpProvider.SetHelpString(this.listControlGroups, resources.GetString("listControlGroups.HelpString"));
            this.listControlGroups.IndentColor = System.Drawing.Color.LightGoldenrodYellow;
            this.listControlGroups.MultiSelect = true;
            this.listControlGroups.Name = "listControlGroups";
            this.listControlGroups.SectionFactory = sectionFactory3;
            this.listControlGroups.SeparatorColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(164)))), ((int)(((byte)(224)))));
            this.listControlGroups.ShowCustomizeSection = true;
            this.listControlGroups.ShowHeaderSection = true;
            this.helpProvider.SetShowHelp(this.listControlGroups, ((bool)(resources.GetObject("listControlGroups.ShowHelp"))));
            this.listControlGroups.DoubleClick += new System.EventHandler(this.listControlGroups_DoubleClick);
            this.listControlGroups.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listControlGroups_KeyDown);
            // 
            // buttonAddGroup
            // 
            resources.ApplyResources(this.buttonAddGroup, "buttonAddGroup");
            this.buttonAddGroup.Name = "buttonAddGroup";
            this.helpProvider.SetShowHelp(this.buttonAddGroup, ((bool)(resources.GetObject("buttonAddGroup.ShowHelp"))));
            this.Ring_toolTip.SetToolTip(this.buttonAddGroup, resources.GetString("buttonAddGroup.ToolTip"));
            this.buttonAddGroup.UseVisualStyleBackColor = true;
            this.buttonAddGroup.Click += new System.EventHandler(this.buttonAddGroup_Click);
            // 
            // Ring_statusStrip
            // 
            this.Ring_statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tSL_modemStatus,
            this.tsslMessage,
            this.tsslGsmSignal,
            this.toolStripSignalLevel});
            this.Ring_statusStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            resources.ApplyResources(this.Ring_statusStrip, "Ring_statusStrip");
            this.Ring_statusStrip.Name = "Ring_statusStrip";
            this.helpProvider.SetShowHelp(this.Ring_statusStrip, ((bool)(resources.GetObject("Ring_statusStrip.ShowHelp"))));
            // 
            // tSL_modemStatus
            // 
            resources.ApplyResources(this.tSL_modemStatus, "tSL_modemStatus");
            this.tSL_modemStatus.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.tSL_modemStatus.ForeColor = System.Drawing.Color.Red;
            this.tSL_modemStatus.Name = "tSL_modemStatus";
            // 
            // tsslMessage
            // 
            resources.ApplyResources(this.tsslMessage, "tsslMessage");
            this.tsslMessage.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.tsslMessage.Name = "tsslMessage";
            // 
            // tsslGsmSignal
            // 
            resources.ApplyResources(this.tsslGsmSignal, "tsslGsmSignal");
            this.tsslGsmSignal.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.tsslGsmSignal.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsslGsmSignal.Name = "tsslGsmSignal";
            this.tsslGsmSignal.Spring = true;
            // 
            // toolStripSignalLevel
            // 
            this.toolStripSignalLevel.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSignalLevel.Name = "toolStripSignalLevel";
            resources.ApplyResources(this.toolStripSignalLevel, "toolStripSignalLevel");
            // 
            // RingIconContextMenu
            // 
            this.RingIconContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tSI_exit});
            this.RingIconContextMenu.Name = "RingIconContextMenu";
            this.helpProvider.SetShowHelp(this.RingIconContextMenu, ((bool)(resources.GetObject("RingIconContextMenu.ShowHelp"))));
            resources.ApplyResources(this.RingIconContextMenu, "RingIconContextMenu");
            // 
            // tSI_exit
            // 
            this.tSI_exit.Name = "tSI_exit";
            resources.ApplyResources(this.tSI_exit, "tSI_exit");
            // 
            // printPreviewDialog
            // 
            resources.ApplyResources(this.printPreviewDialog, "printPreviewDialog");
            this.printPreviewDialog.Name = "printPreviewDialog";
            this.helpProvider.SetShowHelp(this.printPreviewDialog, ((bool)(resources.GetObject("printPreviewDialog.ShowHelp"))));
            this.printPreviewDialog.ShowIcon = false;
            // 
            // Ring_notifyIcon
            // 
            resources.ApplyResources(this.Ring_notifyIcon, "Ring_notifyIcon");
            this.Ring_notifyIcon.ContextMenuStrip = this.RingIconContextMenu;
            // 
            // openFileDialog
            // 
            this.openFileDialog.DefaultExt = "ring";
            resources.ApplyResources(this.openFileDialog, "openFileDialog");
            this.openFileDialog.InitialDirectory = "C:/";
            this.openFileDialog.RestoreDirectory = true;
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "ring";
            resources.ApplyResources(this.saveFileDialog, "saveFileDialog");
            this.saveFileDialog.InitialDirectory = "C:/";
            this.saveFileDialog.RestoreDirectory = true;
            // 
            // printDocument
            // 
            this.printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument_PrintPage);
            // 
            // printDialog
            // 
            this.printDialog.UseEXDialog = true;
            // 
            // saveFileDialogCsv
            // 
            this.saveFileDialogCsv.DefaultExt = "csv";
            resources.ApplyResources(this.saveFileDialogCsv, "saveFileDialogCsv");
            this.saveFileDialogCsv.RestoreDirectory = true;
            // 
            // helpProvider
            // 
            resources.ApplyResources(this.helpProvider, "helpProvider");
            // 
            // openFileDialogCsvExcel
            // 
            this.openFileDialogCsvExcel.DefaultExt = "xls";
            resources.ApplyResources(this.openFileDialogCsvExcel, "openFileDialogCsvExcel");
            this.openFileDialogCsvExcel.InitialDirectory = "C:/";
            this.openFileDialogCsvExcel.RestoreDirectory = true;
            // 
            // RingManager_MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolStripContainer1);
            this.Controls.Add(this.Ring_statusStrip);
            this.MainMenuStrip = this.menuStrip;
            this.Name = "RingManager_MainForm";
            this.helpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RingManager_MainFormFormClosing);
            gB_Groups.ResumeLayout(false);
            gB_Groups.PerformLayout();
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.Ring_tabControl.ResumeLayout(false);
            this.tP_address_book.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.gB_Users.ResumeLayout(false);
            this.gB_Users.PerformLayout();
            this.Ring_contextMenuStrip.ResumeLayout(false);
            this.tP_Settings.ResumeLayout(false);
            this.gbGPRS.ResumeLayout(false);
            this.gbGPRS.PerformLayout();
            this.groupBoxAnonimousAccess.ResumeLayout(false);
            this.groupBoxNotesModem.ResumeLayout(false);
            this.groupBoxModemSettings.ResumeLayout(false);
            this.groupBoxModemSettings.PerformLayout();
            this.groupBoxSMSprogramming.ResumeLayout(false);
            this.groupBoxSMSprogramming.PerformLayout();
            this.groupBoxProgrammingModem.ResumeLayout(false);
            this.groupBoxProgrammingModem.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLogNumber)).EndInit();
            this.tP_SynchPhoneBook.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.gb_synch.ResumeLayout(false);
            this.gB_importData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.gB_SynchOptions.ResumeLayout(false);
            this.gB_SettingsOptions.ResumeLayout(false);
            this.gB_PhoneBookOptions.ResumeLayout(false);
            this.tLP_phoneBook.ResumeLayout(false);
            this.gB_SynchUsers.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dG_SynchUsers)).EndInit();
            this.contextMenuSynchPB.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).EndInit();
            this.splitContainer4.ResumeLayout(false);
            this.gB_SynchGroups.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dGV_SynchGroups)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.gB_SynchroSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dGV_Settings)).EndInit();
            this.contextMenuSynchSettings.ResumeLayout(false);
            this.tpLog.ResumeLayout(false);
            this.gbDataFilter.ResumeLayout(false);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.toolStrip_main.ResumeLayout(false);
            this.toolStrip_main.PerformLayout();
            this.Ring_statusStrip.ResumeLayout(false);
            this.Ring_statusStrip.PerformLayout();
            this.RingIconContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
}
