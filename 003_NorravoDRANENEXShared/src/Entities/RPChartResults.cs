/*
 * Holds one chart query result with what is needed to draw it: unit, value type, time grouper,
 * measure, the two grouper names and ids, and the data and sort orders. Instances are filled by
 * the full constructor or property by property. Clone builds a copy whose arrays and nested data
 * sets are newly allocated, so the copy's arrays can be reordered or edited without touching the
 * source.
 */
namespace Norravo.DRANENEX.Shared.Entities
{
	public class RPChartResults
	{
		/// <summary>
		/// Raw result container holding the values, x labels and y labels sets plus three optional
		/// extra-data arrays, as Clone walks them.
		/// </summary>
		public ProtoRPResultsType Data { get; set; }

		public RPMeasureUnitType Unit { get; set; }

		public RPEntityValueType ValueDataType { get; set; }

		public ProtoRPGrouperType TimeLevelGrouper { get; set; }

		public RPMeasure Measure { get; set; }

		public int[] DataOrder { get; set; }

		public RPSortingMode[] SortOrder { get; set; }

		public bool IsCountAggregation { get; set; }

		public string GrouperXName { get; set; }

		public string GrouperYName { get; set; }

		public int GrouperXid { get; set; }

		public int GrouperYid { get; set; }

		/// <summary>
		/// True when there is nothing to plot: Data is null, or any one of the value, x label or y
		/// label counts is zero. For example, 10 values with 5 x labels but 0 y labels still counts
		/// as empty.
		/// </summary>
		public bool IsEmptyDataSet
		{
			get
			{
				if (Data == null)
					return true;
				if (Data.ValuesCount == 0 || Data.XLablesCount == 0 || Data.YLablesCount == 0)
					return true;
				return false;
			}
		}

		public RPChartResults()
		{
		}

		/// <summary>
		/// Stores every argument as given, so the dataOrder and sortOrder arrays stay shared with
		/// the caller; value and its values set must be non-null because the value type is read
		/// from them.
		/// </summary>
		public RPChartResults(ProtoRPResultsType value, RPMeasureUnitType unitType, ProtoRPGrouperType timeLevelGrouper,
		                      RPMeasure measure, int grpXid, string grouperXname, int grpYid, string grouperYname,
		                      int[] dataOrder, RPSortingMode[] sortOrder, bool isCountAggregation)
			: this()
		{
			Data = value;
			// ValueDataType is derived from the type tag of the values set rather than passed in,
			// so at construction it matches Data.
			ValueDataType = value.values.type.ToRPDataSetType();
			TimeLevelGrouper = timeLevelGrouper;
			Unit = unitType;
			GrouperXName = grouperXname;
			GrouperYName = grouperYname;
			GrouperXid = grpXid;
			GrouperYid = grpYid;
			Measure = measure;
			DataOrder = dataOrder;
			SortOrder = sortOrder;
			IsCountAggregation = isCountAggregation;
		}

