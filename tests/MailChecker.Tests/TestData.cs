/*
 * Gives each test its own empty temporary root and points XDG_DATA_HOME at it. DataFolder is where
 * the application's data files are expected under that root, and Dispose deletes the whole root
 * recursively.
 */
using System;
using System.IO;

namespace Galvetix.MailChecker.WinUI.Tests
{
    /// <summary>
    /// テストごとに空の一時フォルダを LocalApplicationData (Mono では XDG_DATA_HOME) にします。
    /// </summary>
    public abstract class TestData : IDisposable
    {
        protected readonly string DataFolder;

        protected TestData()
        {
            // A GUID in "N" format makes each test's root unique, so parallel or repeated runs do
            // not share files.
            string root = Path.Combine(Path.GetTempPath(), "MailChecker.Tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(root);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", root);
            DataFolder = Path.Combine(root, "Galvetix", "Galvetix MailChecker");
        }

        public void Dispose()
        {
            // Two GetDirectoryName calls climb from DataFolder back up to the test's root.
            Directory.Delete(Path.GetDirectoryName(Path.GetDirectoryName(DataFolder)), true);
        }
    }
}
