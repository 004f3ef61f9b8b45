/*
 * Serves a fixed catalogue of bitmaps: button faces, LPR state icons, drag-and-drop images, LPR
 * control buttons and equipment symbols. Each one comes from a static getter that returns one
 * property of a resource class, and the getters take no arguments and keep no state or cache of
 * their own. Most images come in matched sets such as normal, over and disabled, so a caller that
 * redraws a control on hover or enable changes calls the getter for each state in turn. Equipments
 * also defines string keys for equipment types. GetDefaultNames lists those keys, and
 * GetDefaultBitmap turns one key into an image from the State nested type, or into null for a key
 * it does not know.
 */
using Ralvero.Core.Controls.Bitmaps.Resources;
using System.Collections.Generic;

namespace Ralvero.Core.Controls.Bitmaps
{
    public partial class Bitmaps
    {
        /// <summary>
        /// Gestion des bitmaps pour les boutons standards
        /// </summary>
        public partial class Buttons
        {
            /// <summary>
            /// Recupère le bitmap pour le bouton Normal
            /// </summary>
            /// <returns>Bitmap du bouton</returns>
            public static System.Drawing.Bitmap GetBmpMatrixPanelNormal()
            {
                // The Buttons getters are grouped by image family, and each family here has a
                // Normal, an Over and a Disabled getter reading three separate Resource
                // properties. Nothing links the three, so a control that changes look has to pick
                // the getter for its current state itself.
                return Resource.matrixpanel_norm;
            }

            /// <summary>
            /// Recupère le bitmap pour le bouton Over
            /// </summary>
            /// <returns>Bitmap du bouton</returns>
            public static System.Drawing.Bitmap GetBmpMatrixPanelOver()
            {
                return Resource.matrixpanel_over;
            }

            /// <summary>
            /// Recupère le bitmap pour le bouton Disabled
            /// </summary>
            /// <returns>Bitmap du bouton</returns>
            public static System.Drawing.Bitmap GetBmpMatrixPanelDisabled()
            {
                // Each getter names its resource property directly, so renaming a property in the
                // resource class has to be mirrored here. A mismatch shows up as a compile error
                // rather than a failure at run time.
                return Resource.matrixpanel_desabled;
            }

            /// <summary>
            /// Recupère le bitmap pour le bouton Normal
            /// </summary>
            /// <returns>Bitmap du bouton</returns>
            public static System.Drawing.Bitmap GetBmpPlateNormal()
            {
                // The plate family follows the same Normal, Over and Disabled pattern as the
                // matrix panel family, each reading its own plate_ property.
                return Resource.plate_norm;
            }

            /// <summary>
            /// Recupère le bitmap pour le bouton Over
            /// </summary>
            /// <returns>Bitmap du bouton</returns>
            public static System.Drawing.Bitmap GetBmpPlateOver()
            {
                return Resource.plate_over;
            }

            /// <summary>
            /// Recupère le bitmap pour le bouton Diabled
            /// </summary>
            /// <returns>Bitmap du bouton</returns>
            public static System.Drawing.Bitmap GetBmpPlateDisabled()
            {
                return Resource.plate_disabled;
            }

            /// <summary>
            /// Recupère le bitmap pour le bouton Normal
            /// </summary>
            /// <returns>Bitmap du bouton</returns>
            public static System.Drawing.Bitmap GetBmpWarningNormal()
            {
                // The Warning family has four images rather than three: GetBmpWarningOrange
                // further down adds an orange variant beside the normal, over and disabled ones.
                return Resource.Warning_norm;
            }

            /// <summary>
            /// Recupère le bitmap pour le bouton Over
            /// </summary>
            /// <returns>Bitmap du bouton</returns>
            public static System.Drawing.Bitmap GetBmpWarningOver()
            {
                return Resource.Warning_over;
            }

            /// <summary>
            /// Recupère le bitmap pour le bouton Diabled
            /// </summary>
            /// <returns>Bitmap du bouton</returns>
            public static System.Drawing.Bitmap GetBmpWarningDisabled()
            {
                return Resource.Warning_disabled;
            }

            /// <summary>
            /// Recupère le bitmap pour le bouton Orange
            /// </summary>
            /// <returns>Bitmap du bouton</returns>
            public static System.Drawing.Bitmap GetBmpWarningOrange()
            {
                // This is the only getter in Buttons outside the Normal, Over and Disabled
                // pattern, returning the Warning_orange property as a fourth warning look.
                return Resource.Warning_orange;
            }

            /// <summary>
            /// Recupère le bitmap LPR_CommError
            /// </summary>
            /// <returns>Bitmap du bouton</returns>
            public static System.Drawing.Bitmap GetBmpLprState_CommError()
            {
                // The LPR state getters cover seven images: one CommError image, then On and Off
                // variants, each with Error, Warning and Ok. A caller picks an image by combining
                // the on or off state with a severity, and CommError stands apart from the on/off
                // choice.
                return Resource.LPR_CommError;
            }

            /// <summary>
            /// Recupère le bitmap LPR_On_Error
            /// </summary>
            /// <returns>Bitmap du bouton</returns>
            public static System.Drawing.Bitmap GetBmpLprState_OnError()
            {
                return Resource.LPR_On_Error;
            }

