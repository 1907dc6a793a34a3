/*
 * Runs two File-menu jobs the way a user would, through the dialogs they open. The menu action
 * blocks inside a modal dialog, so each test starts a WinForms timer before the click. The timer's
 * Tick then runs on the dialog's message loop, and every 100 ms it answers whatever forms are
 * open. Private members are reached by name through GuiTests. After the form closes, the first
 * test checks the CSV file that was written. The second test checks that the phonebook and the
 * user list were left empty.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using RingManagerCore;
using RingManagerGUI;
using Xunit;

namespace RingManager.Tests
{
    public class MenuJobsTests
    {
        [Fact]
        public void FileMenuExportsThePhonebookToCsv()
        {
            string file = Path.Combine(Path.GetTempPath(), "phonebook-export.csv");
            // Removes any file left by an earlier run, so that only this export can satisfy the
            // final assertion; File.Delete does not throw when the file is absent.
            File.Delete(file);
            using (RingManager_MainForm form = new RingManager_MainForm(""))
            {
                form.Show();
                // One known user gives the export a row whose exact text the last assertion looks
                // for.
                GuiTests.Field<PhoneBook>(form, "phoneBook").AddUser(new User("+39555", "default", "Anna", "Verdi", "", UserState.New, PhoneBook.MaxExpirationDate, true));
                ToolStripMenuItem item = GuiTests.Field<ToolStripMenuItem>(form, "exportPhonebookToCsvToolStripMenuItem");
                // Checks that the item belongs to the File menu and does not just exist somewhere
                // on the form.
                Assert.Contains(item, GuiTests.Field<ToolStripMenuItem>(form, "fileToolStripMenuItem").DropDownItems.Cast<ToolStripItem>());
                // Types the file into the save dialog and presses Save, then closes the message that tells the export went well
                EventHandler answer = (s, e) =>
                {
                    // OpenForms is copied with ToList because closing a form while enumerating the
                    // live collection would change it mid-loop.
                    foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                        if (open.GetType().Name == "MessageBoxForm")
                            open.Close();
                        else if (open != form)
                        {
                            // The save dialog's file-name box is its combo box that is still
                            // empty. Setting its Text and pressing Save writes to the temp path,
                            // and a later tick closes the confirmation message box.
                            open.Controls.OfType<ComboBox>().First(c => c.Text == "").Text = file;
                            open.Controls.OfType<Button>().First(b => b.Text == "Save").PerformClick();
                        }
                };
                // The using block disposes the timer once PerformClick returns, which happens only
                // after every dialog has closed, so no tick reaches a later test.
                using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer())
                {
                    timer.Interval = 100;
                    timer.Tick += answer;
                    timer.Start();
                    item.PerformClick();
                }
            }
            // The row reads name, surname, phone, group, each separated by a comma and a space.
            Assert.Contains("Anna, Verdi, +39555, default", File.ReadAllText(file));
            File.Delete(file);
        }

        [Fact]
        public void ReplacingThePhonebookFromAFileAndCancellingTheFileShowsItCleared()
        {
            using (RingManager_MainForm form = new RingManager_MainForm(""))
            {
                form.Show();
                GuiTests.Field<PhoneBook>(form, "phoneBook").AddUser(new User("+39555", "default", "Anna", "Verdi", "", UserState.New, PhoneBook.MaxExpirationDate, true));
                // Fills the list control first, so the emptiness asserted at the end comes from
                // the import and not from a list that was never filled.
                form.PopulateUserListControl();
                // Marks the project as having unsaved changes, so the handler asks about saving.
                // This is the second No the timer gives.
                typeof(RingManager_MainForm).GetField("bRingFileModified", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, true);
                // No to adding (so replacing), No to saving, then Cancel in the file dialog
                EventHandler answer = (s, e) =>
                {
                    foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                        if (open.GetType().Name == "MessageBoxForm")
                            open.DialogResult = DialogResult.No;
                        else if (open != form)
                            open.Controls.OfType<Button>().First(b => b.Text == "Cancel").PerformClick();
                };
                using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer())
                {
                    timer.Interval = 100;
                    timer.Tick += answer;
                    timer.Start();
                    // Calls the click handler directly with a null sender instead of clicking a
                    // menu item.
                    GuiTests.Call(form, "importPhonebookFromCsvExcelToolStripMenuItem_Click", null, EventArgs.Empty);
                }
                // Replacing clears the phonebook before the file is chosen, so cancelling the file
                // dialog leaves it empty, and the list shows the same.
                Assert.Equal(0, GuiTests.Field<PhoneBook>(form, "phoneBook").UserCount);
                Assert.Empty(GuiTests.Field<BinaryComponents.SuperList.ListControl>(form, "listControlUsers").Items);
            }
        }
    }
}
