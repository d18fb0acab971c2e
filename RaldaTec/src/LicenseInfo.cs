/*
 * Holds the fields decoded from a licence key, including its expiry date.
 */
using System;

namespace RaldaTec
{
    public class LicenseInfo
    {
        public string Application;
        public string Version;
        public string Company;
        public string Username;
        public string Machine;
        public DateTime ExpiryDate;
    }
}
