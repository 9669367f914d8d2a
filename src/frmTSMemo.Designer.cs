namespace Esta12
{
    partial class frmTSMemo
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
            this.bWord = new System.Windows.Forms.ToolStripButton();
            this.bClose = new System.Windows.Forms.ToolStripButton();
            this.label1 = new System.Windows.Forms.Label();
            this.txtTSNo = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtWork = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtAmount = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtInWords = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtMajor = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtMinor = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtDetail = new System.Windows.Forms.TextBox();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bSave,
            this.bWord,
            this.bClose});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(600, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // bSave
            // 
            this.bSave.Name = "bSave";
            this.bSave.Text = "Save";
            this.bSave.Click += new System.EventHandler(this.bSave_Click);
            // 
            // bWord
            // 
            this.bWord.Name = "bWord";
            this.bWord.Text = "Word";
            this.bWord.Click += new System.EventHandler(this.bWord_Click);
            // 
            // bClose
            // 
            this.bClose.Name = "bClose";
            this.bClose.Text = "Close";
            this.bClose.Click += new System.EventHandler(this.bClose_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 43);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 18);
            this.label1.Text = "T.S. No.";
            // 
            // txtTSNo
            // 
            this.txtTSNo.Location = new System.Drawing.Point(125, 40);
            this.txtTSNo.Name = "txtTSNo";
            this.txtTSNo.ReadOnly = true;
            this.txtTSNo.Size = new System.Drawing.Size(460, 20);
            this.txtTSNo.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 71);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(110, 18);
            this.label2.Text = "Name of work";
            // 
            // txtWork
            // 
            this.txtWork.Location = new System.Drawing.Point(125, 68);
            this.txtWork.Multiline = true;
            this.txtWork.Name = "txtWork";
            this.txtWork.ReadOnly = true;
            this.txtWork.Size = new System.Drawing.Size(460, 48);
            this.txtWork.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 127);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(110, 18);
            this.label3.Text = "Amount";
            // 
            // txtAmount
            // 
            this.txtAmount.Location = new System.Drawing.Point(125, 124);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.ReadOnly = true;
            this.txtAmount.Size = new System.Drawing.Size(460, 20);
            this.txtAmount.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 155);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(110, 18);
            this.label4.Text = "In words";
            // 
            // txtInWords
            // 
            this.txtInWords.Location = new System.Drawing.Point(125, 152);
            this.txtInWords.Multiline = true;
            this.txtInWords.Name = "txtInWords";
            this.txtInWords.ReadOnly = true;
            this.txtInWords.Size = new System.Drawing.Size(460, 34);
            this.txtInWords.TabIndex = 4;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(12, 197);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(110, 18);
            this.label5.Text = "Major head";
            // 
            // txtMajor
            // 
            this.txtMajor.Location = new System.Drawing.Point(125, 194);
            this.txtMajor.Name = "txtMajor";
            this.txtMajor.Size = new System.Drawing.Size(460, 20);
            this.txtMajor.TabIndex = 5;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(12, 225);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(110, 18);
            this.label6.Text = "Minor head";
            // 
            // txtMinor
            // 
            this.txtMinor.Location = new System.Drawing.Point(125, 222);
            this.txtMinor.Name = "txtMinor";
            this.txtMinor.Size = new System.Drawing.Size(460, 20);
            this.txtMinor.TabIndex = 6;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(12, 253);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(110, 18);
            this.label7.Text = "Detailed head";
            // 
            // txtDetail
            // 
            this.txtDetail.Location = new System.Drawing.Point(125, 250);
            this.txtDetail.Name = "txtDetail";
            this.txtDetail.Size = new System.Drawing.Size(460, 20);
            this.txtDetail.TabIndex = 7;
            // 
            // frmTSMemo
            // 
            this.ClientSize = new System.Drawing.Size(600, 282);
            this.Controls.Add(this.txtDetail);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtMinor);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtMajor);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtInWords);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtAmount);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtWork);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtTSNo);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmTSMemo";
            this.Text = "T.S. Memo";
            this.Load += new System.EventHandler(this.frmTSMemo_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton bSave;
        private System.Windows.Forms.ToolStripButton bWord;
        private System.Windows.Forms.ToolStripButton bClose;
        private System.Windows.Forms.Label label1;
        internal System.Windows.Forms.TextBox txtTSNo;
        private System.Windows.Forms.Label label2;
        internal System.Windows.Forms.TextBox txtWork;
        private System.Windows.Forms.Label label3;
        internal System.Windows.Forms.TextBox txtAmount;
        private System.Windows.Forms.Label label4;
        internal System.Windows.Forms.TextBox txtInWords;
        private System.Windows.Forms.Label label5;
        internal System.Windows.Forms.TextBox txtMajor;
        private System.Windows.Forms.Label label6;
        internal System.Windows.Forms.TextBox txtMinor;
        private System.Windows.Forms.Label label7;
        internal System.Windows.Forms.TextBox txtDetail;
    }
}
