using System.Collections;
using System.Collections.Generic;

namespace RingManagerCore.Synchronization
{
	/// <summary>
	/// Compares the project's phonebook and settings with the device's (or a phonebook file's)
	/// and builds what the chosen actions make of them
	/// </summary>
	public class Synchronization
	{
		/// <summary>
		/// The results of the last comparison with the device, whose actions a commit writes
		/// </summary>
		public CompareResult LastCompareResult { get; private set; }
		public CompareSettingsResult LastCompareSettingsResult { get; private set; }

		/// <summary>
		/// Pairs users by phone and groups by name. An item removed from the project counts as
		/// absent there; if the device has none either, it is left out.
		/// </summary>
		public CompareResult ComparePhoneBooks(PhoneBook localPb, PhoneBook modemPb, Mode mode)
		{
			CompareResult res = new CompareResult(localPb);
			foreach (Group g in localPb.GroupList)
			{
				Group remote = modemPb.getGroup(g.GroupName);
				bool removed = CompareRules.IsRemoved(g.GroupState);
				if (!removed || remote != null)
					res.Groups.Add(new CompareGroupItem(removed ? null : g, remote, removed));
			}
			foreach (Group g in modemPb.GroupList)
				if (localPb.getGroup(g.GroupName) == null)
					res.Groups.Add(new CompareGroupItem(null, g, false));

			foreach (User u in localPb.UserList)
			{
				User remote = modemPb.getUserByPhone(u.Phone);
				bool removed = CompareRules.IsRemoved(u.UserState);
				if (!removed || remote != null)
					res.Users.Add(new CompareUserItem(removed ? null : u, remote, removed, false));
			}
			foreach (User u in modemPb.UserList)
				if (localPb.getUserByPhone(u.Phone) == null)
					res.Users.Add(new CompareUserItem(null, u, false, false));

			res.EstablishPhoneBookAction(mode);
			LastCompareResult = res;
			return res;
		}

		/// <summary>
		/// Lists every user and group of the file against the project (items only in the project
		/// stay as they are). newImportedGroups becomes the list of the groups that will be added.
		/// </summary>
		public CompareResult ComparePhoneBooksFromFile(PhoneBook localPb, PhoneBook filePb, Mode mode, ref string newImportedGroups)
		{
			CompareResult res = new CompareResult(localPb);
			foreach (Group g in filePb.GroupList)
			{
				Group local = localPb.getGroup(g.GroupName);
				res.Groups.Add(new CompareGroupItem(local != null && !CompareRules.IsRemoved(local.GroupState) ? local : null, g, false));
			}
			foreach (User u in filePb.UserList)
			{
				User local = localPb.getUserByPhone(u.Phone);
				res.Users.Add(new CompareUserItem(local != null && !CompareRules.IsRemoved(local.UserState) ? local : null, u, false, true));
			}
			res.EstablishPhoneBookAction(mode);

			newImportedGroups = "";
			foreach (CompareGroupItem item in res.Groups)
				if (item.SelectedAction == Action.PushAction)
					newImportedGroups += " - " + item.RemoteGroup.GroupName + "\n";
			return res;
		}

		public CompareSettingsResult CompareSettings(ModemSettings localSettings, ModemSettings modemSettings, Mode mode)
		{
			LastCompareSettingsResult = new CompareSettingsResult(localSettings, modemSettings, mode);
			return LastCompareSettingsResult;
		}

		/// <summary>
		/// The phonebook to commit to the device: New or Modified what the device must get,
		/// CancelledFromUnmodified what it must delete, Unmodified the rest; the device's data
		/// for what the project takes from it. Items the project drops are left out.
		/// </summary>
		public PhoneBook GenerateMergedPhoneBook(CompareResult compareRes)
		{
			PhoneBook merged = new PhoneBook();
			merged.GroupList.Clear();
			foreach (CompareGroupItem item in compareRes.Groups)
			{
				Group local = item.LocalGroup, remote = item.RemoteGroup;
				Group group;
				if (item.SelectedAction == Action.ModifyModem)
				{
					group = new Group(local ?? remote);
					group.GroupState = local == null ? GroupState.CancelledFromUnmodified
						: (remote == null ? GroupState.New : GroupState.Modified);
				}
				else
				{
					// ModifyLocal takes the device's group, anything else keeps the project's one
					Group source = item.SelectedAction == Action.ModifyLocal ? remote : local;
					if (source == null)
					{
						// dropped from the project, except the default group
						if ((local ?? remote).GroupName != PhoneBook.DefaultGroupName)
							continue;
						source = local ?? remote;
					}
					group = new Group(source);
					if (source == remote && local != null)
						group.Notes = local.Notes;
					group.GroupState = GroupState.Unmodified;
				}
				merged.GroupList.AddLast(group);
			}

			foreach (CompareUserItem item in compareRes.Users)
			{
				User local = item.LocalUsr, remote = item.RemoteUser;
				User user;
				if (item.SelectedAction == Action.ModifyModem)
				{
					user = new User(local ?? remote);
					user.UserState = local == null ? UserState.CancelledFromUnmodified
						: (remote == null ? UserState.New : UserState.Modified);
				}
				else if (item.SelectedAction == Action.ModifyLocal)
				{
					if (remote == null)
						continue;
					user = new User(remote);
					if (local != null)
					{
						user.Name = local.Name;
						user.Surname = local.Surname;
						user.Notes = local.Notes;
					}
					user.UserState = UserState.Unmodified;
				}
				else
				{
					if (local == null)
						continue;
					user = new User(local);
					user.UserState = UserState.Unmodified;
				}
				merged.UserList.AddLast(user);
			}
			return merged;
		}

