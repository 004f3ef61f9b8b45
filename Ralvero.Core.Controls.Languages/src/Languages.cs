/*
 * Provides the application's localization layer: a fixed set of supported culture names, helpers
 * that convert between cultures, their English display names and semicolon-joined culture names, a
 * machine-wide registry value for the chosen language, and accessor objects that fetch localized
 * strings. A Languages instance builds one ResourceManager over the assembly's embedded Resource
 * resources and hands that same instance down to every nested accessor group. Each accessor calls
 * GetString without a culture argument, so the text it returns depends on the calling thread's
 * CurrentUICulture at the moment of the call. SetCulture or TestAndSetLanguage must therefore run
 * on a thread before that thread fetches strings in the new language. Several static helpers catch
 * all exceptions themselves and fall back to the neutral English culture, an empty string or an
 * empty list instead of throwing.
 */
using System.Globalization;

namespace Ralvero.Core.Controls.Languages
{
    public partial class Languages
    {
        /// <summary>
        /// Culture names passed to the CultureInfo constructor. Some are language-only, such as en,
        /// es and vi, and others carry a region, such as fr-FR. The same twelve names are listed
        /// again by hand in GetLanguageList and GetCultureList, so a culture added here is offered
        /// only once it is also added to both.
        /// </summary>
        public const string en = "en";
        public const string enUS = "en-US";
        public const string frFR = "fr-FR";
        public const string es = "es";
        public const string zhCHS = "zh-CHS";
        public const string zhCHT = "zh-CHT";
        public const string ptBR = "pt-BR";
        public const string nlNL = "nl-NL";
        public const string koKR = "ko-KR";
        public const string ruRU = "ru-RU";
        public const string csCZ = "cs-CZ";
        public const string vi = "vi";

        /// <summary>
        /// Shared with every nested accessor group. Only the constructor assigns it.
        /// </summary>
        private System.Resources.ResourceManager _rm;

        /// <summary>
        /// Entry points for the localized string groups. Each is built in the constructor around
        /// the same ResourceManager.
        /// </summary>
        public Global global;
        public Types types;
        public Dialogs dialogs;
        public WebForms webForms;
        /// <summary>
        /// UI culture of the thread that ran the constructor, captured at that moment.
        /// ResetThreadCulture restores it on whichever thread calls it.
        /// </summary>
        public CultureInfo originalCulture;


        public Languages()
        {
            // Resource base name: the namespace plus the neresx base name, looked up in this
            // assembly. Satellite assemblies for other cultures are found from it. If no resources
            // exist under this name, GetString calls throw MissingManifestResourceException.
            _rm = new System.Resources.ResourceManager("Ralvero.Core.Controls.Languages.Resource", System.Reflection.Assembly.GetExecutingAssembly());
            global = new Global(_rm);
            types = new Types(_rm);
            dialogs = new Dialogs(_rm);
            webForms = new WebForms(_rm);
            // Read after the accessor groups are built. Those constructors only store the
            // ResourceManager, so the order has no effect on the captured value.
            originalCulture = System.Threading.Thread.CurrentThread.CurrentUICulture;
        }

        /// <summary>
        /// Undoes SetCulture or TestAndSetLanguage on the calling thread only.
        /// </summary>
        public void ResetThreadCulture()
        {
            System.Threading.Thread.CurrentThread.CurrentUICulture = originalCulture;
            // Both cultures get the captured UI culture. If the thread's formatting culture
            // differed from its UI culture when the instance was built, after this call it matches
            // the UI culture instead of its earlier value.
            System.Threading.Thread.CurrentThread.CurrentCulture = originalCulture;
        }

