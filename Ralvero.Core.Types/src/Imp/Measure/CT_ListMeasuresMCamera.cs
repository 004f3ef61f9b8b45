/*
 * Holds a list of multi-camera measurement snapshots and converts them to and from DataTables and
 * compressed strings. Each snapshot holds per-camera groups of measures. CT_Column turns a camera,
 * lane, measure type and unit into a text label, and that label is the key that matches values to
 * table columns in both directions. ToDataTableHeader builds an empty table with a time column and
 * sorted measure columns, ToDataTableRow appends one snapshot to such a table, and ToDataTable
 * builds a filtered table in one pass. FromDataTable reads a table back by parsing its column
 * labels, and the compressed-string methods round-trip snapshots through XML.
 */
using Ralvero.Core.Controls.Languages;
using Ralvero.Core.Syst;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
namespace Ralvero.Core.Types.Imp.Measure
{
	public class CT_ListMeasuresMCamera
	{
		/// <summary>
		/// One table column, identified only by its label text; the camera id and measure are kept
		/// so the label can be parsed back and sorted.
		/// </summary>
		public class CT_Column
		{
			public int cameraId;

			public CT_MeasuresCamera.CT_Measure measure;

			private Languages _language;

			private string columnName;

			public CT_Column(Languages language)
			{
				columnName = "";
				_language = language;
			}

			public CT_Column(Languages language, int cameraId, CT_MeasuresCamera.CT_Measure measure, bool metricSystem)
			{
				columnName = "";
				_language = language;
				this.cameraId = cameraId;
				this.measure = measure;
				// The label is the language's camera marker, camera id, lane marker, lane id, a
				// space, the measure type text, a space and the unit text, so it changes with
				// language and metricSystem.
				columnName = language.types.mesName.GetString_GLOBAL_STRING_MES_C() + cameraId + language.types.mesName.GetString_GLOBAL_STRING_MES_L() + measure.laneId + " " + measure.measureType.ToLanguageString() + " " + measure.ConvertMeasureUnit(_language, metricSystem);
			}

			public bool LoadFromString(string strColumn)
			{
				try
				{
					// Reverses the constructor: the camera marker is removed and the lane marker
					// becomes a space, so splitting on spaces gives camera, lane, type and unit in
					// that order; type and unit texts must contain no spaces.
					string[] array = strColumn.Replace(_language.types.mesName.GetString_GLOBAL_STRING_MES_C(), "").Replace(_language.types.mesName.GetString_GLOBAL_STRING_MES_L(), " ").Split(' ');
					string cameraIdText = array[0];
					string laneIdText = array[1];
					string measureTypeText = array[2];
					string unitText = array[3];
					// Fields are set one by one, so a failure after this point returns false with
					// cameraId (and possibly measure) already replaced.
					cameraId = int.Parse(cameraIdText);
					measure = new CT_MeasuresCamera.CT_Measure();
					measure.cameraId = cameraId;
					measure.laneId = int.Parse(laneIdText);
					measure.LoadMeasureUnitFromString(_language, unitText);
					measure.measureType = new CT_MeasureTypeML(measureTypeText, _language);
					columnName = strColumn;
					return true;
				}
				catch
				{
					return false;
				}
			}

			public override string ToString()
			{
				return columnName;
			}

			/// <summary>
			/// Two columns are equal when their labels match, which is what lets List.Contains drop
			/// duplicate camera/lane/type/unit columns.
			/// </summary>
			public static bool operator ==(CT_Column a, CT_Column b)
			{
				return a.columnName == b.columnName;
			}

			public static bool operator !=(CT_Column a, CT_Column b)
			{
				return a.columnName != b.columnName;
			}

			public override bool Equals(object obj)
			{
				return columnName == ((CT_Column)obj).columnName;
			}

			public override int GetHashCode()
			{
				return base.GetHashCode();
			}
		}

		/// <summary>
		/// Null until an entry point needs it; each conversion method creates a default Languages
		/// on first use.
		/// </summary>
		private Languages _language;

		private List<CT_MeasuresMCamera> _measuresMCamera = new List<CT_MeasuresMCamera>();

