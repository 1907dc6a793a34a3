/*
 * Holds the configuration of one remote device in three plain classes. SettingTypes supplies the
 * key strings that name individual settings and chooses which key names the device number. Setting
 * pairs one such key and value with its local edit state and its synchronization data.
 * ModemSettings keeps the whole device profile in one object. Two constructors take long argument
 * lists and one takes none; these three fill the remaining fields with largely the same defaults,
 * while the fourth copies another instance. Its SwControllerVersion setter also changes the static
 * Group.DefaultPin, which every group shares.
 */
using System;
using System.Collections;

namespace RingManagerCore {
	/// <summary>
	/// Key strings that name each device setting; a Setting's Type holds one of them, and
	/// isReadOnlySetting compares against them.
	/// </summary>
	public class SettingTypes{
		public const string RingControllerVersion = "CODE_VERSION";
		public const string SimOperator = "OPERATOR";
        public const string PhoneNumberRPP = "RPP_NUMBER"; 
        public const string DeviceNumber = "DEVICENUMBER";
        public const string AuthorizedSmsProgPhone = "PROGRAMMING_NUMBERS";       
		public const string AnonimuousAccessFlag = "AN_ACCESS";
		public const string SmsAnswerFlag = "SMS_ANSWER";
		public const string CommandDuration = "COMMAND_TIME";            
        public const string AnonimousGroupRange = "ANONYMOUS_RANGE";        
        public const string InputPinList = "INPUT_IN";						
		public const string WebPIN = "WEB_PIN";
		public const string WebServer = "WEB_SERVER";
		public const string FetchByRing = "FETCHBYRING";
		public const string WebEnabled = "WEB_ENABLE";
		public const string WebLog = "WEB_LOG";
		public const string WebNumber = "WEB_NUMBER";

        /// <summary>
        /// Keys for the GPRS access point name and its login, the same values that GprsOperatorData
        /// carries as APN, Password and Username.
        /// </summary>
        public const string GprsAPN = "APN";
        public const string GprsPassword = "PASSWORD";
        public const string GprsUsername = "USERNAME";

		public SettingTypes()
		{
		}
	  
        /// <summary>
        /// Chooses the key for the device's own number: DEVICENUMBER when newType is true,
        /// otherwise RPP_NUMBER. For example, passing false returns PhoneNumberRPP.
        /// </summary>
        public static string GedDeviceNumberSettingName(bool newType)
        {
            if (newType)
            {
                return DeviceNumber;
            }
            else
            {
                return PhoneNumberRPP;
            }
        }
	}//end SettingType class


    /// <summary>
    /// One key/value setting of a device, together with its local edit state, its synchronization
    /// state, the synchronization command kept for it with that command's date, and a GPRS flag for
    /// the command.
    /// </summary>
    public class Setting
    {
        private string type;
        private string setValue;
        private Guid setID;
        private SettingState state;
        private SynchroStateStatus synchroState;
        private string synchroCommand;
        private DateTime synchroCommandDate;
        private bool synchroCommandGPRSflag;

        /// <summary>
        /// A new setting starts unmodified and aligned with the remote, with an empty command and
        /// its command date at PhoneBook.MaxExpirationDate; type, value and ID stay unset until
        /// assigned.
        /// </summary>
        public Setting()
        {
            state = SettingState.Unmodified;
            synchroState = SynchroStateStatus.AlignedWithRemote;
            synchroCommand = "";
            synchroCommandDate = PhoneBook.MaxExpirationDate;
            SynchroCommandGPRSflag = false;
        }

        /// <summary>
        /// The comparison is exact and case-sensitive, so a type of "code_version" or a null type
        /// returns false and the setting counts as writable.
        /// </summary>
        public bool isReadOnlySetting()
        {
            //Sono readonly i settings
            //(1) CODE_VERSION
            //(2) OPERATOR

            if (type == SettingTypes.RingControllerVersion)
                return true;
            else if (type == SettingTypes.SimOperator)
                return true;

            return false;
        }

