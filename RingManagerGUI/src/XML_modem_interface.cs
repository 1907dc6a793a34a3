/*
 * Saves a phonebook and the device settings to an XML file and loads them back in the same layout.
 * The layout is a RingProject root with Settings (holding AnonimousAccessGroup and GprsData),
 * Groups and Users. Objects are mapped by reflection: WriteProperties turns each public readable
 * and writable property of a simple type, or an array or ArrayList of such values, into a child
 * element named after it. ReadProperties sets each writable property whose element it finds, and
 * ToText and FromText convert values to and from text. Groups also carry up to four Interval
 * elements for their schedules.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Reflection;
using System.Xml;

using RingManagerCore;

namespace RingManagerGUI
{
	/// <summary>
	/// Reads and writes the project file (.ring): the phonebook (groups and users with their states)
	/// and the device's settings, as XML. Every public read/write property is written by name.
	/// </summary>
	public class XML_modem_interface
	{
		public void Export(PhoneBook phoneBook, ModemSettings modemSettings, string fileName)
		{
			XmlDocument doc = new XmlDocument();
			XmlElement root = (XmlElement)doc.AppendChild(doc.CreateElement("RingProject"));
			XmlElement settings = WriteProperties(root, "Settings", modemSettings);
			WriteGroup(settings, "AnonimousAccessGroup", modemSettings.AnonimousAccessGroup);
			WriteProperties(settings, "GprsData", modemSettings.GprsData);
			XmlElement groups = Append(root, "Groups");
			foreach (Group group in phoneBook.GroupList)
				WriteGroup(groups, "Group", group);
			XmlElement users = Append(root, "Users");
			foreach (User user in phoneBook.UserList)
				WriteProperties(users, "User", user);
			doc.Save(fileName);
		}

		/// <summary>
		/// Replaces the content of the given phonebook with the file's, and reads the settings
		/// </summary>
		public void Import(PhoneBook phoneBook, out ModemSettings modemSettings, string fileName)
		{
			XmlDocument doc = new XmlDocument();
			// A missing file or malformed XML throws here, before the phonebook is touched. The
			// lists are only cleared later, so a failure while reading groups or users leaves them
			// partly filled.
			doc.Load(fileName);
			XmlElement root = doc.DocumentElement;
			modemSettings = new ModemSettings();
			// The nested AnonimousAccessGroup and GprsData elements are passed over by this
			// ReadProperties when their first child is an element, and are read just after.
			XmlElement settings = root["Settings"];
			ReadProperties(settings, modemSettings);
			modemSettings.AnonimousAccessGroup = ReadGroup(settings["AnonimousAccessGroup"]);
			ReadProperties(settings["GprsData"], modemSettings.GprsData);
			phoneBook.GroupList.Clear();
			foreach (XmlElement group in root["Groups"].ChildNodes)
				phoneBook.GroupList.AddLast(ReadGroup(group));
			phoneBook.UserList.Clear();
			foreach (XmlElement element in root["Users"].ChildNodes)
			{
				// The constructor needs the phone up front; ReadProperties then sets whatever
				// other properties the element carries.
				User user = new User(element["Phone"].InnerText, "", DateTime.MaxValue, true);
				ReadProperties(element, user);
				phoneBook.UserList.AddLast(user);
			}
		}

		private static XmlElement Append(XmlElement parent, string name)
		{
			return (XmlElement)parent.AppendChild(parent.OwnerDocument.CreateElement(name));
		}

		private static XmlElement WriteGroup(XmlElement parent, string name, Group group)
		{
			XmlElement element = WriteProperties(parent, name, group);
			// There are four schedule slots, 0 to 3; a slot with a null start or end gets no
			// Interval element.
			for (int i = 0; i < 4; i++)
			{
				DateTime[] start, end;
				group.get_scheduled_time(i, out start, out end);
				if (start == null || end == null)
					continue;
				XmlElement range = Append(element, "Interval");
				range.SetAttribute("Index", i.ToString());
				range.SetAttribute("Start", ToText(start));
				range.SetAttribute("End", ToText(end));
			}
			return element;
		}

		private static Group ReadGroup(XmlElement element)
		{
			Group group = new Group(element["GroupName"].InnerText);
			// Secure mode lets the setters restore the saved values without marking the group modified
			Group.SecureMode = true;
			try
			{
				ReadProperties(element, group);
				// Emptying all four slots first means that a slot with no Interval in the file
				// ends up null.
				for (int i = 0; i < 4; i++)
					group.set_scheduled_time(i, null, null);
				foreach (XmlElement range in element.GetElementsByTagName("Interval"))
					group.set_scheduled_time(int.Parse(range.GetAttribute("Index")),
						(DateTime[])FromText(typeof(DateTime[]), range.GetAttribute("Start")),
						(DateTime[])FromText(typeof(DateTime[]), range.GetAttribute("End")));
			}
			finally
			{
				Group.SecureMode = false;
			}
			return group;
		}

		// Arrays go last, so that a whole array read back is not overwritten by a property that fills it
		private static XmlElement WriteProperties(XmlElement parent, string name, object obj)
		{
			XmlElement element = Append(parent, name);
			// Pass 0 writes simple properties and pass 1 writes arrays and ArrayLists; for a
			// string[] property the test (true) != (false) skips it in pass 0. Properties of any
			// other type, such as nested objects, are never written here.
			for (int pass = 0; pass < 2; pass++)
				foreach (PropertyInfo property in obj.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
				{
					Type type = property.PropertyType;
					if (!property.CanRead || !property.CanWrite || (type.IsArray || type == typeof(ArrayList)) != (pass == 1))
						continue;
					object value = property.GetValue(obj, null);
					// A null value gives no element, so on import the property keeps the value a
					// new object starts with. An empty text gives an empty element.
					if (value != null && (IsValue(type) || type == typeof(ArrayList) || (type.IsArray && IsValue(type.GetElementType()))))
					{
						XmlElement child = Append(element, property.Name);
						string text = ToText(value);
						if (text.Length > 0)
							child.InnerText = text;
					}
				}
			return element;
		}

		private static bool IsValue(Type type)
		{
			return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal)
				|| type == typeof(DateTime) || type == typeof(Guid);
		}

		private static void ReadProperties(XmlElement element, object obj)
		{
			User.SecureMode = true;
			try
			{
				foreach (XmlNode node in element.ChildNodes)
				{
					PropertyInfo property = obj.GetType().GetProperty(node.Name);
					if (property != null && property.CanWrite && node.Name != "GroupName" && !(node.FirstChild is XmlElement))
						property.SetValue(obj, FromText(property.PropertyType, node.InnerText), null);
				}
			}
			finally
			{
				User.SecureMode = false;
			}
		}

		private static string ToText(object value)
		{
			if (value is DateTime)
				return XmlConvert.ToString((DateTime)value, XmlDateTimeSerializationMode.RoundtripKind);
			if (value is IEnumerable && !(value is string))
			{
				ArrayList items = new ArrayList();
				foreach (object item in (IEnumerable)value)
					items.Add(ToText(item));
				// For example, an int[] of 1, 2 and 3 becomes "1|2|3", and an empty one becomes an
				// empty string.
				return string.Join("|", (string[])items.ToArray(typeof(string)));
			}
			return Convert.ToString(value, CultureInfo.InvariantCulture);
		}

		private static object FromText(Type type, string text)
		{
			if (type.IsArray || type == typeof(ArrayList))
			{
				Type itemType = type.IsArray ? type.GetElementType() : typeof(string);
				// An empty text gives zero items, not one empty item; ArrayList items are read
				// back as strings.
				string[] parts = text.Length == 0 ? new string[0] : text.Split('|');
				ArrayList items = new ArrayList();
				foreach (string part in parts)
					items.Add(FromText(itemType, part));
				return type.IsArray ? (object)items.ToArray(itemType) : items;
			}
			if (type == typeof(DateTime))
				return XmlConvert.ToDateTime(text, XmlDateTimeSerializationMode.RoundtripKind);
			if (type == typeof(Guid))
				return new Guid(text);
			if (type.IsEnum)
				return Enum.Parse(type, text);
			// InvariantCulture on both sides keeps numbers such as 1.5 readable whatever the
			// machine's culture; bools round-trip as True and False.
			return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
		}
	}
}
