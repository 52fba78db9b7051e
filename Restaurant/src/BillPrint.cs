/*
 * Builds a stock report for one date and one transaction type (receipt, issue or waste) as text
 * laid out for a 40-column receipt printer, with each vendor's items listed in its own block.
 * PrintStockReceipt reads the company header and then the stock rows for each vendor, turning each
 * row into an item line through finditemName and findunit, and sums the printed amounts into a
 * total per block. The finished text either goes as bytes to every bill printer set up for this
 * machine, or is handed to frmShowBill for on-screen viewing with most printer codes left out.
 * finditemunit, findcompanyName and findcatName each run one lookup query and return the last
 * matching value, or "" when nothing matches.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.IO;
using System.Data;

namespace Restaurant
{
    partial class BillPrint
    {
        /// <summary>
        /// Returns true once the report has been sent or shown, and false after any exception,
        /// whose message is shown to the user first. ShowFlag false means print and true means
        /// show; trntype "R", "I" or "W" selects the title and filters rows by Trn_Type, and an
        /// empty Vendor lists every vendor.
        /// </summary>
        public bool PrintStockReceipt(DateTime dt, string trntype, string Vendor,bool ShowFlag)
        {
            try
            {
              
                string text = "";
                double d = 0;
                // Sets the class field to 7, so the feed loops further down add 8 blank lines
                // before the final codes.
                billAfter = 7;
                MemoryStream os = new MemoryStream();
                // Disposing the BinaryWriter also closes os, but MemoryStream.ToArray still
                // returns the written bytes after the stream is closed, which the printing step
                // relies on.
                using (BinaryWriter bw = new BinaryWriter(os))
                {
                    text = "";

                    if (ShowFlag == false)
                    {
                        // ESC @ resets the printer; both chars go out as single bytes because
                        // BinaryWriter writes chars as UTF-8 by default.
                        bw.Write((char)0x1B);
                        bw.Write((char)0x40);

                        // ESC a 1 centres the lines that follow on ESC/POS printers.
                        text = text + Convert.ToChar(27).ToString() + Convert.ToChar(97).ToString() + Convert.ToChar(1).ToString() + "\n";
                    }
                    if (ShowFlag == false)
                    {
                        // In print mode, ESC ! 32 prints the title at double width; any other
                        // trntype gives no title at all.
                        if (trntype == "R")
                            text = text+Convert.ToChar(27).ToString() + "!" + Convert.ToChar(32).ToString() + "Receipt\n";
                        else if (trntype == "I")
                            text = text + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(32).ToString() + "Issue\n";
                        else if (trntype == "W")
                            text = text + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(32).ToString() + "Waste\n";
                    }
                    else
                    {
                        // In show mode, only the Receipt title still carries the ESC ! code; Issue
                        // and Waste are added as plain text.
                        if (trntype == "R")
                            text = text + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(32).ToString() + "Receipt\n";
                        else if (trntype == "I")
                            text = text + "Issue\n";
                        else if (trntype == "W")
                            text = text + "Waste\n";
                    }
                    // ESC ! 8 switches the rest of the printed text to emphasized mode, ending the
                    // double-width title.
                    if(ShowFlag==false)
                    text = text + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(8).ToString() + "***************************************\n";
                    else
                        text = text + "***************************************\n";  
                    
                    // Every row of POS_Comp adds its name and first address line, so several rows
                    // give several header pairs.
                    DataSet ds2 = global.GetDataset("select * from POS_Comp", "tbl");
                    foreach (DataRow dr in ds2.Tables[0].Rows)
                    {
                        text = text + dr["Comp_Name"].ToString()+"\n";
                        text = text + dr["Add1"].ToString()+"\n";                        
                    }
                    // dt.ToString("dd/MM/yyyy") is for display, while the queries use yyyy/MM/dd;
                    // in both, "/" becomes the current culture's date separator.
                    text = text + "Date: " + dt.ToString("dd/MM/yyyy") + "\n";
                  
                    DataSet ds1;
                    if (Vendor == "")
                    {
                        // Only rows with no vendor, meaning empty or NULL, are selected here, so
                        // they print in a block headed "Vendor: " with no name, ahead of all named
                        // vendors.
                        ds1 = global.GetDataset("Select * from POS_Stock_Operation where (Vendor='' or Vendor is null) and DT='" + dt.ToString("yyyy/MM/dd") + "' and Trn_Type='" + (trntype ?? "").Replace("'", "''") + "'", "tbl");
                        if (ds1.Tables[0].Rows.Count > 0)
                        {
                            double tot = 0;
                            text = text + "***************************************\n";
                            text = text + "Vendor: \n";
                            text = text + "----------------------------------------\n";
                            text = text + "Item Name                  Qty    Amount\n";
                            text = text + "----------------------------------------\n";
                            foreach (DataRow dr2 in ds1.Tables[0].Rows)
                            {
                                string itemname = "";
                                string qty = "";
                                string amt = "";
                                itemname = finditemName(Convert.ToInt32(dr2["ItemID"].ToString()), "", "", "");
                                // The quantity is Rec plus Iss followed by the unit text; for
                                // example Rec 2 and Iss 0 give "2.00" and the unit.
                                qty = ((Convert.ToDouble(dr2["Rec"]) + Convert.ToDouble(dr2["Iss"])).ToString("0.00")) + " " + findunit(dr2["ItemID"].ToString());
                                // With Rec 2, Iss 0 and Rate 45.5 the amount is 2 × 45.5 = 91.00;
                                // tot adds this rounded string back, so the total equals the sum
                                // of the printed amounts.
                                amt = (((Convert.ToDouble(dr2["Rec"]) + Convert.ToDouble(dr2["Iss"])) * Convert.ToDouble(dr2["Rate"]))).ToString("0.00");
                                tot = tot + Convert.ToDouble(amt);
                                // Names longer than 22 characters are cut to 22, so every line
                                // prints and the total matches the sum of the visible lines.
                                if (itemname.Length > 22)
                                    itemname = itemname.Substring(0, 22);
                                if (itemname.Length <= 22)
                                {
                                    // 22 + 8 + 10 makes a 40-character row matching the dashed
                                    // rules, but PadLeft never shortens, so a quantity with a long
                                    // unit pushes the row past 40.
                                    text = text + itemname.PadRight(22) + qty.PadLeft(8) + amt.PadLeft(10) + "\n";
                                }
                            }
                            text = text + "----------------------------------------\n";
                            // "Total" padded to 25 plus the total padded to 15 also fills 40
                            // columns.
                            text = text + "Total".PadRight(25) + tot.ToString("0.00").PadLeft(15) + "\n";
                            text = text + "----------------------------------------\n";
                        }
                        ds1.Clear();
                        // Every POS_Online_Mst row flagged 'VR' counts as a vendor; its ID is
                        // matched against POS_Stock_Operation.Vendor, and a vendor with no rows
                        // that day prints nothing.
                        DataSet ds = global.GetDataset("Select * From POS_Online_Mst where Flag='VR'", "tbl");
                        foreach (DataRow dr1 in ds.Tables[0].Rows)
                        {
                            ds1 = global.GetDataset("Select * from POS_Stock_Operation where Vendor='" + dr1["ID"].ToString().Replace("'", "''") + "' and DT='" + dt.ToString("yyyy/MM/dd") + "' and Trn_Type='" + (trntype ?? "").Replace("'", "''") + "'", "tbl");
                            if (ds1.Tables[0].Rows.Count > 0)
                            {
                                double tot = 0;
                                text = text + "***************************************\n";
                                text = text + "Vendor: " + dr1["Description"].ToString() + "\n";
                                text = text + "----------------------------------------\n";
                                text = text + "Item Name                  Qty    Amount\n";
                                text = text + "----------------------------------------\n";
                                foreach (DataRow dr2 in ds1.Tables[0].Rows)
                                {
                                    string itemname = "";
                                    string qty = "";
                                    string amt = "";
                                    itemname = finditemName(Convert.ToInt32(dr2["ItemID"].ToString()), "", "", "");
                                    qty = ((Convert.ToDouble(dr2["Rec"]) + Convert.ToDouble(dr2["Iss"])).ToString("0.00")) + " "+findunit(dr2["ItemID"].ToString());
                                    amt = (((Convert.ToDouble(dr2["Rec"]) + Convert.ToDouble(dr2["Iss"])) * Convert.ToDouble(dr2["Rate"]))).ToString("0.00");
                                    tot = tot + Convert.ToDouble(amt);
                                    if (itemname.Length > 22)
                                        itemname = itemname.Substring(0, 22);
                                    if (itemname.Length <= 22)
                                    {
                                        text = text + itemname.PadRight(22) + qty.PadLeft(8) + amt.PadLeft(10) + "\n";
                                    }
                                }
                                text = text + "----------------------------------------\n";
                                text = text + "Total".PadRight(25) + tot.ToString("0.00").PadLeft(15) + "\n";
                                text = text + "----------------------------------------\n";
                            }
                        }
                        // The blank lines feed the paper past the cutter before ESC i, which is
                        // the ESC/POS cut command.
                        for (int i = 0; i <= billAfter; i++)
                        {
                            text = text + "\n";
                        }
                        text = text + Convert.ToChar(27).ToString() + "i";
                        // The text is written as its characters alone, with no length prefix
                        // ahead of them.
                        bw.Write(text.ToCharArray());
                        // Two raw bytes follow the text, written once, after the feed and cut
                        // codes.
                        bw.Write((byte)66);
                        bw.Write((byte)3);
                        bw.Flush();
                    }
                    else
                    {
                        // A single vendor is chosen by matching its Description exactly; a null
                        // Vendor becomes "" here and only matches a blank Description, and the
                        // rows with no vendor are never listed in this branch.
                        DataSet ds = global.GetDataset("Select * From POS_Online_Mst where Flag='VR' and Description='"+(Vendor ?? "").Replace("'", "''")+"'", "tbl");
                        foreach (DataRow dr1 in ds.Tables[0].Rows)
                        {
                            ds1 = global.GetDataset("Select * from POS_Stock_Operation where Vendor='" + dr1["ID"].ToString().Replace("'", "''") + "' and DT='" + dt.ToString("yyyy/MM/dd") + "' and Trn_Type='" + (trntype ?? "").Replace("'", "''") + "'", "tbl");
                            if (ds1.Tables[0].Rows.Count > 0)
                            {
                                double tot = 0;
                                text = text + "***************************************\n";
                                text = text + "Vendor: " + dr1["Description"].ToString() + "\n";
                                text = text + "----------------------------------------\n";
                                text = text + "Item Name                  Qty    Amount\n";
                                text = text + "----------------------------------------\n";
                                foreach (DataRow dr2 in ds1.Tables[0].Rows)
                                {
                                    string itemname = "";
                                    string qty = "";
                                    string amt = "";
                                    itemname = finditemName(Convert.ToInt32(dr2["ItemID"].ToString()), "", "", "");
                                    qty = ((Convert.ToDouble(dr2["Rec"]) + Convert.ToDouble(dr2["Iss"])).ToString("0.00")) + " " + findunit(dr2["ItemID"].ToString());
                                    amt = (((Convert.ToDouble(dr2["Rec"]) + Convert.ToDouble(dr2["Iss"])) * Convert.ToDouble(dr2["Rate"]))).ToString("0.00");
                                    tot = tot + Convert.ToDouble(amt);
                                    if (itemname.Length > 22)
                                        itemname = itemname.Substring(0, 22);
                                    if (itemname.Length <= 22)
                                    {
                                        text = text + itemname.PadRight(22) + qty.PadLeft(8) + amt.PadLeft(10) + "\n";
                                    }
                                }
                                text = text + "----------------------------------------\n";
                                text = text + "Total".PadRight(25) + tot.ToString("0.00").PadLeft(15) + "\n";
                                text = text + "----------------------------------------\n";
                            }
                        }
                        for (int i = 0; i <= billAfter; i++)
                        {
                            text = text + "\n";
                        }
                        text = text + Convert.ToChar(27).ToString() + "i";
                        bw.Write(text.ToCharArray());
                        bw.Write((byte)66);
                        bw.Write((byte)3);
                        bw.Flush();
                    }
                }
                // Print mode sends the same byte array once to each POS_Printer row with Flag 'B'
                // for this machine's name; if no row matches, nothing prints and the method still
                // returns true.
                if (ShowFlag == false)
                {
                    SqlCommand cmd = new SqlCommand();
                    cmd.CommandText = "select * from POS_Printer where Flag='B' and MachineName=@MachineName";
                    cmd.Parameters.AddWithValue("@MachineName", global.objmain.Get_MachineName());
                    cmd.Connection = global.conn;
                    // The reader uses the shared global.conn, which must already be open.
                    SqlDataReader Rdr = cmd.ExecuteReader();
                    try
                    {
                        while (Rdr.Read())
                        {
                            Print(Rdr["Printer"].ToString(), os.ToArray());
                        }
                    }
                    finally
                    {
                        // The reader is closed in finally so an error from Print does not leave it
                        // holding the shared connection.
                        Rdr.Dispose();
                        cmd.Dispose();
                    }
                }
                else
                {
                    // Show mode passes the text to frmShowBill through Set_ReturnValue and waits
                    // for the dialog to close; the byte stream built above is not used in this
                    // case.
                    global.objmain.Set_ReturnValue(text);
                    frmShowBill frm1 = new frmShowBill();
                    frm1.ShowDialog();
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
        /// Finds the item's ITEM_UOM, then looks up that unit's UOM_DESC, returning "" if the item
        /// is missing or its unit is blank; when queries return several rows, the last one wins.
        /// </summary>
        private string finditemunit(int itemid)
        {
            string name = "";
            DataSet ds1 = global.GetDataset("Select ITEM_UOM from POS_ITEM_MST where ID='" + itemid.ToString() + "'", "tbl");
            foreach (DataRow dr1 in ds1.Tables[0].Rows)
            {
                if (dr1["ITEM_UOM"].ToString() != "")
                {
                    DataSet ds = global.GetDataset("Select UOM_DESC from POS_UOM_MST where ID='" + dr1["ITEM_UOM"].ToString().Replace("'", "''") + "'", "gst");
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        name = dr["UOM_DESC"].ToString();
                    }

                }
            }
            return name;

        }

        private string findcompanyName(string company)
        {
            string name = "";

            // A null company id is searched as ""; the first column of the last matching row is
            // the result.
            DataSet ds = global.GetDataset("select name from fo_company_master where ID='" + (company ?? "").Replace("'", "''") + "'", "tbl");
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                name = dr[0].ToString();
            }
            return name;
        }

        private string findcatName(string catid)
        {
            string name = "";

            // Looks up a group description the same way, with the same null and last-row handling.
            DataSet ds = global.GetDataset("select Grp_Desc from POS_Group_Mst where ID='" + (catid ?? "").Replace("'", "''") + "'", "tbl");
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                name = dr[0].ToString();
            }
            return name;
        }
    }
}
