using System.Windows.Forms;
using Norravo.DRANENEX.Shared.Entities;

namespace Norravo.DRANENEX.Windows.Helpers
{
    /// <summary>
    /// Texts and message boxes for the error codes of the service's answers.
    /// </summary>
    public static class ACHelper
    {
        /// <summary>
        /// The text of an error code; NoError has none. Text data (e.g. the entries in conflict)
        /// is written under it on a line of its own; data of any other kind is not shown.
        /// </summary>
        public static string GetErrorString(ErrorCode error, object data = null)
        {
            string text = GetErrorText(error);
            string details = data as string;
            if (string.IsNullOrEmpty(details))
            {
                return text;
            }
            return string.Format("{0}\r\n{1}", text.TrimEnd(), details);
        }

        /// <summary>
        /// Shows the error a request ended with in a message box over owner (none: no owner);
        /// NoError shows nothing.
        /// </summary>
        public static void ProcessFinalError(ErrorCode error, object data, IWin32Window owner)
        {
            if (error == ErrorCode.NoError)
            {
                return;
            }
            ControlsHelper.MessageBox(GetErrorString(error, data), CultureManager.Strings[TRS.Error_DialogTitle], MessageBoxButtons.OK, MessageBoxIcon.Error, owner);
        }

        /// <summary>
        /// As ProcessFinalError(error, data, owner); data is shown only when withData is set.
        /// </summary>
        public static void ProcessFinalError(ErrorCode error, bool withData, string data, IWin32Window owner)
        {
            ProcessFinalError(error, withData ? data : null, owner);
        }

        private static string GetErrorText(ErrorCode error)
        {
            switch (error)
            {
                case ErrorCode.NoError:
                    return string.Empty;
                case ErrorCode.InvalidResponse:
                    return CultureManager.Strings[TRS.ACHELPER_ErrorOccured];
                case ErrorCode.ConnectionTimeout:
                    return CultureManager.Strings[TRS.ACHELPER_Timeout];
                case ErrorCode.OperationInProgress:
                    return CultureManager.Strings[TRS.ACHELPER_OperationInProgress];
                case ErrorCode.CrossOperationInProgress:
                    return CultureManager.Strings[TRS.ACHELPER_CrossOperationInProgress];
                case ErrorCode.OperationCanceled:
                    return CultureManager.Strings[TRS.ACHELPER_OperationCanceled];
                case ErrorCode.LicenseKeyExpired:
                    return CultureManager.Strings[TRS.ACHELPER_LicenseKeyExpired];
                case ErrorCode.ExcludeIncludeConflictWTF:
                case ErrorCode.ExcludeIncludeConflictWGF:
                case ErrorCode.ExcludeIncludeConflictWGKF:
                case ErrorCode.ExcludeIncludeConflictWNF:
                case ErrorCode.ExcludeIncludeConflictWNKF:
                    return CultureManager.Strings[TRS.ACHELPER_CCSettingsDuplicateEntry];
                case ErrorCode.InvalidSchedulerKey:
                    return CultureManager.Strings[TRS.ACHELPER_CCSchedulerNoValidDate];
                case ErrorCode.SettingInvalidDriveSchedulaer:
                    return CultureManager.Strings[TRS.ACHELPER_DFSchedulerNoValidDate];
                default:
                    return CultureManager.Strings[TRS.ACHELPER_UnknownError];
            }
        }
    }
}
