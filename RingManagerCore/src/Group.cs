using System;
using System.Text;

namespace RingManagerCore
{
	/// <summary>
	/// Group represents a group in the context of the RING system.
	/// </summary>
	public class Group : IComparable
	{
		string strGroupName;				// Group's name
		DateTime dtExpirationDate;			// Expiration date for this group
		DateTime dtActivationDate;			// Activation date for this group

		ScheduledTimeRanges[] schedTimeRange;
		bool[] monthArray;
		int iPinGate;
		bool bEnabled;
		GroupState groupState;
		Guid uniqueID;
		string strNotes;
		string synchroCommand;
		SynchroStateStatus synchroState;
		DateTime synchroCommandDate;
		bool synchroCommandGprsFlag;
		static int defaultPin = 0;
		bool bToBeActivated;

		static bool bSecure=false;

		static int iInstanceNumber=0;
		/// <summary>
		/// Construct a group with default parameters
		/// </summary>
		public Group()
		{
			// The default name embeds a static counter shared by all instances, so each
			// parameterless group gets a distinct name within one process run; the counter is not
			// thread-safe and restarts at zero on each run.
			strGroupName = string.Format(RingDllRes.grpDefName,iInstanceNumber.ToString());
			strGroupName = strGroupName.ToLower();
			iInstanceNumber++;
				// Construct an array of ScheduledTimeRange
			schedTimeRange = new ScheduledTimeRanges[4];
			// Only interval 0 exists by default; intervals 1 to 3 stay null until a setter creates
			// them, and every reader must tolerate null entries.
			schedTimeRange[0] = new ScheduledTimeRanges();
				// Construct an array of enable/disable flags for each month
			monthArray = new bool[12];
			monthArray[0]=true;
			monthArray[1]=true;
			monthArray[2]=true;
			monthArray[3]=true;
			monthArray[4]=true;
			monthArray[5]=true;
			monthArray[6]=true;
			monthArray[7]=true;
			monthArray[8]=true;
			monthArray[9]=true;
			monthArray[10]=true;
			monthArray[11]=true;
			// Activation is set to the minimum date and expiration to the maximum, so a default
			// group is never expired or pending by date.
			dtExpirationDate = PhoneBook.MaxExpirationDate;
			dtActivationDate = PhoneBook.MinExpirationDate;
			iPinGate = DefaultPin;
			bEnabled = true;
			groupState = GroupState.New;
			strNotes = "";
			synchroState = SynchroStateStatus.AlignedWithRemote;
			synchroCommand = "";
			// The maximum date here stands for no pending synchro command.
			synchroCommandDate = PhoneBook.MaxExpirationDate;
			synchroCommandGprsFlag = false;
			bToBeActivated = false;
		}

		/// <summary>
		/// Construct a group with a specific name, a default expiration day, and a default pin gate
		/// </summary>
		/// <param name="strName">Group's name</param>
		public Group(string strName)
		{
			// Names are kept lower-case everywhere they are assigned, which matches the
			// case-insensitive comparison in CompareTo. A null name throws here.
			strGroupName = strName.ToLower();
				// Construct an array of ScheduledTimeRange
			schedTimeRange = new ScheduledTimeRanges[4];
			schedTimeRange[0] = new ScheduledTimeRanges();
				// Construct an array of enable/disable flags for each month
			monthArray = new bool[12];
			monthArray[0]=true;
			monthArray[1]=true;
			monthArray[2]=true;
			monthArray[3]=true;
			monthArray[4]=true;
			monthArray[5]=true;
			monthArray[6]=true;
			monthArray[7]=true;
			monthArray[8]=true;
			monthArray[9]=true;
			monthArray[10]=true;
			monthArray[11]=true;
			dtExpirationDate = PhoneBook.MaxExpirationDate;
			dtActivationDate = PhoneBook.MinExpirationDate;
			iPinGate = DefaultPin;
			bEnabled = true;
			groupState = GroupState.New;
			strNotes = "";
			synchroState = SynchroStateStatus.AlignedWithRemote;
			synchroCommand = "";
			synchroCommandDate = PhoneBook.MaxExpirationDate;
			synchroCommandGprsFlag = false;
			bToBeActivated = false;
		}
	
		/// <summary>
		/// Construct a group as a copy of an other group
		/// </summary>
		/// <param name="grp">Group instance to copy</param>
		public Group(Group grp)
		{
			strGroupName = grp.strGroupName;
			dtExpirationDate = grp.dtExpirationDate;
			dtActivationDate = grp.dtActivationDate;
			strNotes = grp.strNotes;
			monthArray = new bool[12];
			// The month flags are copied into a new array so later edits to either group's months
			// do not affect the other.
			grp.EnabledMonths.CopyTo(monthArray,0);
			iPinGate = grp.iPinGate;

			schedTimeRange = new ScheduledTimeRanges[4];
			System.DateTime[] start, end, startNew, endNew;
			// Each interval's 7 day times are copied into fresh arrays; intervals that are null in
			// the source stay null in the copy, keeping the same set of used slots.
			for(int i=0; i<4; i++)
			{
				startNew = new System.DateTime[7];
				endNew = new System.DateTime[7];
				// This overload throws for indexes outside 0 to 3 and yields null arrays for an
				// empty slot, which the null checks below rely on.
				grp.get_scheduled_time(i, out start, out end);
				if (start != null)
					start.CopyTo(startNew,0);
				else
					startNew=null;
				if (end != null)
					end.CopyTo(endNew,0);
				else
					endNew=null;
				if (startNew!=null && endNew!=null)
					schedTimeRange[i] = new ScheduledTimeRanges(startNew, endNew);
			}
			bEnabled = grp.bEnabled;
			groupState = grp.groupState;
			synchroState = grp.SynchroState;
			synchroCommand=grp.SynchroCommand;
			synchroCommandDate = grp.SynchroCommandDate;
			synchroCommandGprsFlag = grp.SynchroCommandGprsFlag;
			this.bToBeActivated = grp.ToBeActivated;
		}

