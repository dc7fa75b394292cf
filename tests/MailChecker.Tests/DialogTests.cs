/*
 * Drives the account, config and version dialogs the way a user would. Each test shows the form,
 * sets controls looked up by name, clicks Save, and checks the row passed to the commit event.
 * Handlers are attached before Show, and the click happens inside the using block, so the event
 * fires before the form is disposed. The TestData base gives each test an empty data folder.
 */
using System.Windows.Forms;
using Xunit;

namespace Galvetix.MailChecker.WinUI.Tests
{
    /// <summary>
    /// ダイアログを利用者と同じく入力し、保存ボタンで確定します。
    /// </summary>
    public class DialogTests : TestData
    {
        /// <summary>
        /// Controls.Find with searchAll true also searches nested containers; if the name is
        /// missing, [0] throws and the test fails.
        /// </summary>
        private static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        [Fact]
        public void Form_Account_SaveHandsTypedRowToCommitEvent()
        {
            DataSet_Account ds = new DataSet_Account();
            DataSet_Account.AccountRow committed = null;
            // Starts at Mod, so the later assertion proves the event really reported Add.
            Form_Account.Enum_EditType committedType = Form_Account.Enum_EditType.Mod;
            // A detached new row carries the column defaults, which is why the port box is
            // expected to show 110.
            using (Form_Account form = new Form_Account(Form_Account.Enum_EditType.Add, ds.Account.NewAccountRow()))
            {
                form.EventAccountCommit += delegate(object sender, DataSet_Account.AccountRow dr, Form_Account.Enum_EditType editType)
                {
                    committed = dr;
                    committedType = editType;
                };
                // Show raises Load, which fills the controls from the row before they are read or
                // changed.
                form.Show();
                Assert.Equal("110", Find<TextBox>(form, "textBox_Port").Text);
                Find<TextBox>(form, "textBox_Name").Text = "taro";
                Find<TextBox>(form, "textBox_Server").Text = "localhost";
                // The typed text must be parsed into the short column, so the committed row reads
                // (short)11995.
                Find<TextBox>(form, "textBox_Port").Text = "11995";
                Find<TextBox>(form, "textBox_LogonUser").Text = "taro";
                Find<TextBox>(form, "textBox_LogonPass").Text = "taro-pass";
                Find<CheckBox>(form, "checkBox_SSL").Checked = true;
                // PerformClick raises Click synchronously, so the commit handler has already run
                // when the using block ends.
                Find<Button>(form, "button_Save").PerformClick();
            }

            Assert.NotNull(committed);
            Assert.Equal(Form_Account.Enum_EditType.Add, committedType);
            Assert.Equal("taro", committed.Name);
            Assert.Equal((short)11995, committed.PortNo);
            Assert.Equal("taro-pass", committed.LogonPass);
            Assert.True(committed.SSL);
        }

        [Fact]
        public void Form_Config_SaveHandsChosenSettingsToCommitEvent()
        {
            DataSet_Config.ConfigRow committed = null;
            // In an empty data folder, Rule_Config yields the default row, so IsSound starts as
            // true.
            using (Form_Config form = new Form_Config(new Rule_Config().DataSet_ConfigRow))
            {
                form.EventConfigCommit += delegate(object sender, DataSet_Config.ConfigRow dr) { committed = dr; };
                form.Show();
                // The text "60" must end up as the integer Interval 60 in the committed row.
                Find<ComboBox>(form, "comboBox_Interval").Text = "60";
                Find<CheckBox>(form, "checkBox_IsBalloon").Checked = false;
                Find<CheckBox>(form, "checkBox_Anime").Checked = false;
                Find<TextBox>(form, "textBox_MailerOption").Text = "-compose";
                Find<Button>(form, "button_Save").PerformClick();
            }

            Assert.NotNull(committed);
            Assert.Equal(60, committed.Interval);
            Assert.False(committed.IsBalloon);
            // Sound was left unchanged, so its default value must survive the save.
            Assert.True(committed.IsSound);
            Assert.False(committed.IsAnimation);
            Assert.Equal("-compose", committed.MailerOption);
        }

        [Fact]
        public void Form_Version_ShowsSettingsValues()
        {
            // A separate Settings instance supplies the expected strings the form should have
            // copied.
            Properties.Settings settings = new Properties.Settings();
            using (Form_Version form = new Form_Version())
            {
                form.Show();
                Assert.Equal(settings.ApplicationID, Find<Label>(form, "label_ApplicationID").Text);
                Assert.Equal(settings.Version, Find<Label>(form, "label_Version").Text);
                Assert.Equal(settings.URL, Find<Label>(form, "label_URL").Text);
                Assert.Equal(settings.Copyright, Find<Label>(form, "label_Copyright").Text);
            }
        }
    }
}
