/*
 * Loads a lane table of numeric id and public name from a text file and maps a lane name to its
 * id. LoadFromFile clears the list first. It writes a sample file at that path and returns false
 * when the file cannot be read.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Ralvero.Core.Types.Specifique.A86
{
    public class TableLanes
    {
        public const string A86LaneFileName = "lanes.A86";
        public class IdLane
        {
            public int id;
            public string name;
            public IdLane(int id, string name)
            {
                this.id = id;
                this.name = name;
            }
        }

        private List<IdLane> _listLaneId;
        public List<IdLane> listLaneId { get { return _listLaneId; } }
        public TableLanes()
        {
            _listLaneId = new List<IdLane>();
        }

        /// <summary>
        /// Lines starting with ';' are comments. A line whose first field is not an integer ends
        /// the load with false and keeps the rows already read, while lines with one field are
        /// skipped. For example, "1 VL" adds lane 1 named VL; a third field would be ignored.
        /// </summary>
        public bool LoadFromFile(string fileName)
        {
            _listLaneId.Clear();
            try
            {
                string[] retLines = System.IO.File.ReadAllLines(fileName);
                for (int i = 0; i < retLines.Length; i++)
                {
                    if (retLines[i].Length > 0 && retLines[i][0] != ';')
                    {
                        // Space and tab both separate fields, so a lane name cannot contain
                        // either. Separators in a row count as one.
                        string[] part = retLines[i].Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                        if (part.Length >= 2)
                        {
                            try
                            {
                                int laneId = int.Parse(part[0]);
                                string laneIdStr = part[1];
                                _listLaneId.Add(new IdLane(laneId, laneIdStr));
                            }
                            catch { return false; }
                        }
                    }
                }
                return true;
            }
            catch
            {
                //ecriture d'un fichier type
                string[] fileString =
                {
                    ";RalveroLaneId\\tPublicLaneString",
                    "0 BAU",
                    "1 VL",
                    "2 VR"
                };
                // The sample uses spaces as separators, which the loader accepts as well as tabs.
                // A write failure is ignored.
                try { System.IO.File.WriteAllLines(fileName, fileString); }
                catch { }
                return false;
            }
        }

        /// <summary>
        /// Case-sensitive match where the first row with the name wins. The -1 for not found cannot
        /// be told apart from a row whose id is -1.
        /// </summary>
        public int GetLaneIdFromString(string lane)
        {
            try
            {
                if (_listLaneId != null)
                {
                    foreach (IdLane idLane in _listLaneId)
                    {
                        if (idLane.name == lane) return idLane.id;
                    }
                    return -1;
                }
                else return int.Parse(lane);
            }
            catch { return -1; }
        }
    }
}
