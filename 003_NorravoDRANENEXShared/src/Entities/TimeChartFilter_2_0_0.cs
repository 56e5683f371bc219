/*
 * Converts a chart's time range setting between this object and the generated ProtoRPFilterType
 * message. Mode picks one of three layouts: Absolute uses StartDate and EndDate, Relative uses
 * RelativeMode, RelativeValue and RelativeUnit, and RelativeSpan uses separate begin and end value
 * and unit pairs that are always given the Ago mode. The constructor reads only the part of
 * timeOptions that matches the incoming mode. The ProtoFilter getter writes only the part that
 * matches Mode, so properties of the layouts not in use are neither loaded nor sent. The nested
 * enums hold the in-memory values and are mapped onto the message enums case by case.
 */
using System;
using Norravo.DRANENEX.Shared.Interfaces;

namespace Norravo.DRANENEX.Shared.Entities
{
    /// <summary>
    /// Properties of the layouts Mode does not select stay on the object but are ignored by
    /// ProtoFilter, so changing Mode on an existing object keeps old values that reappear if Mode
    /// is changed back.
    /// </summary>
    public class TimeChartFilter_2_0_0:IChartFilter
    {
        #region IChartFilter Members
        /// <summary>
        /// Filter identifier. Not editable. RO attribute for chart filters.
        /// </summary>
        public int FilterID
        {
            // Fixed at 1 and copied into the id of every message ProtoFilter builds; the
            // constructor does not check the incoming id.
            get { return 1; }
        }
        #endregion
        /// <summary>
        /// Absolute begin date attribute
        /// </summary>
        public DateTime StartDate { get; set; }
        /// <summary>
        /// Absolute end date attribute
        /// </summary>
        public DateTime EndDate { get; set; }
        /// <summary>
        /// Relative/Absolute time time options
        /// </summary>
        public TimeLevelMode Mode { get; set; }
        /// <summary>
        /// Time chart filter operation mode (Last, next, previous, this, ago)
        /// </summary>
        public TimeRelativeMode RelativeMode { get; set; }
        /// <summary>
        /// The constructor sets this to Ago in span mode and otherwise leaves it at Last, the first
        /// TimeRelativeMode member; ProtoFilter reads neither this nor RelativeEndMode and always
        /// writes ago for both ends.
        /// </summary>
        public TimeRelativeMode RelativeBeginMode { get; set; }
        public TimeRelativeMode RelativeEndMode { get; set; }
        /// <summary>
        /// Relative value of interval
        /// </summary>
        public int RelativeValue { get; set; }
        /// <summary>
        /// Used only when Mode is RelativeSpan, together with RelativeBeginUnit; RelativeEndValue
        /// and RelativeEndUnit form the matching pair for the end of the span.
        /// </summary>
        public int RelativeBeginValue { get; set; }
        public int RelativeEndValue { get; set; }
        /// <summary>
        /// Relative unit value of interval (Hour, day, week etc.)
        /// </summary>
        public TimeRelativeUnit RelativeUnit { get; set; }
        public TimeRelativeUnit RelativeBeginUnit { get; set; }
        public TimeRelativeUnit RelativeEndUnit { get; set; }

        /// <summary>
        /// With nothing set, Mode is Relative because it is the first TimeLevelMode member, so
        /// ProtoFilter on a fresh object yields a relative filter with value 0, mode last and unit
        /// hour, the first members of each enum.
        /// </summary>
        public TimeChartFilter_2_0_0()
        {

        }

