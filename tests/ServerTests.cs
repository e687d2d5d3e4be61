using System.Collections.Generic;
using System.IO;
using System.Linq;
using RegServerControl;
using RegServerStub;
using Xunit;

namespace GarbeLia.Tests
{
    /// <summary>
    /// FrmMdiMain自己的协议代码对注册服务器替身
    /// </summary>
    [Collection("main")]
    public class ServerTests
    {
        [Fact]
        public void WholeCatalogueArrivesInSeveralPieces()
        {
            Assert.True(File.ReadAllText(Path.Combine(MainFixture.Dir, "products.json")).Length > RegServer.PieceLen);
            List<DataInfo> list = FrmMdiMain.GetRegStrInfos("127.0.0.1");
            Assert.Equal(new[] { "SKWMS", "TMS", "OMS", "CWPZ", "JZDY", "SDQD", "WES" }, list.Select(d => d.Remark));
            Assert.Equal("全电开票", list[5].Mkmch);
            Assert.Equal("1.0", list[3].KeyVerson);
            Assert.DoesNotContain(list, d => d.State == "已购买");
        }

        [Fact]
        public void RegistrationIsRefused()
        {
            RegStrInfo info = new RegStrInfo() { IP = "127.0.0.1", In_dwmch = new string('长', 150), RegType = "Reg", DtRegInfo = FrmMdiMain.GetRegStrInfos("127.0.0.1") };
            RegStrInfo answer = FrmMdiMain.SendReg(info);
            Assert.Equal("Error", answer.RetType);
            Assert.Equal(RegServer.RefusedMsg, answer.Out_Msg);
            Assert.Equal(info.In_dwmch, answer.In_dwmch);
            Assert.Equal(7, answer.DtRegInfo.Count);
        }

        [Fact]
        public void NothingListeningGivesNull()
        {
            Assert.Null(FrmMdiMain.SendReg(new RegStrInfo() { IP = "127.0.0.2" }));
        }
    }
}
