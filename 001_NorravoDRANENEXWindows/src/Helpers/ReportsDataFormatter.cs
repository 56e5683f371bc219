using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Norravo.DRANENEX.Shared.Entities;
using DevExpress.XtraCharts;
using System.Globalization;
using Norravo.DRANENEX.Shared;
using static Norravo.DRANENEX.Shared.Entities.Reporting;
using Norravo.DRANENEX.Shared.ExtensionMethods;
using DevExpress.Utils;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;

namespace Norravo.DRANENEX.Windows.Helpers
{
	/// <summary>
	/// Provides all neccessary method to process data to be presented in view
	/// the data set from client to convert it to view controls like char or grid.
	/// </summary>
	class ReportsDataFormatter
	{
		/// <summary>
		/// Column keys for the three fixed data columns. They are negative so they never collide
		/// with the entity type ids that the extra data columns use as keys in DataOrder and
		/// SortOrder.
		/// </summary>
		private enum ColumnSortOrderIndex
		{
			/// <summary>
			/// Very opisite values as in TableViewSortingManager.SortingColumnIndex since
			/// sorting descriptions are in reverse order
			/// </summary>
			
			yLabel = -3,
			xLabel = -2,
			values = -1
		};

		/// <summary>
		/// Creates wellformated data series for using in bar type chart.
		/// </summary>
		/// <param name="chartResults">Data result from server.</param>
		/// <param name="xAxisLabels">X axis label descriptions.</param>
		/// <returns>List of data series.</returns>
		public static List<Series> CreateBarChartDataSeries(RPChartResults chartResults, out CustomAxisLabel[] xAxisLabels)
		{
			List<Series> chartDataSeries = new List<Series>();
			ProtoRPResultsType data = chartResults.Data;
			NumberFormatInfo nfi = CultureManager.Culture.NumberFormat;

			// Each y label becomes the name of one bar series.
			string[] yLabels = null;
			switch (data.yLabels.type)
			{
				case ProtoRPDataSetTypeType.@bool:
					yLabels = new string[data.yLabels.b.Length];
					for (int i = 0; i < data.yLabels.b.Length; i++)
						yLabels[i] = data.yLabels.b[i].Value.ToString();
					break;
				case ProtoRPDataSetTypeType.dateTime:
					yLabels = new string[data.yLabels.d.Length];
					for (int i = 0; i < data.yLabels.d.Length; i++)
						yLabels[i] = FormatDateLabel(data.yLabels.d[i].Value, chartResults.TimeLevelGrouper.timeOptions.groupBy);
					break;
				case ProtoRPDataSetTypeType.@float:
					yLabels = new string[data.yLabels.f.Length];
					for (int i = 0; i < data.yLabels.f.Length; i++)
						yLabels[i] = data.yLabels.f[i].Value.ToString();
					break;
				case ProtoRPDataSetTypeType.@int:
					yLabels = new string[data.yLabels.i.Length];
					for (int i = 0; i < data.yLabels.i.Length; i++)
						yLabels[i] = data.yLabels.i[i].Value.ToString();
					break;
				case ProtoRPDataSetTypeType.@string:
					yLabels = new string[data.yLabels.s.Length];
					for (int i = 0; i < data.yLabels.s.Length; i++)
						yLabels[i] = data.yLabels.s[i].Value.ToString();
					break;
			}

			string[] xLabels = null;
			switch (data.xLabels.type)
			{
				case ProtoRPDataSetTypeType.@bool:
					xLabels = new string[data.xLabels.b.Length];
					for (int i = 0; i < data.xLabels.b.Length; i++)
						xLabels[i] = data.xLabels.b[i].Value.ToString((IFormatProvider)nfi);
					break;
				case ProtoRPDataSetTypeType.dateTime:
					xLabels = new string[data.xLabels.d.Length];
					for (int i = 0; i < data.xLabels.d.Length; i++)
						xLabels[i] = FormatDateLabel(data.xLabels.d[i].Value, chartResults.TimeLevelGrouper.timeOptions.groupBy);
					break;
				case ProtoRPDataSetTypeType.@float:
					xLabels = new string[data.xLabels.f.Length];
					for (int i = 0; i < data.xLabels.f.Length; i++)
						xLabels[i] = data.xLabels.f[i].Value.ToString((IFormatProvider)nfi);
					break;
				case ProtoRPDataSetTypeType.@int:
					xLabels = new string[data.xLabels.i.Length];
					// Rule ids are turned into rule names here. Other integers are formatted with
					// the culture.
					for (int i = 0; i < data.xLabels.i.Length; i++)
						xLabels[i] = ProcesXLabelIntegerValue(data.xLabels.i[i].Value, chartResults.GrouperXid, nfi);
					break;
				case ProtoRPDataSetTypeType.@string:
					xLabels = new string[data.xLabels.s.Length];
					for (int i = 0; i < data.xLabels.s.Length; i++)
						xLabels[i] = data.xLabels.s[i].Value;
					break;
			}

			ChartDataValue[] values = null;
			switch (data.values.type)
			{
				case ProtoRPDataSetTypeType.@bool:
					values = new ChartDataValue[data.values.b.Length];
					for (int i = 0; i < data.values.b.Length; i++)
						values[i] = new ChartDataValue(data.values.b[i].Value) { IsEmpty = data.values.b[i].isEmpty };
					break;
				case ProtoRPDataSetTypeType.dateTime:
					values = new ChartDataValue[data.values.d.Length];
					for (int i = 0; i < data.values.d.Length; i++)
						values[i] = new ChartDataValue(data.values.d[i].Value) { IsEmpty = data.values.d[i].isEmpty };
					break;
				case ProtoRPDataSetTypeType.@float:
					values = new ChartDataValue[data.values.f.Length];
					for (int i = 0; i < data.values.f.Length; i++)
						values[i] = new ChartDataValue(data.values.f[i].Value) { IsEmpty = data.values.f[i].isEmpty };
					break;
				case ProtoRPDataSetTypeType.@int:
					values = new ChartDataValue[data.values.i.Length];
					for (int i = 0; i < data.values.i.Length; i++)
						values[i] = new ChartDataValue(data.values.i[i].Value) { IsEmpty = data.values.i[i].isEmpty };
					break;
				case ProtoRPDataSetTypeType.@string:
					values = new ChartDataValue[data.values.s.Length];
					for (int i = 0; i < data.values.s.Length; i++)
						values[i] = new ChartDataValue(data.values.s[i].Value) { IsEmpty = data.values.s[i].isEmpty };
					break;
			}
			
			// load fix, rounding numbers
            if (chartResults.Measure.Unit == RPMeasureUnitType.rmuPercent)
            {
                float val;
                for (int i = 0; i < values.Length; i++)
                {
                    if (float.TryParse(values[i].Value.ToString(), out val))
                    {
                        values[i].Value = string.Format("{0:0.00}", val);
                    }
                }
            }

			// Runs across all series without being reset, following the flattened layout of the
			// values.
			int valueIdx = 0;
			DateTime now = DateTime.Now;

			// Axis labels are keyed by the x position as a string ("0", "1", ...). The points
			// below use the same string as their argument, so each bar lines up with its label.
			xAxisLabels = new CustomAxisLabel[xLabels.Length];
			for (int i = 0; i < xLabels.Length; i++)
			{
				CustomAxisLabel xLabel = new CustomAxisLabel();
				xLabel.AxisValueSerializable = i.ToString();
				xLabel.Name = xLabels[i];

				xAxisLabels[i] = xLabel;
			}

			// Checked once, because every point looks up its host GUID by x position.
			bool guidExtraDataExists = ExtraDataProcessor.GuidExtraDataExists(data.xLabelsExtraData);
			for (int i = 0; i < yLabels.Length; i++)
			{
				Series series = new Series(yLabels[i], ViewType.Bar);

				series.Label.Visible = false;
				series.Label.ResolveOverlappingMode = ResolveOverlappingMode.Default;

				// this will be used for time measure only obtaining last seen information
				if (data.values.type == ProtoRPDataSetTypeType.dateTime)
				{
					// Computed per series over the whole values array, so all series share one
					// oldest date.
					DateTime dtOldest = FindOldestButNotNeverDate(values);
 
					for (int j = 0; j < xLabels.Length; j++)
					{
						// Bars show days elapsed rather than the date. Empty values are drawn 50%
						// beyond the oldest real value.
						double daysAgo = DaysValueAgo(now, values[valueIdx], dtOldest);
						SeriesPoint dataPoint = new SeriesPoint(j.ToString(), daysAgo);
						SeriesPointExtraInfo extraInfo = new SeriesPointExtraInfo();
						extraInfo.HostGUID = guidExtraDataExists ? ExtraDataProcessor.GetGuid(data.xLabelsExtraData, j) : null;
						extraInfo.ToolTip = new SeriesPointExtraInfo.SeriesPointToolTip();
						extraInfo.ToolTip.Argument = xLabels[j];
						extraInfo.ToolTip.Value = values[valueIdx].IsEmpty ? ChartHelper.GetTimeEmptyValue() : FormatDaysValue(daysAgo);
						// The annotation shows the actual date at hour level. Empty values have no
						// date, so they get no annotation.
						extraInfo.ToolTip.Annotation = values[valueIdx].IsEmpty ? null : FormatDateLabel((DateTime)(values[valueIdx].Value), ProtoRPTimeLevelType.rpHour);
						extraInfo.ToolTip.Label = values[valueIdx].IsEmpty ? ChartHelper.GetTimeEmptyValue() : null;

						dataPoint.Tag = extraInfo;
                        series.Points.Add(dataPoint);

						valueIdx++;
					}
				}
				else // general format of value type
				{
					for (int j = 0; j < xLabels.Length; j++)
					{
						SeriesPoint dataPoint = new SeriesPoint(j.ToString(), values[valueIdx].Value);
						SeriesPointExtraInfo extraInfo = new SeriesPointExtraInfo();
						extraInfo.HostGUID = guidExtraDataExists ? ExtraDataProcessor.GetGuid(data.xLabelsExtraData, j) : null;
						extraInfo.ToolTip = new SeriesPointExtraInfo.SeriesPointToolTip();
						extraInfo.ToolTip.Argument = xLabels[j];
						string valString = ""; // Format value value to return

						// The unit chooses the tooltip text. Every empty value shows the entity
						// type's empty placeholder in place of a number.
						switch (chartResults.Unit)
						{
							case RPMeasureUnitType.rmuPercent:
								valString = values[valueIdx].IsEmpty ? ChartHelper.GetEmptyValue((EntityTypeId)chartResults.Measure.EntityType.Id) : 
									string.Format(CultureManager.Strings[TRS.ValueFormat_Percent], values[valueIdx].Value.ToString());
								break;
							case RPMeasureUnitType.rmuSize:
								// Size values are cast to long, so this branch expects the boxed
								// value to be a long.
								valString = values[valueIdx].IsEmpty ? ChartHelper.GetEmptyValue((EntityTypeId)chartResults.Measure.EntityType.Id) : ((long)values[valueIdx].Value).FormatFileSize();
								break;
							case RPMeasureUnitType.rmuTemperature:
								valString = values[valueIdx].IsEmpty ? ChartHelper.GetEmptyValue((EntityTypeId)chartResults.Measure.EntityType.Id) : 
									string.Format(CultureManager.Strings[TRS.ValueFormat_Celsius], values[valueIdx].Value.ToString());
								break;
							default:
								valString = values[valueIdx].IsEmpty ? ChartHelper.GetEmptyValue((EntityTypeId)chartResults.Measure.EntityType.Id) : values[valueIdx].Value.FormatObjectValue(2);
								break;
						}

						extraInfo.ToolTip.Value = valString;
						extraInfo.ToolTip.Label = (values[valueIdx].IsEmpty) ? ChartHelper.GetEmptyValue((EntityTypeId)chartResults.Measure.EntityType.Id) : valString;
						// The annotation is built from disk free space extra data at the same x
						// position. It is an empty string when that extra data is absent.
						extraInfo.ToolTip.Annotation = values[valueIdx].IsEmpty ? null : BarChartExtraDataFormatter(chartResults.Data, j);
						dataPoint.Tag = extraInfo;
						series.Points.Add(dataPoint);

						valueIdx++;
					}
				}

				// Add new series into collection
				chartDataSeries.Add(series);
			}

			return chartDataSeries;
		}

