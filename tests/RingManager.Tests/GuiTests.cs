using System;
using System.Reflection;
using System.Windows.Forms;
using RingManagerCore;
using RingManagerGUI;
using Xunit;

namespace RingManager.Tests
{
    public class GuiTests
    {
        internal static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        [Fact]
        public void MainFormStartsAndShows()
        {
            using (RingManager_MainForm form = new RingManager_MainForm(""))
            {
                form.Show();
                Application.DoEvents();
                Assert.True(form.Visible);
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
                Field<ToolStripMenuItem>(form, "englishToolStripMenuItem").PerformClick();
                Assert.Equal("Phonebook", phonebook.Text);
                Field<ToolStripMenuItem>(form, "italianoToolStripMenuItem").PerformClick();
                Assert.Equal("Rubrica", phonebook.Text);
            }
        }

        static string ProductLabelText()
        {
            Type label = typeof(RingManager_MainForm).Assembly.GetType("RingManagerGUI.ProductLabel");
            return (string)label.GetProperty("managerSWName", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy).GetValue(null, null);
        }

        [Fact]
        public void RecycleBinRestoresTheCheckedUsersItLists()
        {
            PhoneBook pb = new PhoneBook();
            pb.AddUser(new User("+391", "default", "A", "B", "", UserState.New, PhoneBook.MaxExpirationDate, true));
            pb.AddUser(new User("+392", "default", "C", "D", "", UserState.New, PhoneBook.MaxExpirationDate, true));
            pb.RemoveUser(pb.getUserByPhone("+391"));
            using (RecycleBinForm form = new RecycleBinForm(pb, 1, 1))
            {
                form.Show();
                ListView users = Field<ListView>(form, "lvUsers");
                Assert.Single(users.Items);
                users.Items[0].Checked = true;
                Field<Button>(form, "btnRestoreUsers").PerformClick();
                Assert.True(form.Restored);
                Assert.Empty(users.Items);
            }
            Assert.Equal(UserState.New, pb.getUserByPhone("+391").UserState);
        }
    }
}
