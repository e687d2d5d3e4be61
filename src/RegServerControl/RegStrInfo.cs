using System;
using System.Collections.Generic;

namespace RegServerControl
{
    /// <summary>
    /// 注册信息
    /// </summary>
    public class RegStrInfo
    {
        /// <summary>
        /// 机器码
        /// </summary>
        public string In_mid { get; set; }
        /// <summary>
        /// 单位名称
        /// </summary>
        public string In_dwmch { get; set; }
        /// <summary>
        /// 服务器日期（yyyy-MM-dd）
        /// </summary>
        public string In_serverDate { get; set; } = DateTime.Now.ToString("yyyy-MM-dd");
        /// <summary>
        /// 各模块注册信息
        /// </summary>
        public List<DataInfo> DtRegInfo { get; set; } = new List<DataInfo>();
        /// <summary>
        /// 注册服务器IP
        /// </summary>
        public string IP { get; set; }
        public string Verson { get; set; }
        /// <summary>
        /// 0：网络注册，1：文件注册
        /// </summary>
        public int IsWeb { get; set; }
        /// <summary>
        /// 请求类型（Reg、Check）
        /// </summary>
        public string RegType { get; set; }
        /// <summary>
        /// 返回类型（Success、Retry、Error）
        /// </summary>
        public string RetType { get; set; }
        /// <summary>
        /// 返回信息
        /// </summary>
        public string Out_Msg { get; set; }
        public int Interval { get; set; }
        /// <summary>
        /// 中心仓数量
        /// </summary>
        public int CkNum { get; set; }
    }
}
