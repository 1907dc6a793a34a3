/*
 * Main-form handlers for three lists: the authorized SMS number list, and the phone book's users
 * and groups, which are shown in two SuperList controls. Editing follows one path. A handler reads
 * the first selected row, copies the item, and opens a modal dialog on the copy. On OK it writes
 * the copy back through phoneBook and then rebuilds or patches the list. The handlers share state:
 * iUsersCount and iGroupsCount track the visible rows, and bRingFileModified plus a trailing "*"
 * in the title mark unsaved changes. A tab-deselect check stops the user leaving the settings page
 * without a modem phone number.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using BinaryComponents.SuperList;
using RingManagerCore;

namespace RingManagerGUI
{
	public partial class RingManager_MainForm : Form
	{
		// MODIFICHE AUTHORIZED SMS NUMBER
		void buttonModifyAuthorizedNumber_Click(object sender, EventArgs e)
		{
			// Only the first selected row is used, even when several are selected.
			int numSelected = lvAuthorizedPhone.SelectedItems.Count;
		
			if (numSelected > 0)
			{
				ListViewItem LVIresult = lvAuthorizedPhone.SelectedItems[0];

				// SubItems[0] holds the phone number and SubItems[1] the owner; both are copied
				// into the edit boxes.
				tbNewPhone.Text = LVIresult.SubItems[0].Text;
				tbNewOwner.Text = LVIresult.SubItems[1].Text;
				tbNewPhone.ReadOnly = false;
				tbNewOwner.ReadOnly = false;
				buttonAuthorizedPhone.Text = RingManagerGUIRes.settingUpdate;
				// The list is disabled so the selected row cannot change while its values sit in
				// the edit boxes.
				lvAuthorizedPhone.Enabled = false;
			}
			else
			{
				MessageBox.Show(RingManagerGUIRes.numberSelect,RingManagerGUIRes.warning,MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
		}
		// FINE MODIFICHE AUTHORIZED SMS NUMBER
		
		
		// CANCELLAZIONE AUTHORIZED SMS NUMBER
		void ButtonDeleteAuthorizedNumberClick(object sender, EventArgs e)
		{
			int numSelected = lvAuthorizedPhone.SelectedItems.Count;
			
			if (numSelected > 0)
			{
				//prendo la prima riga
				ListViewItem LVIresult = new ListViewItem();
				LVIresult = lvAuthorizedPhone.SelectedItems[0];
				// Both values are read before the row is removed from the view below.
				string lvPvalue = LVIresult.SubItems[0].Text;
				string lvVvalue = LVIresult.SubItems[1].Text;

				DialogResult dialogResult = MessageBox.Show(RingManagerGUIRes.delSmsProgNbQst,RingManagerGUIRes.warning,MessageBoxButtons.YesNo,MessageBoxIcon.Question);
				if(dialogResult == DialogResult.Yes)
				{
					// The row leaves the view first; the model lists are updated after the prefix
					// check.
					lvAuthorizedPhone.Items.Remove(LVIresult);
					// The "P" prefix is removed so the number matches the stored form; the owner is
					// removed at the number's position, as the two lists are parallel.
					if(modemSettings.SwControllerVersion.CompareTo(ModemSettings.NoPrefixControllerVersion) >= 0 && lvPvalue.ToLower().StartsWith("p"))
						lvPvalue = lvPvalue.Substring(1);
					// Requires the number to be present in AuthorizedSmsPhoneNumber. If it appears
					// more than once, IndexOf returns the first position, and that entry and its
					// owner are removed.
					int index = modemSettings.AuthorizedSmsPhoneNumber.IndexOf(lvPvalue);
					modemSettings.AuthorizedSmsPhoneNumber.RemoveAt(index);
					modemSettings.AuthorizedSmsPhoneOwner.RemoveAt(index);
					refreshSynchroPanelSettings();
					// The file is marked modified, and a "*" is added to the window title when a
					// file name is known.
					bRingFileModified=true;
					if(strRelativeRingFileName!="")this.Text = ProductLabel.managerSWName+" - "+ProductLabel.productName+" by "+ProductLabel.company+" - "+strRelativeRingFileName+"*";
				}
				// The selection is cleared whether or not the deletion was confirmed.
				lvAuthorizedPhone.SelectedItems.Clear();
			}
			else
			{
				MessageBox.Show(RingManagerGUIRes.numberSelect,RingManagerGUIRes.warning,MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
		}
		// FINE CANCELLAZIONE AUTHORIZED SMS NUMBER

		
		
		// FUNZIONI ADDRESS BOOK

		//////////////////////
		// EVENTI ADDRESS BOOK
		//////////////////////
		
		void Ring_tabControl_Deselecting(object sender, TabControlCancelEventArgs e)
		{
			// Runs when a tab is about to lose focus; TabPageIndex is the page being left.
			TabPage currentTabPage = e.TabPage;
			
			// Aggiunto controllo numero di modem vuoto
			if (e.TabPageIndex == 1)
			{
				if (string.IsNullOrEmpty(tbModemPhone.Text)) {
					bNoModemPhoneNumber = true;
					// The resource text holds the two characters backslash and n, which are turned
					// into real line breaks here.
					DialogResult dialogResult = MessageBox.Show(RingManagerGUIRes.devPhoneRequired.Replace(@"\n","\n"),RingManagerGUIRes.warning,MessageBoxButtons.YesNo,MessageBoxIcon.Question);
					if(dialogResult == DialogResult.Yes)
					{
						// Cancelling the event keeps the current page from being deselected. The
						// settings tab is then selected explicitly so the missing number can be
						// typed.
						e.Cancel = true;
						Ring_tabControl.SelectedTab = tP_Settings;
						
						// attiva possibilita' edit
						tbModemPhone.ReadOnly=false;
						// Installation fields the user may edit are opened, while operator,
						// credit, IMEI and controller version stay read-only.
						tbModemOperator.ReadOnly=true;
						tbResidualCredit.ReadOnly=true;
						tbSerialNumber.ReadOnly=false;             
						tbIMEIcode.ReadOnly=true;              
						tbSwControllerVersion.ReadOnly=true;	 
						dtpInstallationDate.Enabled=true;
						tbInstallationAddress.ReadOnly=false;
						tbOwnerName.ReadOnly=false;
						tbBillingAddress.ReadOnly=false;
						tbPhoneOwner.ReadOnly=false;
						
						// The installation panel is put into its editing state: the button shows
						// the confirm text and the floppy icon.
						bInstallationDataModified = true;
						buttonModInstallation.Text = RingManagerGUIRes.settingConfirm;
						buttonModInstallation.Image=RingManagerGUIRes.FloppyDisk__20;

						bRingFileModified=true;
						if(strRelativeRingFileName!="")this.Text = ProductLabel.managerSWName+" - "+ProductLabel.productName+" by "+ProductLabel.company+" - "+strRelativeRingFileName+"*";
						tbModemPhone.Focus();
					}
					else
					{
						// Answering No clears bNoModemPhoneNumber even though the phone box is
						// still empty.
						bNoModemPhoneNumber = false;
					}
				} else bNoModemPhoneNumber = false;
			}
						
		}

		//***************************************//
		//****   SuperListControl section    ****//
		//***************************************//	
		// Utenti 
		private void InizializeUserListControl() 
		{
			// Setup the columns
			Column Col1 = new Column("surname", RingManagerGUIRes.userListSurname, 100, delegate(object item)
			                         {
			                         		// Every column accessor casts its item to User, so
			                         		// only User objects may be added to listControlUsers.
			                         		return ((User)item).Surname;
			                         });
			Column Col2 = new Column("firstname", RingManagerGUIRes.userListName, 100, delegate(object item) { return ((User)item).Name; });
			Column Col3 = new Column("phone", RingManagerGUIRes.userListPhone, 100, delegate(object item) { return ((User)item).Phone; });
			Column Col4 = new Column("group", RingManagerGUIRes.userListGroup, 70, delegate(object item) { return ((User)item).Group;});
			// Shows the expired or unexpired text based on the Expired flag.
			Column Col5 = new Column("expired", RingManagerGUIRes.userListExpired, 100, delegate(object item) { if( ((User)item).Expired ) return RingManagerGUIRes.expired; else return RingManagerGUIRes.unexpired; });
			// Only New, Unmodified and Modified get a label; any other state shows an empty cell.
			Column Col6 = new Column("state", RingManagerGUIRes.userListState, 80, delegate(object item) { if( ((User)item).UserState == UserState.New) return RingManagerGUIRes.stateNew; else if( ((User)item).UserState == UserState.Unmodified) return RingManagerGUIRes.stateUnmodified; else if ( ((User)item).UserState == UserState.Modified) return RingManagerGUIRes.stateModified; else return ""; });
			// The time part is dropped and the date is formatted as a short date in the current
			// culture.
			Column Col7 = new Column("expDate", RingManagerGUIRes.userListExpirationdDate, 110, delegate(object item) { DateTime d = ((User)item).ExpirationDate; d=d.Date; return d.ToShortDateString(); });
			Column Col8 = new Column("enabled", RingManagerGUIRes.userListEnabled, 70, delegate(object item) { if( ((User)item).Enabled ) return RingManagerGUIRes.enabled; else return RingManagerGUIRes.disabled; });
			Column Col9 = new Column("notes", RingManagerGUIRes.userListNotes, 110, delegate(object item) { return ((User)item).Notes; });
			
			// Setup the GroupItem accessor
			Col4.GroupItemAccessor = delegate(object item) { return ((User)item).Group; };
			
			// Setup column font color accessor
			Col1.ColumnItemFontColorAccessor = new ColumnColorAccessor(setUserColor);
			// All nine columns share setUserColor, so a user's whole row has one colour.
			Col2.ColumnItemFontColorAccessor = new ColumnColorAccessor(setUserColor);
			Col3.ColumnItemFontColorAccessor = new ColumnColorAccessor(setUserColor);
			Col4.ColumnItemFontColorAccessor = new ColumnColorAccessor(setUserColor);
			Col5.ColumnItemFontColorAccessor = new ColumnColorAccessor(setUserColor);
			Col6.ColumnItemFontColorAccessor = new ColumnColorAccessor(setUserColor);
			Col7.ColumnItemFontColorAccessor = new ColumnColorAccessor(setUserColor);
			Col8.ColumnItemFontColorAccessor = new ColumnColorAccessor(setUserColor);
			Col9.ColumnItemFontColorAccessor = new ColumnColorAccessor(setUserColor);
			
			// Rows are first sorted by surname, ascending.
			Col1.SortOrder = SortOrder.Ascending;
			listControlUsers.Columns.Add(Col1);
			listControlUsers.Columns.Add(Col2);
			listControlUsers.Columns.Add(Col3);
			listControlUsers.Columns.Add(Col4);
			listControlUsers.Columns.Add(Col5);
			// Columns are added in a different order from their creation: expiration date and
			// enabled come before state.
			listControlUsers.Columns.Add(Col7);
			listControlUsers.Columns.Add(Col8);
			listControlUsers.Columns.Add(Col6);
			listControlUsers.Columns.Add(Col9);
			// Users start grouped by the group column. The advanced-grouping menu is unchecked to
			// match the hidden customize section.
			listControlUsers.Columns.GroupedItems.Add(Col4);
			advancedUserGroupingToolStripMenuItem.Checked = false;
			listControlUsers.ShowCustomizeSection = false;
			listControlUsers.ShowHeaderSection = true;
	
			// Wire up for the select change event
			listControlUsers.SelectedItems.DataChanged += new SelectedItemsCollection.DataChangedHandler(this.SelectedItems_DataChanged);

			// Texts used when the list shows how many items a group holds.
			listControlUsers.GroupSectionTextPlural=RingManagerGUIRes.elements;
			listControlUsers.GroupSectionTextSingular=RingManagerGUIRes.element;
		}
		
		// Function to set the font color for SuperListControl items
		private Color setUserColor(Object item)
		{
			// Expired takes precedence: an expired user is gray even when enabled. Otherwise
			// enabled users are green and disabled ones red.
			if( ((User)item).Expired) return Color.Gray;
			else if( ((User)item).Enabled ) return Color.Green;
			else if( !((User)item).Enabled ) return Color.Red;
			else return Color.Black;
		}
		
		/// <summary>
		/// Rebuilds the whole list from phoneBook.UserList. The four cancelled states are skipped,
		/// so cancelled users stay in the phone book but are hidden and not counted.
		/// </summary>
		public void PopulateUserListControl()
		{
			// Cleared first so that repeated calls do not add the same users twice.
			listControlUsers.Items.Clear();
			
			// iUsersCount counts visible users only; buttonAddUser_Click checks it against the
			// phone book capacity.
			iUsersCount=0;
			
			foreach (User u in phoneBook.UserList)
			{
				if (   (u.UserState!=UserState.CancelledPermanently)
				    && (u.UserState!=UserState.CancelledFromNew)
				    && (u.UserState!=UserState.CancelledFromModified)
				    && (u.UserState!=UserState.CancelledFromUnmodified) )
				{
					listControlUsers.Items.Add(u);
					iUsersCount++;
				}
			}
			
			// The count label and the synchro panel are refreshed after each rebuild.
			lbUserCount.Text = String.Format(RingManagerGUIRes.userCountStr,iUsersCount);
			
			refreshSynchroPanelUsers();
		}
		
	    // Function to trace the selection changes in listControlUsers
	    private void SelectedItems_DataChanged(Object sender, SelectedItemsChangedEventArgs e)
	    {
	        // Diagnostic output only; it changes no state.
	        Debug.WriteLine(String.Format("Selection event {0}", e.ChangeType));
	        foreach (RowIdentifier item in e.Items)
	        {
	            string text;
	            // A row with no GroupColumns is a plain user row; otherwise it is a group header.
	            if (item.GroupColumns.Length == 0)
	            {
	                text = String.Format("\tSelection row item: {0}", item.Items[0]);
	            }
	            else
	            {
	                text = String.Format("\tSelection group item:");
	                // The header text joins the group value of each grouped column with "->". For
	                // example, values A and B give "\tSelection group item:A->B".
	                for (int i = 0; i < listControlUsers.Columns.GroupedItems.Count; i++)
	                {
	                    if (i > 0)
	                    {
	                        text += "->";
	                    }
	                    text += listControlUsers.Columns.GroupedItems[i].GroupItemAccessor(item.Items[0]);
	                }
	            }
	            // Trace output is emitted when TRACE is defined, while the Debug line above only
	            // appears in debug builds.
	            Trace.WriteLine(text);
	        }
	    }
		
		void listControlUsers_DoubleClick(object sender, System.EventArgs e)
	    {
	    	// Any selection is enough here; ModifyUser then edits the first selected row.
	    	int numSelected = listControlUsers.SelectedItems.Count;
	    	if (numSelected > 0)
	    	{
	    		ModifyUser();
	    		// The list is rebuilt after ModifyUser, because an edit that keeps the same phone
	    		// number does not rebuild it itself.
	    		PopulateUserListControl();
			}
			else
			{
				MessageBox.Show(RingManagerGUIRes.mbSelectUserToModify,RingManagerGUIRes.warning,MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
			}
	    }

		private void ModifyUser()
		{
			// Items[0] of the first selected row is the User shown in it.
			User old_u = (User)listControlUsers.SelectedItems[0].Items[0];
			// The dialog edits a copy, so cancelling leaves the listed user unchanged.
			User new_user = new User(old_u.Phone,old_u.Group,old_u.Name,old_u.Surname,old_u.Notes,old_u.UserState,old_u.ExpirationDate,old_u.Enabled);
			UserForm uf = new UserForm(new_user,phoneBook,modemSettings);
			uf.Activate();
			uf.ShowDialog(this);
			if(uf.DialogResult==System.Windows.Forms.DialogResult.OK)
			{
				// A changed phone number is handled apart from a plain edit. ModifyUserPhone is
				// called with old and new numbers before ModifyUser receives the copy.
				if (old_u.Phone!=new_user.Phone)
				{
					try
					{
						phoneBook.ModifyUserPhone(old_u.Phone,new_user.Phone);
						phoneBook.ModifyUser(new_user);
						PopulateUserListControl();
						bRingFileModified=true;
						if(strRelativeRingFileName!="")this.Text = ProductLabel.managerSWName+" - "+ProductLabel.productName+" by "+ProductLabel.company+" - "+strRelativeRingFileName+"*";
					}
					catch (PhoneBook.UserArgumentException)
					{
						MessageBox.Show(RingManagerGUIRes.mbUserAlreadyPresent,RingManagerGUIRes.error,MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
						
				}
				else
				{
					// With the phone unchanged the copy is applied directly; the caller rebuilds
					// the list.
					phoneBook.ModifyUser(new_user);
					// refresh synchro panel
					refreshSynchroPanelUsers();
					bRingFileModified=true;
					if(strRelativeRingFileName!="")this.Text = ProductLabel.managerSWName+" - "+ProductLabel.productName+" by "+ProductLabel.company+" - "+strRelativeRingFileName+"*";
				}
			}
		}

		void buttonAddUser_Click(object sender, System.EventArgs e)
		{
			// The limit is checked against visible users only. For example, if
			// MaxUserNumberInPhonebook users are listed, adding is refused before the dialog
			// opens.
			if(iUsersCount>=PhoneBook.MaxUserNumberInPhonebook)
			{
				MessageBox.Show(String.Format(RingManagerGUIRes.mbPbCapacityReachedStr,PhoneBook.MaxUserNumberInPhonebook),RingManagerGUIRes.warning,MessageBoxButtons.OK,MessageBoxIcon.Error);
				return;
			}
			else
			{
				// A blank, disabled user in state New, with today's date as its expiration, for
				// UserForm to fill in.
				User u = new User("","","","","",
		                          UserState.New,
		                          DateTime.Now,
		                          false
		                         );
				UserForm uf = new UserForm(u,phoneBook,modemSettings);
				uf.Activate();
				uf.ShowDialog(this);
				if(uf.DialogResult==DialogResult.OK)
				{
					try
					{
						// If AddUser throws UserArgumentException, none of the count, flag or list
						// updates that follow in this block run.
						phoneBook.AddUser(u);
						
						iUsersCount++;
						lbUserCount.Text = String.Format(RingManagerGUIRes.userCountStr,iUsersCount);
						bRingFileModified=true;
						if(strRelativeRingFileName!="")this.Text = ProductLabel.managerSWName+" - "+ProductLabel.productName+" by "+ProductLabel.company+" - "+strRelativeRingFileName+"*";
						
						// The new user is appended to the control instead of rebuilding the whole
						// list.
						listControlUsers.Items.Add(u);
						
						refreshSynchroPanelUsers();
					}
					catch (PhoneBook.UserArgumentException)
					{
						MessageBox.Show(RingManagerGUIRes.mbUserAlreadyPresent,RingManagerGUIRes.error,MessageBoxButtons.OK,MessageBoxIcon.Error);
					}

				}
			}
		}
		
		
        // Disable/Enable Customize panel
		void advancedUserGroupingToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Toggles the customize section, which holds the grouping controls. Either way the
			// address book tab is brought forward so the change is visible.
			if(advancedUserGroupingToolStripMenuItem.Checked)
			{
				advancedUserGroupingToolStripMenuItem.Checked = false;
				listControlUsers.ShowCustomizeSection = false;
				Ring_tabControl.SelectedTab = tP_address_book;
			}
			else
			{
			   	advancedUserGroupingToolStripMenuItem.Checked = true;
				listControlUsers.ShowCustomizeSection = true;
				Ring_tabControl.SelectedTab = tP_address_book;
			}
		}
		
		void buttonFindUser_Click(object sender, System.EventArgs e)
		{
			// FindUserForm receives this form and is shown modally.
			FindUserForm fuf = new FindUserForm(this);
			fuf.ShowDialog(this);
		}
		
		
		void listControlUsers_KeyDown(object sender, KeyEventArgs e)
		{
			// The Delete key takes the same path as the remove button.
			if (e.KeyCode==Keys.Delete)
			{
				RemoveUser();
			}
		}
		
		/// <summary>
		/// Handles three cases: no selection gives a warning, a single selection must be a user
		/// row, and a multiple selection removes only the user rows in it.
		/// </summary>
		private void RemoveUser()
		{
			int numSelected = listControlUsers.SelectedItems.Count;
			if(numSelected==0)
			{
				MessageBox.Show(RingManagerGUIRes.mbSelectUserToCancel,RingManagerGUIRes.warning,MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
			}
			else if (numSelected == 1)
			{
				// A selected group header is refused with the same message as an empty selection.
				if(listControlUsers.SelectedItems[0].GroupColumns.Length==0)
				{
					DialogResult dialogResult = MessageBox.Show(RingManagerGUIRes.usrDeleteQst,RingManagerGUIRes.warning,MessageBoxButtons.YesNo,MessageBoxIcon.Question);
					if(dialogResult == DialogResult.Yes)
					{
						User selectedUser = (User)listControlUsers.SelectedItems[0].Items[0];
						// The user is removed from the phone book first, then from the control,
						// and the visible count is decreased.
						phoneBook.RemoveUser(selectedUser);
						listControlUsers.Items.Remove(selectedUser);
						iUsersCount--;
						bRingFileModified=true;
						refreshSynchroPanelUsers();
						if(strRelativeRingFileName!="")this.Text = ProductLabel.managerSWName+" - "+ProductLabel.productName+" by "+ProductLabel.company+" - "+strRelativeRingFileName+"*";
					}
					//else nothing
				}
				else
					MessageBox.Show(RingManagerGUIRes.mbSelectUserToCancel,RingManagerGUIRes.warning,MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
			}
			else if (numSelected > 1)
			{
				SelectedItemsCollection oldSelection = listControlUsers.SelectedItems;
				// The selection is copied to an array, and the loop works from that copy while
				// items are removed from the control.
				RowIdentifier[] selArray = oldSelection.ToArray();
				DialogResult dialogResult = MessageBox.Show(RingManagerGUIRes.mbConfirmDelete,RingManagerGUIRes.warning,MessageBoxButtons.YesNo,MessageBoxIcon.Question);
				if(dialogResult == DialogResult.Yes)
				{
					for(int i=0;i < numSelected ;i++)
					{
						// Group header rows in the selection are skipped; only user rows are
						// removed and counted.
						if (selArray[i].GroupColumns.Length==0)
						{
							User selectedUser = (User)selArray[i].Items[0];
							phoneBook.RemoveUser(selectedUser);
							listControlUsers.Items.Remove(selectedUser);
							iUsersCount--;
						}
					}
					// After confirmation the file is marked modified even if every selected row
					// was a header.
					refreshSynchroPanelUsers();
					bRingFileModified=true;
					if(strRelativeRingFileName!="")this.Text = ProductLabel.managerSWName+" - "+ProductLabel.productName+" by "+ProductLabel.company+" - "+strRelativeRingFileName+"*";
				}
				//else nothing
			}
			
			// The count label is refreshed on every path, including a refused or declined
			// deletion.
			lbUserCount.Text = String.Format(RingManagerGUIRes.userCountStr,iUsersCount);
		}
		
		void buttonRemoveUser_Click(object sender, System.EventArgs e)
		{
			RemoveUser();
		}
		// Gruppi
		
		//***************************************************//
		//
		//
		//
		//                  GESTIONE GRUPPI
		//
		//
		//
		//******************************************************//
		

		private void InizializeGroupListControl() 
		{
			// Setup the columns
			Column Col1 = new Column("name", RingManagerGUIRes.grpListName, 100, delegate(object item)
			{
					// Every group column accessor casts its item to Group.
					return ((Group)item).GroupName;
			});
			// Only New, Unmodified and Modified get a label; other states show an empty cell.
			Column Col2 = new Column("state", RingManagerGUIRes.grpListState, 80, delegate(object item) { if( ((Group)item).GroupState == GroupState.New ) return RingManagerGUIRes.stateNew; else if( ((Group)item).GroupState == GroupState.Unmodified ) return RingManagerGUIRes.stateUnmodified; else if (((Group)item).GroupState == GroupState.Modified) return RingManagerGUIRes.stateModified; else return "";});
			// Time part is dropped; the date is shown as a short date.
			Column Col3 = new Column("expDate", RingManagerGUIRes.grpListExpDate, 110, delegate(object item) { DateTime d = ((Group)item).ExpirationDate; d=d.Date; return d.ToShortDateString();});
			Column Col4 = new Column("expired", RingManagerGUIRes.grpListExpired, 100, delegate(object item) { if( ((Group)item).Expired ) return RingManagerGUIRes.expired; else return RingManagerGUIRes.unexpired;});
			Column Col5 = new Column("enabled", RingManagerGUIRes.grpListEnabled, 70, delegate(object item) { if( ((Group)item).Enabled ) return RingManagerGUIRes.enabled; else return RingManagerGUIRes.disabled; });
			// Shows the group's PinGate value as it is.
			Column Col6 = new Column("pin", RingManagerGUIRes.grpListPin, 130, delegate(object item) { return ((Group)item).PinGate; });
	
			// Setup column font color accessor
			Col1.ColumnItemFontColorAccessor = new ColumnColorAccessor(setGroupColor);
			// All six columns share setGroupColor.
			Col2.ColumnItemFontColorAccessor = new ColumnColorAccessor(setGroupColor);
			Col3.ColumnItemFontColorAccessor = new ColumnColorAccessor(setGroupColor);
			Col4.ColumnItemFontColorAccessor = new ColumnColorAccessor(setGroupColor);
			Col5.ColumnItemFontColorAccessor = new ColumnColorAccessor(setGroupColor);
			Col6.ColumnItemFontColorAccessor = new ColumnColorAccessor(setGroupColor);
			
			// Groups are sorted by name. Columns are added as name, enabled, expiration date,
			// expired, state and PIN, and no grouping column is set.
			Col1.SortOrder = SortOrder.Ascending;
			listControlGroups.Columns.Add(Col1);
			listControlGroups.Columns.Add(Col5);
			listControlGroups.Columns.Add(Col3);
			listControlGroups.Columns.Add(Col4);
			listControlGroups.Columns.Add(Col2);
			listControlGroups.Columns.Add(Col6);
				
			listControlGroups.ShowCustomizeSection = false;
			listControlGroups.ShowHeaderSection = true;

			listControlGroups.GroupSectionTextPlural=RingManagerGUIRes.elements;
			listControlGroups.GroupSectionTextSingular=RingManagerGUIRes.element;
		}
		
		// Function to set the font color for SuperListControl items
		private Color setGroupColor(Object item)
		{
			// Same rule as for users: expired groups are gray whatever Enabled says, otherwise
			// green when enabled and red when not.
			if( ((Group)item).Expired) return Color.Gray;
			else if( ((Group)item).Enabled ) return Color.Green;
			else if( !((Group)item).Enabled ) return Color.Red;
			else return Color.Black;
		}

		/// <summary>
		/// Rebuilds the group list from phoneBook.GroupList, hiding the four cancelled states.
		/// iGroupsCount counts visible groups only.
		/// </summary>
		private void PopulateGroupListControl()
		{
			listControlGroups.Items.Clear();
			
			iGroupsCount=0;
			
			foreach (Group g in phoneBook.GroupList)
			{
				if (   (g.GroupState!=GroupState.CancelledPermanently)
				    && (g.GroupState!=GroupState.CancelledFromNew)
				    && (g.GroupState!=GroupState.CancelledFromModified)
				    && (g.GroupState!=GroupState.CancelledFromUnmodified) )
				{
					listControlGroups.Items.Add(g);
					iGroupsCount++;
				}
			}
			lbGrpCount.Text = String.Format(RingManagerGUIRes.groupCountStr, iGroupsCount);

			refreshSynchroPanelGroups();
		}
		
		void listControlGroups_DoubleClick(object sender, System.EventArgs e)
		{
			// Unlike the user double-click, nothing is rebuilt here, because ModifyGroup rebuilds
			// the list itself.
			int numSelected = listControlGroups.SelectedItems.Count;
			if(numSelected>0)
			{
				ModifyGroup();
			}
			else
			{
				MessageBox.Show(RingManagerGUIRes.modGrpSelectMsg,RingManagerGUIRes.warning,MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
			}
		}
		
		private void ModifyGroup()
		{
			int i;
			
			
			// The first selected row's group is the one edited.
			Group oldGrp = (Group)listControlGroups.SelectedItems[0].Items[0];
			
			// Both arrays are overwritten by the out parameters of get_scheduled_time below.
			DateTime[] inf_hour = new DateTime[7];
			DateTime[] sup_hour = new DateTime[7];
			
			//Copio Gruppo;
			oldGrp.get_scheduled_time(out inf_hour, out sup_hour);
			// The dialog edits a copy built from the old group's fields, so cancelling changes
			// nothing.
			Group new_grp = new Group(oldGrp.GroupName,oldGrp.ExpirationDate,inf_hour,sup_hour,oldGrp.EnabledMonths,oldGrp.PinGate,oldGrp.Enabled);
			
			// The four indexed schedules, 0 to 3, are copied as well, since the constructor takes
			// only the first pair of arrays.
			for (i=0;i<4;i++)
			{
				oldGrp.get_scheduled_time(i,out inf_hour, out sup_hour);
				new_grp.set_scheduled_time(i,inf_hour, sup_hour);
			}
			
			bool bV2_2_or_greater = false;
			// Controllers at or above MultiHoursControllerVersion, compared with CompareTo, make
			// GroupForm run with its flag set to true.
			if (modemSettings.SwControllerVersion.CompareTo(ModemSettings.MultiHoursControllerVersion)>=0)
				bV2_2_or_greater=true;
			
			GroupForm uf = new GroupForm(new_grp,phoneBook,bV2_2_or_greater);
			// Help requests raised by the dialog are forwarded to groupForm_ContactHelpPressed.
			uf.ContactHelpPressed +=new System.EventHandler(this.groupForm_ContactHelpPressed);
			uf.Activate();
			uf.ShowDialog(this);
			if(uf.DialogResult==System.Windows.Forms.DialogResult.OK)
			{
				// A changed name goes through RenameGroup before ModifyGroup. Both lists are
				// rebuilt because users show their group name.
				if (oldGrp.GroupName!=new_grp.GroupName)
				{
					try
					{
						phoneBook.RenameGroup(oldGrp.GroupName,new_grp.GroupName); // rinomina tutti i gruppi in tutti gli utenti
						phoneBook.ModifyGroup(new_grp); // crea il nuovo gruppo (visto che si tratta ddi un nome diverso) col nuovo nome
						PopulateGroupListControl();
						PopulateUserListControl();
						bRingFileModified=true;
						PopulateGroupListControl();
						refreshSynchroPanelGroups();
						if(strRelativeRingFileName!="")this.Text = ProductLabel.managerSWName+" - "+ProductLabel.productName+" by "+ProductLabel.company+" - "+strRelativeRingFileName+"*";
					}
					catch (PhoneBook.GroupArgumentException)
					{
						MessageBox.Show(RingManagerGUIRes.grpAlreadyPresent,RingManagerGUIRes.error,MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
				}
				else
				{
					// With the name unchanged the copy is applied and only the group list is
					// rebuilt.
					phoneBook.ModifyGroup(new_grp);
					bRingFileModified=true;
					PopulateGroupListControl();
					refreshSynchroPanelGroups();
					if(strRelativeRingFileName!="")this.Text = ProductLabel.managerSWName+" - "+ProductLabel.productName+" by "+ProductLabel.company+" - "+strRelativeRingFileName+"*";
				}
			}
		}

		
		void listControlGroups_KeyDown(object sender, KeyEventArgs e)
		{
			// The Delete key calls RemoveGroup for the group list.
			if (e.KeyCode==Keys.Delete)
			{
				RemoveGroup();
			}
		}
	}		
}
