/*
 * Holds the RSA key pair as Base64 text and the AES keys and IV derived from two exchanged seeds.
 * RandRSAKeys or SetHardcodedRSAKey fills the RSA keys, and RSAEncrypt and RSADecrypt parse them
 * afresh on every call. SetSeeds must run before AESEncrypt or AESDecrypt, because it sets the IV
 * and both direction-specific keys those methods read. Encryption uses one key and decryption the
 * other, so each side's outgoing key matches its peer's incoming key.
 */
using System;
using System.Security.Cryptography;
using Norravo.DRANENEX.Shared.Utils;

namespace Norravo.DRANENEX.Shared.Crypto
{
    /// <summary>
    /// Manages all crypto operations
    /// </summary>
    public class CryptoManager
    {
        #region Constructor
        public CryptoManager() 
        {
        }
        #endregion Constructor

        #region RSA

        /// <summary>
        /// Embedded key texts parsed by SetHardcodedRSAKey.
        /// </summary>
        private string m_strRSApub = "MIGdMA0GCSqGSIb3DQEBAQUAA4GLADCBhwKBgQCmQbMg7Idixufaa0p7v85KW+fRuegmzQHbnshZ8fmySAoL1tEW024FJTYRLVq7ElWjuGE8ht7Fbc7STEjqeUbYNqvtbUczPVXHNEu+XEEgtk3k9E5uPXm0W4Hstm+AaEw22lqoiE4ikOT3g7OEsGIQB1SeJTmU15xPAgs7ItcMQQIBEQ==";
        private string m_strRSApri = "RSA_PRIVATE_KEY_PLACEHOLDER";

        #region Private Global RSA Members

        /// <summary>
        /// ConnectionManager replaces this with the peer's key during the handshake, so RSAEncrypt
        /// then targets the peer.
        /// </summary>
        private string rsaPublicKey; // RSA Public key
        private string rsaPrivateKey; // RSA Private key

        #endregion Private Global Members

        #region Public RSA Key Accessors

        /// <summary>
        /// Gets the RSA public key
        /// </summary>
        public string RSAPublicKey
        {
            get { return this.rsaPublicKey; }
            set { this.rsaPublicKey = value; }
        }

        /// <summary>
        /// Gets the RSA private key
        /// </summary>
        public string RSAPrivateKey
        {
            get { return this.rsaPrivateKey; }
            set { this.rsaPrivateKey = value; }
        }

        #endregion Public RSA Key Accessors

        /// <summary>
        /// Generate the keys
        /// </summary>
        public void RandRSAKeys()
        {
            // Creates a new 1024-bit pair and stores both halves as Base64 of the AsnKeyBuilder
            // encodings, replacing any earlier keys.
            using (RSACryptoServiceProvider RSA = new RSACryptoServiceProvider(1024))
            {
                // Passing true includes the private parameters, which PrivateKeyToPKCS8 needs.
                RSAParameters rsaParameters = RSA.ExportParameters(true);

                AsnKeyBuilder.AsnMessage msgKeypair = AsnKeyBuilder.PublicKeyToX509(rsaParameters);
                this.RSAPublicKey = Convert.ToBase64String(msgKeypair.GetBytes());
            
                msgKeypair = AsnKeyBuilder.PrivateKeyToPKCS8(rsaParameters);
                this.RSAPrivateKey = Convert.ToBase64String(msgKeypair.GetBytes());
            }
        }

        /// <summary>
        /// Sets the hardcoded RSA public and private key
        /// </summary>
        public void SetHardcodedRSAKey()
        {
            // convert RSA public key in ASN to RSAParameters
            AsnKeyParser keyParserPub = new AsnKeyParser(m_strRSApub, false);

            // store RSA public key in Base64 encoded X.509 format
            AsnKeyBuilder.AsnMessage msgKeypairForPub = AsnKeyBuilder.PublicKeyToX509(keyParserPub.ParseRSAPublicKey());

            this.RSAPublicKey = Convert.ToBase64String(msgKeypairForPub.GetBytes());

            // convert RSA private key in ASN to RSAParameters
            AsnKeyParser keyParserPri = new AsnKeyParser(m_strRSApri, false);

            // store RSA private key in Base64 encoded PKCS#8 format
            AsnKeyBuilder.AsnMessage msgKeypairForPri = AsnKeyBuilder.PrivateKeyToPKCS8(keyParserPri.ParseRSAPrivateKey());

            this.RSAPrivateKey = Convert.ToBase64String(msgKeypairForPri.GetBytes());
        }

        /// <summary>
        /// Encrypts data using public key
        /// </summary>
        /// <param name="data">Bytes to encrypt</param>
        /// <returns>Encrypted bytes</returns>
        public byte[] RSAEncrypt(byte[] data)
        {
            try
            {
                // Parses the current public key text on each call, so the latest assignment to
                // RSAPublicKey takes effect.
                using (RSACryptoServiceProvider RSA = new RSACryptoServiceProvider())
                {
                    AsnKeyParser keyParser = new AsnKeyParser(this.rsaPublicKey, false);
                    RSAParameters Key = keyParser.ParseRSAPublicKey();

                    RSA.ImportParameters(Key);

                    // False selects PKCS#1 v1.5 padding, which limits a 1024-bit key to 117 bytes
                    // of input.
                    return RSA.Encrypt(data, false);
                }
            }
            catch (CryptographicException)
            {
                // Callers receive null, not an exception, when the key or data is rejected.
                return null;
            }
        }