        /// <summary>
        /// Retourne la liste des culture possible devant venir en premier la culture en court.
        /// en - en-US - fr-FR - es ....
        /// </summary>
        /// <returns></returns>
        public static System.Collections.Generic.List<string> GetLanguageList()
        {
            // Reads the current thread's UI culture, so the first entry follows whatever
            // SetCulture last set on this thread. It can be a culture outside the supported list.
            System.Globalization.CultureInfo currentCulture = System.Threading.Thread.CurrentThread.CurrentUICulture;
            System.Collections.Generic.List<string> availableLanguages = new System.Collections.Generic.List<string>();
            // The current culture always comes first. The checks below skip it if it is one of the
            // supported cultures, so it is not listed twice.
            availableLanguages.Add(currentCulture.EnglishName);
            // Each block below builds a supported culture and adds its English name only if that
            // exact name is not already present. For example, with fr-FR as the current UI
            // culture, the French entry is added here first and the fr-FR block further down adds
            // nothing.
            string cultureName = "";
            //czech
            cultureName = new System.Globalization.CultureInfo(csCZ).EnglishName;
            if (!availableLanguages.Contains(cultureName))
            {
                availableLanguages.Add(cultureName);
            }
            //english
            cultureName = new System.Globalization.CultureInfo(en).EnglishName;
            if (!availableLanguages.Contains(cultureName))
            {
                availableLanguages.Add(cultureName);
            }
            //usa
            cultureName = new System.Globalization.CultureInfo(enUS).EnglishName;
            if (!availableLanguages.Contains(cultureName))
            {
                availableLanguages.Add(cultureName);
            }
            //spanish
            cultureName = new System.Globalization.CultureInfo(es).EnglishName;
            if (!availableLanguages.Contains(cultureName))
            {
                availableLanguages.Add(cultureName);
            }
            //french
            cultureName = new System.Globalization.CultureInfo(frFR).EnglishName;
            if (!availableLanguages.Contains(cultureName))
            {
                availableLanguages.Add(cultureName);
            }
            //korean
            cultureName = new System.Globalization.CultureInfo(koKR).EnglishName;
            if (!availableLanguages.Contains(cultureName))
            {
                availableLanguages.Add(cultureName);
            }
            //dutch
            cultureName = new System.Globalization.CultureInfo(nlNL).EnglishName;
            if (!availableLanguages.Contains(cultureName))
            {
                availableLanguages.Add(cultureName);
            }
            //portuguese brazilian
            cultureName = new System.Globalization.CultureInfo(ptBR).EnglishName;
            if (!availableLanguages.Contains(cultureName))
            {
                availableLanguages.Add(cultureName);
            }
            //russian
            cultureName = new System.Globalization.CultureInfo(ruRU).EnglishName;
            if (!availableLanguages.Contains(cultureName))
            {
                availableLanguages.Add(cultureName);
            }
            //chinese simplified
            cultureName = new System.Globalization.CultureInfo(zhCHS).EnglishName;
            if (!availableLanguages.Contains(cultureName))
            {
                availableLanguages.Add(cultureName);
            }
            //chinese traditional
            cultureName = new System.Globalization.CultureInfo(zhCHT).EnglishName;
            if (!availableLanguages.Contains(cultureName))
            {
                availableLanguages.Add(cultureName);
            }
            //vietnamese
            cultureName = new System.Globalization.CultureInfo(vi).EnglishName;
            if (!availableLanguages.Contains(cultureName))
            {
                availableLanguages.Add(cultureName);
            }
            // At most thirteen entries: the current culture plus twelve supported ones, fewer when
            // the current culture is among them.
            return availableLanguages;
        }

        /// <summary>
        /// Return the english Default Culture Name
        /// </summary>
        /// <returns></returns>
        public static string GetDefaultCultureName()
        {
            // English name of the default culture. Matching on English names is how
            // GetCultureFromString turns a display string back into a culture.
            return GetDefaultCulture().EnglishName;
        }

        /// <summary>
        /// Return the default culture of the application.
        /// </summary>
        /// <returns></returns>
        public static CultureInfo GetDefaultCulture()
        {
            // Returns a new neutral English instance on each call. Callers should compare cultures
            // by Name or EnglishName, not by reference.
            return new CultureInfo(en);
        }

        /// <summary>
        /// Retourne la liste des cultures existantes (nécéssitant une resource traduite et associée)
        /// </summary>
        /// <returns></returns>
        public static System.Collections.Generic.List<string> GetCultureNameList()
        {
            // Any exception while building the list, such as a culture the platform cannot create,
            // gives a single-entry list with the default English name instead.
            try
            {
                System.Collections.Generic.List<string> listCulture = new System.Collections.Generic.List<string>();

                // English names are produced in GetCultureList order, which also defines the order
                // of display lists built from this result.
                foreach (CultureInfo culture in GetCultureList())
                    listCulture.Add(culture.EnglishName);

                return listCulture;
            }
            catch
            {
                return new System.Collections.Generic.List<string>() { GetDefaultCultureName() };
            }
        }

        /// <summary>
        /// Retourne la liste des cultures existantes (nécéssitant une resource traduite et associée)
        /// </summary>
        /// <returns></returns>
        public static System.Collections.Generic.List<CultureInfo> GetCultureList()
        {
            // Twelve new CultureInfo instances on every call, in a fixed order. GetCultureNameList
            // and GetCulturesFromString both follow this order, and a constructor failure here
            // propagates to the caller.
            return new System.Collections.Generic.List<CultureInfo>() { new CultureInfo(en), new CultureInfo(enUS), new CultureInfo(frFR), new CultureInfo(es), new CultureInfo(nlNL), new CultureInfo(zhCHS), new CultureInfo(zhCHT), new CultureInfo(koKR), new CultureInfo(ptBR), new CultureInfo(ruRU), new CultureInfo(csCZ), new CultureInfo(vi) };
        }

        /// <summary>
        /// Retourne un enregistrement de CultureInfo à partir de sa chaine
        /// </summary>
        /// <param name="strCulture">Chaine définissant la CultureInfo</param>
        /// <returns></returns>
        public static CultureInfo GetCultureFromString(string strCulture)
        {
            try
            {
                // Matches on EnglishName only, not on the culture name. Passing fr-FR therefore
                // finds nothing and returns English; the display name of fr-FR is what selects
                // French.
                foreach (CultureInfo culture in GetCultureList())
                    if (culture.EnglishName == strCulture)
                        return culture;

                // Unknown, empty or null input all end up here with the English culture, so no
                // call ever returns null.
                return GetDefaultCulture();
            }
            catch { return GetDefaultCulture(); }
        }

        /// <summary>
        /// Retourne une liste de CultureInfo à partir d'une liste de string
        /// </summary>
        /// <param name="strCultures"></param>
        /// <returns></returns>
        public static System.Collections.Generic.List<CultureInfo> GetCulturesFromString(System.Collections.Generic.List<string> strCultures)
        {
            // Created outside the try, so a failure partway returns whatever was collected before
            // the exception.
            System.Collections.Generic.List<CultureInfo> listCultureInfo = new System.Collections.Generic.List<CultureInfo>();
            try
            {
                // The result follows supported-culture order, not input order. Each input string
                // is resolved through GetCultureFromString, where an unrecognized string becomes
                // English.
                foreach (CultureInfo culture in GetCultureList())
                    foreach (string strCulture in strCultures)
                        if (culture.EnglishName == GetCultureFromString(strCulture).EnglishName)
                            listCultureInfo.Add(culture);
                // A null input list throws on the first outer pass, and the catch then returns the
                // empty list.
                return listCultureInfo;
            }
            catch { return listCultureInfo; }
        }

