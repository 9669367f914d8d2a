/*
 * Holds one estimate's history details as a set of independent text fields, each a plain get/set
 * property over its own private field. No member reads or changes another, so callers can fill and
 * read the fields in any order. Nothing here loads or saves the values; whoever creates the
 * instance fills it and stores it.
 */
using System;

namespace Esta12
{
    /// <summary>
    /// Every field starts as null, and the setters accept any string, including null or empty,
    /// without trimming or checking it. Code that reads a property must therefore handle a value
    /// that was never set.
    /// </summary>
    public class cHistory
    {
        private String mMajor;
        public String Major
        {
            get
            {
                return mMajor;
            }
            set
            {
                mMajor = value;
            }
        }
        private String mMinor;
        public String Minor
        {
            get
            {
                return mMinor;
            }
            set
            {
                mMinor = value;
            }
        }
        private String mDetailHead;
        public String DetailHead
        {
            get
            {
                return mDetailHead;
            }
            set
            {
                mDetailHead = value;
            }
        }
        private String mPreparedBy;
        public String PreparedBy
        {
            get
            {
                return mPreparedBy;
            }
            set
            {
                mPreparedBy = value;
            }
        }
        private String mHistory;
        public String History
        {
            get
            {
                return mHistory;
            }
            set
            {
                mHistory = value;
            }
        }
        private String mDesign;
        public String Design
        {
            get
            {
                return mDesign;
            }
            set
            {
                mDesign = value;
            }
        }
        private String mSpecification;
        public String Specification
        {
            get
            {
                return mSpecification;
            }
            set
            {
                mSpecification = value;
            }
        }
        private String mWCEst;
        public String WCEst
        {
            get
            {
                return mWCEst;
            }
            set
            {
                mWCEst = value;
            }
        }
        private String mTandP;
        public String TandP
        {
            get
            {
                return mTandP;
            }
            set
            {
                mTandP = value;
            }
        }

        private String mLand;
        public String Land
        {
            get
            {
                return mLand;
            }
            set
            {
                mLand = value;
            }
        }
        /// <summary>
        /// Rate, like Time and Cost below, is stored as text rather than as a number. Any parsing
        /// or formatting of amounts happens in the caller, and a value that is not a valid number
        /// is kept exactly as given.
        /// </summary>
        private String mRate;
        public String Rate
        {
            get
            {
                return mRate;
            }
            set
            {
                mRate = value;
            }
        }
        private String mMethod;
        public String Method
        {
            get
            {
                return mMethod;
            }
            set
            {
                mMethod = value;
            }
        }
        private String mTime;
        public String Time
        {
            get
            {
                return mTime;
            }
            set
            {
                mTime = value;
            }
        }
        private String mCost;
        public String Cost
        {
            get
            {
                return mCost;
            }
            set
            {
                mCost = value;
            }
        }
    }
}
