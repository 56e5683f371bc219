/*
 * Holds a column index and a sort direction converted from the protocol sorting mode; Clone
 * returns a new instance with both values.
 */
using System;

namespace Norravo.DRANENEX.Shared.Entities
{
    public class RPSortingMode
    {
        public Int32 ColumnField { get; set; }
        public OrderMode Order { get; set; }

        public RPSortingMode() { }
        public RPSortingMode(ProtoRPSortingMode mode)
        {
            this.ColumnField = mode.column;
            // An order other than asc or desc leaves Order at its default, and a null mode throws
            // NullReferenceException.
            switch (mode.order)
            {
                case ProtoRPSortingModeOrder.asc:
                    this.Order = OrderMode.Ascending;
                    break;
                case ProtoRPSortingModeOrder.desc:
                    this.Order = OrderMode.Descending;
                    break;
            }
        }

        public RPSortingMode Clone()
        {
            return new RPSortingMode() { ColumnField = this.ColumnField, Order = this.Order };
        }
    }
}
