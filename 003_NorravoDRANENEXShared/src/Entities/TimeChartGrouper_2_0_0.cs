/*
 * Converts a time-based chart grouper between ProtoRPGrouperType and plain properties, in both
 * directions. The constructor reads generalOptions and maps mode and operation one-to-one onto
 * RPGeneralGrouperMode and RPGeneralGrouperAggregates, then reads timeOptions into the GroupBy
 * string. ProtoGrouper rebuilds a fresh proto from the properties and turns GroupBy back into a
 * time level. The time level travels between the two directions as text, so the strings the
 * constructor writes and the case labels ProtoGrouper matches form one shared vocabulary that must
 * change together.
 */
using System;
using Norravo.DRANENEX.Shared.Interfaces;

namespace Norravo.DRANENEX.Shared.Entities
{
    /// <summary>
    /// Chart grouper implementation.
    /// Grouper 1.
    /// </summary>
    public class TimeChartGrouper_2_0_0 : IChartGrouper
    {
        #region IChartGrouper Override

        /// <summary>
        /// Grouper is identified by its unique ID.
        /// </summary>
        public int GrouperID
        {
            // ProtoGrouper writes this constant into the proto id; the CPU grouper in this
            // namespace returns 2 instead.
            get { return 1; }
        }

        /// <summary>
        /// Grouper mode.
        /// </summary>
        public RPGeneralGrouperMode Mode { get; set; }

        /// <summary>
        /// If Mode is 'Top' or 'Last' then TopLast specifies the number of hosts/groups.
        /// </summary>
        public int TopLast { get; set; }

        /// <summary>
        /// Specify whether the grouper should show other results separately from those included
        /// in the 'Top' or 'Last'
        /// </summary>
        public bool ShowOthers { get; set; }

        /// <summary>
        /// Specify whether the report should show values that have no data.
        /// </summary>
        public bool HideEmptyValues { get; set; }

        /// <summary>
        /// Time specifier.
        /// </summary>
        public string GroupBy { get; set; }

        /// <summary>
        /// Aggregate operation type.
        /// </summary>
        public RPGeneralGrouperAggregates Aggregate { get; set; }

        #endregion

        /// <summary>
        /// Leaves GroupBy null, which ProtoGrouper turns into the day level.
        /// </summary>
        public TimeChartGrouper_2_0_0()
        {
        }

        /// <summary>
        /// Unlike the CPU grouper, this constructor reads general and time options independently,
        /// so a proto carrying only timeOptions still sets GroupBy, and one carrying only
        /// generalOptions still sets Mode and Aggregate.
        /// </summary>
        public TimeChartGrouper_2_0_0(ProtoRPGrouperType protoGrpr)
        {
            #region sanity check

            // A null proto returns early, leaving every property at its default and GroupBy null,
            // which ProtoGrouper later treats as day.
            if (protoGrpr == null)
            {
                return;
            }

            #endregion

            #region general options

            if (protoGrpr.generalOptions != null)
            {
                // A mode value outside the three cases skips the switch and leaves Mode at its
                // default.
                switch (protoGrpr.generalOptions.mode)
                {
                    case ProtoRPGeneralGrouperTypeMode.all:
                        this.Mode = RPGeneralGrouperMode.All;
                        break;

                    case ProtoRPGeneralGrouperTypeMode.topN:
                        this.Mode = RPGeneralGrouperMode.Top;
                        break;

                    case ProtoRPGeneralGrouperTypeMode.lastN:
                        this.Mode = RPGeneralGrouperMode.Last;
                        break;
                }
                // An unlisted operation likewise leaves Aggregate unchanged.
                switch (protoGrpr.generalOptions.operation)
                {
                    case ProtoRPGeneralGrouperTypeOperation.max:
                        this.Aggregate = RPGeneralGrouperAggregates.Max;
                        break;

                    case ProtoRPGeneralGrouperTypeOperation.min:
                        this.Aggregate = RPGeneralGrouperAggregates.Min;
                        break;

                    case ProtoRPGeneralGrouperTypeOperation.count:
                        this.Aggregate = RPGeneralGrouperAggregates.Count;
                        break;

                    case ProtoRPGeneralGrouperTypeOperation.sum:
                        this.Aggregate = RPGeneralGrouperAggregates.Sum;
                        break;

                    case ProtoRPGeneralGrouperTypeOperation.avg:
                        this.Aggregate = RPGeneralGrouperAggregates.Average;
                        break;
                }

                this.HideEmptyValues = protoGrpr.generalOptions.hideEmptyValues;
                this.ShowOthers = protoGrpr.generalOptions.showOthers;
                // topLastValue is copied for every mode; ProtoGrouper writes it back only for Top
                // and Last.
                this.TopLast = protoGrpr.generalOptions.topLastValue;
            }

            #endregion

            #region time options

            if (protoGrpr.timeOptions != null)
            {
                // Turns the time level into the lower-case strings that ProtoGrouper matches
                // below; a level outside these seven leaves GroupBy unchanged. A round trip works
                // only while both sides use identical strings. For example, quarter becomes
                // "quater" here and "quater" maps back to quarter there.
                switch (protoGrpr.timeOptions.groupBy)
                {
                    case ProtoRPTimeLevelType.hour:
                        this.GroupBy = "hour";
                        break;
                    case ProtoRPTimeLevelType.day:
                        this.GroupBy = "day";
                        break;
                    case ProtoRPTimeLevelType.week:
                        this.GroupBy = "week";
                        break;
                    case ProtoRPTimeLevelType.month:
                        this.GroupBy = "month";
                        break;
                    case ProtoRPTimeLevelType.quarter:
                        this.GroupBy = "quater";
                        break;
                    case ProtoRPTimeLevelType.halfYear:
                        this.GroupBy = "half";
                        break;
                    case ProtoRPTimeLevelType.year:
                        this.GroupBy = "year";
                        break;
                }
            }

            #endregion
        }

