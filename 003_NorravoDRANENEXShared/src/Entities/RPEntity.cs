/*
 * Represents a node in a tree of reporting entities, with an id, a type, an arbitrary value and
 * child entities. The protocol constructor builds the whole subtree recursively.
 */
using System.Collections.Generic;

namespace Norravo.DRANENEX.Shared.Entities
{
	public class RPEntity
	{
		private List<RPEntity> entities;
		private object value;

		public long Id { get; set; }

		public RPEntityType EntityType { get; set; }

		public RPEntity Parent { get; set; }

		public List<RPEntity> Entities
		{
			get { return new List<RPEntity>(entities); }
			set { entities = value; }
		}

		public object Value
		{
			get { return value; }
			set { this.value = value; }
		}

		public RPEntity()
		{
			entities = new List<RPEntity>();
		}

		/// <summary>
		/// Recurses into each protocol sub-entity but leaves the children's Parent unassigned;
		/// EntityType carries only the id, so its Name is null.
		/// </summary>
		public RPEntity(ProtoRPEntityType protoEnt) : this()
		{
			Id = protoEnt.id;
			EntityType = new RPEntityType() { Id = protoEnt.entityTypeId };
			value = protoEnt.value;
			if (protoEnt.subEntities != null)
				foreach (var protoEntityType in protoEnt.subEntities)
					entities.Add(new RPEntity(protoEntityType));
		}

		public void AddEntity(RPEntity ent)
		{
			entities.Add(ent);
		}

		public void RemoveEntity(RPEntity ent)
		{
			entities.Remove(ent);
		}

		/// <summary>
		/// Shallow copy of the id, the value and the EntityType reference, without children or
		/// Parent.
		/// </summary>
		public RPEntity Clone()
		{
			return new RPEntity() { Id = Id, EntityType = EntityType, Value = Value };
		}

		public override string ToString()
		{
			return EntityType.Name + " (" + Value.ToString() + ")";
		}
	}
}
