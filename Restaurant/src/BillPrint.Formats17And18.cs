/*
 * Builds printed bills in two layouts, a restaurant bill and a bar bill, for a 42-column receipt
 * printer driven by ESC/POS control codes. Both methods take the bill as parallel ArrayLists read
 * by index and build one string of lines. With ShowFlag set, that text is handed to
 * global.objmain.Set_ReturnValue and no printer is contacted. Otherwise the text goes into a
 * MemoryStream through a BinaryWriter, with a logo, an optional UPI payment QR code and an
 * optional URL QR code taken from POS_Config. The bytes are then sent to every POS_Printer row for
 * this machine. Any exception ends in a "Print Error" message box and a false return.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using System.Data;
using System.Drawing.Drawing2D;
using QRCoder;

using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace Restaurant
{
    partial class BillPrint
    {
        #region Print_Restaurant
        /// <summary>
        /// Builds the restaurant layout. itemname, itemqty, itemRate and variants are read by the
        /// same index, as are strdiscount with dbldiscount and strtaxdesc with dbltax. A shorter
        /// partner list raises ArgumentOutOfRangeException, which the outer catch turns into a
        /// message box and a false return. True means the text was built and either sent to the
        /// matching printers or handed back; it does not mean a printer was found.
        /// </summary>
        private bool BillPrintFormat17(string Header, string Footer, int billBefore, int billAfter, string posName, string BillNo,
                            DateTime dt, string time, string uid, ArrayList itemcode, ArrayList itemname, ArrayList itemRate, ArrayList itemqty,
                             bool ShowFlag, ArrayList strtaxdesc, ArrayList dbltaxable, ArrayList dbltax, double billamt,
                             string postype, string tbl, string stw, double tender, ArrayList strdiscount, ArrayList dbldiscount,string GuestName,
                             string GuestAddress1, string GuestAddress2, string guestPhone, string gstin, string state,string statename,
                             string billstatus,string billremark,string billreason,string cardbalance,string cardno,string session,
                             ArrayList variants,string compguest,double depositrefundable,string pax,ArrayList paymode, ArrayList payamt, 
                             string KOT,string RoomNo,string companyname)
        {
            // Every exception from formatting, the database or printing lands in the single catch
            // at the end. A failure while the text is being built therefore leaves nothing printed
            // and nothing handed to Set_ReturnValue.
            try
            {
                // tempstr is reused twice: first for each discount label, then for the finished
                // receipt text that preview mode returns.
                string tempstr = "";

                #region RawPrint
                // strLine collects the lines and is written to the stream in two batches. The
                // receipt body goes out before the QR codes, and the trailing feeds and cut go out
                // after them.
                string strLine = "";
                // Both totals are summed from the item rows only. Discounts and taxes never change
                // them, so Sub Total shows the undiscounted item value while Gross Amount shows
                // billamt as passed in.
                double dblqtytotal = 0, dblamttotal = 0;

                //FILE PRINTING
                MemoryStream f = new MemoryStream();
                // The writer uses the default UTF-8 encoding, so Write(char[]) emits control
                // characters below 128 as single bytes, while non-ASCII item or guest text becomes
                // multi-byte sequences. Disposing the writer also closes f, but
                // MemoryStream.ToArray still returns the contents of a closed stream, which the
                // printer loop relies on.
                using (BinaryWriter bw = new BinaryWriter(f))
                {
                    //SET SPACE BEFORE & AFTER
                    if (!ShowFlag) if (!ShowFlag)
                        {
                            // ESC @ resets the printer to its defaults and clears any print mode
                            // left from an earlier job. Only the raw path starts with it.
                            strLine += Convert.ToChar(27).ToString() + Convert.ToChar(64).ToString();
                        }
                    // The loop runs billBefore + 1 times: 0 gives one blank line, 2 gives three,
                    // and a negative value gives none.
                    for (int i = 0; i <= billBefore; i++)
                    {
                        strLine += "\n";
                    }
                    // HEADER 
                    strLine += Convert.ToChar(27).ToString() + Convert.ToChar(97).ToString() + Convert.ToChar(1).ToString(); //AligningText Center
                    // RenderLogo gets the writer while strLine has not yet been written. Whatever
                    // it puts into the stream therefore comes ahead of the reset, the leading
                    // feeds and the centred header in the output bytes.
                    RenderLogo(bw);
                   
                    // Status "Q" prints the no-charge banner and "C" the cancelled banner; any
                    // other value prints neither. Both statuses also print the reason near the
                    // bottom, and "Q" adds a signature space.
                    if (billstatus == "Q")
                    {
                        strLine += "***** NC Bill *****" + "\n";
                    }
                    if (billstatus == "C")
                    {
                        strLine += "***** Cancelled Bill *****" + "\n";
                    }
                    // ESC ! 16 selects double-height text for the company name. A mode set with
                    // ESC ! stays active until the next ESC !, so each raw branch here sets the
                    // style for every line after it.
                    if (ShowFlag)
                        strLine += global.objmain.getCompName() + "\n"; // comp name
                    else
                        strLine += Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + global.objmain.getCompName() + "\n"; // comp name
                    // ESC ! 8 selects emphasized text. It carries on through the POS name, bill,
                    // date, table and guest lines until the ESC ! 0 before the first item row.
                    if (ShowFlag)
                        strLine += Header + "\n";
                    else
                        strLine += Convert.ToChar(27).ToString() + "!" + Convert.ToChar(8).ToString() + Header + "\n"; //Bold Print
                    // ESC a 1 is repeated on the raw path, so the padded POS name stays centred.
                    if (ShowFlag)
                        strLine += posName.PadRight(40) + "\n";
                    else
                    {
                        strLine += Convert.ToChar(27).ToString() + Convert.ToChar(97).ToString() + Convert.ToChar(1).ToString() + posName.PadRight(40) + "\n";
                    }
                    // "Bill No : " plus 12 columns, "Cashier : " and 10 more make 42. A bill
                    // number longer than 12 characters is not cut and lengthens the line.
                    strLine += "Bill No : " + BillNo.PadRight(12) + "Cashier : " + uid.PadRight(10) + "\n";
                    // In "dd/MM/yyyy" the slash becomes the current culture's date separator. time
                    // is printed exactly as passed in.
                    strLine += "Date    : " + dt.ToString("dd/MM/yyyy") + "  Time    : " + time.PadRight(10) + "\n";
                   
                    // postype "0" prints a table line and "3" a room line, both from tbl; other
                    // values print neither. pax is padded to three columns, so a fourth digit
                    // shifts the steward field.
                    if (postype == "0")
                        strLine += "Table: " + tbl.PadRight(10) + "Pax: " + pax.PadRight(3) + "Stw: " + stw.PadRight(10) + "\n";
                    if (postype == "3")
                        strLine += "Room: " + tbl.PadRight(10) + "Pax: " + pax.PadRight(3) + "Stw: " + stw.PadRight(10) + "\n";
                    // With a GSTIN, the guest block appears here and prints only its non-empty
                    // optional lines. Without a GSTIN but with a name, a fuller block is printed
                    // after the payments instead.
                    if (gstin != "")
                    {
                        strLine += "Name : " + GuestName.PadRight (33) + "\n";
                        if (companyname != "")
                            strLine += "Company : " + companyname.PadRight (30) + "\n";
                        if (GuestAddress1 != "")
                            strLine += "Address : " + GuestAddress1.PadRight(30) + "\n";
                        if (GuestAddress2 != "")
                            strLine +=  GuestAddress2 .PadRight(40) + "\n";
                        if (guestPhone != "")
                            strLine += "Phone : " + guestPhone.PadRight(32)  + "\n";
                        strLine += "GSTIN : " + gstin.PadRight(32) + "\n";
                        if (statename != "")
                            strLine += "State : " + statename.PadRight(32)  + "\n";
                    }
                    // Every rule is 42 characters wide, the width that the padding arithmetic
                    // below is built around.
                    strLine += "------------------------------------------" + "\n";
                    dblqtytotal = 0;
                    // The heading matches the row format: 20 columns for the name, 3 for quantity,
                    // a space, 7 for rate, a space and 10 for amount, 42 in all.
                    strLine += "Item Name           Qty    Rate     Amount"  + "\n";
                    if (ShowFlag)
                        strLine += "------------------------------------------" + "\n";
                    else
                        strLine += Convert.ToChar(27).ToString() + "!" + Convert.ToChar(0).ToString() + "------------------------------------------" + "\n";
                    // Example: "Paneer Butter Masala Large" (26 characters), quantity 2, rate 180
                    // prints "Paneer Butter Masala", "  2", a space, " 180.00", a space and "
                    // 360.00". A second line then holds " Large". Quantity comes from ToString
                    // unformatted, so a value of four or more characters widens the row past 42.
                    for (int i = 0; i <= itemname.Count - 1; i++)
                    {

                        // Only names over 20 characters are split. The remainder goes on one line
                        // in full and is not wrapped again.
                        if (itemname[i].ToString().Length > 20)
                        {
                            strLine += itemname[i].ToString().Substring(0, 20) + itemqty[i].ToString().PadLeft(3) + " " + Convert.ToDouble(itemRate[i]).ToString("0.00").PadLeft(7) + " " + (Convert.ToDouble(itemRate[i]) * Convert.ToDouble(itemqty[i])).ToString("0.00").PadLeft(10)  + "\n";
                            strLine += itemname[i].ToString().Substring(20).PadRight(40)  + "\n";
                        }
                        else
                            strLine += itemname[i].ToString().PadRight(20) + itemqty[i].ToString().PadLeft(3) + " " + Convert.ToDouble(itemRate[i]).ToString("0.00").PadLeft(7) + " " + (Convert.ToDouble(itemRate[i]) * Convert.ToDouble(itemqty[i])).ToString("0.00").PadLeft(10)  + "\n";

                        dblqtytotal += Convert.ToDouble(itemqty[i]);
                        // variants needs one entry per item. An empty string adds nothing; a
                        // non-empty one gets its own line under the item.
                        if (variants[i].ToString() != "")
                            strLine += variants[i].ToString().PadRight(40) + "\n";
                        // The running amount uses the same quantity times rate as the printed row,
                        // so Sub Total is the sum of the row amounts before "0.00" rounding.
                        dblamttotal += Convert.ToDouble(itemqty[i]) * Convert.ToDouble(itemRate[i]);
                    }
                                        strLine += "------------------------------------------" + "\n";
                    // The label padded to 20, the quantity total rounded to a whole number in 3,
                    // and the amount in 19 make 42 columns. The raw path turns emphasized text
                    // back on here, and it stays on through the discount and tax lines.
                    if (ShowFlag)
                        strLine += "Sub Total           " + dblqtytotal.ToString("0").PadLeft(3) + dblamttotal.ToString("0.00").PadLeft(19) + "\n";
                    else
                        strLine += Convert.ToChar(27).ToString() + "!" + Convert.ToChar(8).ToString() + "Sub Total           " + dblqtytotal.ToString("0").PadLeft(3) + dblamttotal.ToString("0.00").PadLeft(19) + "\n";
                    
                    tempstr = "";
                    // A discount row prints only when its amount is non-zero. strdiscount must
                    // hold a number: "10" gives "Discount 10.00%", padded to 32, followed by the
                    // amount in 10 columns. A non-numeric entry throws FormatException and aborts
                    // the whole bill through the outer catch.
                    for (int i = 0; i <= strdiscount.Count - 1; i++)
                    {
                        if (Convert.ToDouble(dbldiscount[i]) != 0)
                        {
                            tempstr = "Discount " + Convert.ToDouble(strdiscount[i].ToString()).ToString("0.00") + "%";
                            strLine += tempstr.PadRight(32) + Convert.ToDouble(dbldiscount[i]).ToString("0.00").PadLeft(10)  + "\n";
                        }
                    }
                    // Tax rows follow the same pattern: a zero amount is skipped, and the
                    // description is padded to 32 with the amount in 10 columns.
                    for (int i = 0; i <= strtaxdesc.Count - 1; i++)
                    {
                        if (Convert.ToDouble(dbltax[i]) != 0)
                            strLine += strtaxdesc[i].ToString().PadRight(32) + Convert.ToDouble(dbltax[i]).ToString("0.00").PadLeft(10)  + "\n";
                    }
                    strLine += "------------------------------------------" + "\n";
                    // ESC ! 32 selects double-width text, so each character takes two columns. The
                    // label padded to 12 plus the amount padded to 9 give 21 characters, filling
                    // all 42. Preview uses 32 plus 10 at normal width.
                    if (ShowFlag)
                        strLine += ("Gross Amount").PadRight(32) + billamt.ToString("0.00").PadLeft(10) + "\n";
                    else
                        strLine += Convert.ToChar(27).ToString() + "!" + Convert.ToChar(32).ToString() + ("Gross Amount").PadRight(12) + billamt.ToString("0.00").PadLeft(9) + "\n";
                    if (ShowFlag)
                        strLine += "------------------------------------------" + "\n";
                    else
                        strLine += Convert.ToChar(27).ToString() + "!" + Convert.ToChar(0).ToString() + "------------------------------------------" + "\n";
                    // Payment rows come from arpaymode and arpayamt, paired by index, not from the
                    // paymode and payamt parameters. They print in 30 plus 10 columns. status only
                    // records whether any row printed, so the closing rule is skipped when there
                    // are no payments.
                    bool status = false;
                    for (int i = 0; i <= arpaymode.Count - 1; i++)
                    {
                        status = true;
                        strLine += arpaymode[i].ToString().PadRight(30) + Convert.ToDouble(arpayamt[i]).ToString("0.00").PadLeft(10) + "\n";
                    }
                    if (status)
                        strLine += "------------------------------------------" + "\n";

                    // The room number prints whenever it is non-empty, separately from the postype
                    // "3" room line.
                    if (RoomNo != "")
                        strLine += "Room No: " + RoomNo.PadRight(31) + "\n";
                    // Unlike the GSTIN block, this one prints all four lines even when address or
                    // phone is empty, leaving labels with blank values.
                    if (gstin == "" && GuestName != "")
                    {
                        strLine += "Name : " + GuestName.PadRight(33) + "\n";
                        strLine += "Address : " + GuestAddress1.PadRight(30)  + "\n";
                        strLine += GuestAddress2.PadRight(40)  + "\n";
                        strLine += "Phone : " + guestPhone.PadRight(32)  + "\n";
                    }
                    // billreason is printed for both no-charge and cancelled bills and is labelled
                    // Comp. Guest either way.
                    if (billstatus == "Q" || billstatus == "C")
                    {
                        strLine += "Comp. Guest: " + billreason + "\n";
                    }
                    if (billremark != "")
                        strLine += (billremark + "\n");
                    if (cardno != "")
                    {
                        try
                        {
                            strLine += "Card No : " + (cardno + "/" + session).PadRight(30) + "\n";
                            strLine += "Refundable :         " + depositrefundable.ToString("0.00").PadRight(19) + "\n";
                            strLine += "Balance : " + (Convert.ToDouble(cardbalance) - depositrefundable).ToString("0.00").PadRight(30) + "\n";
                        }
                        catch { }
                    }
                    // On no-charge bills only, two blank lines leave room to sign above the
                    // indented label.
                    if (billstatus == "Q")
                    {
                        strLine += "\n";
                        strLine += "\n";
                        strLine += ("                    Auth. Signature") + "\n";
                    }
                    // The KOT line is printed even when KOT is empty, leaving "KOT No:" alone.
                    strLine += "KOT No:" + KOT + "\n";
                    if (ShowFlag)
                        strLine += Footer + "\n";
                    else
                        strLine += Convert.ToChar(27).ToString() + "!" + Convert.ToChar(8).ToString() + Footer + "\n"; //Bold Print
                    // The text is captured before the QR codes and trailing feeds, so the preview
                    // string ends at the footer.
                    tempstr = strLine;
                    bw.Write(strLine.ToCharArray());
                    string str = "";
                    string upi = "";
                    // Only the raw path queries POS_Config. With several rows, the loop keeps the
                    // last row's values. Both the merchant name and the UPI ID must be non-empty
                    // for the payment code to print.
                    if (!ShowFlag)
                    {
                        DataSet ds3 = global.GetDataset("select Merchant_Name,UPI_ID from POS_Config", "tbl");
                        foreach (DataRow rw in ds3.Tables[0].Rows)
                        {
                            str = rw["Merchant_Name"].ToString();
                            upi = rw["UPI_ID"].ToString();
                        }
                        if (upi != "" && str!="")
                        {
                            // The payload is a UPI payment link with the payee address, the payee
                            // name and the bill amount to two decimals in INR, so scanning it
                            // fills in the amount. printqrpayment receives the payload and
                            // RenderQR only the writer, so the two calls stay paired and in this
                            // order.
                            string qastr = "upi://pay?pa=" + upi + "&pn=" + str + "&am=" + billamt.ToString("0.00") + "&cu=INR";

                            printqrpayment(qastr);
                            RenderQR(bw);
                        }
                    }
                    if (!ShowFlag)
                    {
                        // A second code prints when the last POS_Config row has a non-empty FURL,
                        // which is passed through unchanged.
                        DataSet ds3 = global.GetDataset("select FURL from POS_Config", "tbl");
                        foreach (DataRow rw in ds3.Tables[0].Rows)
                        {
                            str = rw["FURL"].ToString();
                        }
                        if (str!="")
                        {
                            string qastr = str;
                            printqrpayment(qastr);
                            RenderQR(bw);
                        }
                    }
                    strLine = "";
                    // Trailing feeds use the same rule as the leading ones, billAfter + 1 blank
                    // lines. The raw path then adds ESC i, the ESC/POS cut command, so the cut
                    // falls below the feeds.
                    for (int i = 0; i <= billAfter; i++)
                    {
                        strLine += "\n";
                    }
                        if (!ShowFlag)
                            strLine += Convert.ToChar(27).ToString() + "i";
                    bw.Write(strLine.ToCharArray());
                    // Flush moves any buffered bytes into f before the writer is disposed.
                    bw.Flush();
                }
                // Each POS_Printer row with Flag 'B' for this machine receives the whole byte
                // array. Two matching rows print two copies, and no match prints nothing while the
                // method still returns true. A null machine name is sent as an empty string.
                if (!ShowFlag)
                {
                    SqlCommand cmd1 = new SqlCommand();
                    cmd1.CommandText = "select * from POS_Printer where Flag='B' and MachineName=@MachineName";
                    cmd1.Parameters.AddWithValue("@MachineName", global.objmain.Get_MachineName() ?? "");
                    cmd1.Connection = global.conn;
                    // ExecuteReader needs global.conn to be open already. The finally block
                    // disposes the reader and the command even when Print throws, and it leaves
                    // the shared connection open.
                    SqlDataReader dr1 = cmd1.ExecuteReader();
                    try
                    {
                        while (dr1.Read())
                        {
                            Print(dr1["Printer"].ToString(), f.ToArray());
                        }
                    }
                    finally
                    {
                        dr1.Dispose();
                        cmd1.Dispose();
                    }
                }
                else
                {
                    // In preview mode no printer is contacted. The captured text, which still
                    // holds the ESC a centring bytes, goes to Set_ReturnValue.
                    global.objmain.Set_ReturnValue(tempstr);
                }
                #endregion

                return true;
            }
            catch (Exception ex)
            {
                // The message box covers any failure, and false tells the caller the bill was not
                // completed.
                MessageBox.Show(ex.Message.ToString(), "Print Error");
                return false;
            }
        }
        #endregion
        
        #region Print_Bar
        /// <summary>
        /// Builds the bar layout with the same parameters and the same steps as format 17. It adds
        /// blank lines between sections and after each item, prints no POS name or KOT line, and
        /// shows "Payable Amt." instead of "Gross Amount". The helpers and the arpaymode and
        /// arpayamt lists are used in the same way, so a change to one layout usually needs the
        /// same change in the other.
        /// </summary>
        private bool BillPrintFormat18(string Header, string Footer, int billBefore, int billAfter, string posName, string BillNo,
                            DateTime dt, string time, string uid, ArrayList itemcode, ArrayList itemname, ArrayList itemRate, ArrayList itemqty,
                             bool ShowFlag, ArrayList strtaxdesc, ArrayList dbltaxable, ArrayList dbltax, double billamt,
                             string postype, string tbl, string stw, double tender, ArrayList strdiscount, ArrayList dbldiscount,string GuestName,
                             string GuestAddress1, string GuestAddress2, string guestPhone, string gstin, string state, string statename,
                             string billstatus, string billremark, string billreason, string cardbalance, string cardno, string session,
                             ArrayList variants, string compguest, double depositrefundable, string pax, ArrayList paymode, ArrayList payamt,
                             string KOT,string RoomNo,string companyname)
        {
            try
            {
                string tempstr = "";

                #region RawPrint
                string strLine = "";
                double dblqtytotal = 0, dblamttotal = 0;

                //FILE PRINTING
                MemoryStream f = new MemoryStream();
                using (BinaryWriter bw = new BinaryWriter(f))
                {
                    //SET SPACE BEFORE & AFTER
                    if (!ShowFlag) if (!ShowFlag)
                        {
                            strLine += Convert.ToChar(27).ToString() + Convert.ToChar(64).ToString();
                        }
                    for (int i = 0; i <= billBefore; i++)
                    {
                        strLine += "\n";
                    }
                    // HEADER 
                    strLine += Convert.ToChar(27).ToString() + Convert.ToChar(97).ToString() + Convert.ToChar(1).ToString(); //AligningText Center
                    RenderLogo(bw);
                   
                    if (billstatus == "Q")
                    {
                        strLine += "***** NC Bill *****" + "\n";
                    }
                    if (billstatus == "C")
                    {
                        strLine += "***** Cancelled Bill *****" + "\n";
                    }
                    if (ShowFlag)
                        strLine += global.objmain.getCompName() + "\n"; // comp name
                    else
                        strLine += Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + global.objmain.getCompName() + "\n"; // comp name
                    // The two blank lines are written while double-height mode is still active on
                    // the raw path.
                    strLine += "\n";
                    strLine += "\n";
                    if (ShowFlag)
                        strLine += Header + "\n";
                    else
                        strLine += Convert.ToChar(27).ToString() + "!" + Convert.ToChar(8).ToString() + Header + "\n"; //Bold Print
                    // No POS name line is printed in this layout. The bill line follows the header
                    // directly, and a blank line separates it from the date.
                    strLine += "Bill No : " + BillNo.PadRight(12) + "Cashier : " + uid.PadRight(10) + "\n";
                    strLine += "\n";
                    strLine += "Date    : " + dt.ToString("dd/MM/yyyy") + "  Time    : " + time.PadRight(10) + "\n";
                   
                    if (postype == "0")
                        strLine += "Table: " + tbl.PadRight(10) + "Pax: " + pax.PadRight(3) + "Stw: " + stw.PadRight(10) + "\n";
                    if (postype == "3")
                        strLine += "Room: " + tbl.PadRight(10) + "Pax: " + pax.PadRight(3) + "Stw: " + stw.PadRight(10) + "\n";
                    strLine += "\n";
                    // Guest details use the same two placements as format 17: here when a GSTIN is
                    // given, after the payments when there is a name but no GSTIN.
                    if (gstin != "")
                    {
                        strLine += "Name : " + GuestName.PadRight(33) +"\n";
                        if (companyname != "")
                            strLine += "Company : " + companyname.PadRight(30) + "\n";
                        if (GuestAddress1!="")
                            strLine += "Address : " + GuestAddress1.PadRight(30) + "\n";
                        if (GuestAddress2 != "")
                            strLine +=  GuestAddress2.PadRight(40) + "\n";
                        if (guestPhone != "")
                            strLine += "Phone : " + guestPhone.PadRight(32)  + "\n";
                        strLine += "GSTIN : " + gstin.PadRight(32) + "\n";
                        if (statename != "")
                            strLine += "State : " + statename.PadRight(32) + "\n";
                    }
                    strLine += "------------------------------------------" + "\n";
                    strLine += "\n";
                    dblqtytotal = 0;
                    strLine += "Item Name           Qty    Rate     Amount" + "\n";
                    if (ShowFlag)
                        strLine += "------------------------------------------" + "\n";
                    else
                        strLine += Convert.ToChar(27).ToString() + "!" + Convert.ToChar(0).ToString() + "------------------------------------------" + "\n";
                    strLine += "\n";
                    // Each item, including its overflow and variant lines, is followed by a blank
                    // line, so n items add n lines compared with format 17 for the same data.
                    for (int i = 0; i <= itemname.Count - 1; i++)
                    {
                        if (itemname[i].ToString().Length > 20)
                        {
                            strLine += itemname[i].ToString().Substring(0, 20) + itemqty[i].ToString().PadLeft(3) + " " + Convert.ToDouble(itemRate[i]).ToString("0.00").PadLeft(7) + " " + (Convert.ToDouble(itemRate[i]) * Convert.ToDouble(itemqty[i])).ToString("0.00").PadLeft(10) + "\n";
                            strLine += itemname[i].ToString().Substring(20).PadRight(40) + "\n";
                        }
                        else
                            strLine += itemname[i].ToString().PadRight(20) + itemqty[i].ToString().PadLeft(3) + " " + Convert.ToDouble(itemRate[i]).ToString("0.00").PadLeft(7) + " " + (Convert.ToDouble(itemRate[i]) * Convert.ToDouble(itemqty[i])).ToString("0.00").PadLeft(10) + "\n";

                        dblqtytotal += Convert.ToDouble(itemqty[i]);
                        if (variants[i].ToString() != "")
                            strLine += variants[i].ToString().PadRight(40) + "\n";
                        dblamttotal += Convert.ToDouble(itemqty[i]) * Convert.ToDouble(itemRate[i]);
                        strLine += "\n";
                    }
                    strLine += "------------------------------------------" + "\n";
                    if (ShowFlag)
                        strLine += "Sub Total           " + dblqtytotal.ToString("0").PadLeft(3) + dblamttotal.ToString("0.00").PadLeft(19) + "\n";
                    else
                        strLine += Convert.ToChar(27).ToString() + "!" + Convert.ToChar(8).ToString() + "Sub Total           " + dblqtytotal.ToString("0").PadLeft(3) + dblamttotal.ToString("0.00").PadLeft(19) + "\n";
                    
                    tempstr = "";
                    for (int i = 0; i <= strdiscount.Count - 1; i++)
                    {
                        if (Convert.ToDouble(dbldiscount[i]) != 0)
                        {
                            tempstr = "Discount " + Convert.ToDouble(strdiscount[i].ToString()).ToString("0.00") + "%";
                            strLine += tempstr.PadRight(32) + Convert.ToDouble(dbldiscount[i]).ToString("0.00").PadLeft(10) + "\n";
                        }
                    }
                    strLine += "\n";
                    for (int i = 0; i <= strtaxdesc.Count - 1; i++)
                    {
                        if (Convert.ToDouble(dbltax[i]) != 0)
                            strLine += strtaxdesc[i].ToString().PadRight(32) + Convert.ToDouble(dbltax[i]).ToString("0.00").PadLeft(10) + "\n";
                    }
                    strLine += "------------------------------------------" + "\n";
                    strLine += "\n";
                    // Same double-width arithmetic as format 17: "Payable Amt." is exactly 12
                    // characters, and with the amount padded to 9 that gives 21 double-width
                    // characters on the 42-column line.
                    if (ShowFlag)
                        strLine += ("Payable Amt.").PadRight(32) + billamt.ToString("0.00").PadLeft(10) + "\n";
                    else
                        strLine += Convert.ToChar(27).ToString() + "!" + Convert.ToChar(32).ToString() + ("Payable Amt.").PadRight(12) + billamt.ToString("0.00").PadLeft(9) + "\n";
                    strLine += "\n";
                    if (ShowFlag)
                        strLine += "------------------------------------------" + "\n";
                    else
                        strLine += Convert.ToChar(27).ToString() + "!" + Convert.ToChar(0).ToString() + "------------------------------------------" + "\n";
                    strLine += "\n";
                    bool status = false;
                    // Payment rows again pair arpaymode with arpayamt by index. Unlike the
                    // blank-padded sections above, nothing follows the closing rule except the
                    // room and guest lines.
                    for (int i = 0; i <= arpaymode.Count - 1; i++)
                    {
                        status = true;
                        strLine += arpaymode[i].ToString().PadRight(30) + Convert.ToDouble(arpayamt[i]).ToString("0.00").PadLeft(10) + "\n";
                    }
                    if (status)
                        strLine += "------------------------------------------" + "\n";  
                    if (RoomNo !="")
                        strLine += "Room No: " + RoomNo.PadRight(31) + "\n";
                    if (gstin == "" && GuestName != "")
                    {
                        strLine += "Name : " + GuestName.PadRight (33)  + "\n";
                        strLine += "Address : " + GuestAddress1.PadRight(30)  + "\n";
                        strLine += GuestAddress2.PadRight(40)  + "\n";
                        strLine += "Phone : " + guestPhone.PadRight (32) + "\n";
                    }
                    if (billstatus == "Q" || billstatus == "C")
                    {
                        strLine += "Comp. Guest: " + billreason + "\n";
                    }
                    if (billremark != "")
                        strLine += (billremark + "\n");
                    if (cardno != "")
                    {
                        try
                        {
                            strLine += "Card No : " + (cardno + "/" + session).PadRight(30) + "\n";
                            strLine += "Refundable :         " + depositrefundable.ToString("0.00").PadRight(19) + "\n";
                            strLine += "Balance : " + (Convert.ToDouble(cardbalance) - depositrefundable).ToString("0.00").PadRight(30) + "\n";
                        }
                        catch { }
                    }
                    if (billstatus == "Q")
                    {
                        strLine += "\n";
                        strLine += "\n";
                        strLine += ("                    Auth. Signature") + "\n";
                    }
                    // Unlike format 17, no KOT line comes before the footer.
                    if (ShowFlag)
                        strLine += Footer + "\n";
                    else
                        strLine += Convert.ToChar(27).ToString() + "!" + Convert.ToChar(8).ToString() + Footer + "\n"; //Bold Print
                    // The preview text is captured at the same point, after the footer and before
                    // any QR code.
                    tempstr = strLine;
                    bw.Write(strLine.ToCharArray());
                    string str = "";
                    string upi = "";
                    if (!ShowFlag)
                    {
                        DataSet ds3 = global.GetDataset("select Merchant_Name,UPI_ID from POS_Config", "tbl");
                        foreach (DataRow rw in ds3.Tables[0].Rows)
                        {
                            str = rw["Merchant_Name"].ToString();
                            upi = rw["UPI_ID"].ToString();
                        }
                        if (upi != "" && str != "")
                        {
                            // The amount in the link is billamt, the same value printed as Payable
                            // Amt.
                            string qastr = "upi://pay?pa=" + upi + "&pn=" + str + "&am=" + billamt.ToString("0.00") + "&cu=INR";

                            printqrpayment(qastr);
                            RenderQR(bw);
                        }
                    }
                    if (!ShowFlag)
                    {
                        DataSet ds3 = global.GetDataset("select FURL from POS_Config", "tbl");
                        foreach (DataRow rw in ds3.Tables[0].Rows)
                        {
                            str = rw["FURL"].ToString();
                        }
                        if (str != "")
                        {
                            string qastr = str;
                            printqrpayment(qastr);
                            RenderQR(bw);
                        }
                    }
                    strLine = "";
                    for (int i = 0; i <= billAfter; i++)
                    {
                        strLine += "\n";
                    }
                        if (!ShowFlag)
                            strLine += Convert.ToChar(27).ToString() + "i";
                    bw.Write(strLine.ToCharArray());
                    bw.Flush();
                }
                // Printer routing matches format 17: one full copy per matching Flag 'B' row for
                // this machine.
                if (!ShowFlag)
                {
                    SqlCommand cmd1 = new SqlCommand();
                    cmd1.CommandText = "select * from POS_Printer where Flag='B' and MachineName=@MachineName";
                    cmd1.Parameters.AddWithValue("@MachineName", global.objmain.Get_MachineName() ?? "");
                    cmd1.Connection = global.conn;
                    SqlDataReader dr1 = cmd1.ExecuteReader();
                    try
                    {
                        while (dr1.Read())
                        {
                            Print(dr1["Printer"].ToString(), f.ToArray());
                        }
                    }
                    finally
                    {
                        dr1.Dispose();
                        cmd1.Dispose();
                    }
                }
                else
                {
                    global.objmain.Set_ReturnValue(tempstr);
                }
                #endregion

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Print Error");
                return false;
            }
        }
        #endregion
    }
}
