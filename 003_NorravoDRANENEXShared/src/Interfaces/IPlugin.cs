/*
 * Base plugin contract: a single Initialize taking a PoolManager.
 */
namespace Norravo.DRANENEX.Shared.Interfaces
{
    using Norravo.DRANENEX.Shared.Utils.BackgroundTasks;

    public interface IPlugin
    {
        void Initialize(PoolManager poolManager);
    }
}
