/*
 * Lays out a restaurant bill as a 42-column text receipt for an ESC/POS thermal printer, in two
 * formats that share the same line grammar and mostly differ in where the company name and
 * discount lines come from. Each method builds the text in a string, writing to a BinaryWriter
 * over a MemoryStream, with logo and QR images written in between the text blocks. ShowFlag picks
 * the output. When it is false, the text carries printer control codes and the finished bytes go
 * to every bill printer listed for this machine. When it is true, the plain text is handed back
 * through global.objmain.Set_ReturnValue for on-screen display. Any exception is reported in a
 * "Print Error" message box and the method returns false.
 */
using System;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;

namespace Restaurant
{
    partial class BillPrint
    {
        /// <summary>
        /// Prints or previews a bill in format 23, which puts the company name from the POS_Comp
        /// table on top and prints discounts from the strdiscount and dbldiscount lists. The
        /// itemname, itemqty, itemRate and variants lists are read with the same index, so each
        /// must hold at least as many entries as itemname. If one is shorter, or a rate or quantity
        /// is not numeric, the outer catch shows the error and the method returns false. Returns
        /// true once the text is returned for preview or sent to the printers.
        /// </summary>
        private bool BillPrintFormat23(string Header, string Footer, int billBefore, int billAfter, string posName, string BillNo, DateTime dt,
            string time, string uid, ArrayList itemcode, ArrayList itemname, ArrayList itemRate, ArrayList itemqty, bool ShowFlag,
            ArrayList strtaxdesc, ArrayList dbltaxable, ArrayList dbltax, double billamt, string postype, string tbl, string stw, double tender,
          ArrayList strdiscount, ArrayList dbldiscount, string GuestName, string GuestAddress1, string GuestAddress2, string guestPhone,
           string gstin, string state, string statename, string billstatus, string billremark, string billreason, string cardbalance,
          string cardno, string session, ArrayList variants, string compguest, double depositrefundable, string pax, ArrayList paymode, ArrayList payamt,
        string RoomNo, string companyname,double totalbillamount)
        {
            try
            {
                // Keeps the printable body (everything up to the footer) for preview mode, since
                // strPrint is cleared and reused for the trailing feed lines.
                string returnString = "";
                string strPrint = "";

                double itemtotal = 0;
                // The stream is read with ToArray after the writer's using block has closed it,
                // which MemoryStream still allows.
                MemoryStream m = new MemoryStream();


                // Data reaches the stream in this order: any logo and QR output is written at
                // once, while text piles up in strPrint and is written only at the two w.Write
                // calls.
                using (BinaryWriter w = new BinaryWriter(m))
                {
                    // Initialize printer.
                    if (!ShowFlag)
                        if (!ShowFlag)
                        {
                            // ESC @ resets the printer to its defaults before anything else in the
                            // text block.
                            strPrint = strPrint + Convert.ToChar(27).ToString() + Convert.ToChar(64).ToString();
                        }
                    // Runs billBefore + 1 times because the bound is inclusive, so billBefore = 2
                    // feeds three blank lines and 0 still feeds one.
                    for (int i = 0; i <= billBefore; i++)
                    {
                        strPrint += "\n";
                    }


                   
                    // ESC a 1 centres the text that follows. This code is added even in preview
                    // mode, so it also appears in the returned string.
                    strPrint = strPrint +
                                   Convert.ToChar(27).ToString() + Convert.ToChar(97).ToString() + Convert.ToChar(1).ToString();
                    RenderLogo(w);

                    //Print bill title
                    if (billstatus == "Q")
                    {
                        // Status "Q" gets this NC title and later the signature block, while "C"
                        // gets only the cancelled title. Both get the Comp. Guest reason line.
                        strPrint += "***** NC Bill *****\n";
                    }
                    if (billstatus == "C")
                    {
                        strPrint += "***** Cancelled Bill *****\n";
                    }
                    
                    String CompName = "";
                    // If POS_Comp has several rows, the loop leaves the Remark1 of the last one.
                    // If it has none, CompName stays empty and an empty line prints.
                    DataSet dsComp = global.GetDataset("select * From POS_Comp", "tbl");
                    foreach (DataRow drComp in dsComp.Tables[0].Rows)
                    {
                        CompName = drComp["Remark1"].ToString();
                    }
                    // ESC ! 16 sets double-height type for the company name. Each later ESC !
                    // replaces the whole print mode rather than adding to it.
                    if (ShowFlag) strPrint = strPrint + CompName + "\n";
                    else strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString()+ CompName + "\n";

                    
                   

                    // ESC ! 8 switches to emphasized normal-height type, which stays in force for
                    // the bill info and table lines below.
                    if (ShowFlag) strPrint = strPrint + Header + "\n";
                    else strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(8).ToString() + Header + "\n";

                    //Bill Info
                    strPrint = strPrint + "Serial No: " + BillNo.PadRight(15) + "UID: " + uid.PadRight(10) + "\n";
                    // Uses the date portion of dt only, and takes the time from the separate time
                    // string.
                    strPrint = strPrint + "Date    : " + dt.ToString("dd/MM/yyyy") + "  Time    : " + time.PadRight(10) + "\n";
                    // postype "0" labels tbl as a table and "3" labels it as a room. Any other
                    // postype prints no table line at all.
                    if (postype == "0") strPrint = strPrint + "Table: " + tbl.PadRight(10) + "Pax: " + pax.PadRight(3) + "Stw: " + stw.PadRight(10) + "\n";
                    if (postype == "3") strPrint = strPrint + "Room: " + tbl.PadRight(10) + "Pax: " + pax.PadRight(3) + "Stw: " + stw.PadRight(10) + "\n";


                    if (gstin != "")
                    {
                        strPrint = strPrint + "Name : " + GuestName.PadRight(33) + "\n";
                        if (companyname != "") strPrint = strPrint + "Company : " + companyname.PadRight(30) + "\n";
                        strPrint = strPrint + "Address : " + GuestAddress1.PadRight(30) + "\n";
                        strPrint = strPrint + GuestAddress2.PadRight(40) + "\n";
                        strPrint = strPrint + "Phone : " + guestPhone.PadRight(32) + "\n";
                        strPrint = strPrint + "GSTIN : " + gstin.PadRight(32) + "\n";
                        strPrint = strPrint + "State : " + statename.PadRight(32) + "\n";

                    }

                    // The 42-dash rule sets the receipt width. The item row widths of 20 + 3 + 1 +
                    // 7 + 1 + 10 and the summary widths of 32 + 10 both add up to it.
                    strPrint += "------------------------------------------\n";
                    strPrint += "Item Name           Qty    Rate     Amount\n";
                    // ESC ! 0 drops back to plain type for the item rows.
                    if (ShowFlag) strPrint += "------------------------------------------\n"; else strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(0).ToString() + "------------------------------------------\n";
                    // Example: name "Paneer Tikka", qty 2, rate 150 gives the name padded to 20,
                    // then "  2", " 150.00" and "    300.00", which fills 42 columns.
                    for (int index = 0; index <= itemname.Count - 1; index++)
                    {
                        // A name longer than 20 characters is cut at 20 for the row, and the rest
                        // goes on the next line. That second line is padded to 40 but never cut,
                        // so a name of more than 60 characters runs past the rule.
                        if (itemname[index].ToString().Length > 20)
                        {
                            strPrint = strPrint + itemname[index].ToString().Substring(0, 20) + itemqty[index].ToString().PadLeft(3) + " " + Convert.ToDouble(itemRate[index]).ToString("0.00").PadLeft(7) + " " + (Convert.ToDouble(itemRate[index]) * Convert.ToDouble(itemqty[index])).ToString("0.00").PadLeft(10) + "\n";
                            strPrint = strPrint + itemname[index].ToString().Substring(20).PadRight(40) + "\n";
                        }
                        else
                            strPrint = strPrint + itemname[index].ToString().PadRight(20) + itemqty[index].ToString().PadLeft(3) + " " + Convert.ToDouble(itemRate[index]).ToString("0.00").PadLeft(7) + " " + (Convert.ToDouble(itemRate[index]) * Convert.ToDouble(itemqty[index])).ToString("0.00").PadLeft(10) + "\n";

                        // A non-empty variant text prints on its own line under the item.
                        if (variants[index].ToString() != "")
                            strPrint = strPrint + variants[index].ToString().PadRight(40) + "\n";


                        // The subtotal is recomputed from quantity times rate here. It is not
                        // taken from billamt, so it may differ from the Gross Amount printed
                        // later.
                        itemtotal = itemtotal + (Convert.ToDouble(itemqty[index]) * Convert.ToDouble(itemRate[index]));
                    }

                    strPrint += "------------------------------------------\n";
                    // The amount is right-aligned in 10 columns. Off preview, ESC ! 8 makes the
                    // line emphasized.
                    if (ShowFlag) strPrint = strPrint + "Sub Total                       " + itemtotal.ToString("0.00").PadLeft(10) + "\n";
                    else strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(8).ToString() + "Sub Total                       " + itemtotal.ToString("0.00").PadLeft(10) + "\n";

                    string strdisc = "";
                    // Discounts are paired by index. Only non-zero amounts print, and strdiscount
                    // must hold a numeric percentage.
                    for (int index = 0; index <= strdiscount.Count - 1; index++)
                    {
                        if (Convert.ToDouble(dbldiscount[index]) != 0)
                        {
                            // Example: strdiscount "10" and dbldiscount 45 print "Discount 10.00%"
                            // padded to 32, then "     45.00".
                            strdisc = "Discount " + Convert.ToDouble(strdiscount[index].ToString()).ToString("0.00") + "%";
                            strPrint = strPrint + strdisc.PadRight(32) + Convert.ToDouble(dbldiscount[index]).ToString("0.00").PadLeft(10) + "\n";
                        }
                    }

                    // Each tax line prints only when its amount is non-zero. strtaxdesc gives the
                    // label and dbltax the amount, paired by index.
                    for (int index = 0; index <= strtaxdesc.Count - 1; index++)
                    {
                        if (Convert.ToDouble(dbltax[index]) != 0)
                            strPrint = strPrint + strtaxdesc[index].ToString().PadRight(32) + Convert.ToDouble(dbltax[index]).ToString("0.00").PadLeft(10) + "\n";
                    }
                    strPrint += "------------------------------------------\n";
                    // Off preview, ESC ! 32 sets double-width type, so the widths shrink to 12 + 9
                    // = 21 characters, which takes the same 42 printed columns.
                    if (ShowFlag) strPrint = strPrint + "Gross Amount".PadRight(32) + billamt.ToString("0.00").PadLeft(10) + "\n";
                    else strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(32).ToString() + "Gross Amount".PadRight(12) + billamt.ToString("0.00").PadLeft(9) + "\n";
                                       
                    if (ShowFlag) strPrint += "------------------------------------------\n"; else strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(0).ToString() + "------------------------------------------\n";

                    // This line appears only when a non-zero combined total is passed. ESC ! 16
                    // prints it double height in the 30 + 10 layout.
                    if (totalbillamount != 0)
                    {
                        if (ShowFlag) strPrint = strPrint + "Total of Bills".PadRight(30) + totalbillamount.ToString("0.00").PadLeft(10) + "\n";
                        else strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "Total of Bills".PadRight(30) + totalbillamount.ToString("0.00").PadLeft(10) + "\n";

                    }

                    bool foundpayment = false;
                    for (int index = 0; index <= arpaymode.Count - 1; index++)
                    {
                        foundpayment = true;
                        strPrint = strPrint + arpaymode[index].ToString().PadRight(30) + Convert.ToDouble(arpayamt[index]).ToString("0.00").PadLeft(10) + "\n";
                    }
                    if (foundpayment) strPrint += "------------------------------------------\n";

                    if (RoomNo != "") strPrint = strPrint + "Room No: " + RoomNo.PadRight(31) + "\n";

                    if (gstin == "" && GuestName != "")
                    {
                        strPrint = strPrint + "Name : " + GuestName.PadRight(33) + "\n";
                        strPrint = strPrint + "Address : " + GuestAddress1.PadRight(30) + "\n";
                        strPrint = strPrint + GuestAddress2.PadRight(40) + "\n";
                        strPrint = strPrint + "Phone : " + guestPhone.PadRight(32) + "\n";
                    }

                    // billreason is printed without padding, so a long reason wraps at whatever
                    // width the printer uses.
                    if (billstatus == "Q" || billstatus=="C")
                    {
                        strPrint = strPrint + "Comp. Guest: " + billreason + "\n";
                    }

                    if (billremark != "")
                        strPrint = strPrint + billremark + "\n";

                    // A card number adds card lines. A non-numeric cardbalance throws inside this
                    // try and is swallowed, which leaves the Card No and Refundable lines printed
                    // but no Balance line.
                    if (cardno != "")
                    {
                        try
                        {
                            strPrint = strPrint + "Card No : " + (cardno + "/" + session).PadRight(30) + "\n";
                            strPrint = strPrint + "Refundable :         " + depositrefundable.ToString("0.00").PadRight(19) + "\n";
                            // The balance shown is the card balance less the refundable deposit.
                            // For example, cardbalance "500" and depositrefundable 100 print
                            // 400.00.
                            strPrint = strPrint + "Balance : " + (Convert.ToDouble(cardbalance) - depositrefundable).ToString("0.00").PadRight(30) + "\n";


                        }
                        catch { }
                    }

                    // Two blank lines leave room to sign above the right-aligned label on NC
                    // bills.
                    if (billstatus == "Q")
                    {
                        strPrint += "\n";
                        strPrint += "\n";
                        strPrint += "                    Auth. Signature\n";
                    }


                    // The footer uses ESC ! 8, like the header.
                    if (ShowFlag) strPrint = strPrint + Footer + "\n";
                    else strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(8).ToString() + Footer + "\n";
                    returnString = strPrint;
                    // Everything from the reset to the footer reaches the stream here, after the
                    // logo, and before any QR image and the trailing feed.
                    w.Write(strPrint.ToCharArray());

                    /// Generate and print QR code
                    string merchantName = "", UPI_ID = "";
                    if (!ShowFlag)
                    {
                        // The QR steps run only when printing. If POS_Config has several rows, the
                        // last row's merchant name and UPI ID are used.
                        DataSet dsqr = global.GetDataset("select Merchant_Name,UPI_ID from POS_Config", "tbl");
                        foreach (DataRow drqr in dsqr.Tables[0].Rows)
                        {
                            merchantName = drqr["Merchant_Name"].ToString();
                            UPI_ID = drqr["UPI_ID"].ToString();
                        }

                        // Both values must be non-empty to print a payment QR.
                        if (UPI_ID != "" && merchantName != "")
                        {
                            // Example: a bill of 1234.5 puts "&am=1234.50" into the link. The
                            // merchant name goes in as stored, without URL encoding.
                            // printqrpayment receives the link before RenderQR writes into w, and
                            // the calls stay in that order.
                            String QrCodeUrl = "upi://pay?pa=" + UPI_ID + "&pn=" + merchantName + "&am=" + billamt.ToString("0.00") + "&cu=INR";
                            printqrpayment(QrCodeUrl);
                            RenderQR(w);
                        }

                    }
                    if (!ShowFlag)
                    {
                        // Reuses merchantName to hold FURL. When POS_Config has rows, the last
                        // row's FURL replaces the merchant name, so a blank FURL skips the second
                        // QR.
                        DataSet dsqr = global.GetDataset("select FURL from POS_Config", "tbl");
                        foreach (DataRow drqr in dsqr.Tables[0].Rows)
                        {
                            merchantName = drqr["FURL"].ToString();
                        }

                        

                        // A non-empty FURL is printed as a second QR code after the payment one,
                        // using the same pair of calls.
                        if (merchantName != "")
                        {
                            String QrCodeUrl = merchantName;
                            printqrpayment(QrCodeUrl);                          
                            RenderQR(w);
                        }

                    }

                    strPrint = "";

                    // The trailing feed runs billAfter + 1 times, as at the top, then goes out as
                    // a second text write after any QR images.
                    for (int i = 0; i <= billAfter; i++)
                    {
                        strPrint += "\n";
                    }
                    // ESC i is the ESC/POS paper-cut command, so the cut comes after the trailing
                    // feed lines.
                    if (!ShowFlag) strPrint = strPrint + Convert.ToChar(27).ToString() + "i";
                    w.Write(strPrint.ToCharArray());
                    w.Flush();
                }
                // Printing uses global.conn, which must already be open. The reader shares that
                // connection and is disposed in the finally block, so the connection stays free
                // for later queries.
                if (!ShowFlag)
                {
                    SqlCommand cn = new SqlCommand();
                    cn.CommandText = "select * from POS_Printer where Flag='B' and MachineName=@MachineName";
                    // A null machine name is sent as DBNull, which makes the equality match no
                    // rows, so nothing prints but the method still returns true.
                    cn.Parameters.AddWithValue("@MachineName", (object)global.objmain.Get_MachineName() ?? DBNull.Value);
                    cn.Connection = global.conn;
                    SqlDataReader dr = cn.ExecuteReader();
                    try
                    {
                        while (dr.Read())
                        {
                            // Every matching bill printer gets the same bytes. If one Print call
                            // throws, the earlier printers have already printed and the method
                            // returns false.
                            Print(dr["Printer"].ToString(), m.ToArray());
                        }
                    }
                    finally
                    {
                        dr.Dispose();
                        cn.Dispose();
                    }
                }
                else
                {
                    // Preview mode hands back the body text, including the ESC a 1 code but not
                    // the trailing feed lines.
                    global.objmain.Set_ReturnValue(returnString);
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any exception from the queries, list indexing or number conversion ends up here.
                MessageBox.Show(ex.Message.ToString(), "Print Error");
                return false;
            }
        }


        /// <summary>
        /// Prints or previews a bill in format 11. The layout and the ShowFlag rules are the same
        /// as in BillPrintFormat23, with three differences: the company name comes from
        /// global.objmain.getCompName(), discounts are read from POS_Bill_Agent_Cust for this bill,
        /// and there is no combined-total line. The same rules on list lengths and numeric values
        /// apply, and any failure shows a message box and returns false.
        /// </summary>
        private bool BillPrintFormat11(string Header, string Footer, int billBefore, int billAfter, string posName, string BillNo, DateTime dt,
               string time, string uid, ArrayList itemcode, ArrayList itemname, ArrayList itemRate, ArrayList itemqty, bool ShowFlag,
               ArrayList strtaxdesc, ArrayList dbltaxable, ArrayList dbltax, double billamt, string postype, string tbl, string stw, double tender,
             ArrayList strdiscount, ArrayList dbldiscount, string GuestName, string GuestAddress1, string GuestAddress2, string guestPhone,
              string gstin, string state, string statename, string billstatus, string billremark, string billreason, string cardbalance,
             string cardno, string session, ArrayList variants, string compguest, double depositrefundable, string pax, ArrayList paymode, ArrayList payamt,
           string RoomNo, string companyname )
        {
            try
            {
                string returnString = "";
                string strPrint = "";

                double itemtotal = 0;
                MemoryStream m = new MemoryStream();


                using (BinaryWriter w = new BinaryWriter(m))
                {
                    // Initialize printer.
                    if (!ShowFlag)
                        if (!ShowFlag)
                        {
                            strPrint = strPrint + Convert.ToChar(27).ToString() + Convert.ToChar(64).ToString();
                        }
                    for (int i = 0; i <= billBefore; i++)
                    {
                        strPrint += "\n";
                    }

                    strPrint = strPrint +
                                Convert.ToChar(27).ToString() + Convert.ToChar(97).ToString() + Convert.ToChar(1).ToString();
                    RenderLogo(w);

                    //Print bill title
                    if (billstatus == "Q")
                    {
                        strPrint += "***** NC Bill *****\n";
                    }
                    if (billstatus == "C")
                    {
                        strPrint += "***** Cancelled Bill *****\n";
                    }
                    // The company name is printed double height when printing, as in format 23,
                    // but comes from getCompName rather than a POS_Comp query.
                    if (ShowFlag) strPrint = strPrint + global .objmain .getCompName()+ "\n";
                    else strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString()+ global.objmain.getCompName()+ "\n";

                    if (ShowFlag) strPrint = strPrint + Header + "\n";
                    else strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(8).ToString() + Header + "\n";
                    // Bill Info
                    strPrint = strPrint + "Bill No : " + BillNo.PadRight(12) + "Cashier : " + uid.PadRight(10) + "\n";
                    // The header row above uses "Bill No" and "Cashier" labels with a 12-wide bill
                    // number, where format 23 uses "Serial No" with 15.
                    strPrint = strPrint + "Date    : " + dt.ToString("dd/MM/yyyy") + "  Time    : " + time.PadRight(10) + "\n";
                    if (postype == "0") strPrint = strPrint + "Table: " + tbl.PadRight(10) + "Pax: " + pax.PadRight(3) + "Stw: " + stw.PadRight(10) + "\n";
                    if (postype == "3") strPrint = strPrint + "Room: " + tbl.PadRight(10) + "Pax: " + pax.PadRight(3) + "Stw: " + stw.PadRight(10) + "\n";


                    if (gstin != "")
                    {
                        strPrint = strPrint + "Name : " + GuestName.PadRight(33) + "\n";
                        if (companyname != "") strPrint = strPrint + "Company : " + companyname.PadRight(30) + "\n";
                        strPrint = strPrint + "Address : " + GuestAddress1.PadRight(30) + "\n";
                        strPrint = strPrint + GuestAddress2.PadRight(40) + "\n";
                        strPrint = strPrint + "Phone : " + guestPhone.PadRight(32) + "\n";
                        strPrint = strPrint + "GSTIN : " + gstin.PadRight(32) + "\n";
                        strPrint = strPrint + "State : " + statename.PadRight(32) + "\n";

                    }

                    strPrint += "------------------------------------------\n";
                    strPrint += "Item Name           Qty    Rate     Amount\n";
                    if (ShowFlag) strPrint += "------------------------------------------\n"; else strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(0).ToString()+ "------------------------------------------\n";

                    // The item rows follow the same 20/3/7/10 column rules as format 23, including
                    // the wrap of names longer than 20.
                    for (int index = 0; index <= itemname.Count - 1; index++)
                    {
                        if (itemname[index].ToString().Length > 20)
                        {
                            strPrint = strPrint + itemname[index].ToString().Substring(0, 20) + itemqty[index].ToString().PadLeft(3) + " " + Convert.ToDouble(itemRate[index]).ToString("0.00").PadLeft(7) + " " + (Convert.ToDouble(itemRate[index]) * Convert.ToDouble(itemqty[index])).ToString("0.00").PadLeft(10) + "\n";
                            strPrint = strPrint + itemname[index].ToString().Substring(20).PadRight(40) + "\n";
                        }
                        else
                            strPrint = strPrint + itemname[index].ToString().PadRight(20) + itemqty[index].ToString().PadLeft(3) + " " + Convert.ToDouble(itemRate[index]).ToString("0.00").PadLeft(7) + " " + (Convert.ToDouble(itemRate[index]) * Convert.ToDouble(itemqty[index])).ToString("0.00").PadLeft(10) + "\n";

                        if (variants[index].ToString() != "")
                            strPrint = strPrint + variants[index].ToString().PadRight(40) + "\n";


                        itemtotal = itemtotal + (Convert.ToDouble(itemqty[index]) * Convert.ToDouble(itemRate[index]));
                    }
                    strPrint += "------------------------------------------\n";
                    if (ShowFlag) strPrint = strPrint + "Sub Total                       " + itemtotal.ToString("0.00").PadLeft(10) + "\n";
                    else strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(8).ToString() + "Sub Total                       " + itemtotal.ToString("0.00").PadLeft(10) + "\n";

                    ///READ DISCOUNT
                    string strdisc = "";
                    // Finds the discount rows by the bill date, formatted yyyy/MM/dd, and the bill
                    // number, with single quotes doubled so they stay inside the SQL literal.
                    DataSet ds = global.GetDataset("Select * from POS_Bill_Agent_Cust where  DT='" + dt.ToString("yyyy/MM/dd") + "' and Bill_No='" + (BillNo ?? "").Replace("'", "''") + "'", "tbl");
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        if (dr["Agent_Disc"].ToString() != "")
                            if (Convert.ToDouble(dr["Agent_Disc"]) != 0)
                            {
                                strdisc = "Agent Discount ";
                                strPrint = strPrint + strdisc.PadRight(32) + Convert.ToDouble(dr["Agent_Disc"]).ToString("0.00").PadLeft(10) + "\n";
                            }
                        if (dr["Cust_Disc"].ToString() != "")
                            if (Convert.ToDouble(dr["Cust_Disc"]) != 0)
                            {
                                strdisc = "Customer Discount ";
                                strPrint = strPrint + strdisc.PadRight(32) + Convert.ToDouble(dr["Cust_Disc"]).ToString("0.00").PadLeft(10) + "\n";
                            }
                    }

                    // The tax lines, Gross Amount and rules match format 23, including the
                    // 21-character double-width Gross Amount line.
                    for (int index = 0; index <= strtaxdesc.Count - 1; index++)
                    {
                        if (Convert.ToDouble(dbltax[index]) != 0)
                            strPrint = strPrint + strtaxdesc[index].ToString().PadRight(32) + Convert.ToDouble(dbltax[index]).ToString("0.00").PadLeft(10) + "\n";
                    }
                    strPrint += "------------------------------------------\n";
                    if (ShowFlag) strPrint = strPrint + "Gross Amount".PadRight(32) + billamt.ToString("0.00").PadLeft(10) + "\n";
                    else strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(32).ToString() + "Gross Amount".PadRight(12) + billamt.ToString("0.00").PadLeft(9) + "\n";
                    if (ShowFlag) strPrint += "------------------------------------------\n"; else strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(0).ToString() +"------------------------------------------\n";

                    bool foundpayment = false;
                    // The payment rows come from arpaymode and arpayamt, as in format 23. No
                    // combined total is printed before them.
                    for (int index = 0; index <= arpaymode.Count - 1; index++)
                    {
                        foundpayment = true;
                        strPrint = strPrint + arpaymode[index].ToString().PadRight(30) + Convert.ToDouble(arpayamt[index]).ToString("0.00").PadLeft(10) + "\n";
                    }
                    if (foundpayment) strPrint += "------------------------------------------\n";

                    if (RoomNo != "") strPrint = strPrint + "Room No: " + RoomNo.PadRight(31) + "\n";

                    if (gstin == "" && GuestName != "")
                    {
                        strPrint = strPrint + "Name : " + GuestName.PadRight(33) + "\n";
                        strPrint = strPrint + "Address : " + GuestAddress1.PadRight(30) + "\n";
                        strPrint = strPrint + GuestAddress2.PadRight(40) + "\n";
                        strPrint = strPrint + "Phone : " + guestPhone.PadRight(32) + "\n";
                    }

                    if (billstatus == "Q" || billstatus=="C")
                    {
                        strPrint = strPrint + "Comp. Guest: " + billreason + "\n";
                    }

                    if (billremark != "")
                        strPrint = strPrint + billremark + "\n";

                    // The card lines work as in format 23: a non-numeric cardbalance drops only
                    // the Balance line.
                    if (cardno != "")
                    {
                        try
                        {
                            strPrint = strPrint + "Card No : " + (cardno + "/" + session).PadRight(30) + "\n";
                            strPrint = strPrint + "Refundable :         " + depositrefundable.ToString("0.00").PadRight(19) + "\n";
                            strPrint = strPrint + "Balance : " + (Convert.ToDouble(cardbalance) - depositrefundable).ToString("0.00").PadRight(30) + "\n";
                        }
                        catch { }

                    }

                    if (billstatus == "Q")
                    {
                        strPrint += "\n";
                        strPrint += "\n";
                        strPrint += "                    Auth. Signature\n";
                    }

                    if (ShowFlag) strPrint = strPrint + Footer + "\n";
                    else strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(8).ToString() + Footer + "\n";
                    returnString = strPrint;
                    w.Write(strPrint.ToCharArray());
                    /// Generate and print QR code
                    string merchantName = "", UPI_ID = "";
                    if (!ShowFlag)
                    {
                        DataSet dsqr = global.GetDataset("select Merchant_Name,UPI_ID from POS_Config", "tbl");
                        foreach (DataRow drqr in dsqr.Tables[0].Rows)
                        {
                            merchantName = drqr["Merchant_Name"].ToString();
                            UPI_ID = drqr["UPI_ID"].ToString();
                        }

                        if (UPI_ID != "" && merchantName != "")
                        {
                            // The same UPI link as format 23, with the bill amount formatted to
                            // two decimals and the currency set to INR.
                            String QrCodeUrl = "upi://pay?pa=" + UPI_ID + "&pn=" + merchantName + "&am=" + billamt.ToString("0.00") + "&cu=INR";
                            printqrpayment(QrCodeUrl);
                            RenderQR(w);
                        }

                    }
                    if (!ShowFlag)
                    {
                        // The FURL lookup again overwrites merchantName, and a non-empty value
                        // prints a second QR.
                        DataSet dsqr = global.GetDataset("select FURL from POS_Config", "tbl");
                        foreach (DataRow drqr in dsqr.Tables[0].Rows)
                        {
                            merchantName = drqr["FURL"].ToString();
                        }

                     

                        if (merchantName != "")
                        {
                            String QrCodeUrl = merchantName;
                            printqrpayment(QrCodeUrl);
                            RenderQR(w);
                        }

                    }

                    strPrint = "";

                    for (int i = 0; i <= billAfter; i++)
                    {
                        strPrint += "\n";
                    }
                    if (!ShowFlag) strPrint = strPrint + Convert.ToChar(27).ToString() + "i";
                    w.Write(strPrint.ToCharArray());
                    w.Flush();
                }
                // The bytes are sent to each bill printer registered for this machine, exactly as
                // in format 23.
                if (!ShowFlag)
                {
                    SqlCommand cn = new SqlCommand();
                    cn.CommandText = "select * from POS_Printer where Flag='B' and MachineName=@MachineName";
                    cn.Parameters.AddWithValue("@MachineName", (object)global.objmain.Get_MachineName() ?? DBNull.Value);
                    cn.Connection = global.conn;
                    SqlDataReader dr = cn.ExecuteReader();
                    try
                    {
                        while (dr.Read())
                        {
                            Print(dr["Printer"].ToString(), m.ToArray());
                        }
                    }
                    finally
                    {
                        dr.Dispose();
                        cn.Dispose();
                    }
                }
                else
                {
                    // Preview returns the text up to the footer, because strPrint was reused for
                    // the feed lines after the body was saved.
                    global.objmain.Set_ReturnValue(returnString);
                }
                return true;
            }
            catch (Exception ex)
            {
                // Shows the exception message and returns false, so the caller can tell that the
                // bill was not printed or previewed.
                MessageBox.Show(ex.Message.ToString(), "Print Error");
                return false;
            }
        }


    }
}
