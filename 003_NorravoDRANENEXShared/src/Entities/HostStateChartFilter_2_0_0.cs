/*
 * Converts a host-state chart filter between message option strings and HostState values. The
 * constructor matches each option, ignoring case, against the names of nine ProtoHostStateType
 * members. ProtoFilter writes each state back as a name through ToProtoHostStateType, under the
 * constant id 5.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Norravo.DRANENEX.Shared.Interfaces;
using Norravo.DRANENEX.Shared;

namespace Norravo.DRANENEX.Shared.Entities
{
	public class HostStateChartFilter_2_0_0 : IChartFilter
	{
		#region Constructor
		public HostStateChartFilter_2_0_0()
		{
		}
		/// <summary>
		/// protoFltr must be non-null, since its options are read without a check. Strings that
		/// match no name are dropped, duplicates are kept in order, and a list with no matches is
		/// stored as null. Example: ["Offline", "bad", "offline"] gives [Offline, Offline].
		/// </summary>
		public HostStateChartFilter_2_0_0(ProtoRPFilterType protoFltr)
		{
			var states = new List<HostState>();
			if (protoFltr.generalOptions != null)
				foreach (var option in protoFltr.generalOptions)
				{
					if (ProtoHostStateType.limitExceeded.ToString().Equals(option, StringComparison.OrdinalIgnoreCase))
						states.Add(HostState.LimitExceeded);
					else if (ProtoHostStateType.nonWindowsHost.ToString().Equals(option, StringComparison.OrdinalIgnoreCase))
						states.Add(HostState.NonWindows);
					else if (ProtoHostStateType.offline.ToString().Equals(option, StringComparison.OrdinalIgnoreCase))
						states.Add(HostState.Offline);
					else if (ProtoHostStateType.onlineForAnotherDranenex.ToString().Equals(option, StringComparison.OrdinalIgnoreCase))
						states.Add(HostState.OnlineForAnotherDranenex);
					else if (ProtoHostStateType.onlineForThisDranenex.ToString().Equals(option, StringComparison.OrdinalIgnoreCase))
						states.Add(HostState.OnlineForThisDranenex);
					else if (ProtoHostStateType.onlineNotInstalled.ToString().Equals(option, StringComparison.OrdinalIgnoreCase))
						states.Add(HostState.OnlineNotInstalled);
					else if (ProtoHostStateType.machineIDNotMet.ToString().Equals(option, StringComparison.OrdinalIgnoreCase))
						states.Add(HostState.MachineIDNotMet);
					else if (ProtoHostStateType.updateRequired.ToString().Equals(option, StringComparison.OrdinalIgnoreCase))
						states.Add(HostState.UpdateRequired);
					else if (ProtoHostStateType.unknown.ToString().Equals(option, StringComparison.OrdinalIgnoreCase))
						states.Add(HostState.Unknown);
				}
			if (states.Count > 0)
				HostStates = states.ToArray();
			else
				HostStates = null;
		}
		#endregion

		#region Properties
		public HostState[] HostStates { get; set; }
		#endregion

		#region IChartFilter Members
		public int FilterID
		{
			get { return 5; }
		}

		public ProtoRPFilterType ProtoFilter
		{
			get
			{
				var result = new ProtoRPFilterType();
				result.id = FilterID;
				// When there are no states, the message carries only the id and a null option
				// array.
				if (HostStates != null && HostStates.Length > 0)
				{
					result.generalOptions = new string[HostStates.Length];
					for (var i = 0; i < HostStates.Length; i++)
						result.generalOptions[i] = HostStates[i].ToProtoHostStateType().ToString();
				}
				return result;
			}
		}
		#endregion
	}
}
