/*
 * Tests for the stock, item-sales and miscellaneous report screens. They work against the shared
 * test database, with fixed IDs in the 9201 range and dates around 5 Mar 2013. The seed helpers
 * delete and then re-insert their rows. SeedBills calls SeedSales first and then rebuilds the
 * order, item and bill tables, including their _HIS and _MOD copies, for outlets 9201 and 9209.
 * Each test picks its inputs through Pick, Dates or Ui.Get and runs a handler through Shown or
 * Ui.Call. It then checks the report name or file and the rows that Rows joins with '|'. The
 * miscellaneous-report tests set the report code on TestDb.Main with Set_reportflag before they
 * open frmmiscellaneousreport.
 */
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
using static ReportViewer;

/// <summary>
/// Report screens, part B: each test seeds its rows (store, items and outlet 9201, documents
/// RB.. around 5 Mar 2013), drives the screen's own handler and reads what it handed its report.
/// </summary>
public class ReportsBTests
{
    /// <summary>
    /// Every date in the stock, sales and bill seeds is taken from this date, counted in days or
    /// hours from it.
    /// </summary>
    static readonly DateTime Day = new DateTime(2013, 3, 5);
    static int Pid => TestDb.Main.Get_PropertyId();

    // Inventory item 9201 in store 9201: opening balance 10 at 5; before Day a GRN of 4 at 6;
    // on Day a GRN of 5 at 7 and an issue of 3 at 5, and a manual increase of 2 and decrease of 1.
    static void SeedStock()
    {
        // Clears the store, the unit, the category, item 9201 and its quantity on hand, plus every
        // transaction and document header of store 9201. The later stock totals then depend only
        // on the rows inserted below.
        TestDb.Exec("delete from POS_STORE_MST where S_CODE=9201; delete from POS_UOM_MST where ID=9201; delete from POS_INV_CAT_MST where CAT_ID=9201; delete from POS_INV_ITEM_MST where ID=9201; delete from POS_INV_ITEM_QOH where ID=9201; delete from POS_INV_ITEM_TRN where S_CODE=9201; delete from POS_INV_BILL_TRN where S_CODE=9201");
        TestDb.Exec("insert into POS_STORE_MST(S_CODE,S_NAME,Status,Property_ID) values (9201,'RB Store','A',@p0)", Pid);
        TestDb.Exec("insert into POS_UOM_MST(ID,UOM_DESC,STATUS) values (9201,'RB Kg','A')");
        TestDb.Exec("insert into POS_INV_CAT_MST(CAT_ID,CAT_DESC,Status) values (9201,'RB Veg','A')");
        TestDb.Exec("insert into POS_INV_ITEM_MST(ID,NAME,CAT_CODE,Main_Unit,COST,Last_Rate,Status) values (9201,'RB Onion','9201',9201,4,6.5,1)");
        // The quantity on hand of 17 equals 10 opening + 4 + 5 + 2 in, less 3 + 1 out. The closing
        // quantities checked later match this figure.
        TestDb.Exec("insert into POS_INV_ITEM_QOH(ID,S_CODE,QOH,OP_Bal,OP_Rate,INACTIVE,MIN_LEVEL,Property_ID) values (9201,9201,17,10,5,0,20,@p0)", Pid);
        // Each entry holds the date, the reference, the transaction type, the quantity and the
        // rate. GR and MI add to stock, and IE and MD take from it.
        object[][] trn = { new object[] { Day.AddDays(-2), "RBG0", "GR", 4, 6 }, new object[] { Day, "RBG1", "GR", 5, 7 }, new object[] { Day, "RBI1", "IE", 3, 5 },
            new object[] { Day, "RBM1", "MI", 2, 5 }, new object[] { Day, "RBM2", "MD", 1, 5 } };
        for (int i = 0; i < trn.Length; i++)
        {
            // AUTO_ID runs from 29201 to 29205. The database computes the amount as quantity times
            // rate, for example 5 × 7 = 35 for RBG1.
            TestDb.Exec("insert into POS_INV_ITEM_TRN(AUTO_ID,DT,REF_NO,S_CODE,SNO,CODE,QTY,Rate,Amount,UOM,TRN_TYPE,Property_ID) values (@p0,@p1,@p2,9201,1,9201,@p3,@p4,@p3*@p4,9201,@p5,@p6)",
                29201 + i, trn[i][0], trn[i][1], trn[i][3], trn[i][4], trn[i][2], Pid);
            // A header row is written for each transaction, with the same date, reference and
            // type. Its supplier reference is "V" plus the reference, and its Time equals its
            // date.
            TestDb.Exec("insert into POS_INV_BILL_TRN(DT,REF_NO,S_CODE,TRN_TYPE,Supp_RefNo,Property_ID,Time) values (@p0,@p1,9201,@p2,@p3,@p4,@p0)", trn[i][0], trn[i][1], trn[i][2], "V" + trn[i][1], Pid);
        }
    }