        public string Type
        {
            get { return type; }
            set { type = value; }
        }

        public string Value
        {
            get { return setValue; }
            set { setValue = value; }
        }

        public Guid UniqueID
        {
            get { return setID; }
            set { setID = value; }
        }

        public SettingState State
        {
            get { return state; }
            set { state = value; }
        }

        public SynchroStateStatus SynchroState
        {
            get { return synchroState; }
            set { synchroState = value; }
        }

        public string SynchroCommand
        {
            get { return synchroCommand; }
            set { synchroCommand = value; }
        }

        public DateTime SynchroCommandDate
        {
            get { return synchroCommandDate; }
            set { synchroCommandDate = value; }
        }

        public bool SynchroCommandGPRSflag
        {
            get { return synchroCommandGPRSflag; }
            set { synchroCommandGPRSflag = value; }
        }
    }//end Setting class


    //Non dipende da questa classe solo la parse del codice
    //sò declinazioni diverse e indipendenti delle singole impostazioni del device.


    public class ModemSettings {
		public static Guid VirtualDeviceID = new Guid();

		//public constants
		public const string NoCompactControllerVersion = "1.3.0";
		/// <summary>
		/// Versions are held as strings; in this class only MgpControllerVersion400 is used in a
		/// comparison, in the SwControllerVersion setter. NoCompactControllerVersion and
		/// ThirtyDayLogControllerVersion have the same value.
		/// </summary>
		public const string ThirtyDayLogControllerVersion = "1.3.0";
		public const string MultiHoursControllerVersion = "2.2.0";
		public const string TenDurationsControllerVersion = "3.0.0";
        public const string NoPrefixControllerVersion = "3.1.0";
        public const string CleanedSettingsControllerVersion = "3.3.0";
        public const string ControllerVersion331 = "3.3.1";
        public const string MgpControllerVersion400 = "4.0.0";
        public const string MgpControllerVersion416 = "4.1.6";

        /// <summary>
        /// Also sets the number of command-duration slots in each constructor that builds that
        /// array and in the CommandDuration setter; the connection PIN array literal has ten
        /// entries too.
        /// </summary>
        public const int MaxNumberSMSprogNumbers = 10;

		public static string defaultPin = "00000"; //PIN CODE
		public static string defaultWebPin = "00000"; //WEB PIN CODE
		/// <summary>
		/// Every constructor except the copy constructor starts PinValidity at this value; the copy
		/// constructor takes the source's value.
		/// </summary>
		private static int defaultPinValidity = -1;

		//************ private attributes ***************
		//lettura EEPROM
		private Guid devUniqueID;
		private string strModemPhone;
		private string strDeviceName;
		private string strInstallationCity;
		private string strOperator;
		private decimal dResidualCredit;
		
        /// <summary>
        /// Parallel lists: the phone at index i belongs to the owner at index i, and
        /// AddAuthorizedPhone appends to both so they stay aligned.
        /// </summary>
        private ArrayList authorizedSmsPhoneNumber;
		private ArrayList authorizedSmsPhoneOwner;

		private bool bAnonimousAccess;
		/// <summary>
		/// One command duration per slot; CommandDuration reads slot 0 and writes every slot.
		/// </summary>
		private int[] iCommandDuration;
		private string strOwnerName;

        private string strInstallationAddress;
		private string strBillingAddress;
		private string strNotes;
		private DateTime dtInstallationDate;
		private string strOwnerPhone;
		/// <summary>
		/// The anonymous group is named AnonimousAccessGroupName by the constructors. Only the
		/// default and copy constructors set its Enabled flag from bAnonimousAccess, and the
		/// AnonimousAccess setter does not update it.
		/// </summary>
		private Group groupAnonimous;
        private string strAnonimousGrpString;
		private bool bSmsAnswer; 

		//end lettura eeprom      

		private bool bWebLog; 

