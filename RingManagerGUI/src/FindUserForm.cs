/*
 * Searches the main form's phone book for users by phone or surname, and lets the user modify,
 * delete or regroup the matches in place. The constructor takes the phone book, modem settings and
 * modified flag from the parent form. buttonFind_Click fills userListFound, and
 * PopulateFoundUserListControl copies that list into the grouped list control; every edit path
 * calls it again afterwards. The context-menu handlers and the double-click act on the selected
 * rows and change the phone book or the User objects. They then ask the parent form to redraw its
 * own list, set its Modified flag and, when a file name is set, put an asterisk at the end of its
 * title. The context menu is rebuilt each time it opens, so its move-to-group entries follow the
 * current groups.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RingManagerCore;
using BinaryComponents.SuperList;
using System.Text.RegularExpressions;

namespace RingManagerGUI
{
    public partial class FindUserForm : Form
    {

        #region Constructors
        /// <summary>
        /// Class constructor.
        /// </summary>
        /// <param name="parentForm">Parent form.</param>
        public FindUserForm(RingManager_MainForm parentForm)
        {
            // InitializeComponent must run first, because it creates listControlUsers and the menu
            // items that the rest of the constructor and InizializeUserListControl configure.
            InitializeComponent();

            this.parentForm = parentForm;
            // Every edit path below works on this phone book and then calls
            // parentForm.PopulateUserListControl so the main list redraws too.
            this.phonebook = parentForm.PhoneBook;
            this.modemSettings = parentForm.ModemSettings;
            // Seeds the local modified flag from the parent; deleting users or moving them to a
            // named group sets it to true.
            this.bRingFileModified = parentForm.Modified;

           
            // Starts as a short form with a fixed border that shows only the search fields;
            // PopulateFoundUserListControl enlarges it to 400 and makes it sizable once results
            // are shown.
            this.Height = 165; 
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            
            // Holds the current search results; it is cleared on each search and also loses any
            // users deleted here.
            userListFound = new LinkedList<User>();
            InizializeUserListControl();
        }
        #endregion
        
        //user -> context menu delete
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A menu opened over any other control does nothing here; SourceControl is the control
            // the strip was opened over.
            if (Ring_contextMenuStrip.SourceControl == listControlUsers) // is the focus on the users list?
            {
                int nselUsers = listControlUsers.SelectedItems.Count;  // number of selected users
                if (nselUsers > 0)
                {
                    DialogResult questionDelete;
                    // One prompt is used for a single user and a plural one otherwise; answering
                    // No leaves everything unchanged.
                    if (nselUsers == 1) // one user selected
                        questionDelete = MessageBox.Show(RingManagerGUIRes.usrDelSelUserQst, RingManagerGUIRes.warning, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    else
                        questionDelete= MessageBox.Show(RingManagerGUIRes.usrDelSelUsersQst, RingManagerGUIRes.warning, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    if (questionDelete == DialogResult.Yes)
                    {
                        SelectedItemsCollection selItems = listControlUsers.SelectedItems;
                        RowIdentifier[] items = selItems.ToArray();

                        // The list is grouped by group, so a selection can include group rows,
                        // which have non-empty GroupColumns; they are skipped. Selecting one group
                        // row and two users removes only the two users.
                        for (int i = 0; i < nselUsers; i++)
                        {
                            // Find the user into the selection
                            //
                            if (items[i].GroupColumns.Length == 0)
                            {
                                // Items[0] of a user row is the User object added in
                                // PopulateFoundUserListControl.
                                User usr = ((User)items[i].Items[0]);
                                // Remove the user from the user list
                                //
                                phonebook.RemoveUser(usr);

                                // Remove the user from the local user list
                                //
                                userListFound.Remove(usr);
                            }
                        }
                        // Redraws from userListFound, which no longer holds the removed users.
                        listControlUsers.Items.Clear();
                        PopulateFoundUserListControl();
                        parentForm.PopulateUserListControl();
                        bRingFileModified = true;

                        // The title gets a trailing asterisk only when a ring file name is set;
                        // with an empty name the title is left as it is.
                        parentForm.Modified = true;
                        if (parentForm.RelativeRingFileName != "")
                            parentForm.setFormText(ProductLabel.managerSWName + " - " + ProductLabel.productName + " by " + ProductLabel.company + " - " + parentForm.RelativeRingFileName + "*");
                    }
                }
                else
                {
                    // Reached when the menu opens over the list with nothing selected.
                    MessageBox.Show(RingManagerGUIRes.noUsrSel, RingManagerGUIRes.warning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }

        //user -> context menu modify surname & name
        private void modifyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Ring_contextMenuStrip.SourceControl == listControlUsers) // is the focus on the users list?
            {
                if (listControlUsers.SelectedItems.Count != 0)
                {
                    // Only the first selected row is edited, even when several are selected.
                    ModifyUser();
                    // Refilled like the double-click path, so the edited values appear in the list.
                    PopulateFoundUserListControl();
                }
                else
                {
                    MessageBox.Show(RingManagerGUIRes.noUsrSel, RingManagerGUIRes.warning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }
        //context menu user -> move user to default group
        private void moveInDefaultToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Ring_contextMenuStrip.SourceControl == listControlUsers) // is the focus on the users list?
            {
                if (listControlUsers.SelectedItems.Count != 0)
                {
                    int nselUsers = listControlUsers.SelectedItems.Count;  // number of selected users
                    SelectedItemsCollection selItems = listControlUsers.SelectedItems;
                    RowIdentifier[] items = selItems.ToArray();

                    for (int i = 0; i < nselUsers; i++)
                    {
                        // Find the user into the selection
                        //
                        if (items[i].GroupColumns.Length == 0)
                        {
                            // Changes the User object's Group directly, without calling the phone
                            // book; the two refreshes below then show the row under the default
                            // group.
                            User usr = ((User)items[i].Items[0]);
                            // change Group
                            //
                            usr.Group = RingManagerCore.PhoneBook.DefaultGroupName;
                        }
                    }
                    PopulateFoundUserListControl();
                    parentForm.PopulateUserListControl();
                    parentForm.Modified = true;
                    if (parentForm.RelativeRingFileName != "")
                        parentForm.setFormText(ProductLabel.managerSWName + " - " + ProductLabel.productName + " by " + ProductLabel.company + " - " + parentForm.RelativeRingFileName + "*");
                }
                else
                {
                    MessageBox.Show(RingManagerGUIRes.noUsrSel, RingManagerGUIRes.warning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }
        //user -> move user to group..
        private void MoveToGroup_OnClick(object sender, EventArgs e)
        {
            // There is no SourceControl check here; these entries are added only by
            // PopulateUserContextMenu, which runs only when the strip opens over the list.
            string text = (sender as ToolStripMenuItem).Text.ToLower();
            // The group name is everything after the first 18 characters of the lowercased item
            // text; a text shorter than 18 characters would throw ArgumentOutOfRangeException.
            string groupName = text.Substring(18);
            foreach (RingManagerCore.Group gp in phonebook.GroupList)
            {
                // The name is compared with each group ignoring case. The loop goes on after a
                // match, so if two group names differ only in case, the users end up in the one
                // listed last.
                if (groupName == gp.GroupName.ToLower())
                {
                    string moveToG = gp.GroupName;
                    // With nothing selected the click does nothing and shows no warning.
                    if (listControlUsers.SelectedItems.Count != 0)
                    {
                        int nselUsers = listControlUsers.SelectedItems.Count;  // number of selected users
                        SelectedItemsCollection selItems = listControlUsers.SelectedItems;
                        RowIdentifier[] items = selItems.ToArray();

                        for (int i = 0; i < nselUsers; i++)
                        {
                            // Find the user into the selection
                            //
                            if (items[i].GroupColumns.Length == 0)
                            {
                                User usr = ((User)items[i].Items[0]);
                                // change Group
                                //
                                usr.Group = moveToG;
                            }
                        }
                        PopulateFoundUserListControl();
                        parentForm.PopulateUserListControl();
                        bRingFileModified = true;

                        parentForm.Modified = true;
                        if (parentForm.RelativeRingFileName != "")
                            parentForm.setFormText(ProductLabel.managerSWName + " - " + ProductLabel.productName + " by " + ProductLabel.company + " - " + parentForm.RelativeRingFileName + "*");
                    }
                }
            }    
        }
        // add "move to group..." submenu for users
        private void PopulateUserContextMenu()
        {
            // Rebuilt on every opening. Clear drops the move-to-group entries made last time so
            // they don't pile up, and the three fixed items are added again first so they stay at
            // the top.
            Ring_contextMenuStrip.Items.Clear();
            Ring_contextMenuStrip.Items.Add(modifyToolStripMenuItem);
            Ring_contextMenuStrip.Items.Add(deleteToolStripMenuItem);
            Ring_contextMenuStrip.Items.Add(moveInDefaultToolStripMenuItem);
            foreach (RingManagerCore.Group gp in phonebook.GroupList)
            {
                // The default group is left out because moveInDefaultToolStripMenuItem already
                // covers it; the comparison ignores case.
                if (gp.GroupName.ToLower() != PhoneBook.DefaultGroupName.ToLower()) // the group is not default
                {
                    // Each entry's text comes from the moveToGrp format filled with the group
                    // name, and MoveToGroup_OnClick reads the name back out of that text.
                    string gName = gp.GroupName;
                    // Cancelled groups are not offered as targets.
                    if ((gp.GroupState != GroupState.CancelledFromNew) && (gp.GroupState != GroupState.CancelledFromModified) && (gp.GroupState != GroupState.CancelledFromUnmodified) && (gp.GroupState != GroupState.CancelledPermanently))
                        Ring_contextMenuStrip.Items.Add(String.Format(RingManagerGUIRes.moveToGrp, gName), RingManagerGUIRes.redo_16, this.MoveToGroup_OnClick);
                }
            }        
        }
        // context menu-user opening
        private void Ring_contextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            if (Ring_contextMenuStrip.SourceControl == listControlUsers) // is the focus on the users list?
            {
                // Rebuilt only for the users list, so the entries match the phone book's groups at
                // the moment the menu opens.
                PopulateUserContextMenu();
            }
        }

        /// <summary>
        /// Sets up the columns once, from the constructor: each Column gets a key, a header caption
        /// from the resources, a width and an accessor that casts the row item to User.
        /// </summary>
        private void InizializeUserListControl()
        {

            // Build column definitions
            //
           var userSurnameCol = new Column("surname", RingManagerGUIRes.userListSurname, 100, item => ((User)item).Surname);
           var userNameCol = new Column("firstname", RingManagerGUIRes.userListName, 100, item => ((User)item).Name);
           var userPhoneCol = new Column("phone", RingManagerGUIRes.userListPhone, 100, item => ((User)item).Phone);
           var userGroupCol = new Column("group", RingManagerGUIRes.userListGroup, 70, item => ((User)item).Group);
           // New, Unmodified and Modified map to captions; any other state, such as the cancelled
           // ones, shows an empty cell.
           var userSavedCol = new Column("state", RingManagerGUIRes.userListState, 80, item => ((((User)item).UserState == UserState.New) ? RingManagerGUIRes.stateNew : ((User)item).UserState == UserState.Unmodified ? RingManagerGUIRes.stateUnmodified : ((User)item).UserState == UserState.Modified ? RingManagerGUIRes.stateModified : ""));
           // Date keeps only the day, so the text shows a midnight time in the current culture's
           // format.
           var userExpDateCol = new Column("expDate", RingManagerGUIRes.userListExpirationdDate, 110, item => ((User)item).ExpirationDate.Date.ToString());
           var userEnabledCol = new Column("enabled", RingManagerGUIRes.userListEnabled, 70, item => (((User)item).Enabled ? RingManagerGUIRes.enabled : RingManagerGUIRes.disabled) );
           var userNotesCol = new Column("notes", RingManagerGUIRes.userListNotes, 110, item => ((User)item).Notes);

           // This is the grouping key; together with GroupedItems.Add below it puts users under
           // one header row per group, which is why the handlers skip rows with GroupColumns.
           userGroupCol.GroupItemAccessor = item => ((User)item).Group;

           // The same accessor is set on every column so a whole row is drawn in one colour.
           userSurnameCol.ColumnItemFontColorAccessor = setUserColor;
           userNameCol.ColumnItemFontColorAccessor = setUserColor;
           userPhoneCol.ColumnItemFontColorAccessor = setUserColor;
           userGroupCol.ColumnItemFontColorAccessor = setUserColor;
           userSavedCol.ColumnItemFontColorAccessor = setUserColor;
           userExpDateCol.ColumnItemFontColorAccessor = setUserColor;
           userEnabledCol.ColumnItemFontColorAccessor = setUserColor;
           userNotesCol.ColumnItemFontColorAccessor = setUserColor;


           // The first sort is by surname ascending; AllowSorting, set in the designer, lets the
           // column headers change it.
           userSurnameCol.SortOrder = SortOrder.Ascending;


           listControlUsers.Columns.Add(userSurnameCol);
           listControlUsers.Columns.Add(userNameCol);
           listControlUsers.Columns.Add(userPhoneCol);
           listControlUsers.Columns.Add(userGroupCol);
           listControlUsers.Columns.Add(userSavedCol);
           listControlUsers.Columns.Add(userExpDateCol);
           listControlUsers.Columns.Add(userEnabledCol);
           listControlUsers.Columns.Add(userNotesCol);


           // Enable grouping by group
            listControlUsers.Columns.GroupedItems.Add(userGroupCol);
            // Overrides the designer's ShowCustomizeSection value.
            listControlUsers.ShowCustomizeSection = false;
            listControlUsers.ShowHeaderSection = true;

            // Group header text
            listControlUsers.GroupSectionTextPlural = RingManagerGUIRes.elements;
            listControlUsers.GroupSectionTextSingular = RingManagerGUIRes.element;
        }

        /// <summary>
        /// Expired is checked first, so an expired user is gray even when enabled; otherwise
        /// enabled users are green and disabled ones red.
        /// </summary>
        private Color setUserColor(object item)
        {
            if (((User)item).Expired)
                return Color.Gray;
            else if (((User)item).Enabled)
                return Color.Green;
            else if (!((User)item).Enabled)
                return Color.Red;
            else
                return Color.Black;
        }

        private void buttonFind_Click(object sender, EventArgs e)
        {
            // The typed phone is not lowercased while each user's phone is; Contains is an ordinal
            // substring test, so "34" matches "0123456".
            string str_number = tbPhone.Text;
            // The surname match is a case-insensitive substring test: "ros" matches both "Rossi"
            // and "Ambrose".
            String str_surname = tbSurname.Text.ToLower();
            // inserisci is reset after every user so one user's match does not carry over to the
            // next.
            bool inserisci = false;
            // Old results are dropped even when the new search finds nothing, which then shows an
            // empty list.
            userListFound.Clear();
            // An empty field is ignored. With both fields empty nothing is found. Users in the
            // cancelled states never match. A user that matches both fields is
            // added once.
            foreach (User u in phonebook.UserList)
            {
                // add user to the result list
                //
                if ((str_number != "") && (u.Phone.ToLower().Contains(str_number)) &&
                                            (u.UserState != UserState.CancelledFromNew) && (u.UserState != UserState.CancelledFromModified) && (u.UserState != UserState.CancelledFromUnmodified) && (u.UserState != UserState.CancelledPermanently))
                    inserisci = true;
                if ((str_surname != "") && (u.Surname.ToLower().Contains(str_surname)) &&
                                            (u.UserState != UserState.CancelledFromNew) && (u.UserState != UserState.CancelledFromModified) && (u.UserState != UserState.CancelledFromUnmodified) && (u.UserState != UserState.CancelledPermanently))
                    inserisci = true;
                if(inserisci)
                    userListFound.AddLast(u);
                inserisci = false;
            }

            // On the first search this also enlarges the form to show the results.
            PopulateFoundUserListControl();
        }

        // Control sections------------------------------------------------------

        private void PopulateFoundUserListControl()
        {
            // Cleared first so repeated calls never add the same row twice.
            listControlUsers.Items.Clear();
            // The height is set back to 400 on every call, so a size the user chose is lost
            // whenever the results are redrawn.
            this.Height = 400;
            this.FormBorderStyle = FormBorderStyle.Sizable;

            foreach (User u in userListFound)
            {
                listControlUsers.Items.Add(u);
            }
        }

        //----------------------------------------------------

        
        private void ModifyUser()
        {

            // Takes the User of the first selected row. The dialog edits a copy built from its
            // fields, so Cancel leaves the original and the phone book untouched.
            User old_user = ((User)(listControlUsers.SelectedItems[0].Items)[0]);
            User user = new User(old_user.Phone, old_user.Group, old_user.Name, old_user.Surname, old_user.Notes, old_user.UserState, old_user.ExpirationDate, old_user.Enabled);

            // ShowDialog is modal, so the code below runs only after the dialog closes.
            UserForm ur = new UserForm(user, this.phonebook, this.modemSettings);
            ur.Activate();
            ur.ShowDialog(this);

            if (ur.DialogResult == DialogResult.OK)
            {
                //the phone number could be modified
                if (old_user.Phone != user.Phone)
                {
                    // The phone change is applied before the other fields. If ModifyUserPhone
                    // throws UserArgumentException, then ModifyUser, the Modified flag and the
                    // parent refresh are all skipped and only the error message is shown.
                    try
                    {
                        phonebook.ModifyUserPhone(old_user.Phone, user.Phone);
                        phonebook.ModifyUser(user);

                        parentForm.Modified = true;
                        if (parentForm.RelativeRingFileName != "")
                            parentForm.setFormText(ProductLabel.managerSWName + " - " + ProductLabel.productName + " by " + ProductLabel.company + " - " + parentForm.RelativeRingFileName + "*");

                        parentForm.PopulateUserListControl();
                    }
                    catch (PhoneBook.UserArgumentException)
                    {
                        MessageBox.Show(RingManagerGUIRes.mbUserAlreadyPresent, RingManagerGUIRes.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else
                {
                    // The phone is unchanged, so only the edited copy is passed on, with no phone
                    // change first.
                    phonebook.ModifyUser(user);
                    parentForm.Modified = true;
                    if (parentForm.RelativeRingFileName != "")
                        parentForm.setFormText(ProductLabel.managerSWName + " - " + ProductLabel.productName + " by " + ProductLabel.company + " - " + parentForm.RelativeRingFileName + "*");
                    parentForm.PopulateUserListControl();
                }

            }
            else
            {            }// cancel button return no change
        }

        /// <summary>
        /// Edits the first selected row like the Modify menu item, then redraws the results.
        /// </summary>
        private void listControlUsers_DoubleClick(object sender, EventArgs e)
        {
            int nselUsers = listControlUsers.SelectedItems.Count;   // number of selected users


            if (nselUsers > 0)
            {
                ModifyUser();
                PopulateFoundUserListControl();
            }
            else
            {
                // Shown when the double-click comes with no row selected.
                MessageBox.Show(RingManagerGUIRes.mbSelectUserToModify, RingManagerGUIRes.warning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
    }
}
