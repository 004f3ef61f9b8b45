/*
 * Looks up localized interface text for dialogs, context menus and tree nodes under
 * Languages.Dialogs, with one nested class per screen or menu family. Each class with a
 * constructor here keeps the ResourceManager handed to it, and every getter makes a single
 * GetString call with a fixed key and returns the result unchanged. ResourceManager resolves the
 * key against the current thread's UI culture at the moment of the call, not at construction, so a
 * culture switch takes effect on the next call. Nothing is cached, formatted or defaulted, so a
 * key absent from the resources comes back as null. The key literal, not the method name, decides
 * the text: several keys differ from their getter's name, and some are shared between classes.
 */
using System.Resources;

using Ralvero.Core.Controls.Languages.Type;
using Ralvero.Core.Controls.Languages.Winform;

namespace Ralvero.Core.Controls.Languages
{
    public partial class Languages
    {
        public partial class Dialogs
        {
            public partial class DlgMediaPanel
            {
                /// <summary>
                /// Reads the _rm field of DlgMediaPanel like every getter of this class. If _rm is
                /// null when called, this throws NullReferenceException instead of returning text.
                /// A key missing from the resources gives null, which callers receive as is.
                /// </summary>
                public string GetString_DLG_MEDIAPANEL_MENU_InhibitDAICamera()
                {
                    return _rm.GetString("DLG_MEDIAPANEL_MENU_InhibitDAICamera");
                }

                /// <summary>
                /// Uses a separate key from the inhibit text above, so the two menu labels can be
                /// translated independently even though they toggle the same camera feature.
                /// </summary>
                public string GetString_DLG_MEDIAPANEL_MENU_ActivateDAICamera()
                {
                    return _rm.GetString("DLG_MEDIAPANEL_MENU_ActivateDAICamera");
                }

                /// <summary>
                /// Reboot and video-loss counters have distinct keys (this one and the next), so
                /// each reset entry gets its own label.
                /// </summary>
                public string GetString_DLG_MEDIAPANEL_MENU_ResetCounterRebootCamera()
                {
                    return _rm.GetString("DLG_MEDIAPANEL_MENU_ResetCounterRebootCamera");
                }

                public string GetString_DLG_MEDIAPANEL_MENU_ResetCounterVideoLossCamera()
                {
                    return _rm.GetString("DLG_MEDIAPANEL_MENU_ResetCounterVideoLossCamera");
                }

                /// <summary>
                /// Key uses mixed case after the MENU_ prefix. ResourceManager matches names
                /// case-sensitively unless IgnoreCase is set, so the resource entry must carry
                /// exactly this casing.
                /// </summary>
                public string GetString_DLG_MEDIAPANEL_MENU_ConfigurationCamera()
                {
                    return _rm.GetString("DLG_MEDIAPANEL_MENU_ConfigurationCamera");
                }

                /// <summary>
                /// ReloadTuning and SendTuning are looked up separately; the returned strings are
                /// not combined or cached here.
                /// </summary>
                public string GetString_DLG_MEDIAPANEL_MENU_ReloadTuning()
                {
                    return _rm.GetString("DLG_MEDIAPANEL_MENU_ReloadTuning");
                }

                public string GetString_DLG_MEDIAPANEL_MENU_SendTuning()
                {
                    return _rm.GetString("DLG_MEDIAPANEL_MENU_SendTuning");
                }

                /// <summary>
                /// ExpandLines and the following CollapsLines form a pair of menu labels with
                /// independent keys.
                /// </summary>
                public string GetString_DLG_MEDIAPANEL_MENU_ExpandLines()
                {
                    return _rm.GetString("DLG_MEDIAPANEL_MENU_ExpandLines");
                }

                /// <summary>
                /// The key is spelled CollapsLines exactly as written; an entry spelled any other
                /// way would not match and this returns null.
                /// </summary>
                public string GetString_DLG_MEDIAPANEL_MENU_CollapsLines()
                {
                    return _rm.GetString("DLG_MEDIAPANEL_MENU_CollapsLines");
                }

                /// <summary>
                /// Unlike the menu keys above, this key has no MENU_ segment and is all upper case.
                /// </summary>
                public string GetString_DLG_MEDIAPANEL_IMAGE()
                {
                    return _rm.GetString("DLG_MEDIAPANEL_IMAGE");
                }

                /// <summary>
                /// Shares the DLG_MEDIAPANEL_ prefix but no MENU_ segment, like the image text
                /// above.
                /// </summary>
                public string GetString_DLG_MEDIAPANEL_ABORT_TUNING()
                {
                    return _rm.GetString("DLG_MEDIAPANEL_ABORT_TUNING");
                }

                /// <summary>
                /// Returned as stored; this getter inserts no values into the text.
                /// </summary>
                public string GetString_DLG_MEDIAPANEL_TUNING_MODIFIED()
                {
                    return _rm.GetString("DLG_MEDIAPANEL_TUNING_MODIFIED");
                }
                /// <summary>
                /// All-upper-case MENU key, unlike the mixed-case menu keys earlier in this class;
                /// it must match the resource name exactly.
                /// </summary>
                public string GetString_DLG_MEDIAPANEL_MENU_APPLY_TOALL()
                {
                    return _rm.GetString("DLG_MEDIAPANEL_MENU_APPLY_TOALL");
                }
            }
            /// <summary>
            /// Holds the text for the media configuration dialog: section names, file and undo
            /// commands, parameter groups and lane, mask and moving-line menu entries. Every getter
            /// delegates to the ResourceManager given at construction.
            /// </summary>
            public class CfgMediaconfig
            {               
                /// <summary>
                /// Set once by the constructor and never reassigned inside this class. Each getter
                /// dereferences it.
                /// </summary>
                private ResourceManager _rm;
                /// <summary>
                /// Stores the reference without a null check, so a null argument only fails at the
                /// first getter call. The same ResourceManager object can be shared by several of
                /// these classes because only the reference is kept.
                /// </summary>
                public CfgMediaconfig(ResourceManager rm)
                {
                    _rm = rm;
                }                

                /// <summary>
                /// Lanes, mask, geometry and moving lines each have their own key; the four lookups
                /// below are independent.
                /// </summary>
                public string GetString_DLG_CFGMEDIACONFIG_LANES()
                {
                    return _rm.GetString("DLG_CFGMEDIACONFIG_LANES");
                }

