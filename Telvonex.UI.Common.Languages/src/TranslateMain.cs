using System.Collections.Generic;
using System.Globalization;
using System.Threading;

using Telvonex.UI.Common.Languages.Forms;
using Telvonex.UI.Common.Languages.Tutorial;
using Telvonex.UI.Common.Languages.Types;

using RESTypes = Telvonex.UI.Common.Languages.Types.Resources.Resource;   // To resolve ambiguity

namespace Telvonex.UI.Common.Languages
{
    /* 20180306:
     * The resource files (resx) must be created/exist in the assembly that will contain it, '.Resources' namespace in this case. */

    public class TranslateMain
    {
        /// <summary>
        /// Starts as the invariant culture, so until a language is chosen, SetThreadCulture pushes
        /// invariant formatting and neutral resources onto threads.
        /// </summary>
        private static System.Globalization.CultureInfo _currentCulture = CultureInfo.InvariantCulture;

        private readonly System.Resources.ResourceManager _rmTypes;
        private readonly System.Resources.ResourceManager _rmForms;
        private readonly System.Resources.ResourceManager _rmTutorial;

        private TranslateForm _translateForm;
        private TranslateType _translateType;
        private TranslateTutorial _translateTutorial;

        public static System.Globalization.CultureInfo CurrentCulture
        {
            get
            {
                return _currentCulture;
            }
            set
            {
                // A null assignment is ignored and the previous culture stays in effect.
                if (null == value)
                    return;

                if (!value.Equals(_currentCulture))
                {
                    _currentCulture = value;
                }
            }
        }

        public TranslateType TranslateType
        {
            get
            {
                return _translateType;
            }
        }

        public TranslateForm TranslateForm
        {
            get
            {
                return _translateForm;
            }
        }

        public TranslateTutorial TranslateTutorial
        {
            get
            {
                return _translateTutorial;
            }
        }

        public TranslateMain()
        {
            // Create Resources
            if (null == _rmTypes)
            {
                // Each manager is bound to the resource class of its own area, so forms, data
                // types and tutorial text are looked up in separate resource sets.
                _rmTypes = new System.Resources.ResourceManager(typeof(RESTypes));
            }
            if (null == _rmForms)
            {
                _rmForms = new System.Resources.ResourceManager(typeof(Telvonex.UI.Common.Languages.Forms.Resources.Resource));
            }
            if (null == _rmTutorial)
            {
                _rmTutorial = new System.Resources.ResourceManager(typeof(Telvonex.UI.Common.Languages.Tutorial.Resources.Resource));
            }

            // Construction
            _translateForm = new TranslateForm(_rmForms);
            // Each translator is given the manager for its own area; mixing them would resolve
            // keys against the wrong resource set.
            _translateType = new TranslateType(_rmTypes);
            _translateTutorial = new TranslateTutorial(_rmTutorial);
        }

        /// <summary>
        /// Builds a new dictionary on every call, keyed by CultureInfo.Name in display order; the
        /// constructor's false argument ignores user overrides, so every machine gets the stock
        /// settings for each language.
        /// </summary>
        public static Dictionary<string, CultureInfo> GetLanguages()
        {
            Dictionary<string, CultureInfo> result = new Dictionary<string, CultureInfo>();

            CultureInfo culture = new CultureInfo("en-US", false);
            result.Add(culture.Name, culture);

            culture = new CultureInfo("de", false);
            result.Add(culture.Name, culture);

            culture = new CultureInfo("es", false);
            result.Add(culture.Name, culture);

            culture = new CultureInfo("it", false);
            result.Add(culture.Name, culture);

            culture = new CultureInfo("fr", false);
            result.Add(culture.Name, culture);

            // Neutral Chinese cultures are added under their own names, so callers looking up by
            // key must use exactly these names; a duplicate name here would make Add throw.
            culture = new CultureInfo("zh-CHT", false);
            result.Add(culture.Name, culture);

            culture = new CultureInfo("zh-CHS", false);
            result.Add(culture.Name, culture);

            culture = new CultureInfo("ja", false);
            result.Add(culture.Name, culture);

            culture = new CultureInfo("ru-RU", false);
            result.Add(culture.Name, culture);

            return result;
        }

        public static CultureInfo DefaultCulture
        {
            get
            {
                // Returns a fresh instance on every call, so compare it with Equals rather than by
                // reference.
                return new CultureInfo("en-US", false);
            }
        }

        /* Note that this method assumes the '_currentCulture' variable in this class is set with a correct Culture. */
        public static void SetThreadCulture(System.Threading.Thread thread)
        {
            // Only the UI culture is compared, so a thread whose UI culture already matches keeps
            // its current formatting culture even if that differs; both are assigned together only
            // when the UI culture differs.
            if ( !thread.CurrentUICulture.Equals(_currentCulture) )
            {
                // Refer to https://learn.microsoft.com/en-us/dotnet/api/system.threading.thread.currentculture and https://learn.microsoft.com/en-us/dotnet/api/system.globalization.cultureinfo
                /* Thread.CurrentCulture - "The CurrentCulture property is used by the ResourceManager class to determine which resources to retrieve when the resources of an application are localized; for example, in the case of a multilingual application. 
                 * If the CurrentCulture property is null, the ResourceManager uses the CultureInfo object returned by the CultureInfo.CurrentCulture property to determine the appropriate culture.
                 * If you execute code that depends on the culture, especially if the thread executes the same code for different cultures, use the CultureInfo class constructor to create CultureInfo objects that represent specific cultures. 
                 * These objects can be used, in turn, to set this property with the desired culture." */

                thread.CurrentCulture = _currentCulture;
                thread.CurrentUICulture = _currentCulture;
            }
        }

        /// <summary>
        /// Call this at the start of each worker thread, since a new thread does not pick up the
        /// chosen culture from this class.
        /// </summary>
        public static void SetCurrentThreadCulture()
        {
            SetThreadCulture(Thread.CurrentThread);
        }
    }
}
