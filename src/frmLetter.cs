/*
 * Base of the letter forms beside the award letter (performance guarantee, time extension,
 * notice, final notice, tender notice), in frmDorrotraAward's pattern: one text box per text that
 * cTenderers keeps in Forms, filled on load and saved through cTenderers; Save is on only while
 * there are unsaved edits, and closing then asks whether to save them.
 */
using System;
using System.Data.SqlServerCe;
using System.Windows.Forms;

namespace Esta12
{
    public abstract class frmLetter : Form
    {
        internal TextBox[] txt;

        protected frmLetter(string title, params string[] captions)
        {
            InitializeComponent(title, captions);
        }

        /// <summary>A reader whose fields, in order, fill the text boxes.</summary>
        protected abstract SqlCeDataReader getData();

        protected abstract void saveData();

        /// <summary>Box i as an amount; text that is not a number counts as 0.</summary>
        protected decimal num(int i)
        {
            decimal d = 0;
            decimal.TryParse(txt[i].Text, out d);
            return d;
        }

        private void frmLetter_Load(object sender, EventArgs e)
        {
            try
            {
                new cTenderers().getEstParams();
                lblNameOfWork.Text = GlobalClass.NameOfWork;
                SqlCeDataReader dr = getData();
                while (dr.Read())
                {
                    for (int i = 0; i < txt.Length; i++)
                    {
                        txt[i].Text = dr[i].ToString();
                    }
                }
                dr.Close();
                bSave.Enabled = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "frmLetter_Load");
            }
        }

        private void txt_TextChanged(object sender, EventArgs e)
        {
            bSave.Enabled = true;
        }

        internal void bSave_Click(object sender, EventArgs e)
        {
            saveData();
            bSave.Enabled = false;
        }

        private void bBack_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>Unsaved edits: Yes saves and closes, No closes, Cancel keeps the form open.</summary>
        private void frmLetter_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (bSave.Enabled)
            {
                DialogResult reply = MessageBox.Show(this, "Do you want to save changes", "Save", MessageBoxButtons.YesNoCancel);
                if (reply == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
                else if (reply == DialogResult.Yes)
                {
                    saveData();
                }
            }
        }

        private ToolStrip toolStrip1;
        internal ToolStripButton bSave;
        private ToolStripButton bBack;
        private Label lblNameOfWork;

        /// <summary>Save and Close on a tool strip, the name of work, then a label and a box per caption.</summary>
        private void InitializeComponent(string title, string[] captions)
        {
            this.toolStrip1 = new ToolStrip();
            this.bSave = new ToolStripButton();
            this.bBack = new ToolStripButton();
            this.lblNameOfWork = new Label();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.bSave, this.bBack });
            this.toolStrip1.Name = "toolStrip1";
            this.bSave.Name = "bSave";
            this.bSave.Text = "Save";
            this.bSave.Click += new EventHandler(this.bSave_Click);
            this.bBack.Name = "bBack";
            this.bBack.Text = "Close";
            this.bBack.Click += new EventHandler(this.bBack_Click);
            this.lblNameOfWork.BorderStyle = BorderStyle.FixedSingle;
            this.lblNameOfWork.Location = new System.Drawing.Point(0, 28);
            this.lblNameOfWork.Name = "lblNameOfWork";
            this.lblNameOfWork.Size = new System.Drawing.Size(760, 40);
            this.txt = new TextBox[captions.Length];
            for (int i = 0; i < captions.Length; i++)
            {
                Label label = new Label();
                label.Location = new System.Drawing.Point(0, 79 + i * 28);
                label.Size = new System.Drawing.Size(200, 21);
                label.Text = captions[i];
                this.txt[i] = new TextBox();
                this.txt[i].Location = new System.Drawing.Point(206, 76 + i * 28);
                this.txt[i].Size = new System.Drawing.Size(550, 21);
                this.txt[i].TextChanged += new EventHandler(this.txt_TextChanged);
                this.Controls.Add(label);
                this.Controls.Add(this.txt[i]);
            }
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.LightGray;
            this.ClientSize = new System.Drawing.Size(762, 100 + captions.Length * 28);
            this.Controls.Add(this.lblNameOfWork);
            this.Controls.Add(this.toolStrip1);
            this.StartPosition = FormStartPosition.Manual;
            this.Text = title;
            this.Load += new EventHandler(this.frmLetter_Load);
            this.FormClosing += new FormClosingEventHandler(this.frmLetter_FormClosing);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
