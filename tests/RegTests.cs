/*
 * Tests the registration helpers without the main window. It covers the ClassCkReg rules for when
 * a registration counts as valid, the encrypted registration file that FrmMdiMain writes and
 * reads, the RSA and DES helpers, and the INI reader and writer. Module and Info build
 * registration data in memory with end dates relative to today, so the tests do not go stale.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using RegServerControl;
using Xunit;

namespace GarbeLia.Tests
{
    [Collection("main")]
    public class RegTests
    {
        /// <summary>
        /// Sets the end date to today plus daysLeft in yyyy-MM-dd form; for example, daysLeft -5
        /// gives the date five days ago.
        /// </summary>
        private static DataInfo Module(string remark, string state, int daysLeft, bool forever = false)
        {
            return new DataInfo() { Remark = remark, State = state, Out_isRegForever = forever, Out_endDate = DateTime.Now.AddDays(daysLeft).ToString("yyyy-MM-dd") };
        }

        private static RegStrInfo Info(params DataInfo[] modules)
        {
            return new RegStrInfo() { DtRegInfo = new List<DataInfo>(modules) };
        }

        [Fact]
        public void CheckRegNeedsOnePurchasedModuleInForce()
        {
            // Neither module qualifies: TMS is not purchased, and OMS ends today, which counts as
            // zero days left.
            RegStrInfo info = Info(Module("TMS", "未购买", 30), Module("OMS", "已购买", 0));
            Assert.False(ClassCkReg.CheckReg(ref info));
            // Out_days is filled in for each module, and the unpurchased one gets 0 even though
            // its end date is 30 days away.
            Assert.Equal(0, info.DtRegInfo[1].Out_days);
            Assert.Equal(0, info.DtRegInfo[0].Out_days);

            // A forever registration passes even though its end date is five days past.
            info = Info(Module("OMS", "已购买", -5, forever: true));
            Assert.True(ClassCkReg.CheckReg(ref info));

            // One purchased module in force is enough; each module keeps its own day count, here
            // -5 and 10.
            info = Info(Module("OMS", "已购买", -5), Module("WES", "已购买", 10));
            Assert.True(ClassCkReg.CheckReg(ref info));
            Assert.Equal(-5, info.DtRegInfo[0].Out_days);
            Assert.Equal(10, info.DtRegInfo[1].Out_days);
        }

        [Fact]
        public void CheckRegByRemarkJudgesThatModuleAlone()
        {
            // Given a remark, only the module with that remark is judged.
            RegStrInfo info = Info(Module("SKWMS", "已购买", 10), Module("TMS", "已购买", -1), Module("OMS", "未购买", 10));
            Assert.True(ClassCkReg.CheckReg(ref info, "SKWMS"));
            Assert.False(ClassCkReg.CheckReg(ref info, "TMS"));
            // Expired and unpurchased modules fail with different messages, so Out_Msg tells the
            // two cases apart.
            string expired = info.Out_Msg;
            Assert.False(ClassCkReg.CheckReg(ref info, "OMS"));
            Assert.NotEqual(expired, info.Out_Msg);
            // A remark that matches no module also fails.
            Assert.False(ClassCkReg.CheckReg(ref info, "WES"));
        }

        [Fact]
        public void RegistrationFileRoundTrips()
        {
            RegStrInfo saved = FrmMdiMain.rsInfo;
            try
            {
                // IsWeb and the module list must survive the round trip, not only the unit name.
                FrmMdiMain.rsInfo = new RegStrInfo() { In_dwmch = "测试单位", IsWeb = 1, DtRegInfo = new List<DataInfo>() { Module("OMS", "已购买", 3) } };
                FrmMdiMain.CreateDesFile(FrmMdiMain.regName);
                // The unit name must not appear as plain text in the file.
                Assert.DoesNotContain("测试单位", File.ReadAllText(FrmMdiMain.regName));
                // Clearing rsInfo shows that GetRegInfo rebuilds the state from the file rather
                // than keeping the old object.
                FrmMdiMain.rsInfo = null;
                Assert.True(FrmMdiMain.GetRegInfo(FrmMdiMain.regName));
                Assert.Equal("测试单位", FrmMdiMain.rsInfo.In_dwmch);
                Assert.Equal(1, FrmMdiMain.rsInfo.IsWeb);
                Assert.Equal("OMS", FrmMdiMain.rsInfo.DtRegInfo[0].Remark);
            }
            finally
            {
                FrmMdiMain.rsInfo = saved;
                // Rewrites the file from the restored state so the rest of the collection reads
                // the fixture's registration.
                FrmMdiMain.CreateDesFile(FrmMdiMain.regName);
            }
        }

        [Fact]
        public void RsaRoundTripsTextOfSeveralBlocks()
        {
            // With a 1024-bit key the cipher text comes in 128-byte blocks, so the length check
            // asserts the text was split into at least five blocks.
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(1024))
            {
                string text = new string('注', 200) + "end";
                // The public key goes in as a base64 CSP blob, and the private blob is used to
                // decrypt.
                string encrypted = RSASample.Encrypt(text, Convert.ToBase64String(rsa.ExportCspBlob(false)));
                Assert.True(Convert.FromBase64String(encrypted).Length >= 5 * 128);
                Assert.Equal(text, RSASample.Decrypt(Convert.ToBase64String(rsa.ExportCspBlob(true)), encrypted));
            }
        }

        [Fact]
        public void DesEncryptedAnswerDecryptsWithTheSameKey()
        {
            // The key string is longer than eight characters. Decrypting below with only its first
            // eight bytes shows that DesEncrypt uses just those bytes.
            string encrypted = ClassDesPwd.DesEncrypt("2026-01-01|2027-01-01|False|注册正常", "abcdefgh-rest");
            using (DES des = DES.Create())
            {
                // Uses the same eight bytes as both key and IV.
                des.Key = des.IV = Encoding.UTF8.GetBytes("abcdefgh");
                byte[] data = Convert.FromBase64String(encrypted);
                string plain = Encoding.UTF8.GetString(des.CreateDecryptor().TransformFinalBlock(data, 0, data.Length));
                Assert.Equal("2026-01-01|2027-01-01|False|注册正常", plain);
            }
        }

        [Fact]
        public void IniWriteKeepsOtherKeysAndSections()
        {
            string path = Path.GetTempFileName();
            try
            {
                // The file has two sections so the test can see that a write leaves the other keys
                // and the other section intact.
                File.WriteAllText(path, "[系统设置]\n端口=6000\n服务器IP=127.0.0.1\n\n[TMS]\n服务器=db1\n");
                IniReadorWrite ini = new IniReadorWrite(path);
                ini.WriteValue("系统设置", "端口", "7000");
                // Adds a new key to an existing section; the next write creates a section that was
                // not in the file.
                ini.WriteValue("系统设置", "自动运行", "1");
                ini.WriteValue("OMS", "服务器", "db2");
                Assert.Equal("7000", ini.ReadValue("系统设置", "端口", ""));
                Assert.Equal("1", ini.ReadValue("系统设置", "自动运行", ""));
                Assert.Equal("127.0.0.1", ini.ReadValue("系统设置", "服务器IP", ""));
                Assert.Equal("db1", ini.ReadValue("TMS", "服务器", ""));
                Assert.Equal("db2", ini.ReadValue("OMS", "服务器", ""));
                // A missing key returns the supplied default.
                Assert.Equal("无", ini.ReadValue("TMS", "端口", "无"));
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
