/*
 * Collects reporting state: entities, measures, active measures and two id lists, plus the
 * selected entity type, entity, active measure and topology definition. Each list is private and
 * its getter returns a copy. Stored lists change through the Add and Remove methods or are
 * replaced through the setters.
 */
using System.Collections.Generic;

namespace Norravo.DRANENEX.Shared.Entities
{
	public class RPSettings
	{
		private List<RPEntity> entities;
		private List<RPMeasure> measures;
		private List<RPActiveMeasure> activeMeasures;
		private List<long> entityList;
		private List<long> filterList;

		public RPEntityType EntityType { get; set; }

		public RPEntity Entity { get; set; }

		/// <summary>
		/// The setter stores the passed list itself, not a copy, so later changes the caller makes
		/// to that list show through the getter; all five list properties behave this way.
		/// </summary>
		public List<RPEntity> Entities
		{
			get { return new List<RPEntity>(entities); }
			set { entities = value; }
		}

		public List<RPMeasure> Measures
		{
			get { return new List<RPMeasure>(measures); }
			set { measures = value; }
		}

		public List<RPActiveMeasure> ActiveMeasures
		{
			get { return new List<RPActiveMeasure>(activeMeasures); }
			set { activeMeasures = value; }
		}

		public RPActiveMeasure ActiveMeasure { get; set; }

		public List<long> EntityList
		{
			get { return new List<long>(entityList); }
			set { entityList = value; }
		}

		public List<long> FilterList
		{
			get { return new List<long>(filterList); }
			set { filterList = value; }
		}

		public RPTopologyDefinition TopologyDefinition { get; set; }

		public RPSettings()
		{
			entities = new List<RPEntity>();
			measures = new List<RPMeasure>();
			activeMeasures = new List<RPActiveMeasure>();
			entityList = new List<long>();
			filterList = new List<long>();
		}

		public void AddEntity(RPEntity ent)
		{
			entities.Add(ent);
		}

		/// <summary>
		/// RPEntity does not override Equals, so removal matches by reference and a copy made by
		/// Clone is not removed.
		/// </summary>
		public void RemoveEntity(RPEntity ent)
		{
			entities.Remove(ent);
		}

		public void AddMeasure(RPMeasure ent)
		{
			measures.Add(ent);
		}

		public void RemoveMeasure(RPMeasure ent)
		{
			measures.Remove(ent);
		}

		public void AddActiveMeasure(RPActiveMeasure ent)
		{
			activeMeasures.Add(ent);
		}

		public void RemoveActiveMeasure(RPActiveMeasure ent)
		{
			activeMeasures.Remove(ent);
		}

		public void AddIdToEntityList(long id)
		{
			entityList.Add(id);
		}

		/// <summary>
		/// List.Remove deletes only the first match, so an id added twice, such as 7 then 7,
		/// remains once after one removal; RemoveIdFromFilterList behaves the same.
		/// </summary>
		public void RemoveIdFromEntityList(long id)
		{
			entityList.Remove(id);
		}

		public void AddIdToFilterList(long id)
		{
			filterList.Add(id);
		}

		public void RemoveIdFromFilterList(long id)
		{
			filterList.Remove(id);
		}
	}

	/// <summary>
	/// Plain data for a topology range from FromLevel to ToLevel starting at FromEntityID, with
	/// per-level settings in ExtraLevelInfo.
	/// </summary>
	public class RPTopologyDefinition
	{
		public int FromLevel { get; set; }
		public int ToLevel { get; set; }
		public int FromEntityID { get; set; }

		public List<RPTopologyExtraInfo> ExtraLevelInfo { get; set; }
	}

	public class RPTopologyExtraInfo
	{
		public int Level { get; set; }
		public RPTopologyMode Mode { get; set; }
		public List<int> EntitiesIDies { get; set; }
	}
}
