/*
 * Holds a camera's presets and auxiliary commands and converts both to and from one XML document
 * rooted at PtzPresets. The string constructor walks that node's children, building a PtzPreset
 * from each PtzPreset element and an AuxiliaryCommand from each AuxiliaryCommands element.
 * ToXmlDoc writes them back under the same element names, presets first. Presets are addressed by
 * integer id, and new ids are allocated above the highest existing one. Equality and copying work
 * item by item through the nested types' own operators and GetCopy methods. PtzPresetName and
 * PtzListPresetName carry a preset's id and name together with an active flag and a position
 * state.
 */
using Ralvero.Core.Syst;
using Ralvero.Core.Types.Settings.PtzControl;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml;

namespace Ralvero.Core.Types.Settings.PtzControl
{
    #region PtzPresets
    public class PtzPresets
    {
        private const string CFG_NODE_PTZPRESETS = "PtzPresets";

        /// <summary>
        /// This list is set only by its initializer and never reassigned by a constructor, unlike
        /// presetList. Both lists are public, and the equality operators expect them to be
        /// non-null.
        /// </summary>
        public List<AuxiliaryCommand> AuxiliaryCommands = new List<AuxiliaryCommand>();
        public List<PtzPreset> presetList = new List<PtzPreset>();

        /// <summary>
        /// A preset has an id, a display name and a free-text parameter string; the id and name
        /// raise PropertyChanged when set through their properties.
        /// </summary>
        public class PtzPreset
        {
            public const string CFG_NODE_PTZPRESET = "PtzPreset";
            private const string CFG_ATTR_PRESETID = "Id";
            private const string CFG_ATTR_PRESETNAME = "Name";
            private const string CFG_ATTR_PRESETPARAM = "Params";

            #region PresetId
            /// <summary>
            /// -1 is kept when no id is read from XML.
            /// </summary>
            private int _presetId = -1;
            public const string PROP_PresetId = "presetId";
            public int presetId
            {
                get
                {
                    return _presetId;
                }
                set
                {
                    _presetId = value;
                    this.NotifyPropertyChanged(PROP_PresetId);
                }
            }
            #endregion

            #region PresetName
            /// <summary>
            /// "?" is the name a preset keeps when none is read.
            /// </summary>
            private string _presetName = "?";
            public const string PROP_PresetName = "presetName";
            public string presetName
            {
                get
                {
                    return _presetName;
                }
                set
                {
                    _presetName = value;
                    this.NotifyPropertyChanged(PROP_PresetName);
                }
            }
            #endregion

            #region PresetParams
            public string presetParams = "";
            #endregion

            #region NotifyPropertyChanged

            public event PropertyChangedEventHandler PropertyChanged;

            private void NotifyPropertyChanged(String name)
            {
                if (PropertyChanged != null)
                {
                    this.PropertyChanged(this, new PropertyChangedEventArgs(name));
                }
            }
            #endregion

            public PtzPreset()
            {
            }
            public PtzPreset(int presetId, string presetName)
            {
                // Use directly the variable to avoid triggering the Notify Event Chain
                this._presetId = presetId;
                this._presetName = presetName;
            }

            /// <summary>
            /// Each attribute is read in its own try, so one whose read or parse throws keeps that
            /// field's default (-1, "?" or ""). Setting values through the properties raises no
            /// handlers here, because none can be attached before the constructor returns.
            /// </summary>
            public PtzPreset(XmlNode node)
            {
                try
                {
                    presetId = int.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_PRESETID));
                }
                catch { }
                try
                {
                    presetName = xml.XML_ATTR_Get(node, CFG_ATTR_PRESETNAME);
                }
                catch { }
                try
                {
                    presetParams = xml.XML_ATTR_Get(node, CFG_ATTR_PRESETPARAM);
                }
                catch { }
            }

            public XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                XmlNode newNode = xml.XML_NODE_Create(xmlDoc, CFG_NODE_PTZPRESET);