                public string GetString_DLG_CFGMEDIACONFIG_MASK()
                {
                    return _rm.GetString("DLG_CFGMEDIACONFIG_MASK");
                }

                public string GetString_DLG_CFGMEDIACONFIG_GEOMETRY()
                {
                    return _rm.GetString("DLG_CFGMEDIACONFIG_GEOMETRY");
                }

                /// <summary>
                /// Key uses MOVING_LINES with an underscore, while the later menu key for deleting
                /// them uses MOVINGLINES without one.
                /// </summary>
                public string GetString_DLG_CFGMEDIACONFIG_MOVING_LINES()
                {
                    return _rm.GetString("DLG_CFGMEDIACONFIG_MOVING_LINES");
                }

                /// <summary>
                /// Reads ID_MENU_COMMAND_NEW, not a DLG_CFGMEDIACONFIG_ key, so it returns the same
                /// text as MenuItems.GetString_MENUITEM_NEW; editing that entry changes both.
                /// </summary>
                public string GetString_DLG_CFGMEDIACONFIG_NEW()
                {
                    return _rm.GetString("ID_MENU_COMMAND_NEW");
                }

                /// <summary>
                /// Load and save of a configuration use DLG_CFGMEDIACONFIG_ keys, while the file
                /// variants below differ in key form.
                /// </summary>
                public string GetString_DLG_CFGMEDIACONFIG_LOAD_CONFIG()
                {
                    return _rm.GetString("DLG_CFGMEDIACONFIG_LOAD_CONFIG");
                }

                /// <summary>
                /// The method name has LOADFROM_FILE with an underscore but the key is
                /// DLG_CFGMEDIACONFIG_LOADFROMFILE without one; the resource entry must match the
                /// key.
                /// </summary>
                public string GetString_DLG_CFGMEDIACONFIG_LOADFROM_FILE()
                {
                    return _rm.GetString("DLG_CFGMEDIACONFIG_LOADFROMFILE");
                }

                /// <summary>
                /// Paired with SAVETO_FILE below, which uses a key from another family.
                /// </summary>
                public string GetString_DLG_CFGMEDIACONFIG_SAVE_CONFIG()
                {
                    return _rm.GetString("DLG_CFGMEDIACONFIG_SAVE_CONFIG");
                }

                /// <summary>
                /// Reads ID_MENU_COMMAND_SAVETOFILE, the same key as
                /// MenuItems.GetString_MENUITEM_SAVETOFILE, so both menus show one shared string.
                /// </summary>
                public string GetString_DLG_CFGMEDIACONFIG_SAVETO_FILE()
                {
                    return _rm.GetString("ID_MENU_COMMAND_SAVETOFILE");
                }

                /// <summary>
                /// Undo and redo labels come from two dialog-specific keys; neither depends on the
                /// other.
                /// </summary>
                public string GetString_DLG_CFGMEDIACONFIG_UNDO()
                {
                    return _rm.GetString("DLG_CFGMEDIACONFIG_UNDO");
                }

                public string GetString_DLG_CFGMEDIACONFIG_REDO()
                {
                    return _rm.GetString("DLG_CFGMEDIACONFIG_REDO");
                }

                /// <summary>
                /// Single lookup; the text is not adjusted for state such as whether a frame is
                /// available.
                /// </summary>
                public string GetString_DLG_CFGMEDIACONFIG_GRAB_FRAME()
                {
                    return _rm.GetString("DLG_CFGMEDIACONFIG_GRAB_FRAME");
                }

                /// <summary>
                /// INCIDENTS here and INCIDENT_PARAMETERS and INCIDENT_TYPES below are three
                /// separate keys.
                /// </summary>
                public string GetString_DLG_CFGMEDIACONFIG_INCIDENTS()
                {
                    return _rm.GetString("DLG_CFGMEDIACONFIG_INCIDENTS");
                }

                /// <summary>
                /// Generic PARAMETERS label; the camera, lane, AID, incident, measurement and
                /// geometry variants that follow each have their own key rather than being built
                /// from this one.
                /// </summary>
                public string GetString_DLG_CFGMEDIACONFIG_PARAMETERS()
                {
                    return _rm.GetString("DLG_CFGMEDIACONFIG_PARAMETERS");
                }

                public string GetString_DLG_CFGMEDIACONFIG_CAMERA_PARAMETERS()
                {
                    return _rm.GetString("DLG_CFGMEDIACONFIG_CAMERA_PARAMETERS");
                }

                public string GetString_DLG_CFGMEDIACONFIG_LANES_PARAMETERS()
                {
                    return _rm.GetString("DLG_CFGMEDIACONFIG_LANES_PARAMETERS");
                }

                /// <summary>
                /// Key keeps the AID segment exactly as written in the resource name.
                /// </summary>
                public string GetString_DLG_CFGMEDIACONFIG_AID_PARAMETERS()
                {
                    return _rm.GetString("DLG_CFGMEDIACONFIG_AID_PARAMETERS");
                }

                public string GetString_DLG_CFGMEDIACONFIG_INCIDENT_PARAMETERS()
                {
                    return _rm.GetString("DLG_CFGMEDIACONFIG_INCIDENT_PARAMETERS");
                }

                public string GetString_DLG_CFGMEDIACONFIG_INCIDENT_TYPES()
                {
                    return _rm.GetString("DLG_CFGMEDIACONFIG_INCIDENT_TYPES");
                }

                /// <summary>
                /// MEASURE_TYPES and the following MEASUREMENTS_PARAMETERS use different word forms
                /// in their keys.
                /// </summary>
                public string GetString_DLG_CFGMEDIACONFIG_MEASURE_TYPES()
                {
                    return _rm.GetString("DLG_CFGMEDIACONFIG_MEASURE_TYPES");
                }

                public string GetString_DLG_CFGMEDIACONFIG_MEASUREMENTS_PARAMETERS()
                {
                    return _rm.GetString("DLG_CFGMEDIACONFIG_MEASUREMENTS_PARAMETERS");
                }

                public string GetString_DLG_CFGMEDIACONFIG_GEOMETRY_PARAMETERS()
                {
                    return _rm.GetString("DLG_CFGMEDIACONFIG_GEOMETRY_PARAMETERS");
                }

