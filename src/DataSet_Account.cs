/*
 * Defines a typed DataSet holding one table of mail accounts, each row carrying server, login,
 * SSL/SPA flags and mail counts. The constructor creates the AccountDataTable and registers it in
 * Tables, so the dataset owns that one table. The table overrides GetRowType and NewRowFromBuilder
 * so that rows made through NewRow are AccountRow instances, which is what lets NewAccountRow cast
 * without failing. Each AccountRow property reads or writes its column by name and casts the boxed
 * value, so a column holding DBNull would make that getter throw InvalidCastException.
 */
using System;
using System.Collections;
using System.Data;

namespace Galvetix.MailChecker.WinUI
{
    /// <summary>
    /// アカウント情報を保持する型指定データセットです。
    /// </summary>
    public class DataSet_Account : DataSet
    {
        #region メンバ変数

        /// <summary>
        /// The single table instance; the Account property hands out this same reference.
        /// </summary>
        private AccountDataTable tableAccount;

        #endregion

        #region コンストラクタ

        public DataSet_Account()
        {
            // DataSetName becomes the root element name when the dataset is written or read as
            // XML.
            this.DataSetName = "DataSet_Account";
            this.tableAccount = new AccountDataTable();
            // Registering the table ties it to this dataset, so it is included when the dataset is
            // serialized.
            this.Tables.Add(this.tableAccount);
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// アカウントテーブルです。
        /// </summary>
        public AccountDataTable Account
        {
            get { return this.tableAccount; }
        }

        #endregion

        #region アカウントテーブル

        /// <summary>
        /// アカウントテーブルです。列ごとに既定値を持ちます。
        /// </summary>
        public class AccountDataTable : DataTable, IEnumerable
        {
            /// <summary>
            /// The base name "Account" is the TableName, which is also the element name of each row
            /// in the XML.
            /// </summary>
            public AccountDataTable()
                : base("Account")
            {
                // Every column gets a DefaultValue, so a freshly created row never holds DBNull
                // and the casting getters work at once; for example, a new row reads PortNo 110,
                // SSL false and MailCount 0.
                this.Columns.Add("Name", typeof(string)).DefaultValue = "";
                this.Columns.Add("MailAddress", typeof(string)).DefaultValue = "";
                this.Columns.Add("Server", typeof(string)).DefaultValue = "";
                //POP3 の既定ポート
                this.Columns.Add("PortNo", typeof(short)).DefaultValue = (short)110;
                this.Columns.Add("LogonUser", typeof(string)).DefaultValue = "";
                this.Columns.Add("LogonPass", typeof(string)).DefaultValue = "";
                this.Columns.Add("SSL", typeof(bool)).DefaultValue = false;
                this.Columns.Add("SPA", typeof(bool)).DefaultValue = false;
                this.Columns.Add("IsMessage", typeof(bool)).DefaultValue = false;
                // Both counters start at zero, so a row that has never been checked reports no
                // mail.
                this.Columns.Add("MailCount", typeof(int)).DefaultValue = 0;
                this.Columns.Add("MailCountNew", typeof(int)).DefaultValue = 0;
            }

            /// <summary>
            /// 行数です。
            /// </summary>
            public int Count
            {
                // Rows.Count also counts rows marked Deleted until AcceptChanges is called.
                get { return this.Rows.Count; }
            }

            public AccountRow NewAccountRow()
            {
                // The cast holds because NewRowFromBuilder builds an AccountRow; the row stays
                // detached, with default values, until AddAccountRow is called.
                return (AccountRow)this.NewRow();
            }

            public void AddAccountRow(AccountRow row)
            {
                // Rows.Add throws ArgumentException if the row already belongs to a table.
                this.Rows.Add(row);
            }

            public IEnumerator GetEnumerator()
            {
                // Lets foreach run over the table directly; each item is a DataRow of type
                // AccountRow, typed as object.
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Tells DataTable which row type it stores, so that row arrays it creates use
            /// AccountRow.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(AccountRow);
            }

            /// <summary>
            /// DataTable calls this factory from NewRow; without the override, rows would be plain
            /// DataRow and every cast to AccountRow would fail.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new AccountRow(builder);
            }
        }

        #endregion

        #region アカウント行

        /// <summary>
        /// アカウントテーブルの行です。
        /// </summary>
        public class AccountRow : DataRow
        {
            /// <summary>
            /// Internal, so outside code gets rows only through the table, which supplies the
            /// builder.
            /// </summary>
            internal AccountRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public string Name
            {
                // Every typed property follows this pattern: index by column name and cast the
                // stored object to the column's type.
                get { return (string)this["Name"]; }
                set { this["Name"] = value; }
            }

            public string MailAddress
            {
                get { return (string)this["MailAddress"]; }
                set { this["MailAddress"] = value; }
            }

            public string Server
            {
                get { return (string)this["Server"]; }
                set { this["Server"] = value; }
            }

            public short PortNo
            {
                // The cast to short works because the column type is short, so stored values are
                // kept as short.
                get { return (short)this["PortNo"]; }
                set { this["PortNo"] = value; }
            }

            public string LogonUser
            {
                get { return (string)this["LogonUser"]; }
                set { this["LogonUser"] = value; }
            }

            public string LogonPass
            {
                get { return (string)this["LogonPass"]; }
                set { this["LogonPass"] = value; }
            }

            public bool SSL
            {
                get { return (bool)this["SSL"]; }
                set { this["SSL"] = value; }
            }

            public bool SPA
            {
                get { return (bool)this["SPA"]; }
                set { this["SPA"] = value; }
            }

            public bool IsMessage
            {
                get { return (bool)this["IsMessage"]; }
                set { this["IsMessage"] = value; }
            }

            public int MailCount
            {
                get { return (int)this["MailCount"]; }
                set { this["MailCount"] = value; }
            }

            public int MailCountNew
            {
                get { return (int)this["MailCountNew"]; }
                set { this["MailCountNew"] = value; }
            }
        }

        #endregion
    }
}
