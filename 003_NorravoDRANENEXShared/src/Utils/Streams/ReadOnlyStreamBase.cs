using System;
using System.IO;
using System.Security.Cryptography;

namespace Norravo.DRANENEX.Shared.Utils.Streams
{
    /// <summary>
    /// Base of the read-only streams: reading reads the source stream, which disposing disposes;
    /// seeking and writing are not supported
    /// </summary>
    public abstract class ReadOnlyStreamBase : Stream
    {
        protected ReadOnlyStreamBase(Stream source)
        {
            if (source == null) { throw new ArgumentNullException("source"); }
            this.Source = source;
        }

        /// <summary>
        /// Subclasses that change the data read through Source rather than base.Read.
        /// </summary>
        protected Stream Source { get; private set; }

        public override bool CanRead { get { return true; } }
        public override bool CanSeek { get { return false; } }
        public override bool CanWrite { get { return false; } }
        /// <summary>
        /// Length and Position throw, as CanSeek is false; a reader learns the size only by reading
        /// to the end.
        /// </summary>
        public override long Length { get { throw new NotSupportedException(); } }

        public override long Position
        {
            get { throw new NotSupportedException(); }
            set { throw new NotSupportedException(); }
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            return Source.Read(buffer, offset, count);
        }

        /// <summary>
        /// Nothing is ever written, so there is nothing to flush.
        /// </summary>
        public override void Flush()
        {
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            throw new NotSupportedException();
        }

        public override void SetLength(long value)
        {
            throw new NotSupportedException();
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            throw new NotSupportedException();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Source.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates an AES CBC PKCS7 encryptor or decryptor
        /// </summary>
        protected static ICryptoTransform CreateAesTransform(byte[] key, byte[] iv, bool encrypt)
        {
            // The transform stays usable after the Aes object is disposed; the key must be 16, 24
            // or 32 bytes and the iv 16.
            using (Aes aes = Aes.Create())
            {
                aes.Mode = CipherMode.CBC;
                aes.Padding = PaddingMode.PKCS7;
                return encrypt ? aes.CreateEncryptor(key, iv) : aes.CreateDecryptor(key, iv);
            }
        }
    }
}
