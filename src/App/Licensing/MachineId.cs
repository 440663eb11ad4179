using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;

namespace App.Licensing
{
    // The identifier of this machine, hashed from the parts the flags select.
    public static class MachineId
    {
        public static string Compute(bool machineName, bool processor, bool os, bool user, bool network, bool domain)
        {
            StringBuilder parts = new StringBuilder();
            if (machineName) parts.Append(Environment.MachineName).Append('|');
            if (processor) parts.Append(Environment.ProcessorCount).Append(Environment.Is64BitOperatingSystem).Append('|');
            if (os) parts.Append(Environment.OSVersion.VersionString).Append('|');
            if (user) parts.Append(Environment.UserName).Append('|');
            if (network)
            {
                foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces().Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback))
                {
                    parts.Append(nic.GetPhysicalAddress()).Append('|');
                }
            }
            if (domain) parts.Append(Environment.UserDomainName).Append('|');

            using (SHA256 sha = SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(parts.ToString()));
                string hex = BitConverter.ToString(hash, 0, 8).Replace("-", "");
                return string.Join("-", Enumerable.Range(0, 4).Select(i => hex.Substring(i * 4, 4)));
            }
        }
    }
}
