/*
 * Drives the serial controller's device jobs against the StandIn fixture: probing, PIN and PUK,
 * clock, phonebook, settings, logs, compacting, formatting, reboot and the credit button. Most
 * tests check a job by reading its result back through the same controller. Through IClassFixture,
 * xUnit builds one StandIn for the whole class and passes it to each test's constructor. The tests
 * therefore share its port, its SerialModemController and whatever an earlier test left on the
 * device, so several of them read counts first or use phone numbers of their own. Dismissed closes
 * the controller's error boxes through Application.Idle, and Settle gives an answer that arrives
 * late time to come in.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using RingManagerCore;
using RingManagerCore.Synchronization;
using Xunit;

namespace RingManager.Tests
{
    // The serial controller's device jobs, called as the program calls them, against the device stand-in
    public class DeviceTests : IClassFixture<StandIn>
    {
        /// <summary>
        /// Shared by every test of this class through the class fixture, so the device state it
        /// holds carries over from one test to the next.
        /// </summary>
        readonly StandIn device;
        /// <summary>
        /// Taken from the fixture so that the tests here and StandIn act on one controller object.
        /// </summary>
        readonly SerialModemController modem;

        public DeviceTests(StandIn device)
        {
            this.device = device;
            modem = device.Modem;
        }

        /// <summary>
        /// The fourth argument is Enabled (the phonebook test reads it back as false when false is
        /// passed), so these users are enabled and never expire; only phone and group vary.
        /// </summary>
        static User NewUser(string phone, string group)
        {
            return new User(phone, group, PhoneBook.MaxExpirationDate, true);
        }

        // A command whose answer only the next draining command takes in: the program pauses too
        // (2 s after setting the clock) before it reads again.
        static void Settle()
        {
            Thread.Sleep(300);
        }

        // Runs a job that ends in the controller's error box, closes the box as the user would and
        // returns its caption (null when none opened).
        static string Dismissed(System.Action job)
        {
            string caption = null;
            // Idle fires while the error box's modal loop waits for input, so this runs while
            // job() is blocked inside the box; the box is recognised by the form class name
            // MessageBoxForm.
            EventHandler close = (s, e) =>
            {
                foreach (Form box in Application.OpenForms)
                    if (box.GetType().Name == "MessageBoxForm")
                    {
                        caption = box.Text;
                        box.Close();
                        // Closing the box changes OpenForms, so the loop stops rather than go on
                        // enumerating a changed collection.
                        break;
                    }
            };
            Application.Idle += close;
            try
            {
                job();
            }
            finally
            {
                // Removed in finally so that a job which throws doesn't leave the handler closing
                // boxes shown by later tests.
                Application.Idle -= close;
            }
            // Null when the job opened no box, which the compact test relies on.
            return caption;
        }

        [Fact]
        public void TheProbeFindsTheDeviceOnItsPortAndThePinOpensIt()
        {
            string tested = null, found;
            // Records the port that the controller reports while it probes, so the test can check
            // the probe actually tried the device's port.
            OnModemControllerEventHandler testing = (s, e) => tested = e.TestingPort;
            modem.TestingPort += testing;
            Assert.True(modem.AutoDetectPortAndConnect(device.Port, out found));
            modem.TestingPort -= testing;
            Assert.Equal(device.Port, found);
            Assert.Equal(device.Port, tested);
            // OpenConnection gives 1 for a PIN the device accepts and 0 for one it refuses, as the
            // next tests also show.
            Assert.Equal(1, modem.OpenConnection(StandIn.Pin));
        }

        [Fact]
        public void AWrongPinIsRefusedAndTheRightOneOpens()
        {
            Assert.Equal(0, modem.OpenConnection("99999"));
            Assert.Equal(1, modem.OpenConnection(StandIn.Pin));
        }

        [Fact]
        public void ThePukResetsAForgottenPinToTheDefault()
        {
            // Changes the device's PIN so that StandIn.Pin is refused afterwards and only the PUK
            // can reset it.
            Assert.True(modem.setSetting("PIN", "24680"));  // as the password window changes it
            Assert.Equal(0, modem.OpenConnection(StandIn.Pin));
            // A wrong PUK gives false and leaves the PIN as it was.
            Assert.False(modem.ResetPinThroughPuk("87654321"));
            Assert.True(modem.ResetPinThroughPuk(StandIn.Puk));
            // After a reset through the PUK, the device takes ModemSettings.defaultPin.
            Assert.Equal(1, modem.OpenConnection(ModemSettings.defaultPin));
        }

        [Fact]
        public void APortWithNoDeviceDoesNotOpenAndFailsTheProbe()
        {
            // A new controller on a port name that no device serves: Init throws IOException,
            // while the probe returns false instead of throwing.
            SerialModemController other = new SerialModemController();
            other.PortName = device.Port + "-none";
            Assert.Throws<IOException>(() => other.Init());
            Assert.False(other.TestRingPassepartout());
        }

        [Fact]
        public void TheSignalLevelIsTheBandOfTheDevicesRssi()
        {
            Assert.Equal(3, modem.ReadGsmSignalQuality());   // rssi 17 of 31
        }

        [Fact]
        public void TheClockSetIsTheClockRead()
        {
            // SetTime runs under de-DE, whose date separator is '.', so any use of the current
            // culture in formatting the date would show on the device; the old culture is put back
            // in finally so later work on this thread keeps it.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");   // '.' between the parts of a date
            try
            {
                modem.SetTime(new DateTime(2031, 2, 3, 4, 5, 6));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
            // The clock answer is taken in only by the next command that drains, so the test waits
            // before GetTime reads.
            Settle();
            // 2031-02-03 04:05:06 reads back as 31/02/03,04:05:06 or a little later; only the tens
            // digit of the seconds is checked, so a second or two passing during Settle still
            // matches.
            Assert.StartsWith("31/02/03,04:05:0", modem.GetTime());
        }

        [Fact]
        public void ThePhonebookWrittenIsThePhonebookRead()
        {
            PhoneBook local = new PhoneBook();
            Group staff = new Group("staff");
            // Only the times of day in these DateTimes matter: 08:00 to 18:30 on the work week,
            // 20:00 to 22:00 on day 1.
            staff.set_scheduled_time_WorkWeek(new DateTime(2000, 1, 1, 8, 0, 0), new DateTime(2000, 1, 1, 18, 30, 0));
            staff.set_scheduled_time_Week(1, new DateTime(2000, 1, 1, 20, 0, 0), new DateTime(2000, 1, 1, 22, 0, 0));
            // Switches off one month, so the read-back comparison also covers the months array.
            staff.EnabledMonths[7] = false;
            staff.PinGate = 2;
            staff.ExpirationDate = new DateTime(2030, 12, 31, 23, 59, 0);
            local.AddGroup(staff);
            local.AddUser(new User("+39333100", "staff", new DateTime(2030, 6, 30), false));
            local.AddUser(NewUser("+39333101", "default"));

            // The returned phonebook is what the device took: both users, in the order they were
            // added.
            PhoneBook committed = modem.CommitPhoneBook(local);
            Assert.Equal(new[] { "+39333100", "+39333101" }, committed.UserList.Select(u => u.Phone));
            // 2030-12-31 23:59 written as yy/MM/dd,HH:mm gives 30/12/31,23:59.
            device.WaitFor(0, "30/12/31,23:59");   // the group's expiry on a 24-hour clock

            PhoneBook read = modem.getPhonebook();
            // Groups are compared with IsEquivalent, which takes in the schedule, months, PIN gate
            // and expiry set above.
            Assert.True(read.getGroup("staff").IsEquivalent(staff));
            User user = read.getUserByPhone("+39333100");
            Assert.Equal("staff", user.Group);
            Assert.False(user.Enabled);
            Assert.Equal(new DateTime(2030, 6, 30), user.ExpirationDate);
            Assert.Equal("default", read.getUserByPhone("+39333101").Group);
        }

        [Fact]
        public void CountsAndSpaceFollowTheUsersAndGroupsAddedAndDeleted()
        {
            // Read first because the shared device still holds what other tests wrote, so each
            // check below is relative to these values.
            int users = modem.GetUserCount(), groups = modem.GetGroupCount(), space = modem.GetSpace(), deleted = modem.getDeletedUser();
            PhoneBook local = new PhoneBook();
            local.AddGroup(new Group("visitors"));
            User visitor = NewUser("+39333200", "visitors");
            local.AddUser(visitor);
            modem.CommitPhoneBook(local);
            Assert.Equal(users + 1, modem.GetUserCount());
            Assert.Equal(groups + 1, modem.GetGroupCount());
            // Space drops by one for the one user added; the new group takes none of it.
            Assert.Equal(space - 1, modem.GetSpace());

            local.RemoveUser(visitor);
            local.RemoveGroup(local.getGroup("visitors"));
            // Committing the phonebook with the user and group removed deletes them on the device.
            modem.CommitPhoneBook(local);
            PhoneBook read = modem.getPhonebook();
            Assert.Null(read.getUserByPhone("+39333200"));
            Assert.False(read.isGroupPresent("visitors"));
            Assert.Equal(users, modem.GetUserCount());
            Assert.Equal(groups, modem.GetGroupCount());
            // The deleted user is counted apart from the live users until compacting.
            Assert.Equal(deleted + 1, modem.getDeletedUser());
            Assert.Equal(space - 1, modem.GetSpace());   // a deleted user's place is freed by compacting
        }

        [Fact]
        public void CompactingFreesThePlacesOfDeletedUsersAndGroups()
        {
            PhoneBook local = new PhoneBook();
            local.AddGroup(new Group("temps"));
            User temp = NewUser("+39333300", "temps");
            local.AddUser(temp);
            modem.CommitPhoneBook(local);
            local.RemoveUser(temp);
            local.RemoveGroup(local.getGroup("temps"));
            modem.CommitPhoneBook(local);
            // Read after both deletions, so compacting should return exactly these deleted places
            // to space.
            int deleted = modem.getDeletedUser(), space = modem.GetSpace();
            Assert.True(deleted > 0 && modem.getDeletedGroups() > 0);

            string completed = null;
            // Keeps the action name of the completion event so the test can check that compacting
            // finished.
            OnModemActionCompleted done = (s, e) => completed = e.ActionName;
            modem.ModemActionCompleted += done;   // no step handler
            // Compacting must end without an error box; Dismissed would close any such box and
            // return its caption instead of null.
            Assert.Null(Dismissed(() => modem.Compact()));
            modem.ModemActionCompleted -= done;
            Assert.Equal(RingDllRes.compactTerminated, completed);
            Assert.Equal(0, modem.getDeletedUser());
            Assert.Equal(0, modem.getDeletedGroups());
            // For example, with 2 deleted users and a space of 40, space becomes 42; deleted
            // groups add nothing to space.
            Assert.Equal(space + deleted, modem.GetSpace());
        }

        [Fact]
        public void TheSettingsWrittenAreTheSettingsRead()
        {
            ModemSettings onDevice = modem.ReadSettings();
            // The fixture's device reports firmware 4.1.6 unless it is built with another version,
            // as the next test does.
            Assert.Equal("4.1.6", onDevice.SwControllerVersion);
            ModemSettings local = new ModemSettings(onDevice);
            local.ModemPhone = "+39333999";
            local.CommandDurationArray = new[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 };
            local.SMSanswer = !onDevice.SMSanswer;
            local.AuthorizedSmsPhoneNumber = new ArrayList { "+39111", "+39222" };
            local.AnonimousAccess = !onDevice.AnonimousAccess;
            local.AnonimousAccessGroup.set_scheduled_time_Week(new DateTime(2000, 1, 1, 7, 0, 0), new DateTime(2000, 1, 1, 19, 0, 0));
            local.GprsData.APN = "apn.example";
            local.GprsData.Username = "ring";
            local.GprsData.Password = "gate";

            // CompareSettings in ImportOverwriteModem mode gives the differences between local and
            // onDevice, and CommitChangedSettings writes those to the device.
            modem.CommitChangedSettings(new Synchronization().CompareSettings(local, onDevice, Mode.ImportOverwriteModem));

            ModemSettings read = modem.ReadSettings();
            Assert.Equal(local.ModemPhone, read.ModemPhone);
            Assert.Equal(local.CommandDurationArray, read.CommandDurationArray);
            Assert.Equal(local.SMSanswer, read.SMSanswer);
            Assert.Equal(local.AuthorizedSmsPhoneNumber, read.AuthorizedSmsPhoneNumber);
            Assert.Equal(local.AnonimousAccess, read.AnonimousAccess);
            Assert.True(read.AnonimousAccessGroup.IsEquivalent(local.AnonimousAccessGroup));
            // The GPRS fields are compared together, in the order APN, username, password.
            Assert.Equal(new[] { "apn.example", "ring", "gate" }, new[] { read.GprsData.APN, read.GprsData.Username, read.GprsData.Password });
        }

        [Fact]
        public void OlderFirmwareReadsItsSettingsInTwoBlocksAndKeepsALogNumber()
        {
            try
            {
                // A second device at firmware 3.2.0, disposed at the end, so the shared fixture's
                // device is left as it was.
                using (StandIn old = new StandIn("3.2.0"))
                {
                    ModemSettings onDevice = old.Modem.ReadSettings();
                    Assert.Equal("3.2.0", onDevice.SwControllerVersion);   // from the second block
                    ModemSettings local = new ModemSettings(onDevice);
                    // Raising LogNumber by 50 gives a value different from the one on the device,
                    // so reading it back shows that the write took place.
                    local.LogNumber = onDevice.LogNumber + 50;
                    old.Modem.CommitChangedSettings(new Synchronization().CompareSettings(local, onDevice, Mode.ImportOverwriteModem));
                    Assert.Equal(local.LogNumber, old.Modem.ReadSettings().LogNumber);
                }
            }
            finally
            {
                // Group.DefaultPin is static, so without this reset the old firmware's default
                // would carry over into the new groups of later tests.
                Group.DefaultPin = 0;   // a version below 4.0.0 changed every new group's default
            }
        }

        [Fact]
        public void ACallIsInAllLogsInTheListOfDaysAndInItsDay()
        {
            PhoneBook local = new PhoneBook();
            local.AddUser(NewUser("+39333400", "default"));
            // The user is committed before the call so that the device lets the caller in and logs
            // the access as OPEN.
            modem.CommitPhoneBook(local);
            device.Call("+39333400");

            ModemLogList all = new ModemLogList();
            modem.ImportLogs(all);
            // The last RingAccess entry is taken, since calls made by earlier tests are in the
            // shared device's logs too.
            ModemLog call = all.LogList.Last(l => l.LogType == LogType.RingAccess);
            Assert.Equal("+39333400", call.LogPhone);
            Assert.Equal("OPEN", call.Description);

            StringCollection days = new StringCollection();
            modem.ImportLogList(days);
            // Each day's file is named yyMMdd.log; for example, a call on 2031-02-03 is in
            // 310203.log.
            string day = call.LogDate.ToString("yyMMdd", CultureInfo.InvariantCulture);
            Assert.Contains(day + ".log", days.Cast<string>());
            ModemLogList ofDay = new ModemLogList();
            modem.ImportSelectedLogs(ofDay, new[] { day });
            Assert.Contains(ofDay.LogList, l => l.LogPhone == "+39333400" && l.LogDate == call.LogDate);
            // Every entry returned for that day falls on the call's date.
            Assert.All(ofDay.LogList, l => Assert.Equal(call.LogDate.Date, l.LogDate.Date));
        }

        [Fact]
        public void DeletedLogsAreGoneFromTheDevice()
        {
            device.Call("+39333401");
            modem.DeleteAllLogs();
            ModemLogList left = new ModemLogList();
            modem.ImportLogs(left);
            // The check covers only RingAccess entries, such as the call just made.
            Assert.DoesNotContain(left.LogList, l => l.LogType == LogType.RingAccess);
        }

        [Fact]
        public void FormatLeavesTheDefaultGroupAloneAndTheFactorySettings()
        {
            PhoneBook local = new PhoneBook();
            local.AddGroup(new Group("cleaners"));
            local.AddUser(NewUser("+39333500", "cleaners"));
            modem.CommitPhoneBook(local);
            // A setting moved away from its factory value, so that formatting can be seen to
            // restore it.
            Assert.True(modem.setSetting("SMS_ANSWER", "no"));

            // This formats the shared device, so tests that run after it find none of the users or
            // groups written earlier.
            modem.Reset();
            PhoneBook read = modem.getPhonebook();
            Assert.Empty(read.UserList);
            Assert.Equal(new[] { "default" }, read.GroupList.Select(g => g.GroupName));
            Assert.True(modem.ReadSettings().SMSanswer);
        }

        [Fact]
        public void RebootStepsThroughTheRestartAndReopens()
        {
            int steps = 0;
            OnModemActionStep step = (s, e) => steps++;
            modem.ModemActionStep += step;
            // Reboot restarts the device and reopens the link with the PIN it is given.
            modem.Reboot(StandIn.Pin);
            modem.ModemActionStep -= step;
            Assert.Equal(3, steps);   // OK, the module's start, completed
            // A count read after the reboot shows that the link is open again.
            Assert.True(modem.GetGroupCount() > 0);
        }

        [Fact]
        public void TheCreditButtonAsksTheDeviceAndTheCreditComesBackWithItsSettings()
        {
            using (RingManagerGUI.RingManager_MainForm form = new RingManagerGUI.RingManager_MainForm(""))
            {
                // The form's private controller and its connected flag are set by reflection, so
                // the button acts on the fixture's controller as if the user had connected.
                typeof(RingManagerGUI.RingManager_MainForm).GetField("modemController", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, modem);
                typeof(RingManagerGUI.RingManager_MainForm).GetField("bConnModemState", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, true);
                Assert.Equal(0m, modem.ReadSettings().ResidualCredit);
                // Invokes the private click handler directly, with a null sender.
                GuiTests.Call(form, "btnUpdateCredit_Click", null, EventArgs.Empty);
                Settle();
                // Any command that drains takes in the late credit answer, which is why one is
                // sent after the pause.
                modem.GetUserCount();
                // The device reports a credit of 10.00 once it has been asked.
                Assert.Equal(10.00m, modem.ReadSettings().ResidualCredit);
            }
        }

        [Fact]
        public void AGroupAndAUserTheDeviceRefusesAreLeftOutAndReported()
        {
            PhoneBook local = new PhoneBook();
            local.AddGroup(new Group("day;night"));   // the group window lets ';' through, the device's record cannot hold it
            local.AddUser(NewUser("+39333600", "day;night"));
            local.AddUser(NewUser("+39333601", "default"));
            PhoneBook committed = null;
            // The refusal ends in an error box captioned RingDllRes.error, which Dismissed closes;
            // the commit still returns a phonebook that leaves out the refused group and its user
            // but keeps the other user.
            Assert.Equal(RingDllRes.error, Dismissed(() => committed = modem.CommitPhoneBook(local)));
            Assert.False(committed.isGroupPresent("day;night"));
            Assert.Null(committed.getUserByPhone("+39333600"));
            Assert.NotNull(committed.getUserByPhone("+39333601"));
            // The refused user is not on the device either.
            Assert.Null(modem.getPhonebook().getUserByPhone("+39333600"));

            // a refused group with no users is reported too
            PhoneBook groupOnly = new PhoneBook();
            groupOnly.AddGroup(new Group("night;day"));
            Assert.Equal(RingDllRes.error, Dismissed(() => modem.CommitPhoneBook(groupOnly)));
        }
    }
}
