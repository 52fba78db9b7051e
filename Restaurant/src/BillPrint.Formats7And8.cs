/*
 * Builds the text of a customer bill and either sends it to the receipt printers or returns it for
 * on-screen preview. Both methods append lines to a string and add ESC/POS control codes only when
 * ShowFlag is false. They write the printer version through a BinaryWriter into a MemoryStream,
 * then read this machine's bill printers (Flag 'B') from POS_Printer and pass the same bytes to
 * Print once per printer row. When ShowFlag is true, the text goes to Set_ReturnValue instead. Any
 * exception shows a "Print Error" message box and makes the method return false.
 */
using System;




using System.Drawing.Printing;

using System.Data;

using System.Data.SqlClient;

using System.IO;

using System.Windows.Forms;


using System.Net.Mail;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Drawing;
using System.Drawing.Imaging;
using QRCoder;
using System.Net.Http.Headers;
using System.Net.Http;


namespace Restaurant
{
    partial class BillPrint
    {
        /// <summary>
        /// Lays out a 32-column bill: header, items, subtotal, discounts, taxes, gross amount,
        /// change, guest details, remarks and footer. Returns true once the text has been printed
        /// or handed back for preview.
        /// </summary>
        private bool BillPrintFormat7(string Header, string Footer, int billBefore, int billAfter, string posName, string BillNo, DateTime dt, string time, string uid, System.Collections.ArrayList itemcode, System.Collections.ArrayList itemname, System.Collections.ArrayList itemRate, System.Collections.ArrayList itemqty, bool ShowFlag, System.Collections.ArrayList strtaxdesc, System.Collections.ArrayList dbltaxable, System.Collections.ArrayList dbltax, double billamt, string postype, string tbl, string stw, double tender, System.Collections.ArrayList strdiscount, System.Collections.ArrayList dbldiscount, string GuestName, string GuestAddress1, string GuestAddress2, string guestPhone, string gstin, string state, string statename, string billstatus,string billremark,string billreason,string RoomNo)
        {
            try
            {
                string strout = "";
                double netamt = 0;

                // The stream outlives the using block below, because the printer path reads it
                // with ToArray after the writer is disposed. ToArray still works on a closed
                // MemoryStream.
                System.IO.MemoryStream ms = new System.IO.MemoryStream();
                using (BinaryWriter bw = new BinaryWriter(ms))
                {
                    // ESC @ resets the printer to its default modes before anything else is sent.
                    if (ShowFlag == false)
                    {
                        if (ShowFlag == false)
                            strout = strout + Convert.ToChar(27) + Convert.ToChar(64);
                    }
                    // The loop is inclusive, so it emits billBefore + 1 blank lines. For example,
                    // billBefore 2 gives three feeds.
                    for (int i = 0; i <= (billBefore); i++)
                    {
                        strout += "\n";
                    }

                    // ESC a 1 centres every line that follows; nothing later switches the
                    // alignment back.
                    if (ShowFlag == false)
                        strout = strout + Convert.ToChar(27) + Convert.ToChar(97) + Convert.ToChar(1) + "\n";

                    // Status "Q" marks an NC bill and "C" a cancelled one; any other status adds
                    // no banner.
                    if (billstatus == "Q")
                        strout += "NC Bill";

                    if (billstatus == "C")
                        strout += "Cancelled Bill";

                    // ESC ! n sets the print mode for the lines that follow: 16 is double height,
                    // 8 is emphasised and 0 returns to normal.
                    if (ShowFlag == true)
                        strout = strout + @global.objmain.getCompName() + "\n";
                    else
                        strout = strout + Convert.ToChar(27) + "!" + Convert.ToChar(16) + @global.objmain.getCompName() + "\n";

                    if (ShowFlag == true)
                        strout = strout + Header + "\n";
                    else
                        strout = strout + Convert.ToChar(27) + "!" + Convert.ToChar(8) + Header + "\n";

                    // The fixed pads keep these header fields aligned on the narrow paper.
                    // PadRight never truncates, so longer values push the line past 32 columns.
                    strout = strout + "Bill No: " + BillNo.PadRight(10) + " UID: " + uid.PadRight(7) + "\n";
                    strout = strout + "Date   : " + Convert.ToDateTime(dt).ToString("dd/MM/yyyy") + " Time: " + time.PadRight(6) + "\n";
                    // postype "0" prints a table line and "3" a room line, both reusing tbl; any
                    // other postype prints neither.
                    if (postype == "0") strout = strout + "Table  : " + tbl.PadRight(10) + " Stw: " + stw.PadRight(7) + "\n";
                    if (postype == "3") strout = strout + "Room  : " + tbl.PadRight(10) + " Stw: " + stw.PadRight(7) + "\n";
                    strout += "--------------------------------\n";
                    strout += "Item Name            Qty  Amount\n";

                    if (ShowFlag == true)
                        strout += "--------------------------------\n";
                    else
                        strout = strout + Convert.ToChar(27) + "!" + Convert.ToChar(00) + "--------------------------------\n";

                    // itemname, itemqty and itemRate are read by the same index, so itemqty and
                    // itemRate must have at least as many entries as itemname. Each row is 20 name
                    // + 4 qty + 8 amount = 32 columns.
                    for (int i = 0; i <= itemname.Count - 1; i++)
                    {
                            // A name longer than 20 characters is split. For example, a
                            // 26-character name prints its first 20 characters with the quantity
                            // and amount, and its last 6 characters alone on the next line.
                            if (itemname[i].ToString().Length > 20)
                            {
                                // The amount is rate × quantity. For example, qty 2 at rate 150
                                // gives "   2" and "  300.00".
                                strout = strout + itemname[i].ToString().Substring(0, 20) + itemqty[i].ToString().PadLeft(4) + (Convert.ToDouble(itemRate[i]) * Convert.ToDouble(itemqty[i])).ToString("0.00").PadLeft(8) + "\n";
                                strout = strout + itemname[i].ToString().Substring(20).PadRight(32) + "\n";
                            }
                            else
                                strout = strout + itemname[i].ToString().PadRight(20) + itemqty[i].ToString().PadLeft(4) + (Convert.ToDouble(itemRate[i]) * Convert.ToDouble(itemqty[i])).ToString("0.00").PadLeft(8) + "\n";
                        // netamt is recomputed here from the item rows and is the only source of
                        // the subtotal; billamt is taken as passed in and not checked against it.
                        netamt = netamt + (Convert.ToDouble(itemqty[i]) * Convert.ToDouble(itemRate[i]));
                    }

                    strout += "--------------------------------\n";

                    if (ShowFlag == true)
                        strout = strout + "Sub Total             " + Convert.ToDouble(netamt).ToString("0.00").PadLeft(10) + "\n";
                    else
                        strout = strout + Convert.ToChar(27) + "!" + Convert.ToChar(8) + "Sub Total             " + Convert.ToDouble(netamt).ToString("0.00").PadLeft(10) + "\n";

                    string s = "";
                    // strdiscount holds the percentage and dbldiscount the amount for the same
                    // index. A zero amount is skipped. For example, "10" with 45 prints "Discount
                    // 10.00%" followed by "45.00".
                    for (int i = 0; i <= strdiscount.Count - 1; i++)
                    {
                        if (Convert.ToDouble(dbldiscount[i]) != 0)
                        {
                            s = "Discount " + Convert.ToDouble(strdiscount[i].ToString()).ToString("0.00") + "%";
                            strout = strout + s.PadRight(22) + Convert.ToDouble(dbldiscount[i]).ToString("0.00").PadLeft(10) + "\n";
                        }
                    }

                    // Tax lines with a zero amount are left out, so a bill with no tax prints no
                    // tax rows.
                    for (int i = 0; i <= strtaxdesc.Count - 1; i++)
                    {
                        if (Convert.ToDouble(dbltax[i]) != 0)
                            strout = strout + strtaxdesc[i].ToString().PadRight(22) + Convert.ToDouble(dbltax[i]).ToString("0.00").PadLeft(10) + "\n";
                    }

                    strout += "--------------------------------\n";
                    if (ShowFlag == true)
                        strout = strout + "Gross Amount".PadRight(22) + Convert.ToDouble(billamt).ToString("0.00").PadLeft(10) + "\n";
                    else
                        strout = strout + Convert.ToChar(27) + "!" + Convert.ToChar(16) + "Gross Amount".PadRight(22) + Convert.ToDouble(billamt).ToString("0.00").PadLeft(10) + "\n";
                    strout += "--------------------------------\n";

                    // The change lines appear only when a tender was passed. Tender 500 on a bill
                    // of 432.5 prints a return amount of 67.50; a tender below the bill prints a
                    // negative return.
                    if (tender != 0)
                    {
                        strout = strout + "Paid Amount".PadRight(21) + tender.ToString("0.00").PadLeft(10) + "\n";
                        strout = strout + "Return Amount".PadRight(21) + (tender - billamt).ToString("0.00").PadLeft(10) + "\n";
                        strout += "--------------------------------\n";
                    }
                    if (RoomNo != "")
                        strout = strout + "Room No: " + RoomNo.PadRight(31) + "\n";
                    
                    // Address, phone and GSTIN are printed only under a guest name, and each line
                    // only when its value is non-empty.
                    if (GuestName != "")
                    {
                        strout = strout + "Name: " + GuestName.PadRight(26) + "\n";
                        if (GuestAddress1 != "")
                            strout = strout + "Address: " + GuestAddress1.PadRight(23) + "\n";
                        if (GuestAddress2 != "")
                            strout = strout + GuestAddress2.PadRight(23) + "\n";
                        if (guestPhone != "")
                            strout = strout + "Phone: " + guestPhone.PadRight(26) + "\n";
                        if(gstin!="")
                            strout = strout + "GSTIN: " + gstin.PadRight(26) + "\n";
                    }

                    // NC and cancelled bills print the reason and never the remark; other bills
                    // print the remark when it is non-empty.
                    if (billstatus == "Q" || billstatus == "C")
                    {
                        strout = strout + billreason + "\n";
                    }
                    else
                    {
                        if (billremark != "")
                        strout = strout + billremark + "\n";
                    }

                    // NC bills leave two blank lines for a handwritten authorising signature.
                    if (billstatus == "Q")
                    {
                        strout += "\n";
                        strout += "\n";
                        strout += "              Auth. Signature\n";
                    }

                    if (ShowFlag == true)
                        strout = strout + Footer + "\n";
                    else
                        strout = strout + Convert.ToChar(27) + "!" + Convert.ToChar(8) + Footer + "\n";

                    // Trailing feeds follow the same inclusive count as the leading ones:
                    // billAfter + 1 lines.
                    for (int i = 0; i <= billAfter; i++)
                    {
                        strout += "\n";
                    }

                    // ESC i asks the printer to cut the paper after the trailing feeds have moved
                    // the bill past the cutter.
                    if (ShowFlag == false)
                        strout = strout + Convert.ToChar(27) + "i";

                    // The text is written as characters, so only the text bytes go into the
                    // stream sent to the printer.
                    bw.Write(strout.ToCharArray());
                    // The flush makes the stream hold every byte before the writer is disposed and
                    // the printers are read.
                    bw.Flush();
                }

                if (ShowFlag == false)
                {
                    SqlCommand cmd1 = new SqlCommand();
                    // A machine can have several bill printers; each matching row receives an
                    // identical copy of the bill.
                    cmd1.CommandText = "select * from POS_Printer where Flag='B' and MachineName=@MachineName";
                    cmd1.Parameters.AddWithValue("@MachineName", @global.objmain.Get_MachineName() ?? "");
                    cmd1.Connection = @global.conn;
                    // The reader runs on the shared global connection, so it is disposed in the
                    // finally block even when Print throws, keeping the connection free for later
                    // commands.
                    SqlDataReader dr1 = cmd1.ExecuteReader();
                    try
                    {
                        while (dr1.Read())
                        {
                            Print(dr1["Printer"].ToString(), ms.ToArray());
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
                    // The preview gets the same layout as the printed bill but without escape
                    // codes, because every escape-code branch above is skipped when ShowFlag is
                    // true.
                    @global.objmain.Set_ReturnValue(strout);
                }

                return true;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Print Error");
                return false;
            }
        }


        /// <summary>
        /// Lays out a 42-column bill. On top of the format-7 content it adds a logo, rate and
        /// total-quantity columns, item variants, payment lines, card and loyalty balances, KOT and
        /// aggregator order numbers, and payment and feedback QR codes.
        /// </summary>
        private bool BillPrintFormat8(string Header, string Footer, int billBefore, int billAfter, string posName, string BillNo, DateTime dt, string time, string uid, System.Collections.ArrayList itemcode, System.Collections.ArrayList itemname, System.Collections.ArrayList itemRate, System.Collections.ArrayList itemqty, bool ShowFlag, System.Collections.ArrayList strtaxdesc, System.Collections.ArrayList dbltaxable, System.Collections.ArrayList dbltax, double billamt, string postype, string tbl, string stw, double tender, System.Collections.ArrayList strdiscount, System.Collections.ArrayList dbldiscount, string GuestName, string GuestAddress1, string GuestAddress2, string guestPhone, string gstin, string state, string statename, string billstatus, string billremark, string billreason, string cardbalance, string cardno,string session ,System.Collections.ArrayList variants,string compguest, double depositrefundable, string pax, System.Collections.ArrayList paymode, System.Collections.ArrayList payamt, string KOT, string RoomNo,string companyname,string guestid,double totalbillamount)
        {
            try
            {
                string strout = "";
                // strout1 gathers the text in stages; strout keeps the copy taken before the QR
                // codes and trailing feeds, which is the version handed back for preview.
                string strout1 = "";
                double netamt = 0;

                System.IO.MemoryStream ms = new System.IO.MemoryStream();
                using (BinaryWriter bw = new BinaryWriter(ms))
                {
                    if (ShowFlag == false)
                    {
                        if (ShowFlag == false)
                            strout1 = strout1 + Convert.ToChar(27) + Convert.ToChar(64);
                    }
                    for (int i = 0; i <= (billBefore); i++)
                    {
                        strout1 += "\n";
                    }
                    // Unlike format 7, the centring code is added here whatever ShowFlag is, so it
                    // also appears in the preview text.
                    strout1 = strout1 + Convert.ToChar(27) + Convert.ToChar(97) + Convert.ToChar(1);

                    // RenderLogo writes to the stream straight away, while strout1 is not written
                    // until later. The logo bytes therefore come before the reset and leading
                    // feeds in the data sent to the printer.
                    RenderLogo(bw);

                    if (billstatus == "Q")
                    {
                        strout1 = strout1 + "***** NC Bill *****\n";
                    }
                    if (billstatus == "C")
                    {
                        strout1 = strout1 + "***** Cancelled Bill *****\n";
                    }

                    if (ShowFlag == true)
                        strout1 = strout1 + @global.objmain.getCompName() + "\n";
                    else
                        strout1 = strout1 + Convert.ToChar(27) + "!" + Convert.ToChar(16) + @global.objmain.getCompName() + "\n";

                    if (ShowFlag == true)
                        strout1 = strout1 + Header + "\n";
                    else
                        strout1 = strout1 + Convert.ToChar(27) + "!" + Convert.ToChar(8) + Header + "\n";

                    // With these pads the header lines fill about 42 columns when values fit: 10 +
                    // 12 + 10 + 10.
                    strout1 = strout1 + "Bill No : " + BillNo.PadRight(12) + "Cashier : " + uid.PadRight(10) + "\n";
                    strout1 = strout1 + "Date    : " + dt.ToString("dd/MM/yyyy") + "  Time    : " + time.PadRight(10) + "\n";
                    if (postype == "0") strout1 = strout1 + "Table: " + tbl.PadRight(10) + "Pax: " + pax.PadRight(3) + "Stw: " + stw.PadRight(10) + "\n";
                    if (postype == "3") strout1 = strout1 + "Room: " + tbl.PadRight(10) + "Pax: " + pax.PadRight(3) + "Stw: " + stw.PadRight(10) + "\n";


                    // A GSTIN moves the guest block to the top of the bill. Without one, the guest
                    // details appear after the payments instead.
                    if (gstin != "")
                    {
                        strout1 = strout1 + "Name : " + GuestName.PadRight(33) + "\n";
                        if (companyname != "") strout1 = strout1 + "Company : " + companyname.PadRight(30) + "\n";
                        if (GuestAddress1 != "") strout1 = strout1 + "Address : " + GuestAddress1.PadRight(30) + "\n";
                        if (GuestAddress2 != "") strout1 = strout1 + GuestAddress2.PadRight(40) + "\n";
                        if (guestPhone != "") strout1 = strout1 + "Phone : " + guestPhone.PadRight(32) + "\n";
                        strout1 = strout1 + "GSTIN : " + gstin.PadRight(32) + "\n";
                        if (statename != "") strout1 = strout1 + "State : " + statename.PadRight(32) + "\n";
                    }
                    strout1 = strout1 + "------------------------------------------\n";
                    double qty = 0;
                    strout1 = strout1 + "Item Name           Qty    Rate     Amount\n";

                    if (ShowFlag == true)
                        strout1 = strout1 + "------------------------------------------\n";
                    else
                        strout1 = strout1 + Convert.ToChar(27) + "!" + Convert.ToChar(00) + "------------------------------------------\n";

                    // Each row is 20 name + 3 qty + space + 7 rate + space + 10 amount = 42
                    // columns. variants is read by the same index, so it needs an entry for every
                    // item, with "" meaning no variant.
                    for (int i = 0; i <= itemname.Count - 1; i++)
                    {
                            if (itemname[i].ToString().Length > 20)
                            {                              
                                strout1 = strout1 + itemname[i].ToString().Substring(0, 20) + itemqty[i].ToString().PadLeft(3) + " " + Convert.ToDouble(itemRate[i]).ToString("0.00").PadLeft(7) + " " + (Convert.ToDouble(itemRate[i]) * Convert.ToDouble(itemqty[i])).ToString("0.00").PadLeft(10) + "\n";
                                strout1 = strout1 + itemname[i].ToString().Substring(20).PadRight(40) + "\n";
                            }
                            else
                                strout1 = strout1 + itemname[i].ToString().PadRight(20) + itemqty[i].ToString().PadLeft(3) + " " + Convert.ToDouble(itemRate[i]).ToString("0.00").PadLeft(7) + " " + (Convert.ToDouble(itemRate[i]) * Convert.ToDouble(itemqty[i])).ToString("0.00").PadLeft(10) + "\n";
                        // qty adds up the quantities across all items for the subtotal line. For
                        // example, 2 + 1 + 3 prints "  6", rounded to a whole number by the "0"
                        // format.
                        qty = qty + Convert.ToDouble(itemqty[i]);
                        if (variants[i].ToString() != "")
                            strout1 = strout1 + variants[i].ToString().PadRight(40) + "\n";
                        netamt = netamt + (Convert.ToDouble(itemqty[i]) * Convert.ToDouble(itemRate[i]));
                    }

                    strout1 = strout1 + "------------------------------------------\n";

                    // The subtotal line is 20 label + 3 qty + 19 amount = 42 columns, which puts
                    // the amount under the Amount column.
                    if (ShowFlag == true)
                        strout1 = strout1 + "Sub Total           " + qty.ToString("0").PadLeft(3) + netamt.ToString("0.00").PadLeft(19) + "\n";
                    else
                        strout1 = strout1 + Convert.ToChar(27) + "!" + Convert.ToChar(8) + "Sub Total           " + qty.ToString("0").PadLeft(3) + netamt.ToString("0.00").PadLeft(19) + "\n";


                    string s="";
                    for (int i = 0; i <= strdiscount.Count - 1; i++)
                    {
                        if (Convert.ToDouble(dbldiscount[i]) != 0)
                        {
                            s = "Discount " + Convert.ToDouble(strdiscount[i].ToString()).ToString("0.00") + "%";
                            // Discount and tax labels are padded to 32 and their amounts to 10,
                            // filling the 42 columns.
                            strout1 = strout1 + s.PadRight(32) + Convert.ToDouble(dbldiscount[i]).ToString("0.00").PadLeft(10) + "\n";
                        }
                    }

                    for (int i = 0; i <= strtaxdesc.Count - 1; i++)
                    {
                        if (Convert.ToDouble(dbltax[i]) != 0)
                            strout1 = strout1 + strtaxdesc[i].ToString().PadRight(32) + Convert.ToDouble(dbltax[i]).ToString("0.00").PadLeft(10) + "\n";
                    }

                    strout1 = strout1 + "------------------------------------------\n";
                    if (ShowFlag == true)
                        strout1 = strout1 + "Gross Amount".PadRight(32) + billamt.ToString("0.00").PadLeft(10) + "\n";
                    else
                        strout1 = strout1 + Convert.ToChar(27) + "!" + Convert.ToChar(32) + "Gross Amount".PadRight(12) + billamt.ToString("0.00").PadLeft(9) + "\n";
                    if (ShowFlag == true)
                        strout1 = strout1 + "------------------------------------------\n";
                    else
                        strout1 = strout1 + Convert.ToChar(27) + "!" + Convert.ToChar(00) + "------------------------------------------\n";

                     // "Total of Bills" is printed only when a non-zero combined total is passed.
                     if (totalbillamount != 0)
                    {
                        if (ShowFlag == true)
                            strout1 = strout1 + "Total of Bills".PadRight(30) + totalbillamount.ToString("0.00").PadLeft(10) + "\n";
                        else
                            strout1 = strout1 + Convert.ToChar(27) + "!" + Convert.ToChar(16) + "Total of Bills".PadRight(30) +totalbillamount.ToString("0.00").PadLeft(10) + "\n";
                    }

                    bool isda = false;

                    // isda only records whether any payment line was printed, so the separator
                    // below appears only when at least one payment exists.
                    for (int i = 0; i <= arpaymode.Count - 1; i++)
                    {
                        isda = true;
                        strout1 = strout1 + arpaymode[i].ToString().PadRight(30) + Convert.ToDouble(arpayamt[i]).ToString("0.00").PadLeft(10) + "\n";
                    }
                  if (isda)
                    strout1 = strout1 + "------------------------------------------\n";
                    if (RoomNo != "")
                        strout1 = strout1 + "Room No: " + RoomNo.PadRight(31) + "\n";

                    // This guest block runs only when no GSTIN was printed at the top. It prints
                    // the address and phone lines even when they are empty.
                    if (gstin == "" && GuestName != "")
                    {
                        strout1 = strout1 + "Name : " + GuestName.PadRight(33) + "\n";
                        strout1 = strout1 + "Address : " + GuestAddress1.PadRight(30) + "\n";
                        strout1 = strout1 + GuestAddress2.PadRight(40) + "\n";
                        strout1 = strout1 + "Phone : " + guestPhone.PadRight(32) + "\n";
                    }
                    
                    if (billstatus == "Q" || billstatus == "C")
                    {
                        strout1 = strout1 + "Comp. Guest: " + billreason + "\n";
                    }
                    if(billremark!="")
                    strout1 = strout1 + billremark + "\n";
                    // Card balance is the card's stored balance minus the refundable deposit. For
                    // example, "1000" and 200 print 800.00. A non-numeric cardbalance throws in
                    // the last line, and the empty catch keeps the card-number and refundable
                    // lines already added.
                    if (cardno != "")
                    {
                        try
                        {
                            strout1 = strout1 + "Card No : " + (cardno + "/" + session).PadRight(30) + "\n";
                            strout1 = strout1 + "Refundable :         " + (depositrefundable).ToString("0.00").PadRight(19) + "\n";
                            strout1 = strout1 + "Balance : " + (Convert.ToDouble(cardbalance) - depositrefundable).ToString("0.00").PadRight(30) + "\n";
                        }
                        catch
                        {
                        }
                    }

                    if (billstatus == "Q")
                    {
                        strout1 = strout1 + "\n";
                        strout1 = strout1 + "\n";
                        strout1 = strout1 + "                    Auth. Signature\n";
                    }

                    bool j = false;
                    // When POS_Config has several rows, the last row with a non-empty
                    // Loyality_Active value decides whether loyalty is looked up.
                    DataSet dslp = @global.GetDataset("Select * from POS_Config", "tbl");
                    foreach (DataRow drlp in dslp.Tables[0].Rows)
                    {
                        if (drlp["Loyality_Active"].ToString() != "") j = Convert.ToBoolean(drlp["Loyality_Active"]);
                    }
                    double balance = 0;
                    if (j)
                    {
                        DataSet dslp1 = new DataSet();
                        // The sum is earned minus redeemed points for this guest. With no rows the
                        // sum is NULL, which reads as "" and leaves balance at 0.
                        using (SqlDataAdapter dalp1 = new SqlDataAdapter("select sum(Earn_Point-Redim_Point) from POS_Loyalty_Trn where guestid=@guestid", @global.conn))
                        {
                            dalp1.SelectCommand.Parameters.AddWithValue("@guestid", guestid ?? "");
                            dalp1.Fill(dslp1, "tbl");
                        }
                        foreach (DataRow drlp1 in dslp1.Tables[0].Rows)
                        {
                            if (drlp1[0].ToString() != "") balance = Convert.ToDouble(drlp1[0]);
                        }
                    }
                    // Only a non-zero balance is printed, so guests with no points, and all guests
                    // when loyalty is off, get no loyalty block.
                    if (balance != 0)
                    {
                        strout1 = strout1 + "------------------------------------------\n";
                        strout1 = strout1 + "Loyalty Balance Point:" + balance.ToString() + "\n";
                        strout1 = strout1 + "------------------------------------------\n";

                    }

                    strout1 = strout1 + "KOT No:" + KOT + "\n";

                    DataSet dsord = new DataSet();
                    // Orders are matched on bill number and on the date as a "yyyy/MM/dd" string.
                    // Flags other than the two handled below print nothing.
                    using (SqlDataAdapter daord = new SqlDataAdapter("Select SOrder_No,Flag from POS_AGG_Order where  Bill_no=@BillNo and DT=@DT", @global.conn))
                    {
                        daord.SelectCommand.Parameters.AddWithValue("@BillNo", BillNo);
                        daord.SelectCommand.Parameters.AddWithValue("@DT", dt.ToString("yyyy/MM/dd"));
                        daord.Fill(dsord, "tbl");
                    }
                    foreach (DataRow drord in dsord.Tables[0].Rows)
                    {
                        if (drord["Flag"].ToString() == "Z")
                        {
                            strout1 = strout1 + "Zomato Order No:" + drord["SOrder_No"].ToString() + "\n";
                        }
                        else if (drord["Flag"].ToString() == "S")
                        {
                            strout1 = strout1 + "Swiggy Order No:" + drord["SOrder_No"].ToString() + "\n";
                        }
                    }

                    if (ShowFlag == true)
                        strout1 = strout1 + Footer + "\n";
                    else
                        strout1 = strout1 + Convert.ToChar(27) + "!" + Convert.ToChar(8) + Footer + "\n";

                    // The preview text is fixed here. The QR codes and trailing feeds added below
                    // go only to the printer.
                    strout = strout1;
                    // The text is written after the logo and before any QR image, so the stream
                    // holds logo, bill text, QR codes and trailing feeds in that order.
                    bw.Write(strout1.ToCharArray());
                    string merchname = "";
                    string upiid = "";

                    if (ShowFlag==false)
                    {
                        // If POS_Config has several rows, the last row's merchant name and UPI ID
                        // win.
                        DataSet dsqr = @global.GetDataset("select Merchant_Name,UPI_ID from POS_Config", "tbl");
                        foreach (DataRow drqr in dsqr.Tables[0].Rows)
                        {
                            merchname = drqr["Merchant_Name"].ToString();
                            upiid = drqr["UPI_ID"].ToString();
                        }
                        if (upiid != "" && merchname != "")
                        {
                            // The UPI payment link carries the bill amount with two decimals, so a
                            // bill of 432.5 encodes am=432.50. No QR is made unless both the UPI
                            // ID and the merchant name are set.
                            string s3 = "upi://pay?pa=" + upiid + "&pn=" + merchname + "&am=" + billamt.ToString("0.00") + "&cu=INR";
                            // printqrpayment receives the payload before RenderQR writes to the
                            // stream; both QR blocks call the two as a pair in this order.
                            printqrpayment(s3);
                            RenderQR(bw);
                        }
                    }

                    if (ShowFlag==false )
                    {
                        // merchname is reused here to hold the FURL value, which becomes the
                        // payload of the second QR code.
                        DataSet dsqr = @global.GetDataset("select FURL from POS_Config", "tbl");
                        foreach (DataRow drqr in dsqr.Tables[0].Rows)
                        {
                            merchname = drqr["FURL"].ToString();
                        }
                        if (merchname != "")
                        {
                            string s3 = merchname;
                            printqrpayment(s3);
                            RenderQR(bw);
                        }
                    }

                    // strout1 is cleared so that only the trailing feeds and cut code are written
                    // next; the bill text is already in the stream.
                    strout1 = "";

                    // As at the top, the inclusive loop emits billAfter + 1 feeds before the cut.
                    for (int i = 0; i <= billAfter; i++)
                    {
                        strout1 += "\n";
                    }
                    
                    if (ShowFlag == false)
                        strout1 = strout1 + Convert.ToChar(27) + "i";

                    bw.Write(strout1.ToCharArray());
                    bw.Flush();
                }

                if (ShowFlag == false)
                {
                    SqlCommand cmd1 = new SqlCommand();
                    cmd1.CommandText = "select * from POS_Printer where Flag='B' and MachineName=@MachineName";
                    cmd1.Parameters.AddWithValue("@MachineName", @global.objmain.Get_MachineName() ?? "");
                    cmd1.Connection = @global.conn;
                    SqlDataReader dr1 = cmd1.ExecuteReader();
                    try
                    {
                        while (dr1.Read())
                        {
                            // Every configured bill printer receives the full stream, including
                            // the logo and QR images.
                            Print(dr1["Printer"].ToString(), ms.ToArray());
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
                    // strout holds the text up to the footer, without QR codes or trailing feeds.
                    @global.objmain.Set_ReturnValue(strout);
                }
                return true;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Print Error");
                return false;
            }
        }



    }
}
