using System;
using System.Windows.Forms;

namespace RingManagerGUI {
	/// <summary>
	/// Description of PasswordChange.
	/// </summary>
	public partial class PasswordChangeForm : Form	{
		string strCurrentPIN;
		string strPukCode;
		string strNewPin;
		int iCurrentValidityMinutes;

		public event PinForm.OnPukInserted pukInserted;
		
		// constructor
		public PasswordChangeForm(string strCurrentPIN, int iCurrentValidityMinutes) {
			InitializeComponent();
			this.strCurrentPIN = strCurrentPIN;
			this.iCurrentValidityMinutes = iCurrentValidityMinutes;
			strPukCode = "";
			
			// -1 minutes means the PIN never expires; any other value is shown in whole hours.
			if(iCurrentValidityMinutes == -1)
				rBInfinitePinDuration.Checked = true;
			else {
				rBValidityHours.Checked = true;
				// Integer division drops partial hours, e.g. 150 minutes shows as 2 hours. The
				// result must lie in the spinner's 1 to 10 range or setting Value throws.
				nUD_ValidityHours.Value = (decimal)(iCurrentValidityMinutes / 60);
			}
		}

		// new duration of new PIN
		public int PinValidity {
			get {
				// Hours back to minutes, e.g. 3 gives 180; -1 stands for no expiry.
				if(rBValidityHours.Checked) return (int)nUD_ValidityHours.Value * 60;
				else return -1;
			}
		}

		// gets the string entered as old PIN
		public string OldPIN {
			get {
				return tB_oldPIN.Text;
			}
		}
		
		// gets the string entered as PIN
		public string NewPIN {
			get {
				return strNewPin;
			}
		}

		// "OK" button was clicked
		void btn_OK_Click(object sender, EventArgs e) {
			// Branch order matters: the wrong-old-PIN test comes before the mismatch test, so the
			// mismatch message appears only once the old PIN matched.
			if (tB_oldPIN.Text != "" && tB_newPIN.Text != "" && tB_newPINconfirm.Text != "" && tB_newPIN.Text == tB_newPINconfirm.Text && tB_oldPIN.Text == strCurrentPIN) {
				// old PIN, new PIN, confirmed new PIN are not empty and old Pin is fine and new and confirmed new PIN are the same
				DialogResult = System.Windows.Forms.DialogResult.OK;
				strNewPin = tB_newPIN.Text;
				Hide();
			} else if(tB_oldPIN.Text == "" && tB_newPIN.Text == "" && tB_newPINconfirm.Text == "") { 
				// all fields are empty, PIN didn't change
				strNewPin = strCurrentPIN;
				DialogResult = System.Windows.Forms.DialogResult.OK;
				Hide();
			} else if(tB_oldPIN.Text != strCurrentPIN) {
				// old PIN was wrong
				MessageBox.Show(RingManagerGUIRes.oldPswErrMsg, RingManagerGUIRes.warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				tB_oldPIN.Text = "";
				tB_oldPIN.Select();
			} else if(tB_oldPIN.Text != "" && tB_newPIN.Text != "" && tB_newPINconfirm.Text != "") {
				// confirmed new PIN is different from new PIN
				MessageBox.Show(RingManagerGUIRes.newPswErrMsg, RingManagerGUIRes.warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				tB_newPIN.Text = "";
				tB_newPINconfirm.Text = "";
				tB_newPIN.Select();
			} else if(tB_oldPIN.Text == "") {
				MessageBox.Show(RingManagerGUIRes.noOldPswErrMsg, RingManagerGUIRes.warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				tB_oldPIN.Select();
			} else if(tB_newPIN.Text == "") {
				MessageBox.Show(RingManagerGUIRes.noNewPswErrMsg, RingManagerGUIRes.warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				tB_newPIN.Select();
			} else if(tB_newPINconfirm.Text == "") {
				MessageBox.Show(RingManagerGUIRes.noConfirmNewPswErrMsg, RingManagerGUIRes.warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				tB_newPINconfirm.Select();
			}
		}

		// "Cancel" button was clicked
		void btn_Cancel_Click(object sender, EventArgs e) {
			DialogResult = System.Windows.Forms.DialogResult.Cancel;
			Hide();
		}

		void linkLabelForgotPassword_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			PukForm fPu = new PukForm();
			DialogResult dr = fPu.ShowDialog();
			if(dr == DialogResult.OK) {
				strPukCode = fPu.PUK;
				PinForm.PukEventArgs args = new PinForm.PukEventArgs();
				if(pukInserted != null) {
					args.PukCode = strPukCode;
					pukInserted(this, args);
					strNewPin = args.PinCode;
				}
				// OK is returned only when the handler reset the PIN through the PUK; NewPIN is
				// then its PinCode.
				if(args.Success) {
					DialogResult = System.Windows.Forms.DialogResult.OK;
					Hide();
				}
			}
			else {
				strPukCode = "";
			}
			fPu.Dispose();
		}
	}
}
