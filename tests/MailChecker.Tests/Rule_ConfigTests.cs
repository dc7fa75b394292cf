/*
 * Tests that a first run with no Config.xml yields the defaults without creating the file. It also
 * tests that values changed and saved through Rule_Config are read back by a new instance.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Galvetix.MailChecker.WinUI.Tests
{
    public class Rule_ConfigTests : TestData
    {
        [Fact]
        public void FirstRunGivesDefaultsAndSavedChangeReadsBack()
        {
            DataSet_Config.ConfigRow row = new Rule_Config().DataSet_ConfigRow;
            Assert.Equal(10, row.Interval);
            Assert.True(row.IsBalloon);
            Assert.True(row.IsSound);
            Assert.True(row.IsAnimation);
            // 既定のサウンドは起動フォルダの Sound\info.wav があるときだけ設定される
            string sound = Application.StartupPath + "\\Sound\\info.wav";
            // The expected SoundPath depends on whether the sound file exists beside the
            // executable, so the test works in either case.
            Assert.Equal(File.Exists(sound) ? sound : "", row.SoundPath);
            Assert.True(row.IsMailerPathNull());
            Assert.True(row.IsMailerOptionNull());
            // Only reading the defaults must not create Config.xml.
            Assert.False(File.Exists(Path.Combine(DataFolder, "Config.xml")));

            Rule_Config rule = new Rule_Config();
            rule.DataSet_ConfigRow.Interval = 30;
            rule.DataSet_ConfigRow.IsBalloon = false;
            rule.DataSet_ConfigRow.MailerPath = "/usr/bin/mailer";
            rule.DataSet_ConfigRow.MailerOption = "-compose";
            Assert.True(rule.Save());

            // A new instance reads from disk, so these values prove the save round trip; IsSound
            // was not changed and keeps its default.
            DataSet_Config.ConfigRow loaded = new Rule_Config().DataSet_ConfigRow;
            Assert.Equal(30, loaded.Interval);
            Assert.False(loaded.IsBalloon);
            Assert.True(loaded.IsSound);
            Assert.Equal("/usr/bin/mailer", loaded.MailerPath);
            Assert.Equal("-compose", loaded.MailerOption);
        }
    }
}
