/*
 * Stand-in for the vendor's licence server, which cannot be reached here: it refuses every key.
 * Compiled into Esta12 (see src/Esta12.csproj).
 */
namespace Esta12
{
    class LicenceServer
    {
        public bool Confirm(string key, string macAddress)
        {
            return false;
        }
    }
}