		/// <summary>
		/// Creates wellformated data series for using in pie type chart.
		/// </summary>
		/// <param name="chartResults">Chart result from server.</param>
		/// <returns>Chart data series as a list.</returns>
		public static Series CreatePieChartDataSeries(RPChartResults chartResults)
		{
			// If there are no y labels the loop never runs, and an empty series is returned.
			Series chartDataSeries = new Series();
			ProtoRPResultsType data = chartResults.Data;
			NumberFormatInfo nfi = CultureManager.Culture.NumberFormat;

			string[] yLabels = null;
			switch (data.yLabels.type)
			{
				case ProtoRPDataSetTypeType.@bool:
					yLabels = new string[data.yLabels.b.Length];
					for (int i = 0; i < data.yLabels.b.Length; i++)
						yLabels[i] = data.yLabels.b[i].Value.ToString();
					break;
				case ProtoRPDataSetTypeType.dateTime:
					yLabels = new string[data.yLabels.d.Length];
					for (int i = 0; i < data.yLabels.d.Length; i++)
						yLabels[i] = FormatDateLabel(data.yLabels.d[i].Value, chartResults.TimeLevelGrouper.timeOptions.groupBy);
					break;
				case ProtoRPDataSetTypeType.@float:
					yLabels = new string[data.yLabels.f.Length];
					for (int i = 0; i < data.yLabels.f.Length; i++)
						yLabels[i] = data.yLabels.f[i].Value.ToString();
					break;
				case ProtoRPDataSetTypeType.@int:
					yLabels = new string[data.yLabels.i.Length];
					for (int i = 0; i < data.yLabels.i.Length; i++)
						yLabels[i] = data.yLabels.i[i].Value.ToString();
					break;
				case ProtoRPDataSetTypeType.@string:
					yLabels = new string[data.yLabels.s.Length];
					for (int i = 0; i < data.yLabels.s.Length; i++)
						yLabels[i] = data.yLabels.s[i].Value.ToString();
					break;
			}

			string[] xLabels = null;
			switch (data.xLabels.type)
			{
				case ProtoRPDataSetTypeType.@bool:
					xLabels = new string[data.xLabels.b.Length];
					for (int i = 0; i < data.xLabels.b.Length; i++)
						xLabels[i] = data.xLabels.b[i].Value.ToString();
					break;
				case ProtoRPDataSetTypeType.dateTime:
					xLabels = new string[data.xLabels.d.Length];
					for (int i = 0; i < data.xLabels.d.Length; i++)
						xLabels[i] = FormatDateLabel(data.xLabels.d[i].Value, chartResults.TimeLevelGrouper.timeOptions.groupBy);
					break;
				case ProtoRPDataSetTypeType.@float:
					xLabels = new string[data.xLabels.f.Length];
					for (int i = 0; i < data.xLabels.f.Length; i++)
						xLabels[i] = data.xLabels.f[i].Value.ToString();
					break;
				case ProtoRPDataSetTypeType.@int:
					xLabels = new string[data.xLabels.i.Length];
					for (int i = 0; i < data.xLabels.i.Length; i++)
						xLabels[i] = ProcesXLabelIntegerValue(data.xLabels.i[i].Value, chartResults.GrouperXid, nfi);
					break;
				case ProtoRPDataSetTypeType.@string:
					xLabels = new string[data.xLabels.s.Length];
					for (int i = 0; i < data.xLabels.s.Length; i++)
						xLabels[i] = data.xLabels.s[i].Value.ToString();
					break;
			}

			object[] values = null;
			switch (data.values.type)
			{
				case ProtoRPDataSetTypeType.@bool:
					// Non-date values are kept as strings. The point constructor below receives
					// them as the value.
					values = new string[data.values.b.Length];
					for (int i = 0; i < data.values.b.Length; i++)
						values[i] = data.values.b[i].Value.ToString();
					break;
				case ProtoRPDataSetTypeType.dateTime:
					values = new object[data.values.d.Length];
					for (int i = 0; i < data.values.d.Length; i++)
						values[i] = data.values.d[i].Value;
					break;
				case ProtoRPDataSetTypeType.@float:
					values = new string[data.values.f.Length];
					for (int i = 0; i < data.values.f.Length; i++)
						values[i] = data.values.f[i].Value.ToString();
					break;
				case ProtoRPDataSetTypeType.@int:
					values = new string[data.values.i.Length];
					for (int i = 0; i < data.values.i.Length; i++)
						values[i] = data.values.i[i].Value.ToString();
					break;
				case ProtoRPDataSetTypeType.@string:
					values = new string[data.values.s.Length];
					for (int i = 0; i < data.values.s.Length; i++)
						values[i] = data.values.s[i].Value.ToString();
					break;
			}

			int valueIdx = 0;
			DateTime now = DateTime.Now;

			bool guidExtraDataExists = ExtraDataProcessor.GuidExtraDataExists(data.xLabelsExtraData);
			for (int i = 0; i < yLabels.Length; i++)
			{
				// Only the first y label becomes a series. Its values are the first xCount entries
				// of the flattened array.
				if (i > 0)
					break;		// currently only one series in pie type chart is supported

				Series series = new Series(yLabels[i], ViewType.Pie);

				series.Label.Visible = true;
				series.Label.ResolveOverlappingMode = ResolveOverlappingMode.Default;

				// currently only numeric value types are supported
				if (data.values.type == ProtoRPDataSetTypeType.dateTime)
					throw new ArgumentException("Pie chart does not support DateTiem values.", "data.values.type");

				if (data.values.type == ProtoRPDataSetTypeType.@bool)
					throw new ArgumentException("Pie chart does not support bool values.", "data.values.type");

				if (data.values.type == ProtoRPDataSetTypeType.@string)
					throw new ArgumentException("Pie chart does not support string values.", "data.values.type");
				
				// general format of value type
				for (int j = 0; j < xLabels.Length; j++)
				{
					// The third argument is the x position. The sorting below reorders slices, but
					// each slice keeps its index.
					SeriesPoint dataPoint = new SeriesPoint(xLabels[j], values[valueIdx], j);
					SeriesPointExtraInfo extraInfo = new SeriesPointExtraInfo();
					extraInfo.HostGUID = guidExtraDataExists ? ExtraDataProcessor.GetGuid(data.xLabelsExtraData, j) : null;
					extraInfo.ToolTip = new SeriesPointExtraInfo.SeriesPointToolTip();
					extraInfo.ToolTip.Argument = xLabels[j];
					extraInfo.ToolTip.Value = values[valueIdx].FormatObjectValue(2);
					dataPoint.Tag = extraInfo;
					series.Points.Add(dataPoint);

					valueIdx++;
				}

				// Slices are ordered by value, largest first.
				series.SeriesPointsSorting = SortingMode.Descending;
				series.SeriesPointsSortingKey = SeriesPointKey.Value_1;

				chartDataSeries = series;
			}

			return chartDataSeries;
		}

