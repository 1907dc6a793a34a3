using System;
using System.Drawing;
using System.Drawing.Text;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Windows.Forms;
using RingManagerCore;
using BinaryComponents.SuperList;

namespace RingManagerGUI
{
	public partial class RingManager_MainForm : System.Windows.Forms.Form
	{

		#region Interface Methods
		private void InitDisplayPhonebook()
		{
			// Add all users to the ListControl
			listControlUsers.Items.Clear();
			PopulateUserListControl();

			// Add all user groups to the ListControl
			listControlGroups.Items.Clear();
			PopulateGroupListControl();

            // Initialize modem setting window
            InitModemSettings();

			// Initialize 
			bRingFileModified=false;
			// The title shows the file name only when one is set. Other methods add "*" to mark
			// unsaved changes, and this method clears it.
			if(strRelativeRingFileName!="")
				this.Text=ProductLabel.managerSWName + " - " + ProductLabel.productName+ " by " + ProductLabel.company + " - " + strRelativeRingFileName;
			else
				this.Text=ProductLabel.managerSWName + " - " + ProductLabel.productName+ " by " + ProductLabel.company;
		}

		private void refreshPhonebook()
		{
			// Unlike InitDisplayPhonebook, this only reloads both lists. It leaves the modified
			// flag and the title unchanged.
			listControlUsers.Items.Clear();
			listControlGroups.Items.Clear();
			PopulateUserListControl();
			PopulateGroupListControl();
		}
		#endregion //Interface Methods

