namespace Norravo.DRANENEX.Shared.Utils.BackgroundTasks
{
    public class WorkerPoolManager
    {
        #region Variables

        /// <summary>
        /// One PoolManager for the whole process, created with the type.
        /// </summary>
        private static PoolManager poolManager = new PoolManager();
        public static PoolManager PoolManager
        {
            get { return poolManager; }
        }

        #endregion
    }
}
