/*
 * Walks PhoneBook's bookkeeping of user and group states, which record what still has to reach the
 * device. The tests cover adding, modifying, removing and restoring, duplicates and unknown
 * groups, and removing a group whose users are moved. They also cover a CSV export read back by
 * import and the CSV writing of modem logs. Each test builds its own PhoneBook. Temporary files
 * are deleted once they are read.
 */
using System;
using System.IO;
using System.Linq;
using RingManagerCore;
using Xunit;

namespace RingManager.Tests
{
    public class PhoneBookTests
    {
        /// <summary>
        /// An enabled user in the New state, with the largest expiration date, in the given group.
        /// </summary>
        static User NewUser(string phone, string group)
        {
            return new User(phone, group, "Anna", "Rossi", "n", UserState.New, PhoneBook.MaxExpirationDate, true);
        }

        [Fact]
        public void UsersAreAddedModifiedRemovedAndRestored()
        {
            PhoneBook pb = new PhoneBook();
            pb.AddGroup(new Group("staff"));
            User user = NewUser("+39123", "staff");
            pb.AddUser(user);
            // Set to Unmodified as if already on the device, so that later changes show up as
            // Modified.
            user.UserState = UserState.Unmodified;

            // A copy carrying a new name. ModifyUser finds the stored user by phone and changes
            // that stored object.
            User changed = new User(user) { Name = "Bea" };
            pb.ModifyUser(changed);
            Assert.Equal("Bea", pb.getUserByPhone("+39123").Name);
            Assert.Equal(UserState.Unmodified, user.UserState);   // name only: not device data

            // Disabling counts as device data, so this change moves the stored user to Modified.
            changed.Enabled = false;
            pb.ModifyUser(changed);
            Assert.Equal(UserState.Modified, user.UserState);

            // A Modified user removed becomes CancelledFromModified, and restoring brings back
            // Modified. A second restore throws because the user is no longer cancelled.
            pb.RemoveUser(user);
            Assert.Equal(UserState.CancelledFromModified, user.UserState);
            pb.RestoreUser(user);
            Assert.Equal(UserState.Modified, user.UserState);
            Assert.Throws<PhoneBook.UserArgumentException>(() => pb.RestoreUser(user));
        }

        [Fact]
        public void DuplicateUserIsRefusedButACancelledOneIsReplaced()
        {
            PhoneBook pb = new PhoneBook();
            User user = NewUser("+39123", "default");
            pb.AddUser(user);
            // The same number while the first user is live is refused.
            Assert.Throws<PhoneBook.UserArgumentException>(() => pb.AddUser(NewUser("+39123", "default")));

            pb.RemoveUser(user);
            // Once cancelled, the same number is accepted and replaces the old entry. Single shows
            // it was not added next to it, and the state is Modified, not New.
            pb.AddUser(NewUser("+39123", "default"));
            Assert.Equal(UserState.Modified, pb.getUserByPhone("+39123").UserState);
            Assert.Single(pb.UserList);
        }

        [Fact]
        public void UserOfUnknownGroupGoesToTheDefaultGroup()
        {
            PhoneBook pb = new PhoneBook();
            User user = NewUser("+39123", "nowhere");
            // AddUser throws for the unknown group, yet the user has already been stored and moved
            // to the default group.
            Assert.Throws<PhoneBook.GroupArgumentException>(() => pb.AddUser(user));
            Assert.Equal(PhoneBook.DefaultGroupName, user.Group);
            Assert.Same(user, pb.getUserByPhone("+39123"));
        }

        [Fact]
        public void GroupsAreAddedRemovedAndRestoredAndTheirUsersMoved()
        {
            PhoneBook pb = new PhoneBook();
            Group staff = new Group("Staff");
            pb.AddGroup(staff);
            // Group names clash regardless of case, and user group "staff" finds group "Staff".
            Assert.Throws<PhoneBook.GroupArgumentException>(() => pb.AddGroup(new Group("STAFF")));
            User user = NewUser("+39123", "staff");
            pb.AddUser(user);
            user.UserState = UserState.Unmodified;
            User retired = NewUser("+39777", "staff");
            pb.AddUser(retired);
            // Changes the number of the second user. By the group removal its entry under the old
            // number is CancelledPermanently rather than moved.
            pb.ModifyUserPhone("+39777", "+39778");

            // A group never uploaded becomes CancelledFromNew. Its live user goes to the default
            // group and becomes Modified.
            pb.RemoveGroup(staff);
            Assert.Equal(GroupState.CancelledFromNew, staff.GroupState);
            Assert.Equal(PhoneBook.DefaultGroupName, user.Group);
            Assert.Equal(UserState.Modified, user.UserState);
            Assert.Equal(UserState.CancelledPermanently, retired.UserState);
            pb.RestoreGroup(staff);
            Assert.Equal(GroupState.New, staff.GroupState);

            // The default group cannot be removed, and modifying a group that is not present
            // throws.
            Assert.Throws<ArgumentException>(() => pb.RemoveGroup(pb.getGroup(PhoneBook.DefaultGroupName)));
            Assert.Throws<PhoneBook.GroupArgumentException>(() => pb.ModifyGroup(new Group("other")));

            // once uploaded, the retired number is gone
            pb.CleanStates();
            // CleanStates drops the CancelledPermanently entry, so the old number is no longer
            // found.
            Assert.Null(pb.getUserByPhone("+39777"));
        }

