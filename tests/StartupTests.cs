using System.IO;
using System.Linq;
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
            Assert.Contains(fx.StartLog, l => l.EndsWith("请正常注册后再启动服务！"));
            Assert.False(string.IsNullOrEmpty(FrmMdiMain.sysID));
            Assert.True(File.Exists(FrmMdiMain.regName));
            Assert.True(Ui.Run(() => Ui.Get<ToolStripButton>(fx.Main, "TsButBegin").Enabled));
        }
    }
}
