/*
 * Extends the DevExpress property grid so callers can set the minimum header and value widths and
 * a fixed row indent. For each layout style, CreateViewInfo builds its own view-info subclass, and
 * that subclass reads IndentWidth back from the grid. A value of 0 or more replaces the default
 * indent, and -1 keeps it. PFEditorRow is a separate piece: its header info places the expand
 * button at the right edge of the indent area.
 */
using DevExpress.Utils.Serializing;

namespace Norravo.DRANENEX.Windows.UI.Controls
{
    using DevExpress.XtraVerticalGrid;
    using DevExpress.XtraVerticalGrid.Rows;
    using DevExpress.XtraVerticalGrid.ViewInfo;
    using System.ComponentModel;

    internal class PFPropertyGridControl : PropertyGridControl
    {
        /// <summary>
        /// -1 means "use the view info's own indent"; any value of 0 or more replaces it.
        /// </summary>
        private int _indentWidth;
        /// <summary>
        /// Both minimum widths stay 0 until their setters run, so the overrides below report 0 by
        /// default.
        /// </summary>
        private int minHeaderWidth;
        private int minVauleWidth;

        public PFPropertyGridControl()
            : base()
        {
            _indentWidth = -1;
        }

        /// <summary>
        /// Write-only; the stored value is read back only through RowHeaderMinWidth.
        /// </summary>
        public int MinHeaderWidth
        {
            set { minHeaderWidth = value; }
        }

        public int MinValueWidth
        {
            set { minVauleWidth = value; }
        }

        /// <summary>
        /// Returns the stored value, not the base minimum.
        /// </summary>
        public override int RowHeaderMinWidth
        {
            get
            {
                return minHeaderWidth;
            }
        }

        public override int RecordMinWidth
        {
            get
            {
                return minVauleWidth;
            }
        }

        /// <summary>
        /// Each view info created here checks the Grid it is given for a PFPropertyGridControl to
        /// read IndentWidth from.
        /// </summary>
        protected override BaseViewInfo CreateViewInfo(bool isPrinting)
        {
            switch (LayoutStyle)
            {
                case LayoutViewStyle.Bands:
                    return new CBandsViewInfo(this, isPrinting);
                case LayoutViewStyle.SingleRecordView:
                    return new CSingleRecordViewInfo(this, isPrinting);
                case LayoutViewStyle.MultiRecordView:
                    return new CMultiRecordViewInfo(this, isPrinting);
            }
            // Reached only for a LayoutStyle not handled above.
            return null;
        }

        /// <summary>
        /// Matches the constructor's initial value, so the designer does not serialize the default.
        /// </summary>
        [DefaultValue(-1)]
        public int IndentWidth
        {
            get
            {
                return _indentWidth;
            }
            set
            {
                _indentWidth = value;
                // Forces a new layout, so the view info reads the new indent value.
                LayoutChanged();
            }
        }

        public override BaseRow CreateEditorRow()
        {
            return base.CreateEditorRow();
        }
    }

    internal class CSingleRecordViewInfo : SingleRecordViewInfo
    {
        public CSingleRecordViewInfo(VGridControlBase grid, bool isPrinting)
            : base(grid, isPrinting)
        {
        }
        
        /// <summary>
        /// For example, IndentWidth 8 gives rows an indent of 8, while -1, or a grid of another
        /// type, falls back to the base width.
        /// </summary>
        public override int RowIndentWidth
        {
            get
            {
                if (Grid is PFPropertyGridControl)
                {
                    PFPropertyGridControl control = (PFPropertyGridControl)Grid;
                    if (control.IndentWidth >= 0)
                        return control.IndentWidth;
                }
                return base.RowIndentWidth;
            }
        }
    }

    internal class CMultiRecordViewInfo : MultiRecordViewInfo
    {
        public CMultiRecordViewInfo(VGridControlBase grid, bool isPrinting)
            : base(grid, isPrinting)
        {
        }

        /// <summary>
        /// Same rule as the single-record view, applied to the multi-record layout.
        /// </summary>
        public override int RowIndentWidth
        {
            get
            {
                if (Grid is PFPropertyGridControl)
                {
                    PFPropertyGridControl control = (PFPropertyGridControl)Grid;
                    if (control.IndentWidth >= 0)
                        return control.IndentWidth;
                }
                return base.RowIndentWidth;
            }
        }
    }

    internal class CBandsViewInfo : BandsViewInfo
    {
        public CBandsViewInfo(VGridControlBase grid, bool isPrinting)
            : base(grid, isPrinting)
        {
        }

        /// <summary>
        /// Same rule again, for the bands layout.
        /// </summary>
        public override int RowIndentWidth
        {
            get
            {
                if (Grid is PFPropertyGridControl)
                {
                    PFPropertyGridControl control = (PFPropertyGridControl)Grid;
                    if (control.IndentWidth >= 0)
                        return control.IndentWidth;
                }
                return base.RowIndentWidth;
            }
        }

    }

    internal class PFEditorRow : EditorRow
    {
        public PFEditorRow()
            : base()
        {
        }

        public PFEditorRow(string fieldName)
            :base(fieldName)
        {
        }

        /// <summary>
        /// Swaps in the header info that repositions the expand button.
        /// </summary>
        protected override BaseRowHeaderInfo CreateHeaderInfo()
        {
            return new PFEditorRowHeaderInfo(this);
        }

    }

    internal class PFEditorRowHeaderInfo : EditorRowHeaderInfo
    {
        public PFEditorRowHeaderInfo(BaseRow row)
            : base(row)
        {
        }

        protected override void CalcExpandButtonRect(BaseViewInfo vi)
        {
            // The base calculation runs first, and its rectangle is then replaced.
            base.CalcExpandButtonRect(vi);
            // For example, IndentBounds with Right 20 and Top 4 and a 9x9 tree button size give a
            // rectangle at (20, 4) sized 9x9.
            ExpandButtonRect = new System.Drawing.Rectangle(IndentBounds.Right, 
                                                IndentBounds.Top, 
                                                vi.RC.treeButSize.Width, 
                                                vi.RC.treeButSize.Height);
        }

    }
}
