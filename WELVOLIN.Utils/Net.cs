/*
 * Network checks: a blocking ICMP ping that turns every failure into false, and a list of this
 * machine's MAC addresses as hyphen-separated upper-case hex.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;

namespace WELVOLIN.Utils
{
    /// <summary>
    /// 网络工具
    /// </summary>
    public static class Net
    {
        /// <summary>
        /// 在 timeout 毫秒内收到应答返回 true，其余情况（含异常）返回 false
        /// </summary>
        public static bool Ping(string host, int timeout = 1000)
        {
            if (string.IsNullOrWhiteSpace(host)) return false;
            try
            {
                using (Ping ping = new Ping())
                {
                    // Send blocks the calling thread for up to timeout milliseconds.
                    PingReply reply = ping.Send(host.Trim(), timeout);
                    return reply != null && reply.Status == IPStatus.Success;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 本机各网卡（回环除外）的 MAC 地址，格式 00-11-22-33-44-55
        /// </summary>
        public static List<string> GetMacByNetworkInterface()
        {
            List<string> macs = new List<string>();
            try
            {
                foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
                {
                    if (ni.NetworkInterfaceType == NetworkInterfaceType.Loopback) continue;
                    byte[] bytes = ni.GetPhysicalAddress().GetAddressBytes();
                    // Interfaces with no hardware address give zero bytes and are skipped.
                    if (bytes.Length == 0) continue;
                    string mac = string.Join("-", bytes.Select(b => b.ToString("X2")));
                    // Duplicates are dropped and the first-seen order is kept. Any exception ends
                    // the scan and returns what was collected so far.
                    if (!macs.Contains(mac)) macs.Add(mac);
                }
            }
            catch
            {
            }
            return macs;
        }
    }
}
