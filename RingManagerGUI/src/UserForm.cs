/*
 * Edits one phone book user, or fills in a new one when the given user's Phone is empty. The
 * constructor loads the fields and the offered groups. After that, tbPhone.Tag serves as an
 * "unchecked number" flag: TextChanged sets it, tbPhone_Leave clears it once the format and
 * duplicate checks pass, and buttonSave_Click refuses to save while it is set. From
 * ModemSettings.NoPrefixControllerVersion on, a number without '+' is shown and typed with a 'P'
 * prefix, which both the duplicate check and Save strip before use. updateGroupDescription fills
 * the group panel, both at load and when the group selection changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace RingManagerGUI
{
	/// <summary>
	/// Edits the given User in place. Fields are written back only by Save, which also sets
	/// DialogResult to OK.
	/// </summary>
	public class UserForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// The object edited in place. Only buttonSave_Click writes to it, so the caller sees the
		/// changes through its own reference, and a cancelled dialog leaves it untouched.
		/// </summary>
		private RingManagerCore.User user;
		/// <summary>
		/// Only read here: it supplies the group list, the default group and the lookups that
		/// detect duplicate numbers.
		/// </summary>
		private RingManagerCore.PhoneBook phonebook;
		/// <summary>
		/// Only SwControllerVersion is read, to decide whether the 'P' prefix applies.
		/// </summary>
		private RingManagerCore.ModemSettings modemSettings;
        /// <summary>
        /// The number as displayed at load. tbPhone_Leave may strip its 'P' so that it compares
        /// equal to a typed number without the prefix.
        /// </summary>
        private string strOriginalPhone;
		/// <summary>
		/// The constructor's pattern also accepts a lone '+'. tbPhone_Leave replaces the pattern
		/// before every match, so that pattern is never the one tested.
		/// </summary>
		private System.Text.RegularExpressions.Regex regPhoneNumber;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.TextBox tbSurname;
        private System.Windows.Forms.Label labelSurname;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.ComboBox comboBoxGroup;
        private System.Windows.Forms.TextBox tbPhone;
        private System.Windows.Forms.Label labelPhone;
        private System.Windows.Forms.Label labelState;
        private System.Windows.Forms.RichTextBox richTextBoxGroup;
        private System.Windows.Forms.GroupBox groupBoxGroup;
        private System.Windows.Forms.RichTextBox richTextBoxNotes;
        private System.Windows.Forms.Label labelNotes;
        private System.Windows.Forms.ComboBox comboBoxEnabled;
        private System.Windows.Forms.Label labelEnabled;
        private System.Windows.Forms.Button buttonModPhone;
        private System.Windows.Forms.TextBox tbState;
        private System.Windows.Forms.DateTimePicker dtpExpDate;
        private System.Windows.Forms.Label labelExpDate;
        private System.Windows.Forms.ToolTip toolTipUser;
        private System.ComponentModel.IContainer components = null;
		public UserForm(RingManagerCore.User user, RingManagerCore.PhoneBook phonebook, RingManagerCore.ModemSettings modemSettings)
		{
			this.InitializeComponent();
			this.regPhoneNumber = new System.Text.RegularExpressions.Regex(@"^\+\d*$");
			
			this.phonebook = phonebook;
			this.modemSettings = modemSettings;
			this.user = user;
			
			// Initial focus goes to Cancel, so tbPhone_Leave first fires only after the user has
			// entered the phone field.
			this.buttonCancel.Select();
			
			// An empty Phone means a new user is being created.
			if (user.Phone != "")
			{
				this.tbName.Text = user.Name;
				this.tbSurname.Text = user.Surname;
                // From controller 3.1.0 on, a stored number without '+' is shown with a 'P'
                // prefix, for example "0123" becomes "P0123". Save strips the prefix again.
                if (!user.Phone.StartsWith("+") && (modemSettings.SwControllerVersion.CompareTo(RingManagerCore.ModemSettings.NoPrefixControllerVersion) >= 0))
                {
                    this.tbPhone.Text = "P" + user.Phone;
                }
                else
                {
                    this.tbPhone.Text = user.Phone;
                }
                // An existing user's number stays locked until buttonModPhone_Click gets
                // confirmation.
                this.tbPhone.ReadOnly = true;
				this.richTextBoxNotes.Text = user.Notes;
				this.dtpExpDate.Value = user.ExpirationDate;
				foreach (RingManagerCore.Group group in this.phonebook.GroupList)
				{
					// Cancelled groups, and groups Disabled, Updated or NotPresent, are not offered.
					// The user's current group still gets its description shown. Group names match
					// ignoring case, as in the phone book.
					if ((group.GroupState != RingManagerCore.GroupState.CancelledFromNew)&&
					    (group.GroupState != RingManagerCore.GroupState.CancelledFromModified)&&
					    (group.GroupState != RingManagerCore.GroupState.CancelledFromUnmodified)&&
					    (group.GroupState != RingManagerCore.GroupState.CancelledPermanently)&&
					    (group.GroupState != RingManagerCore.GroupState.Disabled)&&
					    (group.GroupState != RingManagerCore.GroupState.Updated )&&
					    (group.GroupState != RingManagerCore.GroupState.NotPresent))
						this.comboBoxGroup.Items.Add(group.GroupName);
					// Case is ignored, so a user group "staff" matches the phone book group
					// "Staff", and the combo shows the phone book's spelling.
					if (group.GroupName.ToLower() == user.Group.ToLower())
					{
						this.comboBoxGroup.Text = group.GroupName;
						this.updateGroupDescription(group);
					}
				}
				
					
				// A state other than those listed leaves tbState with the designer text.
				if (user.UserState == RingManagerCore.UserState.New)
					this.tbState.Text = RingManagerGUIRes.stateNew;
				else if (user.UserState == RingManagerCore.UserState.Modified)
					this.tbState.Text = RingManagerGUIRes.stateModified;
				else if (user.UserState == RingManagerCore.UserState.Unmodified)
					this.tbState.Text = RingManagerGUIRes.stateUnmodified;
                else if (user.UserState == RingManagerCore.UserState.CancelledFromNew ||
                         user.UserState == RingManagerCore.UserState.CancelledFromModified ||
                         user.UserState == RingManagerCore.UserState.CancelledFromUnmodified ||
                         user.UserState == RingManagerCore.UserState.CancelledPermanently)
					this.tbState.Text = RingManagerGUIRes.stateDeleted;
				// These are the same resource strings that buttonSave_Click compares the combo
				// text against.
				if (user.Enabled)
					this.comboBoxEnabled.Text = RingManagerGUIRes.enabled;
				else
					this.comboBoxEnabled.Text = RingManagerGUIRes.disabled;
				
			}
			else
			{
				// For a new user the number is editable at once, and the modify button stays
				// hidden until a number passes tbPhone_Leave.
				this.tbPhone.ReadOnly = false;
				this.buttonModPhone.Visible = false;
				this.comboBoxEnabled.Text = RingManagerGUIRes.enabled;
				foreach (RingManagerCore.Group group in this.phonebook.GroupList)
				{
					if ((group.GroupState != RingManagerCore.GroupState.CancelledFromNew)&&
					    (group.GroupState != RingManagerCore.GroupState.CancelledFromModified)&&
					    (group.GroupState != RingManagerCore.GroupState.CancelledFromUnmodified)&&
					    (group.GroupState != RingManagerCore.GroupState.CancelledPermanently)&&
					    (group.GroupState != RingManagerCore.GroupState.Disabled)&&
					    (group.GroupState != RingManagerCore.GroupState.Updated )&&
					    (group.GroupState != RingManagerCore.GroupState.NotPresent))
						this.comboBoxGroup.Items.Add(group.GroupName);
				}
				// A new user starts in the default group, with the latest allowed expiration date,
				// and the panel describes that group.
				this.comboBoxGroup.Text = RingManagerCore.PhoneBook.DefaultGroupName;
				this.dtpExpDate.Value = RingManagerCore.PhoneBook.MaxExpirationDate;
				this.updateGroupDescription(this.phonebook.getGroup(RingManagerCore.PhoneBook.DefaultGroupName));
				
			}
            // Tag is the "number not yet checked" flag. Setting tbPhone.Text above already raised
            // TextChanged and set it to true, so it must be cleared here, last. strOriginalPhone
            // keeps the number as shown, including any added 'P'.
            this.tbPhone.Tag = false;
            this.strOriginalPhone = this.tbPhone.Text;
		}
		
		/// <summary>
		/// Unlike the constructor, this matches names exactly; the combo items are copies of
		/// GroupName, so the names match. If several groups share a name, the last one fills the
		/// panel.
		/// </summary>
		void comboBoxGroup_SelectedIndexChanged(object sender, EventArgs e)
		{
			String group = this.comboBoxGroup.SelectedItem.ToString();
			foreach (RingManagerCore.Group current in this.phonebook.GroupList)
			{
				if (group == current.GroupName)
					this.updateGroupDescription(current);
			}
		}
		
		/// <summary>
		/// Shown in red when the group is disabled or expired.
		/// </summary>
		void updateGroupDescription(RingManagerCore.Group group)
		{
			this.richTextBoxGroup.Text = group.ToLongString();
			if (!group.Enabled || group.Expired)
				this.richTextBoxGroup.ForeColor = System.Drawing.Color.Red;
			else
				this.richTextBoxGroup.ForeColor = System.Drawing.Color.Black;
			this.richTextBoxGroup.ScrollToCaret();
		}
		
		/// <summary>
		/// Setting DialogResult ends a modally shown dialog. The refusing branches leave it unset,
		/// so the form stays open for correction.
		/// </summary>
		void buttonSave_Click(object sender, EventArgs e)
		{
            // Save is refused while the last edit has not passed the checks in tbPhone_Leave.
            if ((bool)this.tbPhone.Tag)
            {
				MessageBox.Show(RingManagerGUIRes.usrPhoneErrMsg, RingManagerGUIRes.warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // Empty text can get here with the flag cleared only when the field was never
                // edited, for example a new user: the constructor clears Tag while the text is "".
                if (this.tbPhone.Text == "")
                {
                    MessageBox.Show(RingManagerGUIRes.usrNoPhoneErrMsg, RingManagerGUIRes.warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.tbPhone.Select();
                }
                else
                {
                    this.user.Group = this.comboBoxGroup.Text;
                    this.user.Name = this.tbName.Text;
                    this.user.Surname = this.tbSurname.Text;
                    // Phone is assigned only while User.SecureMode is on, and the mode is switched
                    // off right after. Keep the assignment between these two lines.
                    RingManagerCore.User.SecureMode = true;
                    if ((this.modemSettings.SwControllerVersion.CompareTo(RingManagerCore.ModemSettings.NoPrefixControllerVersion) >= 0) &&
                        (this.tbPhone.Text.StartsWith("p") || this.tbPhone.Text.StartsWith("P")))
                    {
                        // For example "P0123" or "p0123" is stored as "0123". Below
                        // NoPrefixControllerVersion the text is stored exactly as typed.
                        this.user.Phone = this.tbPhone.Text.Substring(1);
                    }
                    else
                    {
                        this.user.Phone = this.tbPhone.Text;
                    }
                    RingManagerCore.User.SecureMode = false;
                    this.user.ExpirationDate = this.dtpExpDate.Value;
                    // The combo items come from the form resources, so their text must equal
                    // RingManagerGUIRes.enabled for this test to work.
                    if (this.comboBoxEnabled.Text == RingManagerGUIRes.enabled)
                        this.user.Enabled = true;
                    else
                        this.user.Enabled = false;
                    this.user.Notes = this.richTextBoxNotes.Text;
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
            }
		}
		
		/// <summary>
		/// No field is written, so the User object keeps its original values.
		/// </summary>
		void buttonCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		}
		
		/// <summary>
		/// Once the field is unlocked, any edit sets Tag again, and leaving the field runs the
		/// checks once more.
		/// </summary>
		void buttonModPhone_Click(object sender, EventArgs e)
		{
			
			// Unlocking needs confirmation and does nothing when the field is already editable.
			if (this.tbPhone.ReadOnly && (MessageBox.Show(RingManagerGUIRes.usrModPhoneQst, RingManagerGUIRes.warning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes))
			{
				this.tbPhone.ReadOnly = false;
			}
		}
		
		/// <summary>
		/// Checks run only after an edit (Tag true). On failure focus returns to the field with the
		/// text selected and Tag stays true.
		/// </summary>
		void tbPhone_Leave(object sender, EventArgs e)
		{
			// With Tag false, for example when focus passes through without an edit, nothing is
			// checked and the field state is unchanged.
			String testPhone = this.tbPhone.Text;
			
			if ( (bool) this.tbPhone.Tag)
			{
				if (testPhone == "")
				{
					MessageBox.Show(RingManagerGUIRes.usrPhoneNotSpecified, RingManagerGUIRes.warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					// Unlike the format failures below, focus is not returned to the field here;
					// the set flag alone keeps Save refusing.
					this.tbPhone.Tag = true;
				}
				else
				{
					{
                        // Accepted forms are '+' plus digits on any controller, and 'P' or 'p'
                        // plus digits from 3.1.0 on. Any other first character is rejected with a
                        // message that depends on the version, for example "+39123" passes,
                        // "P0123" passes on 3.1.0 and "0123" fails.
                        if (!testPhone.StartsWith("+"))
                        {
                            if ((this.modemSettings.SwControllerVersion.CompareTo(RingManagerCore.ModemSettings.NoPrefixControllerVersion) >= 0) &&
                                (testPhone.StartsWith("P") || testPhone.StartsWith("p")))
                            {
								// The pattern field is replaced on each check, so it always
								// follows the prefix of the text being checked.
								this.regPhoneNumber = new System.Text.RegularExpressions.Regex(@"^[pP]\d+$");
                            }
                            else
                            {
                                if (this.modemSettings.SwControllerVersion.CompareTo(RingManagerCore.ModemSettings.NoPrefixControllerVersion) >= 0)
                                {
                                    MessageBox.Show(RingManagerGUIRes.usrPhoneFormatErrMsg, RingManagerGUIRes.warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    this.tbPhone.Focus();
                                    this.tbPhone.SelectAll();
                                    this.tbPhone.Tag = true;
                                    return;
                                }
                                else
                                {
                                    MessageBox.Show(RingManagerGUIRes.usrPhoneFormatErrMsgIntPrefix, RingManagerGUIRes.warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    this.tbPhone.Focus();
                                    this.tbPhone.SelectAll();
                                    this.tbPhone.Tag = true;
                                    return;
                                }
                            }
                        }
                        else
						    this.regPhoneNumber = new System.Text.RegularExpressions.Regex(@"^\+\d+$");
                        // At least one digit must follow the '+' or 'P'.
                        if (!this.regPhoneNumber.IsMatch(testPhone))
                        {
                            MessageBox.Show(RingManagerGUIRes.usrPhoneFormatDetailedErrMsg, RingManagerGUIRes.warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            this.tbPhone.Focus();
                            this.tbPhone.SelectAll();
                            this.tbPhone.Tag = true;
                            return;
                        }
                        if ((this.modemSettings.SwControllerVersion.CompareTo(RingManagerCore.ModemSettings.NoPrefixControllerVersion) >= 0) &&
                            (testPhone.StartsWith("P") || testPhone.StartsWith("p")))
                        {
                            // The prefix is dropped before the duplicate lookup because Save
                            // stores the number without it. The original is stripped the same way
                            // so the two compare equal.
                            testPhone = testPhone.Substring(1);
                            if (this.strOriginalPhone.StartsWith("P") || this.strOriginalPhone.StartsWith("p"))
                                this.strOriginalPhone = this.strOriginalPhone.Substring(1);
                        }
						// The number passes if it is the user's own or belongs to a cancelled
						// entry. Otherwise the flag stays set and Save keeps
						// refusing.
						if (this.phonebook.isUserPresent(testPhone))
						{
							// This branch covers an existing user who types back their own number.
							// With an original of "P0123" and a typed "p0123", both are reduced to
							// "0123" and compare equal.
							if (testPhone == this.strOriginalPhone)
							{
								this.tbPhone.ReadOnly = true;
								this.tbPhone.Tag = false;
								this.buttonModPhone.Visible = true;
							}
							else if((this.phonebook.getUserByPhone(testPhone).UserState == RingManagerCore.UserState.CancelledFromNew)||
							        (this.phonebook.getUserByPhone(testPhone).UserState == RingManagerCore.UserState.CancelledFromModified)||
							        (this.phonebook.getUserByPhone(testPhone).UserState == RingManagerCore.UserState.CancelledPermanently)||
							        (this.phonebook.getUserByPhone(testPhone).UserState == RingManagerCore.UserState.CancelledFromUnmodified))
							{
								this.tbPhone.ReadOnly = true;
								this.tbPhone.Tag = false;
								this.buttonModPhone.Visible = true;
							}
							else
							{
								// The field stays editable and focus is not forced back, so the
								// user can correct the number or cancel.
								this.tbPhone.Tag = true;
								MessageBox.Show(RingManagerGUIRes.usrPhoneAlreadyPresent,RingManagerGUIRes.warning,MessageBoxButtons.OK,MessageBoxIcon.Warning);
							}
						}
						else
						{
							// Once accepted, the field locks again and the modify button appears,
							// also for a new user, where it starts hidden.
							this.tbPhone.ReadOnly = true;
							this.tbPhone.Tag = false;
							this.buttonModPhone.Visible = true;
						}
					}
				}
			}
			
		}
		
		/// <summary>
		/// Any change, including one made from code, marks the number as unchecked.
		/// </summary>
		void tbPhone_TextChanged(object sender, EventArgs e)
		{
			this.tbPhone.Tag = true;
		}

		/// <summary>
		/// components owns toolTipUser, so disposing the form releases it.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The designer starts tbPhone.Tag as a string and the picker at a fixed date. The
		/// constructor replaces both before any handler casts Tag to bool or the date is shown.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserForm));
			this.tbName = new System.Windows.Forms.TextBox();
			this.labelName = new System.Windows.Forms.Label();
			this.tbSurname = new System.Windows.Forms.TextBox();
			this.labelSurname = new System.Windows.Forms.Label();
			this.buttonSave = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.comboBoxGroup = new System.Windows.Forms.ComboBox();
			this.tbPhone = new System.Windows.Forms.TextBox();
			this.labelPhone = new System.Windows.Forms.Label();
			this.labelState = new System.Windows.Forms.Label();
			this.richTextBoxGroup = new System.Windows.Forms.RichTextBox();
			this.groupBoxGroup = new System.Windows.Forms.GroupBox();
			this.richTextBoxNotes = new System.Windows.Forms.RichTextBox();
			this.labelNotes = new System.Windows.Forms.Label();
			this.comboBoxEnabled = new System.Windows.Forms.ComboBox();
			this.labelEnabled = new System.Windows.Forms.Label();
			this.buttonModPhone = new System.Windows.Forms.Button();
			this.tbState = new System.Windows.Forms.TextBox();
			this.dtpExpDate = new System.Windows.Forms.DateTimePicker();
			this.labelExpDate = new System.Windows.Forms.Label();
			this.toolTipUser = new System.Windows.Forms.ToolTip(this.components);
			this.groupBoxGroup.SuspendLayout();
			this.SuspendLayout();

			resources.ApplyResources(this.tbName, "tbName");
			this.tbName.Name = "tbName";

			resources.ApplyResources(this.labelName, "labelName");
			this.labelName.Name = "labelName";

			resources.ApplyResources(this.tbSurname, "tbSurname");
			this.tbSurname.Name = "tbSurname";

			resources.ApplyResources(this.labelSurname, "labelSurname");
			this.labelSurname.Name = "labelSurname";

			resources.ApplyResources(this.buttonSave, "buttonSave");
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.UseVisualStyleBackColor = true;
			this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);

			this.buttonCancel.CausesValidation = false;
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);

			this.comboBoxGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxGroup.FormattingEnabled = true;
			resources.ApplyResources(this.comboBoxGroup, "comboBoxGroup");
			this.comboBoxGroup.Name = "comboBoxGroup";
			this.toolTipUser.SetToolTip(this.comboBoxGroup, resources.GetString("comboBoxGroup.ToolTip"));
			this.comboBoxGroup.SelectedIndexChanged += new System.EventHandler(this.comboBoxGroup_SelectedIndexChanged);

			resources.ApplyResources(this.tbPhone, "tbPhone");
			this.tbPhone.Name = "tbPhone";
			this.tbPhone.Tag = "";
			this.toolTipUser.SetToolTip(this.tbPhone, resources.GetString("tbPhone.ToolTip"));
			this.tbPhone.TextChanged += new System.EventHandler(this.tbPhone_TextChanged);
			this.tbPhone.Leave += new System.EventHandler(this.tbPhone_Leave);

			resources.ApplyResources(this.labelPhone, "labelPhone");
			this.labelPhone.Name = "labelPhone";

			resources.ApplyResources(this.labelState, "labelState");
			this.labelState.Name = "labelState";

			this.richTextBoxGroup.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(this.richTextBoxGroup, "richTextBoxGroup");
			this.richTextBoxGroup.Name = "richTextBoxGroup";
			this.richTextBoxGroup.ReadOnly = true;
			this.richTextBoxGroup.TabStop = false;

			this.groupBoxGroup.Controls.Add(this.richTextBoxGroup);
			this.groupBoxGroup.Controls.Add(this.comboBoxGroup);
			resources.ApplyResources(this.groupBoxGroup, "groupBoxGroup");
			this.groupBoxGroup.Name = "groupBoxGroup";
			this.groupBoxGroup.TabStop = false;

			resources.ApplyResources(this.richTextBoxNotes, "richTextBoxNotes");
			this.richTextBoxNotes.Name = "richTextBoxNotes";

			resources.ApplyResources(this.labelNotes, "labelNotes");
			this.labelNotes.Name = "labelNotes";

			this.comboBoxEnabled.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxEnabled.FormattingEnabled = true;
			this.comboBoxEnabled.Items.AddRange(new object[] {
				resources.GetString("comboBoxEnabled.Items"),
				resources.GetString("comboBoxEnabled.Items1")});
			resources.ApplyResources(this.comboBoxEnabled, "comboBoxEnabled");
			this.comboBoxEnabled.Name = "comboBoxEnabled";

			resources.ApplyResources(this.labelEnabled, "labelEnabled");
			this.labelEnabled.Name = "labelEnabled";

			this.buttonModPhone.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.buttonModPhone.CausesValidation = false;
			resources.ApplyResources(this.buttonModPhone, "buttonModPhone");
			this.buttonModPhone.Name = "buttonModPhone";
			this.buttonModPhone.UseVisualStyleBackColor = false;
			this.buttonModPhone.Click += new System.EventHandler(this.buttonModPhone_Click);

			resources.ApplyResources(this.tbState, "tbState");
			this.tbState.Name = "tbState";
			this.tbState.ReadOnly = true;
			this.tbState.TabStop = false;

			this.dtpExpDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			resources.ApplyResources(this.dtpExpDate, "dtpExpDate");
			this.dtpExpDate.Name = "dtpExpDate";
			this.toolTipUser.SetToolTip(this.dtpExpDate, resources.GetString("dtpExpDate.ToolTip"));
			this.dtpExpDate.Value = new System.DateTime(2008, 2, 7, 0, 0, 0, 0);

			resources.ApplyResources(this.labelExpDate, "labelExpDate");
			this.labelExpDate.Name = "labelExpDate";

			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.labelExpDate);
			this.Controls.Add(this.dtpExpDate);
			this.Controls.Add(this.tbState);
			this.Controls.Add(this.buttonModPhone);
			this.Controls.Add(this.labelEnabled);
			this.Controls.Add(this.comboBoxEnabled);
			this.Controls.Add(this.labelNotes);
			this.Controls.Add(this.richTextBoxNotes);
			this.Controls.Add(this.groupBoxGroup);
			this.Controls.Add(this.labelState);
			this.Controls.Add(this.labelPhone);
			this.Controls.Add(this.tbPhone);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonSave);
			this.Controls.Add(this.labelSurname);
			this.Controls.Add(this.tbSurname);
			this.Controls.Add(this.labelName);
			this.Controls.Add(this.tbName);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "UserForm";
			this.groupBoxGroup.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
