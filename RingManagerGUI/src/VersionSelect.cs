/*
 * Shows a dialog with no control box that stores the chosen controller kind, "MGP" or "TC65", and
 * closes.
 */
using System;
using System.Windows.Forms;

namespace RingManagerGUI
{
    public partial class VersionSelect : Form
    {
        public String VersionSelected { get; set; }

        public VersionSelect()
        {
            InitializeComponent();
            // Set in advance, so a caller reads "MGP" if the form closes without a button click.
            VersionSelected = "MGP";
        }

        private void mgp_Click(object sender, EventArgs e)
        {
            VersionSelected = "MGP";
            this.Close();
        }

        private void tc65Btn_Click(object sender, EventArgs e)
        {
            VersionSelected = "TC65";
            this.Close();
        }
    }
}