        /// <summary>
        /// Loads from a received message; only the sub-object that matches the incoming mode is
        /// read, so for example relativeDate is not touched for an absolute filter.
        /// </summary>
        public TimeChartFilter_2_0_0(ProtoRPFilterType protoFltr)
        {
            // A null message or missing timeOptions returns early, leaving the same state as the
            // parameterless constructor, which ProtoFilter writes out as a relative filter.
            if (protoFltr == null || protoFltr.timeOptions == null)
                return;

            // An unmatched mode leaves Mode at Relative, its default, so the Relative branch below
            // then runs and reads relativeDate.
            switch (protoFltr.timeOptions.mode) 
            { 
                case ProtoRPTimeFilterTypeMode.absolute:
                    Mode = TimeLevelMode.Absolute;
                    break;

                case ProtoRPTimeFilterTypeMode.relative:
                    Mode = TimeLevelMode.Relative;
                    break;

                case ProtoRPTimeFilterTypeMode.relativeSpan:
                    Mode = TimeLevelMode.RelativeSpan;
                    break;
            }
            // The dates are copied as given, with no check that StartDate comes before EndDate and
            // no time zone conversion.
            if (this.Mode == TimeLevelMode.Absolute)
            {
                this.StartDate = protoFltr.timeOptions.absoluteBeginDate;
                this.EndDate = protoFltr.timeOptions.absoluteEndDate;
            }
            else if (this.Mode == TimeLevelMode.Relative)
            {
                // The message mode ago has no case here, so a relative filter marked ago loads as
                // Last, which ProtoFilter then writes back as last.
                switch (protoFltr.timeOptions.relativeDate.mode)
                {
                    case ProtoRPTimeFilterRelativeTypeMode.last:
                        RelativeMode = TimeRelativeMode.Last;
                        break;
                    case ProtoRPTimeFilterRelativeTypeMode.next:
                        RelativeMode = TimeRelativeMode.Next;
                        break;
                    case ProtoRPTimeFilterRelativeTypeMode.previous:
                        RelativeMode = TimeRelativeMode.Previous;
                        break;
                    case ProtoRPTimeFilterRelativeTypeMode.@this:
                        RelativeMode = TimeRelativeMode.This;
                        break;
                }
                // quarter and halfYear map onto Quater and Half; a unit without a case leaves
                // RelativeUnit at Hour.
                switch (protoFltr.timeOptions.relativeDate.unit)
                {
                    case ProtoRPTimeFilterRelativeTypeUnit.hour:
                        RelativeUnit = TimeRelativeUnit.Hour;
                        break;
                    case ProtoRPTimeFilterRelativeTypeUnit.day:
                        RelativeUnit = TimeRelativeUnit.Day;
                        break;
                    case ProtoRPTimeFilterRelativeTypeUnit.week:
                        RelativeUnit = TimeRelativeUnit.Week;
                        break;
                    case ProtoRPTimeFilterRelativeTypeUnit.month:
                        RelativeUnit = TimeRelativeUnit.Month;
                        break;
                    case ProtoRPTimeFilterRelativeTypeUnit.quarter:
                        RelativeUnit = TimeRelativeUnit.Quater;
                        break;
                    case ProtoRPTimeFilterRelativeTypeUnit.halfYear:
                        RelativeUnit = TimeRelativeUnit.Half;
                        break;
                    case ProtoRPTimeFilterRelativeTypeUnit.year:
                        RelativeUnit = TimeRelativeUnit.Year;
                        break;
                }
                // The value is copied unchecked, so zero or negative counts pass through as they
                // are.
                RelativeValue = protoFltr.timeOptions.relativeDate.value;
            }
            else if (this.Mode == TimeLevelMode.RelativeSpan)
            {
                //begin
                this.RelativeBeginMode = TimeRelativeMode.Ago;
                // The begin mode in the message is not read; RelativeBeginMode was set to Ago just
                // above regardless. Units follow the same table as the Relative branch, with Hour
                // kept for an unmatched unit.
                switch (protoFltr.timeOptions.relativeBeginDate.unit)
                {
                    case ProtoRPTimeFilterRelativeTypeUnit.hour:
                        RelativeBeginUnit = TimeRelativeUnit.Hour;
                        break;
                    case ProtoRPTimeFilterRelativeTypeUnit.day:
                        RelativeBeginUnit = TimeRelativeUnit.Day;
                        break;
                    case ProtoRPTimeFilterRelativeTypeUnit.week:
                        RelativeBeginUnit = TimeRelativeUnit.Week;
                        break;
                    case ProtoRPTimeFilterRelativeTypeUnit.month:
                        RelativeBeginUnit = TimeRelativeUnit.Month;
                        break;
                    case ProtoRPTimeFilterRelativeTypeUnit.quarter:
                        RelativeBeginUnit = TimeRelativeUnit.Quater;
                        break;
                    case ProtoRPTimeFilterRelativeTypeUnit.halfYear:
                        RelativeBeginUnit = TimeRelativeUnit.Half;
                        break;
                    case ProtoRPTimeFilterRelativeTypeUnit.year:
                        RelativeBeginUnit = TimeRelativeUnit.Year;
                        break;
                }
                // For example, a begin of value 7 with unit day and an end of value 1 with unit
                // day load as RelativeBeginValue 7, RelativeBeginUnit Day, RelativeEndValue 1 and
                // RelativeEndUnit Day, with both modes Ago.
                RelativeBeginValue = protoFltr.timeOptions.relativeBeginDate.value;
                //end
                this.RelativeEndMode = TimeRelativeMode.Ago;
                // The end of the span is read the same way from relativeEndDate, again ignoring
                // its mode.
                switch (protoFltr.timeOptions.relativeEndDate.unit)
                {
                    case ProtoRPTimeFilterRelativeTypeUnit.hour:
                        RelativeEndUnit = TimeRelativeUnit.Hour;
                        break;
                    case ProtoRPTimeFilterRelativeTypeUnit.day:
                        RelativeEndUnit = TimeRelativeUnit.Day;
                        break;
                    case ProtoRPTimeFilterRelativeTypeUnit.week:
                        RelativeEndUnit = TimeRelativeUnit.Week;
                        break;
                    case ProtoRPTimeFilterRelativeTypeUnit.month:
                        RelativeEndUnit = TimeRelativeUnit.Month;
                        break;
                    case ProtoRPTimeFilterRelativeTypeUnit.quarter:
                        RelativeEndUnit = TimeRelativeUnit.Quater;
                        break;
                    case ProtoRPTimeFilterRelativeTypeUnit.halfYear:
                        RelativeEndUnit = TimeRelativeUnit.Half;
                        break;
                    case ProtoRPTimeFilterRelativeTypeUnit.year:
                        RelativeEndUnit = TimeRelativeUnit.Year;
                        break;
                }
                RelativeEndValue = protoFltr.timeOptions.relativeEndDate.value;
            }
        }
        /// <summary>
        /// Builds a new message on each read; only the branch for the current Mode fills
        /// timeOptions, and the sub-objects of the other layouts are left unset.
        /// </summary>
        public ProtoRPFilterType ProtoFilter
        {
            get
            {
                ProtoRPFilterType protoFlt = new ProtoRPFilterType();
                protoFlt.timeOptions = new ProtoRPTimeFilterType();
                protoFlt.id = this.FilterID;
                // Relative and RelativeSpan are tested explicitly; every other value, Absolute
                // included, falls to the absolute branch at the end.
                if (this.Mode == TimeLevelMode.Relative)
                {
                    protoFlt.timeOptions.mode = ProtoRPTimeFilterTypeMode.relative;
                    protoFlt.timeOptions.relativeDate = new ProtoRPTimeFilterRelativeType();
                    protoFlt.timeOptions.relativeDate.value = this.RelativeValue;
                    // TimeRelativeMode.Ago has no case here, so a Relative filter with
                    // RelativeMode Ago sends relativeDate.mode at the default of the new
                    // ProtoRPTimeFilterRelativeType.
                    switch (this.RelativeMode)
                    {
                        case TimeRelativeMode.Last:
                            protoFlt.timeOptions.relativeDate.mode = ProtoRPTimeFilterRelativeTypeMode.last;
                            break;
                        case TimeRelativeMode.Next:
                            protoFlt.timeOptions.relativeDate.mode = ProtoRPTimeFilterRelativeTypeMode.next;
                            break;
                        case TimeRelativeMode.Previous:
                            protoFlt.timeOptions.relativeDate.mode = ProtoRPTimeFilterRelativeTypeMode.previous;
                            break;
                        case TimeRelativeMode.This:
                            protoFlt.timeOptions.relativeDate.mode = ProtoRPTimeFilterRelativeTypeMode.@this;
                            break;
                    }
                    // The same unit table as the constructor, run in reverse, so a Relative filter
                    // keeps its unit across a round trip.
                    switch (this.RelativeUnit)
                    {
                        case TimeRelativeUnit.Hour:
                            protoFlt.timeOptions.relativeDate.unit = ProtoRPTimeFilterRelativeTypeUnit.hour;
                            break;
                        case TimeRelativeUnit.Day:
                            protoFlt.timeOptions.relativeDate.unit = ProtoRPTimeFilterRelativeTypeUnit.day;
                            break;
                        case TimeRelativeUnit.Week:
                            protoFlt.timeOptions.relativeDate.unit = ProtoRPTimeFilterRelativeTypeUnit.week;
                            break;
                        case TimeRelativeUnit.Month:
                            protoFlt.timeOptions.relativeDate.unit = ProtoRPTimeFilterRelativeTypeUnit.month;
                            break;
                        case TimeRelativeUnit.Quater:
                            protoFlt.timeOptions.relativeDate.unit = ProtoRPTimeFilterRelativeTypeUnit.quarter;
                            break;
                        case TimeRelativeUnit.Half:
                            protoFlt.timeOptions.relativeDate.unit = ProtoRPTimeFilterRelativeTypeUnit.halfYear;
                            break;
                        case TimeRelativeUnit.Year:
                            protoFlt.timeOptions.relativeDate.unit = ProtoRPTimeFilterRelativeTypeUnit.year;
                            break;
                    }
                }
                else if (this.Mode == TimeLevelMode.RelativeSpan)
                {
                    // Both relative sub-objects are created before any value is set, because the
                    // assignments below write into them.
                    protoFlt.timeOptions.mode = ProtoRPTimeFilterTypeMode.relativeSpan;
                    protoFlt.timeOptions.relativeBeginDate = new ProtoRPTimeFilterRelativeType();
                    protoFlt.timeOptions.relativeEndDate = new ProtoRPTimeFilterRelativeType();
                    //begin
                    protoFlt.timeOptions.relativeBeginDate.value = this.RelativeBeginValue;
                    protoFlt.timeOptions.relativeEndDate.value = this.RelativeEndValue;
                    // Both ends are written as ago whatever RelativeBeginMode and RelativeEndMode
                    // hold, matching the constructor, which forces Ago on load. Continuing the
                    // earlier example, the message gets begin 7 day ago and end 1 day ago.
                    protoFlt.timeOptions.relativeBeginDate.mode = ProtoRPTimeFilterRelativeTypeMode.ago;
                    protoFlt.timeOptions.relativeEndDate.mode = ProtoRPTimeFilterRelativeTypeMode.ago;
                    // The begin unit and then the end unit are mapped with the same table; an
                    // unmatched unit leaves the message unit at its default.
                    switch (this.RelativeBeginUnit)
                    {
                        case TimeRelativeUnit.Hour:
                            protoFlt.timeOptions.relativeBeginDate.unit = ProtoRPTimeFilterRelativeTypeUnit.hour;
                            break;
                        case TimeRelativeUnit.Day:
                            protoFlt.timeOptions.relativeBeginDate.unit = ProtoRPTimeFilterRelativeTypeUnit.day;
                            break;
                        case TimeRelativeUnit.Week:
                            protoFlt.timeOptions.relativeBeginDate.unit = ProtoRPTimeFilterRelativeTypeUnit.week;
                            break;
                        case TimeRelativeUnit.Month:
                            protoFlt.timeOptions.relativeBeginDate.unit = ProtoRPTimeFilterRelativeTypeUnit.month;
                            break;
                        case TimeRelativeUnit.Quater:
                            protoFlt.timeOptions.relativeBeginDate.unit = ProtoRPTimeFilterRelativeTypeUnit.quarter;
                            break;
                        case TimeRelativeUnit.Half:
                            protoFlt.timeOptions.relativeBeginDate.unit = ProtoRPTimeFilterRelativeTypeUnit.halfYear;
                            break;
                        case TimeRelativeUnit.Year:
                            protoFlt.timeOptions.relativeBeginDate.unit = ProtoRPTimeFilterRelativeTypeUnit.year;
                            break;
                    }
                    //end
                    switch (this.RelativeEndUnit)
                    {
                        case TimeRelativeUnit.Hour:
                            protoFlt.timeOptions.relativeEndDate.unit = ProtoRPTimeFilterRelativeTypeUnit.hour;
                            break;
                        case TimeRelativeUnit.Day:
                            protoFlt.timeOptions.relativeEndDate.unit = ProtoRPTimeFilterRelativeTypeUnit.day;
                            break;
                        case TimeRelativeUnit.Week:
                            protoFlt.timeOptions.relativeEndDate.unit = ProtoRPTimeFilterRelativeTypeUnit.week;
                            break;
                        case TimeRelativeUnit.Month:
                            protoFlt.timeOptions.relativeEndDate.unit = ProtoRPTimeFilterRelativeTypeUnit.month;
                            break;
                        case TimeRelativeUnit.Quater:
                            protoFlt.timeOptions.relativeEndDate.unit = ProtoRPTimeFilterRelativeTypeUnit.quarter;
                            break;
                        case TimeRelativeUnit.Half:
                            protoFlt.timeOptions.relativeEndDate.unit = ProtoRPTimeFilterRelativeTypeUnit.halfYear;
                            break;
                        case TimeRelativeUnit.Year:
                            protoFlt.timeOptions.relativeEndDate.unit = ProtoRPTimeFilterRelativeTypeUnit.year;
                            break;
                    }
                }
                else
                {
                    // Absolute is the only branch that sets Specified flags, and it sets both date
                    // flags true even when StartDate or EndDate still holds DateTime.MinValue, the
                    // default.
                    protoFlt.timeOptions.mode = ProtoRPTimeFilterTypeMode.absolute;
                    protoFlt.timeOptions.absoluteBeginDate = this.StartDate;
                    protoFlt.timeOptions.absoluteEndDate = this.EndDate;
                    protoFlt.timeOptions.absoluteBeginDateSpecified = protoFlt.timeOptions.absoluteEndDateSpecified = true;
                }
                // timeOptions is always non-null in the result, so a message built here never hits
                // the constructor's early return for missing timeOptions.
                return protoFlt;
            }
        }
        /// <summary>
        /// Declared inside the class, so other code refers to it through TimeChartFilter_2_0_0; the
        /// first member is the default for fresh objects, so reordering members changes what an
        /// unset filter means.
        /// </summary>
        public enum TimeLevelMode
        {
            Relative, RelativeSpan, Absolute
        }
        /// <summary>
        /// Ago is used only by RelativeSpan; the Relative mapping has no case for it in either
        /// direction.
        /// </summary>
        public enum TimeRelativeMode
        {
            Last, Next, Previous, This, Ago
        }
        /// <summary>
        /// Members map one to one onto the message units in both directions, with Quater and Half
        /// standing for quarter and halfYear.
        /// </summary>
        public enum TimeRelativeUnit
        {
            Hour, Day, Week, Month, Quater, Half, Year
        }

    }
}
