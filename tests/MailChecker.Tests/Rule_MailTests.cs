/*
 * Runs Rule_Mail checks against a local POP3 stub listening on plain and SSL ports. Each check
 * records the order of its start, error and end events, plus the last error message. The tests
 * cover mail counts, new-mail detection on a second check, a wrong password, and a one-time server
 * that closes in the middle of a line. The class does not derive from TestData, because these
 * checks work only on in-memory rows.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using Xunit;

namespace Galvetix.MailChecker.WinUI.Tests
{
    /// <summary>
    /// stubs/pop3-server の POP3 サーバー (平文 11110, SSL 11995) に対するメールチェックです。
    /// </summary>
    public class Rule_MailTests
    {
        /// <summary>
        /// xUnit creates a new class instance for each test, so this list starts empty in every
        /// test.
        /// </summary>
        private readonly List<string> events = new List<string>();
        private string errMessage;

        private DataSet_Account.AccountRow NewAccount(string user, string pass, short port, bool ssl)
        {
            // Each account gets its own dataset and is added to it, so the row belongs to a table
            // when Rule_Mail works on it.
            DataSet_Account ds = new DataSet_Account();
            DataSet_Account.AccountRow row = ds.Account.NewAccountRow();
            row.Name = user;
            row.Server = "localhost";
            row.PortNo = port;
            row.LogonUser = user;
            row.LogonPass = pass;
            row.SSL = ssl;
            ds.Account.AddAccountRow(row);
            return row;
        }

        private bool Check(DataSet_Account.AccountRow row)
        {
            // Handlers are attached before MailCheck runs, and the using block disposes Rule_Mail
            // after the check returns.
            using (Rule_Mail mail = new Rule_Mail(row))
            {
                mail.EventMailCheckStart += delegate(object sender, DataSet_Account.AccountRow dr) { events.Add("start:" + dr.Name); };
                mail.EventMailCheckEnd += delegate(object sender, DataSet_Account.AccountRow dr) { events.Add("end:" + dr.Name); };
                mail.EventMailCheckErr += delegate(object sender, DataSet_Account.AccountRow dr, string msg)
                {
                    events.Add("err:" + dr.Name);
                    errMessage = msg;
                };
                return mail.MailCheck();
            }
        }

        [Fact]
        public void PlainAccount_CountsMailAndSecondCheckHasNoNewMail()
        {
            DataSet_Account.AccountRow row = NewAccount("taro", "taro-pass", 11110, false);

            Assert.True(Check(row));
            // All three messages in the stub mailbox count as new on the first check.
            Assert.Equal(3, row.MailCount);
            Assert.Equal(3, row.MailCountNew);
            Assert.True(row.IsMessage);
            Assert.Equal(new[] { "start:taro", "end:taro" }, events);

            Assert.True(Check(row));
            Assert.Equal(3, row.MailCount);
            // A second check finds the same three messages, but none of them new, so IsMessage
            // turns false.
            Assert.False(row.IsMessage);
        }

        [Fact]
        public void SslAccount_CountsMailOverSsl()
        {
            DataSet_Account.AccountRow row = NewAccount("hanako", "hanako-pass", 11995, true);

            Assert.True(Check(row));
            Assert.Equal(1, row.MailCount);
            Assert.True(row.IsMessage);
        }

        [Fact]
        public void WrongPassword_FiresErrorThenEnd()
        {
            DataSet_Account.AccountRow row = NewAccount("taro", "wrong", 11110, false);

            Assert.False(Check(row));
            // The error event comes between start and end, so end is still raised when a check
            // fails.
            Assert.Equal(new[] { "start:taro", "err:taro", "end:taro" }, events);
            Assert.Contains("メールをチェックできませんでした。", errMessage);
            // After a failed check, the count keeps its default of 0.
            Assert.Equal(0, row.MailCount);
        }

        /// <summary>
        /// 1 行を送り終える前に接続を閉じる、1 回限りのサーバーを起動します。
        /// </summary>
        private static void StartServerThatClosesMidLine(short port, bool ssl)
        {
            // A listener on loopback that accepts one client, then stops itself.
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            listener.BeginAcceptTcpClient(delegate(IAsyncResult ar)
            {
                using (TcpClient client = listener.EndAcceptTcpClient(ar))
                {
                    Stream stream = client.GetStream();
                    if (ssl)
                    {
                        SslStream sslStream = new SslStream(stream);
                        sslStream.AuthenticateAsServer(new X509Certificate2("/tmp/mailchecker-pop3/server.pfx", ""));
                        stream = sslStream;
                    }
                    // Sends "+OK" with no line terminator and closes the stream, so the client
                    // reaches end of stream in the middle of a line.
                    stream.Write(new byte[] { (byte)'+', (byte)'O', (byte)'K' }, 0, 3);
                    stream.Close();
                }
                listener.Stop();
            }, null);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void ServerClosesBeforeLineEnds_FailsInsteadOfHanging(bool ssl)
        {
            // These ports differ from the stub's, so the one-time server does not collide with it.
            short port = (short)(ssl ? 11996 : 11111);
            StartServerThatClosesMidLine(port, ssl);
            DataSet_Account.AccountRow row = NewAccount("taro", "taro-pass", port, ssl);

            // Running the check on a task lets a hang show up as a failed 10 second wait instead
            // of blocking the test run.
            Task<bool> check = Task.Run(() => Check(row));
            Assert.True(check.Wait(10000), "check hung");
            Assert.False(check.Result);
            Assert.Equal(new[] { "start:taro", "err:taro", "end:taro" }, events);
        }
    }
}
