using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using Restaurant;
using Restaurant.Reports;
using Xunit;

/// <summary>
/// Report screens, part B: each test seeds its rows (store, items and outlet 9201, documents
/// RB.. around 5 Mar 2013), drives the screen's own handler and reads what it handed its report.
/// </summary>
public class ReportsBTests
{
    static readonly DateTime Day = new DateTime(2013, 3, 5);
    static int Pid => TestDb.Main.Get_PropertyId();

    // Inventory item 9201 in store 9201: opening balance 10 at 5; before Day a GRN of 4 at 6;
    // on Day a GRN of 5 at 7 and an issue of 3 at 5, and a manual increase of 2 and decrease of 1.
    static void SeedStock()
    {
        TestDb.Exec("delete from POS_STORE_MST where S_CODE=9201; delete from POS_UOM_MST where ID=9201; delete from POS_INV_CAT_MST where CAT_ID=9201; delete from POS_INV_ITEM_MST where ID=9201; delete from POS_INV_ITEM_QOH where ID=9201; delete from POS_INV_ITEM_TRN where S_CODE=9201; delete from POS_INV_BILL_TRN where S_CODE=9201");
        TestDb.Exec("insert into POS_STORE_MST(S_CODE,S_NAME,Status,Property_ID) values (9201,'RB Store','A',@p0)", Pid);
        TestDb.Exec("insert into POS_UOM_MST(ID,UOM_DESC,STATUS) values (9201,'RB Kg','A')");
        TestDb.Exec("insert into POS_INV_CAT_MST(CAT_ID,CAT_DESC,Status) values (9201,'RB Veg','A')");
        TestDb.Exec("insert into POS_INV_ITEM_MST(ID,NAME,CAT_CODE,Main_Unit,COST,Last_Rate,Status) values (9201,'RB Onion','9201',9201,4,6.5,1)");
        TestDb.Exec("insert into POS_INV_ITEM_QOH(ID,S_CODE,QOH,OP_Bal,OP_Rate,INACTIVE,MIN_LEVEL,Property_ID) values (9201,9201,17,10,5,0,20,@p0)", Pid);
        object[][] trn = { new object[] { Day.AddDays(-2), "RBG0", "GR", 4, 6 }, new object[] { Day, "RBG1", "GR", 5, 7 }, new object[] { Day, "RBI1", "IE", 3, 5 },
            new object[] { Day, "RBM1", "MI", 2, 5 }, new object[] { Day, "RBM2", "MD", 1, 5 } };
        for (int i = 0; i < trn.Length; i++)
        {
            TestDb.Exec("insert into POS_INV_ITEM_TRN(AUTO_ID,DT,REF_NO,S_CODE,SNO,CODE,QTY,Rate,Amount,UOM,TRN_TYPE,Property_ID) values (@p0,@p1,@p2,9201,1,9201,@p3,@p4,@p3*@p4,9201,@p5,@p6)",
                29201 + i, trn[i][0], trn[i][1], trn[i][3], trn[i][4], trn[i][2], Pid);
            TestDb.Exec("insert into POS_INV_BILL_TRN(DT,REF_NO,S_CODE,TRN_TYPE,Supp_RefNo,Property_ID,Time) values (@p0,@p1,9201,@p2,@p3,@p4,@p0)", trn[i][0], trn[i][1], trn[i][2], "V" + trn[i][1], Pid);
        }
    }

    static T Open<T>(T form) where T : Form
    {
        Assert.Empty(Ui.Messages(form.Show));
        return form;
    }

    // Runs the screen's handler and returns the report it showed, closing the viewer.
    static ReportDocument Shown(Form form, string handler, bool close = true)
    {
        Assert.Empty(Ui.Messages(() => Ui.Call(form, handler, null, EventArgs.Empty)));
        Form viewer = Application.OpenForms.Cast<Form>().Last(f => f.Controls.OfType<CrystalReportViewer>().Any());
        ReportDocument report = (ReportDocument)viewer.Controls.OfType<CrystalReportViewer>().Single().ReportSource;
        viewer.Close();
        if (close)
            form.Close();
        return report;
    }

    static DataTable Data(ReportDocument report) => report.DataSource as DataTable ?? ((DataSet)report.DataSource).Tables[0];

    // The given columns of each row joined by '|', numbers written plainly (12, 4.5), rows sorted.
    static string[] Rows(DataTable table, string filter, params string[] columns)
    {
        return table.Select(filter).Select(r => string.Join("|", columns.Select(c =>
            r[c] is string || r[c] is DateTime || r[c] == DBNull.Value ? r[c].ToString() : Convert.ToDouble(r[c]).ToString(CultureInfo.InvariantCulture))))
            .OrderBy(s => s, StringComparer.Ordinal).ToArray();
    }

    // As the user picks an entry of the list.
    static void Pick(ComboBox combo, string text) => combo.SelectedIndex = combo.FindStringExact(text);

    static void Dates(Form form, DateTime from, DateTime to, string fromField = "dateTimePicker1", string toField = "dateTimePicker2")
    {
        Ui.Get<DateTimePicker>(form, fromField).Value = from;
        Ui.Get<DateTimePicker>(form, toField).Value = to;
    }

