namespace RingManagerGUI
{
    partial class Diagnostica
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Diagnostica));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btInit = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnStart = new System.Windows.Forms.Button();
            this.btnSend = new System.Windows.Forms.Button();
            this.cbCommand = new System.Windows.Forms.ComboBox();
            this.btnConnect = new System.Windows.Forms.Button();
            this.gbConn = new System.Windows.Forms.GroupBox();
            this.cbSerial = new System.Windows.Forms.ComboBox();
            this.gbReceived = new System.Windows.Forms.GroupBox();
            this.rtbReceived = new System.Windows.Forms.RichTextBox();
            this.groupBox1.SuspendLayout();
            this.gbConn.SuspendLayout();
            this.gbReceived.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.btInit);
            this.groupBox1.Controls.Add(this.btnStop);
            this.groupBox1.Controls.Add(this.btnStart);
            this.groupBox1.Controls.Add(this.btnSend);
            this.groupBox1.Controls.Add(this.cbCommand);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // btInit
            // 
            resources.ApplyResources(this.btInit, "btInit");
            this.btInit.Name = "btInit";
            this.btInit.UseVisualStyleBackColor = true;
            this.btInit.Click += new System.EventHandler(this.btInit_Click);
            // 
            // btnStop
            // 
            resources.ApplyResources(this.btnStop, "btnStop");
            this.btnStop.Name = "btnStop";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btStop_Click);
            // 
            // btnStart
            // 
            resources.ApplyResources(this.btnStart, "btnStart");
            this.btnStart.Name = "btnStart";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // btnSend
            // 
            resources.ApplyResources(this.btnSend, "btnSend");
            this.btnSend.Name = "btnSend";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // cbCommand
            // 
            resources.ApplyResources(this.cbCommand, "cbCommand");
            this.cbCommand.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbCommand.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbCommand.FormattingEnabled = true;
            this.cbCommand.Items.AddRange(new object[] {
            resources.GetString("cbCommand.Items"),
            resources.GetString("cbCommand.Items1"),
            resources.GetString("cbCommand.Items2"),
            resources.GetString("cbCommand.Items3"),
            resources.GetString("cbCommand.Items4"),
            resources.GetString("cbCommand.Items5"),
            resources.GetString("cbCommand.Items6"),
            resources.GetString("cbCommand.Items7"),
            resources.GetString("cbCommand.Items8"),
            resources.GetString("cbCommand.Items9"),
            resources.GetString("cbCommand.Items10"),
            resources.GetString("cbCommand.Items11"),
            resources.GetString("cbCommand.Items12"),
            resources.GetString("cbCommand.Items13")});
            this.cbCommand.Name = "cbCommand";
            this.cbCommand.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbCommand_KeyDown);
            // 
            // btnConnect
            // 
            resources.ApplyResources(this.btnConnect, "btnConnect");
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // gbConn
            // 
            this.gbConn.Controls.Add(this.cbSerial);
            this.gbConn.Controls.Add(this.btnConnect);
            resources.ApplyResources(this.gbConn, "gbConn");
            this.gbConn.Name = "gbConn";
            this.gbConn.TabStop = false;
            // 
            // cbSerial
            // 
            this.cbSerial.FormattingEnabled = true;
            resources.ApplyResources(this.cbSerial, "cbSerial");
            this.cbSerial.Name = "cbSerial";
            // 
            // gbReceived
            // 
            resources.ApplyResources(this.gbReceived, "gbReceived");
            this.gbReceived.Controls.Add(this.rtbReceived);
            this.gbReceived.Name = "gbReceived";
            this.gbReceived.TabStop = false;
            // 
            // rtbReceived
            // 
            resources.ApplyResources(this.rtbReceived, "rtbReceived");
            this.rtbReceived.Name = "rtbReceived";
            // 
            // Diagnostica
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbReceived);
            this.Controls.Add(this.gbConn);
            this.Controls.Add(this.groupBox1);
            this.Name = "Diagnostica";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Diagnostica_FormClosed);
            this.groupBox1.ResumeLayout(false);
            this.gbConn.ResumeLayout(false);
            this.gbReceived.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.ComboBox cbCommand;
        private System.Windows.Forms.GroupBox gbConn;
        private System.Windows.Forms.ComboBox cbSerial;
        private System.Windows.Forms.GroupBox gbReceived;
        private System.Windows.Forms.RichTextBox rtbReceived;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Button btInit;
    }
}
