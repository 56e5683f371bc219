/*
 * Status of an operation plus a list of string parameters that go with it.
 */
using System.Collections.Generic;

namespace Norravo.DRANENEX.Shared.Entities
{
	public class OperationStatus
	{
		public NotificationStatus Status { get; set; }
		public List<string> Parameters { get; set; }
	}
}
