/*
 * Holds a start and an end address; the constructor sets neither.
 */
namespace Norravo.DRANENEX.Shared.Entities
{
    public class IPRange
    {
        public IPAddress StartIP { get; set; }
        public IPAddress EndIP { get; set; }

        public IPRange() { }
    }
}
