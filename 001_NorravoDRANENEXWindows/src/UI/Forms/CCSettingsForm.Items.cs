/*
 * Nested in the settings form are three private wrappers that pair a display caption with the
 * object it stands for, so any ToString call shows the caption while the form keeps the underlying
 * value. CookieItem holds a domain, IncludeItem holds a directory or a file, and ExcludeItem holds
 * a directory, a file or a registry key. Each caption is built once in the constructor from the
 * object's state at that moment. It uses a tag (PATH, FILE or REG) followed by pipe-separated
 * parts.
 */
using System;
using System.Windows.Forms;

using DevExpress.Data;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

using Norravo.DRANENEX.Shared.Entities;
using Norravo.DRANENEX.Shared.Interfaces;
using Norravo.DRANENEX.Windows.UI.Controls;

namespace Norravo.DRANENEX.Windows.UI.Forms
{
    public partial class CCSettingsForm : XtraForm
    {
        #region Data

        /// <summary>
        /// Caption and Domain start with the same string, but their setters are independent, so the
        /// shown text can change while Domain keeps the original value.
        /// </summary>
        private class CookieItem
        {
            #region Properties

            public string Caption { get; set; }
            public string Domain { get; set; }

            #endregion
            #region Constructor

            public CookieItem(string domain)
            {
                Caption = domain;
                Domain = domain;
            }

            #endregion
            #region Override Methods

            public override string ToString()
            {
                return Caption;
            }

            #endregion
        }

        private class IncludeItem
        {
            #region Properties

            public string Caption { get; set; }
            public CCDirectory Directory { get; set; }
            public CCFile File { get; set; }

            #endregion
            #region Constructor

            /// <summary>
            /// Each instance sets only one of Directory or File; the other stays null, which shows
            /// which constructor built it.
            /// </summary>
            public IncludeItem(CCDirectory dir) // Directory
            {
                Directory = dir;

                // The trailing backslash is trimmed so the joined path never gets a doubled
                // separator. For example, a FullName of C:\Data\ with AllFiles and SubDirs gives
                // PATH|C:\Data\*.*.
                if (dir.ExtensionMode == ExtensionMode.AllFiles)
                {
                    // SubDirs adds nothing to the caption; any other recurse mode is appended
                    // after a third pipe, using its ToUIString text.
                    if (dir.Recurse == RecurseMode.SubDirs)
                        Caption = string.Format("PATH|{0}\\*.*", dir.FullName.TrimEnd('\\'));
                    else
                        Caption = string.Format("PATH|{0}\\*.*|{1}", dir.FullName.TrimEnd('\\'), dir.Recurse.ToUIString());
                }
                else
                    if (dir.ExtensionMode == ExtensionMode.ExtRestricted)
                    {
                        // Here dir.Extensions is inserted verbatim where *.* would go, and the
                        // same recurse rule applies.
                        if (dir.Recurse == RecurseMode.SubDirs)
                            Caption = string.Format("PATH|{0}\\{1}", dir.FullName.TrimEnd('\\'), dir.Extensions);
                        else
                            Caption = string.Format("PATH|{0}\\{1}|{2}", dir.FullName.TrimEnd('\\'), dir.Extensions, dir.Recurse.ToUIString());
                    }
            }

            public IncludeItem(CCFile file) // File
            {
                File = file;
                Caption = string.Format("FILE|{0}", file.FullName);
            }

            #endregion
            #region Override Methods

            public override string ToString()
            {
                return Caption;
            }

            #endregion
        }

        private class ExcludeItem
        {
            #region Properties

            public string Caption { get; set; }
            public CCDirectory Directory { get; set; }
            public CCFile File { get; set; }
            public CCRegistryKey Key { get; set; }

            #endregion
            #region Constructor

            /// <summary>
            /// Unlike IncludeItem, exclude captions never include the recurse mode, only the path
            /// and the file filter.
            /// </summary>
            public ExcludeItem(CCDirectory dir) // Directory
            {
                Directory = dir;

                if (dir.ExtensionMode == ExtensionMode.AllFiles)
                    Caption = string.Format("PATH|{0}\\*.*", dir.FullName.TrimEnd('\\'));
                else
                    if (dir.ExtensionMode == ExtensionMode.ExtRestricted)
                        Caption = string.Format("PATH|{0}\\{1}", dir.FullName.TrimEnd('\\'), dir.Extensions);
            }

            public ExcludeItem(CCFile file) // File
            {
                File = file;
                Caption = string.Format("FILE|{0}", file.FullName);
            }

            /// <summary>
            /// The hive enum's name and the key path are joined with a backslash. Directory and
            /// File stay null.
            /// </summary>
            public ExcludeItem(CCRegistryKey key) // Registry Key
            {
                Key = key;
                Caption = string.Format("REG|{0}\\{1}", key.Hive.ToString(), key.Path);
            }

            #endregion
            #region Override Methods

            public override string ToString()
            {
                return Caption;
            }

            #endregion
        }

        #endregion
    }
}
