/*
 * Decides whether a registration is in force from RegStrInfo.DtRegInfo. SetDays first computes
 * each purchased module's remaining days from In_serverDate. InForce then accepts purchased
 * modules marked forever or with days left. Both checks leave a result message in Out_Msg.
 */
using System;
using System.Linq;

namespace RegServerControl
{
    /// <summary>
    /// 注册检查
    /// </summary>
    public static class ClassCkReg
    {
        /// <summary>
        /// 至少一个已购买模块在有效期内时为真
        /// </summary>
        public static bool CheckReg(ref RegStrInfo info)
        {
            if (info == null) return false;
            SetDays(info);
            bool rlt = info.DtRegInfo.Any(InForce);
            info.Out_Msg = rlt ? "注册正常" : "未注册或注册已到期";
            return rlt;
        }

        /// <summary>
        /// 模块编号为remark的模块已购买且在有效期内时为真
        /// </summary>
        public static bool CheckReg(ref RegStrInfo info, string remark)
        {
            if (info == null) return false;
            SetDays(info);
            DataInfo item = info.DtRegInfo.FirstOrDefault(d => d.Remark == remark);
            if (item == null || item.State != "已购买")
            {
                info.Out_Msg = "模块[" + remark + "]未购买";
                return false;
            }
            if (!InForce(item))
            {
                info.Out_Msg = "模块[" + remark + "]注册已到期";
                return false;
            }
            info.Out_Msg = "注册正常";
            return true;
        }

        /// <summary>
        /// 按服务器日期计算已购买模块的剩余天数
        /// </summary>
        private static void SetDays(RegStrInfo info)
        {
            // Counts from the server's date, not the local clock; an In_serverDate that does not
            // parse throws, while an end date that does not parse gives 0 days.
            DateTime today = DateTime.Parse(info.In_serverDate).Date;
            foreach (DataInfo item in info.DtRegInfo.Where(d => d.State == "已购买"))
            {
                item.Out_days = DateTime.TryParse(item.Out_endDate, out DateTime endDate) ? (endDate.Date - today).Days : 0;
            }
        }

        private static bool InForce(DataInfo item)
        {
            // Days must be above zero, so a module ending on the server date (0 days) is already
            // out of force; ending two days later gives 2 and passes.
            return item.State == "已购买" && (item.Out_isRegForever || item.Out_days > 0);
        }
    }
}
