namespace RingManagerGUI
{
    partial class VersionSelect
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VersionSelect));
            this.tc65Btn = new System.Windows.Forms.Button();
            this.mgpBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // tc65Btn
            // 
            resources.ApplyResources(this.tc65Btn, "tc65Btn");
            this.tc65Btn.Name = "tc65Btn";
            this.tc65Btn.UseVisualStyleBackColor = true;
            this.tc65Btn.Click += new System.EventHandler(this.tc65Btn_Click);
            // 
            // mgpBtn
            // 
            resources.ApplyResources(this.mgpBtn, "mgpBtn");
            this.mgpBtn.Name = "mgpBtn";
            this.mgpBtn.UseVisualStyleBackColor = true;
            this.mgpBtn.Click += new System.EventHandler(this.mgp_Click);
            // 
            // VersionSelect
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.mgpBtn);
            this.Controls.Add(this.tc65Btn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VersionSelect";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button tc65Btn;
        private System.Windows.Forms.Button mgpBtn;
    }
}
