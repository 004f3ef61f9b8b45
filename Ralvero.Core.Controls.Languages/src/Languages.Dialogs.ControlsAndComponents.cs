/*
 * Wraps a .NET ResourceManager in small per-screen accessor classes, all nested in
 * Languages.Dialogs, so that interface code fetches localized text through named methods instead
 * of raw resource keys. Every class except DlgExportClips takes a ResourceManager in its
 * constructor and keeps it in a private _rm field; DlgExportClips, declared partial, uses an _rm
 * member of its own class. Every accessor passes one fixed key to GetString, except
 * CfgLogicConfig.GetString, which forwards a caller-supplied key. Nothing is cached or formatted
 * here: each call looks the key up again under the current UI culture, and a key with no resource
 * yields null.
 */
using System.Text;
#region Languages
using Ralvero.Core.Controls.Languages.Type;
using Ralvero.Core.Controls.Languages.Winform;
#endregion Languages

namespace Ralvero.Core.Controls.Languages
{
    public partial class Languages
    {
        #region Dialog

        public partial class Dialogs
        {
            #region Dialog Export Clips

            public partial class DlgExportClips
            {
                /// <summary>
                /// Returns the EXPORTCLIPS_EXPORT_1_TO text exactly as stored; no placeholder it
                /// may contain is filled in here, so any formatting with counts or paths has to
                /// happen after this call.
                /// </summary>
                public string GetString_EXPORTCLIPS_EXPORT_1_TO()
                {
                    // The lookup runs through _rm on every call with no local cache, so if
                    // CurrentUICulture changes between two calls, the second call already returns
                    // text in the new language.
                    return (_rm.GetString("EXPORTCLIPS_EXPORT_1_TO"));
                }

                /// <summary>
                /// Second member of the _1/_2 pair, read under its own key, so translators can word
                /// the two texts independently and neither is derived from the other.
                /// </summary>
                public string GetString_EXPORTCLIPS_EXPORT_2_TO()
                {
                    return (_rm.GetString("EXPORTCLIPS_EXPORT_2_TO"));
                }



                /// <summary>
                /// If neither the current culture nor any fallback culture up to the neutral
                /// resources holds EXPORTCLIPS_DEFAULT, ResourceManager.GetString returns null
                /// instead of throwing, and that null is passed straight back.
                /// </summary>
                public string GetString_EXPORTCLIPS_DEFAULT()
                {
                    return (_rm.GetString("EXPORTCLIPS_DEFAULT"));
                }



                /// <summary>
                /// COPY_SEQ and CONVERT_TO_AVI below are separate keys; this class only supplies
                /// the two labels and keeps no notion of which option is selected.
                /// </summary>
                public string GetString_EXPORTCLIPS_COPY_SEQ()
                {
                    return (_rm.GetString("EXPORTCLIPS_COPY_SEQ"));
                }

                /// <summary>
                /// The key name is used exactly as written; ResourceManager matches names
                /// case-sensitively unless its IgnoreCase property is set, so a resource named with
                /// different casing is not found.
                /// </summary>
                public string GetString_EXPORTCLIPS_CONVERT_TO_AVI()
                {
                    return (_rm.GetString("EXPORTCLIPS_CONVERT_TO_AVI"));
                }



                /// <summary>
                /// Text is returned raw; if the stored string expects a number of selected clips,
                /// inserting that number is not done by this accessor.
                /// </summary>
                public string GetString_EXPORTCLIPS_CLIPS_SELECTED()
                {
                    return (_rm.GetString("EXPORTCLIPS_CLIPS_SELECTED"));
                }



                /// <summary>
                /// START_EXPORT and STOP_EXPORT are independent keys; nothing in this class links
                /// them or tracks whether an export is running.
                /// </summary>
                public string GetString_EXPORTCLIPS_START_EXPORT()
                {
                    return (_rm.GetString("EXPORTCLIPS_START_EXPORT"));
                }



                public string GetString_EXPORTCLIPS_STOP_EXPORT()
                {
                    return (_rm.GetString("EXPORTCLIPS_STOP_EXPORT"));
                }

                public string GetString_EXPORTCLIPS_SETTINGS()
                {
                    return (_rm.GetString("EXPORTCLIPS_SETTINGS"));
                }



                /// <summary>
                /// FILE_IN_PROGRESS and GENERAL_PROGRESS are two distinct labels, one per key, with
                /// no progress value attached here.
                /// </summary>
                public string GetString_EXPORTCLIPS_FILE_IN_PROGRESS()
                {
                    return (_rm.GetString("EXPORTCLIPS_FILE_IN_PROGRESS"));
                }



                public string GetString_EXPORTCLIPS_GENERAL_PROGRESS()
                {
                    return (_rm.GetString("EXPORTCLIPS_GENERAL_PROGRESS"));
                }



                /// <summary>
                /// Only the stored EXPORTCLIPS_ERROR_EXPORT text is returned; no exception message
                /// or file name is appended.
                /// </summary>
                public string GetString_EXPORTCLIPS_ERROR_EXPORT()
                {
                    return (_rm.GetString("EXPORTCLIPS_ERROR_EXPORT"));
                }

                /// <summary>
                /// STOP_QUIT and STOP are looked up under different keys, so the two texts may
                /// differ per language even though both concern stopping.
                /// </summary>
                public string GetString_EXPORTCLIPS_STOP_QUIT()
                {
                    return (_rm.GetString("EXPORTCLIPS_STOP_QUIT"));
                }



                public string GetString_EXPORTCLIPS_STOP()
                {
                    return (_rm.GetString("EXPORTCLIPS_STOP"));
                }
            }
            #endregion Dialog Export Clips

            #region Dialog MultiServer
            /// <summary>
            /// DlgMultiServer reads keys with the DLG_MULTISERVER_ prefix; it holds only the
            /// manager reference, so it has no language of its own and follows whatever culture the
            /// manager resolves.
            /// </summary>
            public class DlgMultiServer
            {
                /// <summary>
                /// The manager is kept by reference, not copied: every method here returns what the
                /// one passed-in manager resolves at call time.
                /// </summary>
                private System.Resources.ResourceManager _rm;

                /// <summary>
                /// No null check is made; a null rm is stored as given and only surfaces as a
                /// NullReferenceException at the first GetString_ call, not at construction.
                /// </summary>
                public DlgMultiServer(System.Resources.ResourceManager rm)
                {
                    _rm = rm;
                }