		/// <summary>
		/// Construct a group with the specifed name,exp and time range, pin gate parameters
		/// </summary>
		/// <param name="strGroupName_set">Name of the group</param>
		/// <param name="dtExpirationDate_set">Expiration day</param>
		/// <param name="dtWeekTimeRangeStart">Array containing start time for each day of the week</param>
		/// <param name="dtWeekTimeRangeEnd">Array containing end time for each day of the week</param>
		/// <param name="iPinGate_set">Pin gate for this group</param>
		/// <param name="bEnabled_set">Boolean enabling/disabling the group</param>
		public Group(string strGroupName_set, System.DateTime dtExpirationDate_set, 
			System.DateTime[] dtWeekTimeRangeStart, System.DateTime[] dtWeekTimeRangeEnd,
			bool[] enabledMonths, int iPinGate_set, bool bEnabled_set)
		{
			strGroupName = strGroupName_set.ToLower(); 
			dtExpirationDate = dtExpirationDate_set;
			dtActivationDate = PhoneBook.MinExpirationDate;
			strNotes="";
			// The month array is stored by reference, not copied, so the caller's array and this
			// group share state. It is expected to hold 12 entries, as every renderer indexes 0 to
			// 11.
			monthArray = enabledMonths;
			iPinGate = iPinGate_set;
			schedTimeRange = new ScheduledTimeRanges[4];
			// Both arrays must hold exactly 7 entries, one per week day with Monday at index 0; a
			// null array throws a NullReferenceException rather than this message.
			if (dtWeekTimeRangeStart.Length!=7)
				throw new System.Exception("The array of start time range must contain 7 elements, one per week day");
			if (dtWeekTimeRangeEnd.Length!=7)
				throw new System.Exception("The array of end time range must contain 7 elements, one per week day");
			schedTimeRange[0] = new ScheduledTimeRanges(dtWeekTimeRangeStart, dtWeekTimeRangeEnd);
			bEnabled = bEnabled_set;
			groupState = GroupState.New;
			synchroState = SynchroStateStatus.AlignedWithRemote;
			synchroCommand = "";
			synchroCommandDate = PhoneBook.MaxExpirationDate;
			synchroCommandGprsFlag = false;
			bToBeActivated = false;
		}

		/// <summary>
		/// Cosntruct a group with the specified name, exp and time range, pin gate parameters
		/// </summary>
		/// <param name="strGroupName_set">Name of the group</param>
		/// <param name="dtExpirationDate_set">Expiration day</param>
		/// <param name="dtWeekTimeRangeStart">Array containing start time for each day of the week</param>
		/// <param name="dtWeekTimeRangeEnd">Array containing end time for each day of the week</param>
		/// <param name="iPinGate_set">Pin gate for this group</param>
		/// <param name="bEnabled_set">Boolean enabling/disabling the group</param>
		/// <param name="dtActivationDate_set">ActivationTime</param>
		/// <param name="strNotes_set">Notes of the group</param>
		public Group(string strGroupName_set, System.DateTime dtExpirationDate_set, 
			System.DateTime[] dtWeekTimeRangeStart, System.DateTime[] dtWeekTimeRangeEnd,
			bool[] enabledMonths, int iPinGate_set, bool bEnabled_set, 
			System.DateTime dtActivationDate_set, string strNotes_set)
		{
			strGroupName = strGroupName_set.ToLower(); 
			dtExpirationDate = dtExpirationDate_set;
			dtActivationDate = dtActivationDate_set;
			strNotes = strNotes_set;
			monthArray = enabledMonths;
			iPinGate = iPinGate_set;
			schedTimeRange = new ScheduledTimeRanges[4];
			if (dtWeekTimeRangeStart.Length!=7)
				throw new System.Exception("The array of start time range must contain 7 elements, one per week day");
			if (dtWeekTimeRangeEnd.Length!=7)
				throw new System.Exception("The array of end time range must contain 7 elements, one per week day");
			schedTimeRange[0] = new ScheduledTimeRanges(dtWeekTimeRangeStart, dtWeekTimeRangeEnd);
			bEnabled = bEnabled_set;
			groupState = GroupState.New;
			synchroState = SynchroStateStatus.AlignedWithRemote;
			synchroCommand = "";
			synchroCommandDate = PhoneBook.MaxExpirationDate;
			synchroCommandGprsFlag = false;
			bToBeActivated = false;
		}

		#region modifying time limits
		#region setting of SchedueledTimeRange entries

		/// <summary>
		/// Set the scheduled time limits for the specified week day.
		/// The operator creates a singed scheduled time range in case there is none
		/// </summary>
		/// <param name="iWeekDayIndex">Week day index</param>
		/// <param name="dtTimeStart_set">Starting time set</param>
		/// <param name="dtTimeEnd_set">Ending time set</param>
		public void set_scheduled_time_range(int iWeekDayIndex, 
			System.DateTime dtTimeStart_set, System.DateTime dtTimeEnd_set)
		{
			// Operates on interval 0 only; it assumes slot 0 is not null, which holds after
			// construction unless TimeRange or TimeRanges later cleared it.
			schedTimeRange[0].set_time_range(iWeekDayIndex, dtTimeStart_set, dtTimeEnd_set);
		}
	
		/// <summary>
		/// Set the scheduled time limits for the specified scheduling interval
		/// and the specified week day.
		/// The operator creates a singed scheduled time range in case there is none
		/// </summary>
		/// <param name="intervalIndex">Interval index</param>
		/// <param name="iWeekDayIndex">Week day index</param>
		/// <param name="dtTimeStart_set">Starting time set</param>
		/// <param name="dtTimeEnd_set">Ending time set</param>
		public void set_scheduled_time_range(int intervalIndex, int iWeekDayIndex, 
			System.DateTime dtTimeStart_set, System.DateTime dtTimeEnd_set)
		{
			// Indexes outside 0 to 3 are ignored silently here, unlike get_scheduled_time, which
			// throws.
			if (intervalIndex >=0 && intervalIndex<=3)
			{
				// Setting a time for an empty interval creates it first, so this call can enlarge
				// the set of used intervals.
				if (schedTimeRange[intervalIndex]==null)
					schedTimeRange[intervalIndex] = new ScheduledTimeRanges();
				schedTimeRange[intervalIndex].set_time_range(iWeekDayIndex, dtTimeStart_set, dtTimeEnd_set);
			}
		}
	
		/// <summary>
		/// Set the scheduled time limits for every day, from Monday to Sunday
		/// </summary>
		/// <param name="dtTimeStart_set">Starting time set</param>
		/// <param name="dtTimeEnd_set">Ending time set</param>
		public void set_scheduled_time_Week(System.DateTime dtTimeStart_set, System.DateTime dtTimeEnd_set)
		{
			schedTimeRange[0].set_TimeRangeWeek(dtTimeStart_set, dtTimeEnd_set);
		}
	
