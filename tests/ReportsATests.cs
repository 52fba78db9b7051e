/*
 * Tests for the report screens, run with xUnit against the shared test database. Each test first
 * deletes and re-inserts its own rows with fixed IDs in the 9101 range through TestDb.Exec, then
 * opens a screen with Open. It sets the screen's controls by name through Ui.Get, runs the named
 * OK or print handler through Shown, and checks the ReportDocument that comes back: its type or
 * file, formula texts, and the rows that Rows projects from Data(report). Every expected string
 * joins the requested columns with '|' in the order they are listed. TestDb.Main and the current
 * culture are shared by all tests, so the tests that change them put them back in a finally block.
 */
using System;
using System.Collections;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using Restaurant.Reports;
using Xunit;
using static ReportViewer;

/// <summary>
/// Report screens: each test seeds its rows (outlet, guest and items 9101.., bills RA.. on
/// 5-6 Feb 2013), drives the screen's own OK handler and reads what it handed its report.
/// </summary>
public class ReportsATests
{
    /// <summary>
    /// The bill date of every seeded transaction. The hourly times and the February month checked
    /// below are all taken from this date.
    /// </summary>
    static readonly DateTime Day = new DateTime(2013, 2, 5);
    /// <summary>
    /// Read again on every use, so the rows seeded here carry the property ID of the shared main
    /// instance.
    /// </summary>
    static int Pid => TestDb.Main.Get_PropertyId();

    static void SeedMasters()
    {
        // Removes the fixed-ID master rows before inserting them again, so each run starts from
        // the same outlet, group, category, kitchen, items and guests.
        TestDb.Exec("delete from POS_GROUP_MST where ID=9101; delete from POS_CAT_MST where ID=9101; delete from POS_KIT_MST where ID=9101; delete from POS_ITEM_MST where ID in (9101,9102); delete from POS_POS_MST where ID=9101; delete from POS_Guest where ID in (9101,9102)");
        TestDb.Exec("insert into POS_GROUP_MST(ID,Grp_Desc) values (9101,'RA Group')");
        TestDb.Exec("insert into POS_CAT_MST(ID,CAT_Desc,GrpID) values (9101,'RA Cat',9101)");
        TestDb.Exec("insert into POS_KIT_MST(ID,KIT_Desc) values (9101,'RA Kitchen')");
        // The costs 12 and 15 come back as the Cost column of the item list. Both items share
        // category 9101, and that category belongs to group 9101.
        TestDb.Exec("insert into POS_ITEM_MST(ID,ITEM_DESC,CATID,KITID,ITEM_COST) values (9101,'RA Tea',9101,9101,12),(9102,'RA Coffee',9101,9101,15)");
        TestDb.Exec("insert into POS_POS_MST(Property_ID,ID,POS_DESC,Status) values (@p0,9101,'RA Outlet','A')", Pid);
        TestDb.Exec("insert into POS_Guest(ID,GuestName,Address_Line1,Address_Line2,Flag) values (9101,'RA Guest','Line 1','Line 2','D'),(9102,'RA Other','x','y','D')");
    }

