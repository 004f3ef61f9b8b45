/*
 * Parses and builds sequence file names laid out as C<camera id>_<computer
 * name>_<ddMMyyyy>_<HHmmss>_<inc type>, splitting first on '.' and then on '_', and filling the
 * public fields in the constructor. The computer name and the inc type may themselves contain '_'.
 * The constructor therefore finds the date/time pair by trying each adjacent pair of parts, and
 * treats what lies before that pair as the computer name and what follows as the inc type.
 * BuildSequenceName and ToStrSequenceName write the same layout back with a ".seq" extension.
 * IsValid and CorrectNameFromCameraId work on raw strings without building an instance.
 */
using System;

using Ralvero.Core.Types.File;

namespace Ralvero.Core.Types
{

    public class CT_SequenceName
    {
        /// <summary>
        /// Holds the name as given, except that a name whose lowercase form ends with the MKV
        /// extension text is passed through Path.ChangeExtension.
        /// </summary>
        private string _orgSequenceName;
        /// <summary>
        /// Holds the text before the first '.', which is later split on '_'.
        /// </summary>
        private string _sequenceName;
        /// <summary>
        /// Holds the '_' parts of _sequenceName; index 0 is the camera part.
        /// </summary>
        private string[] _seqSplitName;

        public int cameraId;
        public DateTime startDateTime;
        public Aid.IncType incType;
        public string computerName;
        public string ext;

        /// <summary>
        /// Holds the same text as shortSequenceName with the computer name replaced by XXXX, so
        /// names that differ only by computer give the same value.
        /// </summary>
        public string shortSequenceNameWithoutComputerName;
        /// <summary>
        /// Joins the camera part, computer name, date and time with '_', without the inc type or
        /// extension.
        /// </summary>
        public string shortSequenceName;
        /// <summary>
        /// This field and shortMasterDateTime are filled only for SYNC names and are null
        /// otherwise.
        /// </summary>
        public string shortMasterCameraName;
        public string shortMasterDateTime;

        public string OrgSequenceName
        {
            get { return _orgSequenceName; }
        }


