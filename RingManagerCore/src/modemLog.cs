/*
 * Represents device log entries and a list that exports them as CSV text. ModemLog holds one
 * entry. It can set its LogType from the type word and text a device reports, it formats itself as
 * one CSV row with the phone split into groups, and it compares equal to another entry on date,
 * phone, type and description. ModemLogList keeps entries in insertion order, fills each entry's
 * user name by looking up its phone in a PhoneBook, and joins a resource header with one row per
 * entry; SaveToCSV writes that text to a file. Run PopulateLogsWithName before exporting, or the
 * name column holds whatever name each entry already has.
 */
using System;
using System.Collections.Generic;
using System.IO;


namespace RingManagerCore {
	public class ModemLog : System.IComparable
	{
		/// <summary>
		/// Constructors that take no connection code use this value.
		/// </summary>
		private static int defaultLogPinConnectionCode = 100;
		//************ private attributes ***************
		private DateTime dtLogDate;
        /// <summary>
        /// No constructor sets this; it keeps DateTime's default until assigned.
        /// </summary>
        private DateTime dtCallDate;
		private string strLogPhone;
		private string strLogUserName;
		private string strDescription;
		/// <summary>
		/// No constructor sets this either.
		/// </summary>
		private string strRawCall;
		private LogType logType;
		private Guid logUniqueID;
		private int iLogPinConnectionCode;

		//************ constructors and destructors ***************
		public ModemLog() {
			// Only the connection code is set; the user name stays null here, while the other
			// constructors set it to an empty string.
			iLogPinConnectionCode = defaultLogPinConnectionCode;
		}

		public ModemLog(DateTime dtLogDate_set, string strLogPhone_set, string strDescription_set, LogType logType_set)
		{
			dtLogDate = dtLogDate_set;
			strLogPhone = strLogPhone_set;
			strDescription = strDescription_set;
			logType = logType_set;
			iLogPinConnectionCode = defaultLogPinConnectionCode;
            strLogUserName = "";
		}

        public ModemLog(DateTime dtLogDate_set, string strLogPhone_set, string strDescription_set, LogType logType_set, Guid logUniqueID_set, int iLogPinConnectionCode_set)
        {
            dtLogDate = dtLogDate_set;
            strLogPhone = strLogPhone_set;
            strDescription = strDescription_set;
            logType = logType_set;
            logUniqueID = logUniqueID_set;
            iLogPinConnectionCode = iLogPinConnectionCode_set;
            strLogUserName = "";
        }

		public override string ToString()
		{
            string strFormatPhone;

            try
            {
                // Phones starting with '+' are split after 3 and 6 characters, so "+391234567"
                // becomes "+39 123 4567". A phone shorter than 6 characters makes Substring throw,
                // and a null phone makes StartsWith throw; both go to the catch, which uses the
                // raw value, and a null prints as empty.
                if (strLogPhone.StartsWith("+"))
                {
                    strFormatPhone = string.Format("{0} {1} {2}", strLogPhone.Substring(0, 3), strLogPhone.Substring(3, 3), strLogPhone.Substring(6));
                }
                else
                {
                    strFormatPhone = strLogPhone;
                }
            }
            catch 
            {
                strFormatPhone = strLogPhone;        
            }


			// Fields are joined with ", ". A name or description that holds a comma or a quote is
			// quoted right after its comma, so that it stays one CSV column.
			return dtLogDate.ToString()+", "+strFormatPhone+","+csvField(strLogUserName)+", "+logType.ToString()+","+csvField(strDescription);
		}

		/// <summary>
		/// The field with the space that follows its comma, or quoted when it holds a comma or a quote
		/// </summary>
		static string csvField(string value)
		{
			// A null or plain value gets a leading space, so "door" gives " door" and null gives "
			// ". Otherwise the value is wrapped in quotes with its inner quotes doubled and no
			// leading space, so a"b,c becomes "a""b,c".
			if (value == null || value.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) < 0)
				return " " + value;
			return "\"" + value.Replace("\"", "\"\"") + "\"";
		}

		public int CompareTo(object obj)
		{
			// A non-ModemLog or null argument leaves otherLog null, and reading its LogDate throws a
			// NullReferenceException.
			ModemLog otherLog = obj as ModemLog;
			
			
			// Returns 0 only when date, phone, type and description all match, and 1 otherwise,
			// whichever entry is earlier. Call date, user name, raw call, ID and connection code
			// are not compared.
			if(otherLog.LogDate == this.dtLogDate &&
				otherLog.LogPhone == this.strLogPhone &&
				otherLog.LogType == this.logType &&
				otherLog.Description == this.strDescription)
				return 0;
			else
				return 1;
		}