                /// <summary>
                /// Returns the stored identification text with no formatting.
                /// </summary>
                public string GetString_DLG_CFGMEDIACONFIG_IDENTIFICATION()
                {
                    return _rm.GetString("DLG_CFGMEDIACONFIG_IDENTIFICATION");
                }

                /// <summary>
                /// Lane types, direction and adjacencies are separate keys, so each label can be
                /// translated on its own.
                /// </summary>
                public string GetString_DLG_CFGMEDIACONFIG_LANE_TYPES()
                {
                    return _rm.GetString("DLG_CFGMEDIACONFIG_LANE_TYPES");
                }

                public string GetString_DLG_CFGMEDIACONFIG_LANES_DIRECTION()
                {
                    return _rm.GetString("DLG_CFGMEDIACONFIG_LANES_DIRECTION");
                }

                public string GetString_DLG_CFGMEDIACONFIG_LANE_ADJACENCIES()
                {
                    return _rm.GetString("DLG_CFGMEDIACONFIG_LANE_ADJACENCIES");
                }

                /// <summary>
                /// Separate from LANES_DIRECTION above; this is its own resource entry.
                /// </summary>
                public string GetString_DLG_CFGMEDIACONFIG_INVERT_LANE_DIRECTION()
                {
                    return _rm.GetString("DLG_CFGMEDIACONFIG_INVERT_LANE_DIRECTION");
                }

                /// <summary>
                /// Key is AUTO_ADJACENCIES, distinct from LANE_ADJACENCIES above.
                /// </summary>
                public string GetString_DLG_CFGMEDIACONFIG_AUTO_ADJACENCIES()
                {
                    return _rm.GetString("DLG_CFGMEDIACONFIG_AUTO_ADJACENCIES");
                }

                /// <summary>
                /// First of the MENUITEM_ keys for lane editing; each menu entry below maps to one
                /// key with the same suffix as its method name.
                /// </summary>
                public string GetString_DLG_CFGMEDIACONFIG_MENUITEM_NEWLANE()
                {
                    return _rm.GetString("DLG_CFGMEDIACONFIG_MENUITEM_NEWLANE");
                }

                public string GetString_DLG_CFGMEDIACONFIG_MENUITEM_MODIFY_CURRENTLANE()
                {
                    return _rm.GetString("DLG_CFGMEDIACONFIG_MENUITEM_MODIFY_CURRENTLANE");
                }

                public string GetString_DLG_CFGMEDIACONFIG_MENUITEM_VALIDATE_LANE()
                {
                    return _rm.GetString("DLG_CFGMEDIACONFIG_MENUITEM_VALIDATE_LANE");
                }

                /// <summary>
                /// Delete-selected and delete-all lanes use separate keys (this and
                /// DELETE_ALL_LANES below).
                /// </summary>
                public string GetString_DLG_CFGMEDIACONFIG_MENUITEM_DELETE_SELECTEDLANES()
                {
                    return _rm.GetString("DLG_CFGMEDIACONFIG_MENUITEM_DELETE_SELECTEDLANES");
                }

                public string GetString_DLG_CFGMEDIACONFIG_MENUITEM_MOVE_SELECTEDLANES()
                {
                    return _rm.GetString("DLG_CFGMEDIACONFIG_MENUITEM_MOVE_SELECTEDLANES");
                }

                /// <summary>
                /// Mask entries, move here and delete and region assignment further down, each read
                /// their own key.
                /// </summary>
                public string GetString_DLG_CFGMEDIACONFIG_MENUITEM_MOVE_MASK()
                {
                    return _rm.GetString("DLG_CFGMEDIACONFIG_MENUITEM_MOVE_MASK");
                }

                public string GetString_DLG_CFGMEDIACONFIG_MENUITEM_DELETE_ALL_LANES()
                {
                    return _rm.GetString("DLG_CFGMEDIACONFIG_MENUITEM_DELETE_ALL_LANES");
                }

                /// <summary>
                /// Separator and segment additions use two distinct keys.
                /// </summary>
                public string GetString_DLG_CFGMEDIACONFIG_MENUITEM_ADD_LANE_SEPARATOR()
                {
                    return _rm.GetString("DLG_CFGMEDIACONFIG_MENUITEM_ADD_LANE_SEPARATOR");
                }

                public string GetString_DLG_CFGMEDIACONFIG_MENUITEM_ADD_LANE_SEGMENT()
                {
                    return _rm.GetString("DLG_CFGMEDIACONFIG_MENUITEM_ADD_LANE_SEGMENT");
                }