        /// <summary>
        /// Retourne la liste des string des cultures envirés courament
        /// </summary>
        /// <param name="cultureList"></param>
        /// <returns></returns>
        public static string GetCultureListString(System.Collections.Generic.List<CultureInfo> cultureList)
        {
            try
            {
                // Builds the string by concatenation in list order. The first culture gets no
                // leading separator, and each later one is prefixed with a semicolon.
                string strListCulture = "";
                // Parts are culture names such as fr-FR, not the English names that
                // GetCultureFromString matches. Example: en and fr-FR give en;fr-FR. An empty list
                // gives an empty string, and a null list is caught and also gives an empty string.
                foreach (CultureInfo culture in cultureList)
                    if (strListCulture == "")
                        strListCulture += culture.Name;
                    else
                        strListCulture += ";" + culture.Name;

                return strListCulture;
            }
            catch { return ""; }
        }

        /// <summary>
        /// Set the system language in the registry
        /// </summary>
        /// <param name="sLang"> ["fr-FR"; "en"]</param>
        public static void SetRegistryLanguage(string sLang)
        {
            try
            {
                // Writes the Language value under the Ralvero SYSTEM key in HKEY_LOCAL_MACHINE,
                // creating the key when it is absent. Writing to HKLM usually needs administrative
                // rights.
                Microsoft.Win32.RegistryKey cleSousCle;
                // true opens the key for writing. OpenSubKey returns null when the key does not
                // exist, which the next check handles by creating it.
                cleSousCle = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\RALVERO\SYSTEM", true);
                if (cleSousCle == null)
                {
                    cleSousCle = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\RALVERO\SYSTEM");
                }
                // Stored as a string value, the type that GetRegistryLanguage casts back to.
                cleSousCle.SetValue("Language", sLang, Microsoft.Win32.RegistryValueKind.String);
                // Forces the change to disk now instead of whenever the registry is next flushed.
                cleSousCle.Flush();
            }
            catch { }
        }

        /// <summary>
        /// Get the system language from the registry
        /// </summary>
        /// <returns> ["fr-FR"; "en"]</returns>
        public static string GetRegistryLanguage()
        {
            try
            {
                // Registry.GetValue returns null when the key is missing and the supplied empty
                // default when the key exists without a Language value. A value of another
                // registry type makes the cast throw, which the catch turns into an empty string.
                string sRegContent = (string)Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\RALVERO\SYSTEM", "Language", "");
                // The result is therefore either the stored text or an empty string, never null.
                if (sRegContent != null) return sRegContent;
                return "";
            }
            catch { return ""; }
        }

        /// <summary>
        /// Set the UI culture of the current thread
        /// </summary>
        public static void SetCulture(CultureInfo culture)
        {
            // Changes only the UI culture of the calling thread. Formatting of numbers and dates
            // still follows CurrentCulture, and other threads keep their own cultures. Later
            // resource lookups on this thread use the new culture.
            System.Threading.Thread.CurrentThread.CurrentUICulture = culture;
        }

        /// <summary>
        /// Test si le langage spécifié est le langage voulu pour cet IHM
        /// </summary>
        /// <param name="sLanguage">Langage à tester</param>
        /// <param name="abrevLang">nomenclature du langage ['fr', 'en', 'es', 'de']</param>
        /// <param name="sRalveroReg">Emplacement du langage en clef registre Ralvero( 'System.Language', 'System.enLanguage'"></param>
        /// <returns></returns>
        public static bool TestAndSetLanguage(string sLanguage, string abrevLang, string sRalveroReg)
        {
            // abrevLang must be a valid culture name. An unknown one throws
            // CultureNotFoundException here, since nothing in this method catches it.
            CultureInfo culture = new CultureInfo(abrevLang);
            // sLanguage is compared with the English display name, not the culture name. Example:
            // French (France) with abrevLang fr-FR matches, while fr-FR with fr-FR does not.
            if (culture.EnglishName == sLanguage)
            {
                // Only the UI culture is changed, as in SetCulture. The registry write that
                // follows can fail silently, yet the method still returns true.
                System.Threading.Thread.CurrentThread.CurrentUICulture = culture;
                // The value stored is sRalveroReg, not the culture name. Whatever the caller
                // passes here is what GetRegistryLanguage later returns.
                SetRegistryLanguage(sRalveroReg);
                return true;
            }
            // false leaves the thread culture and the registry untouched, so a caller can test
            // each candidate language in turn until one returns true.
            return false;
        }

        /// <summary>
        /// Determine si la culture utilise am et pm
        /// </summary>
        public static bool IsAmPmCulture(Languages lang)
        {
            // The answer comes only from the current thread's UI culture name. It is true for
            // exactly en or en-US, so en-GB or fr-FR give false. The culture's own time
            // designators are not consulted.
            bool bAmPm = false;
            // CultureInfo.ToString returns the culture name, such as en-US, which is compared with
            // the constants by exact, case-sensitive string equality.
            string sLang = System.Threading.Thread.CurrentThread.CurrentUICulture.ToString();
            if (sLang == en || sLang == enUS)
                bAmPm = true;
            return bAmPm;
        }

