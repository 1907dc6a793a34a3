namespace RingManagerCore.Synchronization
{
	/// <summary>
	/// What the synchronization does with a compared item or setting
	/// </summary>
	public enum Action
	{
		NoAction,			// equal, or nothing to do
		ModifyLocal,		// the device's value goes into the project (added, changed or removed)
		ModifyModem,		// the project's value goes to the device (added, changed or removed)
		PushAction,			// file import: the item of the file is added to the project
		PullAction,			// file import: the project's item takes the data of the file
		ConflictAction,		// file import: the item differs, the project's one is kept
		MemoryFullAction,	// file import: the item would be added, but the phonebook is full
		IgnoreAction,		// tested by the GUI, never set by the synchronization
		Delete				// tested by the GUI, never set by the synchronization
	}

	/// <summary>
	/// How the actions are chosen
	/// </summary>
	public enum Mode
	{
		SynchObjects,			// merge: the side that changed wins
		ImportOverwriteLocal,	// the device wins
		ImportOverwriteModem,	// the project wins
		MODE_ADD				// adding from a file
	}

	/// <summary>
	/// An item of the other phonebook against the project: Present or Not present in the project,
	/// with data Different or Equal
	/// </summary>
	public enum Status
	{
		PYUD,
		NYUD,
		PYUE
	}
}
