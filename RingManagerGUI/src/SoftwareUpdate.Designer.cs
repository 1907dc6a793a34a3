namespace RingManagerGUI
{
    partial class SoftwareUpdate
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SoftwareUpdate));
            this.lblNewVersion = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblCritical = new System.Windows.Forms.Label();
            this.lblDownload = new System.Windows.Forms.Label();
            this.linkDownload = new System.Windows.Forms.LinkLabel();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblNewVersion
            // 
            resources.ApplyResources(this.lblNewVersion, "lblNewVersion");
            this.lblNewVersion.Name = "lblNewVersion";
            // 
            // lblVersion
            // 
            resources.ApplyResources(this.lblVersion, "lblVersion");
            this.lblVersion.Name = "lblVersion";
            // 
            // lblCritical
            // 
            resources.ApplyResources(this.lblCritical, "lblCritical");
            this.lblCritical.ForeColor = System.Drawing.Color.Red;
            this.lblCritical.Name = "lblCritical";
            // 
            // lblDownload
            // 
            resources.ApplyResources(this.lblDownload, "lblDownload");
            this.lblDownload.Name = "lblDownload";
            // 
            // linkDownload
            // 
            resources.ApplyResources(this.linkDownload, "linkDownload");
            this.linkDownload.Name = "linkDownload";
            this.linkDownload.TabStop = true;
            this.linkDownload.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkDownload_LinkClicked);
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // SoftwareUpdate
            // 
            this.AcceptButton = this.btnClose;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.linkDownload);
            this.Controls.Add(this.lblDownload);
            this.Controls.Add(this.lblCritical);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblNewVersion);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SoftwareUpdate";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblNewVersion;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblCritical;
        private System.Windows.Forms.Label lblDownload;
        private System.Windows.Forms.LinkLabel linkDownload;
        private System.Windows.Forms.Button btnClose;
    }
}
