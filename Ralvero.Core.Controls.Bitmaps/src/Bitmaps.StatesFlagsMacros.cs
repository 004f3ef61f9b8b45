/*
 * Exposes embedded bitmap resources through static getter methods grouped into nested classes:
 * equipment state icons, country flags, macro action buttons, on-screen overlay images and player
 * controls. Each getter reads one property from a resource class and returns it unchanged. The
 * getters add no caching, copying or checks of their own, so the returned image is whatever that
 * resource property yields. MacroActions is the only part with logic: it pairs a fixed list of
 * string names with a switch that resolves each name to its getter, so callers can enumerate the
 * names and then fetch images by name. No state is kept, and no order of calls is required.
 */
namespace Ralvero.Core.Controls.Bitmaps
{
    using System.Drawing;

    using Ralvero.Core.Controls.Bitmaps.Resources;

    public partial class Bitmaps
    {
        /// <summary>
        /// States equipments.
        /// </summary>
        public partial class Equipments
        {
            public partial class State
            {
                #region SPARE

                /// <summary>
                /// Spare equipment has four variants: ok, error, no response and warning. It has no
                /// inactive image, unlike the analyzer kinds below, so a caller that maps an
                /// inactive state to an image has to treat this kind separately. The getter with no
                /// suffix returns the ok image.
                /// </summary>
                public static Bitmap GetEqt_Spare()
                {
                    return EqtState.eqtSpare_ok;
                }

                /// <summary>
                /// The suffixed getters read properties named with the same suffix after an
                /// underscore, so the error image comes from eqtSpare_Error.
                /// </summary>
                public static Bitmap GetEqt_SpareError()
                {
                    return EqtState.eqtSpare_Error;
                }

                public static Bitmap GetEqt_SpareNoResponse()
                {
                    return EqtState.eqtSpare_NoResponse;
                }

                public static Bitmap GetEqt_SpareWarning()
                {
                    return EqtState.eqtSpare_Warning;
                }

                #endregion SPARE

                #region ANALYZER

                /// <summary>
                /// The analyzer group has five variants: ok, error, inactive, no response and
                /// warning. The getter with no suffix returns the ok image, as in every equipment
                /// group here.
                /// </summary>
                public static Bitmap GetEqt_Analyzer()
                {
                    return EqtState.eqtAnalyzer_ok;
                }

                public static Bitmap GetEqt_AnalyzerError()
                {
                    return EqtState.eqtAnalyzer_Error;
                }

                /// <summary>
                /// This is the first inactive variant in the file. Analyzer, AnaSpare, AnaFoxStream
                /// and AnaSafeZone have one, while Spare and Radar do not.
                /// </summary>
                public static Bitmap GetEqt_AnalyzerInactive()
                {
                    return EqtState.eqtAnalyzer_Inactive;
                }

                public static Bitmap GetEqt_AnalyzerNoResponse()
                {
                    return EqtState.eqtAnalyzer_NoResponse;
                }

                public static Bitmap GetEqt_AnalyzerWarning()
                {
                    return EqtState.eqtAnalyzer_Warning;
                }

                #endregion ANALYZER

                #region ANASPARE

                /// <summary>
                /// The ok image for this kind is read from a property spelled with a capital O
                /// (eqtAnaSpare_Ok), not the lowercase ok used by the other kinds. The property
                /// name must match the resource class exactly, so renaming an image there means
                /// editing the matching getter here.
                /// </summary>
                public static Bitmap GetEqt_AnaSpare()
                {
                    return EqtState.eqtAnaSpare_Ok;
                }

                public static Bitmap GetEqt_AnaSpareError()
                {
                    return EqtState.eqtAnaSpare_Error;
                }

                public static Bitmap GetEqt_AnaSpareNoResponse()
                {
                    return EqtState.eqtAnaSpare_NoResponse;
                }

                public static Bitmap GetEqt_AnaSpareWarning()
                {
                    return EqtState.eqtAnaSpare_Warning;
                }

                /// <summary>
                /// In this group the inactive getter comes last, after warning, while the analyzer
                /// group puts it in the middle. The order of methods has no effect on behaviour.
                /// </summary>
                public static Bitmap GetEqt_AnaSpareInactive()
                {
                    return EqtState.eqtAnaSpare_Inactive;
                }

                #endregion ANASPARE

                #region ANAFOXSTREAM

                /// <summary>
                /// AnaFoxStream has the same five variants as AnaSpare, but its ok property uses
                /// the lowercase spelling eqtAnaFoxStream_ok.
                /// </summary>
                public static Bitmap GetEqt_AnaFoxStream()
                {
                    return EqtState.eqtAnaFoxStream_ok;
                }

                public static Bitmap GetEqt_AnaFoxStreamError()
                {
                    return EqtState.eqtAnaFoxStream_Error;
                }

