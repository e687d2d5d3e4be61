/*
 * Keeps the registration state of licensed modules in the shared static rsInfo, refreshes it from
 * a remote registration server over a chunked TCP protocol on port 6007, and caches it in an
 * encrypted file next to the executable. The Load handler runs the startup order: machine ID,
 * cached file or fresh product list, web check, tray icon, product list, listen address, and then
 * the listener. A one-second timer calls SetTaskBar, which re-checks registration, runs the daily
 * web re-registration at the stored time, and stops the listener when the check fails. The
 * listener thread accepts local clients, and each client gets its own receive loop. That loop
 * answers "GetRegStr" requests with the module's registration fields, DES-encrypted with the key
 * that keyOldNew picks for that module.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Newtonsoft.Json;
using GarbeLia.MDIFrom;
using RegServerControl;
using System.Text.RegularExpressions;
namespace GarbeLia
{


    public partial class FrmMdiMain : Form
    {
        /// <summary>
        /// Accept-loop thread of the local listener. Null or not alive means not listening, and
        /// TsButBegin_Click and SetTaskBar check this before they start a new one.
        /// </summary>
        Thread svrThread = null;
        /// <summary>
        /// The initial 6006 never reaches a socket: GetServerIP and the settings dialog overwrite
        /// it from the INI file, with 6000 as the default there.
        /// </summary>
        int ServerPort = 6006;
        /// <summary>
        /// Replaced at load by the INI value "服务器IP", or by the first local IPv4 address when that
        /// value is empty.
        /// </summary>
        string ServerIP = "127.0.0.1";
        /// <summary>
        /// Machine identifier from Computer.CreateSysID at load. It is written into In_mid every
        /// time rsInfo is replaced or read from the cache file.
        /// </summary>
        public static string sysID = "";
        /// <summary>
        /// After InitializeComponent the size is forced to 900x500, which replaces the designer's
        /// 685x306 client size, and the window opens centred.
        /// </summary>
        public FrmMdiMain()
        {
            InitializeComponent();
            this.Width = 900;
            this.Height = 500;
            this.WindowState = FormWindowState.Normal;
            this.StartPosition = FormStartPosition.CenterScreen;
        }
        #region 注册处理
        /// <summary>
        /// The current registration data. The UI thread replaces it, and the listener threads read
        /// it when they build replies.
        /// </summary>
        public static RegStrInfo rsInfo = null;//注册信息
        /// <summary>
        /// Path of the encrypted cache file. CreateDesFile writes it and GetRegInfo reads it.
        /// </summary>
        public static string regName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SKWmsInfo.Dll");
        /// <summary>
        /// One entry per module code (Remark) that records whether the module uses the "2.0" key.
        /// SetKeyVerson rebuilds it, and tsmNewKey_Click passes it to FrmKeySet as a dictionary.
        /// </summary>
        private static List<NewOrOld> NewOrOld=new List<NewOrOld>();
        /// <summary>
        /// Settings file in the application directory. It holds the listen port and IP, the
        /// registration server IP, the auto-run flag and the daily registration time.
        /// </summary>
        public  static IniReadorWrite ini = new IniReadorWrite(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WmsRegServerSet.INI"));
        /// <summary>
        /// Default registration server address. FrmMdiMain_Load replaces it with the INI value
        /// "注册服务器IP" when that value is present.
        /// </summary>
        public static string sendIP = "203.0.113.10";
        /// <summary>
        /// Takes the Interval value from the cache file each time GetRegInfo succeeds.
        /// </summary>
        private static int sendInterval = 3;
        /// <summary>
        /// Static connect signal for sendSocket. It is reset before each connect and set by the
        /// connect callback, so the wait ends on completion or on timeout.
        /// </summary>
        private static readonly ManualResetEvent TimeoutObject = new ManualResetEvent(false);
        /// <summary>
        /// Key for modules whose KeyVerson is not "2.0".
        /// </summary>
        private string firstKey = "<FIRST_DES_KEY>";
        /// <summary>
        /// Key for modules whose KeyVerson is "2.0". ReceiveMessage also uses it for module codes
        /// that keyOldNew lacks.
        /// </summary>
        private string secondKey = "<SECOND_DES_KEY>";
        //key与版本关系Dictionary<模块编号，对应版本的key>
        private static Dictionary<string, string> keyOldNew = new Dictionary<string, string>();
        /// <summary>
        /// Time of day for the daily automatic web registration, and only its hour, minute and
        /// second are compared. It is set when the product registration dialog closes and persisted
        /// under RegDate/Date.
        /// </summary>
        private string firstRegDate = "";
        /// <summary>
        /// Used in tsmCheckRegister_Click to decrypt a .slrx registration file when rsInfo.IsWeb is
        /// not 0.
        /// </summary>
        private string privateKey=  "<RSA_PRIVATE_KEY>";
        /// <summary>
        /// Set when a web check fails or is refused. The next "Success" clears it and rebinds the
        /// product list.
        /// </summary>
        bool nowIsError = false;
        /// <summary>
        /// Public half used by GetRegFile to encrypt the rsInfo JSON into a .slrx file.
        /// </summary>
        private static string publicKey = "BgIAAACkAABSU0ExAAQAAAEAAQCJW+72VO/lRYVumZ5HkFT7U5TJF6sFRz85nRf7kqTEUl9NCXMGGPwlfAmyqcZ3/295YSvkBz+lRARpOzaNbwvIsc1fCTXgqy9/VUPy6JlfkRUip+h0L1lzjKwqqX7hDAIIaT3esUGBma69wgE76g/YUszcKbCN7UdckEPfWvHWwg==";
        /// <summary>
        /// 获取注册信息
        /// </summary>
        public static void GetRegFile()
        {
            // Needs rsInfo to be set. The suggested file name joins the unit name In_dwmch with
            // today's date.
            SaveFileDialog d = new SaveFileDialog();//打开文件框
            d.Filter = "文件注册(*.slrx)|*.slrx";
            d.FileName = "文件注册-" + rsInfo.In_dwmch+"注册日期："+DateTime.Now.ToString("yyyy-MM-dd");
            if (d.ShowDialog() == DialogResult.OK)
            {
                string encryptStr = RSASample.Encrypt(JsonConvert.SerializeObject(rsInfo), publicKey);
                // Whatever extension the user typed is replaced with .slrx before the encrypted
                // JSON is written.
                File.WriteAllText(d.FileName.Replace(Path.GetExtension(d.FileName),".slrx"), encryptStr);
            }
        }

        /// <summary>
        /// 发送处理
        /// </summary>
        /// <param name="rData"></param>
        /// <param name="svrIpe"></param>
        /// <returns></returns>
        private static string sendSocket(string rData, IPEndPoint svrIpe)
        {
            try
            {
                // Sends one request per connection: connect with a timeout, send UTF-16 bytes,
                // make a single Receive, then close. A heartbeat ("beat") waits 5 seconds for the
                // connection, and any other request waits 100 seconds.
                int streamTime = 100000;
                if (rData == "beat")
                {
                    streamTime = 5000;
                }
                TimeoutObject.Reset();
                Socket mSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                mSocket.BeginConnect(svrIpe, asyncResult =>
                {
                    TimeoutObject.Set();
                }, mSocket);

                // WaitOne returns false on timeout, and Connected is false when the connect
                // failed. In both cases the method returns null, which callers treat as no reply.
                if (TimeoutObject.WaitOne(streamTime, false) && mSocket.Connected)
                {
                    byte[] rDataBytes = System.Text.Encoding.Unicode.GetBytes(rData);
                    if (mSocket != null)
                    {
                        mSocket.Send(rDataBytes);
                    }
                    // The reply is read with one Receive into 10240 bytes, so it can hold at most
                    // 5120 UTF-16 characters.
                    byte[] buffer = new byte[10240];
                    mSocket.Receive(buffer);
                    // The whole buffer is decoded, so the NUL padding after the received bytes is
                    // stripped here.
                    string sMessage = System.Text.Encoding.Unicode.GetString(buffer).Replace("\0", "");
                    mSocket.Close();
                    return sMessage;
                }
                return null;
            }
            catch (Exception ex)
            {
                // Shows the error and then rethrows it, so the caller also sees the failure.
                MessageBox.Show("sendSocket:" + ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// 请求注册信息
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public static  RegStrInfo SendReg(RegStrInfo info)
        {
            // An empty IP falls back to sendIP and is written back into info, so the object that
            // is sent carries the address that was used.
            if (string.IsNullOrWhiteSpace(info.IP))
            {
                info.IP = sendIP;
            }
            IPEndPoint _svrIpe = new IPEndPoint(IPAddress.Parse(info.IP), 6007);
            // Null and default-valued properties are left out of the JSON, so only the fields that
            // are set reach the server.
            JsonSerializerSettings settings = new JsonSerializerSettings
            {
                DefaultValueHandling = DefaultValueHandling.Ignore,
                NullValueHandling = NullValueHandling.Ignore
            };

            string strJson = send(JsonConvert.SerializeObject(info, Formatting.None, settings), _svrIpe);

            // A null or empty result from send covers both an offline server and a failed
            // transfer. In both cases the method returns null instead of the server's RegStrInfo.
            if (string.IsNullOrWhiteSpace(strJson))
            {
                info = null;
            }
            else
            {

               info  = JsonConvert.DeserializeObject<RegStrInfo>(strJson);
            }
            return info;
        }



        /// <summary>
        /// 发送获取页面用户数据
        /// </summary>
        /// <param name="Data"></param>
        /// <returns></returns>
        private static string send(string rData, IPEndPoint svrIpe)
        {
            try
            {

                // Requires the heartbeat to answer exactly "ok" before any data is sent. Any other
                // answer returns null.
                if (sendSocket("beat", svrIpe) != "ok")
                {
                    return null;
                }
                // A "N"-format GUID is 32 hex characters. This session ID prefixes every chunk,
                // and the len values count it.
                string guId = Guid.NewGuid().ToString("N");
                string sMessage = "";
                bool blnSucceful = true;
                // Uploads rData in 100-character chunks framed as "partial[len=N]" + guid + chunk,
                // where N is 32 plus the chunk length. For example, 250 characters become chunks
                // of 100, 100 and 50 with len=132, 132 and 82.
                for (int i = 0; i < rData.Length; i += 100)
                {
                    int subLen = ((rData.Length - i) > 100 ? 100 : (rData.Length - i));
                    string sendStr = "partial[len=" + (guId.Length + subLen) + "]" + guId + rData.Substring(i, subLen);
                    string ret;
                    int k = 0;
                    // Repeats the same chunk until the reply, with the guid removed, is
                    // "continue". A null or empty reply ends the loop at once, and at most 400
                    // non-empty replies are accepted.
                    do
                    {
                        ret = sendSocket(sendStr, svrIpe);
                        if (string.IsNullOrWhiteSpace(ret))
                        {
                            blnSucceful = false;
                        }
                        else
                        {
                            ret = ret.Replace(guId, "");
                            blnSucceful = true;
                            k++;
                        }
                    } while (ret != "continue" && blnSucceful && k < 400);
                    if (ret != "continue")
                    {
                        // k is 0 only when the very first reply for a chunk was empty, so that
                        // case is reported as a network failure. Otherwise the last unexpected
                        // reply is shown.
                        if (k == 0)
                        {
                            MessageBox.Show("网络连接异常，请检查网络");
                        }
                        else
                        {
                            MessageBox.Show("send:" + k.ToString() + "----" + ret);
                        }
                        blnSucceful = false;
                        break;
                    }
                }
                // Download phase: the server's answer is fetched piece by piece with "end[len=N]"
                // + guid + index. For index 0, N is 32+1=33, and for index 10 it is 32+2=34.
                if (blnSucceful)
                {
                    string ret;
                    int index = 0;
                    int tries = 0;
                    do
                    {
                        ret = sendSocket("end[len=" + (guId.Length + index.ToString().Length) + "]" + guId + index, svrIpe);
                        if (!string.IsNullOrEmpty(ret))
                        {
                            // Replies look like "continue[len=n]data", "end[len=n]data" or
                            // "retry[len=n]data".
                            string patten = @"^(continue|end|retry)\[len=(\d+)\]([\s\S]+)$";
                            if (Regex.IsMatch(ret, patten))
                            {
                                Match mConnect = Regex.Match(ret, patten);
                                string key = mConnect.Groups[1].Value;
                                // "retry" does not advance index, so the same piece is requested
                                // again. A piece is appended only when its declared length matches
                                // its actual length.
                                if (key == "continue" || key == "end")
                                {
                                    index += 1;
                                    int strLen = Convert.ToInt32(mConnect.Groups[2].Value);
                                    string strData = mConnect.Groups[3].Value;
                                    if (strData.Length == strLen)
                                    {
                                        sMessage += strData;
                                    }
                                }
                            }
                        }
                        tries++;
                    } while ((ret == null || !ret.StartsWith("end")) && tries < 400);
                    // Tells the server to drop this session. 32 is the GUID length.
                    sendSocket("clear[len=32]" + guId, svrIpe);
                }
                // Returns an empty string when an upload chunk failed, and null when the heartbeat
                // failed. SendReg treats both as no reply.
                return sMessage;
            }
            catch (Exception ex)
            {
                MessageBox.Show("send异常:" + ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// 获取行户列表
        /// </summary>
        /// <returns></returns>
        public static List<DataInfo> GetRegStrInfos(string Ip)
        {
            // Uses the same download framing as send, with the "AllProduct" command and no upload
            // phase. If the heartbeat fails, the result is an empty list.
            IPEndPoint _svrIpe = new IPEndPoint(IPAddress.Parse(Ip), 6007);
            if (sendSocket("beat", _svrIpe) != "ok")
            {
                return new List<DataInfo>();
            }
            string guId = Guid.NewGuid().ToString("N");
            string resultStr = "";
            string ret;
            int index = 0;
            do
            {
                ret = sendSocket("AllProduct[len=" + (guId.Length + index.ToString().Length) + "]" + guId + index, _svrIpe);
                string patten = @"^(continue|end|retry)\[len=(\d+)\]([\s\S]+)$";
                if (Regex.IsMatch(ret, patten))
                {
                    Match mConnect = Regex.Match(ret, patten);
                    string key = mConnect.Groups[1].Value;
                    if (key == "continue" || key == "end")
                    {
                        index += 1;
                        int strLen = Convert.ToInt32(mConnect.Groups[2].Value);
                        string strData = mConnect.Groups[3].Value;
                        if (strData.Length == strLen)
                        {
                            resultStr += strData;
                        }
                    }
                }
            } while (!ret.StartsWith("end") && index < 400);
            List<DataInfo> dtList = JsonConvert.DeserializeObject<List<DataInfo>>(resultStr);
            return dtList;
        }
        #endregion
        /// <summary>
        /// 生成文件函数
        /// </summary>
        /// <param name="outFile"></param>
        /// <returns></returns>
        public static void CreateDesFile(string outFile)
        {
            // Writes the rsInfo JSON to a plain "Tmp" file in the application directory. It then
            // encrypts that file into outFile, and the finally block deletes the temporary file.
            string filePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Tmp");
            try
            {
                try
                {
                    File.WriteAllText(filePath, JsonConvert.SerializeObject(rsInfo));
                }
                catch (Exception ex)
                {
                    // A failed write only shows a message. The encryption step below still runs on
                    // whatever the temporary file holds.
                    MessageBox.Show("创建加密文件失败：" + ex.Message);
                }
                DESFileClass.EncryptFile(filePath, outFile, "<DES_FILE_PASSWORD>");
            }
            catch (Exception ex)
            {
                // Errors are rethrown with a "DesFile:" prefix plus any inner message.
                throw new Exception("DesFile:" + ex.Message + ex.InnerException?.Message);
            }
           
            finally
            {
                FileInfo fi = new FileInfo(filePath);
                fi.Delete();
            }
        }
        /// <summary>
        /// 设置版本绑定
        /// </summary>
        private void SetKeyVerson()
        {
            // With no data the method returns early and leaves the previous key maps unchanged.
            if (rsInfo == null) return;
            if (rsInfo.DtRegInfo.Count == 0) return;
            //设置key
            keyOldNew.Clear();
            NewOrOld.Clear();
            foreach (DataInfo item in rsInfo.DtRegInfo)
            {
                // Keyed by module code (Remark). When two entries share a code, the first one
                // decides the key. "2.0" maps to secondKey and any other value maps to firstKey.
                if (!keyOldNew.ContainsKey(item.Remark)) keyOldNew.Add(item.Remark, item.KeyVerson == "2.0" ? secondKey : firstKey);
                if (!NewOrOld.Any(d => d.Mkbh == item.Remark))
                {
                    NewOrOld.Add(new NewOrOld()
                    {
                        Mkbh = item.Remark,
                        NewOld = item.KeyVerson == "2.0"
                    });
                }
            }
        }
        /// <summary>
        /// 设置标题
        /// </summary>
        private void SetText()
        {
            // The title is reset before the unit name is added, so repeated calls give "时空注册服务控制台
            // 【name】" instead of adding the name again.
            this.Text = "时空注册服务控制台";
            this.Text = string.Format("{0} 【{1}】", this.Text, rsInfo.In_dwmch);

        }
        #region 视图页进行控制
        /// <summary>
        /// 工具栏显隐
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolBarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The item has CheckOnClick set, so Checked already holds the new state when Click
            // fires.
            toolStrip.Visible = toolBarToolStripMenuItem.Checked;
        }
        /// <summary>
        /// 状态栏显隐
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StatusBarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            statusStripMain.Visible = statusBarToolStripMenuItem.Checked;
        }
        /// <summary>
        /// 串联显示窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CascadeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.LayoutMdi(MdiLayout.Cascade);
        }
        /// <summary>
        /// 垂直褶铺显示窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TileVerticalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.LayoutMdi(MdiLayout.TileVertical);
        }
        /// <summary>
        /// 水平褶铺显示窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TileHorizontalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.LayoutMdi(MdiLayout.TileHorizontal);
        }
        /// <summary>
        /// 关闭所有打开的窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CloseAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // MdiChildren returns an array, so closing children while looping over it does not
            // change the sequence being looped.
            foreach (Form childForm in MdiChildren)
            {
                childForm.Close();
            }
        }
        /// <summary>
        /// 排列窗体图标
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ArrangeIconsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.LayoutMdi(MdiLayout.ArrangeIcons);
        }

    
        #endregion

        private void 设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmSysSet frm = new FrmSysSet();
            frm.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            frm.Icon = this.Icon;
            frm.MaximizeBox = false;
            frm.MinimizeBox = false;
            frm.FormBorderStyle = FormBorderStyle.FixedSingle;
            frm.ShowInTaskbar = false;
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog();
           // Re-reads the port after the dialog closes. A listener that is already running keeps
           // its bound port until it is stopped and started again.
           ServerPort= int.Parse(ini.ReadValue("系统设置", "端口","6000"));
        }

        private void 产品注册ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                new FrmReg()
                {
                    AutoSizeMode = AutoSizeMode.GrowAndShrink,//自动调整大小模式
                    FormBorderStyle = FormBorderStyle.FixedSingle,//窗体边框单一固定
                    Icon = this.Icon,//图标
                    MaximizeBox = false,//不显示最大化
                    MinimizeBox = false,//不显示最小化
                    ShowInTaskbar = false,//不显示任务栏
                    StartPosition = FormStartPosition.CenterScreen//窗体居中
                }.ShowDialog();
                // Runs whatever the dialog's result was. The current time becomes firstRegDate, so
                // the daily automatic re-registration in SetTaskBar fires at this time of day from
                // now on.
                firstRegDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                ini.WriteValue("RegDate", "Date", firstRegDate);
                SetText();
                SetKeyVerson();
                BindRegProduct();//重新绑定
            }
            catch (Exception ex)
            {
                ShowMsgbox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmMdiMain_Load(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    // Everything later stamps requests and cached data with this ID.
                    sysID = Computer.CreateSysID();
                    if (string.IsNullOrEmpty(sysID))
                    {
                        ShowMsgbox.Show("系统环境有故障，无法启动程序，请联系管理员解决QQ10000000！");
                        this.Close();
                    }
                }
                catch (Exception ex)
                {
                    ShowMsgbox.Show(ex.Message);
                    this.Close();
                }

                // The INI value replaces the default registration server only when the key is
                // present.
                sendIP = ini.ReadValue("系统设置", "注册服务器IP", sendIP);
                //判断有没有注册信息
                if (!GetRegInfo(regName))
                {
                    try
                    {

                        // Without a readable cache file, a new record is built from the server's
                        // product list. If that request throws, the record starts with an empty
                        // list.
                        rsInfo = new RegStrInfo() { In_mid = sysID, DtRegInfo =GetRegStrInfos(sendIP), IP = sendIP };
                    }
                    catch (Exception e1)
                    {
                        MessageBox.Show("获取产品列表异常:" + e1.Message);
                        rsInfo = new RegStrInfo() { In_mid = sysID, IP = sendIP, DtRegInfo = new List<DataInfo>() };

                    }
                }
                // Forced to "2.0" before the first web check, so every request reports this
                // version.
                rsInfo.Verson = "2.0";
                SetText();
                // Runs before SetKeyVerson and BindRegProduct, so a successful web reply is what
                // they read.
                CheckWebReg();
                SetTaskBar();
                SetNtficonMain();
                this.BackColor = Color.FromArgb(255, 255, 250);
                lstRunningInfo.BackColor = this.BackColor;
                lstRunningInfo.Dock = DockStyle.Fill;
                SetKeyVerson();
                //绑定注册产品
                BindRegProduct();
                SetMdiColor();
                firstRegDate = ini.ReadValue("RegDate", "Date", "");
                // When no date is stored, a time two days back from now is used. Only its time of
                // day matters to SetTaskBar.
                if (string.IsNullOrWhiteSpace(firstRegDate)) firstRegDate = DateTime.Now.AddDays(-2).ToString();
                GetServerIP();
                // Starts listening right away. TsButBegin_Click checks registration first and
                // refuses to start if the check fails.
                TsButBegin_Click(null, null);
            }
            catch (Exception ex)
            {
                ShowMsgbox.Show(ex.Message);
            }


        }

        private void GetServerIP()
        {

            // The INI values take effect here: the port defaults to 6000, and an empty IP means no
            // saved choice.
            ServerPort = int.Parse(ini.ReadValue("系统设置", "端口", "6000"));
            ServerIP = ini.ReadValue("系统设置", "服务器IP", "");
            IPHostEntry addrEntry = Dns.GetHostEntry(Dns.GetHostName());
            tsCobIP.Items.Clear();
            foreach (IPAddress ipa in addrEntry.AddressList)
            {
                if (ipa.AddressFamily == AddressFamily.InterNetwork)
                {
                    // Only IPv4 addresses are offered, because the listener socket is created with
                    // AddressFamily.InterNetwork.
                    tsCobIP.Items.Add( ipa.ToString());
                }
            }
            if ("" == ServerIP)
            {
                // With no saved IP, the first local IPv4 address is used.
                tsCobIP.SelectedIndex = 0;
                ServerIP = tsCobIP.Text;
            }
            else
            {
                // The saved IP is shown as typed text, even if it is not one of the listed local
                // addresses.
                tsCobIP.Text=ServerIP;
            }
        }
        private delegate void AddRunInfo(string message);
        /// <summary>
        /// 添加程序运行描述信息
        /// </summary>
        /// <param name="message"></param>
        private void AddRunningInfo(string message)
        {
            // Listener and client threads call this method, so they hand the call to the UI
            // thread. Invoke blocks the calling thread until the line is added.
            if (lstRunningInfo.InvokeRequired)
            {
                this.Invoke(new AddRunInfo(AddRunningInfo), new object[] { message });
            }
            else
            {
              
                WriteLog.Write(message);
                message = DateTime.Now.ToString() + "\t" + message;
                lstRunningInfo.BeginUpdate();
                // The newest line goes at the top. When a 101st line arrives, the item at index
                // 100, the oldest, is removed, so at most 100 lines are shown.
                lstRunningInfo.Items.Insert(0, message);
                if (lstRunningInfo.Items.Count > 100)
                {
                    lstRunningInfo.Items.RemoveAt(100);
                }

                lstRunningInfo.EndUpdate();
            }
        }

        /// <summary>
        /// 设置服务器ICO相关
        /// </summary>
        private void SetNtficonMain()
        {
            ntfIconMain.Text = this.Text;
            ntfIconMain.Icon = this.Icon;
            ntfIconMain.Visible = true;
            ntfIconMain.BalloonTipIcon = ToolTipIcon.Info;
            ntfIconMain.BalloonTipText = this.Text + " 自动运行在右下角！";
            ntfIconMain.BalloonTipTitle = "提示";
            // When the INI auto-run flag is "1", the window starts minimized and off the taskbar
            // and shows the balloon for 2000 ms. FrmMdiMain_Resize then hides it to the tray.
            if (ini.ReadValue("系统设置", "自动运行", "0") == "1")
            {
                this.WindowState = FormWindowState.Minimized;
                this.ShowInTaskbar = false;
                ntfIconMain.ShowBalloonTip(2000);
            }
        }
        /// <summary>
        /// 设置容器背景色
        /// </summary>
        private void SetMdiColor()
        {
            // IsMdiContainer adds an MdiClient control, and its background is set to match the
            // form. Any failure here is ignored.
            foreach (Control item in this.Controls.OfType<MdiClient>())
            {
                try { item.BackColor = this.BackColor; }
                catch { }
            }
        }
        /// <summary>
        /// 绑定注册产品
        /// </summary>
        private void BindRegProduct()
        {
            tsLbl3.Text = rsInfo.CkNum.ToString();
            lstProduct.Items.Clear();
            if (rsInfo?.DtRegInfo == null) return;
            // Only modules whose State is "已购买" are listed.
            List<DataInfo> dtCk = rsInfo.DtRegInfo.Where(d => d.State == "已购买").ToList();
            if (dtCk.Count == 0) return;
            lstProduct.BeginUpdate();
            foreach (var item in dtCk)
            {
                ListViewItem lvi = new ListViewItem();
                lvi.Text = item.Mkmch;
                // SubItems[0] is the item text itself, so these three values land at indexes 1 to
                // 3. lstProduct_DrawItem reads them there: registration date, end date or
                // permanent, and days left.
                lvi.SubItems.AddRange(new string[]{
                 "注册日期："+item.Out_regDate,
                 item.Out_isRegForever?"正式注册":"到期日期："+item.Out_endDate,
                 item.Out_days.ToString()
                });
                lstProduct.Items.Add(lvi);
            }
            lstProduct.EndUpdate();
        }
        /// <summary>
        /// 断网后超过2天则设置为７天注册到期
        /// </summary>
        private void UpdateDaysWhenDuanW()
        {
            // Offline fallback: purchased modules with more than 7 days left are cut to 7 days
            // from today. For example, 30 days becomes today+7 and 7 days, while 5 days stays 5.
            foreach (DataInfo item in rsInfo.DtRegInfo)
            {
                if (item.Out_days > 7 && item.State == "已购买")
                {
                    item.Out_endDate = DateTime.Now.AddDays(7).ToString("yyyy-MM-dd");
                    item.Out_days = 7;
                }
            }
            rsInfo.Interval = 3;
            // Interval becomes 3, and the shortened dates are written to the cache file right
            // away.
            CreateDesFile(regName);
        }
        /// <summary>
        /// 检查网络注册信息
        /// </summary>
        private void CheckWebReg()
        {

            try
            {
                // rsInfo.IsWeb 0 means online registration. The non-zero branch below handles the
                // same replies but ignores a missing one.
                RegStrInfo gInfo = SendReg(rsInfo);
                if (rsInfo.IsWeb == 0)
                {
                    if (gInfo == null)
                    {
                        nowIsError = true;
                        AddRunningInfo("请求注册，网络链接超时，请重试！");
                        tslState.Text = "请求注册，网络链接超时，请重试！";
                        // In_serverDate is only ever moved forward to today, never backward,
                        // before the local check runs.
                        if (DateTime.Compare(DateTime.Parse(rsInfo.In_serverDate), DateTime.Now) < 0)
                        {
                            rsInfo.In_serverDate = DateTime.Now.ToString("yyyy-MM-dd");
                        }
                        // ClassCkReg.CheckReg receives rsInfo by ref before the days are capped.
                        ClassCkReg.CheckReg(ref rsInfo);
                        UpdateDaysWhenDuanW();

                        return;
                    }
                    if (gInfo.RetType == "Success")
                    {
                        // The server's record replaces the local one. It is forced back to online
                        // mode, stamped with this machine's ID and saved to the cache file.
                        gInfo.IsWeb = 0;
                        rsInfo = gInfo;
                        rsInfo.In_mid = sysID;
                        CreateDesFile(regName);
                        tslState.Text = "";
                        if (nowIsError)
                        {
                            nowIsError = false;
                            BindRegProduct();
                        }
                    }
                    else if (gInfo.RetType == "Retry")
                    {
                        nowIsError = true;
                        AddRunningInfo(gInfo.Out_Msg);
                        tslState.Text = gInfo.Out_Msg;
                    }
                    else if (gInfo.RetType == "Error")
                    {
                        nowIsError = true;
                        AddRunningInfo(gInfo.Out_Msg);
                        tslState.Text = gInfo.Out_Msg;
                        // Every module's end date becomes yesterday. This happens in memory only
                        // and is not written to the cache file here.
                        rsInfo.DtRegInfo.ForEach(d => { d.Out_endDate = DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd"); });
                    }
                    else
                    {
                        AddRunningInfo("请求注册，等待审批中！");
                    }
                }
                else
                {
                    if (gInfo != null)
                    {
                        if (gInfo.RetType == "Success")
                        {
                            gInfo.IsWeb = 0;
                            rsInfo = gInfo;
                            rsInfo.In_mid = sysID;
                            CreateDesFile(regName);
                            tslState.Text = "";
                            if (nowIsError)
                            {
                                nowIsError = false;
                                BindRegProduct();
                            }
                        }
                        else if (gInfo.RetType == "Retry")
                        {
                            nowIsError = true;
                            AddRunningInfo(gInfo.Out_Msg);
                            tslState.Text = gInfo.Out_Msg;
                        }
                        else if (gInfo.RetType == "Error")
                        {
                            nowIsError = true;
                            AddRunningInfo(gInfo.Out_Msg);
                            tslState.Text = gInfo.Out_Msg;
                            rsInfo.DtRegInfo.ForEach(d => { d.Out_endDate = DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd"); });
                        }
                        else
                        {
                            AddRunningInfo("请求注册，等待审批中！");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// 工具栏控制
        /// </summary>
        private void SetTaskBar()
        {
            try
            {
                // Minute 0 lasts a full minute, so this reload and recheck runs on every
                // one-second tick in that minute, about 60 times per hour.
                if (DateTime.Now.Minute == 0)
                {
                    GetRegInfo(regName);
                    SetKeyVerson();
                    ClassCkReg.CheckReg(ref rsInfo);
                    BindRegProduct();
                }
                //每到设置时间自动注册
                if (DateTime.TryParse(firstRegDate, out DateTime regTime))
                {
                    if (DateTime.Now.Hour == regTime.Hour)
                    {
                        if (DateTime.Now.Minute == regTime.Minute)
                        {
                            if (regTime.Second == DateTime.Now.Second)
                            {
                                CheckWebReg();
                                if (DateTime.Compare(DateTime.Parse(rsInfo.In_serverDate), DateTime.Now) < 0)
                                {
                                    rsInfo.In_serverDate = DateTime.Now.ToString("yyyy-MM-dd");
                                }
                                ClassCkReg.CheckReg(ref rsInfo);
                                SetKeyVerson();
                                BindRegProduct();//重新绑定
                                // After a successful daily check, the listener is restarted if it
                                // is not running.
                                if (svrThread == null || (!svrThread.IsAlive))
                                {
                                    TsButBegin.PerformClick();
                                }
                            }
                        }
                    }
                }
                //检查注册
                bool _runing = false;//是否继续运行
                if (rsInfo != null)
                {
                    if (DateTime.Compare(DateTime.Parse(rsInfo.In_serverDate), DateTime.Now) < 0)
                    {
                        rsInfo.In_serverDate = DateTime.Now.ToString("yyyy-MM-dd");
                    }
                    // A missing rsInfo leaves _runing false, which stops a running listener below.
                    _runing = ClassCkReg.CheckReg(ref rsInfo);
                }
                // TsButStop.Enabled is the running flag that SetUIBut keeps, so the stop click
                // happens only while the listener is up.
                if (!_runing && TsButStop.Enabled) TsButStop.PerformClick();

                // SetUIBut disables TsButBegin while the service runs.
                string _strServerState = (!TsButBegin.Enabled ? "服务运行中" : "服务停止");
                tsLbl1.Text = string.Format("{0}【{1}:{2}】", _strServerState, ServerIP, ServerPort);
                tsLbl4.Text = "运行版本：" + Application.ProductVersion + " " + DateTime.Now.ToString("MM-dd HH:mm:ss");
                tsLbl4.BorderSides = ToolStripStatusLabelBorderSides.Left;

            }
            catch (Exception ex)
            {
                ShowMsgbox.Show(ex.Message);
                // Any exception turns the timer off for good. After that, status and registration
                // checks stop until the program is restarted.
                timerBar.Enabled = false;
            }
        }

        /// <summary>
        /// 获取注册信息
        /// </summary>
        /// <returns></returns>
        public static bool GetRegInfo(string filename)
        {
            // Returns false when the file is missing or when decrypting or parsing fails. On
            // failure rsInfo is left unchanged, and the caller then builds a new record.
            if (!File.Exists(filename)) return false;
            string filePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Tmp");
            try
            {
                // Decrypts into the same "Tmp" file that CreateDesFile uses. The finally block
                // deletes it on every path.
                DESFileClass.DecryptFile(filename, filePath, "<DES_FILE_PASSWORD>");

                RegStrInfo bInfo = JsonConvert.DeserializeObject<RegStrInfo>(File.ReadAllText(filePath));//反序列化成对象
                if (DateTime.Compare(DateTime.Parse(bInfo.In_serverDate), DateTime.Now) < 0)
                {
                    bInfo.In_serverDate = DateTime.Now.ToString("yyyy-MM-dd");
                }
                rsInfo = bInfo;
                // On success the cached data replaces rsInfo, and sendInterval and the machine ID
                // follow it.
                sendInterval = rsInfo.Interval;
                rsInfo.In_mid = sysID;
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                FileInfo fi = new FileInfo(filePath);
                fi.Delete();
            }
        }

        private void TimerBar_Tick(object sender, EventArgs e)
        {
            // timerBar ticks every 1000 ms and is enabled in the designer, so this runs once per
            // second from startup.
            SetTaskBar();
        }


        #region 后台服务事件


        private void NtfIconMain_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Show alone does not undo the minimized state, so the window state and taskbar entry
            // are restored as well.
            Show();
            this.WindowState = FormWindowState.Normal;
            this.ShowInTaskbar = true;
        }

        private void FrmMdiMain_Resize(object sender, EventArgs e)
        {
            // Minimizing hides the form, and after that only the tray icon and its menu can bring
            // it back.
            if (this.WindowState == FormWindowState.Minimized)
            {
                ntfIconMain.Visible = true;
                this.Hide();
            }
        }



        #endregion

        private void 显示ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shares the tray double-click handler, which does not use its arguments.
            NtfIconMain_MouseDoubleClick(null, null);
        }

        private void 开始ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same path as the toolbar button, including the registration check.
            TsButBegin_Click(null, null);
        }

        private void 停止ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TsButStop_Click(null, null);
        }

        private void 退出程序ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void 关于ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutToolStripMenuItem_Click(sender, e);
        }
        /// <summary>
        /// 启动服务
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TsButBegin_Click(object sender, EventArgs e)
        {

            try
            {
                // The server date is moved forward to today if it is earlier, and the service
                // starts only if the registration check passes.
                if (DateTime.Compare(DateTime.Parse(rsInfo.In_serverDate), DateTime.Now) < 0)
                {
                    rsInfo.In_serverDate = DateTime.Now.ToString("yyyy-MM-dd");
                }
                if (!ClassCkReg.CheckReg(ref rsInfo))
                {
                    AddRunningInfo("请正常注册后再启动服务！");
                    SetUIBut(false);
                    return;
                }
                // Clicking while a listener is alive only refreshes the buttons and does not
                // rebind the socket.
                if (svrThread == null || (!svrThread.IsAlive))
                {
                    // The IP comes from the combo box and is saved to the INI file, so the next
                    // start uses it.
                    ServerIP = tsCobIP.Text;
                    ini.WriteValue("系统设置","服务器IP",ServerIP);
                    IPEndPoint mIpe = new IPEndPoint(IPAddress.Parse(ServerIP), ServerPort);
                    serverSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                    serverSocket.Bind(mIpe);
                    // A backlog of 0 lets the system pick its minimum queue length.
                    serverSocket.Listen(0);
                    // serverSocket must be bound before this thread starts, because the thread
                    // only calls Accept on it.
                    svrThread = new Thread(new ThreadStart(ListenClientConnect));
                    svrThread.Start();
                    AddRunningInfo("服务监听已启动[" + mIpe.ToString() + "]");
                }
                SetUIBut(true);
            }
            catch (Exception ex)
            {
                AddRunningInfo("tsButBegin_Click:" + ex.Message);
            }
        }

        private void ListenClientConnect()
        {
            while (true)
            {
                try
                {
                    Socket ListenSocket = serverSocket.Accept();
                    // Each client runs ReceiveMessage on a delegate BeginInvoke thread-pool call,
                    // so accepting does not wait for clients.
                    new Action(() => ReceiveMessage(ListenSocket)).BeginInvoke(null, null);
                    AddRunningInfo("客户端连接[" + ListenSocket.RemoteEndPoint.ToString() + @"]");
                }
                catch (SocketException se)
                {
                    // Closing serverSocket in TsButStop_Click makes Accept throw, which ends this
                    // loop. A connection reset (10054) ends it without a log line.
                    if (se.ErrorCode != 10054)
                    {
                        AddRunningInfo("ListenClientConnectSocketException:" + se.Message);
                    }
                    break;
                }
                catch (Exception ex)
                {
                    // The thread-abort message is not logged, because Abort in TsButStop_Click
                    // raises it on purpose.
                    if (ex.Message != "正在中止线程。")
                    {
                        AddRunningInfo("ListenClientConnect:" + ex.Message);
                    }
                    break;
                }
            }
        }
        /// <summary>
        ///向SOCKET发送数据
        /// </summary>
        /// <param name="clientSocket"></param>
        private void ReceiveMessage(object clientSocket)
        {
            Socket myClientSocket = (Socket)clientSocket;
            while (true)
            {
                try
                {
                    //返回注册信息！
                    byte[] buffer = new byte[1024];
                    // Reads at most 1024 bytes, which is 512 UTF-16 characters, per request, and
                    // the NUL padding is stripped after decoding.
                    myClientSocket.Receive(buffer);
                    string recStr = Encoding.Unicode.GetString(buffer);
                    recStr = recStr.Replace("\0", "");
                    IPEndPoint ipe = (IPEndPoint)myClientSocket.RemoteEndPoint;
                    try
                    {
                        // Per-request changes, such as the server date taken from the request and
                        // the CheckReg call, apply to sendInfo, the result of TransClass.Trans,
                        // and not to rsInfo.
                        RegStrInfo sendInfo = TransClass<RegStrInfo, RegStrInfo>.Trans(rsInfo);

                        // The expected request is "GetRegStr|serverDate|…|moduleCode". Index 2 is
                        // not read.
                        string[] svrCmd = recStr.Split('|');
                        if (svrCmd[0] == "GetRegStr")
                        {
                            //更新服务器时间！
                            sendInfo.In_serverDate = svrCmd[1];
                            string remark = svrCmd[3];
                            // Module "ZDQD" uses the "SDQD" connection settings, the same key that
                            // the 全电 database menu item edits.
                            string connStr = RegControl.DBSetting.GetConnectString(remark == "ZDQD" ? "SDQD" : remark);
                            bool rlt = ClassCkReg.CheckReg(ref sendInfo, remark);
                            DataInfo dtInfo = sendInfo.DtRegInfo.FirstOrDefault(d => d.Remark == remark);
                            // Reply fields are: registration date, end date, permanent flag,
                            // message, days, unit name, check result and connection string.
                            // "SKWMS" also gets CkNum as a ninth field. An unknown module code
                            // gives empty fields and "false".
                            if (remark == "SKWMS")
                            {
                                recStr = string.Format("{0}|{1}|{2}|{3}|{4}|{5}|{6}|{7}|{8}",
                                    dtInfo?.Out_regDate,
                                    dtInfo?.Out_endDate,
                                    dtInfo?.Out_isRegForever.ToString() ?? "false",
                                    sendInfo.Out_Msg,
                                    dtInfo?.Out_days,
                                    sendInfo.In_dwmch,
                                    rlt.ToString(),
                                    connStr,
                                    sendInfo.CkNum
                                    );
                            }
                            else
                            {
                                recStr = string.Format("{0}|{1}|{2}|{3}|{4}|{5}|{6}|{7}",
                         dtInfo?.Out_regDate,
                         dtInfo?.Out_endDate,
                         dtInfo?.Out_isRegForever.ToString() ?? "false",
                         sendInfo.Out_Msg,
                         dtInfo?.Out_days,
                         sendInfo.In_dwmch,
                         rlt.ToString(),
                         connStr
                         );
                            }
                            // Encrypted with the module's key from keyOldNew. A module code that
                            // is not there gets secondKey.
                            recStr = ClassDesPwd.DesEncrypt(recStr, keyOldNew.ContainsKey(remark) ? keyOldNew[remark] : secondKey);
                        }
                        else
                        {
                            // Any request other than "GetRegStr", and any failure while building
                            // the reply, gets this fixed plain-text answer.
                            recStr = "Server Say 00000000";
                        }
                    }
                    catch (Exception e)
                    {
                        AddRunningInfo("返回注册信息异常"+e.Message);
                        recStr = "Server Say 00000000";
                    }
                    // Exactly one reply is sent for each Receive, and then the loop waits for the
                    // client's next request.
                    myClientSocket.Send(Encoding.Unicode.GetBytes(recStr));
                }
                catch (SocketException se)
                {
                    if (se.ErrorCode > 10055 && se.ErrorCode < 10000)
                    {
                        AddRunningInfo("ReceiveMessageSocketException:" + se.Message);
                    }
                    break;
                }
                catch (Exception ex)
                {
                    AddRunningInfo("ReceiveMessage:" + ex.Message);
                    // Non-socket errors close the client socket before the loop ends.
                    myClientSocket.Close();
                    break;
                }
            }
        }


        private void SetUIBut(bool bType)
        {
            // true means running: stop is enabled and start and the IP choice are locked.
            // SetTaskBar and FrmMdiMain_FormClosing read TsButStop.Enabled as the running flag.
            TsButStop.Enabled = bType;
            停止ToolStripMenuItem.Enabled = bType;
            TsButBegin.Enabled = !bType;
            tsCobIP.Enabled = !bType;
            开始ToolStripMenuItem.Enabled = !bType;
        }

        #region 服务控制

        /// <summary>
        /// A new socket is created on each start. Stop closes it so that the blocking Accept
        /// returns.
        /// </summary>
        Socket serverSocket;
        private void TsButStop_Click(object sender, EventArgs e)
        {
            try
            {
                if (svrThread != null && (svrThread.IsAlive))
                {
                    try
                    {
                        // The socket is closed first so that Accept throws and the thread can
                        // leave its loop. Abort then ends the thread if it is still blocked.
                        serverSocket.Close();
                    }
                    catch { }
                    svrThread.Abort();
                    svrThread = null;
                }
                // The buttons are reset and the stop is logged even when no listener was running.
                SetUIBut(false);
                AddRunningInfo("服务已停止");
            }
            catch (Exception ex)
            {
                AddRunningInfo("tsButStop_Click:" + ex.Message);
            }
        }

        #endregion

        private void AboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string str = "";
            // Builds a plain text box with the title, the assembly version and the product
            // version.
            str += this.Text + "\t设计：示例软件有限公司\r\n";
            System.Reflection.Assembly version = System.Reflection.Assembly.GetExecutingAssembly();
            str += "程序集版本：" + version.GetName().Version.ToString() + "\n";
            str += "文件版本：" + Application.ProductVersion + "\n";
            MessageBox.Show(null, str, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void TsSetup_Click(object sender, EventArgs e)
        {
            // The toolbar button shares the handler of the settings menu item.
            设置ToolStripMenuItem_Click(sender, e);
        }

        private void TsReg_Click(object sender, EventArgs e)
        {
            // The toolbar button shares the product registration handler, including the reset of
            // the daily registration time.
            产品注册ToolStripMenuItem_Click(sender, e);
        }

        private void FrmMdiMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Stops the listener and hides the tray icon. Environment.Exit then ends the
                // process, including client threads that are still running.
                TsButStop_Click(null, null);
                this.ntfIconMain.Visible = false;
            }
            catch { }
            Environment.Exit(0);
        }

        private void FrmMdiMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is cancelled whenever the service is running, whatever the reason, so the
            // user must stop the service before the exit menu items can work.
            if (TsButStop.Enabled)
            {
                ShowMsgbox.Show("服务开启时不允许退出程序！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error, true);
                e.Cancel = true;
            }
        }


        private void 退出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void TsClPrint_Click(object sender, EventArgs e)
        {
            lstRunningInfo.Items.Clear();
        }

        private void 数据库设置SToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // DbType selects which connection settings FrmDataBaseIni edits. "SKWMS" is also the
            // module code that gets the nine-field reply in ReceiveMessage.
            new FrmDataBaseIni() { DbType = "SKWMS" }.ShowDialog();


        }

        private void tsmNewKey_Click(object sender, EventArgs e)
        {
            // The dialog gets a module-to-"uses 2.0 key" map built from NewOrOld and returns its
            // edited map in the same property.
            FrmKeySet frm = new FrmKeySet() { NewOrOld = NewOrOld.ToDictionary(d => d.Mkbh, d => d.NewOld) };
            var rt = frm.ShowDialog();
            if (rt != DialogResult.OK) return;
            // Only modules that appear in the returned map change. true becomes "2.0" and false
            // becomes "1.0". The key maps are then rebuilt and the cache file is saved, so clients
            // get the new keys right away.
            rsInfo.DtRegInfo.ForEach(d => { if (frm.NewOrOld.TryGetValue(d.Remark, out bool isNew)) d.KeyVerson = isNew ? "2.0" : "1.0"; });
            SetKeyVerson();
            CreateDesFile(regName);
        }

        private void tsmCheckRegister_Click(object sender, EventArgs e)
        {

            try
            {

                if (rsInfo.IsWeb == 0)
                {
                    // Online mode marks the request as a check before it is sent to the
                    // registration server.
                    rsInfo.RegType = "Check";
                    RegStrInfo gInfo = SendReg(rsInfo);
                    if (gInfo == null)
                    {
                        MessageBox.Show("请求注册，网络链接超时，请重试！");
                        // With no reply, days are capped to 7 as in CheckWebReg and the list is
                        // redrawn at once.
                        UpdateDaysWhenDuanW();
                        BindRegProduct();//重新绑定
                        tslState.Text = "请求注册，网络链接超时，请重试！";
                        return;
                    }
                    if (gInfo.RetType == "Success")
                    {
                        // Unlike CheckWebReg, this keeps the server's IsWeb value. It then saves
                        // the record, rechecks, rebinds the list and starts the listener if it is
                        // stopped.
                        rsInfo = gInfo;
                        rsInfo.In_mid = sysID;
                        CreateDesFile(regName);
                        if (DateTime.Compare(DateTime.Parse(rsInfo.In_serverDate), DateTime.Now) < 0)
                        {
                            rsInfo.In_serverDate = DateTime.Now.ToString("yyyy-MM-dd");
                        }
                        ClassCkReg.CheckReg(ref rsInfo);
                        SetKeyVerson();
                        BindRegProduct();//重新绑定
                        tslState.Text = "";
                        if (svrThread == null || (!svrThread.IsAlive))
                        {
                            TsButBegin.PerformClick();
                        }
                    }
                    else if (gInfo.RetType == "Retry")
                    {
                        MessageBox.Show(gInfo.Out_Msg);
                        tslState.Text = gInfo.Out_Msg;
                    }
                    else if (gInfo.RetType == "Error")
                    {
                        MessageBox.Show(gInfo.Out_Msg);
                        tslState.Text = gInfo.Out_Msg;
                        // End dates become yesterday in memory only. The cache file is not
                        // rewritten here.
                        rsInfo.DtRegInfo.ForEach(d => { d.Out_endDate = DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd"); });
                    }
                    else
                    {
                        MessageBox.Show("等待审批中！");
                    }
                }
                else
                {
                    OpenFileDialog d = new OpenFileDialog();//打开文件框
                    d.Filter = "文件注册(*.slrx)|*.slrx";
                    if (d.ShowDialog() == DialogResult.OK)
                    {
                        string regFilePath = d.FileName;
                        string encryptStr = File.ReadAllText(regFilePath);
                        // File mode: a .slrx file chosen by the user is decrypted with privateKey,
                        // replaces rsInfo, is saved to the cache file, and the service is started.
                        rsInfo = JsonConvert.DeserializeObject<RegStrInfo>(RSASample.Decrypt(privateKey, encryptStr));
                        CreateDesFile(regName);
                        TsButBegin.PerformClick();
                    }

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void lstProduct_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Index -1 is passed when the list has no item to draw.
            if (e.Index == -1)
            {
                return;
            }
            ListViewItem lv = lstProduct.Items[e.Index] as ListViewItem;
            if (lv == null)
            {
                return;
            }
            string text0 = lv.Text;
            string text1 = lv.SubItems[1].Text;
            string text2 = lv.SubItems[2].Text;
            // SubItems[3] holds Out_days, set in BindRegProduct. For example, "2" paints orange,
            // "0" paints red, and "" cannot be parsed and paints dark gray.
            bool res = int.TryParse(lv.SubItems[3].Text, out int day);
            Rectangle r = e.Bounds;
            if (!res)
            {
                e.Graphics.FillRectangle(Brushes.DarkGray, r);
            }
            else if (day <= 0)
            {
                e.Graphics.FillRectangle(Brushes.Red, r);
            }
            else if (day <= 3)
            {
                e.Graphics.FillRectangle(Brushes.Orange, r);
            }
            else
            {
                // With more than 3 days left, the normal selection-aware background is used.
                e.DrawBackground();
            }
            using (Font font = new Font("宋体", 9))
            {
                // The module name goes on the first line. The registration date goes 20 pixels
                // lower, and the end date sits 150 pixels to the right of it.
                e.Graphics.DrawString(text0, font, Brushes.Black, r.X, r.Y);
                e.Graphics.DrawString(text1, font, Brushes.Black, r.X, r.Y + 20);
                e.Graphics.DrawString(text2, font, Brushes.Black, r.X + 150, r.Y + 20);
            }
        }

        private void rSAToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Reached only from the hidden toolbar button. It calls RSASample.GetKeyPair.
            RSASample rsa = new RSASample();
            rsa.GetKeyPair();
        }

        private void tsmTmsDbSetting_Click(object sender, EventArgs e)
        {
            new FrmDataBaseIni() { DbType = "TMS" }.ShowDialog();
        }

        private void tsmOmsDbSetting_Click(object sender, EventArgs e)
        {
            new FrmDataBaseIni() { DbType = "OMS" }.ShowDialog();
        }

        private void tsmCWJKDBSetting_Click(object sender, EventArgs e)
        {
            new FrmDataBaseIni() { DbType = "CWPZ" }.ShowDialog();
        }

        private void tsmYjdyDbSetting_Click(object sender, EventArgs e)
        {
            new FrmDataBaseIni() { DbType = "JZDY" }.ShowDialog();
        }

        private void tsmHandMoveQd_Click(object sender, EventArgs e)
        {
            // "SDQD" is also the connection key that ReceiveMessage uses for both the SDQD and the
            // ZDQD modules.
            new FrmDataBaseIni() { DbType = "SDQD" }.ShowDialog();
        }

        private void tsmWES_Click(object sender, EventArgs e)
        {
            new FrmDataBaseIni() { DbType = "WES" }.ShowDialog();
        }
    }
}
