/*
 * Keeps an ordered list of Setting objects with unique names and moves it to and from XML.
 * ApplyNode reads one child element per setting, taking the element name as the setting name plus
 * its Value, MinValue, MaxValue, Type, Unit and DefaultVisible attributes. ToXmlNode writes those
 * same attribute names back. Values are reached either by list position or by the localized label
 * from ToLanguageStringWithUnit, and read back through valueInt. The two comparison methods match
 * settings position by position, so both lists must be in the same order.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Ralvero.Core.Syst;

namespace Ralvero.Core.Types.Mask
{
    public class Settings
    {
        /// <summary>
        /// Public and read directly by the comparison methods of another instance. Positions in it
        /// are the indexes used by SetSetting and GetSetting.
        /// </summary>
        public List<Setting> _settingList;


        public int Count
        {
            get { return _settingList.Count; }
        }


        public Settings()
        {
            _settingList = new List<Setting>();
        }

        
        public Settings(XmlNode nodeSettings)
        {
            _settingList = new List<Setting>();

            ApplyNode(nodeSettings);
        }


        /// <summary>
        /// Adds a setting for each child element whose name is not yet in the list. Existing
        /// settings, and later duplicates within the same node, are left unchanged, so calling this
        /// again can add settings but never updates them. A null node or one with no children does
        /// nothing.
        /// </summary>
        public void ApplyNode(XmlNode nodeSettings)
        {
            if (nodeSettings != null)
            {
                XmlNodeList nodeSettingList = xml.XML_NODE_GetChilds(nodeSettings);
                if (nodeSettingList != null)
                {
                    for (int i = 0; i < nodeSettingList.Count; i++)
                    {
                        // Pour chaque node enfant, créer un détenteur de setting
                        try
                        {
                            object value = null;
                            object minValue = null;
                            object maxValue = null;
                            // Fallbacks used when an attribute cannot be read: CT_Int type, unit
                            // None, null value and bounds, and visible true.
                            Type type = xml.CT_Int;
                            string nodeName = xml.XML_NODE_GetNodeName(nodeSettingList[i]);
                            bool vis = true;

                            if (Setting.FindSetting(this._settingList, nodeName) == null)
                            {

                                try
                                {
                                    // Type.GetType returns null for an unknown type name rather
                                    // than throwing. The null type then makes the Setting
                                    // constructor throw, and the outer catch skips the element.
                                    type = Type.GetType(xml.XML_ATTR_Get(nodeSettingList[i], "Type"));
                                }
                                catch { }

                                CT_Units.Unit unit = CT_Units.Unit.None;
                                try
                                {
                                    unit = CT_Units.StringToUnit(xml.XML_ATTR_Get(nodeSettingList[i], "Unit"));
                                }
                                catch { }

                                try
                                {
                                    // A value left null here makes the constructor store minValue
                                    // for numeric types.
                                    value = xml.XML_ATTR_Get(nodeSettingList[i], "Value", type);
                                }
                                catch { }

                                try
                                {
                                    minValue = xml.XML_ATTR_Get(nodeSettingList[i], "MinValue", type);
                                }
                                catch { }

                                try
                                {
                                    maxValue = xml.XML_ATTR_Get(nodeSettingList[i], "MaxValue", type);
                                }
                                catch { }

                                try
                                {
                                    // A missing or non-boolean attribute is caught and the setting
                                    // stays visible.
                                    vis = bool.Parse(xml.XML_ATTR_Get(nodeSettingList[i], "DefaultVisible"));
                                }
                                catch { vis = true; }


                                // Enfin, créer un nouveau détenteur de SETTING
                                Setting newSetting = new Setting(nodeName, type, unit, value, minValue, maxValue, vis);
                                // Any exception while building the setting, such as a numeric
                                // value that is not a boxed int, skips only this element.
                                this._settingList.Add(newSetting);
                            }
                        }
                        catch
                        {
                            // Oublie , on passe au node suivant
                        }
                    }
                }

            }
        }



        /// <summary>
        /// Builds a Settings element with one child per setting, named after it, in list order. The
        /// type is written as its FullName, which is the text ApplyNode passes to Type.GetType.
        /// </summary>
        public XmlNode ToXmlNode(XmlDocument xmlDoc)
        {
            // Nodes parameters
            XmlNode nodeSettings = xml.XML_NODE_Create(xmlDoc, "Settings");

            for (int i = 0; i < this._settingList.Count; i++)
            {
                XmlNode settingNode = xml.XML_NODE_Create(xmlDoc, this._settingList[i].settingName);

                XmlAttribute attValue = xml.XML_ATTR_Create(xmlDoc, "Value", this._settingList[i].value);
                xml.XML_NODE_AppendAttribute(settingNode, attValue);

                XmlAttribute attMinValue = xml.XML_ATTR_Create(xmlDoc, "MinValue", this._settingList[i].minValue);
                xml.XML_NODE_AppendAttribute(settingNode, attMinValue);

                XmlAttribute attMaxValue = xml.XML_ATTR_Create(xmlDoc, "MaxValue", this._settingList[i].maxValue);
                xml.XML_NODE_AppendAttribute(settingNode, attMaxValue);

                XmlAttribute attType = xml.XML_ATTR_Create(xmlDoc, "Type", this._settingList[i].type.FullName);
                xml.XML_NODE_AppendAttribute(settingNode, attType);

                XmlAttribute attUnit = xml.XML_ATTR_Create(xmlDoc, "Unit", this._settingList[i].unit);
                xml.XML_NODE_AppendAttribute(settingNode, attUnit);

                XmlAttribute attDefaultVisible = xml.XML_ATTR_Create(xmlDoc, "DefaultVisible", this._settingList[i].defaultVisible);
                xml.XML_NODE_AppendAttribute(settingNode, attDefaultVisible);


                xml.XML_NODE_AppendChildNode(nodeSettings, settingNode);
            }

            return nodeSettings;
        }


        public void ClearSettings()
        {
            _settingList.Clear();
        }

        /// <summary>
        /// Ignores a setting whose name is already present, keeping the first one.
        /// </summary>
        public void AddSetting(Setting setting)
        {
            if (Setting.FindSetting(this._settingList, setting.settingName) == null)
            {
                this._settingList.Add(setting);
            }
        }


        /// <summary>
        /// The index is a list position, not a SETTINGS value; the two agree only when the list was
        /// filled in enum order. Out-of-range indexes are ignored; otherwise the setting's SetValue
        /// clamps the value.
        /// </summary>
        public void SetSetting(int setting, int value)
        {
            if (setting < 0 || setting >= this._settingList.Count)
                return;

            this._settingList[setting].SetValue(value);
        }


        /// <summary>
        /// Out-of-range indexes leave value -1 and name "?", so a stored -1 cannot be told apart by
        /// the value alone.
        /// </summary>
        public void GetSetting(int setting, out int value, out string settingName)
        {
            value = -1;
            settingName = "?";

            if (setting < 0 || setting >= this._settingList.Count)
                return;

            // Renvoyer l'approximation en int ...
            value = _settingList[setting].valueInt;
            settingName = _settingList[setting].settingName;
        }


        /// <summary>
        /// Finds a setting by its displayed label with unit and sets the first match; if no label
        /// matches, nothing changes. IncStopVisioF and IncStopF share a label and unit, so such a
        /// label reaches whichever comes first in the list.
        /// </summary>
        public void SetSettingLanguageString(string settingName, int value)
        {
            foreach (Setting settings in this._settingList)
            {
                if (settingName == settings.ToLanguageStringWithUnit())
                {
                    settings.SetValue(value);
                    return;
                }
            }
        }



        /// <summary>
        /// Returns true and the valueInt of the first setting whose displayed label matches;
        /// otherwise it returns false with val -1.
        /// </summary>
        public bool GetSettingLanguageString(string settingName, out int val)
        {
            val = -1;

            foreach (Setting settings in this._settingList)
            {
                if (settingName == settings.ToLanguageStringWithUnit())
                {
                    val = settings.valueInt;
                    return true;
                }
            }
            return false;
        }



        /// <summary>
        /// Index-based read for display: the int view of the value, the unit, the label with unit
        /// and the visibility flag. An out-of-range index returns the defaults set first.
        /// </summary>
        public void GetSettingLanguageString(int setting, out int value, out CT_Units.Unit unit, out string settingName, out bool defaultVisible)
        {
            unit = CT_Units.Unit.None;
            value = -1;
            settingName = "?";
            defaultVisible = true;

            if (setting < 0 || setting >= this._settingList.Count)
                return;

            // Renvoyer l'approximation en int ...
            value = _settingList[setting].valueInt;
            unit = _settingList[setting].ToUnit();
            settingName = _settingList[setting].ToLanguageStringWithUnit();
            defaultVisible = _settingList[setting].defaultVisible;
        }


        /// <summary>
        /// Gives the raw boxed value instead of valueInt, so a bool or non-int value reaches the
        /// caller unchanged. The out-of-range default is a boxed -1.
        /// </summary>
        public void GetObjSettingLanguageString(int setting, out object value, out CT_Units.Unit unit, out string settingName, out bool defaultVisible)
        {
            unit = CT_Units.Unit.None;
            value = -1;
            settingName = "?";
            defaultVisible = true;

            if (setting < 0 || setting >= this._settingList.Count)
                return;

            value = _settingList[setting].value;
            unit = _settingList[setting].ToUnit();
            settingName = _settingList[setting].ToLanguageStringWithUnit();
            defaultVisible = _settingList[setting].defaultVisible;
        }



        /// <summary>
        /// Check for similarity between two Mask's Settings instances
        /// </summary>
        /// <param name="s">Other settings instance to check with</param>
        /// <returns></returns>
        public bool IsSimilarTo(Settings s)
        {
            // Compares position by position, so the same settings in a different order are not
            // similar. Bounds and values are compared by their ToString text, so a null among them
            // throws and the catch returns false.
            try
            {
                if (s == null) return false;
                if (s.Count != this._settingList.Count) return false;
                for (int i = 0; i < this._settingList.Count; i++)
                {
                    if (this._settingList[i].defaultVisible != s._settingList[i].defaultVisible) return false;
                    if (this._settingList[i].maxValue.ToString() != s._settingList[i].maxValue.ToString()) return false;
                    if (this._settingList[i].minValue.ToString() != s._settingList[i].minValue.ToString()) return false;
                    if (this._settingList[i].settingName != s._settingList[i].settingName) return false;
                    if (this._settingList[i].type != s._settingList[i].type) return false;
                    if (this._settingList[i].unit != s._settingList[i].unit) return false;
                    if (this._settingList[i].value.ToString() != s._settingList[i].value.ToString()) return false;
                }

                return true;
            }
            catch
            { 
                return false;
            }
        }

        /// <summary>
        /// Check for discrepancies between two Mask's Settings instances, ignoring the current value
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public bool HaveSimilarSettings(Settings s)
        {
            // Runs the IsSimilarTo checks minus the value comparison. A null value therefore no
            // longer fails this check, though null bounds still do.
            try
            {
                if (s == null) return false;
                if (s.Count != this._settingList.Count) return false;
                for (int i = 0; i < this._settingList.Count; i++)
                {
                    if (this._settingList[i].defaultVisible != s._settingList[i].defaultVisible) return false;
                    if (this._settingList[i].maxValue.ToString() != s._settingList[i].maxValue.ToString()) return false;
                    if (this._settingList[i].minValue.ToString() != s._settingList[i].minValue.ToString()) return false;
                    if (this._settingList[i].settingName != s._settingList[i].settingName) return false;
                    if (this._settingList[i].type != s._settingList[i].type) return false;
                    if (this._settingList[i].unit != s._settingList[i].unit) return false;
                }

                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