                /// <summary>
                /// RUNMEDIAMONITOR and STOPMEDIAMONITOR below are a pair of separate keys; this
                /// class keeps no state that would pick one of them.
                /// </summary>
                public string GetString_DLG_MULTISERVER_RUNMEDIAMONITOR()
                {
                    return (_rm.GetString("DLG_MULTISERVER_RUNMEDIAMONITOR"));
                }
                public string GetString_DLG_MULTISERVER_STOPMEDIAMONITOR()
                {
                    return (_rm.GetString("DLG_MULTISERVER_STOPMEDIAMONITOR"));
                }
                /// <summary>
                /// ACTIVE_INCIDENTS, INCIDENTS_NOTACKED and TECHNICAL_ERRORS are independent
                /// labels; any counts shown next to them are not produced here.
                /// </summary>
                public string GetString_DLG_MULTISERVER_ACTIVE_INCIDENTS()
                {
                    return (_rm.GetString("DLG_MULTISERVER_ACTIVE_INCIDENTS"));
                }
                public string GetString_DLG_MULTISERVER_INCIDENTS_NOTACKED()
                {
                    return (_rm.GetString("DLG_MULTISERVER_INCIDENTS_NOTACKED"));
                }
                public string GetString_DLG_MULTISERVER_TECHNICAL_ERRORS()
                {
                    return (_rm.GetString("DLG_MULTISERVER_TECHNICAL_ERRORS"));
                }
                /// <summary>
                /// MAPVIEW and LISTVIEW are two separate keys, one per view label.
                /// </summary>
                public string GetString_DLG_MULTISERVER_MAPVIEW()
                {
                    return (_rm.GetString("DLG_MULTISERVER_MAPVIEW"));
                }
                public string GetString_DLG_MULTISERVER_LISTVIEW()
                {
                    return (_rm.GetString("DLG_MULTISERVER_LISTVIEW"));
                }
            }
            #endregion Dialog MultiServer

            #region Dialog Computers
            /// <summary>
            /// DlgComputers reads DLG_COMPUTERS_ keys; most method names mirror their key, but two
            /// do not, so the string literal, not the method name, is what must exist in the
            /// resource file.
            /// </summary>
            public class DlgComputers
            {
                private System.Resources.ResourceManager _rm;

                public DlgComputers(System.Resources.ResourceManager rm)
                {
                    _rm = rm;
                }

                /// <summary>
                /// The HOTSPARE_ group (CONFIGURATION, ADD, REMOVE, CLEARLIST, SWITCH_TO) all share
                /// the DLG_COMPUTERS_HOTSPARE_ prefix.
                /// </summary>
                public string GetString_DLG_COMPUTERS_HOTSPARE_CONFIGURATION()
                {
                    return (_rm.GetString("DLG_COMPUTERS_HOTSPARE_CONFIGURATION"));
                }
                public string GetString_DLG_COMPUTERS_HOTSPARE_ADD()
                {
                    return (_rm.GetString("DLG_COMPUTERS_HOTSPARE_ADD"));
                }
                public string GetString_DLG_COMPUTERS_HOTSPARE_REMOVE()
                {
                    return (_rm.GetString("DLG_COMPUTERS_HOTSPARE_REMOVE"));
                }
                /// <summary>
                /// The method name ends in CLEARCOMPUTERLIST while the key is
                /// DLG_COMPUTERS_HOTSPARE_CLEARLIST; renaming the method does not touch the key,
                /// and changing the key requires the resource entry to change with it.
                /// </summary>
                public string GetString_DLG_COMPUTERS_HOTSPARE_CLEARCOMPUTERLIST()
                {
                    return (_rm.GetString("DLG_COMPUTERS_HOTSPARE_CLEARLIST"));
                }
                /// <summary>
                /// STARTUP_WARNING is returned as stored; no computer name or detail is inserted.
                /// </summary>
                public string GetString_DLG_COMPUTERS_STARTUP_WARNING()
                {
                    return (_rm.GetString("DLG_COMPUTERS_STARTUP_WARNING"));
                }
                public string GetString_DLG_COMPUTERS_COMPUTER_TYPE()
                {
                    return (_rm.GetString("DLG_COMPUTERS_COMPUTER_TYPE"));
                }
                public string GetString_DLG_COMPUTERS_HOTSPARE_SWITCH_TO()
                {
                    return (_rm.GetString("DLG_COMPUTERS_HOTSPARE_SWITCH_TO"));
                }

                /// <summary>
                /// The key carries an extra COMPUTER_ segment, DLG_COMPUTERS_COMPUTER_RESET_SPARE,
                /// that the method name lacks.
                /// </summary>
                public string GetString_DLG_COMPUTERS_RESET_SPARE()
                {
                    return (_rm.GetString("DLG_COMPUTERS_COMPUTER_RESET_SPARE"));
                }
            }
            #endregion Dialog Computers

            #region Dialog Preset

            /// <summary>
            /// DlgPtzPresets uses short method names over DLG_PTZPRESETS_ keys; short names like
            /// GetString_Add also exist elsewhere, e.g. CmpMultiLive.GetString_Add reads
            /// CMP_MULTILIVE_ADD, so the class instance used decides which text comes back.
            /// </summary>
            public class DlgPtzPresets
            {
                private System.Resources.ResourceManager _rm;

                public DlgPtzPresets(System.Resources.ResourceManager rm)
                {
                    _rm = rm;
                }

                /// <summary>
                /// SETPOSITION and DEFINEPRESETS are separate labels under the DLG_PTZPRESETS_
                /// prefix.
                /// </summary>
                public string GetString_SetPosition()
                {
                    return (_rm.GetString("DLG_PTZPRESETS_SETPOSITION"));
                }

                public string GetString_DefinePresets()
                {
                    return (_rm.GetString("DLG_PTZPRESETS_DEFINEPRESETS"));
                }

                /// <summary>
                /// PRESETID and PRESETNAME are independent keys, one label for each field.
                /// </summary>
                public string GetString_PresetId()
                {
                    return (_rm.GetString("DLG_PTZPRESETS_PRESETID"));
                }

                public string GetString_PresetName()
                {
                    return (_rm.GetString("DLG_PTZPRESETS_PRESETNAME"));
                }

                /// <summary>
                /// ADD, DEL and UPDATE below map one to one onto DLG_PTZPRESETS_ADD, _DEL and
                /// _UPDATE.
                /// </summary>
                public string GetString_Add()
                {
                    return (_rm.GetString("DLG_PTZPRESETS_ADD"));
                }

                public string GetString_Del()
                {
                    return (_rm.GetString("DLG_PTZPRESETS_DEL"));
                }

                public string GetString_Update()
                {
                    return (_rm.GetString("DLG_PTZPRESETS_UPDATE"));
                }


            }

            #endregion Dialog Preset

            #region Dialog Configuration Logique
            /// <summary>
            /// CfgLogicConfig groups keys for link and bar creation, error messages, logic operator
            /// words, reverse-logic phrasing and XCOM actions; all use DLG_LOGICCONFIG_ except one
            /// CFG_LOGICCONFIG_ key, and it adds a generic GetString for keys chosen at run time.
            /// </summary>
            public class CfgLogicConfig
            {
                private System.Resources.ResourceManager _rm;

