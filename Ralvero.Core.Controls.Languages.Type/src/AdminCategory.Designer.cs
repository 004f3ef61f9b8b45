using System.Resources;

namespace Ralvero.Core.Controls.Languages.Type
{
    public class AdminCategory
    {
        private readonly ResourceManager _rm;
        public AdminCategory(ResourceManager rm) => _rm = rm;

        public string GetString_Design()
        {
            return _rm.GetString("TYPE_ADMINCATEGORY_DESGIN");
        }
        public string GetString_User()
        {
            return _rm.GetString("TYPE_ADMINCATEGORY_USER");
        }
        public string GetString_Backup()
        {
            return _rm.GetString("TYPE_ADMINCATEGORY_BACKUP");
        }
        public string GetString_Interface()
        {
            return _rm.GetString("TYPE_ADMINCATEGORY_INTERFACE");
        }
        public string GetString_Cameras()
        {
            return _rm.GetString("TYPE_ADMINCATEGORY_CAMERAS");
        }
        public string GetString_Purge()
        {
            return _rm.GetString("TYPE_ADMINCATEGORY_PURGE");
        }
        public string GetString_Miscellaneous()
        {
            return _rm.GetString("TYPE_ADMINCATEGORY_MISC");
        }
        public string GetString_Traffic()
        {
            return _rm.GetString("TYPE_ADMINCATEGORY_TRAFFIC");
        }
        public string GetString_Tools()
        {
            return _rm.GetString("TYPE_ADMINCATEGORY_TOOLS");
        }
        public string GetString_UnderDev()
        {
            return _rm.GetString("TYPE_ADMINCATEGORY_UNDERDEV");
        }
    }
}
