/*
 * Encrypts and decrypts strings with a Rijndael key and IV derived from MasterPassword and a fixed
 * salt, so text round-trips only while the same password is set. The public string methods turn
 * text into UTF-16 bytes, and Base64 on the ciphertext side. They then call private byte-level
 * helpers that stream the data through a CryptoStream into memory.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.IO;
using Norravo.DRANENEX.Windows.Helpers;
using System.Security;

namespace Norravo.DRANENEX.Windows.Crypto
{
    public static class EncDec
    {
        /// <summary>
        /// Shared by both directions; changing it changes the derived key, so strings encrypted
        /// earlier no longer decrypt.
        /// </summary>
        private static readonly byte[] Salt = Encoding.ASCII.GetBytes("SALT_PLACEHOLDER");

        /// <summary>
        /// Must be set before either public method runs; both throw ArgumentNullException while it
        /// is null.
        /// </summary>
        public static SecureString MasterPassword
        {
            get;
            set;
        }

        private static byte[] Encrypt(byte[] clearData, byte[] Key, byte[] IV)
        {
            MemoryStream ms = new MemoryStream();
            Rijndael alg = Rijndael.Create();
            alg.Key = Key;
            alg.IV = IV;

            // Closing the CryptoStream flushes the final padded block into ms, so ToArray must
            // come after Close to get the whole output.
            CryptoStream cs = new CryptoStream(ms, alg.CreateEncryptor(), CryptoStreamMode.Write);
            cs.Write(clearData, 0, clearData.Length);
            cs.Close();
            return ms.ToArray();
        }

        public static string Encrypt(string clearText)
        {
            if (MasterPassword == null)
                throw new ArgumentNullException("MasterPassword not set");

            byte[] clearBytes = System.Text.Encoding.Unicode.GetBytes(clearText);
            string mp = Helper.SecureStringToString(MasterPassword);

            // Key and IV come from one PasswordDeriveBytes instance, 32 bytes first and then 16;
            // Decrypt repeats this exact order, and any change in order or size yields a different
            // key and IV.
            PasswordDeriveBytes pdb = new PasswordDeriveBytes(mp, Salt);

            // The 32-byte key selects 256-bit Rijndael, and the 16-byte IV matches its default
            // 128-bit block.
            string output = Convert.ToBase64String(Encrypt(clearBytes, pdb.GetBytes(32), pdb.GetBytes(16)));
            return output;
        }

        private static byte[] Decrypt(byte[] cipherData, byte[] Key, byte[] IV)
        {
            MemoryStream ms = new MemoryStream();
            Rijndael alg = Rijndael.Create();

            alg.Key = Key;
            alg.IV = IV;

            CryptoStream cs = new CryptoStream(ms, alg.CreateDecryptor(), CryptoStreamMode.Write);
            cs.Write(cipherData, 0, cipherData.Length);
            cs.Close();
            return ms.ToArray();
        }

        public static string Decrypt(string cipherText)
        {
            if (MasterPassword == null)
                throw new ArgumentNullException("MasterPassword not set");

            // Input that is not valid Base64 throws FormatException before any key is derived.
            byte[] cipherBytes = Convert.FromBase64String(cipherText);
            string mp = Helper.SecureStringToString(MasterPassword);
            PasswordDeriveBytes pdb = new PasswordDeriveBytes(mp, Salt);
            byte[] decryptedData = Decrypt(cipherBytes, pdb.GetBytes(32), pdb.GetBytes(16));
            // Decoded as UTF-16 to mirror the Encoding.Unicode used in Encrypt.
            return System.Text.Encoding.Unicode.GetString(decryptedData);
        }
    }
}
