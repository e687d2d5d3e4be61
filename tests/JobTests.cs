/*
 * Drives the shared main window through its own private event handlers and methods, reached by
 * reflection on the UI thread, and checks the resulting controls, log list, INI file and static
 * registration state. Every test works on the one FrmMdiMain built by MainFixture. Any test that
 * changes the INI or the static rsInfo therefore puts it back in a finally block before the next
 * test runs. Dialogs opened by a handler are filled in and closed by Ui.Boxes, which also counts
 * and closes message boxes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RegControl;
using RegServerControl;
using Xunit;

namespace GarbeLia.Tests
{
    /// <summary>
    /// 主窗体的各项功能，按程序自己的调用方式
    /// </summary>
    [Collection("main")]
    public class JobTests
    {
        /// <summary>
        /// The fixture is shared by the whole "main" collection, so this window and its log list
        /// carry over from test to test.
        /// </summary>
        private readonly MainFixture fx;

        public JobTests(MainFixture fx)
        {
            this.fx = fx;
        }

        /// <summary>
        /// Reads a private field of the main window on the UI thread, because WinForms controls
        /// must be touched from the thread that created them.
        /// </summary>
        private T Control<T>(string name)
        {
            return Ui.Run(() => Ui.Get<T>(fx.Main, name));
        }

        [Fact]
        public void ServiceRefusesToStartUnregisteredThenStops()
        {
            // Without a valid registration the start handler logs a refusal instead of starting;
            // Log() lists newest first, so index 0 is the line just written.
            Ui.Run(() => Ui.Click(fx.Main, "TsButBegin_Click"));
            Assert.EndsWith("请正常注册后再启动服务！", fx.Log()[0]);
            // The refusal leaves the start button enabled.
            Assert.True(Control<ToolStripButton>("TsButBegin").Enabled);
            Ui.Run(() => Ui.Click(fx.Main, "TsButStop_Click"));
            Assert.EndsWith("服务已停止", fx.Log()[0]);
        }

        [Fact]
        public void SavedPortIsUsedNext()
        {
            try
            {
                // The settings dialog is modal, so Boxes fills its fields and presses save from
                // its timer while the click handler is still blocked in the dialog.
                Ui.Boxes(() => Ui.Click(fx.Main, "设置ToolStripMenuItem_Click"), f =>
                {
                    Ui.Get<TextBox>(f, "txtPort").Text = "6100";
                    Ui.Get<CheckBox>(f, "chkAutoRun").Checked = true;
                    Ui.Click(f, "btnSave_Click");
                });
                // The label is read after SetTaskBar so that it shows the port just saved rather
                // than the 6000 seen at startup.
                Ui.Run(() => Ui.Call(fx.Main, "SetTaskBar"));
                Assert.Equal("服务停止【127.0.0.1:6100】", Control<ToolStripStatusLabel>("tsLbl1").Text);
                // The ticked checkbox is stored as "1" under the auto-run key of the
                // system-settings section.
                Assert.Equal("1", FrmMdiMain.ini.ReadValue("系统设置", "自动运行", ""));
            }
            finally
            {
                fx.RestoreIni();
                // GetServerIP runs after the file is restored so the window reloads its address,
                // and later tests such as the status-bar check see port 6000 again.
                Ui.Run(() => Ui.Call(fx.Main, "GetServerIP"));
            }
        }

        [Fact]
        public void EachDatabaseSettingComesBackForItsModuleOnly()
        {
            // Maps each database menu handler to the module key under which DBSetting keeps its
            // connection; the key also makes every saved server and database name distinct.
            Dictionary<string, string> menus = new Dictionary<string, string>()
            {
                { "数据库设置SToolStripMenuItem_Click", "SKWMS" }, { "tsmTmsDbSetting_Click", "TMS" }, { "tsmOmsDbSetting_Click", "OMS" },
                { "tsmCWJKDBSetting_Click", "CWPZ" }, { "tsmYjdyDbSetting_Click", "JZDY" }, { "tsmHandMoveQd_Click", "SDQD" }, { "tsmWES_Click", "WES" }
            };
            try
            {
                // All dialogs are saved before any value is read, so a save that landed in another
                // module's section would overwrite an earlier entry and fail the second loop.
                foreach (var menu in menus)
                {
                    Ui.Boxes(() => Ui.Click(fx.Main, menu.Key), f =>
                    {
                        Ui.Get<TextBox>(f, "txtServer").Text = "srv-" + menu.Value;
                        Ui.Get<TextBox>(f, "txtDataBase").Text = "db-" + menu.Value;
                        Ui.Click(f, "btnSave_Click");
                    });
                }
                foreach (var menu in menus)
                {
                    // User ID and Password are empty because those dialog fields are never filled;
                    // for example, the TMS entry yields Data Source=srv-TMS;Initial
                    // Catalog=db-TMS;User ID=;Password=.
                    Assert.Equal("Data Source=srv-" + menu.Value + ";Initial Catalog=db-" + menu.Value + ";User ID=;Password=", DBSetting.GetConnectString(menu.Value));
                }
                // Nothing was saved for ZDQD, which has no entry in the menu map, so its
                // connection string comes back empty.
                Assert.Equal("", DBSetting.GetConnectString("ZDQD"));
            }
            finally
            {
                fx.RestoreIni();
            }
        }

        [Fact]
        public void ViewItemsHideAndShowTheBars()
        {
            Ui.Run(() =>
            {
                // Each tuple holds the menu item field, its click handler and the bar it controls.
                // The handler follows the item's Checked state, so the test sets Checked itself
                // before each click instead of relying on the click to toggle it.
                foreach (var bar in new[] { ("toolBarToolStripMenuItem", "ToolBarToolStripMenuItem_Click", "toolStrip"), ("statusBarToolStripMenuItem", "StatusBarToolStripMenuItem_Click", "statusStripMain") })
                {
                    ToolStripMenuItem item = Ui.Get<ToolStripMenuItem>(fx.Main, bar.Item1);
                    item.Checked = false;
                    Ui.Click(fx.Main, bar.Item2);
                    Assert.False(Ui.Get<Control>(fx.Main, bar.Item3).Visible);
                    item.Checked = true;
                    Ui.Click(fx.Main, bar.Item2);
                    Assert.True(Ui.Get<Control>(fx.Main, bar.Item3).Visible);
                }
            });
        }

        [Fact]
        public void LogLineReachesTheFileAndClearEmptiesTheList()
        {
            // One call both puts the line at the top of the on-screen list and appends it to a
            // daily log file under the Log folder.
            Ui.Run(() => Ui.Call(fx.Main, "AddRunningInfo", "日志测试行"));
            Assert.EndsWith("日志测试行", fx.Log()[0]);
            // The log file is named after the current day in yyyy-MM-dd form.
            string file = Path.Combine(MainFixture.Dir, "Log", DateTime.Now.ToString("yyyy-MM-dd") + ".log");
            Assert.Contains("日志测试行", File.ReadAllText(file));
            // The clear handler empties the on-screen list.
            Ui.Run(() => Ui.Click(fx.Main, "TsClPrint_Click"));
            Assert.Empty(fx.Log());
        }

        [Fact]
        public void MinimisingHidesAndShowBringsBack()
        {
            Ui.Run(() =>
            {
                // Minimising sets off the window's resize handling, which hides it. The loop pumps
                // messages for up to 50 × 100 ms = 5 seconds until Visible turns false.
                fx.Main.WindowState = FormWindowState.Minimized;
                for (int i = 0; i < 50 && fx.Main.Visible; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(100);
                }
                Assert.False(fx.Main.Visible);
                // The tray icon must be showing while the window is hidden.
                Assert.True(Ui.Get<NotifyIcon>(fx.Main, "ntfIconMain").Visible);
                // Mono下隐藏的最小化窗体Show()时仍为最小化，又被Resize隐藏，只能检查还原的状态
                Ui.Click(fx.Main, "显示ToolStripMenuItem_Click");
                // Waits up to 20 × 100 ms = 2 seconds for the restore to reach Normal.
                for (int i = 0; i < 20 && fx.Main.WindowState != FormWindowState.Normal; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(100);
                }
                Assert.Equal(FormWindowState.Normal, fx.Main.WindowState);
                // Restoring from the tray also puts the window back in the taskbar.
                Assert.True(fx.Main.ShowInTaskbar);
            });
        }

        [Fact]
        public void StatusBarShowsStateAddressAndVersion()
        {
            // The fixture disabled timerBar, so the labels are refreshed here by calling
            // SetTaskBar directly.
            Ui.Run(() => Ui.Call(fx.Main, "SetTaskBar"));
            Assert.Equal("服务停止【127.0.0.1:6000】", Control<ToolStripStatusLabel>("tsLbl1").Text);
            Assert.StartsWith("运行版本：" + Application.ProductVersion, Control<ToolStripStatusLabel>("tsLbl4").Text);
        }

        [Fact]
        public void OnlineRegistrationIsRefusedAndKeepsTheName()
        {
            // Takes a copy of the registration state through TransClass so that the finally block
            // can put back an object the dialog never touched.
            RegStrInfo saved = TransClass<RegStrInfo, RegStrInfo>.Trans(FrmMdiMain.rsInfo);
            try
            {
                // The registration dialog is driven by the outer Boxes; pressing register inside
                // it shows message boxes of its own, which the nested Boxes closes.
                int boxes = Ui.Boxes(() => Ui.Click(fx.Main, "TsReg_Click"), f =>
                {
                    Ui.Get<TextBox>(f, "txtDwmch").Text = "测试单位";
                    Ui.Boxes(() => Ui.Click(f, "btnReg_Click"));
                });
                // Although the stub refuses, the entered unit name and the Reg type are kept and
                // shown in the window title.
                Assert.Equal("Reg", FrmMdiMain.rsInfo.RegType);
                Assert.Equal("测试单位", FrmMdiMain.rsInfo.In_dwmch);
                Assert.Contains("【测试单位】", fx.Main.Text);
                // Reloading the registration file shows the name was written to disk, while
                // CheckReg still fails because no module is in force.
                Assert.True(FrmMdiMain.GetRegInfo(FrmMdiMain.regName));
                Assert.Equal("测试单位", FrmMdiMain.rsInfo.In_dwmch);
                Assert.False(ClassCkReg.CheckReg(ref FrmMdiMain.rsInfo));
            }
            finally
            {
                FrmMdiMain.rsInfo = saved;
                fx.RestoreIni();
            }
        }

        [Fact]
        public void OnlineCheckIsRefusedAndEndsEveryModule()
        {
            // The stub refuses the online check, and its refusal message ends up in the tslState
            // label.
            Ui.Boxes(() => Ui.Click(fx.Main, "tsmCheckRegister_Click"));
            Assert.Equal(RegServerStub.RegServer.RefusedMsg, Control<ToolStripStatusLabel>("tslState").Text);
            // All seven catalogue modules remain, each with an end date already past, so none is
            // in force.
            Assert.Equal(7, FrmMdiMain.rsInfo.DtRegInfo.Count);
            Assert.All(FrmMdiMain.rsInfo.DtRegInfo, d => Assert.True(DateTime.Parse(d.Out_endDate) < DateTime.Today));
        }

        [Fact]
        public void KeyChoiceIsHandedOn()
        {
            // Choosing rbOOMS and confirming hands the key pair to the main window.
            Ui.Boxes(() => Ui.Click(fx.Main, "tsmNewKey_Click"), f =>
            {
                ((RadioButton)f.Controls.Find("rbOOMS", true)[0]).Checked = true;
                Ui.Click(f, "tsbSure_Click");
            });
            Dictionary<string, string> keys = Ui.Get<Dictionary<string, string>>(fx.Main, "keyOldNew");
            // With rbOOMS chosen, firstKey is stored under OMS and secondKey under TMS.
            Assert.Equal(Ui.Get<string>(fx.Main, "firstKey"), keys["OMS"]);
            Assert.Equal(Ui.Get<string>(fx.Main, "secondKey"), keys["TMS"]);

            bool oldChecked = false;
            // Opening the dialog again shows the earlier choice still selected; the form is then
            // closed without confirming.
            Ui.Boxes(() => Ui.Click(fx.Main, "tsmNewKey_Click"), f =>
            {
                oldChecked = ((RadioButton)f.Controls.Find("rbOOMS", true)[0]).Checked;
                f.Close();
            });
            Assert.True(oldChecked);

            // After the registration file is reloaded, the OMS module reports key version 1.0.
            Assert.True(FrmMdiMain.GetRegInfo(FrmMdiMain.regName));
            Assert.Equal("1.0", FrmMdiMain.rsInfo.DtRegInfo.Single(d => d.Remark == "OMS").KeyVerson);
        }
    }
}
