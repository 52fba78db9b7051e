/*
 * Exercises the restaurant's settlement, undo, cancellation, complimentary and guest receipt
 * procedures, and the _DATA views, on the shared test database. Each test runs the constructor
 * first. It calls Dispose to clear outlet 83's live and history rows, reseeds three settlement
 * modes and resets the receipt, stock and guest receipt counters in POS_CONFIG, so the expected
 * numbers are fixed. Bill seeds a 300 bill. Settle and Call run procedures on global.conn with no
 * transaction. Value and Status read results back. Tables that Dispose does not clear (cards,
 * guests, item master) are emptied by the test that seeds them.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Restaurant;
using Xunit;

/// <summary>
/// The restaurant procedures and views NetErpDll creates, called through SqlClient as the bill
/// settlement and guest receipt screens call them. Seeds: outlet 83, bills P83.., modes 83-85.
/// </summary>
public class ProceduresTests : IDisposable
{
    /// <summary>
    /// Outlet number carried by every seeded bill, order, item and receipt row, and the only key
    /// Dispose deletes by, so other outlets' rows are untouched.
    /// </summary>
    const int Pos = 83;
    /// <summary>
    /// Both dates come from Get_SYSDATE, not the clock, so bills land on the program's own business
    /// day; yesterday is used for the history-table bill.
    /// </summary>
    readonly DateTime today = TestDb.Main.Get_SYSDATE(), yesterday = TestDb.Main.Get_SYSDATE().AddDays(-1);
    static int Pid => TestDb.Main.Get_PropertyId();

    public ProceduresTests()
    {
        // Clears rows a failed earlier run may have left under outlet 83, which would otherwise
        // change statuses and receipt counts.
        Dispose();
        TestDb.Exec("delete from POS_SETTLEMENT_MST where ID in (83,84,85)");
        // The descriptions name the modes cash, card and guest. Mode 84 with a card number draws
        // on POS_CARD_MASTER, and mode 85 with a GuestID writes POS_Buyer_Vendor_Trn, as the tests
        // below show.
        TestDb.Exec("insert into POS_SETTLEMENT_MST (ID,SETT_DESC,SETT_TYP,Status) values (83,'Proc Cash','C','A'),(84,'Proc Card','P','A'),(85,'Proc Guest','A','A')");
        // Fixes the next numbers the procedures hand out: the tests expect PR001, PS001 and PG009
        // first. No where clause, so every POS_CONFIG row is reset.
        TestDb.Exec("update POS_CONFIG set REC_RefNo='PR001', Stock_RefNo='PS001', Guest_Receipt='PG009'");
    }

    // The outlet's bills are taken away again, so other screens' figures for the day stay theirs.
    public void Dispose()
    {
        // Eight deletes, the live and _HIS table of each kind, so bills seeded in either place are
        // removed.
        foreach (string t in new[] { "POS_BILL_TRN", "POS_ORDER_TRN", "POS_ITEM_TRN", "POS_REC_TRN" })
            foreach (string s in new[] { "", "_HIS" })
                TestDb.Exec("delete from " + t + s + " where POSID=@p0", Pos);
    }

    // A bill of one order with two lines (2 x item 8301 at 100, 1 x item 8302 at 100).
    void Bill(string billNo, DateTime dt, string his = "")
    {
        // TOTAL 300 matches the item lines (2 x 100 + 1 x 100), and taxes and discount are zero,
        // so settling 300 in all covers the bill exactly. his picks the live or history table.
        TestDb.Exec("insert into POS_BILL_TRN" + his + " (PROPERTY_ID,POSID,DT,BILL_NO,TOTAL,STS,UID,Time,Taxable,NonTaxable,TAX1,TAX2,TAX3,TAX4,DISC) values (@p0,@p1,@p2,@p3,300,'B','ADMIN',@p2,0,0,0,0,0,0,0)", Pid, Pos, dt, billNo);
        // The order number is the bill number, so Bill_No links the order to its bill and ORDER_NO
        // links the items to it.
        TestDb.Exec("insert into POS_ORDER_TRN" + his + " (PROPERTY_ID,POSID,DT,ORDER_NO,STS,Bill_No,Total) values (@p0,@p1,@p2,@p3,'B',@p3,300)", Pid, Pos, dt, billNo);
        TestDb.Exec("insert into POS_ITEM_TRN" + his + " (POSID,DT,ORDER_NO,S_NO,ITEMID,ITEM_QTY,ITEM_RATE,ITEM_DISC,STS) values (@p0,@p1,@p2,1,8301,2,100,0,'B'),(@p0,@p1,@p2,2,8302,1,100,0,'B')", Pos, dt, billNo);
    }

    /// <summary>
    /// Reads the first cell of the first row; Rows[0] throws IndexOutOfRangeException if the query
    /// returns nothing.
    /// </summary>
    static object Value(string sql, params object[] values) => TestDb.Query(sql, values).Rows[0][0];

    string Status(string billNo, string his = "") => Value("select STS from POS_BILL_TRN" + his + " where POSID=@p0 and BILL_NO=@p1", Pos, billNo).ToString();

    // As frmBillSettlement's OK: one row per mode (Type B) or tip (Type T).
    void Settle(string billNo, DateTime dt, params (int mode, double amount, string type, string card, object guest)[] rows)
    {
        // Each row's Tender and BillAmt are both set to the amount. GuestID is only set when
        // given, leaving its default otherwise. AddWithValue with a DataTable sends it as a
        // table-valued parameter.
        DataTable tmpsett = global.Settlement();
        foreach (var r in rows)
        {
            DataRow row = tmpsett.NewRow();
            row["Bill_No"] = billNo;
            row["Tender"] = r.amount;
            row["SETT_Code"] = r.mode;
            row["Card_No"] = r.card;
            row["Remark"] = "";
            row["Type"] = r.type;
            row["BillAmt"] = r.amount;
            if (r.guest != null) row["GuestID"] = r.guest;
            tmpsett.Rows.Add(row);
        }
        SqlCommand cmdstmt = new SqlCommand("OSSETTN", global.conn);
        cmdstmt.CommandType = CommandType.StoredProcedure;
        cmdstmt.Parameters.Add("@uid", SqlDbType.NVarChar).Value = global.objmain.GetUID();
        cmdstmt.Parameters.Add("@GFlag", SqlDbType.NVarChar).Value = "G";
        cmdstmt.Parameters.Add("@room", SqlDbType.NVarChar).Value = "";
        cmdstmt.Parameters.Add("@Propertyid", SqlDbType.Int).Value = global.objmain.getPropertyID();
        cmdstmt.Parameters.Add("@pos", SqlDbType.Int).Value = Pos.ToString();
        cmdstmt.Parameters.Add("@dt", SqlDbType.DateTime).Value = dt;
        cmdstmt.Parameters.Add("@IPADD", SqlDbType.NVarChar).Value = global.objmain.Get_IPADD();
        cmdstmt.Parameters.AddWithValue("@tmpsett", tmpsett);
        // One call settles all given rows together; the part-paid test shows all rows of one call
        // share one receipt number.
        cmdstmt.ExecuteNonQuery();
    }

    // Runs a bill procedure as frmBillSettlement does, with the parameters in its order.
    static void Call(string procedure, params (string name, SqlDbType type, object value)[] parameters)
    {
        // Parameters are added in the order given, with the given SqlDbType. Values of another CLR
        // type, such as the int outlet for an NVarChar or a date string for a DateTime, are
        // converted by SqlClient on execution.
        SqlCommand cmd = new SqlCommand(procedure, global.conn);
        cmd.CommandType = CommandType.StoredProcedure;
        foreach (var p in parameters)
            cmd.Parameters.Add(p.name, p.type).Value = p.value;
        cmd.ExecuteNonQuery();
    }

    [Fact]
    public void Each_data_view_returns_its_live_and_history_rows()
    {
        // Each table is paired with the key column the test fills; only that column is inserted,
        // so every other column must take its default.
        foreach (var (table, key) in new[] { ("POS_BILL_TRN", "BILL_NO"), ("POS_ITEM_TRN", "ORDER_NO"), ("POS_ORDER_TRN", "ORDER_NO"), ("POS_REC_TRN", "BILL_NO"),
            ("POS_TAX_TRN", "BILL_NO"), ("POS_CARD_MASTER", "Card_No"), ("POS_CARD_TRN", "Ref_No") })
        {
            foreach (string s in new[] { "", "_HIS" })
                TestDb.Exec("insert into " + table + s + " (" + key + ") values (@p0)", "PV83" + s);
            // The _DATA view is expected to return the live row and the history row together. PV83
            // sorts before PV83_HIS because it is its prefix.
            Assert.Equal(new[] { "PV83", "PV83_HIS" }, TestDb.Query("select " + key + " from " + table + "_DATA where " + key + " like 'PV83%' order by " + key).Rows.Cast<DataRow>().Select(r => r[0]));
            // Removes both rows before the next table, since Dispose only clears by POSID.
            foreach (string s in new[] { "", "_HIS" })
                TestDb.Exec("delete from " + table + s + " where " + key + " like 'PV83%'");
        }
    }

    [Fact]
    public void Ossettn_leaves_a_part_paid_bill_pending_and_settles_it_with_the_rest()
    {
        Bill("P8301", today);
        // 100 of the 300 total leaves the bill at B.
        Settle("P8301", today, (83, 100, "B", "", null));
        Assert.Equal("B", Status("P8301"));
        // 200 more brings the B rows to 100 + 200 = 300 and the bill to P; the tip is a separate T
        // row.
        Settle("P8301", today, (83, 200, "B", "", null), (83, 20, "T", "", null));
        Assert.Equal("P", Status("P8301"));
        DataTable rec = TestDb.Query("select SETTID,Amount,SETT_TYP,REF_NO,UID from POS_REC_TRN where POSID=@p0 and BILL_NO='P8301' order by REF_NO,SETT_TYP", Pos);
        // Ordered by REF_NO then SETT_TYP: the first call's row takes PR001, and the second call's
        // mode and tip rows share PR002.
        Assert.Equal(new[] { "83 100 B PR001 ADMIN", "83 200 B PR002 ADMIN", "83 20 T PR002 ADMIN" },
            rec.Rows.Cast<DataRow>().Select(r => string.Join(" ", r[0], Convert.ToDouble(r[1]), r[2], r[3], r[4])));
        // Two calls advanced the counter twice, PR001 to PR003, regardless of the three rows
        // written.
        Assert.Equal("PR003", Value("select REC_RefNo from POS_CONFIG"));
    }

    [Fact]
    public void Ossettn_settles_a_past_bill_over_cash_and_a_prepaid_card()
    {
        // A bill dated yesterday in the _HIS tables; its receipts are then looked for in
        // POS_REC_TRN_HIS.
        Bill("P8302", yesterday, "_HIS");
        // Card rows are not cleared by Dispose, so K83's master and transactions are removed first
        // to make Rows[0] its only transaction.
        TestDb.Exec("delete from POS_CARD_MASTER where Card_No='K83'; delete from POS_CARD_TRN where C_NO='K83'");
        TestDb.Exec("insert into POS_CARD_MASTER (PropertyID,Card_No,Session,Balance,Guest) values (@p0,'K83',4,500,'83')", Pid);
        // 120 cash plus 180 on card K83 for guest 83 covers the 300 total.
        Settle("P8302", yesterday, (83, 120, "B", "", null), (84, 180, "B", "K83", 83));
        Assert.Equal("P", Status("P8302", "_HIS"));
        Assert.Equal(2, TestDb.Query("select * from POS_REC_TRN_HIS where POSID=@p0 and BILL_NO='P8302'", Pos).Rows.Count);
        // Balance 500 less the 180 card payment gives 320.
        Assert.Equal(320.0, Convert.ToDouble(Value("select Balance from POS_CARD_MASTER where Card_No='K83'")));
        DataRow card = TestDb.Query("select Pay,Session,TRN_REFNO from POS_CARD_TRN where C_NO='K83'").Rows[0];
        // The card transaction records the 180 paid, the card's Session 4 from its master row, and
        // the bill number as TRN_REFNO.
        Assert.Equal("180 4 P8302", string.Join(" ", Convert.ToDouble(card[0]), card[1], card[2]));
    }

    [Fact]
    public void Undosett_takes_back_a_guest_charge_and_leaves_the_bill_pending()
    {
        Bill("P8303", today);
        // Guest postings are not cleared by Dispose, so an earlier P8303 row would break the
        // PayAmount read.
        TestDb.Exec("delete from POS_Buyer_Vendor_Trn where Ref_No='P8303'");
        // The whole 300 goes to the guest mode 85 for guest 83, which writes a PayAmount row in
        // POS_Buyer_Vendor_Trn.
        Settle("P8303", today, (85, 300, "B", "", 83));
        Assert.Equal(300.0, Convert.ToDouble(Value("select PayAmount from POS_Buyer_Vendor_Trn where Ref_No='P8303' and GuestID=83")));
        Call("UNDOSETT", ("@uid", SqlDbType.NVarChar, "ADMIN"), ("@BillNo", SqlDbType.NVarChar, "P8303"), ("@propertyid", SqlDbType.Int, Pid),
            ("@POS", SqlDbType.NVarChar, Pos), ("@dt", SqlDbType.DateTime, today));
        // After UNDOSETT the bill is back at B, with both its receipt rows and the guest posting
        // gone.
        Assert.Equal("B", Status("P8303"));
        Assert.Empty(TestDb.Query("select * from POS_REC_TRN where POSID=@p0 and BILL_NO='P8303'", Pos).Rows);
        Assert.Empty(TestDb.Query("select * from POS_Buyer_Vendor_Trn where Ref_No='P8303'").Rows);
    }

    [Fact]
    public void Billcancellation_cancels_with_the_reason_and_stockoperationcancel_returns_the_stock()
    {
        Bill("P8304", today);
        // Item master and stock rows are not cleared by Dispose, so both items and earlier cancel
        // rows are removed before seeding.
        TestDb.Exec("delete from POS_ITEM_MST where ID in (8301,8302); delete from POS_STOCK_OPERATION where Remark='Bill Cancel P8304'");
        // Tea starts with 10 in stock and cake with a null quantity, to show how the return adds
        // to a null.
        TestDb.Exec("insert into POS_ITEM_MST (ID,ITEM_DESC,ITEM_COST,Qty) values (8301,'Proc Tea',12,10),(8302,'Proc Cake',30,null)");
        // Both procedures get the date as a yyyy/MM/dd string, which SqlClient converts for the
        // DateTime parameter.
        Call("BillCancellation", ("@uid", SqlDbType.NVarChar, "ADMIN"), ("@BillNo", SqlDbType.NVarChar, "P8304"), ("@propertyid", SqlDbType.Int, Pid),
            ("@POS", SqlDbType.NVarChar, Pos), ("@Remark", SqlDbType.NVarChar, "Wrong table"), ("@dt", SqlDbType.DateTime, today.ToString("yyyy/MM/dd")));
        Call("StockOperationCancel", ("@propertyid", SqlDbType.Int, Pid), ("@dt", SqlDbType.DateTime, today.ToString("yyyy/MM/dd")),
            ("@BillNo", SqlDbType.NVarChar, "P8304"), ("@UID", SqlDbType.NVarChar, "ADMIN"));
        DataRow bill = TestDb.Query("select STS,Reason,Remark,AUID,DV_Time from POS_BILL_TRN where POSID=@p0 and BILL_NO='P8304'", Pos).Rows[0];
        // The one remark fills both Reason and Remark, the cancelling user goes to AUID, and
        // DV_Time must be set.
        Assert.Equal("C Wrong table Wrong table ADMIN", string.Join(" ", bill[0], bill[1], bill[2], bill[3]));
        Assert.NotEqual(DBNull.Value, bill[4]);
        Assert.Equal("C", Value("select STS from POS_ORDER_TRN where POSID=@p0 and ORDER_NO='P8304'", Pos));
        Assert.Equal(new[] { "C", "C" }, TestDb.Query("select STS from POS_ITEM_TRN where POSID=@p0 and ORDER_NO='P8304'", Pos).Rows.Cast<DataRow>().Select(r => r[0]));
        // Tea 10 + 2 returned = 12; cake null + 1 = 1, so the null is counted as zero.
        Assert.Equal(new[] { "8301 12", "8302 1" }, TestDb.Query("select ID,Qty from POS_ITEM_MST where ID in (8301,8302) order by ID").Rows.Cast<DataRow>().Select(r => r[0] + " " + r[1]));
        // One stock row per item line takes the PS001 counter value, with type C and Rec equal to
        // the quantity billed.
        Assert.Equal(new[] { "PS001 C 8301 2", "PS001 C 8302 1" }, TestDb.Query("select Ref_No,Trn_Type,ItemID,Rec from POS_STOCK_OPERATION where Remark='Bill Cancel P8304' order by ItemID")
            .Rows.Cast<DataRow>().Select(r => string.Join(" ", r[0], r[1], r[2], r[3])));
    }

    [Fact]
    public void Billcomplimentary_makes_the_bill_and_its_orders_nc_of_the_chosen_type()
    {
        Bill("P8305", today);
        Call("BillComplimentary", ("@IPADD", SqlDbType.NVarChar, "127.0.0.1"), ("@uid", SqlDbType.NVarChar, "ADMIN"), ("@BillNo", SqlDbType.NVarChar, "P8305"),
            ("@propertyid", SqlDbType.Int, Pid), ("@POS", SqlDbType.NVarChar, Pos), ("@Remark", SqlDbType.NVarChar, "Owner's guest"),
            ("@dt", SqlDbType.DateTime, today), ("@compguest", SqlDbType.NVarChar, "Staff"));
        // Q marks the bill, its order and each item line; the @compguest value is stored as
        // Comp_Guest on the order and COMP_TYPE on the items.
        Assert.Equal("Q", Status("P8305"));
        DataRow order = TestDb.Query("select STS,Comp_Guest,Remark from POS_ORDER_TRN where POSID=@p0 and ORDER_NO='P8305'", Pos).Rows[0];
        Assert.Equal("Q Staff Owner's guest", string.Join(" ", order[0], order[1], order[2]));
        Assert.Equal(new[] { "Q Staff", "Q Staff" }, TestDb.Query("select STS,COMP_TYPE from POS_ITEM_TRN where POSID=@p0 and ORDER_NO='P8305'", Pos).Rows.Cast<DataRow>().Select(r => r[0] + " " + r[1]));
    }

    // As frmGuestReceipt's OK: a new receipt (guestreceipt) returns its number, then an edit
    // (GuestReceiptEdit) rewrites it under the same number.
    [Fact]
    public void Guestreceipt_records_a_receipt_and_returns_its_number()
    {
        // Guest receipts and guests are not cleared by Dispose; clearing them is what lets Single
        // and the count of one hold below.
        TestDb.Exec("delete from POS_Buyer_Vendor_Trn where Ref_No='PG009'; delete from POS_Guest where Phone='9830000083'");
        // Sends the same parameters to both procedures; only the edit gets @refNo. Returns the
        // first column of the first result row, or an empty string if none comes back.
        string Receipt(string procedure, double amount, string refNo)
        {
            SqlCommand sqlCommand = new SqlCommand(procedure, global.conn);
            sqlCommand.CommandType = CommandType.StoredProcedure;
            sqlCommand.Parameters.Add("@propertyid", SqlDbType.Int).Value = global.objmain.getPropertyID();
            sqlCommand.Parameters.Add("@partyremark", SqlDbType.NVarChar).Value = "Birthday";
            sqlCommand.Parameters.Add("@uid", SqlDbType.NVarChar).Value = global.objmain.GetUID();
            sqlCommand.Parameters.Add("@Dt", SqlDbType.DateTime).Value = today.ToString("yyyy/MM/dd");
            sqlCommand.Parameters.Add("@Amt", SqlDbType.Float).Value = amount;
            sqlCommand.Parameters.Add("@Flg", SqlDbType.NVarChar).Value = "A";
            sqlCommand.Parameters.Add("@partydate", SqlDbType.NVarChar).Value = today.AddDays(3).ToString("yyyy/MM/dd");
            sqlCommand.Parameters.Add("@VenueID", SqlDbType.Int).Value = 0;
            sqlCommand.Parameters.Add("@guestphone", SqlDbType.NVarChar).Value = "9830000083";
            sqlCommand.Parameters.Add("@partyname", SqlDbType.NVarChar).Value = "Proc Party";
            sqlCommand.Parameters.Add("@Settid", SqlDbType.NVarChar).Value = "83";
            sqlCommand.Parameters.Add("@paymentremark", SqlDbType.NVarChar).Value = "";
            if (refNo != null) sqlCommand.Parameters.Add("@refNo", SqlDbType.NVarChar).Value = refNo;
            using (SqlDataReader sqlDataReader = sqlCommand.ExecuteReader())
                return sqlDataReader.Read() ? sqlDataReader[0].ToString() : "";
        }
        // The new receipt takes PG009 from the counter, which then moves on to PG010.
        Assert.Equal("PG009", Receipt("guestreceipt", 500, null));
        Assert.Equal("PG010", Value("select Guest_Receipt from POS_CONFIG"));
        // The edit keeps PG009 and the counter is not checked again.
        Assert.Equal("PG009", Receipt("GuestReceiptEdit", 700, "PG009"));
        // Single throws unless exactly one row matches, so the edit must have replaced the 500
        // receipt with 700 rather than added a second.
        DataRow rec = TestDb.Query("select b.RecAmount,b.Flag,b.SETTID,b.Party_Date,g.GuestName from POS_Buyer_Vendor_Trn b,POS_Guest g where b.GuestID=g.ID and b.Ref_No='PG009'").Rows.Cast<DataRow>().Single();
        Assert.Equal("700 A 83 " + today.AddDays(3).ToString("yyyy/MM/dd") + " Proc Party", string.Join(" ", Convert.ToDouble(rec[0]), rec[1], rec[2], Convert.ToDateTime(rec[3]).ToString("yyyy/MM/dd"), rec[4]));
        // Both calls sent the same phone, yet only one guest row exists.
        Assert.Equal(1, TestDb.Query("select * from POS_Guest where Phone='9830000083'").Rows.Count);
    }
}
