// Stand-in for the form language switcher: sets the UI culture and re-applies a form's localized texts from its resources.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;

namespace System.Globalization
{
	public class FormLanguageSwitchSingleton
	{
		static readonly FormLanguageSwitchSingleton instance = new FormLanguageSwitchSingleton();

		FormLanguageSwitchSingleton()
		{
		}

		public static FormLanguageSwitchSingleton Instance
		{
			get { return instance; }
		}

		public void ChangeCurrentThreadUICulture(CultureInfo culture)
		{
			Thread.CurrentThread.CurrentUICulture = culture;
		}

		// Only the string entries ("name.Property") are applied, so layout, visibility and
		// enabled state set at run time stay as they are.
		public void ChangeLanguage(Form form)
		{
			ComponentResourceManager resources = new ComponentResourceManager(form.GetType());
			List<CultureInfo> cultures = new List<CultureInfo>();
			for (CultureInfo c = Thread.CurrentThread.CurrentUICulture; ; c = c.Parent)
			{
				cultures.Insert(0, c);
				if (c.Equals(CultureInfo.InvariantCulture))
					break;
			}
			// The neutral texts first, each more specific culture overriding them.
			Dictionary<string, string> texts = new Dictionary<string, string>();
			foreach (CultureInfo c in cultures)
			{
				ResourceSet set = resources.GetResourceSet(c, true, false);
				if (set == null)
					continue;
				foreach (DictionaryEntry entry in set)
					if (entry.Value is string)
						texts[(string)entry.Key] = (string)entry.Value;
			}

			Dictionary<string, object> targets = new Dictionary<string, object>();
			targets["$this"] = form;
			foreach (FieldInfo field in form.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
				if (typeof(IComponent).IsAssignableFrom(field.FieldType) && field.GetValue(form) != null)
					targets[field.Name] = field.GetValue(form);
			AddControls(form.Controls, targets);

			form.SuspendLayout();
			foreach (KeyValuePair<string, string> text in texts)
			{
				int dot = text.Key.LastIndexOf('.');
				object target;
				if (dot < 0 || !targets.TryGetValue(text.Key.Substring(0, dot), out target))
					continue;
				string name = text.Key.Substring(dot + 1);
				foreach (PropertyInfo property in target.GetType().GetProperties())
					if (property.Name == name && property.PropertyType == typeof(string) && property.CanWrite)
					{
						property.SetValue(target, text.Value, null);
						break;
					}
			}
			form.ResumeLayout();
		}

		// Controls held only in local variables of InitializeComponent are found by their Name.
		static void AddControls(Control.ControlCollection controls, Dictionary<string, object> targets)
		{
			foreach (Control control in controls)
			{
				if (control.Name.Length > 0 && !targets.ContainsKey(control.Name))
					targets[control.Name] = control;
				AddControls(control.Controls, targets);
			}
		}
	}
}
