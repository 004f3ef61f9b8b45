namespace Telvonex.UI.APVD.Controls
{
	partial class FormAddDevice
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private DevExpress.XtraEditors.SimpleButton btnRefresh;
		private DevExpress.XtraEditors.SimpleButton btnCancel;
		private DevExpress.XtraEditors.SimpleButton btnAddSelectedDevices;
		private DevExpress.XtraEditors.PanelControl panelSearch;
		private Telvonex.UI.Common.Controls.TextBoxEditExtender txtSearch;
		private DevExpress.XtraGrid.GridControl gridControl;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView;
		private DevExpress.XtraGrid.Columns.GridColumn colName;
		private DevExpress.XtraGrid.Columns.GridColumn colAddress;
		private DevExpress.XtraGrid.Columns.GridColumn colModel;
		private DevExpress.XtraGrid.Columns.GridColumn colUsername;
		private DevExpress.XtraGrid.Columns.GridColumn colPassword;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit;
		private System.Windows.Forms.Timer timerRefreshTimeOut;
		private DevExpress.XtraGrid.Columns.GridColumn colSerialNumber;
		private DevExpress.XtraEditors.Controls.EditorButton pwdViewBtn;
		private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit pwdButtonEditor;
		private DevExpress.XtraEditors.SimpleButton btnAddManualDevice;
		private DevExpress.XtraEditors.SimpleButton btnSearch;
		private DevExpress.XtraEditors.SimpleButton btnAddSimul;
		private System.Windows.Forms.Label lblNbDevicesNbSelected;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAddDevice));
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.btnAddSelectedDevices = new DevExpress.XtraEditors.SimpleButton();
			this.btnRefresh = new DevExpress.XtraEditors.SimpleButton();
			this.panelSearch = new DevExpress.XtraEditors.PanelControl();
			this.lblNbDevicesNbSelected = new System.Windows.Forms.Label();
			this.txtSearch = new Telvonex.UI.Common.Controls.TextBoxEditExtender();
			this.btnAddManualDevice = new DevExpress.XtraEditors.SimpleButton();
			this.btnSearch = new DevExpress.XtraEditors.SimpleButton();
			this.gridControl = new DevExpress.XtraGrid.GridControl();
			this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colAddress = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colSerialNumber = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colModel = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colUsername = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colPassword = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.timerRefreshTimeOut = new System.Windows.Forms.Timer(this.components);
			this.btnAddSimul = new DevExpress.XtraEditors.SimpleButton();
			this.defaultToolTipController = new DevExpress.Utils.DefaultToolTipController(this.components);
			((System.ComponentModel.ISupportInitialize)(this.panelSearch)).BeginInit();
			this.panelSearch.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtSearch.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit)).BeginInit();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(584, 373);
			this.btnCancel.Margin = new System.Windows.Forms.Padding(2);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(60, 24);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			this.btnCancel.MouseEnter += new System.EventHandler(this.btnCancel_MouseEnter);
			this.btnCancel.MouseLeave += new System.EventHandler(this.btnCancel_MouseLeave);
			// 
			// btnAddSelectedDevices
			// 
			this.btnAddSelectedDevices.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAddSelectedDevices.Location = new System.Drawing.Point(650, 373);
			this.btnAddSelectedDevices.Margin = new System.Windows.Forms.Padding(2);
			this.btnAddSelectedDevices.Name = "btnAddSelectedDevices";
			this.btnAddSelectedDevices.Size = new System.Drawing.Size(60, 24);
			this.btnAddSelectedDevices.TabIndex = 3;
			this.btnAddSelectedDevices.Text = "Add";
			this.btnAddSelectedDevices.Click += new System.EventHandler(this.btnAddSelectedDevices_Click);
			// 
			// btnRefresh
			// 
			this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnRefresh.Location = new System.Drawing.Point(696, 3);
			this.btnRefresh.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.btnRefresh.Name = "btnRefresh";
			this.btnRefresh.Size = new System.Drawing.Size(20, 21);
			this.btnRefresh.TabIndex = 3;
			// 
			// panelSearch
			// 
			this.defaultToolTipController.SetAllowHtmlText(this.panelSearch, DevExpress.Utils.DefaultBoolean.Default);
			this.panelSearch.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelSearch.Controls.Add(this.lblNbDevicesNbSelected);
			this.panelSearch.Controls.Add(this.txtSearch);
			this.panelSearch.Controls.Add(this.btnAddManualDevice);
			this.panelSearch.Controls.Add(this.btnSearch);
			this.panelSearch.Controls.Add(this.btnRefresh);
			this.panelSearch.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelSearch.Location = new System.Drawing.Point(0, 0);
			this.panelSearch.Margin = new System.Windows.Forms.Padding(0);
			this.panelSearch.Name = "panelSearch";
			this.panelSearch.Size = new System.Drawing.Size(720, 28);
			this.panelSearch.TabIndex = 0;
			// 
			// lblNbDevicesNbSelected
			// 
			this.defaultToolTipController.SetAllowHtmlText(this.lblNbDevicesNbSelected, DevExpress.Utils.DefaultBoolean.Default);
			this.lblNbDevicesNbSelected.AutoSize = true;
			this.lblNbDevicesNbSelected.Location = new System.Drawing.Point(10, 7);
			this.lblNbDevicesNbSelected.Name = "lblNbDevicesNbSelected";
			this.lblNbDevicesNbSelected.Size = new System.Drawing.Size(128, 13);
			this.lblNbDevicesNbSelected.TabIndex = 6;
			this.lblNbDevicesNbSelected.Text = "{0} devices, {1} selected";
			// 
			// txtSearch
			// 
			this.txtSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.txtSearch.Location = new System.Drawing.Point(552, 5);
			this.txtSearch.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.txtSearch.Name = "txtSearch";
			this.txtSearch.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
			this.txtSearch.Properties.Appearance.Options.UseFont = true;
			this.txtSearch.Properties.AutoHeight = false;
			this.txtSearch.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.txtSearch.Properties.NullValuePrompt = "Search";
			this.txtSearch.ShouldHighlight = false;
			this.txtSearch.Size = new System.Drawing.Size(90, 18);
			this.txtSearch.TabIndex = 0;
			this.txtSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyDown);
			// 
			// btnAddManualDevice
			// 
			this.btnAddManualDevice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAddManualDevice.Location = new System.Drawing.Point(672, 3);
			this.btnAddManualDevice.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.btnAddManualDevice.Name = "btnAddManualDevice";
			this.btnAddManualDevice.Size = new System.Drawing.Size(20, 21);
			this.btnAddManualDevice.TabIndex = 2;
			this.btnAddManualDevice.Click += new System.EventHandler(this.btnAddManualDevice_Click);
			// 
			// btnSearch
			// 
			this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSearch.Location = new System.Drawing.Point(648, 3);
			this.btnSearch.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Size = new System.Drawing.Size(20, 21);
			this.btnSearch.TabIndex = 1;
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			// 
			// gridControl
			// 
			this.gridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.gridControl.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(2);
			this.gridControl.Location = new System.Drawing.Point(0, 30);
			this.gridControl.MainView = this.gridView;
			this.gridControl.Margin = new System.Windows.Forms.Padding(2, 2, 2, 12);
			this.gridControl.Name = "gridControl";
			this.gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit});
			this.gridControl.Size = new System.Drawing.Size(720, 330);
			this.gridControl.TabIndex = 1;
			this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
			// 
			// gridView
			// 
			this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName,
            this.colAddress,
            this.colSerialNumber,
            this.colModel,
            this.colUsername,
            this.colPassword});
			this.gridView.DetailHeight = 239;
			this.gridView.FixedLineWidth = 1;
			this.gridView.GridControl = this.gridControl;
			this.gridView.Name = "gridView";
			this.gridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
			this.gridView.OptionsBehavior.AutoPopulateColumns = false;
			this.gridView.OptionsFind.AllowFindPanel = false;
			this.gridView.OptionsSelection.MultiSelect = true;
			this.gridView.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
			this.gridView.OptionsView.ShowGroupPanel = false;
			this.gridView.OptionsView.ShowIndicator = false;
			this.gridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.True;
			this.gridView.CustomRowCellEditForEditing += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.gridview_CustomRowCellEditForEditing);
			this.gridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.GridView_SelectionChanged);
			this.gridView.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.GridView_ShowingEditor);
			this.gridView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.GridView_CellValueChanged);
			this.gridView.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.GridView_CustomColumnDisplayText);
			this.gridView.RowCountChanged += new System.EventHandler(this.GridView_RowCountChanged);
			// 
			// colName
			// 
			this.colName.Caption = "Name";
			this.colName.FieldName = "Name";
			this.colName.MinWidth = 13;
			this.colName.Name = "colName";
			this.colName.Visible = true;
			this.colName.VisibleIndex = 1;
			this.colName.Width = 86;
			// 
			// colAddress
			// 
			this.colAddress.Caption = "Address";
			this.colAddress.FieldName = "IpAddress";
			this.colAddress.MinWidth = 13;
			this.colAddress.Name = "colAddress";
			this.colAddress.Visible = true;
			this.colAddress.VisibleIndex = 2;
			this.colAddress.Width = 86;
			// 
			// colSerialNumber
			// 
			this.colSerialNumber.Caption = "Serial number";
			this.colSerialNumber.FieldName = "SerialNumber";
			this.colSerialNumber.MinWidth = 14;
			this.colSerialNumber.Name = "colSerialNumber";
			this.colSerialNumber.OptionsColumn.AllowEdit = false;
			this.colSerialNumber.OptionsColumn.ReadOnly = true;
			this.colSerialNumber.Visible = true;
			this.colSerialNumber.VisibleIndex = 3;
			this.colSerialNumber.Width = 56;
			// 
			// colModel
			// 
			this.colModel.Caption = "Model";
			this.colModel.FieldName = "Model";
			this.colModel.MinWidth = 19;
			this.colModel.Name = "colModel";
			this.colModel.OptionsColumn.AllowEdit = false;
			this.colModel.OptionsColumn.ReadOnly = true;
			this.colModel.Visible = true;
			this.colModel.VisibleIndex = 4;
			this.colModel.Width = 49;
			// 
			// colUsername
			// 
			this.colUsername.Caption = "Username";
			this.colUsername.FieldName = "User";
			this.colUsername.MinWidth = 13;
			this.colUsername.Name = "colUsername";
			this.colUsername.Visible = true;
			this.colUsername.VisibleIndex = 5;
			this.colUsername.Width = 86;
			// 
			// colPassword
			// 
			this.colPassword.Caption = "Password";
			this.colPassword.FieldName = "Pwd";
			this.colPassword.MinWidth = 13;
			this.colPassword.Name = "colPassword";
			this.colPassword.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.colPassword.Visible = true;
			this.colPassword.VisibleIndex = 6;
			this.colPassword.Width = 94;
			// 
			// repositoryItemTextEdit
			// 
			this.repositoryItemTextEdit.AutoHeight = false;
			this.repositoryItemTextEdit.Name = "repositoryItemTextEdit";
			this.repositoryItemTextEdit.UseSystemPasswordChar = true;
			// 
			// timerRefreshTimeOut
			// 
			this.timerRefreshTimeOut.Interval = 5000;
			this.timerRefreshTimeOut.Tick += new System.EventHandler(this.timerRefreshTimeOut_Tick);
			// 
			// btnAddSimul
			// 
			this.btnAddSimul.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnAddSimul.Location = new System.Drawing.Point(8, 373);
			this.btnAddSimul.Margin = new System.Windows.Forms.Padding(2);
			this.btnAddSimul.Name = "btnAddSimul";
			this.btnAddSimul.Size = new System.Drawing.Size(60, 24);
			this.btnAddSimul.TabIndex = 8;
			this.btnAddSimul.Text = "Add simul";
			this.btnAddSimul.Visible = false;
			this.btnAddSimul.Click += new System.EventHandler(this.btnAddSimul_Click);
			// 
			// FormAddDevice
			// 
			this.defaultToolTipController.SetAllowHtmlText(this, DevExpress.Utils.DefaultBoolean.Default);
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(720, 409);
			this.Controls.Add(this.btnAddSimul);
			this.Controls.Add(this.gridControl);
			this.Controls.Add(this.panelSearch);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnAddSelectedDevices);
			this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Shadow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(2);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(730, 438);
			this.Name = "FormAddDevice";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormAddDevice_FormClosed);
			this.Load += new System.EventHandler(this.FormAddDevice_Load);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FormAddDevice_MouseDown);
			((System.ComponentModel.ISupportInitialize)(this.panelSearch)).EndInit();
			this.panelSearch.ResumeLayout(false);
			this.panelSearch.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtSearch.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