		#region Action On Groups
		// this func is called when clicked on delete grp button and contxt Rem btn
#region Remove Group
		void RemoveGroup()
		{
			//Implement the 'Delete' action
			int groups = listControlGroups.SelectedItems.Count;
			if (groups == 0)
				MessageBox.Show(RingManagerGUIRes.delGrpSelectMsg, RingManagerGUIRes.warning , MessageBoxButtons.OK, MessageBoxIcon.Warning);
			else if (groups == 1) 
			{
				MessageBox.Show(RingManagerGUIRes.delGrpMsg, RingManagerGUIRes.warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				// Only real rows are acted on. A SuperList group header row has GroupColumns, and
				// its Items are not a single Ring Group.
				if (listControlGroups.SelectedItems[0].GroupColumns.Length == 0) 
				{
					// The default group can never be removed. Every user can always fall back to
					// it, as "move in default" relies on.
					if (((Group)listControlGroups.SelectedItems[0].Items[0]).GroupName==PhoneBook.DefaultGroupName)
					{
						MessageBox.Show(RingManagerGUIRes.delDefaultGrpMsg ,RingManagerGUIRes.warning, MessageBoxButtons.OK, MessageBoxIcon.Stop);
					}
					else
					{
						DialogResult r = MessageBox.Show(RingManagerGUIRes.delGrpQst, RingManagerGUIRes.warning, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
						if (r == DialogResult.Yes) 
						{
							Group g = (Group) listControlGroups.SelectedItems[0].Items[0];
							phoneBook.RemoveGroup(g);
							// iGroupsCount is kept by hand in step with phoneBook, so it drops
							// only after RemoveGroup succeeds. The add path checks it against
							// MaxGroupNumberInPhonebook.
							iGroupsCount--;
							listControlGroups.Items.Remove(g);
							// in the user grp list, up date the grp name
							listControlUsers.Items.Clear();
							// Users of the removed group show a changed group name, so the user
							// list is rebuilt, not just refreshed in place.
							PopulateUserListControl();
							//refurbish the phonebook groups wiht new path and new group
							refreshSynchroPanelGroups();
							refreshSynchroPanelUsers();

							// Mark the phonebook as modified
							bRingFileModified = true;
							if(strRelativeRingFileName!="")
								this.Text=ProductLabel.managerSWName + " - " + ProductLabel.productName+ " by " + ProductLabel.company + " - " + strRelativeRingFileName + "*";
						}
					}
				}
				else
					MessageBox.Show(RingManagerGUIRes.delGrpSelectMsg, RingManagerGUIRes.warning,   MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			else if (groups > 1) 
			{
				MessageBox.Show(RingManagerGUIRes.delGrpMsg, RingManagerGUIRes.warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				// in SuperList there are groups and then items
				//SuperList group is not Ring group!!
				SelectedItemsCollection items = listControlGroups.SelectedItems;
				// The selection is copied to an array first, because removing groups from the list
				// changes the live selection collection while the loop runs.
				RowIdentifier[] RItems = items.ToArray();
			    for (int g = 0; g < groups; g++) 
					if (RItems[g].GroupColumns.Length == 0) 
					{
						Group grp = (Group) RItems[g].Items[0];
						if (grp.GroupName==PhoneBook.DefaultGroupName)
						{
							MessageBox.Show(RingManagerGUIRes.delDefaultGrpMsg + PhoneBook.DefaultGroupName,RingManagerGUIRes.error , MessageBoxButtons.OK , MessageBoxIcon.Stop);
						}
						else
						{
							// With several groups selected, each group is confirmed on its own, so
							// the user can keep some and delete others.
							DialogResult r = MessageBox.Show(RingManagerGUIRes.delGrpQstnoMark+grp.GroupName+"?",RingManagerGUIRes.warning ,  MessageBoxButtons.YesNo , MessageBoxIcon.Question);
							if (r == DialogResult.Yes) 
							{
								phoneBook.RemoveGroup(grp);
								iGroupsCount--;
								listControlGroups.Items.Remove(grp);
								// in the user grp list, up date the grp name
								listControlUsers.Items.Clear();
								PopulateUserListControl();
								//refurbish the phonebook groups wiht new path and new group
								refreshSynchroPanelGroups();
								refreshSynchroPanelUsers();
								// Mark the phonebook as modified
								bRingFileModified = true;
								if(strRelativeRingFileName!="")
									this.Text=ProductLabel.managerSWName + " - " + ProductLabel.productName+ " by " + ProductLabel.company + " - " + strRelativeRingFileName + "*";
							}
						}

					}
			}
			
			// The counter label is updated after every branch, including when nothing was removed.
			lbGrpCount.Text=string.Format(RingManagerGUIRes.groupCountStr,iGroupsCount);
		}

#endregion //Remove Group
		//this func is called when clicked on the delete grp on right menu
		private void buttonRemoveGroup_Click(object sender, System.EventArgs e)
		{
			RemoveGroup();
		}
		
		
        /// <summary>
        /// Manage add group dialog box.
        /// </summary>
		private void buttonAddGroup_Click(object sender, System.EventArgs e)
		{
			
			// Verify that no more groups can be introduced
			if (iGroupsCount>=PhoneBook.MaxGroupNumberInPhonebook) 
			{
				// Adding stops once the count reaches the phonebook maximum. This keeps
				// iGroupsCount at or below MaxGroupNumberInPhonebook.
				MessageBox.Show(String.Format(RingManagerGUIRes.mbGrpCapacityReachedStr,PhoneBook.MaxGroupNumberInPhonebook),  RingManagerGUIRes.warning , MessageBoxButtons.OK , MessageBoxIcon.Stop);
				return;
			}

			// The group starts with an empty name, and GroupForm fills it in place. The phonebook
			// is touched only if the dialog returns OK.
			Group g = new Group("");
            bool v2_2 = false;
            // The version is compared as a string: any controller version equal to or above
            // "2.2.0" turns on the v2_2 mode passed to the group dialog.
            if (!(modemSettings.SwControllerVersion.CompareTo(ModemSettings.MultiHoursControllerVersion) < 0))
                v2_2 = true;
			GroupForm gf = new GroupForm(g,phoneBook,v2_2);
			gf.ContactHelpPressed+=new System.EventHandler(groupForm_ContactHelpPressed);
			gf.Activate();
			gf.ShowDialog(this);

			if (gf.DialogResult == DialogResult.OK) 
			{
				try 
				{
			
					// AddGroup throws GroupArgumentException for a group already present. The
					// count, title and list are updated only after it succeeds, so a duplicate
					// leaves them unchanged.
					phoneBook.AddGroup(g);
					iGroupsCount++;

					lbGrpCount.Text=string.Format(RingManagerGUIRes.groupCountStr,iGroupsCount);

					bRingFileModified = true;
					if(strRelativeRingFileName!="")
						this.Text=ProductLabel.managerSWName + " - " + ProductLabel.productName+ " by " + ProductLabel.company + " - " + strRelativeRingFileName + "*";
				
					// The row is added directly, not through a full repopulate, so the existing
					// group rows and their state are kept.
					listControlGroups.Items.Add(g);
					//refurbish the phonebook groups wiht new path and new group
					refreshSynchroPanelGroups();
				}
				catch (PhoneBook.GroupArgumentException)
				{
					MessageBox.Show( RingManagerGUIRes.grpAlreadyPresent, RingManagerGUIRes.error , MessageBoxButtons.OK , MessageBoxIcon.Stop);
				}
			}
			else
			{
			}


		}

		#endregion //Action On Groups

		#region Action On Logs
		private void PopulateLogListControl()
		{
			listControlLogs.Items.Clear();

			// Log user names are filled from the phonebook before display, so logs show the names
			// current at the time of import.
			modemLogList.PopulateLogsWithName(phoneBook);

			foreach (ModemLog l in modemLogList.LogList) 
			{
				listControlLogs.Items.Add(l);
			}
		}

		private void InizializeLogListControl()
		{
			Column colDate = new Column("date", RingManagerGUIRes.logListDate, 200, new ColumnItemValueAccessor(delegate(object item) {return ((ModemLog)item).LogDate;}));
			Column colPhone = new Column("phone", RingManagerGUIRes.logListPhone, 100, new ColumnItemValueAccessor(delegate(object item) {return ((ModemLog)item).LogPhone;}));
			Column colName = new Column("name", RingManagerGUIRes.logListName, 100, new ColumnItemValueAccessor(delegate(object item) {return ((ModemLog) item).LogUserName;}));
			// The type text merges RingAccess and SmsAccess into one "access" label, and EXT_OUT1
			// and EXT_OUT2 into one "control" label. Any other type shows as unknown.
			Column colType = new Column("type", RingManagerGUIRes.logListType, 100, new ColumnItemValueAccessor(delegate(object item) {
																													 if (((ModemLog) item).LogType == LogType.RingAccess || ((ModemLog) item).LogType == LogType.SmsAccess)
																														 return RingManagerGUIRes.logTypeAccess;
																													 else if (((ModemLog) item).LogType == LogType.Programming)
																														 return RingManagerGUIRes.logTypeProgramming;
																													 else if (((ModemLog) item).LogType == LogType.EXT_OUT2 || ((ModemLog) item).LogType == LogType.EXT_OUT1)
																														return RingManagerGUIRes.logTypeControl;
																													 else if (((ModemLog) item).LogType == LogType.Drin)
																													 	return RingManagerGUIRes.logTypeDrin;
																													 else if (((ModemLog) item).LogType == LogType.Input)
																													 	return RingManagerGUIRes.logTypeInput;
																													 else
																														return RingManagerGUIRes.unkwnown;}));
			Column colDescription = new Column("description", RingManagerGUIRes.logListDescription, 300, new ColumnItemValueAccessor(delegate(object item) {return ((ModemLog)item).Description;}));
			// The grouping accessor must return the same text as the display accessor. If they
			// differ, the group headers would not match the Type column.
			colType.GroupItemAccessor = new ColumnItemValueAccessor(delegate(object item) {
														if (((ModemLog) item).LogType == LogType.RingAccess || ((ModemLog) item).LogType == LogType.SmsAccess)
															return RingManagerGUIRes.logTypeAccess;
														else if (((ModemLog) item).LogType == LogType.Programming)
															return RingManagerGUIRes.logTypeProgramming;
														else if (((ModemLog) item).LogType == LogType.EXT_OUT2 || ((ModemLog) item).LogType == LogType.EXT_OUT1)
															return RingManagerGUIRes.logTypeControl;
														else if (((ModemLog) item).LogType == LogType.Drin)
															return RingManagerGUIRes.logTypeDrin;
														else if (((ModemLog) item).LogType == LogType.Input)
															return RingManagerGUIRes.logTypeInput;
														else
															return RingManagerGUIRes.unkwnown;} );

			// The Name column gets no colour accessor, so it keeps the default colour.
			colDate.ColumnItemFontColorAccessor=new ColumnColorAccessor(setLogColor);
			colPhone.ColumnItemFontColorAccessor=new ColumnColorAccessor(setLogColor);
			colType.ColumnItemFontColorAccessor=new ColumnColorAccessor(setLogColor);
			colDescription.ColumnItemFontColorAccessor = new ColumnColorAccessor(setLogColor);

			listControlLogs.Columns.Add(colDate);
			listControlLogs.Columns.Add(colPhone);
			listControlLogs.Columns.Add(colName);
			listControlLogs.Columns.Add(colType);
			listControlLogs.Columns.Add(colDescription);
	
			// Group by type
			listControlLogs.Columns.GroupedItems.Add(colType);
			// The menu check mark starts unchecked to match ShowCustomizeSection=false. The click
			// handler toggles both together.
			advancedLogGroupingToolStripMenuItem.Checked = false;
			listControlLogs.ShowCustomizeSection=false;
			listControlLogs.ShowHeaderSection=true;
		 
			listControlLogs.GroupSectionTextPlural = RingManagerGUIRes.elements;
			listControlLogs.GroupSectionTextSingular = RingManagerGUIRes.element;
			
		}
		/// <summary>
		/// RingAccess logs are drawn in black. Every other log type, including unknown ones,
		/// is drawn in blue.
		/// </summary>
		private Color setLogColor(object item)
		{
			if (((ModemLog)item).LogType == LogType.RingAccess)
				return Color.Black;
			else
				return Color.Blue;
		}

		private void advancedLogGroupingToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			if (advancedLogGroupingToolStripMenuItem.Checked)
			{
				advancedLogGroupingToolStripMenuItem.Checked=false;
				listControlLogs.ShowCustomizeSection=false;
				// force to go on the 'Log' tabs because a column display / hide changes the layout
				Ring_tabControl.SelectedTab = tpLog;
			}
			else
			{	
				advancedLogGroupingToolStripMenuItem.Checked=true;
				listControlLogs.ShowCustomizeSection=true;
				// force to go on the 'Log' tabs because a column display / hide changes the layout
				Ring_tabControl.SelectedTab = tpLog;
			}
		}

		private void ButtonImportLogsFromModemClick(object sender, System.EventArgs e)
		{
			// The log tab is shown first so the imported logs are visible when the progress form
			// closes.
			Ring_tabControl.SelectedTab = tpLog;
			
			DialogResult result = MessageBox.Show(RingManagerGUIRes.LongOperationWarning, ProductLabel.productName, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);

			if(result ==DialogResult.Cancel)
			{
				return;
			}
			
			// A false result means no import is started, and the current logs are left as they
			// are.
			bool connected = modemCheckAndConnect();
			
			// We can continue 
			if (connected == true)
			{
				// Before doing anything, clear the log list
				modemLogList.LogList.Clear();
				
				// Launch a background thread
				bgWorkerSerial = new BackgroundWorker();
				// A new worker is created for each import, so handlers from an earlier operation
				// are never attached twice.
				bgWorkerSerial.DoWork+= new DoWorkEventHandler(bgWorkerImportLogs);
				bgWorkerSerial.RunWorkerCompleted+= new RunWorkerCompletedEventHandler(bgWorkerSerial_Completed);

				// Initialize progress form
				progress = new FormProgress(RingManagerGUIRes.importLog,10,FormProgress.ProgressActionType.ImportLogs,true);
				progress.CancelOperation += new FormProgress.OnCancelOperation(this.cancelAndDisconnect);

				// Start
				bgWorkerSerial.RunWorkerAsync();
				// ShowDialog blocks until the progress form closes. The log list and
				// actionCanceled are read only after this point.
				progress.ShowDialog();
				
				if (actionCanceled == false) 
				{
					// Populate list control
					PopulateLogListControl();
					// A successful import with at least one log marks the logs as not yet
					// exported. An empty import leaves bExportedLogs unchanged.
					if (modemLogList.LogList.Count > 0)
						bExportedLogs = false;
				}
				else
					disconnectModem();
			}
			else
			{//modemCheckAndConnect returns false
			}
		}

		/// <summary>
		/// This runs on the worker thread. It must not touch controls, only the modem controller
		/// and the log list.
		/// </summary>
		private void bgWorkerImportLogs(object sender, DoWorkEventArgs e)
		{
			
			// The flag is reset at the start of each run, so a cancel from an earlier operation
			// does not stop this one from being displayed.
			actionCanceled = false;
			
			// Call the modem controller to import the logs
			modemController.ImportLogs(modemLogList);
		
		}

		private void btnLogList_Click(object sender, System.EventArgs e)
		{
			//Check if the modem is connected 
			bool connected = modemCheckAndConnect();
			if (connected == true)
			{
				//If no logs are importet yet, let's see the available logs, getting the log file names
				if(!logListAvailable)
				{
					// Before doing anything, clear the log list
					modemLogList.LogList.Clear();
					// The visible log list is emptied before fetching names, so old logs are not
					// shown beside the new date list.
					PopulateLogListControl();	
				
					// Launch a background thread
					bgWorkerSerial = new BackgroundWorker();
					bgWorkerSerial.DoWork+= new DoWorkEventHandler(bgWorkerImportLogList);
					bgWorkerSerial.RunWorkerCompleted+= new RunWorkerCompletedEventHandler(bgWorkerSerial_Completed);

					// Initialize progress form
					progress = new FormProgress(RingManagerGUIRes.importAvailLog,10,FormProgress.ProgressActionType.ImportLogs,true);
					progress.CancelOperation += new FormProgress.OnCancelOperation(this.cancelAndDisconnect);

					// Start
					bgWorkerSerial.RunWorkerAsync();
					progress.ShowDialog();
				
					if (actionCanceled == false) 
					{
						cblLogList.Items.Clear();
						foreach (string s in availableLogs)
						{//delete the .log extension and add the year format
						// Only names containing ".log" are listed. The extension is removed and
						// "20" is put in front, so "ab.log" is shown as "20ab".
						if(s.Contains(".log"))
						cblLogList.Items.Add("20" +s.Replace(".log", "")); 
						}
						btnLogList.Text = RingManagerGUIRes.importSelLogs;
						logListAvailable = true;
					}
					// disconnect in case of canceling
					else
						disconnectModem();	
				}
				else//in this case we have the list so we have to open it and ask what to import
				{
					DialogResult result = MessageBox.Show(RingManagerGUIRes.LongOperationWarning, ProductLabel.productName, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);

					if(result ==DialogResult.Cancel)
					{
						return;
					}
					// Before doing anything, clear the log list
					modemLogList.LogList.Clear(); 

					// The array always has one entry per checked date. With nothing checked, an
					// empty array is passed to the import.
					logsToImport = new string[cblLogList.CheckedItems.Count];
					for(int i = 0 ; i < cblLogList.CheckedItems.Count; i++ )
					{//drop the first 2 digits of the year, the import log will add them again
						string s =(cblLogList.CheckedItems[i]).ToString();
						// The two characters added for display are removed again, so the name sent
						// to the modem matches the one it listed.
						logsToImport[i] = s.Substring(2);
					}
					// Launch a background thread
					bgWorkerSerial = new BackgroundWorker();
					bgWorkerSerial.DoWork+= new DoWorkEventHandler(bgWorkerImportSelected);
					bgWorkerSerial.RunWorkerCompleted+= new RunWorkerCompletedEventHandler(bgWorkerSerial_Completed);

					// Initialize progress form
					progress = new FormProgress(RingManagerGUIRes.importSelLogsDone,10,FormProgress.ProgressActionType.ImportLogs,true);
					progress.CancelOperation += new FormProgress.OnCancelOperation(this.cancelAndDisconnect);
					// Start
					bgWorkerSerial.RunWorkerAsync();
					progress.ShowDialog();

					if (actionCanceled == false) 
					{
						btnLogList.Text = RingManagerGUIRes.logViewDates;
						// After a completed import the button goes back to its first state, so the
						// next click fetches a fresh date list.
						logListAvailable = false;
						cblLogList.Items.Clear();
						PopulateLogListControl();
						if (modemLogList.LogList.Count > 0)
							bExportedLogs = false;
					}
					// disconnect in case of canceling
					else
						disconnectModem();									
				}	
			}
			else
			{
			}
		}

		private void bgWorkerImportSelected(object sender, DoWorkEventArgs e)
		{
			availableLogs = new StringCollection();
			actionCanceled = false;
			
			// Call the modem controller to import the selected logs
			((modemController as SerialModemController)).ImportSelectedLogs(modemLogList,logsToImport);
		}

		private void bgWorkerImportLogList(object sender, DoWorkEventArgs e)
		{
			// A fresh collection is created on each run, so names from an earlier listing are
			// never shown again.
			availableLogs = new StringCollection();
			
			actionCanceled = false;
			// Call the modem controller to get the available log list
			((modemController as SerialModemController)).ImportLogList(availableLogs);
		}
		private bool exportLogToCsv()
		{

			// Settings are reloaded so the dialog opens in the latest saved default folder.
			ringSettings.Reload();
			strPath=ringSettings.DefaultFolder;
			// Previous path
			saveFileDialogCsv.InitialDirectory= strPath; 

			if(saveFileDialogCsv.ShowDialog() != DialogResult.Cancel)
			{

				//get the path of the file
				sFileCsvName = saveFileDialogCsv.FileName;
				//to split the name of the file
				int i = sFileCsvName.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
				// Substring(i) keeps the backslash, and the next line removes it, leaving only the
				// file name for the message.
				string temp = sFileCsvName.Substring(i);
				string shortName = temp.Substring(1);

				bool fileSaved = modemLogList.SaveToCSV(sFileCsvName);

				if(fileSaved)
				{
					MessageBox.Show(String.Format(RingManagerGUIRes.logExportMsg,shortName), ProductLabel.productName, MessageBoxButtons.OK, MessageBoxIcon.Information);
					// bExportedLogs is set only when the file was really saved. A failed save
					// keeps the logs marked as not exported.
					bExportedLogs = true;
					return true;
				}
				else
				{
					MessageBox.Show(RingManagerGUIRes.fileSavingError ,RingManagerGUIRes.warning , MessageBoxButtons.OK , MessageBoxIcon.Stop);
					return false;
				}
			}
			else
				return false;		
		}
		private void exportLogToCsvToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // Export is offered only when logs are loaded, so an empty CSV is never written.
            if(modemLogList.LogList.Count> 0)
			{
			exportLogToCsv();
			
			}
			else
			{
				MessageBox.Show(RingManagerGUIRes.logExpErr ,RingManagerGUIRes.warning , MessageBoxButtons.OK , MessageBoxIcon.Information);
			}
		}

		#endregion //Action On Logs

		#region Action On User
		
        //this func is called when clicked on delete user on right menu and context rem btn
		private void deleteToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			//Implement the 'Delete' action
			//if the source of the event was a the user list
			if (Ring_contextMenuStrip.SourceControl == listControlUsers)
			{
				int users = listControlUsers.SelectedItems.Count;
				//If there are elements 
				if (users > 0)
				{
					//create and show a message box
					//depending on the number of selected elements
					DialogResult r;
					if (users == 1) 
						r = MessageBox.Show(RingManagerGUIRes.usrDelSelUserQst , RingManagerGUIRes.warning  , MessageBoxButtons.YesNo,MessageBoxIcon.Question);
					else
						r = MessageBox.Show(RingManagerGUIRes.usrDelSelUsersQst , RingManagerGUIRes.warning  , MessageBoxButtons.YesNo,MessageBoxIcon.Question);
					//if YES selected delete the users selected
					if (r == DialogResult.Yes) 
					{
						SelectedItemsCollection items = listControlUsers.SelectedItems;
						RowIdentifier[] RItems = items.ToArray();
						// Rows that are SuperList group headers are skipped. Only User rows are
						// removed from the phonebook.
						for (int u = 0; u < users; u++)
							//ignore the group
							if (RItems[u].GroupColumns.Length == 0) 
							{
								//cast the items to delte into RM user type and remove it from phone book
								User user = (User) RItems[u].Items[0];
								phoneBook.RemoveUser(user);

							}
						//refresh the view
						listControlUsers.Items.Clear();
						PopulateUserListControl();
						bRingFileModified = true;
						if(strRelativeRingFileName!="")
							this.Text=ProductLabel.managerSWName + " - " + ProductLabel.productName+ " by " + ProductLabel.company + " - " + strRelativeRingFileName + "*";
					}
				}
				else 
				{
					MessageBox.Show(RingManagerGUIRes.noUsrSel, RingManagerGUIRes.warning  , MessageBoxButtons.OK , MessageBoxIcon.Warning);
				}
			}
				//if the source of the event was a the group list
			else if (Ring_contextMenuStrip.SourceControl == listControlGroups)
			{
				int groups = listControlGroups.SelectedItems.Count;
				//if there are groups to delete
				if (groups > 0) 
				{
					DialogResult r;
					//create and show a message box
					//depending on the number of selected elements
					if (groups == 1)
						r = MessageBox.Show(RingManagerGUIRes.grpDelSelGrpQst , RingManagerGUIRes.warning ,  MessageBoxButtons.YesNo,MessageBoxIcon.Question);
					else
						r = MessageBox.Show(RingManagerGUIRes.grpDelSelGrpsQst , RingManagerGUIRes.warning ,  MessageBoxButtons.YesNo,MessageBoxIcon.Question);

					//if the messge box is accepted
					if (r == DialogResult.Yes) 
					{
						SelectedItemsCollection items = listControlGroups.SelectedItems;
						RowIdentifier[] RItems = items.ToArray();
						for (int g = 0; g < groups; g++) 
						{
							Group grp = (Group) RItems[g].Items[0];
							// The default group can never be removed, as in RemoveGroup().
							if (grp.GroupName == PhoneBook.DefaultGroupName)
								MessageBox.Show(RingManagerGUIRes.delDefaultGrpMsg, RingManagerGUIRes.warning, MessageBoxButtons.OK, MessageBoxIcon.Stop);
							else
								phoneBook.RemoveGroup(grp);
						}
						// Both lists are rebuilt, because removing a group also changes the group
						// shown for its users.
						listControlGroups.Items.Clear();
						PopulateGroupListControl();
						listControlUsers.Items.Clear();
						PopulateUserListControl();
						bRingFileModified = true;
						if(strRelativeRingFileName!="")
							this.Text=ProductLabel.managerSWName + " - " + ProductLabel.productName+ " by " + ProductLabel.company + " - " + strRelativeRingFileName + "*";
						
					}
				}
				else 
				{
					MessageBox.Show(RingManagerGUIRes.noGrpSel, RingManagerGUIRes.warning , MessageBoxButtons.OK , MessageBoxIcon.Warning);
				}
			}
		}

		

		private void modifyToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			//Implement the 'Modify' action
			if (Ring_contextMenuStrip.SourceControl == listControlUsers){
				if ((listControlUsers.SelectedItems.Count != 0)) 
					ModifyUser();
				else {
					MessageBox.Show( RingManagerGUIRes.noUsrSel, RingManagerGUIRes.warning , MessageBoxButtons.OK , MessageBoxIcon.Warning);
				}
			}
			else if (Ring_contextMenuStrip.SourceControl == listControlGroups){
				if ((listControlGroups.SelectedItems.Count != 0)) 
					ModifyGroup();
				else {
					MessageBox.Show( RingManagerGUIRes.noGrpSel, RingManagerGUIRes.warning , MessageBoxButtons.OK , MessageBoxIcon.Warning);
				}
			}
		}

		private void moveInDefaultToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			if (Ring_contextMenuStrip.SourceControl == listControlUsers)
			{
				if (listControlUsers.SelectedItems.Count != 0) 
				{
					int users = listControlUsers.SelectedItems.Count;
					SelectedItemsCollection items = listControlUsers.SelectedItems;
					RowIdentifier[] RItems = items.ToArray();
					for (int u = 0; u < users; u++)
						//ignore the group
						if (RItems[u].GroupColumns.Length == 0) 
						{
							//cast the items to move into RM user type and move them to the default group
							User user = (User) RItems[u].Items[0];
							// Users are moved by changing their group name only. The Group objects
							// themselves are not changed.
							user.Group = PhoneBook.DefaultGroupName;       		
						}
					//refresh the view
					PopulateUserListControl();
					bRingFileModified = true;
					if(strRelativeRingFileName!="")
						this.Text=ProductLabel.managerSWName + " - " + ProductLabel.productName+ " by " + ProductLabel.company + " - " + strRelativeRingFileName + "*";
					
				}
				else 
				{
					MessageBox.Show(RingManagerGUIRes.noUsrSel, RingManagerGUIRes.warning , MessageBoxButtons.OK , MessageBoxIcon.Warning);
				}
			}
			
		}

