namespace Galvetix.MailChecker.WinUI
{
    partial class Form_Account
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Account));
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_Name = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox_MailAddress = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox_Server = new System.Windows.Forms.TextBox();
            this.groupBox_ユーザー情報 = new System.Windows.Forms.GroupBox();
            this.groupBox_サーバー設定情報 = new System.Windows.Forms.GroupBox();
            this.checkBox_SPA = new System.Windows.Forms.CheckBox();
            this.checkBox_SSL = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox_Port = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.textBox_LogonPass = new System.Windows.Forms.TextBox();
            this.textBox_LogonUser = new System.Windows.Forms.TextBox();
            this.button_Save = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.groupBox_ユーザー情報.SuspendLayout();
            this.groupBox_サーバー設定情報.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(7, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "名前";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_Name
            // 
            this.textBox_Name.Location = new System.Drawing.Point(111, 25);
            this.textBox_Name.MaxLength = 100;
            this.textBox_Name.Name = "textBox_Name";
            this.textBox_Name.Size = new System.Drawing.Size(209, 19);
            this.textBox_Name.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(7, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(97, 19);
            this.label2.TabIndex = 0;
            this.label2.Text = "電子メールアドレス";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_MailAddress
            // 
            this.textBox_MailAddress.Location = new System.Drawing.Point(111, 50);
            this.textBox_MailAddress.MaxLength = 100;
            this.textBox_MailAddress.Name = "textBox_MailAddress";
            this.textBox_MailAddress.Size = new System.Drawing.Size(209, 19);
            this.textBox_MailAddress.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(7, 26);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(97, 19);
            this.label3.TabIndex = 0;
            this.label3.Text = "POP3";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_Server
            // 
            this.textBox_Server.Location = new System.Drawing.Point(111, 26);
            this.textBox_Server.MaxLength = 100;
            this.textBox_Server.Name = "textBox_Server";
            this.textBox_Server.Size = new System.Drawing.Size(209, 19);
            this.textBox_Server.TabIndex = 0;
            // 
            // groupBox_ユーザー情報
            // 
            this.groupBox_ユーザー情報.Controls.Add(this.textBox_MailAddress);
            this.groupBox_ユーザー情報.Controls.Add(this.label1);
            this.groupBox_ユーザー情報.Controls.Add(this.label2);
            this.groupBox_ユーザー情報.Controls.Add(this.textBox_Name);
            this.groupBox_ユーザー情報.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.groupBox_ユーザー情報.Location = new System.Drawing.Point(12, 12);
            this.groupBox_ユーザー情報.Name = "groupBox_ユーザー情報";
            this.groupBox_ユーザー情報.Size = new System.Drawing.Size(329, 80);
            this.groupBox_ユーザー情報.TabIndex = 2;
            this.groupBox_ユーザー情報.TabStop = false;
            this.groupBox_ユーザー情報.Text = "ユーザー情報";
            // 
            // groupBox_サーバー設定情報
            // 
            this.groupBox_サーバー設定情報.Controls.Add(this.checkBox_SPA);
            this.groupBox_サーバー設定情報.Controls.Add(this.checkBox_SSL);
            this.groupBox_サーバー設定情報.Controls.Add(this.label4);
            this.groupBox_サーバー設定情報.Controls.Add(this.label3);
            this.groupBox_サーバー設定情報.Controls.Add(this.textBox_Port);
            this.groupBox_サーバー設定情報.Controls.Add(this.textBox_Server);
            this.groupBox_サーバー設定情報.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.groupBox_サーバー設定情報.Location = new System.Drawing.Point(12, 98);
            this.groupBox_サーバー設定情報.Name = "groupBox_サーバー設定情報";
            this.groupBox_サーバー設定情報.Size = new System.Drawing.Size(329, 100);
            this.groupBox_サーバー設定情報.TabIndex = 3;
            this.groupBox_サーバー設定情報.TabStop = false;
            this.groupBox_サーバー設定情報.Text = "サーバー設定情報";
            // 
            // checkBox_SPA
            // 
            this.checkBox_SPA.AutoSize = true;
            this.checkBox_SPA.ForeColor = System.Drawing.Color.Black;
            this.checkBox_SPA.Location = new System.Drawing.Point(185, 76);
            this.checkBox_SPA.Name = "checkBox_SPA";
            this.checkBox_SPA.Size = new System.Drawing.Size(70, 16);
            this.checkBox_SPA.TabIndex = 3;
            this.checkBox_SPA.Text = "SPA認証";
            this.checkBox_SPA.UseVisualStyleBackColor = true;
            this.checkBox_SPA.Visible = false;
            // 
            // checkBox_SSL
            // 
            this.checkBox_SSL.AutoSize = true;
            this.checkBox_SSL.ForeColor = System.Drawing.Color.Black;
            this.checkBox_SSL.Location = new System.Drawing.Point(111, 76);
            this.checkBox_SSL.Name = "checkBox_SSL";
            this.checkBox_SSL.Size = new System.Drawing.Size(68, 16);
            this.checkBox_SSL.TabIndex = 2;
            this.checkBox_SSL.Text = "SSL認証";
            this.checkBox_SSL.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(8, 51);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(97, 19);
            this.label4.TabIndex = 0;
            this.label4.Text = "ポート番号";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_Port
            // 
            this.textBox_Port.Location = new System.Drawing.Point(111, 51);
            this.textBox_Port.MaxLength = 5;
            this.textBox_Port.Name = "textBox_Port";
            this.textBox_Port.Size = new System.Drawing.Size(209, 19);
            this.textBox_Port.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.textBox_LogonPass);
            this.groupBox1.Controls.Add(this.textBox_LogonUser);
            this.groupBox1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.groupBox1.Location = new System.Drawing.Point(12, 204);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(329, 83);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "ログオン情報";
            // 
            // label6
            // 
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(8, 52);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(97, 19);
            this.label6.TabIndex = 2;
            this.label6.Text = "パスワード";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(8, 27);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(97, 19);
            this.label5.TabIndex = 2;
            this.label5.Text = "アカウント";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_LogonPass
            // 
            this.textBox_LogonPass.Location = new System.Drawing.Point(111, 52);
            this.textBox_LogonPass.MaxLength = 100;
            this.textBox_LogonPass.Name = "textBox_LogonPass";
            this.textBox_LogonPass.PasswordChar = '●';
            this.textBox_LogonPass.Size = new System.Drawing.Size(209, 19);
            this.textBox_LogonPass.TabIndex = 1;
            // 
            // textBox_LogonUser
            // 
            this.textBox_LogonUser.Location = new System.Drawing.Point(111, 27);
            this.textBox_LogonUser.MaxLength = 100;
            this.textBox_LogonUser.Name = "textBox_LogonUser";
            this.textBox_LogonUser.Size = new System.Drawing.Size(209, 19);
            this.textBox_LogonUser.TabIndex = 0;
            // 
            // button_Save
            // 
            this.button_Save.Location = new System.Drawing.Point(199, 293);
            this.button_Save.Name = "button_Save";
            this.button_Save.Size = new System.Drawing.Size(68, 31);
            this.button_Save.TabIndex = 0;
            this.button_Save.Text = "保存";
            this.button_Save.UseVisualStyleBackColor = true;
            this.button_Save.Click += new System.EventHandler(this.button_Save_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(273, 293);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(68, 31);
            this.button_Cancel.TabIndex = 1;
            this.button_Cancel.Text = "キャンセル";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // Form_Account
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(350, 332);
            this.ControlBox = false;
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_Save);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox_サーバー設定情報);
            this.Controls.Add(this.groupBox_ユーザー情報);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Form_Account";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "アカウント設定";
            this.Load += new System.EventHandler(this.Form_Account_Load);
            this.groupBox_ユーザー情報.ResumeLayout(false);
            this.groupBox_ユーザー情報.PerformLayout();
            this.groupBox_サーバー設定情報.ResumeLayout(false);
            this.groupBox_サーバー設定情報.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox_Name;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox_MailAddress;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBox_Server;
        private System.Windows.Forms.GroupBox groupBox_ユーザー情報;
        private System.Windows.Forms.GroupBox groupBox_サーバー設定情報;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBox_Port;
        private System.Windows.Forms.CheckBox checkBox_SSL;
        private System.Windows.Forms.CheckBox checkBox_SPA;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBox_LogonUser;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBox_LogonPass;
        private System.Windows.Forms.Button button_Save;
        private System.Windows.Forms.Button button_Cancel;
    }
}
