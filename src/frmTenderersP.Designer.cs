namespace Esta12
{
    partial class frmTenderersP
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
            this.bUpdate = new System.Windows.Forms.ToolStripButton();
            this.bDelete = new System.Windows.Forms.ToolStripButton();
            this.bComp = new System.Windows.Forms.ToolStripButton();
            this.bNIT = new System.Windows.Forms.ToolStripButton();
            this.bBack = new System.Windows.Forms.ToolStripButton();
            this.lblNameOfWork = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cbCompany = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.txtPhone = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtPerc = new System.Windows.Forms.TextBox();
            this.dgTenderers = new System.Windows.Forms.DataGridView();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgTenderers)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bAdd,
            this.bUpdate,
            this.bDelete,
            this.bComp,
            this.bNIT,
            this.bBack});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(982, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // bAdd
            // 
            this.bAdd.Name = "bAdd";
            this.bAdd.Text = "Add";
            this.bAdd.Click += new System.EventHandler(this.bAdd_Click);
            // 
            // bUpdate
            // 
            this.bUpdate.Name = "bUpdate";
            this.bUpdate.Text = "Update";
            this.bUpdate.Click += new System.EventHandler(this.bUpdate_Click);
            // 
            // bDelete
            // 
            this.bDelete.Name = "bDelete";
            this.bDelete.Text = "Delete";
            this.bDelete.Click += new System.EventHandler(this.bDelete_Click);
            // 
            // bComp
            // 
            this.bComp.Name = "bComp";
            this.bComp.Text = "Comparative Statement";
            this.bComp.Click += new System.EventHandler(this.bComp_Click);
            // 
            // bNIT
            // 
            this.bNIT.Name = "bNIT";
            this.bNIT.Text = "Tender Notice";
            this.bNIT.Click += new System.EventHandler(this.bNIT_Click);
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
            this.label1.Text = "Company register";
            // 
            // cbCompany
            // 
            this.cbCompany.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCompany.Location = new System.Drawing.Point(136, 73);
            this.cbCompany.Name = "cbCompany";
            this.cbCompany.Size = new System.Drawing.Size(300, 21);
            this.cbCompany.TabIndex = 3;
            this.cbCompany.SelectionChangeCommitted += new System.EventHandler(this.cbCompany_SelectionChangeCommitted);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(0, 106);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(130, 21);
            this.label2.TabIndex = 4;
            this.label2.Text = "Name, address, phone";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(136, 103);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(300, 21);
            this.txtName.TabIndex = 5;
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(442, 103);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(300, 21);
            this.txtAddress.TabIndex = 6;
            // 
            // txtPhone
            // 
            this.txtPhone.Location = new System.Drawing.Point(748, 103);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(120, 21);
            this.txtPhone.TabIndex = 7;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(0, 136);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(130, 21);
            this.label3.TabIndex = 8;
            this.label3.Text = "Percentage (+/-)";
            // 
            // txtPerc
            // 
            this.txtPerc.Location = new System.Drawing.Point(136, 133);
            this.txtPerc.Name = "txtPerc";
            this.txtPerc.Size = new System.Drawing.Size(80, 21);
            this.txtPerc.TabIndex = 9;
            // 
            // dgTenderers
            // 
            this.dgTenderers.AllowUserToAddRows = false;
            this.dgTenderers.AllowUserToDeleteRows = false;
            this.dgTenderers.Location = new System.Drawing.Point(0, 163);
            this.dgTenderers.MultiSelect = false;
            this.dgTenderers.Name = "dgTenderers";
            this.dgTenderers.ReadOnly = true;
            this.dgTenderers.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgTenderers.Size = new System.Drawing.Size(980, 490);
            this.dgTenderers.TabIndex = 13;
            this.dgTenderers.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgTenderers_CellClick);
            // 
            // frmTenderers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.ClientSize = new System.Drawing.Size(982, 653);
            this.Controls.Add(this.dgTenderers);
            this.Controls.Add(this.txtPerc);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtPhone);
            this.Controls.Add(this.txtAddress);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbCompany);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblNameOfWork);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmTenderersP";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Tenderers (percentage)";
            this.Load += new System.EventHandler(this.frmTenderersP_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgTenderers)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton bAdd;
        private System.Windows.Forms.ToolStripButton bUpdate;
        private System.Windows.Forms.ToolStripButton bDelete;
        private System.Windows.Forms.ToolStripButton bComp;
        private System.Windows.Forms.ToolStripButton bNIT;
        private System.Windows.Forms.ToolStripButton bBack;
        private System.Windows.Forms.Label lblNameOfWork;
        private System.Windows.Forms.Label label1;
        internal System.Windows.Forms.ComboBox cbCompany;
        private System.Windows.Forms.Label label2;
        internal System.Windows.Forms.TextBox txtName;
        internal System.Windows.Forms.TextBox txtAddress;
        internal System.Windows.Forms.TextBox txtPhone;
        private System.Windows.Forms.Label label3;
        internal System.Windows.Forms.TextBox txtPerc;
        internal System.Windows.Forms.DataGridView dgTenderers;
    }
}
