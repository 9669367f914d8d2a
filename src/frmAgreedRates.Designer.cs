namespace Esta12
{
    partial class frmAgreedRates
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
            this.bSchedule = new System.Windows.Forms.ToolStripButton();
            this.bAward = new System.Windows.Forms.ToolStripButton();
            this.bPG = new System.Windows.Forms.ToolStripButton();
            this.bTimeExt = new System.Windows.Forms.ToolStripButton();
            this.bNotice = new System.Windows.Forms.ToolStripButton();
            this.bFNotice = new System.Windows.Forms.ToolStripButton();
            this.bBack = new System.Windows.Forms.ToolStripButton();
            this.lblNameOfWork = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblTenderer = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtDisc = new System.Windows.Forms.TextBox();
            this.btnDisc = new System.Windows.Forms.Button();
            this.lblAmounts = new System.Windows.Forms.Label();
            this.dgRates = new System.Windows.Forms.DataGridView();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgRates)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bSchedule,
            this.bAward,
            this.bPG,
            this.bTimeExt,
            this.bNotice,
            this.bFNotice,
            this.bBack});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(982, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // bSchedule
            // 
            this.bSchedule.Name = "bSchedule";
            this.bSchedule.Text = "Schedule for Agreement";
            this.bSchedule.Click += new System.EventHandler(this.bSchedule_Click);
            // 
            // bAward
            // 
            this.bAward.Name = "bAward";
            this.bAward.Text = "Award Letter";
            this.bAward.Click += new System.EventHandler(this.bAward_Click);
            // 
            // bPG
            // 
            this.bPG.Name = "bPG";
            this.bPG.Text = "Performance Guarantee";
            this.bPG.Click += new System.EventHandler(this.bPG_Click);
            // 
            // bTimeExt
            // 
            this.bTimeExt.Name = "bTimeExt";
            this.bTimeExt.Text = "Time Extension";
            this.bTimeExt.Click += new System.EventHandler(this.bTimeExt_Click);
            // 
            // bNotice
            // 
            this.bNotice.Name = "bNotice";
            this.bNotice.Text = "Notice";
            this.bNotice.Click += new System.EventHandler(this.bNotice_Click);
            // 
            // bFNotice
            // 
            this.bFNotice.Name = "bFNotice";
            this.bFNotice.Text = "Final Notice";
            this.bFNotice.Click += new System.EventHandler(this.bFNotice_Click);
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
            this.label1.Size = new System.Drawing.Size(130, 21);
            this.label1.TabIndex = 2;
            this.label1.Text = "Agency";
            // 
            // lblTenderer
            // 
            this.lblTenderer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTenderer.Location = new System.Drawing.Point(136, 73);
            this.lblTenderer.Name = "lblTenderer";
            this.lblTenderer.Size = new System.Drawing.Size(400, 21);
            this.lblTenderer.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(0, 106);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(130, 21);
            this.label2.TabIndex = 4;
            this.label2.Text = "Discount (+/-) %";
            // 
            // txtDisc
            // 
            this.txtDisc.Location = new System.Drawing.Point(136, 103);
            this.txtDisc.Name = "txtDisc";
            this.txtDisc.Size = new System.Drawing.Size(80, 21);
            this.txtDisc.TabIndex = 5;
            // 
            // btnDisc
            // 
            this.btnDisc.Location = new System.Drawing.Point(222, 101);
            this.btnDisc.Name = "btnDisc";
            this.btnDisc.Size = new System.Drawing.Size(120, 25);
            this.btnDisc.TabIndex = 6;
            this.btnDisc.Text = "Save Discount";
            this.btnDisc.Click += new System.EventHandler(this.bDisc_Click);
            // 
            // lblAmounts
            // 
            this.lblAmounts.Location = new System.Drawing.Point(348, 106);
            this.lblAmounts.Name = "lblAmounts";
            this.lblAmounts.Size = new System.Drawing.Size(630, 21);
            this.lblAmounts.TabIndex = 7;
            // 
            // dgRates
            // 
            this.dgRates.AllowUserToAddRows = false;
            this.dgRates.AllowUserToDeleteRows = false;
            this.dgRates.Location = new System.Drawing.Point(0, 133);
            this.dgRates.Name = "dgRates";
            this.dgRates.ReadOnly = true;
            this.dgRates.Size = new System.Drawing.Size(980, 516);
            this.dgRates.TabIndex = 8;
            // 
            // frmAgreedRates
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.ClientSize = new System.Drawing.Size(982, 653);
            this.Controls.Add(this.dgRates);
            this.Controls.Add(this.lblAmounts);
            this.Controls.Add(this.btnDisc);
            this.Controls.Add(this.txtDisc);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblTenderer);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblNameOfWork);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmAgreedRates";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Agreed rates (item rate)";
            this.Load += new System.EventHandler(this.frmAgreedRates_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgRates)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton bSchedule;
        private System.Windows.Forms.ToolStripButton bAward;
        private System.Windows.Forms.ToolStripButton bPG;
        private System.Windows.Forms.ToolStripButton bTimeExt;
        private System.Windows.Forms.ToolStripButton bNotice;
        private System.Windows.Forms.ToolStripButton bFNotice;
        private System.Windows.Forms.ToolStripButton bBack;
        private System.Windows.Forms.Label lblNameOfWork;
        private System.Windows.Forms.Label label1;
        internal System.Windows.Forms.Label lblTenderer;
        private System.Windows.Forms.Label label2;
        internal System.Windows.Forms.TextBox txtDisc;
        private System.Windows.Forms.Button btnDisc;
        internal System.Windows.Forms.Label lblAmounts;
        internal System.Windows.Forms.DataGridView dgRates;
    }
}