        #region Global
        public partial class Global
        {
            /// <summary>
            /// The same ResourceManager the outer Languages instance created. Global only passes it
            /// on to its nine groups.
            /// </summary>
            private System.Resources.ResourceManager _rm;
            public GeneralStrings generalStrings;
            public DialogPassword dialogPassword;
            public Incident incident;
            public Lpr lpr;
            public Vehicle vehicle;
            public WebTab webTab;
            public Equipment equipment;
            public Measure measure;
            public CameraRef cameraRef;


            /// <summary>
            /// Builds all nine groups at once, each holding the same ResourceManager, so every
            /// group sees the same resources and the same thread culture rules.
            /// </summary>
            public Global(System.Resources.ResourceManager rm)
            {
                _rm = rm;
                generalStrings = new GeneralStrings(_rm);
                dialogPassword = new DialogPassword(_rm);
                incident = new Incident(_rm);
                lpr = new Lpr(_rm);
                vehicle = new Vehicle(_rm);
                webTab = new WebTab(_rm);
                equipment = new Equipment(_rm);
                measure = new Measure(_rm);
                cameraRef = new CameraRef(_rm);
            }

            #region GeneralStrings
            public partial class GeneralStrings
            {
                /// <summary>
                /// Every method in this group is a one-line lookup with no caching of its own. The
                /// returned text is in the calling thread's current UI culture, falling back
                /// through parent cultures to the neutral resources. It is null when the key exists
                /// in none of them.
                /// </summary>
                private System.Resources.ResourceManager _rm;

                public GeneralStrings(System.Resources.ResourceManager rm)
                { _rm = rm; }

                /// <summary>
                /// The key differs from the method name: camera text is taken from a tree-node
                /// entry. Resource keys are matched case-sensitively by default, so a key must
                /// match the resource entry exactly.
                /// </summary>
                public string GetString_GLOBAL_STRING_CAMERA()
                { return _rm.GetString("DLG_TREENODE_Camera"); }

                public string GetString_GLOBAL_STRING_CAMERA_NAME()
                { return _rm.GetString("GLOBAL_STRING_CAMERA_NAME"); }

                /// <summary>
                /// Reads a dialog label entry, not a GLOBAL_STRING key.
                /// </summary>
                public string GetString_GLOBAL_STRING_LANES()
                { return _rm.GetString("DLG_Select_Label_Lanes"); }

                /// <summary>
                /// Key with mixed case, matched exactly as written.
                /// </summary>
                public string GetString_GLOBAL_STRING_LANE_ID()
                { return _rm.GetString("GLOBAL_STRING_Lane_Id"); }

                public string GetString_GLOBAL_STRING_MASK_NAME()
                { return _rm.GetString("GLOBAL_STRING_MASK_NAME"); }

                public string GetString_GLOBAL_STRING_MASK_NUMBER()
                { return _rm.GetString("GLOBAL_STRING_MASK_NUMBER"); }

                public string GetString_GLOBAL_STRING_GROUP_NUMBER()
                { return _rm.GetString("GLOBAL_STRING_GROUP_NUMBER"); }

                public string GetString_GLOBAL_STRING_MILE_STONE()
                { return _rm.GetString("GLOBAL_STRING_MILE_STONE"); }

                public string GetString_GLOBAL_STRING_LEFT()
                { return _rm.GetString("GLOBAL_STRING_LEFT"); }

                public string GetString_GLOBAL_STRING_RIGHT()
                { return _rm.GetString("GLOBAL_STRING_RIGHT"); }

                public string GetString_GLOBAL_STRING_LENGTH()
                { return _rm.GetString("GLOBAL_STRING_LENGTH"); }

                public string GetString_GLOBAL_STRING_LAUNCH_ERROR_TITLE()
                { return _rm.GetString("GLOBAL_STRING_LAUNCH_ERROR_TITLE"); }

                public string GetString_GLOBAL_STRING_LAUNCH_ERROR_REPORT()
                { return _rm.GetString("GLOBAL_STRING_LAUNCH_ERROR_REPORT"); }

                /// <summary>
                /// The key has an underscore that the method name lacks.
                /// </summary>
                public string GetString_GLOBAL_STRING_SELECTEDSEQUENCES()
                { return _rm.GetString("GLOBAL_STRING_SELECTED_SEQUENCES"); }

                public string GetString_GLOBAL_STRING_ERROR_TITLE()
                { return _rm.GetString("GLOBAL_STRING_ERROR_TITLE"); }

                public string GetString_GLOBAL_STRING_ERROR_REPORT()
                { return _rm.GetString("GLOBAL_STRING_ERROR_REPORT"); }

                public string GetString_GLOBAL_STRING_ERROR_LOGINTOSERVER_CREDENTIAL()
                { return _rm.GetString("GLOBAL_STRING_ERROR_LOGINTOSERVER_CREDENTIAL"); }

                public string GetString_GLOBAL_STRING_ERROR_LOGINTOSERVER_REDUNDANCY()
                { return _rm.GetString("GLOBAL_STRING_ERROR_LOGINTOSERVER_REDUNDANCY"); }

