/*
 * Edits one RingManagerCore Group in a modal dialog: its name, enabled flag, expiration date,
 * enabled months, a single-digit pin, and up to four daily time intervals for each weekday. The
 * constructor copies the group into the controls, or fills defaults when the group name is empty,
 * and then calls adjustFormForCurrentInterval to show the right number of interval columns.
 * tbGroupName_TextChanged and tbGroupName_Leave share the text box's Tag as a "name not yet
 * validated" flag. buttonSave_Click refuses to save while that flag is set. Otherwise it writes
 * every control value straight back into the same Group object and sets DialogResult to OK. The
 * count field currentInterval links the add and remove buttons, the copy-to-all-days button and
 * the save loop.
 */
using System;
using System.Data;
using System.Windows.Forms;
using RingManagerCore;
using System.Drawing;

namespace RingManagerGUI
{
	/// <summary>
	/// Dialog whose only output is the mutated Group passed to the constructor plus DialogResult;
	/// callers must read the group only after OK, because Cancel leaves it untouched.
	/// </summary>
	public class GroupForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox tbGroupName;
		private System.Windows.Forms.Label labelName;
		private System.Windows.Forms.Button buttonModName;
		private System.Windows.Forms.Label labelEnabled;
		private System.Windows.Forms.ComboBox comboBoxEnabled;
		private System.Windows.Forms.Label labelExpDate;
		private System.Windows.Forms.DateTimePicker dtpExpDate;
		private System.Windows.Forms.CheckedListBox checkedListBoxMonths;
		private System.Windows.Forms.GroupBox gbMonday;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonSave;
		private System.Windows.Forms.Button buttonAllDays;
		/// <summary>
		/// Limited to 0..9 by its Maximum in InitializeComponent; stays read-only until
		/// buttonModPin_Click gets a Yes.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numericUpDownPin;
		private System.Windows.Forms.Label labelContact;
		private System.Windows.Forms.Button buttonAllMonths;
		private System.Windows.Forms.GroupBox groupBoxMesi;
		private System.Windows.Forms.GroupBox gbTimeIntervals;
		private System.Windows.Forms.Button buttonModPin;

		/// <summary>
		/// Used only for name lookups in tbGroupName_Leave, to detect clashes with other groups.
		/// </summary>
		private RingManagerCore.PhoneBook phonebook;
		/// <summary>
		/// Edited in place by buttonSave_Click; no copy is made, so a save changes the caller's
		/// instance directly.
		/// </summary>
		private RingManagerCore.Group group;

		/// <summary>
		/// Scratch arrays of seven slots, Monday at index 0 through Sunday at 6; the constructor
		/// and save reassign them for each interval, so they hold no state between calls.
		/// </summary>
		private System.DateTime[] dtStartTimeArray;
		private System.DateTime[] dtEndTimeArray;

		private System.Windows.Forms.ToolTip toolTipGroup;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button btnAddInterval;
		private System.Windows.Forms.Button btnRemoveInterval;
		
		/// <summary>
		/// Interval editors are found at run time by the Name string "day_NTimeInt" with N from 1
		/// to 4. Renaming one breaks those lookups: the string indexer returns null, and setting
		/// FromTime then throws NullReferenceException.
		/// </summary>
		private GroupDateTime monday_1TimeInt;
        private GroupDateTime monday_3TimeInt;
        private GroupDateTime monday_2TimeInt;
		private GroupDateTime monday_4TimeInt;

		private System.Windows.Forms.GroupBox gbTuesday;
		private GroupDateTime tuesday_4TimeInt;
        private GroupDateTime tuesday_3TimeInt;
        private GroupDateTime tuesday_2TimeInt;
        private GroupDateTime tuesday_1TimeInt;

		private System.Windows.Forms.GroupBox gbOptions;
		private System.Windows.Forms.GroupBox gbThursday;
		private GroupDateTime thursday_4TimeInt;
        private GroupDateTime thursday_3TimeInt;
        private GroupDateTime thursday_2TimeInt;
        private GroupDateTime thursday_1TimeInt;

		private System.Windows.Forms.GroupBox gbWednesday;
		private GroupDateTime wednesday_4TimeInt;
        private GroupDateTime wednesday_3TimeInt;
        private GroupDateTime wednesday_2TimeInt;
        private GroupDateTime wednesday_1TimeInt;

		private System.Windows.Forms.GroupBox gbSunday;
		private GroupDateTime sunday_4TimeInt;
        private GroupDateTime sunday_3TimeInt;
        private GroupDateTime sunday_2TimeInt;
        private GroupDateTime sunday_1TimeInt;

		private System.Windows.Forms.GroupBox gbSaturday;
		private GroupDateTime saturday_4TimeInt;
        private GroupDateTime saturday_3TimeInt;
        private GroupDateTime saturday_2TimeInt;
        private GroupDateTime saturday_1TimeInt;

		private System.Windows.Forms.GroupBox gbFriday;
		private GroupDateTime friday_4TimeInt;
        private GroupDateTime friday_3TimeInt;
        private GroupDateTime friday_2TimeInt;
        private GroupDateTime friday_1TimeInt;

		/// <summary>
		/// Columns 2 to 4 of interval editors, each indexed Monday=0..Sunday=6;
		/// adjustFormForCurrentInterval toggles a whole column through these arrays.
		/// </summary>
		private System.Windows.Forms.Control[] secondTimeIntervalControls;
		private System.Windows.Forms.Control[] thirdTimeIntervalControls;
		private System.Windows.Forms.Control[] fourthTimeIntervalControls;

		/// <summary>
		/// Number of interval columns in use. The add and remove buttons step it by one, and the
		/// save loop writes this many slots to the group.
		/// </summary>
		private int currentInterval;

		/// <summary>
		/// Name the group had when the dialog opened; tbGroupName_Leave accepts it even though the
		/// phonebook already contains it.
		/// </summary>
		private System.String strOriginalName;
		/// <summary>
		/// When false, adjustFormForCurrentInterval forces a single interval and disables both add
		/// and remove.
		/// </summary>
		private System.Boolean multiTimeIntervalsEnabled;

		private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Raised with empty EventArgs by button1; the form does nothing else on that click.
        /// </summary>
        public event EventHandler ContactHelpPressed;

