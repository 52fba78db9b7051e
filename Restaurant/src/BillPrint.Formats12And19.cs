/*
 * Formats a restaurant bill as a 42-column receipt for one of two layouts, named Format12 and
 * Format19. It either sends the receipt to the bill printers or hands the text back for preview.
 * Each method builds the bill text in one string and writes it through a BinaryWriter into a
 * MemoryStream. In print mode it then adds QR codes from POS_Config and the trailing feed and cut,
 * and sends the same byte array to every POS_Printer row with Flag 'B' for this machine. With
 * ShowFlag set, most printer control codes are left out, no QR or database-driven printing
 * happens, and the text goes to Set_ReturnValue. The item, discount, tax, variant and HSN lists
 * are read by shared index, so each must be at least as long as the list that drives its loop.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using System.Collections;
using System.Data;
using System.Linq;
using System.Data.SqlClient;
using QRCoder;
using System.IO.Compression;
using System.Runtime.Remoting.Messaging;
using Newtonsoft.Json;

namespace Restaurant
{
    partial class BillPrint
    {
        /// <summary>
        /// Returns true once the bill has been printed or previewed, and false after any exception,
        /// which is shown in a "Print Error" message box. It still returns true when no printer row
        /// matches this machine, even though nothing is sent.
        /// </summary>
        private bool BillPrintFormat12(string Header, string Footer, int billBefore, int billAfter, string posName, String BillNo, DateTime dt, string time, string uid, ArrayList itemcode, ArrayList itemname, ArrayList itemRate, ArrayList itemqty, bool ShowFlag, ArrayList strtaxdesc, ArrayList dbltaxable, ArrayList dbltax, double billamt, string postype, string tbl, string stw, double tender, ArrayList strdiscount, ArrayList dbldiscount, string GuestName, string GuestAddress1, string GuestAddress2, string guestPhone, string gstin, string state, string statename, string billstatus, string billremark, string billreason, string cardbalance, string cardno, string session, ArrayList variants, string compguest, double depositrefundable, string pax, ArrayList paymode, ArrayList payamt, string strKOT, string RoomNo, string billtyp, string companyname)
        {
            try
            {
                // Holds a copy of the finished text, without QR codes or trailing feed, to return
                // in preview mode.
                string upilink = "";
                string sqr = "";
                double tot1 = 0;
                // The stream stays readable after the writer is disposed, because
                // MemoryStream.ToArray still works on a closed stream, so the printer loop below
                // can run outside the using block.
                MemoryStream mStream = new MemoryStream();
                using (BinaryWriter writer = new BinaryWriter(mStream))
                {
                    // ESC @ (char 27, '@') is the ESC/POS reset, added only when printing.
                    if (!ShowFlag)
                        if (!ShowFlag) { sqr = sqr + Convert.ToChar(27).ToString() + (Convert.ToChar(64)).ToString(); }
                    // The loop runs billBefore + 1 times, so billBefore = 2 gives three blank
                    // lines.
                    for (int i = 0; i <= billBefore; i++) sqr = sqr + "\n";
                    // ESC a 1 sets centre alignment, and it is added in both modes. Nothing in sqr
                    // is written until after RenderLogo, so whatever RenderLogo writes reaches the
                    // stream ahead of this reset, the blank lines and the alignment.
                    sqr = sqr + Convert.ToChar(27).ToString() + (Convert.ToChar(97)).ToString() + (Convert.ToChar(1)).ToString();
                    // The writer is handed over before any bill text is written.
                    RenderLogo(writer);
                    // Status "Q" and "C" add a banner here, and later a "Comp. Guest" line; "Q"
                    // also adds a signature block near the end.
                    if (billstatus == "Q")
                    {
                        sqr = sqr + "***** NC Bill *****" + "\n";
                    }
                    if (billstatus == "C")
                    {
                        sqr = sqr + "***** Cancelled Bill *****" + "\n";
                    }
                    // ESC ! n sets the ESC/POS print mode: 8 is emphasized, 16 double height, 32
                    // double width and 0 normal. The mode stays in force for the lines that follow
                    // until the next ESC !.
                    if (ShowFlag) sqr = sqr + Header + "\n";
                    else sqr = sqr + Convert.ToChar(27).ToString() + "!" + (Convert.ToChar(8)).ToString() +Header + "\n";
                    // Any billtyp other than "D" prints as PACKING.
                    if (ShowFlag) { if (billtyp == "D") sqr = sqr + "DINE IN" + "\n"; else sqr = sqr + "PACKING" + "\n"; }
                    else { if (billtyp == "D") sqr = sqr + Convert.ToChar(27).ToString() + "!" + (Convert.ToChar(32)).ToString() + "DINE IN" + "\n"; else sqr = sqr + Convert.ToChar(27).ToString() + "!" + (Convert.ToChar(32)).ToString() + "PACKING" + "\n"; }
                    // Only these three POS types show the token; its double-height code is added
                    // even in preview mode.
                    if (postype == "4" || postype == "5" || postype == "12")
                    {
                        sqr = sqr + "\n";
                        sqr = sqr + Convert.ToChar(27).ToString() + "!" + (Convert.ToChar(16)).ToString() + "Token No : " + strKOT.PadRight(12) + "\n";
                        sqr = sqr + "\n";
                    }

                    // This ESC ! 8 is added in both modes. The padding fills the line to 42
                    // columns: 10 + 12 + 10 + 10.
                    sqr = sqr + Convert.ToChar(27).ToString() + "!" + (Convert.ToChar(8)).ToString() + "Bill No : " + BillNo.PadRight(12) + "Cashier : " + uid.PadRight(10) + "\n";
                    sqr = sqr + "Date    : " + dt.ToString("dd/MM/yyyy") + "  Time    : " + time.PadRight(10) + "\n";

                    // Only POS types "0" and "3" get this line; for type "3", tbl holds the room
                    // and is labelled as such.
                    if (postype == "0") sqr = sqr + "Table: " + tbl.PadRight(10) + "Pax: " + pax.PadRight(3) + "Stw: " + stw.PadRight(10) + "\n";
                    if (postype == "3") sqr = sqr + "Room: " + tbl.PadRight(10) + "Pax: " + pax.PadRight(3) + "Stw: " + stw.PadRight(10) + "\n";

                    // A non-empty GSTIN puts the full guest block, with company and state, above
                    // the items. Without a GSTIN, a named guest is printed further down instead.
                    if (gstin != "")
                    {
                        sqr = sqr + "Name : " + GuestName.PadRight(33) + "\n";
                        if (companyname != "") sqr = sqr + "Company : " + companyname.PadRight(30) + "\n";
                        sqr = sqr + "Address : " + GuestAddress1.PadRight(30) + "\n";
                        sqr = sqr + GuestAddress2.PadRight(40) + "\n";
                        sqr = sqr + "Phone : " + guestPhone.PadRight(32) + "\n";
                        sqr = sqr + "GSTIN : " + gstin.PadRight(32) + "\n";
                        sqr = sqr + "State : " + statename.PadRight(32) + "\n";
                    }
                    // Columns are 20 for the name, 3 for qty, 1 space, 7 for rate, 1 space and 10
                    // for amount, giving 42.
                    sqr = sqr + "------------------------------------------" + "\n";
                    sqr = sqr + "Item Name           Qty    Rate     Amount" + "\n";
                    if (ShowFlag) sqr = sqr + "------------------------------------------" + "\n";
                    else sqr = sqr + Convert.ToChar(27).ToString() + "!" + (Convert.ToChar(0)).ToString() + "------------------------------------------" + "\n";
                    // itemqty, itemRate and variants are indexed by the same i, so each must have
                    // at least itemname.Count entries.
                    for (int i = 0; i <= itemname.Count - 1; i++)
                    {
                        // Names longer than 20 characters are split. For "Paneer Butter Masala
                        // Special" with qty 2 at 150, the first line is "Paneer Butter Masala"
                        // followed by "  2  150.00     300.00", and " Special" goes on its own
                        // line.
                        if (itemname[i].ToString().Length > 20)
                        {
                            sqr = sqr + itemname[i].ToString().Substring(0, 20) + itemqty[i].ToString().PadLeft(3) + " " + Convert.ToDouble(itemRate[i]).ToString("0.00").PadLeft(7) + " " + (Convert.ToDouble(itemRate[i]) * Convert.ToDouble(itemqty[i])).ToString("0.00").PadLeft(10) + "\n";
                            sqr = sqr + itemname[i].ToString().Substring(20).PadRight(40) + "\n";
                        }
                        else
                            sqr = sqr + itemname[i].ToString().PadRight(20) + itemqty[i].ToString().PadLeft(3) + " " + Convert.ToDouble(itemRate[i]).ToString("0.00").PadLeft(7) + " " + (Convert.ToDouble(itemRate[i]) * Convert.ToDouble(itemqty[i])).ToString("0.00").PadLeft(10) + "\n";
                        // An empty variant string prints no line.
                        if (variants[i].ToString() != "") sqr = sqr + variants[i].ToString().PadRight(40) + "\n";
                        // tot1 is just the sum of qty times rate over all items. The Gross Amount
                        // printed later is the billamt passed in, not a value derived from tot1.
                        tot1 = tot1 + (Convert.ToDouble(itemqty[i]) * Convert.ToDouble(itemRate[i]));

                    }
                    sqr = sqr + "------------------------------------------" + "\n";
                    // Both branches give 9 + 23 + 10 = 42 columns.
                    if (ShowFlag) sqr = sqr + "Sub Total" + "                       " + tot1.ToString("0.00").PadLeft(10) + "\n";
                    else sqr = sqr + Convert.ToChar(27).ToString() + "!" + (Convert.ToChar(8)).ToString() + "Sub Total                       " + tot1.ToString("0.00").PadLeft(10) + "\n";

                    string str123 = "";
                    // Zero discount amounts are skipped. A 10 in strdiscount with 45 in
                    // dbldiscount prints "Discount 10%" padded to 32, then "45.00" right-aligned
                    // in 10.
                    for (int i = 0; i <= strdiscount.Count - 1; i++)
                    {
                        if (Convert.ToDouble(dbldiscount[i]) != 0)
                        {
                            str123 = "Discount " + strdiscount[i].ToString() + "%";
                            sqr = sqr + str123.PadRight(32) + Convert.ToDouble(dbldiscount[i]).ToString("0.00").PadLeft(10) + "\n";
                        }
                    }
                    // Tax rows with zero amount are skipped; dbltax must line up with strtaxdesc
                    // by index.
                    for (int i = 0; i <= strtaxdesc.Count - 1; i++)
                    {
                        if (Convert.ToDouble(dbltax[i]) != 0)
                            sqr = sqr + strtaxdesc[i].ToString().PadRight(32) + Convert.ToDouble(dbltax[i]).ToString("0.00").PadLeft(10) + "\n";
                    }
                    sqr = sqr + "------------------------------------------" + "\n";
                    // In print mode the line is double width, so 12 + 9 = 21 characters fill the
                    // same 42 columns.
                    if (ShowFlag) sqr = sqr + "Gross Amount".PadRight(32) + billamt.ToString("0.00").PadLeft(10) + "\n";
                    else sqr = sqr + Convert.ToChar(27).ToString() + "!" + (Convert.ToChar(32)).ToString() + "Gross Amount".PadRight(12) + billamt.ToString("0.00").PadLeft(9) + "\n";
                    if (ShowFlag) sqr = sqr + "------------------------------------------" + "\n";
                    else sqr = sqr + Convert.ToChar(27).ToString() + "!" + (Convert.ToChar(0)).ToString() + "------------------------------------------" + "\n";
                    // flag records whether any payment row was printed, so the closing rule is
                    // drawn only then.
                    bool flag = false;
                    for (int i = 0; i <= arpaymode.Count - 1; i++)
                    {
                        flag = true;
                        sqr = sqr + arpaymode[i].ToString().PadRight(30) + Convert.ToDouble(arpayamt[i]).ToString("0.00").PadLeft(10) + "\n";
                    }
                    // The room number line is independent of postype.
                    if (RoomNo != "") sqr = sqr + "Room No: " + RoomNo.PadRight(31) + "\n";
                    if (flag) sqr = sqr + "------------------------------------------" + "\n";
                    // The second guest block appears only for a named guest without a GSTIN, so a
                    // guest block never prints twice.
                    if (gstin == "" && GuestName != "")
                    {
                        sqr = sqr + "Name : " + GuestName.PadRight(33) + "\n";
                        sqr = sqr + "Address : " + GuestAddress1.PadRight(30) + "\n";
                        sqr = sqr + GuestAddress2.PadRight(40) + "\n";
                        sqr = sqr + "Phone : " + guestPhone.PadRight(32) + "\n";
                    }
                    // The bill number has its single quotes doubled before it goes into the SQL
                    // text, and the date is matched as yyyy/MM/dd.
                    DataSet dsourceno = @global.GetDataset("Select SOrder_No,Flag from POS_AGG_Order where  Bill_no='" + (BillNo ?? "").Replace("'", "''") + "' and DT='" + dt.ToString("yyyy/MM/dd") + "'", "tbl");
                    foreach (DataRow dr_s in dsourceno.Tables[0].Rows)
                    {
                        // Flag "Z" and "S" choose the label; rows with other flags print nothing.
                        if (dr_s["Flag"].ToString() == "Z")
                        {
                            sqr = sqr + "Zomato Order No:" + dr_s["SOrder_No"].ToString() + "\n";
                        }
                        else if (dr_s["Flag"].ToString() == "S")
                        {
                            sqr = sqr + "Swiggy Order No:" + dr_s["SOrder_No"].ToString() + "\n";
                        }
                    }
                    // Both NC and cancelled bills print the reason passed as billreason.
                    if (billstatus == "Q" || billstatus == "C")
                    {
                        sqr = sqr + "Comp. Guest: " + billreason + "\n";
                    }
                    if (billremark != "") sqr = sqr + billremark + "\n";
                    // The inner catch swallows conversion errors from cardbalance. Lines appended
                    // before the failing statement stay in sqr.
                    if (cardno != "")
                    {
                        try
                        {
                            sqr = sqr + "Card No : " + (cardno + "/" + session).PadRight(30) + "\n";
                            sqr = sqr + "Refundable :         " + depositrefundable.ToString("0.00").PadRight(19) + "\n";
                            // The printed balance is cardbalance minus depositrefundable: 500 and
                            // 100 give "400.00".
                            sqr = sqr + "Balance : " + (Convert.ToDouble(cardbalance) - depositrefundable).ToString("0.00").PadRight(30) + "\n";
                        }
                        catch { }
                    }
                    // Two blank lines leave room to sign above the label.
                    if (billstatus == "Q")
                    {
                        sqr = sqr + "\n";
                        sqr = sqr + "\n";
                        sqr = sqr + "                    Auth. Signature" + "\n";
                    }
                    if (ShowFlag) sqr = sqr + Footer + "\n";
                    else sqr = sqr + Convert.ToChar(27).ToString() + "!" + (Convert.ToChar(8)).ToString() + Footer + "\n";
                    // Taken before the QR codes and trailing feed, so a preview gets the text
                    // only.
                    upilink = sqr;
                    // BinaryWriter encodes chars with its default UTF-8 encoding, so the ESC codes
                    // and plain ASCII go out as single bytes.
                    writer.Write(sqr.ToCharArray());
                    string strMerchant = "";
                    string sUPI = "";
                    if (!ShowFlag)
                    {
                        // If POS_Config has several rows, the last row read supplies both values.
                        DataSet dscon1 = @global.GetDataset("select Merchant_Name,UPI_ID from POS_Config", "tbl");
                        foreach (DataRow dr in dscon1.Tables[0].Rows)
                        {
                            strMerchant = dr["Merchant_Name"].ToString();
                            sUPI = dr["UPI_ID"].ToString();
                        }
                        if (sUPI != "" && strMerchant != "")
                        {
                            // The UPI payload carries the payee ID, merchant name, bill amount to
                            // two decimals and INR as the currency. Both ID and name must be
                            // non-empty for the QR to be produced.
                            string upistr = "upi://pay?pa=" + sUPI + "&pn=" + strMerchant + "&am=" + billamt.ToString("0.00") + "&cu=INR";
                            printqrpayment(upistr);
                            RenderQR(writer);
                        }
                    }
                    if (!ShowFlag)
                    {
                        // strMerchant is reused to hold the FURL value of the last row, which is
                        // sent as a second QR payload when non-empty.
                        DataSet dsurl = @global.GetDataset("select FURL from POS_Config", "tbl");
                        foreach (DataRow dr in dsurl.Tables[0].Rows)
                        {
                            strMerchant = dr["FURL"].ToString();
                        }
                        if (strMerchant != "")
                        {
                            string payload = strMerchant;
                            printqrpayment(payload);
                            RenderQR(writer);
                        }
                    }
                    sqr = "";
                    // Like the leading feed, this runs billAfter + 1 times.
                    for (int i = 0; i <= billAfter; i++) sqr = sqr + "\n";
                    // ESC i is the ESC/POS paper-cut command, sent only when printing.
                    if (!ShowFlag) sqr = sqr + Convert.ToChar(27).ToString() + "i";
                    writer.Write(sqr.ToCharArray());
                    writer.Flush();
                }
                // Printing happens after the using block, once all text and QR output is in the
                // stream.
                if (!ShowFlag)
                {
                    SqlCommand cmdcashdrw = new SqlCommand();
                    cmdcashdrw.CommandText = "select * from POS_Printer where Flag='B' and MachineName=@MachineName";
                    // A null machine name is replaced with an empty string, so the query still
                    // runs and matches only rows whose MachineName is empty.
                    cmdcashdrw.Parameters.AddWithValue("@MachineName", @global.objmain.Get_MachineName() ?? "");
                    cmdcashdrw.Connection = @global.conn;
                    // The shared connection must already be open. Otherwise ExecuteReader throws,
                    // and the outer catch reports it.
                    SqlDataReader drdrw = cmdcashdrw.ExecuteReader();
                    try
                    {
                        while (drdrw.Read())
                        {
                            // Each matching printer receives the same full byte array. If Print
                            // throws for one printer, the printers before it have already printed.
                            Print(drdrw["Printer"].ToString(), mStream.ToArray());
                        }
                    }
                    finally
                    {
                        drdrw.Dispose();
                        cmdcashdrw.Dispose();
                    }
                }
                else
                {
                    // Preview mode returns the receipt text through the main object instead of
                    // printing it.
                    @global.objmain.Set_ReturnValue(upilink);
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any failure while formatting, querying or printing ends here, including an index
                // past the end of a parallel list.
                MessageBox.Show(ex.Message.ToString(), "Print Error");
                return false;
            }
        }
        /// <summary>
        /// Follows the same steps as BillPrintFormat12, with four differences. It opens with the
        /// company name, always prints the token, adds an HSN/SAC line under items that have one,
        /// and does not look up delivery-platform order numbers.
        /// </summary>
        private bool BillPrintFormat19(string Header, string Footer, int billBefore, int billAfter, string posName, String BillNo, DateTime dt, string time, string uid, ArrayList itemcode, ArrayList itemname, ArrayList itemRate, ArrayList itemqty, bool ShowFlag, ArrayList strtaxdesc, ArrayList dbltaxable, ArrayList dbltax, double billamt, string postype, string tbl, string stw, double tender, ArrayList strdiscount, ArrayList dbldiscount, string GuestName, string GuestAddress1, string GuestAddress2, string guestPhone, string gstin, string state, string statename, string billstatus, string billremark, string billreason, string cardbalance, string cardno, string session, ArrayList variants, string compguest, double depositrefundable, string pax, ArrayList paymode, ArrayList payamt, string strKOT, string RoomNo, string billtyp, string companyname, ArrayList itemhsn)
        {
            try
            {
                string upilink = "";
                string sqr = "";
                double tot1 = 0;
                MemoryStream mStream = new MemoryStream();
                using (BinaryWriter writer = new BinaryWriter(mStream))
                {
                    if (!ShowFlag)
                        if (!ShowFlag) { sqr = sqr + Convert.ToChar(27).ToString() + (Convert.ToChar(64)).ToString(); }
                    for (int i = 0; i <= billBefore; i++) sqr = sqr + "\n";
                    sqr = sqr + Convert.ToChar(27).ToString() + (Convert.ToChar(97)).ToString() + (Convert.ToChar(1)).ToString();
                    RenderLogo(writer);
                    if (billstatus == "Q")
                    {
                        sqr = sqr + "***** NC Bill *****" + "\n";
                    }
                    if (billstatus == "C")
                    {
                        sqr = sqr + "***** Cancelled Bill *****" + "\n";
                    }
                    // The company name comes from getCompName. In print mode ESC ! 24 combines
                    // emphasized (8) and double height (16).
                    if (ShowFlag) sqr = sqr + @global.objmain.getCompName() + "\n";
                    else sqr = sqr + Convert.ToChar(27).ToString() + "!" + (Convert.ToChar(24)).ToString() + @global.objmain.getCompName() + "\n";
                    if (ShowFlag) sqr = sqr + Header + "\n";
                    else sqr = sqr + Convert.ToChar(27).ToString() + "!" + (Convert.ToChar(8)).ToString() + Header + "\n";
                    sqr = sqr + "\n";
                    // Unlike Format12, the token line appears for every POS type. It is double
                    // width and unpadded, and the code is added even in preview.
                    sqr = sqr + Convert.ToChar(27).ToString() + "!" + (Convert.ToChar(32)).ToString() + "Token No : " + strKOT + "\n";
                    sqr = sqr + "\n";

                    // Same 42-column Bill No and Cashier layout as Format12.
                    sqr = sqr + Convert.ToChar(27).ToString() + "!" + (Convert.ToChar(8)).ToString() + "Bill No : " + BillNo.PadRight(12) + "Cashier : " + uid.PadRight(10) + "\n";
                    sqr = sqr + "Date    : " + dt.ToString("dd/MM/yyyy") + "  Time    : " + time.PadRight(10) + "\n";

                    if (postype == "0") sqr = sqr + "Table: " + tbl.PadRight(10) + "Pax: " + pax.PadRight(3) + "Stw: " + stw.PadRight(10) + "\n";
                    if (postype == "3") sqr = sqr + "Room: " + tbl.PadRight(10) + "Pax: " + pax.PadRight(3) + "Stw: " + stw.PadRight(10) + "\n";

                    if (gstin != "")
                    {
                        sqr = sqr + "Name : " + GuestName.PadRight(33) + "\n";
                        if (companyname != "") sqr = sqr + "Company : " + companyname.PadRight(30) + "\n";
                        sqr = sqr + "Address : " + GuestAddress1.PadRight(30) + "\n";
                        sqr = sqr + GuestAddress2.PadRight(40) + "\n";
                        sqr = sqr + "Phone : " + guestPhone.PadRight(32) + "\n";
                        sqr = sqr + "GSTIN : " + gstin.PadRight(32) + "\n";
                        sqr = sqr + "State : " + statename.PadRight(32) + "\n";
                    }
                    sqr = sqr + "------------------------------------------" + "\n";
                    sqr = sqr + "Item Name           Qty    Rate     Amount" + "\n";
                    if (ShowFlag) sqr = sqr + "------------------------------------------" + "\n";
                    else sqr = sqr + Convert.ToChar(27).ToString() + "!" + (Convert.ToChar(0)).ToString() + "------------------------------------------" + "\n";
                    for (int i = 0; i <= itemname.Count - 1; i++)
                    {
                        if (itemname[i].ToString().Length > 20)
                        {
                            sqr = sqr + itemname[i].ToString().Substring(0, 20) + itemqty[i].ToString().PadLeft(3) + " " + Convert.ToDouble(itemRate[i]).ToString("0.00").PadLeft(7) + " " + (Convert.ToDouble(itemRate[i]) * Convert.ToDouble(itemqty[i])).ToString("0.00").PadLeft(10) + "\n";
                            sqr = sqr + itemname[i].ToString().Substring(20).PadRight(40) + "\n";
                        }
                        else
                            sqr = sqr + itemname[i].ToString().PadRight(20) + itemqty[i].ToString().PadLeft(3) + " " + Convert.ToDouble(itemRate[i]).ToString("0.00").PadLeft(7) + " " + (Convert.ToDouble(itemRate[i]) * Convert.ToDouble(itemqty[i])).ToString("0.00").PadLeft(10) + "\n";
                        if (variants[i].ToString() != "") sqr = sqr + variants[i].ToString().PadRight(40) + "\n";
                        // itemhsn is read by the same index as itemname, so it needs an entry for
                        // every item. An empty entry prints no line; "9963" prints
                        // "(HSN/SAC:9963)" padded to 40.
                        if (itemhsn[i].ToString() != "")
                        {
                            string shsn = "(HSN/SAC:" + itemhsn[i].ToString() +")";
                            sqr = sqr + shsn.PadRight(40) + "\n";
                        }

                        // The HSN line does not affect the subtotal, which is still the sum of qty
                        // times rate.
                        tot1 = tot1 + (Convert.ToDouble(itemqty[i]) * Convert.ToDouble(itemRate[i]));

                    }
                    sqr = sqr + "------------------------------------------" + "\n";
                    if (ShowFlag) sqr = sqr + "Sub Total" + "                       " + tot1.ToString("0.00").PadLeft(10) + "\n";
                    else sqr = sqr + Convert.ToChar(27).ToString() + "!" + (Convert.ToChar(8)).ToString() + "Sub Total                       " + tot1.ToString("0.00").PadLeft(10) + "\n";

                    string str123 = "";
                    for (int i = 0; i <= strdiscount.Count - 1; i++)
                    {
                        if (Convert.ToDouble(dbldiscount[i]) != 0)
                        {
                            str123 = "Discount " + strdiscount[i].ToString() + "%";
                            sqr = sqr + str123.PadRight(32) + Convert.ToDouble(dbldiscount[i]).ToString("0.00").PadLeft(10) + "\n";
                        }
                    }
                    for (int i = 0; i <= strtaxdesc.Count - 1; i++)
                    {
                        if (Convert.ToDouble(dbltax[i]) != 0)
                            sqr = sqr + strtaxdesc[i].ToString().PadRight(32) + Convert.ToDouble(dbltax[i]).ToString("0.00").PadLeft(10) + "\n";
                    }
                    sqr = sqr + "------------------------------------------" + "\n";
                    // Double width in print mode, as in Format12: 12 + 9 columns.
                    if (ShowFlag) sqr = sqr + "Gross Amount".PadRight(32) + billamt.ToString("0.00").PadLeft(10) + "\n";
                    else sqr = sqr + Convert.ToChar(27).ToString() + "!" + (Convert.ToChar(32)).ToString() + "Gross Amount".PadRight(12) + billamt.ToString("0.00").PadLeft(9) + "\n";
                    if (ShowFlag) sqr = sqr + "------------------------------------------" + "\n";
                    else sqr = sqr + Convert.ToChar(27).ToString() + "!" + (Convert.ToChar(0)).ToString() + "------------------------------------------" + "\n";
                    bool flag = false;
                    for (int i = 0; i <= arpaymode.Count - 1; i++)
                    {
                        flag = true;
                        sqr = sqr + arpaymode[i].ToString().PadRight(30) + Convert.ToDouble(arpayamt[i]).ToString("0.00").PadLeft(10) + "\n";
                    }
                    if (RoomNo != "") sqr = sqr + "Room No: " + RoomNo.PadRight(31) + "\n";
                    if (flag) sqr = sqr + "------------------------------------------" + "\n";
                    if (gstin == "" && GuestName != "")
                    {
                        sqr = sqr + "Name : " + GuestName.PadRight(33) + "\n";
                        sqr = sqr + "Address : " + GuestAddress1.PadRight(30) + "\n";
                        sqr = sqr + GuestAddress2.PadRight(40) + "\n";
                        sqr = sqr + "Phone : " + guestPhone.PadRight(32) + "\n";
                    }
                    // No delivery-platform lookup comes before this line in this format.
                    if (billstatus == "Q" || billstatus == "C")
                    {
                        sqr = sqr + "Comp. Guest: " + billreason + "\n";
                    }
                    if (billremark != "") sqr = sqr + billremark + "\n";
                    if (cardno != "")
                    {
                        try
                        {
                            sqr = sqr + "Card No : " + (cardno + "/" + session).PadRight(30) + "\n";
                            sqr = sqr + "Refundable :         " + depositrefundable.ToString("0.00").PadRight(19) + "\n";
                            sqr = sqr + "Balance : " + (Convert.ToDouble(cardbalance) - depositrefundable).ToString("0.00").PadRight(30) + "\n";
                        }
                        catch { }
                    }
                    if (billstatus == "Q")
                    {
                        sqr = sqr + "\n";
                        sqr = sqr + "\n";
                        sqr = sqr + "                    Auth. Signature" + "\n";
                    }
                    if (ShowFlag) sqr = sqr + Footer + "\n";
                    else sqr = sqr + Convert.ToChar(27).ToString() + "!" + (Convert.ToChar(8)).ToString() + Footer + "\n";
                    // The preview text here also starts with the company name.
                    upilink = sqr;
                    writer.Write(sqr.ToCharArray());
                    string strMerchant = "";
                    string sUPI = "";
                    if (!ShowFlag)
                    {
                        DataSet dscon1 = @global.GetDataset("select Merchant_Name,UPI_ID from POS_Config", "tbl");
                        foreach (DataRow dr in dscon1.Tables[0].Rows)
                        {
                            strMerchant = dr["Merchant_Name"].ToString();
                            sUPI = dr["UPI_ID"].ToString();
                        }
                        // Same UPI payload rules as Format12: ID and name must both be set.
                        if (sUPI != "" && strMerchant != "")
                        {
                            string upistr = "upi://pay?pa=" + sUPI + "&pn=" + strMerchant + "&am=" + billamt.ToString("0.00") + "&cu=INR";
                            printqrpayment(upistr);
                            RenderQR(writer);
                        }
                    }
                    if (!ShowFlag)
                    {
                        DataSet dsurl = @global.GetDataset("select FURL from POS_Config", "tbl");
                        foreach (DataRow dr in dsurl.Tables[0].Rows)
                        {
                            strMerchant = dr["FURL"].ToString();
                        }
                        if (strMerchant != "")
                        {
                            string payload = strMerchant;
                            printqrpayment(payload);
                            RenderQR(writer);
                        }
                    }
                    sqr = "";
                    for (int i = 0; i <= billAfter; i++) sqr = sqr + "\n";
                    // The cut command follows the billAfter + 1 blank lines.
                    if (!ShowFlag) sqr = sqr + Convert.ToChar(27).ToString() + "i";
                    writer.Write(sqr.ToCharArray());
                    writer.Flush();
                }
                // Printer selection and sending match Format12: every Flag 'B' printer for this
                // machine gets the same bytes.
                if (!ShowFlag)
                {
                    SqlCommand cmdcashdrw = new SqlCommand();
                    cmdcashdrw.CommandText = "select * from POS_Printer where Flag='B' and MachineName=@MachineName";
                    cmdcashdrw.Parameters.AddWithValue("@MachineName", @global.objmain.Get_MachineName() ?? "");
                    cmdcashdrw.Connection = @global.conn;
                    SqlDataReader drdrw = cmdcashdrw.ExecuteReader();
                    try
                    {
                        while (drdrw.Read())
                        {
                            // mStream.ToArray is called once per printer row, each time copying
                            // the whole receipt.
                            Print(drdrw["Printer"].ToString(), mStream.ToArray());
                        }
                    }
                    finally
                    {
                        drdrw.Dispose();
                        cmdcashdrw.Dispose();
                    }
                }
                else
                {
                    // In preview mode nothing is sent to a printer.
                    @global.objmain.Set_ReturnValue(upilink);
                }
                return true;
            }
            catch (Exception ex)
            {
                // Errors are reported in a message box rather than rethrown, so callers see only
                // the false return.
                MessageBox.Show(ex.Message.ToString(), "Print Error");
                return false;
            }
        }
    }
}
