using System;

namespace RingManagerCore
{
	/// <summary>
	/// The log provides a way to keep track of what happens in the application
	/// </summary>
	[Serializable()]
	public class ApplicationLog
	{
		/// <summary>
		/// Create a new log entry
		/// </summary>
		public ApplicationLog()
		{
			// Strings start empty rather than null, so readers of a default entry need no null
			// check.
			username = "";
			type = AppLogType.Other;
			description = "";
			// Uses local machine time, not UTC, so stored dates depend on the time zone of the
			// writer.
			date = System.DateTime.Now;
			uniqueID = System.Guid.NewGuid();
		}

		/// <summary>
		/// Create a new log entry
		/// </summary>
		public ApplicationLog(System.DateTime dateIn, AppLogType typeIn, string descriptionIn, string usernameIn)
		{
			date = dateIn;
			username = usernameIn;
			type = typeIn;
			description = descriptionIn;
			uniqueID = System.Guid.NewGuid();
		}

		/// <summary>
		/// Create a new log entry
		/// </summary>
		public ApplicationLog(System.DateTime dateIn, AppLogType typeIn, string descriptionIn)
		{
			date = dateIn;
			// An entry without a user gets an empty username rather than null.
			username = "";
			type = typeIn;
			description = descriptionIn;
			uniqueID = System.Guid.NewGuid();
		}

		/// <summary>
		/// With [Serializable] the private fields, not the properties, are what gets stored, so
		/// renaming or retyping any of them changes the stored form of the log.
		/// </summary>
		private System.Guid uniqueID;

		private System.DateTime date;

		/// <summary>
		/// Gets or sets the date
		/// </summary>
		public System.DateTime Date
		{
			get
			{
				return (date);
			}

			set
			{
				date = value;
			}
		}

		private string username;

		/// <summary>
		/// Gets or sets the username
		/// </summary>
		public string UserName
		{
			get
			{
				return (username);
			}

			set
			{
				username = value;
			}
		}

		private string description;

		/// <summary>
		/// Gets or sets the description
		/// </summary>
		public string Description
		{
			get
			{
				return (description);
			}

			set
			{
				description = value;
			}
		}

		private AppLogType type;

		/// <summary>
		/// Gets or sets the log type
		/// </summary>
		public AppLogType Type
		{
			get
			{
				return (type);
			}

			set
			{
				type = value;
			}
		}

		/// <summary>
		/// Gets or sets the unique identifier of the entry
		/// </summary>
		public System.Guid UniqueID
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
	}
}
