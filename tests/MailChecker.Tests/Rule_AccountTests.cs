/*
 * Tests that saving accounts writes Account.xml without the password text, while the in-memory row
 * keeps its plain value. It also tests that reloading restores the password and resets the
 * per-check state. A stored password that cannot be read back loads as an empty string.
 */
using System.IO;
using Xunit;

namespace Galvetix.MailChecker.WinUI.Tests
{
    public class Rule_AccountTests : TestData
    {
        [Fact]
        public void Save_EncryptsPasswordAndReloadDecryptsAndResetsCounts()
        {
            Rule_Account rule = new Rule_Account();
            DataSet_Account.AccountRow row = rule.DataSet_Account.Account.NewAccountRow();
            row.Name = "taro";
            row.LogonPass = "secret-pass";
            row.MailCount = 3;
            row.IsMessage = true;
            rule.DataSet_Account.Account.AddAccountRow(row);

            // Save takes the dataset and reports success as a bool; afterwards the row still holds
            // the password it was given.
            Assert.True(rule.Save(rule.DataSet_Account));
            Assert.Equal("secret-pass", row.LogonPass);
            string xml = File.ReadAllText(Path.Combine(DataFolder, "Account.xml"));
            Assert.DoesNotContain("secret-pass", xml);
            Assert.Contains("<Name>taro</Name>", xml);

            // A new Rule_Account reads the file back from the test's data folder.
            DataSet_Account.AccountRow loaded = (DataSet_Account.AccountRow)new Rule_Account().DataSet_Account.Account.Rows[0];
            Assert.Equal("taro", loaded.Name);
            Assert.Equal("secret-pass", loaded.LogonPass);
            // IsMessage and MailCount were saved as true and 3, but after loading they read false
            // and 0.
            Assert.False(loaded.IsMessage);
            Assert.Equal(0, loaded.MailCount);
            // PortNo was never set, so it carries the column default of 110.
            Assert.Equal((short)110, loaded.PortNo);

            // 書き込みに失敗しても、メモリ上のパスワードは平文のまま
            File.Delete(Path.Combine(DataFolder, "Account.xml"));
            // A directory at the file's path makes the write fail, so Save must return false and
            // leave the row's password unchanged.
            Directory.CreateDirectory(Path.Combine(DataFolder, "Account.xml"));
            Assert.False(rule.Save(rule.DataSet_Account));
            Assert.Equal("secret-pass", row.LogonPass);
        }

        [Fact]
        public void Reload_PasswordThatCannotBeDecryptedBecomesEmpty()
        {
            Directory.CreateDirectory(DataFolder);
            // The hand-written file has a LogonPass the loader cannot decode; the row must still
            // load, with an empty password.
            File.WriteAllText(Path.Combine(DataFolder, "Account.xml"),
                "<DataSet_Account><Account><Name>taro</Name><LogonPass>not-base64!</LogonPass></Account></DataSet_Account>");

            DataSet_Account.AccountRow loaded = (DataSet_Account.AccountRow)new Rule_Account().DataSet_Account.Account.Rows[0];
            Assert.Equal("taro", loaded.Name);
            Assert.Equal("", loaded.LogonPass);
        }
    }
}
