/*
 * Holds the state and event wiring of the main window. The constructor builds an empty phonebook,
 * modem settings, log list and ring settings, then tries to reload the last ring file; if that
 * throws, it falls back to a blank project. It then hooks the serial modem controller's events,
 * disables the synchronisation panels, opens the file name it was given, applies the saved
 * language and starts an asynchronous check for a newer manager version. A 30-second timer reads
 * the GSM signal level while the modem is connected, and requests from the monitor window either
 * run compact or reboot on a BackgroundWorker or read user counts to draw a memory pie chart. The
 * handlers share the form's fields, above all modemController, bConnModemState, modemSettings and
 * progress.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using System.ComponentModel;

using RingManagerCore;
using Synchronization = RingManagerCore.Synchronization;

using RingManagerGUI.UpdateWebService;

namespace RingManagerGUI
{
    /// <summary>
    /// Ring Manager form
    /// </summary>
    public partial class RingManager_MainForm : Form
    {        
        /// <summary>
        /// Parsed with System.Version in upService_CheckManagerVersionCompleted, so it must stay a
        /// dotted list of two to four numbers; a value that fails to parse makes that handler end
        /// without showing any dialog.
        /// </summary>
        private const string managerSwVersion = "1.3.5";

        #region Software update
        /// <summary>
        /// Filled with the service reply in upService_CheckManagerVersionCompleted; it stays null
        /// until that reply arrives, and also when reading e.Result throws.
        /// </summary>
        private SoftwareVersion swVersion;

        #endregion

        /// <summary>
        /// Modal progress dialog of the running serial action; a new one is built for each compact
        /// request, and pinForm_pukInserted closes it through ActionCompleted when the PUK reset
        /// fails.
        /// </summary>
        private FormProgress progress;
        /// <summary>
        /// Cleared by the reboot worker when it starts, and read by the compact handler once its
        /// progress dialog has closed to decide whether to drop the modem link.
        /// </summary>
        private bool actionCanceled;

        // Used to send command to the modem using Serial Port
        private IModemController modemController;

        // Contains all Ring Manager settings
        private RingSettings ringSettings;

        // Describes the Serial Port modem state
        // true: Connected
        // false: Not Connected
        private bool bConnModemState;

        private bool bModemPresent;
        private bool bSerialCommandEnabled;

        // Ring Manager phonebook
        private PhoneBook phoneBook;

        // Modem settings
        private ModemSettings modemSettings;

        // Contain the Ring Manager file name (with .ring extension)
        private string strRingFileName;
        /// <summary>
        /// Appended to the window title after " - " only when it is not empty; the constructor's
        /// fallback path sets it to "" so the title then shows no file.
        /// </summary>
        private string strRelativeRingFileName;

        // Used to get xml file from the modem through the serial port
        // Used to send xml file to the modem through GPRS
        private XML_modem_interface xmlInterface;

        // True if user modified Ring Manager configuration
        private bool bRingFileModified;

        // Path used to save the last opened project
        private string strPath;

        // True if user modified installation data
        private bool bInstallationDataModified;

        // True if user modified GPRS data
        private bool bGprsDataModified;

        // True if user modified modem notes
        private bool bModemNotesModified;

        // True if user modified programming data
        private bool bProgrammingDataModified;

        // Save custom page settings for print options
        private PageSettings pageSettings;
        private PrinterSettings printerSettings;

        private LinkedList<string> stringPrintList;
        private LinkedListNode<string> itemList;
        // The name that the user entered when he wanted to register a new user
        private string strName;

        // modem Logs
        private ModemLogList modemLogList;

        

        // Used for synchronization
        private bool bSynchPhonebook;
        private bool bSynchTime;
        private bool bSynchSettings;

        //Used to export file CSV
        private string sFileCsvName;

        // Used to import a .CSV file
        private string strImportFileName;

        /// <summary>
        /// Monitor window whose serial-command, compact, reboot and memory-information events are
        /// handled below; those handlers call Hide and DrawMemoryPieChart on it.
        /// </summary>
        private MonitorForm monitorForm; 

        /// <summary>
        /// Created near the end of the constructor, after OpenRingFile and LoadLastRingFile have
        /// already run.
        /// </summary>
        private Synchronization.Synchronization synch;  
        private Synchronization.CompareResult compareRes;             // Used to compare phonebook
        private Synchronization.CompareSettingsResult compareSettingRes;
        private PhoneBook modemPB;
        private ModemSettings importedModemSettings;
         // Used to import a settings.ini
        private Synchronization.Mode pbMode;                          // Synchronization mode for Phonebook
        private Synchronization.Mode settingsMode;                    // Synchronization mode for settings

        private bool bExportedLogs;                                   // Used to avoid to export logs twice

        /// <summary>
        /// Deleted-user count read from the modem by monitorForm_modemInfoPopulateRequest; it
        /// starts at 0 in the constructor and keeps the last value read.
        /// </summary>
        private int iDelUsersModem;

        /// <summary>
        /// Refreshed from GetUserCount together with iDelUsersModem each time the monitor asks for
        /// full memory information.
        /// </summary>
        private int iUsersModem;                                      // Number of users into modem

        /// <summary>
        /// Set to true in the constructor.
        /// </summary>
        private bool bMonitorOnly;                                    // Used in monitor form

        /// <summary>
        /// Accepts a leading '+' followed only by digits: "+123" matches, while "00123" and "+12 3"
        /// do not; a lone "+" also matches because \d* allows zero digits.
        /// </summary>
        private Regex regPhoneNumber; // Regex object for international phone numbers

        private string newImportedGroups;                             // Contain the name of the new imported groups (coma separated)

        /// <summary>
        /// Starts false in the constructor, as does logListAvailable below.
        /// </summary>
        private bool bNoModemPhoneNumber;                             // True when an information dialog box for GPRS has been showed (when modem does not detect a phone number) 

        private StringCollection availableLogs;                       // List containing available logs on the modem. Showed when a log import is requested.
        private bool logListAvailable;                                // True when the LogList has been populated, false if modem cannot provide a Log List (e.g. no SIM)

        private string[] logsToImport;                                // Contain the list of all logs to import in the basic user interface (not in e.g. a dialog box as when software download has been requested)

        // True if device is connected to Serial Port, false otherwise
        private bool isModemConnected;

        // Ring Manager GPRS Operator list
        private GprsOperators supportedOperators;

        // User and Group Counter
        private int iUsersCount;
        private int iGroupsCount;

        private PinForm pinFo;

        // Used to check GSM signal
        private System.Timers.Timer gsmSignalTimer;

        // Used for the async serial port communication
        private string prevReceivedData;

        #region Controls

        private ToolStripMenuItem toolStripOvModemSettings;
        private ToolStripMenuItem toolStripOvLocalSettings;
        private ToolStripMenuItem toolStripRevertActionSettings;
        private ToolStripSeparator toolStripSeparator13;
        private ContextMenuStrip contextMenuSynchSettings;
        private ToolStripMenuItem invertiAzioneToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripMenuItem sovrascrivilocaleToolStripMenuItem;
        private ToolStripMenuItem sovrascriviModemToolStripMenuItem;
        private ToolStripMenuItem allineaLeRubricheToolStripMenuItem;
        private ContextMenuStrip contextMenuSynchPB;
        /// <summary>
        /// A fresh BackgroundWorker is assigned for every compact or reboot request, so handlers
        /// attached for one request are not carried to the next worker.
        /// </summary>
        private BackgroundWorker bgWorkerSerial;
        private PictureBox pictureBox2;
        private PictureBox pictureBox3;
        private PictureBox pictureBox1;
        private GroupBox gb_synch;
        private RadioButton rB_OverwriteModem;
        private RadioButton rB_overwriteLocal;
        private RadioButton rB_merge;
        private GroupBox gB_PhoneBookOptions;
        private RadioButton rB_OvModemSettins;
        private RadioButton rb_OvLocalSettings;
        private GroupBox gB_SettingsOptions;
        private GroupBox gB_SynchOptions;
        private CheckBox cB_ImportSettings;
        private CheckBox cb_ImportPhoneBook;
        private GroupBox gB_importData;
        private OpenFileDialog openFileDialogCsvExcel;
        private Button buttonDeleteAuthorizedNumber;
        private ToolStripMenuItem tSI_exit;
        private ContextMenuStrip RingIconContextMenu;
        private ToolStripStatusLabel tSL_modemStatus;
        private TabPage tP_Settings;
        private TabPage tP_address_book;
        private NotifyIcon Ring_notifyIcon;
        private ContextMenuStrip Ring_contextMenuStrip;
        private ToolTip Ring_toolTip;
        private ToolStripButton helpToolStripButton;
        private ToolStripButton pasteToolStripButton;
        private ToolStripButton copyToolStripButton;
        private ToolStripButton cutToolStripButton;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripButton printToolStripButton;
        private ToolStripButton saveToolStripButton;
        private ToolStripButton openToolStripButton;
        private ToolStripButton newToolStripButton;
        private ToolStrip toolStrip_main;
        private TabControl Ring_tabControl;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem optionsToolStripMenuItem;
        private ToolStripMenuItem toolsToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem printPreviewToolStripMenuItem;
        private ToolStripMenuItem printToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem saveAsToolStripMenuItem;
        private ToolStripMenuItem saveToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator;
        private ToolStripMenuItem openToolStripMenuItem;
        private ToolStripMenuItem newToolStripMenuItem;
        private ToolStripMenuItem fileToolStripMenuItem;
        private MenuStrip menuStrip;
        private ToolStripContainer toolStripContainer1;
        private StatusStrip Ring_statusStrip;
        private OpenFileDialog openFileDialog;
        private BinaryComponents.SuperList.ListControl listControlUsers;
        private SplitContainer splitContainer1;
        private GroupBox gB_Users;
        private BinaryComponents.SuperList.ListControl listControlGroups;
        private ToolStripMenuItem modifyToolStripMenuItem;
        private Button buttonRemoveUser;
        private Button buttonAddUser;
        private SaveFileDialog saveFileDialog;
        private Button buttonRemoveGroup;
        private Button buttonAddGroup;
        private GroupBox groupBoxModemSettings;
        private TabPage tpLog;
        private Label label4;
        private TextBox tbInstallationAddress;
        private Label label3;
        private DateTimePicker dtpInstallationDate;
        private GroupBox groupBoxNotesModem;
        private RichTextBox rtbNotesModem;
        private Label label6;
        private TextBox tbModemPhone;
        private TextBox tbModemOperator;
        private TextBox tbResidualCredit;
        private Label lbResidualCredit;
        private Label label8;
        private GroupBox groupBoxProgrammingModem;
        private Label label10;
        private Label label9;
        private TextBox tbOwnerName;
        private Label label11;
        private TextBox tbBillingAddress;
        private GroupBox groupBoxSMSprogramming;
        private Label label12;
        private CheckBox checkBoxAnonimousAccess;
        private TextBox tbNewOwner;
        private TextBox tbNewPhone;
        private Button buttonAuthorizedPhone;
        private Button buttonModifyAnonimousAccess;
        private RichTextBox rtbAnonimousAccess;
        private GroupBox groupBoxAnonimousAccess;
        private Label label1;
        private TextBox tbPhoneOwner;
        private ListView lvAuthorizedPhone;
        private ColumnHeader columnPhone;
        private ColumnHeader columnName;
        private PrintDocument printDocument;
        private PrintDialog printDialog;
        private PageSetupDialog pageSetupDialog;
        private ToolStripMenuItem pageSetupToolStripMenuItem;
        private PrintPreviewDialog printPreviewDialog;
        private Label label5;
        private TextBox tbIMEIcode;
        private Label label2;
        private TextBox tbSerialNumber;
        private Button buttonModInstallation;
        private Button buttonModNotes;
        private Button buttonSMSprogramming;
        private Label label13;
        private TextBox tbSwControllerVersion;
        private Label lbMaxLog;
        private NumericUpDown numericUpDownLogNumber;
        private ToolStripMenuItem visualizzaToolStripMenuItem;
        private ToolStripMenuItem advancedUserGroupingToolStripMenuItem;
        private BinaryComponents.SuperList.ListControl listControlLogs;
        private Button buttonEsportaLogCsv;
        private Button buttonImportFromModem;
        private ToolStripMenuItem advancedLogGroupingToolStripMenuItem;
        private Button buttonRecycleBin;
        private ToolStripMenuItem chiudiToolStripMenuItem;
        private Button buttonFindUser;
        private ToolStripStatusLabel tsslMessage;
        private ToolStripMenuItem moveInDefaultToolStripMenuItem;
        private ToolStripMenuItem deleteToolStripMenuItem;
        private ToolStripMenuItem modifyMainToolStripMenuItem;
        private ToolStripMenuItem addUserToolStripMenuItem;
        private ToolStripMenuItem deleteUserToolStripMenuItem;
        private ToolStripMenuItem modifyUserToolStripMenuItem;
        private ToolStripMenuItem findUserToolStripMenuItem;
        private ToolStripMenuItem addgroupToolStripMenuItem1;
        private ToolStripMenuItem cancelGroupToolStripMenuItem;
        private ToolStripMenuItem modifyGroupToolStripMenuItem;
        private ToolStripMenuItem connectModemToolStripMenuItem;
        private ToolStripMenuItem SynchronizePhonebookToolStripMenuItem;
        private ToolStripMenuItem AcquirePhonebookToolStripMenuItem;
        private ToolStripMenuItem TransferPhonebookToolStripMenuItem;
        private ToolStripMenuItem importLogsToolStripMenuItem;
        private CheckBox cbAnswerSMS;
        private ToolStripMenuItem importPhonebookFromCsvToolStripMenuItem;
        private ToolStripMenuItem exportPhonebookToCsvToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem exportLogToCsvToolStripMenuItem;
        private SaveFileDialog saveFileDialogCsv;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem trasferisciImpostazioniSulModemToolStripMenuItem;
        private HelpProvider helpProvider;
        private ToolStripMenuItem aiutoToolStripMenuItem;
        private ToolStripMenuItem indexToolStripMenuItem;
        private ToolStripMenuItem searchToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator10;
        private TabPage tP_SynchPhoneBook;
        private Button btnSynchronize;
        private Button buttonImport;
        private GroupBox gB_SynchUsers;
        private SplitContainer splitContainer2;
        private DataGridView dG_SynchUsers;
        private TableLayoutPanel tLP_phoneBook;
        private TableLayoutPanel tableLayoutPanel1;
        private RichTextBox rTB_localUser;
        private RichTextBox rTB_modemUser;
        private GroupBox gB_SynchGroups;
        private SplitContainer splitContainer3;
        private DataGridView dGV_SynchGroups;
        private TableLayoutPanel tableLayoutPanel2;
        private RichTextBox rTB_localGroups;
        private RichTextBox rTB_modemGroups;
        private SplitContainer splitContainer4;
        private GroupBox gB_SynchroSettings;
        private DataGridView dGV_Settings;
        private ToolStripMenuItem diagnosticaToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripMenuItem monitorDelModemToolStripMenuItem;
        private Button buttonModifyUser;
        private Button buttonModifyGroup;
        private Button buttonModifyAuthorizedNumber;
        private ToolStripMenuItem impostaDataEOraSulModemToolStripMenuItem;
        private ToolStripMenuItem formattaIlModemToolStripMenuItem;
        private Button btnUpdateCredit;
        private ToolStripMenuItem cambiaPasswordToolStripMenuItem;
        private Button btnLogList;
        private CheckedListBox cblLogList;
        private GroupBox gbDataFilter;
        private ToolStripMenuItem languageToolStripMenuItem;
        private ToolStripMenuItem italianoToolStripMenuItem;
        private ToolStripMenuItem englishToolStripMenuItem;
        private GroupBox gbGPRS;
        private Button btnModifyGPRS;
        private Label lblUsername;
        private TextBox tbUsername;
        private Label lblOperator;
        private ComboBox cbOperator;
        private Label lblAPN;
        private TextBox tbAPN;
        private Label lblPwd;
        private TextBox tbPasseword;
        private Label lblCountry;
        private ComboBox cbCountry;
        private DataGridViewTextBoxColumn local;
        private DataGridViewImageColumn action;
        private DataGridViewTextBoxColumn modem;
        private DataGridViewTextBoxColumn conflict;
        private DataGridViewTextBoxColumn compareUser;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewImageColumn dataGridViewImageColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn conflictGroup;
        private DataGridViewTextBoxColumn compareGroup;
        private DataGridViewTextBoxColumn name;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewImageColumn dataGridViewImageColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private Label lbUserCount;
        private Label lbGrpCount;
        private Button btCommandDuration;
        private ToolStripProgressBar toolStripSignalLevel;
        private ToolStripStatusLabel tsslGsmSignal;
        private ToolStripMenuItem polaccoToolStripMenuItem;
        private ToolStripMenuItem diagnosticaToolStripMenuItem1;
        private ToolStripMenuItem franceseToolStripMenuItem;
        private ToolStripMenuItem tedescoToolStripMenuItem;
        private ToolStripMenuItem spagnoloToolStripMenuItem;

        private IContainer components = null;

        #endregion
                

        /// <summary>
        /// Ring Manager constructor.
        /// </summary>
        /// <param name="fileName">
        /// Ring Manager file name to open
        /// </param>
        public RingManager_MainForm(string fileName)
        {
            // Must run first: it creates the controls the rest of the constructor touches, such as
            // Ring_notifyIcon, printDialog and the synchronisation group boxes.
            InitializeComponent();

            prevReceivedData = "";

            // Set icon
            Icon = ProductLabel.appIcon;
            Ring_notifyIcon.Icon = ProductLabel.appIcon;

            // Load Operators list
            try
            {
                // If reading the operator list throws, an empty GprsOperators takes its place, so
                // the form still opens with no operators to choose from.
                supportedOperators = GprsOperators.ReadOperatorList();
            }
            catch (Exception e)
            {
                // The failure is only written to debug output; the user is not told.
                Debug.WriteLine(e.ToString());
                supportedOperators = new GprsOperators();
            }

            // Regex object for international phone numbers
            regPhoneNumber = new Regex(@"^\+\d*$");

            // Created before the load attempt; the catch below replaces only phoneBook and
            // modemSettings, so if loading throws, modemLogList and ringSettings are left as they
            // stand at that point.
            phoneBook = new PhoneBook();
            modemSettings = new ModemSettings();
            modemLogList = new ModemLogList();
            ringSettings = new RingSettings();
            InizializeLogListControl();

            InizializeUserListControl();
            InizializeGroupListControl();
            try
            {
                // Load last opened file(s), if exists
                LoadLastRingFile();
                InitDisplayPhonebook();
            }
            catch
            {
                // Any exception from loading or displaying the last file resets to a blank,
                // unmodified project: empty file names and path, a new phonebook and modem
                // settings, the plain product title, and a redraw of the empty phonebook.
                strRingFileName = "";

                Text = ProductLabel.managerSWName + " - " + ProductLabel.productName
                     + " by " + ProductLabel.company;

                strPath = "";

                phoneBook = new PhoneBook();
                modemSettings = new ModemSettings();
                bRingFileModified = false;
                strRingFileName = "";
                strRelativeRingFileName = "";
                InitDisplayPhonebook();
            }

            // Modem serial connection state
            bConnModemState = false;

            // Modem Controller
            modemController = new SerialModemController();
            // Four controller events are routed to this form: received data, port testing, and the
            // start and each step of a modem action.
            modemController.DataReceived += new OnDataReceived(dataReceived);
            modemController.TestingPort  += new OnModemControllerEventHandler(testingPort);
            modemController.ModemActionStarted += new OnModemActionStart(modemActionStart);
            modemController.ModemActionStep += new OnModemActionStep(modemActionStep);
            // The first item of the tray icon's context menu runs the same handler as the Exit
            // menu item.
            RingIconContextMenu.Items[0].Click += new EventHandler(ExitToolStripMenuItemClick);

            // Init Print dialog
            printDialog.Document = printDocument;
            // Create default pageSettings and printerSettings objects
            pageSettings = new PageSettings();
            printerSettings = new PrinterSettings();
            // Create a list to save rtb into a file
            stringPrintList = new LinkedList<string>();

            // All three synchronisation flags start false, and every synchronisation group box
            // plus the Synchronize button start disabled.
            bSynchPhonebook = false;
            bSynchSettings = false;
            bSynchTime = false;
            gB_SynchOptions.Enabled = false;
            gB_SynchUsers.Enabled = false;
            gB_SynchGroups.Enabled = false;
            gB_SynchroSettings.Enabled = false;
            btnSynchronize.Enabled = false;
            gb_synch.Enabled = false;
            

            // If a file is defined, open it
            if (!String.IsNullOrEmpty(fileName))
            {
                // Runs after the last-file reload, so a file name passed to the constructor
                // replaces whatever LoadLastRingFile set up; the version check and title below
                // then use this file's settings.
                OpenRingFile(fileName);
            }

            synch = new Synchronization.Synchronization();

            bExportedLogs = false;
            iDelUsersModem = 0;
            bMonitorOnly = true;

            checkBoxAnonimousAccess.Tag = true;

            bNoModemPhoneNumber = false;
            logListAvailable = false;

            // hide memory formatting
            if (!(modemSettings.SwControllerVersion.CompareTo(ModemSettings.ThirtyDayLogControllerVersion) < 0))
            {
                // Reached when the controller version is not below ThirtyDayLogControllerVersion:
                // the data filter is shown, while the log-count box and the residual-credit label,
                // field and button are hidden.
                gbDataFilter.Visible = true;
                lbMaxLog.Visible = false;
                numericUpDownLogNumber.Visible = false;
                lbResidualCredit.Visible = false;
                tbResidualCredit.Visible = false;
                btnUpdateCredit.Visible = false;
            }
            else
            {
                // For older controllers the reverse holds: no data filter, but the log-count box
                // and the residual-credit controls are visible.
                gbDataFilter.Visible = false;
                lbMaxLog.Visible = true;
                numericUpDownLogNumber.Visible = true;
                lbResidualCredit.Visible = true;
                tbResidualCredit.Visible = true;
                btnUpdateCredit.Visible = true;
            }

            // The help file path is the start-up folder, a Help subfolder and the product's .chm
            // file name.
            helpProvider.HelpNamespace = Application.StartupPath + "\\Help\\" + ProductLabel.helpChmFileName + ".chm";

            // Language Default Load
            selectLanguage(ringSettings.SelectedLanguage);
            // Rebuilt after selectLanguage runs, with the relative file name appended only when it
            // is not empty.
            Text = ProductLabel.managerSWName + " - " + ProductLabel.productName
                + " by " + ProductLabel.company + (strRelativeRingFileName != "" ? " - " + strRelativeRingFileName : "");
            // The language's country list replaced the one the project's GPRS country was shown in.
            InitModemSettings();

            PopulateGroupListControl();
            PopulateUserListControl();

            // Software update      
            var upService = new UpdateWebService.UpdateWebService();

            // default protocol = software
            int protocolType = 1;

            // jCall protocol
            if (ProductLabel.productName.ToLower() == "jcall")
                protocolType = 2;

            // protocolType is 1 by default and 2 when the lowercased product name equals the
            // literal above; it is the only argument of the version check.
            upService.Url = ProductLabel.urlSoftwareUpdate;
            // The completion handler is attached before CheckManagerVersionAsync starts, so the
            // reply cannot arrive unhandled; with the event-based async pattern, Completed is
            // raised on the UI thread when the call starts there, which lets the handler show a
            // dialog.
            upService.CheckManagerVersionCompleted += new CheckManagerVersionCompletedEventHandler(upService_CheckManagerVersionCompleted);            
            upService.CheckManagerVersionAsync(protocolType);            

            gsmSignalTimer = new System.Timers.Timer();
            // impostiamo l'intervallo = 30 s
            gsmSignalTimer.Interval = 30000;
            // The timer is only configured here; no Start call is made in the constructor.
            gsmSignalTimer.Elapsed += new ElapsedEventHandler(gsmSignalTimer_Elapsed);  
        }

        private void gsmSignalTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Stopping before the read and starting after it keeps ticks from overlapping: a read
            // lasting longer than 30 s never has a second read started beside it, and the next
            // tick comes 30 s after this one ends.
            gsmSignalTimer.Stop();
            // While the modem is not connected, a tick only re-arms the timer, so reading resumes
            // by itself once bConnModemState becomes true.
            if(bConnModemState)
                ReadGsmSignalLevel();
            gsmSignalTimer.Start();
        }

        private void upService_CheckManagerVersionCompleted(object sender, CheckManagerVersionCompletedEventArgs e)
        {
            // Any exception here, such as a failed or cancelled call surfacing through e.Result or
            // a version string that Version cannot parse, is swallowed and no dialog appears.
            try
            {
                // new version result
                swVersion = e.Result;
                //update data collection
                bool criticalUpdate = swVersion.CriticalUpdate;
                string downloadUrl = swVersion.DownloadUrl;
                string newManagerVersion = swVersion.Version;

                // Versions are compared as numbers, part by part, so 1.10.0 is above 1.3.5. Any
                // returned version above managerSwVersion shows the update dialog, which is modal.
                if (new Version(newManagerVersion).CompareTo(new Version(managerSwVersion)) > 0) // there is an update
                {
                    // ShowDialog blocks this handler until the update window is closed.
                    SoftwareUpdate st = new SoftwareUpdate(swVersion);
                    st.ShowDialog();
                }
            }
            catch (Exception) 
            { }
        }

        #region monitorForm events

        private void monitorForm_serialCommandSent(object sender, EventArgs e)
        {
            // Sends the text in the sender's Command property straight to the modem; the sender
            // must be a MonitorForm, or the cast yields null.
            modemController.SendGeneralCommand((sender as MonitorForm).Command);
        }

        private void monitorForm_compactRequestSent(object sender, EventArgs e)
        {
            // Compact work runs in bgWorkerSerial_compactModem on the worker thread and finishes
            // in bgWorkerSerial_Completed.
            bgWorkerSerial = new System.ComponentModel.BackgroundWorker();
            bgWorkerSerial.DoWork += new DoWorkEventHandler(bgWorkerSerial_compactModem);
            bgWorkerSerial.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWorkerSerial_Completed);
            // progress is assigned before RunWorkerAsync, so it already holds this dialog when the
            // worker and its completion handler run.
            progress = new FormProgress(RingManagerGUIRes.compactInProgress, 1, FormProgress.ProgressActionType.Compact, true);
            progress.CancelOperation += new FormProgress.OnCancelOperation(cancelAndDisconnect);
            bgWorkerSerial.RunWorkerAsync();
            // The monitor is hidden and the progress dialog shown modally, so this method waits
            // here until that dialog closes.
            monitorForm.Hide();
            progress.ShowDialog();
            // actionCanceled is checked only after the dialog has closed; when it is set, the link
            // to the modem is closed.
            if (actionCanceled)
            {
                disconnectModem();
            }
        }

        private void monitorForm_modemInfoPopulateRequestNoCompact(object sender, EventArgs e)
        {
            // Nothing is drawn while the modem is not connected.
            if (bConnModemState)
            {
                // Uses the local phonebook's user count instead of querying the modem, so no
                // serial traffic happens; MaxUserNumberInPhonebook must not be zero, since decimal
                // division by zero throws.
                int maxNumberOfUser = PhoneBook.MaxUserNumberInPhonebook;
                int numberOfUser = phoneBook.UserCount;
                // Set free size
                decimal freePercentage = ((decimal)(maxNumberOfUser - numberOfUser) / (decimal)maxNumberOfUser) * 100;
                // The decimal casts avoid integer division: with a maximum of 1000 and 250 users,
                // free is 750/1000*100 = 75, used stays 0 and the deleted slice gets the remaining
                // 25; more users than the maximum clamps free to 0 and leaves deleted at 100.
                if (freePercentage < 0) freePercentage = 0;
                // Set used size
                decimal usedPercentage = 0;
                // Set deleted size
                decimal deletedPercentage = 100 - freePercentage - usedPercentage;
                if (deletedPercentage < 0) deletedPercentage = 0;

                // Arguments go in the order deleted, free, used.
                monitorForm.DrawMemoryPieChart(deletedPercentage, freePercentage, usedPercentage);

            }
        }

        private void monitorForm_modemInfoPopulateRequest(object sender, EventArgs e)
        {
            if (bConnModemState)
            {
                // Two serial queries, deleted users first and then the user count; both results
                // stay in fields. The cast holds because the constructor assigns a
                // SerialModemController.
                iDelUsersModem = (modemController as SerialModemController).getDeletedUser();
                iUsersModem = (modemController as SerialModemController).GetUserCount();

                // Worked example with a maximum of 1000, 300 users and 100 deleted: free =
                // (1000-300-100)/1000*100 = 60, usedPercentage = 100/1000*100 = 10, and the third
                // slice = 100-60-10 = 30; the clamps keep each value within 0 to 100 when counts
                // exceed the maximum.
                int maxNumberOfUser = PhoneBook.MaxUserNumberInPhonebook;
                // Set free size
                decimal freePercentage = ((decimal)(maxNumberOfUser - iUsersModem - iDelUsersModem) / (decimal)maxNumberOfUser) * 100;
                if (freePercentage < 0) freePercentage = 0;
                // Set used size
                decimal usedPercentage = ((decimal)iDelUsersModem / (decimal)maxNumberOfUser) * 100;
                if (usedPercentage > 100) usedPercentage = 100;
                // Set deleted size
                decimal deletedPercentage = 100 - freePercentage - usedPercentage;
                if (deletedPercentage < 0) deletedPercentage = 0;

                monitorForm.DrawMemoryPieChart(deletedPercentage, freePercentage, usedPercentage);                
            }
        }

        private void monitorForm_rebootRequestSent(object sender, EventArgs e)
        {
            // Unlike compact, no progress dialog is built; the information box below is what holds
            // the user while the worker runs.
            bgWorkerSerial = new System.ComponentModel.BackgroundWorker();
            bgWorkerSerial.DoWork += new DoWorkEventHandler(bgWorkerSerial_rebootModem);
            bgWorkerSerial.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWorkerSerial_Completed);
            bgWorkerSerial.RunWorkerAsync();
            monitorForm.Hide();
            // The box is modal, so cancelling and disconnecting happen only after the user closes
            // it, whether or not the reboot has finished by then.
            MessageBox.Show(RingManagerGUIRes.mbRebootingDevice, RingManagerGUIRes.information, MessageBoxButtons.OK, MessageBoxIcon.Information);
            // The worker may still wait for the restart to complete: it is told to stop before
            // the link is closed under it, or it would keep reading the closed port.
            (modemController as SerialModemController).CancelSerialOperation();
            disconnectModem();
        }

        private void bgWorkerSerial_rebootModem(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread; actionCanceled is cleared before the reboot starts, and
            // the PIN held in modemSettings is passed to Reboot.
            actionCanceled = false;
            (modemController as SerialModemController).Reboot(modemSettings.Pin);
        }

        #endregion

        #region pinForm events

        private void pinForm_pukInserted(object sender, PinForm.PukEventArgs e)
        {
            // The PUK code from the event is sent through the serial controller; the outcome goes
            // back to the PIN window through the same event arguments.
            bool succeded = (modemController as SerialModemController).ResetPinThroughPuk(e.PukCode);

            if (succeded)
            {
                // On success the event carries ModemSettings.defaultPin as the new PIN together
                // with Success set to true, so the caller can continue with that PIN.
                e.PinCode = ModemSettings.defaultPin;
                e.Success = true;
                MessageBox.Show(RingManagerGUIRes.mbPasswordReset, ProductLabel.productName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // On failure the running progress dialog is closed through ActionCompleted before
                // the error box appears; progress must already hold the dialog of the action in
                // progress.
                progress.ActionCompleted();
                e.Success = false;
                MessageBox.Show(RingManagerGUIRes.mbErrorPasswordReset, RingManagerGUIRes.error, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #endregion
    }
}
