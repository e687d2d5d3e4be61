/*
 * Dialog that edits one module's server, database, user and password in FrmMdiMain.ini under the
 * section named by DbType. Load reads DbType for the title and all four reads, so it must be set
 * before the form is shown.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace GarbeLia.MDIFrom
{
	public class FrmDataBaseIni : Form
	{
		private IContainer components;

		private Label lblServer;

		private TextBox txtServer;

		private Label lblDataBase;

		private TextBox txtDataBase;

		private Label lblUser;

		private TextBox txtUser;

		private Label lblPwd;

		private TextBox txtPwd;

		private Button btnSave;

		/// <summary>
		/// 模块编号，设置保存在INI的同名节中
		/// </summary>
		public string DbType { get; set; }

		public FrmDataBaseIni()
		{
			this.InitializeComponent();
		}

		private void FrmDataBaseIni_Load(object sender, EventArgs e)
		{
			this.Text = DbType + "数据库设置";
			txtServer.Text = FrmMdiMain.ini.ReadValue(DbType, "服务器", "");
			txtDataBase.Text = FrmMdiMain.ini.ReadValue(DbType, "数据库", "");
			txtUser.Text = FrmMdiMain.ini.ReadValue(DbType, "用户名", "");
			txtPwd.Text = FrmMdiMain.ini.ReadValue(DbType, "密码", "");
		}

		/// <summary>
		/// 保存数据库设置
		/// </summary>
		private void btnSave_Click(object sender, EventArgs e)
		{
			// Only the server is required; a blank one stops before any write, so the stored
			// section stays untouched.
			if (string.IsNullOrWhiteSpace(txtServer.Text))
			{
				MessageBox.Show("服务器不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			FrmMdiMain.ini.WriteValue(DbType, "服务器", txtServer.Text.Trim());
			FrmMdiMain.ini.WriteValue(DbType, "数据库", txtDataBase.Text.Trim());
			FrmMdiMain.ini.WriteValue(DbType, "用户名", txtUser.Text.Trim());
			// The password alone is written untrimmed, so leading or trailing spaces in it are
			// kept.
			FrmMdiMain.ini.WriteValue(DbType, "密码", txtPwd.Text);
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.lblServer = new System.Windows.Forms.Label();
			this.txtServer = new System.Windows.Forms.TextBox();
			this.lblDataBase = new System.Windows.Forms.Label();
			this.txtDataBase = new System.Windows.Forms.TextBox();
			this.lblUser = new System.Windows.Forms.Label();
			this.txtUser = new System.Windows.Forms.TextBox();
			this.lblPwd = new System.Windows.Forms.Label();
			this.txtPwd = new System.Windows.Forms.TextBox();
			this.btnSave = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.lblServer.AutoSize = true;
			this.lblServer.Location = new System.Drawing.Point(20, 23);
			this.lblServer.Name = "lblServer";
			this.lblServer.Text = "服务器：";
			this.txtServer.Location = new System.Drawing.Point(100, 20);
			this.txtServer.Name = "txtServer";
			this.txtServer.Size = new System.Drawing.Size(180, 21);
			this.txtServer.TabIndex = 0;
			this.lblDataBase.AutoSize = true;
			this.lblDataBase.Location = new System.Drawing.Point(20, 53);
			this.lblDataBase.Name = "lblDataBase";
			this.lblDataBase.Text = "数据库：";
			this.txtDataBase.Location = new System.Drawing.Point(100, 50);
			this.txtDataBase.Name = "txtDataBase";
			this.txtDataBase.Size = new System.Drawing.Size(180, 21);
			this.txtDataBase.TabIndex = 1;
			this.lblUser.AutoSize = true;
			this.lblUser.Location = new System.Drawing.Point(20, 83);
			this.lblUser.Name = "lblUser";
			this.lblUser.Text = "用户名：";
			this.txtUser.Location = new System.Drawing.Point(100, 80);
			this.txtUser.Name = "txtUser";
			this.txtUser.Size = new System.Drawing.Size(180, 21);
			this.txtUser.TabIndex = 2;
			this.lblPwd.AutoSize = true;
			this.lblPwd.Location = new System.Drawing.Point(20, 113);
			this.lblPwd.Name = "lblPwd";
			this.lblPwd.Text = "密码：";
			this.txtPwd.Location = new System.Drawing.Point(100, 110);
			this.txtPwd.Name = "txtPwd";
			this.txtPwd.PasswordChar = '*';
			this.txtPwd.Size = new System.Drawing.Size(180, 21);
			this.txtPwd.TabIndex = 3;
			this.btnSave.Location = new System.Drawing.Point(100, 145);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(75, 25);
			this.btnSave.TabIndex = 4;
			this.btnSave.Text = "保存";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(310, 190);
			this.Controls.Add(this.lblServer);
			this.Controls.Add(this.txtServer);
			this.Controls.Add(this.lblDataBase);
			this.Controls.Add(this.txtDataBase);
			this.Controls.Add(this.lblUser);
			this.Controls.Add(this.txtUser);
			this.Controls.Add(this.lblPwd);
			this.Controls.Add(this.txtPwd);
			this.Controls.Add(this.btnSave);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmDataBaseIni";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "数据库设置";
			this.Load += new System.EventHandler(this.FrmDataBaseIni_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
