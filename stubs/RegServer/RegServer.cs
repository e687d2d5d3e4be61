// 注册服务器替身（stand-in），不是厂商的注册服务器。
// 在 127.0.0.1:6007 上讲 FrmMdiMain.sendSocket / send / GetRegStrInfos 的分段 UTF-16 协议：
// 产品目录来自旁边的 products.json；注册和注册检查一律拒绝（RetType "Error"），从不授予注册，也没有任何设置可以改变这一点。
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace RegServerStub
{
    /// <summary>
    /// 注册服务器替身
    /// </summary>
    public class RegServer
    {
        /// <summary>
        /// 每段应答的字符数（客户端每条消息最多读10240字节）
        /// </summary>
        public const int PieceLen = 500;
        public const string RefusedMsg = "注册被拒绝：这是注册服务器替身，不授予注册。";
        private readonly string catalogueFile;
        private readonly Dictionary<string, StringBuilder> requests = new Dictionary<string, StringBuilder>();
        private readonly Dictionary<string, string> answers = new Dictionary<string, string>();
        private TcpListener listener;

        public RegServer(string catalogueFile)
        {
            this.catalogueFile = catalogueFile;
        }

        public void Start(IPAddress ip, int port)
        {
            listener = new TcpListener(ip, port);
            listener.Start();
            new Thread(Listen) { IsBackground = true }.Start();
        }

        private void Listen()
        {
            while (true)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); }
                catch (SocketException) { return; }
                ThreadPool.QueueUserWorkItem(_ => Serve(client));
            }
        }

        /// <summary>
        /// 每个连接一条消息、一条应答
        /// </summary>
        private void Serve(TcpClient client)
        {
            using (client)
            {
                try
                {
                    NetworkStream stream = client.GetStream();
                    byte[] answer = Encoding.Unicode.GetBytes(Answer(ReadMessage(stream)));
                    stream.Write(answer, 0, answer.Length);
                }
                catch (IOException) { }
            }
        }

        /// <summary>
        /// 读到消息完整为止：beat，或 命令[len=N] 加 N 个字符
        /// </summary>
        private static string ReadMessage(NetworkStream stream)
        {
            MemoryStream ms = new MemoryStream();
            byte[] buffer = new byte[10240];
            while (true)
            {
                int n = stream.Read(buffer, 0, buffer.Length);
                if (n == 0) break;
                ms.Write(buffer, 0, n);
                string text = Encoding.Unicode.GetString(ms.ToArray());
                Match m = Regex.Match(text, @"^\w+\[len=(\d+)\]");
                if (text == "beat" || (m.Success && text.Length - m.Length >= int.Parse(m.Groups[1].Value)) || !stream.DataAvailable && !m.Success) break;
            }
            return Encoding.Unicode.GetString(ms.ToArray());
        }

        /// <summary>
        /// 按协议应答一条消息
        /// </summary>
        public string Answer(string message)
        {
            if (message == "beat") return "ok";
            Match m = Regex.Match(message, @"^(\w+)\[len=\d+\](\w{32})([\s\S]*)$");
            if (!m.Success) return "error";
            string guid = m.Groups[2].Value;
            string rest = m.Groups[3].Value;
            lock (requests)
            {
                switch (m.Groups[1].Value)
                {
                    case "partial":
                        if (!requests.ContainsKey(guid)) requests[guid] = new StringBuilder();
                        requests[guid].Append(rest);
                        return "continue";
                    case "end":
                        if (!answers.ContainsKey(guid)) answers[guid] = Refuse(requests.TryGetValue(guid, out StringBuilder sb) ? sb.ToString() : "");
                        return Piece(answers[guid], int.Parse(rest));
                    case "AllProduct":
                        return Piece(File.ReadAllText(catalogueFile, Encoding.UTF8), int.Parse(rest));
                    case "clear":
                        requests.Remove(guid);
                        answers.Remove(guid);
                        return "ok";
                    default:
                        return "error";
                }
            }
        }

        /// <summary>
        /// 注册或注册检查：原样返回请求，RetType为Error并附拒绝原因
        /// </summary>
        private static string Refuse(string request)
        {
            JObject info;
            try { info = JObject.Parse(request); }
            catch (JsonException) { info = new JObject(); }
            info["RetType"] = "Error";
            info["Out_Msg"] = RefusedMsg;
            return info.ToString(Formatting.None);
        }

        /// <summary>
        /// 第index段：continue[len=N]段，最后一段为end[len=N]段
        /// </summary>
        private static string Piece(string text, int index)
        {
            int start = Math.Min(index * PieceLen, text.Length);
            string piece = text.Substring(start, Math.Min(PieceLen, text.Length - start));
            return (start + PieceLen >= text.Length ? "end" : "continue") + "[len=" + piece.Length + "]" + piece;
        }
    }

    static class Program
    {
        static void Main()
        {
            new RegServer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "products.json")).Start(IPAddress.Loopback, 6007);
            Console.WriteLine("注册服务器替身已启动：127.0.0.1:6007（拒绝所有注册）");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
