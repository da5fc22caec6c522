using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace EncryptAssist
{
    public class Utility
    {
        public static string UniversalSaltKey
        {
            get {
                return "UNIVERSAL_SALT_KEY_PLACEHOLDER";
            }
        }

        public static string StandardSaltKeyPerComputer
        {
            get {
                string computerName = Environment.MachineName;
                string userName = Environment.UserName;
                string domainName = Environment.UserDomainName;

                return string.Format("{0}:{1}:{2}", computerName, userName, domainName);
            }
        }

        public static string Encrypt(string plainText, string SaltKey, string PasswordHash, string VIKey)
        {
            if (string.IsNullOrEmpty(plainText)) return plainText;

            // Make VIKey to be of length 16, repeat string until done.
            while (VIKey.Length < 16)
                VIKey = VIKey + VIKey;

            // Finally, get only the required of 16 characters if more.
            if (VIKey.Length > 16)
                VIKey = VIKey.Substring(0, 16);

            // Encode into "bytes" the parameters
            byte[] plainTextBytes = Encoding.UTF8.GetBytes(plainText);
            Rfc2898DeriveBytes passwordAndSaltDataKey = new Rfc2898DeriveBytes(PasswordHash,
                                                            Encoding.ASCII.GetBytes(SaltKey));
            byte[] keyBytes = passwordAndSaltDataKey.GetBytes(32);

            // Algorithm setups
            var crypto = new RijndaelManaged();
            crypto.Mode = CipherMode.CBC;
            crypto.Padding = PaddingMode.Zeros;

            // CBC Mode | Padding Mode
            ICryptoTransform encryptor = crypto.CreateEncryptor(keyBytes,
                                                                    Encoding.ASCII.GetBytes(VIKey));

            // Encrypt the data and write it to a memory stream.
            MemoryStream memStream = new MemoryStream();
            using (CryptoStream cryptStream = new CryptoStream(memStream, encryptor, CryptoStreamMode.Write))
            {
                // Writes the final bytes
                cryptStream.Write(plainTextBytes, 0, plainTextBytes.Length);
                cryptStream.FlushFinalBlock();

                // Convert memory buffer to final bytes.
                byte[] cipherTextBytes = memStream.ToArray();

                // Close the cryptostream
                cryptStream.Close();

                // Close the memory stream
                memStream.Close();

                // Convert to base 64 (string)
                return Convert.ToBase64String(cipherTextBytes);
            }
        }

        public static string Encrypt(string plainText, string SaltKey)
        {
            string computerName = Environment.MachineName;
            string userName = Environment.UserName;
            string domainName = computerName;

            return Encrypt(plainText, SaltKey, userName, domainName);
        }

        public static string Decrypt(string encryptedText, string SaltKey)
        {
            string computerName = Environment.MachineName;
            string userName = Environment.UserName;
            string domainName = computerName;

            return Decrypt(encryptedText, SaltKey, userName, domainName);
        }

        public static string Decrypt(string encryptedText, string SaltKey, string PasswordHash, string VIKey)
        {
            if (string.IsNullOrEmpty(encryptedText)) return encryptedText;

            // Make VIKey to be of length 16, repeat string until done.
            while (VIKey.Length < 16)
                VIKey = VIKey + VIKey;

            // Finally, get only the required of 16 characters if more.
            if (VIKey.Length > 16)
                VIKey = VIKey.Substring(0, 16);

            // convert the base 64 string into bytes
            byte[] cipherTextBytes = Convert.FromBase64String(encryptedText);

            // Encode into "bytes" the parameters
            Rfc2898DeriveBytes passwordAndSaltDataKey = new Rfc2898DeriveBytes(PasswordHash,
                                                        Encoding.ASCII.GetBytes(SaltKey));
            byte[] keyBytes = passwordAndSaltDataKey.GetBytes(32);

            // Algorithm setups
            var crypto = new RijndaelManaged();
            crypto.Mode = CipherMode.CBC;
            crypto.Padding = PaddingMode.None;

            // CBC Mode | Padding Mode
            ICryptoTransform decryptor = crypto.CreateDecryptor(keyBytes,
                                                                    Encoding.ASCII.GetBytes(VIKey));

            // Put encrypted text into a memory stream
            MemoryStream memStream = new MemoryStream(cipherTextBytes);

            // Decypher it into cipherstream
            CryptoStream cryptStream = new CryptoStream(memStream, decryptor, CryptoStreamMode.Read);

            // Get the decrypted bytes in cryptostream into plaintextbytes
            byte[] plainTextBytes = new byte[cipherTextBytes.Length];

            int decryptedByteCount = 0;
            int bytesRead;
            while ((bytesRead = cryptStream.Read(plainTextBytes, decryptedByteCount,
                                                                    plainTextBytes.Length - decryptedByteCount)) > 0)
                decryptedByteCount += bytesRead;

            // Close the memory stream
            memStream.Close();

            // Close the crypto stream
            cryptStream.Close();

            // Return the final string
            return Encoding.UTF8.GetString(plainTextBytes, 0,
                                decryptedByteCount).TrimEnd("\0".ToCharArray());
        }

        public static void EncryptFile(string filename, string filetext, string SaltKey, string PasswordHash, string VIKey)
        {
            using (StreamWriter sw = new StreamWriter(filename, false))
            {
                sw.WriteLine(Encrypt(filetext, SaltKey, PasswordHash, VIKey));
            }
        }

        public static void EncryptFile(string filename, string filetext, string SaltKey)
        {
            using (StreamWriter sw = new StreamWriter(filename, false))
            {
                sw.WriteLine(Encrypt(filetext, SaltKey));
            }
        }

        public static string DecryptFile(string filename, string SaltKey, string PasswordHash, string VIKey)
        {
            using (StreamReader sr = new StreamReader(filename))
            {
                return Decrypt(sr.ReadToEnd(), SaltKey, PasswordHash, VIKey);
            }
        }

        public static string DecryptFile(string filename, string SaltKey)
        {
            using (StreamReader sr = new StreamReader(filename))
            {
                return Decrypt(sr.ReadToEnd(), SaltKey);
            }
        }
    }
}
