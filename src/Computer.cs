/*
 * Builds a machine code by MD5-hashing the machine name joined by "|" to one adapter's physical
 * address, returned as 32 hex digits without dashes.
 */
using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;

namespace GarbeLia
{
    /// <summary>
    /// 机器信息
    /// </summary>
    public static class Computer
    {
        /// <summary>
        /// 由机器名和网卡物理地址生成机器码
        /// </summary>
        public static string CreateSysID()
        {
            // Drops loopback adapters and empty or all-zero addresses, then sorts and takes the
            // first, so the pick does not depend on adapter order; with none left the address part
            // is empty.
            string mac = NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .Select(n => n.GetPhysicalAddress().ToString())
                .Where(a => a.Trim('0').Length > 0)
                .OrderBy(a => a)
                .FirstOrDefault() ?? "";
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName + "|" + mac));
                return BitConverter.ToString(hash).Replace("-", "");
            }
        }
    }
}
