/*
 * Grid view that takes its scroll bars from CustomScrollInfo, so they are thin and custom-painted,
 * and disposes its component container if one was created.
 */
using DevExpress.XtraGrid.Scrolling;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System.ComponentModel;
using System.Windows.Forms;

namespace Telvonex.UI.Common.Controls
{
    public class CustomGridView : GridView
    {
        #region Constructors
        IContainer components;
        /// <summary>
        /// CustomGridView
        /// </summary>
        public CustomGridView() { }
        #endregion

        #region Methods
        /// <summary>
        /// The base view calls this to build the object that creates and sizes its scroll bars.
        /// </summary>
        protected override ScrollInfo CreateScrollInfo()
        {
            return new CustomScrollInfo(this);
        }
        #endregion

        #region Methods
        protected override void Dispose(bool disposing)
        {
            // The container is only created in InitializeComponent, so it is null-checked before
            // disposal.
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// InitializeComponent
        /// </summary>
        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
