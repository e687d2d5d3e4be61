/*
 * Shows a new-or-old choice for each registration entry and hands the choices back through
 * NewOrOld. The caller fills NewOrOld, keyed by each entry's Remark, before the form loads. Load
 * reads FrmMdiMain.rsInfo.DtRegInfo and builds a GroupBox with two radio buttons per entry, preset
 * from that map. Confirming rebuilds the map from the rbN buttons and closes with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GarbeLia.MDIFrom
{
	public class FrmKeySet : Form
	{
		private IContainer components;

		private Panel panel1;

		private ToolStrip toolStrip1;

		private ToolStripLabel toolStripLabel1;

		private Panel pnlMain;

		private ToolStripSeparator toolStripSeparator1;

		private ToolStripButton tsbSure;

		private FlowLayoutPanel flpMain;
		
		/// <summary>
		/// Serves as both input and result; true selects the rbN button. It must hold every Remark
		/// in DtRegInfo before Load runs.
		/// </summary>
		public Dictionary<string, bool> NewOrOld = new Dictionary<string, bool>();
		
		public FrmKeySet()
		{
			this.InitializeComponent();
		}
        private void FrmKeySet_Load(object sender, EventArgs e)
        {
            try
            {
                var list = FrmMdiMain.rsInfo?.DtRegInfo;
                if (list == null) return;
                foreach (var registerInfo in list)
                {
                    var gp = new GroupBox()
                    {
                        Text = registerInfo.Mkmch,
                        Tag = registerInfo,
                        Height = 45
                    };
                    // A Remark missing from the map throws KeyNotFoundException; the catch shows
                    // its message, and entries after it get no group.
                    bool newOrOld = NewOrOld[registerInfo.Remark];
                    var rbNew = new RadioButton() { Text = "新Key", Name = "rbN" + registerInfo.Remark, AutoSize = true, Checked = newOrOld };
                    rbNew.Location = new System.Drawing.Point(10, 20);
                    var rbOld = new RadioButton() { Text = "旧Key", Name = "rbO" + registerInfo.Remark, AutoSize = true, Checked = !newOrOld };
                    rbOld.Location = new System.Drawing.Point(100, 20);
                    // Both buttons sit in one GroupBox, so checking one unchecks the other.
                    gp.Controls.Add(rbNew); gp.Controls.Add(rbOld);

                    var p = new Panel();
                    p.Controls.Add(gp);
                    flpMain.Controls.Add(p);
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            
        }

        private void tsbSure_Click(object sender, EventArgs e)
        {
            this.NewOrOld.Clear();
            foreach (Panel c in flpMain.Controls)
            {
                // Each Panel added in Load holds one GroupBox, so index 0 is that box, and its Tag
                // carries the entry.
                Control gp = c.Controls[0];
                var info = gp.Tag as RegServerControl.DataInfo;
                // Only rbN is read, because the two buttons in a group are exclusive and its
                // Checked state is the whole choice.
                var rb = (RadioButton)gp.Controls.Find("rbN" + info.Remark, false)[0];
                // Add throws if two entries share a Remark.
                NewOrOld.Add(info.Remark,rb.Checked);
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        private void pnlMain_Paint(object sender, PaintEventArgs e)
        {

        }

        private void flpMain_Paint(object sender, PaintEventArgs e)
        {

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmKeySet));
			this.panel1 = new System.Windows.Forms.Panel();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbSure = new System.Windows.Forms.ToolStripButton();
			this.pnlMain = new System.Windows.Forms.Panel();
			this.flpMain = new System.Windows.Forms.FlowLayoutPanel();
            this.panel1.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.pnlMain.SuspendLayout();
			this.SuspendLayout();
			this.panel1.Controls.Add(this.toolStrip1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(812, 30);
			this.panel1.TabIndex = 0;
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
				this.toolStripLabel1,
				this.toolStripSeparator1,
				this.tsbSure
			});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(812, 25);
			this.toolStrip1.TabIndex = 0;
			this.toolStrip1.Text = "toolStrip1";
			this.toolStripLabel1.Name = "toolStripLabel1";
			this.toolStripLabel1.Size = new System.Drawing.Size(52, 22);
			this.toolStripLabel1.Text = "key设置";
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			this.tsbSure.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsbSure.Image = (System.Drawing.Image)resources.GetObject("tsbSure.Image");
			this.tsbSure.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbSure.Name = "tsbSure";
			this.tsbSure.Size = new System.Drawing.Size(36, 22);
			this.tsbSure.Text = "确认";
            this.tsbSure.Click += new System.EventHandler(this.tsbSure_Click);
            this.pnlMain.AutoScroll = true;
			this.pnlMain.Controls.Add(this.flpMain);
			this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlMain.Location = new System.Drawing.Point(0, 30);
			this.pnlMain.Name = "pnlMain";
			this.pnlMain.Size = new System.Drawing.Size(812, 420);
			this.pnlMain.TabIndex = 1;
            this.pnlMain.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlMain_Paint);
            this.flpMain.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.flpMain.AutoScroll = true;
			this.flpMain.Location = new System.Drawing.Point(0, 0);
			this.flpMain.Name = "flpMain";
			this.flpMain.Size = new System.Drawing.Size(809, 420);
			this.flpMain.TabIndex = 0;
			this.flpMain.Paint += new System.Windows.Forms.PaintEventHandler(this.flpMain_Paint);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(812, 450);
			this.Controls.Add(this.pnlMain);
			this.Controls.Add(this.panel1);
			this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(828, 489);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(828, 489);
			this.Name = "FrmKeySet";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "key设置";
            this.Load += new System.EventHandler(this.FrmKeySet_Load);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.pnlMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
