/*
 * Supplies localized equipment-list texts: show/hide filter labels per equipment type and per
 * equipment state, plain captions such as name, type and model, and further texts under a second
 * key prefix. Both partial declarations in this file read through the one _rm field set by the
 * constructor. The first declaration's keys start with CMP_EQTLIST_ and the second's with
 * CMP_EQT_, which matters when searching the resources for a member's text. Every getter does one
 * uncached lookup for the current UI culture and returns null when the key is absent.
 */
using System.Resources;

namespace Ralvero.Core.Controls.Languages
{
    public partial class Languages
    {
        public partial class Dialogs
        {
            public partial class CmpEqtList2
            {
                /// <summary>
                /// Assigned in the constructor and read by every getter in both partial
                /// declarations of this class.
                /// </summary>
                ResourceManager _rm;

                /// <summary>
                /// Takes the manager as given, without a null check; which resource set and
                /// fallback apply is decided by that manager.
                /// </summary>
                public CmpEqtList2(ResourceManager rm)
                {
                    _rm = rm;
                }

                /// <summary>
                /// Display and Hide getters come in pairs per category, and the two keys differ
                /// only in DISP_ versus HIDE_. A new category therefore needs both keys in the
                /// neutral resources, otherwise the absent one comes back as null.
                /// </summary>
                public string GetString_DisplayAnalyzer()
                {
                    return _rm.GetString("CMP_EQTLIST_DISP_ANALYZER");
                }

                public string GetString_HideAnalyzer()
                {
                    return _rm.GetString("CMP_EQTLIST_HIDE_ANALYZER");
                }

                /// <summary>
                /// If the current culture's resources lack a key, the lookup falls back through
                /// parent cultures to the neutral resources before giving up with null.
                /// </summary>
                public string GetString_DisplayCamera()
                {
                    return _rm.GetString("CMP_EQTLIST_DISP_CAMERA");
                }

                public string GetString_HideCamera()
                {
                    return _rm.GetString("CMP_EQTLIST_HIDE_CAMERA");
                }

                /// <summary>
                /// Key lookups are case-sensitive unless the manager's IgnoreCase is set, so the
                /// upper-case HAZMAT in the key must match the resource entry exactly.
                /// </summary>
                public string GetString_DisplayHazMat()
                {
                    return _rm.GetString("CMP_EQTLIST_DISP_HAZMAT");
                }

                public string GetString_HideHazMat()
                {
                    return _rm.GetString("CMP_EQTLIST_HIDE_HAZMAT");
                }

                /// <summary>
                /// This pair and the MngLpr pair below read separate keys (LPR and MNGLPR), so
                /// their texts are translated independently.
                /// </summary>
                public string GetString_DisplayLpr()
                {
                    return _rm.GetString("CMP_EQTLIST_DISP_LPR");
                }

                public string GetString_HideLpr()
                {
                    return _rm.GetString("CMP_EQTLIST_HIDE_LPR");
                }

                public string GetString_DisplayClassif()
                {
                    return _rm.GetString("CMP_EQTLIST_DISP_CLASSIF");
                }

                public string GetString_HideClassif()
                {
                    return _rm.GetString("CMP_EQTLIST_HIDE_CLASSIF");
                }

                public string GetString_DisplayRadar()
                {
                    return _rm.GetString("CMP_EQTLIST_DISP_RADAR");
                }

                public string GetString_HideRadar()
                {
                    return _rm.GetString("CMP_EQTLIST_HIDE_RADAR");
                }

                public string GetString_DisplayMngLpr()
                {
                    return _rm.GetString("CMP_EQTLIST_DISP_MNGLPR");
                }

                public string GetString_HideMngLpr()
                {
                    return _rm.GetString("CMP_EQTLIST_HIDE_MNGLPR");
                }

                public string GetString_DisplayEncoder()
                {
                    return _rm.GetString("CMP_EQTLIST_DISP_ENCODER");
                }

                public string GetString_HideEncoder()
                {
                    return _rm.GetString("CMP_EQTLIST_HIDE_ENCODER");
                }

                public string GetString_DisplayServer()
                {
                    return _rm.GetString("CMP_EQTLIST_DISP_SERVER");
                }

                public string GetString_HideServer()
                {
                    return _rm.GetString("CMP_EQTLIST_HIDE_SERVER");
                }

                /// <summary>
                /// Unlike the other type keys, this one splits the word with an underscore
                /// (SUPER_SERVER), and it is a separate entry from the SERVER pair above.
                /// </summary>
                public string GetString_DisplaySuperServer()
                {
                    return _rm.GetString("CMP_EQTLIST_DISP_SUPER_SERVER");
                }

                public string GetString_HideSuperServer()
                {
                    return _rm.GetString("CMP_EQTLIST_HIDE_SUPER_SERVER");
                }

                public string GetString_DisplayVehDetec()
                {
                    return _rm.GetString("CMP_EQTLIST_DISP_VEHDETEC");
                }

                public string GetString_HideVehDetec()
                {
                    return _rm.GetString("CMP_EQTLIST_HIDE_VEHDETEC");
                }

