/*
 * Represents one equipment model as a small value object that wraps an EQTMODEL enum value in the
 * public _eqtModel field, with EQTMODEL_COUNT standing for an unknown or unset model. Static
 * factories build a fresh instance for each model. The Get...ModelCollection methods group those
 * instances into lists per equipment type, and GetModelCollection dispatches an EqtType to the
 * matching list. NeedUserLogin, NeedPort and NeedAcapPort answer per-model questions by switching
 * on the wrapped value, and they return false for null and for anything outside their true groups.
 * Equality, hashing and text conversion depend on the enum value alone, so instances from separate
 * factory calls compare equal.
 */
#region Sharp-Develop Using

using System;
using System.Collections.Generic;
using System.Resources;

using Ralvero.Core.Controls.Languages;

#endregion Using

namespace Ralvero.Core.Types.Equipment
{
	/// <summary>
	/// Class EqtModel.
	/// </summary>
	public class EqtModel
	{
        #region Public Interface

        /// <summary>
        /// Members take consecutive values starting at 0, so EQTMODEL_COUNT ends up equal to the
        /// number of real models, 60 here; the string constructor loops from 0 up to that value, so
        /// EQTMODEL_COUNT must stay the last member and every new model must go before it.
        /// </summary>
        public enum EQTMODEL
        {
            /// <summary>
            /// Inserting a member anywhere above EQTMODEL_COUNT shifts the numeric value of every
            /// member after it, so any value kept as a number rather than by name would then
            /// resolve to a different model.
            /// </summary>
            NKF_ENC = 0,
            TELVONEX_ENC,
            GENERIC_ENC,
            DEMO_ENC,
            NKF_DEC,
            RALVERO_DEC,
            NKF_BC,
            NKF_FD,
            NKF_MSD,
            TELVONEX_IPCAM,
            TELVONEX_AIDCAM,
            PELCO_SAARIX,
            PELCO_SPECTRA,
            BOSCH,
            MESSOA,
            VIVOTEK,
            SIGNIFIRE_IPC,
            ONVIF,
            GENERIC_IPCAM,
            DEMO_IPCAM,
            XCAM,
            VAXTOR,
            PTZ_PELCOD,
            RALVERO_RECORDER,
            RALVERO_RECORDER_V64,
            RALVERO_ANALYZER,
            RALVERO_ANALYZER_SPARE,
            RALVERO_ANALYZER_V7,
            RALVERO_ANALYZER_V8,
            RALVERO_ANALYZER_SPARE_V7,
            RALVERO_ANALYZER_V3,
            DEMO_ANALYZER,
            FOXSTREAM_ANALYZER,
            GENERIC_ANALYZER,
            RALVERO_ANALYZER_REDLIGHT,
            RALVERO_ANALYZER_LPR,
            RALVERO_SERVER,
            RALVERO_SERVER_V3,
            RALVERO_SERVER_ADLCORE,
            GENERIC_SERVER,
            SQLSERVER_CLUSTER,
            LPR_ELSAG,
            LPR_SURVISION,
            LPR_SURVISION_10,
            HAZMAT_SURVISION,
            HAZMAT_SURVISION_10,
            LPRCLASSIF_SURVISION_10,
            VEHDETECTOR_SURVISION_10,
            VEHDETECTOR_CDK,
            VEHDETECTOR_TATTILE,
            RALVERO_MGT_UNIT,
            JOYSTICK_PELCOD,
            JOYSTICK_PELCOASCII,
            JOYSTICK_TELVONEX,
            GENERIC,
            GENERIC_SNMP,
            VMSIGNS_LCR,
            VMSIGNS_LCR_IP,
            MATRIX_BOSCH_LTC,
            SMART_MICRO,
            /// <summary>
            /// Not a real model: it is the value used by UNKNOWN(), by the default constructor and
            /// by failed string parsing, and ToString turns it into an empty string.
            /// </summary>
            EQTMODEL_COUNT
        }