            /// <summary>
            /// Recupère le bitmap LPR_On_Warning
            /// </summary>
            /// <returns>Bitmap du bouton</returns>
            public static System.Drawing.Bitmap GetBmpLprState_OnWarning()
            {
                return Resource.LPR_On_Warning;
            }

            /// <summary>
            /// Recupère le bitmap LPR_On_Ok
            /// </summary>
            /// <returns>Bitmap du bouton</returns>
            public static System.Drawing.Bitmap GetBmpLprState_OnOk()
            {
                // The On variants end with this Ok getter, and the Off variants follow in the same
                // Error, Warning, Ok order.
                return Resource.LPR_On_Ok;
            }

            /// <summary>
            /// Recupère le bitmap LPR_Off_Error
            /// </summary>
            /// <returns>Bitmap du bouton</returns>
            public static System.Drawing.Bitmap GetBmpLprState_OffError()
            {
                return Resource.LPR_Off_Error;
            }

            /// <summary>
            /// Recupère le bitmap LPR_Off_Warning
            /// </summary>
            /// <returns>Bitmap du bouton</returns>
            public static System.Drawing.Bitmap GetBmpLprState_OffWarning()
            {
                return Resource.LPR_Off_Warning;
            }

            /// <summary>
            ///  Recupère le bitmap LPR_Off_Ok
            /// </summary>
            /// <returns>Bitmap du bouton</returns>
            public static System.Drawing.Bitmap GetBmpLprState_OffOk()
            {
                return Resource.LPR_Off_Ok;
            }

            /// <summary>
            /// Recupère le bitmap LPR2_CommError
            /// </summary>
            /// <returns>Bitmap du bouton</returns>
            public static System.Drawing.Bitmap GetBmpLpr2State_CommError()
            {
                // The LPR2 getters mirror the LPR set with the same seven combinations, reading
                // LPR2_ properties instead. Adding a state to one series and not the other leaves
                // callers that switch between the two without a matching image.
                return Resource.LPR2_CommError;
            }

            /// <summary>
            /// Recupère le bitmap LPR2_On_Error
            /// </summary>
            /// <returns>Bitmap du bouton</returns>
            public static System.Drawing.Bitmap GetBmpLpr2State_OnError()
            {
                return Resource.LPR2_On_Error;
            }

            /// <summary>
            /// Recupère le bitmap LPR2_On_Warning
            /// </summary>
            /// <returns>Bitmap du bouton</returns>
            public static System.Drawing.Bitmap GetBmpLpr2State_OnWarning()
            {
                return Resource.LPR2_On_Warning;
            }

            /// <summary>
            /// Recupère le bitmap LPR2_On_Ok
            /// </summary>
            /// <returns>Bitmap du bouton</returns>
            public static System.Drawing.Bitmap GetBmpLpr2State_OnOk()
            {
                return Resource.LPR2_On_Ok;
            }

            /// <summary>
            /// Recupère le bitmap LPR2_Off_Error
            /// </summary>
            /// <returns>Bitmap du bouton</returns>
            public static System.Drawing.Bitmap GetBmpLpr2State_OffError()
            {
                return Resource.LPR2_Off_Error;
            }

            /// <summary>
            /// Recupère le bitmap LPR2_Off_Warning
            /// </summary>
            /// <returns>Bitmap du bouton</returns>
            public static System.Drawing.Bitmap GetBmpLpr2State_OffWarning()
            {
                return Resource.LPR2_Off_Warning;
            }

            /// <summary>
            ///  Recupère le bitmap LPR2_Off_Ok
            /// </summary>
            /// <returns>Bitmap du bouton</returns>
            public static System.Drawing.Bitmap GetBmpLpr2State_OffOk()
            {
                return Resource.LPR2_Off_Ok;
            }
        }

        /// <summary>
        /// Groups the images shown while dragging cameras, monitors and sequences, and the images
        /// for each place they can be dropped. The Drag and DropTo getters pair a source with a
        /// target: a camera goes to a monitor, a joystick or a multi-live view, a monitor goes to a
        /// joystick, and a sequence goes to a monitor.
        /// </summary>
        public class DragAndDrop
        {
            /// <summary>
            /// Returns the image for a camera while it is being dragged. The three CameraDropTo
            /// getters below supply the images for its possible targets.
            /// </summary>
            public static System.Drawing.Bitmap GetBmpCameraDrag()
            {
                return DragDrop.CameraDrag;
            }

            public static System.Drawing.Bitmap GetBmpCameraDropToMonitor()
            {
                return DragDrop.CameraDropToMonitor;
            }

            public static System.Drawing.Bitmap GetBmpCameraDropToJoystick()
            {
                return DragDrop.CameraDropToJoystick;
            }

            /// <summary>
            /// Multi-live appears only as a camera target. No monitor or sequence getter offers it.
            /// </summary>
            public static System.Drawing.Bitmap GetBmpCameraDropToMultiLive()
            {
                return DragDrop.CameraDropToMultiLive;
            }

            /// <summary>
            /// Monitor dragging has a single drop target here, the joystick, read from
            /// DragDrop.MonitorDropToJoystick.
            /// </summary>
            public static System.Drawing.Bitmap GetBmpMonitorDrag()
            {
                return DragDrop.MonitorDrag;
            }

