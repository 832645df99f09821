using System;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Xml.Linq;

namespace Lorvator.Utility
{
    /// <summary>
    /// Keeps a product's settings in one XML file of the user's, under
    /// ApplicationData/Lorvator/&lt;ProductName&gt;/user.config, so they stay where they are across
    /// versions. A value found in the file wins over the setting's default; user-scoped values that
    /// were changed are written back on Save.
    /// </summary>
    public abstract class CustomSettingsProvider : SettingsProvider
    {
        protected abstract string ProductName { get; set; }

        public override string ApplicationName
        {
            get { return ProductName; }
            // Ignored; the name always comes from ProductName.
            set { }
        }

        public override void Initialize(string name, NameValueCollection config)
        {
            // The base class rejects a null or empty name, so ProductName stands in.
            base.Initialize(String.IsNullOrEmpty(name) ? ProductName : name, config);
        }

        public string SettingsFile
        {
            // No version in the path, so upgrades read the same file.
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Lorvator", ProductName, "user.config"); }
        }

        XElement Load()
        {
            return File.Exists(SettingsFile) ? XElement.Load(SettingsFile) : new XElement("settings");
        }

        public override SettingsPropertyValueCollection GetPropertyValues(SettingsContext context, SettingsPropertyCollection collection)
        {
            XElement file = Load();
            var values = new SettingsPropertyValueCollection();
            foreach (SettingsProperty property in collection)
            {
                var value = new SettingsPropertyValue(property);
                // Elements are named after the setting; a missing element leaves the setting's
                // default.
                XElement stored = file.Element(property.Name);
                if (stored != null)
                {
                    value.SerializedValue = stored.Value;
                }
                // Loaded values start clean, so Save writes only what changed.
                value.IsDirty = false;
                values.Add(value);
            }
            return values;
        }

        public override void SetPropertyValues(SettingsContext context, SettingsPropertyValueCollection collection)
        {
            // Reloading keeps the stored values of settings outside this collection.
            XElement file = Load();
            foreach (SettingsPropertyValue value in collection)
            {
                // Application-scoped settings are never written.
                if (value.Property.Attributes[typeof(UserScopedSettingAttribute)] != null && value.IsDirty)
                {
                    // A null value removes the element, so the default returns on the next load.
                    file.SetElementValue(value.Name, value.SerializedValue);
                }
            }
            Directory.CreateDirectory(Path.GetDirectoryName(SettingsFile));
            file.Save(SettingsFile);
        }
    }
}