		/// <summary>
		/// Retrieves list of dynamic columns for grid extended with extra columns
		/// according to the report type get from service. It populates rows with
		/// value pairs accordingly.
		/// </summary>
		/// <param name="chartResults">Data series from server calculated by a jobtype service.</param>
		/// <returns></returns>
		public static GridDataSet CreateGridChartDataSeries(RPChartResults chartResults)
		{
			// Measure or its EntityType may be missing. In that case the id stays etalidNone and
			// host state handling stays off.
			int measureTypeId = (int)EntityTypeId.etalidNone;
			try
			{
				measureTypeId = chartResults.Measure.EntityType.Id;		// used to recognize host state measure
			}
			catch (Exception)
			{
				// propable no measure specified, can not determine id use normal behavior
			}

			int columnIndex = 0;
			ProtoRPResultsType data = chartResults.Data;
			NumberFormatInfo nfi = CultureManager.Culture.NumberFormat;
			// Each of these counts is 0 or 1. Their sum is the number of icon columns placed
			// before the user-ordered data columns.
			int hostStateIndicatorCount = ExtraDataProcessor.HostStateExtraDataExists(data.xLabelsExtraData) ? 1 : 0;		// some reports (e. g. Computers with status)  have HostState display column
			int measureHostStateIndicatorCount = (measureTypeId == (int)EntityTypeId.etalidHostState) ? 1 : 0;				// some reports use host state as measure

			GridDataSet dataSet = new GridDataSet();

			// Add xlabel column
			GridColumn columnX = new GridColumn();
			// DataIndex must match the position at which each row adds its value. The x, y and
			// value columns take indexes 0, 1 and 2, so the first three values added per row must
			// be x, y and value in that order.
			columnX.Tag = new GridColumnTag() { DataIndex = columnIndex++, Visible = true, VisibleIndex = GetColumnVisibleIndex(chartResults.DataOrder, (int)ColumnSortOrderIndex.xLabel, hostStateIndicatorCount + measureHostStateIndicatorCount),
				SortOrder = GetColumnSortOrder(chartResults.SortOrder, (int)ColumnSortOrderIndex.xLabel), SortIndex = GetColumnSortIndex(chartResults.SortOrder, (int)ColumnSortOrderIndex.xLabel), ValueType = data.xLabels.type.ToRPDataSetType() };
			columnX.FieldName = "xlabel";
			columnX.Caption = chartResults.GrouperXName;
			columnX.UnboundType = UnboundColumnType.String;
			dataSet.Columns.Add(columnX);

			// Add ylabel column
			GridColumn columnY = new GridColumn();
			// The y column is shown only when there is more than one series. With a single y label
			// it would hold the same text in every row.
			columnY.Tag = new GridColumnTag() { DataIndex = columnIndex++, Visible = data.YLablesCount > 1, VisibleIndex = GetColumnVisibleIndex(chartResults.DataOrder, (int)ColumnSortOrderIndex.yLabel, hostStateIndicatorCount + measureHostStateIndicatorCount),
				SortOrder = GetColumnSortOrder(chartResults.SortOrder, (int)ColumnSortOrderIndex.yLabel), SortIndex = GetColumnSortIndex(chartResults.SortOrder, (int)ColumnSortOrderIndex.yLabel), ValueType = data.yLabels.type.ToRPDataSetType() };
			columnY.FieldName = "ylabel";
			columnY.Caption = string.IsNullOrEmpty(chartResults.GrouperYName) ? CultureManager.Strings[TRS.ReportTableView_YLabels] : chartResults.GrouperYName;
			columnY.UnboundType = UnboundColumnType.String;
			dataSet.Columns.Add(columnY);

			// Add value column
			GridColumn columnValue = new GridColumn();
			columnValue.Tag = new GridColumnTag() { DataIndex = columnIndex++, Visible = true, VisibleIndex = GetColumnVisibleIndex(chartResults.DataOrder, (int)ColumnSortOrderIndex.values, hostStateIndicatorCount + measureHostStateIndicatorCount),
				SortOrder = GetColumnSortOrder(chartResults.SortOrder, (int)ColumnSortOrderIndex.values), SortIndex = GetColumnSortIndex(chartResults.SortOrder, (int)ColumnSortOrderIndex.values), Unit = chartResults.Unit, ValueType = data.values.type.ToRPDataSetType() };
			columnValue.FieldName = "values";
			// Count aggregations are captioned as a count, whatever the measure is.
			columnValue.Caption = chartResults.IsCountAggregation ? CultureManager.Strings[TRS.ReportTableView_Count] : ChartHelper.GetMeasureName(chartResults.Measure);
			columnValue.UnboundType = UnboundColumnType.String;
			dataSet.Columns.Add(columnValue);

			// Add host state indicator column
			GridColumn colHostStateValue;
			// The icon column for host state measures takes the next DataIndex. It matches the
			// fourth value that rows add only in the string value branch below.
			if (measureHostStateIndicatorCount == 1)
			{
				colHostStateValue = new GridColumn();
				// VisibleIndex 0 keeps the icon first. Sorting follows the value column because
				// the icon shows the same state.
				colHostStateValue.Tag = new GridColumnTag() { DataIndex = columnIndex++, Visible = true, VisibleIndex = 0,
					SortOrder = GetColumnSortOrder(chartResults.SortOrder, (int)ColumnSortOrderIndex.values), SortIndex = GetColumnSortIndex(chartResults.SortOrder, (int)ColumnSortOrderIndex.values), Unit = chartResults.Unit };
				// The field name is a single space, so the column has no visible header text.
				colHostStateValue.FieldName = " ";		// empty column
				colHostStateValue.Caption = string.Empty;
				colHostStateValue.Width = 20;
				colHostStateValue.MaxWidth = 20;
				colHostStateValue.OptionsColumn.AllowSize = false;
				FormatHostStateColumn(ref colHostStateValue);
				dataSet.Columns.Add(colHostStateValue);
			}

			string[] yLabels = null;
			switch (data.yLabels.type)
			{
				case ProtoRPDataSetTypeType.@bool:
					yLabels = new string[data.yLabels.b.Length];
					for (int i = 0; i < data.yLabels.b.Length; i++)
						yLabels[i] = data.yLabels.b[i].Value.ToString();
					// The unbound type is set after the column was added. The grid therefore sees
					// the real label type, not the String set earlier.
					columnY.UnboundType = UnboundColumnType.Boolean;
					break;
				case ProtoRPDataSetTypeType.dateTime:
					yLabels = new string[data.yLabels.d.Length];
					for (int i = 0; i < data.yLabels.d.Length; i++)
						yLabels[i] = FormatDateLabel(data.yLabels.d[i].Value, chartResults.TimeLevelGrouper.timeOptions.groupBy);
					columnY.UnboundType = UnboundColumnType.DateTime;
					break;
				case ProtoRPDataSetTypeType.@float:
					yLabels = new string[data.yLabels.f.Length];
					for (int i = 0; i < data.yLabels.f.Length; i++)
						yLabels[i] = data.yLabels.f[i].Value.ToString();
					columnY.UnboundType = UnboundColumnType.Decimal;
					break;
				case ProtoRPDataSetTypeType.@int:
					yLabels = new string[data.yLabels.i.Length];		// host state does not contain dictionary for int values
					for (int i = 0; i < data.yLabels.i.Length; i++)
						yLabels[i] = data.yLabels.i[i].Value.ToString();
					columnY.UnboundType = UnboundColumnType.Integer;
					break;
				case ProtoRPDataSetTypeType.@string:
					yLabels = new string[data.yLabels.s.Length];
					for (int i = 0; i < data.yLabels.s.Length; i++)
						yLabels[i] = data.yLabels.s[i].Value.ToString();
					columnY.UnboundType = UnboundColumnType.String;
					break;
			}

			string[] xLabels = null;
			switch (data.xLabels.type)
			{
				case ProtoRPDataSetTypeType.@bool:
					xLabels = new string[data.xLabels.b.Length];
					for (int i = 0; i < data.xLabels.b.Length; i++)
						xLabels[i] = data.xLabels.b[i].Value.ToString();
					columnX.UnboundType = UnboundColumnType.Boolean;
					break;
				case ProtoRPDataSetTypeType.dateTime:
					xLabels = new string[data.xLabels.d.Length];
					for (int i = 0; i < data.xLabels.d.Length; i++)
						xLabels[i] = FormatDateLabel(data.xLabels.d[i].Value, chartResults.TimeLevelGrouper.timeOptions.groupBy);
					columnX.UnboundType = UnboundColumnType.DateTime;
					break;
				case ProtoRPDataSetTypeType.@float:
					xLabels = new string[data.xLabels.f.Length];
					for (int i = 0; i < data.xLabels.f.Length; i++)
						xLabels[i] = data.xLabels.f[i].Value.ToString();
					columnX.UnboundType = UnboundColumnType.Decimal;
					break;
				case ProtoRPDataSetTypeType.@int:
					xLabels = new string[data.xLabels.i.Length];
					for (int i = 0; i < data.xLabels.i.Length; i++)
						xLabels[i] = ProcesXLabelIntegerValue(data.xLabels.i[i].Value, chartResults.GrouperXid, nfi);
					// Rule ids become rule names, so for the Rule grouper the x column must be a
					// string rather than an integer.
					columnX.UnboundType = GetXLabelUnboundType(chartResults.GrouperXid, UnboundColumnType.Integer);
					break;
				case ProtoRPDataSetTypeType.@string:
					xLabels = new string[data.xLabels.s.Length];
					for (int i = 0; i < data.xLabels.s.Length; i++)
						xLabels[i] = data.xLabels.s[i].Value.ToString();
					columnX.UnboundType = UnboundColumnType.String;
					break;
			}
			// Each row takes x label i % xCount and series i / xCount. A values array longer than
			// xCount * yCount indexes past yLabels, and the catch below turns that into a single
			// error row.
			try
			{
				switch (data.values.type)
				{
					case ProtoRPDataSetTypeType.@bool:
						columnValue.UnboundType = UnboundColumnType.Boolean;
						for (int i = 0; i < data.values.b.Length; i++)
						{
							GridDataSetItem item = new GridDataSetItem();
							item.Values.Add(new GridDataSetValue(xLabels[i % xLabels.Length]));					// add column from x label
							item.Values.Add(new GridDataSetValue(yLabels[i / xLabels.Length]));					// add column from y label
							item.Values.Add(new GridDataSetValue(data.values.b[i].Value) 
								{ IsEmpty = data.values.b[i].isEmpty, EntityType = (EntityTypeId)chartResults.Measure.EntityType.Id });	// add column from value label
							dataSet.Items.Add(item);
						}
						break;
					case ProtoRPDataSetTypeType.dateTime:
						columnValue.UnboundType = UnboundColumnType.DateTime;
						for (int i = 0; i < data.values.d.Length; i++)
						{
							GridDataSetItem item = new GridDataSetItem();
							item.Values.Add(new GridDataSetValue(xLabels[i % xLabels.Length]));					// add column from x label
							item.Values.Add(new GridDataSetValue(yLabels[i / xLabels.Length]));					// add column from y label
							item.Values.Add(new GridDataSetValue(data.values.d[i].Value) 
								{ IsEmpty = data.values.d[i].isEmpty, EntityType = (EntityTypeId)chartResults.Measure.EntityType.Id });	// add column from value label
							dataSet.Items.Add(item);
						}
						break;
					case ProtoRPDataSetTypeType.@float:
						columnValue.UnboundType = UnboundColumnType.Decimal;
						for (int i = 0; i < data.values.f.Length; i++)
						{
							GridDataSetItem item = new GridDataSetItem();
							item.Values.Add(new GridDataSetValue(xLabels[i % xLabels.Length]));					// add column from x label
							item.Values.Add(new GridDataSetValue(yLabels[i / xLabels.Length]));					// add column from y label
							item.Values.Add(new GridDataSetValue(data.values.f[i].Value) 
								{ IsEmpty = data.values.f[i].isEmpty, EntityType = (EntityTypeId)chartResults.Measure.EntityType.Id });	// add column from value label
							dataSet.Items.Add(item);
						}
						break;
					case ProtoRPDataSetTypeType.@int:
						columnValue.UnboundType = UnboundColumnType.Integer;
						
						for (int i = 0; i < data.values.i.Length; i++)
						{
							GridDataSetItem item = new GridDataSetItem();
							item.Values.Add(new GridDataSetValue(xLabels[i % xLabels.Length]));					// add column from x label
							item.Values.Add(new GridDataSetValue(yLabels[i / xLabels.Length]));					// add column from y label
							item.Values.Add(new GridDataSetValue(data.values.i[i].Value) 
								{ IsEmpty = data.values.i[i].isEmpty, EntityType = (EntityTypeId)chartResults.Measure.EntityType.Id });	// add column from value label
							dataSet.Items.Add(item);
						}
						break;
					case ProtoRPDataSetTypeType.@string:
						columnValue.UnboundType = UnboundColumnType.String;
						for (int i = 0; i < data.values.s.Length; i++)
						{
							GridDataSetItem item = new GridDataSetItem();
							item.Values.Add(new GridDataSetValue(xLabels[i % xLabels.Length]));						// add column from x label
							item.Values.Add(new GridDataSetValue(yLabels[i / xLabels.Length]));						// add column from y label

							// Recognize whether value string must be translated from number into host state string
							string stringValue = data.values.s[i].Value;
							if (measureHostStateIndicatorCount == 1) 
							{
								// For host state measures the raw value is an enum name. It is
								// shown as its display text here, and the parsed state is added
								// again below as the icon value.
								stringValue = Helper.GetHostState(ProcessHostStateValue(stringValue));				// process the host state string and add its string value
							}
							item.Values.Add(new GridDataSetValue(stringValue)
								{ IsEmpty = data.values.s[i].isEmpty, EntityType = (EntityTypeId)chartResults.Measure.EntityType.Id });		// add column from value label
							
							// Recognize whether value string must be translated from number into host state string
							if (measureHostStateIndicatorCount == 1)
							{
								item.Values.Add(new GridDataSetValue(ProcessHostStateValue(data.values.s[i].Value).ToString()) 
									{ IsEmpty = data.values.s[i].isEmpty, EntityType = (EntityTypeId)chartResults.Measure.EntityType.Id }); // add host state indicator as standalone column
							}

							dataSet.Items.Add(item);
						}
						break;
				}
			}
			catch (IndexOutOfRangeException)
			{
				GridDataSetItem item = new GridDataSetItem();
				item.Values.Add(new GridDataSetValue("IndexOutOfRangeException - wrong data form AC Service."));			// add column from x label
				item.Values.Add(new GridDataSetValue(string.Empty));			// add column from y label
				item.Values.Add(new GridDataSetValue(string.Empty));			// add column from value label
				dataSet.Items.Add(item);
			}

			// Load fix, rounding numbers
			if (chartResults.Measure.Unit == RPMeasureUnitType.rmuPercent)
			{
				float val;
				for (int i = 0; i < dataSet.Items.Count; i++ )
				{
					// Index 2 is the value cell, per the fixed x, y, value order of each row.
					if (float.TryParse(dataSet.Items[i].Values[2].Value.ToString(), out val))
						dataSet.Items[i].Values[2].Value = val;
				}
			}

			// xLabelsExtraData contains necessary information about host states
			if (ExtraDataProcessor.GuidExtraDataExists(data.xLabelsExtraData))
			{
				// Extra data is indexed by x position. Only rows 0 to xCount-1 receive a GUID, and
				// all cells in such a row share one info object.
				for (int i = 0; i < xLabels.Length; i++)
				{
					// every value grid data row will have same extra info
					SeriesPointExtraInfo extraInfo = new SeriesPointExtraInfo();
					extraInfo.HostGUID = ExtraDataProcessor.GetGuid(data.xLabelsExtraData, i);

					foreach (GridDataSetValue value in dataSet.Items[i].Values)
					{
						value.ExtraInfo = extraInfo;
					}
				}
			}

			// Optionally add column from physical group extra data of display it in grid.
			if (ExtraDataProcessor.PhysicalGroupExtraDataExists(data.xLabelsExtraData))
			{
				GridColumn columnExtraData = new GridColumn();
				columnExtraData.Tag = new GridColumnTag() { DataIndex = columnIndex++, Visible = true, VisibleIndex = GetColumnVisibleIndex(chartResults.DataOrder, (int)EntityTypeId.etalidGroupPhysical, hostStateIndicatorCount + measureHostStateIndicatorCount),
					SortOrder = GetColumnSortOrder(chartResults.SortOrder, (int)EntityTypeId.etalidGroupPhysical),
					SortIndex = GetColumnSortIndex(chartResults.SortOrder, (int)EntityTypeId.etalidGroupPhysical),
					ValueType = RPEntityValueType.rpevtString };
				columnExtraData.FieldName = "physicalGroup";
				columnExtraData.Caption = ExtraDataProcessor.GetExtraDataCaption(EntityTypeId.etalidGroupPhysical);
				columnExtraData.UnboundType = UnboundColumnType.String;

				dataSet.Columns.Add(columnExtraData);

				// Extra data columns append one cell to each of the first ValuesCount rows. Each
				// append must follow the order of the column added just above, so DataIndex and
				// cell position agree.
				for (int i = 0; i < data.ValuesCount; i++)
				{
					dataSet.Items[i].Values.Add(new GridDataSetValue(ExtraDataProcessor.GetPhysicalGroup(data.xLabelsExtraData, i)));
				}
			}

			// Optionally add column from host state extra data of display it in grid.
			if (ExtraDataProcessor.HostStateExtraDataExists(data.xLabelsExtraData))
			{
				GridColumn columnExtraData = new GridColumn();
				columnExtraData.Tag = new GridColumnTag() { DataIndex = columnIndex++, Visible = true, VisibleIndex = GetColumnVisibleIndex(chartResults.DataOrder, (int)EntityTypeId.etalidHostState, hostStateIndicatorCount + measureHostStateIndicatorCount),
					SortOrder = GetColumnSortOrder(chartResults.SortOrder, (int)EntityTypeId.etalidHostState),
					SortIndex = GetColumnSortIndex(chartResults.SortOrder, (int)EntityTypeId.etalidHostState),
					ValueType = RPEntityValueType.rpevtString };
				columnExtraData.FieldName = "hostState";
				columnExtraData.Caption = ExtraDataProcessor.GetExtraDataCaption(EntityTypeId.etalidHostState);
				columnExtraData.UnboundType = UnboundColumnType.String;

				dataSet.Columns.Add(columnExtraData);

				for (int i = 0; i < data.ValuesCount; i++)
				{
					// The textual host state column is added first. The icon column after it uses
					// the raw state value, so both share the same sort settings.
					string hostState = Helper.GetHostState(ExtraDataProcessor.GetHostState(data.xLabelsExtraData, i));
					dataSet.Items[i].Values.Add(new GridDataSetValue(hostState));
				}

				// Add host state column
				columnExtraData = new GridColumn();
				// This second column has no ValueType. FormatHostStateColumn turns it into an
				// image column.
				columnExtraData.Tag = new GridColumnTag() { DataIndex = columnIndex++, Visible = true, VisibleIndex = 0,
					SortOrder = GetColumnSortOrder(chartResults.SortOrder, (int)EntityTypeId.etalidHostState),
					SortIndex = GetColumnSortIndex(chartResults.SortOrder, (int)EntityTypeId.etalidHostState) };
				columnExtraData.FieldName = " ";		// empty column
				columnExtraData.Width = 20;
				columnExtraData.MaxWidth = 20;
				columnExtraData.OptionsColumn.AllowSize = false;
				columnExtraData.Caption = string.Empty;
				FormatHostStateColumn(ref columnExtraData);
				dataSet.Columns.Add(columnExtraData);

				for (int i = 0; i < data.ValuesCount; i++)
				{
					// The icon editor matches cells on the HostState name text, so this must be
					// ToString of the state and not its display string.
					string hostState = ExtraDataProcessor.GetHostState(data.xLabelsExtraData, i).ToString();
					dataSet.Items[i].Values.Add(new GridDataSetValue(hostState));
				}
			}

			// Optionally add column from host name extra data of display it in grid.
			if (ExtraDataProcessor.HostNameExtraDataExists(data.xLabelsExtraData))
			{
				GridColumn columnExtraData = new GridColumn();
				columnExtraData.Tag = new GridColumnTag() { DataIndex = columnIndex++, Visible = true, VisibleIndex = GetColumnVisibleIndex(chartResults.DataOrder, (int)EntityTypeId.etalidComputer, hostStateIndicatorCount + measureHostStateIndicatorCount),
					SortOrder = GetColumnSortOrder(chartResults.SortOrder, (int)EntityTypeId.etalidComputer),
					SortIndex = GetColumnSortIndex(chartResults.SortOrder, (int)EntityTypeId.etalidComputer),
					ValueType = RPEntityValueType.rpevtString };
				columnExtraData.FieldName = "hostName";
				columnExtraData.Caption = ExtraDataProcessor.GetExtraDataCaption(EntityTypeId.etalidComputer);
				columnExtraData.UnboundType = UnboundColumnType.String;
				
				dataSet.Columns.Add(columnExtraData);

				for (int i = 0; i < data.ValuesCount; i++)
				{
					string hostName = ExtraDataProcessor.GetHostName(data.xLabelsExtraData, i);
					dataSet.Items[i].Values.Add(new GridDataSetValue(hostName));
				}
			}
			
			// Optionally add column from disk free space extra data to grid.
			if (ExtraDataProcessor.DiskFreeSpaceExtraDataExists(data.xLabelsExtraData))
			{
				GridColumn columnExtraData = new GridColumn();
				// Disk free space is a byte counter, shown with the size unit through the column
				// tag.
				columnExtraData.Tag = new GridColumnTag() { DataIndex = columnIndex++, Visible = true, VisibleIndex = GetColumnVisibleIndex(chartResults.DataOrder, (int)EntityTypeId.etalidDiskFreeSpace, hostStateIndicatorCount + measureHostStateIndicatorCount),
					SortOrder = GetColumnSortOrder(chartResults.SortOrder, (int)EntityTypeId.etalidDiskFreeSpace),
					SortIndex = GetColumnSortIndex(chartResults.SortOrder, (int)EntityTypeId.etalidDiskFreeSpace), Unit = RPMeasureUnitType.rmuSize,
					ValueType = RPEntityValueType.rpevtCounter
					 };
				columnExtraData.FieldName = "diskFreeSpace";
				columnExtraData.Caption = ExtraDataProcessor.GetExtraDataCaption(EntityTypeId.etalidDiskFreeSpace);
				columnExtraData.UnboundType = UnboundColumnType.Integer;
				
				dataSet.Columns.Add(columnExtraData);

				for (int i = 0; i < data.ValuesCount; i++)
				{
					long diskFreeSpace = ExtraDataProcessor.GetDiskFreeSpace(data.xLabelsExtraData, i);
					dataSet.Items[i].Values.Add(new GridDataSetValue(diskFreeSpace));
				}
			}

			// Right align headers of numeric columns
			foreach (GridColumn col in dataSet.Columns)
			{
				switch (col.UnboundType)
				{
					case UnboundColumnType.Integer:
					case UnboundColumnType.Decimal:	
					{
						col.AppearanceHeader.Options.UseTextOptions = true;
						col.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;	// right align
					}
					break;
				}
			}

			return dataSet;
		}

