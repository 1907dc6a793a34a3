namespace RingManagerGUI
{
	partial class PukForm
	{
		private System.Windows.Forms.TextBox tB_PUK;
		private System.Windows.Forms.Label lbl_PIN;
		private System.Windows.Forms.Button btn_Cancel;
		private System.Windows.Forms.Button btn_OK;
		
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PukForm));
			this.tB_PUK = new System.Windows.Forms.TextBox();
			this.lbl_PIN = new System.Windows.Forms.Label();
			this.btn_Cancel = new System.Windows.Forms.Button();
			this.btn_OK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// tB_PUK
			// 
			resources.ApplyResources(this.tB_PUK, "tB_PUK");
			this.tB_PUK.Name = "tB_PUK";
			this.tB_PUK.UseSystemPasswordChar = true;
			// 
			// lbl_PIN
			// 
			resources.ApplyResources(this.lbl_PIN, "lbl_PIN");
			this.lbl_PIN.Name = "lbl_PIN";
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
			// PukForm
			// 
			this.AcceptButton = this.btn_OK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btn_Cancel;
			this.Controls.Add(this.tB_PUK);
			this.Controls.Add(this.lbl_PIN);
			this.Controls.Add(this.btn_Cancel);
			this.Controls.Add(this.btn_OK);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PukForm";
			this.TopMost = true;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
