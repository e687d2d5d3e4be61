/*
 * Registration dialog that takes the unit name and a choice between network and file registration,
 * stores both in the shared FrmMdiMain.rsInfo, and then either sends the request through
 * FrmMdiMain.SendReg or calls FrmMdiMain.GetRegFile. Every path ends with FrmMdiMain.CreateDesFile
 * on regName.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using RegServerControl;

namespace GarbeLia.MDIFrom
{
	public class FrmReg : Form
	{
		private IContainer components;

		private Label lblDwmch;

		private TextBox txtDwmch;

		private RadioButton rbWeb;

		private RadioButton rbFile;

		private Button btnReg;

		public FrmReg()
		{
			this.InitializeComponent();
		}

		private void FrmReg_Load(object sender, EventArgs e)
		{
			txtDwmch.Text = FrmMdiMain.rsInfo?.In_dwmch;
			// IsWeb 1 means file registration; anything else, including a null rsInfo, selects
			// network.
			rbFile.Checked = FrmMdiMain.rsInfo?.IsWeb == 1;
			rbWeb.Checked = !rbFile.Checked;
		}

		/// <summary>
		/// 注册：网络注册发送注册请求，文件注册生成注册文件
		/// </summary>
		private void btnReg_Click(object sender, EventArgs e)
		{
			string name = txtDwmch.Text.Trim();
			if (name == "")
			{
				MessageBox.Show("单位名称不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			int isWeb = rbWeb.Checked ? 0 : 1;
			// rsInfo is updated before any request, so name and mode remain even when the request
			// then times out or is refused.
			FrmMdiMain.rsInfo.In_dwmch = name;
			FrmMdiMain.rsInfo.IsWeb = isWeb;
			if (isWeb == 0)
			{
				FrmMdiMain.rsInfo.RegType = "Reg";
				RegStrInfo gInfo = FrmMdiMain.SendReg(FrmMdiMain.rsInfo);
				if (gInfo == null)
				{
					MessageBox.Show("请求注册，网络链接超时，请重试！");
				}
				else if (gInfo.RetType == "Success")
				{
					gInfo.In_dwmch = name;
					gInfo.IsWeb = isWeb;
					gInfo.In_mid = FrmMdiMain.sysID;
					// On success, the reply replaces rsInfo once the name, mode and
					// FrmMdiMain.sysID are copied into it.
					FrmMdiMain.rsInfo = gInfo;
				}
				else
				{
					MessageBox.Show(gInfo.Out_Msg);
				}
			}
			else
			{
				FrmMdiMain.GetRegFile();
			}
			// Reached on every path, including a timeout or a refusal, before the dialog closes
			// with OK.
			FrmMdiMain.CreateDesFile(FrmMdiMain.regName);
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
			this.lblDwmch = new System.Windows.Forms.Label();
			this.txtDwmch = new System.Windows.Forms.TextBox();
			this.rbWeb = new System.Windows.Forms.RadioButton();
			this.rbFile = new System.Windows.Forms.RadioButton();
			this.btnReg = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.lblDwmch.AutoSize = true;
			this.lblDwmch.Location = new System.Drawing.Point(20, 23);
			this.lblDwmch.Name = "lblDwmch";
			this.lblDwmch.Text = "单位名称：";
			this.txtDwmch.Location = new System.Drawing.Point(100, 20);
			this.txtDwmch.Name = "txtDwmch";
			this.txtDwmch.Size = new System.Drawing.Size(220, 21);
			this.txtDwmch.TabIndex = 0;
			this.rbWeb.AutoSize = true;
			this.rbWeb.Checked = true;
			this.rbWeb.Location = new System.Drawing.Point(100, 55);
			this.rbWeb.Name = "rbWeb";
			this.rbWeb.TabIndex = 1;
			this.rbWeb.Text = "网络注册";
			this.rbFile.AutoSize = true;
			this.rbFile.Location = new System.Drawing.Point(200, 55);
			this.rbFile.Name = "rbFile";
			this.rbFile.TabIndex = 2;
			this.rbFile.Text = "文件注册";
			this.btnReg.Location = new System.Drawing.Point(100, 90);
			this.btnReg.Name = "btnReg";
			this.btnReg.Size = new System.Drawing.Size(75, 25);
			this.btnReg.TabIndex = 3;
			this.btnReg.Text = "注册";
			this.btnReg.Click += new System.EventHandler(this.btnReg_Click);
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(350, 135);
			this.Controls.Add(this.lblDwmch);
			this.Controls.Add(this.txtDwmch);
			this.Controls.Add(this.rbWeb);
			this.Controls.Add(this.rbFile);
			this.Controls.Add(this.btnReg);
			this.Name = "FrmReg";
			this.Text = "产品注册";
			this.Load += new System.EventHandler(this.FrmReg_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
