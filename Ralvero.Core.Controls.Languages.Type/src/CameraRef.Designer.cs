using System.Resources;

namespace Ralvero.Core.Controls.Languages.Type
{
    public class CameraRef
    {
        private readonly ResourceManager _rm;
        public CameraRef(ResourceManager rm) => _rm = rm;
        public string GetString_CameraId()
        {
            return _rm.GetString("TYPE_CAMERAREF_CAMERAID");
        }

        public string GetString_CameraRoute()
        {
            return _rm.GetString("TYPE_CAMERAREF_CAMERAROUTE");
        }

        public string GetString_CameraName()
        {
            return _rm.GetString("TYPE_CAMERAREF_CAMERANAME");
        }

        public string GetString_GroupId()
        {
            return _rm.GetString("TYPE_CAMERAREF_GROUPID");
        }

        public string GetString_RouteName()
        {
            return _rm.GetString("TYPE_CAMERAREF_ROUTENAME");
        }

        public string GetString_LookingPosMp()
        {
            return _rm.GetString("TYPE_CAMERAREF_LOOKINGPOSMP");
        }

        public string GetString_MetricPoint()
        {
            return _rm.GetString("TYPE_CAMERAREF_METRICPOINT");
        }

        public string GetString_FilterName()
        {
            return _rm.GetString("TYPE_CAMERAREF_FILTERNAME");
        }

        public string GetString_Comments()
        {
            return _rm.GetString("TYPE_CAMERAREF_COMMENTS");
        }
    }
}
