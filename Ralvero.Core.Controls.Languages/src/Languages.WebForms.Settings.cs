/*
 * Supplies the localized text for several web pages (statistics, incidents, the LprClassifSettings
 * and VmsSettings forms) and for the save, cancel and validation messages they share. Every method
 * is a one-line lookup of one hard-coded key through ResourceManager.GetString. Because nothing is
 * cached, each call resolves against the thread's current UI culture at that moment, not the
 * culture in effect when the object was built. Incident, LprClassifSettings, VmsSettings and
 * GlobalSettings each keep their own reference to whatever ResourceManager the caller passes in,
 * so several of them can share one manager. That manager must be non-null before any method runs.
 */
using System;
using System.Resources;

namespace Ralvero.Core.Controls.Languages
{
    public partial class Languages
    {
        public partial class WebForms
        {
            public partial class Statistics
            {
                /// <summary>
                /// Like every getter in this file, this returns whatever GetString finds for the
                /// key. When neither the current culture nor the neutral fallback resources contain
                /// the key, the result is null, so page code that binds these labels should
                /// tolerate a null string.
                /// </summary>
                public String GetString_LastHour()
                {
                    // Keys are plain string literals, so renaming an entry in the resource file
                    // without changing it here compiles cleanly. The label then comes back null at
                    // run time instead of failing at build time.
                    return _rm.GetString("WEB_STATS_LASTHOUR");
                }

                public String GetString_LastDay()
                {
                    return _rm.GetString("WEB_STATS_LASTDAY");
                }

                public String GetString_From()
                {
                    return _rm.GetString("WEB_STATS_FROM");
                }

                public String GetString_To()
                {
                    return _rm.GetString("WEB_STATS_TO");
                }

                public String GetString_Camera()
                {
                    return _rm.GetString("WEB_STATS_CAMERA");
                }

                public String GetString_Total()
                {
                    return _rm.GetString("WEB_STATS_TOTAL");
                }

                public String GetString_LastUpdate()
                {
                    return _rm.GetString("WEB_STATS_LASTUPDATE");
                }

                /// <summary>
                /// Each Statistics key uses the WEB_STATS_ prefix followed by the upper-cased
                /// method suffix. That makes it easy to find the resource entry from the method
                /// name in this class.
                /// </summary>
                public String GetString_DateRange()
                {
                    return _rm.GetString("WEB_STATS_DATERANGE");
                }

                public String GetString_Refresh()
                {
                    return _rm.GetString("WEB_STATS_REFRESH");
                }

                public String GetString_DateRangeError()
                {
                    // The error text is returned exactly as stored. This method does not check any
                    // dates, so deciding when a date range is wrong and showing this message is
                    // left to the caller.
                    return _rm.GetString("WEB_STATS_DATERANGEERROR");
                }
            }

            /// <summary>
            /// Labels for the incident page, read through the manager supplied at construction. The
            /// three keys share the WEB_INCIDENT_ prefix.
            /// </summary>
            public class Incident
            {
                /// <summary>
                /// Assigned only in the constructor and never reassigned in this class. The object
                /// keeps the reference it was given, so later changes to that manager are seen
                /// here.
                /// </summary>
                private ResourceManager _rm;

                /// <summary>
                /// A null manager is accepted without a check. The failure then shows up later as a
                /// NullReferenceException on the first getter call, not here.
                /// </summary>
                public Incident(ResourceManager rm)
                {
                    _rm = rm;
                }

                public String GetString_LastUpdate()
                {
                    return _rm.GetString("WEB_INCIDENT_LASTUPDATE");
                }

                public String GetString_NumberIncidents()
                {
                    // The key abbreviates the suffix to NUMBERINC, so search by the exact key
                    // string rather than the method name when tracing this label.
                    return _rm.GetString("WEB_INCIDENT_NUMBERINC");
                }

                public String GetString_Refresh()
                {
                    return _rm.GetString("WEB_INCIDENT_REFRESH");
                }
            }

            /// <summary>
            /// Labels for the LprClassifSettings form. The keys fall into General, DataMerge,
            /// Sensor and Incident groups after the WEB_LPRCLASSIF_ prefix, and the method names
            /// mirror these groups. The mapping is not always letter for letter:
            /// GetString_EquipmentType reads WEB_LPRCLASSIF_TYPE, and
            /// GetString_General_EnableContextImage reads ..._GEN_CONTEXTIMAGE.
            /// </summary>
            public class LprClassifSettings
            {
                /// <summary>
                /// Set once by the constructor, and the only state each getter reads.
                /// </summary>
                private ResourceManager _rm;