                public string GetString_DLG_CFGMEDIACONFIG_MENUITEM_SELECT_ALL_LANES()
                {
                    return _rm.GetString("DLG_CFGMEDIACONFIG_MENUITEM_SELECT_ALL_LANES");
                }
                /// <summary>
                /// Key uses MOVINGLINES without an underscore, matching the method name rather than
                /// the MOVING_LINES section key.
                /// </summary>
                public string GetString_DLG_CFGMEDIACONFIG_MENUITEM_DELETE_ALL_MOVINGLINES()
                {
                    return _rm.GetString("DLG_CFGMEDIACONFIG_MENUITEM_DELETE_ALL_MOVINGLINES");
                }
                public string GetString_DLG_CFGMEDIACONFIG_MENUITEM_DELETE_MOVINGLINE()
                {
                    return _rm.GetString("DLG_CFGMEDIACONFIG_MENUITEM_DELETE_MOVINGLINE");
                }
                /// <summary>
                /// Single lookup for the new-geometry menu label.
                /// </summary>
                public string GetString_DLG_CFGMEDIACONFIG_MENUITEM_NEW_GEOMETRY()
                {
                    return _rm.GetString("DLG_CFGMEDIACONFIG_MENUITEM_NEW_GEOMETRY");
                }
                public string GetString_DLG_CFGMEDIACONFIG_MENUITEM_SHRINK_ALL_LANES()
                {
                    return _rm.GetString("DLG_CFGMEDIACONFIG_MENUITEM_SHRINK_ALL_LANES");
                }
                /// <summary>
                /// Delete-mask label is independent of the two region-assignment labels that
                /// follow.
                /// </summary>
                public string GetString_DLG_CFGMEDIACONFIG_MENUITEM_DELETE_MASK()
                {
                    return _rm.GetString("DLG_CFGMEDIACONFIG_MENUITEM_DELETE_MASK");
                }
                /// <summary>
                /// Key spells SETASCAMERAMOVINGREGION as one run; it must match the resource name
                /// exactly.
                /// </summary>
                public string GetString_DLG_CFGMEDIACONFIG_MENUITEM_SETASCAMERAMOVINGREGION_MASK()
                {
                    return _rm.GetString("DLG_CFGMEDIACONFIG_MENUITEM_SETASCAMERAMOVINGREGION_MASK");
                }
                /// <summary>
                /// Key spells SETASSOILINGREGION as one run, mirroring the camera-moving-region key
                /// above.
                /// </summary>
                public string GetString_DLG_CFGMEDIACONFIG_MENUITEM_SETASSOILINGREGION_MASK()
                {
                    return _rm.GetString("DLG_CFGMEDIACONFIG_MENUITEM_SETASSOILINGREGION_MASK");
                }
                /// <summary>
                /// Last getter of this class; the returned text is not formatted, so any details a
                /// caller wants shown are its own to add.
                /// </summary>
                public string GetString_DLG_CFGMEDIACONFIG_ABORT_CHANGES()
                {
                    return _rm.GetString("DLG_CFGMEDIACONFIG_ABORT_CHANGES");
                }
            }
            /// <summary>
            /// Holds the text for the measurements dialog: title, group boxes, threshold buttons
            /// and list labels, all read from the ResourceManager passed in.
            /// </summary>
            public class CfgMeasurements
            {
                /// <summary>
                /// Assigned only in the constructor; every getter below dereferences it.
                /// </summary>
                private ResourceManager _rm;
                /// <summary>
                /// Keeps the reference without validation, so a null argument surfaces as an
                /// exception on the first getter call, not here.
                /// </summary>
                public CfgMeasurements(ResourceManager rm)
                {
                    _rm = rm;
                }
             
                public string GetString_DLG_CFGMEASUREMENTS_TITLE()
                {
                    return _rm.GetString("DLG_CFGMEASUREMENTS_TITLE");
                }

                /// <summary>
                /// Key contains LOSTHRESHOLDS as one run, and the add and delete button keys below
                /// use the same form.
                /// </summary>
                public string GetString_DLG_CFGMEASUREMENTS_GROUPBOX_LOSTHRESHOLDS()
                {
                    return _rm.GetString("DLG_CFGMEASUREMENTS_GROUPBOX_LOSTHRESHOLDS");
                }

                public string GetString_DLG_CFGMEASUREMENTS_GROUPBOX_MEASUREMENTS()
                {
                    return _rm.GetString("DLG_CFGMEASUREMENTS_GROUPBOX_MEASUREMENTS");
                }

                /// <summary>
                /// Add and delete threshold buttons read separate keys, so their labels are
                /// independent.
                /// </summary>
                public string GetString_DLG_CFGMEASUREMENTS_BUTTON_ADDLOSTHRESHOLD()
                {
                    return _rm.GetString("DLG_CFGMEASUREMENTS_BUTTON_ADDLOSTHRESHOLD");
                }

                public string GetString_DLG_CFGMEASUREMENTS_BUTTON_DELLOSTHRESHOLD()
                {
                    return _rm.GetString("DLG_CFGMEASUREMENTS_BUTTON_DELLOSTHRESHOLD");
                }

                /// <summary>
                /// Selected and available list labels are two keys; the code does not link them.
                /// </summary>
                public string GetString_DLG_CFGMEASUREMENTS_LABEL_SELECTED()
                {
                    return _rm.GetString("DLG_CFGMEASUREMENTS_LABEL_SELECTED");
                }

                public string GetString_DLG_CFGMEASUREMENTS_LABEL_AVAILABLE()
                {
                    return _rm.GetString("DLG_CFGMEASUREMENTS_LABEL_AVAILABLE");
                }

                /// <summary>
                /// Returns the group id label as stored.
                /// </summary>
                public string GetString_DLG_CFGMEASUREMENTS_LABEL_GROUPID()
                {
                    return _rm.GetString("DLG_CFGMEASUREMENTS_LABEL_GROUPID");
                }
            }
            /// <summary>
            /// Holds the text for the routes dialog: title, add, delete, apply and reload buttons,
            /// group box titles and field labels.
            /// </summary>
            public class CfgRoutes
            {
                /// <summary>
                /// Set once in the constructor and read by each getter.
                /// </summary>
                private ResourceManager _rm;
                /// <summary>
                /// Stores the given ResourceManager; no lookup happens until a getter is called.
                /// </summary>
                public CfgRoutes(ResourceManager rm)
                {
                    _rm = rm;
                }

                public string GetString_DLG_ROUTES_TITLE()
                {
                    return _rm.GetString("DLG_ROUTES_TITLE");
                }

                /// <summary>
                /// Add and delete route buttons use separate keys.
                /// </summary>
                public string GetString_DLG_ROUTES_BUTTON_ADDROUTE()
                {
                    return _rm.GetString("DLG_ROUTES_BUTTON_ADDROUTE");
                }

                public string GetString_DLG_ROUTES_BUTTON_APPLY()
                {
                    return _rm.GetString("DLG_ROUTES_BUTTON_APPLY");
                }

                public string GetString_DLG_ROUTES_BUTTON_DELROUTE()
                {
                    return _rm.GetString("DLG_ROUTES_BUTTON_DELROUTE");
                }

                public string GetString_DLG_ROUTES_BUTTON_RELOAD()
                {
                    return _rm.GetString("DLG_ROUTES_BUTTON_RELOAD");
                }

                /// <summary>
                /// Key uses the GOUPBOX segment as written; a resource entry spelled GROUPBOX would
                /// not match and this returns null.
                /// </summary>
                public string GetString_DLG_ROUTES_GOUPBOX_ADDDELROUTES()
                {
                    return _rm.GetString("DLG_ROUTES_GOUPBOX_ADDDELROUTES");
                }

