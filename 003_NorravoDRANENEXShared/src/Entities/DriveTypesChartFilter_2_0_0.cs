/*
 * Converts a drive-trait chart filter between message option strings and DriveTrait values. The
 * constructor matches each string against the names of ProtoDriveTraitsType members, ignoring
 * case. ProtoFilter writes the traits back as names through ToProtoDriveTraitsType, under the
 * constant id 6.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Norravo.DRANENEX.Shared.Interfaces;
using Norravo.DRANENEX.Shared;

namespace Norravo.DRANENEX.Shared.Entities
{
	public class DriveTypesChartFilter_2_0_0 : IChartFilter
	{
		#region Constructor
		public DriveTypesChartFilter_2_0_0()
		{
		}
		/// <summary>
		/// protoFltr must not be null, since it is dereferenced without a check. Strings that match
		/// no name are dropped, duplicates are kept, and an empty result is stored as null.
		/// Example: ["SSD", "x", "system"] gives [SSD, SystemDrives].
		/// </summary>
		public DriveTypesChartFilter_2_0_0(ProtoRPFilterType protoFltr)
		{
			var states = new List<DriveTrait>();
			if (protoFltr.generalOptions != null)
				foreach (var option in protoFltr.generalOptions)
				{
					if (ProtoDriveTraitsType.regular.ToString().Equals(option, StringComparison.OrdinalIgnoreCase))
						states.Add(DriveTrait.Regular);
					else if (ProtoDriveTraitsType.ssd.ToString().Equals(option, StringComparison.OrdinalIgnoreCase))
						states.Add(DriveTrait.SSD);
					else if (ProtoDriveTraitsType.system.ToString().Equals(option, StringComparison.OrdinalIgnoreCase))
						states.Add(DriveTrait.SystemDrives);
					else if (ProtoDriveTraitsType.other.ToString().Equals(option, StringComparison.OrdinalIgnoreCase))
						states.Add(DriveTrait.OtherDrives);
					else if (ProtoDriveTraitsType.unknown.ToString().Equals(option, StringComparison.OrdinalIgnoreCase))
						states.Add(DriveTrait.Unknown);
				}
			if (states.Count > 0)
				DriveTypeStates = states.ToArray();
			else
				DriveTypeStates = null;
		}
		#endregion

		#region Properties
		public DriveTrait[] DriveTypeStates { get; set; }
		#endregion

		#region IChartFilter Members
		public int FilterID
		{
			get { return 6; }
		}

		public ProtoRPFilterType ProtoFilter
		{
			get
			{
				var result = new ProtoRPFilterType();
				result.id = FilterID;
				// With no traits, generalOptions is left null rather than set to an empty array.
				if (DriveTypeStates != null && DriveTypeStates.Length > 0)
				{
					result.generalOptions = new string[DriveTypeStates.Length];
					for (var i = 0; i < DriveTypeStates.Length; i++)
						result.generalOptions[i] = DriveTypeStates[i].ToProtoDriveTraitsType().ToString();
				}
				return result;
			}
		}
		#endregion
	}
}
