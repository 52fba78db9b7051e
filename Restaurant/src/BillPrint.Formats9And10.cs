/*
 * Lays out a restaurant bill in two 42-column receipt styles. When ShowFlag is true the result is
 * plain text handed back through global.objmain.Set_ReturnValue; otherwise it is an ESC/POS byte
 * stream sent to each POS_Printer row flagged 'B' for this machine. Both methods build the text in
 * a string and write it into a BinaryWriter over a MemoryStream. They then add optional QR output
 * and trailing feeds, and read the bytes with ToArray only after the writer is disposed. Item,
 * discount and tax data arrive as parallel ArrayLists indexed together, so each group needs
 * matching counts.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.IO.Ports;
using System.IO;
using System.Drawing.Printing;
using System.Net.Http;

namespace Restaurant
{
    partial class BillPrint
    {
        #region "Functions"

        /// <summary>
        /// Format 9 prints the company name and header, an optional guest block, and date, table
        /// and cashier lines. It then prints items with a quantity total, discounts, taxes, round
        /// off and grand total, followed by card, remark and footer lines. billamt and roundoff are
        /// printed as given; only the subtotal and quantity total are computed here. itemname
        /// drives the item loop, so itemqty, itemRate and variants need at least as many entries.
        /// </summary>
        private Boolean BillPrintFormat9(string Header, string Footer, int billBefore, int billAfter, string posName, string BillNo,
          DateTime dt, string time, string uid, ArrayList itemcode, ArrayList itemname, ArrayList itemRate, ArrayList itemqty, Boolean ShowFlag, ArrayList strtaxdesc, ArrayList dbltaxable, ArrayList dbltax, double billamt
          , string postype, string tbl, string stw, double tender, ArrayList strdiscount, ArrayList dbldiscount, string GuestName, string GuestAddress1, string GuestAddress2, string guestPhone, string gstin, string state, string statename, string billstatus, string billremark
  , string billreason, string cardbalance, string cardno, string session, ArrayList variants, string compguest, double depositrefundable, string pax, ArrayList paymode, ArrayList payamt, double roundoff,string RoomNo, string companyname, double totalbillamount)
        {
            // Database, conversion and printer errors all end in the catch, which shows the
            // message and returns false; printers served before the failure keep their output.
            try
            {
                // Holds the bill text without QR output or trailing feeds; it is used only in
                // preview mode.
                string returnvalue = "";
                string PrintString = "";

                double total = 0;
                // Disposing the BinaryWriter closes this stream, but MemoryStream.ToArray still
                // returns the contents after close, which the printing step relies on.
                System.IO.MemoryStream mstrm = new System.IO.MemoryStream();
                using (System.IO.BinaryWriter sm = new System.IO.BinaryWriter(mstrm))
                {
                    // INITIALIZE
                    if (ShowFlag == false)
                        if (ShowFlag == false)
                        {
                            // ESC @ resets the printer to its defaults; it is left out of the
                            // preview text.
                            PrintString += ((char)27).ToString() + ((char)64).ToString();
                        }
                    // The loop runs billBefore + 1 times, so billBefore = 2 gives three blank
                    // lines above the bill.
                    for (int i = 0; i <= billBefore; i++)
                    {
                        PrintString += "\n";
                    }
                    // ESC a 1 centres the lines that follow.
                    PrintString += ((char)27).ToString() + (char)97 + (char)1;
                    if (billstatus == "Q")
                    {
                        PrintString +="***** NC Bill *****\n";
                    }
                    if (billstatus == "C")
                    {
                        PrintString +="***** Cancelled Bill *****\n";
                    }
                    // In printer mode ESC ! 16 selects double height for the company name; the
                    // header then uses ESC ! 8, emphasized.
                    if (ShowFlag)
                        PrintString += global.objmain.getCompName() + "\n";
                    else
                        PrintString += (char)27 + "!" + (char)16 + global.objmain.getCompName() + "\n";

                    if (ShowFlag)
                        PrintString += Header + "\n";
                    else
                    PrintString +=(char)27 + "!" + (char)8 + Header + "\n";

                    // The guest block prints only when a name is given. Address, phone and GSTIN
                    // are each skipped when blank after trimming, while company name is only
                    // compared with the empty string.
                    if (GuestName != "")
                    {
                        PrintString += "------------------------------------------\n";
                        PrintString += "Name : " + GuestName.PadRight(33) + "\n";
                        if (companyname != "")
                            PrintString += "Company : " + companyname.PadRight(30) + "\n";
                        if (GuestAddress1.Trim() != "")
                            PrintString += "Address : " + GuestAddress1.PadRight(30) + "\n";
                        if (GuestAddress2.Trim() != "")
                            PrintString += GuestAddress2.PadRight(40) + "\n";
                        if (guestPhone.Trim() != "")
                            PrintString += "Phone : " + guestPhone.PadRight(32) + "\n";
                        if (gstin.Trim() != "")
                            PrintString += "GSTIN : " + gstin.PadRight(32) + "\n";
                        PrintString += "------------------------------------------\n";
                    }

                    PrintString +="------------------------------------------\n";
                    // Date, POS name and table share one line; posName is padded to 12 and tbl to
                    // 8, but longer values are not cut.
                    PrintString +="Date    : " + dt.ToString("dd/MM/yyyy") + " " + posName.PadRight(12) + " " + tbl.PadRight(8) + "\n";
                    PrintString +="Time    : " + time.PadRight(30) + "\n";
                    PrintString +="Cashier: " + uid.PadRight(11) + "Bill No : " + BillNo.PadRight(10) + "\n";
                    PrintString +="------------------------------------------\n";
                    // The heading matches the item row widths: 20 name, 3 quantity, 1 space, 7
                    // price, 1 space and 10 amount, 42 in all. The ESC ! 0 that follows returns to
                    // normal text.
                    PrintString +="Item Name           Qty.    Price   Amount\n";
                    if (ShowFlag)
                        PrintString +="------------------------------------------\n";
                    else
                    PrintString +=(char)27 + "!" + (char)0 + "------------------------------------------\n";


                    double totalqty = 0;

                    // For "Paneer Tikka", qty 2 and rate 150, the row is the name padded to 20,
                    // then "  2", " 150.00" and "    300.00". Names over 20 characters keep their
                    // first 20 on the row and print the rest on a line of their own. PadLeft never
                    // truncates, so a wider quantity or amount pushes the row past 42.
                    for (int i = 0; i <= itemname.Count - 1; i++)
                    {
                        if (itemname[i].ToString().Length > 20)
                        {
                            PrintString += itemname[i].ToString().Substring(0, 20) + itemqty[i].ToString().PadLeft(3)
                            + " " + Convert.ToDouble(itemRate[i]).ToString("0.00").PadLeft(7)
                            + " " + (Convert.ToDouble(itemRate[i]) * Convert.ToDouble(itemqty[i])).ToString("0.00").PadLeft(10) + "\n";
                            PrintString += itemname[i].ToString().Substring(20).PadRight(40) + "\n";
                        }
                        else
                            PrintString += itemname[i].ToString().PadRight(20) + itemqty[i].ToString().PadLeft(3)
                               + " " + Convert.ToDouble(itemRate[i]).ToString("0.00").PadLeft(7)
                               + " " + (Convert.ToDouble(itemRate[i]) * Convert.ToDouble(itemqty[i])).ToString("0.00").PadLeft(10) + "\n";

                        // Quantities are summed as doubles, so 1.5 and 2 give a Total Qty of 3.5.
                        totalqty += Convert.ToDouble(itemqty[i]);
                        // A variant line follows its item whenever the variant text is not empty.
                        if (variants[i].ToString() != "")
                            PrintString += variants[i].ToString().PadRight(40) + "\n";
                        // total is the gross of quantity times rate, before discounts and taxes,
                        // and feeds only the Sub Total line.
                        total += Convert.ToDouble(itemqty[i]) * Convert.ToDouble(itemRate[i]);                        
                    }

                    PrintString += "------------------------------------------\n";
                    if (ShowFlag)
                        PrintString +="Total Qty: " + totalqty.ToString().PadRight(8) + "Sub Total: " + total.ToString("0.00").PadLeft(12) + "\n";
                    else
                    PrintString +=(char)27 + "!" + (char)8 + "Total Qty: " + totalqty.ToString().PadRight(8) + "Sub Total: " + total.ToString("0.00").PadLeft(12) + "\n";

                    string disc1;
                    disc1 = "";
                    // strdiscount holds the percentage and dbldiscount the amount at the same
                    // index, and zero amounts are skipped. For 10 and 45 the line reads "Discount
                    // 10.00%" padded to 32, then "     45.00".
                    for (int i = 0; i <= strdiscount.Count - 1; i++)
                    {
                        if (Convert.ToDouble(dbldiscount[i]) != 0)
                        {
                            disc1 = "Discount " + Convert.ToDouble(strdiscount[i].ToString()).ToString("0.00") + "%";
                            PrintString += disc1.PadRight(32) + Convert.ToDouble(dbldiscount[i]).ToString("0.00").PadLeft(10) + "\n";
                        }
                    }
                    // Tax lines follow the same rule: description padded to 32, amount to 10, and
                    // lines with a zero amount omitted.
                    for (int i = 0; i <= strtaxdesc.Count - 1; i++)
                    {
                        if (Convert.ToDouble(dbltax[i]) != 0)
                            PrintString += strtaxdesc[i].ToString().PadRight(32) + Convert.ToDouble(dbltax[i]).ToString("0.00").PadLeft(10) + "\n";
                    }
                    PrintString += "------------------------------------------\n";
                    // Round off is printed as passed, even when it is zero.
                    PrintString += "Round Off".PadRight(30) + roundoff.ToString("0.00").PadLeft(12) + "\n";
                    // In printer mode ESC ! 32 selects double width, so label and amount are
                    // padded to only 20 characters, which fill about 40 printed columns.
                    if (ShowFlag)
                        PrintString += "Grand Total:".PadRight(18) + billamt.ToString("0.00").PadLeft(10) + "\n";
                    else
                        PrintString += (char)27 + "!" + (char)32 + "Grand Total".PadRight(10) + billamt.ToString("0.00").PadLeft(10) + "\n";

                    if (ShowFlag)
                        PrintString += "------------------------------------------\n";
                    else
                    PrintString += (char)27 + "!" + (char)0 + "------------------------------------------\n";

                    // A Total of Bills line appears only for a nonzero totalbillamount.
                    if (totalbillamount != 0)
                    {
                        if (ShowFlag)
                            PrintString += "Total of Bills".PadRight(30) + totalbillamount.ToString("0.00").PadLeft(10) + "\n";
                        else
                            PrintString += (char)27 + "!" + (char)16 + "Total of Bills".PadRight(30) + totalbillamount.ToString("0.00").PadLeft(10) + "\n";
                    }

                    if (RoomNo != "")
                        PrintString += "Room No: " + RoomNo.PadRight(31) + "\n";

                    // Status "Q" and "C" print the reason text under the Comp. Guest label.
                    if (billstatus == "Q" || billstatus == "C")
                    {
                        PrintString += "Comp. Guest: " + billreason + "\n";
                    }
                    if (billremark != "")
                        PrintString += billremark + "\n";
                    // The card lines sit in their own try, so a cardbalance that cannot be
                    // converted drops only the Balance line. Card No and Refundable have already
                    // been appended by then. With cardbalance "500" and depositrefundable 100 the
                    // balance shows 400.00.
                    if (cardno != "")
                    {
                        try
                        {
                            PrintString += "Card No : " + (cardno + "/" + session).PadRight(30) + "\n";
                            PrintString += "Refundable :         " + depositrefundable.ToString("0.00").PadRight(19) + "\n";
                            PrintString += "Balance : " + (Convert.ToDouble(cardbalance) - depositrefundable).ToString("0.00").PadRight(30) + "\n";
                        }
                        catch
                        {
                        }
                    }
                    // For status "Q" two blank lines leave room above the signature caption.
                    if (billstatus == "Q")
                    {
                        PrintString += "\n";
                        PrintString += "\n";
                        PrintString += "                    Auth. Signature" + "\n";
                    }
                    if (ShowFlag)
                        PrintString += Footer + "\n";
                    else
                        PrintString += (char)27 + "!" + (char)8 + Footer + "\n";
                    // returnvalue is taken here, so preview text never includes the QR or the
                    // trailing feeds.
                    returnvalue = PrintString;
                    // BinaryWriter encodes chars as UTF-8 by default, so control codes below 128
                    // go out as single bytes, while non-ASCII characters in names become several
                    // bytes.
                    sm.Write(PrintString.ToCharArray());


                    string bname="";
                    string upiid="";
                    // The payment QR is produced only for a real print. Each POS_Config row
                    // overwrites bname and upiid, so the last row wins, and an empty table leaves
                    // both blank and skips the QR.
                    if (!ShowFlag)
                    {
                        DataSet ds1 = global.GetDataset("select Merchant_Name,UPI_ID from POS_Config", "tbl");

                        foreach (DataRow dr1 in ds1.Tables[0].Rows)
                        {
                            bname = dr1["Merchant_Name"].ToString();
                            upiid = dr1["UPI_ID"].ToString();
                        }
                        if (upiid != "" && bname != "")
                        {
                            // Builds a UPI payment link with payee id, payee name, amount and
                            // currency INR; a billamt of 1234.5 is sent as am=1234.50.
                            // printqrpayment gets the link before RenderQR is given the writer, so
                            // anything RenderQR writes follows the bill text.
                            string upiLink = "upi://pay?pa=" + upiid + "&pn=" + bname + "&am=" + billamt.ToString("0.00") + "&cu=INR";
                            printqrpayment(upiLink);
                            RenderQR(sm);
                        }
                    }
                    // bname is reused for the FURL value; a non-empty FURL gives a second QR after
                    // the payment one.
                    if (!ShowFlag)
                    {
                        DataSet ds2 = global.GetDataset("select FURL from POS_Config", "tbl");
                        foreach (DataRow dr2 in ds2.Tables[0].Rows)
                        {
                            bname = dr2["FURL"].ToString();
                        }
                        if (bname != "")
                        {
                            string url = bname;
                            printqrpayment(url);
                            RenderQR(sm);
                        }
                    }


                    PrintString = "";

                    // As with the leading feeds, billAfter + 1 newlines are written, then in
                    // printer mode ESC i, the ESC/POS paper cut command.
                    for (int i = 0; i <= billAfter; i++)
                    {
                        PrintString += "\n";
                    }
                    if (!ShowFlag)
                        PrintString += (char)27 + "i";
                    sm.Write(PrintString.ToCharArray());
                    // Flush pushes the trailing bytes into mstrm before the writer is disposed at
                    // the end of the using block.
                    sm.Flush();
                }



                // Each matching printer row receives the same complete byte array; with no
                // matching row nothing is printed and the method still returns true.
                if (!ShowFlag)
                {

                    SqlCommand cmd = new SqlCommand();
                    cmd.CommandText = "select * from POS_Printer where Flag='B' and MachineName=@MachineName";
                    cmd.Parameters.AddWithValue("@MachineName", global.objmain.Get_MachineName());
                    cmd.Connection = global.conn;
                    SqlDataReader dr = cmd.ExecuteReader();
                    try
                    {
                        while (dr.Read())
                        {
                            Print(dr["Printer"].ToString(), mstrm.ToArray());
                        }
                    }
                    finally
                    {
                        dr.Dispose();
                        cmd.Dispose();
                    }
                }
                else
                {
                    // Preview mode hands the text over instead of printing, and no database
                    // lookups are made for QR codes or printers.
                    global.objmain.Set_ReturnValue(returnvalue);
                }



                return true;
            }
            catch (Exception Excs)
            {
                MessageBox.Show(Excs.Message.ToString(), "Print Error");
                return false;
            }
        }

        /// <summary>
        /// Format 10 prints an optional logo, a centred Remark1 heading from POS_Comp, bill number
        /// and user, date and time, and a table or room line. Guest details follow, tied to GSTIN,
        /// then items, discounts, taxes and gross amount, and finally tender, payment and card
        /// lines. In printer mode it opens the cash drawer before sending the bill to the printers.
        /// Payment lines come from arpaymode and arpayamt.
        /// </summary>
        private Boolean BillPrintFormat10(string Header, string Footer, int billBefore, int billAfter, string posName, string BillNo,
            DateTime dt, string time, string uid,ArrayList itemcode, ArrayList itemname, ArrayList itemRate, ArrayList itemqty, Boolean ShowFlag, ArrayList strtaxdesc, ArrayList dbltaxable, ArrayList dbltax, double billamt
            , string postype, string tbl, string stw, double tender, ArrayList strdiscount, ArrayList dbldiscount, string GuestName, string GuestAddress1, string GuestAddress2, string guestPhone, string gstin, string state, string statename, string billstatus, string billremark
    , string billreason, string cardbalance, string cardno, string session, ArrayList variants, string compguest, double depositrefundable, string pax, ArrayList paymode, ArrayList payamt,string RoomNo,string companyname,double totalbillamount)
        {
            try
            {
                string returnvalue = "";
                string PrintString = "";

                double total = 0;
                System.IO.MemoryStream mstrm = new System.IO.MemoryStream();
                using (System.IO.BinaryWriter sm = new System.IO.BinaryWriter(mstrm))
                {
                    // INITIALIZE
                    if (ShowFlag == false)
                        if (ShowFlag == false)
                        {
                            PrintString += ((char)27).ToString() + ((char)64).ToString();
                        }
                    for (int i = 0; i <= billBefore; i++)
                    {
                        PrintString += "\n";
                    }                    
                    // Whatever RenderLogo writes enters the stream at once, ahead of the reset
                    // code and leading feeds held in PrintString, which reach the stream only when
                    // the text is written further down.
                    RenderLogo(sm);
                    PrintString += ((char)27).ToString() + (char)97 + (char)1;
                    if (billstatus == "Q")
                    {
                        PrintString += "***** NC Bill *****\n";
                    }
                    if (billstatus == "C")
                    {
                        PrintString += "***** Cancelled Bill *****\n";
                    }

                    string strHeader = "";
                    // The heading is Remark1 of the last POS_Comp row; with no rows an empty line
                    // is printed.
                    DataSet dsCompany = global.GetDataset("select * From POS_Comp", "tbl");
                    foreach (DataRow dr in dsCompany.Tables[0].Rows)
                    {
                        strHeader = dr["Remark1"].ToString();
                    }
                    if (ShowFlag)
                        PrintString += strHeader + "\n";
                    else
                        PrintString += (char)27 + "!" + (char)16 + strHeader + "\n";

                    if (ShowFlag)
                        PrintString += Header + "\n";
                    else
                        PrintString += (char)27 + "!" + (char)8 + Header + "\n";

                    // The bill number is padded to 15 and the user to 10 so both fit on one line.
                    PrintString += "Bill No : " + BillNo.PadRight(15) + "UID: " + uid.PadRight(10) + "\n";
                    PrintString += "Date    : " + dt.ToString("dd/MM/yyyy") + "  Time    : " + time.PadRight(10) + "\n";
                    // postype "0" prints a table line and "3" reuses tbl as a room number; any
                    // other value prints neither.
                    if (postype == "0") PrintString += "Table: " + tbl.PadRight(10) + "Pax: " + pax.PadRight(3) + "Stw: " + stw.PadRight(10) + "\n";
                    if (postype == "3") PrintString += "Room: " + tbl.PadRight(10) + "Pax: " + pax.PadRight(3) + "Stw: " + stw.PadRight(10) + "\n";
                    // With a GSTIN every guest field is printed, even when empty; without one, the
                    // shorter guest block further down is used instead.
                    if (gstin != "")
                    {
                        PrintString += "Name : " + GuestName.PadRight(33) + "\n";
                        if (companyname != "")
                            PrintString += "Company : " + companyname.PadRight(30) + "\n";
                        PrintString += "Address : " + GuestAddress1.PadRight(30) + "\n";
                        PrintString += GuestAddress2.PadRight(40) + "\n";
                        PrintString += "Phone : " + guestPhone.PadRight(32) + "\n";
                        PrintString += "GSTIN : " + gstin.PadRight(32) + "\n";
                        PrintString += "State : " + statename.PadRight(32) + "\n";

                    }

                    PrintString += "------------------------------------------\n";
                    // Row widths match format 9: 20 + 3 + 1 + 7 + 1 + 10 = 42.
                    PrintString += "Item Name           Qty    Rate     Amount\n";
                    if (ShowFlag)
                        PrintString += "------------------------------------------\n";
                    else
                        PrintString += (char)27 + "!" + (char)0 + "------------------------------------------\n";

                    // Rows are laid out exactly as in format 9, including the split of names over
                    // 20 characters, but no quantity total is kept.
                    for (int i = 0; i <= itemname.Count - 1; i++)
                    {
                        if (itemname[i].ToString().Length > 20)
                        {                       
                        PrintString += itemname[i].ToString().Substring(0, 20) + itemqty[i].ToString().PadLeft(3)
                        + " " + Convert.ToDouble(itemRate[i]).ToString("0.00").PadLeft(7)
                        + " " + (Convert.ToDouble(itemRate[i]) * Convert.ToDouble(itemqty[i])).ToString("0.00").PadLeft(10) + "\n";
                        PrintString += itemname[i].ToString().Substring(20).PadRight(40) + "\n";    
                        }
                        else
                            PrintString += itemname[i].ToString().PadRight(20) + itemqty[i].ToString().PadLeft(3)
                               + " " + Convert.ToDouble(itemRate[i]).ToString("0.00").PadLeft(7)
                               + " " + (Convert.ToDouble(itemRate[i]) * Convert.ToDouble(itemqty[i])).ToString("0.00").PadLeft(10) + "\n";
                                                
                        if (variants[i].ToString() != "")
                            PrintString += variants[i].ToString().PadRight(40) + "\n";
                        total += Convert.ToDouble(itemqty[i]) * Convert.ToDouble(itemRate[i]);
                    }
                    PrintString += "------------------------------------------\n";
                    if (ShowFlag)
                        PrintString += "Sub Total                       " + total.ToString("0.00").PadLeft(10) + "\n";
                    else
                        PrintString += (char)27 + "!" + (char)8 + "Sub Total                       " + total.ToString("0.00").PadLeft(10) + "\n";

                    string disc1;
                    disc1 = "";
                    for (int i = 0; i <= strdiscount.Count - 1; i++)
                    {
                        if (Convert.ToDouble(dbldiscount[i]) != 0)
                        {
                            disc1 = "Discount " + Convert.ToDouble(strdiscount[i].ToString()).ToString("0.00") + "%";
                            PrintString += disc1.PadRight(32) + Convert.ToDouble(dbldiscount[i]).ToString("0.00").PadLeft(10) + "\n";
                        }
                    }
                    for (int i = 0; i <= strtaxdesc.Count - 1; i++)
                    {
                        if (Convert.ToDouble(dbltax[i]) != 0)
                            PrintString += strtaxdesc[i].ToString().PadRight(32) + Convert.ToDouble(dbltax[i]).ToString("0.00").PadLeft(10) + "\n";
                    }
                    PrintString += "------------------------------------------\n";
                    // Printer mode uses double width (ESC ! 32) and pads to 12 + 9 = 21
                    // characters, which fill about 42 printed columns.
                    if (ShowFlag)
                        PrintString += "Gross Amount".PadRight(32) + billamt.ToString("0.00").PadLeft(10) + "\n";
                    else
                        PrintString += (char)27 + "!" + (char)32 + "Gross Amount".PadRight(12) + billamt.ToString("0.00").PadLeft(9) + "\n";
                    
                    if (ShowFlag)
                        PrintString += "------------------------------------------\n";
                    else
                        PrintString += (char)27 + "!" + (char)0 + "------------------------------------------\n";

                    if (totalbillamount != 0)
                    {
                        if (ShowFlag)
                            PrintString += "Total of Bills".PadRight(30) + totalbillamount.ToString("0.00").PadLeft(10) + "\n";
                        else
                            PrintString += (char)27 + "!" + (char)16 + "Total of Bills".PadRight(30) + totalbillamount.ToString("0.00").PadLeft(10) + "\n";
                    }
                    // Paid and Return lines appear only for a nonzero tender on a bill without a
                    // card number. Return is tender minus billamt, so 500 against 432.00 prints
                    // 68.00, and a tender below the bill gives a negative figure.
                    if (tender != 0 && cardno == "")
                    {
                        PrintString += "Paid Amount".PadRight(30) + tender.ToString("0.00").PadLeft(10) + "\n";
                        PrintString += "Return Amount".PadRight(30) + (tender - billamt).ToString("0.00").PadLeft(10) + "\n";
                        PrintString += "------------------------------------------\n";
                    }

                    // flag2 becomes true only when at least one payment line was printed, so the
                    // closing rule is skipped when there are none.
                    bool flag2 = false;
                    for (int i = 0; i <= arpaymode.Count - 1; i++)
                    {
                        flag2 = true;
                        PrintString += arpaymode[i].ToString().PadRight(30) + Convert.ToDouble(arpayamt[i]).ToString("0.00").PadLeft(10) + "\n";
                    }
                    if (flag2) PrintString += "------------------------------------------\n";
                    
                    if (RoomNo != "")
                        PrintString += "Room No: " + RoomNo.PadRight(31) + "\n";

                    // Guest details print here only when there is a name but no GSTIN, the
                    // opposite of the earlier block.
                    if (gstin=="" && GuestName != "")
                    {
                        PrintString += "Name : " + GuestName.PadRight(33) + "\n";
                        PrintString += "Address : " + GuestAddress1.PadRight(30) + "\n";
                        PrintString += GuestAddress2.PadRight(40) + "\n";
                        PrintString += "Phone : " + guestPhone.PadRight(32) + "\n";

                    }

                    if (billstatus == "Q" || billstatus == "C")
                    {
                        PrintString += "Comp. Guest: " + billreason + "\n";
                    }
                    if (billremark != "")
                        PrintString += billremark + "\n";
                    if (cardno != "")
                    {
                        try
                        {
                            PrintString += "Card No : " + (cardno + "/" + session).PadRight(30) + "\n";
                            PrintString += "Refundable :         " + depositrefundable.ToString("0.00").PadRight(19) + "\n";
                            PrintString += "Balance : " + (Convert.ToDouble(cardbalance) - depositrefundable).ToString("0.00").PadRight(30) + "\n";
                        }
                        catch
                        {
                        }
                    }
                    if (billstatus == "Q")
                    {
                        PrintString += "\n";
                        PrintString += "\n";
                        PrintString += "                    Auth. Signature" + "\n";
                    }
                    if (ShowFlag)
                        PrintString += Footer + "\n";                        
                    else
                        PrintString += (char)27 + "!" + (char)8 + Footer + "\n";

                    // As in format 9, the preview text excludes QR output and trailing feeds.
                    returnvalue = PrintString;
                    sm.Write(PrintString.ToCharArray());


                    string bname = "";
                    string upiid = "";
                    if (!ShowFlag)
                    {
                        DataSet ds1 = global.GetDataset("select Merchant_Name,UPI_ID from POS_Config", "tbl");

                        foreach (DataRow dr1 in ds1.Tables[0].Rows)
                        {
                            bname = dr1["Merchant_Name"].ToString();
                            upiid = dr1["UPI_ID"].ToString();
                        }
                        if (upiid != "" && bname != "")
                        {
                            string upiLink = "upi://pay?pa=" + upiid + "&pn=" + bname + "&am=" + billamt.ToString("0.00") + "&cu=INR";
                            printqrpayment(upiLink);
                            RenderQR(sm);
                        }
                    }
                    if (!ShowFlag)
                    {
                        DataSet ds2 = global.GetDataset("select FURL from POS_Config", "tbl");
                        foreach (DataRow dr2 in ds2.Tables[0].Rows)
                        {
                            bname = dr2["FURL"].ToString();
                        }
                        if (bname != "")
                        {
                            string url = bname;
                            printqrpayment(url);
                            RenderQR(sm);
                        }
                    }


                    PrintString = "";

                    for (int i = 0; i <= billAfter; i++)
                    {
                        PrintString += "\n";
                    }
                    if (!ShowFlag)
                        PrintString += (char)27 + "i";
                    sm.Write(PrintString.ToCharArray());
                    sm.Flush();
                }



                if (!ShowFlag)
                {

                    SqlCommand cmd = new SqlCommand();


                    // The drawer is opened once per POS_Config row, before the bill goes to the
                    // printers. For D_Port "LPT1" the name of the last bill printer found for this
                    // machine is passed with "L"; otherwise the D_Port value itself is passed with
                    // "C".
                    DataSet dsss = global.GetDataset("Select D_Port from POS_Config","tbl");

                    foreach (DataRow dr1 in dsss.Tables[0].Rows)
                    {
                        if (dr1["D_Port"].ToString() == "LPT1")
                        {
                            string szPrinter = "";
                            cmd.CommandText = "select * from POS_Printer where Flag='B' and MachineName=@MachineName";
                            // Parameters are cleared because the same command object is reused;
                            // otherwise a second @MachineName would be added.
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("@MachineName", global.objmain.Get_MachineName());
                            cmd.Connection = global.conn;
                            SqlDataReader drss = cmd.ExecuteReader();
                            while (drss.Read())
                            {
                                szPrinter = drss["Printer"].ToString();      
                            }
                            drss.Dispose();
                            cmd.Dispose();
                            global.OpenDrawer(szPrinter, "L");
                        }
                        else
                            global.OpenDrawer(dr1["D_Port"].ToString(),"C");
                        
                    }


                    // The printer query runs again on the same command, and every matching printer
                    // gets the full byte array, as in format 9.
                    cmd.CommandText = "select * from POS_Printer where Flag='B' and MachineName=@MachineName";
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@MachineName", global.objmain.Get_MachineName());
                    cmd.Connection = global.conn;
                    SqlDataReader dr = cmd.ExecuteReader();
                    try
                    {
                        while (dr.Read())
                        {
                            Print(dr["Printer"].ToString(), mstrm.ToArray());
                        }
                    }
                    finally
                    {
                        dr.Dispose();
                        cmd.Dispose();
                    }
                    

                    

                }
                else
                {
                    // Preview skips the drawer, the QR lookups and printing.
                    global.objmain.Set_ReturnValue(returnvalue);
                }



                return true;
            }
            catch (Exception Excs)
            {
                MessageBox.Show(Excs.Message.ToString(), "Print Error");
                return false;
            }
        }
        #endregion
    }
}
