/*
 * Re-runs the estimate analysis for each distinct material flagged for subcontractor analysis
 * under the current subcontractor. The tables, connection and subcontractor ID all come from
 * GlobalClass, so those must be set before UpdateSubAnal runs. Errors are only shown in a message
 * box.
 */
namespace Esta12
{
	using System;
	using System.Data.SqlServerCe;
	using System.Windows.Forms;

	class cPostSAnalEst
	{
		public void UpdateSubAnal()
		{
			string itemID; 
			byte analType;

			try
			{
				cPostAnal obj = new cPostAnal();

				obj.blnEstAnalysis = true;
				obj.tabAnalysis = GlobalClass.tableAnalysis;
				obj.tabItems = GlobalClass.tableEstItems;
				obj.tabMaterials = GlobalClass.tableMaterials;
				analType = 1;

				// process the items on the subcontractor
				string strSql = "";
				// The table name is concatenated because identifiers cannot be parameters; only
				// SubID is bound.
				strSql = strSql + "Select Distinct MatID ItemID From " + GlobalClass.tableAnalysis;
				strSql = strSql + " WHERE SubID = @SubID And SubAnalysis = 1 ";

				SqlCeCommand cmd = new SqlCeCommand(strSql, GlobalClass.cnEstCurrent);
				cmd.Parameters.AddWithValue("SubID", GlobalClass.subID);

				SqlCeDataReader objReader = cmd.ExecuteReader();
				cmd.Dispose();

				try
				{
					while (objReader.Read())
					{
						itemID = objReader["ItemId"].ToString();
						obj.UpdateAnal(GlobalClass.cnEstCurrent, GlobalClass.cnEstCurrent, GlobalClass.subID, itemID, analType, false);

					}
				}
				finally
				{
					objReader.Close();
				}

			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "UpdateSubAnal");
			}


		}

	
	}
}
