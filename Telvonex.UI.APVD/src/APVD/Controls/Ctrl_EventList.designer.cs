using Telvonex.UI.Common.Controls;

namespace Telvonex.UI.APVD.Controls
{
	partial class Ctrl_EventList
	{
		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.gridView = new CustomGridView();
            this.colLaneId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCounter = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelSearch = new DevExpress.XtraEditors.PanelControl();
            this.lblNbDevices = new System.Windows.Forms.Label();
            this.btnSearch = new DevExpress.XtraEditors.SimpleButton();
            this.txtSearch = new TextBoxEditExtender();
            this.btnSimulateEvent = new DevExpress.XtraEditors.SimpleButton();
            this.btnRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.timerRefreshTimeOut = new System.Windows.Forms.Timer(this.components);
            this.timerSimulateTimeOut = new System.Windows.Forms.Timer(this.components);
            this.timerRefreshAutoAfterSimulStart = new System.Windows.Forms.Timer(this.components);
            this.timerRefreshAutoAfterSimulStop = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelSearch)).BeginInit();
            this.panelSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSearch.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl
            // 
            this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl.Location = new System.Drawing.Point(3, 38);
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.Size = new System.Drawing.Size(733, 347);
            this.gridControl.TabIndex = 1;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            // 
            // gridView
            // 
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colLaneId,
            this.colCounter});
            this.gridView.CustomizationFormBounds = new System.Drawing.Rectangle(536, 229, 250, 280);
            this.gridView.GridControl = this.gridControl;
            this.gridView.Name = "gridView";
            this.gridView.OptionsView.RowAutoHeight = true;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.OptionsView.ShowIndicator = false;
            this.gridView.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.gridView_CustomUnboundColumnData);
            this.gridView.RowCountChanged += new System.EventHandler(this.gridView_RowCountChanged);
            // 
            // colLaneId
            // 
            this.colLaneId.Caption = "Lane ID";
            this.colLaneId.Name = "colLaneId";
            // 
            // colCounter
            // 
            this.colCounter.Caption = "Counter";
            this.colCounter.Name = "colCounter";
            // 
            // panelSearch
            // 
            this.panelSearch.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelSearch.Controls.Add(this.lblNbDevices);
            this.panelSearch.Controls.Add(this.btnSearch);
            this.panelSearch.Controls.Add(this.txtSearch);
            this.panelSearch.Controls.Add(this.btnSimulateEvent);
            this.panelSearch.Controls.Add(this.btnRefresh);
            this.panelSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSearch.Location = new System.Drawing.Point(3, 3);
            this.panelSearch.Name = "panelSearch";
            this.panelSearch.Size = new System.Drawing.Size(733, 35);
            this.panelSearch.TabIndex = 0;
            // 
            // lblNbDevices
            // 
            this.lblNbDevices.AutoSize = true;
            this.lblNbDevices.Location = new System.Drawing.Point(10, 12);
            this.lblNbDevices.Name = "lblNbDevices";
            this.lblNbDevices.Size = new System.Drawing.Size(74, 13);
            this.lblNbDevices.TabIndex = 6;
            this.lblNbDevices.Text = "{0} nb events";
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSearch.Location = new System.Drawing.Point(652, 7);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(21, 21);
            this.btnSearch.TabIndex = 1;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txtSearch
            // 
            this.txtSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSearch.Location = new System.Drawing.Point(556, 10);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.txtSearch.Properties.Appearance.Options.UseFont = true;
            this.txtSearch.Properties.AutoHeight = false;
            this.txtSearch.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtSearch.ShouldHighlight = false;
            this.txtSearch.Size = new System.Drawing.Size(90, 16);
            this.txtSearch.TabIndex = 0;
            this.txtSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyDown);
            // 
            // btnSimulateEvent
            // 
            this.btnSimulateEvent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSimulateEvent.Location = new System.Drawing.Point(679, 7);
            this.btnSimulateEvent.Name = "btnSimulateEvent";
            this.btnSimulateEvent.Size = new System.Drawing.Size(21, 21);
            this.btnSimulateEvent.TabIndex = 2;
            this.btnSimulateEvent.Click += new System.EventHandler(this.btnSimulateEvent_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefresh.Location = new System.Drawing.Point(706, 7);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(21, 21);
            this.btnRefresh.TabIndex = 3;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // timerRefreshTimeOut
            // 
            this.timerRefreshTimeOut.Interval = 3000;
            this.timerRefreshTimeOut.Tick += new System.EventHandler(this.timerRefreshTimeOut_Tick);
            // 
            // timerSimulateTimeOut
            // 
            this.timerSimulateTimeOut.Tick += new System.EventHandler(this.timerSimulateTimeOut_Tick);
            // 
            // timerRefreshAutoAfterSimulStart
            // 
            this.timerRefreshAutoAfterSimulStart.Interval = 2000;
            this.timerRefreshAutoAfterSimulStart.Tick += new System.EventHandler(this.timerRefreshAutoAfterSimulStart_Tick);
            // 
            // timerRefreshAutoAfterSimulStop
            // 
            this.timerRefreshAutoAfterSimulStop.Interval = 2000;
            this.timerRefreshAutoAfterSimulStop.Tick += new System.EventHandler(this.timerRefreshAutoAfterSimulStop_Tick);
            // 
            // Ctrl_EventList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl);
            this.Controls.Add(this.panelSearch);
            this.Name = "Ctrl_EventList";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(739, 388);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelSearch)).EndInit();
            this.panelSearch.ResumeLayout(false);
            this.panelSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSearch.Properties)).EndInit();
            this.ResumeLayout(false);

		}

        private DevExpress.XtraGrid.GridControl gridControl;
		private CustomGridView gridView;
		private DevExpress.XtraGrid.Columns.GridColumn colLaneId;
		private DevExpress.XtraGrid.Columns.GridColumn colCounter;
		private DevExpress.XtraEditors.PanelControl panelSearch;
        private TextBoxEditExtender txtSearch;
        private DevExpress.XtraEditors.SimpleButton btnSimulateEvent;
		private DevExpress.XtraEditors.SimpleButton btnRefresh;
		private System.Windows.Forms.Timer timerRefreshTimeOut;
		private System.Windows.Forms.Timer timerSimulateTimeOut;
        private DevExpress.XtraEditors.SimpleButton btnSearch;
		private System.Windows.Forms.Label lblNbDevices;
		private System.Windows.Forms.Timer timerRefreshAutoAfterSimulStart;
		private System.Windows.Forms.Timer timerRefreshAutoAfterSimulStop;
	}
}
