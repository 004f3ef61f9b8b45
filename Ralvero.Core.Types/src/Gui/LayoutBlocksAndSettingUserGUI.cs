/*
 * Holds layout helper types and the current user's GUI settings, which live in an XmlDocument as
 * attributes of a UserParams node. The Align helpers turn stored text back into alignment enums,
 * falling back to LEFT or TOP. SettingUserGUI fills its public fields either from a string passed
 * to its constructor or from a file via LoadFromFile. ToXmlString rebuilds the document from those
 * fields, and ToFile relies on that rebuild before saving. Missing or unreadable attributes mostly
 * leave the fields at their current values, though a few fall back to fixed defaults.
 */
using System;
using System.Xml;

using Ralvero.Core.Syst;

namespace Ralvero.Core.Types.Gui
{
    public class Align
    {
        public enum HorzAlignement { LEFT, MIDDLE, RIGHT }
        public enum VertAlignement { TOP, MIDDLE, BOTTOM }

        /// <summary>
        /// The match is case-sensitive against the enum member names. For example, "RIGHT" gives
        /// RIGHT, while "right", null or any unknown text gives LEFT.
        /// </summary>
        public static HorzAlignement HorzAlignementFromString(string strHorzAlignement)
        {
            if (strHorzAlignement == null)
                return Align.HorzAlignement.LEFT;

            // Stepping with e++ walks the underlying integer values, so this works because LEFT,
            // MIDDLE and RIGHT are contiguous with LEFT lowest and RIGHT highest.
            for (Align.HorzAlignement e = Align.HorzAlignement.LEFT; e <= Align.HorzAlignement.RIGHT; e++)
            {
                if (strHorzAlignement == e.ToString())
                    return e;
            }
            return Align.HorzAlignement.LEFT;
        }
        /// <summary>
        /// Same lookup for the vertical enum: a case-sensitive name match, with null or no match
        /// giving TOP.
        /// </summary>
        public static VertAlignement VertAlignementFromString(string strVertAlignement)
        {
            if (strVertAlignement == null)
                return Align.VertAlignement.TOP;

            for (Align.VertAlignement e = Align.VertAlignement.TOP; e <= Align.VertAlignement.BOTTOM; e++)
            {
                if (strVertAlignement == e.ToString())
                    return e;
            }
            return Align.VertAlignement.TOP;
        }
    }

    public class ColumnWidth
    {
        public string Name { get; set; }
        public int Width { get; set; }

        public ColumnWidth()
        {
        }

        public ColumnWidth(string name, int width)
        {
            Name = name;
            Width = width;
        }
    }

    /// <summary>
    /// Contient les path, les nom et les groupes des dossiers qui sont affiché en mode DEMO
    /// </summary>
    public class DemoBlock
    {
        public string Name;
        public string SequencePath;

        public DemoBlock(string name, string sequencePath)
        {
            Name = name;
            this.SequencePath = sequencePath;
        }
    }

    /// <summary>
    /// Contient le nom du block visuel où il faut deployer le stream, le nom du panel dans le block visuel, et l'id du stream 
    /// </summary>
    public class StreamBlock
    {
        public string Block = "";
        public string Panel = "";
        public int CameraId = -1;

        public StreamBlock(string block, string panel, int cameraId)
        {
            Block = block;
            Panel = panel;
            CameraId = cameraId;
        }
    }

    /// <summary>
    /// Classe stockant les parametres GUI de l'utilisateur en cours
    /// Ces parametres doivent etre sauvegarde pour chaque utilisateur
    /// </summary>
    public class SettingUserGUI
    {
        // Path XML
        private const string CFG_NODE_USERPARAMS = "UserParams";
        /// <summary>
        /// These are attribute names on the UserParams node, and reading and writing must use the
        /// same names. String2 is the only one written and read through the crypted helpers.
        /// </summary>
        private const string CFG_ATTR_SPLITTERPOS = "AttrSplitterPosition";
        private const string CFG_ATTR_COLSWIDTH = "AttrColsWith";
        private const string CFG_ATTR_BOUNDS = "AttrBounds";
        private const string CFG_ATTR_LEVELDEBUG = "attrLevelDebug";
        private const string CFG_ATTR_NOSTRECH = "attrNoStretch";
        private const string CFG_ATTR_DISPLAYFREQ = "attrDisplayFreq";
        private const string CFG_ATTR_SAVETOFILE = "attrSaveToFile";
        private const string CFG_ATTR_DISPLAYONLYINCTIMESTAMP = "attrDisplayOnlyIncTimeStamp";
        private const string CFG_ATTR_PROPORIGINAL = "attrPropOriginal";
        private const string CFG_ATTR_OSD = "attrOsd";
        private const string CFG_ATTR_TOOLBAR = "attrToolBar";
        private const string CFG_ATTR_STRING1 = "AttrString1";
        private const string CFG_ATTR_STRING2 = "AttrString2";

        // Sauvegarde de l'XML en cours
        private XmlDocument _xmlDoc;