                public CfgLogicConfig(System.Resources.ResourceManager rm)
                {
                    _rm = rm;
                }
                /// <summary>
                /// CREATELINK and CREATEBAR are separate keys under the DLG_LOGICCONFIG_ prefix.
                /// </summary>
                public string GetString_DLG_LOGICCONFIG_CREATELINK()
                {
                    return (_rm.GetString("DLG_LOGICCONFIG_CREATELINK"));
                }
                public string GetString_DLG_LOGICCONFIG_CREATEBAR()
                {
                    return (_rm.GetString("DLG_LOGICCONFIG_CREATEBAR"));
                }
                /// <summary>
                /// ERRORDETECTED_1 and ERRORDETECTED_2 are two separate fragments; joining them, or
                /// placing anything between them, is not done in this class.
                /// </summary>
                public string GetString_DLG_LOGICCONFIG_ERRORDETECTED_1()
                {
                    return (_rm.GetString("DLG_LOGICCONFIG_ERRORDETECTED_1"));
                }
                public string GetString_DLG_LOGICCONFIG_ERRORDETECTED_2()
                {
                    return (_rm.GetString("DLG_LOGICCONFIG_ERRORDETECTED_2"));
                }
                /// <summary>
                /// DISCARDMODIFICATIONS is returned as stored; no list of modifications is
                /// inserted.
                /// </summary>
                public string GetString_DLG_LOGICCONFIG_DISCARDMODIFICATIONS()
                {
                    return (_rm.GetString("DLG_LOGICCONFIG_DISCARDMODIFICATIONS"));
                }
                public string GetString_DLG_LOGICCONFIG_CAMERASDETECTORS()
                {
                    return (_rm.GetString("DLG_LOGICCONFIG_CAMERASDETECTORS"));
                }
                public string GetString_DLG_LOGICCONFIG_DEFINE_LINKBAR()
                {
                    return (_rm.GetString("DLG_LOGICCONFIG_DEFINE_LINKBAR"));
                }
                /// <summary>
                /// DEFINE_, CREATE_ and DELETE_TRAFFICSITUATION are three distinct keys, one per
                /// action label.
                /// </summary>
                public string GetString_DLG_LOGICCONFIG_DEFINE_TRAFFICSITUATION()
                {
                    return (_rm.GetString("DLG_LOGICCONFIG_DEFINE_TRAFFICSITUATION"));
                }
                public string GetString_DLG_LOGICCONFIG_CREATE_TRAFFICSITUATION()
                {
                    return (_rm.GetString("DLG_LOGICCONFIG_CREATE_TRAFFICSITUATION"));
                }
                public string GetString_DLG_LOGICCONFIG_DELETE_TRAFFICSITUATION()
                {
                    return (_rm.GetString("DLG_LOGICCONFIG_DELETE_TRAFFICSITUATION"));
                }
                public string GetString_DLG_LOGICCONFIG_DEFINE_OUTPUTS()
                {
                    return (_rm.GetString("DLG_LOGICCONFIG_DEFINE_OUTPUTS"));
                }
                /// <summary>
                /// NAME is distinct from NAME2 further down; the two are looked up under different
                /// keys and may hold different text.
                /// </summary>
                public string GetString_DLG_LOGICCONFIG_NAME()
                {
                    return (_rm.GetString("DLG_LOGICCONFIG_NAME"));
                }
                public string GetString_DLG_LOGICCONFIG_LINKBAR_ERROR()
                {
                    return (_rm.GetString("DLG_LOGICCONFIG_LINKBAR_ERROR"));
                }
                /// <summary>
                /// ERROR1 and ERROR2 have no underscore before the digit, unlike ERRORDETECTED_1;
                /// since names match exactly, the spelling must be kept as is.
                /// </summary>
                public string GetString_DLG_LOGICCONFIG_ERROR1()
                {
                    return (_rm.GetString("DLG_LOGICCONFIG_ERROR1"));
                }
                public string GetString_DLG_LOGICCONFIG_ERROR2()
                {
                    return (_rm.GetString("DLG_LOGICCONFIG_ERROR2"));
                }
                /// <summary>
                /// ERROR_LANE and ERROR_MISSING_FOR are returned raw; any lane or item named in the
                /// message is not filled in here.
                /// </summary>
                public string GetString_DLG_LOGICCONFIG_ERROR_LANE()
                {
                    return (_rm.GetString("DLG_LOGICCONFIG_ERROR_LANE"));
                }
                public string GetString_DLG_LOGICCONFIG_ERROR_MISSING_FOR()
                {
                    return (_rm.GetString("DLG_LOGICCONFIG_ERROR_MISSING_FOR"));
                }

                //Operateur logique
                public string GetString_DLG_LOGICCONFIG_IS()
                {
                    // Each operator word (IS, IS_NOT, NOT, AND, OR) has its own key, so IS_NOT is
                    // a single translated string rather than IS followed by NOT.
                    return (_rm.GetString("DLG_LOGICCONFIG_IS"));
                }
                public string GetString_DLG_LOGICCONFIG_IS_NOT()
                {
                    return (_rm.GetString("DLG_LOGICCONFIG_IS_NOT"));
                }
                public string GetString_DLG_LOGICCONFIG_NOT()
                {
                    return (_rm.GetString("DLG_LOGICCONFIG_NOT"));
                }
                public string GetString_DLG_LOGICCONFIG_AND()
                {
                    return (_rm.GetString("DLG_LOGICCONFIG_AND"));
                }
                public string GetString_DLG_LOGICCONFIG_OR()
                {
                    return (_rm.GetString("DLG_LOGICCONFIG_OR"));
                }

                //Operateur logique transformé pour la lecture de traffic situation
                //Pour amelioré la lisibilité
                public string GetString_DLG_LOGICCONFIG_REVERSELOGIC_FS()
                {
                    // REVERSELOGIC_FS, REVERSELOGIC_TS and plain REVERSELOGIC are three distinct
                    // keys; the suffixes are used as they stand.
                    return (_rm.GetString("DLG_LOGICCONFIG_REVERSELOGIC_FS"));
                }
                public string GetString_DLG_LOGICCONFIG_REVERSELOGIC_TS()
                {
                    return (_rm.GetString("DLG_LOGICCONFIG_REVERSELOGIC_TS"));
                }
                public string GetString_DLG_LOGICCONFIG_REVERSELOGIC()
                {
                    return (_rm.GetString("DLG_LOGICCONFIG_REVERSELOGIC"));
                }
                //XCOM
                public string GetString_DLG_LOGICCONFIG_XCOMNAME()
                {
                    // XCOMNAME, RELOAD_FROM_XCOM and SEND_TO_XCOM form the XCOM group, each read
                    // under its own DLG_LOGICCONFIG_ key.
                    return (_rm.GetString("DLG_LOGICCONFIG_XCOMNAME"));
                }