		/// <summary>
		/// Set the scheduled time limits for the specified scheduling interval
		/// for every day, from Monday to Sunday
		/// </summary>
		/// <param name="intervalIndex">Interval index</param>
		/// <param name="dtTimeStart_set">Starting time set</param>
		/// <param name="dtTimeEnd_set">Ending time set</param>
		public void set_scheduled_time_Week(int intervalIndex, 
			System.DateTime dtTimeStart_set, System.DateTime dtTimeEnd_set)
		{
			if (intervalIndex >=0 && intervalIndex<=3)
			{
				if (schedTimeRange[intervalIndex]==null)
					schedTimeRange[intervalIndex] = new ScheduledTimeRanges();
				schedTimeRange[intervalIndex].set_TimeRangeWeek(dtTimeStart_set, dtTimeEnd_set);
			}
		}
	
		/// <summary>
		/// Set the scheduled time limits for every working day, from Monday to Friday
		/// </summary>
		/// <param name="dtTimeStart_set">Starting time set</param>
		/// <param name="dtTimeEnd_set">Ending time set</param>
		public void set_scheduled_time_WorkWeek(System.DateTime dtTimeStart_set, System.DateTime dtTimeEnd_set)
		{
			schedTimeRange[0].set_TimeRangeWorkWeek(dtTimeStart_set, dtTimeEnd_set);
		}
	
		/// <summary>
		/// Set the scheduled time limits for the specified scheduling interval
		/// for every working day, from Monday to Friday
		/// </summary>
		/// <param name="intervalIndex">Interval index</param>
		/// <param name="dtTimeStart_set">Starting time set</param>
		/// <param name="dtTimeEnd_set">Ending time set</param>
		public void set_scheduled_time_WorkWeek(int intervalIndex, 
			System.DateTime dtTimeStart_set, System.DateTime dtTimeEnd_set)
		{
			if (intervalIndex >=0 && intervalIndex<=3)
			{
				if (schedTimeRange[intervalIndex]==null)
					schedTimeRange[intervalIndex] = new ScheduledTimeRanges();
				schedTimeRange[intervalIndex].set_TimeRangeWorkWeek(dtTimeStart_set, dtTimeEnd_set);
			}
		}
		#endregion setting of SchedueledTimeRange entries

		#region retrieving of SchedueledTimeRange entries
		/// <summary>
		/// Retrieve the scheduled time limits for every day, from Monday to Sunday
		/// </summary>
		/// <param name="dtTimeStart_get">Starting time get</param>
		/// <param name="dtTimeEnd_get">Ending time get</param>
		public void get_scheduled_time(out System.DateTime[] dtTimeStart_get, out System.DateTime[] dtTimeEnd_get)
		{
			schedTimeRange[0].get_time_range(out dtTimeStart_get, out dtTimeEnd_get);
		}
	
		/// <summary>
		/// Retreive the scheduled time limits for the specified scheduling interval
		/// and for every day, from Monday to Sunday
		/// </summary>
		/// <param name="intervalIndex">Interval index</param>
		/// <param name="dtTimeStart_get">Starting time get</param>
		/// <param name="dtTimeEnd_get">Ending time get</param>
		public void get_scheduled_time(int intervalIndex, out System.DateTime[] dtTimeStart_get, out System.DateTime[] dtTimeEnd_get)
		{
			// Out-of-range indexes throw; an empty slot in range returns both arrays as null
			// instead.
			if (intervalIndex >=0 && intervalIndex<=3)
			{
				if (schedTimeRange[intervalIndex]!=null)
					schedTimeRange[intervalIndex].get_time_range(out dtTimeStart_get, out dtTimeEnd_get);
				else
				{
					dtTimeStart_get = null;
					dtTimeEnd_get = null;
				}
			}
			else
				throw new IndexOutOfRangeException("The parameter intervalIndex has to be in the interval [0-3]");
		}
		#endregion retrieving of SchedueledTimeRange entries

		#region setting of all SchedueledTimeRange entries
		/// <summary>
		/// Set all the scheduled time limits for every day, from Monday to Sunday
		/// </summary>
		/// <param name="dtTimeStart_set">Starting time set</param>
		/// <param name="dtTimeEnd_set">Ending time set</param>
		public void set_scheduled_time(System.DateTime[] dtTimeStart_set, System.DateTime[] dtTimeEnd_set)
		{
			schedTimeRange[0].set_time_range(dtTimeStart_set, dtTimeEnd_set);
		}
	
		/// <summary>
		/// Set all the scheduled time limits for the specified scheduling interval
		/// and for every day, from Monday to Sunday
		/// </summary>
		/// <param name="intervalIndex">Interval index</param>
		/// <param name="dtTimeStart_set">Starting time set</param>
		/// <param name="dtTimeEnd_set">Ending time set</param>
		public void set_scheduled_time(int intervalIndex, 
			System.DateTime[] dtTimeStart_set, System.DateTime[] dtTimeEnd_set)
		{
			if (intervalIndex >=0 && intervalIndex<=3)
			{
				// Passing null for either array on an existing interval deletes it; on an empty
				// slot nothing is created.
				if (schedTimeRange[intervalIndex]==null)
				{
					if (dtTimeEnd_set!=null && dtTimeStart_set!=null)
						schedTimeRange[intervalIndex] = new ScheduledTimeRanges(dtTimeStart_set, dtTimeEnd_set);
				}
				else
				{
					if (dtTimeEnd_set!=null && dtTimeStart_set!=null)
						schedTimeRange[intervalIndex].set_time_range(dtTimeStart_set, dtTimeEnd_set);
					else
						schedTimeRange[intervalIndex]=null;
				}
			}
		}
		#endregion setting of all SchedueledTimeRange entries
		#endregion  modifying time limits

