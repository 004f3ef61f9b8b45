/*
 * Builds the admin and incident control translators on one shared ResourceManager, falling back to
 * the Winform resources bundle when the caller passes null.
 */
using System.Resources;

namespace Ralvero.Core.Controls.Languages
{
    public class TranslateWinform
    {
        private readonly ResourceManager _rm;

        public Winform.CtrlAdmin ctrlAdmin;
        public Winform.CtrlIncident ctrlIncident;

        public TranslateWinform(ResourceManager rm)
        {
            _rm = rm;

            if (_rm == null)
            {
                _rm = new ResourceManager(typeof(global::Ralvero.Core.Controls.Languages.Winform.Resources.Resource));
            }

            // Both translators get the resolved manager, not the raw null argument.
            ctrlAdmin = new Winform.CtrlAdmin(_rm);
            ctrlIncident = new Winform.CtrlIncident(_rm);
        }
    }
}
