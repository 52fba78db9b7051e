/*
 * Imports item rows from the first worksheet of an Excel file into the POS item tables, either
 * updating an existing item or adding a new one. Each row from the second onward is matched to
 * POS_ITEM_MST by its trimmed description. The matching item is updated, or a new one is inserted
 * and its identity read back. Then one POS_ITEM_RATE row is written for each active outlet, using
 * a rate/status column pair per outlet. Every command runs on the shared globalclass.conn, and an
 * exception stops the whole import.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using System.Data.SqlClient;
using System.Runtime.InteropServices;

namespace Main
{
  public partial class frmExcelItemImport : Form
  {
    private void ReadExcel(string fileName)
    {
      // Declared outside the try so the catch can show the description of the row that was being
      // processed when the import stopped.
      string str1 = "";
      // Declared outside the try so that finally can release them after an error too.
      Excel.Application excelApp = null;
      Excel.Workbook excelBook = null;
      Excel._Worksheet excelSheet = null;
      Excel.Range range = null;
      try
      {
        excelApp = new Excel.Application();
        excelBook = excelApp.Workbooks.Open(fileName);
        // Interop collections are 1-based, so index 1 is the first worksheet.
        excelSheet = excelBook.Sheets[1];
        // Cells on this range are addressed relative to UsedRange, and its row count includes the
        // header row.
        range = excelSheet.UsedRange;
        int count = range.Rows.Count;
        // Starting at 2 skips the header row; with used rows 1 to 6, count is 6 and rows 2 to 6
        // are imported.
        for (int index = 2; index <= count; ++index)
        {
          string str2 = "";
          string str3 = "";
          // Default for IS_Decimal, kept when column 11 is empty.
          string Left = "0";
          if (range.Cells[index, 1].Value2 != null)
            str2 = range.Cells[index, 1].Value2.ToString();
          // The description is the lookup key, so it is trimmed and cut to 110 characters before
          // matching; a 130-character name keeps its first 110.
          str1 = range.Cells[index, 2].Value2.ToString();
          str1 = str1.Trim();
          if (str1.Length > 110)
            str1 = str1.Substring(0, 110);
          string str5 = "";
          if (range.Cells[index, 3].Value2 != null)
            str5 = range.Cells[index, 3].Value2.ToString();
          string str6 = "0";
          if (range.Cells[index, 4].Value2 != null)
            str6 = range.Cells[index, 4].Value2.ToString();
          // Columns 5 and 6 give the category, column 7 the genre and column 8 the tax structure;
          // all four are resolved to IDs further down.
          string str7 = range.Cells[index, 5].Value2.ToString();
          string str8 = range.Cells[index, 6].Value2.ToString();
          string str9 = range.Cells[index, 7].Value2.ToString();
          string str10 = range.Cells[index, 8].Value2.ToString();
          string str11 = "";
          // For columns 9 to 11, an empty cell gives a null Value2, so ToString throws and the
          // empty catch keeps the default set above.
          try
          {
            if (range.Cells[index, 9].Value2.ToString() != "")
              str11 = range.Cells[index, 9].Value2.ToString();
            else
              str11 = "";
          }
          catch
          {
          }
          try
          {
            if (range.Cells[index, 10].Value2.ToString() != "")
              str3 = range.Cells[index, 10].Value2.ToString();
            else
              str3 = "";
          }
          catch
          {
          }
          try
          {
            if (range.Cells[index, 11].Value2.ToString() != "")
              Left = range.Cells[index, 11].Value2.ToString();
            else
              Left = "0";
          }
          catch
          {
          }
          // Only a non-empty unit name goes through finduom; an empty one is stored as "".
          if (str5 != "")
            str5 = this.finduom(str5);
          SqlCommand sqlCommand1 = new SqlCommand();
          sqlCommand1.CommandText = "select * from POS_ITEM_MST where Item_Desc=@Item_Desc";
          sqlCommand1.Parameters.AddWithValue("@Item_Desc", str1);
          sqlCommand1.Connection = globalclass.conn;
          SqlDataReader reader = sqlCommand1.ExecuteReader();
          // A match means the item already exists, so it is updated in place; otherwise the else
          // branch inserts it.
          if (reader.Read())
          {
            string str12 = reader["ID"].ToString();
            // The reader is closed before the next command runs, because the shared connection has
            // an open reader until then.
            reader.Dispose();
            sqlCommand1.Dispose();
            string Right = "";
            string str13 = this.findcategorycode(str7, str8, out Right);
            string str14 = this.findgenrecode(str9);
            string str15 = this.findtaxstruid(str10);
            sqlCommand1.Parameters.Clear();
            sqlCommand1.CommandText = "update POS_item_Mst set Item_Desc=@Item_Desc,Item_Barcode=@Item_Barcode,CATID=@CATID,KITID=@KITID,Item_Cost=@Item_Cost,Item_UOM=@Item_UOM,HSN_Code=@HSN_Code,IS_Decimal=@IS_Decimal,Item_SCode=@Item_SCode where ID=@ID";
            sqlCommand1.Parameters.AddWithValue("@Item_Desc", str1);
            sqlCommand1.Parameters.AddWithValue("@Item_Barcode", str2);
            sqlCommand1.Parameters.AddWithValue("@CATID", str13);
            sqlCommand1.Parameters.AddWithValue("@KITID", str14);
            sqlCommand1.Parameters.AddWithValue("@Item_Cost", str6);
            sqlCommand1.Parameters.AddWithValue("@Item_UOM", str5);
            sqlCommand1.Parameters.AddWithValue("@HSN_Code", str3);
            sqlCommand1.Parameters.AddWithValue("@IS_Decimal", Left);
            sqlCommand1.Parameters.AddWithValue("@Item_SCode", str11);
            sqlCommand1.Parameters.AddWithValue("@ID", str12);
            sqlCommand1.Connection = globalclass.conn;
            sqlCommand1.ExecuteNonQuery();
            // The order of these active outlets fixes which spreadsheet column pair belongs to
            // which outlet.
            SqlDataAdapter selectCommand = new SqlDataAdapter("select * from POS_POS_MST where status='A'", globalclass.conn);
            DataSet dataSet = new DataSet();
            selectCommand.Fill(dataSet);
            // The first outlet reads rate from column 13 and status from 14, the second reads 15
            // and 16, and so on; column 12 is not read.
            int num = 13;
            foreach (DataRow row in dataSet.Tables[0].Rows)
            {
              string str16 = range.Cells[index, num].Value2.ToString();
              ++num;
              string str17 = range.Cells[index, num].Value2.ToString();
              ++num;
              sqlCommand1.Parameters.Clear();
              // Removing the existing rate row for this outlet and item before inserting means
              // each import leaves one fresh rate per outlet.
              sqlCommand1.CommandText = "delete from POS_ITEM_RATE where POSID=@POSID and ID=@ID ";
              sqlCommand1.Parameters.AddWithValue("@POSID", row["ID"].ToString());
              sqlCommand1.Parameters.AddWithValue("@ID", str12);
              sqlCommand1.Connection = globalclass.conn;
              sqlCommand1.ExecuteNonQuery();
              sqlCommand1.Parameters.Clear();
              sqlCommand1.CommandText = "Insert into POS_ITEM_RATE(Property_ID,POSID,ID,From_Date,Item_Rate,Status,TAXID) values(@Property_ID,@POSID,@ID,@From_Date,@Item_Rate,@Status,@TAXID)";
              sqlCommand1.Parameters.AddWithValue("@Property_ID", objmain.propertyID.ToString());
              sqlCommand1.Parameters.AddWithValue("@POSID", row["ID"].ToString());
              sqlCommand1.Parameters.AddWithValue("@ID", str12);
              // The rate takes effect from the system date held by objmain, written as yyyy/MM/dd.
              sqlCommand1.Parameters.AddWithValue("@From_Date", Convert.ToDateTime(objmain.SYSDATE).ToString("yyyy/MM/dd"));
              sqlCommand1.Parameters.AddWithValue("@Item_Rate", str16);
              sqlCommand1.Parameters.AddWithValue("@Status", str17);
              sqlCommand1.Parameters.AddWithValue("@TAXID", str15);
              sqlCommand1.Connection = globalclass.conn;
              sqlCommand1.ExecuteNonQuery();
            }
          }
          else
          {
            reader.Dispose();
            sqlCommand1.Dispose();
            string Right = "";
            string str15 = this.findcategorycode(str7, str8, out Right);
            string str16 = this.findgenrecode(str9);
            string str17 = this.findtaxstruid(str10);
            sqlCommand1.Parameters.Clear();
            // New items get fixed values for discount, open flag, status, remark and combo flag,
            // and SCOPE_IDENTITY returns the new item ID in the same batch.
            sqlCommand1.CommandText = "Insert into POS_item_Mst(Item_Desc,Item_Scode,Item_Barcode,CATID,Item_Disc,Item_Open,Status,KITID,Item_Cost,Item_UOM,Remark,ITEM_COMBO,backcolor,ForeColor,Is_Decimal,HSN_Code) values(@Item_Desc,@Item_Scode,@Item_Barcode,@CATID,1,0 ,'1',@KITID,@Item_Cost,@Item_UOM,'','N',@backcolor,@ForeColor,@Is_Decimal,@HSN_Code);select SCOPE_IDENTITY()";
            sqlCommand1.Parameters.AddWithValue("@Item_Desc", str1);
            sqlCommand1.Parameters.AddWithValue("@Item_Scode", str11);
            sqlCommand1.Parameters.AddWithValue("@Item_Barcode", str2);
            sqlCommand1.Parameters.AddWithValue("@CATID", str15);
            sqlCommand1.Parameters.AddWithValue("@KITID", str16);
            sqlCommand1.Parameters.AddWithValue("@Item_Cost", str6);
            sqlCommand1.Parameters.AddWithValue("@Item_UOM", str5);
            // Colours are stored as ARGB integers, white for the background and black for the
            // text.
            sqlCommand1.Parameters.AddWithValue("@backcolor", System.Drawing.Color.White.ToArgb().ToString());
            sqlCommand1.Parameters.AddWithValue("@ForeColor", System.Drawing.Color.Black.ToArgb().ToString());
            sqlCommand1.Parameters.AddWithValue("@Is_Decimal", Left);
            sqlCommand1.Parameters.AddWithValue("@HSN_Code", str3);
            sqlCommand1.Connection = globalclass.conn;
            SqlDataReader sqlDataReader = sqlCommand1.ExecuteReader();
            // Stays 0 if the insert batch returns no row.
            int num1 = 0;
            if (sqlDataReader.Read())
              num1 = Convert.ToInt32(sqlDataReader[0].ToString());
            // Closed so that the rate inserts below can use the shared connection.
            sqlDataReader.Dispose();
            sqlCommand1.Dispose();
            SqlDataAdapter selectCommand = new SqlDataAdapter("select * from POS_POS_MST where Status='A'", globalclass.conn);
            DataSet dataSet = new DataSet();
            selectCommand.Fill(dataSet);
            int num2 = 13;
            // A new item has no existing rates, so rates are inserted without the delete step used
            // for updates.
            foreach (DataRow row in dataSet.Tables[0].Rows)
            {
              string str18 = range.Cells[index, num2].Value2.ToString();
              ++num2;
              string str19 = range.Cells[index, num2].Value2.ToString();
              ++num2;
              sqlCommand1.Parameters.Clear();
              sqlCommand1.CommandText = "Insert into POS_ITEM_RATE(Property_ID,POSID,ID,From_Date,Item_Rate,Status,TAXID) values(@Property_ID,@POSID,@ID,@From_Date,@Item_Rate,@Status,@TAXID)";
              sqlCommand1.Parameters.AddWithValue("@Property_ID", objmain.propertyID.ToString());
              sqlCommand1.Parameters.AddWithValue("@POSID", row["ID"].ToString());
              // Rates are linked to the identity returned by the insert above.
              sqlCommand1.Parameters.AddWithValue("@ID", num1.ToString());
              sqlCommand1.Parameters.AddWithValue("@From_Date", Convert.ToDateTime(objmain.SYSDATE).ToString("yyyy/MM/dd"));
              sqlCommand1.Parameters.AddWithValue("@Item_Rate", str18);
              sqlCommand1.Parameters.AddWithValue("@Status", str19);
              sqlCommand1.Parameters.AddWithValue("@TAXID", str17);
              sqlCommand1.Connection = globalclass.conn;
              sqlCommand1.ExecuteNonQuery();
            }
          }
        }
      }
      catch (Exception ex)
      {
        // The catch wraps the whole loop, so rows already written stay in the database and the
        // remaining rows are skipped; the message names the description from column 2 of the row
        // being processed when the error occurred.
        MessageBox.Show(ex.Message.ToString() + " " + str1, "Error");
      }
      finally
      {
        // Collecting first lets the runtime release the COM wrappers left behind by the many Cells
        // and Value2 calls, so that Quit can end the Excel process, after an error as well.
        GC.Collect();
        GC.WaitForPendingFinalizers();
        // Each object is released only if it was created, in order range, sheet, workbook and
        // application; the workbook is closed and the application quit before their own release.
        if (range != null && Marshal.IsComObject(range)) Marshal.ReleaseComObject(range);
        if (excelSheet != null && Marshal.IsComObject(excelSheet)) Marshal.ReleaseComObject(excelSheet);
        if (excelBook != null) excelBook.Close(Type.Missing, Type.Missing, Type.Missing);
        if (excelBook != null && Marshal.IsComObject(excelBook)) Marshal.ReleaseComObject(excelBook);
        if (excelApp != null) excelApp.Quit();
        if (excelApp != null && Marshal.IsComObject(excelApp)) Marshal.ReleaseComObject(excelApp);
      }
    }
  }
}
