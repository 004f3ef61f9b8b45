using System.Resources;

namespace Ralvero.Core.Controls.Languages.Type
{
    public class ActionServerRules
    {
        private readonly ResourceManager _rm;
        public ActionServerRules(ResourceManager rm) => _rm = rm;
        public string GetString_Name()
        {
            return _rm.GetString("TYPE_ACTRULE_NAME");
        }

        public string GetString_Enabled()
        {
            return _rm.GetString("TYPE_ACTRULE_ENABLED");
        }

        public string GetString_TriggerName()
        {
            return _rm.GetString("TYPE_ACTRULE_TRIGGERNAME");
        }

        public string GetString_ActionName()
        {
            return _rm.GetString("TYPE_ACTRULE_ACTIONNAME");
        }
    }
}
