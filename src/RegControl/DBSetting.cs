/*
 * Builds a Data Source/Initial Catalog connection string from the four values FrmDataBaseIni saved
 * under the module's section of FrmMdiMain.ini. An empty server means the module is not set up and
 * gives an empty string.
 */
using GarbeLia;

namespace RegControl
{
    /// <summary>
    /// 数据库连接设置
    /// </summary>
    public static class DBSetting
    {
        /// <summary>
        /// 由FrmDataBaseIni保存的设置生成模块的连接字符串，没有设置时返回空
        /// </summary>
        public static string GetConnectString(string dbType)
        {
            IniReadorWrite ini = FrmMdiMain.ini;
            string server = ini.ReadValue(dbType, "服务器", "");
            if (server == "") return "";
            return string.Format("Data Source={0};Initial Catalog={1};User ID={2};Password={3}",
                server,
                ini.ReadValue(dbType, "数据库", ""),
                ini.ReadValue(dbType, "用户名", ""),
                ini.ReadValue(dbType, "密码", ""));
        }
    }
}
