/*
 * Loads where each camera's video enters the analysis racks: one primary rack name and input, and
 * optionally a second one, read from a text file and looked up by camera id. Inputs are written
 * 1-based in the file and stored 0-based. A failed read writes a sample file at that path and
 * returns false; LoadFromFile clears the list first.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Ralvero.Core.Types.Base;

namespace Ralvero.Core.Types.Specifique.A86
{
    public class TableRacks
    {
        public const string A86RacksFileName = "racks_analyseur.A86";
        /// <summary>
        /// computerNameA and inputA always come from the row. computerNameB is an empty string and
        /// inputB is -1 when the row names no second rack.
        /// </summary>
        public class IdCameraRacksNameRed
        {
            public int cameraId;
            public string computerNameA;
            public int inputA;
            public string computerNameB;
            public int inputB;

            public IdCameraRacksNameRed(int cameraId, string computerNameA, int inputA, string computerNameB, int inputB)
            {
                this.cameraId = cameraId;
                this.computerNameA = computerNameA;
                this.inputA = inputA;
                this.computerNameB = computerNameB;
                this.inputB = inputB;

            }
        }

        private List<IdCameraRacksNameRed> _listCameraIdRacks;
        public List<IdCameraRacksNameRed> listCameraIdRacks { get { return _listCameraIdRacks; } }
        public TableRacks()
        {
            _listCameraIdRacks = new List<IdCameraRacksNameRed>();
        }

        /// <summary>
        /// Rows need at least four fields split on spaces or tabs, and the literal "A" as the
        /// second field. Other rows are skipped, as are rows with a bad integer. For example, "1 A
        /// RackA 1 RackB 1" gives camera 1 on RackA input 0 and RackB input 0, and "3 A RackA 3"
        /// gives RackA input 2 with no B. A row with exactly five fields ignores the fifth.
        /// </summary>
        public bool LoadFromFile(string fileName)
        {
            _listCameraIdRacks.Clear();
            try
            {
                string[] retLines = System.IO.File.ReadAllLines(fileName);
                for (int i = 0; i < retLines.Length; i++)
                {
                    if (retLines[i].Length > 0 && retLines[i][0] != ';')
                    {
                        string[] part = retLines[i].Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                        if (part.Length >= 4)
                        {
                            try
                            {
                                int cameraId = int.Parse(part[0]);
                                if (part[1] == "A")
                                {
                                    string computerA = part[2];
                                    // Subtracting one turns the file's 1..N input number into a
                                    // 0-based index, so a 0 in the file becomes -1, the same value
                                    // used for no B input.
                                    int inputA = int.Parse(part[3]) - 1;
                                    string computerB = "";
                                    int inputB = -1;
                                    if (part.Length >= 6)
                                    {
                                        computerB = part[4];
                                        inputB = int.Parse(part[5]) - 1;
                                    }
                                    _listCameraIdRacks.Add(new IdCameraRacksNameRed(cameraId, computerA, inputA, computerB, inputB));
                                }
                            }
                            catch { }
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
                    ";RalveroCameraId\\tA\\tPublicRackNameA\\tPublicVideoInputNumberA 1..N[\\tPublicRackNameB\\tPublicVideoInputNumberB 1..N]",
                    "1\tA\tRackA\t1\tRackB\t1",
                    "2\tA\tRackA\t2\tRackB\t2",
                    "3\tA\tRackA\t3",
                    "4\tA\tRackA\t4"                    
                };
                try { System.IO.File.WriteAllLines(fileName, fileString); }
                catch { }
                return false;
            }
        }

        /// <summary>
        /// Returns the first row for this camera, or null when none matches, so callers must check
        /// for null.
        /// </summary>
        public IdCameraRacksNameRed GetRacksNameFromCameraId(int cameraId)
        {
            if (_listCameraIdRacks != null)
            {
                foreach (IdCameraRacksNameRed idCamera in _listCameraIdRacks)
                {
                    if (idCamera.cameraId == cameraId) return idCamera;
                }
            }
            return null;
        }
    }
}
