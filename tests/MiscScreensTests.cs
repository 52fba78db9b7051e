/*
 * Drives four back-office screens against a shared test database and checks their effects with
 * queries. SeedOutlet clears outlet 9301 from the live and _HIS transaction tables. SeedBill
 * writes one bill across five tables, either through TestDb.Exec or through any executor that
 * takes SQL and @p-numbered values, so the import test can seed a second database with the same
 * statements. Forms open through Open, controls are found by name with Ui.Get, and click handlers
 * run by name with Ui.Call inside Ui.Messages, which yields the messages shown during the call.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Restaurant;
using Restaurant.Reports;
using Xunit;

/// <summary>
/// Bill date change, tax template change, transaction import and the receipt-printer report:
/// each test seeds its rows (outlet 9301, bills MS.., days in 2012), drives the screen's own
/// handlers and reads what they wrote or previewed.
/// </summary>
public class MiscScreensTests
{
    static readonly DateTime Day = new DateTime(2012, 3, 5);
    /// <summary>
    /// Read from the main database on every use, so seeds and queries carry the current property
    /// id.
    /// </summary>
    static int Pid => TestDb.Main.Get_PropertyId();

    /// <summary>
    /// Shows the form and fails the test if showing it raised any message, then hands the same form
    /// back so it can be chained with new.
    /// </summary>
    static T Open<T>(T form) where T : Form
    {
        Assert.Empty(Ui.Messages(form.Show));
        return form;
    }

    /// <summary>
    /// Gives the index of the item whose ID column, as text, equals id, or -1 when none does; every
    /// item must be a DataRowView or the cast throws.
    /// </summary>
    static int Find(IList items, string id) => items.Cast<DataRowView>().ToList().FindIndex(r => r["ID"].ToString() == id);

    static void SeedOutlet()
    {
        TestDb.Exec("delete from POS_POS_MST where ID=9301");
        TestDb.Exec("insert into POS_POS_MST(Property_ID,ID,POS_DESC,Status) values (@p0,9301,'MS Outlet','A')", Pid);
        // Both the live tables and their _HIS copies are cleared for the outlet, since tests seed
        // into either.
        foreach (string t in new[] { "POS_BILL_TRN", "POS_ORDER_TRN", "POS_ITEM_TRN", "POS_REC_TRN", "POS_TAX_TRN" })
            TestDb.Exec("delete from " + t + " where POSID=9301; delete from " + t + "_HIS where POSID=9301");
    }

    // A bill with its order, item line, settlement (unless cancelled) and tax row.
    static void SeedBill(Action<string, object[]> exec, string his, DateTime day, string bill, double total, string sts = "B", string uid = "MSU1")
    {
        // The totals are split so the tax adds up: for a total of 110, Taxable and SUB_TOTAL are
        // 100, TAX1 and TAX2 are 5 each and Tender is 110; @p1 fills both DT and Time.
        exec("insert into POS_BILL_TRN" + his + "(PROPERTY_ID,POSID,DT,BILL_NO,Taxable,NonTaxable,TAX1,TAX2,TAX3,TAX4,ROUNDOFF,TOTAL,STS,IPADD,SHIFT,UID,Time,DISC,SUB_TOTAL,Pax,Tender) values (@p0,9301,@p1,@p2,@p3,0,5,5,0,0,0,@p4,@p5,'10.0.0.9','SHIFT1',@p6,@p1,0,@p3,2,@p4)",
            new object[] { Pid, day, bill, total - 10, total, sts, uid });
        // The order and item rows use ORDER_NO "O" + bill, and that is how later queries on the
        // item table find them.
        exec("insert into POS_ORDER_TRN" + his + "(PROPERTY_ID,POSID,DT,ORDER_NO,STS,Time,UID,Bill_No,Total) values (@p0,9301,@p1,@p2,@p3,@p1,@p4,@p5,@p6)", new object[] { Pid, day, "O" + bill, sts, uid, bill, total });
        exec("insert into POS_ITEM_TRN" + his + "(PROPERTY_ID,POSID,DT,ORDER_NO,S_NO,ITEMID,ITEM_QTY,ITEM_RATE,ITEM_AMT,ITEM_DISC,TAXID,GrpID,STS,ITEM_TAX1,ITEM_TAX2,ITEM_TAX3,ITEM_TAX4) values (@p0,9301,@p1,@p2,1,9301,1,@p3,@p3,0,9301,9301,@p4,5,5,0,0)", new object[] { Pid, day, "O" + bill, total - 10, sts });
        // A cancelled bill (STS "C") gets no settlement row, so anything that sums settlements
        // leaves it out.
        if (sts != "C") exec("insert into POS_REC_TRN" + his + "(PROPERTY_ID,POSID,DT,BILL_NO,SETTID,Amount,SETT_TYP,SETT_DATE,UID,IPADD) values (@p0,9301,@p1,@p2,9301,@p3,'B',@p1,@p4,'10.0.0.9')", new object[] { Pid, day, bill, total, uid });
        // The tax row carries 10 on the taxable amount, matching TAX1 + TAX2 above.
        exec("insert into POS_TAX_TRN" + his + "(PROPERTY_ID,POSID,DT,BILL_NO,TAXID,TAXONAMT,TAXAMT) values (@p0,9301,@p1,@p2,9301,@p3,10)", new object[] { Pid, day, bill, total - 10 });
    }

    static void SeedBill(string his, DateTime day, string bill, double total, string sts = "B", string uid = "MSU1") =>
        SeedBill((sql, values) => TestDb.Exec(sql, values), his, day, bill, total, sts, uid);

    [Fact]
    public void ChangeBillDate_MovesTheRangeInHistoryAndLogsIt()
    {
        SeedOutlet();
        foreach (string bill in new[] { "MS1", "MS2", "MS3" }) SeedBill("_HIS", Day, bill, 110);
        // Clears a log row left by an earlier run, so the Single query at the end sees only this
        // run's entry.
        TestDb.Exec("delete from POS_Transaction_Log where Remark='BILL DATE CHANGE MS1'");
        var form = Open(new frmChangeBillDate());
        ComboBox outlet = Ui.Get<ComboBox>(form, "cboPOS");
        outlet.SelectedIndex = Find(outlet.Items, "9301");
        Ui.Get<DateTimePicker>(form, "dtpfrom").Value = Day;
        Ui.Get<DateTimePicker>(form, "dtptoDate").Value = Day.AddDays(1);
        ComboBox from = Ui.Get<ComboBox>(form, "cboFromBillNo"), to = Ui.Get<ComboBox>(form, "cboToBillNo");
        // All three seeded bills fall in the date range and are offered as start bills.
        Assert.Equal(3, from.Items.Count);

        // With no start bill chosen, the handler only warns.
        Assert.Equal(new[] { "From Bill No. Can't be Blank" }, Ui.Messages(() => Ui.Call(form, "cmdok_Click", null, EventArgs.Empty)));
        // Items 0 and 1 are MS1 and MS2, so the range covers two of the three bills.
        from.SelectedIndex = 0;
        to.SelectedIndex = 1;
        Assert.Equal(new[] { "Process Completed" }, Ui.Messages(() => Ui.Call(form, "cmdok_Click", null, EventArgs.Empty)));
        form.Close();

        // In each header table, MS1 and MS2 now carry the 6th, which is the to-date, while MS3,
        // outside the bill range, keeps the 5th.
        foreach (string t in new[] { "POS_BILL_TRN_HIS", "POS_REC_TRN_HIS", "POS_TAX_TRN_HIS", "POS_ORDER_TRN_HIS" })
            Assert.Equal(new[] { "MS1|6", "MS2|6", "MS3|5" }, TestDb.Query("select BILL_NO,DT from " + t + " where POSID=9301 order by BILL_NO").Rows.Cast<DataRow>()
                .Select(r => r[0] + "|" + Convert.ToDateTime(r[1]).Day).ToArray());
        // The seeded item lines have no bill number, so they are checked through their order
        // numbers.
        Assert.Equal(new[] { "OMS1|6", "OMS2|6", "OMS3|5" }, TestDb.Query("select ORDER_NO,DT from POS_ITEM_TRN_HIS where POSID=9301 order by ORDER_NO").Rows.Cast<DataRow>()
            .Select(r => r[0] + "|" + Convert.ToDateTime(r[1]).Day).ToArray());
        DataRow log = TestDb.Query("select * from POS_Transaction_Log where Remark='BILL DATE CHANGE MS1'").Rows.Cast<DataRow>().Single();
        // The remark names the first bill and Ref_No names the last, so the log row found by MS1
        // refers to MS2.
        Assert.Equal("UPDATE|MS2|ADMIN|S|T", string.Join("|", log["TRN"], log["Ref_No"], log["UID"], log["MODI"], log["Trans_Type"]));
    }

    [Fact]
    public void ChangeTaxStructure_MasterAndTransaction_ReplacesTheOutletsTemplate()
    {
        SeedOutlet();
        // Log rows from earlier runs are matched by their reason text, which is the old and new
        // template names joined by " - ".
        TestDb.Exec("delete from POS_TAXSTRU where ID in (9301,9302); delete from POS_ITEM_RATE where ID=9301; delete from POS_Transaction_Log where Reason='MS Old - MS New'");
        TestDb.Exec("insert into POS_TAXSTRU(ID,TaxStruName,Modules) values (9301,'MS Old','S'),(9302,'MS New','S')");
        // Item 9301 is priced with tax 9301 in both outlet 9301 and outlet 9302; only the first
        // may change.
        TestDb.Exec("insert into POS_ITEM_RATE(PROPERTY_ID,POSID,ID,ITEM_RATE,TAXID) values (@p0,9301,9301,100,9301),(@p0,9302,9301,100,9301)", Pid);
        SeedBill("_HIS", Day, "MS1", 110);
        // This bill lies a day past the date range, so its item line must keep the old template.
        SeedBill("_HIS", Day.AddDays(1), "MS2", 110);
        var form = Open(new frmChangeTaxStructure());
        // This option makes one run change both the rate table and the history item lines.
        Ui.Get<RadioButton>(form, "optMasterTransaction").Checked = true;
        ComboBox outlet = Ui.Get<ComboBox>(form, "cboPOS"), oldTax = Ui.Get<ComboBox>(form, "cboOldTax"), newTax = Ui.Get<ComboBox>(form, "cboNewTax");
        outlet.SelectedIndex = Find(outlet.Items, "9301");
        Ui.Get<DateTimePicker>(form, "dtpfrom").Value = Day;
        Ui.Get<DateTimePicker>(form, "dtpto").Value = Day;

        // The outlet and dates are set but no template is chosen, so the run stops at validation.
        Assert.Equal(new[] { "Old Tax Template Can't be Blank" }, Ui.Messages(() => Ui.Call(form, "cmdok_Click", null, EventArgs.Empty)));
        oldTax.SelectedIndex = Find(oldTax.Items, "9301");
        newTax.SelectedIndex = Find(newTax.Items, "9302");
        Assert.Equal(new[] { "Process Completed, Run Repost" }, Ui.Messages(() => Ui.Call(form, "cmdok_Click", null, EventArgs.Empty)));
        form.Close();

        // Outlet 9301's rate now points to 9302, while outlet 9302's rate stays on 9301.
        Assert.Equal(new[] { "9301|9302", "9302|9301" }, TestDb.Query("select POSID,TAXID from POS_ITEM_RATE where ID=9301 order by POSID").Rows.Cast<DataRow>().Select(r => r[0] + "|" + r[1]).ToArray());
        // OMS1, inside the range, moved to the new template; OMS2, a day later, did not.
        Assert.Equal(new[] { "OMS1|9302", "OMS2|9301" }, TestDb.Query("select ORDER_NO,TAXID from POS_ITEM_TRN_HIS where POSID=9301 order by ORDER_NO").Rows.Cast<DataRow>().Select(r => r[0] + "|" + r[1]).ToArray());
        Assert.Equal("T", TestDb.Query("select Trans_Type from POS_Transaction_Log where Reason='MS Old - MS New'").Rows.Cast<DataRow>().Single()[0]);
    }

    [Fact]
    public void ImportTrnData_CopiesTheRangeFromAnotherDatabase()
    {
        const string source = "Data Source=127.0.0.1,14330;Initial Catalog=RestaurantImportSrc;User ID=sa;Password=x";
        new NetErpDll.ErpDll().UpdateDatabase(source, "MYSQL");
        DateTime day = new DateTime(2012, 4, 10);
        using (SqlConnection conn = new SqlConnection(source))
        {
            conn.Open();
            // Binds values to @p0, @p1 and so on in order, the numbering SeedBill's SQL uses, so
            // its statements run unchanged on the source connection.
            Action<string, object[]> exec = (sql, values) =>
            {
                SqlCommand cmd = new SqlCommand(sql, conn);
                for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
                cmd.ExecuteNonQuery();
            };
            // The source tables are emptied first, so only MSI1, MSI2 and the one deviation row
            // can be imported.
            foreach (string t in new[] { "POS_BILL_TRN_HIS", "POS_ORDER_TRN_HIS", "POS_ITEM_TRN_HIS", "POS_REC_TRN_HIS", "POS_TAX_TRN_HIS", "POS_ITEM_DEVIATION" })
                exec("delete from " + t, new object[0]);
            SeedBill(exec, "_HIS", day, "MSI1", 210);
            // MSI2 is a day after the import range, so it must not arrive.
            SeedBill(exec, "_HIS", day.AddDays(1), "MSI2", 110);
            exec("insert into POS_ITEM_DEVIATION(PROPERTY_ID,POSID,DT,ORDER_NO,S_NO,ITEMID,ITEM_DESC) values (@p0,9301,@p1,'OMSI1',1,9301,'MS Tea')", new object[] { Pid, day });
        }
        SeedOutlet();
        // A local bill on the import day, which must be gone after the import.
        SeedBill("_HIS", day, "MSOLD", 50);
        var form = Open(new frmImportTrnData());

        Assert.Equal(new[] { "Enter Server Name" }, Ui.Messages(() => Ui.Call(form, "btnconnect_Click", null, EventArgs.Empty)));
        Ui.Get<TextBox>(form, "txtserver").Text = "127.0.0.1,14330";
        Ui.Get<TextBox>(form, "txtdatabase").Text = "RestaurantImportSrc";
        Ui.Get<TextBox>(form, "txtuid").Text = "sa";
        Ui.Get<TextBox>(form, "txtpwd").Text = "x";
        // A successful connect shows no message and enables the import button.
        Assert.Empty(Ui.Messages(() => Ui.Call(form, "btnconnect_Click", null, EventArgs.Empty)));
        Assert.True(Ui.Get<Button>(form, "btnimport").Enabled);
        Ui.Get<DateTimePicker>(form, "dateTimePicker1").Value = day;
        Ui.Get<DateTimePicker>(form, "dateTimePicker2").Value = day;
        Assert.Equal(new[] { "Process Completed" }, Ui.Messages(() => Ui.Call(form, "btnimport_Click", null, EventArgs.Empty)));
        // A source without one of the tables stops the import before anything here is deleted.
        using (SqlConnection conn = new SqlConnection(source))
        {
            conn.Open();
            new SqlCommand("drop table POS_ITEM_DEVIATION", conn).ExecuteNonQuery();
        }
        // The failed import must show exactly one message; its text is not checked.
        Assert.Single(Ui.Messages(() => Ui.Call(form, "btnimport_Click", null, EventArgs.Empty)));
        form.Close();

        // Only MSI1 is left for the outlet: MSOLD is gone, MSI2 lay outside the range, and the
        // second, failed import removed nothing.
        Assert.Equal(new[] { "MSI1|210" }, TestDb.Query("select BILL_NO,TOTAL from POS_BILL_TRN_HIS where POSID=9301").Rows.Cast<DataRow>().Select(r => r[0] + "|" + Convert.ToDouble(r[1])).ToArray());
        foreach (string t in new[] { "POS_REC_TRN_HIS", "POS_TAX_TRN_HIS", "POS_ORDER_TRN_HIS" })
            Assert.Equal("MSI1", TestDb.Query("select BILL_NO from " + t + " where POSID=9301").Rows.Cast<DataRow>().Single()[0]);
        Assert.Equal("OMSI1", TestDb.Query("select ORDER_NO from POS_ITEM_TRN_HIS where POSID=9301").Rows.Cast<DataRow>().Single()[0]);
        // The deviation row is also looked up by day, since SeedOutlet does not clear
        // POS_ITEM_DEVIATION.
        Assert.Equal("MS Tea", TestDb.Query("select ITEM_DESC from POS_ITEM_DEVIATION where POSID=9301 and DT=@p0", day).Rows.Cast<DataRow>().Single()[0]);
    }

    // Two bills of 2012-05-07 (210 by MSU1, 100 by MSU2) and a cancelled one; the report shown
    // for that day, read from the preview's text.
    static string[] Receipt(string option)
    {
        DateTime day = new DateTime(2012, 5, 7);
        SeedOutlet();
        // Names settlement id 9301, which SeedBill writes, as "MS Cash", so the collection report
        // shows that name.
        TestDb.Exec("delete from POS_SETTLEMENT_MST where ID=9301; insert into POS_SETTLEMENT_MST(ID,SETT_DESC) values (9301,'MS Cash')");
        SeedBill("", day, "MSR1", 210);
        SeedBill("", day, "MSR2", 100, "B", "MSU2");
        SeedBill("", day, "MSR3", 50, "C");
        var form = Open(new frmReceiptPrinterReport());
        // Both labels get the same day; in .NET custom formats, "/" is the current culture's date
        // separator.
        Ui.Get<Label>(form, "lblfromDate").Text = Ui.Get<Label>(form, "lblToDate").Text = day.ToString("yyyy/MM/dd");
        Ui.Get<RadioButton>(form, option).Checked = true;
        // Showing the report raises exactly one message, whatever its text.
        Assert.Single(Ui.Messages(() => Ui.Call(form, "btnshow_Click", null, EventArgs.Empty)));
        form.Close();
        // The preview's text comes back through Get_ReturnValue and is split on line feeds only.
        return TestDb.Main.Get_ReturnValue().Split('\n');
    }

    [Fact]
    public void ReceiptPrinterReport_SaleReport_PreviewsTheDaysTotals()
    {
        // Names Tax1 "CGST" so that the report's first tax line carries that label.
        TestDb.Exec("update POS_CONFIG set Tax1='CGST',Tax2='SGST'");
        // Traced from the seeds: two billed rows count, Sub Total 290 = 200 + 90 taxable, CGST 10
        // = 5 + 5 from TAX1, and Net Total 310 = 210 + 100; the cancelled 50 is left out.
        string[] text = Receipt("optsalereport");

        Assert.Equal("SALE REPORT", text[1]);
        // Each total line is its label padded to 28 characters and its value right-aligned in 14.
        Assert.Contains("Bills".PadRight(28) + "2".PadLeft(14), text);
        Assert.Contains("Sub Total".PadRight(28) + "290.00".PadLeft(14), text);
        Assert.Contains("CGST".PadRight(28) + "10.00".PadLeft(14), text);
        Assert.Contains("Net Total".PadRight(28) + "310.00".PadLeft(14), text);
    }

    [Fact]
    public void ReceiptPrinterReport_Print_SendsTheTextRightAfterTheResetCodes()
    {
        const string printer = "MSReceiptTest";
        // The spool file lies in WINSPOOL_DIR, or else in a printers folder under TMPDIR or /tmp,
        // and is named after the printer with .prn.
        string file = System.IO.Path.Combine(Environment.GetEnvironmentVariable("WINSPOOL_DIR") ?? System.IO.Path.Combine(Environment.GetEnvironmentVariable("TMPDIR") ?? "/tmp", "printers"), printer + ".prn");
        TestDb.Exec("delete from POS_Printer where Printer=@p0; insert into POS_Printer(Flag,MachineName,SN,Printer) values('B',@p1,1,@p0)", printer, Environment.MachineName);
        // Deleting an old job first means the read below sees only what this run wrote.
        System.IO.File.Delete(file);
        try
        {
            var form = Open(new frmReceiptPrinterReport());
            Ui.Get<RadioButton>(form, "optsalereport").Checked = true;
            // Messages from printing are captured but not checked.
            Ui.Messages(() => Ui.Call(form, "btnPrint_Click", null, EventArgs.Empty));
            form.Close();
        }
        finally
        {
            // The printer row is removed even if the form throws.
            TestDb.Exec("delete from POS_Printer where Printer=@p0", printer);
        }
        byte[] job = System.IO.File.ReadAllBytes(file);
        // The job must start with exactly these six bytes, so nothing may be written ahead of
        // them.
        Assert.Equal(new byte[] { 0x1B, 0x1B, 0x40, 0x1B, 0x61, 1 }, job.Take(6).ToArray());
    }

    [Fact]
    public void ReceiptPrinterReport_UserWiseCollection_SubtotalsEachUser()
    {
        // Seeds one active user, so the user list has an item to check.
        TestDb.Exec("delete from POS_EMP_MST where UserID='MSU1'; insert into POS_EMP_MST(PROPERTY_ID,UserID,Name,Status) values (@p0,'MSU1','MS User','A')", Pid);
        var form = Open(new frmReceiptPrinterReport());
        Ui.Get<RadioButton>(form, "optuserwisecollection").Checked = true;
        CheckedListBox users = Ui.Get<CheckedListBox>(form, "checkedListBox1");
        users.SetItemChecked(0, true);
        // Select all, with something checked, clears the list of users.
        Ui.Get<CheckBox>(form, "chkselect").Checked = true;
        Assert.Empty(users.CheckedItems);
        form.Close();

        string[] text = Receipt("optuserwisecollection");

        // Drops the lines before the "Settlement" header; Skip(2) below then passes the header and
        // the line after it.
        string[] rows = text.SkipWhile(l => !l.StartsWith("Settlement")).ToArray();
        // Each user gets a header, one line per settlement with the name padded to 32 and the
        // amount in 10, and a right-aligned Sub Total: 210 for MSU1 and 100 for MSU2.
        Assert.Equal(new[] { "User : MSU1", "MS Cash".PadRight(32) + "210.00".PadLeft(10), "Sub Total".PadLeft(32) + "210.00".PadLeft(10),
            "User : MSU2", "MS Cash".PadRight(32) + "100.00".PadLeft(10), "Sub Total".PadLeft(32) + "100.00".PadLeft(10) },
            rows.Skip(2).Take(6).ToArray());
        // One line after MSU2's subtotal comes the grand total, 310 = 210 + 100; the cancelled
        // bill adds nothing.
        Assert.Equal("Total".PadRight(32) + "310.00".PadLeft(10), rows[9]);
    }
}
