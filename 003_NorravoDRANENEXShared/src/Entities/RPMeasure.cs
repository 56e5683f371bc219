/*
 * Holds a reporting measure: id, name, entity type, interval limits and unit. It is built empty,
 * from its protocol form, or by Clone.
 */
namespace Norravo.DRANENEX.Shared.Entities
{
	public class RPMeasure
	{
		public int Id { get; set; }

		public RPEntityType EntityType { get; set; }

		public string Name { get; set; }

		public int MinInterval { get; set; }

		public int MaxInterval { get; set; }

		public int DefaultInterval { get; set; }

		public RPMeasureUnitType Unit { get; set; }

		public RPMeasure()
		{
		}

		/// <summary>
		/// EntityType is resolved through Reporting.GetEntityType using the protocol's type id, and
		/// the unit is converted with ToRPMeasureUnitType.
		/// </summary>
		public RPMeasure(ProtoRPMeasureType measure)
		{
			Id = measure.id;
			EntityType = Reporting.GetEntityType(measure.enityTypeId);
			Name = measure.name;
			MinInterval = measure.defaultInterval;
			MaxInterval = measure.maxInterval;
			DefaultInterval = measure.defaultInterval;
			Unit = measure.unit.ToRPMeasureUnitType();
		}

		/// <summary>
		/// Copies every property; EntityType is shared by reference rather than cloned.
		/// </summary>
		public RPMeasure Clone()
		{
			return new RPMeasure()
			       {
			       	Id = Id,
			       	EntityType = EntityType,
			       	Name = Name,
			       	MinInterval = MinInterval,
			       	MaxInterval = MaxInterval,
			       	DefaultInterval = DefaultInterval,
			       	Unit = Unit,
			       };
		}
	}
}