        /// <summary>
        /// A null incType leaves the last part empty, so the name ends in "_.seq". Each date and
        /// time field is zero padded: 9 h 5 min 3 s gives "090503".
        /// </summary>
        public static string BuildSequenceName(int cameraId,
                                               string computerName,
                                               DateTime start,
                                               Aid.IncType incType)
        {
            string strIncType = "";
            if (incType != null)
            {
                strIncType = incType.ToString();
            }
            return "C" + cameraId.ToString() + "_" +
                computerName + "_" +
                start.Day.ToString("00") +
                start.Month.ToString("00") +
                start.Year.ToString("0000") + "_" +
                start.Hour.ToString("00") +
                start.Minute.ToString("00") +
                start.Second.ToString("00") + "_" +
                strIncType + ".seq";
        }
        /// <summary>
        /// Reads ddMMyyyy and HHmmss by position. The Substring calls sit outside the try, so a
        /// part shorter than 8 or 6 characters throws ArgumentOutOfRangeException instead of the
        /// message below. The constructor's search loop swallows both kinds of exception.
        /// </summary>
        private DateTime DateTimeFrom2String(string strDate, string strTime)
        {
            string year = strDate.Substring(4, 4);
            string month = strDate.Substring(2, 2);
            string day = strDate.Substring(0, 2);

            string hour = strTime.Substring(0, 2);
            string min = strTime.Substring(2, 2);
            string sec = strTime.Substring(4, 2);
            try
            {
                return new DateTime(Int32.Parse(year),
                                    Int32.Parse(month),
                                    Int32.Parse(day),
                                    Int32.Parse(hour),
                                    Int32.Parse(min),
                                    Int32.Parse(sec));
            }
            catch
            {
                // This is reached when a field is not a number or the values form no valid
                // DateTime, such as a month of 13.
                throw new System.Exception("Can't get dateTime for '" + _sequenceName + "'");
            }
        }
        public CT_SequenceName(string sequenceName)
        {

            //Traitement spécifique.
            if (sequenceName.ToLower().EndsWith(FileExtensions.Mkv().ToString()))
            {
                _orgSequenceName = System.IO.Path.ChangeExtension(sequenceName, "." + FileExtensions.Mkv());
            }
            else
            {
                _orgSequenceName = sequenceName;
            }
            // Only the first two '.' parts are used, so for "a.b.c" ext becomes "b".
            string[] seq = _orgSequenceName.Split(new Char[] { '.' });
            //format seq
            if (seq.Length < 2)
            {
                throw new System.Exception("Unknown Sequence . Format for '" + sequenceName + "'");
            }

            _sequenceName = seq[0];
            ext = seq[1];

            // At least five parts are required: camera, computer, date, time and inc type.
            _seqSplitName = _sequenceName.Split(new char[] { '_' });

            //format de base
            if (_seqSplitName.Length < 5)
            {
                throw new System.Exception("Unknown Sequence Format for '" + _sequenceName + "'");
            }

            //Extraction L'id peut tomber en erreur vu qu'il peut valoir 0.
            int iSplit = 0;

            // The first character of part 0 is dropped without checking it. An empty part 0, from
            // a name that starts with '_', makes Substring throw outside the try.
            string strTmp = _seqSplitName[iSplit].Substring(1);

            //Un camera id n'a pas ete trouvé

            try
            {
                // Int32.Parse accepts a sign and surrounding whitespace, so a part 0 of "C-5"
                // yields -5.
                cameraId = Int32.Parse(strTmp);
                iSplit++;
            }
            catch
            {
                throw new System.Exception("Unknown Sequence Format for '" + _sequenceName + "'");
            }

            // The computer name starts at the part right after the camera id.
            int iComputerMin = iSplit;

            //On cherche la date.
            int iSeq;
            // The search starts at part 2, so the computer name always has at least one part. The
            // bound stops one short of the end so that iSeq + 1 is a valid time index. With the
            // sample at the end of the constructor, parts 2 and 3 parse on the first try.
            for (iSeq = iSplit + 1; iSeq < _seqSplitName.Length - 1; iSeq++)
            {
                try
                {
                    startDateTime = DateTimeFrom2String(_seqSplitName[iSeq],
                                                            _seqSplitName[iSeq + 1]);
                    break;
                }
                catch
                {
                }
            }

            //Le nom de séquence est invalide on quitte !!!.
            if (iSeq == _seqSplitName.Length - 1)
            {
                // iSeq equals Length - 1 only when no pair parsed and the loop ran to its end.
                throw new System.Exception("Can't get dateTime for '" + _sequenceName + "'");
            }

            // The inc type follows the time part.
            int incTypePos = iSeq + 2;

            //Première recherche.
            incType = Aid.IncType.GetIncTypeFromRecordingIncString(_seqSplitName[incTypePos]);

            //Le format peut être vide mais s'il n'est pas vide.
            if ((incType != Aid.IncType.SYNC()) && (_seqSplitName.Length > incTypePos + 1))
            {
                // For a non-SYNC type with further parts, all remaining parts are rejoined with
                // '_' and parsed again, so a type written as "X_Y" is read whole.
                string strType = _seqSplitName[incTypePos];
                for (int iSearch = incTypePos + 1; iSearch < _seqSplitName.Length; iSearch++)
                {
                    strType = strType + "_" + _seqSplitName[iSearch];
                }
                incType = Aid.IncType.GetIncTypeFromRecordingIncString(strType);
            }


            
            // Parts 1 through iSeq - 1 are rejoined with '_'. For "C1_PC_A_<date>_<time>_T" the
            // computer name is "PC_A".
            computerName = _seqSplitName[iComputerMin];
            iComputerMin++;

            for (; iComputerMin < iSeq; iComputerMin++)
            {
                computerName += "_" + _seqSplitName[iComputerMin];
            }
            shortSequenceName = _seqSplitName[0] + "_" +
                computerName + "_" +
                _seqSplitName[iSeq] + "_" +
                _seqSplitName[iSeq + 1];


            shortSequenceNameWithoutComputerName = _seqSplitName[0] + "_XXXX" + "_" +
                _seqSplitName[iSeq] + "_" +
                _seqSplitName[iSeq + 1];

            //Si une synchro on sauvgarde l'paire (masterCamera,dt).
            if (incType == Aid.IncType.SYNC())
            {
                // For SYNC, the part after the inc type (iSeq + 3) is stored. A SYNC name with no
                // such part throws IndexOutOfRangeException here.
                shortMasterCameraName = _seqSplitName[iSeq+3];
                // Uses the date and time of this name itself.
                shortMasterDateTime = _seqSplitName[iSeq] + "_" + _seqSplitName[iSeq + 1];
            }
            else
            {
                shortMasterCameraName = null;
                shortMasterDateTime = null;
            }


            // C158_RALVERO_24072018_144210_M.mkv

        }    
        /// <summary>
        /// Rebuilds the name from the parsed fields in the same layout as BuildSequenceName, always
        /// ending in ".seq", so parsing an ".mkv" name and calling this gives a ".seq" name.
        /// </summary>
        public string ToStrSequenceName()
        {
            string strIncType = "";
            if (incType != null)
            {
                strIncType = incType.ToString();
            }
            return "C" + cameraId.ToString() + "_" +
                   computerName + "_" +
                   startDateTime.Day.ToString("00") +
                   startDateTime.Month.ToString("00") +
                   startDateTime.Year.ToString("0000") + "_" +
                   startDateTime.Hour.ToString("00") +
                   startDateTime.Minute.ToString("00") +
                   startDateTime.Second.ToString("00") + "_" +
                   strIncType + ".seq";
        }

