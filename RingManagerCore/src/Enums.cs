namespace RingManagerCore
{
	/// <summary>
	/// State of a user in the project with respect to the device
	/// </summary>
	public enum UserState
	{
		New,
		Modified,
		Unmodified,
		CancelledFromNew,
		CancelledFromModified,
		CancelledFromUnmodified,
		CancelledPermanently
	}

	/// <summary>
	/// State of a group in the project with respect to the device
	/// </summary>
	public enum GroupState
	{
		New,
		Modified,
		Unmodified,
		CancelledFromNew,
		CancelledFromModified,
		CancelledFromUnmodified,
		CancelledPermanently,
		// States of the GUI's filters that the core never sets
		Disabled,
		Updated,
		NotPresent,
		SPEEDCALL,
		WAP,
		BYPASS,
		scheduled_active,
		scheduled_deactive,
		manual_active
	}

	/// <summary>
	/// Kind of a device log entry; the names are written in the logs' CSV export
	/// </summary>
	public enum LogType
	{
		Drin,
		Alert,
		SmsAccess,
		Programming,
		Input,
		RingAccess,
		Alive,
		CriticalError,
		Unknown,
		// Kinds the GUI's log list tests that the core never sets
		EXT_OUT1,
		EXT_OUT2
	}

	public enum SynchroStateStatus
	{
		AlignedWithRemote
	}

	public enum SettingState
	{
		Unmodified
	}

	public enum AppLogType
	{
		Other
	}

	public enum ImmediateOpenType
	{
		Toggle
	}

	public enum CameraState
	{
	}

	public enum AliveState
	{
	}
}
