using System;

namespace Norravo.DRANENEX.ServiceConfigTool.Utils.ImportExport
{
    /// <summary>
    /// Import/export progress event handler
    /// </summary>
    public class ImportExportEventArgs : EventArgs
    {       
        /// <summary>
        /// Gets the progress value (from 0 to 100).
        /// </summary>
        public int ProgressValue { get; set; }

        /// <summary>
        /// Gets the current operation message.
        /// </summary>
        public string CurrentOperation { get; set; }

        /// <summary>
        /// Started marks a step that is beginning, and CurrentOperation then names it. Any other
        /// value is that step's result.
        /// </summary>
        public ImportExportError Error { get; set; } 

        public ImportExportEventArgs(int value, string operation, ImportExportError error)
        {
            ProgressValue = value;
            CurrentOperation = operation;
            this.Error = error;
        }
    }
}