        /// <summary>
        /// The date and time use the current culture's short date and long time formats.
        /// </summary>
        public string ToIncDtString()
        {
            return incType.ToLanguageString()
                + " - " + startDateTime.ToShortDateString() + " " + startDateTime.ToLongTimeString();
        }

        /// <summary>
        /// Checks only the leading 'C' and that the text between it and the first '_' is an
        /// integer. "C12_x" and "C12" are valid; "C_x" is not, because the empty string fails
        /// Int32.Parse. A null input throws from StartsWith, outside the try.
        /// </summary>
        public static Boolean IsValid(string sequenceName)
        {

            if (sequenceName.StartsWith("C") == false)
            {
                return false;
            }
            try
            {
                int out_result = Int32.Parse(sequenceName.Split(new char[] { '_' })[0].Substring(1));
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Replaces the camera id and computer name part with the given id and "RALVERO"; returns
        /// null when there is no '_'. Null input throws inside the try and gives null.
        /// </summary>
        static public string CorrectNameFromCameraId(string sequenceName, int cameraId)
        {
            try
            {
                // Only part 0 is replaced, so the computer name part is kept: "C3_PC_x" with
                // cameraId 9 gives "C9", then the fixed literal, then "_PC_x".
                string[] strArray = sequenceName.Split(new char[] {'_'});

                string strSeqWithoutComputerName = "C"+cameraId+"_RALVERO";

                if (strArray.Length <= 1) return null;

                for (int i = 1; i < strArray.Length; i++)
                {
                    strSeqWithoutComputerName = strSeqWithoutComputerName + "_" + strArray[i];
                }
                return strSeqWithoutComputerName;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Gives the same text as ToIncDtString, prefixed with the camera id and " - ".
        /// </summary>
        public override string ToString()
        {
            return this.cameraId + " - " + incType.ToLanguageString()
                + " - " + startDateTime.ToShortDateString() + " " + startDateTime.ToLongTimeString(); ;
        }

    }
}
