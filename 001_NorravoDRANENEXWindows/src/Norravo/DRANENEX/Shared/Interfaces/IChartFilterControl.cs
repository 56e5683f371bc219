/*
 * Contract for a control exposing a read-only caption and a settable chart filter.
 */
using System;

namespace Norravo.DRANENEX.Shared.Interfaces
{
	public interface IChartFilterControl
	{
		String Caption { get; }
		IChartFilter Filter { get; set; }
	}
}