        [Fact]
        public void PhonebookCsvExportIsReadBackByImport()
        {
            PhoneBook pb = new PhoneBook();
            pb.AddGroup(new Group("staff"));
            // The seconds show that the full time of the expiration date survives the round trip.
            DateTime expiry = new DateTime(2030, 5, 6, 7, 8, 9);
            pb.AddUser(new User("+39123", "staff", "Anna", "Rossi", "gate", UserState.New, expiry, false));
            pb.AddUser(NewUser("+39456", "default"));
            pb.AddGroup(new Group("gone"));
            pb.RemoveGroup(pb.getGroup("gone"));
            pb.AddUser(NewUser("+39789", "default"));
            // A removed group and a removed user are set up so the export can be checked for
            // leaving them out.
            pb.RemoveUser(pb.getUserByPhone("+39789"));
            string file = Path.GetTempFileName();
            Assert.True(pb.SaveToCsvFile(file));

            PhoneBook imported = new PhoneBook();
            // An existing number stored Unmodified and disabled. Import overwrites it as enabled
            // and marks it Modified.
            imported.AddUser(new User("+39456", "default", "Anna", "Rossi", "", UserState.New, PhoneBook.MaxExpirationDate, false));
            imported.getUserByPhone("+39456").UserState = UserState.Unmodified;
            // The import has to skip the blank line and the one-field row.
            File.AppendAllText(file, "\n+39999\n");   // a blank line and a short row
            imported.ImportFromCSV(file);
            string text = File.ReadAllText(file);
            File.Delete(file);

            // Removed groups and users are not exported; the notes come back as they were.
            Assert.DoesNotContain("gone", text);
            Assert.True(imported.isGroupPresent("staff"));
            // Two users remain: +39123, and +39456 overwritten. The removed +39789 was not
            // exported, and +39999 was skipped.
            Assert.Equal(2, imported.UserCount);
            User user = imported.getUserByPhone("+39123");
            Assert.Equal(new[] { "Anna", "Rossi", "staff", "gate" }, new[] { user.Name, user.Surname, user.Group, user.Notes });
            Assert.Equal(expiry, user.ExpirationDate);
            Assert.False(user.Enabled);
            Assert.True(imported.getUserByPhone("+39456").Enabled);
            Assert.Equal(UserState.Modified, imported.getUserByPhone("+39456").UserState);   // to be uploaded
        }

        [Fact]
        public void LogsAreWrittenToCsvWithTheirTypes()
        {
            ModemLogList logs = new ModemLogList();
            logs.Add(new ModemLog(new DateTime(2026, 1, 2, 3, 4, 5), "+391234567890", "open", LogType.RingAccess));
            logs.Add(new ModemLog(new DateTime(2026, 1, 2, 3, 4, 6), "+391234567890", "open, please", LogType.SmsAccess));
            PhoneBook pb = new PhoneBook();
            pb.AddUser(new User("+391234567890", "default", "Anna", "Rossi", "", UserState.New, PhoneBook.MaxExpirationDate, true));
            // Fills each log's name from the user with the same phone.
            logs.PopulateLogsWithName(pb);
            string file = Path.GetTempFileName();
            Assert.True(logs.SaveToCSV(file));
            string[] lines = File.ReadAllLines(file);
            File.Delete(file);
            // Only the last two lines are compared. The date is written as DateTime's string form;
            // the phone is split into prefix, area and rest; and the name comes from the
            // phonebook.
            Assert.Equal(new DateTime(2026, 1, 2, 3, 4, 5) + ", +39 123 4567890, Anna Rossi, RingAccess, open", lines[lines.Length - 2]);
            // A message containing a comma is quoted, with no space after the separator before it.
            Assert.Equal(new DateTime(2026, 1, 2, 3, 4, 6) + ", +39 123 4567890, Anna Rossi, SmsAccess,\"open, please\"", lines.Last());
        }
    }
}
