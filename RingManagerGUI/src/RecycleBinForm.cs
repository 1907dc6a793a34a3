/*
 * Lets the user bring back users and groups of the phonebook that are in one of the three
 * Cancelled states. The constructor fills one checkable list for each kind, and tags every row
 * with its User or Group object. The two restore handlers pass the checked objects to
 * PhoneBook.RestoreUser or RestoreGroup and then drop their rows. Before restoring, the counts
 * handed in by the caller plus the number checked are held against the phonebook's maximums. Those
 * counts grow with every restore, so later clicks in the same dialog see the earlier restores.
 */
using System;
using System.Windows.Forms;
using RingManagerCore;

namespace RingManagerGUI
{
    public partial class RecycleBinForm : Form
    {
        private PhoneBook phoneBook;
        // users and groups shown by the main form, for the capacity check before restoring
        private int usersCount;
        private int groupsCount;
        /// <summary>
        /// Set by either restore handler and never cleared, so it stays true once anything has been
        /// restored.
        /// </summary>
        private bool restored;

        public RecycleBinForm(PhoneBook phoneBook, int usersCount, int groupsCount)
        {
            InitializeComponent();
            this.phoneBook = phoneBook;
            this.usersCount = usersCount;
            this.groupsCount = groupsCount;

            foreach (User u in phoneBook.UserList)
            {
                if (u.UserState == UserState.CancelledFromNew
                    || u.UserState == UserState.CancelledFromModified
                    || u.UserState == UserState.CancelledFromUnmodified)
                {
                    ListViewItem item = new ListViewItem(new string[] { u.Phone, u.Surname, u.Name, u.Group });
                    // The Tag keeps the object itself, so the restore handler casts it back
                    // instead of looking the row up by its text.
                    item.Tag = u;
                    lvUsers.Items.Add(item);
                }
            }
            foreach (Group g in phoneBook.GroupList)
            {
                if (g.GroupState == GroupState.CancelledFromNew
                    || g.GroupState == GroupState.CancelledFromModified
                    || g.GroupState == GroupState.CancelledFromUnmodified)
                {
                    ListViewItem item = new ListViewItem(g.GroupName);
                    item.Tag = g;
                    lvGroups.Items.Add(item);
                }
            }
        }

        // true when at least one user or group was restored
        public bool Restored
        {
            get { return restored; }
        }

        private void btnRestoreUsers_Click(object sender, EventArgs e)
        {
            if (lvUsers.CheckedItems.Count == 0)
            {
                MessageBox.Show(RingManagerGUIRes.restoreUsrSelMsg, RingManagerGUIRes.warning, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // This is all or nothing: with 3 rows checked, the restore is refused as soon as
            // usersCount is above the maximum minus 3, and then no user is restored.
            if (usersCount + lvUsers.CheckedItems.Count > PhoneBook.MaxUserNumberInPhonebook)
            {
                MessageBox.Show(String.Format(RingManagerGUIRes.mbPbCapacityReachedRestoreStr, PhoneBook.MaxUserNumberInPhonebook), RingManagerGUIRes.warning, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            // The checked rows are copied out first because removing a row from lvUsers also
            // changes CheckedItems, which the loop could then no longer walk.
            ListViewItem[] items = new ListViewItem[lvUsers.CheckedItems.Count];
            lvUsers.CheckedItems.CopyTo(items, 0);
            foreach (ListViewItem item in items)
            {
                phoneBook.RestoreUser((User)item.Tag);
                // Counting each restored user here keeps the capacity check right for a second
                // click in the same dialog.
                usersCount++;
                lvUsers.Items.Remove(item);
                restored = true;
            }
        }

        private void btnRestoreGroups_Click(object sender, EventArgs e)
        {
            if (lvGroups.CheckedItems.Count == 0)
            {
                MessageBox.Show(RingManagerGUIRes.restoreGrpSelMsg, RingManagerGUIRes.warning, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Same all-or-nothing check as for users: the groups already shown plus every checked
            // group must fit under the group maximum.
            if (groupsCount + lvGroups.CheckedItems.Count > PhoneBook.MaxGroupNumberInPhonebook)
            {
                MessageBox.Show(String.Format(RingManagerGUIRes.mbGrpCapacityReachedRestoreStr, PhoneBook.MaxGroupNumberInPhonebook), RingManagerGUIRes.warning, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            ListViewItem[] items = new ListViewItem[lvGroups.CheckedItems.Count];
            lvGroups.CheckedItems.CopyTo(items, 0);
            foreach (ListViewItem item in items)
            {
                phoneBook.RestoreGroup((Group)item.Tag);
                groupsCount++;
                lvGroups.Items.Remove(item);
                restored = true;
            }
        }
    }
}