                /// <summary>
                /// Same GOUPBOX key spelling as above; the group box title is a different entry
                /// from the dialog title key.
                /// </summary>
                public string GetString_DLG_ROUTES_GOUPBOX_TITLE()
                {
                    return _rm.GetString("DLG_ROUTES_GOUPBOX_TITLE");
                }

                /// <summary>
                /// Id and name labels come from two separate keys.
                /// </summary>
                public string GetString_DLG_ROUTES_LABEL_ID()
                {
                    return _rm.GetString("DLG_ROUTES_LABEL_ID");
                }

                public string GetString_DLG_ROUTES_LABEL_NAME()
                {
                    return _rm.GetString("DLG_ROUTES_LABEL_NAME");
                }
            }
            /// <summary>
            /// Text for the troncons dialog; only a title and a selected-items label are looked up
            /// here.
            /// </summary>
            public class CfgTroncons
            {
                /// <summary>
                /// Assigned in the constructor; both getters depend on it.
                /// </summary>
                private ResourceManager _rm;
                /// <summary>
                /// Keeps the reference as given; a null argument fails on the first getter call.
                /// </summary>
                public CfgTroncons(ResourceManager rm)
                {
                    _rm = rm;
                }

                public string GetString_DLG_TRONCONS_TITLE()
                {
                    return _rm.GetString("DLG_TRONCONS_TITLE");
                }                

                /// <summary>
                /// Reads the DLG_TRONCONS_ family key, separate from the similar label in
                /// CfgMeasurements.
                /// </summary>
                public string GetString_DLG_TRONCONS_LABEL_SELECTED()
                {
                    return _rm.GetString("DLG_TRONCONS_LABEL_SELECTED");
                }                
            }
            /// <summary>
            /// Text for tree node labels of cameras and lanes and their states. Its keys use mixed
            /// case after DLG_TREENODE_, unlike the upper-case method names.
            /// </summary>
            public class Nodes
            {
                /// <summary>
                /// Set in the constructor and used by every node getter.
                /// </summary>
                private ResourceManager _rm;
                /// <summary>
                /// Stores the reference without checks.
                /// </summary>
                public Nodes(ResourceManager rm)
                {
                    _rm = rm;
                }

                /// <summary>
                /// Method name is upper case but the key is DLG_TREENODE_Camera; lookups are
                /// case-sensitive by default, so the resource entry needs this exact casing.
                /// </summary>
                public string GetString_DLG_TREENODE_CAMERA()
                {
                    return _rm.GetString("DLG_TREENODE_Camera");
                }

                /// <summary>
                /// Activated, deactivated and inhibited camera states each use their own key.
                /// </summary>
                public string GetString_DLG_TREENODE_CAMERA_ACTIVATED()
                {
                    return _rm.GetString("DLG_TREENODE_CameraActivated");
                }

                /// <summary>
                /// The key is CameraDeActivated with a capital A inside, and it must match the
                /// resource name exactly.
                /// </summary>
                public string GetString_DLG_TREENODE_CAMERA_DEACTIVATED()
                {
                    return _rm.GetString("DLG_TREENODE_CameraDeActivated");
                }

                public string GetString_DLG_TREENODE_CAMERA_INHIBITED()
                {
                    return _rm.GetString("DLG_TREENODE_CameraInhibited");
                }

                /// <summary>
                /// Key is DLG_TREENODE_LaneId in mixed case, while the method name uses LANEID.
                /// </summary>
                public string GetString_DLG_TREENODE_LANEID()
                {
                    return _rm.GetString("DLG_TREENODE_LaneId");
                }

                public string GetString_DLG_TREENODE_LANE_INHIBITED()
                {
                    return _rm.GetString("DLG_TREENODE_LaneInhibited");
                }

                /// <summary>
                /// Returned unformatted; combining it with a lane id is left to the caller.
                /// </summary>
                public string GetString_DLG_TREENODE_LANE_REVERSED()
                {
                    return _rm.GetString("DLG_TREENODE_LaneReversed");
                }
            }
            /// <summary>
            /// Text for shared context-menu commands and their confirmation prompts. Command labels
            /// use ID_MENU_COMMAND_ keys and prompts use DLG_MSG_DOYOUWANT_ keys, even though all
            /// getters here share the GetString_MENUITEM_ prefix.
            /// </summary>
            public class MenuItems
            {
                /// <summary>
                /// Assigned once by the constructor and read by every getter.
                /// </summary>
                private ResourceManager _rm;
                /// <summary>
                /// Keeps the reference only; lookups happen later, on each getter call.
                /// </summary>
                public MenuItems(ResourceManager rm)
                {
                    _rm = rm;
                }

                /// <summary>
                /// Same key as CfgMediaconfig.GetString_DLG_CFGMEDIACONFIG_NEW, so both return
                /// identical text.
                /// </summary>
                public string GetString_MENUITEM_NEW()
                {
                    return _rm.GetString("ID_MENU_COMMAND_NEW");
                }

                public string GetString_MENUITEM_MODIFY()
                {
                    return _rm.GetString("ID_MENU_COMMAND_MODIFY");
                }

                /// <summary>
                /// Named CONFIGURE_MASK but reads ID_MENU_COMMAND_CONFIG; the key decides the text.
                /// </summary>
                public string GetString_MENUITEM_CONFIGURE_MASK()
                {
                    return _rm.GetString("ID_MENU_COMMAND_CONFIG");
                }

                /// <summary>
                /// Go-to-camera by id and by name read two separate keys.
                /// </summary>
                public string GetString_MENUITEM_GOTO_CAMERABYID()
                {
                    return _rm.GetString("ID_MENU_COMMAND_GOTOCAMERABYID");
                }

                public string GetString_MENUITEM_GOTO_CAMERABYNAME()
                {
                    return _rm.GetString("ID_MENU_COMMAND_GOTOCAMERABYNAME");
                }

                public string GetString_MENUITEM_DELETE()
                {
                    return _rm.GetString("ID_MENU_COMMAND_DELETE");
                }

                public string GetString_MENUITEM_CHOOSE_VALUE()
                {
                    return _rm.GetString("ID_MENU_COMMAND_CHOOSE_VALUE");
                }

                public string GetString_MENUITEM_PERMANENTRECORDING()
                {
                    return _rm.GetString("ID_MENU_COMMAND_PERMANENTRECORDING");
                }

