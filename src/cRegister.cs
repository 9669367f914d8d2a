/*
 * Reads and writes the Customer table through the SQL Server Compact connection in
 * GlobalClass.cnEstimate, which must be open before any method runs. Each method builds one
 * SqlCeCommand, runs it and disposes it. Any exception is shown in a message box titled with the
 * method name and then swallowed, so callers get a fallback value of null, false or today instead
 * of an error. addCustomer inserts a row with a fixed PDate, updatePDate overwrites PDate with
 * today and getPDate reads it back.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlServerCe;

namespace Esta12
{
    class cRegister
    {
        /// <summary>
        /// Returns an open reader over all Customer rows; the caller owns it and must read and
        /// close it. It returns null if the query fails.
        /// </summary>
        public SqlCeDataReader readCustomer()
        {
            SqlCeDataReader rdr = null;
            
            try
            {
                string sqlCom = "Select * From Customer";
                SqlCeCommand scomm = new SqlCeCommand(sqlCom, GlobalClass.cnEstimate);
                rdr = scomm.ExecuteReader();
                scomm.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "readCustomer");
            }
            return rdr;
        }
        
        /// <summary>
        /// Counts the Customer rows and reports true for one or more; a failed query or conversion
        /// leaves the result false.
        /// </summary>
        public Boolean customerExists()
        {
            Boolean flag = false ;
            try
            {
                string sqlCom = "Select Count(*) CustCnt From Customer";
                SqlCeCommand scomm = new SqlCeCommand(sqlCom, GlobalClass.cnEstimate);
                object obj = scomm.ExecuteScalar();
                scomm.Dispose();
                if (Convert.ToInt16(obj.ToString()) > 0)
                    flag = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "customerExists");
            }
            return flag;
        }

        /// <summary>
        /// ExecuteScalar gives the PDate of the first row only. With an empty table obj is null and
        /// the ToString call throws, so the catch path returns today's date after the message box.
        /// </summary>
        public DateTime getPDate()
        {
            DateTime res = DateTime.Today;
            try
            {
                string sqlCom = "Select PDate From Customer";
                SqlCeCommand scomm = new SqlCeCommand(sqlCom, GlobalClass.cnEstimate);
                object obj = scomm.ExecuteScalar();
                scomm.Dispose();
                res = Convert.ToDateTime(obj.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "getPDate");
            }
            return res ;
        }

        public void updatePDate()
        {
            try
            {
                string sqlCom = "";
                // There is no WHERE clause, so the update sets PDate on every Customer row at
                // once.
                sqlCom = sqlCom + "Update Customer Set PDate = @PDate";
                SqlCeCommand scomm = new SqlCeCommand(sqlCom, GlobalClass.cnEstimate);
                 scomm.CommandText =  sqlCom ;
                scomm.Parameters.AddWithValue("PDate", DateTime.Today);
                scomm.ExecuteNonQuery();
                scomm.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "updatePDate");
            }
        }

        public void addCustomer(string Name, string Address1, string City, string Phone, string Fax, string admnmail,
                            string usermail, string HDKey, string DD, string MM, string YY)
        {
            try
            {
                // PDate starts at a fixed constant here rather than today; updatePDate is what
                // stamps the current date.
                DateTime pDate = new DateTime(2009, 9, 15);
                string sqlCom = "";
                sqlCom = sqlCom + "INSERT INTO Customer(";
                sqlCom = sqlCom + "Name, Address1, City, Phone, Fax, admnmail, usermail, HDKey, DD, MM, YY, PDate) ";
                sqlCom = sqlCom + "Values ";
                sqlCom = sqlCom + "(@Name, @Address1, @City, @Phone, @Fax, @admnmail, @usermail, @HDKey, @DD, @MM, @YY, @PDate) ";
                SqlCeCommand scomm = new SqlCeCommand(sqlCom, GlobalClass.cnEstimate);
                scomm.CommandText = sqlCom;
                // Every value is bound as a parameter instead of being spliced into the SQL text;
                // DD, MM and YY are stored as the strings passed in.
                scomm.Parameters.AddWithValue("Name", Name);
                scomm.Parameters.AddWithValue("Address1", Address1);
                scomm.Parameters.AddWithValue("City", City);
                scomm.Parameters.AddWithValue("Phone", Phone);
                scomm.Parameters.AddWithValue("Fax", Fax);
                scomm.Parameters.AddWithValue("admnmail", admnmail);
                scomm.Parameters.AddWithValue("usermail", usermail);
                scomm.Parameters.AddWithValue("HDKey", HDKey);
                scomm.Parameters.AddWithValue("DD", DD);
                scomm.Parameters.AddWithValue("MM", MM);
                scomm.Parameters.AddWithValue("YY", YY);
                scomm.Parameters.AddWithValue("PDate", pDate);
                scomm.ExecuteNonQuery();
                scomm.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "addCustomer");
            }
        }

    }
}
