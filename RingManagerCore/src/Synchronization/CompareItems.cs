using System.Drawing;

namespace RingManagerCore.Synchronization
{
	/// <summary>
	/// Rules shared by users, groups and settings: the action a mode gives, its inversion and its image
	/// </summary>
	internal static class CompareRules
	{
		/// <summary>
		/// Equal items need nothing; an overwrite mode takes its side; a merge takes the side that changed
		/// </summary>
		internal static Action Decide(bool equal, bool localChanged, Mode mode)
		{
			if (equal)
				return Action.NoAction;
			if (mode == Mode.ImportOverwriteLocal)
				return Action.ModifyLocal;
			if (mode == Mode.ImportOverwriteModem)
				return Action.ModifyModem;
			return localChanged ? Action.ModifyModem : Action.ModifyLocal;
		}

		/// <summary>
		/// File import: a new item is added while there is room, a different one is a conflict
		/// </summary>
		internal static Action DecideFile(Status status, bool room)
		{
			if (status == Status.NYUD)
				return room ? Action.PushAction : Action.MemoryFullAction;
			return status == Status.PYUD ? Action.ConflictAction : Action.NoAction;
		}

		internal static bool IsRemoved(UserState state)
		{
			return state != UserState.New && state != UserState.Modified && state != UserState.Unmodified;
		}

		internal static bool IsRemoved(GroupState state)
		{
			return state != GroupState.New && state != GroupState.Modified && state != GroupState.Unmodified;
		}

		internal static Status GetStatus(bool hasLocal, bool equal)
		{
			return !hasLocal ? Status.NYUD : (equal ? Status.PYUE : Status.PYUD);
		}

		internal static Action Invert(Action action)
		{
			if (action == Action.ModifyLocal)
				return Action.ModifyModem;
			return action == Action.ModifyModem ? Action.ModifyLocal : action;
		}

		internal static Action InvertFile(Action action)
		{
			if (action == Action.ConflictAction)
				return Action.PullAction;
			return action == Action.PullAction ? Action.ConflictAction : action;
		}

		/// <summary>
		/// Device: the action overrides the side that changed; file: the conflict is unresolved
		/// </summary>
		internal static bool Conflict(Action action, bool equal, bool localChanged, bool file)
		{
			if (file)
				return action == Action.ConflictAction;
			return !equal && action != Decide(false, localChanged, Mode.SynchObjects);
		}

		internal static Image GetImage(Action action, bool hasLocal, bool hasRemote, bool equal)
		{
			switch (action)
			{
				case Action.ModifyLocal:
					return !hasRemote ? RingManagerCore.removeFromLocal : (!hasLocal ? RingManagerCore.addToLocal : RingManagerCore.modifyLocal);
				case Action.ModifyModem:
					return !hasLocal ? RingManagerCore.removeFromModem : (!hasRemote ? RingManagerCore.addToModem : RingManagerCore.modifyModem);
				case Action.PushAction:
					return RingManagerCore.addToLocal;
				case Action.PullAction:
					return RingManagerCore.modifyLocal;
				case Action.ConflictAction:
					return RingManagerCore.unknown;
				default:
					return equal ? RingManagerCore.okLocal : RingManagerCore.nothing;
			}
		}
	}

	/// <summary>
	/// A user of the project paired with the user of the same phone on the device or in the file
	/// </summary>
	public class CompareUserItem
	{
		User localUsr;
		User remoteUser;
		Action selectedAction;
		internal readonly bool Equal;
		internal readonly bool LocalChanged;	// New or Modified in the project, or removed from it

		internal CompareUserItem(User local, User remote, bool removedLocally, bool file)
		{
			localUsr = local;
			remoteUser = remote;
			Equal = local != null && remote != null && local.IsEquivalent(remote)
				&& (!file || (local.Name == remote.Name && local.Surname == remote.Surname));
			LocalChanged = removedLocally || (local != null && local.UserState != UserState.Unmodified);
		}

		public User LocalUsr
		{
			get { return localUsr; }
		}

		public User RemoteUser
		{
			get { return remoteUser; }
		}

		public Action SelectedAction
		{
			get { return selectedAction; }
			internal set { selectedAction = value; }
		}

		public Status UserStatus
		{
			get { return CompareRules.GetStatus(localUsr != null, Equal); }
		}

		public void InvertAction()
		{
			selectedAction = CompareRules.Invert(selectedAction);
		}

		public void InvertActionFile()
		{
			selectedAction = CompareRules.InvertFile(selectedAction);
		}
	}

	/// <summary>
	/// A group of the project paired with the group of the same name on the device or in the file
	/// </summary>
	public class CompareGroupItem
	{
		Group localGroup;
		Group remoteGroup;
		Action selectedAction;
		internal readonly bool Equal;
		internal readonly bool LocalChanged;

		internal CompareGroupItem(Group local, Group remote, bool removedLocally)
		{
			localGroup = local;
			remoteGroup = remote;
			Equal = local != null && remote != null && local.IsEquivalent(remote);
			LocalChanged = removedLocally || (local != null && local.GroupState != GroupState.Unmodified);
		}

		public Group LocalGroup
		{
			get { return localGroup; }
		}

		public Group RemoteGroup
		{
			get { return remoteGroup; }
		}

		public Action SelectedAction
		{
			get { return selectedAction; }
			internal set { selectedAction = value; }
		}

		public Status GroupStatus
		{
			get { return CompareRules.GetStatus(localGroup != null, Equal); }
		}

		public void InvertAction()
		{
			selectedAction = CompareRules.Invert(selectedAction);
		}

		public void InvertActionFile()
		{
			selectedAction = CompareRules.InvertFile(selectedAction);
		}
	}
}