                public LprClassifSettings(ResourceManager rm)
                {
                    _rm = rm;
                }

                public String GetString_Equipment()
                {
                    return _rm.GetString("WEB_LPRCLASSIF_EQUIPMENT");
                }

                public String GetString_EquipmentType()
                {
                    return _rm.GetString("WEB_LPRCLASSIF_TYPE");
                }

                public String GetString_TxtResult()
                {
                    return _rm.GetString("WEB_LPRCLASSIF_TXTRESULT");
                }

                public String GetString_General_Header()
                {
                    return _rm.GetString("WEB_LPRCLASSIF_GEN_HEADER");
                }

                /// <summary>
                /// The General group keys are abbreviated to GEN in the resource file, so
                /// WEB_LPRCLASSIF_GEN_CAMERAID is the entry behind this method.
                /// </summary>
                public String GetString_General_CameraId()
                {
                    return _rm.GetString("WEB_LPRCLASSIF_GEN_CAMERAID");
                }

                public String GetString_General_CameraName()
                {
                    return _rm.GetString("WEB_LPRCLASSIF_GEN_CAMERANAME");
                }

                public String GetString_General_LaneId()
                {
                    return _rm.GetString("WEB_LPRCLASSIF_GEN_LANEID");
                }

                public String GetString_General_Orientation()
                {
                    return _rm.GetString("WEB_LPRCLASSIF_GEN_ORIENTATION");
                }

                public String GetString_General_AnimateThumbnails()
                {
                    return _rm.GetString("WEB_LPRCLASSIF_GEN_ANIMATETHUMBNAILS");
                }

                public String GetString_General_EnableContextImage()
                {
                    return _rm.GetString("WEB_LPRCLASSIF_GEN_CONTEXTIMAGE");
                }

                public String GetString_DataMerge_Header()
                {
                    return _rm.GetString("WEB_LPRCLASSIF_DATAMERGE_HEADER");
                }

                public String GetString_DataMerge_AssignDelay()
                {
                    return _rm.GetString("WEB_LPRCLASSIF_DATAMERGE_ASSIGNDELAY");
                }

                public String GetString_DataMerge_Settings()
                {
                    return _rm.GetString("WEB_LPRCLASSIF_DATAMERGE_SETTINGS");
                }

                /// <summary>
                /// The three Sensor_Enable getters line up one-to-one with the LprHeader,
                /// ClassifHeader and ContextHeader getters below. Each is a separate key, so a new
                /// sensor kind needs new methods and new resource entries.
                /// </summary>
                public String GetString_Sensor_Enable_Lpr()
                {
                    return _rm.GetString("WEB_LPRCLASSIF_SENSOR_ENABLE_LPR");
                }

                public String GetString_Sensor_Enable_Classif()
                {
                    return _rm.GetString("WEB_LPRCLASSIF_SENSOR_ENABLE_CLASSIF");
                }

                public String GetString_Sensor_Enable_Context()
                {
                    return _rm.GetString("WEB_LPRCLASSIF_SENSOR_ENABLE_CONTEXT");
                }

                public String GetString_Sensor_LprHeader()
                {
                    return _rm.GetString("WEB_LPRCLASSIF_SENSOR_LPRHEADER");
                }

                public String GetString_Sensor_ClassifHeader()
                {
                    return _rm.GetString("WEB_LPRCLASSIF_SENSOR_CLASSIFHEADER");
                }

                public String GetString_Sensor_ContextHeader()
                {
                    return _rm.GetString("WEB_LPRCLASSIF_SENSOR_CONTEXTHEADER");
                }

                /// <summary>
                /// The address and the three port labels are plain text. No address or port value
                /// is parsed or checked by this class.
                /// </summary>
                public String GetString_Sensor_IpAddress()
                {
                    return _rm.GetString("WEB_LPRCLASSIF_SENSOR_IPADDRESS");
                }

                public String GetString_Sensor_CommandPort()
                {
                    return _rm.GetString("WEB_LPRCLASSIF_SENSOR_COMMANDPORT");
                }

                public String GetString_Sensor_StreamPort()
                {
                    return _rm.GetString("WEB_LPRCLASSIF_SENSOR_STREAMPORT");
                }

                public String GetString_Sensor_TimePort()
                {
                    return _rm.GetString("WEB_LPRCLASSIF_SENSOR_TIMEPORT");
                }

                public String GetString_Incident_Header()
                {
                    return _rm.GetString("WEB_LPRCLASSIF_INCIDENT_HEADER");
                }

                public String GetString_Incident_Duration()
                {
                    return _rm.GetString("WEB_LPRCLASSIF_INCIDENT_DURATION");
                }

