/*
 * Stand-in for Crystal Reports' CrystalDecisions.Windows.Forms.CrystalReportViewer. It does not
 * render a layout: given a ReportDocument as ReportSource it shows the layout file name, the
 * parameters with their values, and the rows of each data table (the report's own, then each
 * subreport's) in a grid, one table at a time picked from a list. The other properties the
 * designer code sets are only kept.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.Windows.Forms
{
    public class CrystalReportViewer : UserControl
    {
        private object reportSource;
        private Label lblReport = new Label();
        private TextBox txtParameters = new TextBox();
        private ComboBox cboTables = new ComboBox();
        private DataGridView grid = new DataGridView();
        private List<DataTable> shownTables = new List<DataTable>();

        public CrystalReportViewer()
        {
            lblReport.Dock = DockStyle.Top;
            lblReport.Height = 30;
            lblReport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            txtParameters.Dock = DockStyle.Top;
            txtParameters.Multiline = true;
            txtParameters.ReadOnly = true;
            txtParameters.ScrollBars = ScrollBars.Vertical;
            txtParameters.Height = 120;
            cboTables.Dock = DockStyle.Top;
            cboTables.DropDownStyle = ComboBoxStyle.DropDownList;
            cboTables.SelectedIndexChanged += new EventHandler(cboTables_SelectedIndexChanged);
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            // Docking goes from the last control added to the first: label, parameters, table list
            // at the top, the grid filling the rest.
            Controls.Add(grid);
            Controls.Add(cboTables);
            Controls.Add(txtParameters);
            Controls.Add(lblReport);
        }

        public int ActiveViewIndex { get; set; }
        public bool DisplayGroupTree { get; set; }
        public string SelectionFormula { get; set; }
        public bool ShowGroupTreeButton { get; set; }
        public bool ShowRefreshButton { get; set; }
        public string ViewTimeSelectionFormula { get; set; }

        /// <summary>
        /// Setting a ReportDocument shows it at once; the object is kept as given.
        /// </summary>
        public object ReportSource
        {
            get { return reportSource; }
            set
            {
                reportSource = value;
                ShowReport(value as ReportDocument);
            }
        }

        private void ShowReport(ReportDocument report)
        {
            shownTables.Clear();
            cboTables.Items.Clear();
            grid.DataSource = null;
            if (report == null)
            {
                lblReport.Text = "";
                txtParameters.Text = "";
                return;
            }
            lblReport.Text = "Report: " + report.FileName;

            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, object> p in report.ParameterValues)
            {
                sb.Append(p.Key + " = " + ValueText(p.Value) + Environment.NewLine);
            }
            txtParameters.Text = sb.ToString();

            AddTables("", report);
            for (int i = 0; i < report.Subreports.Count; i++)
            {
                AddTables("Subreport " + i + ", ", report.Subreports[i]);
            }
            if (cboTables.Items.Count > 0)
            {
                cboTables.SelectedIndex = 0;
            }
        }

        private void AddTables(string prefix, ReportDocument report)
        {
            List<DataTable> tables = report.DataTables;
            for (int i = 0; i < tables.Count; i++)
            {
                DataTable t = tables[i];
                string text = prefix + "table " + i;
                if (t == null)
                {
                    text += ": (no data)";
                }
                else
                {
                    text += ": " + t.TableName + " (" + t.Rows.Count + " rows)";
                }
                shownTables.Add(t);
                cboTables.Items.Add(text);
            }
        }

        private void cboTables_SelectedIndexChanged(object sender, EventArgs e)
        {
            int i = cboTables.SelectedIndex;
            grid.DataSource = i >= 0 ? shownTables[i] : null;
        }

        /// <summary>Arrays are shown as their elements joined by commas.</summary>
        private static string ValueText(object value)
        {
            if (value == null)
            {
                return "";
            }
            if (value is IEnumerable && !(value is string))
            {
                List<string> parts = new List<string>();
                foreach (object o in (IEnumerable)value)
                {
                    parts.Add(Convert.ToString(o));
                }
                return string.Join(", ", parts.ToArray());
            }
            return Convert.ToString(value);
        }
    }
}
