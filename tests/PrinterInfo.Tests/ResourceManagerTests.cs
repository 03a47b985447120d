/*
 * Tests the lookup order of language files and the converter's handling of an escaped line break.
 * Each test works in a fresh temporary folder holding a default, a German and an Austrian German
 * file, all with base name T.
 */
using System.Globalization;
using System.IO;
using IXVONO.I18N;
using Xunit;

namespace PrinterInfo.Tests
{
    public class ResourceManagerTests
    {
        private class Converter : I18NConverter
        {
            public Converter(DirectoryInfo baseDir) : base(baseDir, "T")
            {
            }
        }

        private static DirectoryInfo LanguageFolder()
        {
            DirectoryInfo folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()));
            // In the C# source, \\n writes a backslash and an n into the file, not a line break.
            File.WriteAllLines(Path.Combine(folder.FullName, "T.lang"), new[] { "[S]", "a=default a", "b=default b", "c=default c", "line=one\\ntwo", "[Other]", "d=other d" });
            File.WriteAllLines(Path.Combine(folder.FullName, "T.de.lang"), new[] { "[S]", "a=de a", "b=de b" });
            File.WriteAllLines(Path.Combine(folder.FullName, "T.de-AT.lang"), new[] { "[S]", "a=at a" });
            return folder;
        }

        [Fact]
        public void ATextComesFromTheCultureThenItsParentsThenTheDefaultElseTheKey()
        {
            ResourceManager rm = new ResourceManager("T", LanguageFolder().FullName);
            CultureInfo austria = new CultureInfo("de-AT");

            Assert.Equal("at a", rm.GetValue("S", "a", austria));
            Assert.Equal("de b", rm.GetValue("S", "b", austria));
            Assert.Equal("default c", rm.GetValue("S", "c", austria));
            // fr-FR has no file, so the lookup falls through fr and the invariant culture to the
            // default file.
            Assert.Equal("default a", rm.GetValue("S", "a", new CultureInfo("fr-FR")));
            // d exists only under section Other, so the lookup in S misses in every file and
            // returns the key itself.
            Assert.Equal("d", rm.GetValue("S", "d", austria));
        }

        [Fact]
        public void BackslashNInATextBecomesALineBreak()
        {
            // The file holds a backslash and an n, and GetString must return them as a real line
            // break.
            Assert.Equal("one\ntwo", new Converter(LanguageFolder()).GetString("S", "line", CultureInfo.InvariantCulture));
        }
    }
}
