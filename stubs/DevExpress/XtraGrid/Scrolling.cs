// Stand-in for DevExpress.XtraGrid.Scrolling, written for this project: the scroll-bar factory of a view
// that the project overrides for thin custom bars (the stand-in's views keep their standard bars).
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Scrolling
{
    public class ScrollInfo
    {
        public ScrollInfo(BaseView view) { View = view; }

        public BaseView View { get; }

        public virtual int VScrollSize => 17;

        protected virtual int HScrollHeight => 17;

        protected virtual VCrkScrollBar CreateVScroll() => new VCrkScrollBar(this);

        protected virtual HCrkScrollBar CreateHScroll() => new HCrkScrollBar(this);
    }

    public class VCrkScrollBar : VScrollBar
    {
        public VCrkScrollBar(ScrollInfo scrollInfo) { ScrollInfo = scrollInfo; }

        public ScrollInfo ScrollInfo { get; }
    }

    public class HCrkScrollBar : HScrollBar
    {
        public HCrkScrollBar(ScrollInfo scrollInfo) { ScrollInfo = scrollInfo; }

        public ScrollInfo ScrollInfo { get; }
    }
}
