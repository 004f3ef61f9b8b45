/*
 * Loads and saves licence-plate black and white lists as two-column CSV files and as XML text, and
 * checks whether a plate is on a list. LprPlate holds one plate/nationality pair and owns the CSV
 * code: FromCsvFile reads the file through ReadFileLines, then FromCsvStringTab checks the header
 * and the size limit and builds the plates. LprBlackList and LprWhiteList wrap a BindingList of
 * plates; their CSV readers pass a fixed isBlackListFile flag, and their XML text may be
 * compressed. ComputeCheckSum gives a 16-bit CRC of a CSV file's text. Equality everywhere is
 * decided by comparing serialized XML or plate by plate, not by reference.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using Ralvero.Core.Syst;

namespace Ralvero.Core.Types.Settings.LprBWL
{
    public class LprPlate
    {
        private readonly char[] Separators = { ',', ';' };

        #region Data Limitation
        /// <summary>
        /// Both limits are checked against the count of non-blank data lines before any plate is
        /// built, so a file over its limit produces no list at all.
        /// </summary>
        private const int MaxBlackListSize = 100000;
        private const int MaxWhiteListSize = 800000;
        /// <summary>
        /// Header cells must match these literals exactly, case included. Only the first column
        /// differs between black and white list files, and ToCsvFile writes the same text back.
        /// </summary>
        private const string CsvColumn_BL_PlateNumber = "BlackList_PlateNumber";
        private const string CsvColumn_WL_PlateNumber = "WhiteList_PlateNumber";
        private const string CsvColumn_Country = "Country";
        private const char SeparatorComma = ',';
        private const char SeparatorSemiColumn = ';';

        #region INotifyPropertyChanged Members
        /// <summary>
        /// Raised by the Plate and Nationality setters on every assignment, even when the new value
        /// equals the old one.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(String name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion INotifyPropertyChanged
        #endregion

        #region LprPlate
        public const string PROP_Plate = "Plate";
        [XmlIgnore]
        private string _plate = "";
        /// <summary>
        /// Stored as given, with no trimming or validation; CSV parsing assigns the raw split cell
        /// here.
        /// </summary>
        public string Plate
        {
            get { return _plate; }
            set
            {
                _plate = value;
                NotifyPropertyChanged(PROP_Plate);
            }
        }

        public const string PROP_Nationality = "Nationality";
        [XmlIgnore]
        private string _nationality = "";
        public string Nationality
        {
            get { return _nationality; }
            set
            {
                _nationality = value;
                NotifyPropertyChanged(PROP_Nationality);
            }
        }

        public LprPlate()
        {
        }

        public LprPlate( string plate, string nationality)
        {
            Plate = plate;
            Nationality = nationality;
        }

        /// <summary>
        /// XmlSerializer writes only the public read/write properties, so the result depends only
        /// on Plate and Nationality; the equality members below compare these strings.
        /// </summary>
        public string ToXmlString()
        {
            StringWriter stringWriter = new StringWriter();
            XmlSerializer xmlSerializer = new XmlSerializer(GetType());
            xmlSerializer.Serialize(stringWriter, this);
            return stringWriter.ToString();
        }

        /// <summary>
        /// Two nulls are equal and one null never equals a plate. Otherwise two plates are equal
        /// when both Plate and Nationality match exactly, case-sensitively, because their XML text
        /// is identical.
        /// </summary>
        public static bool operator ==(LprPlate a, LprPlate b)
        {
            if ((object)a != null && (object)b == null)
            {
                return false;
            }
            if ((object)a == null && (object)b != null)
            {
                return false;
            }
            if ((object)a == null && (object)b == null)
            {
                return true;
            }

            return a.ToXmlString() == b.ToXmlString();
        }

        public static bool operator !=(LprPlate a, LprPlate b)
        {
            if ((object)a != null && (object)b == null)
            {
                return true;
            }
            if ((object)a == null && (object)b != null)
            {
                return true;
            }
            if ((object)a == null && (object)b == null)
            {
                return false;
            }

            return a.ToXmlString() != b.ToXmlString();
        }

        /// <summary>
        /// A null obj makes GetType throw and a non-LprPlate makes the cast throw; both are caught,
        /// so the result is false rather than an exception.
        /// </summary>
        public override bool Equals(object obj)
        {
            try
            {
                if (obj.GetType() == DBNull.Value.GetType())
                {
                    return false;
                }

                return this.ToXmlString() == ((LprPlate)obj).ToXmlString();
            }
            catch
            {
                return false;
            }
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// read csv file platenumber;nationality
        /// 
        /// header :
        /// BlackList_PlateNumber,Country - for black list
        /// WhiteList_PlateNumber,Country - for white list
        /// 
        /// format : comma ',' or semi column ';'
        /// </summary>
        /// <param name="csvFileName">the file</param>
        /// <param name="isBlackListFile">black list or white list</param>
        /// <param name="dataError">well format but wrong values</param>
        /// <returns>as read</returns>
        public static BindingList<LprPlate> FromCsvFile(string csvFileName, bool isBlackListFile, ref Exception dataError)
        {
            // ReadFileLines has no catch, so a missing or locked file throws here. Only bad
            // content is reported through FromCsvStringTab's exceptions or dataError.
            var lines = ReadFileLines(csvFileName);
            GC.Collect();
            return FromCsvStringTab(lines, isBlackListFile, ref dataError);
        }

        /// <summary>
        /// read csv string tab ( by line and try to detec comma or semicolumn as separator
        /// )
        /// </summary>
        /// <param name="lines"></param>
        /// <param name="isBlackListFile"></param>
        /// <param name="dataError"></param>
        /// <returns></returns>
        public static BindingList<LprPlate> FromCsvStringTab(string[] lines, bool isBlackListFile, ref Exception dataError)
        {
            try
            {
                BindingList<LprPlate> results = new BindingList<LprPlate>();

                // Hard format errors (no header, wrong header, too many lines) throw. Bad data
                // lines are only recorded in dataError, and parsing continues past them.
                if (lines.Length == 0) { throw new Exception("no header"); }

                if (String.IsNullOrWhiteSpace(lines[0])) { throw new Exception("no header line or empty header line"); }

                char[] sep = { SeparatorComma, SeparatorSemiColumn };
                // Either separator splits the header, so "BlackList_PlateNumber;Country" and
                // "BlackList_PlateNumber,Country" both pass.
                var hcolumns = lines[0].Split(sep);

                // Exactly two cells are required; a header such as "A,B,C" or one with a trailing
                // separator is rejected.
                if (hcolumns.Length != 2) { throw new Exception("bad header line [" + lines[0] + "]"); }

                // first field
                if (isBlackListFile)
                {
                    if (hcolumns[0] != CsvColumn_BL_PlateNumber)
                    {
                        throw new Exception("bad header column [" + hcolumns[0] + "]");
                    }
                }
                else
                {
                    if (hcolumns[0] != CsvColumn_WL_PlateNumber)
                    {
                        throw new Exception("bad header column [" + hcolumns[0] + "]");
                    }
                }

                // second field must be always country
                if (hcolumns[1] != CsvColumn_Country) { throw new Exception("bad header column [" + hcolumns[1] + "]"); }

                // 2017.05 compte le nb de lignes
                int blackOrWhiteListSize = 0;
                // on compte les données pour ne pas dépasser le max
                for (int d = 1; d < lines.Length; d++)
                {
                    if (!String.IsNullOrWhiteSpace(lines[d]))
                    {
                        blackOrWhiteListSize++;
                    }
                }
                // The count includes malformed lines that are later skipped. A black list with
                // 100001 non-blank data lines therefore throws, even if some of them would not
                // parse.
                if (isBlackListFile && blackOrWhiteListSize > LprPlate.MaxBlackListSize)
                {
                    throw new Exception("blacklist size (" + blackOrWhiteListSize + ") exceeds maximum size (" + MaxBlackListSize + ")");
                }
                if (!isBlackListFile && blackOrWhiteListSize > LprPlate.MaxWhiteListSize)
                {
                    throw new Exception("whitelist size (" + blackOrWhiteListSize + ") exceeds maximum size (" + MaxWhiteListSize + ")");
                }

                // then all other lines
                for (int l = 1; l < lines.Length; l++)
                {
                    if (!String.IsNullOrWhiteSpace(lines[l]))
                    {
                        // Cells are not trimmed. "AB123CD;F" gives Plate "AB123CD" and Nationality
                        // "F", while "AB123CD, F" gives Nationality " F".
                        var dcolumns = lines[l].Split(sep);
                        if (dcolumns.Length == 2)
                        {
                            LprPlate p = new LprPlate();
                            p.Plate = dcolumns[0];
                            p.Nationality = dcolumns[1];
                            results.Add(p);
                        }
                        else
                        {
                            // Only the first problem is kept. If the caller passes in a non-null
                            // dataError it is left unchanged, and later bad lines are skipped
                            // silently.
                            if (dataError == null)
                            {
                                // l is the array index with the header at 0, so the first data
                                // line is reported as #1.
                                dataError = new Exception("data line #" + l + " invalid columns [" + lines[l] + "]");
                            }
                        }
                    }
                    else
                    {
                        // A blank final element is ignored; a file ending with a line break
                        // produces one. A blank line anywhere else is skipped and reported as an
                        // error.
                        if (l != lines.Length - 1)
                        {
                            if (dataError == null)
                            {
                                dataError = new Exception("data line #" + l + " is empty");
                            }
                        }
                    }
                }

                return results;
            }
            catch (Exception x)
            {
                // Rethrows to the caller; no partial list is returned once a header or size error
                // is hit.
                throw x;
            }
        }

        /// <summary>
        /// Lines are split on LF after each CRLF and each bare CR is turned into LF, so CRLF, CR
        /// and LF line ends are all accepted. FileShare.ReadWrite allows reading while another
        /// process holds the file open for writing.
        /// </summary>
        private static string[] ReadFileLines(string csvFileName)
        {
            string[] lines = null;
            using (FileStream fileS = new FileStream(csvFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                using (var sr = new StreamReader(fileS))
                {
                    // When the text ends with a line break, Split leaves an empty last element,
                    // which FromCsvStringTab ignores.
                    lines = sr.ReadToEnd().Replace("\r\n", "\n").Replace('\r', '\n').Split('\n');
                    sr.Dispose();
                }
                fileS.Dispose();
            }
            return lines;
        }

        /// <summary>
        /// Computes a CRC-16 with initial value 0xFFFF and reflected polynomial 0xA001 (the Modbus
        /// form) over the decoded text. It returns 0 if the file cannot be read. An empty file
        /// returns 0xFFFF, because content[0] throws after chksum has been set and the catch
        /// returns that value.
        /// </summary>
        public static uint ComputeCheckSum(string csvFileName)
        {
            uint chksum = 0;
            try
            {
                string content = null;

                using (FileStream fileS = new FileStream(csvFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    using (var sr = new StreamReader(fileS))
                    {
                        content = sr.ReadToEnd();
                        sr.Dispose();
                    }
                    fileS.Dispose();
                }
                
                if (content == null)
                {
                    return chksum;
                }

                chksum = 0xFFFF;

                int pos = 0;
                do
                {
                    // Only the low 8 bits of each UTF-16 character are used. 'é' (U+00E9)
                    // contributes 0xE9, and a character above U+00FF loses its high byte.
                    chksum ^= (byte)content[pos];
                    for (int i = 0; i < 8; i++)
                    {
                        // Example for "A": 0xFFFF ^ 0x41 = 0xFFBE, which is even, so it shifts to
                        // 0x7FDF. That is odd, so the next step gives 0x3FEF ^ 0xA001 = 0x9FEE,
                        // and six more rounds finish the byte.
                        if ((chksum % 2) != 0)
                        {
                            chksum = (chksum >> 1) ^ (0xA001);
                        }
                        else
                        {
                            chksum = chksum >> 1;
                        }
                    }

                    pos++;
                } while (pos < content.Length);

                return chksum;
            }
            catch
            {
                return chksum;
            }
        }

        public static void ToCsvFile(string csvFileName, bool isBlackListFile, BindingList<LprPlate> lprPlates)
        {
            try
            {
                // A null or empty name is rejected before any file is created. Failures below are
                // rethrown with the file name in the message.
                if (csvFileName == null || csvFileName == "")
                {
                    throw new Exception("Empty file name");
                }

                System.IO.FileStream dest = null;
                try
                {
                    // FileMode.Create truncates an existing file, so the previous list is
                    // replaced, not appended to.
                    dest = new FileStream(csvFileName, FileMode.Create);
                }
                catch (Exception fx)
                {
                    throw new Exception("Enable to create file [" + csvFileName + "] : " + fx.Message);
                }

                System.IO.StreamWriter writer = null;
                try
                {
                    writer = new StreamWriter(dest);
                }
                catch (Exception wx)
                {
                    throw new Exception("Enable to create file stream [" + csvFileName + "] : " + wx.Message);
                }

                // These header literals are the same ones FromCsvStringTab requires, so a written
                // file reads back with the same isBlackListFile value.
                if (isBlackListFile)
                {
                    writer.WriteLine("BlackList_PlateNumber,Country");
                }
                else
                {
                    writer.WriteLine("WhiteList_PlateNumber,Country");
                }
                // An empty list writes only the header line. On reading back this gives a count of
                // zero and an empty BindingList.
                foreach (LprPlate plate in lprPlates)
                {
                    // Values are always comma-separated and unquoted. A plate or nationality
                    // containing ',' or ';' would read back as more than two cells and be skipped.
                    writer.WriteLine(plate.Plate + "," + plate.Nationality );
                }

                // Closing the writer flushes the buffered lines to the stream before the file
                // stream is closed.
                writer.Close();
                dest.Close();
            }
            catch (Exception x)
            {
                throw x;
            }
        }
        #endregion
    }

    /// <summary>
    /// XmlSerializer writes the public Plates field as the list's content; FileExtension is a
    /// constant and is not serialized.
    /// </summary>
    [Serializable()]
    public class LprBlackList
    {
        #region File Part
        public const string FileExtension = "blacklist.csv";
        public BindingList<LprPlate> Plates = new BindingList<LprPlate>();
        public LprBlackList()
        {
        }

        /// <summary>
        /// Null or empty input gives an empty list. Non-empty input always goes through
        /// Compression.Decompress_String first, and any exception from it or from deserialization
        /// also yields an empty list.
        /// </summary>
        public static LprBlackList FromXmlStr(string xmlSettings)
        {
            try
            {
                if (xmlSettings == null || xmlSettings == "")
                {
                    return new LprBlackList();
                }
                string str = Compression.Decompress_String(xmlSettings);
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(LprBlackList));
                StringReader stringReader = new StringReader(str);
                return (LprBlackList)xmlSerializer.Deserialize(stringReader);
            }
            catch
            {
                return new LprBlackList();
            }
        }

        /// <summary>
        /// Fixes isBlackListFile to true, so the header must start with BlackList_PlateNumber and
        /// the 100000-line limit applies.
        /// </summary>
        public static LprBlackList FromCsvFile(string csvFileName, ref Exception dataError)
        {
            BindingList<LprPlate> results = LprPlate.FromCsvFile(csvFileName, true, ref dataError);
            GC.Collect();
            LprBlackList bl = new LprBlackList();
            bl.Plates = results;
            return bl;
        }

        public static LprBlackList FromCsvStringTab(string[] csvLines, ref Exception dataError)
        {
            BindingList<LprPlate> results = LprPlate.FromCsvStringTab(csvLines, true, ref dataError);
            GC.Collect();
            LprBlackList bl = new LprBlackList();
            bl.Plates = results;
            return bl;
        }

        /// <summary>
        /// Linear scan with exact, case-sensitive matching. With plate "AB123" stored as "F",
        /// Contains("AB123", null) and Contains("AB123", "F") are true, but Contains("AB123", "D")
        /// is false.
        /// </summary>
        public bool Contains(string plateValue, string nationality)
        {
            foreach (LprPlate plate in Plates)
            {
                if (plate.Plate == plateValue)
                {
                    if ( nationality == null || nationality == plate.Nationality)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public void ToCsvFile(string csvFileName)
        {
            LprPlate.ToCsvFile(csvFileName, true, this.Plates);
        }

        /// <summary>
        /// Compression applies only above 100 plates. A list of exactly 100 plates comes back as
        /// plain XML even when compress is true.
        /// </summary>
        public string ToXmlString(bool compress)
        {
            StringWriter stringWriter = new StringWriter();
            XmlSerializer xmlSerializer = new XmlSerializer(GetType());
            xmlSerializer.Serialize(stringWriter, this);

            // 2009.12 : Empiric Contraints : too small to compress or normal xml header is bigger!
            if (compress && Plates.Count > 100)
            {
                return Compression.Compress_String(stringWriter.ToString());
            }

            return stringWriter.ToString();
        }

        /// <summary>
        /// StreamWriter(fileName) creates or overwrites the file; any failure, including
        /// serialization, returns false instead of throwing.
        /// </summary>
        public bool ToXmlFile(string fileName)
        {
            try
            {
                TextWriter textWriter = new StreamWriter(fileName);
                XmlSerializer xmlSerializer = new XmlSerializer(GetType());
                xmlSerializer.Serialize(textWriter, this);
                textWriter.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region Operators Part
        /// <summary>
        /// Compares uncompressed XML, so two lists with the same plates in a different order are
        /// not equal.
        /// </summary>
        public static bool operator ==(LprBlackList a, LprBlackList b)
        {
            if ((object)a != null && (object)b == null)
            {
                return false;
            }
            if ((object)a == null && (object)b != null)
            {
                return false;
            }
            if ((object)a == null && (object)b == null)
            {
                return true;
            }

            return a.ToXmlString(false) == b.ToXmlString(false);
        }

        public static bool operator !=(LprBlackList a, LprBlackList b)
        {
            if ((object)a != null && (object)b == null)
            {
                return true;
            }
            if ((object)a == null && (object)b != null)
            {
                return true;
            }
            if ((object)a == null && (object)b == null)
            {
                return false;
            }

            return a.ToXmlString(false) != b.ToXmlString(false);
        }

        /// <summary>
        /// A null obj or a non-LprBlackList throws inside the try and returns false.
        /// </summary>
        public override bool Equals(object obj)
        {
            try
            {
                if (obj.GetType() == DBNull.Value.GetType())
                {
                    return false;
                }

                return this.ToXmlString(false) == ((LprBlackList)obj).ToXmlString(false);
            }
            catch
            {
                return false;
            }
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion

        /// <summary>
        /// Methode appelée lors de la fermeture de l'API Ralvero
        /// </summary>
        public void Dispose()
        {
            Plates.Clear();
        }
    }

    /// <summary>
    /// Same file, XML and lookup behaviour as LprBlackList, except that CSV reading uses the
    /// WhiteList_PlateNumber header and the 800000-line limit, and equality is plate by plate.
    /// </summary>
    [Serializable()]
    public class LprWhiteList
    {
        #region XML Files Part
        public const string FileExtension = "whitelist.csv";

        public BindingList<LprPlate> Plates = new BindingList<LprPlate>();

        public LprWhiteList()
        {
        }

        /// <summary>
        /// Same contract as LprBlackList.FromXmlStr: empty or unreadable input gives an empty white
        /// list.
        /// </summary>
        public static LprWhiteList FromXmlStr(string xmlSettings)
        {
            try
            {
                if (xmlSettings == null || xmlSettings == "")
                {
                    return new LprWhiteList();
                }
                string str = Compression.Decompress_String(xmlSettings);
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(LprWhiteList));
                StringReader stringReader = new StringReader(str);
                return (LprWhiteList)xmlSerializer.Deserialize(stringReader);
            }
            catch
            {
                return new LprWhiteList();
            }
        }

        /// <summary>
        /// Fixes isBlackListFile to false, so the header must start with WhiteList_PlateNumber.
        /// </summary>
        public static LprWhiteList FromCsvFile(string csvFileName, ref Exception dataError)
        {
            BindingList<LprPlate> results = LprPlate.FromCsvFile(csvFileName, false, ref dataError);
            GC.Collect();
            LprWhiteList wl = new LprWhiteList();
            wl.Plates = results;
            return wl;
        }

        public static LprWhiteList FromCsvStringTab(string[] csvLines, ref Exception dataError)
        {
            BindingList<LprPlate> results = LprPlate.FromCsvStringTab(csvLines, false, ref dataError);
            GC.Collect();
            LprWhiteList wl = new LprWhiteList();
            wl.Plates = results;
            return wl;

        }

        /// <summary>
        /// Null nationality matches a plate of any nationality; otherwise both strings must match
        /// exactly.
        /// </summary>
        public bool Contains(string plateValue, string nationality)
        {
            foreach (LprPlate plate in Plates)
            {
                if (plate.Plate == plateValue)
                {
                    if (nationality == null || nationality == plate.Nationality)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public void ToCsvFile(string csvFileName)
        {
            LprPlate.ToCsvFile(csvFileName, false, Plates);
        }

        /// <summary>
        /// The threshold matches the black list: compress only when there are more than 100 plates.
        /// </summary>
        public string ToXmlString(bool compress)
        {
            StringWriter stringWriter = new StringWriter();
            XmlSerializer xmlSerializer = new XmlSerializer(GetType());
            xmlSerializer.Serialize(stringWriter, this);

            // 2009.12 : Empiric Contraints : too small to compress or normal xml header is bigger!
            if (compress && Plates.Count > 100)
            {
                return Compression.Compress_String(stringWriter.ToString());
            }

            return stringWriter.ToString();
        }

        public bool ToXmlFile(string fileName)
        {
            try
            {
                TextWriter textWriter = new StreamWriter(fileName);
                XmlSerializer xmlSerializer = new XmlSerializer(GetType());
                xmlSerializer.Serialize(textWriter, this);
                textWriter.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region Operators Part
        /// <summary>
        /// Null handling is the same as for LprBlackList; two non-null lists go to MyEquals.
        /// </summary>
        public static bool operator ==(LprWhiteList a, LprWhiteList b)
        {
            if ((object)a != null && (object)b == null)
            {
                return false;
            }
            if ((object)a == null && (object)b != null)
            {
                return false;
            }
            if ((object)a == null && (object)b == null)
            {
                return true;
            }

            return a.MyEquals(b);
        }

        public static bool operator !=(LprWhiteList a, LprWhiteList b)
        {
            if ((object)a != null && (object)b == null)
            {
                return true;
            }
            if ((object)a == null && (object)b != null)
            {
                return true;
            }
            if ((object)a == null && (object)b == null)
            {
                return false;
            }

            return !a.MyEquals(b);
        }

        public override bool Equals(object obj)
        {
            try
            {
                if (obj.GetType() == DBNull.Value.GetType())
                {
                    return false;
                }

                return MyEquals(obj);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Lists are equal only with the same count and, index by index, plates whose Plate and
        /// Nationality match. [A, B] and [B, A] are therefore not equal. Any other type fails the
        /// cast and returns false.
        /// </summary>
        private bool MyEquals(object obj)
        {
            try
            {
                if (obj.GetType() == DBNull.Value.GetType())
                {
                    return false;
                }

                LprWhiteList other = (LprWhiteList)obj;
                if (Plates.Count != other.Plates.Count)
                {
                    return false;
                }
                for ( int i = 0; i < Plates.Count; i ++)
                {
                    if (Plates[i] != other.Plates[i])
                    {
                        return false;
                    }
                }
                return true;

            }
            catch
            {
                return false;
            }

        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion

        /// <summary>
        /// Methode appelée lors de la fermeture de l'API Ralvero
        /// </summary>
        public void Dispose()
        {
            Plates.Clear();
        }
    }
}
