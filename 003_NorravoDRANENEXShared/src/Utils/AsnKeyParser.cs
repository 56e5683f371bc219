using System;
using System.Security.Cryptography;

namespace Norravo.DRANENEX.Shared.Utils
{
    /// <summary>
    /// Decodes RSA keys in ASN.1 DER (given as base64): public keys as X.509 SubjectPublicKeyInfo,
    /// private keys as PKCS#8 PrivateKeyInfo holding an RSAPrivateKey
    /// </summary>
    public class AsnKeyParser
    {
        private byte[] data;
        private int position;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="base64Key">The base64 text of the DER key</param>
        /// <param name="unused">Every caller passes false; the key is always read as base64 DER</param>
        public AsnKeyParser(string base64Key, bool unused)
        {
            if (base64Key == null) { throw new ArgumentNullException("base64Key"); }
            this.data = Convert.FromBase64String(base64Key);
        }

        /// <summary>
        /// SEQUENCE { SEQUENCE { rsaEncryption, NULL }, BIT STRING { SEQUENCE { n, e } } }
        /// </summary>
        public RSAParameters ParseRSAPublicKey()
        {
            position = 0;
            ReadHeader(AsnKeyBuilder.TagSequence);
            ReadAlgorithmIdentifier();
            int bitStringEnd = ReadHeader(AsnKeyBuilder.TagBitString);
            if (position >= bitStringEnd || data[position] != 0)
            {
                throw new CryptographicException("Invalid ASN.1 key: unexpected unused bits");
            }
            position++;
            ReadHeader(AsnKeyBuilder.TagSequence);

            RSAParameters key = new RSAParameters();
            key.Modulus = ReadInteger(0);
            key.Exponent = ReadInteger(0);
            return key;
        }

        /// <summary>
        /// SEQUENCE { 0, SEQUENCE { rsaEncryption, NULL }, OCTET STRING { SEQUENCE { 0, n, e, d, p, q, dp, dq, qinv } } }
        /// </summary>
        public RSAParameters ParseRSAPrivateKey()
        {
            position = 0;
            ReadHeader(AsnKeyBuilder.TagSequence);
            ReadVersion();
            ReadAlgorithmIdentifier();
            ReadHeader(AsnKeyBuilder.TagOctetString);
            ReadHeader(AsnKeyBuilder.TagSequence);
            ReadVersion();

            // RSACryptoServiceProvider.ImportParameters needs D as long as the modulus,
            // the primes and the CRT values half as long
            RSAParameters key = new RSAParameters();
            key.Modulus = ReadInteger(0);
            int size = key.Modulus.Length;
            int half = (size + 1) / 2;
            key.Exponent = ReadInteger(0);
            key.D = ReadInteger(size);
            key.P = ReadInteger(half);
            key.Q = ReadInteger(half);
            key.DP = ReadInteger(half);
            key.DQ = ReadInteger(half);
            key.InverseQ = ReadInteger(half);
            return key;
        }

        private void ReadAlgorithmIdentifier()
        {
            int end = ReadHeader(AsnKeyBuilder.TagSequence);
            byte[] oid = ReadContents(AsnKeyBuilder.TagOid);
            if (oid.Length != AsnKeyBuilder.RsaEncryptionOid.Length)
            {
                throw new CryptographicException("Invalid ASN.1 key: not an RSA key");
            }
            for (int i = 0; i < oid.Length; i++)
            {
                if (oid[i] != AsnKeyBuilder.RsaEncryptionOid[i])
                {
                    throw new CryptographicException("Invalid ASN.1 key: not an RSA key");
                }
            }
            position = end; // skip the NULL parameters
        }

        private void ReadVersion()
        {
            byte[] version = ReadInteger(0);
            if (version.Length != 1 || version[0] != 0)
            {
                throw new CryptographicException("Invalid ASN.1 key: unsupported version");
            }
        }

        /// <summary>
        /// Reads an INTEGER as an unsigned big-endian value without leading zeros
        /// (one byte for zero), left-padded with zeros to length if that is given
        /// </summary>
        private byte[] ReadInteger(int length)
        {
            byte[] contents = ReadContents(AsnKeyBuilder.TagInteger);
            int start = 0;
            while (start < contents.Length - 1 && contents[start] == 0)
            {
                start++;
            }
            int count = contents.Length - start;
            if (length < count)
            {
                length = count;
            }

            byte[] value = new byte[length];
            Array.Copy(contents, start, value, length - count, count);
            return value;
        }

        private byte[] ReadContents(byte tag)
        {
            int end = ReadHeader(tag);
            byte[] contents = new byte[end - position];
            Array.Copy(data, position, contents, 0, contents.Length);
            position = end;
            return contents;
        }

        /// <summary>
        /// Reads the tag and the length, leaves the position at the contents
        /// </summary>
        /// <returns>The end of the contents</returns>
        private int ReadHeader(byte tag)
        {
            if (position + 2 > data.Length || data[position] != tag)
            {
                throw new CryptographicException("Invalid ASN.1 key: expected tag " + tag);
            }
            position++;

            int length = data[position++];
            if (length >= 0x80)
            {
                int count = length & 0x7F;
                if (count < 1 || count > 3 || position + count > data.Length)
                {
                    throw new CryptographicException("Invalid ASN.1 key: bad length");
                }
                length = 0;
                for (int i = 0; i < count; i++)
                {
                    length = (length << 8) | data[position++];
                }
            }

            if (position + length > data.Length)
            {
                throw new CryptographicException("Invalid ASN.1 key: truncated");
            }
            return position + length;
        }
    }
}
