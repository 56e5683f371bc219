/*
 * Exposes a chart filter as an integer ID and its ProtoRPFilterType.
 */
using Norravo.DRANENEX.Shared.Entities;

namespace Norravo.DRANENEX.Shared.Interfaces
{
    public interface IChartFilter
    {
        int FilterID { get; }

        ProtoRPFilterType ProtoFilter { get; }
    }
}
