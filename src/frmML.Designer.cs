namespace Esta12
{
    partial class frmML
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
            this.dgML = new System.Windows.Forms.DataGridView();
            this.dgSumm = new System.Windows.Forms.DataGridView();
            this.btnCalc = new System.Windows.Forms.Button();
            this.btnML = new System.Windows.Forms.Button();
            this.btnMLItem = new System.Windows.Forms.Button();
            this.btnMLMat = new System.Windows.Forms.Button();
            this.btnSumm = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgML)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgSumm)).BeginInit();
            this.SuspendLayout();
            // 
            // dgML
            // 
            this.dgML.AllowUserToAddRows = false;
            this.dgML.AllowUserToDeleteRows = false;
            this.dgML.Location = new System.Drawing.Point(12, 12);
            this.dgML.Name = "dgML";
            this.dgML.ReadOnly = true;
            this.dgML.RowHeadersWidth = 21;
            this.dgML.Size = new System.Drawing.Size(760, 360);
            this.dgML.TabIndex = 0;
            // 
            // dgSumm
            // 
            this.dgSumm.AllowUserToAddRows = false;
            this.dgSumm.AllowUserToDeleteRows = false;
            this.dgSumm.Location = new System.Drawing.Point(12, 380);
            this.dgSumm.Name = "dgSumm";
            this.dgSumm.ReadOnly = true;
            this.dgSumm.RowHeadersWidth = 21;
            this.dgSumm.Size = new System.Drawing.Size(400, 150);
            this.dgSumm.TabIndex = 1;
            // 
            // btnCalc
            // 
            this.btnCalc.Location = new System.Drawing.Point(12, 540);
            this.btnCalc.Name = "btnCalc";
            this.btnCalc.Size = new System.Drawing.Size(95, 25);
            this.btnCalc.TabIndex = 2;
            this.btnCalc.Text = "&Calculate";
            this.btnCalc.Click += new System.EventHandler(this.btnCalc_Click);
            // 
            // btnML
            // 
            this.btnML.Location = new System.Drawing.Point(113, 540);
            this.btnML.Name = "btnML";
            this.btnML.Size = new System.Drawing.Size(95, 25);
            this.btnML.TabIndex = 3;
            this.btnML.Text = "M && L";
            this.btnML.Click += new System.EventHandler(this.btnML_Click);
            // 
            // btnMLItem
            // 
            this.btnMLItem.Location = new System.Drawing.Point(214, 540);
            this.btnMLItem.Name = "btnMLItem";
            this.btnMLItem.Size = new System.Drawing.Size(95, 25);
            this.btnMLItem.TabIndex = 4;
            this.btnMLItem.Text = "By Item";
            this.btnMLItem.Click += new System.EventHandler(this.btnMLItem_Click);
            // 
            // btnMLMat
            // 
            this.btnMLMat.Location = new System.Drawing.Point(315, 540);
            this.btnMLMat.Name = "btnMLMat";
            this.btnMLMat.Size = new System.Drawing.Size(95, 25);
            this.btnMLMat.TabIndex = 5;
            this.btnMLMat.Text = "By Item Mat.";
            this.btnMLMat.Click += new System.EventHandler(this.btnMLMat_Click);
            // 
            // btnSumm
            // 
            this.btnSumm.Location = new System.Drawing.Point(416, 540);
            this.btnSumm.Name = "btnSumm";
            this.btnSumm.Size = new System.Drawing.Size(95, 25);
            this.btnSumm.TabIndex = 6;
            this.btnSumm.Text = "Summary";
            this.btnSumm.Click += new System.EventHandler(this.btnSumm_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(517, 540);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(95, 25);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "&Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmML
            // 
            this.ClientSize = new System.Drawing.Size(784, 577);
            this.Controls.Add(this.dgML);
            this.Controls.Add(this.dgSumm);
            this.Controls.Add(this.btnCalc);
            this.Controls.Add(this.btnML);
            this.Controls.Add(this.btnMLItem);
            this.Controls.Add(this.btnMLMat);
            this.Controls.Add(this.btnSumm);
            this.Controls.Add(this.btnClose);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "frmML";
            this.Text = "Material & Labour";
            this.Load += new System.EventHandler(this.frmML_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgML)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgSumm)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        internal System.Windows.Forms.DataGridView dgML;
        internal System.Windows.Forms.DataGridView dgSumm;
        internal System.Windows.Forms.Button btnCalc;
        internal System.Windows.Forms.Button btnML;
        internal System.Windows.Forms.Button btnMLItem;
        internal System.Windows.Forms.Button btnMLMat;
        internal System.Windows.Forms.Button btnSumm;
        private System.Windows.Forms.Button btnClose;
    }
}