		/// <summary>
		/// InitializeComponent must run first, since every later line reads controls it creates.
		/// </summary>
		public GroupForm(Group group, PhoneBook phonebook, System.Boolean multiTimeIntervalsEnabled)
		{
			InitializeComponent();

			this.phonebook = phonebook;
			this.group = group;
			this.multiTimeIntervalsEnabled = multiTimeIntervalsEnabled;

			// Built after InitializeComponent so the entries are real controls and not null.
			secondTimeIntervalControls	= new Control[7];
			thirdTimeIntervalControls	= new Control[7];
			fourthTimeIntervalControls	= new Control[7];

			secondTimeIntervalControls[0] = monday_2TimeInt;
			secondTimeIntervalControls[1] = tuesday_2TimeInt;
			secondTimeIntervalControls[2] = wednesday_2TimeInt;
			secondTimeIntervalControls[3] = thursday_2TimeInt;
			secondTimeIntervalControls[4] = friday_2TimeInt;
			secondTimeIntervalControls[5] = saturday_2TimeInt;
			secondTimeIntervalControls[6] = sunday_2TimeInt;

			thirdTimeIntervalControls[0] = monday_3TimeInt;
			thirdTimeIntervalControls[1] = tuesday_3TimeInt;
			thirdTimeIntervalControls[2] = wednesday_3TimeInt;
			thirdTimeIntervalControls[3] = thursday_3TimeInt;
			thirdTimeIntervalControls[4] = friday_3TimeInt;
			thirdTimeIntervalControls[5] = saturday_3TimeInt;
			thirdTimeIntervalControls[6] = sunday_3TimeInt;

			fourthTimeIntervalControls[0] = monday_4TimeInt;
			fourthTimeIntervalControls[1] = tuesday_4TimeInt;
			fourthTimeIntervalControls[2] = wednesday_4TimeInt;
			fourthTimeIntervalControls[3] = thursday_4TimeInt;
			fourthTimeIntervalControls[4] = friday_4TimeInt;
			fourthTimeIntervalControls[5] = saturday_4TimeInt;
			fourthTimeIntervalControls[6] = sunday_4TimeInt;

			// Gives initial focus to Cancel.
			buttonCancel.Select();
			
			dtStartTimeArray = new System.DateTime[7];
			dtEndTimeArray = new System.DateTime[7];

			/*
			 * If group name is not empty then the group already exists 
			 * and we want to fill the control form
			 */
			if(group.GroupName != "")
			{
				tbGroupName.Text = group.GroupName;
				// The phonebook's default group keeps its name: the rename button is hidden.
				if(group.GroupName == PhoneBook.DefaultGroupName)
				{// disable modification of name for default group
					buttonModName.Visible = false;
				}
				else
				{
					buttonModName.Visible = true;
				}

				// Display text comes from resource strings; buttonSave_Click compares against the
				// same string, so both must stay in step.
				if(group.Enabled) comboBoxEnabled.Text = RingManagerGUIRes.enabled;
				else comboBoxEnabled.Text = RingManagerGUIRes.disabled;

				dtpExpDate.Value = group.ExpirationDate;

				// Check box index i maps to EnabledMonths[i] for all 12 months.
				for (int i=0; i<12; i++)
					if(group.EnabledMonths[i]) checkedListBoxMonths.SetItemChecked(i, true);
					else checkedListBoxMonths.SetItemChecked(i, false);

				currentInterval = 0;
				// Probes all four slots; a slot whose arrays come back null counts as unused and
				// does not raise currentInterval.
				for (int i=0; i<4; i++)
				{
					// The out arguments overwrite the scratch fields on every pass.
					group.get_scheduled_time(i, out dtStartTimeArray, out dtEndTimeArray);
					if (dtStartTimeArray != null && dtEndTimeArray != null)
					{
						currentInterval++;
						((GroupDateTime)gbMonday.Controls["monday_"+(i+1)+"TimeInt"]).FromTime = dtStartTimeArray[0];
						((GroupDateTime)gbMonday.Controls["monday_"+(i+1)+"TimeInt"]).ToTime = dtEndTimeArray[0];

						((GroupDateTime)gbTuesday.Controls["tuesday_"+(i+1)+"TimeInt"]).FromTime = dtStartTimeArray[1];
						((GroupDateTime)gbTuesday.Controls["tuesday_"+(i+1)+"TimeInt"]).ToTime	= dtEndTimeArray[1];

						((GroupDateTime)gbWednesday.Controls["wednesday_"+(i+1)+"TimeInt"]).FromTime = dtStartTimeArray[2];
						((GroupDateTime)gbWednesday.Controls["wednesday_"+(i+1)+"TimeInt"]).ToTime = dtEndTimeArray[2];

						((GroupDateTime)gbThursday.Controls["thursday_"+(i+1)+"TimeInt"]).FromTime = dtStartTimeArray[3];
						((GroupDateTime)gbThursday.Controls["thursday_"+(i+1)+"TimeInt"]).ToTime = dtEndTimeArray[3];

						((GroupDateTime)gbFriday.Controls["friday_"+(i+1)+"TimeInt"]).FromTime = dtStartTimeArray[4];
						((GroupDateTime)gbFriday.Controls["friday_"+(i+1)+"TimeInt"]).ToTime = dtEndTimeArray[4];

						((GroupDateTime)gbSaturday.Controls["saturday_"+(i+1)+"TimeInt"]).FromTime	= dtStartTimeArray[5];
						((GroupDateTime)gbSaturday.Controls["saturday_"+(i+1)+"TimeInt"]).ToTime = dtEndTimeArray[5];
						
						((GroupDateTime)gbSunday.Controls["sunday_"+(i+1)+"TimeInt"]).FromTime = dtStartTimeArray[6];
						((GroupDateTime)gbSunday.Controls["sunday_"+(i+1)+"TimeInt"]).ToTime = dtEndTimeArray[6];
					}
				}
				// Sizes the form and shows columns to match the count just computed.
				adjustFormForCurrentInterval();

				// The existing pin is shown but locked until buttonModPin_Click is confirmed.
				numericUpDownPin.Value = group.PinGate;
				numericUpDownPin.ReadOnly = true;
			}
			else
			{
				// New group: the name is typed directly, and there is nothing to rename yet.
				tbGroupName.ReadOnly = false;
				buttonModName.Visible = false;
				
				numericUpDownPin.Value = Group.DefaultPin;
				numericUpDownPin.ReadOnly = true;
				
				// New groups default to the latest allowed expiration date and to enabled.
				dtpExpDate.Value = PhoneBook.MaxExpirationDate;
				comboBoxEnabled.Text = RingManagerGUIRes.enabled;

				for (int i=0; i<12; i++)
				{
					checkedListBoxMonths.SetItemChecked(i, true);
				}

				// initialize time intervals arrays
				dtStartTimeArray = new System.DateTime[7];
				dtEndTimeArray = new System.DateTime[7];

				DateTime dtFirst, dtLast;
				// Every weekday starts with one interval from MinExpirationDate itself to 23 hours
				// 59 minutes later.
				for (int i=0; i<7; i++)
				{
					dtFirst = PhoneBook.MinExpirationDate.AddHours(0d).AddMinutes(0d);
					dtLast = PhoneBook.MinExpirationDate.AddHours(23d).AddMinutes(59d);
					dtStartTimeArray[i] = dtFirst;
					dtEndTimeArray[i] = dtLast;
				}
				
				// Column 1 only; it is filled below, after the layout is set.
				currentInterval = 1;
				adjustFormForCurrentInterval();

				((GroupDateTime)gbMonday.Controls["monday_"+1+"TimeInt"]).FromTime = dtStartTimeArray[0];
				((GroupDateTime)gbMonday.Controls["monday_"+1+"TimeInt"]).ToTime = dtEndTimeArray[0];

				((GroupDateTime)gbTuesday.Controls["tuesday_"+1+"TimeInt"]).FromTime = dtStartTimeArray[1];
				((GroupDateTime)gbTuesday.Controls["tuesday_"+1+"TimeInt"]).ToTime	= dtEndTimeArray[1];

				((GroupDateTime)gbWednesday.Controls["wednesday_"+1+"TimeInt"]).FromTime = dtStartTimeArray[2];
				((GroupDateTime)gbWednesday.Controls["wednesday_"+1+"TimeInt"]).ToTime = dtEndTimeArray[2];

				((GroupDateTime)gbThursday.Controls["thursday_"+1+"TimeInt"]).FromTime = dtStartTimeArray[3];
				((GroupDateTime)gbThursday.Controls["thursday_"+1+"TimeInt"]).ToTime = dtEndTimeArray[3];

				((GroupDateTime)gbFriday.Controls["friday_"+1+"TimeInt"]).FromTime = dtStartTimeArray[4];
				((GroupDateTime)gbFriday.Controls["friday_"+1+"TimeInt"]).ToTime = dtEndTimeArray[4];

				((GroupDateTime)gbSaturday.Controls["saturday_"+1+"TimeInt"]).FromTime	= dtStartTimeArray[5];
				((GroupDateTime)gbSaturday.Controls["saturday_"+1+"TimeInt"]).ToTime = dtEndTimeArray[5];
				
				((GroupDateTime)gbSunday.Controls["sunday_"+1+"TimeInt"]).FromTime = dtStartTimeArray[6];
				((GroupDateTime)gbSunday.Controls["sunday_"+1+"TimeInt"]).ToTime = dtEndTimeArray[6];
			}

			// a flag to specify if tbGroupName textbox is modified and used by buttonSave_Click to see if checks have been done
			tbGroupName.Tag = false;

			// Stored before the anonymous check so tbGroupName_Leave can compare against it.
			strOriginalName = group.GroupName;
			// Case-insensitive match. For that group, the name and enabled controls are locked or
			// hidden, but the combo still holds the loaded value, so save writes it back
			// unchanged.
			if(group.GroupName.ToLower() == ModemSettings.AnonimousAccessGroupName.ToLower())
			{
				tbGroupName.ReadOnly = true;
				buttonModName.Visible = false;
				labelEnabled.Visible = false;
				comboBoxEnabled.Visible = false;
			}

			// Every "3" in the label text is replaced with the default pin.
			labelContact.Text = labelContact.Text.Replace("3", Group.DefaultPin.ToString());
		}

