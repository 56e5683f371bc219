using Norravo.DRANENEX.Shared.Entities;
using Norravo.DRANENEX.Shared.Utils.BackgroundTasks;

namespace Norravo.DRANENEX.Windows.Helpers.BackgroundTasks
{
	/// <summary>
	/// Responsible for servicing an asynchronous request to the server asynchronously in the background.
	/// </summary>
	public class ACRequestTask : BackgroundTask
	{
		/// <summary>
		/// Signature for a method that we can call to issue the request.
		/// </summary>
		/// <returns>The message returned from the server</returns>
		public delegate ACMessage ACRequestInvoker();

		/// <summary>
		/// A signature for a simple request operating in the background, mostly for use in processing standin remote calls or other tasks.
		/// </summary>
		/// <returns>An object returned from the service.</returns>
		public delegate object SimpleACRequestInvoker();

		/// <summary>
		/// At most one of these two fields is set; each constructor assigns one and clears the
		/// other, and Execute relies on that to choose the call.
		/// </summary>
		private SimpleACRequestInvoker simpleMethod = null;
		private ACRequestInvoker method = null;

		/// <summary>
		/// Instantiate a new request task.
		/// </summary>
		/// <param name="method">The method to call in the background when we start executing.</param>
		public ACRequestTask(ACRequestInvoker method)
			: this(RequestAction.None, method)
		{
		}

		/// <summary>
		/// Instantiate a new request task
		/// </summary>
		/// <param name="action">The type of action we're issuing.</param>
		/// <param name="method">The method to call in the background when we execute.</param>
		public ACRequestTask(RequestAction action, ACRequestInvoker method)
		{
			// The action is kept on Tag so callers can tell which request finished; the
			// single-argument constructor stores RequestAction.None.
			Tag = action;
			simpleMethod = null;
			this.method = method;
		}

		/// <summary>
		/// Create a new request task for a simpler method that just returns an object and doesn't need any special data marshalling.
		/// </summary>
		/// <param name="action">The type of action we're taking</param>
		/// <param name="method">A method to call.</param>
		public ACRequestTask(RequestAction action, SimpleACRequestInvoker method)
		{
			Tag = action;
			simpleMethod = method;
			this.method = null;
		}

		public override object Execute()
		{
			// Dispatch rests on simpleMethod alone: when it is null the message-returning delegate
			// runs, so a task built with a null delegate of either kind fails here with a
			// NullReferenceException rather than at construction.
			if (simpleMethod == null)
			{
				// Request on the server
				return method.Invoke();
			}
			else
			{
				// A simpler request - we just want to get back an object
				return simpleMethod.Invoke();
			}
		}
	}
}
