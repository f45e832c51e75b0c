// The example host's plugin settings manager: each plugin's settings are kept in an XML file of
// their own.
using GisCore.PluginProperties;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.IO;
using System.Xml.Serialization;

namespace GisHost
{
    [Export(typeof(IPluginPropertiesManager))]
    public class PluginPropertiesManager : IPluginPropertiesManager, IPartImportsSatisfiedNotification
    {
        /// <summary>
        /// MEF sets this to every exported IPluginProperties before it calls OnImportsSatisfied, so
        /// both loops see the composed objects.
        /// </summary>
        [ImportMany]
        private IEnumerable<IPluginProperties> _pluginProperties = null;

        public IEnumerable<IPluginProperties> PluginProperties
        {
            get { return _pluginProperties; }
        }

        /// <summary>
        /// Reads the saved settings back into the composed objects.
        /// </summary>
        public void OnImportsSatisfied()
        {
            foreach (IPluginProperties properties in _pluginProperties)
            {
                string file = GetFile(properties);
                // With no saved file the plugin keeps its default values.
                if (File.Exists(file))
                {
                    using (FileStream stream = File.OpenRead(file))
                    {
                        // The file is read as the object's runtime type, and its values are copied
                        // into the existing instance through Update, so the composed object that
                        // other parts hold stays the same one.
                        properties.Update((IPluginProperties)new XmlSerializer(properties.GetType()).Deserialize(stream));
                    }
                }
            }
        }

        public void Save()
        {
            foreach (IPluginProperties properties in _pluginProperties)
            {
                // File.Create truncates an existing file, so each Save rewrites every plugin's
                // settings in full.
                using (FileStream stream = File.Create(GetFile(properties)))
                {
                    new XmlSerializer(properties.GetType()).Serialize(stream, properties);
                }
            }
        }

        private static string GetFile(IPluginProperties properties)
        {
            // The file sits in the application folder and is named after the runtime type's full
            // name; for example, MyNs.MySettings becomes MyNs.MySettings.xml.
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, properties.GetType().FullName + ".xml");
        }
    }
}
