namespace Telvonex.UI.APVD.Controls
{
    partial class FormMaintenance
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMaintenance));
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.btnCurrentLogs = new DevExpress.XtraEditors.SimpleButton();
            this.btnServerReport = new DevExpress.XtraEditors.SimpleButton();
            this.btnResetFactory = new DevExpress.XtraEditors.SimpleButton();
            this.btnAccessPlainConfig = new DevExpress.XtraEditors.SimpleButton();
            this.txtPassword = new Telvonex.UI.Common.Controls.TextBoxEditExtender();
            this.txtUsername = new Telvonex.UI.Common.Controls.TextBoxEditExtender();
            this.txtIpAddress = new Telvonex.UI.Common.Controls.TextBoxEditExtender();
            this.txtName = new Telvonex.UI.Common.Controls.TextBoxEditExtender();
            this.spinAcapPort = new DevExpress.XtraEditors.SpinEdit();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.checkEditEnableSecure = new Telvonex.UI.Common.Controls.CustomToggleSwitch();
            this.spinHttpsPort = new DevExpress.XtraEditors.SpinEdit();
            this.spinHttpPort = new DevExpress.XtraEditors.SpinEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lblName = new DevExpress.XtraLayout.LayoutControlItem();
            this.lblAddress = new DevExpress.XtraLayout.LayoutControlItem();
            this.lblUsername = new DevExpress.XtraLayout.LayoutControlItem();
            this.lblPassword = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlAcapPort = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceAcapPort = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem7 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem9 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lblServerReport = new DevExpress.XtraLayout.SimpleLabelItem();
            this.emptySpaceItem15 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lblAccessPlainConfig = new DevExpress.XtraLayout.SimpleLabelItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lblResetFactory = new DevExpress.XtraLayout.SimpleLabelItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.containerCurrentLogs = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem11 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem12 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem13 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            this.layoutControlSaveButton = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem8 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.containerSecureConnection = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem14 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceHttpPort = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlHttpPort = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem10 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlHttpsPort = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUsername.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIpAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinAcapPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditEnableSecure.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinHttpsPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinHttpPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUsername)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlAcapPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceAcapPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblServerReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAccessPlainConfig)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblResetFactory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.containerCurrentLogs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlSaveButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.containerSecureConnection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceHttpPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlHttpPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlHttpsPort)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.AllowCustomization = false;
            this.layoutControl.Controls.Add(this.btnCurrentLogs);
            this.layoutControl.Controls.Add(this.btnServerReport);
            this.layoutControl.Controls.Add(this.btnResetFactory);
            this.layoutControl.Controls.Add(this.btnAccessPlainConfig);
            this.layoutControl.Controls.Add(this.txtPassword);
            this.layoutControl.Controls.Add(this.txtUsername);
            this.layoutControl.Controls.Add(this.txtIpAddress);
            this.layoutControl.Controls.Add(this.txtName);
            this.layoutControl.Controls.Add(this.spinAcapPort);
            this.layoutControl.Controls.Add(this.btnSave);
            this.layoutControl.Controls.Add(this.checkEditEnableSecure);
            this.layoutControl.Controls.Add(this.spinHttpsPort);
            this.layoutControl.Controls.Add(this.spinHttpPort);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(17, 41);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(2444, 151, 650, 400);
            this.layoutControl.Root = this.layoutControlGroup1;
            this.layoutControl.Size = new System.Drawing.Size(922, 316);
            this.layoutControl.TabIndex = 0;
            this.layoutControl.Text = "layoutControl1";
            this.layoutControl.MouseUp += new System.Windows.Forms.MouseEventHandler(this.layoutControl_MouseUp);
            // 
            // btnCurrentLogs
            // 
            this.btnCurrentLogs.Appearance.FontSizeDelta = 1;
            this.btnCurrentLogs.Appearance.Options.UseFont = true;
            this.btnCurrentLogs.Appearance.Options.UseTextOptions = true;
            this.btnCurrentLogs.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnCurrentLogs.Location = new System.Drawing.Point(420, 192);
            this.btnCurrentLogs.Name = "btnCurrentLogs";
            this.btnCurrentLogs.Size = new System.Drawing.Size(473, 22);
            this.btnCurrentLogs.StyleController = this.layoutControl;
            this.btnCurrentLogs.TabIndex = 19;
            this.btnCurrentLogs.Text = "simpleButton1";
            this.btnCurrentLogs.Visible = false;
            this.btnCurrentLogs.Click += new System.EventHandler(this.btnCurrentLogs_Click);
            // 
            // btnServerReport
            // 
            this.btnServerReport.Appearance.FontSizeDelta = 1;
            this.btnServerReport.Appearance.Options.UseFont = true;
            this.btnServerReport.Appearance.Options.UseTextOptions = true;
            this.btnServerReport.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnServerReport.Location = new System.Drawing.Point(420, 33);
            this.btnServerReport.Name = "btnServerReport";
            this.btnServerReport.Size = new System.Drawing.Size(473, 22);
            this.btnServerReport.StyleController = this.layoutControl;
            this.btnServerReport.TabIndex = 8;
            this.btnServerReport.Text = "simpleButton1";
            this.btnServerReport.Click += new System.EventHandler(this.btnServerReport_Click);
            // 
            // btnResetFactory
            // 
            this.btnResetFactory.Appearance.FontSizeDelta = 1;
            this.btnResetFactory.Appearance.Options.UseFont = true;
            this.btnResetFactory.Appearance.Options.UseTextOptions = true;
            this.btnResetFactory.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnResetFactory.Location = new System.Drawing.Point(420, 153);
            this.btnResetFactory.Name = "btnResetFactory";
            this.btnResetFactory.Size = new System.Drawing.Size(473, 22);
            this.btnResetFactory.StyleController = this.layoutControl;
            this.btnResetFactory.TabIndex = 12;
            this.btnResetFactory.Text = "simpleButton3";
            this.btnResetFactory.Click += new System.EventHandler(this.btnResetFactory_Click);
            // 
            // btnAccessPlainConfig
            // 
            this.btnAccessPlainConfig.Appearance.FontSizeDelta = 1;
            this.btnAccessPlainConfig.Appearance.Options.UseFont = true;
            this.btnAccessPlainConfig.Appearance.Options.UseTextOptions = true;
            this.btnAccessPlainConfig.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnAccessPlainConfig.Location = new System.Drawing.Point(420, 93);
            this.btnAccessPlainConfig.Name = "btnAccessPlainConfig";
            this.btnAccessPlainConfig.Size = new System.Drawing.Size(473, 22);
            this.btnAccessPlainConfig.StyleController = this.layoutControl;
            this.btnAccessPlainConfig.TabIndex = 10;
            this.btnAccessPlainConfig.Text = "simpleButton2";
            this.btnAccessPlainConfig.Click += new System.EventHandler(this.btnAccessPlainConfig_Click);
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(157, 120);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.8F);
            this.txtPassword.Properties.Appearance.Options.UseFont = true;
            this.txtPassword.ShouldHighlight = false;
            this.txtPassword.Size = new System.Drawing.Size(218, 22);
            this.txtPassword.StyleController = this.layoutControl;
            this.txtPassword.TabIndex = 3;
            // 
            // txtUsername
            // 
            this.txtUsername.Location = new System.Drawing.Point(157, 84);
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.8F);
            this.txtUsername.Properties.Appearance.Options.UseFont = true;
            this.txtUsername.ShouldHighlight = false;
            this.txtUsername.Size = new System.Drawing.Size(218, 22);
            this.txtUsername.StyleController = this.layoutControl;
            this.txtUsername.TabIndex = 2;
            // 
            // txtIpAddress
            // 
            this.txtIpAddress.Location = new System.Drawing.Point(157, 48);
            this.txtIpAddress.Name = "txtIpAddress";
            this.txtIpAddress.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.8F);
            this.txtIpAddress.Properties.Appearance.Options.UseFont = true;
            this.txtIpAddress.ShouldHighlight = false;
            this.txtIpAddress.Size = new System.Drawing.Size(218, 22);
            this.txtIpAddress.StyleController = this.layoutControl;
            this.txtIpAddress.TabIndex = 1;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(157, 12);
            this.txtName.Name = "txtName";
            this.txtName.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.8F);
            this.txtName.Properties.Appearance.Options.UseFont = true;
            this.txtName.ShouldHighlight = false;
            this.txtName.Size = new System.Drawing.Size(218, 22);
            this.txtName.StyleController = this.layoutControl;
            this.txtName.TabIndex = 0;
            // 
            // spinAcapPort
            // 
            this.spinAcapPort.EditValue = new decimal(new int[] { 8080, 0, 0, 0 });
            this.spinAcapPort.Location = new System.Drawing.Point(157, 156);
            this.spinAcapPort.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.spinAcapPort.Name = "spinAcapPort";
            this.spinAcapPort.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.8F);
            this.spinAcapPort.Properties.Appearance.Options.UseFont = true;
            this.spinAcapPort.Properties.Appearance.Options.UseTextOptions = true;
            this.spinAcapPort.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinAcapPort.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.spinAcapPort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinAcapPort.Properties.IsFloatValue = false;
            this.spinAcapPort.Properties.Mask.EditMask = "d";
            this.spinAcapPort.Properties.MaxValue = new decimal(new int[] { 65535, 0, 0, 0 });
            this.spinAcapPort.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.spinAcapPort.Size = new System.Drawing.Size(218, 20);
            this.spinAcapPort.StyleController = this.layoutControl;
            this.spinAcapPort.TabIndex = 5;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(244, 285);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(131, 22);
            this.btnSave.StyleController = this.layoutControl;
            this.btnSave.TabIndex = 20;
            this.btnSave.Text = "simpleButton1";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // checkEditEnableSecure
            // 
            this.checkEditEnableSecure.Location = new System.Drawing.Point(170, 190);
            this.checkEditEnableSecure.Name = "checkEditEnableSecure";
            this.checkEditEnableSecure.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.8F);
            this.checkEditEnableSecure.Properties.Appearance.Options.UseFont = true;
            this.checkEditEnableSecure.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.checkEditEnableSecure.Properties.OffText = "Off";
            this.checkEditEnableSecure.Properties.OnText = "On";
            this.checkEditEnableSecure.Properties.ShowText = false;
            this.checkEditEnableSecure.Size = new System.Drawing.Size(205, 23);
            this.checkEditEnableSecure.StyleController = this.layoutControl;
            this.checkEditEnableSecure.TabIndex = 22;
            // 
            // spinHttpsPort
            // 
            this.spinHttpsPort.EditValue = new decimal(new int[] { 443, 0, 0, 0 });
            this.spinHttpsPort.Location = new System.Drawing.Point(157, 250);
            this.spinHttpsPort.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.spinHttpsPort.Name = "spinHttpsPort";
            this.spinHttpsPort.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.8F);
            this.spinHttpsPort.Properties.Appearance.Options.UseFont = true;
            this.spinHttpsPort.Properties.Appearance.Options.UseTextOptions = true;
            this.spinHttpsPort.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinHttpsPort.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.spinHttpsPort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinHttpsPort.Properties.IsFloatValue = false;
            this.spinHttpsPort.Properties.Mask.EditMask = "d";
            this.spinHttpsPort.Properties.MaxValue = new decimal(new int[] { 65535, 0, 0, 0 });
            this.spinHttpsPort.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.spinHttpsPort.Size = new System.Drawing.Size(218, 20);
            this.spinHttpsPort.StyleController = this.layoutControl;
            this.spinHttpsPort.TabIndex = 25;
            // 
            // spinHttpPort
            // 
            this.spinHttpPort.EditValue = new decimal(new int[] { 80, 0, 0, 0 });
            this.spinHttpPort.Location = new System.Drawing.Point(157, 227);
            this.spinHttpPort.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.spinHttpPort.Name = "spinHttpPort";
            this.spinHttpPort.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.8F);
            this.spinHttpPort.Properties.Appearance.Options.UseFont = true;
            this.spinHttpPort.Properties.Appearance.Options.UseTextOptions = true;
            this.spinHttpPort.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinHttpPort.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.spinHttpPort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinHttpPort.Properties.IsFloatValue = false;
            this.spinHttpPort.Properties.Mask.EditMask = "d";
            this.spinHttpPort.Properties.MaxValue = new decimal(new int[] { 65535, 0, 0, 0 });
            this.spinHttpPort.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.spinHttpPort.Size = new System.Drawing.Size(218, 20);
            this.spinHttpPort.StyleController = this.layoutControl;
            this.spinHttpPort.TabIndex = 26;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lblName,
            this.lblAddress,
            this.lblUsername,
            this.lblPassword,
            this.layoutControlAcapPort,
            this.emptySpaceAcapPort,
            this.emptySpaceItem7,
            this.emptySpaceItem9,
            this.emptySpaceItem6,
            this.lblServerReport,
            this.emptySpaceItem15,
            this.layoutControlItem1,
            this.lblAccessPlainConfig,
            this.layoutControlItem2,
            this.lblResetFactory,
            this.layoutControlItem3,
            this.containerCurrentLogs,
            this.emptySpaceItem11,
            this.emptySpaceItem12,
            this.emptySpaceItem13,
            this.simpleSeparator1,
            this.layoutControlSaveButton,
            this.emptySpaceItem4,
            this.emptySpaceItem3,
            this.emptySpaceItem5,
            this.emptySpaceItem2,
            this.emptySpaceItem8,
            this.containerSecureConnection,
            this.emptySpaceItem14,
            this.emptySpaceHttpPort,
            this.layoutControlHttpPort,
            this.emptySpaceItem1,
            this.emptySpaceItem10,
            this.layoutControlHttpsPort});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(905, 339);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lblName
            // 
            this.lblName.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 9.8F);
            this.lblName.AppearanceItemCaption.Options.UseFont = true;
            this.lblName.BestFitWeight = 0;
            this.lblName.Control = this.txtName;
            this.lblName.Location = new System.Drawing.Point(0, 0);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(367, 26);
            this.lblName.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lblName.TextSize = new System.Drawing.Size(140, 0);
            this.lblName.TextToControlDistance = 5;
            // 
            // lblAddress
            // 
            this.lblAddress.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 9.8F);
            this.lblAddress.AppearanceItemCaption.Options.UseFont = true;
            this.lblAddress.Control = this.txtIpAddress;
            this.lblAddress.Location = new System.Drawing.Point(0, 36);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(367, 26);
            this.lblAddress.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lblAddress.TextSize = new System.Drawing.Size(140, 0);
            this.lblAddress.TextToControlDistance = 5;
            // 
            // lblUsername
            // 
            this.lblUsername.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 9.8F);
            this.lblUsername.AppearanceItemCaption.Options.UseFont = true;
            this.lblUsername.Control = this.txtUsername;
            this.lblUsername.Location = new System.Drawing.Point(0, 72);
            this.lblUsername.Name = "lblUsername";
            this.lblUsername.Size = new System.Drawing.Size(367, 26);
            this.lblUsername.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lblUsername.TextSize = new System.Drawing.Size(140, 0);
            this.lblUsername.TextToControlDistance = 5;
            // 
            // lblPassword
            // 
            this.lblPassword.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 9.8F);
            this.lblPassword.AppearanceItemCaption.Options.UseFont = true;
            this.lblPassword.Control = this.txtPassword;
            this.lblPassword.Location = new System.Drawing.Point(0, 108);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(367, 26);
            this.lblPassword.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lblPassword.TextSize = new System.Drawing.Size(140, 0);
            this.lblPassword.TextToControlDistance = 5;
            // 
            // layoutControlAcapPort
            // 
            this.layoutControlAcapPort.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 9.8F);
            this.layoutControlAcapPort.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlAcapPort.Control = this.spinAcapPort;
            this.layoutControlAcapPort.Location = new System.Drawing.Point(0, 144);
            this.layoutControlAcapPort.Name = "layoutControlAcapPort";
            this.layoutControlAcapPort.Size = new System.Drawing.Size(367, 24);
            this.layoutControlAcapPort.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlAcapPort.TextSize = new System.Drawing.Size(140, 0);
            this.layoutControlAcapPort.TextToControlDistance = 5;
            // 
            // emptySpaceAcapPort
            // 
            this.emptySpaceAcapPort.AllowHotTrack = false;
            this.emptySpaceAcapPort.Location = new System.Drawing.Point(0, 168);
            this.emptySpaceAcapPort.Name = "emptySpaceAcapPort";
            this.emptySpaceAcapPort.Size = new System.Drawing.Size(367, 10);
            this.emptySpaceAcapPort.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem7
            // 
            this.emptySpaceItem7.AllowHotTrack = false;
            this.emptySpaceItem7.Location = new System.Drawing.Point(0, 62);
            this.emptySpaceItem7.Name = "emptySpaceItem7";
            this.emptySpaceItem7.Size = new System.Drawing.Size(367, 10);
            this.emptySpaceItem7.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem9
            // 
            this.emptySpaceItem9.AllowHotTrack = false;
            this.emptySpaceItem9.Location = new System.Drawing.Point(0, 134);
            this.emptySpaceItem9.Name = "emptySpaceItem9";
            this.emptySpaceItem9.Size = new System.Drawing.Size(367, 10);
            this.emptySpaceItem9.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem6
            // 
            this.emptySpaceItem6.AllowHotTrack = false;
            this.emptySpaceItem6.Location = new System.Drawing.Point(398, 0);
            this.emptySpaceItem6.Name = "emptySpaceItem6";
            this.emptySpaceItem6.Size = new System.Drawing.Size(10, 309);
            this.emptySpaceItem6.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lblServerReport
            // 
            this.lblServerReport.AllowHotTrack = false;
            this.lblServerReport.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 10.25F);
            this.lblServerReport.AppearanceItemCaption.Options.UseFont = true;
            this.lblServerReport.Location = new System.Drawing.Point(408, 0);
            this.lblServerReport.Name = "lblServerReport";
            this.lblServerReport.Size = new System.Drawing.Size(477, 21);
            this.lblServerReport.Text = "Label";
            this.lblServerReport.TextSize = new System.Drawing.Size(156, 17);
            // 
            // emptySpaceItem15
            // 
            this.emptySpaceItem15.AllowHotTrack = false;
            this.emptySpaceItem15.Location = new System.Drawing.Point(408, 206);
            this.emptySpaceItem15.Name = "emptySpaceItem15";
            this.emptySpaceItem15.Size = new System.Drawing.Size(477, 113);
            this.emptySpaceItem15.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.btnServerReport;
            this.layoutControlItem1.Location = new System.Drawing.Point(408, 21);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(477, 26);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // lblAccessPlainConfig
            // 
            this.lblAccessPlainConfig.AllowHotTrack = false;
            this.lblAccessPlainConfig.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 10.25F);
            this.lblAccessPlainConfig.AppearanceItemCaption.Options.UseFont = true;
            this.lblAccessPlainConfig.Location = new System.Drawing.Point(408, 60);
            this.lblAccessPlainConfig.Name = "lblAccessPlainConfig";
            this.lblAccessPlainConfig.Size = new System.Drawing.Size(477, 21);
            this.lblAccessPlainConfig.TextSize = new System.Drawing.Size(156, 17);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.btnAccessPlainConfig;
            this.layoutControlItem2.Location = new System.Drawing.Point(408, 81);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(477, 26);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // lblResetFactory
            // 
            this.lblResetFactory.AllowHotTrack = false;
            this.lblResetFactory.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 10.25F);
            this.lblResetFactory.AppearanceItemCaption.Options.UseFont = true;
            this.lblResetFactory.Location = new System.Drawing.Point(408, 120);
            this.lblResetFactory.Name = "lblResetFactory";
            this.lblResetFactory.Size = new System.Drawing.Size(477, 21);
            this.lblResetFactory.TextSize = new System.Drawing.Size(156, 17);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.btnResetFactory;
            this.layoutControlItem3.Location = new System.Drawing.Point(408, 141);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(477, 26);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // containerCurrentLogs
            // 
            this.containerCurrentLogs.ContentVisible = false;
            this.containerCurrentLogs.Control = this.btnCurrentLogs;
            this.containerCurrentLogs.Location = new System.Drawing.Point(408, 180);
            this.containerCurrentLogs.Name = "layoutControlItem4";
            this.containerCurrentLogs.Size = new System.Drawing.Size(477, 26);
            this.containerCurrentLogs.TextSize = new System.Drawing.Size(0, 0);
            this.containerCurrentLogs.TextVisible = false;
            // 
            // emptySpaceItem11
            // 
            this.emptySpaceItem11.AllowHotTrack = false;
            this.emptySpaceItem11.Location = new System.Drawing.Point(408, 47);
            this.emptySpaceItem11.Name = "emptySpaceItem11";
            this.emptySpaceItem11.Size = new System.Drawing.Size(477, 13);
            this.emptySpaceItem11.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem12
            // 
            this.emptySpaceItem12.AllowHotTrack = false;
            this.emptySpaceItem12.Location = new System.Drawing.Point(408, 107);
            this.emptySpaceItem12.Name = "emptySpaceItem12";
            this.emptySpaceItem12.Size = new System.Drawing.Size(477, 13);
            this.emptySpaceItem12.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem13
            // 
            this.emptySpaceItem13.AllowHotTrack = false;
            this.emptySpaceItem13.Location = new System.Drawing.Point(408, 167);
            this.emptySpaceItem13.Name = "emptySpaceItem13";
            this.emptySpaceItem13.Size = new System.Drawing.Size(477, 13);
            this.emptySpaceItem13.TextSize = new System.Drawing.Size(0, 0);
            // 
            // simpleSeparator1
            // 
            this.simpleSeparator1.AllowHotTrack = false;
            this.simpleSeparator1.Location = new System.Drawing.Point(396, 0);
            this.simpleSeparator1.Name = "simpleSeparator1";
            this.simpleSeparator1.Size = new System.Drawing.Size(2, 309);
            // 
            // layoutControlSaveButton
            // 
            this.layoutControlSaveButton.Control = this.btnSave;
            this.layoutControlSaveButton.Location = new System.Drawing.Point(232, 273);
            this.layoutControlSaveButton.MaxSize = new System.Drawing.Size(135, 26);
            this.layoutControlSaveButton.MinSize = new System.Drawing.Size(135, 26);
            this.layoutControlSaveButton.Name = "layoutControlSaveButton";
            this.layoutControlSaveButton.Size = new System.Drawing.Size(135, 26);
            this.layoutControlSaveButton.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlSaveButton.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlSaveButton.TextVisible = false;
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.Location = new System.Drawing.Point(0, 26);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(367, 10);
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(367, 0);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(29, 309);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.AllowHotTrack = false;
            this.emptySpaceItem5.Location = new System.Drawing.Point(0, 309);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(408, 10);
            this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 273);
            this.emptySpaceItem2.MaxSize = new System.Drawing.Size(0, 26);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(10, 26);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(232, 26);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem8
            // 
            this.emptySpaceItem8.AllowHotTrack = false;
            this.emptySpaceItem8.Location = new System.Drawing.Point(0, 98);
            this.emptySpaceItem8.Name = "emptySpaceItem8";
            this.emptySpaceItem8.Size = new System.Drawing.Size(367, 10);
            this.emptySpaceItem8.TextSize = new System.Drawing.Size(0, 0);
            // 
            // containerSecureConnection
            // 
            this.containerSecureConnection.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 9.8F);
            this.containerSecureConnection.AppearanceItemCaption.Options.UseFont = true;
            this.containerSecureConnection.Control = this.checkEditEnableSecure;
            this.containerSecureConnection.Location = new System.Drawing.Point(0, 178);
            this.containerSecureConnection.Name = "containerSecureConnection";
            this.containerSecureConnection.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 2, 2, 2);
            this.containerSecureConnection.Size = new System.Drawing.Size(367, 27);
            this.containerSecureConnection.TextSize = new System.Drawing.Size(156, 16);
            // 
            // emptySpaceItem14
            // 
            this.emptySpaceItem14.AllowHotTrack = false;
            this.emptySpaceItem14.Location = new System.Drawing.Point(0, 205);
            this.emptySpaceItem14.Name = "emptySpaceItem14";
            this.emptySpaceItem14.Size = new System.Drawing.Size(367, 10);
            this.emptySpaceItem14.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceHttpPort
            // 
            this.emptySpaceHttpPort.AllowHotTrack = false;
            this.emptySpaceHttpPort.Location = new System.Drawing.Point(0, 263);
            this.emptySpaceHttpPort.MaxSize = new System.Drawing.Size(0, 10);
            this.emptySpaceHttpPort.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceHttpPort.Name = "emptySpaceHttpPort";
            this.emptySpaceHttpPort.Size = new System.Drawing.Size(367, 10);
            this.emptySpaceHttpPort.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceHttpPort.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlHttpPort
            // 
            this.layoutControlHttpPort.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 9.8F);
            this.layoutControlHttpPort.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlHttpPort.Control = this.spinHttpPort;
            this.layoutControlHttpPort.Location = new System.Drawing.Point(0, 215);
            this.layoutControlHttpPort.Name = "layoutControlHttpPort";
            this.layoutControlHttpPort.Size = new System.Drawing.Size(367, 24);
            this.layoutControlHttpPort.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlHttpPort.TextSize = new System.Drawing.Size(140, 0);
            this.layoutControlHttpPort.TextToControlDistance = 5;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(232, 299);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(135, 10);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem10
            // 
            this.emptySpaceItem10.AllowHotTrack = false;
            this.emptySpaceItem10.Location = new System.Drawing.Point(0, 299);
            this.emptySpaceItem10.Name = "emptySpaceItem10";
            this.emptySpaceItem10.Size = new System.Drawing.Size(232, 10);
            this.emptySpaceItem10.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlHttpsPort
            // 
            this.layoutControlHttpsPort.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 9.8F);
            this.layoutControlHttpsPort.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlHttpsPort.Control = this.spinHttpsPort;
            this.layoutControlHttpsPort.Location = new System.Drawing.Point(0, 239);
            this.layoutControlHttpsPort.Name = "layoutControlHttpsPort";
            this.layoutControlHttpsPort.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 1, 3);
            this.layoutControlHttpsPort.Size = new System.Drawing.Size(367, 24);
            this.layoutControlHttpsPort.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlHttpsPort.TextSize = new System.Drawing.Size(140, 0);
            this.layoutControlHttpsPort.TextToControlDistance = 5;
            // 
            // FormMaintenance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(956, 398);
            this.Controls.Add(this.layoutControl);
            this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Shadow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(850, 430);
            this.Name = "FormMaintenance";
            this.Padding = new System.Windows.Forms.Padding(17, 41, 17, 41);
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormEditDevice_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMaintenance_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUsername.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIpAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinAcapPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditEnableSecure.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinHttpsPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinHttpPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUsername)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlAcapPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceAcapPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblServerReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAccessPlainConfig)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblResetFactory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.containerCurrentLogs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlSaveButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.containerSecureConnection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceHttpPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlHttpPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlHttpsPort)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceAcapPort;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
        private Telvonex.UI.Common.Controls.TextBoxEditExtender txtUsername;
        private Telvonex.UI.Common.Controls.TextBoxEditExtender txtIpAddress;
        private Telvonex.UI.Common.Controls.TextBoxEditExtender txtName;
        private DevExpress.XtraLayout.LayoutControlItem lblName;
        private DevExpress.XtraLayout.LayoutControlItem lblAddress;
        private DevExpress.XtraLayout.LayoutControlItem lblUsername;
        private DevExpress.XtraEditors.SimpleButton btnServerReport;
        private DevExpress.XtraEditors.SimpleButton btnResetFactory;
        private DevExpress.XtraEditors.SimpleButton btnAccessPlainConfig;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.SimpleButton btnCurrentLogs;
        private DevExpress.XtraLayout.LayoutControlItem containerCurrentLogs;
        private DevExpress.XtraEditors.SpinEdit spinAcapPort;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlAcapPort;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem8;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem9;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraLayout.SimpleLabelItem lblServerReport;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem15;
        private DevExpress.XtraLayout.SimpleLabelItem lblAccessPlainConfig;
        private DevExpress.XtraLayout.SimpleLabelItem lblResetFactory;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem11;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem12;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem13;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlSaveButton;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem14;
        private Telvonex.UI.Common.Controls.TextBoxEditExtender txtPassword;
        private Telvonex.UI.Common.Controls.CustomToggleSwitch checkEditEnableSecure;
        private DevExpress.XtraLayout.LayoutControlItem lblPassword;
        private DevExpress.XtraLayout.LayoutControlItem containerSecureConnection;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceHttpPort;
        private DevExpress.XtraEditors.SpinEdit spinHttpsPort;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlHttpsPort;
        private DevExpress.XtraEditors.SpinEdit spinHttpPort;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlHttpPort;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem10;
    }
}