		/// <summary>
		/// Retrieves list of dynamic columns for cross grid extended with extra columns
		/// according to the report type get from service. It populates rows with
		/// value pairs accordingly.
		/// X-label used as row value and first column, Y-label as column names.
		/// </summary>
		/// <param name="chartResults">Data series from server calculated by a jobtype service.</param>
		/// <returns></returns>
		public static GridDataSet CreateGridCrossChartDataSeries(RPChartResults chartResults)
		{
			int measureTypeId = (int)EntityTypeId.etalidNone;
			try
			{
				measureTypeId = chartResults.Measure.EntityType.Id;		// used to recognize host state measure
			}
			catch (Exception)
			{
				// propable no measure specified, can not determine id use normal behavior
			}
			
			int columnIndex = 0;
			ProtoRPResultsType data = chartResults.Data;

			GridDataSet dataSet = new GridDataSet();

			// Add xlabel as first column
			GridColumn columnX = new GridColumn();
			columnX.Tag = new GridColumnTag() { DataIndex = columnIndex++, Visible = true, VisibleIndex = GetColumnVisibleIndex(chartResults.DataOrder, (int)ColumnSortOrderIndex.xLabel, 0),
				SortOrder = GetColumnSortOrder(chartResults.SortOrder, (int)ColumnSortOrderIndex.xLabel), SortIndex = GetColumnSortIndex(chartResults.SortOrder, (int)ColumnSortOrderIndex.xLabel), ValueType = data.xLabels.type.ToRPDataSetType() }; 
			columnX.FieldName = "xlabel";
			// When a y grouper exists, the caption shows both grouper names, as in "X \ Y".
			columnX.Caption = chartResults.GrouperYName == null ? 
				chartResults.GrouperXName : chartResults.GrouperXName + " \\ " + chartResults.GrouperYName;
			columnX.UnboundType = UnboundColumnType.String;

			dataSet.Columns.Add(columnX);

			// determine column type
			UnboundColumnType valColUnboundType = UnboundColumnType.Object;
			switch (data.values.type)
			{
				case ProtoRPDataSetTypeType.@bool:
					valColUnboundType = UnboundColumnType.Boolean;
					break;
				case ProtoRPDataSetTypeType.dateTime:
					valColUnboundType = UnboundColumnType.DateTime;
					break;
				case ProtoRPDataSetTypeType.@float:
					valColUnboundType = UnboundColumnType.Decimal;
					break;
				case ProtoRPDataSetTypeType.@int:
					valColUnboundType = UnboundColumnType.Integer;
					break;
				case ProtoRPDataSetTypeType.@string:
					valColUnboundType = UnboundColumnType.String;
					break;
			}

			// Add columns from y labels to data set
			string[] yLabels = null;
			switch (data.yLabels.type)
			{
				case ProtoRPDataSetTypeType.@bool:
					yLabels = new string[data.yLabels.b.Length];
					for (int i = 0; i < data.yLabels.b.Length; i++)
					{
						yLabels[i] = data.yLabels.b[i].Value.ToString();

						GridColumn columnY = new GridColumn();
						// Series columns follow the x column in data order and are never
						// presorted.
						columnY.Tag = new GridColumnTag() { DataIndex = columnIndex++, Visible = true, VisibleIndex = i + 1, SortOrder = ColumnSortOrder.None, SortIndex = -1 }; 
						columnY.FieldName = "columnY_" + i.ToString();
						columnY.Name = "columnY_" + i.ToString();
						// A single series is captioned with the measure name, because one y label
						// adds no information as a header.
						columnY.Caption = (yLabels.Length == 1) ? chartResults.Measure.Name : yLabels[i];
						columnY.UnboundType = valColUnboundType;

						dataSet.Columns.Add(columnY);
					}
					break;
				case ProtoRPDataSetTypeType.dateTime:
					yLabels = new string[data.yLabels.d.Length];
					for (int i = 0; i < data.yLabels.d.Length; i++)
					{
						// Unlike the other tables, date y labels are not formatted by time level
						// here.
						yLabels[i] = data.yLabels.d[i].Value.ToString();

						GridColumn columnY = new GridColumn();
						columnY.Tag = new GridColumnTag() { DataIndex = columnIndex++, Visible = true, VisibleIndex = i + 1, SortOrder = ColumnSortOrder.None, SortIndex = -1 }; 
						columnY.FieldName = "columnY_" + i.ToString();
						columnY.Name = "columnY_" + i.ToString();
						columnY.Caption = (yLabels.Length == 1) ? chartResults.Measure.Name : yLabels[i];
						columnY.UnboundType = valColUnboundType;

						dataSet.Columns.Add(columnY);
					}
					break;
				case ProtoRPDataSetTypeType.@float:
					yLabels = new string[data.yLabels.f.Length];
					for (int i = 0; i < data.yLabels.f.Length; i++)
					{
						yLabels[i] = data.yLabels.f[i].Value.ToString();

						GridColumn columnY = new GridColumn();
						columnY.Tag = new GridColumnTag() { DataIndex = columnIndex++, Visible = true, VisibleIndex = i + 1, SortOrder = ColumnSortOrder.None, SortIndex = -1 }; 
						columnY.FieldName = "columnY_" + i.ToString();
						columnY.Name = "columnY_" + i.ToString();
						columnY.Caption = (yLabels.Length == 1) ? chartResults.Measure.Name : yLabels[i];
						columnY.UnboundType = valColUnboundType;

						dataSet.Columns.Add(columnY);
					}
					break;
				case ProtoRPDataSetTypeType.@int:
					yLabels = new string[data.yLabels.i.Length];
					for (int i = 0; i < data.yLabels.i.Length; i++)
					{
						yLabels[i] = data.yLabels.i[i].Value.ToString();

						GridColumn columnY = new GridColumn();
						columnY.Tag = new GridColumnTag() { DataIndex = columnIndex++, Visible = true, VisibleIndex = i + 1, SortOrder = ColumnSortOrder.None, SortIndex = -1 }; 
						columnY.FieldName = "columnY_" + i.ToString();
						columnY.Name = "columnY_" + i.ToString();
						columnY.Caption = (yLabels.Length == 1) ? chartResults.Measure.Name : yLabels[i];
						columnY.UnboundType = valColUnboundType;

						dataSet.Columns.Add(columnY);
					}
					break;
				case ProtoRPDataSetTypeType.@string:
					yLabels = new string[data.yLabels.s.Length];
					for (int i = 0; i < data.yLabels.s.Length; i++)
					{
						yLabels[i] = data.yLabels.s[i].Value.ToString();

						GridColumn columnY = new GridColumn();
						columnY.Tag = new GridColumnTag() { DataIndex = columnIndex++, Visible = true, VisibleIndex = i + 1, SortOrder = ColumnSortOrder.None, SortIndex = -1 }; 
						columnY.FieldName = "columnY_" + i.ToString();
						columnY.Name = "columnY_" + i.ToString();
						columnY.Caption = (yLabels.Length == 1) ? chartResults.Measure.Name : yLabels[i];
						columnY.UnboundType = valColUnboundType;

						dataSet.Columns.Add(columnY);
					}
					break;
			}

			// create list to store all x labels
			string[] xLabels = null;
			switch (data.xLabels.type)
			{
				case ProtoRPDataSetTypeType.@bool:
					xLabels = new string[data.xLabels.b.Length];
					for (int i = 0; i < data.xLabels.b.Length; i++)
					{
						xLabels[i] = data.xLabels.b[i].Value.ToString();
					}
					break;
				case ProtoRPDataSetTypeType.dateTime:
					xLabels = new string[data.xLabels.d.Length];
					for (int i = 0; i < data.xLabels.d.Length; i++)
					{
						xLabels[i] = FormatDateLabel(data.xLabels.d[i].Value, chartResults.TimeLevelGrouper.timeOptions.groupBy);
					}
					break;
				case ProtoRPDataSetTypeType.@float:
					xLabels = new string[data.xLabels.f.Length];
					for (int i = 0; i < data.xLabels.f.Length; i++)
					{
						xLabels[i] = data.xLabels.f[i].Value.ToString();
					}
					break;
				case ProtoRPDataSetTypeType.@int:
					xLabels = new string[data.xLabels.i.Length];
					for (int i = 0; i < data.xLabels.i.Length; i++)
					{
						// Integer x labels are shown raw here, so rule ids are not turned into
						// names as in the other tables.
						xLabels[i] = data.xLabels.i[i].Value.ToString();
					}
					break;
				case ProtoRPDataSetTypeType.@string:
					xLabels = new string[data.xLabels.s.Length];
					for (int i = 0; i < data.xLabels.s.Length; i++)
					{
						xLabels[i] = data.xLabels.s[i].Value.ToString();
					}
					break;
			}

			switch (data.values.type)
			{
				case ProtoRPDataSetTypeType.@bool:
					for (int i = 0; i < xLabels.Length; i++)
					{
						GridDataSetItem dataItem = new GridDataSetItem();
						GridDataSetValue val = new GridDataSetValue();

						val.Value = xLabels[i];
						dataItem.Values.Add(val);

						for (int j = 0; j < yLabels.Length; j++)
						{
							val = new GridDataSetValue();
							val.Value = data.values.b[xLabels.Length * j + i].Value;
							dataItem.Values.Add(val);
						}
						dataSet.Items.Add(dataItem);
					}
					break;
				case ProtoRPDataSetTypeType.dateTime:
					for (int i = 0; i < xLabels.Length; i++)
					{
						GridDataSetItem dataItem = new GridDataSetItem();
						GridDataSetValue val = new GridDataSetValue();

						val.Value = xLabels[i];
						dataItem.Values.Add(val);

						for (int j = 0; j < yLabels.Length; j++)
						{
							val = new GridDataSetValue();
							val.Value = data.values.d[xLabels.Length * j + i].Value;
							dataItem.Values.Add(val);
						}
						dataSet.Items.Add(dataItem);
					}
					break;
				case ProtoRPDataSetTypeType.@float:
					for (int i = 0; i < xLabels.Length; i++)
					{
						GridDataSetItem dataItem = new GridDataSetItem();
						GridDataSetValue val = new GridDataSetValue();

						val.Value = xLabels[i];
						dataItem.Values.Add(val);

						for (int j = 0; j < yLabels.Length; j++)
						{
							val = new GridDataSetValue();
							val.Value = data.values.f[xLabels.Length * j + i].Value;
							dataItem.Values.Add(val);
						}
						dataSet.Items.Add(dataItem);
					}
					break;
				case ProtoRPDataSetTypeType.@int:
					for (int i = 0; i < xLabels.Length; i++)
					{
						GridDataSetItem dataItem = new GridDataSetItem();
						GridDataSetValue val = new GridDataSetValue();

						val.Value = xLabels[i];
						dataItem.Values.Add(val);

						for (int j = 0; j < yLabels.Length; j++)
						{
							val = new GridDataSetValue();
							val.Value = data.values.i[xLabels.Length * j + i].Value;
							dataItem.Values.Add(val);
						}
						dataSet.Items.Add(dataItem);
					}
					break;
				case ProtoRPDataSetTypeType.@string:
					for (int i = 0; i < xLabels.Length; i++)
					{
						GridDataSetItem dataItem = new GridDataSetItem();
						GridDataSetValue val = new GridDataSetValue();

						val.Value = xLabels[i];
						dataItem.Values.Add(val);

						for (int j = 0; j < yLabels.Length; j++)
						{
							val = new GridDataSetValue();

							// Recognize whether value string must be translated from number into host state string
							if (measureTypeId == (int)EntityTypeId.etalidHostState)
							{
								val.Value = ProcessHostStateValue(data.values.s[xLabels.Length * j + i].Value).ToString();
							}
							else
							{
								val.Value = data.values.s[xLabels.Length * j + i].Value;
							}

							dataItem.Values.Add(val);
						}
						dataSet.Items.Add(dataItem);
					}
					break;
			}

			// xLabelsExtraData contains necessary information about host states
			bool guidExtraDataExists = ExtraDataProcessor.GuidExtraDataExists(data.xLabelsExtraData);
			// This indexes rows by x position. The cross table has exactly one row per x label, so
			// every row gets its GUID here.
			for (int i = 0; i < xLabels.Length; i++)
			{
				// every value grid data row will have same extra info
				SeriesPointExtraInfo extraInfo = new SeriesPointExtraInfo();
				extraInfo.HostGUID = guidExtraDataExists ? ExtraDataProcessor.GetGuid(data.xLabelsExtraData, i) : null;

				foreach (GridDataSetValue value in dataSet.Items[i].Values)
				{
					value.ExtraInfo = extraInfo;
				}
			}

			// Optionally add column from physical group extra data of display it in grid.
			if (ExtraDataProcessor.PhysicalGroupExtraDataExists(data.xLabelsExtraData))
			{
				// The position comes from DataOrder and is corrected for the extra series columns.
				// If the column's key is not listed, the result is int.MaxValue and nothing
				// shifts. Columns at int.MaxValue have no listed place and never shift.
				int visibleColumnIndex = GetCrossTableExtraDataColumnVisibleIndex(chartResults.DataOrder, (int)EntityTypeId.etalidGroupPhysical, data.YLablesCount);

				// Increment value of all grid data columns showed after this added column
				foreach (DevExpress.XtraGrid.Columns.GridColumn col in dataSet.Columns)
				{
					if ((col.Tag as GridColumnTag).Visible && (col.Tag as GridColumnTag).VisibleIndex >= visibleColumnIndex && (col.Tag as GridColumnTag).VisibleIndex != int.MaxValue)
					{
						(col.Tag as GridColumnTag).VisibleIndex = (col.Tag as GridColumnTag).VisibleIndex + 1;
					}
				}

				GridColumn columnExtraData = new GridColumn();
				columnExtraData.Tag = new GridColumnTag() { DataIndex = columnIndex++, Visible = true, VisibleIndex = visibleColumnIndex, 
					SortOrder = GetColumnSortOrder(chartResults.SortOrder, (int)EntityTypeId.etalidGroupPhysical),
					SortIndex = GetColumnSortIndex(chartResults.SortOrder, (int)EntityTypeId.etalidGroupPhysical) };
				columnExtraData.FieldName = "physicalGroup";
				columnExtraData.Caption = ExtraDataProcessor.GetExtraDataCaption(EntityTypeId.etalidGroupPhysical);
				columnExtraData.UnboundType = UnboundColumnType.String;

				dataSet.Columns.Add(columnExtraData);

				for (int i = 0; i < xLabels.Length; i++)
				{
					dataSet.Items[i].Values.Add(new GridDataSetValue(ExtraDataProcessor.GetPhysicalGroup(data.xLabelsExtraData, i)));
				}
			}

			// Optionally add column from host state extra data of display it in grid.
			if (ExtraDataProcessor.HostStateExtraDataExists(data.xLabelsExtraData))
			{
				int visibleColumnIndex = GetCrossTableExtraDataColumnVisibleIndex(chartResults.DataOrder, (int)EntityTypeId.etalidHostState, data.YLablesCount);

				// Increment value of all grid data columns showed after this added column
				foreach (DevExpress.XtraGrid.Columns.GridColumn col in dataSet.Columns)
				{
					if ((col.Tag as GridColumnTag).Visible && (col.Tag as GridColumnTag).VisibleIndex >= visibleColumnIndex && (col.Tag as GridColumnTag).VisibleIndex != int.MaxValue)
					{
						(col.Tag as GridColumnTag).VisibleIndex = (col.Tag as GridColumnTag).VisibleIndex + 1;
					}
				}
				{
					GridColumn columnExtraData = new GridColumn();
					columnExtraData.Tag = new GridColumnTag() { DataIndex = columnIndex++, Visible = true, VisibleIndex = visibleColumnIndex,
						SortOrder = GetColumnSortOrder(chartResults.SortOrder, (int)EntityTypeId.etalidHostState),
						SortIndex = GetColumnSortIndex(chartResults.SortOrder, (int)EntityTypeId.etalidHostState) };
					columnExtraData.FieldName = "hostState";
					columnExtraData.Caption = ExtraDataProcessor.GetExtraDataCaption(EntityTypeId.etalidHostState);

					// The cross table has only the icon column for host state. Its cells hold the
					// HostState name text, which the icon editor matches.
					FormatHostStateColumn(ref columnExtraData);
					dataSet.Columns.Add(columnExtraData);

					for (int i = 0; i < xLabels.Length; i++)
					{
						string hostState = ExtraDataProcessor.GetHostState(data.xLabelsExtraData, i).ToString();
						dataSet.Items[i].Values.Add(new GridDataSetValue(hostState));
					}
				}
			}

			// Optionally add column from disk free space extra data to grid.
			if (ExtraDataProcessor.DiskFreeSpaceExtraDataExists(data.xLabelsExtraData))
			{
				int visibleColumnIndex = GetCrossTableExtraDataColumnVisibleIndex(chartResults.DataOrder, (int)EntityTypeId.etalidDiskFreeSpace, data.YLablesCount);

				// Increment value of all grid data columns showed after this added column
				foreach (DevExpress.XtraGrid.Columns.GridColumn col in dataSet.Columns)
				{
					if ((col.Tag as GridColumnTag).Visible && (col.Tag as GridColumnTag).VisibleIndex >= visibleColumnIndex && (col.Tag as GridColumnTag).VisibleIndex != int.MaxValue)
					{
						(col.Tag as GridColumnTag).VisibleIndex = (col.Tag as GridColumnTag).VisibleIndex + 1;
					}
				}
				{
					GridColumn columnExtraData = new GridColumn();
					columnExtraData.Tag = new GridColumnTag() { DataIndex = columnIndex++, Visible = true, VisibleIndex = visibleColumnIndex,
						SortOrder = GetColumnSortOrder(chartResults.SortOrder, (int)EntityTypeId.etalidDiskFreeSpace),
						SortIndex = GetColumnSortIndex(chartResults.SortOrder, (int)EntityTypeId.etalidDiskFreeSpace) };
					columnExtraData.FieldName = "diskFreeSpace";
					columnExtraData.Caption = ExtraDataProcessor.GetExtraDataCaption(EntityTypeId.etalidDiskFreeSpace);
					columnExtraData.UnboundType = UnboundColumnType.Integer;

					dataSet.Columns.Add(columnExtraData);

					for (int i = 0; i < xLabels.Length; i++)
					{
						long diskFreeSpace = ExtraDataProcessor.GetDiskFreeSpace(data.xLabelsExtraData, i);
						dataSet.Items[i].Values.Add(new GridDataSetValue(diskFreeSpace));
					}
				}
			}

			return dataSet;
		}

