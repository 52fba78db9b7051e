using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using Restaurant;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The test database, brought up to date once per run by the program's own MainClass (from
/// this project's App.config), and small helpers to seed and read it.
/// </summary>
public static class TestDb
{
    static readonly Lazy<MainClass> main = new Lazy<MainClass>(() =>
    {
        MainClass program = new MainClass();
        // The configuration row every screen reads; tests set the columns they need.
        new SqlCommand("insert into POS_CONFIG(Tax1,Tax2,Tax3,Tax4) select 'CGST','SGST','IGST','CESS' from (select 1 as x) a where not exists (select * from POS_CONFIG)", global.conn).ExecuteNonQuery();
        return program;
    });

    public static MainClass Main => main.Value;

    public static int Exec(string sql, params object[] values)
    {
        _ = Main;
        using (SqlCommand cmd = Command(sql, values))
            return cmd.ExecuteNonQuery();
    }

    public static DataTable Query(string sql, params object[] values)
    {
        _ = Main;
        DataTable table = new DataTable();
        using (SqlCommand cmd = Command(sql, values))
            new SqlDataAdapter(cmd).Fill(table);
        return table;
    }

    // Values are bound in order to @p0, @p1, ...
    static SqlCommand Command(string sql, object[] values)
    {
        SqlCommand cmd = new SqlCommand(sql, global.conn);
        for (int i = 0; i < values.Length; i++)
            cmd.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
        return cmd;
    }

    public static void Clear(params string[] tables)
    {
        foreach (string table in tables)
            Exec("delete from " + table);
    }
}

/// <summary>
/// Runs a screen's code, closing each modal dialog it opens and keeping its text; a dialog that
/// answer takes (returns true for) is left to it.
/// </summary>
public static class Ui
{
    public static List<string> Messages(Action action, Func<Form, bool> answer = null)
    {
        List<string> seen = new List<string>();
        Timer timer = new Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
            {
                if (answer != null && answer(form))
                    continue;
                FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                seen.Add(text == null ? form.Text : (string)text.GetValue(form));
                form.Close();
            }
        };
        timer.Start();
        try { action(); }
        finally { timer.Stop(); timer.Dispose(); }
        return seen;
    }

    public static object Call(object target, string method, params object[] args)
    {
        return target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(target, args);
    }

    public static T Get<T>(object target, string field)
    {
        return (T)target.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(target);
    }
}

/// <summary>What a report screen handed the report it showed.</summary>
public static class ReportViewer
{
    public static T Open<T>(T form) where T : Form
    {
        Assert.Empty(Ui.Messages(form.Show));
        return form;
    }

    // Runs the screen's handler and returns the report it showed, closing the viewer.
    public static ReportDocument Shown(Form form, string handler, bool close = true)
    {
        Assert.Empty(Ui.Messages(() => Ui.Call(form, handler, null, EventArgs.Empty)));
        Form viewer = Application.OpenForms.Cast<Form>().Last(f => f.Controls.OfType<CrystalReportViewer>().Any());
        ReportDocument report = (ReportDocument)viewer.Controls.OfType<CrystalReportViewer>().Single().ReportSource;
        viewer.Close();
        if (close)
            form.Close();
        return report;
    }

    public static DataTable Data(ReportDocument report) => report.DataSource as DataTable ?? ((DataSet)report.DataSource).Tables[0];

    // The given columns of each row joined by '|', numbers written plainly (12, 4.5), rows sorted.
    public static string[] Rows(DataTable table, string filter, params string[] columns)
    {
        return table.Select(filter).Select(r => string.Join("|", columns.Select(c =>
            r[c] is string || r[c] is DateTime || r[c] == DBNull.Value ? r[c].ToString() : Convert.ToDouble(r[c]).ToString(CultureInfo.InvariantCulture))))
            .OrderBy(s => s, StringComparer.Ordinal).ToArray();
    }
}