    // Outlet 9201 with items 9201 (tea, cost 12) and 9202 (coffee, cost 15) on Day: order RB1 of 2
    // teas at 100 less 10% (live), NC order RB2 of a coffee at 50 (history), cancelled RB3.
    static void SeedSales()
    {
        TestDb.Exec("delete from POS_GROUP_MST where ID=9201; delete from POS_CAT_MST where ID=9201; delete from POS_KIT_MST where ID=9201; delete from POS_ITEM_MST where ID in (9201,9202); delete from POS_POS_MST where ID=9201");
        foreach (string t in new[] { "POS_BILL_TRN", "POS_ORDER_TRN", "POS_ITEM_TRN" })
            TestDb.Exec("delete from " + t + " where POSID=9201; delete from " + t + "_HIS where POSID=9201");
        TestDb.Exec("insert into POS_GROUP_MST(ID,Grp_Desc) values (9201,'RB Group')");
        TestDb.Exec("insert into POS_CAT_MST(ID,CAT_Desc,GrpID) values (9201,'RB Cat',9201)");
        TestDb.Exec("insert into POS_KIT_MST(ID,KIT_Desc) values (9201,'RB Kitchen')");
        TestDb.Exec("insert into POS_ITEM_MST(ID,ITEM_DESC,CATID,KITID,ITEM_COST,ITEM_OPEN,HSN_CODE) values (9201,'RB Tea',9201,9201,12,0,'0902'),(9202,'RB Coffee',9201,9201,15,0,'0901')");
        TestDb.Exec("insert into POS_POS_MST(Property_ID,ID,POS_DESC,POS_TYP,Status) values (@p0,9201,'RB Outlet','1','A')", Pid);
        // Each entry holds the table suffix, the bill number, the status, the item, the quantity,
        // the rate and the discount percent. The status Q marks the no-charge order, and only that
        // order gets "Owner" as its guest and its comp type.
        object[][] orders = { new object[] { "", "RB1", "B", 9201, 2, 100, 10 }, new object[] { "_HIS", "RB2", "Q", 9202, 1, 50, 0 }, new object[] { "", "RB3", "C", 9201, 5, 100, 0 } };
        foreach (object[] o in orders)
        {
            TestDb.Exec("insert into POS_ORDER_TRN" + o[0] + "(PROPERTY_ID,POSID,DT,ORDER_NO,Bill_No,STS,Tbl,UID,Time,Comp_Guest) values (@p0,9201,@p1,@p2,@p3,@p4,'T1','ADMIN',@p5,@p6)",
                Pid, Day, "O" + o[1], o[1], o[2], Day.AddHours(12), (string)o[2] == "Q" ? "Owner" : null);
            // Line RB1 is 2 teas at 100 less 10%, so it sells for 180, with 4.5 + 4.5 tax.
            // Cancelled RB3 has 5 teas, which none of the expected rows include.
            TestDb.Exec("insert into POS_ITEM_TRN" + o[0] + "(PROPERTY_ID,POSID,DT,ORDER_NO,S_NO,ITEMID,ITEM_QTY,ITEM_RATE,Order_Rate,ITEM_DISC,GrpID,STS,ITEM_TAX1,ITEM_TAX2,ITEM_TAX3,ITEM_TAX4,COMP_TYPE) values (@p0,9201,@p1,@p2,1,@p3,@p4,@p5,@p5,@p6,9201,@p7,4.5,4.5,0,0,@p8)",
                Pid, Day, "O" + o[1], o[3], o[4], o[5], o[6], o[2], (string)o[2] == "Q" ? "Owner" : null);
        }
    }

