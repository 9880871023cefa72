/*
 * Reads and writes one settings group in the per-user configuration file as plain XML.
 * GetPropertyValues loads the file if it exists, finds the group element named by the context's
 * "GroupName", and turns each stored value text into the property's type with that type's
 * converter, using the default value when the text is missing or unreadable. SetPropertyValues
 * rewrites the whole file, declaring the section group and section before writing one setting
 * element per value. Both methods get the file location from UserConfigPath and the group name
 * from the context, so values round-trip only when these match.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Xml;

namespace Industriemonitor.Properties
{
    /// <summary>
    /// Keeps the user settings in the user.config file that
    /// ConfigurationManager.OpenExeConfiguration(PerUserRoamingAndLocal) names, in the format .NET
    /// writes. Mono's own provider uses another file than that, so ConfigurationIO's backup and
    /// restore of user.config would not find it.
    /// </summary>
    internal sealed class UserConfigSettingsProvider : SettingsProvider
    {
        /// <summary>
        /// These type names go into the configSections declaration so that ConfigurationManager can
        /// read the written file as a client settings section.
        /// </summary>
        private const string SectionGroupType = "System.Configuration.UserSettingsGroup, System, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
        private const string SectionType = "System.Configuration.ClientSettingsSection, System, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";

        private string mApplicationName = "Industriemonitor";

        public override string ApplicationName
        {
            get
            {
                return mApplicationName;
            }
            set
            {
                mApplicationName = value;
            }
        }

        public override void Initialize(string name, NameValueCollection config)
        {
            // ProviderBase.Initialize rejects a null or empty name, so a fixed name is used when
            // none is given.
            base.Initialize(string.IsNullOrEmpty(name) ? "UserConfigSettingsProvider" : name, config);
        }

        /// <summary>
        /// Path of the user.config file.
        /// </summary>
        internal static string UserConfigPath
        {
            get
            {
                // The configuration is opened again on each read, so the path follows the current
                // user and executable.
                return ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal).FilePath;
            }
        }

        public override SettingsPropertyValueCollection GetPropertyValues(SettingsContext context, SettingsPropertyCollection collection)
        {
            XmlElement group = null;
            string path = UserConfigPath;
            if (File.Exists(path))
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(path);
                // If the file or the group element is missing, group stays null and every property
                // below gets its default.
                group = doc.SelectSingleNode("/configuration/userSettings/" + (string)context["GroupName"]) as XmlElement;
            }

            SettingsPropertyValueCollection values = new SettingsPropertyValueCollection();
            foreach (SettingsProperty property in collection)
            {
                SettingsPropertyValue value = new SettingsPropertyValue(property);
                TypeConverter converter = TypeDescriptor.GetConverter(property.PropertyType);
                object result = null;

                // Only the value child of the first setting with a matching name attribute is
                // read.
                XmlNode stored = group == null ? null : group.SelectSingleNode("setting[@name='" + property.Name + "']/value");
                if (stored != null)
                {
                    try
                    {
                        result = converter.ConvertFromInvariantString(stored.InnerText);
                    }
                    catch (Exception)
                    {
                        // An unreadable value counts as missing: the default is used.
                        result = null;
                    }
                }
                // Both a missing entry and a failed conversion reach this point and get the
                // default, which the settings attribute supplies as a string.
                if (result == null)
                {
                    result = converter.ConvertFromInvariantString((string)property.DefaultValue);
                }

                value.PropertyValue = result;
                // Freshly loaded values do not count as changes.
                value.IsDirty = false;
                values.Add(value);
            }
            return values;
        }

        public override void SetPropertyValues(SettingsContext context, SettingsPropertyValueCollection collection)
        {
            string groupName = (string)context["GroupName"];
            string path = UserConfigPath;
            string folder = Path.GetDirectoryName(path);
            // XmlWriter.Create does not create missing folders, so the folder must exist before
            // the file is opened.
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }

            XmlWriterSettings writerSettings = new XmlWriterSettings();
            writerSettings.Indent = true;
            writerSettings.IndentChars = "    ";
            // The file is created anew, so only this group and the values in the collection remain
            // in it afterwards.
            using (XmlWriter writer = XmlWriter.Create(path, writerSettings))
            {
                writer.WriteStartDocument();
                writer.WriteStartElement("configuration");

                writer.WriteStartElement("configSections");
                writer.WriteStartElement("sectionGroup");
                writer.WriteAttributeString("name", "userSettings");
                writer.WriteAttributeString("type", SectionGroupType);
                writer.WriteStartElement("section");
                writer.WriteAttributeString("name", groupName);
                writer.WriteAttributeString("type", SectionType);
                // The section declaration carries the same attributes that .NET writes for user
                // settings sections.
                writer.WriteAttributeString("allowExeDefinition", "MachineToLocalUser");
                writer.WriteAttributeString("requirePermission", "false");
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.WriteEndElement();

                writer.WriteStartElement("userSettings");
                writer.WriteStartElement(groupName);
                foreach (SettingsPropertyValue value in collection)
                {
                    TypeConverter converter = TypeDescriptor.GetConverter(value.Property.PropertyType);
                    writer.WriteStartElement("setting");
                    writer.WriteAttributeString("name", value.Name);
                    // Values are written as the converter's invariant string; GetPropertyValues
                    // reads them back the same way and does not look at serializeAs.
                    writer.WriteAttributeString("serializeAs", "String");
                    writer.WriteElementString("value", converter.ConvertToInvariantString(value.PropertyValue));
                    writer.WriteEndElement();
                    // The value now matches the file, so it is no longer marked as changed.
                    value.IsDirty = false;
                }
                writer.WriteEndElement();
                writer.WriteEndElement();

                writer.WriteEndElement();
                writer.WriteEndDocument();
            }
        }
    }
}
