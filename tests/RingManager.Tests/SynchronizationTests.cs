/*
 * Builds small project and device phone books, runs Synchronization's comparison over them, and
 * checks the actions, conflict flags and table rows it produces, then the phone book or settings
 * the merge builds from those actions. Helpers make a book with chosen groups, add users and then
 * force their state, and index a result table's rows by phone through the compare item in column
 * 4. Each test compares first, may then invert some items' actions, and only then merges, so the
 * merge reflects the actions left on the rows. Several tests share EveryCase, which puts each
 * project and device combination into one comparison.
 */
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using RingManagerCore;
using RingManagerCore.Synchronization;
using Xunit;
using Action = RingManagerCore.Synchronization.Action;

namespace RingManager.Tests
{
    public class SynchronizationTests
    {
        /// <summary>
        /// The state is set only after pb.AddUser, so the user the comparison reads carries the
        /// requested state whatever AddUser does with a New user; the user is returned so callers
        /// can edit or remove it.
        /// </summary>
        static User AddUser(PhoneBook pb, string phone, string group, UserState state)
        {
            User user = new User(phone, group, "Anna", "Rossi", "", UserState.New, PhoneBook.MaxExpirationDate, true);
            pb.AddUser(user);
            user.UserState = state;
            return user;
        }

        /// <summary>
        /// Every group in the list is reset to Unmodified, including any group the PhoneBook
        /// already holds, so group states raise no differences of their own.
        /// </summary>
        static PhoneBook Book(params string[] groups)
        {
            PhoneBook pb = new PhoneBook();
            foreach (string g in groups)
                pb.AddGroup(new Group(g));
            foreach (Group g in pb.GroupList)
                g.GroupState = GroupState.Unmodified;
            return pb;
        }

        /// <summary>
        /// Keys each row by the phone of its compare item in column 4, taking the local user and,
        /// when the row has none (a user only on the device or only in the file), the remote one.
        /// ToDictionary throws on a repeated phone, so a duplicated row fails the test at once.
        /// </summary>
        static Dictionary<string, DataRow> RowsByPhone(DataTable table)
        {
            return table.Rows.Cast<DataRow>().ToDictionary(r =>
            {
                CompareUserItem item = (CompareUserItem)r[4];
                return (item.LocalUsr ?? item.RemoteUser).Phone;
            });
        }

        /// <summary>
        /// Column 4 and "compareUser" are the same column, as the first test checks through the
        /// column names.
        /// </summary>
        static Action ActionOf(DataRow row)
        {
            return ((CompareUserItem)row["compareUser"]).SelectedAction;
        }

        // project: +1 New (not on device), +2 Unmodified, in "staff"; device: +2 moved to default, +3
        static CompareResult CompareWithDevice(out PhoneBook local)
        {
            local = Book("staff");
            AddUser(local, "+1", "staff", UserState.New);
            AddUser(local, "+2", "staff", UserState.Unmodified);
            PhoneBook device = Book("staff");
            // Same phone as the project's +2 but in another group, so the two sides differ while
            // the project copy stays Unmodified.
            device.AddUser(new User("+2", "default", PhoneBook.MaxExpirationDate, true));
            device.AddUser(new User("+3", "staff", PhoneBook.MaxExpirationDate, true));
            // SynchObjects decides each user's direction from which side changed.
            return new Synchronization().ComparePhoneBooks(local, device, Mode.SynchObjects);
        }

