/*
 * Saves a phonebook and modem settings to an XML project file with XML_modem_interface and opens
 * it into new objects. It sets a value off its default in each area, such as group months and
 * schedule, user fields and state, and modem settings, and checks that each comes back unchanged.
 */
using System;
using System.IO;
using RingManagerCore;
using RingManagerGUI;
using Xunit;

namespace RingManager.Tests
{
    public class ProjectFileTests
    {
        [Fact]
        public void SavedProjectOpensAsItWasSaved()
        {
            PhoneBook pb = new PhoneBook();
            Group staff = new Group("staff");
            staff.EnabledMonths[3] = false;
            // A schedule differing from the default, so that IsEquivalent compares it after
            // opening.
            staff.set_scheduled_time_range(1, 2, new DateTime(1, 1, 1, 8, 30, 0), new DateTime(1, 1, 1, 17, 0, 0));
            pb.AddGroup(staff);
            // Unmodified shows the stored state is kept, not reset to New on import.
            staff.GroupState = GroupState.Unmodified;
            pb.AddUser(new User("+39123", "staff", "Anna", "Rossi", "gate", UserState.New, new DateTime(2030, 1, 2), false));
            // The removed user is still saved, with its cancelled state.
            pb.RemoveUser(pb.getUserByPhone("+39123"));
            ModemSettings settings = new ModemSettings();
            settings.CommandDurationArray[4] = 9;
            settings.AddAuthorizedPhone("+39777", "Owner");
            settings.ModemPhone = "+39555";
            settings.GprsData.APN = "apn.example";
            settings.AnonimousAccessGroup.PinGate = 2;
            string file = Path.GetTempFileName();

            new XML_modem_interface().Export(pb, settings, file);
            PhoneBook opened = new PhoneBook();
            ModemSettings openedSettings;
            new XML_modem_interface().Import(opened, out openedSettings, file);
            File.Delete(file);

            Group group = opened.getGroup("staff");
            Assert.Equal(GroupState.Unmodified, group.GroupState);
            Assert.False(group.EnabledMonths[3]);
            Assert.True(group.IsEquivalent(staff));
            // Two groups: staff and the default group.
            Assert.Equal(2, opened.GroupCount);
            User user = opened.getUserByPhone("+39123");
            Assert.Equal(UserState.CancelledFromNew, user.UserState);
            Assert.Equal(new object[] { "staff", "Anna", "Rossi", "gate", new DateTime(2030, 1, 2), false },
                new object[] { user.Group, user.Name, user.Surname, user.Notes, user.ExpirationDate, user.Enabled });
            // All durations are compared, including element 4 set to 9.
            Assert.Equal(settings.CommandDurationArray, openedSettings.CommandDurationArray);
            Assert.Equal("+39777", openedSettings.AuthorizedSmsPhoneNumber[0]);
            Assert.Equal("+39555", openedSettings.ModemPhone);
            Assert.Equal("apn.example", openedSettings.GprsData.APN);
            Assert.Equal(2, openedSettings.AnonimousAccessGroup.PinGate);
        }
    }
}
