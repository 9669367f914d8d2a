/*
 * Reads and writes the History table through the shared connection GlobalClass.cnEstCurrent, which
 * must already be open. getHistory hands back a live reader over every History row. The two save
 * methods send parameterised UPDATE statements: one sets all the history columns, the other only
 * the three heading columns. Failures appear as a message box captioned with the method's name
 * instead of as exceptions.
 */
using System;
using System.Data.SqlServerCe;
using System.Windows.Forms;
namespace Esta12
{
    class cdHistory
    {
        /// <summary>
        /// Returns the reader still open, so the caller must read and close it; after the message
        /// box it returns null if the query fails.
        /// </summary>
        public SqlCeDataReader getHistory(long EstID)
        {
            // Starts as null so that a failed ExecuteReader leaves null as the result.
            SqlCeDataReader objR = null;
            try
            {
                SqlCeCommand cmd = new SqlCeCommand("Select * From History", GlobalClass.cnEstCurrent);
                objR = cmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "getHistory");
            }
            return objR;
        }
        /// <summary>
        /// Writes all fourteen history columns from hist in one statement, with values bound as
        /// parameters.
        /// </summary>
        public void saveHistory(long EstID, cHistory hist)
        {
            try
            {
                string sql;
                sql = "";
                sql += "Update History   Set ";
                sql += "Major = @Major,  ";
                sql += "Minor = @Minor,  ";
                sql += "DetailHead = @DetailHead,  ";
                sql += "PreparedBy = @PreparedBy,  ";
                sql += "History = @History,  ";
                sql += "Design = @Design,  ";
                sql += "Specification = @Specification,  ";
                sql += "WCEst = @WCEst,  ";
                sql += "TandP = @TandP,  ";
                sql += "Land = @Land,  ";
                sql += "Rate = @Rate,  ";
                sql += "Method = @Method,";
                // Brackets quote Time as an identifier so it is parsed as the column name.
                sql += "[Time] = @Time,  ";
                // Cost is the last SET item, so it takes no trailing comma.
                sql += "Cost = @Cost";
                SqlCeCommand cmd = new SqlCeCommand(sql, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("Major", hist.Major);
                cmd.Parameters.AddWithValue("Minor", hist.Minor);
                cmd.Parameters.AddWithValue("DetailHead", hist.DetailHead);
                cmd.Parameters.AddWithValue("PreparedBy", hist.PreparedBy);
                cmd.Parameters.AddWithValue("History", hist.History);
                cmd.Parameters.AddWithValue("Design", hist.Design);
                cmd.Parameters.AddWithValue("Specification", hist.Specification);
                cmd.Parameters.AddWithValue("WCEst", hist.WCEst);
                cmd.Parameters.AddWithValue("TandP", hist.TandP);
                cmd.Parameters.AddWithValue("Land", hist.Land);
                cmd.Parameters.AddWithValue("Rate", hist.Rate);
                cmd.Parameters.AddWithValue("Method", hist.Method);
                cmd.Parameters.AddWithValue("Time", hist.Time);
                cmd.Parameters.AddWithValue("Cost", hist.Cost);
                // The affected-row count is discarded, so an update that matches no row raises no
                // message.
                try
                {
                    cmd.ExecuteNonQuery();
                }
                finally
                {
                    cmd.Dispose();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "saveHistory");
            }
        }
        /// <summary>
        /// Sets only Major, Minor and DetailHead and leaves the other history columns unchanged.
        /// </summary>
        public void saveHistory1(long EstID, cHistory hist)
        {
            try
            {
                string sql;
                sql = "";
                sql += "Update History Set ";
                sql += "Major = @Major, ";
                sql += "Minor = @Minor, ";
                sql += "DetailHead = @DetailHead ";
                SqlCeCommand cmd = new SqlCeCommand(sql, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("Major", hist.Major);
                cmd.Parameters.AddWithValue("Minor", hist.Minor);
                cmd.Parameters.AddWithValue("DetailHead", hist.DetailHead);
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "saveHistory1");
            }
        }
    }
}