                public string GetString_DisplayDecoder()
                {
                    return _rm.GetString("CMP_EQTLIST_DISP_DECODER");
                }

                public string GetString_HideDecoder()
                {
                    return _rm.GetString("CMP_EQTLIST_HIDE_DECODER");
                }

                public string GetString_DisplayJoystick()
                {
                    return _rm.GetString("CMP_EQTLIST_DISP_JOYSTICK");
                }

                public string GetString_HideJoystick()
                {
                    return _rm.GetString("CMP_EQTLIST_HIDE_JOYSTICK");
                }

                public string GetString_DisplayNetwork()
                {
                    return _rm.GetString("CMP_EQTLIST_DISP_NETWORK");
                }

                public string GetString_HideNetwork()
                {
                    return _rm.GetString("CMP_EQTLIST_HIDE_NETWORK");
                }

                public string GetString_DisplayRecorder()
                {
                    return _rm.GetString("CMP_EQTLIST_DISP_RECORDER");
                }

                public string GetString_HideRecorder()
                {
                    return _rm.GetString("CMP_EQTLIST_HIDE_RECORDER");
                }

                public string GetString_DisplayUnknown()
                {
                    return _rm.GetString("CMP_EQTLIST_DISP_UNKNOWN");
                }

                public string GetString_HideUnknown()
                {
                    return _rm.GetString("CMP_EQTLIST_HIDE_UNKNOWN");
                }

                /// <summary>
                /// The AllType pair reads its own ALLTYPE keys rather than combining the per-type
                /// texts.
                /// </summary>
                public string GetString_DisplayAllType()
                {
                    return _rm.GetString("CMP_EQTLIST_DISP_ALLTYPE");
                }

                public string GetString_HideAllType()
                {
                    return _rm.GetString("CMP_EQTLIST_HIDE_ALLTYPE");
                }

                /// <summary>
                /// From here the pairs filter by equipment state (normal, error, warning, no
                /// response) rather than by type, with the same DISP_/HIDE_ key pattern.
                /// </summary>
                public string GetString_DisplayNormal()
                {
                    return _rm.GetString("CMP_EQTLIST_DISP_NORMAL");
                }

                public string GetString_HideNormal()
                {
                    return _rm.GetString("CMP_EQTLIST_HIDE_NORMAL");
                }

                public string GetString_DisplayError()
                {
                    return _rm.GetString("CMP_EQTLIST_DISP_ERROR");
                }

                public string GetString_HideError()
                {
                    return _rm.GetString("CMP_EQTLIST_HIDE_ERROR");
                }

                public string GetString_DisplayWarning()
                {
                    return _rm.GetString("CMP_EQTLIST_DISP_WARNING");
                }

                public string GetString_HideWarning()
                {
                    return _rm.GetString("CMP_EQTLIST_HIDE_WARNING");
                }

                /// <summary>
                /// The key shortens the state to NORESP, so a search of the resources for the
                /// method's full word finds nothing.
                /// </summary>
                public string GetString_DisplayNoResponse()
                {
                    return _rm.GetString("CMP_EQTLIST_DISP_NORESP");
                }

                public string GetString_HideNoResponse()
                {
                    return _rm.GetString("CMP_EQTLIST_HIDE_NORESP");
                }

                /// <summary>
                /// Single caption getters follow, with no DISP_/HIDE_ pair; this key abbreviates
                /// image to IMG (IMGSTATE).
                /// </summary>
                public string GetString_ImageState()
                {
                    return _rm.GetString("CMP_EQTLIST_IMGSTATE");
                }

                /// <summary>
                /// The IP address caption is plain text; the getter neither formats nor validates
                /// any address.
                /// </summary>
                public string GetString_IpAddress()
                {
                    return _rm.GetString("CMP_EQTLIST_IPADDRESS");
                }

                public string GetString_Name()
                {
                    return _rm.GetString("CMP_EQTLIST_NAME");
                }

                /// <summary>
                /// A single caption under CMP_EQTLIST_TYPE, separate from the per-type filter
                /// labels above.
                /// </summary>
                public string GetString_Type()
                {
                    return _rm.GetString("CMP_EQTLIST_TYPE");
                }

                public string GetString_Model()
                {
                    return _rm.GetString("CMP_EQTLIST_MODEL");
                }

                /// <summary>
                /// Distinct from the image-state caption: EQTSTATE and IMGSTATE are separate
                /// entries.
                /// </summary>
                public string GetString_EqtState()
                {
                    return _rm.GetString("CMP_EQTLIST_EQTSTATE");
                }

                public string GetString_Product()
                {
                    return _rm.GetString("CMP_EQTLIST_PRODUCT");
                }