		/// <summary>
		/// Decides whether result data can be displayed in given chart view.
		/// </summary>
		/// <param name="chartView">Requested chart view.</param>
		/// <param name="chartResults">Chart result from server.</param>
		/// <returns>True if data can be displayed in the view.</returns>
		public static bool IsDataSuitableFor(RPReportChartView chartView, RPChartResults chartResults)
		{
			// Bar charts accept every value type except string.
			if (chartView == RPReportChartView.rpcvBar)
			{
				switch (chartResults.Data.values.type)
				{
					case ProtoRPDataSetTypeType.dateTime:
					case ProtoRPDataSetTypeType.@int:
					case ProtoRPDataSetTypeType.@bool:
					case ProtoRPDataSetTypeType.@float:
						return true;
					case ProtoRPDataSetTypeType.@string:
						return false;
					default:
						return false;
				}
			}

			if (chartView == RPReportChartView.rpcvPie)
			{
				// Percent measures are never offered as a pie.
				if (chartResults.Unit == RPMeasureUnitType.rmuPercent)
					return false;

				switch (chartResults.Data.values.type)
				{
					case ProtoRPDataSetTypeType.@int:
					case ProtoRPDataSetTypeType.@float:
						// The pie shows only one series, so data with several y labels is
						// rejected.
						if (chartResults.Data.YLablesCount > 1)
							return false;	// pie chart shows only one series
						return true;
					case ProtoRPDataSetTypeType.@string:
					case ProtoRPDataSetTypeType.dateTime:
					case ProtoRPDataSetTypeType.@bool:
						return false;
					default:
						return false;
				}
			}

			// Any other view, such as the grids, accepts all data.
			return true;
		}