            public static System.Drawing.Bitmap GetBmpMonitorDropToJoystick()
            {
                return DragDrop.MonitorDropToJoystick;
            }

            /// <summary>
            /// Sequence dragging has one target here, the monitor, following the same Drag then
            /// DropTo pairing as the camera and monitor getters.
            /// </summary>
            public static System.Drawing.Bitmap GetBmpSeqDrag()
            {
                return DragDrop.SeqDrag;
            }

            public static System.Drawing.Bitmap GetBmpSeqDropToMonitor()
            {
                return DragDrop.SeqDropToMonitor;
            }
        }

        /// <summary>
        /// Declared static, so it cannot be instantiated and holds only static getters. The getters
        /// supply the LPR control's buttons as normal, over and disabled triples, one triple per
        /// action.
        /// </summary>
        public static class CtrlLpr
        {
            /// <summary>
            /// Unlike the triples that follow, this pair lists the disabled getter before the
            /// normal one, and the normal getter carries no Normal suffix in its name.
            /// </summary>
            public static System.Drawing.Bitmap GetBmpSaveFileDisabled()
            {
                // The Resources. prefix is required here. Inside this class the bare name CtrlLpr
                // would bind to the enclosing Bitmaps.CtrlLpr, which has no SaveFile_disabled
                // member, so dropping the prefix breaks compilation.
                return Resources.CtrlLpr.SaveFile_disabled;
            }
            public static System.Drawing.Bitmap GetBmpSaveFile()
            {
                return Resources.CtrlLpr.SaveFile_norm;
            }

            public static System.Drawing.Bitmap GetBmpSaveFileOver()
            {
                return Resources.CtrlLpr.SaveFile_over;
            }

            /// <summary>
            /// The Delete triple reads Delete_norm, Delete_over and Delete_disabled, following the
            /// same suffix pattern as the save file getters.
            /// </summary>
            public static System.Drawing.Bitmap GetBmpDelete()
            {
                return Resources.CtrlLpr.Delete_norm;
            }

            public static System.Drawing.Bitmap GetBmpDeleteOver()
            {
                return Resources.CtrlLpr.Delete_over;
            }

            public static System.Drawing.Bitmap GetBmpDeleteDisabled()
            {
                return Resources.CtrlLpr.Delete_disabled;
            }

            public static System.Drawing.Bitmap GetBmpApplyFilter()
            {
                return Resources.CtrlLpr.ApplyFilter_norm;
            }

            public static System.Drawing.Bitmap GetBmpApplyFilterOver()
            {
                return Resources.CtrlLpr.ApplyFilter_over;
            }

            public static System.Drawing.Bitmap GetBmpApplyFilterDisabled()
            {
                return Resources.CtrlLpr.ApplyFilter_disabled;
            }

            /// <summary>
            /// The Archive getters read ArchiveSequence_ properties, so the method names and the
            /// resource names differ in their stem.
            /// </summary>
            public static System.Drawing.Bitmap GetBmpArchive()
            {
                return Resources.CtrlLpr.ArchiveSequence_norm;
            }

            public static System.Drawing.Bitmap GetBmpArchiveOver()
            {
                return Resources.CtrlLpr.ArchiveSequence_over;
            }

            public static System.Drawing.Bitmap GetBmpArchiveDisabled()
            {
                return Resources.CtrlLpr.ArchiveSequence_disabled;
            }

            /// <summary>
            /// The AckInc getters read Acknowledge_ properties, another case where a search by
            /// method name will not find the resource property.
            /// </summary>
            public static System.Drawing.Bitmap GetBmpAckInc()
            {
                return Resources.CtrlLpr.Acknowledge_norm;
            }

            public static System.Drawing.Bitmap GetBmpAckIncOver()
            {
                return Resources.CtrlLpr.Acknowledge_over;
            }

            public static System.Drawing.Bitmap GetBmpAckIncDisabled()
            {
                return Resources.CtrlLpr.Acknowledge_disabled;
            }


            /// <summary>
            /// The Refresh triple follows the Delete pattern, with the stem the same in method and
            /// resource names.
            /// </summary>
            public static System.Drawing.Bitmap GetBmpRefresh()
            {
                return Resources.CtrlLpr.Refresh_norm;
            }

            public static System.Drawing.Bitmap GetBmpRefreshOver()
            {
                return Resources.CtrlLpr.Refresh_over;
            }

            public static System.Drawing.Bitmap GetBmpRefreshDisabled()
            {
                return Resources.CtrlLpr.Refresh_disabled;
            }

            /// <summary>
            /// The LoadFile getters read LoadfromFile_ properties, whose stem differs from the
            /// method names.
            /// </summary>
            public static System.Drawing.Bitmap GetBmpLoadFile()
            {
                return Resources.CtrlLpr.LoadfromFile_norm;
            }

            public static System.Drawing.Bitmap GetBmpLoadFileOver()
            {
                return Resources.CtrlLpr.LoadfromFile_over;
            }

            public static System.Drawing.Bitmap GetBmpLoadFileDisabled()
            {
                return Resources.CtrlLpr.LoadfromFile_disabled;
            }
        }
            
