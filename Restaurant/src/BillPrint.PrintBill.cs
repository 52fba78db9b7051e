/*
 * Collects everything one printed bill needs from the database and passes it to one of 28 layout
 * routines, chosen by the POS setting bill_Format. It first counts the active tax codes and reads
 * the POS header, footer and format. It then reads the live tables when dt equals the system date,
 * or the _HIS tables otherwise. For each bill row it loads guest, tender, payments, card balance,
 * tax summary, category discounts and the item lines of every order that is not cancelled. Item
 * lines are merged into class-level lists where one index means one printed line, and scalar
 * results go into class fields such as PosName, time and billamt. Any exception is shown in a
 * message box and the method returns false.
 */
using System;

namespace Restaurant
{
    partial class BillPrint
    {
        /// <summary>
        /// Returns true once the dispatch at the end has run, even when billformat matches none of
        /// 1 to 28 and nothing is printed. Returns false only after an exception has been shown.
        /// ShowFlag and totalbillamount are not used here; they are only passed on to the format
        /// routines.
        /// </summary>
        public bool PrintBill(DateTime dt, string poscode, string BillNo, bool ShowFlag, double totalbillamount)
        {
            try
            {
                System.Data.SqlClient.SqlDataAdapter sda1, sda2, sda3;
                // The round-off from the bill row reaches only format 9.
                double decRoundOff = 0;
                // Starts as "P" and is replaced only when a bill row is read. Only formats 12 and
                // 19 receive it.
                string strbilltyp = "P";
                // The three card strings stay empty unless a payment row of settlement type "P"
                // carries a card number and its card records are found.
                string strCardBalance = "";
                string strCardNo = "";
                string strCardSession = "";
                string strorderno = "";
                System.Data.DataSet ds;
                string company = "", companycode = "", companyaddress1 = "";
                string companyaddress2 = "", companygstn = "", companyphone = "";
                string anation = "", astate = "", saddress = "";
                string paystatus = "";
                string reason = "";
                string remark = "";
                string companyname = "";
                // Refundable value of the card's type, filled by the card lookup. An empty card
                // lookup leaves it at 0.
                double dblrefundamt = 0;
                ds = new System.Data.DataSet();
                // Ends up holding the Room column of the last payment row, and every format
                // routine receives it.
                string st = "";
                // Carries the bill's reason text only when the bill status is "Q"; otherwise it
                // stays empty.
                string pcode = "";
                // StrBillNo is set before any query runs, so it holds the bill number even if a
                // later step throws.
                StrBillNo = BillNo;
                // Number of active tax codes. While it is 0, no per-item rate or CGST, SGST or
                // IGST entries are added.
                int n = 0;
                // Left holding the GRPID of the last item line read, across all orders. Only
                // format 21 receives it.
                int grpid = 0;
                System.Data.SqlClient.SqlCommand cmd1 = new System.Data.SqlClient.SqlCommand();
                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
                cmd.CommandText = "Select count(*) from POS_TAXCODE where status='A'";
                cmd.Connection = global.conn;
                System.Data.SqlClient.SqlDataReader dr;
                dr = cmd.ExecuteReader();
                // Only the single count value is used. If no row comes back, n stays 0.
                if (dr.Read())
                {
                    n = Convert.ToInt32(dr[0].ToString());
                }
                dr.Dispose();
                cmd.Dispose();
                //check Settings
                cmd1.CommandText = "Select * from POS_POS_MST where ID=@id";
                // A null poscode is sent as an empty string, so the parameter always has a value.
                // The same pattern is used for every poscode and BillNo parameter below.
                cmd1.Parameters.AddWithValue("@id", poscode ?? "");
                cmd1.Connection = global.conn;
                dr = cmd1.ExecuteReader();
                // When no POS row matches, PosName, Header, Footer, postype, billformat,
                // billBefore and billAfter are not assigned. They keep whatever the fields already
                // held, which can select a format left over from an earlier call.
                if (dr.Read())
                {
                    PosName = dr["POS_DESC"].ToString();
                    Header = dr["Header"].ToString();
                    Footer = dr["Footer"].ToString();
                    postype = dr["POS_TYP"].ToString();
                    // Convert.ToInt32 throws on a database null, so a POS row with no bill_Format
                    // (or Bill_Before, Bill_After) ends in the catch and a false result.
                    billformat = Convert.ToInt32(dr["bill_Format"]);
                    billBefore = Convert.ToInt32(dr["Bill_Before"]);
                    billAfter = Convert.ToInt32(dr["Bill_After"]);
                }
                dr.Dispose();
                cmd1.Dispose();

                // The same date test comes before every query that has a history copy. If dt
                // equals Get_SYSDATE(), the live POS_* table is read; for any other dt the
                // matching _HIS table is read. For example, reprinting a bill whose dt is not the
                // system date reads POS_BILL_TRN_HIS. The comparison is an exact DateTime
                // equality, so a dt carrying a time of day differs from a date-only system date.
                if (global.objmain.Get_SYSDATE() == dt)
                {
                    sda1 = new System.Data.SqlClient.SqlDataAdapter("select * from POS_BILL_TRN where dt=@dt and POSID=@posid and BILL_NO=@billno", global.conn);
                }
                else
                {
                    sda1 = new System.Data.SqlClient.SqlDataAdapter("select * from POS_BILL_TRN_HIS where dt=@dt and POSID=@posid and BILL_NO=@billno", global.conn);
                }
                // The date goes in as text in yyyy/MM/dd form, not as a DateTime. The match
                // against the dt column therefore depends on the server converting that text.
                sda1.SelectCommand.Parameters.AddWithValue("@dt", dt.ToString("yyyy/MM/dd"));
                sda1.SelectCommand.Parameters.AddWithValue("@posid", poscode ?? "");
                sda1.SelectCommand.Parameters.AddWithValue("@billno", BillNo ?? "");
                sda1.Fill(ds);
                // Usually one row per bill number. If several rows match, each pass appends to all
                // the lists again, and the later row's scalar values win. If none match, nothing
                // below runs and the format routine still gets called with empty lists.
                foreach (System.Data.DataRow dr1 in ds.Tables[0].Rows)
                {
                    remark = dr1["Remark"].ToString();
                    reason = dr1["reason"].ToString();
                    paystatus = dr1["STS"].ToString();
                    strbilltyp = dr1["BILL_TYP"].ToString();
                    decRoundOff = Convert.ToDouble(dr1["RoundOff"]);
                    // This HH:mm value is replaced further down by an HH:mm:ss value from the same
                    // column, so the formats that take time get seconds. timeampm (12-hour clock
                    // with AM/PM) goes only to formats 8 and 28.
                    time = (Convert.ToDateTime(dr1["Time"])).ToString("HH:mm");
                    timeampm = (Convert.ToDateTime(dr1["Time"])).ToString("hh:mm tt");
                    if (paystatus == "Q")
                        pcode = reason;
                    // The guest lookup runs only when the bill has a Guest value. Otherwise every
                    // company and address field stays empty.
                    if (dr1["Guest"].ToString() != "")
                    {
                        System.Data.SqlClient.SqlDataAdapter sdaGuest = new System.Data.SqlClient.SqlDataAdapter("Select * from POS_Guest where ID=@id", global.conn);
                        sdaGuest.SelectCommand.Parameters.AddWithValue("@id", dr1["Guest"].ToString());
                        System.Data.DataSet dsGuest = new System.Data.DataSet();
                        sdaGuest.Fill(dsGuest, "tbl");
                        // If several guest rows match, the last one wins. The company name is
                        // looked up only when the guest's Company column is not empty.
                        foreach (System.Data.DataRow dr11 in dsGuest.Tables[0].Rows)
                        {
                            companycode = dr11["id"].ToString();
                            company = dr11["GuestName"].ToString();
                            companyaddress1 = dr11["Address_Line1"].ToString();
                            companyaddress2 = dr11["Address_Line2"].ToString();
                            companygstn = dr11["gstin_no"].ToString();
                            companyphone = dr11["Phone"].ToString();
                            // anation holds the guest's raw State value for now. That value is
                            // used as the geography ID below.
                            anation = dr11["State"].ToString();
                            saddress = dr11["S_Address"].ToString();
                            if (dr11["Company"].ToString() != "")
                            {
                                companyname = findcompanyName(dr11["Company"].ToString());
                            }
                        }
                        // Replaces that ID with the Nationality text and fills astate from the
                        // POS_geography row flagged 'S'. If no row matches, anation keeps the raw
                        // ID and astate stays empty.
                        if (anation != "")
                        {
                            cmd1.CommandText = "select * from POS_geography where ID=@id and Flag='S'";
                            // cmd1 still holds the @id parameter from the settings query, so it is
                            // cleared before the new value is added.
                            cmd1.Parameters.Clear();
                            cmd1.Parameters.AddWithValue("@id", anation);
                            cmd1.Connection = global.conn;
                            System.Data.SqlClient.SqlDataReader dr111;
                            dr111 = cmd1.ExecuteReader();
                            if (dr111.Read())
                            {
                                anation = dr111["Nationality"].ToString();
                                astate = dr111["State"].ToString();
                            }
                            dr111.Dispose();
                            cmd1.Dispose();

                        }
                    }
                    if (global.objmain.Get_SYSDATE() == dt)
                    {
                        // sda1 is reused for a second query on the same bill table that reads only
                        // the Tender column.
                        sda1 = new System.Data.SqlClient.SqlDataAdapter("Select Tender as tenderamt from POS_BILL_TRN where dt=@dt and POSID=@posid and BILL_NO=@billno", global.conn);
                    }
                    else
                    {
                        sda1 = new System.Data.SqlClient.SqlDataAdapter("Select Tender as tenderamt from POS_BILL_TRN_his where dt=@dt and POSID=@posid and BILL_NO=@billno", global.conn);
                    }
                    sda1.SelectCommand.Parameters.AddWithValue("@dt", dt.ToString("yyyy/MM/dd"));
                    sda1.SelectCommand.Parameters.AddWithValue("@posid", poscode ?? "");
                    sda1.SelectCommand.Parameters.AddWithValue("@billno", BillNo ?? "");
                    System.Data.DataSet ds2 = new System.Data.DataSet();
                    sda1.Fill(ds2);
                    // The last non-empty tenderamt wins. If every value is empty, the tender field
                    // keeps its earlier value.
                    foreach (System.Data.DataRow dr11 in ds2.Tables[0].Rows)
                    {
                        if (dr11["tenderamt"].ToString() != "")
                            tender = Convert.ToDouble(dr11["tenderamt"]);
                    }
                    if (global.objmain.Get_SYSDATE() == dt)
                    {
                        // Payment rows are joined to the settlement master to get each payment's
                        // description and settlement type.
                        sda2 = new System.Data.SqlClient.SqlDataAdapter("Select a.CC_No,b.Sett_Typ,b.SETT_DESC,a.Amount,a.Room from POS_REC_TRN a, POS_SETTLEMENT_MST b where a.SETTID=b.ID and dt=@dt and POSID=@posid and BILL_NO=@billno", global.conn);
                    }
                    else
                    {
                        sda2 = new System.Data.SqlClient.SqlDataAdapter("Select a.CC_No,b.Sett_Typ,b.SETT_DESC,a.Amount,a.Room  from POS_REC_TRN_HIS a, POS_SETTLEMENT_MST b  where  a.SETTID=b.ID and dt=@dt and POSID=@posid and BILL_NO=@billno", global.conn);
                    }
                    sda2.SelectCommand.Parameters.AddWithValue("@dt", dt.ToString("yyyy/MM/dd"));
                    sda2.SelectCommand.Parameters.AddWithValue("@posid", poscode ?? "");
                    sda2.SelectCommand.Parameters.AddWithValue("@billno", BillNo ?? "");
                    System.Data.DataSet ds3 = new System.Data.DataSet();
                    sda2.Fill(ds3);
                    // Each payment row appends one description to arpaymode and one amount to
                    // arpayamt, so the two lists stay in step. For example, a cash row and a card
                    // row give two entries each, in query order.
                    foreach (System.Data.DataRow dr11 in ds3.Tables[0].Rows)
                    {
                        arpaymode.Add(dr11["SETT_DESC"].ToString());
                        arpayamt.Add(dr11["Amount"].ToString());
                        st = dr11["Room"].ToString();
                        // Only rows with a card number and settlement type "P" start the card
                        // chain. The card transaction for this bill and date gives the session,
                        // the card master row for card and session gives the balance, and the card
                        // type gives the refundable amount. When several rows match at any step,
                        // the last one wins.
                        if (dr11["CC_No"].ToString() != "" && dr11["Sett_Typ"].ToString() == "P")
                        {
                            strCardNo = dr11["CC_No"].ToString();
                            System.Data.SqlClient.SqlDataAdapter sda11 = new System.Data.SqlClient.SqlDataAdapter("select session from POS_card_trn_DATA where c_no=@cno and trn_refno=@billno and dt=@dt", global.conn);
                            sda11.SelectCommand.Parameters.AddWithValue("@cno", dr11["CC_No"].ToString());
                            sda11.SelectCommand.Parameters.AddWithValue("@billno", BillNo ?? "");
                            sda11.SelectCommand.Parameters.AddWithValue("@dt", dt.ToString("yyyy/MM/dd"));
                            System.Data.DataSet ds11 = new System.Data.DataSet();
                            sda11.Fill(ds11);
                            foreach (System.Data.DataRow dr12 in ds11.Tables[0].Rows)
                            {
                                strCardSession = dr12["session"].ToString();
                                System.Data.SqlClient.SqlDataAdapter sda12 = new System.Data.SqlClient.SqlDataAdapter("select * from POS_card_master_DATA where Card_No=@cardno and Session=@session", global.conn);
                                sda12.SelectCommand.Parameters.AddWithValue("@cardno", strCardNo);
                                sda12.SelectCommand.Parameters.AddWithValue("@session", strCardSession);
                                System.Data.DataSet ds12 = new System.Data.DataSet();
                                sda12.Fill(ds12);
                                foreach (System.Data.DataRow dr13 in ds12.Tables[0].Rows)
                                {
                                    // The balance is kept as text with two decimals. For example,
                                    // 125.5 becomes "125.50".
                                    strCardBalance = Convert.ToDouble(dr13["Balance"]).ToString("0.00");
                                    System.Data.SqlClient.SqlDataAdapter sda10 = new System.Data.SqlClient.SqlDataAdapter("select Refundable from POS_CARD_TYPE_MST where Code=@code", global.conn);
                                    sda10.SelectCommand.Parameters.AddWithValue("@code", dr13["Type"].ToString());
                                    System.Data.DataSet ds10 = new System.Data.DataSet();
                                    sda10.Fill(ds10, "tbld");
                                    foreach (System.Data.DataRow dr14 in ds10.Tables[0].Rows)
                                    {
                                        dblrefundamt = Convert.ToDouble(dr14["Refundable"]);
                                    }
                                }
                            }
                        }
                    }
                    // The remaining header fields come from the same bill row. The steward code is
                    // turned into a name by findstewardname.
                    UserID = dr1["UID"].ToString();
                    pax = dr1["pax"].ToString();
                    time = (Convert.ToDateTime(dr1["Time"])).ToString("HH:mm:ss");
                    tbl = dr1["tbl"].ToString();
                    stw = findstewardname(dr1["stw"].ToString());
                    // billamt is set only when Total is not empty. Otherwise it keeps the field's
                    // earlier value.
                    if (dr1["Total"].ToString() != "")
                        billamt = Convert.ToDouble(dr1["Total"]);
                    if (global.objmain.Get_SYSDATE() == dt)
                    {
                        // One row per tax ID, with the taxable amount and the tax amount summed
                        // over the bill, ordered by prnord. That order becomes the printed order
                        // of the tax lines.
                        sda1 = new System.Data.SqlClient.SqlDataAdapter("Select sum(taxonamt),sum(taxamt),a.taxID,b.prnord,B.TAXNAME from POS_TAX_TRN a,POS_taxCode b where a.taxID=b.ID and dt=@dt and POSID=@posid and BILL_No=@billno group by prnord,a.taxID,B.TAXNAME order by prnord ", global.conn);
                    }
                    else
                    {
                        sda1 = new System.Data.SqlClient.SqlDataAdapter("Select sum(taxonamt),sum(taxamt),a.taxID,b.prnord,B.TAXNAME from POS_TAX_TRN_HIS a,POS_taxCode b where a.taxID=b.ID and dt=@dt and POSID=@posid and BILL_No=@billno group by prnord,a.taxID,B.TAXNAME  order by prnord ", global.conn);
                    }
                    sda1.SelectCommand.Parameters.AddWithValue("@dt", dt.ToString("yyyy/MM/dd"));
                    sda1.SelectCommand.Parameters.AddWithValue("@posid", poscode ?? "");
                    sda1.SelectCommand.Parameters.AddWithValue("@billno", BillNo ?? "");
                    System.Data.DataSet ds5 = new System.Data.DataSet();
                    sda1.Fill(ds5);
                    // Columns are read by position: 4 is TAXNAME, 0 is the summed taxable amount
                    // and 1 is the summed tax. The three lists grow together, one entry per tax.
                    foreach (System.Data.DataRow dr11 in ds5.Tables[0].Rows)
                    {
                        strtaxdesc.Add(dr11[4].ToString());
                        dbltaxable.Add(dr11[0].ToString());
                        dbltax.Add(dr11[1].ToString());
                    }
                    System.Data.DataSet ds7 = new System.Data.DataSet();
                    System.Data.SqlClient.SqlDataAdapter sda7;
                    if (global.objmain.Get_SYSDATE() == dt)
                    {
                        // For each item group and discount percentage on this bill's orders, this
                        // sums qty × rate × discount / 100. Only formats 22 and 25 receive the
                        // results, in place of strdiscount and dbldiscount.
                        sda7 = new System.Data.SqlClient.SqlDataAdapter("Select sum(ITEM_QTY*ITEM_RATE*ITEM_DISC/100) as Disc,GRPID,ITEM_DISC from POS_Item_trn where Order_No in(Select Order_no from POS_Order_Trn where Bill_No=@billno and DT=@dt and POSID=@posid) and POSID=@posid and dt=@dt group by GRPID,ITEM_DISC", global.conn);
                    }
                    else
                    {
                        sda7 = new System.Data.SqlClient.SqlDataAdapter("Select sum(ITEM_QTY*ITEM_RATE*ITEM_DISC/100) as Disc,GRPID,ITEM_DISC  from POS_Item_trn_HIS where Order_No in(Select Order_no from POS_Order_Trn_HIS where Bill_No=@billno and DT=@dt and POSID=@posid) and POSID=@posid and dt=@dt group by GRPID,ITEM_DISC", global.conn);
                    }
                    sda7.SelectCommand.Parameters.AddWithValue("@billno", BillNo ?? "");
                    sda7.SelectCommand.Parameters.AddWithValue("@dt", dt.ToString("yyyy/MM/dd"));
                    sda7.SelectCommand.Parameters.AddWithValue("@posid", poscode ?? "");
                    sda7.Fill(ds7, "tbl");
                    foreach (System.Data.DataRow dr20 in ds7.Tables[0].Rows)
                    {
                        // A null sum comes back as an empty string and is skipped. The label joins
                        // whatever findcatName returns with the percentage. For example, a name of
                        // Starters and ITEM_DISC 10 give "Starters Discount 10%".
                        if (dr20["Disc"].ToString() != "")
                        {
                            catDiscountName.Add(findcatName(dr20["GRPID"].ToString()) + " Discount " + dr20["ITEM_DISC"].ToString() + "%");
                            catDiscountAmt.Add(dr20["Disc"].ToString());
                        }
                    }
                    if (global.objmain.Get_SYSDATE() == dt)
                    {
                        // Orders with status 'C' are left out, so their items appear nowhere on
                        // the bill.
                        sda2 = new System.Data.SqlClient.SqlDataAdapter("Select * from POS_Order_trn where Bill_No=@billno and POSID=@posid and STS<>'C' and dt=@dt", global.conn);
                    }
                    else
                    {
                        sda2 = new System.Data.SqlClient.SqlDataAdapter("Select * from POS_Order_trn_His where Bill_No=@billno and POSID=@posid  and STS<>'C' and dt=@dt", global.conn);
                    }
                    sda2.SelectCommand.Parameters.AddWithValue("@billno", BillNo ?? "");
                    sda2.SelectCommand.Parameters.AddWithValue("@posid", poscode ?? "");
                    sda2.SelectCommand.Parameters.AddWithValue("@dt", dt.ToString("yyyy/MM/dd"));
                    System.Data.DataSet ds1 = new System.Data.DataSet();
                    sda2.Fill(ds1);
                    string variant = "";
                    foreach (System.Data.DataRow dr2 in ds1.Tables[0].Rows)
                    {
                        // Order numbers are collected with a trailing comma, which is trimmed
                        // after the loops.
                        strorderno = strorderno + dr2["Order_No"].ToString() + ",";
                        if (global.objmain.Get_SYSDATE() == dt)
                        {
                            // Items are read in Main_Item, S_No order. That order decides which
                            // line creates a merged entry and therefore its rate, HSN code, remark
                            // and unit.
                            sda3 = new System.Data.SqlClient.SqlDataAdapter("Select * from POS_Item_trn where Order_No=@orderno and POSID=@posid and dt=@dt order by Main_Item,S_No", global.conn);
                        }
                        else
                        {
                            sda3 = new System.Data.SqlClient.SqlDataAdapter("Select * from POS_Item_trn_His where Order_No=@orderno and POSID=@posid and dt=@dt  order by Main_Item,S_No", global.conn);
                        }
                        sda3.SelectCommand.Parameters.AddWithValue("@orderno", dr2["Order_No"].ToString());
                        sda3.SelectCommand.Parameters.AddWithValue("@posid", poscode ?? "");
                        sda3.SelectCommand.Parameters.AddWithValue("@dt", dt.ToString("yyyy/MM/dd"));
                        System.Data.DataSet dsItems = new System.Data.DataSet();
                        sda3.Fill(dsItems);
                        foreach (System.Data.DataRow dr3 in dsItems.Tables[0].Rows)
                        {
                            grpid = Convert.ToInt32(dr3["GRPID"]);
                            // The display name from finditemName is part of the merge key below,
                            // so lines whose names differ stay separate.
                            string str1 = finditemName((Convert.ToInt32(dr3["ItemID"])), poscode, dr2["Order_No"].ToString(), dr3["S_NO"].ToString());
                            // A zero rate adds "(Free)" to the name. A free line and a charged
                            // line of the same item therefore never merge.
                            if (Convert.ToDouble(dr3["Item_Rate"].ToString()) == 0)
                                str1 = str1 + "(Free)";
                            // Discount buckets are keyed by the discount text, not by its number.
                            // For example, qty 2 at rate 150 with "10" adds 30 to bucket "10".
                            // "10" and "10.00" would form different buckets, and a zero discount
                            // never creates a bucket.
                            if (strdiscount.Contains(dr3["Item_DISC"].ToString()))
                            {
                                dbldiscount[strdiscount.IndexOf(dr3["Item_DISC"].ToString())] = Convert.ToDouble(dbldiscount[strdiscount.IndexOf(dr3["Item_DISC"].ToString())]) + (Convert.ToDouble(dr3["Item_Qty"].ToString()) * Convert.ToDouble(dr3["Item_Rate"].ToString()) * Convert.ToDouble(dr3["Item_DISC"].ToString()) / 100);
                            }
                            else
                            {
                                if (Convert.ToDouble(dr3["Item_DISC"].ToString()) != 0)
                                {
                                    strdiscount.Add(dr3["Item_DISC"].ToString());
                                    dbldiscount.Add(Convert.ToDouble(dr3["Item_Qty"].ToString()) * Convert.ToDouble(dr3["Item_Rate"].ToString()) * Convert.ToDouble(dr3["Item_DISC"].ToString()) / 100);
                                }
                            }
                            // The tax ID, the gross amount (qty × rate) and the discount amount
                            // are passed as strings. For example, 2 × 150 at 10% passes "300" and
                            // "30". The returned string is parsed in the merge and new-entry
                            // branches below.
                            string taxarr = global.objmain.CalculateTaxRate(dr3["Taxid"].ToString(), (Convert.ToDouble(dr3["Item_Qty"].ToString()) * (Convert.ToDouble(dr3["Item_Rate"].ToString()))).ToString(), ((Convert.ToDouble(dr3["Item_Qty"].ToString()) * Convert.ToDouble(dr3["Item_Rate"].ToString())) * Convert.ToDouble(dr3["Item_DISC"].ToString()) / 100).ToString());
                            // Reset for each item line so that variants from the previous line do
                            // not carry over.
                            variant = "";
                            System.Data.SqlClient.SqlDataAdapter sda4 = new System.Data.SqlClient.SqlDataAdapter("Select * from POS_Variant_Trn a,POS_Variant b where a.variant_Code=b.Variant_Code   and Property_ID=@propertyid and POSid=@posid and Order_No=@orderno and a.ITEMid=@itemid and S_No=@sno", global.conn);
                            sda4.SelectCommand.Parameters.AddWithValue("@propertyid", global.objmain.getPropertyID().ToString());
                            sda4.SelectCommand.Parameters.AddWithValue("@posid", poscode ?? "");
                            sda4.SelectCommand.Parameters.AddWithValue("@orderno", dr2["Order_No"].ToString());
                            sda4.SelectCommand.Parameters.AddWithValue("@itemid", dr3["ITEMid"].ToString());
                            sda4.SelectCommand.Parameters.AddWithValue("@sno", dr3["S_No"].ToString());
                            System.Data.DataSet ds4 = new System.Data.DataSet();
                            sda4.Fill(ds4);
                            foreach (System.Data.DataRow dr4 in ds4.Tables[0].Rows)
                            {
                                // Each variant row adds "name #qty/". For example, two rows give
                                // "Cheese #1/Sauce #2/". The result is an empty string when the
                                // line has no variants.
                                variant = variant + dr4["Variant_Name"].ToString() + " #" + dr4["Variant_Qty"].ToString() + "/";
                            }
                            // Category totals are net of discount. For example, 2 × 150 at 10%
                            // adds 300 − 30 = 270 to that category. Only format 25 receives
                            // catName and catAmt.
                            string catnm = findcatName(dr3["GRPID"].ToString());
                            if (catName.Contains(catnm))
                                catAmt[catName.IndexOf(catnm)] = Convert.ToDouble(catAmt[catName.IndexOf(catnm)]) + ((Convert.ToDouble(dr3["Item_Qty"].ToString()) * Convert.ToDouble(dr3["Item_Rate"].ToString())) - (Convert.ToDouble(dr3["Item_Qty"].ToString()) * Convert.ToDouble(dr3["Item_Rate"].ToString()) * Convert.ToDouble(dr3["Item_Disc"].ToString()) / 100));
                            else
                            {
                                catName.Add(catnm);
                                catAmt.Add((Convert.ToDouble(dr3["Item_Qty"].ToString()) * Convert.ToDouble(dr3["Item_Rate"].ToString())) - (Convert.ToDouble(dr3["Item_Qty"].ToString()) * Convert.ToDouble(dr3["Item_Rate"].ToString()) * Convert.ToDouble(dr3["Item_Disc"].ToString()) / 100));
                            }

                            // A line merges when its ItemID is already in itemcode, its display
                            // name is already in itemname, and the variant string stored at the
                            // first index of that name equals this line's. For example, one Coffee
                            // with no variants on each of two orders becomes a single entry with
                            // qty 2.
                            if (itemcode.Contains(dr3["Itemid"].ToString()) && itemname.Contains(str1) && Convert.ToString(variants[itemname.IndexOf(str1)]) == variant)
                            {
                                itemqty[itemname.IndexOf(str1)] = Convert.ToDouble(itemqty[itemname.IndexOf(str1)]) + Convert.ToDouble(dr3["Item_Qty"].ToString());
                                itemdiscount[itemname.IndexOf(str1)] = Convert.ToDouble(itemdiscount[itemname.IndexOf(str1)]) + (Convert.ToDouble(dr3["Item_Qty"]) * Convert.ToDouble(dr3["Item_Rate"]) * Convert.ToDouble(dr3["Item_Disc"]) / 100);
                                // Merged entries add quantity, discount amount and the sum of the
                                // four Item_Tax columns. The entry's rate, HSN code, remark and
                                // unit stay as the first line set them.
                                itemtaxes[itemname.IndexOf(str1)] = Convert.ToDouble(itemtaxes[itemname.IndexOf(str1)]) + (Convert.ToDouble(dr3["Item_Tax1"]) + Convert.ToDouble(dr3["Item_Tax2"]) + Convert.ToDouble(dr3["Item_Tax3"]) + Convert.ToDouble(dr3["Item_Tax4"]));
                                // taxarr is split on character code 2 into entries, and each entry
                                // on character code 1 into fields. Field 0 chooses the list ("0"
                                // dblCGST, "1" dblSGST, "2" dblIGST), field 1 replaces the stored
                                // rate, and field 2 is added to the running amount. An entry with
                                // fewer than three fields makes the indexing throw, which ends in
                                // the catch.
                                string[] stra2 = taxarr.Split(Convert.ToChar(2));
                                for (int j = 0; j <= stra2.Length - 1; j++)
                                {
                                    string[] stra = stra2[j].Split(Convert.ToChar(1));
                                    // This runs only when at least one tax code was counted into
                                    // n at the start. If no tax code is active, n is 0 and
                                    // nothing is added to the rate or CGST, SGST or IGST lists for
                                    // this item.
                                    if (n > 0)
                                    {
                                        if (stra[0] != null)
                                        {
                                            if (stra[0].ToString() == "0")
                                            {
                                                dblTaxRate[itemname.IndexOf(str1)] = stra[1].ToString();
                                                dblCGST[itemname.IndexOf(str1)] = (Convert.ToDouble(dblCGST[itemcode.IndexOf(dr3["ItemID"].ToString())]) + Convert.ToDouble(stra[2].ToString())).ToString();
                                            }
                                            if (stra[0].ToString() == "1")
                                            {
                                                dblTaxRate[itemname.IndexOf(str1)] = stra[1].ToString();
                                                dblSGST[itemname.IndexOf(str1)] = (Convert.ToDouble(dblSGST[itemcode.IndexOf(dr3["ItemID"].ToString())]) + Convert.ToDouble(stra[2].ToString())).ToString();
                                            }
                                            if (stra[0].ToString() == "2")
                                            {
                                                dblTaxRate[itemname.IndexOf(str1)] = stra[1].ToString();
                                                dblIGST[itemname.IndexOf(str1)] = (Convert.ToDouble(dblIGST[itemcode.IndexOf(dr3["ItemID"].ToString())]) + Convert.ToDouble(stra[2].ToString())).ToString();
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // A new entry appends to every per-line list at the same position:
                                // code, name, qty, rate, HSN code from findhsncode, remark,
                                // discount, taxes, variant, an empty itemcombo and the unit from
                                // finditemunit.
                                itemcode.Add(dr3["ItemID"].ToString());
                                itemname.Add(str1);
                                itemqty.Add(dr3["Item_Qty"].ToString());
                                itemrate.Add(dr3["Item_Rate"].ToString());
                                itemhsn.Add(findhsncode(dr3["ItemID"].ToString()));
                                itemRemark.Add(dr3["Item_Remark"].ToString());
                                itemdiscount.Add(Convert.ToDouble(dr3["Item_Qty"]) * Convert.ToDouble(dr3["Item_Rate"]) * Convert.ToDouble(dr3["Item_Disc"]) / 100);
                                itemtaxes.Add(Convert.ToDouble(dr3["Item_Tax1"]) + Convert.ToDouble(dr3["Item_Tax2"]) + Convert.ToDouble(dr3["Item_Tax3"]) + Convert.ToDouble(dr3["Item_Tax4"]));
                                // itemRemark is appended once above, with the other per-item
                                // lists.
                                variants.Add(variant);
                                itemcombo.Add("");
                                UOM.Add(finditemunit(Convert.ToInt32(dr3["ItemID"].ToString())));
                                // In this branch each tax entry adds one dblTaxRate value plus one
                                // value in the list chosen by field 0. An item whose string holds
                                // a type "0" and a type "1" entry therefore adds two rates, one
                                // CGST value and one SGST value.
                                string[] stra2 = taxarr.Split(Convert.ToChar(2));
                                for (int j = 0; j <= stra2.Length - 1; j++)
                                {
                                    string[] stra = stra2[j].Split(Convert.ToChar(1));
                                    if (n > 0)
                                    {
                                        if (stra[0] != null)
                                        {
                                            if (stra[0].ToString() == "0")
                                            {
                                                dblTaxRate.Add(stra[1].ToString());
                                                dblCGST.Add(stra[2].ToString());
                                            }
                                            if (stra[0].ToString() == "1")
                                            {
                                                dblTaxRate.Add(stra[1].ToString());
                                                dblSGST.Add(stra[2].ToString());
                                            }
                                            if (stra[0].ToString() == "2")
                                            {
                                                dblTaxRate.Add(stra[1].ToString());
                                                dblIGST.Add(stra[2].ToString());
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // Drops the trailing comma. For example, "101,102," becomes "101,102". When no
                // order was found the string stays empty.
                if (strorderno != "")
                    strorderno = strorderno.Substring(0, strorderno.Length - 1);
                // Formats 2, 5, 6 and 27 take billamt first, along with UOM, Batch and itemhsn; 2,
                // 5 and 27 also take MRP. Format 27 adds itemdiscount, itemtaxes, poscode and
                // saddress. Formats 22 and 25 take the category discount lists, and 25 also takes
                // catName and catAmt. Formats 8 and 28 use timeampm, format 9 gets decRoundOff,
                // formats 12 and 19 get strbilltyp, and format 21 gets grpid. Any other value
                // prints nothing.
                if (billformat == 1)
                    BillPrintFormat1(Header, Footer, billBefore, billAfter, PosName, BillNo, dt, time, UserID, itemcode, itemname, itemrate, itemqty, ShowFlag, strtaxdesc, dbltaxable, dbltax, billamt, postype, tbl, stw, tender, strdiscount, dbldiscount, company, companyaddress1, companyaddress2, companyphone, companygstn, anation, astate, paystatus, pcode, remark, st, companyname);
                else if (billformat == 2)
                    BillPrintFormat2(billamt, Header, Footer, PosName, BillNo, dt, time, UserID, itemcode, itemname, itemrate, itemqty, UOM, Batch, ShowFlag, strtaxdesc, dbltaxable, dbltax, itemhsn, company, companyaddress1, companyaddress2, companyphone, companygstn, anation, astate, strdiscount, dbldiscount, itemRemark, MRP, st);
                else if (billformat == 3)
                    BillPrintFormat3(Header, Footer, billBefore, billAfter, PosName, BillNo, dt, time, UserID, itemcode, itemname, itemrate, itemqty, ShowFlag, strtaxdesc, dbltaxable, dbltax, billamt, postype, tbl, stw, tender, strdiscount, dbldiscount, company, companyaddress1, companyaddress2, companyphone, companygstn, anation, astate, paystatus, remark, reason, strCardBalance, strCardNo, strCardSession, variants, pcode, dblrefundamt, pax, arpaymode, arpayamt, st, companyname, totalbillamount);
                else if (billformat == 4)
                    BillPrintFormat4(Header, Footer, billBefore, billAfter, PosName, BillNo, dt, time, UserID, itemcode, itemname, itemrate, itemqty, ShowFlag, strtaxdesc, dbltaxable, dbltax, billamt, postype, tbl, stw, tender, strdiscount, dbldiscount, st);
                else if (billformat == 5)
                    BillPrintFormat5(billamt, Header, Footer, PosName, BillNo, dt, time, UserID, itemcode, itemname, itemrate, itemqty, UOM, Batch, ShowFlag, strtaxdesc, dbltaxable, dbltax, itemhsn, company, companyaddress1, companyaddress2, companyphone, companygstn, anation, astate, strdiscount, dbldiscount, itemRemark, MRP, st);
                else if (billformat == 6)
                    BillPrintFormat6(billamt, Header, Footer, PosName, BillNo, dt, time, UserID, itemcode, itemname, itemrate, itemqty, UOM, Batch, ShowFlag, strtaxdesc, dbltaxable, dbltax, itemhsn, company, companyaddress1, companyaddress2, companyphone, companygstn, anation, astate, strdiscount, dbldiscount, itemRemark, st);
                else if (billformat == 7)
                    BillPrintFormat7(Header, Footer, billBefore, billAfter, PosName, BillNo, dt, time, UserID, itemcode, itemname, itemrate, itemqty, ShowFlag, strtaxdesc, dbltaxable, dbltax, billamt, postype, tbl, stw, tender, strdiscount, dbldiscount, company, companyaddress1, companyaddress2, companyphone, companygstn, anation, astate, paystatus, remark, reason, st);
                else if (billformat == 8)
                    BillPrintFormat8(Header, Footer, billBefore, billAfter, PosName, BillNo, dt, timeampm, UserID, itemcode, itemname, itemrate, itemqty, ShowFlag, strtaxdesc, dbltaxable, dbltax, billamt, postype, tbl, stw, tender, strdiscount, dbldiscount, company, companyaddress1, companyaddress2, companyphone, companygstn, anation, astate, paystatus, remark, reason, strCardBalance, strCardNo, strCardSession, variants, pcode, dblrefundamt, pax, arpaymode, arpayamt, strorderno, st, companyname, companycode, totalbillamount);
                else if (billformat == 9)
                    BillPrintFormat9(Header, Footer, billBefore, billAfter, PosName, BillNo, dt, time, UserID, itemcode, itemname, itemrate, itemqty, ShowFlag, strtaxdesc, dbltaxable, dbltax, billamt, postype, tbl, stw, tender, strdiscount, dbldiscount, company, companyaddress1, companyaddress2, companyphone, companygstn, anation, astate, paystatus, remark, reason, strCardBalance, strCardNo, strCardSession, variants, pcode, dblrefundamt, pax, arpaymode, arpayamt, decRoundOff, st, companyname, totalbillamount);
                else if (billformat == 10)
                    BillPrintFormat10(Header, Footer, billBefore, billAfter, PosName, BillNo, dt, time, UserID, itemcode, itemname, itemrate, itemqty, ShowFlag, strtaxdesc, dbltaxable, dbltax, billamt, postype, tbl, stw, tender, strdiscount, dbldiscount, company, companyaddress1, companyaddress2, companyphone, companygstn, anation, astate, paystatus, remark, reason, strCardBalance, strCardNo, strCardSession, variants, pcode, dblrefundamt, pax, arpaymode, arpayamt, st, companyname, totalbillamount);
                else if (billformat == 11)
                    BillPrintFormat11(Header, Footer, billBefore, billAfter, PosName, BillNo, dt, time, UserID, itemcode, itemname, itemrate, itemqty, ShowFlag, strtaxdesc, dbltaxable, dbltax, billamt, postype, tbl, stw, tender, strdiscount, dbldiscount, company, companyaddress1, companyaddress2, companyphone, companygstn, anation, astate, paystatus, remark, reason, strCardBalance, strCardNo, strCardSession, variants, pcode, dblrefundamt, pax, arpaymode, arpayamt, st, companyname);
                else if (billformat == 12)
                    BillPrintFormat12(Header, Footer, billBefore, billAfter, PosName, BillNo, dt, time, UserID, itemcode, itemname, itemrate, itemqty, ShowFlag, strtaxdesc, dbltaxable, dbltax, billamt, postype, tbl, stw, tender, strdiscount, dbldiscount, company, companyaddress1, companyaddress2, companyphone, companygstn, anation, astate, paystatus, remark, reason, strCardBalance, strCardNo, strCardSession, variants, pcode, dblrefundamt, pax, arpaymode, arpayamt, strorderno, st, strbilltyp, companyname);
                else if (billformat == 13)
                    BillPrintFormat13(Header, Footer, billBefore, billAfter, PosName, BillNo, dt, time, UserID, itemcode, itemname, itemrate, itemqty, ShowFlag, strtaxdesc, dbltaxable, dbltax, billamt, postype, tbl, stw, tender, strdiscount, dbldiscount, company, companyaddress1, companyaddress2, companyphone, companygstn, anation, astate, paystatus, remark, reason, strCardBalance, strCardNo, strCardSession, variants, pcode, dblrefundamt, pax, arpaymode, arpayamt, st, companyname);
                else if (billformat == 14)
                    BillPrintFormat14(Header, Footer, billBefore, billAfter, PosName, BillNo, dt, time, UserID, itemcode, itemname, itemrate, itemqty, ShowFlag, strtaxdesc, dbltaxable, dbltax, billamt, postype, tbl, stw, tender, strdiscount, dbldiscount, company, companyaddress1, companyaddress2, companyphone, companygstn, anation, astate, paystatus, remark, reason, strCardBalance, strCardNo, strCardSession, variants, pcode, dblrefundamt, pax, arpaymode, arpayamt, st, companyname);
                else if (billformat == 15)
                    BillPrintFormat15(Header, Footer, billBefore, billAfter, PosName, BillNo, dt, time, UserID, itemcode, itemname, itemrate, itemqty, ShowFlag, strtaxdesc, dbltaxable, dbltax, billamt, postype, tbl, stw, tender, strdiscount, dbldiscount, company, companyaddress1, companyaddress2, companyphone, companygstn, anation, astate, paystatus, remark, reason, strCardBalance, strCardNo, strCardSession, variants, pcode, dblrefundamt, pax, arpaymode, arpayamt, st, companyname);
                else if (billformat == 16)
                    BillPrintFormat16(Header, Footer, billBefore, billAfter, PosName, BillNo, dt, time, UserID, itemcode, itemname, itemrate, itemqty, ShowFlag, strtaxdesc, dbltaxable, dbltax, billamt, postype, tbl, stw, tender, strdiscount, dbldiscount, company, companyaddress1, companyaddress2, companyphone, companygstn, anation, astate, paystatus, remark, reason, strCardBalance, strCardNo, strCardSession, variants, pcode, dblrefundamt, pax, arpaymode, arpayamt, st, companyname);
                else if (billformat == 17)
                    BillPrintFormat17(Header, Footer, billBefore, billAfter, PosName, BillNo, dt, time, UserID, itemcode, itemname, itemrate, itemqty, ShowFlag, strtaxdesc, dbltaxable, dbltax, billamt, postype, tbl, stw, tender, strdiscount, dbldiscount, company, companyaddress1, companyaddress2, companyphone, companygstn, anation, astate, paystatus, remark, reason, strCardBalance, strCardNo, strCardSession, variants, pcode, dblrefundamt, pax, arpaymode, arpayamt, strorderno, st, companyname);
                else if (billformat == 18)
                    BillPrintFormat18(Header, Footer, billBefore, billAfter, PosName, BillNo, dt, time, UserID, itemcode, itemname, itemrate, itemqty, ShowFlag, strtaxdesc, dbltaxable, dbltax, billamt, postype, tbl, stw, tender, strdiscount, dbldiscount, company, companyaddress1, companyaddress2, companyphone, companygstn, anation, astate, paystatus, remark, reason, strCardBalance, strCardNo, strCardSession, variants, pcode, dblrefundamt, pax, arpaymode, arpayamt, strorderno, st, companyname);
                else if (billformat == 19)
                    BillPrintFormat19(Header, Footer, billBefore, billAfter, PosName, BillNo, dt, time, UserID, itemcode, itemname, itemrate, itemqty, ShowFlag, strtaxdesc, dbltaxable, dbltax, billamt, postype, tbl, stw, tender, strdiscount, dbldiscount, company, companyaddress1, companyaddress2, companyphone, companygstn, anation, astate, paystatus, remark, reason, strCardBalance, strCardNo, strCardSession, variants, pcode, dblrefundamt, pax, arpaymode, arpayamt, strorderno, st, strbilltyp, companyname, itemhsn);
                else if (billformat == 20)
                    BillPrintFormat20(Header, Footer, billBefore, billAfter, PosName, BillNo, dt, time, UserID, itemcode, itemname, itemrate, itemqty, ShowFlag, strtaxdesc, dbltaxable, dbltax, billamt, postype, tbl, stw, tender, strdiscount, dbldiscount, company, companyaddress1, companyaddress2, companyphone, companygstn, anation, astate, paystatus, remark, reason, strCardBalance, strCardNo, strCardSession, variants, pcode, dblrefundamt, pax, arpaymode, arpayamt, strorderno, st, companyname);
                else if (billformat == 21)
                    BillPrintFormat21(Header, Footer, billBefore, billAfter, PosName, BillNo, dt, time, UserID, itemcode, itemname, itemrate, itemqty, ShowFlag, strtaxdesc, dbltaxable, dbltax, billamt, postype, tbl, stw, tender, strdiscount, dbldiscount, company, companyaddress1, companyaddress2, companyphone, companygstn, anation, astate, paystatus, remark, reason, strCardBalance, strCardNo, strCardSession, variants, pcode, dblrefundamt, pax, arpaymode, arpayamt, strorderno, st, companyname, companycode, poscode, grpid);
                else if (billformat == 22)
                    BillPrintFormat22(Header, Footer, billBefore, billAfter, PosName, BillNo, dt, time, UserID, itemcode, itemname, itemrate, itemqty, ShowFlag, strtaxdesc, dbltaxable, dbltax, billamt, postype, tbl, stw, tender, catDiscountName, catDiscountAmt, company, companyaddress1, companyaddress2, companyphone, companygstn, anation, astate, paystatus, remark, reason, strCardBalance, strCardNo, strCardSession, variants, pcode, dblrefundamt, pax, arpaymode, arpayamt, strorderno, st, companyname, companycode, totalbillamount);
                else if (billformat == 23)
                    BillPrintFormat23(Header, Footer, billBefore, billAfter, PosName, BillNo, dt, time, UserID, itemcode, itemname, itemrate, itemqty, ShowFlag, strtaxdesc, dbltaxable, dbltax, billamt, postype, tbl, stw, tender, strdiscount, dbldiscount, company, companyaddress1, companyaddress2, companyphone, companygstn, anation, astate, paystatus, remark, reason, strCardBalance, strCardNo, strCardSession, variants, pcode, dblrefundamt, pax, arpaymode, arpayamt, st, companyname, totalbillamount);
                else if (billformat == 24)
                    BillPrintFormat24(Header, Footer, billBefore, billAfter, PosName, BillNo, dt, time, UserID, itemcode, itemname, itemrate, itemqty, ShowFlag, strtaxdesc, dbltaxable, dbltax, billamt, postype, tbl, stw, tender, strdiscount, dbldiscount, company, companyaddress1, companyaddress2, companyphone, companygstn, anation, astate, paystatus, remark, reason, strCardBalance, strCardNo, strCardSession, variants, pcode, dblrefundamt, pax, arpaymode, arpayamt, strorderno, st, companyname, companycode, totalbillamount);
                else if (billformat == 25)
                    BillPrintFormat25(Header, Footer, billBefore, billAfter, PosName, BillNo, dt, time, UserID, itemcode, itemname, itemrate, itemqty, ShowFlag, strtaxdesc, dbltaxable, dbltax, billamt, postype, tbl, stw, tender, catDiscountName, catDiscountAmt, company, companyaddress1, companyaddress2, companyphone, companygstn, anation, astate, paystatus, remark, reason, strCardBalance, strCardNo, strCardSession, variants, pcode, dblrefundamt, pax, arpaymode, arpayamt, strorderno, st, companyname, companycode, totalbillamount, catName, catAmt);
                else if (billformat == 26)
                    BillPrintFormat26(Header, Footer, billBefore, billAfter, PosName, BillNo, dt, time, UserID, itemcode, itemname, itemrate, itemqty, ShowFlag, strtaxdesc, dbltaxable, dbltax, billamt, postype, tbl, stw, tender, strdiscount, dbldiscount, company, companyaddress1, companyaddress2, companyphone, companygstn, anation, astate, paystatus, remark, reason, strCardBalance, strCardNo, strCardSession, variants, pcode, dblrefundamt, pax, arpaymode, arpayamt, st, companyname, totalbillamount);
                else if (billformat == 27)
                    BillPrintFormat27(billamt, Header, Footer, PosName, BillNo, dt, time, UserID, itemcode, itemname, itemrate, itemqty, UOM, Batch, ShowFlag, strtaxdesc, dbltaxable, dbltax, itemhsn, company, companyaddress1, companyaddress2, companyphone, companygstn, anation, astate, strdiscount, dbldiscount, itemRemark, MRP, st, itemdiscount, itemtaxes, poscode, saddress);
                else if (billformat == 28)
                    BillPrintFormat28(Header, Footer, billBefore, billAfter, PosName, BillNo, dt, timeampm, UserID, itemcode, itemname, itemrate, itemqty, ShowFlag, strtaxdesc, dbltaxable, dbltax, billamt, postype, tbl, stw, tender, strdiscount, dbldiscount, company, companyaddress1, companyaddress2, companyphone, companygstn, anation, astate, paystatus, remark, reason, strCardBalance, strCardNo, strCardSession, variants, pcode, dblrefundamt, pax, arpaymode, arpayamt, strorderno, st, companyname, companycode, totalbillamount);
                // Reached after the dispatch whether or not a branch matched. A format routine's
                // own result is not checked.
                return true;
            }
            catch (Exception ex)
            {
                // Any failure in a query, conversion or format routine is shown as a message box
                // titled "Error". Whatever the lists gathered before the failure stays in them.
                System.Windows.Forms.MessageBox.Show(ex.Message.ToString(), "Error");
                return false;
            }
        }
    }
}