		/// <summary>
		/// Finds oldest date in date type values collection.
		/// </summary>
		/// <param name="values">Array of values.</param>
		/// <returns>Oldest DateTime but not NEVER.</returns>
		private static DateTime FindOldestButNotNeverDate(ChartDataValue[] values)
		{
			if (values == null)
			{
				throw new ArgumentNullException("FindOldestButNotNeverDate, values arg can not be null");
			}

			// The search starts one day back. The result is never newer than yesterday, so the 1.5
			// factor for "never" always gives at least 1.5 days.
			DateTime oldestButNotNever = DateTime.Now.AddDaysEx(-1);

			for (int i = 0; i < values.Length; i++)
			{
				if (!values[i].IsEmpty && (DateTime)values[i].Value < oldestButNotNever)
				{
					oldestButNotNever = (DateTime)values[i].Value;
				}
			}
			return oldestButNotNever;
		}

		/// <summary>
		/// Calculates how many days actual point has comparent to delta. It also works with emty DataTimes as NEVER.
		/// In case of NEVER value it returns 50% more days that actual delta is.
		/// </summary>
		/// <param name="now">Actual DataTime.</param>
		/// <param name="value">Value to calculate days.</param>
		/// <param name="oldestButNotNever">Oldest Date in all values that is not NEVER. It is the worst value in data for graph.</param>
		/// <returns>Number of days.</returns>
		private static double DaysValueAgo(DateTime now, ChartDataValue value, DateTime oldestButNotNever)
		{
			// Never-seen points are placed at 1.5 times the oldest age. If the oldest is 10 days
			// ago, they get 15.
			if (value.IsEmpty)
			{
				return Math.Round((now - oldestButNotNever).TotalDays * 1.5, 2);
			}

			return Math.Round((now - (DateTime)value.Value).TotalDays, 2);	// "Last Seen" chart uses axis for the bars but no axis for graph, so do not handle limited precision of values
		}

