namespace RingManagerGUI {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // Il metodo StronglyTypedResourceBuilder ha automaticamente generato
    // questa classe mediante uno strumento come ResGen o Visual Studio.
    // Per aggiungere o rimuovere un membro, modificare il file con estensione ResX, quindi eseguire nuovamente ResGen
    // con l'opzione /str oppure ricompilare il progetto di VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class RingManagerGUIRes {
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal RingManagerGUIRes() {
        }
        
        /// <summary>
        ///   Restituisce l'istanza di ResourceManager nella cache utilizzata da questa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RingManagerGUI.RingManagerGUIRes", typeof(RingManagerGUIRes).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Esegue l'override della proprietà CurrentUICulture del thread corrente per tutte le
        ///   ricerche di risorse eseguite utilizzando questa classe di risorse fortemente tipizzata.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string acquirePbMsg {
            get {
                return ResourceManager.GetString("acquirePbMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa localizzata di tipo System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap add_16 {
            get {
                object obj = ResourceManager.GetObject("add_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string anonimAccessData {
            get {
                return ResourceManager.GetString("anonimAccessData", resourceCulture);
            }
        }
        
        internal static string anonimDisableQst {
            get {
                return ResourceManager.GetString("anonimDisableQst", resourceCulture);
            }
        }
        
        internal static string anonimEnableQst {
            get {
                return ResourceManager.GetString("anonimEnableQst", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa localizzata di tipo System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap applications_16 {
            get {
                object obj = ResourceManager.GetObject("applications_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa localizzata di tipo System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap arrow_back_16 {
            get {
                object obj = ResourceManager.GetObject("arrow_back_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa localizzata di tipo System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap arrow_down_16 {
            get {
                object obj = ResourceManager.GetObject("arrow_down_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa localizzata di tipo System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap arrow_forward_16 {
            get {
                object obj = ResourceManager.GetObject("arrow_forward_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa localizzata di tipo System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap arrow_up_16 {
            get {
                object obj = ResourceManager.GetObject("arrow_up_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string backgroundMsg {
            get {
                return ResourceManager.GetString("backgroundMsg", resourceCulture);
            }
        }
        
        internal static string billingAddressStr {
            get {
                return ResourceManager.GetString("billingAddressStr", resourceCulture);
            }
        }
        
        internal static string busyModemMsg {
            get {
                return ResourceManager.GetString("busyModemMsg", resourceCulture);
            }
        }
        
        internal static string buttonConnettiModem {
            get {
                return ResourceManager.GetString("buttonConnettiModem", resourceCulture);
            }
        }
        
        internal static string buttonDisconnettiModem {
            get {
                return ResourceManager.GetString("buttonDisconnettiModem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa localizzata di tipo System.Drawing.Icon simile a (Icona).
        /// </summary>
        internal static System.Drawing.Icon calendar {
            get {
                object obj = ResourceManager.GetObject("calendar", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static string cancel {
            get {
                return ResourceManager.GetString("cancel", resourceCulture);
            }
        }
        
        internal static string cancelQst {
            get {
                return ResourceManager.GetString("cancelQst", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa localizzata di tipo System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap cellphone_disconnected_30 {
            get {
                object obj = ResourceManager.GetObject("cellphone_disconnected_30", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa localizzata di tipo System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap cellphone_red_20 {
            get {
                object obj = ResourceManager.GetObject("cellphone_red_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa localizzata di tipo System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap CleanModem_0 {
            get {
                object obj = ResourceManager.GetObject("CleanModem_0", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa localizzata di tipo System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap CleanModem_1 {
            get {
                object obj = ResourceManager.GetObject("CleanModem_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa localizzata di tipo System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap CleanModem_2 {
            get {
                object obj = ResourceManager.GetObject("CleanModem_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa localizzata di tipo System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap CleanModem_3 {
            get {
                object obj = ResourceManager.GetObject("CleanModem_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string clientData {
            get {
                return ResourceManager.GetString("clientData", resourceCulture);
            }
        }
        
        internal static string cmdFormatErrMsg {
            get {
                return ResourceManager.GetString("cmdFormatErrMsg", resourceCulture);
            }
        }
        
        internal static string compactForNextMsg {
            get {
                return ResourceManager.GetString("compactForNextMsg", resourceCulture);
            }
        }
        
        internal static string compactInProgress {
            get {
                return ResourceManager.GetString("compactInProgress", resourceCulture);
            }
        }
        
        internal static string compactRequestQst {
            get {
                return ResourceManager.GetString("compactRequestQst", resourceCulture);
            }
        }
        
        internal static string compactStartQst {
            get {
                return ResourceManager.GetString("compactStartQst", resourceCulture);
            }
        }
        
        internal static string compatting {
            get {
                return ResourceManager.GetString("compatting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa localizzata di tipo System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap computer_16 {
            get {
                object obj = ResourceManager.GetObject("computer_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string contact {
            get {
                return ResourceManager.GetString("contact", resourceCulture);
            }
        }
        
        internal static string contactModQst {
            get {
                return ResourceManager.GetString("contactModQst", resourceCulture);
            }
        }
        
        internal static string criticalUpdate {
            get {
                return ResourceManager.GetString("criticalUpdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa localizzata di tipo System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap cut_16 {
            get {
                object obj = ResourceManager.GetObject("cut_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa localizzata di tipo System.Byte[].
        /// </summary>
        internal static byte[] data {
            get {
                object obj = ResourceManager.GetObject("data", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static string dayFri {
            get {
                return ResourceManager.GetString("dayFri", resourceCulture);
            }
        }
        
        internal static string dayFriBrief {
            get {
                return ResourceManager.GetString("dayFriBrief", resourceCulture);
            }
        }
        
        internal static string dayMo {
            get {
                return ResourceManager.GetString("dayMo", resourceCulture);
            }
        }
        
        internal static string dayMoBrief {
            get {
                return ResourceManager.GetString("dayMoBrief", resourceCulture);
            }
        }
        
        internal static string daySa {
            get {
                return ResourceManager.GetString("daySa", resourceCulture);
            }
        }
        
        internal static string daySaBrief {
            get {
                return ResourceManager.GetString("daySaBrief", resourceCulture);
            }
        }
        
        internal static string daySu {
            get {
                return ResourceManager.GetString("daySu", resourceCulture);
            }
        }
        
        internal static string daySuBrief {
            get {
                return ResourceManager.GetString("daySuBrief", resourceCulture);
            }
        }
        
        internal static string dayTh {
            get {
                return ResourceManager.GetString("dayTh", resourceCulture);
            }
        }
        
        internal static string dayThBrief {
            get {
                return ResourceManager.GetString("dayThBrief", resourceCulture);
            }
        }
        
        internal static string dayTu {
            get {
                return ResourceManager.GetString("dayTu", resourceCulture);
            }
        }
        
        internal static string dayTuBrief {
            get {
                return ResourceManager.GetString("dayTuBrief", resourceCulture);
            }
        }
        
        internal static string dayWe {
            get {
                return ResourceManager.GetString("dayWe", resourceCulture);
            }
        }
        
        internal static string dayWeBrief {
            get {
                return ResourceManager.GetString("dayWeBrief", resourceCulture);
            }
        }
        
        internal static string delDefaultGrpMsg {
            get {
                return ResourceManager.GetString("delDefaultGrpMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa localizzata di tipo System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap delete_16 {
            get {
                object obj = ResourceManager.GetObject("delete_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string delGrpMsg {
            get {
                return ResourceManager.GetString("delGrpMsg", resourceCulture);
            }
        }
        
        internal static string delGrpQst {
            get {
                return ResourceManager.GetString("delGrpQst", resourceCulture);
            }
        }
        
        internal static string delGrpQstnoMark {
            get {
                return ResourceManager.GetString("delGrpQstnoMark", resourceCulture);
            }
        }
        
        internal static string delGrpSelectMsg {
            get {
                return ResourceManager.GetString("delGrpSelectMsg", resourceCulture);
            }
        }
        
        internal static string delSmsProgNbQst {
            get {
                return ResourceManager.GetString("delSmsProgNbQst", resourceCulture);
            }
        }
        
        internal static string devCommandDurationStr {
            get {
                return ResourceManager.GetString("devCommandDurationStr", resourceCulture);
            }
        }
        
        internal static string devCreditStr {
            get {
                return ResourceManager.GetString("devCreditStr", resourceCulture);
            }
        }
        
        internal static string devDataMemo {
            get {
                return ResourceManager.GetString("devDataMemo", resourceCulture);
            }
        }
        
        internal static string devDisabledAnon {
            get {
                return ResourceManager.GetString("devDisabledAnon", resourceCulture);
            }
        }
        
        internal static string devDisabledSMSreply {
            get {
                return ResourceManager.GetString("devDisabledSMSreply", resourceCulture);
            }
        }
        
        internal static string devEnabledAnon {
            get {
                return ResourceManager.GetString("devEnabledAnon", resourceCulture);
            }
        }
        
        internal static string devEnabledSMSreply {
            get {
                return ResourceManager.GetString("devEnabledSMSreply", resourceCulture);
            }
        }
        
        internal static string devFirmwareVersStr {
            get {
                return ResourceManager.GetString("devFirmwareVersStr", resourceCulture);
            }
        }
        
        internal static string devIMEIStr {
            get {
                return ResourceManager.GetString("devIMEIStr", resourceCulture);
            }
        }
        
        internal static string devLogNbStr {
            get {
                return ResourceManager.GetString("devLogNbStr", resourceCulture);
            }
        }
        
        internal static string devOperatorStr {
            get {
                return ResourceManager.GetString("devOperatorStr", resourceCulture);
            }
        }
        
        internal static string devPhoneRequired {
            get {
                return ResourceManager.GetString("devPhoneRequired", resourceCulture);
            }
        }
        
        internal static string devPhoneStr {
            get {
                return ResourceManager.GetString("devPhoneStr", resourceCulture);
            }
        }
        
        internal static string devSerialNbStr {
            get {
                return ResourceManager.GetString("devSerialNbStr", resourceCulture);
            }
        }
        
        internal static string devSMSlist {
            get {
                return ResourceManager.GetString("devSMSlist", resourceCulture);
            }
        }
        
        internal static string dgvAction {
            get {
                return ResourceManager.GetString("dgvAction", resourceCulture);
            }
        }
        
        internal static string dgvDevice {
            get {
                return ResourceManager.GetString("dgvDevice", resourceCulture);
            }
        }
        
        internal static string dgvDevicePhonebook {
            get {
                return ResourceManager.GetString("dgvDevicePhonebook", resourceCulture);
            }
        }
        
        internal static string dgvLocal {
            get {
                return ResourceManager.GetString("dgvLocal", resourceCulture);
            }
        }
        
        internal static string dgvLocalPhonebook {
            get {
                return ResourceManager.GetString("dgvLocalPhonebook", resourceCulture);
            }
        }
        
        internal static string dgvSettingName {
            get {
                return ResourceManager.GetString("dgvSettingName", resourceCulture);
            }
        }
        
        internal static string diagnErrMsg {
            get {
                return ResourceManager.GetString("diagnErrMsg", resourceCulture);
            }
        }
        
        internal static string diagnosticStopRestartApplication {
            get {
                return ResourceManager.GetString("diagnosticStopRestartApplication", resourceCulture);
            }
        }
        
        internal static string disabled {
            get {
                return ResourceManager.GetString("disabled", resourceCulture);
            }
        }
        
        internal static string element {
            get {
                return ResourceManager.GetString("element", resourceCulture);
            }
        }
        
        internal static string elements {
            get {
                return ResourceManager.GetString("elements", resourceCulture);
            }
        }
        
        internal static string enabled {
            get {
                return ResourceManager.GetString("enabled", resourceCulture);
            }
        }
        
        internal static string enabledDays {
            get {
                return ResourceManager.GetString("enabledDays", resourceCulture);
            }
        }
        
        internal static string enabledMonths {
            get {
                return ResourceManager.GetString("enabledMonths", resourceCulture);
            }
        }
        
        internal static string error {
            get {
                return ResourceManager.GetString("error", resourceCulture);
            }
        }
        
        internal static string expDateStr {
            get {
                return ResourceManager.GetString("expDateStr", resourceCulture);
            }
        }
        
        internal static string expired {
            get {
                return ResourceManager.GetString("expired", resourceCulture);
            }
        }
        
        internal static string fileSavingError {
            get {
                return ResourceManager.GetString("fileSavingError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa localizzata di tipo System.Drawing.Icon simile a (Icona).
        /// </summary>
        internal static System.Drawing.Icon flag_red_10 {
            get {
                object obj = ResourceManager.GetObject("flag_red_10", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa localizzata di tipo System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap FloppyDisk__20 {
            get {
                object obj = ResourceManager.GetObject("FloppyDisk__20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string freeMemory {
            get {
                return ResourceManager.GetString("freeMemory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa localizzata di tipo System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap GearModem_0 {
            get {
                object obj = ResourceManager.GetObject("GearModem_0", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa localizzata di tipo System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap GearModem_1 {
            get {
                object obj = ResourceManager.GetObject("GearModem_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string groupCount {
            get {
                return ResourceManager.GetString("groupCount", resourceCulture);
            }
        }
        
        internal static string groupCountStr {
            get {
                return ResourceManager.GetString("groupCountStr", resourceCulture);
            }
        }
        
        internal static string groups {
            get {
                return ResourceManager.GetString("groups", resourceCulture);
            }
        }
        
        internal static string grpAlreadyPresent {
            get {
                return ResourceManager.GetString("grpAlreadyPresent", resourceCulture);
            }
        }
        
        internal static string grpCharMsg {
            get {
                return ResourceManager.GetString("grpCharMsg", resourceCulture);
            }
        }
        
        internal static string grpDelSelGrpQst {
            get {
                return ResourceManager.GetString("grpDelSelGrpQst", resourceCulture);
            }
        }
        
        internal static string grpDelSelGrpsQst {
            get {
                return ResourceManager.GetString("grpDelSelGrpsQst", resourceCulture);
            }
        }
        
        internal static string grpFirstDigitMsg {
            get {
                return ResourceManager.GetString("grpFirstDigitMsg", resourceCulture);
            }
        }
        
        internal static string grpFirstPFollowedByDigitMsg {
            get {
                return ResourceManager.GetString("grpFirstPFollowedByDigitMsg", resourceCulture);
            }
        }
        
        internal static string grpList {
            get {
                return ResourceManager.GetString("grpList", resourceCulture);
            }
        }
        
        internal static string grpListEnabled {
            get {
                return ResourceManager.GetString("grpListEnabled", resourceCulture);
            }
        }
        
        internal static string grpListExpDate {
            get {
                return ResourceManager.GetString("grpListExpDate", resourceCulture);
            }
        }
        
        internal static string grpListExpired {
            get {
                return ResourceManager.GetString("grpListExpired", resourceCulture);
            }
        }
        
        internal static string grpListName {
            get {
                return ResourceManager.GetString("grpListName", resourceCulture);
            }
        }
        
        internal static string grpListPin {
            get {
                return ResourceManager.GetString("grpListPin", resourceCulture);
            }
        }
        
        internal static string grpListState {
            get {
                return ResourceManager.GetString("grpListState", resourceCulture);
            }
        }
        
        internal static string grpNameAlreadyPresent {
            get {
                return ResourceManager.GetString("grpNameAlreadyPresent", resourceCulture);
            }
        }
        
        internal static string grpNameErrMsg {
            get {
                return ResourceManager.GetString("grpNameErrMsg", resourceCulture);
            }
        }
        
        internal static string grpNameLengthMsg {
            get {
                return ResourceManager.GetString("grpNameLengthMsg", resourceCulture);
            }
        }
        
        internal static string grpNameMissingMsg {
            get {
                return ResourceManager.GetString("grpNameMissingMsg", resourceCulture);
            }
        }
        
        internal static string grpNameStr {
            get {
                return ResourceManager.GetString("grpNameStr", resourceCulture);
            }
        }
        
        internal static string grpSpaceCharMsg {
            get {
                return ResourceManager.GetString("grpSpaceCharMsg", resourceCulture);
            }
        }
        
        internal static string hourSet {
            get {
                return ResourceManager.GetString("hourSet", resourceCulture);
            }
        }
        
        internal static string hourSetStr {
            get {
                return ResourceManager.GetString("hourSetStr", resourceCulture);
            }
        }
        
        internal static string importAvailLog {
            get {
                return ResourceManager.GetString("importAvailLog", resourceCulture);
            }
        }
        
        internal static string importingPhonebook {
            get {
                return ResourceManager.GetString("importingPhonebook", resourceCulture);
            }
        }
        
        internal static string importingSettings {
            get {
                return ResourceManager.GetString("importingSettings", resourceCulture);
            }
        }
        
        internal static string importLog {
            get {
                return ResourceManager.GetString("importLog", resourceCulture);
            }
        }
        
        internal static string importSelLogs {
            get {
                return ResourceManager.GetString("importSelLogs", resourceCulture);
            }
        }
        
        internal static string importSelLogsDone {
            get {
                return ResourceManager.GetString("importSelLogsDone", resourceCulture);
            }
        }
        
        internal static string importSettings {
            get {
                return ResourceManager.GetString("importSettings", resourceCulture);
            }
        }
        
        internal static string impSetErrMsg {
            get {
                return ResourceManager.GetString("impSetErrMsg", resourceCulture);
            }
        }
        
        internal static string information {
            get {
                return ResourceManager.GetString("information", resourceCulture);
            }
        }
        
        internal static string instaDateStr {
            get {
                return ResourceManager.GetString("instaDateStr", resourceCulture);
            }
        }
        
        internal static string instAddressStr {
            get {
                return ResourceManager.GetString("instAddressStr", resourceCulture);
            }
        }
        
        internal static string installationData {
            get {
                return ResourceManager.GetString("installationData", resourceCulture);
            }
        }
        
        internal static string logExpErr {
            get {
                return ResourceManager.GetString("logExpErr", resourceCulture);
            }
        }
        
        internal static string logExportMsg {
            get {
                return ResourceManager.GetString("logExportMsg", resourceCulture);
            }
        }
        
        internal static string logListDate {
            get {
                return ResourceManager.GetString("logListDate", resourceCulture);
            }
        }
        
        internal static string logListDescription {
            get {
                return ResourceManager.GetString("logListDescription", resourceCulture);
            }
        }
        
        internal static string logListName {
            get {
                return ResourceManager.GetString("logListName", resourceCulture);
            }
        }
        
        internal static string logListPhone {
            get {
                return ResourceManager.GetString("logListPhone", resourceCulture);
            }
        }
        
        internal static string logListType {
            get {
                return ResourceManager.GetString("logListType", resourceCulture);
            }
        }
        
        internal static string logTypeAccess {
            get {
                return ResourceManager.GetString("logTypeAccess", resourceCulture);
            }
        }
        
        internal static string logTypeControl {
            get {
                return ResourceManager.GetString("logTypeControl", resourceCulture);
            }
        }
        
        internal static string logTypeDrin {
            get {
                return ResourceManager.GetString("logTypeDrin", resourceCulture);
            }
        }
        
        internal static string logTypeInput {
            get {
                return ResourceManager.GetString("logTypeInput", resourceCulture);
            }
        }
        
        internal static string logTypeProgramming {
            get {
                return ResourceManager.GetString("logTypeProgramming", resourceCulture);
            }
        }
        
        internal static string logViewDates {
            get {
                return ResourceManager.GetString("logViewDates", resourceCulture);
            }
        }
        
        internal static string LongOperationWarning {
            get {
                return ResourceManager.GetString("LongOperationWarning", resourceCulture);
            }
        }
        
        internal static string lvNumber {
            get {
                return ResourceManager.GetString("lvNumber", resourceCulture);
            }
        }
        
        internal static string lvOwner {
            get {
                return ResourceManager.GetString("lvOwner", resourceCulture);
            }
        }
        
        internal static string maxSMSprogNbsReached {
            get {
                return ResourceManager.GetString("maxSMSprogNbsReached", resourceCulture);
            }
        }
        
        internal static string mbConfirmDelete {
            get {
                return ResourceManager.GetString("mbConfirmDelete", resourceCulture);
            }
        }
        
        internal static string mbConfirmSave {
            get {
                return ResourceManager.GetString("mbConfirmSave", resourceCulture);
            }
        }
        
        internal static string mbConfirmSaving {
            get {
                return ResourceManager.GetString("mbConfirmSaving", resourceCulture);
            }
        }
        
        internal static string mbConfirmSavingNewFile {
            get {
                return ResourceManager.GetString("mbConfirmSavingNewFile", resourceCulture);
            }
        }
        
        internal static string mbDateTimeRead {
            get {
                return ResourceManager.GetString("mbDateTimeRead", resourceCulture);
            }
        }
        
        internal static string mbDiagnosticTools {
            get {
                return ResourceManager.GetString("mbDiagnosticTools", resourceCulture);
            }
        }
        
        internal static string mbDisconnected {
            get {
                return ResourceManager.GetString("mbDisconnected", resourceCulture);
            }
        }
        
        internal static string mbDisconnectedDiagnostica {
            get {
                return ResourceManager.GetString("mbDisconnectedDiagnostica", resourceCulture);
            }
        }
        
        internal static string mbErrorPasswordReset {
            get {
                return ResourceManager.GetString("mbErrorPasswordReset", resourceCulture);
            }
        }
        
        internal static string mbExportAccess {
            get {
                return ResourceManager.GetString("mbExportAccess", resourceCulture);
            }
        }
        
        internal static string mbExportFailed {
            get {
                return ResourceManager.GetString("mbExportFailed", resourceCulture);
            }
        }
        
        internal static string mbExportFileSuccess {
            get {
                return ResourceManager.GetString("mbExportFileSuccess", resourceCulture);
            }
        }
        
        internal static string mbFormat {
            get {
                return ResourceManager.GetString("mbFormat", resourceCulture);
            }
        }
        
        internal static string mbGrpCapacityReachedRestoreStr {
            get {
                return ResourceManager.GetString("mbGrpCapacityReachedRestoreStr", resourceCulture);
            }
        }
        
        internal static string mbGrpCapacityReachedStr {
            get {
                return ResourceManager.GetString("mbGrpCapacityReachedStr", resourceCulture);
            }
        }
        
        internal static string mbImportAfterFormat {
            get {
                return ResourceManager.GetString("mbImportAfterFormat", resourceCulture);
            }
        }
        
        internal static string mbImportFromFile {
            get {
                return ResourceManager.GetString("mbImportFromFile", resourceCulture);
            }
        }
        
        internal static string mbImpossibleToOpenFile {
            get {
                return ResourceManager.GetString("mbImpossibleToOpenFile", resourceCulture);
            }
        }
        
        internal static string mbNewFile {
            get {
                return ResourceManager.GetString("mbNewFile", resourceCulture);
            }
        }
        
        internal static string mbNewGroups {
            get {
                return ResourceManager.GetString("mbNewGroups", resourceCulture);
            }
        }
        
        internal static string mbPasswordReset {
            get {
                return ResourceManager.GetString("mbPasswordReset", resourceCulture);
            }
        }
        
        internal static string mbPbCapacityReachedRestoreStr {
            get {
                return ResourceManager.GetString("mbPbCapacityReachedRestoreStr", resourceCulture);
            }
        }
        
        internal static string mbPbCapacityReachedStr {
            get {
                return ResourceManager.GetString("mbPbCapacityReachedStr", resourceCulture);
            }
        }
        
        internal static string mbPhonebookAppend {
            get {
                return ResourceManager.GetString("mbPhonebookAppend", resourceCulture);
            }
        }
        
        internal static string mbRebootingDevice {
            get {
                return ResourceManager.GetString("mbRebootingDevice", resourceCulture);
            }
        }
        
        internal static string mbSaveToFile {
            get {
                return ResourceManager.GetString("mbSaveToFile", resourceCulture);
            }
        }
        
        internal static string mbSaveToNewFile {
            get {
                return ResourceManager.GetString("mbSaveToNewFile", resourceCulture);
            }
        }
        
        internal static string mbSelectUserToCancel {
            get {
                return ResourceManager.GetString("mbSelectUserToCancel", resourceCulture);
            }
        }
        
        internal static string mbSelectUserToModify {
            get {
                return ResourceManager.GetString("mbSelectUserToModify", resourceCulture);
            }
        }
        
        internal static string mbSetTime {
            get {
                return ResourceManager.GetString("mbSetTime", resourceCulture);
            }
        }
        
        internal static string mbUserAlreadyPresent {
            get {
                return ResourceManager.GetString("mbUserAlreadyPresent", resourceCulture);
            }
        }
        
        internal static string mbWarnFormat {
            get {
                return ResourceManager.GetString("mbWarnFormat", resourceCulture);
            }
        }
        
        internal static string modemConnected {
            get {
                return ResourceManager.GetString("modemConnected", resourceCulture);
            }
        }
        
        internal static string modemConnecting {
            get {
                return ResourceManager.GetString("modemConnecting", resourceCulture);
            }
        }
        
        internal static string modemConnErrMsgStr {
            get {
                return ResourceManager.GetString("modemConnErrMsgStr", resourceCulture);
            }
        }
        
        internal static string modemConnError {
            get {
                return ResourceManager.GetString("modemConnError", resourceCulture);
            }
        }
        
        internal static string modemConnErrorMsg {
            get {
                return ResourceManager.GetString("modemConnErrorMsg", resourceCulture);
            }
        }
        
        internal static string modemConnErrStr {
            get {
                return ResourceManager.GetString("modemConnErrStr", resourceCulture);
            }
        }
        
        internal static string modemConnQst {
            get {
                return ResourceManager.GetString("modemConnQst", resourceCulture);
            }
        }
        
        internal static string modemDisconnQst {
            get {
                return ResourceManager.GetString("modemDisconnQst", resourceCulture);
            }
        }
        
        internal static string modemNotConnected {
            get {
                return ResourceManager.GetString("modemNotConnected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa localizzata di tipo System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ModemPc_0 {
            get {
                object obj = ResourceManager.GetObject("ModemPc_0", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa localizzata di tipo System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ModemPc_1 {
            get {
                object obj = ResourceManager.GetObject("ModemPc_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa localizzata di tipo System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ModemPc_2 {
            get {
                object obj = ResourceManager.GetObject("ModemPc_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa localizzata di tipo System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ModemPc_3 {
            get {
                object obj = ResourceManager.GetObject("ModemPc_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa localizzata di tipo System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ModemPc_4 {
            get {
                object obj = ResourceManager.GetObject("ModemPc_4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string modemRestart {
            get {
                return ResourceManager.GetString("modemRestart", resourceCulture);
            }
        }
        
        internal static string modGrpSelectMsg {
            get {
                return ResourceManager.GetString("modGrpSelectMsg", resourceCulture);
            }
        }
        
        internal static string monitorErrMsg {
            get {
                return ResourceManager.GetString("monitorErrMsg", resourceCulture);
            }
        }
        
        internal static string monthAprBrief {
            get {
                return ResourceManager.GetString("monthAprBrief", resourceCulture);
            }
        }
        
        internal static string monthAugBrief {
            get {
                return ResourceManager.GetString("monthAugBrief", resourceCulture);
            }
        }
        
        internal static string monthDicBrief {
            get {
                return ResourceManager.GetString("monthDicBrief", resourceCulture);
            }
        }
        
        internal static string monthFebBrief {
            get {
                return ResourceManager.GetString("monthFebBrief", resourceCulture);
            }
        }
        
        internal static string monthJanBrief {
            get {
                return ResourceManager.GetString("monthJanBrief", resourceCulture);
            }
        }
        
        internal static string monthJulBrief {
            get {
                return ResourceManager.GetString("monthJulBrief", resourceCulture);
            }
        }
        
        internal static string monthJunBrief {
            get {
                return ResourceManager.GetString("monthJunBrief", resourceCulture);
            }
        }
        
        internal static string monthMarBrief {
            get {
                return ResourceManager.GetString("monthMarBrief", resourceCulture);
            }
        }
        
        internal static string monthMayBrief {
            get {
                return ResourceManager.GetString("monthMayBrief", resourceCulture);
            }
        }
        
        internal static string monthNovBrief {
            get {
                return ResourceManager.GetString("monthNovBrief", resourceCulture);
            }
        }
        
        internal static string monthOctBrief {
            get {
                return ResourceManager.GetString("monthOctBrief", resourceCulture);
            }
        }
        
        internal static string monthSepBrief {
            get {
                return ResourceManager.GetString("monthSepBrief", resourceCulture);
            }
        }
        
        internal static string moveToGrp {
            get {
                return ResourceManager.GetString("moveToGrp", resourceCulture);
            }
        }
        
        internal static string newPswErrMsg {
            get {
                return ResourceManager.GetString("newPswErrMsg", resourceCulture);
            }
        }
        
        internal static string noConfirmNewPswErrMsg {
            get {
                return ResourceManager.GetString("noConfirmNewPswErrMsg", resourceCulture);
            }
        }
        
        internal static string noGrpName {
            get {
                return ResourceManager.GetString("noGrpName", resourceCulture);
            }
        }
        
        internal static string noGrpSel {
            get {
                return ResourceManager.GetString("noGrpSel", resourceCulture);
            }
        }
        
        internal static string noNewPswErrMsg {
            get {
                return ResourceManager.GetString("noNewPswErrMsg", resourceCulture);
            }
        }
        
        internal static string noOldPswErrMsg {
            get {
                return ResourceManager.GetString("noOldPswErrMsg", resourceCulture);
            }
        }
        
        internal static string noPhoneMsg {
            get {
                return ResourceManager.GetString("noPhoneMsg", resourceCulture);
            }
        }
        
        internal static string noSmsProgNb {
            get {
                return ResourceManager.GetString("noSmsProgNb", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa localizzata di tipo System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap notepad_20 {
            get {
                object obj = ResourceManager.GetObject("notepad_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string noUsrSel {
            get {
                return ResourceManager.GetString("noUsrSel", resourceCulture);
            }
        }
        
        internal static string numberSelect {
            get {
                return ResourceManager.GetString("numberSelect", resourceCulture);
            }
        }
        
        internal static string occupiedMemory {
            get {
                return ResourceManager.GetString("occupiedMemory", resourceCulture);
            }
        }
        
        internal static string oldPswErrMsg {
            get {
                return ResourceManager.GetString("oldPswErrMsg", resourceCulture);
            }
        }
        
        internal static string openCsvFile {
            get {
                return ResourceManager.GetString("openCsvFile", resourceCulture);
            }
        }
        
        internal static string optMemory {
            get {
                return ResourceManager.GetString("optMemory", resourceCulture);
            }
        }
        
        internal static string ownerNameStr {
            get {
                return ResourceManager.GetString("ownerNameStr", resourceCulture);
            }
        }
        
        internal static string ownerPhoneStr {
            get {
                return ResourceManager.GetString("ownerPhoneStr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa localizzata di tipo System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PcModem_0 {
            get {
                object obj = ResourceManager.GetObject("PcModem_0", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa localizzata di tipo System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PcModem_1 {
            get {
                object obj = ResourceManager.GetObject("PcModem_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa localizzata di tipo System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PcModem_2 {
            get {
                object obj = ResourceManager.GetObject("PcModem_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa localizzata di tipo System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PcModem_3 {
            get {
                object obj = ResourceManager.GetObject("PcModem_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa localizzata di tipo System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PcModem_4 {
            get {
                object obj = ResourceManager.GetObject("PcModem_4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string phoneErrMsg {
            get {
                return ResourceManager.GetString("phoneErrMsg", resourceCulture);
            }
        }
        
        internal static string phoneFormatMsg {
            get {
                return ResourceManager.GetString("phoneFormatMsg", resourceCulture);
            }
        }
        
        internal static string pinToActivate {
            get {
                return ResourceManager.GetString("pinToActivate", resourceCulture);
            }
        }
        
        internal static string printFailedMsq {
            get {
                return ResourceManager.GetString("printFailedMsq", resourceCulture);
            }
        }
        
        internal static string progNumberPresent {
            get {
                return ResourceManager.GetString("progNumberPresent", resourceCulture);
            }
        }
        
        internal static string programmingData {
            get {
                return ResourceManager.GetString("programmingData", resourceCulture);
            }
        }
        
        internal static string progSMSnbStr {
            get {
                return ResourceManager.GetString("progSMSnbStr", resourceCulture);
            }
        }
        
        internal static string pswErr {
            get {
                return ResourceManager.GetString("pswErr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa localizzata di tipo System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap redo_16 {
            get {
                object obj = ResourceManager.GetObject("redo_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string renameGrpQst {
            get {
                return ResourceManager.GetString("renameGrpQst", resourceCulture);
            }
        }
        
        internal static string residualCreditMsg {
            get {
                return ResourceManager.GetString("residualCreditMsg", resourceCulture);
            }
        }
        
        internal static string restoreGrpSelMsg {
            get {
                return ResourceManager.GetString("restoreGrpSelMsg", resourceCulture);
            }
        }
        
        internal static string restoreUsrSelMsg {
            get {
                return ResourceManager.GetString("restoreUsrSelMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa localizzata di tipo System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap save_16 {
            get {
                object obj = ResourceManager.GetObject("save_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string saveCsvFile {
            get {
                return ResourceManager.GetString("saveCsvFile", resourceCulture);
            }
        }
        
        internal static string saveRingFile {
            get {
                return ResourceManager.GetString("saveRingFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa localizzata di tipo System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SearchModem_0 {
            get {
                object obj = ResourceManager.GetObject("SearchModem_0", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa localizzata di tipo System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SearchModem_1 {
            get {
                object obj = ResourceManager.GetObject("SearchModem_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa localizzata di tipo System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SearchModem_2 {
            get {
                object obj = ResourceManager.GetObject("SearchModem_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string selectRingFile {
            get {
                return ResourceManager.GetString("selectRingFile", resourceCulture);
            }
        }
        
        internal static string serialPortConnErrMsgStr {
            get {
                return ResourceManager.GetString("serialPortConnErrMsgStr", resourceCulture);
            }
        }
        
        internal static string serialPortErrMsgStr {
            get {
                return ResourceManager.GetString("serialPortErrMsgStr", resourceCulture);
            }
        }
        
        internal static string serialPortScanSuccess {
            get {
                return ResourceManager.GetString("serialPortScanSuccess", resourceCulture);
            }
        }
        
        internal static string settingAddNumber {
            get {
                return ResourceManager.GetString("settingAddNumber", resourceCulture);
            }
        }
        
        internal static string settingConfirm {
            get {
                return ResourceManager.GetString("settingConfirm", resourceCulture);
            }
        }
        
        internal static string settingModify {
            get {
                return ResourceManager.GetString("settingModify", resourceCulture);
            }
        }
        
        internal static string settingPhoneNbWarning {
            get {
                return ResourceManager.GetString("settingPhoneNbWarning", resourceCulture);
            }
        }
        
        internal static string settingSave {
            get {
                return ResourceManager.GetString("settingSave", resourceCulture);
            }
        }
        
        internal static string settingSaveQst {
            get {
                return ResourceManager.GetString("settingSaveQst", resourceCulture);
            }
        }
        
        internal static string settingUpdate {
            get {
                return ResourceManager.GetString("settingUpdate", resourceCulture);
            }
        }
        
        internal static string signalLevel {
            get {
                return ResourceManager.GetString("signalLevel", resourceCulture);
            }
        }
        
        internal static string stateDeleted {
            get {
                return ResourceManager.GetString("stateDeleted", resourceCulture);
            }
        }
        
        internal static string stateModified {
            get {
                return ResourceManager.GetString("stateModified", resourceCulture);
            }
        }
        
        internal static string stateNew {
            get {
                return ResourceManager.GetString("stateNew", resourceCulture);
            }
        }
        
        internal static string stateUnmodified {
            get {
                return ResourceManager.GetString("stateUnmodified", resourceCulture);
            }
        }
        
        internal static string summAddGrpNb {
            get {
                return ResourceManager.GetString("summAddGrpNb", resourceCulture);
            }
        }
        
        internal static string summAddUsrNb {
            get {
                return ResourceManager.GetString("summAddUsrNb", resourceCulture);
            }
        }
        
        internal static string summDelGrpNb {
            get {
                return ResourceManager.GetString("summDelGrpNb", resourceCulture);
            }
        }
        
        internal static string summDelUsrNb {
            get {
                return ResourceManager.GetString("summDelUsrNb", resourceCulture);
            }
        }
        
        internal static string summModGrpNb {
            get {
                return ResourceManager.GetString("summModGrpNb", resourceCulture);
            }
        }
        
        internal static string summModUsrNb {
            get {
                return ResourceManager.GetString("summModUsrNb", resourceCulture);
            }
        }
        
        internal static string synchLocalGrpStr {
            get {
                return ResourceManager.GetString("synchLocalGrpStr", resourceCulture);
            }
        }
        
        internal static string synchLocalUserStr {
            get {
                return ResourceManager.GetString("synchLocalUserStr", resourceCulture);
            }
        }
        
        internal static string synchPbMsg {
            get {
                return ResourceManager.GetString("synchPbMsg", resourceCulture);
            }
        }
        
        internal static string synchRemoteGrpStr {
            get {
                return ResourceManager.GetString("synchRemoteGrpStr", resourceCulture);
            }
        }
        
        internal static string synchRemoteUserStr {
            get {
                return ResourceManager.GetString("synchRemoteUserStr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa localizzata di tipo System.Byte[].
        /// </summary>
        internal static byte[] Synchro {
            get {
                object obj = ResourceManager.GetObject("Synchro", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static string testingPortStr {
            get {
                return ResourceManager.GetString("testingPortStr", resourceCulture);
            }
        }
        
        internal static string transferPbMsg {
            get {
                return ResourceManager.GetString("transferPbMsg", resourceCulture);
            }
        }
        
        internal static string transferSetMsg {
            get {
                return ResourceManager.GetString("transferSetMsg", resourceCulture);
            }
        }
        
        internal static string unexpired {
            get {
                return ResourceManager.GetString("unexpired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa localizzata di tipo System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap unknown_16x16 {
            get {
                object obj = ResourceManager.GetObject("unknown_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string unkwnown {
            get {
                return ResourceManager.GetString("unkwnown", resourceCulture);
            }
        }
        
        internal static string updateNotPossible {
            get {
                return ResourceManager.GetString("updateNotPossible", resourceCulture);
            }
        }
        
        internal static string userCount {
            get {
                return ResourceManager.GetString("userCount", resourceCulture);
            }
        }
        
        internal static string userCountStr {
            get {
                return ResourceManager.GetString("userCountStr", resourceCulture);
            }
        }
        
        internal static string userListEnabled {
            get {
                return ResourceManager.GetString("userListEnabled", resourceCulture);
            }
        }
        
        internal static string userListExpirationdDate {
            get {
                return ResourceManager.GetString("userListExpirationdDate", resourceCulture);
            }
        }
        
        internal static string userListExpired {
            get {
                return ResourceManager.GetString("userListExpired", resourceCulture);
            }
        }
        
        internal static string userListGroup {
            get {
                return ResourceManager.GetString("userListGroup", resourceCulture);
            }
        }
        
        internal static string userListName {
            get {
                return ResourceManager.GetString("userListName", resourceCulture);
            }
        }
        
        internal static string userListNotes {
            get {
                return ResourceManager.GetString("userListNotes", resourceCulture);
            }
        }
        
        internal static string userListPhone {
            get {
                return ResourceManager.GetString("userListPhone", resourceCulture);
            }
        }
        
        internal static string userListState {
            get {
                return ResourceManager.GetString("userListState", resourceCulture);
            }
        }
        
        internal static string userListSurname {
            get {
                return ResourceManager.GetString("userListSurname", resourceCulture);
            }
        }
        
        internal static string users {
            get {
                return ResourceManager.GetString("users", resourceCulture);
            }
        }
        
        internal static string usrDeleteQst {
            get {
                return ResourceManager.GetString("usrDeleteQst", resourceCulture);
            }
        }
        
        internal static string usrDelSelUserQst {
            get {
                return ResourceManager.GetString("usrDelSelUserQst", resourceCulture);
            }
        }
        
        internal static string usrDelSelUsersQst {
            get {
                return ResourceManager.GetString("usrDelSelUsersQst", resourceCulture);
            }
        }
        
        internal static string usrGrpStr {
            get {
                return ResourceManager.GetString("usrGrpStr", resourceCulture);
            }
        }
        
        internal static string usrList {
            get {
                return ResourceManager.GetString("usrList", resourceCulture);
            }
        }
        
        internal static string usrModPhoneQst {
            get {
                return ResourceManager.GetString("usrModPhoneQst", resourceCulture);
            }
        }
        
        internal static string usrNameSurnameStr {
            get {
                return ResourceManager.GetString("usrNameSurnameStr", resourceCulture);
            }
        }
        
        internal static string usrNoPhoneErrMsg {
            get {
                return ResourceManager.GetString("usrNoPhoneErrMsg", resourceCulture);
            }
        }
        
        internal static string usrPhoneAlreadyPresent {
            get {
                return ResourceManager.GetString("usrPhoneAlreadyPresent", resourceCulture);
            }
        }
        
        internal static string usrPhoneErrMsg {
            get {
                return ResourceManager.GetString("usrPhoneErrMsg", resourceCulture);
            }
        }
        
        internal static string usrPhoneFormatDetailedErrMsg {
            get {
                return ResourceManager.GetString("usrPhoneFormatDetailedErrMsg", resourceCulture);
            }
        }
        
        internal static string usrPhoneFormatErrMsg {
            get {
                return ResourceManager.GetString("usrPhoneFormatErrMsg", resourceCulture);
            }
        }
        
        internal static string usrPhoneFormatErrMsgIntPrefix {
            get {
                return ResourceManager.GetString("usrPhoneFormatErrMsgIntPrefix", resourceCulture);
            }
        }
        
        internal static string usrPhoneNotSpecified {
            get {
                return ResourceManager.GetString("usrPhoneNotSpecified", resourceCulture);
            }
        }
        
        internal static string usrPhoneStr {
            get {
                return ResourceManager.GetString("usrPhoneStr", resourceCulture);
            }
        }
        
        internal static string version {
            get {
                return ResourceManager.GetString("version", resourceCulture);
            }
        }
        
        internal static string warning {
            get {
                return ResourceManager.GetString("warning", resourceCulture);
            }
        }
        
        internal static string writingPhonebook {
            get {
                return ResourceManager.GetString("writingPhonebook", resourceCulture);
            }
        }
        
        internal static string writingSettings {
            get {
                return ResourceManager.GetString("writingSettings", resourceCulture);
            }
        }
    }
}
