/*
 * Check box editor for grid cells whose view info reports an empty best-fit size. Columns that use
 * it therefore get nothing from the check box when best-fit sizing measures their width.
 */
using DevExpress.Data.ExpressionEditor;
using DevExpress.Skins;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;

namespace Telvonex.UI.Common.Controls
{
    public class CustomRepositoryItemCheckEdit : RepositoryItemCheckEdit
    {
        public override BaseEditViewInfo CreateViewInfo()
        {
            return new CustomCheckEditViewInfo(this);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public CustomRepositoryItemCheckEdit()
        {
        }
    }

    public class CustomCheckEditViewInfo : CheckEditViewInfo
    {
        public CustomCheckEditViewInfo(RepositoryItem item) : base(item)
        {
        }

        /// <summary>
        /// Size.Empty gives zero width and zero height to best-fit sizing.
        /// </summary>
        public override System.Drawing.Size CalcBestFit(System.Drawing.Graphics g)
        {
            return System.Drawing.Size.Empty;
        }
    }
}