		/// <summary>
		/// A copy of the project's phonebook with the file's items added (PushAction) or taken
		/// over (PullAction); added items are New, taken ones Modified unless New.
		/// </summary>
		public PhoneBook GenerateMergedPhoneBookFromFile(CompareResult compareRes)
		{
			PhoneBook merged = new PhoneBook();
			merged.GroupList = new LinkedList<Group>();
			foreach (Group g in compareRes.LocalPhoneBook.GroupList)
				merged.GroupList.AddLast(new Group(g));
			foreach (User u in compareRes.LocalPhoneBook.UserList)
				merged.UserList.AddLast(new User(u));

			foreach (CompareGroupItem item in compareRes.Groups)
			{
				if (item.SelectedAction == Action.PushAction)
					merged.AddGroup(new Group(item.RemoteGroup));
				else if (item.SelectedAction == Action.PullAction)
					merged.ModifyGroup(item.RemoteGroup);
			}
			foreach (CompareUserItem item in compareRes.Users)
			{
				if (item.SelectedAction == Action.PushAction)
				{
					try
					{
						merged.AddUser(new User(item.RemoteUser));
					}
					catch (PhoneBook.GroupArgumentException)
					{
						// its group was not added (phonebook full): the user is in the default group
					}
				}
				else if (item.SelectedAction == Action.PullAction)
					merged.ModifyUser(item.RemoteUser);
			}
			return merged;
		}

		/// <summary>
		/// A copy of the project's settings with the device's value where the action is ModifyLocal
		/// </summary>
		public ModemSettings GenerateMergedSettings(CompareSettingsResult compareRes)
		{
			ModemSettings merged = new ModemSettings(compareRes.LocalSettings);
			ModemSettings modem = compareRes.ModemSettings;
			Action[] actions = compareRes.SelectedActions;

			if (actions[0] == Action.ModifyLocal)
				merged.ModemPhone = modem.ModemPhone;
			if (actions[1] == Action.ModifyLocal)
				merged.CommandDurationArray = (int[])modem.CommandDurationArray.Clone();
			if (actions[2] == Action.ModifyLocal)
				merged.SMSanswer = modem.SMSanswer;
			if (actions[3] == Action.ModifyLocal)
			{
				// owners are kept for the numbers the project knows
				ArrayList owners = new ArrayList();
				foreach (object phone in modem.AuthorizedSmsPhoneNumber)
				{
					int i = merged.AuthorizedSmsPhoneNumber.IndexOf(phone);
					owners.Add(i >= 0 && i < merged.AuthorizedSmsPhoneOwner.Count ? merged.AuthorizedSmsPhoneOwner[i] : "");
				}
				merged.AuthorizedSmsPhoneNumber = new ArrayList(modem.AuthorizedSmsPhoneNumber);
				merged.AuthorizedSmsPhoneOwner = owners;
			}
			if (actions[4] == Action.ModifyLocal)
				merged.AnonimousAccess = modem.AnonimousAccess;
			if (actions[5] == Action.ModifyLocal)
				merged.AnonimousAccessGroup = new Group(modem.AnonimousAccessGroup);
			if (actions[6] == Action.ModifyLocal)
			{
				merged.GprsData.APN = modem.GprsData.APN;
				merged.GprsData.Country = "";
				merged.GprsData.NetworkOperator = "";
			}
			if (actions[7] == Action.ModifyLocal)
				merged.GprsData.Username = modem.GprsData.Username;
			if (actions[8] == Action.ModifyLocal)
				merged.GprsData.Password = modem.GprsData.Password;
			if (actions[9] == Action.ModifyLocal)
				merged.LogNumber = modem.LogNumber;
			return merged;
		}
	}
}
