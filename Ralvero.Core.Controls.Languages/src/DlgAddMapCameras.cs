/*
 * Supplies localized captions for the add-map-cameras dialog under DLG_ADDCAMERAS_ keys. It
 * mirrors the add-equipment captions getter for getter, but has a route list and a camera list in
 * place of the equipment list. The class name says MapCameras while the key prefix is ADDCAMERAS.
 */
using System.Resources;

namespace Ralvero.Core.Controls.Languages
{
    public partial class Languages
    {
        public partial class Dialogs
        {
            public class DlgAddMapCameras
            {
                ResourceManager _rm;

                /// <summary>
                /// Stores the manager without checks; all fourteen getters depend on it.
                /// </summary>
                public DlgAddMapCameras(ResourceManager rm)
                {
                    _rm = rm;
                }

                /// <summary>
                /// Uses the same LINE and COLUMN keys as the equipment dialog but under this
                /// dialog's own prefix, so the texts may differ between the two.
                /// </summary>
                public string GetString_LocationLine()
                {
                    return _rm.GetString("DLG_ADDCAMERAS_LINE");
                }

                public string GetString_LocationColumn()
                {
                    return _rm.GetString("DLG_ADDCAMERAS_COLUMN");
                }

                public string GetString_ComponentSize()
                {
                    return _rm.GetString("DLG_ADDCAMERAS_SIZE");
                }

                public string GetString_ParentPanel()
                {
                    return _rm.GetString("DLG_ADDCAMERAS_PARENTPANEL");
                }

                public string GetString_DisplayName()
                {
                    return _rm.GetString("DLG_ADDCAMERAS_DISPLAYNAME");
                }

                /// <summary>
                /// Route and camera lists have separate captions; this class has no single
                /// equipment-list caption.
                /// </summary>
                public string GetString_RouteList()
                {
                    return _rm.GetString("DLG_ADDCAMERAS_ROUTELIST");
                }

                public string GetString_CameraList()
                {
                    return _rm.GetString("DLG_ADDCAMERAS_CAMERALIST");
                }

                /// <summary>
                /// OK here is DLG_ADDCAMERAS_OK, independent of the equipment dialog's OK entry.
                /// </summary>
                public string GetString_Ok()
                {
                    return _rm.GetString("DLG_ADDCAMERAS_OK");
                }

                public string GetString_Cancel()
                {
                    return _rm.GetString("DLG_ADDCAMERAS_CANCEL");
                }

                public string GetString_Source()
                {
                    return _rm.GetString("DLG_ADDCAMERAS_SOURCE");
                }

                public string GetString_Destination()
                {
                    return _rm.GetString("DLG_ADDCAMERAS_DESTINATION");
                }

                /// <summary>
                /// The size-choice keys append the size to SIZE, as in the equipment dialog.
                /// </summary>
                public string GetString_Small()
                {
                    return _rm.GetString("DLG_ADDCAMERAS_SIZESMALL");
                }

                public string GetString_Medium()
                {
                    return _rm.GetString("DLG_ADDCAMERAS_SIZEMEDIUM");
                }

                public string GetString_Large()
                {
                    return _rm.GetString("DLG_ADDCAMERAS_SIZELARGE");
                }
            }
        }
    }
}