                public string GetString_GLOBAL_STRING_ERROR_LOGINTOSERVER_UNKNOWN()
                { return _rm.GetString("GLOBAL_STRING_ERROR_LOGINTOSERVER_UNKNOWN"); }

                public string GetString_GLOBAL_STRING_ERROR_LOGINTOSERVER_UNREACHABLE()
                { return _rm.GetString("GLOBAL_STRING_ERROR_LOGINTOSERVER_UNREACHABLE"); }

                public string GetString_GLOBAL_STRING_ERROR_LOGINTOSERVER_MAXCONNECTION()
                { return _rm.GetString("GLOBAL_STRING_ERROR_LOGINTOSERVER_MAXCONNECTION"); }

                public string GetString_GLOBAL_STRING_ERROR_LOGINTOSERVER_MONITORWITHOUTLIC()
                { return _rm.GetString("GLOBAL_STRING_ERROR_LOGINTOSERVER_MONITORWITHOUTLIC"); }

                public string GetString_GLOBAL_STRING_ERROR_LOGINTOSERVER_MANAGERWITHOUTLIC()
                { return _rm.GetString("GLOBAL_STRING_ERROR_LOGINTOSERVER_MANAGERWITHOUTLIC"); }

                public string GetString_GLOBAL_BUTTON_OK()
                { return _rm.GetString("GLOBAL_BUTTON_OK"); }

                public string GetString_GLOBAL_BUTTON_CLOSE()
                { return _rm.GetString("GLOBAL_BUTTON_CLOSE"); }

                public string GetString_GLOBAL_BUTTON_APPLY()
                { return _rm.GetString("GLOBAL_BUTTON_APPLY"); }

                public string GetString_GLOBAL_BUTTON_RELOAD()
                { return _rm.GetString("GLOBAL_BUTTON_RELOAD"); }

                public string GetString_GLOBAL_BUTTON_CANCEL()
                { return _rm.GetString("GLOBAL_BUTTON_CANCEL"); }

                public string GetString_GLOBAL_BUTTON_YES()
                { return _rm.GetString("GLOBAL_BUTTON_YES"); }

                public string GetString_GLOBAL_BUTTON_NO()
                { return _rm.GetString("GLOBAL_BUTTON_NO"); }

                public string GetString_GLOBAL_STRING_ROLE()
                { return _rm.GetString("GLOBAL_STRING_ROLE"); }

                public string GetString_GLOBAL_STRING_ROLES()
                { return _rm.GetString("GLOBAL_STRING_ROLES"); }

                public string GetString_GLOBAL_STRING_ROLERIGHTS()
                { return _rm.GetString("GLOBAL_STRING_ROLERIGHTS"); }

                public string GetString_GLOBAL_STRING_CONNECTING_TO_SERVER()
                { return _rm.GetString("GLOBAL_STRING_CONNECTING_TO_SERVER"); }

                public string GetString_GLOBAL_STRING_LOGIN()
                { return _rm.GetString("GLOBAL_STRING_LOGIN"); }

                public string GetString_GLOBAL_STRING_LOGOUT()
                { return _rm.GetString("GLOBAL_STRING_LOGOUT"); }

                public string GetString_GLOBAL_STRING_USERLOGIN()
                { return _rm.GetString("GLOBAL_STRING_USERLOGIN"); }

                /// <summary>
                /// Both password methods read keys without USER in them.
                /// </summary>
                public string GetString_GLOBAL_STRING_USERPWD()
                { return _rm.GetString("GLOBAL_STRING_PWD"); }

                public string GetString_GLOBAL_STRING_RE_USERPWD()
                { return _rm.GetString("GLOBAL_STRING_RE_PWD"); }

                /// <summary>
                /// Server text comes from the web-server entry.
                /// </summary>
                public string GetString_GLOBAL_STRING_SERVER()
                { return _rm.GetString("GLOBAL_STRING_WEB_SERVER"); }

                public string GetString_GLOBAL_STRING_ALL_LOGIN_FIELD_NEEDED()
                { return _rm.GetString("GLOBAL_STRING_ALL_LOGIN_FIELD_NEEDED"); }

                public string GetString_GLOBAL_STRING_ERROR_LOGINTOSERVER()
                { return _rm.GetString("GLOBAL_STRING_ERROR_LOGINTOSERVER"); }

                public string GetString_GLOBAL_STRING_INHIB_TIMEOUT()
                { return _rm.GetString("GLOBAL_STRING_INHIB_TIMEOUT"); }

                public string GetString_GLOBAL_STRING_DEFINEAS_DEFAULTLOGIN()
                { return _rm.GetString("GLOBAL_STRING_DEFINEAS_DEFAULTLOGIN"); }

                public string GetString_GLOBAL_STRING_MODIFY_PWD()
                { return _rm.GetString("GLOBAL_STRING_MODIFY_PWD"); }

                public string GetString_GLOBAL_STRING_ERROR_DIFFERENT_PWD()
                { return _rm.GetString("GLOBAL_STRING_ERROR_DIFFERENT_PWD"); }

                public string GetString_GLOBAL_STRING_SERVER_NAME()
                { return _rm.GetString("GLOBAL_STRING_SERVER_NAME"); }

                public string GetString_GLOBAL_STRING_POSITION()
                { return _rm.GetString("GLOBAL_STRING_POSITION"); }

                public string GetString_GLOBAL_STRING_COMPRESSION_RATE()
                { return _rm.GetString("GLOBAL_STRING_COMPRESSION_RATE"); }