                /// <summary>
                /// NAME2 is a separate key from NAME; calling one never falls back to the other.
                /// </summary>
                public string GetString_DLG_LOGICCONFIG_NAME2()
                {
                    return (_rm.GetString("DLG_LOGICCONFIG_NAME2"));
                }
                public string GetString_DLG_LOGICCONFIG_RELOAD_FROM_XCOM()
                {
                    return (_rm.GetString("DLG_LOGICCONFIG_RELOAD_FROM_XCOM"));
                }
                public string GetString_DLG_LOGICCONFIG_SEND_TO_XCOM()
                {
                    return (_rm.GetString("DLG_LOGICCONFIG_SEND_TO_XCOM"));
                }

                /// <summary>
                /// Configurations incompatibles: Redresseur
                /// </summary>
                /// <returns></returns>
                public string GetString_CFG_LOGICCONFIG_INCOMPATIBLE_CONFIG()
                {
                    // This is the only key in the class with a CFG_ rather than DLG_ prefix, so a
                    // resource file holding only DLG_LOGICCONFIG_ names would not supply it and
                    // the call would return null.
                    return (_rm.GetString("CFG_LOGICCONFIG_INCOMPATIBLE_CONFIG"));
                }

                /// <summary>
                /// Forwards str untouched, so a key built at run time works: "DLG_LOGICCONFIG_" +
                /// "AND" returns the same text as GetString_DLG_LOGICCONFIG_AND. A null str makes
                /// ResourceManager throw ArgumentNullException; an unknown key returns null.
                /// </summary>
                public string GetString(string str)
                {
                    return (_rm.GetString(str));
                }
            }
            #endregion Dialog Configuration Logique      
            #endregion Dialog

            #region Controls

            #region MatrixPanel
            /// <summary>
            /// Despite the region layout, this class is still nested in Dialogs, so its full name
            /// is Languages.Dialogs.CtrlMatrixPanel; it reads CTRL_MATRIXPANEL_ keys.
            /// </summary>
            public class CtrlMatrixPanel
            {
                private System.Resources.ResourceManager _rm;

                public CtrlMatrixPanel(System.Resources.ResourceManager rm)
                {
                    _rm = rm;
                }

                /// <summary>
                /// SWITCHTOBLACK and SWITCHTOCYCLE are two independent labels.
                /// </summary>
                public string GetString_SwitchToBlack()
                {
                    return (_rm.GetString("CTRL_MATRIXPANEL_SWITCHTOBLACK"));
                }

                public string GetString_SwitchToCycle()
                {
                    return (_rm.GetString("CTRL_MATRIXPANEL_SWITCHTOCYCLE"));
                }

                /// <summary>
                /// RESETCYCLE, PAUSECYCLE, PLAYCYCLE and PLAYINVCYCLE are four separate keys;
                /// forward and inverse play have distinct texts.
                /// </summary>
                public string GetString_ResetCycle()
                {
                    return (_rm.GetString("CTRL_MATRIXPANEL_RESETCYCLE"));
                }

                public string GetString_PauseCycle()
                {
                    return (_rm.GetString("CTRL_MATRIXPANEL_PAUSECYCLE"));
                }

                public string GetString_PlayCycle()
                {
                    return (_rm.GetString("CTRL_MATRIXPANEL_PLAYCYCLE"));
                }

                public string GetString_PlayInvCycle()
                {
                    return (_rm.GetString("CTRL_MATRIXPANEL_PLAYINVCYCLE"));
                }

                /// <summary>
                /// STEPPOSCYCLE and STEPNEGCYCLE are a pair of keys for the two step directions.
                /// </summary>
                public string GetString_StepPosCycle()
                {
                    return (_rm.GetString("CTRL_MATRIXPANEL_STEPPOSCYCLE"));
                }

                public string GetString_StepNegCycle()
                {
                    return (_rm.GetString("CTRL_MATRIXPANEL_STEPNEGCYCLE"));
                }

                /// <summary>
                /// PAUSELIVE and PLAYLIVE are separate from the cycle keys above, so live and cycle
                /// controls can carry different wording.
                /// </summary>
                public string GetString_PauseLive()
                {
                    return (_rm.GetString("CTRL_MATRIXPANEL_PAUSELIVE"));
                }

                public string GetString_PlayLive()
                {
                    return (_rm.GetString("CTRL_MATRIXPANEL_PLAYLIVE"));
                }

                /// <summary>
                /// UNAFFECTJOYSTICK and AFFECTJOYSTICK are two separate keys; the class keeps no
                /// joystick state to choose between them.
                /// </summary>
                public string GetString_UnaffectJoystick()
                {
                    return (_rm.GetString("CTRL_MATRIXPANEL_UNAFFECTJOYSTICK"));
                }

                public string GetString_AffectJoystick()
                {
                    return (_rm.GetString("CTRL_MATRIXPANEL_AFFECTJOYSTICK"));
                }

                /// <summary>
                /// The only key in this class with a TOOLTIP suffix,
                /// CTRL_MATRIXPANEL_BUTTON_FAVORITE_TOOLTIP.
                /// </summary>
                public string GetString_ButtonFavoriteToolTip()
                {
                    return (_rm.GetString("CTRL_MATRIXPANEL_BUTTON_FAVORITE_TOOLTIP"));
                }

                /// <summary>
                /// SAVE_FAVORITE_WALL, LOAD_FAVORITE_WALL and CLEAR_WALL are three independent
                /// keys.
                /// </summary>
                public string GetString_SaveFavoriteWall()
                {
                    return (_rm.GetString("CTRL_MATRIXPANEL_SAVE_FAVORITE_WALL"));
                }

                public string GetString_LoadFavoriteWall()
                {
                    return (_rm.GetString("CTRL_MATRIXPANEL_LOAD_FAVORITE_WALL"));
                }

                public string GetString_ClearWall()
                {
                    return (_rm.GetString("CTRL_MATRIXPANEL_CLEAR_WALL"));
                }

                public string GetString_Configuration()
                {
                    return (_rm.GetString("CTRL_MATRIXPANEL_CONFIGURATION"));
                }
            }
            #endregion MatrixPanel

            #region LiveTelemetrics
            /// <summary>
            /// CtrlLiveTelemetrics shares the CTRL_LIVE_ prefix with CtrlLive and is kept apart by
            /// the TELE_ segment; method names say Telemetrics while keys say TELE.
            /// </summary>
            public class CtrlLiveTelemetrics
            {
                private System.Resources.ResourceManager _rm;

                public CtrlLiveTelemetrics(System.Resources.ResourceManager rm)
                {
                    _rm = rm;
                }