		private string strIMEIcode;
		private string strSerialNumber;
		private string strSwControllerVersion;
		private int iLogNumber;
		private string strPin; //simPIN code maintained in TLV-settings
		private int iPinValidity;
		private string strWebPin;
		
		//Connection PINs
		static int defaultConnPin = 100;
		/// <summary>
		/// Used only at index 3 of each new connection PIN array; every other index gets
		/// defaultConnPin.
		/// </summary>
		static int rppDefaultConnPin = 101;
		/// <summary>
		/// Connection PIN type per index, written one entry at a time by SetConnectionPINtype.
		/// </summary>
		private int[] iConnPinArray;

		private bool bGprsEnabled;
		private DateTime lastAliveNotificationDate;
		private AliveState modemAliveState;
		private GprsOperatorData gprsData;
		/// <summary>
		/// Name that the constructors give the anonymous group; it can be read through the static
		/// AnonimousAccessGroupName property.
		/// </summary>
		private static string anonimousAccessGroupName = "Anonymous";

		private bool bFetchByRing;
		private bool bWebEnabled;
		private string strWebNumber;
		private string strWebServer;
		private string strSimHoldingOperator;
		private DateTime dtSimLastRechargeDate;
		private DateTime dtSimExpirationDate;       //contracted SIM expiration date
        private string strInputPinList;

        private bool isReady;
        private bool isWebConfigured;

        //************ NON ASYNCHRONOUS PARAMETERS **********************
        private string serialPort;

		//************ constructors and destructors ***************
		public ModemSettings(){
			// Every slot starts at 2, so CommandDuration reads 2 until it is changed.
			iCommandDuration = new int[MaxNumberSMSprogNumbers];
			for (int i=0;i < MaxNumberSMSprogNumbers ; i++)
				iCommandDuration[i]  = 2;

			authorizedSmsPhoneNumber = new ArrayList();
			authorizedSmsPhoneOwner = new ArrayList();

			dtInstallationDate = System.DateTime.Now;
            // The group ends up disabled: Enabled is first set to true, then replaced with
            // bAnonimousAccess, which is false at this point.
            groupAnonimous = new Group(ModemSettings.AnonimousAccessGroupName);
			groupAnonimous.Enabled = true;
			bAnonimousAccess = false; 				
            groupAnonimous.Enabled = bAnonimousAccess;

			// This assigns the field rather than the property, so building an instance leaves the
			// static Group.DefaultPin as it was.
			strSwControllerVersion = ModemSettings.ControllerVersion331;
			iLogNumber = 100;
			bSmsAnswer = true;

			strModemPhone="";
			strOperator="";
			strOwnerName="";
            strInstallationAddress="";
			strBillingAddress="";
			strNotes="";
			strOwnerPhone="";
			strIMEIcode="";
			strSerialNumber="";
			strPin=defaultPin;
			iPinValidity = defaultPinValidity;

			strDeviceName = "";
			strInstallationCity = "";
			strWebPin=defaultWebPin;			
			// Ten entries; index 3 holds rppDefaultConnPin (101) and all others hold
			// defaultConnPin (100).
			iConnPinArray = new int[]{defaultConnPin, defaultConnPin, defaultConnPin, rppDefaultConnPin, defaultConnPin, defaultConnPin, defaultConnPin, defaultConnPin, defaultConnPin, defaultConnPin};
			bGprsEnabled = true;
			bWebLog = true;

			gprsData = new GprsOperatorData();
			bFetchByRing = true;
			bWebEnabled = false;
			strWebNumber = "";
			strWebServer = "";
			strSimHoldingOperator = "";
			// Dates with no known value start at PhoneBook.MinExpirationDate.
			dtSimExpirationDate = PhoneBook.MinExpirationDate;
			dtSimLastRechargeDate = PhoneBook.MinExpirationDate;
            strInputPinList = "";
            isReady = true;
            isWebConfigured = true;
			lastAliveNotificationDate = PhoneBook.MinExpirationDate;

            // Fields not assigned here keep their language defaults: ResidualCredit is 0,
            // AnonimousGroupString is null and ModemAliveState holds the enum's default value.
            serialPort = "COM1";
		}

