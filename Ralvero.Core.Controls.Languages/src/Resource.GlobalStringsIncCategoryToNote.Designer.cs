namespace Ralvero.Core.Controls.Languages
{
    public partial class Resource
    {

        public static string GLOBAL_STRING_INCCATEGORY_Record
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_INCCATEGORY_Record", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_INCCATEGORY_Technical
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_INCCATEGORY_Technical", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_INCFILTER_AidFilter
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_INCFILTER_AidFilter", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_INCFILTER_NotFiltered
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_INCFILTER_NotFiltered", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_INCFILTER_Redundancy
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_INCFILTER_Redundancy", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_INCINFO_DangerType
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_INCINFO_DangerType", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_INCINFO_MaterialCode
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_INCINFO_MaterialCode", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_INCNAME_Ack
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_INCNAME_Ack", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_INCNAME_AckFalseAlarm
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_INCNAME_AckFalseAlarm", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_INCNAME_AidLoss
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_INCNAME_AidLoss", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_INCNAME_Blocking
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_INCNAME_Blocking", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_INCNAME_Communication
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_INCNAME_Communication", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_INCNAME_Conditional
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_INCNAME_Conditional", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_INCNAME_Debris
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_INCNAME_Debris", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_INCNAME_DepFile
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_INCNAME_DepFile", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_INCNAME_EqtCameraInactive
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_INCNAME_EqtCameraInactive", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_INCNAME_EqtCameraMove
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_INCNAME_EqtCameraMove", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_INCNAME_EqtError
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_INCNAME_EqtError", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_INCNAME_EqtNoResponse
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_INCNAME_EqtNoResponse", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_INCNAME_EqtWarning
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_INCNAME_EqtWarning", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_INCNAME_ExternalRecord
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_INCNAME_ExternalRecord", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_INCNAME_Extinguisher
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_INCNAME_Extinguisher", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_INCNAME_FalseAlarm
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_INCNAME_FalseAlarm", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_INCNAME_Flame
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_INCNAME_Flame", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_INCNAME_GlobalAcq
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_INCNAME_GlobalAcq", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_INCNAME_HazMat
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_INCNAME_HazMat", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_INCNAME_Intrusion
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_INCNAME_Intrusion", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_INCNAME_License
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_INCNAME_License", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_INCNAME_Movement
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_INCNAME_Movement", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_INCNAME_NicheDoor
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_INCNAME_NicheDoor", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_INCNAME_NoIncident
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_INCNAME_NoIncident", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_INCNAME_OverSpeed
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_INCNAME_OverSpeed", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_INCNAME_Passage
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_INCNAME_Passage", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_INCNAME_Pedestrian
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_INCNAME_Pedestrian", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_INCNAME_PowerSupply
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_INCNAME_PowerSupply", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_INCNAME_Presence
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_INCNAME_Presence", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_INCNAME_RaidHdd
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_INCNAME_RaidHdd", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_INCNAME_RecLoss
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_INCNAME_RecLoss", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_INCNAME_RedLight
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_INCNAME_RedLight", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_INCNAME_ReflexRecord
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_INCNAME_ReflexRecord", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_INCNAME_Service
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_INCNAME_Service", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_INCNAME_SimpleAck
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_INCNAME_SimpleAck", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_INCNAME_SlowDown
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_INCNAME_SlowDown", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_INCNAME_SlowVeh
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_INCNAME_SlowVeh", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_INCNAME_Smoke
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_INCNAME_Smoke", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_INCNAME_Stop
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_INCNAME_Stop", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_INCNAME_StopC
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_INCNAME_StopC", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_INCNAME_StopF
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_INCNAME_StopF", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_INCNAME_SurvisionSDK
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_INCNAME_SurvisionSDK", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_INCNAME_Sync
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_INCNAME_Sync", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_INCNAME_User
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_INCNAME_User", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_INCNAME_User24H
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_INCNAME_User24H", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_INCNAME_VideoLoss
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_INCNAME_VideoLoss", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_INCNAME_Visibility
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_INCNAME_Visibility", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_INCNAME_WrongWay
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_INCNAME_WrongWay", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_INCTHRESHOLD_OverSpeed_P1
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_INCTHRESHOLD_OverSpeed_P1", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_INCTHRESHOLD_SlowDown_P1
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_INCTHRESHOLD_SlowDown_P1", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_INCTHRESHOLD_SlowDown_P2
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_INCTHRESHOLD_SlowDown_P2", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_INCTHRESHOLD_SlowDown_P3
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_INCTHRESHOLD_SlowDown_P3", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_INCTHRESHOLD_SlowDown_P4
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_INCTHRESHOLD_SlowDown_P4", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_INCTHRESHOLD_SlowVeh_P1
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_INCTHRESHOLD_SlowVeh_P1", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_INCTHRESHOLD_SlowVeh_P2
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_INCTHRESHOLD_SlowVeh_P2", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_INCTHRESHOLD_Stop_P1
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_INCTHRESHOLD_Stop_P1", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_INCTHRESHOLD_Stop_P2
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_INCTHRESHOLD_Stop_P2", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_INCTHRESHOLD_StopC_P1
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_INCTHRESHOLD_StopC_P1", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_INCTHRESHOLD_StopF_P1
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_INCTHRESHOLD_StopF_P1", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_INFO
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_INFO", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_INHIB_TIMEOUT
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_INHIB_TIMEOUT", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_LABEL_AND_OR
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_LABEL_AND_OR", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_LABEL_FIELD
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_LABEL_FIELD", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_LABEL_OPERATOR
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_LABEL_OPERATOR", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_LABEL_VALEUR
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_LABEL_VALEUR", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_Lane_Id
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_Lane_Id", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_LANGUAGE
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_LANGUAGE", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_LAUNCH_ERROR_REPORT
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_LAUNCH_ERROR_REPORT", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_LAUNCH_ERROR_TITLE
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_LAUNCH_ERROR_TITLE", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_LEFT
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_LEFT", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_LENGTH
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_LENGTH", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_LIVE_MODE
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_LIVE_MODE", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_LOG_LINES
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_LOG_LINES", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_LOGIN
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_LOGIN", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_LOGOUT
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_LOGOUT", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_LPR_SENSOR
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_LPR_SENSOR", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_LPR_SETTINGS
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_LPR_SETTINGS", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_LPR_SUBSCRIPTION
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_LPR_SUBSCRIPTION", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_Maintenance
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_Maintenance", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_MASK_AVAILABLE
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_MASK_AVAILABLE", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_MASK_LANE_DIR_Approaching
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_MASK_LANE_DIR_Approaching", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_MASK_LANE_DIR_ApproachingInverted
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_MASK_LANE_DIR_ApproachingInverted", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_MASK_LANE_DIR_Inverted
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_MASK_LANE_DIR_Inverted", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_MASK_LANE_DIR_NA
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_MASK_LANE_DIR_NA", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_MASK_LANE_DIR_Nominal
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_MASK_LANE_DIR_Nominal", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_MASK_LANE_DIR_Outgoing
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_MASK_LANE_DIR_Outgoing", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_MASK_LANE_DIR_OutgoingInverted
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_MASK_LANE_DIR_OutgoingInverted", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_MASK_LANE_TYPE_Emergency
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_MASK_LANE_TYPE_Emergency", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_MASK_LANE_TYPE_Lane
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_MASK_LANE_TYPE_Lane", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_MASK_LANE_TYPE_Loop
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_MASK_LANE_TYPE_Loop", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_MASK_LANE_TYPE_Other
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_MASK_LANE_TYPE_Other", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_MASK_LANE_TYPE_Queue
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_MASK_LANE_TYPE_Queue", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_MASK_LANE_TYPE_Ramp
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_MASK_LANE_TYPE_Ramp", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_MASK_LANE_TYPE_Refuge
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_MASK_LANE_TYPE_Refuge", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_MASK_LANE_TYPE_Sidewalk
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_MASK_LANE_TYPE_Sidewalk", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_MASK_LANE_TYPE_System
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_MASK_LANE_TYPE_System", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_MASK_NAME
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_MASK_NAME", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_MASK_NUMBER
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_MASK_NUMBER", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_MEASUREMENTS
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_MEASUREMENTS", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_MEASUREMENTS_SELECTION
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_MEASUREMENTS_SELECTION", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_MES_C
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_MES_C", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_MES_L
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_MES_L", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_MES_TIME
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_MES_TIME", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_MESCATEGORY_Maintenance
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_MESCATEGORY_Maintenance", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_MESCATEGORY_System
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_MESCATEGORY_System", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_MESCATEGORY_Traffic
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_MESCATEGORY_Traffic", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_MESNAME_C1
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_MESNAME_C1", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_MESNAME_C2
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_MESNAME_C2", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_MESNAME_C3
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_MESNAME_C3", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_MESNAME_C4
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_MESNAME_C4", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_MESNAME_C5
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_MESNAME_C5", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_MESNAME_Congestion
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_MESNAME_Congestion", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_MESNAME_Count
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_MESNAME_Count", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_MESNAME_CountIn
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_MESNAME_CountIn", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_MESNAME_CountOut
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_MESNAME_CountOut", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_MESNAME_Headway
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_MESNAME_Headway", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_MESNAME_InterVeh_Time
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_MESNAME_InterVeh_Time", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_MESNAME_Los
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_MESNAME_Los", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_MESNAME_LosDensity
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_MESNAME_LosDensity", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_MESNAME_Occupancy
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_MESNAME_Occupancy", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_MESNAME_QAcc
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_MESNAME_QAcc", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_MESNAME_QAccC1
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_MESNAME_QAccC1", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_MESNAME_QAccC2
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_MESNAME_QAccC2", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_MESNAME_QAccC3
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_MESNAME_QAccC3", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_MESNAME_QAccCam
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_MESNAME_QAccCam", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_MESNAME_QAccLane
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_MESNAME_QAccLane", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_MESNAME_QueueLght
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_MESNAME_QueueLght", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_MESNAME_SCount
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_MESNAME_SCount", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_MESNAME_SCountC1
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_MESNAME_SCountC1", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_MESNAME_SCountC2
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_MESNAME_SCountC2", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_MESNAME_SCountC3
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_MESNAME_SCountC3", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_MESNAME_SCountC4
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_MESNAME_SCountC4", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_MESNAME_SCountC5
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_MESNAME_SCountC5", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_MESNAME_Speed
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_MESNAME_Speed", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_MESNAME_SpeedM
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_MESNAME_SpeedM", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_MESNAME_TravelT
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_MESNAME_TravelT", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_MESNAME_VehDensity
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_MESNAME_VehDensity", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_MESNAME_vitMn
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_MESNAME_vitMn", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_METRICPOINT
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_METRICPOINT", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_MILE_STONE
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_MILE_STONE", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_MinDiskSpace
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_MinDiskSpace", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_MODIFY_PWD
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_MODIFY_PWD", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_Module
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_Module", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_MONITORID
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_MONITORID", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_MOVEDOWN
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_MOVEDOWN", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_MOVEUP
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_MOVEUP", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_MultiConfig
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_MultiConfig", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_MultiVideoLive
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_MultiVideoLive", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_NEWPANEL
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_NEWPANEL", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_NONE
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_NONE", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_NOTDEFINED
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_NOTDEFINED", resourceCulture);
            }
        }

        public static string GLOBAL_STRING_NOTE
        {
            get
            {
                return ResourceManager.GetString("GLOBAL_STRING_NOTE", resourceCulture);
            }
        }
    }
}
