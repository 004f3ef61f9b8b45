using Telvonex.UI.Common.Controls;

namespace Telvonex.UI.APVD.Controls
{
    partial class Ctrl_PlainConfig
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.panelTop = new DevExpress.XtraEditors.PanelControl();
            this.btnReload = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.splitContainer = new DevExpress.XtraEditors.SplitContainerControl();
            this.listModules = new System.Windows.Forms.ListBox();
            this.lblModules = new System.Windows.Forms.Label();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.gridView = new CustomGridView();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDefault = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lblNoModule = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.panelTop)).BeginInit();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelTop.Controls.Add(this.btnReload);
            this.panelTop.Controls.Add(this.btnSave);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(3, 3);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(733, 40);
            this.panelTop.TabIndex = 0;
            // 
            // btnReload
            // 
            this.btnReload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReload.Location = new System.Drawing.Point(617, 7);
            this.btnReload.Name = "btnReload";
            this.btnReload.Size = new System.Drawing.Size(26, 26);
            this.btnReload.TabIndex = 0;
            this.btnReload.Click += new System.EventHandler(this.btnReload_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(653, 5);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 30);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(3, 43);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Panel1.Controls.Add(this.listModules);
            this.splitContainer.Panel1.Controls.Add(this.lblModules);
            this.splitContainer.Panel1.Padding = new System.Windows.Forms.Padding(5, 0, 0, 5);
            this.splitContainer.Panel1.Text = "Panel1";
            this.splitContainer.Panel2.Controls.Add(this.gridControl);
            this.splitContainer.Panel2.Controls.Add(this.lblNoModule);
            this.splitContainer.Panel2.Padding = new System.Windows.Forms.Padding(4, 0, 4, 5);
            this.splitContainer.Panel2.Text = "Panel2";
            this.splitContainer.Size = new System.Drawing.Size(733, 342);
            this.splitContainer.SplitterPosition = 200;
            this.splitContainer.TabIndex = 1;
            this.splitContainer.Text = "splitContainer";
            // 
            // listModules
            // 
            this.listModules.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listModules.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listModules.Font = new System.Drawing.Font("Tahoma", 9F);
            this.listModules.IntegralHeight = false;
            this.listModules.ItemHeight = 14;
            this.listModules.Location = new System.Drawing.Point(5, 25);
            this.listModules.Name = "listModules";
            this.listModules.Size = new System.Drawing.Size(195, 312);
            this.listModules.TabIndex = 1;
            this.listModules.SelectedIndexChanged += new System.EventHandler(this.listModules_SelectedIndexChanged);
            // 
            // lblModules
            // 
            this.lblModules.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblModules.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblModules.Location = new System.Drawing.Point(5, 0);
            this.lblModules.Name = "lblModules";
            this.lblModules.Size = new System.Drawing.Size(195, 25);
            this.lblModules.TabIndex = 0;
            this.lblModules.Text = "Module";
            this.lblModules.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gridControl
            // 
            this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl.Location = new System.Drawing.Point(4, 0);
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.Size = new System.Drawing.Size(520, 337);
            this.gridControl.TabIndex = 0;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            // 
            // gridView
            // 
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName,
            this.colValue,
            this.colDefault});
            this.gridView.GridControl = this.gridControl;
            this.gridView.Name = "gridView";
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.OptionsView.ShowIndicator = false;
            this.gridView.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gridView_ShowingEditor);
            this.gridView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView_CellValueChanged);
            // 
            // colName
            // 
            this.colName.Caption = "Name";
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowEdit = false;
            this.colName.Visible = true;
            this.colName.Width = 200;
            // 
            // colValue
            // 
            this.colValue.Caption = "Value";
            this.colValue.FieldName = "Value";
            this.colValue.Name = "colValue";
            this.colValue.Visible = true;
            this.colValue.Width = 160;
            // 
            // colDefault
            // 
            this.colDefault.Caption = "Default";
            this.colDefault.FieldName = "DefaultValue";
            this.colDefault.Name = "colDefault";
            this.colDefault.OptionsColumn.AllowEdit = false;
            this.colDefault.Visible = true;
            this.colDefault.Width = 160;
            // 
            // lblNoModule
            // 
            this.lblNoModule.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNoModule.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblNoModule.Location = new System.Drawing.Point(4, 0);
            this.lblNoModule.Name = "lblNoModule";
            this.lblNoModule.Size = new System.Drawing.Size(520, 337);
            this.lblNoModule.TabIndex = 1;
            this.lblNoModule.Text = "No module selected";
            this.lblNoModule.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Ctrl_PlainConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.panelTop);
            this.Name = "Ctrl_PlainConfig";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(739, 388);
            ((System.ComponentModel.ISupportInitialize)(this.panelTop)).EndInit();
            this.panelTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelTop;
        private DevExpress.XtraEditors.SimpleButton btnReload;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SplitContainerControl splitContainer;
        private System.Windows.Forms.ListBox listModules;
        private System.Windows.Forms.Label lblModules;
        private DevExpress.XtraGrid.GridControl gridControl;
        private CustomGridView gridView;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colValue;
        private DevExpress.XtraGrid.Columns.GridColumn colDefault;
        private System.Windows.Forms.Label lblNoModule;
    }
}