		/// <summary>
		/// The source and its arrays must not be null: Clone on a null array throws
		/// NullReferenceException, and new ArrayList with a null list throws ArgumentNullException.
		/// </summary>
		public ModemSettings(ModemSettings modemSettings){
			// The command duration and connection PIN arrays, the lists, group and GPRS data are
			// copied, so the copy can be changed without changing the source.
			this.iCommandDuration = (int[])modemSettings.iCommandDuration.Clone();
			authorizedSmsPhoneNumber = new ArrayList(modemSettings.AuthorizedSmsPhoneNumber);
			authorizedSmsPhoneOwner = new ArrayList(modemSettings.AuthorizedSmsPhoneOwner);
			dtInstallationDate = modemSettings.InstallationDate;
			// The new group is built from the source group, but its Enabled flag is then reset
			// from the source's AnonimousAccess, not taken from the source group.
			groupAnonimous = new Group(modemSettings.AnonimousAccessGroup);

			bAnonimousAccess = modemSettings.AnonimousAccess;
			groupAnonimous.Enabled = bAnonimousAccess;

			// Copied into the field directly, so Group.DefaultPin keeps whatever value it already
			// had.
			strSwControllerVersion = modemSettings.SwControllerVersion;
			iLogNumber = modemSettings.LogNumber;
			bSmsAnswer = modemSettings.SMSanswer;

			strModemPhone = modemSettings.ModemPhone;
			strOperator = modemSettings.Operator;
			strOwnerName = modemSettings.OwnerName;
            strInstallationAddress = modemSettings.InstallationAddress;
			strBillingAddress = modemSettings.BillingAddress;
			strNotes = modemSettings.Notes;
			strOwnerPhone = modemSettings.OwnerPhone;
			strIMEIcode = modemSettings.IMEIcode;
			strSerialNumber = modemSettings.SerialNumber;
			dResidualCredit = modemSettings.ResidualCredit;
			strPin = modemSettings.Pin;
			iPinValidity = modemSettings.PinValidity;
			
			strDeviceName = modemSettings.DeviceName;
			strInstallationCity = modemSettings.InstallationCity;
			devUniqueID = modemSettings.DeviceUniqueID;
			strWebPin = modemSettings.WebPIN;
			iConnPinArray = (int[])modemSettings.iConnPinArray.Clone();

			bGprsEnabled = modemSettings.GprsEnabled;
			bWebLog = modemSettings.WebLog;

			// Six members are copied one by one into a fresh GprsOperatorData, so changing the
			// copy's GPRS data leaves the source's unchanged.
			gprsData = new GprsOperatorData();
			gprsData.APN = modemSettings.gprsData.APN;
			gprsData.Country = modemSettings.gprsData.Country;
			gprsData.NetworkOperator = modemSettings.gprsData.NetworkOperator;
			gprsData.Password = modemSettings.gprsData.Password;
			gprsData.Prefix = modemSettings.gprsData.Prefix;
			gprsData.Username = modemSettings.gprsData.Username;

			bFetchByRing = modemSettings.FetchByRing;
			bWebEnabled = modemSettings.WebEnabled;
			strWebNumber = modemSettings.WebNumber;
			strWebServer = modemSettings.WebServer;
			strSimHoldingOperator = modemSettings.SimHoldingOperator;
			dtSimExpirationDate = modemSettings.SimExpirationDate;
			dtSimLastRechargeDate = modemSettings.SimLastRechargeDate;
			// Set through the property, which only stores the value.
			InputPinList = modemSettings.InputPinList;
            isReady = modemSettings.IsReady;
            isWebConfigured = modemSettings.isWebConfigured;
			lastAliveNotificationDate = modemSettings.lastAliveNotificationDate;
			modemAliveState = modemSettings.ModemAliveState;
			strAnonimousGrpString = modemSettings.AnonimousGroupString;

			this.serialPort = modemSettings.serialPort;
		}