                public String GetString_Incident_MinSpeed()
                {
                    return _rm.GetString("WEB_LPRCLASSIF_INCIDENT_MINSPEED");
                }

                public String GetString_Incident_MaxSpeed()
                {
                    return _rm.GetString("WEB_LPRCLASSIF_INCIDENT_MAXSPEED");
                }

                /// <summary>
                /// The method suffix Confi appears unchanged in the key (MINLPRCONFI), so the two
                /// can be matched directly.
                /// </summary>
                public String GetString_Incident_MinLprConfi()
                {
                    return _rm.GetString("WEB_LPRCLASSIF_INCIDENT_MINLPRCONFI");
                }

                public String GetString_Incident_MinClassifConfi()
                {
                    return _rm.GetString("WEB_LPRCLASSIF_INCIDENT_MINCLASSIFCONFI");
                }

                /// <summary>
                /// The resource key shortens IncidentName to INCNAME. The same pattern holds for
                /// the TooFast and TooClose name getters further down.
                /// </summary>
                public String GetString_Incident_MixedIncidentName()
                {
                    return _rm.GetString("WEB_LPRCLASSIF_INCIDENT_MIXEDINCNAME");
                }

                public String GetString_Incident_EnableOverSpeedCtrl()
                {
                    return _rm.GetString("WEB_LPRCLASSIF_INCIDENT_ENABLEOVERSPEEDCTRL");
                }

                /// <summary>
                /// The key reads LIGHTVEHSPEEDLIMIT while the method name is spelled as shown.
                /// Callers must use the method name as it stands, and resource editors must use the
                /// key as it stands.
                /// </summary>
                public String GetString_Incident_LighVehSpeedLimit()
                {
                    return _rm.GetString("WEB_LPRCLASSIF_INCIDENT_LIGHTVEHSPEEDLIMIT");
                }

                public String GetString_Incident_TruckSpeedLimit()
                {
                    return _rm.GetString("WEB_LPRCLASSIF_INCIDENT_TRUCKSPEEDLIMIT");
                }

                public String GetString_Incident_TooFastIncidentName()
                {
                    return _rm.GetString("WEB_LPRCLASSIF_INCIDENT_TOOFASTINCNAME");
                }

                public String GetString_Incident_EnableHeadwayCtrl()
                {
                    return _rm.GetString("WEB_LPRCLASSIF_INCIDENT_ENABLEHEADWAYCTRL");
                }

                /// <summary>
                /// The Headway settings are paired by vehicle kind in the same way as the speed
                /// limits above: one light-vehicle key and one truck key, each looked up on its
                /// own.
                /// </summary>
                public String GetString_Incident_LightVehMinHeadway()
                {
                    return _rm.GetString("WEB_LPRCLASSIF_INCIDENT_LIGHTVEHMINHEADWAY");
                }

                public String GetString_Incident_TrucksMinHeadway()
                {
                    return _rm.GetString("WEB_LPRCLASSIF_INCIDENT_TRUCKSMINHEADWAY");
                }
                public String GetString_Incident_TooCloseIncidentName()
                {
                    return _rm.GetString("WEB_LPRCLASSIF_INCIDENT_TOOCLOSEINCNAME");
                }
            }

            /// <summary>
            /// Labels for the VmsSettings form, all under the WEB_VMS_ prefix. Headers and field
            /// labels are separate keys, so each can be translated on its own.
            /// </summary>
            public class VmsSettings
            {
                /// <summary>
                /// Holds the manager passed in at construction. There is no null check, so the
                /// first getter call will throw if this is null.
                /// </summary>
                private ResourceManager _rm;

                public VmsSettings(ResourceManager rm)
                {
                    _rm = rm;
                }

                public String GetString_Model()
                {
                    return _rm.GetString("WEB_VMS_MODEL");
                }

                public String GetString_ComHeader()
                {
                    return _rm.GetString("WEB_VMS_COMHEADER");
                }

                public String GetString_Com()
                {
                    return _rm.GetString("WEB_VMS_COM");
                }

                public String GetString_BaudRate()
                {
                    return _rm.GetString("WEB_VMS_BAUDRATE");
                }

                public String GetString_TediHeader()
                {
                    return _rm.GetString("WEB_VMS_TEDIHEADER");
                }

                public String GetString_Rgs()
                {
                    return _rm.GetString("WEB_VMS_RGS");
                }

                public String GetString_TerminalMode()
                {
                    return _rm.GetString("WEB_VMS_TERMINALMODE");
                }

