/*
 * Chart filter that carries a list of names in generalOptions under the constant id 2. The
 * constructor stores the same array reference that ProtoFilter hands back, so changing its
 * elements affects both; Names stays null for a null message or null options.
 */
using System.Windows.Forms;
using Norravo.DRANENEX.Shared.Interfaces;

namespace Norravo.DRANENEX.Shared.Entities
{
	public class CPUChartFilter_2_0_0 : IChartFilter
	{
		public CPUChartFilter_2_0_0()
		{
		}
		public CPUChartFilter_2_0_0(ProtoRPFilterType protoFltr)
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
				return 2;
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
