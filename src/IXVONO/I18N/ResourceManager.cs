using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace IXVONO.I18N
{
    /// <summary>
    /// Reads the plain-text language files of one base name from one folder: the default file
    /// "baseName.lang" and, for each culture that has one, "baseName.culture.lang" (for example
    /// "PrinterInfo.de-AT.lang"). A file holds [Section] headers and key=value lines.
    /// </summary>
    class ResourceManager
    {
        private string baseName;
        private string baseDir;
        // Each file is read once, keyed by its culture name ("" for the default file).
        private Dictionary<string, Dictionary<string, string>> files = new Dictionary<string, Dictionary<string, string>>();

        public ResourceManager(string baseName, string baseDir)
        {
            this.baseName = baseName;
            this.baseDir = baseDir;
        }

        /// <summary>
        /// Looks in the culture's file, then in its parent cultures' files, then in the default
        /// file. A key found nowhere gives the key itself.
        /// </summary>
        public string GetValue(string section, string key, CultureInfo ci)
        {
            for (CultureInfo culture = ci; ; culture = culture.Parent)
            {
                string value;
                if (GetFile(culture.Name).TryGetValue(section + "\n" + key, out value))
                {
                    return value;
                }
                if (culture.Name == "")
                {
                    return key;
                }
            }
        }

        private Dictionary<string, string> GetFile(string cultureName)
        {
            Dictionary<string, string> values;
            if (files.TryGetValue(cultureName, out values))
            {
                return values;
            }

            values = new Dictionary<string, string>();
            string path = Path.Combine(baseDir, baseName + (cultureName == "" ? "" : "." + cultureName) + ".lang");
            if (File.Exists(path))
            {
                string section = "";
                foreach (string line in File.ReadAllLines(path))
                {
                    string text = line.Trim();
                    int equals = text.IndexOf('=');
                    if (text.StartsWith("[") && text.EndsWith("]"))
                    {
                        section = text.Substring(1, text.Length - 2);
                    }
                    else if (equals > 0)
                    {
                        values[section + "\n" + text.Substring(0, equals).Trim()] = text.Substring(equals + 1).Trim();
                    }
                }
            }
            files[cultureName] = values;
            return values;
        }
    }
}