		/// <summary>
		/// Converts Group to a user string
		/// </summary>
		/// <returns>A string representation of Group</returns>
		/// 
		public override string ToString()
		{
			// Builds one block per week day, Monday first at index 0. Within a day, the times of
			// consecutive used intervals are joined with "; ", and the first empty interval ends
			// that day's block with ", ", so intervals after a gap are not shown.
			string strTimeRange="";
			ScheduledTimeRanges[] schedRanges = TimeRanges;
			int i=1;
			// j counts the intervals written for the current day and is reset before each day;
			// with all four used, the fourth entry ends with ", " instead of "; ".
			int j=0;
			foreach(ScheduledTimeRanges schedRange in schedRanges)
			{
				if(schedRange!=null)
				{
					System.DateTime[] start = schedRange.StartTimeArray;
					System.DateTime[] end = schedRange.EndTimeArray;
					// Hours and minutes are written without zero padding, so 08:05 shows as "8:5".
					strTimeRange+=start[0].Hour.ToString()+":"+start[0].Minute.ToString()+"-"+
						end[0].Hour.ToString()+":"+end[0].Minute.ToString();
					if(j<3)
						strTimeRange+="; ";
					else
						strTimeRange+=", ";
					j++;
				}
				else
				{
					if(j<=3)
					{
						strTimeRange+=", ";
						break;
					}
				}
			}
			j=0;
			foreach(ScheduledTimeRanges schedRange in schedRanges)
			{
				if(schedRange!=null)
				{
					System.DateTime[] start = schedRange.StartTimeArray;
					System.DateTime[] end = schedRange.EndTimeArray;
					strTimeRange+=start[1].Hour.ToString()+":"+start[1].Minute.ToString()+"-"+
						end[1].Hour.ToString()+":"+end[1].Minute.ToString();
					if(j<3)
						strTimeRange+="; ";
					else
						strTimeRange+=", ";
					j++;
				}
				else
				{
					if(j<=3)
					{
						strTimeRange+=", ";
						break;
					}
				}
			}
			j=0;
			foreach(ScheduledTimeRanges schedRange in schedRanges)
			{
				if(schedRange!=null)
				{
					System.DateTime[] start = schedRange.StartTimeArray;
					System.DateTime[] end = schedRange.EndTimeArray;
					strTimeRange+=start[2].Hour.ToString()+":"+start[2].Minute.ToString()+"-"+
						end[2].Hour.ToString()+":"+end[2].Minute.ToString();
					if(j<3)
						strTimeRange+="; ";
					else
						strTimeRange+=", ";
					j++;
				}
				else
				{
					if(j<=3)
					{
						strTimeRange+=", ";
						break;
					}
				}
			}
			j=0;
			foreach(ScheduledTimeRanges schedRange in schedRanges)
			{
				if(schedRange!=null)
				{
					System.DateTime[] start = schedRange.StartTimeArray;
					System.DateTime[] end = schedRange.EndTimeArray;
					strTimeRange+=start[3].Hour.ToString()+":"+start[3].Minute.ToString()+"-"+
						end[3].Hour.ToString()+":"+end[3].Minute.ToString();
					if(j<3)
						strTimeRange+="; ";
					else
						strTimeRange+=", ";
					j++;
				}
				else
				{
					if(j<=3)
					{
						strTimeRange+=", ";
						break;
					}
				}
			}
			j=0;
			foreach(ScheduledTimeRanges schedRange in schedRanges)
			{
				if(schedRange!=null)
				{
					System.DateTime[] start = schedRange.StartTimeArray;
					System.DateTime[] end = schedRange.EndTimeArray;
					strTimeRange+=start[4].Hour.ToString()+":"+start[4].Minute.ToString()+"-"+
						end[4].Hour.ToString()+":"+end[4].Minute.ToString();
					if(j<3)
						strTimeRange+="; ";
					else
						strTimeRange+=", ";
					j++;
				}
				else
				{
					if(j<=3)
					{
						strTimeRange+=", ";
						break;
					}
				}
			}
			j=0;
			foreach(ScheduledTimeRanges schedRange in schedRanges)
			{
				if(schedRange!=null)
				{
					System.DateTime[] start = schedRange.StartTimeArray;
					System.DateTime[] end = schedRange.EndTimeArray;
					strTimeRange+=start[5].Hour.ToString()+":"+start[5].Minute.ToString()+"-"+
						end[5].Hour.ToString()+":"+end[5].Minute.ToString();
					if(j<3)
						strTimeRange+="; ";
					else
						strTimeRange+=", ";
					j++;
				}
				else
				{
					if(j<=3)
					{
						strTimeRange+=", ";
						break;
					}
				}
			}
			j=0;
			foreach(ScheduledTimeRanges schedRange in schedRanges)
			{
				if(schedRange!=null)
				{
					System.DateTime[] start = schedRange.StartTimeArray;
					System.DateTime[] end = schedRange.EndTimeArray;
					strTimeRange+=start[6].Hour.ToString()+":"+start[6].Minute.ToString()+"-"+
						end[6].Hour.ToString()+":"+end[6].Minute.ToString();
					// For Sunday no separator follows the last interval, since this block ends the
					// time list.
					if(j<3)
						strTimeRange+="; ";
					j++;
				}
				else
				{
					if(j<=3)
						break;
				}
			}
			// The time text goes last among the formatted fields, then twelve yes or no flags for
			// the months, January first.
			string strGroup = 
				string.Format("{0}, {1}, {2}, {3}, {4}, {5}",
				this.GroupName,
				this.ExpirationDate.ToString("dd/MM/yy"),
				this.ActivationDate.ToString("dd/MM/yy"), 
				this.Enabled ? RingDllRes.yes : RingDllRes.no,
				this.PinGate.ToString(),
				strTimeRange);
			for(int i2=0; i2<12; i2++)
				strGroup+=", "+ (monthArray[i2] ? RingDllRes.yes : RingDllRes.no);
			return strGroup;
		}

