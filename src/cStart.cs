/*
 * The licence check. The key registered on this machine (registry value KeyInfo) and the machine's
 * MAC address go to the vendor's licence server; CheckLock returns 0 only when the server confirms
 * them, and 1 when there is no key, the server refuses, or it cannot be reached.
 */
using System;

namespace Esta12K1
{
    using Esta12;

    class cStart
    {
        public byte CheckLock()
        {
            try
            {
                ModifyRegistry reg = new ModifyRegistry();
                string key = reg.ReadReg("KeyInfo");
                if (key == null || key.Equals(string.Empty))
                {
                    return 1;
                }
                GlobalClass.strUniK = key;
                cStart1 oC1 = new cStart1();
                LicenceServer server = new LicenceServer();
                if (server.Confirm(key, oC1.getMacAdd()))
                {
                    return 0;
                }
            }
            catch (Exception)
            {
            }
            return 1;
        }
    }
}
