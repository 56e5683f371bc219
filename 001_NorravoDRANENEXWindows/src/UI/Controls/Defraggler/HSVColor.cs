/*
 * Mutable value type with three public integer fields; a default instance holds zeros.
 */
namespace Norravo.DRANENEX.Windows.UI.Controls.Defraggler
{
    internal struct HSVColor
    {
        public int H;
        public int S;
        public int V;
    }
}
