using System;
using System.Diagnostics;
using System.Windows.Forms;
using RingManagerGUI.UpdateWebService;

namespace RingManagerGUI
{
    public partial class SoftwareUpdate : Form
    {
        private SoftwareVersion softwareVersion;

        public SoftwareUpdate(SoftwareVersion softwareVersion)
        {
            InitializeComponent();
            this.softwareVersion = softwareVersion;
            Icon = ProductLabel.appIcon;
            lblVersion.Text = RingManagerGUIRes.version + " " + softwareVersion.Version;
            lblCritical.Text = RingManagerGUIRes.criticalUpdate;
            lblCritical.Visible = softwareVersion.CriticalUpdate;
            linkDownload.Text = softwareVersion.DownloadUrl;
        }

        private void linkDownload_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // As with the update check itself, a failure (no program to open the address) is
            // only logged and the program goes on.
            try
            {
                Process.Start(softwareVersion.DownloadUrl);
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
            }
        }
    }
}
