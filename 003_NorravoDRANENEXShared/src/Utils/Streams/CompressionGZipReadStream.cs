using System;
using System.IO;
using System.IO.Compression;

namespace Norravo.DRANENEX.Shared.Utils.Streams
{
    /// <summary>
    /// Reading yields the GZip compressed bytes of the inner stream
    /// </summary>
    public class CompressionGZipReadStream : ReadOnlyStreamBase
    {
        private MemoryStream output;
        private int outputPosition;
        private GZipStream gzip;
        private byte[] chunk;
        private bool finished;

        public CompressionGZipReadStream(Stream input) : base(input)
        {
            this.output = new MemoryStream();
            // leaveOpen true keeps output usable after gzip is disposed at the end of the input.
            this.gzip = new GZipStream(output, System.IO.Compression.CompressionMode.Compress, true);
            this.chunk = new byte[8192];
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            // Compress more of the input until some output is ready or the input is done
            while (outputPosition >= output.Length && !finished)
            {
                // Reached only when all compressed bytes so far were returned, so emptying output
                // loses nothing.
                output.SetLength(0);
                outputPosition = 0;
                int read = Source.Read(chunk, 0, chunk.Length);
                if (read > 0)
                {
                    gzip.Write(chunk, 0, read);
                }
                else
                {
                    // Disposing writes the last compressed block and the GZip trailer into output.
                    gzip.Dispose();
                    finished = true;
                }
            }

            // Returns 0 only after the input ended and all output was returned.
            int n = (int)Math.Min(count, output.Length - outputPosition);
            Array.Copy(output.GetBuffer(), outputPosition, buffer, offset, n);
            outputPosition += n;
            return n;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                gzip.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