        [Fact]
        public void ComparePhoneBooksFillsTheTablesTheGridsBind()
        {
            PhoneBook local;
            CompareResult res = CompareWithDevice(out local);

            DataTable users = res.GetUserTable();
            // The order matters: other helpers and tests read the conflict flag at index 3 and the
            // compare item at index 4.
            Assert.Equal(new[] { "local", "action", "modem", "conflict", "compareUser" },
                users.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Dictionary<string, DataRow> rows = RowsByPhone(users);
            Assert.Equal(3, rows.Count);
            // The local cell shows the phone followed by surname and name; a user missing from the
            // device leaves the modem cell empty.
            Assert.Equal("+1 - Rossi Anna", rows["+1"]["local"]);
            Assert.Equal("", rows["+1"]["modem"]);
            Assert.Equal("+2", rows["+2"]["modem"]);
            Assert.IsAssignableFrom<Image>(rows["+1"]["action"]);
            // +1 is New in the project so it goes to the device; +2 is Unmodified locally so the
            // device's change wins; +3 exists only on the device, so it comes to the project.
            Assert.Equal(Action.ModifyModem, ActionOf(rows["+1"]));
            Assert.Equal(Action.ModifyLocal, ActionOf(rows["+2"]));
            Assert.Equal(Action.ModifyLocal, ActionOf(rows["+3"]));
            // No row is a conflict under SynchObjects here.
            Assert.All(rows.Values, r => Assert.False((bool)r[3]));

            DataTable groups = res.GetGroupTable();
            Assert.Equal("compareGroup", groups.Columns[4].ColumnName);
            // The group table lists default before staff although Book added only staff, and with
            // no group changed on either side each group is NoAction.
            Assert.Equal(new[] { "default", "staff" }, groups.Rows.Cast<DataRow>().Select(r => (string)r["local"]));
            Assert.All(groups.Rows.Cast<DataRow>(), r => Assert.Equal(Action.NoAction, ((CompareGroupItem)r[4]).SelectedAction));
        }

        [Fact]
        public void TheUsersOfARenamedGroupGoToTheDeviceInTheNewGroup()
        {
            PhoneBook local = Book("staff");
            AddUser(local, "+1", "staff", UserState.Unmodified);
            PhoneBook device = Book("staff");
            device.AddUser(new User("+1", "staff", PhoneBook.MaxExpirationDate, true));
            // The rename happens after the user was added, so the project user's group follows it
            // while the device still holds staff.
            local.RenameGroup("staff", "crew");

            CompareResult res = new Synchronization().ComparePhoneBooks(local, device, Mode.SynchObjects);
            Assert.Equal(Action.ModifyModem, ActionOf(RowsByPhone(res.GetUserTable())["+1"]));
            // The merge keeps the project's new group name for the user it sends to the device.
            Assert.Equal("crew", new Synchronization().GenerateMergedPhoneBook(res).getUserByPhone("+1").Group);
        }

        [Fact]
        public void MergedPhoneBookCarriesTheStatesCommitPhoneBookActsOn()
        {
            PhoneBook local;
            CompareResult res = CompareWithDevice(out local);
            ((CompareUserItem)RowsByPhone(res.GetUserTable())["+3"][4]).InvertAction();

            // +3 was inverted from ModifyLocal to ModifyModem above, so the merge marks that
            // device-only user CancelledFromUnmodified rather than bringing it in.
            PhoneBook merged = new Synchronization().GenerateMergedPhoneBook(res);

            Assert.Equal(UserState.New, merged.getUserByPhone("+1").UserState);
            User moved = merged.getUserByPhone("+2");
            Assert.Equal(UserState.Unmodified, moved.UserState);
            Assert.Equal("default", moved.Group);       // the device's group
            Assert.Equal("Anna", moved.Name);           // the project's name
            Assert.Equal(UserState.CancelledFromUnmodified, merged.getUserByPhone("+3").UserState);
            Assert.All(merged.GroupList, g => Assert.Equal(GroupState.Unmodified, g.GroupState));
            // The merge builds a separate book, so the project's +2 keeps its own group.
            Assert.Equal("staff", local.getUserByPhone("+2").Group);

            merged.CleanStates();
            // CleanStates removes the cancelled user.
            Assert.Null(merged.getUserByPhone("+3"));
        }

        [Fact]
        public void SettingsAreComparedAndMergedByTheirActions()
        {
            ModemSettings local = new ModemSettings { ModemPhone = "+39111", SMSanswer = true };
            ModemSettings device = new ModemSettings { ModemPhone = "+39222", SMSanswer = false };
            device.GprsData.APN = "web";
            Synchronization synch = new Synchronization();

            local.AnonimousAccessGroup.EnabledMonths = new bool[12];   // no month open, on both sides
            device.AnonimousAccessGroup.EnabledMonths = new bool[12];
            CompareSettingsResult res = synch.CompareSettings(local, device, Mode.ImportOverwriteModem);
            DataTable table = res.GetSettingsTable();
            // Ten settings rows; row 0 holds the setting name and the project's value, with the
            // device's value in the modem column.
            Assert.Equal(10, table.Rows.Count);
            Assert.Equal(new object[] { "RPP_NUMBER", "+39111" }, table.Rows[0].ItemArray.Take(2));
            Assert.Equal("+39222", table.Rows[0]["modem"]);
            // ImportOverwriteModem sends to the device only the three rows whose values were set
            // differently above (phone, SMS answer, APN); the other seven match and take NoAction.
            Assert.Equal(new[] { 0, 2, 6 }, Enumerable.Range(0, 10).Where(i => res.SelectedActions[i] == Action.ModifyModem));
            Assert.Equal(7, res.SelectedActions.Count(a => a == Action.NoAction));

            // Inverting row 0 takes the device's phone while the other rows keep the project's
            // values, so the merged settings mix both sides.
            res.InvertAction(0);
            ModemSettings merged = synch.GenerateMergedSettings(res);
            Assert.Equal("+39222", merged.ModemPhone);
            Assert.True(merged.SMSanswer);
            Assert.Equal("", merged.GprsData.APN);
            // The merge leaves the project's settings as they were.
            Assert.Equal("+39111", local.ModemPhone);
            merged.CommandDurationArray[0] = 9;
            merged.SetConnectionPINtype(0, 5);
            // Writing into the merged arrays leaves the project's entries at 2 and 100, so the
            // merged settings do not share these arrays with local.
            Assert.Equal(new[] { 2, 100 }, new[] { local.CommandDurationArray[0], local.ConnectionPINarray[0] });
        }

        // every case of the device comparison, in the project's states
        static CompareResult EveryCase(Mode mode)
        {
            // The device later holds +3, +5, +6 and +8 as plain users and +4 with the minimum
            // expiry; +1, +2 and +7 are absent there.
            PhoneBook local = Book();
            AddUser(local, "+1", "default", UserState.New);          // only in the project, added there
            AddUser(local, "+2", "default", UserState.Unmodified);   // only in the project, removed from the device
            AddUser(local, "+3", "default", UserState.Modified).Enabled = false;  // changed in the project
            AddUser(local, "+4", "default", UserState.Unmodified);   // changed on the device
            local.RemoveUser(AddUser(local, "+5", "default", UserState.Unmodified));  // removed from the project
            AddUser(local, "+6", "default", UserState.Unmodified);   // equal
            local.RemoveUser(AddUser(local, "+7", "default", UserState.New));         // removed, not on the device
            PhoneBook device = Book();
            foreach (string phone in new[] { "+3", "+5", "+6", "+8" })
                device.AddUser(new User(phone, "default", PhoneBook.MaxExpirationDate, true));
            // +4 differs from the project copy only in its expiry date.
            device.AddUser(new User("+4", "default", PhoneBook.MinExpirationDate, true));
            return new Synchronization().ComparePhoneBooks(local, device, mode);
        }

        static Dictionary<string, string> Actions(CompareResult res)
        {
            // Each value is the action name plus a trailing "!" when the row is flagged a
            // conflict, so one dictionary comparison checks both.
            return RowsByPhone(res.GetUserTable()).ToDictionary(p => p.Key,
                p => ActionOf(p.Value) + ((bool)p.Value["conflict"] ? "!" : ""));
        }

        [Fact]
        public void WhatTheDeviceCannotHoldDoesNotMakeADifference()
        {
            // the device keeps a user's expiry day without its time, and "-" for an empty setting
            PhoneBook local = Book();
            AddUser(local, "+1", "default", UserState.Unmodified);
            PhoneBook device = Book();
            // Only the time of day is dropped from the expiry, and the comparison still counts the
            // user as equal.
            device.AddUser(new User("+1", "default", PhoneBook.MaxExpirationDate.Date, true));
            Assert.Equal(Action.NoAction, ActionOf(RowsByPhone(new Synchronization().ComparePhoneBooks(local, device, Mode.SynchObjects).GetUserTable())["+1"]));
            ModemSettings deviceSettings = new ModemSettings();
            deviceSettings.GprsData.Username = "-";
            CompareSettingsResult settings = new Synchronization().CompareSettings(new ModemSettings(), deviceSettings, Mode.SynchObjects);
            // Settings row 7 stays NoAction when only the device's GPRS user name is "-".
            Assert.Equal(Action.NoAction, settings.SelectedActions[7]);
        }

        [Fact]
        public void MergeTakesTheSideThatChanged()
        {
            CompareResult res = EveryCase(Mode.SynchObjects);
            Dictionary<string, string> actions = Actions(res);

            Assert.Equal(new Dictionary<string, string> {
                { "+1", "ModifyModem" }, { "+2", "ModifyLocal" }, { "+3", "ModifyModem" }, { "+4", "ModifyLocal" },
                { "+5", "ModifyModem" }, { "+6", "NoAction" }, { "+8", "ModifyLocal" } }, actions);
            // +5 was removed from the project, so its row has no local user and RowsByPhone fell
            // back to the device copy.
            Assert.Null(((CompareUserItem)RowsByPhone(res.GetUserTable())["+5"][4]).LocalUsr);
        }

        [Fact]
        public void OverwriteLocalTakesTheDeviceAndFlagsLostProjectChanges()
        {
            CompareResult res = EveryCase(Mode.SynchObjects);
            // Re-decides the actions on the existing result with another mode, without comparing
            // again.
            res.EstablishPhoneBookAction(Mode.ImportOverwriteLocal);

            // Every difference is now taken from the device; the rows where a project change is
            // lost (+1 added, +3 modified, +5 removed) carry the conflict flag.
            Assert.Equal(new Dictionary<string, string> {
                { "+1", "ModifyLocal!" }, { "+2", "ModifyLocal" }, { "+3", "ModifyLocal!" }, { "+4", "ModifyLocal" },
                { "+5", "ModifyLocal!" }, { "+6", "NoAction" }, { "+8", "ModifyLocal" } }, Actions(res));
            PhoneBook merged = new Synchronization().GenerateMergedPhoneBook(res);
            // +1 was never on the device, so it drops out; +4 takes the device's expiry and +5
            // comes back Unmodified.
            Assert.Null(merged.getUserByPhone("+1"));
            Assert.Equal(PhoneBook.MinExpirationDate, merged.getUserByPhone("+4").ExpirationDate);
            Assert.Equal(UserState.Unmodified, merged.getUserByPhone("+5").UserState);
        }

        [Fact]
        public void OverwriteDeviceTakesTheProjectAndFlagsLostDeviceChanges()
        {
            CompareResult res = EveryCase(Mode.ImportOverwriteModem);

            // The mirror image: each difference goes to the device, and the rows that lose a
            // device-side change (+2 removed there, +4 changed there, +8 added there) are flagged.
            Assert.Equal(new Dictionary<string, string> {
                { "+1", "ModifyModem" }, { "+2", "ModifyModem!" }, { "+3", "ModifyModem" }, { "+4", "ModifyModem!" },
                { "+5", "ModifyModem" }, { "+6", "NoAction" }, { "+8", "ModifyModem!" } }, Actions(res));
            PhoneBook merged = new Synchronization().GenerateMergedPhoneBook(res);
            // The merged states mark +2 to be added again, +4 as modified and the device-only +8
            // as cancelled.
            Assert.Equal(UserState.New, merged.getUserByPhone("+2").UserState);
            Assert.Equal(UserState.Modified, merged.getUserByPhone("+4").UserState);
            Assert.Equal(UserState.CancelledFromUnmodified, merged.getUserByPhone("+8").UserState);
        }

        [Fact]
        public void AddingFromFileAddsNewItemsAndKeepsTheProjectOnConflicts()
        {
            PhoneBook local = Book("staff");
            AddUser(local, "+1", "staff", UserState.Unmodified);
            AddUser(local, "+2", "staff", UserState.Unmodified);
            PhoneBook file = new PhoneBook();
            file.AddGroup(new Group("staff"));
            file.AddGroup(new Group("guests"));
            AddUser(file, "+1", "staff", UserState.New);                   // equal
            AddUser(file, "+2", "staff", UserState.New).Name = "Bea";      // different
            AddUser(file, "+3", "guests", UserState.New);                  // new
            // The ref string is replaced by the groups that are new to the project, one " - name"
            // line each; staff already exists, so only guests is listed.
            string newGroups = "staff guests ";
            Synchronization synch = new Synchronization();

            // MODE_ADD compares the file against the project and fills the file tables rather than
            // the device ones.
            CompareResult res = synch.ComparePhoneBooksFromFile(local, file, Mode.MODE_ADD, ref newGroups);

            Assert.Equal(" - guests\n", newGroups);
            Dictionary<string, DataRow> rows = RowsByPhone(res.GetUserTableFile());
            Assert.Equal(3, rows.Count);
            // In file order: +1 equal, +2 different and +3 new; only the differing row is a
            // conflict, and it starts on ConflictAction.
            Assert.Equal(new[] { Action.NoAction, Action.ConflictAction, Action.PushAction }, rows.Values.Select(ActionOf).ToArray());
            Assert.Equal(new[] { Status.PYUE, Status.PYUD, Status.NYUD },
                rows.Values.Select(r => ((CompareUserItem)r[4]).UserStatus).ToArray());
            Assert.Equal(new[] { false, true, false }, rows.Values.Select(r => (bool)r["conflict"]));

            ((CompareUserItem)rows["+2"][4]).InvertActionFile();
            // Inverting the conflict takes the file's version of +2; the merge is a separate book,
            // so the project keeps its own +2 and gains no +3.
            PhoneBook merged = synch.GenerateMergedPhoneBookFromFile(res);
            Assert.Equal("Bea", merged.getUserByPhone("+2").Name);
            Assert.Equal("Anna", local.getUserByPhone("+2").Name);
            Assert.Equal(UserState.New, merged.getUserByPhone("+3").UserState);
            // The file's new group enters the merged book as New.
            Assert.Equal(GroupState.New, merged.getGroup("guests").GroupState);
            Assert.Null(local.getUserByPhone("+3"));
        }

        [Fact]
        public void AddingFromFileStopsAtTheGroupCapacity()
        {
            // The project holds two groups fewer than the maximum; with one more group added, the
            // merged count reaches the maximum, so the file has room for just one of its two new
            // groups.
            PhoneBook local = Book(Enumerable.Range(1, PhoneBook.MaxGroupNumberInPhonebook - 2).Select(i => "g" + i).ToArray());
            PhoneBook file = new PhoneBook();
            file.AddGroup(new Group("new1"));
            file.AddGroup(new Group("new2"));
            file.AddUser(new User("+9", "new2", PhoneBook.MaxExpirationDate, true));
            string newGroups = "";
            Synchronization synch = new Synchronization();

            CompareResult res = synch.ComparePhoneBooksFromFile(local, file, Mode.MODE_ADD, ref newGroups);

            // Rows follow the file's groups: the existing one takes NoAction, new1 is pushed and
            // new2 no longer fits.
            Assert.Equal(new[] { Action.NoAction, Action.PushAction, Action.MemoryFullAction },
                res.GetGroupTableFile().Rows.Cast<DataRow>().Select(r => ((CompareGroupItem)r["compareGroup"]).SelectedAction).ToArray());
            Assert.Equal(" - new1\n", newGroups);
            PhoneBook merged = synch.GenerateMergedPhoneBookFromFile(res);
            Assert.Equal(PhoneBook.MaxGroupNumberInPhonebook, merged.GroupCount);
            // +9's group was left out, so the merge places the user in default.
            Assert.Equal("default", merged.getUserByPhone("+9").Group);
        }

        [Fact]
        public void InvertingSwapsOnlyTheTwoSidesOfItsKind()
        {
            CompareResult res = EveryCase(Mode.SynchObjects);
            Dictionary<string, DataRow> rows = RowsByPhone(res.GetUserTable());
            CompareUserItem toDevice = rows["+1"][4] as CompareUserItem, equal = rows["+6"][4] as CompareUserItem;

            // InvertAction swaps ModifyModem and ModifyLocal and leaves NoAction as it is.
            toDevice.InvertAction();
            equal.InvertAction();
            Assert.Equal(Action.ModifyLocal, toDevice.SelectedAction);
            Assert.Equal(Action.NoAction, equal.SelectedAction);
            // Inverting a row marks it as a conflict.
            Assert.True((bool)RowsByPhone(res.GetUserTable())["+1"]["conflict"]);
            // The file inversion ignores a device action, and a second InvertAction returns to the
            // start.
            toDevice.InvertActionFile();
            Assert.Equal(Action.ModifyLocal, toDevice.SelectedAction);
            toDevice.InvertAction();
            Assert.Equal(Action.ModifyModem, toDevice.SelectedAction);

            PhoneBook local = Book();
            AddUser(local, "+1", "default", UserState.Unmodified);
            PhoneBook file = new PhoneBook();
            AddUser(file, "+1", "default", UserState.New).Surname = "Verdi";
            AddUser(file, "+2", "default", UserState.New);
            string newGroups = "";
            CompareResult fileRes = new Synchronization().ComparePhoneBooksFromFile(local, file, Mode.MODE_ADD, ref newGroups);
            rows = RowsByPhone(fileRes.GetUserTableFile());
            CompareUserItem conflict = rows["+1"][4] as CompareUserItem, pushed = rows["+2"][4] as CompareUserItem;
            // The file inversion swaps ConflictAction and PullAction but leaves PushAction, and
            // the device inversion leaves file actions alone.
            conflict.InvertActionFile();
            pushed.InvertActionFile();
            Assert.Equal(Action.PullAction, conflict.SelectedAction);
            Assert.Equal(Action.PushAction, pushed.SelectedAction);
            conflict.InvertAction();
            Assert.Equal(Action.PullAction, conflict.SelectedAction);
            conflict.InvertActionFile();
            Assert.Equal(Action.ConflictAction, conflict.SelectedAction);
        }
    }
}
