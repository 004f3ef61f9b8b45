/*
 * Supplies localized captions for the add-equipment dialog. These cover placement by line, column,
 * size and parent panel, the display name, the equipment list, OK and Cancel, source and
 * destination, and the three size choices. Each getter does one lookup of a DLG_ADDEQUIPMENT_ key
 * through the stored manager.
 */
using System.Resources;

namespace Ralvero.Core.Controls.Languages
{
    public partial class Languages
    {
        public partial class Dialogs
        {
            public class DlgAddEquipment
            {
                ResourceManager _rm;

                public DlgAddEquipment(ResourceManager rm)
                {
                    _rm = rm;
                }

                /// <summary>
                /// The method names say Location, but the keys are just LINE and COLUMN.
                /// </summary>
                public string GetString_LocationLine()
                {
                    return _rm.GetString("DLG_ADDEQUIPMENT_LINE");
                }

                public string GetString_LocationColumn()
                {
                    return _rm.GetString("DLG_ADDEQUIPMENT_COLUMN");
                }

                /// <summary>
                /// ComponentSize reads SIZE, the label, while Small, Medium and Large below read
                /// SIZESMALL, SIZEMEDIUM and SIZELARGE.
                /// </summary>
                public string GetString_ComponentSize()
                {
                    return _rm.GetString("DLG_ADDEQUIPMENT_SIZE");
                }

                public string GetString_ParentPanel()
                {
                    return _rm.GetString("DLG_ADDEQUIPMENT_PARENTPANEL");
                }

                public string GetString_DisplayName()
                {
                    return _rm.GetString("DLG_ADDEQUIPMENT_DISPLAYNAME");
                }

                public string GetString_EquipmentList()
                {
                    return _rm.GetString("DLG_ADDEQUIPMENT_EQUIPLIST");
                }

                /// <summary>
                /// OK and Cancel have dialog-specific keys, so each dialog's button text is
                /// translated separately.
                /// </summary>
                public string GetString_Ok()
                {
                    return _rm.GetString("DLG_ADDEQUIPMENT_OK");
                }

                public string GetString_Cancel()
                {
                    return _rm.GetString("DLG_ADDEQUIPMENT_CANCEL");
                }

                public string GetString_Source()
                {
                    return _rm.GetString("DLG_ADDEQUIPMENT_SOURCE");
                }

                public string GetString_Destination()
                {
                    return _rm.GetString("DLG_ADDEQUIPMENT_DESTINATION");
                }

                /// <summary>
                /// The size choices are returned as text only; this class maps them to no actual
                /// sizes.
                /// </summary>
                public string GetString_Small()
                {
                    return _rm.GetString("DLG_ADDEQUIPMENT_SIZESMALL");
                }

                public string GetString_Medium()
                {
                    return _rm.GetString("DLG_ADDEQUIPMENT_SIZEMEDIUM");
                }

                public string GetString_Large()
                {
                    return _rm.GetString("DLG_ADDEQUIPMENT_SIZELARGE");
                }
            }
        }
    }
}
