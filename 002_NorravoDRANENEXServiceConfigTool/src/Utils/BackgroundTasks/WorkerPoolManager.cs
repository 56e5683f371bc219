namespace Norravo.DRANENEX.ServiceConfigTool.Utils.BackgroundTasks
{
    internal class WorkerPoolManager
    {
        #region Variables

        private static PoolManager poolManager = new PoolManager();
        public static PoolManager PoolManager
        {
            get { return poolManager; }
        }

        #endregion
    }
}
