using System;

namespace RingManagerCore
{
	/// <summary>
	/// User represents a caller of the RING system, identified by its phone number.
	/// </summary>
	public class User : IComparable
	{
		string strPhone;					// User's phone number
		string strGroup;					// Name of the user's group
		string strName;
		string strSurname;
		string strNotes;
		UserState userState;
		DateTime dtExpirationDate;			// Expiration date for this user
		bool bEnabled;

		static bool bSecure=false;

		/// <summary>
		/// Construct a user with all its data
		/// </summary>
		public User(string phone, string group, string name, string surname, string notes,
			UserState state, DateTime expirationDate, bool enabled)
		{
			strPhone = phone;
			strGroup = group;
			strName = name;
			strSurname = surname;
			strNotes = notes;
			userState = state;
			dtExpirationDate = expirationDate;
			bEnabled = enabled;
		}

		/// <summary>
		/// Construct a user with the data the device holds
		/// </summary>
		public User(string phone, string group, DateTime expirationDate, bool enabled)
			: this(phone, group, "", "", "", UserState.New, expirationDate, enabled)
		{
		}

		/// <summary>
		/// Construct a user as a copy of an other user
		/// </summary>
		public User(User usr)
			: this(usr.strPhone, usr.strGroup, usr.strName, usr.strSurname, usr.strNotes,
			usr.userState, usr.dtExpirationDate, usr.bEnabled)
		{
		}

		/// <summary>
		/// When set, the phone number of a user can be changed
		/// </summary>
		public static bool SecureMode
		{
			set
			{
				bSecure = value;
			}
		}

		/// <summary>
		/// The phone number, the user's key; it only changes while SecureMode is set
		/// </summary>
		public string Phone
		{
			get { return strPhone; }
			set
			{
				if(bSecure)
					strPhone = value;
			}
		}

		public string Group
		{
			get { return strGroup; }
			set { strGroup = value; }
		}

		public string Name
		{
			get { return strName; }
			set { strName = value; }
		}

		public string Surname
		{
			get { return strSurname; }
			set { strSurname = value; }
		}

		public string Notes
		{
			get { return strNotes; }
			set { strNotes = value; }
		}

		public UserState UserState
		{
			get { return userState; }
			set { userState = value; }
		}

		public DateTime ExpirationDate
		{
			get { return dtExpirationDate; }
			set { dtExpirationDate = value; }
		}

		public bool Enabled
		{
			get { return bEnabled; }
			set { bEnabled = value; }
		}

		/// <summary>
		/// Returns whether the user has expired or not, compared to the current system time.
		/// It compares only date, not time!
		/// </summary>
		public bool Expired
		{
			get
			{
				return dtExpirationDate.Date.CompareTo(System.DateTime.Now.Date) < 0;
			}
		}

		/// <summary>
		/// Tells whether the data that the device holds (group, expiration date, enabled) are the same
		/// </summary>
		public bool IsEquivalent(User usr)
		{
			return strGroup.ToLower() == usr.strGroup.ToLower()
				&& dtExpirationDate.Date == usr.dtExpirationDate.Date
				&& bEnabled == usr.bEnabled;
		}

		/// <summary>
		/// Converts User to a line of the phonebook's CSV export:
		/// Name, Surname, Phone, Group, Expiration Date, Active, Notes
		/// </summary>
		public override string ToString()
		{
			return string.Format("{0}, {1}, {2}, {3}, {4}, {5}, {6}",
				strName, strSurname, strPhone, strGroup, dtExpirationDate.ToString(),
				bEnabled ? RingDllRes.yes : RingDllRes.no, strNotes);
		}

		/// <summary>
		/// Users are the same when their phone numbers are: returns 0, else 1
		/// </summary>
		public int CompareTo(object obj)
		{
			if(strPhone == (obj as User).strPhone)
				return 0;
			else
				return 1;
		}
	}
}
