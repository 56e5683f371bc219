/*
 * Converts a chart grouper's settings between this plain object and the generated
 * ProtoRPGrouperType message, in both directions. The constructor turns generalOptions' mode and
 * operation into Mode and Aggregate and copies the flags and count unchanged. The ProtoGrouper
 * getter rebuilds a message from those properties and tags it with the constant GrouperID. Because
 * both sides work from the same five properties, only values with a case in both switches
 * round-trip unchanged.
 */
using Norravo.DRANENEX.Shared.Interfaces;

namespace Norravo.DRANENEX.Shared.Entities
{
    /// <summary>
    /// Apart from the GrouperID value, this class maps values exactly as the other groupers in this
    /// document do.
    /// </summary>
    public class LogicalDiskChartGrouper_2_0_0 : IChartGrouper
    {
        #region IChartGrouper Members
        /// <summary>
        /// Grouper identifier. Not editable. RO attribute for chart groupers
        /// </summary>
        public int GrouperID
        {
            // Constant 4, copied into the id of every message ProtoGrouper produces; the incoming
            // id is not checked on load.
            get { return 4; }
        }
        #endregion
        /// <summary>
        /// Grouper mode(Last, Top, All)
        /// </summary>
        public RPGeneralGrouperMode Mode { get; set; }
        /// <summary>
        /// Top/Last values
        /// </summary>
        public int TopLast { get; set; }
        /// <summary>
        /// Show Others category
        /// </summary>
        public bool ShowOthers { get; set; }
        /// <summary>
        /// Hide Empty Category
        /// </summary>
        public bool HideEmptyValues { get; set; }
        /// <summary>
        /// Grouper aggregate mode(minimum, maximum, sum, count etc.)
        /// </summary>
        public RPGeneralGrouperAggregates Aggregate { get; set; }

        /// <summary>
        /// Every property keeps its default until set: enum defaults for Mode and Aggregate, 0 for
        /// TopLast, false for the flags.
        /// </summary>
        public LogicalDiskChartGrouper_2_0_0()
        {

        }

        /// <summary>
        /// Reads a received message; fields the switches do not recognise keep their default
        /// values.
        /// </summary>
        public LogicalDiskChartGrouper_2_0_0(ProtoRPGrouperType protoGrpr)
        {
            // A null message or null generalOptions stops the load early, leaving the defaults in
            // place rather than throwing.
            if (protoGrpr == null || protoGrpr.generalOptions == null)
                return;

            // A mode with no matching case is skipped, so Mode stays at its default.
            switch (protoGrpr.generalOptions.mode)
            {
                case ProtoRPGeneralGrouperTypeMode.all:
                    Mode = RPGeneralGrouperMode.All;
                    break;
                case ProtoRPGeneralGrouperTypeMode.topN:
                    Mode = RPGeneralGrouperMode.Top;
                    break;
                case ProtoRPGeneralGrouperTypeMode.lastN:
                    Mode = RPGeneralGrouperMode.Last;
                    break;
            }

            // An operation with no matching case is skipped, so Aggregate stays at its default.
            switch (protoGrpr.generalOptions.operation)
            {
                case ProtoRPGeneralGrouperTypeOperation.max:
                    Aggregate = RPGeneralGrouperAggregates.Max;
                    break;
                case ProtoRPGeneralGrouperTypeOperation.min:
                    Aggregate = RPGeneralGrouperAggregates.Min;
                    break;
                case ProtoRPGeneralGrouperTypeOperation.count:
                    Aggregate = RPGeneralGrouperAggregates.Count;
                    break;
                case ProtoRPGeneralGrouperTypeOperation.sum:
                    Aggregate = RPGeneralGrouperAggregates.Sum;
                    break;
                case ProtoRPGeneralGrouperTypeOperation.avg:
                    Aggregate = RPGeneralGrouperAggregates.Average;
                    break;
            }

            this.HideEmptyValues = protoGrpr.generalOptions.hideEmptyValues;
            this.ShowOthers = protoGrpr.generalOptions.showOthers;
            // The count is copied regardless of mode, so it can be nonzero even for an All
            // grouper.
            this.TopLast = protoGrpr.generalOptions.topLastValue;
        }

        /// <summary>
        /// Produces a new message on each read; changes to the returned message are not reflected
        /// in this grouper.
        /// </summary>
        public ProtoRPGrouperType ProtoGrouper
        {
            get
            {
                ProtoRPGrouperType protoGrouper = new ProtoRPGrouperType();
                protoGrouper.id = this.GrouperID;
                protoGrouper.generalOptions = new ProtoRPGeneralGrouperType();
                protoGrouper.generalOptions.hideEmptyValues = this.HideEmptyValues;
                protoGrouper.generalOptions.showOthers = this.ShowOthers;
                // showOthersSpecified is forced true, so showOthers counts as present even when
                // false.
                protoGrouper.generalOptions.showOthersSpecified = true;

                switch (this.Mode)
                {
                    case RPGeneralGrouperMode.All:
                        protoGrouper.generalOptions.mode = ProtoRPGeneralGrouperTypeMode.all;
                        break;

                    case RPGeneralGrouperMode.Top:
                        protoGrouper.generalOptions.mode = ProtoRPGeneralGrouperTypeMode.topN;
                        // topLastValue and its Specified flag are filled only for Top and Last; in
                        // All mode a TopLast of 8 is dropped from the message.
                        protoGrouper.generalOptions.topLastValueSpecified = true;
                        protoGrouper.generalOptions.topLastValue = this.TopLast;
                        break;

                    case RPGeneralGrouperMode.Last:
                        protoGrouper.generalOptions.mode = ProtoRPGeneralGrouperTypeMode.lastN;
                        protoGrouper.generalOptions.topLastValueSpecified = true;
                        protoGrouper.generalOptions.topLastValue = this.TopLast;
                        break;

                }
                // An Aggregate value outside these cases leaves operation at the default held by
                // the new generalOptions.
                switch (this.Aggregate)
                {
                    case RPGeneralGrouperAggregates.Max:
                        protoGrouper.generalOptions.operation = ProtoRPGeneralGrouperTypeOperation.max;
                        break;

                    case RPGeneralGrouperAggregates.Min:
                        protoGrouper.generalOptions.operation = ProtoRPGeneralGrouperTypeOperation.min;
                        break;

                    case RPGeneralGrouperAggregates.Count:
                        protoGrouper.generalOptions.operation = ProtoRPGeneralGrouperTypeOperation.count;
                        break;

                    case RPGeneralGrouperAggregates.Sum:
                        protoGrouper.generalOptions.operation = ProtoRPGeneralGrouperTypeOperation.sum;
                        break;
                    case RPGeneralGrouperAggregates.Average:
                        protoGrouper.generalOptions.operation = ProtoRPGeneralGrouperTypeOperation.avg;
                        break;

                }

                return protoGrouper;
            }
        }
    }
}