                /// <summary>
                /// ENTERMODE and ENTER are distinct keys, so the two labels can differ.
                /// </summary>
                public string GetString_TelemetricsEnterMode()
                {
                    return (_rm.GetString("CTRL_LIVE_TELE_ENTERMODE"));
                }

                public string GetString_TelemetricsEnter()
                {
                    return (_rm.GetString("CTRL_LIVE_TELE_ENTER"));
                }

                public string GetString_TelemetricsReturn()
                {
                    return (_rm.GetString("CTRL_LIVE_TELE_RETURN"));
                }
            }
            #endregion LiveTelemetrics

            #region Live
            /// <summary>
            /// CtrlLive reads CTRL_LIVE_PTZ_PRESET_ keys; the four preset methods carry the same
            /// summary, and only the key suffix GOTO, SET, DEL or ADD tells them apart.
            /// </summary>
            public class CtrlLive
            {
                private System.Resources.ResourceManager _rm;

                public CtrlLive(System.Resources.ResourceManager rm)
                {
                    _rm = rm;
                }
                /// <summary>
                /// Rad Presets Live - Textes
                /// </summary>
                /// <returns></returns>
                public string GetString_PtzPreset_Goto()
                {
                    // GOTO is the only suffix in this group not shared with DlgPtzPresets, whose
                    // keys use ADD, DEL and UPDATE instead.
                    return (_rm.GetString("CTRL_LIVE_PTZ_PRESET_GOTO"));
                }
                /// <summary>
                /// Rad Presets Live - Textes
                /// </summary>
                /// <returns></returns>
                public string GetString_PtzPreset_Set()
                {
                    return (_rm.GetString("CTRL_LIVE_PTZ_PRESET_SET"));
                }
                /// <summary>
                /// Rad Presets Live - Textes
                /// </summary>
                /// <returns></returns>
                public string GetString_PtzPreset_Del()
                {
                    return (_rm.GetString("CTRL_LIVE_PTZ_PRESET_DEL"));
                }
                /// <summary>
                /// Rad Presets Live - Textes
                /// </summary>
                /// <returns></returns>
                public string GetString_PtzPreset_Add()
                {
                    return (_rm.GetString("CTRL_LIVE_PTZ_PRESET_ADD"));
                }
            }
            #endregion Live

            #region Control Player 24
            /// <summary>
            /// CtrlPlayer24 reads keys with a bare PLAYER24_ prefix, without CTRL_, unlike the
            /// other control classes.
            /// </summary>
            public class CtrlPlayer24
            {
                private System.Resources.ResourceManager _rm;
                public CtrlPlayer24(System.Resources.ResourceManager rm)
                {
                    _rm = rm;
                }

                /// <summary>
                /// The method name says BadStartTime but the key is PLAYER24_BAD_START_END_TIME, so
                /// the one text covers both start and end in its name.
                /// </summary>
                public string GetString_BadStartTime()
                {
                    return (_rm.GetString("PLAYER24_BAD_START_END_TIME"));
                }

                /// <summary>
                /// BAD_EXTRACT_LENGTH is returned raw; no length limit value is inserted here.
                /// </summary>
                public string GetString_BadExtractLength()
                {
                    return (_rm.GetString("PLAYER24_BAD_EXTRACT_LENGTH"));
                }

                /// <summary>
                /// EXTRACT, CONVERT and COPY are three separate action labels.
                /// </summary>
                public string GetString_Extract()
                {
                    return (_rm.GetString("PLAYER24_EXTRACT"));
                }

                public string GetString_Convert()
                {
                    return (_rm.GetString("PLAYER24_CONVERT"));
                }

                public string GetString_Copy()
                {
                    return (_rm.GetString("PLAYER24_COPY"));
                }
                public string GetString_DestFolder()
                {
                    return (_rm.GetString("PLAYER24_DESTFOLDER"));
                }
                /// <summary>
                /// EXTRACT_FROM and EXTRACT_TO are a pair of keys; no time values are attached by
                /// this class.
                /// </summary>
                public string GetString_ExtractFrom()
                {
                    return (_rm.GetString("PLAYER24_EXTRACT_FROM"));
                }
                public string GetString_ExtractTo()
                {
                    return (_rm.GetString("PLAYER24_EXTRACT_TO"));
                }
            }
            #endregion Control Player 24
            #endregion Controls

            #region Composants

            #region HazMat
            /// <summary>
            /// CmpHazMat and CmpLapi both expose GetString_Version, GetString_Lane,
            /// GetString_Direction and GetString_Detail; the same method name gives different text
            /// because one reads CMP_HAZMAT_ keys and the other CMP_LAPI_ keys.
            /// </summary>
            public class CmpHazMat
            {
                private System.Resources.ResourceManager _rm;

                public CmpHazMat(System.Resources.ResourceManager rm)
                {
                    _rm = rm;
                }

                public string GetString_Version()
                {
                    return (_rm.GetString("CMP_HAZMAT_VERSION"));
                }

                public string GetString_Lane()
                {
                    return (_rm.GetString("CMP_HAZMAT_LANE"));
                }

                public string GetString_Direction()
                {
                    return (_rm.GetString("CMP_HAZMAT_DIRECTION"));
                }

                public string GetString_Detail()
                {
                    return (_rm.GetString("CMP_HAZMAT_DETAIL"));
                }
            }
            #endregion HazMat

            #region Lapi
            /// <summary>
            /// CmpLapi reads CMP_LAPI_ keys; all methods mirror their key except GetString_LPR.
            /// </summary>
            public class CmpLapi
            {
                private System.Resources.ResourceManager _rm;

                public CmpLapi(System.Resources.ResourceManager rm)
                {
                    _rm = rm;
                }

                public string GetString_Version()
                {
                    return (_rm.GetString("CMP_LAPI_VERSION"));
                }
                public string GetString_Lane()
                {
                    return (_rm.GetString("CMP_LAPI_LANE"));
                }
                public string GetString_Road()
                {
                    return (_rm.GetString("CMP_LAPI_ROAD"));
                }
                public string GetString_Direction()
                {
                    return (_rm.GetString("CMP_LAPI_DIRECTION"));
                }
                /// <summary>
                /// KP, DRE and UG are used as they stand in both method and key names.
                /// </summary>
                public string GetString_KP()
                {
                    return (_rm.GetString("CMP_LAPI_KP"));
                }
                public string GetString_Gantry()
                {
                    return (_rm.GetString("CMP_LAPI_GANTRY"));
                }
                public string GetString_Site()
                {
                    return (_rm.GetString("CMP_LAPI_SITE"));
                }
                public string GetString_SiteGroup()
                {
                    return (_rm.GetString("CMP_LAPI_SITEGROUP"));
                }
                public string GetString_DRE()
                {
                    return (_rm.GetString("CMP_LAPI_DRE"));
                }
                public string GetString_State()
                {
                    return (_rm.GetString("CMP_LAPI_STATE"));
                }
                public string GetString_Detail()
                {
                    return (_rm.GetString("CMP_LAPI_DETAIL"));
                }
                public string GetString_Firmware()
                {
                    return (_rm.GetString("CMP_LAPI_FIRMWARE"));
                }
                public string GetString_Config()
                {
                    return (_rm.GetString("CMP_LAPI_CONFIG"));
                }
                public string GetString_OCR()
                {
                    return (_rm.GetString("CMP_LAPI_OCR"));
                }
                public string GetString_LPR()
                {
                    // GetString_LPR reads CMP_LAPI_SENSOR, not an LPR key, so the resource entry
                    // to edit is the SENSOR one.
                    return (_rm.GetString("CMP_LAPI_SENSOR"));
                }
                public string GetString_UG()
                {
                    return (_rm.GetString("CMP_LAPI_UG"));
                }
            }
            #endregion Lapi

