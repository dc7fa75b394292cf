/*
 * About dialog: when the form loads, it copies four strings from the application settings into the
 * labels that InitializeComponent created.
 */
using System;
using System.Windows.Forms;

namespace Galvetix.MailChecker.WinUI
{
    public partial class Form_Version : Form
    {
        #region プライベート変数

        /// <summary>
        /// A fresh Settings instance whose properties supply the label texts.
        /// </summary>
        private Properties.Settings appSettings = new Properties.Settings();

        #endregion

        #region コンストラクタ

        public Form_Version()
        {
            InitializeComponent();
        }

        #endregion

        #region イベントハンドラ

        /// <summary>
        /// Load runs after InitializeComponent has built the labels, so their Text can be set here.
        /// </summary>
        private void Form_Version_Load(object sender, EventArgs e)
        {
            this.label_ApplicationID.Text = appSettings.ApplicationID;
            this.label_Version.Text = appSettings.Version;
            this.label_URL.Text = appSettings.URL;
            this.label_Copyright.Text = appSettings.Copyright;
        }

        #endregion
    }
}
