using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;

namespace HardwareInfo
{
    /// <summary>
    /// Builds this machine's code and the registration code that belongs to it.
    /// </summary>
    public class LicenseCodeGenerator
    {
        /// <summary>
        /// This machine's code: the network adapters' physical addresses, sorted, with the
        /// machine name and the processor count, hashed to a short text.
        /// </summary>
        public string BuildCombinedId()
        {
            var addresses = NetworkInterface.GetAllNetworkInterfaces()
                .Select(n => n.GetPhysicalAddress().ToString())
                .Where(a => a.Length > 0)
                .OrderBy(a => a, StringComparer.Ordinal);
            return Hash(string.Join(",", addresses) + "|" + Environment.MachineName + "|" + Environment.ProcessorCount);
        }

        /// <summary>
        /// The registration code for this machine's code.
        /// </summary>
        public string GenerateCode()
        {
            return Hash(BuildCombinedId());
        }

        private static string Hash(string text)
        {
            using (var sha = SHA256.Create())
            {
                return BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(text)), 0, 8).Replace("-", string.Empty);
            }
        }
    }
}
