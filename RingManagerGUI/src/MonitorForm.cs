/*
 * Provides a tool window that logs coloured monitor text, lets the user send typed commands, and
 * shows a three-slice memory pie chart with compact, refresh, restart and format buttons. The
 * modem actions are not carried out here. Each button raises a parameterless event, and
 * subscribers read state back through public properties, such as Command while serialCommandSent
 * runs. AddLine and the layout step of ShowMonitor marshal onto the UI thread with Invoke. Closing
 * the window only hides it, so the same instance is shown again by later ShowMonitor calls. Chart
 * values come in through DrawMemoryPieChart.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace RingManagerGUI
{
    public class MonitorForm : Form
    {
        /// <summary>
        /// Every event here is raised with an empty EventArgs, so subscribers must fetch any data
        /// they need from this form's properties.
        /// </summary>
        public delegate void OnCompactRequest(object sender, EventArgs e);
        public event OnCompactRequest compactRequestSent;

        public delegate void OnModemInfoPopulate(object sender, EventArgs e);
        public event OnModemInfoPopulate modemInfoPopulateRequest;

        public delegate void OnModemInfoPopulateNoCompact(object sender, EventArgs e);
        public event OnModemInfoPopulateNoCompact modemInfoPopulateRequestNoCompact;

        public delegate void OnRebootRequest(object sender, EventArgs e);
        public event OnRebootRequest rebootRequestSent;

        public delegate void OnFormatRequest(object sender, EventArgs e);
        public event OnFormatRequest formatRequestSent;

        public delegate void OnSerialCommand(object sender, EventArgs e);
        public event OnSerialCommand serialCommandSent;

        /// <summary>
        /// Lets AddLine re-invoke itself on the thread that owns the rich text box.
        /// </summary>
        private delegate void AddLineCallback(string text, Color color);

        /// <summary>
        /// Set on each ShowMonitor call, and it picks the narrow, monitor-only layout.
        /// </summary>
        private bool bMonitorOnly;
        /// <summary>
        /// Holds the outgoing command only while serialCommandSent is being raised, and is cleared
        /// to "" right after.
        /// </summary>
        private string strCommand;
        /// <summary>
        /// The three percentages feed the pie slices and tooltips in the order occupied, free,
        /// compactible.
        /// </summary>
        private decimal dOccupiedMemory;
        private decimal dOptMemory;
        private decimal dFreeMemory;

        private GroupBox gB_generalCommand;
        private Button btn_command;
        private CheckBox cbEnableCommand;
        private RichTextBox rT_monitor;
        private GroupBox gbMonitor;
        private GroupBox gb_compact;
        private Button buttonCompact;
        private Button buttonRestartModem;
        private Button buttonFormatModem;
        private Button buttonUpdateModemInfo;
        private System.Drawing.PieChart.PieChartControl m_panelDrawing;
        private TextBox tBRedLegend;
        private TextBox tbBlueLegend;
        private Label labelBlue;
        private Label labelRed;
        private Label labelGreen;
        private TextBox tBGreenLegend;
        private System.ComponentModel.IContainer components = null;
        private ComboBox commands;
        private CheckBox cbTopMost;
        private TableLayoutPanel tlPanelMonitor;

        public MonitorForm()
        {
            InitializeComponent();

            cbEnableCommand.Checked = false;
            commands.Enabled = false;
            btn_command.Enabled = false;
            strCommand = "";

            // The combo box Tag is used as a bool flag meaning "text was edited since the last
            // send", and btn_command_Click casts it, so it must never be left null.
            commands.Tag = false;

            commands.Text = "";
        }

        /// <summary>
        /// The command box and send button are usable only while the checkbox is ticked.
        /// </summary>
        private void cbEnableCommand_CheckedChanged(object sender, EventArgs e)
        {
            if (cbEnableCommand.Checked == true)
            {
                commands.Enabled = true;
                btn_command.Enabled = true;
            }
            else
            {
                commands.Enabled = false;
                btn_command.Enabled = false;
            }
        }

        /// <summary>
        /// The format check runs only when the text was edited, and then non-empty text must look
        /// like "$...!". For example "$RST!" passes, while "RST" shows an error and keeps the flag
        /// set. Empty text skips the check and is still raised and added to the history.
        /// </summary>
        private void btn_command_Click(object sender, EventArgs e)
        {
            String command = commands.Text;
            if ((bool)commands.Tag)
            {
                if (command != "")
                {
                    if(command.StartsWith("$") && command.EndsWith("!"))
                    {
                        commands.Tag = false;
                    }
                    else
                    {
                        MessageBox.Show(RingManagerGUIRes.cmdFormatErrMsg, RingManagerGUIRes.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        commands.Select();
                        commands.Tag = true;
                        return;
                    }
                }
            }

            // The command is exposed through Command only for the duration of the event below.
            strCommand = commands.Text;

            if(serialCommandSent != null)
                serialCommandSent(this, new EventArgs());

            // The newest command goes to the top of the list, and repeats are not merged.
            commands.Items.Insert(0, strCommand);
            strCommand = "";
            // Clearing Text fires TextChanged, which sets the flag, so the reset on the next line
            // must come after it.
            commands.Text = "";
            commands.Tag = false;
        }

        /// <summary>
        /// Cancelling the close and hiding keeps the form and its log alive for the next
        /// ShowMonitor.
        /// </summary>
        private void MonitorForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Hide();
            e.Cancel = true;
        }

        /// <summary>
        /// Any change to the text, including one made in code, marks the command as needing the
        /// format check.
        /// </summary>
        private void tB_command_TextChanged(object sender, EventArgs e)
        {
            commands.Tag = true;
        }

        private void tB_command_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Marking the key as handled stops the combo box from processing Enter itself
                // before the command is sent.
                e.Handled = true;
                btn_command_Click(this, new EventArgs());
            }
        }

        /// <summary>
        /// Only Yes proceeds, and No and Cancel both do nothing. After the compact request, the
        /// full info request is raised to refresh the chart.
        /// </summary>
        private void buttonCompact_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show( RingManagerGUIRes.compactStartQst, RingManagerGUIRes.warning, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if ( result == DialogResult.Yes )
            {
                if(compactRequestSent != null)
                    compactRequestSent(this, new EventArgs());

                if(modemInfoPopulateRequest != null)
                    modemInfoPopulateRequest(this, new EventArgs());
            }
        }

        private void buttonUpdateModemInfo_Click(object sender, EventArgs e)
        {
            if(modemInfoPopulateRequest != null)
                modemInfoPopulateRequest(this, new EventArgs());
        }

        /// <summary>
        /// The window is hidden before the reboot request is raised. Formatting below does the
        /// same.
        /// </summary>
        private void buttonRestartModem_Click(object sender, EventArgs e)
        {
            this.Hide();

            if(rebootRequestSent != null)
                rebootRequestSent(this, new EventArgs());
        }

        private void buttonFormatModem_Click(object sender, EventArgs e)
        {
            this.Hide();

            if(formatRequestSent != null)
                formatRequestSent(this, new EventArgs());
        }

        private delegate void safeShowResizeInvoke(DockStyle style);
        /// <summary>
        /// Re-invokes itself on the UI thread when needed. Fill gives the monitor panel the whole
        /// form. Otherwise the panel is undocked and anchored on all sides so it stretches with the
        /// form. Either path ends by showing the form.
        /// </summary>
        private void safeTbResize(DockStyle style)
        {
            if (gbMonitor.InvokeRequired)
            {
                safeShowResizeInvoke safeInvoke = new safeShowResizeInvoke(safeTbResize);
                gbMonitor.Invoke(safeInvoke, new object[] { style });
            }
            else
            {
                if (style == DockStyle.Fill)
                {
                    tlPanelMonitor.Dock = DockStyle.Fill;
                }
                else
                {
                    tlPanelMonitor.Dock = DockStyle.None;
                    // Mono gives back the bounds the panel had before docking without moving
                    // its window, which then keeps the filled ones: moving it makes it follow.
                    tlPanelMonitor.Left++;
                    tlPanelMonitor.Left--;
                    tlPanelMonitor.Anchor =
                            (((AnchorStyles.Top | AnchorStyles.Bottom)
                            | AnchorStyles.Left)
                            | AnchorStyles.Right);
                }
                // base.Show is called here, so ShowMonitor makes the form visible before it raises
                // any info request.
                base.Show();
            }
        }

        private delegate void safeShowInvoke();
        /// <summary>
        /// Shows the form on the UI thread, re-invoking itself from other threads.
        /// </summary>
        private void safeShow()
        {
            if (this.InvokeRequired)
            {
                safeShowInvoke safeInvoke = new safeShowInvoke(safeShow);
                this.Invoke(safeInvoke);
            }
            else
                this.Show();
        }

        private void cbTopMost_CheckedChanged(object sender, EventArgs e)
        {
            this.TopMost = cbTopMost.Checked;
        }

        /// <summary>
        /// Monitor-only mode uses a 450 px width with the log filling the form, and raises no info
        /// request. Otherwise the width is 740 px and the compact controls depend on the controller
        /// version.
        /// </summary>
        public void ShowMonitor(bool bMonitorOnly_set, string strActualControllerVersion)
        {
            bMonitorOnly = bMonitorOnly_set;

            if (bMonitorOnly == true)
            {
                this.Width = 450;
                safeTbResize(DockStyle.Fill);
            }
            else
            {
                this.Width = 740;
                safeTbResize(DockStyle.None);

                // The versions are compared as strings, character by character and not
                // numerically. When the controller version sorts after the no-compact version, the
                // compact button and the red slice legend are hidden and the no-compact info
                // request is raised.
                if (strActualControllerVersion.CompareTo(RingManagerCore.ModemSettings.NoCompactControllerVersion) > 0)
                {
                    buttonCompact.Visible = false;
                    tBRedLegend.Visible = false;
                    labelRed.Visible = false;

                    if (modemInfoPopulateRequestNoCompact != null)
                        modemInfoPopulateRequestNoCompact(this, new EventArgs());
                }
                else
                {
                    buttonCompact.Visible = true;
                    tBRedLegend.Visible = true;
                    labelRed.Visible = true;

                    if (modemInfoPopulateRequest != null)
                        modemInfoPopulateRequest(this, new EventArgs());
                }
                cbEnableCommand.Select();
            }
        }

        public string Command
        {
            get
            {
                return strCommand;
            }
            set
            {
                strCommand = value;
            }
        }

        /// <summary>
        /// This property reads and writes the compactible (red) share. Setting these properties
        /// does not redraw; DrawMemoryPieChart does.
        /// </summary>
        public decimal CompactibleMemoryPercentage
        {
            get
            {
                return dOptMemory;
            }
            set
            {
                dOptMemory = value;
            }
        }

        public decimal OccupiedModemSpacePercentage
        {
            get
            {
                return dOccupiedMemory;
            }
            set
            {
                dOccupiedMemory = value;
            }
        }

        public decimal FreeModemSpacePercentage
        {
            get
            {
                return dFreeMemory;
            }
            set
            {
                dFreeMemory = value;
            }
        }

        /// <summary>
        /// Stores all three shares and then rebuilds every chart array from them, so the slices and
        /// tooltips stay consistent.
        /// </summary>
        public void DrawMemoryPieChart(decimal dOccupiedMemory_in, decimal dFreeMemory_in, decimal dOptMemory_in)
        {
            dOccupiedMemory = dOccupiedMemory_in;
            dFreeMemory = dFreeMemory_in;
            dOptMemory = dOptMemory_in;

            InitializeChart();
        }

        /// <summary>
        /// Invoke is synchronous, so a caller on another thread waits until the text has been
        /// appended.
        /// </summary>
        public void AddLine(String text, Color color)
        {
            try
            {
                if (rT_monitor.InvokeRequired)
                {
                    AddLineCallback d = new AddLineCallback(AddLine);
                    rT_monitor.Invoke(d, new object[] {text, color});
                }
                else
                {
                    // The colour is set on the empty selection at the caret before appending, so
                    // the new text takes that colour.
                    rT_monitor.SelectionColor = color;
                    rT_monitor.AppendText(text);
                    rT_monitor.ScrollToCaret();
                }
            }

            catch { }
        }

        /// <summary>
        /// The value, colour, displacement, text and tooltip arrays are matched by index: 0 is
        /// occupied (blue), 1 is free (green), 2 is compactible (red), matching the legend boxes.
        /// </summary>
        private void InitializeChart()
        {
            SetValues();
            SetPieDisplacements();
            SetColors();
            SetTexts();
            SetToolTips();

            m_panelDrawing.LeftMargin = 5;
            m_panelDrawing.RightMargin = 5;
            m_panelDrawing.TopMargin = 5;
            m_panelDrawing.BottomMargin = 5;

            m_panelDrawing.FitChart = true;
            m_panelDrawing.SliceRelativeHeight = (float)0.25;
            m_panelDrawing.InitialAngle = 45;

            m_panelDrawing.EdgeLineWidth = 1;
            m_panelDrawing.EdgeColorType = System.Drawing.PieChart.EdgeColorType.DarkerDarkerThanSurface;
        }

        private void SetValues()
        {
            m_panelDrawing.Values = this.Values;
        }

        private void SetPieDisplacements()
        {
            m_panelDrawing.SliceRelativeDisplacements = this.Displacements;
        }

        private void SetColors()
        {
            // set Colors
            m_panelDrawing.Colors = this.Colors;
        }

        private void SetTexts()
        {
            m_panelDrawing.Texts = this.Texts;
        }

        private void SetToolTips()
        {
            m_panelDrawing.ToolTips = this.ToolTips;
        }

        /// <summary>
        /// The colour order must match the order in Values and the legend text-box colours.
        /// </summary>
        private Color[] Colors
        {
            get
            {
                ArrayList colors = new ArrayList();
                colors.Add(Color.Blue);
                colors.Add(Color.Green);
                colors.Add(Color.Red);
                return (Color[])colors.ToArray(typeof(Color));
            }
        }

        private decimal[] Values
        {
            get
            {
                ArrayList values = new ArrayList();
                values.Add(dOccupiedMemory);
                values.Add(dFreeMemory);
                values.Add(dOptMemory);
                return (decimal[])values.ToArray(typeof(decimal));
            }
        }

        /// <summary>
        /// Every slice is pulled out by the same 0.05 relative offset.
        /// </summary>
        private float[] Displacements
        {
            get
            {
                ArrayList displacements = new ArrayList();
                displacements.Add((float)0.05);
                displacements.Add((float)0.05);
                displacements.Add((float)0.05);
                return (float[])displacements.ToArray(typeof(float));
            }
        }

        /// <summary>
        /// The slice labels are empty, so each value is shown only through the tooltips and legend.
        /// </summary>
        private string[] Texts
        {
            get
            {
                ArrayList texts = new ArrayList();
                texts.Add("");
                texts.Add("");
                texts.Add("");
                return (string[])texts.ToArray(typeof(string));
            }
        }

        /// <summary>
        /// Each resource template is formatted with its matching share as the first argument.
        /// </summary>
        private string[] ToolTips
        {
            get
            {
                ArrayList strings = new ArrayList();
                strings.Add(String.Format(RingManagerGUIRes.occupiedMemory, dOccupiedMemory.ToString()));
                strings.Add(String.Format(RingManagerGUIRes.freeMemory, dFreeMemory.ToString()));
                strings.Add(String.Format(RingManagerGUIRes.optMemory, dOptMemory.ToString()));
                return (string[])strings.ToArray(typeof(string));
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is null unless the designer created container-owned components, so it is
            // disposed only when present.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MonitorForm));
            this.gB_generalCommand = new System.Windows.Forms.GroupBox();
            this.commands = new System.Windows.Forms.ComboBox();
            this.btn_command = new System.Windows.Forms.Button();
            this.cbEnableCommand = new System.Windows.Forms.CheckBox();
            this.rT_monitor = new System.Windows.Forms.RichTextBox();
            this.gbMonitor = new System.Windows.Forms.GroupBox();
            this.gb_compact = new System.Windows.Forms.GroupBox();
            this.labelRed = new System.Windows.Forms.Label();
            this.labelGreen = new System.Windows.Forms.Label();
            this.labelBlue = new System.Windows.Forms.Label();
            this.tBRedLegend = new System.Windows.Forms.TextBox();
            this.tBGreenLegend = new System.Windows.Forms.TextBox();
            this.tbBlueLegend = new System.Windows.Forms.TextBox();
            this.m_panelDrawing = new System.Drawing.PieChart.PieChartControl();
            this.buttonUpdateModemInfo = new System.Windows.Forms.Button();
            this.buttonCompact = new System.Windows.Forms.Button();
            this.buttonRestartModem = new System.Windows.Forms.Button();
            this.buttonFormatModem = new System.Windows.Forms.Button();
            this.cbTopMost = new System.Windows.Forms.CheckBox();
            this.tlPanelMonitor = new System.Windows.Forms.TableLayoutPanel();
            this.gB_generalCommand.SuspendLayout();
            this.gbMonitor.SuspendLayout();
            this.gb_compact.SuspendLayout();
            this.tlPanelMonitor.SuspendLayout();
            this.SuspendLayout();
            // 
            // gB_generalCommand
            // 
            resources.ApplyResources(this.gB_generalCommand, "gB_generalCommand");
            this.gB_generalCommand.Controls.Add(this.commands);
            this.gB_generalCommand.Controls.Add(this.btn_command);
            this.gB_generalCommand.Name = "gB_generalCommand";
            this.gB_generalCommand.TabStop = false;
            // 
            // commands
            // 
            this.commands.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.commands.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.commands.FormattingEnabled = true;
            resources.ApplyResources(this.commands, "commands");
            this.commands.Name = "commands";
            this.commands.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tB_command_KeyDown);
            this.commands.TextChanged += new System.EventHandler(this.tB_command_TextChanged);
            // 
            // btn_command
            // 
            resources.ApplyResources(this.btn_command, "btn_command");
            this.btn_command.Name = "btn_command";
            this.btn_command.UseVisualStyleBackColor = true;
            this.btn_command.Click += new System.EventHandler(this.btn_command_Click);
            // 
            // cbEnableCommand
            // 
            resources.ApplyResources(this.cbEnableCommand, "cbEnableCommand");
            this.cbEnableCommand.Name = "cbEnableCommand";
            this.cbEnableCommand.UseVisualStyleBackColor = true;
            this.cbEnableCommand.CheckedChanged += new System.EventHandler(this.cbEnableCommand_CheckedChanged);
            // 
            // rT_monitor
            // 
            this.rT_monitor.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.rT_monitor, "rT_monitor");
            this.rT_monitor.Name = "rT_monitor";
            this.rT_monitor.ReadOnly = true;
            // 
            // gbMonitor
            // 
            this.gbMonitor.Controls.Add(this.rT_monitor);
            resources.ApplyResources(this.gbMonitor, "gbMonitor");
            this.gbMonitor.Name = "gbMonitor";
            this.gbMonitor.TabStop = false;
            // 
            // gb_compact
            // 
            resources.ApplyResources(this.gb_compact, "gb_compact");
            this.gb_compact.Controls.Add(this.labelRed);
            this.gb_compact.Controls.Add(this.labelGreen);
            this.gb_compact.Controls.Add(this.labelBlue);
            this.gb_compact.Controls.Add(this.tBRedLegend);
            this.gb_compact.Controls.Add(this.tBGreenLegend);
            this.gb_compact.Controls.Add(this.tbBlueLegend);
            this.gb_compact.Controls.Add(this.m_panelDrawing);
            this.gb_compact.Controls.Add(this.buttonUpdateModemInfo);
            this.gb_compact.Controls.Add(this.buttonCompact);
            this.gb_compact.Name = "gb_compact";
            this.gb_compact.TabStop = false;
            // 
            // labelRed
            // 
            resources.ApplyResources(this.labelRed, "labelRed");
            this.labelRed.Name = "labelRed";
            // 
            // labelGreen
            // 
            resources.ApplyResources(this.labelGreen, "labelGreen");
            this.labelGreen.Name = "labelGreen";
            // 
            // labelBlue
            // 
            resources.ApplyResources(this.labelBlue, "labelBlue");
            this.labelBlue.Name = "labelBlue";
            // 
            // tBRedLegend
            // 
            this.tBRedLegend.BackColor = System.Drawing.Color.Red;
            this.tBRedLegend.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.tBRedLegend, "tBRedLegend");
            this.tBRedLegend.Name = "tBRedLegend";
            // 
            // tBGreenLegend
            // 
            this.tBGreenLegend.BackColor = System.Drawing.Color.Green;
            this.tBGreenLegend.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.tBGreenLegend, "tBGreenLegend");
            this.tBGreenLegend.Name = "tBGreenLegend";
            this.tBGreenLegend.ReadOnly = true;
            // 
            // tbBlueLegend
            // 
            this.tbBlueLegend.BackColor = System.Drawing.Color.Blue;
            this.tbBlueLegend.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.tbBlueLegend, "tbBlueLegend");
            this.tbBlueLegend.Name = "tbBlueLegend";
            this.tbBlueLegend.ReadOnly = true;
            // 
            // m_panelDrawing
            // 
            this.m_panelDrawing.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.m_panelDrawing, "m_panelDrawing");
            this.m_panelDrawing.Name = "m_panelDrawing";
            this.m_panelDrawing.ToolTips = null;
            // 
            // buttonUpdateModemInfo
            // 
            resources.ApplyResources(this.buttonUpdateModemInfo, "buttonUpdateModemInfo");
            this.buttonUpdateModemInfo.Name = "buttonUpdateModemInfo";
            this.buttonUpdateModemInfo.UseVisualStyleBackColor = true;
            this.buttonUpdateModemInfo.Click += new System.EventHandler(this.buttonUpdateModemInfo_Click);
            // 
            // buttonCompact
            // 
            resources.ApplyResources(this.buttonCompact, "buttonCompact");
            this.buttonCompact.Name = "buttonCompact";
            this.buttonCompact.UseVisualStyleBackColor = true;
            this.buttonCompact.Click += new System.EventHandler(this.buttonCompact_Click);
            // 
            // buttonRestartModem
            // 
            resources.ApplyResources(this.buttonRestartModem, "buttonRestartModem");
            this.buttonRestartModem.Name = "buttonRestartModem";
            this.buttonRestartModem.UseVisualStyleBackColor = true;
            this.buttonRestartModem.Click += new System.EventHandler(this.buttonRestartModem_Click);
            // 
            // buttonFormatModem
            // 
            resources.ApplyResources(this.buttonFormatModem, "buttonFormatModem");
            this.buttonFormatModem.Name = "buttonFormatModem";
            this.buttonFormatModem.UseVisualStyleBackColor = true;
            this.buttonFormatModem.Click += new System.EventHandler(this.buttonFormatModem_Click);
            // 
            // cbTopMost
            // 
            resources.ApplyResources(this.cbTopMost, "cbTopMost");
            this.cbTopMost.Name = "cbTopMost";
            this.cbTopMost.UseVisualStyleBackColor = true;
            this.cbTopMost.CheckedChanged += new System.EventHandler(this.cbTopMost_CheckedChanged);
            // 
            // tlPanelMonitor
            // 
            resources.ApplyResources(this.tlPanelMonitor, "tlPanelMonitor");
            this.tlPanelMonitor.Controls.Add(this.gbMonitor, 0, 1);
            this.tlPanelMonitor.Controls.Add(this.cbTopMost, 0, 0);
            this.tlPanelMonitor.Name = "tlPanelMonitor";
            // 
            // MonitorForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlPanelMonitor);
            this.Controls.Add(this.buttonFormatModem);
            this.Controls.Add(this.buttonRestartModem);
            this.Controls.Add(this.gb_compact);
            this.Controls.Add(this.cbEnableCommand);
            this.Controls.Add(this.gB_generalCommand);
            this.MaximizeBox = false;
            this.Name = "MonitorForm";
            this.FormClosing += MonitorForm_FormClosing;
            this.gB_generalCommand.ResumeLayout(false);
            this.gbMonitor.ResumeLayout(false);
            this.gb_compact.ResumeLayout(false);
            this.gb_compact.PerformLayout();
            this.tlPanelMonitor.ResumeLayout(false);
            this.tlPanelMonitor.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
