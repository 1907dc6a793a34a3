/*
 * Drives a device over a serial port: public methods write text commands taken from SerialCommand
 * and turn the replies into phone books, settings, log lists, counts or flags. They share one
 * SerialPort, the serialLockObj lock, the last text read in receivedData and the cancelOperation
 * flag, while dataReceivedHandler forwards input that arrives outside an exchange to DataReceived.
 * A typical exchange takes the lock, detaches that handler, drains stale input, writes, reads one
 * line or gathers chunks up to an end marker, then reattaches the handler. Long jobs report
 * progress through the ModemAction events. The port must be opened by Init or
 * AutoDetectPortAndConnect, and TestRingPassepartout must store the firmware version before
 * ReadSettings compares it.
 */
#define DEBUG

using System;
using System.Globalization;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO.Ports;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Collections.Specialized;
using RingManagerCore.Synchronization;

namespace RingManagerCore
{

    /// <summary>
    /// Exchange methods run on the caller's thread, while dataReceivedHandler runs on the thread
    /// SerialPort uses for its events. Exchanges that take serialLockObj exclude the handler, which
    /// takes the same lock, so neither can read bytes the other is waiting for while the lock is
    /// held. Progress and data events are raised on whichever of these threads is running, so a
    /// form listening to them may need to marshal back to its UI thread.
    /// </summary>
    public class SerialModemController : IModemController
    {
        #region Variables

        /// <summary>
        /// The single port object for the life of the controller; Init closes and reconfigures it,
        /// so switching to another port reuses this object instead of creating a new one.
        /// </summary>
        private SerialPort serialPort;
        /// <summary>
        /// Port that the next Init opens: "COM3" after construction, overwritten with each
        /// candidate by AutoDetectPortAndConnect, and settable through PortName, which takes effect
        /// only at the next Init.
        /// </summary>
        private string portName;
        /// <summary>
        /// Last text read by whichever path read last, the event handler included, so ReceivedData
        /// reflects the most recent read rather than the reply to a particular command.
        /// </summary>
        private string receivedData;
        /// <summary>
        /// Guards exchanges and dataReceivedHandler alike; Monitor locks are reentrant, so Reboot
        /// can call OpenConnection while it already holds this lock.
        /// </summary>
        private Object serialLockObj;
        /// <summary>
        /// Set by CancelSerialOperation from another thread; long operations clear it on entry and
        /// test it between reads, so a cancel takes effect at the next loop turn, not during a
        /// ReadLine that is already waiting.
        /// </summary>
        private bool cancelOperation;
        /// <summary>
        /// Gates showIfDebugging; while it is false those messages go neither to the debug output
        /// nor to DataReceived.
        /// </summary>
        private bool debuggingFlag = false;

        /// <summary>
        /// Firmware version cut from the test reply by TestRingPassepartout and null until that
        /// succeeds. It is compared as text with String.CompareTo, so the order is character by
        /// character: "2.1.9" sorts before "2.2.0" because '1' comes before '2' at the third
        /// position.
        /// </summary>
        private string softwareVersion;
        /// <summary>
        /// How many time periods group2strings writes per group; TestRingPassepartout lowers it to
        /// 1 for firmware older than minCodeVersionTimePeriods, and nothing here raises it again
        /// afterwards.
        /// </summary>
        private int grpTimePeriods = 4;
        /// <summary>
        /// Text threshold for the time-period check, compared with the same character order as
        /// softwareVersion.
        /// </summary>
        private const string minCodeVersionTimePeriods = "2.2.0";

        #endregion

        #region Events

        /// <summary>
        /// Raw text from the device, both unsolicited input and lines passed on during long
        /// operations, for listeners to display or log.
        /// </summary>
        public event OnDataReceived DataReceived;
        /// <summary>
        /// Raised by AutoDetectPortAndConnect before and after each port is tried, and once when
        /// the search ends with a result.
        /// </summary>
        public event OnModemControllerEventHandler TestingPort;
        public event OnModemControllerEventHandler TestedPort;
        public event OnModemControllerEventHandler TestingCompleted;
        /// <summary>
        /// Progress trio for long jobs: Started gives a label and a nominal total, Step signals one
        /// unit of progress with the same total, and Completed ends the job. The totals are
        /// estimates, and the number of steps raised can differ from them.
        /// </summary>
        public event OnModemActionStart ModemActionStarted;
        public event OnModemActionStep ModemActionStep;
        public event OnModemActionCompleted ModemActionCompleted;

        #endregion
        #region Construction
        /// <summary>
        /// Builds a controller bound to "COM3" and tries to open it at once; a failed open is
        /// ignored so that construction succeeds without a device, and the port then stays closed
        /// until Init or AutoDetectPortAndConnect succeeds.
        /// </summary>
        public SerialModemController()
        {
            portName = "COM3";
            serialPort = new SerialPort();
            // The handler is attached once here; exchange methods detach it with -= and reattach
            // it with +=. Delegates with the same target and method compare equal, so each such
            // pair leaves exactly one subscription, provided every detach is matched by one
            // attach.
            serialPort.DataReceived += new SerialDataReceivedEventHandler(dataReceivedHandler);
            try
            {
                // Any exception from opening the port is dropped here.
                Init();
            }
            catch
            {
            }
            cancelOperation = false;

            // When Init succeeded this replaces its 5000 ms read timeout with 10000 ms, so
            // ReadLine calls wait up to ten seconds until another method sets a different value.
            serialPort.ReadTimeout = 10000;
            // Created after Init, which takes no lock, so the open above does not depend on it.
            serialLockObj = new Object();

        }

        //when object gets destroyed
        ~SerialModemController()
        {
            //just to make sure
            try
            {
                // Exceptions are swallowed because one escaping a finalizer would end the process.
                serialPort.Close();
            }
            catch { }
        }

        #endregion

        #region Public Methods


        /// <summary>
        /// Only raises the flag; the loops that test it return at their next check, and a ReadLine
        /// already waiting finishes or times out first.
        /// </summary>
        public void CancelSerialOperation()
        {
            cancelOperation = true;
        }

        /// <summary>
        /// Applies fixed line settings (115200 baud, 8 data bits, no parity, one stop bit, RTS/CTS
        /// handshake, 5000 ms timeouts) to portName, opens it, then drains whatever is already
        /// waiting. Open throws when the port is missing or busy, and AutoDetectPortAndConnect
        /// relies on that exception to reject a port.
        /// </summary>
        public void Init()
        {
            if (serialPort.IsOpen)
            {
                // SerialPort refuses a new PortName while it is open, so the port is closed before
                // being reconfigured.
                serialPort.Close();
            }
            serialPort.BaudRate = 115200;
            serialPort.DataBits = 8;
            serialPort.Parity = Parity.None;
            serialPort.StopBits = StopBits.One;
            serialPort.WriteTimeout = 5000;
            serialPort.ReadTimeout = 5000;
            serialPort.Handshake = Handshake.RequestToSend;
            serialPort.PortName = portName;
            serialPort.Open();
            // Mono does not implement DiscardNull and throws; .NET Framework sets it.
            try { serialPort.DiscardNull = true; } catch (NotImplementedException) { }
            // Input left over from before the open is read into receivedData so the first
            // command's reply is not preceded by it.
            receivedData = readExisting(serialPort);
        }

        /// <summary>
        /// Identifies the device on the open port and stores its firmware version. It drains one
        /// leftover line, sends the test command, and returns true only if the reply line contains
        /// the identifier in any letter case. The event handler is detached throughout, so the
        /// reply is read here and not by the handler.
        /// </summary>
        public bool TestRingPassepartout() 
        {
            serialPort.DataReceived -= new SerialDataReceivedEventHandler(dataReceivedHandler);
            try
            {
                // A short timeout makes this drain read give up quickly when nothing is pending;
                // the resulting TimeoutException is expected and only logged.
                serialPort.ReadTimeout = 500;
                
                // Only one leftover line is consumed; any further pending lines remain in the
                // buffer.
                receivedData = serialPort.ReadLine();
                Debug.WriteLine("Emptying buffer: " + receivedData);
            }
            catch(Exception e)
            {
                Debug.WriteLine(e);
                Debug.WriteLine("Empty buffer, nothing to read.");
            }
            
            // Back to the normal timeout for the real reply.
            serialPort.ReadTimeout = 5000;
            try
            {
                // A write failure, such as on a closed port, reattaches the handler and reports
                // the device as absent.
                serialPort.Write(SerialCommand.command_Test);
            }
            catch(Exception)
            {
                serialPort.DataReceived += new SerialDataReceivedEventHandler(dataReceivedHandler);
                return false;
            }

            bool test = false;

            lock (serialLockObj)
            {
                try
                {
                    // ReadLine waits up to 5000 ms for the port's NewLine; a timeout is handled
                    // below by discarding both buffers and returning false.
                    receivedData = serialPort.ReadLine();
                    if (receivedData.ToLower().Contains("ringpassepartout"))
                    {
                        test = true;
                        // Let's get the firmware version from the ringPassepartout string
                        int versIndex = receivedData.IndexOf("version:");
                        // Example: for a reply containing "version:2.1.4", versIndex points at the
                        // 'v', adding 8 skips the eight characters of "version:", and the next
                        // five characters give "2.1.4".
                        softwareVersion = receivedData.Substring(versIndex + 8, 5);
                        // Continuing the example, "2.1.4" sorts before "2.2.0", so groups will be
                        // written with a single time period. A reply too short for five characters
                        // after the marker makes Substring throw, which the TimeoutException
                        // handler does not catch; the finally still reattaches the handler before
                        // the exception leaves.
                        if (softwareVersion.CompareTo(minCodeVersionTimePeriods) < 0)
                        {
                            grpTimePeriods = 1;
                        }
                    }
                    else
                        Debug.WriteLine("TestRingPassepartout failed received string: " + receivedData);

                }
                catch (TimeoutException)
                {
                    // Stale bytes on both sides are dropped so the next exchange starts from an
                    // empty buffer.
                    serialPort.DiscardInBuffer();
                    serialPort.DiscardOutBuffer();
                }
                finally
                {
                    // Runs on every way out of the read, so the handler is attached again whatever
                    // happened.
                    serialPort.DataReceived += new SerialDataReceivedEventHandler(dataReceivedHandler);
                }
            }

            return test;
        }


        /// <summary>
        /// Closes under serialLockObj so the port is not closed in the middle of an exchange or a
        /// handler read; failures are only logged.
        /// </summary>
        public void Close()
        {
            try
            {
                if (serialPort.IsOpen)
                {
                    lock (serialLockObj)
                    {
                        serialPort.Close();
                    }
                }
            }
            catch (Exception e)
            {
                Debug.WriteLine(e);
            }
        }

        /// <summary>
        /// Sends the text as given and reads nothing back; any reply arrives through
        /// dataReceivedHandler and DataReceived, since the handler stays attached. Write errors are
        /// logged, not raised.
        /// </summary>
        public void SendGeneralCommand(string command)
        {
            lock (serialLockObj)
            {
                try
                {
                    serialPort.Write(command);
                }
                catch (Exception e)
                {
                    Debug.WriteLine(e.ToString());
                }
            }
        }


        #region commandsForModemSpecificModel

