/*
 * Drives the modem side of the main form: connecting over a serial port, offering to compact
 * deleted users, feeding the line monitor, and reading, comparing and writing the phone book and
 * settings. The import, write and compact steps each build a new BackgroundWorker whose DoWork
 * handler calls the modem controller, then show a FormProgress modally, so the UI handler resumes
 * only after that dialog closes. Controller events update whichever dialog the progress field
 * holds at that moment. Cancel handlers set actionCanceled, which callers read after the dialog
 * closes to decide whether to disconnect. An import fills modemPB and importedModemSettings and
 * builds the comparison results the grids show; synchronize writes the merged results back and
 * compares again.
 */
#region usingDirectives
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using RingManagerCore;
using RingManagerCore.Synchronization;
using Win32;
#endregion

namespace RingManagerGUI
{
	public partial class RingManager_MainForm : Form
	{
		/// <summary>
		/// Lets the connect worker run the title update on the UI thread through Invoke.
		/// </summary>
		private delegate void ChangeTitleCallback();
		/// <summary>
		/// Lets dataReceived run closeMonitorForm on the UI thread through Invoke.
		/// </summary>
		private delegate void CloseMonitorCallback();

		#region serial port management
		#region background worker for serial port management   //v 1.2.1
		/// <summary>
		/// Connect worker: finds or checks the modem, opens the connection with the stored PIN,
		/// asks for a PIN if needed, and stores the connected state in bConnModemState and
		/// e.Result.
		/// </summary>
		private void bgWorkerSerial_Connect(object sender, DoWorkEventArgs e)
		{
			// Clears any earlier cancel so it cannot affect this connection attempt.
			actionCanceled = false;
			if (ringSettings.AutoDetectSerialPort)
			{
				string oldPort = modemSettings.SerialPort;
				// Auto-detection receives the stored port and returns both whether a modem
				// answered and the port it connected on.
				bModemPresent = (modemController as SerialModemController).AutoDetectPortAndConnect(oldPort , out string newPort);
				if (!bModemPresent)
				{
					MessageBox.Show(RingManagerGUIRes.modemConnErrorMsg.Replace(@"\n", "\n"), RingManagerGUIRes.warning, MessageBoxButtons.OK, MessageBoxIcon.Error);
					tsslMessage.Text = RingManagerGUIRes.modemConnError;
				}
				else if (newPort != oldPort)
				{
					// The port is written back and the ring file is flagged modified only when
					// detection found a different port, so the new port is saved with the file.
					modemSettings.SerialPort = newPort;
					bRingFileModified = true;
					if (strRelativeRingFileName != "")
					{
						// This handler runs on the worker thread, so the title is changed through
						// Invoke there; the "*" suffix marks unsaved changes and is added only
						// when a ring file name is set.
						if (InvokeRequired)
						{
							ChangeTitleCallback d = new ChangeTitleCallback(changeTitleForm);
							Invoke(d);
						}
						else
							Text = ProductLabel.managerSWName + " - " + ProductLabel.productName + " by " + ProductLabel.company + " - " + strRelativeRingFileName + "*";
					}
					tsslMessage.Text = RingManagerGUIRes.serialPortScanSuccess;
				}
			}
			else
			{
				try
				{
					// With auto-detection off, only the configured port is tried: the controller
					// is initialised and then tested for a modem.
					modemController.Init();
					bModemPresent = modemController.TestRingPassepartout();
					if (!bModemPresent)
					{
						MessageBox.Show(String.Format(RingManagerGUIRes.modemConnErrMsgStr.Replace(@"\n", "\n"), modemSettings.SerialPort), RingManagerGUIRes.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
						tsslMessage.Text = String.Format(RingManagerGUIRes.modemConnErrStr, modemSettings.SerialPort);
					}
				}
				catch (IOException)
				{
					// An IOException and any other failure differ only in the message shown; both
					// reset the status label and the connect menu item to the disconnected state.
					MessageBox.Show(String.Format(RingManagerGUIRes.serialPortErrMsgStr, modemSettings.SerialPort), RingManagerGUIRes.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
					tSL_modemStatus.ForeColor = Color.Red;
					tSL_modemStatus.Text = RingManagerGUIRes.modemNotConnected;
					connectModemToolStripMenuItem.Image = RingManagerGUIRes.cellphone_red_20;
					connectModemToolStripMenuItem.Text = RingManagerGUIRes.buttonConnettiModem;
					bConnModemState = false;
				}
				catch (Exception)
				{
					MessageBox.Show(String.Format(RingManagerGUIRes.serialPortConnErrMsgStr, modemSettings.SerialPort), RingManagerGUIRes.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
					tSL_modemStatus.ForeColor = Color.Red;
					tSL_modemStatus.Text = RingManagerGUIRes.modemNotConnected;
					connectModemToolStripMenuItem.Image = RingManagerGUIRes.cellphone_red_20;
					connectModemToolStripMenuItem.Text = RingManagerGUIRes.buttonConnettiModem;
					bConnModemState = false;
				}
			}
			if(bModemPresent)
			{
				// Return codes as used below: 0 means a PIN is needed or pairing failed, 1 means
				// paired, 2 means the modem is busy.
				int returnCode = (modemController as SerialModemController).OpenConnection(modemSettings.Pin);
				if(returnCode == 0)	// need a pwd
				{
					// The stored PIN was rejected, so the user is asked for one and the connection
					// is tried again with it.
					DialogResult pinResult = pinFo.ShowDialog();
					if(pinResult == DialogResult.OK)
						returnCode = (modemController as SerialModemController).OpenConnection(pinFo.PIN);
					else
					{
						// Dismissing the PIN dialog sets the code to -1, so none of the messages
						// below appear and serial commands stay disabled.
						bSerialCommandEnabled = false;
						returnCode = -1;
					}

					if(returnCode == 0)		//modem not paired
						MessageBox.Show(RingManagerGUIRes.pswErr, RingManagerGUIRes.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
					else if(returnCode == 1) //modem paired
					{
						// The PIN is stored only after pairing is confirmed, and the file is
						// flagged modified so the PIN is saved.
						modemSettings.Pin = pinFo.PIN;
						bRingFileModified = true;
					}
					else if(returnCode == 2)	// modem busy
						MessageBox.Show(RingManagerGUIRes.busyModemMsg, RingManagerGUIRes.error, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				// A first result of 1 or 2 skips the PIN branch; for 2 this leaves commands
				// disabled without the busy message.
				bSerialCommandEnabled = (returnCode == 1);
                bConnModemState = bModemPresent && bSerialCommandEnabled;
                // When no modem was found this block is skipped and e.Result stays unset.
                e.Result = bConnModemState;
                if (bConnModemState)
                {
                    // The compaction check runs only after a successful connection, because it
                    // reads user counts from the modem.
                    checkCompact();
                    tsslMessage.Text = "";
                }
            }
        }
        
        /// <summary>
        /// Cancel handler for the phone book write: after confirmation it sets actionCanceled and
        /// asks the controller to stop. Any exception from stopping goes only to debug output. Its
        /// caller keeps the connection open, unlike callers of cancelAndDisconnect.
        /// </summary>
        void cancelAndContinue(object sender, EventArgs e)	//v 1.2.1
        {
            DialogResult dr = MessageBox.Show(RingManagerGUIRes.cancelQst, RingManagerGUIRes.cancel, MessageBoxButtons.YesNo, MessageBoxIcon.Information);
            if (dr == DialogResult.Yes)
            {
                actionCanceled = true;
                try
                {
                    (modemController as SerialModemController).CancelSerialOperation();
                }
                catch (Exception ex)
                {
                    Debug.WriteLine(ex);
                }
            }
        }

		/// <summary>
		/// Offers to compact the modem's user store when deleted entries dominate. Returns true
		/// only when the user accepted and compaction ran.
		/// </summary>
		private bool checkCompact() // v 1.2.6
		{
			// Controllers at or above NoCompactControllerVersion are never asked to compact.
			if (modemSettings.SwControllerVersion.CompareTo(ModemSettings.NoCompactControllerVersion) >= 0)
				return false;
			iDelUsersModem = (modemController as SerialModemController).getDeletedUser();
			iUsersModem = (modemController as SerialModemController).GetUserCount();
			// A count of -1 means it could not be read, so no ratio is computed.
			if (iDelUsersModem == -1 || iUsersModem == -1)
				return false;
			int iTotalUser = iUsersModem + iDelUsersModem;
			// Example: 60 deleted out of 100 in total gives 0.6, above 0.5, so the user is asked.
			// 120 deleted out of 620 gives about 0.19 but exceeds 100, so the user is still asked.
			// With zero users in total, 0.0/0 is NaN, both tests are false, and no prompt appears.
			if ((((double)iDelUsersModem) / iTotalUser) > .5 || iDelUsersModem > 100)
			{
				DialogResult dr = MessageBox.Show(RingManagerGUIRes.compactRequestQst, RingManagerGUIRes.warning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
				if (dr == DialogResult.Yes)
				{
					bgWorkerSerial = new System.ComponentModel.BackgroundWorker();
					bgWorkerSerial.DoWork += bgWorkerSerial_compactModem;
					bgWorkerSerial.RunWorkerCompleted += bgWorkerSerial_Completed;
					// The progress dialog is built before the worker starts so the modem events
					// that call progress.PerformStep always find the current dialog. The dialog it
					// replaces (the connect one, when called from the connect worker) is put back
					// afterwards, so that worker's completion closes it.
					FormProgress callerProgress = progress;
					progress = new FormProgress(RingManagerGUIRes.compatting, 1, FormProgress.ProgressActionType.Compact, true);
					progress.CancelOperation += cancelAndDisconnect;

					// The worker starts before the modal dialog opens; ShowDialog then blocks here
					// until the dialog is closed.
					bgWorkerSerial.RunWorkerAsync();
					progress.ShowDialog();
					progress = callerProgress;
					// A cancelled compaction leaves the modem connection closed.
					if (actionCanceled)
					{
						disconnectModem();
					}
					return true;
				}
				// When the user declines, an information message is shown and the method returns
				// false.
				MessageBox.Show(RingManagerGUIRes.compactForNextMsg, RingManagerGUIRes.information, MessageBoxButtons.OK, MessageBoxIcon.Information);	// v 1.2.27
			}
			return false;
		}
		/// <summary>
		/// Compaction worker; it clears the cancel flag so only a cancel during this run counts.
		/// </summary>
		private void bgWorkerSerial_compactModem(object sender, DoWorkEventArgs e)	//v 1.2.6
		{
			actionCanceled = false;
			(modemController as SerialModemController).Compact();
			Thread.Sleep(500);
		}

		/// <summary>
		/// Cancel handler for reads and compaction: after confirmation it sets actionCanceled and
		/// asks the controller to stop. Its callers then disconnect. Exceptions from stopping go
		/// only to debug output.
		/// </summary>
		private void cancelAndDisconnect(object sender, EventArgs e)	//v 1.2.1
		{
			DialogResult dr = MessageBox.Show(RingManagerGUIRes.backgroundMsg.Replace(@"\n", "\n"), RingManagerGUIRes.cancel, MessageBoxButtons.YesNo, MessageBoxIcon.Information);
			if (dr == DialogResult.Yes)
			{
				actionCanceled = true;
				try
				{
					(modemController as SerialModemController).CancelSerialOperation();
				}
				catch (Exception ex)
				{
					Debug.WriteLine(ex);
				}
			}
		}

		/// <summary>
		/// UI-thread form of the shutdown steps in dataReceived: hides the monitor, disconnects,
		/// hides the signal indicators and stops signal polling.
		/// </summary>
		void closeMonitorForm()
		{
			monitorForm.Hide();
			disconnectModem();
			toolStripSignalLevel.Visible = false;
			tsslGsmSignal.Visible = false;
			gsmSignalTimer.Stop();
		}

		/// <summary>
		/// Receives each chunk of modem output, echoes it to the monitor, and tears the connection
		/// down when the modem reports a shutdown.
		/// </summary>
		void dataReceived(IModemController sender, string receivedData)	// v 1.1.6
		{
			monitorForm.AddLine(receivedData, Color.Black);
			// Joining the previous chunk with this one finds a marker split across two receives.
			// For example, "^SHUT" followed by "down" gives "^SHUTDOWN" after upper-casing.
			if ((prevReceivedData + receivedData).ToUpper().Contains("^SHUTDOWN")) // v 1.2.36 bisogna controllare su due righe successive
			{
				// Data can arrive off the UI thread, so the shutdown steps are marshalled through
				// Invoke when either control needs it.
				if (monitorForm.InvokeRequired || Ring_statusStrip.InvokeRequired)
				{
					CloseMonitorCallback d = new CloseMonitorCallback(closeMonitorForm);
					Invoke(d);
				}
				else
				{
					monitorForm.Hide();
					disconnectModem();
					toolStripSignalLevel.Visible = false;
					tsslGsmSignal.Visible = false;
					gsmSignalTimer.Stop();
				}
			}
			// Only the latest chunk is kept, so a marker is matched across at most two consecutive
			// receives.
			prevReceivedData = receivedData;
		}

		void testingPort(object sender, ModemControllerEventArgs arg)
		{
			// Called for each port tried during auto-detection; it advances the current progress
			// dialog by one step.
			progress.PerformStep(String.Format(RingManagerGUIRes.testingPortStr, arg.TestingPort));
		}

		void modemActionStart(object sender, ModemControllerEventArgs arg)
		{
			// Sizes the current progress dialog from the step count the controller announces at
			// the start of an action.
			progress.MaxSteps = arg.TotalSteps;
		}

		void modemActionStep(object sender, ModemControllerEventArgs arg)
		{
			// Advances the current progress dialog one step, labelled with the controller's action
			// name.
			progress.PerformStep(arg.ActionName);
		}

		#endregion

		void diagnosticaToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Opens the monitor with bMonitorOnly false once the modem connection is checked or
			// made; otherwise shows a warning.
			bool bCon = modemCheckAndConnect();
			if(bCon)
			{
                bMonitorOnly = false;
				monitorForm.WindowState = FormWindowState.Normal;
				monitorForm.Activate();
				monitorForm.ShowMonitor(bMonitorOnly, modemSettings.SwControllerVersion);
			}
			else
			{
				MessageBox.Show(RingManagerGUIRes.diagnErrMsg.Replace(@"\n", "\n"), RingManagerGUIRes.warning, MessageBoxButtons.OK, MessageBoxIcon.Warning); // v 1.2.2
			}
		}

		void monitorDelModemToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Same as the diagnostics entry, but passes bMonitorOnly true to the monitor.
			bool bCon = modemCheckAndConnect();
			if(bCon)
			{
                bMonitorOnly = true;
				monitorForm.WindowState = FormWindowState.Normal;
				monitorForm.Activate();
				monitorForm.ShowMonitor(bMonitorOnly, modemSettings.SwControllerVersion);
			}
			else
			{
				MessageBox.Show(RingManagerGUIRes.monitorErrMsg.Replace(@"\n", "\n"), RingManagerGUIRes.warning, MessageBoxButtons.OK, MessageBoxIcon.Warning); // v 1.2.2
			}
		}

		#region Help
		/// <summary>
		/// Apertura del file della guida all'utente
		/// </summary>
		void helpToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Help, index and search all open the help file named by helpProvider; search uses
			// HelpNavigator.Find with an empty keyword.
			Help.ShowHelp(this, helpProvider.HelpNamespace);
		}

		void indexToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Help.ShowHelpIndex(this, helpProvider.HelpNamespace);
		}

		void searchToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Help.ShowHelp(this, helpProvider.HelpNamespace, HelpNavigator.Find, "");
		}
		#endregion
		#endregion

		#region event handler
		// invoked by the import/export functions when new groups are imported if the group list has to be overwritten
		void phonebook_OnNewGroupsCreatedFromImport(object sender, RingManagerCore.PhoneBook.NewGroupCreatedEventArgs eArg)
		{
			// saving the group names for a later memorization of the group list in file. Usefull when workin synch mode overwrite modem
			newImportedGroups = eArg.NewGroupsName;
		}

		void SovrascriviModemToolStripMenuItemClick(object sender, EventArgs e)
		{
			rB_OverwriteModem.Checked = true;
		}

		void AllineaLeRubricheToolStripMenuItemClick(object sender, EventArgs e)
		{
			rB_merge.Checked = true;
		}

		void SovrascrivilocaleToolStripMenuItemClick(object sender, EventArgs e)
		{
			rB_overwriteLocal.Checked = true;
		}

		void InvertiAzioneToolStripMenuItemClick(object sender, EventArgs e)
		{
			// Works both from the context menu, where SourceControl names the grid, and when
			// called directly with the grid as sender.
			if (contextMenuSynchPB.SourceControl == dG_SynchUsers || sender.Equals(dG_SynchUsers))
			{
				// Cell 4 holds the comparison item object behind the selected row; its action is
				// inverted in place.
				CompareUserItem cpuItem = (CompareUserItem)dG_SynchUsers.SelectedRows[0].Cells[4].Value;
				cpuItem.InvertAction();
				// Rebinding the table from compareRes makes the grid show the inverted action.
				dG_SynchUsers.DataSource = compareRes.GetUserTable();
			}
			else if (contextMenuSynchPB.SourceControl == dGV_SynchGroups || sender.Equals(dGV_SynchGroups))
			{
				CompareGroupItem cpgItem = (CompareGroupItem)dGV_SynchGroups.SelectedRows[0].Cells[4].Value;
				cpgItem.InvertAction();
				dGV_SynchGroups.DataSource = compareRes.GetGroupTable();
			}
		}

		void ToolStripOvModemSettingsClick(object sender, EventArgs e)
		{
			rB_OvModemSettins.Checked = true;
		}

		void ToolStripOvLocalSettingsClick(object sender, EventArgs e)
		{
			rb_OvLocalSettings.Checked = true;
		}
		void ToolStripRevertActionSettingsClick(object sender, EventArgs e)
		{
			// The setting at the selected row's index has its action inverted, and the table is
			// rebound so the change shows; rows 1 and 5 are then fitted to their content.
			compareSettingRes.InvertAction(dGV_Settings.SelectedRows[0].Index);
			dGV_Settings.DataSource = compareSettingRes.GetSettingsTable();
			dGV_Settings.AutoResizeRow(1, DataGridViewAutoSizeRowMode.AllCellsExceptHeader);	// v.1.0.4
			dGV_Settings.AutoResizeRow(5, DataGridViewAutoSizeRowMode.AllCellsExceptHeader);	// v.1.0.4
		}
		#region Layout event
		void tLP_phoneBook_Resize(object sender, EventArgs e)
		{
			if (tLP_phoneBook.Width > 900)
			{
				tLP_phoneBook.ColumnStyles[0].SizeType = SizeType.Absolute;
				tLP_phoneBook.ColumnStyles[0].Width = 900.0f / 2.0f;
				tLP_phoneBook.ColumnStyles[1].SizeType = SizeType.Absolute;
				tLP_phoneBook.ColumnStyles[1].Width = 900.0f / 2.0f;
			}
			else
			{
				tLP_phoneBook.ColumnStyles[0].SizeType = SizeType.Percent;
				tLP_phoneBook.ColumnStyles[0].Width = 50;
				tLP_phoneBook.ColumnStyles[1].SizeType = SizeType.Percent;
				tLP_phoneBook.ColumnStyles[1].Width = 50;
			}
		}
		#endregion
		void DG_SynchUsersRowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
		{
			// Column 3 of the bound row is a boolean flag; rows where it is true are painted red
			// and all others black.
			if((bool)((DataRowView)dG_SynchUsers.Rows[e.RowIndex].DataBoundItem)[3])	// row selected
				dG_SynchUsers.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Red;
			else
				dG_SynchUsers.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Black;
		}
		
		void DGV_SynchGroupsRowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
		{
			if((bool)((DataRowView)dGV_SynchGroups.Rows[e.RowIndex].DataBoundItem)[3])	// row selected
				dGV_SynchGroups.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Red;
			else
				dGV_SynchGroups.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Black;
		}

		/// PhoneBook
		void RB_pbSynchMode(object sender, EventArgs e)
		{
			// Neither overwrite option checked means merging, so SynchObjects is the default.
			if (rB_OverwriteModem.Checked)
				pbMode = Mode.ImportOverwriteModem;
			else if (rB_overwriteLocal.Checked)
				pbMode = Mode.ImportOverwriteLocal;
			else
				pbMode = Mode.SynchObjects;

			// Aggiorno la grafica
			compareRes.EstablishPhoneBookAction(pbMode);
			// Actions are recomputed on the existing comparison for the new mode and both grids
			// are rebound.
			dGV_SynchGroups.DataSource = compareRes.GetGroupTable();
			dG_SynchUsers.DataSource = compareRes.GetUserTable();
		}

		void RB_OvModemSettinsCheckedChanged(object sender, EventArgs e)
		{
			// Local overwrite is chosen only when its button is checked; otherwise modem overwrite
			// applies.
			if(rb_OvLocalSettings.Checked)
				settingsMode = Mode.ImportOverwriteLocal;
			else
				settingsMode = Mode.ImportOverwriteModem;

			// No settings comparison exists until settings have been read, so only the mode is
			// stored until then.
			if (compareSettingRes != null)
			{
				// Aggiorno la grafica
				compareSettingRes.EstablishSettingsAction(settingsMode);
				dGV_Settings.DataSource = compareSettingRes.GetSettingsTable();
				dGV_Settings.AutoResizeRow(1, DataGridViewAutoSizeRowMode.AllCellsExceptHeader);	// v.1.0.4
				dGV_Settings.AutoResizeRow(5, DataGridViewAutoSizeRowMode.AllCellsExceptHeader);	// v.1.0.4
			}
		}
		
		/// <summary>
		/// Reads the phone book and/or settings from the modem, depending on the two import
		/// checkboxes, and fills the comparison grids. Each read uses its own worker and modal
		/// progress dialog, and the two reads run one after the other.
		/// </summary>
		void refreshModemData()
		{
			gB_SynchOptions.Enabled = true;
			if (cb_ImportPhoneBook.Checked)
			{
				if (rB_overwriteLocal.Checked)
					pbMode = Mode.ImportOverwriteLocal;
				else if (rB_OverwriteModem.Checked)
					pbMode = Mode.ImportOverwriteModem;
				else
					pbMode = Mode.SynchObjects;

				//v 1.2.1
				bgWorkerSerial = new System.ComponentModel.BackgroundWorker();
				bgWorkerSerial.DoWork += bgWorkerSerial_ImportPhoneBook;
				bgWorkerSerial.RunWorkerCompleted += bgWorkerSerial_Completed;
				// The phone book read can be cancelled, and a cancel leads to a disconnect.
				progress = new FormProgress(RingManagerGUIRes.importingPhonebook, 1, FormProgress.ProgressActionType.ModemToPc, true);
				progress.CancelOperation += cancelAndDisconnect;

				bgWorkerSerial.RunWorkerAsync();
				progress.ShowDialog();
				// A cancelled phone book read disconnects and ends here: the earlier comparison grids
				// stay untouched, no settings are read and synchronise is not enabled.
				if (actionCanceled)
				{
					disconnectModem();
					return;
				}
				else
				{
					// Aggiorno la grafica
					compareRes = synch.ComparePhoneBooks(phoneBook, modemPB, pbMode);
					// The fresh comparison between the local and modem phone books, in the chosen
					// mode, fills both grids.
					dG_SynchUsers.DataSource = compareRes.GetUserTable();
					dGV_SynchGroups.DataSource = compareRes.GetGroupTable();
					gB_SynchUsers.Enabled = true;
					gB_SynchGroups.Enabled = true;
					gB_PhoneBookOptions.Enabled = true;
				}
            }
            else
            {
                // Without a phone book import the phone book panels stay disabled, so synchronize
                // does not write it.
                gB_PhoneBookOptions.Enabled = false;
                gB_SynchUsers.Enabled = false;
                gB_SynchGroups.Enabled = false;
            }

			if (cB_ImportSettings.Checked)
            {
                if(rb_OvLocalSettings.Checked)
					settingsMode = Mode.ImportOverwriteLocal;
				else
					settingsMode = Mode.ImportOverwriteModem;

                //v 1.2.1
                bgWorkerSerial = new System.ComponentModel.BackgroundWorker();
                bgWorkerSerial.DoWork += bgWorkerSerial_ImportSettings;
                bgWorkerSerial.RunWorkerCompleted += bgWorkerSerial_Completed;
                // No cancel handler is attached to the settings read.
                progress = new FormProgress(RingManagerGUIRes.importingSettings, 1, FormProgress.ProgressActionType.ModemToPc, false);

                bgWorkerSerial.RunWorkerAsync();
                progress.ShowDialog();

                // importedModemSettings is null when no settings read has produced a result, as
                // after a failed read.
                if (importedModemSettings != null)
                {
                    // Aggiorno la grafica
                    compareSettingRes = synch.CompareSettings(modemSettings, importedModemSettings, settingsMode);
                    dGV_Settings.DataSource = compareSettingRes.GetSettingsTable();
                    dGV_Settings.AutoResizeRow(1, DataGridViewAutoSizeRowMode.AllCellsExceptHeader);	// v.1.0.4
                    dGV_Settings.AutoResizeRow(5, DataGridViewAutoSizeRowMode.AllCellsExceptHeader);	// v.1.0.4

                    // update local modemSettings with non changeable settings into modem
                    modemSettings.IMEIcode = importedModemSettings.IMEIcode;
					modemSettings.Operator = importedModemSettings.Operator;
                    modemSettings.ResidualCredit = importedModemSettings.ResidualCredit; // v 1.2.26
					modemSettings.SwControllerVersion = importedModemSettings.SwControllerVersion; // v 1.2.28
					// InitModemSettings runs after the read-only values from the modem are copied,
					// so it works from the updated settings.
					InitModemSettings();

					//Abilita pannello con lista dei settings v 1.2.1
					gB_SettingsOptions.Enabled = true;
                    gB_SynchroSettings.Enabled = true;
                }
            }
            else
            {
                gB_SettingsOptions.Enabled = false;
                gB_SynchroSettings.Enabled = false;
            }

            // Synchronize is enabled even when the settings read failed, as long as the phone book
            // read was not cancelled.
            btnSynchronize.Enabled = true;
			gb_synch.Enabled = true;
		}
		
		void bgWorkerSerial_ImportPhoneBook(object sender, DoWorkEventArgs e)		//v 1.2.1
		{
			actionCanceled = false;
			// The phone book read from the modem becomes modemPB, which every later comparison
			// uses.
			modemPB = modemController.getPhonebook();
		}

        void bgWorkerSerial_ImportSettings(object sender, DoWorkEventArgs e)	//v 1.2.1
		{
			actionCanceled = false;
			try
            {
                // When not connected nothing is read, and importedModemSettings keeps its earlier
                // value.
                if(bConnModemState)
				    importedModemSettings = (modemController as SerialModemController).ReadSettings();
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
                importedModemSettings = null;
				// A failure caused by a cancel is not reported as an error.
				if (!actionCanceled)
					MessageBox.Show(RingManagerGUIRes.impSetErrMsg.Replace(@"\n", "\n"), RingManagerGUIRes.importSettings, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
		}
		
		void refreshSynchroPanelUsers()
		{
			// Builds a new phone book comparison, dropping any manual inversions, and clears the
			// user detail boxes. It also builds a new settings comparison when settings were read.
			if (modemPB != null)
			{
				rTB_localUser.Text = "";
				rTB_modemUser.Text = "";
				
				// Aggiorno la grafica
				compareRes = synch.ComparePhoneBooks(phoneBook, modemPB, pbMode);
				dG_SynchUsers.DataSource = compareRes.GetUserTable();
			}

			if (importedModemSettings != null)
			{
				// Aggiorno la grafica
				compareSettingRes = synch.CompareSettings(modemSettings, importedModemSettings, settingsMode);
				dGV_Settings.DataSource = compareSettingRes.GetSettingsTable();
				dGV_Settings.AutoResizeRow(1, DataGridViewAutoSizeRowMode.AllCellsExceptHeader);	// v.1.0.4
				dGV_Settings.AutoResizeRow(5, DataGridViewAutoSizeRowMode.AllCellsExceptHeader);	// v.1.0.4
			}
		}
		
		void refreshSynchroPanelGroups()
		{
			// Builds a new phone book comparison and refreshes only the group grid and its detail
			// boxes.
			if (modemPB != null)
			{
				rTB_localGroups.Text = "";
				rTB_modemGroups.Text = "";

				// Aggiorno la grafica
				compareRes = synch.ComparePhoneBooks(phoneBook, modemPB, pbMode);
				dGV_SynchGroups.DataSource = compareRes.GetGroupTable();
			}
		}
		
		void refreshSynchroPanelSettings()
		{
			if (importedModemSettings != null)
			{
				// The comparison is built again from the current local and modem settings, then
				// its actions are set for the current mode.
				compareSettingRes = synch.CompareSettings(modemSettings, importedModemSettings, settingsMode);
				compareSettingRes.EstablishSettingsAction(settingsMode);
				dGV_Settings.DataSource = compareSettingRes.GetSettingsTable();
				dGV_Settings.AutoResizeRow(1, DataGridViewAutoSizeRowMode.AllCellsExceptHeader);	// v.1.0.4
				dGV_Settings.AutoResizeRow(5, DataGridViewAutoSizeRowMode.AllCellsExceptHeader);	// v.1.0.4
			}
		}

		#region Import data from modem
		/// <summary>
		/// Import data from modem
		/// </summary>
		void buttonImport_Click(object sender, EventArgs e)
		{
			// The user is warned about a long operation and can cancel before anything is read.
			DialogResult dr = MessageBox.Show(RingManagerGUIRes.LongOperationWarning, ProductLabel.productName, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
			if (dr == DialogResult.Cancel)
				return;
			importDataFromModem();
		}

		/// <summary>
		/// Import data from modem
		/// returns false if an error is occured 
		/// 		Syncrho options group box locked
		/// </summary>
		bool importDataFromModem()
		{
			// Procedo a leggere dal modem e ad aggiornare la ring e la gui
			bool bCon = modemCheckAndConnect();
			// Returns true only when the modem is connected and its data was read.
			if (bCon)
			{
				refreshModemData();
				// Plays the embedded sound resource from memory, without waiting for it to finish.
				Winmm.PlaySound(RingManagerGUIRes.data, IntPtr.Zero, (uint)Winmm.PlaySoundFlags.SND_ASYNC | (uint)Winmm.PlaySoundFlags.SND_MEMORY);
				return true;
			}
            else
            {
				// On a failed connection, all synchronization panels and the synchronize button
				// are disabled so stale comparisons cannot be written.
				gB_SynchOptions.Enabled = false;
                gB_SynchUsers.Enabled = false;
				gB_SynchGroups.Enabled = false;
				gB_SynchroSettings.Enabled = false;
				btnSynchronize.Enabled = false;
				gb_synch.Enabled = false;
				return false;
            }
		}
		#endregion

		#region Save data in modem

		/// <summary>
		/// Applica le modifiche al modem (salvataggi rubriche e settings)
		/// </summary>
		void BtnSynchronizeClick(object sender, EventArgs e)
		{
			// Avvisa l'utente di non interrompere il comando
			DialogResult dr = MessageBox.Show(RingManagerGUIRes.LongOperationWarning, ProductLabel.productName, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
			// Cancelling here returns before the compaction check.
			if (dr == DialogResult.Cancel)
				return;
			
			//Visualizza il form di riepilogo e chiede conferma
			SynchroSummary formSummary = new SynchroSummary(synch);
			// The summary dialog is built from synch, and only Yes goes on to write anything.
			DialogResult ds = formSummary.ShowDialog();
			if (ds == DialogResult.Yes)
			{
				// The phonebook stage refreshes the user list, which compares the settings again
				// from the mode; the settings written are the ones shown, inversions included.
				CompareSettingsResult shownSettingRes = compareSettingRes;
				// Aggiorna le rubriche sull'apparecchio se selezionate
			    if(cb_ImportPhoneBook.Checked)
			    {
					// The phone book is written only when its options panel is enabled, which
					// refreshModemData does after an uncancelled read.
					if(gB_PhoneBookOptions.Enabled)
					{
						bRingFileModified = true;	//v 1.1.6
						if (strRelativeRingFileName != "")
							Text = ProductLabel.managerSWName + " - " + ProductLabel.productName + " by " + ProductLabel.company + " - " + strRelativeRingFileName + "*";	// v 1.2.2
						// v 1.2.1
						bgWorkerSerial = new System.ComponentModel.BackgroundWorker();
						bgWorkerSerial.DoWork += bgWorkerSerial_SavePhoneBook;
						bgWorkerSerial.RunWorkerCompleted += bgWorkerSerial_Completed;
						progress = new FormProgress(RingManagerGUIRes.writingPhonebook, 1, FormProgress.ProgressActionType.PcToModem, true);
						// A cancel here stops the write but keeps the connection, and the
						// comparisons below are still rebuilt.
						progress.CancelOperation += cancelAndContinue;

						bgWorkerSerial.RunWorkerAsync();
						progress.ShowDialog();
						// The local phone book view is refreshed only after an uncancelled write.
						if (!actionCanceled)
						{
							refreshPhonebook();
						}
						//ricomparo le rubriche
						compareRes = synch.ComparePhoneBooks(phoneBook, modemPB, pbMode);
						// The phone books are compared again after the write, so the grids show
						// any differences that remain.
						dG_SynchUsers.DataSource = compareRes.GetUserTable();
						dGV_SynchGroups.DataSource = compareRes.GetGroupTable();
					}
			    }
				
				
				// Aggiorna i settings
			    if(cB_ImportSettings.Checked)
			    {
					if(gB_SettingsOptions.Enabled)
					{
						// Restores the settings comparison the user saw, because the phone book
						// stage may have replaced it.
						compareSettingRes = shownSettingRes;
						// v 1.2.1
						bgWorkerSerial = new System.ComponentModel.BackgroundWorker();
						bgWorkerSerial.DoWork += bgWorkerSerial_SaveSettings;
						bgWorkerSerial.RunWorkerCompleted += bgWorkerSerial_Completed;
						progress = new FormProgress(RingManagerGUIRes.writingSettings, 1, FormProgress.ProgressActionType.PcToModem, false);

						bgWorkerSerial.RunWorkerAsync();
						// The settings write has no cancel handler.
						progress.ShowDialog();

						//ricomparo i settings
						refreshSynchroPanelSettings();
						
						//aggiorno i settings presenti memorizzati per settingManager
						InitModemSettings();
					}
			    }
				// The sound plays once the selected stages have run, whether or not a write was
				// cancelled.
				Winmm.PlaySound(RingManagerGUIRes.Synchro, IntPtr.Zero, (uint)Winmm.PlaySoundFlags.SND_ASYNC | (uint)Winmm.PlaySoundFlags.SND_MEMORY);
			}
			// Runs whenever the long-operation warning was accepted, even if the summary was not
			// confirmed.
			checkCompact();
		}

		void bgWorkerSerial_SavePhoneBook(object sender, DoWorkEventArgs e)
		{
			actionCanceled = false;
			// The merged phone book becomes the local one, and the phone book the controller
			// returns after the commit becomes modemPB.
			phoneBook = synch.GenerateMergedPhoneBook(compareRes);
			modemPB = modemController.CommitPhoneBook(phoneBook);
		}

		void bgWorkerSerial_SaveSettings(object sender, DoWorkEventArgs e)
		{
			// The merged settings replace the local settings before the write.
			modemSettings = synch.GenerateMergedSettings(compareSettingRes);

			// The settings the controller returns after the commit become importedModemSettings,
			// which the comparison run after this worker uses.
			importedModemSettings = (modemController as SerialModemController).CommitChangedSettings(compareSettingRes);
		}

		#endregion

        void DG_SelectionChanged(object sender, EventArgs e)
        {
			// Fills the two detail boxes from the comparison item in cell 4 of the first selected
			// user row.
			if (dG_SynchUsers.SelectedRows.Count > 0)
			{
				DataGridViewRow row = dG_SynchUsers.SelectedRows[0];
				CompareUserItem val = row.Cells[4].Value as CompareUserItem;

				// Local details are shown only for an existing local user whose action is neither
				// NoAction nor IgnoreAction; expiry is shown as the short form of its date part.
				if (val.LocalUsr != null && val.SelectedAction != RingManagerCore.Synchronization.Action.NoAction && val.SelectedAction != RingManagerCore.Synchronization.Action.IgnoreAction) // local item
				{
					rTB_localUser.Text = String.Format(RingManagerGUIRes.synchLocalUserStr.Replace(@"\n", "\n"), val.LocalUsr.Phone, val.LocalUsr.Name, val.LocalUsr.Surname, val.LocalUsr.Group, val.LocalUsr.Enabled ? RingManagerGUIRes.enabled : RingManagerGUIRes.disabled, val.LocalUsr.ExpirationDate.Date.ToShortDateString());
				}
				else
					rTB_localUser.Text = "";

				// Modem details are shown whenever a modem user exists, whatever the action.
				if (val.RemoteUser != null) // remote item
				{
					rTB_modemUser.Text = String.Format(RingManagerGUIRes.synchRemoteUserStr.Replace(@"\n", "\n"), val.RemoteUser.Phone, val.RemoteUser.Group, val.RemoteUser.Enabled?RingManagerGUIRes.enabled:RingManagerGUIRes.disabled, val.RemoteUser.ExpirationDate.Date.ToShortDateString());
				}
				else
				{
					rTB_modemUser.Text = "";
				}
			}

		#endregion
		}
	}
}