        public partial class Equipments
        {
            /// <summary>
            /// Each key is a const string because GetDefaultBitmap uses these keys as case labels,
            /// and C# accepts only compile-time constants there. Turning one into a static readonly
            /// field would stop the switch from compiling. All twenty values are distinct, which
            /// the switch also requires.
            /// </summary>
            public const string RELAYIO = "eqtRelay";
            public const string CAMERA_LPR_ELSAG = "eqtCameraLprElsag";
            public const string CAMERA_LPR_SURV = "eqtCameraLprSurvision";
            public const string CAMERA_HAZMAT_SURV = "eqtCameraHazMatSurvision";
            public const string CAMERA_MGT_UNIT = "eqtMgtUnit";
            /// <summary>
            /// CAMERA's value is a prefix of CAMERA_DOME's and CAMERA_PTZ's values. The switch
            /// compares whole strings, so "eqtCameraDome" never matches the CAMERA case.
            /// </summary>
            public const string CAMERA = "eqtCamera";
            public const string CAMERA_DOME = "eqtCameraDome";
            public const string CAMERA_PTZ = "eqtCameraPtz";
            /// <summary>
            /// JOYSTICK's value matches the stem of the Symbol joystick resources.
            /// GetDefaultBitmap, however, sends this key to State.GetEqt_JoystickMessoa.
            /// </summary>
            public const string JOYSTICK = "eqtJoystickPelcoDMessoa";
            public const string ENCODER_SIQURA = "eqtEncoderSiqura";
            /// <summary>
            /// The X2, X4 and X8 keys differ from ENCODER_SIQURA only by a suffix. Because matching
            /// is exact and ordinal, "eqtEncoderSiqura_x2" selects its own case and never the plain
            /// Siqura one.
            /// </summary>
            public const string ENCODER_SIQURA_X2 = "eqtEncoderSiqura_x2";
            public const string ENCODER_SIQURA_X4 = "eqtEncoderSiqura_x4";
            public const string ENCODER_SIQURA_X8 = "eqtEncoderSiqura_x8";
            public const string SERVER = "eqtServer";
            public const string ANALYZER = "eqtAnalyzer";
            public const string RECORDER = "eqtRecorder";
            public const string XCAM = "eqtXCam";
            /// <summary>
            /// SPARE's value does not share its stem with the eqtSpare_ properties used by Symbol.
            /// GetDefaultBitmap routes it to State.GetEqt_Spare.
            /// </summary>
            public const string SPARE = "eqtAnaSpare";
            public const string RADAR = "eqtRadar";
            /// <summary>
            /// UNKNOWN is a real key with its own case and image. It is distinct from the null that
            /// GetDefaultBitmap returns for names it does not recognise.
            /// </summary>
            public const string UNKNOWN = "eqtUnknown";

            /// <summary>
            /// Builds a new list on every call, so a caller may add, remove or reorder entries
            /// without affecting what the next caller receives. It holds the twenty keys in
            /// declaration order, and each key has a case in GetDefaultBitmap. A new key has to be
            /// added to the constants, to this list and to the switch, since nothing ties the three
            /// together.
            /// </summary>
            public static List<string> GetDefaultNames()
            {
                return new List<string>
                {
                    RELAYIO,
                    CAMERA_LPR_ELSAG,
                    CAMERA_LPR_SURV,
                    CAMERA_HAZMAT_SURV,
                    CAMERA_MGT_UNIT,
                    CAMERA,
                    CAMERA_DOME,
                    CAMERA_PTZ,
                    JOYSTICK,
                    ENCODER_SIQURA,
                    ENCODER_SIQURA_X2,
                    ENCODER_SIQURA_X4,
                    ENCODER_SIQURA_X8,
                    SERVER,
                    ANALYZER,
                    RECORDER,
                    XCAM,
                    SPARE,
                    RADAR,
                    UNKNOWN
                };
            }

