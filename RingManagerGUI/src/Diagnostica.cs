/*
 * Works as a serial terminal: the user picks one of the ports found when the form opens, connects
 * at 115200 baud with 8 data bits, no parity and one stop bit, and can then type commands or use
 * three command buttons. Incoming text is read on the port's event thread and passed to the UI
 * thread for display. The start and init commands depend on a text comparison of the given
 * software version with MgpControllerVersion400. The port and connected fields are shared by all
 * handlers, and refreshView must run after either changes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO.Ports;

namespace RingManagerGUI
{
    public partial class Diagnostica : Form
    {
        /// <summary>
        /// Built on each connect and set to null on disconnect; handlers that write to it depend on
        /// their buttons being disabled while it is closed.
        /// </summary>
        SerialPort port;
        /// <summary>
        /// True only after Open succeeded; it drives refreshView and decides whether FormClosed
        /// closes the port.
        /// </summary>
        bool connected;
        string swVersion;

        public Diagnostica(string swVersion)
        {
            InitializeComponent();
            connected = false;
            this.cbSerial.Items.Clear();
            this.cbSerial.Items.AddRange(System.IO.Ports.SerialPort.GetPortNames());
            if (this.cbSerial.Items.Count > 0)
                this.cbSerial.SelectedIndex = 0;
            this.swVersion = swVersion;
            // The versions are compared as text, not as numbers; btnStart_Click and btInit_Click
            // use the same comparison to pick their commands.
            if (swVersion.CompareTo(RingManagerCore.ModemSettings.MgpControllerVersion400) >= 0)
            {
                btnStop.Text = RingManagerGUIRes.diagnosticStopRestartApplication;
            }
            // Starts in the disconnected state, so only the port list and the connect button are
            // usable.
            refreshView();
        }
        private delegate void UpdateTextCallback(string text);

        /// <summary>
        /// Switches the controls between the connected and disconnected states; nothing else
        /// updates them.
        /// </summary>
        public void refreshView()
        {
            if(connected)
            {
                this.cbCommand.Enabled = true;
                this.btnSend.Enabled = true;
                this.btnConnect.Text = "Disconnetti";
                this.cbSerial.Enabled = false;
                this.btnStart.Enabled = true;
                this.btnStop.Enabled = true;
                this.btInit.Enabled = true;
            }
            else
            {
                this.cbCommand.Enabled = false;
                this.btnSend.Enabled = false;
                this.btnConnect.Text = "Connetti";
                this.cbSerial.Enabled = true;
                this.btnStart.Enabled = false;
                this.btnStop.Enabled = false;
                this.btInit.Enabled = false;
            }
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            if(!connected)
            {
                try
                {
                    // Uses the combo text, so a typed port name is also tried; any exception from
                    // building, setting up or opening the port ends in the message, and connected
                    // stays false.
                    port = new SerialPort(cbSerial.Text);
                    port.BaudRate = 115200;
                    port.Handshake = System.IO.Ports.Handshake.RequestToSendXOnXOff;
                    port.Parity = System.IO.Ports.Parity.None;
                    port.StopBits = System.IO.Ports.StopBits.One;
                    port.DataBits = 8;
                    port.Open();
                    if (port.IsOpen)
                    {
                        connected = true;
                        // The handler is attached only after a successful Open, and each connect
                        // uses a new SerialPort.
                        port.DataReceived += new SerialDataReceivedEventHandler(port_DataReceived);
                        refreshView();
                    }
                }
                catch
                {
                    MessageBox.Show("Impossibile aprire la porta " + cbSerial.Text);
                }
            }
            else
            {
                port.Close();
                port = null;
                connected = false;
                refreshView();
            }
        }

        void port_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            // Runs on a port worker thread; ReadExisting returns only what is buffered, so one
            // reply may come in several pieces, each appended in turn.
            string data = ((SerialPort)sender).ReadExisting();
            appendText(data);
        }

        /// <summary>
        /// Off the UI thread it queues itself on that thread; on the UI thread it appends the text
        /// and scrolls to the end.
        /// </summary>
        private void appendText(string text)
        {
            if (this.rtbReceived.InvokeRequired)
            {
                UpdateTextCallback d = new UpdateTextCallback(appendText);

                // BeginInvoke does not wait for the UI thread, which may be closing the port and
                // waiting for this handler; the queued chunks are appended in arrival order.
                this.BeginInvoke(d, new object[] { text });
            }
            else
            {
                this.rtbReceived.AppendText(text);
                this.rtbReceived.ScrollToCaret();
            }
        }

        /// <summary>
        /// Writes the typed text with CR LF, adds it to the drop-down history even if it is already
        /// there, then clears the box; an empty box still sends a bare CR LF.
        /// </summary>
        private void sendData()
        {
            string sendStr = cbCommand.Text;
            port.Write(sendStr + "\r\n");
            cbCommand.Items.Add(sendStr);
            cbCommand.Text = "";
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            sendData();
        }

        private void cbCommand_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Setting Handled stops the combo box from acting on Enter after the send.
                e.Handled = true;
                sendData();
            }
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            // Below MgpControllerVersion400 one AT command with a jar path is sent; otherwise
            // another command with a jad path and an empty last argument is sent.
            if (swVersion.CompareTo(RingManagerCore.ModemSettings.MgpControllerVersion400) < 0)
            {
                port.Write("at^sjra=a:/rpp.jar\r\n");
            }
            else
            {
                port.Write(@"at^sjam=1,""a:/Rpp.jad"",""""" + "\r\n");
            }
        }

        private void btStop_Click(object sender, EventArgs e)
        {
            // Sends a single W with no line ending; for newer versions the constructor changes
            // this button's caption.
            port.Write("W");
        }

        private void Diagnostica_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closes only when connected, because port is null otherwise.
            if(connected)
                port.Close();
        }

        private void btInit_Click(object sender, EventArgs e)
        {
            // Uses the same version split as btnStart_Click, with the init files.
            if (swVersion.CompareTo(RingManagerCore.ModemSettings.MgpControllerVersion400) < 0)
            {
                port.Write("at^sjra=a:/init.jar\r\n");
            }
            else
            {
                port.Write(@"at^sjam=1,""a:/Init.jad"",""""" + "\r\n");
            }
        }
    }
}