                public static Bitmap GetEqt_AnaFoxStreamNoResponse()
                {
                    return EqtState.eqtAnaFoxStream_NoResponse;
                }

                public static Bitmap GetEqt_AnaFoxStreamWarning()
                {
                    return EqtState.eqtAnaFoxStream_Warning;
                }

                public static Bitmap GetEqt_AnaFoxStreamInactive()
                {
                    return EqtState.eqtAnaFoxStream_Inactive;
                }

                #endregion ANAFOXSTREAM

                #region ANASAFEZONE

                /// <summary>
                /// AnaSafeZone follows the same five-variant layout: ok, error, no response,
                /// warning, then inactive.
                /// </summary>
                public static Bitmap GetEqt_AnaSafeZone()
                {
                    return EqtState.eqtAnaSafeZone_ok;
                }

                public static Bitmap GetEqt_AnaSafeZoneError()
                {
                    return EqtState.eqtAnaSafeZone_Error;
                }

                public static Bitmap GetEqt_AnaSafeZoneNoResponse()
                {
                    return EqtState.eqtAnaSafeZone_NoResponse;
                }

                public static Bitmap GetEqt_AnaSafeZoneWarning()
                {
                    return EqtState.eqtAnaSafeZone_Warning;
                }

                public static Bitmap GetEqt_AnaSafeZoneInactive()
                {
                    return EqtState.eqtAnaSafeZone_Inactive;
                }

                #endregion ANASAFEZONE

                #region RADAR

                /// <summary>
                /// Radar, like Spare, has only four getters (ok, error, no response and warning)
                /// and no inactive variant.
                /// </summary>
                public static Bitmap GetEqt_Radar()
                {
                    return EqtState.eqtRadar_ok;
                }

                public static Bitmap GetEqt_RadarError()
                {
                    return EqtState.eqtRadar_Error;
                }

                public static Bitmap GetEqt_RadarNoResponse()
                {
                    return EqtState.eqtRadar_NoResponse;
                }

                public static Bitmap GetEqt_RadarWarning()
                {
                    return EqtState.eqtRadar_Warning;
                }

                #endregion RADAR
            }
        }

        /// <summary>
        /// Returns one flag image per country, 24 in all. Each body qualifies the property with
        /// Resources. because, inside this nested class named Flag, an unqualified Flag would
        /// resolve to this class itself and not to the resource class of the same name in the
        /// Resources namespace.
        /// </summary>
        public class Flag
        {
            #region PUBLIC METHODS

            /// <summary>
            /// The getters run in alphabetical order up to United States, and Russia and Viet Nam
            /// follow after it. A new flag can go anywhere, since nothing enumerates these methods.
            /// </summary>
            public static Bitmap GetBmpAustria()
            {
                return Resources.Flag.Austria;
            }

            public static Bitmap GetBmpBelgium()
            {
                return Resources.Flag.Belgium;
            }

            public static Bitmap GetBmpBrazil()
            {
                return Resources.Flag.Brazil;
            }

            public static Bitmap GetBmpChina()
            {
                return Resources.Flag.China;
            }

            /// <summary>
            /// Getter names join the words (CzechRepublic) while resource properties separate them
            /// with underscores (Czech_Republic). Neither name can be derived from the other by a
            /// rule, so each mapping is written out by hand.
            /// </summary>
            public static Bitmap GetBmpCzechRepublic()
            {
                return Resources.Flag.Czech_Republic;
            }

            public static Bitmap GetBmpDenmark()
            {
                return Resources.Flag.Denmark;
            }

            public static Bitmap GetBmpFinland()
            {
                return Resources.Flag.Finland;
            }

            public static Bitmap GetBmpFrance()
            {
                return Resources.Flag.France;
            }

            public static Bitmap GetBmpGermany()
            {
                return Resources.Flag.Germany;
            }

            public static Bitmap GetBmpGreece()
            {
                return Resources.Flag.Greece;
            }

            /// <summary>
            /// As with Czech Republic, the getter HongKong reads the underscored property
            /// Hong_Kong.
            /// </summary>
            public static Bitmap GetBmpHongKong()
            {
                return Resources.Flag.Hong_Kong;
            }

            public static Bitmap GetBmpHungary()
            {
                return Resources.Flag.Hungary;
            }

            public static Bitmap GetBmpItaly()
            {
                return Resources.Flag.Italy;
            }

            public static Bitmap GetBmpNetherlands()
            {
                return Resources.Flag.Netherlands;
            }

            public static Bitmap GetBmpNorway()
            {
                return Resources.Flag.Norway;
            }

            public static Bitmap GetBmpPortugal()
            {
                return Resources.Flag.Portugal;
            }

