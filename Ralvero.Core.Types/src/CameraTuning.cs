/*
 * Gathers the tunings of several cameras and writes them side by side as a semicolon-separated CSV
 * file. CameraTuning pairs a camera id with a Tuning, and TuningAllCamera keeps a list of them
 * filled through Add. ToCsvFile merges all parameters into one table with a row per section, name
 * and user level and a column per camera.
 */
using System.Data;
using System.Collections.Generic;
using System.IO;

namespace Ralvero.Core.Types
{
	public class CameraTuning
	{
		public int cameraId;
		public Tuning tuning;
		
		public CameraTuning(int cameraId, Tuning tuning)
		{
			this.cameraId = cameraId;
			this.tuning = tuning;
		}
	}


	public class TuningAllCamera
	{
		private const string ModuleName = "Section";
		private const string ParameterName = "Name";
		private const string UserLevel = "UserLevel";
		/// <summary>
		/// Prefix of each camera's column name, so camera 7 gets the column C7.
		/// </summary>
		private const string CameraId = "C";
		
		public List<CameraTuning> _listTuning;
		public TuningAllCamera()
		{
			this._listTuning = new List<CameraTuning>();
		}
		
	
		#region public methods
		/// <summary>
		/// Rejects a second tuning for a camera id already present and returns false. Unique ids
		/// matter because each one becomes a table column name in ToCsvFile.
		/// </summary>
		public bool Add(int cameraId, Tuning tuningPar)
		{
			for(int i=0 ; i<this._listTuning.Count ; i++)
			{
				if(_listTuning[i].cameraId == cameraId)
					return false;
			}
			CameraTuning tun = new CameraTuning(cameraId, tuningPar);
			_listTuning.Add(tun);
			return true;
		}
		#endregion
			
		#region file treatment
		/// <summary>
		/// Linear search that compares cells as strings, so user level 2 matches the text "2".
		/// Returns -1 for a null table, for no match, or when reading a cell fails.
		/// </summary>
		private int FindRowInTable(DataTable tableTuning, string module, string Name, int userLevels)
		{
			if(tableTuning == null)
				return -1;
			for(int i=0; i<tableTuning.Rows.Count ; i++)
			{
				try
				{
					if( tableTuning.Rows[i][ModuleName].ToString()==module && 
						tableTuning.Rows[i][ParameterName].ToString()==Name &&
						tableTuning.Rows[i][UserLevel].ToString() == userLevels.ToString())
						return i;
				}
				catch
				{
					return -1;
				}
			}
			return -1;
		}

		public bool ToCsvFile(string fileName)
		{
			DataTable tableTuning = new DataTable();
			tableTuning.Columns.Add(new DataColumn(ModuleName));
			tableTuning.Columns.Add(new DataColumn(ParameterName));
			tableTuning.Columns.Add(new DataColumn(UserLevel));

			for(int i=0 ; i<this._listTuning.Count ; i++)
			{
				// Adds one column per camera, in list order, after the three key columns; with
				// cameras 3 and 7 the header is Section;Name;UserLevel;C3;C7;.
				tableTuning.Columns.Add(new DataColumn(TuningAllCamera.CameraId+this._listTuning[i].cameraId.ToString()));
			}
			foreach(CameraTuning camTuning in this._listTuning)
			{
				foreach(Tuning.Module module in camTuning.tuning.modules)
				{
					foreach(Tuning.Module.Parameter par in module.parameters)
					{
						//Find in the table
						int row = this.FindRowInTable(tableTuning, module.ModuleName, par.Name, par.UserLevels);
						// The first camera to have a parameter creates its row, and later cameras
						// fill their own column in that row. Cells for cameras lacking the
						// parameter stay DBNull and are written as empty text.
						if(row < 0)
						{
							DataRow newRow = tableTuning.NewRow();
							newRow[TuningAllCamera.ModuleName] = module.ModuleName;
							newRow[TuningAllCamera.ParameterName] = par.Name;
							newRow[TuningAllCamera.UserLevel] = par.UserLevels;
							newRow[TuningAllCamera.CameraId+camTuning.cameraId.ToString()] = par.Value.ToString();
							tableTuning.Rows.Add(newRow);
						}
						else
						{
							tableTuning.Rows[row][TuningAllCamera.CameraId+camTuning.cameraId.ToString()] = par.Value.ToString();
						}
					}
				}
			}
			// CreateText overwrites any existing file at that path.
			StreamWriter sw		= System.IO.File.CreateText(fileName);
			//Write the head
			string lineEntry	= "";
			// Every field, including the last, is followed by a semicolon.
			for(int nColumn=0 ; nColumn<tableTuning.Columns.Count ; nColumn++)
			{
				lineEntry		+= tableTuning.Columns[nColumn].ColumnName +";";
			}
			sw.WriteLine(lineEntry);
			//write the data
			for(int nRow=0 ; nRow<tableTuning.Rows.Count ; nRow++)
			{
				lineEntry	= "";
				for(int nColumn=0 ; nColumn<tableTuning.Columns.Count ; nColumn++)
				{
					lineEntry	+= tableTuning.Rows[nRow][nColumn].ToString() + ";";
				}
				sw.WriteLine(lineEntry);
			}
			sw.Close();
			return true;
		}
		#endregion


	}



}
