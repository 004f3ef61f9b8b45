/*
 * Exposes four legend captions for the aid-tuning view. Each getter hands a literal key to the
 * stored resource manager and caches nothing, so text read after a UI-culture change comes back in
 * the new language.
 */
using System.Resources;

namespace Ralvero.Core.Controls.Languages
{
    public partial class Languages
    {
        public partial class Dialogs
        {
            public class CmpAidTuning
            {
                ResourceManager _rm;

                /// <summary>
                /// The manager is kept as passed; a null argument is not rejected here and surfaces
                /// as a NullReferenceException on the first getter call.
                /// </summary>
                public CmpAidTuning(ResourceManager rm)
                {
                    _rm = rm;
                }
                public string GetString_Legend_UpdatedNoDiff()
                {
                    return _rm.GetString("CMP_AIDTUNING_LEGEND_UPDATEDNODIFF");
                }
                public string GetString_Legend_UpdatedWithDiff()
                {
                    return _rm.GetString("CMP_AIDTUNING_LEGEND_UPDATEDWITHDIFF");
                }
                public string GetString_Legend_Edited()
                {
                    return _rm.GetString("CMP_AIDTUNING_LEGEND_EDITED");
                }
                public string GetString_Legend_AnaDiff()
                {
                    return _rm.GetString("CMP_AIDTUNING_LEGEND_ANADIFF");
                }
            }
        }
    }
}
