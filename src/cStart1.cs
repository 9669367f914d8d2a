/*
 * Machine identity for the licence: the MAC address of the first network interface that has one.
 */
using System.Net.NetworkInformation;

namespace Esta12
{
    class cStart1
    {
        public string getMacAdd()
        {
            string mac = "";
            foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                mac = nic.GetPhysicalAddress().ToString();
                if (!mac.Equals(string.Empty) && !mac.Equals("000000000000"))
                {
                    break;
                }
            }
            return mac;
        }
    }
}
