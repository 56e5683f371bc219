/*
 * Holds one request kind, a request for an encryption password.
 */
namespace Norravo.DRANENEX.Windows.Helpers.BackgroundTasks
{
    public enum UIRequestType
    {
        NeedEncryptionPassword,
    }
}
