/*
 * Holds the data for one immediate opening of a device: which device it is for, when the opening
 * was requested and when it actually happened, whether it has been handled, and its opening type,
 * which starts as Toggle. The class only stores these values and does no checking or timing of its
 * own.
 */
using System;

namespace RingManagerCore {
	public class ImmediateOpenings {
		private Guid uniqueID;
		private Guid deviceID;
		private DateTime requestedOpeningTime;
		private DateTime actualOpeningTime;
		private bool handledFlag;
        private ImmediateOpenType openingType = ImmediateOpenType.Toggle;
		
		//public members

        public bool HandledFlag
        {
            get
            { return handledFlag; }
            set
            { handledFlag = value; }
        }

		public Guid UniqueID
         {
            get {return uniqueID;}
            set {uniqueID = value; }
         }
         
         public Guid DeviceID
         {
            get {return deviceID;}
            set {deviceID = value; }
         }
         
         public DateTime RequestedOpeningTime
         {
            get {return requestedOpeningTime;}
            set {requestedOpeningTime = value; }
         }
         
         public DateTime ActualOpeningTime
         {
            get {return actualOpeningTime;}
            set {actualOpeningTime = value; }
         }
         public ImmediateOpenType OpeningType
         {
             get { return openingType; }
             set { openingType = value; }
         }
	}//end ImmediateOpenings class
}//end namespace