        public string CfgName;								// name of the configuration file (xxx.cfg)
        /// <summary>
        /// The 650 initializer applies only until a document is loaded. A loaded UserParams node
        /// without this attribute sets 400 instead.
        /// </summary>
        public int SplitterPos = 650;						// splitter position
        public string ColumnsWithList;						// colones taille

        // Current frame window size and position (restored at startup)
        private string _Bounds
        {
            // Expects "left,top,width,height", e.g. "10,20,800,600". Any other count of parts,
            // including the single part from an empty string, zeroes all four. A non-numeric part
            // throws from int.Parse.
            set
            {
                string[] data = value.Split(',');
                if (data.Length == 4)
                {
                    left = int.Parse(data[0]);
                    top = int.Parse(data[1]);
                    width = int.Parse(data[2]);
                    height = int.Parse(data[3]);
                }
                else
                {
                    left = 0;
                    top = 0;
                    width = 0;
                    height = 0;
                }
            }
        }
        public int left;
        public int top;
        public int width;
        public int height;

        // Debug mode
        public int LevelDebug;
        public bool NoStretch;
        public bool DisplayFreq;
        public bool SaveToFile;
        // si vrai n'affiche en mode trace que les logs dont le Timestamp est positif
        public bool DisplayOnlyIncTimeStamp;
        // affiche les logs dans les langues originales dans lesquelles ils ont ete 
        public bool PropOriginal = true;     // ecrits
        public bool Osd = true;              // on screen
        public bool ToolBar = true;			// ToolBar visible
        // Dernier utilisateur connecté
        public string String1;
        public string String2;	// PWD
        public bool IsLoadedFromFile;

        #region Constructeurs
        /// <summary>
        /// Only this constructor sets LevelDebug to CT_LevelDbg's default. The string constructor
        /// leaves it at 0 unless the loaded XML supplies it.
        /// </summary>
        public SettingUserGUI()
        {
            _xmlDoc = new XmlDocument();
            LevelDebug = CT_LevelDbg.GetDefaultValue();
        }

        /// <summary>
        /// Null or empty input keeps the field initializers. Malformed XML throws from
        /// XmlDocument.LoadXml out of this constructor.
        /// </summary>
        public SettingUserGUI(string xmlSettingString)
        {
            _xmlDoc = new XmlDocument();
            if (xmlSettingString == null)
                return;

            if (xmlSettingString == "")
                return;

            LoadFromXmlString(xmlSettingString);
        }

        #endregion

        #region Public

        /// <summary>
        /// Any load or parse error is swallowed, so fields read before the error keep their new
        /// values and the rest keep their old ones. IsLoadedFromFile becomes true even when loading
        /// failed.
        /// </summary>
        public void LoadFromFile(string fileName)
        {
            try
            {
                _xmlDoc = new XmlDocument();
                _xmlDoc.Load(fileName);
                LoadFromXmlDoc();
            }
            catch
            {
            }

            IsLoadedFromFile = true;
        }

        public void ToFile(string xmlFilename)
        {
            // ToXmlString is called for its side effect of rebuilding _xmlDoc from the current
            // fields. Without it, Save would write whatever document was last loaded.
            ToXmlString();
            _xmlDoc.Save(xmlFilename);
        }

        #endregion

        #region Private

        /// <summary>
        /// Charge les paramètres depuis l'XHML
        /// </summary>
        /// <param name="XmlString"></param>
        private void LoadFromXmlString(string XmlString)
        {
            // ColumnsWithList is cleared first, so it stays "" if the document has no UserParams
            // node.
            this.ColumnsWithList = "";
            if (this._xmlDoc == null)
                this._xmlDoc = new XmlDocument();

            _xmlDoc.LoadXml(XmlString);
            LoadFromXmlDoc();
        }

