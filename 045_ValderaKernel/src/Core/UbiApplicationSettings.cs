using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;
using Valdera.Kernel.DateTime;

namespace Valdera.Kernel.Core
{
	/// <summary>
	/// Settings kept as key/value pairs in a file of a folder (settings.xml unless another is named). Each change is saved
	/// at once; BulkUpdate saves once after several changes.
	/// </summary>
	public class UbiApplicationSettings
	{
		public delegate void UpdateDelegate(UbiApplicationSettings settings);

		private const string FileName = "settings.xml";
		private readonly string _path;
		private readonly Dictionary<string, string> _values = new Dictionary<string, string>();
		private int _bulkDepth;

		public UbiApplicationSettings(string folder, string fileName = FileName)
		{
			_path = Path.Combine(folder, fileName);
			Load();
		}

		private void Load()
		{
			_values.Clear();
			if (!File.Exists(_path))
				return;
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(File.ReadAllText(_path));
			foreach (XmlElement elt in doc.DocumentElement.SelectNodes("setting"))
				_values[elt.GetAttribute("key")] = elt.GetAttribute("value");
		}

		private void Save()
		{
			if (_bulkDepth > 0)
				return;
			Directory.CreateDirectory(Path.GetDirectoryName(_path));
			XmlDocument doc = new XmlDocument();
			XmlElement root = doc.CreateElement("settings");
			doc.AppendChild(root);
			foreach (KeyValuePair<string, string> pair in _values)
			{
				XmlElement elt = doc.CreateElement("setting");
				elt.SetAttribute("key", pair.Key);
				elt.SetAttribute("value", pair.Value);
				root.AppendChild(elt);
			}
			// Written beside and moved in place: another program of the machine reading it meanwhile (the desktop, the
			// service) never reads it half written.
			string temp = _path + "." + Guid.NewGuid().ToString("N");
			doc.Save(temp);
			if (File.Exists(_path))
				File.Replace(temp, _path, null);
			else
				File.Move(temp, _path);
		}

		private void Set(string key, string val)
		{
			lock (_values)
			{
				if (val == null)
					_values.Remove(key);
				else
					_values[key] = val;
				Save();
			}
		}

		public string GetStringValue(string key)
		{
			return GetStringValue(key, null);
		}

		public string GetStringValue(string key, string def)
		{
			lock (_values)
				return _values.TryGetValue(key, out string val) ? val : def;
		}

		public void SetStringValue(string key, string val)
		{
			Set(key, val);
		}

		public bool GetBooleanValue(string key, bool def)
		{
			string val = GetStringValue(key);
			return val == null ? def : UbiBoolean.Parse(val);
		}

		public void SetBooleanValue(string key, bool val)
		{
			Set(key, val ? "true" : "false");
		}

		/// <summary>
		/// True when a setting whose key starts with key is true.
		/// </summary>
		public bool GetBooleanValueStartWith(string key)
		{
			lock (_values)
			{
				foreach (KeyValuePair<string, string> pair in _values)
					if (pair.Key.StartsWith(key) && UbiBoolean.Parse(pair.Value))
						return true;
			}
			return false;
		}

		public int GetIntValue(string key, int def)
		{
			string val = GetStringValue(key);
			return val == null ? def : UbiInteger.Parse(val, def);
		}

		public void SetIntValue(string key, int val)
		{
			Set(key, val.ToString(CultureInfo.InvariantCulture));
		}

		public UbiDate GetDateValue(string key, UbiDate def)
		{
			string val = GetStringValue(key);
			return val == null ? def : new UbiDate(System.DateTime.ParseExact(val, "yyyy-MM-dd", CultureInfo.InvariantCulture));
		}

		public void SetDateValue(string key, UbiDate val)
		{
			Set(key, val?.ToDateTime().ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
		}

		public Version GetVersionValue(string key, Version def)
		{
			string val = GetStringValue(key);
			return val == null ? def : new Version(val);
		}

		public void SetVersionValue(string key, Version val)
		{
			Set(key, val?.ToString());
		}

		public void RemoveSettings(string key)
		{
			Set(key, null);
		}

		public void RemoveSettingsStartWidth(string key)
		{
			lock (_values)
			{
				foreach (string k in new List<string>(_values.Keys))
					if (k.StartsWith(key))
						_values.Remove(k);
				Save();
			}
		}

		public void ResetSettings()
		{
			lock (_values)
			{
				_values.Clear();
				Save();
			}
		}

		/// <summary>
		/// Runs the changes, then saves once.
		/// </summary>
		public void BulkUpdate(UpdateDelegate updateDelegate)
		{
			lock (_values)
			{
				_bulkDepth++;
				try
				{
					updateDelegate(this);
				}
				finally
				{
					_bulkDepth--;
				}
				Save();
			}
		}

		/// <summary>
		/// Gives the next value of the counter (1 the first time) and saves it.
		/// </summary>
		public int AllocateCounter(string key)
		{
			lock (_values)
			{
				Load();
				int next = GetIntValue(key, 0) + 1;
				SetIntValue(key, next);
				return next;
			}
		}
	}
}
