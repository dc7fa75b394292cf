/*
 * Shows a settings dialog for one DataSet_Config.ConfigRow and writes the edits back into that
 * same row. The constructor loads the row into the controls. When no mailer path is stored, it
 * fills one in from the registry's default mailto command. Save checks that the interval is a
 * whole number from 1 to MAX_INTERVAL_VALUE, copies every control back into the row, raises
 * EventConfigCommit and closes the form. ProcessCmdKey changes the keyboard handling so that Enter
 * and the arrow keys move focus between fields, and Escape closes the form.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Microsoft.Win32;

namespace Galvetix.MailChecker.WinUI
{
	/// <summary>
	/// Form_Config の概要の説明です
	/// </summary>
	public class Form_Config : System.Windows.Forms.Form
	{
		/// <summary>
		/// 新着確認の間隔に設定できる最大値
		/// </summary>
		const int MAX_INTERVAL_VALUE = 600;

		#region イベントハンドラの定義

		/// <summary>
		/// 設定コミット時に発生するイベントハンドラ
		/// </summary>
		/// <param name="sender">イベント送信元オブジェクト</param>
		/// <param name="dr">アカウントテーブルの新規行</param>
		public delegate void EventConfigCommitEventHandler(object sender, DataSet_Config.ConfigRow dr);

		#endregion

        #region イベントハンドラを保持する変数の定義

        /// <summary>
		/// 設定コミット時に発生するイベントハンドラ
		/// </summary>
		private EventConfigCommitEventHandler configCommitHandler;

        #endregion

        #region イベントの定義

        /// <summary>
		/// 設定コミット時に発生するイベントハンドラ
		/// </summary>
		public event EventConfigCommitEventHandler EventConfigCommit
		{
			// The accessors store subscribers in configCommitHandler. button_Save_Click checks
			// that field for null to decide whether anything is committed at all.
			add
			{
				configCommitHandler += value;
			}
			remove
			{
				configCommitHandler -= value;
			}
		}

        #endregion

        #region フォーム作成時に殺入するデータ

        /// <summary>
		/// 設定データ
		/// </summary>
		private DataSet_Config.ConfigRow dr;

        #endregion
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox_SoundPath;
        private System.Windows.Forms.Button button_Save;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.ComboBox comboBox_Interval;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox checkBox_IsBalloon;
        private System.Windows.Forms.Button button_参照;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox checkBox_IsSound;
        private System.Windows.Forms.OpenFileDialog openFileDialog_Sound;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox checkBox_Anime;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button button_参照_メーラー;
        private System.Windows.Forms.TextBox textBox_Mailer;
        private System.Windows.Forms.OpenFileDialog openFileDialog_Mailer;
		private System.Windows.Forms.TextBox textBox_MailerOption;
        private System.Windows.Forms.Label label8;
        #region フォームのコンストラクタ

        /// <summary>
		/// 通常のフォームコンストラクタ
		/// </summary>
		public Form_Config(DataSet_Config.ConfigRow getdr)
		{
			// The controls must exist before setDefaultAccountData writes into them, so this call
			// has to come first.
			InitializeComponent();
			// The row is held by reference, so Save edits the caller's own row object rather than
			// a copy.
			dr=getdr;
			setDefaultAccountData();
		}

        #endregion

        private void Form_Config_Load(object sender, System.EventArgs e)
		{
			comboBox_Interval.Focus();
		}

		/// <summary>
		/// 受け取った設定データを画面へ表示する
		/// </summary>
		private void setDefaultAccountData()
		{
			// Null columns are replaced with "" in the row itself, so the reads below get a
			// string. This change stays in the row even if the dialog is cancelled.
			if(dr.IsMailerPathNull())
				dr.MailerPath = "";
			if(dr.IsMailerOptionNull())
				dr.MailerOption = "";
			
			comboBox_Interval.Text   = dr.Interval.ToString();
			checkBox_IsBalloon.Checked = dr.IsBalloon;
			checkBox_IsSound.Checked   = dr.IsSound;
			textBox_SoundPath.Text   = dr.SoundPath;
			checkBox_Anime.Checked = dr.IsAnimation;
			textBox_Mailer.Text = dr.MailerPath;
			textBox_MailerOption.Text = dr.MailerOption;

    		// With no stored mailer, the path comes from the default mailto command. For example,
    		// a command of "C:\Mail\OUTLOOK.EXE" /m "%1" gives C:\Mail\OUTLOOK.EXE. Its
    		// lower-cased file name is outlook.exe, so the option box is preset to /recycle.
    		if(textBox_Mailer.Text == "")
			{
				textBox_Mailer.Text = this.GetDefaultMailerExePath();
				if(Path.GetFileName(textBox_Mailer.Text).ToLower() == "outlook.exe")
					textBox_MailerOption.Text = "/recycle";
			}
		}

		/// <summary>
		/// Returning true consumes the key here. Returning false does not call base.ProcessCmdKey,
		/// so the key is passed on to the focused control as usual.
		/// </summary>
		protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
		{
			bool result = true;
			switch (keyData)
			{
					#region RETURNキー

				case Keys.Return:
					// If ActiveControl is null, the exception is swallowed and result stays true,
					// so the key is consumed and has no effect.
					try
					{
						// The type is matched by its exact full name, so a subclass of ComboBox or
						// TextBox takes the final else branch. Enter on an open drop-down only
						// closes the list.
						if(this.ActiveControl.GetType().ToString() == "System.Windows.Forms.ComboBox" && ((ComboBox)this.ActiveControl).DroppedDown)
						{
							((ComboBox)this.ActiveControl).DroppedDown = false;
						}
						else if(this.ActiveControl.GetType().ToString() == "System.Windows.Forms.TextBox")
						{
							// A multiline text box keeps Enter so that it can insert a line break.
							if(((TextBox)this.ActiveControl).Multiline)
							{
								result = false;
							}
							else
							{
								this.SelectNextControl(this.ActiveControl, true, true, true, true);
							}
						}
						else if(this.ActiveControl.GetType().ToString() == "System.Windows.Forms.Button")
						{
							// Enter on a button is passed through so that it clicks the button.
							result = false;
						}
						else
						{
							this.SelectNextControl(this.ActiveControl, true, true, true, true);
						}
					}
					catch
					{
					}
					break;

					#endregion

					#region Tabキー

				// Shift+Tab arrives as Keys.Tab | Keys.Shift, which does not match this case and
				// falls to default.
				case Keys.Tab:
					this.SelectNextControl(this.ActiveControl, true, true, true, true);
					break;

					#endregion

					#region ESCキー

				// Escape closes the form without raising the commit event.
				case Keys.Escape:
					// 閉じる
					this.Close();
					break;

					#endregion

					#region 矢印キー

				// Up moves focus backward unless an open drop-down, a ListView or a multiline text
				// box needs the key. When the new focus is a non-empty text box, its text is
				// selected.
				case Keys.Up:
					try
					{
						if(this.ActiveControl.GetType().ToString() == "System.Windows.Forms.ComboBox" && ((ComboBox)this.ActiveControl).DroppedDown)
						{
							result = false;
						}
						else if(this.ActiveControl.GetType().ToString() == "System.Windows.Forms.ListView")
						{
							result = false;
						}
						else if(this.ActiveControl.GetType().ToString() == "System.Windows.Forms.TextBox")
						{
							if(((TextBox)this.ActiveControl).Multiline)
							{
								result = false;
							}
							else
							{
								this.SelectNextControl(this.ActiveControl, false, true, true, true);

								if(this.ActiveControl.GetType().ToString() == "System.Windows.Forms.TextBox" && ((TextBox)this.ActiveControl).Text != "")
								{
									((TextBox)this.ActiveControl).SelectAll();
								}
							}
						}
						else
						{
							this.SelectNextControl(this.ActiveControl, false, true, true, true);

							if(this.ActiveControl.GetType().ToString() == "System.Windows.Forms.TextBox" && ((TextBox)this.ActiveControl).Text != "")
							{
								((TextBox)this.ActiveControl).SelectAll();
							}
						}
					}
					catch
					{
					}
					break;

				// This mirrors Up but moves forward. Only the single-line text box branch selects
				// the text of the newly focused box.
				case Keys.Down:
					try
					{
						if(this.ActiveControl.GetType().ToString() == "System.Windows.Forms.ComboBox" && ((ComboBox)this.ActiveControl).DroppedDown)
						{
							result = false;
						}
						else if(this.ActiveControl.GetType().ToString() == "System.Windows.Forms.ListView")
						{
							result = false;
						}
						else if(this.ActiveControl.GetType().ToString() == "System.Windows.Forms.TextBox")
						{
							if(((TextBox)this.ActiveControl).Multiline)
							{
								result = false;
							}
							else
							{
								this.SelectNextControl(this.ActiveControl, true, true, true, true);

								if(this.ActiveControl.GetType().ToString() == "System.Windows.Forms.TextBox" && ((TextBox)this.ActiveControl).Text != "")
								{
									((TextBox)this.ActiveControl).SelectAll();
								}
							}
						}
						else
						{
							this.SelectNextControl(this.ActiveControl, true, true, true, true);
						}
					}
					catch
					{
					}
					break;

				// Right is passed through just like default. Left has no case of its own and also
				// reaches default.
				case Keys.Right:
					result = false;
					break;

					#endregion

				default:
					result = false;
					break;
			}
			return result;
		}

		/// <summary>
		/// 保存ボタン押下
		/// </summary>
		private void button_Save_Click(object sender, System.EventArgs e)
		{
			int intNUM = 0;
			// Non-numeric or empty text fails here. Text such as "0" or "700" parses, but it is
			// then rejected by the range check below.
			if(!(int.TryParse(comboBox_Interval.Text,out intNUM)))
			{
				MessageBox.Show("間隔には1～" + MAX_INTERVAL_VALUE.ToString() + "の整数を入力してください", "入力エラー", MessageBoxButtons.OK, MessageBoxIcon.Information);
				comboBox_Interval.Focus();
				return;
			}
			if(! (1 <= intNUM && intNUM <= MAX_INTERVAL_VALUE))
			{
				MessageBox.Show("間隔には1～" + MAX_INTERVAL_VALUE.ToString() + "の数値を入力してください", "入力エラー", MessageBoxButtons.OK, MessageBoxIcon.Information);
				comboBox_Interval.Focus();
				return;
			}

			// Without a subscriber, Save validates the input but neither writes to the row nor
			// closes the dialog.
			if(configCommitHandler != null)
			{
				// This parses the same already-validated text a second time, so the value equals
				// intNUM.
				dr.Interval   = Convert.ToInt32(this.comboBox_Interval.Text);
				dr.IsBalloon  = this.checkBox_IsBalloon.Checked;
				dr.IsSound    = this.checkBox_IsSound.Checked;
				dr.SoundPath  = this.textBox_SoundPath.Text;
				dr.IsAnimation = this.checkBox_Anime.Checked;
				dr.MailerPath = this.textBox_Mailer.Text;
				dr.MailerOption = this.textBox_MailerOption.Text;
				
				// イベント発生
				configCommitHandler(this, dr);
				// フォームを閉じる
				this.Close();
			}
		}

		/// <summary>
		/// キャンセルボタン押下
		/// </summary>
		private void button_Cancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// 参照ボタン押下
		/// </summary>
		private void button_参照_Click(object sender, System.EventArgs e)
		{
			// ファイルチェック
			this.openFileDialog_Sound.ShowDialog();

			// A cancelled dialog leaves FileName empty or at the earlier choice, so the text box
			// changes only when the file exists.
			if(System.IO.File.Exists(this.openFileDialog_Sound.FileName))
				this.textBox_SoundPath.Text = this.openFileDialog_Sound.FileName;
		}

		private void button_参照_メーラー_Click(object sender, System.EventArgs e)
		{
			// ファイルチェック
			this.openFileDialog_Mailer.ShowDialog();

			if(System.IO.File.Exists(this.openFileDialog_Mailer.FileName))
				this.textBox_Mailer.Text = this.openFileDialog_Mailer.FileName;
		}

		private string GetDefaultBrowserExePath()
		{
			return _GetDefaultExePath(@"http\shell\open\command");
		}

		private string GetDefaultMailerExePath()
		{
			return _GetDefaultExePath(@"mailto\shell\open\command");
		}

		/// <summary>
		/// Reads the default value under HKEY_CLASSES_ROOT\keyPath and keeps only the executable
		/// part. A quoted path runs up to the closing quote; an unquoted path is cut at the first
		/// space. A missing key, a null value or an empty value gives "".
		/// </summary>
		private static string _GetDefaultExePath(string keyPath) 
		{
			string browserPath = "";

			// The if statement is the body of the using block, so the key is disposed after the
			// parsing finishes.
			using (RegistryKey key = Registry.ClassesRoot.OpenSubKey(keyPath))
			if (key != null) 
			{
				string s = (string)key.GetValue(string.Empty);
				if (s == null) { return browserPath; }
				s = s.Trim();
				if (s.Length == 0) { return browserPath; }
				if (s[0] == '"') 
				{
					int secondDoubleQuote = s.IndexOf('"', 1);
					// An opening quote with no closing quote leaves the result as "".
					if (secondDoubleQuote != -1) 
					{
						browserPath = s.Substring(1, secondDoubleQuote - 1);
					}
				} 
				else 
				{
					int firstWhitespace = s.IndexOf(' ');	  
					if (firstWhitespace != -1) 
					{
						browserPath = s.Substring(0, firstWhitespace);
					} 
					else 
					{
						browserPath = s;
					}
				}
			}
			return browserPath;
		}

		/// <summary>
		/// 使用しているリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The components container is released only on an explicit dispose, and only when it
			// is non-null.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Config));
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_SoundPath = new System.Windows.Forms.TextBox();
            this.button_Save = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.comboBox_Interval = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.checkBox_IsBalloon = new System.Windows.Forms.CheckBox();
            this.button_参照 = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.checkBox_IsSound = new System.Windows.Forms.CheckBox();
            this.openFileDialog_Sound = new System.Windows.Forms.OpenFileDialog();
            this.label6 = new System.Windows.Forms.Label();
            this.checkBox_Anime = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.button_参照_メーラー = new System.Windows.Forms.Button();
            this.textBox_Mailer = new System.Windows.Forms.TextBox();
            this.openFileDialog_Mailer = new System.Windows.Forms.OpenFileDialog();
            this.textBox_MailerOption = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(14, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "間隔";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_SoundPath
            // 
            this.textBox_SoundPath.Location = new System.Drawing.Point(14, 166);
            this.textBox_SoundPath.MaxLength = 100;
            this.textBox_SoundPath.Name = "textBox_SoundPath";
            this.textBox_SoundPath.ReadOnly = true;
            this.textBox_SoundPath.Size = new System.Drawing.Size(209, 19);
            this.textBox_SoundPath.TabIndex = 3;
            this.textBox_SoundPath.TabStop = false;
            // 
            // button_Save
            // 
            this.button_Save.Location = new System.Drawing.Point(145, 354);
            this.button_Save.Name = "button_Save";
            this.button_Save.Size = new System.Drawing.Size(68, 31);
            this.button_Save.TabIndex = 9;
            this.button_Save.Text = "保存";
            this.button_Save.UseVisualStyleBackColor = true;            
            this.button_Save.Click += new System.EventHandler(this.button_Save_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(219, 354);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(68, 31);
            this.button_Cancel.TabIndex = 10;
            this.button_Cancel.Text = "キャンセル";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // comboBox_Interval
            // 
            this.comboBox_Interval.FormattingEnabled = true;
            this.comboBox_Interval.Items.AddRange(new object[] {
            "1",
            "3",
            "5",
            "10",
            "30",
            "60",
            "120",
            "150"});
            this.comboBox_Interval.Location = new System.Drawing.Point(60, 31);
            this.comboBox_Interval.MaxLength = 3;
            this.comboBox_Interval.Name = "comboBox_Interval";
            this.comboBox_Interval.Size = new System.Drawing.Size(77, 20);
            this.comboBox_Interval.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(143, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 19);
            this.label2.TabIndex = 0;
            this.label2.Text = "分毎";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_IsBalloon
            // 
            this.checkBox_IsBalloon.AutoSize = true;
            this.checkBox_IsBalloon.Location = new System.Drawing.Point(14, 88);
            this.checkBox_IsBalloon.Name = "checkBox_IsBalloon";
            this.checkBox_IsBalloon.Size = new System.Drawing.Size(277, 16);
            this.checkBox_IsBalloon.TabIndex = 1;
            this.checkBox_IsBalloon.Text = "新着時タスクトレイアイコンがある場合メッセージを表示";
            this.checkBox_IsBalloon.UseVisualStyleBackColor = true;
            // 
            // button_参照
            // 
            this.button_参照.Location = new System.Drawing.Point(225, 166);
            this.button_参照.Name = "button_参照";
            this.button_参照.Size = new System.Drawing.Size(32, 19);
            this.button_参照.TabIndex = 4;
            this.button_参照.Text = "…";
            this.button_参照.UseVisualStyleBackColor = true;
            this.button_参照.Click += new System.EventHandler(this.button_参照_Click);
            // 
            // label3
            // 
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label3.Location = new System.Drawing.Point(12, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(125, 19);
            this.label3.TabIndex = 9;
            this.label3.Text = "メール新着確認間隔";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label4.Location = new System.Drawing.Point(12, 66);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(125, 19);
            this.label4.TabIndex = 9;
            this.label4.Text = "メッセージ設定";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label5.Location = new System.Drawing.Point(12, 122);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(125, 19);
            this.label5.TabIndex = 10;
            this.label5.Text = "サウンド設定";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_IsSound
            // 
            this.checkBox_IsSound.AutoSize = true;
            this.checkBox_IsSound.Location = new System.Drawing.Point(14, 144);
            this.checkBox_IsSound.Name = "checkBox_IsSound";
            this.checkBox_IsSound.Size = new System.Drawing.Size(100, 16);
            this.checkBox_IsSound.TabIndex = 2;
            this.checkBox_IsSound.Text = "サウンドを鳴らす";
            this.checkBox_IsSound.UseVisualStyleBackColor = true;
            // 
            // openFileDialog_Sound
            // 
            this.openFileDialog_Sound.Filter = "WAVEファイル (*.wav)|*.wav";
            this.openFileDialog_Sound.Title = "サウンドファイル選択";
            // 
            // label6
            // 
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label6.Location = new System.Drawing.Point(14, 199);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(125, 19);
            this.label6.TabIndex = 11;
            this.label6.Text = "アニメーション設定";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_Anime
            // 
            this.checkBox_Anime.AutoSize = true;
            this.checkBox_Anime.Location = new System.Drawing.Point(14, 221);
            this.checkBox_Anime.Name = "checkBox_Anime";
            this.checkBox_Anime.Size = new System.Drawing.Size(164, 16);
            this.checkBox_Anime.TabIndex = 5;
            this.checkBox_Anime.Text = "新着確認時アニメーションする";
            this.checkBox_Anime.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label7.Location = new System.Drawing.Point(14, 256);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(125, 19);
            this.label7.TabIndex = 15;
            this.label7.Text = "メーラー設定";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button_参照_メーラー
            // 
            this.button_参照_メーラー.Location = new System.Drawing.Point(227, 278);
            this.button_参照_メーラー.Name = "button_参照_メーラー";
            this.button_参照_メーラー.Size = new System.Drawing.Size(32, 19);
            this.button_参照_メーラー.TabIndex = 7;
            this.button_参照_メーラー.Text = "…";
            this.button_参照_メーラー.UseVisualStyleBackColor = true;
            this.button_参照_メーラー.Click += new System.EventHandler(this.button_参照_メーラー_Click);
            // 
            // textBox_Mailer
            // 
            this.textBox_Mailer.Location = new System.Drawing.Point(16, 278);
            this.textBox_Mailer.MaxLength = 100;
            this.textBox_Mailer.Name = "textBox_Mailer";
            this.textBox_Mailer.ReadOnly = true;
            this.textBox_Mailer.Size = new System.Drawing.Size(209, 19);
            this.textBox_Mailer.TabIndex = 6;
            this.textBox_Mailer.TabStop = false;
            // 
            // openFileDialog_Mailer
            // 
            this.openFileDialog_Mailer.Filter = "EXEファイル (*.exe)|*.exe";
            this.openFileDialog_Mailer.Title = "サウンドファイル選択";
            // 
            // textBox_MailerOption
            // 
            this.textBox_MailerOption.Location = new System.Drawing.Point(16, 322);
            this.textBox_MailerOption.Name = "textBox_MailerOption";
            this.textBox_MailerOption.Size = new System.Drawing.Size(241, 19);
            this.textBox_MailerOption.TabIndex = 8;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(14, 300);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(125, 19);
            this.label8.TabIndex = 0;
            this.label8.Text = "メーラー起動オプション";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Form_Config
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(293, 397);
            this.Controls.Add(this.textBox_MailerOption);            
            this.Controls.Add(this.label7);
            this.Controls.Add(this.button_参照_メーラー);
            this.Controls.Add(this.textBox_Mailer);
            this.Controls.Add(this.checkBox_Anime);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.checkBox_IsSound);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.button_参照);
            this.Controls.Add(this.checkBox_IsBalloon);
            this.Controls.Add(this.comboBox_Interval);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox_SoundPath);
            this.Controls.Add(this.button_Save);            
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Config";
            this.Text = "設定";
            this.Load += new System.EventHandler(this.Form_Config_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
