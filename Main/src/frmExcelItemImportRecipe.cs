/*
 * Imports recipe lines from an Excel workbook into POS_INGREDIENT_MASTER, and writes a blank
 * template whose header row names the five columns the import reads. The Import button hands the
 * chosen path to ReadExcel. ReadExcel reads the first sheet through Excel interop, turns menu,
 * inventory, unit and store names into codes with the lookup helpers, clears the old recipe rows
 * of each named menu item, and inserts one row per sheet line. The other import routines read a
 * named sheet through OLE DB. They use find helpers that insert a master record when a lookup
 * misses. All SQL shares globalclass.conn, so readers are disposed before the next command runs.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Data.SqlClient;
using System.Net.Mail;
using System.IO;
using System.Security.Cryptography;
using System.Web;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Data.OleDb;
using System.Data;
using Excel = Microsoft.Office.Interop.Excel;
using System.Reflection;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace Main
{
    /// <summary>
    /// The only input the import routines read from the form is the path in txtFilePath. The
    /// database connection, the property ID and the system date come from globalclass and objmain.
    /// </summary>
    public class frmExcelItemImportRecipe : Form
    {
        private Button btncloseSales;
        private Button btnSalesOk;
        private Label label1;
        private TextBox txtFilePath;
        private Button btnitemhelp;
        private OpenFileDialog openFileDialog1;
        private Button btnexport;
        public string openoption="";
        private System.ComponentModel.IContainer components = null;
        public frmExcelItemImportRecipe()
        {
            InitializeComponent();
        }

        private void btncloseSales_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Returns the CAT_ID whose CAT_DESC equals the text. When none matches, it adds an active
        /// category and returns the new identity instead.
        /// </summary>
        private string findcategorycode(string catdesc,out string catcolor)
        {
            string catid = "";
            // The out color is set before the lookup and neither branch changes it, so callers get
            // the same value for new and existing categories.
            catcolor = "-5952982";
            bool fg = false;
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = "select CAT_ID from POS_INV_CAT_MST where CAT_DESC=@catdesc";
            cmd.Parameters.AddWithValue("@catdesc", catdesc);
            cmd.Connection = globalclass.conn;
            // Only the first matching row is read, so a repeated description resolves to whichever
            // row the server returns first.
            SqlDataReader dr = cmd.ExecuteReader();
            if (dr.Read())
            {
                fg = true;
                catid = dr["CAT_ID"].ToString();
            }
            // Disposing the reader frees the shared connection for the insert below. On a
            // connection without multiple active result sets, an open reader blocks other
            // commands.
            dr.Dispose();
            cmd.Dispose();
            if (!fg)
            {
                // The @catdesc parameter added for the lookup is still on the command and supplies
                // the insert. Select Scope_Identity() in the same batch returns the identity
                // generated by this insert, which the reader then picks up.
                cmd.CommandText = "Insert into POS_INV_CAT_MST(CAT_DESC,Status) values(@catdesc,'A');Select Scope_Identity();";
                cmd.Connection = globalclass.conn;
                dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    catid = dr[0].ToString();
                }
                dr.Dispose();
                cmd.Dispose();
            }
            return catid;
        }
        /// <summary>
        /// Looks up the kitchen ID for a description without creating one. An unknown or blank
        /// description returns an empty string.
        /// </summary>
        private string findgenrecode(string catdesc)
        {
            string catid = "";

            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = "select ID from POS_KIT_MST where KIT_DESC=@catdesc";
            cmd.Parameters.AddWithValue("@catdesc", catdesc);
            cmd.Connection = globalclass.conn;
            SqlDataReader dr = cmd.ExecuteReader();
            if (dr.Read())
            {
                catid = dr["ID"].ToString();
            }
            dr.Dispose();
            cmd.Dispose();
            
            return catid;
        }
        /// <summary>
        /// Works like findgenrecode, but a miss adds a new kit record. A found row returns its ID
        /// column, while a new record returns the kit_code it was given.
        /// </summary>
        private string findgenrecodesalt(string catdesc)
        {
            string catid = "";

            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = "select ID from POS_KIT_MST where KIT_DESC=@catdesc";
            cmd.Parameters.AddWithValue("@catdesc", catdesc);
            cmd.Connection = globalclass.conn;
            SqlDataReader dr = cmd.ExecuteReader();
            if (dr.Read())
            {
                catid = dr["ID"].ToString();
            }
            else
            {
                dr.Dispose();
                cmd.Dispose();
                //Insert
                int icode = 0;
                // The next code is one more than the largest numeric kit_code, so every existing
                // kit_code must convert to int or this query raises an error.
                cmd.CommandText = "select max(convert(int,kit_code)) from POS_kit_mst";
                cmd.Connection = globalclass.conn;
                dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    // MAX over an empty table yields NULL, which reads back as an empty string, so
                    // the first code is 1. With codes 1 to 41 present, the new code is 42.
                    if (dr[0].ToString() != "")
                        icode = Convert.ToInt32(dr[0]) + 1;
                    else
                        icode = 1;
                }
                dr.Dispose();
                cmd.Dispose();
                // The command still holds @catdesc from the first lookup, so only @code is added
                // before the insert.
                cmd.CommandText = "insert into POS_kit_mst(kit_code,KIT_DESC,status) values(@code,@catdesc,'A')";
                cmd.Parameters.AddWithValue("@code", icode.ToString());
                    cmd.Connection = globalclass.conn;
                    cmd.ExecuteNonQuery();
                    catid = icode.ToString();
            }
            dr.Dispose();
            cmd.Dispose();
            return catid;
        }
        /// <summary>
        /// Returns the department ID for a type description. When no row matches, it inserts an
        /// active department and returns its identity. If several rows match, the loop keeps the
        /// last one.
        /// </summary>
        private string findItemType(string itemtype)
        {
            string catid = "";
            bool fg = false;
            // The description is placed into the SQL text with each single quote doubled, so a
            // name such as Chef's Special stays one literal.
            DataSet dst = globalclass.GetDataset("Select ID from POS_INV_DEPT_MST where D_Desc='"+itemtype.Replace("'", "''")+"'", "tbl");
            foreach (DataRow dr in dst.Tables[0].Rows)
            {
                fg = true;
                catid = dr[0].ToString();
            }
            if (!fg)
            {
                SqlCommand cmd = new SqlCommand();
                cmd.CommandText = "Insert POS_INV_DEPT_MST(D_Desc,Status) values(@itemtype,'A');Select Scope_Identity();";
                cmd.Parameters.AddWithValue("@itemtype", itemtype);
                cmd.Connection = globalclass.conn;
                SqlDataReader dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    catid = dr[0].ToString();
                }
                dr.Dispose();
                cmd.Dispose();
            }
            return catid;
        }

        /// <summary>
        /// Returns the unit ID for a unit description and adds the unit when it is missing. The
        /// initial "0" is returned only if the insert batch yields no identity row.
        /// </summary>
        private string finduom(string catdesc)
        {
            string catid = "0";
            bool fg = false;
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = "select ID from POS_uom_MST where uom_DESC=@catdesc";
            cmd.Parameters.AddWithValue("@catdesc", catdesc);
            cmd.Connection = globalclass.conn;
            SqlDataReader dr = cmd.ExecuteReader();
            if (dr.Read())
            {
                catid = dr["ID"].ToString();
                fg = true;
            }
            dr.Dispose();
            cmd.Dispose();
            if (!fg)
            {
                // As in findcategorycode, the lookup's @catdesc parameter is reused, and the new
                // identity comes back through Scope_Identity in the same batch.
                cmd.CommandText = "Insert POS_UOM_MST(UOM_DESC,Status) values(@catdesc,'A');Select Scope_Identity();";
                cmd.Connection = globalclass.conn;
                dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    catid = dr[0].ToString();
                }
                dr.Dispose();
                cmd.Dispose();
            }
            return catid;
        }
        /// <summary>
        /// Maps a unit ID back to its description, as the reverse of finduom. An ID that is not
        /// found gives an empty string.
        /// </summary>
        private string finduomdesc(string uomid)
        {
            string catdesc="";
            DataSet dst = globalclass.GetDataset("select UOM_DESC from POS_uom_MST where ID='" + uomid.Replace("'", "''") + "'", "tbl");
            foreach (DataRow dr in dst.Tables[0].Rows)
            {
                catdesc = dr["UOM_DESC"].ToString();
            }
            return catdesc;
        }
        /// <summary>
        /// Returns the manufacturer code for a name. On a miss it creates a record with the next
        /// numeric code. Both branches return the code column as text.
        /// </summary>
        private string findmanufacturecode(string catdesc)
        {
            string catid = "";

            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = "select code from POS_manufacture where name=@catdesc";
            cmd.Parameters.AddWithValue("@catdesc", catdesc);
            cmd.Connection = globalclass.conn;
            SqlDataReader dr = cmd.ExecuteReader();
            if (dr.Read())
            {
                catid = dr["code"].ToString();
            }
            else
            {
                dr.Dispose();
                cmd.Dispose();
                //Insert
                int icode = 0;
                // Uses the same numbering rule as the kit table: one above the current numeric
                // maximum, or 1 when the table is empty. Every existing code must therefore
                // convert to int.
                cmd.CommandText = "select max(convert(int,code)) from POS_manufacture";
                cmd.Connection = globalclass.conn;
                dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    if (dr[0].ToString() != "")
                        icode = Convert.ToInt32(dr[0]) + 1;
                    else
                        icode = 1;
                }
                dr.Dispose();
                cmd.Dispose();
                cmd.CommandText = "insert into POS_manufacture(code,Name,sts) values(@code,@catdesc,'A')";
                cmd.Parameters.AddWithValue("@code", icode.ToString());
                cmd.Connection = globalclass.conn;
                cmd.ExecuteNonQuery();
                catid = icode.ToString();
            }
            dr.Dispose();
            cmd.Dispose();
            return catid;
        }
        /// <summary>
        /// Returns the code of the packing entry (flag PK) in POS_online_Mst with the given
        /// description, and adds one when it is missing.
        /// </summary>
        private string findpackingcode(string catdesc)
        {
            string catid = "";

            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = "select code from POS_online_Mst where description=@catdesc and flag='PK'";
            cmd.Parameters.AddWithValue("@catdesc", catdesc);
            cmd.Connection = globalclass.conn;
            SqlDataReader dr = cmd.ExecuteReader();
            if (dr.Read())
            {
                catid = dr["code"].ToString();
            }
            else
            {
                dr.Dispose();
                cmd.Dispose();
                //Insert
                cmd.CommandText = "insert into POS_online_Mst(DESCRIPTION,status,flag) values(@catdesc,'A','PK')";
                cmd.Connection = globalclass.conn;
                cmd.ExecuteNonQuery();

                // The insert does not hand back the new code, so the code is read again by
                // description and flag. If two PK entries share a description, the first row read
                // is returned.
                cmd.CommandText = "select code from POS_online_Mst WHERE DESCRIPTION=@catdesc AND FLAG='PK'";
                cmd.Connection = globalclass.conn;
                dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    catid = dr["CODE"].ToString();
                }
                dr.Dispose();
                cmd.Dispose();
            }
            dr.Dispose();
            cmd.Dispose();
            return catid;
        }
        /// <summary>
        /// Appends one line to a log file in the application folder, with one file per day named by
        /// day, month and year. Any failure to write is swallowed, so logging does not interrupt an
        /// import.
        /// </summary>
        private void importlog(string str)
        {
            try
            {
                // Opening the writer with append set to true adds to the day's file instead of
                // replacing it.
                System.IO.StreamWriter sw = new System.IO.StreamWriter(Application.StartupPath + "/ItemImport" + System.DateTime.Now.ToString("ddMMyyyy") + ".txt", true);
                sw.WriteLine(str);
                sw.Close();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Returns the ID of the tax structure with this name, or an empty string. If names repeat,
        /// the last matching row wins.
        /// </summary>
        private string findtaxstruid(string taxstru)
        {
            string taxid = "";
            DataSet dst = globalclass.GetDataset("select ID from POS_TaXStru where TaxStruName='" + taxstru.Replace("'", "''") + "'", "tbl");
            foreach (DataRow dr in dst.Tables[0].Rows)
            {
                taxid = dr["ID"].ToString();
            }
            return taxid;
        }
        /// <summary>
        /// Reverse of findtaxstruid: it returns the tax structure name for an ID, or an empty
        /// string when the ID is not found.
        /// </summary>
        private string findtaxstruName(string taxstru)
        {
            string taxid = "";
            DataSet dst = globalclass.GetDataset("select TaxStruName from POS_TaXStru where ID='" + taxstru.Replace("'", "''") + "'", "tbl");
            foreach (DataRow dr in dst.Tables[0].Rows)
            {
                taxid = dr["TaxStruName"].ToString();
            }
            return taxid;
        }
        /// <summary>
        /// Reads Sheet1 of the selected workbook. For each row with an ID value, it updates an item
        /// matched by name or inserts a new one, then writes price rows per point of sale. Errors
        /// while inserting a new item are logged and the loop moves on. Any other error stops the
        /// run and is shown in a message box.
        /// </summary>
        private void importdataREST()
        {
            DataTable dt = new DataTable("Sheet1");
            try
            {
                string Xcon = "";
                // The provider follows the extension: .xlsx uses the ACE 12.0 driver and .xls the
                // Jet 4.0 driver. EndsWith is case-sensitive, so a name ending in .XLSX, like any
                // other extension, leaves the string empty; Open then throws and the outer catch
                // reports it.
                if (txtFilePath.Text.Trim().EndsWith(".xlsx"))
                {
                    // HDR=YES makes the first sheet row supply the column names used below, such
                    // as "Item Name". IMEX=1 reads mixed-type columns as text.
                    Xcon = string.Format("Provider=Microsoft.ACE.OLEDB.12.0;Data Source={0};Extended Properties=\"Excel 12.0 Xml;HDR=YES;IMEX=1\";", txtFilePath.Text.Trim());
                }

                else if (txtFilePath.Text.Trim().EndsWith(".xls"))
                {
                    Xcon = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Extended Properties=\"Excel 8.0;HDR=Yes;IMEX=1\";", txtFilePath.Text.Trim());
                }
                OleDbConnection connection = new OleDbConnection(Xcon);
                connection.Open();

                OleDbDataAdapter adapter = new OleDbDataAdapter();

                // The sheet must be named Sheet1. The $ suffix addresses the whole worksheet.
                String strSQLread = "SELECT * FROM [Sheet1$] ";

                OleDbCommand sqlCmdRead = new OleDbCommand(strSQLread, connection);
                adapter.SelectCommand = sqlCmdRead;
                adapter.Fill(dt);

                foreach (DataRow dr in dt.Rows)
                {
                    // Rows whose ID cell is empty, such as trailing blank lines, are skipped.
                    if (dr["ID"].ToString() != "")
                    {
                        SqlCommand cmd = new SqlCommand();
                        cmd.CommandText = "select * from POS_ITEM_MST where Item_Desc=@itemname";
                        cmd.Parameters.AddWithValue("@itemname", dr["Item Name"].ToString());
                        cmd.Connection = globalclass.conn;
                        SqlDataReader dr2 = cmd.ExecuteReader();
                        // An item with the same description counts as existing and is updated in
                        // place. Otherwise the else branch creates it.
                        if (dr2.Read())
                        {
                            //Existing Item
                            dr2.Dispose();
                            cmd.Dispose();
                            string c1;
                            string catcd = findcategorycode(dr["Category"].ToString(), out c1);
                            string genrcd = findgenrecode(dr["Kitchen"].ToString());
                            string taxid = findtaxstruid(dr["Tax Template"].ToString());
                            cmd.CommandText = "update POS_item_Mst set Item_Desc=@itemname,Item_Barcode=@barcode,Item_Cat=@catcd,Item_KIT=@genrcd,Item_Cost=@cost,Item_UOM=@unit where ID=@itemcode";
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("@itemname", dr["Item Name"].ToString());
                            cmd.Parameters.AddWithValue("@barcode", dr["Bar Code"].ToString());
                            cmd.Parameters.AddWithValue("@catcd", catcd);
                            cmd.Parameters.AddWithValue("@genrcd", genrcd);
                            cmd.Parameters.AddWithValue("@cost", dr["Cost Price"].ToString());
                            cmd.Parameters.AddWithValue("@unit", dr["Unit"].ToString());
                            cmd.Parameters.AddWithValue("@itemcode", dr["Item Code"].ToString());
                            cmd.Connection = globalclass.conn;
                            cmd.ExecuteNonQuery();


                            // A blank POS cell applies the sale price to every point of sale,
                            // while a named POS limits it to the matching POS_POS_MST rows. Each
                            // target first has the item's old rate rows deleted, then gets a new
                            // one dated at the system date.
                            if (dr["POS"].ToString() == "")
                            {
                                SqlDataAdapter adap = new SqlDataAdapter("select ID from POS_POS_MST", globalclass.conn);
                                DataSet dst = new DataSet();
                                adap.Fill(dst);
                                foreach (DataRow dr1 in dst.Tables[0].Rows)
                                {
                                    cmd.CommandText = "delete from POS_ITEM_RATE where POSID=@posid and ID=@itemcode ";
                                    cmd.Parameters.Clear();
                                    cmd.Parameters.AddWithValue("@posid", dr1["POS_Code"].ToString());
                                    cmd.Parameters.AddWithValue("@itemcode", dr["Item Code"].ToString());
                                    cmd.Connection = globalclass.conn;
                                    cmd.ExecuteNonQuery();
                                    cmd.CommandText = "Insert into POS_ITEM_RATE(Property_ID,POSID,ID,From_Date,Item_Rate,Status,TAXID) values(@propertyid,@posid,@itemcode,@fromdate,@rate,1,@taxid,'')";
                                    cmd.Parameters.Clear();
                                    cmd.Parameters.AddWithValue("@propertyid", objmain.propertyID.ToString());
                                    cmd.Parameters.AddWithValue("@posid", dr1["POS_Code"].ToString());
                                    cmd.Parameters.AddWithValue("@itemcode", dr["Item Code"].ToString());
                                    cmd.Parameters.AddWithValue("@fromdate", Convert.ToDateTime(objmain.SYSDATE).ToString("yyyy/MM/dd"));
                                    cmd.Parameters.AddWithValue("@rate", dr["Sale Price"].ToString());
                                    cmd.Parameters.AddWithValue("@taxid", taxid);
                                    cmd.Connection = globalclass.conn;
                                    cmd.ExecuteNonQuery();
                                }
                            }
                            else
                            {
                                SqlDataAdapter adap = new SqlDataAdapter("select ID from POS_POS_MST where POS_Desc=@posdesc", globalclass.conn);
                                adap.SelectCommand.Parameters.AddWithValue("@posdesc", dr["POS"].ToString());
                                DataSet dst = new DataSet();
                                adap.Fill(dst);
                                foreach (DataRow dr1 in dst.Tables[0].Rows)
                                {
                                    cmd.CommandText = "delete from POS_ITEM_RATE where POSID=@posid and ID=@itemcode ";
                                    cmd.Parameters.Clear();
                                    cmd.Parameters.AddWithValue("@posid", dr1["POS_Code"].ToString());
                                    cmd.Parameters.AddWithValue("@itemcode", dr["Item Code"].ToString());
                                    cmd.Connection = globalclass.conn;
                                    cmd.ExecuteNonQuery();
                                    cmd.CommandText = "Insert into POS_ITEM_RATE(Property_ID,POS_CODE,ITEM_CODE,From_Date,Item_Rate,Status,Item_TaxStru,SUB_ITEM) values(@propertyid,@posid,@itemcode,@fromdate,@rate,1,@taxid,'')";
                                    cmd.Parameters.Clear();
                                    cmd.Parameters.AddWithValue("@propertyid", objmain.propertyID.ToString());
                                    cmd.Parameters.AddWithValue("@posid", dr1["ID"].ToString());
                                    cmd.Parameters.AddWithValue("@itemcode", dr["Item Code"].ToString());
                                    cmd.Parameters.AddWithValue("@fromdate", Convert.ToDateTime(objmain.SYSDATE).ToString("yyyy/MM/dd"));
                                    cmd.Parameters.AddWithValue("@rate", dr["Sale Price"].ToString());
                                    cmd.Parameters.AddWithValue("@taxid", taxid);
                                    cmd.Connection = globalclass.conn;
                                    cmd.ExecuteNonQuery();
                                }

                            }
                        }
                        else
                        {
                            dr2.Dispose();
                            cmd.Dispose();
                            // Failures here go to the daily import log rather than to the screen,
                            // so one bad row does not stop the others.
                            try
                            {
                                string catcolor;
                                string catcd = findcategorycode(dr["Category"].ToString(), out catcolor);
                                string genrcd = findgenrecode(dr["Kitchen"].ToString());
                                string taxid = findtaxstruid(dr["Tax Structure"].ToString());
                            // New items get discount flag 1, open flag 0, status '1', combo 'N',
                            // and the color returned for their category.
                            cmd.CommandText = "Insert into POS_item_Mst(Item_Desc,Item_Scode,Item_Barcode,CATID,Item_Disc,Item_Open,Status,KITID,Item_Cost,Item_UOM,Remark,ITEM_COMBO,backcolor) " +
                                    "values(@itemname,'',@barcode,@catcd,1,0 " +
                                    ",'1',@genrcd,@cost,@uom,'','N',@catcolor)";
                                cmd.Parameters.Clear();
                                cmd.Parameters.AddWithValue("@itemname", dr["Item Name"].ToString());
                                cmd.Parameters.AddWithValue("@barcode", dr["Bar Code"].ToString());
                                cmd.Parameters.AddWithValue("@catcd", catcd);
                                cmd.Parameters.AddWithValue("@genrcd", genrcd);
                                cmd.Parameters.AddWithValue("@cost", dr["Cost Price"].ToString());
                                cmd.Parameters.AddWithValue("@uom", dr["UOM"].ToString());
                                cmd.Parameters.AddWithValue("@catcolor", catcolor);
                                cmd.Connection = globalclass.conn;
                                cmd.ExecuteNonQuery();
                                // The new item gets a rate row for every point of sale, each using
                                // the sheet's sale price and tax structure.
                                SqlDataAdapter adap = new SqlDataAdapter("select ID from POS_POS_MST", globalclass.conn);
                                DataSet dst = new DataSet();
                                adap.Fill(dst);
                                foreach (DataRow dr1 in dst.Tables[0].Rows)
                                {
                                    cmd.CommandText = "Insert into POS_ITEM_RATE(Property_ID,POSID,ID,From_Date,Item_Rate,Status,TAXID) values(@propertyid,@posid,@itemcode,@fromdate,@rate,1,@taxid)";
                                    cmd.Parameters.Clear();
                                    cmd.Parameters.AddWithValue("@propertyid", objmain.propertyID.ToString());
                                    cmd.Parameters.AddWithValue("@posid", dr1["ID"].ToString());
                                    cmd.Parameters.AddWithValue("@itemcode", dr["Item Code"].ToString());
                                    cmd.Parameters.AddWithValue("@fromdate", Convert.ToDateTime(objmain.SYSDATE).ToString("yyyy/MM/dd"));
                                    cmd.Parameters.AddWithValue("@rate", dr["Sale Price"].ToString());
                                    cmd.Parameters.AddWithValue("@taxid", taxid);
                                    cmd.Connection = globalclass.conn;
                                    cmd.ExecuteNonQuery();
                                }

                            }
                            catch (Exception ex)
                            {
                                importlog(ex.Message.ToString());
                            }

                        }
                    }
                }
                connection.Close();
            }
            catch (Exception ex)
            {
                // Anything not caught per row ends the whole import here with a message. This
                // includes an unreadable path, a missing sheet or a missing column.
                MessageBox.Show(ex.Message.ToString(), "Error");
            }
        }
        /// <summary>
        /// Imports items from Sheet1, keyed on Item Code. Codes already in POS_ITEM_MST are left
        /// untouched. Each new code gets an item row and a zero stock row in the COMMON store.
        /// </summary>
        private void importdata()
        {
            DataTable dt = new DataTable("Sheet1");
            try
            {
                string Xcon = "";
                if (txtFilePath.Text.Trim().EndsWith(".xlsx"))
                {
                    Xcon = string.Format("Provider=Microsoft.ACE.OLEDB.12.0;Data Source={0};Extended Properties=\"Excel 12.0 Xml;HDR=YES;IMEX=1\";", txtFilePath.Text.Trim());
                }

                else if (txtFilePath.Text.Trim().EndsWith(".xls"))
                {
                    Xcon = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Extended Properties=\"Excel 8.0;HDR=Yes;IMEX=1\";", txtFilePath.Text.Trim());
                }
                OleDbConnection connection = new OleDbConnection(Xcon);
                connection.Open();

                OleDbDataAdapter adapter = new OleDbDataAdapter();

                String strSQLread = "SELECT * FROM [Sheet1$] ";

                OleDbCommand sqlCmdRead = new OleDbCommand(strSQLread, connection);
                adapter.SelectCommand = sqlCmdRead;
                adapter.Fill(dt);

                foreach (DataRow dr in dt.Rows)
                {
                    SqlCommand cmd = new SqlCommand();
                    cmd.CommandText = "select * from POS_ITEM_MST where ITEM_CODE=@itemcode";
                    cmd.Parameters.AddWithValue("@itemcode", dr["Item Code"].ToString());
                    cmd.Connection = globalclass.conn;
                    SqlDataReader dr2 = cmd.ExecuteReader();
                    if (dr2.Read())
                    {
                        //Existing Item
                        dr2.Dispose();
                        cmd.Dispose();
                    }
                    else
                    {
                        dr2.Dispose();
                        cmd.Dispose();
                        try
                        {
                            string catcolor;
                            string catcd = findcategorycode(dr["Category"].ToString(), out catcolor);
                            // The Genre column goes through findgenrecodesalt, so an unknown genre
                            // is added as a new kit record rather than left blank.
                            string kitcd = findgenrecodesalt(dr["Genre"].ToString());
                            cmd.CommandText = "Insert into POS_item_Mst(item_code,Item_Desc,Item_Scode,Item_Barcode,Item_Cat,Item_Disc,Item_Open,Status,Item_KIT,Item_Cost,Item_UOM,Shelf,Manufacture,Remark,SALE_RATE,Tax_Str,batch_Active,Item_parameter) values(@itemcode,@itemname,'',@barcode,@catcd,1,0 ,'1',@kitcd,@cost,@uom,'','','',@rate ,@taxstru,0,0 )";
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("@itemcode", dr["Item Code"].ToString());
                            cmd.Parameters.AddWithValue("@itemname", dr["Item Name"].ToString());
                            cmd.Parameters.AddWithValue("@barcode", dr["Bar Code"].ToString());
                            cmd.Parameters.AddWithValue("@catcd", catcd);
                            cmd.Parameters.AddWithValue("@kitcd", kitcd);
                            cmd.Parameters.AddWithValue("@cost", dr["Cost Price"].ToString());
                            cmd.Parameters.AddWithValue("@uom", dr["UOM"].ToString());
                            cmd.Parameters.AddWithValue("@rate", dr["Sale Price"].ToString());
                            cmd.Parameters.AddWithValue("@taxstru", dr["Tax Structure"].ToString());
                            cmd.Connection = globalclass.conn;
                            cmd.ExecuteNonQuery();
                            // Parameters are not cleared between the two inserts, so the @itemcode
                            // bound for the item row also keys this stock row and only @propertyid
                            // is added. A failure here still leaves the item row inserted.
                            cmd.CommandText = "insert into POS_INV_ITEM_QOH(code,S_CODE,QOH,QOHAMT,INACTIVE,MAX_LEVEL,MIN_LEVEL,RO_LEVEL,RO_QTY,PROPERTY_ID,OP_BAL,OP_Rate) values(@itemcode,'COMMON',0,0,0,0,0,0,0,@propertyid,0,0)";
                            cmd.Parameters.AddWithValue("@propertyid", objmain.propertyID.ToString());
                            cmd.Connection = globalclass.conn;
                            cmd.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            importlog(ex.Message.ToString());
                        }

                    }
                }
                connection.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error");
            }
        }
        /// <summary>
        /// Imports medicines from a sheet named medicine, keyed on the Code column. Each new code
        /// gets rows in POS_ITEM_MST, POS_inv_item_Mst, POS_INV_ITEM_QOH and POS_ITEM_RATE, after
        /// its salt, packing, units and manufacturer are resolved or created.
        /// </summary>
        private void importdataPharmacy()
        {
            DataTable dt = new DataTable("medicine");
            try
            {
                string Xcon = "";
                if (txtFilePath.Text.Trim().EndsWith(".xlsx"))
                {
                    Xcon = string.Format("Provider=Microsoft.ACE.OLEDB.12.0;Data Source={0};Extended Properties=\"Excel 12.0 Xml;HDR=YES;IMEX=1\";", txtFilePath.Text.Trim());
                }

                else if (txtFilePath.Text.Trim().EndsWith(".xls"))
                {
                    Xcon = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Extended Properties=\"Excel 8.0;HDR=Yes;IMEX=1\";", txtFilePath.Text.Trim());
                }
                OleDbConnection connection = new OleDbConnection(Xcon);
                connection.Open();

                OleDbDataAdapter adapter = new OleDbDataAdapter();

                String strSQLread = "SELECT * FROM [medicine$] ";

                OleDbCommand sqlCmdRead = new OleDbCommand(strSQLread, connection);
                adapter.SelectCommand = sqlCmdRead;
                adapter.Fill(dt);

                foreach (DataRow dr in dt.Rows)
                {
                    SqlCommand cmd = new SqlCommand();
                    cmd.CommandText = "select * from POS_ITEM_MST where ITEM_CODE=@code";
                    cmd.Parameters.AddWithValue("@code", dr["Code"].ToString());
                    cmd.Connection = globalclass.conn;
                    SqlDataReader dr2 = cmd.ExecuteReader();
                    if (dr2.Read())
                    {
                        //Existing Item
                        dr2.Dispose();
                        cmd.Dispose();
                    }
                    else
                    {
                        dr2.Dispose();
                        cmd.Dispose();
                        try
                        {
                            // Every imported medicine goes into category 001, whatever the sheet
                            // holds.
                            string category = "001";
                            string genrcd = findgenrecodesalt(dr["Salt"].ToString());
                             string packingid = findpackingcode(dr["packing"].ToString());
                            // finduom adds the unit to POS_UOM_MST when it is missing. The item
                            // insert below binds the unit text from the sheet, while the second
                            // unit goes in as the ID returned for Seconduom.
                            string uomid = finduom(dr["unit"].ToString());
                            string manufactureid = findmanufacturecode(dr["manufacture"].ToString());
                            string unit2 = finduom(dr["Seconduom"].ToString());
                            cmd.CommandText = "Insert into POS_item_Mst(item_code,Item_Desc,Item_Scode,Item_Barcode,Item_Cat,Item_Disc,Item_Open,Status,Item_KIT,Item_Flag,Item_Cost,Item_UOM,Shelf,Manufacture,Remark,Sub_Item,packing,conversion,secondunit) values(@code,@item,'','',@category,1,0 ,'1',@genrcd,1,'0',@unit,'',@manufactureid,'','0',@packingid,@factor,@unit2)";
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("@code", dr["Code"].ToString());
                            cmd.Parameters.AddWithValue("@item", dr["Item"].ToString());
                            cmd.Parameters.AddWithValue("@category", category);
                            cmd.Parameters.AddWithValue("@genrcd", genrcd);
                            cmd.Parameters.AddWithValue("@unit", dr["unit"].ToString());
                            cmd.Parameters.AddWithValue("@manufactureid", manufactureid);
                            cmd.Parameters.AddWithValue("@packingid", packingid);
                            cmd.Parameters.AddWithValue("@factor", dr["factor"].ToString());
                            cmd.Parameters.AddWithValue("@unit2", unit2);
                            cmd.Connection = globalclass.conn;
                            cmd.ExecuteNonQuery();
                            // The parameters from the item insert stay bound, so @code, @item,
                            // @category and @unit are reused by the next three statements, and
                            // each statement adds only what it lacks.
                            cmd.CommandText = "insert into POS_inv_item_Mst(code,Name,Cat_Code,P_UOM,I_UOM,cost,tax_stru,status,BATCH_ACTIVE,Sub_Item) values(@code,@item,@category,@unit,@unit,'0','NT','1','1','0')";
                            cmd.Connection = globalclass.conn;
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = "insert into POS_INV_ITEM_QOH(code,S_CODE,QOH,QOHAMT,INACTIVE,MAX_LEVEL,MIN_LEVEL,RO_LEVEL,RO_QTY,PROPERTY_ID,SUB_ITEM) values(@code,'COMMON',0,0,0,0,0,0,0,@propertyid,0)";
                            cmd.Parameters.AddWithValue("@propertyid", objmain.propertyID.ToString());
                            cmd.Connection = globalclass.conn;
                            cmd.ExecuteNonQuery();

                            // The rate row starts at zero with tax structure NT and an empty POS
                            // code. It is dated at the system date, formatted as yyyy/MM/dd.
                            cmd.CommandText = "Insert into POS_ITEM_RATE(Property_ID,POS_CODE,ITEM_CODE,From_Date,Item_Rate,Status,Item_TaxStru,SUB_ITEM) values(@propertyid,'',@code,@fromdate,'0',1,'NT','')";
                            cmd.Parameters.AddWithValue("@fromdate", Convert.ToDateTime(objmain.SYSDATE).ToString("yyyy/MM/dd"));
                            cmd.Connection = globalclass.conn;
                            cmd.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            importlog(ex.Message.ToString());
                        }
                    }
                }
                connection.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error");
            }
        }
        /// <summary>
        /// Imports manufacturers from Sheet1 by Code. It inserts only codes not yet in
        /// POS_Manufacture, each marked active.
        /// </summary>
        private void importdataManufacture()
        {
            DataTable dt = new DataTable("Sheet1");
            try
            {
                string Xcon = "";
                if (txtFilePath.Text.Trim().EndsWith(".xlsx"))
                {
                    Xcon = string.Format("Provider=Microsoft.ACE.OLEDB.12.0;Data Source={0};Extended Properties=\"Excel 12.0 Xml;HDR=YES;IMEX=1\";", txtFilePath.Text.Trim());
                }

                else if (txtFilePath.Text.Trim().EndsWith(".xls"))
                {
                    Xcon = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Extended Properties=\"Excel 8.0;HDR=Yes;IMEX=1\";", txtFilePath.Text.Trim());
                }
                OleDbConnection connection = new OleDbConnection(Xcon);
                connection.Open();

                OleDbDataAdapter adapter = new OleDbDataAdapter();

                String strSQLread = "SELECT * FROM [Sheet1$] ";

                OleDbCommand sqlCmdRead = new OleDbCommand(strSQLread, connection);
                adapter.SelectCommand = sqlCmdRead;
                adapter.Fill(dt);

                foreach (DataRow dr in dt.Rows)
                {
                    SqlCommand cmd = new SqlCommand();
                    cmd.CommandText = "select * from POS_Manufacture where Code=@code";
                    cmd.Parameters.AddWithValue("@code", dr["Code"].ToString());
                    cmd.Connection = globalclass.conn;
                    SqlDataReader dr2 = cmd.ExecuteReader();
                    if (dr2.Read())
                    {
                        //Existing Item
                        dr2.Dispose();
                        cmd.Dispose();
                    }
                    else
                    {
                        dr2.Dispose();
                        cmd.Dispose();
                        try
                        {
                            // The @code parameter added for the existence check is still on the
                            // command, so the insert reuses it and only @description is added.
                            cmd.CommandText = "Insert into POS_Manufacture(Code,Name,STS) values(@code,@description,'A')";
                            cmd.Parameters.AddWithValue("@description", dr["Description"].ToString());
                            cmd.Connection = globalclass.conn;
                            cmd.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            importlog(ex.Message.ToString());
                        }
                    }
                }
                connection.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error");
            }
        }
        /// <summary>
        /// Finds the menu item code in POS_INGREDIENT whose ITEM_NAME matches exactly. It returns
        /// an empty string when none does, and the last match when names repeat.
        /// </summary>
        private string findmenuname(string itemname)
        {
            string itemcode="";
            DataSet dst = globalclass.GetDataset("Select ITEM_CODE from POS_INGREDIENT where ITEM_NAME='" + itemname.Replace("'", "''")+"'", "tbl");
            foreach (DataRow dr in dst.Tables[0].Rows)
            {
                itemcode = dr[0].ToString();
            }
            return itemcode;
        }
        /// <summary>
        /// Returns the inventory item ID for an exact name match, or an empty string.
        /// </summary>
        private string InventoryCode(string itemname)
        {
            string itemcode = "";
            DataSet dst = globalclass.GetDataset("Select ID from POS_INV_ITEM_MST where NAME='" + itemname.Replace("'", "''") + "'", "tbl");
            foreach (DataRow dr in dst.Tables[0].Rows)
            {
                itemcode = dr[0].ToString();
            }
            return itemcode;
        }
        /// <summary>
        /// Returns the COST of the inventory item with this name as text, or an empty string when
        /// the name is unknown. ReadExcel stores it as the recipe row's rate.
        /// </summary>
        private string InventoryRate(string itemname)
        {
            string itemrate = "";
            DataSet dst = globalclass.GetDataset("Select COST from POS_INV_ITEM_MST where NAME='" + itemname.Replace("'", "''") + "'", "tbl");
            foreach (DataRow dr in dst.Tables[0].Rows)
            {
                itemrate = dr[0].ToString();
            }
            return itemrate;
        }
        /// <summary>
        /// Maps a store name to its S_Code, or to an empty string when no store has that name.
        /// </summary>
        private string findstoreID(string StoreName)
        {
            string storeid = "";
            DataSet dst = globalclass.GetDataset("Select S_Code from POS_Store_Mst where S_Name='" + StoreName.Replace("'", "''") + "'", "tbl");
            foreach (DataRow dr in dst.Tables[0].Rows)
            {
                storeid = dr[0].ToString();
            }
            return storeid;
        }
        /// <summary>
        /// Replaces the recipes of the menu items named in the workbook's first sheet. The sheet
        /// has a header row and five columns in the order the export writes: menu item, inventory
        /// item, unit, quantity and consuming store. The work runs in three phases: read every row,
        /// delete the old ingredient rows, then insert the new ones.
        /// </summary>
        private void ReadExcel(string fileName)
        {
            string cname="";
            // Declared outside the try so that finally can release them after an error too.
            Excel.Application excelApp = null;
            Excel.Workbook excelWorkbook = null;
            Excel._Worksheet excelWorksheet = null;
            Excel.Range excelRange = null;
            try{
             excelApp = new Excel.Application();
                excelWorkbook = excelApp.Workbooks.Open(fileName);
                // Sheets is 1-based, so index 1 is the leftmost sheet, whatever its name.
                excelWorksheet = (Excel._Worksheet)excelWorkbook.Sheets[1];
                // Cell indexes below are relative to the top-left cell of UsedRange, so the layout
                // assumes the data starts in A1, as in the exported template.
                excelRange = excelWorksheet.UsedRange;

                // The row count includes the header. A sheet with only headers gives 1, and both
                // loops are skipped.
                int rows = excelRange.Rows.Count;
                int cols = excelRange.Columns.Count;
                // The menu items to clear, deleted only once every row has been read.
                System.Collections.Generic.List<string> menus = new System.Collections.Generic.List<string>();
                // Row 1 holds the headers, so data starts at row 2.
                for (int i = 2; i <= rows; i++)
                {
                    // A blank cell has a null Value2, so ToString throws and the catch below ends
                    // the whole run. Reading all five cells in this pass means a blank in any
                    // column stops the import before anything is deleted or inserted.
                    cname = excelRange.Cells[i, 1].Value2.ToString();
                    string invitem = excelRange.Cells[i, 2].Value2.ToString();
                    string uom = excelRange.Cells[i, 3].Value2.ToString();
                    string qty = excelRange.Cells[i, 4].Value2.ToString();
                    string store = excelRange.Cells[i, 5].Value2.ToString();
                    // The list gets one entry per sheet row, so a menu item with several
                    // ingredients appears several times and its delete simply runs again.
                    menus.Add(findmenuname(cname));
                }
                // All deletes finish before any insert. If each row deleted its menu's recipe just
                // before inserting, a menu with ingredients on rows 2, 3 and 4 would keep only row
                // 4's line, because each delete would wipe the rows inserted just before it.
                foreach (string itemmenu in menus)
                {
                    //delete existing
                    SqlCommand cmd1 = new SqlCommand();
                    cmd1.CommandText = "Delete from POS_INGREDIENT_MASTER where SAL_CODE=@salcode";
                    cmd1.Parameters.AddWithValue("@salcode", itemmenu);
                    cmd1.Connection = globalclass.conn;
                    cmd1.ExecuteNonQuery();
                }
                // The second pass reads the same cells again. The first pass already read them
                // all, so a blank cell cannot stop this pass partway. A database error still can,
                // and the earlier deletes and inserts then stay in place.
                for (int i = 2; i <= rows; i++)
                {
                    cname = excelRange.Cells[i, 1].Value2.ToString();
                    string invitem = excelRange.Cells[i, 2].Value2.ToString();
                    string uom = excelRange.Cells[i, 3].Value2.ToString();
                    string qty = excelRange.Cells[i, 4].Value2.ToString();
                    string store = excelRange.Cells[i, 5].Value2.ToString();


                        string itemcode = findmenuname(cname);
                        string batchno = "";
                        string itemid = InventoryCode(invitem);
                        // A row whose menu or inventory name matches no record is left out, so
                        // no recipe row is stored without its code.
                        if (itemcode == "" || itemid == "") continue;
                        // The unit name is replaced by its ID, and finduom adds a missing unit
                        // rather than skipping the row.
                        uom = finduom(uom);
                        // An unknown store yields an empty string, and the row is still inserted
                        // with that location.
                        string storeid = findstoreID(store);
                        // Each recipe line takes the inventory item's cost as its rate, read at
                        // import time.
                        string itemcost = InventoryRate(invitem);
                        SqlCommand cmd = new SqlCommand();
                        cmd.CommandText = "Insert into POS_INGREDIENT_MASTER(SAL_Code,INV_Code,INV_UOM,INV_Qty,INV_LOC,Rate) values(@salcode,@invcode,@invuom,@invqty,@invloc,@rate);";
                        cmd.Parameters.AddWithValue("@salcode", itemcode);
                        cmd.Parameters.AddWithValue("@invcode", itemid);
                        cmd.Parameters.AddWithValue("@invuom", uom);
                        // The quantity goes in as the text of the cell's Value2, formatted by the
                        // current culture.
                        cmd.Parameters.AddWithValue("@invqty", qty);
                        cmd.Parameters.AddWithValue("@invloc", storeid);
                        cmd.Parameters.AddWithValue("@rate", itemcost);
                        cmd.Connection = globalclass.conn;
                        cmd.ExecuteNonQuery();
                    

           
                }
            }
            catch (Exception ex)
            {
                // cname holds the menu name from the last row read, which points the user to the
                // row that failed.
                MessageBox.Show(ex.Message.ToString()+" "+cname, "Error");
            }
            finally
            {
                // Collecting first lets the runtime finalize the wrappers for intermediate COM
                // objects such as Cells and Rows. The explicit releases then go from range to
                // sheet to workbook to application, so the Excel process can exit after Quit,
                // after an error as well.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                if (excelRange != null && Marshal.IsComObject(excelRange)) Marshal.ReleaseComObject(excelRange);
                if (excelWorksheet != null && Marshal.IsComObject(excelWorksheet)) Marshal.ReleaseComObject(excelWorksheet);
                if (excelWorkbook != null) excelWorkbook.Close();
                if (excelWorkbook != null && Marshal.IsComObject(excelWorkbook)) Marshal.ReleaseComObject(excelWorkbook);
                if (excelApp != null) excelApp.Quit();
                if (excelApp != null && Marshal.IsComObject(excelApp)) Marshal.ReleaseComObject(excelApp);
            }

        }
        /// <summary>
        /// Only an empty path is rejected. ReadExcel catches exceptions from its import work, so
        /// the completion message still appears after ReadExcel has shown its own error message.
        /// </summary>
        private void btnSalesOk_Click(object sender, EventArgs e)
        {
            if (txtFilePath.Text.Trim() == "")
            {
                MessageBox.Show("Select File, then try again", "Invalid File");
            }
            else
            {
                ReadExcel(txtFilePath.Text);
                MessageBox.Show("Data Imported", "Process Completed");
            }
        }

        /// <summary>
        /// The chosen path goes into the text box only when the dialog is confirmed. Cancelling
        /// keeps the previous path.
        /// </summary>
        private void btnitemhelp_Click(object sender, EventArgs e)
        {
            DialogResult dr=openFileDialog1.ShowDialog();
            if (dr == DialogResult.OK)
            {
                txtFilePath.Text = openFileDialog1.FileName;
            }
        }

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so the form sees keys before its controls do.
        /// Key character 27 is Escape, which asks for confirmation before closing.
        /// </summary>
        private void frmExcelItemImportRecipe_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((int)e.KeyChar == 27)
            {
                DialogResult res = MessageBox.Show("Sure to Exit", "Exit", MessageBoxButtons.YesNo);
                if (res == DialogResult.Yes)
                    this.Close();
            }
        }

        private void frmExcelItemImportRecipe_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // A 90-degree angle runs the gradient from top to bottom, from formbackcolor1 to
                // formbackcolor2. The brush throws on an empty client rectangle, such as when the
                // form is minimized, and the empty catch then skips the fill.
                using (System.Drawing.Drawing2D.LinearGradientBrush brush = new System.Drawing.Drawing2D.LinearGradientBrush(this.ClientRectangle, globalclass.formbackcolor1, globalclass.formbackcolor2, 90f))
                {
                    e.Graphics.FillRectangle(brush, this.ClientRectangle);
                }
            }
            catch
            {
            }
            // A 10-pixel outset border in ControlDarkDark is drawn on all four sides after the
            // fill, so it stays on top.
            ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle,
                SystemColors.ControlDarkDark, 10, ButtonBorderStyle.Outset,
                SystemColors.ControlDarkDark, 10, ButtonBorderStyle.Outset,
                SystemColors.ControlDarkDark, 10, ButtonBorderStyle.Outset,
                SystemColors.ControlDarkDark, 10, ButtonBorderStyle.Outset);
        }
        /// <summary>
        /// Gives every button on the form a vertical gradient background in the theme colors, then
        /// overrides the Close button with a red gradient and white text.
        /// </summary>
        private void ColorButton()
        {
            // One bitmap sized to the Import button is shared by every button, so buttons of other
            // sizes, such as the export button, show this same image.
            Bitmap b = new Bitmap(btnSalesOk.Width, btnSalesOk.Height);
            using (Graphics g = Graphics.FromImage(b))
            {
                // Create the Rectangle to fill with the Linear Gradient
                Rectangle r = new Rectangle(0, 0, b.Width, b.Height);
                using (System.Drawing.Drawing2D.LinearGradientBrush btnBrush = new System.Drawing.Drawing2D.LinearGradientBrush(r, globalclass.buttonbakcolor1, globalclass.buttonbakcolor2, System.Drawing.Drawing2D.LinearGradientMode.Vertical))
                {
                    g.FillRectangle(btnBrush, r);
                }

            }

            // OfType picks only direct child buttons, and here that includes the Close button. Its
            // red image below must be assigned after this loop, or the loop would overwrite it.
            foreach (Button btn in this.Controls.OfType<Button>())
            {
                btn.BackgroundImage = b;
                btn.ForeColor = globalclass.buttonforecolor;
            }
            Bitmap bt = new Bitmap(btncloseSales.Width, btncloseSales.Height);
            using (Graphics g = Graphics.FromImage(bt))
            {
                // Create the Rectangle to fill with the Linear Gradient
                Rectangle r = new Rectangle(0, 0, bt.Width, bt.Height);
                using (System.Drawing.Drawing2D.LinearGradientBrush btnBrush = new System.Drawing.Drawing2D.LinearGradientBrush(r, Color.Red, Color.DarkRed, System.Drawing.Drawing2D.LinearGradientMode.Vertical))
                {
                    g.FillRectangle(btnBrush, r);
                }

            }

                btncloseSales.BackgroundImage = bt;
                btncloseSales.ForeColor = Color.White;
        }
        /// <summary>
        /// Sets the form's labels through objmain first, then applies the button colors.
        /// </summary>
        private void frmExcelItemImportRecipe_Load(object sender, EventArgs e)
        {
            objmain.setFormLabel(this);
            ColorButton();
        }
        /// <summary>
        /// Releases a COM wrapper after an Excel export and shows a message if releasing fails. A
        /// garbage collection is forced in every case.
        /// </summary>
        private void releaseObject(object obj)
        {
            try
            {
                if (System.Runtime.InteropServices.Marshal.IsComObject(obj)) System.Runtime.InteropServices.Marshal.ReleaseComObject(obj);
                obj = null;
            }
            catch (Exception ex)
            {
                obj = null;
                MessageBox.Show("Exception Occured while releasing object " + ex.ToString());
            }
            finally
            {
                GC.Collect();
            }
        }
        /// <summary>
        /// Looks up an item's rate for one point of sale and returns it with two decimals, passing
        /// the tax ID back through the out parameter. With no matching row it returns "0.00" and an
        /// empty tax ID; with several rows, the last one wins. A stored rate of 12.5 comes back as
        /// 12.50, using the current culture's decimal separator.
        /// </summary>
        private string findrate(string itemcode,string poscode,out string itemtaxstru)
        {
            double rate=0;
            itemtaxstru = "";
            DataSet dst = globalclass.GetDataset("select * from POS_Item_Rate where ID='" + itemcode.Replace("'", "''") + "' and POSID='" + poscode.Replace("'", "''") + "'", "tbl");
                    foreach (DataRow dr1 in dst.Tables[0].Rows)
                    {
                        rate = Convert.ToDouble(dr1["Item_Rate"]);
                        itemtaxstru=dr1["TAXID"].ToString();
                    }
            return rate.ToString("0.00");
        }
        /// <summary>
        /// After a Yes confirmation, writes Recipe.xls to the application folder with the header
        /// row ReadExcel expects and no data rows.
        /// </summary>
        private void btnexport_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show("Export Excel Sheet", "Excel", MessageBoxButtons.YesNo);
            if (dr == DialogResult.Yes)
            {
                Microsoft.Office.Interop.Excel.Application excelApp = new Microsoft.Office.Interop.Excel.Application();
                if (excelApp == null)
                {
                    MessageBox.Show("Excel is not properly installed!!");
                }
                else
                {

                    Microsoft.Office.Interop.Excel.Workbook excelWorkbook;
                    Microsoft.Office.Interop.Excel.Worksheet excelWorksheet;
                    object misValue = System.Reflection.Missing.Value;

                    excelWorkbook = excelApp.Workbooks.Add(misValue);
                    excelWorksheet = (Excel.Worksheet)excelWorkbook.Worksheets[1];


                    // Columns A and B are formatted as text, so names typed into them are kept as
                    // entered rather than converted to numbers or dates. The header row is made
                    // bold.
                    Excel.Range range = excelWorksheet.Range["A1", "B1"];
                    range.EntireRow.Font.Bold = true;
                    range.EntireColumn.NumberFormat = "@";

                    int rs = 1;
                    // The header order must match the column indexes ReadExcel reads: 1 menu item,
                    // 2 inventory item, 3 unit, 4 quantity, 5 store.
                    excelWorksheet.Cells[1, 1] = "Menu Item";
                    excelWorksheet.Columns[1].ColumnWidth =150;
                    excelWorksheet.Cells[rs, 2] = "Inv. Item";
                    excelWorksheet.Cells[rs, 3] = "Unit";
                    excelWorksheet.Cells[rs, 4] = "Qty";
                    excelWorksheet.Cells[rs, 5] = "Con. Store";
                    // xlWorkbookNormal is the Excel 97-2003 binary format, which matches the .xls
                    // name that the import's Jet branch handles.
                    excelWorkbook.SaveAs(Application.StartupPath + "\\Recipe.xls", Excel.XlFileFormat.xlWorkbookNormal, misValue, misValue, misValue, misValue, Excel.XlSaveAsAccessMode.xlExclusive, misValue, misValue, misValue, misValue, misValue);
                    excelWorkbook.Close(true, misValue, misValue);
                    excelApp.Quit();
                    // Excel is quit before the wrappers are released, sheet first and application
                    // last.
                    releaseObject(excelWorksheet);
                    releaseObject(excelWorkbook);
                    releaseObject(excelApp);
                    MessageBox.Show("Recipe Item Format File Exported into " + Application.StartupPath + "\\Recipe.xls", "Excel File Exported");
                }
                
            }
        }

        /// <summary>
        /// Disposes the components container, which holds non-control components, before the base
        /// form disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and positions the controls and wires the Click, Load, Paint and KeyPress
        /// handlers. Button images and the form icon come from the form's resource file.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmExcelItemImportRecipe));
            this.btncloseSales = new System.Windows.Forms.Button();
            this.btnSalesOk = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtFilePath = new System.Windows.Forms.TextBox();
            this.btnitemhelp = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.btnexport = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btncloseSales
            // 
            this.btncloseSales.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btncloseSales.Image = ((System.Drawing.Image)(resources.GetObject("btncloseSales.Image")));
            this.btncloseSales.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btncloseSales.Location = new System.Drawing.Point(234, 263);
            this.btncloseSales.Name = "btncloseSales";
            this.btncloseSales.Size = new System.Drawing.Size(100, 42);
            this.btncloseSales.TabIndex = 20;
            this.btncloseSales.Text = "Close";
            this.btncloseSales.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btncloseSales.UseVisualStyleBackColor = true;
            this.btncloseSales.Click += new System.EventHandler(this.btncloseSales_Click);
            // 
            // btnSalesOk
            // 
            this.btnSalesOk.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSalesOk.Image = ((System.Drawing.Image)(resources.GetObject("btnSalesOk.Image")));
            this.btnSalesOk.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSalesOk.Location = new System.Drawing.Point(133, 263);
            this.btnSalesOk.Name = "btnSalesOk";
            this.btnSalesOk.Size = new System.Drawing.Size(100, 42);
            this.btnSalesOk.TabIndex = 19;
            this.btnSalesOk.Text = "Import";
            this.btnSalesOk.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSalesOk.UseVisualStyleBackColor = true;
            this.btnSalesOk.Click += new System.EventHandler(this.btnSalesOk_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(35, 63);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 15);
            this.label1.TabIndex = 21;
            this.label1.Text = "Select File";
            // 
            // txtFilePath
            // 
            this.txtFilePath.Location = new System.Drawing.Point(99, 61);
            this.txtFilePath.Name = "txtFilePath";
            this.txtFilePath.Size = new System.Drawing.Size(299, 21);
            this.txtFilePath.TabIndex = 22;
            // 
            // btnitemhelp
            // 
            this.btnitemhelp.BackColor = System.Drawing.Color.White;
            this.btnitemhelp.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnitemhelp.ForeColor = System.Drawing.Color.Black;
            this.btnitemhelp.Location = new System.Drawing.Point(399, 59);
            this.btnitemhelp.Name = "btnitemhelp";
            this.btnitemhelp.Size = new System.Drawing.Size(29, 26);
            this.btnitemhelp.TabIndex = 50;
            this.btnitemhelp.Text = "...";
            this.btnitemhelp.UseVisualStyleBackColor = false;
            this.btnitemhelp.Click += new System.EventHandler(this.btnitemhelp_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // btnexport
            // 
            this.btnexport.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnexport.Image = ((System.Drawing.Image)(resources.GetObject("btnexport.Image")));
            this.btnexport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnexport.Location = new System.Drawing.Point(141, 130);
            this.btnexport.Name = "btnexport";
            this.btnexport.Size = new System.Drawing.Size(174, 47);
            this.btnexport.TabIndex = 68;
            this.btnexport.Text = "Export Blank Excel File";
            this.btnexport.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnexport.UseVisualStyleBackColor = true;
            this.btnexport.Click += new System.EventHandler(this.btnexport_Click);
            // 
            // frmExcelItemImportRecipe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(459, 316);
            this.Controls.Add(this.btnexport);
            this.Controls.Add(this.btnitemhelp);
            this.Controls.Add(this.txtFilePath);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btncloseSales);
            this.Controls.Add(this.btnSalesOk);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "frmExcelItemImportRecipe";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Item Recipe";
            this.Load += new System.EventHandler(this.frmExcelItemImportRecipe_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmExcelItemImportRecipe_Paint);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmExcelItemImportRecipe_KeyPress);
            this.ResumeLayout(false);
            this.PerformLayout();

        }


    }
}