            #region DashBoard
            /// <summary>
            /// LocalizableText for CmpDashboard
            /// </summary>
            public class CmpDashBoard
            {
                /// <summary>
                /// Holds the manager for CmpDashBoard; several keys here are abbreviated relative
                /// to their methods, e.g. GetString_TechnicalAvailability reads
                /// CMP_DASHBOARD_TECHAVAIL.
                /// </summary>
                private System.Resources.ResourceManager _rm;

                public CmpDashBoard(System.Resources.ResourceManager rm)
                {
                    _rm = rm;
                }

                public string GetString_SystemState()
                {
                    return (_rm.GetString("CMP_DASHBOARD_SYSTEMSTATE"));
                }
                public string GetString_TechnicalAvailability()
                {
                    return (_rm.GetString("CMP_DASHBOARD_TECHAVAIL"));
                }
                /// <summary>
                /// The key is SYSTLOAD, not SYSTEMLOAD, and must be spelled that way in the
                /// resources.
                /// </summary>
                public string GetString_SystemLoad()
                {
                    return (_rm.GetString("CMP_DASHBOARD_SYSTLOAD"));
                }
                public string GetString_FunctionalAvailability()
                {
                    return (_rm.GetString("CMP_DASHBOARD_FUNCAVAIL"));
                }
                public string GetString_MaskOverview()
                {
                    return (_rm.GetString("CMP_DASHBOARD_MASKOVERVIEW"));
                }
                /// <summary>
                /// EVENTMGR is the short key behind GetString_EventManager.
                /// </summary>
                public string GetString_EventManager()
                {
                    return (_rm.GetString("CMP_DASHBOARD_EVENTMGR"));
                }
                public string GetString_HardDrive()
                {
                    return (_rm.GetString("CMP_DASHBOARD_HARDDRIVE"));
                }
                public string GetString_Network()
                {
                    return (_rm.GetString("CMP_DASHBOARD_NETWORK"));
                }
                /// <summary>
                /// MINIMUM, MAXIMUM and AVERAGE are three separate labels; no figures are computed
                /// here.
                /// </summary>
                public string GetString_Minimum()
                {
                    return (_rm.GetString("CMP_DASHBOARD_MINIMUM"));
                }
                public string GetString_Maximum()
                {
                    return (_rm.GetString("CMP_DASHBOARD_MAXIMUM"));
                }
                public string GetString_Average()
                {
                    return (_rm.GetString("CMP_DASHBOARD_AVERAGE"));
                }
                /// <summary>
                /// EXPAND and COLLAPSE are independent keys; this class does not track which state
                /// applies.
                /// </summary>
                public string GetString_Expand()
                {
                    return (_rm.GetString("CMP_DASHBOARD_EXPAND"));
                }
                public string GetString_Collapse()
                {
                    return (_rm.GetString("CMP_DASHBOARD_COLLAPSE"));
                }
                /// <summary>
                /// SPATIAL and TEMPORAL are a pair of separate labels.
                /// </summary>
                public string GetString_Spatial()
                {
                    return (_rm.GetString("CMP_DASHBOARD_SPATIAL"));
                }
                public string GetString_Temporal()
                {
                    return (_rm.GetString("CMP_DASHBOARD_TEMPORAL"));
                }
                public string GetString_ZoomIn()
                {
                    return (_rm.GetString("CMP_DASHBOARD_ZOOMIN"));
                }
                public string GetString_ZoomOut()
                {
                    return (_rm.GetString("CMP_DASHBOARD_ZOOMOUT"));
                }
                /// <summary>
                /// Next and Previous also exist on CmpSlideshow, where they read CMP_SLIDESHOW_
                /// keys, so each class can word them differently.
                /// </summary>
                public string GetString_Next()
                {
                    return (_rm.GetString("CMP_DASHBOARD_NEXT"));
                }
                public string GetString_Previous()
                {
                    return (_rm.GetString("CMP_DASHBOARD_PREVIOUS"));
                }
                public string GetString_GoTo()
                {
                    return (_rm.GetString("CMP_DASHBOARD_GOTO"));
                }
                public string GetString_PrintScreen()
                {
                    return (_rm.GetString("CMP_DASHBOARD_PRINTSCREEN"));
                }
                public string GetString_ExportCSV()
                {
                    return (_rm.GetString("CMP_DASHBOARD_EXPORTCSV"));
                }
                public string GetString_Apply()
                {
                    return (_rm.GetString("CMP_DASHBOARD_APPLY"));
                }
                public string GetString_Select()
                {
                    return (_rm.GetString("CMP_DASHBOARD_SELECT"));
                }
                public string GetString_Filters()
                {
                    return (_rm.GetString("CMP_DASHBOARD_FILTERS"));
                }
                /// <summary>
                /// FROM and TO are returned as bare labels without any date values.
                /// </summary>
                public string GetString_From()
                {
                    return (_rm.GetString("CMP_DASHBOARD_FROM"));
                }
                public string GetString_To()
                {
                    return (_rm.GetString("CMP_DASHBOARD_TO"));
                }
                public string GetString_VideoInputs()
                {
                    return (_rm.GetString("CMP_DASHBOARD_VIDEOINPUTS"));
                }
                public string GetString_GlobalAID()
                {
                    return (_rm.GetString("CMP_DASHBOARD_GLOBALAID"));
                }
                public string GetString_GlobalREC()
                {
                    return (_rm.GetString("CMP_DASHBOARD_GLOBALREC"));
                }
                public string GetString_Equipments()
                {
                    return (_rm.GetString("CMP_DASHBOARD_EQUIPMENTS"));
                }
                public string GetString_Routes()
                {
                    return (_rm.GetString("CMP_DASHBOARD_ROUTES"));
                }
                /// <summary>
                /// INCTYPES and ALLINCTYPES are separate keys, so the all-types entry is its own
                /// string rather than a prefix added to INCTYPES.
                /// </summary>
                public string GetString_IncTypes()
                {
                    return (_rm.GetString("CMP_DASHBOARD_INCTYPES"));
                }
                public string GetString_AllIncTypes()
                {
                    return (_rm.GetString("CMP_DASHBOARD_ALLINCTYPES"));
                }
                /// <summary>
                /// The method name says Total but the key is CMP_DASHBOARD_NBINCIDENTS; no count is
                /// inserted.
                /// </summary>
                public string GetString_NbTotalincidents()
                {
                    return (_rm.GetString("CMP_DASHBOARD_NBINCIDENTS"));
                }
                /// <summary>
                /// NBFILTEREDINCIDENTS is distinct from NBINCIDENTS above, giving two separate
                /// labels.
                /// </summary>
                public string GetString_NbFilteredIncidents()
                {
                    return (_rm.GetString("CMP_DASHBOARD_NBFILTEREDINCIDENTS"));
                }
                /// <summary>
                /// BYID and BYKP are two separate keys for the two orderings.
                /// </summary>
                public string GetString_ById()
                {
                    return (_rm.GetString("CMP_DASHBOARD_BYID"));
                }
                public string GetString_ByKp()
                {
                    return (_rm.GetString("CMP_DASHBOARD_BYKP"));
                }

