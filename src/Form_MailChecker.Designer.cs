using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Galvetix.MailChecker.WinUI {

	public class Form_MailChecker : System.Windows.Forms.Form {

		//アカウント最大登録可能件数
		public const int MAX_ACCOUNT_COUNT = 100;

		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.DataGridView dataGridView_List;
		private System.Windows.Forms.BindingSource bindingSource;
		private Galvetix.MailChecker.WinUI.DataSet_Account dataSet_Account;
		private System.Windows.Forms.Panel panel_Top;
		private System.Windows.Forms.Panel panel_Right;
		private System.Windows.Forms.Button button_Add;
		private System.Windows.Forms.Panel panel_Left;
		private System.Windows.Forms.Button button_Del;
		private System.Windows.Forms.Button button_Up;
		private System.Windows.Forms.BindingSource accountBindingSource;
		private System.Windows.Forms.Button button_Check;
		private System.Windows.Forms.Button button_Copy;
		private System.Windows.Forms.NotifyIcon notifyIcon_MailChecker;
		private System.Windows.Forms.Button button_Mailer;
		private System.Windows.Forms.DataGridViewImageColumn メッセージ確認;
		private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
		private System.Windows.Forms.Panel panel_Top_Right;
		private System.ComponentModel.BackgroundWorker backgroundWorker_MailCheck;
		private System.Windows.Forms.StatusStrip statusStrip_Status;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_Status;
		private System.Windows.Forms.Timer timer_TaskTrayAnime;
		private System.Windows.Forms.Button button_Config;
		private System.Windows.Forms.Timer timer_MailCheck;
		private System.Windows.Forms.DataGridViewTextBoxColumn accessDateTimeDataGridViewTextBoxColumn;
		private System.Windows.Forms.Panel panel_Top_Left;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button button_Version;
		private System.Windows.Forms.Button button_End;

		private Rule_Account rule_Account;
		private Rule_Config rule_Config;

		private Form_Account formAccount;
		private Form_Config formConfig;

		private System.Drawing.Icon icon_Massage;
		private System.Drawing.Icon icon_Massages;
		private System.Drawing.Icon icon_None;
		private System.Drawing.Icon icon_MassageQueuing;
		private System.Drawing.Icon icon_MassageQueuing_1;
		private System.Drawing.Icon icon_MassageQueuing_2;
		private System.Drawing.Icon icon_MassageQueuing_3;
		private System.Drawing.Icon icon_Err;
		private System.Drawing.Icon icon_Mail;
		private System.Drawing.Icon icon_Mailer;
		private System.Drawing.Icon icon_Config;

		private System.Drawing.Icon[] icon_MassageQueuing_Array;

		private System.Windows.Forms.ContextMenuStrip cntmenu;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Close;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Resize;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Mailer;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Check;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Config;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Version;

		private string mailerPath;

		private int MessageAccountCount;
		private int MessageAccountCountNew;
		private int MessageCount;
		private int MessageCountNew;
		private bool IsMessageAccountErr;

		private int taskTrayAnimeIdx;

		private System.Reflection.Assembly myAssembly =
			System.Reflection.Assembly.GetExecutingAssembly();

		private Galvetix.MailChecker.WinUI.Properties.Settings appSettings =
			new Galvetix.MailChecker.WinUI.Properties.Settings();

		#region コンポーネント デザイナで生成されたコード

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (null != components) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を変更しない
		/// でください。
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_MailChecker));
			this.dataGridView_List = new System.Windows.Forms.DataGridView();
			this.メッセージ確認 = new System.Windows.Forms.DataGridViewImageColumn();
			this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.accountBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.dataSet_Account = new Galvetix.MailChecker.WinUI.DataSet_Account();
			this.panel_Top = new System.Windows.Forms.Panel();
			this.panel_Top_Right = new System.Windows.Forms.Panel();
			this.panel_Top_Left = new System.Windows.Forms.Panel();
			this.button_End = new System.Windows.Forms.Button();
			this.button_Version = new System.Windows.Forms.Button();
			this.button_Mailer = new System.Windows.Forms.Button();
			this.button_Config = new System.Windows.Forms.Button();
			this.button_Check = new System.Windows.Forms.Button();
			this.panel_Right = new System.Windows.Forms.Panel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.button_Add = new System.Windows.Forms.Button();
			this.button_Del = new System.Windows.Forms.Button();
			this.button_Up = new System.Windows.Forms.Button();
			this.button_Copy = new System.Windows.Forms.Button();
			this.panel_Left = new System.Windows.Forms.Panel();
			this.notifyIcon_MailChecker = new System.Windows.Forms.NotifyIcon(this.components);
			this.backgroundWorker_MailCheck = new System.ComponentModel.BackgroundWorker();
			this.statusStrip_Status = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabel_Status = new System.Windows.Forms.ToolStripStatusLabel();
			this.timer_TaskTrayAnime = new System.Windows.Forms.Timer(this.components);
			this.timer_MailCheck = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.dataGridView_List)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.accountBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSet_Account)).BeginInit();
			this.panel_Top.SuspendLayout();
			this.panel_Top_Left.SuspendLayout();
			this.panel_Right.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.panel_Left.SuspendLayout();
			this.statusStrip_Status.SuspendLayout();
			this.SuspendLayout();
			// 
			// dataGridView_List
			// 
			this.dataGridView_List.AllowUserToAddRows = false;
			this.dataGridView_List.AllowUserToDeleteRows = false;
			this.dataGridView_List.AllowUserToResizeColumns = false;
			this.dataGridView_List.AllowUserToResizeRows = false;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.dataGridView_List.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.dataGridView_List.AutoGenerateColumns = false;
			this.dataGridView_List.BackgroundColor = System.Drawing.Color.White;
			this.dataGridView_List.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
			this.dataGridView_List.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			this.dataGridView_List.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView_List.ColumnHeadersVisible = false;
			this.dataGridView_List.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.メッセージ確認,
            this.nameDataGridViewTextBoxColumn});
			this.dataGridView_List.DataSource = this.accountBindingSource;
			this.dataGridView_List.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridView_List.Location = new System.Drawing.Point(3, 3);
			this.dataGridView_List.MultiSelect = false;
			this.dataGridView_List.Name = "dataGridView_List";
			this.dataGridView_List.ReadOnly = true;
			this.dataGridView_List.RowHeadersVisible = false;
			this.dataGridView_List.RowTemplate.Height = 21;
			this.dataGridView_List.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridView_List.Size = new System.Drawing.Size(297, 157);
			this.dataGridView_List.TabIndex = 0;
			// 
			// メッセージ確認
			// 
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.メッセージ確認.DefaultCellStyle = dataGridViewCellStyle2;
			this.メッセージ確認.FillWeight = 40F;
			this.メッセージ確認.HeaderText = "メッセージ確認";
			this.メッセージ確認.Name = "メッセージ確認";
			this.メッセージ確認.ReadOnly = true;
			this.メッセージ確認.Width = 40;
			// 
			// nameDataGridViewTextBoxColumn
			// 
			this.nameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
			this.nameDataGridViewTextBoxColumn.HeaderText = "Name";
			this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
			this.nameDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// accountBindingSource
			// 
			this.accountBindingSource.DataMember = "Account";
			this.accountBindingSource.DataSource = this.bindingSource;
			// 
			// bindingSource
			// 
			this.bindingSource.DataSource = this.dataSet_Account;
			this.bindingSource.Position = 0;
			// 
			// dataSet_Account
			// 
			this.dataSet_Account.DataSetName = "DataSet_Account";
			this.dataSet_Account.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// panel_Top
			// 
			this.panel_Top.Controls.Add(this.panel_Top_Right);
			this.panel_Top.Controls.Add(this.panel_Top_Left);
			this.panel_Top.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel_Top.Location = new System.Drawing.Point(0, 0);
			this.panel_Top.Name = "panel_Top";
			this.panel_Top.Size = new System.Drawing.Size(403, 33);
			this.panel_Top.TabIndex = 1;
			// 
			// panel_Top_Right
			// 
			this.panel_Top_Right.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel_Top_Right.Location = new System.Drawing.Point(402, 0);
			this.panel_Top_Right.Name = "panel_Top_Right";
			this.panel_Top_Right.Size = new System.Drawing.Size(1, 33);
			this.panel_Top_Right.TabIndex = 3;
			// 
			// panel_Top_Left
			// 
			this.panel_Top_Left.Controls.Add(this.button_End);
			this.panel_Top_Left.Controls.Add(this.button_Version);
			this.panel_Top_Left.Controls.Add(this.button_Mailer);
			this.panel_Top_Left.Controls.Add(this.button_Config);
			this.panel_Top_Left.Controls.Add(this.button_Check);
			this.panel_Top_Left.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel_Top_Left.Location = new System.Drawing.Point(0, 0);
			this.panel_Top_Left.Name = "panel_Top_Left";
			this.panel_Top_Left.Padding = new System.Windows.Forms.Padding(4);
			this.panel_Top_Left.Size = new System.Drawing.Size(402, 33);
			this.panel_Top_Left.TabIndex = 5;
			// 
			// button_End
			// 
			this.button_End.Image = ((System.Drawing.Image)(resources.GetObject("button_End.Image")));
			this.button_End.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.button_End.Location = new System.Drawing.Point(318, 3);
			this.button_End.Name = "button_End";
			this.button_End.Size = new System.Drawing.Size(63, 27);
			this.button_End.TabIndex = 4;
			this.button_End.Text = "終了";
			this.button_End.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.button_End.UseVisualStyleBackColor = true;
			this.button_End.Click += new System.EventHandler(this.button_End_Click);
			// 
			// button_Version
			// 
			this.button_Version.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.button_Version.Location = new System.Drawing.Point(236, 3);
			this.button_Version.Name = "button_Version";
			this.button_Version.Size = new System.Drawing.Size(75, 27);
			this.button_Version.TabIndex = 3;
			this.button_Version.Text = "バージョン";
			this.button_Version.UseVisualStyleBackColor = true;
			this.button_Version.Click += new System.EventHandler(this.button_Version_Click);
			// 
			// button_Mailer
			// 
			this.button_Mailer.Image = global::Galvetix.MailChecker.WinUI.Properties.Resources.IPML;
			this.button_Mailer.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.button_Mailer.Location = new System.Drawing.Point(93, 3);
			this.button_Mailer.Name = "button_Mailer";
			this.button_Mailer.Size = new System.Drawing.Size(72, 27);
			this.button_Mailer.TabIndex = 1;
			this.button_Mailer.Text = "メーラー";
			this.button_Mailer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.button_Mailer.UseVisualStyleBackColor = true;
			this.button_Mailer.Click += new System.EventHandler(this.button_メーラー_Click);
			// 
			// button_Config
			// 
			this.button_Config.Image = global::Galvetix.MailChecker.WinUI.Properties.Resources.repair;
			this.button_Config.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.button_Config.Location = new System.Drawing.Point(171, 3);
			this.button_Config.Name = "button_Config";
			this.button_Config.Size = new System.Drawing.Size(58, 27);
			this.button_Config.TabIndex = 2;
			this.button_Config.Text = "設定";
			this.button_Config.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.button_Config.UseVisualStyleBackColor = true;
			this.button_Config.Click += new System.EventHandler(this.button_Config_Click);
			// 
			// button_Check
			// 
			this.button_Check.Image = global::Galvetix.MailChecker.WinUI.Properties.Resources.MessageQueuing;
			this.button_Check.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.button_Check.Location = new System.Drawing.Point(7, 3);
			this.button_Check.Name = "button_Check";
			this.button_Check.Size = new System.Drawing.Size(80, 27);
			this.button_Check.TabIndex = 0;
			this.button_Check.Text = "新着確認";
			this.button_Check.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.button_Check.UseVisualStyleBackColor = true;
			this.button_Check.Click += new System.EventHandler(this.button_Check_Click);
			// 
			// panel_Right
			// 
			this.panel_Right.Controls.Add(this.groupBox1);
			this.panel_Right.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel_Right.Location = new System.Drawing.Point(303, 33);
			this.panel_Right.Name = "panel_Right";
			this.panel_Right.Size = new System.Drawing.Size(100, 163);
			this.panel_Right.TabIndex = 2;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.button_Add);
			this.groupBox1.Controls.Add(this.button_Del);
			this.groupBox1.Controls.Add(this.button_Up);
			this.groupBox1.Controls.Add(this.button_Copy);
			this.groupBox1.Location = new System.Drawing.Point(6, 6);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(87, 151);
			this.groupBox1.TabIndex = 2;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "アカウント設定";
			// 
			// button_Add
			// 
			this.button_Add.Location = new System.Drawing.Point(6, 18);
			this.button_Add.Name = "button_Add";
			this.button_Add.Size = new System.Drawing.Size(75, 27);
			this.button_Add.TabIndex = 0;
			this.button_Add.Text = "追加";
			this.button_Add.UseVisualStyleBackColor = true;
			this.button_Add.Click += new System.EventHandler(this.button_Add_Click);
			// 
			// button_Del
			// 
			this.button_Del.Location = new System.Drawing.Point(6, 114);
			this.button_Del.Name = "button_Del";
			this.button_Del.Size = new System.Drawing.Size(75, 27);
			this.button_Del.TabIndex = 3;
			this.button_Del.Text = "削除";
			this.button_Del.UseVisualStyleBackColor = true;
			this.button_Del.Click += new System.EventHandler(this.button_Del_Click);
			// 
			// button_Up
			// 
			this.button_Up.Location = new System.Drawing.Point(6, 48);
			this.button_Up.Name = "button_Up";
			this.button_Up.Size = new System.Drawing.Size(75, 27);
			this.button_Up.TabIndex = 1;
			this.button_Up.Text = "変更";
			this.button_Up.UseVisualStyleBackColor = true;
			this.button_Up.Click += new System.EventHandler(this.button_Up_Click);
			// 
			// button_Copy
			// 
			this.button_Copy.Location = new System.Drawing.Point(6, 81);
			this.button_Copy.Name = "button_Copy";
			this.button_Copy.Size = new System.Drawing.Size(75, 27);
			this.button_Copy.TabIndex = 2;
			this.button_Copy.Text = "複製";
			this.button_Copy.UseVisualStyleBackColor = true;
			this.button_Copy.Click += new System.EventHandler(this.button_Copy_Click);
			// 
			// panel_Left
			// 
			this.panel_Left.Controls.Add(this.dataGridView_List);
			this.panel_Left.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel_Left.Location = new System.Drawing.Point(0, 33);
			this.panel_Left.Name = "panel_Left";
			this.panel_Left.Padding = new System.Windows.Forms.Padding(3);
			this.panel_Left.Size = new System.Drawing.Size(303, 163);
			this.panel_Left.TabIndex = 3;
			// 
			// notifyIcon_MailChecker
			// 
			this.notifyIcon_MailChecker.BalloonTipText = "NsMailChecker";
			this.notifyIcon_MailChecker.BalloonTipTitle = "NsMailChecker";
			this.notifyIcon_MailChecker.Visible = true;
			this.notifyIcon_MailChecker.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon_MailChecker_MouseDoubleClick);
			// 
			// backgroundWorker_MailCheck
			// 
			this.backgroundWorker_MailCheck.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_MailCheck_DoWork);
			this.backgroundWorker_MailCheck.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_MailCheck_RunWorkerCompleted);
			// 
			// statusStrip_Status
			// 
			this.statusStrip_Status.AutoSize = false;
			this.statusStrip_Status.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel_Status});
			this.statusStrip_Status.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
			this.statusStrip_Status.Location = new System.Drawing.Point(0, 196);
			this.statusStrip_Status.Name = "statusStrip_Status";
			this.statusStrip_Status.Size = new System.Drawing.Size(403, 20);
			this.statusStrip_Status.TabIndex = 4;
			// 
			// toolStripStatusLabel_Status
			// 
			this.toolStripStatusLabel_Status.Name = "toolStripStatusLabel_Status";
			this.toolStripStatusLabel_Status.Size = new System.Drawing.Size(0, 0);
			// 
			// timer_TaskTrayAnime
			// 
			this.timer_TaskTrayAnime.Interval = 600;
			this.timer_TaskTrayAnime.Tick += new System.EventHandler(this.timer_TaskTrayAnime_Tick);
			// 
			// Form_MailChecker
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(403, 216);
			this.Controls.Add(this.panel_Left);
			this.Controls.Add(this.panel_Right);
			this.Controls.Add(this.panel_Top);
			this.Controls.Add(this.statusStrip_Status);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "Form_MailChecker";
			this.ShowInTaskbar = false;
			this.Text = "NsMailChecker";
			this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
			this.Load += new System.EventHandler(this.Form_MailChecker_Load);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_MailChecker_FormClosed);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_MailChecker_FormClosing);
			this.Resize += new System.EventHandler(this.Form_MailChecker_Resize);
			((System.ComponentModel.ISupportInitialize)(this.dataGridView_List)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.accountBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSet_Account)).EndInit();
			this.panel_Top.ResumeLayout(false);
			this.panel_Top_Left.ResumeLayout(false);
			this.panel_Right.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.panel_Left.ResumeLayout(false);
			this.statusStrip_Status.ResumeLayout(false);
			this.statusStrip_Status.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		public Form_MailChecker() {
			InitializeComponent();

			SystemEvents.SessionEnding += new SessionEndingEventHandler(SystemEvents_SessionEnding);
			rule_Account = new Rule_Account();
			dataSet_Account = rule_Account.DataSet_Account;
			rule_Config = new Rule_Config();
			init_Icon();
			icon_MassageQueuing_Array = new Icon[3] { icon_MassageQueuing_1, icon_MassageQueuing_2, icon_MassageQueuing_3 };
			mailerPath = GetDefaultMailerExePath();
			init_ToolTips();
		}

		private void init_Icon() {
			if (null != icon_Massage) {
				icon_Massage.Dispose();
			}
			if (null != icon_Massages) {
				icon_Massages.Dispose();
			}
			if (null != icon_None) {
				icon_None.Dispose();
			}
			if (null != icon_MassageQueuing) {
				icon_MassageQueuing.Dispose();
			}
			if (null != icon_MassageQueuing_1) {
				icon_MassageQueuing_1.Dispose();
			}
			if (null != icon_MassageQueuing_2) {
				icon_MassageQueuing_2.Dispose();
			}
			if (null != icon_MassageQueuing_3) {
				icon_MassageQueuing_3.Dispose();
			}
			if (null != icon_Err) {
				icon_Err.Dispose();
			}
			if (null != icon_Mail) {
				icon_Mail.Dispose();
			}
			if (null != icon_Mailer) {
				icon_Mailer.Dispose();
			}
			if (null != icon_Config) {
				icon_Config.Dispose();
			}
			icon_Massage = new Icon(myAssembly.GetManifestResourceStream("Galvetix.MailChecker.WinUI.Image.SingleMessage.ico"));
			icon_Massages = new Icon(myAssembly.GetManifestResourceStream("Galvetix.MailChecker.WinUI.Image.Messages.ico"));
			icon_None = new Icon(myAssembly.GetManifestResourceStream("Galvetix.MailChecker.WinUI.Image.None.ico"));
			icon_MassageQueuing = new Icon(myAssembly.GetManifestResourceStream("Galvetix.MailChecker.WinUI.Image.MessageQueuing.ico"));
			icon_MassageQueuing_1 = new Icon(myAssembly.GetManifestResourceStream("Galvetix.MailChecker.WinUI.Image.MessageQueuing_1.ico"));
			icon_MassageQueuing_2 = new Icon(myAssembly.GetManifestResourceStream("Galvetix.MailChecker.WinUI.Image.MessageQueuing_2.ico"));
			icon_MassageQueuing_3 = new Icon(myAssembly.GetManifestResourceStream("Galvetix.MailChecker.WinUI.Image.MessageQueuing_3.ico"));
			icon_Err = new Icon(myAssembly.GetManifestResourceStream("Galvetix.MailChecker.WinUI.Image.eventlogError.ico"));
			icon_Mail = new Icon(myAssembly.GetManifestResourceStream("Galvetix.MailChecker.WinUI.Image.Mail.ico"));
			icon_Mailer = new Icon(myAssembly.GetManifestResourceStream("Galvetix.MailChecker.WinUI.Image.IPML.ICO"));
			icon_Config = new Icon(myAssembly.GetManifestResourceStream("Galvetix.MailChecker.WinUI.Image.repair.ico"));
		}

		private void Form_MailChecker_Load(object sender, EventArgs e) {

			this.SuspendLayout();

			this.ShowInTaskbar = true;
			this.Visible = false;

			setBindings();

			init_ContextMenuStrip();
			thisIconChenge();

			Display_RunMode();
			init_MailCheckTimer();

			this.ResumeLayout(false);

			run_MailCheck();

		}

		private void init_MailCheckTimer() {
			timer_MailCheck.Interval = rule_Config.DataSet_ConfigRow.Interval * 1000 * 60;
			timer_MailCheck.Tick -= timer_MailCheck_Tick;
			timer_MailCheck.Tick += timer_MailCheck_Tick;
			timer_MailCheck.Enabled = true;
		}

		private void timer_MailCheck_Tick(object sender, EventArgs e) {
			run_MailCheck();
		}

		private void init_ContextMenuStrip() {
			this.cntmenu = new System.Windows.Forms.ContextMenuStrip();
			this.toolStripMenuItem_Close = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem_Config = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem_Resize = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem_Mailer = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem_Check = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem_Version = new System.Windows.Forms.ToolStripMenuItem();
			// 
			// toolStripMenuItem_Close
			// 
			this.toolStripMenuItem_Close.Text = "&終了";
			this.toolStripMenuItem_Close.Click += delegate { 
				this.notifyIcon_MailChecker.Visible = false;
				Application.Exit();
				this.Dispose();
			};
			// 
			// toolStripMenuItem_Config
			// 
			this.toolStripMenuItem_Config.Text = "&設定";
			this.toolStripMenuItem_Config.Image = this.icon_Config.ToBitmap();
			this.toolStripMenuItem_Config.Click += delegate { 
				Display_DisabledMode();
				Disp_Config();
			};
			// 
			// toolStripMenuItem_Version
			// 
			this.toolStripMenuItem_Version.Text = "&バージョン";
			this.toolStripMenuItem_Version.Click += delegate { 
				Display_DisabledMode();
				Disp_Version();
			};
			// 
			// toolStripMenuItem_Resize
			// 
			this.toolStripMenuItem_Resize.Text = "&元に戻す";
			this.toolStripMenuItem_Resize.Click += delegate { thisWindowNormal(); };
			// 
			// toolStripMenuItem_Mailer
			// 
			this.toolStripMenuItem_Mailer.Text = "&メーラー";
			this.toolStripMenuItem_Mailer.Click += delegate { run_Mailer(); };
			// 
			// toolStripMenuItem_Check
			// 
			this.toolStripMenuItem_Check.Text = "&新着確認";
			this.toolStripMenuItem_Check.Image = this.icon_MassageQueuing.ToBitmap();
			this.toolStripMenuItem_Check.Click += delegate { run_MailCheck(); };
			// 
			// cntmenu
			// 
			this.cntmenu.Items.Add(toolStripMenuItem_Mailer);
			this.cntmenu.Items.Add(toolStripMenuItem_Check);
			this.cntmenu.Items.Add(toolStripMenuItem_Config);
			this.cntmenu.Items.Add(this.toolStripMenuItem_Resize);
			this.cntmenu.Items.Add(this.toolStripMenuItem_Version);
			this.cntmenu.Items.Add(this.toolStripMenuItem_Close);
			this.notifyIcon_MailChecker.ContextMenuStrip = cntmenu;
		}

		private void button_Config_Click(object sender, EventArgs e) {
			Disp_Config();
		}

		private void button_Version_Click(object sender, EventArgs e) {
			Disp_Version();
		}

		private void Disp_Config() {
			formConfig = new Form_Config(rule_Config.DataSet_ConfigRow);
			formConfig.EventConfigCommit += new Form_Config.EventConfigCommitEventHandler(formConfig_EventConfigCommit);
			formConfig.FormClosed += delegate {
				Display_RunMode();
				formConfig.Dispose();
			};
			formConfig.ShowDialog();
		}

		private void Disp_Version() {
			formVersion = new Form_Version();
			formVersion.FormClosed += delegate {
				Display_RunMode();
				formVersion.Dispose();
			};
			formVersion.ShowDialog();
		}

		private Form_Version formVersion;

		private void formConfig_EventConfigCommit(object sender, DataSet_Config.ConfigRow dr) {
			try {
				rule_Config.Save();
			}
			catch (Exception ex) {
				MessageBox.Show(ex.Message);
			}
			finally {
				init_MailCheckTimer();
			}
		}

		private void button_Add_Click(object sender, EventArgs e) {
			DataSet_Account.AccountRow dr = dataSet_Account.Account.NewAccountRow();
			this.formAccount = new Form_Account(Form_Account.Enum_EditType.Add, dr);
			this.formAccount.EventAccountCommit += new Form_Account.EventAccountCommitEventHandler(formAccount_EventAccountCommit);
			this.formAccount.ShowDialog();
			this.formAccount.Dispose();
		}

		private void button_Up_Click(object sender, EventArgs e) {
			try {
				DataSet_Account.AccountRow dr = null;

				dr = (DataSet_Account.AccountRow)((DataRowView)bindingSource.Current).Row;

				if (null != dr) {
					this.formAccount = new Form_Account(Form_Account.Enum_EditType.Mod, dr);
					this.formAccount.EventAccountCommit += new Form_Account.EventAccountCommitEventHandler(formAccount_EventAccountCommit);
					this.formAccount.ShowDialog();
					this.formAccount.Dispose();
				}
			}
			catch {}
		}

		private void button_Copy_Click(object sender, EventArgs e) {
			try {
				DataSet_Account.AccountRow OriginalRow = null;
				DataSet_Account.AccountRow NewRow = null;

				OriginalRow = (DataSet_Account.AccountRow)((DataRowView)bindingSource.Current).Row;

				NewRow = dataSet_Account.Account.NewAccountRow();
				NewRow.Name = OriginalRow.Name;
				NewRow.PortNo = OriginalRow.PortNo;
				NewRow.MailAddress = OriginalRow.MailAddress;
				NewRow.LogonUser = OriginalRow.LogonUser;
				NewRow.LogonPass = OriginalRow.LogonPass;
				NewRow.SSL = OriginalRow.SSL;
				NewRow.SPA = OriginalRow.SPA;
				NewRow.Server = OriginalRow.Server;

				if (null != NewRow) {
					this.formAccount = new Form_Account(Form_Account.Enum_EditType.Add, NewRow);
					this.formAccount.EventAccountCommit += new Form_Account.EventAccountCommitEventHandler(formAccount_EventAccountCommit);
					this.formAccount.ShowDialog();
					this.formAccount.Dispose();
				}
			}
			catch {}
		}

		private void button_Del_Click(object sender, EventArgs e) {
			try {
				if (null != dataGridView_List.CurrentRow) {

					DialogResult result = MessageBox.Show("選択されているアカウント情報を削除してもよろしいですか？", "確認メッセージ", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
					if (result == DialogResult.OK) {

						bindingSource.RemoveCurrent();
						if (!rule_Account.Save(dataSet_Account)) {
							MessageBox.Show("アカウント情報を保存できませんでした。");
						}
						setBindings();

						Display_RunMode();
					}
				}
			}
			catch {}
		}

		private void formAccount_EventAccountCommit(object sender, DataSet_Account.AccountRow dr, Form_Account.Enum_EditType editType) {
			try {
				switch (editType) {
					case Form_Account.Enum_EditType.Add:
						dataSet_Account.Account.AddAccountRow(dr);
						break;
					case Form_Account.Enum_EditType.Mod:
						break;
					default:
						break;
				}
				if (!rule_Account.Save(dataSet_Account)) {
					MessageBox.Show("アカウント情報を保存できませんでした。");
				}
				setBindings();
			}
			catch (Exception ex) {
				MessageBox.Show(ex.Message);
			}
			finally {
				Display_RunMode();
			}
		}

		private void setBindings() {

			this.SuspendLayout();

			int rowIdx = 0;

			MessageAccountCount = 0;
			MessageAccountCountNew = 0;
			MessageCount = 0;
			MessageCountNew = 0;
			IsMessageAccountErr = false;

			try {
				メッセージ確認.DefaultCellStyle.NullValue = icon_None.ToBitmap();
			}
			catch {
				init_Icon();
				メッセージ確認.DefaultCellStyle.NullValue = icon_None.ToBitmap();
			}

			dataGridView_List.DataBindings.Clear();
			bindingSource.DataSource = dataSet_Account.Account;
			dataGridView_List.DataSource = bindingSource;

			foreach (DataRowView rowTmp in bindingSource) {

				DataSet_Account.AccountRow rowAccount = (DataSet_Account.AccountRow)rowTmp.Row;

				if (3 < dataGridView_List[0, rowIdx].ToolTipText.Length && dataGridView_List[0, rowIdx].ToolTipText.Substring(0, 3) == "エラー") {
					IsMessageAccountErr = true;
				}
				else {
					if (1 == rowAccount.MailCount) {
						dataGridView_List[0, rowIdx].Value = icon_Massage.ToBitmap();
						MessageAccountCount += 1;
						MessageCount += rowAccount.MailCount;
					}
					else if (1 < rowAccount.MailCount) {
						dataGridView_List[0, rowIdx].Value = icon_Massages.ToBitmap();
						MessageAccountCount += 1;
						MessageCount += rowAccount.MailCount;
					}
					else {
						dataGridView_List[0, rowIdx].Value = icon_None.ToBitmap();
					}
					if (rowAccount.IsMessage) {
						MessageAccountCountNew += 1;
						MessageCountNew += rowAccount.MailCountNew;
					}
				}
				rowIdx += 1;
			}

			this.ResumeLayout(false);

		}

		private void show_Sound() {
			if (rule_Config.DataSet_ConfigRow.IsSound) {
				try {
					System.Media.SoundPlayer s = new System.Media.SoundPlayer(rule_Config.DataSet_ConfigRow.SoundPath);
					s.PlaySync();
					s.Dispose();
				}
				catch {}
			}
		}

		private void thisIconChenge() {
			string toolTipText = "";

			timer_TaskTrayAnime.Enabled = false;

			toolTipText = "　 " + MessageAccountCountNew.ToString("##,##0") + "アカウント - " + MessageCountNew.ToString("##,##0") + "新着メッセージ" +
						Environment.NewLine + "計 " + MessageAccountCount.ToString("##,##0") + "アカウント - " + MessageCount.ToString("##,##0") + "新着メッセージ";

			if (0 < MessageAccountCountNew) {

				toolStripStatusLabel_Status.Text = MessageCountNew.ToString("##,##0件") + "の新着メッセージ　";

				notifyIcon_MailChecker.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
				notifyIcon_MailChecker.BalloonTipTitle = appSettings.ApplicationID + " メッセージ";
				notifyIcon_MailChecker.BalloonTipText = toolTipText;
				if (rule_Config.DataSet_ConfigRow.IsBalloon) {
					notifyIcon_MailChecker.BalloonTipClicked -= notifyIcon_MailChecker_BalloonTipClicked;
					notifyIcon_MailChecker.BalloonTipClicked += notifyIcon_MailChecker_BalloonTipClicked;
					notifyIcon_MailChecker.ShowBalloonTip(60000);
				}
				show_Sound();
			}
			else if (IsMessageAccountErr) {
				toolStripStatusLabel_Status.Text = "";
			}
			else {
				toolStripStatusLabel_Status.Text = "";
			}

			if (MessageCount == 1) {

				toolStripStatusLabel_Status.Text += "計" + MessageCount.ToString("##,##0件");
				this.Icon = icon_Massage;

			}
			else if (MessageCount > 1) {

				toolStripStatusLabel_Status.Text += "計" + MessageCount.ToString("##,##0件");
				this.Icon = icon_Massages;

			}
			else {
				this.Icon = icon_Mail;
			}

			toolStripStatusLabel_Status.Text += "　前回 " + DateTime.Now.ToString();

			this.notifyIcon_MailChecker.Text = appSettings.ApplicationID + Environment.NewLine + toolTipText;
			this.notifyIcon_MailChecker.Icon = this.Icon;
		}

		private void notifyIcon_MailChecker_BalloonTipClicked(object sender, EventArgs e) {
			run_Mailer();
		}

		public static string SubString(string str, int byteLen, int padType) {
			System.Text.Encoding encoding =
				System.Text.Encoding.GetEncoding("Shift_JIS");

			int chrBLen = 0; //文字のバイト数
			int strBLen = 0; //文字列のバイト数
			int strLen = 0; //文字列の文字数
			int padCntLen, padCntRight, padCntLeft = 0;
			string blank = "";

			string returnValue;
			foreach (char c in str) {
				//文字のバイト数を得る
				chrBLen = encoding.GetByteCount(Convert.ToString(c));

				//文字列全体のバイト数を得る
				if (strBLen + chrBLen > byteLen) {
					break;
				}
				strBLen += chrBLen;

				//文字列全体の文字数を得る
				strLen++;
			}
			returnValue = str.Substring(0, strLen);

			padCntLen = byteLen - strBLen;

			if (padType == 0) { //0:右補正
				returnValue = returnValue + blank.PadRight(padCntLen, ' ');

			}
			else if (padType == 1) { //1:左補正
				returnValue = blank.PadRight(padCntLen, ' ') + returnValue;
			}
			else { //左右補正

				padCntLeft = padCntLen / 2;
				padCntRight = padCntLen / 2;

				if (padCntLen != padCntLeft + padCntRight) {
					padCntRight += 1;
				}

				returnValue = blank.PadRight(padCntLeft, ' ') + returnValue + blank.PadRight(padCntRight, ' ');
			}

			return returnValue;

		}

		private void Display_RunMode() {

			button_Mailer.Enabled = true;
			button_Check.Enabled = true;
			button_Config.Enabled = true;
			button_Version.Enabled = true;
			button_End.Enabled = true;

			if (dataSet_Account.Account.Count < MAX_ACCOUNT_COUNT) {
				button_Add.Enabled = true;
				button_Copy.Enabled = true;
			}
			else {
				button_Add.Enabled = false;
				button_Copy.Enabled = false;
			}
			if (0 < dataSet_Account.Account.Count) {
				button_Up.Enabled = true;
				button_Del.Enabled = true;
			}
			else {
				button_Up.Enabled = false;
				button_Del.Enabled = false;
				button_Copy.Enabled = false;
			}

			toolStripMenuItem_Check.Enabled = true;
			toolStripMenuItem_Mailer.Enabled = true;
			toolStripMenuItem_Config.Enabled = true;
			toolStripMenuItem_Version.Enabled = true;
		}

		private void Display_DisabledMode() {

			button_Mailer.Enabled = false;
			button_Check.Enabled = false;
			button_Add.Enabled = false;
			button_Up.Enabled = false;
			button_Del.Enabled = false;
			button_Copy.Enabled = false;
			button_Config.Enabled = false;
			button_Version.Enabled = false;

			toolStripMenuItem_Check.Enabled = false;
			toolStripMenuItem_Mailer.Enabled = false;
			toolStripMenuItem_Config.Enabled = false;
			toolStripMenuItem_Version.Enabled = false;

		}

		private void init_ToolTips() {
			ToolTip tlTip1 = new ToolTip(); //四角で囲われたツールチップを表示する
			ToolTip tlTip2 = new ToolTip();
			ToolTip tlTip3 = new ToolTip();
			ToolTip tlTip4 = new ToolTip();
			ToolTip tlTip5 = new ToolTip();
			ToolTip tlTip6 = new ToolTip();
			ToolTip tlTip7 = new ToolTip();

			tlTip1.ToolTipIcon = ToolTipIcon.Info;

			tlTip1.ToolTipTitle = "追加ボタン";
			tlTip1.SetToolTip(this.button_Add, "アカウントを追加します" + Environment.NewLine + "アカウント登録可能件数は" + MAX_ACCOUNT_COUNT + "件までです");
			tlTip2.ToolTipIcon = ToolTipIcon.Info;

			tlTip2.ToolTipTitle = "変更ボタン";
			tlTip2.SetToolTip(this.button_Up, "アカウント情報を変更します");
			tlTip3.ToolTipIcon = ToolTipIcon.Info;

			tlTip3.ToolTipTitle = "複製ボタン";
			tlTip3.SetToolTip(this.button_Copy, "選択しているアカウント情報を複製します");

			tlTip4.ToolTipIcon = ToolTipIcon.Info;

			tlTip4.ToolTipTitle = "削除ボタン";
			tlTip4.SetToolTip(this.button_Del, "選択しているアカウント情報を削除します");
			tlTip5.ToolTipIcon = ToolTipIcon.Info;

			tlTip5.ToolTipTitle = "メーラーボタン";
			tlTip5.SetToolTip(this.button_Mailer, "Windowsに設定されている通常起動するメーラーを起動します");

			tlTip6.ToolTipIcon = ToolTipIcon.Info;

			tlTip6.ToolTipTitle = "新着確認ボタン";
			tlTip6.SetToolTip(this.button_Check, "新着確認を行います");

			tlTip7.ToolTipIcon = ToolTipIcon.Info;

			tlTip7.ToolTipTitle = "設定ボタン";
			tlTip7.SetToolTip(this.button_Config, "設定を行います");

		}

		private void button_Check_Click(object sender, EventArgs e) {
			run_MailCheck();
		}

		private void button_End_Click(object sender, EventArgs e) {
			Application.Exit();
			this.Dispose();
		}

		private void run_MailCheck() {

			if (0 < dataSet_Account.Account.Count) {

				timer_MailCheck.Enabled = false;
				Display_DisabledMode();

				toolStripStatusLabel_Status.Text = "新着確認中...";
				notifyIcon_MailChecker.Text = appSettings.ApplicationID + Environment.NewLine + "新着確認中...";

				if (rule_Config.DataSet_ConfigRow.IsAnimation) {
					timer_TaskTrayAnime.Enabled = true;
					Application.DoEvents();
				}
				try {
					backgroundWorker_MailCheck = new System.ComponentModel.BackgroundWorker();
					backgroundWorker_MailCheck.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_MailCheck_DoWork);
					backgroundWorker_MailCheck.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_MailCheck_RunWorkerCompleted);

					backgroundWorker_MailCheck.RunWorkerAsync(MAX_ACCOUNT_COUNT);
				}
				catch {
					backgroundWorker_MailCheck.Dispose();
				}
			}
		}

		private void backgroundWorker_MailCheck_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e) {

			foreach (DataSet_Account.AccountRow rowAccount in dataSet_Account.Account) {

				using (Rule_Mail MailCheck = new Rule_Mail(rowAccount)) {

					//画面の更新は UI スレッドで行う
					MailCheck.EventMailCheckStart += delegate(object s, DataSet_Account.AccountRow dr) { this.Invoke(new Rule_Mail.EventMailCheckStartEventHandler(mail_EventMailCheckStart), s, dr); };
					MailCheck.EventMailCheckEnd += delegate(object s, DataSet_Account.AccountRow dr) { this.Invoke(new Rule_Mail.EventMailCheckEndEventHandler(mail_EventMailCheckEnd), s, dr); };
					MailCheck.EventMailCheckErr += delegate(object s, DataSet_Account.AccountRow dr, string msg) { this.Invoke(new Rule_Mail.EventMailCheckErrEventHandler(mail_EventMailCheckErr), s, dr, msg); };

					//失敗した場合は再度チェック
					if (!MailCheck.MailCheck()) {
						MailCheck.MailCheck();
					}

					this.Invoke(new MethodInvoker(Application.DoEvents));

				}
			}
		}

		private void backgroundWorker_MailCheck_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e) {

			setBindings();
			thisIconChenge();

			timer_MailCheck.Enabled = true;

			Display_RunMode();

			backgroundWorker_MailCheck.Dispose();
		}

		private void mail_EventMailCheckStart(object sender, DataSet_Account.AccountRow dr) {

			int rowIdx = 0;
			foreach (DataRowView rowTmp in bindingSource) {
				if (rowTmp.Row.Equals(dr)) {
					dataGridView_List[0, rowIdx].Value = this.icon_MassageQueuing.ToBitmap();
					dataGridView_List[0, rowIdx].ToolTipText = "新着確認中...";
					Application.DoEvents();
					break;
				}
				rowIdx += 1;
			}
		}

		private void mail_EventMailCheckEnd(object sender, DataSet_Account.AccountRow dr) {
			setBindings();
		}

		private void mail_EventMailCheckErr(object sender, DataSet_Account.AccountRow dr, String msg) {

			int rowIdx = 0;
			foreach (DataRowView rowTmp in bindingSource) {
				if (rowTmp.Row.Equals(dr)) {
					dataGridView_List[0, rowIdx].Value = this.icon_Err.ToBitmap();
					dataGridView_List[0, rowIdx].ToolTipText = "エラー：" + msg;
					Application.DoEvents();
					break;
				}
				rowIdx += 1;
			}
		}

		private void Form_MailChecker_Resize(object sender, EventArgs e) {
			if (this.WindowState == System.Windows.Forms.FormWindowState.Minimized) {
				this.Visible = false;
				notifyIcon_MailChecker.Visible = true;
			}
		}

		private void notifyIcon_MailChecker_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e) {
			thisWindowNormal();
		}

		private void thisWindowNormal() {
			this.Visible = true;
			this.WindowState = System.Windows.Forms.FormWindowState.Normal;
			this.Activate();
			notifyIcon_MailChecker.Visible = false;
		}

		private void Form_MailChecker_FormClosing(object sender, FormClosingEventArgs e) {
			e.Cancel = true;
			this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
		}

		private void Form_MailChecker_FormClosed(object sender, FormClosedEventArgs e) {
			SystemEvents.SessionEnding -= new SessionEndingEventHandler(SystemEvents_SessionEnding);
		}

		private void SystemEvents_SessionEnding(object sender, SessionEndingEventArgs e) {
			this.Visible = true;
			Application.Exit();
			this.Dispose();
		}

		private void timer_TaskTrayAnime_Tick(object sender, EventArgs e) {

			if (taskTrayAnimeIdx > 2) {
				taskTrayAnimeIdx = 0;
			}
			this.Icon = icon_MassageQueuing_Array[taskTrayAnimeIdx];
			notifyIcon_MailChecker.Icon = this.Icon;
			taskTrayAnimeIdx += 1;
		}

		private void button_メーラー_Click(object sender, EventArgs e) {
			run_Mailer();
		}

		private void run_Mailer() {
			try {
				foreach (DataSet_Account.AccountRow Account in dataSet_Account.Account) {
					Account.MailCount = 0;
					Account.IsMessage = false;
				}
				MessageAccountCount = 0;
				MessageAccountCountNew = 0;
				MessageCount = 0;
				MessageCountNew = 0;
				IsMessageAccountErr = false;
				setBindings();
				thisIconChenge();

				string path; // 起動するアプリケーションのパス
				string option = "";
				if (!rule_Config.DataSet_ConfigRow.IsMailerPathNull()) {
					path = rule_Config.DataSet_ConfigRow.MailerPath;
				}
				else {
					path = "";
				}

				if (!rule_Config.DataSet_ConfigRow.IsMailerOptionNull()) {
					option = rule_Config.DataSet_ConfigRow.MailerOption;
				}
				else {
					option = "";
				}

				if (path == "") {
					path = GetDefaultMailerExePath();
					if (System.IO.Path.GetFileName(path).ToLower() == "outlook.exe") {
						option = "/recycle";
					}
				}
				System.Diagnostics.Process.Start(path, option);

			}
			catch { }
		}

		/// <summary>
		/// インターネット アプリケーション パスの取得
		/// </summary>
		private string GetDefaultBrowserExePath() {
			return _GetDefaultExePath(@"http\shell\open\command");
		}

		/// <summary>
		/// 既定のメール・アプリケーション パスを取得
		/// </summary>
		/// <returns>
		/// 既定のアプリケーション パスを含む文字列。
		/// 取得できなかった場合は、空の文字列。
		/// </returns>
		private string GetDefaultMailerExePath() {
			return _GetDefaultExePath(@"mailto\shell\open\command");
		}
		/// <summary>
		/// インターネット コマンド パスを取得
		/// </summary>
		/// <param name="keyPath"></param>
		/// <returns></returns>
		private static string _GetDefaultExePath(string keyPath) {
			
			string result = "";
			
			//コマンドのパスを保存しているレジストリのキー
			using (RegistryKey regKey = Registry.ClassesRoot.OpenSubKey(keyPath))
			if (regKey != null) {

				//コマンド文字列を取得し、前後の空白を除去する
				String command = (string)regKey.GetValue("");
				if (command == null) {
					return result;
				}
				command = command.Trim();
				if (command.Length == 0) {
					return result;
				}

				//文字列の最初が「"」ならば、「"」で囲まれた部分を返す
				//そうでなければ、空白で区切られた最初の部分を返す
				if (command[0] == '"') {
					int pos = command.IndexOf('"', 1);
					if (pos != -1) {
						result = command.Substring(1, pos - 1);
					}
				}
				else {
                    int pos = command.IndexOf(' ');
                    if (pos != -1) {
                        result = command.Substring(0, pos);
                    }
                    else {
                        result = command;
                    }
				}
			}

			return result;
		}
	}
}
