/*
 * Overwrites the English descriptions of items 1.2.1 and 1.2.2 in ItemsP2012 through the master
 * connection. The two updates run one after the other on the same command, so an error in the
 * first shows a message box and skips the second.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using System.Management;



namespace Esta12
{
    class cCorrSlips
    {
        public void cPAR2012()
        {
            try
            {
                SqlCeCommand cmd = new SqlCeCommand();
                cmd.Connection = GlobalClass.cnMaster;
                cmd.CommandText = "Update ItemsP2012 Set EFDescr = 'Over six storeys upto nine storeys' Where ItemId = '1.2.1'"; 
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update ItemsP2012 Set EFDescr = 'Over nine storeys upto twelve storeys' Where ItemId = '1.2.2'"; 
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, "cPAR2012");
            }        
        }



    }
}
