// EvsaTo's reader of a program's .config file: the values of one section's <add key="..." value="..."/> entries.
using System;
using System.IO;
using System.Xml;

namespace Configuration
{
    public class ConfigSettings
    {
        private readonly XmlDocument FDocument = new XmlDocument();
        private readonly string FFileName;

        /// <summary>Opens the config file, throwing where it cannot be read. A name without a folder is
        /// looked for in the current folder, then beside the program.</summary>
        public ConfigSettings(string FileName)
        {
            FFileName = File.Exists(FileName) ? FileName : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, FileName);
            FDocument.Load(FFileName);
        }

        /// <summary>The section GetValue reads, e.g. "appSettings".</summary>
        public string SectionName { get; set; }

        /// <summary>The value of the entry with the key; throws where the section holds none.</summary>
        public string GetValue(string Key)
        {
            foreach (XmlElement entry in FDocument.SelectNodes("/configuration/" + SectionName + "/add"))
                if (entry.GetAttribute("key") == Key) return entry.GetAttribute("value");
            throw new ArgumentException("The " + SectionName + " section has no setting " + Key + ".");
        }

        /// <summary>Gives the entry with the key the value, adding the entry (and the section) where there
        /// is none, and saves the file.</summary>
        public void SetValue(string Key, string Value)
        {
            XmlElement section = FDocument.SelectSingleNode("/configuration/" + SectionName) as XmlElement;
            if (section == null)
                section = (XmlElement)FDocument.DocumentElement.AppendChild(FDocument.CreateElement(SectionName));
            XmlElement found = null;
            foreach (XmlElement entry in section.SelectNodes("add"))
                if (entry.GetAttribute("key") == Key) found = entry;
            if (found == null)
            {
                found = (XmlElement)section.AppendChild(FDocument.CreateElement("add"));
                found.SetAttribute("key", Key);
            }
            found.SetAttribute("value", Value);
            FDocument.Save(FFileName);
        }
    }
}
