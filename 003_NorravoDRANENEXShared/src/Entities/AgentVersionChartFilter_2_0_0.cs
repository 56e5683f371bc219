/*
 * Converts a version-threshold chart filter between its protocol message form and a typed object.
 * The constructor reads the version text, the comparison operator and the comparer kind from the
 * message's version options. ProtoFilter rebuilds a fresh message from the three properties using
 * the inverse mappings. A filter passed through ProtoFilter and back into the constructor
 * therefore keeps the same values.
 */
using System;
using Norravo.DRANENEX.Shared.Interfaces;

namespace Norravo.DRANENEX.Shared.Entities
{
	public class AgentVersionChartFilter_2_0_0 : IChartFilter
	{
		public enum ComparisonMode
		{
			LessThan, GreaterThan, LessOrEqual, GreaterOrEqual, Equal, NotEqual
		}
		public enum CompareTo
		{
			Default, Custom
		}

		public AgentVersionChartFilter_2_0_0()
		{
		}
		/// <summary>
		/// When the message or its version options are null, the constructor returns early. Version
		/// stays null and both enum properties keep their first members, LessThan and Default. A
		/// mode or comparer value not listed in a switch likewise leaves the matching property
		/// unchanged.
		/// </summary>
		public AgentVersionChartFilter_2_0_0(ProtoRPFilterType protoFltr)
		{
			if (protoFltr == null ||
				protoFltr.ucVersionOptions == null)
				return;
			Version = protoFltr.ucVersionOptions.version;
			switch (protoFltr.ucVersionOptions.mode)
			{
				case ProtoRPUCVersionFilterTypeMode.eq: 
					Comparison = ComparisonMode.Equal;
					break;
				case ProtoRPUCVersionFilterTypeMode.gt:
					Comparison = ComparisonMode.GreaterThan;
					break;
				case ProtoRPUCVersionFilterTypeMode.gteq:
					Comparison = ComparisonMode.GreaterOrEqual;
					break;
				case ProtoRPUCVersionFilterTypeMode.lt:
					Comparison = ComparisonMode.LessThan;
					break;
				case ProtoRPUCVersionFilterTypeMode.lteq:
					Comparison = ComparisonMode.LessOrEqual;
					break;
				case ProtoRPUCVersionFilterTypeMode.neq:
					Comparison = ComparisonMode.NotEqual;
					break;
			}
			switch (protoFltr.ucVersionOptions.comparer)
			{
				case ProtoRPUCVersionFilterTypeComparer.custom:
					CompareToMode = CompareTo.Custom;
					break;
				case ProtoRPUCVersionFilterTypeComparer.@default:
					CompareToMode = CompareTo.Default;
					break;
			}
		}

		#region IChartFilter Members
		/// <summary>
		/// A constant that ProtoFilter writes into the message id; every instance reports the same
		/// value.
		/// </summary>
		public int FilterID
		{
			get
			{
				return 7;
			}
		}

		/// <summary>
		/// Builds a new message on each read, so callers can change the returned object without
		/// affecting this filter. The version options object is present even when Version is null.
		/// </summary>
		public ProtoRPFilterType ProtoFilter
		{
			get
			{
				var result = new ProtoRPFilterType();
				result.id = FilterID;
				result.ucVersionOptions = new ProtoRPUCVersionFilterType();
				result.ucVersionOptions.version = Version;
				switch (Comparison)
				{
					case ComparisonMode.Equal:
						result.ucVersionOptions.mode = ProtoRPUCVersionFilterTypeMode.eq;
						break;
					case ComparisonMode.GreaterOrEqual:
						result.ucVersionOptions.mode = ProtoRPUCVersionFilterTypeMode.gteq;
						break;
					case ComparisonMode.GreaterThan:
						result.ucVersionOptions.mode = ProtoRPUCVersionFilterTypeMode.gt;
						break;
					case ComparisonMode.LessOrEqual:
						result.ucVersionOptions.mode = ProtoRPUCVersionFilterTypeMode.lteq;
						break;
					case ComparisonMode.LessThan:
						result.ucVersionOptions.mode = ProtoRPUCVersionFilterTypeMode.lt;
						break;
					case ComparisonMode.NotEqual:
						result.ucVersionOptions.mode = ProtoRPUCVersionFilterTypeMode.neq;
						break;
				}
				switch (CompareToMode)
				{
					case CompareTo.Custom:
						result.ucVersionOptions.comparer = ProtoRPUCVersionFilterTypeComparer.custom;
						break;
					case CompareTo.Default:
						result.ucVersionOptions.comparer = ProtoRPUCVersionFilterTypeComparer.@default;
						break;
				}
				return result;
			}
		}
		#endregion

		public string Version { get; set; }
		public ComparisonMode Comparison { get; set; }
		public CompareTo CompareToMode { get; set; }
	}
}
