namespace Esta12
{
    partial class frmEstItems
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
            this.bAdd = new System.Windows.Forms.ToolStripButton();
            this.bDelete = new System.Windows.Forms.ToolStripButton();
            this.bMeas = new System.Windows.Forms.ToolStripButton();
            this.bTotals = new System.Windows.Forms.ToolStripButton();
            this.bRepSub = new System.Windows.Forms.ToolStripButton();
            this.bRepSubA = new System.Windows.Forms.ToolStripButton();
            this.bBack = new System.Windows.Forms.ToolStripButton();
            this.lblGroup = new System.Windows.Forms.Label();
            this.cbGroup = new System.Windows.Forms.ComboBox();
            this.lblFind = new System.Windows.Forms.Label();
            this.txtFind = new System.Windows.Forms.TextBox();
            this.btnFind = new System.Windows.Forms.Button();
            this.lblSub = new System.Windows.Forms.Label();
            this.nudSub = new System.Windows.Forms.NumericUpDown();
            this.dgItems = new System.Windows.Forms.DataGridView();
            this.lblFactor = new System.Windows.Forms.Label();
            this.txtFactor = new System.Windows.Forms.TextBox();
            this.btnMult = new System.Windows.Forms.Button();
            this.dgEst = new System.Windows.Forms.DataGridView();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSub)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgEst)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bAdd,
            this.bDelete,
            this.bMeas,
            this.bTotals,
            this.bRepSub,
            this.bRepSubA,
            this.bBack});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(984, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // bAdd
            // 
            this.bAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.bAdd.Name = "bAdd";
            this.bAdd.Text = "Add";
            this.bAdd.Click += new System.EventHandler(this.bAdd_Click);
            // 
            // bDelete
            // 
            this.bDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.bDelete.Name = "bDelete";
            this.bDelete.Text = "Delete";
            this.bDelete.Click += new System.EventHandler(this.bDelete_Click);
            // 
            // bMeas
            // 
            this.bMeas.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.bMeas.Name = "bMeas";
            this.bMeas.Text = "Measurements";
            this.bMeas.Click += new System.EventHandler(this.bMeas_Click);
            // 
            // bTotals
            // 
            this.bTotals.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.bTotals.Name = "bTotals";
            this.bTotals.Text = "Totals";
            this.bTotals.Click += new System.EventHandler(this.bTotals_Click);
            // 
            // bRepSub
            // 
            this.bRepSub.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.bRepSub.Name = "bRepSub";
            this.bRepSub.Text = "Sub Estimate";
            this.bRepSub.Click += new System.EventHandler(this.bRepSub_Click);
            // 
            // bRepSubA
            // 
            this.bRepSubA.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.bRepSubA.Name = "bRepSubA";
            this.bRepSubA.Text = "Sub Estimate with Measurements";
            this.bRepSubA.Click += new System.EventHandler(this.bRepSubA_Click);
            // 
            // bBack
            // 
            this.bBack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.bBack.Name = "bBack";
            this.bBack.Text = "Close";
            this.bBack.Click += new System.EventHandler(this.bBack_Click);
            // 
            // lblGroup
            // 
            this.lblGroup.Location = new System.Drawing.Point(12, 38);
            this.lblGroup.Name = "lblGroup";
            this.lblGroup.Size = new System.Drawing.Size(60, 13);
            this.lblGroup.TabIndex = 1;
            this.lblGroup.Text = "Chapter";
            // 
            // cbGroup
            // 
            this.cbGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGroup.Location = new System.Drawing.Point(80, 35);
            this.cbGroup.Name = "cbGroup";
            this.cbGroup.Size = new System.Drawing.Size(300, 21);
            this.cbGroup.TabIndex = 2;
            // 
            // lblFind
            // 
            this.lblFind.Location = new System.Drawing.Point(400, 38);
            this.lblFind.Name = "lblFind";
            this.lblFind.Size = new System.Drawing.Size(60, 13);
            this.lblFind.TabIndex = 3;
            this.lblFind.Text = "Item No.";
            // 
            // txtFind
            // 
            this.txtFind.Location = new System.Drawing.Point(470, 35);
            this.txtFind.Name = "txtFind";
            this.txtFind.Size = new System.Drawing.Size(80, 20);
            this.txtFind.TabIndex = 4;
            // 
            // btnFind
            // 
            this.btnFind.Location = new System.Drawing.Point(560, 34);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(75, 23);
            this.btnFind.TabIndex = 5;
            this.btnFind.Text = "Find";
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // lblSub
            // 
            this.lblSub.Location = new System.Drawing.Point(660, 38);
            this.lblSub.Name = "lblSub";
            this.lblSub.Size = new System.Drawing.Size(80, 13);
            this.lblSub.TabIndex = 6;
            this.lblSub.Text = "Sub-estimate";
            // 
            // nudSub
            // 
            this.nudSub.Location = new System.Drawing.Point(750, 35);
            this.nudSub.Maximum = new decimal(new int[] {88999, 0, 0, 0});
            this.nudSub.Minimum = new decimal(new int[] {1, 0, 0, 0});
            this.nudSub.Name = "nudSub";
            this.nudSub.Size = new System.Drawing.Size(60, 20);
            this.nudSub.TabIndex = 7;
            this.nudSub.Value = new decimal(new int[] {1, 0, 0, 0});
            // 
            // dgItems
            // 
            this.dgItems.AllowUserToAddRows = false;
            this.dgItems.AllowUserToDeleteRows = false;
            this.dgItems.Location = new System.Drawing.Point(12, 65);
            this.dgItems.Name = "dgItems";
            this.dgItems.ReadOnly = true;
            this.dgItems.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgItems.Size = new System.Drawing.Size(960, 200);
            this.dgItems.TabIndex = 8;
            // 
            // lblFactor
            // 
            this.lblFactor.Location = new System.Drawing.Point(12, 278);
            this.lblFactor.Name = "lblFactor";
            this.lblFactor.Size = new System.Drawing.Size(160, 13);
            this.lblFactor.TabIndex = 9;
            this.lblFactor.Text = "Multiply measurements by";
            // 
            // txtFactor
            // 
            this.txtFactor.Location = new System.Drawing.Point(180, 275);
            this.txtFactor.Name = "txtFactor";
            this.txtFactor.Size = new System.Drawing.Size(60, 20);
            this.txtFactor.TabIndex = 10;
            // 
            // btnMult
            // 
            this.btnMult.Location = new System.Drawing.Point(250, 274);
            this.btnMult.Name = "btnMult";
            this.btnMult.Size = new System.Drawing.Size(75, 23);
            this.btnMult.TabIndex = 11;
            this.btnMult.Text = "Multiply";
            this.btnMult.Click += new System.EventHandler(this.btnMult_Click);
            // 
            // dgEst
            // 
            this.dgEst.AllowUserToAddRows = false;
            this.dgEst.AllowUserToDeleteRows = false;
            this.dgEst.Location = new System.Drawing.Point(12, 305);
            this.dgEst.Name = "dgEst";
            this.dgEst.Size = new System.Drawing.Size(960, 335);
            this.dgEst.TabIndex = 12;
            this.dgEst.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgEst_CellEndEdit);
            // 
            // frmEstItems
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 652);
            this.Controls.Add(this.dgEst);
            this.Controls.Add(this.btnMult);
            this.Controls.Add(this.txtFactor);
            this.Controls.Add(this.lblFactor);
            this.Controls.Add(this.dgItems);
            this.Controls.Add(this.nudSub);
            this.Controls.Add(this.lblSub);
            this.Controls.Add(this.btnFind);
            this.Controls.Add(this.txtFind);
            this.Controls.Add(this.lblFind);
            this.Controls.Add(this.cbGroup);
            this.Controls.Add(this.lblGroup);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmEstItems";
            this.Text = "Estimate Items";
            this.Load += new System.EventHandler(this.frmEstItems_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSub)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgEst)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton bAdd;
        private System.Windows.Forms.ToolStripButton bDelete;
        private System.Windows.Forms.ToolStripButton bMeas;
        private System.Windows.Forms.ToolStripButton bTotals;
        private System.Windows.Forms.ToolStripButton bRepSub;
        private System.Windows.Forms.ToolStripButton bRepSubA;
        private System.Windows.Forms.ToolStripButton bBack;
        private System.Windows.Forms.Label lblGroup;
        internal System.Windows.Forms.ComboBox cbGroup;
        private System.Windows.Forms.Label lblFind;
        internal System.Windows.Forms.TextBox txtFind;
        private System.Windows.Forms.Button btnFind;
        private System.Windows.Forms.Label lblSub;
        internal System.Windows.Forms.NumericUpDown nudSub;
        internal System.Windows.Forms.DataGridView dgItems;
        private System.Windows.Forms.Label lblFactor;
        internal System.Windows.Forms.TextBox txtFactor;
        private System.Windows.Forms.Button btnMult;
        internal System.Windows.Forms.DataGridView dgEst;
    }
}
