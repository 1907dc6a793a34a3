namespace RingManagerGUI
{
    partial class GroupDateTime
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GroupDateTime));
            this.dtpToTime = new System.Windows.Forms.DateTimePicker();
            this.lblMinus = new System.Windows.Forms.Label();
            this.dtpFromTime = new System.Windows.Forms.DateTimePicker();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.lblE = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // dtpToTime
            // 
            this.dtpToTime.AccessibleDescription = null;
            this.dtpToTime.AccessibleName = null;
            resources.ApplyResources(this.dtpToTime, "dtpToTime");
            this.dtpToTime.BackgroundImage = null;
            this.dtpToTime.CalendarFont = null;
            this.dtpToTime.Font = null;
            this.dtpToTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpToTime.Name = "dtpToTime";
            this.dtpToTime.ShowUpDown = true;
            this.dtpToTime.Value = new System.DateTime(2009, 6, 1, 23, 59, 0, 0);
            // 
            // lblMinus
            // 
            this.lblMinus.AccessibleDescription = null;
            this.lblMinus.AccessibleName = null;
            resources.ApplyResources(this.lblMinus, "lblMinus");
            this.lblMinus.Font = null;
            this.lblMinus.Name = "lblMinus";
            // 
            // dtpFromTime
            // 
            this.dtpFromTime.AccessibleDescription = null;
            this.dtpFromTime.AccessibleName = null;
            resources.ApplyResources(this.dtpFromTime, "dtpFromTime");
            this.dtpFromTime.BackgroundImage = null;
            this.dtpFromTime.CalendarFont = null;
            this.dtpFromTime.Font = null;
            this.dtpFromTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFromTime.Name = "dtpFromTime";
            this.dtpFromTime.ShowUpDown = true;
            this.dtpFromTime.Value = new System.DateTime(2009, 6, 1, 0, 0, 0, 0);
            // 
            // label24
            // 
            this.label24.AccessibleDescription = null;
            this.label24.AccessibleName = null;
            resources.ApplyResources(this.label24, "label24");
            this.label24.Font = null;
            this.label24.Name = "label24";
            // 
            // label25
            // 
            this.label25.AccessibleDescription = null;
            this.label25.AccessibleName = null;
            resources.ApplyResources(this.label25, "label25");
            this.label25.Font = null;
            this.label25.Name = "label25";
            // 
            // lblE
            // 
            this.lblE.AccessibleDescription = null;
            this.lblE.AccessibleName = null;
            resources.ApplyResources(this.lblE, "lblE");
            this.lblE.Font = null;
            this.lblE.Name = "lblE";
            // 
            // GroupDateTime
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.dtpToTime);
            this.Controls.Add(this.lblMinus);
            this.Controls.Add(this.dtpFromTime);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.lblE);
            this.Font = null;
            this.Name = "GroupDateTime";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DateTimePicker dtpToTime;
        private System.Windows.Forms.Label lblMinus;
        private System.Windows.Forms.DateTimePicker dtpFromTime;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label lblE;
    }
}
