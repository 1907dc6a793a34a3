namespace RingManagerCore {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez le fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class RingDllRes {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal RingDllRes() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RingManagerCore.RingDllRes", typeof(RingDllRes).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Activation date.
        /// </summary>
        public static string actDate {
            get {
                return ResourceManager.GetString("actDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Anonymous access enabled.
        /// </summary>
        public static string anonAccess {
            get {
                return ResourceManager.GetString("anonAccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Anonymous access enabled in Group {0}.
        /// </summary>
        public static string anonAccessGrp {
            get {
                return ResourceManager.GetString("anonAccessGrp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to April.
        /// </summary>
        public static string April {
            get {
                return ResourceManager.GetString("April", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to August.
        /// </summary>
        public static string August {
            get {
                return ResourceManager.GetString("August", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Finished compacting group data: {0} bytes saved ({1}%).
        /// </summary>
        public static string compactGrpCompleted {
            get {
                return ResourceManager.GetString("compactGrpCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Compacting group data.
        /// </summary>
        public static string compactGrpOngoing {
            get {
                return ResourceManager.GetString("compactGrpOngoing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Compacting group data.
        /// </summary>
        public static string compactGrps {
            get {
                return ResourceManager.GetString("compactGrps", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Finished compacting settings data.
        /// </summary>
        public static string compactGrpsCompleted {
            get {
                return ResourceManager.GetString("compactGrpsCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Compacting settings data.
        /// </summary>
        public static string compactGrpsOngoing {
            get {
                return ResourceManager.GetString("compactGrpsOngoing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Compacting user data.
        /// </summary>
        public static string compactingUsers {
            get {
                return ResourceManager.GetString("compactingUsers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Compacting logs.
        /// </summary>
        public static string compactLogs {
            get {
                return ResourceManager.GetString("compactLogs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Finished compacting log data: {0} bytes saved ({1}%).
        /// </summary>
        public static string compactLogsCompleted {
            get {
                return ResourceManager.GetString("compactLogsCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Compacting logs.
        /// </summary>
        public static string compactLogsOngoing {
            get {
                return ResourceManager.GetString("compactLogsOngoing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Compacting settings data.
        /// </summary>
        public static string compactSettings {
            get {
                return ResourceManager.GetString("compactSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Modem returned error at state {0}, message={1}.
        /// </summary>
        public static string compactTerminated {
            get {
                return ResourceManager.GetString("compactTerminated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Finished compacting user data: {0} bytes saved ({1}%).
        /// </summary>
        public static string compactUsersCompleted {
            get {
                return ResourceManager.GetString("compactUsersCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Compacting user data.
        /// </summary>
        public static string compactUsersOngoing {
            get {
                return ResourceManager.GetString("compactUsersOngoing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contact :.
        /// </summary>
        public static string contact {
            get {
                return ResourceManager.GetString("contact", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fr.
        /// </summary>
        public static string dayFriBrief {
            get {
                return ResourceManager.GetString("dayFriBrief", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Friday.
        /// </summary>
        public static string dayFriday {
            get {
                return ResourceManager.GetString("dayFriday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mo.
        /// </summary>
        public static string dayMoBrief {
            get {
                return ResourceManager.GetString("dayMoBrief", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Monday.
        /// </summary>
        public static string dayMonday {
            get {
                return ResourceManager.GetString("dayMonday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sa.
        /// </summary>
        public static string daySaBrief {
            get {
                return ResourceManager.GetString("daySaBrief", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Saturday.
        /// </summary>
        public static string daySaturday {
            get {
                return ResourceManager.GetString("daySaturday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Su.
        /// </summary>
        public static string daySuBrief {
            get {
                return ResourceManager.GetString("daySuBrief", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sunday.
        /// </summary>
        public static string daySunday {
            get {
                return ResourceManager.GetString("daySunday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Th.
        /// </summary>
        public static string dayThBrief {
            get {
                return ResourceManager.GetString("dayThBrief", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Thursday.
        /// </summary>
        public static string dayThursday {
            get {
                return ResourceManager.GetString("dayThursday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tu.
        /// </summary>
        public static string dayTuBrief {
            get {
                return ResourceManager.GetString("dayTuBrief", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tuesday.
        /// </summary>
        public static string dayTuesday {
            get {
                return ResourceManager.GetString("dayTuesday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to We.
        /// </summary>
        public static string dayWeBrief {
            get {
                return ResourceManager.GetString("dayWeBrief", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wednesday.
        /// </summary>
        public static string dayWednesday {
            get {
                return ResourceManager.GetString("dayWednesday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to December.
        /// </summary>
        public static string December {
            get {
                return ResourceManager.GetString("December", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disabled.
        /// </summary>
        public static string disabled {
            get {
                return ResourceManager.GetString("disabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duration.
        /// </summary>
        public static string duration {
            get {
                return ResourceManager.GetString("duration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enabled.
        /// </summary>
        public static string enabled {
            get {
                return ResourceManager.GetString("enabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ena.
        /// </summary>
        public static string enabledBrief {
            get {
                return ResourceManager.GetString("enabledBrief", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enabled months :.
        /// </summary>
        public static string enabledMonths {
            get {
                return ResourceManager.GetString("enabledMonths", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error.
        /// </summary>
        public static string error {
            get {
                return ResourceManager.GetString("error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exp.
        /// </summary>
        public static string expBrief {
            get {
                return ResourceManager.GetString("expBrief", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expiration date.
        /// </summary>
        public static string expDate {
            get {
                return ResourceManager.GetString("expDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to February.
        /// </summary>
        public static string February {
            get {
                return ResourceManager.GetString("February", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Flag enabled.
        /// </summary>
        public static string flagEnabled {
            get {
                return ResourceManager.GetString("flagEnabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Finished formatting data.
        /// </summary>
        public static string formatCompleted {
            get {
                return ResourceManager.GetString("formatCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Formatting logs.
        /// </summary>
        public static string formattingLogs {
            get {
                return ResourceManager.GetString("formattingLogs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Formatting settings data.
        /// </summary>
        public static string formattingSettings {
            get {
                return ResourceManager.GetString("formattingSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Formatting user data region.
        /// </summary>
        public static string formattingUsers {
            get {
                return ResourceManager.GetString("formattingUsers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GPRS APN.
        /// </summary>
        public static string GprsAPN {
            get {
                return ResourceManager.GetString("GprsAPN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GPRS password.
        /// </summary>
        public static string gprsPassword {
            get {
                return ResourceManager.GetString("gprsPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GPRS username.
        /// </summary>
        public static string gprsUsername {
            get {
                return ResourceManager.GetString("gprsUsername", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group name.
        /// </summary>
        public static string grpDefName {
            get {
                return ResourceManager.GetString("grpDefName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group password.
        /// </summary>
        public static string grpPin {
            get {
                return ResourceManager.GetString("grpPin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to First sample hour.
        /// </summary>
        public static string grpReadingStart {
            get {
                return ResourceManager.GetString("grpReadingStart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data collection schedule.
        /// </summary>
        public static string hourRanges {
            get {
                return ResourceManager.GetString("hourRanges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Daily Sched.
        /// </summary>
        public static string hourRangesHtml {
            get {
                return ResourceManager.GetString("hourRangesHtml", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Available Logs.
        /// </summary>
        public static string importAvailableLogs {
            get {
                return ResourceManager.GetString("importAvailableLogs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Importing data logs.
        /// </summary>
        public static string importingLogs {
            get {
                return ResourceManager.GetString("importingLogs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Finished importing data logs.
        /// </summary>
        public static string importLogCompleted {
            get {
                return ResourceManager.GetString("importLogCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to January.
        /// </summary>
        public static string January {
            get {
                return ResourceManager.GetString("January", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to July.
        /// </summary>
        public static string July {
            get {
                return ResourceManager.GetString("July", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to June.
        /// </summary>
        public static string June {
            get {
                return ResourceManager.GetString("June", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Battery level: {0} %.
        /// </summary>
        public static string logDescrAliveOk {
            get {
                return ResourceManager.GetString("logDescrAliveOk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date of sampling;Group idx; Date;Duration [s]; Nb samples;Datalogger type.
        /// </summary>
        public static string logExportHeader {
            get {
                return ResourceManager.GetString("logExportHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Log data entries {0}.
        /// </summary>
        public static string logNb {
            get {
                return ResourceManager.GetString("logNb", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to March.
        /// </summary>
        public static string March {
            get {
                return ResourceManager.GetString("March", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to May.
        /// </summary>
        public static string May {
            get {
                return ResourceManager.GetString("May", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Anonymous access cannot be configured in factory mode.
        /// </summary>
        public static string mbAnonErr {
            get {
                return ResourceManager.GetString("mbAnonErr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to  Error has occured during compacting process. Aborting.
        /// </summary>
        public static string mbCompactErr {
            get {
                return ResourceManager.GetString("mbCompactErr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to connect to the modem with port={0}.
        /// </summary>
        public static string mbConnectionError {
            get {
                return ResourceManager.GetString("mbConnectionError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to  Error has occured during format process. Aborting.
        /// </summary>
        public static string mbFormatError {
            get {
                return ResourceManager.GetString("mbFormatError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hour setting must be beetween 00:00 and 23:00.
        /// </summary>
        public static string mbHourError {
            get {
                return ResourceManager.GetString("mbHourError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error, unable to import configuration file {0}.
        /// </summary>
        public static string mbImportFileErr {
            get {
                return ResourceManager.GetString("mbImportFileErr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to read settings for group {0}.
        /// </summary>
        public static string mbImportGrpErr {
            get {
                return ResourceManager.GetString("mbImportGrpErr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to read password book for user {0}.
        /// </summary>
        public static string mbImportUsrErr {
            get {
                return ResourceManager.GetString("mbImportUsrErr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid or missing .ringset file.
        /// </summary>
        public static string mbImpSetErr {
            get {
                return ResourceManager.GetString("mbImpSetErr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Imported settings are invalid.
        /// </summary>
        public static string mbImpSetIrrErr {
            get {
                return ResourceManager.GetString("mbImpSetIrrErr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inconsistencies were found in data entry {0}.
        ///Invalid entry can be suppressed. Do you want to proceed ?.
        /// </summary>
        public static string mbInconsistencyErrStr {
            get {
                return ResourceManager.GetString("mbInconsistencyErrStr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to read acquisition log entries.
        /// </summary>
        public static string mbLogError {
            get {
                return ResourceManager.GetString("mbLogError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Imported data are invalid.
        /// </summary>
        public static string mbLogIrrErr {
            get {
                return ResourceManager.GetString("mbLogIrrErr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Password reset failed.
        /// </summary>
        public static string mbPswResetError {
            get {
                return ResourceManager.GetString("mbPswResetError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error while updating PasswordBook number {0}.
        ///Possible cause: SMS received with wrong id.
        /// </summary>
        public static string mbSynchPbErr {
            get {
                return ResourceManager.GetString("mbSynchPbErr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to synchronise settings, possible cause : SMS received with wrong id.
        /// </summary>
        public static string mbSynchSettErr {
            get {
                return ResourceManager.GetString("mbSynchSettErr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Imported password books are invalid.
        /// </summary>
        public static string mbUsrIrrErr {
            get {
                return ResourceManager.GetString("mbUsrIrrErr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to write setting file using provided SMS information.
        /// </summary>
        public static string mbWritingSetErr {
            get {
                return ResourceManager.GetString("mbWritingSetErr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mod.
        /// </summary>
        public static string modemPhone {
            get {
                return ResourceManager.GetString("modemPhone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Apr.
        /// </summary>
        public static string monthAprBrief {
            get {
                return ResourceManager.GetString("monthAprBrief", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Aug.
        /// </summary>
        public static string monthAugBrief {
            get {
                return ResourceManager.GetString("monthAugBrief", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dec.
        /// </summary>
        public static string monthDicBrief {
            get {
                return ResourceManager.GetString("monthDicBrief", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Feb.
        /// </summary>
        public static string monthFebBrief {
            get {
                return ResourceManager.GetString("monthFebBrief", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Jan.
        /// </summary>
        public static string monthJanBrief {
            get {
                return ResourceManager.GetString("monthJanBrief", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Jul.
        /// </summary>
        public static string monthJulBrief {
            get {
                return ResourceManager.GetString("monthJulBrief", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Jun.
        /// </summary>
        public static string monthJunBrief {
            get {
                return ResourceManager.GetString("monthJunBrief", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mar.
        /// </summary>
        public static string monthMarBrief {
            get {
                return ResourceManager.GetString("monthMarBrief", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to May.
        /// </summary>
        public static string monthMayBrief {
            get {
                return ResourceManager.GetString("monthMayBrief", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nov.
        /// </summary>
        public static string monthNovBrief {
            get {
                return ResourceManager.GetString("monthNovBrief", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Oct.
        /// </summary>
        public static string monthOctBrief {
            get {
                return ResourceManager.GetString("monthOctBrief", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sep.
        /// </summary>
        public static string monthSepBrief {
            get {
                return ResourceManager.GetString("monthSepBrief", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No.
        /// </summary>
        public static string no {
            get {
                return ResourceManager.GetString("no", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to November.
        /// </summary>
        public static string November {
            get {
                return ResourceManager.GetString("November", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to October.
        /// </summary>
        public static string October {
            get {
                return ResourceManager.GetString("October", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group Idx;Phone number;First name;Last name.
        /// </summary>
        public static string pbExportHeader {
            get {
                return ResourceManager.GetString("pbExportHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Phone number needed for SMS reply.
        /// </summary>
        public static string pbUsrEntryHeader {
            get {
                return ResourceManager.GetString("pbUsrEntryHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Program nb {0}.
        /// </summary>
        public static string progNb {
            get {
                return ResourceManager.GetString("progNb", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reading anonymous access.
        /// </summary>
        public static string readingAnonimous {
            get {
                return ResourceManager.GetString("readingAnonimous", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reading sampling duration.
        /// </summary>
        public static string readingDuration {
            get {
                return ResourceManager.GetString("readingDuration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reading firmware version.
        /// </summary>
        public static string readingFirmwareVersion {
            get {
                return ResourceManager.GetString("readingFirmwareVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reading information for {0} groups.
        /// </summary>
        public static string readingGrps {
            get {
                return ResourceManager.GetString("readingGrps", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Finished reading groups settings.
        /// </summary>
        public static string readingGrpsCompleted {
            get {
                return ResourceManager.GetString("readingGrpsCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reading IMEI.
        /// </summary>
        public static string readingIMEI {
            get {
                return ResourceManager.GetString("readingIMEI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reading last Log number.
        /// </summary>
        public static string readingLogNb {
            get {
                return ResourceManager.GetString("readingLogNb", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reading communication operator.
        /// </summary>
        public static string readingOperator {
            get {
                return ResourceManager.GetString("readingOperator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reading group {0} programs.
        /// </summary>
        public static string readingProgNb {
            get {
                return ResourceManager.GetString("readingProgNb", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reading residual credit.
        /// </summary>
        public static string readingResidualCredit {
            get {
                return ResourceManager.GetString("readingResidualCredit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reading settings data.
        /// </summary>
        public static string readingSettings {
            get {
                return ResourceManager.GetString("readingSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Done reading data.
        /// </summary>
        public static string readingSettingsCompleted {
            get {
                return ResourceManager.GetString("readingSettingsCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Waiting for SMS reply.
        /// </summary>
        public static string readingSMSreply {
            get {
                return ResourceManager.GetString("readingSMSreply", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reading information for {0} users.
        /// </summary>
        public static string readingUsrs {
            get {
                return ResourceManager.GetString("readingUsrs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Finished reading users password books.
        /// </summary>
        public static string readingUsrsCompleted {
            get {
                return ResourceManager.GetString("readingUsrsCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device is ready for sleep mode.
        /// </summary>
        public static string rebootCompleted {
            get {
                return ResourceManager.GetString("rebootCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preparing modem for going to sleep mode.
        /// </summary>
        public static string rebootOngoing {
            get {
                return ResourceManager.GetString("rebootOngoing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Writing anonymous access configuration.
        /// </summary>
        public static string savingAnonimous {
            get {
                return ResourceManager.GetString("savingAnonimous", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Writing sampling duration settings.
        /// </summary>
        public static string savingDuration {
            get {
                return ResourceManager.GetString("savingDuration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Writing Logs number.
        /// </summary>
        public static string savingLogNb {
            get {
                return ResourceManager.GetString("savingLogNb", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Writing Programs number.
        /// </summary>
        public static string savingProgNb {
            get {
                return ResourceManager.GetString("savingProgNb", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Configuring modem settings.
        /// </summary>
        public static string savingSettings {
            get {
                return ResourceManager.GetString("savingSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Done writing settings.
        /// </summary>
        public static string savingSettingsCompleted {
            get {
                return ResourceManager.GetString("savingSettingsCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Waiting for SMS reply.
        /// </summary>
        public static string savingSMSreply {
            get {
                return ResourceManager.GetString("savingSMSreply", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to September.
        /// </summary>
        public static string September {
            get {
                return ResourceManager.GetString("September", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deleting SMS messages.
        /// </summary>
        public static string smsDeletion {
            get {
                return ResourceManager.GetString("smsDeletion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Waiting %d seconds for SMS reply.
        /// </summary>
        public static string smsReply {
            get {
                return ResourceManager.GetString("smsReply", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown.
        /// </summary>
        public static string unknown {
            get {
                return ResourceManager.GetString("unknown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Updating information for group {0} ...
        /// </summary>
        public static string updatingGrp {
            get {
                return ResourceManager.GetString("updatingGrp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Finished updating password book.
        /// </summary>
        public static string updatingPbCompleted {
            get {
                return ResourceManager.GetString("updatingPbCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Updating information for user {0} ...
        /// </summary>
        public static string updatingUsr {
            get {
                return ResourceManager.GetString("updatingUsr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name.
        /// </summary>
        public static string usrName {
            get {
                return ResourceManager.GetString("usrName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Phone number.
        /// </summary>
        public static string usrPhone {
            get {
                return ResourceManager.GetString("usrPhone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to First acquisition of the day (hour).
        /// </summary>
        public static string usrReadingStart {
            get {
                return ResourceManager.GetString("usrReadingStart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Surname.
        /// </summary>
        public static string usrSurname {
            get {
                return ResourceManager.GetString("usrSurname", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Yes.
        /// </summary>
        public static string yes {
            get {
                return ResourceManager.GetString("yes", resourceCulture);
            }
        }
    }
}
