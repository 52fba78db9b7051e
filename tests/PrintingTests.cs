/*
 * Drives the guest receipt form, the receipt and kitchen-ticket printing and the card reprint
 * screen, and checks both the saved rows and the printed text. Guest receipt output is read back
 * from a file named after the printer. Seed resets the 'GRT' rows, a settlement mode, a bill
 * printer for this machine and the next receipt number. The Restaurant.BillPrint and
 * Restaurant.OrderPrint types are created by reflection. Where no file is read, the generated text
 * comes from TestDb.Main.Get_ReturnValue.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Restaurant;
using Xunit;

public class PrintingTests
{
    const string Printer = "GuestReceiptTest";

    /// <summary>
    /// With neither WINSPOOL_DIR nor TMPDIR set, this is /tmp/printers/GuestReceiptTest.prn.
    /// </summary>
    static string PrintFile => Path.Combine(Environment.GetEnvironmentVariable("WINSPOOL_DIR") ?? Path.Combine(Environment.GetEnvironmentVariable("TMPDIR") ?? "/tmp", "printers"), Printer + ".prn");

    static void Seed()
    {
        TestDb.Exec("delete from POS_Buyer_Vendor_Trn where Ref_No like 'GRT%'");
        TestDb.Exec("delete from POS_Guest where Phone='9000000901'");
        TestDb.Exec("delete from POS_SETTLEMENT_MST where ID=9101");
        TestDb.Exec("insert into POS_SETTLEMENT_MST(ID,SETT_DESC,Status) values(9101,'GRT Cash','A')");
        TestDb.Exec("delete from POS_Printer where Printer=@p0", Printer);
        // Flag 'B' with this machine's name gives the form a bill printer to find on whichever
        // machine runs the tests.
        TestDb.Exec("insert into POS_Printer(Flag,MachineName,SN,Printer) values('B',@p0,1,@p1)", Environment.MachineName, Printer);
        // Every receipt then starts at GRT001. A save is expected to advance the number shown to
        // GRT002.
        TestDb.Exec("update POS_CONFIG set Guest_Receipt='GRT001'");
        // Removing the old file makes File.ReadAllText later see only this test's slip.
        File.Delete(PrintFile);
    }

    static frmGuestReceipt Fill(string phone, string name, string amount)
    {
        frmGuestReceipt frm = new frmGuestReceipt();
        frm.Show();
        // "Settlement" is saved as Flag 'S', and "GRT Cash" is the mode seeded as settlement 9101.
        Ui.Get<ComboBox>(frm, "cboReceiptType").Text = "Settlement";
        Ui.Get<TextBox>(frm, "txtGuestPhone").Text = phone;
        Ui.Get<TextBox>(frm, "txtGuestName").Text = name;
        Ui.Get<TextBox>(frm, "txtrecamount").Text = amount;
        Ui.Get<ComboBox>(frm, "cbopaymentMode").Text = "GRT Cash";
        return frm;
    }

    [Fact]
    public void GuestReceiptIsSavedAndPrinted()
    {
        Seed();
        frmGuestReceipt frm = Fill("9000000901", "GRT Guest", "250");
        // The number shown comes straight from POS_CONFIG.Guest_Receipt as set by Seed.
        Assert.Equal("GRT001", Ui.Get<TextBox>(frm, "txtrecno").Text);
        Assert.Empty(Ui.Messages(() => Ui.Call(frm, "btnOK_Click", frm, EventArgs.Empty)));
        // The join on GuestID shows that a guest row was created from the phone and name typed in.
        var saved = TestDb.Query("select a.RecAmount,a.Flag,b.GuestName from POS_Buyer_Vendor_Trn a,POS_Guest b where a.GuestID=b.ID and a.Ref_No='GRT001'");
        Assert.Equal(1, saved.Rows.Count);
        Assert.Equal(250.0, Convert.ToDouble(saved.Rows[0]["RecAmount"]));
        Assert.Equal("S", saved.Rows[0]["Flag"]);
        Assert.Equal("GRT Guest", saved.Rows[0]["GuestName"]);
        string slip = File.ReadAllText(PrintFile);
        Assert.Contains("Receipt No: GRT001", slip);
        // 250 is printed with two decimals.
        Assert.Contains("250.00", slip);
        Assert.Equal("GRT002", Ui.Get<TextBox>(frm, "txtrecno").Text);
        frm.Close();
    }

    [Fact]
    public void GuestReceiptForAVenueNotInTheListIsSavedWithoutOne()
    {
        Seed();
        frmGuestReceipt frm = Fill("9000000901", "GRT Guest", "300");
        // The type is switched to "Advance", and a venue name that matches no entry is typed in.
        Ui.Get<ComboBox>(frm, "cboReceiptType").Text = "Advance";
        Ui.Get<ComboBox>(frm, "cboVenue").Text = "GRT Garden";
        Assert.Empty(Ui.Messages(() => Ui.Call(frm, "btnOK_Click", frm, EventArgs.Empty)));
        var saved = TestDb.Query("select Flag,VenueID from POS_Buyer_Vendor_Trn where Ref_No='GRT001'");
        // The receipt is still saved, with Flag 'A' and VenueID 0.
        Assert.Equal("A|0", saved.Rows[0]["Flag"] + "|" + saved.Rows[0]["VenueID"]);
        frm.Close();
    }

    [Fact]
    public void GuestReceiptNeedsNameAndAmount()
    {
        Seed();
        frmGuestReceipt frm = Fill("9000000901", "", "250");
        // The name is checked first. Only after it is filled does the empty amount produce its own
        // message, and neither attempt saves a row.
        Assert.Equal(new[] { "Guest Name Can't be Blank" }, Ui.Messages(() => Ui.Call(frm, "btnOK_Click", frm, EventArgs.Empty)));
        Ui.Get<TextBox>(frm, "txtGuestName").Text = "GRT Guest";
        Ui.Get<TextBox>(frm, "txtrecamount").Text = "";
        Assert.Equal(new[] { "Receipt Amount Can't be Blank" }, Ui.Messages(() => Ui.Call(frm, "btnOK_Click", frm, EventArgs.Empty)));
        Assert.Equal(0, TestDb.Query("select * from POS_Buyer_Vendor_Trn where Ref_No like 'GRT%'").Rows.Count);
        frm.Close();
    }

    [Fact]
    public void GuestReceiptText()
    {
        Seed();
        // The same date is stored as DT and Party_Date and passed to PrintGuestReceipt, which must
        // find GRT050 on that day.
        DateTime dt = TestDb.Main.Get_SYSDATE();
        TestDb.Exec("insert into POS_Guest(PropertyID,GuestName,Flag,Status,Phone) values(1,'GRT Party','D','A','9000000901')");
        object guest = TestDb.Query("select ID from POS_Guest where Phone='9000000901'").Rows[0][0];
        TestDb.Exec("insert into POS_Buyer_Vendor_Trn(PropertyID,Ref_No,DT,PayAmount,RecAmount,Flag,GuestID,SETTID,Party_Date,Payment_Remark,Party_Remark) values(1,'GRT050',@p0,0,1200.5,'A',@p1,9101,@p0,'cheque 12','Birthday')", dt, guest);
        object billPrint = Activator.CreateInstance(typeof(frmGuestReceipt).Assembly.GetType("Restaurant.BillPrint"));
        // Any messages are ignored here. The test reads the text held by Get_ReturnValue
        // afterwards.
        Ui.Messages(() => Ui.Call(billPrint, "PrintGuestReceipt", dt, "GRT050", true));
        string text = TestDb.Main.Get_ReturnValue();
        Assert.Contains("Receipt No: GRT050", text);
        Assert.Contains("Guest   : GRT Party", text);
        // The stored Flag 'A' is printed as "Advance", and settlement 9101 as its description.
        Assert.Contains("Type    : Advance", text);
        Assert.Contains("Mode    : GRT Cash", text);
        Assert.Contains("Remark  : cheque 12", text);
        Assert.Contains("Birthday", text);
        // 1200.5 is printed with two decimals.
        Assert.Contains("1200.50", text);
    }

    [Fact]
    public void KitchenTicketThatCannotBePrintedIsReported()
    {
        DateTime dt = TestDb.Main.Get_SYSDATE();
        // Several statements in one call clear every row keyed 9501 from earlier runs.
        TestDb.Exec("delete from POS_ORDER_TRN where POSID=9501; delete from POS_ITEM_TRN where POSID=9501; delete from POS_POS_MST where ID=9501; delete from POS_KIT_MST where ID=9501; delete from POS_ITEM_MST where ID=9501; delete from POS_Printer where KIT_CODE='9501'");
        TestDb.Exec("insert into POS_POS_MST(Property_ID,ID,POS_DESC,POS_TYP,Status,order_Format,Order_After,Order_Before) values (@p0,9501,'KOT Outlet','1','A',1,0,0)", TestDb.Main.Get_PropertyId());
        TestDb.Exec("insert into POS_KIT_MST(ID,KIT_Desc) values (9501,'KOT Kitchen')");
        TestDb.Exec("insert into POS_ITEM_MST(ID,ITEM_DESC,KITID,ITEM_OPEN,Status) values (9501,'KOT Soup',9501,0,'A')");
        TestDb.Exec("insert into POS_ORDER_TRN(PROPERTY_ID,POSID,DT,ORDER_NO,Tbl,Pax,STS,UID,Time) values (@p0,9501,@p1,'K1','7',2,'O','ADMIN',@p1)", TestDb.Main.Get_PropertyId(), dt);
        TestDb.Exec("insert into POS_ITEM_TRN(POSID,DT,ORDER_NO,S_NO,ITEMID,ITEM_QTY,ITEM_RATE,ITEM_DISC,STS) values (9501,@p0,'K1',1,9501,1,100,0,'O')", dt);
        // The kitchen's printer can't take the job.
        TestDb.Exec("insert into POS_Printer(Flag,MachineName,SN,Printer,KIT_CODE) values('K',@p0,1,'no such/printer','9501')", Environment.MachineName);
        // OrderPrint is loaded from the assembly that holds frmCardReprint.
        object orderPrint = Activator.CreateInstance(typeof(frmCardReprint).Assembly.GetType("Restaurant.OrderPrint"));
        // A failed print must surface as exactly one message rather than an exception.
        Assert.Single(Ui.Messages(() => Ui.Call(orderPrint, "PrintOrder", dt, "9501", "K1", false, "N")));
    }

    [Fact]
    public void CardReprintShowsAPastDaysOperation()
    {
        // A fixed past day, stored in the history table POS_CARD_TRN_HIS.
        DateTime day = new DateTime(2012, 6, 1);
        TestDb.Exec("delete from POS_CARD_TRN_HIS where Ref_No='CRP1'");
        TestDb.Exec("insert into POS_CARD_TRN_HIS(PropertyID,Ref_No,DT,Head,Rec,Pay,Guest,C_NO,Session,SETTID,Remark,Time) values(1,'CRP1',@p0,'New',300,0,'','K91',1,0,'',@p0)", day);
        frmCardReprint frm = new frmCardReprint();
        frm.Show();
        // The reference help asks for the type before it lists anything.
        Assert.Equal(new[] { "Select Transaction Type" }, Ui.Messages(() => Ui.Call(frm, "btnbillhepsett_Click", frm, EventArgs.Empty)));
        Ui.Get<ComboBox>(frm, "cbotrntype").Text = "New";
        Ui.Get<DateTimePicker>(frm, "dateTimePicker1").Value = day;
        Ui.Get<TextBox>(frm, "txtrefno").Text = "CRP1";
        // The "Bill" message accompanies the reprint, and the reprinted text is read from
        // Get_ReturnValue.
        Assert.Equal(new[] { "Bill" }, Ui.Messages(() => Ui.Call(frm, "btnshow_Click", frm, EventArgs.Empty)));
        string text = TestDb.Main.Get_ReturnValue();
        Assert.Contains("Ref No  : CRP1", text);
        Assert.Contains("Card No : K91", text);
        Assert.Contains("300.00", text);
        frm.Close();
    }
}
