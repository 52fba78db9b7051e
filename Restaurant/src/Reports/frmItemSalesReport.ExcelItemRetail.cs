/*
 * Builds an item sales report in a new Excel workbook through COM interop and then offers to save
 * it. A company name and title go in column B, a bold header goes in row 3, and each DataTable row
 * fills one sheet row from row 4 down. A bold total row comes after the item rows. The save dialog
 * opens only after the sheet is filled, and Excel is then closed and its COM objects released.
 */
using System;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Web;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace Restaurant.Reports
{
    public partial class frmItemSalesReport : Form
    {

        public static void openexcelSheetItemRetail(string compname, string header, DataTable data)
        {
            // The dialog's filter and default file name are set up here, but the dialog is not
            // shown until the workbook has been filled.
            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                sfd.Filter = "Excel Workbook (*.xlsx)|*.xlsx";
                sfd.Title = "Save Excel File";
                sfd.FileName = "ItemSales.xlsx";
                // Start Excel
                Excel.Application excel = new Excel.Application();
                // Excel stays visible while the cells are written.
                excel.Visible = true;

                Excel.Workbook workbook = excel.Workbooks.Add(Type.Missing);
                // Interop sheet indexes start at 1, so this is the new workbook's first sheet.
                Excel._Worksheet worksheet = (Excel._Worksheet)workbook.Sheets[1];

                worksheet.Name = "Sheet1";

                worksheet.Cells[1, 2] = compname;
                worksheet.Cells[2, 2] = header;
                worksheet.Cells[3, 1] = "Item ID";
                worksheet.Cells[3, 1].Style.Font.Bold = true;

                worksheet.Cells[3, 2].Value = "Item Name";
                worksheet.Cells[3, 2].Style.Font.Bold = true;
                worksheet.Columns[2].ColumnWidth = 60;

                worksheet.Cells[3, 3].Value = "Sale Qty";
                worksheet.Cells[3, 3].Style.Font.Bold = true;
                worksheet.Cells[3, 4].Value = "Sale Rate";
                worksheet.Cells[3, 4].Style.Font.Bold = true;
                worksheet.Cells[3, 5].Value = "Sale Value";
                worksheet.Cells[3, 5].Style.Font.Bold = true;
                // Item rows start at row 4, just below the title, subtitle and header rows.
                long rowIndex = 4;


                double totSQty = 0;
                double totSValue = 0;
                double totCQty = 0;
                double totCValue = 0;
                double totQty = 0;
                double totValue = 0;
                double SQty = 0;
                double SValue = 0;
                double CQty = 0;
                double CValue = 0;
                double Qty = 0;
                double Value = 0;
                foreach (DataRow row in data.Rows)
                {
                
                    // Each numeric column is read as text and parsed, so an empty or DBNull value
                    // throws a FormatException and stops the export.
                    SQty = Convert.ToDouble(row["SaleQty"].ToString());
                    CQty = Convert.ToDouble(row["CompQty"].ToString());
                    SValue = Convert.ToDouble(row["SaleValue"].ToString());
                    CValue = Convert.ToDouble(row["CompValue"].ToString());
                    totSQty += SQty;
                    totCQty += CQty;
                    totCValue += CQty;
                    totSValue += SValue;
                    totCValue += CValue;

                    Qty = SQty + CQty;
                    Value = SValue + CValue;
                    totQty += Qty;
                    totValue += Value;


                    worksheet.Cells[rowIndex, 1].Value = row["ItemCode"].ToString();
                    worksheet.Cells[rowIndex, 1].Style.Font.Bold = false;

                    worksheet.Cells[rowIndex, 2].Value = row["ItemName"].ToString();
                    worksheet.Cells[rowIndex, 3].Value = row["SaleQty"].ToString();
                    // The sale rate is the sale value divided by the quantity, formatted to two
                    // decimals; for example, 250 / 4 gives "62.50". Rows with a zero sale quantity
                    // leave the rate cell empty rather than dividing by zero.
                    if (SQty != 0)
                    worksheet.Cells[rowIndex, 4].Value = Convert.ToDouble(Convert.ToDouble(row["SaleValue"].ToString()) / Convert.ToDouble(row["SaleQty"].ToString())).ToString("0.00");
                    worksheet.Cells[rowIndex, 5].Value = Convert.ToDouble(row["SaleValue"].ToString()).ToString("0.00");
                    rowIndex++;
                }

                worksheet.Cells[rowIndex, 1].Value = "";

                worksheet.Cells[rowIndex, 2].Value = "Total";
                worksheet.Cells[rowIndex, 2].Style.Font.Bold = true;

                // The totals are rounded to two decimals and written as numbers. Only the sale
                // quantity and sale value totals appear in the sheet.
                worksheet.Cells[rowIndex, 3].Value = Convert.ToDouble(totSQty.ToString("0.00"));
                worksheet.Cells[rowIndex, 3].Style.Font.Bold = true;
                worksheet.Cells[rowIndex, 5].Value = Convert.ToDouble(totSValue.ToString("0.00"));
                worksheet.Cells[rowIndex, 5].Style.Font.Bold = true;

                // Save file
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    // SaveAs writes the file in the format that matches the chosen .xlsx name.
                    workbook.SaveAs(sfd.FileName);
                    Console.WriteLine("File saved to: " + sfd.FileName);
                }
                else
                {
                    Console.WriteLine("Save canceled.");
                }

                // Close Excel
                workbook.Close(false);
                // The workbook is closed without a second save before Excel quits. The COM
                // references are then released so the Excel process can exit.
                excel.Quit();
                // Each object is released only if it is a COM object, worksheet first and the
                // application last.
                if (Marshal.IsComObject(worksheet)) Marshal.ReleaseComObject(worksheet);
                if (Marshal.IsComObject(workbook)) Marshal.ReleaseComObject(workbook);
                if (Marshal.IsComObject(excel)) Marshal.ReleaseComObject(excel);
            }
        }
    }
}
