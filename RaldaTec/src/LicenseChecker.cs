/*
 * Builds and checks licences stored as hex-encoded encrypted strings: a product key holding
 * application, version, company, user and machine joined by '#', and a licence key that adds an
 * expiry date, each under its own cipher key. Validation compares the two decrypted records, while
 * activity checks only the expiry. Every method swallows exceptions and returns an empty or false
 * result.
 */
using System;

namespace RaldaTec
{
    public class LicenseChecker
    {
        public string GenerateProductKey(string application, string version, string company, string username, string machine)
        {
            string productkey = "";
            try
            {
                // Fields must not contain '#', since extraction splits on it and a stray one would
                // shift every later field; any failure returns an empty string.
                productkey = LicenseEncryption.ConvertStringToHex(LicenseEncryption.EncryptKey(string.Format("{0}#{1}#{2}#{3}#{4}", application, version, company, username, machine), "KEY1HERE"));
            }
            catch
            {
            }
            return productkey;
        }
        public ProductInfo ExtractProductKey(string productkey)
        {
            ProductInfo objProductInfo = new ProductInfo();
            try
            {
                // A failure leaves the fields partly set: undecryptable input yields "", so Split
                // gives one element, Application becomes "" and index 1 throws, leaving the rest
                // null.
                string productInfo = LicenseEncryption.DecryptKey(LicenseEncryption.ConvertHexToString(productkey), "KEY1HERE");
                objProductInfo.Application = productInfo.Split('#')[0];
                objProductInfo.Version = productInfo.Split('#')[1];
                objProductInfo.Company = productInfo.Split('#')[2];
                objProductInfo.Username = productInfo.Split('#')[3];
                objProductInfo.Machine = productInfo.Split('#')[4];
            }
            catch
            {
            }
            return objProductInfo;
        }
        public LicenseInfo ExtractLicenseKey(string licensekey)
        {
            LicenseInfo objLicInfo = new LicenseInfo();
            try
            {
                string licInfo = LicenseEncryption.DecryptKey(LicenseEncryption.ConvertHexToString(licensekey), "KEY2HERE");
                objLicInfo.Application = licInfo.Split('#')[0];
                objLicInfo.Version = licInfo.Split('#')[1];
                objLicInfo.Company = licInfo.Split('#')[2];
                objLicInfo.Username = licInfo.Split('#')[3];
                objLicInfo.Machine = licInfo.Split('#')[4];
                // If parsing fails, ExpiryDate keeps DateTime.MinValue, which IsLicenseActive then
                // treats as expired.
                objLicInfo.ExpiryDate = DateTime.ParseExact(licInfo.Split('#')[5], "dd-MM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
            }
            catch
            {
            }
            return objLicInfo;
        }
        public bool IsLicenseValid(string productkey, string licensekey)
        {
            bool valid = false;
            try
            {
                ProductInfo _prod = ExtractProductKey(productkey);
                LicenseInfo _lic = ExtractLicenseKey(licensekey);
                // Non-short-circuit & evaluates every comparison. Two failed extractions both give
                // Application "" and null for the rest, so they match here, but the null Version
                // then throws below and the result stays false.
                if ((_prod.Application == _lic.Application) & (_prod.Company == _lic.Company) & (_prod.Username == _lic.Username) & (_prod.Machine == _lic.Machine))
                {
                    // Only the major version must agree: "2.1" and "2.5" pass, but "3.0" against
                    // "2.5" fails. Expiry is not checked here.
                    if (_prod.Version.Split('.')[0] == _lic.Version.Split('.')[0])
                    {
                        valid = true;
                    }
                }
            }
            catch
            {
            }
            return valid;
        }
        public bool IsLicenseActive(string licensekey)
        {
            bool active = false;
            try
            {
                if (!String.IsNullOrEmpty(licensekey))
                {
                    LicenseInfo _lic = ExtractLicenseKey(licensekey);
                    if (DateTime.Now <= _lic.ExpiryDate)
                    {
                        active = true;
                    }
                }
            }
            catch
            {
            }
            return active;
        }
        public bool IsTrialRemain(DateTime installdate)
        {
            bool trialremain = false;
            try
            {
                // Days drops partial days, so an install 7 days ago passes and one 8 days ago
                // fails; a future install date gives a negative count and passes.
                trialremain = (DateTime.Today - installdate).Days <= 7;
            }
            catch
            {
            }
            return trialremain;
        }
    }
}
