/*
 * Keeps the account table in memory and persists it as Account.xml under the user's local
 * application data folder. LogonPass is encrypted only in the file. The constructor builds the
 * folder path from the settings, then initialize creates the folder if needed, reads the XML and
 * decrypts each password, so rows in memory hold plain passwords. Save encrypts the passwords in
 * place, writes the file and decrypts them again in a finally block. EncryptString and
 * DecryptString derive the DES key and IV from the same string through ResizeBytesArray, so both
 * must be given the same key to round-trip.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.IO;
using System.Windows.Forms;

namespace Galvetix.MailChecker.WinUI
{
    class Rule_Account
    {
        #region メンバ変数
        
        //アプリケーション暗号化キー
        private const string APPLICATION_Encrypt_KEY = "ENCRYPTION_KEY_PLACEHOLDER";
        //アプリケーション保存フォルダ
        readonly string APPLICATION_SAVE_FOLDER;
        //アカウント情報保存ファイル名
        private const string SAVE_DATA_NAME_ACCOUNT = @"Account.xml";
        DataSet_Account dataSet_Account;
        /// <summary>
        /// Supplies the Corp and ApplicationID values used to build the save folder path.
        /// </summary>
        Properties.Settings appSettings = new Properties.Settings();

        #endregion

        #region コンストラクタ

        public Rule_Account()
        {

            // The path ends in a backslash so SAVE_DATA_NAME_ACCOUNT can be appended directly,
            // giving ...\Corp\ApplicationID\Account.xml.
            this.APPLICATION_SAVE_FOLDER = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) +
                @"\" + appSettings.Corp +
                @"\" + appSettings.ApplicationID + @"\";
            
            this.dataSet_Account = new DataSet_Account();

            // Loads existing data immediately, so the DataSet_Account property is populated as
            // soon as construction ends.
            initialize();
        }

        #endregion

        #region プロパティ

        public DataSet_Account DataSet_Account
        {
            get { return this.dataSet_Account; }
        }

        #endregion

        #region メソッド


        #region 保存フォルダ存在確認

        private void check_Dir()
        {
            //保存フォルダが存在しない場合、
            if (!Directory.Exists(APPLICATION_SAVE_FOLDER))
            {
                //保存フォルダを作成する
                Directory.CreateDirectory(APPLICATION_SAVE_FOLDER);
            }
        }

        #endregion

        #region アカウント情報 初期化

        private void initialize()
        {
            check_Dir();


            //アカウント情報 XMLファイル 読込
            if (File.Exists(APPLICATION_SAVE_FOLDER + SAVE_DATA_NAME_ACCOUNT))
            {
                // Reads into the freshly created empty dataset. Without the file, the table simply
                // stays empty.
                this.dataSet_Account.ReadXml(APPLICATION_SAVE_FOLDER + SAVE_DATA_NAME_ACCOUNT);

                foreach (DataSet_Account.AccountRow dr in this.dataSet_Account.Account)
                {
                    // The message flag and mail count are reset on every load, so whatever the
                    // file stored for them is discarded.
                    dr.IsMessage = false;
                    dr.MailCount = 0;
                    try
                    {
                        // A password that is not valid Base64, or that fails to decrypt with this
                        // key, becomes an empty string instead of stopping the load.
                        dr.LogonPass = DecryptString(dr.LogonPass, APPLICATION_Encrypt_KEY);
                    }
                    catch { dr.LogonPass = ""; }
                }
            }
        }

        #endregion

        #region アカウント情報 保存

        /// <summary>
        /// Adopts ds as the current dataset, so later reads through DataSet_Account see it. Returns
        /// false if folder creation, encryption, writing or decryption throws.
        /// </summary>
        public bool Save(DataSet_Account ds)
        {
            bool result = true;
            this.dataSet_Account = ds;
            try
            {
                
                check_Dir();

                foreach (DataSet_Account.AccountRow dr in this.dataSet_Account.Account)
                {
                    // Done in place because WriteXml writes the rows as they stand. For example, a
                    // 5-byte password becomes one 8-byte DES block, stored as 12 Base64
                    // characters.
                    dr.LogonPass = EncryptString(dr.LogonPass, APPLICATION_Encrypt_KEY);
                }

                try
                {
                    //アカウント情報 XML 保存
                    this.dataSet_Account.WriteXml(APPLICATION_SAVE_FOLDER + SAVE_DATA_NAME_ACCOUNT);
                }
                finally
                {
                    //保存に失敗しても、メモリ上のパスワードは平文に戻す
                    foreach (DataSet_Account.AccountRow dr in this.dataSet_Account.Account)
                    {
                        // Restores plain passwords whether or not the write succeeded, so the
                        // in-memory rows stay usable by the form.
                        dr.LogonPass = DecryptString(dr.LogonPass, APPLICATION_Encrypt_KEY);
                    }
                }
            }
            catch
            {
                result = false;
            }
            return result;
        }

        #endregion

        #region 文字列暗号化

        public static string EncryptString(string str, string key)
        {
            //パスワードから共有キーと初期化ベクタを作成
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            byte[] k = System.Text.Encoding.UTF8.GetBytes(key);
            // DES needs an 8-byte key and an 8-byte IV, so both are built from the same key bytes
            // resized to 8.
            des.Key = ResizeBytesArray(k, des.Key.Length);
            des.IV = ResizeBytesArray(k, des.IV.Length);

            //文字列をByte型配列に変換
            byte[] strBytes = System.Text.Encoding.UTF8.GetBytes(str);

            //暗号化するためのストリームを作成
            System.IO.MemoryStream msEncrypt = new System.IO.MemoryStream();
            ICryptoTransform encryptor = des.CreateEncryptor();
            CryptoStream csEncrypt
                = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write);

            //暗号化されたデータを書き込む
            csEncrypt.Write(strBytes, 0, strBytes.Length);
            // Writes the padded final block; without it, the last block would be missing from
            // msEncrypt. Even an empty string yields one 8-byte block.
            csEncrypt.FlushFinalBlock();
            //暗号化されたデータを取得
            byte[] encrypted = msEncrypt.ToArray();

            //閉じる
            csEncrypt.Close();
            msEncrypt.Close();

            //Base64で文字列に変更して結果を返す
            return System.Convert.ToBase64String(encrypted);
        }

        #endregion

        #region 文字列復号化

        public static string DecryptString(string str, string key)
        {
            //パスワードから共有キーと初期化ベクタを作成
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            byte[] k = System.Text.Encoding.UTF8.GetBytes(key);
            des.Key = ResizeBytesArray(k, des.Key.Length);
            des.IV = ResizeBytesArray(k, des.IV.Length);

            // Throws on text that is not Base64, and the read below throws if the decrypted
            // padding is invalid. Callers catch both.
            byte[] encrypted = System.Convert.FromBase64String(str);

            //復号化するストリームを作成
            System.IO.MemoryStream msDecrypt = new System.IO.MemoryStream(encrypted);
            ICryptoTransform decryptor = des.CreateDecryptor();
            CryptoStream csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read);
            //復号化されたデータを取得するためのストリームを作成
            StreamReader srDecrypt = new StreamReader(csDecrypt, System.Text.Encoding.UTF8);

            //復号化されたデータを取得する
            string result = srDecrypt.ReadToEnd();

            //閉じる
            srDecrypt.Close();
            csDecrypt.Close();
            msDecrypt.Close();

            return result;

        }

        #endregion

        #region サイズ調整

        /// <summary>
        /// Packs a byte array into exactly newSize bytes: shorter input is zero-padded, and longer
        /// input wraps around and is XORed in. For 10 bytes into 8, bytes 0–7 fill positions 0–7
        /// and bytes 8 and 9 are XORed into positions 0 and 1. For 5 bytes, positions 5–7 stay 0.
        /// </summary>
        private static byte[] ResizeBytesArray(byte[] bytes, int newSize)
        {
            //newSizeのサイズの配列を作成
            byte[] newBytes = new byte[newSize];
            if (bytes.Length <= newSize)
            {
                //元の配列をコピー
                for (int i = 0; i < bytes.Length; i++)
                {
                    newBytes[i] = bytes[i];
                }
            }
            else
            {
                //newSizeを超える部分は、戻った位置でXORする
                int pos = 0;
                for (int i = 0; i < bytes.Length; i++)
                {
                    newBytes[pos++] ^= bytes[i];
                    if (pos >= newBytes.Length)
                    {
                        pos = 0;
                    }
                }
            }
            return newBytes;
        }

        #endregion

        #endregion

    }
}