		/// <summary>
		/// Converts Group to a string for synchronization purposes
		/// </summary>
		/// <returns>A string representation of Group for synchronization purposes</returns>
		/// 
		public string ToSynchString()
		{
			string strTimeRange="";
			ScheduledTimeRanges[] schedRanges = TimeRanges;
			// The same per-day walk as ToString, but each day starts with its short day label and
			// ends with a newline rather than ", ".
			strTimeRange+=RingDllRes.dayMoBrief;
			int j=0;
			foreach(ScheduledTimeRanges schedRange in schedRanges)
			{
				if(schedRange!=null)
				{
					System.DateTime[] start = schedRange.StartTimeArray;
					System.DateTime[] end = schedRange.EndTimeArray;
					strTimeRange+=start[0].Hour.ToString()+":"+start[0].Minute.ToString()+"-"+
						end[0].Hour.ToString()+":"+end[0].Minute.ToString();
					if(j<3)
						strTimeRange+="; ";
					else
						strTimeRange+="\n";
					j++;
				}
				else
				{
					if(j<=3)
					{
						strTimeRange+="\n";
						break;
					}
				}
			}
			strTimeRange+=RingDllRes.dayTuBrief;
			j=0;
			foreach(ScheduledTimeRanges schedRange in schedRanges)
			{
				if(schedRange!=null)
				{
					System.DateTime[] start = schedRange.StartTimeArray;
					System.DateTime[] end = schedRange.EndTimeArray;
					strTimeRange+=start[1].Hour.ToString()+":"+start[1].Minute.ToString()+"-"+
						end[1].Hour.ToString()+":"+end[1].Minute.ToString();
					if(j<3)
						strTimeRange+="; ";
					else
						strTimeRange+="\n";
					j++;
				}
				else
				{
					if(j<=3)
					{
						strTimeRange+="\n";
						break;
					}
				}
			}
			j=0;
			strTimeRange+=RingDllRes.dayWeBrief;
			foreach(ScheduledTimeRanges schedRange in schedRanges)
			{
				if(schedRange!=null)
				{
					System.DateTime[] start = schedRange.StartTimeArray;
					System.DateTime[] end = schedRange.EndTimeArray;
					strTimeRange+=start[2].Hour.ToString()+":"+start[2].Minute.ToString()+"-"+
						end[2].Hour.ToString()+":"+end[2].Minute.ToString();
					if(j<3)
						strTimeRange+="; ";
					else
						strTimeRange+="\n";
					j++;
				}
				else
				{
					if(j<=3)
					{
						strTimeRange+="\n";
						break;
					}
				}
			}
			strTimeRange+=RingDllRes.dayThBrief;
			j=0;
			foreach(ScheduledTimeRanges schedRange in schedRanges)
			{
				if(schedRange!=null)
				{
					System.DateTime[] start = schedRange.StartTimeArray;
					System.DateTime[] end = schedRange.EndTimeArray;
					strTimeRange+=start[3].Hour.ToString()+":"+start[3].Minute.ToString()+"-"+
						end[3].Hour.ToString()+":"+end[3].Minute.ToString();
					if(j<3)
						strTimeRange+="; ";
					else
						strTimeRange+="\n";
					j++;
				}
				else
				{
					if(j<=3)
					{
						strTimeRange+="\n";
						break;
					}
				}
			}
			j=0;
			strTimeRange+=RingDllRes.dayFriBrief;
			foreach(ScheduledTimeRanges schedRange in schedRanges)
			{
				if(schedRange!=null)
				{
					System.DateTime[] start = schedRange.StartTimeArray;
					System.DateTime[] end = schedRange.EndTimeArray;
					strTimeRange+=start[4].Hour.ToString()+":"+start[4].Minute.ToString()+"-"+
						end[4].Hour.ToString()+":"+end[4].Minute.ToString();
					if(j<3)
						strTimeRange+="; ";
					else
						strTimeRange+="\n";
					j++;
				}
				else
				{
					if(j<=3)
					{
						strTimeRange+="\n";
						break;
					}
				}
			}
			strTimeRange+=RingDllRes.daySaBrief;
			j=0;
			foreach(ScheduledTimeRanges schedRange in schedRanges)
			{
				if(schedRange!=null)
				{
					System.DateTime[] start = schedRange.StartTimeArray;
					System.DateTime[] end = schedRange.EndTimeArray;
					strTimeRange+=start[5].Hour.ToString()+":"+start[5].Minute.ToString()+"-"+
						end[5].Hour.ToString()+":"+end[5].Minute.ToString();
					if(j<3)
						strTimeRange+="; ";
					else
						strTimeRange+="\n";
					j++;
				}
				else
				{
					if(j<=3)
					{
						strTimeRange+="\n";
						break;
					}
				}
			}
			strTimeRange+=RingDllRes.daySuBrief;
			j=0;
			foreach(ScheduledTimeRanges schedRange in schedRanges)
			{
				if(schedRange!=null)
				{
					System.DateTime[] start = schedRange.StartTimeArray;
					System.DateTime[] end = schedRange.EndTimeArray;
					strTimeRange+=start[6].Hour.ToString()+":"+start[6].Minute.ToString()+"-"+
						end[6].Hour.ToString()+":"+end[6].Minute.ToString();
					if(j<3)
						strTimeRange+="; ";
					else
						j++;
				}
				else
				{
					if(j<=3)
						break;
				}
			}
			// Unlike ToString, this form carries no activation date and lists only enabled month
			// labels.
			string strGroup = 
				string.Format("{0}, {1}, {2}, {3}, {4}",
				this.GroupName,
				RingDllRes.expBrief+this.ExpirationDate.ToString("dd/MM/yy"),
				RingDllRes.enabledBrief + (Enabled?RingDllRes.yes : RingDllRes.no),
				RingDllRes.contact+this.PinGate.ToString(),
				strTimeRange);
			// Each enabled month adds its label and ", "; December adds none, so the text has a
			// trailing separator when December is disabled.
			if(monthArray[0])
				strGroup+= RingDllRes.monthJanBrief + ", "; 
			if(monthArray[1])
				strGroup+= RingDllRes.monthFebBrief + ", "; 
			if(monthArray[2])
				strGroup+= RingDllRes.monthMarBrief + ", "; 
			if(monthArray[3])
				strGroup+= RingDllRes.monthAprBrief + ", "; 
			if(monthArray[4])
				strGroup+= RingDllRes.monthMayBrief + ", "; 
			if(monthArray[5])
				strGroup+= RingDllRes.monthJunBrief + ", "; 
			if(monthArray[6])
				strGroup+= RingDllRes.monthJulBrief + ", "; 
			if(monthArray[7])
				strGroup+= RingDllRes.monthAugBrief + ", "; 
			if(monthArray[8])
				strGroup+= RingDllRes.monthSepBrief + ", "; 
			if(monthArray[9])
				strGroup+= RingDllRes.monthOctBrief + ", "; 
			if(monthArray[10])
				strGroup+= RingDllRes.monthNovBrief + ", "; 
			if(monthArray[11])
				strGroup+= RingDllRes.monthDicBrief; 
			return strGroup;
		}