        private void LoadFromXmlDoc()
        {
            // Node:settings
            XmlNode userParamsNode = xml.XML_NODE_FindFromRoot(_xmlDoc, CFG_NODE_USERPARAMS);
            // Without a UserParams node nothing is read, and every field except ColumnsWithList
            // keeps its value.
            if (userParamsNode != null)
            {
                SplitterPos = GetIntSetting(userParamsNode, CFG_ATTR_SPLITTERPOS, 400);
                this.ColumnsWithList = GetStringSetting(userParamsNode, CFG_ATTR_COLSWIDTH, "");
                _Bounds = GetStringSetting(userParamsNode, CFG_ATTR_BOUNDS, "0,0,0,0");
                LevelDebug = GetIntSetting(userParamsNode, CFG_ATTR_LEVELDEBUG, CT_LevelDbg.GetDefaultValue());
                // A missing attribute reaches bool.Parse as "" rather than as the default
                // argument, so it throws and the field keeps its current value. For example,
                // PropOriginal stays true even though "False" is passed as its default.
                try
                {
                    NoStretch = bool.Parse(GetStringSetting(userParamsNode, CFG_ATTR_NOSTRECH, false.ToString()));
                }
                catch { }
                try
                {
                    DisplayFreq = bool.Parse(GetStringSetting(userParamsNode, CFG_ATTR_DISPLAYFREQ, false.ToString()));
                }
                catch { }
                try
                {
                    SaveToFile = bool.Parse(GetStringSetting(userParamsNode, CFG_ATTR_SAVETOFILE, false.ToString()));
                }
                catch { }
                try
                {
                    Osd = bool.Parse(GetStringSetting(userParamsNode, CFG_ATTR_OSD, true.ToString()));
                }
                catch { }
                try
                {
                    ToolBar = bool.Parse(GetStringSetting(userParamsNode, CFG_ATTR_TOOLBAR, true.ToString()));
                }
                catch { }
                try
                {
                    DisplayOnlyIncTimeStamp = bool.Parse(GetStringSetting(userParamsNode, CFG_ATTR_DISPLAYONLYINCTIMESTAMP, false.ToString()));
                }
                catch { }
                try
                {
                    PropOriginal = bool.Parse(GetStringSetting(userParamsNode, CFG_ATTR_PROPORIGINAL, false.ToString()));
                }
                catch { }

                String1 = GetStringSetting(userParamsNode, CFG_ATTR_STRING1, "");
                // The crypted read may give null, which is stored as "" so String2 is never null
                // after a load.
                String2 = xml.XML_ATTR_GetCrypted(userParamsNode, CFG_ATTR_STRING2) ?? "";
            }
        }

        /// <summary>
        /// A missing attribute comes back from GetStringSetting as "", int.Parse fails, and
        /// defaultVal is returned. The same happens for non-numeric text.
        /// </summary>
        private int GetIntSetting(XmlNode settingNodes, string attrName, int defaultVal)
        {
            int ret = defaultVal;

            try
            {
                string str = GetStringSetting(settingNodes, attrName, defaultVal.ToString());
                ret = int.Parse(str);
            }
            catch
            {
                ret = defaultVal;
            }

            return ret;
        }

        private string GetStringSetting(XmlNode settingNodes, string attrName, string defaultVal)
        {
            String setting = "";
            try
            {
                // defaultVal is used only when this call throws. An absent attribute gives "", so
                // callers see "" rather than their default.
                setting = xml.XML_ATTR_Get(settingNodes, attrName);
                // si setting null, c'est juste que non defini dans le fichier XML
                if (setting == null)
                    setting = "";
            }
            catch
            {
                setting = defaultVal;
            }

            return setting;
        }

        private void AddAttrToXml(string AttrName, string AttrVal)
        {
            XmlAttribute xmlAttrName = xml.XML_ATTR_Create(_xmlDoc, AttrName, AttrVal);
            xml.AddAtributeToDocument(_xmlDoc, xmlAttrName);
        }

        /// <summary>
        /// Converti les settings en XML
        /// </summary>
        /// <returns></returns>
        public string ToXmlString()
        {
            // Replaces the whole document with an empty UserParams root, discarding any content
            // loaded earlier, before the current fields are added as attributes.
            _xmlDoc.LoadXml("<UserParams></UserParams>");

            AddAttrToXml(CFG_ATTR_SPLITTERPOS, SplitterPos.ToString());
            AddAttrToXml(CFG_ATTR_COLSWIDTH, ColumnsWithList);

            // Uses the same comma-separated order that the _Bounds setter parses, e.g. left 10,
            // top 20, width 800 and height 600 give "10,20,800,600".
            string strBounds = left.ToString() + "," +
                               top.ToString() + "," +
                               width.ToString() + "," +
                               height.ToString();
            AddAttrToXml(CFG_ATTR_BOUNDS, strBounds);

            AddAttrToXml(CFG_ATTR_LEVELDEBUG, LevelDebug.ToString());
            AddAttrToXml(CFG_ATTR_NOSTRECH, NoStretch.ToString());
            AddAttrToXml(CFG_ATTR_DISPLAYFREQ, DisplayFreq.ToString());
            AddAttrToXml(CFG_ATTR_SAVETOFILE, SaveToFile.ToString());
            AddAttrToXml(CFG_ATTR_OSD, Osd.ToString());
            AddAttrToXml(CFG_ATTR_TOOLBAR, ToolBar.ToString());
            AddAttrToXml(CFG_ATTR_DISPLAYONLYINCTIMESTAMP, DisplayOnlyIncTimeStamp.ToString());
            AddAttrToXml(CFG_ATTR_PROPORIGINAL, this.PropOriginal.ToString());
            AddAttrToXml(CFG_ATTR_STRING1, String1);
            // String2 is written with the crypted counterpart of XML_ATTR_GetCrypted so that
            // LoadFromXmlDoc can read it back.
            xml.AddAtributeToDocument(_xmlDoc, xml.XML_ATTR_CreateCrypted(_xmlDoc, CFG_ATTR_STRING2, String2));

            return _xmlDoc.InnerXml;
        }

        #endregion
    }
}