        /// <summary>
        /// A new proto is built on every read, with both option objects always created, so even a
        /// grouper that never had time options reports a time level.
        /// </summary>
        public ProtoRPGrouperType ProtoGrouper
        {
            get
            {
                var grpr = new ProtoRPGrouperType()
                               {
                                   timeOptions = new ProtoRPTimeGrouperType(),
                                   generalOptions = new ProtoRPGeneralGrouperType()
                               };

                grpr.id = GrouperID;
                grpr.generalOptions.hideEmptyValues = HideEmptyValues;
                grpr.generalOptions.showOthers = ShowOthers;
                // showOthersSpecified is always set, so ShowOthers is marked present even when it
                // is false.
                grpr.generalOptions.showOthersSpecified = true;

                switch (Aggregate)
                {
                    case RPGeneralGrouperAggregates.Max:
                        grpr.generalOptions.operation = ProtoRPGeneralGrouperTypeOperation.max;
                        break;

                    case RPGeneralGrouperAggregates.Min:
                        grpr.generalOptions.operation = ProtoRPGeneralGrouperTypeOperation.min;
                        break;

                    case RPGeneralGrouperAggregates.Count:
                        grpr.generalOptions.operation = ProtoRPGeneralGrouperTypeOperation.count;
                        break;

                    case RPGeneralGrouperAggregates.Sum:
                        grpr.generalOptions.operation = ProtoRPGeneralGrouperTypeOperation.sum;
                        break;

                    case RPGeneralGrouperAggregates.Average:
                        grpr.generalOptions.operation = ProtoRPGeneralGrouperTypeOperation.avg;
                        break;
                }

                switch (Mode)
                {
                    case RPGeneralGrouperMode.All:
                        grpr.generalOptions.mode = ProtoRPGeneralGrouperTypeMode.all;
                        break;

                    // Only Top and Last mark topLastValue as specified and write the count; for
                    // All the count stays unset.
                    case RPGeneralGrouperMode.Top:
                        grpr.generalOptions.mode = ProtoRPGeneralGrouperTypeMode.topN;
                        grpr.generalOptions.topLastValueSpecified = true;
                        grpr.generalOptions.topLastValue = TopLast;
                        break;

                    case RPGeneralGrouperMode.Last:
                        grpr.generalOptions.mode = ProtoRPGeneralGrouperTypeMode.lastN;
                        grpr.generalOptions.topLastValueSpecified = true;
                        grpr.generalOptions.topLastValue = TopLast;
                        break;
                }

                ProtoRPTimeLevelType l;

                // A null GroupBy becomes empty and the value is lower-cased, so matching ignores
                // case: "Week" gives week. The default label shares the day branch, so empty, null
                // or unrecognised text all give day, and l is always assigned before it is used.
                switch ((GroupBy ?? string.Empty).ToLower())
                {
                    default:
                    case "day":
                        l = ProtoRPTimeLevelType.day;
                        break;

                    case "hour":
                        l = ProtoRPTimeLevelType.hour;
                        break;

                    case "week":
                        l = ProtoRPTimeLevelType.week;
                        break;

                    case "month":
                        l = ProtoRPTimeLevelType.month;
                        break;

                    case "quater":
                        l = ProtoRPTimeLevelType.quarter;
                        break;

                    case "half":
                        l = ProtoRPTimeLevelType.halfYear;
                        break;

                    case "year":
                        l = ProtoRPTimeLevelType.year;
                        break;
                }
                grpr.timeOptions.groupBy = l;

                return grpr;
            }
        }
    }
}