		/// <summary>
		/// Returns the live list, so callers' edits are seen by every conversion.
		/// </summary>
		public List<CT_MeasuresMCamera> measuresMCamera => _measuresMCamera;

		public CT_ListMeasuresMCamera()
		{
		}

		/// <summary>
		/// Linear scan comparing each snapshot's time exactly with dt.
		/// </summary>
		public bool Contains(DateTime dt)
		{
			if (_measuresMCamera == null)
			{
				return false;
			}
			foreach (CT_MeasuresMCamera item in _measuresMCamera)
			{
				if (item.measureTime == dt)
				{
					return true;
				}
			}
			return false;
		}

		public void AddMeasuresMCamera(CT_MeasuresMCamera measureMCamera)
		{
			if (measureMCamera != null)
			{
				_measuresMCamera.Add(measureMCamera);
			}
		}

		/// <summary>
		/// Columns come only from the first snapshot, so a measure that first appears in a later
		/// snapshot has no column and its values are dropped. A null filter list means no filtering
		/// on that key. Returns null when there are no snapshots.
		/// </summary>
		public DataTable ToDataTable(List<CT_MeasureType> mesTypeToAdd, List<int> cameraIdsToAdd, List<int> laneIdsToAdd, bool metricSystem)
		{
			if (_language == null)
			{
				_language = new Languages();
			}
			if (_measuresMCamera.Count == 0)
			{
				return null;
			}
			List<CT_Column> list = new List<CT_Column>();
			foreach (CT_MeasuresCamera item in _measuresMCamera[0].measuresByCamera)
			{
				foreach (CT_MeasuresCamera.CT_Measure measure in item.measures)
				{
					// A measure is skipped as soon as any non-null filter list lacks its camera
					// id, measure type or lane id.
					if ((cameraIdsToAdd != null && !cameraIdsToAdd.Contains(item.cameraId)) || (mesTypeToAdd != null && !mesTypeToAdd.Contains(measure.measureType)) || (laneIdsToAdd != null && !laneIdsToAdd.Contains(measure.laneId)))
					{
						continue;
					}
					CT_Column column = new CT_Column(_language, item.cameraId, measure, metricSystem);
					if (!list.Contains(column))
					{
						list.Add(column);
					}
				}
			}
			DataTable dataTable = new DataTable();
			string text = _language.types.mesName.GetString_GLOBAL_STRING_MES_TIME();
			dataTable.Columns.Add(text);
			foreach (CT_Column column in list)
			{
				dataTable.Columns.Add(column.ToString());
			}
			foreach (CT_MeasuresMCamera entry in _measuresMCamera)
			{
				DataRow dataRow = null;
				// Snapshots sharing a time are merged into one row: the time cell text is parsed
				// back to a DateTime and compared with the snapshot time.
				foreach (DataRow row in dataTable.Rows)
				{
					if (DateTime.Parse(row[text].ToString()) == entry.measureTime)
					{
						dataRow = row;
						break;
					}
				}
				bool isNewRow = dataRow == null;
				if (dataRow == null)
				{
					dataRow = dataTable.NewRow();
				}
				dataRow[text] = entry.measureTime;
				foreach (CT_MeasuresCamera cameraMeasures in entry.measuresByCamera)
				{
					if (cameraIdsToAdd != null && !cameraIdsToAdd.Contains(cameraMeasures.cameraId))
					{
						continue;
					}
					foreach (CT_MeasuresCamera.CT_Measure measure in cameraMeasures.measures)
					{
						CT_Column cT_Column = new CT_Column(_language, cameraMeasures.cameraId, measure, metricSystem);
						// Lane and type filters are applied here only through the column check,
						// since only the camera filter is tested in this loop.
						if (dataTable.Columns.Contains(cT_Column.ToString()))
						{
							dataRow[cT_Column.ToString()] = measure.ConvertValueFromUnitEx(metricSystem);
						}
					}
				}
				if (isNewRow)
				{
					dataTable.Rows.Add(dataRow);
				}
			}
			return dataTable;
		}