            /// <summary>
            /// Maps an equipment key to its default image through a string switch, delegating each
            /// case to a State getter. Matching is exact and case-sensitive:
            /// GetDefaultBitmap("eqtCameraPtz") returns State.GetEqt_CameraPtz(), while
            /// "eqtcameraptz" or " eqtCameraPtz" falls to the default branch. A null name also
            /// falls to default, since no case label is null.
            /// </summary>
            public static System.Drawing.Bitmap GetDefaultBitmap(string name)
            {
                switch (name)
                {
                    case RELAYIO:
                        return Equipments.State.GetEqt_RelayIO();
                    // The State getter names do not always repeat the key's wording.
                    // CAMERA_LPR_ELSAG goes to GetEqt_CameraLpr, and CAMERA_LPR_SURV goes to
                    // GetEqt_CameraLprSurvision.
                    case CAMERA_LPR_ELSAG:
                        return Equipments.State.GetEqt_CameraLpr();
                    case CAMERA_LPR_SURV:
                        return Equipments.State.GetEqt_CameraLprSurvision();
                    // The HazMat key goes to GetEqt_CameraHazMat, whose name drops the Survision
                    // part of the key.
                    case CAMERA_HAZMAT_SURV:
                        return Equipments.State.GetEqt_CameraHazMat();
                    case CAMERA_MGT_UNIT:
                        return Equipments.State.GetEqt_MgtUnit();
                    case CAMERA:
                        return Equipments.State.GetEqt_Camera();
                    case CAMERA_DOME:
                        return Equipments.State.GetEqt_CameraDome();
                    case CAMERA_PTZ:
                        return Equipments.State.GetEqt_CameraPtz();
                    case JOYSTICK:
                        return Equipments.State.GetEqt_JoystickMessoa();
                    case ENCODER_SIQURA:
                        return Equipments.State.GetEqt_EncoderSiqura();
                    // Each encoder multiplier has its own State getter, so X2, X4 and X8 keys
                    // never share an image with the plain Siqura key.
                    case ENCODER_SIQURA_X2:
                        return Equipments.State.GetEqt_EncoderSiquraX2();
                    case ENCODER_SIQURA_X4:
                        return Equipments.State.GetEqt_EncoderSiquraX4();
                    case ENCODER_SIQURA_X8:
                        return Equipments.State.GetEqt_EncoderSiquraX8();
                    case SERVER:
                        return Equipments.State.GetEqt_Server();
                    case ANALYZER:
                        return Equipments.State.GetEqt_Analyzer();
                    case RECORDER:
                        return Equipments.State.GetEqt_Recorder();
                    case XCAM:
                        return Equipments.State.GetEqt_XCam();
                    case SPARE:
                        return Equipments.State.GetEqt_Spare();
                    case RADAR:
                        return Equipments.State.GetEqt_Radar();
                    case UNKNOWN:
                        return Equipments.State.GetEqt_Unknown();
                    // Callers must check for null. Any name outside the twenty keys, including a
                    // null name, comes back as null rather than as an exception or the UNKNOWN
                    // image.
                    default:
                        return null;
                }
            }

            public partial class Symbol
            {
                #region EQUIPEMENTS_SYMBOLE

