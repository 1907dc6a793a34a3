/*
 * Drives the modem settings tab of the main form. InitModemSettings fills every control from the
 * shared modemSettings object and locks it. Each section (installation data, notes, SMS
 * programming and GPRS) then follows the same two-click cycle on its button, whose Tag holds "mod"
 * or "conf". The first click unlocks the section, sets that section's modified flag and
 * bRingFileModified, and adds "*" to the window title. The second click calls the matching Save
 * method, which copies the controls back into modemSettings, relocks them, clears the flag and
 * refreshes the synchro panel. The authorized SMS phone list keeps a list view and two parallel
 * lists in modemSettings in step, and on newer controller versions it strips a "P" prefix before
 * storing a number.
 */
#define DEBUG
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Text.RegularExpressions;
using RingManagerCore;

namespace RingManagerGUI
{
	public partial class RingManager_MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Loads every control on the settings tab from modemSettings, makes them read-only, clears
		/// each section's modified flag and sets each edit button back to "mod". It is also the
		/// discard path: VerifyAndSaveModemSettingsData calls it when the user declines to save, so
		/// unconfirmed edits in the controls are overwritten by the stored values.
		/// </summary>
		private void InitModemSettings()
		{
			// Modem settings
			// --------------
			// First tab panel
			// ---------------
			if(modemSettings.ModemPhone.StartsWith("+") || modemSettings.ModemPhone == "")
			{
				tbModemPhone.Text = modemSettings.ModemPhone;
			}
			else
			{
				// The version test is a plain string comparison against "3.1.0". From that version
				// on, the phone number is stored without its "P" prefix, and the prefix is added
				// back here for display. A stored "+" number or an empty one is shown unchanged, as
				// is any other.
				if(modemSettings.SwControllerVersion.CompareTo(ModemSettings.NoPrefixControllerVersion) >= 0 && !modemSettings.ModemPhone.ToLower().StartsWith("p"))
				{
					tbModemPhone.Text = "P" + modemSettings.ModemPhone;
				}
				else
				{
					tbModemPhone.Text = modemSettings.ModemPhone;
				}
			}
			// tbModemPhone.Tag is read as a Boolean error flag by buttonModInstallation_Click.
			// Clearing it here lets a later confirm go through unless something sets the flag
			// again.
			tbModemPhone.Tag = false;
			tbModemPhone.ReadOnly = true;
			tbModemOperator.Text = modemSettings.Operator;
			tbModemOperator.ReadOnly = true;
			// From ThirtyDayLogControllerVersion on, the data filter group takes the place of the
			// log-number and residual-credit controls, and older versions get the opposite
			// visibility. The values below are loaded in both cases.
			if(modemSettings.SwControllerVersion.CompareTo(ModemSettings.ThirtyDayLogControllerVersion) >= 0)
			{
				gbDataFilter.Visible = true;
				lbMaxLog.Visible = false;
				numericUpDownLogNumber.Visible = false;
				lbResidualCredit.Visible = false;
				tbResidualCredit.Visible = false;
				btnUpdateCredit.Visible = false;
			}
			else
			{
				gbDataFilter.Visible = false;
				lbMaxLog.Visible = true;
				numericUpDownLogNumber.Visible = true;
				lbResidualCredit.Visible = true;
				tbResidualCredit.Visible = true;
				btnUpdateCredit.Visible = true;
			}
			tbResidualCredit.Text = modemSettings.ResidualCredit.ToString();
			tbResidualCredit.ReadOnly = true;
			// NumericUpDown.Value is a decimal, and setting it throws ArgumentOutOfRangeException
			// if LogNumber lies outside the control's Minimum and Maximum.
			numericUpDownLogNumber.Value = (decimal) modemSettings.LogNumber;
			numericUpDownLogNumber.Enabled = false;
			tbSerialNumber.Text = modemSettings.SerialNumber;
			tbSerialNumber.ReadOnly = true;
			tbIMEIcode.Text = modemSettings.IMEIcode;
			tbIMEIcode.ReadOnly = true;
			tbSwControllerVersion.Text = modemSettings.SwControllerVersion;
			tbSwControllerVersion.ReadOnly = true;
			dtpInstallationDate.Value = modemSettings.InstallationDate;
			dtpInstallationDate.Enabled = false;
			tbInstallationAddress.Text = modemSettings.InstallationAddress;
			tbInstallationAddress.ReadOnly = true;
			tbOwnerName.Text = modemSettings.OwnerName;
			tbOwnerName.ReadOnly = true;
			tbBillingAddress.Text = modemSettings.BillingAddress;
			tbBillingAddress.ReadOnly = true;
			tbPhoneOwner.Text = modemSettings.OwnerPhone;
			tbPhoneOwner.ReadOnly = true;
			// With these flags cleared, VerifyAndSaveModemSettingsData does not prompt for the
			// sections after a reload.
			bInstallationDataModified = false;
			// Notes panel
			rtbNotesModem.Text = modemSettings.Notes;
			rtbNotesModem.ReadOnly = true;
			rtbNotesModem.BackColor = Color.LightGray;
			bModemNotesModified = false;
			// Second tab panel
			// ---------------------
			btCommandDuration.Enabled = false;
			cbAnswerSMS.Checked = modemSettings.SMSanswer;
			cbAnswerSMS.Enabled = false;
			// checkBoxAnonimousAccess.Tag guards checkBoxAnonimousAccess_CheckedChanged. While the
			// Tag is false, the handler skips its confirmation dialog and only sets the Tag back
			// to true. The Tag is cleared before each change made from code so that loading asks
			// the user nothing. It is then set to true explicitly, because CheckedChanged does not
			// fire when the checkbox already has that state.
			if(modemSettings.AnonimousAccessGroup.Enabled)
			{
				checkBoxAnonimousAccess.Tag = false;
				checkBoxAnonimousAccess.CheckState = CheckState.Checked;
				checkBoxAnonimousAccess.Tag = true;
			}
			else
			{
				checkBoxAnonimousAccess.Tag = false;
				checkBoxAnonimousAccess.CheckState = CheckState.Unchecked;
				checkBoxAnonimousAccess.Tag = true;
			}
			checkBoxAnonimousAccess.Enabled = false;
			bProgrammingDataModified = false;
			updateAnonimousGroupDescription(modemSettings.AnonimousAccessGroup);
			//Authorized phone panel
			tbNewPhone.Tag = false;
			tbNewPhone.Text = "";
			tbNewOwner.Text = "";
			lvAuthorizedPhone.BeginUpdate();
			lvAuthorizedPhone.Items.Clear();
			// AuthorizedSmsPhoneNumber and AuthorizedSmsPhoneOwner are parallel lists, where index
			// i of one belongs with index i of the other. Every add and remove in this file
			// touches both lists at the same index.
			int phoneCount = modemSettings.AuthorizedSmsPhoneNumber.Count;
			// The same items array is reused for every row. Each ListViewItem builds its own
			// subitems from the strings it is given, so rewriting the array later does not change
			// rows already built.
			String [] items= new string[2];		
			ListViewItem [] lviArray=new ListViewItem[phoneCount];

			for (int i=0; i<phoneCount; i++)
			{
				items[0]=(string) modemSettings.AuthorizedSmsPhoneNumber[i];
				items[1]=(string) modemSettings.AuthorizedSmsPhoneOwner[i];
				lviArray[i]=new ListViewItem(items);
			}
			lvAuthorizedPhone.Items.AddRange(lviArray);
			// A width of -2 makes WinForms size the first column automatically.
			lvAuthorizedPhone.Columns[0].Width=-2;
			lvAuthorizedPhone.EndUpdate();
			// GPRS panel
			bGprsDataModified = false;
			// An exception while filling the GPRS controls is only written to debug output.
			// Controls after the failing line keep whatever they showed before, and may stay
			// enabled.
			try
			{
				if(modemSettings.GprsData.Country != "")
				{
					cbCountry.Text = modemSettings.GprsData.Country;
				}
				else
				{
					// An empty stored country selects the first entry of the combo box.
					cbCountry.SelectedIndex = 0;
				}
				cbCountry.Enabled = false;
				cbOperator.Text = modemSettings.GprsData.NetworkOperator;
				cbOperator.Enabled = false;
				tbPasseword.Text = modemSettings.GprsData.Password;
				tbPasseword.ReadOnly = true;
				tbAPN.Text = modemSettings.GprsData.APN;
				tbAPN.ReadOnly = true;
				tbUsername.Text = modemSettings.GprsData.Username;
				tbUsername.ReadOnly = true;
			}
			catch(Exception ex)
			{
				Debug.WriteLine(ex);
			}

			// All five edit buttons go back to "mod", so their next click starts editing again
			// even if this method runs in the middle of an edit.
			buttonModInstallation.Text = RingManagerGUIRes.settingModify;
			buttonModInstallation.Tag = "mod";
			buttonModInstallation.Image = RingManagerGUIRes.notepad_20;
			buttonSMSprogramming.Text = RingManagerGUIRes.settingModify;
			buttonSMSprogramming.Tag = "mod";
			buttonSMSprogramming.Image = RingManagerGUIRes.notepad_20;
			buttonModNotes.Text = RingManagerGUIRes.settingModify;
			buttonModNotes.Tag = "mod";
			buttonModNotes.Image = RingManagerGUIRes.notepad_20;
			btnModifyGPRS.Text = RingManagerGUIRes.settingModify;
			btnModifyGPRS.Tag = "mod";
			btnModifyGPRS.Image = RingManagerGUIRes.notepad_20;
			buttonModifyAnonimousAccess.Text = RingManagerGUIRes.settingModify;
			buttonModifyAnonimousAccess.Tag = "mod";
			buttonModifyAnonimousAccess.Image = RingManagerGUIRes.notepad_20;
			refreshSynchroPanelSettings();
		}

