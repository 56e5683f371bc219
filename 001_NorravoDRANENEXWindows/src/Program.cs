namespace Norravo.DRANENEX.Windows
{
    /// <summary>
    /// The console's start, and what its windows read of it.
    /// </summary>
    static class Program
    {
        public static string Title
        {
            get { return "ZalreTra Network"; }
        }
    }
}
