/*
 * Loads a table that maps incident types to public names from a tab-separated text file, and maps
 * a public name back to its incident type. LoadFromFile clears the list and returns false if the
 * file cannot be read, in which case it writes a sample file at that path.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Ralvero.Core.Types.Specifique.A86
{
    public class TableIncidents
    {
        public const string A86IncidentFileName = "incidents.A86";
        public class IdIncName
        {
            public Aid.IncType incType;
            public string incName;
            public IdIncName(Aid.IncType incType, string incName)
            {
                this.incType = incType;
                this.incName = incName;
            }
        }

        private List<IdIncName> _listIncName;
        public List<IdIncName> listIncName { get { return _listIncName; } }
        public TableIncidents()
        {
            _listIncName = new List<IdIncName>();
        }

        /// <summary>
        /// Only tabs separate fields, so names may contain spaces, as in the sample "Veh Arrêté".
        /// The first field goes to the Aid.IncType string constructor; if that throws, loading
        /// stops with false and keeps the rows already added. Lines with a single field are
        /// skipped, and any field after the second is ignored.
        /// </summary>
        public bool LoadFromFile(string fileName)
        {
            _listIncName.Clear();
            try
            {
                string[] retLines = System.IO.File.ReadAllLines(fileName);
                for (int i = 0; i < retLines.Length; i++)
                {
                    if (retLines[i].Length > 0 && retLines[i][0] != ';')
                    {
                        string[] part = retLines[i].Split(new char[] { '\t' }, StringSplitOptions.RemoveEmptyEntries);
                        if (part.Length >= 2)
                        {
                            try
                            {
                                Aid.IncType incType = new Aid.IncType(part[0]);
                                string incName = part[1];
                                _listIncName.Add(new IdIncName(incType, incName));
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
                    ";RalveroIncType\\tPublicIncTypeString",
                    Aid.IncType.STOP_F().ToString()  + "\tVeh Arrêté",
                    Aid.IncType.SLOWDOWN().ToString()  + "\tRalentissement",
                    Aid.IncType.WRONGWAY().ToString()  + "\tCS & MA",
                    Aid.IncType.VISIBILITY().ToString()  + "\tVisibilité"
                };
                // The sample's first column is written with IncType's ToString, which is the text
                // the loader passes back to the IncType constructor. A write failure is ignored.
                try { System.IO.File.WriteAllLines(fileName, fileString); }
                catch { }
                return false;
            }
        }

        /// <summary>
        /// An exact match on name returns the type of the first matching row. No match, including
        /// an empty table, returns Aid.IncType.ALL(), so an unknown name looks the same as a row
        /// that maps to ALL.
        /// </summary>
        public Aid.IncType GetIncTypeFromString(string incName)
        {
            try
            {
                if (_listIncName != null)
                {
                    foreach (IdIncName idIncName in _listIncName)
                    {
                        if (idIncName.incName == incName) return idIncName.incType;
                    }
                    return Aid.IncType.ALL();
                }
                else return new Aid.IncType(incName);
            }
            catch { return Aid.IncType.ALL(); }
        }
    }
}