		/// <summary>
		/// The first click (Tag "mod") unlocks the GPRS fields and marks them modified. The second
		/// click (Tag "conf") stores them through SaveGprsData.
		/// </summary>
		private void btnModifyGPRS_Click(object sender, System.EventArgs e)
		{
			if(btnModifyGPRS.Tag.ToString() == "mod")
			{
				btnModifyGPRS.Tag = "conf";
				bGprsDataModified = true;
				btnModifyGPRS.Text = RingManagerGUIRes.settingConfirm;
				btnModifyGPRS.Image = RingManagerGUIRes.FloppyDisk__20;
				cbCountry.Enabled = true;
				cbOperator.Enabled = true;
				tbAPN.ReadOnly = false;
				tbUsername.ReadOnly = false;
				tbPasseword.ReadOnly = false;
				// The ring file is marked modified as soon as editing starts, before anything is
				// confirmed. The "*" in the title is added only when a ring file name is set.
				bRingFileModified = true;
				if(strRelativeRingFileName != "")
					this.Text = ProductLabel.managerSWName + " - " + ProductLabel.productName + " by " + ProductLabel.company + " - " + strRelativeRingFileName + "*";
			}
			else
			{
				SaveGprsData();
			}
		}
		/// <summary>
		/// Copies the GPRS controls into modemSettings.GprsData and relocks them.
		/// VerifyAndSaveModemSettingsData calls it even when only another section was being edited,
		/// and then the stored values are rewritten from whatever the controls show.
		/// </summary>
		private void SaveGprsData()
		{
			modemSettings.GprsData.Country = cbCountry.Text;
			modemSettings.GprsData.NetworkOperator = cbOperator.Text;
			modemSettings.GprsData.APN = tbAPN.Text;
			modemSettings.GprsData.Username = tbUsername.Text;
			modemSettings.GprsData.Password = tbPasseword.Text;
			cbCountry.Enabled = false;
			cbOperator.Enabled = false;
			tbAPN.ReadOnly = true;
			tbUsername.ReadOnly = true;
			tbPasseword.ReadOnly = true;
			bGprsDataModified = false;
			bRingFileModified = true;
			if(strRelativeRingFileName != "")
				this.Text = ProductLabel.managerSWName + " - " + ProductLabel.productName + " by " + ProductLabel.company + " - " + strRelativeRingFileName + "*";
			btnModifyGPRS.Text = RingManagerGUIRes.settingModify;
			btnModifyGPRS.Tag = "mod";
			btnModifyGPRS.Image = RingManagerGUIRes.notepad_20;
			refreshSynchroPanelSettings();
		}

