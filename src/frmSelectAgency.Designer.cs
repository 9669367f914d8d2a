namespace Esta12
{
    partial class frmSelectAgency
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
            this.bSelect = new System.Windows.Forms.ToolStripButton();
            this.bBack = new System.Windows.Forms.ToolStripButton();
            this.lblNameOfWork = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtDisc = new System.Windows.Forms.TextBox();
            this.dgTenderers = new System.Windows.Forms.DataGridView();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgTenderers)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bSelect,
            this.bBack});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(982, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // bSelect
            // 
            this.bSelect.Name = "bSelect";
            this.bSelect.Text = "Select Agency";
            this.bSelect.Click += new System.EventHandler(this.bSelect_Click);
            // 
            // bBack
            // 
            this.bBack.Name = "bBack";
            this.bBack.Text = "Close";
            this.bBack.Click += new System.EventHandler(this.bBack_Click);
            // 
            // lblNameOfWork
            // 
            this.lblNameOfWork.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblNameOfWork.Location = new System.Drawing.Point(0, 28);
            this.lblNameOfWork.Name = "lblNameOfWork";
            this.lblNameOfWork.Size = new System.Drawing.Size(980, 40);
            this.lblNameOfWork.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(0, 76);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(200, 21);
            this.label1.TabIndex = 2;
            this.label1.Text = "Agreement discount (+/-) %";
            // 
            // txtDisc
            // 
            this.txtDisc.Location = new System.Drawing.Point(206, 73);
            this.txtDisc.Name = "txtDisc";
            this.txtDisc.Size = new System.Drawing.Size(80, 21);
            this.txtDisc.TabIndex = 3;
            // 
            // dgTenderers
            // 
            this.dgTenderers.AllowUserToAddRows = false;
            this.dgTenderers.AllowUserToDeleteRows = false;
            this.dgTenderers.Location = new System.Drawing.Point(0, 103);
            this.dgTenderers.MultiSelect = false;
            this.dgTenderers.Name = "dgTenderers";
            this.dgTenderers.ReadOnly = true;
            this.dgTenderers.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgTenderers.Size = new System.Drawing.Size(980, 546);
            this.dgTenderers.TabIndex = 4;
            this.dgTenderers.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgTenderers_CellClick);
            // 
            // frmSelectAgency
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.ClientSize = new System.Drawing.Size(982, 653);
            this.Controls.Add(this.dgTenderers);
            this.Controls.Add(this.txtDisc);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblNameOfWork);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmSelectAgency";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Select agency (item rate)";
            this.Load += new System.EventHandler(this.frmSelectAgency_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgTenderers)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton bSelect;
        private System.Windows.Forms.ToolStripButton bBack;
        private System.Windows.Forms.Label lblNameOfWork;
        private System.Windows.Forms.Label label1;
        internal System.Windows.Forms.TextBox txtDisc;
        internal System.Windows.Forms.DataGridView dgTenderers;
    }
}
