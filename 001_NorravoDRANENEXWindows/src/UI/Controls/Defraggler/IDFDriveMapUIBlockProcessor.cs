using System.Collections.Generic;

namespace Norravo.DRANENEX.Windows.UI.Controls.Defraggler
{
    /// <summary>
    /// extract the data structure needed by the panel
    /// </summary>
    public interface IDFDriveMapUIBlockProcessor
    {
        /// <summary>
        /// ex : x=10 => there're 10 squares per line
        /// y=24 => there're 24 lines
        /// </summary>
        List<DFDriveMapUIBlock> GetData( int x, int y );
    }
}
