/*
 * Each getter returns one fixed Bitmap property of Resources.EqtState. No getter branches, caches
 * or keeps state, so callers pick an image by picking the getter. Two families share the class.
 * The GetState_ getters come in disabled, normal and over triples, one triple per state. The
 * GetEqt_ getters mostly come in groups of ok, Error, NoResponse and Warning, one group per
 * equipment kind. Nothing here maps an enum, a number or a string to an image, so a new state or
 * kind needs both a new resource and a new getter.
 */
using System.Drawing;

namespace Ralvero.Core.Controls.Bitmaps
{
    public partial class Bitmaps : object
    {
        public partial class Equipments : object
        {
            public partial class State
            {
                //-----------------------------------------------------------------------------
                public static Bitmap GetState_ErrorDisabled()
                {
                    // The Disabled getter of each state triple reads the _disabled resource, and
                    // its two siblings read _norm and _over. The same three suffixes repeat for
                    // the Ok, Inactive, Warning and NoResponse triples.
                    return Resources.EqtState.StateError_disabled;
                }
                /// <summary>
                /// A getter with no suffix maps to the _norm resource. So GetState_Error is the
                /// normal look of the Error triple, not a separate base image.
                /// </summary>
                public static Bitmap GetState_Error()
                {
                    return Resources.EqtState.StateError_norm;
                }
                /// <summary>
                /// The three Error getters differ only in their suffix. Renaming the state means
                /// renaming three resources and three methods together.
                /// </summary>
                public static Bitmap GetState_ErrorOver()
                {
                    return Resources.EqtState.StateError_over;
                }

                //-----------------------------------------------------------------------------
                public static Bitmap GetState_OkDisabled()
                {
                    // This Ok triple is separate from GetEqt_Ok further down. That getter reads
                    // the single eqtOk image, which has no disabled or over variant.
                    return Resources.EqtState.StateOk_disabled;
                }
                public static Bitmap GetState_Ok()
                {
                    return Resources.EqtState.StateOk_norm;
                }
                public static Bitmap GetState_OkOver()
                {
                    return Resources.EqtState.StateOk_over;
                }

                //-----------------------------------------------------------------------------
                public static Bitmap GetState_InactiveDisabled()
                {
                    // Inactive has a full state triple here. Among the equipment groups, only
                    // MgtUnit has an Inactive image, so the other kinds have no inactive picture
                    // in this class.
                    return Resources.EqtState.StateInactive_disabled;
                }
                public static Bitmap GetState_Inactive()
                {
                    return Resources.EqtState.StateInactive_norm;
                }
                public static Bitmap GetState_InactiveOver()
                {
                    return Resources.EqtState.StateInactive_over;
                }

                //-----------------------------------------------------------------------------
                public static Bitmap GetState_WarningDisabled()
                {
                    // Warning follows the same three-suffix pattern. Its normal image is
                    // GetState_Warning, not GetEqt_Warning, which reads the unsuffixed eqtWarning
                    // resource.
                    return Resources.EqtState.StateWarning_disabled;
                }
                public static Bitmap GetState_Warning()
                {
                    return Resources.EqtState.StateWarning_norm;
                }
                public static Bitmap GetState_WarningOver()
                {
                    return Resources.EqtState.StateWarning_over;
                }

