/*
 * Lets the user view and change the command durations held by a ModemSettings object, one per
 * contact. The constructor fills a private array from the settings and pushes it into the
 * NumericUpDown controls. For controllers whose version compares at or above
 * TenDurationsControllerVersion, each contact gets its own value; otherwise one shared duration
 * shows in the first field and the other rows are hidden. Save reads every control back through
 * the array into both CommandDuration and CommandDurationArray, while Cancel just closes.
 */
using RingManagerCore;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RingManagerGUI
{
    /// <summary>
    /// Edits ten per-contact durations of one ModemSettings and writes them back only on Save.
    /// </summary>
    public class CommandDurationForm : Form
    {
        /// <summary>
        /// Index is the contact number; controls are found by the names "nudContact"+i and
        /// "lbContact"+i, so renaming them breaks every lookup.
        /// </summary>
        private int[] cmdDurationArray; 
        /// <summary>
        /// Save writes into this object; no other method of the form changes it.
        /// </summary>
        private ModemSettings modemSettings;

        private Label lbContact0;
        private NumericUpDown nudContact0;
        private NumericUpDown nudContact1;
        private Label lbContact1;
        private NumericUpDown nudContact2;
        private Label lbContact2;
        private NumericUpDown nudContact3;
        private Label lbContact3;
        private NumericUpDown nudContact4;
        private Label lbContact4;
        private NumericUpDown nudContact5;
        private Label lbContact5;
        private NumericUpDown nudContact6;
        private Label lbContact6;
        private NumericUpDown nudContact7;
        private Label lbContact7;
        private NumericUpDown nudContact8;
        private Label lbContact8;
        private NumericUpDown nudContact9;
        private Label lbContact9;
        private Button btHelp;
        private Button btApplyToAll;
        private Button btSave;
        private Button btCancel;
        private System.ComponentModel.IContainer components = null;

        public CommandDurationForm(ModemSettings modemSettings)
        {
            // Must run first, since the rest of the constructor reads and changes the controls it
            // creates.
            this.InitializeComponent();
            this.modemSettings = modemSettings;

            // One slot per contact; every loop in the form uses this same bound to build control
            // names.
            cmdDurationArray = new int[ModemSettings.MaxNumberSMSprogNumbers];

            if (modemSettings.SwControllerVersion.CompareTo(ModemSettings.TenDurationsControllerVersion) >= 0)
            { 
                for (int i = 0; i < ModemSettings.MaxNumberSMSprogNumbers; i++)
                { cmdDurationArray[i] = modemSettings.CommandDurationArray[i]; }
            }
            else
            {
                lbContact0.Text = RingManagerGUIRes.contact;
                // Shrinks the form so only the first row and the buttons remain in view.
                this.Height = 150;
                btApplyToAll.Visible = false;

                int cmdDuration = modemSettings.CommandDuration;
                cmdDurationArray[0] = cmdDuration;
                for (int i = 1; i < ModemSettings.MaxNumberSMSprogNumbers; i++)
                {
                    // Hidden controls still receive the shared value, so Save writes it back
                    // unchanged to every slot.
                    cmdDurationArray[i] = cmdDuration; 
                    ((NumericUpDown)Controls["nudContact" + i]).Visible = false;
                    ((Label)Controls["lbContact" + i]).Visible = false;
                }
            }

            // The setter throws if a stored duration lies outside the 1 to 60 range set on each
            // control.
            for (int i = 0; i < ModemSettings.MaxNumberSMSprogNumbers; i++)
            { ((NumericUpDown)Controls["nudContact" + i]).Value = cmdDurationArray[i]; }
        }

        private void btHelp_Click(object sender, EventArgs e)
        {
            // The form shows no help itself; the owner handles this event.
            if (ContactHelpPressed != null)
                ContactHelpPressed(this, new EventArgs());
        }


        /// <summary>
        /// Raised with this form as sender; nothing happens if no handler is attached.
        /// </summary>
        public event EventHandler ContactHelpPressed;


        private void btApplyToAll_Click(object sender, EventArgs e)
        {
            // Copies contact 0 to every other field, for example 15 into contacts 1 to 9; the
            // button is hidden for older controllers.
            decimal value0 = nudContact0.Value;
            for (int i = 1; i < ModemSettings.MaxNumberSMSprogNumbers; i++)
            {
                ((NumericUpDown)Controls["nudContact" + i]).Value = value0; 
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // Closes without touching modemSettings; only Save writes to it.
            this.Close();    
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < ModemSettings.MaxNumberSMSprogNumbers; i++)
            {
                decimal duration = ((NumericUpDown)Controls["nudContact" + i]).Value;

                // Turns the decimal into an int through its text: with no decimal places, 15
                // becomes "15" and then 15.
                int temp = 2;
                int.TryParse(duration.ToString(), out temp);
                cmdDurationArray[i]=temp;
            }

            // Contact 0 feeds the shared duration, being the only field shown for older
            // controllers.
            modemSettings.CommandDuration = cmdDurationArray[0];

            // Runs for both controller kinds, so the per-contact array is always rewritten on
            // Save.
            for (int i = 0; i < ModemSettings.MaxNumberSMSprogNumbers; i++)
            { modemSettings.CommandDurationArray[i] = cmdDurationArray[i]; }

            this.Close();
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets each NumericUpDown to a range of 1 to 60 with a starting value of 1. ReadOnly
        /// blocks typing, so values change only through the arrows or Apply to all. Text and
        /// positions come from the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommandDurationForm));
            this.lbContact0 = new System.Windows.Forms.Label();
            this.nudContact0 = new System.Windows.Forms.NumericUpDown();
            this.nudContact1 = new System.Windows.Forms.NumericUpDown();
            this.lbContact1 = new System.Windows.Forms.Label();
            this.nudContact2 = new System.Windows.Forms.NumericUpDown();
            this.lbContact2 = new System.Windows.Forms.Label();
            this.nudContact3 = new System.Windows.Forms.NumericUpDown();
            this.lbContact3 = new System.Windows.Forms.Label();
            this.nudContact4 = new System.Windows.Forms.NumericUpDown();
            this.lbContact4 = new System.Windows.Forms.Label();
            this.nudContact5 = new System.Windows.Forms.NumericUpDown();
            this.lbContact5 = new System.Windows.Forms.Label();
            this.nudContact6 = new System.Windows.Forms.NumericUpDown();
            this.lbContact6 = new System.Windows.Forms.Label();
            this.nudContact7 = new System.Windows.Forms.NumericUpDown();
            this.lbContact7 = new System.Windows.Forms.Label();
            this.nudContact8 = new System.Windows.Forms.NumericUpDown();
            this.lbContact8 = new System.Windows.Forms.Label();
            this.nudContact9 = new System.Windows.Forms.NumericUpDown();
            this.lbContact9 = new System.Windows.Forms.Label();
            this.btHelp = new System.Windows.Forms.Button();
            this.btApplyToAll = new System.Windows.Forms.Button();
            this.btSave = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudContact0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudContact1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudContact2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudContact3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudContact4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudContact5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudContact6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudContact7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudContact8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudContact9)).BeginInit();
            this.SuspendLayout();
            // 
            // lbContact0
            // 
            this.lbContact0.AccessibleDescription = null;
            this.lbContact0.AccessibleName = null;
            resources.ApplyResources(this.lbContact0, "lbContact0");
            this.lbContact0.Font = null;
            this.lbContact0.Name = "lbContact0";
            // 
            // nudContact0
            // 
            this.nudContact0.AccessibleDescription = null;
            this.nudContact0.AccessibleName = null;
            resources.ApplyResources(this.nudContact0, "nudContact0");
            this.nudContact0.BackColor = System.Drawing.SystemColors.Window;
            this.nudContact0.Font = null;
            this.nudContact0.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.nudContact0.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudContact0.Name = "nudContact0";
            this.nudContact0.ReadOnly = true;
            this.nudContact0.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // nudContact1
            // 
            this.nudContact1.AccessibleDescription = null;
            this.nudContact1.AccessibleName = null;
            resources.ApplyResources(this.nudContact1, "nudContact1");
            this.nudContact1.BackColor = System.Drawing.SystemColors.Window;
            this.nudContact1.Font = null;
            this.nudContact1.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.nudContact1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudContact1.Name = "nudContact1";
            this.nudContact1.ReadOnly = true;
            this.nudContact1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lbContact1
            // 
            this.lbContact1.AccessibleDescription = null;
            this.lbContact1.AccessibleName = null;
            resources.ApplyResources(this.lbContact1, "lbContact1");
            this.lbContact1.Font = null;
            this.lbContact1.Name = "lbContact1";
            // 
            // nudContact2
            // 
            this.nudContact2.AccessibleDescription = null;
            this.nudContact2.AccessibleName = null;
            resources.ApplyResources(this.nudContact2, "nudContact2");
            this.nudContact2.BackColor = System.Drawing.SystemColors.Window;
            this.nudContact2.Font = null;
            this.nudContact2.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.nudContact2.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudContact2.Name = "nudContact2";
            this.nudContact2.ReadOnly = true;
            this.nudContact2.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lbContact2
            // 
            this.lbContact2.AccessibleDescription = null;
            this.lbContact2.AccessibleName = null;
            resources.ApplyResources(this.lbContact2, "lbContact2");
            this.lbContact2.Font = null;
            this.lbContact2.Name = "lbContact2";
            // 
            // nudContact3
            // 
            this.nudContact3.AccessibleDescription = null;
            this.nudContact3.AccessibleName = null;
            resources.ApplyResources(this.nudContact3, "nudContact3");
            this.nudContact3.BackColor = System.Drawing.SystemColors.Window;
            this.nudContact3.Font = null;
            this.nudContact3.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.nudContact3.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudContact3.Name = "nudContact3";
            this.nudContact3.ReadOnly = true;
            this.nudContact3.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lbContact3
            // 
            this.lbContact3.AccessibleDescription = null;
            this.lbContact3.AccessibleName = null;
            resources.ApplyResources(this.lbContact3, "lbContact3");
            this.lbContact3.Font = null;
            this.lbContact3.Name = "lbContact3";
            // 
            // nudContact4
            // 
            this.nudContact4.AccessibleDescription = null;
            this.nudContact4.AccessibleName = null;
            resources.ApplyResources(this.nudContact4, "nudContact4");
            this.nudContact4.BackColor = System.Drawing.SystemColors.Window;
            this.nudContact4.Font = null;
            this.nudContact4.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.nudContact4.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudContact4.Name = "nudContact4";
            this.nudContact4.ReadOnly = true;
            this.nudContact4.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lbContact4
            // 
            this.lbContact4.AccessibleDescription = null;
            this.lbContact4.AccessibleName = null;
            resources.ApplyResources(this.lbContact4, "lbContact4");
            this.lbContact4.Font = null;
            this.lbContact4.Name = "lbContact4";
            // 
            // nudContact5
            // 
            this.nudContact5.AccessibleDescription = null;
            this.nudContact5.AccessibleName = null;
            resources.ApplyResources(this.nudContact5, "nudContact5");
            this.nudContact5.BackColor = System.Drawing.SystemColors.Window;
            this.nudContact5.Font = null;
            this.nudContact5.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.nudContact5.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudContact5.Name = "nudContact5";
            this.nudContact5.ReadOnly = true;
            this.nudContact5.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lbContact5
            // 
            this.lbContact5.AccessibleDescription = null;
            this.lbContact5.AccessibleName = null;
            resources.ApplyResources(this.lbContact5, "lbContact5");
            this.lbContact5.Font = null;
            this.lbContact5.Name = "lbContact5";
            // 
            // nudContact6
            // 
            this.nudContact6.AccessibleDescription = null;
            this.nudContact6.AccessibleName = null;
            resources.ApplyResources(this.nudContact6, "nudContact6");
            this.nudContact6.BackColor = System.Drawing.SystemColors.Window;
            this.nudContact6.Font = null;
            this.nudContact6.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.nudContact6.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudContact6.Name = "nudContact6";
            this.nudContact6.ReadOnly = true;
            this.nudContact6.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lbContact6
            // 
            this.lbContact6.AccessibleDescription = null;
            this.lbContact6.AccessibleName = null;
            resources.ApplyResources(this.lbContact6, "lbContact6");
            this.lbContact6.Font = null;
            this.lbContact6.Name = "lbContact6";
            // 
            // nudContact7
            // 
            this.nudContact7.AccessibleDescription = null;
            this.nudContact7.AccessibleName = null;
            resources.ApplyResources(this.nudContact7, "nudContact7");
            this.nudContact7.BackColor = System.Drawing.SystemColors.Window;
            this.nudContact7.Font = null;
            this.nudContact7.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.nudContact7.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudContact7.Name = "nudContact7";
            this.nudContact7.ReadOnly = true;
            this.nudContact7.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lbContact7
            // 
            this.lbContact7.AccessibleDescription = null;
            this.lbContact7.AccessibleName = null;
            resources.ApplyResources(this.lbContact7, "lbContact7");
            this.lbContact7.Font = null;
            this.lbContact7.Name = "lbContact7";
            // 
            // nudContact8
            // 
            this.nudContact8.AccessibleDescription = null;
            this.nudContact8.AccessibleName = null;
            resources.ApplyResources(this.nudContact8, "nudContact8");
            this.nudContact8.BackColor = System.Drawing.SystemColors.Window;
            this.nudContact8.Font = null;
            this.nudContact8.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.nudContact8.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudContact8.Name = "nudContact8";
            this.nudContact8.ReadOnly = true;
            this.nudContact8.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lbContact8
            // 
            this.lbContact8.AccessibleDescription = null;
            this.lbContact8.AccessibleName = null;
            resources.ApplyResources(this.lbContact8, "lbContact8");
            this.lbContact8.Font = null;
            this.lbContact8.Name = "lbContact8";
            // 
            // nudContact9
            // 
            this.nudContact9.AccessibleDescription = null;
            this.nudContact9.AccessibleName = null;
            resources.ApplyResources(this.nudContact9, "nudContact9");
            this.nudContact9.BackColor = System.Drawing.SystemColors.Window;
            this.nudContact9.Font = null;
            this.nudContact9.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.nudContact9.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudContact9.Name = "nudContact9";
            this.nudContact9.ReadOnly = true;
            this.nudContact9.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lbContact9
            // 
            this.lbContact9.AccessibleDescription = null;
            this.lbContact9.AccessibleName = null;
            resources.ApplyResources(this.lbContact9, "lbContact9");
            this.lbContact9.Font = null;
            this.lbContact9.Name = "lbContact9";
            // 
            // btHelp
            // 
            this.btHelp.AccessibleDescription = null;
            this.btHelp.AccessibleName = null;
            resources.ApplyResources(this.btHelp, "btHelp");
            this.btHelp.BackgroundImage = null;
            this.btHelp.CausesValidation = false;
            this.btHelp.Font = null;
            this.btHelp.Name = "btHelp";
            this.btHelp.UseVisualStyleBackColor = true;
            this.btHelp.Click += new System.EventHandler(this.btHelp_Click);
            // 
            // btApplyToAll
            // 
            this.btApplyToAll.AccessibleDescription = null;
            this.btApplyToAll.AccessibleName = null;
            resources.ApplyResources(this.btApplyToAll, "btApplyToAll");
            this.btApplyToAll.BackgroundImage = null;
            this.btApplyToAll.Font = null;
            this.btApplyToAll.Name = "btApplyToAll";
            this.btApplyToAll.UseVisualStyleBackColor = true;
            this.btApplyToAll.Click += new System.EventHandler(this.btApplyToAll_Click);
            // 
            // btSave
            // 
            this.btSave.AccessibleDescription = null;
            this.btSave.AccessibleName = null;
            resources.ApplyResources(this.btSave, "btSave");
            this.btSave.BackgroundImage = null;
            this.btSave.Font = null;
            this.btSave.Name = "btSave";
            this.btSave.UseVisualStyleBackColor = true;
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            // 
            // btCancel
            // 
            this.btCancel.AccessibleDescription = null;
            this.btCancel.AccessibleName = null;
            resources.ApplyResources(this.btCancel, "btCancel");
            this.btCancel.BackgroundImage = null;
            this.btCancel.CausesValidation = false;
            this.btCancel.Font = null;
            this.btCancel.Name = "btCancel";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.button3_Click);
            // 
            // CommandDurationForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btSave);
            this.Controls.Add(this.btApplyToAll);
            this.Controls.Add(this.btHelp);
            this.Controls.Add(this.nudContact9);
            this.Controls.Add(this.lbContact9);
            this.Controls.Add(this.nudContact8);
            this.Controls.Add(this.lbContact8);
            this.Controls.Add(this.nudContact7);
            this.Controls.Add(this.lbContact7);
            this.Controls.Add(this.nudContact6);
            this.Controls.Add(this.lbContact6);
            this.Controls.Add(this.nudContact5);
            this.Controls.Add(this.lbContact5);
            this.Controls.Add(this.nudContact4);
            this.Controls.Add(this.lbContact4);
            this.Controls.Add(this.nudContact3);
            this.Controls.Add(this.lbContact3);
            this.Controls.Add(this.nudContact2);
            this.Controls.Add(this.lbContact2);
            this.Controls.Add(this.nudContact1);
            this.Controls.Add(this.lbContact1);
            this.Controls.Add(this.nudContact0);
            this.Controls.Add(this.lbContact0);
            this.Font = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CommandDurationForm";
            ((System.ComponentModel.ISupportInitialize)(this.nudContact0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudContact1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudContact2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudContact3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudContact4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudContact5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudContact6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudContact7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudContact8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudContact9)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
