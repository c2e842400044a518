/*
 * Checks IniFile against one temporary file that each test overwrites in full before building an
 * IniFile on it: one test traces a series of writes, the other a series of reads.
 */
using System.IO;
using Xunit;

namespace RfLauncher.Tests
{
    public class IniFileTests
    {
        private readonly string path = Path.Combine(Path.GetTempPath(), "IniFileTests.ini");

        [Fact]
        public void WriteReplacesOrAddsTheKeyAndKeepsTheOtherLines()
        {
            File.WriteAllLines(path, new[] { "; comment", "[RenderState]", "Gamma=0.80", "Other=1", "", "[Setup]", "Language=Russian" });
            IniFile ini = new IniFile(path);

            // Section and key match without case, and the replaced line takes the caller's
            // spelling, so Gamma=0.80 becomes gamma=1.50.
            ini.Write("gamma", "1.50", "renderstate");
            // The new key goes after Other=1, the section's last non-blank line, so the blank line
            // still stands before [Setup].
            ini.Write("BboShasi", "2", "RenderState");
            ini.Write("Sound", "TRUE", "Sound");

            Assert.Equal(new[] { "; comment", "[RenderState]", "gamma=1.50", "Other=1", "BboShasi=2", "", "[Setup]", "Language=Russian", "[Sound]", "Sound=TRUE" },
                File.ReadAllLines(path));
        }

        [Fact]
        public void ReadsMatchWithoutCaseAndFallBackToTheDefault()
        {
            File.WriteAllLines(path, new[] { "[Launcher]", "SoundOff = 0", "LauncherVersion=abc", "[Other]", "Key=x" });
            IniFile ini = new IniFile(path);

            Assert.Equal("0", ini.ReadString("soundoff", "LAUNCHER", 255, "d"));
            Assert.True(ini.KeyExists("SOUNDOFF", "launcher"));
            // Key lives in [Other]; the search for a key stops at the next section header.
            Assert.False(ini.KeyExists("Key", "Launcher"));
            Assert.Equal("d", ini.ReadString("Missing", "Launcher", 255, "d"));
            Assert.Equal("d", ini.ReadString("SoundOff", "Missing", 255, "d"));
            Assert.Equal("", ini.ReadString("SoundOff", "Missing", 255));
            Assert.Equal(-1, ini.ReadInt("LauncherVersion", "Launcher", -1));
            Assert.Equal(0, ini.ReadInt("SoundOff", "Launcher", -1));
            // With size 3 at most two characters come back: "abc" is not shorter than 3, so
            // Substring(0, 2) gives "ab".
            Assert.Equal("ab", ini.ReadString("LauncherVersion", "Launcher", 3));
            Assert.Equal("d", new IniFile(path + ".missing").ReadString("SoundOff", "Launcher", 255, "d"));
        }
    }
}