                public string GetString_GLOBAL_STRING_COMPRESSION_QUALITY()
                { return _rm.GetString("GLOBAL_STRING_COMPRESSION_QUALITY"); }

                public string GetString_GLOBAL_STRING_ENCODER()
                { return _rm.GetString("GLOBAL_STRING_ENCODER"); }

                public string GetString_GLOBAL_STRING_SAMPLE_FPS()
                { return _rm.GetString("GLOBAL_STRING_SAMPLE_FPS"); }

                public string GetString_GLOBAL_STRING_SAMPLE_SIZE()
                { return _rm.GetString("GLOBAL_STRING_SAMPLE_SIZE"); }

                public string GetString_GLOBAL_STRING_CONVERSION()
                { return _rm.GetString("GLOBAL_STRING_CONVERSION"); }

                public string GetString_GLOBAL_STRING_OSD()
                { return _rm.GetString("GLOBAL_STRING_OSD"); }

                public string GetString_GLOBAL_STRING_INCARROW()
                { return _rm.GetString("GLOBAL_STRING_INCARROW"); }

                public string GetString_GLOBAL_STRING_STYLE()
                { return _rm.GetString("GLOBAL_STRING_STYLE"); }

                public string GetString_GLOBAL_STRING_BITMAP()
                { return _rm.GetString("GLOBAL_STRING_BITMAP"); }

                public string GetString_DLG_STRING_TITLE_EXPORTCLIP_SETTINGS()
                { return _rm.GetString("DLG_STRING_TITLE_EXPORTCLIP_SETTINGS"); }

                public string GetString_GLOBAL_STRING_CURRENTS_INCIDENTS()
                { return _rm.GetString("GLOBAL_STRING_CURRENTS_INCIDENTS"); }

                public string GetString_GLOBAL_STRING_PAST_INCIDENTS()
                { return _rm.GetString("GLOBAL_STRING_PAST_INCIDENTS"); }

                public string GetString_GLOBAL_STRING_LABEL_AND_OR()
                { return _rm.GetString("GLOBAL_STRING_LABEL_AND_OR"); }

                public string GetString_GLOBAL_STRING_LABEL_FIELD()
                { return _rm.GetString("GLOBAL_STRING_LABEL_FIELD"); }

                public string GetString_GLOBAL_STRING_LABEL_OPERATOR()
                { return _rm.GetString("GLOBAL_STRING_LABEL_OPERATOR"); }

                public string GetString_GLOBAL_STRING_LABEL_VALEUR()
                { return _rm.GetString("GLOBAL_STRING_LABEL_VALEUR"); }

                public string GetString_GLOBAL_STRING_DATE()
                { return _rm.GetString("GLOBAL_STRING_DATE"); }

                public string GetString_GLOBAL_STRING_TIME()
                { return _rm.GetString("GLOBAL_STRING_TIME"); }

                public string GetString_GLOBAL_STRING_DATE_TIME()
                { return _rm.GetString("GLOBAL_STRING_DATE_TIME"); }

                public string GetString_GLOBAL_STRING_MONITORID()
                { return _rm.GetString("GLOBAL_STRING_MONITORID"); }

                public string GetString_GLOBAL_STRING_METRICPOINT()
                { return _rm.GetString("GLOBAL_STRING_METRICPOINT"); }

                public string GetString_GLOBAL_STRING_ROUTENAME()
                { return _rm.GetString("GLOBAL_STRING_ROUTENAME"); }

                /// <summary>
                /// Category text uses the shorter CATEGORY key, not INCCATEGORY.
                /// </summary>
                public string GetString_GLOBAL_STRING_INCCATEGORY()
                { return _rm.GetString("GLOBAL_STRING_CATEGORY"); }

                public string GetString_GLOBAL_STRING_COMMENT()
                { return _rm.GetString("GLOBAL_STRING_COMMENT"); }

                public string GetString_GLOBAL_STRING_NOTE()
                { return _rm.GetString("GLOBAL_STRING_NOTE"); }

                public string GetString_GLOBAL_STRING_EDITION_MODE()
                { return _rm.GetString("GLOBAL_STRING_EDITION_MODE"); }

                public string GetString_GLOBAL_STRING_LIVE_MODE()
                { return _rm.GetString("GLOBAL_STRING_LIVE_MODE"); }

                /// <summary>
                /// Shares a dialog label entry with the camera selection dialog.
                /// </summary>
                public string GetString_GLOBAL_STRING_SELECT_CAMERAS()
                { return _rm.GetString("DLG_Select_Label_Cameras"); }

                public string GetString_GLOBAL_STRING_ALL()
                { return _rm.GetString("GLOBAL_STRING_ALL"); }

                public string GetString_GLOBAL_STRING_NOTDEFINED()
                { return _rm.GetString("GLOBAL_STRING_NOTDEFINED"); }

                public string GetString_GLOBAL_STRING_NONE()
                { return _rm.GetString("GLOBAL_STRING_NONE"); }

                public string GetString_GLOBAL_STRING_ACKNOLEDGE_INC()
                { return _rm.GetString("GLOBAL_STRING_ACKNOLEDGE_INC"); }

                public string GetString_GLOBAL_STRING_ACKNOLEDGE_STATION()
                { return _rm.GetString("GLOBAL_STRING_ACKNOLEDGE_STATION"); }