		/// <summary>
		/// Builds a copy that shares no arrays with this instance: scalars and names are copied,
		/// Measure is cloned, and every array in Data is reallocated and refilled element by
		/// element. The elements inside those arrays are assigned as they stand and are not cloned
		/// themselves.
		/// </summary>
		public RPChartResults Clone()
		{
			RPChartResults clone = new RPChartResults();
			clone.TimeLevelGrouper = TimeLevelGrouper;
			clone.Unit = Unit;
			clone.ValueDataType = ValueDataType;
			// Measure must be set here, because Measure.Clone is called without a null check.
			clone.Measure = Measure.Clone();
			clone.GrouperXName = GrouperXName;
			clone.GrouperYName = GrouperYName;
			clone.GrouperXid = GrouperXid;
			clone.GrouperYid = GrouperYid;
			clone.IsCountAggregation = IsCountAggregation;

			// A null DataOrder or SortOrder stays null on the clone; otherwise a new array of the
			// same length is made.
			if (DataOrder != null)
			{
				clone.DataOrder = (int[]) DataOrder.Clone();
			}
			if (SortOrder != null)
			{
				// Each entry goes through RPSortingMode.Clone instead of being assigned directly,
				// unlike the int array above, which is copied with Array.Clone.
				clone.SortOrder = new RPSortingMode[SortOrder.Length];

				for (int i = 0; i < SortOrder.Length; i++)
				{
					clone.SortOrder[i] = SortOrder[i].Clone();
				}
			}
			// Data is rebuilt field by field rather than reused. The values, xLabels and yLabels
			// sets must be present, because their typed arrays are read without a null check; the
			// three extra-data arrays are optional.
			if (Data != null)
			{
				clone.Data = new ProtoRPResultsType();

				//values
				clone.Data.values = new ProtoRPDataSetType();
				// The five typed arrays b, d, f, i and s are each handled the same way: a non-null
				// one becomes a new array of equal length filled index by index, and a null one
				// stays null on the copy.
				if (Data.values.b != null)
				{
					clone.Data.values.b = new ProtoRPDataSetTypeB[Data.values.b.Length];

					for (int i = 0; i < Data.values.b.Length; i++)
					{
						clone.Data.values.b[i] = Data.values.b[i];
					}
				}
				if (Data.values.d != null)
				{
					clone.Data.values.d = new ProtoRPDataSetTypeD[Data.values.d.Length];

					for (int i = 0; i < Data.values.d.Length; i++)
					{
						clone.Data.values.d[i] = Data.values.d[i];
					}
				}
				if (Data.values.f != null)
				{
					clone.Data.values.f = new ProtoRPDataSetTypeF[Data.values.f.Length];

					for (int i = 0; i < Data.values.f.Length; i++)
					{
						clone.Data.values.f[i] = Data.values.f[i];
					}
				}
				if (Data.values.i != null)
				{
					clone.Data.values.i = new ProtoRPDataSetTypeI[Data.values.i.Length];

					for (int i = 0; i < Data.values.i.Length; i++)
					{
						clone.Data.values.i[i] = Data.values.i[i];
					}
				}
				if (Data.values.s != null)
				{
					clone.Data.values.s = new ProtoRPDataSetTypeS[Data.values.s.Length];

					for (int i = 0; i < Data.values.s.Length; i++)
					{
						clone.Data.values.s[i] = Data.values.s[i];
					}
				}
				// The type tag is copied separately from the arrays; without it the clone's values
				// set would keep the default tag of a new ProtoRPDataSetType.
				clone.Data.values.type = Data.values.type;

				//xLabels
				clone.Data.xLabels = new ProtoRPDataSetType();
				// The x label set follows the same pattern as values: a fresh ProtoRPDataSetType,
				// each present typed array copied into a new one, then the type tag.
				if (Data.xLabels.b != null)
				{
					clone.Data.xLabels.b = new ProtoRPDataSetTypeB[Data.xLabels.b.Length];

					for (int i = 0; i < Data.xLabels.b.Length; i++)
					{
						clone.Data.xLabels.b[i] = Data.xLabels.b[i];
					}
				}
				if (Data.xLabels.d != null)
				{
					clone.Data.xLabels.d = new ProtoRPDataSetTypeD[Data.xLabels.d.Length];

					for (int i = 0; i < Data.xLabels.d.Length; i++)
					{
						clone.Data.xLabels.d[i] = Data.xLabels.d[i];
					}
				}
				if (Data.xLabels.f != null)
				{
					clone.Data.xLabels.f = new ProtoRPDataSetTypeF[Data.xLabels.f.Length];

					for (int i = 0; i < Data.xLabels.f.Length; i++)
					{
						clone.Data.xLabels.f[i] = Data.xLabels.f[i];
					}
				}
				if (Data.xLabels.i != null)
				{
					clone.Data.xLabels.i = new ProtoRPDataSetTypeI[Data.xLabels.i.Length];

					for (int i = 0; i < Data.xLabels.i.Length; i++)
					{
						clone.Data.xLabels.i[i] = Data.xLabels.i[i];
					}
				}
				if (Data.xLabels.s != null)
				{
					clone.Data.xLabels.s = new ProtoRPDataSetTypeS[Data.xLabels.s.Length];

					for (int i = 0; i < Data.xLabels.s.Length; i++)
					{
						clone.Data.xLabels.s[i] = Data.xLabels.s[i];
					}
				}
				clone.Data.xLabels.type = Data.xLabels.type;

				//yLabels
				clone.Data.yLabels = new ProtoRPDataSetType();
				// The y label set is copied exactly like the x labels.
				if (Data.yLabels.b != null)
				{
					clone.Data.yLabels.b = new ProtoRPDataSetTypeB[Data.yLabels.b.Length];

					for (int i = 0; i < Data.yLabels.b.Length; i++)
					{
						clone.Data.yLabels.b[i] = Data.yLabels.b[i];
					}
				}
				if (Data.yLabels.d != null)
				{
					clone.Data.yLabels.d = new ProtoRPDataSetTypeD[Data.yLabels.d.Length];

					for (int i = 0; i < Data.yLabels.d.Length; i++)
					{
						clone.Data.yLabels.d[i] = Data.yLabels.d[i];
					}
				}
				if (Data.yLabels.f != null)
				{
					clone.Data.yLabels.f = new ProtoRPDataSetTypeF[Data.yLabels.f.Length];

					for (int i = 0; i < Data.yLabels.f.Length; i++)
					{
						clone.Data.yLabels.f[i] = Data.yLabels.f[i];
					}
				}
				if (Data.yLabels.i != null)
				{
					clone.Data.yLabels.i = new ProtoRPDataSetTypeI[Data.yLabels.i.Length];

					for (int i = 0; i < Data.yLabels.i.Length; i++)
					{
						clone.Data.yLabels.i[i] = Data.yLabels.i[i];
					}
				}
				if (Data.yLabels.s != null)
				{
					clone.Data.yLabels.s = new ProtoRPDataSetTypeS[Data.yLabels.s.Length];

					for (int i = 0; i < Data.yLabels.s.Length; i++)
					{
						clone.Data.yLabels.s[i] = Data.yLabels.s[i];
					}
				}
				clone.Data.yLabels.type = Data.yLabels.type;

				//valuesExtraData
				if (Data.valuesExtraData != null)
				{
					// Each extra-data entry becomes a new ProtoRPExtraDataSetType placed at the
					// same index before its fields are filled. For example, three source entries
					// give a three-slot array holding three new objects.
					clone.Data.valuesExtraData = new ProtoRPExtraDataSetType[Data.valuesExtraData.Length];

					for (int i = 0; i < Data.valuesExtraData.Length; i++)
					{
						ProtoRPExtraDataSetType cr = Data.valuesExtraData[i];
						ProtoRPExtraDataSetType extraData = new ProtoRPExtraDataSetType();
						clone.Data.valuesExtraData[i] = extraData;
						
						// entityTypeId and the type tag are copied as scalars, and the five typed
						// arrays follow the same null-preserving copy as the main data sets.
						extraData.entityTypeId = cr.entityTypeId;
						if (cr.b != null)
						{
							extraData.b = new ProtoRPExtraDataSetTypeB[cr.b.Length];

							for (int j = 0; j < cr.b.Length; j++)
							{
								extraData.b[j] = cr.b[j];
							}
						}
						if (cr.d != null)
						{
							extraData.d = new ProtoRPExtraDataSetTypeD[cr.d.Length];

							for (int j = 0; j < cr.d.Length; j++)
							{
								extraData.d[j] = cr.d[j];
							}
						}
						if (cr.f != null)
						{
							extraData.f = new ProtoRPExtraDataSetTypeF[cr.f.Length];

							for (int j = 0; j < cr.f.Length; j++)
							{
								extraData.f[j] = cr.f[j];
							}
						}
						if (cr.i != null)
						{
							extraData.i = new ProtoRPExtraDataSetTypeI[cr.i.Length];

							for (int j = 0; j < cr.i.Length; j++)
							{
								extraData.i[j] = cr.i[j];
							}
						}
						if (cr.s != null)
						{
							extraData.s = new ProtoRPExtraDataSetTypeS[cr.s.Length];

							for (int j = 0; j < cr.s.Length; j++)
							{
								extraData.s[j] = cr.s[j];
							}
						}
						extraData.type = cr.type;
					}
				} 

				//xLabelsExtraData
				if (Data.xLabelsExtraData != null)
				{
					// x label extra data repeats the values extra-data copy; a null source array
					// leaves the clone's array null.
					clone.Data.xLabelsExtraData = new ProtoRPExtraDataSetType[Data.xLabelsExtraData.Length];

					for (int i = 0; i < Data.xLabelsExtraData.Length; i++)
					{
						ProtoRPExtraDataSetType cr = Data.xLabelsExtraData[i];
						ProtoRPExtraDataSetType extraData = new ProtoRPExtraDataSetType();
						clone.Data.xLabelsExtraData[i] = extraData;

						extraData.entityTypeId = cr.entityTypeId;
						if (cr.b != null)
						{
							extraData.b = new ProtoRPExtraDataSetTypeB[cr.b.Length];

							for (int j = 0; j < cr.b.Length; j++)
							{
								extraData.b[j] = cr.b[j];
							}
						}
						if (cr.d != null)
						{
							extraData.d = new ProtoRPExtraDataSetTypeD[cr.d.Length];

							for (int j = 0; j < cr.d.Length; j++)
							{
								extraData.d[j] = cr.d[j];
							}
						}
						if (cr.f != null)
						{
							extraData.f = new ProtoRPExtraDataSetTypeF[cr.f.Length];

							for (int j = 0; j < cr.f.Length; j++)
							{
								extraData.f[j] = cr.f[j];
							}
						}
						if (cr.i != null)
						{
							extraData.i = new ProtoRPExtraDataSetTypeI[cr.i.Length];

							for (int j = 0; j < cr.i.Length; j++)
							{
								extraData.i[j] = cr.i[j];
							}
						}
						if (cr.s != null)
						{
							extraData.s = new ProtoRPExtraDataSetTypeS[cr.s.Length];

							for (int j = 0; j < cr.s.Length; j++)
							{
								extraData.s[j] = cr.s[j];
							}
						}
						extraData.type = cr.type;
					}
				} 

				//yLabelsExtraData
				if (Data.yLabelsExtraData != null)
				{
					// y label extra data is copied the same way as the other two extra-data
					// arrays.
					clone.Data.yLabelsExtraData = new ProtoRPExtraDataSetType[Data.yLabelsExtraData.Length];

					for (int i = 0; i < Data.yLabelsExtraData.Length; i++)
					{
						ProtoRPExtraDataSetType cr = Data.yLabelsExtraData[i];
						ProtoRPExtraDataSetType extraData = new ProtoRPExtraDataSetType();
						clone.Data.yLabelsExtraData[i] = extraData;

						extraData.entityTypeId = cr.entityTypeId;
						if (cr.b != null)
						{
							extraData.b = new ProtoRPExtraDataSetTypeB[cr.b.Length];

							for (int j = 0; j < cr.b.Length; j++)
							{
								extraData.b[j] = cr.b[j];
							}
						}
						if (cr.d != null)
						{
							extraData.d = new ProtoRPExtraDataSetTypeD[cr.d.Length];

							for (int j = 0; j < cr.d.Length; j++)
							{
								extraData.d[j] = cr.d[j];
							}
						}
						if (cr.f != null)
						{
							extraData.f = new ProtoRPExtraDataSetTypeF[cr.f.Length];

							for (int j = 0; j < cr.f.Length; j++)
							{
								extraData.f[j] = cr.f[j];
							}
						}
						if (cr.i != null)
						{
							extraData.i = new ProtoRPExtraDataSetTypeI[cr.i.Length];

							for (int j = 0; j < cr.i.Length; j++)
							{
								extraData.i[j] = cr.i[j];
							}
						}
						if (cr.s != null)
						{
							extraData.s = new ProtoRPExtraDataSetTypeS[cr.s.Length];

							for (int j = 0; j < cr.s.Length; j++)
							{
								extraData.s[j] = cr.s[j];
							}
						}
						extraData.type = cr.type;
					}
				} 
			}

			return clone;
		}
	}
}