    // Two bills of outlet 9101 on Day (guest 9101 at 10:30 for 210, guest 9102 at 13:15 for 100)
    // and a cancelled one, each with one order of item 9101 (2 x 100 less 10%, tax structure 9101).
    static void SeedBills(string suffix)
    {
        // Clears outlet 9101's rows from both the live and the _HIS tables. This keeps a test that
        // seeds one set from seeing rows that an earlier test left in the other set.
        foreach (string t in new[] { "POS_BILL_TRN", "POS_ORDER_TRN", "POS_ITEM_TRN" })
            foreach (string s in new[] { "", "_HIS" })
                TestDb.Exec("delete from " + t + s + " where POSID=9101");
        // These are parallel arrays, and index i describes one bill. RA3 has status C, so it is
        // the cancelled bill that the reports must leave out. Its total of 50 appears in none of
        // the expected sums.
        string[] bills = { "RA1", "RA2", "RA3" }, guests = { "9101", "9102", "9101" }, sts = { "B", "B", "C" }, times = { "10:30", "13:15", "14:00" };
        double[] totals = { 210, 100, 50 };
        for (int i = 0; i < 3; i++)
        {
            // Each @pN takes the Nth argument that follows. TOTAL, SUB_TOTAL and Taxable all get
            // the bill total. Every bill gets TAX1 1 and TAX2 2. Adding the parsed time to Day
            // gives the bill's timestamp, for example 2013-02-05 10:30.
            TestDb.Exec("insert into POS_BILL_TRN" + suffix + "(PROPERTY_ID,POSID,DT,BILL_NO,TOTAL,SUB_TOTAL,DISC,Taxable,NonTaxable,TAX1,TAX2,TAX3,TAX4,Pax,STS,GUEST,Time) values (@p0,9101,@p1,@p2,@p3,@p3,0,@p3,0,1,2,0,0,2,@p4,@p5,@p6)",
                Pid, Day, bills[i], totals[i], sts[i], guests[i], Day.Add(TimeSpan.Parse(times[i])));
            // Each bill gets one order, named "O" plus the bill number and holding the bill's
            // status. The order is tied back to its bill through Bill_No.
            TestDb.Exec("insert into POS_ORDER_TRN" + suffix + "(PROPERTY_ID,POSID,DT,ORDER_NO,Bill_No,STS) values (@p0,9101,@p1,@p2,@p3,@p4)", Pid, Day, "O" + bills[i], bills[i], sts[i]);
            // Every order has one line of item 9101: 2 at 100 is 200, and a 10% discount brings it
            // to ITEM_AMT 180. ITEM_TAX1 and ITEM_TAX2 are 4.5 each, which is 2.5% of 180.
            TestDb.Exec("insert into POS_ITEM_TRN" + suffix + "(PROPERTY_ID,POSID,DT,ORDER_NO,S_NO,ITEMID,ITEM_QTY,ITEM_RATE,ITEM_AMT,ITEM_DISC,TAXID,GrpID,STS,ITEM_TAX1,ITEM_TAX2,ITEM_TAX3,ITEM_TAX4) values (@p0,9101,@p1,@p2,1,9101,2,100,180,10,9101,9101,@p3,4.5,4.5,0,0)",
                Pid, Day, "O" + bills[i], sts[i]);
        }
    }

    // The index of the bound row whose ID is id.
    static int Find(IList items, string id) => items.Cast<DataRowView>().ToList().FindIndex(r => r["ID"].ToString() == id);

    /// <summary>
    /// Picks item 9101 by code and expects it listed with its group, its category and its cost.
    /// </summary>
    [Fact]
    public void ItemList_ByIdOrName_ListsTheCheckedItems()
    {
        SeedMasters();
        var form = Open(new frmItemList());
        // The code option must be set before ticking, because Find looks up the row whose ID is
        // 9101 in the list as it is bound at that moment. A missing row makes Find return -1, and
        // SetItemChecked then throws.
        Ui.Get<RadioButton>(form, "optcode").Checked = true;
        CheckedListBox list = Ui.Get<CheckedListBox>(form, "chklst");
        list.SetItemChecked(Find(list.Items, "9101"), true);

        ReportDocument report = Shown(form, "btnok_Click", false);

        Assert.IsType<RERP_ITEM_LIST_CAT>(report);
        Assert.Equal(new[] { "9101|RA Tea|RA Group|RA Cat|12" }, Rows(Data(report), "", "Code", "Description", "str2", "str3", "Cost"));
        // The formula text keeps its single quotes, so the comparison includes them.
        Assert.Equal("'Category'", report.DataDefinition.FormulaFields["str3"].Text);

        // By name the list holds the names; the ticked one is listed as by ID.
        Ui.Get<RadioButton>(form, "optdescription").Checked = true;
        // Only 9102 is expected below, so the tick on 9101 made under the code option does not
        // survive the switch to the name option.
        list.SetItemChecked(Find(list.Items, "9102"), true);
        report = Shown(form, "btnok_Click");
        Assert.Equal(new[] { "9102|RA Coffee|RA Group|RA Cat|15" }, Rows(Data(report), "", "Code", "Description", "str2", "str3", "Cost"));
    }

