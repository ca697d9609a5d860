using System.Linq;
using System.Text;
using System.Net.NetworkInformation;
using System.Security.Cryptography;

namespace DormeLin
{
    class LicBase    
    {
        public LicBase() 
        {
        }
        
        public static string getMd5Hash(string input)
        {
            MD5 md5encoder = MD5.Create();

            byte[] encryptionBytes = md5encoder.ComputeHash(Encoding.Default.GetBytes(input));
            StringBuilder encryptedString = new StringBuilder();

            for (int count = 0; count < encryptionBytes.Length; count++)
            {
                encryptedString.Append(encryptionBytes[count].ToString(PageCache.GetPage(1604953214)));
            }

            return encryptedString.ToString();
        }

        public static string GetSysID()
        {
            return NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .Select(n => n.GetPhysicalAddress().ToString())
                .FirstOrDefault();
        }
    }
}
