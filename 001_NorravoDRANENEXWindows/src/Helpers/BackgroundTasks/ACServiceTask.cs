using Norravo.DRANENEX.Shared.Entities;
using Norravo.DRANENEX.Shared.Interfaces;

namespace Norravo.DRANENEX.Windows.Helpers.BackgroundTasks
{
	/// <summary>
	/// A request task issued on behalf of one AC service: the service it talks to is kept with it.
	/// </summary>
	public class ACServiceTask : ACRequestTask
	{
		public ACServiceTask(IGeneralACService acService, SimpleACRequestInvoker method)
			: this(acService, RequestAction.None, method)
		{
		}

		public ACServiceTask(IGeneralACService acService, RequestAction action, SimpleACRequestInvoker method)
			: base(action, method)
		{
			AcService = acService;
		}

		public IGeneralACService AcService { get; private set; }

		public override object Owner
		{
			get { return AcService; }
		}
	}
}
