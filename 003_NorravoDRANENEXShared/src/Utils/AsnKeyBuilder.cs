using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;

namespace Norravo.DRANENEX.Shared.Utils
{
    /// <summary>
    /// Encodes RSA keys in ASN.1 DER: public keys as X.509 SubjectPublicKeyInfo,
    /// private keys as PKCS#8 PrivateKeyInfo
    /// </summary>
    public static class AsnKeyBuilder
    {
        /// <summary>
        /// A DER encoded message
        /// </summary>
        public class AsnMessage
        {
            private byte[] octets;

            public AsnMessage(byte[] octets)
            {
                this.octets = octets;
            }

            public byte[] GetBytes()
            {
                return (byte[])octets.Clone();
            }
        }

        internal const byte TagInteger = 0x02;
        internal const byte TagBitString = 0x03;
        internal const byte TagOctetString = 0x04;
        internal const byte TagNull = 0x05;
        internal const byte TagOid = 0x06;
        internal const byte TagSequence = 0x30;

        /// <summary>
        /// The DER contents of the OID rsaEncryption (1.2.840.113549.1.1.1)
        /// </summary>
        internal static readonly byte[] RsaEncryptionOid = { 0x2A, 0x86, 0x48, 0x86, 0xF7, 0x0D, 0x01, 0x01, 0x01 };

        /// <summary>
        /// SEQUENCE { SEQUENCE { rsaEncryption, NULL }, BIT STRING { SEQUENCE { n, e } } }
        /// </summary>
        public static AsnMessage PublicKeyToX509(RSAParameters key)
        {
            byte[] rsaPublicKey = Sequence(Integer(key.Modulus), Integer(key.Exponent));
            byte[] bitString = new byte[rsaPublicKey.Length + 1];
            Array.Copy(rsaPublicKey, 0, bitString, 1, rsaPublicKey.Length); // no unused bits

            return new AsnMessage(Sequence(AlgorithmIdentifier(), Encode(TagBitString, bitString)));
        }

        /// <summary>
        /// SEQUENCE { 0, SEQUENCE { rsaEncryption, NULL }, OCTET STRING { SEQUENCE { 0, n, e, d, p, q, dp, dq, qinv } } }
        /// </summary>
        public static AsnMessage PrivateKeyToPKCS8(RSAParameters key)
        {
            byte[] version = Integer(new byte[] { 0 });
            byte[] rsaPrivateKey = Sequence(version, Integer(key.Modulus), Integer(key.Exponent), Integer(key.D),
                Integer(key.P), Integer(key.Q), Integer(key.DP), Integer(key.DQ), Integer(key.InverseQ));

            return new AsnMessage(Sequence(version, AlgorithmIdentifier(), Encode(TagOctetString, rsaPrivateKey)));
        }

        private static byte[] AlgorithmIdentifier()
        {
            return Sequence(Encode(TagOid, RsaEncryptionOid), Encode(TagNull, new byte[0]));
        }

        /// <summary>
        /// An INTEGER from an unsigned big-endian value
        /// </summary>
        private static byte[] Integer(byte[] value)
        {
            if (value == null) { throw new CryptographicException("Missing RSA key parameter"); }

            int start = 0;
            while (start < value.Length - 1 && value[start] == 0)
            {
                start++;
            }

            List<byte> contents = new List<byte>();
            if (value.Length == 0 || value[start] >= 0x80)
            {
                contents.Add(0); // keep the value positive
            }
            for (int i = start; i < value.Length; i++)
            {
                contents.Add(value[i]);
            }
            return Encode(TagInteger, contents.ToArray());
        }

        private static byte[] Sequence(params byte[][] elements)
        {
            using (MemoryStream contents = new MemoryStream())
            {
                foreach (byte[] element in elements)
                {
                    contents.Write(element, 0, element.Length);
                }
                return Encode(TagSequence, contents.ToArray());
            }
        }

        /// <summary>
        /// Tag, DER length (short form below 128, long form above), contents
        /// </summary>
        private static byte[] Encode(byte tag, byte[] contents)
        {
            List<byte> result = new List<byte>();
            result.Add(tag);

            int length = contents.Length;
            if (length < 0x80)
            {
                result.Add((byte)length);
            }
            else
            {
                List<byte> lengthBytes = new List<byte>();
                for (int l = length; l > 0; l >>= 8)
                {
                    lengthBytes.Insert(0, (byte)(l & 0xFF));
                }
                result.Add((byte)(0x80 | lengthBytes.Count));
                result.AddRange(lengthBytes);
            }

            result.AddRange(contents);
            return result.ToArray();
        }
    }
}
