/*
 * Dialog for the service port and the auto-run flag, kept in the "系统设置" section through
 * FrmMdiMain.ini. When nothing is stored, the port shows 6000 and auto-run is off, and only a
 * stored "1" turns auto-run on.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace GarbeLia.MDIFrom
{
	public class FrmSysSet : Form
	{
		private IContainer components;

		private Label lblPort;

		private TextBox txtPort;

		private CheckBox chkAutoRun;

		private Button btnSave;

		public FrmSysSet()
		{
			this.InitializeComponent();
		}

		private void FrmSysSet_Load(object sender, EventArgs e)
		{
			txtPort.Text = FrmMdiMain.ini.ReadValue("系统设置", "端口", "6000");
			chkAutoRun.Checked = FrmMdiMain.ini.ReadValue("系统设置", "自动运行", "0") == "1";
		}

		/// <summary>
		/// 保存端口和自动运行
		/// </summary>
		private void btnSave_Click(object sender, EventArgs e)
		{
			// Any int passes, including 0 or negatives, and the parsed value is written back, so "
			// 060" is saved as "60".
			if (!int.TryParse(txtPort.Text.Trim(), out int port))
			{
				MessageBox.Show("端口必须为数字！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			FrmMdiMain.ini.WriteValue("系统设置", "端口", port.ToString());
			FrmMdiMain.ini.WriteValue("系统设置", "自动运行", chkAutoRun.Checked ? "1" : "0");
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
			this.lblPort = new System.Windows.Forms.Label();
			this.txtPort = new System.Windows.Forms.TextBox();
			this.chkAutoRun = new System.Windows.Forms.CheckBox();
			this.btnSave = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.lblPort.AutoSize = true;
			this.lblPort.Location = new System.Drawing.Point(20, 23);
			this.lblPort.Name = "lblPort";
			this.lblPort.Text = "服务端口：";
			this.txtPort.Location = new System.Drawing.Point(100, 20);
			this.txtPort.Name = "txtPort";
			this.txtPort.Size = new System.Drawing.Size(120, 21);
			this.txtPort.TabIndex = 0;
			this.chkAutoRun.AutoSize = true;
			this.chkAutoRun.Location = new System.Drawing.Point(100, 55);
			this.chkAutoRun.Name = "chkAutoRun";
			this.chkAutoRun.TabIndex = 1;
			this.chkAutoRun.Text = "自动运行";
			this.btnSave.Location = new System.Drawing.Point(100, 90);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(75, 25);
			this.btnSave.TabIndex = 2;
			this.btnSave.Text = "保存";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(260, 135);
			this.Controls.Add(this.lblPort);
			this.Controls.Add(this.txtPort);
			this.Controls.Add(this.chkAutoRun);
			this.Controls.Add(this.btnSave);
			this.Name = "FrmSysSet";
			this.Text = "服务端口设置";
			this.Load += new System.EventHandler(this.FrmSysSet_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
