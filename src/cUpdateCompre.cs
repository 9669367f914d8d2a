/*
 * Prepares the tenderers' rates for the item-rate comparative statement (frmShowComp), which
 * reads them three bidders to a page from TendererRatesP (R1/A1 to R3/A3, cTenderers.
 * getComparative). updateTendRates fills that table again from TendererRatesV: the bidders in
 * Name order, as getTendererNames lists them for the statement's headings, bidders 1-3 on page 1,
 * 4-6 on page 2 and so on; one row per estimate item and page, each rate beside its amount
 * Rate * Qty / NUnit (as cTenderers.getTendererRates computes it).
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Windows.Forms;

namespace Esta12
{
    class cUpdateCompre
    {
        public void updateTendRates()
        {
            try
            {
                SqlCeCommand cmd = new SqlCeCommand("Delete From TendererRatesP", GlobalClass.cnEstCurrent);
                cmd.ExecuteNonQuery();

                List<long> ids = new List<long>();
                cmd.CommandText = "Select ID From Tenderer Order By Name";
                SqlCeDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    ids.Add(Convert.ToInt64(dr["ID"]));
                }
                dr.Close();

                string sql = "Insert Into TendererRatesP (DBID, ItemId, Occurs, Page, R1, A1, R2, A2, R3, A3) ";
                sql += "Select E.DBID, E.ItemId, E.Occurs, @Page, ";
                sql += "V1.Rate, V1.Rate * E.Qty / E.NUnit, V2.Rate, V2.Rate * E.Qty / E.NUnit, V3.Rate, V3.Rate * E.Qty / E.NUnit ";
                sql += "From EstItems AS E ";
                sql += "Left Outer Join TendererRatesV AS V1 On V1.ContractorID = @C1 And V1.DBID = E.DBID And V1.ItemId = E.ItemId And V1.Occurs = E.Occurs ";
                sql += "Left Outer Join TendererRatesV AS V2 On V2.ContractorID = @C2 And V2.DBID = E.DBID And V2.ItemId = E.ItemId And V2.Occurs = E.Occurs ";
                sql += "Left Outer Join TendererRatesV AS V3 On V3.ContractorID = @C3 And V3.DBID = E.DBID And V3.ItemId = E.ItemId And V3.Occurs = E.Occurs ";
                sql += "Where E.Special = 0";
                cmd.CommandText = sql;
                // A page with fewer than three bidders joins the empty slots to ID 0, which no
                // bidder has, so they stay empty.
                for (int i = 0; i < ids.Count; i += 3)
                {
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("Page", i / 3 + 1);
                    cmd.Parameters.AddWithValue("C1", ids[i]);
                    cmd.Parameters.AddWithValue("C2", i + 1 < ids.Count ? ids[i + 1] : 0);
                    cmd.Parameters.AddWithValue("C3", i + 2 < ids.Count ? ids[i + 2] : 0);
                    cmd.ExecuteNonQuery();
                }
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "updateTendRates");
            }
        }
    }
}
