/*
 * Acts as the hub screen for choosing, creating, deleting and opening estimate files, and for
 * launching every module that works on the open estimate. Each estimate is a separate SQL Server
 * Compact file in GlobalClass.EstPath, listed in listView1. Selecting one checks its DBID, opens
 * it as the current connection and runs a chain of schema upgrades keyed by a stamp stored in the
 * file. Every module handler first calls ReCheckLock and exits the application unless
 * GlobalClass.k2p, o1s and v3j are all true. Handlers then rewrite the shared GlobalClass
 * table-name fields, which steer the forms they open to the estimate, extra or substituted tables,
 * so each entry point resets them before showing its form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using System.Data.OleDb;
using Esta12.Properties;
using Esta12K1;
using System.Management;
using System.IO;
using System.Threading;
using System.Data.Common;

namespace Esta12
{
    public partial class frmControlPanel : Form
    {
        /// <summary>
        /// estName holds the text of the most recently selected list item; estName1 holds the last
        /// name actually processed, so repeated selection events for the same estimate do not
        /// reopen it.
        /// </summary>
        string estName = "", estName1 = "";
        /// <summary>
        /// Created on the UI thread and closed from doCopyAnal's worker thread through
        /// ShouldCloseNow, so both threads touch this field.
        /// </summary>
        PleaseWaitDlg pleaseWaitDlg = null;

        public frmControlPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the estimate panel pE in place of the justification panel pJ. showEstItems does
        /// the lock check and table setup.
        /// </summary>
        private void bEstBlue_Click(object sender, EventArgs e)
        {
            pJ.Visible = false;
            pE.Visible = true;
            showEstItems();
        }

        /// <summary>
        /// Shows the justification panel. On the first visit for an estimate, it also copies the
        /// analysis data before opening frmJust.
        /// </summary>
        private void bJustBlue_Click(object sender, EventArgs e)
        {
            try
            {
                pJ.Visible = true;
                pE.Visible = false;

                // ReCheckLock only refreshes k2p; o1s and v3j must already be true from elsewhere,
                // or the whole application closes.
                ReCheckLock();
                if (!GlobalClass.k2p || !GlobalClass.o1s || !GlobalClass.v3j)
                {
                    Application.Exit();
                    return;
                }

                Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                GlobalClass.subID = 1;
                GlobalClass.tableEstItems = "EstItems";
                GlobalClass.tableAnalysis = "EstAnalysis";
                GlobalClass.tableMaterials = "EstMaterials";
                GlobalClass.tableAnalHier = "EstAnalHier";
                GlobalClass.tableAnalItems = "EstAnalItems";
                GlobalClass.tableMatItems = "EstMatItems";
                // AAESHA is set to "J" both in the estimate, through cTenderers, and in memory
                // before the copy starts. Later clicks on this estimate skip the copy and go
                // straight to frmJust.
                if (!GlobalClass.AAESHA.Equals("J"))
                {
                    cTenderers tds = new cTenderers();
                    tds.UpdateAAESHA("J");
                    GlobalClass.AAESHA = "J";

                    // The copy runs on a background thread while the modal PleaseWaitDlg keeps the
                    // UI blocked. ShowDialog returns only after doCopyAnal sets ShouldCloseNow, so
                    // frmJust never opens before the copy ends.
                    pleaseWaitDlg = new PleaseWaitDlg();
                    pleaseWaitDlg.msg = "Copying analysis, please wait";
                    Thread thread = new Thread(doCopyAnal);
                    thread.IsBackground = true;
                    thread.Start();
                    pleaseWaitDlg.ShowDialog();
                }

                

                frmJust frm1 = new frmJust();
                Cursor.Current = Cursors.Default;
                frm1.MdiParent = ActiveForm;
                frm1.Show();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "bJustBlue_Click");
            }
        }

        /// <summary>
        /// Worker body for the first justification visit. It copies the analysis, then distributes
        /// lead into it, then reassembles with UpdateAnal(false). Each step works on what the
        /// previous one wrote, so the order matters.
        /// </summary>
        private void doCopyAnal()
        {
            cCopyAnalysis ca = new cCopyAnalysis();
            ca.doCopyAnalysis();

            cEstMat em = new cEstMat();
            em.DistrbLeadInAnal();

            cPostAnalEst assemble = new cPostAnalEst();
            assemble.UpdateAnal(false);

            // This is the signal that ends the modal wait in bJustBlue_Click.
            pleaseWaitDlg.ShouldCloseNow = true;
        }

        /// <summary>
        /// Opens the tenderers module. A TS number is required first; without one, the user is sent
        /// to the format form instead.
        /// </summary>
        private void bTendBlue_Click(object sender, EventArgs e)
        {
            try
            {
                pJ.Visible = false;
                pE.Visible = false;

                ReCheckLock();
                if (!GlobalClass.k2p || !GlobalClass.o1s || !GlobalClass.v3j)
                {
                    Application.Exit();
                    return;
                }

                if (GlobalClass.TS.Equals(""))
                {
                    askTSNo();
                }
                else
                {
                    // GlobalClass.itemRate selects the item-rate form; otherwise the P variant is
                    // opened.
                    if (GlobalClass.itemRate)
                    {
                        frmTenderers frm = new frmTenderers();
                        frm.MdiParent = ActiveForm;
                        frm.Show();
                    }
                    else
                    {
                        frmTenderersP frm = new frmTenderersP();
                        frm.MdiParent = ActiveForm;
                        frm.Show();
                    }
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "bTendBlue_Click");
            }
        }

        
        /// <summary>
        /// Opens the agreement module. It needs a TS number, and it picks the agency-selection or
        /// agreed-rates form depending on whether a tender has been chosen.
        /// </summary>
        private void bAgreeBlue_Click(object sender, EventArgs e)
        {
            try
            {
                pJ.Visible = false;
                pE.Visible = false;

                ReCheckLock();
                if (!GlobalClass.k2p || !GlobalClass.o1s || !GlobalClass.v3j)
                {
                    Application.Exit();
                    return;
                }

                if (GlobalClass.TS.Equals(""))
                {
                    askTSNo();
                    return;
                }
                GlobalClass.tableEstItems = "EstItems";
                
                // A TenderNo of zero means no agency is chosen yet, so the selection form opens
                // instead of the agreed rates. Both branches still split on itemRate.
                if (GlobalClass.TenderNo == 0)
                {
                    Form frm = new Form();
                    if (GlobalClass.itemRate)
                    {
                        frm = new frmSelectAgency();
                    }
                    else
                    {
                        frm = new frmSelectAgencyP();
                    }
                    
                    frm.MdiParent = ActiveForm;
                    frm.Show();
                }
                else if (GlobalClass.itemRate)
                {
                    frmAgreedRates frm = new frmAgreedRates();
                    frm.MdiParent = ActiveForm;
                    frm.Show();
                }
                else
                {
                    frmAgreedRatesP frm = new frmAgreedRatesP();
                    frm.MdiParent = ActiveForm;
                    frm.Show();
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "bAgreeBlue_Click");
            }
        }

        /// <summary>
        /// Bills, extra items and substituted items all need an agreement number. Without it,
        /// askAgreeNo offers to open the format form.
        /// </summary>
        private void bBillsBlue_Click(object sender, EventArgs e)
        {
            try
            {
                pJ.Visible = false;
                pE.Visible = false;

                ReCheckLock();
                if (!GlobalClass.k2p || !GlobalClass.o1s || !GlobalClass.v3j)
                {
                    Application.Exit();
                    return;
                }

                if (GlobalClass.AGREE.Equals(""))
                {
                    askAgreeNo();
                }
                else
                {
                    frmBill frm = new frmBill();
                    frm.MdiParent = ActiveForm;
                    frm.Show();
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "bBillsBlue_Click");
            }
        }

        /// <summary>
        /// Opens extra items against the Ext* analysis and material tables rather than the Est*
        /// ones.
        /// </summary>
        private void bExtraBlue_Click(object sender, EventArgs e)
        {
            try
            {
                pJ.Visible = false;
                pE.Visible = false;

                ReCheckLock();
                if (!GlobalClass.k2p || !GlobalClass.o1s || !GlobalClass.v3j)
                {
                    Application.Exit();
                    return;
                }

                if (GlobalClass.AGREE.Equals(""))
                {
                    askAgreeNo();
                }
                else
                {
                    // These globals stay pointed at the Extra tables after frmExtra opens. Every
                    // other entry point resets them, so any new handler must set its own table
                    // names before showing a form.
                    GlobalClass.tableEstItems = "ExtraItems";
                    GlobalClass.tableExtraSubs = "Extra";
                    GlobalClass.tableAnalysis = "ExtAnalysis";
                    GlobalClass.tableMaterials = "ExtMaterials";
                    GlobalClass.tableAnalHier = "ExtAnalHier";
                    GlobalClass.tableAnalItems = "ExtAnalItems";
                    GlobalClass.tableMatItems = "ExtMatItems";
                    frmExtra frm = new frmExtra();
                    frm.MdiParent = ActiveForm;
                    frm.Show();
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "bExtraBlue_Click");
            }

        }

        /// <summary>
        /// Opens the substituted-items form. Only the items table and the extra/subs table name are
        /// switched here.
        /// </summary>
        private void bSubsBlue_Click(object sender, EventArgs e)
        {
            try
            {
                pJ.Visible = false;
                pE.Visible = false;

                ReCheckLock();
                if (!GlobalClass.k2p || !GlobalClass.o1s || !GlobalClass.v3j)
                {
                    Application.Exit();
                    return;
                }

                if (GlobalClass.AGREE.Equals(""))
                {
                    askAgreeNo();
                }
                else
                {
                    GlobalClass.tableEstItems = "SubsItems";
                    GlobalClass.tableExtraSubs = "Subs";
                    frmSubs frm = new frmSubs();
                    frm.MdiParent = ActiveForm;
                    frm.Show();
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "bSubsBlue_Click");
            }
        }

        /// <summary>
        /// Sets the default table routing, fills the list from the estimate folder and reselects
        /// the estimate recorded by updateLastEst. Module buttons are then enabled only if an
        /// estimate connection ended up open.
        /// </summary>
        private void frmControlPanel_Load(object sender, EventArgs e)
        {
            try
            {
                // A sub-estimate, or the AAESNO value tested here, routes estimate items to
                // EstItems1 instead of EstItems; showEstItems applies the same rule.
                if (GlobalClass.subest || GlobalClass.AAESNO.Equals("KERALA"))
                {
                    GlobalClass.tableEstItems = "EstItems1";
                }
                else
                {
                    GlobalClass.tableEstItems = "EstItems";
                }

                GlobalClass.tableAnalysis = "EstAnalysis";
                GlobalClass.tableMaterials = "EstMaterials";
                GlobalClass.tableAnalHier = "EstAnalHier";
                GlobalClass.tableAnalItems = "EstAnalItems";
                GlobalClass.tableMatItems = "EstMatItems";

                // Users of type "U" cannot delete estimates; enableBlues keeps Delete off for
                // them too.
                if (GlobalClass.userType == "U")
                {
                    bDelete.Enabled = false;
                }

                // Selecting the last used estimate below raises SelectedIndexChanged, which may
                // open it and change cnEstCurrent. The open-state check after it therefore
                // reflects that selection.
                listView1.Enabled = false;
                loadLvw();
                cdFormat cf = new cdFormat();
                string lstEst = cf.readLastEst();
                setLastUsedEst(lstEst);

                listView1.Enabled = true;
                if (GlobalClass.cnEstCurrent.State == System.Data.ConnectionState.Open)
                {
                    enableBlues(true);
                }
                else
                {
                    enableBlues(false);
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "frmControlPanel_Load");
            }
        }

        /// <summary>
        /// Switches the toolbar between naming mode and normal mode: true shows the name box with
        /// Save and Cancel and hides New and Delete, false does the reverse.
        /// </summary>
        private void EnableEdit(bool enable)
        {
            try
            {
                txtName.Visible = enable;
                lblNewName.Visible = enable;
                bSave.Visible = enable;
                bCancel.Visible = enable;

                bNew.Visible = !enable;
                bDelete.Visible = !enable;
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "EnableEdit");
            }

        }

        private void bNew_Click(object sender, EventArgs e)
        {
            try
            {
                EnableEdit(true);
                txtName.Text = "";
                txtName.Focus();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "bNew_Click");
            }
        }

        private void bCancel_Click(object sender, EventArgs e)
        {
            EnableEdit(false);
        }

        /// <summary>
        /// Creates a new estimate by copying the template file from DBPath into the estimate folder
        /// under the typed name. It then opens it and shows the format form.
        /// </summary>
        private void bSave_Click(object sender, EventArgs e)
        {
            try
            {
                string path = "";

                // The typed text is used directly as the file name. An empty name gives the folder
                // path itself, so File.Copy throws and the catch shows the error.
                path = GlobalClass.EstPath + "\\" + txtName.Text;

                // An existing file of the same name is never overwritten; the user gets an error
                // instead.
                if (!System.IO.File.Exists(path))
                {
                    System.IO.File.Copy(GlobalClass.DBPath + "\\Estimate", path);
                    // Selecting the new item raises SelectedIndexChanged, which opens the freshly
                    // copied file as the current estimate. That happens before updateEstName
                    // writes the name into it.
                    listView1.Items.Add(txtName.Text, 0);
                    ListViewItem itemNew = listView1.FindItemWithText(txtName.Text, false, 0, false);
                    itemNew.Selected = true;
                    enableBlues(true);

                    // With blnShowEstItems set, frmEstFormat is opened on the new estimate with
                    // the Est* tables routed in.
                    cdFormat cdf = new cdFormat();
                    cdf.updateEstName(txtName.Text);
                    GlobalClass.tableEstItems = "EstItems";
                    GlobalClass.tableAnalysis = "EstAnalysis";
                    GlobalClass.tableMaterials = "EstMaterials";
                    GlobalClass.tableAnalHier = "EstAnalHier";
                    GlobalClass.tableAnalItems = "EstAnalItems";
                    GlobalClass.tableMatItems = "EstMatItems";
                    frmEstFormat frm1 = new frmEstFormat();
                    frm1.MdiParent = ActiveForm;
                    frm1.blnShowEstItems = true;
                    frm1.Show();
                }

                else
                {
                    MessageBox.Show(this, "Estimate found with the same name, please use another name", "Estimate Found",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                EnableEdit(false);
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "bSave_Click");
            }
        }

        /// <summary>
        /// Rebuilds listView1 from the files in EstPath, one item per file in GetFiles order, all
        /// using image 0. Buttons are enabled only if at least one file exists.
        /// </summary>
        private void loadLvw()
        {
            try
            {
                // An empty EstPath leaves the list and the buttons untouched.
                if (!GlobalClass.EstPath.Equals(string.Empty))
                {
                    System.IO.DirectoryInfo dir = new System.IO.DirectoryInfo(GlobalClass.EstPath);
                    System.IO.FileInfo[] directories = dir.GetFiles();

                    //Clear Listview
                    listView1.Items.Clear();

                    int j = 0;

                    foreach (System.IO.FileInfo thisDirectory in directories)
                    {
                        j++;
                        listView1.Items.Add(thisDirectory.Name, 0);
                    }
                    // j counts the files added. For example, an empty folder gives j = 0 and every
                    // module button is disabled.
                    if (j == 0)
                    {
                        enableBlues(false);
                    }
                    else
                    {
                        enableBlues(true);
                    }
                }

            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "loadLvw");
            }
        }

        /// <summary>
        /// Selects the list item whose name equals selectedEst. It relies on listView1 holding the
        /// files in the same GetFiles order as loadLvw added them, so file position j maps to item
        /// j - 1.
        /// </summary>
        private void setLastUsedEst(string selectedEst)
        {
            try
            {
                System.IO.DirectoryInfo dir = new System.IO.DirectoryInfo(GlobalClass.EstPath);
                System.IO.FileInfo[] directories = dir.GetFiles();
                int j = 0;
                foreach (System.IO.FileInfo thisDirectory in directories)
                {
                    j++;
                    // An empty or unknown name matches no file, so nothing is selected and no
                    // estimate is opened.
                    if (selectedEst.Equals(thisDirectory.Name))
                    {
                        listView1.Items[j - 1].Selected = true;
                    }
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "loadLvw");
            }
        }



        private void bBack_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Deletes the currently open estimate named by GlobalClass.estName, after confirmation.
        /// This may differ from the highlighted item only if the last selection failed the DBID
        /// check.
        /// </summary>
        private void bDelete_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult result = MessageBox.Show(this, "Are you sure to delete " + GlobalClass.estName, "Confirmation",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                if (result == DialogResult.Yes)
                {
                    // The current estimate connection is closed first so the file is no longer
                    // held open when File.Delete runs.
                    cdOpenConn ccn = new cdOpenConn();
                    ccn.closCurrentEstConnection();

                    System.IO.File.Delete(GlobalClass.EstPath + "\\" + GlobalClass.estName);

                    // After reloading, selecting the first remaining item opens it through
                    // SelectedIndexChanged. An empty folder leaves the buttons disabled by
                    // loadLvw.
                    loadLvw();
                    if (listView1.Items.Count > 0)
                    {
                        listView1.Items[0].Selected = true;
                    }
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "bDelete_Click");
            }
        }

        private void askLockEst()
        {
            try
            {
                DialogResult result = MessageBox.Show(this, "Estimate should be locked to enter tenderer, lock it now",
                    "Lock", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (result == DialogResult.Yes)
                {
                    cdFormat cdf = new cdFormat();
                    cdf.lockEstimate(1);
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "askTSNo");
            }
        }

        /// <summary>
        /// Offers to open the format form with the TS field focused so the user can enter the
        /// number the tenderer and agreement modules require.
        /// </summary>
        private void askTSNo()
        {
            try
            {
                DialogResult result = MessageBox.Show(this, "TS No. required to start this module, enter it now",
                    "TS No.", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (result == DialogResult.Yes)
                {
                    GlobalClass.tableEstItems = "EstItems";
                    GlobalClass.tableAnalysis = "EstAnalysis";
                    GlobalClass.tableMaterials = "EstMaterials";
                    GlobalClass.tableAnalHier = "EstAnalHier";
                    GlobalClass.tableAnalItems = "EstAnalItems";
                    GlobalClass.tableMatItems = "EstMatItems";
                    frmEstFormat frm = new frmEstFormat();
                    frm.MdiParent = ActiveForm;
                    frm.Show();
                    // Controls["txtTS"] only finds a control placed directly on the form. If it
                    // returns null, the Focus call throws and the catch reports it.
                    frm.Controls["txtTS"].Focus();
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "askTSNo");
            }
        }

        /// <summary>
        /// Same flow as askTSNo, but it focuses the agreement-number field that the bills, extra
        /// and substituted modules require.
        /// </summary>
        private void askAgreeNo()
        {
            try
            {
                DialogResult result = MessageBox.Show(this, "Agreement No. required to start this module, enter it now",
                    "Agreement No.", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (result == DialogResult.Yes)
                {
                    GlobalClass.tableEstItems = "EstItems";
                    GlobalClass.tableAnalysis = "EstAnalysis";
                    GlobalClass.tableMaterials = "EstMaterials";
                    GlobalClass.tableAnalHier = "EstAnalHier";
                    GlobalClass.tableAnalItems = "EstAnalItems";
                    GlobalClass.tableMatItems = "EstMatItems";
                    frmEstFormat frm = new frmEstFormat();
                    frm.MdiParent = ActiveForm;
                    frm.Show();
                    frm.Controls["txtAgree"].Focus();
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "askAgreeNo");
            }
        }

        /// <summary>
        /// Opens the estimate items form after resetting the estimate table routing. The lock check
        /// runs between creating the form and showing it, so a failed check exits before it
        /// appears.
        /// </summary>
        private void showEstItems()
        {
            try
            {
                if (GlobalClass.subest || GlobalClass.AAESNO.Equals("KERALA"))
                {
                    GlobalClass.tableEstItems = "EstItems1";
                }
                else
                {
                    GlobalClass.tableEstItems = "EstItems";
                }
                GlobalClass.tableAnalysis = "EstAnalysis";
                GlobalClass.tableMaterials = "EstMaterials";
                GlobalClass.tableAnalHier = "EstAnalHier";
                GlobalClass.tableAnalItems = "EstAnalItems";
                GlobalClass.tableMatItems = "EstMatItems";
                frmEstItems frm = new frmEstItems();
                    
                    ReCheckLock();
                    if (!GlobalClass.k2p || !GlobalClass.o1s || !GlobalClass.v3j)
                    {
                        Application.Exit();
                        return;
                    }

                    frm.MdiParent = ActiveForm;
                    frm.Show();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "showEstItems");
            }
        }

        /// <summary>
        /// Reacts to a change of selection by opening the chosen estimate, but only if it is a
        /// different name and its DBID is acceptable.
        /// </summary>
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // MultiSelect is off, so at most one item is visited. When the selection is cleared,
            // estName keeps its old value, equals estName1, and nothing reopens.
            foreach (ListViewItem itemRow in this.listView1.SelectedItems)
            {
                estName = itemRow.Text.ToString();
            }

            // estName1 is updated before the DBID check. Selecting a rejected estimate again does
            // nothing until a different one has been chosen in between.
            if (!estName.Equals("") && !estName.Equals(estName1))
            {
                estName1 = estName;
                if (matchDBIDofEst(estName))
                {
                    openSelectedEst(estName);
                    if (GlobalClass.cnEstCurrent.State == System.Data.ConnectionState.Open)
                    {
                        enableBlues(true);
                    }
                    else
                    {
                        enableBlues(false);
                    }
                }
            }
        }

        

        /// <summary>
        /// Reads the DBID stored inside the chosen estimate file, using a connection string built
        /// like the one openSelectedEst uses. It accepts the file only if the DBID matches the
        /// running GlobalClass.DBID.
        /// </summary>
        private bool matchDBIDofEst(string estName)
        {
            bool blnOK = false;
            string EstConn = "Data Source=" + GlobalClass.EstPath + "\\" + estName + ";" +
                  "Persist Security Info=False; Password =" + GlobalClass.dbPassword;
            cdFormat cf = new cdFormat();
            string sDBid = cf.getDBIDInEst(EstConn);
            // An estimate with no stored DBID is accepted too. Any other mismatch shows the stored
            // DBID to the user and returns false.
            if (sDBid.Equals(GlobalClass.DBID) || sDBid.Equals(String.Empty))
            {
                blnOK = true;
            }
            else
            {
                MessageBox.Show(this, "This Estimate was create based on DSR " + sDBid + "\r\n" +
                    " please close it and copy it to the appropriate folder and re-open", "Wrong DSR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return blnOK;
        }

        /// <summary>
        /// Closes any open estimate, opens the chosen file as GlobalClass.cnEstCurrent, and
        /// upgrades its schema stamp by stamp. It then records it as the last used estimate and
        /// loads its parameters.
        /// </summary>
        private void openSelectedEst(string estName)
        {
            try
            {
                listView1.Visible = false;
                Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                // The two DBID values tested here change only the caption prefix; the estimate name is
                // appended at the end of a successful open.
                if (GlobalClass.DBID == "P2007" || GlobalClass.DBID == "P2012")
                {
                    lblStmtNo.Text = "Current Preliminary Estimate ID = ";
                }
                else
                {
                    lblStmtNo.Text = "Current Estimate ID = ";
                }

                cdOpenConn cdconn = new cdOpenConn();

                // Only one estimate connection is kept: the previous one is closed before the new
                // string is built.
                if (GlobalClass.cnEstCurrent.State == System.Data.ConnectionState.Open)
                {
                    cdconn.closCurrentEstConnection();
                }

                string _dbConnection = "Data Source=" + GlobalClass.EstPath + "\\" + estName + ";" +
                    "Persist Security Info=False; Password =" + GlobalClass.dbPassword;



                // Both globals are set before openCurrentEstConnection, which takes no arguments. They
                // are updated even if the file turns out to be missing.
                GlobalClass.cnsEstCurrent = _dbConnection;
                GlobalClass.estName = estName;
                // A missing file skips opening and every upgrade, so the caption is not completed and
                // the previous connection stays closed.
                if (System.IO.File.Exists(GlobalClass.EstPath + "\\" + estName))
                {
                    cdconn.openCurrentEstConnection();

                    //check for column
                    cdFormat cdf = new cdFormat();
                    // An empty stamp marks a file that has never been upgraded. It gets all the column
                    // checks and conversions below, then receives the first stamp.
                    string estimateDatedNo = cdf.getEstimteNo();

                    if (estimateDatedNo.Equals(String.Empty))
                    {
                        cCopyMktRate ccmr = new cCopyMktRate();
                        ccmr.leadUnitColCheck();
                        ccmr.chkMatDescTypeInAnal();

                        cdf.itemNoColCheck();
                        cdf.materialColCheck();
                        cdf.goriColMod();
                        cdf.matIDColModAnal();
                        cdf.gori4to5Est();
                        cdf.quaryColCheck(GlobalClass.cnEstCurrent);
                        cdf.contOnCheck(GlobalClass.cnEstCurrent);
                        cdf.justColCheck();
                        cdf.weightColCheck();
                        cdf.slnoABCCheck(GlobalClass.cnEstCurrent);
                        cdf.slnoABCCheckBill(GlobalClass.cnEstCurrent);
                        cdf.stamp4Check(GlobalClass.cnEstCurrent);
                        cdf.commDateCheck(GlobalClass.cnEstCurrent);

                        // Sort IDs are converted only when DBID differs from the value tested here and
                        // dotInSortIDEst reports dots in them.
                        if (!GlobalClass.DBID.Equals("C2013") && cdf.dotInSortIDEst())
                        {
                            cdf.dotSortIDEst();
                        }

                        cdf.saveEstimteNo("15102013");
                        estimateDatedNo = cdf.getEstimteNo();
                    }

                    // Each block runs only for the stamp it tests, then saves and rereads the next
                    // one. A file therefore walks forward through every later block in one open; for
                    // example, a file at the fourth stamp runs the material, BOM, rate-type and
                    // bill-item steps in that order.
                    if (estimateDatedNo.Equals("15102013"))
                    {
                        cdf.billDiscCheck(GlobalClass.cnEstCurrent);                    

                        cdf.saveEstimteNo("07112013");
                        estimateDatedNo = cdf.getEstimteNo();
                    }

                    if (estimateDatedNo.Equals("07112013"))
                    {
                        cdf.matBPVATEst();

                        cdf.saveEstimteNo("25112013");
                        estimateDatedNo = cdf.getEstimteNo();
                    }

                    if (estimateDatedNo.Equals("25112013"))
                    {
                        // The report-sign setup is applied to GlobalClass.cnEstimate as well as the
                        // current estimate.
                        cRepSigns c = new cRepSigns();
                        c.doCreate4Reps(GlobalClass.cnEstimate);
                        c.doCreate4Reps(GlobalClass.cnEstCurrent);

                        cdf.saveEstimteNo("03122013");
                        estimateDatedNo = cdf.getEstimteNo();
                    }

                    if (estimateDatedNo.Equals("03122013"))
                    {
                        cdf.matCatEst();
                        cdf.materialColCheck1();

                        cdf.saveEstimteNo("06012014");
                        estimateDatedNo = cdf.getEstimteNo();
                    }
                    if (estimateDatedNo.Equals("06012014"))
                    {
                        cdf.BOMColCheck(GlobalClass.cnEstCurrent);
                        cdf.OHMorthColCheck(GlobalClass.cnEstCurrent);

                        cdf.saveEstimteNo("14012014");
                        estimateDatedNo = cdf.getEstimteNo();
                    }
                    if (estimateDatedNo.Equals("14012014"))
                    {
                        cdf.rTypecColAddAnal();

                        cdf.saveEstimteNo("07062014");
                        estimateDatedNo = cdf.getEstimteNo();
                    }
                    if (estimateDatedNo.Equals("07062014"))
                    {
                        cdf.updateItemInBill();
                        cdf.saveEstimteNo("26072014");
                        estimateDatedNo = cdf.getEstimteNo();
                    }
                    // Recording the name here is what lets frmControlPanel_Load reselect this estimate
                    // through readLastEst on the next start.
                    cdf.updateLastEst(estName);
                    cTenderers tdStart = new cTenderers();
                    tdStart.getEstParams();
                
                    lblStmtNo.Text += estName;


                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "openSelectedEst");
            }
            // Runs whether or not the file existed or opened, so the list is never left hidden.
            listView1.Visible = true;
            Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Turns the estimate-level buttons and panels on or off together. The five
        /// tender-to-substitution buttons are always switched off here and are turned on only by
        /// enable().
        /// </summary>
        private void enableBlues(bool enab)
        {
            bEstBlue.Enabled = enab;

            bJustBlue.Enabled = enab;



            bDelete.Enabled = enab && GlobalClass.userType != "U";
            pE.Enabled = enab;
            pJ.Enabled = enab;
            // if enab = true, it will be overridden in enable(), otherwise keep it false

            bTendBlue.Enabled = false;
            bAgreeBlue.Enabled = false;
            bBillsBlue.Enabled = false;
            bExtraBlue.Enabled = false;
            bSubsBlue.Enabled = false;
        }

        /// <summary>
        /// Enables or disables the tenderer, agreement, bills, extra and substituted buttons
        /// together, according to cdFormat.lockedEstimate for the current estimate. The tenderer
        /// tooltip is set to match.
        /// </summary>
        private void enable()
        {
            cdFormat cdFmt = new cdFormat();
            if (cdFmt.lockedEstimate())
            {
                bTendBlue.Enabled = true;
                bAgreeBlue.Enabled = true;
                bBillsBlue.Enabled = true;
                bExtraBlue.Enabled = true;
                bSubsBlue.Enabled = true;
                bTendBlue.ToolTipText = "Tenderers";
            }
            else
            {
                bTendBlue.Enabled = false;
                bAgreeBlue.Enabled = false;
                bBillsBlue.Enabled = false;
                bExtraBlue.Enabled = false;
                bSubsBlue.Enabled = false;
                bTendBlue.ToolTipText = "Lock estimate to add tenderers";
            }
        }

        /// <summary>
        /// Calls lockedEstimate on every repaint while bEstBlue is enabled, so a lock set in
        /// another form shows on the next repaint. It also restores the five buttons that
        /// enableBlues switched off.
        /// </summary>
        private void frmControlPanel_Paint(object sender, PaintEventArgs e)
        {
            if (bEstBlue.Enabled)
            {
                enable();
            }
        }

        /// <summary>
        /// Sets GlobalClass.k2p from cStart.CheckLock: true only for a return of 0.
        /// </summary>
        private void ReCheckLock()
        {
            byte chkLock = 1;
            // k2p is cleared before the call, so an exception from CheckLock leaves it false for
            // the caller's catch block.
            GlobalClass.k2p = false;
            cStart cdst = new cStart();
            chkLock = cdst.CheckLock();
            if (chkLock == 0)
            {
                GlobalClass.k2p = true;
            }
        }

        /// <summary>
        /// Builds a file URL to Video\Estimate.mp4 beside the executable, and Process.Start hands
        /// it to the shell's default handler.
        /// </summary>
        private void bVideo_Click(object sender, EventArgs e)
        {
            string exePath = Path.GetDirectoryName(Application.ExecutablePath);
            string videoPath = exePath + "\\Video\\Estimate.mp4";
            System.Diagnostics.Process.Start("file://" +videoPath);
        }

        private void tStamp_Click(object sender, EventArgs e)
        {
            frmEstBranch frm = new frmEstBranch();
            frm.MdiParent = ActiveForm;
            frm.Show();
        }

        private void tFormat_Click(object sender, EventArgs e)
        {
            frmEstFormat frm = new frmEstFormat();
            frm.MdiParent = ActiveForm;
            frm.Show();
        }

        private void tHist_Click(object sender, EventArgs e)
        {
            frmHist frm = new frmHist();
            frm.MdiParent = ActiveForm;
            frm.Show();
        }

        private void tMeasEdit_Click(object sender, EventArgs e)
        {
            frmEstMeas frm = new frmEstMeas();
            frm.ItemIN = 1;
            frm.MdiParent = ActiveForm;
            frm.Show();
        }

        /// <summary>
        /// Exports the estimate with xlEst(false); bJustStmtXl_Click calls the same method with
        /// true for the justification statement.
        /// </summary>
        private void tInExl_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            clsToExcel clxls = new clsToExcel();
            clxls.xlEst(false);
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Passes the report number through GlobalClass.ReportNo rather than to the form. The
        /// handlers below use 1, 2, 3, 4, 5, 6, 8, 10, 11, 12, 22 and 1001. ShowDialog blocks, so
        /// the cursor is reset only after the viewer closes.
        /// </summary>
        private void showRep(int reportNo)
        {
            Cursor.Current = Cursors.WaitCursor;
            GlobalClass.ReportNo = reportNo;


            frmShowReport frmSR = new frmShowReport();
            frmSR.ItemIN = 1;
            frmSR.ShowDialog();
            Cursor.Current = Cursors.Default;
        }

        private void tDetEst_Click(object sender, EventArgs e)
        {
            showRep(1);
        }

        private void tWSPerc_Click(object sender, EventArgs e)
        {
            showRep(2);
        }

        private void tWSItemRate_Click(object sender, EventArgs e)
        {
            showRep(3);
        }

        private void tMeasPrint_Click(object sender, EventArgs e)
        {
            showRep(1001);
        }

        private void tQtyOfCem_Click(object sender, EventArgs e)
        {
            showRep(22);
        }

        private void tQuot_Click(object sender, EventArgs e)
        {
            frmEstQuot frm = new frmEstQuot();
            frm.MdiParent = ActiveForm;
            frm.Show();
        }

        private void tGenAbs1_Click(object sender, EventArgs e)
        {
            showRep(4);
        }

        private void tGenAbs2_Click(object sender, EventArgs e)
        {
            showRep(5);
        }

        private void tGenAbs3_Click(object sender, EventArgs e)
        {
            showRep(6);
        }

        private void tTSMemo_Click(object sender, EventArgs e)
        {
            frmTSMemo frm = new frmTSMemo();
            frm.MdiParent = ActiveForm;
            frm.Show();
        }

        /// <summary>
        /// Exports the BOQ by first copying the _percBOQ.xls template beside the executable.
        /// Without the template it shows an error and exports nothing.
        /// </summary>
        private void tBOQInXls_Click(object sender, EventArgs e)
        {
            string exePath = Path.GetDirectoryName(Application.ExecutablePath);
            string srcFile = exePath + "\\_percBOQ.xls";
            if (File.Exists(srcFile))
            {
                // Overwrites percBOQ.xls from the template each time, so every export starts from
                // an unmodified copy before xlBOQPercRate fills it.
                File.Copy(srcFile, exePath + "\\percBOQ.xls", true);

                clsExcelLANVIDOR clx = new clsExcelLANVIDOR();
                clx.xlBOQPercRate();
            }
            else
            {
                MessageBox.Show(this, "Format File _percBOQ.xls is missing", "_percBOQ.xls",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void bAnalConst_Click(object sender, EventArgs e)
        {
            frmAnalConstEst frm = new frmAnalConstEst();
            frm.MdiParent = ActiveForm;
            frm.Show();
        }

        private void bJustSel_Click(object sender, EventArgs e)
        {
            frmItems4Just frm = new frmItems4Just();
            frm.MdiParent = ActiveForm;
            frm.Show();
        }

        private void bAnal_Click(object sender, EventArgs e)
        {
            frmViewAnalysis frm = new frmViewAnalysis();
            frm.MdiParent = ActiveForm;
            frm.Show();
        }

        private void bML_Click(object sender, EventArgs e)
        {
            frmML frm = new frmML();
            frm.MdiParent = ActiveForm;
            frm.Show();
        }

        private void bSRMR_Click(object sender, EventArgs e)
        {
            showRep(10);
        }

        private void bMR_Click(object sender, EventArgs e)
        {
            showRep(11);
        }

        private void bJustStmt_Click(object sender, EventArgs e)
        {
            showRep(12);
        }

        /// <summary>
        /// Same export path as tInExl_Click, with xlEst(true) selecting the justification
        /// statement.
        /// </summary>
        private void bJustStmtXl_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            clsToExcel clxls = new clsToExcel();
            clxls.xlEst(true);
            Cursor.Current = Cursors.Default;
        }

        private void bestMktRate_Click(object sender, EventArgs e)
        {
            showRep(8);
        }
    }
}
