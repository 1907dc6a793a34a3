/*
 * Manages the life of the ring file and the modem tasks run from the menus: new, open, save, save
 * as, reloading the current or last file, phonebook import from Excel or CSV, CSV export, PIN
 * change, setting the modem clock and formatting the modem. Most of the state is shared through
 * form fields. strRingFileName holds the full path, or "" for an untitled session, and
 * strRelativeRingFileName and strPath are the name and folder split from it. bRingFileModified
 * marks unsaved edits, and phoneBook and modemSettings hold the data, while ringSettings persists
 * the default folder and last file. Commands that replace the data first offer to export unsaved
 * logs, then call VerifyAndSaveModemSettingsData, then offer to save before anything is discarded.
 * SaveRingFile writes when a name is set and otherwise falls to SaveRingFileAs, and modem work
 * runs on a BackgroundWorker while a modal FormProgress blocks the window.
 */
using System;
using System.Resources;
using System.Threading;
using System.Xml.Serialization;
using System.Xml.XPath;
using System.Drawing.Printing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Drawing2D;
using System.Net.Sockets;


using RingManagerCore;
using Synchronization = RingManagerCore.Synchronization;

namespace RingManagerGUI
{
	/// <summary>
	/// Description of MainForm.
	/// </summary>
	public partial class RingManager_MainForm : Form
	{
		/// <summary>
		/// Imports a phonebook from a spreadsheet or CSV file, either replacing or extending the
		/// current one. In append mode the file is read into a separate PhoneBook, compared with
		/// the current one in MODE_ADD, and shown in ComparePhonebookForm; phoneBook is replaced by
		/// the merged book only when the review returns OK. In replace or first-import mode the
		/// file is read straight into phoneBook with no review. Any exception from reading,
		/// comparing or merging ends in the cannot-open warning.
		/// </summary>
		void importPhonebookFromCsvExcelToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ringSettings.Reload();
			// Settings are reloaded first so the dialog opens in the folder last saved to disk,
			// not a value cached in memory.
			strPath = ringSettings.DefaultFolder;
		
			openFileDialogCsvExcel.InitialDirectory = strPath;
			
			// Stays false when no file is named and nothing is modified, so the import then goes
			// straight into the current phonebook without asking.
			bool bAppendToPhoneBook = false;
			