    // Outlet 9201 on Day, cashier RBU: billed orders RB1 (2 teas at 100 less 10%, paid 180 after
    // 20 off), RB2 (a coffee, history, bill void) and RB3 (a tea, bill pending); void KOT RB4,
    // unbilled KOT RB5 (3 teas, once 4), NC order RB6 (2 coffees for Owner); bill RB1 once 200
    // before a change; a table transfer. Outlet 9209's KOT ORB5 of that day: 7 coffees, once 9.
    static void SeedBills()
    {
        // The masters and items come from SeedSales. The sales rows that SeedSales seeded are then
        // deleted and rebuilt in the form listed above.
        SeedSales();
        foreach (string t in new[] { "POS_BILL_TRN", "POS_ORDER_TRN", "POS_ITEM_TRN" })
            TestDb.Exec("delete from " + t + " where POSID in (9201,9209); delete from " + t + "_HIS where POSID=9201; delete from " + t + "_MOD where POSID in (9201,9209)");
        TestDb.Exec("delete from POS_EMP_MST where USERID='RBU'; delete from POS_TBL_TRANSFER where REF_NO='RBT1'");
        TestDb.Exec("insert into POS_EMP_MST(ID,PROPERTY_ID,USERID,Name,Status) values (9201,@p0,'RBU','RB Cashier','A')", Pid);
        TestDb.Exec("insert into POS_TBL_TRANSFER(From_POS,To_POS,From_Tbl,To_Tbl,REF_NO,DT,Time,UID) values ('9201','9201','T1','T2','RBT1',@p0,@p0,'RBU')", Day);
        // These are the same fields as in SeedSales. The two _MOD entries are earlier versions:
        // one of bill RB1's order, and one of unbilled KOT RB5 when it had 4 teas.
        object[][] orders = { new object[] { "", "RB1", "B", 9201, 2, 100, 10 }, new object[] { "_HIS", "RB2", "B", 9202, 1, 50, 0 }, new object[] { "", "RB3", "B", 9201, 1, 100, 0 },
            new object[] { "", null, "C", 9202, 1, 50, 0 }, new object[] { "", null, "O", 9201, 3, 100, 0 }, new object[] { "", null, "Q", 9202, 2, 50, 0 }, new object[] { "_MOD", "RB1", "B", 9201, 2, 100, 0 }, new object[] { "_MOD", null, "O", 9201, 4, 100, 0 } };
        for (int i = 0; i < orders.Length; i++)
        {
            object[] o = orders[i];
            // The first six entries become ORB1 to ORB6. Entry 6 maps back to ORB1 and entry 7 to
            // ORB5, so each _MOD row shares its order number with the live order it versions. Only
            // _MOD rows get the extra SNO column, with the value 1.
            string no = "ORB" + (i < 6 ? i + 1 : i == 6 ? 1 : 5), mod = (string)o[0] == "_MOD" ? "SNO," : "", modValue = mod == "" ? "" : "1,";
            TestDb.Exec("insert into POS_ORDER_TRN" + o[0] + "(" + mod + "PROPERTY_ID,POSID,DT,ORDER_NO,Bill_No,STS,Tbl,UID,AUID,Time,DV_Time,Total,Comp_Guest) values (" + modValue + "@p0,9201,@p1,@p2,@p3,@p4,'T1','RBU','RBU',@p5,@p6,@p7,@p8)",
                Pid, Day, no, o[1], o[2], Day.AddHours(12), Day.AddHours(12.5), Convert.ToDouble(o[4]) * Convert.ToDouble(o[5]), (string)o[2] == "Q" ? "Owner" : null);
            // A _MOD item row also carries SN 1 and the bill number taken from @p8. For the live
            // and history tables, @p8 is passed but not used.
            TestDb.Exec("insert into POS_ITEM_TRN" + o[0] + "(" + (mod == "" ? "" : "SN,Bill_No,") + "PROPERTY_ID,POSID,DT,ORDER_NO,S_NO,ITEMID,ITEM_QTY,ITEM_RATE,Order_Rate,ITEM_DISC,GrpID,STS,COMP_TYPE) values (" + (mod == "" ? "" : "1,@p8,") + "@p0,9201,@p1,@p2,1,@p3,@p4,@p5,@p5,@p6,9201,@p7,@p9)",
                Pid, Day, no, o[3], o[4], o[5], o[6], o[2], o[1], (string)o[2] == "Q" ? "Owner" : null);
        }
        // Each entry holds the suffix, the bill number, the status, the total, the discount and
        // the subtotal. RB1 is paid at 180 after 20 off a subtotal of 200. Its _MOD row keeps the
        // earlier 200 with no discount.
        object[][] bills = { new object[] { "", "RB1", "P", 180, 20, 200 }, new object[] { "_HIS", "RB2", "C", 50, 0, 50 }, new object[] { "", "RB3", "B", 100, 0, 100 }, new object[] { "_MOD", "RB1", "P", 200, 0, 200 } };
        foreach (object[] b in bills)
            TestDb.Exec("insert into POS_BILL_TRN" + b[0] + "(" + ((string)b[0] == "_MOD" ? "SNO," : "") + "PROPERTY_ID,POSID,DT,BILL_NO,STS,TOTAL,DISC,SUB_TOTAL,Taxable,UID,AUID,Time,DV_Time,Tbl,Remark) values (" + ((string)b[0] == "_MOD" ? "1," : "") + "@p0,9201,@p1,@p2,@p3,@p4,@p5,@p6,@p4,'RBU','RBU',@p7,@p8,'T1',@p2)",
                Pid, Day, b[1], b[2], b[3], b[4], b[5], Day.AddHours((string)b[0] == "_MOD" ? 12.75 : 13), Day.AddHours(13.5));
        // Outlet 9209's KOT ORB5 has the same order number as outlet 9201's KOT. Its quantities
        // are 7 live and 9 in _MOD, and none of the expected rows include them, so every report
        // must filter by outlet.
        TestDb.Exec("insert into POS_ORDER_TRN_MOD(SNO,PROPERTY_ID,POSID,DT,ORDER_NO,STS,UID,AUID,Time,DV_Time) values (1,@p0,9209,@p1,'ORB5','O','RBU','RBU',@p2,@p2)", Pid, Day, Day.AddHours(12));
        foreach (string t in new[] { "", "_MOD" })
            TestDb.Exec("insert into POS_ITEM_TRN" + t + "(" + (t == "" ? "" : "SN,") + "PROPERTY_ID,POSID,DT,ORDER_NO,S_NO,ITEMID,ITEM_QTY,ITEM_RATE,STS) values (" + (t == "" ? "" : "1,") + "@p0,9209,@p1,'ORB5',1,9202,@p2,50,'O')", Pid, Day, t == "" ? 7 : 9);
    }