            /// <summary>
            /// The getter SouthKorea reads the underscored property South_Korea.
            /// </summary>
            public static Bitmap GetBmpSouthKorea()
            {
                return Resources.Flag.South_Korea;
            }

            public static Bitmap GetBmpSpain()
            {
                return Resources.Flag.Spain;
            }

            public static Bitmap GetBmpSweden()
            {
                return Resources.Flag.Sweden;
            }

            public static Bitmap GetBmpTurkey()
            {
                return Resources.Flag.Turkey;
            }

            /// <summary>
            /// Both United getters read underscored properties (United_Kingdom and United_States).
            /// </summary>
            public static Bitmap GetBmpUnitedKingdom()
            {
                return Resources.Flag.United_Kingdom;
            }

            public static Bitmap GetBmpUnitedStates()
            {
                return Resources.Flag.United_States;
            }

            public static Bitmap GetBmpRussia()
            {
                return Resources.Flag.Russia;
            }

            /// <summary>
            /// The getter name has a capital N (VietNam), but it reads the property spelled Vietnam
            /// as one word.
            /// </summary>
            public static Bitmap GetBmpVietNam()
            {
                return Resources.Flag.Vietnam;
            }
            #endregion PUBLIC METHODS
        }

        /// <summary>
        /// Defines 24 names, one for every combination of two targets (route, tunnel), four actions
        /// (open, close, mono direction, bidirection) and three visual states (norm, disabled,
        /// over). Each name maps to its image. The constants, GetDefaultNames and GetDefaultBitmap
        /// must stay in step: a name added here without a switch case resolves to null.
        /// </summary>
        public class MacroActions
        {
            #region PROPERTIES

            /// <summary>
            /// Each name is a compile-time const, so its value is copied into every assembly that
            /// reads it. Changing a value requires rebuilding those assemblies, or they keep
            /// comparing against the old string. Values follow the pattern target, action,
            /// underscore, state, for example routeOpen_norm.
            /// </summary>
            public const string ROUTE_OPEN_NORM = "routeOpen_norm";

            public const string ROUTE_CLOSE_NORM = "routeClose_norm";

            /// <summary>
            /// The constant names abbreviate the action as MONODIR, but the string value spells it
            /// out as MonoDirection with a capital D.
            /// </summary>
            public const string ROUTE_MONODIR_NORM = "routeMonoDirection_norm";

            public const string ROUTE_BIDIR_NORM = "routeBidirection_norm";

            /// <summary>
            /// The disabled names keep the same target and action parts as the norm names and
            /// change only the suffix after the underscore.
            /// </summary>
            public const string ROUTE_OPEN_DISABLED = "routeOpen_disabled";

            public const string ROUTE_CLOSE_DISABLED = "routeClose_disabled";

            public const string ROUTE_MONODIR_DISABLED = "routeMonoDirection_disabled";

            public const string ROUTE_BIDIR_DISABLED = "routeBidirection_disabled";

            /// <summary>
            /// The over names end in _over, the same suffix the matching resource properties use.
            /// </summary>
            public const string ROUTE_OPEN_OVER = "routeOpen_over";

            public const string ROUTE_CLOSE_OVER = "routeClose_over";

            public const string ROUTE_MONODIR_OVER = "routeMonoDirection_over";

            public const string ROUTE_BIDIR_OVER = "routeBidirection_over";

            /// <summary>
            /// The tunnel names mirror the 12 route names exactly, with tunnel in place of route.
            /// </summary>
            public const string TUNNEL_OPEN_NORM = "tunnelOpen_norm";

            public const string TUNNEL_CLOSE_NORM = "tunnelClose_norm";

            public const string TUNNEL_MONODIR_NORM = "tunnelMonoDirection_norm";

            public const string TUNNEL_BIDIR_NORM = "tunnelBidirection_norm";

            public const string TUNNEL_OPEN_DISABLED = "tunnelOpen_disabled";

            public const string TUNNEL_CLOSE_DISABLED = "tunnelClose_disabled";

            public const string TUNNEL_MONODIR_DISABLED = "tunnelMonoDirection_disabled";

            public const string TUNNEL_BIDIR_DISABLED = "tunnelBidirection_disabled";

            public const string TUNNEL_OPEN_OVER = "tunnelOpen_over";

            public const string TUNNEL_CLOSE_OVER = "tunnelClose_over";

            public const string TUNNEL_MONODIR_OVER = "tunnelMonoDirection_over";

            public const string TUNNEL_BIDIR_OVER = "tunnelBidirection_over";

            #endregion PROPERTIES

            #region PUBLIC METHODS

