/*
 * Holds one settable flag, IsClosing, for callers to set and read.
 */
namespace Norravo.DRANENEX.Windows.Entities
{
    internal class AcServiceExtraInfo
    {
        #region Public Members

        public bool IsClosing { get; set; }

        #endregion
    }
}
