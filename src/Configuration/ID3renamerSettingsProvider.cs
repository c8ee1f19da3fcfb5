using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace ID3renamer.Configuration
{
    /// <summary>
    /// Keeps the user settings in one plain XML file: the path in the environment variable named by
    /// <see cref="Constants.ConfigPathEnvironmentVariable"/>, else user.config in the per-user
    /// application data folder.
    /// </summary>
    /// <remarks>
    /// Mono creates one provider per property, so every instance reads and merges into the whole
    /// file rather than keeping values of its own.
    /// </remarks>
    internal sealed class ID3renamerSettingsProvider : SettingsProvider
    {
        private static readonly object Sync = new object();

        public override string ApplicationName { get; set; }

        private static string FilePath
        {
            get
            {
                return Environment.GetEnvironmentVariable(Constants.ConfigPathEnvironmentVariable)
                    ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ID3renamer", "user.config");
            }
        }

        public override void Initialize(string name, NameValueCollection config)
        {
            // The settings base class passes no name.
            base.Initialize(String.IsNullOrEmpty(name) ? "ID3renamerSettingsProvider" : name, config);
        }

        public override SettingsPropertyValueCollection GetPropertyValues(SettingsContext context, SettingsPropertyCollection collection)
        {
            var stored = Read();
            var values = new SettingsPropertyValueCollection();
            foreach (SettingsProperty property in collection)
            {
                // A setting missing from the file keeps its default value.
                var value = new SettingsPropertyValue(property);
                string text;
                if (stored.TryGetValue(property.Name, out text))
                {
                    value.SerializedValue = text;
                    value.IsDirty = false;
                }
                values.Add(value);
            }
            return values;
        }

        public override void SetPropertyValues(SettingsContext context, SettingsPropertyValueCollection collection)
        {
            lock (Sync)
            {
                var stored = Read();
                foreach (SettingsPropertyValue value in collection)
                {
                    // Only changed values are written (Mono hands over every setting, read or not);
                    // a null value is left out, so it loads as the default.
                    if (!value.IsDirty)
                        continue;
                    if (value.SerializedValue == null)
                        stored.Remove(value.Name);
                    else
                        stored[value.Name] = (string)value.SerializedValue;
                }
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(FilePath)));
                new XElement("settings",
                    stored.Select(s => new XElement("setting", new XAttribute("name", s.Key), s.Value))
                    ).Save(FilePath);
            }
        }

        private static Dictionary<string, string> Read()
        {
            lock (Sync)
            {
                if (!File.Exists(FilePath))
                    return new Dictionary<string, string>();
                return XElement.Load(FilePath, LoadOptions.PreserveWhitespace).Elements("setting")
                    .ToDictionary(e => (string)e.Attribute("name"), e => e.Value);
            }
        }
    }
}
