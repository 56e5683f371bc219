using Norravo.DRANENEX.Shared;
using Norravo.DRANENEX.Shared.Entities;
using Norravo.DRANENEX.Shared.Interfaces;
using Norravo.DRANENEX.Shared.Plugins;
using Norravo.DRANENEX.Shared.Utils.BackgroundTasks;
using Norravo.DRANENEX.Windows.Helpers;

namespace Norravo.DRANENEX.Windows.UI.Forms
{
    /// <summary>
    /// Modal window shown while the service is asked to cancel running requests; it closes itself
    /// once every cancel request has been sent.
    /// </summary>
    public class CancelingForm : ModalActionForm
    {
        public CancelingForm()
        {
            Text = CultureManager.Strings[TRS.CANCELINGFRM_FormTitle];
            Prompt = CultureManager.Strings[TRS.CANCELINGFRM_OperationBeingCanceled];
        }

        /// <summary>
        /// Sends one cancel request per id through the given communicator. With no ids there is
        /// nothing to send, and the window closes as soon as it is shown.
        /// </summary>
        public void Initialize(ACManager acManager, RequestIdType[] requestIds)
        {
            IGeneralPlugin generalPlugin = PluginManager.Instance.GetPlugin<IGeneralPlugin>();
            int count = (requestIds == null) ? 0 : requestIds.Length;

            BackgroundTask[] cancelTasks = new BackgroundTask[count];
            for (int i = 0; i < count; i++)
            {
                RequestIdType id = requestIds[i];
                cancelTasks[i] = new GeneralTask(delegate
                {
                    return generalPlugin.CancelRequest(acManager, id);
                });
            }
            Initialize(cancelTasks);
        }
    }
}
