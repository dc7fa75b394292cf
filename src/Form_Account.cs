/*
 * Dialog that edits one account row in place. The constructor copies the row's fields into the
 * text boxes. Save checks the port and the name, writes the values back into the same row, and
 * raises EventAccountCommit with the row and whether it is being added or edited. The subscriber
 * decides what to do with the row, since the form never adds it to a table itself. ProcessCmdKey
 * remaps Enter, the arrow keys and Escape so the form can be driven field by field from the
 * keyboard.
 */
using System;
using System.Windows.Forms;

namespace Galvetix.MailChecker.WinUI
{
    public partial class Form_Account : Form
    {
        #region 列挙型

        /// <summary>
        /// Tells the subscriber whether the row is new or existing; the constructor also uses it to
        /// pick the title suffix.
        /// </summary>
        public enum Enum_EditType
        {
            Add = 0,
            Mod = 1,
        }

        #endregion

        #region イベント

        /// <summary>
        /// Raised only by the Save button, after validation. With no subscriber, Save changes
        /// nothing and leaves the form open.
        /// </summary>
        public event EventAccountCommitEventHandler EventAccountCommit = null;
        public delegate void EventAccountCommitEventHandler(object sender,
            DataSet_Account.AccountRow dr, Form_Account.Enum_EditType editType);

        #endregion

        #region プライベート変数

        private readonly Enum_EditType enumEditType;
        /// <summary>
        /// The caller's row object itself. Save writes the edited values straight into it, so the
        /// caller sees them even before handling the event.
        /// </summary>
        private DataSet_Account.AccountRow dr;

        #endregion

        #region コンストラクタ

        public Form_Account(Enum_EditType editType, DataSet_Account.AccountRow getdr)
        {
            // Must run first, because the title text and the text boxes filled below are only
            // created here.
            InitializeComponent();

            this.dr = getdr;
            this.enumEditType = editType;
            
            // The suffix is appended to the designer title, e.g. アカウント設定 - アカウントの編集 for Mod. A
            // value other than Add or Mod leaves the title unchanged.
            if (this.enumEditType == Enum_EditType.Mod)
            {
                this.Text = this.Text + " - アカウントの編集";
            }
            else if (this.enumEditType == Enum_EditType.Add)
            {
                this.Text = this.Text + " - アカウントの追加";
            }

            // Runs only after dr is assigned, because it reads from it.
            setDefaultAccountData();
        }
        
        #endregion

        #region イベントハンドラ

        private void Form_Account_Load(object sender, EventArgs e)
        {
            // Puts the caret in the name field when the dialog opens.
            this.textBox_Name.Focus();
        }

        #endregion

        #region プログラム

        /// <summary>
        /// Copies the row into the controls. The port is shown as decimal text, e.g. 110 becomes
        /// "110", which Save parses back.
        /// </summary>
        private void setDefaultAccountData()
        {
            this.textBox_Name.Text = dr.Name;
            this.textBox_MailAddress.Text = dr.MailAddress;
            this.textBox_Server.Text = dr.Server;
            this.textBox_Port.Text = dr.PortNo.ToString();
            this.textBox_LogonUser.Text = dr.LogonUser;
            this.textBox_LogonPass.Text = dr.LogonPass;
            this.checkBox_SSL.Checked = dr.SSL;
        }

        #region エンターキー -> タブキー

        /// <summary>
        /// Returning true marks the key as consumed; returning false passes it on to the normal key
        /// handling of the focused control. keyData includes modifier bits, so Shift+Tab or
        /// Ctrl+Enter match none of these cases and fall to default.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            //コンボボックスのドップダウン実行中はreturn
            //検索結果リストビューのフォーカスありはreturn
            //上下左右 リードオンリーのtextboxフォーカスはreturn