        /// <summary>
        /// Maps the device's type word, ignoring case, to a LogType and returns true; an unknown
        /// word sets LogType.Unknown and returns false. An SMS entry becomes SmsAccess when its
        /// text contains OPEN in any case and Programming otherwise, so ("sms", "Open 1") gives
        /// SmsAccess. A null type word, or a null text for an SMS, throws NullReferenceException.
        /// </summary>
        public bool setLogType(string strLogTypeParsedFromRPP, string strLogTextFromRPP)
        {
            switch (strLogTypeParsedFromRPP.ToUpper())
            {
                case "DRIN":
                    logType = LogType.Drin;
                    return true;
                case "ALERT":
                    logType = LogType.Alert;
                    return true;
                case "SMS":
                    //search for open in the log
                    if (strLogTextFromRPP.ToUpper().Contains("OPEN"))
                        logType = LogType.SmsAccess;
                    else
                        logType = LogType.Programming;
                    return true;
                case "INPUT":
                    logType = LogType.Input;
                    return true;
                case "CALL":
                    logType = LogType.RingAccess;
                    return true;
                case "ALIVE":
                    logType = LogType.Alive;
                    return true;
                case "CRITICAL ERROR":
                    logType = LogType.CriticalError;
                    return true;
                default:
                    logType = LogType.Unknown;
                    return false;
            }
        }
         

		//************ public properties ***************

		public DateTime LogDate
		{
			get { return dtLogDate; }
			set { dtLogDate = value; }
		}

        public DateTime CallDate
        {
            get { return dtCallDate; }
            set { dtCallDate = value; }
        }

		public string LogPhone
		{
			get { return strLogPhone; }
			set { strLogPhone = value; }
		}

		public string LogUserName
		{
			get { return strLogUserName; }
			set { strLogUserName = value; }
		}

		public string Description
		{
			get { return strDescription; }
			set { strDescription = value; }
		}

		public string RawCall
		{
			get { return strRawCall; }
			set { strRawCall = value; }
		}

		public LogType LogType
		{
			get { return logType; }
			set { logType = value; }
		}

		public Guid UniqueID
		{
			get { return logUniqueID; }
			set { logUniqueID = value; }
		}
		
		public int LogPinConnectionCode
		{
			get { return iLogPinConnectionCode; }
			set { iLogPinConnectionCode = value; }
		}
	}

	//************************************************************
	//************************************************************
	//************************************************************
	//************************************************************
	public class ModemLogList{
		//************ private attibutes ***************
		private LinkedList<ModemLog> modemLogList;

		//************ constructors and destructors ***************
		public ModemLogList(){
			modemLogList = new LinkedList<ModemLog>();
		}

		/// <summary>
		/// Appends at the end, so the export keeps insertion order; duplicates are kept.
		/// </summary>
		public void Add(ModemLog modemLog){
			modemLogList.AddLast(modemLog);
		}

		/// <summary>
		/// Looks up each non-empty phone in phoneBook and stores "Name Surname"; entries with no
		/// phone or no match get an empty name. phoneBook is read only for entries that have a
		/// phone, so a null book throws only when such an entry exists.
		/// </summary>
		public void PopulateLogsWithName(PhoneBook phoneBook)
		{
			User us = null;

			foreach(ModemLog mlog in modemLogList)
			{
				if(!String.IsNullOrEmpty(mlog.LogPhone))
				{
					us = phoneBook.getUserByPhone(mlog.LogPhone);
				}
				else us = null; 

				if(us != null)
				{
					mlog.LogUserName = us.Name + " " + us.Surname;
				}
				else mlog.LogUserName = "";
			}
		}

		/// <summary>
		/// Starts from the logExportHeader resource, with each literal backslash-n pair turned into
		/// a newline, then adds each entry's row and a newline in list order. An empty list yields
		/// just the header.
		/// </summary>
		public override string ToString()
		{
			string ret;
			string header = RingDllRes.logExportHeader;

			ret = header.Replace("\\n","\n");

			foreach(ModemLog log in modemLogList)
			{
				ret += log.ToString() + "\n";
			}

			return ret;
		}

		//************ public properties ***************
		public LinkedList<ModemLog> LogList {
			get {return modemLogList; }
			set { modemLogList = value; }
		}
		
        /// <summary>
        /// Returns false on any I/O failure. The writer is closed also when Write throws.
        /// </summary>
        public bool SaveToCSV(string fileName)
        {
            try
            {
                // StreamWriter creates the file, or overwrites one that already exists.
                using (StreamWriter sw = new StreamWriter(fileName))
                    sw.Write(ToString());
            }
            catch
            {
                return false;
            }

            return true;
        }
	}
}
