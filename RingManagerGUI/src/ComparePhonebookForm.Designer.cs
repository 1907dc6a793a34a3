namespace RingManagerGUI
{
    partial class ComparePhonebookForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ComparePhonebookForm));
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.dGV_SynchGroups = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.conflictgroup = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.compareGroup = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuSynch = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.invertiAzioneSelezionataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.rTB_localGroups = new System.Windows.Forms.RichTextBox();
            this.rTB_modemGroups = new System.Windows.Forms.RichTextBox();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.dG_SynchUsers = new System.Windows.Forms.DataGridView();
            this.local = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.action = new System.Windows.Forms.DataGridViewImageColumn();
            this.modem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.conflict = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.compareUser = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.rTB_localUser = new System.Windows.Forms.RichTextBox();
            this.rTB_modemUser = new System.Windows.Forms.RichTextBox();
            this.tLP_phoneBook = new System.Windows.Forms.TableLayoutPanel();
            this.gB_SynchGroups = new System.Windows.Forms.GroupBox();
            this.gB_SynchUsers = new System.Windows.Forms.GroupBox();
            this.btnSynchronize = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGV_SynchGroups)).BeginInit();
            this.contextMenuSynch.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dG_SynchUsers)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.tLP_phoneBook.SuspendLayout();
            this.gB_SynchGroups.SuspendLayout();
            this.gB_SynchUsers.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer3
            // 
            resources.ApplyResources(this.splitContainer3, "splitContainer3");
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Panel1.Controls.Add(this.dGV_SynchGroups);
            this.splitContainer3.Panel2.Controls.Add(this.tableLayoutPanel2);
            // 
            // dGV_SynchGroups
            // 
            this.dGV_SynchGroups.AllowUserToAddRows = false;
            this.dGV_SynchGroups.AllowUserToDeleteRows = false;
            this.dGV_SynchGroups.AllowUserToResizeRows = false;
            this.dGV_SynchGroups.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dGV_SynchGroups.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dGV_SynchGroups.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewImageColumn1,
            this.dataGridViewTextBoxColumn2,
            this.conflictgroup,
            this.compareGroup});
            this.dGV_SynchGroups.ContextMenuStrip = this.contextMenuSynch;
            resources.ApplyResources(this.dGV_SynchGroups, "dGV_SynchGroups");
            this.dGV_SynchGroups.MultiSelect = false;
            this.dGV_SynchGroups.Name = "dGV_SynchGroups";
            this.dGV_SynchGroups.ReadOnly = true;
            this.dGV_SynchGroups.RowHeadersVisible = false;
            this.dGV_SynchGroups.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dGV_SynchGroups.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGV_SynchGroups.ShowCellErrors = false;
            this.dGV_SynchGroups.ShowCellToolTips = false;
            this.dGV_SynchGroups.ShowEditingIcon = false;
            this.dGV_SynchGroups.ShowRowErrors = false;
            this.dGV_SynchGroups.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.DGV_SynchGroupsRowPrePaint);
            this.dGV_SynchGroups.SelectionChanged += new System.EventHandler(this.DGV_SynchGroupsSelectionChanged);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn1.DataPropertyName = "local";
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.DataPropertyName = "action";
            resources.ApplyResources(this.dataGridViewImageColumn1, "dataGridViewImageColumn1");
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.ReadOnly = true;
            this.dataGridViewImageColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn2.DataPropertyName = "modem";
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // conflictgroup
            // 
            this.conflictgroup.DataPropertyName = "conflict";
            resources.ApplyResources(this.conflictgroup, "conflictgroup");
            this.conflictgroup.Name = "conflictgroup";
            this.conflictgroup.ReadOnly = true;
            // 
            // compareGroup
            // 
            this.compareGroup.DataPropertyName = "compareGroup";
            resources.ApplyResources(this.compareGroup, "compareGroup");
            this.compareGroup.Name = "compareGroup";
            this.compareGroup.ReadOnly = true;
            // 
            // contextMenuSynch
            // 
            this.contextMenuSynch.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.invertiAzioneSelezionataToolStripMenuItem});
            this.contextMenuSynch.Name = "contextMenuSynch";
            resources.ApplyResources(this.contextMenuSynch, "contextMenuSynch");
            this.contextMenuSynch.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuSynch_Opening);
            // 
            // invertiAzioneSelezionataToolStripMenuItem
            // 
            this.invertiAzioneSelezionataToolStripMenuItem.Name = "invertiAzioneSelezionataToolStripMenuItem";
            resources.ApplyResources(this.invertiAzioneSelezionataToolStripMenuItem, "invertiAzioneSelezionataToolStripMenuItem");
            this.invertiAzioneSelezionataToolStripMenuItem.Click += new System.EventHandler(this.invertiAzioneSelezionataToolStripMenuItem_Click);
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.rTB_localGroups, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.rTB_modemGroups, 1, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // rTB_localGroups
            // 
            resources.ApplyResources(this.rTB_localGroups, "rTB_localGroups");
            this.rTB_localGroups.Name = "rTB_localGroups";
            // 
            // rTB_modemGroups
            // 
            resources.ApplyResources(this.rTB_modemGroups, "rTB_modemGroups");
            this.rTB_modemGroups.Name = "rTB_modemGroups";
            // 
            // splitContainer2
            // 
            this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Panel1.Controls.Add(this.dG_SynchUsers);
            this.splitContainer2.Panel2.Controls.Add(this.tableLayoutPanel1);
            // 
            // dG_SynchUsers
            // 
            this.dG_SynchUsers.AllowUserToAddRows = false;
            this.dG_SynchUsers.AllowUserToDeleteRows = false;
            this.dG_SynchUsers.AllowUserToResizeRows = false;
            this.dG_SynchUsers.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dG_SynchUsers.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dG_SynchUsers.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.local,
            this.action,
            this.modem,
            this.conflict,
            this.compareUser});
            this.dG_SynchUsers.ContextMenuStrip = this.contextMenuSynch;
            resources.ApplyResources(this.dG_SynchUsers, "dG_SynchUsers");
            this.dG_SynchUsers.MultiSelect = false;
            this.dG_SynchUsers.Name = "dG_SynchUsers";
            this.dG_SynchUsers.ReadOnly = true;
            this.dG_SynchUsers.RowHeadersVisible = false;
            this.dG_SynchUsers.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dG_SynchUsers.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dG_SynchUsers.ShowCellErrors = false;
            this.dG_SynchUsers.ShowCellToolTips = false;
            this.dG_SynchUsers.ShowEditingIcon = false;
            this.dG_SynchUsers.ShowRowErrors = false;
            this.dG_SynchUsers.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.DG_SynchUsersRowPrePaint);
            this.dG_SynchUsers.SelectionChanged += new System.EventHandler(this.DG_SelectionChanged);
            // 
            // local
            // 
            this.local.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.local.DataPropertyName = "local";
            this.local.Frozen = true;
            resources.ApplyResources(this.local, "local");
            this.local.Name = "local";
            this.local.ReadOnly = true;
            // 
            // action
            // 
            this.action.DataPropertyName = "action";
            this.action.Frozen = true;
            resources.ApplyResources(this.action, "action");
            this.action.Name = "action";
            this.action.ReadOnly = true;
            this.action.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.action.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // modem
            // 
            this.modem.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.modem.DataPropertyName = "modem";
            this.modem.Frozen = true;
            resources.ApplyResources(this.modem, "modem");
            this.modem.Name = "modem";
            this.modem.ReadOnly = true;
            this.modem.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // conflict
            // 
            this.conflict.DataPropertyName = "conflict";
            this.conflict.Frozen = true;
            resources.ApplyResources(this.conflict, "conflict");
            this.conflict.Name = "conflict";
            this.conflict.ReadOnly = true;
            // 
            // compareUser
            // 
            this.compareUser.DataPropertyName = "compareUser";
            resources.ApplyResources(this.compareUser, "compareUser");
            this.compareUser.Name = "compareUser";
            this.compareUser.ReadOnly = true;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.rTB_localUser, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.rTB_modemUser, 1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // rTB_localUser
            // 
            resources.ApplyResources(this.rTB_localUser, "rTB_localUser");
            this.rTB_localUser.Name = "rTB_localUser";
            // 
            // rTB_modemUser
            // 
            resources.ApplyResources(this.rTB_modemUser, "rTB_modemUser");
            this.rTB_modemUser.Name = "rTB_modemUser";
            // 
            // tLP_phoneBook
            // 
            resources.ApplyResources(this.tLP_phoneBook, "tLP_phoneBook");
            this.tLP_phoneBook.Controls.Add(this.gB_SynchGroups, 1, 0);
            this.tLP_phoneBook.Controls.Add(this.gB_SynchUsers, 0, 0);
            this.tLP_phoneBook.Name = "tLP_phoneBook";
            // 
            // gB_SynchGroups
            // 
            this.gB_SynchGroups.Controls.Add(this.splitContainer3);
            resources.ApplyResources(this.gB_SynchGroups, "gB_SynchGroups");
            this.gB_SynchGroups.Name = "gB_SynchGroups";
            this.gB_SynchGroups.TabStop = false;
            // 
            // gB_SynchUsers
            // 
            this.gB_SynchUsers.Controls.Add(this.splitContainer2);
            resources.ApplyResources(this.gB_SynchUsers, "gB_SynchUsers");
            this.gB_SynchUsers.Name = "gB_SynchUsers";
            this.gB_SynchUsers.TabStop = false;
            // 
            // btnSynchronize
            // 
            resources.ApplyResources(this.btnSynchronize, "btnSynchronize");
            this.btnSynchronize.Name = "btnSynchronize";
            this.btnSynchronize.UseVisualStyleBackColor = true;
            this.btnSynchronize.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.CausesValidation = false;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // ComparePhonebookForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.btnSynchronize);
            this.Controls.Add(this.tLP_phoneBook);
            this.Name = "ComparePhonebookForm";
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dGV_SynchGroups)).EndInit();
            this.contextMenuSynch.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dG_SynchUsers)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tLP_phoneBook.ResumeLayout(false);
            this.gB_SynchGroups.ResumeLayout(false);
            this.gB_SynchUsers.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.RichTextBox rTB_modemUser;
        private System.Windows.Forms.RichTextBox rTB_localUser;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.DataGridView dG_SynchUsers;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.GroupBox gB_SynchUsers;
        private System.Windows.Forms.TableLayoutPanel tLP_phoneBook;
        private System.Windows.Forms.GroupBox gB_SynchGroups;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.DataGridView dGV_SynchGroups;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.RichTextBox rTB_localGroups;
        private System.Windows.Forms.RichTextBox rTB_modemGroups;
        private System.Windows.Forms.Button btnSynchronize;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.ContextMenuStrip contextMenuSynch;
        private System.Windows.Forms.ToolStripMenuItem invertiAzioneSelezionataToolStripMenuItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn conflictgroup;
        private System.Windows.Forms.DataGridViewTextBoxColumn compareGroup;
        private System.Windows.Forms.DataGridViewTextBoxColumn local;
        private System.Windows.Forms.DataGridViewImageColumn action;
        private System.Windows.Forms.DataGridViewTextBoxColumn modem;
        private System.Windows.Forms.DataGridViewTextBoxColumn conflict;
        private System.Windows.Forms.DataGridViewTextBoxColumn compareUser;
    }
}
