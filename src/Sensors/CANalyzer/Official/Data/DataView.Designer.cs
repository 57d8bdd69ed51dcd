namespace Vector.CANalyzer.Data
{
    partial class DataView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataView));
            this.mToolStrip = new System.Windows.Forms.ToolStrip();
            this.mButtonReset = new System.Windows.Forms.ToolStripButton();
            this.mButtonPauseResume = new System.Windows.Forms.ToolStripButton();
            this.mButtonTextColor = new System.Windows.Forms.ToolStripButton();
            this.mSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.mButtonLoggingConfiguration = new System.Windows.Forms.ToolStripButton();
            this.mButtonLogging = new System.Windows.Forms.ToolStripButton();
            this.mToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // mToolStrip
            // 
            resources.ApplyResources(this.mToolStrip, "mToolStrip");
            this.mToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.mToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mButtonReset,
            this.mButtonPauseResume,
            this.mButtonTextColor,
            this.mSeparator,
            this.mButtonLoggingConfiguration,
            this.mButtonLogging});
            this.mToolStrip.Name = "mToolStrip";
            this.mToolStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.mToolStrip_ItemClicked);
            // 
            // mButtonReset
            // 
            resources.ApplyResources(this.mButtonReset, "mButtonReset");
            this.mButtonReset.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mButtonReset.Name = "mButtonReset";
            // 
            // mButtonPauseResume
            // 
            resources.ApplyResources(this.mButtonPauseResume, "mButtonPauseResume");
            this.mButtonPauseResume.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mButtonPauseResume.Name = "mButtonPauseResume";
            // 
            // mButtonTextColor
            // 
            resources.ApplyResources(this.mButtonTextColor, "mButtonTextColor");
            this.mButtonTextColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mButtonTextColor.Name = "mButtonTextColor";
            // 
            // mSeparator
            // 
            resources.ApplyResources(this.mSeparator, "mSeparator");
            this.mSeparator.Name = "mSeparator";
            // 
            // mButtonLoggingConfiguration
            // 
            resources.ApplyResources(this.mButtonLoggingConfiguration, "mButtonLoggingConfiguration");
            this.mButtonLoggingConfiguration.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mButtonLoggingConfiguration.Name = "mButtonLoggingConfiguration";
            // 
            // mButtonLogging
            // 
            resources.ApplyResources(this.mButtonLogging, "mButtonLogging");
            this.mButtonLogging.CheckOnClick = true;
            this.mButtonLogging.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mButtonLogging.Name = "mButtonLogging";
            this.mButtonLogging.CheckedChanged += new System.EventHandler(this.mButtonLogging_CheckedChanged);
            // 
            // DataView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mToolStrip);
            this.Name = "DataView";
            this.mToolStrip.ResumeLayout(false);
            this.mToolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip mToolStrip;
        private System.Windows.Forms.ToolStripButton mButtonReset;
        private System.Windows.Forms.ToolStripButton mButtonPauseResume;
        private System.Windows.Forms.ToolStripButton mButtonTextColor;
        private System.Windows.Forms.ToolStripButton mButtonLogging;
        private System.Windows.Forms.ToolStripSeparator mSeparator;
        private System.Windows.Forms.ToolStripButton mButtonLoggingConfiguration;
    }
}