    /// <summary>
    /// Opens the item-sales screen in the given report mode, ticks RB Outlet and sets both dates to
    /// Day. IndexOf returns -1 for a missing outlet, and SetItemChecked then throws.
    /// </summary>
    static frmItemSalesReport ItemSales(string flag)
    {
        frmItemSalesReport form = Open(new frmItemSalesReport { ReportFlag = flag });
        CheckedListBox outlets = Ui.Get<CheckedListBox>(form, "lstpos");
        outlets.SetItemChecked(outlets.Items.IndexOf("RB Outlet"), true);
        Dates(form, Day, Day);
        return form;
    }

    // As the user picks an entry of the list.
    static void Pick(ComboBox combo, string text) => combo.SelectedIndex = combo.FindStringExact(text);

    /// <summary>
    /// The picker names default to the ones most screens use. The variance screen passes its own
    /// names.
    /// </summary>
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
        // The quantity-only file is expected first. The next part switches to the with-rate file.
        ReportDocument report = Shown(form, "btnok_Click", false);
        // The opening is 10 at 5 plus 4 at 6, which gives 14 and 74. Receipts are 5 at 7 plus 2 at
        // 5, which gives 7 and 45. Issues are 15 + 5 = 20, and closing is 17 and 74 + 45 − 20 =
        // 99.
        Assert.EndsWith("/RPT/RERP_INOUT_STOCK_REPORT.rpt", report.FileName);
        // Opening 10 + 4 (50 + 24), in 5 + 2 (35 + 10), out 3 + 1 (15 + 5).
        Assert.Equal(new[] { "RB Onion|RB Veg|14|74|7|45|4|20|17|99|RB Kg" },
            Rows(Data(report), "ItemCode='9201'", "ItemName", "Category", "OPNQty", "OPNVal", "RecQty", "RecVal", "ISSQty", "ISSVAL", "CloQty", "CloVal", "UOM"));

