/*
 * Drives the bill settlement screen against the test database, calling its private handlers by
 * reflection through Ui and reading back rows through TestDb. xUnit builds a new instance for each
 * fact, so the constructor first wipes outlet 71's bill, order, item and receipt rows and reseeds
 * the outlet, settlement modes 71 to 73, item 71 and online type 71. Each fact seeds bills, opens
 * the form, picks the outlet before the bill, runs a handler, then checks the dialog texts
 * Ui.Messages collected and the bill's STS. In these facts STS is B before and P after full
 * settlement, C after cancel and Q after complimentary.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Restaurant;
using Xunit;

/// <summary>frmBillSettlement: settle, cancel, make complimentary and undo a settlement.</summary>
public class SettlementTests
{
    /// <summary>
    /// Outlet whose transaction rows the constructor clears, so each fact starts with no bills,
    /// orders, items or receipts here.
    /// </summary>
    const int Pos = 71;
    /// <summary>
    /// Program date used as DT, and for bills also as Time, in every seeded row.
    /// </summary>
    readonly DateTime dt;

    public SettlementTests()
    {
        // Reading TestDb.Main also builds the MainClass and the POS_CONFIG row, once per run,
        // before any seeding.
        dt = TestDb.Main.Get_SYSDATE();
        // Receipts are cleared too, so a payment left by an earlier fact cannot lower a bill's
        // balance.
        foreach (string table in new[] { "POS_BILL_TRN", "POS_ORDER_TRN", "POS_ITEM_TRN", "POS_REC_TRN" })
            TestDb.Exec("delete from " + table + " where POSID=@p0", Pos);
        TestDb.Exec("delete from POS_POS_MST where ID=@p0", Pos);
        // The description 'Settle Outlet' is the text Pick looks up exactly in each tab's outlet
        // list.
        TestDb.Exec("insert into POS_POS_MST (Property_ID,ID,POS_DESC,Status) values (@p0,@p1,'Settle Outlet','A')", TestDb.Main.Get_PropertyId(), Pos);
        TestDb.Exec("delete from POS_SETTLEMENT_MST where ID in (71,72,73)");
        // Three modes with types C, R and P; the prepaid card fact pays with 'Settle Card', type
        // P.
        TestDb.Exec("insert into POS_SETTLEMENT_MST (ID,SETT_DESC,SETT_TYP,Status) values (71,'Settle Cash','C','A'),(72,'Settle Visa','R','A'),(73,'Settle Card','P','A')");
        TestDb.Exec("delete from POS_ITEM_MST where ID=71");
        TestDb.Exec("insert into POS_ITEM_MST (ID,ITEM_DESC,ITEM_OPEN,Status) values (71,'Settle Soup',0,'A')");
        TestDb.Exec("delete from POS_ONLINE_MST where ID=71");
        // The complimentary fact picks this row by its description 'Settle Steff' from the type
        // dialog.
        TestDb.Exec("insert into POS_ONLINE_MST (ID,Description,Status,Flag) values (71,'Settle Staff','A','CM')");
    }

    // A bill of one line (two soups at 150) on table 7, with the given status.
    void Bill(string billNo, string sts)
    {
        // The total of 300 with zero taxes and discount makes the starting balance 300, on table
        // 7.
        TestDb.Exec("insert into POS_BILL_TRN (PROPERTY_ID,POSID,DT,BILL_NO,TOTAL,STS,UID,Time,Tbl,Taxable,NonTaxable,TAX1,TAX2,TAX3,TAX4,DISC) values (@p0,@p1,@p2,@p3,300,@p4,'ADMIN',@p2,'7',0,0,0,0,0,0,0)", TestDb.Main.Get_PropertyId(), Pos, dt, billNo, sts);
        // The bill number is reused as the order number and as Bill_No, which links order, bill
        // and items.
        TestDb.Exec("insert into POS_ORDER_TRN (PROPERTY_ID,POSID,DT,ORDER_NO,Tbl,Pax,STS,Bill_No,Total) values (@p0,@p1,@p2,@p3,'7',2,@p4,@p3,300)", TestDb.Main.Get_PropertyId(), Pos, dt, billNo, sts);
        // One line of 2 × 150 = 300, matching the bill total; the item rows get the same status as
        // the bill.
        TestDb.Exec("insert into POS_ITEM_TRN (POSID,DT,ORDER_NO,S_NO,ITEMID,ITEM_QTY,ITEM_RATE,ITEM_AMT,STS) values (@p0,@p1,@p2,1,71,2,150,300,@p3)", Pos, dt, billNo, sts);
    }

    /// <summary>
    /// Rows[0] throws when the bill row is missing, so a vanished bill fails the fact rather than
    /// giving a status.
    /// </summary>
    string Status(string billNo) => TestDb.Query("select STS from POS_BILL_TRN where POSID=@p0 and BILL_NO=@p1", Pos, billNo).Rows[0][0].ToString();

    /// <summary>
    /// Reflection reaches the form's private designer fields by name.
    /// </summary>
    static T Control<T>(frmBillSettlement form, string name) => Ui.Get<T>(form, name);

    // Picks an entry of a list as the user does, by its text.
    static void Pick(frmBillSettlement form, string combo, string text)
    {
        ComboBox cbo = Ui.Get<ComboBox>(form, combo);
        // FindStringExact returns -1 for unknown text, which just clears the selection, so a wrong
        // text fails only at a later assertion.
        cbo.SelectedIndex = cbo.FindStringExact(text);
    }

    // Takes a bill as the bill help does: its number, then the combo's SelectedIndexChanged.
    static void Choose(frmBillSettlement form, string combo, string billNo)
    {
        Ui.Get<ComboBox>(form, combo).Text = billNo;
        // The handler is invoked directly with the form as sender, as the bill help does after
        // filling the number.
        Ui.Call(form, combo + "_SelectedIndexChanged", form, EventArgs.Empty);
    }

    // Answers a bill help as the user does, double-clicking the bill's row.
    static Func<Form, bool> HelpPick(string billNo) => dialog =>
    {
        // A dialog with no grid gives null, so row is null and false is returned, leaving
        // Ui.Messages to record and close it.
        DataGridView grid = dialog.Controls.OfType<DataGridView>().SingleOrDefault();
        // The bill is matched on the first column's text.
        DataGridViewRow row = grid?.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => r.Cells[0].Value.ToString() == billNo);
        if (row == null) return false;
        // OnCellDoubleClick is protected, so it is reached by reflection; returning true keeps
        // Ui.Messages from recording or closing this dialog.
        Ui.Call(grid, "OnCellDoubleClick", new DataGridViewCellEventArgs(0, row.Index));
        return true;
    };

    static frmBillSettlement Open()
    {
        frmBillSettlement form = new frmBillSettlement();
        // Show rather than ShowDialog keeps the test thread running; dialogs opened later are
        // closed by Ui.Messages' timer.
        form.Show();
        return form;
    }

    /// <summary>
    /// Returns every dialog text the handler raised; an empty list means it ran without a message.
    /// </summary>
    static List<string> Click(frmBillSettlement form, string handler) => Ui.Messages(() => Ui.Call(form, handler, form, EventArgs.Empty));

    frmBillSettlement SettlementOf(string billNo)
    {
        frmBillSettlement form = Open();
        Pick(form, "cboSettPOS", "Settle Outlet");
        // Outlet first, then the bill combo's Enter handler, then the bill, the order a user's
        // focus and clicks produce.
        Ui.Call(form, "cboSettBillNo_Enter", form, EventArgs.Empty);
        Choose(form, "cboSettBillNo", billNo);
        return form;
    }

    void Settle(frmBillSettlement form, string mode, string amount)
    {
        Pick(form, "cboSettMode", mode);
        Control<TextBox>(form, "txtSettAmt").Text = amount;
        // Any dialog at all, error or not, fails the fact.
        Assert.Empty(Click(form, "btnOK_Click"));
    }

    [Fact]
    public void Settles_a_bill_over_two_modes()
    {
        Bill("S7101", "B");
        using (frmBillSettlement form = SettlementOf("S7101"))
        {
            Assert.Equal("300.00", Control<TextBox>(form, "txtSettBalAmt").Text);
            // Paying 100 of 300 leaves the bill open (B); re-choosing the bill reloads the
            // balance, 300 − 100 = 200, and paying the 200 makes it P.
            Settle(form, "Settle Cash", "100");
            Assert.Equal("B", Status("S7101"));
            Choose(form, "cboSettBillNo", "S7101");
            Assert.Equal("200.00", Control<TextBox>(form, "txtSettBalAmt").Text);
            Settle(form, "Settle Visa", "200");
        }
        Assert.Equal("P", Status("S7101"));
        DataTable rec = TestDb.Query("select SETTID,Amount from POS_REC_TRN where POSID=@p0 and BILL_NO='S7101' order by SETTID", Pos);
        Assert.Equal(new[] { "71:100", "72:200" }, rec.Rows.Cast<DataRow>().Select(r => r[0] + ":" + Convert.ToDouble(r[1])));
    }

    [Fact]
    public void Settling_asks_for_a_bill_and_refuses_more_than_the_balance()
    {
        Bill("S7102", "B");
        using (frmBillSettlement form = Open())
        {
            // With no bill chosen, each tab's OK asks for one, with its own wording on the Undo
            // Cancel tab.
            Assert.Equal(new[] { "Select Bill Number" }, Click(form, "btnOK_Click"));
            Pick(form, "cboposundo", "Settle Outlet");
            Assert.Equal(new[] { "Bill No Can't be Blank" }, Click(form, "btnokundocancel_Click"));
            Pick(form, "cboupdatepos", "Settle Outlet");
            Assert.Equal(new[] { "Select Bill Number" }, Click(form, "btnsettupdateok_Click"));
        }
        using (frmBillSettlement form = SettlementOf("S7102"))
        {
            // One more than the 300 balance; the refusal leaves the bill at B.
            Control<TextBox>(form, "txtSettAmt").Text = "301";
            Assert.Equal(new[] { "Settlement Amount Can't be Greater Than Balance Amount" }, Click(form, "btnOK_Click"));
        }
        Assert.Equal("B", Status("S7102"));
    }

    [Fact]
    public void A_prepaid_card_pays_no_more_than_its_balance()
    {
        Bill("S7107", "B");
        TestDb.Exec("delete from POS_CARD_MASTER where Card_No='C71'");
        // Card balance 100, with Guest '71' pointing at the POS_GUEST row whose name the Leave
        // handler shows.
        TestDb.Exec("insert into POS_CARD_MASTER (PropertyID,Card_No,DT,Session,Balance,Guest) values (@p0,'C71',@p1,1,100,'71')", TestDb.Main.Get_PropertyId(), dt);
        TestDb.Exec("delete from POS_GUEST where ID=71");
        TestDb.Exec("insert into POS_GUEST (PropertyID,ID,GuestName) values (@p0,71,'Settle Guest')", TestDb.Main.Get_PropertyId());
        using (frmBillSettlement form = SettlementOf("S7107"))
        {
            Pick(form, "cboSettMode", "Settle Card");
            Control<TextBox>(form, "txtccNo").Text = "C71";
            Assert.Empty(Ui.Messages(() => Ui.Call(form, "txtccNo_Leave", form, EventArgs.Empty)));
            Assert.Equal("Settle Guest", Control<TextBox>(form, "txtDescription").Text);
            // 150 exceeds the card's 100 though not the bill's 300, so only the card check refuses
            // it.
            Control<TextBox>(form, "txtSettAmt").Text = "150";
            Assert.Equal(new[] { "Insufficient Card Balance" }, Click(form, "btnOK_Click"));
        }
        Assert.Equal("B", Status("S7107"));
    }

    frmBillSettlement CancelOf(string billNo, string reason)
    {
        frmBillSettlement form = Open();
        Pick(form, "cboCancelPos", "Settle Outlet");
        Ui.Call(form, "cboCancelBillNo_Enter", form, EventArgs.Empty);
        Choose(form, "cboCancelBillNo", billNo);
        // The reason is set here, so an empty reason can be tested through the same helper.
        Control<TextBox>(form, "txtReason").Text = reason;
        return form;
    }

    [Fact]
    public void Cancels_a_bill_with_its_reason()
    {
        Bill("S7103", "B");
        using (frmBillSettlement form = CancelOf("S7103", "Wrong table"))
        {
            // Column 2 of the cancel grid holds the item description.
            Assert.Equal("Settle Soup", Control<DataGridView>(form, "grdcancel").Rows[0].Cells[2].Value);
            Assert.Empty(Click(form, "btnokCancel_Click"));
        }
        Assert.Equal("C", Status("S7103"));
        Assert.Equal("Wrong table", TestDb.Query("select Reason from POS_BILL_TRN where POSID=@p0 and BILL_NO='S7103'", Pos).Rows[0][0]);
    }

    [Fact]
    public void Cancelling_needs_a_reason_and_the_otp_sent_to_whatsapp()
    {
        Bill("S7104", "B");
        using (frmBillSettlement form = CancelOf("S7104", ""))
            Assert.Equal(new[] { "Reason Can't be Blank" }, Click(form, "btnokCancel_Click"));
        // Switches OTP on for every POS_CONFIG row; the finally nulls these columns again, so
        // later facts run without OTP even if this one fails.
        TestDb.Exec("update POS_CONFIG set Otp_Auth=1, Otp_Operation='OTP#1', Otp_Mobile='9800000071'");
        try
        {
            // Two dialogs in order: the prompt recorded by its title "OTP", closed unanswered,
            // then "Incorrect Otp".
            using (frmBillSettlement form = CancelOf("S7104", "Wrong table"))
                Assert.Equal(new[] { "OTP", "Incorrect Otp" }, Click(form, "btnokCancel_Click"));
        }
        finally
        {
            TestDb.Exec("update POS_CONFIG set Otp_Auth=null, Otp_Operation=null, Otp_Mobile=null");
        }
        Assert.Equal("B", Status("S7104"));
        // The log is read from WHATSAPP_MESSAGES, else whatsapp-messages.txt under TMPDIR or /tmp;
        // one line must hold both the mobile number and the bill number.
        string messages = Environment.GetEnvironmentVariable("WHATSAPP_MESSAGES") ?? Path.Combine(Environment.GetEnvironmentVariable("TMPDIR") ?? "/tmp", "whatsapp-messages.txt");
        Assert.Contains(File.ReadLines(messages), line => line.Contains("9800000071") && line.Contains("S7104"));
    }

    [Fact]
    public void Makes_a_bill_complimentary()
    {
        Bill("S7105", "B");
        using (frmBillSettlement form = CancelOf("S7105", "Owner's guest"))
        {
            // Checked, the cancel OK makes the bill complimentary instead of cancelled.
            Control<CheckBox>(form, "chkChangeBilltoComplimentary").Checked = true;
            Ui.Messages(() => Ui.Call(form, "btnokCancel_Click", form, EventArgs.Empty), dialog =>
            {
                // Other dialogs return false and are closed; the collected texts are discarded, so
                // they do not fail this fact.
                if (!(dialog is frmselectNCType)) return false;
                ListBox types = Ui.Get<ListBox>(dialog, "lstType");
                types.SelectedIndex = types.FindStringExact("Settle Staff");
                // Choosing 'Settle Staff' and pressing the dialog's OK completes the complimentary
                // change, giving STS Q.
                Ui.Call(dialog, "btnOK_Click", dialog, EventArgs.Empty);
                return true;
            });
        }
        Assert.Equal("Q", Status("S7105"));
    }

    [Fact]
    public void Undoes_a_cancellation_and_takes_its_returned_stock_out_again()
    {
        Bill("S7108", "C");
        // Fills the fields a cancel leaves on the bill; the undo must clear Reason and AUID.
        TestDb.Exec("update POS_BILL_TRN set Reason='Wrong table',AUID='ADMIN',DV_Time=@p1 where POSID=@p0 and BILL_NO='S7108'", Pos, dt);
        // Stock 12 with a receipt of 2 from the cancel; undoing it should leave 12 − 2 = 10 and
        // remove that receipt row.
        TestDb.Exec("update POS_ITEM_MST set Qty=12 where ID=71");
        // Removing any earlier row first keeps reruns from adding a second one.
        TestDb.Exec("delete from POS_STOCK_OPERATION where Remark='Bill Cancel S7108'");
        TestDb.Exec("insert into POS_STOCK_OPERATION (Ref_No,DT,Property_ID,Trn_Type,Rec,Iss,ItemID,Remark) values ('S71',@p0,@p1,'C',2,0,71,'Bill Cancel S7108')", dt, TestDb.Main.Get_PropertyId());
        using (frmBillSettlement form = Open())
        {
            // The help lists the Undo Cancel tab's own day, whatever the Cancel tab's date.
            Control<DateTimePicker>(form, "dtpCancelDate").Value = dt.AddDays(-1);
            Pick(form, "cboposundo", "Settle Outlet");
            // The help's grid is answered by double-clicking S7108, so no dialog text should
            // remain.
            Assert.Empty(Ui.Messages(() => Ui.Call(form, "btnundobillhelp_Click", form, EventArgs.Empty), HelpPick("S7108")));
            Assert.Equal("300.00", Control<DataGridView>(form, "grdundocanbills").Rows[0].Cells[1].Value);
            Assert.Equal("Settle Soup", Control<DataGridView>(form, "dataGridView3").Rows[0].Cells[2].Value);
            Assert.Empty(Click(form, "btnokundocancel_Click"));
        }
        // Joins bill, order and items on outlet and bill or order number, taking the first row.
        DataRow bill = TestDb.Query("select b.Reason,b.AUID,o.STS as OSTS,i.STS as ISTS from POS_BILL_TRN b,POS_ORDER_TRN o,POS_ITEM_TRN i where b.POSID=@p0 and b.BILL_NO='S7108' and o.POSID=b.POSID and o.Bill_No=b.BILL_NO and i.POSID=o.POSID and i.ORDER_NO=o.ORDER_NO", Pos).Rows[0];
        Assert.Equal("B", Status("S7108"));
        // DBNull prints as empty, so "||B|B" means Reason and AUID were cleared and order and item
        // are B again.
        Assert.Equal("||B|B", string.Join("|", bill.ItemArray));
        Assert.Equal(10, Convert.ToDouble(TestDb.Query("select Qty from POS_ITEM_MST where ID=71").Rows[0][0]));
        Assert.Empty(TestDb.Query("select * from POS_STOCK_OPERATION where Remark='Bill Cancel S7108'").Rows);
        // Settling the full 300 afterwards shows the bill is open for payment again.
        using (frmBillSettlement form = SettlementOf("S7108"))
            Settle(form, "Settle Cash", "300");
        Assert.Equal("P", Status("S7108"));
    }

    [Fact]
    public void Changes_a_cash_settlement_to_card_for_the_bill_amount_only()
    {
        Bill("S7109", "P");
        // A paid bill with one cash receipt of 300 whose REF_NO R71 must survive the change.
        TestDb.Exec("insert into POS_REC_TRN (PROPERTY_ID,POSID,DT,BILL_NO,SETTID,Amount,SETT_TYP,SETT_DATE,UID,REF_NO) values (@p0,@p1,@p2,'S7109',71,300,'B',@p2,'ADMIN','R71')", TestDb.Main.Get_PropertyId(), Pos, dt);
        using (frmBillSettlement form = Open())
        {
            Pick(form, "cboupdatepos", "Settle Outlet");
            Assert.Empty(Ui.Messages(() => Ui.Call(form, "btnbillhelpupdate_Click", form, EventArgs.Empty), HelpPick("S7109")));
            Assert.Equal("300.00", Control<TextBox>(form, "txtsettupdate").Text);
            Assert.Equal("Settle Cash", Control<ComboBox>(form, "cboupdatesett").Text);
            Pick(form, "cboupdatesett", "Settle Visa");
            // The card number typed for the Visa mode is expected back in CC_No.
            Control<TextBox>(form, "txtupdtcc").Text = "4111";
            // 250 is not the 300 bill amount, so the change is refused until 300 is entered.
            Control<TextBox>(form, "txtsettupdate").Text = "250";
            Assert.Equal(new[] { "Settlement Amount Should be Equal to Bill Amount" }, Click(form, "btnsettupdateok_Click"));
            Control<TextBox>(form, "txtsettupdate").Text = "300";
            Assert.Empty(Click(form, "btnsettupdateok_Click"));
        }
        DataTable rec = TestDb.Query("select SETTID,Amount,CC_No,REF_NO,SETT_TYP from POS_REC_TRN where POSID=@p0 and BILL_NO='S7109'", Pos);
        // Still a single row, changed in place: mode 72, amount 300, the new card number, the same
        // REF_NO and SETT_TYP.
        Assert.Equal(new[] { "72|300|4111|R71|B" }, rec.Rows.Cast<DataRow>().Select(r => string.Join("|", r[0], Convert.ToDouble(r[1]), r[2], r[3], r[4])));
        Assert.Equal("P", Status("S7109"));
    }

    // Bill billNo settled in full by card card at outlet pos: its receipt and card payment.
    void PaidByCard(int pos, string billNo, string card)
    {
        // The receipt's REF_NO is "R" plus the card number, and the card row's Ref_No uses the
        // same value.
        TestDb.Exec("insert into POS_REC_TRN (PROPERTY_ID,POSID,DT,BILL_NO,SETTID,Amount,SETT_TYP,SETT_DATE,UID,REF_NO) values (@p0,@p1,@p2,@p3,73,300,'B',@p2,'ADMIN',@p4)", TestDb.Main.Get_PropertyId(), pos, dt, billNo, "R" + card);
        TestDb.Exec("delete from POS_CARD_MASTER where Card_No=@p0; delete from POS_CARD_TRN where C_NO=@p0", card);
        // Balance 0 after the 300 payment, recorded as a Pay of 300 whose TRN_REFNO is the bill
        // number.
        TestDb.Exec("insert into POS_CARD_MASTER (PropertyID,Card_No,DT,Session,Balance,Guest) values (@p0,@p1,@p2,1,0,'71')", TestDb.Main.Get_PropertyId(), card, dt);
        TestDb.Exec("insert into POS_CARD_TRN (PropertyID,Ref_No,DT,Head,Rec,Pay,C_NO,Session,SETTID,TRN_REFNO) values (@p0,@p1,@p2,'Bill',0,300,@p3,1,73,@p4)", TestDb.Main.Get_PropertyId(), "R" + card, dt, card, billNo);
    }

    static double Balance(string card) => Convert.ToDouble(TestDb.Query("select Balance from POS_CARD_MASTER where Card_No=@p0", card).Rows[0][0]);

    List<string> UndoSettlement(string billNo)
    {
        using (frmBillSettlement form = Open())
        {
            // Outlet first, then the bill, as on the other tabs.
            Pick(form, "cboundosettlementpos", "Settle Outlet");
            Choose(form, "cboundosettleBill", billNo);
            return Click(form, "btnokundosettlement_Click");
        }
    }

    [Fact]
    public void Undoing_a_card_settlement_refunds_only_this_outlets_card_and_only_with_the_undo()
    {
        // The constructor only clears outlet 71, so outlet 72's rows are removed and its master
        // reseeded here.
        TestDb.Exec("delete from POS_BILL_TRN where POSID=72; delete from POS_REC_TRN where POSID=72; delete from POS_POS_MST where ID=72");
        TestDb.Exec("insert into POS_POS_MST (Property_ID,ID,POS_DESC,Status) values (@p0,72,'Settle Outlet 2','A')", TestDb.Main.Get_PropertyId());
        Bill("S7110", "P");
        PaidByCard(Pos, "S7110", "C7110");
        // The same bill number at a second outlet, paid by its own card.
        PaidByCard(72, "S7110", "C7210");

        // The undo itself fails: the card keeps its payment.
        string create = TestDb.Query("show create procedure UNDOSETT").Rows[0]["Create Procedure"].ToString();
        // Dropping UNDOSETT makes the undo fail; the captured definition is re-created in the
        // finally even if the assertion throws.
        TestDb.Exec("drop procedure UNDOSETT");
        try
        {
            // The failure shows exactly one dialog, and neither the card balance nor the bill
            // status changes.
            Assert.Single(UndoSettlement("S7110"));
        }
        finally
        {
            TestDb.Exec(create);
        }
        Assert.Equal(0, Balance("C7110"));
        Assert.Equal("P", Status("S7110"));

        // With the procedure back, the undo reopens the bill and refunds the 300 to this outlet's
        // card.
        Assert.Empty(UndoSettlement("S7110"));
        Assert.Equal("B", Status("S7110"));
        Assert.Equal(300, Balance("C7110"));
        // The other outlet's bill of the same number keeps its card payment.
        Assert.Equal(0, Balance("C7210"));
        // The other outlet's card keeps its single payment row.
        Assert.Single(TestDb.Query("select * from POS_CARD_TRN where C_NO='C7210'").Rows);

        // Cash first, then the card: the card is refunded all the same.
        Bill("S7111", "P");
        // A cash receipt of 100 stored before the card receipt.
        TestDb.Exec("insert into POS_REC_TRN (PROPERTY_ID,POSID,DT,BILL_NO,SETTID,Amount,SETT_TYP,SETT_DATE,UID) values (@p0,@p1,@p2,'S7111',71,100,'B',@p2,'ADMIN')", TestDb.Main.Get_PropertyId(), Pos, dt);
        PaidByCard(Pos, "S7111", "C7111");
        Assert.Empty(UndoSettlement("S7111"));
        Assert.Equal(300, Balance("C7111"));
    }

    [Fact]
    public void Undoes_a_settlement()
    {
        Bill("S7106", "P");
        // A second item line (S_NO 2) on the same order, so the undo grid must list both.
        TestDb.Exec("insert into POS_ITEM_TRN (POSID,DT,ORDER_NO,S_NO,ITEMID,ITEM_QTY,ITEM_RATE,ITEM_AMT,STS) values (@p0,@p1,'S7106',2,71,1,150,150,'P')", Pos, dt);
        TestDb.Exec("insert into POS_REC_TRN (PROPERTY_ID,POSID,DT,BILL_NO,SETTID,Amount,SETT_TYP,SETT_DATE,UID) values (@p0,@p1,@p2,'S7106',71,300,'B',@p2,'ADMIN')", TestDb.Main.Get_PropertyId(), Pos, dt);
        using (frmBillSettlement form = Open())
        {
            Pick(form, "cboundosettlementpos", "Settle Outlet");
            Choose(form, "cboundosettleBill", "S7106");
            // The grid's empty new row is skipped, leaving serial numbers 1 and 2.
            Assert.Equal(new object[] { 1, 2 }, Control<DataGridView>(form, "grdundosettlement").Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells[0].Value));
            Assert.Empty(Click(form, "btnokundosettlement_Click"));
        }
        Assert.Equal("B", Status("S7106"));
        // The undo deletes the bill's receipt rows as well as reopening it.
        Assert.Empty(TestDb.Query("select * from POS_REC_TRN where POSID=@p0 and BILL_NO='S7106'", Pos).Rows);
    }
}