        /// <summary>
        /// Every factory returns a new instance, so two calls never give the same reference;
        /// compare results with == or Equals, which look only at the enum value.
        /// </summary>
        public static EqtModel UNKNOWN() { return new EqtModel(EQTMODEL.EQTMODEL_COUNT); }
        public static EqtModel GENERIC_ENC() { return new EqtModel(EQTMODEL.GENERIC_ENC); }
        public static EqtModel NKF_ENC() { return new EqtModel(EQTMODEL.NKF_ENC); }
        public static EqtModel TELVONEX_ENC() { return new EqtModel(EQTMODEL.TELVONEX_ENC); }
        public static EqtModel DEMO_ENC() { return new EqtModel(EQTMODEL.DEMO_ENC); }
        public static EqtModel RALVERO_DEC() { return new EqtModel(EQTMODEL.RALVERO_DEC); }
        public static EqtModel NKF_DEC() { return new EqtModel(EQTMODEL.NKF_DEC); }
        public static EqtModel NKF_MSD() { return new EqtModel(EQTMODEL.NKF_MSD); }
        public static EqtModel NKF_BC() { return new EqtModel(EQTMODEL.NKF_BC); }
        public static EqtModel NKF_FD() { return new EqtModel(EQTMODEL.NKF_FD); }
        public static EqtModel TELVONEX_IPCAM() { return new EqtModel(EQTMODEL.TELVONEX_IPCAM); }
        public static EqtModel TELVONEX_AIDCAM() { return new EqtModel(EQTMODEL.TELVONEX_AIDCAM); }
        public static EqtModel PELCO_SAARIX() { return new EqtModel(EQTMODEL.PELCO_SAARIX); }
        public static EqtModel PELCO_SPECTRA() { return new EqtModel(EQTMODEL.PELCO_SPECTRA); }
        public static EqtModel BOSCH() { return new EqtModel(EQTMODEL.BOSCH); }
        public static EqtModel MESSOA() { return new EqtModel(EQTMODEL.MESSOA); }
        public static EqtModel VIVOTEK() { return new EqtModel(EQTMODEL.VIVOTEK); }
        public static EqtModel VAXTOR() { return new EqtModel(EQTMODEL.VAXTOR); }
        public static EqtModel SIGNIFIRE_IPC() { return new EqtModel(EQTMODEL.SIGNIFIRE_IPC); }
        public static EqtModel ONVIF() { return new EqtModel(EQTMODEL.ONVIF); }
        public static EqtModel GENERIC_IPCAM() { return new EqtModel(EQTMODEL.GENERIC_IPCAM); }
        public static EqtModel DEMO_IPCAM() { return new EqtModel(EQTMODEL.DEMO_IPCAM); }
        public static EqtModel XCAM() { return new EqtModel(EQTMODEL.XCAM); }
        public static EqtModel PTZ_PELCOD() { return new EqtModel(EQTMODEL.PTZ_PELCOD); }
        public static EqtModel RALVERO_RECORDER() { return new EqtModel(EQTMODEL.RALVERO_RECORDER); }
        public static EqtModel RALVERO_RECORDER_V64() { return new EqtModel(EQTMODEL.RALVERO_RECORDER_V64); }
        public static EqtModel RALVERO_ANALYZER() { return new EqtModel(EQTMODEL.RALVERO_ANALYZER); }
        public static EqtModel RALVERO_ANALYZER_SPARE() { return new EqtModel(EQTMODEL.RALVERO_ANALYZER_SPARE); }
        public static EqtModel RALVERO_ANALYZER_REDLIGHT() { return new EqtModel(EQTMODEL.RALVERO_ANALYZER_REDLIGHT); }
        public static EqtModel RALVERO_ANALYZER_LPR() { return new EqtModel(EQTMODEL.RALVERO_ANALYZER_LPR); }
        public static EqtModel RALVERO_ANALYZER_V7() { return new EqtModel(EQTMODEL.RALVERO_ANALYZER_V7); }
        public static EqtModel RALVERO_ANALYZER_V8() { return new EqtModel(EQTMODEL.RALVERO_ANALYZER_V8); }
        public static EqtModel RALVERO_ANALYZER_SPARE_V7() { return new EqtModel(EQTMODEL.RALVERO_ANALYZER_SPARE_V7); }
        public static EqtModel RALVERO_ANALYZER_V3() { return new EqtModel(EQTMODEL.RALVERO_ANALYZER_V3); }
        public static EqtModel GENERIC_ANALYZER() { return new EqtModel(EQTMODEL.GENERIC_ANALYZER); }
        public static EqtModel DEMO_ANALYZER() { return new EqtModel(EQTMODEL.DEMO_ANALYZER); }
        public static EqtModel FOXSTREAM_ANALYZER() { return new EqtModel(EQTMODEL.FOXSTREAM_ANALYZER); }
        public static EqtModel RALVERO_SERVER() { return new EqtModel(EQTMODEL.RALVERO_SERVER); }
        public static EqtModel RALVERO_SERVER_V3() { return new EqtModel(EQTMODEL.RALVERO_SERVER_V3); }
        public static EqtModel RALVERO_SERVER_ADLCORE() { return new EqtModel(EQTMODEL.RALVERO_SERVER_ADLCORE); }
        public static EqtModel GENERIC_SERVER() { return new EqtModel(EQTMODEL.GENERIC_SERVER); }
        public static EqtModel SQLSERVER_CLUSTER() { return new EqtModel(EQTMODEL.SQLSERVER_CLUSTER); }
        public static EqtModel LPR_ELSAG() { return new EqtModel(EQTMODEL.LPR_ELSAG); }
        public static EqtModel LPR_SURVISION() { return new EqtModel(EQTMODEL.LPR_SURVISION); }
        public static EqtModel LPR_SURVISION_10() { return new EqtModel(EQTMODEL.LPR_SURVISION_10); }
        public static EqtModel HAZMAT_SURVISION() { return new EqtModel(EQTMODEL.HAZMAT_SURVISION); }
        public static EqtModel HAZMAT_SURVISION_10() { return new EqtModel(EQTMODEL.HAZMAT_SURVISION_10); }
        public static EqtModel LPRCLASSIF_SURVISION_10() { return new EqtModel(EQTMODEL.LPRCLASSIF_SURVISION_10); }
        public static EqtModel VEHDETECTOR_SURVISION_10() { return new EqtModel(EQTMODEL.VEHDETECTOR_SURVISION_10); }
        /// <summary>
        /// The method name differs from the enum member it wraps: the instance holds
        /// VEHDETECTOR_CDK, so ToString returns "VEHDETECTOR_CDK", and that is the string the
        /// string constructor accepts for it.
        /// </summary>
        public static EqtModel VEHDETECTOR_SURVISION_CDK() { return new EqtModel(EQTMODEL.VEHDETECTOR_CDK); }
        public static EqtModel VEHDETECTOR_TATTILE() { return new EqtModel(EQTMODEL.VEHDETECTOR_TATTILE); }
        public static EqtModel RALVERO_MGT_UNIT() { return new EqtModel(EQTMODEL.RALVERO_MGT_UNIT); }
        public static EqtModel SMART_MICRO() { return new EqtModel(EQTMODEL.SMART_MICRO); }
        public static EqtModel JOYSTICK_PELCOD() { return new EqtModel(EQTMODEL.JOYSTICK_PELCOD); }
        public static EqtModel JOYSTICK_PELCOASCII() { return new EqtModel(EQTMODEL.JOYSTICK_PELCOASCII); }
        public static EqtModel JOYSTICK_TELVONEX() { return new EqtModel(EQTMODEL.JOYSTICK_TELVONEX); }
        public static EqtModel GENERIC() { return new EqtModel(EQTMODEL.GENERIC); }
        public static EqtModel GENERIC_SNMP() { return new EqtModel(EQTMODEL.GENERIC_SNMP); }
        public static EqtModel VMSIGNS_LCR() { return new EqtModel(EQTMODEL.VMSIGNS_LCR); }
        public static EqtModel VMSIGNS_LCR_IP() { return new EqtModel(EQTMODEL.VMSIGNS_LCR_IP); }
        public static EqtModel MATRIX_BOSCH_LTC() { return new EqtModel(EQTMODEL.MATRIX_BOSCH_LTC); }

