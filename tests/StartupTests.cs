/*
 * Checks what the shared main window logged while starting: it loaded the seven-module catalogue,
 * logged the refused online check, and as its last line, at index 0, refused to start the service.
 */
using System.Windows.Forms;
using Xunit;

namespace GarbeLia.Tests
{
    [Collection("main")]
    public class StartupTests
    {
        private readonly MainFixture fx;

        public StartupTests(MainFixture fx)
        {
            this.fx = fx;
        }

        [Fact]
        public void StartupChecksOnlineThenRefusesToStartUnregistered()
        {
            Assert.Equal(7, FrmMdiMain.rsInfo.DtRegInfo.Count);
            Assert.EndsWith(RegServerStub.RegServer.RefusedMsg, fx.StartLog[2]);
            Assert.EndsWith("请正常注册后再启动服务！", fx.StartLog[0]);
            Assert.False(string.IsNullOrEmpty(FrmMdiMain.sysID));
            Assert.True(Ui.Run(() => Ui.Get<ToolStripButton>(fx.Main, "TsButBegin").Enabled));
        }
    }
}
