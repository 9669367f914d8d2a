namespace Esta12
{
    partial class frmEstFormat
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
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblDesc = new System.Windows.Forms.Label();
            this.txtDesc = new System.Windows.Forms.TextBox();
            this.lblTS = new System.Windows.Forms.Label();
            this.txtTS = new System.Windows.Forms.TextBox();
            this.lblAgree = new System.Windows.Forms.Label();
            this.txtAgree = new System.Windows.Forms.TextBox();
            this.lblCostIndx = new System.Windows.Forms.Label();
            this.txtCostIndxPerc = new System.Windows.Forms.TextBox();
            this.cbCostIndxOn = new System.Windows.Forms.ComboBox();
            this.lblCont = new System.Windows.Forms.Label();
            this.txtContPerc = new System.Windows.Forms.TextBox();
            this.cbContOn = new System.Windows.Forms.ComboBox();
            this.lblContVal = new System.Windows.Forms.Label();
            this.txtContVal = new System.Windows.Forms.TextBox();
            this.lblDept = new System.Windows.Forms.Label();
            this.txtDeptPerc = new System.Windows.Forms.TextBox();
            this.lblRound = new System.Windows.Forms.Label();
            this.txtRound = new System.Windows.Forms.TextBox();
            this.lblWCText = new System.Windows.Forms.Label();
            this.txtWCText = new System.Windows.Forms.TextBox();
            this.lblItemOrder = new System.Windows.Forms.Label();
            this.cbItemOrder = new System.Windows.Forms.ComboBox();
            this.lblDC = new System.Windows.Forms.Label();
            this.txtDC = new System.Windows.Forms.TextBox();
            this.chkSHead = new System.Windows.Forms.CheckBox();
            this.chkItemRate = new System.Windows.Forms.CheckBox();
            this.chkSubEst = new System.Windows.Forms.CheckBox();
            this.chkNoRounding = new System.Windows.Forms.CheckBox();
            this.chkNoCarriage = new System.Windows.Forms.CheckBox();
            this.chkRoundJust = new System.Windows.Forms.CheckBox();
            this.chkAbc = new System.Windows.Forms.CheckBox();
            this.chkBillDisc = new System.Windows.Forms.CheckBox();
            this.chkLocked = new System.Windows.Forms.CheckBox();
            this.bSave = new System.Windows.Forms.Button();
            this.bDefault = new System.Windows.Forms.Button();
            this.bClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(12, 15);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(150, 13);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "Name";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(170, 12);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(250, 20);
            this.txtName.TabIndex = 1;
            // 
            // lblDesc
            // 
            this.lblDesc.Location = new System.Drawing.Point(12, 42);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(150, 13);
            this.lblDesc.TabIndex = 2;
            this.lblDesc.Text = "Name of work";
            // 
            // txtDesc
            // 
            this.txtDesc.Location = new System.Drawing.Point(170, 39);
            this.txtDesc.Multiline = true;
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.Size = new System.Drawing.Size(250, 60);
            this.txtDesc.TabIndex = 3;
            // 
            // lblTS
            // 
            this.lblTS.Location = new System.Drawing.Point(12, 109);
            this.lblTS.Name = "lblTS";
            this.lblTS.Size = new System.Drawing.Size(150, 13);
            this.lblTS.TabIndex = 4;
            this.lblTS.Text = "T.S. No.";
            // 
            // txtTS
            // 
            this.txtTS.Location = new System.Drawing.Point(170, 106);
            this.txtTS.Name = "txtTS";
            this.txtTS.Size = new System.Drawing.Size(250, 20);
            this.txtTS.TabIndex = 5;
            // 
            // lblAgree
            // 
            this.lblAgree.Location = new System.Drawing.Point(12, 136);
            this.lblAgree.Name = "lblAgree";
            this.lblAgree.Size = new System.Drawing.Size(150, 13);
            this.lblAgree.TabIndex = 6;
            this.lblAgree.Text = "Agreement No.";
            // 
            // txtAgree
            // 
            this.txtAgree.Location = new System.Drawing.Point(170, 133);
            this.txtAgree.Name = "txtAgree";
            this.txtAgree.Size = new System.Drawing.Size(250, 20);
            this.txtAgree.TabIndex = 7;
            // 
            // lblCostIndx
            // 
            this.lblCostIndx.Location = new System.Drawing.Point(12, 163);
            this.lblCostIndx.Name = "lblCostIndx";
            this.lblCostIndx.Size = new System.Drawing.Size(150, 13);
            this.lblCostIndx.TabIndex = 8;
            this.lblCostIndx.Text = "Cost index %  on";
            // 
            // txtCostIndxPerc
            // 
            this.txtCostIndxPerc.Location = new System.Drawing.Point(170, 160);
            this.txtCostIndxPerc.Name = "txtCostIndxPerc";
            this.txtCostIndxPerc.Size = new System.Drawing.Size(80, 20);
            this.txtCostIndxPerc.TabIndex = 9;
            // 
            // cbCostIndxOn
            // 
            this.cbCostIndxOn.Items.AddRange(new object[] {
            "SR", "All"});
            this.cbCostIndxOn.Location = new System.Drawing.Point(260, 160);
            this.cbCostIndxOn.Name = "cbCostIndxOn";
            this.cbCostIndxOn.Size = new System.Drawing.Size(60, 21);
            this.cbCostIndxOn.TabIndex = 10;
            // 
            // lblCont
            // 
            this.lblCont.Location = new System.Drawing.Point(12, 190);
            this.lblCont.Name = "lblCont";
            this.lblCont.Size = new System.Drawing.Size(150, 13);
            this.lblCont.TabIndex = 11;
            this.lblCont.Text = "Contingency %  on";
            // 
            // txtContPerc
            // 
            this.txtContPerc.Location = new System.Drawing.Point(170, 187);
            this.txtContPerc.Name = "txtContPerc";
            this.txtContPerc.Size = new System.Drawing.Size(80, 20);
            this.txtContPerc.TabIndex = 12;
            // 
            // cbContOn
            // 
            this.cbContOn.Items.AddRange(new object[] {
            "SR", "All"});
            this.cbContOn.Location = new System.Drawing.Point(260, 187);
            this.cbContOn.Name = "cbContOn";
            this.cbContOn.Size = new System.Drawing.Size(60, 21);
            this.cbContOn.TabIndex = 13;
            // 
            // lblContVal
            // 
            this.lblContVal.Location = new System.Drawing.Point(12, 217);
            this.lblContVal.Name = "lblContVal";
            this.lblContVal.Size = new System.Drawing.Size(150, 13);
            this.lblContVal.TabIndex = 14;
            this.lblContVal.Text = "Contingency amount";
            // 
            // txtContVal
            // 
            this.txtContVal.Location = new System.Drawing.Point(170, 214);
            this.txtContVal.Name = "txtContVal";
            this.txtContVal.Size = new System.Drawing.Size(80, 20);
            this.txtContVal.TabIndex = 15;
            // 
            // lblDept
            // 
            this.lblDept.Location = new System.Drawing.Point(12, 244);
            this.lblDept.Name = "lblDept";
            this.lblDept.Size = new System.Drawing.Size(150, 13);
            this.lblDept.TabIndex = 16;
            this.lblDept.Text = "Department charges %";
            // 
            // txtDeptPerc
            // 
            this.txtDeptPerc.Location = new System.Drawing.Point(170, 241);
            this.txtDeptPerc.Name = "txtDeptPerc";
            this.txtDeptPerc.Size = new System.Drawing.Size(80, 20);
            this.txtDeptPerc.TabIndex = 17;
            // 
            // lblRound
            // 
            this.lblRound.Location = new System.Drawing.Point(12, 271);
            this.lblRound.Name = "lblRound";
            this.lblRound.Size = new System.Drawing.Size(150, 13);
            this.lblRound.TabIndex = 18;
            this.lblRound.Text = "Round (decimals)";
            // 
            // txtRound
            // 
            this.txtRound.Location = new System.Drawing.Point(170, 268);
            this.txtRound.Name = "txtRound";
            this.txtRound.Size = new System.Drawing.Size(80, 20);
            this.txtRound.TabIndex = 19;
            // 
            // lblWCText
            // 
            this.lblWCText.Location = new System.Drawing.Point(12, 298);
            this.lblWCText.Name = "lblWCText";
            this.lblWCText.Size = new System.Drawing.Size(150, 13);
            this.lblWCText.TabIndex = 20;
            this.lblWCText.Text = "W.C. text";
            // 
            // txtWCText
            // 
            this.txtWCText.Location = new System.Drawing.Point(170, 295);
            this.txtWCText.Name = "txtWCText";
            this.txtWCText.Size = new System.Drawing.Size(250, 20);
            this.txtWCText.TabIndex = 21;
            // 
            // lblItemOrder
            // 
            this.lblItemOrder.Location = new System.Drawing.Point(12, 325);
            this.lblItemOrder.Name = "lblItemOrder";
            this.lblItemOrder.Size = new System.Drawing.Size(150, 13);
            this.lblItemOrder.TabIndex = 22;
            this.lblItemOrder.Text = "Item order";
            // 
            // cbItemOrder
            // 
            this.cbItemOrder.Items.AddRange(new object[] {
            "I", "O", "E"});
            this.cbItemOrder.Location = new System.Drawing.Point(170, 322);
            this.cbItemOrder.Name = "cbItemOrder";
            this.cbItemOrder.Size = new System.Drawing.Size(60, 21);
            this.cbItemOrder.TabIndex = 23;
            // 
            // lblDC
            // 
            this.lblDC.Location = new System.Drawing.Point(12, 352);
            this.lblDC.Name = "lblDC";
            this.lblDC.Size = new System.Drawing.Size(150, 13);
            this.lblDC.TabIndex = 24;
            this.lblDC.Text = "Cost index text";
            // 
            // txtDC
            // 
            this.txtDC.Location = new System.Drawing.Point(170, 349);
            this.txtDC.Name = "txtDC";
            this.txtDC.Size = new System.Drawing.Size(250, 20);
            this.txtDC.TabIndex = 25;
            // 
            // chkSHead
            // 
            this.chkSHead.Location = new System.Drawing.Point(450, 12);
            this.chkSHead.Name = "chkSHead";
            this.chkSHead.Size = new System.Drawing.Size(220, 17);
            this.chkSHead.TabIndex = 26;
            this.chkSHead.Text = "Without main heads";
            // 
            // chkItemRate
            // 
            this.chkItemRate.Location = new System.Drawing.Point(450, 37);
            this.chkItemRate.Name = "chkItemRate";
            this.chkItemRate.Size = new System.Drawing.Size(220, 17);
            this.chkItemRate.TabIndex = 27;
            this.chkItemRate.Text = "Item rate tender";
            // 
            // chkSubEst
            // 
            this.chkSubEst.Location = new System.Drawing.Point(450, 62);
            this.chkSubEst.Name = "chkSubEst";
            this.chkSubEst.Size = new System.Drawing.Size(220, 17);
            this.chkSubEst.TabIndex = 28;
            this.chkSubEst.Text = "Sub-estimates";
            // 
            // chkNoRounding
            // 
            this.chkNoRounding.Location = new System.Drawing.Point(450, 87);
            this.chkNoRounding.Name = "chkNoRounding";
            this.chkNoRounding.Size = new System.Drawing.Size(220, 17);
            this.chkNoRounding.TabIndex = 29;
            this.chkNoRounding.Text = "No rounding";
            // 
            // chkNoCarriage
            // 
            this.chkNoCarriage.Location = new System.Drawing.Point(450, 112);
            this.chkNoCarriage.Name = "chkNoCarriage";
            this.chkNoCarriage.Size = new System.Drawing.Size(220, 17);
            this.chkNoCarriage.TabIndex = 30;
            this.chkNoCarriage.Text = "No carriage analysis";
            // 
            // chkRoundJust
            // 
            this.chkRoundJust.Location = new System.Drawing.Point(450, 137);
            this.chkRoundJust.Name = "chkRoundJust";
            this.chkRoundJust.Size = new System.Drawing.Size(220, 17);
            this.chkRoundJust.TabIndex = 31;
            this.chkRoundJust.Text = "Round justified amounts";
            // 
            // chkAbc
            // 
            this.chkAbc.Location = new System.Drawing.Point(450, 162);
            this.chkAbc.Name = "chkAbc";
            this.chkAbc.Size = new System.Drawing.Size(220, 17);
            this.chkAbc.TabIndex = 32;
            this.chkAbc.Text = "Lettered serial numbers";
            // 
            // chkBillDisc
            // 
            this.chkBillDisc.Location = new System.Drawing.Point(450, 187);
            this.chkBillDisc.Name = "chkBillDisc";
            this.chkBillDisc.Size = new System.Drawing.Size(220, 17);
            this.chkBillDisc.TabIndex = 33;
            this.chkBillDisc.Text = "Bill discount on total";
            // 
            // chkLocked
            // 
            this.chkLocked.Location = new System.Drawing.Point(450, 212);
            this.chkLocked.Name = "chkLocked";
            this.chkLocked.Size = new System.Drawing.Size(220, 17);
            this.chkLocked.TabIndex = 34;
            this.chkLocked.Text = "Locked";
            // 
            // bSave
            // 
            this.bSave.Location = new System.Drawing.Point(170, 386);
            this.bSave.Name = "bSave";
            this.bSave.Size = new System.Drawing.Size(110, 25);
            this.bSave.TabIndex = 35;
            this.bSave.Text = "Save";
            this.bSave.Click += new System.EventHandler(this.bSave_Click);
            // 
            // bDefault
            // 
            this.bDefault.Location = new System.Drawing.Point(290, 386);
            this.bDefault.Name = "bDefault";
            this.bDefault.Size = new System.Drawing.Size(110, 25);
            this.bDefault.TabIndex = 36;
            this.bDefault.Text = "Save as default";
            this.bDefault.Click += new System.EventHandler(this.bDefault_Click);
            // 
            // bClose
            // 
            this.bClose.Location = new System.Drawing.Point(410, 386);
            this.bClose.Name = "bClose";
            this.bClose.Size = new System.Drawing.Size(110, 25);
            this.bClose.TabIndex = 37;
            this.bClose.Text = "Close";
            this.bClose.Click += new System.EventHandler(this.bClose_Click);
            // 
            // frmEstFormat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(690, 426);
            this.Controls.Add(this.bClose);
            this.Controls.Add(this.bDefault);
            this.Controls.Add(this.bSave);
            this.Controls.Add(this.chkLocked);
            this.Controls.Add(this.chkBillDisc);
            this.Controls.Add(this.chkAbc);
            this.Controls.Add(this.chkRoundJust);
            this.Controls.Add(this.chkNoCarriage);
            this.Controls.Add(this.chkNoRounding);
            this.Controls.Add(this.chkSubEst);
            this.Controls.Add(this.chkItemRate);
            this.Controls.Add(this.chkSHead);
            this.Controls.Add(this.txtDC);
            this.Controls.Add(this.lblDC);
            this.Controls.Add(this.cbItemOrder);
            this.Controls.Add(this.lblItemOrder);
            this.Controls.Add(this.txtWCText);
            this.Controls.Add(this.lblWCText);
            this.Controls.Add(this.txtRound);
            this.Controls.Add(this.lblRound);
            this.Controls.Add(this.txtDeptPerc);
            this.Controls.Add(this.lblDept);
            this.Controls.Add(this.txtContVal);
            this.Controls.Add(this.lblContVal);
            this.Controls.Add(this.cbContOn);
            this.Controls.Add(this.txtContPerc);
            this.Controls.Add(this.lblCont);
            this.Controls.Add(this.cbCostIndxOn);
            this.Controls.Add(this.txtCostIndxPerc);
            this.Controls.Add(this.lblCostIndx);
            this.Controls.Add(this.txtAgree);
            this.Controls.Add(this.lblAgree);
            this.Controls.Add(this.txtTS);
            this.Controls.Add(this.lblTS);
            this.Controls.Add(this.txtDesc);
            this.Controls.Add(this.lblDesc);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblName);
            this.Name = "frmEstFormat";
            this.Text = "Estimate Format";
            this.Load += new System.EventHandler(this.frmEstFormat_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblName;
        internal System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblDesc;
        internal System.Windows.Forms.TextBox txtDesc;
        private System.Windows.Forms.Label lblTS;
        public System.Windows.Forms.TextBox txtTS;
        private System.Windows.Forms.Label lblAgree;
        public System.Windows.Forms.TextBox txtAgree;
        private System.Windows.Forms.Label lblCostIndx;
        internal System.Windows.Forms.TextBox txtCostIndxPerc;
        internal System.Windows.Forms.ComboBox cbCostIndxOn;
        private System.Windows.Forms.Label lblCont;
        internal System.Windows.Forms.TextBox txtContPerc;
        internal System.Windows.Forms.ComboBox cbContOn;
        private System.Windows.Forms.Label lblContVal;
        internal System.Windows.Forms.TextBox txtContVal;
        private System.Windows.Forms.Label lblDept;
        internal System.Windows.Forms.TextBox txtDeptPerc;
        private System.Windows.Forms.Label lblRound;
        internal System.Windows.Forms.TextBox txtRound;
        private System.Windows.Forms.Label lblWCText;
        internal System.Windows.Forms.TextBox txtWCText;
        private System.Windows.Forms.Label lblItemOrder;
        internal System.Windows.Forms.ComboBox cbItemOrder;
        private System.Windows.Forms.Label lblDC;
        internal System.Windows.Forms.TextBox txtDC;
        internal System.Windows.Forms.CheckBox chkSHead;
        internal System.Windows.Forms.CheckBox chkItemRate;
        internal System.Windows.Forms.CheckBox chkSubEst;
        internal System.Windows.Forms.CheckBox chkNoRounding;
        internal System.Windows.Forms.CheckBox chkNoCarriage;
        internal System.Windows.Forms.CheckBox chkRoundJust;
        internal System.Windows.Forms.CheckBox chkAbc;
        internal System.Windows.Forms.CheckBox chkBillDisc;
        internal System.Windows.Forms.CheckBox chkLocked;
        internal System.Windows.Forms.Button bSave;
        internal System.Windows.Forms.Button bDefault;
        internal System.Windows.Forms.Button bClose;
    }
}
