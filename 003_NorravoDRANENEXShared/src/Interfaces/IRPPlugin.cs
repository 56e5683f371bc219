/*
 * Declares the reporting plugin's operations on measures, active measures, predefined reports and
 * historical reports, each returning an ErrorCode. Device-tree, measure and chart calls take a
 * Reporting context, while predefined and historical report calls take the report or its
 * RPReportGroup instead. It extends IPlugin.
 */
namespace Norravo.DRANENEX.Shared.Interfaces
{
    using Norravo.DRANENEX.Shared.Entities;

    public interface IRPPlugin : IPlugin
    {
        /// <summary>
        /// Both boundaries have the same RPEntityType type, so swapping them still compiles.
        /// </summary>
        ErrorCode GetDeviceTree(Reporting reporting,
                                RPEntityType rootBoundary,
                                RPEntityType leafsBoundary);

        ErrorCode RefreshMeasures(Reporting reporting);
        ErrorCode RefreshActiveMeasures(Reporting reporting);
        /// <summary>
        /// Active measures are addressed by an int id to get or delete, but by the whole
        /// RPActiveMeasure to edit or handle entities.
        /// </summary>
        ErrorCode GetActiveMeasure(Reporting reporting, int id);
        ErrorCode AddNewMeasure(Reporting reporting, RPActiveMeasure newMeasure);
        ErrorCode DeleteActiveMeasure(Reporting reporting, int id);
        ErrorCode EditActiveMeasure(Reporting reporting, RPActiveMeasure measure);
        ErrorCode RefreshActiveMeasureEntities(Reporting reporting, RPActiveMeasure measure);
        ErrorCode EditActiveMeasureEntities(Reporting reporting, RPActiveMeasure measure);

        ErrorCode RefreshFilterAndGrouperVersions(Reporting reporting);
        /// <summary>
        /// Each grouper axis is passed twice, as an int id and a string name, X before Y.
        /// StartGetHistoricalReport ends with the same four parameters.
        /// </summary>
        ErrorCode StartGetChartData(Reporting reporting,
                                    RPPredefinedReport report,
                                    int grprXid,
                                    string grouperXname,
                                    int grprYid,
                                    string grouperYname);

        ErrorCode RefreshPredefinedReports(Reporting reporting);
        ErrorCode AddPredefinedReport(RPReportGroup group, RPPredefinedReport predRep);
        /// <summary>
        /// clearCurrenrResults is a bool passed alongside the report.
        /// </summary>
        ErrorCode EditPredefinedReport(RPPredefinedReport predRep, bool clearCurrenrResults);
        ErrorCode DeletePredefinedReport(RPPredefinedReport predRep);

        ErrorCode StartRefreshHistoricalReports(RPPredefinedReport predRep, bool preselectLatestHistoricalReport);
        ErrorCode DeleteHistoricalReport(RPPredefinedReport predRep, int id);
        ErrorCode DeleteHistoricalReports(RPPredefinedReport predRep);
        ErrorCode StartGetHistoricalReport(RPPredefinedReport predRep,
                                           RPHistoricalReport histRep,
                                           int grprXid,
                                           string grouperXname,
                                           int grprYid,
                                           string grouperYname);
    }
}
