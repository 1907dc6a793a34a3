/*
 * Holds one scheduled open/close window tied to a device by a Guid, with planned times, recorded
 * times and two flags, all read and written through plain properties that do no checks or logic of
 * their own.
 */
using System;

namespace RingManagerCore
{
    public class ScheduledOpenings
    {
        private Guid uniqueID;
        private string name;
        /// <summary>
        /// Like uniqueID, deviceID and name, the scheduled times keep their language defaults
        /// (DateTime.MinValue, Guid.Empty, null) until a caller sets them.
        /// </summary>
        private DateTime scheduledOpenTime;
        private DateTime scheduledCloseTime;
        private bool openManagedFlag;
        private bool closeManagedFlag;
        private DateTime actualOpenTime;
        private DateTime actualCloseTime;
        private Guid deviceID;

        /// <summary>
        /// The flag assignments repeat the bool default of false, but the actual times are seeded
        /// from PhoneBook's MinExpirationDate and MaxExpirationDate, so a new instance does not
        /// hold DateTime.MinValue in them.
        /// </summary>
        public ScheduledOpenings()
        {
            openManagedFlag = false;
            closeManagedFlag = false;
            actualOpenTime = PhoneBook.MinExpirationDate;
            actualCloseTime = PhoneBook.MaxExpirationDate;
        }

        public Guid UniqueID
        {
            get
            {
                return uniqueID;
            }
            set
            {
                uniqueID = value;
            }
        }

        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }

        public DateTime ScheduledOpenTime
        {
            get
            {
                return scheduledOpenTime;
            }
            set
            {
                scheduledOpenTime = value;
            }
        }

        /// <summary>
        /// No setter compares the two scheduled times, so a close time earlier than the open time
        /// is stored as given.
        /// </summary>
        public DateTime ScheduledCloseTime
        {
            get
            {
                return scheduledCloseTime;
            }
            set
            {
                scheduledCloseTime = value;
            }
        }

        public bool OpenManagedFlag
        {
            get
            {
                return openManagedFlag;
            }
            set
            {
                openManagedFlag = value;
            }
        }

        public bool CloseManagedFlag
        {
            get
            {
                return closeManagedFlag;
            }
            set
            {
                closeManagedFlag = value;
            }
        }

        public DateTime ActualOpenTime
        {
            get
            {
                return actualOpenTime;
            }
            set
            {
                actualOpenTime = value;
            }
        }

        /// <summary>
        /// Reading this before it is assigned returns PhoneBook.MaxExpirationDate, the value the
        /// constructor put there.
        /// </summary>
        public DateTime ActualCloseTime
        {
            get
            {
                return actualCloseTime;
            }
            set
            {
                actualCloseTime = value;
            }
        }

        public Guid DeviceID
        {
            get
            {
                return deviceID;
            }
            set
            {
                deviceID = value;
            }
        }
    }
}
