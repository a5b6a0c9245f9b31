/*
 * Makes a new temp folder with bin and Custom subfolders. It writes a Youdao key list there, a
 * one-key default unless one is given, and a theme file only when one is passed. It then makes
 * that folder the current directory, so the program's relative paths resolve there. Because the
 * current directory is shared by the whole process, the assembly attribute turns off parallel test
 * runs.
 */
using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PrireFen.Tests
{
    /// <summary>
    /// The program reads Custom\Theme.xml and bin\YouDaoTranslationList from the working folder:
    /// each test gets a new one.
    /// </summary>
    static class WorkingFolder
    {
        public static string Create(string keyList = null, string theme = null)
        {
            // Format "N" gives 32 hex digits with no hyphens, so each call gets its own folder.
            string folder = Path.Combine(Path.GetTempPath(), "PrireFen.Tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(folder, "bin"));
            Directory.CreateDirectory(Path.Combine(folder, "Custom"));
            File.WriteAllText(Path.Combine(folder, "bin", "YouDaoTranslationList"), keyList ?? KeyList("k1", "f1", 0, "2026-01-01 00:00:00"));
            if (theme != null)
                File.WriteAllText(Path.Combine(folder, "Custom", "Theme.xml"), theme);
            Environment.CurrentDirectory = folder;
            return folder;
        }

        public static string KeyList(params object[] rows)
        {
            string xml = "<NewDataSet>";
            // Rows come as flat groups of four: key, keyfrom, count and hour stamp. For example,
            // KeyList("a", "f", 0, t) gives one Table element. An argument count that is not a
            // multiple of four throws IndexOutOfRangeException.
            for (int i = 0; i < rows.Length; i += 4)
                xml += string.Format("<Table><APIkey>{0}</APIkey><keyfrom>{1}</keyfrom><TransCount>{2}</TransCount><OClock>{3}</OClock></Table>",
                    rows[i], rows[i + 1], rows[i + 2], rows[i + 3]);
            return xml + "</NewDataSet>";
        }

        public static string Theme(string fontColor, string theme, string strip, string stripDown)
        {
            // The font is fixed at DejaVu Serif 14.25, the logo flag at false and caption at true;
            // only the four colours vary.
            return "<Custom><Font><TextFont>DejaVu Serif</TextFont><TextFontSize>14.25</TextFontSize></Font><Theme>"
                + "<FontColor>" + fontColor + "</FontColor><Theme>" + theme + "</Theme><NavigatiomStrip>" + strip + "</NavigatiomStrip>"
                + "<NavigatiomStrip_Down>" + stripDown + "</NavigatiomStrip_Down><NavigatiomStrip_Logo>false</NavigatiomStrip_Logo>"
                + "<caption>true</caption></Theme></Custom>";
        }
    }
}