        /// <summary>
        /// Decrypts data using private key
        /// </summary>
        /// <param name="data">Bytes to decrypt</param>
        /// <returns>Decrypted bytes</returns>
        public byte[] RSADecrypt(byte[] data)
        {
            try
            {
                using (RSACryptoServiceProvider RSA = new RSACryptoServiceProvider(1024))
                {
                    // Uses the stored private key, which the handshake never replaces.
                    AsnKeyParser keyParser = new AsnKeyParser(this.rsaPrivateKey, false);
                    var Key = keyParser.ParseRSAPrivateKey();

                    RSA.ImportParameters(Key);

                    return RSA.Decrypt(data, false);
                }
            }
            catch (CryptographicException)
            {
                return null;
            }
        }

        #endregion RSA

        #region AES

        #region Private Global AES Members

        /// <summary>
        /// All three stay null until SetSeeds runs.
        /// </summary>
        private byte[] IV;
        private byte[] KeyAESAC;
        private byte[] KeyAESUC;

        #endregion Private Global Members

        #region Public AES Key Accessors

        public byte[] AesIV { get { return IV; } }
        public byte[] AesDecryptionKey { get { return KeyAESAC; } }
        public byte[] AesEncryptionKey { get { return KeyAESUC; } }

        #endregion

        /// <summary>
        /// Combines the two seeds by byte-wise OR and stretches the result with PBKDF2 into three
        /// 16-byte values: the decryption key, the encryption key and a shared IV.
        /// </summary>
        public void SetSeeds(string autoSeed, string UCseed)
        {
            char[] autoChars = autoSeed.ToCharArray();
            char[] UCchars = UCseed.ToCharArray();
            // Length comes from autoSeed, so UCseed must be at least as long or indexing throws.
            byte[] MergedSeed = new byte[autoChars.Length];

            // placeholder salts
            byte[] saltV = new byte[] { 0x01, 0x01, 0x01, 0x01, 0x01, 0x01, 0x01, 0x01, 0x01, 0x01, 0x01, 0x01, 0x01, 0x01, 0x01, 0x01 };
            byte[] salAes = new byte[] { 0x02, 0x02, 0x02, 0x02, 0x02, 0x02, 0x02, 0x02, 0x02, 0x02, 0x02, 0x02, 0x02, 0x02, 0x02, 0x02 };
            byte[] salUC = new byte[] { 0x03, 0x03, 0x03, 0x03, 0x03, 0x03, 0x03, 0x03, 0x03, 0x03, 0x03, 0x03, 0x03, 0x03, 0x03, 0x03 };

            for (int i = 0; i < autoChars.Length; i++)
            {
                byte b1 = (byte)autoChars[i];
                byte b2 = (byte)UCchars[i];
                // For example, '3' (0x33) OR 'j' (0x6A) gives 0x7B.
                MergedSeed[i] = (byte)(b1 | b2);
            }

            // resulting keys are 16 byte each
            int size = 16;
            // The same merged seed with different salts, 5 iterations each, gives independent
            // values; the salAes result decrypts and the salUC result encrypts.
            var KeyAES_AU = new Rfc2898DeriveBytes(MergedSeed, salAes, 5).GetBytes(size);
            var KeyAES_UA = new Rfc2898DeriveBytes(MergedSeed, salUC, 5).GetBytes(size);
            var IVderived = new Rfc2898DeriveBytes(MergedSeed, saltV, 5).GetBytes(size);

            IV = IVderived;
            KeyAESAC = KeyAES_AU;
            KeyAESUC = KeyAES_UA;
        }

        /// <summary>
        /// Encrypts data using AES key
        /// </summary>
        /// <param name="data">Bytes to encrypt</param>
        /// <returns>Encrypted bytes</returns>
        public byte[] AESEncrypt(byte[] data)
        {
            // CBC with PKCS7 padding, so output length rounds up to the next 16 bytes; 20 input
            // bytes become 32.
            using (var aes = new AesCryptoServiceProvider())
            {
                aes.IV = IV;
                aes.Key = KeyAESUC;
                aes.Mode = CipherMode.CBC;
                aes.Padding = PaddingMode.PKCS7;

                using (ICryptoTransform trans = aes.CreateEncryptor(aes.Key, aes.IV))
                {
                    return trans.TransformFinalBlock(data, 0, data.Length);
                }
            }
        }

        /// <summary>
        /// Decrypts data using AES key
        /// </summary>
        /// <param name="data">Bytes to decrypt</param>
        /// <returns>Decrypted bytes</returns>
        public byte[] AESDecrypt(byte[] data)
        {
            // Uses the decryption key with the same IV; input that is not a valid padded CBC block
            // throws rather than returning null.
            using (var aes = new AesCryptoServiceProvider())
            {
                aes.IV = IV;
                aes.Key = KeyAESAC;
                aes.Mode = CipherMode.CBC;
                aes.Padding = PaddingMode.PKCS7;

                using (ICryptoTransform trans = aes.CreateDecryptor(aes.Key, aes.IV))
                {
                    return trans.TransformFinalBlock(data, 0, data.Length);
                }
            }
        }

        #endregion AES
    }
}