        /// <summary>
        /// Returns true only for the eleven models in the case group below; null, EQTMODEL_COUNT
        /// and every other model fall to false, so a new model that needs credentials has to be
        /// added to that group.
        /// </summary>
        public static bool NeedUserLogin(EqtModel eqtModel)
            {
                if (eqtModel == null)
                    return false;
                else
                {
                    // Reads the public field directly; a value not named in any case, including
                    // one stored through the protected constructor, reaches the default branch.
                    switch (eqtModel._eqtModel)
                    {
                        case EQTMODEL.NKF_ENC:
                        case EQTMODEL.TELVONEX_ENC:
                        case EQTMODEL.NKF_DEC:
                        case EQTMODEL.NKF_BC:
                        case EQTMODEL.NKF_FD:
                        case EQTMODEL.NKF_MSD:
                        case EQTMODEL.TELVONEX_IPCAM:
                        case EQTMODEL.TELVONEX_AIDCAM:
                        case EQTMODEL.SIGNIFIRE_IPC:
                        case EQTMODEL.ONVIF:
                        case EQTMODEL.VAXTOR:
                            return true; 
                        default:
                            return false;
                    }
                }
            }

        /// <summary>
        /// Only the five models in the first group return true; the long second group and the
        /// default branch both return false, so editing the second group changes nothing unless a
        /// model is moved into the first one.
        /// </summary>
        public static bool NeedPort(EqtModel eqtModel)
        {
            if (eqtModel == null)
                return false;
            else
            {
                switch (eqtModel._eqtModel)
                {
                    case EQTMODEL.TELVONEX_ENC:
                    case EQTMODEL.TELVONEX_IPCAM:
                    case EQTMODEL.TELVONEX_AIDCAM:
                    case EQTMODEL.ONVIF:
                    case EQTMODEL.VAXTOR:
                        return true;
                    // Every case from here down to EQTMODEL_COUNT returns the same false as the
                    // default branch, so the list only makes that answer explicit for each named
                    // model.
                    case EQTMODEL.NKF_ENC:
                    case EQTMODEL.GENERIC_ENC:
                    case EQTMODEL.DEMO_ENC:
                    case EQTMODEL.NKF_DEC:
                    case EQTMODEL.RALVERO_DEC:
                    case EQTMODEL.NKF_BC:
                    case EQTMODEL.NKF_FD:
                    case EQTMODEL.NKF_MSD:
                    case EQTMODEL.PELCO_SAARIX:
                    case EQTMODEL.PELCO_SPECTRA:
                    case EQTMODEL.BOSCH:
                    case EQTMODEL.MESSOA:
                    case EQTMODEL.VIVOTEK:
                    case EQTMODEL.SIGNIFIRE_IPC:
                    case EQTMODEL.GENERIC_IPCAM:
                    case EQTMODEL.DEMO_IPCAM:
                    case EQTMODEL.XCAM:
                    case EQTMODEL.PTZ_PELCOD:
                    case EQTMODEL.RALVERO_RECORDER:
                    case EQTMODEL.RALVERO_RECORDER_V64:
                    case EQTMODEL.RALVERO_ANALYZER:
                    case EQTMODEL.RALVERO_ANALYZER_V7:
                    case EQTMODEL.RALVERO_ANALYZER_V8:
                    case EQTMODEL.RALVERO_ANALYZER_SPARE_V7:
                    case EQTMODEL.RALVERO_ANALYZER_V3:
                    case EQTMODEL.DEMO_ANALYZER:
                    case EQTMODEL.FOXSTREAM_ANALYZER:
                    case EQTMODEL.GENERIC_ANALYZER:
                    case EQTMODEL.RALVERO_ANALYZER_REDLIGHT:
                    case EQTMODEL.RALVERO_ANALYZER_LPR:
                    case EQTMODEL.RALVERO_SERVER:
                    case EQTMODEL.RALVERO_SERVER_V3:
                    case EQTMODEL.RALVERO_SERVER_ADLCORE:
                    case EQTMODEL.GENERIC_SERVER:
                    case EQTMODEL.SQLSERVER_CLUSTER:
                    case EQTMODEL.LPR_ELSAG:
                    case EQTMODEL.LPR_SURVISION:
                    case EQTMODEL.LPR_SURVISION_10:
                    case EQTMODEL.HAZMAT_SURVISION:
                    case EQTMODEL.HAZMAT_SURVISION_10:
                    case EQTMODEL.LPRCLASSIF_SURVISION_10:
                    case EQTMODEL.VEHDETECTOR_SURVISION_10:
                    case EQTMODEL.VEHDETECTOR_CDK:
                    case EQTMODEL.VEHDETECTOR_TATTILE:
                    case EQTMODEL.RALVERO_MGT_UNIT:
                    case EQTMODEL.JOYSTICK_PELCOD:
                    case EQTMODEL.JOYSTICK_PELCOASCII:
                    case EQTMODEL.JOYSTICK_TELVONEX:
                    case EQTMODEL.GENERIC:
                    case EQTMODEL.GENERIC_SNMP:
                    case EQTMODEL.VMSIGNS_LCR:
                    case EQTMODEL.VMSIGNS_LCR_IP:
                    case EQTMODEL.MATRIX_BOSCH_LTC:
                    case EQTMODEL.SMART_MICRO:
                    case EQTMODEL.EQTMODEL_COUNT:
                        return false;
                    default:
                        return false;
                }
            }
        }

