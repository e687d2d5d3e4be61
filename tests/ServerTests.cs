using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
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
            // products.json is longer than one piece, so the catalogue can only arrive whole if
            // the client joins several pieces.
            Assert.True(File.ReadAllText(Path.Combine(MainFixture.Dir, "products.json")).Length > RegServer.PieceLen);
            List<DataInfo> list = FrmMdiMain.GetRegStrInfos("127.0.0.1");
            // Modules must arrive in catalogue order.
            Assert.Equal(new[] { "SKWMS", "TMS", "OMS", "CWPZ", "JZDY", "SDQD", "WES" }, list.Select(d => d.Remark));
            Assert.Equal("全电开票", list[5].Mkmch);
            Assert.Equal("1.0", list[3].KeyVerson);
            Assert.DoesNotContain(list, d => d.State == "已购买");
        }

        [Fact]
        public void RegistrationIsRefused()
        {
            // A long unit name and the full catalogue make a large request; the answer must still
            // carry the name and all seven modules back.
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

        [Fact]
        public void RegistrationGivesUpWhenTheServerDropsAPiece()
        {
            TcpListener listener = new TcpListener(IPAddress.Parse("127.0.0.2"), 6007);
            listener.Start();
            int pieces = 0;
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        using (Socket client = listener.AcceptSocket())
                        {
                            byte[] buffer = new byte[10240];
                            string request = Encoding.Unicode.GetString(buffer, 0, client.Receive(buffer));
                            // 心跳后前20段不回答就断开，之后正常回答
                            string answer = request == "beat" ? "ok" : request.StartsWith("partial") ? (++pieces > 20 ? "continue" : null) : request.StartsWith("end") ? "end[len=2]{}" : null;
                            // A null answer closes the socket without a reply, which is how a
                            // piece is dropped.
                            if (answer != null) client.Send(Encoding.Unicode.GetBytes(answer));
                        }
                    }
                }
                catch { }
            }) { IsBackground = true }.Start();
            try
            {
                RegStrInfo got = new RegStrInfo();
                int boxes = Ui.Boxes(() => got = FrmMdiMain.SendReg(new RegStrInfo() { IP = "127.0.0.2" }));
                Assert.Null(got);
                // The client gives up after the first unanswered piece: one message box is shown,
                // and the server counted a single partial request.
                Assert.Equal(1, boxes);
                Assert.Equal(1, pieces);
            }
            finally
            {
                listener.Stop();
            }
        }
    }
}