    [Fact]
    public void ItemList_RateList_ByOperationTypeO_ListsEachRateUnderItsOutlet()
    {
        SeedMasters();
        TestDb.Exec("delete from POS_POS_MST where ID=9102; delete from POS_Item_Rate where ID=9101; delete from POS_TAXSTRU where ID=9101");
        TestDb.Exec("insert into POS_POS_MST(Property_ID,ID,POS_DESC,Status) values (@p0,9102,'RA Outlet 2','A')", Pid);
        TestDb.Exec("insert into POS_TAXSTRU(ID,TaxStruName,Status) values (9101,'RA GST','A')");
        TestDb.Exec("insert into POS_Item_Rate(Property_ID,POSID,ID,Item_Rate,TAXID) values (@p0,9101,9101,20,9101),(@p0,9102,9101,25,9101)", Pid);
        // operationType is a non-public instance field of the shared main object, so it is read
        // and written by reflection. Its old value is kept so the finally block can restore it for
        // later tests.
        System.Reflection.FieldInfo operation = typeof(Restaurant.MainClass).GetField("operationType", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
        object type = operation.GetValue(TestDb.Main);
        operation.SetValue(TestDb.Main, "O");
        try
        {
            var form = Open(new frmItemList());
            Ui.Get<RadioButton>(form, "optratelist").Checked = true;
            // With no outlet chosen, each rate of item 9101 is listed under its own outlet: 25
            // under RA Outlet 2 and 20 under RA Outlet.
            Assert.Equal(new[] { "RA Outlet 2|25", "RA Outlet|20" }, Rows(Data(Shown(form, "btnok_Click", false)), "Code=9101", "str1", "cost"));

            ComboBox outlet = Ui.Get<ComboBox>(form, "cbopos");
            // After outlet 9101 is chosen, only that outlet's rate of 20 is left.
            outlet.SelectedIndex = Find(outlet.Items, "9101");
            Assert.Equal(new[] { "RA Outlet|20" }, Rows(Data(Shown(form, "btnok_Click")), "", "str1", "cost"));
        }
        finally
        {
            operation.SetValue(TestDb.Main, type);
        }
    }

    [Fact]
    public void CustomerReport_Detail_ListsTheGuestsItems()
    {
        SeedMasters();
        // The customer test needs guest 9101, who has billed RA1 and cancelled RA3. RA2 belongs to
        // guest 9102.
        SeedBills("");
        var form = Open(new frmCustomerReport());
        Ui.Get<RadioButton>(form, "optvelocity").Checked = true;
        Ui.Get<RadioButton>(form, "optdetail").Checked = true;
        Ui.Get<TextBox>(form, "txtCustomerID").Text = "9101";
        Ui.Get<DateTimePicker>(form, "dtpfromdate").Value = Day;
        Ui.Get<DateTimePicker>(form, "dtptodate").Value = Day;

        ReportDocument report = Shown(form, "btnok_Click");

        Assert.IsType<RERP_GUEST_DETAIL_TRN>(report);
        // Only RA1 is listed. RA3 has the same guest and date but is cancelled, and RA2 belongs to
        // the other guest.
        Assert.Equal(new[] { "RA1|RA Guest|Line 1 Line 2|RA Tea|2" }, Rows(Data(report), "", "BILL_NO", "GuestName", "Address", "Item_Desc", "Item_Qty"));
    }

    [Fact]
    public void GuestLedger_Detail_CarriesTheOpeningBalance()
    {
        SeedMasters();
        TestDb.Exec("delete from POS_Buyer_Vendor_Trn where GuestID=9101");
        // RA-R0 lies four days before the range and gives 500 received less 200 paid, which is
        // 300. That 300 is the opening figure carried on both rows inside the range, 5 to 6 Feb.
        TestDb.Exec("insert into POS_Buyer_Vendor_Trn(GuestID,Ref_No,DT,RecAmount,PayAmount,Payment_Remark) values (9101,'RA-R0',@p0,500,200,''),(9101,'RA-R1',@p1,300,0,'cash'),(9101,'RA-R2',@p2,0,100,'refund')",
            Day.AddDays(-4), Day, Day.AddDays(1));
        var form = Open(new frmGuestLedger());
        Ui.Get<TextBox>(form, "txtguestid").Text = "9101";
        Ui.Get<DateTimePicker>(form, "dateTimePicker1").Value = Day;
        Ui.Get<DateTimePicker>(form, "dateTimePicker2").Value = Day.AddDays(1);

        ReportDocument report = Shown(form, "btnok_Click");

        Assert.IsType<RERP_Buyer_Vendor_Detail>(report);
        Assert.Equal(new[] { "RA-R1|RA Guest|300|300|0|cash", "RA-R2|RA Guest|300|0|100|refund" }, Rows(Data(report), "", "refno", "guestname", "opening", "recamt", "payamt", "remark"));
        // The header formula shows both dates as dd/MM/yyyy.
        Assert.Equal("'Guest Ledger Detail From 05/02/2013 To 06/02/2013'", report.DataDefinition.FormulaFields["header"].Text);
    }

    [Fact]
    public void GstReport_BillWise_SplitsEachBillsTax()
    {
        SeedMasters();
        SeedBills("");
        TestDb.Exec("delete from POS_TAXCODE where ID in (9101,9102); delete from POS_TAXSTRUTRN where TaxStruID=9101");
        // Tax code 9101 has TaxType 0 and is read into the cgst column. Code 9102 has TaxType 1
        // and is read into the sgst column.
        TestDb.Exec("insert into POS_TAXCODE(ID,TaxName,TaxType,Status) values (9101,'RA CGST',0,'A'),(9102,'RA SGST',1,'A')");
        // Structure 9101 charges each of the two codes at a factor of 2.5 on the value. The seeded
        // lines reference this structure.
        TestDb.Exec("insert into POS_TAXSTRUTRN(TaxStruID,TaxSrNo,TaxCodeID,Factor,TaxOn) values (9101,1,9101,2.5,'Val'),(9101,2,9102,2.5,'Val')");
        // An untaxed line (structure 9102 has no taxes), read after a taxed one of the same bill.
        TestDb.Exec("insert into POS_ITEM_TRN(PROPERTY_ID,POSID,DT,ORDER_NO,S_NO,ITEMID,ITEM_QTY,ITEM_RATE,ITEM_AMT,ITEM_DISC,TAXID,GrpID,STS) values (@p0,9101,@p1,'ORA2',2,9101,1,50,50,0,9102,9101,'B')", Pid, Day);
        var form = Open(new frmGSTReport());
        CheckedListBox outlets = Ui.Get<CheckedListBox>(form, "lstpos");
        // Here the list items are compared as plain strings, unlike Find, which compares the ID of
        // a bound row.
        outlets.SetItemChecked(outlets.Items.IndexOf("RA Outlet"), true);
        Ui.Get<DateTimePicker>(form, "dateTimePicker1").Value = Day;
        Ui.Get<DateTimePicker>(form, "dateTimePicker2").Value = Day;

        ReportDocument report = Shown(form, "btnok_Click");

        Assert.IsType<RERP_GST_Report_Summary>(report);
        // Each taxed line of 180 gives 4.5 CGST and 4.5 SGST at 2.5 each. The added 50 line of RA2
        // shows zero taxes and zero rates, so the rates of RA2's taxed line, read just before it,
        // are not carried over to it. Cancelled RA3 is absent.
        Assert.Equal(new[] { "RA1|RA Tea|180|4.5|4.5|2.5|2.5", "RA2|RA Tea|180|4.5|4.5|2.5|2.5", "RA2|RA Tea|50|0|0|0|0" },
            Rows(Data(report), "", "BillNo", "ItemDesc", "Amt", "cgst", "sgst", "CGSTRate", "SGSTRate"));
    }

    [Fact]
    public void HourlySale_PutsEachBillInItsHour()
    {
        SeedMasters();
        SeedBills("");
        var form = Open(new frmhorlysalereport());
        ComboBox outlet = Ui.Get<ComboBox>(form, "cbopos");
        outlet.SelectedIndex = Find(outlet.Items, "9101");
        Ui.Get<DateTimePicker>(form, "dateTimePicker1").Value = Day;
        Ui.Get<DateTimePicker>(form, "dateTimePicker2").Value = Day;

        ReportDocument report = Shown(form, "btnok_Click");

        Assert.IsType<POS_Hourly_Sale_Bill_Old>(report);
        // RA1 was billed at 10:30 and falls in hour 10, shown as "10:00 - 11:00". RA2 at 13:15
        // falls in hour 13. Cancelled RA3 at 14:00 is not listed.
        Assert.Equal(new[] { "RA1|210|10|10:00 - 11:00", "RA2|100|13|13:00 - 14:00" }, Rows(Data(report), "", "BillNo", "Amount", "int1", "str"));
    }

    [Fact]
    public void MisReport_Monthly_SumsTheOutletsMonth()
    {
        SeedMasters();
        SeedBills("");
        var form = Open(new frmmisreport());
        ComboBox outlet = Ui.Get<ComboBox>(form, "cbopos");
        outlet.SelectedIndex = Find(outlet.Items, "9101");
        Ui.Get<DateTimePicker>(form, "dateTimePicker1").Value = Day;
        Ui.Get<DateTimePicker>(form, "dateTimePicker2").Value = Day;

        ReportDocument report = Shown(form, "btnok_Click");

        Assert.EndsWith("/RPT/month_wise_Sale_Chart.rpt", report.FileName);
        // The February total is 210 + 100 = 310. Cancelled RA3's 50 is not included.
        Assert.Equal(new[] { "February|310" }, Rows(Data(report), "", "Month", "amount"));

        // A culture of another calendar (the Thai year 2556 is 2013) bounds the same month.
        CultureInfo culture = CultureInfo.CurrentCulture;
        // Changing the culture moves the current thread onto the Thai Buddhist calendar. The
        // finally block restores the old culture so that later tests parse and format dates as
        // before.
        CultureInfo.CurrentCulture = new CultureInfo("th-TH");
        try
        {
            form = Open(new frmmisreport());
            outlet = Ui.Get<ComboBox>(form, "cbopos");
            outlet.SelectedIndex = Find(outlet.Items, "9101");
            Ui.Get<DateTimePicker>(form, "dateTimePicker1").Value = Day;
            Ui.Get<DateTimePicker>(form, "dateTimePicker2").Value = Day;
            Assert.Equal(new[] { "February|310" }, Rows(Data(Shown(form, "btnok_Click")), "", "Month", "amount"));
        }
        finally
        {
            CultureInfo.CurrentCulture = culture;
        }
    }

    [Fact]
    public void VariantReport_NamesEachBilledItemAndItsVariant()
    {
        SeedMasters();
        // Bills go into the _HIS tables here, so the variant report finds them in history.
        SeedBills("_HIS");
        TestDb.Exec("delete from POS_Variant where VARIANT_CODE=9101; delete from POS_Variant_TRN where POSID=9101");
        TestDb.Exec("insert into POS_Variant(GRP_CODE,VARIANT_CODE,VARIANT_NAME) values (9101,9101,'RA Large')");
        TestDb.Exec("insert into POS_Variant_TRN(Property_ID,POSID,DT,ORDER_No,ITEMID,S_No,Variant_Code,Variant_Qty) values (@p0,9101,@p1,'ORA1',9101,1,9101,2),(@p0,9101,@p1,'ORA3',9101,1,9101,2)", Pid, Day);
        var form = Open(new frmcombomodifierreport { RptFlag = "V" });
        Ui.Get<DateTimePicker>(form, "dateTimePicker1").Value = Day;
        Ui.Get<DateTimePicker>(form, "dateTimePicker2").Value = Day;

        ReportDocument report = Shown(form, "btnok_Click");

        // Only the billed ORA1 line is named, with its amount of 180. The variant on cancelled
        // ORA3 is not listed.
        Assert.Equal(new[] { "RA Tea|RA Large|180" }, Rows(Data(report), "", "ITEM_DESC", "Mod_Desc", "amt"));
    }

    [Fact]
    public void ModifierReport_ListsTheOutletsBilledLineOncePerModifier()
    {
        SeedMasters();
        SeedBills("");
        // SeedBills only clears outlet 9101, so outlet 9102's orders and lines are removed here
        // before they are seeded again below.
        TestDb.Exec("delete from POS_Modifier_Mst where Item_Code=9101; delete from POS_MODIFIER_Detail where POS_CODE in (9101,9102); delete from POS_ORDER_TRN where POSID=9102; delete from POS_ITEM_TRN where POSID=9102");
        TestDb.Exec("insert into POS_Modifier_Mst(mod_Code,Item_Code,Mod_Desc) values (1,9101,'RA No Sugar'),(2,9101,'RA Lemon')");
        // A billed line of another outlet, with a modifier, that the picked outlet leaves out.
        TestDb.Exec("insert into POS_ORDER_TRN(PROPERTY_ID,POSID,DT,ORDER_NO,STS) values (@p0,9102,@p1,'ORA1','B')", Pid, Day);
        TestDb.Exec("insert into POS_ITEM_TRN(PROPERTY_ID,POSID,DT,ORDER_NO,S_NO,ITEMID,ITEM_QTY,ITEM_RATE,ITEM_DISC) values (@p0,9102,@p1,'ORA1',1,9101,1,100,0)", Pid, Day);
        TestDb.Exec("insert into POS_MODIFIER_Detail(POS_CODE,DT,Order_No,Item_Code,SN,Modifier) values (9101,@p0,'ORA1',9101,1,1),(9101,@p0,'ORA1',9101,1,2),(9101,@p0,'ORA3',9101,1,1),(9102,@p0,'ORA1',9101,1,1)", Day);
        var form = Open(new frmcombomodifierreport { RptFlag = "M" });
        // The outlet is chosen by typing its name into the combo, not by selecting an index.
        Ui.Get<ComboBox>(form, "cbopos").Text = "RA Outlet";
        Ui.Get<DateTimePicker>(form, "dateTimePicker1").Value = Day;
        Ui.Get<DateTimePicker>(form, "dateTimePicker2").Value = Day;

        ReportDocument report = Shown(form, "btnok_Click");

        // ORA1's single line of 2 teas for 180 appears once for each of its two modifiers. ORA3 is
        // absent because it is cancelled, and outlet 9102's line is absent because only RA Outlet
        // was picked.
        Assert.Equal(new[] { "RA Tea|RA Lemon|2|180", "RA Tea|RA No Sugar|2|180" }, Rows(Data(report), "", "ITEM_DESC", "Mod_Desc", "ITEM_QTY", "amt"));
    }

    [Fact]
    public void Dashboard_Print_HandsTheDaysFiguresToLiveSale()
    {
        SeedMasters();
        SeedBills("_HIS");
        // Updates every POS_CONFIG row. The names CGST and SGST match the outlet subreport columns
        // read below.
        TestDb.Exec("update POS_CONFIG set Tax1='CGST',Tax2='SGST',Tax3='IGST',Tax4='CESS'");
        var form = Open(new Restaurant.frmDashboard());
        // Ui.Messages collects nothing while the date is set, which means changing the date by
        // itself raises no messages.
        Assert.Empty(Ui.Messages(() => Ui.Get<DateTimePicker>(form, "dateTimePicker1").Value = Day));

        ReportDocument report = Shown(form, "btnPrint_Click", false);

        Assert.IsType<POS_Live_Sale>(report);
        // RA Group's 360 is the two billed lines of 180 each. The cancelled line of 180 is not
        // counted.
        Assert.Equal(new[] { "RA Group|360" }, Rows((DataTable)report.Subreports[0].DataSource, "", "category", "amount"));
        // Total sales are 310 for RA1 and RA2. CGST is 2, which is 1 per bill, and SGST is 4,
        // which is 2 per bill.
        Assert.Equal(new[] { "RA Outlet|310|2|4" }, Rows((DataTable)report.Subreports[3].DataSource, "", "Outlet", "Total Sales", "CGST", "SGST"));
        Assert.Equal(new[] { "310", "2", "'Live Sale As On Date 05/02/2013 '" },
            new[] { "totalsale", "totalbills", "hd" }.Select(f => report.DataDefinition.FormulaFields[f].Text));

        // A day without bills shows zeros, not the figures of the day seen before it.
        Assert.Empty(Ui.Messages(() => Ui.Get<DateTimePicker>(form, "dateTimePicker1").Value = Day.AddDays(-1)));
        // Moving to 4 Feb, a day with no seeded bills, must reset both labels to zero figures.
        Assert.Equal(new[] { "0.00", "0" }, new[] { "lbltotalsale", "lbltotalbills" }.Select(l => Ui.Get<Label>(form, l).Text));
        form.Close();
    }
}
