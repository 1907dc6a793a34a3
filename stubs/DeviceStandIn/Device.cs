// Stand-in for the GSM gate controller: its state (users, groups, settings, logs, clock, PIN, PUK) and
// its answers to each command of shared/notes/protocol.md.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;

namespace DeviceStandIn
{
	class Device
	{
		const int Capacity = 2000;
		const string Ok = "OK\r\n", Error = "ERROR\r\n", AllDay = "00:00-23:59,00:00-23:59,00:00-23:59,00:00-23:59,00:00-23:59,00:00-23:59,00:00-23:59";
		static readonly Regex Band = new Regex(@"^\d\d:\d\d-\d\d:\d\d$"), Date = new Regex(@"^\d\d[/.-]\d\d[/.-]\d\d$"),
			Expiry = new Regex(@"^\d\d/\d\d/\d\d(,\d\d[:/.]\d\d)?$");

		/// <summary>
		/// The IMEI and operator name are fixed, and the credit and signal level are whatever the
		/// constructor gets. A real controller reports its own module, network and balance.
		/// </summary>
		readonly string version, puk, credit, imei = "350000000000001", network = "STAND-IN";
		readonly int rssi;
		readonly Action<string> send;
		string pin;
		TimeSpan clockOffset;
		int deletedUsers, deletedGroups;
		// users: phone, group, si|no, yy/MM/dd; groups: name, months and bands, pin, si|no, expiry; settings: key, value
		readonly List<string[]> users = new List<string[]>(), groups = new List<string[]>(), settings = new List<string[]>();
		readonly SortedDictionary<string, List<string>> logs = new SortedDictionary<string, List<string>>();

		public Device(string version, string pin, string puk, string credit, int rssi, Action<string> send)
		{
			this.version = version;
			this.credit = credit;
			this.pin = pin;
			this.puk = puk;
			this.rssi = rssi;
			this.send = send;
			Format();
		}

		bool AtLeast(string v) { return string.CompareOrdinal(version, v) >= 0; }
		DateTime Now() { return DateTime.Now + clockOffset; }
		static string[] Find(List<string[]> list, string key) { return list.FirstOrDefault(e => string.Equals(e[0], key, StringComparison.OrdinalIgnoreCase)); }
		static string Record(string[] fields) { return "@" + string.Join(";", fields) + ";"; }
		static string Block(string name, IEnumerable<string> lines) { return "BEGIN " + name + "\r\n" + string.Concat(lines.Select(l => l + "\r\n")) + "END " + name + "\r\n"; }
		string PhoneKey { get { return AtLeast("4.1.6") || !AtLeast("4.0.0") ? "RPP_NUMBER" : "DEVICENUMBER"; } }

		void Format()
		{
			users.Clear();
			groups.Clear();
			groups.Add(new[] { "default", "111111111111," + AllDay, AtLeast("4.0.0") ? "0" : "3", "si", "99/12/31,11:59" });
			deletedUsers = deletedGroups = 0;
			settings.Clear();
			settings.Add(new[] { "AN_ACCESS", "no" });
			settings.Add(new[] { "ANONYMOUS_RANGE", "@anonymous;111111111111," + AllDay + ";0;no;99/12/31,11:59;" });
			settings.Add(new[] { "COMMAND_TIME", AtLeast("3.0.0") ? "2,2,2,2,2,2,2,2,2,2" : "2" });
			if (!AtLeast("3.3.0"))
				settings.Add(new[] { "MAX_LOG_NUMBER", "100" });
			settings.Add(new[] { "PROGRAMMING_NUMBERS", "###" });
			settings.Add(new[] { "SMS_ANSWER", "si" });
			settings.Add(new[] { PhoneKey, "-" });
			if (AtLeast("3.0.0"))
				foreach (string key in new[] { "APN", "USERNAME", "PASSWORD" })
					settings.Add(new[] { key, "-" });
			logs.Clear();
		}

		void Log(string type, params string[] fields)
		{
			DateTime now = Now();
			string day = now.ToString("yyMMdd", CultureInfo.InvariantCulture), line = type + ": " + now.ToString("yy/MM/dd,HH:mm:ss", CultureInfo.InvariantCulture) + string.Concat(fields.Select(x => ";" + x.Replace(";", ",")));
			if (!logs.ContainsKey(day))
				logs[day] = new List<string>();
			logs[day].Add(line);
			Console.WriteLine("  log " + line);
		}

		void Programming(string verb, string arg) { Log("PROGRAMMING", (verb + " " + arg).Trim()); }

		public void At(string line)
		{
			lock (this)
			{
				string cmd = line.Trim().ToUpperInvariant();
				// Only AT and AT+CSQ are answered here, and every other AT command gives ERROR,
				// where a GSM module answers many more commands of its AT set.
				send(line + "\r\n" + (cmd == "AT+CSQ" ? "+CSQ: " + rssi + ",99\r\n\r\n" + Ok : cmd == "AT" ? Ok : Error));
			}
		}