		/// <summary>
		/// Converts Group to a long user string
		/// </summary>
		/// <returns>A long string representation of Group</returns>
		/// 
		public string ToLongString()
		{
			StringBuilder strBuild = new StringBuilder();
			// This summary uses HH:mm formatting, so times are zero-padded, and every non-null
			// interval is listed, including those after a gap.
			string strEnabled = this.bEnabled?RingDllRes.yes:RingDllRes.no;
			strBuild.Append(RingDllRes.flagEnabled+": "+strEnabled+"\n");
			
			//months
			strBuild.Append(RingDllRes.enabledMonths);
			bool[] enMonths=this.monthArray;
			string strMonths="";
			if(enMonths[0])
				strMonths+= RingDllRes.January + ", "; 
			if(enMonths[1])
				strMonths+= RingDllRes.February + ", "; 
			if(enMonths[2])
				strMonths+= RingDllRes.March + ", "; 
			if(enMonths[3])
				strMonths+= RingDllRes.April + ", "; 
			if(enMonths[4])
				strMonths+= RingDllRes.May + ", "; 
			if(enMonths[5])
				strMonths+= RingDllRes.June + ", "; 
			if(enMonths[6])
				strMonths+= RingDllRes.July + ", "; 
			if(enMonths[7])
				strMonths+= RingDllRes.August + ", "; 
			if(enMonths[8])
				strMonths+= RingDllRes.September + ", "; 
			if(enMonths[9])
				strMonths+= RingDllRes.October + ", "; 
			if(enMonths[10])
				strMonths+= RingDllRes.November + ", "; 
			if(enMonths[11])
				strMonths+= RingDllRes.December + ", ";
			// Drops the trailing ", ". If no month is enabled the string stays empty.
			if(strMonths.Length > 0)
				strMonths = strMonths.Substring(0, strMonths.Length-2);
			strBuild.Append(strMonths);

			strBuild.Append("\n"+RingDllRes.hourRanges);
			int i=0;
			//time range 0
			strBuild.Append(RingDllRes.dayMoBrief);
			for(int j=0; j<4; j++)
			{
				if(this.schedTimeRange[j]!= null)
				{
					// The separator depends on the slot index, not on whether anything was written
					// yet, so with slot 0 empty the day's text begins with ", ".
					if(j!=0)
						strBuild.Append(", ");
					strBuild.Append(this.schedTimeRange[j].StartTimeArray[i].ToString("HH:mm")+"-"
						+this.schedTimeRange[j].EndTimeArray[i].ToString("HH:mm"));
				}
			}
			i++;
			strBuild.Append("; "+RingDllRes.dayTuBrief);
			for(int j=0; j<4; j++)
			{
				if(this.schedTimeRange[j]!= null)
				{
					if(j!=0)
						strBuild.Append(", ");
					strBuild.Append(this.schedTimeRange[j].StartTimeArray[i].ToString("HH:mm")+"-"
						+this.schedTimeRange[j].EndTimeArray[i].ToString("HH:mm"));
				}
			}
			i++;
			strBuild.Append("; "+RingDllRes.dayWeBrief);
			for(int j=0; j<4; j++)
			{
				if(this.schedTimeRange[j]!= null)
				{
					if(j!=0)
						strBuild.Append(", ");
					strBuild.Append(this.schedTimeRange[j].StartTimeArray[i].ToString("HH:mm")+"-"
						+this.schedTimeRange[j].EndTimeArray[i].ToString("HH:mm"));
				}
			}
			i++;
			strBuild.Append("; "+RingDllRes.dayThBrief);
			for(int j=0; j<4; j++)
			{
				if(this.schedTimeRange[j]!= null)
				{
					if(j!=0)
						strBuild.Append(", ");
					strBuild.Append(this.schedTimeRange[j].StartTimeArray[i].ToString("HH:mm")+"-"
						+this.schedTimeRange[j].EndTimeArray[i].ToString("HH:mm"));
				}
			}
			i++;
			strBuild.Append("; "+RingDllRes.dayFriBrief);
			for(int j=0; j<4; j++)
			{
				if(this.schedTimeRange[j]!= null)
				{
					if(j!=0)
						strBuild.Append(", ");
					strBuild.Append(this.schedTimeRange[j].StartTimeArray[i].ToString("HH:mm")+"-"
						+this.schedTimeRange[j].EndTimeArray[i].ToString("HH:mm"));
				}
			}
			i++;
			strBuild.Append("; "+RingDllRes.daySaBrief);
			for(int j=0; j<4; j++)
			{
				if(this.schedTimeRange[j]!= null)
				{
					if(j!=0)
						strBuild.Append(", ");
					strBuild.Append(this.schedTimeRange[j].StartTimeArray[i].ToString("HH:mm")+"-"
						+this.schedTimeRange[j].EndTimeArray[i].ToString("HH:mm"));
				}
			}
			i++;
			strBuild.Append("; "+RingDllRes.daySuBrief);
			for(int j=0; j<4; j++)
			{
				if(this.schedTimeRange[j]!= null)
				{
					if(j!=0)
						strBuild.Append(", ");
					strBuild.Append(this.schedTimeRange[j].StartTimeArray[i].ToString("HH:mm")+"-"
						+this.schedTimeRange[j].EndTimeArray[i].ToString("HH:mm"));
				}
			}
			
			// The expiration date uses the current culture's short date format, unlike the fixed
			// dd/MM/yy used elsewhere.
			strBuild.Append("\n"+RingDllRes.expDate+this.dtExpirationDate.ToShortDateString());
			return strBuild.ToString();
		}

