using System.IO;
using System.Security.Cryptography;

namespace Norravo.DRANENEX.Shared.Utils.Streams
{
    /// <summary>
    /// Reading yields the inner stream encrypted with AES (CBC, PKCS7)
    /// </summary>
    public class EncryptAesReadStream : ReadOnlyStreamBase
    {
        public EncryptAesReadStream(Stream input, byte[] key, byte[] iv)
            : base(new CryptoStream(input, CreateAesTransform(key, iv, true), CryptoStreamMode.Read))
        {
        }
    }
}
