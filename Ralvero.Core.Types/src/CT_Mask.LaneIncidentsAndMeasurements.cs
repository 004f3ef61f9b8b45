/*
 * Reads, repairs, writes and compares the per-lane configuration of a mask: incident settings,
 * measurements with their class thresholds, flow lines, and lane settings chosen by lane type.
 * Each XML constructor reads every child or attribute on its own and ignores failures, so a
 * damaged file still loads. The settings classes then rebuild their lists from the expected
 * defaults for the current type. That rebuild fixes the order of the list, and SetSetting,
 * GetSetting and GetSettings depend on that order. ToXmlNode writes the same element and attribute
 * names the constructors read, so saving and loading again gives the same data. The IsSimilarTo
 * methods compare field by field, and the measurement settings are compared entry by entry in list
 * order.
 */
using Ralvero.Core.Types.Mask;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Ralvero.Core.Syst;

namespace Ralvero.Core.Types
{
    public partial class CT_Mask
    {
        public partial class CT_Lanes
        {
            public partial class CT_Lane
            {
                public partial class CT_Incident
                {
                    #region public classes
                    public partial class IncSettings
                    {
                        /// <summary>
                        /// Rebuilds the setting list for one incident type so it holds exactly the
                        /// settings that type expects, in a fixed order. Settings read from XML
                        /// keep their values but are first corrected against the matching default;
                        /// missing ones are taken from the default; any other stored setting is
                        /// dropped.
                        /// </summary>
                        void CorrectSettings(Aid.IncType incType)
                        {
                            // The new list is filled here and only stored in the field at the end,
                            // so every FindSetting call below still searches the settings loaded
                            // from XML, not the partly built result.
                            List<Setting> settingList = new List<Setting>();
                            // An incident type not listed here leaves settingList empty, so every
                            // stored setting is cleared.
                            switch (incType._incType)
                            {
                                #region StopVisio
                                // Every case follows one pattern: build the default, look up a
                                // stored setting with the default's name, then keep the corrected
                                // stored one or fall back to the default itself.
                                case Aid.IncType.INCTYPE.StopVisio:
                                {
                                    // The default does two jobs here: its settingName is the
                                    // lookup key, and the default object becomes the entry when
                                    // nothing with that name was stored.
                                    Setting ReferenceDefaultSetting1 = Setting.DefaultIncSetting_StopVisioF();
                                    // Lookup is by setting name only, so a stored setting whose
                                    // name was renamed or misspelled counts as missing and is
                                    // replaced by its default.
                                    Setting existingSetting1 = Setting.FindSetting(_settingList, ReferenceDefaultSetting1.settingName);
                                    // Only a null result from FindSetting counts as missing; any
                                    // setting it returns is reused and no new object is created.
                                    if (existingSetting1 != null)
                                    {
                                        // The stored object is corrected in place against the
                                        // default and then reused, so the value read from XML
                                        // stays with the same instance that is added next.
                                        existingSetting1.CorrectFromDefault(ReferenceDefaultSetting1);
                                        // The stored setting is added only after its correction,
                                        // so an uncorrected stored setting never reaches the new
                                        // list.
                                        settingList.Add(existingSetting1);
                                    }
                                    else
                                        settingList.Add(ReferenceDefaultSetting1);
                                    // The order of additions fixes the index that SetSetting and
                                    // GetSetting use, so the F threshold stays at index 0 and the
                                    // C threshold at index 1.
                                    Setting ReferenceDefaultSetting2 = Setting.DefaultIncSetting_StopVisioC();
                                    // The search again covers the old list, so this lookup is not
                                    // affected by the F setting that was just added to the new
                                    // list.
                                    Setting existingSetting2 = Setting.FindSetting(_settingList, ReferenceDefaultSetting2.settingName);
                                    // When the C threshold was never stored, only this second
                                    // entry comes from the default, and the F entry from XML is
                                    // still kept.
                                    if (existingSetting2 != null)
                                    {
                                        // The C threshold gets the same correction step as the F
                                        // threshold, which keeps both StopVisio entries consistent
                                        // with their defaults.
                                        existingSetting2.CorrectFromDefault(ReferenceDefaultSetting2);
                                        // After this add, a StopVisio list always holds exactly
                                        // two entries, whatever the XML held.
                                        settingList.Add(existingSetting2);
                                    }
                                    else
                                        settingList.Add(ReferenceDefaultSetting2);
                                    // C# cases cannot fall through, so each incident type's block
                                    // ends with break and adds only its own settings.
                                    break;
                                }
                                #endregion
                                #region StopF
                                // StopF keeps a single setting, so the only valid index for
                                // SetSetting and GetSetting is 0.
                                case Aid.IncType.INCTYPE.StopF:
                                {
                                    // This is the only default StopF needs; any StopVisio or
                                    // SlowVeh setting stored under this incident is dropped when
                                    // the list is replaced.
                                    Setting ReferenceDefaultSetting3 = Setting.DefaultIncSetting_StopF();
                                    // The lookup is by name, so a StopF threshold saved under
                                    // another incident type's name is not found and the default is
                                    // used instead.
                                    Setting existingSetting3 = Setting.FindSetting(_settingList, ReferenceDefaultSetting3.settingName);
                                    // A stored StopF threshold keeps its value, subject to the
                                    // correction against the default that follows.
                                    if (existingSetting3 != null)
                                    {
                                        // The correction runs before the add, as in every other
                                        // case.
                                        existingSetting3.CorrectFromDefault(ReferenceDefaultSetting3);
                                        // The result is a one-entry list holding the corrected
                                        // stored threshold.
                                        settingList.Add(existingSetting3);
                                    }
                                    else
                                        settingList.Add(ReferenceDefaultSetting3);
                                    // A single-setting type still needs its break, because C# does
                                    // not allow falling into the next case.
                                    break;
                                }
                                #endregion
                                #region StopC
                                // StopC is built the same way as StopF, with one threshold at
                                // index 0.
                                case Aid.IncType.INCTYPE.StopC:
                                {
                                    // The StopC default supplies both the name to search for and
                                    // the fallback entry.
                                    Setting ReferenceDefaultSetting4 = Setting.DefaultIncSetting_StopC();
                                    // Only a setting with exactly the StopC name is found; the
                                    // StopF or StopVisio names do not match it.
                                    Setting existingSetting4 = Setting.FindSetting(_settingList, ReferenceDefaultSetting4.settingName);
                                    // When the threshold was saved, it is kept and corrected;
                                    // otherwise the default goes in its place.
                                    if (existingSetting4 != null)
                                    {
                                        // The correction uses this type's own default.
                                        existingSetting4.CorrectFromDefault(ReferenceDefaultSetting4);
                                        // The list for StopC ends with exactly one entry.
                                        settingList.Add(existingSetting4);
                                    }
                                    else
                                        settingList.Add(ReferenceDefaultSetting4);
                                    // The break ends the StopC block.
                                    break;
                                }
                                #endregion
                                #region SlowVeh
                                // SlowVeh keeps two settings, the speed threshold first and then
                                // the mean speed flag.
                                case Aid.IncType.INCTYPE.SlowVeh:
                                {
                                    // The speed threshold is looked up first, so it lands at index
                                    // 0.
                                    Setting ReferenceDefaultSetting5 = Setting.DefaultIncSetting_SlowVehKmh();
                                    // Lookup is by name only, as in the other cases.
                                    Setting existingSetting5 = Setting.FindSetting(_settingList, ReferenceDefaultSetting5.settingName);
                                    // A stored speed threshold is reused when one was saved.
                                    if (existingSetting5 != null)
                                    {
                                        // The stored threshold is corrected against its default
                                        // before it is kept.
                                        existingSetting5.CorrectFromDefault(ReferenceDefaultSetting5);
                                        // At this point the new list holds only the threshold.
                                        settingList.Add(existingSetting5);
                                    }
                                    else
                                        settingList.Add(ReferenceDefaultSetting5);
                                    // Index 0 is the speed threshold and index 1 the mean speed
                                    // flag; callers that address settings by index rely on this
                                    // order.
                                    Setting ReferenceDefaultSetting6 = Setting.DefaultIncSetting_SlowVehUseMeanSpeed();
                                    // The flag is searched separately, so a file that stored only
                                    // one of the two SlowVeh settings still gets the other from
                                    // its default.
                                    Setting existingSetting6 = Setting.FindSetting(_settingList, ReferenceDefaultSetting6.settingName);
                                    // A stored flag is reused and keeps its value.
                                    if (existingSetting6 != null)
                                    {
                                        // The flag is corrected against its own default, not
                                        // against the threshold's.
                                        existingSetting6.CorrectFromDefault(ReferenceDefaultSetting6);
                                        // After this add the SlowVeh list has its fixed two
                                        // entries.
                                        settingList.Add(existingSetting6);
                                    }
                                    else
                                        settingList.Add(ReferenceDefaultSetting6);
                                    // The break ends the SlowVeh block.
                                    break;
                                }
                                #endregion
                                #region SlowDown
                                // SlowDown is the only incident type here that fills all four
                                // slots reported by GetSettings.
                                case Aid.IncType.INCTYPE.SlowDown:
                                {
                                    // Four settings in a fixed order: start period, stop period,
                                    // start speed, stop speed, giving indices 0 to 3.
                                    Setting ReferenceDefaultSetting7 = Setting.DefaultIncSetting_SlowDownStartPeriodSec();
                                    // The start period is looked up first and so becomes index 0.
                                    Setting existingSetting7 = Setting.FindSetting(_settingList, ReferenceDefaultSetting7.settingName);
                                    // When the start period was stored, it is kept.
                                    if (existingSetting7 != null)
                                    {
                                        // It is corrected against its default before it is added.
                                        existingSetting7.CorrectFromDefault(ReferenceDefaultSetting7);
                                        // The corrected start period is now entry 0.
                                        settingList.Add(existingSetting7);
                                    }
                                    else
                                        settingList.Add(ReferenceDefaultSetting7);
                                    // The stop period follows as entry 1, whether it is stored or
                                    // a default.
                                    Setting ReferenceDefaultSetting8 = Setting.DefaultIncSetting_SlowDownStopPeriodSec();
                                    // Each of the four lookups searches the old list on its own,
                                    // so any mix of stored and missing settings is filled in.
                                    Setting existingSetting8 = Setting.FindSetting(_settingList, ReferenceDefaultSetting8.settingName);
                                    // A stored stop period is reused.
                                    if (existingSetting8 != null)
                                    {
                                        // The stop period is corrected against its own default.
                                        existingSetting8.CorrectFromDefault(ReferenceDefaultSetting8);
                                        // The stop period is added as entry 1.
                                        settingList.Add(existingSetting8);
                                    }
                                    else
                                        settingList.Add(ReferenceDefaultSetting8);
                                    // The start speed becomes entry 2.
                                    Setting ReferenceDefaultSetting9 = Setting.DefaultIncSetting_SlowDownStartSpeedKmh();
                                    // The start speed is looked up by its default's name.
                                    Setting existingSetting9 = Setting.FindSetting(_settingList, ReferenceDefaultSetting9.settingName);
                                    // A stored start speed is reused.
                                    if (existingSetting9 != null)
                                    {
                                        // The start speed is corrected before it is added.
                                        existingSetting9.CorrectFromDefault(ReferenceDefaultSetting9);
                                        // The start speed is added as entry 2.
                                        settingList.Add(existingSetting9);
                                    }
                                    else
                                        settingList.Add(ReferenceDefaultSetting9);
                                    // The stop speed is the last of the four and becomes entry 3.
                                    Setting ReferenceDefaultSetting10 = Setting.DefaultIncSetting_SlowDownStopSpeedKmh();
                                    // The stop speed is looked up by its default's name.
                                    Setting existingSetting10 = Setting.FindSetting(_settingList, ReferenceDefaultSetting10.settingName);
                                    // A stored stop speed is reused.
                                    if (existingSetting10 != null)
                                    {
                                        // The stop speed is corrected before it is added.
                                        existingSetting10.CorrectFromDefault(ReferenceDefaultSetting10);
                                        // With this add the SlowDown list is complete at four
                                        // entries.
                                        settingList.Add(existingSetting10);
                                    }
                                    else
                                        settingList.Add(ReferenceDefaultSetting10);
                                    // The break ends the SlowDown block.
                                    break;
                                }
                                #endregion
                                #region ParkingViolation
                                // ParkingViolation keeps two settings, like SlowVeh and StopVisio.
                                case Aid.IncType.INCTYPE.ParkingViolation:
                                {
                                    // Threshold seconds first, then sensitivity, giving indices 0
                                    // and 1.
                                    Setting ReferenceDefaultSetting11 = Setting.DefaultIncSetting_ParkingViolation_ThresholSec();
                                    // The threshold is searched in the old list by its default's
                                    // name.
                                    Setting existingSetting11 = Setting.FindSetting(_settingList, ReferenceDefaultSetting11.settingName);
                                    // A stored threshold keeps its value.
                                    if (existingSetting11 != null)
                                    {
                                        // The threshold is corrected against its default.
                                        existingSetting11.CorrectFromDefault(ReferenceDefaultSetting11);
                                        // The threshold becomes entry 0.
                                        settingList.Add(existingSetting11);
                                    }
                                    else
                                        settingList.Add(ReferenceDefaultSetting11);
                                    // The sensitivity default gives the second expected name.
                                    Setting ReferenceDefaultSetting12 = Setting.DefaultIncSetting_ParkingViolation_Sensitivity();
                                    // The sensitivity is searched on its own, so a missing
                                    // sensitivity does not affect the stored threshold.
                                    Setting existingSetting12 = Setting.FindSetting(_settingList, ReferenceDefaultSetting12.settingName);
                                    // A stored sensitivity is reused.
                                    if (existingSetting12 != null)
                                    {
                                        // The sensitivity is corrected before it is added.
                                        existingSetting12.CorrectFromDefault(ReferenceDefaultSetting12);
                                        // The ParkingViolation list ends with exactly two entries.
                                        settingList.Add(existingSetting12);
                                    }
                                    else
                                        settingList.Add(ReferenceDefaultSetting12);
                                    // The last case still needs its break, because C# requires
                                    // every case section to end without falling through.
                                    break;
                                }
                                    #endregion
                            }
                            // Replaces the whole list, so settings kept from the XML but not
                            // required by this incident type are discarded.
                            _settingList = settingList;
                        }
                        /// <summary>
                        /// Reads every child of the Settings node as one setting, then calls
                        /// CorrectSettings so the result always matches the incident type. A null
                        /// node or a node with no children gives the full set of defaults.
                        /// </summary>
                        public IncSettings(XmlNode nodeSettings, Aid.IncType incType)
                        {
                            // A null node skips loading, but CorrectSettings below still runs and
                            // supplies every expected default.
                            if (nodeSettings != null)
                            {
                                // The children are read in document order, and that order is the
                                // order in which they are added to the list before the rebuild.
                                System.Xml.XmlNodeList nodes = xml.XML_NODE_GetChilds(nodeSettings);
                                // A null child list is treated like an empty Settings node.
                                if (nodes != null)
                                {
                                    // Each child element describes one setting, and its element
                                    // name is the setting's name.
                                    for (int i = 0; i < nodes.Count; i++)
                                    {
                                        // A bad child node is skipped on its own and does not stop
                                        // the rest from loading.
                                        try
                                        {
                                            // The locals are declared inside the loop, so a value
                                            // parsed for one node never carries over to the next
                                            // one.
                                            object value = null;
                                            object min = null;
                                            object max = null;
                                            bool visibility = true;
                                            // The type is read first because Value, MinValue and
                                            // MaxValue are parsed with it. If the Type attribute
                                            // is missing or unreadable, the setting keeps the int
                                            // type.
                                            Type type = xml.CT_Int;
                                            // The element name is used as the setting name, which
                                            // matches how ToXmlNode writes each setting as an
                                            // element named after it.
                                            string settingName = xml.XML_NODE_GetNodeName(nodes[i]);
                                            // Type.GetType resolves the FullName that ToXmlNode
                                            // writes, and that type then drives the three value
                                            // reads below.
                                            try { type = Type.GetType(xml.XML_ATTR_Get(nodes[i], "Type")); }
                                            catch { }
                                            // Unit starts at None, so a missing or unrecognised
                                            // Unit attribute leaves the setting without a unit.
                                            CT_Units.Unit unit = CT_Units.Unit.None;
                                            try { unit = CT_Units.StringToUnit(xml.XML_ATTR_Get(nodes[i], "Unit")); }
                                            catch { }
                                            // An attribute that is missing or fails to parse
                                            // leaves its value null; CorrectSettings later
                                            // compares the setting with its default.
                                            try { value = xml.XML_ATTR_Get(nodes[i], "Value", type); }
                                            catch { }
                                            try { min = xml.XML_ATTR_Get(nodes[i], "MinValue", type); }
                                            catch { }
                                            try { max = xml.XML_ATTR_Get(nodes[i], "MaxValue", type); }
                                            catch { }
                                            // DefaultVisible defaults to true when it is absent or
                                            // is not a valid bool.
                                            try { visibility = bool.Parse(xml.XML_ATTR_Get(nodes[i], "DefaultVisible")); }
                                            catch { visibility = true; }
                                            // All parsed parts, including any nulls, go into one
                                            // Setting, and CorrectSettings gets the chance to
                                            // repair it.
                                            Setting setting = new Setting(settingName, type, unit, value, min, max, visibility);
                                            // If two children share a name, both are added here,
                                            // but CorrectSettings adds each expected name once, so
                                            // only one of them survives.
                                            _settingList.Add(setting);
                                        }
                                        catch { }
                                    }
                                }
                            }
                            // This always runs, so the list the constructor leaves behind always
                            // has the layout for incType, whatever the XML held.
                            CorrectSettings(incType);
                        }
                        /// <summary>
                        /// Writes one child node per setting, named after the setting and carrying
                        /// all of its attributes, so the constructor can read it back in the same
                        /// order.
                        /// </summary>
                        public XmlNode ToXmlNode(XmlDocument xmlDoc)
                        {
                            // CT_Measurement reads its settings from a child named Settings, and
                            // the measurement settings are written with this same element name.
                            XmlNode retNode = xml.XML_NODE_Create(xmlDoc, "Settings");
                            // Settings are written in list order, which is the order
                            // CorrectSettings set up, so the indexes stay the same after a reload.
                            for (int i = 0; i < _settingList.Count; i++)
                            {
                                // Each setting is written as its own element, named by
                                // settingName.
                                XmlNode newSettingNode = xml.XML_NODE_Create(xmlDoc, _settingList[i].settingName);
                                // The value is written whatever its runtime type; the Type
                                // attribute written below tells the reader how to parse it back.
                                XmlAttribute attributeValue = xml.XML_ATTR_Create(xmlDoc, "Value", _settingList[i].value);
                                xml.XML_NODE_AppendAttribute(newSettingNode, attributeValue);
                                // MinValue and MaxValue are written alongside Value, so the limits
                                // stored in the file come back on load.
                                XmlAttribute attributeMinValue = xml.XML_ATTR_Create(xmlDoc, "MinValue", _settingList[i].minValue);
                                xml.XML_NODE_AppendAttribute(newSettingNode, attributeMinValue);
                                XmlAttribute attributeMaxValue = xml.XML_ATTR_Create(xmlDoc, "MaxValue", _settingList[i].maxValue);
                                xml.XML_NODE_AppendAttribute(newSettingNode, attributeMaxValue);
                                // The type's FullName is written so that Type.GetType can resolve
                                // it again when the file is loaded.
                                XmlAttribute attributeType = xml.XML_ATTR_Create(xmlDoc, "Type", _settingList[i].type.FullName);
                                xml.XML_NODE_AppendAttribute(newSettingNode, attributeType);
                                // The unit is written so that StringToUnit can read it back into
                                // the same enum value.
                                XmlAttribute attributeUnit = xml.XML_ATTR_Create(xmlDoc, "Unit", _settingList[i].unit);
                                xml.XML_NODE_AppendAttribute(newSettingNode, attributeUnit);
                                // DefaultVisible is always written, so a reload never falls back
                                // to its true default for a saved setting.
                                XmlAttribute attributeDefaultVisible = xml.XML_ATTR_Create(xmlDoc, "DefaultVisible", _settingList[i].defaultVisible);
                                xml.XML_NODE_AppendAttribute(newSettingNode, attributeDefaultVisible);
                                // The setting element is attached to Settings only after all its
                                // attributes are set.
                                xml.XML_NODE_AppendChildNode(retNode, newSettingNode);
                            }
                            // The returned node holds one child per setting, and an empty list
                            // gives an empty Settings element.
                            return retNode;
                        }
                        /// <summary>
                        /// The index is a position in the list that CorrectSettings ordered. An
                        /// index out of range is ignored without an error.
                        /// </summary>
                        public void SetSetting(int setting, int value)
                        {
                            // Valid indexes run from 0 to Count minus 1, and both the negative
                            // side and the upper side are checked.
                            if (setting < 0 || setting >= _settingList.Count)
                                return;
                            // For example, with SlowDown, SetSetting(2, 50) passes 50 to the start
                            // speed, because that setting was the third one added.
                            _settingList[setting].SetValue(value);
                        }
                        /// <summary>
                        /// An index out of range returns -1 and "?" rather than throwing.
                        /// </summary>
                        public void GetSetting(int setting, out int value, out string settingName)
                        {
                            // The out parameters are assigned before the bounds check, because C#
                            // requires them to be set on every return path.
                            value = -1;
                            // A "?" name together with -1 lets callers tell a bad index apart from
                            // a real setting.
                            settingName = "?";
                            if (setting < 0 || setting >= _settingList.Count)
                                return;
                            // The value is read through valueInt, so the caller always gets an int
                            // whatever the setting's stored type.
                            value = _settingList[setting].valueInt;
                            // The raw setting name is returned here, and GetSettingLanguageString
                            // gives the display text instead.
                            settingName = _settingList[setting].settingName;
                        }
                        /// <summary>
                        /// Uses the same index rules as GetSetting, but returns text from
                        /// ToLanguageString and the unit from ToUnit, for display.
                        /// </summary>
                        public void GetSettingLanguageString(int setting, out int value, out CT_Units.Unit unit, out string settingName)
                        {
                            // Unit None, value -1 and "?" are the results for an index out of
                            // range.
                            unit = CT_Units.Unit.None;
                            value = -1;
                            settingName = "?";
                            if (setting < 0 || setting >= _settingList.Count)
                                return;
                            // The value comes from the same valueInt that GetSetting uses, so both
                            // methods report the same number.
                            value = _settingList[setting].valueInt;
                            // The unit comes from ToUnit on the setting, not from the stored unit
                            // field that ToXmlNode writes.
                            unit = _settingList[setting].ToUnit();
                            // ToLanguageString replaces the raw name used by GetSetting.
                            settingName = _settingList[setting].ToLanguageString();
                        }
                        /// <summary>
                        /// Gives each setting a slot from 1 to 4 based on its name, following the
                        /// order CorrectSettings uses. A slot with no matching setting stays at -1.
                        /// Names from other incident types share slot numbers, which is safe only
                        /// because CorrectSettings keeps one type's settings at a time.
                        /// </summary>
                        public void GetSettings(out int setting1, out int setting2, out int setting3, out int setting4)
                        {
                            // -1 in a slot means no setting for that slot was found in the list.
                            setting1 = -1;
                            setting2 = -1;
                            setting3 = -1;
                            setting4 = -1;
                            // Slots are matched by name, not by position, so this works whatever
                            // order the list is in.
                            for (int i = 0; i < _settingList.Count; i++)
                            {
                                // 0 marks a name that matches none of the checks below.
                                int sett = 0;
                                #region StopVisio
                                // Names are compared with the enum member names as text, and C#
                                // string == is exact and case-sensitive.
                                if (_settingList[i].settingName == Setting.SETTINGS.IncStopVisioF_ThresholdSec.ToString())
                                    sett = 1;
                                else if (_settingList[i].settingName == Setting.SETTINGS.IncStopVisioC_ThresholdSec.ToString())
                                    sett = 2;
                                #endregion
                                #region StopF
                                else if (_settingList[i].settingName == Setting.SETTINGS.IncStopF_ThresholdSec.ToString())
                                    sett = 1;
                                #endregion
                                #region StopC
                                else if (_settingList[i].settingName == Setting.SETTINGS.IncStopC_ThresholdSec.ToString())
                                    sett = 1;
                                #endregion
                                #region SlowVeh
                                else if (_settingList[i].settingName == Setting.SETTINGS.IncSlowVeh_ThresholdKmh.ToString())
                                    sett = 1;
                                else if (_settingList[i].settingName == Setting.SETTINGS.IncSlowVeh_UseMeanSpeed.ToString())
                                    sett = 2;
                                #endregion
                                #region SlowDown
                                else if (_settingList[i].settingName == Setting.SETTINGS.IncSlowDown_StartPeriodSec.ToString())
                                    sett = 1;
                                else if (_settingList[i].settingName == Setting.SETTINGS.IncSlowDown_StopPeriodSec.ToString())
                                    sett = 2;
                                else if (_settingList[i].settingName == Setting.SETTINGS.IncSlowDown_StartSpeedKmh.ToString())
                                    sett = 3;
                                else if (_settingList[i].settingName == Setting.SETTINGS.IncSlowDown_StopSpeedKmh.ToString())
                                    sett = 4;
                                #endregion
                                #region ParkingViolation
                                else if (_settingList[i].settingName == Setting.SETTINGS.ParkingViolation_ThresholdSec.ToString())
                                    sett = 1;
                                else if (_settingList[i].settingName == Setting.SETTINGS.ParkingViolation_Sensitivity.ToString())
                                    sett = 2;
                                #endregion
                                // Slot 0, an unknown name, is left out of the switch, so that
                                // setting is ignored.
                                switch (sett)
                                {
                                    // For a StopF list, only this slot is filled and setting2 to
                                    // setting4 stay -1.
                                    case 1:
                                        setting1 = _settingList[i].valueInt;
                                        break;
                                    // For StopVisio this receives the C threshold, and for SlowVeh
                                    // the mean speed flag.
                                    case 2:
                                        setting2 = _settingList[i].valueInt;
                                        break;
                                    // Only the SlowDown start speed maps to slot 3.
                                    case 3:
                                        setting3 = _settingList[i].valueInt;
                                        break;
                                    // Only the SlowDown stop speed maps to slot 4, so slot 4 is
                                    // filled only for SlowDown incidents.
                                    case 4:
                                        setting4 = _settingList[i].valueInt;
                                        break;
                                }
                            }
                        }
                    }
                    #endregion
                    #region public enums
                    /// <summary>
                    /// Ok is the first member, so it is the value an INCSTATE field holds when
                    /// nothing has been assigned.
                    /// </summary>
                    public enum INCSTATE
                    {
                        Ok,
                        Inhibited,
                        Disabled,
                        NA
                    }
                    #endregion
                }
                /// <summary>
                /// Holds one measurement of a lane: a type string, the active and inhibit flags,
                /// and the settings that type needs.
                /// </summary>
                public class CT_Measurement
                {
                    #region public attributs
                    /// <summary>
                    /// The setter of mesType replaces mesSettings entirely, so any values already
                    /// set are lost when the type changes.
                    /// </summary>
                    string _mesType;
                    /// <summary>
                    /// Reading the property has no side effects, but setting it rebuilds
                    /// mesSettings.
                    /// </summary>
                    public string mesType
                    {
                        get
                        {
                            return _mesType;
                        }
                        set
                        {
                            // The field is set first so that the new MesSettings is built from the
                            // new type.
                            _mesType = value;
                            // A type other than #C1 to #C4 leaves the new settings empty.
                            mesSettings = new MesSettings(_mesType);
                        }
                    }
                    /// <summary>
                    /// Stored as the ActiveMes attribute.
                    /// </summary>
                    public bool mesActive;
                    /// <summary>
                    /// Stored as the InhibitMes attribute.
                    /// </summary>
                    public bool mesInhibit;
                    /// <summary>
                    /// The initializer means mesSettings is never null after the default
                    /// constructor.
                    /// </summary>
                    public MesSettings mesSettings = new MesSettings();
                    #endregion
                    #region public methods
                    /// <summary>
                    /// Leaves mesType null and mesSettings empty until the type is assigned.
                    /// </summary>
                    public CT_Measurement()
                    {
                    }
                    /// <summary>
                    /// Each attribute is read separately, so a missing one leaves its field at its
                    /// default value (null or false) without stopping the rest.
                    /// </summary>
                    public CT_Measurement(XmlNode nodeMeasurement)
                    {
                        try
                        {
                            // This assigns the backing field directly, so the mesType setter does
                            // not run and rebuild mesSettings. The settings are then loaded from
                            // XML below.
                            _mesType = xml.XML_ATTR_Get(nodeMeasurement, "MesType");
                        }
                        catch { }
                        try
                        {
                            // Boolean.Parse accepts only true or false, ignoring case, and any
                            // other text throws and is caught, leaving false.
                            mesActive = System.Boolean.Parse(xml.XML_ATTR_Get(nodeMeasurement, "ActiveMes"));
                        }
                        catch { }
                        try
                        {
                            // InhibitMes is read the same way, so a missing attribute means the
                            // measurement is not inhibited.
                            mesInhibit = System.Boolean.Parse(xml.XML_ATTR_Get(nodeMeasurement, "InhibitMes"));
                        }
                        catch { }
                        // The settings are looked up as the child named Settings, which is the
                        // element MesSettings.ToXmlNode writes.
                        XmlNode nodeSettings = xml.XML_NODE_GetChildNode(nodeMeasurement, "Settings");
                        // When _mesType is null because the attribute was missing, no case in
                        // CorrectSettings matches and the settings end up empty.
                        mesSettings = new MesSettings(nodeSettings, _mesType);
                    }
                    /// <summary>
                    /// nbClass controls which class threshold setting is allowed to stay, see
                    /// MesSettings.Correct.
                    /// </summary>
                    public void Correct(int nbClass)
                    {
                        // The getter returns the same _mesType the constructor set, so Correct
                        // uses the type that was loaded.
                        mesSettings.Correct(mesType, nbClass);
                    }
                    public XmlNode ToXmlNode(System.Xml.XmlDocument xmlDoc)
                    {
                        // The attribute names written here are the same ones the XML constructor
                        // reads.
                        XmlNode retNode = xml.XML_NODE_Create(xmlDoc, "Measurement");
                        XmlAttribute attributeMesType = xml.XML_ATTR_Create(xmlDoc, "MesType", _mesType);
                        xml.XML_NODE_AppendAttribute(retNode, attributeMesType);
                        // The bool is written through the helper and read back with Boolean.Parse.
                        XmlAttribute attributeActiveMes = xml.XML_ATTR_Create(xmlDoc, "ActiveMes", mesActive);
                        xml.XML_NODE_AppendAttribute(retNode, attributeActiveMes);
                        XmlAttribute attributeInhibitMes = xml.XML_ATTR_Create(xmlDoc, "InhibitMes", mesInhibit);
                        xml.XML_NODE_AppendAttribute(retNode, attributeInhibitMes);
                        // The settings are nested inside Measurement, so the constructor's child
                        // lookup finds them.
                        xml.XML_NODE_AppendChildNode(retNode, mesSettings.ToXmlNode(xmlDoc));
                        return retNode;
                    }
                    /// <summary>
                    /// Compares the type, the flags and the settings. mesSettings is compared by
                    /// name, value text and unit, in order.
                    /// </summary>
                    public bool IsSimilarTo(CT_Measurement measurement)
                    {
                        // A null argument is never similar, including when this instance is empty.
                        if (measurement == null)
                            return false;
                        // C# string != compares text, so two measurements whose types are both
                        // null count as equal here.
                        if (mesType != measurement.mesType)
                            return false;
                        if (mesActive != measurement.mesActive)
                            return false;
                        if (mesInhibit != measurement.mesInhibit)
                            return false;
                        // The settings comparison runs last and only after the cheaper fields have
                        // matched.
                        if (!mesSettings.IsSimilarTo(measurement.mesSettings))
                            return false;
                        return true;
                    }
                    #endregion
                    #region public classes
                    /// <summary>
                    /// Holds at most one setting, the class threshold for the measurement type,
                    /// when that class is allowed.
                    /// </summary>
                    public class MesSettings
                    {
                        /// <summary>
                        /// Count is 0 or 1 after CorrectSettings, because each type case adds one
                        /// setting at most.
                        /// </summary>
                        public int Count
                        {
                            get
                            {
                                return _settingList.Count;
                            }
                        }
                        /// <summary>
                        /// The initializer means the XML constructor can add to the list without
                        /// creating it first.
                        /// </summary>
                        List<Setting> _settingList = new List<Setting>();
                        /// <summary>
                        /// Leaves the list empty with no type, which is the state CT_Measurement
                        /// starts from.
                        /// </summary>
                        public MesSettings()
                        {
                        }
                        /// <summary>
                        /// Allows every class, so the single default for mesType is added when its
                        /// type is one of #C1 to #C4.
                        /// </summary>
                        public MesSettings(string mesType)
                        {
                            // The list is empty at this point, so FindSetting finds nothing and
                            // the default itself is added.
                            CorrectSettings(mesType, true, true, true, true);
                        }
                        /// <summary>
                        /// Keeps a type's setting only if nbClass allows that class. For example,
                        /// with nbClass 3, #C1 and #C2 keep their setting and #C3 and #C4 end up
                        /// empty. nbClass 1 and 2 give the same result. A value of 0 removes all
                        /// settings, and a value outside 0 to 5 leaves the list unchanged.
                        /// </summary>
                        public void Correct(string mesType, int nbClass)
                        {
                            // For example, nbClass 4 allows C1, C2 and C3, so a #C4 measurement
                            // loses its setting and Count becomes 0.
                            switch (nbClass)
                            {
                                // Every flag is false, so the list ends empty whatever the type.
                                case 0:
                                    CorrectSettings(mesType, false, false, false, false);
                                    break;
                                case 1:
                                    CorrectSettings(mesType, true, false, false, false);
                                    break;
                                case 2:
                                    CorrectSettings(mesType, true, false, false, false);
                                    break;
                                case 3:
                                    CorrectSettings(mesType, true, true, false, false);
                                    break;
                                case 4:
                                    CorrectSettings(mesType, true, true, true, false);
                                    break;
                                case 5:
                                    // Allows every class, the same as the XML and type
                                    // constructors.
                                    CorrectSettings(mesType, true, true, true, true);
                                    break;
                            }
                        }
                        /// <summary>
                        /// Unlike the incident settings, an existing setting is kept as it is and
                        /// is not corrected from its default. A type other than #C1 to #C4, or a
                        /// class that is not allowed, leaves the list empty.
                        /// </summary>
                        void CorrectSettings(string mesType, bool allowC1, bool allowC2, bool allowC3, bool allowC4)
                        {
                            // The old list stays in place until the end so the lookups below can
                            // find the stored settings.
                            List<Setting> settingList = new List<Setting>();
                            // A C# switch on a string matches exactly and case-sensitively, and a
                            // null string matches no case.
                            switch (mesType)
                            {
                                // Each type string maps to one default setting of its own.
                                case "#C1":
                                    // A class that is not allowed skips the block, so the type
                                    // keeps no setting.
                                    if (allowC1)
                                    {
                                        Setting ReferenceDefaultSetting1 = Setting.DefaultMesSetting_Qc1Dm();
                                        Setting existingSetting1 = Setting.FindSetting(_settingList, ReferenceDefaultSetting1.settingName);
                                        // A stored setting with the default's name is kept as it
                                        // is.
                                        if (existingSetting1 != null)
                                            settingList.Add(existingSetting1);
                                        else
                                            settingList.Add(ReferenceDefaultSetting1);
                                    }
                                    break;
                                // #C2 follows the same steps with its own default.
                                case "#C2":
                                    if (allowC2)
                                    {
                                        Setting ReferenceDefaultSetting1 = Setting.DefaultMesSetting_Qc2Dm();
                                        Setting existingSetting1 = Setting.FindSetting(_settingList, ReferenceDefaultSetting1.settingName);
                                        if (existingSetting1 != null)
                                            settingList.Add(existingSetting1);
                                        else
                                            settingList.Add(ReferenceDefaultSetting1);
                                    }
                                    break;
                                // #C3 follows the same steps with its own default.
                                case "#C3":
                                    if (allowC3)
                                    {
                                        Setting ReferenceDefaultSetting1 = Setting.DefaultMesSetting_Qc3Dm();
                                        Setting existingSetting1 = Setting.FindSetting(_settingList, ReferenceDefaultSetting1.settingName);
                                        if (existingSetting1 != null)
                                            settingList.Add(existingSetting1);
                                        else
                                            settingList.Add(ReferenceDefaultSetting1);
                                    }
                                    break;
                                // #C4 follows the same steps with its own default.
                                case "#C4":
                                    if (allowC4)
                                    {
                                        Setting ReferenceDefaultSetting1 = Setting.DefaultMesSetting_Qc4Dm();
                                        Setting existingSetting1 = Setting.FindSetting(_settingList, ReferenceDefaultSetting1.settingName);
                                        if (existingSetting1 != null)
                                            settingList.Add(existingSetting1);
                                        else
                                            settingList.Add(ReferenceDefaultSetting1);
                                    }
                                    break;
                            }
                            //clear from not required settings
                            _settingList = settingList;
                        }
                        /// <summary>
                        /// Loads the same way as IncSettings, then keeps only the setting that
                        /// matches mesType, with every class allowed.
                        /// </summary>
                        public MesSettings(XmlNode nodeSettings, string mesType)
                        {
                            // A null node skips loading, and CorrectSettings below then adds the
                            // default for the type.
                            if (nodeSettings != null)
                            {
                                System.Xml.XmlNodeList nodes = xml.XML_NODE_GetChilds(nodeSettings);
                                if (nodes != null)
                                {
                                    // Failures are handled per node, so one bad setting does not
                                    // stop the others from loading.
                                    for (int i = 0; i < nodes.Count; i++)
                                    {
                                        try
                                        {
                                            object value = null;
                                            object min = null;
                                            object max = null;
                                            // The type is set before Value, MinValue and MaxValue
                                            // are read, because they are parsed with it.
                                            Type type = xml.CT_Int;
                                            bool visibility = true;
                                            string settingName = xml.XML_NODE_GetNodeName(nodes[i]);
                                            // The type name comes from the FullName that ToXmlNode
                                            // writes.
                                            try { type = Type.GetType(xml.XML_ATTR_Get(nodes[i], "Type")); }
                                            catch { }
                                            CT_Units.Unit unit = CT_Units.Unit.None;
                                            try { unit = CT_Units.StringToUnit(xml.XML_ATTR_Get(nodes[i], "Unit")); }
                                            catch { }
                                            try { value = xml.XML_ATTR_Get(nodes[i], "Value", type); }
                                            catch { }
                                            try { min = xml.XML_ATTR_Get(nodes[i], "MinValue", type); }
                                            catch { }
                                            try { max = xml.XML_ATTR_Get(nodes[i], "MaxValue", type); }
                                            catch { }
                                            try { visibility = bool.Parse(xml.XML_ATTR_Get(nodes[i], "DefaultVisible")); }
                                            catch { visibility = true; }
                                            // The parsed pieces are combined into one Setting, and
                                            // the later correction decides whether it stays.
                                            Setting setting = new Setting(settingName, type, unit, value, min, max, visibility);
                                            // Settings with other names are added now but dropped
                                            // by CorrectSettings unless they match the measurement
                                            // type.
                                            _settingList.Add(setting);
                                        }
                                        catch { }
                                    }
                                }
                            }
                            // All classes are allowed here, so nbClass limits apply only when
                            // Correct is called later.
                            CorrectSettings(mesType, true, true, true, true);
                        }
                        /// <summary>
                        /// Writes the same format as the incident settings, so both use the same
                        /// layout for saving and loading.
                        /// </summary>
                        public XmlNode ToXmlNode(System.Xml.XmlDocument xmlDoc)
                        {
                            XmlNode retNode = xml.XML_NODE_Create(xmlDoc, "Settings");
                            // With at most one setting kept, this usually writes zero or one child
                            // element.
                            for (int i = 0; i < _settingList.Count; i++)
                            {
                                XmlNode newSettingNode = xml.XML_NODE_Create(xmlDoc, _settingList[i].settingName);
                                XmlAttribute attributeValue = xml.XML_ATTR_Create(xmlDoc, "Value", _settingList[i].value);
                                xml.XML_NODE_AppendAttribute(newSettingNode, attributeValue);
                                XmlAttribute attributeMinValue = xml.XML_ATTR_Create(xmlDoc, "MinValue", _settingList[i].minValue);
                                xml.XML_NODE_AppendAttribute(newSettingNode, attributeMinValue);
                                XmlAttribute attributeMaxValue = xml.XML_ATTR_Create(xmlDoc, "MaxValue", _settingList[i].maxValue);
                                xml.XML_NODE_AppendAttribute(newSettingNode, attributeMaxValue);
                                XmlAttribute attributeType = xml.XML_ATTR_Create(xmlDoc, "Type", _settingList[i].type.FullName);
                                xml.XML_NODE_AppendAttribute(newSettingNode, attributeType);
                                XmlAttribute attributeUnit = xml.XML_ATTR_Create(xmlDoc, "Unit", _settingList[i].unit);
                                xml.XML_NODE_AppendAttribute(newSettingNode, attributeUnit);
                                XmlAttribute attributeDefaultVisible = xml.XML_ATTR_Create(xmlDoc, "DefaultVisible", _settingList[i].defaultVisible);
                                xml.XML_NODE_AppendAttribute(newSettingNode, attributeDefaultVisible);
                                xml.XML_NODE_AppendChildNode(retNode, newSettingNode);
                            }
                            return retNode;
                        }
                        /// <summary>
                        /// Only index 0 can be valid here, because the list holds one setting at
                        /// most.
                        /// </summary>
                        public void SetSetting(int setting, int value)
                        {
                            if (setting < 0 || setting >= _settingList.Count)
                                return;
                            _settingList[setting].SetValue(value);
                        }
                        /// <summary>
                        /// Gives the display name and unit of the class threshold, or -1, None and
                        /// "?" for any index but a valid one.
                        /// </summary>
                        public void GetSettingLanguageString(int setting, out int value, out CT_Units.Unit unit, out string settingName)
                        {
                            unit = CT_Units.Unit.None;
                            value = -1;
                            settingName = "?";
                            if (setting < 0 || setting >= _settingList.Count)
                                return;
                            value = _settingList[setting].valueInt;
                            unit = _settingList[setting].ToUnit();
                            settingName = _settingList[setting].ToLanguageString();
                        }
                        /// <summary>
                        /// Same bounds rule as SetSetting, so an empty list always gives -1 and
                        /// "?".
                        /// </summary>
                        public void GetSetting(int setting, out int value, out string settingName)
                        {
                            value = -1;
                            settingName = "?";
                            if (setting < 0 || setting >= _settingList.Count)
                                return;
                            value = _settingList[setting].valueInt;
                            settingName = _settingList[setting].settingName;
                        }
                        /// <summary>
                        /// Every class threshold name maps to slot 1, so if more than one is
                        /// present, the last one in the list wins. Slots 2 to 4 always remain -1.
                        /// </summary>
                        public void GetSettings(out int setting1, out int setting2, out int setting3, out int setting4)
                        {
                            // Out parameters must be assigned on every path, and -1 means not
                            // present.
                            setting1 = -1;
                            setting2 = -1;
                            setting3 = -1;
                            setting4 = -1;
                            // The list usually holds one entry, so this loop normally runs zero
                            // times or once.
                            for (int i = 0; i < _settingList.Count; i++)
                            {
                                int sett = 0;
                                #region Qc
                                // Names are compared with enum member names as text, exactly and
                                // case-sensitively.
                                if (_settingList[i].settingName == Setting.SETTINGS.MesQc1_Qc1Qc2ThresholdDm.ToString() ||
                                    _settingList[i].settingName == Setting.SETTINGS.MesQc1_Qc2Qc3ThresholdDm.ToString() ||
                                    _settingList[i].settingName == Setting.SETTINGS.MesQc1_Qc3Qc4ThresholdDm.ToString() ||
                                    _settingList[i].settingName == Setting.SETTINGS.MesQc1_Qc4Qc5ThresholdDm.ToString() ||
                                    _settingList[i].settingName == Setting.SETTINGS.MesQc1_Qc5Qc6ThresholdDm.ToString())
                                    sett = 1;
                                #endregion
                                switch (sett)
                                {
                                    case 1:
                                        // For a #C1 list with a stored threshold, setting1 gets
                                        // that threshold's int value.
                                        setting1 = _settingList[i].valueInt;
                                        break;
                                    case 2:
                                        setting2 = _settingList[i].valueInt;
                                        break;
                                    case 3:
                                        setting3 = _settingList[i].valueInt;
                                        break;
                                    case 4:
                                        setting4 = _settingList[i].valueInt;
                                        break;
                                }
                            }
                        }
                        /// <summary>
                        /// Compares the lists in order, so the same settings stored in a different
                        /// order count as different. Values are compared through ToString, which
                        /// means a boxed int and a string with the same text are treated as equal.
                        /// </summary>
                        public bool IsSimilarTo(MesSettings mesSettings)
                        {
                            // A null argument counts as not similar.
                            if (mesSettings == null)
                                return false;
                            // Lists of different lengths are never similar, so an empty list and a
                            // one-entry list differ.
                            if (_settingList.Count != mesSettings._settingList.Count)
                                return false;
                            for (int i = 0; i < _settingList.Count; i++)
                            {
                                // Names are compared by position, not looked up by name.
                                if (_settingList[i].settingName != mesSettings._settingList[i].settingName)
                                    return false;
                                if (_settingList[i].value.ToString() != mesSettings._settingList[i].value.ToString())
                                    return false;
                                // The unit comparison uses the stored unit field, not ToUnit.
                                if (_settingList[i].unit != mesSettings._settingList[i].unit)
                                    return false;
                            }
                            // Reached only when every position matched on name, value text and
                            // unit.
                            return true;
                        }
                    }
                    #endregion
                }
                /// <summary>
                /// Holds a flow line's distance and size, read from and written to one element's
                /// attributes.
                /// </summary>
                public class CT_FlowLine
                {
                    #region public attributs
                    /// <summary>
                    /// Stored as the DistanceDm attribute.
                    /// </summary>
                    public int distanceDm;
                    /// <summary>
                    /// Stored as the SizeDm attribute.
                    /// </summary>
                    public int sizeDm;
                    #endregion
                    #region public methods
                    /// <summary>
                    /// Leaves both fields at 0.
                    /// </summary>
                    public CT_FlowLine()
                    {
                    }
                    /// <summary>
                    /// A missing or non-numeric attribute leaves that field at 0.
                    /// </summary>
                    public CT_FlowLine(XmlNode nodeFlowLine)
                    {
                        try
                        {
                            // int.Parse throws on null or on text that is not a number, and the
                            // catch keeps the field at 0.
                            distanceDm = int.Parse(xml.XML_ATTR_Get(nodeFlowLine, "DistanceDm"));
                        }
                        catch { }
                        try
                        {
                            // SizeDm is parsed on its own, so a bad DistanceDm does not stop it
                            // from loading.
                            sizeDm = int.Parse(xml.XML_ATTR_Get(nodeFlowLine, "SizeDm"));
                        }
                        catch { }
                    }
                    public XmlNode ToXmlNode(System.Xml.XmlDocument xmlDoc)
                    {
                        // The element name is Measurement, not FlowLine, so anything that reads
                        // the file back has to expect that name.
                        XmlNode retNode = xml.XML_NODE_Create(xmlDoc, "Measurement");
                        // The attribute names match the ones the XML constructor reads.
                        XmlAttribute attributeDistanceDm = xml.XML_ATTR_Create(xmlDoc, "DistanceDm", distanceDm);
                        xml.XML_NODE_AppendAttribute(retNode, attributeDistanceDm);
                        XmlAttribute attributeSizeDm = xml.XML_ATTR_Create(xmlDoc, "SizeDm", sizeDm);
                        xml.XML_NODE_AppendAttribute(retNode, attributeSizeDm);
                        // The node holds only the two attributes and no child elements.
                        return retNode;
                    }
                    /// <summary>
                    /// Two flow lines are similar only when both fields are equal.
                    /// </summary>
                    public bool IsSimilarTo(CT_FlowLine flowLine)
                    {
                        if (flowLine == null)
                            return false;
                        if (distanceDm != flowLine.distanceDm)
                            return false;
                        if (sizeDm != flowLine.sizeDm)
                            return false;
                        return true;
                    }
                    #endregion
                }
                /// <summary>
                /// Inherits AddSetting from Mask.Settings, which SetLaneType uses to add its
                /// defaults.
                /// </summary>
                public class LaneSettings : Mask.Settings
                {
                    #region public methods
                    public LaneSettings()
                    {
                        Mask.Settings settings = new Mask.Settings();
                    }
                    /// <summary>
                    /// Only lane types whose ToInt returns 7 or 8 add settings, which are a
                    /// presence sensitivity and a stop sensitivity. Every other lane type adds
                    /// nothing. Whatever AddSetting does with duplicates decides what happens when
                    /// this is called more than once.
                    /// </summary>
                    public void SetLaneType(LaneType laneType)
                    {
                        // Lane settings are chosen by the int from ToInt, not by the LaneType
                        // object itself.
                        int toSet = laneType.ToInt();
                        switch (toSet)
                        {
                            #region parking & presence
                            // Stacked case labels in C# share one body, so 7 and 8 add the same
                            // settings.
                            case 7:
                            case 8:
                                {
                                    // Presence sensitivity is added before stop sensitivity, which
                                    // fixes their order in the settings.
                                    Setting set1 = Setting.DefaultLaneSetting_Presence_Sensitivity();
                                    AddSetting(set1);
                                    // The stop sensitivity is added second.
                                    Setting set2 = Setting.DefaultLaneSetting_Stop_Sensitivity();
                                    AddSetting(set2);
                                    break;
                                }
                                #endregion
                        }
                    }
                    #endregion
                }
            }
        }
    }
}
