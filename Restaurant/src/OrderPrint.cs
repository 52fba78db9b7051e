/*
 * Turns restaurant orders into ESC/POS ticket text and either spools it raw to printers listed in
 * POS_Printer for this machine or hands it to Set_ReturnValue for preview. The public entry points
 * read the outlet, the order headers and the item lines over the shared global.conn. They collect
 * the lines into ArrayLists indexed in parallel, one entry per printed line. PrintOrder then picks
 * a layout by order_Format, while the other entry points each call a fixed layout. Kitchen layouts
 * group lines by the kitchen description from findItemKitchen and turn it back into a printer key
 * with findkitcode. Every non-preview path sends its bytes through Print.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.IO;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Forms;

namespace Restaurant
{
    /// <summary>
    /// Builds kitchen order tickets and order slips as ESC/POS text, sends them raw to the printers
    /// configured for this machine, or hands the text back for on-screen preview when ShowFlag is
    /// set. Every query runs on the shared global.conn, so each reader is disposed before the next
    /// command opens one.
    /// </summary>
    class OrderPrint
    {
        /// <summary>
        /// Number of active tax codes, set by PrintOrder. KitchenFormat11 and KitchenFormat12 use
        /// it as the row bound of m_strtax, so PrintOrder must set it before calling them.
        /// </summary>
        int taxcount = 0;
        /// <summary>
        /// Returns the kitchen description of an item's kitchen, or "" when the item or kitchen is
        /// not found. The description serves as the department key: it groups items per ticket and
        /// is later turned back into a kitchen ID by findkitcode.
        /// </summary>
        private string findItemKitchen(string stritemcode)
        {
            // Each call builds and disposes its own command, so the loaders can call this once per
            // item row. They call it while walking DataSets that are already filled, at a point
            // where none of their own readers is open on the shared connection, so the reader
            // opened here is the only one active.
            SqlCommand cmd = new SqlCommand();
            // Stays empty when the item ID is unknown, when its KITID is NULL, or when KITID
            // points at no kitchen row. Every such line then falls into one group keyed by the
            // empty string, and the kitchen layouts print that group as a ticket with a blank
            // Department line.
            string chk = "";
            // The nested select yields at most one KITID. If it returns more than one row, SQL
            // Server raises an error and the call throws.
            cmd.CommandText = "select KIT_DESC from POS_KIT_MST where ID=(select KITID from POS_ITEM_MST where ID=@itemcode)";
            // A null item code is sent as an empty string. A parameter whose value is a C# null is
            // left out of the request, and the server then rejects the command for a missing
            // parameter, so the coalescing keeps the call from failing on null input.
            cmd.Parameters.AddWithValue("@itemcode", stritemcode ?? "");
            // The connection is never opened or closed here. global.conn must already be open when
            // this runs, otherwise ExecuteReader throws InvalidOperationException and the
            // exception travels up to the calling method's catch block.
            cmd.Connection = global.conn;
            // Only the first row is read. The reader must be disposed before global.conn runs
            // another command.
            SqlDataReader dr = cmd.ExecuteReader();
            // Read returns false when the nested select finds no kitchen. chk then keeps its empty
            // default, and the caller receives "" without any error being raised.
            if (dr.Read())
            {
                // A NULL KIT_DESC comes back as DBNull, whose ToString gives an empty string. A
                // kitchen row with no description therefore groups together with items that have
                // no kitchen at all.
                chk = dr["KIT_DESC"].ToString();
            }
            // Only the reader holds the connection busy. Disposing the command afterwards leaves
            // global.conn open and idle for the caller's next query.
            dr.Dispose();
            cmd.Dispose();
            // The kitchen layouts compare this text with ==, which is ordinal and case-sensitive.
            // Two kitchens whose descriptions differ only in letter case or trailing spaces
            // therefore print as two separate tickets, and findkitcode must later find the exact
            // same text again to locate their printers.
            return chk;
        }
        /// <summary>
        /// Prints one combined complimentary ("NC") slip for several orders at once. OrderNo is a
        /// comma-separated list. Items with the same code and description are merged by adding
        /// their quantities. Errors are shown in a message box and the method still returns true.
        /// </summary>
        public bool PrintOrderconsol(DateTime dt, string poscode, string OrderNo, bool ShowFlag)
        {
            try
            {
                SqlDataAdapter da;
                string sstw = "";
                string suid = "";
                // ds receives the matching order headers. ds1 receives one order's item lines at a
                // time and is reused for every order in the loop below, so its Tables[0] always
                // refers to the same DataTable object.
                DataSet ds = new DataSet();
                DataSet ds1 = new DataSet();
                DataSet ds2 = new DataSet();
                // Only itemcode, itemname and itemqty are filled in this method. itemRate and
                // itemremark go to OrderFormatComp empty. That layout reads only names and
                // quantities, so the empty lists are never indexed and their length never has to
                // match itemname.
                ArrayList itemcode = new ArrayList();
                ArrayList itemname = new ArrayList();
                ArrayList itemqty = new ArrayList();
                ArrayList itemRate = new ArrayList();
                ArrayList itemTaxid = new ArrayList();
                ArrayList itemDisc = new ArrayList();
                ArrayList itemremark = new ArrayList();
                ArrayList itemprintername = new ArrayList();
                ArrayList printername = new ArrayList();
                ArrayList slipname = new ArrayList();
                ArrayList itemvariants = new ArrayList();
                int format = 0;
                string tlbl = "";
                string posname = "";
                string remark = "";
                string Steward = "";
                string Tbl = "";
                string posid = "";
                string pvar_Footer = "";
                string postype = "";
                string tim = "";
                string strdt = "";
                string tableid = "";
                // One command object serves both lookups below. Dispose does not clear its
                // Parameters collection, so @poscode is still attached when the config query runs.
                // That command text does not reference it, and the server accepts the extra
                // parameter.
                SqlCommand cmd = new SqlCommand();
                // Loads the outlet's name, header, footer, order format and POS type. When no row
                // matches, the defaults stay in place: empty strings and format 0.
                cmd.CommandText = "Select * from POS_POS_MST where ID=@poscode";
                // poscode is the outlet ID. The same value filters the order headers and the item
                // lines further down, so all three queries describe the same outlet.
                cmd.Parameters.AddWithValue("@poscode", poscode ?? "");
                cmd.Connection = global.conn;
                SqlDataReader dr = cmd.ExecuteReader();
                // Only the first outlet row is read. Any further row with the same ID is ignored,
                // and with no row at all every outlet field keeps its empty default.
                if (dr.Read())
                {
                    // posid holds the outlet's description, not its ID. It reaches OrderFormatComp
                    // as posName and prints after "POS :" at the top of the slip.
                    posid = dr["POS_DESC"].ToString();
                    tlbl = dr["Header"].ToString();
                    pvar_Footer = dr["Footer"].ToString();
                    // Convert.ToInt32 throws on a DBNull order_Format. The outer catch then
                    // reports it.
                    format = Convert.ToInt32(dr["order_Format"]);
                    // POS_TYP stays text. OrderFormatComp compares it with "0" to decide whether
                    // the Table line and the Server column appear, so a value stored as " 0" or
                    // "00" would not match.
                    postype = dr["POS_TYP"].ToString();
                }
                dr.Dispose();
                cmd.Dispose();
                bool var_modify = false;
                // Only the first POS_Config row is read. The method treats the table as a single
                // settings row, and with no row at all the flag keeps its false default.
                cmd.CommandText = "select MODDEL_ORD from POS_Config";
                cmd.Connection = global.conn;
                dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    // An empty string here stands for a NULL flag, which leaves modification off.
                    if (dr["MODDEL_ORD"].ToString() != "") var_modify = Convert.ToBoolean(dr["MODDEL_ORD"]);
                }
                dr.Dispose();
                cmd.Dispose();
                // Each entry becomes its own SQL parameter, so the list never goes into the SQL
                // text. Example: "12,'13'" gives @orderno0,@orderno1 with the values 12 and 13,
                // since spaces and single quotes are trimmed off each part. A null OrderNo becomes
                // a single empty order number.
                string[] ordernos = (OrderNo ?? "").Split(',');
                // orderparams holds only the generated placeholder names, never caller text. The
                // values in OrderNo therefore cannot change the shape of the IN clause, however
                // many commas or quotes they contain.
                string orderparams = "";
                for (int k = 0; k < ordernos.Length; k++)
                {
                    // The comma goes before every name except the first. Example: three entries
                    // build "@orderno0,@orderno1,@orderno2", and one entry builds just
                    // "@orderno0", so the IN list is never empty even when OrderNo is.
                    orderparams = orderparams + (k > 0 ? "," : "") + "@orderno" + k.ToString();
                }
                // Orders for the current system date are read from the live tables. Any other date
                // is read from the _HIS history tables.
                if (global.objmain.Get_SYSDATE() == dt)
                {
                    // The query has no ORDER BY, so the server chooses the row order. The header
                    // fields printed on the slip come from the final row of the loop below, so it
                    // is the server's row order that decides which order's table, user and time
                    // appear.
                    da = new SqlDataAdapter("select * from POS_Order_TRN where dt=@dt and POSID=@poscode and Order_NO in(" + orderparams + ")", global.conn);
                }
                else
                {
                    da = new SqlDataAdapter("select * from POS_Order_TRN_HIS where dt=@dt and POSID=@poscode and Order_NO in(" + orderparams + ")", global.conn);
                }
                // The date goes in as a yyyy/MM/dd string, so the server converts it using its own
                // date settings.
                da.SelectCommand.Parameters.AddWithValue("@dt", dt.ToString("yyyy/MM/dd"));
                da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                // Runs over the same ordernos array as the placeholder loop, so each @ordernoN in
                // the SQL text receives exactly one value and no placeholder is left without a
                // parameter.
                for (int k = 0; k < ordernos.Length; k++)
                {
                    // Spaces are trimmed before quotes. " '12' " becomes 12, while "' 12'" becomes
                    // " 12" with its inner space kept, and the comparison then includes that
                    // space. Quotes inside a value are not touched, only those at its ends.
                    da.SelectCommand.Parameters.AddWithValue("@orderno" + k.ToString(), ordernos[k].Trim().Trim('\''));
                }
                // With no matching header, the loop below does nothing. OrderFormatComp still
                // prints a slip with an empty date, an empty time and no item rows, followed by
                // the signature line.
                da.Fill(ds);
                // Header fields are overwritten on every row, so the slip shows the last order's
                // table, time, user and guest.
                foreach (DataRow dr1 in ds.Tables[0].Rows)
                {
                    suid = dr1["UID"].ToString();
                    tableid = dr1["tbl"].ToString();
                    // Comp_Guest lands in remark, which OrderFormatComp prints after "Remark  :".
                    // The order's own Remark column is not read in this method, so the NC slip
                    // shows the guest text in the remark position.
                    remark = dr1["Comp_Guest"].ToString();
                    // Time and dt must hold date values. Convert.ToDateTime on DBNull throws
                    // InvalidCastException, which the catch below shows in a message box, and no
                    // slip is printed for the whole batch.
                    tim = Convert.ToDateTime(dr1["Time"]).ToString("HH:mm:ss");
                    Tbl = dr1["stw"].ToString();
                    strdt = Convert.ToDateTime(dr1["dt"]).ToString("dd/MM/yyyy");
                    // ds1 is cleared before each order's items are filled, so items from earlier
                    // orders are not counted twice.
                    ds1.Clear();
                    // The same date test as for the headers, so the item lines always come from
                    // the same live or _HIS side as the orders they belong to. Mixing sides would
                    // look for lines in a table that does not hold that order.
                    if (global.objmain.Get_SYSDATE() == dt)
                    {
                        da = new SqlDataAdapter("Select * from POS_Item_trn where Order_No=@orderno and POSID=@poscode and dt=@dt", global.conn);
                    }
                    else
                    {
                        da = new SqlDataAdapter("Select * from POS_Item_trn_His where Order_No=@orderno and POSID=@poscode and dt=@dt", global.conn);
                    }
                    // The Order_No stored in the header row is used here, not the trimmed input
                    // text. The item lines therefore match exactly what the header query found,
                    // including any stored formatting of the number.
                    da.SelectCommand.Parameters.AddWithValue("@orderno", dr1["Order_No"].ToString());
                    da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@dt", dt.ToString("yyyy/MM/dd"));
                    // After Clear, Fill adds this order's lines to the existing Tables[0]. The
                    // inner loop then sees only the current order's lines, and each line is merged
                    // into the lists exactly once.
                    da.Fill(ds1);
                    // Merging changes only the quantity. The merged line keeps the code and the
                    // description of its first occurrence, and its position in the lists is the
                    // position where that code was first added.
                    foreach (DataRow dr2 in ds1.Tables[0].Rows)
                    {
                        // Code and description are checked separately against the whole lists, not
                        // as a pair at one index. The quantity is added at the index of the first
                        // matching code.
                        if (itemcode.Contains(dr2["Item_Code"].ToString()) && itemname.Contains(dr2["Item_Desc"].ToString()))
                        {
                            // Example: 2 of code 15 plus 3 more of code 15 gives 5 on one line.
                            // The first quantity is stored as a string and the sum as a double, so
                            // the list holds mixed types.
                            itemqty[itemcode.IndexOf(dr2["Item_Code"].ToString())] = Convert.ToDouble(itemqty[itemcode.IndexOf(dr2["Item_Code"].ToString())]) + Convert.ToDouble(dr2["Item_Qty"].ToString());
                        }
                        else
                        {
                            // A new line goes into all three lists in the same step, so one index
                            // refers to the same line in each. Every later merge relies on that,
                            // because it looks up the quantity by the index of the code.
                            itemcode.Add(dr2["Item_Code"].ToString());
                            itemname.Add(dr2["Item_Desc"].ToString());
                            itemqty.Add(dr2["Item_Qty"].ToString());
                        }
                    }
                }
                // Passes tableid where the stw (steward) column was expected and Tbl where tableid
                // was expected. That follows the order of the parameters of OrderFormatComp.
                OrderFormatComp(posid, OrderNo, strdt, tim, suid, itemcode, itemname, itemRate, itemqty, ShowFlag, Tbl, postype, tableid, remark, itemremark);
                // Returns true whether or not OrderFormatComp printed. That method shows its own
                // failures in its own message box before returning.
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error");
                return true;
            }
        }
        /// <summary>
        /// Returns the item's master description. For an open item (Item_Open true), the
        /// description typed at order time in POS_Item_Deviation for that order line replaces it,
        /// if one exists. Returns "" when the item ID is unknown.
        /// </summary>
        internal string finditemdesc(int itemid, string orderno, string sn, string posid)
        {
            // Stays empty when no master row has this ID. The ticket then prints a blank name for
            // that line, padded to the name column like any other name.
            string desc = "";
            // Fill reads all rows and closes its reader before the loop starts. The deviation
            // query below can therefore run on the same global.conn without a second reader being
            // open.
            SqlDataAdapter da2 = new SqlDataAdapter("select Item_Desc,Item_Open from POS_Item_mst where ID=@itemid", global.conn);
            // The integer ID is sent as its text form. The server converts it back when comparing
            // with the ID column.
            da2.SelectCommand.Parameters.AddWithValue("@itemid", itemid.ToString());
            DataSet ds2 = new DataSet();
            da2.Fill(ds2, "tbl");
            // If several master rows shared the ID, the last one read would set both the
            // description and the open flag. With a single row, the loop body runs once.
            foreach (DataRow dr2 in ds2.Tables[0].Rows)
            {
                desc = dr2["Item_Desc"].ToString();
                // Convert.ToBoolean throws on a NULL Item_Open.
                if (Convert.ToBoolean(dr2["Item_Open"]))
                {
                    // The typed description is tied to one order line through order number, item,
                    // S_No and outlet. The date is not part of this key.
                    SqlDataAdapter da3 = new SqlDataAdapter("select Item_Desc from POS_Item_Deviation where Order_No=@orderno and ItemID=@itemid and S_No=@sno and POSID=@posid", global.conn);
                    da3.SelectCommand.Parameters.AddWithValue("@orderno", orderno ?? "");
                    da3.SelectCommand.Parameters.AddWithValue("@itemid", itemid.ToString());
                    // sn is the S_No of the order line, so the same open item on two lines of one
                    // order can print two different names. An empty sn matches only deviation rows
                    // whose S_No equals the empty text.
                    da3.SelectCommand.Parameters.AddWithValue("@sno", sn ?? "");
                    da3.SelectCommand.Parameters.AddWithValue("@posid", posid ?? "");
                    DataSet ds3 = new DataSet();
                    da3.Fill(ds3, "tblo");
                    // When several deviation rows match, the last one read wins. With none, the
                    // master description read above stays in desc.
                    foreach (DataRow dr3 in ds3.Tables[0].Rows)
                    {
                        desc = dr3["Item_Desc"].ToString();
                    }
                }
            }
            // PrintOrder prints the result as the item name. PrintOrderBillModify also uses it as
            // the key for merging lines, so two different items that end up with the same text
            // merge into one line there.
            return desc;
        }
        /// <summary>
        /// Main kitchen order ticket (KOT) entry point. It collects one order's lines, variants,
        /// taxes, guest and bill type, works out the change against the last modification when
        /// OrderFlag is "M", and then sends everything to the format chosen by order_Format.
        /// OrderFlag values used by the formats: C void, M modified, R running table, O reprint.
        /// Errors are shown in a message box and the method returns true either way.
        /// </summary>
        public bool PrintOrder(DateTime dt, string poscode, string OrderNo, bool ShowFlag, string OrderFlag)
        {
            try
            {
                // Declared here but sized only after the active-tax count is read below. The
                // layouts for formats 11 and 12 receive it filled with the running totals of the
                // whole order.
                string[ , ] m_strtax;
                SqlDataAdapter da;
                string sstw = "";
                string suid = "";
                DataSet ds = new DataSet();
                DataSet ds1 = new DataSet();
                DataSet ds2 = new DataSet();
                // The layouts receive itemprintername under the name itemKit and slipname under
                // the name itemremark. A layout indexes each list with the same i it uses for
                // itemname, so a list shorter than itemname makes that layout throw.
                ArrayList itemcode = new ArrayList();
                ArrayList itemname = new ArrayList();
                ArrayList itemqty = new ArrayList();
                ArrayList itemRate = new ArrayList();
                ArrayList itemTaxid = new ArrayList();
                ArrayList itemDisc = new ArrayList();
                ArrayList itemremark = new ArrayList();
                ArrayList itemprintername = new ArrayList();
                ArrayList printername = new ArrayList();
                ArrayList slipname = new ArrayList();
                ArrayList itemvariants = new ArrayList();
                // Summed over every line of the order, whatever its kitchen. Only the layouts for
                // formats 11 and 12 receive this figure. Example: one line of 3 × 80 at 5% adds 12
                // to the total.
                double discount = 0;
                string tlbl = "";
                string posname = "";
                string remark = "";
                string Steward = "";
                string Tbl = "";
                string posid = "";
                string pvar_Footer = "";
                string postype = "";
                // The bill type defaults to "P". Formats 6 and 13 print "DINE IN" only for "D" and
                // "PACKING" for everything else.
                string billtyp = "P";
                // With no outlet row, format stays 0 and none of the layout branches at the end
                // runs. The method then returns true without printing anything.
                int format = 0;
                // Guestname and phone are filled only for orders that carry a guest ID. Formats 8
                // and 12 skip their guest lines while these stay empty, so an order without a
                // guest prints no blank guest lines.
                string Guestname = "";
                string phone = "";
                string comptype = "";
                string tableid = "";
                string uid = "";
                string tbl = "";
                int Order_After = 0;
                string Steward1 = "";
                int Order_Before = 0;
                string tim = "";
                string Time1 = "";
                string strdt = "";
                string OrderNo1 = "";
                SqlCommand cmd = new SqlCommand();
                cmd.CommandText = "Select * from POS_POS_MST where ID=@poscode";
                cmd.Parameters.AddWithValue("@poscode", poscode ?? "");
                cmd.Connection = global.conn;
                SqlDataReader dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    posid = dr["POS_DESC"].ToString();
                    tlbl = dr["Header"].ToString();
                    pvar_Footer = dr["Footer"].ToString();
                    // A NULL order_Format throws here, before any ticket is built. The catch
                    // reports it and the method returns true, so the caller sees no difference
                    // from a successful print.
                    format = Convert.ToInt32(dr["order_Format"]);
                    // postype reaches every layout as text. The layouts compare it with "0", "2",
                    // "3", "4", "5" and "8" to choose table, room, token and user lines, so an
                    // unlisted value gets only the plain user-ID line.
                    postype = dr["POS_TYP"].ToString();
                    // Order_After and Order_Before are counts of blank lines fed after and before
                    // a ticket. Each loop runs count+1 times, so 0 still feeds one line.
                    Order_After = Convert.ToInt32(dr["Order_After"]);
                    Order_Before = Convert.ToInt32(dr["Order_Before"]);
                }
                dr.Dispose();
                cmd.Dispose();
                // The tax queries use their own command object, which has no parameters. It is
                // reused for the count and for the list, with only the command text changed
                // between the two.
                SqlCommand cmdntax = new SqlCommand();
                // The count sizes m_strtax and must match the number of rows the next query
                // returns. Both use the same status='A' filter.
                cmdntax.CommandText = "Select count(*) from POS_TAXCODE where status='A'";
                cmdntax.Connection = global.conn;
                // count(*) without GROUP BY always returns exactly one row, so Read succeeds
                // whenever the query runs. The value is zero when no tax code is active.
                SqlDataReader drtax = cmdntax.ExecuteReader();
                if (drtax.Read())
                {
                    // Zero active taxes gives a 0-by-6 array. The tax loops in formats 11 and 12
                    // then run no rounds, and the gross amount equals the sub total less any
                    // discount.
                    taxcount = Convert.ToInt32(drtax[0].ToString());
                }
                drtax.Dispose();
                cmdntax.Dispose();
                // One row per active tax. Column 0 is the name, 1 the accumulated tax amount, 2
                // the accumulated second figure from CalculateTax, 3 the type, 4 the ID, 5
                // IS_Manual. Columns 1 and 2 hold amounts as "0.00" strings.
                m_strtax = new string[ taxcount, 6 ];
                // Ordered by ID so that rows line up in the same order every time.
                cmdntax.CommandText = "Select Taxname,TaxType,ID,IS_Manual from POS_TAXCODE where status='A' order by ID";
                cmdntax.Connection = global.conn;
                // var_ctr1 is the next m_strtax row to fill, advanced once per tax row read. It
                // ends equal to the number of rows the list query returned.
                int var_ctr1 = 0;
                drtax = cmdntax.ExecuteReader();
                // Each row read fills one m_strtax row in ID order. More rows than were counted
                // would index past the end of the array and throw into the catch, and no ticket
                // would print.
                while (drtax.Read())
                {
                    m_strtax[ var_ctr1, 0 ] = drtax[0].ToString();
                    m_strtax[ var_ctr1, 1 ] = "0";
                    m_strtax[ var_ctr1, 2 ] = "0";
                    m_strtax[ var_ctr1, 3 ] = drtax[1].ToString();
                    m_strtax[ var_ctr1, 4 ] = drtax[2].ToString();
                    m_strtax[ var_ctr1, 5 ] = drtax[3].ToString();
                    var_ctr1 = var_ctr1 + 1;
                }
                drtax.Dispose();
                cmdntax.Dispose();
                bool var_modify = false;
                // The outlet command is reused for the config read. Only its text changes; its
                // earlier parameter stays attached and is not referenced by this text.
                cmd.CommandText = "select MODDEL_ORD from POS_Config";
                cmd.Connection = global.conn;
                dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    if (dr["MODDEL_ORD"].ToString() != "") var_modify = Convert.ToBoolean(dr["MODDEL_ORD"]);
                }
                dr.Dispose();
                cmd.Dispose();
                // DateTime == compares ticks. dt therefore selects the live tables only when it
                // carries exactly the value Get_SYSDATE returns, time of day included. Any other
                // value, even on the same calendar day, reads the _HIS tables.
                if (global.objmain.Get_SYSDATE() == dt)
                {
                    da = new SqlDataAdapter("select * from POS_Order_TRN where dt=@dt and POSID=@poscode and Order_NO=@orderno", global.conn);
                }
                else
                {
                    da = new SqlDataAdapter("select * from POS_Order_TRN_HIS where dt=@dt and POSID=@poscode and Order_NO=@orderno", global.conn);
                }
                da.SelectCommand.Parameters.AddWithValue("@dt", dt.ToString("yyyy/MM/dd"));
                da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                // OrderNo is matched as given. Unlike PrintOrderconsol, no spaces or quotes are
                // trimmed, so the caller must pass the stored order number exactly.
                da.SelectCommand.Parameters.AddWithValue("@orderno", OrderNo ?? "");
                // With no header row, the lists stay empty. Kitchen layouts then print nothing,
                // because they loop over kitchens found in the lists, while the slip layouts still
                // print a header with an empty item section.
                da.Fill(ds);
                // OrderNo is matched exactly, so this normally loops once. With several rows, the
                // header fields come from the last row, while the items of every row are appended
                // to the same lists.
                foreach (DataRow dr1 in ds.Tables[0].Rows)
                {
                    remark = dr1["Comp_Guest"].ToString();
                    suid = dr1["UID"].ToString();
                    Tbl = dr1["tbl"].ToString();
                    // The order's Remark column is printed as the order remark (sstw). Comp_Guest
                    // goes to remark, which the formats print as "NC Guest".
                    sstw = dr1["Remark"].ToString();
                    tim = Convert.ToDateTime(dr1["Time"]).ToString("HH:mm:ss");
                    // hh:mm tt uses the current culture's AM/PM designators. In a culture without
                    // designators, tt gives an empty string and the 12-hour time carries no
                    // morning or afternoon marker.
                    Time1 = Convert.ToDateTime(dr1["Time"]).ToString("hh:mm tt");
                    Steward = dr1["stw"].ToString();
                    strdt = Convert.ToDateTime(dr1["dt"]).ToString("dd/MM/yyyy");
                    // Bill_No is empty until the order has been billed. It keys both the bill-type
                    // lookup and the delivery-platform order numbers on the kitchen tickets.
                    OrderNo1 = dr1["Bill_No"].ToString();
                    Steward1 = dr1["Pax"].ToString();
                    // The guest master is only read when the order carries a guest ID. Otherwise
                    // the guest name and phone stay empty and those ticket lines are not printed.
                    if (dr1["Guest"].ToString() != "")
                    {
                        // Guest holds an ID into POS_Guest. If several rows matched, the last
                        // one's name and phone would be kept; with none, both stay empty.
                        SqlDataAdapter daguest = new SqlDataAdapter("Select * from POS_Guest where ID=@guest", global.conn);
                        daguest.SelectCommand.Parameters.AddWithValue("@guest", dr1["Guest"].ToString());
                        DataSet ds3 = new DataSet();
                        daguest.Fill(ds3, "tbl");
                        foreach (DataRow dr3 in ds3.Tables[0].Rows)
                        {
                            Guestname = dr3["GuestName"].ToString();
                            phone = dr3["Phone"].ToString();
                        }
                    }
                    // An order with no Bill_No skips the bill lookup and keeps billtyp "P".
                    // Formats 6 and 13 therefore print PACKING for every order that has not been
                    // billed yet.
                    if (OrderNo1 != "")
                    {
                        DataSet ds3 = new DataSet();
                        SqlDataAdapter dabill;
                        // The bill table follows the same rule as the order tables: live for the
                        // system date, _HIS for other dates.
                        if (global.objmain.Get_SYSDATE() == dt)
                            dabill = new SqlDataAdapter("Select BILL_TYP from POS_BILL_TRN where Bill_No=@billno and DT=@dt", global.conn);
                        else dabill = new SqlDataAdapter("Select Bill_TYP from POS_BILL_TRN_HIS where Bill_No=@billno and DT=@dt", global.conn);
                        // The bill is matched on its number together with the same business date
                        // as the order, using the same culture-formatted date text as the other
                        // queries.
                        dabill.SelectCommand.Parameters.AddWithValue("@billno", OrderNo1);
                        dabill.SelectCommand.Parameters.AddWithValue("@dt", dt.ToString("yyyy/MM/dd"));
                        dabill.Fill(ds3, "tbl");
                        foreach (DataRow dr3 in ds3.Tables[0].Rows)
                        {
                            // When several bill rows match, the last one's type is kept. Only the
                            // exact text "D" prints DINE IN later, so "d" or "D " would print
                            // PACKING.
                            billtyp = dr3["BILL_TYP"].ToString();
                        }
                    }
                    if (global.objmain.Get_SYSDATE() == dt)
                    {
                        // Sorting by Main_Item and then S_No keeps each add-on line right after
                        // its main item on the ticket.
                        da = new SqlDataAdapter("Select * from POS_Item_trn where Order_No=@orderno and POSID=@poscode and dt=@dt order by Main_Item,S_No", global.conn);
                    }
                    else
                    {
                        da = new SqlDataAdapter("Select * from POS_Item_trn_His where Order_No=@orderno and POSID=@poscode and dt=@dt  order by Main_Item,S_No", global.conn);
                    }
                    // The header row's own Order_No keys the item query, together with the outlet
                    // and the date text used throughout the method.
                    da.SelectCommand.Parameters.AddWithValue("@orderno", dr1["Order_No"].ToString());
                    da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@dt", dt.ToString("yyyy/MM/dd"));
                    da.Fill(ds1);
                    // All the item lists grow together, one entry per order line, and the formats
                    // index them in parallel. itemvariants stays in step here and in the modify
                    // branch below.
                    foreach (DataRow dr2 in ds1.Tables[0].Rows)
                    {
                        // The ItemID text stored here is what the modify branch later compares, as
                        // a string, with the snapshot's ITEMID.
                        itemcode.Add(dr2["ItemID"].ToString());
                        // finditemdesc runs one or two more queries for each line. For an open
                        // item it swaps in any description typed for this S_No, so each line can
                        // carry its own name.
                        itemname.Add(finditemdesc(Convert.ToInt32(dr2["ItemID"]), dr1["Order_No"].ToString(), dr2["S_No"].ToString(), poscode));
                        // Quantities stay in the column's text form and are printed exactly as
                        // stored, with no rounding or reformatting by the layouts.
                        itemqty.Add(dr2["Item_Qty"].ToString());
                        // Of the layouts, only those for formats 11 and 12 read the rate, to print
                        // qty × rate per line and to build the sub total.
                        itemRate.Add(dr2["Item_Rate"].ToString());
                        // The kitchen description of the line. An item with no kitchen gets "" and
                        // forms its own group in the kitchen layouts.
                        itemprintername.Add(findItemKitchen(dr2["ItemID"].ToString()));
                        // The discount is summed as money, not percent. Example: qty 2 × rate 150
                        // × 10% = 30.
                        discount = discount + Convert.ToDouble(dr2["Item_Qty"].ToString()) * Convert.ToDouble(dr2["Item_Rate"].ToString()) * (Convert.ToDouble(dr2["Item_DISC"].ToString()) / 100);
                        // CalculateTax receives the gross line amount and the discount amount as
                        // strings. Its result is a list of taxes joined by char 2, with the fields
                        // of each tax joined by char 1: name, amount, second figure.
                        string tax = global.objmain.CalculateTax(dr2["Taxid"].ToString(), (Convert.ToDouble(dr2["Item_Qty"].ToString()) * Convert.ToDouble(dr2["Item_Rate"].ToString())).ToString(), (Convert.ToDouble(dr2["Item_Qty"].ToString()) * Convert.ToDouble(dr2["Item_Rate"].ToString()) * (Convert.ToDouble(dr2["Item_DISC"].ToString()) / 100)).ToString(), null);
                        // An empty result splits into a single empty piece. That piece matches no
                        // tax unless an active tax is named "", and a match would then fail on
                        // reading the amount field.
                        string[] tax_array = tax.Split(Convert.ToChar(2));
                        for (int i = 0; i <= tax_array.Length - 1; i++)
                        {
                            string[] arr_tax_array;
                            // Fields [1] and [2] are read only after a name match. A piece without
                            // char 1 is harmless while its text matches no tax name, but if it
                            // does match, reading [1] throws into the catch.
                            arr_tax_array = tax_array[i].Split(Convert.ToChar(1));
                            // A tax is matched to an m_strtax row by name. Names CalculateTax
                            // returns that are not among the active tax codes are dropped.
                            for (int j = 0; j <= taxcount - 1; j++)
                            {
                                if (arr_tax_array[0] != null)
                                {
                                    // Exact, case-sensitive name match. Two active taxes with the
                                    // same name would both receive the amount, because the loop
                                    // keeps checking every row after a hit.
                                    if (arr_tax_array[0].ToString() == m_strtax[j, 0])
                                    {
                                        // Running totals are kept as "0.00" strings. Each line's
                                        // tax is added before re-formatting. Example: "12.50" +
                                        // 3.75 becomes "16.25".
                                        m_strtax[j, 1] = (Convert.ToDouble(m_strtax[j, 1]) + Convert.ToDouble(arr_tax_array[1])).ToString("0.00");
                                        m_strtax[j, 2] = (Convert.ToDouble(m_strtax[j, 2]) + Convert.ToDouble(arr_tax_array[2])).ToString("0.00");
                                    }
                                }
                            }
                        }
                        // Item_remark is printed below the item, marked "**" in most kitchen
                        // layouts and "##" in the narrow and slip layouts.
                        slipname.Add(dr2["Item_remark"].ToString());
                        string strvariants = "";
                        // Variants are fetched per order line, filtered by property, outlet,
                        // order, item, serial and date. This query always reads the live
                        // POS_Variant_Trn, even for past dates.
                        SqlDataAdapter drvariant = new SqlDataAdapter("Select * from POS_Variant_Trn a,POS_Variant b where a.variant_Code=b.Variant_Code   and Property_ID=@propertyid and POSid=@poscode and Order_No=@orderno and a.ITEMid=@itemid and S_No=@sno and DT=@dt", global.conn);
                        // getPropertyID limits the variant rows to the current property, alongside
                        // the outlet, order, item, line and date filters.
                        drvariant.SelectCommand.Parameters.AddWithValue("@propertyid", global.objmain.getPropertyID().ToString());
                        drvariant.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                        drvariant.SelectCommand.Parameters.AddWithValue("@orderno", dr1["Order_No"].ToString());
                        drvariant.SelectCommand.Parameters.AddWithValue("@itemid", dr2["ITEMid"].ToString());
                        // S_No ties each variant to its exact order line, so two lines of the same
                        // item keep separate variant lists on the ticket.
                        drvariant.SelectCommand.Parameters.AddWithValue("@sno", dr2["S_No"].ToString());
                        drvariant.SelectCommand.Parameters.AddWithValue("@dt", dt.ToString("yyyy/MM/dd"));
                        DataSet dsvariants = new DataSet();
                        drvariant.Fill(dsvariants);
                        // The variant query has no ORDER BY, so the variants of one line print in
                        // the order the server returns them.
                        foreach (DataRow drvar in dsvariants.Tables[0].Rows)
                        {
                            // Each variant becomes "name #qty/" — for example "Extra Cheese #2/".
                            // The trailing slash leaves an empty last piece when the ticket splits
                            // on "/", which prints as a blank padded line.
                            strvariants = strvariants + drvar["Variant_Name"].ToString() + " #" + drvar["Variant_Qty"].ToString() + "/";
                        }
                        // An empty string marks a line without variants. The layouts that print
                        // variants test for "" and skip the variant block for that line.
                        itemvariants.Add(strvariants);
                    }
                }
                // For a modification, compares the current lines with the latest modification
                // snapshot (the highest sn in POS_Item_trn_Mod) and keeps only the differences.
                if (OrderFlag == "M")
                {
                    // i is shared by all snapshot rows. It is read only after a match has set it,
                    // except in the no-snapshot branch, where it is still 0.
                    int i;
                    i = 0;
                    SqlDataAdapter da1;
                    DataSet ds3;
                    // Snapshot quantities are summed per ITEMID. Current lines are not merged by
                    // item, so an item on two lines is compared against only one of them.
                    da = new SqlDataAdapter("Select sum(Item_Qty) as Item_Qty,ITEMID from POS_Item_trn_Mod where Order_No in(Select Order_No from POS_Order_TRN_Mod where Order_No=@orderno and POSID=@poscode) and POSID=@poscode and dt=@dt and sn=(select max(sn) from POS_item_trn_Mod where Order_No in(Select Order_No from POS_Order_TRN_Mod where Order_No=@orderno and POSID=@poscode) and POSID=@poscode and dt=@dt) group by ITEMID ", global.conn);
                    // The same three values feed every place a parameter name appears in the
                    // nested query, so the inner and outer selects always describe the same order,
                    // outlet and date.
                    da.SelectCommand.Parameters.AddWithValue("@orderno", OrderNo ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@dt", dt.ToString("yyyy/MM/dd"));
                    DataSet ds11 = new DataSet();
                    // ds11 gets one row per ITEMID with its quantity summed over the newest
                    // snapshot. With no modification recorded yet, the table has no rows.
                    da.Fill(ds11);
                    if (ds11.Tables[0].Rows.Count > 0)
                    {
                        // Each snapshot item is compared with the current quantity of its first
                        // matching line. Items that are no longer on the order are handled by the
                        // second query further down.
                        foreach (DataRow dr1 in ds11.Tables[0].Rows)
                        {
                            bool found = false;
                            // When an item appears more than once, the index of the first
                            // occurrence is used.
                            foreach (string str in itemcode)
                            {
                                if (str == dr1["ITEMID"].ToString())
                                {
                                    i = itemcode.IndexOf(str);
                                    found = true;
                                }
                            }
                            if (found)
                            {
                                // An unchanged quantity drops the line from the ticket. Removing
                                // it shifts every later index down by one in every list,
                                // itemvariants included.
                                if (Convert.ToDouble(dr1["Item_Qty"]) == Convert.ToDouble(itemqty[i]))
                                {
                                    itemcode.RemoveAt(i);
                                    itemname.RemoveAt(i);
                                    itemRate.RemoveAt(i);
                                    itemqty.RemoveAt(i);
                                    itemprintername.RemoveAt(i);
                                    slipname.RemoveAt(i);
                                    itemvariants.RemoveAt(i);
                                }
                                else if (Convert.ToDouble(dr1["Item_Qty"]) > Convert.ToDouble(itemqty[i]))
                                {
                                    // Example: snapshot 5, order now 3. The name gets "(-)" and
                                    // the quantity becomes 2, the amount taken off since the last
                                    // modification.
                                    itemname[i] = itemname[i].ToString() + "(-)";
                                    // The difference replaces the quantity as a string, so the
                                    // layouts print the change, not the new total.
                                    itemqty[i] = (Convert.ToDouble(dr1["Item_Qty"]) - Convert.ToDouble(itemqty[i])).ToString();
                                }
                                else if (Convert.ToDouble(dr1["Item_Qty"]) < Convert.ToDouble(itemqty[i]))
                                {
                                    // Example: snapshot 2, order now 5. The name gets "(+)" and
                                    // the quantity becomes 3, the amount added since the last
                                    // modification.
                                    itemname[i] = itemname[i].ToString() + "(+)";
                                    itemqty[i] = (Convert.ToDouble(itemqty[i]) - Convert.ToDouble(dr1["Item_Qty"])).ToString();
                                }
                            }
                        }
                    }
                    else
                    {
                        // With no snapshot rows, only the entry at index 0 is marked "(+)". If the
                        // item lists are empty, this throws and the outer catch reports it.
                        itemname[i] = itemname[i].ToString() + "(+)";
                    }
                    // Items that were in the latest snapshot and are no longer on the order at
                    // all. They are appended in full with "(-)".
                    da1 = new SqlDataAdapter("Select * from POS_ITEM_TRN_MOD where sn=(select max(sn) from POS_item_trn_Mod where Order_No in(Select Order_No from POS_Order_TRN_Mod where Order_No=@orderno and POSID=@poscode) and POSID=@poscode and dt=@dt) and Order_No in(Select Order_No from POS_Order_TRN_Mod where Order_No=@orderno and POSID=@poscode) and POSID=@poscode and dt=@dt and ITEMID not in(Select ITEMID from POS_ITEM_TRN where Order_No in(Select Order_No from POS_Order_TRN where Order_No=@orderno and POSID=@poscode) and POSID=@poscode and dt=@dt) ", global.conn);
                    // This query reads the live POS_ITEM_TRN and POS_Order_TRN for its comparison
                    // even when dt is a past date, while the snapshot side comes from the _Mod
                    // tables.
                    da1.SelectCommand.Parameters.AddWithValue("@orderno", OrderNo ?? "");
                    da1.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                    da1.SelectCommand.Parameters.AddWithValue("@dt", dt.ToString("yyyy/MM/dd"));
                    ds3 = new DataSet();
                    da1.Fill(ds3);
                    // Each snapshot line whose item is gone from the order is appended with the
                    // snapshot's rate and its full quantity, so the kitchen sees the whole removed
                    // amount.
                    foreach (DataRow dr2 in ds3.Tables[0].Rows)
                    {
                        itemcode.Add(dr2["ITEMID"].ToString());
                        // These rows get an empty variant entry below, so itemvariants keeps the
                        // same length as the other lists.
                        itemname.Add(finditemdesc(Convert.ToInt32(dr2["ITEMID"]), dr2["Order_No"].ToString(), dr2["S_NO"].ToString(), poscode) + "(-)");
                        // The rate comes from the snapshot row, because the item has no live line
                        // left to read it from.
                        itemRate.Add(dr2["ITEM_RATE"].ToString());
                        itemqty.Add(dr2["ITEM_Qty"].ToString());
                        // The kitchen of the removed item decides which ticket shows the "(-)"
                        // line, so each kitchen sees only its own removals.
                        itemprintername.Add(findItemKitchen(dr2["ItemID"].ToString()));
                        // A deleted item gets an empty remark so slipname stays the same length as
                        // itemname.
                        slipname.Add("");
                        itemvariants.Add("");
                    }
                }
                // order_Format selects the layout. Formats 1, 2 and 5–8 print a counter order slip
                // and also per-kitchen tickets. Format 3 prints only table tickets. Format 4
                // prints the slip for POS types 2 and 4 and kitchen tickets for every other type.
                // Formats 9–13 print only kitchen tickets. Any other value prints nothing.
                if (format == 1)
                {
                    // OrderFormat1 takes Order_Before and then Order_After, matching its
                    // linebefore, lineafter order. The kitchen layouts declare the two counts the
                    // other way round and receive them in that order.
                    OrderFormat1(posid, OrderNo, strdt, tim, suid, itemcode, itemname, itemRate, itemqty, ShowFlag, Steward, postype, Tbl, OrderFlag, sstw, slipname, remark, Order_Before, Order_After);
                    // The order's Remark goes in as orderRemark and Comp_Guest as comptype.
                    // Steward1 holds the Pax column and prints as "Pax".
                    KitchenFormat1(posid, OrderNo, strdt, tim, suid, itemcode, itemname, itemRate, itemqty, ShowFlag, Steward, postype, Tbl, itemprintername, OrderFlag, sstw, slipname, remark, Order_After, Order_Before, itemvariants, Steward1,OrderNo1);
                }
                else if (format == 2)
                {
                    // Format 2 sends the slip to the order printers and the kitchen tickets to the
                    // table-group printers chosen by KitchenFormat2.
                    OrderFormat2(posid, OrderNo, strdt, tim, suid, itemcode, itemname, itemRate, itemqty, ShowFlag, Steward, postype, Tbl, OrderFlag, sstw, slipname, remark, Order_Before, Order_After);
                    KitchenFormat2(posid, OrderNo, strdt, tim, suid, itemcode, itemname, itemRate, itemqty, ShowFlag, Steward, postype, Tbl, itemprintername, OrderFlag, sstw, slipname, remark, Order_After, Order_Before,OrderNo1);
                }
                else if (format == 3)
                {
                    // Formats without a case here print nothing, and the method still returns
                    // true.
                    TableFormat(posid, OrderNo, strdt, tim, suid, itemcode, itemname, itemRate, itemqty, ShowFlag, Steward, postype, Tbl, itemprintername, OrderFlag, sstw, slipname, remark);
                }
                else if (format == 4)
                {
                    if (postype == "2" || postype == "4")
                        OrderFormat4(posid, OrderNo, strdt, tim, suid, itemcode, itemname, itemRate, itemqty, ShowFlag, Steward, postype, Tbl, OrderFlag, sstw, slipname, remark, Order_After, Order_Before);
                    else KitchenFormat4(posid, OrderNo, strdt, tim, suid, itemcode, itemname, itemRate, itemqty, ShowFlag, Steward, postype, Tbl, itemprintername, OrderFlag, sstw, slipname, remark, Order_After, Order_Before,OrderNo1);
                }
                else if (format == 5)
                {
                    OrderFormat5(posid, OrderNo, strdt, tim, suid, itemcode, itemname, itemRate, itemqty, ShowFlag, Steward, postype, Tbl, OrderFlag, sstw, slipname, remark, Order_Before, Order_After);
                    KitchenFormat5(posid, OrderNo, strdt, tim, suid, itemcode, itemname, itemRate, itemqty, ShowFlag, Steward, postype, Tbl, itemprintername, OrderFlag, sstw, slipname, remark, Order_After, Order_Before,OrderNo1);
                }
                else if (format == 6)
                {
                    // billtyp reaches both layouts, so the slip and every kitchen ticket show the
                    // same DINE IN or PACKING line.
                    OrderFormat6(posid, OrderNo, strdt, tim, suid, itemcode, itemname, itemRate, itemqty, ShowFlag, Steward, postype, Tbl, OrderFlag, sstw, slipname, remark, billtyp, Order_Before, Order_After);
                    KitchenFormat6(posid, OrderNo, strdt, tim, suid, itemcode, itemname, itemRate, itemqty, ShowFlag, Steward, postype, Tbl, itemprintername, OrderFlag, sstw, slipname, remark, Order_After, Order_Before, billtyp,OrderNo1);
                }
                else if (format == 7)
                {
                    OrderFormat7(posid, OrderNo, strdt, tim, suid, itemcode, itemname, itemRate, itemqty, ShowFlag, Steward, postype, Tbl, OrderFlag, sstw, slipname, remark, Order_Before, Order_After);
                    KitchenFormat7(posid, OrderNo, strdt, tim, suid, itemcode, itemname, itemRate, itemqty, ShowFlag, Steward, postype, Tbl, itemprintername, OrderFlag, sstw, slipname, remark, Order_After, Order_Before,OrderNo1);
                }
                else if (format == 8)
                {
                    // Guest name and phone go to both the slip and the kitchen tickets. Either
                    // line is skipped when its value is empty.
                    OrderFormat8(posid, OrderNo, strdt, tim, suid, itemcode, itemname, itemRate, itemqty, ShowFlag, Steward, postype, Tbl, OrderFlag, sstw, slipname, remark, Guestname, phone, Order_Before, Order_After);
                    KitchenFormat8(posid, OrderNo, strdt, tim, suid, itemcode, itemname, itemRate, itemqty, ShowFlag, Steward, postype, Tbl, itemprintername, OrderFlag, sstw, slipname, remark, Order_After, Order_Before, Guestname, phone,OrderNo1);
                }
                else if (format == 9)
                {
                    // Format 9 prints the quantity before the name and includes the variant lines
                    // under each item.
                    KitchenFormat9(posid, OrderNo, strdt, tim, suid, itemcode, itemname, itemRate, itemqty, ShowFlag, Steward, postype, Tbl, itemprintername, OrderFlag, sstw, slipname, remark, Order_After, Order_Before, itemvariants,OrderNo1);
                }
                else if (format == 10)
                {
                    // Steward1 carries the Pax column for the "Pax:" field, and Steward carries
                    // the stw column for "Stw:".
                    KitchenFormat10(posid, OrderNo, strdt, tim, suid, itemcode, itemname, itemRate, itemqty, ShowFlag, Steward, postype, Tbl, itemprintername, OrderFlag, sstw, slipname, remark, Order_After, Order_Before, itemvariants, Steward1,OrderNo1);
                }
                else if (format == 11)
                {
                    // The tax table and the order-wide discount are passed in. Each kitchen ticket
                    // then shows the whole order's tax and discount, not just its own items.
                    KitchenFormat11(posid, OrderNo, strdt, tim, suid, itemcode, itemname, itemRate, itemqty, ShowFlag, Steward, postype, Tbl, itemprintername, OrderFlag, sstw, slipname, remark, Order_After, Order_Before, itemvariants, m_strtax, discount,OrderNo1);
                }
                else if (format == 12)
                {
                    // Format 12 adds guest name and phone to the amount, discount and tax block
                    // that format 11 prints.
                    KitchenFormat12(posid, OrderNo, strdt, tim, suid, itemcode, itemname, itemRate, itemqty, ShowFlag, Steward, postype, Tbl, itemprintername, OrderFlag, sstw, slipname, remark, Order_After, Order_Before, itemvariants, m_strtax, discount, Guestname, phone,OrderNo1);
                }
                else if (format == 13)
                {
                    // Format 13 uses the 12-hour time (hh:mm tt) instead of HH:mm:ss.
                    KitchenFormat13(posid, OrderNo, strdt, Time1, suid, itemcode, itemname, itemRate, itemqty, ShowFlag, Steward, postype, Tbl, itemprintername, OrderFlag, sstw, slipname, remark, Order_After, Order_Before, billtyp, itemvariants,OrderNo1);
                }
                // Reached once the chosen layout returns, whether or not it printed. Layout
                // failures have already been shown by the layout's own catch.
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error");
                return true;
            }
        }
        /// <summary>
        /// Prints a bill-modification KOT for all orders on a bill. Lines are merged by item
        /// description. When OrderFlag is "M", they are reduced to the change since the latest
        /// modification snapshot. Nothing prints when no lines remain.
        /// </summary>
        public bool PrintOrderBillModify(DateTime dt, string poscode, string BillNo, bool ShowFlag, string OrderFlag)
        {
            try
            {
                string sstw = "";
                string suid = "";
                DataSet ds = new DataSet();
                DataSet ds1 = new DataSet();
                DataSet ds2 = new DataSet();
                // itemcode, itemname, itemqty, itemRate, itemprintername and slipname are kept in
                // step. itemvariants is not filled here, and neither bill layout reads variants.
                ArrayList itemcode = new ArrayList();
                ArrayList itemname = new ArrayList();
                ArrayList itemqty = new ArrayList();
                ArrayList itemRate = new ArrayList();
                ArrayList itemTaxid = new ArrayList();
                ArrayList itemDisc = new ArrayList();
                ArrayList itemremark = new ArrayList();
                ArrayList itemprintername = new ArrayList();
                ArrayList printername = new ArrayList();
                ArrayList slipname = new ArrayList();
                ArrayList itemvariants = new ArrayList();
                int format = 0;
                string tlbl = "";
                string posname = "";
                string remark = "";
                string Steward = "";
                string Tbl = "";
                string posid = "";
                string pvar_Footer = "";
                string postype = "";
                string tim = "";
                string strdt = "";
                // Only Order_After is read from the outlet. The bill layouts take no lines-before
                // count, so their tickets start right after the reset and centring commands.
                int Order_After = 0;
                SqlCommand cmd = new SqlCommand();
                cmd.CommandText = "Select * from POS_POS_MST where ID=@poscode";
                cmd.Parameters.AddWithValue("@poscode", poscode ?? "");
                cmd.Connection = global.conn;
                SqlDataReader dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    posid = dr["POS_DESC"].ToString();
                    tlbl = dr["Header"].ToString();
                    pvar_Footer = dr["Footer"].ToString();
                    format = Convert.ToInt32(dr["order_Format"]);
                    postype = dr["POS_TYP"].ToString();
                    // Both bill layouts feed Order_After + 1 blank lines before the cut, like the
                    // order layouts.
                    Order_After = Convert.ToInt32(dr["Order_After"]);
                }
                dr.Dispose();
                cmd.Dispose();
                bool var_modify = false;
                // Defaults to false, which sends the ticket once to the bill printers through
                // KitchenFormat1Bill. A NULL or missing BM_KOT leaves that default in place.
                bool var_bmkot=false;
                cmd.CommandText = "select MODDEL_ORD,BM_KOT from POS_Config";
                cmd.Connection = global.conn;
                dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    if (dr["MODDEL_ORD"].ToString() != "") var_modify = Convert.ToBoolean(dr["MODDEL_ORD"]);
                    // The BM_KOT setting chooses whether the ticket is split per kitchen or
                    // printed once on the bill printer.
                    if (dr["BM_KOT"].ToString() != "") var_bmkot = Convert.ToBoolean(dr["BM_KOT"]);
                }
                dr.Dispose();
                cmd.Dispose();
                // Always reads the live tables for the order headers, whatever the date. Only the
                // item lines switch to history for other dates.
                SqlDataAdapter da = new SqlDataAdapter("select * from POS_Order_TRN where dt=@dt and POSID=@poscode and Order_NO in (Select Order_No from POS_ORDER_TRN where Bill_No=@billno and POSID=@poscode)", global.conn);
                da.SelectCommand.Parameters.AddWithValue("@dt", dt.ToString("yyyy/MM/dd"));
                da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                // BillNo selects the orders through the inner query. The outer filters add the
                // date and the outlet, so orders on other dates are not included.
                da.SelectCommand.Parameters.AddWithValue("@billno", BillNo ?? "");
                da.Fill(ds);
                // Header fields are overwritten per order, so the last order read supplies the
                // table, user, remark, time and steward that the ticket prints.
                foreach (DataRow dr1 in ds.Tables[0].Rows)
                {
                    suid = dr1["UID"].ToString();
                    Tbl = dr1["tbl"].ToString();
                    // Here remark is the order's Remark column, printed after "Remark  :".
                    // Comp_Guest is not read in this method.
                    remark = dr1["Remark"].ToString();
                    tim = Convert.ToDateTime(dr1["Time"]).ToString("HH:mm:ss");
                    Steward = dr1["stw"].ToString();
                    strdt = Convert.ToDateTime(dr1["dt"]).ToString("dd/MM/yyyy");
                    // Only the item lines switch between the live and the _HIS tables with the
                    // date; the header query above always reads the live table.
                    if (global.objmain.Get_SYSDATE() == dt)
                    {
                        da = new SqlDataAdapter("Select * from POS_Item_trn where Order_No=@orderno and POSID=@poscode and dt=@dt", global.conn);
                    }
                    else
                    {
                        da = new SqlDataAdapter("Select * from POS_Item_trn_His where Order_No=@orderno and POSID=@poscode and dt=@dt", global.conn);
                    }
                    da.SelectCommand.Parameters.AddWithValue("@orderno", dr1["Order_No"].ToString());
                    da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@dt", dt.ToString("yyyy/MM/dd"));
                    // Clearing ds1 before each Fill keeps lines from earlier orders from being
                    // counted twice.
                    ds1.Clear();
                    da.Fill(ds1);
                    // A line whose description is already listed adds its quantity to that entry.
                    // Any other line becomes a new entry in every list.
                    foreach (DataRow dr2 in ds1.Tables[0].Rows)
                    {
                        // Lines are merged by their printed description, not by item ID. Two open
                        // items with the same typed description count as one.
                        if (itemname.Contains(finditemdesc(Convert.ToInt32(dr2["ItemID"]), dr1["Order_No"].ToString(), dr2["S_No"].ToString(), poscode)))
                        {
                            // i counts along with the foreach, so it is always the index of the
                            // entry being compared.
                            int i = 0;
                            foreach (string str in itemname)
                            {
                                // finditemdesc runs again for every listed entry, one or two
                                // queries each time, so the number of queries grows with both the
                                // number of lines and the number of distinct names.
                                if (str == finditemdesc(Convert.ToInt32(dr2["ItemID"]), dr1["Order_No"].ToString(), dr2["S_No"].ToString(), poscode))
                                {
                                    // Quantities are summed as doubles here, so fractional
                                    // quantities are kept; a non-numeric string throws. Every entry
                                    // with a matching name is increased.
                                    itemqty[i] = Convert.ToDouble(itemqty[i]) + Convert.ToDouble(dr2["Item_Qty"].ToString());
                                }
                                i++;
                            }
                        }
                        else
                        {
                            // A new description appends one entry to each of the six lists that
                            // the bill layouts read, keeping them the same length.
                            itemcode.Add(dr2["ItemID"].ToString());
                            itemname.Add(finditemdesc(Convert.ToInt32(dr2["ItemID"]), dr1["Order_No"].ToString(), dr2["S_No"].ToString(), poscode));
                            itemqty.Add(dr2["Item_Qty"].ToString());
                            itemRate.Add(dr2["Item_Rate"].ToString());
                            itemprintername.Add(findItemKitchen(dr2["ItemID"].ToString()));
                            // A merged entry keeps the remark of its first line only. Remarks on
                            // later lines with the same name are not printed.
                            slipname.Add(dr2["Item_remark"].ToString());
                        }
                    }
                }
                if (OrderFlag == "M")
                {
                    // i2 keeps its last value between snapshot rows, but it is read only after a
                    // match in the current row has set it.
                    int i2 = 0;
                    // Only the header rows of the latest modification (the highest SNO for the
                    // bill) are walked.
                    SqlDataAdapter damod = new SqlDataAdapter("Select * from POS_Order_Trn_Mod where Bill_No=@billno and POSID=@poscode and dt=@dt and SNO=(Select max(SNO) from POS_Order_TRN_Mod where Bill_No=@billno and POSID=@poscode and dt=@dt)", global.conn);
                    damod.SelectCommand.Parameters.AddWithValue("@billno", BillNo ?? "");
                    damod.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                    damod.SelectCommand.Parameters.AddWithValue("@dt", dt.ToString("yyyy/MM/dd"));
                    DataSet dsmod = new DataSet();
                    damod.Fill(dsmod, "tbl");
                    // One header row per order in the latest modification. Each row drives its own
                    // query for that order's snapshot lines.
                    foreach (DataRow drmod in dsmod.Tables[0].Rows)
                    {
                        // The sn filter takes the highest sn across the whole bill, not per order.
                        SqlDataAdapter daitm = new SqlDataAdapter("Select * from POS_Item_Trn_Mod where Order_No=@orderno  and POSID=@poscode and dt=@dt and Bill_No=@billno and sn=(select max(sn) from POS_item_trn_Mod where POSID=@poscode and Bill_No=@billno and dt=@dt)", global.conn);
                        // The modification header's Order_No keys the snapshot lines for that
                        // order.
                        daitm.SelectCommand.Parameters.AddWithValue("@orderno", drmod["Order_No"].ToString());
                        daitm.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                        daitm.SelectCommand.Parameters.AddWithValue("@dt", dt.ToString("yyyy/MM/dd"));
                        daitm.SelectCommand.Parameters.AddWithValue("@billno", BillNo ?? "");
                        DataSet ds11 = new DataSet();
                        daitm.Fill(ds11, "tbl");
                        // Snapshot lines are not summed per item here, so each snapshot line is
                        // compared on its own against the merged quantity.
                        foreach (DataRow dr1 in ds11.Tables[0].Rows)
                        {
                            bool found = false;
                            // Matched on ITEMID against itemcode, which holds the ID of the first
                            // line merged into each description.
                            foreach (string str in itemcode)
                            {
                                if (str == dr1["ITEMID"].ToString())
                                {
                                    i2 = itemcode.IndexOf(str);
                                    found = true;
                                }
                            }
                            if (found)
                            {
                                // Equal quantities and a higher snapshot quantity both drop the
                                // line. Only increases stay on this ticket, marked "(+)" with the
                                // difference.
                                if (Convert.ToDouble(dr1["Item_Qty"]) == Convert.ToDouble(itemqty[i2]))
                                {
                                    // Removing the entry shifts every later index down by one in
                                    // all six lists, and the next snapshot row searches the
                                    // shortened lists again.
                                    itemcode.RemoveAt(i2);
                                    itemname.RemoveAt(i2);
                                    itemRate.RemoveAt(i2);
                                    itemqty.RemoveAt(i2);
                                    itemprintername.RemoveAt(i2);
                                    slipname.RemoveAt(i2);
                                }
                                else if (Convert.ToDouble(dr1["Item_Qty"]) > Convert.ToDouble(itemqty[i2]))
                                {
                                    itemcode.RemoveAt(i2);
                                    itemname.RemoveAt(i2);
                                    itemRate.RemoveAt(i2);
                                    itemqty.RemoveAt(i2);
                                    itemprintername.RemoveAt(i2);
                                    slipname.RemoveAt(i2);
                                }
                                else if (Convert.ToDouble(dr1["Item_Qty"]) < Convert.ToDouble(itemqty[i2]))
                                {
                                    // Example: snapshot 2, bill now 5. The name gets "(+)" and the
                                    // quantity becomes 3.
                                    itemname[i2] = itemname[i2] + "(+)";
                                    // The stored difference is a string, while merged quantities
                                    // above are doubles. Both kinds print through ToString in the
                                    // layouts.
                                    itemqty[i2] = (Convert.ToDouble(itemqty[i2]) - Convert.ToDouble(dr1["Item_Qty"])).ToString();
                                }
                            }
                        }
                    }
                }
                // Without lines, nothing is printed and true is still returned.
                if (itemcode.Count > 0)
                    if (var_bmkot)
                        KitchenFormat1BillKitchen(posid, BillNo, strdt, tim, suid, itemcode, itemname, itemRate, itemqty, ShowFlag, Steward, postype, Tbl, itemprintername, OrderFlag, remark, slipname, Order_After);
                    else
                        KitchenFormat1Bill(posid, BillNo, strdt, tim, suid, itemcode, itemname, itemRate, itemqty, ShowFlag, Steward, postype, Tbl, itemprintername, OrderFlag, remark, slipname, Order_After);
                return true;
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error");
                return true;
            }
        }
        /// <summary>
        /// Prints a table-transfer notice to every kitchen that has items on the moved orders. With
        /// OrderNo "ALL", it covers every open (STS 'O') order now on totbl for the date.
        /// </summary>
        public bool PrintTableTransfer(DateTime dt, string poscode, string OrderNo,string fromtbl,string totbl)
        {
            try
            {
                SqlDataAdapter da;
                string sstw = "";
                string suid = "";
                DataSet ds = new DataSet();
                DataSet ds1 = new DataSet();
                DataSet ds2 = new DataSet();
                ArrayList itemcode = new ArrayList();
                ArrayList itemname = new ArrayList();
                ArrayList itemqty = new ArrayList();
                ArrayList itemRate = new ArrayList();
                ArrayList itemTaxid = new ArrayList();
                ArrayList itemDisc = new ArrayList();
                ArrayList itemremark = new ArrayList();
                ArrayList itemprintername = new ArrayList();
                ArrayList printername = new ArrayList();
                ArrayList slipname = new ArrayList();
                ArrayList itemvariants = new ArrayList();
                int format = 0;
                string tlbl = "";
                string posname = "";
                string remark = "";
                string Steward = "";
                string Tbl = "";
                string posid = "";
                string pvar_Footer = "";
                string postype = "";
                string tableid = "";
                string tim = "";
                string strdt = "";
                SqlCommand cmd = new SqlCommand();
                cmd.CommandText = "Select * from POS_POS_MST where ID=@poscode";
                cmd.Parameters.AddWithValue("@poscode", poscode ?? "");
                cmd.Connection = global.conn;
                SqlDataReader dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    // posid holds the outlet description, which TableTransfer prints after "POS
                    // :".
                    posid = dr["POS_DESC"].ToString();
                    tlbl = dr["Header"].ToString();
                    pvar_Footer = dr["Footer"].ToString();
                    format = Convert.ToInt32(dr["order_Format"]);
                    postype = dr["POS_TYP"].ToString();
                }
                dr.Dispose();
                cmd.Dispose();
                // Both statements get every parameter. Values for names the SQL text does not use
                // are ignored.
                if (OrderNo == "ALL")
                    da = new SqlDataAdapter("select * from POS_Order_TRN where dt=@dt and POSID=@poscode  and Tbl=@totbl and STS='O' ", global.conn);
                else
                    da = new SqlDataAdapter("select * from POS_Order_TRN where dt=@dt and POSID=@poscode and Order_NO=@orderno", global.conn);
                da.SelectCommand.Parameters.AddWithValue("@dt", dt.ToString("yyyy/MM/dd"));
                da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                // totbl is attached to both statements, but only the ALL query references it, to
                // find the open orders now on the destination table.
                da.SelectCommand.Parameters.AddWithValue("@totbl", totbl ?? "");
                // With "ALL", @orderno receives the literal text ALL, which that query never
                // references.
                da.SelectCommand.Parameters.AddWithValue("@orderno", OrderNo ?? "");
                da.Fill(ds);
                foreach (DataRow dr1 in ds.Tables[0].Rows)
                {
                    // Each order overwrites these fields. Only strdt and tim reach the notice, as
                    // its date and time.
                    suid = dr1["UID"].ToString();
                    tableid = dr1["tbl"].ToString();
                    remark = dr1["Remark"].ToString();
                    tim = Convert.ToDateTime(dr1["Time"]).ToString("HH:mm:ss");
                    Tbl = dr1["stw"].ToString();
                    strdt = Convert.ToDateTime(dr1["dt"]).ToString("dd/MM/yyyy");
                    if (global.objmain.Get_SYSDATE() == dt)
                    {
                        da = new SqlDataAdapter("Select * from POS_Item_trn where Order_No=@orderno and POSID=@poscode and dt=@dt", global.conn);
                    }
                    else
                    {
                        da = new SqlDataAdapter("Select * from POS_Item_trn_His where Order_No=@orderno and POSID=@poscode and dt=@dt", global.conn);
                    }
                    // The header's Order_No keys the item lines. ItemID is the only field used
                    // from them.
                    da.SelectCommand.Parameters.AddWithValue("@orderno", dr1["Order_No"].ToString());
                    da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@dt", dt.ToString("yyyy/MM/dd"));
                    // ds1 is not cleared, so rows from earlier orders stay and are walked again.
                    // That repeats kitchens, but TableTransfer removes the repeats.
                    da.Fill(ds1);
                    foreach (DataRow dr2 in ds1.Tables[0].Rows)
                    {
                        // Only each line's kitchen is kept. Names and quantities are not printed
                        // on a transfer notice.
                        itemprintername.Add(findItemKitchen(dr2["ItemID"].ToString()));
                        slipname.Add(dr2["Item_remark"].ToString());
                    }
                }
                // fromtbl is passed as the tbl argument, so From Table shows the caller's value,
                // not the order's tbl column.
                TableTransfer(posid, OrderNo, strdt, tim, suid, fromtbl, itemprintername, totbl);
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error");
                return true;
            }
        }
        /// <summary>
        /// Sends bytes to a Windows printer as a RAW spool job, so the printer gets the ESC/POS
        /// codes as they are. Throws Win32Exception when the printer cannot be opened, or when a
        /// document or page cannot be started.
        /// </summary>
        internal static void Print(string printerName, byte[] document)
        {
            // DOC_INFO_1 describes the job: RAW as the data type, so the spooler passes the bytes
            // through without rendering, and a fixed document name that appears in the print
            // queue.
            NativeMethods.DOC_INFO_1 DI = new NativeMethods.DOC_INFO_1();
            DI.pDataType = "RAW";
            DI.pDocName = "POS PRINT";
            // Starts as a zero handle. OpenPrinter fills it on success and it is used by every
            // spooler call that follows.
            IntPtr hPrinter = new IntPtr(0);
            // Normalize gives the printer name Unicode form C before it is looked up.
            if (NativeMethods.OpenPrinter(printerName.Normalize(), out hPrinter, IntPtr.Zero))
            {
                // Level 1 matches the DOC_INFO_1 structure passed as the third argument.
                if (NativeMethods.StartDocPrinter(hPrinter, 1, DI))
                {
                    Int32 dwWritten;
                    // bytes is the caller's array itself, not a copy. Print only reads it, so the
                    // caller's buffer is unchanged.
                    Byte[] bytes = document;
                    // The bytes are copied to unmanaged memory for WritePrinter and freed once the
                    // page has been written.
                    IntPtr pUnmanagedBytes = Marshal.AllocCoTaskMem(bytes.Length);
                    Marshal.Copy(bytes, 0, pUnmanagedBytes, bytes.Length);
                    if (NativeMethods.StartPagePrinter(hPrinter))
                    {
                        // The return value and dwWritten are not checked, so a short or failed
                        // write still counts as printed.
                        NativeMethods.WritePrinter(hPrinter, pUnmanagedBytes, bytes.Length, out dwWritten);
                        // Each call to Print creates a single document with a single page, however
                        // long the ticket is.
                        NativeMethods.EndPagePrinter(hPrinter);
                    }
                    else
                    {
                        // This throw skips FreeCoTaskMem, EndDocPrinter and ClosePrinter.
                        throw new Win32Exception();
                    }
                    Marshal.FreeCoTaskMem(pUnmanagedBytes);
                    // EndDocPrinter completes the job, after which the spooler hands the bytes to
                    // the printer.
                    NativeMethods.EndDocPrinter(hPrinter);
                }
                else
                {
                    throw new Win32Exception();
                }

                // ClosePrinter releases the handle obtained from OpenPrinter.
                NativeMethods.ClosePrinter(hPrinter);
            }
            else
            {
                // The parameterless Win32Exception takes its code from Marshal.GetLastWin32Error.
                // The layout methods catch it and show its message in a message box.
                throw new Win32Exception();
            }
        }
        /// <summary>
        /// Turns a kitchen description back into its ID. When more than one kitchen has the same
        /// description, the last row wins. Returns "" when none matches.
        /// </summary>
        private string findkitcode(string kitdesc)
        {
            string kitcode = "";
            // Matched on the description text exactly as findItemKitchen returned it, so grouping
            // and printer lookup use the same key.
            SqlDataAdapter da = new SqlDataAdapter("select * from POS_KIT_MST where KIT_Desc=@kitdesc", global.conn);
            da.SelectCommand.Parameters.AddWithValue("@kitdesc", kitdesc ?? "");
            DataSet ds = new DataSet();
            da.Fill(ds);
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // The ID is returned as text and goes straight into the printer query's @kitcode
                // parameter.
                kitcode = dr["ID"].ToString();
            }
            // An unknown description returns "". The printer query then receives "" as @kitcode.
            return kitcode;
        }
        /// <summary>
        /// Delivery-platform order numbers linked to a bill. Flag "Z" and "S" rows are printed on
        /// tickets and other flags are ignored. dt must be in dd/MM/yyyy form with the current
        /// culture's date separator, as the tickets pass it.
        /// </summary>
        private DataSet findAggOrders(string BillNo, string dt)
        {
            // Bill_no and DT tie the platform order numbers to the bill. An unbilled order passes
            // "" as BillNo.
            SqlDataAdapter da = new SqlDataAdapter("Select SOrder_No,Flag from POS_AGG_Order where  Bill_no=@billno and DT=@dt", global.conn);
            da.SelectCommand.Parameters.AddWithValue("@billno", BillNo ?? "");
            // ParseExact with a null provider uses the current culture. That culture's date
            // separator stands in for each "/" in both patterns. A dt in any other shape throws
            // FormatException into the caller's catch.
            da.SelectCommand.Parameters.AddWithValue("@dt", DateTime.ParseExact(dt, "dd/MM/yyyy", null).ToString("yyyy/MM/dd"));
            DataSet ds = new DataSet();
            da.Fill(ds, "tbl");
            // Fill creates table "tbl" even when no row matches, so callers can loop over
            // Tables[0] without checking that the table exists.
            return ds;
        }
        /// <summary>
        /// Kitchen ticket, 42 columns wide, one per distinct kitchen: name, qty, remark and variant
        /// lines, followed by delivery-platform order numbers. It prints to every Flag 'K' printer
        /// set up for the kitchen on this machine, or sets the preview text. Returns false on any
        /// error, and earlier kitchens may already have printed.
        /// </summary>
        private bool KitchenFormat1(string posName, string OrderNo, string dt, string time, string uid, ArrayList itemcode, ArrayList itemname, ArrayList itemRate, ArrayList itemqty, bool ShowFlag, string Steward, string postype, string tbl, ArrayList itemKit, string OrderFlag, string orderRemark, ArrayList itemremark, string comptype, int lineafter, int linebefore, ArrayList itemvariants, string pax,string BillNo)
        {
            try
            {
                // PrinterKit ends up holding each kitchen description once, in the order of the
                // first line that carries it.
                ArrayList PrinterKit = new ArrayList();
                // Collects distinct kitchens in first-seen order. An item with no kitchen adds "",
                // which findkitcode maps to no printer.
                foreach (string str in itemKit)
                {
                    if (PrinterKit.Contains(str))
                    {
                    }
                    else
                    {
                        PrinterKit.Add(str);
                    }
                }
                string strPrint;
                strPrint = "";
                // ip is a kitchen description. It prints as the Department line and is turned into
                // the printer key below.
                foreach (string ip in PrinterKit)
                {
                    // When printing, each kitchen starts fresh. In preview, the text keeps
                    // growing, so the last Set_ReturnValue holds every kitchen's ticket.
                    if (!ShowFlag) strPrint = "";
                    // A new stream is created for each kitchen. ToArray reads it after the using
                    // block has closed the writer, which works because a closed MemoryStream still
                    // returns its bytes.
                    MemoryStream stream = new MemoryStream();
                    // BinaryWriter encodes chars as UTF-8, so any character above 127 in a name or
                    // remark becomes two or more bytes.
                    using (BinaryWriter writer = new BinaryWriter(stream))
                    {

                        // ESC @ resets the printer, and ESC a 1 centres the text.
                        strPrint = strPrint + Convert.ToChar(27).ToString() + Convert.ToChar(64).ToString();
                        strPrint = strPrint + Convert.ToChar(27).ToString() + Convert.ToChar(97).ToString() + Convert.ToChar(1).ToString();
                        // Runs linebefore+1 times: 0 feeds one blank line.
                        for (int lb = 0; lb <= linebefore; lb++)
                        {
                            strPrint = strPrint + "\n";
                        }
                        // The four flag tests are separate, but OrderFlag can equal only one of
                        // them. Any other value, including "", prints no banner.
                        if (OrderFlag == "C")
                        {
                            // ESC ! sets the print mode for the following text. 16 is used for the
                            // status banners and 8 for the normal body.
                            strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "******************VOID*******************\n";
                        }
                        if (OrderFlag == "M")
                        {
                            strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "***************MODIFIED****************\n";
                        }
                        if (OrderFlag == "R")
                        {
                            strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "*************RUNNING TABLE************\n";
                        }
                        if (OrderFlag == "O")
                        {
                            strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "****************REPRINT***************\n";
                        }
                        // Each ESC ! mode stays in force for the lines that follow until the next
                        // ESC ! command.
                        strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(8).ToString() + "Outlet : " + posName + "\n";
                        // This line carries no mode command, so it prints in the mode set on the
                        // Outlet line.
                        strPrint = strPrint + "Department : " + ip + "\n";
                        // POS types 0 and 8 label tbl as a table and type 3 as a room. Other types
                        // print neither line.
                        if (postype == "0" ||  postype=="8") strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "Table : " + tbl + "\n";
                        if (postype == "3") strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "Room : " + tbl + "\n";
                        // The header widths 19/14/9 add up to 42, the width of the separator
                        // lines.
                        strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(8).ToString() + "KOT No             Date          Time     \n";
                        // Fixed column widths 19/14/9 line up under the header above. Values that
                        // are too long push the later columns right.
                        strPrint = strPrint + OrderNo.PadRight(19) + dt.PadRight(14) + time.PadRight(9) + "\n";
                        // Only dine-in (0) and room (3) types show pax and steward.
                        if (postype == "0"  || postype=="3") strPrint = strPrint + "UID: " + uid.PadRight(12) + "Pax: " + pax.PadRight(3) + "Stw: " + Steward.PadRight(10) + "\n";
                        else strPrint = strPrint + "User ID  : " + uid.PadRight(12) + "\n";
                        // Only the remark switches to mode 16. The NC Guest line after it keeps
                        // that mode until the separator sets mode 8 again.
                        if (orderRemark != "") strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "Remark  : " + orderRemark + "\n";
                        if (comptype != "") strPrint = strPrint + "NC Guest: " + comptype + "\n";                        
                        // The separator sets mode 8 for the item block, whatever mode the header
                        // lines left.
                        strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(8).ToString() + "------------------------------------------\n";
                        strPrint = strPrint + "Item Name                              Qty\n";
                        strPrint = strPrint + "------------------------------------------\n";
                        // Walks every line of the order and prints only those of kitchen ip. Each
                        // ticket therefore lists its own lines in order-line order.
                        for (int i = 0; i <= itemname.Count - 1; i++)
                        {
                            // Only this kitchen's items. itemKit, itemname, itemqty, itemremark
                            // and itemvariants are indexed together. If any list is shorter, this
                            // throws and the method returns false.
                            if (ip == itemKit[i].ToString())
                            {
                                // Names longer than 36 characters wrap: the first 36 with the qty,
                                // the rest on the next line. Example: a 40-character name prints
                                // 36 + qty, then 4 characters padded to 40.
                                if (itemname[i].ToString().Length <= 36)
                                    strPrint = strPrint + itemname[i].ToString().PadRight(36) + itemqty[i].ToString().PadLeft(5) + "\n";
                                else
                                {
                                    strPrint = strPrint + itemname[i].ToString().Substring(0, 36) + itemqty[i].ToString().PadLeft(5) + "\n";
                                    strPrint = strPrint + itemname[i].ToString().Substring(36).PadRight(40) + "\n";
                                }
                                // Remarks are indented three spaces and marked "**". An empty
                                // remark prints nothing.
                                if(itemremark[i].ToString()!="") strPrint = strPrint + "   **" + itemremark[i].ToString().PadRight(37) + "\n";
                                if (itemvariants[i].ToString() != "")
                                {
                                    // Each "/"-separated variant gets its own line. The trailing
                                    // "/" leaves an empty piece, which prints as a blank padded
                                    // line.
                                    string[] vars = itemvariants[i].ToString().Split('/');
                                    foreach (string str in vars)
                                    {
                                        // Each piece is already "name #qty" and is padded to 40
                                        // characters.
                                        strPrint = strPrint + str.ToString().PadRight(40) + "\n";
                                    }
                                }
                            }
                        }
                        strPrint = strPrint + "------------------------------------------\n";
                        DataSet dszomato;
                        // The platform lookup runs once per kitchen ticket, with the same bill and
                        // date each time.
                        dszomato = findAggOrders(BillNo, dt);
                        foreach (DataRow dr in dszomato.Tables[0].Rows)
                        {
                            // Only flags Z and S print a line, each with its own label. Other
                            // flags add nothing.
                            if (dr["Flag"].ToString() == "Z")
                            {
                                strPrint = strPrint + "Zomato Order No:" + dr["SOrder_No"].ToString() + "\n";
                            }
                            else if (dr["Flag"].ToString() == "S")
                            {
                                strPrint = strPrint + "Swiggy Order No:" + dr["SOrder_No"].ToString() + "\n";
                            }
                        }
                        // Runs lineafter+1 times before the cut command, so the paper clears the
                        // cutter.
                        for (int i = 0; i <= lineafter; i++)
                        {
                            strPrint = strPrint + "\n";
                        }
                        // ESC i is the partial-cut command.
                        strPrint = strPrint + Convert.ToChar(27).ToString() + "i";
                        // The text is written as its UTF-8 characters alone, with no length
                        // prefix ahead of them.
                        writer.Write(strPrint.ToCharArray());
                        // These two raw bytes are appended after the text exactly as the other
                        // formats append them.
                        writer.Write((byte)66);
                        writer.Write((byte)3);
                        // Flush pushes the buffered bytes into stream before the using block ends.
                        writer.Flush();
                    }
                    if (!ShowFlag)
                    {
                        // Printers are matched by kitchen ID and this machine's name. With no
                        // matching row, the ticket is quietly not printed.
                        SqlDataAdapter da1 = new SqlDataAdapter("select * from POS_Printer where Flag='K' and KIT_CODE=@kitcode and MachineName=@machine", global.conn);
                        // The kitchen description is turned back into its ID for the KIT_CODE
                        // match.
                        da1.SelectCommand.Parameters.AddWithValue("@kitcode", findkitcode(ip));
                        // Get_MachineName limits printing to printers set up for this workstation.
                        da1.SelectCommand.Parameters.AddWithValue("@machine", global.objmain.Get_MachineName());
                        DataSet ds3 = new DataSet();
                        // Every matching row gets the same bytes, so two printer rows for one
                        // kitchen print two copies.
                        da1.Fill(ds3);
                        foreach (DataRow dr in ds3.Tables[0].Rows)
                        {
                            // A Print failure jumps to the catch, so later printers and later
                            // kitchens print nothing.
                            Print(dr["Printer"].ToString(), stream.ToArray());
                        }
                    }
                    else
                    {
                        // Each pass overwrites the return value with the text built so far.
                        global.objmain.Set_ReturnValue(strPrint);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                // The message box blocks until it is dismissed. PrintOrder then carries on and
                // still returns true.
                MessageBox.Show(ex.Message.ToString(), "Error");
                return false;
            }
        }

        /// <summary>
        /// Same as KitchenFormat1, plus guest name and phone lines and a "Server" label in place of
        /// pax. Variants are not printed.
        /// </summary>
        private bool KitchenFormat8(string posName, string OrderNo, string dt, string time, string uid, ArrayList itemcode, ArrayList itemname, ArrayList itemRate, ArrayList itemqty, bool ShowFlag, string Steward, string postype, string tbl, ArrayList itemKit, string OrderFlag, string orderRemark, ArrayList itemremark, string comptype, int lineafter, int linebefore, string GuestName, string Phone,string BillNo)
        {
            try
            {
                ArrayList PrinterKit = new ArrayList();
                foreach (string str in itemKit)
                {
                    if (PrinterKit.Contains(str))
                    {
                    }
                    else
                    {
                        PrinterKit.Add(str);
                    }
                }
                string strPrint;
                strPrint = "";
                foreach (string ip in PrinterKit)
                {
                    if (!ShowFlag) strPrint = "";
                    MemoryStream stream = new MemoryStream();
                    using (BinaryWriter writer = new BinaryWriter(stream))
                    {
                        strPrint = strPrint + Convert.ToChar(27).ToString() + Convert.ToChar(64).ToString();
                        strPrint = strPrint + Convert.ToChar(27).ToString() + Convert.ToChar(97).ToString() + Convert.ToChar(1).ToString();
                        for (int lb = 0; lb <= linebefore; lb++)
                        {
                            strPrint = strPrint + "\n";
                        }
                        if (OrderFlag == "C")
                        {
                            strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "******************VOID*******************\n";
                        }
                        if (OrderFlag == "M")
                        {
                            strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "***************MODIFIED****************\n";
                        }
                        if (OrderFlag == "R")
                        {
                            strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "*************RUNNING TABLE************\n";
                        }
                        if (OrderFlag == "O")
                        {
                            strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "****************REPRINT***************\n";
                        }
                        strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(8).ToString() + "Outlet : " + posName + "\n";
                        strPrint = strPrint + "Department : " + ip + "\n";
                        if (postype == "0" ||  postype=="8") strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "Table : " + tbl + "\n";
                        if(postype=="3") strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "Room : " + tbl + "\n";
                        // Guest lines appear only when the order has a guest in the guest master.
                        if (GuestName !="") strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(8).ToString() + "Guest Name: " + GuestName.PadRight(28) + "\n";
                        // The phone is padded to 27, so with the 13-character label the line is 40
                        // wide. The name line above is 12 + 28, also 40.
                        if (Phone != "") strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(8).ToString() + "Guest Phone: " + Phone.PadRight(27) + "\n";
                        strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(8).ToString() + "KOT No             Date          Time     \n";
                        strPrint = strPrint + OrderNo.PadRight(19) + dt.PadRight(14) + time.PadRight(9) + "\n";
                        // Types 0 and 3 print "Server : " with the stw column in a 10-wide field
                        // after the 12-wide user ID: 11 + 12 + 9 + 10 = 42 characters.
                        if (postype == "0"  || postype=="3") strPrint = strPrint + "User ID  : " + uid.PadRight(12) +"Server : "+ Steward.PadRight(10) + "\n";
                        else strPrint = strPrint + "User ID  : " + uid.PadRight(12) + "\n";
                        if (orderRemark != "") strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "Remark  : " + orderRemark + "\n";
                        if (comptype != "") strPrint = strPrint + "NC Guest: " + comptype + "\n";
                        strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(8).ToString() + "------------------------------------------\n";
                        strPrint = strPrint + "Item Name                              Qty\n";
                        strPrint = strPrint + "------------------------------------------\n";
                        for (int i = 0; i <= itemname.Count - 1; i++)
                        {
                            if (ip == itemKit[i].ToString())
                            {
                                if (itemname[i].ToString().Length <= 36)
                                    strPrint = strPrint + itemname[i].ToString().PadRight(36) + itemqty[i].ToString().PadLeft(5) + "\n";
                                else
                                {
                                    strPrint = strPrint + itemname[i].ToString().Substring(0, 36) + itemqty[i].ToString().PadLeft(5) + "\n";
                                    strPrint = strPrint + itemname[i].ToString().Substring(36).PadRight(40) + "\n";
                                }
                                // An item here is followed only by its remark. This layout takes
                                // no variant list.
                                if(itemremark[i].ToString()!="") strPrint = strPrint + "   **" + itemremark[i].ToString().PadRight(37) + "\n";
                            }
                        }
                        strPrint = strPrint + "------------------------------------------\n";
                        DataSet dszomato;
                        // BillNo is the order's Bill_No, which is empty until the order is billed.
                        dszomato = findAggOrders(BillNo, dt);
                        foreach (DataRow dr in dszomato.Tables[0].Rows)
                        {
                            if (dr["Flag"].ToString() == "Z")
                            {
                                strPrint = strPrint + "Zomato Order No:" + dr["SOrder_No"].ToString() + "\n";
                            }
                            else if (dr["Flag"].ToString() == "S")
                            {
                                strPrint = strPrint + "Swiggy Order No:" + dr["SOrder_No"].ToString() + "\n";
                            }
                        }
                        for (int i = 0; i <= lineafter; i++)
                        {
                            strPrint = strPrint + "\n";
                        }
                        strPrint = strPrint + Convert.ToChar(27).ToString() + "i";
                        writer.Write(strPrint.ToCharArray());
                        writer.Write((byte)66);
                        writer.Write((byte)3);
                        writer.Flush();
                    }
                    if (!ShowFlag)
                    {
                        SqlDataAdapter da1 = new SqlDataAdapter("select * from POS_Printer where Flag='K' and KIT_CODE=@kitcode and MachineName=@machine", global.conn);
                        da1.SelectCommand.Parameters.AddWithValue("@kitcode", findkitcode(ip));
                        da1.SelectCommand.Parameters.AddWithValue("@machine", global.objmain.Get_MachineName());
                        DataSet ds3 = new DataSet();
                        da1.Fill(ds3);
                        foreach (DataRow dr in ds3.Tables[0].Rows)
                        {
                            Print(dr["Printer"].ToString(), stream.ToArray());
                        }
                    }
                    else
                    {
                        global.objmain.Set_ReturnValue(strPrint);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error");
                return false;
            }
        }
        /// <summary>
        /// Kitchen ticket with quantity first, then name, plus variants. Same flow as
        /// KitchenFormat1.
        /// </summary>
        private bool KitchenFormat9(string posName, string OrderNo, string dt, string time, string uid, ArrayList itemcode, ArrayList itemname, ArrayList itemRate, ArrayList itemqty, bool ShowFlag, string Steward, string postype, string tbl, ArrayList itemKit, string OrderFlag, string orderRemark, ArrayList itemremark, string comptype, int lineafter, int linebefore, ArrayList itemvariants,string BillNo)
        {
            try
            {
                ArrayList PrinterKit = new ArrayList();
                foreach (string str in itemKit)
                {
                    if (PrinterKit.Contains(str))
                    {
                    }
                    else
                    {
                        PrinterKit.Add(str);
                    }
                }
                string strPrint;
                strPrint = "";
                foreach (string ip in PrinterKit)
                {
                    if (!ShowFlag) strPrint = "";
                    MemoryStream stream = new MemoryStream();
                    using (BinaryWriter writer = new BinaryWriter(stream))
                    {
                        strPrint = strPrint + Convert.ToChar(27).ToString() + Convert.ToChar(64).ToString();
                        strPrint = strPrint + Convert.ToChar(27).ToString() + Convert.ToChar(97).ToString() + Convert.ToChar(1).ToString();
                        for (int lb = 0; lb <= linebefore; lb++)
                        {
                            strPrint = strPrint + "\n";
                        }
                        if (OrderFlag == "C")
                        {
                            strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "******************VOID*******************\n";
                        }
                        if (OrderFlag == "M")
                        {
                            strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "***************MODIFIED****************\n";
                        }
                        if (OrderFlag == "R")
                        {
                            strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "*************RUNNING TABLE************\n";
                        }
                        if (OrderFlag == "O")
                        {
                            strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "****************REPRINT***************\n";
                        }
                        strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(8).ToString() + "Outlet : " + posName + "\n";
                        strPrint = strPrint + "Department : " + ip + "\n";
                        if (postype == "0" ||  postype=="8") strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "Table : " + tbl + "\n";
                        if (postype == "3") strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "Room : " + tbl + "\n";
                        strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(8).ToString() + "KOT No             Date          Time     \n";
                        strPrint = strPrint + OrderNo.PadRight(19) + dt.PadRight(14) + time.PadRight(9) + "\n";
                        // Format 9 uses the "Server" label for types 0 and 3 and has no pax field.
                        if (postype == "0"  || postype=="3") strPrint = strPrint + "User ID  : " + uid.PadRight(12) +"Server : "+ Steward.PadRight(10) + "\n";
                        else strPrint = strPrint + "User ID  : " + uid.PadRight(12) + "\n";
                        if (orderRemark != "") strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "Remark  : " + orderRemark + "\n";
                        if (comptype != "") strPrint = strPrint + "NC Guest: " + comptype + "\n";
                        strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(8).ToString() + "------------------------------------------\n";
                        // The quantity comes first in a 5-wide column, then the name.
                        strPrint = strPrint + "Qty  Item Name                          \n";
                        strPrint = strPrint + "------------------------------------------\n";
                        for (int i = 0; i <= itemname.Count - 1; i++)
                        {
                            if (ip == itemKit[i].ToString())
                            {
                                // The qty column is left-aligned in 5 characters. Names over 36
                                // characters wrap onto a second line with no indent.
                                if (itemname[i].ToString().Length <= 36)
                                    strPrint = strPrint + itemqty[i].ToString().PadRight(5) + itemname[i].ToString().PadRight(36) + "\n";
                                else
                                {
                                    // Example: qty "2" with a 40-character name prints "2    "
                                    // plus the first 36 characters, then the last 4 padded to 40.
                                    strPrint = strPrint + itemqty[i].ToString().PadRight(5) + itemname[i].ToString().Substring(0, 36) + "\n";
                                    strPrint = strPrint + itemname[i].ToString().Substring(36).PadRight(40) + "\n";
                                }
                                if(itemremark[i].ToString()!="") strPrint = strPrint + "   **" + itemremark[i].ToString().PadRight(37) + "\n";
                                if (itemvariants[i].ToString() != "")
                                {
                                    string[] vars = itemvariants[i].ToString().Split('/');
                                    foreach (string str in vars)
                                    {
                                        // Variant pieces print flush left in 40 columns, not
                                        // indented under the name.
                                        strPrint = strPrint + str.ToString().PadRight(40) + "\n";
                                    }
                                }
                            }
                        }
                        strPrint = strPrint + "------------------------------------------\n";
                        DataSet dszomato;
                        dszomato = findAggOrders(BillNo, dt);
                        foreach (DataRow dr in dszomato.Tables[0].Rows)
                        {
                            if (dr["Flag"].ToString() == "Z")
                            {
                                strPrint = strPrint + "Zomato Order No:" + dr["SOrder_No"].ToString() + "\n";
                            }
                            else if (dr["Flag"].ToString() == "S")
                            {
                                strPrint = strPrint + "Swiggy Order No:" + dr["SOrder_No"].ToString() + "\n";
                            }
                        }
                        for (int i = 0; i <= lineafter; i++)
                        {
                            strPrint = strPrint + "\n";
                        }
                        strPrint = strPrint + Convert.ToChar(27).ToString() + "i";
                        writer.Write(strPrint.ToCharArray());
                        writer.Write((byte)66);
                        writer.Write((byte)3);
                        writer.Flush();
                    }
                    if (!ShowFlag)
                    {
                        SqlDataAdapter da1 = new SqlDataAdapter("select * from POS_Printer where Flag='K' and KIT_CODE=@kitcode and MachineName=@machine", global.conn);
                        da1.SelectCommand.Parameters.AddWithValue("@kitcode", findkitcode(ip));
                        da1.SelectCommand.Parameters.AddWithValue("@machine", global.objmain.Get_MachineName());
                        DataSet ds3 = new DataSet();
                        da1.Fill(ds3);
                        foreach (DataRow dr in ds3.Tables[0].Rows)
                        {
                            Print(dr["Printer"].ToString(), stream.ToArray());
                        }
                    }
                    else
                    {
                        global.objmain.Set_ReturnValue(strPrint);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error");
                return false;
            }
        }

        
        /// <summary>
        /// Quantity-first ticket with a double-height outlet and table (ESC ! 32), pax, and the
        /// wrapped name part indented under the name column.
        /// </summary>
        private bool KitchenFormat10(string posName, string OrderNo, string dt, string time, string uid, ArrayList itemcode, ArrayList itemname, ArrayList itemRate, ArrayList itemqty, bool ShowFlag, string Steward, string postype, string tbl, ArrayList itemKit, string OrderFlag, string orderRemark, ArrayList itemremark, string comptype, int lineafter, int linebefore, ArrayList itemvariants, string pax,string BillNo)
        {
            try
            {
                ArrayList PrinterKit = new ArrayList();
                foreach (string str in itemKit)
                {
                    if (PrinterKit.Contains(str))
                    {
                    }
                    else
                    {
                        PrinterKit.Add(str);
                    }
                }
                string strPrint;
                strPrint = "";
                foreach (string ip in PrinterKit)
                {
                    if (!ShowFlag) strPrint = "";
                    MemoryStream stream = new MemoryStream();
                    using (BinaryWriter writer = new BinaryWriter(stream))
                    {
                        strPrint = strPrint + Convert.ToChar(27).ToString() + Convert.ToChar(64).ToString();
                        strPrint = strPrint + Convert.ToChar(27).ToString() + Convert.ToChar(97).ToString() + Convert.ToChar(1).ToString();
                        for (int lb = 0; lb <= linebefore; lb++)
                        {
                            strPrint = strPrint + "\n";
                        }
                        if (OrderFlag == "C")
                        {
                            strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "******************VOID*******************\n";
                        }
                        if (OrderFlag == "M")
                        {
                            strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "***************MODIFIED****************\n";
                        }
                        if (OrderFlag == "R")
                        {
                            strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "*************RUNNING TABLE************\n";
                        }
                        if (OrderFlag == "O")
                        {
                            strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "****************REPRINT***************\n";
                        }
                        // The outlet name prints alone, without the "Outlet :" label, in mode 32.
                        strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(32).ToString() + posName + "\n";
                        // Mode 8 returns here, so the department line prints in normal mode.
                        strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(8).ToString() + "Department : " + ip + "\n";
                        strPrint = strPrint + "------------------------------------------\n";
                        // The table or room line uses mode 32 between two separator lines.
                        if (postype == "0" ||  postype=="8") strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(32).ToString() + "Table : " + tbl + "\n";
                        if (postype == "3") strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(32).ToString() + "Room : " + tbl + "\n";
                        strPrint = strPrint + "------------------------------------------\n";
                        strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(8).ToString() + "KOT No             Date          Time     \n";
                        strPrint = strPrint + OrderNo.PadRight(19) + dt.PadRight(14) + time.PadRight(9) + "\n";
                        // Types 0 and 3 show UID, Pax and Stw in fields 12, 3 and 10 wide.
                        if (postype == "0" || postype=="3") strPrint = strPrint + "UID: " + uid.PadRight(12) + "Pax: " + pax.PadRight(3) + "Stw: " + Steward.PadRight(10) + "\n";
                        else strPrint = strPrint + "User ID  : " + uid.PadRight(12) + "\n";
                        if (orderRemark != "") strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "Remark  : " + orderRemark + "\n";
                        if (comptype != "") strPrint = strPrint + "NC Guest: " + comptype + "\n";
                        strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(8).ToString() + "------------------------------------------\n";
                        strPrint = strPrint + "Qty  Item Name                          \n";
                        strPrint = strPrint + "------------------------------------------\n";
                        for (int i = 0; i <= itemname.Count - 1; i++)
                        {
                            if (ip == itemKit[i].ToString())
                            {
                                if (itemname[i].ToString().Length <= 36)
                                    strPrint = strPrint + itemqty[i].ToString().PadRight(5) + itemname[i].ToString().PadRight(36) + "\n";
                                else
                                {
                                    // Example: a 40-character name prints its first 36 after the
                                    // qty, then five spaces and the last 4 characters padded to
                                    // 35.
                                    strPrint = strPrint + itemqty[i].ToString().PadRight(5) + itemname[i].ToString().Substring(0, 36) + "\n";
                                    // The five spaces line the overflow up under the name after
                                    // the 5-character qty column.
                                    strPrint = strPrint + "     " + itemname[i].ToString().Substring(36).PadRight(35) + "\n";
                                }
                                if(itemremark[i].ToString()!="") strPrint = strPrint + "   **" + itemremark[i].ToString().PadRight(37) + "\n";
                                if (itemvariants[i].ToString() != "")
                                {
                                    string[] vars = itemvariants[i].ToString().Split('/');
                                    foreach (string str in vars)
                                    {
                                        strPrint = strPrint + str.ToString().PadRight(40) + "\n";
                                    }
                                }
                            }
                        }
                        // The separator sets mode 8 again after the item block.
                        strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(8).ToString() + "------------------------------------------\n";
                        DataSet dszomato;
                        dszomato = findAggOrders(BillNo, dt);
                        foreach (DataRow dr in dszomato.Tables[0].Rows)
                        {
                            if (dr["Flag"].ToString() == "Z")
                            {
                                strPrint = strPrint + "Zomato Order No:" + dr["SOrder_No"].ToString() + "\n";
                            }
                            else if (dr["Flag"].ToString() == "S")
                            {
                                strPrint = strPrint + "Swiggy Order No:" + dr["SOrder_No"].ToString() + "\n";
                            }
                        }
                        for (int i = 0; i <= lineafter; i++)
                        {
                            strPrint = strPrint + "\n";
                        }
                        strPrint = strPrint + Convert.ToChar(27).ToString() + "i";
                        writer.Write(strPrint.ToCharArray());
                        writer.Write((byte)66);
                        writer.Write((byte)3);
                        writer.Flush();
                    }
                    if (!ShowFlag)
                    {
                        SqlDataAdapter da1 = new SqlDataAdapter("select * from POS_Printer where Flag='K' and KIT_CODE=@kitcode and MachineName=@machine", global.conn);
                        da1.SelectCommand.Parameters.AddWithValue("@kitcode", findkitcode(ip));
                        da1.SelectCommand.Parameters.AddWithValue("@machine", global.objmain.Get_MachineName());
                        DataSet ds3 = new DataSet();
                        da1.Fill(ds3);
                        foreach (DataRow dr in ds3.Tables[0].Rows)
                        {
                            Print(dr["Printer"].ToString(), stream.ToArray());
                        }
                    }
                    else
                    {
                        global.objmain.Set_ReturnValue(strPrint);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error");
                return false;
            }
        }

        /// <summary>
        /// Quantity-first ticket with line amounts, a sub total, the order discount, the per-tax
        /// totals and a gross amount. The item lines cover only this kitchen. The discount and
        /// taxes come from the whole order, so the gross figures are mixed.
        /// </summary>
        private bool KitchenFormat11(string posName, string OrderNo, string dt, string time, string uid, ArrayList itemcode, ArrayList itemname, ArrayList itemRate, ArrayList itemqty, bool ShowFlag, string Steward, string postype, string tbl, ArrayList itemKit, string OrderFlag, string orderRemark, ArrayList itemremark, string comptype, int lineafter, int linebefore, ArrayList itemvariants, string[,] m_strtax, double discount,string BillNo)
        {
            try
            {
                ArrayList PrinterKit = new ArrayList();
                foreach (string str in itemKit)
                {
                    if (PrinterKit.Contains(str))
                    {
                    }
                    else
                    {
                        PrinterKit.Add(str);
                    }
                }
                string strPrint;
                strPrint = "";
                foreach (string ip in PrinterKit)
                {
                    if (!ShowFlag) strPrint = "";
                    MemoryStream stream = new MemoryStream();
                    using (BinaryWriter writer = new BinaryWriter(stream))
                    {
                        strPrint = strPrint + Convert.ToChar(27).ToString() + Convert.ToChar(64).ToString();
                        strPrint = strPrint + Convert.ToChar(27).ToString() + Convert.ToChar(97).ToString() + Convert.ToChar(1).ToString();
                        for (int lb = 0; lb <= linebefore; lb++)
                        {
                            strPrint = strPrint + "\n";
                        }
                        if (OrderFlag == "C")
                        {
                            strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "******************VOID*******************\n";
                        }
                        if (OrderFlag == "M")
                        {
                            strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "***************MODIFIED****************\n";
                        }
                        if (OrderFlag == "R")
                        {
                            strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "*************RUNNING TABLE************\n";
                        }
                        if (OrderFlag == "O")
                        {
                            strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "****************REPRINT***************\n";
                        }
                        strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(8).ToString() + "Outlet : " + posName + "\n";
                        strPrint = strPrint + "Department : " + ip + "\n";
                        strPrint = strPrint + "------------------------------------------\n";
                        // Table and room lines use mode 32 here, between two separator lines.
                        if (postype == "0" ||  postype=="8")
                            strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(32).ToString() + "Table : " + tbl + "\n";
                        if (postype == "3") strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(32).ToString() + "Room : " + tbl + "\n";
                        strPrint = strPrint + "------------------------------------------\n";
                        strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(8).ToString() + "KOT No             Date          Time     \n";
                        strPrint = strPrint + OrderNo.PadRight(19) + dt.PadRight(14) + time.PadRight(9) + "\n";
                        if (postype == "0" || postype=="3") strPrint = strPrint + "User ID  : " + uid.PadRight(12) +"Server : "+ Steward.PadRight(10) + "\n";
                        else strPrint = strPrint + "User ID  : " + uid.PadRight(12) + "\n";
                        if (orderRemark != "") strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "Remark  : " + orderRemark + "\n";
                        if (comptype != "") strPrint = strPrint + "NC Guest: " + comptype + "\n";
                        strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(8).ToString() + "------------------------------------------\n";
                        // Each item row is a 5-wide qty, a 25-wide name and a 10-wide amount.
                        strPrint = strPrint + "Qty  Item Name                    Amount\n";
                        strPrint = strPrint + "------------------------------------------\n";
                        // amt starts at 0 for each kitchen and sums only that kitchen's qty ×
                        // rate.
                        double amt = 0;
                        for (int i = 0; i <= itemname.Count - 1; i++)
                        {
                            if (ip == itemKit[i].ToString())
                            {
                                // 25-character name column. Amount = qty × rate to two decimals,
                                // right-aligned in 10. Example: 2 × 120 → "    240.00".
                                if (itemname[i].ToString().Length <= 25)
                                    strPrint = strPrint + itemqty[i].ToString().PadRight(5) + itemname[i].ToString().PadRight(25) + (Convert.ToDouble(itemqty[i])*Convert.ToDouble(itemRate[i])).ToString("0.00").PadLeft(10) + "\n";
                                else
                                {
                                    // The wrapped row left-pads the qty, while short rows
                                    // right-pad it, so the two line up differently.
                                    strPrint = strPrint + itemqty[i].ToString().PadLeft(5) + itemname[i].ToString().Substring(0, 25) + (Convert.ToDouble(itemqty[i])*Convert.ToDouble(itemRate[i])).ToString("0.00").PadLeft(10) + "\n";
                                    // Example: a 30-character name prints its first 25 on the
                                    // amount row, then the last 5 padded to 40.
                                    strPrint = strPrint + itemname[i].ToString().Substring(25).PadRight(40) + "\n";
                                }
                                // The line amount is added whichever branch printed the row.
                                amt=amt+(Convert.ToDouble(itemqty[i])*Convert.ToDouble(itemRate[i]));
                                if(itemremark[i].ToString()!="") strPrint = strPrint + "   **" + itemremark[i].ToString().PadRight(37) + "\n";
                                if (itemvariants[i].ToString() != "")
                                {
                                    string[] vars = itemvariants[i].ToString().Split('/');
                                    foreach (string str in vars)
                                    {
                                        strPrint = strPrint + str.ToString().PadRight(40) + "\n";
                                    }
                                }
                            }
                        }
                        strPrint = strPrint + "------------------------------------------\n";
                        // Example: items 240.00, discount 24.00 and one tax of 10.80 give gross
                        // 226.80.
                        strPrint = strPrint + "Sub Total:" + amt.ToString("0.00").PadLeft(30) + "\n";
                        if (discount != 0)
                        {
                            // Example: a sub total of 500.00 with a discount of 50.00 leaves amt
                            // at 450.00 before taxes are added.
                            strPrint = strPrint + "Discount: " + discount.ToString("0.00").PadLeft(30) + "\n";
                            amt = amt - discount;
                        }
                        // Uses the taxcount field as the bound, so PrintOrder must have filled
                        // both taxcount and m_strtax before this call.
                        for (int i = 0; i <= taxcount - 1; i++)
                        {
                            // Taxes that came to zero on this order are left off.
                            if (Convert.ToDouble(m_strtax[i, 1]) != 0)
                            {
                                // Each non-zero tax total from m_strtax is added to amt and listed
                                // with its name in a 30-wide field.
                                amt = amt + Convert.ToDouble(m_strtax[i, 1]);
                                strPrint = strPrint + m_strtax[i, 0].ToString().PadRight(30) + Convert.ToDouble(m_strtax[i, 1]).ToString("0.00").PadLeft(10) + "\n";
                            }
                        }
                        // Gross = this kitchen's sub total − the order discount + the order taxes,
                        // printed as 20 + 20 columns.
                        strPrint = strPrint + "Gross Amount:".PadRight(20) + amt.ToString("0.00").PadLeft(20) + "\n";
                        strPrint = strPrint + "------------------------------------------\n";
                        DataSet dszomato;
                        dszomato = findAggOrders(BillNo, dt);
                        foreach (DataRow dr in dszomato.Tables[0].Rows)
                        {
                            if (dr["Flag"].ToString() == "Z")
                            {
                                strPrint = strPrint + "Zomato Order No:" + dr["SOrder_No"].ToString() + "\n";
                            }
                            else if (dr["Flag"].ToString() == "S")
                            {
                                strPrint = strPrint + "Swiggy Order No:" + dr["SOrder_No"].ToString() + "\n";
                            }
                        }
                        for (int i = 0; i <= lineafter; i++)
                        {
                            strPrint = strPrint + "\n";
                        }
                        strPrint = strPrint + Convert.ToChar(27).ToString() + "i";
                        writer.Write(strPrint.ToCharArray());
                        writer.Write((byte)66);
                        writer.Write((byte)3);
                        writer.Flush();
                    }
                    if (!ShowFlag)
                    {
                        SqlDataAdapter da1 = new SqlDataAdapter("select * from POS_Printer where Flag='K' and KIT_CODE=@kitcode and MachineName=@machine", global.conn);
                        da1.SelectCommand.Parameters.AddWithValue("@kitcode", findkitcode(ip));
                        da1.SelectCommand.Parameters.AddWithValue("@machine", global.objmain.Get_MachineName());
                        DataSet ds3 = new DataSet();
                        da1.Fill(ds3);
                        foreach (DataRow dr in ds3.Tables[0].Rows)
                        {
                            Print(dr["Printer"].ToString(), stream.ToArray());
                        }
                    }
                    else
                    {
                        global.objmain.Set_ReturnValue(strPrint);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error");
                return false;
            }
        }


        /// <summary>
        /// Like KitchenFormat11, with guest name and phone, and ESC ! 16 for most header lines.
        /// </summary>
        private bool KitchenFormat12(string posName, string OrderNo, string dt, string time, string uid, ArrayList itemcode, ArrayList itemname, ArrayList itemRate, ArrayList itemqty, bool ShowFlag, string Steward, string postype, string tbl, ArrayList itemKit, string OrderFlag, string orderRemark, ArrayList itemremark, string comptype, int lineafter, int linebefore, ArrayList itemvariants, string[,] m_strtax, double discount,string GuestName,string Phone,string BillNo)
        {
            try
            {
                ArrayList PrinterKit = new ArrayList();
                foreach (string str in itemKit)
                {
                    if (PrinterKit.Contains(str))
                    {
                    }
                    else
                    {
                        PrinterKit.Add(str);
                    }
                }
                string strPrint;
                strPrint = "";
                foreach (string ip in PrinterKit)
                {
                    if (!ShowFlag) strPrint = "";
                    MemoryStream stream = new MemoryStream();
                    using (BinaryWriter writer = new BinaryWriter(stream))
                    {
                        strPrint = strPrint + Convert.ToChar(27).ToString() + Convert.ToChar(64).ToString();
                        strPrint = strPrint + Convert.ToChar(27).ToString() + Convert.ToChar(97).ToString() + Convert.ToChar(1).ToString();
                        for (int lb = 0; lb <= linebefore; lb++)
                        {
                            strPrint = strPrint + "\n";
                        }
                        if (OrderFlag == "C")
                        {
                            strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "******************VOID*******************\n";
                        }
                        if (OrderFlag == "M")
                        {
                            strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "***************MODIFIED****************\n";
                        }
                        if (OrderFlag == "R")
                        {
                            strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "*************RUNNING TABLE************\n";
                        }
                        if (OrderFlag == "O")
                        {
                            strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "****************REPRINT***************\n";
                        }
                        // Unlike format 11, the outlet line and most of the header use mode 16.
                        strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "Outlet : " + posName + "\n";
                        strPrint = strPrint + "Department : " + ip + "\n";
                        strPrint = strPrint + "------------------------------------------\n";
                        // Guest lines print in mode 16, the name padded to 28 and the phone to 27
                        // after their labels.
                        if (GuestName != "") strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "Guest Name: " + GuestName.PadRight(28) + "\n";
                        if (Phone != "") strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "Guest Phone: " + Phone.PadRight(27) + "\n";
                        if (postype == "0" ||  postype=="8")
                            strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(32).ToString() + "Table : " + tbl + "\n";
                        if (postype == "3") strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(32).ToString() + "Room : " + tbl + "\n";
                        strPrint = strPrint + "------------------------------------------\n";
                        // The KOT header row stays in mode 16, along with the value row under it.
                        strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "KOT No             Date          Time     \n";
                        strPrint = strPrint + OrderNo.PadRight(19) + dt.PadRight(14) + time.PadRight(9) + "\n";
                        if (postype == "0" || postype=="3") strPrint = strPrint + "User ID  : " + uid.PadRight(12) + "Server : " + Steward.PadRight(10) + "\n";
                        else strPrint = strPrint + "User ID  : " + uid.PadRight(12) + "\n";
                        if (orderRemark != "") strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "Remark  : " + orderRemark + "\n";
                        if (comptype != "") strPrint = strPrint + "NC Guest: " + comptype + "\n";
                        strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "------------------------------------------\n";
                        strPrint = strPrint + "Qty  Item Name                    Amount\n";
                        strPrint = strPrint + "------------------------------------------\n";
                        double amt = 0;
                        for (int i = 0; i <= itemname.Count - 1; i++)
                        {
                            if (ip == itemKit[i].ToString())
                            {
                                if (itemname[i].ToString().Length <= 25)
                                    strPrint = strPrint + itemqty[i].ToString().PadRight(5) + itemname[i].ToString().PadRight(25) + (Convert.ToDouble(itemqty[i])*Convert.ToDouble(itemRate[i])).ToString("0.00").PadLeft(10) + "\n";
                                else
                                {
                                    // Example: qty "3", rate 40 and a 28-character name print "
                                    // 3", 25 characters and "    120.00", then 3 characters padded
                                    // to 40.
                                    strPrint = strPrint + itemqty[i].ToString().PadLeft(5) + itemname[i].ToString().Substring(0, 25) + (Convert.ToDouble(itemqty[i]) * Convert.ToDouble(itemRate[i])).ToString("0.00").PadLeft(10) + "\n";
                                    strPrint = strPrint + itemname[i].ToString().Substring(25).PadRight(40) + "\n";
                                }
                                // The same sum as format 11: qty × rate for each line of this
                                // kitchen.
                                amt=amt+Convert.ToDouble(itemqty[i])*Convert.ToDouble(itemRate[i]);
                                if(itemremark[i].ToString()!="") strPrint = strPrint + "   **" + itemremark[i].ToString().PadRight(37) + "\n";
                                if (itemvariants[i].ToString() != "")
                                {
                                    string[] vars = itemvariants[i].ToString().Split('/');
                                    foreach (string str in vars)
                                    {
                                        strPrint = strPrint + str.ToString().PadRight(40) + "\n";
                                    }
                                }
                            }
                        }
                        strPrint = strPrint + "------------------------------------------\n";
                        strPrint = strPrint + "Sub Total:" + amt.ToString("0.00").PadLeft(30) + "\n";
                        if (discount != 0)
                        {
                            strPrint = strPrint + "Discount: " + discount.ToString("0.00").PadLeft(30) + "\n";
                            amt = amt - discount;
                        }
                        // taxcount bounds the loop, so m_strtax must have at least taxcount rows.
                        for (int i = 0; i <= taxcount - 1; i++)
                        {
                            if (Convert.ToDouble(m_strtax[i, 1]) != 0)
                            {
                                amt = amt + Convert.ToDouble(m_strtax[i, 1]);
                                strPrint = strPrint + m_strtax[i, 0].ToString().PadRight(30) + Convert.ToDouble(m_strtax[i, 1]).ToString("0.00").PadLeft(10) + "\n";
                            }
                        }
                        // Gross Amount uses 20 + 20 columns, the same as format 11.
                        strPrint = strPrint + "Gross Amount:".PadRight(20) + amt.ToString("0.00").PadLeft(20) + "\n";
                        strPrint = strPrint + "------------------------------------------\n";
                        DataSet dszomato;
                        dszomato = findAggOrders(BillNo, dt);
                        foreach (DataRow dr in dszomato.Tables[0].Rows)
                        {
                            if (dr["Flag"].ToString() == "Z")
                            {
                                strPrint = strPrint + "Zomato Order No:" + dr["SOrder_No"].ToString() + "\n";
                            }
                            else if (dr["Flag"].ToString() == "S")
                            {
                                strPrint = strPrint + "Swiggy Order No:" + dr["SOrder_No"].ToString() + "\n";
                            }
                        }
                        for (int i = 0; i <= lineafter; i++)
                        {
                            strPrint = strPrint + "\n";
                        }
                        strPrint = strPrint + Convert.ToChar(27).ToString() + "i";
                        writer.Write(strPrint.ToCharArray());
                        writer.Write((byte)66);
                        writer.Write((byte)3);
                        writer.Flush();
                    }
                    if (!ShowFlag)
                    {
                        SqlDataAdapter da1 = new SqlDataAdapter("select * from POS_Printer where Flag='K' and KIT_CODE=@kitcode and MachineName=@machine", global.conn);
                        da1.SelectCommand.Parameters.AddWithValue("@kitcode", findkitcode(ip));
                        da1.SelectCommand.Parameters.AddWithValue("@machine", global.objmain.Get_MachineName());
                        DataSet ds3 = new DataSet();
                        da1.Fill(ds3);
                        foreach (DataRow dr in ds3.Tables[0].Rows)
                        {
                            Print(dr["Printer"].ToString(), stream.ToArray());
                        }
                    }
                    else
                    {
                        global.objmain.Set_ReturnValue(strPrint);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error");
                return false;
            }
        }
        /// <summary>
        /// Prints a free-text message to every printer of the named kitchen on this machine. There
        /// is no preview path. Returns false on any error.
        /// </summary>
        public bool KitchenMessage(string Kitchen, string Table, string Message,string posName)
        {
            try
            {
                // The text is built once and sent to every printer of the kitchen; there is no
                // per-kitchen loop.
                string strPrint = "";
                MemoryStream stream = new MemoryStream();
                using (BinaryWriter writer = new BinaryWriter(stream))
                {
                    strPrint = strPrint + Convert.ToChar(27).ToString() + Convert.ToChar(64).ToString();
                    strPrint = strPrint + Convert.ToChar(27).ToString() + Convert.ToChar(97).ToString() + Convert.ToChar(1).ToString();
                    // The MESSAGE banner uses mode 32, and the lines after it use mode 16.
                    strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(32).ToString() + "** MESSAGE **\n";
                    strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "Outlet : " + posName + "\n";
                    // Kitchen is a description. It prints here and is converted to a kitchen ID
                    // for the printer lookup.
                    strPrint = strPrint + "Department : " + Kitchen + "\n";
                    // Table is printed as passed, with no check against the table master.
                    strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "Table : " + Table + "\n";
                    // The date is the system business date and the time is the wall-clock time, so
                    // they can differ across a day close.
                    strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "Date & Time : " + global.objmain.Get_SYSDATE().ToString("dd/MM/yyyy") + " " + System.DateTime.Now.ToString("HH:mm") + "\n";
                    strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "------------------------------------------\n";
                    // The message text prints as given, and any "\n" in it starts a new printed
                    // line.
                    strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + Message + "\n";
                    strPrint = strPrint + "------------------------------------------\n";

                    // Feeds seven blank lines before the cut.
                    for (int i = 0; i <= 6; i++)
                    {
                        strPrint = strPrint + "\n";
                    }
                    strPrint = strPrint + Convert.ToChar(27).ToString() + "i";
                    writer.Write(strPrint.ToCharArray());
                    writer.Write((byte)66);
                    writer.Write((byte)3);
                    writer.Flush();
                }
                SqlDataAdapter da1 = new SqlDataAdapter("select * from POS_Printer where Flag='K' and KIT_CODE=@kitcode and MachineName=@machine", global.conn);
                // findkitcode turns the description into the KIT_CODE for the 'K' printer rows.
                da1.SelectCommand.Parameters.AddWithValue("@kitcode", findkitcode(Kitchen));
                da1.SelectCommand.Parameters.AddWithValue("@machine", global.objmain.Get_MachineName());
                DataSet ds3 = new DataSet();
                da1.Fill(ds3);
                // With no matching printer row, nothing prints and true is still returned.
                foreach (DataRow dr in ds3.Tables[0].Rows)
                {
                    Print(dr["Printer"].ToString(), stream.ToArray());
                }
                return true;
            }
            catch
            {
                // Any error, including a failed print, returns false without a message box, unlike
                // the other layouts.
                return false;
            }
        }
        /// <summary>
        /// Bill-modification ticket split per kitchen, used when BM_KOT is on. Each kitchen's
        /// ticket lists only that kitchen's items.
        /// </summary>
        private bool KitchenFormat1BillKitchen(string posName, string OrderNo, string dt, string time, string uid, ArrayList itemcode, ArrayList itemname, ArrayList itemRate, ArrayList itemqty, bool ShowFlag, string Steward, string postype, string tbl, ArrayList itemKit, string OrderFlag, string orderRemark, ArrayList itemremark, int lineafter)
        {
            try
            {
                ArrayList PrinterKit = new ArrayList();
                foreach (string str in itemKit)
                {
                    if (PrinterKit.Contains(str))
                    {
                    }
                    else
                    {
                        PrinterKit.Add(str);
                    }
                }
                foreach (string ip in PrinterKit)
                {
                    // strPrint is reset for each kitchen, so a preview holds only the last
                    // kitchen's ticket.
                    string strPrint;
                    strPrint = "";
                    MemoryStream stream = new MemoryStream();
                    using (BinaryWriter writer = new BinaryWriter(stream))
                    {
                        strPrint = strPrint + Convert.ToChar(27).ToString() + Convert.ToChar(64).ToString();
                        strPrint = strPrint + Convert.ToChar(27).ToString() + Convert.ToChar(97).ToString() + Convert.ToChar(1).ToString();
                        // The banner is always Bill Modify.
                        strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "*************Bill Modify*************\n";
                        strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(8).ToString() + "Outlet : " + posName + "\n";
                        strPrint = strPrint + "Department : " + ip + "\n";
                        // Only type 0 prints the table line and only type 3 the room line. Type 8
                        // prints neither.
                        if (postype == "0") strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "Table : " + tbl + "\n";
                        if (postype == "3") strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "Room : " + tbl + "\n";
                        strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(8).ToString() + "KOT No             Date          Time     \n";
                        // OrderNo holds the bill number passed from PrintOrderBillModify, printed
                        // under the KOT No heading.
                        strPrint = strPrint + OrderNo.PadRight(19) + dt.PadRight(14) + time.PadRight(9) + "\n";
                        if (postype == "0") strPrint = strPrint + "User ID  : " + uid.PadRight(12) +"Server : "+ Steward.PadRight(10) + "\n";
                        else strPrint = strPrint + "User ID  : " + uid.PadRight(12) + "\n";
                        if (orderRemark != "") strPrint = strPrint + "Remark  : " + orderRemark + "\n";
                        strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(8).ToString() + "------------------------------------------\n";
                        strPrint = strPrint + "Item Name                              Qty\n";
                        strPrint = strPrint + "------------------------------------------\n";
                        for (int i = 0; i <= itemname.Count - 1; i++)
                        {
                            // Lines of other kitchens are skipped with continue.
                            if (ip != itemKit[i].ToString()) continue;
                            if (itemname[i].ToString().Length <= 36)
                                strPrint = strPrint + itemname[i].ToString().PadRight(36) + itemqty[i].ToString().PadLeft(5) + "\n";
                            else
                            {
                                // Long names print the qty without padding, straight after the
                                // first 36 characters.
                                strPrint = strPrint + itemname[i].ToString().Substring(0, 36) + itemqty[i].ToString() + "\n";
                                strPrint = strPrint + itemname[i].ToString().Substring(36).PadRight(40) + "\n";
                            }
                            // Remarks here are marked "##", while the kitchen formats use "**".
                            if(itemremark[i].ToString()!="") strPrint = strPrint + "   ##" + itemremark[i].ToString().PadRight(37) + "\n";
                        }
                        strPrint = strPrint + "------------------------------------------\n";
                        for (int i = 0; i <= lineafter; i++)
                        {
                            strPrint = strPrint + "\n";
                        }
                        strPrint = strPrint + Convert.ToChar(27).ToString() + "i";
                        writer.Write(strPrint.ToCharArray());
                        writer.Write((byte)66);
                        writer.Write((byte)3);
                        writer.Flush();
                    }
                    if (!ShowFlag)
                    {
                        SqlDataAdapter da1 = new SqlDataAdapter("select * from POS_Printer where Flag='K' and KIT_CODE=@kitcode and MachineName=@machine", global.conn);
                        da1.SelectCommand.Parameters.AddWithValue("@kitcode", findkitcode(ip));
                        da1.SelectCommand.Parameters.AddWithValue("@machine", global.objmain.Get_MachineName());
                        DataSet ds3 = new DataSet();
                        da1.Fill(ds3);
                        foreach (DataRow dr in ds3.Tables[0].Rows)
                        {
                            // Each printer row for this kitchen on this machine receives the
                            // ticket.
                            Print(dr["Printer"].ToString(), stream.ToArray());
                        }
                    }
                    else
                    {
                        global.objmain.Set_ReturnValue(strPrint);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error");
                return false;
            }
        }
        /// <summary>
        /// Bill-modification ticket printed once on this machine's bill printers (Flag 'B'), used
        /// when BM_KOT is off.
        /// </summary>
        private bool KitchenFormat1Bill(string posName, string OrderNo, string dt, string time, string uid, ArrayList itemcode, ArrayList itemname, ArrayList itemRate, ArrayList itemqty, bool ShowFlag, string Steward, string postype, string tbl, ArrayList itemKit, string OrderFlag, string orderRemark, ArrayList itemremark,int lineafter)
        {
            try
            {
                // One ticket covers the whole bill and lists all lines, whatever their kitchen.
                string strPrint = "";
                MemoryStream stream = new MemoryStream();
                using (BinaryWriter writer = new BinaryWriter(stream))
                {
                    strPrint = strPrint + Convert.ToChar(27).ToString() + Convert.ToChar(64).ToString();
                    strPrint = strPrint + Convert.ToChar(27).ToString() + Convert.ToChar(97).ToString() + Convert.ToChar(1).ToString();
                    strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "*************Bill Modify*************\n";
                    strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(8).ToString() + "Outlet : " + posName + "\n";
                    // Type 0 prints the table line and type 3 the room line, both in mode 16.
                    if (postype == "0") strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "Table : " + tbl + "\n";
                    if (postype == "3") strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "Room : " + tbl + "\n";
                    strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(8).ToString() + "KOT No             Date          Time     \n";
                    strPrint = strPrint + OrderNo.PadRight(19) + dt.PadRight(14) + time.PadRight(9) + "\n";
                    if (postype == "0") strPrint = strPrint + "User ID  : " + uid.PadRight(12) +"Server : "+ Steward.PadRight(10) + "\n";
                    else strPrint = strPrint + "User ID  : " + uid.PadRight(12) + "\n";
                    if (orderRemark != "") strPrint = strPrint + "Remark  : " + orderRemark + "\n";
                    strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(8).ToString() + "------------------------------------------\n";
                    strPrint = strPrint + "Item Name                              Qty\n";
                    strPrint = strPrint + "------------------------------------------\n";
                    // There is no kitchen filter: every line of the bill prints.
                    for (int i = 0; i <= itemname.Count - 1; i++)
                    {
                        if (itemname[i].ToString().Length <= 36)
                            strPrint = strPrint + itemname[i].ToString().PadRight(36) + itemqty[i].ToString().PadLeft(5) + "\n";
                        else
                        {
                            // Example: a 40-character name with qty "3" prints the first 36
                            // characters followed directly by "3", then the last 4 padded to 40.
                            strPrint = strPrint + itemname[i].ToString().Substring(0, 36) + itemqty[i].ToString() + "\n";
                            strPrint = strPrint + itemname[i].ToString().Substring(36).PadRight(40) + "\n";
                        }
                        if(itemremark[i].ToString()!="") strPrint = strPrint + "   ##" + itemremark[i].ToString().PadRight(37) + "\n";
                    }
                    strPrint = strPrint + "------------------------------------------\n";
                    for (int i = 0; i <= lineafter; i++)
                    {
                        strPrint = strPrint + "\n";
                    }
                    strPrint = strPrint + Convert.ToChar(27).ToString() + "i";
                    writer.Write(strPrint.ToCharArray());
                    writer.Write((byte)66);
                    writer.Write((byte)3);
                    writer.Flush();
                }
                if (!ShowFlag)
                {
                    // Only Flag 'B' rows for this machine are used; the kitchen is not part of the
                    // match.
                    SqlDataAdapter da1 = new SqlDataAdapter("select * from POS_Printer where Flag='B' and MachineName=@machine", global.conn);
                    da1.SelectCommand.Parameters.AddWithValue("@machine", global.objmain.Get_MachineName());
                    DataSet ds3 = new DataSet();
                    da1.Fill(ds3);
                    foreach (DataRow dr in ds3.Tables[0].Rows)
                    {
                        Print(dr["Printer"].ToString(), stream.ToArray());
                    }
                }
                else
                {
                    global.objmain.Set_ReturnValue(strPrint);
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error");
                return false;
            }
        }
        /// <summary>
        /// One transfer notice per distinct kitchen, sent to that kitchen's printers. There is no
        /// preview path.
        /// </summary>
        private bool TableTransfer(string posName, string OrderNo, string dt, string time, string uid, string tbl, ArrayList itemKit, string totbl)
        {
            try
            {
                ArrayList PrinterKit = new ArrayList();
                foreach (string str in itemKit)
                {
                    if (PrinterKit.Contains(str))
                    {
                    }
                    else
                    {
                        PrinterKit.Add(str);
                    }
                }
                // One notice is printed for each distinct kitchen among the moved lines.
                foreach (string ip in PrinterKit)
                {
                    string strPrint = "";
                    MemoryStream stream = new MemoryStream();
                    using (BinaryWriter writer = new BinaryWriter(stream))
                    {
                         strPrint = strPrint + Convert.ToChar(27).ToString() + Convert.ToChar(64).ToString();
                        strPrint = strPrint + Convert.ToChar(27).ToString() + Convert.ToChar(97).ToString() + Convert.ToChar(1).ToString();
                        // The banner uses mode 32, and the lines after it use mode 16.
                        strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(32).ToString() + "*****Table Transfer*****\n";
                        strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "POS : " + posName + "\n";
                        strPrint = strPrint + "Department : " + ip + "\n";
                        // dt and time come from the last order row read. With no rows, PrinterKit
                        // is empty and nothing prints.
                        strPrint = strPrint + "Date & Time : " + dt.PadRight(14) + " " + time.PadRight(9) + "\n";
                        // tbl here is the caller's fromtbl, and totbl is the destination; both
                        // print as passed.
                        strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "From Table : " + tbl + "\n";
                        strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "To Table : " + totbl + "\n";
                        strPrint = strPrint + "------------------------------------------\n";
                        // Four fixed feed lines come before the cut; no outlet setting changes
                        // this.
                        strPrint = strPrint + "\n";
                        strPrint = strPrint + "\n";
                        strPrint = strPrint + "\n";
                        strPrint = strPrint + "\n";
                        strPrint = strPrint + Convert.ToChar(27).ToString() + "i";
                        writer.Write(strPrint.ToCharArray());
                        writer.Write((byte)66);
                        writer.Write((byte)3);
                        writer.Flush();
                    }
                    // Only the kitchen's 'K' printers on this machine receive the notice. There is
                    // no preview.
                    SqlDataAdapter da1 = new SqlDataAdapter("select * from POS_Printer where Flag='K' and KIT_CODE=@kitcode and MachineName=@machine", global.conn);
                    da1.SelectCommand.Parameters.AddWithValue("@kitcode", findkitcode(ip));
                    da1.SelectCommand.Parameters.AddWithValue("@machine", global.objmain.Get_MachineName());
                    DataSet ds3 = new DataSet();
                    da1.Fill(ds3);
                    foreach (DataRow dr in ds3.Tables[0].Rows)
                    {
                        Print(dr["Printer"].ToString(), stream.ToArray());
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error");
                return false;
            }
        }
        /// <summary>
        /// Kitchen ticket like KitchenFormat1, but with the whole header in ESC ! 16, a "Server"
        /// label and no variants.
        /// </summary>
        private bool KitchenFormat5(string posName, string OrderNo, string dt, string time, string uid, ArrayList itemcode, ArrayList itemname, ArrayList itemRate, ArrayList itemqty, bool ShowFlag, string Steward, string postype, string tbl, ArrayList itemKit, string OrderFlag, string orderRemark, ArrayList itemremark, string comptype, int lineafter, int linebefore,string BillNo)
        {
            try
            {
                ArrayList PrinterKit = new ArrayList();
                foreach (string str in itemKit)
                {
                    if (PrinterKit.Contains(str))
                    {
                    }
                    else
                    {
                        PrinterKit.Add(str);
                    }
                }
                string strPrint;
                strPrint = "";
                foreach (string ip in PrinterKit)
                {
                    if (!ShowFlag) strPrint = "";
                    MemoryStream stream = new MemoryStream();
                    using (BinaryWriter writer = new BinaryWriter(stream))
                    {
                        strPrint = strPrint + Convert.ToChar(27).ToString() + Convert.ToChar(64).ToString();
                        strPrint = strPrint + Convert.ToChar(27).ToString() + Convert.ToChar(97).ToString() + Convert.ToChar(1).ToString();
                        for (int lb = 0; lb <= linebefore; lb++)
                        {
                            strPrint = strPrint + "\n";
                        }
                        if (OrderFlag == "C")
                        {
                            strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "******************VOID*******************\n";
                        }
                        if (OrderFlag == "M")
                        {
                            strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "***************MODIFIED****************\n";
                        }
                        if (OrderFlag == "R")
                        {
                            strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "*************RUNNING TABLE************\n";
                        }
                        if (OrderFlag == "O")
                        {
                            strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "****************REPRINT***************\n";
                        }
                        // The outlet line sets mode 16, and the header keeps that mode.
                        strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "Outlet : " + posName + "\n";
                        strPrint = strPrint + "Department : " + ip + "\n";
                        if (postype == "0" ||  postype=="8") strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "Table : " + tbl + "\n";
                        if (postype == "3") strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "Room : " + tbl + "\n";
                        // The KOT header row is also in mode 16, unlike format 1.
                        strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "KOT No             Date          Time     \n";
                        strPrint = strPrint + OrderNo.PadRight(19) + dt.PadRight(14) + time.PadRight(9) + "\n";
                        if (postype == "0"  || postype=="3") strPrint = strPrint + "User ID  : " + uid.PadRight(12) +"Server : "+ Steward.PadRight(10) + "\n";
                        else strPrint = strPrint + "User ID  : " + uid.PadRight(12) + "\n";
                        if (orderRemark != "") strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "Remark  : " + orderRemark + "\n";
                        if (comptype != "") strPrint = strPrint + "NC Guest: " + comptype + "\n";
                        // The separator and the item block also stay in mode 16.
                        strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "------------------------------------------\n";
                        strPrint = strPrint + "Item Name                              Qty\n";
                        strPrint = strPrint + "------------------------------------------\n";
                        for (int i = 0; i <= itemname.Count - 1; i++)
                        {
                            if (ip == itemKit[i].ToString())
                            {
                                if (itemname[i].ToString().Length <= 36)
                                    strPrint = strPrint + itemname[i].ToString().PadRight(36) + itemqty[i].ToString().PadLeft(5) + "\n";
                                else
                                {
                                    strPrint = strPrint + itemname[i].ToString().Substring(0, 36) + itemqty[i].ToString().PadLeft(5) + "\n";
                                    strPrint = strPrint + itemname[i].ToString().Substring(36).PadRight(40) + "\n";
                                }
                                // Only remarks follow an item; this layout has no variant block.
                                if(itemremark[i].ToString()!="") strPrint = strPrint + "   **" + itemremark[i].ToString().PadRight(37) + "\n";
                            }
                        }
                        strPrint = strPrint + "------------------------------------------\n";
                        DataSet dszomato;
                        dszomato = findAggOrders(BillNo, dt);
                        foreach (DataRow dr in dszomato.Tables[0].Rows)
                        {
                            if (dr["Flag"].ToString() == "Z")
                            {
                                strPrint = strPrint + "Zomato Order No:" + dr["SOrder_No"].ToString() + "\n";
                            }
                            else if (dr["Flag"].ToString() == "S")
                            {
                                strPrint = strPrint + "Swiggy Order No:" + dr["SOrder_No"].ToString() + "\n";
                            }
                        }
                        for (int i = 0; i <= lineafter; i++)
                        {
                            strPrint = strPrint + "\n";
                        }
                        strPrint = strPrint + Convert.ToChar(27).ToString() + "i";
                        writer.Write(strPrint.ToCharArray());
                        writer.Write((byte)66);
                        writer.Write((byte)3);
                        writer.Flush();
                    }
                    if (!ShowFlag)
                    {
                        SqlDataAdapter da1 = new SqlDataAdapter("select * from POS_Printer where Flag='K' and KIT_CODE=@kitcode and MachineName=@machine", global.conn);
                        da1.SelectCommand.Parameters.AddWithValue("@kitcode", findkitcode(ip));
                        da1.SelectCommand.Parameters.AddWithValue("@machine", global.objmain.Get_MachineName());
                        DataSet ds3 = new DataSet();
                        da1.Fill(ds3);
                        foreach (DataRow dr in ds3.Tables[0].Rows)
                        {
                            Print(dr["Printer"].ToString(), stream.ToArray());
                        }
                    }
                    else
                    {
                        global.objmain.Set_ReturnValue(strPrint);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error");
                return false;
            }
        }


        /// <summary>
        /// Kitchen ticket that opens with DINE IN / PACKING from the bill type. Counter-style POS
        /// types (2, 4, 5) show a token number in place of the KOT columns.
        /// </summary>
        private bool KitchenFormat6(string posName, string OrderNo, string dt, string time, string uid, ArrayList itemcode, ArrayList itemname, ArrayList itemRate, ArrayList itemqty, bool ShowFlag, string Steward, string postype, string tbl, ArrayList itemKit, string OrderFlag, string orderRemark, ArrayList itemremark, string comptype, int lineafter, int linebefore, string billtyp,string BillNo)
        {
            try
            {
                ArrayList PrinterKit = new ArrayList();
                foreach (string str in itemKit)
                {
                    if (PrinterKit.Contains(str))
                    {
                    }
                    else
                    {
                        PrinterKit.Add(str);
                    }
                }
                string strPrint;
                strPrint = "";
                foreach (string ip in PrinterKit)
                {
                    if (!ShowFlag) strPrint = "";
                    MemoryStream stream = new MemoryStream();
                    using (BinaryWriter writer = new BinaryWriter(stream))
                    {
                        strPrint = strPrint + Convert.ToChar(27).ToString() + Convert.ToChar(64).ToString();
                        strPrint = strPrint + Convert.ToChar(27).ToString() + Convert.ToChar(97).ToString() + Convert.ToChar(1).ToString();
                        for (int lb = 0; lb <= linebefore; lb++)
                        {
                            strPrint = strPrint + "\n";
                        }
                        if (OrderFlag == "C")
                        {
                            strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "******************VOID*******************\n";
                        }
                        if (OrderFlag == "M")
                        {
                            strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "***************MODIFIED****************\n";
                        }
                        if (OrderFlag == "R")
                        {
                            strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "*************RUNNING TABLE************\n";
                        }
                        if (OrderFlag == "O")
                        {
                            strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "****************REPRINT***************\n";
                        }
                        // The preview leaves out the mode command, so the text shows plainly. The
                        // printed ticket uses double height (ESC ! 32).
                        if (ShowFlag)
                        {
                            if (billtyp == "D") strPrint = strPrint + "DINE IN" + "\n";
                            else strPrint = strPrint + "PACKING" + "\n";
                        }
                        else
                        {
                        if (billtyp == "D") strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(32).ToString() + "DINE IN" + "\n"; else strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(32).ToString() + "PACKING" + "\n";
                        }
                        // The department line has no mode command, so on paper it keeps the mode
                        // 32 set by the DINE IN or PACKING line.
                        strPrint = strPrint + "Department : " + ip + "\n";
                        if (postype == "0" ||  postype=="8") strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "Table : " + tbl + "\n";
                        if (postype == "3") strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "Room : " + tbl + "\n";
                        // Token layout for POS types 2, 4 and 5. All other types show the KOT No /
                        // Date / Time columns.
                        if (postype == "2" || postype == "4" || postype == "5")
                        {
                            strPrint = strPrint + "\n";
                            // OrderNo prints as the token number in mode 16, with a blank line
                            // above and below.
                            strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "Token No : " + OrderNo + "\n";
                            strPrint = strPrint + "\n";
                            // Date and time are padded to 14 each after their labels: 6 + 14 + 6 +
                            // 14 = 40 characters.
                            strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(8).ToString() + "Date: " + dt.PadRight(14) + "Time: " + time.PadRight(14) + "\n";
                        }
                        else
                        {
                            strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(8).ToString() + "KOT No             Date          Time     \n";
                            // Other types keep the 19/14/9 KOT columns of format 1.
                            strPrint = strPrint + OrderNo.PadRight(19) + dt.PadRight(14) + time.PadRight(9) + "\n";
                        }
                        // Types 0 and 3 show the Server; all other types show only the user ID.
                        if (postype == "0" || postype=="3") strPrint = strPrint + "User ID  : " + uid.PadRight(12) +"Server : "+ Steward.PadRight(10) + "\n";
                        else strPrint = strPrint + "User ID  : " + uid.PadRight(12) + "\n";
                        if (orderRemark != "") strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "Remark  : " + orderRemark + "\n";
                        if (comptype != "") strPrint = strPrint + "NC Guest: " + comptype + "\n";
                        strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(8).ToString() + "------------------------------------------\n";
                        strPrint = strPrint + "Item Name                              Qty\n";
                        strPrint = strPrint + "------------------------------------------\n";
                        for (int i = 0; i <= itemname.Count - 1; i++)
                        {
                            if (ip == itemKit[i].ToString())
                            {
                                if (itemname[i].ToString().Length <= 36)
                                    strPrint = strPrint + itemname[i].ToString().PadRight(36) + itemqty[i].ToString().PadLeft(5) + "\n";
                                else
                                {
                                    strPrint = strPrint + itemname[i].ToString().Substring(0, 36) + itemqty[i].ToString().PadLeft(5) + "\n";
                                    strPrint = strPrint + itemname[i].ToString().Substring(36).PadRight(40) + "\n";
                                }
                                if(itemremark[i].ToString()!="") strPrint = strPrint + "   **" + itemremark[i].ToString().PadRight(37) + "\n";
                            }
                        }
                        strPrint = strPrint + "------------------------------------------\n";
                        DataSet dszomato;
                        dszomato = findAggOrders(BillNo, dt);
                        foreach (DataRow dr in dszomato.Tables[0].Rows)
                        {
                            if (dr["Flag"].ToString() == "Z")
                            {
                                strPrint = strPrint + "Zomato Order No:" + dr["SOrder_No"].ToString() + "\n";
                            }
                            else if (dr["Flag"].ToString() == "S")
                            {
                                strPrint = strPrint + "Swiggy Order No:" + dr["SOrder_No"].ToString() + "\n";
                            }
                        }
                        for (int i = 0; i <= lineafter; i++)
                        {
                            strPrint = strPrint + "\n";
                        }
                        strPrint = strPrint + Convert.ToChar(27).ToString() + "i";
                        writer.Write(strPrint.ToCharArray());
                        writer.Write((byte)66);
                        writer.Write((byte)3);
                        writer.Flush();
                    }

                    if (!ShowFlag)
                    {
                        SqlDataAdapter da1 = new SqlDataAdapter("select * from POS_Printer where Flag='K' and KIT_CODE=@kitcode and MachineName=@machine", global.conn);
                        da1.SelectCommand.Parameters.AddWithValue("@kitcode", findkitcode(ip));
                        da1.SelectCommand.Parameters.AddWithValue("@machine", global.objmain.Get_MachineName());
                        DataSet ds3 = new DataSet();
                        da1.Fill(ds3);
                        foreach (DataRow dr in ds3.Tables[0].Rows)
                        {
                            Print(dr["Printer"].ToString(), stream.ToArray());
                        }
                    }
                    else
                    {
                        global.objmain.Set_ReturnValue(strPrint);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error");
                return false;
            }
        }

        /// <summary>
        /// Same as KitchenFormat6, plus variant lines. PrintOrder passes the 12-hour time here.
        /// </summary>
        private bool KitchenFormat13(string posName, string OrderNo, string dt, string time, string uid, ArrayList itemcode, ArrayList itemname, ArrayList itemRate, ArrayList itemqty, bool ShowFlag, string Steward, string postype, string tbl, ArrayList itemKit, string OrderFlag, string orderRemark, ArrayList itemremark, string comptype, int lineafter, int linebefore, string billtyp, ArrayList variants,string BillNo)
        {
            try
            {
                ArrayList PrinterKit = new ArrayList();
                foreach (string str in itemKit)
                {
                    if (PrinterKit.Contains(str))
                    {
                    }
                    else
                    {
                        PrinterKit.Add(str);
                    }
                }
                string strPrint;
                strPrint = "";
                foreach (string ip in PrinterKit)
                {
                    if (!ShowFlag) strPrint = "";
                    MemoryStream stream = new MemoryStream();
                    using (BinaryWriter writer = new BinaryWriter(stream))
                    {
                        strPrint = strPrint + Convert.ToChar(27).ToString() + Convert.ToChar(64).ToString();
                        strPrint = strPrint + Convert.ToChar(27).ToString() + Convert.ToChar(97).ToString() + Convert.ToChar(1).ToString();
                        for (int lb = 0; lb <= linebefore; lb++)
                        {
                            strPrint = strPrint + "\n";
                        }
                        if (OrderFlag == "C")
                        {
                            strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "******************VOID*******************\n";
                        }
                        if (OrderFlag == "M")
                        {
                            strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "***************MODIFIED****************\n";
                        }
                        if (OrderFlag == "R")
                        {
                            strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "*************RUNNING TABLE************\n";
                        }
                        if (OrderFlag == "O")
                        {
                            strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "****************REPRINT***************\n";
                        }
                        if (ShowFlag)
                        {
                            if (billtyp == "D") strPrint = strPrint + "DINE IN" + "\n";
                            else strPrint = strPrint + "PACKING" + "\n";
                        }
                        else
                        {
                            // The same DINE IN / PACKING choice as format 6, driven by billtyp
                            // from the bill row.
                            if (billtyp == "D") strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(32).ToString() + "DINE IN" + "\n"; else strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(32).ToString() + "PACKING" + "\n";
                        }
                        strPrint = strPrint + "Department : " + ip + "\n";
                        if (postype == "0" ||  postype=="8") strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "Table : " + tbl + "\n";
                        if (postype == "3") strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "Room : " + tbl + "\n";
                        if (postype == "2" || postype == "4" || postype == "5")
                        {
                            strPrint = strPrint + "\n";
                            strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "Token No : " + OrderNo + "\n";
                            strPrint = strPrint + "\n";
                            // time here is the 12-hour form from PrintOrder, padded to 14.
                            strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(8).ToString() + "Date: " + dt.PadRight(14) + "Time: " + time.PadRight(14) + "\n";
                        }
                        else
                        {
                            strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(8).ToString() + "KOT No             Date          Time     \n";
                            // The 12-hour time is 8 characters when the designator has two
                            // letters, so it fits the 9-wide Time field.
                            strPrint = strPrint + OrderNo.PadRight(19) + dt.PadRight(14) + time.PadRight(9) + "\n";
                        }
                        if (postype == "0" || postype=="3") strPrint = strPrint + "User ID  : " + uid.PadRight(12) +"Server : "+ Steward.PadRight(10) + "\n";
                        else strPrint = strPrint + "User ID  : " + uid.PadRight(12) + "\n";
                        if (orderRemark != "") strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "Remark  : " + orderRemark + "\n";
                        if (comptype != "") strPrint = strPrint + "NC Guest: " + comptype + "\n";
                        strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(8).ToString() + "------------------------------------------\n";
                        strPrint = strPrint + "Item Name                              Qty\n";
                        strPrint = strPrint + "------------------------------------------\n";
                        for (int i = 0; i <= itemname.Count - 1; i++)
                        {
                            if (ip == itemKit[i].ToString())
                            {
                                if (itemname[i].ToString().Length <= 36)
                                    strPrint = strPrint + itemname[i].ToString().PadRight(36) + itemqty[i].ToString().PadLeft(5) + "\n";
                                else
                                {
                                    strPrint = strPrint + itemname[i].ToString().Substring(0, 36) + itemqty[i].ToString().PadLeft(5) + "\n";
                                    strPrint = strPrint + itemname[i].ToString().Substring(36).PadRight(40) + "\n";
                                }
                                if(itemremark[i].ToString()!="") strPrint = strPrint + "   **" + itemremark[i].ToString().PadRight(37) + "\n";
                                // variants must have an entry for every itemname index. Otherwise
                                // this throws and the method returns false.
                                if (variants[i].ToString() != "")
                                {
                                    string[] vars = variants[i].ToString().Split('/');
                                    foreach (string str in vars)
                                    {
                                        strPrint = strPrint + str.ToString().PadRight(40) + "\n";
                                    }
                                }
                            }
                        }
                        strPrint = strPrint + "------------------------------------------\n";
                        DataSet dszomato;
                        dszomato = findAggOrders(BillNo, dt);
                        foreach (DataRow dr in dszomato.Tables[0].Rows)
                        {
                            if (dr["Flag"].ToString() == "Z")
                            {
                                strPrint = strPrint + "Zomato Order No:" + dr["SOrder_No"].ToString() + "\n";
                            }
                            else if (dr["Flag"].ToString() == "S")
                            {
                                strPrint = strPrint + "Swiggy Order No:" + dr["SOrder_No"].ToString() + "\n";
                            }
                        }
                        for (int i = 0; i <= lineafter; i++)
                        {
                            strPrint = strPrint + "\n";
                        }
                        strPrint = strPrint + Convert.ToChar(27).ToString() + "i";
                        writer.Write(strPrint.ToCharArray());
                        writer.Write((byte)66);
                        writer.Write((byte)3);
                        writer.Flush();
                    }

                    if (!ShowFlag)
                    {
                        SqlDataAdapter da1 = new SqlDataAdapter("select * from POS_Printer where Flag='K' and KIT_CODE=@kitcode and MachineName=@machine", global.conn);
                        da1.SelectCommand.Parameters.AddWithValue("@kitcode", findkitcode(ip));
                        da1.SelectCommand.Parameters.AddWithValue("@machine", global.objmain.Get_MachineName());
                        DataSet ds3 = new DataSet();
                        da1.Fill(ds3);
                        foreach (DataRow dr in ds3.Tables[0].Rows)
                        {
                            Print(dr["Printer"].ToString(), stream.ToArray());
                        }
                    }
                    else
                    {
                        global.objmain.Set_ReturnValue(strPrint);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error");
                return false;
            }
        }
        /// <summary>
        /// Narrow 32-column kitchen ticket. There is no reset or centring, the banners are plain
        /// text, and the two trailing bytes are not written.
        /// </summary>
        private bool KitchenFormat7(string posName, string OrderNo, string dt, string time, string uid, ArrayList itemcode, ArrayList itemname, ArrayList itemRate, ArrayList itemqty, bool ShowFlag, string Steward, string postype, string tbl, ArrayList itemKit, string OrderFlag, string orderRemark, ArrayList itemremark, string comptype, int lineafter, int linebefore,string BillNo)
        {
            try
            {
                ArrayList PrinterKit = new ArrayList();
                foreach (string str in itemKit)
                {
                    if (PrinterKit.Contains(str))
                    {
                    }
                    else
                    {
                        PrinterKit.Add(str);
                    }
                }
                foreach (string ip in PrinterKit)
                {
                    string strPrint;
                    strPrint = "";
                    MemoryStream stream = new MemoryStream();
                    using (BinaryWriter writer = new BinaryWriter(stream))
                    {
                        // Feeds linebefore + 1 blank lines at the very start of the ticket.
                        for (int lb = 0; lb <= linebefore; lb++)
                        {
                            strPrint = strPrint + "\n";
                        }
                        if (OrderFlag == "C")
                        {
                            strPrint = strPrint + "**********VOID**********\n";
                        }
                        if (OrderFlag == "M")
                        {
                            strPrint = strPrint + "**********MODIFIED**********\n";
                        }
                        if (OrderFlag == "R")
                        {
                            strPrint = strPrint + "*********RUNNING TABLE*********\n";
                        }
                        if (OrderFlag == "O")
                        {
                            strPrint = strPrint + "**********REPRINT**********\n";
                        }
                        strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "Outlet : " + posName + "\n";
                        strPrint = strPrint + "Department : " + ip + "\n";
                        if (postype == "0" ||  postype=="8") strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "Table : " + tbl + "\n";
                        if (postype == "3") strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "Room : " + tbl + "\n";
                        strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(8).ToString() + "KOT No      Date       Time     \n";
                        // The widths 12/11/9 add up to 32, the width of this layout's header row.
                        strPrint = strPrint + OrderNo.PadRight(12) + dt.PadRight(11) + time.PadRight(9) + "\n";
                        // User ID and Server take 8 characters each after their labels.
                        if (postype == "0" || postype=="3") strPrint = strPrint + "User ID: " + uid.PadRight(8) + "Server: " + Steward.PadRight(8) + "\n";
                        else strPrint = strPrint + "User ID : " + uid.PadRight(10) + "\n";
                        if (orderRemark != "") strPrint = strPrint + "Remark  : " + orderRemark + "\n";
                        if (comptype != "") strPrint = strPrint + "NC Guest: " + comptype + "\n";
                        strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(8).ToString() + "-------------------------------\n";
                        strPrint = strPrint + "Item Name                    Qty\n";
                        strPrint = strPrint + "-------------------------------\n";
                        for (int i = 0; i <= itemname.Count - 1; i++)
                        {
                            if (ip == itemKit[i].ToString())
                            {
                                // Names over 29 characters split at 28, with a 3-wide qty.
                                // Example: a 35-character name prints 28 + qty, then 7 characters.
                                if (itemname[i].ToString().Length > 29)
                                {
                                    strPrint = strPrint + itemname[i].ToString().Substring(0, 28) + itemqty[i].ToString().PadLeft(3) + "\n";
                                    strPrint = strPrint + itemname[i].ToString().Substring(28).PadRight(32) + "\n";
                                }
                                else strPrint = strPrint + itemname[i].ToString().PadRight(29) + itemqty[i].ToString().PadLeft(3) + "\n";
                                // Remarks use the "##" marker and are padded to 33.
                                if(itemremark[i].ToString()!="") strPrint = strPrint + "   ##" + itemremark[i].ToString().PadRight(33) + "\n";
                            }
                        }
                        strPrint = strPrint + "-------------------------------\n";
                        DataSet dszomato;
                        dszomato = findAggOrders(BillNo, dt);
                        foreach (DataRow dr in dszomato.Tables[0].Rows)
                        {
                            if (dr["Flag"].ToString() == "Z")
                            {
                                strPrint = strPrint + "Zomato Order No:" + dr["SOrder_No"].ToString() + "\n";
                            }
                            else if (dr["Flag"].ToString() == "S")
                            {
                                strPrint = strPrint + "Swiggy Order No:" + dr["SOrder_No"].ToString() + "\n";
                            }
                        }
                        for (int i = 0; i <= lineafter; i++)
                        {
                            strPrint = strPrint + "\n";
                        }
                        strPrint = strPrint + Convert.ToChar(27).ToString() + "i";
                        // BinaryWriter is disposed at the end of the using block, which flushes it
                        // before stream.ToArray below.
                        writer.Write(strPrint.ToCharArray());
                    }
                    if (!ShowFlag)
                    {
                        SqlDataAdapter da1 = new SqlDataAdapter("select * from POS_Printer where Flag='K' and KIT_CODE=@kitcode and MachineName=@machine", global.conn);
                        da1.SelectCommand.Parameters.AddWithValue("@kitcode", findkitcode(ip));
                        da1.SelectCommand.Parameters.AddWithValue("@machine", global.objmain.Get_MachineName());
                        DataSet ds3 = new DataSet();
                        da1.Fill(ds3);
                        foreach (DataRow dr in ds3.Tables[0].Rows)
                        {
                            Print(dr["Printer"].ToString(), stream.ToArray());
                        }
                    }
                    else
                    {
                        // strPrint is declared inside the loop, so the preview holds only the last
                        // kitchen's ticket.
                        global.objmain.Set_ReturnValue(strPrint);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error");
                return false;
            }
        }
        /// <summary>
        /// Narrow 32-column kitchen ticket used by format 4 for POS types other than 2 and 4. The
        /// reset and centring commands are each followed by a newline.
        /// </summary>
        private bool KitchenFormat4(string posName, string OrderNo, string dt, string time, string uid, ArrayList itemcode, ArrayList itemname, ArrayList itemRate, ArrayList itemqty, bool ShowFlag, string Steward, string postype, string tbl, ArrayList itemKit, string OrderFlag, string orderRemark, ArrayList itemremark, string comptype, int lineafter, int linebefore,string BillNo)
        {
            try
            {
                ArrayList PrinterKit = new ArrayList();
                foreach (string str in itemKit)
                {
                    if (PrinterKit.Contains(str))
                    {
                    }
                    else
                    {
                        PrinterKit.Add(str);
                    }
                }
                foreach (string ip in PrinterKit)
                {
                    string strPrint;
                    strPrint = "";
                    MemoryStream stream = new MemoryStream();
                    using (BinaryWriter writer = new BinaryWriter(stream))
                    {
                        strPrint = strPrint + Convert.ToChar(27).ToString() + Convert.ToChar(64).ToString() + "\n";
                        // Together with the feed loop, the ticket starts with linebefore + 3
                        // newlines.
                        strPrint = strPrint + Convert.ToChar(27).ToString() + Convert.ToChar(97).ToString() + Convert.ToChar(1).ToString() + "\n";
                        for (int lb = 0; lb <= linebefore; lb++)
                        {
                            strPrint = strPrint + "\n";
                        }
                        if (OrderFlag == "C")
                        {
                            strPrint = strPrint + "**********VOID**********\n";
                        }
                        if (OrderFlag == "M")
                        {
                            strPrint = strPrint + "**********MODIFIED**********\n";
                        }
                        if (OrderFlag == "R")
                        {
                            strPrint = strPrint + "*********RUNNING TABLE*********\n";
                        }
                        if (OrderFlag == "O")
                        {
                            strPrint = strPrint + "**********REPRINT**********\n";
                        }
                        strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "Outlet : " + posName + "\n";
                        strPrint = strPrint + "Department : " + ip + "\n";
                        if (postype == "0" ||  postype=="8") strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "Table : " + tbl + "\n";
                        if (postype == "3") strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "Room : " + tbl + "\n";
                        // The header is 12 + 11 + 8 = 31 characters, and the value row below uses
                        // the same widths.
                        strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(8).ToString() + "KOT No      Date       " + "Time".PadRight(8) + "\n";
                        strPrint = strPrint + OrderNo.PadRight(12) + dt.PadRight(11) + time.PadRight(8) + "\n";
                        // Types 0 and 3 print User ID and Server in 8-wide fields.
                        if (postype == "0" || postype=="3") strPrint = strPrint + "User ID: " + uid.PadRight(8) + "Server: " + Steward.PadRight(8) + "\n";
                        else strPrint = strPrint + "User ID : " + uid.PadRight(10) + "\n";
                        if (orderRemark != "") strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "Remark  : " + orderRemark + "\n";
                        if (comptype != "") strPrint = strPrint + "NC Guest: " + comptype + "\n";
                        strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(8).ToString() + "-------------------------------\n";
                        strPrint = strPrint + "Item Name                    Qty\n";
                        strPrint = strPrint + "-------------------------------\n";
                        for (int i = 0; i <= itemname.Count - 1; i++)
                        {
                            if (ip == itemKit[i].ToString())
                            {
                                if (itemname[i].ToString().Length > 29)
                                {
                                    strPrint = strPrint + itemname[i].ToString().Substring(0, 28) + itemqty[i].ToString().PadLeft(3) + "\n";
                                    strPrint = strPrint + itemname[i].ToString().Substring(28).PadRight(32) + "\n";
                                }
                                else strPrint = strPrint + itemname[i].ToString().PadRight(29) + itemqty[i].ToString().PadLeft(3) + "\n";
                                // Remarks are padded to 26 after the "   ##" marker.
                                if(itemremark[i].ToString()!="") strPrint = strPrint + "   ##" + itemremark[i].ToString().PadRight(26) + "\n";
                            }
                        }
                        strPrint = strPrint + "-------------------------------\n";
                        DataSet dszomato;
                        dszomato = findAggOrders(BillNo, dt);
                        foreach (DataRow dr in dszomato.Tables[0].Rows)
                        {
                            if (dr["Flag"].ToString() == "Z")
                            {
                                strPrint = strPrint + "Zomato Order No:" + dr["SOrder_No"].ToString() + "\n";
                            }
                            else if (dr["Flag"].ToString() == "S")
                            {
                                strPrint = strPrint + "Swiggy Order No:" + dr["SOrder_No"].ToString() + "\n";
                            }
                        }
                        for (int i = 0; i <= lineafter; i++)
                        {
                            strPrint = strPrint + "\n";
                        }
                        strPrint = strPrint + Convert.ToChar(27).ToString() + "i";
                        writer.Write(strPrint.ToCharArray());
                    }
                    if (!ShowFlag)
                    {
                        SqlDataAdapter da1 = new SqlDataAdapter("select * from POS_Printer where Flag='K' and KIT_CODE=@kitcode and MachineName=@machine", global.conn);
                        da1.SelectCommand.Parameters.AddWithValue("@kitcode", findkitcode(ip));
                        da1.SelectCommand.Parameters.AddWithValue("@machine", global.objmain.Get_MachineName());
                        DataSet ds3 = new DataSet();
                        da1.Fill(ds3);
                        foreach (DataRow dr in ds3.Tables[0].Rows)
                        {
                            Print(dr["Printer"].ToString(), stream.ToArray());
                        }
                    }
                    else
                    {
                        global.objmain.Set_ReturnValue(strPrint);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error");
                return false;
            }
        }
        /// <summary>
        /// 32-column kitchen ticket sent to table-group printers: Flag 'T', matched by kitchen,
        /// machine, outlet and the table group's description.
        /// </summary>
        private bool KitchenFormat2(string posName, string OrderNo, string dt, string time, string uid, ArrayList itemcode, ArrayList itemname, ArrayList itemRate, ArrayList itemqty, bool ShowFlag, string Steward, string postype, string tbl, ArrayList itemKit, string OrderFlag, string orderRemark, ArrayList itemremark, string comptype, int lineafter, int linebefore,string BillNo)
        {
            try
            {
                ArrayList PrinterKit = new ArrayList();
                foreach (string str in itemKit)
                {
                    if (PrinterKit.Contains(str))
                    {
                    }
                    else
                    {
                        PrinterKit.Add(str);
                    }
                }
                foreach (string ip in PrinterKit)
                {
                    string strPrint;
                    strPrint = "";
                    MemoryStream stream = new MemoryStream();
                    using (BinaryWriter writer = new BinaryWriter(stream))
                    {
                        strPrint = strPrint + Convert.ToChar(27).ToString() + Convert.ToChar(64).ToString();
                        strPrint = strPrint + Convert.ToChar(27).ToString() + Convert.ToChar(97).ToString() + Convert.ToChar(1).ToString();
                        for (int lb = 0; lb <= linebefore; lb++)
                        {
                            strPrint = strPrint + "\n";
                        }
                        if (OrderFlag == "C")
                        {
                            // The banners are shorter to suit the 32-column width and print in
                            // mode 16.
                            strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "*************VOID**************\n";
                        }
                        if (OrderFlag == "M")
                        {
                            strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "**********MODIFIED***********\n";
                        }
                        if (OrderFlag == "R")
                        {
                            strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "********RUNNING TABLE*******\n";
                        }
                        if (OrderFlag == "O")
                        {
                            strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "***********REPRINT**********\n";
                        }
                        strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(8).ToString() + "Outlet : " + posName + "\n";
                        strPrint = strPrint + "Department : " + ip + "\n";
                        if (postype == "0" ||  postype=="8") strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "Table : " + tbl + "\n";
                        if (postype == "3") strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "Room : " + tbl + "\n";
                        // The header widths 11/11/10 add up to 32.
                        strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(8).ToString() + "KOT No     Date       Time      \n";
                        strPrint = strPrint + OrderNo.PadRight(11) + dt.PadRight(11) + time.PadRight(10) + "\n";
                        // Types 0 and 3 show UID and Stw; other types show the user as Cashier.
                        if (postype == "0" || postype=="3") strPrint = strPrint + "UID: " + uid.PadRight(12) + "Stw: " + Steward.PadRight(10) + "\n";
                        else strPrint = strPrint + "Cashier  : " + uid.PadRight(12) + "\n";
                        if (orderRemark != "") strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "Remark  : " + orderRemark + "\n";
                        if (comptype != "") strPrint = strPrint + "NC Guest: " + comptype + "\n";
                        strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(8).ToString() + "--------------------------------\n";
                        strPrint = strPrint + "Item Name                     Qty\n";
                        strPrint = strPrint + "--------------------------------\n";
                        for (int i = 0; i <= itemname.Count - 1; i++)
                        {
                            if (ip == itemKit[i].ToString())
                            {
                                // Names up to 30 characters fit on one row with a 5-wide qty;
                                // longer names wrap at 30.
                                if (itemname[i].ToString().Length <= 30)
                                    strPrint = strPrint + itemname[i].ToString().PadRight(30) + itemqty[i].ToString().PadLeft(5) + "\n";
                                else
                                {
                                    strPrint = strPrint + itemname[i].ToString().Substring(0, 30) + itemqty[i].ToString().PadLeft(5) + "\n";
                                    strPrint = strPrint + itemname[i].ToString().Substring(30).PadRight(40) + "\n";
                                }
                                // Remarks are padded to 28 after the "   ##" marker.
                                if(itemremark[i].ToString()!="") strPrint = strPrint + "   ##" + itemremark[i].ToString().PadRight(28) + "\n";
                            }
                        }
                        strPrint = strPrint + "--------------------------------\n";
                        DataSet dszomato;
                        dszomato = findAggOrders(BillNo, dt);
                        foreach (DataRow dr in dszomato.Tables[0].Rows)
                        {
                            if (dr["Flag"].ToString() == "Z")
                            {
                                strPrint = strPrint + "Zomato Order No:" + dr["SOrder_No"].ToString() + "\n";
                            }
                            else if (dr["Flag"].ToString() == "S")
                            {
                                strPrint = strPrint + "Swiggy Order No:" + dr["SOrder_No"].ToString() + "\n";
                            }
                        }
                        for (int i = 0; i <= lineafter; i++)
                        {
                            strPrint = strPrint + "\n";
                        }
                        strPrint = strPrint + Convert.ToChar(27).ToString() + "i";
                        writer.Write(strPrint.ToCharArray());
                        writer.Write((byte)66);
                        writer.Write((byte)3);
                        writer.Flush();
                    }
                    if (!ShowFlag)
                    {
                        string kitchen = "";
                        // Looks up the description of the table's group (Flag 'TG'). It stays ""
                        // when the table has no group, and then only printers whose Tbl is ""
                        // match.
                        SqlDataAdapter dakitchen = new SqlDataAdapter("select Description from POS_Online_mst where Flag='TG' and ID in" + "(select Table_Group from POS_Table_Mst where Table_No=@tbl and POSID=@poscode)", global.conn);
                        // tbl is the order's table number, looked up in POS_Table_Mst for this
                        // outlet.
                        dakitchen.SelectCommand.Parameters.AddWithValue("@tbl", tbl ?? "");
                        // The outlet code is worked out again from the outlet name and the
                        // property.
                        dakitchen.SelectCommand.Parameters.AddWithValue("@poscode", global.getPosCode(posName, global.objmain.getPropertyID()));
                        DataSet dskitchen = new DataSet();
                        dakitchen.Fill(dskitchen, "tbl");
                        foreach (DataRow dr in dskitchen.Tables[0].Rows)
                        {
                            kitchen = dr["Description"].ToString();
                        }
                        // Printers must match on kitchen, machine, outlet and table-group
                        // description together.
                        SqlDataAdapter da1 = new SqlDataAdapter("select * from POS_Printer where Flag='T' and KIT_CODE=@kitcode and MachineName=@machine and POS_COde=@poscode and Tbl=@tbl", global.conn);
                        da1.SelectCommand.Parameters.AddWithValue("@kitcode", findkitcode(ip));
                        da1.SelectCommand.Parameters.AddWithValue("@machine", global.objmain.Get_MachineName());
                        da1.SelectCommand.Parameters.AddWithValue("@poscode", global.getPosCode(posName, global.objmain.getPropertyID()));
                        // kitchen holds the group description found above and fills the printer's
                        // Tbl filter.
                        da1.SelectCommand.Parameters.AddWithValue("@tbl", kitchen);
                        DataSet ds3 = new DataSet();
                        da1.Fill(ds3);
                        foreach (DataRow dr in ds3.Tables[0].Rows)
                        {
                            Print(dr["Printer"].ToString(), stream.ToArray());
                        }
                    }
                    else
                    {
                        global.objmain.Set_ReturnValue(strPrint);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error");
                return false;
            }
        }
        /// <summary>
        /// Table-printer ticket (format 3). In preview it also opens frmShowBill modally once per
        /// kitchen.
        /// </summary>
        private bool TableFormat(string posName, string OrderNo, string dt, string time, string uid, ArrayList itemcode, ArrayList itemname, ArrayList itemRate, ArrayList itemqty, bool ShowFlag, string Steward, string postype, string tbl, ArrayList itemKit, string OrderFlag, string orderRemark, ArrayList itemremark, string comptype)
        {
            try
            {
                ArrayList PrinterKit = new ArrayList();
                foreach (string str in itemKit)
                {
                    if (PrinterKit.Contains(str))
                    {
                    }
                    else
                    {
                        PrinterKit.Add(str);
                    }
                }
                foreach (string ip in PrinterKit)
                {
                    string strPrint;
                    strPrint = "";
                    MemoryStream stream = new MemoryStream();
                    using (BinaryWriter writer = new BinaryWriter(stream))
                    {
                        strPrint = strPrint + Convert.ToChar(27).ToString() + Convert.ToChar(64).ToString();
                        strPrint = strPrint + Convert.ToChar(27).ToString() + Convert.ToChar(97).ToString() + Convert.ToChar(1).ToString();
                        // There is no feed before the banner, because this layout takes no
                        // linebefore or lineafter.
                        if (OrderFlag == "C")
                        {
                            strPrint = strPrint + "*************VOID**************\n";
                        }
                        if (OrderFlag == "M")
                        {
                            strPrint = strPrint + "**********MODIFIED***********\n";
                        }
                        if (OrderFlag == "R")
                        {
                            strPrint = strPrint + "********RUNNING TABLE*******\n";
                        }
                        if (OrderFlag == "O")
                        {
                            strPrint = strPrint + "***********REPRINT**********\n";
                        }
                        // The outlet prints after "POS :" in mode 16.
                        strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "POS : " + posName + "\n";
                        strPrint = strPrint + "Department : " + ip + "\n";
                        // Only POS type 0 shows the table line.
                        if (postype == "0") strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "Table : " + tbl + "\n";
                        strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(8).ToString() + "Order No   Date       Time      \n";
                        // The values are padded to 11/11/10 under the "Order No", "Date" and
                        // "Time" headings.
                        strPrint = strPrint + OrderNo.PadRight(11) + dt.PadRight(11) + time.PadRight(10) + "\n";
                        if (postype == "0") strPrint = strPrint + "UID: " + uid.PadRight(12) +"Stw: "+ Steward.PadRight(10) + "\n";
                        else strPrint = strPrint + "Cashier  : " + uid.PadRight(12) + "\n";
                        if (orderRemark != "") strPrint = strPrint + "Remark  : " + orderRemark + "\n";
                        if (comptype != "") strPrint = strPrint + "NC Guest: " + comptype + "\n";
                        strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(8).ToString() + "--------------------------------\n";
                        strPrint = strPrint + "Item Name                     Qty\n";
                        strPrint = strPrint + "--------------------------------\n";
                        for (int i = 0; i <= itemname.Count - 1; i++)
                        {
                            if (ip == itemKit[i].ToString())
                            {
                                // There is no wrapping here: names longer than 30 characters push
                                // the qty column out.
                                strPrint = strPrint + itemname[i].ToString().PadRight(30) + itemqty[i].ToString().PadLeft(3) + "\n";
                                // Remarks are padded to 28 after the "   ##" marker.
                                if(itemremark[i].ToString()!="") strPrint = strPrint + "   ##" + itemremark[i].ToString().PadRight(28) + "\n";
                            }
                        }
                        strPrint = strPrint + "--------------------------------\n";
                        // Four fixed feed lines come before the cut.
                        strPrint = strPrint + "\n";
                        strPrint = strPrint + "\n";
                        strPrint = strPrint + "\n";
                        strPrint = strPrint + "\n";
                        strPrint = strPrint + Convert.ToChar(27).ToString() + "i";
                        writer.Write(strPrint.ToCharArray());
                        writer.Write((byte)66);
                        writer.Write((byte)3);
                        writer.Flush();
                    }
                    if (!ShowFlag)
                    {
                        // Matches printers on KIT_CODE, and on the outlet found by its
                        // description.
                        SqlDataAdapter da1 = new SqlDataAdapter("select * from POS_Printer where Flag='T' and Tbl=@tbl and POSID=(Select POSID from POS_Pos_mst where pos_desc=@posname) and KIT_CODE=@kitcode and MachineName=@machine", global.conn);
                        // tbl is matched directly against the printer's Tbl column, unlike format
                        // 2, which matches the table group's description.
                        da1.SelectCommand.Parameters.AddWithValue("@tbl", tbl ?? "");
                        // The outlet ID is looked up again from its description through a nested
                        // select.
                        da1.SelectCommand.Parameters.AddWithValue("@posname", posName ?? "");
                        da1.SelectCommand.Parameters.AddWithValue("@kitcode", findkitcode(ip));
                        da1.SelectCommand.Parameters.AddWithValue("@machine", global.objmain.Get_MachineName());
                        DataSet ds3 = new DataSet();
                        da1.Fill(ds3);
                        foreach (DataRow dr in ds3.Tables[0].Rows)
                        {
                            Print(dr["Printer"].ToString(), stream.ToArray());
                        }
                    }
                    else
                    {
                        global.objmain.Set_ReturnValue(strPrint);
                        frmShowBill frm = new frmShowBill();
                        // ShowDialog blocks until the preview is closed, once for each kitchen.
                        frm.ShowDialog();
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error");
                return false;
            }
        }

        /// <summary>
        /// Complimentary ("NC") slip for PrintOrderconsol, with a signature line, printed on the
        /// bill printers (Flag 'B') or previewed in frmShowBill.
        /// </summary>
        private bool OrderFormatComp(string posName, string OrderNo, string dt, string time, string uid, ArrayList itemcode, ArrayList itemname, ArrayList itemRate, ArrayList itemqty, bool ShowFlag, string Steward, string postype, string tbl, string orderRemark, ArrayList itemremark)
        {
            try
            {
                // One slip lists all merged lines; there is no split by kitchen.
                string strPrint = "";
                MemoryStream stream = new MemoryStream();
                using (BinaryWriter writer = new BinaryWriter(stream))
                {
                    // Reset (ESC @) and line spacing (ESC 3 with 24) are written as raw chars
                    // ahead of the text. The text then resets again, and its own reset clears that
                    // spacing.
                    writer.Write((char)27);
                    writer.Write((char)64);

                    writer.Write((char)27);
                    writer.Write((char)51);
                    writer.Write((byte)24);

                    strPrint = strPrint + Convert.ToChar(27).ToString() + Convert.ToChar(64).ToString();
                    strPrint = strPrint + Convert.ToChar(27).ToString() + Convert.ToChar(97).ToString() + Convert.ToChar(1).ToString();
                    // The NC banner is plain text, printed before any mode command.
                    strPrint = strPrint + "***************NC****************\n";                    
                    strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "POS : " + posName + "\n";
                    // Only POS type 0 prints the table line.
                    if (postype == "0") strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "Table : " + tbl + "\n";
                    strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(8).ToString() + "Date          Time     \n";
                    // No order number appears; the slip shows only the date and time of the last
                    // order read.
                    strPrint = strPrint + dt.PadRight(14) + time.PadRight(9) + "\n";
                    if (postype == "0") strPrint = strPrint + "User ID  : " + uid.PadRight(12) +"Server : "+ Steward.PadRight(10) + "\n";
                    else strPrint = strPrint + "User ID  : " + uid.PadRight(12) + "\n";
                    // orderRemark here carries the Comp_Guest value from PrintOrderconsol.
                    if (orderRemark != "") strPrint = strPrint + "Remark  : " + orderRemark + "\n";
                    strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(8).ToString() + "------------------------------------------\n";
                    strPrint = strPrint + "Item Name                              Qty\n";
                    strPrint = strPrint + "------------------------------------------\n";
                    for (int i = 0; i <= itemname.Count - 1; i++)
                    {
                        {
                            // Items are printed without a kitchen filter or name wrapping.
                            strPrint = strPrint + itemname[i].ToString().PadRight(36) + itemqty[i].ToString().PadLeft(5) + "\n";
                        }
                    }
                    strPrint = strPrint + "------------------------------------------\n";
                    strPrint = strPrint + "\n";
                    strPrint = strPrint + "\n";
                    // Two blank lines come before the signature label and three after it.
                    strPrint = strPrint + "                    Auth. Signatature\n";
                    strPrint = strPrint + "\n";
                    strPrint = strPrint + "\n";
                    strPrint = strPrint + "\n";
                    strPrint = strPrint + Convert.ToChar(27).ToString() + "i";
                    writer.Write(strPrint.ToCharArray());
                    writer.Write((byte)66);
                    writer.Write((byte)3);

                    writer.Flush();
                }
                if (!ShowFlag)
                {
                    // Flag 'B' printers on this machine receive the slip.
                    SqlDataAdapter da1 = new SqlDataAdapter("select * from POS_Printer where Flag='B' and MachineName=@machine", global.conn);
                    da1.SelectCommand.Parameters.AddWithValue("@machine", global.objmain.Get_MachineName());
                    DataSet ds3 = new DataSet();
                    da1.Fill(ds3);
                    foreach (DataRow dr in ds3.Tables[0].Rows)
                    {
                        Print(dr["Printer"].ToString(), stream.ToArray());
                    }
                }
                else
                {
                    global.objmain.Set_ReturnValue(strPrint);

                    // In preview, frmShowBill opens modally after the text is stored, and the
                    // method waits until it closes.
                    frmShowBill frm = new frmShowBill();
                    frm.ShowDialog();
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error");
                return false;
            }
        }
        /// <summary>
        /// 32-column counter order slip for format 2, listing every item and sent to the order
        /// printers (Flag 'O').
        /// </summary>
        private bool OrderFormat2(string posName, string OrderNo, string dt, string time, string uid, ArrayList itemcode, ArrayList itemname, ArrayList itemRate, ArrayList itemqty, bool ShowFlag, string Steward, string postype, string tbl, string OrderFlag, string orderRemark, ArrayList itemremark, string comptype, int linebefore, int lineafter)
        {
            try
            {
                // One slip covers the whole order; lines are not split by kitchen.
                string strPrint=""; 
                MemoryStream stream = new MemoryStream();
                using (BinaryWriter writer = new BinaryWriter(stream))
                {
                    writer.Write((char)27);
                    writer.Write((char)64);

                    writer.Write((char)27);
                    writer.Write((char)51);
                    writer.Write((byte)24);

                    strPrint = strPrint + Convert.ToChar(27).ToString() + Convert.ToChar(64).ToString();
                    strPrint = strPrint + Convert.ToChar(27).ToString() + Convert.ToChar(97).ToString() + Convert.ToChar(1).ToString();
                    for (int lb = 0; lb <= linebefore; lb++)
                    {
                        strPrint = strPrint + "\n";
                    }
                    if (OrderFlag == "C")
                    {
                        strPrint = strPrint + "*************VOID**************\n";
                    }
                    if (OrderFlag == "M")
                    {
                        strPrint = strPrint + "**********MODIFIED***********\n";
                    }
                    if (OrderFlag == "R")
                    {
                        strPrint = strPrint + "********RUNNING TABLE*******\n";
                    }
                    if (OrderFlag == "O")
                    {
                        strPrint = strPrint + "***********REPRINT**********\n";
                    }
                    strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "POS : " + posName + "\n";
                    // Types 0 and 8 print the table line. This layout has no room line.
                    if (postype == "0" ||  postype=="8") strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "Table : " + tbl + "\n";
                    strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(8).ToString() + "Order No  Date        Time      \n";
                    // The values are padded to 10/12/10, matching the 32-wide heading above.
                    strPrint = strPrint + OrderNo.PadRight(10) + dt.PadRight(12) + time.PadRight(10) + "\n";
                    // Only type 0 shows UID and Stw. Other types, including 3, show Cashier.
                    if (postype == "0") strPrint = strPrint + "UID: " + uid.PadRight(12) +"Stw: "+ Steward.PadRight(11) + "\n";
                    else strPrint = strPrint + "Cashier  : " + uid.PadRight(12) + "\n";
                    if (orderRemark != "") strPrint = strPrint + "Remark  : " + orderRemark + "\n";
                    if (comptype != "") strPrint = strPrint + "NC Guest: " + comptype + "\n";
                    strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(8).ToString() + "--------------------------------\n";
                    strPrint = strPrint + "Item Name                   Qty\n";
                    strPrint = strPrint + "--------------------------------\n";
                    for (int i = 0; i <= itemname.Count - 1; i++)
                    {
                        {
                            // Each row is the name padded to 30 plus the qty padded to 3; longer
                            // names push the qty right.
                            strPrint = strPrint + itemname[i].ToString().PadRight(30) + itemqty[i].ToString().PadLeft(3) + "\n";
                            if(itemremark[i].ToString()!="") strPrint = strPrint + "   ##" + itemremark[i].ToString().PadRight(28) + "\n";
                        }
                    }
                    strPrint = strPrint + "--------------------------------\n";
                    for (int i = 0; i <= lineafter; i++)
                    {
                        strPrint = strPrint + "\n";
                    }
                    strPrint = strPrint + Convert.ToChar(27).ToString() + "i";
                    writer.Write(strPrint.ToCharArray());
                    writer.Write((byte)66);
                    writer.Write((byte)3);

                    writer.Flush();
                }
                if (!ShowFlag)
                {
                    // Flag 'O' printers on this machine receive the slip.
                    SqlDataAdapter da1 = new SqlDataAdapter("select * from POS_Printer where Flag='O' and MachineName=@machine", global.conn);
                    da1.SelectCommand.Parameters.AddWithValue("@machine", global.objmain.Get_MachineName());
                    DataSet ds3 = new DataSet();
                    da1.Fill(ds3);
                    foreach (DataRow dr in ds3.Tables[0].Rows)
                    {
                        Print(dr["Printer"].ToString(), stream.ToArray());
                    }
                }
                else
                {
                    global.objmain.Set_ReturnValue(strPrint);
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error");
                return false;
            }
        }
        /// <summary>
        /// Order slip for format 7. The header columns are padded to 19/14/9 while the separators
        /// are 33 wide, so long values run past the rule.
        /// </summary>
        private bool OrderFormat7(string posName, string OrderNo, string dt, string time, string uid, ArrayList itemcode, ArrayList itemname, ArrayList itemRate, ArrayList itemqty, bool ShowFlag, string Steward, string postype, string tbl, string OrderFlag, string orderRemark, ArrayList itemremark, string comptype, int linebefore, int lineafter)
        {
            try
            {
                string strPrint;
                strPrint = "";
                MemoryStream stream = new MemoryStream();
                using (BinaryWriter writer = new BinaryWriter(stream))
                {
                    writer.Write((char)27);
                    writer.Write((char)64);

                    writer.Write((char)27);
                    writer.Write((char)51);
                    writer.Write((byte)24);
                    strPrint = strPrint + Convert.ToChar(27).ToString() + Convert.ToChar(64).ToString();
                    strPrint = strPrint + Convert.ToChar(27).ToString() + Convert.ToChar(97).ToString() + Convert.ToChar(1).ToString();
                    for (int lb = 0; lb <= linebefore; lb++)
                    {
                        strPrint = strPrint + "\n";
                    }
                    if (OrderFlag == "C")
                    {
                        // The banners are plain text, and their lengths differ from flag to flag.
                        strPrint = strPrint + "**********VOID**************\n";
                    }
                    if (OrderFlag == "M")
                    {
                        strPrint = strPrint + "***********MODIFIED*************\n";
                    }
                    if (OrderFlag == "R")
                    {
                        strPrint = strPrint + "***********RUNNING TABLE**********\n";
                    }
                    if (OrderFlag == "O")
                    {
                        strPrint = strPrint + "***********REPRINT***********\n";
                    }
                    strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "POS : " + posName + "\n";
                    if (postype == "0" ||  postype=="8") strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "Table : " + tbl + "\n";
                    strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(8).ToString() + "Order No   Date       Time     \n";
                    strPrint = strPrint + OrderNo.PadRight(19) + dt.PadRight(14) + time.PadRight(9) + "\n";
                    // Only type 0 shows the Server; other types show the user ID padded to 12.
                    if (postype == "0") strPrint = strPrint + "User ID: " + uid.PadRight(8) + "Server: " + Steward.PadRight(8) + "\n";
                    else strPrint = strPrint + "User ID: " + uid.PadRight(12) + "\n";
                    if (orderRemark != "") strPrint = strPrint + "Remark  : " + orderRemark + "\n";
                    if (comptype != "") strPrint = strPrint + "NC Guest: " + comptype + "\n";
                    strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(8).ToString() + "---------------------------------\n";
                    strPrint = strPrint + "Item Name                              Qty\n";
                    strPrint = strPrint + "---------------------------------\n";
                    for (int i = 0; i <= itemname.Count - 1; i++)
                    {
                        {
                            // Each row is the name padded to 29 and the qty padded to 3.
                            strPrint = strPrint + itemname[i].ToString().PadRight(29) + itemqty[i].ToString().PadLeft(3) + "\n";
                            if(itemremark[i].ToString()!="") strPrint = strPrint + "   ##" + itemremark[i].ToString().PadRight(32) + "\n";
                        }
                    }
                    strPrint = strPrint + "---------------------------------\n";
                    for (int i = 0; i <= lineafter; i++)
                    {
                        strPrint = strPrint + "\n";
                    }
                    strPrint = strPrint + Convert.ToChar(27).ToString() + "i";
                    writer.Write(strPrint.ToCharArray());
                    writer.Write((byte)66);
                    writer.Write((byte)3);

                    writer.Flush();
                }
                if (!ShowFlag)
                {
                    // The slip is sent to every 'O' printer on this machine.
                    SqlDataAdapter da1 = new SqlDataAdapter("select * from POS_Printer where Flag='O' and MachineName=@machine", global.conn);
                    da1.SelectCommand.Parameters.AddWithValue("@machine", global.objmain.Get_MachineName());
                    DataSet ds3 = new DataSet();
                    da1.Fill(ds3);
                    foreach (DataRow dr in ds3.Tables[0].Rows)
                    {
                        Print(dr["Printer"].ToString(), stream.ToArray());
                    }
                }
                else
                {
                    global.objmain.Set_ReturnValue(strPrint);
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error");
                return false;
            }
        }
        /// <summary>
        /// Order slip for format 4 with POS types 2 and 4. The layout matches OrderFormat7.
        /// </summary>
        private bool OrderFormat4(string posName, string OrderNo, string dt, string time, string uid, ArrayList itemcode, ArrayList itemname, ArrayList itemRate, ArrayList itemqty, bool ShowFlag, string Steward, string postype, string tbl, string OrderFlag, string orderRemark, ArrayList itemremark, string comptype, int lineafter, int linebefore)
        {
            try
            {
                string strPrint;
                strPrint = "";
                MemoryStream stream = new MemoryStream();
                using (BinaryWriter writer = new BinaryWriter(stream))
                {
                    writer.Write((char)27);
                    writer.Write((char)64);

                    writer.Write((char)27);
                    writer.Write((char)51);
                    writer.Write((byte)24);

                    strPrint = strPrint + Convert.ToChar(27).ToString() + Convert.ToChar(64).ToString();
                    strPrint = strPrint + Convert.ToChar(27).ToString() + Convert.ToChar(97).ToString() + Convert.ToChar(1).ToString();
                    for (int lb = 0; lb <= linebefore; lb++)
                    {
                        strPrint = strPrint + "\n";
                    }
                    if (OrderFlag == "C")
                    {
                        strPrint = strPrint + "**********VOID**************\n";
                    }
                    if (OrderFlag == "M")
                    {
                        strPrint = strPrint + "***********MODIFIED*************\n";
                    }
                    if (OrderFlag == "R")
                    {
                        strPrint = strPrint + "***********RUNNING TABLE**********\n";
                    }
                    if (OrderFlag == "O")
                    {
                        strPrint = strPrint + "***********REPRINT***********\n";
                    }
                    strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "POS : " + posName + "\n";
                    if (postype == "0" ||  postype=="8") strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "Table : " + tbl + "\n";
                    strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(8).ToString() + "Order No   Date       Time     \n";
                    // The values are padded to 19/14/9 under a 31-wide heading, as in format 7.
                    strPrint = strPrint + OrderNo.PadRight(19) + dt.PadRight(14) + time.PadRight(9) + "\n";
                    if (postype == "0") strPrint = strPrint + "User ID: " + uid.PadRight(8) + "Server: " + Steward.PadRight(8) + "\n";
                    else strPrint = strPrint + "User ID: " + uid.PadRight(12) + "\n";
                    if (orderRemark != "") strPrint = strPrint + "Remark  : " + orderRemark + "\n";
                    if (comptype != "") strPrint = strPrint + "NC Guest: " + comptype + "\n";
                    strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(8).ToString() + "---------------------------------\n";
                    strPrint = strPrint + "Item Name                              Qty\n";
                    strPrint = strPrint + "---------------------------------\n";
                    for (int i = 0; i <= itemname.Count - 1; i++)
                    {
                        {
                            // Rows are 29 + 3 wide, with "##" remarks padded to 32.
                            strPrint = strPrint + itemname[i].ToString().PadRight(29) + itemqty[i].ToString().PadLeft(3) + "\n";
                            if(itemremark[i].ToString()!="") strPrint = strPrint + "   ##" + itemremark[i].ToString().PadRight(32) + "\n";
                        }
                    }
                    strPrint = strPrint + "---------------------------------\n";
                    for (int i = 0; i <= lineafter; i++)
                    {
                        strPrint = strPrint + "\n";
                    }
                    strPrint = strPrint + Convert.ToChar(27).ToString() + "i";
                    writer.Write(strPrint.ToCharArray());
                    writer.Write((byte)66);
                    writer.Write((byte)3);

                    writer.Flush();
                }
                if (!ShowFlag)
                {
                    SqlDataAdapter da1 = new SqlDataAdapter("select * from POS_Printer where Flag='O' and MachineName=@machine", global.conn);
                    da1.SelectCommand.Parameters.AddWithValue("@machine", global.objmain.Get_MachineName());
                    DataSet ds3 = new DataSet();
                    da1.Fill(ds3);
                    foreach (DataRow dr in ds3.Tables[0].Rows)
                    {
                        Print(dr["Printer"].ToString(), stream.ToArray());
                    }
                }
                else
                {
                    // In preview the text is stored and no form is opened.
                    global.objmain.Set_ReturnValue(strPrint);
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error");
                return false;
            }
        }
        /// <summary>
        /// 42-column order slip for format 1, sent to the order printers (Flag 'O'). Names are not
        /// wrapped, so names over 36 characters push the qty right.
        /// </summary>
        private bool OrderFormat1(string posName, string OrderNo, string dt, string time, string uid, ArrayList itemcode, ArrayList itemname, ArrayList itemRate, ArrayList itemqty, bool ShowFlag, string Steward, string postype, string tbl, string OrderFlag, string orderRemark, ArrayList itemremark, string comptype, int linebefore, int lineafter)
        {
            try
            {
                string strPrint = "";
                MemoryStream stream = new MemoryStream();
                using (BinaryWriter writer = new BinaryWriter(stream))
                {
                    writer.Write((char)27);
                    writer.Write((char)64);

                    writer.Write((char)27);
                    writer.Write((char)51);
                    writer.Write((byte)24);

                    strPrint = strPrint + Convert.ToChar(27).ToString() + Convert.ToChar(64).ToString();
                    strPrint = strPrint + Convert.ToChar(27).ToString() + Convert.ToChar(97).ToString() + Convert.ToChar(1).ToString();
                    for (int lb = 0; lb <= linebefore; lb++)
                    {
                        strPrint = strPrint + "\n";
                    }
                    if (OrderFlag == "C")
                    {
                        // The banners are plain text without a mode command.
                        strPrint = strPrint + "******************VOID*******************\n";
                    }
                    if (OrderFlag == "M")
                    {
                        strPrint = strPrint + "***************MODIFIED****************\n";
                    }
                    if (OrderFlag == "R")
                    {
                        strPrint = strPrint + "*************RUNNING TABLE************\n";
                    }
                    if (OrderFlag == "O")
                    {
                        strPrint = strPrint + "****************REPRINT***************\n";
                    }
                    strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "Outlet : " + posName + "\n";
                    // Types 0 and 8 show the table and type 3 the room, both in mode 16.
                    if (postype == "0" ||  postype=="8") strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "Table : " + tbl + "\n";
                    if (postype == "3") strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "Room : " + tbl + "\n";
                    strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(8).ToString() + "KOT No           Date          Time     \n";
                    strPrint = strPrint + OrderNo.PadRight(19) + dt.PadRight(14) + time.PadRight(9) + "\n";
                    // Only type 0 shows the Server column.
                    if (postype == "0") strPrint = strPrint + "User ID  : " + uid.PadRight(12) +"Server : "+ Steward.PadRight(10) + "\n";
                    else strPrint = strPrint + "User ID  : " + uid.PadRight(12) + "\n";
                    if (orderRemark != "") strPrint = strPrint + "Remark  : " + orderRemark + "\n";
                    if (comptype != "") strPrint = strPrint + "NC Guest: " + comptype + "\n";
                    strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(8).ToString() + "------------------------------------------\n";
                    strPrint = strPrint + "Item Name                              Qty\n";
                    strPrint = strPrint + "------------------------------------------\n";
                    for (int i = 0; i <= itemname.Count - 1; i++)
                    {
                        {
                            // Rows are 36 + 5 wide, and names longer than 36 are not cut.
                            strPrint = strPrint + itemname[i].ToString().PadRight(36) + itemqty[i].ToString().PadLeft(5) + "\n";
                            // Remarks use "##", unlike the "**" of most kitchen layouts.
                            if(itemremark[i].ToString()!="") strPrint = strPrint + "   ##" + itemremark[i].ToString().PadRight(37) + "\n";
                        }
                    }
                    strPrint = strPrint + "------------------------------------------\n";
                    for (int i = 0; i <= lineafter; i++)
                    {
                        strPrint = strPrint + "\n";
                    }
                    strPrint = strPrint + Convert.ToChar(27).ToString() + "i";
                    writer.Write(strPrint.ToCharArray());
                    writer.Write((byte)66);
                    writer.Write((byte)3);

                    writer.Flush();
                }
                if (!ShowFlag)
                {
                    // Flag 'O' printers on this machine get the slip; kitchens play no part.
                    SqlDataAdapter da1 = new SqlDataAdapter("select * from POS_Printer where Flag='O' and MachineName=@machine", global.conn);
                    da1.SelectCommand.Parameters.AddWithValue("@machine", global.objmain.Get_MachineName());
                    DataSet ds3 = new DataSet();
                    da1.Fill(ds3);
                    foreach (DataRow dr in ds3.Tables[0].Rows)
                    {
                        Print(dr["Printer"].ToString(), stream.ToArray());
                    }
                }
                else
                {
                    global.objmain.Set_ReturnValue(strPrint);
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error");
                return false;
            }
        }
        /// <summary>
        /// Order slip for format 8 with guest name and phone lines.
        /// </summary>
        private bool OrderFormat8(string posName, string OrderNo, string dt, string time, string uid, ArrayList itemcode, ArrayList itemname, ArrayList itemRate, ArrayList itemqty, bool ShowFlag, string Steward, string postype, string tbl, string OrderFlag, string orderRemark, ArrayList itemremark, string comptype, string GuestName, string Phone, int linebefore, int lineafter)
        {
            try
            {
                string strPrint;
                strPrint = "";
                MemoryStream stream = new MemoryStream();
                using (BinaryWriter writer = new BinaryWriter(stream))
                {
                    writer.Write((char)27);
                    writer.Write((char)64);

                    writer.Write((char)27);
                    writer.Write((char)51);
                    writer.Write((byte)24);
                    strPrint = strPrint + Convert.ToChar(27).ToString() + Convert.ToChar(64).ToString();
                    strPrint = strPrint + Convert.ToChar(27).ToString() + Convert.ToChar(97).ToString() + Convert.ToChar(1).ToString();
                    for (int lb = 0; lb <= linebefore; lb++)
                    {
                        strPrint = strPrint + "\n";
                    }
                    if (OrderFlag == "C")
                    {
                        strPrint = strPrint + "******************VOID*******************\n";
                    }
                    if (OrderFlag == "M")
                    {
                        strPrint = strPrint + "***************MODIFIED****************\n";
                    }
                    if (OrderFlag == "R")
                    {
                        strPrint = strPrint + "*************RUNNING TABLE************\n";
                    }
                    if (OrderFlag == "O")
                    {
                        strPrint = strPrint + "****************REPRINT***************\n";
                    }
                    strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "Outlet : " + posName + "\n";
                    if (postype == "0" ||  postype=="8") strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "Table : " + tbl + "\n";
                    if (postype == "3") strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "Room : " + tbl + "\n";
                    // Guest lines appear only when set, in mode 8, with the name padded to 28.
                    if(GuestName!="") strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(8).ToString() + "Guest Name: " + GuestName.PadRight(28) + "\n";
                    // The phone is padded to 27 after its 13-character label, 40 characters in
                    // all.
                    if(Phone!="") strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(8).ToString() + "Guest Phone: " + Phone.PadRight(27) + "\n";
                    strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(8).ToString() + "KOT No           Date          Time     \n";
                    strPrint = strPrint + OrderNo.PadRight(19) + dt.PadRight(14) + time.PadRight(9) + "\n";
                    // Only type 0 shows the Server. Type 3 does not, unlike KitchenFormat8.
                    if (postype == "0") strPrint = strPrint + "User ID  : " + uid.PadRight(12) +"Server : "+ Steward.PadRight(10) + "\n";
                    else strPrint = strPrint + "User ID  : " + uid.PadRight(12) + "\n";
                    if (orderRemark != "") strPrint = strPrint + "Remark  : " + orderRemark + "\n";
                    if (comptype != "") strPrint = strPrint + "NC Guest: " + comptype + "\n";
                    strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(8).ToString() + "------------------------------------------\n";
                    strPrint = strPrint + "Item Name                              Qty\n";
                    strPrint = strPrint + "------------------------------------------\n";
                    for (int i = 0; i <= itemname.Count - 1; i++)
                    {
                        {
                            // Rows are 36 + 5 wide, without wrapping.
                            strPrint = strPrint + itemname[i].ToString().PadRight(36) + itemqty[i].ToString().PadLeft(5) + "\n";
                            if(itemremark[i].ToString()!="") strPrint = strPrint + "   ##" + itemremark[i].ToString().PadRight(37) + "\n";
                        }
                    }
                    strPrint = strPrint + "------------------------------------------\n";
                    for (int i = 0; i <= lineafter; i++)
                    {
                        strPrint = strPrint + "\n";
                    }
                    strPrint = strPrint + Convert.ToChar(27).ToString() + "i";
                    writer.Write(strPrint.ToCharArray());
                    writer.Write((byte)66);
                    writer.Write((byte)3);

                    writer.Flush();
                }
                if (!ShowFlag)
                {
                    SqlDataAdapter da1 = new SqlDataAdapter("select * from POS_Printer where Flag='O' and MachineName=@machine", global.conn);
                    da1.SelectCommand.Parameters.AddWithValue("@machine", global.objmain.Get_MachineName());
                    DataSet ds3 = new DataSet();
                    da1.Fill(ds3);
                    foreach (DataRow dr in ds3.Tables[0].Rows)
                    {
                        Print(dr["Printer"].ToString(), stream.ToArray());
                    }
                }
                else
                {
                    global.objmain.Set_ReturnValue(strPrint);
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error");
                return false;
            }
        }
        /// <summary>
        /// Order slip for format 5 with the header and separators in ESC ! 16. It has no room line.
        /// </summary>
        private bool OrderFormat5(string posName, string OrderNo, string dt, string time, string uid, ArrayList itemcode, ArrayList itemname, ArrayList itemRate, ArrayList itemqty, bool ShowFlag, string Steward, string postype, string tbl, string OrderFlag, string orderRemark, ArrayList itemremark, string comptype, int linebefore, int lineafter)
        {
            try
            {
                string strPrint;
                strPrint = "";
                MemoryStream stream = new MemoryStream();
                using (BinaryWriter writer = new BinaryWriter(stream))
                {
                    writer.Write((char)27);
                    writer.Write((char)64);

                    writer.Write((char)27);
                    writer.Write((char)51);
                    writer.Write((byte)24);
                    strPrint = strPrint + Convert.ToChar(27).ToString() + Convert.ToChar(64).ToString();
                    strPrint = strPrint + Convert.ToChar(27).ToString() + Convert.ToChar(97).ToString() + Convert.ToChar(1).ToString();
                    for (int lb = 0; lb <= linebefore; lb++)
                    {
                        strPrint = strPrint + "\n";
                    }
                    if (OrderFlag == "C")
                    {
                        strPrint = strPrint + "******************VOID*******************\n";
                    }
                    if (OrderFlag == "M")
                    {
                        strPrint = strPrint + "***************MODIFIED****************\n";
                    }
                    if (OrderFlag == "R")
                    {
                        strPrint = strPrint + "*************RUNNING TABLE************\n";
                    }
                    if (OrderFlag == "O")
                    {
                        strPrint = strPrint + "****************REPRINT***************\n";
                    }
                    strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "Outlet : " + posName + "\n";
                    if (postype == "0" ||  postype=="8") strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "Table : " + tbl + "\n";
                    // The KOT heading is in mode 16 as well.
                    strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "KOT No           Date          Time     \n";
                    strPrint = strPrint + OrderNo.PadRight(19) + dt.PadRight(14) + time.PadRight(9) + "\n";
                    if (postype == "0") strPrint = strPrint + "User ID  : " + uid.PadRight(12) +"Server : "+ Steward.PadRight(10) + "\n";
                    else strPrint = strPrint + "User ID  : " + uid.PadRight(12) + "\n";
                    if (orderRemark != "") strPrint = strPrint + "Remark  : " + orderRemark + "\n";
                    if (comptype != "") strPrint = strPrint + "NC Guest: " + comptype + "\n";
                    // The separator and the item rows stay in mode 16.
                    strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "------------------------------------------\n";
                    strPrint = strPrint + "Item Name                              Qty\n";
                    strPrint = strPrint + "------------------------------------------\n";
                    for (int i = 0; i <= itemname.Count - 1; i++)
                    {
                        {
                            // Rows are 36 + 5 wide, without wrapping.
                            strPrint = strPrint + itemname[i].ToString().PadRight(36) + itemqty[i].ToString().PadLeft(5) + "\n";
                            if(itemremark[i].ToString()!="") strPrint = strPrint + "   ##" + itemremark[i].ToString().PadRight(37) + "\n";
                        }
                    }
                    strPrint = strPrint + "------------------------------------------\n";
                    for (int i = 0; i <= lineafter; i++)
                    {
                        strPrint = strPrint + "\n";
                    }
                    strPrint = strPrint + Convert.ToChar(27).ToString() + "i";
                    writer.Write(strPrint.ToCharArray());
                    writer.Write((byte)66);
                    writer.Write((byte)3);

                    writer.Flush();
                }
                if (!ShowFlag)
                {
                    SqlDataAdapter da1 = new SqlDataAdapter("select * from POS_Printer where Flag='O' and MachineName=@machine", global.conn);
                    da1.SelectCommand.Parameters.AddWithValue("@machine", global.objmain.Get_MachineName());
                    DataSet ds3 = new DataSet();
                    da1.Fill(ds3);
                    foreach (DataRow dr in ds3.Tables[0].Rows)
                    {
                        Print(dr["Printer"].ToString(), stream.ToArray());
                    }
                }
                else
                {
                    global.objmain.Set_ReturnValue(strPrint);
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error");
                return false;
            }
        }
        /// <summary>
        /// Order slip for format 6 with DINE IN / PACKING and a token number for POS types 2, 4 and
        /// 5.
        /// </summary>
        private bool OrderFormat6(string posName, string OrderNo, string dt, string time, string uid, ArrayList itemcode, ArrayList itemname, ArrayList itemRate, ArrayList itemqty, bool ShowFlag, string Steward, string postype, string tbl, string OrderFlag, string orderRemark, ArrayList itemremark, string comptype, string billtyp, int linebefore, int lineafter)
        {
            try
            {
                string strPrint;
                strPrint = "";
                MemoryStream stream = new MemoryStream();
                using (BinaryWriter writer = new BinaryWriter(stream))
                {
                    writer.Write((char)27);
                    writer.Write((char)64);

                    writer.Write((char)27);
                    writer.Write((char)51);
                    writer.Write((byte)24);

                    strPrint = strPrint + Convert.ToChar(27).ToString() + Convert.ToChar(64).ToString();
                    strPrint = strPrint + Convert.ToChar(27).ToString() + Convert.ToChar(97).ToString() + Convert.ToChar(1).ToString();
                    for (int lb = 0; lb <= linebefore; lb++)
                    {
                        strPrint = strPrint + "\n";
                    }
                    if (OrderFlag == "C")
                    {
                        strPrint = strPrint + "******************VOID*******************\n";
                    }
                    if (OrderFlag == "M")
                    {
                        strPrint = strPrint + "***************MODIFIED****************\n";
                    }
                    if (OrderFlag == "R")
                    {
                        strPrint = strPrint + "*************RUNNING TABLE************\n";
                    }
                    if (OrderFlag == "O")
                    {
                        strPrint = strPrint + "****************REPRINT***************\n";
                    }
                    // In preview the bill-type line has no mode command; printed copies use mode
                    // 32.
                    if (ShowFlag)
                    {
                        if (billtyp == "D") strPrint = strPrint + "DINE IN" + "\n";
                        else strPrint = strPrint + "PACKING" + "\n";
                    }
                    else
                    {
                        // Only billtyp "D" prints DINE IN. Every other value, including the
                        // default "P", prints PACKING.
                        if (billtyp == "D") strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(32).ToString() + "DINE IN" + "\n"; else strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(32).ToString() + "PACKING" + "\n";
                    }
                    if (postype == "0" ||  postype=="8") strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "Table : " + tbl + "\n";
                    if(postype=="3") strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "Room : " + tbl + "\n";
                    // Types 2, 4 and 5 print a token block instead of the KOT columns.
                    if (postype == "2" || postype == "4" || postype == "5")
                    {
                        strPrint = strPrint + "\n";
                        // No newline after the token number here. The next line supplies it.
                        strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "Token No.:" + OrderNo;
                        strPrint = strPrint + "\n";
                        // The date is padded to 14 and the time to 15 after "Time:": 6 + 14 + 5 +
                        // 15 = 40 characters.
                        strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(8).ToString() + "Date: " + dt.PadRight(14) + "Time:" + time.PadRight(15) + "\n";
                    }
                    else
                    {
                        strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(8).ToString() + "KOT No           Date          Time     \n";
                        strPrint = strPrint + OrderNo.PadRight(19) + dt.PadRight(14) + time.PadRight(9) + "\n";
                    }
                    // Only type 0 shows the Server.
                    if (postype == "0") strPrint = strPrint + "User ID  : " + uid.PadRight(12) +"Server : "+ Steward.PadRight(10) + "\n";
                    else strPrint = strPrint + "User ID  : " + uid.PadRight(12) + "\n";
                    if (orderRemark != "") strPrint = strPrint + "Remark  : " + orderRemark + "\n";
                    if (comptype != "") strPrint = strPrint + "NC Guest: " + comptype + "\n";
                    strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(8).ToString() + "------------------------------------------\n";
                    strPrint = strPrint + "Item Name                              Qty\n";
                    strPrint = strPrint + "------------------------------------------\n";
                    for (int i = 0; i <= itemname.Count - 1; i++)
                    {
                        {
                            // Rows are 36 + 5 wide, without wrapping.
                            strPrint = strPrint + itemname[i].ToString().PadRight(36) + itemqty[i].ToString().PadLeft(5) + "\n";
                            if(itemremark[i].ToString()!="") strPrint = strPrint + "   ##" + itemremark[i].ToString().PadRight(37) + "\n";
                        }
                    }
                    strPrint = strPrint + "------------------------------------------\n";
                    for (int i = 0; i <= lineafter; i++)
                    {
                        strPrint = strPrint + "\n";
                    }
                    strPrint = strPrint + Convert.ToChar(27).ToString() + "i";
                    writer.Write(strPrint.ToCharArray());
                    writer.Write((byte)66);
                    writer.Write((byte)3);

                    writer.Flush();
                }
                if (!ShowFlag)
                {
                    SqlDataAdapter da1 = new SqlDataAdapter("select * from POS_Printer where Flag='O' and MachineName=@machine", global.conn);
                    da1.SelectCommand.Parameters.AddWithValue("@machine", global.objmain.Get_MachineName());
                    DataSet ds3 = new DataSet();
                    da1.Fill(ds3);
                    foreach (DataRow dr in ds3.Tables[0].Rows)
                    {
                        Print(dr["Printer"].ToString(), stream.ToArray());
                    }
                }
                else
                {
                    global.objmain.Set_ReturnValue(strPrint);
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error");
                return false;
            }
        }
        /// <summary>
        /// Bill-modification slip for the order printers. PrintOrderBillModify calls the Kitchen
        /// variants instead, so this method is not called from the code shown.
        /// </summary>
        private bool OrderFormat1Bill(string posName, string OrderNo, string dt, string time, string uid, ArrayList itemcode, ArrayList itemname, ArrayList itemRate, ArrayList itemqty, bool ShowFlag, string Steward, string postype, string tbl, string OrderFlag, string orderRemark, ArrayList itemremark)
        {
            try
            {
                string strPrint;
                strPrint = "";
                MemoryStream stream = new MemoryStream();
                using (BinaryWriter writer = new BinaryWriter(stream))
                {
                    writer.Write((char)27);
                    writer.Write((char)64);

                    writer.Write((char)27);
                    writer.Write((char)51);
                    writer.Write((byte)24);

                    strPrint = strPrint + Convert.ToChar(27).ToString() + Convert.ToChar(64).ToString();
                    strPrint = strPrint + Convert.ToChar(27).ToString() + Convert.ToChar(97).ToString() + Convert.ToChar(1).ToString();
                    // The Bill Modify banner is fixed, in plain text.
                    strPrint = strPrint + "*************Bill Modify**************\n";
                    strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "Outlet : " + posName + "\n";
                    if (postype == "0") strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "Table : " + tbl + "\n";
                    // OrderNo prints under a "Bill No" heading here.
                    strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(8).ToString() + "Bill No           Date          Time     \n";
                    strPrint = strPrint + OrderNo.PadRight(19) + dt.PadRight(14) + time.PadRight(9) + "\n";
                    // Every type labels the user as Cashier, and type 0 adds the Server.
                    if (postype == "0") strPrint = strPrint + "Cashier  : " + uid.PadRight(12) +"Server : "+ Steward.PadRight(10) + "\n";
                    else strPrint = strPrint + "Cashier  : " + uid.PadRight(12) + "\n";
                    if (orderRemark != "") strPrint = strPrint + "Remark  : " + orderRemark + "\n";
                    strPrint = strPrint + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(8).ToString() + "------------------------------------------\n";
                    strPrint = strPrint + "Item Name                              Qty\n";
                    strPrint = strPrint + "------------------------------------------\n";
                    for (int i = 0; i <= itemname.Count - 1; i++)
                    {
                        {
                            // All lines print, with no kitchen filter.
                            strPrint = strPrint + itemname[i].ToString().PadRight(36) + itemqty[i].ToString().PadLeft(5) + "\n";
                            if(itemremark[i].ToString()!="") strPrint = strPrint + "   ##" + itemremark[i].ToString().PadRight(37) + "\n";
                        }
                    }
                    strPrint = strPrint + "------------------------------------------\n";
                    // Four fixed feed lines come before the cut.
                    strPrint = strPrint + "\n";
                    strPrint = strPrint + "\n";
                    strPrint = strPrint + "\n";
                    strPrint = strPrint + "\n";
                    strPrint = strPrint + Convert.ToChar(27).ToString() + "i";
                    writer.Write(strPrint.ToCharArray());
                    writer.Write((byte)66);
                    writer.Write((byte)3);

                    writer.Flush();
                }
                if (!ShowFlag)
                {
                    // The slip is sent to every 'O' printer on this machine.
                    SqlDataAdapter da1 = new SqlDataAdapter("select * from POS_Printer where Flag='O' and MachineName=@machine", global.conn);
                    da1.SelectCommand.Parameters.AddWithValue("@machine", global.objmain.Get_MachineName());
                    DataSet ds3 = new DataSet();
                    da1.Fill(ds3);
                    foreach (DataRow dr in ds3.Tables[0].Rows)
                    {
                        Print(dr["Printer"].ToString(), stream.ToArray());
                    }
                }
                else
                {
                    global.objmain.Set_ReturnValue(strPrint);
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error");
                return false;
            }
        }
    }
}