            /// <summary>
            /// Builds a new list on every call, so a caller may add to, remove from or reorder the
            /// result without affecting any other caller. The order is fixed: all 12 route names
            /// come before all 12 tunnel names. Within each target, the four norm names come first,
            /// then the four disabled names, then the four over names, and each group runs open,
            /// close, mono direction, bidirection.
            /// </summary>
            public static System.Collections.Generic.List<string> GetDefaultNames()
            {
                // Every entry here has a matching case in GetDefaultBitmap, so looping over this
                // list and passing each name there never reaches that switch's default branch.
                return new System.Collections.Generic.List<string>()
                {
                    ROUTE_OPEN_NORM,
                    ROUTE_CLOSE_NORM,
                    ROUTE_MONODIR_NORM,
                    ROUTE_BIDIR_NORM,
                    ROUTE_OPEN_DISABLED,
                    ROUTE_CLOSE_DISABLED,
                    ROUTE_MONODIR_DISABLED,
                    ROUTE_BIDIR_DISABLED,
                    ROUTE_OPEN_OVER,
                    ROUTE_CLOSE_OVER,
                    ROUTE_MONODIR_OVER,
                    ROUTE_BIDIR_OVER,

                    TUNNEL_OPEN_NORM,
                    TUNNEL_CLOSE_NORM,
                    TUNNEL_MONODIR_NORM,
                    TUNNEL_BIDIR_NORM,
                    TUNNEL_OPEN_DISABLED,
                    TUNNEL_CLOSE_DISABLED,
                    TUNNEL_MONODIR_DISABLED,
                    TUNNEL_BIDIR_DISABLED,
                    TUNNEL_OPEN_OVER,
                    TUNNEL_CLOSE_OVER,
                    TUNNEL_MONODIR_OVER,
                    TUNNEL_BIDIR_OVER,
                };
            }

            /// <summary>
            /// Resolves a name from GetDefaultNames to its image through a string switch, which
            /// compares by exact, case-sensitive ordinal equality. For example, routeOpen_norm
            /// returns the route open normal image, while RouteOpen_norm or routeOpen_norm with a
            /// leading space matches no case. A null name matches no case either and, like any
            /// unknown name, falls to default and returns null instead of throwing, so callers must
            /// check the result.
            /// </summary>
            public static Bitmap GetDefaultBitmap(string name)
            {
                switch (name)
                {
                    // Cases are grouped by action (normal, disabled, then over for each), a
                    // different order from GetDefaultNames. The order of cases does not change the
                    // result, because every label is a distinct constant and a duplicated label
                    // would not compile.
                    case ROUTE_OPEN_NORM: return GetMacroAction_RouteOpen();
                    case ROUTE_OPEN_DISABLED: return GetMacroAction_RouteOpenDisabled();
                    case ROUTE_OPEN_OVER: return GetMacroAction_RouteOpenOver();
                    case ROUTE_CLOSE_NORM: return GetMacroAction_RouteClose();
                    case ROUTE_CLOSE_DISABLED: return GetMacroAction_RouteCloseDisabled();
                    case ROUTE_CLOSE_OVER: return GetMacroAction_RouteCloseOver();
                    case ROUTE_MONODIR_NORM: return GetMacroAction_RouteMonodirection();
                    case ROUTE_MONODIR_DISABLED: return GetMacroAction_RouteMonodirectionDisabled();
                    case ROUTE_MONODIR_OVER: return GetMacroAction_RouteMonodirectionOver();
                    case ROUTE_BIDIR_NORM: return GetMacroAction_RouteBidirection();
                    case ROUTE_BIDIR_DISABLED: return GetMacroAction_RouteBidirectionDisabled();
                    case ROUTE_BIDIR_OVER: return GetMacroAction_RouteBidirectionOver();

                    // The tunnel cases repeat the route layout, each calling the tunnel getter of
                    // the same action and state.
                    case TUNNEL_OPEN_NORM: return GetMacroAction_TunnelOpen();
                    case TUNNEL_OPEN_DISABLED: return GetMacroAction_TunnelOpenDisabled();
                    case TUNNEL_OPEN_OVER: return GetMacroAction_TunnelOpenOver();
                    case TUNNEL_CLOSE_NORM: return GetMacroAction_TunnelClose();
                    case TUNNEL_CLOSE_DISABLED: return GetMacroAction_TunnelCloseDisabled();
                    case TUNNEL_CLOSE_OVER: return GetMacroAction_TunnelCloseOver();
                    case TUNNEL_MONODIR_NORM: return GetMacroAction_TunnelMonodirection();
                    case TUNNEL_MONODIR_DISABLED: return GetMacroAction_TunnelMonodirectionDisabled();
                    case TUNNEL_MONODIR_OVER: return GetMacroAction_TunnelMonodirectionOver();
                    case TUNNEL_BIDIR_NORM: return GetMacroAction_TunnelBidirection();
                    case TUNNEL_BIDIR_DISABLED: return GetMacroAction_TunnelBidirectionDisabled();
                    case TUNNEL_BIDIR_OVER: return GetMacroAction_TunnelBidirectionOver();
                    // Reached for null, empty or unrecognised names. The null result is the only
                    // signal that no image exists for the name.
                    default: return null;
                }
            }

