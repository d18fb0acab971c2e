/*
 * Encrypts a string with DES and Base64, and converts strings to and from hex of their UTF-16
 * bytes, which together give LicenseChecker its key format. Each method catches every exception
 * and returns an empty string instead.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace RaldaTec
{
    public static class LicenseEncryption
    {
        public static string EncryptKey(string plainString, string cryptoKey)
        {
            string hashString = "";
            try
            {
                // The ASCII bytes of cryptoKey serve as both key and IV, so DES needs an
                // eight-byte key string, and decryption must use the same one.
                byte[] desKey = Encoding.ASCII.GetBytes(cryptoKey);
                DESCryptoServiceProvider tdesKey = new DESCryptoServiceProvider();
                MemoryStream memStream = new MemoryStream();
                CryptoStream crypStream = new CryptoStream(memStream, tdesKey.CreateEncryptor(desKey, desKey), CryptoStreamMode.Write);
                StreamWriter streamWriter = new StreamWriter(crypStream);
                streamWriter.Write(plainString);
                streamWriter.Flush();
                // FlushFinalBlock writes the padded last block. GetBuffer can be longer than the
                // data, so only Length bytes go to Base64.
                crypStream.FlushFinalBlock();
                streamWriter.Flush();
                hashString = Convert.ToBase64String(memStream.GetBuffer(), 0, (int)memStream.Length);
            }
            catch
            {
            }
            return hashString;
        }
        public static string DecryptKey(string hashString, string cryptoKey)
        {
            string plainString = "";
            try
            {
                byte[] desKey = Encoding.ASCII.GetBytes(cryptoKey);
                DESCryptoServiceProvider tdesKey = new DESCryptoServiceProvider();
                // StreamReader decodes the plaintext, which EncryptKey wrote with StreamWriter's
                // default UTF-8.
                plainString = new StreamReader(new CryptoStream(new MemoryStream(Convert.FromBase64String(hashString)), tdesKey.CreateDecryptor(desKey, desKey), CryptoStreamMode.Read)).ReadToEnd();
            }
            catch
            {
            }
            return plainString;
        }
        public static string ConvertStringToHex(string stringChar)
        {
            string hexString = "";
            try
            {
                // UTF-16LE gives two bytes per character, so each character becomes four hex
                // digits: "A" is 41 00, written "4100".
                byte[] stringBytes = Encoding.Unicode.GetBytes(stringChar);
                StringBuilder sbBytes = new StringBuilder(stringBytes.Length * 2);
                foreach (byte b in stringBytes)
                {
                    sbBytes.AppendFormat("{0:X2}", b);
                }
                hexString = sbBytes.ToString();
            }
            catch
            {
            }
            return hexString;
        }
        public static string ConvertHexToString(string hexChar)
        {
            string plainString = "";
            try
            {
                int NumberChars = hexChar.Length;
                byte[] bytes = new byte[NumberChars / 2];
                for (int i = 0; i < NumberChars; i += 2)
                {
                    // Odd-length input makes the last Substring overrun and throw, so the result
                    // is an empty string.
                    bytes[i / 2] = Convert.ToByte(hexChar.Substring(i, 2), 16);
                }
                plainString = Encoding.Unicode.GetString(bytes);
            }
            catch
            {
            }
            return plainString;
        }
    }
}