                /// <summary>
                /// Key keeps the ACKNOLEDGE spelling used by the method name, and the resource
                /// entry must match it.
                /// </summary>
                public string GetString_MENUITEM_ACKNOLEDGE_GLOBAL()
                {
                    return _rm.GetString("ID_MENU_COMMAND_ACKNOLEDGE_GLOBAL");
                }

                public string GetString_MENUITEM_VIEW_VIDEOLIVE()
                {
                    return _rm.GetString("ID_MENU_COMMAND_VIEW_VIDEOLIVE");
                }

                public string GetString_MENUITEM_VIEW_SEQUENCE_RECORDING()
                {
                    return _rm.GetString("ID_MENU_COMMAND_VIEW_SEQUENCE_RECORDING");
                }

                /// <summary>
                /// Plain acknowledge and acknowledge-selected-sequences are two distinct keys.
                /// </summary>
                public string GetString_MENUITEM_ACKNOLEDGE()
                {
                    return _rm.GetString("ID_MENU_COMMAND_ACKNOLEDGE");
                }

                public string GetString_MENUITEM_ACKNOLEDGE_SELECTED_SEQUENCES()
                {
                    return _rm.GetString("ID_MENU_COMMAND_ACKNOLEDGE_SELECTED_SEQUENCES");
                }

                public string GetString_MENUITEM_DELETE_SELECTED_SEQUENCES()
                {
                    return _rm.GetString("ID_MENU_COMMAND_DELETE_SELECTED_SEQUENCES");
                }

                /// <summary>
                /// Prompt key, not a command key. Plural (N) and singular (THE) prompts are
                /// separate entries, and this getter inserts no count into the text.
                /// </summary>
                public string GetString_MENUITEM_DOYOUWANT_DELETE_N_SELECTED_SEQUENCES()
                {
                    return _rm.GetString("DLG_MSG_DOYOUWANT_DELETE_N_SELECTED_SEQUENCES");
                }

                /// <summary>
                /// Singular counterpart of the prompt above, with its own DLG_MSG_ key.
                /// </summary>
                public string GetString_MENUITEM_DOYOUWANT_DELETE_THE_SELECTED_SEQUENCE()
                {
                    return _rm.GetString("DLG_MSG_DOYOUWANT_DELETE_THE_SELECTED_SEQUENCE");
                }

                /// <summary>
                /// Vehicle deletion has its own command key and two prompt keys below, mirroring
                /// the sequence deletion entries.
                /// </summary>
                public string GetString_MENUITEM_DELETE_SELECTED_VEHICLES()
                {
                    return _rm.GetString("ID_MENU_COMMAND_DELETE_SELECTED_VEHICLES");
                }

                public string GetString_MENUITEM_DOYOUWANT_DELETE_N_SELECTED_VEHICLES()
                {
                    return _rm.GetString("DLG_MSG_DOYOUWANT_DELETE_N_SELECTED_VEHICLES");
                }

                public string GetString_MENUITEM_DOYOUWANT_DELETE_THE_SELECTED_VEHICLE()
                {
                    return _rm.GetString("DLG_MSG_DOYOUWANT_DELETE_THE_SELECTED_VEHICLE");
                }

                /// <summary>
                /// Archive, unarchive and their prompts repeat the same three-key pattern of
                /// command, plural prompt and singular prompt, for sequences and for vehicles.
                /// </summary>
                public string GetString_MENUITEM_ARCHIVE_SELECTED_SEQUENCES()
                {
                    return _rm.GetString("ID_MENU_COMMAND_ARCHIVE_SELECTED_SEQUENCES");
                }

                public string GetString_MENUITEM_DOYOUWANT_ARCHIVE_N_SELECTED_SEQUENCES()
                {
                    return _rm.GetString("DLG_MSG_DOYOUWANT_ARCHIVE_N_SELECTED_SEQUENCES");
                }

                public string GetString_MENUITEM_DOYOUWANT_ARCHIVE_THE_SELECTED_SEQUENCE()
                {
                    return _rm.GetString("DLG_MSG_DOYOUWANT_ARCHIVE_THE_SELECTED_SEQUENCE");
                }

                /// <summary>
                /// Unarchive uses its own keys rather than deriving text from the archive entries.
                /// </summary>
                public string GetString_MENUITEM_UNARCHIVE_SELECTED_SEQUENCES()
                {
                    return _rm.GetString("ID_MENU_COMMAND_UNARCHIVE_SELECTED_SEQUENCES");
                }

                public string GetString_MENUITEM_DOYOUWANT_UNARCHIVE_N_SELECTED_SEQUENCES()
                {
                    return _rm.GetString("DLG_MSG_DOYOUWANT_UNARCHIVE_N_SELECTED_SEQUENCES");
                }

                public string GetString_MENUITEM_DOYOUWANT_UNARCHIVE_THE_SELECTED_SEQUENCE()
                {
                    return _rm.GetString("DLG_MSG_DOYOUWANT_UNARCHIVE_THE_SELECTED_SEQUENCE");
                }

                /// <summary>
                /// Vehicle archive command; its plural and singular prompts follow.
                /// </summary>
                public string GetString_MENUITEM_ARCHIVE_SELECTED_VEHICLES()
                {
                    return _rm.GetString("ID_MENU_COMMAND_ARCHIVE_SELECTED_VEHICLES");
                }

                public string GetString_MENUITEM_DOYOUWANT_ARCHIVE_N_SELECTED_VEHICLES()
                {
                    return _rm.GetString("DLG_MSG_DOYOUWANT_ARCHIVE_N_SELECTED_VEHICLES");
                }

                public string GetString_MENUITEM_DOYOUWANT_ARCHIVE_THE_SELECTED_VEHICLE()
                {
                    return _rm.GetString("DLG_MSG_DOYOUWANT_ARCHIVE_THE_SELECTED_VEHICLE");
                }

                /// <summary>
                /// Last command of the archive family; its two prompts follow.
                /// </summary>
                public string GetString_MENUITEM_UNARCHIVE_SELECTED_VEHICLES()
                {
                    return _rm.GetString("ID_MENU_COMMAND_UNARCHIVE_SELECTED_VEHICLES");
                }

