/*
 * Builds an item sales report in a new Excel workbook through COM interop, using the rows of a
 * DataTable, and then lets the user save it. The one static method writes the company name and
 * header, a bold caption row in row 3, one sheet row per DataRow from row 4, and a totals row
 * right after the last data row. It keeps running sums while it loops. After the save dialog
 * closes, it closes the workbook, quits Excel and releases the worksheet, workbook and application
 * COM objects in that order.
 */
using System;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace Restaurant.Reports
{
    public partial class frmItemSalesReport : Form
    {
        public static void openexcelSheetItem(string compname, string header, DataTable data)
        {
            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                saveFileDialog.Filter = "Excel Workbook (*.xlsx)|*.xlsx";
                saveFileDialog.Title = "Save Excel File";
                saveFileDialog.FileName = "ItemSales.xlsx";

                // Excel is made visible before the save dialog opens, so the user watches the
                // sheet fill while the loop runs.
                Excel.Application excelApp = new Excel.Application();
                excelApp.Visible = true;

                Excel.Workbook workbook = excelApp.Workbooks.Add();
                Excel._Worksheet worksheet = (Excel._Worksheet)workbook.Sheets[1];
                worksheet.Name = "Sheet1";
                worksheet.Cells[1, 2] = compname;
                worksheet.Cells[2, 2] = header;


                worksheet.Cells[3, 1] = "Item ID";
                worksheet.Cells[3, 1].Style.Font.Bold = true;

                worksheet.Cells[3, 2].Value = "Item Name";
                worksheet.Cells[3, 2].Style.Font.Bold = true;
                worksheet.Columns[2, Type.Missing].ColumnWidth = 60;

                worksheet.Cells[3, 3].Value = "Sale Qty";
                worksheet.Cells[3, 3].Style.Font.Bold = true;

                worksheet.Cells[3, 4].Value = "Sale Value";
                worksheet.Cells[3, 4].Style.Font.Bold = true;

                worksheet.Cells[3, 5].Value = "NC Qty";
                worksheet.Cells[3, 5].Style.Font.Bold = true;

                worksheet.Cells[3, 6].Value = "NC Value";
                worksheet.Cells[3, 6].Style.Font.Bold = true;

                worksheet.Cells[3, 7].Value = "Total Qty";
                worksheet.Cells[3, 7].Style.Font.Bold = true;

                worksheet.Cells[3, 8].Value = "Total Value";
                worksheet.Cells[3, 8].Style.Font.Bold = true;

                // j is the next sheet row to write. Data starts at row 4 because rows 1 to 3 hold
                // the company name, the header and the captions. With an empty table, the totals
                // row lands on row 4 with all zeros.
                long j = 4;
                // Column sums: t1 is SaleQty, t2 is SaleValue, t3 is CompQty, t4 is CompValue, t5
                // is the row Total Qty and t6 is the row Total Value. They feed columns 3 to 8 of
                // the totals row in that order.
                double t1 = 0;
                double t2 = 0;
                double t3 = 0;
                double t4 = 0;
                double SaleQty = 0;
                double CompQty = 0;
                double SaleValue = 0;
                double CompValue = 0;
                double TotalQty = 0;
                double TotalValue = 0;
                double t5 = 0;
                double t6 = 0;

                foreach (DataRow dr in data.Rows)
                {
                    SaleQty = Convert.ToDouble(dr["SaleQty"].ToString());
                    CompQty = Convert.ToDouble(dr["CompQty"].ToString());
                    SaleValue = Convert.ToDouble(dr["SaleValue"].ToString());
                    CompValue = Convert.ToDouble(dr["CompValue"].ToString());
                    t1 = t1 + SaleQty;
                    t3 = t3 + CompQty;
                    t2 = t2 + SaleValue;
                    t4 = t4 + CompValue;
                    // A row total adds sale and CompQty/CompValue amounts. For example, SaleQty 3
                    // and CompQty 1 give TotalQty 4, which is also added to t5.
                    TotalQty = SaleQty + CompQty;
                    TotalValue = SaleValue + CompValue;
                    t5 = t5 + TotalQty;
                    t6 = t6 + TotalValue;
                    worksheet.Cells[j, 1].Value = dr["ItemCode"].ToString();
                    worksheet.Cells[j, 1].Style.Font.Bold = false;
                    worksheet.Cells[j, 2].Value = dr["ItemName"].ToString();
                    worksheet.Cells[j, 3].Value = dr["SaleQty"].ToString();
                    worksheet.Cells[j, 4].Value = Convert.ToDouble(dr["SaleValue"].ToString());
                    worksheet.Cells[j, 5].Value = Convert.ToDouble(dr["CompQty"].ToString());
                    worksheet.Cells[j, 6].Value = Convert.ToDouble(dr["CompValue"].ToString());
                    // Formatting with "0.00" and parsing back rounds to two decimals, so 4.126 is
                    // written as 4.13. Both steps use the current culture, so the text always
                    // parses back.
                    worksheet.Cells[j, 7].Value = Convert.ToDouble(TotalQty.ToString("0.00"));
                    worksheet.Cells[j, 8].Value = Convert.ToDouble(TotalValue.ToString("0.00"));
                    j++;
                }


                // After the loop, j points one row past the last data row, so the totals sit right
                // under the data.
                worksheet.Cells[j, 1].Value = "";
                worksheet.Cells[j, 2].Value = "Total";
                worksheet.Cells[j, 2].Style.Font.Bold = true;
                worksheet.Cells[j, 3].Value = Convert.ToDouble(t1.ToString("0.00"));
                worksheet.Cells[j, 3].Style.Font.Bold = true;

                worksheet.Cells[j, 4].Value = Convert.ToDouble(t2.ToString("0.00"));
                worksheet.Cells[j, 4].Style.Font.Bold = true;
                worksheet.Cells[j, 5].Value = Convert.ToDouble(t3.ToString("0.00"));
                worksheet.Cells[j, 5].Style.Font.Bold = true;
                worksheet.Cells[j, 6].Value = Convert.ToDouble(t4.ToString("0.00"));
                worksheet.Cells[j, 6].Style.Font.Bold = true;
                worksheet.Cells[j, 7].Value = Convert.ToDouble(t5.ToString("0.00"));
                worksheet.Cells[j, 7].Style.Font.Bold = true;
                worksheet.Cells[j, 8].Value = Convert.ToDouble(t6.ToString("0.00"));
                worksheet.Cells[j, 8].Style.Font.Bold = true;

                // The dialog opens only once the sheet is complete. OK saves the workbook to the
                // chosen path, and Cancel leaves it unsaved.
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    workbook.SaveAs(saveFileDialog.FileName);
                    Console.WriteLine("File saved to: " + saveFileDialog.FileName);
                }
                else
                {
                    Console.WriteLine("Save canceled.");
                }

                // Closing with false drops any unsaved changes, so Excel does not ask the user
                // whether to save before Quit.
                workbook.Close(false);
                excelApp.Quit();

                // Release COM objects
                if (Marshal.IsComObject(worksheet)) Marshal.ReleaseComObject(worksheet);
                if (Marshal.IsComObject(workbook)) Marshal.ReleaseComObject(workbook);
                if (Marshal.IsComObject(excelApp)) Marshal.ReleaseComObject(excelApp);
            }
        }
    }
}
