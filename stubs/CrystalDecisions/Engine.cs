/*
 * Stand-in for Crystal Reports' CrystalDecisions.CrystalReports.Engine (ReportDocument, ReportClass
 * and the objects reached from them). No report is rendered and no .rpt layout is read: a report
 * document only keeps what the program gives it, so that CrystalReportViewer can show it and tests
 * can check it: the layout file name (FileName), the data tables (Database.Tables, DataTables), the
 * subreports' own documents (Subreports) and the parameter values (ParameterValues).
 * ReportDefinition.Sections[i] and DataDefinition.ParameterFields[i] hand out one placeholder
 * object per index, since there is no layout that would say how many there are.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument : Component
    {
        private string fileName = "";
        private Dictionary<string, object> parameterValues = new Dictionary<string, object>();
        private Database database = new Database();
        private Subreports subreports = new Subreports();
        private ReportDefinition reportDefinition = new ReportDefinition();
        private DataDefinition dataDefinition = new DataDefinition();

        /// <summary>
        /// Keeps the layout path; the file is not opened (the layouts are not shipped), and data
        /// and parameters already set stay.
        /// </summary>
        public void Load(string filename)
        {
            fileName = filename;
        }

        /// <summary>The path given to Load, or "" when none was given.</summary>
        public string FileName
        {
            get { return fileName; }
        }

        /// <summary>Every table of the set becomes one report table, in the set's order.</summary>
        public void SetDataSource(DataSet dataSet)
        {
            database.Tables.Clear();
            foreach (DataTable t in dataSet.Tables)
            {
                database.Tables.Add(t);
            }
        }

        public void SetDataSource(DataTable dataTable)
        {
            database.Tables.Clear();
            database.Tables.Add(dataTable);
        }

        /// <summary>
        /// A later value for the same name replaces the earlier one. Arrays (string[], decimal[])
        /// are kept as they are.
        /// </summary>
        public void SetParameterValue(string name, object val)
        {
            parameterValues[name] = val;
        }

        /// <summary>Parameter values by name, in the order they were first set.</summary>
        public Dictionary<string, object> ParameterValues
        {
            get { return parameterValues; }
        }

        /// <summary>The data tables of this document (not of its subreports), by table index.</summary>
        public List<DataTable> DataTables
        {
            get { return database.Tables.DataTables(); }
        }

        public Database Database
        {
            get { return database; }
        }

        public Subreports Subreports
        {
            get { return subreports; }
        }

        public ReportDefinition ReportDefinition
        {
            get { return reportDefinition; }
        }

        public DataDefinition DataDefinition
        {
            get { return dataDefinition; }
        }

        /// <summary>Forgets the layout path; nothing else is held open.</summary>
        public void Close()
        {
            fileName = "";
        }
    }

    /// <summary>
    /// Base of the typed report classes in Reports/. Their overrides only name the embedded layout.
    /// </summary>
    public class ReportClass : ReportDocument
    {
        public virtual string ResourceName
        {
            get { return ""; }
            set { }
        }

        public virtual bool NewGenerator
        {
            get { return true; }
            set { }
        }

        public virtual string FullResourceName
        {
            get { return ""; }
            set { }
        }
    }

    public class Database
    {
        private Tables tables = new Tables();

        public Tables Tables
        {
            get { return tables; }
        }
    }

    /// <summary>
    /// Report tables by position. Reading an index past the end adds empty tables up to it, since
    /// the layout that would fix their number is not read.
    /// </summary>
    public class Tables
    {
        private List<Table> list = new List<Table>();

        public Table this[int index]
        {
            get
            {
                while (list.Count <= index)
                {
                    list.Add(new Table());
                }
                return list[index];
            }
        }

        public int Count
        {
            get { return list.Count; }
        }

        internal void Clear()
        {
            list.Clear();
        }

        internal void Add(DataTable dataTable)
        {
            Table t = new Table();
            t.SetDataSource(dataTable);
            list.Add(t);
        }

        internal List<DataTable> DataTables()
        {
            List<DataTable> result = new List<DataTable>();
            foreach (Table t in list)
            {
                result.Add(t.DataTable);
            }
            return result;
        }
    }

    public class Table
    {
        private DataTable dataTable;

        /// <summary>The rows bound to this table, or null when nothing was bound.</summary>
        public DataTable DataTable
        {
            get { return dataTable; }
        }

        public void SetDataSource(DataTable table)
        {
            dataTable = table;
        }

        /// <summary>Takes the set's first table (null when the set has none).</summary>
        public void SetDataSource(DataSet dataSet)
        {
            dataTable = dataSet.Tables.Count > 0 ? dataSet.Tables[0] : null;
        }
    }

    /// <summary>
    /// Subreports by position; each is a ReportDocument of its own, made when first read.
    /// </summary>
    public class Subreports
    {
        private List<ReportDocument> list = new List<ReportDocument>();

        public ReportDocument this[int index]
        {
            get
            {
                while (list.Count <= index)
                {
                    list.Add(new ReportDocument());
                }
                return list[index];
            }
        }

        public int Count
        {
            get { return list.Count; }
        }
    }

    public class ReportDefinition
    {
        private Sections sections = new Sections();

        public Sections Sections
        {
            get { return sections; }
        }
    }

    public class Sections
    {
        private Dictionary<int, Section> items = new Dictionary<int, Section>();

        /// <summary>One placeholder Section per index, the same object on every read.</summary>
        public Section this[int index]
        {
            get
            {
                Section s;
                if (!items.TryGetValue(index, out s))
                {
                    s = new Section();
                    items[index] = s;
                }
                return s;
            }
        }
    }

    /// <summary>Placeholder for a layout section.</summary>
    public class Section
    {
        internal Section()
        {
        }
    }

    public class DataDefinition
    {
        private ParameterFieldDefinitions parameterFields = new ParameterFieldDefinitions();

        public ParameterFieldDefinitions ParameterFields
        {
            get { return parameterFields; }
        }
    }

    public class ParameterFieldDefinitions
    {
        private Dictionary<int, ParameterFieldDefinition> items = new Dictionary<int, ParameterFieldDefinition>();

        /// <summary>One placeholder definition per index, the same object on every read.</summary>
        public ParameterFieldDefinition this[int index]
        {
            get
            {
                ParameterFieldDefinition p;
                if (!items.TryGetValue(index, out p))
                {
                    p = new ParameterFieldDefinition();
                    items[index] = p;
                }
                return p;
            }
        }
    }

    /// <summary>Placeholder for a layout parameter field.</summary>
    public class ParameterFieldDefinition : IParameterField
    {
        internal ParameterFieldDefinition()
        {
        }
    }
}