		public void Command(string verb, string arg)
		{
			lock (this)
			{
				verb = verb.ToUpperInvariant();
				string reply = Run(verb, arg);
				if (reply != null)
					send(reply);
				if (reply == Ok && verb != "CREDIT")
					Programming(verb, verb == "PUK" ? "" : arg.Split('@', ';', '=').FirstOrDefault(s => s.Length > 0) ?? "");
			}
		}

		string Run(string verb, string arg)
		{
			string[] f;
			switch (verb)
			{
				case "TEST":
					return "RingPassepartout version:" + version + "\r\n";
				case "OPEN":
					return arg == pin ? "PIN OK\r\n" : "PIN ERROR\r\n";
				case "PUK":
					if (arg != puk)
						return Error;
					pin = "00000";
					return Ok;
				case "CLOSE":
					return null;
				case "SETTIME":
					DateTime t;
					if (!DateTime.TryParseExact(arg, "yy/MM/dd,HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out t))
						return Error;
					clockOffset = t - DateTime.Now;
					return Ok;
				case "GETTIME":
					return Now().ToString("yy/MM/dd,HH:mm:ss", CultureInfo.InvariantCulture) + "\r\n";
				case "CREDIT":
					// The operator's answer is kept with the settings, where the controller reads it
					if (Find(settings, "CREDIT") == null)
						settings.Add(new[] { "CREDIT", credit });
					return Ok;
				case "SPACE":
					return (Capacity - users.Count - deletedUsers) + "\r\n";
				case "USERCOUNT":
					return users.Count + "\r\n";
				case "GROUPCOUNT":
					return groups.Count + "\r\n";
				case "DELETEDUSERS":
					return deletedUsers + "\r\n";
				case "DELETEDGROUPS":
					return deletedGroups + "\r\n";
				case "READUSERS":
					return Block("USERS", users.Select(Record));
				case "READGROUPS":
					return Block("GROUPS", groups.Select(Record));
				case "ADDUSER":
				case "MODUSER":
					f = ParseUser(arg);
					if (f == null)
						return Error;
					string[] user = Find(users, f[0]);
					if (user == null && users.Count + deletedUsers < Capacity)
						users.Add(f);
					else if (user != null && verb == "MODUSER")
						Array.Copy(f, user, 4);
					else
						return Error;
					return Ok;
				case "DELUSER":
					if (users.Remove(Find(users, arg)))
						deletedUsers++;
					return Ok;
				case "DELALLUSERS":
					deletedUsers += users.Count;
					users.Clear();
					return Ok;
				case "ADDGROUP":
				case "MODGROUP":
					f = ParseGroup(arg);
					if (f == null)
						return Error;
					string[] group = Find(groups, f[0]);
					if (group == null)
						groups.Add(f);
					else if (verb == "MODGROUP")
						Array.Copy(f, group, 5);
					else
						return Error;
					return Ok;
				case "DELGROUP":
					if (arg.ToLowerInvariant() == "default")
						return Error;
					if (groups.Remove(Find(groups, arg)))
						deletedGroups++;
					MoveUsersToDefault();
					return Ok;
				case "DELALLGROUPS":
					deletedGroups += groups.Count - 1;
					groups.RemoveRange(1, groups.Count - 1);
					MoveUsersToDefault();
					return Ok;
				case "SET":
					int eq = arg.IndexOf('=');
					if (eq <= 0)
						return Error;
					string key = arg.Substring(0, eq), value = arg.Substring(eq + 1);
					if (key == "CODE_VERSION" || key == "IMEI" || key == "OPERATOR")
						return Error;
					if (key == "PIN")
						pin = value;
					else if (Find(settings, key) != null)
						Find(settings, key)[1] = value;
					else
						settings.Add(new[] { key, value });
					return Ok;
				case "GET":
					f = Find(Readable(), arg);
					return f == null ? Error : f[0] + "=" + f[1] + "\r\n";
				case "READSETTINGS":
					return Block("SETTINGS", Readable().Where(s => AtLeast("4.0.0") || !Special(s[0])).Select(s => s[0] + "=" + s[1]));
				case "READSPECIAL":
					return Block("SPECIAL", Readable().Where(s => Special(s[0])).Select(s => s[0] + "=" + s[1]));
				case "LOGLIST":
					return Block("LOGLIST", logs.Keys.Select(d => d + ".log"));
				case "READLOG":
					string day = arg.Replace(".log", "");
					return Block("DAYLOG", (logs.ContainsKey(day) ? logs[day] : new List<string>()).Concat(new[] { day + ".log" }));
				case "READLOGS":
					return Block("LOGS", logs.Values.SelectMany(l => l).Concat(new[] { (logs.Count > 0 ? logs.Keys.Last() : Now().ToString("yyMMdd", CultureInfo.InvariantCulture)) + ".log" }));
				case "DELALLLOGS":
					logs.Clear();
					return Ok;
				case "COMPACT":
					send(Repeat(users.Count + deletedUsers) + "USERS COMPACTED\r\n");
					send(Repeat(groups.Count + deletedGroups) + "GROUPS COMPACTED\r\n");
					send(Repeat(logs.Count) + "LOGS COMPACTED\r\n");
					send(Repeat(settings.Count) + "SETTINGS COMPACTED\r\n");
					send("SMS DELETED\r\n");
					deletedUsers = deletedGroups = 0;
					Programming(verb, "");
					return null;
				case "FORMAT":
					// The controller clears what it has read between these markers, so each one
					// goes in its own write, apart from the next.
					Format();
					send("USERS FORMATTED\r\n");
					Thread.Sleep(300);
					send("SETTINGS FORMATTED\r\n");
					Thread.Sleep(300);
					send("LOGS FORMATTED\r\n");
					Programming(verb, "");
					return null;
				case "REBOOT":
					send(Ok);
					Thread.Sleep(200);
					send("^SYSSTART\r\nREBOOT DONE\r\n");
					Programming(verb, "");
					return null;
				default:
					return Error;
			}
		}

		static string Repeat(int count) { return string.Concat(Enumerable.Repeat(Ok, Math.Max(count, 0))); }

		bool Special(string key) { return key == "CODE_VERSION" || key == "IMEI" || key == "OPERATOR" || key == "RPP_NUMBER"; }

		List<string[]> Readable()
		{
			var all = new List<string[]> { new[] { "CODE_VERSION", version }, new[] { "IMEI", imei }, new[] { "OPERATOR", network } };
			all.AddRange(settings);
			return all;
		}

		void MoveUsersToDefault()
		{
			foreach (string[] user in users)
				if (Find(groups, user[1]) == null)
					user[1] = "default";
		}

		string[] ParseUser(string arg)
		{
			string[] f = arg.Split(new[] { '@', ';' }, StringSplitOptions.RemoveEmptyEntries);
			if (f.Length != 4 || (f[2] != "si" && f[2] != "no") || !Date.IsMatch(f[3]) || Find(groups, f[1]) == null)
				return null;
			return new[] { f[0].Trim(), Find(groups, f[1])[0], f[2], f[3].Replace('.', '/').Replace('-', '/') };
		}

		static string[] ParseGroup(string arg)
		{
			string[] f = arg.Split(new[] { '@', ';' }, StringSplitOptions.RemoveEmptyEntries);
			int pinGate;
			if (f.Length != 5 || f[1].IndexOf(',') != 12 || f[1].Take(12).Any(c => c != '0' && c != '1')
				|| !int.TryParse(f[2], out pinGate) || (f[3] != "si" && f[3] != "no") || !Expiry.IsMatch(f[4]))
				return null;
			string[] bands = f[1].Substring(13).Split('&');
			if (bands.Length > 4 || bands.Any(b => b.Split(',').Length != 7 || !b.Split(',').All(Band.IsMatch)))
				return null;
			f[0] = f[0].ToLowerInvariant();
			return f;
		}

		static bool Valid(string yyMMdd, DateTime now)
		{
			string[] p = yyMMdd.Split(',')[0].Split('/');
			return now.Date <= new DateTime(2000 + int.Parse(p[0]), int.Parse(p[1]), int.Parse(p[2]));
		}

		static bool Open(string[] group, DateTime now)
		{
			if (group == null || group[3] != "si" || !Valid(group[4], now) || group[1][now.Month - 1] != '1')
				return false;
			int day = ((int)now.DayOfWeek + 6) % 7, minute = now.Hour * 60 + now.Minute;
			foreach (string band in group[1].Substring(13).Split('&'))
			{
				string range = band.Split(',')[day];
				int from = int.Parse(range.Substring(0, 2)) * 60 + int.Parse(range.Substring(3, 2)), to = int.Parse(range.Substring(6, 2)) * 60 + int.Parse(range.Substring(9, 2));
				if (from <= minute && minute <= to)
					return true;
			}
			return false;
		}

		// A call from a phone number: the gate opens for an enabled, unexpired user whose group
		// allows the current month, day and time, or for an unknown caller within the anonymous range.
		public void Call(string phone)
		{
			lock (this)
			{
				DateTime now = Now();
				string[] user = Find(users, phone);
				bool open = user != null
					? user[2] == "si" && Valid(user[3], now) && Open(Find(groups, user[1]), now)
					: Find(settings, "AN_ACCESS")[1] == "si" && Open(ParseGroup(Find(settings, "ANONYMOUS_RANGE")[1]), now);
				Log("CALL", phone, open ? "OPEN" : "DENIED");
			}
		}
	}
}
