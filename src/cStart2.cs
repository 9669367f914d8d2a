/*
 * Starts two background jobs and returns at once. One stamps the licence key's last-use date in a
 * SQL Server database and adds a log row when the machine's public IP plus MAC pair differs from
 * the newest logged pair. The other compares a date from an XML feed with the executable's last
 * write time and sets a shared GlobalClass flag. Both swallow every exception, so a failure just
 * leaves nothing logged or the flag unchanged.
 */
namespace Esta12 
{
    using System;
    using System.Net;
    using System.Windows.Forms;
    using System.Data.SqlClient;
    using System.Xml;
    using System.IO;
    using System.Configuration;

    class cStart2
    {
        /// <summary>
        /// BeginInvoke queues each delegate on the thread pool with no callback or EndInvoke, so
        /// the caller never learns when or whether either job finishes.
        /// </summary>
        public void doCatch()
        {
            MethodInvoker currentUpdateLDateHandler = new MethodInvoker(updateLDate);
            currentUpdateLDateHandler.BeginInvoke(null, null);
            MethodInvoker currentchkUDateHandler = new MethodInvoker(chkUDate);
            currentchkUDateHandler.BeginInvoke(null, null);
        }
        private void updateLDate()
        {
            //LogData
            try
            {
                cStart1 oC1 = new cStart1();
                string strSQL, strLIP = "", strIP;

                strIP = GetPIP();

                //Get And Log MAC Address
                strIP = strIP + ":" + oC1.getMacAdd();

                string dbURL = "Data Source=sqlhost.example;Initial Catalog=EstaReg;User ID=YOUR_DB_USER;Password=YOUR_DB_PASSWORD";
                SqlConnection dCon = new SqlConnection(dbURL);
                dCon.Open();
                // One command object is reused for all three statements, and the KeyNo parameter
                // added here stays attached to the later select and insert.
                SqlCommand cmd = new SqlCommand("Update KeysIssued Set LDate = getdate() Where Keyno = @KeyNo ", dCon);
                cmd.Parameters.AddWithValue("KeyNo", GlobalClass.strUniK);
                cmd.ExecuteNonQuery();
                strSQL = "Select IP From Logs Where Keyno = @KeyNo Order By ID Desc";
                cmd.CommandText = strSQL;
                SqlDataReader qrs = cmd.ExecuteReader();
                // Rows come newest first by ID, so the loop keeps only the first IP; with no rows
                // strLIP stays empty and any non-empty strIP is inserted.
                while (qrs.Read())
                {
                    strLIP = qrs["IP"].ToString();
                    break;
                }
                qrs.Close();
                if (!strLIP.Equals(strIP))
                {
                    strSQL = "Insert Into Logs(KeyNo, IP) Values (@KeyNo, @IP)";
                    cmd.CommandText = strSQL;
                    cmd.Parameters.AddWithValue("IP", strIP);
                    cmd.ExecuteNonQuery();
                }
                cmd.Dispose();
                dCon.Close();
            }
            catch (Exception) { }
        }
        private string GetPIP()
        {
            string address = "";
            WebRequest request = WebRequest.Create("http://checkip.dyndns.org/");
            using (WebResponse response = request.GetResponse())
            using (StreamReader stream = new StreamReader(response.GetResponseStream()))
            {
                address = stream.ReadToEnd();
            }

            int first = address.IndexOf("Address: ") + 9;
            int last = address.LastIndexOf("</body>");
            address = address.Substring(first, last - first);

            return address;
        }
        private void chkUDate()
        {
            string strUDate = "";
            try
            {
                string url, strPath;
                XmlTextReader reader;
                url = ConfigurationManager.AppSettings["UpdateFeed"];
                reader = new XmlTextReader(url);
                // DTDs are ignored and the resolver is cleared below, so loading fetches no
                // external entities.
                reader.DtdProcessing = DtdProcessing.Ignore;
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(reader);

                // Retrieve the PROFILE elements.
                XmlNodeList elemList = doc.GetElementsByTagName("PROFILE");

                // With several PROFILE elements the last UDate wins; with none, strUDate stays
                // empty and the conversion throws, ending the check silently.
                foreach (XmlNode node in elemList)
                {
                    XmlElement element = (XmlElement)node;
                    strUDate = element.GetElementsByTagName("UDate")[0].InnerText;
                }

                DateTime dtConvert = Convert.ToDateTime(strUDate);
                // The relative path resolves against the current directory.
                strPath = "Esta12.exe";
                FileInfo fil = new FileInfo(strPath);
                fil.Refresh();
                DateTime dt = fil.LastWriteTime;
                // Only a strictly later feed date sets the flag, and nothing here resets it to
                // false.
                if (dtConvert > dt)
                {
                    GlobalClass.UpdtAvail = true;
                }
            }
            catch (Exception) { }
        }
    }
}
