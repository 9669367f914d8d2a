/*
 * Holds the office and department heading values that myDataAccessEst.updateBranch writes to the
 * Branch table. The values are plain get/set properties with no checks.
 */
namespace Esta12
{
    class clsBranch
    {
        #region Class variables
        private string mState;
        private string mBranch;
        private string mDivision;
        private string mSubDivision;
        private string mGovt;
        private string mDept;
        private string mDoc;
        private string mLabel1;
        private string mLabel2;
        private bool mShowHeader;

        /// <summary>
        /// updateBranch saves this flag into Branch's UserType column, not into a column named
        /// ShowHeader.
        /// </summary>
        public bool ShowHeader
        {
            get { return mShowHeader; }
            set { mShowHeader = value; }
        }
        public string State
        {
            get { return mState; }
            set { mState = value; }
        }
        public string Branch
        {
            get { return mBranch; }
            set { mBranch = value; }
        }
        public string Division
        {
            get { return mDivision; }
            set { mDivision = value; }
        }
        public string SubDivision
        {
            get { return mSubDivision; }
            set { mSubDivision = value; }
        }
        public string Govt
        {
            get { return mGovt; }
            set { mGovt = value; }
        }
        public string Dept
        {
            get { return mDept; }
            set { mDept = value; }
        }
        public string Doc
        {
            get { return mDoc; }
            set { mDoc = value; }
        }
        public string Label1
        {
            get { return mLabel1; }
            set { mLabel1 = value; }
        }
        public string Label2
        {
            get { return mLabel2; }
            set { mLabel2 = value; }
        }
        #endregion
    }

}
