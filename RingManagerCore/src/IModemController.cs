/*
 * Declares the delegate types for a device controller's events, and the interface through which
 * the program initializes the controller, sends commands, reads the time, imports logs and
 * exchanges phonebooks.
 */
namespace RingManagerCore
{
	/// <summary>
	/// Unlike the other delegates, this one passes the controller itself as sender and the received
	/// data as a plain string.
	/// </summary>
	public delegate void OnDataReceived(IModemController sender, string data);
	public delegate void OnModemControllerEventHandler(object sender, ModemControllerEventArgs e);
	public delegate void OnModemActionStart(object sender, ModemControllerEventArgs e);
	public delegate void OnModemActionStep(object sender, ModemControllerEventArgs e);
	public delegate void OnModemActionCompleted(object sender, ModemControllerEventArgs e);

	/// <summary>
	/// A controller of the device, as the program uses it
	/// </summary>
	public interface IModemController
	{
		event OnDataReceived DataReceived;
		event OnModemControllerEventHandler TestingPort;
		event OnModemActionStart ModemActionStarted;
		event OnModemActionStep ModemActionStep;

		void Init();
		bool TestRingPassepartout();
		void SendGeneralCommand(string command);
		string GetTime();
		void ImportLogs(ModemLogList logList);
		PhoneBook getPhonebook();
		PhoneBook CommitPhoneBook(PhoneBook phoneBook);
	}
}