            #region MACRO ROUTE OPEN

            /// <summary>
            /// Each macro group lists its disabled getter first, then the normal one, then the over
            /// one. The resource property suffixes _disabled, _norm and _over match the state part
            /// of the name constants, but the normal getter name itself has no suffix.
            /// </summary>
            public static Bitmap GetMacroAction_RouteOpenDisabled()
            {
                return Resources.MacroActions.Macro_Route_Open_disabled;
            }

            public static Bitmap GetMacroAction_RouteOpen()
            {
                return Resources.MacroActions.Macro_Route_Open_norm;
            }

            public static Bitmap GetMacroAction_RouteOpenOver()
            {
                return Resources.MacroActions.Macro_Route_Open_over;
            }

            #endregion MACRO ROUTE OPEN

            #region MACRO ROUTE CLOSE

            /// <summary>
            /// Route close follows the same three-state layout, reading the Macro_Route_Close
            /// properties.
            /// </summary>
            public static Bitmap GetMacroAction_RouteCloseDisabled()
            {
                return Resources.MacroActions.Macro_Route_Close_disabled;
            }

            public static Bitmap GetMacroAction_RouteClose()
            {
                return Resources.MacroActions.Macro_Route_Close_norm;
            }

            public static Bitmap GetMacroAction_RouteCloseOver()
            {
                return Resources.MacroActions.Macro_Route_Close_over;
            }

            #endregion MACRO ROUTE CLOSE

            #region MACRO ROUTE MONODIRECTION

            /// <summary>
            /// Getter and resource names spell Monodirection with a lowercase d, while the name
            /// constants use MonoDirection. Only the switch in GetDefaultBitmap links the two
            /// spellings.
            /// </summary>
            public static Bitmap GetMacroAction_RouteMonodirectionDisabled()
            {
                return Resources.MacroActions.Macro_Route_Monodirection_disabled;
            }

            public static Bitmap GetMacroAction_RouteMonodirection()
            {
                return Resources.MacroActions.Macro_Route_Monodirection_norm;
            }

            public static Bitmap GetMacroAction_RouteMonodirectionOver()
            {
                return Resources.MacroActions.Macro_Route_Monodirection_over;
            }

            #endregion MACRO ROUTE MONODIRECTION

            #region MACRO ROUTE BIDIRECTION

            /// <summary>
            /// Route bidirection also reads disabled, norm and over properties, the last of the
            /// four route groups.
            /// </summary>
            public static Bitmap GetMacroAction_RouteBidirectionDisabled()
            {
                return Resources.MacroActions.Macro_Route_Bidirection_disabled;
            }

            public static Bitmap GetMacroAction_RouteBidirection()
            {
                return Resources.MacroActions.Macro_Route_Bidirection_norm;
            }

            public static Bitmap GetMacroAction_RouteBidirectionOver()
            {
                return Resources.MacroActions.Macro_Route_Bidirection_over;
            }

            #endregion MACRO ROUTE BIDIRECTION

            #region MACRO TUNNEL OPEN

            /// <summary>
            /// The tunnel groups mirror the route groups getter for getter, reading Macro_Tunnel
            /// properties in place of Macro_Route ones.
            /// </summary>
            public static Bitmap GetMacroAction_TunnelOpenDisabled()
            {
                return Resources.MacroActions.Macro_Tunnel_Open_disabled;
            }

            public static Bitmap GetMacroAction_TunnelOpen()
            {
                return Resources.MacroActions.Macro_Tunnel_Open_norm;
            }

            public static Bitmap GetMacroAction_TunnelOpenOver()
            {
                return Resources.MacroActions.Macro_Tunnel_Open_over;
            }

            #endregion MACRO TUNNEL OPEN

            #region MACRO TUNNEL CLOSE

            /// <summary>
            /// Tunnel close keeps the disabled, normal, over order used by every macro group.
            /// </summary>
            public static Bitmap GetMacroAction_TunnelCloseDisabled()
            {
                return Resources.MacroActions.Macro_Tunnel_Close_disabled;
            }

            public static Bitmap GetMacroAction_TunnelClose()
            {
                return Resources.MacroActions.Macro_Tunnel_Close_norm;
            }

            public static Bitmap GetMacroAction_TunnelCloseOver()
            {
                return Resources.MacroActions.Macro_Tunnel_Close_over;
            }

            #endregion MACRO TUNNEL CLOSE

            #region MACRO TUNNEL MONODIRECTION

