/*
 * A plain holder of public fields with no behaviour of its own; installed starts false and every
 * other field starts null.
 */
using System.Management;

namespace Ralvero.Core.Syst.MsiInstall
{
    public class CMsiManagement
    {
        public string path;
        public string name;
        public string vendor;
        public string version;
        public ManagementObject obj;
        public bool installed = false;
        public string productGUID;
        public string patchGUID;
        public string patchLocation;
        public CMsiManagement()
        {

        }
    }
}