		/// <summary>
		/// The caller's lists and group are stored by reference, not copied, so changes made
		/// through either side are seen by both. A null group throws at the rename below. Device
		/// name, city, web PIN and device ID have no parameters here and take defaults.
		/// </summary>
		public ModemSettings(string strModemPhone_set, string strOperator_set, decimal dResidualCredit_set,
			ArrayList authorizedSmsPhoneNumber_set, ArrayList authorizedSmsPhoneOwner_set, bool bAnonimousAccess_set,
            int iCommandDuration_set, string strOwnerName_set, string strInstallationAddress_set, string strBillingAddress_set, string strNotes_set,
			DateTime dtInstallationDate_set, string strOwnerPhone_set, Group groupAnonimous_set, string strIMEIcode_set, string strSerialNumber_set,
			string strSwControllerVersion_set, int iLogNumber_set, bool bSMSanswer_set){
			strModemPhone = strModemPhone_set;
			strOperator = strOperator_set;
			dResidualCredit = dResidualCredit_set;
			authorizedSmsPhoneNumber = authorizedSmsPhoneNumber_set;
			authorizedSmsPhoneOwner = authorizedSmsPhoneOwner_set;
			bAnonimousAccess = bAnonimousAccess_set;
			// The single duration is written into every slot; for example, passing 4 gives ten
			// slots holding 4.
			iCommandDuration = new int[MaxNumberSMSprogNumbers];
			for (int i=0;i < MaxNumberSMSprogNumbers ; i++)
				iCommandDuration[i]  = iCommandDuration_set;
			strOwnerName = strOwnerName_set;
			strInstallationAddress = strInstallationAddress_set;
            strBillingAddress = strBillingAddress_set;
			strNotes = strNotes_set;
			dtInstallationDate = dtInstallationDate_set;
			strOwnerPhone = strOwnerPhone_set;
			groupAnonimous = groupAnonimous_set;
			// Secure mode is switched on only for the rename and is left off afterwards, whatever
			// it was before. The group's Enabled flag is not changed.
			Group.SecureMode = true;
			groupAnonimous.GroupName = AnonimousAccessGroupName;
			Group.SecureMode = false;
			strIMEIcode = strIMEIcode_set;
			strSerialNumber = strSerialNumber_set;
			// Field assignment again, so this version does not update Group.DefaultPin.
			strSwControllerVersion = strSwControllerVersion_set;
			iLogNumber = iLogNumber_set;
			bSmsAnswer = bSMSanswer_set;
			// The SIM PIN and its validity come from the class defaults, since this overload has
			// no parameters for them.
			strPin=defaultPin;
			iPinValidity = defaultPinValidity;

			strDeviceName = "";
			strInstallationCity = "";
			strWebPin=defaultWebPin;
			iConnPinArray = new int[]{defaultConnPin, defaultConnPin, defaultConnPin, rppDefaultConnPin, defaultConnPin, defaultConnPin, defaultConnPin, defaultConnPin, defaultConnPin, defaultConnPin};
			bGprsEnabled = true;
			bWebLog = true;

			gprsData = new GprsOperatorData();
			bFetchByRing = true;
			bWebEnabled = false;
			strWebNumber = "";
			strWebServer = "";
			strSimHoldingOperator = "";
			dtSimExpirationDate = PhoneBook.MinExpirationDate;
			dtSimLastRechargeDate = PhoneBook.MinExpirationDate;
            strInputPinList = "";
            isReady = true;
            isWebConfigured = true;
			lastAliveNotificationDate = PhoneBook.MinExpirationDate;

            serialPort = "COM1";
		}

