/*
 * Derives a registration machine code from fixed facts about the host and reports the registration
 * status.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace CYDAREL.Basic.Helpers
{
    /// <summary>
    /// 程序注册：机器码由本机固定信息计算；序列号按机器码发放
    /// </summary>
    public class PCHelper
    {
        /// <summary>
        /// 本机是否已注册。序列号的发放规则不在本程序中，也没有保存序列号的位置，
        /// 所以没有序列号能通过验证，始终返回假。
        /// </summary>
        public static bool IsRegisterd
        {
            get { return false; }
        }

        /// <summary>
        /// 机器码：本机标识（/etc/machine-id，没有时为机器名）与处理器数、系统类型的SHA1摘要，格式XXXX-XXXX-XXXX-XXXX
        /// </summary>
        public static string GetComputerCode()
        {
            var machineId = File.Exists("/etc/machine-id") ? File.ReadAllText("/etc/machine-id").Trim() : Environment.MachineName;
            // The facts are joined with |, so the same machine id on a box with a different
            // processor count or OS platform gives a different code.
            var facts = string.Join("|", machineId, Environment.ProcessorCount, Environment.OSVersion.Platform, Environment.Is64BitOperatingSystem);
            using (var sha = SHA1.Create())
            {
                var hex = string.Concat(sha.ComputeHash(Encoding.UTF8.GetBytes(facts)).Take(8).Select(o => o.ToString("X2")));
                // Only the first 8 hash bytes are used, giving 16 hex digits in four groups; for
                // example, 0123456789ABCDEF becomes 0123-4567-89AB-CDEF.
                return string.Join("-", Enumerable.Range(0, 4).Select(i => hex.Substring(i * 4, 4)));
            }
        }
    }
}
