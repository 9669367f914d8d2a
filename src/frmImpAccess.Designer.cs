namespace Esta12
{
    partial class frmImpAccess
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
            this.bImportAll = new System.Windows.Forms.ToolStripButton();
            this.bImportItem = new System.Windows.Forms.ToolStripButton();
            this.bClose = new System.Windows.Forms.ToolStripButton();
            this.label1 = new System.Windows.Forms.Label();
            this.txtFile = new System.Windows.Forms.TextBox();
            this.bBrowse = new System.Windows.Forms.Button();
            this.bList = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bImportAll,
            this.bImportItem,
            this.bClose});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            // 
            // bImportAll
            // 
            this.bImportAll.Name = "bImportAll";
            this.bImportAll.Text = "Import all N.S. items";
            this.bImportAll.Click += new System.EventHandler(this.bImportAll_Click);
            // 
            // bImportItem
            // 
            this.bImportItem.Name = "bImportItem";
            this.bImportItem.Text = "Import selected item";
            this.bImportItem.Click += new System.EventHandler(this.bImportItem_Click);
            // 
            // bClose
            // 
            this.bClose.Name = "bClose";
            this.bClose.Text = "Close";
            this.bClose.Click += new System.EventHandler(this.bClose_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 35);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 18);
            this.label1.Text = "Access file";
            // 
            // txtFile
            // 
            this.txtFile.Location = new System.Drawing.Point(85, 32);
            this.txtFile.Name = "txtFile";
            this.txtFile.Size = new System.Drawing.Size(340, 20);
            // 
            // bBrowse
            // 
            this.bBrowse.Location = new System.Drawing.Point(432, 31);
            this.bBrowse.Name = "bBrowse";
            this.bBrowse.Size = new System.Drawing.Size(80, 23);
            this.bBrowse.Text = "Browse";
            this.bBrowse.Click += new System.EventHandler(this.bBrowse_Click);
            // 
            // bList
            // 
            this.bList.Location = new System.Drawing.Point(517, 31);
            this.bList.Name = "bList";
            this.bList.Size = new System.Drawing.Size(80, 23);
            this.bList.Text = "List";
            this.bList.Click += new System.EventHandler(this.bList_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.Location = new System.Drawing.Point(12, 60);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(585, 400);
            // 
            // frmImpAccess
            // 
            this.ClientSize = new System.Drawing.Size(610, 475);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.bList);
            this.Controls.Add(this.bBrowse);
            this.Controls.Add(this.txtFile);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmImpAccess";
            this.Text = "Import from Access";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton bImportAll;
        private System.Windows.Forms.ToolStripButton bImportItem;
        private System.Windows.Forms.ToolStripButton bClose;
        private System.Windows.Forms.Label label1;
        internal System.Windows.Forms.TextBox txtFile;
        private System.Windows.Forms.Button bBrowse;
        private System.Windows.Forms.Button bList;
        internal System.Windows.Forms.DataGridView dataGridView1;
    }
}