                public string GetString_MENUITEM_DOYOUWANT_UNARCHIVE_N_SELECTED_VEHICLES()
                {
                    return _rm.GetString("DLG_MSG_DOYOUWANT_UNARCHIVE_N_SELECTED_VEHICLES");
                }

                public string GetString_MENUITEM_DOYOUWANT_UNARCHIVE_THE_SELECTED_VEHICLE()
                {
                    return _rm.GetString("DLG_MSG_DOYOUWANT_UNARCHIVE_THE_SELECTED_VEHICLE");
                }

                /// <summary>
                /// Play and play-demo of selected sequences read separate keys.
                /// </summary>
                public string GetString_MENUITEM_PLAY_SELECTED_SEQUENCES()
                {
                    return _rm.GetString("ID_MENU_COMMAND_PLAY_SELECTED_SEQUENCES");
                }

                public string GetString_MENUITEM_PLAYDEMO_SELECTED_SEQUENCES()
                {
                    return _rm.GetString("ID_MENU_COMMAND_PLAYDEMO_SELECTED_SEQUENCES");
                }

                /// <summary>
                /// Single lookup for exporting sequences; comment and note exports have their own
                /// keys further down.
                /// </summary>
                public string GetString_MENUITEM_EXPORT_SELECTED_SEQUENCES()
                {
                    return _rm.GetString("ID_MENU_COMMAND_EXPORT_SELECTED_SEQUENCES");
                }

                public string GetString_MENUITEM_FILTER_AND_SORT()
                {
                    return _rm.GetString("ID_MENU_COMMAND_FILTER_AND_SORT");
                }

                public string GetString_MENUITEM_REFRESH()
                {
                    return _rm.GetString("ID_MENU_COMMAND_REFRESH");
                }

                /// <summary>
                /// Generic delete-selected-items key, distinct from the sequence and vehicle delete
                /// keys.
                /// </summary>
                public string GetString_MENUITEM_DELETE_SELECTED_ITEMS()
                {
                    return _rm.GetString("ID_MENU_COMMAND_DELETE_SELECTED_ITEMS");
                }

                /// <summary>
                /// Named START_USER_REC but reads ID_MENU_COMMAND_START_USER; the stop label below
                /// follows the same form.
                /// </summary>
                public string GetString_MENUITEM_START_USER_REC()
                {
                    return _rm.GetString("ID_MENU_COMMAND_START_USER");
                }

                /// <summary>
                /// Reads ID_MENU_COMMAND_STOP_USER, paired with the start key above.
                /// </summary>
                public string GetString_MENUITEM_STOP_USER_REC()
                {
                    return _rm.GetString("ID_MENU_COMMAND_STOP_USER");
                }

                public string GetString_MENUITEM_BLACKSCREEN()
                {
                    return _rm.GetString("ID_MENU_COMMAND_BLACKSCREEN");
                }

                public string GetString_MENUITEM_SELECT_IMAGE()
                {
                    return _rm.GetString("ID_MENU_COMMAND_SELECT_IMAGE");
                }

                /// <summary>
                /// SAVE and SAVETOFILE below are different keys.
                /// </summary>
                public string GetString_MENUITEM_SAVE()
                {
                    return _rm.GetString("ID_MENU_COMMAND_SAVE");
                }

                /// <summary>
                /// Shares ID_MENU_COMMAND_SAVETOFILE with
                /// CfgMediaconfig.GetString_DLG_CFGMEDIACONFIG_SAVETO_FILE.
                /// </summary>
                public string GetString_MENUITEM_SAVETOFILE()
                {
                    return _rm.GetString("ID_MENU_COMMAND_SAVETOFILE");
                }

                /// <summary>
                /// Server load and server save use separate keys.
                /// </summary>
                public string GetString_MENUITEM_LOAD_FROM_SERVER()
                {
                    return _rm.GetString("ID_MENU_COMMAND_LOAD_FROM_SERVER");
                }

                public string GetString_MENUITEM_SAVE_SETTING_TOSERVER()
                {
                    return _rm.GetString("ID_MENU_COMMAND_SAVE_SETTING_TOSERVER");
                }

                /// <summary>
                /// Backup-related labels (synchronize, backup, restore, delete) each map to their
                /// own key.
                /// </summary>
                public string GetString_MENUITEM_SYNCHRONIZE_BACKUP()
                {
                    return _rm.GetString("ID_MENU_COMMAND_SYNCHRONIZE_BACKUP");
                }

                public string GetString_MENUITEM_BACKUP()
                {
                    return _rm.GetString("ID_MENU_COMMAND_BACKUP");
                }

                public string GetString_MENUITEM_RESTORE()
                {
                    return _rm.GetString("ID_MENU_COMMAND_RESTORE");
                }

                public string GetString_MENUITEM_DELETE_BACKUP()
                {
                    return _rm.GetString("ID_MENU_COMMAND_DELETE_BACKUP");
                }

                /// <summary>
                /// Comments and notes have separate export and import keys, four in all.
                /// </summary>
                public string GetString_MENUITEM_EXPORT_COMMENTS()
                {
                    return _rm.GetString("ID_MENU_COMMAND_EXPORT_COMMENTS");
                }

                public string GetString_MENUITEM_EXPORT_NOTES()
                {
                    return _rm.GetString("ID_MENU_COMMAND_EXPORT_NOTES");
                }

                public string GetString_MENUITEM_IMPORT_COMMENTS()
                {
                    return _rm.GetString("ID_MENU_COMMAND_IMPORT_COMMENTS");
                }

                public string GetString_MENUITEM_IMPORT_NOTES()
                {
                    return _rm.GetString("ID_MENU_COMMAND_IMPORT_NOTES");
                }

                /// <summary>
                /// Last getter in MenuItems; restore-equipment is a separate key from the plain
                /// RESTORE above.
                /// </summary>
                public string GetString_MENUITEM_RESTORE_EQUIPMENT()
                {
                    return _rm.GetString("ID_MENU_COMMAND_RESTORE_EQUIPMENT");
                }
            }
            /// <summary>
            /// Text for the multi-configuration dialogs: macro and set definition, camera-state,
            /// lane and incident selection, and perform commands.
            /// </summary>
            public class CfgMulticonfig
            {
                /// <summary>
                /// Set in the constructor and read by every getter.
                /// </summary>
                private ResourceManager _rm;
                /// <summary>
                /// Stores the reference without validation.
                /// </summary>
                public CfgMulticonfig(ResourceManager rm)
                {
                    _rm = rm;
                }