                /// <summary>
                /// Its key LICENSE differs from CMP_EQT_LICENSE_ACTIVE, which
                /// GetString_LicenseActive reads, so the two texts are kept apart.
                /// </summary>
                public string GetString_License()
                {
                    return _rm.GetString("CMP_EQTLIST_LICENSE");
                }
            }
        }
    }
}
namespace Ralvero.Core.Controls.Languages
{
    public partial class Languages
    {
        public partial class Dialogs
        {
            public partial class CmpEqtList2
            {
                /// <summary>
                /// This second declaration of the same class shares _rm with the first but reads
                /// keys under the shorter CMP_EQT_ prefix.
                /// </summary>
                public string GetString_Equipments()
                {
                    return _rm.GetString("CMP_EQT_EQUIPMENTS");
                }

                /// <summary>
                /// Separate from the Display/HideError filter labels: CMP_EQT_ERROR is its own
                /// entry, so the bare word and the filter label can be worded differently.
                /// </summary>
                public string GetString_Error()
                {
                    return _rm.GetString("CMP_EQT_ERROR");
                }

                /// <summary>
                /// Likewise independent of the warning filter keys in the first declaration.
                /// </summary>
                public string GetString_Warning()
                {
                    return _rm.GetString("CMP_EQT_WARNING");
                }

                public string GetString_Input()
                {
                    return _rm.GetString("CMP_EQT_INPUT");
                }

                public string GetString_NoAnomaly()
                {
                    return _rm.GetString("CMP_EQT_NOANOMALY");
                }

                public string GetString_ListOfAnomaly()
                {
                    return _rm.GetString("CMP_EQT_LISTOFANOMALY");
                }

                public string GetString_NbInputs()
                {
                    return _rm.GetString("CMP_EQT_NBINPUTS");
                }

                public string GetString_Version()
                {
                    return _rm.GetString("CMP_EQT_VERSION");
                }

                public string GetString_UpTime()
                {
                    return _rm.GetString("CMP_EQT_UPTIME");
                }

                public string GetString_Temperature()
                {
                    return _rm.GetString("CMP_EQT_TEMPERATURE");
                }

                public string GetString_SubNetMask()
                {
                    return _rm.GetString("CMP_EQT_SUBNETMASK");
                }

                public string GetString_LicenseActive()
                {
                    return _rm.GetString("CMP_EQT_LICENSE_ACTIVE");
                }

                public string GetString_Memory()
                {
                    return _rm.GetString("CMP_EQT_MEMORY");
                }

                public string GetString_Cpu()
                {
                    return _rm.GetString("CMP_EQT_CPU");
                }

                /// <summary>
                /// Available and used disk space are two entries; the method names abbreviate
                /// Available to Avail while the key spells it out.
                /// </summary>
                public string GetString_DiskSpaceAvail()
                {
                    return _rm.GetString("CMP_EQT_DISKSPACE_AVAILABLE");
                }

                public string GetString_DiskSpaceUsed()
                {
                    return _rm.GetString("CMP_EQT_DISKSPACE_USED");
                }

                public string GetString_NoVideo()
                {
                    return _rm.GetString("CMP_EQT_NOVIDEO");
                }

                public string GetString_CamMoving()
                {
                    return _rm.GetString("CMP_EQT_CAMMOVING");
                }

                /// <summary>
                /// The method name says ErrorComm but the key is NOCOMM, so look for NOCOMM when
                /// editing the text.
                /// </summary>
                public string GetString_ErrorComm()
                {
                    return _rm.GetString("CMP_EQT_NOCOMM");
                }

                public string GetString_Configuration()
                {
                    return _rm.GetString("CMP_EQT_CONFIGURATION");
                }

                public string GetString_StartLive()
                {
                    return _rm.GetString("CMP_EQT_STARTLIVE");
                }

                /// <summary>
                /// The two camera texts share the CAM_ key segment, while the method names spell
                /// out Camera.
                /// </summary>
                public string GetString_CameraReInit()
                {
                    return _rm.GetString("CMP_EQT_CAM_REINIT");
                }

                /// <summary>
                /// The key compresses the wording to RESETSOFTREBOOTCNT; the method name spells out
                /// the same words.
                /// </summary>
                public string GetString_CameraResetSoftRebootCnt()
                {
                    return _rm.GetString("CMP_EQT_CAM_RESETSOFTREBOOTCNT");
                }

                /// <summary>
                /// The subscribe, unsubscribe and already-subscribed texts share the MGTUNIT_ key
                /// segment and are three independent entries.
                /// </summary>
                public string GetString_MgtUnitSubscribe()
                {
                    return _rm.GetString("CMP_EQT_MGTUNIT_SUBSCRIBE");
                }

                public string GetString_MgtUnitUnSubscribe()
                {
                    return _rm.GetString("CMP_EQT_MGTUNIT_UNSUBSCRIBE");
                }

                public string GetString_MgtUnitAlreadySubscribed()
                {
                    return _rm.GetString("CMP_EQT_MGTUNIT_ALREADYSUBSCRIBED");
                }

                /// <summary>
                /// Like every getter here, returns whatever text the manager finds and adds no
                /// formatting of its own.
                /// </summary>
                public string GetString_LegalNotice()
                {
                    return _rm.GetString("CMP_EQT_LEGAL_NOTICE");
                }
            }
        }
    }
}
