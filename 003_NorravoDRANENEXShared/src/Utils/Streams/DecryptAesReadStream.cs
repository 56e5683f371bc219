using System.IO;
using System.Security.Cryptography;

namespace Norravo.DRANENEX.Shared.Utils.Streams
{
    /// <summary>
    /// Reading yields the inner stream decrypted with AES (CBC, PKCS7)
    /// </summary>
    public class DecryptAesReadStream : ReadOnlyStreamBase
    {
        public DecryptAesReadStream(Stream input, byte[] key, byte[] iv)
            : base(new CryptoStream(input, CreateAesTransform(key, iv, false), CryptoStreamMode.Read))
        {
        }
    }
}
