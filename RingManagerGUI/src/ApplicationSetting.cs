/*
 * Lets the user choose the device's serial port and whether the port is detected automatically.
 * The list holds the machine's port names plus the stored port. On OK, a changed port goes into
 * the modem settings and the controller and sets isSerialModified, and the auto-detect choice is
 * saved in the ring settings.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using RingManagerCore;

namespace RingManagerGUI
{
    public partial class ApplicationSetting : Form
    {
        private IModemController modemController;
        private ModemSettings modemSettings;
        // saved here and read again by the main form (Reload) before it connects
        private RingSettings ringSettings;
        private bool serialModified;

        public ApplicationSetting(IModemController modemController, ModemSettings modemSettings)
        {
            InitializeComponent();
            this.modemController = modemController;
            this.modemSettings = modemSettings;
            ringSettings = new RingSettings();

            cbSerialPort.Items.AddRange(SerialPort.GetPortNames());
            // The stored port is added even when the machine does not list it, so that it can
            // still be shown selected.
            if (!String.IsNullOrEmpty(modemSettings.SerialPort) && !cbSerialPort.Items.Contains(modemSettings.SerialPort))
                cbSerialPort.Items.Add(modemSettings.SerialPort);
            cbSerialPort.SelectedItem = modemSettings.SerialPort;
            cbAutoDetect.Checked = ringSettings.AutoDetectSerialPort;
        }

        // true when the serial port of the ring file was changed
        public bool isSerialModified
        {
            get { return serialModified; }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string port = cbSerialPort.SelectedItem as string;
            // No selection, or the same port, changes nothing here and leaves the flag false.
            if (port != null && port != modemSettings.SerialPort)
            {
                modemSettings.SerialPort = port;
                (modemController as SerialModemController).PortName = port;
                serialModified = true;
            }
            ringSettings.AutoDetectSerialPort = cbAutoDetect.Checked;
            ringSettings.Save();
            DialogResult = DialogResult.OK;
        }
    }
}