		private void MoveToGroup_OnClick(object sender, System.EventArgs e)
		{
			// Group names are matched without regard to case, using the group name stored in the
			// menu item's Tag.
			string temp = (sender as ToolStripMenuItem).Tag.ToString().ToLower();
			foreach (Group group in phoneBook.GroupList) 
			{
				if (temp == group.GroupName.ToLower()) 
				{
					string groupName = group.GroupName;
					if (listControlUsers.SelectedItems.Count != 0) 
					{
						int users = listControlUsers.SelectedItems.Count;
						SelectedItemsCollection items = listControlUsers.SelectedItems;
						RowIdentifier[] RItems = items.ToArray();
						for (int u = 0; u < users; u++)
							//ignore the group
							if (RItems[u].GroupColumns.Length == 0) 
							{
								User user = (User) RItems[u].Items[0];
								user.Group = groupName;
							}
						PopulateUserListControl();
						bRingFileModified = true;
						if(strRelativeRingFileName!="")
							this.Text=ProductLabel.managerSWName + " - " + ProductLabel.productName+ " by " + ProductLabel.company + " - " + strRelativeRingFileName + "*";
						
					}
				}
			}
		}

		private void PopulateUserContextMenu()
		{
			Ring_contextMenuStrip.Items.Clear();
			Ring_contextMenuStrip.Items.Add (modifyToolStripMenuItem);
			Ring_contextMenuStrip.Items.Add (deleteToolStripMenuItem);
			Ring_contextMenuStrip.Items.Add (moveInDefaultToolStripMenuItem);

			foreach (Group group in phoneBook.GroupList) 
			{
				// The default group, groups in the SPEEDCALL, WAP or BYPASS state and removed
				// (recycle bin) groups are never offered as move targets.
				if (group.GroupName.ToLower() != PhoneBook.DefaultGroupName.ToLower()) 
				{
					string groupName = group.GroupName;
					if (group.GroupState != GroupState.SPEEDCALL && group.GroupState != GroupState.WAP && group.GroupState != GroupState.BYPASS
					    && group.GroupState != GroupState.CancelledFromNew && group.GroupState != GroupState.CancelledFromModified
					    && group.GroupState != GroupState.CancelledFromUnmodified && group.GroupState != GroupState.CancelledPermanently) 
					{
						ToolStripItem tempTool = Ring_contextMenuStrip.Items.Add(String.Format(RingManagerGUIRes.moveToGrp,groupName), RingManagerGUIRes.redo_16, new EventHandler(MoveToGroup_OnClick));
						// The Tag keeps the exact group name, because the menu text is a formatted
						// label.
						tempTool.Tag = groupName;
					}
				}
			}
		}
		
