namespace RingManagerGUI {
	partial class PasswordChangeForm {
		private System.Windows.Forms.TextBox tB_oldPIN;
		private System.Windows.Forms.Label lbl_oldPIN;
		private System.Windows.Forms.Button btn_Cancel;
		private System.Windows.Forms.Button btn_OK;
		private System.Windows.Forms.TextBox tB_newPIN;
		private System.Windows.Forms.Label lbl_newPIN;
		private System.Windows.Forms.TextBox tB_newPINconfirm;
		private System.Windows.Forms.Label lbl_newPINconfirm;
		private System.Windows.Forms.GroupBox gbValidity;
		private System.Windows.Forms.GroupBox gbPassword;
		private System.Windows.Forms.RadioButton rBValidityHours;
		private System.Windows.Forms.RadioButton rBInfinitePinDuration;
		private System.Windows.Forms.NumericUpDown nUD_ValidityHours;
		private System.Windows.Forms.LinkLabel linkLabelForgotPassword;
		
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PasswordChangeForm));
			this.tB_oldPIN = new System.Windows.Forms.TextBox();
			this.lbl_oldPIN = new System.Windows.Forms.Label();
			this.btn_Cancel = new System.Windows.Forms.Button();
			this.btn_OK = new System.Windows.Forms.Button();
			this.tB_newPIN = new System.Windows.Forms.TextBox();
			this.lbl_newPIN = new System.Windows.Forms.Label();
			this.tB_newPINconfirm = new System.Windows.Forms.TextBox();
			this.lbl_newPINconfirm = new System.Windows.Forms.Label();
			this.gbValidity = new System.Windows.Forms.GroupBox();
			this.nUD_ValidityHours = new System.Windows.Forms.NumericUpDown();
			this.rBValidityHours = new System.Windows.Forms.RadioButton();
			this.rBInfinitePinDuration = new System.Windows.Forms.RadioButton();
			this.gbPassword = new System.Windows.Forms.GroupBox();
			this.linkLabelForgotPassword = new System.Windows.Forms.LinkLabel();
			this.gbValidity.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nUD_ValidityHours)).BeginInit();
			this.gbPassword.SuspendLayout();
			this.SuspendLayout();
			// 
			// tB_oldPIN
			// 
			resources.ApplyResources(this.tB_oldPIN, "tB_oldPIN");
			this.tB_oldPIN.Name = "tB_oldPIN";
			this.tB_oldPIN.UseSystemPasswordChar = true;
			// 
			// lbl_oldPIN
			// 
			resources.ApplyResources(this.lbl_oldPIN, "lbl_oldPIN");
			this.lbl_oldPIN.Name = "lbl_oldPIN";
			// 
			// btn_Cancel
			// 
			this.btn_Cancel.CausesValidation = false;
			this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.btn_Cancel, "btn_Cancel");
			this.btn_Cancel.Name = "btn_Cancel";
			this.btn_Cancel.UseVisualStyleBackColor = true;
			this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
			// 
			// btn_OK
			// 
			resources.ApplyResources(this.btn_OK, "btn_OK");
			this.btn_OK.Name = "btn_OK";
			this.btn_OK.UseVisualStyleBackColor = true;
			this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
			// 
			// tB_newPIN
			// 
			resources.ApplyResources(this.tB_newPIN, "tB_newPIN");
			this.tB_newPIN.Name = "tB_newPIN";
			this.tB_newPIN.UseSystemPasswordChar = true;
			// 
			// lbl_newPIN
			// 
			resources.ApplyResources(this.lbl_newPIN, "lbl_newPIN");
			this.lbl_newPIN.Name = "lbl_newPIN";
			// 
			// tB_newPINconfirm
			// 
			resources.ApplyResources(this.tB_newPINconfirm, "tB_newPINconfirm");
			this.tB_newPINconfirm.Name = "tB_newPINconfirm";
			this.tB_newPINconfirm.UseSystemPasswordChar = true;
			// 
			// lbl_newPINconfirm
			// 
			resources.ApplyResources(this.lbl_newPINconfirm, "lbl_newPINconfirm");
			this.lbl_newPINconfirm.Name = "lbl_newPINconfirm";
			// 
			// gbValidity
			// 
			this.gbValidity.Controls.Add(this.nUD_ValidityHours);
			this.gbValidity.Controls.Add(this.rBValidityHours);
			this.gbValidity.Controls.Add(this.rBInfinitePinDuration);
			resources.ApplyResources(this.gbValidity, "gbValidity");
			this.gbValidity.Name = "gbValidity";
			this.gbValidity.TabStop = false;
			// 
			// nUD_ValidityHours
			// 
			resources.ApplyResources(this.nUD_ValidityHours, "nUD_ValidityHours");
			this.nUD_ValidityHours.Maximum = new decimal(new int[] {
			10,
			0,
			0,
			0});
			this.nUD_ValidityHours.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.nUD_ValidityHours.Name = "nUD_ValidityHours";
			this.nUD_ValidityHours.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			// 
			// rBValidityHours
			// 
			resources.ApplyResources(this.rBValidityHours, "rBValidityHours");
			this.rBValidityHours.Name = "rBValidityHours";
			this.rBValidityHours.TabStop = true;
			this.rBValidityHours.UseVisualStyleBackColor = true;
			// 
			// rBInfinitePinDuration
			// 
			resources.ApplyResources(this.rBInfinitePinDuration, "rBInfinitePinDuration");
			this.rBInfinitePinDuration.Name = "rBInfinitePinDuration";
			this.rBInfinitePinDuration.TabStop = true;
			this.rBInfinitePinDuration.UseVisualStyleBackColor = true;
			// 
			// gbPassword
			// 
			this.gbPassword.Controls.Add(this.linkLabelForgotPassword);
			this.gbPassword.Controls.Add(this.tB_newPIN);
			this.gbPassword.Controls.Add(this.lbl_oldPIN);
			this.gbPassword.Controls.Add(this.tB_newPINconfirm);
			this.gbPassword.Controls.Add(this.tB_oldPIN);
			this.gbPassword.Controls.Add(this.lbl_newPINconfirm);
			this.gbPassword.Controls.Add(this.lbl_newPIN);
			resources.ApplyResources(this.gbPassword, "gbPassword");
			this.gbPassword.Name = "gbPassword";
			this.gbPassword.TabStop = false;
			// 
			// linkLabelForgotPassword
			// 
			resources.ApplyResources(this.linkLabelForgotPassword, "linkLabelForgotPassword");
			this.linkLabelForgotPassword.Name = "linkLabelForgotPassword";
			this.linkLabelForgotPassword.TabStop = true;
			this.linkLabelForgotPassword.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelForgotPassword_LinkClicked);
			// 
			// PasswordChangeForm
			// 
			this.AcceptButton = this.btn_OK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btn_Cancel;
			this.Controls.Add(this.gbPassword);
			this.Controls.Add(this.gbValidity);
			this.Controls.Add(this.btn_Cancel);
			this.Controls.Add(this.btn_OK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PasswordChangeForm";
			this.gbValidity.ResumeLayout(false);
			this.gbValidity.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nUD_ValidityHours)).EndInit();
			this.gbPassword.ResumeLayout(false);
			this.gbPassword.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