		/// <summary>
		/// Formats time span as days, hours and minutes in string.
		/// </summary>
		/// <param name="days">Days in form of double.</param>
		/// <returns>Formatted string of an time-span.</returns>
		public static string FormatDaysValue(double days)
		{
			// Days are cut to whole seconds. The cast to int limits the input to about 24855 days.
			// 1.5 becomes 1 day and 12 hours.
			TimeSpan span = new TimeSpan((int) (days * 60 * 60 * 24) * TimeSpan.TicksPerSecond);

			if (span.Days > 0)
			{
				// Below 30 days the text shows days and hours. From 30 days on, only days are
				// shown. Whole days with 0 hours also show days only.
				if (days < 30)
				{
					if (span.Hours > 0)
					{
						return string.Format(CultureManager.Strings[TRS.ReportTimeValueFormat_XDaysXHoursAgo],
							span.Days, span.Days == 1 ? CultureManager.Strings[TRS.ReportTimeUnit_1Day] : CultureManager.Strings[TRS.ReportTimeUnit_NDays],
							span.Hours, span.Hours == 1 ? CultureManager.Strings[TRS.ReportTimeUnit_1Hour] : CultureManager.Strings[TRS.ReportTimeUnit_NHours]);
					}
					else
					{
						return string.Format(CultureManager.Strings[TRS.ReportTimeValueFormat_XDaysAgo], span.Days, 
							span.Days == 1 ? CultureManager.Strings[TRS.ReportTimeUnit_1Day] : CultureManager.Strings[TRS.ReportTimeUnit_NDays]);
					}
				}
				else
				{
					return string.Format(CultureManager.Strings[TRS.ReportTimeValueFormat_XDaysAgo], span.Days, 
						span.Days == 1 ? CultureManager.Strings[TRS.ReportTimeUnit_1Day] : CultureManager.Strings[TRS.ReportTimeUnit_NDays]);
				}
			}
			else
			{
				if (span.Hours > 0)
				{
					// Under 12 hours the text shows hours and minutes. From 12 to 23 hours, only
					// hours.
					if (span.Hours < 12)
					{
						return string.Format(CultureManager.Strings[TRS.ReportTimeValueFormat_XHoursXMinutesAgo],
							span.Hours, span.Hours == 1 ? CultureManager.Strings[TRS.ReportTimeUnit_1Hour] : CultureManager.Strings[TRS.ReportTimeUnit_NHours],
							span.Minutes, span.Minutes == 1 ? CultureManager.Strings[TRS.ReportTimeUnit_1Minute] : CultureManager.Strings[TRS.ReportTimeUnit_NMinutes]);
					}
					else
					{
						return string.Format(CultureManager.Strings[TRS.ReportTimeValueFormat_XHoursAgo], span.Hours,
							span.Hours == 1 ? CultureManager.Strings[TRS.ReportTimeUnit_1Hour] : CultureManager.Strings[TRS.ReportTimeUnit_NHours]);
					}
				}
				else
				{
					return string.Format(CultureManager.Strings[TRS.ReportTimeValueFormat_XMinutesAgo], span.Minutes, 
						span.Minutes == 1 ? CultureManager.Strings[TRS.ReportTimeUnit_1Minute] : CultureManager.Strings[TRS.ReportTimeUnit_NMinutes]);
				}
			}
		}

		/// <summary>
		/// Retrieves formatted string of time.
		/// </summary>
		/// <param name="dt">Date time with value to be formatted.</param>
		/// <param name="timeLvl">Outer time level used for grouping.</param>
		/// <returns></returns>
		private static string FormatDateLabel(DateTime dt, ProtoRPTimeLevelType timeLvl)
		{
			switch (timeLvl)
			{
				case ProtoRPTimeLevelType.rpYear:
					return dt.ToString(CultureManager.Strings[TRS.ReportTimeValueFormat_Year]);
				case ProtoRPTimeLevelType.rpHalfYear:
					if (dt.Month < 7) return dt.ToString(CultureManager.Strings[TRS.ReportTimeValueFormat_HalfYear1]);
                     return dt.ToString(CultureManager.Strings[TRS.ReportTimeValueFormat_HalfYear2]);
				case ProtoRPTimeLevelType.rpQuarter:
					if (dt.Month < 4) return dt.ToString(CultureManager.Strings[TRS.ReportTimeValueFormat_Quarter1]);
					if (dt.Month < 7) return dt.ToString(CultureManager.Strings[TRS.ReportTimeValueFormat_Quarter2]);
					if (dt.Month < 10) return dt.ToString(CultureManager.Strings[TRS.ReportTimeValueFormat_Quarter3]);
                    return dt.ToString(CultureManager.Strings[TRS.ReportTimeValueFormat_Quarter4]);
				case ProtoRPTimeLevelType.rpMonth:
					return dt.ToString(CultureManager.Strings[TRS.ReportTimeValueFormat_Month]);
				case ProtoRPTimeLevelType.rpWeek:
					// The week number is written into the format string first, with monday as the
					// first day. The result is then used as the date pattern.
					return dt.ToString(string.Format(CultureManager.Strings[TRS.ReportTimeValueFormat_Week], CultureManager.Culture.Calendar.GetWeekOfYear(dt, CalendarWeekRule.FirstDay, DayOfWeek.Monday)));
				case ProtoRPTimeLevelType.rpDay:
					return dt.ToString(CultureManager.Strings[TRS.ReportTimeValueFormat_Day]);
				case ProtoRPTimeLevelType.rpHour:
					return dt.ToString(CultureManager.Strings[TRS.ReportTimeValueFormat_Hour]);
				default:
					return dt.ToString(CultureManager.Strings[TRS.ReportTimeValueFormat_General]);
			}
		}