                //-----------------------------------------------------------------------------
                public static Bitmap GetState_NoResponseDisabled()
                {
                    // NoResponse is the last of the five state triples. Together they make fifteen
                    // GetState_ getters, each reading EqtState with one of the suffixes _disabled,
                    // _norm or _over.
                    return Resources.EqtState.StateNoResponse_disabled;
                }
                public static Bitmap GetState_NoResponse()
                {
                    return Resources.EqtState.StateNoResponse_norm;
                }
                public static Bitmap GetState_NoResponseOver()
                {
                    return Resources.EqtState.StateNoResponse_over;
                }
                //-----------------------------------------------------------------------------
                public static Bitmap GetEqt_Camera40()
                {
                    // The Camera40 pair has only an ok image and an Error image. It has no
                    // NoResponse or Warning getter, so those states have no Camera40 image here.
                    return Resources.EqtState.eqtCamera40_ok;
                }
                public static Bitmap GetEqt_Camera40_Error()
                {
                    // Unlike most kinds, the error resource of this pair is named with a capital
                    // Error after the number. The ok member uses the lower-case _ok suffix.
                    return Resources.EqtState.eqtCamera40_Error;
                }
                /// <summary>
                /// The three 120 getters name no equipment kind and have no ok member, only
                /// NoResponse, Error and Warning. The number is part of the resource name and is
                /// kept as it stands.
                /// </summary>
                public static Bitmap GetEqt_NoResponse120()
                {
                    return Resources.EqtState.eqtNoResponse120;
                }
                public static Bitmap GetEqt_Error120()
                {
                    return Resources.EqtState.eqtError120;
                }
                public static Bitmap GetEqt_Warning120()
                {
                    return Resources.EqtState.eqtWarning120;
                }
                /// <summary>
                /// These unsuffixed images (eqtNoResponse, eqtError, eqtWarning, eqtOk) belong to
                /// no equipment kind. They are distinct from both the 120 images and the GetState_
                /// triples.
                /// </summary>
                public static Bitmap GetEqt_NoResponse()
                {
                    return Resources.EqtState.eqtNoResponse;
                }
                public static Bitmap GetEqt_Error()
                {
                    return Resources.EqtState.eqtError;
                }
                public static Bitmap GetEqt_Warning()
                {
                    return Resources.EqtState.eqtWarning;
                }
                public static Bitmap GetEqt_Ok()
                {
                    return Resources.EqtState.eqtOk;
                }
                /// <summary>
                /// Inhibited and NotDefined exist only as these single images. No GetState_ triple
                /// and no kind-specific group carries them, so a kind shown as inhibited uses this
                /// one picture.
                /// </summary>
                public static Bitmap GetEqt_Inhibited()
                {
                    return Resources.EqtState.eqtInhibited;
                }
                public static Bitmap GetEqt_NotDefined()
                {
                    return Resources.EqtState.eqtNotDefined;
                }
                public static Bitmap GetEqt_RelayIO()
                {
                    // From here on, most kinds come in groups of four getters. These method names
                    // say RelayIO while the resources say eqtRelay, so a search by one name will
                    // not find the other.
                    return Resources.EqtState.eqtRelay_ok;
                }
                public static Bitmap GetEqt_RelayIOError()
                {
                    return Resources.EqtState.eqtRelay_Error;
                }
                public static Bitmap GetEqt_RelayIONoResponse()
                {
                    return Resources.EqtState.eqtRelay_NoResponse;
                }
                public static Bitmap GetEqt_RelayIOWarning()
                {
                    return Resources.EqtState.eqtRelay_Warning;
                }
                public static Bitmap GetEqt_CameraLpr()
                {
                    // These CameraLpr methods read resources whose names carry an extra word after
                    // CameraLpr, which the method names drop. The next group of four keeps its
                    // extra word in the method names too.
                    return Resources.EqtState.eqtCameraLprElsag_ok;
                }
                public static Bitmap GetEqt_CameraLprError()
                {
                    return Resources.EqtState.eqtCameraLprElsag_Error;
                }
                public static Bitmap GetEqt_CameraLprNoResponse()
                {
                    return Resources.EqtState.eqtCameraLprElsag_NoResponse;
                }
                public static Bitmap GetEqt_CameraLprWarning()
                {
                    return Resources.EqtState.eqtCameraLprElsag_Warning;
                }
                public static Bitmap GetEqt_CameraLprSurvision()
                {
                    // This group reads its own resources, separate from the four above. The two
                    // CameraLpr groups never fall back on each other's images.
                    return Resources.EqtState.eqtCameraLprSurvision_ok;
                }
                public static Bitmap GetEqt_CameraLprSurvisionError()
                {
                    return Resources.EqtState.eqtCameraLprSurvision_Error;
                }
                public static Bitmap GetEqt_CameraLprSurvisionNoResponse()
                {
                    return Resources.EqtState.eqtCameraLprSurvision_NoResponse;
                }
                public static Bitmap GetEqt_CameraLprSurvisionWarning()
                {
                    return Resources.EqtState.eqtCameraLprSurvision_Warning;
                }
                public static Bitmap GetEqt_CameraHazMat()
                {
                    // The HazMat method names drop a word that the resource names carry between
                    // HazMat and the suffix. The Classif and VehDetec groups below do the same.
                    return Resources.EqtState.eqtCameraHazMatSurvision_ok;
                }
                public static Bitmap GetEqt_CameraHazMatError()
                {
                    return Resources.EqtState.eqtCameraHazMatSurvision_Error;
                }
                public static Bitmap GetEqt_CameraHazMatNoResponse()
                {
                    return Resources.EqtState.eqtCameraHazMatSurvision_NoResponse;
                }
                public static Bitmap GetEqt_CameraHazMatWarning()
                {
                    return Resources.EqtState.eqtCameraHazMatSurvision_Warning;
                }
                public static Bitmap GetEqt_CameraClassif()
                {
                    // This group's ok resource is spelled _Ok with a capital O, unlike the _ok of
                    // the other groups. A pattern-based rename or search must match without regard
                    // to case or handle this one alone.
                    return Resources.EqtState.eqtCameraClassifSurvision_Ok;
                }
                public static Bitmap GetEqt_CameraClassifError()
                {
                    return Resources.EqtState.eqtCameraClassifSurvision_Error;
                }
                public static Bitmap GetEqt_CameraClassifNoResponse()
                {
                    return Resources.EqtState.eqtCameraClassifSurvision_NoResponse;
                }
                public static Bitmap GetEqt_CameraClassifWarning()
                {
                    return Resources.EqtState.eqtCameraClassifSurvision_Warning;
                }
                public static Bitmap GetEqt_CameraVehDetec()
                {
                    // VehDetec follows the same four-state layout, with the lower-case _ok suffix
                    // for its ok image.
                    return Resources.EqtState.eqtCameraVehDetecSurvision_ok;
                }
                public static Bitmap GetEqt_CameraVehDetecError()
                {
                    return Resources.EqtState.eqtCameraVehDetecSurvision_Error;
                }
                public static Bitmap GetEqt_CameraVehDetecNoResponse()
                {
                    return Resources.EqtState.eqtCameraVehDetecSurvision_NoResponse;
                }
                public static Bitmap GetEqt_CameraVehDetecWarning()
                {
                    return Resources.EqtState.eqtCameraVehDetecSurvision_Warning;
                }
                public static Bitmap GetEqt_MgtUnit()
                {
                    // MgtUnit has five getters: the usual four plus Inactive. It is the only
                    // equipment group with an inactive image.
                    return Resources.EqtState.eqtMgtUnit_ok;
                }
                public static Bitmap GetEqt_MgtUnitInactive()
                {
                    // This reads the _Inactive resource, which has a capital I. It is not the
                    // Inactive triple of GetState_, which is read with _disabled, _norm and _over.
                    return Resources.EqtState.eqtMgtUnit_Inactive;
                }
                public static Bitmap GetEqt_MgtUnitError()
                {
                    return Resources.EqtState.eqtMgtUnit_Error;
                }
                public static Bitmap GetEqt_MgtUnitNoResponse()
                {
                    return Resources.EqtState.eqtMgtUnit_NoResponse;
                }
                public static Bitmap GetEqt_MgtUnitWarning()
                {
                    return Resources.EqtState.eqtMgtUnit_Warning;
                }
                public static Bitmap GetEqt_Camera()
                {
                    // The plain Camera group is separate from Camera40, CameraDome and CameraPtz.
                    // Each reads its own resources, and no camera getter falls back to another's
                    // image.
                    return Resources.EqtState.eqtCamera_ok;
                }
                public static Bitmap GetEqt_CameraError()
                {
                    return Resources.EqtState.eqtCamera_Error;
                }
                public static Bitmap GetEqt_CameraNoResponse()
                {
                    return Resources.EqtState.eqtCamera_NoResponse;
                }
                public static Bitmap GetEqt_CameraWarning()
                {
                    return Resources.EqtState.eqtCamera_Warning;
                }
                public static Bitmap GetEqt_CameraDome()
                {
                    // The Dome group mirrors the plain Camera group one for one, with its own four
                    // resources.
                    return Resources.EqtState.eqtCameraDome_ok;
                }
                public static Bitmap GetEqt_CameraDomeError()
                {
                    return Resources.EqtState.eqtCameraDome_Error;
                }
                public static Bitmap GetEqt_CameraDomeNoResponse()
                {
                    return Resources.EqtState.eqtCameraDome_NoResponse;
                }
                public static Bitmap GetEqt_CameraDomeWarning()
                {
                    return Resources.EqtState.eqtCameraDome_Warning;
                }
                public static Bitmap GetEqt_CameraPtz()
                {
                    // The Ptz group also has exactly four getters. The name is used as it stands
                    // in both the methods and the resources.
                    return Resources.EqtState.eqtCameraPtz_ok;
                }
                public static Bitmap GetEqt_CameraPtzError()
                {
                    return Resources.EqtState.eqtCameraPtz_Error;
                }
                public static Bitmap GetEqt_CameraPtzNoResponse()
                {
                    return Resources.EqtState.eqtCameraPtz_NoResponse;
                }
                public static Bitmap GetEqt_CameraPtzWarning()
                {
                    return Resources.EqtState.eqtCameraPtz_Warning;
                }
                public static Bitmap GetEqt_JoystickMessoa()
                {
                    // The Messoa method names keep only the last word of a longer resource name
                    // that has another word before it. A search by method name alone does not find
                    // these resources.
                    return Resources.EqtState.eqtJoystickPelcoDMessoa_ok;
                }
                public static Bitmap GetEqt_JoystickMessoaError()
                {
                    return Resources.EqtState.eqtJoystickPelcoDMessoa_Error;
                }
                public static Bitmap GetEqt_JoystickMessoaNoResponse()
                {
                    return Resources.EqtState.eqtJoystickPelcoDMessoa_NoResponse;
                }
                public static Bitmap GetEqt_JoystickMessoaWarning()
                {
                    return Resources.EqtState.eqtJoystickPelcoDMessoa_Warning;
                }
                public static Bitmap GetEqt_JoystickNoName()
                {
                    // The NoName methods read resources named eqtJoystick2. Nothing in the two
                    // names ties them together, so they have to be renamed together by hand.
                    return Resources.EqtState.eqtJoystick2_ok;
                }
                public static Bitmap GetEqt_JoystickNoNameError()
                {
                    return Resources.EqtState.eqtJoystick2_Error;
                }
                public static Bitmap GetEqt_JoystickNoNameNoResponse()
                {
                    return Resources.EqtState.eqtJoystick2_NoResponse;
                }
                public static Bitmap GetEqt_JoystickNoNameWarning()
                {
                    return Resources.EqtState.eqtJoystick2_Warning;
                }
                public static Bitmap GetEqt_EncoderGeneric()
                {
                    // The EncoderGeneric group has the usual four images and no numbered variants,
                    // unlike the encoder family that follows.
                    return Resources.EqtState.eqtEncoderGeneric_ok;
                }
                public static Bitmap GetEqt_EncoderGenericError()
                {
                    return Resources.EqtState.eqtEncoderGeneric_Error;
                }
                public static Bitmap GetEqt_EncoderGenericNoResponse()
                {
                    return Resources.EqtState.eqtEncoderGeneric_NoResponse;
                }
                public static Bitmap GetEqt_EncoderGenericWarning()
                {
                    return Resources.EqtState.eqtEncoderGeneric_Warning;
                }
                public static Bitmap GetEqt_EncoderSiqura()
                {
                    // One encoder family spans four groups: plain, x2, x4 and x8, each with four
                    // states. That makes sixteen getters reading sixteen distinct resources.
                    return Resources.EqtState.eqtEncoderSiqura_ok;
                }
                public static Bitmap GetEqt_EncoderSiquraError()
                {
                    return Resources.EqtState.eqtEncoderSiqura_Error;
                }
                public static Bitmap GetEqt_EncoderSiquraNoResponse()
                {
                    return Resources.EqtState.eqtEncoderSiqura_NoResponse;
                }
                public static Bitmap GetEqt_EncoderSiquraWarning()
                {
                    return Resources.EqtState.eqtEncoderSiqura_Warning;
                }
                public static Bitmap GetEqt_EncoderSiquraX2()
                {
                    // The X2 getters read the _x2_ resources, the number turning from _x2 in the
                    // resource name into X2 in the method name. The X4 and X8 groups below repeat
                    // this pattern with their own numbers.
                    return Resources.EqtState.eqtEncoderSiqura_x2_ok;
                }
                public static Bitmap GetEqt_EncoderSiquraX2Error()
                {
                    return Resources.EqtState.eqtEncoderSiqura_x2_Error;
                }
                public static Bitmap GetEqt_EncoderSiquraX2NoResponse()
                {
                    return Resources.EqtState.eqtEncoderSiqura_x2_NoResponse;
                }
                public static Bitmap GetEqt_EncoderSiquraX2Warning()
                {
                    return Resources.EqtState.eqtEncoderSiqura_x2_Warning;
                }
                public static Bitmap GetEqt_EncoderSiquraX4()
                {
                    // The X4 group reads _x4_ resources. A new count would need four new resources
                    // and four new getters, because nothing builds the name from a number.
                    return Resources.EqtState.eqtEncoderSiqura_x4_ok;
                }
                public static Bitmap GetEqt_EncoderSiquraX4Error()
                {
                    return Resources.EqtState.eqtEncoderSiqura_x4_Error;
                }
                public static Bitmap GetEqt_EncoderSiquraX4NoResponse()
                {
                    return Resources.EqtState.eqtEncoderSiqura_x4_NoResponse;
                }
                public static Bitmap GetEqt_EncoderSiquraX4Warning()
                {
                    return Resources.EqtState.eqtEncoderSiqura_x4_Warning;
                }
                public static Bitmap GetEqt_EncoderSiquraX8()
                {
                    // The X8 group is the last numbered one. It has no fallback to the plain
                    // group, which has no number.
                    return Resources.EqtState.eqtEncoderSiqura_x8_ok;
                }
                public static Bitmap GetEqt_EncoderSiquraX8Error()
                {
                    return Resources.EqtState.eqtEncoderSiqura_x8_Error;
                }
                public static Bitmap GetEqt_EncoderSiquraX8NoResponse()
                {
                    return Resources.EqtState.eqtEncoderSiqura_x8_NoResponse;
                }
                public static Bitmap GetEqt_EncoderSiquraX8Warning()
                {
                    return Resources.EqtState.eqtEncoderSiqura_x8_Warning;
                }
                public static Bitmap GetEqt_EncoderTelvonex()
                {
                    // This encoder group has no x2, x4 or x8 variants. Its four getters read
                    // resources whose names match the methods apart from the eqt prefix.
                    return Resources.EqtState.eqtEncoderTelvonex_ok;
                }
                public static Bitmap GetEqt_EncoderTelvonexError()
                {
                    return Resources.EqtState.eqtEncoderTelvonex_Error;
                }
                public static Bitmap GetEqt_EncoderTelvonexNoResponse()
                {
                    return Resources.EqtState.eqtEncoderTelvonex_NoResponse;
                }
                public static Bitmap GetEqt_EncoderTelvonexWarning()
                {
                    return Resources.EqtState.eqtEncoderTelvonex_Warning;
                }
                public static Bitmap GetEqt_DecoderGeneric()
                {
                    // The decoder groups mirror the generic encoder group and one named encoder
                    // group, but have no numbered variants.
                    return Resources.EqtState.eqtDecoderGeneric_ok;
                }
                public static Bitmap GetEqt_DecoderGenericError()
                {
                    return Resources.EqtState.eqtDecoderGeneric_Error;
                }
                public static Bitmap GetEqt_DecoderGenericNoResponse()
                {
                    return Resources.EqtState.eqtDecoderGeneric_NoResponse;
                }
                public static Bitmap GetEqt_DecoderGenericWarning()
                {
                    return Resources.EqtState.eqtDecoderGeneric_Warning;
                }
                public static Bitmap GetEqt_DecoderSiqura()
                {
                    // The named decoder group shares its middle word with an encoder group above,
                    // but reads separate eqtDecoder resources. The two sets are not
                    // interchangeable.
                    return Resources.EqtState.eqtDecoderSiqura_ok;
                }
                public static Bitmap GetEqt_DecoderSiquraError()
                {
                    return Resources.EqtState.eqtDecoderSiqura_Error;
                }
                public static Bitmap GetEqt_DecoderSiquraNoResponse()
                {
                    return Resources.EqtState.eqtDecoderSiqura_NoResponse;
                }
                public static Bitmap GetEqt_DecoderSiquraWarning()
                {
                    return Resources.EqtState.eqtDecoderSiqura_Warning;
                }
                public static Bitmap GetEqt_VideoIpWall()
                {
                    // The method names say VideoIpWall while the resources say eqtVideoWall. The
                    // Ip appears only in the method names.
                    return Resources.EqtState.eqtVideoWall_ok;
                }
                public static Bitmap GetEqt_VideoIpWallError()
                {
                    return Resources.EqtState.eqtVideoWall_Error;
                }
                public static Bitmap GetEqt_VideoIpWallNoResponse()
                {
                    return Resources.EqtState.eqtVideoWall_NoResponse;
                }
                public static Bitmap GetEqt_VideoIpWallWarning()
                {
                    return Resources.EqtState.eqtVideoWall_Warning;
                }
                public static Bitmap GetEqt_Server()
                {
                    // Server and SuperServer are distinct groups with their own resources. Neither
                    // getter set falls back to the other.
                    return Resources.EqtState.eqtServer_ok;
                }
                public static Bitmap GetEqt_ServerError()
                {
                    return Resources.EqtState.eqtServer_Error;
                }
                public static Bitmap GetEqt_ServerNoResponse()
                {
                    return Resources.EqtState.eqtServer_NoResponse;
                }
                public static Bitmap GetEqt_ServerWarning()
                {
                    return Resources.EqtState.eqtServer_Warning;
                }
                public static Bitmap GetEqt_SuperServer()
                {
                    return Resources.EqtState.eqtSuperServer_ok;
                }
                public static Bitmap GetEqt_SuperServerError()
                {
                    return Resources.EqtState.eqtSuperServer_Error;
                }
                public static Bitmap GetEqt_SuperServerNoResponse()
                {
                    return Resources.EqtState.eqtSuperServer_NoResponse;
                }
                public static Bitmap GetEqt_SuperServerWarning()
                {
                    return Resources.EqtState.eqtSuperServer_Warning;
                }
                public static Bitmap GetEqt_Recorder()
                {
                    // The Recorder group has the standard four getters, each reading the matching
                    // eqtRecorder resource.
                    return Resources.EqtState.eqtRecorder_ok;
                }
                public static Bitmap GetEqt_RecorderError()
                {
                    return Resources.EqtState.eqtRecorder_Error;
                }
                public static Bitmap GetEqt_RecorderNoResponse()
                {
                    return Resources.EqtState.eqtRecorder_NoResponse;
                }
                public static Bitmap GetEqt_RecorderWarning()
                {
                    return Resources.EqtState.eqtRecorder_Warning;
                }
                public static Bitmap GetEqt_Switch()
                {
                    // The Switch group also has four getters, with resource names that match the
                    // method names.
                    return Resources.EqtState.eqtSwitch_ok;
                }
                public static Bitmap GetEqt_SwitchError()
                {
                    return Resources.EqtState.eqtSwitch_Error;
                }
                public static Bitmap GetEqt_SwitchNoResponse()
                {
                    return Resources.EqtState.eqtSwitch_NoResponse;
                }
                public static Bitmap GetEqt_SwitchWarning()
                {
                    return Resources.EqtState.eqtSwitch_Warning;
                }
                public static Bitmap GetEqt_XCam()
                {
                    // These getters read eqtXCam resources. Symbol has methods with XCam in their
                    // names that read other resources, so the word XCam alone does not pick this
                    // group.
                    return Resources.EqtState.eqtXCam_ok;
                }
                public static Bitmap GetEqt_XCamError()
                {
                    return Resources.EqtState.eqtXCam_Error;
                }
                public static Bitmap GetEqt_XCamNoResponse()
                {
                    return Resources.EqtState.eqtXCam_NoResponse;
                }
                public static Bitmap GetEqt_XCamWarning()
                {
                    return Resources.EqtState.eqtXCam_Warning;
                }
                public static Bitmap GetEqt_SmartCamTelvonex()
                {
                    // State.GetEqt_SmartCamTelvonex returns the _ok image from EqtState. The
                    // SmartCamTelvonex getters in Symbol read EqtSymbole with the disabled, norm, over
                    // suffixes, so the two sets are not interchangeable.
                    return Resources.EqtState.eqtSmartCamTelvonex_ok;
                }
                public static Bitmap GetEqt_SmartCamTelvonexError()
                {
                    return Resources.EqtState.eqtSmartCamTelvonex_Error;
                }
                public static Bitmap GetEqt_SmartCamTelvonexNoResponse()
                {
                    return Resources.EqtState.eqtSmartCamTelvonex_NoResponse;
                }
                public static Bitmap GetEqt_SmartCamTelvonexWarning()
                {
                    return Resources.EqtState.eqtSmartCamTelvonex_Warning;
                }
                public static Bitmap GetEqt_Generic()
                {
                    // The Generic methods read resources named eqtEqtGeneric, with the Eqt
                    // doubled. The method names keep it only once.
                    return Resources.EqtState.eqtEqtGeneric_ok;
                }
                public static Bitmap GetEqt_GenericError()
                {
                    return Resources.EqtState.eqtEqtGeneric_Error;
                }
                public static Bitmap GetEqt_GenericNoResponse()
                {
                    return Resources.EqtState.eqtEqtGeneric_NoResponse;
                }
                public static Bitmap GetEqt_GenericWarning()
                {
                    return Resources.EqtState.eqtEqtGeneric_Warning;
                }
                public static Bitmap GetEqt_GenericInc()
                {
                    // Generic has a fifth getter, Inc, with a suffix no other group uses. It has
                    // no counterpart in the other groups or in the GetState_ triples.
                    return Resources.EqtState.eqtEqtGeneric_Inc;
                }
                public static Bitmap GetEqt_VariableMsgSign()
                {
                    // Symbol also defines GetEqt_VariableMsgSign, which reads an EqtSymbole _norm
                    // resource. A call must name State or Symbol to get this _ok image rather than
                    // that one.
                    return Resources.EqtState.eqtVariableMsgSign_ok;
                }
                public static Bitmap GetEqt_VariableMsgSignError()
                {
                    return Resources.EqtState.eqtVariableMsgSign_Error;
                }
                public static Bitmap GetEqt_VariableMsgSignNoResponse()
                {
                    return Resources.EqtState.eqtVariableMsgSign_NoResponse;
                }
                public static Bitmap GetEqt_VariableMsgSignWarning()
                {
                    return Resources.EqtState.eqtVariableMsgSign_Warning;
                }
                public static Bitmap GetEqt_Unknown()
                {
                    // GetEqt_Unknown also exists in Symbol and returns the EqtSymbole _norm image.
                    // This State version returns EqtState's _ok image and has no Disabled or Over
                    // sibling here.
                    return Resources.EqtState.eqtUnknown_ok;
                }
                public static Bitmap GetEqt_UnknownError()
                {
                    return Resources.EqtState.eqtUnknown_Error;
                }
                public static Bitmap GetEqt_UnknownNoResponse()
                {
                    return Resources.EqtState.eqtUnknown_NoResponse;
                }
                public static Bitmap GetEqt_UnknownWarning()
                {
                    // UnknownWarning closes the last four-state group. Unknown and Generic are the
                    // only kind-neutral four-state groups in this class, besides the unsuffixed
                    // single images above.
                    return Resources.EqtState.eqtUnknown_Warning;
                }
            }
        }
    }
}
