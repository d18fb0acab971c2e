namespace SnapCola
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.BarButtonItem fileOpenButton1;
        private DevExpress.XtraBars.BarButtonItem fileSaveButton;
        private DevExpress.XtraBars.BarButtonItem fileSaveAsButton;
        private DevExpress.XtraBars.BarButtonItem btnTeamwork;
        private DevExpress.XtraBars.BarButtonItem btnUsername;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar1;
        private DevExpress.XtraBars.BarStaticItem siStatus;
        private DevExpress.XtraBars.BarStaticItem siInfo;
        private DevExpress.Snap.SnapControl snapControl1;
        private System.Windows.Forms.Timer timerAutoLoad;
        private System.Windows.Forms.Timer timerAutoSave;

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.fileOpenButton1 = new DevExpress.XtraBars.BarButtonItem();
            this.fileSaveButton = new DevExpress.XtraBars.BarButtonItem();
            this.fileSaveAsButton = new DevExpress.XtraBars.BarButtonItem();
            this.btnTeamwork = new DevExpress.XtraBars.BarButtonItem();
            this.btnUsername = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonStatusBar1 = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.siStatus = new DevExpress.XtraBars.BarStaticItem();
            this.siInfo = new DevExpress.XtraBars.BarStaticItem();
            this.snapControl1 = new DevExpress.Snap.SnapControl();
            this.timerAutoLoad = new System.Windows.Forms.Timer(this.components);
            this.timerAutoSave = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileOpenButton1, this.fileSaveButton, this.fileSaveAsButton, this.btnTeamwork, this.btnUsername});
            this.fileOpenButton1.Caption = "Open";
            this.fileOpenButton1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.fileOpenButton1_ItemClick);
            this.fileSaveButton.Caption = "Save";
            this.fileSaveButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.fileSaveButton_ItemClick);
            this.fileSaveAsButton.Caption = "Save As";
            this.fileSaveAsButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.fileSaveAsButton_ItemClick);
            this.btnTeamwork.Caption = "Teamwork";
            this.btnTeamwork.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnTeamwork_ItemClick);
            this.btnUsername.Caption = "Login";
            this.btnUsername.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnUsername_ItemClick);
            // 
            // ribbonStatusBar1
            // 
            this.ribbonStatusBar1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.siStatus, this.siInfo});
            this.siStatus.Spring = true;
            this.siStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // snapControl1
            // 
            this.snapControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.snapControl1.ContentChanged += new System.EventHandler(this.snapControl1_ContentChanged);
            // 
            // timerAutoLoad
            // 
            this.timerAutoLoad.Interval = 1000;
            this.timerAutoLoad.Tick += new System.EventHandler(this.timerAutoLoad_Tick);
            // 
            // timerAutoSave
            // 
            this.timerAutoSave.Interval = 1000;
            this.timerAutoSave.Tick += new System.EventHandler(this.timerAutoSave_Tick);
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.snapControl1);
            this.Controls.Add(this.ribbonStatusBar1);
            this.Controls.Add(this.ribbonControl1);
            this.Text = "SnapCola";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