                public String GetString_LcrHeader()
                {
                    return _rm.GetString("WEB_VMS_LCRHEADER");
                }

                public String GetString_IdPassword()
                {
                    return _rm.GetString("WEB_VMS_IDPASSWORD");
                }

                public String GetString_VmsHeader()
                {
                    return _rm.GetString("WEB_VMS_VMSHEADER");
                }

                /// <summary>
                /// TextAddress, AlarmText and DefaultText each come as a numbered triple, 1 to 3.
                /// There is no indexed lookup, so a fourth line would need a new method here and a
                /// new resource entry.
                /// </summary>
                public String GetString_TextAddress1()
                {
                    return _rm.GetString("WEB_VMS_TEXTADDRESS1");
                }

                public String GetString_TextAddress2()
                {
                    return _rm.GetString("WEB_VMS_TEXTADDRESS2");
                }

                public String GetString_TextAddress3()
                {
                    return _rm.GetString("WEB_VMS_TEXTADDRESS3");
                }

                /// <summary>
                /// The key drops the Vms part of the method name (WEB_VMS_ALARMHEADER). This
                /// differs from GetString_VmsDefaultHeader, whose key keeps it as VMSDEFAULTHEADER.
                /// </summary>
                public String GetString_VmsAlarmHeader()
                {
                    return _rm.GetString("WEB_VMS_ALARMHEADER");
                }

                public String GetString_AlarmText1()
                {
                    return _rm.GetString("WEB_VMS_ALARMTEXT1");
                }

                public String GetString_AlarmText2()
                {
                    return _rm.GetString("WEB_VMS_ALARMTEXT2");
                }

                public String GetString_AlarmText3()
                {
                    return _rm.GetString("WEB_VMS_ALARMTEXT3");
                }

                public String GetString_VmsDefaultHeader()
                {
                    return _rm.GetString("WEB_VMS_VMSDEFAULTHEADER");
                }

                public String GetString_DefaultText1()
                {
                    return _rm.GetString("WEB_VMS_DEFAULTTEXT1");
                }

                public String GetString_DefaultText2()
                {
                    return _rm.GetString("WEB_VMS_DEFAULTTEXT2");
                }

                public String GetString_DefaultText3()
                {
                    return _rm.GetString("WEB_VMS_DEFAULTTEXT3");
                }

                /// <summary>
                /// A separate key, WEB_VMS_DEFAULTTEXTRETURN, that is independent of the three
                /// numbered default-text entries above.
                /// </summary>
                public String GetString_DefaultTextReturn()
                {
                    return _rm.GetString("WEB_VMS_DEFAULTTEXTRETURN");
                }

                public String GetString_CustomType()
                {
                    return _rm.GetString("WEB_VMS_CUSTOMTYPE");
                }

                public String GetString_DisplayedText()
                {
                    return _rm.GetString("WEB_VMS_DISPLAYEDTEXT");
                }
            }

            /// <summary>
            /// Button captions and validation messages used across the settings pages. They sit
            /// under the WEB_SETTINGS_ prefix and are looked up like every other class here.
            /// </summary>
            public class GlobalSettings
            {
                private ResourceManager _rm;

                public GlobalSettings(ResourceManager rm)
                {
                    _rm = rm;
                }

                public String GetString_Save()
                {
                    return _rm.GetString("WEB_SETTINGS_SAVE");
                }

                public String GetString_Cancel()
                {
                    return _rm.GetString("WEB_SETTINGS_CANCEL");
                }

                /// <summary>
                /// The key adds an underscore (SAVE_SUCCESSFUL) that the method name does not hint
                /// at, so copy the exact key when adding languages.
                /// </summary>
                public String GetString_SaveSuccessful()
                {
                    return _rm.GetString("WEB_SETTINGS_SAVE_SUCCESSFUL");
                }

                /// <summary>
                /// Both validation messages are returned unformatted. If the stored text needs
                /// values inserted, such as range bounds, the caller must do the formatting itself.
                /// </summary>
                public String GetString_Error_TypeInt()
                {
                    return _rm.GetString("WEB_SETTINGS_ERROR_TYPEINT");
                }

                public String GetString_Error_Range()
                {
                    return _rm.GetString("WEB_SETTINGS_ERROR_RANGE");
                }

                /// <summary>
                /// The key shortens Equipment to EQUIP (NOEQUIPSETTINGS). As with every getter
                /// here, the result is null when no resource set contains the key.
                /// </summary>
                public String GetString_Error_NoEquipmentSettings()
                {
                    return _rm.GetString("WEB_SETTINGS_ERROR_NOEQUIPSETTINGS");
                }
            }
        }
    }
}
