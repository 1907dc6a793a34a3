/*
 * Keeps a start and an end DateTime for each weekday in two parallel seven-slot arrays, where
 * index 0 is Monday and index 6 is Sunday, matching the order of the localized names in weekdays.
 * The default constructor gives every day the span 00:00 to 23:59. Callers can then change one day
 * by index, all seven days, or Monday to Friday. The array constructor, the whole-array setters
 * and getters, and the properties keep the caller's arrays by reference rather than copying them.
 */
using System;
using System.Windows.Forms;

namespace RingManagerCore
{
    public class ScheduledTimeRanges
    {
        string[] weekdays;
        
        DateTime[] dtTimeStart;
        DateTime[] dtTimeEnd;

        public ScheduledTimeRanges() {
            weekdays = new string[7];

            weekdays[0] = RingDllRes.dayMonday;
            weekdays[1] = RingDllRes.dayTuesday;
            weekdays[2] = RingDllRes.dayWednesday;
            weekdays[3] = RingDllRes.dayThursday;
            weekdays[4] = RingDllRes.dayFriday;
            weekdays[5] = RingDllRes.daySaturday;
            weekdays[6] = RingDllRes.daySunday;

           
            dtTimeStart = new DateTime[7];
            dtTimeEnd = new DateTime[7];

            for (int i=0; i<7; i++) {
                // Only the time of day matters here; the date part is always
                // PhoneBook.MinExpirationDate, e.g. start 00:00 and end 23:59 on that date.
                dtTimeStart[i] = PhoneBook.MinExpirationDate.AddHours(0).AddMinutes(0);
                dtTimeEnd[i] = PhoneBook.MinExpirationDate.AddHours(23).AddMinutes(59);
            }
        }

        public ScheduledTimeRanges(DateTime[] dtTimeStart_set, DateTime[] dtTimeEnd_set) {
            weekdays = new string[7];

            weekdays[0] = RingDllRes.dayMonday;
            weekdays[1] = RingDllRes.dayTuesday;
            weekdays[2] = RingDllRes.dayWednesday;
            weekdays[3] = RingDllRes.dayThursday;
            weekdays[4] = RingDllRes.dayFriday;
            weekdays[5] = RingDllRes.daySaturday;
            weekdays[6] = RingDllRes.daySunday;
            
            dtTimeStart = new DateTime[7];
            // The new seven-slot array is replaced at once by the passed reference, so the
            // schedule shares the caller's array and takes on its length.
            dtTimeStart = dtTimeStart_set;

            dtTimeEnd = new DateTime[7];
            dtTimeEnd = dtTimeEnd_set;
        }

        public void set_time_range(int iWeekDayIndex, DateTime dtTimeStart_set, DateTime dtTimeEnd_set) {
            // An index outside 0..6 throws before either array is written, so start and end stay
            // paired; e.g. index 4 updates Friday.
            if (iWeekDayIndex >= 0 && iWeekDayIndex < 7) {
                dtTimeStart[iWeekDayIndex] = dtTimeStart_set;
                dtTimeEnd[iWeekDayIndex] = dtTimeEnd_set;
            }
            else
                throw new ArgumentOutOfRangeException("iWeekDayIndex", "The parameter must be between 0 and 6");
        }
       
        public void get_time_range(int iWeekDayIndex, out DateTime dtTimeStart_get, out DateTime dtTimeEnd_get) {
            if (iWeekDayIndex >= 0 && iWeekDayIndex < 7) {
                dtTimeStart_get = dtTimeStart[iWeekDayIndex];
                dtTimeEnd_get = dtTimeEnd[iWeekDayIndex];
            }
            else
                throw new ArgumentOutOfRangeException("iWeekDayIndex", "The parameter must be between 0 and 6");
        }

        /// <summary>
        /// Hands out the stored arrays themselves, so writing into them changes this schedule.
        /// </summary>
        public void get_time_range(out DateTime[] dtTimeSart_get, out DateTime[] dtTimeEnd_get) {
            dtTimeSart_get = dtTimeStart;
            dtTimeEnd_get = dtTimeEnd;
        }

        /// <summary>
        /// Callers must pass arrays of at least seven elements, because the per-index methods and
        /// the week setters index up to 6.
        /// </summary>
        public void set_time_range(DateTime[] dtTimeStart_set, DateTime[] dtTimeEnd_set) {
            dtTimeStart = dtTimeStart_set;
            dtTimeEnd = dtTimeEnd_set;

        }

        /// <summary>
        /// DateTime is a value type, so the seven slots hold independent copies that can later be
        /// changed one at a time.
        /// </summary>
        public void set_TimeRangeWeek(DateTime dtTimeStartSingle, DateTime dtTimeEndSingle) {
            for (int i=0; i<7; i++) {
                dtTimeStart[i] = dtTimeStartSingle;
                dtTimeEnd[i] = dtTimeEndSingle;
            }
        }

        public void set_TimeRangeWorkWeek(DateTime dtTimeStartSingle, DateTime dtTimeEndSingle) {
            for (int i=0; i<5; i++) {
                dtTimeStart[i] = dtTimeStartSingle;
                dtTimeEnd[i] = dtTimeEndSingle;
            }
            // Saturday and Sunday get MinExpirationDate as both start and end, which is a
            // zero-length range.
            for (int i=5; i<7; i++) {
                dtTimeStart[i] = PhoneBook.MinExpirationDate;
                dtTimeEnd[i] = PhoneBook.MinExpirationDate;
            }
        }

        /// <summary>
        /// Returns or replaces the array by reference, with no copy and no length check.
        /// </summary>
        public DateTime[] StartTimeArray {
            get { return dtTimeStart; }
            set { dtTimeStart = value; }
        }
        public DateTime[] EndTimeArray {
            get { return dtTimeEnd; }
            set { dtTimeEnd = value; }
        }
    }
}