                /// <summary>
                /// The CAMERA_ keys keep an underscore (CAMERA_SELECTION, CAMERA_AVAILABLE,
                /// CAMERA_SELECTED), unlike most other dashboard keys.
                /// </summary>
                public string GetString_CameraSelection()
                {
                    return (_rm.GetString("CMP_DASHBOARD_CAMERA_SELECTION"));
                }

                public string GetString_CameraAvailable()
                {
                    return (_rm.GetString("CMP_DASHBOARD_CAMERA_AVAILABLE"));
                }

                public string GetString_CameraSelected()
                {
                    return (_rm.GetString("CMP_DASHBOARD_CAMERA_SELECTED"));
                }
            }
            #endregion DashBoard

            #region Slideshow
            /// <summary>
            /// CmpSlideshow reads CMP_SLIDESHOW_ keys for playback, interval choices, sort options,
            /// zoom and a status legend.
            /// </summary>
            public class CmpSlideshow
            {
                private System.Resources.ResourceManager _rm;

                public CmpSlideshow(System.Resources.ResourceManager rm)
                {
                    _rm = rm;
                }

                /// <summary>
                /// PLAY, PAUSE, NEXT and PREVIOUS are four independent keys.
                /// </summary>
                public string GetString_Play()
                {
                    return (_rm.GetString("CMP_SLIDESHOW_PLAY"));
                }
                public string GetString_Pause()
                {
                    return (_rm.GetString("CMP_SLIDESHOW_PAUSE"));
                }
                public string GetString_Next()
                {
                    return (_rm.GetString("CMP_SLIDESHOW_NEXT"));
                }
                public string GetString_Previous()
                {
                    return (_rm.GetString("CMP_SLIDESHOW_PREVIOUS"));
                }
                /// <summary>
                /// Six interval labels, 30 to 180 seconds in steps of 30, each under its own key
                /// such as CMP_SLIDESHOW_30SEC; only text is returned, so the seconds value itself
                /// is not available from this class.
                /// </summary>
                public string GetString_30Secs()
                {
                    return (_rm.GetString("CMP_SLIDESHOW_30SEC"));
                }
                public string GetString_60Secs()
                {
                    return (_rm.GetString("CMP_SLIDESHOW_60SEC"));
                }
                public string GetString_90Secs()
                {
                    return (_rm.GetString("CMP_SLIDESHOW_90SEC"));
                }
                public string GetString_120Secs()
                {
                    return (_rm.GetString("CMP_SLIDESHOW_120SEC"));
                }
                public string GetString_150Secs()
                {
                    return (_rm.GetString("CMP_SLIDESHOW_150SEC"));
                }
                public string GetString_180Secs()
                {
                    return (_rm.GetString("CMP_SLIDESHOW_180SEC"));
                }
                /// <summary>
                /// Four sort fields (ID, KP, ROUTE, RATE) each have three keys: plain, ASC and
                /// DESC, e.g. GetString_SortRouteDesc reads CMP_SLIDESHOW_SORTROUTEDESC, twelve
                /// sort keys in all.
                /// </summary>
                public string GetString_SortID()
                {
                    return (_rm.GetString("CMP_SLIDESHOW_SORTID"));
                }
                public string GetString_SortIDAsc()
                {
                    return (_rm.GetString("CMP_SLIDESHOW_SORTIDASC"));
                }
                public string GetString_SortIDDesc()
                {
                    return (_rm.GetString("CMP_SLIDESHOW_SORTIDDESC"));
                }
                public string GetString_SortKp()
                {
                    return (_rm.GetString("CMP_SLIDESHOW_SORTKP"));
                }
                public string GetString_SortKpAsc()
                {
                    return (_rm.GetString("CMP_SLIDESHOW_SORTKPASC"));
                }
                public string GetString_SortKpDesc()
                {
                    return (_rm.GetString("CMP_SLIDESHOW_SORTKPDESC"));
                }
                public string GetString_SortRoute()
                {
                    return (_rm.GetString("CMP_SLIDESHOW_SORTROUTE"));
                }
                public string GetString_SortRouteAsc()
                {
                    return (_rm.GetString("CMP_SLIDESHOW_SORTROUTEASC"));
                }
                public string GetString_SortRouteDesc()
                {
                    return (_rm.GetString("CMP_SLIDESHOW_SORTROUTEDESC"));
                }
                public string GetString_SortRate()
                {
                    return (_rm.GetString("CMP_SLIDESHOW_SORTRATE"));
                }
                public string GetString_SortRateAsc()
                {
                    return (_rm.GetString("CMP_SLIDESHOW_SORTRATEASC"));
                }
                public string GetString_SortRateDesc()
                {
                    return (_rm.GetString("CMP_SLIDESHOW_SORTRATEDESC"));
                }
                /// <summary>
                /// ZOOMOUT and ZOOMIN are separate from the dashboard's zoom keys of the same
                /// wording.
                /// </summary>
                public string GetString_ZoomOut()
                {
                    return (_rm.GetString("CMP_SLIDESHOW_ZOOMOUT"));
                }
                public string GetString_ZoomIn()
                {
                    return (_rm.GetString("CMP_SLIDESHOW_ZOOMIN"));
                }
                /// <summary>
                /// Six legend keys follow: OK, ALARM, ERROR, REC, INHIB and INIT, one text per
                /// status.
                /// </summary>
                public string GetString_Legend_Ok()
                {
                    return (_rm.GetString("CMP_SLIDESHOW_LEGEND_OK"));
                }
                public string GetString_Legend_Alarm()
                {
                    return (_rm.GetString("CMP_SLIDESHOW_LEGEND_ALARM"));
                }
                public string GetString_Legend_Error()
                {
                    return (_rm.GetString("CMP_SLIDESHOW_LEGEND_ERROR"));
                }
                public string GetString_Legend_Rec()
                {
                    return (_rm.GetString("CMP_SLIDESHOW_LEGEND_REC"));
                }
                public string GetString_Legend_Inhib()
                {
                    return (_rm.GetString("CMP_SLIDESHOW_LEGEND_INHIB"));
                }
                public string GetString_Legend_Init()
                {
                    return (_rm.GetString("CMP_SLIDESHOW_LEGEND_INIT"));
                }
            }
            #endregion Slideshow

