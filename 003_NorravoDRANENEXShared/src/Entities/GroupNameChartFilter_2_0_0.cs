/*
 * Chart filter holding names in generalOptions under the constant id 8. Names stays null when the
 * message or its options are null, and the array is shared with the message rather than copied.
 */
using Norravo.DRANENEX.Shared.Interfaces;

namespace Norravo.DRANENEX.Shared.Entities
{
	public class GroupNameChartFilter_2_0_0 : IChartFilter
	{
		public GroupNameChartFilter_2_0_0()
		{
		}
		public GroupNameChartFilter_2_0_0(ProtoRPFilterType protoFltr)
		{
			if (protoFltr == null ||
				protoFltr.generalOptions == null)
				return;
			Names = protoFltr.generalOptions;
		}

		#region IChartFilter Members
		public int FilterID
		{
			get
			{
				return 8;
			}
		}

		public ProtoRPFilterType ProtoFilter
		{
			get
			{
				return new ProtoRPFilterType()
				{
					id = FilterID,
					generalOptions = Names
				};
			}
		}
		#endregion

		public string[] Names { get; set; }
	}
}