                /// <summary>
                /// The Symbol getters come in disabled, normal and over triples read from
                /// EqtSymbole. They are separate from the State images that GetDefaultBitmap uses.
                /// Many resource names start with a key's value, for example eqtCameraPtz_norm with
                /// CAMERA_PTZ's value, but no code here builds names from keys, and each getter is
                /// fixed to one property.
                /// </summary>
                public static System.Drawing.Bitmap GetEqt_AnalyzerDisabled()
                {
                    return Resources.EqtSymbole.eqtAnalyzer_disabled;
                }
                public static System.Drawing.Bitmap GetEqt_Analyzer()
                {
                    return Resources.EqtSymbole.eqtAnalyzer_norm;
                }
                public static System.Drawing.Bitmap GetEqt_AnalyzerOver()
                {
                    return Resources.EqtSymbole.eqtAnalyzer_over;
                }
                /// <summary>
                /// AnalyzerSpare is its own family, separate from both the Analyzer triple above
                /// and the Spare triple further down.
                /// </summary>
                public static System.Drawing.Bitmap GetEqt_AnalyzerSpareDisabled()
                {
                    return Resources.EqtSymbole.eqtAnalyzerSpare_disabled;
                }
                public static System.Drawing.Bitmap GetEqt_AnalyzerSpare()
                {
                    return Resources.EqtSymbole.eqtAnalyzerSpare_norm;
                }
                public static System.Drawing.Bitmap GetEqt_AnalyzerSpareOver()
                {
                    return Resources.EqtSymbole.eqtAnalyzerSpare_over;
                }
                /// <summary>
                /// The plain camera triple reads eqtCamera_ properties, the same stem as the CAMERA
                /// key's value.
                /// </summary>
                public static System.Drawing.Bitmap GetEqt_CameraDisabled()
                {
                    return Resources.EqtSymbole.eqtCamera_disabled;
                }
                public static System.Drawing.Bitmap GetEqt_Camera()
                {
                    return Resources.EqtSymbole.eqtCamera_norm;
                }
                public static System.Drawing.Bitmap GetEqt_CameraOver()
                {
                    return Resources.EqtSymbole.eqtCamera_over;
                }
                public static System.Drawing.Bitmap GetEqt_CameraDomeDisabled()
                {
                    return Resources.EqtSymbole.eqtCameraDome_disabled;
                }
                public static System.Drawing.Bitmap GetEqt_CameraDome()
                {
                    return Resources.EqtSymbole.eqtCameraDome_norm;
                }
                public static System.Drawing.Bitmap GetEqt_CameraDomeOver()
                {
                    return Resources.EqtSymbole.eqtCameraDome_over;
                }
                /// <summary>
                /// HazMat symbols exist in Generic and Survision variants. Only the Survision stem
                /// matches an Equipments key, CAMERA_HAZMAT_SURV.
                /// </summary>
                public static System.Drawing.Bitmap GetEqt_CameraHazMatGenericDisabled()
                {
                    return Resources.EqtSymbole.eqtCameraHazMatGeneric_disabled;
                }
                public static System.Drawing.Bitmap GetEqt_CameraHazMatGeneric()
                {
                    return Resources.EqtSymbole.eqtCameraHazMatGeneric_norm;
                }
                public static System.Drawing.Bitmap GetEqt_CameraHazMatGenericOver()
                {
                    return Resources.EqtSymbole.eqtCameraHazMatGeneric_over;
                }
                public static System.Drawing.Bitmap GetEqt_CameraHazMatSurvisionDisabled()
                {
                    return Resources.EqtSymbole.eqtCameraHazMatSurvision_disabled;
                }
                public static System.Drawing.Bitmap GetEqt_CameraHazMatSurvision()
                {
                    return Resources.EqtSymbole.eqtCameraHazMatSurvision_norm;
                }
                public static System.Drawing.Bitmap GetEqt_CameraHazMatSurvisionOver()
                {
                    return Resources.EqtSymbole.eqtCameraHazMatSurvision_over;
                }
                /// <summary>
                /// The Classif and VehDetec Survision families have no matching Equipments key, so
                /// GetDefaultNames does not list them and GetDefaultBitmap has no case for them.
                /// </summary>
                public static System.Drawing.Bitmap GetEqt_CameraClassifSurvisionDisabled()
                {
                    return Resources.EqtSymbole.eqtCameraClassifSurvision_disabled;
                }
                public static System.Drawing.Bitmap GetEqt_CameraClassifSurvision()
                {
                    return Resources.EqtSymbole.eqtCameraClassifSurvision_norm;
                }
                public static System.Drawing.Bitmap GetEqt_CameraClassifSurvisionOver()
                {
                    return Resources.EqtSymbole.eqtCameraClassifSurvision_over;
                }
                public static System.Drawing.Bitmap GetEqt_CameraVehDetecSurvisionDisabled()
                {
                    return Resources.EqtSymbole.eqtCameraVehDetecSurvision_disabled;
                }
                public static System.Drawing.Bitmap GetEqt_CameraVehDetecSurvision()
                {
                    return Resources.EqtSymbole.eqtCameraVehDetecSurvision_norm;
                }
                public static System.Drawing.Bitmap GetEqt_CameraVehDetecSurvisionOver()
                {
                    return Resources.EqtSymbole.eqtCameraVehDetecSurvision_over;
                }
                /// <summary>
                /// LPR camera symbols come in Elsag, Generic and Survision variants. The Elsag and
                /// Survision stems match the CAMERA_LPR_ELSAG and CAMERA_LPR_SURV values.
                /// </summary>
                public static System.Drawing.Bitmap GetEqt_CameraLprElsagDisabled()
                {
                    return Resources.EqtSymbole.eqtCameraLprElsag_disabled;
                }
                public static System.Drawing.Bitmap GetEqt_CameraLprElsag()
                {
                    return Resources.EqtSymbole.eqtCameraLprElsag_norm;
                }
                public static System.Drawing.Bitmap GetEqt_CameraLprElsagOver()
                {
                    return Resources.EqtSymbole.eqtCameraLprElsag_over;
                }
                public static System.Drawing.Bitmap GetEqt_CameraLprGenericDisabled()
                {
                    return Resources.EqtSymbole.eqtCameraLprGeneric_disabled;
                }
                public static System.Drawing.Bitmap GetEqt_CameraLprGeneric()
                {
                    return Resources.EqtSymbole.eqtCameraLprGeneric_norm;
                }
                public static System.Drawing.Bitmap GetEqt_CameraLprGenericOver()
                {
                    return Resources.EqtSymbole.eqtCameraLprGeneric_over;
                }
                public static System.Drawing.Bitmap GetEqt_CameraLprSurvisionDisabled()
                {
                    return Resources.EqtSymbole.eqtCameraLprSurvision_disabled;
                }
                public static System.Drawing.Bitmap GetEqt_CameraLprSurvision()
                {
                    return Resources.EqtSymbole.eqtCameraLprSurvision_norm;
                }
                public static System.Drawing.Bitmap GetEqt_CameraLprSurvisionOver()
                {
                    return Resources.EqtSymbole.eqtCameraLprSurvision_over;
                }
                public static System.Drawing.Bitmap GetEqt_CameraPtzDisabled()
                {
                    return Resources.EqtSymbole.eqtCameraPtz_disabled;
                }
                public static System.Drawing.Bitmap GetEqt_CameraPtz()
                {
                    return Resources.EqtSymbole.eqtCameraPtz_norm;
                }
                public static System.Drawing.Bitmap GetEqt_CameraPtzOver()
                {
                    return Resources.EqtSymbole.eqtCameraPtz_over;
                }
                /// <summary>
                /// The decoder families, Generic and Siqura, have no Equipments key and are
                /// reachable only through these getters.
                /// </summary>
                public static System.Drawing.Bitmap GetEqt_DecoderGenericDisabled()
                {
                    return Resources.EqtSymbole.eqtDecoderGeneric_disabled;
                }
                public static System.Drawing.Bitmap GetEqt_DecoderGeneric()
                {
                    return Resources.EqtSymbole.eqtDecoderGeneric_norm;
                }
                public static System.Drawing.Bitmap GetEqt_DecoderGenericOver()
                {
                    return Resources.EqtSymbole.eqtDecoderGeneric_over;
                }
                public static System.Drawing.Bitmap GetEqt_DecoderSiquraDisabled()
                {
                    return Resources.EqtSymbole.eqtDecoderSiqura_disabled;
                }
                public static System.Drawing.Bitmap GetEqt_DecoderSiqura()
                {
                    return Resources.EqtSymbole.eqtDecoderSiqura_norm;
                }
                public static System.Drawing.Bitmap GetEqt_DecoderSiquraOver()
                {
                    return Resources.EqtSymbole.eqtDecoderSiqura_over;
                }
                /// <summary>
                /// The Telvonex and Generic encoder families have no Equipments key. Among the
                /// encoders, only the Siqura families match keys.
                /// </summary>
                public static System.Drawing.Bitmap GetEqt_EncoderTelvonexDisabled()
                {
                    return Resources.EqtSymbole.eqtEncoderTelvonex_disabled;
                }
                public static System.Drawing.Bitmap GetEqt_EncoderTelvonex()
                {
                    return Resources.EqtSymbole.eqtEncoderTelvonex_norm;
                }
                public static System.Drawing.Bitmap GetEqt_EncoderTelvonexOver()
                {
                    return Resources.EqtSymbole.eqtEncoderTelvonex_over;
                }
                public static System.Drawing.Bitmap GetEqt_EncoderGenericDisabled()
                {
                    return Resources.EqtSymbole.eqtEncoderGeneric_disabled;
                }
                public static System.Drawing.Bitmap GetEqt_EncoderGeneric()
                {
                    return Resources.EqtSymbole.eqtEncoderGeneric_norm;
                }
                public static System.Drawing.Bitmap GetEqt_EncoderGenericOver()
                {
                    return Resources.EqtSymbole.eqtEncoderGeneric_over;
                }
                public static System.Drawing.Bitmap GetEqt_EncoderSiquraDisabled()
                {
                    return Resources.EqtSymbole.eqtEncoderSiqura_disabled;
                }
                public static System.Drawing.Bitmap GetEqt_EncoderSiqura()
                {
                    return Resources.EqtSymbole.eqtEncoderSiqura_norm;
                }
                public static System.Drawing.Bitmap GetEqt_EncoderSiquraOver()
                {
                    return Resources.EqtSymbole.eqtEncoderSiqura_over;
                }
                /// <summary>
                /// These method names put the multiplier before Siqura, as in EncoderX2Siqura,
                /// while the properties put it after, as in eqtEncoderSiqura_x2_. The property stem
                /// matches the ENCODER_SIQURA_X2 value.
                /// </summary>
                public static System.Drawing.Bitmap GetEqt_EncoderX2SiquraDisabled()
                {
                    return Resources.EqtSymbole.eqtEncoderSiqura_x2_disabled;
                }
                public static System.Drawing.Bitmap GetEqt_EncoderX2Siqura()
                {
                    return Resources.EqtSymbole.eqtEncoderSiqura_x2_norm;
                }
                public static System.Drawing.Bitmap GetEqt_EncoderX2SiquraOver()
                {
                    return Resources.EqtSymbole.eqtEncoderSiqura_x2_over;
                }
                public static System.Drawing.Bitmap GetEqt_EncoderX4SiquraDisabled()
                {
                    return Resources.EqtSymbole.eqtEncoderSiqura_x4_disabled;
                }
                public static System.Drawing.Bitmap GetEqt_EncoderX4Siqura()
                {
                    return Resources.EqtSymbole.eqtEncoderSiqura_x4_norm;
                }
                public static System.Drawing.Bitmap GetEqt_EncoderX4SiquraOver()
                {
                    return Resources.EqtSymbole.eqtEncoderSiqura_x4_over;
                }
                public static System.Drawing.Bitmap GetEqt_EncoderX8SiquraDisabled()
                {
                    return Resources.EqtSymbole.eqtEncoderSiqura_x8_disabled;
                }
                public static System.Drawing.Bitmap GetEqt_EncoderX8Siqura()
                {
                    return Resources.EqtSymbole.eqtEncoderSiqura_x8_norm;
                }
                public static System.Drawing.Bitmap GetEqt_EncoderX8SiquraOver()
                {
                    return Resources.EqtSymbole.eqtEncoderSiqura_x8_over;
                }
                /// <summary>
                /// Joystick symbols come in Generic and PelcoDMessoa variants. Only the
                /// PelcoDMessoa stem equals the JOYSTICK key's value.
                /// </summary>
                public static System.Drawing.Bitmap GetEqt_JoystickGenericDisabled()
                {
                    return Resources.EqtSymbole.eqtJoystickGeneric_disabled;
                }
                public static System.Drawing.Bitmap GetEqt_JoystickGeneric()
                {
                    return Resources.EqtSymbole.eqtJoystickGeneric_norm;
                }
                public static System.Drawing.Bitmap GetEqt_JoystickGenericOver()
                {
                    return Resources.EqtSymbole.eqtJoystickGeneric_over;
                }
                public static System.Drawing.Bitmap GetEqt_JoystickPelcoDMessoaDisabled()
                {
                    return Resources.EqtSymbole.eqtJoystickPelcoDMessoa_disabled;
                }
                public static System.Drawing.Bitmap GetEqt_JoystickPelcoDMessoa()
                {
                    return Resources.EqtSymbole.eqtJoystickPelcoDMessoa_norm;
                }
                public static System.Drawing.Bitmap GetEqt_JoystickPelcoDMessoaOver()
                {
                    return Resources.EqtSymbole.eqtJoystickPelcoDMessoa_over;
                }
                /// <summary>
                /// The MgtUnit triple's stem equals the CAMERA_MGT_UNIT value, although that key's
                /// name carries a CAMERA prefix and the stem does not.
                /// </summary>
                public static System.Drawing.Bitmap GetEqt_MgtUnitDisabled()
                {
                    return Resources.EqtSymbole.eqtMgtUnit_disabled;
                }
                public static System.Drawing.Bitmap GetEqt_MgtUnit()
                {
                    return Resources.EqtSymbole.eqtMgtUnit_norm;
                }
                public static System.Drawing.Bitmap GetEqt_MgtUnitOver()
                {
                    return Resources.EqtSymbole.eqtMgtUnit_over;
                }
                public static System.Drawing.Bitmap GetEqt_RecorderDisabled()
                {
                    return Resources.EqtSymbole.eqtRecorder_disabled;
                }
                public static System.Drawing.Bitmap GetEqt_Recorder()
                {
                    return Resources.EqtSymbole.eqtRecorder_norm;
                }
                public static System.Drawing.Bitmap GetEqt_RecorderOver()
                {
                    return Resources.EqtSymbole.eqtRecorder_over;
                }
                /// <summary>
                /// The relay triple reads eqtRelay_ properties, matching the RELAYIO value rather
                /// than the key's own name.
                /// </summary>
                public static System.Drawing.Bitmap GetEqt_RelayDisabled()
                {
                    return Resources.EqtSymbole.eqtRelay_disabled;
                }
                public static System.Drawing.Bitmap GetEqt_Relay()
                {
                    return Resources.EqtSymbole.eqtRelay_norm;
                }
                public static System.Drawing.Bitmap GetEqt_RelayOver()
                {
                    return Resources.EqtSymbole.eqtRelay_over;
                }
                public static System.Drawing.Bitmap GetEqt_ServerDisabled()
                {
                    return Resources.EqtSymbole.eqtServer_disabled;
                }
                public static System.Drawing.Bitmap GetEqt_Server()
                {
                    return Resources.EqtSymbole.eqtServer_norm;
                }
                public static System.Drawing.Bitmap GetEqt_ServerOver()
                {
                    return Resources.EqtSymbole.eqtServer_over;
                }
                /// <summary>
                /// SuperServer has symbols here but no Equipments key, unlike the plain Server
                /// triple above.
                /// </summary>
                public static System.Drawing.Bitmap GetEqt_SuperServerDisabled()
                {
                    return Resources.EqtSymbole.eqtSuperServer_disabled;
                }
                public static System.Drawing.Bitmap GetEqt_SuperServer()
                {
                    return Resources.EqtSymbole.eqtSuperServer_norm;
                }
                public static System.Drawing.Bitmap GetEqt_SuperServerOver()
                {
                    return Resources.EqtSymbole.eqtSuperServer_over;
                }
                public static System.Drawing.Bitmap GetEqt_SpareDisabled()
                {
                    return Resources.EqtSymbole.eqtSpare_disabled;
                }
                public static System.Drawing.Bitmap GetEqt_Spare()
                {
                    return Resources.EqtSymbole.eqtSpare_norm;
                }
                public static System.Drawing.Bitmap GetEqt_SpareOver()
                {
                    return Resources.EqtSymbole.eqtSpare_over;
                }
                /// <summary>
                /// The Switch and VideoWall families also have no Equipments key, so the catalogue
                /// of keys and the catalogue of symbols do not line up one to one.
                /// </summary>
                public static System.Drawing.Bitmap GetEqt_SwitchDisabled()
                {
                    return Resources.EqtSymbole.eqtSwitch_disabled;
                }
                public static System.Drawing.Bitmap GetEqt_Switch()
                {
                    return Resources.EqtSymbole.eqtSwitch_norm;
                }
                public static System.Drawing.Bitmap GetEqt_SwitchOver()
                {
                    return Resources.EqtSymbole.eqtSwitch_over;
                }
                public static System.Drawing.Bitmap GetEqt_VideoWallDisabled()
                {
                    return Resources.EqtSymbole.eqtVideoWall_disabled;
                }
                public static System.Drawing.Bitmap GetEqt_VideoWall()
                {
                    return Resources.EqtSymbole.eqtVideoWall_norm;
                }
                public static System.Drawing.Bitmap GetEqt_VideoWallOver()
                {
                    return Resources.EqtSymbole.eqtVideoWall_over;
                }
                /// <summary>
                /// XCam closes the region, and its stem equals the XCAM key's value.
                /// </summary>
                public static System.Drawing.Bitmap GetEqt_XCamDisabled()
                {
                    return Resources.EqtSymbole.eqtXCam_disabled;
                }
                public static System.Drawing.Bitmap GetEqt_XCam()
                {
                    return Resources.EqtSymbole.eqtXCam_norm;
                }
                public static System.Drawing.Bitmap GetEqt_XCamOver()
                {
                    return Resources.EqtSymbole.eqtXCam_over;
                }

                #endregion
            }
        }
    }
}
