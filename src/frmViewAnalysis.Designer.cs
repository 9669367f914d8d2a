namespace Esta12
{
    partial class frmViewAnalysis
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
            this.dgSLNo = new System.Windows.Forms.DataGridView();
            this.dgAnal = new System.Windows.Forms.DataGridView();
            this.dgHier = new System.Windows.Forms.DataGridView();
            this.cbCarr = new System.Windows.Forms.CheckBox();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnPrintAll = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgSLNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgAnal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgHier)).BeginInit();
            this.SuspendLayout();
            // 
            // dgSLNo
            // 
            this.dgSLNo.AllowUserToAddRows = false;
            this.dgSLNo.AllowUserToDeleteRows = false;
            this.dgSLNo.Location = new System.Drawing.Point(12, 12);
            this.dgSLNo.Name = "dgSLNo";
            this.dgSLNo.ReadOnly = true;
            this.dgSLNo.RowHeadersWidth = 21;
            this.dgSLNo.Size = new System.Drawing.Size(120, 520);
            this.dgSLNo.TabIndex = 0;
            this.dgSLNo.SelectionChanged += new System.EventHandler(this.dgSLNo_SelectionChanged);
            // 
            // dgAnal
            // 
            this.dgAnal.AllowUserToAddRows = false;
            this.dgAnal.AllowUserToDeleteRows = false;
            this.dgAnal.Location = new System.Drawing.Point(144, 124);
            this.dgAnal.Name = "dgAnal";
            this.dgAnal.ReadOnly = true;
            this.dgAnal.RowHeadersWidth = 21;
            this.dgAnal.Size = new System.Drawing.Size(720, 408);
            this.dgAnal.TabIndex = 1;
            // 
            // dgHier
            // 
            this.dgHier.AllowUserToAddRows = false;
            this.dgHier.AllowUserToDeleteRows = false;
            this.dgHier.Location = new System.Drawing.Point(144, 12);
            this.dgHier.Name = "dgHier";
            this.dgHier.ReadOnly = true;
            this.dgHier.RowHeadersWidth = 21;
            this.dgHier.Size = new System.Drawing.Size(720, 104);
            this.dgHier.TabIndex = 2;
            // 
            // cbCarr
            // 
            this.cbCarr.AutoSize = true;
            this.cbCarr.Location = new System.Drawing.Point(144, 544);
            this.cbCarr.Name = "cbCarr";
            this.cbCarr.TabIndex = 3;
            this.cbCarr.Text = "Carriage analysis";
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(627, 540);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(75, 25);
            this.btnPrint.TabIndex = 4;
            this.btnPrint.Text = "&Print";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnPrintAll
            // 
            this.btnPrintAll.Location = new System.Drawing.Point(708, 540);
            this.btnPrintAll.Name = "btnPrintAll";
            this.btnPrintAll.Size = new System.Drawing.Size(75, 25);
            this.btnPrintAll.TabIndex = 5;
            this.btnPrintAll.Text = "Print &All";
            this.btnPrintAll.Click += new System.EventHandler(this.btnPrintAll_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(789, 540);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 25);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "&Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmViewAnalysis
            // 
            this.ClientSize = new System.Drawing.Size(876, 577);
            this.Controls.Add(this.dgSLNo);
            this.Controls.Add(this.dgAnal);
            this.Controls.Add(this.dgHier);
            this.Controls.Add(this.cbCarr);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnPrintAll);
            this.Controls.Add(this.btnClose);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "frmViewAnalysis";
            this.Text = "Analysis of Rates";
            this.Load += new System.EventHandler(this.frmViewAnalysis_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgSLNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgAnal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgHier)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        internal System.Windows.Forms.DataGridView dgSLNo;
        internal System.Windows.Forms.DataGridView dgAnal;
        internal System.Windows.Forms.DataGridView dgHier;
        internal System.Windows.Forms.CheckBox cbCarr;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnPrintAll;
        private System.Windows.Forms.Button btnClose;
    }
}
