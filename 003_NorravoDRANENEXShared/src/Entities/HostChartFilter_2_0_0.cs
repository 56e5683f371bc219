/*
 * Chart filter holding names in generalOptions under the constant id 3. The constructor stores the
 * message's array reference, which ProtoFilter returns unchanged; Names stays null for a null
 * message or null options.
 */
using System.Windows.Forms;
using Norravo.DRANENEX.Shared.Interfaces;

namespace Norravo.DRANENEX.Shared.Entities
{
	public class HostChartFilter_2_0_0 : IChartFilter
	{
		public HostChartFilter_2_0_0()
		{
		}
		public HostChartFilter_2_0_0(ProtoRPFilterType protoFltr)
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
				return 3;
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

		public string[] Names { get; set; }
		#endregion
	}
}
