using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RingManagerCore;
using BinaryComponents.SuperList;

namespace RingManagerGUI
{
    partial class FindUserForm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FindUserForm));
            BinaryComponents.SuperList.Sections.SectionFactory sectionFactory1 = new BinaryComponents.SuperList.Sections.SectionFactory();
            this.tbPhone = new System.Windows.Forms.TextBox();
            this.lbPhone = new System.Windows.Forms.Label();
            this.tbSurname = new System.Windows.Forms.TextBox();
            this.lbName = new System.Windows.Forms.Label();
            this.buttonFind = new System.Windows.Forms.Button();
            this.gbFindResults = new System.Windows.Forms.GroupBox();
            this.listControlUsers = new BinaryComponents.SuperList.ListControl();
            this.Ring_contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.modifyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moveInDefaultToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gbFindResults.SuspendLayout();
            this.Ring_contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbPhone
            // 
            resources.ApplyResources(this.tbPhone, "tbPhone");
            this.tbPhone.Name = "tbPhone";
            // 
            // lbPhone
            // 
            resources.ApplyResources(this.lbPhone, "lbPhone");
            this.lbPhone.Name = "lbPhone";
            // 
            // tbSurname
            // 
            resources.ApplyResources(this.tbSurname, "tbSurname");
            this.tbSurname.Name = "tbSurname";
            // 
            // lbName
            // 
            resources.ApplyResources(this.lbName, "lbName");
            this.lbName.Name = "lbName";
            // 
            // buttonFind
            // 
            resources.ApplyResources(this.buttonFind, "buttonFind");
            this.buttonFind.Name = "buttonFind";
            this.buttonFind.UseVisualStyleBackColor = true;
            this.buttonFind.Click += new System.EventHandler(this.buttonFind_Click);
            // 
            // gbFindResults
            // 
            resources.ApplyResources(this.gbFindResults, "gbFindResults");
            this.gbFindResults.Controls.Add(this.listControlUsers);
            this.gbFindResults.Name = "gbFindResults";
            this.gbFindResults.TabStop = false;
            // 
            // listControlUsers
            // 
            this.listControlUsers.AllowDrop = true;
            this.listControlUsers.AllowRowDragDrop = false;
            this.listControlUsers.AllowSorting = true;
            this.listControlUsers.AlternatingRowColor = System.Drawing.Color.Empty;
            this.listControlUsers.BackColor = System.Drawing.Color.Gainsboro;
            this.listControlUsers.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.listControlUsers.ContextMenuStrip = this.Ring_contextMenuStrip;
            resources.ApplyResources(this.listControlUsers, "listControlUsers");
            this.listControlUsers.FocusedItem = null;
            this.listControlUsers.ForeColor = System.Drawing.SystemColors.ControlText;
            this.listControlUsers.GroupSectionFont = null;
            this.listControlUsers.GroupSectionForeColor = System.Drawing.SystemColors.WindowText;
            this.listControlUsers.GroupSectionTextPlural = "Items";
            this.listControlUsers.GroupSectionTextSingular = "Item";
            this.listControlUsers.GroupSectionVerticalAlignment = BinaryComponents.WinFormsUtility.Drawing.GdiPlusEx.VAlignment.Center;
            this.listControlUsers.IndentColor = System.Drawing.Color.LightGoldenrodYellow;
            this.listControlUsers.MultiSelect = true;
            this.listControlUsers.Name = "listControlUsers";
            this.listControlUsers.SectionFactory = sectionFactory1;
            this.listControlUsers.SeparatorColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(164)))), ((int)(((byte)(224)))));
            this.listControlUsers.ShowCustomizeSection = true;
            this.listControlUsers.ShowHeaderSection = true;
            this.listControlUsers.DoubleClick += new System.EventHandler(this.listControlUsers_DoubleClick);
            // 
            // Ring_contextMenuStrip
            // 
            this.Ring_contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.modifyToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.moveInDefaultToolStripMenuItem});
            this.Ring_contextMenuStrip.Name = "Ring_contextMenuStrip";
            this.Ring_contextMenuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            resources.ApplyResources(this.Ring_contextMenuStrip, "Ring_contextMenuStrip");
            this.Ring_contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.Ring_contextMenuStrip_Opening);
            // 
            // modifyToolStripMenuItem
            // 
            resources.ApplyResources(this.modifyToolStripMenuItem, "modifyToolStripMenuItem");
            this.modifyToolStripMenuItem.Name = "modifyToolStripMenuItem";
            this.modifyToolStripMenuItem.Click += new System.EventHandler(this.modifyToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem
            // 
            resources.ApplyResources(this.deleteToolStripMenuItem, "deleteToolStripMenuItem");
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // moveInDefaultToolStripMenuItem
            // 
            resources.ApplyResources(this.moveInDefaultToolStripMenuItem, "moveInDefaultToolStripMenuItem");
            this.moveInDefaultToolStripMenuItem.Name = "moveInDefaultToolStripMenuItem";
            this.moveInDefaultToolStripMenuItem.Click += new System.EventHandler(this.moveInDefaultToolStripMenuItem_Click);
            // 
            // FindUserForm
            // 
            this.AcceptButton = this.buttonFind;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbFindResults);
            this.Controls.Add(this.buttonFind);
            this.Controls.Add(this.lbName);
            this.Controls.Add(this.tbSurname);
            this.Controls.Add(this.lbPhone);
            this.Controls.Add(this.tbPhone);
            this.MinimizeBox = false;
            this.Name = "FindUserForm";
            this.gbFindResults.ResumeLayout(false);
            this.Ring_contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private RingManagerCore.PhoneBook phonebook;
        private ModemSettings modemSettings;
        private LinkedList<User> userListFound;
        private bool bRingFileModified;
        private RingManager_MainForm parentForm;

        private TextBox tbPhone;
        private Label lbPhone;
        private TextBox tbSurname;
        private Label lbName;
        private Button buttonFind;
        private GroupBox gbFindResults;
        private BinaryComponents.SuperList.ListControl listControlUsers;
        private ContextMenuStrip Ring_contextMenuStrip;
        private ToolStripMenuItem modifyToolStripMenuItem;
        private ToolStripMenuItem deleteToolStripMenuItem;
        private ToolStripMenuItem moveInDefaultToolStripMenuItem;
    }
}