			// The append-or-replace question is asked only when there is something to lose: a
			// named file or unsaved edits.
			if (strRingFileName != "" || bRingFileModified)
			{
				DialogResult dlgResult1 = System.Windows.Forms.MessageBox.Show(RingManagerGUIRes.mbPhonebookAppend, RingManagerGUIRes.warning, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (dlgResult1 == DialogResult.No)
				{
					// A named, modified file is offered a plain save, and an untitled, modified
					// session is offered Save As. A named but unmodified file gets no prompt,
					// since the disk already holds its data.
					if (strRingFileName != "" && bRingFileModified)
					{
						DialogResult dlgResult = MessageBox.Show(RingManagerGUIRes.mbSaveToFile + strRelativeRingFileName + "?", ProductLabel.productName, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
		
						if (dlgResult == DialogResult.Yes)
						{
							SaveRingFile();
							MessageBox.Show (String.Format(RingManagerGUIRes.mbConfirmSave, strRelativeRingFileName), ProductLabel.productName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						}
					}
					else if (bRingFileModified)
					{
						DialogResult dlgResult = MessageBox.Show(RingManagerGUIRes.mbNewFile, ProductLabel.productName, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
		
						if (dlgResult == DialogResult.Yes)
						{
							SaveRingFileAs();
						}	
					}
					
					// The phonebook is replaced whatever the save answer was, so declining the
					// save discards the edits.
					phoneBook = new PhoneBook();
					// The modem settings are reset through InitModemSettings rather than by
					// creating a new ModemSettings object here.
					this.InitModemSettings();
					
					// Clearing the names makes the session untitled, so a later save has to go
					// through Save As.
					strRingFileName = "";
					strRelativeRingFileName = "";
					this.Text = ProductLabel.managerSWName + " - " + ProductLabel.productName + " by " + ProductLabel.company;
					
				}
				else
				{
					bAppendToPhoneBook = true;
				}
			}
			
			
			// If the dialog is cancelled after the user chose to replace, the phonebook has
			// already been cleared and is not restored; the lists then show it cleared.
			if (openFileDialogCsvExcel.ShowDialog() != DialogResult.Cancel)
			{
				strImportFileName = openFileDialogCsvExcel.FileName;
				try
				{
					// FileDialog.FilterIndex is 1-based: filter 1 is read as Excel and filter 2 as
					// CSV.
					if (openFileDialogCsvExcel.FilterIndex == 1)
				     { //excel
						 
						if(bAppendToPhoneBook==true)
						{
							// Reading into a separate book leaves phoneBook untouched until the
							// user accepts the merge.
							PhoneBook newPhonebook = new PhoneBook ();
							
							// The handler is attached before the import call so that it is in
							// place while the file is read.
							newPhonebook.newGroupCreated += new PhoneBook.OnNewGroupsCreatedFromImport(phonebook_OnNewGroupsCreatedFromImport);
							
							newPhonebook.ImportFromExcelFile(strImportFileName);
							
							
							Synchronization.Synchronization synchro = new Synchronization.Synchronization();
							
							// newImportedGroups is passed by reference, so the comparison can
							// update the text that the group message below shows.
							Synchronization.CompareResult compareResult = synchro.ComparePhoneBooksFromFile (phoneBook, newPhonebook, Synchronization.Mode.MODE_ADD, ref newImportedGroups);
							DataTable joinedUsersTable = compareResult.GetUserTableFile();
							DataTable joinedGroupsTable = compareResult.GetGroupTableFile();
							
							
							// The form receives both the comparison result and the joined user and
							// group tables taken from it.
							ComparePhonebookForm compareForm = new ComparePhonebookForm (compareResult);
							compareForm.UserTable = joinedUsersTable;
							compareForm.GroupTable = joinedGroupsTable;
							
							DialogResult dlgResult = compareForm.ShowDialog();
							
							// Only OK adopts the merge. Any other result returns at once, before
							// the lists are rebuilt or the file is marked modified, so phoneBook
							// is as it was.
							if (dlgResult==DialogResult.OK)
							{
								
								
								// phoneBook now refers to a new merged book, and newPhonebook is
								// dropped.
								phoneBook = synchro.GenerateMergedPhoneBookFromFile(compareResult);
								
								
								
								// The resource text holds literal backslash-n pairs; Replace turns
								// them into real newlines before newImportedGroups is put into
								// {0}.
								string groupMsg = String.Format (RingManagerGUIRes.mbNewGroups.Replace("\\n","\n"), newImportedGroups);
								
								// The group message appears only when the import reported at least
								// one new group.
								if (!string.IsNullOrEmpty(newImportedGroups))
								{
									MessageBox.Show(groupMsg, RingManagerGUIRes.mbImportFromFile, MessageBoxButtons.OK);
								}
								

							}
							else
							{
								return;
							}
						}
						else
						{
						
						
							phoneBook.newGroupCreated += new PhoneBook.OnNewGroupsCreatedFromImport(phonebook_OnNewGroupsCreatedFromImport);
						
							// Without append mode the rows go directly into the live phonebook,
							// with no review step to back out of.
							phoneBook.ImportFromExcelFile(strImportFileName);
							
							string groupMsg = String.Format (RingManagerGUIRes.mbNewGroups.Replace("\\n","\n"), newImportedGroups);
							
							if (!string.IsNullOrEmpty(newImportedGroups))
							{
								MessageBox.Show(groupMsg, RingManagerGUIRes.mbImportFromFile, MessageBoxButtons.OK);
							}
							
							
							
						}
				     } 
					else if (openFileDialogCsvExcel.FilterIndex == 2)
				   	  {
						
						
						// The CSV branch repeats the Excel branch, differing only in calling
						// ImportFromCSV.
						if (bAppendToPhoneBook == true)
						{
							PhoneBook newPhonebook = new PhoneBook ();
							
							newPhonebook.newGroupCreated += new PhoneBook.OnNewGroupsCreatedFromImport(phonebook_OnNewGroupsCreatedFromImport);
							
							
							newPhonebook.ImportFromCSV(strImportFileName);
							
							
							Synchronization.Synchronization synchro = new Synchronization.Synchronization();
							
							Synchronization.CompareResult compareResult = synchro.ComparePhoneBooksFromFile (phoneBook, newPhonebook, Synchronization.Mode.MODE_ADD, ref newImportedGroups);
							DataTable joinedUsersTable = compareResult.GetUserTableFile();
							DataTable joinedGroupsTable = compareResult.GetGroupTableFile();
							
							
							ComparePhonebookForm compareForm = new ComparePhonebookForm (compareResult);
							compareForm.UserTable = joinedUsersTable;
							compareForm.GroupTable = joinedGroupsTable;
							
							DialogResult dlgResult = compareForm.ShowDialog();
							
							if (dlgResult==DialogResult.OK)
							{
								
								
								phoneBook = synchro.GenerateMergedPhoneBookFromFile(compareResult);
								
								
								
								string groupMsg = String.Format (RingManagerGUIRes.mbNewGroups.Replace("\\n","\n"), newImportedGroups);
								
								if (!string.IsNullOrEmpty(newImportedGroups))
								{
									MessageBox.Show(groupMsg, RingManagerGUIRes.mbImportFromFile, MessageBoxButtons.OK);
								}
								
							}
							else
							{
								return;
							}
							
							
							
						}
						else
						{
						
						
							phoneBook.newGroupCreated += new PhoneBook.OnNewGroupsCreatedFromImport(phonebook_OnNewGroupsCreatedFromImport);
						
						
							phoneBook.ImportFromCSV(strImportFileName);
							
							string groupMsg = String.Format (RingManagerGUIRes.mbNewGroups.Replace("\\n","\n"), newImportedGroups);
							
							if (!string.IsNullOrEmpty(newImportedGroups))
								MessageBox.Show(groupMsg, RingManagerGUIRes.mbImportFromFile, MessageBoxButtons.OK);
							
						}			      
						
				      }
					
					// Lists are rebuilt and the file is marked modified; a cancelled merge review has
					// returned above.
					PopulateGroupListControl();
					PopulateUserListControl();
					// Set on every completed import, including the first import into an untitled
					// session.
					bRingFileModified = true;
					
					// The asterisk appears only for a named file; an untitled title has no name to
					// mark.
					if (strRelativeRingFileName != "")
						this.Text = ProductLabel.managerSWName + " - " + ProductLabel.productName + " by " + ProductLabel.company + " - " + strRelativeRingFileName + "*";
					
				}
				catch
				{
					// On this path the lists are not rebuilt and the modified flag is not set.
					MessageBox.Show(RingManagerGUIRes.mbImpossibleToOpenFile, RingManagerGUIRes.warning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
				
			}
			else
			{
				// Cancelling the dialog still refreshes the lists, so they show the phonebook as
				// it now is, which the replace choice may already have emptied.
				strImportFileName = "";
				PopulateGroupListControl();
				PopulateUserListControl();
			}
		}

		/// <summary>
		/// Connects through modemCheckAndConnect and, on OK, stores the new PIN and validity in
		/// modemSettings, marks the file modified, then writes both to the modem as the PIN and
		/// VALIDITY settings.
		/// </summary>
		void cambiaPasswordToolStripMenuItem_Click(object sender, EventArgs e)
		{
			bool bModemConnected = modemCheckAndConnect();
			
			if (bModemConnected == true)
			{
		
				// The dialog is seeded with the current PIN and validity from modemSettings.
				PasswordChangeForm changeForm = new PasswordChangeForm(this.modemSettings.Pin, this.modemSettings.PinValidity);
				
				// A PUK entered in the dialog is passed to the form's pinForm_pukInserted handler.
				changeForm.pukInserted += new PinForm.OnPukInserted(pinForm_pukInserted);

				
				DialogResult dlgResult = changeForm.ShowDialog();
				
				if (dlgResult == DialogResult.OK)
				{
					// The values go into modemSettings before they are sent to the modem, so the
					// ring file records them even if the modem write fails.
					this.modemSettings.Pin = changeForm.NewPIN;
					this.modemSettings.PinValidity = changeForm.PinValidity;
					
					bRingFileModified = true;
					
					
					if (strRelativeRingFileName != "")
						this.Text = ProductLabel.managerSWName + " - " + ProductLabel.productName + " by " + ProductLabel.company + " - " + strRelativeRingFileName + "*";
					
					(modemController as SerialModemController).setSetting("PIN", this.modemSettings.Pin);
					(modemController as SerialModemController).setSetting("VALIDITY", this.modemSettings.PinValidity.ToString());
				}
			}
		}
		
		/// <summary>
		/// Starts an empty session. The order is: deal with unsaved logs (Cancel aborts), commit
		/// pending settings edits, offer to save, ask for the controller type, then rebuild
		/// modemSettings and phoneBook and refresh the display.
		/// </summary>
		void newToolStripButton_Click(object sender, EventArgs e)
		{
			
			System.Windows.Forms.DialogResult dlgResult;
				
			//first we check if there are logs in memory and maybe save it to file
			if (listControlLogs.Items.Count > 0 && bExportedLogs == false)
			{
				// Yes exports the logs and clears them, No clears them without export, and Cancel
				// abandons the whole New command before anything changes. Both the visible list
				// and modemLogList are cleared so the two stay in step.
				dlgResult = System.Windows.Forms.MessageBox.Show(RingManagerGUIRes.mbExportAccess, RingManagerGUIRes.warning, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
			
				if (dlgResult == DialogResult.Yes)
				{
					exportLogToCsv();
					listControlLogs.Items.Clear();
					modemLogList.LogList.Clear();
				}
				else if (dlgResult == DialogResult.No)
				{
					listControlLogs.Items.Clear();
					modemLogList.LogList.Clear();
				}
				else if (dlgResult == DialogResult.Cancel)
				{
					return;
				}
			}			
			// Pending settings edits are committed before the save prompt, so a save includes
			// them.
			VerifyAndSaveModemSettingsData();
			
			if (strRingFileName != "")
			{
				if (bRingFileModified)
				{
					dlgResult = MessageBox.Show(RingManagerGUIRes.mbSaveToFile + strRelativeRingFileName + "?", ProductLabel.productName, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
					
					if (dlgResult == DialogResult.Yes)
					{
						SaveRingFile();
					}
				}
			
				// Only the named-file path clears the lists here. The untitled path relies on
				// InitDisplayPhonebook at the end.
				listControlUsers.Items.Clear();
				listControlGroups.Items.Clear();
				
				lvAuthorizedPhone.BeginUpdate();
				lvAuthorizedPhone.Items.Clear();
				lvAuthorizedPhone.EndUpdate();
				
				
			}
			else if (bRingFileModified)
			{
				dlgResult = MessageBox.Show(RingManagerGUIRes.mbSaveToNewFile, ProductLabel.productName, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);

				if (dlgResult == DialogResult.Yes)
				{
					SaveRingFileAs();
				}
			}
			
			// The dialog's DialogResult is not checked; only VersionSelected is read below.
			VersionSelect versionSelectDialog = new VersionSelect();
			versionSelectDialog.ShowDialog();
			
			strRingFileName = "";
			
			this.Text = ProductLabel.managerSWName + " - " + ProductLabel.productName + " by " + ProductLabel.company;
			strPath = "";

			modemSettings = new ModemSettings();
			
			// "TC65" selects controller version "3.3.6". Any other value, including null when
			// nothing was chosen, selects "4.1.0".
			if (versionSelectDialog.VersionSelected == "TC65")
			{
				modemSettings.SwControllerVersion = "3.3.6";
			}
			else
			{
				modemSettings.SwControllerVersion = "4.1.0";
			}
			
			phoneBook = new PhoneBook();
			
			
			
			// The flags are cleared only after the save prompts, so the new empty session does not
			// count as modified.
			bRingFileModified = false;

			strRingFileName = "";
			
			strRelativeRingFileName = "";

			
			
			InitDisplayPhonebook();
			
			
		}
		
		
		/// <summary>
		/// Asks for a target path and saves there. It returns false only when the dialog is
		/// cancelled, and the closing handler uses that to keep the window open.
		/// </summary>
		private bool SaveRingFileAs()
		{
			
			ringSettings.Reload();
			strPath = ringSettings.DefaultFolder;
		
			saveFileDialog.InitialDirectory = strPath;
			
			if (saveFileDialog.ShowDialog() != DialogResult.Cancel)
			{
				strRingFileName = saveFileDialog.FileName;
				
				// LastIndexOf is -1 when the path has no directory separator, and Substring(-1) then
				// throws; dialog file names always carry a directory, so the split relies on that.
				int indexToSlash = strRingFileName.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
				// Example: "C:\Rings\site.xml" has its last separator at index 8, so
				// slashSubString is "\site.xml" (9 chars), the relative name is "site.xml", and
				// strPath is the first 17-9=8 chars, "C:\Rings", with no trailing separator.
				string slashSubString = strRingFileName.Substring(indexToSlash);
				strRelativeRingFileName = slashSubString.Substring(1);
				strPath = saveFileDialog.FileName.Substring(0, saveFileDialog.FileName.Length - slashSubString.Length);
				
				
				
				// The folder and full path are saved to settings, so the next dialog opens here
				// and LoadLastRingFile can find the file.
				ringSettings.DefaultFolder = strPath;
				ringSettings.LastRingFileName = strRingFileName;
				ringSettings.Save();
				
				if (strRelativeRingFileName != "")
					this.Text = ProductLabel.managerSWName + " - " + ProductLabel.productName + " by " + ProductLabel.company + " - " + strRelativeRingFileName;
				else
					this.Text = ProductLabel.managerSWName + " - " + ProductLabel.productName + " by " + ProductLabel.company;
				
				
				// strRingFileName is now set, so SaveRingFile writes directly instead of coming
				// back here.
				SaveRingFile();
				
		
				// The confirmation is shown once SaveRingFile has returned; with a name set it
				// returns true unless Export throws.
				string msg = string.Format(RingManagerGUIRes.mbConfirmSave, strRelativeRingFileName);
				System.Windows.Forms.MessageBox.Show(msg, ProductLabel.productName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
				
				return true;
			}
			else
				return false;
		
		}
		
		/// <summary>
		/// Binds the form to the given path and loads it into a fresh phonebook. The names, title
		/// and persisted settings are updated before the import, so LastRingFileName points at the
		/// file even if reading it fails. A failed read leaves an empty untitled session and a
		/// warning.
		/// </summary>
		private void OpenRingFile(string strFileNameRing)
		{
			strRingFileName = strFileNameRing;
			
			// The path must contain a directory separator; with none, Substring(-1) throws before any state
			// is reset, and callers catch that as a failed open.
			int indexToSlash = strRingFileName.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
			string slashSubString = strRingFileName.Substring(indexToSlash);
			strRelativeRingFileName = slashSubString.Substring(1);
			
			if (strRelativeRingFileName != "")
				this.Text = ProductLabel.managerSWName + " - " + ProductLabel.productName + " by " + ProductLabel.company + " - " + strRelativeRingFileName;
			else
				this.Text = ProductLabel.managerSWName + " - " + ProductLabel.productName + " by " + ProductLabel.company;
			
			// Same split as in SaveRingFileAs: the folder is the full path minus the separator and
			// name.
			strPath =	strFileNameRing.Substring(0, strFileNameRing.Length - slashSubString.Length);
			
			
			ringSettings.DefaultFolder = strPath;
			ringSettings.LastRingFileName = strRingFileName;
			ringSettings.Save();
			
			
			if (strRingFileName != "")
			{
				try
				{
					xmlInterface = new XML_modem_interface();
					
					phoneBook = new PhoneBook();
						
					// Import fills the phonebook that is passed in and replaces modemSettings
					// through the out parameter.
					xmlInterface.Import(phoneBook, out modemSettings, strRingFileName);
					
					InitDisplayPhonebook();
				}
				catch
				{
					// The form falls back to an empty untitled session, so nothing half-read stays
					// bound to the failed file and can be saved over it.
					strRingFileName = "";
					strRelativeRingFileName = "";
					phoneBook = new PhoneBook();
					modemSettings = new ModemSettings();
					InitDisplayPhonebook();
					MessageBox.Show(RingManagerGUIRes.mbImpossibleToOpenFile, RingManagerGUIRes.warning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
				
			}
		}
		
		/// <summary>
		/// Opens another ring file. It handles unsaved logs (Cancel aborts), commits pending
		/// settings edits, offers to save, drops a live modem connection, and then either opens the
		/// chosen file or, on cancel, rereads the current one. The synchronization panels are
		/// refreshed at the end on every path that gets there.
		/// </summary>
		void openToolStripMenuItem_Click(object sender, EventArgs e)
		{
			//first we check if there are logs in memory and maybe save it to file
			if (listControlLogs.Items.Count > 0 && bExportedLogs == false)
			{
				DialogResult dlgResult = System.Windows.Forms.MessageBox.Show(RingManagerGUIRes.mbExportAccess, RingManagerGUIRes.warning, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
			
				if (dlgResult == DialogResult.Yes)
				{
					exportLogToCsv();
					listControlLogs.Items.Clear();
					modemLogList.LogList.Clear();
				}
				else if (dlgResult == DialogResult.No)
				{
					listControlLogs.Items.Clear();
					modemLogList.LogList.Clear();
				}
				else if (dlgResult == DialogResult.Cancel)
				{
					return;
				}
			}
			
			ringSettings.Reload();
			strPath = ringSettings.DefaultFolder;
			
			openFileDialog.InitialDirectory = strPath;
			
			VerifyAndSaveModemSettingsData();
			
			if (strRingFileName != "")
			{
				if (bRingFileModified)
				{
					DialogResult dlgResult = MessageBox.Show(RingManagerGUIRes.mbSaveToFile + strRelativeRingFileName + "?", ProductLabel.productName, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
					
					if (dlgResult == DialogResult.Yes)
					{
						SaveRingFile();
						
					
						string msg = string.Format(RingManagerGUIRes.mbConfirmSavingNewFile, strRelativeRingFileName);
						MessageBox.Show (msg, ProductLabel.productName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					}
				}
			
				listControlUsers.Items.Clear();
				listControlGroups.Items.Clear();
				
				// With a named file the data is emptied before the dialog. On cancel,
				// ReLoadOpenedRingFile reads it back from disk because strRingFileName still holds
				// the name, so edits whose save was declined are lost.
				phoneBook = new PhoneBook();
				modemSettings = new ModemSettings();
			}
			else if (bRingFileModified)
			{
				// An untitled session keeps its data in memory here. If the user cancels the open
				// dialog, ReLoadOpenedRingFile does not reread it, so unsaved untitled edits
				// survive.
				DialogResult dlgResult = MessageBox.Show(RingManagerGUIRes.mbNewFile, ProductLabel.productName, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);

				if (dlgResult == DialogResult.Yes)
				{
					SaveRingFileAs();
				}
				
			}
			
			//when I open a file I MUST close the connected modem
			if (bConnModemState == true)
			{
				// The connection is dropped before the dialog appears, so it stays closed even if
				// the user then cancels.
				disconnectModem();
				toolStripSignalLevel.Visible = false;
				tsslGsmSignal.Visible = false;
				gsmSignalTimer.Stop();
				
				MessageBox.Show (RingManagerGUIRes.mbDisconnected, RingManagerGUIRes.information, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			
			if (openFileDialog.ShowDialog() != DialogResult.Cancel)
			{
				strRingFileName = openFileDialog.FileName;
				
				try
				{
					// OpenRingFile handles its own import errors. This catch covers exceptions
					// thrown outside that block, such as the path split.
					OpenRingFile(strRingFileName);
				}
				catch
				{
					// The form falls back to an empty untitled session, unmodified, and then shows
					// the error.
					strRingFileName = "";
			
					this.Text = ProductLabel.managerSWName + " - " + ProductLabel.productName + " by " + ProductLabel.company;
					strPath = "";
					phoneBook = new PhoneBook();
					modemSettings = new ModemSettings();
					bRingFileModified = false;

					strRingFileName = "";
					strRelativeRingFileName = "";
					
					InitDisplayPhonebook();
					MessageBox.Show(RingManagerGUIRes.mbImpossibleToOpenFile, RingManagerGUIRes.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				
			}
			else
			{
				//clicked on cancel btn
				try
				{
					// Rereads the file still named in strRingFileName, or keeps the untitled data,
					// and then redraws both lists.
					ReLoadOpenedRingFile();
					
					PopulateUserListControl();
					PopulateGroupListControl();
			    }
				catch
				{
					// If the reload throws, the same empty-session fallback is used, but without a
					// message.
					strRingFileName = "";
			
					this.Text = ProductLabel.managerSWName + " - " + ProductLabel.productName + " by " + ProductLabel.company;
					strPath = "";
					phoneBook = new PhoneBook();
					modemSettings = new ModemSettings();
					bRingFileModified = false;

					strRingFileName = "";
					
					strRelativeRingFileName = "";
					
					InitDisplayPhonebook();
				}
				
			}
			
			this.refreshSynchroPanelUsers();
			
			this.refreshSynchroPanelGroups();
			
			this.refreshSynchroPanelSettings();	

	     }
		
		/// <summary>
		/// Writes phoneBook and modemSettings to the named file as XML and clears the modified
		/// flag. An untitled session with edits is routed to Save As, and its result is returned.
		/// An untitled session with no edits returns true and writes nothing.
		/// </summary>
		private bool SaveRingFile()
		{
			
			
			if (strRingFileName != "")
			{
				
				xmlInterface = new XML_modem_interface();
				
				xmlInterface.Export(phoneBook, modemSettings, strRingFileName);
				bRingFileModified = false;
				
				// The title is rebuilt without the trailing asterisk, since the file now matches
				// memory.
				this.Text = ProductLabel.managerSWName + " - " + ProductLabel.productName + " by " + ProductLabel.company + " - " + strRelativeRingFileName;
				
				return true;
			}
			else
			{
				if (bRingFileModified)
				{
					return SaveRingFileAs();
				}
				return true;
			}
			
		}
		
		/// <summary>
		/// Saves the current session. An untitled session asks for a path inline, without the
		/// confirmation message that SaveRingFileAs shows. A named file is written only when it has
		/// pending edits.
		/// </summary>
		void saveToolStripButton_Click(object sender, EventArgs e)
		{
			VerifyAndSaveModemSettingsData();
			
			if (strRingFileName == "")
			{
				ringSettings.Reload();
				strPath = ringSettings.DefaultFolder;
		
				saveFileDialog.InitialDirectory = strPath;
		
				if (saveFileDialog.ShowDialog() != DialogResult.Cancel)
				{
					strRingFileName = saveFileDialog.FileName;
					
					//now I look at the end of the string there could exist a backslash
									
					int indexToSlash = strRingFileName.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
					// Same split as in SaveRingFileAs; the file dialog always supplies a
					// directory, so the separator index is at least 0.
					string slashSubString = strRingFileName.Substring(indexToSlash);
					strRelativeRingFileName = slashSubString.Substring(1);
					strPath = saveFileDialog.FileName.Substring(0, saveFileDialog.FileName.Length - slashSubString.Length);
					
				
					ringSettings.DefaultFolder = strPath;
					ringSettings.LastRingFileName = strRingFileName;
					ringSettings.Save();
								
					// With the name set just above, this call writes directly.
					SaveRingFile();
				}
			}
			else if (bRingFileModified)
				SaveRingFile();
		}
		
		/// <summary>
		/// Always writes to the chosen path, even when nothing is modified, and rebinds the session
		/// to it.
		/// </summary>
		void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ringSettings.Reload();
			strPath = ringSettings.DefaultFolder;
			
			saveFileDialog.InitialDirectory = strPath;
			
			// Pending settings edits are committed before the dialog so the written file includes
			// them.
			VerifyAndSaveModemSettingsData();
	
			if (saveFileDialog.ShowDialog() != DialogResult.Cancel)
			{
				strRingFileName = saveFileDialog.FileName;
				
				//now I look at the end of the string there could exist a backslash
				int indexToSlash = strRingFileName.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
				string slashSubString = strRingFileName.Substring(indexToSlash);
				strRelativeRingFileName = slashSubString.Substring(1);
				strPath = saveFileDialog.FileName.Substring(0, saveFileDialog.FileName.Length - slashSubString.Length);
				
				
				
				ringSettings.DefaultFolder = strPath;
				ringSettings.LastRingFileName = strRingFileName;
				ringSettings.Save();
				

				SaveRingFile();
			}
		}
		
		/// <summary>
		/// Rereads the named file into the existing phoneBook and replaces modemSettings. A read
		/// error leaves an empty untitled session, and an untitled session is left as it is. The
		/// title, names and folder are then recomputed from strRingFileName.
		/// </summary>
		private void ReLoadOpenedRingFile()
		{
			if (strRingFileName != "")
			{
				try
				{	
					xmlInterface = new XML_modem_interface();
					
					// The current phoneBook object is passed in rather than a new one.
					xmlInterface.Import(phoneBook, out modemSettings, strRingFileName);
				}
				catch
				{
					strRingFileName = "";
					phoneBook = new PhoneBook();
					modemSettings = new ModemSettings();
					InitDisplayPhonebook();
				}
			}
			// A failed load was reset above. An untitled session is not reread, so its unsaved
			// edits stay marked.
			if (strRingFileName != "")
			{
				// The file on disk now matches memory, so nothing is pending.
				bRingFileModified = false;
				int indexToSlash = strRingFileName.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
				string slashSubString = strRingFileName.Substring(indexToSlash);
				strRelativeRingFileName = slashSubString.Substring(1);
				strPath =	strRingFileName.Substring(0, strRingFileName.Length - slashSubString.Length);
				
				
				this.Text = ProductLabel.managerSWName + " - " + ProductLabel.productName + " by " + ProductLabel.company + " - " + strRelativeRingFileName;
			}
			else
			{
				strRelativeRingFileName = "";
				strPath = "";
		
				Text = ProductLabel.managerSWName + " - " + ProductLabel.productName + " by " + ProductLabel.company;
			}
		}
		
		/// <summary>
		/// Restores the session from ringSettings.LastRingFileName, importing into the existing
		/// phoneBook. A read error leaves an empty untitled session. On success the display is not
		/// refreshed here.
		/// </summary>
		private void LoadLastRingFile()
		{

			strRingFileName = ringSettings.LastRingFileName;
			if (strRingFileName != "")
			{
				try
				{
					xmlInterface = new XML_modem_interface();
					
					xmlInterface.Import(phoneBook, out modemSettings, strRingFileName);
				}
				catch
				{
					strRingFileName = "";
					phoneBook = new PhoneBook();
					modemSettings = new ModemSettings();
					InitDisplayPhonebook();
				}
			}
			// The modified flag is cleared whether the load succeeded, failed, or there was no
			// last file.
			bRingFileModified = false;
			if (strRingFileName != "")
			{
				int indexToSlash = strRingFileName.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
				string slashSubString = strRingFileName.Substring(indexToSlash);
				strRelativeRingFileName = slashSubString.Substring(1);
				strPath =	strRingFileName.Substring(0, strRingFileName.Length - slashSubString.Length);
				
				
				this.Text = ProductLabel.managerSWName + " - " + ProductLabel.productName + " by " + ProductLabel.company + " - " + strRelativeRingFileName;
			}
			else
			{
				strRelativeRingFileName = "";
				strPath = "";
		
				this.Text = ProductLabel.managerSWName + " - " + ProductLabel.productName + " by " + ProductLabel.company;
			}
		}


		
		/// <summary>
		/// Opens the settings dialog with the live controller and modemSettings. The file is marked
		/// modified only when the dialog reports isSerialModified.
		/// </summary>
		void optionsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ApplicationSetting settingForm = new ApplicationSetting(modemController, modemSettings);
			
			
			settingForm.Activate();
			
			// Passing this makes the main form the owner of the modal dialog.
			settingForm.ShowDialog(this);
			
			if (settingForm.isSerialModified == true)
			{
				bRingFileModified = true;
				if (strRelativeRingFileName != "")
					this.Text = ProductLabel.managerSWName + " - " + ProductLabel.productName + " by " + ProductLabel.company + " - " + strRelativeRingFileName + "*";
			}
		}
		
		void aboutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// managerSwVersion is passed so the About box can display it.
			About abForm = new About(managerSwVersion);
			abForm.Activate();
			abForm.ShowDialog(this);
		}
		
		void ExitToolStripMenuItemClick(object sender, EventArgs e)
		{
			// The window's close asks its questions and then closes the connection, if open.
			Close();
		}
		
		
		/// <summary>
		/// Runs the same log and save prompts as New and Open, but with YesNoCancel, and setting
		/// e.Cancel keeps the window open. A failed log export or a cancelled Save As also cancels
		/// the close.
		/// </summary>
		void RingManager_MainFormFormClosing(object sender, FormClosingEventArgs e)
		{
			//first we check if there are logs in memory and maybe save it to file
			if (listControlLogs.Items.Count > 0 && bExportedLogs == false)
			{
				DialogResult dlgResult = System.Windows.Forms.MessageBox.Show(RingManagerGUIRes.mbExportAccess, RingManagerGUIRes.warning, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
			
				if (dlgResult == DialogResult.Yes)
				{
					if (exportLogToCsv()==true)
					{
						listControlLogs.Items.Clear();
						modemLogList.LogList.Clear();
					}
					else
					{
						// The export reported failure, so the logs are kept and the window stays
						// open.
						e.Cancel = true;
						return;
					}
				}
				else if (dlgResult == DialogResult.No)
				{
					listControlLogs.Items.Clear();
					modemLogList.LogList.Clear();
				}
				else if (dlgResult == DialogResult.Cancel)
				{
					e.Cancel = true;
					return;
				}
			}
			
			VerifyAndSaveModemSettingsData();
			
			if (strRingFileName != "")
			{
				if (bRingFileModified)
				{
					DialogResult dlgResult = MessageBox.Show(RingManagerGUIRes.mbSaveToFile + strRelativeRingFileName + "?", ProductLabel.productName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);
					
					if (dlgResult == DialogResult.Yes)
					{
						// With a file name set, SaveRingFile writes directly. The dialog's Cancel
						// button is the usual way to keep the form open here.
						if (SaveRingFile()==false) e.Cancel = true;
					}
					else if (dlgResult == DialogResult.Cancel)
						e.Cancel = true;
				}
			}
			else if (bRingFileModified)
			{
				DialogResult dlgResult = MessageBox.Show(RingManagerGUIRes.mbSaveToNewFile, ProductLabel.productName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);

				if (dlgResult == DialogResult.Yes)
				{
					if (SaveRingFileAs()==false) e.Cancel = true;
				}
				else if (dlgResult == DialogResult.Cancel)
					e.Cancel = true;
			}
			
			// Closing the connection is best effort; errors are swallowed so they cannot block the
			// form from closing. A cancelled close keeps the connection.
			if (bConnModemState == true && !e.Cancel)
			{
				try
				{
					(modemController as SerialModemController).CloseConnection(this.modemSettings.Pin);
				}
				catch
				{
				}
			}
		}
		
		/// <summary>
		/// Writes the current phonebook to a chosen CSV file and reports the result. The folder
		/// chosen here is not saved back to ringSettings.
		/// </summary>
		void exportPhonebookToCsvToolStripMenuItem_Click(object sender, EventArgs e)
		{
			
			ringSettings.Reload();
			strPath = ringSettings.DefaultFolder;
		
			saveFileDialogCsv.InitialDirectory = strPath;
			
			if (saveFileDialogCsv.ShowDialog() != DialogResult.Cancel)
			{
				
				sFileCsvName = saveFileDialogCsv.FileName;
				
			    //now I look at the end of the string there could exist a backslash
				int indexToSlash = sFileCsvName.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
				// The separator split is used only to put the bare file name in the success
				// message.
				string slashSubString = sFileCsvName.Substring(indexToSlash);
				string strRelativeFileName = slashSubString.Substring(1);
				bool bExportResult = phoneBook.SaveToCsvFile(sFileCsvName);
				
				if (bExportResult==true)
					MessageBox.Show (RingManagerGUIRes.mbExportFileSuccess + strRelativeFileName , ProductLabel.productName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				else
					MessageBox.Show (RingManagerGUIRes.mbExportFailed , RingManagerGUIRes.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		
		/// <summary>
		/// Sets the modem clock to the PC clock and then reads it back. ShowDialog blocks this
		/// handler until the progress dialog closes, and only then does a second worker read the
		/// time. That second worker has no completion handler and is not awaited, and
		/// bgWorkerSerial now refers to it.
		/// </summary>
		void impostaDataEOraSulModemToolStripMenuItem_Click(object sender, EventArgs e)
		{
			
			bool bModemConnected = modemCheckAndConnect();

			if (bModemConnected==true)
			{
				
						
			
				bgWorkerSerial = new BackgroundWorker();
				bgWorkerSerial.DoWork += new DoWorkEventHandler(bgWorkerSetTime);
				bgWorkerSerial.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWorkerSerial_Completed);
				
				// The progress dialog is built before the worker starts, so it exists by the time
				// the worker runs.
				progress = new FormProgress(RingManagerGUIRes.mbSetTime, 3, FormProgress.ProgressActionType.Compact, false);
				
				bgWorkerSerial.RunWorkerAsync();
				
				progress.ShowDialog();
				

				bgWorkerSerial = new BackgroundWorker();
				bgWorkerSerial.DoWork += new DoWorkEventHandler(bgWorkerGetTime);
				
				bgWorkerSerial.RunWorkerAsync();
				
				

			}
			else
			{
			}
		}
		
		
		
		private void bgWorkerSetTime(object sender, DoWorkEventArgs e)
		{
			(modemController as SerialModemController).SetTime(System.DateTime.Now);
			// Holds the worker, and so the progress dialog, for 2000 ms after SetTime returns.
			System.Threading.Thread.Sleep(2000);
		}
		
		private void bgWorkerGetTime(object sender, DoWorkEventArgs e)
		{
			string dateAndTime;
			
			
			// GetTime and the message box both run on the worker thread, and the box has no owner
			// window.
			dateAndTime = modemController.GetTime();
			
			MessageBox.Show (RingManagerGUIRes.mbDateTimeRead +dateAndTime, RingManagerGUIRes.mbSetTime, MessageBoxButtons.OK);
		}
		
		/// <summary>
		/// Formats the modem after an OK/Cancel warning. Reset runs on a worker under a progress
		/// dialog that can be cancelled. A cancel disconnects and stops; otherwise the data is read
		/// back from the modem with both import options checked.
		/// </summary>
		void formattaIlModemToolStripMenuItem_Click(object sender, EventArgs e)
		{
			DialogResult dlgResult = MessageBox.Show(RingManagerGUIRes.mbWarnFormat, RingManagerGUIRes.warning, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
			
			if (dlgResult == DialogResult.OK)
			{
				bool bModemConnected = modemCheckAndConnect();
				
				if (bModemConnected==true)
				{
					bgWorkerSerial = new BackgroundWorker();
					bgWorkerSerial.DoWork += new DoWorkEventHandler(bgWorkerFormat);
					bgWorkerSerial.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWorkerSerial_Completed);

					progress = new FormProgress(RingManagerGUIRes.mbFormat, 3, FormProgress.ProgressActionType.Format, true);
					// cancelAndDisconnect handles a cancel request raised by the progress dialog.
					progress.CancelOperation += new FormProgress.OnCancelOperation(cancelAndDisconnect);
					
					bgWorkerSerial.RunWorkerAsync();

					progress.ShowDialog();
					
					// bgWorkerFormat clears this flag when it starts, so a value left over from an
					// earlier run is not read as a cancel once the worker has begun.
					if (actionCanceled == true)
					{
						disconnectModem();
						return;
					}
					
					// Both check boxes are set before importDataFromModem runs, so they are
					// checked whenever that call reads them.
					cb_ImportPhoneBook.Checked = true;
					cB_ImportSettings.Checked = true;

					bool bImportCorrect = importDataFromModem();
					if (bImportCorrect == true)
					{
						MessageBox.Show(RingManagerGUIRes.mbImportAfterFormat, ProductLabel.productName, MessageBoxButtons.OK, MessageBoxIcon.Information);
					}

				}
			}
		}
		
		
		/// <summary>
		/// Clears the cancel flag first, then calls Reset on the serial controller from the worker
		/// thread.
		/// </summary>
		private void bgWorkerFormat(object sender, DoWorkEventArgs e)
		{
			actionCanceled = false;
			(modemController as SerialModemController).Reset();
		}
	}
}
