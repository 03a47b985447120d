/*
 * Abstract base holding a resource manager built once from a directory and base name, with
 * read-only access to those three values. Strings are fetched by section, key and culture, and
 * then literal backslash-n pairs become real line breaks.
 */
using System;
using System.Resources;
using System.Globalization;
using System.IO;

namespace IXVONO.I18N
{
    /// <summary>
    /// Manages a collection of language resources.
    /// </summary>
    abstract class I18NConverter
    {
        private ResourceManager rm;
        private DirectoryInfo baseDir;
        private string baseName;

        protected I18NConverter(DirectoryInfo baseDir, string baseName)
        {
            this.baseDir = baseDir;
            this.baseName = baseName;
            // Built from the directory's full path; a null baseDir throws NullReferenceException
            // here.
            rm = new ResourceManager(baseName, baseDir.FullName);
        }

        public ResourceManager ResourceManager
        {
            get
            {
                return rm;
            }
        }

        public DirectoryInfo BaseDir
        {
            get
            {
                return baseDir;
            }
        }

        public string BaseName
        {
            get
            {
                return baseName;
            }
        }

        public string GetString(string section, string key, System.Globalization.CultureInfo ci)
        {
            return FormatSpecialCharacters(rm.GetValue(section, key, ci));
        }

        private string FormatSpecialCharacters(string sIn)
        {
            // Replaces the two characters backslash and n with a newline, so stored text A\nB
            // becomes two lines; a null value would throw.
            return sIn.Replace("\\n", "\n");
        }
    }
}