		/// <summary>
		/// Only the phone, serial number, installation date, addresses, owner name and owner phone
		/// become editable. The operator, residual credit, IMEI and controller version stay
		/// read-only.
		/// </summary>
		private void buttonModInstallation_Click(object sender, System.EventArgs e)
		{
			if(buttonModInstallation.Tag.ToString() == "mod")
			{
				tbModemPhone.ReadOnly = false;
				tbModemOperator.ReadOnly = true;
				tbResidualCredit.ReadOnly = true;
				tbSerialNumber.ReadOnly = false;
				tbIMEIcode.ReadOnly = true;
				tbSwControllerVersion.ReadOnly = true;
				dtpInstallationDate.Enabled = true;
				tbInstallationAddress.ReadOnly = false;
				tbOwnerName.ReadOnly = false;
				tbBillingAddress.ReadOnly = false;
				tbPhoneOwner.ReadOnly = false;
				bInstallationDataModified = true;
				buttonModInstallation.Text = RingManagerGUIRes.settingConfirm;
				buttonModInstallation.Tag = "conf";
				buttonModInstallation.Image = RingManagerGUIRes.FloppyDisk__20;
				bRingFileModified = true;
				if(strRelativeRingFileName != "")
					this.Text = ProductLabel.managerSWName + " - " + ProductLabel.productName + " by " + ProductLabel.company + " - " + strRelativeRingFileName + "*";
			}
			else
			{
				// The confirm click refuses an empty modem phone or a set error flag in
				// tbModemPhone.Tag, and in that case the section stays in edit mode. Only a
				// passing check reaches SaveInstallationData.
				if(string.IsNullOrEmpty(tbModemPhone.Text))
				{
					MessageBox.Show(RingManagerGUIRes.settingPhoneNbWarning, RingManagerGUIRes.warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					tbModemPhone.Focus();
				}
				else if(((Boolean) tbModemPhone.Tag) == true)
				{
					MessageBox.Show(RingManagerGUIRes.usrPhoneErrMsg, RingManagerGUIRes.warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				else
				{
					SaveInstallationData();
				}
			}
		}

		/// <summary>
		/// Writes every installation control back to modemSettings, including the read-only ones,
		/// so whatever those controls display is what gets stored.
		/// </summary>
		private void SaveInstallationData()
		{
			// A "P" or "p" is stripped here before storing. The number is kept without the
			// prefix, as InitModemSettings expects.
			if(modemSettings.SwControllerVersion.CompareTo(ModemSettings.NoPrefixControllerVersion) >= 0 && (tbModemPhone.Text.StartsWith("P") || tbModemPhone.Text.StartsWith("p")))
			{
				// On a controller at or above NoPrefixControllerVersion, "P12345" is stored as
				// "12345". On an older controller it is stored as typed.
				modemSettings.ModemPhone = tbModemPhone.Text.Substring(1);
			}
			else
			{
				modemSettings.ModemPhone = tbModemPhone.Text;
			}
			tbModemPhone.ReadOnly = true;
			modemSettings.Operator = tbModemOperator.Text;
			tbModemOperator.ReadOnly = true;
			decimal residualCredit ;
			// If the text is not a valid decimal in the current culture, TryParse leaves
			// residualCredit at 0 and 0 is stored.
			decimal.TryParse(tbResidualCredit.Text, out residualCredit);
			modemSettings.ResidualCredit = residualCredit;
			tbResidualCredit.ReadOnly = true;
			modemSettings.SerialNumber = tbSerialNumber.Text;
			tbSerialNumber.ReadOnly = true;
			modemSettings.IMEIcode = tbIMEIcode.Text;
			tbIMEIcode.ReadOnly = true;
			modemSettings.InstallationDate = dtpInstallationDate.Value;
			tbSwControllerVersion.ReadOnly = true;
			dtpInstallationDate.Enabled = false;
			modemSettings.InstallationAddress = tbInstallationAddress.Text;
			tbInstallationAddress.ReadOnly = true;
			modemSettings.OwnerName = tbOwnerName.Text;
			tbOwnerName.ReadOnly = true;
			modemSettings.BillingAddress = tbBillingAddress.Text;
			tbBillingAddress.ReadOnly = true;
			modemSettings.OwnerPhone = tbPhoneOwner.Text;
			tbPhoneOwner.ReadOnly = true;
			bInstallationDataModified = false;
			bRingFileModified = true;
			if(strRelativeRingFileName != "")
				this.Text = ProductLabel.managerSWName + " - " + ProductLabel.productName + " by " + ProductLabel.company + " - " + strRelativeRingFileName + "*";
			buttonModInstallation.Text = RingManagerGUIRes.settingModify;
			buttonModInstallation.Tag = "mod";
			buttonModInstallation.Image = RingManagerGUIRes.notepad_20;
			refreshSynchroPanelSettings();
		}

		/// <summary>
		/// Same two-click cycle as the other sections. The grey background marks the notes as
		/// locked and the white one as editable.
		/// </summary>
		private void buttonModNotes_Click(object sender, System.EventArgs e)
		{
			if(buttonModNotes.Tag.ToString() == "mod")
			{
				rtbNotesModem.ReadOnly = false;
				rtbNotesModem.BackColor = Color.White;
				bModemNotesModified = true;
				buttonModNotes.Text = RingManagerGUIRes.settingConfirm;
				buttonModNotes.Tag = "conf";
				buttonModNotes.Image = RingManagerGUIRes.FloppyDisk__20;
				bRingFileModified = true;
				if(strRelativeRingFileName != "")
					this.Text = ProductLabel.managerSWName + " - " + ProductLabel.productName + " by " + ProductLabel.company + " - " + strRelativeRingFileName + "*";
			}
			else
			{
				SaveNotesData();
			}
		}

		private void SaveNotesData()
		{
			modemSettings.Notes = rtbNotesModem.Text;
			rtbNotesModem.ReadOnly = true;
			rtbNotesModem.BackColor = Color.LightGray;
			bModemNotesModified = false;
			bRingFileModified = true;
			if(strRelativeRingFileName != "")
				this.Text = ProductLabel.managerSWName + " - " + ProductLabel.productName + " by " + ProductLabel.company + " - " + strRelativeRingFileName + "*";
			buttonModNotes.Text = RingManagerGUIRes.settingModify;
			buttonModNotes.Tag = "mod";
			buttonModNotes.Image = RingManagerGUIRes.notepad_20;
		}

		/// <summary>
		/// Toggles the SMS programming section through buttonSMSprogramming's Tag. The first click
		/// unlocks the command duration button, the log-number box and both checkboxes.
		/// </summary>
		private void buttonCommandDuration_Click(object sender, System.EventArgs e)
		{
			if(buttonSMSprogramming.Tag.ToString() == "mod")
			{
				btCommandDuration.Enabled = true;
				numericUpDownLogNumber.Enabled = true;
				numericUpDownLogNumber.ReadOnly = false;
				cbAnswerSMS.Enabled = true;
				checkBoxAnonimousAccess.Enabled = true;
				bProgrammingDataModified = true;
				buttonSMSprogramming.Text = RingManagerGUIRes.settingConfirm;
				buttonSMSprogramming.Tag = "conf";
				buttonSMSprogramming.Image = RingManagerGUIRes.FloppyDisk__20;
				bRingFileModified = true;
				refreshSynchroPanelSettings();
				if(strRelativeRingFileName != "")
					this.Text = ProductLabel.managerSWName + " - " + ProductLabel.productName + " by " + ProductLabel.company + " - " + strRelativeRingFileName + "*";
			}
			else
			{
				SaveSMSProgrammingData();
			}
		}

		private void SaveSMSProgrammingData()
		{
			btCommandDuration.Enabled = false;
			Int32 logNumber;
			// The decimal reaches an Int32 through its string form. A value with a fractional
			// part, or one too large for an Int32, fails to parse and LogNumber becomes 0.
			Int32.TryParse(numericUpDownLogNumber.Value.ToString(),out logNumber);
			modemSettings.LogNumber = logNumber;
			numericUpDownLogNumber.Enabled = false;
			numericUpDownLogNumber.ReadOnly = true;
			modemSettings.SMSanswer = cbAnswerSMS.Checked;
			cbAnswerSMS.Enabled = false;
			// AnonimousAccess and the group's Enabled flag both take the checkbox state, so the
			// two are equal after a save.
			modemSettings.AnonimousAccess = checkBoxAnonimousAccess.Checked;
			modemSettings.AnonimousAccessGroup.Enabled = checkBoxAnonimousAccess.Checked;
			checkBoxAnonimousAccess.Enabled = false;
			updateAnonimousGroupDescription(modemSettings.AnonimousAccessGroup);
			bProgrammingDataModified = false;
			refreshSynchroPanelSettings();
			bRingFileModified = true;
			if(strRelativeRingFileName != "")
				this.Text = ProductLabel.managerSWName + " - " + ProductLabel.productName + " by " + ProductLabel.company + " - " + strRelativeRingFileName + "*";
			buttonSMSprogramming.Text = RingManagerGUIRes.settingModify;
			buttonSMSprogramming.Tag = "mod";
			buttonSMSprogramming.Image = RingManagerGUIRes.notepad_20;
			refreshSynchroPanelSettings();
		}
		
		/// <summary>
		/// Runs on every change of the checkbox, including changes made from code. While the Tag
		/// guard is true, a change asks for confirmation: Yes marks the section and the file
		/// modified, and No reverts the check. The revert re-enters this handler with the Tag
		/// false, which only sets the Tag back to true, so the user is asked only once.
		/// </summary>
		private void checkBoxAnonimousAccess_CheckedChanged(object sender, System.EventArgs e)
		{
			if(((bool)checkBoxAnonimousAccess.Tag) == true)
			{
				if(checkBoxAnonimousAccess.Checked)
				{
					DialogResult res = MessageBox.Show(RingManagerGUIRes.anonimEnableQst, RingManagerGUIRes.warning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
					if(res == DialogResult.Yes)
					{
						checkBoxAnonimousAccess.Tag = true;
						bProgrammingDataModified = true;
						bRingFileModified = true;
						if(strRelativeRingFileName != "")
							this.Text = ProductLabel.managerSWName + " - " + ProductLabel.productName + " by " + ProductLabel.company + " - " + strRelativeRingFileName + "*";
						refreshSynchroPanelSettings();
					}
					else
					{
						checkBoxAnonimousAccess.Tag = false;
						checkBoxAnonimousAccess.Checked = false;
					}
				}
				else
				{
					DialogResult res = MessageBox.Show(RingManagerGUIRes.anonimDisableQst, RingManagerGUIRes.warning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
					if(res == DialogResult.Yes)
					{
						checkBoxAnonimousAccess.Tag = true;
						bProgrammingDataModified = true;
						bRingFileModified = true;
						if(strRelativeRingFileName != "")
							this.Text = ProductLabel.managerSWName + " - " + ProductLabel.productName + " by " + ProductLabel.company + " - " + strRelativeRingFileName + "*";
						refreshSynchroPanelSettings();
					}
					else
					{
						checkBoxAnonimousAccess.Tag = false;
						checkBoxAnonimousAccess.Checked = true;
					}
				}			
			}
			else
			{
				// Reached for changes made while the guard was cleared. It re-arms the guard for
				// the next user click.
				checkBoxAnonimousAccess.Tag = true;
			}
		}
		
		private void tP_Settings_Leave(object sender, System.EventArgs e)
		{
			VerifyAndSaveModemSettingsData();
		}

		/// <summary>
		/// Prompts only when at least one section is in edit mode. No reloads every control from
		/// modemSettings through InitModemSettings, which drops the edits. Yes runs all four Save
		/// methods in turn, whichever section was edited, so each one relocks its controls and
		/// clears its flag. The empty-phone and error-flag checks of buttonModInstallation_Click
		/// are not run on this path.
		/// </summary>
		private void VerifyAndSaveModemSettingsData()
		{
			if(bInstallationDataModified || bModemNotesModified || bProgrammingDataModified || bGprsDataModified)
			{
				DialogResult res = MessageBox.Show(RingManagerGUIRes.settingSaveQst, RingManagerGUIRes.warning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
				if(res == DialogResult.No)
				{
					InitModemSettings();
				}
				else
				{
					SaveInstallationData();
					SaveNotesData();
					SaveSMSProgrammingData();
					SaveGprsData();
				}
			}
		}

		/// <summary>
		/// CheckCredit is called only when modemCheckAndConnect returns true.
		/// </summary>
		private void btnUpdateCredit_Click(object sender, System.EventArgs e)
		{
			// The device answers with OK; the credit comes back with its settings.
			if (modemCheckAndConnect())
				(modemController as SerialModemController).CheckCredit();
		}

		/// <summary>
		/// Shows the group's long text in the anonymous-access box and scrolls it to the caret.
		/// </summary>
		private void updateAnonimousGroupDescription(RingManagerCore.Group group)
		{
			rtbAnonimousAccess.Text = group.ToLongString();
			rtbAnonimousAccess.ScrollToCaret();
		}
		
		/// <summary>
		/// Copies the selected row into the entry boxes and puts the shared button into update
		/// mode. The list view is disabled so that the selected row, which the update branch reads
		/// through SelectedItems[0], cannot change until an update succeeds.
		/// </summary>
		private void lvAuthorizedPhone_DoubleClick(object sender, System.EventArgs e)
		{
			ListViewItem item = lvAuthorizedPhone.SelectedItems[0];
			tbNewPhone.Text = item.SubItems[0].Text;
			tbNewOwner.Text = item.SubItems[1].Text;
			tbNewPhone.ReadOnly = false;
			tbNewOwner.ReadOnly = false;
			buttonAuthorizedPhone.Text = RingManagerGUIRes.settingUpdate;
			lvAuthorizedPhone.Enabled = false;
		}
		
		/// <summary>
		/// The button's caption holds its state. settingAddNumber unlocks the entry boxes unless
		/// MaxNumberSMSprogNumbers numbers are already stored. settingSave validates a new number
		/// and appends it. settingUpdate, set by a double-click, replaces the selected number. Each
		/// successful save or update sets the caption back to settingAddNumber.
		/// </summary>
		private void buttonAuthorizedPhone_Click(object sender, System.EventArgs e)
		{
			if(buttonAuthorizedPhone.Text == RingManagerGUIRes.settingAddNumber)
			{
				if(modemSettings.AuthorizedSmsPhoneNumber.Count >= ModemSettings.MaxNumberSMSprogNumbers)
				{
					MessageBox.Show(String.Format(RingManagerGUIRes.maxSMSprogNbsReached, 
						ModemSettings.MaxNumberSMSprogNumbers), RingManagerGUIRes.warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				else
				{
					tbNewPhone.ReadOnly = false;
					tbNewOwner.ReadOnly = false;
					buttonAuthorizedPhone.Text = RingManagerGUIRes.settingSave;
				}
			}
			else if(buttonAuthorizedPhone.Text == RingManagerGUIRes.settingUpdate)
			{
				lvAuthorizedPhone.BeginUpdate();
				String[] items=new string[2];
				// regPhoneNumber must be set before ValidateSMSPhone runs, because it reads this
				// field. A "+" number must be "+" followed only by digits. On newer controllers a
				// "P" or "p" number must be that letter followed only by digits. Anything else is
				// checked against the "+" pattern, so "12345" fails.
				if(tbNewPhone.Text.StartsWith("+"))
				{
					regPhoneNumber = new Regex("^\\+\\d+$");
				}
				else
				{
					// First of all, must be known if the version is at least 3.1
					if(modemSettings.SwControllerVersion.CompareTo(ModemSettings.NoPrefixControllerVersion) >= 0 && (tbNewPhone.Text.StartsWith("P") || tbNewPhone.Text.StartsWith("p")))
						regPhoneNumber = new Regex("^[pP]\\d+$");
					else
						regPhoneNumber = new Regex("^\\+\\d+$");
				}
				items[0]=tbNewPhone.Text;
				items[1]=tbNewOwner.Text;
				string selectedPhone = lvAuthorizedPhone.SelectedItems[0].SubItems[0].Text;
				string selectedOwner = lvAuthorizedPhone.SelectedItems[0].SubItems[1].Text;
				bool ok = ValidateSMSPhone(items[0]);
				if(ok)
				{
					// Stored numbers have no "P" prefix, so the prefix is removed before the
					// lookup or it would find nothing. The owner goes at the number's position.
					if(modemSettings.SwControllerVersion.CompareTo(ModemSettings.NoPrefixControllerVersion) >= 0 && selectedPhone.ToLower().StartsWith("p"))
						selectedPhone = selectedPhone.Substring(1);
					// The old entry is removed and the new one appended, so in modemSettings the
					// edited number moves to the end of both lists while its list view row keeps
					// its place.
					int index = modemSettings.AuthorizedSmsPhoneNumber.IndexOf(selectedPhone);
					modemSettings.AuthorizedSmsPhoneNumber.RemoveAt(index);
					modemSettings.AuthorizedSmsPhoneOwner.RemoveAt(index);
					string phoneCleanNumber;
					if(modemSettings.SwControllerVersion.CompareTo(ModemSettings.NoPrefixControllerVersion) >= 0 && (items[0].StartsWith("P") || items[0].StartsWith("p")))
					{
						// It must be removed the "P"
						phoneCleanNumber = items[0].Substring(1);
					}
					else
					{
						phoneCleanNumber = items[0];
					}
					modemSettings.AuthorizedSmsPhoneNumber.Add(phoneCleanNumber);
					modemSettings.AuthorizedSmsPhoneOwner.Add(items[1]);
					// The row shows the number as typed, with any "P", while the stored copy is
					// phoneCleanNumber.
					lvAuthorizedPhone.SelectedItems[0].SubItems[0].Text = items[0];
					lvAuthorizedPhone.SelectedItems[0].SubItems[1].Text = items[1];
					lvAuthorizedPhone.EndUpdate();
					lvAuthorizedPhone.Enabled = true;
					refreshSynchroPanelSettings();
					bRingFileModified = true;
					if(strRelativeRingFileName != "")
						this.Text = ProductLabel.managerSWName + " - " + ProductLabel.productName + " by " + ProductLabel.company + " - " + strRelativeRingFileName + "*";
					tbNewPhone.Text = "";
					tbNewOwner.Text = "";
					tbNewPhone.ReadOnly = true;
					tbNewOwner.ReadOnly = true;
					buttonAuthorizedPhone.Text = RingManagerGUIRes.settingAddNumber;
				}
				else
				{
					// When the check fails, the list stays disabled and the caption stays
					// settingUpdate, so the user corrects the number and clicks again.
					lvAuthorizedPhone.EndUpdate();
					MessageBox.Show(RingManagerGUIRes.phoneErrMsg, RingManagerGUIRes.warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					tbNewPhone.Select();
				}
			}
			else if(buttonAuthorizedPhone.Text == RingManagerGUIRes.settingSave)
			{
				String[] items=new string[2];
				if(tbNewPhone.Text.StartsWith("+"))
				{
					regPhoneNumber = new Regex("^\\+\\d+$");
				}
				else
				{
					// First of all, must be known if the version is at least 3.1
					if(modemSettings.SwControllerVersion.CompareTo(ModemSettings.NoPrefixControllerVersion) >= 0 && (tbNewPhone.Text.StartsWith("P") || tbNewPhone.Text.StartsWith("p")))
						regPhoneNumber = new Regex("^[pP]\\d+$");
					else
						regPhoneNumber = new Regex("^\\+\\d+$");
				}
				items[0]=tbNewPhone.Text;
				items[1]=tbNewOwner.Text;
				bool ok = ValidateSMSPhone(items[0]);
				if(ok)
				{
					bool isContained = false;
					// TrimStart removes every leading P or p, so "P12345" and "12345" count as the
					// same number. Duplicates are checked only in this branch and not on update.
					foreach (ListViewItem itemChecked in lvAuthorizedPhone.Items)
					{
						// Duplicates are checked without the "P" or "p" prefix: the list shows
						// added numbers as typed and loaded ones without it.
						if(itemChecked.Text.TrimStart('P', 'p') == items[0].TrimStart('P', 'p'))
						{
							isContained = true;
							break;
						}
					}
					if(isContained)
					{
						MessageBox.Show(RingManagerGUIRes.progNumberPresent, 
							RingManagerGUIRes.warning, 
							MessageBoxButtons.OK, 
							MessageBoxIcon.Warning);
						tbNewPhone.Focus();
						return;
					}
					
					lvAuthorizedPhone.BeginUpdate();
					// The new row shows the number as typed, and only the stored copy below loses
					// its prefix.
					ListViewItem lvi =new ListViewItem(items);
					lvAuthorizedPhone.Items.Add(lvi);
					lvAuthorizedPhone.Columns[0].Width=-2;
					lvAuthorizedPhone.EndUpdate();
					string phoneCleanNumber;
					if(modemSettings.SwControllerVersion.CompareTo(ModemSettings.NoPrefixControllerVersion) >= 0 && (items[0].StartsWith("P") || items[0].StartsWith("p")))
					{
						// It must be removed the "P"
						phoneCleanNumber = items[0].Substring(1);
					}
					else
					{
						phoneCleanNumber = items[0];
					}
					modemSettings.AuthorizedSmsPhoneNumber.Add(phoneCleanNumber);
					modemSettings.AuthorizedSmsPhoneOwner.Add(items[1]);
					refreshSynchroPanelSettings();
					bRingFileModified = true;
					if(strRelativeRingFileName != "")
						this.Text = ProductLabel.managerSWName + " - " + ProductLabel.productName + " by " + ProductLabel.company + " - " + strRelativeRingFileName + "*";
					tbNewPhone.Text = "";
					tbNewOwner.Text = "";
					tbNewPhone.ReadOnly = true;
					tbNewOwner.ReadOnly = true;
					buttonAuthorizedPhone.Text = RingManagerGUIRes.settingAddNumber;
				}
				else
				{
					MessageBox.Show(RingManagerGUIRes.phoneErrMsg, RingManagerGUIRes.warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					tbNewPhone.Select();
				}
			}
		}
		
		/// <summary>
		/// Any edit marks the entry to be checked when the box loses focus.
		/// </summary>
		private void tbNewPhone_TextChanged(object sender, System.EventArgs e)
		{
			tbNewPhone.Tag = true;
		}
		
		/// <summary>
		/// Checks the entry on Leave only when the Tag marks it as changed. An empty box gets a
		/// warning. So does a number without a "+" or "P" prefix on a newer controller, or without
		/// "+" on an older one, and in those two cases focus returns to the box with all its text
		/// selected. A "P" number on a newer controller clears the flag, while a "+" number leaves
		/// it as it is.
		/// </summary>
		private void tbNewPhone_Leave(object sender, System.EventArgs e)
		{
			string strPhone = tbNewPhone.Text;
			if(tbNewPhone.Tag != null)
			{
				if((bool)tbNewPhone.Tag)
				{
					if(strPhone == "")
					{
						MessageBox.Show(RingManagerGUIRes.noPhoneMsg, RingManagerGUIRes.warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						tbNewPhone.Tag = true;
					}
					else if(!strPhone.StartsWith("+"))
					{
						if(modemSettings.SwControllerVersion.CompareTo(ModemSettings.NoPrefixControllerVersion) >= 0 && (strPhone.StartsWith("P") || strPhone.StartsWith("p")))
						{
							tbNewPhone.Tag = false;
						}
						else if(modemSettings.SwControllerVersion.CompareTo(ModemSettings.NoPrefixControllerVersion) >= 0)
						{
							MessageBox.Show(RingManagerGUIRes.phoneFormatMsg, RingManagerGUIRes.warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
							tbNewPhone.Focus();
							tbNewPhone.SelectAll();
							tbNewPhone.Tag = true;
						}
						else
						{
							MessageBox.Show(RingManagerGUIRes.usrPhoneFormatErrMsgIntPrefix, RingManagerGUIRes.warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
							tbNewPhone.Focus();
							tbNewPhone.SelectAll();
							tbNewPhone.Tag = true;
						}
					}
				}
				else
				{
					tbNewPhone.Tag = false;
				}
			}
		}
		
		/// <summary>
		/// Locking or unlocking the box also marks it to be checked.
		/// </summary>
		private void tbNewPhone_ReadOnlyChanged(object sender, System.EventArgs e)
		{
			tbNewPhone.Tag = true;
		}

		/// <summary>
		/// Returns true only for a non-empty string that regPhoneNumber matches from position 0.
		/// The caller must assign regPhoneNumber first.
		/// </summary>
		private bool ValidateSMSPhone(string strPhone)
		{
			bool ret;
			if(strPhone == "" || (!(regPhoneNumber.IsMatch(strPhone, 0))))
				ret = false;
			else
				ret = true;
			return ret;
		}
		
		/// <summary>
		/// enableGlobalCat is true from MultiHoursControllerVersion on and is passed to GroupForm
		/// together with the anonymous access group and phoneBook. After OK, the description and
		/// the synchro panel are redrawn from modemSettings and the file is marked modified. Any
		/// other result changes nothing here.
		/// </summary>
		private void buttonModifyAnonimousAccess_Click(object sender, System.EventArgs e)
		{
			bool enableGlobalCat = false;
			if(modemSettings.SwControllerVersion.CompareTo(ModemSettings.MultiHoursControllerVersion) >= 0)
				enableGlobalCat = true;
			GroupForm groupForm = new GroupForm(modemSettings.AnonimousAccessGroup, phoneBook, enableGlobalCat);
			groupForm.ContactHelpPressed += new EventHandler(groupForm_ContactHelpPressed);
			groupForm.Activate();
			groupForm.ShowDialog(this);
			if(groupForm.DialogResult == DialogResult.OK)
			{
				updateAnonimousGroupDescription(modemSettings.AnonimousAccessGroup);
				refreshSynchroPanelSettings();
				bRingFileModified = true;
				if(strRelativeRingFileName != "")
					this.Text = ProductLabel.managerSWName + " - " + ProductLabel.productName + " by " + ProductLabel.company + " - " + strRelativeRingFileName + "*";
			}
			else
			{
				// Don't do nothing
			}
			// A form shown with ShowDialog is not disposed when it closes, so it is disposed here
			// after its result has been read.
			groupForm.Dispose();
		}
		
		/// <summary>
		/// Shows the help for selecting the contact to add to the group
		/// </summary>
		private void groupForm_ContactHelpPressed(object sender, System.EventArgs e)
		{
			// Opens the form's help file at the keyword index entry named by
			// RingManagerGUIRes.pinToActivate.
			Help.ShowHelp(this, helpProvider.HelpNamespace, HelpNavigator.KeywordIndex, RingManagerGUIRes.pinToActivate);
		}

		/// <summary>
		/// Delete or Cancel on a selected row asks for confirmation. Yes removes the row from the
		/// list view, then removes the matching stored number and its owner at the same index.
		/// </summary>
		private void lvAuthorizedPhone_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Cancel || e.KeyCode == Keys.Delete)
			{
				if(lvAuthorizedPhone.SelectedItems.Count == 0)
					return;
				ListViewItem selectedRow = new ListViewItem();
				selectedRow = lvAuthorizedPhone.SelectedItems[0];
				string phoneNumber = selectedRow.SubItems[0].Text;
				string phoneOwner = selectedRow.SubItems[1].Text;
				DialogResult res = MessageBox.Show(RingManagerGUIRes.delSmsProgNbQst, RingManagerGUIRes.warning, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if(res == DialogResult.Yes)
				{
					// delete the item in the list
					lvAuthorizedPhone.Items.Remove(selectedRow);
					// The "P" prefix is removed so the number matches the stored form before it is
					// removed from modemSettings, with the owner at the same position.
					if(modemSettings.SwControllerVersion.CompareTo(ModemSettings.NoPrefixControllerVersion) >= 0 && phoneNumber.ToLower().StartsWith("p"))
						phoneNumber = phoneNumber.Substring(1);
					int index = modemSettings.AuthorizedSmsPhoneNumber.IndexOf(phoneNumber);
					modemSettings.AuthorizedSmsPhoneNumber.RemoveAt(index);
					modemSettings.AuthorizedSmsPhoneOwner.RemoveAt(index);
					refreshSynchroPanelSettings();
					bRingFileModified = true;
					if(strRelativeRingFileName != "")
						this.Text = ProductLabel.managerSWName + " - " + ProductLabel.productName + " by " + ProductLabel.company + " - " + strRelativeRingFileName + "*";
				}
			}
		}
	}
}
