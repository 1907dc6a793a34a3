/*
 * Holds the user and group pairs produced by a comparison, each with its chosen action, and turns
 * them into DataTables for the grids. EstablishPhoneBookAction sets every pair's action from the
 * mode through CompareRules. The tables read the actions current at the time they are built, so
 * they reflect later inversions too. CompareSettingsResult does the same for a fixed row of
 * settings: it computes each setting's equality once in its constructor, then derives the actions
 * from the mode.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;

namespace RingManagerCore.Synchronization
{
	/// <summary>
	/// The users and groups of two phonebooks paired by key, each with its action
	/// </summary>
	public class CompareResult
	{
		internal readonly PhoneBook LocalPhoneBook;
		internal readonly List<CompareUserItem> Users = new List<CompareUserItem>();
		internal readonly List<CompareGroupItem> Groups = new List<CompareGroupItem>();

		internal CompareResult(PhoneBook localPhoneBook)
		{
			LocalPhoneBook = localPhoneBook;
		}

		/// <summary>
		/// Gives every item the action of the mode, dropping any inversion. Adding from a file
		/// stops at the phonebook's capacity.
		/// </summary>
		public void EstablishPhoneBookAction(Mode mode)
		{
			// Start from the items the project still holds (removed ones do not count), so that in
			// MODE_ADD the capacity checks below see the real occupancy.
			int nGroups = 0, nUsers = 0;
			foreach (Group g in LocalPhoneBook.GroupList)
				if (!CompareRules.IsRemoved(g.GroupState)) nGroups++;
			foreach (User u in LocalPhoneBook.UserList)
				if (!CompareRules.IsRemoved(u.UserState)) nUsers++;

			foreach (CompareGroupItem item in Groups)
			{
				// The merge and overwrite modes ignore capacity and decide from equality and local
				// change only.
				if (mode != Mode.MODE_ADD)
					item.SelectedAction = CompareRules.Decide(item.Equal, item.LocalChanged, mode);
				else
				{
					item.SelectedAction = CompareRules.DecideFile(item.GroupStatus, nGroups < PhoneBook.MaxGroupNumberInPhonebook);
					// Each push takes a slot, so later items see less room: with one free group
					// slot, the first new group gets PushAction and the next gets
					// MemoryFullAction.
					if (item.SelectedAction == Action.PushAction) nGroups++;
				}
			}
			foreach (CompareUserItem item in Users)
			{
				if (mode != Mode.MODE_ADD)
					item.SelectedAction = CompareRules.Decide(item.Equal, item.LocalChanged, mode);
				else
				{
					item.SelectedAction = CompareRules.DecideFile(item.UserStatus, nUsers < PhoneBook.MaxUserNumberInPhonebook);
					// Users are counted against their own limit, separately from groups.
					if (item.SelectedAction == Action.PushAction) nUsers++;
				}
			}
		}

		public DataTable GetUserTable()
		{
			return UserTable(false);
		}

		public DataTable GetUserTableFile()
		{
			return UserTable(true);
		}

		public DataTable GetGroupTable()
		{
			return GroupTable(false);
		}

		public DataTable GetGroupTableFile()
		{
			return GroupTable(true);
		}

		DataTable UserTable(bool file)
		{
			// The last column holds the compare item itself, so a grid row can reach back to it
			// for inversion.
			DataTable table = NewTable("compareUser", typeof(CompareUserItem));
			foreach (CompareUserItem i in Users)
				table.Rows.Add(UserText(i.LocalUsr),
					CompareRules.GetImage(i.SelectedAction, i.LocalUsr != null, i.RemoteUser != null, i.Equal),
					UserText(i.RemoteUser), CompareRules.Conflict(i.SelectedAction, i.Equal, i.LocalChanged, file), i);
			return table;
		}

		DataTable GroupTable(bool file)
		{
			DataTable table = NewTable("compareGroup", typeof(CompareGroupItem));
			foreach (CompareGroupItem i in Groups)
				table.Rows.Add(i.LocalGroup == null ? "" : i.LocalGroup.GroupName,
					CompareRules.GetImage(i.SelectedAction, i.LocalGroup != null, i.RemoteGroup != null, i.Equal),
					i.RemoteGroup == null ? "" : i.RemoteGroup.GroupName,
					CompareRules.Conflict(i.SelectedAction, i.Equal, i.LocalChanged, file), i);
			return table;
		}

		/// <summary>
		/// Columns as the grids bind them: local, action, modem, conflict, then the compare item
		/// </summary>
		static DataTable NewTable(string itemColumn, Type itemType)
		{
			DataTable table = new DataTable();
			table.Columns.Add("local", typeof(string));
			table.Columns.Add("action", typeof(Image));
			table.Columns.Add("modem", typeof(string));
			table.Columns.Add("conflict", typeof(bool));
			table.Columns.Add(itemColumn, itemType);
			return table;
		}

		static string UserText(User user)
		{
			if (user == null)
				return "";
			// Trim drops the separating space when one part is empty; with both parts empty, name
			// is "" and only the phone is shown, otherwise it is "phone - surname name".
			string name = (user.Surname + " " + user.Name).Trim();
			return name == "" ? user.Phone : user.Phone + " - " + name;
		}
	}

	/// <summary>
	/// The project's settings against the device's, with one action per setting. The index of
	/// SelectedActions is the row of the settings table: 0 device number, 1 command duration,
	/// 2 SMS answer, 3 SMS programming numbers, 4 anonymous access, 5 anonymous group,
	/// 6 GPRS APN, 7 GPRS username, 8 GPRS password, 9 max log number.
	/// </summary>
	public class CompareSettingsResult
	{
		/// <summary>
		/// The order here fixes the row index used by SettingText, SelectedActions and
		/// GenerateMergedSettings' actions[0] to actions[9]; the three must stay aligned.
		/// </summary>
		static readonly string[] settingNames = { SettingTypes.PhoneNumberRPP, SettingTypes.CommandDuration,
			SettingTypes.SmsAnswerFlag, SettingTypes.AuthorizedSmsProgPhone, SettingTypes.AnonimuousAccessFlag,
			SettingTypes.AnonimousGroupRange, SettingTypes.GprsAPN, SettingTypes.GprsUsername,
			SettingTypes.GprsPassword, "MAX_LOG_NUMBER" };

		ModemSettings localSettings;
		ModemSettings modemSettings;
		/// <summary>
		/// Both arrays are sized from settingNames, one slot per table row.
		/// </summary>
		Action[] selectedActions = new Action[settingNames.Length];
		bool[] equal = new bool[settingNames.Length];

		internal CompareSettingsResult(ModemSettings local, ModemSettings modem, Mode mode)
		{
			localSettings = local;
			modemSettings = modem;
			// The anonymous group (index 5) is compared with IsEquivalent; every other setting is
			// compared by its display text after Unset, so a device "-" equals an empty project
			// value.
			for (int i = 0; i < equal.Length; i++)
				equal[i] = i == 5 ? local.AnonimousAccessGroup.IsEquivalent(modem.AnonimousAccessGroup)
					: Unset(SettingText(local, i)) == Unset(SettingText(modem, i));
			// Actions are set at once, so the result is usable without a further call.
			EstablishSettingsAction(mode);
		}

		public ModemSettings LocalSettings
		{
			get { return localSettings; }
		}

		public ModemSettings ModemSettings
		{
			get { return modemSettings; }
		}

		public Action[] SelectedActions
		{
			get { return selectedActions; }
		}

		/// <summary>
		/// Settings carry no state: when merging, the project's value counts as the changed one
		/// </summary>
		public void EstablishSettingsAction(Mode mode)
		{
			// Passing true as localChanged makes SynchObjects give ModifyModem for every setting
			// that differs.
			for (int i = 0; i < selectedActions.Length; i++)
				selectedActions[i] = CompareRules.Decide(equal[i], true, mode);
		}

		public void InvertAction(int rowIndex)
		{
			// rowIndex is not checked; a value outside the array throws.
			selectedActions[rowIndex] = CompareRules.Invert(selectedActions[rowIndex]);
		}

		public DataTable GetSettingsTable()
		{
			DataTable table = new DataTable();
			table.Columns.Add("settingName", typeof(string));
			table.Columns.Add("local", typeof(string));
			table.Columns.Add("action", typeof(Image));
			table.Columns.Add("modem", typeof(string));
			for (int i = 0; i < settingNames.Length; i++)
				table.Rows.Add(settingNames[i], SettingText(localSettings, i),
					CompareRules.GetImage(selectedActions[i], true, true, equal[i]), SettingText(modemSettings, i));
			return table;
		}

		// the device holds "-" for an empty value
		static string Unset(string value) { return value == "-" ? "" : value; }

		static string SettingText(ModemSettings s, int index)
		{
			switch (index)
			{
				case 0: return s.ModemPhone;
				case 1: return string.Join(", ", s.CommandDurationArray);
				case 2: return s.SMSanswer ? RingDllRes.enabled : RingDllRes.disabled;
				// ToArray turns the ArrayList into an object array that string.Join can take.
				case 3: return string.Join(", ", s.AuthorizedSmsPhoneNumber.ToArray());
				case 4: return s.AnonimousAccess ? RingDllRes.enabled : RingDllRes.disabled;
				case 5: return s.AnonimousAccessGroup.ToLongString();
				case 6: return s.GprsData.APN;
				case 7: return s.GprsData.Username;
				case 8: return s.GprsData.Password;
				// The default case serves index 9, the maximum log number.
				default: return s.LogNumber.ToString();
			}
		}
	}
}