		/// <summary>
		/// Works like the previous overload, but device name, installation city, device ID and web
		/// PIN come from the caller. The lists and group are again kept by reference, and a null
		/// group throws at the rename.
		/// </summary>
		public ModemSettings(string strModemPhone_set, string strOperator_set, decimal dResidualCredit_set, ArrayList authorizedSmsPhoneNumber_set,
			ArrayList authorizedSmsPhoneOwner_set, bool bAnonimousAccess_set, int iCommandDuration_set, string strOwnerName_set, string strInstallationAddress_set,
            string strBillingAddress_set, string strNotes_set, DateTime dtInstallationDate_set, string strOwnerPhone_set, Group groupAnonimous_set, string strIMEIcode_set, string strSerialNumber_set,
			string strSwControllerVersion_set, int iLogNumber_set, bool bSMSanswer_set, string strDeviceName_set, string strInstallationCity_set, Guid devID_set,
			string strWebPin_set){
			strModemPhone = strModemPhone_set;
			strOperator = strOperator_set;
			dResidualCredit = dResidualCredit_set;
			authorizedSmsPhoneNumber = authorizedSmsPhoneNumber_set;
			authorizedSmsPhoneOwner = authorizedSmsPhoneOwner_set;
			bAnonimousAccess = bAnonimousAccess_set;
			iCommandDuration = new int[MaxNumberSMSprogNumbers];
			for (int i=0;i < MaxNumberSMSprogNumbers ; i++)
				iCommandDuration[i]  = iCommandDuration_set;
			strOwnerName = strOwnerName_set;
			strInstallationAddress = strInstallationAddress_set;
			strBillingAddress = strBillingAddress_set;
			strNotes = strNotes_set;
			dtInstallationDate = dtInstallationDate_set;
			strOwnerPhone = strOwnerPhone_set;
			groupAnonimous = groupAnonimous_set;
			Group.SecureMode = true;
			groupAnonimous.GroupName = AnonimousAccessGroupName;
			Group.SecureMode = false;
			strIMEIcode = strIMEIcode_set;
			strSerialNumber = strSerialNumber_set;
			strSwControllerVersion = strSwControllerVersion_set;
			iLogNumber = iLogNumber_set;
			bSmsAnswer = bSMSanswer_set;
			strPin = defaultPin;
			iPinValidity = defaultPinValidity;
			
			strDeviceName = strDeviceName_set;
			strInstallationCity = strInstallationCity_set;
			devUniqueID = devID_set;
			strWebPin = strWebPin_set;
			iConnPinArray = new int[]{defaultConnPin, defaultConnPin, defaultConnPin, rppDefaultConnPin, defaultConnPin, defaultConnPin, defaultConnPin, defaultConnPin, defaultConnPin, defaultConnPin};
			bGprsEnabled = true;
			bWebLog = true;

			gprsData = new GprsOperatorData();
			bFetchByRing = true;
			bWebEnabled = false;
			strWebNumber = "";
			strWebServer = "";
			strSimHoldingOperator = "";
			dtSimExpirationDate = PhoneBook.MinExpirationDate;
			dtSimLastRechargeDate = PhoneBook.MinExpirationDate;
            strInputPinList = "";
            isReady = true;
            isWebConfigured = true;
			lastAliveNotificationDate = PhoneBook.MinExpirationDate;

            serialPort = "COM1";
		}

