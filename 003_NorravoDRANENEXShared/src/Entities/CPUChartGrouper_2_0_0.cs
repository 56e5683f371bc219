/*
 * Converts a chart grouper's settings between the wire type ProtoRPGrouperType and plain
 * properties, in both directions. The constructor reads generalOptions and maps the mode and
 * operation enums one-to-one onto RPGeneralGrouperMode and RPGeneralGrouperAggregates, copying the
 * flags and the count as it goes. ProtoGrouper builds a fresh proto object from the current
 * property values. A grouper built from a proto and read back through ProtoGrouper keeps its mode,
 * operation and flags, and also its count when the mode is Top or Last.
 */
using Norravo.DRANENEX.Shared.Interfaces;

namespace Norravo.DRANENEX.Shared.Entities
{
    /// <summary>
    /// Chart grouper implementation.
    /// Grouper 2.
    /// </summary>
    public class CPUChartGrouper_2_0_0 : IChartGrouper
    {
        #region IChartGrouper Members

        /// <summary>
        /// Grouper is identified by its unique ID.
        /// </summary>
        public int GrouperID
        {
            // ProtoGrouper writes this constant into the proto id; the time grouper in this
            // namespace returns 1 instead.
            get { return 2; }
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
        /// Aggregate operation type.
        /// </summary>
        public RPGeneralGrouperAggregates Aggregate { get; set; }
        #endregion

        public CPUChartGrouper_2_0_0()
        {
        }

        /// <summary>
        /// Fills the properties from a proto grouper; the proto's id is never read, so a proto with
        /// any id is accepted.
        /// </summary>
        public CPUChartGrouper_2_0_0(ProtoRPGrouperType protoGrpr)
        {
            #region sanity check

            // A null proto or null generalOptions is not treated as an error: the constructor
            // returns early and every property keeps its default value.
            if (protoGrpr == null || protoGrpr.generalOptions == null)
            {
                return;
            }

            #endregion

            #region general options

            // A mode value outside the three listed cases falls through the switch and leaves Mode
            // at its default.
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
            // The same rule holds for the operation: an unlisted value leaves Aggregate unchanged.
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
            // topLastValue is copied whatever the mode, without looking at any specified flag, so
            // an All grouper can still hold a nonzero TopLast; ProtoGrouper ignores it in that
            // case.
            this.TopLast = protoGrpr.generalOptions.topLastValue;

            #endregion
        }

        /// <summary>
        /// A new proto object is built on every read, so changes made to the returned object do not
        /// flow back into this grouper.
        /// </summary>
        public ProtoRPGrouperType ProtoGrouper
        {
            get
            {
                // showOthersSpecified is always set, so the proto marks ShowOthers as present even
                // when it is false.
                var grpr =
                    new ProtoRPGrouperType()
                        {
                            id = GrouperID,
                            generalOptions =
                                new ProtoRPGeneralGrouperType()
                                    {
                                        hideEmptyValues = HideEmptyValues,
                                        showOthers = ShowOthers,
                                        showOthersSpecified = true,
                                    }
                        };

                switch (Mode)
                {
                    case RPGeneralGrouperMode.All:
                        grpr.generalOptions.mode = ProtoRPGeneralGrouperTypeMode.all;
                        break;

                    // Only Top and Last set topLastValueSpecified and the count; for All, or for a
                    // Mode outside the three cases, both stay at their defaults. Example: Mode =
                    // Top and TopLast = 5 give mode topN, topLastValue 5 and topLastValueSpecified
                    // true.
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

                // An Aggregate outside the five cases leaves operation at the proto's default
                // value.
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

                return grpr;
            }
        }
    }
}