		/// <summary>
		/// Applies currentInterval to the button states and the layout. Each step widens the form
		/// by 130: 1 gives 466, 2 gives 596, 3 gives 726, and 4 or more gives 856. Each case sets
		/// only the columns next to its count, so it relies on the add and remove handlers moving
		/// one step at a time.
		/// </summary>
		private void adjustFormForCurrentInterval()
		{
			// Turns off the multi-interval feature no matter what count was loaded.
			if (!multiTimeIntervalsEnabled) currentInterval = 1;

			if (currentInterval == 1)
			{
				// Remove is disabled at one interval. Add is left unchanged unless the feature is
				// off.
				btnRemoveInterval.Enabled = false;
				if (!multiTimeIntervalsEnabled) btnAddInterval.Enabled = false;
			}
			else if (currentInterval == 4)
			{
				// At four, only Add is disabled; Remove keeps its previous state.
				btnAddInterval.Enabled = false;
			}
			else
			{
				if (multiTimeIntervalsEnabled)
				{
					btnAddInterval.Enabled = true;
					btnRemoveInterval.Enabled = true;
				}
				else 
				{
					btnAddInterval.Enabled = false;
					btnRemoveInterval.Enabled = false;
				}
			}

			// Always zero here, so the widths are the literal values.
			int offset = 0;

			switch (currentInterval)
			{
				case 1:
					Width = 466 + offset;
					// Hides only column 2; columns 3 and 4 are expected to be hidden already.
					foreach(Control control in secondTimeIntervalControls)
					{
						control.Visible = false;
					}
					break;

				case 2:
					Width = 596 + offset;
					foreach(Control control in secondTimeIntervalControls)
					{
						control.Visible = true;
					}
					foreach(Control control in thirdTimeIntervalControls)
					{
						control.Visible = false;
					}
					break;

				case 3:
					Width = 726 + offset;
					foreach(Control control in thirdTimeIntervalControls)
					{
						control.Visible = true;
					}
					foreach(Control control in fourthTimeIntervalControls)
					{
						control.Visible = false;
					}
					break;

				default:
					Width = 856 + offset;
					foreach(Control control in fourthTimeIntervalControls)
					{
						control.Visible = true;
					}
					break;
			}
		}

		/// <summary>
		/// Copies each of Monday's visible intervals to the same column on the other six days.
		/// Hidden columns are left as they are.
		/// </summary>
		private void buttonAllDays_Click(object sender, System.EventArgs e)
		{
			for(int i=0; i<currentInterval; i++)
			{
				System.DateTime dtFirstDate = ((GroupDateTime)gbMonday.Controls["monday_"+(i+1)+"TimeInt"]).FromTime;
				System.DateTime dtLastDate = ((GroupDateTime)gbMonday.Controls["monday_"+(i+1)+"TimeInt"]).ToTime;

				((GroupDateTime)gbTuesday.Controls["tuesday_"+(i+1)+"TimeInt"]).FromTime = dtFirstDate;
				((GroupDateTime)gbTuesday.Controls["tuesday_"+(i+1)+"TimeInt"]).ToTime = dtLastDate;

				((GroupDateTime)gbWednesday.Controls["wednesday_"+(i+1)+"TimeInt"]).FromTime = dtFirstDate;
				((GroupDateTime)gbWednesday.Controls["wednesday_"+(i+1)+"TimeInt"]).ToTime = dtLastDate;

				((GroupDateTime)gbThursday.Controls["thursday_"+(i+1)+"TimeInt"]).FromTime = dtFirstDate;
				((GroupDateTime)gbThursday.Controls["thursday_"+(i+1)+"TimeInt"]).ToTime = dtLastDate;

				((GroupDateTime)gbFriday.Controls["friday_"+(i+1)+"TimeInt"]).FromTime = dtFirstDate;
				((GroupDateTime)gbFriday.Controls["friday_"+(i+1)+"TimeInt"]).ToTime = dtLastDate;

				((GroupDateTime)gbSaturday.Controls["saturday_"+(i+1)+"TimeInt"]).FromTime = dtFirstDate;
				((GroupDateTime)gbSaturday.Controls["saturday_"+(i+1)+"TimeInt"]).ToTime = dtLastDate;

				((GroupDateTime)gbSunday.Controls["sunday_"+(i+1)+"TimeInt"]).FromTime = dtFirstDate;
				((GroupDateTime)gbSunday.Controls["sunday_"+(i+1)+"TimeInt"]).ToTime = dtLastDate;
			}
		}