                try
                {
                    xml.XML_NODE_AppendAttribute(newNode, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_PRESETID, presetId));
                }
                catch { }
                try
                {
                    xml.XML_NODE_AppendAttribute(newNode, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_PRESETNAME, presetName));
                }
                catch { }
                try
                {
                    // A null presetParams is replaced with "" in the object itself before it is
                    // written.
                    if (presetParams == null)
                        presetParams = "";
                    xml.XML_NODE_AppendAttribute(newNode, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_PRESETPARAM, presetParams));
                }
                catch { }

                return newNode;
            }

            /// <summary>
            /// The null checks go through object casts so they do not call this operator
            /// recursively. Otherwise id, name and parameters must all match, with strings compared
            /// by value.
            /// </summary>
            public static bool operator ==(PtzPreset a, PtzPreset b)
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
                return ((a.presetId == b.presetId) && (a.presetName == b.presetName) && a.presetParams == b.presetParams);
            }

            public static bool operator !=(PtzPreset a, PtzPreset b)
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
                return ((a.presetId != b.presetId) || (a.presetName != b.presetName) || a.presetParams != b.presetParams);
            }

            /// <summary>
            /// A null obj throws in GetType and another type throws in the cast; the catch returns
            /// false for both.
            /// </summary>
            public override bool Equals(object obj)
            {
                try
                {
                    if (obj.GetType() == typeof(DBNull))
                        return false;
                    PtzPreset objPtzPreset = (PtzPreset)obj;
                    return ((presetId == objPtzPreset.presetId) && (presetName == objPtzPreset.presetName) && presetParams == objPtzPreset.presetParams);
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
            /// For example, id 3, name "Gate" and empty parameters give "3 - Gate : ".
            /// </summary>
            public override string ToString()
            {
                return presetId + " - " + presetName + " : " + presetParams;
            }
            /// <summary>
            /// The copy is filled through the property setters while it has no subscribers, and
            /// handlers attached to this preset are not carried over.
            /// </summary>
            public PtzPreset GetCopy()
            {
                return new PtzPreset()
                {
                    presetId = this.presetId,
                    presetName = this.presetName,
                    presetParams = this.presetParams
                };
            }
        }
        /// <summary>
        /// An auxiliary command pairs one command value with a text string and is stored as an
        /// element of its own.
        /// </summary>
        public class AuxiliaryCommand
        {
            /// <summary>
            /// Each single command is written as an element with this plural name, and the
            /// PtzPresets string constructor looks for the same name.
            /// </summary>
            public const string CFG_NODE_AUXCOMMANDS = "AuxiliaryCommands";
            private const string CFG_ATTR_COMMAND = "Command";
            private const string CFG_ATTR_TEXT = "Text";

            public enum EAuxiliaryCommand
            {
                WiperOn = 0,
                WiperOff,
                WasherOn,
                WasherOff,
                WashingProcedureOn,
                WashingProcedureOff,
                IRLampOn,
                IRLampOff,
                IRLampAuto,
                /// <summary>
                /// Count is the last member, equal to the nine commands before it; Enum.Parse in
                /// the XmlNode constructor still accepts "Count".
                /// </summary>
                Count
            }

            public EAuxiliaryCommand Command;
            public string Text = "";

            public AuxiliaryCommand()
            {
            }
            /// <summary>
            /// Enum.Parse with this overload matches names case-sensitively and also accepts
            /// numeric text, so "3" gives WasherOff. If parsing throws, Command stays WiperOn (0),
            /// and Text likewise stays "" when its read throws.
            /// </summary>
            public AuxiliaryCommand(XmlNode node)
            {
                try
                {
                    string strCmd = xml.XML_ATTR_Get(node, CFG_ATTR_COMMAND);
                    Command = (EAuxiliaryCommand)Enum.Parse(typeof(EAuxiliaryCommand), strCmd);
                }
                catch { }
                try
                {
                    Text = xml.XML_ATTR_Get(node, CFG_ATTR_TEXT);
                }
                catch { }
            }
            public XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                XmlNode newNode = xml.XML_NODE_Create(xmlDoc, CFG_NODE_AUXCOMMANDS);

                try
                {
                    xml.XML_NODE_AppendAttribute(newNode, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_COMMAND, Command));
                }
                catch { }
                try
                {
                    xml.XML_NODE_AppendAttribute(newNode, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_TEXT, Text));
                }
                catch { }

                return newNode;
            }

            /// <summary>
            /// Same null handling as PtzPreset: two nulls are equal and one null is unequal;
            /// otherwise command and text must both match.
            /// </summary>
            public static bool operator ==(AuxiliaryCommand a, AuxiliaryCommand b)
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
                return ((a.Command == b.Command) && (a.Text == b.Text));
            }

            public static bool operator !=(AuxiliaryCommand a, AuxiliaryCommand b)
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
                return ((a.Command != b.Command) || (a.Text != b.Text));
            }

            /// <summary>
            /// Same catch-based handling as PtzPreset.Equals: null, DBNull and other types give
            /// false.
            /// </summary>
            public override bool Equals(object obj)
            {
                try
                {
                    if (obj.GetType() == typeof(DBNull))
                        return false;
                    AuxiliaryCommand objAux = (AuxiliaryCommand)obj;
                    return ((Command == objAux.Command) && (Text == objAux.Text));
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
            /// Only the command name is shown; Text is left out.
            /// </summary>
            public override string ToString()
            {
                return Command.ToString();
            }
            public AuxiliaryCommand GetCopy()
            {
                return new AuxiliaryCommand()
                {
                    Command = this.Command,
                    Text = this.Text
                };
            }
        }

        public PtzPresets()
        {
            // The initializer has already created presetList; this assignment replaces it with
            // another empty list, while AuxiliaryCommands keeps its initializer list.
            this.presetList = new List<PtzPreset>();
        }

        public PtzPresets(string xmlString)
        {
            try
            {
                // presetList is reset before the early returns, so the object always ends with a
                // non-null list. It is empty when the text is null, empty or cannot be loaded.
                this.presetList = new List<PtzPreset>();

                if (xmlString == null || xmlString == "")
                {
                    return;
                }

                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(xmlString);
                XmlNode subPtzPresetsNode = xml.XML_NODE_FindFromRoot(xmlDoc, CFG_NODE_PTZPRESETS);

                if (subPtzPresetsNode == null)
                {
                    return;
                }

                // Children are handled in document order, and that order is kept within each list.
                // Elements with other names are ignored, and a child whose constructor throws is
                // skipped without affecting the rest.
                XmlNodeList listItem = xml.XML_NODE_GetChilds(subPtzPresetsNode);
                if (listItem != null)
                {
                    foreach (XmlNode item in listItem)
                    {
                        if (item.Name == "PtzPreset")
                        {
                            try
                            {
                                presetList.Add(new PtzPreset(item));
                            }
                            catch
                            {
                            }
                        }
                        else if (item.Name == "AuxiliaryCommands")
                        {
                            try
                            {
                                AuxiliaryCommands.Add(new AuxiliaryCommand(item));
                            }
                            catch
                            { }
                        }
                    }
                }
            }
            catch { }
        }

        public XmlDocument ToXmlDoc()
        {
            XmlDocument xmlDoc = new XmlDocument();
            // The root is built from text so its element name matches the one the string
            // constructor searches for.
            xmlDoc.LoadXml("<" + CFG_NODE_PTZPRESETS + "></" + CFG_NODE_PTZPRESETS + ">");

            // All presets are written before all auxiliary commands, whatever order they were read
            // in; a null list is skipped.
            if (presetList != null)
            {
                foreach (PtzPreset p in this.presetList)
                {
                    xml.AddNodeToDocument(xmlDoc, p.ToXmlNode(xmlDoc));
                }
            }
            if (AuxiliaryCommands != null)
            {
                foreach (AuxiliaryCommand p in this.AuxiliaryCommands)
                {
                    xml.AddNodeToDocument(xmlDoc, p.ToXmlNode(xmlDoc));
                }
            }

            return xmlDoc;
        }

        public string ToXmlString()
        {
            return ToXmlDoc().InnerXml;
        }

        /// <summary>
        /// A linear search that returns the first preset with the id, or null when none has it; a
        /// later preset with a duplicate id is never returned.
        /// </summary>
        public PtzPreset GetPreset(int presetId)
        {
            foreach (PtzPreset ptzPreset in this.presetList)
            {
                if (ptzPreset.presetId == presetId)
                {
                    return ptzPreset;
                }
            }
            return null;
        }

        /// <summary>
        /// The new id is one above the highest existing id, with a floor of 1: ids 2, 7 and 4 give
        /// 8, an empty list gives 1, and negative ids are ignored. If a preset with an identical
        /// name exists (exact, case-sensitive), the method returns null and adds nothing. Deleting
        /// the highest id frees it for reuse: remove 8 from 2, 7 and 8, and the next new preset
        /// gets 8 again.
        /// </summary>
        public PtzPreset AddPreset(string presetName)
        {
            int indice = 0;

            foreach (PtzPreset ptzPreset in this.presetList)
            {
                if (ptzPreset.presetId > indice)
                {
                    indice = ptzPreset.presetId;
                }

                if (ptzPreset.presetName == presetName)
                {
                    return null;
                }
            }
            PtzPreset newPtzPreset = new PtzPreset();
            // These values are set through the properties on a preset that no handler can have
            // subscribed to yet, so no change notification reaches anyone.
            newPtzPreset.presetId = indice + 1;
            newPtzPreset.presetName = presetName;
            this.presetList.Add(newPtzPreset);

            return newPtzPreset;
        }

        /// <summary>
        /// Removes only the first preset with that id and returns true, or returns false when no
        /// preset has it.
        /// </summary>
        public bool DelPreset(int presetId)
        {
            for (int i = 0; i < this.presetList.Count; i++)
            {
                if (this.presetList[i].presetId == presetId)
                {
                    this.presetList.RemoveAt(i);
                    return true;
                }
            }
            return false;
        }

        #region ToString
        /// <summary>
        /// Joins each preset's text with single spaces; an empty list gives "".
        /// </summary>
        public override string ToString()
        {
            string s = "";
            for (int i = 0; i < presetList.Count; i++)
            {
                if (i > 0)
                {
                    s += " ";
                }
                s += presetList[i].ToString();
            }
            return s;
        }
        /// <summary>
        /// Joins the auxiliary commands the same way using only their command names, for example
        /// "WiperOn IRLampAuto".
        /// </summary>
        public string ToAuxString()
        {
            string s = "";
            for (int i = 0; i < AuxiliaryCommands.Count; i++)
            {
                if (i > 0)
                {
                    s += " ";
                }
                s += AuxiliaryCommands[i].ToString();
            }
            return s;
        }
        #endregion

        #region operators
        /// <summary>
        /// After the null checks, the lists are compared in order, auxiliary commands first and
        /// then presets, each element by its own value operator, so the same items in a different
        /// order are unequal. Both lists on both sides must be non-null.
        /// </summary>
        public static bool operator ==(PtzPresets a, PtzPresets b)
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
            if (a.AuxiliaryCommands.Count != b.AuxiliaryCommands.Count)
                return false;
            for (int i = 0; i < a.AuxiliaryCommands.Count; i++)
            {
                if (a.AuxiliaryCommands[i] != b.AuxiliaryCommands[i])
                    return false;
            }
            if (a.presetList.Count != b.presetList.Count)
                return false;
            for (int i = 0; i < a.presetList.Count; i++)
            {
                if (a.presetList[i] != b.presetList[i])
                    return false;
            }
            return true;
        }

        /// <summary>
        /// The exact negation of ==, returning true at the first length or element difference.
        /// </summary>
        public static bool operator !=(PtzPresets a, PtzPresets b)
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
            if (a.AuxiliaryCommands.Count != b.AuxiliaryCommands.Count)
                return true;
            for (int i = 0; i < a.AuxiliaryCommands.Count; i++)
            {
                if (a.AuxiliaryCommands[i] != b.AuxiliaryCommands[i])
                    return true;
            }
            if (a.presetList.Count != b.presetList.Count)
                return true;
            for (int i = 0; i < a.presetList.Count; i++)
            {
                if (a.presetList[i] != b.presetList[i])
                    return true;
            }
            return false;
        }

        /// <summary>
        /// The same comparison as ==, but inside a try, so a null obj, another type or a null list
        /// yields false instead of an exception.
        /// </summary>
        public override bool Equals(object obj)
        {
            try
            {
                if (obj.GetType() == typeof(DBNull))
                    return false;
                PtzPresets objPtzPresets = (PtzPresets)obj;
                if (this.AuxiliaryCommands.Count != objPtzPresets.AuxiliaryCommands.Count)
                    return false;

                for (int i = 0; i < this.AuxiliaryCommands.Count; i++)
                {
                    if (this.AuxiliaryCommands[i] != objPtzPresets.AuxiliaryCommands[i])
                        return false;
                }

                if (this.presetList.Count != objPtzPresets.presetList.Count)
                    return false;

                for (int i = 0; i < this.presetList.Count; i++)
                {
                    if (this.presetList[i] != objPtzPresets.presetList[i])
                        return false;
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

        /// <summary>
        /// The new object's lists come from the parameterless constructor and a field initializer,
        /// so filling them never touches this object's lists. Every preset and command is copied,
        /// not shared.
        /// </summary>
        public PtzPresets GetCopy()
        {
            PtzPresets obj = new PtzPresets();

            foreach (AuxiliaryCommand c in this.AuxiliaryCommands)
            {
                obj.AuxiliaryCommands.Add(c.GetCopy());
            }

            foreach (PtzPreset p in this.presetList)
            {
                obj.presetList.Add(p.GetCopy());
            }
            return obj;
        }
        #endregion
    }
    #endregion //PtzPresets

    #region PtzPresetName
    /// <summary>
    /// Couples a preset's id and name, copied at construction so later renames are not seen, with
    /// an active flag and a position state.
    /// </summary>
    public class PtzPresetName
    {
        public int id;                  //ID
        public string name;             //Position name
        public bool active;             //Position is the active one
        public EPosition position;

        /// <summary>
        /// NotSupported is the zero default of a new position field.
        /// </summary>
        public enum EPosition
        {
            NotSupported = 0,
            NotDefined = 1,             //PTZ without preset
            Defined = 2                 //The current position (Pan/Tilt) correspond to a PTZ Preset
        }

        public PtzPresetName(PtzPresets.PtzPreset ptzPreset, bool active, EPosition position)
        {
            this.id = ptzPreset.presetId;
            this.name = ptzPreset.presetName;
            this.active = active;
            this.position = position;
        }

        /// <summary>
        /// For example, id 5 named Home gives 5 - "Home".
        /// </summary>
        public override string ToString()
        {
            return id + " - \"" + name + "\"";
        }
    }

    /// <summary>
    /// Holds a list of PtzPresetName entries that starts out empty.
    /// </summary>
    public class PtzListPresetName
    {
        public List<PtzPresetName> PresetNames = new List<PtzPresetName>();

        public PtzListPresetName()
        {
        }
    }
    #endregion
}
