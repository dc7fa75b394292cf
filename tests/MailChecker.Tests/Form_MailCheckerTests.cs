/*
 * Tests the static SubString width helper and the main form's startup mail check. RunStartup saves
 * a config with sound and balloons turned off and shows the form. It then pumps messages until the
 * first status item no longer starts with the checking text, or until 20 seconds pass, and hands
 * the form and status item to a check delegate. The finally block exits the application and
 * disposes the form even if the check fails.
 */
using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Galvetix.MailChecker.WinUI.Tests
{
    public class Form_MailCheckerTests : TestData
    {
        [Fact]
        public void SubString_CutsToShiftJisWidthAndPads()
        {
            // 0:右補正 1:左補正 2:左右補正
            Assert.Equal("abc  ", Form_MailChecker.SubString("abc", 5, 0));
            // With mode 1 the padding goes on the left: "abc" in width 5 becomes two spaces
            // followed by "abc".
            Assert.Equal("  abc", Form_MailChecker.SubString("abc", 5, 1));
            // With mode 2 the padding is split: three spare columns give one space on the left and
            // two on the right.
            Assert.Equal(" abc  ", Form_MailChecker.SubString("abc", 6, 2));
            // 全角は2バイト: 幅に収まらない文字は切り捨て、残りを空白で埋める
            Assert.Equal("あい", Form_MailChecker.SubString("あいう", 4, 0));
            // Each of these characters takes two columns, so the first fills 2 of 3, the second
            // does not fit and is dropped, and one space fills the rest.
            Assert.Equal("あ ", Form_MailChecker.SubString("あいう", 3, 0));
            // When the text is too wide, it is only cut, with no padding: 6 columns cut to 4 give
            // "abcd".
            Assert.Equal("abcd", Form_MailChecker.SubString("abcdef", 4, 2));
        }

        /// <summary>
        /// 音と吹き出しを止めた設定で主画面を起動し、起動時の新着確認が終わるまで待ちます。
        /// </summary>
        private static void RunStartup(Action<Form_MailChecker, ToolStripItem> check)
        {
            // The config is saved before the form is constructed, so the form reads these settings
            // when it starts.
            Rule_Config config = new Rule_Config();
            config.DataSet_ConfigRow.IsSound = false;
            config.DataSet_ConfigRow.IsBalloon = false;
            config.Save();
            Form_MailChecker form = new Form_MailChecker();
            try
            {
                form.Show();
                // The first item of the status strip shows the progress and the result of the mail
                // check.
                ToolStripItem status = ((StatusStrip)form.Controls.Find("statusStrip_Status", true)[0]).Items[0];
                DateTime limit = DateTime.Now.AddSeconds(20);
                // The checking text means the startup check is still running; the 20 second limit
                // stops a stuck check from hanging the test.
                while (status.Text.StartsWith("新着確認中") && DateTime.Now < limit)
                {
                    // Pumps the message loop so that work sent to the UI thread by the check can
                    // run during the test.
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
                check(form, status);
            }
            finally
            {
                // Exit and Dispose close the form and its message loop, even when the check
                // delegate throws.
                Application.Exit();
                form.Dispose();
            }
        }

        [Fact]
        public void Startup_ChecksMailWithScreenUpdatedOnUiThread()
        {
            Rule_Account rule = new Rule_Account();
            DataSet_Account.AccountRow row = rule.DataSet_Account.Account.NewAccountRow();
            // SSL の読み取り待ちは 10 秒: 他のテストの誤ったパスワードの後の、ログインの遅れに耐える
            row.Name = "hanako";
            row.Server = "localhost";
            row.PortNo = 11995;
            row.SSL = true;
            row.LogonUser = "hanako";
            row.LogonPass = "hanako-pass";
            rule.DataSet_Account.Account.AddAccountRow(row);
            rule.Save(rule.DataSet_Account);

            // With this static flag on, any control access from a worker thread throws; it is
            // reset in finally because it would otherwise affect the other tests.
            Control.CheckForIllegalCrossThreadCalls = true;
            try
            {
                RunStartup(delegate(Form_MailChecker form, ToolStripItem status)
                {
                    // Passes only if the check completed and reported one new message on the
                    // status bar.
                    Assert.StartsWith("1件の新着メッセージ", status.Text);
                });
            }
            finally
            {
                Control.CheckForIllegalCrossThreadCalls = false;
            }
        }

        [Fact]
        public void Startup_WithoutAccountsKeepsTimerRunning()
        {
            RunStartup(delegate(Form_MailChecker form, ToolStripItem status)
            {
                // Reflection reads the private timer field; with no accounts saved, the timer must
                // still be enabled after startup.
                System.Windows.Forms.Timer timer = (System.Windows.Forms.Timer)typeof(Form_MailChecker).GetField("timer_MailCheck", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                Assert.True(timer.Enabled);
            });
        }
    }
}
