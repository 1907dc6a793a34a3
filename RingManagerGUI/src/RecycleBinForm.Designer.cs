namespace RingManagerGUI
{
    partial class RecycleBinForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecycleBinForm));
            this.gbUsers = new System.Windows.Forms.GroupBox();
            this.lvUsers = new System.Windows.Forms.ListView();
            this.chPhone = new System.Windows.Forms.ColumnHeader();
            this.chSurname = new System.Windows.Forms.ColumnHeader();
            this.chName = new System.Windows.Forms.ColumnHeader();
            this.chGroup = new System.Windows.Forms.ColumnHeader();
            this.btnRestoreUsers = new System.Windows.Forms.Button();
            this.gbGroups = new System.Windows.Forms.GroupBox();
            this.lvGroups = new System.Windows.Forms.ListView();
            this.chGroupName = new System.Windows.Forms.ColumnHeader();
            this.btnRestoreGroups = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.gbUsers.SuspendLayout();
            this.gbGroups.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbUsers
            // 
            this.gbUsers.Controls.Add(this.lvUsers);
            this.gbUsers.Controls.Add(this.btnRestoreUsers);
            resources.ApplyResources(this.gbUsers, "gbUsers");
            this.gbUsers.Name = "gbUsers";
            this.gbUsers.TabStop = false;
            // 
            // lvUsers
            // 
            this.lvUsers.CheckBoxes = true;
            this.lvUsers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chPhone,
            this.chSurname,
            this.chName,
            this.chGroup});
            this.lvUsers.FullRowSelect = true;
            resources.ApplyResources(this.lvUsers, "lvUsers");
            this.lvUsers.Name = "lvUsers";
            this.lvUsers.UseCompatibleStateImageBehavior = false;
            this.lvUsers.View = System.Windows.Forms.View.Details;
            // 
            // chPhone
            // 
            resources.ApplyResources(this.chPhone, "chPhone");
            // 
            // chSurname
            // 
            resources.ApplyResources(this.chSurname, "chSurname");
            // 
            // chName
            // 
            resources.ApplyResources(this.chName, "chName");
            // 
            // chGroup
            // 
            resources.ApplyResources(this.chGroup, "chGroup");
            // 
            // btnRestoreUsers
            // 
            resources.ApplyResources(this.btnRestoreUsers, "btnRestoreUsers");
            this.btnRestoreUsers.Name = "btnRestoreUsers";
            this.btnRestoreUsers.UseVisualStyleBackColor = true;
            this.btnRestoreUsers.Click += new System.EventHandler(this.btnRestoreUsers_Click);
            // 
            // gbGroups
            // 
            this.gbGroups.Controls.Add(this.lvGroups);
            this.gbGroups.Controls.Add(this.btnRestoreGroups);
            resources.ApplyResources(this.gbGroups, "gbGroups");
            this.gbGroups.Name = "gbGroups";
            this.gbGroups.TabStop = false;
            // 
            // lvGroups
            // 
            this.lvGroups.CheckBoxes = true;
            this.lvGroups.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chGroupName});
            this.lvGroups.FullRowSelect = true;
            resources.ApplyResources(this.lvGroups, "lvGroups");
            this.lvGroups.Name = "lvGroups";
            this.lvGroups.UseCompatibleStateImageBehavior = false;
            this.lvGroups.View = System.Windows.Forms.View.Details;
            // 
            // chGroupName
            // 
            resources.ApplyResources(this.chGroupName, "chGroupName");
            // 
            // btnRestoreGroups
            // 
            resources.ApplyResources(this.btnRestoreGroups, "btnRestoreGroups");
            this.btnRestoreGroups.Name = "btnRestoreGroups";
            this.btnRestoreGroups.UseVisualStyleBackColor = true;
            this.btnRestoreGroups.Click += new System.EventHandler(this.btnRestoreGroups_Click);
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // RecycleBinForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.gbGroups);
            this.Controls.Add(this.gbUsers);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RecycleBinForm";
            this.ShowInTaskbar = false;
            this.gbUsers.ResumeLayout(false);
            this.gbGroups.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbUsers;
        private System.Windows.Forms.ListView lvUsers;
        private System.Windows.Forms.ColumnHeader chPhone;
        private System.Windows.Forms.ColumnHeader chSurname;
        private System.Windows.Forms.ColumnHeader chName;
        private System.Windows.Forms.ColumnHeader chGroup;
        private System.Windows.Forms.Button btnRestoreUsers;
        private System.Windows.Forms.GroupBox gbGroups;
        private System.Windows.Forms.ListView lvGroups;
        private System.Windows.Forms.ColumnHeader chGroupName;
        private System.Windows.Forms.Button btnRestoreGroups;
        private System.Windows.Forms.Button btnClose;
    }
}
