/*
 * Returns localized labels for the equipment id, name and module, each a direct GetString lookup
 * on the ResourceManager passed in.
 */
using Telvonex.UI.Common.Languages.Types.Resources;
using System.Resources;

namespace Telvonex.UI.Common.Languages.Types
{
    public class Equipment
    {
        private readonly ResourceManager _rm;

        public Equipment(ResourceManager rm) { _rm = rm; }

        public string Id() { return _rm.GetString("TYPE_EQUIPMENT_Id"); }
        public string Name() { return _rm.GetString("TYPE_EQUIPMENT_Name"); }
        public string Module() { return _rm.GetString("TYPE_EQUIPMENT_Module"); }
    }
}
