/*
 * Builds the tutorial string accessor once. It uses the caller's ResourceManager, or one over this
 * assembly's Resource tables when none is given, and exposes the accessor through FormTutorial.
 */
using Telvonex.UI.Common.Languages.Tutorial.Resources;
using System.Resources;

namespace Telvonex.UI.Common.Languages.Tutorial
{
    public class TranslateTutorial
    {
        private readonly ResourceManager _rm;

        private Tuto_FormTutorial _formTutorial;
        public Tuto_FormTutorial FormTutorial
        {
            get
            {
                return _formTutorial;
            }
        }

        public TranslateTutorial(ResourceManager rm)
        {
            this._rm = rm;
            // A null argument falls back to the base name the generated Resource class uses, so
            // lookups still find the tutorial strings.
            if (this._rm == null)
            {
                this._rm = new ResourceManager(typeof(Resource));
            }

            this._formTutorial = new Tuto_FormTutorial(_rm);
        }

    }
}
