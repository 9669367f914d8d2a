/*
 * Lets the user edit the nineteen text values of a contract award letter, store them through
 * cTenderers, and open the Word letter template either as it is or with its #1# to #19#
 * placeholders replaced by those values. On load, getAwardData fills the text boxes from a
 * SqlCeDataReader, and then the Save buttons are switched off. After that, any TextChanged turns
 * them on again, so their Enabled state is the form's only record of unsaved edits, and it is read
 * again when the form closes. Leaving one of the four amount boxes writes that amount in words
 * into its read-only partner box. Each Word action starts a new Word instance and leaves it
 * visible for the user.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlServerCe;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Esta12
{
    /// <summary>
    /// One form instance holds all the state: the text boxes carry the letter values, and
    /// bSave/btnSave.Enabled marks whether they differ from what was last loaded or saved.
    /// </summary>
    public class frmDorrotraAward : Form
    {
        
        /// <summary>
        /// Word's interop methods take optional arguments as ref object, so this Missing.Value is
        /// passed in every unused slot to let Word apply its own default for that argument.
        /// </summary>
        object oMissing = Missing.Value;

        /// <summary>
        /// Only builds the controls; no data is read until the Load event runs frmDorrotraAwardLoad.
        /// </summary>
        public frmDorrotraAward()
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();
        }

        #region Events
        //--------------------------SAVE-----------------------------
        private void bSave_Click(object sender, EventArgs e)
        {
            // doSave catches and reports its own exceptions and returns normally, so the two lines
            // after it run on every click.
            doSave();
            // Both buttons are switched off together because FormClosing checks only
            // bSave.Enabled; leaving one on would make the two save controls disagree.
            bSave.Enabled = false;
            btnSave.Enabled = false;
        }

        /// <summary>
        /// Shared by the Save buttons and by the Yes answer in FormClosing, so both paths store the
        /// same nineteen values.
        /// </summary>
        private void doSave()
        {
            try
            {
                cTenderers da = new cTenderers();
                // The arguments follow the same order in which getAwardData reads AwardText1 to
                // AwardText19 (subject first, then the three words boxes, the three amounts, and
                // so on). Adding or moving a field means changing both lists in step.
                da.updateAwardData(txtSub.Text,txtAmtW.Text,txtPerfW.Text,txtEmdW.Text,
                    txtAmt.Text,txtPerf.Text,txtEmd.Text,txtRef1.Text,
                    txtRef2.Text,txtEmdRef.Text,txtComplDt.Text,txtDtOfPay.Text,
                    txtAddlDepo.Text,txtTrained.Text,txtTo1.Text,txtTo2.Text,
                    txtTo3.Text,txtTo4.Text,txtAddlDepoW.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "bSave_Click");
            }
        }
        //--------------------------LOAD-----------------------------
        void frmDorrotraAwardLoad(object sender, EventArgs e)
        {
            try
            {
                cTenderers da = new cTenderers();
                // Called for its side effects before GlobalClass.NameOfWork is read on the next
                // line; its result is not used here.
                da.getEstParams();
                lblNameOfWork.Text = GlobalClass.NameOfWork;
                // Filling the boxes raises TextChanged on each edited box, which turns the Save
                // buttons on.
                getAwardData();
                // These two lines must come after getAwardData. They undo the Enabled state that
                // loading itself caused, so a freshly opened form does not count as edited.
                bSave.Enabled = false;
                btnSave.Enabled = false;
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "frmDorrotraAward_Load");
            }
        }
        //--------------------------CLOSING-----------------------------
        void bBack_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, so an unsaved form is asked about its changes here as
            // well.
            Close();
        }
        //--------------------------TEXTCHANGED-----------------------------
        void MajorTextBoxTextChanged(object sender, EventArgs e)
        {
            bSave.Enabled = true;
            btnSave.Enabled = true;
        }
        //--------------------------CLOSING-----------------------------
        void frmDorrotraAwardFormClosing(object sender, FormClosingEventArgs e)
        {
            // With no unsaved edits, e.Cancel keeps its default and the form closes without a
            // prompt.
            if (bSave.Enabled)
            {
                DialogResult reply;
                reply = MessageBox.Show(this, "Do you want to save changes", "Save",
                                        MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question,
                                        MessageBoxDefaultButton.Button1);
                // Cancel keeps the form open with its edits and the Save buttons still on. Yes
                // saves first and then closes. No closes and drops the edits.
                if (reply == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
                else
                {
                    if (reply == DialogResult.Yes)
                    {
                        // If doSave fails, it shows its message and the close still goes ahead,
                        // because e.Cancel is set to false right after.
                        doSave();
                        e.Cancel = false;
                    }
                    else
                    {
                        e.Cancel = false;
                    }
                }
            }
        }
        //--------------------------PRINT-----------------------------
        private void toolStripButton2Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            Microsoft.Office.Interop.Word.ApplicationClass oWord;
            oWord = new Microsoft.Office.Interop.Word.ApplicationClass();
            // Passing true makes openWord create a new document from the template and fill its
            // placeholders, so the template file on disk is not altered.
            openWord(oWord, true);
            // Word is made visible only after openWord returns, so the user first sees the
            // document with its values already replaced.
            oWord.Visible = true;
            Cursor.Current = Cursors.Default;
        }

        //--------------------------MASTER-----------------------------
        void toolStripButton1Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            Microsoft.Office.Interop.Word.ApplicationClass oWord;
            oWord = new Microsoft.Office.Interop.Word.ApplicationClass();
            openWord(oWord, false);
            oWord.Visible = true;
        }

        //--------------------WORD RTC------------------------------
        private void openWord(Microsoft.Office.Interop.Word.Application oWord, bool fillValues)
        {
            Cursor.Current = Cursors.Default;
            // The template path is held in an object because Documents.Add and Documents.Open take
            // it by ref object.
            object templateName = "Word\\DorrotraAward.doc";
            // BaseDirectory ends with a path separator, so this gives <base>\Word\DorrotraAward.doc
            // beside the executable, whatever the current working directory is.
            templateName = AppDomain.CurrentDomain.BaseDirectory.ToString() + templateName;
            Microsoft.Office.Interop.Word.Document oWordDoc;

            if (fillValues)
            {
                // Documents.Add treats the file as a template and returns a new unsaved document
                // based on it. The placeholder replacement in putValues therefore works on that
                // copy.
                oWordDoc = oWord.Documents.Add(ref templateName, ref oMissing, ref oMissing, ref oMissing);
                putValues(oWordDoc);
            }
            else
            {
                // Documents.Open loads the .doc file itself, so saving in Word changes the
                // template used by later Print runs.
                oWordDoc = oWord.Documents.Open(ref templateName, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                                          ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                                          ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing);
            }          
        }

        /// <summary>
        /// Each placeholder is replaced in turn through Find.Execute on the whole document content.
        /// Placeholder numbers do not match the AwardText column numbers: for example, #2# is
        /// txtRef1, which is stored as AwardText8.
        /// </summary>
        private void putValues(Microsoft.Office.Interop.Word.Document oWordDoc)
        {
            object oFind = Missing.Value;
            object oMatchCase = Missing.Value;
            object oMatchWholeWord = Missing.Value;
            object oMatchWildCards = Missing.Value;
            object oMatchSoundsLike = Missing.Value;
            object oMatchAllForms = Missing.Value; ;
            object oForward = Missing.Value;
            object oWrap = Missing.Value;
            object oFormat = Missing.Value;
            object oReplaceStr;
            // wdReplaceAll makes each Execute replace every occurrence of the placeholder in the
            // document, not just the first one.
            object oReplaceTotal = Microsoft.Office.Interop.Word.WdReplace.wdReplaceAll;
            object oMissing = System.Reflection.Missing.Value;

            // Each search includes its closing '#', so "#1#" does not match inside "#10#" to
            // "#19#". Later passes search the text already inserted, though, so a value that
            // contains a later placeholder such as "#4#" would be replaced too.
            oFind = "#1#";
            oReplaceStr = txtSub.Text;
            oWordDoc.Content.Find.Execute(ref oFind, ref oMatchCase, ref oMatchWholeWord,
                ref oMatchWildCards, ref oMatchSoundsLike, ref oMatchAllForms, ref oForward,
                ref oWrap, ref oFormat, ref oReplaceStr, ref oReplaceTotal, ref oMissing, ref oMissing, ref oMissing, ref oMissing);

            oFind = "#2#";
            oReplaceStr = txtRef1.Text;
            oWordDoc.Content.Find.Execute(ref oFind, ref oMatchCase, ref oMatchWholeWord,
                ref oMatchWildCards, ref oMatchSoundsLike, ref oMatchAllForms, ref oForward,
                ref oWrap, ref oFormat, ref oReplaceStr, ref oReplaceTotal, ref oMissing, ref oMissing, ref oMissing, ref oMissing);

            oFind = "#3#";
            oReplaceStr = txtRef2.Text;
            oWordDoc.Content.Find.Execute(ref oFind, ref oMatchCase, ref oMatchWholeWord,
                ref oMatchWildCards, ref oMatchSoundsLike, ref oMatchAllForms, ref oForward,
                ref oWrap, ref oFormat, ref oReplaceStr, ref oReplaceTotal, ref oMissing, ref oMissing, ref oMissing, ref oMissing);

            oFind = "#4#";
            oReplaceStr = txtAmt.Text;
            oWordDoc.Content.Find.Execute(ref oFind, ref oMatchCase, ref oMatchWholeWord,
                ref oMatchWildCards, ref oMatchSoundsLike, ref oMatchAllForms, ref oForward,
                ref oWrap, ref oFormat, ref oReplaceStr, ref oReplaceTotal, ref oMissing, ref oMissing, ref oMissing, ref oMissing);

            oFind = "#5#";
            oReplaceStr = txtAmtW.Text;
            oWordDoc.Content.Find.Execute(ref oFind, ref oMatchCase, ref oMatchWholeWord,
                ref oMatchWildCards, ref oMatchSoundsLike, ref oMatchAllForms, ref oForward,
                ref oWrap, ref oFormat, ref oReplaceStr, ref oReplaceTotal, ref oMissing, ref oMissing, ref oMissing, ref oMissing);

            oFind = "#6#";
            oReplaceStr = txtEmd.Text;
            oWordDoc.Content.Find.Execute(ref oFind, ref oMatchCase, ref oMatchWholeWord,
                ref oMatchWildCards, ref oMatchSoundsLike, ref oMatchAllForms, ref oForward,
                ref oWrap, ref oFormat, ref oReplaceStr, ref oReplaceTotal, ref oMissing, ref oMissing, ref oMissing, ref oMissing);

            oFind = "#7#";
            oReplaceStr = txtEmdW.Text;
            oWordDoc.Content.Find.Execute(ref oFind, ref oMatchCase, ref oMatchWholeWord,
                ref oMatchWildCards, ref oMatchSoundsLike, ref oMatchAllForms, ref oForward,
                ref oWrap, ref oFormat, ref oReplaceStr, ref oReplaceTotal, ref oMissing, ref oMissing, ref oMissing, ref oMissing);

            oFind = "#8#";
            oReplaceStr = txtEmdRef.Text;
            oWordDoc.Content.Find.Execute(ref oFind, ref oMatchCase, ref oMatchWholeWord,
                ref oMatchWildCards, ref oMatchSoundsLike, ref oMatchAllForms, ref oForward,
                ref oWrap, ref oFormat, ref oReplaceStr, ref oReplaceTotal, ref oMissing, ref oMissing, ref oMissing, ref oMissing);

            oFind = "#9#";
            oReplaceStr = txtPerf.Text;
            oWordDoc.Content.Find.Execute(ref oFind, ref oMatchCase, ref oMatchWholeWord,
                ref oMatchWildCards, ref oMatchSoundsLike, ref oMatchAllForms, ref oForward,
                ref oWrap, ref oFormat, ref oReplaceStr, ref oReplaceTotal, ref oMissing, ref oMissing, ref oMissing, ref oMissing);

            oFind = "#10#";
            oReplaceStr = txtPerfW.Text;
            oWordDoc.Content.Find.Execute(ref oFind, ref oMatchCase, ref oMatchWholeWord,
                ref oMatchWildCards, ref oMatchSoundsLike, ref oMatchAllForms, ref oForward,
                ref oWrap, ref oFormat, ref oReplaceStr, ref oReplaceTotal, ref oMissing, ref oMissing, ref oMissing, ref oMissing);

            oFind = "#11#";
            oReplaceStr = txtComplDt.Text;
            oWordDoc.Content.Find.Execute(ref oFind, ref oMatchCase, ref oMatchWholeWord,
                ref oMatchWildCards, ref oMatchSoundsLike, ref oMatchAllForms, ref oForward,
                ref oWrap, ref oFormat, ref oReplaceStr, ref oReplaceTotal, ref oMissing, ref oMissing, ref oMissing, ref oMissing);

            oFind = "#12#";
            oReplaceStr = txtDtOfPay.Text;
            oWordDoc.Content.Find.Execute(ref oFind, ref oMatchCase, ref oMatchWholeWord,
                ref oMatchWildCards, ref oMatchSoundsLike, ref oMatchAllForms, ref oForward,
                ref oWrap, ref oFormat, ref oReplaceStr, ref oReplaceTotal, ref oMissing, ref oMissing, ref oMissing, ref oMissing);

            oFind = "#13#";
            oReplaceStr = txtTrained.Text;
            oWordDoc.Content.Find.Execute(ref oFind, ref oMatchCase, ref oMatchWholeWord,
                ref oMatchWildCards, ref oMatchSoundsLike, ref oMatchAllForms, ref oForward,
                ref oWrap, ref oFormat, ref oReplaceStr, ref oReplaceTotal, ref oMissing, ref oMissing, ref oMissing, ref oMissing);

            oFind = "#14#";
            oReplaceStr = txtTo1.Text;
            oWordDoc.Content.Find.Execute(ref oFind, ref oMatchCase, ref oMatchWholeWord,
                ref oMatchWildCards, ref oMatchSoundsLike, ref oMatchAllForms, ref oForward,
                ref oWrap, ref oFormat, ref oReplaceStr, ref oReplaceTotal, ref oMissing, ref oMissing, ref oMissing, ref oMissing);

            oFind = "#15#";
            oReplaceStr = txtTo2.Text;
            oWordDoc.Content.Find.Execute(ref oFind, ref oMatchCase, ref oMatchWholeWord,
                ref oMatchWildCards, ref oMatchSoundsLike, ref oMatchAllForms, ref oForward,
                ref oWrap, ref oFormat, ref oReplaceStr, ref oReplaceTotal, ref oMissing, ref oMissing, ref oMissing, ref oMissing);

            oFind = "#16#";
            oReplaceStr = txtTo3.Text;
            oWordDoc.Content.Find.Execute(ref oFind, ref oMatchCase, ref oMatchWholeWord,
                ref oMatchWildCards, ref oMatchSoundsLike, ref oMatchAllForms, ref oForward,
                ref oWrap, ref oFormat, ref oReplaceStr, ref oReplaceTotal, ref oMissing, ref oMissing, ref oMissing, ref oMissing);

            oFind = "#17#";
            oReplaceStr = txtTo4.Text;
            oWordDoc.Content.Find.Execute(ref oFind, ref oMatchCase, ref oMatchWholeWord,
                ref oMatchWildCards, ref oMatchSoundsLike, ref oMatchAllForms, ref oForward,
                ref oWrap, ref oFormat, ref oReplaceStr, ref oReplaceTotal, ref oMissing, ref oMissing, ref oMissing, ref oMissing);

            oFind = "#18#";
            oReplaceStr = txtAddlDepo.Text;
            oWordDoc.Content.Find.Execute(ref oFind, ref oMatchCase, ref oMatchWholeWord,
                ref oMatchWildCards, ref oMatchSoundsLike, ref oMatchAllForms, ref oForward,
                ref oWrap, ref oFormat, ref oReplaceStr, ref oReplaceTotal, ref oMissing, ref oMissing, ref oMissing, ref oMissing);

            oFind = "#19#";
            oReplaceStr = txtAddlDepoW.Text;
            oWordDoc.Content.Find.Execute(ref oFind, ref oMatchCase, ref oMatchWholeWord,
                ref oMatchWildCards, ref oMatchSoundsLike, ref oMatchAllForms, ref oForward,
                ref oWrap, ref oFormat, ref oReplaceStr, ref oReplaceTotal, ref oMissing, ref oMissing, ref oMissing, ref oMissing);
        }

        //---------------------------------GET VALUES--------------------
        private void getAwardData()
        {
            // Any failure while reading, including a missing AwardTextN column, is shown in a box
            // titled getAwardData; Load then carries on and switches the Save buttons off.
            try
            {
                cTenderers da = new cTenderers();
                SqlCeDataReader dr;
                dr = da.getAwardData();
                // Each row read overwrites all nineteen boxes, so if the reader returns several
                // rows the last row's values stay. If it returns none, the boxes keep their empty
                // designer values.
                while (dr.Read())
                {
                    txtSub.Text = dr["AwardText1"].ToString();
                    txtAmtW.Text = dr["AwardText2"].ToString();
                    txtPerfW.Text = dr["AwardText3"].ToString();
                    txtEmdW.Text = dr["AwardText4"].ToString();
                    txtAmt.Text = dr["AwardText5"].ToString();
                    txtPerf.Text = dr["AwardText6"].ToString();
                    txtEmd.Text = dr["AwardText7"].ToString();
                    txtRef1.Text = dr["AwardText8"].ToString();
                    txtRef2.Text = dr["AwardText9"].ToString();
                    txtEmdRef.Text = dr["AwardText10"].ToString();
                    txtComplDt.Text = dr["AwardText11"].ToString();
                    txtDtOfPay.Text = dr["AwardText12"].ToString();
                    txtAddlDepo.Text = dr["AwardText13"].ToString();
                    txtTrained.Text = dr["AwardText14"].ToString();
                    txtTo1.Text = dr["AwardText15"].ToString();
                    txtTo2.Text = dr["AwardText16"].ToString();
                    txtTo3.Text = dr["AwardText17"].ToString();
                    txtTo4.Text = dr["AwardText18"].ToString();
                    txtAddlDepoW.Text = dr["AwardText19"].ToString();
                }
                dr.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "getAwardData");
            }
        }

        /// <summary>
        /// KeyPress filter for the four amount boxes. It lets through digits, '-', '.' and
        /// backspace (typed as '\b') and marks every other key handled, so that key never reaches
        /// the box. For example, typing "12a5" leaves "125".
        /// </summary>
        private void WaterKeyPress(object sender, KeyPressEventArgs e)
        {
            string str = e.KeyChar.ToString();
            // Only single keystrokes are checked, so text such as "1.2.3" or "5-" can still be
            // typed. txtAT4Leave later reads such text as 0.
            if (Char.IsDigit(e.KeyChar) == false && str != "-" && str != "." && str != "\b")
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Leave handler shared by txtAmt, txtPerf, txtEmd and txtAddlDepo; it chooses the words
        /// box to fill by comparing the sender's Name with these literal strings, so renaming one
        /// of those boxes breaks its link to its words box.
        /// </summary>
        void txtAT4Leave(object sender, EventArgs e)
        {
            TextBox txt = (TextBox)sender;
            decimal num = 0;
            // If TryParse fails, num is set to 0, so empty or unparsable text is converted as
            // zero. For example, "250000" converts 250000 and "1.2.3" converts 0.
            decimal.TryParse(txt.Text, out num);
            cNum2Words n2w = new cNum2Words();
            // The conversion runs on every Leave, even if the amount did not change. It always
            // overwrites the words box, including any text that was loaded for it.
            string str = n2w.DoConvert(num);
            if (txt.Name.Equals("txtAmt"))
            {
                txtAmtW.Text = str;
            }
            else if (txt.Name.Equals("txtPerf"))
            {
                txtPerfW.Text = str;
            }
            else if (txt.Name.Equals("txtEmd"))
            {
                txtEmdW.Text = str;
            }
            else if (txt.Name.Equals("txtAddlDepo"))
            {
                txtAddlDepoW.Text = str;
            }
        }
        #endregion

        #region frmDorrotraAward
        /// <summary>
        /// Disposes resources used by this form.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on the explicit Dispose path; the base call
            // always runs so the form's own window handle is released in both cases.
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.bSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.bBack = new System.Windows.Forms.ToolStripButton();
            this.lblNameOfWork = new System.Windows.Forms.Label();
            this.lblHead = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.lblTName = new System.Windows.Forms.Label();
            this.txtSub = new System.Windows.Forms.TextBox();
            this.txtRef1 = new System.Windows.Forms.TextBox();
            this.txtRef2 = new System.Windows.Forms.TextBox();
            this.txtAmt = new System.Windows.Forms.TextBox();
            this.txtEmdRef = new System.Windows.Forms.TextBox();
            this.txtEmdW = new System.Windows.Forms.TextBox();
            this.txtEmd = new System.Windows.Forms.TextBox();
            this.txtAmtW = new System.Windows.Forms.TextBox();
            this.txtDtOfPay = new System.Windows.Forms.TextBox();
            this.txtComplDt = new System.Windows.Forms.TextBox();
            this.txtPerfW = new System.Windows.Forms.TextBox();
            this.txtPerf = new System.Windows.Forms.TextBox();
            this.txtTo3 = new System.Windows.Forms.TextBox();
            this.txtTo2 = new System.Windows.Forms.TextBox();
            this.txtTo1 = new System.Windows.Forms.TextBox();
            this.txtTrained = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.txtAddlDepoW = new System.Windows.Forms.TextBox();
            this.txtAddlDepo = new System.Windows.Forms.TextBox();
            this.txtTo4 = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bSave,
            this.toolStripButton1,
            this.toolStripButton2,
            this.bBack});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(982, 27);
            this.toolStrip1.TabIndex = 5;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // bSave
            // 
            this.bSave.BackColor = System.Drawing.Color.LightGray;
            this.bSave.Enabled = false;
            this.bSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bSave.Image = global::Esta12.Properties.Resources.nSave;
            this.bSave.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.bSave.Name = "bSave";
            this.bSave.Size = new System.Drawing.Size(60, 24);
            this.bSave.Text = "Save";
            this.bSave.Click += new System.EventHandler(this.bSave_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.BackColor = System.Drawing.Color.LightGray;
            this.toolStripButton1.Image = global::Esta12.Properties.Resources.word;
            this.toolStripButton1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(102, 24);
            this.toolStripButton1.Text = "Master Form";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.BackColor = System.Drawing.Color.LightGray;
            this.toolStripButton2.Image = global::Esta12.Properties.Resources.word;
            this.toolStripButton2.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(57, 24);
            this.toolStripButton2.Text = "Print";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2Click);
            // 
            // bBack
            // 
            this.bBack.BackColor = System.Drawing.Color.LightGray;
            this.bBack.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bBack.Image = global::Esta12.Properties.Resources.cl2;
            this.bBack.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.bBack.Name = "bBack";
            this.bBack.Size = new System.Drawing.Size(63, 24);
            this.bBack.Text = "Close";
            this.bBack.Click += new System.EventHandler(this.bBack_Click);
            // 
            // lblNameOfWork
            // 
            this.lblNameOfWork.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblNameOfWork.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNameOfWork.Location = new System.Drawing.Point(57, 29);
            this.lblNameOfWork.Name = "lblNameOfWork";
            this.lblNameOfWork.Size = new System.Drawing.Size(923, 47);
            this.lblNameOfWork.TabIndex = 65;
            // 
            // lblHead
            // 
            this.lblHead.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblHead.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHead.Location = new System.Drawing.Point(0, 29);
            this.lblHead.Name = "lblHead";
            this.lblHead.Size = new System.Drawing.Size(55, 47);
            this.lblHead.TabIndex = 64;
            this.lblHead.Text = "Name of Work";
            this.lblHead.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSave
            // 
            this.btnSave.Enabled = false;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8F);
            this.btnSave.Location = new System.Drawing.Point(866, 188);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(104, 31);
            this.btnSave.TabIndex = 19;
            this.btnSave.Text = "&Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.bSave_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Font = new System.Drawing.Font("Verdana", 8F);
            this.btnPrint.Location = new System.Drawing.Point(866, 153);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(104, 31);
            this.btnPrint.TabIndex = 20;
            this.btnPrint.Text = "&Print";
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.toolStripButton2Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.DarkSalmon;
            this.btnClose.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new System.Drawing.Point(866, 228);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(104, 49);
            this.btnClose.TabIndex = 21;
            this.btnClose.Text = "C&lose";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.bBack_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(54, 118);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(22, 14);
            this.label2.TabIndex = 96;
            this.label2.Text = "To";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Verdana", 8F);
            this.button1.Location = new System.Drawing.Point(866, 118);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(104, 31);
            this.button1.TabIndex = 22;
            this.button1.Text = "&Master Form";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.toolStripButton1Click);
            // 
            // lblTName
            // 
            this.lblTName.BackColor = System.Drawing.Color.PapayaWhip;
            this.lblTName.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTName.Location = new System.Drawing.Point(0, 76);
            this.lblTName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTName.Name = "lblTName";
            this.lblTName.Size = new System.Drawing.Size(980, 27);
            this.lblTName.TabIndex = 119;
            this.lblTName.Text = "Award Letter";
            this.lblTName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtSub
            // 
            this.txtSub.BackColor = System.Drawing.Color.White;
            this.txtSub.Font = new System.Drawing.Font("Verdana", 8F);
            this.txtSub.ForeColor = System.Drawing.Color.Black;
            this.txtSub.Location = new System.Drawing.Point(230, 235);
            this.txtSub.MaxLength = 100;
            this.txtSub.Multiline = true;
            this.txtSub.Name = "txtSub";
            this.txtSub.Size = new System.Drawing.Size(556, 22);
            this.txtSub.TabIndex = 4;
            this.txtSub.TextChanged += new System.EventHandler(this.MajorTextBoxTextChanged);
            // 
            // txtRef1
            // 
            this.txtRef1.BackColor = System.Drawing.Color.White;
            this.txtRef1.Font = new System.Drawing.Font("Verdana", 8F);
            this.txtRef1.ForeColor = System.Drawing.Color.Black;
            this.txtRef1.Location = new System.Drawing.Point(230, 263);
            this.txtRef1.MaxLength = 100;
            this.txtRef1.Multiline = true;
            this.txtRef1.Name = "txtRef1";
            this.txtRef1.Size = new System.Drawing.Size(556, 22);
            this.txtRef1.TabIndex = 5;
            this.txtRef1.TextChanged += new System.EventHandler(this.MajorTextBoxTextChanged);
            // 
            // txtRef2
            // 
            this.txtRef2.BackColor = System.Drawing.Color.White;
            this.txtRef2.Font = new System.Drawing.Font("Verdana", 8F);
            this.txtRef2.ForeColor = System.Drawing.Color.Black;
            this.txtRef2.Location = new System.Drawing.Point(230, 291);
            this.txtRef2.MaxLength = 100;
            this.txtRef2.Multiline = true;
            this.txtRef2.Name = "txtRef2";
            this.txtRef2.Size = new System.Drawing.Size(556, 22);
            this.txtRef2.TabIndex = 6;
            this.txtRef2.TextChanged += new System.EventHandler(this.MajorTextBoxTextChanged);
            // 
            // txtAmt
            // 
            this.txtAmt.BackColor = System.Drawing.Color.White;
            this.txtAmt.Font = new System.Drawing.Font("Verdana", 8F);
            this.txtAmt.ForeColor = System.Drawing.Color.Black;
            this.txtAmt.Location = new System.Drawing.Point(230, 328);
            this.txtAmt.MaxLength = 100;
            this.txtAmt.Multiline = true;
            this.txtAmt.Name = "txtAmt";
            this.txtAmt.Size = new System.Drawing.Size(118, 22);
            this.txtAmt.TabIndex = 7;
            this.txtAmt.TextChanged += new System.EventHandler(this.MajorTextBoxTextChanged);
            this.txtAmt.Leave += new System.EventHandler(this.txtAT4Leave);
            this.txtAmt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.WaterKeyPress);
            // 
            // txtEmdRef
            // 
            this.txtEmdRef.BackColor = System.Drawing.Color.White;
            this.txtEmdRef.Font = new System.Drawing.Font("Verdana", 8F);
            this.txtEmdRef.ForeColor = System.Drawing.Color.Black;
            this.txtEmdRef.Location = new System.Drawing.Point(230, 389);
            this.txtEmdRef.MaxLength = 100;
            this.txtEmdRef.Multiline = true;
            this.txtEmdRef.Name = "txtEmdRef";
            this.txtEmdRef.Size = new System.Drawing.Size(556, 22);
            this.txtEmdRef.TabIndex = 11;
            this.txtEmdRef.TextChanged += new System.EventHandler(this.MajorTextBoxTextChanged);
            // 
            // txtEmdW
            // 
            this.txtEmdW.BackColor = System.Drawing.Color.Silver;
            this.txtEmdW.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEmdW.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEmdW.ForeColor = System.Drawing.Color.Black;
            this.txtEmdW.Location = new System.Drawing.Point(354, 414);
            this.txtEmdW.MaxLength = 100;
            this.txtEmdW.Multiline = true;
            this.txtEmdW.Name = "txtEmdW";
            this.txtEmdW.ReadOnly = true;
            this.txtEmdW.Size = new System.Drawing.Size(432, 22);
            this.txtEmdW.TabIndex = 13;
            this.txtEmdW.TabStop = false;
            // 
            // txtEmd
            // 
            this.txtEmd.BackColor = System.Drawing.Color.White;
            this.txtEmd.Font = new System.Drawing.Font("Verdana", 8F);
            this.txtEmd.ForeColor = System.Drawing.Color.Black;
            this.txtEmd.Location = new System.Drawing.Point(230, 414);
            this.txtEmd.MaxLength = 100;
            this.txtEmd.Multiline = true;
            this.txtEmd.Name = "txtEmd";
            this.txtEmd.Size = new System.Drawing.Size(118, 22);
            this.txtEmd.TabIndex = 12;
            this.txtEmd.TextChanged += new System.EventHandler(this.MajorTextBoxTextChanged);
            this.txtEmd.Leave += new System.EventHandler(this.txtAT4Leave);
            this.txtEmd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.WaterKeyPress);
            // 
            // txtAmtW
            // 
            this.txtAmtW.BackColor = System.Drawing.Color.Silver;
            this.txtAmtW.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAmtW.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAmtW.ForeColor = System.Drawing.Color.Black;
            this.txtAmtW.Location = new System.Drawing.Point(354, 328);
            this.txtAmtW.MaxLength = 100;
            this.txtAmtW.Multiline = true;
            this.txtAmtW.Name = "txtAmtW";
            this.txtAmtW.ReadOnly = true;
            this.txtAmtW.Size = new System.Drawing.Size(432, 22);
            this.txtAmtW.TabIndex = 8;
            this.txtAmtW.TabStop = false;
            // 
            // txtDtOfPay
            // 
            this.txtDtOfPay.BackColor = System.Drawing.Color.White;
            this.txtDtOfPay.Font = new System.Drawing.Font("Verdana", 8F);
            this.txtDtOfPay.ForeColor = System.Drawing.Color.Black;
            this.txtDtOfPay.Location = new System.Drawing.Point(230, 480);
            this.txtDtOfPay.MaxLength = 100;
            this.txtDtOfPay.Multiline = true;
            this.txtDtOfPay.Name = "txtDtOfPay";
            this.txtDtOfPay.Size = new System.Drawing.Size(556, 22);
            this.txtDtOfPay.TabIndex = 15;
            this.txtDtOfPay.TextChanged += new System.EventHandler(this.MajorTextBoxTextChanged);
            // 
            // txtComplDt
            // 
            this.txtComplDt.BackColor = System.Drawing.Color.White;
            this.txtComplDt.Font = new System.Drawing.Font("Verdana", 8F);
            this.txtComplDt.ForeColor = System.Drawing.Color.Black;
            this.txtComplDt.Location = new System.Drawing.Point(230, 452);
            this.txtComplDt.MaxLength = 100;
            this.txtComplDt.Multiline = true;
            this.txtComplDt.Name = "txtComplDt";
            this.txtComplDt.Size = new System.Drawing.Size(556, 22);
            this.txtComplDt.TabIndex = 14;
            this.txtComplDt.TextChanged += new System.EventHandler(this.MajorTextBoxTextChanged);
            // 
            // txtPerfW
            // 
            this.txtPerfW.BackColor = System.Drawing.Color.Silver;
            this.txtPerfW.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPerfW.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPerfW.ForeColor = System.Drawing.Color.Black;
            this.txtPerfW.Location = new System.Drawing.Point(354, 356);
            this.txtPerfW.MaxLength = 100;
            this.txtPerfW.Multiline = true;
            this.txtPerfW.Name = "txtPerfW";
            this.txtPerfW.ReadOnly = true;
            this.txtPerfW.Size = new System.Drawing.Size(432, 22);
            this.txtPerfW.TabIndex = 10;
            this.txtPerfW.TabStop = false;
            // 
            // txtPerf
            // 
            this.txtPerf.BackColor = System.Drawing.Color.White;
            this.txtPerf.Font = new System.Drawing.Font("Verdana", 8F);
            this.txtPerf.ForeColor = System.Drawing.Color.Black;
            this.txtPerf.Location = new System.Drawing.Point(230, 356);
            this.txtPerf.MaxLength = 100;
            this.txtPerf.Multiline = true;
            this.txtPerf.Name = "txtPerf";
            this.txtPerf.Size = new System.Drawing.Size(118, 22);
            this.txtPerf.TabIndex = 9;
            this.txtPerf.TextChanged += new System.EventHandler(this.MajorTextBoxTextChanged);
            this.txtPerf.Leave += new System.EventHandler(this.txtAT4Leave);
            this.txtPerf.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.WaterKeyPress);
            // 
            // txtTo3
            // 
            this.txtTo3.BackColor = System.Drawing.Color.White;
            this.txtTo3.Font = new System.Drawing.Font("Verdana", 8F);
            this.txtTo3.ForeColor = System.Drawing.Color.Black;
            this.txtTo3.Location = new System.Drawing.Point(230, 173);
            this.txtTo3.MaxLength = 100;
            this.txtTo3.Multiline = true;
            this.txtTo3.Name = "txtTo3";
            this.txtTo3.Size = new System.Drawing.Size(556, 22);
            this.txtTo3.TabIndex = 2;
            this.txtTo3.TextChanged += new System.EventHandler(this.MajorTextBoxTextChanged);
            // 
            // txtTo2
            // 
            this.txtTo2.BackColor = System.Drawing.Color.White;
            this.txtTo2.Font = new System.Drawing.Font("Verdana", 8F);
            this.txtTo2.ForeColor = System.Drawing.Color.Black;
            this.txtTo2.Location = new System.Drawing.Point(230, 146);
            this.txtTo2.MaxLength = 100;
            this.txtTo2.Multiline = true;
            this.txtTo2.Name = "txtTo2";
            this.txtTo2.Size = new System.Drawing.Size(556, 22);
            this.txtTo2.TabIndex = 1;
            this.txtTo2.TextChanged += new System.EventHandler(this.MajorTextBoxTextChanged);
            // 
            // txtTo1
            // 
            this.txtTo1.BackColor = System.Drawing.Color.White;
            this.txtTo1.Font = new System.Drawing.Font("Verdana", 8F);
            this.txtTo1.ForeColor = System.Drawing.Color.Black;
            this.txtTo1.Location = new System.Drawing.Point(230, 118);
            this.txtTo1.MaxLength = 100;
            this.txtTo1.Multiline = true;
            this.txtTo1.Name = "txtTo1";
            this.txtTo1.Size = new System.Drawing.Size(556, 22);
            this.txtTo1.TabIndex = 0;
            this.txtTo1.TextChanged += new System.EventHandler(this.MajorTextBoxTextChanged);
            // 
            // txtTrained
            // 
            this.txtTrained.BackColor = System.Drawing.Color.White;
            this.txtTrained.Font = new System.Drawing.Font("Verdana", 8F);
            this.txtTrained.ForeColor = System.Drawing.Color.Black;
            this.txtTrained.Location = new System.Drawing.Point(230, 555);
            this.txtTrained.MaxLength = 100;
            this.txtTrained.Multiline = true;
            this.txtTrained.Name = "txtTrained";
            this.txtTrained.Size = new System.Drawing.Size(556, 22);
            this.txtTrained.TabIndex = 18;
            this.txtTrained.TextChanged += new System.EventHandler(this.MajorTextBoxTextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(54, 234);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(54, 14);
            this.label5.TabIndex = 143;
            this.label5.Text = "Subject";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(54, 264);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(70, 14);
            this.label6.TabIndex = 144;
            this.label6.Text = "Reference";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(54, 331);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(99, 14);
            this.label8.TabIndex = 146;
            this.label8.Text = "Award Amount";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(54, 364);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(141, 14);
            this.label9.TabIndex = 147;
            this.label9.Text = "5% Performance Sec.";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(54, 388);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(131, 14);
            this.label10.TabIndex = 148;
            this.label10.Text = "Earnest Money vide";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(54, 414);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(153, 14);
            this.label11.TabIndex = 149;
            this.label11.Text = "Earnest Money Amount";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(54, 460);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(151, 14);
            this.label12.TabIndex = 150;
            this.label12.Text = "Work completed within";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(54, 483);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(146, 14);
            this.label16.TabIndex = 154;
            this.label16.Text = "Base date of payment";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtAddlDepoW
            // 
            this.txtAddlDepoW.BackColor = System.Drawing.Color.Silver;
            this.txtAddlDepoW.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAddlDepoW.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAddlDepoW.ForeColor = System.Drawing.Color.Black;
            this.txtAddlDepoW.Location = new System.Drawing.Point(354, 508);
            this.txtAddlDepoW.MaxLength = 100;
            this.txtAddlDepoW.Multiline = true;
            this.txtAddlDepoW.Name = "txtAddlDepoW";
            this.txtAddlDepoW.ReadOnly = true;
            this.txtAddlDepoW.Size = new System.Drawing.Size(432, 22);
            this.txtAddlDepoW.TabIndex = 17;
            this.txtAddlDepoW.TabStop = false;
            // 
            // txtAddlDepo
            // 
            this.txtAddlDepo.BackColor = System.Drawing.Color.White;
            this.txtAddlDepo.Font = new System.Drawing.Font("Verdana", 8F);
            this.txtAddlDepo.ForeColor = System.Drawing.Color.Black;
            this.txtAddlDepo.Location = new System.Drawing.Point(230, 508);
            this.txtAddlDepo.MaxLength = 100;
            this.txtAddlDepo.Multiline = true;
            this.txtAddlDepo.Name = "txtAddlDepo";
            this.txtAddlDepo.Size = new System.Drawing.Size(118, 22);
            this.txtAddlDepo.TabIndex = 16;
            this.txtAddlDepo.TextChanged += new System.EventHandler(this.MajorTextBoxTextChanged);
            this.txtAddlDepo.Leave += new System.EventHandler(this.txtAT4Leave);
            this.txtAddlDepo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.WaterKeyPress);
            // 
            // txtTo4
            // 
            this.txtTo4.BackColor = System.Drawing.Color.White;
            this.txtTo4.Font = new System.Drawing.Font("Verdana", 8F);
            this.txtTo4.ForeColor = System.Drawing.Color.Black;
            this.txtTo4.Location = new System.Drawing.Point(230, 201);
            this.txtTo4.MaxLength = 100;
            this.txtTo4.Multiline = true;
            this.txtTo4.Name = "txtTo4";
            this.txtTo4.Size = new System.Drawing.Size(556, 22);
            this.txtTo4.TabIndex = 3;
            this.txtTo4.TextChanged += new System.EventHandler(this.MajorTextBoxTextChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(54, 555);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(153, 14);
            this.label17.TabIndex = 158;
            this.label17.Text = "Workman to be trained";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(54, 508);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(142, 14);
            this.label18.TabIndex = 159;
            this.label18.Text = "Deposit addl. amount";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // frmDorrotraAward
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(982, 672);
            this.ControlBox = false;
            this.Controls.Add(this.label18);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.txtAddlDepoW);
            this.Controls.Add(this.txtAddlDepo);
            this.Controls.Add(this.txtTo4);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtTo3);
            this.Controls.Add(this.txtTo2);
            this.Controls.Add(this.txtTo1);
            this.Controls.Add(this.txtTrained);
            this.Controls.Add(this.txtDtOfPay);
            this.Controls.Add(this.txtComplDt);
            this.Controls.Add(this.txtPerfW);
            this.Controls.Add(this.txtPerf);
            this.Controls.Add(this.txtEmdRef);
            this.Controls.Add(this.txtEmdW);
            this.Controls.Add(this.txtEmd);
            this.Controls.Add(this.txtAmtW);
            this.Controls.Add(this.txtAmt);
            this.Controls.Add(this.txtRef2);
            this.Controls.Add(this.txtRef1);
            this.Controls.Add(this.txtSub);
            this.Controls.Add(this.lblTName);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.lblNameOfWork);
            this.Controls.Add(this.lblHead);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "frmDorrotraAward";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Load += new System.EventHandler(this.frmDorrotraAwardLoad);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDorrotraAwardFormClosing);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStrip toolStrip1;
        /// <summary>
        /// The Enabled state of this button, mirrored by btnSave, is what FormClosing reads to
        /// decide whether to ask about saving.
        /// </summary>
        private System.Windows.Forms.ToolStripButton bSave;
        /// <summary>
        /// Print action: it fills a new document created from the template; btnPrint runs the same
        /// handler.
        /// </summary>
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        /// <summary>
        /// Runs the same handler as btnClose, so both go through the FormClosing prompt.
        /// </summary>
        private System.Windows.Forms.ToolStripButton bBack;
        private System.Windows.Forms.Label lblNameOfWork;
        private System.Windows.Forms.Label lblHead;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Master Form action: it opens the template file itself; button1 runs the same handler.
        /// </summary>
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label lblTName;
        private System.Windows.Forms.TextBox txtSub;
        private System.Windows.Forms.TextBox txtRef1;
        private System.Windows.Forms.TextBox txtRef2;
        private System.Windows.Forms.TextBox txtAmt;
        private System.Windows.Forms.TextBox txtEmdRef;
        /// <summary>
        /// Read-only and skipped in tab order; it is filled only from txtEmd by txtAT4Leave, or
        /// from AwardText4 on load.
        /// </summary>
        private System.Windows.Forms.TextBox txtEmdW;
        private System.Windows.Forms.TextBox txtEmd;
        /// <summary>
        /// Read-only partner of txtAmt; it is stored as AwardText2 and replaces #5# in the letter.
        /// </summary>
        private System.Windows.Forms.TextBox txtAmtW;
        private System.Windows.Forms.TextBox txtDtOfPay;
        private System.Windows.Forms.TextBox txtComplDt;
        /// <summary>
        /// Read-only partner of txtPerf; it is stored as AwardText3 and replaces #10#.
        /// </summary>
        private System.Windows.Forms.TextBox txtPerfW;
        private System.Windows.Forms.TextBox txtPerf;
        private System.Windows.Forms.TextBox txtTo3;
        private System.Windows.Forms.TextBox txtTo2;
        private System.Windows.Forms.TextBox txtTo1;
        private System.Windows.Forms.TextBox txtTrained;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label16;
        /// <summary>
        /// Read-only partner of txtAddlDepo; it is the last argument to updateAwardData, is read
        /// from AwardText19 and replaces #19#.
        /// </summary>
        private System.Windows.Forms.TextBox txtAddlDepoW;
        /// <summary>
        /// It has the same KeyPress filter and Leave conversion as the other three amount boxes.
        /// </summary>
        private System.Windows.Forms.TextBox txtAddlDepo;
        private System.Windows.Forms.TextBox txtTo4;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        #endregion
    }
}
