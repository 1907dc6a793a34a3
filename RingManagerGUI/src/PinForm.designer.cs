namespace RingManagerGUI {
	partial class PinForm {
		private System.Windows.Forms.TextBox tB_PIN;
		private System.Windows.Forms.Label lbl_PIN;
		private System.Windows.Forms.Button btn_Cancel;
		private System.Windows.Forms.Button btn_OK;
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
				pukFo.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PinForm));
			this.btn_OK = new System.Windows.Forms.Button();
			this.btn_Cancel = new System.Windows.Forms.Button();
			this.lbl_PIN = new System.Windows.Forms.Label();
			this.tB_PIN = new System.Windows.Forms.TextBox();
			this.linkLabelForgotPassword = new System.Windows.Forms.LinkLabel();
			this.SuspendLayout();
			// 
			// btn_OK
			// 
			this.btn_OK.AccessibleDescription = null;
			this.btn_OK.AccessibleName = null;
			resources.ApplyResources(this.btn_OK, "btn_OK");
			this.btn_OK.BackgroundImage = null;
			this.btn_OK.Font = null;
			this.btn_OK.Name = "btn_OK";
			this.btn_OK.UseVisualStyleBackColor = true;
			this.btn_OK.Click += new System.EventHandler(this.Btn_OKClick);
			// 
			// btn_Cancel
			// 
			this.btn_Cancel.AccessibleDescription = null;
			this.btn_Cancel.AccessibleName = null;
			resources.ApplyResources(this.btn_Cancel, "btn_Cancel");
			this.btn_Cancel.BackgroundImage = null;
			this.btn_Cancel.CausesValidation = false;
			this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btn_Cancel.Font = null;
			this.btn_Cancel.Name = "btn_Cancel";
			this.btn_Cancel.UseVisualStyleBackColor = true;
			this.btn_Cancel.Click += new System.EventHandler(this.Btn_CancelClick);
			// 
			// lbl_PIN
			// 
			this.lbl_PIN.AccessibleDescription = null;
			this.lbl_PIN.AccessibleName = null;
			resources.ApplyResources(this.lbl_PIN, "lbl_PIN");
			this.lbl_PIN.Font = null;
			this.lbl_PIN.Name = "lbl_PIN";
			// 
			// tB_PIN
			// 
			this.tB_PIN.AccessibleDescription = null;
			this.tB_PIN.AccessibleName = null;
			resources.ApplyResources(this.tB_PIN, "tB_PIN");
			this.tB_PIN.BackgroundImage = null;
			this.tB_PIN.Font = null;
			this.tB_PIN.Name = "tB_PIN";
			this.tB_PIN.UseSystemPasswordChar = true;
			// 
			// linkLabelForgotPassword
			// 
			this.linkLabelForgotPassword.AccessibleDescription = null;
			this.linkLabelForgotPassword.AccessibleName = null;
			resources.ApplyResources(this.linkLabelForgotPassword, "linkLabelForgotPassword");
			this.linkLabelForgotPassword.Font = null;
			this.linkLabelForgotPassword.Name = "linkLabelForgotPassword";
			this.linkLabelForgotPassword.TabStop = true;
			this.linkLabelForgotPassword.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelForgotPassword_LinkClicked);
			// 
			// PinForm
			// 
			this.AcceptButton = this.btn_OK;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.CancelButton = this.btn_Cancel;
			this.Controls.Add(this.linkLabelForgotPassword);
			this.Controls.Add(this.tB_PIN);
			this.Controls.Add(this.lbl_PIN);
			this.Controls.Add(this.btn_Cancel);
			this.Controls.Add(this.btn_OK);
			this.Font = null;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PinForm";
			this.TopMost = true;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
