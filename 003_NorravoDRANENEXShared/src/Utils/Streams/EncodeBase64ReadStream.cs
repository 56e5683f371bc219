using System.IO;
using System.Security.Cryptography;

namespace Norravo.DRANENEX.Shared.Utils.Streams
{
    /// <summary>
    /// Reading yields the inner stream as base64 ASCII text on one line, without line breaks
    /// </summary>
    public class EncodeBase64ReadStream : ReadOnlyStreamBase
    {
        public EncodeBase64ReadStream(Stream input)
            : base(new CryptoStream(input, new ToBase64Transform(), CryptoStreamMode.Read))
        {
        }
    }
}