        /// <summary>
        /// Only TELVONEX_AIDCAM needs an analytics port; every other model, null and unknown give
        /// false.
        /// </summary>
        public static bool NeedAcapPort(EqtModel eqtModel)
        {
            if (eqtModel == null)
                return false;
            else
            {
                switch (eqtModel._eqtModel)
                {
                    case EQTMODEL.TELVONEX_AIDCAM:
                        return true;
                    // These three models return true from NeedPort but false here, so they need
                    // the ordinary port without this second one.
                    case EQTMODEL.TELVONEX_ENC:
                    case EQTMODEL.TELVONEX_IPCAM:
                    case EQTMODEL.ONVIF:
                        return false;
                    case EQTMODEL.NKF_ENC:
                    case EQTMODEL.GENERIC_ENC:
                    case EQTMODEL.DEMO_ENC:
                    case EQTMODEL.NKF_DEC:
                    case EQTMODEL.RALVERO_DEC:
                    case EQTMODEL.NKF_BC:
                    case EQTMODEL.NKF_FD:
                    case EQTMODEL.NKF_MSD:
                    case EQTMODEL.PELCO_SAARIX:
                    case EQTMODEL.PELCO_SPECTRA:
                    case EQTMODEL.BOSCH:
                    case EQTMODEL.MESSOA:
                    case EQTMODEL.VIVOTEK:
                    case EQTMODEL.SIGNIFIRE_IPC:
                    case EQTMODEL.GENERIC_IPCAM:
                    case EQTMODEL.DEMO_IPCAM:
                    case EQTMODEL.XCAM:
                    case EQTMODEL.VAXTOR:
                    case EQTMODEL.PTZ_PELCOD:
                    case EQTMODEL.RALVERO_RECORDER:
                    case EQTMODEL.RALVERO_RECORDER_V64:
                    case EQTMODEL.RALVERO_ANALYZER:
                    case EQTMODEL.RALVERO_ANALYZER_V7:
                    case EQTMODEL.RALVERO_ANALYZER_V8:
                    case EQTMODEL.RALVERO_ANALYZER_SPARE_V7:
                    case EQTMODEL.RALVERO_ANALYZER_V3:
                    case EQTMODEL.DEMO_ANALYZER:
                    case EQTMODEL.FOXSTREAM_ANALYZER:
                    case EQTMODEL.GENERIC_ANALYZER:
                    case EQTMODEL.RALVERO_ANALYZER_REDLIGHT:
                    case EQTMODEL.RALVERO_ANALYZER_LPR:
                    case EQTMODEL.RALVERO_SERVER:
                    case EQTMODEL.RALVERO_SERVER_V3:
                    case EQTMODEL.RALVERO_SERVER_ADLCORE:
                    case EQTMODEL.GENERIC_SERVER:
                    case EQTMODEL.SQLSERVER_CLUSTER:
                    case EQTMODEL.LPR_ELSAG:
                    case EQTMODEL.LPR_SURVISION:
                    case EQTMODEL.LPR_SURVISION_10:
                    case EQTMODEL.HAZMAT_SURVISION:
                    case EQTMODEL.HAZMAT_SURVISION_10:
                    case EQTMODEL.LPRCLASSIF_SURVISION_10:
                    case EQTMODEL.VEHDETECTOR_SURVISION_10:
                    case EQTMODEL.VEHDETECTOR_CDK:
                    case EQTMODEL.VEHDETECTOR_TATTILE:
                    case EQTMODEL.RALVERO_MGT_UNIT:
                    case EQTMODEL.JOYSTICK_PELCOD:
                    case EQTMODEL.JOYSTICK_PELCOASCII:
                    case EQTMODEL.JOYSTICK_TELVONEX:
                    case EQTMODEL.GENERIC:
                    case EQTMODEL.GENERIC_SNMP:
                    case EQTMODEL.VMSIGNS_LCR:
                    case EQTMODEL.VMSIGNS_LCR_IP:
                    case EQTMODEL.MATRIX_BOSCH_LTC:
                    case EQTMODEL.SMART_MICRO:
                    case EQTMODEL.EQTMODEL_COUNT:
                        return false;
                    default:
                        return false;
                }
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Switches on the EqtType's _eqtType field and returns a freshly built list for that type;
        /// the argument is dereferenced without a null check, so a null EqtType throws
        /// NullReferenceException.
        /// </summary>
        public static List<EqtModel> GetModelCollection(EqtType eqtType)
            {
                switch (eqtType._eqtType)
                {
                    case EqtType.EQTTYPE.ANALYZER:
                        return GetAnalyzerModelCollection();
                    case EqtType.EQTTYPE.CAMERA_HAZMAT:
                        return GetHazMatCameraModelCollection();
                    case EqtType.EQTTYPE.CAMERA_LPRCLASSIF:
                        return GetClassifCameraModelCollection();
                    case EqtType.EQTTYPE.CAMERA_VEHDETECTOR:
                        return GetVehDetectorModelCollection();
                    case EqtType.EQTTYPE.CAMERA_IP:
                        return GetIpCameraModelCollection();
                    case EqtType.EQTTYPE.CAMERA_LPR:
                        return GetLprCameraModelCollection();
                    case EqtType.EQTTYPE.DECODER:
                        return GetDecoderModelCollection();
                    case EqtType.EQTTYPE.ENCODER:
                        return GetEncoderModelCollection();
                    case EqtType.EQTTYPE.JOYSTICK:
                        return GetJoystickModelCollection();
                    case EqtType.EQTTYPE.MGT_UNIT_LPR:
                        return GetMgtUnitModelCollection();
                    // The network type gets only GENERIC, while the generic type below adds
                    // GENERIC_SNMP, so GENERIC is offered under both types.
                    case EqtType.EQTTYPE.NETWORK:
                        return GetNetWorkModelCollection();
                    case EqtType.EQTTYPE.RECORDER:
                        return GetRecorderModelCollection();
                    case EqtType.EQTTYPE.SERVER:
                        return GetServerModelCollection();
                    case EqtType.EQTTYPE.VMSIGNS:
                        return GetVMSignsModelCollection();
                    case EqtType.EQTTYPE.RADAR:
                        return GetRadarModelCollection();
                    case EqtType.EQTTYPE.MATRIX:
                        return GetMatrixModelCollection();
                    case EqtType.EQTTYPE.GENERIC:
                        return GetGenericModelCollection();
                    // A type with no case above yields null rather than an empty list, so callers
                    // must test the result before iterating it.
                    default:
                        return null;
                }
            }

        /// <summary>
        /// GetModelCollection has no case that reaches this list, so callers must request it
        /// directly.
        /// </summary>
        public static List<EqtModel> GetPtzAnalogModelCollection()
        {
            List<EqtModel> liReturn = new List<EqtModel>();
            liReturn.Add(PTZ_PELCOD());
            return liReturn;
        }

        /// <summary>
        /// Each call builds a new list of new instances, so a caller may add, remove or reorder
        /// entries without affecting later calls; callers receive the entries in the order of the
        /// Add calls.
        /// </summary>
        public static List<EqtModel> GetIpCameraModelCollection()
        {
            List<EqtModel> liReturn = new List<EqtModel>();
            liReturn.Add(TELVONEX_IPCAM());
            liReturn.Add(TELVONEX_AIDCAM());
            liReturn.Add(BOSCH());         
            liReturn.Add(DEMO_IPCAM());
            liReturn.Add(GENERIC_IPCAM());
            liReturn.Add(NKF_BC());
            liReturn.Add(NKF_FD());
            liReturn.Add(NKF_MSD());
            // ONVIF is also returned in the encoder list, so the same model belongs to both the IP
            // camera and encoder types.
            liReturn.Add(ONVIF());
            liReturn.Add(PELCO_SAARIX());
            liReturn.Add(PELCO_SPECTRA());
            liReturn.Add(SIGNIFIRE_IPC());
            liReturn.Add(VIVOTEK());
            liReturn.Add(XCAM());
            liReturn.Add(VAXTOR());
            return liReturn;
        }

        public static List<EqtModel> GetEncoderModelCollection()
        {
            List<EqtModel> liReturn = new List<EqtModel>();
            liReturn.Add(TELVONEX_ENC());
            liReturn.Add(DEMO_ENC());
            liReturn.Add(GENERIC_ENC());
            liReturn.Add(NKF_ENC());
            // Equality works by enum value, so this ONVIF instance compares equal to the one in
            // the IP camera list.
            liReturn.Add(ONVIF());
            return liReturn;
        }

        /// <summary>
        /// Both decoder models fall outside NeedPort and NeedAcapPort, but NKF_DEC is in the
        /// NeedUserLogin group while RALVERO_DEC is not.
        /// </summary>
        public static List<EqtModel> GetDecoderModelCollection()
        {
            List<EqtModel> liReturn = new List<EqtModel>();
            liReturn.Add(RALVERO_DEC());
            liReturn.Add(NKF_DEC());
            return liReturn;
        }

        /// <summary>
        /// RALVERO_ANALYZER_SPARE appears here but is absent from the port checks, so it falls to
        /// the default branch and gets false like the listed models.
        /// </summary>
        public static List<EqtModel> GetAnalyzerModelCollection()
        {
            List<EqtModel> liReturn = new List<EqtModel>();
            liReturn.Add(RALVERO_ANALYZER());
            liReturn.Add(RALVERO_ANALYZER_SPARE());
            liReturn.Add(RALVERO_ANALYZER_REDLIGHT());
            liReturn.Add(RALVERO_ANALYZER_LPR());
            liReturn.Add(RALVERO_ANALYZER_V7());
            liReturn.Add(RALVERO_ANALYZER_SPARE_V7());
            liReturn.Add(RALVERO_ANALYZER_V8());
            liReturn.Add(RALVERO_ANALYZER_V3());
            liReturn.Add(FOXSTREAM_ANALYZER());            
            liReturn.Add(GENERIC_ANALYZER());
            liReturn.Add(DEMO_ANALYZER());
            return liReturn;
        }

        /// <summary>
        /// Neither recorder model appears in any true group of the three checks, so both get false
        /// from each.
        /// </summary>
        public static List<EqtModel> GetRecorderModelCollection()
        {
            List<EqtModel> liReturn = new List<EqtModel>();
            liReturn.Add(RALVERO_RECORDER());
            liReturn.Add(RALVERO_RECORDER_V64());
            return liReturn;
        }

        /// <summary>
        /// All five server models get false from every check: none is in the login group, and none
        /// is in the true group of either port check.
        /// </summary>
        public static List<EqtModel> GetServerModelCollection()
        {
            List<EqtModel> liReturn = new List<EqtModel>();
            liReturn.Add(RALVERO_SERVER());
            liReturn.Add(RALVERO_SERVER_ADLCORE());
            liReturn.Add(RALVERO_SERVER_V3());
            liReturn.Add(GENERIC_SERVER());
            liReturn.Add(SQLSERVER_CLUSTER());
            return liReturn;
        }

        /// <summary>
        /// No joystick model is in the login group or in either port group, so each check returns
        /// false for all three.
        /// </summary>
        public static List<EqtModel> GetJoystickModelCollection()
        {
            List<EqtModel> liReturn = new List<EqtModel>();
            liReturn.Add(JOYSTICK_PELCOD());
            liReturn.Add(JOYSTICK_PELCOASCII());
            liReturn.Add(JOYSTICK_TELVONEX());
            return liReturn;
        }

        /// <summary>
        /// Neither model in this list needs a login or a port according to the checks above.
        /// </summary>
        public static List<EqtModel> GetLprCameraModelCollection()
        {
            List<EqtModel> liReturn = new List<EqtModel>();
            liReturn.Add(LPR_SURVISION());
            liReturn.Add(LPR_SURVISION_10());
            return liReturn;
        }
        public static List<EqtModel> GetHazMatCameraModelCollection()
        {
            List<EqtModel> liReturn = new List<EqtModel>();
            liReturn.Add(HAZMAT_SURVISION());
            liReturn.Add(HAZMAT_SURVISION_10());
            return liReturn;
        }
        /// <summary>
        /// Holds a single model; GetModelCollection returns it for the CAMERA_LPRCLASSIF type.
        /// </summary>
        public static List<EqtModel> GetClassifCameraModelCollection()
        {
            List<EqtModel> liReturn = new List<EqtModel>();
            
            liReturn.Add(LPRCLASSIF_SURVISION_10());
            return liReturn;
        }
        /// <summary>
        /// The middle entry comes from the VEHDETECTOR_SURVISION_CDK factory and therefore holds
        /// VEHDETECTOR_CDK.
        /// </summary>
        public static List<EqtModel> GetVehDetectorModelCollection()
        {
            List<EqtModel> liReturn = new List<EqtModel>();
            liReturn.Add(VEHDETECTOR_SURVISION_10());
            liReturn.Add(VEHDETECTOR_SURVISION_CDK());
            liReturn.Add(VEHDETECTOR_TATTILE());
            return liReturn;
        }

        public static List<EqtModel> GetNetWorkModelCollection()
        {
            List<EqtModel> liReturn = new List<EqtModel>();
            liReturn.Add(GENERIC());
            return liReturn;
        }

        /// <summary>
        /// Returned for the GENERIC type; it is a superset of the network list.
        /// </summary>
        public static List<EqtModel> GetGenericModelCollection()
        {
            List<EqtModel> liReturn = new List<EqtModel>();
            liReturn.Add(GENERIC());
            liReturn.Add(GENERIC_SNMP());

            return liReturn;
        }

        /// <summary>
        /// Returned for the MGT_UNIT_LPR type.
        /// </summary>
        public static List<EqtModel> GetMgtUnitModelCollection()
        {
            List<EqtModel> liReturn = new List<EqtModel>();
            liReturn.Add(RALVERO_MGT_UNIT());
            return liReturn;
        }
        /// <summary>
        /// Both sign models get false from all three checks.
        /// </summary>
        public static List<EqtModel> GetVMSignsModelCollection()
        {
            List<EqtModel> liReturn = new List<EqtModel>();
            liReturn.Add(VMSIGNS_LCR());
            liReturn.Add(VMSIGNS_LCR_IP());
            return liReturn;
        }
        public static List<EqtModel> GetMatrixModelCollection()
        {
            List<EqtModel> liReturn = new List<EqtModel>();
            liReturn.Add(MATRIX_BOSCH_LTC());
            return liReturn;
        }
        /// <summary>
        /// Returned for the RADAR type; SMART_MICRO is the last real member before EQTMODEL_COUNT.
        /// </summary>
        public static List<EqtModel> GetRadarModelCollection()
        {
            List<EqtModel> liReturn = new List<EqtModel>();
            liReturn.Add(SMART_MICRO());
            return liReturn;
        }

        #endregion

		#region Public operators

        /// <summary>
        /// Both operands are cast to object before the null tests so that the comparison is by
        /// reference; writing a == null here would call this operator again and recurse without
        /// end. Both null gives true, exactly one null gives false, and otherwise the enum values
        /// decide, so NKF_ENC() == NKF_ENC() is true even though the instances differ.
        /// </summary>
        public static bool operator ==(EqtModel a, EqtModel b)
        {
            if (((object)a != null) && ((object)b == null))
            {
                return false;
            }

            if (((object)a == null) && ((object)b != null))
            {
                return false;
            }
            else if (((object)a == null) && ((object)b == null))
            {
                return true;
            }

            // Reached only when both operands are non-null.
            return (a._eqtModel == b._eqtModel);
        }

        /// <summary>
        /// Mirrors == branch for branch and returns the negation in each case, so the two operators
        /// must be changed together to stay consistent.
        /// </summary>
        public static bool operator !=(EqtModel a, EqtModel b)
        {
            if (((object)a != null) && ((object)b == null))
            {
                return true;
            }

            if (((object)a == null) && ((object)b != null))
            {
                return true;
            }
            else if (((object)a == null) && ((object)b == null))
            {
                return false;
            }

            return !(a._eqtModel == b._eqtModel);
        }

        /// <summary>
        /// Unlike ==, an instance never equals null here; otherwise two objects are equal exactly
        /// when their enum values match.
        /// </summary>
        public override bool Equals(object obj)
        {
            try
            {
                // A DBNull value is rejected up front by comparing its runtime type against
                // DBNull's.
                if ((obj == null) || (obj.GetType() == Type.GetType("System.DBNull")))
                    return false;

                // Any other object that is not an EqtModel makes this cast throw
                // InvalidCastException, which the catch below turns into false.
                return _eqtModel.Equals(((EqtModel)obj)._eqtModel);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Hashes only the enum value, so it agrees with Equals; because _eqtModel is a public
        /// writable field, changing it on an instance already used as a dictionary or set key
        /// leaves that entry unreachable.
        /// </summary>
        public override int GetHashCode()
        {
            return _eqtModel.GetHashCode();
        }

        #endregion Public operators

		#region Public Interface

		/// <summary>
		/// Starts as the unknown model, so ToString gives an empty string until _eqtModel is
		/// assigned.
		/// </summary>
		public EqtModel()
		{
            _eqtModel = EQTMODEL.EQTMODEL_COUNT;
		}

		/// <summary>
		/// Accepts exactly the member names that ToString produces, so ToString output parses back:
		/// new EqtModel("ONVIF") equals ONVIF().
		/// </summary>
		public EqtModel(string eqtModel)
		{
			try
			{
                if (eqtModel != null)
                {
                    // Parsing walks every enum value from the first member up to EQTMODEL_COUNT
                    // and compares names with CompareTo, which is culture-sensitive, so the string
                    // must match a member name such as "TELVONEX_IPCAM" exactly; a null, empty or
                    // unmatched string leaves the model at EQTMODEL_COUNT.
                    for (int i = (int)EQTMODEL.NKF_ENC; i < (int)EQTMODEL.EQTMODEL_COUNT; i++)
                    {
                        // A result of 0 means the names match; the first match is stored and the
                        // constructor returns at once.
                        if (eqtModel.CompareTo(((EQTMODEL)i).ToString()) == 0)
                        {
                            _eqtModel = (EQTMODEL)i;

                            return;
                        }
                    }
                }

                // Reached when the argument is null or the loop found no matching name.
                _eqtModel = EQTMODEL.EQTMODEL_COUNT;
			}
			catch
			{
                // Exceptions raised while parsing are not passed to the caller; the instance is
                // left as the unknown model instead.
                _eqtModel = EQTMODEL.EQTMODEL_COUNT;
			}
		}

        /// <summary>
        /// Every factory goes through here; the value is stored without a range check, so an
        /// integer cast outside the enum is kept as is and then matches no case in the checks.
        /// </summary>
        protected EqtModel(EQTMODEL eqtModel)
		{
            _eqtModel = eqtModel;
		}

		/// <summary>
		/// EQTMODEL_COUNT becomes an empty string and every other member becomes its name, so
		/// TELVONEX_AIDCAM gives "TELVONEX_AIDCAM"; a value outside the enum comes out as its
		/// number, such as "99".
		/// </summary>
		public override string ToString()
		{
            if (_eqtModel == EQTMODEL.EQTMODEL_COUNT)
            {
                return "";
            }

			return _eqtModel.ToString();
		}

        /// <summary>
        /// Passes null as the language, which the overload below does not read.
        /// </summary>
        public string ToLanguageString()
        {
            return ToLanguageString(null);
        }

		/// <summary>
		/// The language argument is ignored and the result is exactly ToString, so every language
		/// gets the enum member name or an empty string.
		/// </summary>
		public string ToLanguageString(Ralvero.Core.Controls.Languages.Languages language)
		{
			return ToString();
		}

        #endregion Public Interface

        #region Public values

        /// <summary>
        /// Public and writable; the static checks read it directly, and equality, hashing and text
        /// conversion all depend on it alone.
        /// </summary>
        public EQTMODEL _eqtModel;

        #endregion
	}
}
