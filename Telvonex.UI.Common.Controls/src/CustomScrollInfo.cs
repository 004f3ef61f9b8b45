/*
 * Scroll info shared by CustomGridView and CustomLayoutView. It creates the custom vertical and
 * horizontal bars and sets the thickness of both to 7 pixels.
 */
using DevExpress.XtraGrid.Scrolling;
using DevExpress.XtraGrid.Views.Base;

namespace Telvonex.UI.Common.Controls
{
    class CustomScrollInfo : ScrollInfo
    {
        #region Constructors
        /// <summary>
        /// CustomScrollInfo
        /// </summary>
        public CustomScrollInfo(BaseView view) : base(view) { }
        #endregion

        #region Methods
        protected override VCrkScrollBar CreateVScroll()
        {
            return new CustomVScrollBar(this);
        }
        #endregion

        #region Properties
        /// <summary>
        /// The vertical bar's width and the horizontal bar's height are both 7.
        /// </summary>
        public override int VScrollSize => 7;

        protected override int HScrollHeight => 7;

        protected override HCrkScrollBar CreateHScroll()
        {
            return new CustomHScrollBar(this);
        }
        #endregion
    }
}
