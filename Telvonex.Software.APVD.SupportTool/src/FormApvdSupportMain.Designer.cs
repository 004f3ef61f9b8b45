namespace Telvonex.Software.APVD.SupportTool
{
    partial class FormApvdSupportMain
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Timer timerMemCheck;

        private void InitializeComponent()
        {
            this.timerMemCheck = new System.Windows.Forms.Timer();
            this.SuspendLayout();

            // 
            // timerMemCheck
            // 
            this.timerMemCheck.Enabled = true;
            this.timerMemCheck.Interval = 10000;
            this.timerMemCheck.Tick += new System.EventHandler(this.TimerMemCheck_Tick);
            
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(670, 368);
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.MinimumSize = new System.Drawing.Size(680, 400);
            this.Name = "FormMain";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.ShowIcon = false;
            this.Text = "FormMain";
            this.Activated += new System.EventHandler(this.FormMain_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.Shown += new System.EventHandler(this.FormMain_Shown);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormMain_Paint);
            this.ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
