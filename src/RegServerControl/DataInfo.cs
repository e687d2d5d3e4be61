namespace RegServerControl
{
    /// <summary>
    /// 模块注册信息
    /// </summary>
    public class DataInfo
    {
        /// <summary>
        /// 模块名称
        /// </summary>
        public string Mkmch { get; set; }
        /// <summary>
        /// 模块编号
        /// </summary>
        public string Remark { get; set; }
        /// <summary>
        /// key版本（2.0新key，1.0旧key）
        /// </summary>
        public string KeyVerson { get; set; }
        /// <summary>
        /// 购买状态（已购买）
        /// </summary>
        public string State { get; set; }
        /// <summary>
        /// 注册日期
        /// </summary>
        public string Out_regDate { get; set; }
        /// <summary>
        /// 到期日期（yyyy-MM-dd）
        /// </summary>
        public string Out_endDate { get; set; }
        /// <summary>
        /// 是否正式注册
        /// </summary>
        public bool Out_isRegForever { get; set; }
        /// <summary>
        /// 剩余天数
        /// </summary>
        public int Out_days { get; set; }
    }
}
