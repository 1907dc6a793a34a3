/*
 * Carries data for modem controller events: either a port being tested, or an action name with its
 * total number of steps. Each is filled by its own constructor, and all of them can be set later.
 */
using System;

namespace RingManagerCore
{

        public class ModemControllerEventArgs : EventArgs{
		private string testingPort;
		private int totalSteps;
		private string actionName;

		public ModemControllerEventArgs(){}

		public ModemControllerEventArgs(string TestingPort){
			testingPort = TestingPort;
		}

		public ModemControllerEventArgs(string ActionName, int TotalSteps){
			actionName = ActionName;
			totalSteps = TotalSteps;
		}
		public string TestingPort{ get { return testingPort;}
			set { testingPort = value; }
		}
		public int TotalSteps{ get { return totalSteps;}
			set { totalSteps = value; }
		}
		public string ActionName{ get { return actionName;}
			set { actionName = value; }
		}
	}
}
