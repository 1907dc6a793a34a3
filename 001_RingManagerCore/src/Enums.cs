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
		CancelledPermanently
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
		Unknown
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
