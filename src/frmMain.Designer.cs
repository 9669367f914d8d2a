namespace Esta12
{
    partial class frmMain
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
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.mFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mEstimates = new System.Windows.Forms.ToolStripMenuItem();
            this.mAdminPW = new System.Windows.Forms.ToolStripMenuItem();
            this.mUserPW = new System.Windows.Forms.ToolStripMenuItem();
            this.mExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mMaster = new System.Windows.Forms.ToolStripMenuItem();
            this.mItems = new System.Windows.Forms.ToolStripMenuItem();
            this.mMaterials = new System.Windows.Forms.ToolStripMenuItem();
            this.mMktRates = new System.Windows.Forms.ToolStripMenuItem();
            this.mRefreshNS = new System.Windows.Forms.ToolStripMenuItem();
            this.mRecalc = new System.Windows.Forms.ToolStripMenuItem();
            this.mNSToExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.mNSFromExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.mDataUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.mImpAccess = new System.Windows.Forms.ToolStripMenuItem();
            this.mImpEst = new System.Windows.Forms.ToolStripMenuItem();
            this.lblDBID = new System.Windows.Forms.ToolStripLabel();
            this.cbDBID = new System.Windows.Forms.ToolStripComboBox();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mFile,
            this.mMaster,
            this.lblDBID,
            this.cbDBID});
            this.menuStrip1.Name = "menuStrip1";
            // 
            // mFile
            // 
            this.mFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mEstimates,
            this.mImpEst,
            this.mAdminPW,
            this.mUserPW,
            this.mExit});
            this.mFile.Name = "mFile";
            this.mFile.Text = "&File";
            // 
            // mEstimates
            // 
            this.mEstimates.Name = "mEstimates";
            this.mEstimates.Text = "&Estimates";
            this.mEstimates.Click += new System.EventHandler(this.mEstimates_Click);
            // 
            // mAdminPW
            // 
            this.mAdminPW.Name = "mAdminPW";
            this.mAdminPW.Text = "Change &administrator password";
            this.mAdminPW.Click += new System.EventHandler(this.mAdminPW_Click);
            // 
            // mUserPW
            // 
            this.mUserPW.Name = "mUserPW";
            this.mUserPW.Text = "Change &user password";
            this.mUserPW.Click += new System.EventHandler(this.mUserPW_Click);
            // 
            // mExit
            // 
            this.mExit.Name = "mExit";
            this.mExit.Text = "E&xit";
            this.mExit.Click += new System.EventHandler(this.mExit_Click);
            // 
            // mMaster
            // 
            this.mMaster.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mItems,
            this.mMaterials,
            this.mMktRates,
            this.mRefreshNS,
            this.mRecalc,
            this.mNSToExcel,
            this.mNSFromExcel,
            this.mDataUpdate,
            this.mImpAccess});
            this.mMaster.Name = "mMaster";
            this.mMaster.Text = "&Master";
            this.mMaster.DropDownOpening += new System.EventHandler(this.mMaster_DropDownOpening);
            // 
            // mItems
            // 
            this.mItems.Name = "mItems";
            this.mItems.Text = "&Items";
            this.mItems.Click += new System.EventHandler(this.mItems_Click);
            // 
            // mMaterials
            // 
            this.mMaterials.Name = "mMaterials";
            this.mMaterials.Text = "Ma&terials";
            this.mMaterials.Click += new System.EventHandler(this.mMaterials_Click);
            // 
            // mMktRates
            // 
            this.mMktRates.Name = "mMktRates";
            this.mMktRates.Text = "&Locations and market rates";
            this.mMktRates.Click += new System.EventHandler(this.mMktRates_Click);
            // 
            // mRefreshNS
            // 
            this.mRefreshNS.Name = "mRefreshNS";
            this.mRefreshNS.Text = "&Refresh N.S. items";
            this.mRefreshNS.Click += new System.EventHandler(this.mRefreshNS_Click);
            // 
            // mRecalc
            // 
            this.mRecalc.Name = "mRecalc";
            this.mRecalc.Text = "Re&calculate analyses";
            this.mRecalc.Click += new System.EventHandler(this.mRecalc_Click);
            // 
            // mNSToExcel
            // 
            this.mNSToExcel.Name = "mNSToExcel";
            this.mNSToExcel.Text = "N.S. items to E&xcel";
            this.mNSToExcel.Click += new System.EventHandler(this.mNSToExcel_Click);
            // 
            // mNSFromExcel
            // 
            this.mNSFromExcel.Name = "mNSFromExcel";
            this.mNSFromExcel.Text = "N.S. items &from Excel";
            this.mNSFromExcel.Click += new System.EventHandler(this.mNSFromExcel_Click);
            // 
            // mDataUpdate
            // 
            this.mDataUpdate.Name = "mDataUpdate";
            this.mDataUpdate.Text = "&Data update...";
            this.mDataUpdate.Click += new System.EventHandler(this.mDataUpdate_Click);
            // 
            // mImpAccess
            // 
            this.mImpAccess.Name = "mImpAccess";
            this.mImpAccess.Text = "Import &master from Access";
            this.mImpAccess.Click += new System.EventHandler(this.mImpAccess_Click);
            // 
            // mImpEst
            // 
            this.mImpEst.Name = "mImpEst";
            this.mImpEst.Text = "&Import estimate from Access";
            this.mImpEst.Click += new System.EventHandler(this.mImpEst_Click);
            // 
            // lblDBID
            // 
            this.lblDBID.Name = "lblDBID";
            this.lblDBID.Text = "Schedule";
            // 
            // cbDBID
            // 
            this.cbDBID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDBID.Name = "cbDBID";
            // 
            // frmMain
            // 
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.menuStrip1);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmMain";
            this.Text = "Esta12";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem mFile;
        private System.Windows.Forms.ToolStripMenuItem mEstimates;
        private System.Windows.Forms.ToolStripMenuItem mAdminPW;
        private System.Windows.Forms.ToolStripMenuItem mUserPW;
        private System.Windows.Forms.ToolStripMenuItem mExit;
        private System.Windows.Forms.ToolStripMenuItem mMaster;
        private System.Windows.Forms.ToolStripMenuItem mItems;
        private System.Windows.Forms.ToolStripMenuItem mMaterials;
        private System.Windows.Forms.ToolStripMenuItem mMktRates;
        private System.Windows.Forms.ToolStripMenuItem mRefreshNS;
        private System.Windows.Forms.ToolStripMenuItem mRecalc;
        private System.Windows.Forms.ToolStripMenuItem mNSToExcel;
        private System.Windows.Forms.ToolStripMenuItem mNSFromExcel;
        private System.Windows.Forms.ToolStripMenuItem mDataUpdate;
        private System.Windows.Forms.ToolStripMenuItem mImpAccess;
        private System.Windows.Forms.ToolStripMenuItem mImpEst;
        private System.Windows.Forms.ToolStripLabel lblDBID;
        private System.Windows.Forms.ToolStripComboBox cbDBID;
    }
}