                public string GetString_GLOBAL_STRING_TYPE_INCIDENT()
                { return _rm.GetString("GLOBAL_STRING_TYPE_INCIDENT"); }
                
                public string GetString_GLOBAL_STRING_DURATION()
                { return _rm.GetString("GLOBAL_STRING_DURATION"); }

                public string GetString_GLOBAL_STRING_ARCHIVE()
                { return _rm.GetString("GLOBAL_STRING_ARCHIVE"); }

                public string GetString_GLOBAL_STRING_ALL_LANES()
                { return _rm.GetString("GLOBAL_STRING_ALL_LANES"); }

                public string GetString_GLOBAL_STRING_RESET()
                { return _rm.GetString("GLOBAL_STRING_RESET"); }

                public string GetString_GLOBAL_STRING_SYNCHRONIZE()
                { return _rm.GetString("GLOBAL_STRING_SYNCHRONIZE"); }

                public string GetString_GLOBAL_STRING_SEQ_PATH()
                { return _rm.GetString("GLOBAL_STRING_SEQ_PATH"); }

                public string GetString_GLOBAL_STRING_SEQ_NAME()
                { return _rm.GetString("GLOBAL_STRING_SEQ_NAME"); }

                public string GetString_GLOBAL_STRING_ID()
                { return _rm.GetString("GLOBAL_STRING_ID"); }

                public string GetString_GLOBAL_STRING_ADD()
                { return _rm.GetString("GLOBAL_STRING_ADD"); }

                public string GetString_GLOBAL_STRING_ADD_SELECTION()
                { return _rm.GetString("GLOBAL_STRING_ADD_SELECTION"); }

                public string GetString_GLOBAL_STRING_REMOVE_SELECTION()
                { return _rm.GetString("GLOBAL_STRING_REMOVE_SELECTION"); }

                public string GetString_GLOBAL_STRING_MOVEUP()
                { return _rm.GetString("GLOBAL_STRING_MOVEUP"); }
                
                public string GetString_GLOBAL_STRING_MOVEDOWN()
                { return _rm.GetString("GLOBAL_STRING_MOVEDOWN"); }

                public string GetString_GLOBAL_REL_CONTAIN()
                { return _rm.GetString("GLOBAL_REL_CONTAIN"); }

                public string GetString_GLOBAL_REL_EMPTY()
                { return _rm.GetString("GLOBAL_REL_EMPTY"); }
                
                public string GetString_GLOBAL_REL_ENDWITH()
                { return _rm.GetString("GLOBAL_REL_ENDWITH"); }

                public string GetString_GLOBAL_REL_IS()
                { return _rm.GetString("GLOBAL_REL_IS"); }

                public string GetString_GLOBAL_REL_NOT_CONTAIN()
                { return _rm.GetString("GLOBAL_REL_NOT_CONTAIN"); }
                
                public string GetString_GLOBAL_REL_NOT_EMPTY()
                { return _rm.GetString("GLOBAL_REL_NOT_EMPTY"); }

                public string GetString_GLOBAL_REL_NOT_ENDWITH()
                { return _rm.GetString("GLOBAL_REL_NOT_ENDWITH"); }
                
                public string GetString_GLOBAL_REL_NOT_STARWITH()
                { return _rm.GetString("GLOBAL_REL_NOT_STARWITH"); }
                
                public string GetString_GLOBAL_REL_STARTWITH()
                { return _rm.GetString("GLOBAL_REL_STARTWITH"); }

                public string GetString_GLOBAL_REL_AND()
                { return _rm.GetString("GLOBAL_REL_AND"); }
                
                public string GetString_GLOBAL_REL_OR()
                { return _rm.GetString("GLOBAL_REL_OR"); }

                /// <summary>
                /// Method name and key both use the spelling SRTING, so the two stay in step.
                /// </summary>
                public string GetString_GLOBAL_SRTING_FILTER_APPLIED()
                { return _rm.GetString("GLOBAL_SRTING_FILTER_APPLIED"); }

                public string GetString_GLOBAL_STRING_SEQ_ONSERVER()
                { return _rm.GetString("GLOBAL_STRING_SEQ_ONSERVER"); }

                
				/// <summary>
				/// This and the four methods below read DLG_MSG entries even though their names
				/// start with GLOBAL.
				/// </summary>
				public string GetString_GLOBAL_DISCONNECT_FROMSERVER()
				{ return _rm.GetString("DLG_MSG_DISCONNECT_FROMSERVER"); }

				public string GetString_GLOBAL_DOYOUWANT_DISCONNECT_FROMSERVER()
				{ return _rm.GetString("DLG_MSG_DOYOUWANT_DISCONNECT_FROMSERVER"); }

				public string GetString_GLOBAL_DOYOUWANT_RECONNECT_TOSERVER()
				{ return _rm.GetString("DLG_MSG_DOYOUWANT_RECONNECT_TOSERVER"); }

				public string GetString_GLOBAL_DOYOUWANT_RECONNECT_TOSERVERRED()
				{ return _rm.GetString("DLG_MSG_DOYOUWANT_RECONNECT_TOSERVERRED"); }

				public string GetString_GLOBAL_SERVER_DISCONNECTED()
				{ return _rm.GetString("DLG_MSG_SERVER_DISCONNECTED"); }


				public string GetString_DLG_TITLE_FILTER_LIST()
				{ return _rm.GetString("DLG_TITLE_FILTER_LIST"); }