    [Fact]
    public void InOutReport_gives_opening_receipts_issues_and_closing_per_item()
    {
        SeedStock();
        frmInOutReport form = Open(new frmInOutReport());
        Pick(Ui.Get<ComboBox>(form, "cboStore"), "RB Store");
        Dates(form, Day, Day);
        Ui.Get<RadioButton>(form, "optWithoutRate").Checked = true;
        ReportDocument report = Shown(form, "btnok_Click", false);
        Assert.EndsWith("/RPT/RERP_INOUT_STOCK_REPORT.rpt", report.FileName);
        // Opening 10 + 4 (50 + 24), in 5 + 2 (35 + 10), out 3 + 1 (15 + 5).
        Assert.Equal(new[] { "RB Onion|RB Veg|14|74|7|45|4|20|17|99|RB Kg" },
            Rows(Data(report), "ItemCode='9201'", "ItemName", "Category", "OPNQty", "OPNVal", "RecQty", "RecVal", "ISSQty", "ISSVAL", "CloQty", "CloVal", "UOM"));

        // At the last purchase price up to the From date (the GRN of Day at 7).
        Ui.Get<RadioButton>(form, "optwithRate").Checked = true;
        Ui.Get<ComboBox>(form, "cboRate").Text = "Last Purchase Price";
        report = Shown(form, "btnok_Click");
        Assert.EndsWith("/RPT/POS_INOUT_STOCK_REPORT.rpt", report.FileName);
        Assert.Equal(new[] { "98|49|28|119" }, Rows(Data(report), "ItemCode='9201'", "OPNVal", "RecVal", "ISSVAL", "CloVal"));
    }

    [Fact]
    public void StockSummary_gives_stock_movement_from_the_opening_quantity()
    {
        SeedStock();
        frmstockSummary form = Open(new frmstockSummary());
        Pick(Ui.Get<ComboBox>(form, "cboStore"), "RB Store");
        Dates(form, Day, Day);
        ReportDocument report = Shown(form, "btnOK_Click");
        Assert.EndsWith("/RPT/RERP_STOCK_MOVEMENT.rpt", report.FileName);
        // The movement counts receipts (GR, MI) and issues (IE, MD) of the range.
        Assert.Equal(new[] { "RB Onion|RB Veg|14|7|4|17|RB Kg" }, Rows(Data(report), "ItemCode='9201'", "ItemName", "Category", "OpQty", "RecQty", "ISSQty", "QOH", "UOM"));
    }

    [Fact]
    public void VarianceReport_gives_manual_increases_and_decreases_of_the_store()
    {
        SeedStock();
        frmVarianceReport form = Open(new frmVarianceReport());
        Pick(Ui.Get<ComboBox>(form, "cbostore"), "RB Store");
        Dates(form, Day, Day, "dtpfrom", "dtpto");
        ReportDocument report = Shown(form, "btnOK_Click");
        Assert.EndsWith("/RPT/RERP_Variance_Report.rpt", report.FileName);
        Assert.Equal(new[] { "9201|RB Onion|RB Store|2|", "9201|RB Onion|RB Store||1" }, Rows(Data(report), "code=9201", "code", "Name", "S_Name", "PIQTY", "PDQTY"));
    }

    [Fact]
    public void InventoryLedger_lists_the_movements_and_opens_the_GRN_double_clicked()
    {
        SeedStock();
        frmInventoryLedger form = Open(new frmInventoryLedger());
        Pick(Ui.Get<ComboBox>(form, "cbostore"), "RB Store");
        Ui.Get<TextBox>(form, "txtItemCode").Text = "9201";
        Dates(form, Day, Day);
        Assert.Empty(Ui.Messages(() => Ui.Call(form, "btnShow_Click", null, EventArgs.Empty)));
        DataGridView grd = Ui.Get<DataGridView>(form, "grd");
        int grn = grd.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[1].Value == "RBG1").Index;
        Assert.Equal("GRN", grd.Rows[grn].Cells[4].Value);

        Ui.Call(form, "grd_CellDoubleClick", grd, new DataGridViewCellEventArgs(1, grn));
        frmGRN doc = Application.OpenForms.OfType<frmGRN>().Single();
        Assert.Equal(new[] { "9201|RB Onion|RB Kg|5|7" }, Rows((DataTable)doc.Controls.OfType<DataGridView>().Single().DataSource, "", "CODE", "NAME", "UOM", "QTY", "Rate"));
        doc.Close();

        ReportDocument report = Shown(form, "btnPrint_Click");
        Assert.Equal("RERP_INV_LEDGER", report.Name);
        // Each movement of Day with its side filled, and the opening row.
        Assert.Equal(new[] { "RBG1|9201 RB Onion|5|0|35|0", "RBI1|9201 RB Onion|0|3|0|15", "RBM1|9201 RB Onion|2|0|10|0", "RBM2|9201 RB Onion|0|1|0|5", "|9201 RB Onion|14|0|74|0" },
            Rows(Data(report), "", "RefNo", "Code", "recQty", "issQty", "recamt", "issAmt"));
    }
}
