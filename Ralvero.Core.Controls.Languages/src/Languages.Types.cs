/*
 * Supplies localized labels through nested classes of Types, one class per kind of value, such as
 * commands, equipment types or slot types. Every class except the partial LaneDirection takes a
 * ResourceManager in its constructor and stores it in a private _rm field, and LaneDirection reads
 * through an _rm of the same name. Each method is a one-line wrapper: it calls _rm.GetString with
 * a literal key equal to the method name minus its GetString_ prefix and returns the value
 * unchanged. Nothing is cached, so every call resolves its key against the current UI culture.
 */
using System.Resources;

namespace Ralvero.Core.Controls.Languages
{
    public partial class Languages
    {
        public partial class Types
        {
            public partial class LaneDirection
            {
                /// <summary>
                /// LaneDirection is the only partial class in Types. Its getters read _rm directly
                /// and throw NullReferenceException if that field is null at call time.
                /// </summary>
                public string GetString_GLOBAL_STRING_MASK_LANE_DIR_ApproachingInverted()
                {
                    return _rm.GetString("GLOBAL_STRING_MASK_LANE_DIR_ApproachingInverted");
                }
                /// <summary>
                /// The NA value has its own key, like every other direction. If
                /// GLOBAL_STRING_MASK_LANE_DIR_NA is absent from the resources and their fallbacks,
                /// this returns null rather than an empty string.
                /// </summary>
                public string GetString_GLOBAL_STRING_MASK_LANE_DIR_NA()
                {
                    return _rm.GetString("GLOBAL_STRING_MASK_LANE_DIR_NA");
                }
                public string GetString_GLOBAL_STRING_MASK_LANE_DIR_Outgoing()
                {
                    return _rm.GetString("GLOBAL_STRING_MASK_LANE_DIR_Outgoing");
                }
                /// <summary>
                /// Outgoing and OutgoingInverted, like Nominal and Inverted below, are separate
                /// keys; no getter builds one key from another by adding a suffix.
                /// </summary>
                public string GetString_GLOBAL_STRING_MASK_LANE_DIR_OutgoingInverted()
                {
                    return _rm.GetString("GLOBAL_STRING_MASK_LANE_DIR_OutgoingInverted");
                }
                public string GetString_GLOBAL_STRING_MASK_LANE_DIR_Nominal()
                {
                    return _rm.GetString("GLOBAL_STRING_MASK_LANE_DIR_Nominal");
                }
                public string GetString_GLOBAL_STRING_MASK_LANE_DIR_Inverted()
                {
                    return _rm.GetString("GLOBAL_STRING_MASK_LANE_DIR_Inverted");
                }
            }
            /// <summary>
            /// Settings, like each class after it, keeps the ResourceManager it is given and
            /// exposes one getter per setting label.
            /// </summary>
            public class Settings
            {
                private ResourceManager _rm;
                /// <summary>
                /// Stores rm without checking it. The same instance may be shared with other
                /// helpers, and nothing here disposes or releases it.
                /// </summary>
                public Settings(ResourceManager rm)
                {
                    _rm = rm;
                }
                /// <summary>
                /// The key names carry units such as Sec, Kmh and Dm, but these methods return only
                /// label text and do no conversion or parsing of setting values. If a key resolves
                /// to a non-string resource, GetString throws InvalidOperationException, and no
                /// getter here catches it.
                /// </summary>
                public string GetString_GLOBAL_STRING_SETTING_INCSTOPF_ThresholdSec()
                {
                    return _rm.GetString("GLOBAL_STRING_SETTING_INCSTOPF_ThresholdSec");
                }
                public string GetString_GLOBAL_STRING_SETTING_INCSTOPC_ThresholdSec()
                {
                    return _rm.GetString("GLOBAL_STRING_SETTING_INCSTOPC_ThresholdSec");
                }
                /// <summary>
                /// The INCSLOWDOWN group has four keys: StartPeriodSec, StopPeriodSec,
                /// StartSpeedKmh and StopSpeedKmh. Each is fetched by its own getter, with no
                /// shared prefix logic.
                /// </summary>
                public string GetString_GLOBAL_STRING_SETTING_INCSLOWDOWN_StartPeriodSec()
                {
                    return _rm.GetString("GLOBAL_STRING_SETTING_INCSLOWDOWN_StartPeriodSec");
                }
                public string GetString_GLOBAL_STRING_SETTING_INCSLOWDOWN_StopPeriodSec()
                {
                    return _rm.GetString("GLOBAL_STRING_SETTING_INCSLOWDOWN_StopPeriodSec");
                }
                public string GetString_GLOBAL_STRING_SETTING_INCSLOWDOWN_StartSpeedKmh()
                {
                    return _rm.GetString("GLOBAL_STRING_SETTING_INCSLOWDOWN_StartSpeedKmh");
                }
                public string GetString_GLOBAL_STRING_SETTING_INCSLOWDOWN_StopSpeedKmh()
                {
                    return _rm.GetString("GLOBAL_STRING_SETTING_INCSLOWDOWN_StopSpeedKmh");
                }
                public string GetString_GLOBAL_STRING_SETTING_INCSLOWVEH_ThresholdKmh()
                {
                    return _rm.GetString("GLOBAL_STRING_SETTING_INCSLOWVEH_ThresholdKmh");
                }
                /// <summary>
                /// UseMeanSpeed is a label key like the rest; the returned text says nothing about
                /// whether the setting is on.
                /// </summary>
                public string GetString_GLOBAL_STRING_SETTING_INCSLOWVEH_UseMeanSpeed()
                {
                    return _rm.GetString("GLOBAL_STRING_SETTING_INCSLOWVEH_UseMeanSpeed");
                }
                public string GetString_GLOBAL_STRING_SETTING_MES_UpperBoundDm()
                {
                    return _rm.GetString("GLOBAL_STRING_SETTING_MES_UpperBoundDm");
                }
                /// <summary>
                /// StopSensitivity and PresenceSensitivity follow GLOBAL_STRING_SETTING_ directly
                /// with no group segment in between, unlike the INC and MES keys above.
                /// </summary>
                public string GetString_GLOBAL_STRING_SETTING_StopSensitivity()
                {
                    return _rm.GetString("GLOBAL_STRING_SETTING_StopSensitivity");
                }
                public string GetString_GLOBAL_STRING_SETTING_PresenceSensitivity()
                {
                    return _rm.GetString("GLOBAL_STRING_SETTING_PresenceSensitivity");
                }
            }
            /// <summary>
            /// Command returns the display text for each command name; the class holds no command
            /// logic, only lookups.
            /// </summary>
            public class Command
            {
                private ResourceManager _rm;
                public Command(ResourceManager rm)
                {
                    _rm = rm;
                }
                /// <summary>
                /// Each camera, lane and lane-alarm variant of a command is a separate key.
                /// ActivateCamera and ActivateCameraLaneAlarm, for example, are looked up
                /// independently.
                /// </summary>
                public string GetString_GLOBAL_STRING_TYPE_CMD_ActivateCamera()
                {
                    return _rm.GetString("GLOBAL_STRING_TYPE_CMD_ActivateCamera");
                }
                public string GetString_GLOBAL_STRING_TYPE_CMD_ActivateCameraLaneAlarm()
                {
                    return _rm.GetString("GLOBAL_STRING_TYPE_CMD_ActivateCameraLaneAlarm");
                }
                public string GetString_GLOBAL_STRING_TYPE_CMD_ChangeMasks()
                {
                    return _rm.GetString("GLOBAL_STRING_TYPE_CMD_ChangeMasks");
                }
                public string GetString_GLOBAL_STRING_TYPE_CMD_DeActivateCamera()
                {
                    return _rm.GetString("GLOBAL_STRING_TYPE_CMD_DeActivateCamera");
                }
                public string GetString_GLOBAL_STRING_TYPE_CMD_DeActivateCameraLaneAlarm()
                {
                    return _rm.GetString("GLOBAL_STRING_TYPE_CMD_DeActivateCameraLaneAlarm");
                }
                public string GetString_GLOBAL_STRING_TYPE_CMD_DesInhibitCamera()
                {
                    return _rm.GetString("GLOBAL_STRING_TYPE_CMD_DesInhibitCamera");
                }
                public string GetString_GLOBAL_STRING_TYPE_CMD_DesInhibitCameraLane()
                {
                    return _rm.GetString("GLOBAL_STRING_TYPE_CMD_DesInhibitCameraLane");
                }
                public string GetString_GLOBAL_STRING_TYPE_CMD_DesInhibitCameraLaneAlarm()
                {
                    return _rm.GetString("GLOBAL_STRING_TYPE_CMD_DesInhibitCameraLaneAlarm");
                }
                public string GetString_GLOBAL_STRING_TYPE_CMD_InhibitCamera()
                {
                    return _rm.GetString("GLOBAL_STRING_TYPE_CMD_InhibitCamera");
                }
                public string GetString_GLOBAL_STRING_TYPE_CMD_InhibitCameraLane()
                {
                    return _rm.GetString("GLOBAL_STRING_TYPE_CMD_InhibitCameraLane");
                }
                public string GetString_GLOBAL_STRING_TYPE_CMD_InhibitCameraLaneAlarm()
                {
                    return _rm.GetString("GLOBAL_STRING_TYPE_CMD_InhibitCameraLaneAlarm");
                }
                /// <summary>
                /// InvertDirectionCameraLane and SetToNormalDirectionCameraLane are separate
                /// entries, so the two labels can differ in every language.
                /// </summary>
                public string GetString_GLOBAL_STRING_TYPE_CMD_InvertDirectionCameraLane()
                {
                    return _rm.GetString("GLOBAL_STRING_TYPE_CMD_InvertDirectionCameraLane");
                }
                public string GetString_GLOBAL_STRING_TYPE_CMD_ModifyAlarmsParams()
                {
                    return _rm.GetString("GLOBAL_STRING_TYPE_CMD_ModifyAlarmsParams");
                }
                public string GetString_GLOBAL_STRING_TYPE_CMD_SetToNormalDirectionCameraLane()
                {
                    return _rm.GetString("GLOBAL_STRING_TYPE_CMD_SetToNormalDirectionCameraLane");
                }
                /// <summary>
                /// These two keys start with ID_MENU_COMMAND_ instead of GLOBAL_STRING_TYPE_CMD_.
                /// The method name still mirrors the key, so a search on the key finds its getter.
                /// </summary>
                public string GetString_ID_MENU_COMMAND_ACTIVATE_DAI()
                {
                    return _rm.GetString("ID_MENU_COMMAND_ACTIVATE_DAI");
                }
                public string GetString_ID_MENU_COMMAND_INHIBIT_DAI()
                {
                    return _rm.GetString("ID_MENU_COMMAND_INHIBIT_DAI");
                }
                /// <summary>
                /// GoToMap, UserRecord, Player24H and MediaConfig use the same
                /// GLOBAL_STRING_TYPE_CMD_ prefix as the camera commands above.
                /// </summary>
                public string GetString_GLOBAL_STRING_TYPE_CMD_GoToMap()
                {
                    return _rm.GetString("GLOBAL_STRING_TYPE_CMD_GoToMap");
                }
                public string GetString_GLOBAL_STRING_TYPE_CMD_UserRecord()
                {
                    return _rm.GetString("GLOBAL_STRING_TYPE_CMD_UserRecord");
                }
                public string GetString_GLOBAL_STRING_TYPE_CMD_Player24H()
                {
                    return _rm.GetString("GLOBAL_STRING_TYPE_CMD_Player24H");
                }
                public string GetString_GLOBAL_STRING_TYPE_CMD_MediaConfig()
                {
                    return _rm.GetString("GLOBAL_STRING_TYPE_CMD_MediaConfig");
                }
            }
            /// <summary>
            /// EqtType returns one label per equipment kind. The getters take no arguments, so
            /// callers pick the method that matches the kind they hold.
            /// </summary>
            public class EqtType
            {
                private ResourceManager _rm;
                public EqtType(ResourceManager rm)
                {
                    _rm = rm;
                }
                /// <summary>
                /// Analyzer is one of eighteen EqtType keys. The getters are independent of each
                /// other, so adding a kind means adding both a resource entry and a matching
                /// method.
                /// </summary>
                public string GetString_GLOBAL_STRING_EQT_Analyzer()
                {
                    return _rm.GetString("GLOBAL_STRING_EQT_Analyzer");
                }
                /// <summary>
                /// Camera variants such as CameraAnalog, CameraIp and CameraPtzAnalog are distinct
                /// keys, not one camera key with a qualifier.
                /// </summary>
                public string GetString_GLOBAL_STRING_EQT_CameraAnalog()
                {
                    return _rm.GetString("GLOBAL_STRING_EQT_CameraAnalog");
                }
                public string GetString_GLOBAL_STRING_EQT_CameraIp()
                {
                    return _rm.GetString("GLOBAL_STRING_EQT_CameraIp");
                }
                public string GetString_GLOBAL_STRING_EQT_CameraLpr()
                {
                    return _rm.GetString("GLOBAL_STRING_EQT_CameraLpr");
                }
                public string GetString_GLOBAL_STRING_EQT_CameraHazMat()
                {
                    return _rm.GetString("GLOBAL_STRING_EQT_CameraHazMat");
                }
                public string GetString_GLOBAL_STRING_EQT_CameraClassif()
                {
                    return _rm.GetString("GLOBAL_STRING_EQT_CameraClassif");
                }
                public string GetString_GLOBAL_STRING_EQT_CameraPtzAnalog()
                {
                    return _rm.GetString("GLOBAL_STRING_EQT_CameraPtzAnalog");
                }
                public string GetString_GLOBAL_STRING_EQT_Decoder()
                {
                    return _rm.GetString("GLOBAL_STRING_EQT_Decoder");
                }
                public string GetString_GLOBAL_STRING_EQT_Encoder()
                {
                    return _rm.GetString("GLOBAL_STRING_EQT_Encoder");
                }
                public string GetString_GLOBAL_STRING_EQT_Joystick()
                {
                    return _rm.GetString("GLOBAL_STRING_EQT_Joystick");
                }
                public string GetString_GLOBAL_STRING_EQT_MgtUnitLpr()
                {
                    return _rm.GetString("GLOBAL_STRING_EQT_MgtUnitLpr");
                }
                public string GetString_GLOBAL_STRING_EQT_Network()
                {
                    return _rm.GetString("GLOBAL_STRING_EQT_Network");
                }
                public string GetString_GLOBAL_STRING_EQT_Recorder()
                {
                    return _rm.GetString("GLOBAL_STRING_EQT_Recorder");
                }
                public string GetString_GLOBAL_STRING_EQT_Server()
                {
                    return _rm.GetString("GLOBAL_STRING_EQT_Server");
                }
                /// <summary>
                /// Server and SuperServer are two separate keys, and neither lookup falls back to
                /// the other.
                /// </summary>
                public string GetString_GLOBAL_STRING_EQT_SuperServer()
                {
                    return _rm.GetString("GLOBAL_STRING_EQT_SuperServer");
                }
                public string GetString_GLOBAL_STRING_EQT_VideoInput()
                {
                    return _rm.GetString("GLOBAL_STRING_EQT_VideoInput");
                }
                public string GetString_GLOBAL_STRING_EQT_Generic()
                {
                    return _rm.GetString("GLOBAL_STRING_EQT_Generic");
                }
                public string GetString_GLOBAL_STRING_EQT_VariableMessageSigns()
                {
                    return _rm.GetString("GLOBAL_STRING_EQT_VariableMessageSigns");
                }
            }
            /// <summary>
            /// EqtState shares the GLOBAL_STRING_EQT_ prefix with EqtType, so both classes draw
            /// from one key space. The State segment in these keys keeps them apart and must stay
            /// unique.
            /// </summary>
            public class EqtState
            {
                private ResourceManager _rm;
                public EqtState(ResourceManager rm)
                {
                    _rm = rm;
                }
                /// <summary>
                /// Five state keys: StateError, StateNA, StateNoResponse, StateReady and
                /// StateWarning. Each call reads the current UI culture, so a culture change
                /// between two calls yields text in the new language.
                /// </summary>
                public string GetString_GLOBAL_STRING_EQT_StateError()
                {
                    return _rm.GetString("GLOBAL_STRING_EQT_StateError");
                }
                public string GetString_GLOBAL_STRING_EQT_StateNA()
                {
                    return _rm.GetString("GLOBAL_STRING_EQT_StateNA");
                }
                public string GetString_GLOBAL_STRING_EQT_StateNoResponse()
                {
                    return _rm.GetString("GLOBAL_STRING_EQT_StateNoResponse");
                }
                public string GetString_GLOBAL_STRING_EQT_StateReady()
                {
                    return _rm.GetString("GLOBAL_STRING_EQT_StateReady");
                }
                public string GetString_GLOBAL_STRING_EQT_StateWarning()
                {
                    return _rm.GetString("GLOBAL_STRING_EQT_StateWarning");
                }
            }
            /// <summary>
            /// RedMode has eight keys: Master and Slave pairs for Error, Init and Run, plus NoRed
            /// and Unknown.
            /// </summary>
            public class RedMode
            {
                private ResourceManager _rm;
                public RedMode(ResourceManager rm)
                {
                    _rm = rm;
                }
                public string GetString_GLOBAL_STRING_REDMODE_MasterError()
                {
                    return _rm.GetString("GLOBAL_STRING_REDMODE_MasterError");
                }
                public string GetString_GLOBAL_STRING_REDMODE_MasterInit()
                {
                    return _rm.GetString("GLOBAL_STRING_REDMODE_MasterInit");
                }
                public string GetString_GLOBAL_STRING_REDMODE_MasterRun()
                {
                    return _rm.GetString("GLOBAL_STRING_REDMODE_MasterRun");
                }
                public string GetString_GLOBAL_STRING_REDMODE_NoRed()
                {
                    return _rm.GetString("GLOBAL_STRING_REDMODE_NoRed");
                }
                public string GetString_GLOBAL_STRING_REDMODE_SlaveError()
                {
                    return _rm.GetString("GLOBAL_STRING_REDMODE_SlaveError");
                }
                public string GetString_GLOBAL_STRING_REDMODE_SlaveInit()
                {
                    return _rm.GetString("GLOBAL_STRING_REDMODE_SlaveInit");
                }
                public string GetString_GLOBAL_STRING_REDMODE_SlaveRun()
                {
                    return _rm.GetString("GLOBAL_STRING_REDMODE_SlaveRun");
                }
                /// <summary>
                /// Unknown is an ordinary key; like the others, it yields null rather than a
                /// default label when the resources have no entry.
                /// </summary>
                public string GetString_GLOBAL_STRING_REDMODE_Unknown()
                {
                    return _rm.GetString("GLOBAL_STRING_REDMODE_Unknown");
                }
            }
            /// <summary>
            /// RefKeys returns labels for six reference fields. IPADDRESS and MGTUNITIP are
            /// separate keys, as are PRODUCT and MGTUNITNAME.
            /// </summary>
            public class RefKeys
            {
                private ResourceManager _rm;
                public RefKeys(ResourceManager rm)
                {
                    _rm = rm;
                }
                public string GetString_GLOBAL_STRING_REFKEYS_IPADDRESS()
                {
                    return _rm.GetString("GLOBAL_STRING_REFKEYS_IPADDRESS");
                }
                public string GetString_GLOBAL_STRING_REFKEYS_PRODUCT()
                {
                    return _rm.GetString("GLOBAL_STRING_REFKEYS_PRODUCT");
                }
                public string GetString_GLOBAL_STRING_REFKEYS_VERSION()
                {
                    return _rm.GetString("GLOBAL_STRING_REFKEYS_VERSION");
                }
                public string GetString_GLOBAL_STRING_REFKEYS_LICENSE()
                {
                    return _rm.GetString("GLOBAL_STRING_REFKEYS_LICENSE");
                }
                public string GetString_GLOBAL_STRING_REFKEYS_MGTUNITIP()
                {
                    return _rm.GetString("GLOBAL_STRING_REFKEYS_MGTUNITIP");
                }
                public string GetString_GLOBAL_STRING_REFKEYS_MGTUNITNAME()
                {
                    return _rm.GetString("GLOBAL_STRING_REFKEYS_MGTUNITNAME");
                }
            }
            /// <summary>
            /// FilterType holds six keys written in uppercase after the GLOBAL_STRING_FILTERTYPE_
            /// prefix. Lookup is case-sensitive by default, so the resources must use the same
            /// uppercase names.
            /// </summary>
            public class FilterType
            {
                private ResourceManager _rm;
                public FilterType(ResourceManager rm)
                {
                    _rm = rm;
                }
                /// <summary>
                /// REDUNDANCY, COMBINATION, ELIMINATION, CONFIRMATION, CALENDAR and CREATION are
                /// each looked up by exact key; the order of these methods has no effect on any
                /// lookup.
                /// </summary>
                public string GetString_GLOBAL_STRING_FILTERTYPE_REDUNDANCY()
                {
                    return _rm.GetString("GLOBAL_STRING_FILTERTYPE_REDUNDANCY");
                }
                public string GetString_GLOBAL_STRING_FILTERTYPE_COMBINATION()
                {
                    return _rm.GetString("GLOBAL_STRING_FILTERTYPE_COMBINATION");
                }
                public string GetString_GLOBAL_STRING_FILTERTYPE_ELIMINATION()
                {
                    return _rm.GetString("GLOBAL_STRING_FILTERTYPE_ELIMINATION");
                }
                public string GetString_GLOBAL_STRING_FILTERTYPE_CONFIRMATION()
                {
                    return _rm.GetString("GLOBAL_STRING_FILTERTYPE_CONFIRMATION");
                }
                public string GetString_GLOBAL_STRING_FILTERTYPE_CALENDAR()
                {
                    return _rm.GetString("GLOBAL_STRING_FILTERTYPE_CALENDAR");
                }
                public string GetString_GLOBAL_STRING_FILTERTYPE_CREATION()
                {
                    return _rm.GetString("GLOBAL_STRING_FILTERTYPE_CREATION");
                }
            }
            /// <summary>
            /// SlotType has ten keys. STREAM and STREAMONLY, and ALARM and ALARMSTACK, are pairs of
            /// distinct keys where one name extends the other, and each is fetched on its own.
            /// </summary>
            public class SlotType
            {
                private ResourceManager _rm;
                public SlotType(ResourceManager rm)
                {
                    _rm = rm;
                }
                public string GetString_GLOBAL_STRING_SLOTTYPE_STREAM()
                {
                    return _rm.GetString("GLOBAL_STRING_SLOTTYPE_STREAM");
                }
                public string GetString_GLOBAL_STRING_SLOTTYPE_STREAMONLY()
                {
                    return _rm.GetString("GLOBAL_STRING_SLOTTYPE_STREAMONLY");
                }
                public string GetString_GLOBAL_STRING_SLOTTYPE_INCIDENTS()
                {
                    return _rm.GetString("GLOBAL_STRING_SLOTTYPE_INCIDENTS");
                }
                public string GetString_GLOBAL_STRING_SLOTTYPE_ALARM()
                {
                    return _rm.GetString("GLOBAL_STRING_SLOTTYPE_ALARM");
                }
                public string GetString_GLOBAL_STRING_SLOTTYPE_CAMERALIST()
                {
                    return _rm.GetString("GLOBAL_STRING_SLOTTYPE_CAMERALIST");
                }
                public string GetString_GLOBAL_STRING_SLOTTYPE_VIDEOWALL()
                {
                    return _rm.GetString("GLOBAL_STRING_SLOTTYPE_VIDEOWALL");
                }
                public string GetString_GLOBAL_STRING_SLOTTYPE_SEQUENCE()
                {
                    return _rm.GetString("GLOBAL_STRING_SLOTTYPE_SEQUENCE");
                }
                public string GetString_GLOBAL_STRING_SLOTTYPE_DEMO()
                {
                    return _rm.GetString("GLOBAL_STRING_SLOTTYPE_DEMO");
                }
                public string GetString_GLOBAL_STRING_SLOTTYPE_TIME()
                {
                    return _rm.GetString("GLOBAL_STRING_SLOTTYPE_TIME");
                }
                /// <summary>
                /// Last getter of SlotType. Like every method here, it returns the string as
                /// stored, with no trimming, formatting or fallback text added.
                /// </summary>
                public string GetString_GLOBAL_STRING_SLOTTYPE_ALARMSTACK()
                {
                    return _rm.GetString("GLOBAL_STRING_SLOTTYPE_ALARMSTACK");
                }
            }
        }
    }
}