				public string GetString_DLG_TITLE_MODIFY_FILTER()
				{ return _rm.GetString("DLG_TITLE_MODIFY_FILTER"); }


				public string GetString_GLOBAL_STRING_SET_DEFAULT()
				{ return _rm.GetString("GLOBAL_STRING_SET_DEFAULT"); }

				/// <summary>
				/// The key contains STRING, which the method name leaves out.
				/// </summary>
				public string GetString_GLOBAL_STARTUP_FILTER()
				{ return _rm.GetString("GLOBAL_STRING_STARTUP_FILTER"); }
								
				public string GetString_GLOBAL_STRING_SELECT_CLAUSE_RELATION()
				{ return _rm.GetString("GLOBAL_STRING_SELECT_CLAUSE_RELATION"); }

				public string GetString_GLOBAL_STRING_LANGUAGE()
				{ return _rm.GetString("GLOBAL_STRING_LANGUAGE"); }

				public string GetString_GLOBAL_STRING_SAVE_CHANGES()
				{ return _rm.GetString("GLOBAL_STRING_SAVE_CHANGES"); }

				/// <summary>
				/// These three filter methods use the STRING spelling in their names but read
				/// SRTING keys, so renaming either side alone breaks the lookup.
				/// </summary>
				public string GetString_GLOBAL_STRING_FILTER_EDITION()
				{ return _rm.GetString("GLOBAL_SRTING_FILTER_EDITION"); }

				public string GetString_GLOBAL_STRING_FILTER_LIST()
				{ return _rm.GetString("GLOBAL_SRTING_FILTER_LIST"); }

				public string GetString_GLOBAL_STRING_FILTER_NAME()
				{ return _rm.GetString("GLOBAL_SRTING_FILTER_NAME"); }

				public string GetString_GLOBAL_STRING_DISKSPACE_CRITICAL()
				{ return _rm.GetString("GLOBAL_STRING_DISKSPACE_CRITICAL"); }

				public string GetString_GLOBAL_STRING_NEWPANEL()
				{ return _rm.GetString("GLOBAL_STRING_NEWPANEL"); }

				public string GetString_GLOBAL_STRING_TABSHEET_INCIDENTLIVE()
				{ return _rm.GetString("GLOBAL_STRING_TABSHEET_INCIDENTLIVE"); }

				public string GetString_GLOBAL_STRING_TABSHEET_SEQUENCES()
				{ return _rm.GetString("GLOBAL_STRING_TABSHEET_SEQUENCES"); }

				public string GetString_GLOBAL_STRING_TABSHEET_PANEL()
				{ return _rm.GetString("GLOBAL_STRING_TABSHEET_PANEL"); }
								
				public string GetString_GLOBAL_STRING_TABSHEET_TUNING()
				{ return _rm.GetString("GLOBAL_STRING_TABSHEET_TUNING"); }

				public string GetString_GLOBAL_STRING_TABSHEET_USERACCOUNT()
				{ return _rm.GetString("GLOBAL_STRING_TABSHEET_USERACCOUNT"); }

				public string GetString_GLOBAL_STRING_TABSHEET_MEASUREMENTS()
				{ return _rm.GetString("GLOBAL_STRING_TABSHEET_MEASUREMENTS"); }

				public string GetString_GLOBAL_STRING_TABSHEET_INCIDENTS_TRAFFIC()
				{ return _rm.GetString("GLOBAL_STRING_TABSHEET_INCIDENTS_TRAFFIC"); }

				public string GetString_GLOBAL_STRING_TABSHEET_INCIDENTS_TECHNICAL()
				{ return _rm.GetString("GLOBAL_STRING_TABSHEET_INCIDENTS_TECHNICAL"); }

				public string GetString_GLOBAL_STRING_TABSHEET_LISTEQT()
				{ return _rm.GetString("GLOBAL_STRING_TABSHEET_LISTEQT"); }

				public string GetString_GLOBAL_STRING_TABSHEET_LOGS()
				{ return _rm.GetString("GLOBAL_STRING_TABSHEET_LOGS"); }

				public string GetString_GLOBAL_STRING_TABSHEET_SERVERSETTINGS()
				{ return _rm.GetString("GLOBAL_STRING_TABSHEET_SERVERSETTINGS"); }

				public string GetString_GLOBAL_STRING_TABSHEET_DASHBOARD()
				{
					return _rm.GetString("GLOBAL_STRING_TABSHEET_DASHBOARD");
				}

				/// <summary>
				/// Mixed-case key, as for the lane id.
				/// </summary>
				public string GetString_GLOBAL_STRING_FROM()
				{ return _rm.GetString("GLOBAL_STRING_From"); }

				public string GetString_GLOBAL_STRING_TO()
				{ return _rm.GetString("GLOBAL_STRING_To"); }

				public string GetString_GLOBAL_STRING_Product()
				{ return _rm.GetString("GLOBAL_STRING_Product"); }

				public string GetString_GLOBAL_STRING_Computer()
				{ return _rm.GetString("GLOBAL_STRING_Computer"); }

				/// <summary>
				/// The last accessor in this group. A new string needs both a method here and a
				/// matching entry in the neutral resource file, plus entries in each culture's file
				/// to be translated.
				/// </summary>
				public string GetString_GLOBAL_STRING_Analyzer()
				{ return _rm.GetString("GLOBAL_STRING_Analyzer"); }

				
			}
            #endregion
        }
        #endregion
    }
}
