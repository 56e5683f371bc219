/*
 * Describes a reporting entity type within a type hierarchy. Entities returns a copy, so children
 * change only through AddEntityType and RemoveEntityType, and neither of these sets Parent.
 */
using System.Collections.Generic;

namespace Norravo.DRANENEX.Shared.Entities
{
	public class RPEntityType
	{
		private List<RPEntityType> entities;

		public int Id { get; set; }

		public RPEntityType Parent { get; set; }

		public string Name { get; set; }

		public RPEntityValueType ValueType { get; set; }

		public List<RPEntityType> Entities
		{
			get { return new List<RPEntityType>(entities); }
			set { entities = value; }
		}

		public RPEntityType()
		{
			entities = new List<RPEntityType>();
		}

		public void AddEntityType(RPEntityType entType)
		{
			entities.Add(entType);
		}

		public void RemoveEntityType(RPEntityType entType)
		{
			entities.Remove(entType);
		}
	}
}
