/*
 * Wraps a parameterless communication delegate so it can run as a background task; Execute invokes
 * it synchronously and returns null as its result.
 */
using Norravo.DRANENEX.Shared.Utils.BackgroundTasks;

namespace Norravo.DRANENEX.Shared.Interfaces
{
    internal class PluginBackgroundTask : BackgroundTask
    {
        private CommunicationDelegate method;

        public PluginBackgroundTask(CommunicationDelegate method)
        {
            this.method = method;
        }

        public override object Execute()
        {
            method.Invoke();
            return null;
        }
    }
}
