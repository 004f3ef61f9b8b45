/*
 * Wraps a resource manager so the administration dialog can read its localized backup-path error
 * text by one fixed key.
 */
using System.Resources;

namespace Ralvero.Core.Controls.Languages
{
    public partial class Languages
    {
        public partial class Dialogs
        {
            public class CmpAdministration
            {
                ResourceManager _rm;

                public CmpAdministration(ResourceManager rm)
                {
                    _rm = rm;
                }
                /// <summary>
                /// Reads the current UI culture's entry on each call, and yields null if the
                /// resources do not define the key.
                /// </summary>
                public string GetString_Backup_PathError()
                {
                    return _rm.GetString("CMP_ADMINISTRATION_BACKUP_PATH_ERROR");
                }
            }
        }
    }
}