        // At the last purchase price up to the From date (the GRN of Day at 7).
        Ui.Get<RadioButton>(form, "optwithRate").Checked = true;
        // Setting the combo's Text is enough here; no list entry is selected.
        Ui.Get<ComboBox>(form, "cboRate").Text = "Last Purchase Price";
        report = Shown(form, "btnok_Click");
        Assert.EndsWith("/RPT/POS_INOUT_STOCK_REPORT.rpt", report.FileName);
        // All quantities are valued at 7: 14 × 7 = 98, 7 × 7 = 49, 4 × 7 = 28 and 17 × 7 = 119.
        Assert.Equal(new[] { "98|49|28|119" }, Rows(Data(report), "ItemCode='9201'", "OPNVal", "RecVal", "ISSVAL", "CloVal"));
    }

    [Fact]
    public void StockSummary_gives_stock_movement_from_the_opening_quantity()
    {
        SeedStock();
        // An HT row of Day, which neither the receipts nor the issues count.
        TestDb.Exec("insert into POS_INV_ITEM_TRN(AUTO_ID,DT,REF_NO,S_CODE,SNO,CODE,QTY,Rate,Amount,UOM,TRN_TYPE,Property_ID) values (29299,@p0,'RBH1',9201,1,9201,2,5,10,9201,'HT',@p1)", Day, Pid);
        // The HT row inserted above moves 2 units on Day. The unchanged receipt and issue totals
        // show that it is left out of both.
        frmstockSummary form = Open(new frmstockSummary());
        Pick(Ui.Get<ComboBox>(form, "cboStore"), "RB Store");
        Dates(form, Day, Day);
        // The handler name here is btnOK_Click, with OK in capitals, unlike most other screens.
        ReportDocument report = Shown(form, "btnOK_Click", false);
        Assert.EndsWith("/RPT/RERP_STOCK_MOVEMENT.rpt", report.FileName);
        // The movement counts receipts (GR, MI) and issues (IE, MD) of the range.
        Assert.Equal(new[] { "RB Onion|RB Veg|14|7|4|17|RB Kg" }, Rows(Data(report), "ItemCode='9201'", "ItemName", "Category", "OpQty", "RecQty", "ISSQty", "QOH", "UOM"));

        // The day's closing is the next day's opening.
        Dates(form, Day.AddDays(1), Day.AddDays(1));
        // The same form is reused for 6 Mar, so its store is still picked. The opening that day is
        // Day's closing of 17.
        Assert.Equal(new[] { "17" }, Rows(Data(Shown(form, "btnOK_Click")), "ItemCode='9201'", "OpQty"));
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
        // One row is returned for each manual movement, and the side it does not use stays empty:
        // MI is 2 at 5 = 10, and MD is 1 at 5 = 5.
        Assert.Equal(new[] { "9201|RB Onion|RB Store|2||10|", "9201|RB Onion|RB Store||1||5" }, Rows(Data(report), "code=9201", "code", "Name", "S_Name", "PIQTY", "PDQTY", "PIAMT", "PDAMT"));

        // Every store, items 9201 to 9201: another item's increase of the day is left out.
        TestDb.Exec("delete from POS_INV_ITEM_MST where ID=9202; delete from POS_INV_ITEM_TRN where CODE=9202");
        // Item 9202 is seeded only for this part, as a second item in store 9201 with an increase
        // on Day.
        TestDb.Exec("insert into POS_INV_ITEM_MST(ID,NAME,CAT_CODE,Main_Unit,Status) values (9202,'RB Garlic','9201',9201,1)");
        TestDb.Exec("insert into POS_INV_ITEM_TRN(AUTO_ID,DT,REF_NO,S_CODE,SNO,CODE,QTY,Rate,Amount,UOM,TRN_TYPE,Property_ID) values (29210,@p0,'RBM3',9201,1,9202,1,5,5,9201,'MI',@p1)", Day, Pid);
        form = Open(new frmVarianceReport());
        // Clearing the store text means the report covers every store.
        Ui.Get<ComboBox>(form, "cbostore").Text = "";
        // The chained assignment sets both range boxes to 9201.
        Ui.Get<TextBox>(form, "txtFrom").Text = Ui.Get<TextBox>(form, "TxtTo").Text = "9201";
        Dates(form, Day, Day, "dtpfrom", "dtpto");
        // Both rows are for 9201, so item 9202's increase of 1 falls outside the range.
        Assert.Equal(new[] { "9201", "9201" }, Rows(Data(Shown(form, "btnOK_Click")), "", "code"));
    }

    [Fact]
    public void InventoryLedger_lists_the_movements_and_opens_the_GRN_double_clicked()
    {
        SeedStock();
        frmInventoryLedger form = Open(new frmInventoryLedger());
        Pick(Ui.Get<ComboBox>(form, "cbostore"), "RB Store");
        Ui.Get<TextBox>(form, "txtItemCode").Text = "9201";
        Dates(form, Day, Day);
        // Ui.Call runs the handler directly with a null sender. The empty message list means the
        // grid loads without any message.
        Assert.Empty(Ui.Messages(() => Ui.Call(form, "btnShow_Click", null, EventArgs.Empty)));
        DataGridView grd = Ui.Get<DataGridView>(form, "grd");
        // Cell 1 holds the reference. This finds the row of the GRN from Day, RBG1.
        int grn = grd.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[1].Value == "RBG1").Index;
        Assert.Equal("GRN", grd.Rows[grn].Cells[4].Value);

        // Double-clicking cell 1 of that row must open exactly one GRN form, and Single fails on
        // none or on more than one. The form is closed afterwards, so later tests do not find it
        // still open.
        Ui.Call(form, "grd_CellDoubleClick", grd, new DataGridViewCellEventArgs(1, grn));
        frmGRN doc = Application.OpenForms.OfType<frmGRN>().Single();
        // The GRN shows RBG1's line of 5 at 7.
        Assert.Equal(new[] { "9201|RB Onion|RB Kg|5|7" }, Rows((DataTable)doc.Controls.OfType<DataGridView>().Single().DataSource, "", "CODE", "NAME", "UOM", "QTY", "Rate"));
        doc.Close();

        // The print handler runs on the same form, so it uses the store, item and dates already
        // set.
        ReportDocument report = Shown(form, "btnPrint_Click");
        Assert.Equal("RERP_INV_LEDGER", report.Name);
        // Each movement of Day with its side filled, and the opening row.
        Assert.Equal(new[] { "RBG1|9201 RB Onion|5|0|35|0", "RBI1|9201 RB Onion|0|3|0|15", "RBM1|9201 RB Onion|2|0|10|0", "RBM2|9201 RB Onion|0|1|0|5", "|9201 RB Onion|14|0|74|0" },
            Rows(Data(report), "", "RefNo", "Code", "recQty", "issQty", "recamt", "issAmt"));
    }

    [Fact]
    public void ItemSales_gives_sale_and_NC_quantities_per_line()
    {
        SeedSales();
        ReportDocument report = Shown(ItemSales("I"), "btnok_Click");
        Assert.Equal("RERP_ITEM_SALES", report.Name);
        // The tea sold 2 units for 180. The coffee of NC order RB2, read from history, counts as a
        // complimentary 1 unit at 50. Cancelled RB3's 5 teas are absent.
        Assert.Equal(new[] { "9201|RB Tea|RB Outlet|2|180|0|0", "9202|RB Coffee|RB Outlet|0|0|1|50" }, Rows(Data(report), "", "ItemCode", "ItemName", "POS", "SaleQty", "SaleValue", "CompQty", "CompValue"));
    }

    [Fact]
    public void ItemSales_export_writes_the_rows_to_an_xlsx_file()
    {
        SeedSales();
        frmItemSalesReport form = ItemSales("I");
        Ui.Get<CheckBox>(form, "chkexcel").Checked = true;
        // The workbook goes to a fixed temporary path. It is deleted first, so the file read below
        // can only be the one this run wrote.
        string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "rb-itemsales.xlsx");
        System.IO.File.Delete(path);
        // The export asks where to save: the test answers in the save dialog.
        Ui.Messages(() => Ui.Call(form, "btnok_Click", null, EventArgs.Empty), dialog =>
        {
            Button save = dialog.Controls.OfType<Button>().SingleOrDefault(b => b.Text == "Save");
            if (save == null) return false;
            dialog.Controls.OfType<ComboBox>().Single(c => c.Text == "ItemSales.xlsx").Text = path;
            save.PerformClick();
            return true;
        });
        form.Close();
        using (ClosedXML.Excel.XLWorkbook book = new ClosedXML.Excel.XLWorkbook(path))
        {
            ClosedXML.Excel.IXLWorksheet sheet = book.Worksheet(1);
            // Row 3 holds the headings, and the data starts on row 4.
            Assert.Equal("Item ID|Item Name|Sale Qty", string.Join("|", Enumerable.Range(1, 3).Select(c => sheet.Cell(3, c).GetString())));
            // The coffee's sale quantity is 0 because its only unit was NC. The total row adds the
            // sale quantities to 2.
            Assert.Equal(new[] { "9201|RB Tea|2", "9202|RB Coffee|0", "|Total|2" },
                Enumerable.Range(4, 3).Select(r => string.Join("|", Enumerable.Range(1, 3).Select(c => sheet.Cell(r, c).GetString()))).ToArray());
        }
    }

    [Fact]
    public void ItemTax_gives_amount_discount_and_taxes_of_billed_lines()
    {
        SeedSales();
        // Mode T is the tax report. Only the billed RB1 line shows: its gross amount of 200, the
        // discount of 20 and 4.5 for each of the first two taxes. The NC coffee is absent.
        ReportDocument report = Shown(ItemSales("T"), "btnok_Click");
        Assert.Equal("RERP_ITEM_TAX_DETAIL", report.Name);
        Assert.Equal(new[] { "9201|RB Tea|0902|2|200|20|4.5|4.5|0|0" }, Rows(Data(report), "", "ItemCode", "ItemName", "HSN", "qty", "Amount", "Discount", "tax1", "tax2", "tax3", "tax4"));
    }

    [Fact]
    public void ItemProfit_gives_sale_and_cost_values()
    {
        SeedSales();
        ReportDocument report = Shown(ItemSales("M"), "btnok_Click");
        Assert.Equal("RERP_ITEM_MARGIN_REPORT", report.Name);
        // Cost values are quantity times item cost: 2 × 12 = 24 for the tea and 1 × 15 = 15 for
        // the coffee. Sale values are 180 and 50.
        Assert.Equal(new[] { "9201|RB Tea|2|180|24", "9202|RB Coffee|1|50|15" }, Rows(Data(report), "", "ItemCode", "ItemName", "qty", "SalVal", "CostVal"));
    }

    [Fact]
    public void MiscellaneousReport_starts_on_the_months_first_day_in_a_month_first_culture()
    {
        CultureInfo culture = CultureInfo.CurrentCulture;
        // en-US puts the month before the day in dates. The old culture is restored in the finally
        // block.
        CultureInfo.CurrentCulture = new CultureInfo("en-US");
        // The report right that leaves the From date free.
        TestDb.Exec("delete from POS_USER_RIGHT where USERID='ADMIN'; insert into POS_USER_RIGHT(USERID,OP,MODULE,AD,MODI) values ('ADMIN','RD','S',1,0)");
        try
        {
            // The expected date comes from the program's own system date, not from the machine
            // clock.
            DateTime today = Convert.ToDateTime(TestDb.Main.Get_SYSDATE());
            TestDb.Main.Set_reportflag("BILLMOD");
            frmmiscellaneousreport form = Open(new frmmiscellaneousreport());
            // The From picker must open on the first day of the current month.
            Assert.Equal(new DateTime(today.Year, today.Month, 1), Ui.Get<DateTimePicker>(form, "dateTimePicker1").Value.Date);
            form.Close();
        }
        finally
        {
            CultureInfo.CurrentCulture = culture;
            // Removes the right row that was inserted for this test, so other tests run without
            // it.
            TestDb.Exec("delete from POS_USER_RIGHT where USERID='ADMIN'");
        }
    }

    [Fact]
    public void BillModificationLog_item_wise_selects_the_ticked_outlets_by_their_ID()
    {
        SeedSales();
        // The report code must be set before the form opens. Each miscellaneous-report test
        // follows this order.
        TestDb.Main.Set_reportflag("BILLMOD");
        frmmiscellaneousreport form = Open(new frmmiscellaneousreport());
        Ui.Get<RadioButton>(form, "optitem").Checked = true;
        CheckedListBox outlets = Ui.Get<CheckedListBox>(form, "lstpos");
        outlets.SetItemChecked(outlets.Items.IndexOf("RB Outlet"), true);
        Dates(form, Day, Day);
        ReportDocument report = Shown(form, "btnok_Click");
        Assert.IsType<POS_BILL_MOD_LOG>(report);
        // The selection formula lists the ticked outlet by its ID, 9201, rather than by its name.
        Assert.StartsWith("{pos_bill_Trn_Mod.POSID} in[9201] and ", report.RecordSelectionFormula);
    }

    [Fact]
    public void NcSummary_of_a_group_totals_the_groups_items_of_each_order()
    {
        SeedBills();
        TestDb.Exec("delete from POS_GROUP_MST where ID=9202; insert into POS_GROUP_MST(ID,Grp_Desc) values (9202,'RB Other')");
        // Adds a second NC line to ORB6, 1 of item 9203 at 30, after the coffees.
        TestDb.Exec("insert into POS_ITEM_TRN(PROPERTY_ID,POSID,DT,ORDER_NO,S_NO,ITEMID,ITEM_QTY,ITEM_RATE,STS) values (@p0,9201,@p1,'ORB6',2,9203,1,30,'Q')", Pid, Day);
        TestDb.Main.Set_reportflag("COMP");
        // Each pair holds a group and the expected "order|total" rows joined by ';'. The group RB
        // Other has no items on these orders, so it expects no rows.
        foreach (string[] group in new[] { new[] { "RB Group", "ORB6|100" }, new[] { "RB Other", "" } })
        {
            frmmiscellaneousreport form = Open(new frmmiscellaneousreport());
            Ui.Get<RadioButton>(form, "optSummary").Checked = true;
            Pick(Ui.Get<ComboBox>(form, "cbogroup"), group[0]);
            Dates(form, Day, Day);
            ReportDocument report = Shown(form, "btnok_Click");
            // The RB Group total of 100 for ORB6 is its two coffees at 50. The 30 line of item
            // 9203 is not part of it.
            Assert.Equal(group[1], string.Join(";", Rows(Data(report), "POS_Desc='RB Outlet'", "Order_No", "Total")));
        }
    }

    [Fact]
    public void NcReport_on_cost_price_of_a_group_lists_its_items_at_cost()
    {
        SeedBills();
        TestDb.Main.Set_reportflag("COMP");
        frmmiscellaneousreport form = Open(new frmmiscellaneousreport());
        Ui.Get<CheckBox>(form, "chkcostprice").Checked = true;
        Pick(Ui.Get<ComboBox>(form, "cbogroup"), "RB Group");
        Dates(form, Day, Day);
        ReportDocument report = Shown(form, "btnok_Click");
        // With cost price on, ORB6's coffee is valued at its cost of 15 rather than its rate of
        // 50.
        Assert.Equal(new[] { "ORB6|RB Coffee|15" }, Rows(Data(report), "POS_Desc='RB Outlet'", "Order_No", "Item_Desc", "Item_Rate"));
    }

    /// <summary>
    /// Each case gives the report code, the report name, the columns to read and the expected rows
    /// joined by ';', and optionally the option to tick. BILLMOD shows the _MOD bill of 200 at
    /// 12:45. The deleted ORDMOD case shows ORB5 as 3 now against 4 in _MOD, which is −1. BLCHK
    /// lists RB1 as paid and RB3 as pending, but not the void RB2. BILLPEN uses the same report
    /// name as BILLCAN.
    /// </summary>
    [Theory]
    [InlineData("BILLMOD", "RERP_BILL_MODIFY", "BillNo,orderno,itemname,itemqty,BillAmount,uid,time", "RB1|ORB1|RB Tea|2|200|RBU|12:45")]
    [InlineData("ORDMOD", "RERP_ORDER_MODIFY", "orderno,itemname,itemqty,uid,Cantime,sts", "ORB5|RB Tea|4|RB Cashier|12:30|O")]
    [InlineData("ORDMOD", "RERP_ORDER_MODIFY -Deleted", "orderno,itemname,itemqty,Auid,Cantime", "ORB5|RB Tea|-1|RB Cashier|12:30", "optSummary")]
    [InlineData("ORDREG", "RERP_Order_Register_Detail", "orderno,itemname,itemqty,BillNo,sts", "ORB1|RB Tea|2|RB1|B;ORB2|RB Coffee|1|RB2|B;ORB3|RB Tea|1|RB3|B;ORB4|RB Coffee|1||C;ORB5|RB Tea|3||O;ORB6|RB Coffee|2||Q")]
    [InlineData("TBLTR", "RERP_TBL_Transfer", "REF_NO,POS_DESC,From_Tbl,To_Tbl", "RBT1|RB Outlet|T1|T2")]
    [InlineData("COMP", "rerP_COMP_REPORT_DETAIL", "Order_No,Comp_Guest,item_desc,Item_Qty,Item_Rate", "ORB6|Owner|RB Coffee|2|50")]
    [InlineData("ORDCAN", "RERP_ORDER_CANCELLATION_DETAIL", "orderno,itemname,itemqty,itemrate,uid,Cantime", "ORB4|RB Coffee|1|50|RB Cashier|12:30")]
    [InlineData("ORDPEN", "RERP_ORDER_PENDING_ORDER_DETAIL", "orderno,itemname,itemqty,itemrate,uid", "ORB5|RB Tea|3|100|RB Cashier")]
    [InlineData("BLCHK", "RERP_BILL_CHECKLIST", "BillNo,Status,Amt,Discount,orderno,desc,qty", "RB1|Paid|180|20|ORB1|RB Tea|2;RB3|Pending|100|0|ORB3|RB Tea|1")]
    [InlineData("BILLCAN", "rerP_Bill_Cancellation_Detail", "Bill_No,Item_Desc,Item_Qty,Item_Rate,Total,UID", "RB2|RB Coffee|1|50|50|RB Cashier")]
    [InlineData("BILLPEN", "rerP_Bill_Cancellation_Detail", "Bill_No,Item_Desc,Item_Qty,Item_Rate,Total,UID", "RB3|RB Tea|1|100|100|RB Cashier")]
    [InlineData("DISBILL", "RERP_DISCOUNT_BILL_DETAIL", "Bill_No,Item_Desc,Item_Qty,Sub_Total,DISC,Total,ITEM_DISC", "RB1|RB Tea|2|200|20|180|10")]
    public void MiscellaneousReport_gives_the_rows_of_each_report_code(string code, string name, string columns, string rows, string option = "optDetail")
    {
        SeedBills();
        // The code must be set before the form opens.
        TestDb.Main.Set_reportflag(code);
        frmmiscellaneousreport form = Open(new frmmiscellaneousreport());
        Ui.Get<RadioButton>(form, option).Checked = true;
        CheckedListBox outlets = Ui.Get<CheckedListBox>(form, "lstpos");
        outlets.SetItemChecked(outlets.Items.IndexOf("RB Outlet"), true);
        Dates(form, Day, Day);
        ReportDocument report = Shown(form, "btnok_Click");
        Assert.Equal(name, report.Name);
        // Only the TBLTR case filters its rows, keeping the transfer seeded here, RBT1.
        Assert.Equal(rows.Split(';'), Rows(Data(report), code == "TBLTR" ? "REF_NO='RBT1'" : "", columns.Split(',')));
    }
}
