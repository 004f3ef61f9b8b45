/*
 * Layout view that uses CustomScrollInfo, so its scroll bars look like CustomGridView's.
 */
using DevExpress.XtraGrid.Scrolling;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Layout;

namespace Telvonex.UI.Common.Controls
{
    public class CustomLayoutView : LayoutView
    {
        protected override ScrollInfo CreateScrollInfo()
        {
            return new CustomScrollInfo(this);
        }
    }  
}
