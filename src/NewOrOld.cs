namespace GarbeLia
{
    /// <summary>
    /// 模块key新旧
    /// </summary>
    public class NewOrOld
    {
        /// <summary>
        /// 模块编号
        /// </summary>
        public string Mkbh { get; set; }
        /// <summary>
        /// true为新key
        /// </summary>
        public bool NewOld { get; set; }
    }
}
