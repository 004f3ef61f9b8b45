/*
 * Tab pane whose buttons panel is a CustomNavigationPaneViewInfo. The panel is created holding a
 * disabled placeholder button with no caption, and AddCustomButton adds more buttons after it. The
 * panel's layout places the buttons one after another. After each TabPaneCustomButton, including
 * the placeholder, it shifts X by the gap between the panel's bounds and its content width.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.ButtonPanel;
using DevExpress.XtraEditors;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraBars.Docking2010;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using System.Collections.Generic;
using System.Linq;

namespace Telvonex.UI.Common.Controls
{
    public class CustomTabPane : TabPane
    {
        /// <summary>
        /// CustomTabPane
        /// </summary>
        public CustomTabPane()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The button goes into the same collection as the placeholder and is laid out by
        /// CustomTabPaneButtonsPanelViewInfo.
        /// </summary>
        public void AddCustomButton(TabPaneCustomButton button)
        {
            this.ButtonsPanel.Buttons.Add(button);
        }

        protected override ButtonsPanel CreateButtonsPanel()
        {
            CustomNavigationPaneViewInfo buttonsPanel = new CustomNavigationPaneViewInfo(this);
            TabPaneCustomButton button = new TabPaneCustomButton();
            // The placeholder has VisibleIndex 100 and Tag "EmptyButton". It is a
            // TabPaneCustomButton, so the layout adds the extra X shift after it.
            button.VisibleIndex = 100;
            button.Tag = "EmptyButton";
            button.UseCaption = false;
            button.Enabled = false;
            buttonsPanel.Buttons.Add(button);
            return buttonsPanel;
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private IContainer components;

        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }

    public class TabPaneCustomButton : BaseButton, IButton, IBaseButton, System.IDisposable, IPredefinedButton
    {
        public TabPaneCustomButton()
        {
            Visible = true;
        }

        #region IPredefinedButton Members

        /// <summary>
        /// Through the interface, Index always reads 101, while setting it writes VisibleIndex. A
        /// value that is set is not read back.
        /// </summary>
        int IPredefinedButton.Index { get { return 101; } set { VisibleIndex = value; } }

        #endregion
    }

    class CustomNavigationPaneViewInfo : TabPaneButtonsPanel
    {
        public CustomNavigationPaneViewInfo(IButtonsPanelOwner owner) : base(owner) { }

        protected override IButtonsPanelViewInfo CreateViewInfo()
        {
            return new CustomTabPaneButtonsPanelViewInfo(this);
        }
    }

    class CustomTabPaneButtonsPanelViewInfo : TabPaneButtonsPanelViewInfo
    {
        public CustomTabPaneButtonsPanelViewInfo(IButtonsPanel panel) : base(panel) { }

        protected override Point CalcButtonInfos(GraphicsCache cache, BaseButtonPainter buttonPainter, int interval, bool horz, IEnumerable<BaseButtonInfo> buttons, Point offset)
        {
            List<BaseButtonInfo> list = buttons.ToList();
            for (int i = 0; i < list.Count; i++)
            {
                BaseButtonInfo info = list[i];
                bool isCustomButton = info.Button is TabPaneCustomButton;

                // Each button is measured at the current offset before the offset moves on past
                // it.
                info.Calc(cache, buttonPainter, offset, Content, horz, true);

                if (horz)
                    offset.X -= (Panel.RightToLeft ? 1 : -1) * (buttons.ToList()[i].Bounds.Width + interval);
                else offset.Y += (Panel.RightToLeft ? 1 : -1) * (buttons.ToList()[i].Bounds.Height + interval);

                if (isCustomButton)
                {
                    // The shift is Bounds.Width − Content.Width, for example 300 − 280 = +20. It
                    // is added to X even in vertical layout.
                    offset.X += (base.Bounds.Width - Content.Width);
                }
            }
            return offset;
        }
    }
}
