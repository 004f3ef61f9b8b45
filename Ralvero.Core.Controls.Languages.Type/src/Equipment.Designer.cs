using System.Resources;

namespace Ralvero.Core.Controls.Languages.Type
{
    public class Equipment
    {
        private readonly ResourceManager _rm;
        public Equipment(ResourceManager rm) => _rm = rm;
        public string GetString_IncId()
        {
            return _rm.GetString("TYPE_EQT_ID");
        }

        public string GetString_ImageState()
        {
            return _rm.GetString("TYPE_EQT_IMGSTATE");
        }

        public string GetString_IpAddress()
        {
            return _rm.GetString("TYPE_EQT_IPADDRESS");
        }

        public string GetString_Name()
        {
            return _rm.GetString("TYPE_EQT_NAME");
        }

        public string GetString_Type()
        {
            return _rm.GetString("TYPE_EQT_TYPE");
        }

        public string GetString_Model()
        {
            return _rm.GetString("TYPE_EQT_MODEL");
        }

        public string GetString_EqtState()
        {
            return _rm.GetString("TYPE_EQT_STATE");
        }

        public string GetString_Product()
        {
            return _rm.GetString("TYPE_EQT_PRODUCT");
        }

        public string GetString_License()
        {
            return _rm.GetString("TYPE_EQT_LICENSE");
        }

        public string GetString_Settings()
        {
            return _rm.GetString("TYPE_EQT_SETTINGS");
        }

        public string GetString_Enabled()
        {
            return _rm.GetString("TYPE_EQT_ENABLED");
        }

        public string GetString_GlobalDateTimeUtc()
        {
            return _rm.GetString("TYPE_EQT_GLOBALDATETIME_UTC");
        }

        public string GetString_GlobalDateTimeLocal()
        {
            return _rm.GetString("TYPE_EQT_GLOBALDATETIME_LOCAL");
        }

        public string GetString_Info()
        {
            return _rm.GetString("TYPE_EQT_INFO");
        }
    }
}
