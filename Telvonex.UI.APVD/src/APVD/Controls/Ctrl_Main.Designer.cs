using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;

namespace Telvonex.UI.APVD.Controls
{
    partial class Ctrl_Main
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Main menu.
        /// </summary>
        private PopupMenu popupMenu;

        private BarButtonItem barBugReport;
        private BarButtonItem barAbout;
        private BarSubItem barLanguages;
        private BarSubItem barUnits;
        private BarButtonItem barExit;
        private BarManager barManager;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private XtraTabControl tabMain;
        private XtraTabPage tabDevice;
        private BarButtonItem barResetFactory;

        private XtraFolderBrowserDialog folderBrowserDialog;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            popupMenu = new PopupMenu(components);
            barLanguages = new BarSubItem();
            barUnits = new BarSubItem();
            barBugReport = new BarButtonItem();
            barAbout = new BarButtonItem();
            barResetFactory = new BarButtonItem();
            barExit = new BarButtonItem();
            barManager = new DevExpress.XtraBars.BarManager(components);
            barDockControlTop = new BarDockControl();
            barDockControlBottom = new BarDockControl();
            barDockControlLeft = new BarDockControl();
            barDockControlRight = new BarDockControl();
            tabMain = new DevExpress.XtraTab.XtraTabControl();
            tabDevice = new DevExpress.XtraTab.XtraTabPage();
            folderBrowserDialog = new DevExpress.XtraEditors.XtraFolderBrowserDialog(components);
            ((System.ComponentModel.ISupportInitialize)(popupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tabMain)).BeginInit();
            tabMain.SuspendLayout();
            SuspendLayout();
            // 
            // popupMenu
            // 
            popupMenu.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(barLanguages, true), new LinkPersistInfo(barUnits), new LinkPersistInfo(barBugReport), new LinkPersistInfo(barAbout), new LinkPersistInfo(barResetFactory), new LinkPersistInfo(barExit) });
            popupMenu.Manager = barManager;
            popupMenu.Name = "popupMenu";
            // 
            // barLanguages
            // 
            barLanguages.Caption = "Language";
            barLanguages.Id = 1;
            barLanguages.Name = "barLanguages";
            // 
            // barUnits
            // 
            barUnits.Caption = "Units";
            barUnits.Id = 3;
            barUnits.Name = "barUnits";
            // 
            // barBugReport
            // 
            barBugReport.Caption = "BugReport";
            barBugReport.Id = 6;
            barBugReport.Name = "barBugReport";
            // 
            // barAbout
            // 
            barAbout.Caption = "About";
            barAbout.Id = 5;
            barAbout.Name = "barAbout";
            // 
            // barResetFactory
            // 
            barResetFactory.Caption = "Reset to factory";
            barResetFactory.Id = 5;
            barResetFactory.Name = "barResetFactory";
            // 
            // barExit
            // 
            barExit.Caption = "Exit";
            barExit.Id = 4;
            barExit.Name = "barExit";
            // 
            // barManager
            // 
            barManager.DockControls.Add(barDockControlTop);
            barManager.DockControls.Add(barDockControlBottom);
            barManager.DockControls.Add(barDockControlLeft);
            barManager.DockControls.Add(barDockControlRight);
            barManager.Form = this;
            barManager.Items.AddRange(new BarItem[] { barLanguages, barUnits, barExit, barBugReport, barAbout, barResetFactory });
            barManager.MaxItemId = 6;
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            barDockControlTop.Location = new System.Drawing.Point(0, 0);
            barDockControlTop.Manager = barManager;
            barDockControlTop.Size = new System.Drawing.Size(755, 0);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            barDockControlBottom.Location = new System.Drawing.Point(0, 546);
            barDockControlBottom.Manager = barManager;
            barDockControlBottom.Size = new System.Drawing.Size(755, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            barDockControlLeft.Manager = barManager;
            barDockControlLeft.Size = new System.Drawing.Size(0, 546);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            barDockControlRight.Location = new System.Drawing.Point(755, 0);
            barDockControlRight.Manager = barManager;
            barDockControlRight.Size = new System.Drawing.Size(0, 546);
            // 
            // tabMain
            // 
            tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            tabMain.Location = new System.Drawing.Point(0, 0);
            tabMain.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            tabMain.Name = "tabMain";
            tabMain.SelectedTabPage = tabDevice;
            tabMain.Size = new System.Drawing.Size(755, 546);
            tabMain.TabIndex = 0;
            tabMain.TabPages.AddRange(new XtraTabPage[] { tabDevice });
            // 
            // tabDevice
            // 
            tabDevice.Name = "tabDevice";
            tabDevice.Size = new System.Drawing.Size(749, 518);
            tabDevice.Text = "Devices";
            // 
            // folderBrowserDialog
            // 
            folderBrowserDialog.SelectedPath = "xtraFolderBrowserDialog1";
            // 
            // Ctrl_Main
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(tabMain);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Name = "Ctrl_Main";
            Size = new System.Drawing.Size(755, 546);
            ((System.ComponentModel.ISupportInitialize)(popupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(tabMain)).EndInit();
            tabMain.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
