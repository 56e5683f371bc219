using System.IO;
using System.IO.Compression;

namespace Norravo.DRANENEX.Shared.Utils.Streams
{
    /// <summary>
    /// Reading yields the decompressed bytes of the GZip inner stream
    /// </summary>
    public class DecompressionGZipReadStream : ReadOnlyStreamBase
    {
        public DecompressionGZipReadStream(Stream input)
            : base(new GZipStream(input, System.IO.Compression.CompressionMode.Decompress))
        {
        }
    }
}
