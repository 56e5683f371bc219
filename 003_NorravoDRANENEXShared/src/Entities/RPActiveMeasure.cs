/*
 * Describes a scheduled run of a reporting measure, built empty or from its protocol counterpart.
 * It also tracks the device ids the run applies to, with a flag telling whether a device list was
 * assigned.
 */
using System;
using System.Collections.Generic;

namespace Norravo.DRANENEX.Shared.Entities
{
	public class RPActiveMeasure
	{
		private List<long> devices;
		public int Id { get; set; }
		public string Name { get; set; }
		public RPMeasure Measure { get; set; }

		public bool IsActive { get; set; }

		public DateTime StartDate { get; set; }

		public DateTime? EndDate { get; set; }

		public int Interval { get; set; }

		public bool DevicesSet { get; set; }


		/// <summary>
		/// The getter hands out a copy, so edits to it never reach the stored list; AddDevice and
		/// RemoveDevice edit the stored list but leave DevicesSet unchanged.
		/// </summary>
		public List<long> Devices
		{
			get { return new List<long>(devices); }
			set
			{
				devices = value;
				if (value != null)
				{
					DevicesSet = true;
				}
				else
				{
					DevicesSet = false;
				}
			}
		}

		public RPActiveMeasure()
		{
			devices = new List<long>();
			DevicesSet = false;
		}

		/// <summary>
		/// Only the measure id reaches a bare RPMeasure; a null name becomes empty, and EndDate
		/// stays null unless endDateSpecified is set.
		/// </summary>
		public RPActiveMeasure(ProtoRPActiveMeasureType am) : this()
		{
			Id = am.id;
			Name = am.name == null ? string.Empty : am.name;
			Measure = new RPMeasure() { Id = am.measureId };

			IsActive = am.isActive;
			StartDate = am.startDate;
			if (am.endDateSpecified)
				EndDate = am.endDate;
			Interval = am.interval;
		}

		public void AddDevice(long id)
		{
			devices.Add(id);
		}

		public void RemoveDevice(long id)
		{
			devices.Remove(id);
		}
	}
}
