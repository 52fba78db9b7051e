// Stand-in for SAP Crystal Reports' engine (CrystalDecisions.CrystalReports.Engine). No .rpt file is read: a report keeps
// the file name, data, formula texts, selection formula and subreports it is given, and prints its tables as text.
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument
    {
        public string FileName { get; private set; }
        // The DataSet or DataTable last handed to SetDataSource.
        public object DataSource { get; private set; }
        public string RecordSelectionFormula { get; set; }
        public DataDefinition DataDefinition { get; } = new DataDefinition();
        public Database Database { get; } = new Database();
        public Subreports Subreports { get; } = new Subreports();
        public string Name => FileName == null ? GetType().Name : Path.GetFileNameWithoutExtension(FileName);

        public void Load(string filename)
        {
            FileName = filename;
        }

        // The data is read when it is given (a copy is kept), so later changes to the caller's
        // table don't reach the report.
        public void SetDataSource(DataSet dataSet)
        {
            DataSet copy = dataSet.Copy();
            DataSource = copy;
            SetTables(copy.Tables.Cast<DataTable>());
        }

        public void SetDataSource(DataTable dataTable)
        {
            DataTable copy = dataTable.Copy();
            DataSource = copy;
            SetTables(new[] { copy });
        }

        void SetTables(IEnumerable<DataTable> tables)
        {
            Database.Tables.Clear();
            Database.Tables.AddRange(tables.Select(t => new Table(t)));
        }

        // The name, then each formula's text and the selection formula, one a line.
        internal List<string> Heading()
        {
            var lines = new List<string> { Name };
            lines.AddRange(DataDefinition.FormulaFields.Select(f => f.Name + " = " + f.Text));
            if (!string.IsNullOrEmpty(RecordSelectionFormula))
                lines.Add("Record selection: " + RecordSelectionFormula);
            return lines;
        }

        // Every table given to this report and to its subreports, each with a caption.
        internal IEnumerable<(string Caption, DataTable Table)> AllTables(string prefix)
        {
            foreach (Table t in Database.Tables)
                yield return (prefix + t.Name, t.DataTable);
            for (int i = 0; i < Subreports.Count; i++)
                foreach (var t in Subreports[i].AllTables(prefix + "Subreports[" + i + "] "))
                    yield return t;
        }

        public void PrintToPrinter(int nCopies, bool collated, int startPageN, int endPageN)
        {
            List<string> lines = Heading();
            foreach (var (caption, table) in AllTables(""))
            {
                lines.Add("");
                lines.Add(caption);
                var cells = new List<string[]> { table.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray() };
                cells.AddRange(table.Rows.Cast<DataRow>().Select(r => r.ItemArray.Select(v => v.ToString()).ToArray()));
                int[] widths = cells[0].Select((c, i) => cells.Max(r => r[i].Length)).ToArray();
                lines.AddRange(cells.Select(r => string.Join("  ", r.Select((v, i) => v.PadRight(widths[i])))));
            }
            using (var doc = new PrintDocument())
            using (var font = new Font(FontFamily.GenericMonospace, 8))
            {
                doc.DocumentName = Name;
                doc.PrinterSettings.Copies = (short)nCopies;
                doc.PrinterSettings.Collate = collated;
                if (startPageN > 0)
                {
                    doc.PrinterSettings.PrintRange = PrintRange.SomePages;
                    doc.PrinterSettings.FromPage = startPageN;
                    doc.PrinterSettings.ToPage = endPageN;
                }
                int next = 0;
                doc.PrintPage += (s, e) =>
                {
                    // Margins are in hundredths of an inch; lines are drawn in points (0.72 of one), as Mono draws on a printer anyway.
                    e.Graphics.PageUnit = GraphicsUnit.Point;
                    float height = font.GetHeight(e.Graphics), bottom = e.MarginBounds.Bottom * 0.72f;
                    for (float y = e.MarginBounds.Top * 0.72f; next < lines.Count && y + height <= bottom; next++, y += height)
                        e.Graphics.DrawString(lines[next], font, Brushes.Black, e.MarginBounds.Left * 0.72f, y);
                    e.HasMorePages = next < lines.Count;
                };
                doc.Print();
            }
        }
    }

    // Base of the classes Crystal Reports generates from .rpt files.
    public class ReportClass : ReportDocument
    {
    }

    // A subreport is made on first use of its index (with any before it), as no .rpt says which there are.
    public class Subreports : List<ReportDocument>
    {
        public new ReportDocument this[int index]
        {
            get
            {
                while (Count <= index)
                    Add(new ReportDocument());
                return base[index];
            }
        }
    }

    public class DataDefinition
    {
        public FormulaFieldDefinitions FormulaFields { get; } = new FormulaFieldDefinitions();
    }

    // A formula is made on first use of its name, as no .rpt says which there are.
    public class FormulaFieldDefinitions : List<FormulaFieldDefinition>
    {
        public FormulaFieldDefinition this[string name]
        {
            get
            {
                FormulaFieldDefinition field = Find(f => f.Name == name);
                if (field == null)
                    Add(field = new FormulaFieldDefinition { Name = name });
                return field;
            }
        }
    }

    public class FormulaFieldDefinition
    {
        public string Name { get; internal set; }
        public string Text { get; set; }
    }

    public class Database
    {
        // One table for each table of the data source.
        public Tables Tables { get; } = new Tables();
    }

    public class Tables : List<Table>
    {
        public Table this[string name] => Find(t => t.Name == name);
    }

    public class Table
    {
        internal Table(DataTable dataTable)
        {
            DataTable = dataTable;
        }

        public string Name => DataTable.TableName;
        public DataTable DataTable { get; }
        public TableLogOnInfo LogOnInfo { get; private set; } = new TableLogOnInfo();

        public void ApplyLogOnInfo(TableLogOnInfo logonInfo)
        {
            LogOnInfo = logonInfo;
        }
    }
}
