/*
 * Builds and outputs customer bills in four layouts, all as members of the BillPrint class.
 * BillPrintFormat22 and BillPrintFormat4 lay out fixed-width text columns from parallel ArrayLists
 * that are read by the same index. BillPrintFormat5 and BillPrintFormat2 instead load items,
 * discounts, taxes and company details into DataTables for a Crystal report. In every method
 * ShowFlag picks the path: when true, the bill is previewed, either as text passed to
 * Set_ReturnValue or in the report viewer; when false, it is printed on the machine's bill
 * printer. Each method returns true on success and false when an exception is caught.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using Restaurant.Reports;

namespace Restaurant
{
    partial class BillPrint
    {
        #region  BillPrintFormat22

        /// <summary>
        /// Lays out a 42-column receipt. In print mode the text carries printer escape sequences
        /// and is written, together with the logo and any QR codes, into one byte stream that goes
        /// to every bill printer configured for this machine. In preview the plain text is returned
        /// through Set_ReturnValue instead. itemqty, itemRate and variants are indexed by
        /// itemname's positions, dbldiscount by strdiscount's and dbltax by strtaxdesc's, so each
        /// needs at least as many entries; a shortfall throws and ends in the message box.
        /// </summary>
        private bool BillPrintFormat22(string Header, string Footer, int billBefore, int billAfter, string posName, string BillNo, DateTime dt, string time, string uid,
        ArrayList itemcode, ArrayList itemname, ArrayList itemRate, ArrayList itemqty, bool ShowFlag,
            ArrayList strtaxdesc, ArrayList dbltaxable, ArrayList dbltax, double billamt,
            string postype, string tbl, string stw, double tender, ArrayList strdiscount, ArrayList dbldiscount,
            string GuestName, string GuestAddress1, string GuestAddress2, string guestPhone, string gstin, string state, string statename,
            string billstatus, string billremark, string billreason, string cardbalance, string cardno, string session, ArrayList variants,
            string compguest, double depositrefundable, string pax, ArrayList paymode, ArrayList payamt, string KOT, string RoomNo, string companyname, string guestid,
            double totalbillamount)
        {

            // Text builds up here between writes to the stream; it is written once after the
            // footer, then reused for the trailing feed.
            string printstring;
            // Holds the text up to the footer for preview, so QR output and trailing blank lines
            // are never part of the returned text.
            string tempprint = "";
            try
            {
                printstring = "";
                double total = 0;

                // The using block below closes this stream, but MemoryStream.ToArray still returns
                // the contents of a closed stream, which the print loop after the block relies on.
                MemoryStream memoryStream = new MemoryStream();


                using (BinaryWriter writer = new BinaryWriter(memoryStream))
                {

                    // The reset sequence goes only to a physical printer, so preview text starts
                    // without it.
                    if (!ShowFlag)
                    {
                        if (!ShowFlag)
                            printstring += Convert.ToChar(27).ToString() + Convert.ToChar(64).ToString();
                    }


                    // The loop runs billBefore + 1 times because of <=, so a billBefore of 2 adds
                    // three blank lines.
                    for (int i = 0; i <= billBefore; i++)
                    {
                        printstring += "\n";
                    }


                    // This escape sequence is added in both modes, so it also appears at the start
                    // of preview text.
                    printstring += Convert.ToChar(27).ToString() + Convert.ToChar(97).ToString() + Convert.ToChar(1).ToString();

                    // RenderLogo writes to the stream at once, while the text so far sits only in
                    // printstring, so logo bytes come before all of that text, including the reset
                    // and leading blank lines.
                    RenderLogo(writer);

                    // Status "Q" gets this banner and, near the end, space for a signature; "C"
                    // gets the cancelled banner below; both also get the Comp. Guest reason line.
                    if (billstatus == "Q")
                    {
                        printstring += "***** NC Bill *****\n";
                    }

                    if (billstatus == "C")
                    {
                        printstring += "***** Cancelled Bill *****\n";
                    }

                    // In print mode an escape sequence sets the print mode before the company name
                    // and again before the header.
                    if (ShowFlag)
                    {
                        printstring += @global.objmain.getCompName() + "\n";
                    }
                    else
                    {
                        printstring += Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + @global.objmain.getCompName() + "\n";
                    }


                    if (ShowFlag)
                        printstring = printstring + Header + "\n";
                    else
                        printstring += Convert.ToChar(27).ToString() + "!" + Convert.ToChar(8).ToString() + Header + "\n";


                    // Bill number padded to 12 and cashier to 10 keep the header columns aligned;
                    // longer values are not cut and push the line past 42 characters.
                    printstring += "Bill No : " + BillNo.PadRight(12) + "Cashier : " + uid.PadRight(10) + "\n";
                    printstring += "Date    : " + dt.ToString("dd/MM/yyyy") + "  Time    : " + time.PadRight(10) + "\n";


                    // postype "0" labels tbl as a table and "3" labels it as a room; other types
                    // print no table line. Both show pax and steward.
                    if (postype == "0") printstring += "Table: " + tbl.PadRight(10) + "Pax: " + pax.PadRight(3) + "Stw: " + stw.PadRight(10) + "\n";
                    if (postype == "3") printstring += "Room: " + tbl.PadRight(10) + "Pax: " + pax.PadRight(3) + "Stw: " + stw.PadRight(10) + "\n";


                    // With a GSTIN the guest block prints under the header, and the optional lines
                    // are skipped when empty; without one, a shorter guest block prints near the
                    // end instead.
                    if (gstin != "")
                    {
                        printstring += "Name : " + GuestName.PadRight(33) + "\n";
                        if (companyname != "") printstring += "Company : " + companyname.PadRight(30) + "\n";
                        if (GuestAddress1 != "") printstring = printstring + "Address : " + GuestAddress1.PadRight(30) + "\n";
                        if (GuestAddress2 != "") printstring = printstring + GuestAddress2.PadRight(40) + "\n";
                        if (guestPhone != "") printstring = printstring + "Phone : " + guestPhone.PadRight(32) + "\n";
                        printstring = printstring + "GSTIN : " + gstin.PadRight(32) + "\n";
                        if (statename != "") printstring = printstring + "State : " + statename.PadRight(32) + "\n";
                    }


                    printstring += "------------------------------------------\n";
                    double qty = 0;


                    // The heading matches the item row widths: name 20, quantity 3, space, rate 7,
                    // space, amount 10, which totals 42.
                    printstring += "Item Name           Qty    Rate     Amount\n";

                    if (ShowFlag)
                    {
                        printstring += "------------------------------------------\n";
                    }
                    else
                    {
                        printstring += Convert.ToChar(27).ToString() + "!" + Convert.ToChar(0).ToString() + "------------------------------------------\n";


                    }



                    // Each pass reads itemname, itemqty, itemRate and variants at index i.
                    for (int i = 0; i <= itemname.Count - 1; i++)
                    {
                        
                        // Names over 20 characters are split: the first 20 go on the row with the
                        // figures and the rest on the next line. A 28-character "Paneer Butter
                        // Masala Special" gives "Paneer Butter Masala" then " Special". The
                        // remainder is padded to 40 but never cut.
                        if (itemname[i].ToString().Length > 20)
                        {
                            // The amount is rate times quantity to two decimals; rate 150 and
                            // quantity 2 print "300.00", right-aligned in 10.
                            printstring = printstring + itemname[i].ToString().Substring(0, 20) + itemqty[i].ToString().PadLeft(3) + " " +
                                   Convert.ToDouble(itemRate[i]).ToString("0.00").PadLeft(7) + " " +
                                   (Convert.ToDouble(itemRate[i]) * Convert.ToDouble(itemqty[i])).ToString("0.00").PadLeft(10) + "\n";

                            printstring = printstring + itemname[i].ToString().Substring(20).PadRight(40) + "\n";

                        }
                        else
                            printstring = printstring + itemname[i].ToString().PadRight(20) + itemqty[i].ToString().PadLeft(3) + " " +
                                Convert.ToDouble(itemRate[i]).ToString("0.00").PadLeft(7) +
                                " " + (Convert.ToDouble(itemRate[i]) * Convert.ToDouble(itemqty[i])).ToString("0.00").PadLeft(10) + "\n";


                        // Quantities are summed for the Sub Total line, which prints them with no
                        // decimals; 1.5 and 1.25 sum to 2.75, shown as "3".
                        qty += Convert.ToDouble(itemqty[i]);

                        // A non-empty variant prints on its own line below its item.
                        if (variants[i].ToString() != "") 
                            printstring += variants[i].ToString().PadRight(40) + "\n";
                        // total is rebuilt from the rows, e.g. 2 × 150 + 1 × 80 = 380. It feeds
                        // only Sub Total; Gross Amount prints billamt as passed in.
                        total = total + Convert.ToDouble(itemqty[i]) * Convert.ToDouble(itemRate[i]);
                    }

                    printstring = printstring + "------------------------------------------\n";

                    // Sub Total uses a 20-character label, 3 for quantity and 19 for the amount,
                    // giving 42 columns.
                    if (ShowFlag)
                    {

                        printstring = printstring + "Sub Total           ";
                        printstring = printstring + qty.ToString("0").PadLeft(3);
                        printstring = printstring + total.ToString("0.00").PadLeft(19) + "\n";
                    }
                    else
                    {
                        printstring = printstring + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(8).ToString() + "Sub Total           ";
                        printstring = printstring + qty.ToString("0").PadLeft(3);
                        printstring = printstring + total.ToString("0.00").PadLeft(19) + "\n";

                    }

                    string strdis = "";

                    // Only discounts with a non-zero amount print, as a 32-character label and a
                    // 10-character amount.
                    for (int i = 0; i <= strdiscount.Count - 1; i++)
                    {

                        if (Convert.ToDouble(dbldiscount[i]) != 0)
                        {
                            strdis = strdiscount[i].ToString();

                            printstring = printstring + strdis.PadRight(32) + Convert.ToDouble(dbldiscount[i]).ToString("0.00").PadLeft(10) + "\n";


                        }

                    }

                    // Tax rows use the same 32 + 10 layout and skip zero amounts; dbltaxable is
                    // not printed in this format.
                    for (int i = 0; i <= strtaxdesc.Count - 1; i++)
                    {


                        if (Convert.ToDouble(dbltax[i]) != 0)
                            printstring = printstring + strtaxdesc[i].ToString().PadRight(32) +
                            Convert.ToDouble(dbltax[i]).ToString("0.00").PadLeft(10) + "\n";

                    }


                    printstring = printstring + "------------------------------------------\n";

                    // Preview uses the full 42-column line; print mode uses a 12 + 9 layout after
                    // its own escape sequence.
                    if (ShowFlag)
                    {
                        printstring = printstring + "Gross Amount".PadRight(32) + billamt.ToString("0.00").PadLeft(10) + "\n";
                    }
                    else
                    {
                        printstring = printstring + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(32).ToString() + "Gross Amount".PadRight(12) + billamt.ToString("0.00").PadLeft(9) + "\n";
                    }
                    if (ShowFlag)
                    {
                        printstring += "------------------------------------------\n";

                    }
                    else
                    {
                        printstring += Convert.ToChar(27).ToString() + "!" + Convert.ToChar(0).ToString() + "------------------------------------------\n";
                    }


                    // The Total of Bills line appears only when totalbillamount is non-zero, in a
                    // 30 + 10 layout.
                    if (totalbillamount != 0)
                    {
                        if (ShowFlag)
                        {
                            printstring = printstring + "Total of Bills".PadRight(30) + totalbillamount.ToString("0.00").PadLeft(10) + "\n";
                        }
                        else
                        {
                            printstring = printstring + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "Total of Bills".PadRight(30) + totalbillamount.ToString("0.00").PadLeft(10) + "\n";
                        }
                    }

                    // flag records whether any payment row was printed, so the closing separator
                    // appears only after payments.
                    bool flag = false;
                    // Each arpaymode entry prints with the amount in arpayamt at the same index.
                    for (int i = 0; i <= arpaymode.Count - 1; i++)
                    {
                        flag = true;
                        printstring = printstring + arpaymode[i].ToString().PadRight(30) + Convert.ToDouble(arpayamt[i]).ToString("0.00").PadLeft(10) + "\n";
                    }

                    if (flag)
                        printstring += "------------------------------------------\n";




                    // The room number prints whenever it is given, whatever postype is.
                    if (RoomNo != "") printstring = printstring + "Room No: " + RoomNo.PadRight(31) + "\n";

                    // Without a GSTIN this block runs when a guest name exists. All four lines
                    // print even when address or phone is empty, leaving padded blank lines.
                    if (gstin == "" && GuestName != "")
                    {
                        printstring = printstring + "Name : " + GuestName.PadRight(33) + "\n";
                        printstring = printstring + "Address : " + GuestAddress1.PadRight(30) + "\n";
                        printstring = printstring + GuestAddress2.PadRight(40) + "\n";
                        printstring = printstring + "Phone : " + guestPhone.PadRight(32) + "\n";
                    }


                    // NC and cancelled bills print the reason after the "Comp. Guest" label.
                    if (billstatus == "Q" || billstatus == "C")
                    {
                        printstring = printstring + "Comp. Guest: " + billreason + "\n";
                    }


                    if (billremark != "") printstring = printstring + billremark + "\n";


                    // The card block prints only with a card number. Balance is cardbalance minus
                    // depositrefundable; 500 and 100 print 400.00. If cardbalance is not numeric,
                    // the empty catch drops just the Balance line, because the Card No and
                    // Refundable lines are already appended.
                    if (cardno != "")
                    {
                        try
                        {


                            printstring = printstring + "Card No : " + (cardno + "/" + session).PadRight(30) + "\n";
                            // The 21-character label padded with 19 more keeps this line at 40
                            // columns.
                            printstring = printstring + "Refundable :         " + depositrefundable.ToString("0.00").PadRight(19) + "\n";
                            printstring = printstring + "Balance : " + (Convert.ToDouble(cardbalance) - depositrefundable).ToString("0.00").PadRight(30) + "\n";

                        }
                        catch
                        {
                        }

                    }

                    // The two blank lines leave room to sign above the caption on NC bills.
                    if (billstatus == "Q")
                    {
                        printstring += "\n";
                        printstring += "\n";
                        printstring += "                    Auth. Signature\n";

                    }

                    bool flagloyalty = false;

                    // Every POS_Config row with a non-empty Loyality_Active overwrites the flag,
                    // so the last such row decides. A value that Convert.ToBoolean rejects throws
                    // into the outer catch.
                    DataSet dscpbl = @global.GetDataset("Select * from POS_Config", "tbl");
                    foreach (DataRow dr in dscpbl.Tables[0].Rows)
                    {
                        if (dr["Loyality_Active"].ToString() != "") flagloyalty = Convert.ToBoolean(dr["Loyality_Active"]);
                    }

                    double loyaltypoint = 0;
                    if (flagloyalty)
                    {
                        // The balance is earned minus redeemed points summed for the guest. Quotes
                        // in the id are doubled and a null id is treated as empty. With no
                        // matching rows SUM gives NULL, which reads as an empty string, so the
                        // balance stays 0.
                        DataSet dscpl = @global.GetDataset("select sum(Earn_Point-Redim_Point) from POS_Loyalty_Trn where guestid='" + (guestid ?? "").Replace("'", "''") + "'", "tbl");
                        foreach (DataRow dr in dscpl.Tables[0].Rows)
                        {
                            if (dr[0].ToString() != "") loyaltypoint = Convert.ToDouble(dr[0]);
                        }
                    }


                    // A zero balance prints nothing, which also covers loyalty being off.
                    if (loyaltypoint != 0)
                    {
                        printstring += "------------------------------------------\n";
                        // The points use the default double formatting, not a fixed number of
                        // decimals.
                        printstring = printstring + "Loyalty Balance Point:" + loyaltypoint + "\n";
                        printstring += "------------------------------------------\n";

                    }



                    // The KOT line always prints, even when KOT is empty.
                    printstring = printstring + "KOT No:" + KOT + "\n";

                    if (ShowFlag)
                        printstring = printstring + Footer + "\n";
                    else
                        printstring += Convert.ToChar(27).ToString() + "!" + Convert.ToChar(8).ToString() + Footer + "\n";

                    // The snapshot is taken after the footer, before QR codes and the trailing
                    // feed.
                    tempprint = printstring;

                    // The text is written as its UTF-8 bytes with no length prefix, so only the
                    // text reaches the printer.
                    writer.Write(System.Text.Encoding.UTF8.GetBytes(printstring));


                    // QR codes are added only in print mode. Merchant name and UPI id come from
                    // the last POS_Config row, and both must be non-empty.
                    string MerchantName = "", UPI = "";
                    if (!ShowFlag)
                    {
                        DataSet dsupi = @global.GetDataset("select Merchant_Name,UPI_ID from POS_Config", "tbl");
                        foreach (DataRow dr in dsupi.Tables[0].Rows)
                        {
                            MerchantName = dr["Merchant_Name"].ToString();
                            UPI = dr["UPI_ID"].ToString();
                        }

                        if (UPI != "" && MerchantName != "")
                        {
                            // The payment link carries the UPI id, merchant name and billamt to
                            // two decimals in INR; billamt 380 gives am=380.00.
                            String QRurl = "upi://pay" + "?" + "pa=" + UPI + "&pn=" + MerchantName + "&am=" + billamt.ToString("0.00") + "&cu=INR";
                            // printqrpayment gets the link, then RenderQR writes to the same
                            // writer, so the code lands after the bill text and before the
                            // trailing feed.
                            printqrpayment(QRurl);
                            RenderQR(writer);
                        }
                    }



                    // A second QR code is built from FURL; MerchantName is reused to hold that
                    // value.
                    if (!ShowFlag)
                    {
                        DataSet ds22 = @global.GetDataset("select FURL from POS_Config", "tbl");
                        foreach (DataRow dr in ds22.Tables[0].Rows)
                        {
                            MerchantName = dr["FURL"].ToString();
                        }

                        if (MerchantName != "")
                        {
                            String QRurl = MerchantName;
                            printqrpayment(QRurl);
                            RenderQR(writer);
                        }
                    }


                    // printstring is emptied so the second write holds only the trailing feed and
                    // does not repeat the bill text already in the stream.
                    printstring = "";

                    // As with the leading lines, billAfter + 1 newlines are written.
                    for (int i = 0; i <= billAfter; i++)
                    {
                        printstring += "\n";
                    }


                    if (!ShowFlag) printstring += Convert.ToChar(27).ToString() + "i";
                    writer.Write(System.Text.Encoding.UTF8.GetBytes(printstring));

                    // Flushing before the using block ends makes sure every byte is in the stream
                    // before it is read.
                    writer.Flush();

                }



                // In print mode the stream goes to each POS_Printer row flagged 'B' for this
                // machine name, which is passed as a parameter. With no such row nothing prints,
                // but the method still returns true.
                if (!ShowFlag)
                {

                    SqlCommand cmd = new SqlCommand();
                    cmd.CommandText = "select * from POS_Printer where Flag='B' and MachineName=@MachineName";
                    cmd.Parameters.AddWithValue("@MachineName", Convert.ToString(@global.objmain.Get_MachineName()));
                    cmd.Connection = @global.conn;
                    SqlDataReader dr = cmd.ExecuteReader();
                    try
                    {
                        while (dr.Read())
                        {
                            // Every matching printer gets the same byte array.
                            Print(dr["Printer"].ToString(), memoryStream.ToArray());
                        }
                    }
                    finally
                    {
                        // The reader and command are disposed even if Print throws; that exception
                        // then reaches the outer catch.
                        dr.Dispose();
                        cmd.Dispose();
                    }
                }
                else
                {
                    // Preview hands back the text captured after the footer.
                    @global.objmain.Set_ReturnValue(tempprint);
                }

                return true;
            }
            catch (Exception ex)
            {
                // Any exception in either mode shows its message and makes the method return
                // false.
                MessageBox.Show(ex.Message.ToString(), "Print Error");
                return false;
            }
        }
        #endregion

        #region  BillPrintFormat4

        /// <summary>
        /// Prints or previews a simpler bill. In print mode it makes the configured bill printer
        /// the default for one PrintDocument job and then restores the previous default. In preview
        /// it builds 42-column plain text with 23-character names and returns it through
        /// Set_ReturnValue.
        /// </summary>
        bool BillPrintFormat4(string Header, string Footer, int billBefore, int billAfter, string posName, string BillNo, DateTime dt, string time, string uid,
             ArrayList itemcode, ArrayList itemname, ArrayList itemRate, ArrayList itemqty, bool ShowFlag,
             ArrayList strtaxdesc, ArrayList dbltaxable, ArrayList dbltax, double billamt,
             string postype, string tbl, string stw, double tender, ArrayList strdiscount, ArrayList dbldiscount, string RoomNo)
        {
            try
            {
                if (!ShowFlag)
                {

                    // A new PrinterSettings reports the current default printer, which is saved so
                    // it can be restored after the job.
                    PrinterSettings settings = new PrinterSettings();
                    string defprinter = settings.PrinterName;

                    SqlCommand cmd3 = new SqlCommand();
                    cmd3.CommandText = "select * from POS_Printer where Flag='B' and MachineName=@MachineName";
                    cmd3.Parameters.AddWithValue("@MachineName", Convert.ToString(@global.objmain.Get_MachineName()));
                    cmd3.Connection = @global.conn;
                    SqlDataReader dr3 = cmd3.ExecuteReader();
                    // SetDefaultPrinter runs for each matching row, so with several rows the last
                    // one is the default when printing starts.
                    while (dr3.Read())
                    {
                        BillPrint.myPrinters.SetDefaultPrinter(dr3["Printer"].ToString());
                    }
                    dr3.Dispose();


                    cmd3.Dispose();

                    // A fresh PrintDocument is made on each call. Its page content comes from
                    // prnDocument_PrintPage, so the bill arguments are not used on this path.
                    this.prnDocument = new PrintDocument();
                    this.prnDocument.PrintPage += new PrintPageEventHandler(this.prnDocument_PrintPage);

                    prnDocument.Print();
                    // The earlier default printer is restored once Print returns.
                    BillPrint.myPrinters.SetDefaultPrinter(defprinter);
                }
                else
                {

                    // Preview text has no escape sequences and no leading blank lines.
                    string printstring = Header + "\n";
                    printstring += "Bill No : " + BillNo.PadRight(12) + "Cashier : " + uid.PadRight(10) + "\n";
                    printstring += "Date    : " + dt.ToString("dd/MM/yyyy") + "  Time    : " + time.PadRight(10) + "\n";
                    // Here postype "4", not "3", labels tbl as a room.
                    if (postype == "0") printstring += "Table : " + tbl.PadRight(12) + "Steward : " + stw.PadRight(10);
                    if (postype == "4") printstring += "Room : " + tbl.PadRight(12) + "Steward : " + stw.PadRight(10);

                    printstring += "------------------------------------------\n";


                    printstring += "Item Name              Qty   Rate   Amount\n";
                    printstring += "------------------------------------------\n";



                    double total = 0;
                    for (int i = 0; i <= itemname.Count - 1; i++)
                    {

                        // Columns are name 23, quantity 3, space, rate 6, space, amount 8,
                        // totalling 42. A 30-character name splits into 23 and 7 characters, and
                        // the remainder is not padded.
                        if (itemname[i].ToString().Length > 23)
                        {
                            printstring = printstring + itemname[i].ToString().Substring(0, 23) + itemqty[i].ToString().PadLeft(3) + " " + Convert.ToDouble(itemRate[i]).ToString("0.00").PadLeft(6) + " " + (Convert.ToDouble(itemRate[i]) * Convert.ToDouble(itemqty[i])).ToString("0.00").PadLeft(8) + "\n";
                            printstring = printstring + itemname[i].ToString().Substring(23) + "\n";
                        }
                        else
                            printstring = printstring + itemname[i].ToString().PadRight(23) + itemqty[i].ToString().PadLeft(3) + " " + Convert.ToDouble(itemRate[i]).ToString("0.00").PadLeft(6) + " " + (Convert.ToDouble(itemRate[i]) * Convert.ToDouble(itemqty[i])).ToString("0.00").PadLeft(8) + "\n";
                        total = total + Convert.ToDouble(itemqty[i]) * Convert.ToDouble(itemRate[i]);
                    }

                    printstring = printstring + "------------------------------------------\n";

                    // The 32-character label plus a 10-character amount keeps Sub Total at 42
                    // columns.
                    printstring = printstring + "Sub Total                       " + total.ToString("0.00").PadLeft(10) + "\n";



                    for (int i = 0; i <= strdiscount.Count - 1; i++)
                    {
                        if (Convert.ToDouble(dbldiscount[i]) != 0)
                            printstring = printstring + strdiscount[i].ToString().PadRight(32) + Convert.ToDouble(dbldiscount[i]).ToString("0.00").PadLeft(10) + "\n";
                    }


                    // Each non-zero tax prints description 20, taxable amount 10 and tax 12.
                    for (int i = 0; i <= strtaxdesc.Count - 1; i++)
                    {
                        if (Convert.ToDouble(dbltax[i]) != 0)
                            printstring = printstring + strtaxdesc[i].ToString().PadRight(20) + Convert.ToDouble(dbltaxable[i]).ToString("0.00").PadLeft(10) + Convert.ToDouble(dbltax[i]).ToString("0.00").PadLeft(12) + "\n";
                    }

                    printstring = printstring + "------------------------------------------\n";

                    printstring = printstring + "Gross Amount".PadRight(32) + billamt.ToString("0.00").PadLeft(10) + "\n";
                    printstring = printstring + "------------------------------------------\n";

                    // Paid and Return lines appear only when tender is non-zero. Return is tender
                    // minus billamt, so 500 against 380 prints 120.00, and an underpayment prints
                    // a negative figure.
                    if (tender != 0)
                    {
                        printstring = printstring + "Paid Amount".PadRight(30) + (tender).ToString("0.00").PadLeft(10) + "\n";
                        printstring = printstring + "Return Amount".PadRight(30) + (tender - billamt).ToString("0.00").PadLeft(10) + "\n";
                        printstring = printstring + "------------------------------------------\n";
                    }

                    if (RoomNo != "") printstring = printstring + "Room No: " + RoomNo.PadRight(31) + "\n";

                    printstring = printstring + Footer + "\n";





                    // billAfter + 1 newlines end the preview text.
                    for (int i = 0; i <= billAfter; i++)
                    {
                        printstring += "\n"; ;
                    }

                    // The finished text, with trailing blank lines, is handed back for preview.
                    @global.objmain.Set_ReturnValue(printstring);
                }


                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Print Error");
                return false;
            }
        }



        #endregion

        #region BillPrintFormat5

        /// <summary>
        /// Fills a Crystal report from DataTables and formula fields, then shows it or prints one
        /// copy. Tax, discount and company tables feed five subreports by index. Header and footer
        /// lines are turned into one quoted formula string each. Any exception makes it return
        /// false with no message.
        /// </summary>
        bool BillPrintFormat5(Double BillAmt, string Header, string Footer, string posName, string BillNo, DateTime dt, string time, string uid,
            ArrayList itemcode, ArrayList itemname, ArrayList itemRate, ArrayList itemqty, ArrayList UOM, ArrayList Batch, bool ShowFlag,
            ArrayList strtaxdesc, ArrayList dbltaxable, ArrayList dbltax, ArrayList itemhsn, string GuestName, string GuestAddress1, string GuestAddress2,
            string guestPhone, string gstin, string state, string statename, ArrayList strdiscount, ArrayList dbldiscount, ArrayList itemRemark, ArrayList mrp, string RoomNo)
        {

            try
            {
                ReportDocument cryRpt = new ReportDocument();



                DataRow dr;
                // Every tax row goes into this table, including zero amounts, unlike the discount
                // table.
                DataTable dtable = new DataTable("Tax");
                dtable.Columns.Add("taxdesc", typeof(string));
                dtable.Columns.Add("dbltaxable", typeof(Double));
                dtable.Columns.Add("dbltax", typeof(Double));
                DataRow dr1;
                for (int i = 0; i <= strtaxdesc.Count - 1; i++)
                {
                    dr1 = dtable.NewRow();
                    dr1["taxdesc"] = strtaxdesc[i].ToString();
                    dr1["dbltaxable"] = Convert.ToDouble(dbltaxable[i].ToString());
                    dr1["dbltax"] = Convert.ToDouble(dbltax[i].ToString());
                    dtable.Rows.Add(dr1);
                }

                // Only non-zero discounts are added, labelled as "Discount " plus the value and
                // "%", so "10" becomes "Discount 10%".
                DataTable dtable1 = new DataTable("Disc");
                dtable1.Columns.Add("strdis", typeof(string));
                dtable1.Columns.Add("dbldis", typeof(Double));
                DataRow dr2;

                for (int i = 0; i <= strdiscount.Count - 1; i++)
                {
                    if (Convert.ToDouble(dbldiscount[i].ToString()) != 0)
                    {
                        dr2 = dtable1.NewRow();
                        dr2["strdis"] = "Discount " + strdiscount[i].ToString() + "%";
                        dr2["dbldis"] = Convert.ToDouble(dbldiscount[i].ToString());
                        dtable1.Rows.Add(dr2);
                    }
                }

                DataTable dtable2 = new DataTable("BillPrint");
                dtable2.Clear();
                dtable2.Columns.Add("POS", typeof(string));
                dtable2.Columns.Add("BillNo", typeof(string));
                dtable2.Columns.Add("ItemCode", typeof(string));
                dtable2.Columns.Add("ItemName", typeof(string));
                dtable2.Columns.Add("ItemQty", typeof(Double));
                dtable2.Columns.Add("ItemRate", typeof(Double));
                dtable2.Columns.Add("UOM", typeof(string));
                dtable2.Columns.Add("Batch", typeof(string));
                dtable2.Columns.Add("hsn", typeof(string));
                dtable2.Columns.Add("ItemRemark", typeof(string));
                dtable2.Columns.Add("MRP", typeof(string));

                // itemcode, itemname, itemRate, itemqty, UOM, itemhsn and itemRemark are read at
                // the same index i.
                for (int i = 0; i <= itemname.Count - 1; i++)
                {
                    dr = dtable2.NewRow();
                    dr["POS"] = posName;
                    dr["BillNo"] = BillNo;
                    dr["ItemCode"] = itemcode[i].ToString();
                    dr["ItemName"] = itemname[i].ToString();
                    dr["ItemRate"] = Convert.ToDouble(itemRate[i]);
                    dr["ItemQty"] = Convert.ToDouble(itemqty[i]);
                    dr["UOM"] = UOM[i].ToString();
                    dr["hsn"] = itemhsn[i].ToString();
                    dr["ItemRemark"] = itemRemark[i].ToString();
                    dtable2.Rows.Add(dr);
                }


                // The typed report replaces the ReportDocument created above and takes the item
                // table as its main data.
                cryRpt = new RERP_Bill_Print_Format5();
                cryRpt.SetDataSource(dtable2);

                // Company name and address lines from POS_COMP feed one subreport.
                SqlDataAdapter sqlAdapter = new SqlDataAdapter("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", @global.conn);
                DataSet dsCompanuDetails = new DataSet();
                sqlAdapter.Fill(dsCompanuDetails);

                // The subreport indices follow the report's own order: 0 and 1 take discounts, 2
                // the company details, 3 and 4 taxes. Reordering the subreports in the report
                // means changing these indices.
                cryRpt.Subreports[0].SetDataSource(dtable1);
                cryRpt.Subreports[2].SetDataSource(dsCompanuDetails.Tables[0]);
                cryRpt.Subreports[3].SetDataSource(dtable);


                cryRpt.Subreports[1].SetDataSource(dtable1);
                cryRpt.Subreports[4].SetDataSource(dtable);

                // Footer lines split on "\n" or "\r\n" with blank lines dropped. Each line has its
                // quotes doubled and is followed by '+ chr(010) +'. "Thank you\nVisit again"
                // becomes 'Thank you'+ chr(010) +'Visit again'+ chr(010) +'' once wrapped in
                // quotes below.
                string[] tempstringHF = Footer.Split(new string[] { "\n", "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                Footer = "";
                foreach (string st in tempstringHF)
                {
                    Footer = Footer + st.Replace("'", "''") + "'+ chr(010) +'";
                }

                // The header goes through the same split, quote doubling and joining as the
                // footer.
                tempstringHF = Header.Split(new string[] { "\n", "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                Header = "";
                foreach (string st in tempstringHF)
                {
                    Header = Header + st.Replace("'", "''") + "'+ chr(010) +'";
                }

                // Each value is wrapped in single quotes as a formula literal. Quotes inside a
                // value are doubled so the literal stays whole.
                cryRpt.DataDefinition.FormulaFields["header"].Text = "'" + Header + "'";
                cryRpt.DataDefinition.FormulaFields["footer"].Text = "'" + Footer + "'";
                cryRpt.DataDefinition.FormulaFields["billno"].Text = "'" + BillNo.Replace("'", "''") + "'";
                // The bill amount is passed as a two-decimal string literal, not as a number.
                cryRpt.DataDefinition.FormulaFields["billamount"].Text = "'" + BillAmt.ToString("0.00") + "'";
                // The date reaches the report as dd/MM/yyyy text.
                cryRpt.DataDefinition.FormulaFields["billdate"].Text = "'" + dt.ToString("dd/MM/yyyy") + "' ";
                cryRpt.DataDefinition.FormulaFields["buyersname"].Text = "'" + GuestName.Replace("'", "''") + "' ";
                // Both address lines are joined with a space into one field; phone and RoomNo are
                // not passed to the report.
                string strcompb = GuestAddress1 + " " + GuestAddress2;
                cryRpt.DataDefinition.FormulaFields["address"].Text = "'" + strcompb.Replace("'", "''") + "' ";
                cryRpt.DataDefinition.FormulaFields["gstin"].Text = "'" + gstin.Replace("'", "''") + "' ";
                cryRpt.DataDefinition.FormulaFields["state"].Text = "'" + statename.Replace("'", "''") + "' ";
                cryRpt.DataDefinition.FormulaFields["statecode"].Text = "'" + state.Replace("'", "''") + "' ";

                // ShowFlag opens the report viewer; otherwise the report goes straight to the
                // printer.
                if (ShowFlag)
                {
                    @global.objmain.showReportViewer(cryRpt);
                }
                else
                {
                    // One collated copy is printed, with both page-range arguments set to 0.
                    cryRpt.PrintToPrinter(1, true, 0, 0);
                }
                return true;
            }
            catch
            {

                // Any failure, from data conversion to printing, returns false without telling the
                // user.
                return false;
            }


        }

#endregion


        #region BillPrintFormat2

        /// <summary>
        /// Prepares the same item, tax, discount and company data as BillPrintFormat5 for a report
        /// with three subreports. Header and footer lines are joined into formula strings and each
        /// value is wrapped in single quotes as it is. It then shows or prints the report and
        /// returns false on any exception.
        /// </summary>
        bool BillPrintFormat2(Double BillAmt, string Header, string Footer, string posName, string BillNo, DateTime dt, string time, string uid,
             ArrayList itemcode, ArrayList itemname, ArrayList itemRate, ArrayList itemqty, ArrayList UOM, ArrayList Batch, bool ShowFlag,
             ArrayList strtaxdesc, ArrayList dbltaxable, ArrayList dbltax, ArrayList itemhsn, string GuestName, string GuestAddress1, string GuestAddress2,
             string guestPhone, string gstin, string state, string statename, ArrayList strdiscount, ArrayList dbldiscount, ArrayList itemRemark, ArrayList mrp, string RoomNo)
        {

            try
            {
                ReportDocument cryRpt = new ReportDocument();



                DataRow dr;

                // All tax rows are added, including those with zero tax.
                DataTable dtable = new DataTable("Tax");
                dtable.Columns.Add("taxdesc", typeof(string));
                dtable.Columns.Add("dbltaxable", typeof(Double));
                dtable.Columns.Add("dbltax", typeof(Double));

                DataRow dr1;

                for (int i = 0; i <= strtaxdesc.Count - 1; i++)
                {

                    dr1 = dtable.NewRow();
                    dr1["taxdesc"] = strtaxdesc[i].ToString();
                    dr1["dbltaxable"] = Convert.ToDouble(dbltaxable[i].ToString());
                    dr1["dbltax"] = Convert.ToDouble(dbltax[i].ToString());
                    dtable.Rows.Add(dr1);
                }


                DataTable dtable1 = new DataTable("Disc");
                dtable1.Columns.Add("strdis", typeof(string));
                dtable1.Columns.Add("dbldis", typeof(Double));
                DataRow dr2;

                // Only discounts with a non-zero amount become rows, each labelled as a
                // percentage.
                for (int i = 0; i <= strdiscount.Count - 1; i++)
                {
                    if (Convert.ToDouble(dbldiscount[i].ToString()) != 0)
                    {
                        dr2 = dtable1.NewRow();
                        dr2["strdis"] = "Discount " + strdiscount[i].ToString() + "%";
                        dr2["dbldis"] = Convert.ToDouble(dbldiscount[i].ToString());
                        dtable1.Rows.Add(dr2);
                    }
                }



                DataTable dtable2 = new DataTable("BillPrint");
                dtable2.Clear();

                dtable2.Columns.Add("POS", typeof(string));
                dtable2.Columns.Add("BillNo", typeof(string));
                dtable2.Columns.Add("ItemCode", typeof(string));
                dtable2.Columns.Add("ItemName", typeof(string));
                dtable2.Columns.Add("ItemQty", typeof(Double));
                dtable2.Columns.Add("ItemRate", typeof(Double));
                dtable2.Columns.Add("UOM", typeof(string));
                dtable2.Columns.Add("Batch", typeof(string));
                dtable2.Columns.Add("hsn", typeof(string));
                dtable2.Columns.Add("ItemRemark", typeof(string));
                dtable2.Columns.Add("MRP", typeof(string));

                // Each item row reads the parallel lists at index i; Batch and MRP are not read.
                for (int i = 0; i <= itemname.Count - 1; i++)
                {
                    dr = dtable2.NewRow();
                    dr["POS"] = posName;
                    dr["BillNo"] = BillNo;
                    dr["ItemCode"] = itemcode[i].ToString();
                    dr["ItemName"] = itemname[i].ToString();
                    dr["ItemRate"] = Convert.ToDouble(itemRate[i]);
                    dr["ItemQty"] = Convert.ToDouble(itemqty[i]);
                    dr["UOM"] = UOM[i].ToString();
                    dr["hsn"] = itemhsn[i].ToString();
                    dr["ItemRemark"] = itemRemark[i].ToString();
                    dtable2.Rows.Add(dr);
                }


                cryRpt = new RERP_Bill_Print_Format2();
                cryRpt.SetDataSource(dtable2);


                SqlDataAdapter sqlAdapter = new SqlDataAdapter("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", @global.conn);
                DataSet dsCompanuDetails = new DataSet();
                sqlAdapter.Fill(dsCompanuDetails);

                // Here index 0 takes discounts, 1 the company details and 2 taxes, following this
                // report's subreport order.
                cryRpt.Subreports[0].SetDataSource(dtable1);
                cryRpt.Subreports[1].SetDataSource(dsCompanuDetails.Tables[0]);
                cryRpt.Subreports[2].SetDataSource(dtable);



                // Lines split on "\n" or "\r\n", blank lines dropped, each followed by '+ chr(010)
                // +' so that once quoted each source line becomes its own line in the formula.
                string[] tempstringHF = Footer.Split(new string[] { "\n", "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                Footer = "";
                foreach (string st in tempstringHF)
                {
                    Footer = Footer + st + "'+ chr(010) +'";
                }

                tempstringHF = Header.Split(new string[] { "\n", "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                Header = "";
                foreach (string st in tempstringHF)
                {
                    Header = Header + st + "'+ chr(010) +'";
                }

                // Each formula value is a single-quoted string literal built around the text.
                cryRpt.DataDefinition.FormulaFields["header"].Text = "'" + Header + "'";
                cryRpt.DataDefinition.FormulaFields["footer"].Text = "'" + Footer + "'";
                cryRpt.DataDefinition.FormulaFields["billno"].Text = "'" + BillNo + "'";
                cryRpt.DataDefinition.FormulaFields["billamount"].Text = "'" + BillAmt.ToString("0.00") + "'";
                cryRpt.DataDefinition.FormulaFields["billdate"].Text = "'" + dt.ToString("dd/MM/yyyy") + "' ";
                cryRpt.DataDefinition.FormulaFields["buyersname"].Text = "'" + GuestName + "' ";
                string strcompb = GuestAddress1 + " " + GuestAddress2;
                cryRpt.DataDefinition.FormulaFields["address"].Text = "'" + strcompb + "' ";
                cryRpt.DataDefinition.FormulaFields["gstin"].Text = "'" + gstin + "' ";
                cryRpt.DataDefinition.FormulaFields["state"].Text = "'" + statename + "' ";
                cryRpt.DataDefinition.FormulaFields["statecode"].Text = "'" + state + "' ";

                // As in the other report format, ShowFlag selects the viewer over direct printing.
                if (ShowFlag)
                {
                    @global.objmain.showReportViewer(cryRpt);
                }
                else
                {
                    cryRpt.PrintToPrinter(1, true, 0, 0);
                }
                return true;
            }
            catch
            {

                // Any exception, from conversion to printing, returns false without a message.
                return false;
            }


        }

        #endregion

    }
}
