/*
 * Supplies localized texts for the web pages. WebForms builds one wrapper per page area from a
 * single ResourceManager and exposes the wrappers as public fields. Each wrapper's getters return
 * the string stored under one fixed WEB_ key, looked up on every call against the current UI
 * culture, so nothing is cached. The Description attributes only note where each text appears.
 */
using System.ComponentModel;
using System.Resources;
using System.Text;

namespace Ralvero.Core.Controls.Languages
{
    public partial class Languages
    {
        public partial class WebForms
        {
            /// <summary>
            /// Kept next to the sub-wrappers; in WebForms only the constructor touches it.
            /// </summary>
            ResourceManager _rm;

            /// <summary>
            /// The wrappers are public, writable fields rather than properties, so any caller can
            /// replace one, and later readers then get the replacement.
            /// </summary>
            public Languages.WebForms.Master master;

            public Languages.WebForms.Login login;

            public Languages.WebForms.Vehicle vehicle;

            public Languages.WebForms.Equipment equipment;

            public Languages.WebForms.Statistics statistics;

            public Languages.WebForms.Incident incident;

            public Languages.WebForms.LprClassifSettings lprClassifSettings;

            public Languages.WebForms.VmsSettings vmsSettings;

            public Languages.WebForms.GlobalSettings globalSettings;

            /// <summary>
            /// Passes the same rm to all nine wrappers, so they share one manager and one
            /// culture-fallback chain. For Master, Login, Vehicle, Equipment and Statistics, whose
            /// constructors only store rm, creation order has no effect.
            /// </summary>
            public WebForms(ResourceManager rm)
            {
                _rm = rm;
                // A null rm is passed on unchecked. For these wrappers it fails only when one of
                // their getters is called.
                login = new Languages.WebForms.Login(rm);
                vehicle = new Languages.WebForms.Vehicle(rm);
                equipment = new Languages.WebForms.Equipment(rm);
                statistics = new Languages.WebForms.Statistics(rm);
                incident = new Languages.WebForms.Incident(rm);
                lprClassifSettings = new Languages.WebForms.LprClassifSettings(rm);
                vmsSettings = new Languages.WebForms.VmsSettings(rm);
                master = new Languages.WebForms.Master(rm);
                globalSettings = new Languages.WebForms.GlobalSettings(rm);
            }

            /// <summary>
            /// Master reads the WEB_MASTER_ keys for the shared page frame. Like its siblings, it
            /// keeps only the ResourceManager.
            /// </summary>
            [Description("Langue : Master page")]
            public class Master
            {
                ResourceManager _rm;

                /// <summary>
                /// Stores rm as given, with no check.
                /// </summary>
                [Description("Master page : Processing time")]
                public Master(ResourceManager rm)
                {
                    _rm = rm;
                }

                /// <summary>
                /// Returns only the label; no time is measured here.
                /// </summary>
                [Description("Master page : Processing time")]
                public string GetString_ProcessingTime()
                {
                    return _rm.GetString("WEB_MASTER_PROCESSINGTIME");
                }

                /// <summary>
                /// The five menu getters (vehicle, equipment, incident, statistics, settings) each
                /// read one WEB_MASTER_MENU_ key. Adding a menu entry means adding a key and a
                /// getter together.
                /// </summary>
                [Description("Master page : Menu vehicle")]
                public string GetString_MenuVehicle()
                {
                    return _rm.GetString("WEB_MASTER_MENU_VEHICLE");
                }

                [Description("Master page : Menu equipment")]
                public string GetString_MenuEquipment()
                {
                    return _rm.GetString("WEB_MASTER_MENU_EQUIPMENT");
                }

                [Description("Master page : Menu incident")]
                public string GetString_MenuIncident()
                {
                    return _rm.GetString("WEB_MASTER_MENU_INCIDENT");
                }

                [Description("Master page : Menu statistics")]
                public string GetString_MenuStatistics()
                {
                    return _rm.GetString("WEB_MASTER_MENU_STATISTICS");
                }

                [Description("Master page : Menu settings")]
                public string GetString_MenuSettings()
                {
                    return _rm.GetString("WEB_MASTER_MENU_SETTINGS");
                }
            }

            /// <summary>
            /// Login reads the WEB_LOGIN_ keys. Several of them label values, such as version or
            /// licence, that the caller fills in.
            /// </summary>
            [Description("Langue : Login")]
            public class Login
            {
                ResourceManager _rm;

                public Login(ResourceManager rm)
                {
                    _rm = rm;
                }

                /// <summary>
                /// Username and Password are field captions only; no credential passes through this
                /// class.
                /// </summary>
                [Description("Login scren : Username")]
                public string GetString_Username()
                {
                    return _rm.GetString("WEB_LOGIN_USERNAME");
                }

                [Description("Login scren : Password")]
                public string GetString_Password()
                {
                    return _rm.GetString("WEB_LOGIN_PASSWORD");
                }

                [Description("Login screen : Remember password")]
                public string GetString_RememberPassword()
                {
                    return _rm.GetString("WEB_LOGIN_REMEMBERPASSWORD");
                }

                /// <summary>
                /// IntroUsername is a separate key from Username, so the introductory text and the
                /// field label can differ.
                /// </summary>
                [Description("Login scren : Introduction username")]
                public string GetString_IntroUsername()
                {
                    return _rm.GetString("WEB_LOGIN_INTROUSERNAME");
                }

                [Description("Login screen : Welcome ")]
                public string GetString_Welcome()
                {
                    return _rm.GetString("WEB_LOGIN_WELCOME");
                }

