/*
 * Exposes a chart grouper as an integer ID and its ProtoRPGrouperType.
 */
using Norravo.DRANENEX.Shared.Entities;

namespace Norravo.DRANENEX.Shared.Interfaces
{
    public interface IChartGrouper
    {
        int GrouperID { get; }

        ProtoRPGrouperType ProtoGrouper { get; }
    }
}
