namespace Esta12
{
    partial class frmUpgradeData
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.bImport = new System.Windows.Forms.ToolStripButton();
            this.bClose = new System.Windows.Forms.ToolStripButton();
            this.lblUpto = new System.Windows.Forms.Label();
            this.lblAvail = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtFile = new System.Windows.Forms.TextBox();
            this.bBrowse = new System.Windows.Forms.Button();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bImport,
            this.bClose});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            // 
            // bImport
            // 
            this.bImport.Name = "bImport";
            this.bImport.Text = "Import";
            this.bImport.Click += new System.EventHandler(this.bImport_Click);
            // 
            // bClose
            // 
            this.bClose.Name = "bClose";
            this.bClose.Text = "Close";
            this.bClose.Click += new System.EventHandler(this.bClose_Click);
            // 
            // lblUpto
            // 
            this.lblUpto.Location = new System.Drawing.Point(12, 35);
            this.lblUpto.Name = "lblUpto";
            this.lblUpto.Size = new System.Drawing.Size(500, 18);
            // 
            // lblAvail
            // 
            this.lblAvail.ForeColor = System.Drawing.Color.Red;
            this.lblAvail.Location = new System.Drawing.Point(12, 58);
            this.lblAvail.Name = "lblAvail";
            this.lblAvail.Size = new System.Drawing.Size(500, 18);
            this.lblAvail.Text = "A newer data update has been published.";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 88);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 18);
            this.label1.Text = "Update file";
            // 
            // txtFile
            // 
            this.txtFile.Location = new System.Drawing.Point(85, 85);
            this.txtFile.Name = "txtFile";
            this.txtFile.Size = new System.Drawing.Size(340, 20);
            // 
            // bBrowse
            // 
            this.bBrowse.Location = new System.Drawing.Point(432, 84);
            this.bBrowse.Name = "bBrowse";
            this.bBrowse.Size = new System.Drawing.Size(80, 23);
            this.bBrowse.Text = "Browse";
            this.bBrowse.Click += new System.EventHandler(this.bBrowse_Click);
            // 
            // frmUpgradeData
            // 
            this.ClientSize = new System.Drawing.Size(530, 125);
            this.Controls.Add(this.bBrowse);
            this.Controls.Add(this.txtFile);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblAvail);
            this.Controls.Add(this.lblUpto);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmUpgradeData";
            this.Text = "Data update";
            this.Load += new System.EventHandler(this.frmUpgradeData_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton bImport;
        private System.Windows.Forms.ToolStripButton bClose;
        private System.Windows.Forms.Label lblUpto;
        private System.Windows.Forms.Label lblAvail;
        private System.Windows.Forms.Label label1;
        internal System.Windows.Forms.TextBox txtFile;
        private System.Windows.Forms.Button bBrowse;
    }
}
