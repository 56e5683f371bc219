using System.IO;
using System.Security.Cryptography;

namespace Norravo.DRANENEX.Shared.Utils.Streams
{
    /// <summary>
    /// Reading yields the bytes of the inner stream's base64 ASCII text (white space is ignored)
    /// </summary>
    public class DecodeBase64ReadStream : ReadOnlyStreamBase
    {
        public DecodeBase64ReadStream(Stream input)
            : base(new CryptoStream(input, new FromBase64Transform(), CryptoStreamMode.Read))
        {
        }
    }
}
