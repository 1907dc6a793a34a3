/*
 * Shows the About dialog with the product's icon, names and company, and the version given by the
 * caller.
 */
using System;
using System.Windows.Forms;

namespace RingManagerGUI
{
    public partial class About : Form
    {
        public About(string version)
        {
            // Must come first, because it creates the labels set below.
            InitializeComponent();
            Icon = ProductLabel.appIcon;
            lblProduct.Text = ProductLabel.managerSWName + " - " + ProductLabel.productName;
            lblVersion.Text = RingManagerGUIRes.version + " " + version;
            lblCompany.Text = ProductLabel.company;
        }
    }
}
