namespace Telvonex.UI.APVD.Controls.Mask
{
    partial class Ctrl_Perspective
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            // Under Mono a closed form's control may be disposed without OnHandleDestroyed; its
            // timer stops here too, or each tick would wait on an Invoke that never runs.
            if (disposing && _timerErrorUpdate != null)
            {
                _timerErrorUpdate.Stop();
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
            this.splitContainer = new DevExpress.XtraEditors.SplitContainerControl();
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.spinEditXv = new Telvonex.UI.Common.Controls.SpinEditExtender();
            this.spinEditXh2 = new Telvonex.UI.Common.Controls.SpinEditExtender();
            this.spinEditXh1 = new Telvonex.UI.Common.Controls.SpinEditExtender();
            this.lblUnit3 = new DevExpress.XtraEditors.LabelControl();
            this.lblUnit1 = new DevExpress.XtraEditors.LabelControl();
            this.lblUnit2 = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lblHorizontalLine1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lblHorizontalLine2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lblVerticalLine = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.panelPreview = new DevExpress.XtraEditors.XtraScrollableControl();
            this.pictureImage = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditXv.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditXh2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditXh1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHorizontalLine1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHorizontalLine2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblVerticalLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            this.panelPreview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureImage)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Panel1.Controls.Add(this.layoutControl);
            this.splitContainer.Panel1.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.splitContainer.Panel1.Text = "Panel1";
            this.splitContainer.Panel2.Controls.Add(this.panelPreview);
            this.splitContainer.Panel2.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.splitContainer.Panel2.Text = "Panel2";
            this.splitContainer.Size = new System.Drawing.Size(765, 425);
            this.splitContainer.SplitterPosition = 233;
            this.splitContainer.TabIndex = 0;
            this.splitContainer.Text = "splitContainerControl1";
            // 
            // layoutControl
            // 
            this.layoutControl.AllowCustomization = false;
            this.layoutControl.Controls.Add(this.spinEditXv);
            this.layoutControl.Controls.Add(this.spinEditXh2);
            this.layoutControl.Controls.Add(this.spinEditXh1);
            this.layoutControl.Controls.Add(this.lblUnit3);
            this.layoutControl.Controls.Add(this.lblUnit1);
            this.layoutControl.Controls.Add(this.lblUnit2);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(4, 5);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.Root = this.layoutControlGroup1;
            this.layoutControl.Size = new System.Drawing.Size(225, 415);
            this.layoutControl.TabIndex = 0;
            this.layoutControl.Text = "layoutControl1";
            // 
            // spinEditXv
            // 
            this.spinEditXv.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditXv.Location = new System.Drawing.Point(81, 50);
            this.spinEditXv.MaximumSize = new System.Drawing.Size(80, 0);
            this.spinEditXv.Name = "spinEditXv";
            this.spinEditXv.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditXv.ShouldHighlight = false;
            this.spinEditXv.Size = new System.Drawing.Size(80, 20);
            this.spinEditXv.StyleController = this.layoutControl;
            this.spinEditXv.TabIndex = 12;
            this.spinEditXv.TextChanged += new System.EventHandler(this.geometry_TextChanged);
            this.spinEditXv.Enter += new System.EventHandler(this.txtLineLength_Enter);
            // 
            // spinEditXh2
            // 
            this.spinEditXh2.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditXh2.Location = new System.Drawing.Point(81, 26);
            this.spinEditXh2.MaximumSize = new System.Drawing.Size(80, 0);
            this.spinEditXh2.Name = "spinEditXh2";
            this.spinEditXh2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditXh2.ShouldHighlight = false;
            this.spinEditXh2.Size = new System.Drawing.Size(80, 20);
            this.spinEditXh2.StyleController = this.layoutControl;
            this.spinEditXh2.TabIndex = 11;
            this.spinEditXh2.TextChanged += new System.EventHandler(this.geometry_TextChanged);
            this.spinEditXh2.Enter += new System.EventHandler(this.txtLineLength_Enter);
            // 
            // spinEditXh1
            // 
            this.spinEditXh1.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditXh1.Location = new System.Drawing.Point(81, 2);
            this.spinEditXh1.MaximumSize = new System.Drawing.Size(80, 0);
            this.spinEditXh1.Name = "spinEditXh1";
            this.spinEditXh1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditXh1.ShouldHighlight = false;
            this.spinEditXh1.Size = new System.Drawing.Size(80, 20);
            this.spinEditXh1.StyleController = this.layoutControl;
            this.spinEditXh1.TabIndex = 10;
            this.spinEditXh1.TextChanged += new System.EventHandler(this.geometry_TextChanged);
            this.spinEditXh1.Enter += new System.EventHandler(this.txtLineLength_Enter);
            // 
            // lblUnit3
            // 
            this.lblUnit3.Location = new System.Drawing.Point(165, 50);
            this.lblUnit3.Name = "lblUnit3";
            this.lblUnit3.Size = new System.Drawing.Size(8, 13);
            this.lblUnit3.StyleController = this.layoutControl;
            this.lblUnit3.TabIndex = 9;
            this.lblUnit3.Text = "m";
            // 
            // lblUnit1
            // 
            this.lblUnit1.Location = new System.Drawing.Point(165, 2);
            this.lblUnit1.Name = "lblUnit1";
            this.lblUnit1.Size = new System.Drawing.Size(8, 13);
            this.lblUnit1.StyleController = this.layoutControl;
            this.lblUnit1.TabIndex = 8;
            this.lblUnit1.Text = "m";
            // 
            // lblUnit2
            // 
            this.lblUnit2.Location = new System.Drawing.Point(165, 26);
            this.lblUnit2.Name = "lblUnit2";
            this.lblUnit2.Size = new System.Drawing.Size(8, 13);
            this.lblUnit2.StyleController = this.layoutControl;
            this.lblUnit2.TabIndex = 7;
            this.lblUnit2.Text = "m";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem1,
            this.lblHorizontalLine1,
            this.lblHorizontalLine2,
            this.lblVerticalLine,
            this.layoutControlItem5,
            this.layoutControlItem4,
            this.layoutControlItem6});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(225, 415);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 72);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(225, 343);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lblHorizontalLine1
            // 
            this.lblHorizontalLine1.Control = this.spinEditXh1;
            this.lblHorizontalLine1.Location = new System.Drawing.Point(0, 0);
            this.lblHorizontalLine1.Name = "lblHorizontalLine1";
            this.lblHorizontalLine1.Size = new System.Drawing.Size(163, 24);
            this.lblHorizontalLine1.Text = "Horizontal line 1";
            this.lblHorizontalLine1.TextSize = new System.Drawing.Size(76, 13);
            // 
            // lblHorizontalLine2
            // 
            this.lblHorizontalLine2.Control = this.spinEditXh2;
            this.lblHorizontalLine2.Location = new System.Drawing.Point(0, 24);
            this.lblHorizontalLine2.Name = "lblHorizontalLine2";
            this.lblHorizontalLine2.Size = new System.Drawing.Size(163, 24);
            this.lblHorizontalLine2.Text = "Horizontal line 2";
            this.lblHorizontalLine2.TextSize = new System.Drawing.Size(76, 13);
            // 
            // lblVerticalLine
            // 
            this.lblVerticalLine.Control = this.spinEditXv;
            this.lblVerticalLine.Location = new System.Drawing.Point(0, 48);
            this.lblVerticalLine.Name = "lblVerticalLine";
            this.lblVerticalLine.Size = new System.Drawing.Size(163, 24);
            this.lblVerticalLine.Text = "Vertical line";
            this.lblVerticalLine.TextSize = new System.Drawing.Size(76, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.lblUnit1;
            this.layoutControlItem5.Location = new System.Drawing.Point(163, 0);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(62, 24);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.lblUnit2;
            this.layoutControlItem4.Location = new System.Drawing.Point(163, 24);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(62, 24);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.lblUnit3;
            this.layoutControlItem6.Location = new System.Drawing.Point(163, 48);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(62, 24);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // panelPreview
            // 
            this.panelPreview.Controls.Add(this.pictureImage);
            this.panelPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPreview.Location = new System.Drawing.Point(4, 5);
            this.panelPreview.Name = "panelPreview";
            this.panelPreview.Size = new System.Drawing.Size(519, 415);
            this.panelPreview.TabIndex = 1;
            // 
            // pictureImage
            // 
            this.pictureImage.Location = new System.Drawing.Point(0, 0);
            this.pictureImage.Name = "pictureImage";
            this.pictureImage.Size = new System.Drawing.Size(552, 415);
            this.pictureImage.TabIndex = 0;
            this.pictureImage.TabStop = false;
            this.pictureImage.Click += new System.EventHandler(this.pictureImage_Click);
            this.pictureImage.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureImage_Paint);
            // 
            // Ctrl_Perspective
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer);
            this.Name = "Ctrl_Perspective";
            this.Size = new System.Drawing.Size(765, 425);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spinEditXv.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditXh2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditXh1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHorizontalLine1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHorizontalLine2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblVerticalLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            this.panelPreview.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureImage)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SplitContainerControl splitContainer;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraEditors.LabelControl lblUnit1;
        private DevExpress.XtraEditors.LabelControl lblUnit2;
        private DevExpress.XtraEditors.LabelControl lblUnit3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.XtraScrollableControl panelPreview;
        private System.Windows.Forms.PictureBox pictureImage;
        private Telvonex.UI.Common.Controls.SpinEditExtender spinEditXv;
        private Telvonex.UI.Common.Controls.SpinEditExtender spinEditXh2;
        private Telvonex.UI.Common.Controls.SpinEditExtender spinEditXh1;
        private DevExpress.XtraLayout.LayoutControlItem lblHorizontalLine1;
        private DevExpress.XtraLayout.LayoutControlItem lblHorizontalLine2;
        private DevExpress.XtraLayout.LayoutControlItem lblVerticalLine;
    }
}
