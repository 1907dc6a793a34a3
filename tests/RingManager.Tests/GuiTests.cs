/*
 * Exercises the RingManagerGUI windows without a device: the main form, recycle bin, progress,
 * compare, monitor and user forms. Their private controls, fields and handlers are reached by
 * reflection. Field and Call look up a non-public instance member by name on the object's runtime
 * type and then read or invoke it, so a renamed control or handler makes them throw; DeviceTests
 * uses Call as well. Answering answers message boxes through a WinForms timer, whose ticks run on
 * the UI thread while a box's modal loop pumps messages.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using RingManagerCore;
using RingManagerCore.Synchronization;
using RingManagerGUI;
using Xunit;

namespace RingManager.Tests
{
    public class GuiTests
    {
        /// <summary>
        /// GetField looks only at the runtime type, so a private field declared in a base class is
        /// not found and the cast is applied to a null FieldInfo's call.
        /// </summary>
        internal static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        internal static void Call(object form, string method, params object[] args)
        {
            // An exception thrown inside the handler reaches the test wrapped in
            // TargetInvocationException.
            form.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
        }

        // Runs the job, giving each message box it shows the answer
        internal static void Answering(DialogResult answer, System.Action job)
        {
            // This is the System.Windows.Forms timer, so Tick runs on the UI thread, which a
            // message box's modal loop keeps pumping.
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // OpenForms is copied first because setting DialogResult closes a modal box
                    // and changes the collection.
                    foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                        if (open.GetType().Name == "MessageBoxForm")
                            open.DialogResult = answer;
                };
                timer.Start();
                // The timer is disposed when the job returns, so boxes shown after that are not
                // answered.
                job();
            }
        }

        [Fact]
        public void MainFormStartsAndShows()
        {
            using (RingManager_MainForm form = new RingManager_MainForm(""))
            {
                form.Show();
                // Lets the messages that Show queued run, so that Visible and the title are
                // settled before they are checked.
                Application.DoEvents();
                Assert.True(form.Visible);
                // The title begins with the product name read from ProductLabel.
                Assert.StartsWith(ProductLabelText(), form.Text);
                Assert.True(Field<TabControl>(form, "Ring_tabControl").TabPages.Count > 0);
                form.Close();
            }
        }

        [Fact]
        public void LanguageMenuSwitchesTheMainFormsTexts()
        {
            using (RingManager_MainForm form = new RingManager_MainForm(""))
            {
                TabPage phonebook = Field<TabPage>(form, "tP_address_book");
                // The same tab object is checked after each switch, so the menu must relabel the
                // existing page rather than replace it.
                Field<ToolStripMenuItem>(form, "englishToolStripMenuItem").PerformClick();
                Assert.Equal("Phonebook", phonebook.Text);
                Field<ToolStripMenuItem>(form, "italianoToolStripMenuItem").PerformClick();
                Assert.Equal("Rubrica", phonebook.Text);
            }
        }

        static string ProductLabelText()
        {
            Type label = typeof(RingManager_MainForm).Assembly.GetType("RingManagerGUI.ProductLabel");
            // FlattenHierarchy lets a static property declared on a base class of ProductLabel be
            // found as well.
            return (string)label.GetProperty("managerSWName", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy).GetValue(null, null);
        }

        [Fact]
        public void RecycleBinRestoresTheCheckedUsersItLists()
        {
            PhoneBook pb = new PhoneBook();
            pb.AddUser(new User("+391", "default", "A", "B", "", UserState.New, PhoneBook.MaxExpirationDate, true));
            pb.AddUser(new User("+392", "default", "C", "D", "", UserState.New, PhoneBook.MaxExpirationDate, true));
            // Removing the user marks it deleted, so the recycle bin lists only +391 and leaves
            // +392 out.
            pb.RemoveUser(pb.getUserByPhone("+391"));
            using (RecycleBinForm form = new RecycleBinForm(pb, 1, 1))
            {
                form.Show();
                ListView users = Field<ListView>(form, "lvUsers");
                Assert.Single(users.Items);
                users.Items[0].Checked = true;
                Field<Button>(form, "btnRestoreUsers").PerformClick();
                // Restored reports that something was restored, and the list empties because the
                // restored user is no longer deleted.
                Assert.True(form.Restored);
                Assert.Empty(users.Items);
            }
            // The restored user is back in the state New.
            Assert.Equal(UserState.New, pb.getUserByPhone("+391").UserState);
        }

        [Fact]
        public void ExitWithNoDeviceConnectedClosesTheWindow()
        {
            using (RingManager_MainForm form = new RingManager_MainForm(""))
            {
                form.Show();
                Field<ToolStripMenuItem>(form, "exitToolStripMenuItem").PerformClick();
                Assert.False(form.Visible);
            }
        }

        [Fact]
        public void AProjectOpenedAtStartNamesTheTitleAndAConfirmedGprsEditLeavesNothingToAsk()
        {
            string file = Path.Combine(Path.GetTempPath(), "start-project.ring");
            // Exports an empty phonebook with default settings as a project file for the form to
            // open at start.
            new XML_modem_interface().Export(new PhoneBook(), new ModemSettings(), file);
            using (RingManager_MainForm form = new RingManager_MainForm(file))
            {
                Assert.EndsWith(" - start-project.ring", form.Text);
                Call(form, "btnModifyGPRS_Click", null, EventArgs.Empty);   // modify, then confirm
                Call(form, "btnModifyGPRS_Click", null, EventArgs.Empty);
                // The first click puts the GPRS fields into editing and the second confirms them,
                // which must clear the modified flag.
                Assert.False(Field<bool>(form, "bGprsDataModified"));   // no save question on leaving the tab
            }
            File.Delete(file);
        }

        [Fact]
        public void MoveToGroupOffersLiveGroupsOnly()
        {
            using (RingManager_MainForm form = new RingManager_MainForm(""))
            {
                PhoneBook pb = Field<PhoneBook>(form, "phoneBook");
                pb.AddGroup(new Group("live"));
                pb.AddGroup(new Group("removed"));
                // The removed group is still held by the phonebook, so PopulateUserContextMenu has
                // to tell it apart from the live one.
                pb.RemoveGroup(pb.getGroup("removed"));
                Call(form, "PopulateUserContextMenu");
                // Each move target's Tag holds a group name; items whose Tag is not a string give
                // null here.
                string[] targets = Field<ContextMenuStrip>(form, "Ring_contextMenuStrip").Items.Cast<ToolStripItem>().Select(i => i.Tag as string).ToArray();
                Assert.Contains("live", targets);
                Assert.DoesNotContain("removed", targets);
            }
        }

        [Fact]
        public void AClosedProgressWindowTakesTheControllersStepsFromAWorker()
        {
            // The reboot's steps reach the last progress window, closed by then.
            using (FormProgress progress = new FormProgress("", 1, FormProgress.ProgressActionType.ModemToPc, false))
            {
                // ActionCompleted on Shown closes the dialog at once, so ShowDialog returns with
                // the window already closed.
                progress.Shown += (s, e) => progress.ActionCompleted();
                progress.ShowDialog();
                // Setting MaxSteps and a step from a worker thread after the window has closed
                // must not throw, since Wait rethrows any failure here, and the step still counts:
                // ActualStep becomes 1 of 3.
                Task.Run(() => { progress.MaxSteps = 3; progress.PerformStep("step"); }).Wait();
                Assert.Equal(1, progress.ActualStep);
            }
        }

        [Fact]
        public void AfterASortTheCompareGridPaintsTheConflictingRowsRed()
        {
            PhoneBook local = new PhoneBook();
            local.AddUser(new User("+2", "default", "Anna", "Rossi", "", UserState.Unmodified, PhoneBook.MaxExpirationDate, true));
            PhoneBook file = new PhoneBook();
            file.AddUser(new User("+2", "default", "Bea", "Rossi", "", UserState.New, PhoneBook.MaxExpirationDate, true));
            file.AddUser(new User("+3", "default", PhoneBook.MaxExpirationDate, true));
            string newGroups = "";
            // +2 holds different first names locally and in the file (Anna and Bea), while +3 is
            // only in the file, so in MODE_ADD only the +2 row conflicts.
            CompareResult res = new RingManagerCore.Synchronization.Synchronization().ComparePhoneBooksFromFile(local, file, Mode.MODE_ADD, ref newGroups);
            using (ComparePhonebookForm form = new ComparePhonebookForm(res) { UserTable = res.GetUserTableFile() })
            {
                form.Show();
                DataGridView grid = Field<DataGridView>(form, "dG_SynchUsers");
                // Sorting reorders the rows, so the red colouring has to follow the conflicting
                // row, not its old position.
                grid.Sort(grid.Columns["local"], ListSortDirection.Ascending);
                grid.Refresh();
                Assert.Equal(new[] { Color.Black, Color.Red }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.DefaultCellStyle.ForeColor));
                // Column 3 of the conflicting row's data is true, marking the red row as the
                // conflict.
                Assert.True((bool)((DataRowView)grid.Rows[1].DataBoundItem)[3]);
            }
        }

        [Fact]
        public void TheDiagnosticsViewShowsItsControlsAfterTheMonitorOnlyView()
        {
            using (MonitorForm monitor = new MonitorForm())
            {
                // Shows the monitor-only view first and then the full diagnostics view; afterwards
                // the monitor panel must end to the left of the compacting group box instead of
                // overlapping it.
                monitor.ShowMonitor(true, "4.1.6");
                Application.DoEvents();
                monitor.ShowMonitor(false, "4.1.6");
                Application.DoEvents();
                Assert.True(Field<TableLayoutPanel>(monitor, "tlPanelMonitor").Right <= Field<GroupBox>(monitor, "gb_compact").Left);
            }
        }

        [Fact]
        public void AnAuthorizedNumberUpdatedOrDeletedTakesItsOwnOwnerAlong()
        {
            using (RingManager_MainForm form = new RingManager_MainForm(""))
            {
                form.Show();
                ModemSettings settings = Field<ModemSettings>(form, "modemSettings");
                settings.AuthorizedSmsPhoneNumber = new System.Collections.ArrayList { "+391", "+392", "+393", "+394", "+396" };
                // Owners run parallel to the numbers by index and repeat (Anna at 0, 2 and 4), so
                // only removing by the number's own index keeps each pair right.
                settings.AuthorizedSmsPhoneOwner = new System.Collections.ArrayList { "Anna", "Bea", "Anna", "Bea", "Anna" };
                Call(form, "InitModemSettings");
                Field<TabControl>(form, "Ring_tabControl").SelectedTab = Field<TabPage>(form, "tP_Settings");
                ListView numbers = Field<ListView>(form, "lvAuthorizedPhone");
                // Pairs number i with owner i as the settings hold them, for example "+391=Anna".
                Func<string> pairs = () => string.Join(" ", settings.AuthorizedSmsPhoneNumber.Cast<string>().Zip(settings.AuthorizedSmsPhoneOwner.Cast<string>(), (n, o) => n + "=" + o));

                numbers.Items[3].Selected = true;   // Delete key on +394
                // Yes confirms the delete question.
                Answering(DialogResult.Yes, () => Call(form, "lvAuthorizedPhone_KeyDown", null, new KeyEventArgs(Keys.Delete)));
                Assert.Equal("+391=Anna +392=Bea +393=Anna +396=Anna", pairs());

                numbers.Items[2].Selected = true;   // Modify, then Update +393 to +395
                Call(form, "buttonModifyAuthorizedNumber_Click", null, EventArgs.Empty);
                Field<TextBox>(form, "tbNewPhone").Text = "+395";
                Field<TextBox>(form, "tbNewOwner").Text = "Carla";
                Call(form, "buttonAuthorizedPhone_Click", null, EventArgs.Empty);
                // The updated number moves to the end with its new owner: +393=Anna becomes
                // +395=Carla after +396.
                Assert.Equal("+391=Anna +392=Bea +396=Anna +395=Carla", pairs());

                // The selection is cleared first so that only +396 is selected when the Delete
                // button is pressed.
                numbers.SelectedItems.Clear();
                numbers.Items[3].Selected = true;   // Delete button on +396
                Answering(DialogResult.Yes, () => Call(form, "ButtonDeleteAuthorizedNumberClick", null, EventArgs.Empty));
                Assert.Equal("+391=Anna +392=Bea +395=Carla", pairs());
            }
        }

        [Fact]
        public void TheDevicePhoneIsStoredWithoutEitherPrefixAndEachStoredNumberIsShown()
        {
            using (RingManager_MainForm form = new RingManager_MainForm(""))
            {
                ModemSettings settings = Field<ModemSettings>(form, "modemSettings");
                settings.SwControllerVersion = "3.3.1";
                TextBox phone = Field<TextBox>(form, "tbModemPhone");
                // With firmware 3.3.1, "p0123" is stored as 0123, without its "p" prefix.
                phone.Text = "p0123";
                Call(form, "SaveInstallationData");
                Assert.Equal("0123", settings.ModemPhone);

                // A project of an older controller, with a number without '+', after one with '+'
                phone.Text = "+3900";
                settings.SwControllerVersion = "3.0.0";
                Call(form, "InitModemSettings");
                // Loading the settings replaces the +3900 typed in the box with the stored 0123.
                Assert.Equal("0123", phone.Text);
            }
        }

        [Fact]
        public void TheUserFormKeepsAGroupNamedInAnotherCaseAndRefusesAPrefixWithoutDigits()
        {
            PhoneBook pb = new PhoneBook();
            pb.AddGroup(new Group("staff"));
            User user = new User("+39555", "STAFF", "Anna", "Verdi", "", UserState.New, PhoneBook.MaxExpirationDate, true);
            pb.AddUser(user);
            ModemSettings settings = new ModemSettings();
            settings.SwControllerVersion = "3.3.1";
            using (UserForm form = new UserForm(user, pb, settings))
            {
                // Saving maps "STAFF" to the existing group "staff" instead of keeping the name as
                // typed.
                Call(form, "buttonSave_Click", null, EventArgs.Empty);
                Assert.Equal("staff", user.Group);
            }

            User added = new User("", "", "", "", "", UserState.New, DateTime.Now, false);
            using (UserForm form = new UserForm(added, pb, settings))
            {
                // "P" is a prefix with no digits after it.
                Field<TextBox>(form, "tbPhone").Text = "P";
                // Each error box is answered OK, so both leaving the phone box and saving run to
                // their end.
                Answering(DialogResult.OK, () =>
                {
                    Call(form, "tbPhone_Leave", null, EventArgs.Empty);
                    Call(form, "buttonSave_Click", null, EventArgs.Empty);
                });
                // The form does not end with OK, and the user's phone stays empty.
                Assert.NotEqual(DialogResult.OK, form.DialogResult);
                Assert.Equal("", added.Phone);
            }
        }

        [Fact]
        public void AFailedSettingsReadLeavesNoEmptySettingsToCompareWithTheProjects()
        {
            using (RingManager_MainForm form = new RingManager_MainForm(""))
            {
                // The link counts as open, but the controller was never probed, so the read throws
                typeof(RingManager_MainForm).GetField("bConnModemState", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, true);
                // The import handler is called directly with a null sender and null arguments, and
                // its error box is answered OK.
                Answering(DialogResult.OK, () => Call(form, "bgWorkerSerial_ImportSettings", null, null));
                // After the failed read, importedModemSettings stays null instead of holding empty
                // settings.
                Assert.Null(Field<ModemSettings>(form, "importedModemSettings"));
            }
        }
    }
}