		/// <summary>
		/// Unlocks the name only after a Yes; validation then happens on Leave.
		/// </summary>
		private void buttonModName_Click(object sender, System.EventArgs e)
		{
			if(tbGroupName.ReadOnly) // if is read only set to normal mode
				if(MessageBox.Show(RingManagerGUIRes.renameGrpQst, ProductLabel.productName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
					tbGroupName.ReadOnly = false;
		}

		/// <summary>
		/// The resource text carries literal "\n" sequences, which become real line breaks before
		/// display.
		/// </summary>
		private void buttonModPin_Click(object sender, System.EventArgs e)
		{
			if(numericUpDownPin.ReadOnly) // if is read only set to normal mode
				if(MessageBox.Show(RingManagerGUIRes.contactModQst.Replace("\\n", "\n"), ProductLabel.productName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
				{
					numericUpDownPin.ReadOnly = false;
					numericUpDownPin.Enabled = true;
				}
		}

		/// <summary>
		/// Validates the name only when the Tag says the text changed since the last accepted
		/// check. The empty and length tests use the raw text, while the digit and space tests use
		/// the trimmed text. Example: "  5abc" trims to "5abc" and is rejected for a leading digit.
		/// </summary>
		private void tbGroupName_Leave(object sender, System.EventArgs e)
		{
			string newName = tbGroupName.Text;
			if((bool)tbGroupName.Tag) // if previous check finished is ok
			{
				int spaceCount = 0;
				char[] newNameArr = newName.Trim().ToCharArray();
				bool firstCharIsADigit = false;
				// Any leading digit rejects the name, for example "2nd floor".
				if(newNameArr.Length > 0 && (newNameArr[0] == '0' || newNameArr[0] == '1' || newNameArr[0] == '2' ||
					newNameArr[0] == '3' || newNameArr[0] == '4' || newNameArr[0] == '5' ||
					newNameArr[0] == '6' || newNameArr[0] == '7' || newNameArr[0] == '8' ||
					newNameArr[0] == '9'))
				{ // if first character is a digit then newName is a telephone number and is unaceptable
					firstCharIsADigit = true;
				}

				bool firstCharIsAPFollowedByDigit = false;
				// Needs at least two characters; "p1 office" and "P9" are rejected, but a lone "P"
				// passes.
				if(newNameArr.Length > 1 && (newNameArr[0] == 'P' || newNameArr[0] == 'p'))
				{
					if(newNameArr[1] == '0' || newNameArr[1] == '1' || newNameArr[1] == '2' ||
						newNameArr[1] == '3' || newNameArr[1] == '4' || newNameArr[1] == '5' ||
						newNameArr[1] == '6' || newNameArr[1] == '7' || newNameArr[1] == '8' ||
						newNameArr[1] == '9')
					{ // if second character is a digit and first char was P or p then newName is a telephone number
						firstCharIsAPFollowedByDigit = true;
					}
				}

				// Counts spaces in the trimmed name; "a b c d" has 3 and is rejected, "a b c" has
				// 2 and passes.
				for (int i=0; i<newNameArr.Length; i++)
				{
					if(newNameArr[i] == ' ') // count spaces 
						spaceCount++;
				}
				
				if(newName == "")
				{
					MessageBox.Show(RingManagerGUIRes.noGrpName, RingManagerGUIRes.warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					tbGroupName.Tag = true; // set so save will be invalid
				}
				else if(newName.Length > PhoneBook.MaxGroupNameLength)
				{
					MessageBox.Show(string.Format(RingManagerGUIRes.grpNameLengthMsg, PhoneBook.MaxGroupNameLength), RingManagerGUIRes.warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					// Clearing the text fires TextChanged, which also sets the Tag; the explicit
					// assignment keeps the flag set.
					tbGroupName.Text = "";
					tbGroupName.Tag = true; // set so save will be invalid
				}
				else if (newName.Contains("$") || newName.Contains("!")) 
				{
					MessageBox.Show(RingManagerGUIRes.grpCharMsg, RingManagerGUIRes.warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					tbGroupName.Text = "";
					tbGroupName.Tag = true; // set so save will be invalid
				}
				else if (spaceCount > 2) 
				{
					MessageBox.Show(RingManagerGUIRes.grpSpaceCharMsg, RingManagerGUIRes.warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					tbGroupName.Text = "";
					tbGroupName.Tag = true; // set so save will be invalid
				}
				else if (firstCharIsADigit) 
				{
					MessageBox.Show(RingManagerGUIRes.grpFirstDigitMsg, RingManagerGUIRes.warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					tbGroupName.Text = "";
					tbGroupName.Tag = true; // set so save will be invalid
				}
				else if (firstCharIsAPFollowedByDigit) 
				{
					MessageBox.Show(RingManagerGUIRes.grpFirstPFollowedByDigitMsg, RingManagerGUIRes.warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					tbGroupName.Text = "";
					tbGroupName.Tag = true; // set so save will be invalid
				}
				else if(phonebook.isGroupPresent(newName)) // if group already exists we cant add the same
				{
					if (newName == strOriginalName) 
					{
						tbGroupName.ReadOnly = true;
						tbGroupName.Tag = false;
						buttonModName.Visible = true;
					}
					else if ((phonebook.getGroup(newName).GroupState == GroupState.scheduled_active || phonebook.getGroup(newName).GroupState == GroupState.scheduled_deactive) || (phonebook.getGroup(newName).GroupState == GroupState.manual_active))
					{
						tbGroupName.ReadOnly = true;
						tbGroupName.Tag = false;
						buttonModName.Visible = true;
					}
					else 
					{
						tbGroupName.Tag = true; // set so save will be invalid
						MessageBox.Show(RingManagerGUIRes.grpNameAlreadyPresent, RingManagerGUIRes.warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
				}
				else
				{
					// Success locks the box and clears the flag, letting buttonSave_Click proceed.
					tbGroupName.ReadOnly = true;
					tbGroupName.Tag = false;
					buttonModName.Visible = true;
				}
			}
		}

		/// <summary>
		/// Any change sets the flag, even the constructor filling in an existing name. That is why
		/// the constructor clears the Tag only after all of its filling is done.
		/// </summary>
		private void tbGroupName_TextChanged(object sender, System.EventArgs e)
		{
			tbGroupName.Tag = true; // set so save will be invalid
		}

		/// <summary>
		/// Save needs the flag cleared and a non-empty name. On success the group is overwritten
		/// field by field and DialogResult becomes OK, which closes the modal dialog; on failure
		/// the form stays open.
		/// </summary>
		private void buttonSave_Click(object sender, System.EventArgs e)
		{
			if((bool)tbGroupName.Tag) // if name not valid
			{
				MessageBox.Show(RingManagerGUIRes.grpNameErrMsg, RingManagerGUIRes.warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			else if(tbGroupName.Text == "") // if is empty
			{
				MessageBox.Show(RingManagerGUIRes.grpNameMissingMsg, RingManagerGUIRes.warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				tbGroupName.Select();
			}
			else
			{
				// save data
				Group.SecureMode = true;
				// Group.SecureMode is true only for the duration of this name assignment and is
				// switched off right after it.
				group.GroupName = tbGroupName.Text;
				Group.SecureMode = false;			
				// The decimal value fits in an int because the control is capped at 9.
				group.PinGate = (int)numericUpDownPin.Value;
				group.ExpirationDate = dtpExpDate.Value;

				// Creates new arrays on each pass, so no two slots are handed the same array
				// instance.
				for(int i=0; i<currentInterval; i++)
				{
					dtStartTimeArray = new System.DateTime[7];
					dtEndTimeArray = new System.DateTime[7];

					dtStartTimeArray[0]= ((GroupDateTime)gbMonday.Controls["monday_"+(i+1)+"TimeInt"]).FromTime;
					dtEndTimeArray[0] = ((GroupDateTime)gbMonday.Controls["monday_"+(i+1)+"TimeInt"]).ToTime;

					dtStartTimeArray[1] = ((GroupDateTime)gbTuesday.Controls["tuesday_"+(i+1)+"TimeInt"]).FromTime;
					dtEndTimeArray[1] = ((GroupDateTime)gbTuesday.Controls["tuesday_"+(i+1)+"TimeInt"]).ToTime;

					dtStartTimeArray[2] = ((GroupDateTime)gbWednesday.Controls["wednesday_"+(i+1)+"TimeInt"]).FromTime;
					dtEndTimeArray[2] = ((GroupDateTime)gbWednesday.Controls["wednesday_"+(i+1)+"TimeInt"]).ToTime;

					dtStartTimeArray[3] = ((GroupDateTime)gbThursday.Controls["thursday_"+(i+1)+"TimeInt"]).FromTime;
					dtEndTimeArray[3] = ((GroupDateTime)gbThursday.Controls["thursday_"+(i+1)+"TimeInt"]).ToTime;

					dtStartTimeArray[4] = ((GroupDateTime)gbFriday.Controls["friday_"+(i+1)+"TimeInt"]).FromTime;
					dtEndTimeArray[4] = ((GroupDateTime)gbFriday.Controls["friday_"+(i+1)+"TimeInt"]).ToTime;

					dtStartTimeArray[5] = ((GroupDateTime)gbSaturday.Controls["saturday_"+(i+1)+"TimeInt"]).FromTime;
					dtEndTimeArray[5] = ((GroupDateTime)gbSaturday.Controls["saturday_"+(i+1)+"TimeInt"]).ToTime;

					dtStartTimeArray[6] = ((GroupDateTime)gbSunday.Controls["sunday_"+(i+1)+"TimeInt"]).FromTime;
					dtEndTimeArray[6] = ((GroupDateTime)gbSunday.Controls["sunday_"+(i+1)+"TimeInt"]).ToTime;

					group.set_scheduled_time(i, dtStartTimeArray, dtEndTimeArray);
				}

				// Slots past the count get null arrays, which the constructor reads back as
				// unused. Example: currentInterval 2 writes slots 0 and 1 and clears slots 2 and
				// 3.
				for (int i= currentInterval; i<4; i++)
				{
					dtStartTimeArray = null;
					dtEndTimeArray = null;
					
					group.set_scheduled_time(i, dtStartTimeArray, dtEndTimeArray);
				}

				// Any text other than the enabled resource string disables the group.
				if(comboBoxEnabled.Text == RingManagerGUIRes.enabled) group.Enabled = true;
				else group.Enabled = false;

				// A month is enabled only if its index appears among the checked items.
				for(int i=0; i<12; i++)
				{
					if(checkedListBoxMonths.CheckedIndices.Contains(i))
						group.EnabledMonths[i] = true;
					else
						group.EnabledMonths[i] = false;
				}			

				// after all work is done
				DialogResult = DialogResult.OK;
			}
		}

		/// <summary>
		/// Only checks months; it never unchecks any.
		/// </summary>
		private void buttonAllMonths_Click(object sender, System.EventArgs e)
		{
			for(int i=0; i<12; i++) checkedListBoxMonths.SetItemChecked(i, true);
		}

		/// <summary>
		/// Closes the dialog without touching the group.
		/// </summary>
		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// Cannot pass 4, because adjustFormForCurrentInterval disables this button at that count.
		/// </summary>
		private void btnAddInterval_Click(object sender, System.EventArgs e)
		{
			currentInterval++;
			adjustFormForCurrentInterval();
		}

		/// <summary>
		/// Cannot drop below 1, because the button is disabled at one interval.
		/// </summary>
		private void btnRemoveInterval_Click(object sender, System.EventArgs e)
		{
			currentInterval--;
			adjustFormForCurrentInterval();
		}

        /// <summary>
        /// Raises ContactHelpPressed only when a handler is attached.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (ContactHelpPressed != null) ContactHelpPressed(this, new EventArgs());
        }

		/// <summary>
		/// Frees the component container, which owns the tooltip, before the base form disposal.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Builds every control and wires the event handlers. ApplyResources supplies localized
		/// text, positions and sizes. The Name values set here are the keys for the string lookups
		/// elsewhere. The fixed 2009 times are placeholders that the constructor replaces for
		/// column 1 and for loaded slots. Only column 1 editors have labelEvisible false.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GroupForm));
			this.tbGroupName = new System.Windows.Forms.TextBox();
			this.labelName = new System.Windows.Forms.Label();
			this.buttonModName = new System.Windows.Forms.Button();
			this.labelEnabled = new System.Windows.Forms.Label();
			this.comboBoxEnabled = new System.Windows.Forms.ComboBox();
			this.labelExpDate = new System.Windows.Forms.Label();
			this.dtpExpDate = new System.Windows.Forms.DateTimePicker();
			this.checkedListBoxMonths = new System.Windows.Forms.CheckedListBox();
			this.gbMonday = new System.Windows.Forms.GroupBox();
			this.monday_4TimeInt = new RingManagerGUI.GroupDateTime();
			this.monday_3TimeInt = new RingManagerGUI.GroupDateTime();
			this.monday_2TimeInt = new RingManagerGUI.GroupDateTime();
			this.monday_1TimeInt = new RingManagerGUI.GroupDateTime();
			this.btnRemoveInterval = new System.Windows.Forms.Button();
			this.btnAddInterval = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonSave = new System.Windows.Forms.Button();
			this.buttonAllDays = new System.Windows.Forms.Button();
			this.numericUpDownPin = new System.Windows.Forms.NumericUpDown();
			this.labelContact = new System.Windows.Forms.Label();
			this.buttonAllMonths = new System.Windows.Forms.Button();
			this.groupBoxMesi = new System.Windows.Forms.GroupBox();
			this.gbTimeIntervals = new System.Windows.Forms.GroupBox();
			this.gbSunday = new System.Windows.Forms.GroupBox();
			this.sunday_4TimeInt = new RingManagerGUI.GroupDateTime();
			this.sunday_3TimeInt = new RingManagerGUI.GroupDateTime();
			this.sunday_2TimeInt = new RingManagerGUI.GroupDateTime();
			this.sunday_1TimeInt = new RingManagerGUI.GroupDateTime();
			this.gbSaturday = new System.Windows.Forms.GroupBox();
			this.saturday_4TimeInt = new RingManagerGUI.GroupDateTime();
			this.saturday_3TimeInt = new RingManagerGUI.GroupDateTime();
			this.saturday_2TimeInt = new RingManagerGUI.GroupDateTime();
			this.saturday_1TimeInt = new RingManagerGUI.GroupDateTime();
			this.gbFriday = new System.Windows.Forms.GroupBox();
			this.friday_4TimeInt = new RingManagerGUI.GroupDateTime();
			this.friday_3TimeInt = new RingManagerGUI.GroupDateTime();
			this.friday_2TimeInt = new RingManagerGUI.GroupDateTime();
			this.friday_1TimeInt = new RingManagerGUI.GroupDateTime();
			this.gbThursday = new System.Windows.Forms.GroupBox();
			this.thursday_4TimeInt = new RingManagerGUI.GroupDateTime();
			this.thursday_3TimeInt = new RingManagerGUI.GroupDateTime();
			this.thursday_2TimeInt = new RingManagerGUI.GroupDateTime();
			this.thursday_1TimeInt = new RingManagerGUI.GroupDateTime();
			this.gbWednesday = new System.Windows.Forms.GroupBox();
			this.wednesday_4TimeInt = new RingManagerGUI.GroupDateTime();
			this.wednesday_3TimeInt = new RingManagerGUI.GroupDateTime();
			this.wednesday_2TimeInt = new RingManagerGUI.GroupDateTime();
			this.wednesday_1TimeInt = new RingManagerGUI.GroupDateTime();
			this.gbOptions = new System.Windows.Forms.GroupBox();
			this.gbTuesday = new System.Windows.Forms.GroupBox();
			this.tuesday_4TimeInt = new RingManagerGUI.GroupDateTime();
			this.tuesday_3TimeInt = new RingManagerGUI.GroupDateTime();
			this.tuesday_2TimeInt = new RingManagerGUI.GroupDateTime();
			this.tuesday_1TimeInt = new RingManagerGUI.GroupDateTime();
			this.buttonModPin = new System.Windows.Forms.Button();
			this.toolTipGroup = new System.Windows.Forms.ToolTip(this.components);
			this.button1 = new System.Windows.Forms.Button();
			this.gbMonday.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownPin)).BeginInit();
			this.groupBoxMesi.SuspendLayout();
			this.gbTimeIntervals.SuspendLayout();
			this.gbSunday.SuspendLayout();
			this.gbSaturday.SuspendLayout();
			this.gbFriday.SuspendLayout();
			this.gbThursday.SuspendLayout();
			this.gbWednesday.SuspendLayout();
			this.gbOptions.SuspendLayout();
			this.gbTuesday.SuspendLayout();
			this.SuspendLayout();
			// 
			// tbGroupName
			// 
			resources.ApplyResources(this.tbGroupName, "tbGroupName");
			this.tbGroupName.Name = "tbGroupName";
			this.tbGroupName.ReadOnly = true;
			this.tbGroupName.TextChanged += new System.EventHandler(this.tbGroupName_TextChanged);
			this.tbGroupName.Leave += new System.EventHandler(this.tbGroupName_Leave);
			// 
			// labelName
			// 
			resources.ApplyResources(this.labelName, "labelName");
			this.labelName.Name = "labelName";
			// 
			// buttonModName
			// 
			this.buttonModName.CausesValidation = false;
			resources.ApplyResources(this.buttonModName, "buttonModName");
			this.buttonModName.Name = "buttonModName";
			this.toolTipGroup.SetToolTip(this.buttonModName, resources.GetString("buttonModName.ToolTip"));
			this.buttonModName.UseVisualStyleBackColor = true;
			this.buttonModName.Click += new System.EventHandler(this.buttonModName_Click);
			// 
			// labelEnabled
			// 
			resources.ApplyResources(this.labelEnabled, "labelEnabled");
			this.labelEnabled.Name = "labelEnabled";
			// 
			// comboBoxEnabled
			// 
			this.comboBoxEnabled.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxEnabled.FormattingEnabled = true;
			this.comboBoxEnabled.Items.AddRange(new object[] {
            resources.GetString("comboBoxEnabled.Items"),
            resources.GetString("comboBoxEnabled.Items1")});
			resources.ApplyResources(this.comboBoxEnabled, "comboBoxEnabled");
			this.comboBoxEnabled.Name = "comboBoxEnabled";
			// 
			// labelExpDate
			// 
			resources.ApplyResources(this.labelExpDate, "labelExpDate");
			this.labelExpDate.Name = "labelExpDate";
			// 
			// dtpExpDate
			// 
			this.dtpExpDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			resources.ApplyResources(this.dtpExpDate, "dtpExpDate");
			this.dtpExpDate.Name = "dtpExpDate";
			this.toolTipGroup.SetToolTip(this.dtpExpDate, resources.GetString("dtpExpDate.ToolTip"));
			this.dtpExpDate.Value = new System.DateTime(2008, 2, 7, 0, 0, 0, 0);
			// 
			// checkedListBoxMonths
			// 
			this.checkedListBoxMonths.BackColor = System.Drawing.SystemColors.Control;
			this.checkedListBoxMonths.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.checkedListBoxMonths.CheckOnClick = true;
			resources.ApplyResources(this.checkedListBoxMonths, "checkedListBoxMonths");
			this.checkedListBoxMonths.ForeColor = System.Drawing.SystemColors.MenuHighlight;
			this.checkedListBoxMonths.FormattingEnabled = true;
			this.checkedListBoxMonths.Items.AddRange(new object[] {
            resources.GetString("checkedListBoxMonths.Items"),
            resources.GetString("checkedListBoxMonths.Items1"),
            resources.GetString("checkedListBoxMonths.Items2"),
            resources.GetString("checkedListBoxMonths.Items3"),
            resources.GetString("checkedListBoxMonths.Items4"),
            resources.GetString("checkedListBoxMonths.Items5"),
            resources.GetString("checkedListBoxMonths.Items6"),
            resources.GetString("checkedListBoxMonths.Items7"),
            resources.GetString("checkedListBoxMonths.Items8"),
            resources.GetString("checkedListBoxMonths.Items9"),
            resources.GetString("checkedListBoxMonths.Items10"),
            resources.GetString("checkedListBoxMonths.Items11")});
			this.checkedListBoxMonths.Name = "checkedListBoxMonths";
			// 
			// gbMonday
			// 
			resources.ApplyResources(this.gbMonday, "gbMonday");
			this.gbMonday.Controls.Add(this.monday_4TimeInt);
			this.gbMonday.Controls.Add(this.monday_3TimeInt);
			this.gbMonday.Controls.Add(this.monday_2TimeInt);
			this.gbMonday.Controls.Add(this.monday_1TimeInt);
			this.gbMonday.Name = "gbMonday";
			this.gbMonday.TabStop = false;
			// 
			// monday_4TimeInt
			// 
			resources.ApplyResources(this.monday_4TimeInt, "monday_4TimeInt");
			this.monday_4TimeInt.FromTime = new System.DateTime(2009, 6, 1, 0, 0, 0, 0);
			this.monday_4TimeInt.labelEvisible = true;
			this.monday_4TimeInt.Name = "monday_4TimeInt";
			this.monday_4TimeInt.ToTime = new System.DateTime(2009, 6, 1, 23, 59, 0, 0);
			// 
			// monday_3TimeInt
			// 
			resources.ApplyResources(this.monday_3TimeInt, "monday_3TimeInt");
			this.monday_3TimeInt.FromTime = new System.DateTime(2009, 6, 1, 0, 0, 0, 0);
			this.monday_3TimeInt.labelEvisible = true;
			this.monday_3TimeInt.Name = "monday_3TimeInt";
			this.monday_3TimeInt.ToTime = new System.DateTime(2009, 6, 1, 23, 59, 0, 0);
			// 
			// monday_2TimeInt
			// 
			resources.ApplyResources(this.monday_2TimeInt, "monday_2TimeInt");
			this.monday_2TimeInt.FromTime = new System.DateTime(2009, 6, 1, 0, 0, 0, 0);
			this.monday_2TimeInt.labelEvisible = true;
			this.monday_2TimeInt.Name = "monday_2TimeInt";
			this.monday_2TimeInt.ToTime = new System.DateTime(2009, 6, 1, 23, 59, 0, 0);
			// 
			// monday_1TimeInt
			// 
			resources.ApplyResources(this.monday_1TimeInt, "monday_1TimeInt");
			this.monday_1TimeInt.FromTime = new System.DateTime(2009, 6, 1, 0, 0, 0, 0);
			this.monday_1TimeInt.labelEvisible = false;
			this.monday_1TimeInt.Name = "monday_1TimeInt";
			this.monday_1TimeInt.ToTime = new System.DateTime(2009, 6, 1, 23, 59, 0, 0);
			// 
			// btnRemoveInterval
			// 
			resources.ApplyResources(this.btnRemoveInterval, "btnRemoveInterval");
			this.btnRemoveInterval.Name = "btnRemoveInterval";
			this.toolTipGroup.SetToolTip(this.btnRemoveInterval, resources.GetString("btnRemoveInterval.ToolTip"));
			this.btnRemoveInterval.UseVisualStyleBackColor = true;
			this.btnRemoveInterval.Click += new System.EventHandler(this.btnRemoveInterval_Click);
			// 
			// btnAddInterval
			// 
			resources.ApplyResources(this.btnAddInterval, "btnAddInterval");
			this.btnAddInterval.Name = "btnAddInterval";
			this.toolTipGroup.SetToolTip(this.btnAddInterval, resources.GetString("btnAddInterval.ToolTip"));
			this.btnAddInterval.UseVisualStyleBackColor = true;
			this.btnAddInterval.Click += new System.EventHandler(this.btnAddInterval_Click);
			// 
			// buttonCancel
			// 
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.CausesValidation = false;
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonSave
			// 
			resources.ApplyResources(this.buttonSave, "buttonSave");
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.UseVisualStyleBackColor = true;
			this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
			// 
			// buttonAllDays
			// 
			this.buttonAllDays.CausesValidation = false;
			resources.ApplyResources(this.buttonAllDays, "buttonAllDays");
			this.buttonAllDays.Name = "buttonAllDays";
			this.buttonAllDays.UseVisualStyleBackColor = true;
			this.buttonAllDays.Click += new System.EventHandler(this.buttonAllDays_Click);
			// 
			// numericUpDownPin
			// 
			resources.ApplyResources(this.numericUpDownPin, "numericUpDownPin");
			this.numericUpDownPin.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
			this.numericUpDownPin.Name = "numericUpDownPin";
			this.numericUpDownPin.ReadOnly = true;
			this.toolTipGroup.SetToolTip(this.numericUpDownPin, resources.GetString("numericUpDownPin.ToolTip"));
			// 
			// labelContact
			// 
			resources.ApplyResources(this.labelContact, "labelContact");
			this.labelContact.Name = "labelContact";
			// 
			// buttonAllMonths
			// 
			this.buttonAllMonths.CausesValidation = false;
			resources.ApplyResources(this.buttonAllMonths, "buttonAllMonths");
			this.buttonAllMonths.Name = "buttonAllMonths";
			this.buttonAllMonths.UseVisualStyleBackColor = true;
			this.buttonAllMonths.Click += new System.EventHandler(this.buttonAllMonths_Click);
			// 
			// groupBoxMesi
			// 
			this.groupBoxMesi.Controls.Add(this.checkedListBoxMonths);
			this.groupBoxMesi.Controls.Add(this.buttonAllMonths);
			resources.ApplyResources(this.groupBoxMesi, "groupBoxMesi");
			this.groupBoxMesi.Name = "groupBoxMesi";
			this.groupBoxMesi.TabStop = false;
			// 
			// gbTimeIntervals
			// 
			resources.ApplyResources(this.gbTimeIntervals, "gbTimeIntervals");
			this.gbTimeIntervals.Controls.Add(this.gbSunday);
			this.gbTimeIntervals.Controls.Add(this.gbSaturday);
			this.gbTimeIntervals.Controls.Add(this.gbFriday);
			this.gbTimeIntervals.Controls.Add(this.gbThursday);
			this.gbTimeIntervals.Controls.Add(this.gbWednesday);
			this.gbTimeIntervals.Controls.Add(this.gbOptions);
			this.gbTimeIntervals.Controls.Add(this.gbTuesday);
			this.gbTimeIntervals.Controls.Add(this.gbMonday);
			this.gbTimeIntervals.Name = "gbTimeIntervals";
			this.gbTimeIntervals.TabStop = false;
			// 
			// gbSunday
			// 
			resources.ApplyResources(this.gbSunday, "gbSunday");
			this.gbSunday.Controls.Add(this.sunday_4TimeInt);
			this.gbSunday.Controls.Add(this.sunday_3TimeInt);
			this.gbSunday.Controls.Add(this.sunday_2TimeInt);
			this.gbSunday.Controls.Add(this.sunday_1TimeInt);
			this.gbSunday.Name = "gbSunday";
			this.gbSunday.TabStop = false;
			// 
			// sunday_4TimeInt
			// 
			resources.ApplyResources(this.sunday_4TimeInt, "sunday_4TimeInt");
			this.sunday_4TimeInt.FromTime = new System.DateTime(2009, 6, 1, 0, 0, 0, 0);
			this.sunday_4TimeInt.labelEvisible = true;
			this.sunday_4TimeInt.Name = "sunday_4TimeInt";
			this.sunday_4TimeInt.ToTime = new System.DateTime(2009, 6, 1, 23, 59, 0, 0);
			// 
			// sunday_3TimeInt
			// 
			resources.ApplyResources(this.sunday_3TimeInt, "sunday_3TimeInt");
			this.sunday_3TimeInt.FromTime = new System.DateTime(2009, 6, 1, 0, 0, 0, 0);
			this.sunday_3TimeInt.labelEvisible = true;
			this.sunday_3TimeInt.Name = "sunday_3TimeInt";
			this.sunday_3TimeInt.ToTime = new System.DateTime(2009, 6, 1, 23, 59, 0, 0);
			// 
			// sunday_2TimeInt
			// 
			resources.ApplyResources(this.sunday_2TimeInt, "sunday_2TimeInt");
			this.sunday_2TimeInt.FromTime = new System.DateTime(2009, 6, 1, 0, 0, 0, 0);
			this.sunday_2TimeInt.labelEvisible = true;
			this.sunday_2TimeInt.Name = "sunday_2TimeInt";
			this.sunday_2TimeInt.ToTime = new System.DateTime(2009, 6, 1, 23, 59, 0, 0);
			// 
			// sunday_1TimeInt
			// 
			resources.ApplyResources(this.sunday_1TimeInt, "sunday_1TimeInt");
			this.sunday_1TimeInt.FromTime = new System.DateTime(2009, 6, 1, 0, 0, 0, 0);
			this.sunday_1TimeInt.labelEvisible = false;
			this.sunday_1TimeInt.Name = "sunday_1TimeInt";
			this.sunday_1TimeInt.ToTime = new System.DateTime(2009, 6, 1, 23, 59, 0, 0);
			// 
			// gbSaturday
			// 
			resources.ApplyResources(this.gbSaturday, "gbSaturday");
			this.gbSaturday.Controls.Add(this.saturday_4TimeInt);
			this.gbSaturday.Controls.Add(this.saturday_3TimeInt);
			this.gbSaturday.Controls.Add(this.saturday_2TimeInt);
			this.gbSaturday.Controls.Add(this.saturday_1TimeInt);
			this.gbSaturday.Name = "gbSaturday";
			this.gbSaturday.TabStop = false;
			// 
			// saturday_4TimeInt
			// 
			resources.ApplyResources(this.saturday_4TimeInt, "saturday_4TimeInt");
			this.saturday_4TimeInt.FromTime = new System.DateTime(2009, 6, 1, 0, 0, 0, 0);
			this.saturday_4TimeInt.labelEvisible = true;
			this.saturday_4TimeInt.Name = "saturday_4TimeInt";
			this.saturday_4TimeInt.ToTime = new System.DateTime(2009, 6, 1, 23, 59, 0, 0);
			// 
			// saturday_3TimeInt
			// 
			resources.ApplyResources(this.saturday_3TimeInt, "saturday_3TimeInt");
			this.saturday_3TimeInt.FromTime = new System.DateTime(2009, 6, 1, 0, 0, 0, 0);
			this.saturday_3TimeInt.labelEvisible = true;
			this.saturday_3TimeInt.Name = "saturday_3TimeInt";
			this.saturday_3TimeInt.ToTime = new System.DateTime(2009, 6, 1, 23, 59, 0, 0);
			// 
			// saturday_2TimeInt
			// 
			resources.ApplyResources(this.saturday_2TimeInt, "saturday_2TimeInt");
			this.saturday_2TimeInt.FromTime = new System.DateTime(2009, 6, 1, 0, 0, 0, 0);
			this.saturday_2TimeInt.labelEvisible = true;
			this.saturday_2TimeInt.Name = "saturday_2TimeInt";
			this.saturday_2TimeInt.ToTime = new System.DateTime(2009, 6, 1, 23, 59, 0, 0);
			// 
			// saturday_1TimeInt
			// 
			resources.ApplyResources(this.saturday_1TimeInt, "saturday_1TimeInt");
			this.saturday_1TimeInt.FromTime = new System.DateTime(2009, 6, 1, 0, 0, 0, 0);
			this.saturday_1TimeInt.labelEvisible = false;
			this.saturday_1TimeInt.Name = "saturday_1TimeInt";
			this.saturday_1TimeInt.ToTime = new System.DateTime(2009, 6, 1, 23, 59, 0, 0);
			// 
			// gbFriday
			// 
			resources.ApplyResources(this.gbFriday, "gbFriday");
			this.gbFriday.Controls.Add(this.friday_4TimeInt);
			this.gbFriday.Controls.Add(this.friday_3TimeInt);
			this.gbFriday.Controls.Add(this.friday_2TimeInt);
			this.gbFriday.Controls.Add(this.friday_1TimeInt);
			this.gbFriday.Name = "gbFriday";
			this.gbFriday.TabStop = false;
			// 
			// friday_4TimeInt
			// 
			resources.ApplyResources(this.friday_4TimeInt, "friday_4TimeInt");
			this.friday_4TimeInt.FromTime = new System.DateTime(2009, 6, 1, 0, 0, 0, 0);
			this.friday_4TimeInt.labelEvisible = true;
			this.friday_4TimeInt.Name = "friday_4TimeInt";
			this.friday_4TimeInt.ToTime = new System.DateTime(2009, 6, 1, 23, 59, 0, 0);
			// 
			// friday_3TimeInt
			// 
			resources.ApplyResources(this.friday_3TimeInt, "friday_3TimeInt");
			this.friday_3TimeInt.FromTime = new System.DateTime(2009, 6, 1, 0, 0, 0, 0);
			this.friday_3TimeInt.labelEvisible = true;
			this.friday_3TimeInt.Name = "friday_3TimeInt";
			this.friday_3TimeInt.ToTime = new System.DateTime(2009, 6, 1, 23, 59, 0, 0);
			// 
			// friday_2TimeInt
			// 
			resources.ApplyResources(this.friday_2TimeInt, "friday_2TimeInt");
			this.friday_2TimeInt.FromTime = new System.DateTime(2009, 6, 1, 0, 0, 0, 0);
			this.friday_2TimeInt.labelEvisible = true;
			this.friday_2TimeInt.Name = "friday_2TimeInt";
			this.friday_2TimeInt.ToTime = new System.DateTime(2009, 6, 1, 23, 59, 0, 0);
			// 
			// friday_1TimeInt
			// 
			resources.ApplyResources(this.friday_1TimeInt, "friday_1TimeInt");
			this.friday_1TimeInt.FromTime = new System.DateTime(2009, 6, 1, 0, 0, 0, 0);
			this.friday_1TimeInt.labelEvisible = false;
			this.friday_1TimeInt.Name = "friday_1TimeInt";
			this.friday_1TimeInt.ToTime = new System.DateTime(2009, 6, 1, 23, 59, 0, 0);
			// 
			// gbThursday
			// 
			resources.ApplyResources(this.gbThursday, "gbThursday");
			this.gbThursday.Controls.Add(this.thursday_4TimeInt);
			this.gbThursday.Controls.Add(this.thursday_3TimeInt);
			this.gbThursday.Controls.Add(this.thursday_2TimeInt);
			this.gbThursday.Controls.Add(this.thursday_1TimeInt);
			this.gbThursday.Name = "gbThursday";
			this.gbThursday.TabStop = false;
			// 
			// thursday_4TimeInt
			// 
			resources.ApplyResources(this.thursday_4TimeInt, "thursday_4TimeInt");
			this.thursday_4TimeInt.FromTime = new System.DateTime(2009, 6, 1, 0, 0, 0, 0);
			this.thursday_4TimeInt.labelEvisible = true;
			this.thursday_4TimeInt.Name = "thursday_4TimeInt";
			this.thursday_4TimeInt.ToTime = new System.DateTime(2009, 6, 1, 23, 59, 0, 0);
			// 
			// thursday_3TimeInt
			// 
			resources.ApplyResources(this.thursday_3TimeInt, "thursday_3TimeInt");
			this.thursday_3TimeInt.FromTime = new System.DateTime(2009, 6, 1, 0, 0, 0, 0);
			this.thursday_3TimeInt.labelEvisible = true;
			this.thursday_3TimeInt.Name = "thursday_3TimeInt";
			this.thursday_3TimeInt.ToTime = new System.DateTime(2009, 6, 1, 23, 59, 0, 0);
			// 
			// thursday_2TimeInt
			// 
			resources.ApplyResources(this.thursday_2TimeInt, "thursday_2TimeInt");
			this.thursday_2TimeInt.FromTime = new System.DateTime(2009, 6, 1, 0, 0, 0, 0);
			this.thursday_2TimeInt.labelEvisible = true;
			this.thursday_2TimeInt.Name = "thursday_2TimeInt";
			this.thursday_2TimeInt.ToTime = new System.DateTime(2009, 6, 1, 23, 59, 0, 0);
			// 
			// thursday_1TimeInt
			// 
			resources.ApplyResources(this.thursday_1TimeInt, "thursday_1TimeInt");
			this.thursday_1TimeInt.FromTime = new System.DateTime(2009, 6, 1, 0, 0, 0, 0);
			this.thursday_1TimeInt.labelEvisible = false;
			this.thursday_1TimeInt.Name = "thursday_1TimeInt";
			this.thursday_1TimeInt.ToTime = new System.DateTime(2009, 6, 1, 23, 59, 0, 0);
			// 
			// gbWednesday
			// 
			resources.ApplyResources(this.gbWednesday, "gbWednesday");
			this.gbWednesday.Controls.Add(this.wednesday_4TimeInt);
			this.gbWednesday.Controls.Add(this.wednesday_3TimeInt);
			this.gbWednesday.Controls.Add(this.wednesday_2TimeInt);
			this.gbWednesday.Controls.Add(this.wednesday_1TimeInt);
			this.gbWednesday.Name = "gbWednesday";
			this.gbWednesday.TabStop = false;
			// 
			// wednesday_4TimeInt
			// 
			resources.ApplyResources(this.wednesday_4TimeInt, "wednesday_4TimeInt");
			this.wednesday_4TimeInt.FromTime = new System.DateTime(2009, 6, 1, 0, 0, 0, 0);
			this.wednesday_4TimeInt.labelEvisible = true;
			this.wednesday_4TimeInt.Name = "wednesday_4TimeInt";
			this.wednesday_4TimeInt.ToTime = new System.DateTime(2009, 6, 1, 23, 59, 0, 0);
			// 
			// wednesday_3TimeInt
			// 
			resources.ApplyResources(this.wednesday_3TimeInt, "wednesday_3TimeInt");
			this.wednesday_3TimeInt.FromTime = new System.DateTime(2009, 6, 1, 0, 0, 0, 0);
			this.wednesday_3TimeInt.labelEvisible = true;
			this.wednesday_3TimeInt.Name = "wednesday_3TimeInt";
			this.wednesday_3TimeInt.ToTime = new System.DateTime(2009, 6, 1, 23, 59, 0, 0);
			// 
			// wednesday_2TimeInt
			// 
			resources.ApplyResources(this.wednesday_2TimeInt, "wednesday_2TimeInt");
			this.wednesday_2TimeInt.FromTime = new System.DateTime(2009, 6, 1, 0, 0, 0, 0);
			this.wednesday_2TimeInt.labelEvisible = true;
			this.wednesday_2TimeInt.Name = "wednesday_2TimeInt";
			this.wednesday_2TimeInt.ToTime = new System.DateTime(2009, 6, 1, 23, 59, 0, 0);
			// 
			// wednesday_1TimeInt
			// 
			resources.ApplyResources(this.wednesday_1TimeInt, "wednesday_1TimeInt");
			this.wednesday_1TimeInt.FromTime = new System.DateTime(2009, 6, 1, 0, 0, 0, 0);
			this.wednesday_1TimeInt.labelEvisible = false;
			this.wednesday_1TimeInt.Name = "wednesday_1TimeInt";
			this.wednesday_1TimeInt.ToTime = new System.DateTime(2009, 6, 1, 23, 59, 0, 0);
			// 
			// gbOptions
			// 
			resources.ApplyResources(this.gbOptions, "gbOptions");
			this.gbOptions.Controls.Add(this.buttonAllDays);
			this.gbOptions.Controls.Add(this.btnRemoveInterval);
			this.gbOptions.Controls.Add(this.btnAddInterval);
			this.gbOptions.Name = "gbOptions";
			this.gbOptions.TabStop = false;
			// 
			// gbTuesday
			// 
			resources.ApplyResources(this.gbTuesday, "gbTuesday");
			this.gbTuesday.Controls.Add(this.tuesday_4TimeInt);
			this.gbTuesday.Controls.Add(this.tuesday_3TimeInt);
			this.gbTuesday.Controls.Add(this.tuesday_2TimeInt);
			this.gbTuesday.Controls.Add(this.tuesday_1TimeInt);
			this.gbTuesday.Name = "gbTuesday";
			this.gbTuesday.TabStop = false;
			// 
			// tuesday_4TimeInt
			// 
			resources.ApplyResources(this.tuesday_4TimeInt, "tuesday_4TimeInt");
			this.tuesday_4TimeInt.FromTime = new System.DateTime(2009, 6, 1, 0, 0, 0, 0);
			this.tuesday_4TimeInt.labelEvisible = true;
			this.tuesday_4TimeInt.Name = "tuesday_4TimeInt";
			this.tuesday_4TimeInt.ToTime = new System.DateTime(2009, 6, 1, 23, 59, 0, 0);
			// 
			// tuesday_3TimeInt
			// 
			resources.ApplyResources(this.tuesday_3TimeInt, "tuesday_3TimeInt");
			this.tuesday_3TimeInt.FromTime = new System.DateTime(2009, 6, 1, 0, 0, 0, 0);
			this.tuesday_3TimeInt.labelEvisible = true;
			this.tuesday_3TimeInt.Name = "tuesday_3TimeInt";
			this.tuesday_3TimeInt.ToTime = new System.DateTime(2009, 6, 1, 23, 59, 0, 0);
			// 
			// tuesday_2TimeInt
			// 
			resources.ApplyResources(this.tuesday_2TimeInt, "tuesday_2TimeInt");
			this.tuesday_2TimeInt.FromTime = new System.DateTime(2009, 6, 1, 0, 0, 0, 0);
			this.tuesday_2TimeInt.labelEvisible = true;
			this.tuesday_2TimeInt.Name = "tuesday_2TimeInt";
			this.tuesday_2TimeInt.ToTime = new System.DateTime(2009, 6, 1, 23, 59, 0, 0);
			// 
			// tuesday_1TimeInt
			// 
			resources.ApplyResources(this.tuesday_1TimeInt, "tuesday_1TimeInt");
			this.tuesday_1TimeInt.FromTime = new System.DateTime(2009, 6, 1, 0, 0, 0, 0);
			this.tuesday_1TimeInt.labelEvisible = false;
			this.tuesday_1TimeInt.Name = "tuesday_1TimeInt";
			this.tuesday_1TimeInt.ToTime = new System.DateTime(2009, 6, 1, 23, 59, 0, 0);
			// 
			// buttonModPin
			// 
			this.buttonModPin.CausesValidation = false;
			resources.ApplyResources(this.buttonModPin, "buttonModPin");
			this.buttonModPin.Name = "buttonModPin";
			this.toolTipGroup.SetToolTip(this.buttonModPin, resources.GetString("buttonModPin.ToolTip"));
			this.buttonModPin.UseVisualStyleBackColor = true;
			this.buttonModPin.Click += new System.EventHandler(this.buttonModPin_Click);
			// 
			// button1
			// 
			this.button1.CausesValidation = false;
			resources.ApplyResources(this.button1, "button1");
			this.button1.Name = "button1";
			this.toolTipGroup.SetToolTip(this.button1, resources.GetString("button1.ToolTip"));
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// GroupForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.button1);
			this.Controls.Add(this.buttonModPin);
			this.Controls.Add(this.gbTimeIntervals);
			this.Controls.Add(this.groupBoxMesi);
			this.Controls.Add(this.labelContact);
			this.Controls.Add(this.numericUpDownPin);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonSave);
			this.Controls.Add(this.labelExpDate);
			this.Controls.Add(this.dtpExpDate);
			this.Controls.Add(this.labelEnabled);
			this.Controls.Add(this.comboBoxEnabled);
			this.Controls.Add(this.buttonModName);
			this.Controls.Add(this.labelName);
			this.Controls.Add(this.tbGroupName);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "GroupForm";
			this.gbMonday.ResumeLayout(false);
			this.gbMonday.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownPin)).EndInit();
			this.groupBoxMesi.ResumeLayout(false);
			this.gbTimeIntervals.ResumeLayout(false);
			this.gbSunday.ResumeLayout(false);
			this.gbSunday.PerformLayout();
			this.gbSaturday.ResumeLayout(false);
			this.gbSaturday.PerformLayout();
			this.gbFriday.ResumeLayout(false);
			this.gbFriday.PerformLayout();
			this.gbThursday.ResumeLayout(false);
			this.gbThursday.PerformLayout();
			this.gbWednesday.ResumeLayout(false);
			this.gbWednesday.PerformLayout();
			this.gbOptions.ResumeLayout(false);
			this.gbTuesday.ResumeLayout(false);
			this.gbTuesday.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
