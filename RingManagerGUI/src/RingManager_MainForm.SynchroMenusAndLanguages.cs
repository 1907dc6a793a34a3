/*
 * Handles the synchronization-tab menu commands, switching the interface language, choosing a GPRS
 * operator and validating the modem phone number on the main form. Each phonebook or settings menu
 * command switches to the sync tab, sets the two import checkboxes, calls importDataFromModem, and
 * only on success preselects overwrite options and shows a message. selectLanguage records the
 * connection state from the status label before anything is relocalized. It then changes culture,
 * recreates the monitor and PIN forms, relabels the lists and dialogs, and saves the chosen code.
 * The Tag of tbModemPhone serves as a dirty flag: TextChanged sets it and Leave validates only
 * while it is true.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Timers;
using BinaryComponents.SuperList;
using System.ComponentModel;

using RingManagerCore;
using RingManagerCore.Synchronization;
using RingManagerGUI;

namespace RingManagerGUI
{
	public partial class RingManager_MainForm : Form
	{
		/// <summary>
		/// Shows the full text of the local and device group for the first selected comparison row
		/// in the two rich text boxes; with no selection both boxes keep their current text.
		/// </summary>
		private void DGV_SynchGroupsSelectionChanged(object sender, EventArgs e)
		{
			if (dGV_SynchGroups.SelectedRows.Count > 0)
			{
				DataGridViewRow r = dGV_SynchGroups.SelectedRows[0];
				// Column 4 of each comparison row holds the CompareGroupItem object itself rather
				// than display text.
				CompareGroupItem item = r.Cells[4].Value as CompareGroupItem;
				// The local side is left blank when the chosen action is NoAction or Delete, so a
				// row marked Delete shows only the device group.
				string strLocGrp =
					(item.LocalGroup != null && (item.SelectedAction != RingManagerCore.Synchronization.Action.NoAction && item.SelectedAction != RingManagerCore.Synchronization.Action.Delete))
					? (item.LocalGroup.ToLongString()) : ("");
				string strRemGrp = (item.RemoteGroup != null) ? (item.RemoteGroup.ToLongString()) : ("");
				rTB_localGroups.Text = strLocGrp;
				rTB_modemGroups.Text = strRemGrp;
			}
		}

		/// <summary>
		/// Imports only the phonebook and leaves the overwrite radio buttons as they are; the
		/// information message appears only when importDataFromModem returns true.
		/// </summary>
		void SynchronizePhonebookToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Ring_tabControl.SelectedTab = tP_SynchPhoneBook;
			cb_ImportPhoneBook.Checked = true;
			cB_ImportSettings.Checked = false;
			bool res = importDataFromModem();
			if (res == true)
			{
				MessageBox.Show(RingManagerGUIRes.synchPbMsg, ProductLabel.productName, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		/// <summary>
		/// Imports only the phonebook and, on success, leaves overwrite-local as the single checked
		/// choice among the four overwrite radio buttons.
		/// </summary>
		void AcquirePhonebookToolStripMenuItemClick(object sender, EventArgs e)
		{
			Ring_tabControl.SelectedTab = tP_SynchPhoneBook;
			cb_ImportPhoneBook.Checked = true;
			cB_ImportSettings.Checked = false;
			bool res = importDataFromModem();
			if (res == true)
			{
				rB_overwriteLocal.Checked = true;
				rB_OverwriteModem.Checked = false;
				rb_OvLocalSettings.Checked = false;
				rB_OvModemSettins.Checked = false;
				MessageBox.Show(RingManagerGUIRes.acquirePbMsg, ProductLabel.productName, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		/// <summary>
		/// Imports only the phonebook and, on success, checks overwrite-modem without touching the
		/// other three radio buttons.
		/// </summary>
		void TransferPhonebookToolStripMenuItemClick(object sender, EventArgs e)
		{
			Ring_tabControl.SelectedTab = tP_SynchPhoneBook;
			cb_ImportPhoneBook.Checked = true;
			cB_ImportSettings.Checked = false;
			bool res = importDataFromModem();
			if (res == true)
			{
				rB_OverwriteModem.Checked = true;
				MessageBox.Show(RingManagerGUIRes.transferPbMsg, ProductLabel.productName, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		/// <summary>
		/// Imports settings instead of the phonebook and, on success, preselects overwriting the
		/// modem settings.
		/// </summary>
		void TransferSettingsToolStripMenuItemClick(object sender, EventArgs e)
		{
			Ring_tabControl.SelectedTab = tP_SynchPhoneBook;
			cb_ImportPhoneBook.Checked = false;
			cB_ImportSettings.Checked = true;
			bool res = importDataFromModem();
			if (res == true)
			{
				rB_OvModemSettins.Checked = true;
				MessageBox.Show(RingManagerGUIRes.transferSetMsg, ProductLabel.productName, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		/// <summary>
		/// Each read rebuilds the menu through PopulateUserContextMenu, so callers receive items
		/// that match the current state rather than a stale copy.
		/// </summary>
		public ContextMenuStrip RingContextMenu
		{
			get
			{
				PopulateUserContextMenu();
				return Ring_contextMenuStrip;
			}
		}

		public PhoneBook PhoneBook
		{
			get { return phoneBook; }
			set { phoneBook = value; }
		}

		public ModemSettings ModemSettings
		{
			get { return modemSettings; }
			set { modemSettings = value; }
		}

		/// <summary>
		/// Flags that the loaded ring file has unsaved changes.
		/// </summary>
		public bool Modified
		{
			get { return bRingFileModified;  }
			set { bRingFileModified = value; }
		}

		public string RelativeRingFileName
		{
			get { return strRelativeRingFileName;  }
			set { strRelativeRingFileName = value; }
		}

		public void setFormText(string strText)
		{
			this.Text = strText;
		}

		public bool SynchPhonebook
		{
			get { return bSynchPhonebook; }
			set { bSynchPhonebook = value; }
		}

		public bool SynchTime
		{
			get { return bSynchTime; }
			set { bSynchTime = value; }
		}

		public bool SynchSettings
		{
			get { return bSynchSettings; }
			set { bSynchSettings = value; }
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The designer container is released only on an explicit Dispose and not on the
			// finalizer path.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void italianoToolStripMenuItem_Click(object sender, EventArgs e)
		{
			selectLanguage("it");
		}
		/// <summary>
		/// Switches the whole interface to the given culture code and stores it in ringSettings.
		/// </summary>
		private void selectLanguage(string cultureCode)
		{
			// This must run before LocalizeManualStrings rewrites the label. The match is a
			// case-insensitive substring test against the connected text of the language still
			// active.
			if (tSL_modemStatus.Text.ToLower().Contains(RingManagerGUIRes.modemConnected.ToLower()))
				isModemConnected = true;
			else
				isModemConnected = false;

			// Clears every language check so that only the chosen one ends up checked.
			foreach (ToolStripMenuItem item in languageToolStripMenuItem.DropDownItems)
			{
				item.Checked = false;
			}

			System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo(cultureCode);

			// The thread UI culture changes first, so that ChangeLanguage reloads this form's
			// resources in the new language.
			System.Globalization.FormLanguageSwitchSingleton.Instance.ChangeCurrentThreadUICulture(ci);
			System.Globalization.FormLanguageSwitchSingleton.Instance.ChangeLanguage(this);

			// Only "it" and "en" have their own help file; "pl", "fr", "de" and "es" point at the
			// English one. An unknown code leaves no language checked and the help path unchanged.
			switch (cultureCode)
			{
				case "it":
					italianoToolStripMenuItem.Checked = true;
					helpProvider.HelpNamespace = Application.StartupPath + @"\Help\" + ProductLabel.helpChmFileName + @"-it.chm";
				break;
				case "en":
					englishToolStripMenuItem.Checked = true;
					helpProvider.HelpNamespace = Application.StartupPath + @"\Help\" + ProductLabel.helpChmFileName + @"-en.chm";
				break;
				case "pl":
					polaccoToolStripMenuItem.Checked = true;
					helpProvider.HelpNamespace = Application.StartupPath + @"\Help\" + ProductLabel.helpChmFileName + @"-en.chm";
				break;
				case "fr":
					this.franceseToolStripMenuItem.Checked = true;
					helpProvider.HelpNamespace = Application.StartupPath + @"\Help\" + ProductLabel.helpChmFileName + @"-en.chm";
				break;
				case "de":
					this.tedescoToolStripMenuItem.Checked = true;
					helpProvider.HelpNamespace = Application.StartupPath + @"\Help\" + ProductLabel.helpChmFileName + @"-en.chm";
				break;
				case "es":
					this.spagnoloToolStripMenuItem.Checked = true;
					helpProvider.HelpNamespace = Application.StartupPath + @"\Help\" + ProductLabel.helpChmFileName + @"-en.chm";
				break;
			}

			// Both resource classes must switch before the forms are recreated and the Localize
			// methods run, otherwise they would read strings in the old language.
			RingManagerGUIRes.Culture = ci;
			RingManagerCore.RingDllRes.Culture = ci;

			// The monitor form is closed and rebuilt so that it is built under the new culture.
			// Errors from Close are ignored, and every event handler is attached again because the
			// instance is new.
			if (monitorForm != null) { try { monitorForm.Close(); } catch (Exception) { } }
			monitorForm = new MonitorForm();
			monitorForm.serialCommandSent += new MonitorForm.OnSerialCommand(monitorForm_serialCommandSent);
			monitorForm.compactRequestSent += new MonitorForm.OnCompactRequest(monitorForm_compactRequestSent);
			monitorForm.modemInfoPopulateRequest += new MonitorForm.OnModemInfoPopulate(monitorForm_modemInfoPopulateRequest);
			monitorForm.modemInfoPopulateRequestNoCompact += new MonitorForm.OnModemInfoPopulateNoCompact(monitorForm_modemInfoPopulateRequestNoCompact);
			monitorForm.rebootRequestSent += new MonitorForm.OnRebootRequest(monitorForm_rebootRequestSent);
			monitorForm.formatRequestSent += new MonitorForm.OnFormatRequest(formattaIlModemToolStripMenuItem_Click);
			monitorForm.AddLine("\n\n   *** " + ProductLabel.productName + " ***\n\n", Color.Black);
			// The PIN form is rebuilt for the same reason, and its PUK handler is reattached.
			if (pinFo != null) { try { pinFo.Close(); } catch (Exception) { } }
			pinFo = new PinForm();
			pinFo.pukInserted += new PinForm.OnPukInserted(pinForm_pukInserted);

			LocalizeUserListControl();
			LocalizeGroupListControl();
			LocalizeLogListControl();
			LocalizeManualStrings();

			// Persists the choice so that the language can be restored from settings.
			ringSettings.SelectedLanguage = cultureCode;
			ringSettings.Save();

			// The country list is cleared and refilled from supportedOperators after every
			// language change.
			cbCountry.Items.Clear();
			cbCountry.Items.AddRange(supportedOperators.GetCountries().ToArray());
		}

		private void LocalizeUserListControl()
		{
			// Columns are looked up by the internal names they were created with; the captions
			// change but those names must stay the same.
			listControlUsers.Columns.FromName("surname").Caption = RingManagerGUIRes.userListSurname;
			listControlUsers.Columns.FromName("firstname").Caption = RingManagerGUIRes.userListName;
			listControlUsers.Columns.FromName("phone").Caption = RingManagerGUIRes.userListPhone;
			listControlUsers.Columns.FromName("group").Caption = RingManagerGUIRes.userListGroup;
			listControlUsers.Columns.FromName("expired").Caption = RingManagerGUIRes.userListExpired;
			listControlUsers.Columns.FromName("state").Caption = RingManagerGUIRes.userListState;
			listControlUsers.Columns.FromName("expDate").Caption = RingManagerGUIRes.userListExpirationdDate;
			listControlUsers.Columns.FromName("enabled").Caption = RingManagerGUIRes.userListEnabled;
			listControlUsers.Columns.FromName("notes").Caption = RingManagerGUIRes.userListNotes; 
			listControlUsers.GroupSectionTextPlural = RingManagerGUIRes.elements;
			listControlUsers.GroupSectionTextSingular = RingManagerGUIRes.element;
		}

		private void LocalizeGroupListControl()
		{
			listControlGroups.Columns.FromName("name").Caption = RingManagerGUIRes.grpListName;
			listControlGroups.Columns.FromName("state").Caption = RingManagerGUIRes.grpListState;
			listControlGroups.Columns.FromName("expDate").Caption = RingManagerGUIRes.grpListExpDate;
			listControlGroups.Columns.FromName("expired").Caption = RingManagerGUIRes.grpListExpired;
			listControlGroups.Columns.FromName("enabled").Caption = RingManagerGUIRes.grpListEnabled;
			listControlGroups.Columns.FromName("pin").Caption = RingManagerGUIRes.grpListPin;
			listControlGroups.GroupSectionTextPlural = RingManagerGUIRes.elements;
			listControlGroups.GroupSectionTextSingular = RingManagerGUIRes.element;
		}

		private void LocalizeLogListControl()
		{
			listControlLogs.Columns.FromName("date").Caption = RingManagerGUIRes.logListDate;
			listControlLogs.Columns.FromName("phone").Caption = RingManagerGUIRes.logListPhone;
			listControlLogs.Columns.FromName("name").Caption = RingManagerGUIRes.logListName;
			listControlLogs.Columns.FromName("type").Caption = RingManagerGUIRes.logListType;
			listControlLogs.Columns.FromName("description").Caption = RingManagerGUIRes.logListDescription;
			listControlLogs.GroupSectionTextPlural = RingManagerGUIRes.elements;
			listControlLogs.GroupSectionTextSingular = RingManagerGUIRes.element;
		}

		private void LocalizeManualStrings()
		{
			rTB_localUser.Text = RingManagerGUIRes.dgvLocalPhonebook;
			rTB_modemUser.Text = RingManagerGUIRes.dgvDevicePhonebook;
			rTB_localGroups.Text = RingManagerGUIRes.dgvLocalPhonebook;
			rTB_modemGroups.Text = RingManagerGUIRes.dgvDevicePhonebook;

			// isModemConnected was captured in selectLanguage before the culture changed, because
			// the status label text itself is what gets rewritten here.
			if (isModemConnected)
			{
				tSL_modemStatus.Text = RingManagerGUIRes.modemConnected;
				tsslGsmSignal.Text = RingManagerGUIRes.signalLevel;
			}
			else
			{
				tSL_modemStatus.Text = RingManagerGUIRes.modemNotConnected;
				tsslGsmSignal.Text = "";
			}

			openFileDialog.Title = RingManagerGUIRes.selectRingFile;
			saveFileDialog.Title = RingManagerGUIRes.saveRingFile;
			openFileDialogCsvExcel.Title = RingManagerGUIRes.openCsvFile;
			saveFileDialogCsv.Title = RingManagerGUIRes.saveCsvFile;

			// Rebinds the settings comparison grid so that its table is rebuilt after the change.
			// Any exception is swallowed so that localization still reaches the connect-button
			// caption below.
			try{

				dGV_Settings.DataSource = compareSettingRes.GetSettingsTable();

			}catch (Exception)	{}
			// The menu caption follows bConnModemState, so it offers whichever of disconnect or
			// connect applies.
			if (bConnModemState)
				connectModemToolStripMenuItem.Text = RingManagerGUIRes.buttonDisconnettiModem;
			else
				connectModemToolStripMenuItem.Text = RingManagerGUIRes.buttonConnettiModem;
		}

		private void englishToolStripMenuItem_Click(object sender, EventArgs e)
		{
			selectLanguage("en");
		}

		/// <summary>
		/// Refills the operator combo for the newly chosen country.
		/// </summary>
		void cbCountry_SelectedIndexChanged(object sender, EventArgs e)
		{
			// popolamento della nuova lista degli operatori di telefonia
			List<string> glst = supportedOperators.GetNetworkOperatorsForCountry(cbCountry.SelectedItem.ToString());
			cbOperator.Enabled = true;
			cbOperator.Items.Clear();
			cbOperator.Items.AddRange(glst.ToArray());
			// The operator text is cleared and the selection reset to -1 so that no operator from
			// the previous country stays selected.
			cbOperator.Text = "";
			cbOperator.SelectedIndex = -1;
		}

		void cbOperator_SelectedIndexChanged(object sender, EventArgs e)
		{
			// prendo le informazioni relative all'operatore selezionato
			GprsOperatorData data = supportedOperators.GetOperator(cbCountry.Text, cbOperator.Text);
			// A null result means no operator matched the country and name, so the APN, username
			// and password boxes keep their previous values.
			if (data != null)
			{
				tbAPN.Text = data.APN;
				tbUsername.Text = data.Username;
				tbPasseword.Text = data.Password;
			}
		}

		/// <summary>
		/// The command-duration dialog edits the shared modemSettings object. It is disposed
		/// explicitly because a form shown with ShowDialog is not disposed when it closes.
		/// </summary>
		void btCommandDuration_Click(object sender, EventArgs e)
		{
			CommandDurationForm duration = new CommandDurationForm(modemSettings);
			duration.ContactHelpPressed += new EventHandler(groupForm_ContactHelpPressed);
			duration.Activate();
			duration.ShowDialog(this);
			duration.Dispose();
		}

		/// <summary>
		/// Validates the modem number when focus leaves the box, but only if the text has changed
		/// since the last successful check.
		/// </summary>
		private void tbModemPhone_Leave(object sender, EventArgs e)
		{
			string phone = tbModemPhone.Text;

			// Tag holds a bool: true is set by TextChanged and by failed checks, false after a
			// successful check.
			if ((bool)tbModemPhone.Tag)
			{
				if (!phone.StartsWith("+"))
				{
					// Controller firmware at or above NoPrefixControllerVersion also accepts a P
					// or p prefix followed only by digits; for example "p0123" passes, and "p12a"
					// fails at the match below.
					if (modemSettings.SwControllerVersion.CompareTo(ModemSettings.NoPrefixControllerVersion) >= 0 && (phone.StartsWith("P") || phone.StartsWith("p")))
					{
						// versione firmware recente
						regPhoneNumber = new Regex(@"^[pP]\d+$");
					}
					else
					{
						// A number without "+" or an accepted P prefix is rejected here. The
						// message depends on the firmware version, and focus returns to the box
						// with Tag left true so that the next Leave checks again.
						if (modemSettings.SwControllerVersion.CompareTo(ModemSettings.NoPrefixControllerVersion) >= 0)
						{
							MessageBox.Show(
								RingManagerGUIRes.usrPhoneFormatErrMsg,
								RingManagerGUIRes.warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
							tbModemPhone.Focus();
							tbModemPhone.SelectAll();
							tbModemPhone.Tag = true;
							return;
						}
						else
						{
							MessageBox.Show(
								RingManagerGUIRes.usrPhoneFormatErrMsgIntPrefix,
								RingManagerGUIRes.warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
							tbModemPhone.Focus();
							tbModemPhone.SelectAll();
							tbModemPhone.Tag = true;
							return;
						}
					}
				}
				else
				{
					// At least one digit must follow the "+".
					regPhoneNumber = new Regex(@"^\+\d+$");
				}

				// On either path that reaches this point, regPhoneNumber has just been set to the
				// pattern that matches the accepted prefix.
				if (!regPhoneNumber.IsMatch(phone, 0))
				{
					MessageBox.Show(RingManagerGUIRes.usrPhoneFormatDetailedErrMsg,
					                RingManagerGUIRes.warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					tbModemPhone.Focus();
					tbModemPhone.SelectAll();
					tbModemPhone.Tag = true;
				}
				else
				{
					if (modemSettings.SwControllerVersion.CompareTo(ModemSettings.NoPrefixControllerVersion) >= 0 && (phone.StartsWith("P") || phone.StartsWith("p")))
					{
						phone = phone.Substring(1);
					}
					// A valid number locks the box as read-only and clears the dirty flag, so
					// later Leave events skip validation.
					tbModemPhone.ReadOnly = true;
					tbModemPhone.Tag = false;
				}
			}
		}

		void tbModemPhone_TextChanged(object sender, EventArgs e)
		{
			// Any edit marks the number for validation on the next Leave.
			tbModemPhone.Tag = true;
		}

		private void polaccoToolStripMenuItem_Click(object sender, EventArgs e)
		{
			selectLanguage("pl");
		}

		private void diagnosticaToolStripMenuItem1_Click(object sender, EventArgs e)
		{
            // The diagnostic tool opens only after the user answers Yes.
            DialogResult res = MessageBox.Show(RingManagerGUIRes.mbDiagnosticTools, RingManagerGUIRes.warning, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (res == DialogResult.Yes)
            {
                // A connected modem is disconnected first. The signal indicators are hidden and
                // the signal timer is stopped so that they do not keep updating while the tool
                // runs.
                if (bConnModemState)
				{
					disconnectModem();
					toolStripSignalLevel.Visible = false;
					tsslGsmSignal.Visible = false;
					gsmSignalTimer.Stop();
					MessageBox.Show(RingManagerGUIRes.mbDisconnectedDiagnostica, RingManagerGUIRes.information, MessageBoxButtons.OK, MessageBoxIcon.Information);
				}

                // The tool receives the controller version from modemSettings and runs modally,
                // then is disposed.
                Diagnostica diagnostica = new Diagnostica(modemSettings.SwControllerVersion);
                diagnostica.Activate();
                diagnostica.ShowDialog(this);
                diagnostica.Dispose();
            }
		}

		private void franceseToolStripMenuItem_Click(object sender, EventArgs e)
		{
			selectLanguage("fr");
		}

		private void tedescoToolStripMenuItem_Click(object sender, EventArgs e)
		{
			selectLanguage("de");
		}

		private void spagnoloToolStripMenuItem_Click(object sender, EventArgs e)
		{
			selectLanguage("es");
		}
	}
}
