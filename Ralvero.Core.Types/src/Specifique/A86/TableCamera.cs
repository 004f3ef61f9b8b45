/*
 * Loads a camera table from a text file and answers lookups on it: from public name to numeric id,
 * and from id to whether the camera is redundant. LoadFromFile must be called first; before that,
 * or after a failed read, the list is empty, so lookups return -1 or throw. When the file cannot
 * be read, a sample file is written at that path to show the format.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Ralvero.Core.Types.Specifique.A86
{
    public class TableCamera
    {
        public const string A86CameraFileName = "cameras.A86";
        public class IdNameRed
        {
            public int id;
            public string name;
            public bool red;
            public IdNameRed(int id, string name, bool red)
            {
                this.id = id;
                this.name = name;
                this.red = red;
            }
        }

        private List<IdNameRed> _listCameraId;
        public List<IdNameRed> listCameraId { get { return _listCameraId; } }
        public TableCamera()
        {
            _listCameraId = new List<IdNameRed>();

        }

        /// <summary>
        /// Clears the list, so a reload replaces earlier rows. Each non-empty line not starting
        /// with ';' is split on spaces and tabs: the id, then the name, and an optional third field
        /// that sets red only when it is exactly "T". For example, "3 Camera3 E" adds (3, Camera3,
        /// false) and "1 Camera1Red T" adds a redundant camera. Lines with a bad id or fewer than
        /// two fields are skipped.
        /// </summary>
        public bool LoadFromFile(string fileName)
        {
            _listCameraId.Clear();
            try
            {
                string[] retLines = System.IO.File.ReadAllLines(fileName);
                for (int i = 0; i < retLines.Length; i++)
                {
                    if (retLines[i].Length > 0 && retLines[i][0] != ';')
                    {
                        string[] part = retLines[i].Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                        if (part.Length >= 3)
                        {
                            try
                            {
                                int cameraId = int.Parse(part[0]);
                                string cameraIdStr = part[1];
                                bool cameraRed = (part[2].Trim() == "T");
                                _listCameraId.Add(new IdNameRed(cameraId, cameraIdStr, cameraRed));
                            }
                            catch { }
                        }
                        else if (part.Length >= 2)
                        {
                            try
                            {
                                int cameraId = int.Parse(part[0]);
                                string cameraIdStr = part[1];
                                _listCameraId.Add(new IdNameRed(cameraId, cameraIdStr, false));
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
                    ";RalveroCameraId\\tPublicCameraName[\tT,E] T as camera with Redundancy, E as without redundancy",
                    "1\tCamera1Red\tT",
                    "2\tCamera2Red\tT",
                    "3\tCamera3\tE",
                    "4\tCamera4"
                };
                // Writing the sample is best effort. A failure is ignored and the method still
                // returns false.
                try { System.IO.File.WriteAllLines(fileName, fileString); }
                catch { }
                return false;
            }
        }

        /// <summary>
        /// Exact, case-sensitive match on name; with duplicate names the first row wins. Returns -1
        /// when no row matches, including before any load.
        /// </summary>
        public int GetCameraIdFromString(string camera)
        {
            try
            {
                if (_listCameraId != null)
                {
                    foreach (IdNameRed idCamera in _listCameraId)
                    {
                        if (idCamera.name == camera) return idCamera.id;
                    }
                    return -1;
                }
                else return int.Parse(camera);
            }
            catch { return -1; }
        }

        /// <summary>
        /// Returns the red flag of the first row with this id and throws when none matches, so
        /// callers must handle an unknown id.
        /// </summary>
        public bool GetRedundancyFromCameraId(int cameraId)
        {
            if (_listCameraId != null)
            {
                foreach (IdNameRed idCamera in _listCameraId)
                {
                    if (idCamera.id == cameraId) return idCamera.red;
                }
            }
            throw new Exception("cameraId not found");
        }
    }
}
