namespace Esta12
{
    partial class frmHist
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
            this.bSave = new System.Windows.Forms.ToolStripButton();
            this.bPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.cbEst = new System.Windows.Forms.ToolStripComboBox();
            this.bCopy = new System.Windows.Forms.ToolStripButton();
            this.bClose = new System.Windows.Forms.ToolStripButton();
            this.dgHist = new System.Windows.Forms.DataGridView();
            this.colHead = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colText = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgHist)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bSave,
            this.bPrint,
            this.toolStripLabel1,
            this.cbEst,
            this.bCopy,
            this.bClose});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(760, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // bSave
            // 
            this.bSave.Name = "bSave";
            this.bSave.Text = "Save";
            this.bSave.Click += new System.EventHandler(this.bSave_Click);
            // 
            // bPrint
            // 
            this.bPrint.Name = "bPrint";
            this.bPrint.Text = "Print";
            this.bPrint.Click += new System.EventHandler(this.bPrint_Click);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Text = "Copy from Estimate";
            // 
            // cbEst
            // 
            this.cbEst.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEst.Name = "cbEst";
            this.cbEst.Size = new System.Drawing.Size(150, 25);
            // 
            // bCopy
            // 
            this.bCopy.Name = "bCopy";
            this.bCopy.Text = "Copy";
            this.bCopy.Click += new System.EventHandler(this.bCopy_Click);
            // 
            // bClose
            // 
            this.bClose.Name = "bClose";
            this.bClose.Text = "Close";
            this.bClose.Click += new System.EventHandler(this.bClose_Click);
            // 
            // dgHist
            // 
            this.dgHist.AllowUserToAddRows = false;
            this.dgHist.AllowUserToDeleteRows = false;
            this.dgHist.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgHist.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colHead,
            this.colText});
            this.dgHist.Location = new System.Drawing.Point(12, 35);
            this.dgHist.Name = "dgHist";
            this.dgHist.RowHeadersVisible = false;
            this.dgHist.Size = new System.Drawing.Size(736, 480);
            this.dgHist.TabIndex = 1;
            // 
            // colHead
            // 
            this.colHead.HeaderText = "Head";
            this.colHead.Name = "colHead";
            this.colHead.ReadOnly = true;
            this.colHead.Width = 170;
            // 
            // colText
            // 
            this.colText.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.colText.HeaderText = "Text";
            this.colText.Name = "colText";
            this.colText.Width = 545;
            // 
            // frmHist
            // 
            this.ClientSize = new System.Drawing.Size(760, 527);
            this.Controls.Add(this.dgHist);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmHist";
            this.Text = "History";
            this.Load += new System.EventHandler(this.frmHist_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgHist)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton bSave;
        private System.Windows.Forms.ToolStripButton bPrint;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        internal System.Windows.Forms.ToolStripComboBox cbEst;
        private System.Windows.Forms.ToolStripButton bCopy;
        private System.Windows.Forms.ToolStripButton bClose;
        internal System.Windows.Forms.DataGridView dgHist;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHead;
        private System.Windows.Forms.DataGridViewTextBoxColumn colText;
    }
}
