/*
 * Entry point that runs the main form on an STA thread until that form closes.
 */
using System;
using System.Windows.Forms;

namespace Galvetix.MailChecker.WinUI
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.Run(new Form_MailChecker());
        }
    }
}