            bool result = true;
            switch (keyData)
            {
                //タブキー
                case Keys.Tab:
                    // Moves forward through tab-stop controls, including nested ones, wrapping
                    // from the last control to the first.
                    this.SelectNextControl(this.ActiveControl, true, true, true, true);
                    break;

                //エンターキー
                case Keys.Return:
                    // If no control is active, GetType throws on null. The empty catch swallows
                    // that, and the key is still reported as handled.
                    try
                    {
                        // Types are compared by exact full name, so a subclass of TextBox or
                        // ComboBox falls to the last branch and Enter just moves focus.
                        if (this.ActiveControl.GetType().ToString() == "System.Windows.Forms.ComboBox" && ((ComboBox)this.ActiveControl).DroppedDown == true)
                        {
                            ((ComboBox)this.ActiveControl).DroppedDown = false;
                        }
                        else if (this.ActiveControl.GetType().ToString() == "System.Windows.Forms.TextBox")
                        {
                            // In a multiline box Enter is left to the box so it can insert a line
                            // break.
                            if (((TextBox)this.ActiveControl).Multiline == true) //textbox マルチライン
                            {
                                result = false;
                            }
                            else
                            {
                                this.SelectNextControl(this.ActiveControl, true, true, true, true);
                            }
                        }
                        else if (this.ActiveControl.GetType().ToString() == "System.Windows.Forms.Button")
                        {
                            // A focused button receives Enter itself rather than having focus
                            // moved away from it.
                            result = false;
                        }
                        else
                        {
                            this.SelectNextControl(this.ActiveControl, true, true, true, true);
                        }
                    }
                    catch { }
                    break;

                //escapeキー
                case Keys.Escape:
                    // Closes without raising EventAccountCommit, so the row keeps the values it
                    // had.
                    this.Close();
                    break;

                //上キー
                case Keys.Up:
                    try
                    {
                        if (this.ActiveControl.GetType().ToString() == "System.Windows.Forms.ComboBox" && ((ComboBox)this.ActiveControl).DroppedDown == true)
                        {
                            result = false;
                        }
                        else if (this.ActiveControl.GetType().ToString() == "System.Windows.Forms.ListView")
                        {
                            result = false;
                        }
                        else if (this.ActiveControl.GetType().ToString() == "System.Windows.Forms.TextBox")
                        {
                            if (((TextBox)this.ActiveControl).Multiline == true) //textbox マルチライン
                            {
                                result = false;
                            }
                            else
                            {
                                // Moves focus backward. A non-empty text box reached this way has
                                // its whole text selected, so typing replaces it.
                                this.SelectNextControl(this.ActiveControl, false, true, true, true);
                                if (this.ActiveControl.GetType().ToString() == "System.Windows.Forms.TextBox"
                                    && ((TextBox)this.ActiveControl).Text != "")
                                {
                                    ((TextBox)this.ActiveControl).SelectAll();
                                }
                            }
                        }
                        else
                        {
                            this.SelectNextControl(this.ActiveControl, false, true, true, true);
                            if (this.ActiveControl.GetType().ToString() == "System.Windows.Forms.TextBox"
                                && ((TextBox)this.ActiveControl).Text != "")
                            {
                                ((TextBox)this.ActiveControl).SelectAll();
                            }
                        }
                    }
                    catch { }
                    break;
                
                //下キー
                case Keys.Down:
                    try
                    {
                        // Up and Down are left to an open combo drop-down or a ListView so they
                        // move their own selection.
                        if (this.ActiveControl.GetType().ToString() == "System.Windows.Forms.ComboBox" && ((ComboBox)this.ActiveControl).DroppedDown == true)
                        {
                            result = false;
                        }
                        else if (this.ActiveControl.GetType().ToString() == "System.Windows.Forms.ListView")
                        {
                            result = false;
                        }
                        else if (this.ActiveControl.GetType().ToString() == "System.Windows.Forms.TextBox")
                        {
                            if (((TextBox)this.ActiveControl).Multiline == true) //textbox マルチライン
                            {
                                result = false;
                            }
                            else
                            {
                                this.SelectNextControl(this.ActiveControl, true, true, true, true);
                                if (this.ActiveControl.GetType().ToString() == "System.Windows.Forms.TextBox"
                                    && ((TextBox)this.ActiveControl).Text != "")
                                {
                                    ((TextBox)this.ActiveControl).SelectAll();
                                }
                            }
                        }
                        else
                        {
                            // Unlike the Up branch, moving down from a non-text control does not
                            // select the text of the next box.
                            this.SelectNextControl(this.ActiveControl, true, true, true, true);
                        }
                    }
                    catch { }
                    break;
                
                //右キー
                case Keys.Right:
                // Right arrow and every other key are passed on unhandled.
                default:
                    result = false;
                    break;
            }
            return result;
        }

        #endregion

        #region 保存

        private void button_Save_Click(object sender, EventArgs e)
        {

            //ポート番号は数値かチェック
            short _port = 0;
            // short.TryParse accepts -32768 to 32767. So "995" passes, while "70000", "" or "abc"
            // stop here with focus on the port box.
            if (!short.TryParse(this.textBox_Port.Text, out _port) == true)
            {
                MessageBox.Show("ポート番号には数値を入力してください", "入力エラー", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.textBox_Port.Focus();
                return;
            }

            //名前入力チェック
            if (this.textBox_Name.Text == "")
            {
                // Only an exactly empty name is rejected; a name made of spaces passes.
                MessageBox.Show("名前を入力してください", "入力エラー", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.textBox_Name.Focus();
                return;
            }

            if (EventAccountCommit != null)
            {
                dr.Name = this.textBox_Name.Text;
                dr.MailAddress = this.textBox_MailAddress.Text;
                dr.Server = this.textBox_Server.Text;
                // The text already parsed as a short above, so this conversion yields the same
                // value.
                dr.PortNo = Convert.ToInt16(this.textBox_Port.Text);
                dr.LogonUser = this.textBox_LogonUser.Text;
                dr.LogonPass = this.textBox_LogonPass.Text;
                dr.SSL = this.checkBox_SSL.Checked;

                // Fields are written before the event so the handler receives the updated row. The
                // dialog closes only after the handler returns.
                EventAccountCommit(this, dr, enumEditType);
                this.Close();
            }
        }

        #endregion

        #region キャンセル

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            // Closes without writing anything back to the row.
            this.Close();
        }

        #endregion

        #endregion
        
    }
}