		/// <summary>
		/// Builds the union of columns over all snapshots, unlike ToDataTable, and uses languages
		/// when given, so later ToDataTableRow and FromDataTable calls reuse the same labels.
		/// </summary>
		public DataTable ToDataTableHeader(Languages languages, bool metricSystem)
		{
			if (languages != null)
			{
				_language = languages;
			}
			if (_language == null)
			{
				_language = new Languages();
			}
			if (_measuresMCamera.Count == 0)
			{
				return null;
			}
			List<CT_Column> list = new List<CT_Column>();
			foreach (CT_MeasuresMCamera measuresMCamera in _measuresMCamera)
			{
				foreach (CT_MeasuresCamera item in measuresMCamera.measuresByCamera)
				{
					foreach (CT_MeasuresCamera.CT_Measure measure in item.measures)
					{
						CT_Column column = new CT_Column(_language, item.cameraId, measure, metricSystem);
						if (!list.Contains(column))
						{
							list.Add(column);
						}
					}
				}
			}
			DataTable dataTable = new DataTable();
			string columnName = _language.types.mesName.GetString_GLOBAL_STRING_MES_TIME();
			dataTable.Columns.Add(columnName);
			// Exchange sort by camera id, then lane id, then measure type text; e.g. (camera 2,
			// lane 1), (1, 2), (1, 1) becomes (1, 1), (1, 2), (2, 1). This keeps each camera's
			// columns adjacent, which FromDataTable's grouping relies on.
			for (int i = 0; i < list.Count - 1; i++)
			{
				for (int j = i + 1; j < list.Count; j++)
				{
					if (list[i].cameraId > list[j].cameraId)
					{
						CT_Column value = list[i];
						list[i] = list[j];
						list[j] = value;
					}
					else if (list[i].cameraId == list[j].cameraId && list[i].measure.laneId > list[j].measure.laneId)
					{
						CT_Column value = list[i];
						list[i] = list[j];
						list[j] = value;
					}
					else if (list[i].cameraId == list[j].cameraId && list[i].measure.laneId == list[j].measure.laneId && list[i].measure.measureType._strMeasureType.CompareTo(list[j].measure.measureType._strMeasureType) > 0)
					{
						CT_Column value = list[i];
						list[i] = list[j];
						list[j] = value;
					}
				}
			}
			foreach (CT_Column column in list)
			{
				dataTable.Columns.Add(column.ToString());
			}
			return dataTable;
		}

		/// <summary>
		/// Appends snapshot number row to dtTabMeasures, which must already have the labels
		/// ToDataTableHeader makes with the same language and metricSystem. A missing column or an
		/// out-of-range index throws before Rows.Add, so the table comes back unchanged.
		/// </summary>
		public DataTable ToDataTableRow(DataTable dtTabMeasures, int row, bool metricSystem)
		{
			if (_language == null)
			{
				_language = new Languages();
			}
			try
			{
				if (_measuresMCamera != null)
				{
					CT_MeasuresMCamera cT_MeasuresMCamera = _measuresMCamera[row];
					string columnName = _language.types.mesName.GetString_GLOBAL_STRING_MES_TIME();
					DataRow dataRow = dtTabMeasures.NewRow();
					dataRow[columnName] = cT_MeasuresMCamera.measureTime;
					foreach (CT_MeasuresCamera item in cT_MeasuresMCamera.measuresByCamera)
					{
						foreach (CT_MeasuresCamera.CT_Measure measure in item.measures)
						{
							CT_Column cT_Column = new CT_Column(_language, item.cameraId, measure, metricSystem);
							dataRow[cT_Column.ToString()] = measure.ConvertValueFromUnitEx(metricSystem);
						}
					}
					dtTabMeasures.Rows.Add(dataRow);
				}
				return dtTabMeasures;
			}
			catch
			{
			}
			return dtTabMeasures;
		}

