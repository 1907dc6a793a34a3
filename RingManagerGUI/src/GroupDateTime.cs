/*
 * Pairs two up-down time pickers as a from and to time, and exposes their values and the
 * visibility of one label.
 */
using System;
using System.Windows.Forms;

namespace RingManagerGUI
{
    public partial class GroupDateTime : UserControl
    {
        public GroupDateTime()
        {
            InitializeComponent();
            // Replaces the designer values with a full-day range on one fixed date, from 00:00 to
            // 23:59.
            this.dtpFromTime.Value = new DateTime(2010, 6, 1, 0, 0, 0);
            this.dtpToTime.Value = new DateTime(2010, 6, 1, 23, 59, 0);
        }

        public Boolean labelEvisible
        {
            get { return lblE.Visible; }
            set { lblE.Visible = value; }
        }

        public DateTime FromTime
        {
            get { return this.dtpFromTime.Value; }
            set { this.dtpFromTime.Value = value; }
        }

        public DateTime ToTime
        {
            get { return this.dtpToTime.Value; }
            set { this.dtpToTime.Value = value; }
        }
    }
}