            #region MultiLive
            public partial class CmpMultiLive
            {
                /// <summary>
                /// CmpMultiLive is declared partial, so other declarations of the class can add
                /// members; these accessors all read through this one field.
                /// </summary>
                private System.Resources.ResourceManager _rm;

                public CmpMultiLive(System.Resources.ResourceManager rm)
                {
                    _rm = rm;
                }
                /// <summary>
                /// CONFIG, CLOSESTREAM and INHIBITION are separate labels under the CMP_MULTILIVE_
                /// prefix.
                /// </summary>
                public string GetString_Config()
                {
                    return (_rm.GetString("CMP_MULTILIVE_CONFIG"));
                }
                public string GetString_CloseStream()
                {
                    return (_rm.GetString("CMP_MULTILIVE_CLOSESTREAM"));
                }
                public string GetString_Inhibition()
                {
                    return (_rm.GetString("CMP_MULTILIVE_INHIBITION"));
                }
                /// <summary>
                /// APPLY, OK and CANCEL are this component's own keys and are not shared with
                /// CmpDashBoard.GetString_Apply.
                /// </summary>
                public string GetString_Apply()
                {
                    return (_rm.GetString("CMP_MULTILIVE_APPLY"));
                }
                public string GetString_Ok()
                {
                    return (_rm.GetString("CMP_MULTILIVE_OK"));
                }
                public string GetString_Cancel()
                {
                    return (_rm.GetString("CMP_MULTILIVE_CANCEL"));
                }
                /// <summary>
                /// AVAILABLEORGANIZATION, STREAMORGANIZATION and ORGANIZATIONNAME are three
                /// distinct keys.
                /// </summary>
                public string GetString_AvailableOrganization()
                {
                    return (_rm.GetString("CMP_MULTILIVE_AVAILABLEORGANIZATION"));
                }
                public string GetString_Add()
                {
                    return (_rm.GetString("CMP_MULTILIVE_ADD"));
                }
                public string GetString_Delete()
                {
                    return (_rm.GetString("CMP_MULTILIVE_DELETE"));
                }
                public string GetString_StreamOrganization()
                {
                    return (_rm.GetString("CMP_MULTILIVE_STREAMORGANIZATION"));
                }
                public string GetString_OrganizationName()
                {
                    return (_rm.GetString("CMP_MULTILIVE_ORGANIZATIONNAME"));
                }
                /// <summary>
                /// MATRIXSIZE and RESETMATRIX are independent labels; no size value is included.
                /// </summary>
                public string GetString_MatrixSize()
                {
                    return (_rm.GetString("CMP_MULTILIVE_MATRIXSIZE"));
                }
                public string GetString_ResetMatrix()
                {
                    return (_rm.GetString("CMP_MULTILIVE_RESETMATRIX"));
                }
                public string GetString_IncidentList()
                {
                    return (_rm.GetString("CMP_MULTILIVE_INCIDENTLIST"));
                }
                /// <summary>
                /// PREVCAMERA is abbreviated in the key while the method says PreviousCamera;
                /// CURRENTCAMERA and NEXTCAMERA follow.
                /// </summary>
                public string GetString_PreviousCamera()
                {
                    return (_rm.GetString("CMP_MULTILIVE_PREVCAMERA"));
                }
                public string GetString_CurrentCamera()
                {
                    return (_rm.GetString("CMP_MULTILIVE_CURRENTCAMERA"));
                }
                public string GetString_NextCamera()
                {
                    return (_rm.GetString("CMP_MULTILIVE_NEXTCAMERA"));
                }
                /// <summary>
                /// RELEASE and RESET are separate keys that differ only in wording.
                /// </summary>
                public string GetString_Release()
                {
                    return (_rm.GetString("CMP_MULTILIVE_RELEASE"));
                }
                public string GetString_Reset()
                {
                    return (_rm.GetString("CMP_MULTILIVE_RESET"));
                }
                public string GetString_Stream()
                {
                    return (_rm.GetString("CMP_MULTILIVE_STREAM"));
                }
                /// <summary>
                /// INCIDENT and INCIDENTS give singular and plural as separate keys; no count is
                /// passed in, so choosing between them is left to whoever calls.
                /// </summary>
                public string GetString_Incident()
                {
                    return (_rm.GetString("CMP_MULTILIVE_INCIDENT"));
                }
                public string GetString_Incidents()
                {
                    return (_rm.GetString("CMP_MULTILIVE_INCIDENTS"));
                }

                /// <summary>
                /// DAY_AGO, DAYS_AGO, MONTH_AGO and MONTHS_AGO are four keys with no count
                /// parameter; any number shown next to them is not inserted here.
                /// </summary>
                public string GetString_DayAgo()
                {
                    return (_rm.GetString("CMP_MULTILIVE_DAY_AGO"));
                }
                public string GetString_DaysAgo()
                {
                    return (_rm.GetString("CMP_MULTILIVE_DAYS_AGO"));
                }
                public string GetString_MonthAgo()
                {
                    return (_rm.GetString("CMP_MULTILIVE_MONTH_AGO"));
                }
                public string GetString_MonthsAgo()
                {
                    return (_rm.GetString("CMP_MULTILIVE_MONTHS_AGO"));
                }
                /// <summary>
                /// The key is CMP_MULTILIVE_DISPLAY_INC_ACK, with INC before ACK, the reverse of
                /// the method name GetString_DisplayAckInc.
                /// </summary>
                public string GetString_DisplayAckInc()
                {
                    return (_rm.GetString("CMP_MULTILIVE_DISPLAY_INC_ACK"));
                }

                /// <summary>
                /// ACKFA is used as it stands in the key CMP_MULTILIVE_DISPLAY_INC_ACKFA, separate
                /// from the plain ACK key above.
                /// </summary>
                public string GetString_DisplayAckFAInc()
                {
                    return (_rm.GetString("CMP_MULTILIVE_DISPLAY_INC_ACKFA"));
                }
            }
            #endregion MultiLive
            #endregion Composants
        }
    }
}
