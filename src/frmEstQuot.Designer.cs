namespace Esta12
{
    partial class frmEstQuot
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
            this.bClose = new System.Windows.Forms.ToolStripButton();
            this.label1 = new System.Windows.Forms.Label();
            this.txtQT1 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtQT2 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtQT4 = new System.Windows.Forms.TextBox();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bSave,
            this.bPrint,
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
            // bPrint
            // 
            this.bPrint.Name = "bPrint";
            this.bPrint.Text = "Print";
            this.bPrint.Click += new System.EventHandler(this.bPrint_Click);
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
            this.label1.Size = new System.Drawing.Size(300, 18);
            this.label1.Text = "Text 1";
            // 
            // txtQT1
            // 
            this.txtQT1.Location = new System.Drawing.Point(12, 55);
            this.txtQT1.Multiline = true;
            this.txtQT1.Name = "txtQT1";
            this.txtQT1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtQT1.Size = new System.Drawing.Size(576, 100);
            this.txtQT1.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 165);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(300, 18);
            this.label2.Text = "Text 2";
            // 
            // txtQT2
            // 
            this.txtQT2.Location = new System.Drawing.Point(12, 185);
            this.txtQT2.Multiline = true;
            this.txtQT2.Name = "txtQT2";
            this.txtQT2.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtQT2.Size = new System.Drawing.Size(576, 100);
            this.txtQT2.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 295);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(300, 18);
            this.label3.Text = "Text 3";
            // 
            // txtQT4
            // 
            this.txtQT4.Location = new System.Drawing.Point(12, 315);
            this.txtQT4.Multiline = true;
            this.txtQT4.Name = "txtQT4";
            this.txtQT4.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtQT4.Size = new System.Drawing.Size(576, 100);
            this.txtQT4.TabIndex = 3;
            // 
            // frmEstQuot
            // 
            this.ClientSize = new System.Drawing.Size(600, 427);
            this.Controls.Add(this.txtQT4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtQT2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtQT1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmEstQuot";
            this.Text = "Quotation";
            this.Load += new System.EventHandler(this.frmEstQuot_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton bSave;
        private System.Windows.Forms.ToolStripButton bPrint;
        private System.Windows.Forms.ToolStripButton bClose;
        private System.Windows.Forms.Label label1;
        internal System.Windows.Forms.TextBox txtQT1;
        private System.Windows.Forms.Label label2;
        internal System.Windows.Forms.TextBox txtQT2;
        private System.Windows.Forms.Label label3;
        internal System.Windows.Forms.TextBox txtQT4;
    }
}
