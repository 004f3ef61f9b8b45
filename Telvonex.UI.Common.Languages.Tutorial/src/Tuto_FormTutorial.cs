/*
 * Returns the localized texts for the four mask-configuration tutorial steps, each method reading
 * one fixed key from the ResourceManager passed in at construction. Keys are
 * Tuto_MaskConfig_StepN, optionally suffixed with _Title or _Note.
 */
using System.Resources;

namespace Telvonex.UI.Common.Languages.Tutorial
{
    public class Tuto_FormTutorial
    {
        private readonly ResourceManager _rm;

        /// <summary>
        /// rm is stored without a null check; TranslateTutorial always passes a non-null one.
        /// </summary>
        public Tuto_FormTutorial(ResourceManager rm)
        {
            this._rm = rm;
        }


        /// <summary>
        /// GetString without a culture argument resolves against the thread's CurrentUICulture, not
        /// Resource.Culture, and returns null when the key is found in no culture in the fallback
        /// chain.
        /// </summary>
        public string MaskConfig_Step1_Title()
        {
            return this._rm.GetString("Tuto_MaskConfig_Step1_Title");
        }
        public string MaskConfig_Step1()
        {
            return this._rm.GetString("Tuto_MaskConfig_Step1");
        }
        public string MaskConfig_Step1_Note()
        {
            return this._rm.GetString("Tuto_MaskConfig_Step1_Note");
        }



        public string MaskConfig_Step2_Title()
        {
            return this._rm.GetString("Tuto_MaskConfig_Step2_Title");
        }
        public string MaskConfig_Step2()
        {
            return this._rm.GetString("Tuto_MaskConfig_Step2");
        }
        public string MaskConfig_Step2_Note()
        {
            return this._rm.GetString("Tuto_MaskConfig_Step2_Note");
        }



        public string MaskConfig_Step3_Title()
        {
            return this._rm.GetString("Tuto_MaskConfig_Step3_Title");
        }
        public string MaskConfig_Step3()
        {
            return this._rm.GetString("Tuto_MaskConfig_Step3");
        }
        public string MaskConfig_Step3_Note()
        {
            return this._rm.GetString("Tuto_MaskConfig_Step3_Note");
        }



        public string MaskConfig_Step4_Title()
        {
            return this._rm.GetString("Tuto_MaskConfig_Step4_Title");
        }
        public string MaskConfig_Step4()
        {
            return this._rm.GetString("Tuto_MaskConfig_Step4");
        }
        /// <summary>
        /// This key is read separately from Step 3's note even though their neutral texts are
        /// identical, so translations may differ.
        /// </summary>
        public string MaskConfig_Step4_Note()
        {
            return this._rm.GetString("Tuto_MaskConfig_Step4_Note");
        }



    }
}
