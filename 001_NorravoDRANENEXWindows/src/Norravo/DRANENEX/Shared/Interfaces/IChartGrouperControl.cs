/*
 * Contract for a control exposing a read-only grouper name and a settable chart grouper.
 */
using System;

namespace Norravo.DRANENEX.Shared.Interfaces
{
	public interface IChartGrouperControl
	{
		String GrouperName { get; }
		IChartGrouper Grouper { get; set; }
	}
}