            /// <summary>
            /// As with route, the lowercase Monodirection spelling here differs from the
            /// MonoDirection spelling in the tunnel name constants.
            /// </summary>
            public static Bitmap GetMacroAction_TunnelMonodirectionDisabled()
            {
                return Resources.MacroActions.Macro_Tunnel_Monodirection_disabled;
            }

            public static Bitmap GetMacroAction_TunnelMonodirection()
            {
                return Resources.MacroActions.Macro_Tunnel_Monodirection_norm;
            }

            public static Bitmap GetMacroAction_TunnelMonodirectionOver()
            {
                return Resources.MacroActions.Macro_Tunnel_Monodirection_over;
            }

            #endregion MACRO TUNNEL MONODIRECTION

            #region MACRO TUNNEL BIDIRECTION

            /// <summary>
            /// Tunnel bidirection is the last of the eight groups, completing the 24 getters that
            /// GetDefaultBitmap dispatches to.
            /// </summary>
            public static Bitmap GetMacroAction_TunnelBidirectionDisabled()
            {
                return Resources.MacroActions.Macro_Tunnel_Bidirection_disabled;
            }

            public static Bitmap GetMacroAction_TunnelBidirection()
            {
                return Resources.MacroActions.Macro_Tunnel_Bidirection_norm;
            }

            public static Bitmap GetMacroAction_TunnelBidirectionOver()
            {
                return Resources.MacroActions.Macro_Tunnel_Bidirection_over;
            }

            #endregion MACRO TUNNEL BIDIRECTION
            #endregion PUBLIC METHODS
        }

        /// <summary>
        /// Returns overlay images: four corner arrows, numbered circles 1 to 4 in two styles, and
        /// seven single incident icons. Unlike MacroActions, there is no name lookup, so callers
        /// pick a getter directly. As in Flag, the Resources. qualifier keeps Osd from resolving to
        /// this class itself.
        /// </summary>
        public class Osd
        {
            #region PUBLIC METHODS

            /// <summary>
            /// Each arrow getter reads the property with the same corner suffix, so the getter and
            /// resource names match word for word after the GetBmp prefix.
            /// </summary>
            public static Bitmap GetBmpIncArrow_BottomLeft()
            {
                return Resources.Osd.IncArrow_BottomLeft;
            }

            public static Bitmap GetBmpIncArrow_BottomRight()
            {
                return Resources.Osd.IncArrow_BottomRight;
            }

            public static Bitmap GetBmpIncArrow_UpperLeft()
            {
                return Resources.Osd.IncArrow_UpperLeft;
            }

            public static Bitmap GetBmpIncArrow_UpperRight()
            {
                return Resources.Osd.IncArrow_UpperRight;
            }

            /// <summary>
            /// Circle getters write the number alone (Circle1_Style1), while resource properties
            /// use a two-digit, lowercase form (circle01_Style1). All four Style1 getters come
            /// first, then the four Style2 ones.
            /// </summary>
            public static Bitmap GetBmpInc_Circle1_Style1()
            {
                return Resources.Osd.circle01_Style1;
            }

            public static Bitmap GetBmpInc_Circle2_Style1()
            {
                return Resources.Osd.circle02_Style1;
            }

            public static Bitmap GetBmpInc_Circle3_Style1()
            {
                return Resources.Osd.circle03_Style1;
            }

            public static Bitmap GetBmpInc_Circle4_Style1()
            {
                return Resources.Osd.circle04_Style1;
            }

            /// <summary>
            /// The Style2 circles use the same numbering and read the properties that end in
            /// _Style2.
            /// </summary>
            public static Bitmap GetBmpInc_Circle1_Style2()
            {
                return Resources.Osd.circle01_Style2;
            }

            public static Bitmap GetBmpInc_Circle2_Style2()
            {
                return Resources.Osd.circle02_Style2;
            }

            public static Bitmap GetBmpInc_Circle3_Style2()
            {
                return Resources.Osd.circle03_Style2;
            }

            public static Bitmap GetBmpInc_Circle4_Style2()
            {
                return Resources.Osd.circle04_Style2;
            }

            /// <summary>
            /// The incident icons read lowercase resource properties and have no state variants, so
            /// each has exactly one image.
            /// </summary>
            public static Bitmap GetBmpInc_Stop()
            {
                return Resources.Osd.stop;
            }

            public static Bitmap GetBmpInc_Debris()
            {
                return Resources.Osd.debris;
            }

            public static Bitmap GetBmpInc_Slowdown()
            {
                return Resources.Osd.slowdown;
            }

            /// <summary>
            /// Getter names capitalise only the first word (Slowvehicle, Wrongway), the same as the
            /// lowercase property names they read.
            /// </summary>
            public static Bitmap GetBmpInc_Slowvehicle()
            {
                return Resources.Osd.slowvehicle;
            }

            public static Bitmap GetBmpInc_Wrongway()
            {
                return Resources.Osd.wrongway;
            }

