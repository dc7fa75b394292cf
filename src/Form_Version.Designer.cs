namespace Galvetix.MailChecker.WinUI
{
    partial class Form_Version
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
            this.label_ApplicationID = new System.Windows.Forms.Label();
            this.label_Version = new System.Windows.Forms.Label();
            this.label_URL = new System.Windows.Forms.Label();
            this.label_Copyright = new System.Windows.Forms.Label();
            this.button_OK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_ApplicationID
            // 
            this.label_ApplicationID.Location = new System.Drawing.Point(12, 12);
            this.label_ApplicationID.Name = "label_ApplicationID";
            this.label_ApplicationID.Size = new System.Drawing.Size(326, 19);
            this.label_ApplicationID.TabIndex = 0;
            // 
            // label_Version
            // 
            this.label_Version.Location = new System.Drawing.Point(12, 37);
            this.label_Version.Name = "label_Version";
            this.label_Version.Size = new System.Drawing.Size(326, 19);
            this.label_Version.TabIndex = 1;
            // 
            // label_URL
            // 
            this.label_URL.Location = new System.Drawing.Point(12, 62);
            this.label_URL.Name = "label_URL";
            this.label_URL.Size = new System.Drawing.Size(326, 19);
            this.label_URL.TabIndex = 2;
            // 
            // label_Copyright
            // 
            this.label_Copyright.Location = new System.Drawing.Point(12, 87);
            this.label_Copyright.Name = "label_Copyright";
            this.label_Copyright.Size = new System.Drawing.Size(326, 19);
            this.label_Copyright.TabIndex = 3;
            // 
            // button_OK
            // 
            this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_OK.Location = new System.Drawing.Point(270, 115);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(68, 31);
            this.button_OK.TabIndex = 0;
            this.button_OK.Text = "OK";
            this.button_OK.UseVisualStyleBackColor = true;
            // 
            // Form_Version
            // 
            this.AcceptButton = this.button_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_OK;
            this.ClientSize = new System.Drawing.Size(350, 158);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.label_Copyright);
            this.Controls.Add(this.label_URL);
            this.Controls.Add(this.label_Version);
            this.Controls.Add(this.label_ApplicationID);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Version";
            this.ShowInTaskbar = false;
            this.Text = "バージョン";
            this.Load += new System.EventHandler(this.Form_Version_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label_ApplicationID;
        private System.Windows.Forms.Label label_Version;
        private System.Windows.Forms.Label label_URL;
        private System.Windows.Forms.Label label_Copyright;
        private System.Windows.Forms.Button button_OK;
    }
}
