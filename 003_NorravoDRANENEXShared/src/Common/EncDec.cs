using System;
using System.IO;
using System.Security;
using System.Security.Cryptography;
using System.Text;

namespace Norravo.DRANENEX.Shared.Common {
	/// <summary>
	///     Class that contains methods for crypto a decrypto data
	/// </summary>
	public static class EncDec {
		/// <summary>
		///     Gets or sets master password
		/// </summary>
		public static SecureString MasterPassword { get; set; }

		/// <summary>
		///     Encrypt clear data ith key and initialization vector given
		/// </summary>
		/// <param name="clearData">Array of clear data</param>
		/// <param name="Key">Key</param>
		/// <param name="IV">Initialization vector</param>
		/// <returns>Array of encrypted data</returns>
		private static byte[] Encrypt(byte[] clearData, byte[] Key, byte[] IV) {
			MemoryStream ms = new MemoryStream();
			Rijndael alg = Rijndael.Create();
			alg.Key = Key;
			alg.IV = IV;
			CryptoStream cs = new CryptoStream(ms, alg.CreateEncryptor(), CryptoStreamMode.Write);
			cs.Write(clearData, 0, clearData.Length);
			cs.Close();

			return ms.ToArray();
		}

		/// <summary>
		///     Encrypt clear text with master password as a key
		/// </summary>
		/// <param name="clearText">Clear text</param>
		/// <returns>String of encrypted data converted to base 64</returns>
		public static string Encrypt(string clearText) {
			if (MasterPassword == null) {
				throw new ArgumentNullException("MasterPassword not set");
			}

			byte[] clearBytes =	Encoding.Unicode.GetBytes(clearText);
			PasswordDeriveBytes pdb = new PasswordDeriveBytes(Helper.SecureStringToString(MasterPassword),
			new byte[] {
				0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00
			});

			return Convert.ToBase64String(Encrypt(clearBytes, pdb.GetBytes(32), pdb.GetBytes(16)));
		}

		/// <summary>
		///     Decrypts cipher data ith key and initialization vector given
		/// </summary>
		/// <param name="cipherData">Array of cipher data</param>
		/// <param name="Key">Key</param>
		/// <param name="IV">Initialization vector</param>
		/// <returns>Array of decrypted data</returns>
		private static byte[] Decrypt(byte[] cipherData, byte[] Key, byte[] IV) {
			MemoryStream ms = new MemoryStream();
			Rijndael alg = Rijndael.Create();
			alg.Key = Key;
			alg.IV = IV;
			CryptoStream cs = new CryptoStream(ms, alg.CreateDecryptor(), CryptoStreamMode.Write);
			cs.Write(cipherData, 0, cipherData.Length);
			cs.Close();

			return ms.ToArray();
		}

		/// <summary>
		///     Decrypts cipher data ith key and initialization vector given
		/// </summary>
		/// <param name="cipherText">Cipher text</param>
		/// <returns>Clear text</returns>
		public static string Decrypt(string cipherText) {
			if (MasterPassword == null) {
				throw new ArgumentNullException("MasterPassword not set");
			}

			byte[] cipherBytes = Convert.FromBase64String(cipherText);
			PasswordDeriveBytes pdb = new PasswordDeriveBytes(Helper.SecureStringToString(MasterPassword),
				new byte[] {
					0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00
				});

			byte[] clearBytes = Decrypt(cipherBytes, pdb.GetBytes(32), pdb.GetBytes(16));

			return Encoding.Unicode.GetString(clearBytes);

		}

		/// <summary>
		///     Computes the MD5 hash from a string value using .NET's base Cryptography class.
		/// </summary>
		/// <param name="value">String that is converted to the MD5 Hash</param>
		/// <returns>MD5 hash as string.</returns>
		public static string ComputeMD5(string value) {
			if (value == null) {
				return null;
			}

			var enc = System.Text.Encoding.UTF8;
			MD5 md5 = MD5.Create();

			return ByteToHex(md5.ComputeHash(enc.GetBytes(value)));
		}

		/// <summary>
		///     Converts array of byte to string of hexadecimal values.
		/// </summary>
		/// <param name="value">Input array of byte values.</param>
		/// <returns>String of hexadecimal values.</returns>
		public static string ByteToHex(byte[] value) {
			StringBuilder result = new StringBuilder();
			for (int i = 0; i < value.Length; i++) {

				result.Append(value[i].ToString("X2"));
			}

			return result.ToString();
		}
	}
}
