// Stand-in for Crystal Reports (CrystalDecisions.CrystalReports.Engine, CrystalDecisions.Windows.Forms):
// there is no report renderer, so a report document keeps its file name, data source and parameters;
// the viewer shows the data source's tables, and printing writes a plain-text rendering of them to a
// file in the temp folder (named after the report) instead of a printer.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument : Component
    {
        private string fileName = "";
        private DataSet dataSource;
        private Dictionary<string, object> parameters = new Dictionary<string, object>();

        // the file the last PrintToPrinter wrote
        public static string LastPrintPath { get; private set; }

        public DataSet DataSource { get { return dataSource; } }

        public void Load(string filename)
        {
            // Only the name is kept and the file is never opened, so a missing or broken report
            // file raises nothing here, whereas Crystal's Load fails on a file it cannot load.
            fileName = filename;
        }

        public void SetDataSource(DataSet dataSet)
        {
            dataSource = dataSet;
        }

        public void SetParameterValue(string name, object val)
        {
            parameters[name] = val;
        }

        /// <summary>
        /// nCopies, collated and the page range are ignored, and each call writes the whole data
        /// once. Crystal prints nCopies copies of the pages asked for.
        /// </summary>
        public void PrintToPrinter(int nCopies, bool collated, int startPageN, int endPageN)
        {
            string name = Path.GetFileNameWithoutExtension(fileName);
            if (name == "") name = "report";
            string path = Path.Combine(Path.GetTempPath(), name + ".txt");
            File.WriteAllText(path, toText());
            LastPrintPath = path;
        }

        internal string toText()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("Report: " + Path.GetFileName(fileName));
            foreach (KeyValuePair<string, object> p in parameters)
                sb.AppendLine(p.Key + " = " + p.Value);
            if (dataSource == null) return sb.ToString();
            foreach (DataTable table in dataSource.Tables)
            {
                sb.AppendLine();
                sb.AppendLine("[" + table.TableName + "]");
                List<string> cells = new List<string>();
                foreach (DataColumn c in table.Columns) cells.Add(c.ColumnName);
                sb.AppendLine(string.Join("\t", cells.ToArray()));
                foreach (DataRow row in table.Rows)
                {
                    if (row.RowState == DataRowState.Deleted) continue;
                    cells.Clear();
                    foreach (DataColumn c in table.Columns) cells.Add(row[c].ToString());
                    sb.AppendLine(string.Join("\t", cells.ToArray()));
                }
            }
            return sb.ToString();
        }
    }
}

namespace CrystalDecisions.Windows.Forms
{
    using CrystalDecisions.CrystalReports.Engine;

    // shows each table of the report's data source on its own tab
    public class CrystalReportViewer : UserControl
    {
        private object reportSource;
        private TabControl tabs = new TabControl();

        public CrystalReportViewer()
        {
            tabs.Dock = DockStyle.Fill;
            Controls.Add(tabs);
        }

        public object ReportSource
        {
            get { return reportSource; }
            set
            {
                reportSource = value;
                tabs.TabPages.Clear();
                ReportDocument doc = value as ReportDocument;
                if (doc == null || doc.DataSource == null) return;
                foreach (DataTable table in doc.DataSource.Tables)
                {
                    TabPage page = new TabPage(table.TableName);
                    DataGridView grid = new DataGridView();
                    grid.Dock = DockStyle.Fill;
                    grid.ReadOnly = true;
                    grid.AllowUserToAddRows = false;
                    grid.DataSource = table;
                    page.Controls.Add(grid);
                    tabs.TabPages.Add(page);
                }
            }
        }
    }
}
