/*
 * Turns an import or export result into a localized message by looking up CultureManager.Strings
 * with the TRS key that matches the result. NoError maps to the "done" text, and each error value
 * maps to its own message.
 */
using Norravo.DRANENEX.ServiceConfigTool.Helpers;

namespace Norravo.DRANENEX.ServiceConfigTool.Utils.ImportExport
{
    public static class ImportExportHelper
    {
        /// <summary>
        /// Converts the given error enum to a localized message string.
        /// </summary>
        public static string ToString(ImportExportError val)
        {
            switch(val)
            {
                case (ImportExportError.NoError):
                    return CultureManager.Strings[TRS.CFGT_IE_Done];
                case (ImportExportError.CouldNotCreateFile):
                    return CultureManager.Strings[TRS.CFGT_IE_CouldNotCreateFile];
                case (ImportExportError.CouldNotConnectToDatabase):
                    return CultureManager.Strings[TRS.CFGT_IE_CouldNotConnectToDatabase];
                case (ImportExportError.CouldNotWriteToFile):
                    return CultureManager.Strings[TRS.CFGT_IE_CouldNotWriteToFile];
                case (ImportExportError.FileNotExists):
                    return CultureManager.Strings[TRS.CFGT_IE_FileNotExists];
                case (ImportExportError.CouldNotCreateTable):
                    return CultureManager.Strings[TRS.CFGT_IE_CouldNotCreateTable];
                case (ImportExportError.CouldNotImportRow):
                    return CultureManager.Strings[TRS.CFGT_IE_CouldNotImportRow];
                case (ImportExportError.CouldNotCreateView):
                    return CultureManager.Strings[TRS.CFGT_IE_CouldNotCreateView];
                case (ImportExportError.InvalidHeader):
                    return CultureManager.Strings[TRS.CFGT_IE_InvalidHeader];           
                // Any value without a case, such as Started, gives an empty string, so progress
                // events for a starting step carry no result text.
                default:
                    return "";
            };
        }
    }
}