        /// <summary>
        /// Sends the PIN and reports 1 when the reply contains the correct-PIN feedback, 0 when it
        /// contains the PIN-error feedback, and 2 when it contains neither or the exchange fails.
        /// </summary>
        public int OpenConnection(string pin)
        {


            int exitValue = 2;

            lock (serialLockObj)
            {
                serialPort.DataReceived -= new SerialDataReceivedEventHandler(dataReceivedHandler);
                try
                {
                    // Half a second lets output still in transit arrive, so the drain below
                    // catches it instead of ReadLine taking it for the reply.
                    Thread.Sleep(500);
                    receivedData = readExisting(serialPort);
                    // The drained text goes to listeners rather than being lost.
                    if (DataReceived != null)
                        DataReceived(this, receivedData);
                    serialPort.Write(string.Format(SerialCommand.command_Open, pin));
                    receivedData = serialPort.ReadLine();

                    // The correct-PIN test runs first, so a reply containing both feedback strings
                    // counts as correct.
                    if (receivedData.Contains(SerialCommand.feedback_PIN_correct))
                        exitValue = 1;
                    else if (receivedData.Contains(SerialCommand.feedback_PIN_error))
                        exitValue = 0;
                }
                catch
                {
                    // Any failure, a read timeout included, shows an error box and leaves the
                    // result at 2.
                    MessageBox.Show(RingDllRes.mbImportFileErr, RingDllRes.error, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                // Placed after the catch so the handler is reattached on both outcomes.
                serialPort.DataReceived += new SerialDataReceivedEventHandler(dataReceivedHandler);
            }

            return exitValue;
        }

        /// <summary>
        /// Asks for signal quality and maps the reply's first number onto six bars: 0-5 gives 0,
        /// 6-10 gives 1, 11-15 gives 2, 16-20 gives 3, 21-25 gives 4 and 26-30 gives 5. A value of
        /// 99 gives -1, while 31, any other value or any failure leaves -2.
        /// </summary>
        public int ReadGsmSignalQuality()
        {
            //rssi	byte	Received Signal Strength Indication
            //value range   received signal strength
            //		0       ≤ -113 dBm
            //		1       -111 dBm
            //		2...30  -109... -53 dBm
            //		31      ≥ -51 dBm
            //		99      not known or not detectable

            int exitValue = -2;

            lock (serialLockObj)
            {
                serialPort.DataReceived -= new SerialDataReceivedEventHandler(dataReceivedHandler);

                try
                {
                    receivedData = readExisting(serialPort);
                    if (DataReceived != null)
                        DataReceived(this, receivedData);
                    serialPort.Write(SerialCommand.gsm_signal_quality);
                    receivedData = serialPort.ReadLine();
                    // The first line must be the echo of the command; without it nothing more is
                    // read and the result stays -2.
                    if (receivedData.Contains("AT+CSQ"))
                    {
                        // The second line carries the values.
                        receivedData = serialPort.ReadLine();
                        if (receivedData.Contains("CSQ"))
                        {
                            char[] delimit = new char[] { ':', ',' };
                            // Example: "+CSQ: 17,0" splits on ':' and ',' into "+CSQ", " 17" and
                            // "0"; int.TryParse accepts the leading space, so rssi is 17 and the
                            // result is 3. If the number does not parse, TryParse leaves 0 and the
                            // result is 0.
                            string[] cell = receivedData.Split(delimit, StringSplitOptions.RemoveEmptyEntries);
                            string strRssi = cell[1];
                            string strBer = cell[2];
                            int rssi = 0;
                            int.TryParse(strRssi, out rssi);
                            if (rssi >= 0 && rssi <= 5)
                                exitValue = 0;
                            else if (rssi >= 6 && rssi <= 10)
                                exitValue = 1;
                            else if (rssi >= 11 && rssi <= 15)
                                exitValue = 2;
                            else if (rssi >= 16 && rssi <= 20)
                                exitValue = 3;
                            else if (rssi >= 21 && rssi <= 25)
                                exitValue = 4;
                            else if (rssi >= 26 && rssi <= 30)
                                exitValue = 5;
                            else if (rssi == 99)
                                exitValue = -1;
                        }
                        
                    }
                }
                catch (Exception e)
                {
                    Debug.WriteLine("Exception in sending AT command " + SerialCommand.gsm_signal_quality + e.ToString());
                    
                }                

                // After a pause, whatever the device sent after the value line is read and dropped
                // so it is not taken as the reply to the next command.
                Thread.Sleep(500);
                string lost = readExisting(serialPort);

                serialPort.DataReceived += new SerialDataReceivedEventHandler(dataReceivedHandler);
            }

            return exitValue;
        }

        /// <summary>
        /// Sends the PUK and returns true only if the reply line contains the OK feedback; a
        /// failure shows an error box and returns false.
        /// </summary>
        public bool ResetPinThroughPuk(string puk)
        {
            bool exitValue = false;

            lock (serialLockObj)
            {

                serialPort.DataReceived -= new SerialDataReceivedEventHandler(dataReceivedHandler);

                try
                {
                    receivedData = readExisting(serialPort);
                    if (DataReceived != null)
                        DataReceived(this, receivedData);
                    serialPort.Write(string.Format(SerialCommand.command_PUK, puk));
                    receivedData = serialPort.ReadLine();

                    if (receivedData.Contains(SerialCommand.feedback_Command_OK))
                        exitValue = true;
                    else
                        exitValue = false;

                }
                catch
                {
                    MessageBox.Show(RingDllRes.mbPswResetError, RingDllRes.error, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                serialPort.DataReceived += new SerialDataReceivedEventHandler(dataReceivedHandler);
            }

            return exitValue;
        }

        /// <summary>
        /// Drains pending input, sends the close command with the PIN and closes the port. It runs
        /// without serialLockObj, leaves dataReceivedHandler attached and lets a write exception
        /// reach the caller; afterwards Init or AutoDetectPortAndConnect must reopen the port
        /// before any other command.
        /// </summary>
        public void CloseConnection(string pin)
        {
            readExisting(serialPort);
            serialPort.Write(string.Format(SerialCommand.command_Close, pin));
            serialPort.Close();
        }

        public void SetTime(DateTime time)
        {
            // The format uses '.' for time separators, then swaps them to ':'; the invariant
            // culture keeps the '/' date separators. For example "25/03/07,14:05:09".
            string timeStr = time.ToString("yy/MM/dd,HH.mm.ss", CultureInfo.InvariantCulture).Replace('.', ':');
            // Only the write is locked; the reply, if any, reaches DataReceived through the
            // handler.
            lock (serialLockObj)
            {
                serialPort.Write(string.Format(SerialCommand.command_SetTime, timeStr));
            }
        }


        /// <summary>
        /// Asks the device to compact its storage and follows five phases in order: users, groups,
        /// logs, settings and SMS, each ending when a line contains its completion feedback. Lines
        /// are read one at a time, forwarded to DataReceived, and those containing the OK feedback
        /// produce a step event. A timeout or other read failure ends the job with an error box and
        /// a completion event.
        /// </summary>
        public void Compact()
        {

            // The four counts are queried before taking the lock, each in its own exchange, and
            // only size the progress totals; a query that fails returns -1, so 12 users with a
            // failed deleted-user count give a total of 11.
            int userCount = GetUserCount();
            int groupCount = GetGroupCount();

            int numDelUsr = getDeletedUser();
            int numDelGrp = getDeletedGroups();

            // Fixed totals for the log and settings phases, which the device is not asked to
            // count.
            int logListCount = 1000;
            int settingCount = 10;

            // Cleared before the lock, so a cancel requested during the count queries above is
            // forgotten.
            cancelOperation = false;

            lock (serialLockObj)
            {
                serialPort.DataReceived -= new SerialDataReceivedEventHandler(dataReceivedHandler);
                // The caller's timeout is kept here and restored in the finally below.
                int timeOut = serialPort.ReadTimeout;
                // Phases may pause longer than the normal timeout between lines, so ReadLine waits
                // up to ten seconds during compaction.
                serialPort.ReadTimeout = 10000;


                receivedData = readExisting(serialPort);
                if (DataReceived != null)
                    DataReceived(this, receivedData);
                serialPort.Write(SerialCommand.command_Compact);

                try
                {

                    if (ModemActionStarted != null)
                    {
                        ModemActionStarted(this, new ModemControllerEventArgs(RingDllRes.compactingUsers, userCount + numDelUsr));
                    }
                    String dataReceived;
                    do
                    {
                        // A cancel returns from inside the try, so the finally still restores the
                        // timeout and handler, but no completion event is raised.
                        if (cancelOperation)
                            return;
                        dataReceived = serialPort.ReadLine();
                        if (DataReceived != null)
                            DataReceived(this, dataReceived);
                        if (ModemActionStep != null && dataReceived.Contains(SerialCommand.feedback_Command_OK))
                            ModemActionStep(this, new ModemControllerEventArgs(RingDllRes.compactUsersOngoing, userCount + numDelUsr));
                    }
                    while (!dataReceived.Contains(SerialCommand.feedback_CompactUsersCompleted));
                    // The loop ended on the users-completed feedback; the next phase announces its
                    // own total.
                    if (ModemActionStep != null)
                        ModemActionStep(this, new ModemControllerEventArgs(RingDllRes.compactUsersCompleted, userCount + numDelUsr));

                    if (ModemActionStarted != null)
                    {
                        ModemActionStarted(this, new ModemControllerEventArgs(RingDllRes.compactGrps, groupCount + numDelGrp));
                    }
                    do
                    {
                        if (cancelOperation)
                            return;
                        dataReceived = serialPort.ReadLine();
                        if (DataReceived != null)
                            DataReceived(this, dataReceived);
                        if (ModemActionStep != null && dataReceived.Contains(SerialCommand.feedback_Command_OK))
                            ModemActionStep(this, new ModemControllerEventArgs(RingDllRes.compactGrpOngoing, groupCount + numDelGrp));
                    }
                    while (!dataReceived.Contains(SerialCommand.feedback_CompactGroupsCompleted));

                    if (ModemActionStep != null)
                        ModemActionStep(this, new ModemControllerEventArgs(RingDllRes.compactGrpCompleted, groupCount + numDelGrp));


                    if (ModemActionStarted != null)
                    {
                        ModemActionStarted(this, new ModemControllerEventArgs(RingDllRes.compactLogs, logListCount));
                    }
                    do
                    {
                        if (cancelOperation)
                            return;
                        dataReceived = serialPort.ReadLine();
                        if (DataReceived != null)
                            DataReceived(this, dataReceived);
                        if (ModemActionStep != null && dataReceived.Contains(SerialCommand.feedback_Command_OK))
                            ModemActionStep(this, new ModemControllerEventArgs(RingDllRes.compactLogsOngoing, logListCount));
                    }
                    while (!dataReceived.Contains(SerialCommand.feedback_CompactLogsCompleted));

                    if (ModemActionStep != null)
                        ModemActionStep(this, new ModemControllerEventArgs(RingDllRes.compactLogsCompleted, logListCount));

                    if (ModemActionStarted != null)
                    {
                        ModemActionStarted(this, new ModemControllerEventArgs(RingDllRes.compactSettings, settingCount));
                    }
                    do
                    {
                        if (cancelOperation)
                            return;
                        dataReceived = serialPort.ReadLine();
                        if (DataReceived != null)
                            DataReceived(this, dataReceived);
                        if (ModemActionStep != null && dataReceived.Contains(SerialCommand.feedback_Command_OK))
                            ModemActionStep(this, new ModemControllerEventArgs(RingDllRes.compactGrpOngoing, settingCount));
                    }
                    while (!dataReceived.Contains(SerialCommand.feedback_CompactSettingsCompleted));

                    if (ModemActionStep != null)
                        ModemActionStep(this, new ModemControllerEventArgs(RingDllRes.compactGrpsCompleted, settingCount));


                    if (ModemActionStarted != null)
                    {
                        ModemActionStarted(this, new ModemControllerEventArgs(RingDllRes.smsDeletion, 1));
                    }
                    // The SMS phase raises no step events; it only waits for its completion
                    // feedback.
                    do
                    {
                        if (cancelOperation)
                            return;
                        dataReceived = serialPort.ReadLine();
                        if (DataReceived != null)
                            DataReceived(this, dataReceived);
                    }
                    while (!dataReceived.Contains(SerialCommand.feedback_CompactSMScompleted));

                    // Completion is raised only after all five markers have been seen in order.
                    if (ModemActionCompleted != null)
                        ModemActionCompleted(this, new ModemControllerEventArgs(RingDllRes.compactTerminated, 1));

                }
                catch (Exception exc)
                {
                    // Any exception from the reads, a ReadLine timeout included, lands here: the
                    // user sees an error, listeners get the same completion event as on success,
                    // and the exception is logged.
                    MessageBox.Show(RingDllRes.mbCompactErr, RingDllRes.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    if (ModemActionCompleted != null)
                        ModemActionCompleted(this, new ModemControllerEventArgs(RingDllRes.compactTerminated, 1));
                    Debug.WriteLine(exc);
                }
                finally
                {
                    // Restored on every way out, a cancel included
                    serialPort.ReadTimeout = timeOut;

                    serialPort.DataReceived += new SerialDataReceivedEventHandler(dataReceivedHandler);
                }
            }
        }

        /// <summary>
        /// Sends the reboot command, waits for the reboot-completed feedback, pauses and reopens
        /// the session with the PIN. The lock is held throughout, so dataReceivedHandler, which
        /// stays attached, waits on serialLockObj while this method reads the port directly.
        /// </summary>
        public void Reboot(string PIN)
        {
            lock (serialLockObj)
            {
                if (ModemActionStarted != null)
                    ModemActionStarted(this, new ModemControllerEventArgs(RingDllRes.rebootOngoing, 3));

                // Cleared inside the lock; a cancel returns before any reopen and without the
                // completion step.
                cancelOperation = false;

                serialPort.Write(SerialCommand.command_Reboot);
                String rd = "";
                // ReadLine timeouts are swallowed, so the loop keeps waiting across the silent
                // period of the restart; it ends only on the completion feedback or a cancel.
                do
                {
                    if (cancelOperation)
                    {
                        return;
                    }
                    try
                    {
                        receivedData = serialPort.ReadLine();
                        // rd keeps the last line actually read and decides the loop; receivedData
                        // is emptied after forwarding, so a timed-out read does not forward the
                        // previous line a second time.
                        rd = receivedData;
                    }
                    catch { }
                    if (!String.IsNullOrEmpty(receivedData))
                    {
                        if (DataReceived != null)
                            DataReceived(this, receivedData);
                        if (ModemActionStep != null && (receivedData.Contains(SerialCommand.feedback_Command_OK) || receivedData.Contains(SerialCommand.feedback_modemStart)))
                            ModemActionStep(this, new ModemControllerEventArgs(RingDllRes.rebootOngoing, 3));

                        receivedData = "";
                    }

                }
                while (!rd.Contains(SerialCommand.feedback_rebootCompleted));
                // The wait gives the device time to come back up before the PIN is sent again.
                // After a reboot the connection must be reopened, unless the program has closed
                // it meanwhile (it drops the link once the user has read that the device restarts).
                Thread.Sleep(10000);
                // OpenConnection takes serialLockObj again on the same thread, which the reentrant
                // lock allows.
                if (serialPort.IsOpen)
                    OpenConnection(PIN);
                if (ModemActionStep != null)
                    ModemActionStep(this, new ModemControllerEventArgs(RingDllRes.rebootCompleted, 3));
            }
        }

        /// <summary>
        /// Only sends the credit request; the answer is not read here.
        /// </summary>
        public void CheckCredit()
        {
            lock (serialLockObj)
            {
                serialPort.Write(SerialCommand.command_CheckCredit);
            }
        }


        /// <summary>
        /// Asks the device to format itself and waits, phase by phase, for the users, settings and
        /// logs completion feedback. Chunks from readExisting are appended to sFeedback because a
        /// marker can arrive split across two chunks; readExisting returns "" at once when nothing
        /// is buffered, so each loop polls without delay until its marker, a cancel or an
        /// exception.
        /// </summary>
        public void Reset()
        {
            // One progress unit per phase.
            int total = 3;
            cancelOperation = false;

            lock (serialLockObj)
            {
                serialPort.DataReceived -= new SerialDataReceivedEventHandler(dataReceivedHandler);

                receivedData = readExisting(serialPort);
                if (DataReceived != null)
                    DataReceived(this, receivedData);

                if (ModemActionStarted != null)
                    ModemActionStarted(this, new ModemControllerEventArgs(RingDllRes.formattingUsers, total));

                serialPort.Write(SerialCommand.command_Reset);

                String receivedData2;
                string sFeedback = "";
                try
                {
                    do
                    {
                        if (cancelOperation)
                            return;
                        receivedData2 = readExisting(serialPort);
                        sFeedback += receivedData2;
                        if (DataReceived != null)
                            DataReceived(this, receivedData2);
                    }
                    while (!sFeedback.Contains(SerialCommand.feedback_resetUsersCompleted));


                    // Cleared so the settings loop searches only text that arrives from now on,
                    // not the users marker again.
                    sFeedback = "";
                    if (ModemActionStep != null)
                        ModemActionStep(this, new ModemControllerEventArgs(RingDllRes.formattingSettings, total));

                    do
                    {
                        if (cancelOperation)
                            return;
                        receivedData2 = readExisting(serialPort);
                        sFeedback += receivedData2;
                        if (DataReceived != null)
                            DataReceived(this, receivedData2);
                    }
                    while (!sFeedback.Contains(SerialCommand.feedback_resetSettingsCompleted));


                    sFeedback = "";
                    if (ModemActionStep != null)
                        ModemActionStep(this, new ModemControllerEventArgs(RingDllRes.formattingLogs, total));
                    do
                    {
                        if (cancelOperation)
                            return;
                        receivedData2 = readExisting(serialPort);
                        sFeedback += receivedData2;
                        if (DataReceived != null)
                            DataReceived(this, receivedData2);
                    }
                    while (!sFeedback.Contains(SerialCommand.feedback_resetLogsCompleted));

                    if (ModemActionStep != null)
                        ModemActionStep(this, new ModemControllerEventArgs(RingDllRes.formatCompleted, total));

                }
                catch (Exception e)
                {
                    // On failure the user sees an error and listeners receive the same
                    // formatCompleted step as on success.
                    Debug.WriteLine(e);
                    MessageBox.Show(RingDllRes.mbFormatError, RingDllRes.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    if (ModemActionStep != null)
                        ModemActionStep(this, new ModemControllerEventArgs(RingDllRes.formatCompleted, total));
                }
                finally
                {
                    // The finally reattaches the handler on cancel, error and success alike.
                    serialPort.DataReceived += new SerialDataReceivedEventHandler(dataReceivedHandler);
                }
            }
        }


        /// <summary>
        /// Returns the reply line to the time request as read, or "" after an error box if the
        /// write or read fails. ReadLine stops at the port's NewLine, "\n" by default, so a
        /// carriage return sent before it stays in the returned text.
        /// </summary>
        public string GetTime()
        {
            string exitTime;
            lock (serialLockObj)
            {
                serialPort.DataReceived -= new SerialDataReceivedEventHandler(dataReceivedHandler);

                receivedData = readExisting(serialPort);
                if (DataReceived != null)
                    DataReceived(this, receivedData);
                try
                {
                    serialPort.Write(SerialCommand.command_GetTime);
                    receivedData = serialPort.ReadLine();
                    exitTime = receivedData;
                }
                catch
                {
                    MessageBox.Show(RingDllRes.mbHourError, RingDllRes.error, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    exitTime = "";
                }
                serialPort.DataReceived += new SerialDataReceivedEventHandler(dataReceivedHandler);
            }
            return exitTime;
        }

        /// <summary>
        /// Returns the free-space number, or -1 on a read failure or an unparsable reply.
        /// int.TryParse allows trailing white space, so a reply of "1234\r" gives 1234.
        /// </summary>
        public int GetSpace()
        {
            int exitInt;
            lock (serialLockObj)
            {
                serialPort.DataReceived -= new SerialDataReceivedEventHandler(dataReceivedHandler);

                receivedData = readExisting(serialPort);
                if (DataReceived != null)
                    DataReceived(this, receivedData);
                try
                {
                    serialPort.Write(SerialCommand.command_CheckSpace);
                    receivedData = serialPort.ReadLine();
                }
                catch
                {
                    MessageBox.Show("Impossibile leggere lo spazio disponibile sul modem", "Errore", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    // This failure path reattaches the handler itself because it returns from
                    // inside the lock.
                    serialPort.DataReceived += new SerialDataReceivedEventHandler(dataReceivedHandler);
                    return -1;
                }

                if (!int.TryParse(receivedData, out exitInt))
                    exitInt = -1;
                serialPort.DataReceived += new SerialDataReceivedEventHandler(dataReceivedHandler);
            }
            return exitInt;
        }

        /// <summary>
        /// Imports each entry in turn, each as a separate exchange with its own lock, start event
        /// and completion event.
        /// </summary>
        public void ImportSelectedLogs(ModemLogList modemLogList, string[] logsToImport)
        {
            foreach (string logInfo in logsToImport)
            {
                importSpecificLogs(modemLogList, logInfo);
            }
        }

        /// <summary>
        /// Import specific logs.
        /// </summary>
        /// <param name="logList">Logs will be added to this list.</param>
        /// <param name="log">Log to import.</param>
        private void importSpecificLogs(ModemLogList logList, string log)
        {
            // Nominal progress total; one step is raised per chunk that contains a carriage
            // return.
            int logListCount = 1000;

            lock (serialLockObj)
            {
                serialPort.DataReceived -= new SerialDataReceivedEventHandler(dataReceivedHandler);
                cancelOperation = false;

                if (ModemActionStarted != null)
                {
                    ModemActionStarted(this, new ModemControllerEventArgs(RingDllRes.importingLogs, logListCount));
                }
                try
                {
                    // Stale input is drained and dropped, not forwarded, before the request.
                    receivedData = readExisting(serialPort);
                    // The entry is inserted into the read-log-day command format.
                    serialPort.Write(string.Format(SerialCommand.command_ReadLogDay, log));
                }
                catch
                {
                    MessageBox.Show(RingDllRes.mbLogError, RingDllRes.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    serialPort.DataReceived += new SerialDataReceivedEventHandler(dataReceivedHandler);
                    return;
                }
                String sFeedback = "";
                do
                {
                    // Each early return reattaches the handler itself, since this method has no
                    // finally.
                    if (cancelOperation)
                    {
                        serialPort.DataReceived += new SerialDataReceivedEventHandler(dataReceivedHandler);
                        return;
                    }
                    try
                    {
                        receivedData = readExisting(serialPort);
                    }
                    catch
                    {
                        MessageBox.Show(RingDllRes.mbLogIrrErr, RingDllRes.error, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        serialPort.DataReceived += new SerialDataReceivedEventHandler(dataReceivedHandler);
                        return;
                    }
                    // Chunks are joined because the termination marker can straddle two reads;
                    // polling continues without delay until the marker, a cancel or a read
                    // failure.
                    sFeedback += receivedData;
                    if (ModemActionStep != null && receivedData.Contains("\r"))
                        ModemActionStep(this, new ModemControllerEventArgs(RingDllRes.importingLogs, logListCount));
                }
                while (!sFeedback.Contains(SerialCommand.feedback_LogDayTermination));

                serialPort.DataReceived += new SerialDataReceivedEventHandler(dataReceivedHandler);

                // Text before the start feedback is dropped, the start feedback is removed
                // wherever it occurs, and everything from the termination feedback on is cut, so
                // only the lines between the two reach parseStringToLogList; noise, start, "a",
                // "b", termination leaves the lines "a" and "b".
                int logDayStart = sFeedback.IndexOf(SerialCommand.feedback_LogDayStart);
                sFeedback = sFeedback.Substring(logDayStart).Replace(SerialCommand.feedback_LogDayStart, "");
                logDayStart = sFeedback.IndexOf(SerialCommand.feedback_LogDayTermination);
                sFeedback = sFeedback.Substring(0, logDayStart);
                parseStringToLogList(sFeedback, logList);
                if (ModemActionCompleted != null)
                    ModemActionCompleted(this, new ModemControllerEventArgs(RingDllRes.importLogCompleted, 1));
            }
        }

        /// <summary>
        /// Same flow as importSpecificLogs, with the read-all-logs command and its own start and
        /// termination markers.
        /// </summary>
        public void ImportLogs(ModemLogList logList)
        {
            int logListCount = 1000;

            lock (serialLockObj)
            {
                serialPort.DataReceived -= new SerialDataReceivedEventHandler(dataReceivedHandler);
                cancelOperation = false;

                if (ModemActionStarted != null)
                {
                    ModemActionStarted(this, new ModemControllerEventArgs(RingDllRes.importingLogs, logListCount));
                }
                try
                {
                    receivedData = readExisting(serialPort);
                    serialPort.Write(SerialCommand.command_ReadAllLogs);
                }
                catch
                {
                    MessageBox.Show(RingDllRes.mbLogError, RingDllRes.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    serialPort.DataReceived += new SerialDataReceivedEventHandler(dataReceivedHandler);
                    return;
                }
                String sFeedback = "";
                do
                {
                    if (cancelOperation)
                    {
                        serialPort.DataReceived += new SerialDataReceivedEventHandler(dataReceivedHandler);
                        return;
                    }
                    try
                    {
                        receivedData = readExisting(serialPort);
                    }
                    catch
                    {
                        MessageBox.Show(RingDllRes.mbLogIrrErr, RingDllRes.error, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        serialPort.DataReceived += new SerialDataReceivedEventHandler(dataReceivedHandler);
                        return;
                    }
                    sFeedback += receivedData;
                    if (ModemActionStep != null && receivedData.Contains("\r"))
                        ModemActionStep(this, new ModemControllerEventArgs(RingDllRes.importingLogs, logListCount));
                }
                while (!sFeedback.Contains(SerialCommand.feedback_AllLogsTermination));

                serialPort.DataReceived += new SerialDataReceivedEventHandler(dataReceivedHandler);

                int allLogsStart = sFeedback.IndexOf(SerialCommand.feedback_AllLogsStart);
                sFeedback = sFeedback.Substring(allLogsStart).Replace(SerialCommand.feedback_AllLogsStart, "");
                allLogsStart = sFeedback.IndexOf(SerialCommand.feedback_AllLogsTermination);
                sFeedback = sFeedback.Substring(0, allLogsStart);
                parseStringToLogList(sFeedback, logList);
                if (ModemActionCompleted != null)
                    ModemActionCompleted(this, new ModemControllerEventArgs(RingDllRes.importLogCompleted, 1));
            }
        }


        /// <summary>
        /// Write-only; any reply is left to the event handler.
        /// </summary>
        public void DeleteAllLogs()
        {
            lock (serialLockObj)
            {
                serialPort.Write(SerialCommand.command_DeleteAllLogs);
            }
        }

        /// <summary>
        /// Fills availableLogs with one entry per non-empty line found between the log-list
        /// markers. The collection is cleared only after a complete answer, so a cancel or read
        /// error leaves its previous content in place.
        /// </summary>
        public void ImportLogList(StringCollection availableLogs)
        {
            lock (serialLockObj)
            {
                serialPort.DataReceived -= new SerialDataReceivedEventHandler(dataReceivedHandler);
                cancelOperation = false;

                int logListCount = 30;

                if (ModemActionStarted != null)
                {
                    ModemActionStarted(this, new ModemControllerEventArgs(RingDllRes.importingLogs, logListCount));
                }
                try
                {
                    receivedData = readExisting(serialPort);
                    if (DataReceived != null)
                        DataReceived(this, receivedData);
                    serialPort.Write(SerialCommand.command_LogList);
                }
                catch
                {
                    MessageBox.Show(RingDllRes.mbLogError, RingDllRes.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    serialPort.DataReceived += new SerialDataReceivedEventHandler(dataReceivedHandler);
                    return;
                }
                String sFeedback = "";
                do
                {
                    if (cancelOperation)
                    {
                        serialPort.DataReceived += new SerialDataReceivedEventHandler(dataReceivedHandler);
                        return;
                    }
                    try
                    {
                        receivedData = readExisting(serialPort);
                    }
                    catch
                    {
                        MessageBox.Show(RingDllRes.mbLogIrrErr, RingDllRes.error, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        serialPort.DataReceived += new SerialDataReceivedEventHandler(dataReceivedHandler);
                        return;
                    }
                    sFeedback += receivedData;
                    // Each chunk is also echoed while debuggingFlag is set.
                    showIfDebugging(receivedData);
                    if (ModemActionStep != null && receivedData.Contains("\r"))
                        ModemActionStep(this, new ModemControllerEventArgs(RingDllRes.importAvailableLogs, logListCount));
                }
                while (!sFeedback.Contains(SerialCommand.feedback_LogListTermination));

                serialPort.DataReceived += new SerialDataReceivedEventHandler(dataReceivedHandler);

                int allLogsStart = sFeedback.IndexOf(SerialCommand.feedback_LogListStart);
                sFeedback = sFeedback.Substring(allLogsStart).Replace(SerialCommand.feedback_LogListStart, "");
                allLogsStart = sFeedback.IndexOf(SerialCommand.feedback_LogListTermination);
                sFeedback = sFeedback.Substring(0, allLogsStart);

                availableLogs.Clear();
                // Splitting on both '\r' and '\n' with empty entries removed makes "a\r\nb\r\n"
                // yield exactly "a" and "b".
                availableLogs.AddRange(sFeedback.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries));

                if (ModemActionCompleted != null)
                    ModemActionCompleted(this, new ModemControllerEventArgs(RingDllRes.importLogCompleted, 1));
            }
        }
        #endregion

        #region commandsForModemCommonModel


        /// <summary>
        /// Tries to autodetect ring passepartout and connect to it. Firstly, it tries the starting port and then it tries all others one by one.
        /// </summary>
        /// <param name="startingPort">Port that should work in most cases.</param>
        /// <param name="actualPort">Port actually detected. Returns null if failed.</param>
        /// <returns></returns>
        public bool AutoDetectPortAndConnect(string startingPort, out string actualPort)
        {
            // Init below opens this name.
            portName = startingPort;
            cancelOperation = false;

            bool port_status;
            //check for the suggested port
            try
            {
                // On the suggested port TestedPort is raised only if the open succeeded, whereas
                // the scan below raises it after every attempt.
                if (TestingPort != null)
                    TestingPort(this, new ModemControllerEventArgs(startingPort));
                Init();
                port_status = true;
                if (TestedPort != null)
                {
                    TestedPort(this, new ModemControllerEventArgs(startingPort));
                }
            }
            catch
            {
                port_status = false;
            }

            if (cancelOperation)
            {
                actualPort = startingPort;
                return false;
            }
            // Runs even when the open failed; on a closed port its reads and write throw into its
            // own catch blocks and it returns false.
            bool isRinging = TestRingPassepartout();

            // Both results are already computed, so & behaves here as && would.
            if (port_status & isRinging)
            {
                actualPort = startingPort;
                if (TestingCompleted != null)
                    TestingCompleted(this, new ModemControllerEventArgs());
                return true;
            }


            //scan all other ports
            String[] ports = SerialPort.GetPortNames();
            // The scan tries the suggested port again, since GetPortNames lists every port name
            // the system reports.
            foreach (String port in ports)
            {
                // A cancel returns false with the suggested port as actualPort and without
                // TestingCompleted.
                if (cancelOperation)
                {
                     actualPort = startingPort;
                     return false;
                }
                    
                portName = port;
                if (TestingPort != null)
                    TestingPort(this, new ModemControllerEventArgs(port));

                try
                {
                    // Init closes whichever port was open before switching to the new portName.
                    Init();
                    port_status = true;
                }
                catch
                {
                    port_status = false;
                }
                if (TestedPort != null)
                    TestedPort(this, new ModemControllerEventArgs(port));

                if (port_status && TestRingPassepartout())
                {
                    actualPort = port;
                    if (TestingCompleted != null)
                        TestingCompleted(this, new ModemControllerEventArgs());
                    return true;
                }

                // A port that opened but did not answer is closed before the next name is tried.
                Close();
            }

            // null tells the caller that no port answered; the last port tried has been closed.
            actualPort = null;
            if (TestingCompleted != null)
                TestingCompleted(this, new ModemControllerEventArgs());
            return false;
        }

        /// <summary>
        /// Returns the user count from a one-line reply, or -1 when the read times out or the text
        /// is not a whole number.
        /// </summary>
        public int GetUserCount()
        {
            int exitInt;
            lock (serialLockObj)
            {
                serialPort.DataReceived -= new SerialDataReceivedEventHandler(dataReceivedHandler);

                receivedData = readExisting(serialPort);
                if (DataReceived != null)
                    DataReceived(this, receivedData);
                serialPort.Write(SerialCommand.command_UserCount);
                string rsp;
                try
                {
                    rsp = serialPort.ReadLine();
                }
                catch
                {
                    serialPort.DataReceived += new SerialDataReceivedEventHandler(dataReceivedHandler);
                    return -1;
                }

                if (!int.TryParse(rsp, out exitInt))
                    exitInt = -1;
                serialPort.DataReceived += new SerialDataReceivedEventHandler(dataReceivedHandler);
            }
            return exitInt;
        }

        /// <summary>
        /// Returns the raw text of all user records between the all-users markers, for
        /// parseStringToUsers. The count query runs first only to size the progress total, falling
        /// back to 100 when it fails; a step is raised for each chunk containing '@'.
        /// </summary>
        public string ReadAllUsers()
        {
            int userCount = GetUserCount();
            if (userCount < 0)
                userCount = 100;

            String sFeedback = "";
            lock (serialLockObj)
            {
                if (ModemActionStarted != null)
                    ModemActionStarted(this, new ModemControllerEventArgs(RingDllRes.usrReadingStart, userCount));
                serialPort.DataReceived -= new SerialDataReceivedEventHandler(dataReceivedHandler);
                cancelOperation = false;

                receivedData = readExisting(serialPort);
                if (DataReceived != null)
                    DataReceived(this, receivedData);
                serialPort.Write(SerialCommand.command_ReadAllUsers);
                do
                {
                    if (cancelOperation)
                    {
                        serialPort.DataReceived += new SerialDataReceivedEventHandler(dataReceivedHandler);
                        // On cancel the text gathered so far is returned as is, markers and
                        // partial records included.
                        return sFeedback;
                    }
                    try
                    {
                        receivedData = readExisting(serialPort);
                    }
                    catch
                    {
                        MessageBox.Show(RingDllRes.mbUsrIrrErr, RingDllRes.error, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        serialPort.DataReceived += new SerialDataReceivedEventHandler(dataReceivedHandler);
                        // A read failure returns an empty string after the error box.
                        return "";
                    }
                    sFeedback += receivedData;
                    if (ModemActionStep != null && receivedData.Contains("@"))
                        ModemActionStep(this, new ModemControllerEventArgs(RingDllRes.readingUsrs, userCount));
                }
                while (!sFeedback.Contains(SerialCommand.feedback_AllUsersTermination));

                // Cut to the text between the markers, as in the log imports.
                int allUsersStart = sFeedback.IndexOf(SerialCommand.feedback_AllUsersStart);
                sFeedback = sFeedback.Substring(allUsersStart).Replace(SerialCommand.feedback_AllUsersStart, "");
                allUsersStart = sFeedback.IndexOf(SerialCommand.feedback_AllUsersTermination);
                sFeedback = sFeedback.Substring(0, allUsersStart);

                serialPort.DataReceived += new SerialDataReceivedEventHandler(dataReceivedHandler);
                if (ModemActionCompleted != null)
                    ModemActionCompleted(this, new ModemControllerEventArgs(RingDllRes.readingUsrsCompleted, userCount));
            }
            return sFeedback;
        }

        /// <summary>
        /// Write-only; no reply is read, so DeletePhoneBook cannot report whether the deletion
        /// happened.
        /// </summary>
        public void DeleteAllUsers()
        {
            lock (serialLockObj)
            {
                serialPort.Write(SerialCommand.command_DeleteAllUsers);
            }
        }

        /// <summary>
        /// Adds one user and returns true only if the reply line contains the OK feedback. The
        /// enabled flag is sent as "si" or "no" and the expiration date as two-digit year, month
        /// and day joined by '/'.
        /// </summary>
        public bool AddUser(User user)
        {
            String returnValue = "";

            // The invariant culture keeps the '/' separators, as ModifyUser does.
            string expD = user.ExpirationDate.ToString("yy/MM/dd", CultureInfo.InvariantCulture);
            string ena = user.Enabled ? "si" : "no";
            // The command is formatted outside the lock; only the write and read are serialized.
            string st = string.Format(SerialCommand.command_AddUser, user.Phone, user.Group, ena, expD);

            lock (serialLockObj)
            {
                serialPort.DataReceived -= new SerialDataReceivedEventHandler(dataReceivedHandler);
                try
                {
                    serialPort.Write(st);
                    returnValue = serialPort.ReadLine();
                    showIfDebugging(returnValue);
                }
                catch (Exception e)
                {
                    Debug.WriteLine(e);
                }
                serialPort.DataReceived += new SerialDataReceivedEventHandler(dataReceivedHandler);
            }
            // A failed exchange leaves returnValue empty, which cannot contain the OK feedback, so
            // the result is false.
            if (returnValue.Contains(SerialCommand.feedback_Command_OK))
                return true;
            return false;
        }

        /// <summary>
        /// Deletes the user identified by phone number; true only when the reply contains the OK
        /// feedback.
        /// </summary>
        public bool DeleteUser(User user)
        {
            String returnValue = "";
            lock (serialLockObj)
            {
                serialPort.DataReceived -= new SerialDataReceivedEventHandler(dataReceivedHandler);
                try
                {
                    serialPort.Write(string.Format(SerialCommand.command_DeleteUser, user.Phone));
                    returnValue = serialPort.ReadLine();
                    showIfDebugging(returnValue);
                }
                catch (Exception e)
                {
                    Debug.WriteLine(e);
                }
                serialPort.DataReceived += new SerialDataReceivedEventHandler(dataReceivedHandler);
            }
            if (returnValue.Contains(SerialCommand.feedback_Command_OK))
                return true;
            return false;
        }

        /// <summary>
        /// Used to modify a single user.
        /// </summary>
        /// <param name="user">user to modify.</param>
        /// <returns>True if all went well, false otherwise.</returns>
        public bool ModifyUser(User user)
        {
            String returnValue = "";
            // The "/" in the pattern takes the culture's date separator, and the Replace calls
            // turn any '.' or '-' into '/', giving the same two-digit year, month, day shape
            // AddUser gets from the invariant culture.
            string expD = user.ExpirationDate.ToString("yy/MM/dd", new CultureInfo(@"it-IT"))
                .Replace(".", "/")
                .Replace("-", "/");
            string ena = user.Enabled ? "si" : "no";
            string st = string.Format(SerialCommand.command_ModifyUser, user.Phone, user.Group, ena, expD);
            lock (serialLockObj)
            {
                serialPort.DataReceived -= new SerialDataReceivedEventHandler(dataReceivedHandler);
                serialPort.Write(st);
                try
                {
                    // A read timeout reattaches the handler and returns false.
                    returnValue = serialPort.ReadLine();
                }
                catch
                {
                    serialPort.DataReceived += new SerialDataReceivedEventHandler(dataReceivedHandler);
                    return false;
                }
                showIfDebugging(returnValue);
                serialPort.DataReceived += new SerialDataReceivedEventHandler(dataReceivedHandler);
            }
            if (returnValue.Contains(SerialCommand.feedback_Command_OK))
                return true;
            return false;
        }

        /// <summary>
        /// Returned value is -1 if command cannot be completed.
        /// </summary>
        /// <returns></returns>
        public int GetGroupCount()
        {
            int exitInt;
            lock (serialLockObj)
            {
                serialPort.DataReceived -= new SerialDataReceivedEventHandler(dataReceivedHandler);

                receivedData = readExisting(serialPort);
                if (DataReceived != null)
                    DataReceived(this, receivedData);
                serialPort.Write(SerialCommand.command_GroupCount);
                // Both a read timeout and an unparsable reply give -1.
                try
                {
                    string rsp = serialPort.ReadLine();
                    if (!int.TryParse(rsp, out exitInt))
                        exitInt = -1;
                }
                catch
                {
                    exitInt = -1;
                }
                serialPort.DataReceived += new SerialDataReceivedEventHandler(dataReceivedHandler);
            }
            return exitInt;
        }

        /// <summary>
        /// Returns the raw text of all group records between the all-groups markers. The group
        /// count only sizes the progress total, with 10 when it fails, and unlike ReadAllUsers no
        /// stale input is drained before the request.
        /// </summary>
        public string ReadAllGroups()
        {
            int groupCount = GetGroupCount();
            if (groupCount < 0)
                groupCount = 10;

            String sFeedback = "";
            lock (serialLockObj)
            {
                if (ModemActionStarted != null)
                    ModemActionStarted(this, new ModemControllerEventArgs(RingDllRes.grpReadingStart, groupCount));
                serialPort.DataReceived -= new SerialDataReceivedEventHandler(dataReceivedHandler);
                cancelOperation = false;

                serialPort.Write(SerialCommand.command_ReadAllGroups);

                do
                {
                    if (cancelOperation)
                    {
                        serialPort.DataReceived += new SerialDataReceivedEventHandler(dataReceivedHandler);
                        // Cancel returns what has arrived so far, unwrapped; getPhonebook checks
                        // the flag and returns null instead of parsing it.
                        return sFeedback;
                    }
                    receivedData = readExisting(serialPort);
                    sFeedback += receivedData;
                    if (ModemActionStep != null && receivedData.Contains("@"))
                        ModemActionStep(this, new ModemControllerEventArgs(RingDllRes.readingGrps, groupCount));
                }
                while (!sFeedback.Contains(SerialCommand.feedback_AllGroupsTermination));

                int allGroupsStart = sFeedback.IndexOf(SerialCommand.feedback_AllGroupsStart);
                sFeedback = sFeedback.Substring(allGroupsStart).Replace(SerialCommand.feedback_AllGroupsStart, "");
                allGroupsStart = sFeedback.IndexOf(SerialCommand.feedback_AllGroupsTermination);
                sFeedback = sFeedback.Substring(0, allGroupsStart);

                serialPort.DataReceived += new SerialDataReceivedEventHandler(dataReceivedHandler);
                if (ModemActionCompleted != null)
                    ModemActionCompleted(this, new ModemControllerEventArgs(RingDllRes.readingGrpsCompleted, groupCount));
            }
            return sFeedback;
        }

        public void DeleteAllGroups()
        {
            lock (serialLockObj)
            {
                serialPort.Write(SerialCommand.command_DeleteAllGroups);
            }
        }

        /// <summary>
        /// Sends the five fields from group2strings in the add-group command; true only if the
        /// reply contains the OK feedback.
        /// </summary>
        public bool AddGroup(Group group)
        {
            // The number of time periods written depends on grpTimePeriods, which
            // TestRingPassepartout sets for the connected firmware.
            string[] str = group2strings(group);

            String returnValue = "";
            lock (serialLockObj)
            {
                serialPort.DataReceived -= new SerialDataReceivedEventHandler(dataReceivedHandler);
                try
                {
                    serialPort.Write(string.Format(SerialCommand.command_AddGroup, str[0], str[1], str[2], str[3], str[4]));
                    returnValue = serialPort.ReadLine();
                }
                catch (Exception e)
                {
                    Debug.WriteLine(e);
                }
                serialPort.DataReceived += new SerialDataReceivedEventHandler(dataReceivedHandler);
            }
            if (returnValue.Contains(SerialCommand.feedback_Command_OK))
                return true;
            return false;
        }

        /// <summary>
        /// Deletes by group name; true only on the OK feedback.
        /// </summary>
        public bool DeleteGroup(Group group)
        {
            String returnValue = "";
            lock (serialLockObj)
            {
                serialPort.DataReceived -= new SerialDataReceivedEventHandler(dataReceivedHandler);
                try
                {
                    serialPort.Write(string.Format(SerialCommand.command_DeleteGroup, group.GroupName));
                    returnValue = serialPort.ReadLine();
                    showIfDebugging(returnValue);
                }
                catch (Exception e)
                {
                    Debug.WriteLine(e);
                }
                serialPort.DataReceived += new SerialDataReceivedEventHandler(dataReceivedHandler);
            }
            if (returnValue.Contains(SerialCommand.feedback_Command_OK))
                return true;
            return false;
        }

        /// <summary>
        /// Used to modify a single group.
        /// </summary>
        /// <param name="group">Group to modify.</param>
        /// <returns>True if all went well, false otherwise.</returns>
        public bool ModifyGroup(Group group)
        {
            // Same five fields as AddGroup in the modify-group command; CommitPhoneBook sends it
            // for new and changed groups alike.
            string[] str = group2strings(group);

            String returnValue = "";
            lock (serialLockObj)
            {
                serialPort.DataReceived -= new SerialDataReceivedEventHandler(dataReceivedHandler);
                try
                {
                    string st = string.Format(SerialCommand.command_ModifyGroup,
                        str[0], str[1], str[2], str[3], str[4]);
                    serialPort.Write(st);
                    returnValue = serialPort.ReadLine();
                    showIfDebugging(returnValue);
                }
                catch (Exception e)
                {
                    Debug.WriteLine(e);
                }
                serialPort.DataReceived += new SerialDataReceivedEventHandler(dataReceivedHandler);
            }

            if (returnValue.Contains(SerialCommand.feedback_Command_OK))
                return true;
            return false;
        }

        /// <summary>
        /// Builds a phone book from the device: groups first, because parseStringToUsers keeps only
        /// users whose group is already present, then users. A cancel during the group read returns
        /// null; parse failures show an error box unless a cancel is in effect, and the entries
        /// parsed before the failure stay in the result.
        /// </summary>
        public PhoneBook getPhonebook()
        {
            PhoneBook importedPhoneBook = new PhoneBook();

            // Let's retrieve Groups, first, in the new phone book
            string allGroups = ReadAllGroups();
            if (cancelOperation)
                return null;

            try
            {
                parseStringToGroups(allGroups, importedPhoneBook);
            }
            catch(Exception e)
            {
                Debug.WriteLine(e);
                Debug.WriteLine("String to parse: " + allGroups);
                // The resource texts hold the two characters backslash and n, which Replace turns
                // into real line breaks.
                if(!cancelOperation)
                    MessageBox.Show(RingDllRes.mbImportGrpErr.Replace(@"\n", "\n"), RingDllRes.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }


            // Read even after a group parse failure, so users of the groups that did parse are
            // still imported.
            string allUsers = ReadAllUsers(); // And then Users !
            try
            {
                parseStringToUsers(allUsers, importedPhoneBook);
            }
            catch(Exception e)
            {
                Debug.WriteLine(e);
                Debug.WriteLine("String to parse: " + allUsers);
                if(!cancelOperation)
                    MessageBox.Show(RingDllRes.mbImportUsrErr.Replace(@"\n", "\n"), RingDllRes.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return importedPhoneBook;
        }

        /// <summary>
        /// Clears the phonebook.
        /// </summary>
        public void DeletePhoneBook()
        {
            //deletes users
            DeleteAllUsers();
            //deletes groups
            DeleteAllGroups();
        }

        public void InitPhoneBook(PhoneBook phoneBook)
        {
            // It is always called after an empty phone book got restored,
            // so let's delete remaining users and groups !
            DeletePhoneBook();

            // Let's add groups
            foreach (Group group in phoneBook.GroupList)
            {
                // States are marked unmodified whether or not the device accepted the add.
                AddGroup(group);
                group.GroupState = GroupState.Unmodified; //mark it unmodified
            }
            // Let's add users
            foreach (User user in phoneBook.UserList)
            {
                AddUser(user);
                user.UserState = UserState.Unmodified; //mark it unmodified
            }
        }

        /// <summary>
        /// Writes pending phone book changes in three steps: groups to add or change, then users
        /// with one retry pass for those that failed, then groups to delete, so group deletions
        /// come after every user command. Returns a new phone book holding the groups and users
        /// that the device accepted or that needed no command. A cancel returns that partial book
        /// at once, without CleanStates, a completion event or an error box.
        /// </summary>
        public PhoneBook CommitPhoneBook(PhoneBook phoneBook)
        {
            int nGlobalCommands = 0;
            bool committedSuccessfully;
            bool failed = false;
            PhoneBook committedPhoneBook = new PhoneBook();
            cancelOperation = false;

            // Progress total is one unit per user and per group, while steps are raised in each of
            // the loops below.
            nGlobalCommands = phoneBook.UserCount + phoneBook.GroupCount;
            if (ModemActionStarted != null)
                ModemActionStarted(this, new ModemControllerEventArgs("Commit PhoneBook", nGlobalCommands));


            //STEP ONE, modify groups.
            foreach (Group group in phoneBook.GroupList)
            {
                if (cancelOperation)
                    return committedPhoneBook;
                switch (group.GroupState)
                {
                    case GroupState.New:
                        // New and changed groups both go through ModifyGroup.
                        committedSuccessfully = ModifyGroup(group); //will add it
                        if (committedSuccessfully)
                        {
                            // The default group is updated in the result book instead of being
                            // added, as parseStringToGroups also treats it.
                            if (group.GroupName != PhoneBook.DefaultGroupName)
                                committedPhoneBook.AddGroup(new Group(group));
                            else
                                committedPhoneBook.ModifyGroup(group);
                        }
                        else
                            failed = true;
                        break;
                    case GroupState.Modified:
                        committedSuccessfully = ModifyGroup(group); //will modify it
                        if (committedSuccessfully)
                        {
                            if (group.GroupName != PhoneBook.DefaultGroupName)
                                committedPhoneBook.AddGroup(new Group(group));
                            else
                                committedPhoneBook.ModifyGroup(group);
                        }
                        else
                            failed = true;
                        break;
                    case GroupState.CancelledFromNew:
                    case GroupState.CancelledFromModified:
                    // Cancelled groups wait for step three, after all user commands.
                    case GroupState.CancelledFromUnmodified:
                    case GroupState.CancelledPermanently:
                        break; //will delete it in step three, do nothing now
                    case GroupState.Unmodified:
                        if (group.GroupName != PhoneBook.DefaultGroupName)
                            committedPhoneBook.AddGroup(new Group(group));
                        else
                            committedPhoneBook.ModifyGroup(group);
                        break;

                    default:
                        // An unknown state aborts the commit with an exception.
                        throw new NotImplementedException("CommitPhoneBook does not support GroupState " + group.GroupState);

                }								//switch
                if (ModemActionStep != null)
                    ModemActionStep(this, new ModemControllerEventArgs(RingDllRes.updatingGrp, nGlobalCommands));
            }	//for groups
            // Remembers whether any group command failed, before user failures change the flag.
            bool groupsFailed = failed;

            //STEP TWO, modify users.
            int nUserCommands = 0;
            // Users whose command failed are collected here for a single retry.
            LinkedList<User> usersOnError = new LinkedList<User>();
            foreach (User user in phoneBook.UserList)
            {
                if (cancelOperation)
                    return committedPhoneBook;
                // New and changed users go through ModifyUser, cancelled ones through DeleteUser,
                // and unmodified ones are copied to the result without a command.
                switch (user.UserState)
                {
                    case UserState.New:
                        committedSuccessfully = ModifyUser(user);
                        nUserCommands++;
                        if (committedSuccessfully)
                            committedPhoneBook.AddUser(new User(user));
                        else
                        {
                            usersOnError.AddLast(user);
                            failed = true;
                        }
                        break;
                    case UserState.Modified:
                        committedSuccessfully = ModifyUser(user);
                        nUserCommands++;
                        if (committedSuccessfully)
                            committedPhoneBook.AddUser(new User(user));
                        else
                        {
                            failed = true;
                            usersOnError.AddLast(user);
                        }
                        break;
                    case UserState.CancelledFromNew:
                    case UserState.CancelledFromModified:
                    case UserState.CancelledFromUnmodified:
                    case UserState.CancelledPermanently:
                        committedSuccessfully = DeleteUser(user);
                        nUserCommands++;
                        if (!committedSuccessfully)
                        {
                            failed = true;
                            usersOnError.AddLast(user);
                        }
                        break;
                    case UserState.Unmodified:
                        committedPhoneBook.AddUser(new User(user));
                        break;
                    default:
                        throw new NotImplementedException("CommitPhoneBook does not support UserState " + user.UserState);
                }		//switch
                if (ModemActionStep != null)
                    ModemActionStep(this, new ModemControllerEventArgs(RingDllRes.updatingUsr, nGlobalCommands));
                // In this pass the counter is reset at 50 without pausing; the one-second pause
                // happens only in the retry pass.
                if (nUserCommands >= 50)
                {
                    showIfDebugging("Waiting for 1 second...");
                    nUserCommands = 0;
                }
            }		//for users

            // The failure flag goes back to what the groups left. First-pass user errors are
            // reported only if they fail again, and later group deletions can set it once more.
            failed = groupsFailed;

            // Retry pass: nUserCommands carries over from the first pass, so after 120 first-pass
            // commands the counter stands at 20, and the thirtieth retry brings it to 50 and
            // triggers the pause.
            foreach (User user in usersOnError)
            {
                if (cancelOperation)
                    return committedPhoneBook;
                switch (user.UserState)
                {
                    case UserState.New:
                        committedSuccessfully = ModifyUser(user);
                        nUserCommands++;
                        if (committedSuccessfully)
                            committedPhoneBook.AddUser(new User(user));
                        else
                        {
                            failed = true;
                        }
                        break;
                    case UserState.Modified:
                        committedSuccessfully = ModifyUser(user);
                        nUserCommands++;
                        if (committedSuccessfully)
                            committedPhoneBook.AddUser(new User(user));
                        else
                        {
                            failed = true;
                        }
                        break;
                    case UserState.CancelledFromNew:
                    case UserState.CancelledFromModified:
                    case UserState.CancelledFromUnmodified:
                    case UserState.CancelledPermanently:
                        committedSuccessfully = DeleteUser(user);
                        nUserCommands++;
                        if (!committedSuccessfully)
                        {
                            failed = true;
                        }
                        break;
                    case UserState.Unmodified:
                        committedPhoneBook.AddUser(new User(user));
                        break;
                    default:
                        throw new NotImplementedException("CommitPhoneBook does not support UserState " + user.UserState);
                }		//switch
                if (ModemActionStep != null)
                    ModemActionStep(this, new ModemControllerEventArgs(RingDllRes.updatingUsr, nGlobalCommands));
                //Let's give some rest to the modem each 50 users
                if (nUserCommands >= 50)
                {
                    showIfDebugging("Waiting for 1 second...");
                    // The counter restarts from zero after each pause, so pauses come every 50
                    // counted commands.
                    Thread.Sleep(1000);
                    nUserCommands = 0;
                }
            }		//for users

            //STEP THREE, delete groups.
            foreach (Group group in phoneBook.GroupList)
            {
                if (cancelOperation)
                    return committedPhoneBook;
                switch (group.GroupState)
                {
                    case GroupState.New:
                    case GroupState.Modified:
                    case GroupState.Unmodified:
                        break; //done in step one
                    case GroupState.CancelledFromNew:
                    case GroupState.CancelledFromModified:
                    case GroupState.CancelledFromUnmodified:
                    case GroupState.CancelledPermanently:
                        // Deletion failures set the failure flag again after it was restored from
                        // groupsFailed.
                        committedSuccessfully = DeleteGroup(group);
                        if (!committedSuccessfully)
                            failed = true;
                        break;
                    default:
                        throw new NotImplementedException("CommitPhoneBook does not support GroupState " + group.GroupState);
                }								//switch
                if (ModemActionStep != null)
                    ModemActionStep(this, new ModemControllerEventArgs(RingDllRes.updatingGrp, nGlobalCommands));
            }	//for Groups

            // Reached only when no cancel interrupted the commit.
            phoneBook.CleanStates();
            if (ModemActionCompleted != null)
                ModemActionCompleted(this, new ModemControllerEventArgs(RingDllRes.updatingPbCompleted, nGlobalCommands));

            // One error box covers every failed command of the whole commit.
            if (failed)
                MessageBox.Show(RingDllRes.mbSynchPbErr, RingDllRes.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return committedPhoneBook;
        }	//method

        /// <summary>
        /// Forces all settings contained in a ModemSettings object to the modem. Progress is notified through events handling.
        /// </summary>
        /// <param name="modemSet">Settings to force.</param>
        public void SaveSettings(ModemSettings modemSet)
        {
            // Writes every setting of ModemSettings to the device in a fixed order, raising a step
            // between writes, without comparing with the device's current values. setSetting shows
            // its own error box when an exchange fails.
            bool setOk;

            if (ModemActionStarted != null)
                ModemActionStarted(this, new ModemControllerEventArgs(RingDllRes.savingSettings, 6));

            //At first Anonymous Access
            setOk = setSetting("AN_ACCESS", modemSet.AnonimousAccess ? "si" : "no");

            if (ModemActionStep != null)
                ModemActionStep(this, new ModemControllerEventArgs(RingDllRes.savingAnonimous, 6));

            //Then Anonymous Group
            string[] str = group2strings(modemSet.AnonimousAccessGroup);
            // The anonymous group is sent as "@name;months and periods;pin;si or no;expiration;",
            // the layout parseStringToGroup splits on '@' and ';' when it is read back.
            string result = string.Format(@"@{0};{1};{2};{3};{4};",
                str[0], str[1], str[2], str[3], str[4]);
            setOk = setSetting("ANONYMOUS_RANGE", result);

            if (ModemActionStep != null)
                ModemActionStep(this, new ModemControllerEventArgs(RingDllRes.savingDuration, 6));

            //Then Command Duration
            setOk = setSetting("COMMAND_TIME", modemSet.CommandDuration.ToString());

            if (ModemActionStep != null)
                ModemActionStep(this, new ModemControllerEventArgs(RingDllRes.savingLogNb, 6));

            //Then Log Number
            if (modemSet.SwControllerVersion.CompareTo(ModemSettings.MgpControllerVersion400) > 0)
            {
                //do not set this parameter with newer controller version
            }
            else
            {
                // MAX_LOG_NUMBER is written only when the stored version text sorts at or below
                // MgpControllerVersion400.
                setOk = setSetting("MAX_LOG_NUMBER", modemSet.LogNumber.ToString());
            }

            if (ModemActionStep != null)
                ModemActionStep(this, new ModemControllerEventArgs(RingDllRes.savingProgNb, 6));

            //Then authorized phone numbers for programming
            string phoneNumbers = "";
            // Numbers are joined with commas, so three numbers a, b and c give "a,b,c"; an empty
            // list sends an empty value here, while CommitChangedSettings sends "###" instead.
            int count = modemSet.AuthorizedSmsPhoneNumber.Count;
            for (int i = 0; i < count; i++)
            {
                phoneNumbers += modemSet.AuthorizedSmsPhoneNumber[i].ToString();
                if (i < count - 1)
                    phoneNumbers += ",";
            }
            setOk = setSetting("PROGRAMMING_NUMBERS", phoneNumbers);

            if (ModemActionStep != null)
                ModemActionStep(this, new ModemControllerEventArgs(RingDllRes.savingSMSreply, 6));

            //Then SMS Answer
            setOk = setSetting("SMS_ANSWER", modemSet.SMSanswer ? "si" : "no");

            if (ModemActionCompleted != null)
                ModemActionCompleted(this, new ModemControllerEventArgs(RingDllRes.savingSettingsCompleted, 6));
        }

        /// <summary>
        /// Commits changed settings to the modem.
        /// </summary>
        /// <param name="compResult"></param>
        /// <returns>Effective local settings after operation.</returns>
        public ModemSettings CommitChangedSettings(CompareSettingsResult compResult)
        {
            // For each setting, the action chosen in compResult.SelectedActions decides:
            // ModifyLocal takes the device's value into the result, ModifyModem writes the local
            // value and keeps it only if the write succeeds (otherwise the device's value and the
            // failure flag), and any other action keeps the local value. The returned settings are
            // what the local side should hold afterwards; one error box reports any failed write.
            bool setOk;
            bool operationFailed = false;

            if (ModemActionStarted != null)
                ModemActionStarted(this, new ModemControllerEventArgs(RingDllRes.savingSettings, 6));
            ModemSettings effectiveLocalSettings = new ModemSettings();

            // The version comes from the device's settings, and every version test below reads
            // compResult.ModemSettings.
            effectiveLocalSettings.SwControllerVersion = compResult.ModemSettings.SwControllerVersion;//fundamental

            //At first Anonymous Access
            if (compResult.SelectedActions[4] == Synchronization.Action.ModifyLocal)
            {
                // Slot 4 of SelectedActions is the one this method pairs with anonymous access;
                // each block below reads its own fixed slot in the same way.
                effectiveLocalSettings.AnonimousAccess = compResult.ModemSettings.AnonimousAccess;
            }
            else if (compResult.SelectedActions[4] == Synchronization.Action.ModifyModem)
            {
                setOk = setSetting("AN_ACCESS", compResult.LocalSettings.AnonimousAccess ? "si" : "no");
                if (!setOk)
                {
                    effectiveLocalSettings.AnonimousAccess = compResult.ModemSettings.AnonimousAccess;
                    operationFailed = true;
                }
                else
                    effectiveLocalSettings.AnonimousAccess = compResult.LocalSettings.AnonimousAccess;
                if (ModemActionStep != null)
                    ModemActionStep(this, new ModemControllerEventArgs(RingDllRes.savingSettings, 6));
            }
            else
                effectiveLocalSettings.AnonimousAccess = compResult.LocalSettings.AnonimousAccess;//no change has been applied

            //Then Anonymous Group
            if (compResult.SelectedActions[5] == Synchronization.Action.ModifyLocal)
                effectiveLocalSettings.AnonimousAccessGroup = compResult.ModemSettings.AnonimousAccessGroup;
            else if (compResult.SelectedActions[5] == Synchronization.Action.ModifyModem)
            {
                string[] str = group2strings(compResult.LocalSettings.AnonimousAccessGroup);
                string result = string.Format(@"@{0};{1};{2};{3};{4};",
                    str[0], str[1], str[2], str[3], str[4]);
                setOk = setSetting("ANONYMOUS_RANGE", result);
                if (!setOk)
                {
                    effectiveLocalSettings.AnonimousAccessGroup = compResult.ModemSettings.AnonimousAccessGroup;
                    operationFailed = true;
                }
                else
                    effectiveLocalSettings.AnonimousAccessGroup = compResult.LocalSettings.AnonimousAccessGroup;
                if (ModemActionStep != null)
                    ModemActionStep(this, new ModemControllerEventArgs(RingDllRes.savingSettings, 6));
            }
            else
                effectiveLocalSettings.AnonimousAccessGroup = compResult.LocalSettings.AnonimousAccessGroup;

            //Then Command Duration (DEPRECATED, for backward compatibility)
            if (compResult.SelectedActions[1] == Synchronization.Action.ModifyLocal)
            {
                effectiveLocalSettings.CommandDuration = compResult.ModemSettings.CommandDuration;
                //if firmware > 3.0.0, set the effective array fo ints this way
                effectiveLocalSettings.CommandDurationArray = compResult.ModemSettings.CommandDurationArray;
            }
            else if (compResult.SelectedActions[1] == Synchronization.Action.ModifyModem)
            {
                //if oldfirmware, don't send the command
                if (compResult.ModemSettings.SwControllerVersion.CompareTo(ModemSettings.TenDurationsControllerVersion) >= 0)
                {
                    // At or above TenDurationsControllerVersion the durations go out as a comma
                    // list; with ten values of 3 the text is "3,3,3,3,3,3,3,3,3,3", the comma
                    // omitted after index 9.
                    string strCommandDuration = "";
                    for (int i = 0; i < ModemSettings.MaxNumberSMSprogNumbers; i++)
                    {
                        strCommandDuration += compResult.LocalSettings.CommandDurationArray[i].ToString();
                        if (i != 9)
                            strCommandDuration += ",";
                    }

                    setOk = setSetting("COMMAND_TIME", strCommandDuration);
                    if (!setOk)
                    {
                        effectiveLocalSettings.CommandDurationArray = compResult.ModemSettings.CommandDurationArray;
                        operationFailed = true;
                    }
                    else
                    {
                        effectiveLocalSettings.CommandDurationArray = compResult.LocalSettings.CommandDurationArray;
                    }
                }
                else
                {
                    // Older firmware takes the single duration.
                    setOk = setSetting("COMMAND_TIME", compResult.LocalSettings.CommandDuration.ToString());
                    if (!setOk)
                    {
                        effectiveLocalSettings.CommandDuration = compResult.ModemSettings.CommandDuration;
                        operationFailed = true;
                    }
                    else
                        effectiveLocalSettings.CommandDuration = compResult.LocalSettings.CommandDuration;
                }

                if (ModemActionStep != null)
                    ModemActionStep(this, new ModemControllerEventArgs(RingDllRes.savingSettings, 6));
            }
            else
            {
                // With no change requested, only the form this firmware uses is copied into the
                // result.
                if (compResult.ModemSettings.SwControllerVersion.CompareTo(ModemSettings.TenDurationsControllerVersion) >= 0)
                {
                    //new firmware, do nothing, set to effective
                    effectiveLocalSettings.CommandDurationArray = compResult.LocalSettings.CommandDurationArray;
                }
                else
                {
                    //old firmware sets to effective the single duration value
                    effectiveLocalSettings.CommandDuration = compResult.LocalSettings.CommandDuration;
                }
            }

            // The log number is handled only below both CleanedSettingsControllerVersion and
            // MgpControllerVersion400; otherwise LogNumber keeps the ModemSettings default.
            if (compResult.ModemSettings.SwControllerVersion.CompareTo(ModemSettings.CleanedSettingsControllerVersion) < 0)//Sensors override
            {
                //Then Log Number
                if (compResult.ModemSettings.SwControllerVersion.CompareTo(ModemSettings.MgpControllerVersion400) < 0)
                {
                    if (compResult.SelectedActions[9] == Synchronization.Action.ModifyLocal)
                        effectiveLocalSettings.LogNumber = compResult.ModemSettings.LogNumber;
                    else if (compResult.SelectedActions[9] == Synchronization.Action.ModifyModem)
                    {
                        setOk = setSetting("MAX_LOG_NUMBER", compResult.LocalSettings.LogNumber.ToString());
                        if (!setOk)
                        {
                            effectiveLocalSettings.LogNumber = compResult.ModemSettings.LogNumber;
                            operationFailed = true;
                        }
                        else
                            effectiveLocalSettings.LogNumber = compResult.LocalSettings.LogNumber;
                        if (ModemActionStep != null)
                            ModemActionStep(this, new ModemControllerEventArgs(RingDllRes.savingSettings, 6));
                    }
                    else
                        effectiveLocalSettings.LogNumber = compResult.LocalSettings.LogNumber;
                }
            }


            //Then SMS Answer
            if (compResult.SelectedActions[2] == Synchronization.Action.ModifyLocal)
                effectiveLocalSettings.SMSanswer = compResult.ModemSettings.SMSanswer;
            else if (compResult.SelectedActions[2] == Synchronization.Action.ModifyModem)
            {
                setOk = setSetting("SMS_ANSWER", compResult.LocalSettings.SMSanswer ? "si" : "no");
                if (!setOk)
                {
                    effectiveLocalSettings.SMSanswer = compResult.ModemSettings.SMSanswer;
                    operationFailed = true;
                }
                else
                    effectiveLocalSettings.SMSanswer = compResult.LocalSettings.SMSanswer;
                if (ModemActionStep != null)
                    ModemActionStep(this, new ModemControllerEventArgs(RingDllRes.savingSettings, 6));
            }
            else
                effectiveLocalSettings.SMSanswer = compResult.LocalSettings.SMSanswer;

            //Then Modem Phone number
            if (compResult.SelectedActions[0] == Synchronization.Action.ModifyLocal)
                effectiveLocalSettings.ModemPhone = compResult.ModemSettings.ModemPhone;
            else if (compResult.SelectedActions[0] == Synchronization.Action.ModifyModem)
            {
                // The setting name depends on firmware: RPP_NUMBER from MgpControllerVersion416,
                // DEVICENUMBER from MgpControllerVersion400, RPP_NUMBER below that. An empty
                // number is sent as "-", which is also what parseStringToSettings returns for an
                // empty "NAME=" line.
                if (compResult.ModemSettings.SwControllerVersion.CompareTo(ModemSettings.MgpControllerVersion416) >= 0)
                {
                    if (!string.IsNullOrEmpty(compResult.LocalSettings.ModemPhone))
                    {
                        setOk = setSetting("RPP_NUMBER", compResult.LocalSettings.ModemPhone);
                    }
                    else
                    {
                        setOk = setSetting("RPP_NUMBER", "-");
                    }
                }
                else if (compResult.ModemSettings.SwControllerVersion.CompareTo(ModemSettings.MgpControllerVersion400) >= 0)
                {
                    if (!string.IsNullOrEmpty(compResult.LocalSettings.ModemPhone))
                    {
                        setOk = setSetting("DEVICENUMBER", compResult.LocalSettings.ModemPhone);
                    }
                    else
                    {
                        //cannot set modem's DEVICENUMBER null
                        setOk = setSetting("DEVICENUMBER", "-");
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(compResult.LocalSettings.ModemPhone))
                        setOk = setSetting("RPP_NUMBER", compResult.LocalSettings.ModemPhone);
                    else
                        setOk = setSetting("RPP_NUMBER", "-");
                }
                if (!setOk)
                {
                    effectiveLocalSettings.ModemPhone = compResult.ModemSettings.ModemPhone;
                    operationFailed = true;
                }
                else
                    effectiveLocalSettings.ModemPhone = compResult.LocalSettings.ModemPhone;
                if (ModemActionStep != null)
                    ModemActionStep(this, new ModemControllerEventArgs(RingDllRes.savingSettings, 6));
            }
            else
            {
                effectiveLocalSettings.ModemPhone = compResult.LocalSettings.ModemPhone;
            }

            //Then authorized numbers for programming (program viaSMS
            if (compResult.SelectedActions[3] == Synchronization.Action.ModifyLocal)
            {
                //no change to bring in local system, just hard copy
                effectiveLocalSettings.AuthorizedSmsPhoneNumber = new ArrayList(compResult.ModemSettings.AuthorizedSmsPhoneNumber);
                //Since owners are unknown they must be updated
                effectiveLocalSettings.AuthorizedSmsPhoneOwner = new ArrayList();
                // One empty owner per number keeps the two lists the same length.
                for (int i = 0; i < effectiveLocalSettings.AuthorizedSmsPhoneNumber.Count; i++)
                    effectiveLocalSettings.AuthorizedSmsPhoneOwner.Add("");
            }
            else if (compResult.SelectedActions[3] == Synchronization.Action.ModifyModem)
            {
                string phoneNumbers = "";
                int count = compResult.LocalSettings.AuthorizedSmsPhoneNumber.Count;
                for (int i = 0; i < count; i++)
                {
                    phoneNumbers += compResult.LocalSettings.AuthorizedSmsPhoneNumber[i].ToString();
                    if (i < count - 1)
                        phoneNumbers += ",";
                }
                // An empty list goes out as "###", which parseStringToSettings turns back into an
                // empty list.
                if (string.IsNullOrEmpty(phoneNumbers))
                    phoneNumbers = "###";
                setOk = setSetting("PROGRAMMING_NUMBERS", phoneNumbers);
                if (!setOk)
                {
                    effectiveLocalSettings.AuthorizedSmsPhoneNumber = new ArrayList(compResult.ModemSettings.AuthorizedSmsPhoneNumber);
                    operationFailed = true;
                }
                else
                    effectiveLocalSettings.AuthorizedSmsPhoneNumber = new ArrayList(compResult.LocalSettings.AuthorizedSmsPhoneNumber);
                if (ModemActionStep != null)
                    ModemActionStep(this, new ModemControllerEventArgs(RingDllRes.savingSettings, 6));
            }
            else
                effectiveLocalSettings.AuthorizedSmsPhoneNumber = compResult.LocalSettings.AuthorizedSmsPhoneNumber;

            //GPRS

            //GPRS APN
            if (compResult.ModemSettings.SwControllerVersion.CompareTo("3.0.0") >= 0)
            {
                // GPRS values are handled only from firmware "3.0.0"; below that the result keeps
                // the ModemSettings defaults for them.
                if (compResult.SelectedActions[6] == Synchronization.Action.ModifyLocal)
                {
                    //no change
                    effectiveLocalSettings.GprsData.APN = compResult.ModemSettings.GprsData.APN;
                    //not relevant, so just erase
                    effectiveLocalSettings.GprsData.Country = "";
                    effectiveLocalSettings.GprsData.NetworkOperator = "";
                }
                else if (compResult.SelectedActions[6] == Synchronization.Action.ModifyModem)
                {
                    // An empty APN, username or password is written as "-".
                    if (!string.IsNullOrEmpty(compResult.LocalSettings.GprsData.APN))
                        setOk = setSetting("APN", compResult.LocalSettings.GprsData.APN);
                    else
                        setOk = setSetting("APN", "-");
                    if (!setOk)
                    {
                        effectiveLocalSettings.GprsData.APN = compResult.ModemSettings.GprsData.APN;
                        operationFailed = true;
                    }
                    else
                        effectiveLocalSettings.GprsData.APN = compResult.LocalSettings.GprsData.APN;
                    if (ModemActionStep != null)
                        ModemActionStep(this, new ModemControllerEventArgs(RingDllRes.savingSettings, 6));
                }
                else
                    effectiveLocalSettings.GprsData.APN = compResult.LocalSettings.GprsData.APN;
            }

            //GPRS Username
            if (compResult.ModemSettings.SwControllerVersion.CompareTo("3.0.0") >= 0)
            {
                if (compResult.SelectedActions[7] == Synchronization.Action.ModifyLocal)
                {
                    effectiveLocalSettings.GprsData.Username = compResult.ModemSettings.GprsData.Username;
                }
                else if (compResult.SelectedActions[7] == Synchronization.Action.ModifyModem)
                {
                    if (!string.IsNullOrEmpty(compResult.LocalSettings.GprsData.Username))
                        setOk = setSetting("USERNAME", compResult.LocalSettings.GprsData.Username);
                    else
                        setOk = setSetting("USERNAME", "-");
                    if (!setOk)
                    {
                        effectiveLocalSettings.GprsData.Username = compResult.ModemSettings.GprsData.Username;
                        operationFailed = true;
                    }
                    else
                        effectiveLocalSettings.GprsData.Username = compResult.LocalSettings.GprsData.Username;
                    if (ModemActionStep != null)
                        ModemActionStep(this, new ModemControllerEventArgs(RingDllRes.savingSettings, 6));
                }
                else
                    effectiveLocalSettings.GprsData.Username = compResult.LocalSettings.GprsData.Username;
            }

            //GPRS Password
            if (compResult.ModemSettings.SwControllerVersion.CompareTo("3.0.0") >= 0)
            {
                if (compResult.SelectedActions[8] == Synchronization.Action.ModifyLocal)
                    effectiveLocalSettings.GprsData.Password = compResult.ModemSettings.GprsData.Password;
                else if (compResult.SelectedActions[8] == Synchronization.Action.ModifyModem)
                {
                    if (!string.IsNullOrEmpty(compResult.LocalSettings.GprsData.Password))
                        setOk = setSetting("PASSWORD", compResult.LocalSettings.GprsData.Password);
                    else
                        setOk = setSetting("PASSWORD", "-");
                    if (!setOk)
                    {
                        effectiveLocalSettings.GprsData.Password = compResult.ModemSettings.GprsData.Password;
                        operationFailed = true;
                    }
                    else
                        effectiveLocalSettings.GprsData.Password = compResult.LocalSettings.GprsData.Password;
                    if (ModemActionStep != null)
                        ModemActionStep(this, new ModemControllerEventArgs(RingDllRes.savingSettings, 6));
                }
                else
                    effectiveLocalSettings.GprsData.Password = compResult.LocalSettings.GprsData.Password;
            }

            //ENDs here!
            if (ModemActionCompleted != null)
                ModemActionCompleted(this, new ModemControllerEventArgs(RingDllRes.savingSettingsCompleted, 6));
            if (operationFailed)
            {
                MessageBox.Show(RingDllRes.mbSynchSettErr, RingDllRes.error, MessageBoxButtons.OK, MessageBoxIcon.Error);//Synchronization of settings failed.
            }

            Thread.Sleep(500);

            return effectiveLocalSettings;
        }

        /// <summary>
        /// Sets a string named as first parameter with value the second one on the modem.
        /// </summary>
        /// <param name="name"></param>
        /// <param name="value"></param>
        public bool setSetting(string name, string value)
        {
            // Builds the modify-setting command from name and value and returns true only when the
            // single reply line contains the OK feedback. Stale input is drained and forwarded
            // first; a failed exchange shows an error box and returns false.
            String returnValue = "";
            string st = string.Format(SerialCommand.command_ModifySetting, name, value);
            lock (serialLockObj)
            {
                serialPort.DataReceived -= new SerialDataReceivedEventHandler(dataReceivedHandler);
                try
                {


                    receivedData = readExisting(serialPort);
                    if (DataReceived != null)
                        DataReceived(this, receivedData);
                    serialPort.Write(st);
                    returnValue = serialPort.ReadLine();

                }
                catch (Exception e)
                {
                    MessageBox.Show(RingDllRes.mbWritingSetErr, RingDllRes.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Debug.WriteLine(e);
                }
                serialPort.DataReceived += new SerialDataReceivedEventHandler(dataReceivedHandler);
            }
            if (returnValue.Contains(SerialCommand.feedback_Command_OK))
                return true;
            return false;
        }

        /// <summary>
        /// Reads the device's settings block, and for firmware below MgpControllerVersion400 also
        /// the special-settings block, joins the text between their markers and parses it outside
        /// the lock. softwareVersion must already be set, since it picks both the progress total
        /// and whether the second request is made.
        /// </summary>
        public ModemSettings ReadSettings()
        {
            
            int total;
            // 31 and 15 are the progress totals for the two firmware families; a step is raised
            // for each chunk containing '='.
            if (softwareVersion.CompareTo(ModemSettings.MgpControllerVersion400) >= 0)
            {
                total = 31;
            }
            else
            {
                total = 15;
            }

            ModemSettings readSettings = new ModemSettings();

            cancelOperation = false;
            String sFeedback = "";
            String sFeedback2 = "";
            string overallString = "";

            lock (serialLockObj)
            {
                if (ModemActionStarted != null)
                    ModemActionStarted(this, new ModemControllerEventArgs(RingDllRes.readingSettings, total));
                serialPort.DataReceived -= new SerialDataReceivedEventHandler(dataReceivedHandler);

                receivedData = readExisting(serialPort);
                if (DataReceived != null)
                    DataReceived(this, receivedData);

                serialPort.Write(SerialCommand.command_ReadAllSettings);
                do
                {
                    if (cancelOperation)
                    {
                        serialPort.DataReceived += new SerialDataReceivedEventHandler(dataReceivedHandler);
                        // A cancel or read error returns a blank ModemSettings, not partial
                        // values.
                        return readSettings;
                    }
                    try
                    {
                        receivedData = readExisting(serialPort);
                    }
                    catch (Exception e)
                    {
                        MessageBox.Show(RingDllRes.mbImpSetIrrErr, RingDllRes.error, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        Debug.WriteLine(e);
                        serialPort.DataReceived += new SerialDataReceivedEventHandler(dataReceivedHandler);
                        return readSettings;
                    }
                    sFeedback += receivedData;
                    if (ModemActionStep != null && receivedData.Contains("="))
                        ModemActionStep(this, new ModemControllerEventArgs(RingDllRes.readingSettings, total));
                }
                while (!sFeedback.Contains(SerialCommand.feedback_AllSettingsEnd));

                int allSettingsStart = sFeedback.IndexOf(SerialCommand.feedback_AllSettingsStart);
                sFeedback = sFeedback.Substring(allSettingsStart).Replace(SerialCommand.feedback_AllSettingsStart, "");
                allSettingsStart = sFeedback.IndexOf(SerialCommand.feedback_AllSettingsEnd);
                sFeedback = sFeedback.Substring(0, allSettingsStart);
                // Newer firmware returns everything in the first block.
                if (softwareVersion.CompareTo(ModemSettings.MgpControllerVersion400) >= 0)
                {
                    overallString = sFeedback;
                }
                else
                {
                    serialPort.Write(SerialCommand.command_ReadSpecialSettings);
                    do
                    {
                        if (cancelOperation)
                        {
                            serialPort.DataReceived += new SerialDataReceivedEventHandler(dataReceivedHandler);
                            return readSettings;
                        }
                        try
                        {
                            receivedData = readExisting(serialPort);
                        }
                        catch (Exception e)
                        {
                            MessageBox.Show(RingDllRes.mbImpSetIrrErr, RingDllRes.error, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            Debug.WriteLine(e);
                            serialPort.DataReceived += new SerialDataReceivedEventHandler(dataReceivedHandler);
                            return readSettings;
                        }
                        sFeedback2 += receivedData;
                        if (ModemActionStep != null && receivedData.Contains("="))
                            ModemActionStep(this, new ModemControllerEventArgs(RingDllRes.readingSettings, total));
                    }
                    while (!sFeedback2.Contains(SerialCommand.feedback_SpecialSettingsEnd));

                    allSettingsStart = sFeedback2.IndexOf(SerialCommand.feedback_SpecialSettingsStart);
                    sFeedback2 = sFeedback2.Substring(allSettingsStart).Replace(SerialCommand.feedback_SpecialSettingsStart, "");
                    allSettingsStart = sFeedback2.IndexOf(SerialCommand.feedback_SpecialSettingsEnd);
                    sFeedback2 = sFeedback2.Substring(0, allSettingsStart);
                    // Both blocks are handed to the parser as one text.
                    overallString = sFeedback + sFeedback2;
                }

                serialPort.DataReceived += new SerialDataReceivedEventHandler(dataReceivedHandler);
                if (ModemActionCompleted != null)
                    ModemActionCompleted(this, new ModemControllerEventArgs(RingDllRes.readingSettings, total));
            }

            try
            {
                // A parse exception leaves the blank settings created above and shows an error
                // box.
                readSettings = parseStringToSettings(overallString);
            }
            catch(Exception e)
            {
                Debug.WriteLine(e);
                MessageBox.Show(RingDllRes.mbImpSetErr, RingDllRes.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            
            return readSettings;
        }

        /// <summary>
        /// Takes an all settings string and fills a ModemSettings instance out of it.
        /// </summary>
        /// <param name="str2parse"></param>
        /// <returns></returns>
        protected ModemSettings parseStringToSettings(string str2parse)
        {
            // Turns "NAME=value" lines into a NameValueCollection, then fills a ModemSettings from
            // the names it knows. Get returns null for a missing name; AN_ACCESS, CODE_VERSION,
            // PROGRAMMING_NUMBERS and SMS_ANSWER are used directly, so a missing one makes the
            // call throw, which ReadSettings reports with its error box.
            ModemSettings settingsOut = new ModemSettings();
            NameValueCollection nvc = new NameValueCollection();


            // Split by using the newline as the separator
            char[] delim1 = { '\r', '\n' };
            // Splitting on both '\r' and '\n' with empty entries removed turns each CR LF line end
            // into a single break.
            String[] cell1 = str2parse.Split(delim1,StringSplitOptions.RemoveEmptyEntries);
            
            // Inner loop, split the string to get n°settings and settings
            char[] delim2 = { '=' };
            String[] cell2;
            String value;
            foreach (String str1 in cell1)
            {
                // Split by using the '=' as separator
                cell2 = str1.Split(delim2,StringSplitOptions.RemoveEmptyEntries);
                // Example: "APN=" splits into just "APN", so its value is "-"; "X=a=b" splits into
                // three cells and only "a" is kept.
                if (cell2.Length < 2)
                    value = "-";
                else
                    value = cell2[1];
                // Add on a name already present appends, and Get then returns the values joined by
                // commas, such as "a,b".
                nvc.Add(cell2[0], value);
            }

            string st;
            /** READ the map and feed StatusSets **/
            //gets anonymous access flag
            st = nvc.Get("AN_ACCESS").ToLower();
            // Only "si", in any letter case, counts as true.
            settingsOut.AnonimousAccess = (st == "si");
            // gets anonymous range ordinate(group)
            st = nvc.Get("ANONYMOUS_RANGE");
            try
            {
                // A bad anonymous range only shows an error box; the other settings are still
                // read.
                settingsOut.AnonimousAccessGroup = parseStringToGroup(st);
            }
            catch (Exception e) 
            {
                Debug.WriteLine(e);
                Debug.WriteLine("String to parse: " + st);
                MessageBox.Show(RingDllRes.mbAnonErr.Replace(@"\n", "\n"), RingDllRes.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            settingsOut.SwControllerVersion = nvc.Get("CODE_VERSION");
            //gets command duration
            st = nvc.Get("COMMAND_TIME");
            int cmdDuration = 3;
            int[] cmdDurationArray = new int[ModemSettings.MaxNumberSMSprogNumbers];
            // From TenDurationsControllerVersion a single number is copied into every slot, so "5"
            // fills all slots with 5, while a comma list is read slot by slot with 3 for any slot
            // that does not parse. Below that version the single value also fills every slot of
            // the existing array.
            if (settingsOut.SwControllerVersion.CompareTo(ModemSettings.TenDurationsControllerVersion) >= 0)
            {
                //new format is comma-separated sequence of ints
                string[] tokens = st.Split(new char[]{','},StringSplitOptions.RemoveEmptyEntries);
                if (tokens.Length == 1)//Backward compatibility
                {
                    //get the first int from it
                    bool success = int.TryParse(st, out cmdDuration);
                    if (!success)
                        cmdDuration = 3;

                    for (int i = 0; i < ModemSettings.MaxNumberSMSprogNumbers; i++)
                        cmdDurationArray[i] = cmdDuration;

                }
                else
                {
                    //proper ten-value sequence
                    for (int i = 0; i < ModemSettings.MaxNumberSMSprogNumbers; i++)
                    {
                        bool success = int.TryParse(tokens[i], out cmdDuration);
                        if (!success)
                        {
                            cmdDuration = 3;
                        }
                        cmdDurationArray[i] = cmdDuration;
                    }
                }
                settingsOut.CommandDurationArray = cmdDurationArray;
            }
            else
            {
                //old format "nn"
                bool success = int.TryParse(st, out cmdDuration);
                if (!success)
                    cmdDuration = 3;
                settingsOut.CommandDuration = cmdDuration;
                //save it also as an array for simplicity
                for (int i = 0; i < ModemSettings.MaxNumberSMSprogNumbers; i++)
                {
                    // Fills the array the new ModemSettings already holds, so both forms are
                    // available to CommitChangedSettings.
                    settingsOut.CommandDurationArray[i] = cmdDuration;
                }
            }

            if (settingsOut.SwControllerVersion.CompareTo(ModemSettings.CleanedSettingsControllerVersion) < 0)//Sensors override
            {
                //gets log num
                int logNumber;
                // A missing or unparsable log number falls back to 50.
                bool ret = int.TryParse(nvc.Get("MAX_LOG_NUMBER"), out logNumber);
                if (!ret)
                    logNumber = 50;
                settingsOut.LogNumber = logNumber;
            }
            // gets IMEI code
            settingsOut.IMEIcode = nvc.Get("IMEI");
            // gets the residual credit, which the device holds once it has been asked for it
            decimal credit;
            // Parsed with the invariant culture, so "12.50" gives 12.50 whatever the machine's
            // locale; a missing or unparsable value leaves ResidualCredit as ModemSettings sets
            // it.
            if (decimal.TryParse(nvc.Get("CREDIT"), NumberStyles.Number, CultureInfo.InvariantCulture, out credit))
                settingsOut.ResidualCredit = credit;
            // gets authorized numbers
            string authNumbers = nvc.Get("PROGRAMMING_NUMBERS");
            // "###" is read as an empty list, mirroring what CommitChangedSettings writes for one.
            if (authNumbers == "###")
                settingsOut.AuthorizedSmsPhoneNumber = new ArrayList();
            else
                settingsOut.AuthorizedSmsPhoneNumber = new ArrayList(authNumbers.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
            //gets sms answer flag
            st = nvc.Get("SMS_ANSWER").ToLower();
            settingsOut.SMSanswer = (st == "si");
            //gets current operator
            st = nvc.Get("OPERATOR");
            settingsOut.Operator = st;
            //gets modem phone
            if (softwareVersion.CompareTo(ModemSettings.MgpControllerVersion416) >= 0)
            {
                //New RPP service
                st = nvc.Get("RPP_NUMBER");
            }
            else if (softwareVersion.CompareTo(ModemSettings.MgpControllerVersion400) >= 0)
            {
                //New RPPremote infrastructure
                st = nvc.Get("DEVICENUMBER");
            }
            else
            {
                st = nvc.Get("RPP_NUMBER");
            }
            // The setting name was chosen from softwareVersion, the version read by
            // TestRingPassepartout, not from the CODE_VERSION parsed above; a cleared number comes
            // back as "-".
            settingsOut.ModemPhone = st;
            //gets APN
            st = nvc.Get("APN");
            // GPRS fields are assigned only when present, so ModemSettings defaults remain when
            // the device does not report them.
            if (st != null)
                settingsOut.GprsData.APN = st;
            //gets Username
            st = nvc.Get("USERNAME");
            if (st != null)
                settingsOut.GprsData.Username = st;
            //gets Password
            st = nvc.Get("PASSWORD");
            if (st != null)
                settingsOut.GprsData.Password = st;
            //Network Operator and Country are not saved on the modem, so they will and must remain empty
            return settingsOut;
        }

        /// <summary>
        /// Asks for one setting and returns the text after the first '=' with carriage returns
        /// removed: "APN=web\r" gives "web". A reply without '=' makes IndexOf return -1, so the
        /// whole line is returned; a failure shows an error box and returns "".
        /// </summary>
        protected string getSetting(string name)
        {
            string ret;
            lock (serialLockObj)
            {
                serialPort.DataReceived -= new SerialDataReceivedEventHandler(dataReceivedHandler);

                receivedData = readExisting(serialPort);
                if (DataReceived != null)
                    DataReceived(this, receivedData);
                try
                {
                    serialPort.Write(string.Format(SerialCommand.command_GetSettingValue, name));
                    receivedData = serialPort.ReadLine();
                    int valueSep = receivedData.IndexOf('=');
                    ret = receivedData.Substring(valueSep + 1).Replace("\r", "");
                }
                catch
                {
                    MessageBox.Show(RingDllRes.mbImpSetErr, RingDllRes.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ret = "";
                }

                serialPort.DataReceived += new SerialDataReceivedEventHandler(dataReceivedHandler);
            }
            return ret;
        }


        /// <summary>
        /// Returns the number of deleted user.
        /// </summary>
        /// <returns></returns>
        public int getDeletedUser()
        {
            // Returns the device's deleted-user count, or -1 on a failed read or an unparsable
            // reply; Compact adds it to the user count for its progress total.
            int numDelUsr;
            string rsp;
            lock (serialLockObj)
            {
                serialPort.DataReceived -= new SerialDataReceivedEventHandler(dataReceivedHandler);

                receivedData = readExisting(serialPort);
                if (DataReceived != null)
                    DataReceived(this, receivedData);
                try
                {
                    serialPort.Write(SerialCommand.command_GetDeletedUsers);
                    rsp = serialPort.ReadLine();
                }
                catch
                {
                    rsp = "-1";
                }


                serialPort.DataReceived += new SerialDataReceivedEventHandler(dataReceivedHandler);
            }
            bool ok = int.TryParse(rsp, out numDelUsr);
            if (!ok)
                numDelUsr = -1;
            return numDelUsr;

        }

        /// <summary>
        /// Returns the number of deleted groups.
        /// </summary>
        /// <returns></returns>
        public int getDeletedGroups()
        {
            // Same exchange as getDeletedUser for groups; Compact adds the result to the group
            // count.
            int numDelGrp;
            string rsp;
            lock (serialLockObj)
            {
                serialPort.DataReceived -= new SerialDataReceivedEventHandler(dataReceivedHandler);

                receivedData = readExisting(serialPort);
                if (DataReceived != null)
                    DataReceived(this, receivedData);
                try
                {
                    serialPort.Write(SerialCommand.command_GetDeletedGroups);
                    rsp = serialPort.ReadLine();
                }
                catch
                {
                    rsp = "-1";
                }


                serialPort.DataReceived += new SerialDataReceivedEventHandler(dataReceivedHandler);
            }
            bool ok = int.TryParse(rsp, out numDelGrp);
            if (!ok)
                numDelGrp = -1;
            return numDelGrp;

        }
        #endregion

        //--------------  Properities --------------

        public string PortName
        {
            get { return portName; }
            // Stored only; the new name takes effect at the next Init.
            set { portName = value; }
        }

        public string ReceivedData
        {
            get { return receivedData; }
            // Overwritten by the next read of any kind, so a value set here does not last.
            set { receivedData = value; }
        }



        #endregion


        #region Private methods and members

        /// <summary>
        /// Parses one group per non-empty line; the default group replaces the phone book's
        /// existing entry through ModifyGroup, the others are added. An exception from
        /// parseStringToGroup stops the loop and reaches getPhonebook, with the earlier groups
        /// already added.
        /// </summary>
        protected void parseStringToGroups(string str2parse, PhoneBook imported)
        {
            char[] delim1 = { '\r', '\n' };
            string[] cell1 = str2parse.Split(delim1, StringSplitOptions.RemoveEmptyEntries);
            Group grp;
            foreach (string str1 in cell1)
            {
                grp = parseStringToGroup(str1.Trim());
                if (grp.GroupName == PhoneBook.DefaultGroupName)
                    imported.ModifyGroup(grp);
                else
                    imported.AddGroup(grp);
            }
        }

        /// <summary>
        /// Reads one group record. After lowercasing and splitting on '@' and ';' the cells are
        /// name, months plus time periods, PIN, enabled flag and expiration, so the group name
        /// comes back in lower case. Being static, it reads as many periods as the text holds
        /// instead of consulting grpTimePeriods.
        /// </summary>
        public static Group parseStringToGroup(string grpString)
        {
            Group returnValue;

            char[] str1Delim = { '@', ';' };
            string[] strCell = grpString.ToLower().Trim().Split(str1Delim, StringSplitOptions.RemoveEmptyEntries);
            string grpName = strCell[0];

            //we can read from timePeriod 0 in any case
            bool[] enabledMonths = new bool[12];
            // The second cell starts with twelve month flags, then a comma, then the periods;
            // "111111000000" enables the first six months only.
            int grpTimePeriodOffset = strCell[1].IndexOf(',');
            string strEna = strCell[1].Substring(0, grpTimePeriodOffset);
            string strTP = strCell[1].Substring(grpTimePeriodOffset + 1);
            DateTime[] ArrStrtTime;
            DateTime[] stpTime;
            string[] arrStrTP;
            // Room for four periods; slots the text does not fill stay null.
            ScheduledTimeRanges[] tPeriods = new ScheduledTimeRanges[4];

            for (int i = 0; i < 12; i++)
                enabledMonths[i] = (strEna[i] == '1' ? true : false);

            // Periods are separated by '&', and each holds seven "HH:mm-HH:mm" ranges separated by
            // commas, one per day, the layout group2strings writes.
            arrStrTP = strTP.Split(new char[] { '&' }, StringSplitOptions.None);

            DateTimeFormatInfo dtfi = new DateTimeFormatInfo();
            dtfi.ShortDatePattern = "dd/MM/yyyy";

            for (int tPeriod = 0; tPeriod < arrStrTP.Length; tPeriod++)
            {
                ArrStrtTime = new DateTime[7];
                stpTime = new DateTime[7];
                string[] arrDayTP = arrStrTP[tPeriod].Split(new char[] { ',' }, StringSplitOptions.None);

                for (int i = 0; i < 7; i++)
                {
                    string[] start_stp_Time = arrDayTP[i].Split(new char[] { '-' });
                    // A time that fails to parse leaves DateTime's default; a time-only string
                    // parses to the current date at that hour and minute, and group2strings uses
                    // only the hour and minute.
                    DateTime.TryParse(start_stp_Time[0], dtfi, System.Globalization.DateTimeStyles.None, out ArrStrtTime[i]);
                    DateTime.TryParse(start_stp_Time[1], dtfi, System.Globalization.DateTimeStyles.None, out stpTime[i]);
                }
                tPeriods[tPeriod] = new ScheduledTimeRanges(ArrStrtTime, stpTime);
            }

            int grpPin;
            // An unparsable PIN becomes 0.
            int.TryParse(strCell[2], out grpPin);

            // Only "si" enables the group.
            bool grpEnabled = (strCell[3].ToLower() == "si" ? true : false);

            string[] grpExpirationParts;

            //the default value for valid expiration date
            DateTime grpExpDate = PhoneBook.MaxExpirationDate;

            // Let's read the expiration date, then.
            grpExpirationParts = strCell[4].Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

            //changed since firmware 3.0.0
            dtfi.ShortDatePattern = "dd/MM/yyyy";
            // The date part before the comma starts with a two-digit year, so "20" is prepended to
            // make four digits; on success the time is moved to 23:59 so the group stays valid
            // through its last day, and on failure MaxExpirationDate applies.
            bool success = DateTime.TryParse("20" + grpExpirationParts[0], dtfi, System.Globalization.DateTimeStyles.None, out grpExpDate);
            if (!success)
            {
                //set do default
                grpExpDate = PhoneBook.MaxExpirationDate;
            }
            else
            {
                grpExpDate = grpExpDate.AddHours(23).AddMinutes(59);
            }

            returnValue = new Group(grpName);
            returnValue.ExpirationDate = grpExpDate;
            returnValue.EnabledMonths = enabledMonths;
            returnValue.PinGate = grpPin;
            returnValue.Enabled = grpEnabled;

            returnValue.TimeRanges = tPeriods;

            return returnValue;
        }

        /// <summary>
        /// Reads one user per line after lowercasing the whole text; the cells are phone, group,
        /// enabled flag and expiration. Users whose group is not in the phone book are counted and
        /// reported in a single information box instead of being imported, which is why groups have
        /// to be imported first.
        /// </summary>
        protected void parseStringToUsers(string stringToParse, PhoneBook importedPhoneBook)
        {
            char[] delim1 = { '\r', '\n' };
            char[] delim2 = { '@', ';' };

            string[] cell1 = stringToParse.ToLower().Split(delim1, StringSplitOptions.RemoveEmptyEntries);
            StringBuilder unimportedUsersStr = new StringBuilder();
            int notImportedCount = 0;
            DateTimeFormatInfo dtfi = new DateTimeFormatInfo();
            dtfi.ShortDatePattern = "dd/MM/yyyy";

            foreach (string str1 in cell1)
            {
                string[] cell2 = str1.Trim().Split(delim2, StringSplitOptions.RemoveEmptyEntries);
                DateTime expDate = PhoneBook.MaxExpirationDate;
                
                bool success;
                try 
                {
                    // Only the date read is guarded, so a record without a fourth cell gets
                    // MaxExpirationDate instead of failing.
                    DateTime.TryParse("20" + cell2[3], CultureInfo.CurrentUICulture, System.Globalization.DateTimeStyles.None, out expDate);
                    //changed since firmware 3.0.0
                    success = DateTime.TryParse("20" + cell2[3], dtfi, System.Globalization.DateTimeStyles.None, out expDate);
                }
                catch
                {
                    success = false;
                }
                if (!success)
                {
                    expDate = PhoneBook.MaxExpirationDate;
                }
                // Anything other than "no" counts as enabled.
                bool enaFlag = (cell2[2] == "no" ? false : true);
                if (importedPhoneBook.isGroupPresent(cell2[1]))
                {
                    importedPhoneBook.AddUser(new User(cell2[0].Trim(), cell2[1].Trim(), expDate, enaFlag));
                }
                else//inconsistency in remote modem (user belonging to non-existent group)
                {
                    unimportedUsersStr.Append(cell2[0]);
                    unimportedUsersStr.Append(", ");
                    notImportedCount++;
                }
            }
            if (unimportedUsersStr.Length > 0)
            {
                // The count is inserted into the resource text, whose literal backslash-n pairs
                // become line breaks.
                string exceptionHeader = string.Format(RingDllRes.mbInconsistencyErrStr.Replace(@"\n", "\n"), notImportedCount);
                MessageBox.Show(exceptionHeader, RingDllRes.error, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }

        /// <summary>
        /// Turns log lines into ModemLog entries. The leading tag picks the type (an SMS line
        /// containing OPEN in any case is an SMS access, other SMS lines are programming), the tag
        /// is removed, and the rest splits on ';' into date and fields. Lines with an unknown tag
        /// are kept whole with MaxExpirationDate and "------" as user; a line that throws while
        /// being parsed is skipped.
        /// </summary>
        protected void parseStringToLogList(string allLogsString, ModemLogList logList)
        {
            char[] delim1 = { '\r', '\n' };
            string[] cell1 = allLogsString.Split(delim1, StringSplitOptions.RemoveEmptyEntries);
            int logStringsCount;
            string[] logStrings;
            // A trailing line naming a ".log" file is dropped from the entries. An empty list has
            // no lines at all.
            if (cell1.Length > 0 && cell1[cell1.Length - 1].ToLower().Contains(".log"))
            {
                //to skip an inconsistency line
                logStringsCount = cell1.Length - 1;
                logStrings = new string[logStringsCount];
                for (int i = 0; i < logStringsCount; i++)
                {
                    logStrings[i] = cell1[i];
                }
            }
            else
            {
                logStringsCount = cell1.Length;
                logStrings = cell1;
            }

            char[] delim2 = { ';' };
            string[] cell2;

            DateTime dateTime;
            LogType logType;

            string tempString;

            DateTimeFormatInfo dtfi = new DateTimeFormatInfo();
            dtfi.ShortDatePattern = "dd/MM/yyyy";

            foreach (string str in logStrings)
            {
                try
                {
                    // Tags are matched in upper case, so "call:" and "CALL:" both match.
                    if (str.ToUpper().StartsWith("SMS:"))
                    {
                        if (str.ToUpper().Contains("OPEN"))
                        {
                            tempString = str.Replace("SMS: ", "");// Remove protocol
                            logType = LogType.SmsAccess;
                        }
                        else
                        {
                            tempString = str.Replace("SMS: ", "");// Remove protocol
                            logType = LogType.Programming;
                        }
                    }
                    else if (str.ToUpper().StartsWith("PROGRAMMING:"))
                    {
                        tempString = str.Replace("PROGRAMMING: ", "");// Remove protocol
                        logType = LogType.Programming;
                    }
                    else if (str.ToUpper().StartsWith("CALL:"))
                    {
                        tempString = str.Replace("CALL: ", "");// Remove protocol
                        logType = LogType.RingAccess;
                    }
                    else if (str.ToUpper().StartsWith("ALERT:"))
                    {
                        tempString = str.Replace("ALERT: ", "");// Remove protocol
                        logType = LogType.Alert;
                    }
                    else if (str.ToUpper().StartsWith("INPUT:"))
                    {
                        tempString = str.Replace("INPUT: ", "");// Remove protocol
                        logType = LogType.Input;
                    }
                    else if (str.ToUpper().StartsWith("DRIN:"))
                    {
                        tempString = str.Replace("Drin: ", "");// Remove protocol
                        logType = LogType.Drin;
                    }
                    else if (str.ToUpper().StartsWith("ALIVE:"))
                    {
                        tempString = str.Replace("ALIVE: ", "");// Remove protocol
                        logType = LogType.Alive;
                    }
                    else if (str.ToUpper().StartsWith("CRITICAL ERROR:"))
                    {
                        tempString = str.Replace("CRITICAL ERROR: ", "");// Remove protocol
                        logType = LogType.CriticalError;
                    }
                    else
                    {
                        logType = LogType.Unknown;
                        tempString = str;
                    }
                    if (logType == LogType.Unknown)
                    {
                        logList.Add(new ModemLog(PhoneBook.MaxExpirationDate, "------", tempString, logType));
                    }
                    else
                    {

                        //changed since firmware 3.2.0
                        cell2 = tempString.Split(delim2, StringSplitOptions.RemoveEmptyEntries);
                        // The date cell gets "20" in front as elsewhere; if it does not parse,
                        // dateTime keeps DateTime's default.
                        DateTime.TryParse("20" + cell2[0], dtfi, System.Globalization.DateTimeStyles.None, out dateTime);


                        // User Code or Drin Transmission
                        if (logType == LogType.Alive)
                        {
                            logList.Add(new ModemLog(dateTime, "", RingDllRes.logDescrAliveOk, logType));
                            continue;
                        }
                        if (logType == LogType.Alert)
                        {
                            logList.Add(new ModemLog(dateTime, "", cell2[1], logType));
                            continue;
                        }
                        if (logType == LogType.Drin)
                        {
                            // Example: cells date, "77" and "Called=123" give the description
                            // "Pin: 77, Called Number: 123".
                            string cln = cell2[2].Replace("Called=", "");
                            string strDescription = string.Format("Pin: {0}, Called Number: {1}", cell2[1], cln);
                            logList.Add(new ModemLog(dateTime, "", strDescription, logType));
                            continue;
                        }
                        if (logType == LogType.Input)
                        {
                            logList.Add(new ModemLog(dateTime, "", cell2[1], logType));
                            continue;
                        }
                        if (logType == LogType.CriticalError)
                        {
                            logList.Add(new ModemLog(dateTime, "", cell2[1], logType));
                            continue;
                        }
                        // Other types: three cells are date, user and description, so "d;u;x"
                        // gives user "u" and description "x"; with fewer cells the user is marked
                        // unknown and the second cell is the description.
                        if (cell2.Length == 3)
                        {
                            logList.Add(new ModemLog(dateTime, cell2[1], cell2[2], logType));
                            continue;
                        }
                        else
                        {
                            logList.Add(new ModemLog(dateTime, RingDllRes.unknown, cell2[1], logType));
                            continue;
                        }
                    }
                }
                catch
                {
                }
            }		//for
        }			//method

        #endregion



        /// <summary>
        /// Runs on the port's event thread whenever bytes arrive while it is attached. Taking
        /// serialLockObj makes it wait until an exchange holding the lock ends, so it cannot read
        /// in the middle of one; what it reads is passed to DataReceived, and read failures are
        /// only logged.
        /// </summary>
        private void dataReceivedHandler(object sender, SerialDataReceivedEventArgs e)
        {
            lock (serialLockObj)
            {
                try
                {
                    receivedData = readExisting((SerialPort)sender);
                }
                catch (Exception exc)
                {
                    Debug.WriteLine(exc);
                }
                if (DataReceived != null)
                    DataReceived(this, receivedData);
            }
        }

        // Mono's ReadExisting waits ReadTimeout and throws when nothing is buffered; .NET Framework
        // returns "" at once, which every caller expects.
        private static string readExisting(SerialPort port)
        {
            return port.BytesToRead == 0 ? "" : port.ReadExisting();
        }

        /// <summary>
        /// Writes to the debug output and also passes the text to DataReceived, only while
        /// debuggingFlag is set.
        /// </summary>
        private void showIfDebugging(string message)
        {
            if (debuggingFlag)
            {
                Debug.WriteLine(message);
                if (DataReceived != null)
                    DataReceived(this, message);
            }
        }

        /// <summary>
        /// Builds the five command fields for a group: name, months plus time periods, PIN, "si" or
        /// "no", and expiration as "yy/MM/dd,HH:mm". With all months on and one period of
        /// 08:00-18:00 every day the second field is "111111111111,08:00-18:00,08:00-18:00,..."
        /// with seven ranges, the layout parseStringToGroup reads.
        /// </summary>
        private string[] group2strings(Group group)
        {
            string[] str = new string[5];
            StringBuilder stBFmonths = new StringBuilder(); //for the enabled months

            str[0] = group.GroupName;
            //Concatenate in a string enabled months
            for (int i = 0; i < 12; i++)
            {
                if (group.EnabledMonths[i])
                    stBFmonths.Append("1");
                else
                    stBFmonths.Append("0");
            }
            //concatenate each timePeriod
            for (int tp = 0; tp < grpTimePeriods; tp++)
            {
                DateTime[] activeFrom_time, activeTo_time;
                // Only periods whose start and end arrays are both present are written; the number
                // tried comes from grpTimePeriods, 1 for older firmware.
                group.get_scheduled_time(tp, out activeFrom_time, out activeTo_time);
                if (activeFrom_time != null && activeTo_time != null)
                {
                    if (tp > 0) //1st segment also includes months separator ',' character
                        stBFmonths.Append("&");
                    else
                        stBFmonths.Append(",");

                    for (int i = 0; i < 7; i++)
                    {
                        if (i > 0)//skip separator just before dow 0
                            stBFmonths.Append(",");
                        // Hours and minutes are zero-padded, so a range from 8:05 to 18:00 becomes
                        // "08:05-18:00".
                        stBFmonths.Append(string.Format("{0}:{1}-{2}:{3}",
                            activeFrom_time[i].Hour.ToString("00"), activeFrom_time[i].Minute.ToString("00"),
                            activeTo_time[i].Hour.ToString("00"), activeTo_time[i].Minute.ToString("00")));

                    }
                }
            }
            str[1] = stBFmonths.ToString();

            //Last field is pin enabling
            str[2] = group.PinGate.ToString();
            //Switch for group enabling/disabling
            str[3] = group.Enabled ? "si" : "no";
            //String for expiration date
            str[4] = group.ExpirationDate.ToString("yy/MM/dd,HH:mm", new CultureInfo(@"it-IT"))
                .Replace(".", "/")
                .Replace("-", "/");

            return str;
        }
    }

}
