/*
 * Reads every market rate row for one location from a MarketRates table on the master connection
 * and writes each row's rates into the current estimate's materials and analysis tables for the
 * current sub-estimate. CopyMktRates drives the loop and hands each row to CopyMarketRate, which
 * runs two updates matched on SubId, DBID and MatID. Two schema checks upgrade an estimate
 * database: one turns MatDesc into ntext in three analysis tables, the other adds LeadUnit to
 * three materials tables. Both shared connections must already be open.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlServerCe;

namespace Esta12
{
    class cCopyMktRate
    {
        public void CopyMktRates(string DBID, long LocID)
        {
            try
            {
                String vDBID, MatId;
                Decimal MktPrice, BP, Discount, ED, VAT;

                // The DBID suffix is joined into a bracketed table name, so each ] is doubled to
                // keep it inside the identifier; for example DBID "A" reads [MarketRatesA], and a
                // null DBID reads [MarketRates].
                String strSql = "Select DBID, MatId, MktPrice, BP, Discount, ED, VAT From [MarketRates" + (DBID ?? "").Replace("]", "]]") + "] WHERE LocID = @LocID";
                SqlCeCommand cmd = new SqlCeCommand(strSql, GlobalClass.cnMaster);
                cmd.Parameters.AddWithValue("LocID", LocID);
                SqlCeDataReader srd = cmd.ExecuteReader();
                cmd.Dispose();
                try
                {
                    while (srd.Read())
                    {
                        vDBID = srd["DBID"].ToString();
                        MatId = srd["MatId"].ToString();
                        // A NULL in any rate column makes Convert.ToDecimal throw, and the catch below
                        // then stops the remaining rows.
                        MktPrice = Convert.ToDecimal(srd["MktPrice"]);
                        BP = Convert.ToDecimal(srd["BP"]);
                        Discount = Convert.ToDecimal(srd["Discount"]);
                        ED = Convert.ToDecimal(srd["ED"]);
                        VAT = Convert.ToDecimal(srd["VAT"]);

                        // Each row is written at once while the reader stays open on the master
                        // connection; the updates go through the separate estimate connection.
                        CopyMarketRate( vDBID, MatId, MktPrice, BP, Discount, ED, VAT);
                    }
                }
                finally
                {
                    srd.Close();
                }
            }
            catch (Exception e)
            {
                // Errors are shown, not rethrown, so the caller cannot tell whether all rates were
                // copied.
                MessageBox.Show( e.Message, "CopyMktRates");
            }
        }

        private void CopyMarketRate(string DBID, string MatId, Decimal MktPrice, Decimal BP, Decimal Discount, Decimal ED, Decimal VAT)
        {
            try
            {
                String strSql = "";
                strSql = strSql + " UPDATE " + GlobalClass.tableMaterials + " SET ";
                // The market price lands in the JustPrice column.
                strSql += " JustPrice = @MktPrice, BP = @BP, Discount = @Discount, ED = @ED, VAT = @VAT ";
                strSql += " WHERE SubId = @SubId And DBID = @DBID And MatID = @MatID ";

                SqlCeCommand cmd = new SqlCeCommand(strSql, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("SubID", GlobalClass.subID);
                cmd.Parameters.AddWithValue("DBID", DBID);
                cmd.Parameters.AddWithValue("MatID", MatId);
                cmd.Parameters.AddWithValue("MktPrice", MktPrice);
                cmd.Parameters.AddWithValue("BP", BP);
                cmd.Parameters.AddWithValue("Discount", Discount);
                cmd.Parameters.AddWithValue("ED", ED);
                cmd.Parameters.AddWithValue("VAT", VAT);

                // A material with no matching row changes nothing and raises no error.
                cmd.ExecuteNonQuery();

                // The same parameters are reused; the analysis rows get only the price, not
                // discount or duties.
                strSql = "UPDATE " + GlobalClass.tableAnalysis + " Set Price = @MktPrice WHERE (SubID = @SubId And DBID = @DBID And MatID = @MatID)";
                cmd.CommandText = strSql;
                cmd.ExecuteNonQuery();

                cmd.Dispose();
            }
            catch (Exception e)
            {
                MessageBox.Show( e.Message, "CopyMarketRate");
            }
        }



        public void chkMatDescTypeInAnal()
        {
            String strSql = "";
            strSql += "Select data_type From information_schema.columns ";
            strSql += "Where table_name='EstAnalysis' and column_name = 'MatDesc'";
            SqlCeCommand cmd = new SqlCeCommand(strSql, GlobalClass.cnEstCurrent);
            Object foundType = cmd.ExecuteScalar();
            // Only EstAnalysis is checked, and a missing column makes ExecuteScalar return null,
            // so ToString throws; with no catch here, errors reach the caller.
            if (foundType.ToString() != "ntext")
            {
                strSql = "Alter Table EstAnalysis Alter Column MatDesc ntext";
                cmd.CommandText = strSql;
                cmd.ExecuteNonQuery();
                strSql = "Alter Table ExtAnalysis Alter Column MatDesc ntext";
                cmd.CommandText = strSql;
                cmd.ExecuteNonQuery();
                strSql = "Alter Table SubsAnalysis Alter Column MatDesc ntext";
                cmd.CommandText = strSql;
                cmd.ExecuteNonQuery();
            }
            cmd.Dispose();
        }

        public void leadUnitColCheck()
        {
            try
            {
                // The count is zero exactly when EstMaterials lacks the column.
                String strSql = "select count(*) a from information_schema.columns where table_name='EstMaterials' and column_name='LeadUnit'";
                SqlCeCommand cmd = new SqlCeCommand(strSql, GlobalClass.cnEstCurrent);
                Object o = cmd.ExecuteScalar();
                cmd.Dispose();
                if (Convert.ToInt16(o.ToString()) <= 0)
                {
                    // Only EstMaterials was checked; the three ALTERs run in order, and one
                    // failing stops the later ones.
                    leadUnitColAdd();
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "leadUnitColCheck");
            }
        }

        private void leadUnitColAdd()
        {
            try
            {
                SqlCeCommand cmd = new SqlCeCommand();
                cmd.Connection = GlobalClass.cnEstCurrent;
                cmd.CommandText = "Alter Table EstMaterials Add LeadUnit nVarchar(25)";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Alter Table ExtMaterials Add LeadUnit nVarchar(25)";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Alter Table SubsMaterials Add LeadUnit nVarchar(25)";
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "leadUnitExists");
            }
        }
    }
}
