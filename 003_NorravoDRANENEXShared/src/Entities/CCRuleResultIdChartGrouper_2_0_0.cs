/*
 * Converts a chart grouper's settings between this plain object and the generated
 * ProtoRPGrouperType message, in both directions. The constructor reads generalOptions and maps
 * its mode and operation enums onto Mode and Aggregate, then copies the two flags and the count
 * straight across. The ProtoGrouper getter does the reverse and stamps the fixed GrouperID into
 * the message id. The two directions share only the five public properties, so a value survives a
 * round trip only when both switches have a case for it.
 */
using Norravo.DRANENEX.Shared.Interfaces;

namespace Norravo.DRANENEX.Shared.Entities
{
    /// <summary>
    /// Apart from the GrouperID value, its mappings are the same as those of the other groupers in
    /// this document, case for case.
    /// </summary>
    public class CCRuleResultIdChartGrouper_2_0_0 : IChartGrouper
    {
        #region IChartGrouper Members
        /// <summary>
        /// Grouper identifier. Not editable. RO attribute for chart groupers
        /// </summary>
        public int GrouperID
        {
            // Fixed at 6 and copied into the id of every message ProtoGrouper builds; the
            // constructor never reads the incoming id, so a message carrying a different id still
            // loads here.
            get { return 6; }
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
        /// Leaves Mode and Aggregate at their enum defaults, TopLast at 0 and both flags false
        /// until the caller sets them.
        /// </summary>
        public CCRuleResultIdChartGrouper_2_0_0()
        {

        }

        /// <summary>
        /// Builds the grouper from a received message; any field the switches below do not match
        /// keeps its default value.
        /// </summary>
        public CCRuleResultIdChartGrouper_2_0_0(ProtoRPGrouperType protoGrpr)
        {
            // A null message, or one without generalOptions, yields an object with every property
            // at its default instead of throwing.
            if (protoGrpr == null || protoGrpr.generalOptions == null)
                return;

            // A mode value with no case here leaves Mode at its default without raising an error.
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

            // The same rule holds for operation: an unmatched value keeps Aggregate at its
            // default.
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
            // TopLast is copied whatever the mode, so an All grouper can still hold a nonzero
            // count taken from the message.
            this.TopLast = protoGrpr.generalOptions.topLastValue;
        }
        

        /// <summary>
        /// Builds a new message on each read, so changes made to the returned object do not flow
        /// back into this grouper.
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
                // showOthersSpecified is set true every time, so showOthers is marked present even
                // when it is false.
                protoGrouper.generalOptions.showOthersSpecified = true;

                switch (this.Mode)
                {
                    case RPGeneralGrouperMode.All:
                        protoGrouper.generalOptions.mode = ProtoRPGeneralGrouperTypeMode.all;
                        break;

                    case RPGeneralGrouperMode.Top:
                        protoGrouper.generalOptions.mode = ProtoRPGeneralGrouperTypeMode.topN;
                        // The count and its Specified flag are written only for Top and Last; for
                        // All with TopLast 10, the 10 is not written to the message.
                        protoGrouper.generalOptions.topLastValueSpecified = true;
                        protoGrouper.generalOptions.topLastValue = this.TopLast;
                        break;

                    case RPGeneralGrouperMode.Last:
                        protoGrouper.generalOptions.mode = ProtoRPGeneralGrouperTypeMode.lastN;
                        protoGrouper.generalOptions.topLastValueSpecified = true;
                        protoGrouper.generalOptions.topLastValue = this.TopLast;
                        break;

                }
                // An Aggregate value without a case leaves operation at whatever the new
                // generalOptions holds by default.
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