		/// <summary>
		/// The menu is rebuilt every time it opens, so the move targets always follow the current
		/// group list.
		/// </summary>
		private void Ring_contextMenuStrip_Opening(object sender, CancelEventArgs e)
		{
			// Dynamically create the context menu for user, group lists.
			if (Ring_contextMenuStrip.SourceControl == listControlUsers)
			{
				PopulateUserContextMenu();
			}
			else if (Ring_contextMenuStrip.SourceControl == listControlGroups)
			{
				Ring_contextMenuStrip.Items.Clear();
				Ring_contextMenuStrip.Items.Add (modifyToolStripMenuItem);
				Ring_contextMenuStrip.Items.Add (deleteToolStripMenuItem);
			}
		}
		#endregion //Action On User

		#region Recycle Bin Actions
		private void pbRecycleBin_Click(object sender, System.EventArgs e)
		{
			// The recycle bin is given the current counts so it can check capacity before
			// restoring items.
			RecycleBinForm rbf = new RecycleBinForm(phoneBook, iUsersCount, iGroupsCount);
			rbf.Activate();
			rbf.ShowDialog(this);

			// Refresh the lists when something has been restored
			if (rbf.Restored)
			{
				listControlUsers.Items.Clear();
				PopulateUserListControl();
				listControlGroups.Items.Clear();
				PopulateGroupListControl();

				// Mark the phonebook as modified
				bRingFileModified = true;
				if(strRelativeRingFileName!="")
					this.Text=ProductLabel.managerSWName + " - " + ProductLabel.productName+ " by " + ProductLabel.company + " - " + strRelativeRingFileName + "*";
			}
		}
		#endregion //Recycle Bin Actions

		#region Print Actions
		private void printToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Document name is the ring file name without its extension
			if(strRelativeRingFileName!="")
				strName=strRelativeRingFileName.Substring(0, strRelativeRingFileName.Length - 5);
			else
				strName="";

			// The saved page and printer settings are applied before the dialog opens, so it shows
			// them as the defaults.
			printDocument.DefaultPageSettings = pageSettings;
			printDocument.PrinterSettings = printerSettings;

			if (printDialog.ShowDialog() == DialogResult.OK)
			{
				try
				{
					printDocument.PrinterSettings = printDialog.PrinterSettings;
					printDocument.DocumentName = strName;
					// The text to print is built just before Print, so it reflects the lists at
					// the moment of printing.
					CreateListString();
					printDocument.Print();
				}
				catch (Exception ex)
				{
					MessageBox.Show(RingManagerGUIRes.printFailedMsq + ex.ToString());
				}
			}
		}
		#endregion //Print Actions
    }
}