                /// <summary>
                /// Logout has its own key despite sharing a Description with RememberPassword.
                /// </summary>
                [Description("Login screen : Remember password")]
                public string GetString_Logout()
                {
                    return _rm.GetString("WEB_LOGIN_LOGOUT");
                }

                /// <summary>
                /// Unit label for a day count. The number is produced and placed by the caller.
                /// </summary>
                [Description("Login screen : Day")]
                public string GetString_Days()
                {
                    return _rm.GetString("WEB_LOGIN_DAYS");
                }

                [Description("Login screen : Version")]
                public string GetString_Version()
                {
                    return _rm.GetString("WEB_LOGIN_VERSION");
                }

                [Description("Login screen : License")]
                public string GetString_License()
                {
                    return _rm.GetString("WEB_LOGIN_LICENSE");
                }

                /// <summary>
                /// The key is spelled WEB_LOGIN_LICENSEUNKOWN. The resource entry must match that
                /// spelling exactly for text to come back instead of null.
                /// </summary>
                [Description("Login screen : License")]
                public string GetString_LicenseUnkown()
                {
                    return _rm.GetString("WEB_LOGIN_LICENSEUNKOWN");
                }

                [Description("Login screen : Version")]
                public string GetString_VersionUnkown()
                {
                    return _rm.GetString("WEB_LOGIN_VERSIONUNKOWN");
                }

                /// <summary>
                /// Generic unknown-value text under WEB_LOGIN_UNKOWN, separate from the licence-
                /// and version-specific variants above.
                /// </summary>
                [Description("Login screen : Version")]
                public string GetString_Unkown()
                {
                    return _rm.GetString("WEB_LOGIN_UNKOWN");
                }
            }

            /// <summary>
            /// Vehicle and Equipment both expose NumberOf…, LastUpdate and Refresh, but under
            /// WEB_VEHICLE_ and WEB_EQUIP_ keys, so the two pages are translated independently.
            /// </summary>
            [Description("Langue : Vehicle")]
            public class Vehicle
            {
                ResourceManager _rm;

                public Vehicle(ResourceManager rm)
                {
                    _rm = rm;
                }

                /// <summary>
                /// Caption for the vehicle count; the count itself is supplied by the caller.
                /// </summary>
                [Description("Vehicle scren : Number of vehicles")]
                public string GetString_NumberOfVehicles()
                {
                    return _rm.GetString("WEB_VEHICLE_NUMBERVEHICLES");
                }

                [Description("Vehicle screen : Last refresh")]
                public string GetString_LastUpdate()
                {
                    return _rm.GetString("WEB_VEHICLE_LASTUPDATE");
                }

                [Description("Vehicle screen : Refresh")]
                public string GetString_Refresh()
                {
                    return _rm.GetString("WEB_VEHICLE_REFRESH");
                }
            }

            /// <summary>
            /// Same three captions as Vehicle, read from WEB_EQUIP_ keys.
            /// </summary>
            [Description("Langue : Equipment")]
            public class Equipment
            {
                ResourceManager _rm;

                public Equipment(ResourceManager rm)
                {
                    _rm = rm;
                }

                [Description("Equipment scren : Number of equipment")]
                public string GetString_NumberOfEquipment()
                {
                    return _rm.GetString("WEB_EQUIP_NUMBEREQUIPMENT");
                }

                [Description("Equipment screen : Last refresh")]
                public string GetString_LastUpdate()
                {
                    return _rm.GetString("WEB_EQUIP_LASTUPDATE");
                }

                [Description("Equipment screen : Refresh")]
                public string GetString_Refresh()
                {
                    return _rm.GetString("WEB_EQUIP_REFRESH");
                }
            }

            [Description("Langue : Equipment")]
            public partial class Statistics
            {
                /// <summary>
                /// The only state in Statistics; it is set by the constructor and read by each
                /// getter.
                /// </summary>
                ResourceManager _rm;

                public Statistics(ResourceManager rm)
                {
                    _rm = rm;
                }

                /// <summary>
                /// The light-vehicle and truck count captions are two keys, one per vehicle class.
                /// </summary>
                [Description("Statistics screen : Number of light vehicles")]
                public string GetString_NumberOfLightVehicles()
                {
                    return _rm.GetString("WEB_STATS_NUMLIGHTVEHICLES");
                }
                
                [Description("Statistics screen : Number of trucks")]
                public string GetString_NumberOfTrucks()
                {
                    return _rm.GetString("WEB_STATS_NUMTRUCKS");
                }

                /// <summary>
                /// Too-fast, too-close and combined incidents each have a key. The combined count
                /// is labelled separately rather than built from the other two captions.
                /// </summary>
                [Description("Statistics screen : Number of too fast incidents")]
                public string GetString_NumberOfTooFastInc()
                {
                    return _rm.GetString("WEB_STATS_NUMTOOFASTINC");
                }

                [Description("Statistics screen : Number of too close incidents")]
                public string GetString_NumberOfTooCloseInc()
                {
                    return _rm.GetString("WEB_STATS_NUMTOOCLOSEINC");
                }

                [Description("Statistics screen : Number of too fast and too close incidents")]
                public string GetString_NumberOfTooFastCloseInc()
                {
                    return _rm.GetString("WEB_STATS_NUMTOOFASTCLOSEINC");
                }

                /// <summary>
                /// Label for the event ratio. The ratio is computed by the caller, not here.
                /// </summary>
                [Description("Statistics screen : Event ratio")]
                public string GetString_EventRatio()
                {
                    return _rm.GetString("WEB_STATS_EVENTRATIO");
                }
            }
        }
    }
}
