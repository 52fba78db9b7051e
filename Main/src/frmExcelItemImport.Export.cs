/*
 * Exports every item joined to its category and kitchen into a new Excel workbook through Office
 * Interop, after the user confirms. The header row has twelve fixed columns followed by a price
 * and status column pair for each active POS. Each item row then fills the same pairs from
 * findrate, which also hands back the tax name used for the tax column. The workbook is saved as
 * ItemList.xls in the startup folder, after which Excel is quit and its COM objects released.
 * findratevariant reads a variant's rate for one POS, formatted to two decimals.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using Microsoft.Win32;
using System.Reflection;

namespace Main
{
	public partial class frmExcelItemImport : System.Windows.Forms.Form
	{
		private void btnexport_Click(object sender, System.EventArgs e)
		{
			try
			{
				DialogResult result = default(DialogResult);
				result = MessageBox.Show("Export Excel Sheet", "Excel", MessageBoxButtons.YesNo);
				if (result == DialogResult.Yes)
				{
					Microsoft.Office.Interop.Excel.Application oXL;
					Microsoft.Office.Interop.Excel.Workbook oWB;
					Microsoft.Office.Interop.Excel.Worksheet oSheet;
					oXL = new Microsoft.Office.Interop.Excel.Application();
					if (oXL == null)
					{
						MessageBox.Show("Excel is not properly installed!!");
						return;
					}
					//Start a new workbook in Excel.
					oWB = (Microsoft.Office.Interop.Excel.Workbook)(oXL.Workbooks.Add(Missing.Value));
					oSheet = (Microsoft.Office.Interop.Excel.Worksheet)(oWB.Worksheets[1]);

					//Add table headers going cell by cell.
					Microsoft.Office.Interop.Excel.Range oRng;
					// Row 1 is made bold, and columns A and B get the "@" text format, so barcodes
					// and item names are stored as text (leading zeros kept) rather than converted
					// to numbers.
					oRng = oSheet.get_Range("A1", "B1");
					oRng.EntireRow.Font.Bold = true;
					oRng.EntireColumn.NumberFormat = "@";
					int i = 1;
					oSheet.Cells[i, 1] = "Bar Code";
					oSheet.Columns[1].ColumnWidth = 25;
					oSheet.Cells[i, 2] = "Item Name";
					oSheet.Columns[2].ColumnWidth = 50;
					oSheet.Cells[i, 3] = "Unit";
					oSheet.Cells[i, 4] = "Cost";
					oSheet.Columns[4].ColumnWidth = 12;
					oSheet.Cells[i, 5] = "Sub Category";
					oSheet.Columns[5].ColumnWidth = 12;
					oSheet.Cells[i, 6] = "Category";
					oSheet.Columns[6].ColumnWidth = 12;
					oSheet.Cells[i, 7] = "Kitchen";
					oSheet.Columns[7].ColumnWidth = 12;
					oSheet.Cells[i, 8] = "Tax Template";
					oSheet.Columns[8].ColumnWidth = 12;
					oSheet.Cells[i, 9] = "Short Code";
					oSheet.Columns[9].ColumnWidth = 12;
					oSheet.Cells[i, 10] = "HSN";
					oSheet.Columns[10].ColumnWidth = 12;
					oSheet.Cells[i, 11] = "Decimal";
					oSheet.Columns[11].ColumnWidth = 12;
					oSheet.Cells[i, 12] = "Description";
					oSheet.Columns[12].ColumnWidth = 50;
					// Dynamic columns start after the twelve fixed ones; with 3 active POS the
					// pairs occupy columns 13 through 18.
					int colcount = 13;
					DataSet dspos = globalclass.GetDataset("Select * from POS_POS_MST where Status='A'", "tblp");
					foreach (DataRow drpos in dspos.Tables[0].Rows)
					{
						oSheet.Cells[i, colcount] = drpos["POS_DESC"].ToString();
						oSheet.Columns[colcount].ColumnWidth = 12;
						colcount = colcount + 1;
						oSheet.Cells[i, colcount] = "Status";
						oSheet.Columns[colcount].ColumnWidth = 10;
						colcount = colcount + 1;
					}
					i = 2;
					// Only items with a matching category and kitchen row are exported, because of
					// the inner join in the WHERE clause.
					DataSet dpos = globalclass.GetDataset("Select a.ID,Item_Barcode, Item_Desc ,Item_Uom,Item_Cost,Kit_Desc,Cat_Desc,ITEM_SCODE,ITEM_COST,HSN_Code,IS_Decimal,a.Remark from POS_item_Mst a, POS_CAT_MST b, POS_KIT_Mst c where a.CATID=b.ID and a.KITID=c.ID ", "tbl");
					foreach (DataRow drsc in dpos.Tables[0].Rows)
					{
						string taxname = "";
						oSheet.Cells[i, 1] = drsc["Item_Barcode"].ToString();
						oSheet.Cells[i, 2] = drsc["Item_Desc"].ToString();
						oSheet.Cells[i, 3] = finduomdesc(drsc["Item_Uom"].ToString());
						oSheet.Cells[i, 4] = drsc["Item_Cost"].ToString();
						oSheet.Cells[i, 5] = drsc["Cat_Desc"].ToString();
						// Column 5 gets the raw Cat_Desc, while column 6 gets whatever findcatdesc
						// derives from that same value.
						oSheet.Cells[i, 6] = findcatdesc(drsc["Cat_Desc"].ToString());
						oSheet.Cells[i, 7] = drsc["Kit_Desc"].ToString();
						oSheet.Cells[i, 9] = drsc["ITEM_SCODE"].ToString();
						oSheet.Cells[i, 10] = drsc["HSN_Code"].ToString();
						// An empty IS_Decimal, which includes a database null since it converts to
						// an empty string, is written as "0"; anything else is converted to an
						// integer first.
						if (drsc["IS_Decimal"].ToString() != "")
							oSheet.Cells[i, 11] = Convert.ToInt32(drsc["IS_Decimal"]).ToString();
						else
							oSheet.Cells[i, 11] = "0";
						oSheet.Cells[i, 12] = drsc["Remark"].ToString();

						// The POS list is read again for each item. The values line up under the
						// header only if this query returns the active POS in the same order as
						// the header query.
						colcount = 13;
						DataSet dspos1 = globalclass.GetDataset("Select * from POS_POS_MST where Status='A'", "tblp");
						foreach (DataRow drpos in dspos1.Tables[0].Rows)
						{
							string pos_status = "";
							oSheet.Cells[i, colcount] = findrate(drsc["ID"].ToString(), drpos["ID"].ToString(), out taxname, out pos_status);
							// Column 8 is rewritten on every POS pass, so the tax name from the
							// last POS processed is what remains.
							oSheet.Cells[i, 8] = findtaxstruName(taxname);
							oSheet.Columns[colcount].ColumnWidth = 12;
							colcount = colcount + 1;
							oSheet.Cells[i, colcount] = pos_status;
							oSheet.Columns[colcount].ColumnWidth = 12;
							colcount = colcount + 1;
						}
						i = i + 1;
					}
					// * File to be saved here
					oWB.SaveAs(Application.StartupPath + "\\ItemList.xls", Microsoft.Office.Interop.Excel.XlFileFormat.xlWorkbookNormal, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlExclusive, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
					//Close Excel and save file
					oWB.Close(true, Missing.Value, Missing.Value);
					oXL.Quit();

					// Released only after the workbook is closed and Excel quit, in order from
					// sheet to workbook to application.
					releaseObject(oSheet);
					//* Release main excel and all dependencies
					releaseObject(oWB);
					releaseObject(oXL);
					MessageBox.Show("Item List File Exported into " + Application.StartupPath + "\\ItemList.xls", "Excel File Exported");
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message.ToString(), "Error");
			}
		}

		private string findratevariant(string variantcode, string poscode)
		{
			double rate = 0;
			// Single quotes are doubled and null arguments become empty strings before being put
			// into the SQL text.
			DataSet dsrate = globalclass.GetDataset("select * from POS_Variant_Rate where Variant_Code='" + (variantcode ?? "").Replace("'", "''") + "' and POSID='" + (poscode ?? "").Replace("'", "''") + "'", "tbl");
			foreach (DataRow drrate in dsrate.Tables[0].Rows)
			{
				// If several rows match, the last one read wins; with no rows the method returns
				// "0.00".
				rate = Convert.ToDouble(drrate["Variant_Rate"]);
			}
			return rate.ToString("0.00");
		}
	}
}