            public static Bitmap GetBmpInc_Pedestrian()
            {
                return Resources.Osd.pedestrian;
            }

            public static Bitmap GetBmpInc_Visibility()
            {
                return Resources.Osd.visibility;
            }
            #endregion PUBLIC METHODS
        }

        public partial class Player
        {
            #region PUBLIC METHODS

            /// <summary>
            /// The four diagonal arrows have a single image each, with no over or disabled variant.
            /// As elsewhere, the Resources. qualifier is needed because this class is itself named
            /// Player.
            /// </summary>
            public static Bitmap GetBmpArrowLeftUp()
            {
                return Resources.Player.ArrowLeftUp;
            }

            public static Bitmap GetBmpArrowLeftDown()
            {
                return Resources.Player.ArrowLeftDown;
            }

            public static Bitmap GetBmpArrowRightUp()
            {
                return Resources.Player.ArrowRightUp;
            }

            public static Bitmap GetBmpArrowRightDown()
            {
                return Resources.Player.ArrowRightDown;
            }

            #region APPLY

            /// <summary>
            /// From here, most controls come in three getters (normal, over and disabled) that read
            /// properties suffixed Norm, Over and Disabled. Getter names end in Disable for apply,
            /// play and its variants, but in Disabled for pause and the PTZ groups, so a caller
            /// must use each name as written.
            /// </summary>
            public static Bitmap GetBmpApply()
            {
                return Resources.Player.Player_ApplyNorm;
            }

            public static Bitmap GetBmpApplyOver()
            {
                return Resources.Player.Player_ApplyOver;
            }

            public static Bitmap GetBmpApplyDisable()
            {
                return Resources.Player.Player_ApplyDisabled;
            }

            #endregion APPLY

            #region PLAY

            public static Bitmap GetBmpPlay()
            {
                return Resources.Player.Player_PlayNorm;
            }

            public static Bitmap GetBmpPlayOver()
            {
                return Resources.Player.Player_PlayOver;
            }

            public static Bitmap GetBmpPlayDisable()
            {
                return Resources.Player.Player_PlayDisabled;
            }

            #endregion PLAY

            #region PLAY SLOW

            /// <summary>
            /// The slow play getters follow the apply layout, reading Player_PlaySlow properties.
            /// </summary>
            public static Bitmap GetBmpPlaySlow()
            {
                return Resources.Player.Player_PlaySlowNorm;
            }

            public static Bitmap GetBmpPlaySlowOver()
            {
                return Resources.Player.Player_PlaySlowOver;
            }

            public static Bitmap GetBmpPlaySlowDisable()
            {
                return Resources.Player.Player_PlaySlowDisabled;
            }

            #endregion PLAY SLOW

            #region PAUSE

            /// <summary>
            /// Pause is the first Player group whose disabled getter ends in Disabled and not
            /// Disable.
            /// </summary>
            public static Bitmap GetBmpPause()
            {
                return Resources.Player.Player_PauseNorm;
            }

            public static Bitmap GetBmpPauseOver()
            {
                return Resources.Player.Player_PauseOver;
            }

            public static Bitmap GetBmpPauseDisabled()
            {
                return Resources.Player.Player_PauseDisabled;
            }

            #endregion PAUSE

            #region PLAY FF

            /// <summary>
            /// The FF and FB groups keep the Disable ending, and read Player_PlayFF and
            /// Player_PlayFB properties.
            /// </summary>
            public static Bitmap GetBmpPlayFF()
            {
                return Resources.Player.Player_PlayFFNorm;
            }

            public static Bitmap GetBmpPlayFFOver()
            {
                return Resources.Player.Player_PlayFFOver;
            }

            public static Bitmap GetBmpPlayFFDisable()
            {
                return Resources.Player.Player_PlayFFDisabled;
            }

            #endregion PLAY FF

            #region PLAY FB

            public static Bitmap GetBmpPlayFB()
            {
                return Resources.Player.Player_PlayFBNorm;
            }

            public static Bitmap GetBmpPlayFBOver()
            {
                return Resources.Player.Player_PlayFBOver;
            }

            public static Bitmap GetBmpPlayFBDisable()
            {
                return Resources.Player.Player_PlayFBDisabled;
            }

            #endregion PLAY FB

            #region PTZ
            /// <summary>
            /// The PTZ groups read properties suffixed _norm, _over and _disabled in lowercase,
            /// unlike the Player_ properties above. Their normal getters end in Normal instead of
            /// having no suffix.
            /// </summary>
            public static Bitmap GetBmpPtzNormal()
            {
                return Resources.Player.Ptz_Ico_norm;
            }

            public static Bitmap GetBmpPtzOver()
            {
                return Resources.Player.Ptz_Ico_over;
            }

