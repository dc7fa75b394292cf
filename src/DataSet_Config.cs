/*
 * Defines a typed DataSet holding one Config table of application settings, with intended use of a
 * single row read through the indexer. The constructor creates the table and adds it to Tables.
 * Most columns get a DefaultValue, but MailerPath and MailerOption have none, so a new row holds
 * DBNull there. Their getters would then throw on the cast, which is why IsMailerPathNull and
 * IsMailerOptionNull exist, to be checked first. NewRowFromBuilder makes NewRow produce ConfigRow,
 * so NewConfigRow and the indexer can cast safely.
 */
using System;
using System.Data;

namespace Galvetix.MailChecker.WinUI
{
    /// <summary>
    /// 環境設定情報を保持する型指定データセットです。
    /// </summary>
    public class DataSet_Config : DataSet
    {
        #region メンバ変数

        /// <summary>
        /// The only table of this dataset; the Config property returns this same instance.
        /// </summary>
        private ConfigDataTable tableConfig;

        #endregion

        #region コンストラクタ

        public DataSet_Config()
        {
            // Used as the root element name when the dataset is written as XML.
            this.DataSetName = "DataSet_Config";
            this.tableConfig = new ConfigDataTable();
            this.Tables.Add(this.tableConfig);
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// 環境設定テーブルです。
        /// </summary>
        public ConfigDataTable Config
        {
            get { return this.tableConfig; }
        }

        #endregion

        #region 環境設定テーブル

        /// <summary>
        /// 環境設定テーブルです。初回起動時の既定値を持ちます。
        /// </summary>
        public class ConfigDataTable : DataTable
        {
            /// <summary>
            /// The base name "Config" is the TableName and the element name for the row in XML.
            /// </summary>
            public ConfigDataTable()
                : base("Config")
            {
                //新着確認間隔(分)
                this.Columns.Add("Interval", typeof(int)).DefaultValue = 10;
                // Notification flags default to on, so a new row starts with balloon, sound and
                // animation enabled.
                this.Columns.Add("IsBalloon", typeof(bool)).DefaultValue = true;
                this.Columns.Add("IsSound", typeof(bool)).DefaultValue = true;
                this.Columns.Add("SoundPath", typeof(string)).DefaultValue = "";
                this.Columns.Add("IsAnimation", typeof(bool)).DefaultValue = true;
                // No DefaultValue here or on the next line, so a new row keeps DBNull in these two
                // columns until they are set.
                this.Columns.Add("MailerPath", typeof(string));
                this.Columns.Add("MailerOption", typeof(string));
            }

            /// <summary>
            /// Returns the row at a position, cast to ConfigRow; on an empty table, Rows[index]
            /// throws IndexOutOfRangeException.
            /// </summary>
            public ConfigRow this[int index]
            {
                get { return (ConfigRow)this.Rows[index]; }
            }

            /// <summary>
            /// The row stays detached until AddConfigRow adds it to the table.
            /// </summary>
            public ConfigRow NewConfigRow()
            {
                return (ConfigRow)this.NewRow();
            }

            public void AddConfigRow(ConfigRow row)
            {
                this.Rows.Add(row);
            }

            protected override Type GetRowType()
            {
                return typeof(ConfigRow);
            }

            /// <summary>
            /// Called by NewRow; this override is what makes every row a ConfigRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ConfigRow(builder);
            }
        }

        #endregion

        #region 環境設定行

        /// <summary>
        /// 環境設定テーブルの行です。
        /// </summary>
        public class ConfigRow : DataRow
        {
            /// <summary>
            /// Internal, so rows are created only through the table's builder.
            /// </summary>
            internal ConfigRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public int Interval
            {
                get { return (int)this["Interval"]; }
                set { this["Interval"] = value; }
            }

            public bool IsBalloon
            {
                get { return (bool)this["IsBalloon"]; }
                set { this["IsBalloon"] = value; }
            }

            public bool IsSound
            {
                get { return (bool)this["IsSound"]; }
                set { this["IsSound"] = value; }
            }

            public string SoundPath
            {
                get { return (string)this["SoundPath"]; }
                set { this["SoundPath"] = value; }
            }

            public bool IsAnimation
            {
                get { return (bool)this["IsAnimation"]; }
                set { this["IsAnimation"] = value; }
            }

            public string MailerPath
            {
                // Throws InvalidCastException while the column is DBNull; call IsMailerPathNull
                // first.
                get { return (string)this["MailerPath"]; }
                set { this["MailerPath"] = value; }
            }

            public string MailerOption
            {
                // Like MailerPath, this throws while the column is DBNull; check
                // IsMailerOptionNull.
                get { return (string)this["MailerOption"]; }
                set { this["MailerOption"] = value; }
            }

            /// <summary>
            /// Reports whether MailerPath holds DBNull, which is the case for a new row until a
            /// path is assigned.
            /// </summary>
            public bool IsMailerPathNull()
            {
                return this.IsNull("MailerPath");
            }

            public bool IsMailerOptionNull()
            {
                return this.IsNull("MailerOption");
            }
        }

        #endregion
    }
}
