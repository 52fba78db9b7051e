/*
 * Builds one restaurant bill in one of three layouts. Each layout is built as a single text string
 * that carries ESC/POS control codes. When ShowFlag is false, the encoded bytes go to every
 * POS_Printer row flagged 'B' for this machine. When ShowFlag is true, the text is handed back
 * through global.objmain.Set_ReturnValue instead. Each method takes the same path: banner and
 * header, bill details, item rows with a running subtotal, discounts, taxes, gross amount,
 * payments, guest and card details, and footer. Printer output then adds optional QR codes,
 * trailing feeds and a cut. The layouts differ only in the date line, the table/room line and the
 * discount label.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Restaurant
{
    partial class BillPrint
    {
        /// <summary>
        /// Renders the layout that prints the time beside the date, picks a Table or Room line from
        /// postype and labels every discount plainly. The lists are read by parallel index, so
        /// itemqty, itemRate and variants need at least itemname.Count entries, dbldiscount at
        /// least strdiscount.Count and dbltax at least strtaxdesc.Count. A shorter list throws, and
        /// the outer catch turns that into a "Print Error" message box and a false result. Returns
        /// true once dispatch finishes, even when no printer row matches.
        /// </summary>
        private bool BillPrintFormat13(string Header, string Footer, int billBefore, int billAfter, string posName, string BillNo, DateTime dt, string time, string uid, ArrayList itemcode, ArrayList itemname, ArrayList itemRate, ArrayList itemqty, bool ShowFlag, ArrayList strtaxdesc, ArrayList dbltaxable, ArrayList dbltax, Double billamt, string postype, string tbl, string stw, Double tender, ArrayList strdiscount, ArrayList dbldiscount, string GuestName, string GuestAddress1, string GuestAddress2, string guestPhone, string gstin, string state, string statename, string billstatus, string billremark, string billreason, string cardbalance, string cardno, string session, ArrayList variants, string compguest, Double depositrefundable, string pax, ArrayList paymode, ArrayList payamt, string RoomNo, string companyname)
        {

            try
            {
                // Holds the trailing feeds and cut. They are written separately, after the QR
                // codes, so they land below those codes on the paper.
                string tempRecData = "";
                string strPrintStr1 = "";
                // Subtotal recomputed here from qty × rate. It is independent of billamt, so Sub
                // Total and Gross Amount can differ.
                double dbltot = 0;
                // Open an IO stream 
                System.IO.MemoryStream m = new System.IO.MemoryStream();
                // Disposing the writer also closes m. MemoryStream.ToArray still returns the bytes
                // of a closed stream, which the dispatch after this block relies on. The writer
                // encodes chars as UTF-8 by default, so control codes below 128 go out as single
                // bytes, while a non-ASCII character in a name becomes several bytes and shifts
                // the columns.
                using (System.IO.BinaryWriter mm = new System.IO.BinaryWriter(m))
                {
                    // ESC @ (27, 64) resets the printer to its defaults in ESC/POS. Both checks
                    // test the same condition, so the reset is added exactly when ShowFlag is
                    // false and the returned text does not start with it.
                    if (ShowFlag == false)
                        if (ShowFlag == false) { strPrintStr1 = strPrintStr1 + Convert.ToChar(27) + Convert.ToChar(64); }

                    // Runs billBefore + 1 times: billBefore = 2 feeds three blank lines before the
                    // bill, and a negative value feeds none.
                    for (int i = 0; i <= billBefore; i++)
                    {
                        strPrintStr1 = strPrintStr1 + "\n";
                    }
                    // ESC a 1 centres the lines that follow. It is added in both modes, so the
                    // text returned when ShowFlag is true also carries these three characters.
                    strPrintStr1 = strPrintStr1 + Convert.ToChar(27) + Convert.ToChar(97) + Convert.ToChar(1);
                    // Statuses "Q" and "C" each get a banner. "Q" later also gets the reason line
                    // and a signature space, "C" only the reason line.
                    if (billstatus == "Q")
                    {
                        strPrintStr1 = strPrintStr1 + "***** NC Bill *****\n";
                    }
                    if (billstatus == "C")
                    {
                        strPrintStr1 = strPrintStr1 + "***** Cancelled Bill *****\n";
                    }
                    // ESC ! 16 selects double height for the company name. A print mode stays in
                    // force until the next ESC ! sequence, here the emphasized header.
                    if ((ShowFlag == true))
                        strPrintStr1 = strPrintStr1 + global.objmain.getCompName() + "\n";
                    else
                        strPrintStr1 = strPrintStr1 + Convert.ToChar(27) + "!" + Convert.ToChar(16) + global.objmain.getCompName() + "\n";

                    // ESC ! 8 selects emphasized print, which stays on through the bill details
                    // and column headings until ESC ! 0 before the item rule.
                    if ((ShowFlag == true))
                        strPrintStr1 = strPrintStr1 + Header + "\n";
                    else
                        strPrintStr1 = strPrintStr1 + Convert.ToChar(27) + "!" + Convert.ToChar(8) + Header + "\n";

                    // PadRight only pads and never cuts, so a bill number longer than 12
                    // characters pushes the Cashier label right and may wrap on the paper.
                    strPrintStr1 = strPrintStr1 + "Bill No : " + BillNo.PadRight(12) + "Cashier : " + uid.PadRight(10) + "\n";
                    strPrintStr1 = strPrintStr1 + "Date    : " + dt.ToString("dd/MM/yyyy") + "  Time    : " + time.PadRight(10) + "\n";
                    // Only postype "0" (Table) and "3" (Room) get a seating line, both showing tbl
                    // as the number. Any other value prints no seating line.
                    if (postype == "0") strPrintStr1 = strPrintStr1 + "Table: " + tbl.PadRight(10) + "Pax: " + pax.PadRight(3) + "Stw: " + stw.PadRight(10) + "\n";
                    if (postype == "3") strPrintStr1 = strPrintStr1 + "Room: " + tbl.PadRight(10) + "Pax: " + pax.PadRight(3) + "Stw: " + stw.PadRight(10) + "\n";
                    // A non-empty gstin puts the full guest block, with GSTIN and state name, into
                    // the header. With an empty gstin the shorter block after the payments is used
                    // instead, so at most one guest block appears. Company prints only when
                    // companyname is set.
                    if (gstin != "")
                    {
                        strPrintStr1 = strPrintStr1 + "Name : " + GuestName.PadRight(33) + "\n";
                        if (companyname !="")
                            strPrintStr1 = strPrintStr1 + "Company : " + companyname.PadRight(30) + "\n";
                        strPrintStr1 = strPrintStr1 + "Address : " + GuestAddress1.PadRight(30) + "\n";
                        strPrintStr1 = strPrintStr1 + GuestAddress2.PadRight(40) + "\n";
                        strPrintStr1 = strPrintStr1 + "Phone : " + guestPhone.PadRight(32) + "\n";
                        strPrintStr1 = strPrintStr1 + "GSTIN : " + gstin.PadRight(32) + "\n";
                        strPrintStr1 = strPrintStr1 + "State : " + statename.PadRight(32) + "\n";
                    }
                    // Every rule is 42 dashes, the width the item and total columns add up to.
                    strPrintStr1 = strPrintStr1 + "------------------------------------------\n";
                    strPrintStr1 = strPrintStr1 + "Item Name           Qty    Rate     Amount\n";
                    if ((ShowFlag == true))
                        strPrintStr1 = strPrintStr1 + "------------------------------------------\n";
                    else
                        strPrintStr1 = strPrintStr1 + Convert.ToChar(27) + "!" + Convert.ToChar(0) + "------------------------------------------\n";
                    // Columns are 20 name + 3 qty + 1 + 7 rate + 1 + 10 amount = 42. A
                    // 28-character "Paneer Butter Masala Special" prints "Paneer Butter Masala" on
                    // the item row and " Special" on the next line. With qty 2 and rate 150 the
                    // row ends "  2  150.00     300.00". Values wider than their column are not
                    // cut and widen the row.
                    for (int j = 0; j <= itemname.Count - 1; j++)
                    {
                        if (itemname[j].ToString().Length > 20)
                        {
                            strPrintStr1 = strPrintStr1 + itemname[j].ToString().Substring(0, 20) + itemqty[j].ToString().PadLeft(3) + " " + Convert.ToDouble(itemRate[j]).ToString("0.00").PadLeft(7) + " " + (Convert.ToDouble(itemRate[j]) * Convert.ToDouble(itemqty[j])).ToString("0.00").PadLeft(10) + "\n";
                            strPrintStr1 = strPrintStr1 + itemname[j].ToString().Substring(20).PadRight(40) + "\n";
                        }
                        else strPrintStr1 = strPrintStr1 + itemname[j].ToString().PadRight(20) + itemqty[j].ToString().PadLeft(3) + " " + Convert.ToDouble(itemRate[j]).ToString("0.00").PadLeft(7) + " " + (Convert.ToDouble(itemRate[j]) * Convert.ToDouble(itemqty[j])).ToString("0.00").PadLeft(10) + "\n";
                        // A non-empty variant prints on its own line under its item. variants[j]
                        // is read for every item, so that list must be as long as itemname.
                        if (variants[j].ToString() != "") strPrintStr1 = strPrintStr1 + variants[j].ToString().PadRight(40) + "\n";
                        // Sums as doubles: 2 × 150 + 1 × 99.5 gives 399.5, printed as "399.50".
                        dbltot += Convert.ToDouble(itemqty[j]) * Convert.ToDouble(itemRate[j]);
                    }
                    strPrintStr1 = strPrintStr1 + "------------------------------------------\n";
                    // The label is 32 characters wide, so with the 10-wide amount the total ends
                    // on column 42. The printer copy switches to emphasized with ESC ! 8 first.
                    if ((ShowFlag == true))
                        strPrintStr1 = strPrintStr1 + "Sub Total                       " + dbltot.ToString("0.00").PadLeft(10) + "\n";
                    else
                        strPrintStr1 = strPrintStr1 + Convert.ToChar(27) + "!" + Convert.ToChar(8) + "Sub Total                       " + dbltot.ToString("0.00").PadLeft(10) + "\n";
                    string Disc = "";
                    // One line per non-zero discount amount, and zero entries are skipped. In this
                    // layout the label is always "Discount ", so strdiscount only sets how many
                    // entries are checked.
                    for (int jp = 0; jp <= strdiscount.Count - 1; jp++)
                    {
                        if (Convert.ToDouble(dbldiscount[jp]) != 0)
                        {
                            Disc = "Discount ";
                            strPrintStr1 = strPrintStr1 + Disc.PadRight(32) + Convert.ToDouble(dbldiscount[jp]).ToString("0.00").PadLeft(10) + "\n";
                        }
                    }
                    // Tax lines take their label from strtaxdesc and skip zero amounts, so a 0.00
                    // tax never appears.
                    for (int jq = 0; jq <= strtaxdesc.Count - 1; jq++)
                    {
                        if (Convert.ToDouble(dbltax[jq]) != 0)
                            strPrintStr1 = strPrintStr1 + strtaxdesc[jq].ToString().PadRight(32) + Convert.ToDouble(dbltax[jq]).ToString("0.00").PadLeft(10) + "\n";
                    }
                    strPrintStr1 = strPrintStr1 + "------------------------------------------\n";
                    // Gross Amount is billamt as passed, not dbltot. On the printer ESC ! 32
                    // selects double width, so the label gets 12 columns and the amount 9. Those
                    // 21 double-width characters fill the same 42 columns, e.g. 1250.5 prints as "
                    // 1250.50".
                    if ((ShowFlag == true))
                        strPrintStr1 = strPrintStr1 + "Gross Amount".PadRight(32) + billamt.ToString("0.00").PadLeft(10) + "\n";
                    else
                        strPrintStr1 = strPrintStr1 + Convert.ToChar(27) + "!" + Convert.ToChar(32) + "Gross Amount".PadRight(12) + billamt.ToString("0.00").PadLeft(9) + "\n";
                    // ESC ! 0 returns to normal print for everything below the gross amount.
                    if ((ShowFlag == true))
                        strPrintStr1 = strPrintStr1 + "------------------------------------------\n";
                    else
                        strPrintStr1 = strPrintStr1 + Convert.ToChar(27) + "!" + Convert.ToChar(0) + "------------------------------------------\n";


                    // Each arpaymode entry prints with the arpayamt entry at the same index, 30 +
                    // 10 columns wide. pay records whether any payment line printed, so the
                    // closing rule appears only under a non-empty payment list.
                    bool pay = false;
                    for (int i = 0; i <= arpaymode.Count - 1; i++)
                    {
                        pay = true;
                        strPrintStr1 += arpaymode[i].ToString().PadRight(30) + Convert.ToDouble(arpayamt[i]).ToString("0.00").PadLeft(10) + "\n";
                    }
                    // Room No prints whenever RoomNo is set, independent of postype and of the
                    // seating line above.
                    if (RoomNo != "") strPrintStr1 = strPrintStr1 + "Room No: " + RoomNo.PadRight(31) + "\n"; 
                    if (pay == true) strPrintStr1 = strPrintStr1 + "------------------------------------------\n";
                    // Guest block without company, GSTIN or state. It prints only when no GSTIN
                    // was given and a guest name exists.
                    if (gstin == "" && GuestName !="")
                    {
                        strPrintStr1 = strPrintStr1 + "Name : " + GuestName.PadRight(33) + "\n";
                        strPrintStr1 = strPrintStr1 + "Address : " + GuestAddress1.PadRight(30) + "\n";
                        strPrintStr1 = strPrintStr1 + GuestAddress2.PadRight(40) + "\n";
                        strPrintStr1 = strPrintStr1 + "Phone : " + guestPhone.PadRight(32) + "\n";
                    }
                    // The reason text prints for both non-charge ("Q") and cancelled ("C") bills,
                    // under the same "Comp. Guest" label.
                    if (billstatus == "Q" || billstatus == "C")
                    {
                        strPrintStr1 = strPrintStr1 + "Comp. Guest: " + billreason + "\n";
                    }
                    if (billremark != "") strPrintStr1 = strPrintStr1 + billremark + "\n";
                    if (cardno != "")
                    {
                        try
                        {
                            strPrintStr1 = strPrintStr1 + "Card No : " + (cardno + "/" + session).PadRight(30) + "\n";
                            strPrintStr1 = strPrintStr1 + "Refundable :         " + depositrefundable.ToString("0.00").PadRight(19) + "\n";
                            strPrintStr1 = strPrintStr1 + "Balance : " + (Convert.ToDouble(cardbalance) - depositrefundable).ToString("0.00").PadRight(30) + "\n";
                        }
                        catch
                        { }
                    }
                    // Two blank lines leave room to sign above the signature caption, on "Q" bills
                    // only.
                    if (billstatus == "Q")
                    {
                        strPrintStr1 = strPrintStr1 + "\n";
                        strPrintStr1 = strPrintStr1 + "\n";
                        strPrintStr1 = strPrintStr1 + "                    Auth. Signature\n";
                    }
                    // The footer is the last text line. On the printer it is emphasized, and that
                    // mode is still active when the QR codes and feeds follow.
                    if ((ShowFlag == true))
                        strPrintStr1 = strPrintStr1 + Footer + "\n";
                    else
                        strPrintStr1 = strPrintStr1 + Convert.ToChar(27) + "!" + Convert.ToChar(8) + Footer + "\n";

                    //Write the data into the I/O Stream
                    mm.Write(strPrintStr1.ToCharArray());

                    // mName and upiid keep the values of the last row read. With an empty
                    // POS_Config both stay "" and no QR is printed.
                    string mName = "", upiid = "";
                    if ((ShowFlag == false))
                    {
                        // QR codes are only built for the printer, never for the returned text. If
                        // POS_Config holds several rows, the last one wins.
                        DataSet ds3 = global.GetDataset("select Merchant_Name,UPI_ID from POS_Config", "tbl");
                        foreach (DataRow dr in ds3.Tables[0].Rows)
                        {
                            mName = dr["Merchant_Name"].ToString();
                            upiid = dr["UPI_ID"].ToString();
                        }

                        if (upiid != "" && mName != "")
                        {
                            string qrData = "upi://pay?pa=" + upiid + "&pn=" + mName + "&am=" + billamt.ToString("0.00") + "&cu=INR";
                            // printqrpayment gets the payload first and RenderQR then writes into
                            // mm. The code therefore follows the bill text already written to the
                            // stream.
                            printqrpayment(qrData);
                            RenderQR(mm);
                        }
                    }
                    // A second code comes from FURL. mName is reused and every row overwrites it
                    // with FURL, so a blank FURL prints no second code even when a merchant name
                    // was read above.
                    if ((ShowFlag == false))
                    {
                        DataSet ds3 = global.GetDataset("select FURL from POS_Config", "tbl");
                        foreach (DataRow dr in ds3.Tables[0].Rows)
                        {
                            mName = dr["FURL"].ToString();
                        }

                        if (mName != "")
                        {
                            string qrData = mName;
                            printqrpayment(qrData);
                            RenderQR(mm);
                        }
                    }
                    
                    // Feeds billAfter + 1 blank lines. On the printer, ESC i then requests the
                    // ESC/POS partial cut. Because this comes after the QR codes, the cut falls
                    // below them.
                    tempRecData = "";
                    for (int i = 0; i <= billAfter; i++)
                    {
                        tempRecData = tempRecData + "\n";
                    }
                    if ((ShowFlag == false)) tempRecData = tempRecData + Convert.ToChar(27) + "i";
                    mm.Write(tempRecData.ToCharArray());
                    //Flush
                    mm.Flush();
                }

                // Every POS_Printer row with Flag 'B' for this machine receives the same bytes.
                // Two matching rows give two printouts, and no matching row prints nothing while
                // still returning true.
                if ((ShowFlag == false))
                {
                    SqlCommand myCommand12 = new SqlCommand();
                    myCommand12.CommandText = "select * from POS_Printer where Flag='B' and MachineName=@MachineName";
                    // A null machine name becomes "", since a null parameter value would leave
                    // @MachineName unsupplied. Rows with an empty MachineName then match.
                    myCommand12.Parameters.AddWithValue("@MachineName", global.objmain.Get_MachineName() ?? "");
                    myCommand12.Connection = global.conn;
                    SqlDataReader dr12 = myCommand12.ExecuteReader();
                    // The finally block disposes the reader and command even when Print throws.
                    // That exception reaches the outer catch, so printers after the failing one
                    // are skipped.
                    try
                    {
                        while (dr12.Read())
                        {
                            // m.ToArray returns a fresh copy of the whole stream on each call, so
                            // every printer gets the complete bill, QR codes and cut.
                            Print(dr12["Printer"].ToString(), m.ToArray());
                        }
                    }
                    finally
                    {
                        dr12.Dispose();
                        myCommand12.Dispose();
                    }
                }
                else
                {
                    // The returned text holds only the bill string. The centring code is in it,
                    // but no reset, QR codes, feeds or cut.
                    global.objmain.Set_ReturnValue(strPrintStr1);
                }
                return true;
            }
            catch (Exception E)
            {
                // Any exception shows its message and returns false. Output already sent to
                // earlier printers stays printed.
                MessageBox.Show(E.Message.ToString(), "Print Error");
                return false;
            }
        }

        /// <summary>
        /// Same build and dispatch as BillPrintFormat13, with two layout changes. A Room line
        /// prints for every postype, and each discount label carries its strdiscount entry and a
        /// percent sign. The parallel-list length rules and the false-on-exception result are the
        /// same.
        /// </summary>
        private bool BillPrintFormat14(string Header, string Footer, int billBefore, int billAfter, string posName, string BillNo, DateTime dt, string time, string uid, ArrayList itemcode, ArrayList itemname, ArrayList itemRate, ArrayList itemqty, bool ShowFlag, ArrayList strtaxdesc, ArrayList dbltaxable, ArrayList dbltax, Double billamt, string postype, string tbl, string stw, Double tender, ArrayList strdiscount, ArrayList dbldiscount, string GuestName, string GuestAddress1, string GuestAddress2, string guestPhone, string gstin, string state, string statename, string billstatus, string billremark, string billreason, string cardbalance, string cardno, string session, ArrayList variants, string compguest, Double depositrefundable, string pax, ArrayList paymode, ArrayList payamt, string RoomNo, string companyname)
        {
            try
            {
                string tempRecData = "";
                string strPrintStr1 = "";
                double dbltot = 0;
                // Open an IO stream 
                System.IO.MemoryStream m = new System.IO.MemoryStream();
                // The writer closes m on disposal. m.ToArray is still read afterwards for
                // dispatch, which works on a closed MemoryStream.
                using (System.IO.BinaryWriter mm = new System.IO.BinaryWriter(m))
                {
                    if (ShowFlag == false)
                        if (ShowFlag == false) { strPrintStr1 = strPrintStr1 + Convert.ToChar(27) + Convert.ToChar(64); }

                    // billBefore + 1 leading feeds; billBefore = 0 still gives one.
                    for (int i = 0; i <= billBefore; i++)
                    {
                        strPrintStr1 = strPrintStr1 + "\n";
                    }
                    strPrintStr1 = strPrintStr1 + Convert.ToChar(27) + Convert.ToChar(97) + Convert.ToChar(1);
                    if (billstatus == "Q")
                    {
                        strPrintStr1 = strPrintStr1 + "***** NC Bill *****\n";
                    }
                    if (billstatus == "C")
                    {
                        strPrintStr1 = strPrintStr1 + "***** Cancelled Bill *****\n";
                    }
                    if ((ShowFlag == true))
                        strPrintStr1 = strPrintStr1 + global.objmain.getCompName() + "\n";
                    else
                        strPrintStr1 = strPrintStr1 + Convert.ToChar(27) + "!" + Convert.ToChar(16) + global.objmain.getCompName() + "\n";

                    if ((ShowFlag == true))
                        strPrintStr1 = strPrintStr1 + Header + "\n";
                    else
                        strPrintStr1 = strPrintStr1 + Convert.ToChar(27) + "!" + Convert.ToChar(8) + Header + "\n";

                    strPrintStr1 = strPrintStr1 + "Bill No : " + BillNo.PadRight(12) + "Cashier : " + uid.PadRight(10) + "\n";
                    strPrintStr1 = strPrintStr1 + "Date    : " + dt.ToString("dd/MM/yyyy") + "  Time    : " + time.PadRight(10) + "\n";
                    // Printed unconditionally under the Room label with tbl as the number,
                    // whatever postype is.
                    strPrintStr1 = strPrintStr1 + "Room: " + tbl.PadRight(10) + "Pax: " + pax.PadRight(3) + "Stw: " + stw.PadRight(10) + "\n";
                    if (gstin != "")
                    {
                        strPrintStr1 = strPrintStr1 + "Name : " + GuestName.PadRight(33) + "\n";
                        if (companyname != "")
                            strPrintStr1 = strPrintStr1 + "Company : " + companyname.PadRight(30) + "\n";
                        strPrintStr1 = strPrintStr1 + "Address : " + GuestAddress1.PadRight(30) + "\n";
                        strPrintStr1 = strPrintStr1 + GuestAddress2.PadRight(40) + "\n";
                        strPrintStr1 = strPrintStr1 + "Phone : " + guestPhone.PadRight(32) + "\n";
                        strPrintStr1 = strPrintStr1 + "GSTIN : " + gstin.PadRight(32) + "\n";
                        strPrintStr1 = strPrintStr1 + "State : " + statename.PadRight(32) + "\n";
                    }
                    strPrintStr1 = strPrintStr1 + "------------------------------------------\n";
                    strPrintStr1 = strPrintStr1 + "Item Name           Qty    Rate     Amount\n";
                    if ((ShowFlag == true))
                        strPrintStr1 = strPrintStr1 + "------------------------------------------\n";
                    else
                        strPrintStr1 = strPrintStr1 + Convert.ToChar(27) + "!" + Convert.ToChar(0) + "------------------------------------------\n";
                    // Same 42-column item row as the other layouts. Names over 20 characters
                    // continue on the next line from character 21.
                    for (int j = 0; j <= itemname.Count - 1; j++)
                    {
                        if (itemname[j].ToString().Length > 20)
                        {
                            strPrintStr1 = strPrintStr1 + itemname[j].ToString().Substring(0, 20) + itemqty[j].ToString().PadLeft(3) + " " + Convert.ToDouble(itemRate[j]).ToString("0.00").PadLeft(7) + " " + (Convert.ToDouble(itemRate[j]) * Convert.ToDouble(itemqty[j])).ToString("0.00").PadLeft(10) + "\n";
                            strPrintStr1 = strPrintStr1 + itemname[j].ToString().Substring(20).PadRight(40) + "\n";
                        }
                        else strPrintStr1 = strPrintStr1 + itemname[j].ToString().PadRight(20) + itemqty[j].ToString().PadLeft(3) + " " + Convert.ToDouble(itemRate[j]).ToString("0.00").PadLeft(7) + " " + (Convert.ToDouble(itemRate[j]) * Convert.ToDouble(itemqty[j])).ToString("0.00").PadLeft(10) + "\n";
                        if (variants[j].ToString() != "") strPrintStr1 = strPrintStr1 + variants[j].ToString().PadRight(40) + "\n";
                        dbltot += Convert.ToDouble(itemqty[j]) * Convert.ToDouble(itemRate[j]);
                    }
                    strPrintStr1 = strPrintStr1 + "------------------------------------------\n";
                    if ((ShowFlag == true))
                        strPrintStr1 = strPrintStr1 + "Sub Total                       " + dbltot.ToString("0.00").PadLeft(10) + "\n";
                    else
                        strPrintStr1 = strPrintStr1 + Convert.ToChar(27) + "!" + Convert.ToChar(8) + "Sub Total                       " + dbltot.ToString("0.00").PadLeft(10) + "\n";
                    string Disc = "";
                    for (int jp = 0; jp <= strdiscount.Count - 1; jp++)
                    {
                        if (Convert.ToDouble(dbldiscount[jp]) != 0)
                        {
                            // The label joins "Discount ", the strdiscount entry and "%", so "10"
                            // gives "Discount 10%", padded to 32 columns. A label over 32
                            // characters is not cut and pushes the amount right.
                            Disc = "Discount " + strdiscount[jp].ToString() + "%";
                            strPrintStr1 = strPrintStr1 + Disc.PadRight(32) + Convert.ToDouble(dbldiscount[jp]).ToString("0.00").PadLeft(10) + "\n";
                        }
                    }
                    for (int jq = 0; jq <= strtaxdesc.Count - 1; jq++)
                    {
                        if (Convert.ToDouble(dbltax[jq]) != 0)
                            strPrintStr1 = strPrintStr1 + strtaxdesc[jq].ToString().PadRight(32) + Convert.ToDouble(dbltax[jq]).ToString("0.00").PadLeft(10) + "\n";
                    }
                    strPrintStr1 = strPrintStr1 + "------------------------------------------\n";
                    // The double-width printer copy uses 12 + 9 characters, so it spans 42 columns
                    // like the 32 + 10 preview line.
                    if ((ShowFlag == true))
                        strPrintStr1 = strPrintStr1 + "Gross Amount".PadRight(32) + billamt.ToString("0.00").PadLeft(10) + "\n";
                    else
                        strPrintStr1 = strPrintStr1 + Convert.ToChar(27) + "!" + Convert.ToChar(32) + "Gross Amount".PadRight(12) + billamt.ToString("0.00").PadLeft(9) + "\n";
                    if ((ShowFlag == true))
                        strPrintStr1 = strPrintStr1 + "------------------------------------------\n";
                    else
                        strPrintStr1 = strPrintStr1 + Convert.ToChar(27) + "!" + Convert.ToChar(0) + "------------------------------------------\n";

                    bool pay = false;
                    // Payment lines come from arpaymode and arpayamt by index, with one closing
                    // rule only if at least one printed.
                    for (int i = 0; i <= arpaymode.Count - 1; i++)
                    {
                        pay = true;
                        strPrintStr1 += arpaymode[i].ToString().PadRight(30) + Convert.ToDouble(arpayamt[i]).ToString("0.00").PadLeft(10) + "\n";
                    }
                    if (RoomNo != "") strPrintStr1 = strPrintStr1 + "Room No: " + RoomNo.PadRight(31) + "\n";
                    if (pay == true) strPrintStr1 = strPrintStr1 + "------------------------------------------\n";
                    if (gstin == "" && GuestName !="")
                    {
                        strPrintStr1 = strPrintStr1 + "Name : " + GuestName.PadRight(33) + "\n";
                        strPrintStr1 = strPrintStr1 + "Address : " + GuestAddress1.PadRight(30) + "\n";
                        strPrintStr1 = strPrintStr1 + GuestAddress2.PadRight(40) + "\n";
                        strPrintStr1 = strPrintStr1 + "Phone : " + guestPhone.PadRight(32) + "\n";
                    }
                    if (billstatus == "Q" || billstatus == "C")
                    {
                        strPrintStr1 = strPrintStr1 + "Comp. Guest: " + billreason + "\n";
                    }
                    if (billremark != "") strPrintStr1 = strPrintStr1 + billremark + "\n";
                    // A non-numeric cardbalance loses only the Balance line. The inner catch lets
                    // the rest of the bill continue.
                    if (cardno != "")
                    {
                        try
                        {
                            strPrintStr1 = strPrintStr1 + "Card No : " + (cardno + "/" + session).PadRight(30) + "\n";
                            strPrintStr1 = strPrintStr1 + "Refundable :         " + depositrefundable.ToString("0.00").PadRight(19) + "\n";
                            strPrintStr1 = strPrintStr1 + "Balance : " + (Convert.ToDouble(cardbalance) - depositrefundable).ToString("0.00").PadRight(30) + "\n";
                        }
                        catch
                        { }
                    }
                    if (billstatus == "Q")
                    {
                        strPrintStr1 = strPrintStr1 + "\n";
                        strPrintStr1 = strPrintStr1 + "\n";
                        strPrintStr1 = strPrintStr1 + "                    Auth. Signature\n";
                    }
                    if ((ShowFlag == true))
                        strPrintStr1 = strPrintStr1 + Footer + "\n";
                    else
                        strPrintStr1 = strPrintStr1 + Convert.ToChar(27) + "!" + Convert.ToChar(8) + Footer + "\n";

                    //Write the data into the I/O Stream
                    mm.Write(strPrintStr1.ToCharArray());

                    string mName = "", upiid = "";
                    
                    // Payment QR, printer output only: it needs both Merchant_Name and UPI_ID, and
                    // the last POS_Config row wins.
                    if ((ShowFlag == false))
                    {
                        DataSet ds3 = global.GetDataset("select Merchant_Name,UPI_ID from POS_Config", "tbl");
                        foreach (DataRow dr in ds3.Tables[0].Rows)
                        {
                            mName = dr["Merchant_Name"].ToString();
                            upiid = dr["UPI_ID"].ToString();
                        }

                        if (upiid != "" && mName != "")
                        {
                            string qrData = "upi://pay?pa=" + upiid + "&pn=" + mName + "&am=" + billamt.ToString("0.00") + "&cu=INR";
                            printqrpayment(qrData);
                            RenderQR(mm);
                        }
                    }
                    // The link QR uses FURL. Overwriting mName row by row means an empty FURL
                    // suppresses this code.
                    if ((ShowFlag == false))
                    {
                        DataSet ds3 = global.GetDataset("select FURL from POS_Config", "tbl");
                        foreach (DataRow dr in ds3.Tables[0].Rows)
                        {
                            mName = dr["FURL"].ToString();
                        }

                        if (mName != "")
                        {
                            string qrData = mName;
                            printqrpayment(qrData);
                            RenderQR(mm);
                        }
                    }

                    // tempRecData still holds "" from its declaration here, so it gets exactly
                    // billAfter + 1 newlines before the cut.
                    for (int i = 0; i <= billAfter; i++)
                    {
                        tempRecData = tempRecData + "\n";
                    }
                    if ((ShowFlag == false)) tempRecData = tempRecData + Convert.ToChar(27) + "i";
                    mm.Write(tempRecData.ToCharArray());

                    //Flush
                    mm.Flush();
                }

                // Sends the bytes to each matching 'B' printer for this machine. A failing Print
                // leaves later printers unprinted.
                if ((ShowFlag == false))
                {
                    SqlCommand myCommand12 = new SqlCommand();
                    myCommand12.CommandText = "select * from POS_Printer where Flag='B' and MachineName=@MachineName";
                    myCommand12.Parameters.AddWithValue("@MachineName", global.objmain.Get_MachineName() ?? "");
                    myCommand12.Connection = global.conn;
                    SqlDataReader dr12 = myCommand12.ExecuteReader();
                    try
                    {
                        while (dr12.Read())
                        {
                            Print(dr12["Printer"].ToString(), m.ToArray());
                        }
                    }
                    finally
                    {
                        dr12.Dispose();
                        myCommand12.Dispose();
                    }
                }
                else
                {
                    // With ShowFlag true only the text string is handed back; nothing is sent to a
                    // printer.
                    global.objmain.Set_ReturnValue(strPrintStr1);
                }
                return true;
            }
            catch (Exception E)
            {
                // Shows the exception message and reports failure with false.
                MessageBox.Show(E.Message.ToString(), "Print Error");
                return false;
            }
        }

        /// <summary>
        /// Same build and dispatch as BillPrintFormat13, but the date line shows no time, and
        /// discounts carry their strdiscount entry and a percent sign. The Table or Room line again
        /// depends on postype. The parallel lists must be as long as those they are indexed by.
        /// </summary>
        private bool BillPrintFormat15(string Header, string Footer, int billBefore, int billAfter, string posName, string BillNo, DateTime dt, string time, string uid, ArrayList itemcode, ArrayList itemname, ArrayList itemRate, ArrayList itemqty, bool ShowFlag, ArrayList strtaxdesc, ArrayList dbltaxable, ArrayList dbltax, Double billamt, string postype, string tbl, string stw, Double tender, ArrayList strdiscount, ArrayList dbldiscount, string GuestName, string GuestAddress1, string GuestAddress2, string guestPhone, string gstin, string state, string statename, string billstatus, string billremark, string billreason, string cardbalance, string cardno, string session, ArrayList variants, string compguest, Double depositrefundable, string pax, ArrayList paymode, ArrayList payamt, string RoomNo, string companyname)
        {
            try
            {
                string tempRecData = "";
                string strPrintStr1 = "";
                double dbltot = 0;
                // Open an IO stream 
                System.IO.MemoryStream m = new System.IO.MemoryStream();
                // Bytes collect in m. After this block the writer has closed m, yet ToArray still
                // returns them for the printers.
                using (System.IO.BinaryWriter mm = new System.IO.BinaryWriter(m))
                {
                    if (ShowFlag == false)
                        if (ShowFlag == false) { strPrintStr1 = strPrintStr1 + Convert.ToChar(27) + Convert.ToChar(64); }

                    // Leading feeds: billBefore + 1 blank lines, none if billBefore is negative.
                    for (int i = 0; i <= billBefore; i++)
                    {
                        strPrintStr1 = strPrintStr1 + "\n";
                    }
                    strPrintStr1 = strPrintStr1 + Convert.ToChar(27) + Convert.ToChar(97) + Convert.ToChar(1);
                    if (billstatus == "Q")
                    {
                        strPrintStr1 = strPrintStr1 + "***** NC Bill *****\n";
                    }
                    if (billstatus == "C")
                    {
                        strPrintStr1 = strPrintStr1 + "***** Cancelled Bill *****\n";
                    }
                    if ((ShowFlag == true))
                        strPrintStr1 = strPrintStr1 + global.objmain.getCompName() + "\n";
                    else
                        strPrintStr1 = strPrintStr1 + Convert.ToChar(27) + "!" + Convert.ToChar(16) + global.objmain.getCompName() + "\n";

                    if ((ShowFlag == true))
                        strPrintStr1 = strPrintStr1 + Header + "\n";
                    else
                        strPrintStr1 = strPrintStr1 + Convert.ToChar(27) + "!" + Convert.ToChar(8) + Header + "\n";

                    strPrintStr1 = strPrintStr1 + "Bill No : " + BillNo.PadRight(12) + "Cashier : " + uid.PadRight(10) + "\n";
                    // Only the date prints; the time argument does not appear in this layout. The
                    // 10-character date is padded to 30, giving a 40-column line.
                    strPrintStr1 = strPrintStr1 + "Date    : " + dt.ToString("dd/MM/yyyy").PadRight(30) + "\n";
                    // "0" gives a Table line and "3" a Room line; other postype values print
                    // neither.
                    if (postype == "0") strPrintStr1 = strPrintStr1 + "Table: " + tbl.PadRight(10) + "Pax: " + pax.PadRight(3) + "Stw: " + stw.PadRight(10) + "\n";
                    if (postype == "3") strPrintStr1 = strPrintStr1 + "Room: " + tbl.PadRight(10) + "Pax: " + pax.PadRight(3) + "Stw: " + stw.PadRight(10) + "\n";
                    if (gstin != "")
                    {
                        strPrintStr1 = strPrintStr1 + "Name : " + GuestName.PadRight(33) + "\n";
                        if (companyname != "")
                            strPrintStr1 = strPrintStr1 + "Company : " + companyname.PadRight(30) + "\n";
                        strPrintStr1 = strPrintStr1 + "Address : " + GuestAddress1.PadRight(30) + "\n";
                        strPrintStr1 = strPrintStr1 + GuestAddress2.PadRight(40) + "\n";
                        strPrintStr1 = strPrintStr1 + "Phone : " + guestPhone.PadRight(32) + "\n";
                        strPrintStr1 = strPrintStr1 + "GSTIN : " + gstin.PadRight(32) + "\n";
                        strPrintStr1 = strPrintStr1 + "State : " + statename.PadRight(32) + "\n";
                    }
                    strPrintStr1 = strPrintStr1 + "------------------------------------------\n";
                    strPrintStr1 = strPrintStr1 + "Item Name           Qty    Rate     Amount\n";
                    if ((ShowFlag == true))
                        strPrintStr1 = strPrintStr1 + "------------------------------------------\n";
                    else
                        strPrintStr1 = strPrintStr1 + Convert.ToChar(27) + "!" + Convert.ToChar(0) + "------------------------------------------\n";
                    // Item rows use 20 + 3 + 1 + 7 + 1 + 10 = 42 columns. A qty of 3 at 40 prints
                    // "  3   40.00     120.00" and adds 120 to dbltot.
                    for (int j = 0; j <= itemname.Count - 1; j++)
                    {
                        if (itemname[j].ToString().Length > 20)
                        {
                            strPrintStr1 = strPrintStr1 + itemname[j].ToString().Substring(0, 20) + itemqty[j].ToString().PadLeft(3) + " " + Convert.ToDouble(itemRate[j]).ToString("0.00").PadLeft(7) + " " + (Convert.ToDouble(itemRate[j]) * Convert.ToDouble(itemqty[j])).ToString("0.00").PadLeft(10) + "\n";
                            strPrintStr1 = strPrintStr1 + itemname[j].ToString().Substring(20).PadRight(40) + "\n";
                        }
                        else strPrintStr1 = strPrintStr1 + itemname[j].ToString().PadRight(20) + itemqty[j].ToString().PadLeft(3) + " " + Convert.ToDouble(itemRate[j]).ToString("0.00").PadLeft(7) + " " + (Convert.ToDouble(itemRate[j]) * Convert.ToDouble(itemqty[j])).ToString("0.00").PadLeft(10) + "\n";
                        if (variants[j].ToString() != "") strPrintStr1 = strPrintStr1 + variants[j].ToString().PadRight(40) + "\n";
                        dbltot += Convert.ToDouble(itemqty[j]) * Convert.ToDouble(itemRate[j]);
                    }
                    strPrintStr1 = strPrintStr1 + "------------------------------------------\n";
                    if ((ShowFlag == true))
                        strPrintStr1 = strPrintStr1 + "Sub Total                       " + dbltot.ToString("0.00").PadLeft(10) + "\n";
                    else
                        strPrintStr1 = strPrintStr1 + Convert.ToChar(27) + "!" + Convert.ToChar(8) + "Sub Total                       " + dbltot.ToString("0.00").PadLeft(10) + "\n";
                    string Disc = "";
                    // Zero discounts are skipped. A "5" entry with 12.5 prints "Discount 5%"
                    // padded to 32, then "12.50" right-aligned in 10.
                    for (int jp = 0; jp <= strdiscount.Count - 1; jp++)
                    {
                        if (Convert.ToDouble(dbldiscount[jp]) != 0)
                        {
                            Disc = "Discount " + strdiscount[jp].ToString() + "%";
                            strPrintStr1 = strPrintStr1 + Disc.PadRight(32) + Convert.ToDouble(dbldiscount[jp]).ToString("0.00").PadLeft(10) + "\n";
                        }
                    }
                    for (int jq = 0; jq <= strtaxdesc.Count - 1; jq++)
                    {
                        if (Convert.ToDouble(dbltax[jq]) != 0)
                            strPrintStr1 = strPrintStr1 + strtaxdesc[jq].ToString().PadRight(32) + Convert.ToDouble(dbltax[jq]).ToString("0.00").PadLeft(10) + "\n";
                    }
                    strPrintStr1 = strPrintStr1 + "------------------------------------------\n";
                    // Gross Amount prints billamt, emphasized at double width on the printer, in
                    // 12 + 9 characters.
                    if ((ShowFlag == true))
                        strPrintStr1 = strPrintStr1 + "Gross Amount".PadRight(32) + billamt.ToString("0.00").PadLeft(10) + "\n";
                    else
                        strPrintStr1 = strPrintStr1 + Convert.ToChar(27) + "!" + Convert.ToChar(32) + "Gross Amount".PadRight(12) + billamt.ToString("0.00").PadLeft(9) + "\n";
                    if ((ShowFlag == true))
                        strPrintStr1 = strPrintStr1 + "------------------------------------------\n";
                    else
                        strPrintStr1 = strPrintStr1 + Convert.ToChar(27) + "!" + Convert.ToChar(0) + "------------------------------------------\n";


                    bool pay = false;
                    // Every payment mode and amount at the same index prints one line. The
                    // following rule depends on pay being set.
                    for (int i = 0; i <= arpaymode.Count - 1; i++)
                    {
                        pay = true;
                        strPrintStr1 += arpaymode[i].ToString().PadRight(30) + Convert.ToDouble(arpayamt[i]).ToString("0.00").PadLeft(10) + "\n";
                    }
                    if (RoomNo != "") strPrintStr1 = strPrintStr1 + "Room No: " + RoomNo.PadRight(31) + "\n";
                    if (pay == true) strPrintStr1 = strPrintStr1 + "------------------------------------------\n";
                    if (gstin == "" && GuestName !="")
                    {
                        strPrintStr1 = strPrintStr1 + "Name : " + GuestName.PadRight(33) + "\n";
                        strPrintStr1 = strPrintStr1 + "Address : " + GuestAddress1.PadRight(30) + "\n";
                        strPrintStr1 = strPrintStr1 + GuestAddress2.PadRight(40) + "\n";
                        strPrintStr1 = strPrintStr1 + "Phone : " + guestPhone.PadRight(32) + "\n";
                    }
                    if (billstatus == "Q" || billstatus == "C")
                    {
                        strPrintStr1 = strPrintStr1 + "Comp. Guest: " + billreason + "\n";
                    }
                    if (billremark != "") strPrintStr1 = strPrintStr1 + billremark + "\n";
                    // Card lines print only with a card number. An unparseable cardbalance drops
                    // only the Balance line.
                    if (cardno != "")
                    {
                        try
                        {
                            strPrintStr1 = strPrintStr1 + "Card No : " + (cardno + "/" + session).PadRight(30) + "\n";
                            strPrintStr1 = strPrintStr1 + "Refundable :         " + depositrefundable.ToString("0.00").PadRight(19) + "\n";
                            strPrintStr1 = strPrintStr1 + "Balance : " + (Convert.ToDouble(cardbalance) - depositrefundable).ToString("0.00").PadRight(30) + "\n";
                        }
                        catch
                        { }
                    }
                    if (billstatus == "Q")
                    {
                        strPrintStr1 = strPrintStr1 + "\n";
                        strPrintStr1 = strPrintStr1 + "\n";
                        strPrintStr1 = strPrintStr1 + "                    Auth. Signature\n";
                    }
                    if ((ShowFlag == true))
                        strPrintStr1 = strPrintStr1 + Footer + "\n";
                    else
                        strPrintStr1 = strPrintStr1 + Convert.ToChar(27) + "!" + Convert.ToChar(8) + Footer + "\n";

                    //Write the data into the I/O Stream
                    mm.Write(strPrintStr1.ToCharArray());

                    string mName = "", upiid = "";
                    // The UPI payment QR is built only for printer output and only when both
                    // configured values are non-empty.
                    if ((ShowFlag == false))
                    {
                        DataSet ds3 = global.GetDataset("select Merchant_Name,UPI_ID from POS_Config", "tbl");
                        foreach (DataRow dr in ds3.Tables[0].Rows)
                        {
                            mName = dr["Merchant_Name"].ToString();
                            upiid = dr["UPI_ID"].ToString();
                        }

                        if (upiid != "" && mName != "")
                        {
                            string qrData = "upi://pay?pa=" + upiid + "&pn=" + mName + "&am=" + billamt.ToString("0.00") + "&cu=INR";
                            printqrpayment(qrData);
                            RenderQR(mm);
                        }
                    }
                    // The FURL code follows the payment code, so a bill can carry two QR codes.
                    if ((ShowFlag == false))
                    {
                        DataSet ds3 = global.GetDataset("select FURL from POS_Config", "tbl");
                        foreach (DataRow dr in ds3.Tables[0].Rows)
                        {
                            mName = dr["FURL"].ToString();
                        }

                        if (mName != "")
                        {
                            string qrData = mName;
                            printqrpayment(qrData);
                            RenderQR(mm);
                        }
                    }

                    // Trailing feeds and, for the printer only, the ESC i cut are written last,
                    // after any QR codes.
                    for (int i = 0; i <= billAfter; i++)
                    {
                        tempRecData = tempRecData + "\n";
                    }
                    if ((ShowFlag == false)) tempRecData = tempRecData + Convert.ToChar(27) + "i";
                    mm.Write(tempRecData.ToCharArray());

                    //Flush
                    mm.Flush();
                }

                // One print job per matching 'B' printer row, each with a full copy of the bytes.
                if ((ShowFlag == false))
                {
                    SqlCommand myCommand12 = new SqlCommand();
                    myCommand12.CommandText = "select * from POS_Printer where Flag='B' and MachineName=@MachineName";
                    // "" replaces a null machine name so the parameter always has a value.
                    myCommand12.Parameters.AddWithValue("@MachineName", global.objmain.Get_MachineName() ?? "");
                    myCommand12.Connection = global.conn;
                    SqlDataReader dr12 = myCommand12.ExecuteReader();
                    try
                    {
                        while (dr12.Read())
                        {
                            Print(dr12["Printer"].ToString(), m.ToArray());
                        }
                    }
                    finally
                    {
                        dr12.Dispose();
                        myCommand12.Dispose();
                    }
                }
                else
                {
                    // The preview text is returned without the trailing feeds or QR codes.
                    global.objmain.Set_ReturnValue(strPrintStr1);
                }
                return true;
            }
            catch (Exception E)
            {
                // Any failure during build or dispatch ends here with a message box and a false
                // result.
                MessageBox.Show(E.Message.ToString(), "Print Error");
                return false;
            }
        }

    }
}