            public static Bitmap GetBmpPtzDisabled()
            {
                return Resources.Player.Ptz_Ico_disabled;
            }
            #endregion PTZ

            #region PTZ TELE
            /// <summary>
            /// PTZ tele uses the same three-state layout, reading PtzTele_Ico properties.
            /// </summary>
            public static Bitmap GetBmpPtzTeleNormal()
            {
                return Resources.Player.PtzTele_Ico_norm;
            }

            public static Bitmap GetBmpPtzTeleOver()
            {
                return Resources.Player.PtzTele_Ico_over;
            }

            public static Bitmap GetBmpPtzTeleDisabled()
            {
                return Resources.Player.PtzTele_Ico_disabled;
            }
            #endregion PTZ TELE

            #region CAM TELE
            /// <summary>
            /// The camera tele getters use the short name CamTele, but read properties spelled
            /// CameraTele_Ico.
            /// </summary>
            public static Bitmap GetBmpCamTeleNormal()
            {
                return Resources.Player.CameraTele_Ico_norm;
            }

            public static Bitmap GetBmpCamTeleOver()
            {
                return Resources.Player.CameraTele_Ico_over;
            }

            public static Bitmap GetBmpCamTeleDisabled()
            {
                return Resources.Player.CameraTele_Ico_disabled;
            }
            #endregion CAM TELE

            #region PTZ WIPERON
            /// <summary>
            /// The wiper on and wiper off groups each have all three states, with On or Off placed
            /// before the state suffix in both getter and property names.
            /// </summary>
            public static Bitmap GetBmpPtzWiperOnNormal()
            {
                return Resources.Player.Ptz_WiperOn_norm;
            }

            public static Bitmap GetBmpPtzWiperOnOver()
            {
                return Resources.Player.Ptz_WiperOn_over;
            }

            public static Bitmap GetBmpPtzWiperOnDisabled()
            {
                return Resources.Player.Ptz_WiperOn_disabled;
            }
            #endregion PTZ WIPERON

            #region PTZ WIPEROFF
            /// <summary>
            /// Wiper off reads the Ptz_WiperOff properties and otherwise repeats the wiper on
            /// layout.
            /// </summary>
            public static Bitmap GetBmpPtzWiperOffNormal()
            {
                return Resources.Player.Ptz_WiperOff_norm;
            }

            public static Bitmap GetBmpPtzWiperOffOver()
            {
                return Resources.Player.Ptz_WiperOff_over;
            }

            public static Bitmap GetBmpPtzWiperOffDisabled()
            {
                return Resources.Player.Ptz_WiperOff_disabled;
            }
            #endregion PTZ WIPEROFF

            #region PTZ LEFT/RIGHT
            /// <summary>
            /// Direction buttons have only a normal and an over image each, with no disabled one.
            /// The over getters also carry the word Normal (GetBmpPtzLeftNormalOver), but they read
            /// the property ending in Over, with no underscore.
            /// </summary>
            public static Bitmap GetBmpPtzLeftNormal()
            {
                return Resources.Player.Ptz_Left;
            }

            public static Bitmap GetBmpPtzLeftNormalOver()
            {
                return Resources.Player.Ptz_LeftOver;
            }

            public static Bitmap GetBmpPtzRightNormal()
            {
                return Resources.Player.Ptz_Right;
            }

            public static Bitmap GetBmpPtzRightNormalOver()
            {
                return Resources.Player.Ptz_RightOver;
            }
            #endregion PTZ LEFT/RIGHT

            #region PTZ UP/DOWN
            /// <summary>
            /// Up and down follow the left and right layout: two getters per direction, with the
            /// over image read from the property ending in Over.
            /// </summary>
            public static Bitmap GetBmpPtzUpNormal()
            {
                return Resources.Player.Ptz_Up;
            }

            public static Bitmap GetBmpPtzUpNormalOver()
            {
                return Resources.Player.Ptz_UpOver;
            }

            public static Bitmap GetBmpPtzDownNormal()
            {
                return Resources.Player.Ptz_Down;
            }

            public static Bitmap GetBmpPtzDownNormalOver()
            {
                return Resources.Player.Ptz_DownOver;
            }
            #endregion PTZ UP/DOWN

            #region PTZ PRESET CURRENT
            /// <summary>
            /// The current preset likewise has only normal and over images, read from properties
            /// with lowercase _norm and _over suffixes.
            /// </summary>
            public static Bitmap GetBmpPtzPresetCurrentNormal()
            {
                return Resources.Player.PtzPresetCurrent_norm;
            }

            public static Bitmap GetBmpPtzPresetCurrentOver()
            {
                return Resources.Player.PtzPresetCurrent_over;
            }
            #endregion PTZ PRESET CURRENT

            #endregion PUBLIC METHODS
        }
    }
}