		//************ public properties ***************
		public string ModemPhone {//ok
			get { return strModemPhone; }
			set { strModemPhone = value; }
		}
		public string Operator {//ok
			get { return strOperator; }
			set { strOperator = value; }
		}
		public bool AnonimousAccess { //ok
			get { return bAnonimousAccess; }
			set { bAnonimousAccess = value; }
		}
		/// <summary>
		/// Returns and replaces the live array, so edits to the returned array change this
		/// instance; an array of any length is stored as given.
		/// </summary>
		public int[] CommandDurationArray {//ok
			get { return iCommandDuration; }
			set { iCommandDuration = value; }
		}
		/// <summary>
		/// The getter reads slot 0 only. The setter allocates a new array of
		/// MaxNumberSMSprogNumbers slots, all holding the value, so an array taken earlier from
		/// CommandDurationArray no longer reflects this instance. For example, setting 5 gives ten
		/// fives, and reading then returns 5.
		/// </summary>
		public int CommandDuration {//ok
			get { return iCommandDuration[0]; }
			set {
				iCommandDuration = new int[MaxNumberSMSprogNumbers];
				for (int i=0;i < MaxNumberSMSprogNumbers ; i++)
					iCommandDuration[i]  = value;
        }
		}
		public string OwnerName {//ok
			get { return strOwnerName; }
			set { strOwnerName = value; }
		}
		public string OwnerPhone {//ok
			get { return strOwnerPhone; }
			set { strOwnerPhone = value; }
		}
		public string InstallationAddress {//ok
			get { return strInstallationAddress; }
			set { strInstallationAddress = value; }
		}
		public string BillingAddress {//ok
			get { return strBillingAddress; }
			set { strBillingAddress = value; }
		}
		public string Notes {//ok
			get { return strNotes; }
			set { strNotes = value; }
		}
		public DateTime InstallationDate {//ok
			get { return dtInstallationDate; }
			set { dtInstallationDate = value; }
		}
		/// <summary>
		/// Stays 0 unless it is passed to a constructor, copied, or set here.
		/// </summary>
		public decimal ResidualCredit {//ok
			get { return dResidualCredit; }
			set { dResidualCredit = value; }
		}
		public string IMEIcode {//ok
			get { return strIMEIcode; }
			set { strIMEIcode = value; }
		}
		public string SerialNumber {//ok
			get { return strSerialNumber; }
			set { strSerialNumber = value; }
		}
		/// <summary>
		/// Returns the live list; adding to it directly bypasses AddAuthorizedPhone and can leave
		/// the owner list out of step.
		/// </summary>
		public ArrayList AuthorizedSmsPhoneNumber {//ok
			get { return authorizedSmsPhoneNumber; }
			set { authorizedSmsPhoneNumber = value; }
		}
		public ArrayList AuthorizedSmsPhoneOwner {//ok
			get { return authorizedSmsPhoneOwner; }
			set { authorizedSmsPhoneOwner = value; }
		}
		/// <summary>
		/// The setter stores the value, then compares it as a string against
		/// MgpControllerVersion400 and sets the static Group.DefaultPin, which every group shares.
		/// For example, "3.3.1" sorts before "4.0.0", so DefaultPin becomes 3, while "4.1.6" gives
		/// 0. A null value is stored first, and then CompareTo throws NullReferenceException.
		/// </summary>
		public string SwControllerVersion {//ok
			get { return strSwControllerVersion; }
			set {
                strSwControllerVersion = value;
                if (strSwControllerVersion.CompareTo(MgpControllerVersion400) < 0)
				{
					//Set default pin for NON-MGP versions
					Group.DefaultPin = 3;
				}
				else 
				{
					//Set default pin for MGP versions
					Group.DefaultPin = 0;
				}
			}
		}
		public int LogNumber {//ok
			get { return iLogNumber; }
			set { iLogNumber = value; }
		}
		/// <summary>
		/// Replacing the group neither renames it nor syncs its Enabled flag with AnonimousAccess,
		/// unlike the constructors.
		/// </summary>
		public Group AnonimousAccessGroup {//ok
			get { return groupAnonimous; }
			set { groupAnonimous = value; }
		}
		public bool SMSanswer {//ok
			get { return bSmsAnswer; }
			set { bSmsAnswer = value; }
		}

		public string Pin {//ok
			get { return strPin; }
			set { strPin = value; }
		}
		public int PinValidity {
			get { return iPinValidity; }
			set { iPinValidity = value; }
		}
		public string DeviceName {//ok eq:cartella dispositivo
			get { return strDeviceName; }
			set { strDeviceName = value; }
		}
		public string InstallationCity {//ok eq:cartella dispositivo
			get { return strInstallationCity; }
			set { strInstallationCity = value; }
		}
		public Guid DeviceUniqueID {//ok
			get { return devUniqueID; }
			set { devUniqueID = value; }
		}
		/// <summary>
		/// Only the copy constructor sets this; otherwise it stays null until assigned.
		/// </summary>
		public string AnonimousGroupString {//ok
			get { return strAnonimousGrpString; }
			set { strAnonimousGrpString = value; }
		}
		public string WebPIN {//ok
			get { return strWebPin; }
			set { strWebPin = value; }
		}
		/// <summary>
		/// Returns and replaces the live array; SetConnectionPINtype writes into whichever array is
		/// current.
		/// </summary>
		public int[] ConnectionPINarray {//ok
			get {return iConnPinArray; }
			set { iConnPinArray = value; }
		}

