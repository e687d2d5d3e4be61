/*
 * UI tests that open the settings and registration dialogs, enter bad input, click, and expect
 * exactly one message box with nothing saved to FrmMdiMain.ini or changed in rsInfo. The "main"
 * collection makes xUnit run them one after another with any other tests in it.
 */
using System.Windows.Forms;
using GarbeLia.MDIFrom;
using RegServerControl;
using Xunit;

namespace GarbeLia.Tests
{
    [Collection("main")]
    public class FormTests
    {
        /// <summary>
        /// 显示窗体，填写控件后点击按钮，返回弹出的消息框个数
        /// </summary>
        private static int Submit(Form frm, string button, params (string name, string text)[] values)
        {
            Ui.Run(() =>
            {
                frm.Show();
                foreach (var v in values) Ui.Get<Control>(frm, v.name).Text = v.text;
            });
            int boxes = Ui.Boxes(() => Ui.Click(frm, button));
            Ui.Run(() => frm.Dispose());
            return boxes;
        }

        [Fact]
        public void SettingsFormsRefuseBadInput()
        {
            Assert.Equal(1, Submit(Ui.Run(() => new FrmSysSet()), "btnSave_Click", ("txtPort", "")));
            Assert.Equal(1, Submit(Ui.Run(() => new FrmSysSet()), "btnSave_Click", ("txtPort", "60a")));
            // "60a" also fails int.TryParse, so neither attempt writes and the stored port is
            // unchanged.
            Assert.Equal("6000", FrmMdiMain.ini.ReadValue("系统设置", "端口", ""));

            Assert.Equal(1, Submit(Ui.Run(() => new FrmDataBaseIni() { DbType = "TMS" }), "btnSave_Click", ("txtServer", " "), ("txtDataBase", "tms")));
            Assert.Equal("", FrmMdiMain.ini.ReadValue("TMS", "数据库", ""));
        }

        [Fact]
        public void RegFormRefusesAnEmptyName()
        {
            RegStrInfo before = FrmMdiMain.rsInfo;
            string name = before.In_dwmch;
            Assert.Equal(1, Submit(Ui.Run(() => new FrmReg()), "btnReg_Click", ("txtDwmch", "  ")));
            // The same instance and unchanged name show the empty-name check returns before rsInfo
            // is touched; RegType stays null since only network registration sets it.
            Assert.Same(before, FrmMdiMain.rsInfo);
            Assert.Equal(name, FrmMdiMain.rsInfo.In_dwmch);
            Assert.Null(FrmMdiMain.rsInfo.RegType);
        }
    }
}
