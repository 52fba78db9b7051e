// Stand-in for SAP Crystal Reports' viewer control (CrystalDecisions.Windows.Forms): it shows the report's name, formula
// texts and selection formula, and one grid for each table given to the report and its subreports.
using System;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.Windows.Forms
{
    public class CrystalReportViewer : UserControl
    {
        object reportSource;

        public CrystalReportViewer()
        {
            AutoScroll = true;
        }

        public object ReportSource
        {
            get { return reportSource; }
            set
            {
                reportSource = value;
                Controls.Clear();
                var report = value as ReportDocument;
                if (report == null)
                    return;
                // Each control goes to the front, so that it docks below the ones before it and the heading has the focus.
                void Add(Control control)
                {
                    Controls.Add(control);
                    control.BringToFront();
                }
                var heading = report.Heading();
                Add(new TextBox { Dock = DockStyle.Top, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Text = string.Join(Environment.NewLine, heading), Height = (heading.Count + 1) * Font.Height });
                foreach (var (caption, table) in report.AllTables(""))
                {
                    Add(new Label { Dock = DockStyle.Top, Text = caption });
                    var grid = new DataGridView { Dock = DockStyle.Top, ReadOnly = true, AllowUserToAddRows = false, DataSource = table };
                    grid.Height = Math.Min(400, grid.ColumnHeadersHeight + (table.Rows.Count + 1) * grid.RowTemplate.Height);
                    Add(grid);
                }
            }
        }
    }
}