		public bool GprsEnabled {//ok
			get { return bGprsEnabled; }
			set { bGprsEnabled = value; }
		}
		/// <summary>
		/// The non-copy constructors never set this, so it holds the enum's default value until
		/// assigned.
		/// </summary>
		public AliveState ModemAliveState {//ok
			get { return modemAliveState; }
			set { modemAliveState = value; }
		}
		public DateTime LastAliveNotificationDate {//ok
			get { return lastAliveNotificationDate; }
			set { lastAliveNotificationDate = value; }
		}
		public bool WebLog {//ok
			get { return bWebLog; }
			set { bWebLog = value; }
		}
        
		public GprsOperatorData GprsData {//ok
			get { return gprsData; }
			set { gprsData = value; }
		}
		public bool FetchByRing {//ok
			get { return bFetchByRing; }
			set { bFetchByRing = value; }
		}
		public bool WebEnabled {//ok
			get { return bWebEnabled; }
			set { bWebEnabled = value; }
		}
        public string WebNumber
        {
            get { return strWebNumber; }
            set { strWebNumber = value; }
        }
		public string WebServer {//ok
			get { return strWebServer; }
			set { strWebServer = value; }
        }
        public string SimHoldingOperator
        {
            get { return strSimHoldingOperator; }
            set { strSimHoldingOperator = value; }
        }

        public DateTime SimLastRechargeDate
		{
			get { return dtSimLastRechargeDate; }
			set { dtSimLastRechargeDate = value; }
		}
		public DateTime SimExpirationDate {//ok
			get { return dtSimExpirationDate; }
			set { dtSimExpirationDate = value; }
		}
		public string InputPinList {//ok eq:input del web modulare
			get { return strInputPinList; }
            set { strInputPinList = value; }
		}
        /// <summary>
        /// Read-only and static; the constructors use it to name the anonymous group.
        /// </summary>
        public static string AnonimousAccessGroupName { //Static Property
            get { return anonimousAccessGroupName; }
        }

        public bool IsReady
        {
            get { return isReady; }
            set { isReady = value; }
        }

	      public bool IsWebConfigured
	      {
		            get { return isWebConfigured; }
		            set { isWebConfigured = value; }
	      }

        /// <summary>
        /// Every constructor except the copy constructor sets this to COM1; the copy constructor
        /// takes the source's port.
        /// </summary>
        public string SerialPort
        {
            get { return serialPort; }
            set { serialPort = value; }
        }

		//************ public methods ***************
		public void AddAuthorizedPhone(string strPhone, string strOwnerPhone)
		{
			// Appends to both lists together so the number and its owner share an index.
			// Duplicates are not checked, and a null list passed to a constructor throws here.
			authorizedSmsPhoneNumber.Add(strPhone);
			authorizedSmsPhoneOwner.Add(strOwnerPhone);
		}

		public void SetConnectionPINtype(int iPinNumber, int iConnPINtype)
		{
			// iPinNumber indexes the array directly: a value outside 0 to Length-1 (0 to 9 with
			// the default array) throws IndexOutOfRangeException.
			iConnPinArray[iPinNumber] = iConnPINtype; 
		}

		/// <summary>
		/// The PIN type that each connection index other than 3 starts with.
		/// </summary>
		public static int DefaultConnPin {//ok
			get { return defaultConnPin; }
		}
	}//end ModemSettings class
}
