/*
 * Builds a 42-column restaurant bill as ESC/POS text in two layouts, then either sends the bytes
 * to every bill printer set up for this machine or hands the plain text back for display on
 * screen. Each method appends lines to one string and writes it with a BinaryWriter into a
 * MemoryStream, after whatever RenderLogo wrote. It then adds up to two QR codes taken from
 * POS_Config, trailing feeds and a cut command. ShowFlag picks the mode: false adds styling codes
 * and prints through POS_Printer rows; true drops most codes, the QR codes and the printing, and
 * passes the text to global.objmain.Set_ReturnValue. Format 21 adds a header looked up per outlet
 * and group, a GSTIN block, a loyalty balance and the KOT number.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Newtonsoft.Json.Linq;
using QRCoder;
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography;
using System.Web;
using System.Windows.Forms;

using System.Data.SqlClient;

namespace Restaurant
{
    partial class BillPrint
    {
        /// <summary>
        /// Lays out the common bill in this order: guest block (only when GuestName is set), items,
        /// subtotal, discounts, taxes, gross amount, payments, room, status, remark, card details
        /// and footer. The item lists (itemname, itemqty, itemRate, variants) and the discount and
        /// tax lists are read by the same index, so each list must have at least as many entries as
        /// the list that drives its loop. Returns true once the job is printed or handed back, and
        /// false after showing any exception in a message box.
        /// </summary>
        bool BillPrintFormat20(string Header, string Footer, int billBefore, int billAfter, string posName,
            string BillNo, DateTime dt, string time, string uid, ArrayList itemcode,
            ArrayList itemname, ArrayList itemRate, ArrayList itemqty, bool ShowFlag,
            ArrayList strtaxdesc, ArrayList dbltaxable, ArrayList dbltax, double billamt, string postype, string tbl, string stw,
            double tender, ArrayList strdiscount, ArrayList dbldiscount,
            string GuestName, string GuestAddress1, string GuestAddress2, string guestPhone,
            string gstin, string state, string statename, string billstatus, string billremark,
            string billreason, string cardbalance, string cardno, string session, ArrayList variants,
            string compguest, double depositrefundable, string pax, ArrayList paymode, ArrayList payamt, string KOT
            , string RoomNo, string companyname)
        {

            try
            {
                // Keeps a snapshot of the text-only part of the bill, before the QR codes and
                // trailing feeds. It is what ShowFlag mode returns.
                string printStr = "";
                string StrToPrint = "";
                double tot = 0;
                // Collects every byte of the job and is read after the using block ends.
                // MemoryStream.ToArray still returns the content after disposing bWriter has
                // closed ms.
                System.IO.MemoryStream ms = new System.IO.MemoryStream();
                using (System.IO.BinaryWriter bWriter = new System.IO.BinaryWriter(ms))
                {
                    // Receipt formatting as ESC/POS printer commands.
                    // Commands are sent to the printer as byte array.
                    // ESC = Convert.ToChar(27)
                    // GS = Convert.ToChar(29)
                    //
                    // Select font size
                    // field = ESC + "!" + Convert.ToChar(size);
                    // size parameter
                    // Normal = Convert.ToChar(0)
                    // Doble Height = Convert.ToChar(16)
                    // Doble Width = Convert.ToChar(32)
                    // Doble all = Convert.ToChar(48)
                    // FontA = Convert.ToChar(0)
                    // FontB = Convert.ToChar(1)
                    // Bold = Convert.ToChar(8)

                    if (ShowFlag == false)
                    {
                        if (ShowFlag == false)
                        {
                            //initializes the printer.
                            StrToPrint = StrToPrint + Convert.ToChar(27) + Convert.ToChar(64);
                        }
                    }

                    // The loop runs billBefore + 1 times because of <=; for example, billBefore =
                    // 2 gives three blank lines.
                    for (int k = 0; k <= billBefore; k++)
                    {
                        StrToPrint = StrToPrint + "\n";
                    }

                    // In ESC/POS, ESC 'a' 1 centres the text that follows. It is added in both
                    // modes, so the returned display text also carries these three characters.
                    StrToPrint = StrToPrint + Convert.ToChar(27) + Convert.ToChar(97) + Convert.ToChar(1);

                    // The logo goes straight into bWriter, while StrToPrint is only written out
                    // further down. So the logo bytes come first in ms, ahead of the init command
                    // and the leading feeds built above.
                    RenderLogo(bWriter);

                    // Status "Q" adds an NC banner and status "C" a cancelled banner. Any other
                    // status adds neither.
                    if (billstatus == "Q")
                    {
                        StrToPrint = StrToPrint + "***** NC Bill *****" + "\n";
                    }


                    if (billstatus == "C")
                    {
                        StrToPrint = StrToPrint + "***** Cancelled Bill *****" + "\n";
                    }

                    // When printing, the company name is set in double height. That size stays in
                    // effect until the next ESC '!' code, which sets bold for the header.
                    if (ShowFlag)
                        StrToPrint = StrToPrint + global.objmain.getCompName() + "\n";
                    else
                        StrToPrint = StrToPrint + Convert.ToChar(27) + "!" + Convert.ToChar(16) + global.objmain.getCompName() + "\n";

                    StrToPrint = StrToPrint + "\n";
                    StrToPrint = StrToPrint + "\n";

                    if (ShowFlag)
                        StrToPrint = StrToPrint + Header + "\n";
                    else
                        StrToPrint = StrToPrint + Convert.ToString(Convert.ToChar(27)) + "!" + Convert.ToChar(8) + Header + "\n";

                    // The guest lines are padded to 40 columns: "Name : " is 7 characters plus 33
                    // padding, and "Address : " is 10 plus 30. Both address lines and the phone
                    // are printed even when they are empty.
                    if (GuestName != "")
                    {
                        StrToPrint = StrToPrint + "Name : " + GuestName.PadRight(33) + "\n";
                        StrToPrint = StrToPrint + "Address : " + GuestAddress1.PadRight(30) + "\n";
                        StrToPrint = StrToPrint + GuestAddress2.PadRight(40) + "\n";
                        StrToPrint = StrToPrint + "Phone : " + guestPhone.PadRight(32) + "\n";
                        StrToPrint = StrToPrint + "------------------------------------------" + "\n";
                    }
                    // 10 + 12 + 10 + 10 = 42 columns. A bill number longer than 12 characters is
                    // not cut and pushes the cashier field to the right.
                    StrToPrint = StrToPrint + "Bill No : " + BillNo.PadRight(12) + "Cashier : " + uid.PadRight(10) + "\n";

                    StrToPrint = StrToPrint + "\n";

                    StrToPrint = StrToPrint + "Date    : " + (dt.ToString("dd/MM/yyyy")) + "  Time    : " + time.PadRight(10) + "\n";
                    // postype "0" labels tbl as a table and "3" labels the same tbl value as a
                    // room. Any other postype prints no table line.
                    if (postype == "0")
                    {
                        StrToPrint = StrToPrint + "Table: " + tbl.PadRight(10) + "Pax: " + pax.PadRight(3) + "Stw: " + stw.PadRight(10) + "\n";
                    }
                    if (postype == "3")
                    {
                        StrToPrint = StrToPrint + "Room: " + tbl.PadRight(10) + "Pax: " + pax.PadRight(3) + "Stw: " + stw.PadRight(10) + "\n";
                    }

                    StrToPrint = StrToPrint + "\n";
                    StrToPrint = StrToPrint + "------------------------------------------" + "\n";

                    StrToPrint = StrToPrint + "\n";
                    double qty = 0;
                    // The header matches the item row widths: name 20, qty 3, space, rate 7,
                    // space, amount 10 = 42 columns.
                    StrToPrint = StrToPrint + "Item Name           Qty    Rate     Amount" + "\n";
                    if (ShowFlag)
                        StrToPrint = StrToPrint + "------------------------------------------" + "\n";
                    else
                        StrToPrint = StrToPrint + Convert.ToChar(27) + "!" + Convert.ToChar(0) + "------------------------------------------" + "\n";
                    StrToPrint = StrToPrint + "\n";

                    for (int i = 0; i <= itemname.Count - 1; i++)
                    {
                        // Names over 20 characters are split. A 25-character name prints its first
                        // 20 characters in the row and the last 5 on their own line, padded to 40.
                        // Example row: qty 2 at rate 150 gives "  2", " 150.00" and "    300.00".
                        if (itemname[i].ToString().Length > 20)
                        {
                            StrToPrint = StrToPrint + itemname[i].ToString().Substring(0, 20) + itemqty[i].ToString().PadLeft(3) + " " +
                                Convert.ToDouble(itemRate[i]).ToString("0.00").PadLeft(7) + " " +
                                (Convert.ToDouble(itemRate[i]) * Convert.ToDouble(itemqty[i])).ToString("0.00").PadLeft(10) + "\n";
                            StrToPrint = StrToPrint + itemname[i].ToString().Substring(20).PadRight(40) + "\n";
                        }
                        else
                        {
                            StrToPrint = StrToPrint + itemname[i].ToString().PadRight(20) + itemqty[i].ToString().PadLeft(3) + " " +
                                Convert.ToDouble(itemRate[i]).ToString("0.00").PadLeft(7) + " " +
                                (Convert.ToDouble(itemRate[i]) * Convert.ToDouble(itemqty[i])).ToString("0.00").PadLeft(10) + "\n";

                        }
                        // The quantity total feeds the subtotal line. Fractional quantities add up
                        // exactly here and are only rounded when printed.
                        qty = qty + Convert.ToDouble(itemqty[i]);
                        // variants is read by the item index, so it needs one entry per item, with
                        // an empty string for items that have no variant.
                        if (variants[i].ToString() != "")
                        {
                            StrToPrint = StrToPrint + variants[i].ToString().PadRight(40) + "\n";
                        }

                        // The subtotal is rebuilt from qty × rate for each line. It is not taken
                        // from billamt, so it shows the value before discounts and taxes.
                        tot = tot + (Convert.ToDouble(itemqty[i]) * Convert.ToDouble(itemRate[i]));
                        StrToPrint = StrToPrint + "\n";

                    }

                    StrToPrint = StrToPrint + "------------------------------------------" + "\n"; 
                    // "Sub Total" padded to 20, plus the quantity in 3 and the amount in 19, fills
                    // 42 columns. The "0" format prints the quantity rounded to a whole number.
                    // When printing, ESC '!' 8 turns bold on.
                    if (ShowFlag)
                        StrToPrint = StrToPrint + "Sub Total           " + qty.ToString("0").PadLeft(3) +
                            tot.ToString("0.00").PadLeft(19) + "\n";
                    else
                        StrToPrint = StrToPrint + Convert.ToChar(27) + "!" + Convert.ToChar(8) + "Sub Total           " + qty.ToString("0").PadLeft(3) +
                            tot.ToString("0.00").PadLeft(19) + "\n";

                    string strtest = "";
                    // Only discounts whose amount is not zero are listed. strdiscount holds the
                    // rate: 10 with an amount of 50 prints "Discount 10.00%" padded to 32, then
                    // "50.00" right-aligned in 10.
                    for (int i = 0; i <= strdiscount.Count - 1; i++)
                    {
                        if (Convert.ToDouble(dbldiscount[i]) != 0)
                        {
                            strtest = "Discount " + Convert.ToDouble(strdiscount[i].ToString()).ToString("0.00") + "%";
                            StrToPrint = StrToPrint + strtest.PadRight(32) + Convert.ToDouble(dbldiscount[i]).ToString("0.00").PadLeft(10) + "\n";
                        }
                    }

                    StrToPrint = StrToPrint + "\n";

                    // Tax lines use the same 32 + 10 layout, and zero tax amounts are skipped.
                    // dbltax is read by the index of strtaxdesc.
                    for (int i = 0; i <= strtaxdesc.Count - 1; i++)
                    {
                        if (Convert.ToDouble(dbltax[i]) != 0)
                            StrToPrint = StrToPrint + strtaxdesc[i].ToString().PadRight(32) + Convert.ToDouble(dbltax[i]).ToString("0.00").PadLeft(10) + "\n";
                    }

                    StrToPrint = StrToPrint + "------------------------------------------" + "\n";
                    StrToPrint = StrToPrint + "\n";

                    // When printing, the gross amount is set in double width, so 12 + 9 = 21
                    // characters fill the 42 columns. The screen text uses 32 + 10 instead. A
                    // gross amount longer than 9 characters overflows the line.
                    if (ShowFlag)
                        StrToPrint = StrToPrint + "Gross Amount".PadRight(32) + billamt.ToString("0.00").PadLeft(10) + "\n";
                    else
                        StrToPrint = StrToPrint + Convert.ToChar(27) + "!" + Convert.ToChar(32) + "Gross Amount".PadRight(12) + billamt.ToString("0.00").PadLeft(9) + "\n";
                    StrToPrint = StrToPrint + "\n";

                    // ESC '!' 0 resets the print mode, so the lines after it are no longer double
                    // width or bold.
                    if (ShowFlag)
                        StrToPrint = StrToPrint + "------------------------------------------" + "\n";
                    else
                        StrToPrint = StrToPrint + Convert.ToChar(27) + "!" + Convert.ToChar(0) + "------------------------------------------" + "\n";
                    StrToPrint = StrToPrint + "\n";

                    bool flag = false;
                    // Payment rows come from arpaymode and arpayamt, which are members of
                    // BillPrint, matched by index and laid out as 30 + 10 columns. The closing
                    // dash line is added only when at least one payment row was printed.
                    for (int i = 0; i <= arpaymode.Count - 1; i++)
                    {
                        flag = true;
                        StrToPrint = StrToPrint + arpaymode[i].ToString().PadRight(30) + Convert.ToDouble(arpayamt[i]).ToString("0.00").PadLeft(10) + "\n";
                    }

                    if (flag) StrToPrint = StrToPrint + "------------------------------------------" + "\n";

                     if (RoomNo != "")
                        StrToPrint = StrToPrint + "Room No: " + RoomNo.PadRight(31) + "\n";

                     // Bills with status NC ("Q") or cancelled ("C") show billreason after the
                     // "Comp. Guest:" label.
                     if ((billstatus == "Q") || (billstatus == "C"))
                    {
                        StrToPrint = StrToPrint + "Comp. Guest: " + billreason + "\n";
                    }

                    if (billremark != "")
                        StrToPrint = StrToPrint + billremark + "\n";

                 
                    // The card block appears only when cardno is set. If cardbalance is not a
                    // number, the balance line throws and the empty catch drops it, while the card
                    // and refundable lines already added stay on the bill. Example: balance 500
                    // and refundable 100 print a balance of 400.00.
                    if (cardno != "")
                    {
                        try
                        {
                            StrToPrint = StrToPrint + "Card No : " + (cardno + "/" + session).PadRight(30) + "\n";
                            StrToPrint = StrToPrint + "Refundable :         " + depositrefundable.ToString("0.00").PadRight(19) + "\n";
                            StrToPrint = StrToPrint + "Balance : " + (Convert.ToDouble(cardbalance) - depositrefundable).ToString("0.00").PadRight(30) + "\n";

                        }
                        catch
                        {
                        }
                    }


                    // NC bills get two blank lines and a line for a signature.
                    if (billstatus == "Q")
                    {
                        StrToPrint = StrToPrint + "\n";
                        StrToPrint = StrToPrint + "\n";
                        StrToPrint = StrToPrint + "                    Auth. Signature" + "\n";
                    }
                    if (ShowFlag)
                        StrToPrint = StrToPrint + Footer + "\n";
                    else
                        StrToPrint = StrToPrint + Convert.ToString(Convert.ToChar(27)) + "!" + Convert.ToChar(8) + Footer + "\n";

                    // From here on, StrToPrint is written to the stream. printStr keeps this text
                    // for ShowFlag mode.
                    printStr = StrToPrint;
                    // BinaryWriter encodes the characters with its encoding, UTF-8 unless set
                    // otherwise, so control codes below 128 go out as single bytes.
                    bWriter.Write(StrToPrint.ToCharArray());


                    //UPI code
                    string merchantname = "";
                    string UPIId = "";
                    // The payment QR is only built when printing. When POS_Config has several
                    // rows, the loop keeps the values from the last row.
                    if (ShowFlag == false)
                    {
                        DataSet ds1 = global.GetDataset("select Merchant_Name,UPI_ID from POS_Config", "tbl");
                        foreach (DataRow dr2 in ds1.Tables[0].Rows)
                        {
                            merchantname = dr2["Merchant_Name"].ToString();
                            UPIId = dr2["UPI_ID"].ToString();
                        }

                        
                        // The QR is skipped unless both the UPI id and the merchant name are set.
                        if ((UPIId != "") && (merchantname != ""))
                        {
                            // The amount is formatted to two decimals; for example, billamt 1234.5
                            // gives "&am=1234.50&cu=INR". printqrpayment receives the payload, and
                            // RenderQR then writes into the same writer, so the QR bytes follow
                            // the bill text.
                            string upiaddr = "upi://pay?pa=" + UPIId + "&pn=" + merchantname + "&am=" + billamt.ToString("0.00") + "&cu=INR";
                            printqrpayment(upiaddr);
                            RenderQR(bWriter);
                        }
                    }

                    // A second query reads FURL into the same merchantname variable. When that
                    // value is not empty, it is encoded as a further QR code below the payment
                    // code.
                    if (ShowFlag == false)
                    {
                        DataSet ds1 = global.GetDataset("select FURL from POS_Config", "tbl");
                        foreach (DataRow dr2 in ds1.Tables[0].Rows)
                        {
                            merchantname = dr2["FURL"].ToString();
                        }
                        if(merchantname!="")
                        {
                            string upiaddr = merchantname;
                            printqrpayment(upiaddr);
                            RenderQR(bWriter);
                        }
                    }

                    StrToPrint = "";
                    // As with the leading feeds, billAfter + 1 newlines are added; billAfter = 0
                    // gives one.
                    for (int k = 0; k <= billAfter; k++)
                    {
                        StrToPrint = StrToPrint + "\n";
                    }

                    // The cut command is added only for printer output, after the feeds, so the
                    // paper is cut below the last printed line.
                    if (ShowFlag == false)
                        StrToPrint = StrToPrint + Convert.ToChar(27) + "i"; //cutter
                    bWriter.Write(StrToPrint.ToCharArray());
                    bWriter.Flush(); //This Flushes the writer to memory
                }
                // Printing happens only after the using block, once all bytes, including the
                // trailing feeds, are in ms.
                if (ShowFlag == false)
                {
                    SqlCommand cmd = new SqlCommand();
                    cmd.CommandText = "select * from POS_Printer where Flag='B' and MachineName=@MachineName";
                    // Only printers registered for this machine with Flag 'B' are used. A null
                    // machine name is sent as an empty string.
                    cmd.Parameters.AddWithValue("@MachineName", global.objmain.Get_MachineName() ?? "");
                    cmd.Connection = global.conn;
                    // The query runs on the shared global.conn, which must already be open, or
                    // ExecuteReader throws and the catch below reports the error.
                    SqlDataReader rdr = cmd.ExecuteReader();
                    try
                    {
                        // Each matching printer row receives a full copy of the same bytes. If no
                        // rows match, nothing is printed, yet the method still returns true.
                        while (rdr.Read())
                        {
                            Print(rdr["Printer"].ToString(), ms.ToArray());
                        }
                    }
                    finally
                    {
                        // The reader and command are disposed in finally, so a failing Print call
                        // still releases the reader on the shared connection.
                        rdr.Dispose();
                        cmd.Dispose();
                    }
                }
                else
                {
                    // Screen mode returns the text snapshot without the QR codes or trailing
                    // feeds.
                    global.objmain.Set_ReturnValue(printStr);
                }


                return true;
            }
            catch (Exception ex)
            {
                // Any failure, including database errors or bad numbers in the item lists, ends
                // here. Copies already sent to earlier printers stay printed.
                MessageBox.Show(ex.Message.ToString(), "Print Error");
                return false;
            }
        }

        /// <summary>
        /// Same flow as BillPrintFormat20, with these changes: the header comes from POS_OrderBill,
        /// and the company-name line is dropped. A GSTIN block is placed at the top when gstin is
        /// set, otherwise the guest block moves below the payments. It also adds a loyalty balance
        /// and a KOT line. guestid, poscode and GRPID drive the extra lookups.
        /// </summary>
        bool BillPrintFormat21(string Header, string Footer, int billBefore, int billAfter, string posName,
            string BillNo, DateTime dt, string time, string uid, ArrayList itemcode,
            ArrayList itemname, ArrayList itemRate, ArrayList itemqty, bool ShowFlag,
            ArrayList strtaxdesc, ArrayList dbltaxable, ArrayList dbltax, double billamt, string postype, string tbl, string stw,
            double tender, ArrayList strdiscount, ArrayList dbldiscount,
            string GuestName, string GuestAddress1, string GuestAddress2, string guestPhone,
            string gstin, string state, string statename, string billstatus, string billremark,
            string billreason, string cardbalance, string cardno, string session, ArrayList variants,
            string compguest, double depositrefundable, string pax, ArrayList paymode, ArrayList payamt, string KOT
            , string RoomNo, string companyname, string guestid,string poscode,int GRPID)
        {

            try
            {
                string printStr = "";
                string StrToPrint = "";
                double tot = 0;
                System.IO.MemoryStream ms = new System.IO.MemoryStream();
                using (System.IO.BinaryWriter bWriter = new System.IO.BinaryWriter(ms))
                {
                    // Receipt formatting as ESC/POS printer commands.
                    // Commands are sent to the printer as byte array.
                    // ESC = Convert.ToChar(27)
                    // GS = Convert.ToChar(29)
                    //
                    // Select font size
                    // field = ESC + "!" + Convert.ToChar(size);
                    // size parameter
                    // Normal = Convert.ToChar(0)
                    // Doble Height = Convert.ToChar(16)
                    // Doble Width = Convert.ToChar(32)
                    // Doble all = Convert.ToChar(48)
                    // FontA = Convert.ToChar(0)
                    // FontB = Convert.ToChar(1)
                    // Bold = Convert.ToChar(8)

                    if (ShowFlag == false)
                    {
                        if (ShowFlag == false)
                        {
                            //initializes the printer.
                            StrToPrint = StrToPrint + Convert.ToChar(27) + Convert.ToChar(64);
                        }
                    }

                    // Runs billBefore + 1 times; billBefore = 1 gives two blank lines.
                    for (int k = 0; k <= billBefore; k++)
                    {
                        StrToPrint = StrToPrint + "\n";
                    }

                    StrToPrint = StrToPrint + Convert.ToChar(27) + Convert.ToChar(97) + Convert.ToChar(1);

                    // As in format 20, the logo bytes land in ms before any text built in
                    // StrToPrint.
                    RenderLogo(bWriter);
                   
                    if (billstatus == "Q")
                    {
                        StrToPrint = StrToPrint + "***** NC Bill *****" + "\n";
                    }


                    if (billstatus == "C")
                    {
                        StrToPrint = StrToPrint + "***** Cancelled Bill *****" + "\n";
                    }

                    //Receipt Name
                    DataSet ds = global.GetDataset("select Header from POS_OrderBill where posid='" + (poscode ?? "").Replace("'", "''") + "' and GRPID='" + GRPID.ToString() + "'", "tbl");
                    // The Header argument is replaced by the POS_OrderBill header for this outlet
                    // and group, and the last row wins. With no rows, the passed Header stays.
                    // Single quotes in poscode are doubled before it goes into the query text.
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        Header = dr["Header"].ToString();
                    }
                    // The header is the first text line after any status banner. There is no
                    // company-name line in this layout.
                    if (ShowFlag)
                        StrToPrint = StrToPrint + Header + "\n";
                    else
                        StrToPrint = StrToPrint + Convert.ToString(Convert.ToChar(27)) + "!" + Convert.ToChar(8) + Header + "\n";

                    // 10 + 12 + 10 + 10 = 42 columns, and there is no blank line after it, unlike
                    // format 20.
                    StrToPrint = StrToPrint + "Bill No : " + BillNo.PadRight(12) + "Cashier : " + uid.PadRight(10) + "\n";

                    StrToPrint = StrToPrint + "Date    : " + (dt.ToString("dd/MM/yyyy")) + "  Time    : " + time.PadRight(10) + "\n";
                    if (postype == "0")
                    {
                        StrToPrint = StrToPrint + "Table: " + tbl.PadRight(10) + "Pax: " + pax.PadRight(3) + "Stw: " + stw.PadRight(10) + "\n";
                    }
                    if (postype == "3")
                    {
                        StrToPrint = StrToPrint + "Room: " + tbl.PadRight(10) + "Pax: " + pax.PadRight(3) + "Stw: " + stw.PadRight(10) + "\n";
                    }

                    // With a GSTIN, name, GSTIN and the non-empty optional lines (company,
                    // address, phone, state) print above the items. Empty optional lines are
                    // skipped rather than padded.
                    if (gstin != "")
                    {
                        StrToPrint = StrToPrint + "Name : " + GuestName.PadRight(33) + "\n";
                        if (companyname != "")
                            StrToPrint = StrToPrint + "Company : " + companyname.PadRight(30) + "\n";
                        if (GuestAddress1 != "")
                            StrToPrint = StrToPrint + "Address : " + GuestAddress1.PadRight(30) + "\n";
                        if (GuestAddress2 != "")
                            StrToPrint = StrToPrint + GuestAddress2.PadRight(40) + "\n";
                        if (guestPhone != "")
                            StrToPrint = StrToPrint + "Phone : " + guestPhone.PadRight(32) + "\n";
                        StrToPrint = StrToPrint + "GSTIN : " + gstin.PadRight(32) + "\n";
                        if (statename != "")
                            StrToPrint = StrToPrint + "State : " + statename.PadRight(32) + "\n";
                    }

                    StrToPrint = StrToPrint + "------------------------------------------" + "\n";

                    double qty = 0;
                    StrToPrint = StrToPrint + "Item Name           Qty    Rate     Amount" + "\n";
                    if (ShowFlag)
                        StrToPrint = StrToPrint + "------------------------------------------" + "\n";
                    else
                        StrToPrint = StrToPrint + Convert.ToChar(27) + "!" + Convert.ToChar(0) + "------------------------------------------" + "\n";

                    // Item rows follow the same 20/3/7/10 layout as format 20 but without a blank
                    // line after each item, so the bill is shorter.
                    for (int i = 0; i <= itemname.Count - 1; i++)
                    {
                        if (itemname[i].ToString().Length > 20)
                        {
                            StrToPrint = StrToPrint + itemname[i].ToString().Substring(0, 20) + itemqty[i].ToString().PadLeft(3) + " " +
                                Convert.ToDouble(itemRate[i]).ToString("0.00").PadLeft(7) + " " +
                                (Convert.ToDouble(itemRate[i]) * Convert.ToDouble(itemqty[i])).ToString("0.00").PadLeft(10) + "\n";
                            StrToPrint = StrToPrint + itemname[i].ToString().Substring(20).PadRight(40) + "\n";
                        }
                        else
                        {
                            StrToPrint = StrToPrint + itemname[i].ToString().PadRight(20) + itemqty[i].ToString().PadLeft(3) + " " +
                                Convert.ToDouble(itemRate[i]).ToString("0.00").PadLeft(7) + " " +
                                (Convert.ToDouble(itemRate[i]) * Convert.ToDouble(itemqty[i])).ToString("0.00").PadLeft(10) + "\n";

                        }
                        qty = qty + Convert.ToDouble(itemqty[i]);
                        if (variants[i].ToString() != "")
                        {
                            StrToPrint = StrToPrint + variants[i].ToString().PadRight(40) + "\n";
                        }

                        // tot is the sum of qty × rate, for example 2 × 150 + 1 × 80 = 380.00.
                        // billamt is printed separately as the gross amount.
                        tot = tot + (Convert.ToDouble(itemqty[i]) * Convert.ToDouble(itemRate[i]));

                    }

                    StrToPrint = StrToPrint + "------------------------------------------" + "\n";
                    if (ShowFlag)
                        StrToPrint = StrToPrint + "Sub Total           " + qty.ToString("0").PadLeft(3) +
                            tot.ToString("0.00").PadLeft(19) + "\n";
                    else
                        StrToPrint = StrToPrint + Convert.ToChar(27) + "!" + Convert.ToChar(8) + "Sub Total           " + qty.ToString("0").PadLeft(3) +
                            tot.ToString("0.00").PadLeft(19) + "\n";

                    string strtest = "";
                    // Only discounts with a non-zero amount are listed; strdiscount holds the
                    // rate, printed with two decimals and a percent sign.
                    for (int i = 0; i <= strdiscount.Count - 1; i++)
                    {
                        if (Convert.ToDouble(dbldiscount[i]) != 0)
                        {
                            strtest = "Discount " + Convert.ToDouble(strdiscount[i].ToString()).ToString("0.00") + "%";
                            StrToPrint = StrToPrint + strtest.PadRight(32) + Convert.ToDouble(dbldiscount[i]).ToString("0.00").PadLeft(10) + "\n";
                        }
                    }

                    // Zero tax amounts are skipped. dbltax must have an entry for each strtaxdesc
                    // index.
                    for (int i = 0; i <= strtaxdesc.Count - 1; i++)
                    {
                        if (Convert.ToDouble(dbltax[i]) != 0)
                            StrToPrint = StrToPrint + strtaxdesc[i].ToString().PadRight(32) + Convert.ToDouble(dbltax[i]).ToString("0.00").PadLeft(10) + "\n";
                    }

                    StrToPrint = StrToPrint + "------------------------------------------" + "\n";

                    // Double width when printing: 12 + 9 characters fill the 42 columns. The
                    // screen text uses 32 + 10.
                    if (ShowFlag)
                        StrToPrint = StrToPrint + "Gross Amount".PadRight(32) + billamt.ToString("0.00").PadLeft(10) + "\n";
                    else
                        StrToPrint = StrToPrint + Convert.ToChar(27) + "!" + Convert.ToChar(32) + "Gross Amount".PadRight(12) + billamt.ToString("0.00").PadLeft(9) + "\n";

                    // ESC '!' 0 turns off double width before the payment rows.
                    if (ShowFlag)
                        StrToPrint = StrToPrint + "------------------------------------------" + "\n";
                    else
                        StrToPrint = StrToPrint + Convert.ToChar(27) + "!" + Convert.ToChar(0) + "------------------------------------------" + "\n";

                    bool flag = false;
                    // Payment rows come from the members arpaymode and arpayamt, with 30 + 10
                    // columns. The dash line follows only if there was at least one row.
                    for (int i = 0; i <= arpaymode.Count - 1; i++)
                    {
                        flag = true;
                        StrToPrint = StrToPrint + arpaymode[i].ToString().PadRight(30) + Convert.ToDouble(arpayamt[i]).ToString("0.00").PadLeft(10) + "\n";
                    }

                    if (flag) StrToPrint = StrToPrint + "------------------------------------------" + "\n";
                    
                    if (RoomNo != "")
                        StrToPrint = StrToPrint + "Room No: " + RoomNo.PadRight(31) + "\n";

                    // Without a GSTIN, the guest block prints here, below the payments, and only
                    // when GuestName is set. Empty address and phone lines are still padded out.
                    if (gstin=="")
                    {
                        if (GuestName != "")
                        {
                            StrToPrint = StrToPrint + "Name : " + GuestName.PadRight(33) + "\n";
                            StrToPrint = StrToPrint + "Address : " + GuestAddress1.PadRight(30) + "\n";
                            StrToPrint = StrToPrint + GuestAddress2.PadRight(40) + "\n";
                            StrToPrint = StrToPrint + "Phone : " + guestPhone.PadRight(32) + "\n";
                        }
                    }

                    if ((billstatus == "Q")||(billstatus=="C"))
                    {
                        StrToPrint = StrToPrint + "Comp. Guest: " + billreason + "\n";
                    }
                    
                    if (billremark != "")
                        StrToPrint = StrToPrint + billremark + "\n";

                    
                    // The card block behaves as in format 20: a non-numeric cardbalance drops only
                    // the balance line.
                    if (cardno != "")
                    {
                        try
                        {
                            StrToPrint = StrToPrint + "Card No : " + (cardno + "/" + session).PadRight(30) + "\n";
                            StrToPrint = StrToPrint + "Refundable :         " + depositrefundable.ToString("0.00").PadRight(19) + "\n";
                            StrToPrint = StrToPrint + "Balance : " + (Convert.ToDouble(cardbalance) - depositrefundable).ToString("0.00").PadRight(30) + "\n";

                        }
                        catch
                        {
                        }
                    }


                    if (billstatus == "Q")
                    {
                        StrToPrint = StrToPrint + "\n";
                        StrToPrint = StrToPrint + "\n";
                        StrToPrint = StrToPrint + "                    Auth. Signature" + "\n";
                    }

                    // The loyalty switch is read from POS_Config, and the last row wins. A blank
                    // value leaves it false, and a value Convert.ToBoolean cannot parse throws
                    // into the outer catch.
                    bool Loyality = false;
                    DataSet ds2 = global.GetDataset("Select * from POS_Config", "tbl");
                    foreach (DataRow dr2 in ds2.Tables[0].Rows)
                    {
                        if (dr2["Loyality_Active"].ToString() != "")
                            Loyality = Convert.ToBoolean(dr2["Loyality_Active"]);
                    }
                    double guestpoint = 0;
                    if (Loyality == true)
                    {
                        // Sums earned minus redeemed points for the guest, with quotes in guestid
                        // doubled. With no rows the SUM is NULL, whose text is empty, so
                        // guestpoint stays 0.
                        DataSet ds1 = global.GetDataset("select sum(Earn_Point-Redim_Point) from POS_Loyalty_Trn where guestid='" + (guestid ?? "").Replace("'", "''") + "'", "tbl");
                        foreach (DataRow dr3 in ds1.Tables[0].Rows)
                        {
                            if (dr3[0].ToString() != "")
                                guestpoint = Convert.ToDouble(dr3[0]);
                        }
                    }
                    // The balance prints for any non-zero total, negative ones included, in the
                    // default number format; for example, 120 earned minus 20 redeemed prints
                    // "100".
                    if (guestpoint != 0)
                    {
                        StrToPrint = StrToPrint + "------------------------------------------" + "\n";
                        StrToPrint = StrToPrint + "Loyalty Balance Point:" + guestpoint.ToString() + "\n";
                        StrToPrint = StrToPrint + "------------------------------------------" + "\n";
                    }

                    // The KOT line is always printed, even when KOT is empty.
                    StrToPrint = StrToPrint + "KOT No:" + KOT + "\n";

                    if (ShowFlag)
                        StrToPrint = StrToPrint + Footer + "\n";
                    else
                        StrToPrint = StrToPrint + Convert.ToString(Convert.ToChar(27)) + "!" + Convert.ToChar(8) + Footer + "\n";

                    // Snapshot of the text before the QR codes, returned in ShowFlag mode.
                    printStr = StrToPrint;
                    bWriter.Write(StrToPrint.ToCharArray());

                    //UPI code
                    string merchantname = "";
                    string UPIId = "";
                    if (ShowFlag == false)
                    {
                        // The payment QR values come from the last POS_Config row.
                        DataSet ds1 = global.GetDataset("select Merchant_Name,UPI_ID from POS_Config", "tbl");
                        foreach (DataRow dr2 in ds1.Tables[0].Rows)
                        {
                            merchantname = dr2["Merchant_Name"].ToString();
                            UPIId = dr2["UPI_ID"].ToString();
                        }
                        

                        if ((UPIId != "") && (merchantname != ""))
                        {
                            // For example, billamt 980 gives "&am=980.00&cu=INR". RenderQR writes
                            // the code into the same writer, after the bill text.
                            string upiaddr = "upi://pay?pa=" + UPIId + "&pn=" + merchantname + "&am=" + billamt.ToString("0.00") + "&cu=INR";
                            printqrpayment(upiaddr);
                            RenderQR(bWriter);
                        }
                    }

                    if (ShowFlag == false)
                    {
                        // FURL is read into merchantname. When it is not empty, it becomes a
                        // further QR code.
                        DataSet ds1 = global.GetDataset("select FURL from POS_Config", "tbl");
                        foreach (DataRow dr2 in ds1.Tables[0].Rows)
                        {
                            merchantname = dr2["FURL"].ToString();
                        }
                        if (merchantname != "")
                        {
                            string upiaddr = merchantname;
                            printqrpayment(upiaddr);
                            RenderQR(bWriter);
                        }
                    }

                    StrToPrint = "";
                    // Adds billAfter + 1 trailing newlines before the cut command.
                    for (int k = 0; k <= billAfter; k++)
                    {
                        StrToPrint = StrToPrint + "\n";
                    }

                    if (ShowFlag == false)
                        StrToPrint = StrToPrint + Convert.ToChar(27) + "i"; //cutter
                    bWriter.Write(StrToPrint.ToCharArray());
                    bWriter.Flush(); //This Flushes the writer to memory
                }
                if (ShowFlag == false)
                {
                    SqlCommand cmd = new SqlCommand();
                    // Each POS_Printer row with Flag 'B' for this machine receives the same byte
                    // array.
                    cmd.CommandText = "select * from POS_Printer where Flag='B' and MachineName=@MachineName";
                    cmd.Parameters.AddWithValue("@MachineName", global.objmain.Get_MachineName() ?? "");
                    cmd.Connection = global.conn;
                    SqlDataReader rdr = cmd.ExecuteReader();
                    try
                    {
                        // With no matching printer rows, nothing is printed and the method still
                        // returns true.
                        while (rdr.Read())
                        {
                            Print(rdr["Printer"].ToString(), ms.ToArray());
                        }
                    }
                    finally
                    {
                        rdr.Dispose();
                        cmd.Dispose();
                    }
                }
                else
                {
                    // Screen mode hands back the text without the QR codes or trailing feeds.
                    global.objmain.Set_ReturnValue(printStr);
                }


                return true;
            }
            catch (Exception ex)
            {
                // Any exception is shown in a message box and reported as false. Printers already
                // reached keep their copy.
                MessageBox.Show(ex.Message.ToString(), "Print Error");
                return false;
            }
        }
    }



}