		/// <summary>
		/// Converts Group to a string representation for browsers
		/// </summary>
		/// <returns>A string representation of Group for browsers</returns>
		/// 
		public string ToWebString()
		{
			string strGroup=string.Empty;
			strGroup += RingDllRes.enabledMonths;
			bool[] enMonths = this.EnabledMonths;
			string strMonths="";
			if(enMonths[0])
				strMonths+= RingDllRes.January + ", "; 
			if(enMonths[1])
				strMonths+= RingDllRes.February + ", "; 
			if(enMonths[2])
				strMonths+= RingDllRes.March + ", "; 
			if(enMonths[3])
				strMonths+= RingDllRes.April + ", "; 
			if(enMonths[4])
				strMonths+= RingDllRes.May + ", "; 
			if(enMonths[5])
				strMonths+= RingDllRes.June + ", "; 
			if(enMonths[6])
				strMonths+= RingDllRes.July + ", "; 
			if(enMonths[7])
				strMonths+= RingDllRes.August + ", "; 
			if(enMonths[8])
				strMonths+= RingDllRes.September + ", "; 
			if(enMonths[9])
				strMonths+= RingDllRes.October + ", "; 
			if(enMonths[10])
				strMonths+= RingDllRes.November + ", "; 
			if(enMonths[11])
				strMonths+= RingDllRes.December + ", ";
			
			// Same trailing-separator trim as ToLongString.
			if(strMonths.Length > 0)
				strMonths = strMonths.Substring(0, strMonths.Length-2);
			strGroup += strMonths + " <br/>";
			ScheduledTimeRanges[] schedRanges = TimeRanges;
			int i=1;
			strGroup+=RingDllRes.hourRangesHtml;
			//time range 0
			strGroup+=RingDllRes.dayMoBrief;
			// Every non-null interval is listed with ", " after it, and each day ends with an HTML
			// line break.
			foreach(ScheduledTimeRanges schedRange in schedRanges)
			{
				if(schedRange!=null)
				{
					System.DateTime[] start = schedRange.StartTimeArray;
					System.DateTime[] end = schedRange.EndTimeArray;
					strGroup+=start[0].Hour.ToString()+":"+start[0].Minute.ToString()+"-"+
						end[0].Hour.ToString()+":"+end[0].Minute.ToString()+", ";
				}
			}
			strGroup+=" <br/>";
			//time range 1
			strGroup+=RingDllRes.dayTuBrief;
			foreach(ScheduledTimeRanges schedRange in schedRanges)
			{
				if(schedRange!=null)
				{
					System.DateTime[] start = schedRange.StartTimeArray;
					System.DateTime[] end = schedRange.EndTimeArray;
					strGroup+=start[1].Hour.ToString()+":"+start[1].Minute.ToString()+"-"+
						end[1].Hour.ToString()+":"+end[1].Minute.ToString()+", ";
				}
			}
			strGroup+=" <br/>";
			//time range 2
			strGroup+=RingDllRes.dayWeBrief;
			foreach(ScheduledTimeRanges schedRange in schedRanges)
			{
				if(schedRange!=null)
				{
					System.DateTime[] start = schedRange.StartTimeArray;
					System.DateTime[] end = schedRange.EndTimeArray;
					strGroup+=start[2].Hour.ToString()+":"+start[2].Minute.ToString()+"-"+
						end[2].Hour.ToString()+":"+end[2].Minute.ToString()+", ";
				}
			}
			strGroup+=" <br/>";
			//time range 3
			strGroup+=RingDllRes.dayThBrief;
			foreach(ScheduledTimeRanges schedRange in schedRanges)
			{
				if(schedRange!=null)
				{
					System.DateTime[] start = schedRange.StartTimeArray;
					System.DateTime[] end = schedRange.EndTimeArray;
					strGroup+=start[3].Hour.ToString()+":"+start[3].Minute.ToString()+"-"+
						end[3].Hour.ToString()+":"+end[3].Minute.ToString()+", ";
				}
			}
			strGroup+=" <br/>";
			//time range 4
			strGroup+=RingDllRes.dayFriBrief;
			foreach(ScheduledTimeRanges schedRange in schedRanges)
			{
				if(schedRange!=null)
				{
					System.DateTime[] start = schedRange.StartTimeArray;
					System.DateTime[] end = schedRange.EndTimeArray;
					strGroup+=start[4].Hour.ToString()+":"+start[4].Minute.ToString()+"-"+
						end[4].Hour.ToString()+":"+end[4].Minute.ToString()+", ";
				}
			}
			strGroup+=" <br/>";
			//time range 5
			strGroup+=RingDllRes.daySaBrief;
			foreach(ScheduledTimeRanges schedRange in schedRanges)
			{
				if(schedRange!=null)
				{
					System.DateTime[] start = schedRange.StartTimeArray;
					System.DateTime[] end = schedRange.EndTimeArray;
					strGroup+=start[5].Hour.ToString()+":"+start[5].Minute.ToString()+"-"+
						end[5].Hour.ToString()+":"+end[5].Minute.ToString()+", ";
				}
			}
			strGroup+=" <br/>";
			//time range 6
			strGroup+=RingDllRes.daySuBrief;
			foreach(ScheduledTimeRanges schedRange in schedRanges)
			{
				if(schedRange!=null)
				{
					System.DateTime[] start = schedRange.StartTimeArray;
					System.DateTime[] end = schedRange.EndTimeArray;
					strGroup+=start[6].Hour.ToString()+":"+start[6].Minute.ToString()+"-"+
						end[6].Hour.ToString()+":"+end[6].Minute.ToString()+", ";
				}
			}
			strGroup+=" <br/>";

			// Dates are written as day - month - year without zero padding, for example 5 - 3 -
			// 2024.
			strGroup+=RingDllRes.actDate+ActivationDate.Day.ToString()+" - "+
				ActivationDate.Month.ToString()+" - "+
				ActivationDate.Year.ToString()+ " <br/>";
			strGroup+=RingDllRes.expDate+ExpirationDate.Day.ToString()+" - "+
				ExpirationDate.Month.ToString()+" - "+
				ExpirationDate.Year.ToString()+ " <br/>";
			return strGroup;
		}


		/// <summary>
		/// Test if the grp given is equivalent to this one 
		/// </summary>
		/// <param name="grp">Group to compare</param>
		/// <returns>true if grp is equivalent to this instance (except for the name), false otherwise</returns>
		public bool IsEquivalent(Group grp)
		{
			// Groups are not equivalent if range arrays don't agree
			ScheduledTimeRanges[] schedRanges = grp.TimeRanges;
			System.DateTime[] startTime, endTime;
			System.DateTime[] startTimeArr, endTimeArr;
			// Intervals must match slot by slot: the same slots used, and equal hour and minute
			// for all 7 days. Seconds and the date parts of the times are ignored.
			for(int i=0; i<4; i++)
			{
				if (schedRanges[i]==null && schedTimeRange[i]== null)
					;
				else
				{
					if (schedRanges[i]!=null && schedTimeRange[i]== null)
						return false;
					if (schedRanges[i]==null && schedTimeRange[i]!= null)
						return false;
					// Reached only when both slots are non-null, since the mixed cases returned
					// above.
					startTime=schedRanges[i].StartTimeArray;
					endTime=schedRanges[i].EndTimeArray;
					startTimeArr=schedTimeRange[i].StartTimeArray;
					endTimeArr = schedTimeRange[i].EndTimeArray;
					for(int j=0; j<7; j++)
					{
						// Start time
						if (startTime[j].Hour!=startTimeArr[j].Hour)
							return false;
						if (startTime[j].Minute!=startTimeArr[j].Minute)
							return false;
						// End time
						if (endTime[j].Hour!=endTimeArr[j].Hour)
							return false;
						if (endTime[j].Minute!=endTimeArr[j].Minute)
							return false;
					}
				}
			}
			// Groups are not equivalent if enabling is different
			if (grp.Enabled!=bEnabled)
				return false;
			// Assumes both month arrays hold 12 entries.
			for(int i=0; i<12; i++)
			{
				if (grp.EnabledMonths[i]!= this.EnabledMonths[i])
					return false;
			}
			// Groups are not equivalent if expiration date is different
			if (grp.ExpirationDate.Date!=dtExpirationDate.Date)
				return false;
			// Groups are not equivalent if pin gate is different
			if (grp.PinGate!=iPinGate)
				return false;
			return true;
		}




		#region Accessors
		/// <summary>
		/// Secure mode set/free property
		/// </summary>
		public static bool SecureMode
		{
			// Write-only and static: the mode switches behaviour for every Group instance at once.
			set
			{
				bSecure = value;
			}
		}

		/// <summary>
		/// The 'GroupName' property holds the group's name 
		/// </summary>
		public string GroupName
		{
			get
			{
				return strGroupName;
			}
			set
			{
				// The name only changes while the static secure mode is set; otherwise assignments
				// are silently ignored.
				if(bSecure)
					strGroupName = value.ToLower();
			}
		}
	
