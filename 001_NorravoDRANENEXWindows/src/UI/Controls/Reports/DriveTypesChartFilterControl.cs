/*
 * Edits a drive type filter as a list of five check boxes, one per DriveTrait, whose checked
 * values become DriveTypeStates.
 */
using System.Linq;
using Norravo.DRANENEX.Shared.Entities;
using Norravo.DRANENEX.Shared.Interfaces;
using Norravo.DRANENEX.Windows.Attributes;
using Norravo.DRANENEX.Windows.Helpers;

namespace Norravo.DRANENEX.Windows.UI.Controls
{
    /// <summary>
    /// Edits a filter on drive types (DriveTypesChartFilter_2_0_0).
    /// </summary>
    [FilterName("Drive Type")]
    public class DriveTypesChartFilterControl : CheckListChartFilterControl<DriveTrait>
    {
        /// <summary>
        /// The list order; the base constructor pairs each trait with the text at the same index,
        /// so the five TRS keys below must stay in this order.
        /// </summary>
        private static readonly DriveTrait[] traits =
            { DriveTrait.Regular, DriveTrait.SSD, DriveTrait.SystemDrives, DriveTrait.OtherDrives, DriveTrait.Unknown };

        public DriveTypesChartFilterControl()
            : base(traits, new[] { TRS.RP_CHARTCTRL_Drive_Regular, TRS.RP_CHARTCTRL_Drive_Ssd, TRS.RP_CHARTCTRL_Drive_System,
                                   TRS.RP_CHARTCTRL_Drive_Other, TRS.RP_CHARTCTRL_Drive_Unknown }.Select(k => CultureManager.Strings[k]).ToArray())
        {
        }

        public override string Caption
        {
            get { return CultureManager.Strings[TRS.ReportFilterName_DriveType]; }
        }

        /// <summary>
        /// Any other filter type gives null, so setting one unchecks every box.
        /// </summary>
        protected override DriveTrait[] GetValues(IChartFilter filter)
        {
            DriveTypesChartFilter_2_0_0 driveTypesFilter = filter as DriveTypesChartFilter_2_0_0;
            return driveTypesFilter != null ? driveTypesFilter.DriveTypeStates : null;
        }

        /// <summary>
        /// values is null when nothing is checked, so an empty selection leaves DriveTypeStates
        /// null; checking SSD and Unknown gives {SSD, Unknown}.
        /// </summary>
        protected override IChartFilter CreateFilter(DriveTrait[] values)
        {
            return new DriveTypesChartFilter_2_0_0() { DriveTypeStates = values };
        }
    }
}