		/// <summary>
		/// Parses string contained number in C# constant format to the HostState enum value.
		/// </summary>
		/// <param name="value">Value containing string value of constant.</param>
		/// <returns>Parsed value from string. Unknown value in case of a parsing error.</returns>
		private static HostState ProcessHostStateValue(string value)
		{
			ProtoHostStateType pValue;
			if (Enum.TryParse(value, true, out pValue))
				return pValue.ToHostState();

			return HostState.Unknown;
		}

		/// <summary>
		/// Provides right X lables value format for int values. It is special for "Rule" group.
		/// </summary>
		/// <param name="intVal"></param>
		/// <param name="grouperXid"></param>
		/// <param name="nfi"></param>
		/// <returns></returns>
		private static string ProcesXLabelIntegerValue(long intVal, int grouperXid, NumberFormatInfo nfi)
		{
			if (grouperXid == (int)EntityTypeId.etalidRule)
			{
				// Integers under the Rule grouper are rule ids. "???" is passed as the fallback
				// text.
				return CCHelper.FindRuleName((int)intVal, "???");
			}

			return intVal.ToString((IFormatProvider)nfi);
		}

		/// <summary>
		/// Gets correct column unbound type for X labels of certain grouper. It is special for "Rule" group.
		/// </summary>
		/// <param name="grouperXid"></param>
		/// <param name="defaultValue"></param>
		/// <returns></returns>
		private static UnboundColumnType GetXLabelUnboundType(int grouperXid, UnboundColumnType defaultValue)
		{
			if (grouperXid == (int)EntityTypeId.etalidRule)
			{
				return UnboundColumnType.String;
			}
			return defaultValue;
		}

		/// <summary>
		/// Translates data order array into visible index value for given column.
		/// </summary>
		/// <param name="dataOrder">Eventualy order priority array calculated by report view upon user request. It is null if there is no special priority requested.</param>
		/// <param name="columnIndex">Logical column index.</param>
		/// <param name="additionalColumnsCount">If report has additional columns that should have prioroty better then data columns (e.g. host state icon), it contains number of such columns</param>
		/// <returns>Column index for grid priority.</returns>
		private static int GetColumnVisibleIndex(int[] dataOrder, int columnIndex, int additionalColumnsCount)
		{
			if (dataOrder == null)
				return int.MaxValue;	// columns will be displayed as they come

			// Find adequate collumn priority index 
			for (int i = 0; i < dataOrder.Length; i++)
			{
				if (dataOrder[i] == columnIndex)
				{
					return i + additionalColumnsCount;		// if there are additional columns that should have better priority, count it
				}
			}

			return int.MaxValue;	// no priority specified in report definition, but on column is required in data set. there can be any pre-filled columns are displayed together
		}

		/// <summary>
		/// Translates data order array into visible index value for given column in scenario in cross-table grid. Table contains label columns for X lables
		/// and defined number of series that originaly each represent Y label.
		/// </summary>
		/// <param name="dataOrder">Eventualy order priority array calculated by report view upon user request. It is null if there is no special priority requested.</param>
		/// <param name="columnIndex">Logical column index.</param>
		/// <param name="seriesCount">How much Y labels are in data set. It is needed to correct compute correct result due to a second dimension messuaring.</param>
		/// <returns></returns>
		private static int GetCrossTableExtraDataColumnVisibleIndex(int[] dataOrder, int columnIndex, int seriesCount)
		{
			// The x column is always first in the cross table.
			if (columnIndex == (int)ColumnSortOrderIndex.xLabel)
				return 0;	// X labels column always is first

			if (dataOrder == null)
				return int.MaxValue;	// columns will be displayed as they come

			bool isValueColumn = false;	// extra columns positions must be reflected according to series count

			for (int i = 0; i < dataOrder.Length; i++)
			{
				if (dataOrder[i] == columnIndex)
				{
					// In the cross table, the single y entry in dataOrder expands into seriesCount
					// columns. Keys listed after it move right by seriesCount - 1. With dataOrder
					// [-2, -3, key] and 4 series, key gets 2 + 3 = 5.
					if (isValueColumn)
					{
						return i + (seriesCount - 1);
					}
					return i;	// data given columns are always ahead after the X-labels column
				}

				if (dataOrder[i] == (int)ColumnSortOrderIndex.yLabel)
					isValueColumn = true;	// columns after the Y labels are shifted by the series columns
			}

			return int.MaxValue;
		}

		/// <summary>
		/// Resolves and translates user sorting order for some column from given collection into grid view sorting order.
		/// </summary>
		/// <param name="sortOrder">User sorting order or, null retrieved, if no sorting was yet applied.</param>
		/// <param name="columnIndex">Columns index to be looked for.</param>
		/// <returns>Sorting order for grid purposes.</returns>
		private static ColumnSortOrder GetColumnSortOrder(RPSortingMode[] sortOrder, int columnIndex)
		{
			if (sortOrder == null)
				return ColumnSortOrder.None;	// unsorted

			// Find adequate collumn
			for (int i = 0; i < sortOrder.Length; i++)
			{
				if (sortOrder[i].ColumnField == columnIndex)
				{
					switch (sortOrder[i].Order)
					{
						case OrderMode.desc:
							return ColumnSortOrder.Descending;
						case OrderMode.asc:
							return ColumnSortOrder.Ascending;
						default:
							return ColumnSortOrder.None;
					}
				}
			}

			return ColumnSortOrder.None;	// could be caused by an error on server side (wrongly constructed packet)
		}

		/// <summary>
		/// Resolves and translates user sorting order for some column from given collection into column index for grid purposes.
		/// </summary>
		/// <param name="sortOrder">User sorting order or, null retrieved, if no sorting was yet applied.</param>
		/// <param name="columnIndex">Columns index to be looked for.</param>
		/// <returns>Sorting order index for grid purposes.</returns>
		private static int GetColumnSortIndex(RPSortingMode[] sortOrder, int columnIndex)
		{
			if (sortOrder == null)
				return -1;	// unsorted

			// Find adequate collumn
			for (int i = 0; i < sortOrder.Length; i++)
			{
				if (sortOrder[i].ColumnField == columnIndex)
				{
					return i;
				}
			}

			return -1;	// unsorted
		}

		/// <summary>
		/// Sets column format of host state indicator.
		/// </summary>
		/// <param name="colHostState"></param>
		private static void FormatHostStateColumn(ref GridColumn colHostState)
		{
			colHostState.UnboundType = DevExpress.Data.UnboundColumnType.Object;
			colHostState.OptionsFilter.FilterPopupMode = DevExpress.XtraGrid.Columns.FilterPopupMode.CheckedList;					// use popup list when user filter item

			DevExpress.Utils.ImageCollection imgs = new DevExpress.Utils.ImageCollection();
			imgs.AddImage(Windows.Properties.Resources.question_small);	// question_small
			imgs.AddImage(Windows.Properties.Resources.computer_black);	// computer_black
			imgs.AddImage(Windows.Properties.Resources.computer_blue);	// computer_blue
			imgs.AddImage(Windows.Properties.Resources.computer_green);	// computer_green
			imgs.AddImage(Windows.Properties.Resources.computer_red);	// computer_red
			imgs.AddImage(Windows.Properties.Resources.computer_gray);	// computer_gray
			imgs.AddImage(Windows.Properties.Resources.computer_nonWindows);	// computer_nonWindows
			DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox imgSelect = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
			imgSelect.AutoHeight = false;			// make it a bit smaller
			imgSelect.Buttons.AddRange(  new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton( DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			imgSelect.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {new DevExpress.XtraEditors.Controls.ImageComboBoxItem("", HostState.Unknown.ToString(), 0),
			                                                                                  new DevExpress.XtraEditors.Controls.ImageComboBoxItem("", HostState.Offline.ToString(), 1),
				                                                                              new DevExpress.XtraEditors.Controls.ImageComboBoxItem("", HostState.OnlineNotInstalled.ToString(), 2),
				                                                                              new DevExpress.XtraEditors.Controls.ImageComboBoxItem("", HostState.OnlineForThisDranenex.ToString(), 3),
				                                                                              new DevExpress.XtraEditors.Controls.ImageComboBoxItem("", HostState.OnlineForAnotherDranenex.ToString(), 4),
				                                                                              new DevExpress.XtraEditors.Controls.ImageComboBoxItem("", HostState.LimitExceeded.ToString(), 5),
				                                                                              new DevExpress.XtraEditors.Controls.ImageComboBoxItem("", HostState.NonWindows.ToString(), 6)});
			imgSelect.Name = "hostStateImageComboBox";
			imgSelect.SmallImages = imgs;
			colHostState.ColumnEdit = imgSelect;
		}

		/// <summary>
		/// Formats a string combined of annotations for bar charts. Annotation's format is unique for current service
		/// and it distribute data to the string.
		/// </summary>
		/// <param name="data"></param>
		/// <param name="index"></param>
		/// <returns></returns>
		private static string BarChartExtraDataFormatter(ProtoRPResultsType data, int index)
		{
			StringBuilder extraInfo = new StringBuilder();

			// It contains information about free space capacity.
			if (ExtraDataProcessor.DiskFreeSpaceExtraDataExists(data.xLabelsExtraData))
			{
				long diskFreeSpace = ExtraDataProcessor.GetDiskFreeSpace(data.xLabelsExtraData, index);
				extraInfo.Append(string.Format(CultureManager.Strings[TRS.ReportExtraDataAnnotation_DiskFreeSpace], diskFreeSpace.FormatFileSize())); 
			}
			
			return extraInfo.ToString();
		}
	}
}
