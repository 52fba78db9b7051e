/*
 * Imports item variants from the first sheet of an Excel workbook into the POS_VARIANT and
 * POS_Variant_RATE tables. Each data row names an item, a variant group and a variant, and may
 * give a default flag, a status and one price per active point of sale. An existing variant gets
 * its Is_Defa updated and its rates replaced. A new variant is inserted first, and its identity
 * becomes the code that its rates are stored under. Excel is driven through COM interop, and every
 * object it hands out is released in finally.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using Excel=Microsoft.Office.Interop.Excel;

namespace Main
{
    public partial class frmExcelItemImport : Form
    {


        /// <summary>
        /// Any exception stops the import at the row where it happens. Rows written before it stay
        /// written, since no transaction wraps the commands.
        /// </summary>
        void ReadExcelVariant(string fileName)
        {
            // Declared outside the row loop, so an empty first cell keeps the previous row's item
            // name. The catch block also uses it to report which row failed.
            string Item_Name="";
            // Declared outside the try so that finally can release them after an error too.
            Excel.Application excelApplication = null;
            Excel.Workbook workBook = null;
            Excel._Worksheet workSheet = null;
            Excel.Range range = null;
            try
            {
                // Starts a separate Excel process, which is ended in finally by Quit. Type.Missing
                // leaves each optional Open argument at its default.
                excelApplication = new Excel.Application();
                //Open a workbook
                workBook = excelApplication.Workbooks.Open(fileName, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                // Sheets are 1-based, so this is the first sheet in the workbook.
                workSheet = workBook.Sheets[1];
                range = workSheet.UsedRange;
                int rows = range.Rows.Count;
                int cols = range.Columns.Count;

                // Row 1 is taken as a header. Cells are addressed relative to UsedRange, so these
                // indexes match sheet columns only when the used range starts at A1.
                for (int row = 2; row <= rows; row++)
                {
                    // Defaults for empty cells: quantity "1", default flag "1", status "0".
                    string gCode="";
                    string gName = "";
                    string Var_Name = "";
                    double Var_Rate = 0.0;
                    string Qty = "1";
                    string isdefa = "1";
                    string Sts = "0";
                    // Value2 is null for an empty cell, and reading it would throw on ToString.
                    // Column layout: 1 item, 2 group name, 3 variant name, 4 quantity, 5 default
                    // flag, 6 status.
                    if ((range.Cells[row, 1] as Excel.Range).Value2 != null) Item_Name = (range.Cells[row, 1] as Excel.Range).Value2.ToString();
                    Item_Name = Item_Name.Trim();
                    if ((range.Cells[row, 2] as Excel.Range).Value2 != null) gName = (range.Cells[row, 2] as Excel.Range).Value2.ToString();
                    if ((range.Cells[row, 3] as Excel.Range).Value2 != null) Var_Name =(range.Cells[row, 3]as Excel.Range).Value2.ToString();
                    if ((range.Cells[row, 4] as Excel.Range).Value2 != null) Qty = (range.Cells[row, 4] as Excel.Range).Value2.ToString();
                    if ((range.Cells[row, 5] as Excel.Range).Value2 != null) isdefa = (range.Cells[row, 5] as Excel.Range).Value2.ToString();
                    if ((range.Cells[row, 6] as Excel.Range).Value2 != null) Sts = (range.Cells[row, 6] as Excel.Range).Value2.ToString();


                    // The item is matched by exact description. Single quotes are doubled so that
                    // the name stays inside the SQL literal, for example O'Neil becomes O''Neil.
                    DataSet ds = globalclass.GetDataset("select ID from POS_ITEM_MST where Item_Desc='" + Item_Name.Replace("'", "''") + "'", "tbl");

                    string pro_ID = "";
                    // If several items share this description, the last row returned wins. If none
                    // match, pro_ID stays empty and the row is skipped, as a group needs its item.
                    foreach (DataRow dw in ds.Tables[0].Rows)
                    {
                        pro_ID = dw["ID"].ToString();
                    }
                    if (pro_ID == "") continue;

                    // The group code is resolved from the group name, the item ID, the quantity
                    // and the default flag. A null result is replaced by an empty string in the
                    // parameters below.
                    string vrt_group = findVARIANTGroupcode(gName, pro_ID,Qty,isdefa);
                    SqlCommand cmdd = new SqlCommand();
                    // A variant counts as existing only when both its name and its group code
                    // match.
                    cmdd.CommandText = "select * from POS_VARIANT where VARIANT_NAME=@VariantName and Grp_Code=@GrpCode";
                    cmdd.Parameters.AddWithValue("@VariantName", Var_Name);
                    cmdd.Parameters.AddWithValue("@GrpCode", vrt_group ?? "");
                    cmdd.Connection = globalclass.conn;
                    SqlDataReader red = cmdd.ExecuteReader();
                    if (red.Read())
                    {
                        string variant_code = red["Variant_Code"].ToString();
                        
                        red.Dispose();
                        cmdd.Dispose();

                        string varient_Rate = "";
                        cmdd.Parameters.Clear();
                        // The status cell (column 6) is what goes into Is_Defa. The column 5 value
                        // was only passed to findVARIANTGroupcode.
                        cmdd.CommandText = "update POS_VARIANT set Is_Defa=@IsDefa where Variant_Code=@VariantCode";
                        cmdd.Parameters.AddWithValue("@IsDefa", Sts);
                        cmdd.Parameters.AddWithValue("@VariantCode", variant_code);
                        cmdd.Connection = globalclass.conn;
                        cmdd.ExecuteNonQuery();
                        // Each active point of sale takes one price column, starting at column 7,
                        // in the order the rows come back. With three active rows, the prices are
                        // read from columns 7, 8 and 9.
                        SqlDataAdapter ad = new SqlDataAdapter("select * from POS_POS_MST where status='A'", globalclass.conn);
                        DataSet ds1 = new DataSet();
                        ad.Fill(ds1);
                        int clcount = 7;
                        foreach (DataRow dr in ds1.Tables[0].Rows)
                        {
                            // An empty price cell has a null Value2 and gives the default rate.
                            string varient_Rate1 = (range.Cells[row, clcount].Value2 ?? Var_Rate).ToString();
                            clcount = clcount + 1;


                            cmdd.Parameters.Clear();
                            // The old rate for this point of sale is deleted before the insert, so
                            // re-importing the same sheet leaves one rate row per point of sale
                            // and variant.
                            cmdd.CommandText = "delete from POS_Variant_RATE where POSID=@PosId and Variant_Code=@VariantCode ";
                            cmdd.Parameters.AddWithValue("@PosId", dr["ID"].ToString());
                            cmdd.Parameters.AddWithValue("@VariantCode", variant_code);
                            cmdd.Connection = globalclass.conn;
                            cmdd.ExecuteNonQuery();

                            cmdd.Parameters.Clear();
                            cmdd.CommandText = "Insert into POS_Variant_RATE(Property_ID,POSID,Variant_Code,Variant_Rate,Status) values(@PropertyId,@PosId,@VariantCode,@VariantRate,'1')";
                            cmdd.Parameters.AddWithValue("@PropertyId", objmain.propertyID.ToString());
                            cmdd.Parameters.AddWithValue("@PosId", dr["ID"].ToString());
                            cmdd.Parameters.AddWithValue("@VariantCode", variant_code);
                            cmdd.Parameters.AddWithValue("@VariantRate", varient_Rate1);
                            cmdd.Connection = globalclass.conn;
                            cmdd.ExecuteNonQuery();
                        }
                    }
                    else
                    {
                        red.Dispose();
                        cmdd.Dispose();
                        string varient_Rate = "";
                        cmdd.Parameters.Clear();
                        // SCOPE_IDENTITY in the same batch returns the identity generated by this
                        // insert. New variants always get STS '1' and Qty 1, and the quantity
                        // column is not used here.
                        cmdd.CommandText = "Insert into POS_Variant(Grp_Code,Variant_Name,STS,Qty,IS_Defa) values(@GrpCode,@VariantName,'1',1,@IsDefa);select SCOPE_IDENTITY()";
                        cmdd.Parameters.AddWithValue("@GrpCode", vrt_group ?? "");
                        cmdd.Parameters.AddWithValue("@VariantName", Var_Name);
                        cmdd.Parameters.AddWithValue("@IsDefa", Sts);
                        
                        cmdd.Connection = globalclass.conn;
                        SqlDataReader r=cmdd.ExecuteReader();
                        int sc = 0;
                        if (r.Read())
                        {
                            // The identity comes back as a decimal. Going through its string form,
                            // for example "42", yields 42. If no row is read, sc stays 0 and the
                            // rates below are stored under code 0.
                            sc = System.Convert.ToInt32(r[0].ToString());
                        }
                        r.Dispose();
                        cmdd.Dispose();

                        
                        SqlDataAdapter ad = new SqlDataAdapter("select * from POS_POS_MST where Status='A'", globalclass.conn);
                        DataSet ds1 = new DataSet();
                        ad.Fill(ds1);
                        // Uses the same price-column mapping as the update branch, so both paths
                        // read prices from the same columns. An empty cell gives "0" from
                        // Var_Rate.
                        int clcnt = 7;
                        foreach (DataRow dr in ds1.Tables[0].Rows)
                        {
                            string varient_Rate1 = (range.Cells[row, clcnt].Value2 ?? Var_Rate).ToString();
                            clcnt = clcnt + 1;

                            cmdd.Parameters.Clear();
                            cmdd.CommandText = "Insert into POS_Variant_RATE(Property_ID,POSID,Variant_Code,Variant_Rate,Status) values(@PropertyId,@PosId,@VariantCode,@VariantRate,'1')";
                            cmdd.Parameters.AddWithValue("@PropertyId", objmain.propertyID.ToString());
                            cmdd.Parameters.AddWithValue("@PosId", dr["ID"].ToString());
                            cmdd.Parameters.AddWithValue("@VariantCode", sc.ToString());
                            cmdd.Parameters.AddWithValue("@VariantRate", varient_Rate1);
                            cmdd.Connection = globalclass.conn;
                            cmdd.ExecuteNonQuery();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The item name is appended so the user can find the failing row in the sheet.
                MessageBox.Show(ex.Message.ToString()+" "+Item_Name,"Error");
            }
            finally
            {
                // Collecting and waiting for finalizers lets the runtime release wrappers for the
                // many cell objects that were fetched inline in the loop and never stored. Without
                // this, Excel can stay running after Quit.
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
                if (range != null && Marshal.IsComObject(range)) Marshal.ReleaseComObject(range);
                if (workSheet != null && Marshal.IsComObject(workSheet)) Marshal.ReleaseComObject(workSheet);
                // The workbook is closed before Quit, and each object is released child first,
                // after an error as well.
                if (workBook != null) workBook.Close(Type.Missing, Type.Missing, Type.Missing);
                if (workBook != null && Marshal.IsComObject(workBook)) Marshal.ReleaseComObject(workBook);
                if (excelApplication != null) excelApplication.Quit();
                if (excelApplication != null && Marshal.IsComObject(excelApplication)) Marshal.ReleaseComObject(excelApplication);
            }
        }




    }

}