		/// <summary>
		/// The 'ExpirationDate' property holds the expiration date for the group's memebers
		/// </summary>
		public DateTime ExpirationDate
		{
			get
			{
				return dtExpirationDate;
			}
			set
			{
				dtExpirationDate = value;
				// Modified is recorded only for groups already past New and only outside secure
				// mode; a New group stays New so it is still inserted rather than updated.
				if (this.groupState!= GroupState.New && !bSecure)		// mark as modified unless it is new!
					groupState = GroupState.Modified;
			}
		}
	
		/// <summary>
		/// The 'ActivationDate' property holds the activation date for the group's memebers
		/// </summary>
		public DateTime ActivationDate
		{
			get
			{
				return dtActivationDate;
			}
			set
			{
				dtActivationDate = value;
				if (this.groupState!= GroupState.New && !bSecure)		// mark as modified unless it is new!
					groupState = GroupState.Modified;
			}
		}

		/// <summary>
		/// The 'EnebledMonths' property holds the boolean values indicating the months 
		/// enabled for dialing.
		/// </summary>
		public bool[] EnabledMonths
		{
			get
			{
				return monthArray;
			}
			set
			{
				// Stores the caller's array by reference; changing its elements later is not
				// tracked as a modification.
				monthArray = value;
				if (this.groupState!= GroupState.New && !bSecure)		// mark as modified unless it is new!
					groupState = GroupState.Modified;
			}
		}
	
		/// <summary>
		/// The 'PinGate' property holds the pin gate for the group's memebers
		/// </summary>
		public int PinGate
		{
			get
			{
				return iPinGate;
			}
			set
			{
				iPinGate = value;
				if (this.groupState!= GroupState.New && !bSecure)		// mark as modified unless it is new!
					groupState = GroupState.Modified;
			}
		}
	
		/// <summary>
		/// The 'Enabled' property indicates whether the group has been enabled or disabled
		/// </summary>
		public bool Enabled
		{
			get
			{
				return bEnabled;
			}
			set
			{
				bEnabled = value;
				if (this.groupState!= GroupState.New && !bSecure)		// mark as modified unless it is new!
					groupState = GroupState.Modified;
			}
		}

		/// <summary>
		/// Accessor method, set/get the group state. As a special case, since 'new' does not 
		/// require database activity, leave it as it is.
		/// This set/get method is necessary so the dataObjAdapter can tell the group it has been
		/// transferred to the database
		/// </summary>
		public GroupState GroupState
		{
			get
			{
				return groupState;
			}
			// Set directly with no rule applied, so the data layer can move the group back to an
			// unchanged state after saving it.
			set
			{
				groupState = value;
			}
		}

		/// <summary>
		/// Returns whether the group has expired or not, compared to the current system time.
		/// It compares only date, not time!
		/// </summary>
		public bool Expired
		{
			get
			{
				// Only dates are compared, so a group expiring today is still valid until the
				// local day ends.
				System.DateTime dtTime = dtExpirationDate.Date;
				if( dtTime.CompareTo(System.DateTime.Now.Date) < 0 )
					return true;
				else
					return false;
			}
		}

		/// <summary>
		/// The 'TimeRange' property holds the range within which phone calls are allowed
		/// </summary>
		public ScheduledTimeRanges TimeRange
		{
			get
			{
				return schedTimeRange[0];
			}
			set
			{
				// Replaces interval 0 only; assigning null leaves slot 0 empty, and the
				// single-interval overloads that use slot 0 then throw.
				schedTimeRange[0] = value;
				if (this.groupState!= GroupState.New && !bSecure)		// mark as modified unless it is new!
					groupState = GroupState.Modified;
			}
		}

		
		/// <summary>
		/// The 'TimeRanges' property holds all the ScheduledTimeRanges entries allowed in this Group
		/// </summary>
		public ScheduledTimeRanges[] TimeRanges
		{
			get
			{
				return schedTimeRange;
			}
			set
			{
				// The array is stored by reference. Renderers and comparisons index it 0 to 3, so
				// it must hold at least four entries.
				schedTimeRange = value;
				if (this.groupState!= GroupState.New && !bSecure)		// mark as modified unless it is new!
					groupState = GroupState.Modified;
			}
		}
		/// <summary>
		/// The 'UniqueID' property holds a unique identifier for this group
		/// </summary>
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
		/// <summary>
		/// The 'Notes' property list of notes for this group
		/// </summary>
		public string Notes
		{
			get
			{
				return strNotes;
			}
			// Notes, UniqueID and the synchro fields never mark the group as modified.
			set
			{
				strNotes = value;
			}
		}
		/// <summary>
		/// The 'SynchroCommand' property indicates wich command has to be sent in the next synchro GPRS part to align group databases
		/// </summary>
		public string SynchroCommand
		{
			get
			{
				return synchroCommand;
			}
			set
			{
				synchroCommand = value;
			}
		}
		/// <summary>
		/// The 'SynchroState' property indicates synchro state of this group
		/// </summary>
		public SynchroStateStatus SynchroState
		{
			get
			{
				return synchroState;
			}
			set
			{
				synchroState = value;
			}
		}
		/// <summary>
		/// The 'SynchroCommandDate' property holds the date since the command waits to be sent
		/// </summary>
		public DateTime SynchroCommandDate
		{
			get
			{
				return synchroCommandDate;
			}
			set
			{
				synchroCommandDate = value;
			}
		}
		/// <summary>
		/// The 'SynchroCommandGprsFlag' property holds the flag indicating if the command has been sent or not
		/// </summary>
		public bool SynchroCommandGprsFlag
		{
			get
			{
				return synchroCommandGprsFlag;
			}
			set
			{
				synchroCommandGprsFlag = value;
			}
		}

		/// <summary>
		/// Accessor for ToBeActivated property 
		/// </summary>
		public bool ToBeActivated
		{
			get
			{
				return bToBeActivated;
			}
			set
			{
				bToBeActivated = value;
			}
		}

		/// <summary>
		/// Static accessor of the default pin
		/// </summary>
		public static int DefaultPin
		{
			get
			{
				return defaultPin;
			}
			set
			{
				defaultPin = value;
			}
		}

		#endregion Accessors
		#region Comparers
		/// <summary>
		/// Compare this object against another
		/// </summary>
		/// <param name="obj">Objec to be compared</param>
		/// <returns>0 if equal, non zero otherwise</returns>
		public int CompareTo(object obj)
		{
			int iResult;
			// Only equality is decided: any differing name returns 1, never -1, so this gives no
			// ordering for sorts, only a same-name test ignoring case. Throws if obj is not a
			// Group.
			if(strGroupName.ToLower() == (obj as Group).strGroupName.ToLower())
				iResult = 0;
			else
				iResult = 1;
			return iResult;
		}
		#endregion
	}
}
