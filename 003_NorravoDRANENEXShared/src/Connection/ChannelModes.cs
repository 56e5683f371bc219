namespace Norravo.DRANENEX.Shared.Connection
{
    /// <summary>
    /// Compression of the data channel.
    /// </summary>
    public enum CompressionMode
    {
        None,
        GZip
    }

    /// <summary>
    /// Encryption of the data channel.
    /// </summary>
    public enum EncryptionMode
    {
        None,
        AES,
        RSA
    }

    /// <summary>
    /// Encoding of the data channel.
    /// </summary>
    public enum EncodingMode
    {
        Base
    }

    /// <summary>
    /// Format of the data sent on the channel.
    /// </summary>
    public enum DataFormatMode
    {
        Xml
    }
}