                /// <summary>
                /// Key is DLG_Perform_Commands in mixed case with no MULTICONFIG segment, so it
                /// must match the resource name exactly.
                /// </summary>
                public string GetString_DLG_PERFORM_COMMANDS()
                {
                    return _rm.GetString("DLG_Perform_Commands");
                }

                /// <summary>
                /// Named PERFORM_DEFINE_RIGHT but reads DLG_CFGMULTICONFIG_DEF_RIGHT.
                /// </summary>
                public string GetString_DLG_PERFORM_DEFINE_RIGHT()
                {
                    return _rm.GetString("DLG_CFGMULTICONFIG_DEF_RIGHT");
                }

                public string GetString_DLG_MULTICONFIG_Perform_Title()
                {
                    return _rm.GetString("DLG_MULTICONFIG_Perform_Title");
                }

                /// <summary>
                /// Delete, new and perform buttons for sets read three separate keys.
                /// </summary>
                public string GetString_DLG_MULTICONFIG_Select_Button_DeleteSet()
                {
                    return _rm.GetString("DLG_MULTICONFIG_Select_Button_DeleteSet");
                }

                public string GetString_DLG_MULTICONFIG_Select_Button_NewSet()
                {
                    return _rm.GetString("DLG_MULTICONFIG_Select_Button_NewSet");
                }

                public string GetString_DLG_MULTICONFIG_Select_Button_Perform()
                {
                    return _rm.GetString("DLG_MULTICONFIG_Select_Button_Perform");
                }

                /// <summary>
                /// Group box keys for macros, sets and camera state follow, each independent.
                /// </summary>
                public string GetString_DLG_MULTICONFIG_Select_GroupBox_ListMacros()
                {
                    return _rm.GetString("DLG_MULTICONFIG_Select_GroupBox_ListMacros");
                }

                public string GetString_DLG_MULTICONFIG_Select_GroupBox_DefineMacros()
                {
                    return _rm.GetString("DLG_MULTICONFIG_Select_GroupBox_DefineMacros");
                }

                public string GetString_DLG_MULTICONFIG_Select_GroupBox_SetOf()
                {
                    return _rm.GetString("DLG_MULTICONFIG_Select_GroupBox_SetOf");
                }

                public string GetString_DLG_MULTICONFIG_Select_GroupBox_CameraState()
                {
                    return _rm.GetString("DLG_MULTICONFIG_Select_GroupBox_CameraState");
                }

                /// <summary>
                /// Camera, incident and lane labels use separate keys, so each can be translated on
                /// its own.
                /// </summary>
                public string GetString_DLG_MULTICONFIG_Select_Label_Cameras()
                {
                    return _rm.GetString("DLG_MULTICONFIG_Select_Label_Cameras");
                }

                public string GetString_DLG_MULTICONFIG_Select_Label_Incidents()
                {
                    return _rm.GetString("DLG_MULTICONFIG_Select_Label_Incidents");
                }

                public string GetString_DLG_MULTICONFIG_Select_Label_Lanes()
                {
                    return _rm.GetString("DLG_MULTICONFIG_Select_Label_Lanes");
                }

                public string GetString_DLG_MULTICONFIG_Select_Label_SetName()
                {
                    return _rm.GetString("DLG_MULTICONFIG_Select_Label_SetName");
                }

                /// <summary>
                /// Returns the macro-name label; no name is substituted into it.
                /// </summary>
                public string GetString_DLG_MULTICONFIG_NameOfMacro()
                {
                    return _rm.GetString("DLG_MULTICONFIG_NameOfMacro");
                }

                /// <summary>
                /// Message text only; this getter does not check whether a name exists.
                /// </summary>
                public string GetString_DLG_MULTICONFIG_MacroNameAlreadyExists()
                {
                    return _rm.GetString("DLG_MULTICONFIG_MacroNameAlreadyExists");
                }

                public string GetString_DLG_MULTICONFIG_ActionType()
                {
                    return _rm.GetString("DLG_MULTICONFIG_ActionType");
                }
            }
            /// <summary>
            /// Text for acknowledge dialog titles. The keys spell ACKNOLEGDE, which differs from
            /// the class name, and lookups use the key spelling.
            /// </summary>
            public class DlgAcknoledge
            {
                /// <summary>
                /// Assigned in the constructor; all three getters read it.
                /// </summary>
                private ResourceManager _rm;
                /// <summary>
                /// Keeps the reference; nothing is resolved until a title is requested.
                /// </summary>
                public DlgAcknoledge(ResourceManager rm)
                {
                    _rm = rm;
                }

                /// <summary>
                /// Incidents and sequences titles are separate keys from the generic title below.
                /// </summary>
                public string GetString_DLG_TITLE_ACKNOLEGDE_INCIDENTS()
                {
                    return _rm.GetString("DLG_TITLE_ACKNOLEGDE_INCIDENTS");
                }

                public string GetString_DLG_TITLE_ACKNOLEGDE_SEQUENCES()
                {
                    return _rm.GetString("DLG_TITLE_ACKNOLEGDE_SEQUENCES");
                }
                /// <summary>
                /// Generic acknowledge title, with its own key.
                /// </summary>
                public string GetString_DLG_TITLE_ACKNOLEGDE()
                {
                    return _rm.GetString("DLG_TITLE_ACKNOLEGDE");
                }
            }
            public partial class DlgExportClips
            {
                /// <summary>
                /// Text holder for the export-clips dialog; set only by the constructor below.
                /// </summary>
                private ResourceManager _rm;
                /// <summary>
                /// Stores the given ResourceManager without checks; a null value fails when the
                /// title is first requested.
                /// </summary>
                public DlgExportClips(ResourceManager rm)
                {
                    _rm = rm;
                }

                /// <summary>
                /// The key EXPORTCLIPS_TITLE has no DLG_ prefix, unlike most keys in this class
                /// family.
                /// </summary>
                public string GetString_EXPORTCLIPS_TITLE()
                {
                    return _rm.GetString("EXPORTCLIPS_TITLE");
                }
            }
        }
    }
}