		/// <summary>
		/// Expects the time in column 0 and a parsed label in each later column, and needs at least
		/// three rows because the period is taken from rows 1 and 2. New snapshots are appended to
		/// any already held.
		/// </summary>
		public bool FromDataTable(DataTable dtMeasures)
		{
			try
			{
				CultureInfo cultureInfo = (CultureInfo)CultureInfo.InvariantCulture.Clone();
				if (_language == null)
				{
					_language = new Languages();
				}
				if (dtMeasures == null || dtMeasures.Rows.Count < 3)
				{
					return false;
				}
				List<CT_Column> list = new List<CT_Column>();
				for (int i = 1; i < dtMeasures.Columns.Count; i++)
				{
					CT_Column item = new CT_Column(_language);
					// The parse result is ignored; a column whose label did not parse makes its
					// cells throw below, and the inner catch skips them.
					item.LoadFromString(dtMeasures.Columns[i].ColumnName);
					list.Add(item);
				}
				DateTime row1Time = DateTime.Parse(dtMeasures.Rows[1][0].ToString());
				DateTime row2Time = DateTime.Parse(dtMeasures.Rows[2][0].ToString());
				TimeSpan value = row2Time.Subtract(row1Time);
				// The cast binds before the multiplication, so whole seconds are kept: a 2.5 s gap
				// gives 2 × 1000 = 2000 ms.
				int num = (int)value.TotalSeconds * 1000;
				foreach (DataRow row in dtMeasures.Rows)
				{
					CT_MeasuresMCamera cT_MeasuresMCamera = new CT_MeasuresMCamera(DateTime.Parse(row[0].ToString()));
					cT_MeasuresMCamera.periodMSec = num;
					CT_MeasuresCamera cT_MeasuresCamera = new CT_MeasuresCamera();
					foreach (CT_Column column in list)
					{
						try
						{
							CT_MeasuresCamera.CT_Measure cT_Measure = new CT_MeasuresCamera.CT_Measure();
							cT_Measure.cameraId = column.cameraId;
							cT_Measure.laneId = column.measure.laneId;
							cT_Measure.measureType = column.measure.measureType;
							cT_Measure.unit = column.measure.unit;
							cT_Measure.category = CT_MeasuresCamera.CT_Measure.TraficCategory();
							string text = row[column.ToString()].ToString();
							// Text containing the invariant separator "." is parsed invariantly,
							// e.g. "12.5" gives 12.5; other text, such as "12,5", is parsed with
							// the current culture.
							if (text.Contains(cultureInfo.NumberFormat.NumberDecimalSeparator))
							{
								cT_Measure.value = float.Parse(text, cultureInfo);
							}
							else
							{
								cT_Measure.value = float.Parse(text);
							}
							// Consecutive columns with the same camera id share one group; a new
							// group starts when the camera changes or the current group's id is
							// not positive. The previous group is stored only if its id is
							// positive.
							if (column.cameraId != cT_MeasuresCamera.cameraId || cT_MeasuresCamera.cameraId <= 0)
							{
								if (cT_MeasuresCamera.cameraId > 0)
								{
									cT_MeasuresMCamera.AddMeasuresCamera(cT_MeasuresCamera);
								}
								cT_MeasuresCamera = new CT_MeasuresCamera();
								cT_MeasuresCamera.cameraId = column.cameraId;
							}
							cT_MeasuresCamera.AddMeasure(cT_Measure);
						}
						catch
						{
						}
					}
					// Stores the last open group, which the column loop never flushes.
					if (cT_MeasuresCamera.measures.Count > 0)
					{
						cT_MeasuresMCamera.AddMeasuresCamera(cT_MeasuresCamera);
					}
					_measuresMCamera.Add(cT_MeasuresMCamera);
				}
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// One compressed XML string per snapshot, in list order.
		/// </summary>
		public List<string> ToCompressedString()
		{
			List<string> list = new List<string>();
			foreach (CT_MeasuresMCamera item in _measuresMCamera)
			{
				string s = item.ToXmlString();
				list.Add(Compression.Compress_String(s));
			}
			return list;
		}

		public bool LoadFromCompressedString(List<string> listCompressed)
		{
			try
			{
				// The list is replaced first, so after a failed decode it holds only the snapshots
				// read before the failure, and the method returns false.
				_measuresMCamera = new List<CT_MeasuresMCamera>();
				foreach (string item in listCompressed)
				{
					CT_MeasuresMCamera entry = new CT_MeasuresMCamera(Compression.Decompress_String(item), DateTime.MinValue);
					_measuresMCamera.Add(entry);
				}
				return true;
			}
			catch
			{
			}
			return false;
		}
	}
}
