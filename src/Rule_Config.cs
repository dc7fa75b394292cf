/*
 * Loads and saves one configuration row as XML in a per-user local application data folder whose
 * path is built from the settings' Corp and ApplicationID values. The constructor builds that path
 * and the dataset, then initialize makes sure the folder exists and either reads the saved XML or
 * adds one default row. DataSet_ConfigRow exposes the first row for editing, and Save writes the
 * whole dataset back, returning false instead of throwing.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace Galvetix.MailChecker.WinUI
{
	/// <summary>
	/// 環境設定用のクラスです。
	/// </summary>
	class Rule_Config
	{
		/// <summary>
		/// 環境設定用データのセーブファイル名です。
		/// </summary>
		private const string SAVE_DATA_NAME_CONFIG = "Config.xml";

		/// <summary>
		/// アプリケーションのデータ保存先フォルダです。
		/// </summary>
		private readonly string APPLICATION_SAVE_FOLDER;

		/// <summary>
		/// 環境設定情報をもったデータセットです。
		/// </summary>
		private DataSet_Config dataSet_Config;

		/// <summary>
		/// 一般的なアプリケーション情報を格納したClass
		/// </summary>
		private Galvetix.MailChecker.WinUI.Properties.Settings appSettings = new Galvetix.MailChecker.WinUI.Properties.Settings();

		/// <summary>
		/// デフォルトのサウンドファイルがある場所。
		/// </summary>
		private readonly string DEFAULT_SOUND_FILE_NAME = Application.StartupPath + "\\Sound\\info.wav";

		/// <summary>
		/// new
		/// </summary>
		public Rule_Config()
		{
			// The path ends with a backslash, so the file name is appended directly.
			APPLICATION_SAVE_FOLDER = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData)
				+ "\\"
				+ appSettings.Corp
				+ "\\"
				+ appSettings.ApplicationID
				+ "\\";
			dataSet_Config = new DataSet_Config();
			// Must run after the folder path and dataset are set, because initialize uses both.
			initialize();
		}

		/// <summary>
		/// このオブジェクトに保存されている環境設定情報の行です。
		/// </summary>
		public DataSet_Config.ConfigRow DataSet_ConfigRow
		{
			get
			{
				// Only the first row is used; when no file exists, initialize adds exactly one.
				return this.dataSet_Config.Config[0];
			}
		}

		/// <summary>
		/// 保存先のフォルダが存在しない場合は自動的に作成する。
		/// </summary>
		private void check_Dir()
		{
			if (!Directory.Exists(APPLICATION_SAVE_FOLDER))
			{
				Directory.CreateDirectory(APPLICATION_SAVE_FOLDER);
			}
		}

		/// <summary>
		/// 初期化を行います。
		/// ファイルが無かったらデフォルトのデータ設定を行います。
		/// </summary>
		private void initialize()
		{
			check_Dir();

			if (File.Exists(APPLICATION_SAVE_FOLDER + SAVE_DATA_NAME_CONFIG))
			{
				this.dataSet_Config.ReadXml(APPLICATION_SAVE_FOLDER + SAVE_DATA_NAME_CONFIG);
			}
			else
			{
				DataSet_Config.ConfigRow row = this.dataSet_Config.Config.NewConfigRow();
				// Without the sound file under the startup folder, SoundPath stays unset on the
				// new row.
				if (File.Exists(DEFAULT_SOUND_FILE_NAME))
				{
					row.SoundPath = DEFAULT_SOUND_FILE_NAME;
				}
				this.dataSet_Config.Config.AddConfigRow(row);
			}
		}

		/// <summary>
		/// 設定情報を保存する
		/// </summary>
		/// <returns>成功:真　失敗:偽</returns>
		public bool Save()
		{
			bool flg = true;

			try
			{
				// The folder is checked again here in case it was removed after startup.
				check_Dir();
				this.dataSet_Config.WriteXml(APPLICATION_SAVE_FOLDER + SAVE_DATA_NAME_CONFIG);
			}
			catch
			{
				// Any exception, such as an IO or permission error, becomes false.
				flg = false;
			}

			return flg;
		}
	}
}
