/*
 * Builds and shows one of several point-of-sale reports from a single OK-button handler: bill and
 * KOT modification, KOT register, table transfer, NC, KOT cancellation, pending KOT, bill
 * checklist, bill cancellation, pending bill and discounted bill. The report kind comes from
 * global.objmain.Get_reportflag(), and the option buttons and check boxes on the form pick the
 * layout within that kind. Most branches turn the two date pickers and the ticked outlets in
 * lstpos into SQL text and fill a DataSet, or a DataTable built in code. They bind it to a Crystal
 * ReportDocument, put the company header from POS_COMP into subreport 0, set the heading formula
 * text and pass the document to global.objmain.showReportViewer. The shared connection
 * global.conn, the progress bar and the wait cursor are used by all branches, and any exception
 * ends the run with a message box.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Restaurant;

namespace Restaurant.Reports
{
	public partial class frmmiscellaneousreport : System.Windows.Forms.Form
	{
		/// <summary>
		/// Runs the report chosen by Get_reportflag() for the two date pickers and the outlets
		/// ticked in lstpos. Any exception is shown in a message box and the cursor is put back.
		/// </summary>
		private void btnok_Click(object sender, EventArgs e)
		{
			// All work of the click, from building the outlet list to showing the viewer, runs
			// inside this try. A failing query, a missing .rpt file or a bad conversion anywhere
			// below jumps straight to the catch block, and the report being built at that moment
			// is not shown.
			try
			{
				// The bar is reset on each run, because the loops below only ever add to Value.
				progressBar1.Value = 0;
				// Cursor.Current only lasts until Windows Forms next updates the cursor. The wait
				// cursor stays visible here because the handler keeps the UI thread busy with the
				// queries and loops below.
				Cursor.Current = Cursors.WaitCursor;
				// postring is the only outlet filter shared by the branches. Table transfer
				// ignores it. The item-wise bill modification log uses it only to test for an
				// empty list, then turns the ticks into outlet IDs on its own.
				string postring;
				postring = "";
				// One adapter variable serves every branch. Each branch assigns it before its
				// first Fill, and the two-pass modification reports assign it a second time for
				// the query of current rows.
				SqlDataAdapter da;
				// pos file open 
				foreach (var itemCheckedItem in lstpos.CheckedItems)
				{
					// Wraps each ticked outlet description in single quotes and doubles any quote
					// inside, so it can go into an SQL IN list. Ticking Bar and O'Hara gives
					// 'Bar','O''Hara', with a trailing comma.
					postring = postring + "'" + itemCheckedItem.ToString().Replace("'", "''") + "',";
				}
				// Length is zero only when nothing is ticked, because each ticked item adds at
				// least two quotes and a comma.
				if (postring.Length > 0)
				{
					// Drops the trailing comma. When no outlet is ticked, postring stays empty,
					// and every branch below treats that as no outlet filter.
					postring = postring.Substring(0, postring.Length - 1);
				}
				// Each test below calls Get_reportflag() again instead of keeping the value.
				// String == is exact and case-sensitive, so a flag that matches none of the listed
				// values builds no report: the cursor is reset and the handler ends without a
				// message.
				if (global.objmain.Get_reportflag() == "BILLMOD")
				{
					// bill modify report
					if (optDetail.Checked)
					{
						// Bill Modification (Detail ) report file open
						CrystalDecisions.CrystalReports.Engine.ReportDocument rpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
						SqlCommand cmd = new SqlCommand();
						// The empty ReportDocument made on the line above is replaced by
						// RERP_BILL_MODIFY, a ReportDocument subclass, so this branch needs no
						// Load call and no .rpt file from the RPT folder.
						rpt = new RERP_BILL_MODIFY();
						// ds collects both passes of this branch as two named tables, "OLD" for
						// the modification rows and "New" for the current rows, so the second fill
						// does not overwrite the first.
						DataSet ds = new DataSet();
						DataSet ds1 = new DataSet();

						//'create the destination table for report using dataset
						DataTable BillMod = new DataTable("BillMod");

						// These columns are the shape that RERP_BILL_MODIFY and its subreport 1
						// are bound to. The loops below use lower-case names such as dt and
						// posdesc. DataTable column lookup falls back to a case-insensitive match,
						// so those names still reach DT and POSdesc.
						BillMod.Columns.Add("DT", typeof(DateTime));
						BillMod.Columns.Add("POSdesc", typeof(string));
						BillMod.Columns.Add("orderno", typeof(string));
						BillMod.Columns.Add("tbl", typeof(string));
						BillMod.Columns.Add("ncguest", typeof(string));
						BillMod.Columns.Add("remark", typeof(string));
						// Typed columns convert what is assigned to them. The loop stores ItemID
						// as text, and this int column turns "12" back into 12. A value that
						// cannot be parsed, such as the empty string a DBNull gives, throws and
						// ends the run in the catch block.
						BillMod.Columns.Add("itemid", typeof(int));
						BillMod.Columns.Add("itemname", typeof(string));
						// itemqty and itemrate are doubles, so the quantity and rate text from the
						// query is parsed again when stored. For example, "2.5" is kept as 2.5.
						BillMod.Columns.Add("itemqty", typeof(double));
						BillMod.Columns.Add("itemrate", typeof(double));
						// sn holds the item serial within its order. It is an int column, so a
						// fractional or blank serial cannot be stored.
						BillMod.Columns.Add("sn", typeof(int));
						BillMod.Columns.Add("uid", typeof(string));
						// time and Cantime are text columns because the loops store only HH:mm,
						// not a full date and time.
						BillMod.Columns.Add("time", typeof(string));
						BillMod.Columns.Add("Cantime", typeof(string));
						BillMod.Columns.Add("stw", typeof(string));
						BillMod.Columns.Add("BillNo", typeof(string));
						BillMod.Columns.Add("sts", typeof(string));
						BillMod.Columns.Add("Auid", typeof(string));
						// modno is an int column, so the SNO value assigned in the first pass must
						// be a whole number. The second pass never sets it, and current rows keep
						// it null.
						BillMod.Columns.Add("modno", typeof(int));
						BillMod.Columns.Add("disc", typeof(double));
						// BillAmount and Discount carry the total and the bill-level discount of
						// each row's bill, repeated on every item row of that bill.
						BillMod.Columns.Add("BillAmount", typeof(double));
						BillMod.Columns.Add("Discount", typeof(double));
						// An empty outlet list selects every outlet in the date range. Otherwise
						// the rows are limited to the ticked outlet descriptions.
						if (string.Compare(postring, "") == 0)
						{
							// Reads the stored modification rows (the *_MOD tables) of billed
							// orders. Each item row is matched to its order version through
							// a.SNO=b.SN, so an item row belongs to one modification number.
							da = new SqlDataAdapter("Select e.Bill_No,e.POSID,e.Total,e.DISC,e.DT,c.POS_DESC,e.tbl,e.stw,e.uid,e.Auid,e.Time,e.DV_Time,e.SNO,b.ItemID,b.Order_No,b.Item_Qty,b.Item_Rate,b.Item_Disc,e.Remark,b.S_No from POS_BILL_TRN_MOD e,POS_ORDER_TRN_MOD a,POS_Item_trn_Mod b,POS_POS_MST c where e.Bill_No=a.Bill_No and e.DT=a.DT and a.Bill_No=b.Bill_No and e.POSID=a.posid and  a.POSID=c.ID and a.Bill_No is not null and a.POSID=b.POSID and a.dt=b.dt and a.Order_No=b.Order_No and a.SNO=b.SN and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "'", global.conn);
						}
						else
						{
							// This is the same join as the unfiltered query with one more
							// condition, c.POS_DESC in the ticked list. The ticked texts must
							// therefore match POS_DESC exactly as stored, apart from the quote
							// doubling done above.
							da = new SqlDataAdapter("Select  e.Bill_No,e.POSID,e.Total,e.DISC,e.DT,c.POS_DESC,e.tbl,e.stw,e.uid,e.Auid,e.Time,e.DV_Time,e.SNO,b.ItemID,b.Order_No,b.Item_Qty,b.Item_Rate,b.Item_Disc,e.Remark,b.S_No  from POS_BILL_TRN_MOD e,POS_ORDER_TRN_MOD a,POS_Item_trn_Mod b,POS_POS_MST c  where  e.Bill_No=a.Bill_No and e.DT=a.DT and e.POSID=a.posid and a.Bill_No=b.Bill_No and  a.POSID=c.ID and  a.Bill_No is not null and a.POSID=b.POSID and a.dt=b.dt and a.Order_No=b.Order_No and a.SNO=b.SN and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and c.POS_DESC in(" + postring + ")", global.conn);
						}
						// This is the first table filled into ds, so Tables[0] below refers to
						// "OLD".
						da.Fill(ds, "OLD");
						if (ds.Tables[0].Rows.Count > 0)
						{
							// Maximum is only changed when there are rows. With zero rows the bar
							// keeps its earlier maximum, and the loop does not run.
							progressBar1.Maximum = ds.Tables[0].Rows.Count;
						}
						// One output row is made per joined row, that is, per item of each
						// modification number. A bill modified twice, with three items each time,
						// gives six rows, and each one repeats the bill fields.
						foreach (DataRow dr1 in ds.Tables[0].Rows)
						{
							//'get the table for modification
							progressBar1.Value = progressBar1.Value + 1;
							// NewRow gives a row with BillMod's schema that is not yet in the
							// table. The row joins BillMod only at Rows.Add, so a throw during the
							// assignments leaves no half-filled row behind.
							DataRow dr = BillMod.NewRow();
							// Convert.ToDateTime throws on a DBNull value. A null time or date
							// column ends the whole run in the catch block with an error message.
							dr["dt"] = Convert.ToDateTime(dr1["dt"]);
							// pos_desc comes from the POS_POS_MST join of the first query. The
							// second query does not select it, so current rows leave POSdesc null.
							dr["posdesc"] = dr1["pos_desc"].ToString();
							dr["orderno"] = dr1["order_No"].ToString();
							dr["tbl"] = dr1["tbl"].ToString();
							dr["remark"] = dr1["remark"].ToString();
							// The item id is stored in its text form, and the int column parses it
							// back.
							dr["itemid"] = dr1["Itemid"].ToString();
							// The item name is looked up per row by item, order, serial and
							// outlet, so each row costs one extra lookup.
							dr["itemname"] = finditemdesc(Convert.ToInt32(dr1["Itemid"]), dr1["Order_No"].ToString(), dr1["s_no"].ToString(), dr1["posid"].ToString());
							// Item_Qty is the quantity held in this modification record, not the
							// quantity now on the bill.
							dr["itemqty"] = dr1["Item_Qty"].ToString();
							dr["itemrate"] = dr1["Item_Rate"].ToString();
							// s_no is stored as sn and is also the serial passed to finditemdesc
							// above, so both refer to the same line of the order.
							dr["sn"] = dr1["s_no"].ToString();
							dr["uid"] = dr1["uid"].ToString();
							// Only hours and minutes are kept, as text, in 24-hour form. For
							// example, 14:05:33 becomes "14:05".
							dr["time"] = Convert.ToDateTime(dr1["time"]).ToString("HH:mm");
							// stw is copied as text with no lookup. Only the id fields go through
							// findusername, and only in the second pass.
							dr["stw"] = dr1["stw"].ToString();
							dr["Cantime"] = Convert.ToDateTime(dr1["DV_Time"]).ToString("HH:mm");
							// Auid is stored as the raw id in this pass, the same as uid.
							dr["Auid"] = dr1["Auid"].ToString();
							// modno holds the SNO modification number, so the report can tell
							// apart repeated changes to the same bill.
							dr["modno"] = dr1["SNO"].ToString();
							// disc is the line discount, ITEM_DISC, taken from the item table of
							// the modification record.
							dr["disc"] = dr1["ITEM_DISC"].ToString();
							// Bill_No is filled in both passes, so the modification rows and the
							// current rows of one bill carry the same BillNo.
							dr["BillNo"] = dr1["Bill_No"].ToString();
							// Total and DISC come from the modification copy of the bill (alias
							// e). They are the amounts stored with that modification, not the
							// current ones.
							dr["BillAmount"] = dr1["Total"].ToString();
							dr["Discount"] = dr1["DISC"].ToString();
							BillMod.Rows.Add(dr);
						}
						// The main report is bound to the modification rows. BillMod is then
						// emptied and refilled with the current bill rows, which go to subreport 1
						// below.
						rpt.SetDataSource(BillMod);
						BillMod.Rows.Clear();
						// The bar is reset before the second pass, which counts the current-bill
						// rows.
						progressBar1.Value = 0;
						//'replace old bill with modified
						if (string.Compare(postring, "") == 0)
						{
							// Reads the current bill rows (the *_DATA tables), limited to bills
							// that have at least one modification record in the same date range.
							// The report can then show each bill before and after the change.
							da = new SqlDataAdapter("Select   e.Bill_No,e.POSID,e.Total,e.DISC,e.DT,e.tbl,e.stw,e.uid,e.Auid,e.Time,e.DV_Time,b.ItemID,b.Order_No,b.Item_Qty,b.Item_Rate,b.Item_Disc,e.Remark,b.S_No  from POS_BILL_TRN_DATA e,POS_ORDER_TRN_DATA a,POS_Item_trn_DATA b where e.dt=a.dt and e.posid=a.posid and e.Bill_no=a.Bill_No  and a.POSID=b.POSID and a.dt=b.dt and a.Order_No=b.Order_No and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and a.Bill_No in(Select Bill_No from POS_Bill_Trn_Mod where dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "'  )", global.conn);
						}
						else
						{
							// The outlet list is applied twice here: to the current orders and to
							// the bill numbers drawn from the modification table. Both go through
							// POS_DESC-to-ID lookups on POS_POS_MST.
							da = new SqlDataAdapter("Select   e.Bill_No,e.POSID,e.Total,e.DISC,e.DT,e.tbl,e.stw,e.uid,e.Auid,e.Time,e.DV_Time,b.ItemID,b.Order_No,b.Item_Qty,b.Item_Rate,b.Item_Disc,e.Remark,b.S_No  from POS_BILL_TRN_DATA e, POS_ORDER_TRN_DATA a,POS_Item_trn_DATA b where e.dt=a.dt and e.posid=a.posid and e.Bill_no=a.Bill_No and  a.POSID=b.POSID and a.dt=b.dt and a.Order_No=b.Order_No and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and a.POSID in(Select ID from POS_POS_MST where POS_DESC in(" + postring + ")) and a.Bill_No in(Select Bill_No from POS_Bill_Trn_Mod where POSID in(Select ID from POS_POS_MST where POS_DESC in(" + postring + ")) and dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' )", global.conn);
						}
						// This query has a nested subquery over the modification table, so it is
						// given 120 seconds instead of the default command timeout.
						da.SelectCommand.CommandTimeout = 120;
						// This is the second table in ds, so it is read by name, not by index.
						da.Fill(ds, "New");
						// Value was set to 0 just before this pass, so the bar restarts. If this
						// query returns no rows, Maximum keeps the count from the first pass.
						if (ds.Tables["New"].Rows.Count > 0)
						{
							progressBar1.Maximum = ds.Tables["New"].Rows.Count;
						}
						// Every current item row of an affected bill is listed, not just the
						// changed ones, so the report can set the whole bill beside its
						// modification records.
						foreach (DataRow dr1 in ds.Tables["New"].Rows)
						{
							//'get the table for modification
							progressBar1.Value = progressBar1.Value + 1;
							// posdesc, Cantime and modno, which the first pass sets, are not set
							// in this pass and stay null on current rows.
							DataRow dr = BillMod.NewRow();
							dr["dt"] = Convert.ToDateTime(dr1["dt"]);
							dr["orderno"] = dr1["order_No"].ToString();
							dr["tbl"] = dr1["tbl"].ToString();
							dr["remark"] = dr1["remark"].ToString();
							dr["itemid"] = dr1["Itemid"].ToString();
							dr["itemname"] = finditemdesc(Convert.ToInt32(dr1["Itemid"]), dr1["Order_No"].ToString(), dr1["s_no"].ToString(), dr1["posid"].ToString());
							dr["itemqty"] = dr1["Item_Qty"].ToString();
							dr["itemrate"] = dr1["Item_Rate"].ToString();
							// S_No is read from the current item table here and passed to
							// finditemdesc the same way as in the first pass.
							dr["sn"] = dr1["s_no"].ToString();
							// In this pass, user ids are turned into names through findusername.
							// The first pass above stores the raw uid.
							dr["uid"] = findusername(dr1["uid"].ToString());
							// time comes from the current bill row (alias e), so it reflects the
							// bill as it is now.
							dr["time"] = Convert.ToDateTime(dr1["time"]).ToString("HH:mm");
							dr["stw"] = dr1["stw"].ToString();
							dr["Auid"] = findusername(dr1["Auid"].ToString());
							dr["disc"] = dr1["ITEM_DISC"].ToString();
							// Bill_No from the current bill fills BillNo, the same key the
							// modification rows of the first pass carry.
							dr["BillNo"] = dr1["Bill_No"].ToString();
							// Total and DISC here come from POS_BILL_TRN_DATA, so BillAmount and
							// Discount on current rows show the bill as it stands now. The first
							// pass stored the values at modification time.
							dr["BillAmount"] = dr1["Total"].ToString();
							dr["Discount"] = dr1["DISC"].ToString();
							BillMod.Rows.Add(dr);
						}
						ds1 = new DataSet();
						// GetDataset returns a new DataSet, so the empty one created on the line
						// above is dropped. Tables[0] of the result is what subreport 0 receives.
						ds1 = global.GetDataset("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", "tbl");
						da.Fill(ds1);
						// Subreport 0 holds the company header (name and three address lines).
						// Subreport 1 holds the current bill rows.
						rpt.Subreports[0].SetDataSource(ds1.Tables[0]);
						rpt.Subreports[1].SetDataSource(BillMod);
						// Formula field text is a Crystal expression, so the header is wrapped in
						// single quotes to make it a string literal.
						rpt.DataDefinition.FormulaFields["header"].Text = "'Bill Modification Report from " + dateTimePicker1.Value.ToString("dd/MM/yyyy") + " to " + dateTimePicker2.Value.ToString("dd/MM/yyyy") + "'";
						// All data sources and the heading are set before this call, so the viewer
						// gets a complete document. Every other branch ends with the same call.
						global.objmain.showReportViewer(rpt);
						// Bill Modification (Detail ) report file close
					}
					else if (optitem.Checked)
					{
						// Bill Modification  /Item Wise modification report view call
						var Tax = "";
						// Each label starts as an empty string, so a missing configuration row
						// gives empty quoted strings in the formulas instead of a failure.
						var tax1 = "";
						var tax2 = "";
						var tax3 = "";
						// This branch reads the configuration with a plain SqlCommand and a data
						// reader, unlike the adapters used elsewhere in this method.
						SqlCommand cmdcfg = new SqlCommand();
						// Reads the four tax labels from the configuration. If POS_Config has no
						// row, all four stay empty strings.
						cmdcfg.CommandText = "select tax1,tax2,tax3,tax4 from POS_Config";
						// ExecuteReader does not open a connection, so global.conn must already be
						// open when this branch runs. The adapters in the other branches open a
						// closed connection for their Fill and close it again afterwards.
						cmdcfg.Connection = global.conn;
						// Only the first row of POS_Config is read. Any further rows are ignored.
						SqlDataReader dw1 = cmdcfg.ExecuteReader();
						//' pos table forward
						if (dw1.Read())
						{
							// The variable names are shifted by one against the columns: Tax holds
							// tax1, tax1 holds tax2, and so on. The formula fields below undo this
							// shift.
							Tax = dw1["tax1"].ToString();
							tax1 = dw1["tax2"].ToString();
							tax2 = dw1["tax3"].ToString();
							tax3 = dw1["tax4"].ToString();
						}
						// The reader is disposed before the report runs, so the shared connection
						// is free for other commands.
						dw1.Dispose();
						// Disposing the command does not close global.conn. The shared connection
						// stays as it was for the rest of the application.
						cmdcfg.Dispose();
						CrystalDecisions.CrystalReports.Engine.ReportDocument rpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
						// POS_BILL_MOD_LOG reads its own tables through Crystal's database
						// connection, so no DataTable is built here. The record selection formula
						// set below chooses the rows, not an SQL query in this code.
						rpt = new POS_BILL_MOD_LOG();
						//connection code for report forward
						CrystalDecisions.Shared.ConnectionInfo cInfo = new CrystalDecisions.Shared.ConnectionInfo();
						// This report reads straight from the database instead of a DataSet. Its
						// tables need the server, database and SQL login of the current company.
						cInfo.DatabaseName = global.objmain.getCompCode();
						// The database name comes from getCompCode, and the SQL login and server
						// come from the main form's other getters. The report connects with
						// whatever settings the main form supplies.
						cInfo.UserID = global.objmain.getSqlUid();
						cInfo.Password = global.objmain.getSqlpwd();
						cInfo.ServerName = global.objmain.getServerName();
						// One TableLogOnInfo variable is reused. Each table's own LogOnInfo is
						// read into it before the connection is changed.
						CrystalDecisions.Shared.TableLogOnInfo tablelogoninfo = new CrystalDecisions.Shared.TableLogOnInfo();
						// Database.Tables covers the main report only. The tables of the subreport
						// are handled by the second loop.
						CrystalDecisions.CrystalReports.Engine.Tables crTables = rpt.Database.Tables;
						// Log-on info must be set on every table of the main report. A table left
						// without it would prompt for a log-on or fail when the report reads data.
						foreach (CrystalDecisions.CrystalReports.Engine.Table crTable in crTables)
						{
							tablelogoninfo = crTable.LogOnInfo;
							tablelogoninfo.ConnectionInfo = cInfo;
							// ApplyLogOnInfo is the call that hands the changed connection info to
							// the table. Setting ConnectionInfo on the value read from LogOnInfo
							// is only the first step.
							crTable.ApplyLogOnInfo(tablelogoninfo);
						}
						// Subreport 0 reads from the database too, so its tables get the same
						// connection info.
						CrystalDecisions.CrystalReports.Engine.Tables crTables1 = rpt.Subreports[0].Database.Tables;
						foreach (CrystalDecisions.CrystalReports.Engine.Table crTable in crTables1)
						{
							tablelogoninfo = crTable.LogOnInfo;
							tablelogoninfo.ConnectionInfo = cInfo;
							crTable.ApplyLogOnInfo(tablelogoninfo);
						}
						// record select forward if all pos are checked  then blank other wise with posid
						if (string.Compare(postring, "") == 0)
						{
							// The selection formula filters inside Crystal. The dates are passed
							// as yyyy/MM/dd text to cdate, so the day and month order does not
							// depend on the machine's locale.
							rpt.RecordSelectionFormula = "{Pos_bill_trn_mod.DT}>=cdate('" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "') and {pos_bill_trn_mod.DT}<=cdate('" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "')";
						}
						else
						{
							// The log's POSID is the outlet's ID, so the ticked descriptions are
							// turned into their IDs, written as a Crystal array such as [1,4].
							string posids = "";
							// Every outlet is read, and an outlet is kept only when its
							// description is among the ticked items. CheckedItems.Contains
							// compares with Equals, so a match needs the list items to be strings
							// equal to POS_DESC. Here the texts are compared as they are, without
							// quote doubling.
							foreach (DataRow pos in global.GetDataset("select ID,POS_DESC from POS_POS_MST", "tbl").Tables[0].Rows)
								if (lstpos.CheckedItems.Contains(pos["POS_DESC"].ToString()))
									posids = posids + pos["ID"].ToString() + ",";
							// With outlets 1 and 4 ticked, posids is "1,4," and TrimEnd gives
							// "1,4". The formula then begins {pos_bill_Trn_Mod.POSID} in[1,4] and
							// adds the same two date bounds as the unfiltered case.
							rpt.RecordSelectionFormula = "{pos_bill_Trn_Mod.POSID} in[" + posids.TrimEnd(',') + "] and {POS_Bill_Trn_Mod.DT}>=cdate('" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "') and {POS_Bill_Trn_Mod.DT}<=cdate('" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "')";
						}
						// The heading formula of this layout is named hd. Its text is a Crystal
						// string literal, so the dates go inside the single quotes as dd/MM/yyyy.
						rpt.DataDefinition.FormulaFields["hd"].Text = "'Bill Modification Log From " + dateTimePicker1.Value.ToString("dd/MM/yyyy") + " To " + dateTimePicker2.Value.ToString("dd/MM/yyyy") + "'";
						//tax forward
						rpt.DataDefinition.FormulaFields["tax1"].Text = "'" + Tax + "'";
						// For example, if the tax2 column of POS_Config holds VAT, the local tax1
						// holds VAT and formula tax2 becomes 'VAT'.
						rpt.DataDefinition.FormulaFields["tax2"].Text = "'" + tax1 + "'";
						rpt.DataDefinition.FormulaFields["tax3"].Text = "'" + tax2 + "'";
						rpt.DataDefinition.FormulaFields["tax4"].Text = "'" + tax3 + "'";
						// No company header dataset is set for this log. Subreport 0 reads its own
						// data through the log-on info applied above.
						global.objmain.showReportViewer(rpt);
					}
					else
					{
						//'Bill modification summary reprot
						//Report on Bill Modified
						CrystalDecisions.CrystalReports.Engine.ReportDocument rpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
						// This report layout is loaded from the RPT folder next to the executable,
						// so the file must be shipped there.
						rpt.Load(Application.StartupPath + "/RPT/RERP_BILL_MODIFY_Sum.rpt");
						// The summary table has one row per pair of modified bill and current
						// bill, with the two totals side by side instead of item lines.
						DataTable BillModSummary = new DataTable("BillModSummary");

						//'create the destination table for report using dataset
						BillModSummary.Columns.Add("DT", typeof(DateTime));
						BillModSummary.Columns.Add("POSdesc", typeof(string));
						BillModSummary.Columns.Add("BillNo", typeof(string));
						BillModSummary.Columns.Add("tbl", typeof(string));
						BillModSummary.Columns.Add("remark", typeof(string));
						BillModSummary.Columns.Add("uid", typeof(string));
						BillModSummary.Columns.Add("time", typeof(string));
						BillModSummary.Columns.Add("Cantime", typeof(string));
						BillModSummary.Columns.Add("stw", typeof(string));
						BillModSummary.Columns.Add("Auid", typeof(string));
						BillModSummary.Columns.Add("PrevAmount", typeof(double));
						BillModSummary.Columns.Add("CurrAmount", typeof(double));
						// The two halves below differ only in the outlet condition of the first
						// query. The per-bill lookup and the row mapping are repeated in each
						// half.
						if (string.Compare(postring, "") == 0)
						{
							//if pos is blank then forword table to report
							DataSet ds = global.GetDataset("select * from POS_BILL_TRN_MOD a, POS_POS_MST b where a.SNO=1 and a.POSID=b.ID and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "'", "tbl");
							//find bill from bill mod file and forward to new bill file
							foreach (DataRow dr in ds.Tables[0].Rows)
							{
								//new bill
								DataSet ds1 = global.GetDataset("select * from POS_BILL_TRN_DATA where Bill_No='" + dr["Bill_No"].ToString() + "' and DT='" + Convert.ToDateTime(dr["DT"]).ToString("yyyy/MM/dd") + "' and POSID='" + dr["POSID"].ToString() + "'", "tbls");
								// A modified bill normally matches one current row by bill number,
								// date and outlet. If no current row is found, the bill is left
								// out of the summary.
								foreach (DataRow dr1 in ds1.Tables[0].Rows)
								{
									// The query keeps only records with SNO=1, so later
									// modification numbers of the same bill add no further summary
									// lines.
									DataRow drow = BillModSummary.NewRow();
									// Date, outlet, bill number and table come from the
									// modification record dr.
									drow["dt"] = Convert.ToDateTime(dr["DT"]);
									drow["posdesc"] = dr["POS_DESC"].ToString();
									drow["BillNo"] = dr["Bill_No"].ToString();
									drow["tbl"] = dr["tbl"].ToString();
									// Remark and Auid are taken from the current bill dr1. Time,
									// table, steward and uid come from the modification record dr.
									drow["remark"] = dr1["Remark"].ToString();
									drow["time"] = Convert.ToDateTime(dr["time"]).ToString("HH:mm");
									// A DBNull DV_time gives an empty string here. The cancel time
									// is then left null instead of throwing in Convert.ToDateTime.
									if (dr1["DV_time"].ToString() != "")
									{
										// The cancel time also comes from the current bill, dr1.
										drow["Cantime"] = Convert.ToDateTime(dr1["DV_time"]).ToString("HH:mm");
									}
									drow["stw"] = dr["stw"].ToString();
									// Both user ids go through findusername here. The first pass
									// of the detail branch keeps raw ids.
									drow["uid"] = findusername(dr["uid"].ToString());
									drow["Auid"] = findusername(dr1["Auid"].ToString());
									// PrevAmount comes from the first modification record and
									// CurrAmount from the current bill. For example, a bill first
									// at 500 and now at 450 shows 500 and 450.
									drow["PrevAmount"] = Convert.ToDouble(dr["Total"]);
									// A bill whose current total equals the stored one still
									// appears. No row is dropped because the amount did not
									// change.
									drow["CurrAmount"] = Convert.ToDouble(dr1["Total"]);
									BillModSummary.Rows.Add(drow);
								}
							}
						}
						else
						{
							//if pos NOT is blank then forword table to report 
							//bill file select by date & posid
							DataSet ds = global.GetDataset("select * from POS_BILL_TRN_MOD a, POS_POS_MST b where  a.SNO=1 and a.POSID=b.ID and a.POSID in(Select ID from POS_POS_MST where POS_DESC in(" + postring + ")) and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "'", "tbl");
							// This is the same build as the unfiltered loop above. Only the first
							// query adds the outlet subquery, so any change to the row mapping has
							// to be made in both loops.
							foreach (DataRow dr in ds.Tables[0].Rows)
							{
								//new bill
								DataSet ds1 = global.GetDataset("select * from POS_BILL_TRN_DATA where Bill_No='" + dr["Bill_No"].ToString() + "' and DT='" + Convert.ToDateTime(dr["DT"]).ToString("yyyy/MM/dd") + "' and POSID='" + dr["POSID"].ToString() + "'", "tbls");
								// The bill, date and outlet used in this lookup come from dr, so
								// the ticked outlet filter also limits which current bills are
								// found.
								foreach (DataRow dr1 in ds1.Tables[0].Rows)
								{
									DataRow drow = BillModSummary.NewRow();
									drow["dt"] = Convert.ToDateTime(dr["DT"]);
									drow["posdesc"] = dr["POS_DESC"].ToString();
									drow["BillNo"] = dr["Bill_No"].ToString();
									drow["tbl"] = dr["tbl"].ToString();
									drow["remark"] = dr1["Remark"].ToString();
									drow["time"] = Convert.ToDateTime(dr["time"]).ToString("HH:mm");
									if (dr1["DV_time"].ToString() != "")
									{
										drow["Cantime"] = Convert.ToDateTime(dr1["DV_time"]).ToString("HH:mm");
									}
									drow["stw"] = dr["stw"].ToString();
									drow["uid"] = findusername(dr["uid"].ToString());
									drow["Auid"] = findusername(dr1["Auid"].ToString());
									// As above, PrevAmount is the SNO=1 total and CurrAmount the
									// current total. A bill first at 800 and now at 750 gives 800
									// and 750.
									drow["PrevAmount"] = Convert.ToDouble(dr["Total"]);
									drow["CurrAmount"] = Convert.ToDouble(dr1["Total"]);
									BillModSummary.Rows.Add(drow);
								}
							}
						}
						// The summary layout takes the built table directly. The company header
						// goes to subreport 0 below.
						rpt.SetDataSource(BillModSummary);
						//Report Forward
						DataSet ds2 = new DataSet();
						// The company header query is the same in every branch that gives
						// subreport 0 a data source.
						ds2 = global.GetDataset("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", "tbl");
						rpt.Subreports[0].SetDataSource(ds2.Tables[0]);
						// The heading formula here is named header, and its text is again a quoted
						// Crystal string.
						rpt.DataDefinition.FormulaFields["header"].Text = "'Bill Modification Report(Summary) from " + dateTimePicker1.Value.ToString("dd/MM/yyyy") + " to " + dateTimePicker2.Value.ToString("dd/MM/yyyy") + "'";
						global.objmain.showReportViewer(rpt);
					}
				}
				else if (global.objmain.Get_reportflag() == "ORDMOD")
				{
					// kot modification report
					CrystalDecisions.CrystalReports.Engine.ReportDocument rpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
					SqlCommand cmd = new SqlCommand();
					// Each KOT option fills ds under its own names: "ORDMOD" for the summary, or
					// "OLD" and then "New" for the detail view.
					DataSet ds = new DataSet();
					DataSet ds1 = new DataSet();

					//'create the destination table for report using dataset
					DataTable OrderMod = new DataTable("OrderMod");

					// The column names and types must match the fields the KOT modification
					// layouts expect. A renamed or retyped column leaves that field blank in the
					// report.
					OrderMod.Columns.Add("DT", typeof(DateTime));
					OrderMod.Columns.Add("POSdesc", typeof(string));
					OrderMod.Columns.Add("orderno", typeof(string));
					OrderMod.Columns.Add("tbl", typeof(string));
					OrderMod.Columns.Add("ncguest", typeof(string));
					OrderMod.Columns.Add("remark", typeof(string));
					// itemid is an int column. Each KOT option assigns it from the ItemID text,
					// which must parse as a whole number.
					OrderMod.Columns.Add("itemid", typeof(int));
					OrderMod.Columns.Add("itemname", typeof(string));
					OrderMod.Columns.Add("itemqty", typeof(double));
					OrderMod.Columns.Add("itemrate", typeof(double));
					OrderMod.Columns.Add("sn", typeof(int));
					OrderMod.Columns.Add("uid", typeof(string));
					OrderMod.Columns.Add("time", typeof(string));
					OrderMod.Columns.Add("Cantime", typeof(string));
					OrderMod.Columns.Add("stw", typeof(string));
					OrderMod.Columns.Add("BillNo", typeof(string));
					OrderMod.Columns.Add("sts", typeof(string));
					OrderMod.Columns.Add("Auid", typeof(string));
					OrderMod.Columns.Add("modno", typeof(int));
					OrderMod.Columns.Add("disc", typeof(double));
					// optSummary picks the deleted-items view built from quantity differences. Any
					// other option gives the full before-and-after view in the else part.
					if (optSummary.Checked)
					{
						// modification report summaary then bill clear and old bill forward
						if (string.Compare(postring, "") == 0)
						{
							//select by date only
							da = new SqlDataAdapter("select a.order_no,a.ITEMID,isnull((b.ITEM_QTY),0)-isnull((a.Item_Qty),0) as qty,c.Remark,c.Auid,c.dv_time,c.time,c.dt,c.posid,a.s_no from POS_ORDER_TRN_MOD c,POS_ITEM_TRN_MOD a left outer join POS_ITEM_TRN_DATA b on a.ORDER_NO =b.ORDER_NO and a.POSID =b.POSID and a.DT =b.dt and a.ITEMID =b.ITEMID where c.order_No=a.Order_No and c.POSID=a.POSID and c.dt=a.dt and c.bill_no is null and a.Bill_No is Null  and c.DT>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and c.DT<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and c.SNO=(select MIN(sno) from POS_ORDER_TRN_MOD g where g.POSID =a.POSID and a.ORDER_NO =g.ORDER_NO and a.DT=g.dt and g.Bill_No is Null) and a.SN=(select MIN(sn) from POS_ITEM_TRN_MOD f where a.DT=f.DT and a.POSID =f.POSID and a.ORDER_NO =f.ORDER_NO and f.Bill_No is Null)", global.conn);
						}
						else
						{
							//select by date and posid
							da = new SqlDataAdapter("select a.order_no,a.ITEMID,isnull((b.ITEM_QTY),0)-isnull((a.Item_Qty),0) as qty,c.Remark,c.Auid,c.dv_time,c.time,c.dt,c.posid,a.s_no from POS_ORDER_TRN_MOD c,POS_ITEM_TRN_MOD a left outer join POS_ITEM_TRN_DATA b on a.ORDER_NO =b.ORDER_NO and a.POSID =b.POSID and a.DT =b.dt and a.ITEMID =b.ITEMID where c.order_No=a.Order_No and c.POSID=a.POSID and c.dt=a.dt and c.bill_no is null and a.Bill_No is Null  and c.DT>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and c.DT<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and c.POSID in(Select ID from POS_POS_MST where Pos_Desc in(" + postring + ")) and c.SNO=(select MIN(sno) from POS_ORDER_TRN_MOD g where g.POSID =a.POSID and a.ORDER_NO =g.ORDER_NO and a.DT=g.dt and g.Bill_No is Null) and a.SN=(select MIN(sn) from POS_ITEM_TRN_MOD f where a.DT=f.DT and a.POSID =f.POSID and a.ORDER_NO =f.ORDER_NO and f.Bill_No is Null)", global.conn);
						}
						// The correlated MIN subqueries run once per row, so this query is given
						// 120 seconds.
						da.SelectCommand.CommandTimeout = 120;
						// qty is the current quantity minus the quantity in the first stored
						// modification of each unbilled KOT, chosen by the MIN sno and MIN sn
						// subqueries. isnull turns a missing current row into 0. For example, 3
						// stored and 1 now gives -2, and an item no longer on the KOT gives 0 - 3
						// = -3.
						da.Fill(ds, "ORDMOD");
						// This loop does not move the progress bar. Only the detail view below
						// updates it.
						foreach (DataRow dr1 in ds.Tables[0].Rows)
						{
							// Only negative differences are kept, so this summary lists items that
							// were reduced or removed from a KOT, not items that were added.
							if (Convert.ToDouble(dr1["qty"]) < 0)
							{
								// Rows that pass the test get only the order, item, quantity and
								// time fields. posdesc, tbl, itemrate, sn, uid and modno are left
								// null in this view.
								DataRow dr = OrderMod.NewRow();
								dr["dt"] = Convert.ToDateTime(dr1["dt"]);
								dr["orderno"] = dr1["order_No"].ToString();
								dr["remark"] = dr1["remark"].ToString();
								dr["itemid"] = dr1["Itemid"].ToString();
								// finditemdesc gets the serial of the stored item row (a.s_no),
								// the same row whose quantity fed the difference.
								dr["itemname"] = finditemdesc(Convert.ToInt32(dr1["Itemid"]), dr1["Order_No"].ToString(), dr1["s_no"].ToString(), dr1["posid"].ToString());
								// itemqty holds the negative difference, not the ordered quantity.
								dr["itemqty"] = dr1["qty"].ToString();
								dr["time"] = Convert.ToDateTime(dr1["time"]).ToString("HH:mm");
								// DV_Time is read from the modification order record c and
								// converted with no null check. A record without it ends the run
								// in the catch block.
								dr["Cantime"] = Convert.ToDateTime(dr1["DV_Time"]).ToString("HH:mm");
								// Auid is turned into a user name here. uid is not copied at all
								// in this view.
								dr["Auid"] = findusername(dr1["Auid"].ToString());
								OrderMod.Rows.Add(dr);
							}
						}
						// The file name contains a space and a hyphen. It must match the file in
						// the RPT folder exactly.
						rpt.Load(Application.StartupPath + "/RPT/RERP_ORDER_MODIFY -Deleted.rpt");
						// SetDataSource comes after Load, because the data is bound to the layout
						// that was just loaded.
						rpt.SetDataSource(OrderMod);
						ds1 = new DataSet();
						ds1 = global.GetDataset("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", "tbl");
						da.Fill(ds1);
						rpt.Subreports[0].SetDataSource(ds1.Tables[0]);
						rpt.DataDefinition.FormulaFields["header"].Text = "'KOT Modification Report from " + dateTimePicker1.Value.ToString("dd/MM/yyyy") + " to " + dateTimePicker2.Value.ToString("dd/MM/yyyy") + "'";
					}
					else
					{
						// kot modification report
						rpt.Load(Application.StartupPath + "/RPT/RERP_ORDER_MODIFY.rpt");
						// The detail layout is loaded before any query runs, so a missing .rpt
						// file stops the branch before the database is read.
						if (string.Compare(postring, "") == 0)
						{
							//select by date only
							da = new SqlDataAdapter("Select * from POS_ORDER_TRN_MOD a,POS_Item_trn_Mod b,POS_POS_MST c where a.POSID=c.ID and a.Bill_No is null and a.POSID=b.POSID and a.dt=b.dt and a.Order_No=b.Order_No and a.SNO=b.SN and a.Bill_No is null  and B.Bill_No is Null and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "'", global.conn);
						}
						else
						{
							//select by date and posid
							da = new SqlDataAdapter("Select * from POS_ORDER_TRN_MOD a,POS_Item_trn_Mod b,POS_POS_MST c  where a.POSID=c.ID and  a.Bill_No is null and a.POSID=b.POSID and a.dt=b.dt and a.Order_No=b.Order_No  and a.SNO=b.SN and a.Bill_No is Null and B.Bill_No is Null and a.STS='O' and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and a.POSID in(Select ID from POS_POS_MST where POS_DESC in(" + postring + "))", global.conn);
						}
						// Each row is one stored item version of an unbilled KOT, matched to its
						// modification number through a.SNO=b.SN. Select * returns the columns of
						// all three tables, and the loop reads them by name.
						da.Fill(ds, "OLD");
						if (ds.Tables[0].Rows.Count > 0)
						{
							// Maximum is set to one more than the row count, so the bar never
							// quite fills during the loop.
							progressBar1.Maximum = ds.Tables[0].Rows.Count + 1;
						}
						// Rows are copied in the order the query returns them. The query has no
						// ORDER BY.
						foreach (DataRow dr1 in ds.Tables[0].Rows)
						{
							progressBar1.Value = progressBar1.Value + 1;
							DataRow dr = OrderMod.NewRow();
							dr["dt"] = Convert.ToDateTime(dr1["dt"]);
							dr["posdesc"] = dr1["pos_desc"].ToString();
							dr["orderno"] = dr1["order_No"].ToString();
							dr["tbl"] = dr1["tbl"].ToString();
							dr["remark"] = dr1["remark"].ToString();
							dr["itemid"] = dr1["Itemid"].ToString();
							dr["itemname"] = finditemdesc(Convert.ToInt32(dr1["Itemid"]), dr1["Order_No"].ToString(), dr1["s_no"].ToString(), dr1["posid"].ToString());
							dr["itemqty"] = dr1["Item_Qty"].ToString();
							dr["itemrate"] = dr1["Item_Rate"].ToString();
							dr["sn"] = dr1["s_no"].ToString();
							// In this view, uid and Auid both go through findusername in the
							// modification pass as well.
							dr["uid"] = findusername(dr1["uid"].ToString());
							dr["time"] = Convert.ToDateTime(dr1["time"]).ToString("HH:mm");
							dr["stw"] = dr1["stw"].ToString();
							dr["Cantime"] = Convert.ToDateTime(dr1["DV_Time"]).ToString("HH:mm");
							dr["Auid"] = findusername(dr1["Auid"].ToString());
							// sts is copied so the layout can show the order status of each
							// modification row.
							dr["modno"] = dr1["SNO"].ToString();
							// ITEM_DISC is the stored line discount of the modification record.
							dr["disc"] = dr1["ITEM_DISC"].ToString();
							dr["sts"] = dr1["sts"].ToString();
							OrderMod.Rows.Add(dr);
						}
						// The main report gets the stored modification rows. OrderMod is then
						// cleared and reused for the current rows, which go to subreport 1.
						rpt.SetDataSource(OrderMod);
						// The bar restarts at 0 for the current rows. Maximum is set again below
						// only when that pass has rows.
						progressBar1.Value = 0;
						OrderMod.Rows.Clear();
						//forward newly  select bill data to clear old one
						//forward Order table
						if (string.Compare(postring, "") == 0)
						{
							//order table data forward to modify
							da = new SqlDataAdapter("Select * from POS_ORDER_TRN_DATA a,POS_Item_trn_DATA b where a.POSID=b.POSID and a.dt=b.dt and a.Order_No=b.Order_No and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and a.Order_No in(Select order_No from POS_Order_Trn_Mod where dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and Bill_No is null  )", global.conn);
						}
						else
						{
							// Current KOT rows are limited to the ticked outlets, and to order
							// numbers that have an unbilled modification record for those outlets
							// in the same date range.
							da = new SqlDataAdapter("Select * from POS_ORDER_TRN_DATA a,POS_Item_trn_DATA b where a.POSID=b.POSID and a.dt=b.dt and a.Order_No=b.Order_No and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and a.POSID in(Select ID From POS_POS_MST where POS_DESC in(" + postring + ")) and a.Order_No in(Select order_No from POS_Order_Trn_Mod where POSID in(Select ID From POS_POS_MSt where POS_DESC in(" + postring + ")) and dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and Bill_No is null)", global.conn);
						}
						da.SelectCommand.CommandTimeout = 120;
						// Filling under a new name adds a second table to ds, so the "OLD" table
						// filled above stays as it is in ds.
						da.Fill(ds, "New");
						if (ds.Tables["New"].Rows.Count > 0)
						{
							progressBar1.Maximum = ds.Tables["New"].Rows.Count + 1;
						}
						// Every current item row of an affected order is listed, including items
						// that were never changed.
						foreach (DataRow dr1 in ds.Tables["New"].Rows)
						{
							progressBar1.Value = progressBar1.Value + 1;
							DataRow dr = OrderMod.NewRow();
							// This pass fills fewer fields than the first. posdesc, stw, Cantime,
							// Auid and modno stay null on current rows.
							dr["dt"] = Convert.ToDateTime(dr1["dt"]);
							dr["orderno"] = dr1["order_No"].ToString();
							dr["tbl"] = dr1["tbl"].ToString();
							dr["remark"] = dr1["remark"].ToString();
							dr["itemid"] = dr1["Itemid"].ToString();
							dr["itemname"] = finditemdesc(Convert.ToInt32(dr1["Itemid"]), dr1["Order_No"].ToString(), dr1["s_no"].ToString(), dr1["posid"].ToString());
							dr["itemqty"] = dr1["Item_Qty"].ToString();
							dr["itemrate"] = dr1["Item_Rate"].ToString();
							dr["sn"] = dr1["s_no"].ToString();
							// Only uid is turned into a name in this pass. Auid is not copied.
							dr["uid"] = findusername(dr1["uid"].ToString());
							dr["time"] = Convert.ToDateTime(dr1["time"]).ToString("HH:mm");
							// Item_Disc names the same column as ITEM_DISC in the first pass, and
							// lookup on the result row ignores case.
							dr["disc"] = dr1["Item_Disc"].ToString();
							dr["sts"] = dr1["sts"].ToString();
							OrderMod.Rows.Add(dr);
						}
						ds1 = new DataSet();
						ds1 = global.GetDataset("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", "tbl");
						da.Fill(ds1);
						// Subreport 0 is given the four company columns, comp_Name and Add1 to
						// Add3.
						rpt.Subreports[0].SetDataSource(ds1.Tables[0]);
						// Subreport 1 shows the current KOT rows gathered in the second pass.
						rpt.Subreports[1].SetDataSource(OrderMod);
						// The heading text is the same for both KOT options. Only the layout and
						// its data differ.
						rpt.DataDefinition.FormulaFields["header"].Text = "'KOT Modification Report from " + dateTimePicker1.Value.ToString("dd/MM/yyyy") + " to " + dateTimePicker2.Value.ToString("dd/MM/yyyy") + "'";
					}
					// Both KOT modification branches meet here, so the report is shown once,
					// whichever option was chosen.
					global.objmain.showReportViewer(rpt);
				}
				else if (global.objmain.Get_reportflag() == "ORDREG")
				{
					// order register report
					CrystalDecisions.CrystalReports.Engine.ReportDocument rpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
					SqlCommand cmd = new SqlCommand();
					DataSet ds = new DataSet();
					DataSet ds1 = new DataSet();
					// Orderreg has no Auid, modno or disc columns. Both register layouts bind to
					// this narrower shape.
					DataTable Orderreg = new DataTable("Orderreg");

					Orderreg.Columns.Add("DT", typeof(DateTime));
					Orderreg.Columns.Add("POSdesc", typeof(string));
					Orderreg.Columns.Add("orderno", typeof(string));
					Orderreg.Columns.Add("tbl", typeof(string));
					Orderreg.Columns.Add("ncguest", typeof(string));
					Orderreg.Columns.Add("remark", typeof(string));
					Orderreg.Columns.Add("itemid", typeof(int));
					Orderreg.Columns.Add("itemname", typeof(string));
					Orderreg.Columns.Add("itemqty", typeof(double));
					Orderreg.Columns.Add("itemrate", typeof(double));
					Orderreg.Columns.Add("sn", typeof(int));
					Orderreg.Columns.Add("uid", typeof(string));
					Orderreg.Columns.Add("time", typeof(string));
					Orderreg.Columns.Add("Cantime", typeof(string));
					Orderreg.Columns.Add("stw", typeof(string));
					Orderreg.Columns.Add("BillNo", typeof(string));
					Orderreg.Columns.Add("sts", typeof(string));
					// optDetail picks the detail register. Any other option gives the summary
					// register.
					if (optDetail.Checked)
					{
						//  kot register detail
						if (string.Compare(postring, "") == 0)
						{
							// POS_POS_MST is outer-joined, so an order whose outlet record is
							// missing is still returned, with an empty POS_DESC.
							da = new SqlDataAdapter("select d.POS_DESC,c.POSID,c.order_no,b.ITEMID,b.ITEM_QTY as qty,b.Item_Rate,c.time,c.dt,c.stw,c.tbl,c.Bill_No,c.UID,c.Remark,C.STS,b.S_No from POS_ORDER_TRN_DATA c  left outer join POS_ITEM_TRN_DATA b on c.ORDER_NO =b.ORDER_NO and c.POSID =b.POSID and c.DT =b.dt left outer join POS_POS_MST d on c.POSID=d.ID where  c.DT>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and c.DT<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' order by Order_No", global.conn);
						}
						else
						{
							// With outlets ticked, the filter goes through c.POSID and the outlet
							// master. An order whose outlet has no POS_POS_MST record is then
							// dropped, even though the outer join would keep it.
							da = new SqlDataAdapter("select d.POS_DESC,c.POSID,c.order_no,b.ITEMID,b.ITEM_QTY as qty,b.Item_Rate,c.time,c.dt,c.stw,c.tbl,c.Bill_No,c.UID,c.Remark,C.STS,b.S_No from POS_ORDER_TRN_DATA c  left outer join POS_ITEM_TRN_DATA b on c.ORDER_NO =b.ORDER_NO and c.POSID =b.POSID and c.DT =b.dt  left outer join POS_POS_MST d on c.POSID=d.ID where  c.DT>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and c.DT<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and c.POSID in(Select ID From POS_POS_MST where POS_DESC in(" + postring + ")) order by Order_No", global.conn);
						}
						// The register can cover every order and item in the range, so its query
						// gets the longer 120-second timeout.
						da.SelectCommand.CommandTimeout = 120;
						// The outer join returns an order with no items once, with null item
						// columns. The loop below drops such rows.
						da.Fill(ds, "ORDREG");
						if (ds.Tables[0].Rows.Count > 0)
						{
							progressBar1.Maximum = ds.Tables[0].Rows.Count;
						}
						foreach (DataRow dr1 in ds.Tables[0].Rows)
						{
							// The bar moves for every row, including rows that the ITEMID check
							// below skips.
							progressBar1.Value = progressBar1.Value + 1;
							// With the outer join, an order that has no item rows comes back with
							// an empty ITEMID. Such rows are skipped, so Convert.ToInt32 never
							// sees a blank id.
							if (dr1["Itemid"].ToString() != "" & dr1["Itemid"].ToString() != "")
							{
								DataRow dr = Orderreg.NewRow();
								dr["dt"] = Convert.ToDateTime(dr1["dt"]);
								// pos_desc can be empty here for an order whose outlet is missing
								// from POS_POS_MST, because of the outer join.
								dr["posdesc"] = dr1["pos_desc"].ToString();
								dr["orderno"] = dr1["order_No"].ToString();
								dr["tbl"] = dr1["tbl"].ToString();
								dr["remark"] = dr1["remark"].ToString();
								dr["itemid"] = dr1["Itemid"].ToString();
								// The item name goes through finditemdesc, which is given the
								// order, serial and outlet, not just the item id.
								dr["itemname"] = finditemdesc(Convert.ToInt32(dr1["Itemid"]), dr1["Order_No"].ToString(), dr1["s_no"].ToString(), dr1["posid"].ToString());
								// Qty is the alias the query gives to ITEM_QTY.
								dr["itemqty"] = dr1["Qty"].ToString();
								dr["itemrate"] = dr1["Item_Rate"].ToString();
								dr["sn"] = dr1["s_no"].ToString();
								dr["uid"] = findusername(dr1["uid"].ToString());
								// The order time is cut to HH:mm text. For example, 09:07:45
								// becomes "09:07".
								dr["time"] = Convert.ToDateTime(dr1["time"]).ToString("HH:mm");
								dr["stw"] = dr1["stw"].ToString();
								// BillNO differs in case from the BillNo column, and the lookup
								// still finds it. Bill_No is empty for orders not yet billed.
								dr["BillNO"] = dr1["Bill_No"].ToString();
								// sts is the order's status, taken from POS_ORDER_TRN_DATA (C.STS
								// in the query).
								dr["sts"] = dr1["sts"].ToString();
								Orderreg.Rows.Add(dr);
							}
						}
						// The detail and summary registers fill the same Orderreg table. Only the
						// report class and the header text differ.
						rpt = new RERP_Order_Register_Detail();
						rpt.SetDataSource(Orderreg);
						ds1 = new DataSet();
						ds1 = global.GetDataset("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", "tbl");
						da.Fill(ds1);
						rpt.Subreports[0].SetDataSource(ds1.Tables[0]);
						// These register layouts use a formula named "hd", not "header".
						rpt.DataDefinition.FormulaFields["hd"].Text = "'KOT Register Detail Report from " + dateTimePicker1.Value.ToString("dd/MM/yyyy") + " to " + dateTimePicker2.Value.ToString("dd/MM/yyyy") + "'";
					}
					else
					{
						//'kot register summary
						if (string.Compare(postring, "") == 0)
						{
							da = new SqlDataAdapter("select d.POS_DESC,c.POSID,c.order_no,b.ITEMID,b.ITEM_QTY as qty,b.Item_Rate,c.time,c.dt,c.stw,c.tbl,c.Bill_No,c.UID,c.Remark,C.STS,b.S_No from POS_ORDER_TRN_DATA c  left outer join POS_ITEM_TRN_DATA b on c.ORDER_NO =b.ORDER_NO and c.POSID =b.POSID and c.DT =b.dt left outer join POS_POS_MST d on c.POSID=d.ID where  c.DT>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and c.DT<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' order by Order_No", global.conn);
						}
						else
						{
							// With outlets ticked, orders are limited through c.POSID, as in the
							// detail register.
							da = new SqlDataAdapter("select d.POS_DESC,c.POSID,c.order_no,b.ITEMID,b.ITEM_QTY as qty,b.Item_Rate,c.time,c.dt,c.stw,c.tbl,c.Bill_No,c.UID,c.Remark,C.STS,b.S_No from POS_ORDER_TRN_DATA c  left outer join POS_ITEM_TRN_DATA b on c.ORDER_NO =b.ORDER_NO and c.POSID =b.POSID and c.DT =b.dt  left outer join POS_POS_MST d on c.POSID=d.ID where  c.DT>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and c.DT<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and c.POSID in(Select ID From POS_POS_MST where POS_DESC in(" + postring + ")) order by Order_No", global.conn);
						}
						da.SelectCommand.CommandTimeout = 120;
						da.Fill(ds, "ORDREG");
						if (ds.Tables[0].Rows.Count > 0)
						{
							progressBar1.Maximum = ds.Tables[0].Rows.Count;
						}
						// The skip of item-less orders and the progress step work as in the detail
						// loop, so here too the bar counts skipped rows.
						foreach (DataRow dr1 in ds.Tables[0].Rows)
						{
							progressBar1.Value = progressBar1.Value + 1;
							if (dr1["Itemid"].ToString() != "" & dr1["Itemid"].ToString() != "")
							{
								DataRow dr = Orderreg.NewRow();
								dr["dt"] = Convert.ToDateTime(dr1["dt"]);
								dr["posdesc"] = dr1["pos_desc"].ToString();
								dr["orderno"] = dr1["order_No"].ToString();
								dr["tbl"] = dr1["tbl"].ToString();
								dr["remark"] = dr1["remark"].ToString();
								dr["itemid"] = dr1["Itemid"].ToString();
								dr["itemname"] = finditemdesc(Convert.ToInt32(dr1["Itemid"]), dr1["Order_No"].ToString(), dr1["s_no"].ToString(), dr1["posid"].ToString());
								dr["itemqty"] = dr1["Qty"].ToString();
								dr["itemrate"] = dr1["Item_Rate"].ToString();
								dr["sn"] = dr1["s_no"].ToString();
								dr["uid"] = findusername(dr1["uid"].ToString());
								dr["time"] = Convert.ToDateTime(dr1["time"]).ToString("HH:mm");
								dr["stw"] = dr1["stw"].ToString();
								dr["BillNO"] = dr1["Bill_No"].ToString();
								dr["sts"] = dr1["sts"].ToString();
								Orderreg.Rows.Add(dr);
							}
						}
						// Same rows as the detail register. The summary layout does its own
						// grouping.
						rpt = new RERP_Order_Register_Summary();
						rpt.SetDataSource(Orderreg);
						ds1 = new DataSet();
						ds1 = global.GetDataset("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", "tbl");
						da.Fill(ds1);
						rpt.Subreports[0].SetDataSource(ds1.Tables[0]);
						rpt.DataDefinition.FormulaFields["hd"].Text = "'KOT Register Summary Report from " + dateTimePicker1.Value.ToString("dd/MM/yyyy") + " to " + dateTimePicker2.Value.ToString("dd/MM/yyyy") + "'";
					}
					// Both register options end at this single call.
					global.objmain.showReportViewer(rpt);
				}
				else if (global.objmain.Get_reportflag() == "TBLTR")
				{
					// table transfer report
					CrystalDecisions.CrystalReports.Engine.ReportDocument rpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
					SqlCommand cmd = new SqlCommand();
					// The layout file is loaded before the query, so a missing
					// RERP_TBL_Transfer.rpt stops the branch before the database is read.
					rpt.Load(Application.StartupPath + "/RPT/RERP_TBL_Transfer.rpt");
					DataSet ds = new DataSet();
					DataSet ds1 = new DataSet();
					// The table transfer report reads source and destination outlet names from two
					// joins on POS_POS_MST. It takes no outlet filter, so the ticked outlets do
					// not apply.
					da = new SqlDataAdapter("SELECT b.POS_DESC,c.POS_DESC,a.from_Tbl,a.to_Tbl,a.REF_NO,a.DT,a.Time,a.UID FROM POS_TBL_TRANSFER a,POS_POS_MST b,POS_POS_MST c where a.From_POS=b.ID and a.TO_POS=c.ID and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "'", global.conn);
					// Both outlet columns are selected as POS_DESC with no alias. The adapter
					// names the second one POS_DESC1, so in "TblTransfer" POS_DESC is the source
					// outlet and POS_DESC1 the destination.
					da.Fill(ds, "TblTransfer");
					// The DataSet is bound as a whole, so the layout finds the rows under the
					// table name "TblTransfer".
					rpt.SetDataSource(ds);
					ds1 = new DataSet();
					ds1 = global.GetDataset("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", "tbl");
					da.Fill(ds1);
					rpt.Subreports[0].SetDataSource(ds1.Tables[0]);
					// The heading formula of this layout is named header.
					rpt.DataDefinition.FormulaFields["header"].Text = "'Table Transfer Report from " + dateTimePicker1.Value.ToString("dd/MM/yyyy") + " to " + dateTimePicker2.Value.ToString("dd/MM/yyyy") + "'";
					global.objmain.showReportViewer(rpt);
				}
				else if (global.objmain.Get_reportflag() == "COMP")
				{
					// NC report
					CrystalDecisions.CrystalReports.Engine.ReportDocument rpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
					SqlCommand cmd = new SqlCommand();
					string Tax = "";
					//' NC Report called
					string tax1 = "";
					string tax2 = "";

					// The consolidated NC reports return right after showing, so none of the later
					// branches of this method run for them.
					if (chkconsolidatedsummary.Checked == true)
					{
						// consolidated NC report
						DataSet ds = new DataSet();
						DataSet ds1 = new DataSet();
						// Inside the consolidated option, optDetail picks the layout that also
						// groups by item group. Otherwise amounts are summed per outlet and guest
						// type only.
						if (optDetail.Checked)
						{
							// Nc deatil
							rpt = new RERP_COMP_REPORT_CONSOLIDATED_Detail();
							//'check from date to date and pos and type and group
							if (string.Compare(postring, "") == 0)
							{
								// Each of the three filters (outlet, complimentary type, group) is
								// optional. An empty value drops that condition, which is why
								// there are eight query variants per layout.
								if (string.Compare(cbocomptype.Text, "") == 0)
								{
									// Only the Text of cbogroup decides whether a group filter
									// applies. The filter itself uses SelectedValue, the ID behind
									// the shown text.
									if (string.Compare(cbogroup.Text, "") == 0)
									{
										// sts='Q' marks complimentary (NC) orders. Amt is the sum
										// of rate times quantity per outlet, guest type and group.
										// For example, 2 × 150 plus 1 × 80 gives 380.
										da = new SqlDataAdapter("SELECT b.POS_Desc,a.Comp_Guest,sum(c.ITEM_RATE*C.ITEM_QTY) as Amt,d.GRP_DESC FROM POS_Order_TRN_DATA a,POS_ITEM_TRN_DATA c,POS_POS_MST b,POS_GROUP_MST d where c.GRPID=d.ID and a.POSID=c.POSID and a.DT=c.DT and a.Order_No=c.Order_No and a.POSID=b.ID and a.sts='Q' and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' group by b.POS_Desc,a.Comp_Guest,d.GRP_DESC", global.conn);
									}
									else
									{
										// The group ID goes between quotes in the SQL text and is
										// compared with d.ID, the group of each item row.
										da = new SqlDataAdapter("SELECT b.POS_Desc,a.Comp_Guest,sum(c.ITEM_RATE*C.ITEM_QTY) as Amt,d.GRP_DESC FROM POS_Order_TRN_DATA a,POS_ITEM_TRN_DATA c,POS_POS_MST b,POS_GROUP_MST d where c.GRPID=d.ID and a.POSID=c.POSID and a.DT=c.DT and a.Order_No=c.Order_No and a.POSID=b.ID and a.sts='Q' and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' and d.ID='" + cbogroup.SelectedValue + "' group by b.POS_Desc,a.Comp_Guest,d.GRP_DESC", global.conn);
									}
								}
								else
								{
									// Only the Text of cbocomptype is used, and it is compared
									// with the order's Comp_Guest.
									if (string.Compare(cbogroup.Text, "") == 0)
									{
										// The complimentary type text has its single quotes
										// doubled, so a name such as O'Hara stays inside the SQL
										// literal.
										da = new SqlDataAdapter("SELECT b.POS_Desc,a.Comp_Guest,sum(c.ITEM_RATE*C.ITEM_QTY) as Amt,d.GRP_DESC FROM POS_Order_TRN_DATA a,POS_ITEM_TRN_DATA c,POS_POS_MST b,POS_GROUP_MST d where c.GRPID=d.ID and a.POSID=c.POSID and a.DT=c.DT and a.Order_No=c.Order_No and a.POSID=b.ID and a.sts='Q' and a.Comp_Guest='" + cbocomptype.Text.Replace("'", "''") + "' and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' group by b.POS_Desc,a.Comp_Guest,d.GRP_DESC", global.conn);
									}
									else
									{
										// Guest type and group are both applied here. The date
										// range and sts='Q' are common to all eight variants.
										da = new SqlDataAdapter("SELECT b.POS_Desc,a.Comp_Guest,sum(c.ITEM_RATE*C.ITEM_QTY) as Amt,d.GRP_DESC FROM POS_Order_TRN_DATA a,POS_ITEM_TRN_DATA c,POS_POS_MST b,POS_GROUP_MST d where c.GRPID=d.ID and a.POSID=c.POSID and a.DT=c.DT and a.Order_No=c.Order_No and a.POSID=b.ID and a.sts='Q' and a.Comp_Guest='" + cbocomptype.Text.Replace("'", "''") + "' and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "'  and d.ID='" + cbogroup.SelectedValue + "' group by b.POS_Desc,a.Comp_Guest,d.GRP_DESC", global.conn);
									}
								}
							}
							else
							{
								// The outlet variants start here. Each of the four queries below
								// adds the ticked descriptions as an outlet condition.
								if (string.Compare(cbocomptype.Text, "") == 0)
								{
									if (string.Compare(cbogroup.Text, "") == 0)
									{
										// Testing a.POSID against the subquery gives the same
										// outlets as testing b.POS_Desc, because a.POSID=b.ID
										// already ties the order to its outlet record.
										da = new SqlDataAdapter("SELECT b.POS_Desc,a.Comp_Guest,sum(c.ITEM_RATE*C.ITEM_QTY) as Amt,d.GRP_DESC FROM POS_Order_TRN_DATA a,POS_ITEM_TRN_DATA c,POS_POS_MST b,POS_GROUP_MST d where c.GRPID=d.ID and a.POSID=c.POSID and a.DT=c.DT and a.Order_No=c.Order_No and a.POSID=b.ID and a.sts='Q' and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' and a.POSID in(Select ID from POS_POS_MST where POS_DESC in(" + postring + ")) group by b.POS_Desc,a.Comp_Guest,d.GRP_DESC", global.conn);
									}
									else
									{
										da = new SqlDataAdapter("SELECT b.POS_Desc,a.Comp_Guest,sum(c.ITEM_RATE*C.ITEM_QTY) as Amt,d.GRP_DESC FROM POS_Order_TRN_DATA a,POS_ITEM_TRN_DATA c,POS_POS_MST b,POS_GROUP_MST d where c.GRPID=d.ID and a.POSID=c.POSID and a.DT=c.DT and a.Order_No=c.Order_No and a.POSID=b.ID and a.sts='Q' and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' and a.POSID in(Select ID from POS_POS_MST where POS_DESC in(" + postring + "))   and d.ID='" + cbogroup.SelectedValue + "' group by b.POS_Desc,a.Comp_Guest,d.GRP_DESC", global.conn);
									}
								}
								else
								{
									if (string.Compare(cbogroup.Text, "") == 0)
									{
										da = new SqlDataAdapter("SELECT b.POS_Desc,a.Comp_Guest,sum(c.ITEM_RATE*C.ITEM_QTY) as Amt,d.GRP_DESC FROM POS_Order_TRN_DATA a,POS_ITEM_TRN_DATA c,POS_POS_MST b,POS_GROUP_MST d where c.GRPID=d.ID and a.POSID=c.POSID and a.DT=c.DT and a.Order_No=c.Order_No and a.POSID=b.ID and a.sts='Q' and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' and a.POSID in(Select ID from POS_POS_MST where POS_Desc in(" + postring + ")) and a.Comp_Guest='" + cbocomptype.Text.Replace("'", "''") + "' group by b.POS_Desc,a.Comp_Guest,d.GRP_DESC", global.conn);
									}
									else
									{
										da = new SqlDataAdapter("SELECT b.POS_Desc,a.Comp_Guest,sum(c.ITEM_RATE*C.ITEM_QTY) as Amt,d.GRP_DESC FROM POS_Order_TRN_DATA a,POS_ITEM_TRN_DATA c,POS_POS_MST b,POS_GROUP_MST d where c.GRPID=d.ID and a.POSID=c.POSID and a.DT=c.DT and a.Order_No=c.Order_No and a.POSID=b.ID and a.sts='Q' and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' and a.POSID in(Select ID from POS_POS_MST where POS_Desc in(" + postring + ")) and a.Comp_Guest='" + cbocomptype.Text.Replace("'", "''") + "'   and d.ID='" + cbogroup.SelectedValue + "' group by b.POS_Desc,a.Comp_Guest,d.GRP_DESC", global.conn);
									}
								}
							}
							// The table name "CompReportdetail" must match the table the
							// consolidated layouts are designed against.
							da.Fill(ds, "CompReportdetail");
							// The whole DataSet is bound, so the layout finds its rows under the
							// table name given in the fill above.
							rpt.SetDataSource(ds);
							ds1 = new DataSet();
							ds1 = global.GetDataset("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", "tbl");
							da.Fill(ds1);
							rpt.Subreports[0].SetDataSource(ds1.Tables[0]);
							rpt.DataDefinition.FormulaFields["header"].Text = "'NC Report(Summary) from " + dateTimePicker1.Value.ToString("dd/MM/yyyy") + " to " + dateTimePicker2.Value.ToString("dd/MM/yyyy") + "'";
							// The viewer is shown before the return, so the report is complete by
							// the time the method leaves.
							global.objmain.showReportViewer(rpt);
							// The report is already shown, so the method ends here.
							return;
						}
						else
						{
							// consolidatedd NC report
							rpt = new RERP_COMP_REPORT_CONSOLIDATED();
							// check pos,type,group
							if (string.Compare(postring, "") == 0)
							{
								// This is the same eight-way choice as the detail above. The group
								// filter still narrows the sum, even though the group is no longer
								// an output column.
								if (string.Compare(cbocomptype.Text, "") == 0)
								{
									if (string.Compare(cbogroup.Text, "") == 0)
									{
										// The consolidated summary groups only by outlet and guest
										// type. Amounts of all groups are added together into one
										// figure per pair.
										da = new SqlDataAdapter("SELECT b.POS_Desc,a.Comp_Guest,sum(c.ITEM_RATE*C.ITEM_QTY) as Amt FROM POS_Order_TRN_DATA a,POS_ITEM_TRN_DATA c,POS_POS_MST b,POS_GROUP_MST d where c.GRPID=d.ID and a.POSID=c.POSID and a.DT=c.DT and a.Order_No=c.Order_No and a.POSID=b.ID and a.sts='Q' and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' group by b.POS_Desc,a.Comp_Guest", global.conn);
									}
									else
									{
										// With a group chosen, only items of that group are
										// summed. An order with 2 × 150 in the group and 1 × 80
										// outside adds 300, not 380.
										da = new SqlDataAdapter("SELECT b.POS_Desc,a.Comp_Guest,sum(c.ITEM_RATE*C.ITEM_QTY) as Amt FROM POS_Order_TRN_DATA a,POS_ITEM_TRN_DATA c,POS_POS_MST b,POS_GROUP_MST d where c.GRPID=d.ID and a.POSID=c.POSID and a.DT=c.DT and a.Order_No=c.Order_No and a.POSID=b.ID and a.sts='Q' and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' and d.ID='" + cbogroup.SelectedValue + "' group by b.POS_Desc,a.Comp_Guest", global.conn);
									}
								}
								else
								{
									if (string.Compare(cbogroup.Text, "") == 0)
									{
										da = new SqlDataAdapter("SELECT b.POS_Desc,a.Comp_Guest,sum(c.ITEM_RATE*C.ITEM_QTY) as Amt FROM POS_Order_TRN_DATA a,POS_ITEM_TRN_DATA c,POS_POS_MST b,POS_GROUP_MST d where c.GRPID=d.ID and a.POSID=c.POSID and a.DT=c.DT and a.Order_No=c.Order_No and a.POSID=b.ID and a.sts='Q' and a.Comp_Guest='" + cbocomptype.Text.Replace("'", "''") + "' and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' group by b.POS_Desc,a.Comp_Guest", global.conn);
									}
									else
									{
										da = new SqlDataAdapter("SELECT b.POS_Desc,a.Comp_Guest,sum(c.ITEM_RATE*C.ITEM_QTY) as Amt FROM POS_Order_TRN_DATA a,POS_ITEM_TRN_DATA c,POS_POS_MST b,POS_GROUP_MST d where c.GRPID=d.ID and a.POSID=c.POSID and a.DT=c.DT and a.Order_No=c.Order_No and a.POSID=b.ID and a.sts='Q' and a.Comp_Guest='" + cbocomptype.Text.Replace("'", "''") + "' and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "'  and d.ID='" + cbogroup.SelectedValue + "' group by b.POS_Desc,a.Comp_Guest", global.conn);
									}
								}
							}
							else
							{
								if (string.Compare(cbocomptype.Text, "") == 0)
								{
									if (string.Compare(cbogroup.Text, "") == 0)
									{
										da = new SqlDataAdapter("SELECT b.POS_Desc,a.Comp_Guest,sum(c.ITEM_RATE*C.ITEM_QTY) as Amt FROM POS_Order_TRN_DATA a,POS_ITEM_TRN_DATA c,POS_POS_MST b,POS_GROUP_MST d where c.GRPID=d.ID and a.POSID=c.POSID and a.DT=c.DT and a.Order_No=c.Order_No and a.POSID=b.ID and a.sts='Q' and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' and a.POSID in(Select ID from POS_POS_MST where POS_DESC in(" + postring + ")) group by b.POS_Desc,a.Comp_Guest", global.conn);
									}
									else
									{
										da = new SqlDataAdapter("SELECT b.POS_Desc,a.Comp_Guest,sum(c.ITEM_RATE*C.ITEM_QTY) as Amt FROM POS_Order_TRN_DATA a,POS_ITEM_TRN_DATA c,POS_POS_MST b,POS_GROUP_MST d where c.GRPID=d.ID and a.POSID=c.POSID and a.DT=c.DT and a.Order_No=c.Order_No and a.POSID=b.ID and a.sts='Q' and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' and a.POSID in(Select ID from POS_POS_MST where POS_Desc in(" + postring + "))   and d.ID='" + cbogroup.SelectedValue + "' group by b.POS_Desc,a.Comp_Guest", global.conn);
									}
								}
								else
								{
									if (string.Compare(cbogroup.Text, "") == 0)
									{
										da = new SqlDataAdapter("SELECT b.POS_Desc,a.Comp_Guest,sum(c.ITEM_RATE*C.ITEM_QTY) as Amt FROM POS_Order_TRN_DATA a,POS_ITEM_TRN_DATA c,POS_POS_MST b,POS_GROUP_MST d where c.GRPID=d.ID and a.POSID=c.POSID and a.DT=c.DT and a.Order_No=c.Order_No and a.POSID=b.ID and a.sts='Q' and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' and a.POSID in(Select ID from POS_POS_MST where POS_DESC in(" + postring + ")) and a.Comp_Guest='" + cbocomptype.Text.Replace("'", "''") + "' group by b.POS_Desc,a.Comp_Guest", global.conn);
									}
									else
									{
										// This last variant tests b.POS_Desc directly, where the
										// other outlet variants use the ID subquery. Through
										// a.POSID=b.ID it selects the same outlets.
										da = new SqlDataAdapter("SELECT b.POS_Desc,a.Comp_Guest,sum(c.ITEM_RATE*C.ITEM_QTY) as Amt FROM POS_Order_TRN_DATA a,POS_ITEM_TRN_DATA c,POS_POS_MST b,POS_GROUP_MST d where c.GRPID=d.ID and a.POSID=c.POSID and a.DT=c.DT and a.Order_No=c.Order_No and a.POSID=b.ID and a.sts='Q' and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' and b.POS_Desc in(" + postring + ") and a.Comp_Guest='" + cbocomptype.Text.Replace("'", "''") + "'   and d.ID='" + cbogroup.SelectedValue + "' group by b.POS_Desc,a.Comp_Guest", global.conn);
									}
								}
							}
							// The consolidated summary fills the same table name as the
							// consolidated detail, so both layouts read CompReportdetail.
							da.Fill(ds, "CompReportdetail");
							rpt.SetDataSource(ds);
							ds1 = new DataSet();
							ds1 = global.GetDataset("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", "tbl");
							da.Fill(ds1);
							rpt.Subreports[0].SetDataSource(ds1.Tables[0]);
							// Both consolidated options print the same summary heading text.
							rpt.DataDefinition.FormulaFields["header"].Text = "'NC Report(Summary) from " + dateTimePicker1.Value.ToString("dd/MM/yyyy") + " to " + dateTimePicker2.Value.ToString("dd/MM/yyyy") + "'";
							global.objmain.showReportViewer(rpt);
							// Returning here also skips the later flag tests, including the
							// separate BILLCAN if below.
							return;
						}
					}
					else if (chkcostprice.Checked)
					{
						// NC report on cost price
						rpt.Load(Application.StartupPath + "/RPT/rerP_COMP_REPORT_DETAIL.rpt");
						// The cost-price view reuses the NC detail layout. Its queries rename the
						// master cost, e.Item_COST, to Item_Rate so that it sits in the rate
						// field, while a.Total is still the order's stored total.
						DataSet ds = new DataSet();
						DataSet ds1 = new DataSet();
						//'check pos,type,group
						if (string.Compare(postring, "") == 0)
						{
							// Guest type, group and outlet are again optional, and an empty value
							// drops that condition.
							if (string.Compare(cbocomptype.Text, "") == 0)
							{
								if (string.Compare(cbogroup.Text, "") == 0)
								{
									// Rows are ordered by date, order number and item serial, so
									// the detail layout lists items in the order they were keyed.
									da = new SqlDataAdapter("SELECT a.DT,b.POS_Desc,a.Order_No,a.Tbl,a.Comp_Guest,a.Remark,d.ITEMID,e.Item_Desc,d.Item_Qty,e.Item_COST as [Item_Rate],a.Total,d.s_no,a.UID,a.Time,a.Bill_No FROM POS_Order_TRN_DATA a,POS_POS_MST b,POS_ITEM_TRN_DATA d,POS_ITEM_MST e where d.ITEMID=e.ID and  a.POSID=b.ID and a.order_No=d.Order_No and a.POSID=d.POSID and a.DT=d.dt  and a.sts='Q' and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' order by a.dt,a.Order_no,d.s_no", global.conn);
								}
								else
								{
									// A chosen group limits items through their category:
									// POS_ITEM_MST.CATID joins POS_CAT_MST, whose GRPID must equal
									// the selected group ID.
									da = new SqlDataAdapter("SELECT a.DT,b.POS_Desc,a.Order_No,a.Tbl,a.Comp_Guest,a.Remark,d.ITEMID,e.Item_Desc,d.Item_Qty,e.Item_COST as [Item_Rate],a.Total,d.s_no,a.UID,a.Time,a.Bill_No FROM POS_Order_TRN_DATA a,POS_POS_MST b,POS_ITEM_TRN_DATA d,POS_ITEM_MST e,POS_CAT_MST f where e.CATID=f.ID and f.GRPID='" + cbogroup.SelectedValue + "' and d.ITEMID=e.ID and  a.POSID=b.ID and a.order_No=d.Order_No and a.POSID=d.POSID and a.DT=d.dt  and a.sts='Q' and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' order by a.dt,a.Order_no,d.s_no", global.conn);
								}
							}
							else
							{
								if (string.Compare(cbogroup.Text, "") == 0)
								{
									// Comp_Guest is the order's guest type. It is compared with
									// the combo text after its quotes are doubled.
									da = new SqlDataAdapter("SELECT a.DT,b.POS_Desc,a.Order_No,a.Tbl,a.Comp_Guest,a.Remark,d.ITEMID,e.Item_Desc,d.Item_Qty,e.Item_COST as [Item_Rate],a.Total,d.s_no,a.UID,a.Time,a.Bill_No FROM POS_Order_TRN_DATA a,POS_POS_MST b,POS_ITEM_TRN_DATA d,POS_ITEM_MST e  where d.ITEMID=e.ID and a.POSID=b.ID and a.order_No=d.Order_No and a.POSID=d.POSID and a.DT=d.dt  and a.sts='Q' and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "'  and a.Comp_Guest='" + cbocomptype.Text.Replace("'", "''") + "' order by a.dt,a.Order_no,d.s_no", global.conn);
								}
								else
								{
									da = new SqlDataAdapter("SELECT a.DT,b.POS_Desc,a.Order_No,a.Tbl,a.Comp_Guest,a.Remark,d.ITEMID,e.Item_Desc,d.Item_Qty,e.Item_COST as [Item_Rate],a.Total,d.s_no,a.UID,a.Time,a.Bill_No FROM POS_Order_TRN_DATA a,POS_POS_MST b,POS_ITEM_TRN_DATA d,POS_ITEM_MST e,POS_CAT_MST f   where  e.CATID=f.ID and f.GRPID='" + cbogroup.SelectedValue + "' and d.ITEMID=e.ID and a.POSID=b.ID and a.order_No=d.Order_No and a.POSID=d.POSID and a.DT=d.dt  and a.sts='Q' and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "'  and a.Comp_Guest='" + cbocomptype.Text.Replace("'", "''") + "' order by a.dt,a.Order_no,d.s_no", global.conn);
								}
							}
						}
						else
						{
							if (string.Compare(cbocomptype.Text, "") == 0)
							{
								if (string.Compare(cbogroup.Text, "") == 0)
								{
									// With outlets ticked, this group of queries matches
									// b.POS_DESC directly against the list.
									da = new SqlDataAdapter("SELECT a.DT,b.POS_Desc,a.Order_No,a.Tbl,a.Comp_Guest,a.Remark,d.ITEMID,e.Item_Desc,d.Item_Qty,e.Item_COST as [Item_Rate],a.Total,d.s_no,a.UID,a.Time,a.Bill_No FROM POS_Order_TRN_DATA a,POS_POS_MST b,POS_ITEM_TRN_DATA d,POS_ITEM_MST e  where d.ITEMID=e.ID and a.POSID=b.ID and  a.order_No=d.Order_No and a.POSID=d.POSID and a.DT=d.dt  and a.sts='Q' and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.POS_DESC in(" + postring + ")  order by a.dt,a.Order_no,d.s_no", global.conn);
								}
								else
								{
									da = new SqlDataAdapter("SELECT a.DT,b.POS_Desc,a.Order_No,a.Tbl,a.Comp_Guest,a.Remark,d.ITEMID,e.Item_Desc,d.Item_Qty,e.Item_COST as [Item_Rate],a.Total,d.s_no,a.UID,a.Time,a.Bill_No FROM POS_Order_TRN_DATA a,POS_POS_MST b,POS_ITEM_TRN_DATA d,POS_ITEM_MST e,POS_CAT_MST f  where  e.CATID=f.ID and f.GRPID='" + cbogroup.SelectedValue + "' and d.ITEMID=e.ID and a.POSID=b.ID and  a.order_No=d.Order_No and a.POSID=d.POSID and a.DT=d.dt  and a.sts='Q' and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.POS_DESC in(" + postring + ")  order by a.dt,a.Order_no,d.s_no", global.conn);
								}
							}
							else
							{
								if (string.Compare(cbogroup.Text, "") == 0)
								{
									da = new SqlDataAdapter("SELECT a.DT,b.POS_Desc,a.Order_No,a.Tbl,a.Comp_Guest,a.Remark,d.ITEMID,e.Item_Desc,d.Item_Qty,e.Item_COST as [Item_Rate],a.Total,d.s_no,a.UID,a.Time,a.Bill_No FROM POS_Order_TRN_DATA a,POS_POS_MST b,POS_ITEM_TRN_DATA d,POS_ITEM_MST e  where d.ITEMID=e.ID and a.POSID=b.ID and  a.order_No=d.Order_No and a.POSID=d.POSID and a.DT=d.dt  and a.sts='Q' and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.POS_DESC in(" + postring + ")  and a.Comp_Guest='" + cbocomptype.Text.Replace("'", "''") + "'  order by a.dt,a.Order_no,d.s_no", global.conn);
								}
								else
								{
									da = new SqlDataAdapter("SELECT a.DT,b.POS_Desc,a.Order_No,a.Tbl,a.Comp_Guest,a.Remark,d.ITEMID,e.Item_Desc,d.Item_Qty,e.Item_COST as [Item_Rate],a.Total,d.s_no,a.UID,a.Time,a.Bill_No FROM POS_Order_TRN_DATA a,POS_POS_MST b,POS_ITEM_TRN_DATA d,POS_ITEM_MST e,POS_CAT_MST f  where e.CATID=f.ID and f.GRPID='" + cbogroup.SelectedValue + "' and d.ITEMID=e.ID and a.POSID=b.ID and  a.order_No=d.Order_No and a.POSID=d.POSID and a.DT=d.dt  and a.sts='Q' and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.POS_DESC in(" + postring + ")  and a.Comp_Guest='" + cbocomptype.Text.Replace("'", "''") + "'  order by a.dt,a.Order_no,d.s_no", global.conn);
								}
							}
						}
						// The cost query can join many item rows per order, so it gets the
						// 120-second timeout.
						da.SelectCommand.CommandTimeout = 120;
						// The table name "CompReport" must match the layout's table. The NC
						// summary, item and detail layouts use the same name.
						da.Fill(ds, "CompReport");
						// The DataSet is bound as a whole, with its CompReport table.
						rpt.SetDataSource(ds);
						ds1 = new DataSet();
						ds1 = global.GetDataset("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", "tbl");
						da.Fill(ds1);
						rpt.Subreports[0].SetDataSource(ds1.Tables[0]);
						// The heading names the cost-price detail, which tells it apart from the
						// plain NC detail that uses the same layout file.
						rpt.DataDefinition.FormulaFields["header"].Text = "'NC Report on Cost Price(Detail) from " + dateTimePicker1.Value.ToString("dd/MM/yyyy") + " to " + dateTimePicker2.Value.ToString("dd/MM/yyyy") + "'";
						global.objmain.showReportViewer(rpt);
					}
					else
					{
						//'nc report all or detail
						if (optSummary.Checked)
						{
							// The summary layout is loaded before its query is chosen.
							rpt.Load(Application.StartupPath + "/RPT/rerP_COMP_REPORT_SUMMARY.rpt");
							DataSet ds = new DataSet();
							DataSet ds1 = new DataSet();
							//'check pos, type, group
							if (string.Compare(postring, "") == 0)
							{
								if (string.Compare(cbocomptype.Text, "") == 0)
								{
									// Without a group, Total is the sum over all items of the
									// order. An order with 2 × 150 and 1 × 80 gives 380.
									if (string.Compare(cbogroup.Text, "") == 0)
									{
										// The empty strings and zeros stand in for the item
										// columns, so the row has the same column positions as the
										// detail layout's table. Total is the order's sum of rate
										// times quantity, and the constant 1 fills the serial
										// column.
										da = new SqlDataAdapter("SELECT a.DT,b.POS_Desc,a.Order_No,a.Tbl,a.Comp_Guest,a.Remark,'','',0,0,(select sum(Item_Rate*Item_Qty) from POS_ITEM_TRN_DATA c where a.ORDER_No=c.ORDER_No and a.POSID=c.POSID and a.DT=c.DT) as Total,1,a.UID,a.Time,a.Bill_No FROM POS_Order_TRN_DATA a,POS_POS_MST b where a.POSID=b.ID and a.sts='Q' and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' order by a.dt,a.Order_no", global.conn);
									}
									else
									{
										// @grp is a query parameter, not spliced text. It is added
										// to the command after the variant is chosen, where
										// cbogroup.Text is tested again. Both the Total subquery
										// and the exists test read it.
										da = new SqlDataAdapter("SELECT a.DT,b.POS_Desc,a.Order_No,a.Tbl,a.Comp_Guest,a.Remark,'','',0,0,(select sum(c.Item_Rate*c.Item_Qty) from POS_ITEM_TRN_DATA c,POS_ITEM_MST e,POS_CAT_MST f where a.ORDER_No=c.ORDER_No and a.POSID=c.POSID and a.DT=c.DT and c.ITEMID=e.ID and e.CATID=f.ID and f.GRPID=@grp) as Total,1,a.UID,a.Time,a.Bill_No FROM POS_Order_TRN_DATA a,POS_POS_MST b where a.POSID=b.ID and a.sts='Q' and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and exists(select * from POS_ITEM_TRN_DATA c,POS_ITEM_MST e,POS_CAT_MST f where a.ORDER_No=c.ORDER_No and a.POSID=c.POSID and a.DT=c.DT and c.ITEMID=e.ID and e.CATID=f.ID and f.GRPID=@grp) order by a.dt,a.Order_no", global.conn);
									}
								}
								else
								{
									// Guest type is applied to the order's Comp_Guest. The item
									// columns stay as constants.
									if (string.Compare(cbogroup.Text, "") == 0)
									{
										da = new SqlDataAdapter("SELECT a.DT,b.POS_Desc,a.Order_No,a.Tbl,a.Comp_Guest,a.Remark,'','',0,0,(select sum(Item_Rate*Item_Qty) from POS_ITEM_TRN_DATA c where a.ORDER_No=c.ORDER_No and a.POSID=c.POSID and a.DT=c.DT) as Total,1,a.UID,a.Time,a.Bill_No FROM POS_Order_TRN_DATA a,POS_POS_MST b where a.POSID=b.ID and a.sts='Q' and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and a.Comp_Guest='" + cbocomptype.Text.Replace("'", "''") + "' order by a.dt,a.Order_no", global.conn);
									}
									else
									{
										da = new SqlDataAdapter("SELECT a.DT,b.POS_Desc,a.Order_No,a.Tbl,a.Comp_Guest,a.Remark,'','',0,0,(select sum(c.Item_Rate*c.Item_Qty) from POS_ITEM_TRN_DATA c,POS_ITEM_MST e,POS_CAT_MST f where a.ORDER_No=c.ORDER_No and a.POSID=c.POSID and a.DT=c.DT and c.ITEMID=e.ID and e.CATID=f.ID and f.GRPID=@grp) as Total,1,a.UID,a.Time,a.Bill_No FROM POS_Order_TRN_DATA a,POS_POS_MST b where a.POSID=b.ID and a.sts='Q' and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and a.Comp_Guest='" + cbocomptype.Text.Replace("'", "''") + "' and exists(select * from POS_ITEM_TRN_DATA c,POS_ITEM_MST e,POS_CAT_MST f where a.ORDER_No=c.ORDER_No and a.POSID=c.POSID and a.DT=c.DT and c.ITEMID=e.ID and e.CATID=f.ID and f.GRPID=@grp) order by a.dt,a.Order_no", global.conn);
									}
								}
							}
							else
							{
								if (string.Compare(cbocomptype.Text, "") == 0)
								{
									if (string.Compare(cbogroup.Text, "") == 0)
									{
										// With outlets ticked, these variants test b.POS_DESC
										// against the list.
										da = new SqlDataAdapter("SELECT a.DT,b.POS_Desc,a.Order_No,a.Tbl,a.Comp_Guest,a.Remark,'','',0,0,(select sum(Item_Rate*Item_Qty) from POS_ITEM_TRN_DATA c where a.ORDER_No=c.ORDER_No and a.POSID=c.POSID and a.DT=c.DT) as Total,1,a.UID,a.Time,a.Bill_No FROM POS_Order_TRN_DATA a,POS_POS_MST b where a.POSID=b.ID and a.sts='Q' and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.POS_DESC in(" + postring + ")  order by a.dt,a.Order_no", global.conn);
									}
									else
									{
										da = new SqlDataAdapter("SELECT a.DT,b.POS_Desc,a.Order_No,a.Tbl,a.Comp_Guest,a.Remark,'','',0,0,(select sum(c.Item_Rate*c.Item_Qty) from POS_ITEM_TRN_DATA c,POS_ITEM_MST e,POS_CAT_MST f where a.ORDER_No=c.ORDER_No and a.POSID=c.POSID and a.DT=c.DT and c.ITEMID=e.ID and e.CATID=f.ID and f.GRPID=@grp) as Total,1,a.UID,a.Time,a.Bill_No FROM POS_Order_TRN_DATA a,POS_POS_MST b where a.POSID=b.ID and a.sts='Q' and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.POS_DESC in(" + postring + ")  and exists(select * from POS_ITEM_TRN_DATA c,POS_ITEM_MST e,POS_CAT_MST f where a.ORDER_No=c.ORDER_No and a.POSID=c.POSID and a.DT=c.DT and c.ITEMID=e.ID and e.CATID=f.ID and f.GRPID=@grp) order by a.dt,a.Order_no", global.conn);
									}
								}
								else
								{
									if (string.Compare(cbogroup.Text, "") == 0)
									{
										da = new SqlDataAdapter("SELECT a.DT,b.POS_Desc,a.Order_No,a.Tbl,a.Comp_Guest,a.Remark,'','',0,0,(select sum(Item_Rate*Item_Qty) from POS_ITEM_TRN_DATA c where a.ORDER_No=c.ORDER_No and a.POSID=c.POSID and a.DT=c.DT) as Total,1,a.UID,a.Time,a.Bill_No FROM POS_Order_TRN_DATA a,POS_POS_MST b where a.POSID=b.ID and a.sts='Q' and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.POS_DESC in(" + postring + ") and a.Comp_Guest='" + cbocomptype.Text.Replace("'", "''") + "' order by a.dt,a.Order_no", global.conn);
									}
									else
									{
										da = new SqlDataAdapter("SELECT a.DT,b.POS_Desc,a.Order_No,a.Tbl,a.Comp_Guest,a.Remark,'','',0,0,(select sum(c.Item_Rate*c.Item_Qty) from POS_ITEM_TRN_DATA c,POS_ITEM_MST e,POS_CAT_MST f where a.ORDER_No=c.ORDER_No and a.POSID=c.POSID and a.DT=c.DT and c.ITEMID=e.ID and e.CATID=f.ID and f.GRPID=@grp) as Total,1,a.UID,a.Time,a.Bill_No FROM POS_Order_TRN_DATA a,POS_POS_MST b where a.POSID=b.ID and a.sts='Q' and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.POS_DESC in(" + postring + ") and a.Comp_Guest='" + cbocomptype.Text.Replace("'", "''") + "' and exists(select * from POS_ITEM_TRN_DATA c,POS_ITEM_MST e,POS_CAT_MST f where a.ORDER_No=c.ORDER_No and a.POSID=c.POSID and a.DT=c.DT and c.ITEMID=e.ID and e.CATID=f.ID and f.GRPID=@grp) order by a.dt,a.Order_no", global.conn);
									}
								}
							}
							// A chosen group keeps the orders with its items, each with those items' total.
							if (string.Compare(cbogroup.Text, "") != 0)
								da.SelectCommand.Parameters.AddWithValue("@grp", cbogroup.SelectedValue?.ToString() ?? "");
							// No CommandTimeout is set here, so this query uses the default
							// timeout.
							da.Fill(ds, "CompReport");
							// The CompReport table from the fill is bound as part of the whole
							// DataSet.
							rpt.SetDataSource(ds);
							ds1 = new DataSet();
							ds1 = global.GetDataset("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", "tbl");
							da.Fill(ds1);
							rpt.Subreports[0].SetDataSource(ds1.Tables[0]);
							// The heading formula of this layout is named header.
							rpt.DataDefinition.FormulaFields["header"].Text = "'NC Report(Summary) from " + dateTimePicker1.Value.ToString("dd/MM/yyyy") + " to " + dateTimePicker2.Value.ToString("dd/MM/yyyy") + "'";
							global.objmain.showReportViewer(rpt);
						}
						else if (optitem.Checked)
						{
							//'nc report item
							rpt.Load(Application.StartupPath + "/RPT/POS_NC_REPORT_ITEM.rpt");
							// The item-wise layout reads rows per item. It gets no order-level
							// columns such as table or guest.
							DataSet ds = new DataSet();
							DataSet ds1 = new DataSet();
							//'check pos,type and group
							if (string.Compare(postring, "") == 0)
							{
								if (string.Compare(cbocomptype.Text, "") == 0)
								{
									// Rows are chosen by the item's own status, d.sts='Q', so a
									// single complimentary item on an order of another status is
									// listed too.
									if (string.Compare(cbogroup.Text, "") == 0)
									{
										// When a row exists in POS_ITEM_Deviation for the same
										// item, order, serial, date and outlet, its description
										// replaces the master item description. Item_Rate here is
										// the line amount, Order_Rate × Item_Qty. For example, 3 ×
										// 40 gives 120.
										da = new SqlDataAdapter("SELECT d.ITEMID,iif(f.item_desc is null,e.Item_Desc,f.item_desc) as item_desc,d.Item_Qty,d.Order_Rate*d.Item_Qty as Item_Rate,d.COMP_TYPE FROM POS_ITEM_TRN_DATA d  left outer join POS_ITEM_Deviation f on d.ITEMID =f.ITEMID and d.ORDER_NO =f.ORDER_NO and d.S_NO =f.S_NO and d.dt=f.dt and d.posid=f.POSID,POS_ITEM_MST e  where  d.ITEMID=e.ID   and d.sts='Q' and d.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and d.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "'  and d.Order_No in(select Order_No from POS_ORDER_TRN_DATA where STS<>'C' and DT>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and DT<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "')", global.conn);
									}
									else
									{
										// The group filter goes through the item's category. Items
										// are matched by the category IDs that belong to the
										// chosen group.
										da = new SqlDataAdapter("SELECT d.ITEMID,iif(f.item_desc is null,e.Item_Desc,f.item_desc) as item_desc,d.Item_Qty,d.Order_Rate*d.Item_Qty as Item_Rate,d.COMP_TYPE FROM POS_ITEM_TRN_DATA d  left outer join POS_ITEM_Deviation f on d.ITEMID =f.ITEMID and d.ORDER_NO =f.ORDER_NO and d.S_NO =f.S_NO and d.dt=f.dt and d.posid=f.POSID,POS_ITEM_MST e  where  d.ITEMID=e.ID and e.CATID in(select ID from POS_CAT_MST where GRPID='" + cbogroup.SelectedValue + "') and   d.sts='Q' and d.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and d.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "'  and d.Order_No in(select Order_No from POS_ORDER_TRN_DATA where STS<>'C' and DT>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and DT<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "')", global.conn);
									}
								}
								else
								{
									if (string.Compare(cbogroup.Text, "") == 0)
									{
										// Guest type is matched here on d.Comp_Type of the item
										// row, not on the order's Comp_Guest used by the other NC
										// layouts.
										da = new SqlDataAdapter("SELECT d.ITEMID,iif(f.item_desc is null,e.Item_Desc,f.item_desc) as item_desc,d.Item_Qty,d.Order_Rate*d.Item_Qty as Item_Rate,d.COMP_TYPE FROM POS_ITEM_TRN_DATA d  left outer join POS_ITEM_Deviation f on d.ITEMID =f.ITEMID and d.ORDER_NO =f.ORDER_NO and d.S_NO =f.S_NO and d.dt=f.dt and d.posid=f.POSID,POS_ITEM_MST e  where  d.ITEMID=e.ID   and d.sts='Q' and d.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and d.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "'  and d.Comp_Type='" + cbocomptype.Text.Replace("'", "''") + "' and d.Order_No in(select Order_No from POS_ORDER_TRN_DATA where STS<>'C' and DT>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and DT<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "') ", global.conn);
									}
									else
									{
										da = new SqlDataAdapter("SELECT d.ITEMID,iif(f.item_desc is null,e.Item_Desc,f.item_desc) as item_desc,d.Item_Qty,d.Order_Rate*d.Item_Qty as Item_Rate,d.COMP_TYPE FROM POS_ITEM_TRN_DATA d  left outer join POS_ITEM_Deviation f on d.ITEMID =f.ITEMID and d.ORDER_NO =f.ORDER_NO and d.S_NO =f.S_NO and d.dt=f.dt and d.posid=f.POSID,POS_ITEM_MST e  where  d.ITEMID=e.ID and e.CATID in(select ID from POS_CAT_MST where GRPID='" + cbogroup.SelectedValue + "')   and d.sts='Q' and d.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and d.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "'  and d.Comp_Type='" + cbocomptype.Text.Replace("'", "''") + "' and d.Order_No in(select Order_No from POS_ORDER_TRN_DATA where STS<>'C' and DT>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and DT<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "') ", global.conn);
									}
								}
							}
							else
							{
								if (string.Compare(cbocomptype.Text, "") == 0)
								{
									if (string.Compare(cbogroup.Text, "") == 0)
									{
										// Outlets are limited through d.POSID, the outlet stored
										// on the item row.
										da = new SqlDataAdapter("SELECT d.ITEMID,iif(f.item_desc is null,e.Item_Desc,f.item_desc) as item_desc,d.Item_Qty,d.Order_Rate*d.Item_Qty as Item_Rate,d.COMP_TYPE FROM POS_ITEM_TRN_DATA d  left outer join POS_ITEM_Deviation f on d.ITEMID =f.ITEMID and d.ORDER_NO =f.ORDER_NO and d.S_NO =f.S_NO and d.dt=f.dt and d.posid=f.POSID,POS_ITEM_MST e  where  d.ITEMID=e.ID   and d.sts='Q' and d.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and d.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and d.POSID in(Select ID From POS_POS_MST where POS_DESC in(" + postring + "))  and d.Order_No in(select Order_No from POS_ORDER_TRN_DATA where STS<>'C' and DT>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and DT<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "')", global.conn);
									}
									else
									{
										da = new SqlDataAdapter("SELECT d.ITEMID,iif(f.item_desc is null,e.Item_Desc,f.item_desc) as item_desc,d.Item_Qty,d.Order_Rate*d.Item_Qty as Item_Rate,d.COMP_TYPE FROM POS_ITEM_TRN_DATA d  left outer join POS_ITEM_Deviation f on d.ITEMID =f.ITEMID and d.ORDER_NO =f.ORDER_NO and d.S_NO =f.S_NO and d.dt=f.dt and d.posid=f.POSID,POS_ITEM_MST e  where  d.ITEMID=e.ID and e.CATID in(select ID from POS_CAT_MST where GRPID='" + cbogroup.SelectedValue + "')   and d.sts='Q' and d.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and d.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and d.POSID in(Select ID From POS_POS_MST where POS_DESC in(" + postring + "))  and d.Order_No in(select Order_No from POS_ORDER_TRN_DATA where STS<>'C' and DT>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and DT<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "')", global.conn);
									}
								}
								else
								{
									if (string.Compare(cbogroup.Text, "") == 0)
									{
										da = new SqlDataAdapter("SELECT d.ITEMID,iif(f.item_desc is null,e.Item_Desc,f.item_desc) as item_desc,d.Item_Qty,d.Order_Rate*d.Item_Qty as Item_Rate,d.COMP_TYPE FROM POS_ITEM_TRN_DATA d  left outer join POS_ITEM_Deviation f on d.ITEMID =f.ITEMID and d.ORDER_NO =f.ORDER_NO and d.S_NO =f.S_NO and d.dt=f.dt and d.posid=f.POSID,POS_ITEM_MST e where d.ITEMID=e.ID and  d.sts='Q' and d.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and d.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and d.POSID in(Select ID from POS_POS_MST where POS_DESC in(" + postring + "))  and d.Comp_Type='" + cbocomptype.Text.Replace("'", "''") + "'  and d.Order_No in(select Order_No from POS_ORDER_TRN_DATA where STS<>'C' and DT>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and DT<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "')", global.conn);
									}
									else
									{
										da = new SqlDataAdapter("SELECT d.ITEMID,iif(f.item_desc is null,e.Item_Desc,f.item_desc) as item_desc,d.Item_Qty,d.Order_Rate*d.Item_Qty as Item_Rate,d.COMP_TYPE FROM POS_ITEM_TRN_DATA d  left outer join POS_ITEM_Deviation f on d.ITEMID =f.ITEMID and d.ORDER_NO =f.ORDER_NO and d.S_NO =f.S_NO and d.dt=f.dt and d.posid=f.POSID,POS_ITEM_MST e where d.ITEMID=e.ID and e.CATID in(select ID from POS_CAT_MST where GRPID='" + cbogroup.SelectedValue + "')   and  d.sts='Q' and d.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and d.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and d.POSID in(Select ID from pos_pos_mst where Pos_Desc in(" + postring + "))  and d.Comp_Type='" + cbocomptype.Text.Replace("'", "''") + "'  and d.Order_No in(select Order_No from POS_ORDER_TRN_DATA where STS<>'C' and DT>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and DT<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "')", global.conn);
									}
								}
							}
							// The deviation join and the order subquery make this query heavier,
							// so it gets 120 seconds.
							da.SelectCommand.CommandTimeout = 120;
							// Item-wise NC rows are filtered on the item status 'Q'. Orders whose
							// status is 'C' are excluded, so cancelled KOTs do not count as
							// complimentary.
							da.Fill(ds, "CompReport");
							// The DataSet is bound with its CompReport table.
							rpt.SetDataSource(ds);
							ds1 = new DataSet();
							ds1 = global.GetDataset("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", "tbl");
							da.Fill(ds1);
							rpt.Subreports[0].SetDataSource(ds1.Tables[0]);
							// The item-wise layout uses a formula named "hd" for its heading.
							rpt.DataDefinition.FormulaFields["hd"].Text = "'Item Wise NC Report from " + dateTimePicker1.Value.ToString("dd/MM/yyyy") + " to " + dateTimePicker2.Value.ToString("dd/MM/yyyy") + "'";
							global.objmain.showReportViewer(rpt);
						}
						else
						{
							//'NC report Detail
							rpt.Load(Application.StartupPath + "/RPT/rerP_COMP_REPORT_DETAIL.rpt");
							DataSet ds = new DataSet();
							DataSet ds1 = new DataSet();
							//'check pos,type and group
							if (string.Compare(postring, "") == 0)
							{
								if (string.Compare(cbocomptype.Text, "") == 0)
								{
									// Without filters, every NC order in the range is listed with
									// all its items.
									if (string.Compare(cbogroup.Text, "") == 0)
									{
										// This is the detail version of the NC query. Item names
										// come from the same deviation override as the item-wise
										// report, and the rows are ordered for printing.
										da = new SqlDataAdapter("SELECT a.DT,b.POS_Desc,a.Order_No,a.Tbl,a.Comp_Guest,a.Remark,d.ITEMID,iif(f.item_desc is null,e.Item_Desc,f.item_desc) as item_desc,d.Item_Qty,d.Item_Rate,a.Total,d.s_no,a.UID,a.Time,a.Bill_No FROM POS_Order_TRN_DATA a,POS_POS_MST b,POS_ITEM_TRN_DATA d left outer join POS_ITEM_Deviation f on d.ITEMID =f.ITEMID and d.ORDER_NO =f.ORDER_NO and d.S_NO =f.S_NO and d.dt=f.dt and d.posid=f.POSID,POS_ITEM_MST e  where  d.ITEMID=e.ID and   a.POSID=b.ID and a.order_No=d.Order_No and a.POSID=d.POSID and a.DT=d.dt  and a.sts='Q' and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' order by a.dt,a.Order_no,d.s_no", global.conn);
									}
									else
									{
										// d.Item_Rate is the stored rate here. The item-wise query
										// uses Order_Rate times quantity instead.
										da = new SqlDataAdapter("SELECT a.DT,b.POS_Desc,a.Order_No,a.Tbl,a.Comp_Guest,a.Remark,d.ITEMID,iif(f.item_desc is null,e.Item_Desc,f.item_desc) as item_desc,d.Item_Qty,d.Item_Rate,a.Total,d.s_no,a.UID,a.Time,a.Bill_No FROM POS_Order_TRN_DATA a,POS_POS_MST b,POS_ITEM_TRN_DATA d left outer join POS_ITEM_Deviation f on d.ITEMID =f.ITEMID and d.ORDER_NO =f.ORDER_NO and d.S_NO =f.S_NO and d.dt=f.dt and d.posid=f.POSID,POS_ITEM_MST e  where  d.ITEMID=e.ID and e.CATID in(select ID from POS_CAT_MST where GRPID='" + cbogroup.SelectedValue + "') and   a.POSID=b.ID and a.order_No=d.Order_No and a.POSID=d.POSID and a.DT=d.dt  and a.sts='Q' and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' order by a.dt,a.Order_no,d.s_no", global.conn);
									}
								}
								else
								{
									if (string.Compare(cbogroup.Text, "") == 0)
									{
										// Guest type is matched on the order's Comp_Guest.
										da = new SqlDataAdapter("SELECT a.DT,b.POS_Desc,a.Order_No,a.Tbl,a.Comp_Guest,a.Remark,d.ITEMID,iif(f.item_desc is null,e.Item_Desc,f.item_desc) as item_desc,d.Item_Qty,d.Item_Rate,a.Total,d.s_no,a.UID,a.Time,a.Bill_No FROM POS_Order_TRN_DATA a,POS_POS_MST b,POS_ITEM_TRN_DATA d left outer join POS_ITEM_Deviation f on d.ITEMID =f.ITEMID and d.ORDER_NO =f.ORDER_NO and d.S_NO =f.S_NO and d.dt=f.dt and d.posid=f.POSID,POS_ITEM_MST e   where  d.ITEMID=e.ID and   a.POSID=b.ID and a.order_No=d.Order_No and a.POSID=d.POSID and a.DT=d.dt  and a.sts='Q' and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "'  and a.Comp_Guest='" + cbocomptype.Text.Replace("'", "''") + "' order by a.dt,a.Order_no,d.s_no", global.conn);
									}
									else
									{
										da = new SqlDataAdapter("SELECT a.DT,b.POS_Desc,a.Order_No,a.Tbl,a.Comp_Guest,a.Remark,d.ITEMID,iif(f.item_desc is null,e.Item_Desc,f.item_desc) as item_desc,d.Item_Qty,d.Item_Rate,a.Total,d.s_no,a.UID,a.Time,a.Bill_No FROM POS_Order_TRN_DATA a,POS_POS_MST b,POS_ITEM_TRN_DATA d left outer join POS_ITEM_Deviation f on d.ITEMID =f.ITEMID and d.ORDER_NO =f.ORDER_NO and d.S_NO =f.S_NO and d.dt=f.dt and d.posid=f.POSID,POS_ITEM_MST e   where  d.ITEMID=e.ID and   e.CATID in(select ID from POS_CAT_MST where GRPID='" + cbogroup.SelectedValue + "') and  a.POSID=b.ID and a.order_No=d.Order_No and a.POSID=d.POSID and a.DT=d.dt  and a.sts='Q' and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "'  and a.Comp_Guest='" + cbocomptype.Text.Replace("'", "''") + "' order by a.dt,a.Order_no,d.s_no", global.conn);
									}
								}
							}
							else
							{
								if (string.Compare(cbocomptype.Text, "") == 0)
								{
									if (string.Compare(cbogroup.Text, "") == 0)
									{
										// With outlets ticked, these variants compare b.POS_Desc
										// directly. The join a.POSID=b.ID ties it to the order's
										// outlet.
										da = new SqlDataAdapter("SELECT a.DT,b.POS_Desc,a.Order_No,a.Tbl,a.Comp_Guest,a.Remark,d.ITEMID,iif(f.item_desc is null,e.Item_Desc,f.item_desc) as item_desc,d.Item_Qty,d.Item_Rate,a.Total,d.s_no,a.UID,a.Time,a.Bill_No FROM POS_Order_TRN_DATA a,POS_POS_MST b,POS_ITEM_TRN_DATA d  left outer join POS_ITEM_Deviation f on d.ITEMID =f.ITEMID and d.ORDER_NO =f.ORDER_NO and d.S_NO =f.S_NO and d.dt=f.dt and d.posid=f.POSID,POS_ITEM_MST e   where  d.ITEMID=e.ID and   a.POSID=b.ID and  a.order_No=d.Order_No and a.POSID=d.POSID and a.DT=d.dt  and a.sts='Q' and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.POS_Desc in(" + postring + ")  order by a.dt,a.Order_no,d.s_no", global.conn);
									}
									else
									{
										da = new SqlDataAdapter("SELECT a.DT,b.POS_Desc,a.Order_No,a.Tbl,a.Comp_Guest,a.Remark,d.ITEMID,iif(f.item_desc is null,e.Item_Desc,f.item_desc) as item_desc,d.Item_Qty,d.Item_Rate,a.Total,d.s_no,a.UID,a.Time,a.Bill_No FROM POS_Order_TRN_DATA a,POS_POS_MST b,POS_ITEM_TRN_DATA d  left outer join POS_ITEM_Deviation f on d.ITEMID =f.ITEMID and d.ORDER_NO =f.ORDER_NO and d.S_NO =f.S_NO and d.dt=f.dt and d.posid=f.POSID,POS_ITEM_MST e   where  d.ITEMID=e.ID and e.CATID in(select ID from POS_CAT_MST where GRPID='" + cbogroup.SelectedValue + "') and a.POSID=b.ID and  a.order_No=d.Order_No and a.POSID=d.POSID and a.DT=d.dt  and a.sts='Q' and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.POS_DESC in(" + postring + ")  order by a.dt,a.Order_no,d.s_no", global.conn);
									}
								}
								else
								{
									if (string.Compare(cbogroup.Text, "") == 0)
									{
										da = new SqlDataAdapter("SELECT a.DT,b.POS_Desc,a.Order_No,a.Tbl,a.Comp_Guest,a.Remark,d.ITEMID,iif(f.item_desc is null,e.Item_Desc,f.item_desc) as item_desc,d.Item_Qty,d.Item_Rate,a.Total,d.s_no,a.UID,a.Time,a.Bill_No FROM POS_Order_TRN_DATA a,POS_POS_MST b,POS_ITEM_TRN_DATA d  left outer join POS_ITEM_Deviation f on d.ITEMID =f.ITEMID and d.ORDER_NO =f.ORDER_NO and d.S_NO =f.S_NO and d.dt=f.dt and d.posid=f.POSID,POS_ITEM_MST e  where  d.ITEMID=e.ID and  a.POSID=b.ID and  a.order_No=d.Order_No and a.POSID=d.POSID and a.DT=d.dt  and a.sts='Q' and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.POS_DESC in(" + postring + ")  and a.Comp_Guest='" + cbocomptype.Text.Replace("'", "''") + "'  order by a.dt,a.Order_no,d.s_no", global.conn);
									}
									else
									{
										da = new SqlDataAdapter("SELECT a.DT,b.POS_Desc,a.Order_No,a.Tbl,a.Comp_Guest,a.Remark,d.ITEMID,iif(f.item_desc is null,e.Item_Desc,f.item_desc) as item_desc,d.Item_Qty,d.Item_Rate,a.Total,d.s_no,a.UID,a.Time,a.Bill_No FROM POS_Order_TRN_DATA a,POS_POS_MST b,POS_ITEM_TRN_DATA d  left outer join POS_ITEM_Deviation f on d.ITEMID =f.ITEMID and d.ORDER_NO =f.ORDER_NO and d.S_NO =f.S_NO and d.dt=f.dt and d.posid=f.POSID,POS_ITEM_MST e  where  d.ITEMID=e.ID and  e.CATID in(select ID from POS_CAT_MST where GRPID='" + cbogroup.SelectedValue + "') and a.POSID=b.ID and  a.order_No=d.Order_No and a.POSID=d.POSID and a.DT=d.dt  and a.sts='Q' and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.POS_DESC in(" + postring + ")  and a.Comp_Guest='" + cbocomptype.Text.Replace("'", "''") + "'  order by a.dt,a.Order_no,d.s_no", global.conn);
									}
								}
							}
							// The detail query gets the 120-second timeout, like the item-wise
							// one.
							da.SelectCommand.CommandTimeout = 120;
							da.Fill(ds, "CompReport");
							rpt.SetDataSource(ds);
							ds1 = new DataSet();
							ds1 = global.GetDataset("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", "tbl");
							da.Fill(ds1);
							rpt.Subreports[0].SetDataSource(ds1.Tables[0]);
							// The heading formula is header, and its text names the detail view.
							rpt.DataDefinition.FormulaFields["header"].Text = "'NC Report(Detail) from " + dateTimePicker1.Value.ToString("dd/MM/yyyy") + " to " + dateTimePicker2.Value.ToString("dd/MM/yyyy") + "'";
							global.objmain.showReportViewer(rpt);
						}
					}
				}
				else if (global.objmain.Get_reportflag() == "ORDCAN")
				{
					// oder cancel  if not generated bill
					CrystalDecisions.CrystalReports.Engine.ReportDocument rpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
					SqlCommand cmd = new SqlCommand();
					string Tax = "";
					string tax1 = "";
					string tax2 = "";
					// The Tax, tax1 and tax2 locals above are not read in this branch.
					if (optSummary.Checked)
					{
						//'kot cancel summary to bill generation
						rpt.Load(Application.StartupPath + "/RPT/RERP_ORDER_CANCELLATION_SUMMARY.rpt");
						DataSet ds = new DataSet();
						DataSet ds1 = new DataSet();
						// OrderCancel has the KOT-style columns up to Cantime. The summary fills
						// only order-level fields and leaves the item columns null.
						DataTable OrderCancel = new DataTable("OrderCancel");

						OrderCancel.Columns.Add("DT", typeof(DateTime));
						OrderCancel.Columns.Add("POSdesc", typeof(string));
						OrderCancel.Columns.Add("orderno", typeof(string));
						OrderCancel.Columns.Add("tbl", typeof(string));
						OrderCancel.Columns.Add("ncguest", typeof(string));
						OrderCancel.Columns.Add("remark", typeof(string));
						// itemid is an int column, and only the detail view below fills it.
						OrderCancel.Columns.Add("itemid", typeof(int));
						OrderCancel.Columns.Add("itemname", typeof(string));
						OrderCancel.Columns.Add("itemqty", typeof(double));
						OrderCancel.Columns.Add("itemrate", typeof(double));
						OrderCancel.Columns.Add("sn", typeof(int));
						OrderCancel.Columns.Add("uid", typeof(string));
						OrderCancel.Columns.Add("time", typeof(string));
						OrderCancel.Columns.Add("Cantime", typeof(string));
						//'check pos
						if (string.Compare(postring, "") == 0)
						{
							// Cancelled KOTs are orders with sts='C' that never got a bill number.
							// Items are outer-joined, so an order with no item rows still appears
							// once.
							da = new SqlDataAdapter("SELECT a.POSID,a.DT,b.POS_Desc,a.Order_No,a.Tbl,a.Comp_Guest,a.Remark,d.ITEMID,d.Item_Qty,d.Item_Rate,a.Total,d.s_no,a.UID,a.Time,a.DV_Time FROM POS_Order_TRN_DATA a left outer join POS_ITEM_TRN_DATA d on   a.order_No=d.Order_No and a.POSID=d.POSID and a.DT=d.dt left outer join POS_POS_MST b on a.POSID=b.ID   where a.Bill_No is null and a.sts='C' and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' order by a.dt,a.Order_no,d.s_no", global.conn);
						}
						else
						{
							// With outlets ticked, the list is matched through a.POSID, so orders
							// whose outlet record is missing are then excluded.
							da = new SqlDataAdapter("SELECT a.POSID,a.DT, b.POS_Desc, a.Order_No, a.Tbl, a.Comp_Guest, a.Remark, d.ITEMID, d.Item_Qty, d.Item_Rate, a.Total, d.s_no, a.UID, a.Time, a.DV_Time FROM POS_Order_TRN_DATA a left outer join POS_ITEM_TRN_DATA d on   a.order_No = d.Order_No and a.POSID = d.POSID and a.DT = d.dt left outer join POS_POS_MST b on a.POSID = b.ID   where a.Bill_No is null and a.sts='C' and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and a.POSID in(Select ID From POS_POS_MST where POS_DESC in(" + postring + "))  order by a.dt,a.Order_no,d.s_no", global.conn);
						}
						// The table name given to this fill does not reach the layout. Only the
						// OrderCancel table built below is bound.
						da.Fill(ds, "CompReport");
						if (ds.Tables[0].Rows.Count > 0)
						{
							// Maximum is the number of joined rows, so an order with three items
							// counts as three steps.
							progressBar1.Maximum = ds.Tables[0].Rows.Count;
						}
						// The summary keeps one output row per joined row, with no item columns.
						// An order with several items therefore gives several identical lines, and
						// the layout is left to group them.
						foreach (DataRow dr1 in ds.Tables[0].Rows)
						{
							progressBar1.Value = progressBar1.Value + 1;
							DataRow dr = OrderCancel.NewRow();
							dr["dt"] = Convert.ToDateTime(dr1["dt"]);
							dr["posdesc"] = dr1["pos_desc"].ToString();
							dr["orderno"] = dr1["order_No"].ToString();
							dr["tbl"] = dr1["tbl"].ToString();
							// comp_Guest fills ncguest, the same guest-type field that the NC
							// reports use.
							dr["ncguest"] = dr1["comp_Guest"].ToString();
							dr["remark"] = dr1["remark"].ToString();
							// uid is turned into a user name through findusername.
							dr["uid"] = findusername(dr1["uid"].ToString());
							dr["time"] = Convert.ToDateTime(dr1["time"]).ToString("HH:mm");
							// A missing cancel time leaves Cantime null instead of failing the
							// conversion.
							if (dr1["DV_Time"].ToString() != "")
							{
								dr["cantime"] = Convert.ToDateTime(dr1["DV_Time"]).ToString("HH:mm");
							}
							OrderCancel.Rows.Add(dr);
						}
						// The built table is bound, not ds.
						rpt.SetDataSource(OrderCancel);
						ds1 = new DataSet();
						ds1 = global.GetDataset("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", "tbl");
						da.Fill(ds1);
						rpt.Subreports[0].SetDataSource(ds1.Tables[0]);
						// The summary heading calls these KOT cancellations.
						rpt.DataDefinition.FormulaFields["header"].Text = "'KOT Cancellation Report(Summary) from " + dateTimePicker1.Value.ToString("dd/MM/yyyy") + " to " + dateTimePicker2.Value.ToString("dd/MM/yyyy") + "'";
						global.objmain.showReportViewer(rpt);
					}
					else
					{
						// The detail view loads its own layout but builds the same OrderCancel
						// shape as the summary.
						rpt.Load(Application.StartupPath + "/RPT/RERP_ORDER_CANCELLATION_DETAIL.rpt");
						DataSet ds = new DataSet();
						DataSet ds1 = new DataSet();
						DataTable OrderCancel = new DataTable("OrderCancel");

						OrderCancel.Columns.Add("DT", typeof(DateTime));
						OrderCancel.Columns.Add("POSdesc", typeof(string));
						OrderCancel.Columns.Add("orderno", typeof(string));
						OrderCancel.Columns.Add("tbl", typeof(string));
						OrderCancel.Columns.Add("ncguest", typeof(string));
						OrderCancel.Columns.Add("remark", typeof(string));
						OrderCancel.Columns.Add("itemid", typeof(int));
						OrderCancel.Columns.Add("itemname", typeof(string));
						OrderCancel.Columns.Add("itemqty", typeof(double));
						OrderCancel.Columns.Add("itemrate", typeof(double));
						OrderCancel.Columns.Add("sn", typeof(int));
						OrderCancel.Columns.Add("uid", typeof(string));
						OrderCancel.Columns.Add("time", typeof(string));
						OrderCancel.Columns.Add("Cantime", typeof(string));
						// check pos
						if (string.Compare(postring, "") == 0)
						{
							// The detail query is the same as the summary's. The difference lies
							// in the loop, which fills the item fields and skips item-less orders.
							da = new SqlDataAdapter("SELECT a.POSID,a.DT,b.POS_Desc,a.Order_No,a.Tbl,a.Comp_Guest,a.Remark,d.ITEMID,d.Item_Qty,d.Item_Rate,a.Total,d.s_no,a.UID,a.Time,a.DV_Time FROM POS_Order_TRN_DATA a left outer join POS_ITEM_TRN_DATA d on   a.order_No=d.Order_No and a.POSID=d.POSID and a.DT=d.dt left outer join POS_POS_MST b on a.POSID=b.ID   where a.Bill_No is null and a.sts='C' and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' order by a.dt,a.Order_no,d.s_no", global.conn);
						}
						else
						{
							da = new SqlDataAdapter("SELECT a.POSID,a.DT, b.POS_Desc, a.Order_No, a.Tbl, a.Comp_Guest, a.Remark, d.ITEMID, d.Item_Qty, d.Item_Rate, a.Total, d.s_no, a.UID, a.Time, a.DV_Time FROM POS_Order_TRN_DATA a left outer join POS_ITEM_TRN_DATA d on   a.order_No = d.Order_No and a.POSID = d.POSID and a.DT = d.dt left outer join POS_POS_MST b on a.POSID = b.ID   where a.Bill_No is null and a.sts='C' and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and a.POSID in(Select ID From POS_POS_MST where POS_DESC in(" + postring + "))  order by a.dt,a.Order_no,d.s_no", global.conn);
						}
						// The fill uses the name CompReport, which again does not reach the
						// layout.
						da.Fill(ds, "CompReport");
						if (ds.Tables[0].Rows.Count > 0)
						{
							progressBar1.Maximum = ds.Tables[0].Rows.Count;
						}
						// Orders without items add no row here. An order cancelled before any item
						// was keyed therefore appears only in the summary view.
						foreach (DataRow dr1 in ds.Tables[0].Rows)
						{
							// Orders with no item rows are skipped in the detail view, so
							// Convert.ToInt32 on the item id never sees a blank.
							if (dr1["Itemid"].ToString() != "" & dr1["Itemid"].ToString() != "")
							{
								// The bar only advances for rows that have items, so it may stop
								// short of Maximum.
								progressBar1.Value = progressBar1.Value + 1;
								DataRow dr = OrderCancel.NewRow();
								dr["dt"] = Convert.ToDateTime(dr1["dt"]);
								dr["posdesc"] = dr1["pos_desc"].ToString();
								dr["orderno"] = dr1["order_No"].ToString();
								dr["tbl"] = dr1["tbl"].ToString();
								dr["ncguest"] = dr1["comp_Guest"].ToString();
								dr["remark"] = dr1["remark"].ToString();
								dr["itemid"] = dr1["Itemid"].ToString();
								// finditemdesc gets the item, order, serial and outlet of the
								// cancelled line.
								dr["itemname"] = finditemdesc(Convert.ToInt32(dr1["Itemid"]), dr1["Order_No"].ToString(), dr1["s_no"].ToString(), dr1["posid"].ToString());
								dr["itemqty"] = dr1["item_Qty"].ToString();
								// Item_Rate is the stored rate. The layout gets quantity and rate
								// as separate fields.
								dr["itemrate"] = dr1["Item_Rate"].ToString();
								dr["sn"] = dr1["s_no"].ToString();
								dr["uid"] = findusername(dr1["uid"].ToString());
								dr["time"] = Convert.ToDateTime(dr1["time"]).ToString("HH:mm");
								if (dr1["DV_Time"].ToString() != "")
								{
									// The cancel time comes from the order's DV_Time and is kept
									// as HH:mm.
									dr["cantime"] = Convert.ToDateTime(dr1["DV_Time"]).ToString("HH:mm");
								}
								OrderCancel.Rows.Add(dr);
							}
						}
						// The detail table is bound directly.
						rpt.SetDataSource(OrderCancel);
						ds1 = new DataSet();
						ds1 = global.GetDataset("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", "tbl");
						da.Fill(ds1);
						rpt.Subreports[0].SetDataSource(ds1.Tables[0]);
						// The detail heading calls these VOID KOTs, while the summary calls them
						// KOT Cancellation.
						rpt.DataDefinition.FormulaFields["header"].Text = "'VOID KOT Report(Detail) from " + dateTimePicker1.Value.ToString("dd/MM/yyyy") + " to " + dateTimePicker2.Value.ToString("dd/MM/yyyy") + "'";
						global.objmain.showReportViewer(rpt);
					}
				}
				else if (global.objmain.Get_reportflag() == "ORDPEN")
				{
					// pending order/ to generate bill
					CrystalDecisions.CrystalReports.Engine.ReportDocument rpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
					SqlCommand cmd = new SqlCommand();
					string Tax = "";
					string tax1 = "";
					string tax2 = "";
					// The summary and detail views below run the same query and build the same
					// table. They differ only in the layout file and the heading.
					if (optSummary.Checked)
					{
						rpt.Load(Application.StartupPath + "/RPT/RERP_ORDER_PENDING_ORDER_SUMMARY.rpt");
						DataSet ds = new DataSet();
						DataSet ds1 = new DataSet();
						// OrdPending stops at the time column. The query selects DV_Time, but it
						// is not copied, because the table has no column for it.
						DataTable OrdPending = new DataTable("OrdPending");

						OrdPending.Columns.Add("DT", typeof(DateTime));
						OrdPending.Columns.Add("POSdesc", typeof(string));
						OrdPending.Columns.Add("orderno", typeof(string));
						OrdPending.Columns.Add("tbl", typeof(string));
						OrdPending.Columns.Add("ncguest", typeof(string));
						OrdPending.Columns.Add("remark", typeof(string));
						OrdPending.Columns.Add("itemid", typeof(int));
						OrdPending.Columns.Add("itemname", typeof(string));
						OrdPending.Columns.Add("itemqty", typeof(double));
						OrdPending.Columns.Add("itemrate", typeof(double));
						OrdPending.Columns.Add("sn", typeof(int));
						OrdPending.Columns.Add("uid", typeof(string));
						OrdPending.Columns.Add("time", typeof(string));
						//'check pos
						if (string.Compare(postring, "") == 0)
						{
							// Pending KOTs are open orders (sts='O') with no bill yet. Inner joins
							// drop any order that has no items.
							da = new SqlDataAdapter("SELECT a.posid,a.DT,b.POS_Desc,a.Order_No,a.Tbl,a.Comp_Guest,a.Remark,d.ITEMID,d.Item_Qty,d.Item_Rate,a.Total,d.s_no,a.UID,a.Time,a.DV_Time FROM POS_Order_TRN_DATA a,POS_POS_MST b,POS_ITEM_TRN_DATA d where  a.POSID=b.ID and a.order_No=d.Order_No and a.POSID=d.POSID and a.DT=d.dt  and a.Bill_No is null and a.sts='O' and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' order by a.dt,a.Order_no,d.s_no", global.conn);
						}
						else
						{
							da = new SqlDataAdapter("SELECT a.posid,a.DT,b.POS_Desc,a.Order_No,a.Tbl,a.Comp_Guest,a.Remark,d.ITEMID,d.Item_Qty,d.Item_Rate,a.Total,d.s_no,a.UID,a.Time,a.DV_Time FROM POS_Order_TRN_DATA a,POS_POS_MST b,POS_ITEM_TRN_DATA d where  a.POSID=b.ID and  a.order_No=d.Order_No and a.POSID=d.POSID and a.DT=d.dt  and a.Bill_No is null and a.sts='O' and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and a.POSID in(Select ID From POS_POS_MST where POS_DESC in(" + postring + "))  order by a.dt,a.Order_no,d.s_no", global.conn);
						}
						// Open orders over a long range can be many, so the query gets 120
						// seconds.
						da.SelectCommand.CommandTimeout = 120;
						// The layout is not bound to the name CompReport. OrdPending is the table
						// it receives.
						da.Fill(ds, "CompReport");
						if (ds.Tables[0].Rows.Count > 0)
						{
							progressBar1.Maximum = ds.Tables[0].Rows.Count;
						}
						foreach (DataRow dr1 in ds.Tables[0].Rows)
						{
							// Each joined item row adds one step to the bar.
							progressBar1.Value = progressBar1.Value + 1;
							DataRow dr = OrdPending.NewRow();
							dr["dt"] = Convert.ToDateTime(dr1["dt"]);
							dr["posdesc"] = dr1["pos_desc"].ToString();
							dr["orderno"] = dr1["order_No"].ToString();
							dr["tbl"] = dr1["tbl"].ToString();
							dr["ncguest"] = dr1["comp_Guest"].ToString();
							dr["remark"] = dr1["remark"].ToString();
							dr["itemid"] = dr1["Itemid"].ToString();
							// No blank check comes before converting ITEMID, because the inner
							// joins only return rows that have an item record.
							dr["itemname"] = finditemdesc(Convert.ToInt32(dr1["Itemid"]), dr1["Order_No"].ToString(), dr1["s_no"].ToString(), dr1["posid"].ToString());
							dr["itemqty"] = dr1["item_Qty"].ToString();
							dr["itemrate"] = dr1["Item_Rate"].ToString();
							dr["sn"] = dr1["s_no"].ToString();
							dr["uid"] = findusername(dr1["uid"].ToString());
							dr["time"] = Convert.ToDateTime(dr1["time"]).ToString("HH:mm");
							OrdPending.Rows.Add(dr);
						}
						// The built table is bound, not ds.
						rpt.SetDataSource(OrdPending);
						ds1 = new DataSet();
						ds1 = global.GetDataset("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", "tbl");
						da.Fill(ds1);
						rpt.Subreports[0].SetDataSource(ds1.Tables[0]);
						rpt.DataDefinition.FormulaFields["header"].Text = "'Pending KOT Report(Summary) from " + dateTimePicker1.Value.ToString("dd/MM/yyyy") + " to " + dateTimePicker2.Value.ToString("dd/MM/yyyy") + "'";
						// The flag formula tells the layout to print in pending mode.
						rpt.DataDefinition.FormulaFields["flag"].Text = "'P'";
						global.objmain.showReportViewer(rpt);
					}
					else
					{
						rpt.Load(Application.StartupPath + "/RPT/RERP_ORDER_PENDING_ORDER_DETAIL.rpt");
						DataSet ds = new DataSet();
						DataSet ds1 = new DataSet();
						DataTable OrdPending = new DataTable("OrdPending");

						OrdPending.Columns.Add("DT", typeof(DateTime));
						OrdPending.Columns.Add("POSdesc", typeof(string));
						OrdPending.Columns.Add("orderno", typeof(string));
						OrdPending.Columns.Add("tbl", typeof(string));
						OrdPending.Columns.Add("ncguest", typeof(string));
						OrdPending.Columns.Add("remark", typeof(string));
						OrdPending.Columns.Add("itemid", typeof(int));
						OrdPending.Columns.Add("itemname", typeof(string));
						OrdPending.Columns.Add("itemqty", typeof(double));
						OrdPending.Columns.Add("itemrate", typeof(double));
						OrdPending.Columns.Add("sn", typeof(int));
						OrdPending.Columns.Add("uid", typeof(string));
						OrdPending.Columns.Add("time", typeof(string));
						//'check pos
						if (string.Compare(postring, "") == 0)
						{
							// This is the same query as in the summary view above.
							da = new SqlDataAdapter("SELECT a.posid,a.DT,b.POS_Desc,a.Order_No,a.Tbl,a.Comp_Guest,a.Remark,d.ITEMID,d.Item_Qty,d.Item_Rate,a.Total,d.s_no,a.UID,a.Time,a.DV_Time FROM POS_Order_TRN_DATA a,POS_POS_MST b,POS_ITEM_TRN_DATA d where  a.POSID=b.ID and a.order_No=d.Order_No and a.POSID=d.POSID and a.DT=d.dt  and a.Bill_No is null and a.sts='O' and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' order by a.dt,a.Order_no,d.s_no", global.conn);
						}
						else
						{
							da = new SqlDataAdapter("SELECT a.posid,a.DT,b.POS_Desc,a.Order_No,a.Tbl,a.Comp_Guest,a.Remark,d.ITEMID,d.Item_Qty,d.Item_Rate,a.Total,d.s_no,a.UID,a.Time,a.DV_Time FROM POS_Order_TRN_DATA a,POS_POS_MST b,POS_ITEM_TRN_DATA d where  a.POSID=b.ID and  a.order_No=d.Order_No and a.POSID=d.POSID and a.DT=d.dt  and a.Bill_No is null and a.sts='O' and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and a.POSID in(Select ID From POS_POS_MST where POS_DESC in(" + postring + "))  order by a.dt,a.Order_no,d.s_no", global.conn);
						}
						da.SelectCommand.CommandTimeout = 120;
						da.Fill(ds, "CompReport");
						if (ds.Tables[0].Rows.Count > 0)
						{
							progressBar1.Maximum = ds.Tables[0].Rows.Count;
						}
						foreach (DataRow dr1 in ds.Tables[0].Rows)
						{
							progressBar1.Value = progressBar1.Value + 1;
							DataRow dr = OrdPending.NewRow();
							dr["dt"] = Convert.ToDateTime(dr1["dt"]);
							dr["posdesc"] = dr1["pos_desc"].ToString();
							dr["orderno"] = dr1["order_No"].ToString();
							dr["tbl"] = dr1["tbl"].ToString();
							dr["ncguest"] = dr1["comp_Guest"].ToString();
							dr["remark"] = dr1["remark"].ToString();
							dr["itemid"] = dr1["Itemid"].ToString();
							dr["itemname"] = finditemdesc(Convert.ToInt32(dr1["Itemid"]), dr1["Order_No"].ToString(), dr1["s_no"].ToString(), dr1["posid"].ToString());
							dr["itemqty"] = dr1["item_Qty"].ToString();
							dr["itemrate"] = dr1["Item_Rate"].ToString();
							dr["sn"] = dr1["s_no"].ToString();
							dr["uid"] = findusername(dr1["uid"].ToString());
							dr["time"] = Convert.ToDateTime(dr1["time"]).ToString("HH:mm");
							OrdPending.Rows.Add(dr);
						}
						rpt.SetDataSource(OrdPending);
						ds1 = new DataSet();
						ds1 = global.GetDataset("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", "tbl");
						da.Fill(ds1);
						rpt.Subreports[0].SetDataSource(ds1.Tables[0]);
						rpt.DataDefinition.FormulaFields["header"].Text = "'Pending KOT Report(Detail) from " + dateTimePicker1.Value.ToString("dd/MM/yyyy") + " to " + dateTimePicker2.Value.ToString("dd/MM/yyyy") + "'";
						rpt.DataDefinition.FormulaFields["flag"].Text = "'P'";
						global.objmain.showReportViewer(rpt);
					}
				}
				else if (global.objmain.Get_reportflag() == "BLCHK")
				{
					// bill checklist report
					CrystalDecisions.CrystalReports.Engine.ReportDocument rpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
					SqlCommand cmd = new SqlCommand();
					// RERP_BILL_CHECKLIST is a ReportDocument subclass, so no .rpt file is loaded
					// for it.
					rpt = new RERP_BILL_CHECKLIST();
					DataSet ds = new DataSet();
					DataSet ds1 = new DataSet();
					// check pos
					if (string.Compare(postring, "") == 0)
					{
						// The CASE turns one-letter bill status codes into text for printing. Any
						// other code prints as null. Cancelled bills (sts 'C') are excluded, and
						// money columns are cast to float to match the layout's numeric fields.
						da = new SqlDataAdapter("SELECT a.DT,a.Time,a.Bill_no as BillNo,case a.sts when 'B' then 'Pending' when 'P' then 'Paid' when 'C' then 'Cancelled' when 'Q' then 'NC' when 'R' then 'Return' end  as Status,convert(float,a.Total) as Amt,convert(float,Taxable) as Taxable,convert(float,NonTaxable) as Nontax,convert(float,TAX1) as Tax1,convert(float,TAX2) as Tax2,convert(float,TAX3) as Tax3,convert(float,TAX4) as Tax4,convert(float,Disc) as Discount,a.UID,POS_DESC as POS,d.Order_no as orderno,d.ITEMID as code,e.ITEM_DESC as [desc],d.ITEM_QTY as qty,d.ITEM_RATE as rate,d.ITEM_DISC as dis,c.Tbl,c.Stw,C.Time as OrdTime,c.UID as OrdUID,c.pax,a.Remark FROM POS_BILL_TRN_DATA a,POS_POS_MST b,POS_ORDER_TRN_DATA c,POS_ITEM_TRN_DATA d,POS_ITEM_MST e where d.ITEMID=e.ID and  a.posid=b.id and a.posid=c.posid and a.DT=c.dt and a.Bill_No=c.Bill_No and c.posid=d.posid and c.dt=d.dt and c.Order_no=d.Order_No and a.sts<>'C' and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "'", global.conn);
					}
					else
					{
						// With outlets ticked, the bill's own a.posid is matched. Orders and items
						// follow it through the joins on posid and date.
						da = new SqlDataAdapter("SELECT a.DT,a.Time,a.Bill_no as BillNo,case a.sts when 'B' then 'Pending' when 'P' then 'Paid' when 'C' then 'Cancelled' when 'Q' then 'NC' when 'R' then 'Return' end  as Status,convert(float,a.Total) as Amt,convert(float,Taxable) as Taxable,convert(float,NonTaxable) as Nontax,convert(float,TAX1) as Tax1,convert(float,TAX2) as Tax2,convert(float,TAX3) as Tax3,convert(float,TAX4) as Tax4,convert(float,Disc) as Discount,a.UID,POS_DESC as POS,d.Order_no as orderno,d.ITEMID as code,e.ITEM_DESC as [desc],d.ITEM_QTY as qty,d.ITEM_RATE as rate,d.ITEM_DISC as dis,c.Tbl,c.Stw,C.Time as OrdTime,c.UID as OrdUID,c.pax,a.Remark FROM POS_BILL_TRN_DATA a,POS_POS_MST b,POS_ORDER_TRN_DATA c,POS_ITEM_TRN_DATA d,POS_ITEM_MST e where d.ITEMID=e.ID and a.posid=b.id and a.posid=c.posid and a.DT=c.dt and a.Bill_No=c.Bill_No and c.posid=d.posid and c.dt=d.dt and c.Order_no=d.Order_No and a.sts<>'C' and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and a.posid in(Select ID From POS_POS_MST where POS_DESC in(" + postring + "))", global.conn);
					}
					// The checklist joins five tables for each item, so it gets 120 seconds.
					da.SelectCommand.CommandTimeout = 120;
					// The table name "SalesReportItemWise" must match the table the checklist
					// layout is built on.
					da.Fill(ds, "SalesReportItemWise");
					rpt.SetDataSource(ds);
					ds1 = new DataSet();
					ds1 = global.GetDataset("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", "tbl");
					da.Fill(ds1);
					rpt.Subreports[0].SetDataSource(ds1.Tables[0]);
					// Detail or summary changes only the heading and RO. The same rows are bound
					// for both.
					if (optDetail.Checked == true)
					{
						//detail on bill checklist
						rpt.DataDefinition.FormulaFields["header"].Text = "'Bill Checklist Report(Detail) from " + dateTimePicker1.Value.ToString("dd/MM/yyyy") + " to " + dateTimePicker2.Value.ToString("dd/MM/yyyy") + "'";
						// RO is 'N' for detail and 'Y' for summary. The same checklist layout uses
						// it to show or hide item lines.
						rpt.DataDefinition.FormulaFields["RO"].Text = "'N'";
					}
					else
					{
						rpt.DataDefinition.FormulaFields["header"].Text = "'Bill Checklist Report(Summary) from " + dateTimePicker1.Value.ToString("dd/MM/yyyy") + " to " + dateTimePicker2.Value.ToString("dd/MM/yyyy") + "'";
						rpt.DataDefinition.FormulaFields["RO"].Text = "'Y'";
					}
					// Operation types O and G both print in the 'O' style. Every other type prints
					// as retail ('R').
					if (global.objmain.Get_OperationType() == "O" | global.objmain.Get_OperationType() == "G")
					{
						rpt.DataDefinition.FormulaFields["Retail"].Text = "'O'";
					}
					else
					{
						rpt.DataDefinition.FormulaFields["Retail"].Text = "'R'";
					}
					// All three formulas are set before the viewer is opened.
					global.objmain.showReportViewer(rpt);
				}
				// This is a plain if, not else-if. It is still reached after the branches above,
				// but it only runs when the flag is BILLCAN.
				if (global.objmain.Get_reportflag() == "BILLCAN")
				{
					// bill cancel report
					CrystalDecisions.CrystalReports.Engine.ReportDocument rpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
					SqlCommand cmd = new SqlCommand();
					string Tax = "";
					string tax1 = "";
					string tax2 = "";
					string tax3 = "";
					// optSummary picks the summary, which is bound straight to the query result.
					// Otherwise the detail table is built in code.
					if (optSummary.Checked == true)
					{
						//summary report
						rpt.Load(Application.StartupPath + "/RPT/rerP_Bill_Cancellation_Summary.rpt");
						DataSet ds = new DataSet();
						DataSet ds1 = new DataSet();
						if (string.Compare(postring, "") == 0)
						{
							// Cancelled bills are those with sts='C'. AUID and DV_Time are the
							// user and time of the cancellation as stored on the bill.
							da = new SqlDataAdapter("SELECT a.DT,b.POS_Desc,a.Bill_No,a.Remark as [Remark],a.Total,a.UID,a.Time,a.AUID,a.DV_Time,a.Tbl FROM POS_BILL_TRN_DATA a,POS_POS_MST b where a.POSID=b.ID and a.sts='C' and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' order by a.dt,a.Bill_no", global.conn);
						}
						else
						{
							// The outlet list is applied through an ID subquery on a.POSID.
							da = new SqlDataAdapter("SELECT a.DT,b.POS_Desc,a.Bill_No,a.Remark as [Remark],a.Total,a.UID,a.Time,a.AUID,a.DV_Time,a.Tbl  FROM POS_BILL_TRN_DATA a,POS_POS_MST b where a.POSID=b.ID and a.sts='C' and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' and a.POSID in(Select ID From POS_POS_MST where POS_DESC in(" + postring + "))  order by a.dt,a.Bill_no", global.conn);
						}
						da.SelectCommand.CommandTimeout = 120;
						da.Fill(ds, "CompReport");
						// This summary binds the DataSet straight from the query, so the layout
						// reads the column names of the SELECT, including the [Remark] alias.
						rpt.SetDataSource(ds);
						ds1 = new DataSet();
						ds1 = global.GetDataset("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", "tbl");
						da.Fill(ds1);
						rpt.Subreports[0].SetDataSource(ds1.Tables[0]);
						rpt.DataDefinition.FormulaFields["header"].Text = "'Bill Cancellation Report(Summary) from " + dateTimePicker1.Value.ToString("dd/MM/yyyy") + " to " + dateTimePicker2.Value.ToString("dd/MM/yyyy") + "'";
						global.objmain.showReportViewer(rpt);
					}
					else
					{
						// The detail rows are built in code, so each cancelled bill can be
						// expanded into its items through its orders.
						rpt.Load(Application.StartupPath + "/RPT/rerP_Bill_Cancellation_Detail.rpt");
						DataSet ds = new DataSet();
						DataSet ds1 = new DataSet();
						// CompReport is built here row by row. The pending bill detail below
						// builds the same columns for the same layout file.
						DataTable CompReport = new DataTable("CompReport");

						CompReport.Columns.Add("DT", typeof(DateTime));
						CompReport.Columns.Add("POS_Desc", typeof(string));
						CompReport.Columns.Add("Bill_No", typeof(string));
						CompReport.Columns.Add("Remark", typeof(string));
						CompReport.Columns.Add("Item_Code", typeof(string));
						CompReport.Columns.Add("Item_Desc", typeof(string));
						CompReport.Columns.Add("Item_Qty", typeof(double));
						CompReport.Columns.Add("Item_Rate", typeof(double));
						CompReport.Columns.Add("Total", typeof(double));
						CompReport.Columns.Add("s_no", typeof(int));
						CompReport.Columns.Add("UID", typeof(string));
						// Time and DV_Time are typed DateTime here, not text. The layout formats
						// them itself.
						CompReport.Columns.Add("Time", typeof(DateTime));
						CompReport.Columns.Add("AUID", typeof(string));
						CompReport.Columns.Add("DV_Time", typeof(DateTime));
						CompReport.Columns.Add("Tbl", typeof(string));
						// check pos
						if (string.Compare(postring, "") == 0)
						{
							// Only bill-level columns are read here. The loop fetches the items of
							// each bill.
							da = new SqlDataAdapter("SELECT a.POSID,a.DT,b.POS_Desc,a.Bill_No,a.Remark as [Remark],a.Total,a.UID,a.Time,a.AUID,a.DV_Time,a.TBL  FROM POS_Bill_TRN_DATA a,POS_POS_MST b where a.POSID=b.ID and a.sts='C' and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' order by a.dt,a.Bill_no", global.conn);
						}
						else
						{
							da = new SqlDataAdapter("SELECT a.POSID,a.DT,b.POS_Desc,a.Bill_No,a.Remark as [Remark],a.Total,a.UID,a.Time,a.AUID,a.DV_Time,a.TBL  FROM POS_Bill_TRN_DATA a,POS_POS_MST b where a.POSID=b.ID and a.sts='C' and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' and a.POSID in(Select ID from POS_POS_MST where POS_DESC in(" + postring + "))  order by a.dt,a.Bill_no", global.conn);
						}
						// The fill names the table CompReport in ds, and the rows are read through
						// Tables[0].
						da.Fill(ds, "CompReport");
						if (ds.Tables[0].Rows.Count > 0)
						{
							progressBar1.Maximum = ds.Tables[0].Rows.Count;
						}
						foreach (DataRow dr in ds.Tables[0].Rows)
						{
							// The bar counts bills, not item rows.
							progressBar1.Value = progressBar1.Value + 1;
							// Finds every order tied to the bill by date, bill number and outlet,
							// so the items of all its KOTs can be listed.
							SqlDataAdapter daOrder = new SqlDataAdapter("select Order_No from POS_Order_Trn_DATA where DT='" + Convert.ToDateTime(dr["DT"]).ToString("yyyy/MM/dd") + "' and Bill_No='" + dr["Bill_No"].ToString() + "' and POSID='" + dr["POSID"].ToString() + "'", global.conn);
							DataSet dsOrder = new DataSet();
							// Fill opens global.conn for this read if it is closed and closes it
							// again. These per-bill queries therefore work whatever state the
							// shared connection is in.
							daOrder.Fill(dsOrder);
							// A cancelled bill with no orders still gets one row, with blank item
							// fields and zero quantity, rate and serial. The bill is then listed
							// with its total.
							if (dsOrder.Tables[0].Rows.Count > 0)
							{
								// Each order of the bill is expanded in turn.
								foreach (DataRow dr1 in dsOrder.Tables[0].Rows)
								{
									// Each order sends its own item query, so a bill with three
									// KOTs makes one order query and three item queries.
									SqlDataAdapter daItem = new SqlDataAdapter("select ITEMID,Item_Desc,Item_Qty,Item_Rate,s_no from POS_ITEM_TRN_DATA a, POS_ITEM_MST b where a.ITEMID=b.ID and  DT='" + Convert.ToDateTime(dr["DT"]).ToString("yyyy/MM/dd") + "' and Order_No='" + dr1["Order_No"].ToString() + "' and POSID='" + dr["POSID"].ToString() + "'", global.conn);
									DataSet ds2 = new DataSet();
									daItem.Fill(ds2);
									foreach (DataRow dr2 in ds2.Tables[0].Rows)
									{
										// Each item row copies the bill fields from dr and the
										// item fields from dr2.
										DataRow drow = CompReport.NewRow();
										drow["DT"] = Convert.ToDateTime(dr["DT"]);
										drow["POS_Desc"] = dr["Pos_Desc"].ToString();
										drow["Bill_No"] = dr["Bill_No"].ToString();
										drow["Remark"] = dr["Remark"].ToString();
										// Item_Code is a text column here, so ITEMID is stored as
										// text without parsing.
										drow["Item_Code"] = dr2["ITEMID"].ToString();
										drow["Item_Desc"] = dr2["Item_Desc"].ToString();
										// The item values go through ToString and back to double.
										// This uses the current culture both ways, so it gives the
										// same number back.
										drow["Item_Qty"] = Convert.ToDouble(dr2["Item_Qty"].ToString());
										drow["Item_Rate"] = Convert.ToDouble(dr2["Item_Rate"].ToString());
										// The bill total is repeated on every item row. The layout
										// must not add it up per item. For example, a 3-item bill
										// of 600 carries 600 on each of the three rows.
										drow["Total"] = Convert.ToDouble(dr["Total"].ToString());
										// UID and AUID are both turned into user names here.
										drow["UID"] = findusername(dr["UID"].ToString());
										// Time is stored as a full DateTime here, not the HH:mm
										// text used by the KOT tables.
										drow["Time"] = Convert.ToDateTime(dr["Time"].ToString());
										drow["AUID"] = findusername(dr["AUID"].ToString());
										drow["Tbl"] = dr["Tbl"].ToString();
										// An empty DV_Time leaves the column null. Otherwise the
										// text is converted back to a DateTime by the typed
										// column.
										if (dr["DV_Time"].ToString() != "")
										{
											drow["DV_Time"] = dr["DV_Time"].ToString();
										}
										// s_no is parsed with Convert.ToInt32, so a blank serial
										// ends the run in the catch block.
										drow["s_no"] = Convert.ToInt32(dr2["s_no"].ToString());
										CompReport.Rows.Add(drow);
									}
								}
							}
							else
							{
								// This fallback row keeps a cancelled bill visible in the report
								// when the bill has no orders.
								DataRow drow = CompReport.NewRow();
								drow["DT"] = Convert.ToDateTime(dr["DT"]);
								drow["POS_Desc"] = dr["Pos_Desc"].ToString();
								drow["Bill_No"] = dr["Bill_No"].ToString();
								drow["Remark"] = dr["Remark"].ToString();
								drow["Item_Code"] = "";
								drow["Item_Desc"] = "";
								// Zero quantity and zero rate keep the double columns filled on
								// the fallback row.
								drow["Item_Qty"] = 0;
								drow["Item_Rate"] = 0;
								drow["Total"] = Convert.ToDouble(dr["Total"].ToString());
								drow["UID"] = findusername(dr["UID"].ToString());
								drow["Time"] = Convert.ToDateTime(dr["Time"].ToString());
								drow["AUID"] = findusername(dr["AUID"].ToString());
								drow["Tbl"] = dr["Tbl"].ToString();
								if (dr["DV_Time"].ToString() != "")
								{
									drow["DV_Time"] = dr["DV_Time"].ToString();
								}
								drow["s_no"] = 0;
								CompReport.Rows.Add(drow);
							}
						}
						// The built table is bound instead of ds.
						rpt.SetDataSource(CompReport);
						ds1 = new DataSet();
						ds1 = global.GetDataset("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", "tbl");
						da.Fill(ds1);
						rpt.Subreports[0].SetDataSource(ds1.Tables[0]);
						rpt.DataDefinition.FormulaFields["header"].Text = "'Bill Cancellation Report(Detail) from " + dateTimePicker1.Value.ToString("dd/MM/yyyy") + " to " + dateTimePicker2.Value.ToString("dd/MM/yyyy") + "'";
						global.objmain.showReportViewer(rpt);
					}
				}
				else if (global.objmain.Get_reportflag() == "BILLPEN")
				{
					// pending bill report
					CrystalDecisions.CrystalReports.Engine.ReportDocument rpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
					SqlCommand cmd = new SqlCommand();
					string Tax = "";
					string tax1 = "";
					string tax2 = "";
					// Both pending views load the bill cancellation .rpt files instead of layouts
					// of their own.
					if (optSummary.Checked == true)
					{
						//pending bill summary
						rpt.Load(Application.StartupPath + "/RPT/rerP_Bill_Cancellation_Summary.rpt");
						DataSet ds = new DataSet();
						DataSet ds1 = new DataSet();
						if (string.Compare(postring, "") == 0)
						{
							// Pending bills are those with sts='B', which the checklist also
							// prints as Pending.
							da = new SqlDataAdapter("SELECT a.DT,b.POS_Desc,a.Bill_No,a.Remark,'','',0,0,a.Total,a.UID,a.Time,a.AUID,a.DV_Time,a.tbl FROM POS_BILL_TRN_DATA a,POS_POS_MST b where a.POSID=b.ID and a.sts='B' and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' order by a.dt,a.Bill_no", global.conn);
						}
						else
						{
							// The four unnamed constants get generated column names from the
							// adapter. The layout reads the named columns, such as Total and Tbl.
							// With outlets ticked, b.POS_DESC is matched directly.
							da = new SqlDataAdapter("SELECT a.DT,b.POS_Desc,a.Bill_No,a.Remark,'','',0,0,a.Total,a.UID,a.Time,a.AUID,a.DV_Time,a.tbl  FROM POS_BILL_TRN_DATA a,POS_POS_MST b where a.POSID=b.ID and a.sts='B' and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' and b.POS_DESC in(" + postring + ")  order by a.dt,a.Bill_no", global.conn);
						}
						// The pending bill summary also gets 120 seconds.
						da.SelectCommand.CommandTimeout = 120;
						da.Fill(ds, "CompReport");
						// The summary binds ds as it comes from the query.
						rpt.SetDataSource(ds);
						ds1 = new DataSet();
						ds1 = global.GetDataset("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", "tbl");
						da.Fill(ds1);
						rpt.Subreports[0].SetDataSource(ds1.Tables[0]);
						rpt.DataDefinition.FormulaFields["header"].Text = "'Pending Bill Report(Summary) from " + dateTimePicker1.Value.ToString("dd/MM/yyyy") + " to " + dateTimePicker2.Value.ToString("dd/MM/yyyy") + "'";
						rpt.DataDefinition.FormulaFields["flag"].Text = "'P'";
						global.objmain.showReportViewer(rpt);
					}
					else
					{
						// The detail view also reuses the cancellation layout, fed with the same
						// CompReport columns.
						rpt.Load(Application.StartupPath + "/RPT/rerP_Bill_Cancellation_Detail.rpt");
						DataSet ds = new DataSet();
						DataSet ds1 = new DataSet();
						DataTable CompReport = new DataTable("CompReport");

						CompReport.Columns.Add("DT", typeof(DateTime));
						CompReport.Columns.Add("POS_Desc", typeof(string));
						CompReport.Columns.Add("Bill_No", typeof(string));
						CompReport.Columns.Add("Remark", typeof(string));
						CompReport.Columns.Add("Item_Code", typeof(string));
						CompReport.Columns.Add("Item_Desc", typeof(string));
						CompReport.Columns.Add("Item_Qty", typeof(double));
						CompReport.Columns.Add("Item_Rate", typeof(double));
						CompReport.Columns.Add("Total", typeof(double));
						CompReport.Columns.Add("s_no", typeof(int));
						CompReport.Columns.Add("UID", typeof(string));
						CompReport.Columns.Add("Time", typeof(DateTime));
						CompReport.Columns.Add("AUID", typeof(string));
						CompReport.Columns.Add("DV_Time", typeof(DateTime));
						CompReport.Columns.Add("Tbl", typeof(string));
						if (string.Compare(postring, "") == 0)
						{
							// Only bill-level columns are read. The loop looks up each bill's
							// items.
							da = new SqlDataAdapter("SELECT a.POSID,a.DT,b.POS_Desc,a.Bill_No,a.Remark,a.Total,a.UID,a.Time,a.AUID,a.DV_Time,a.Tbl  FROM POS_Bill_TRN_DATA a,POS_POS_MST b where a.POSID=b.ID  and a.sts='B' and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' order by a.dt,a.Bill_no", global.conn);
						}
						else
						{
							da = new SqlDataAdapter("SELECT a.POSID,a.DT,b.POS_Desc,a.Bill_No,a.Remark,a.Total,a.UID,a.Time,a.AUID,a.DV_Time,a.Tbl  FROM POS_Bill_TRN_DATA a,POS_POS_MST b where a.POSID=b.ID  and a.sts='B' and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' and b.POS_DESC in(" + postring + ")  order by a.dt,a.Bill_no", global.conn);
						}
						// The first fill into an empty DataSet becomes Tables[0], so no table name
						// is needed here.
						da.Fill(ds);
						if (ds.Tables[0].Rows.Count > 0)
						{
							progressBar1.Maximum = ds.Tables[0].Rows.Count;
						}
						// The bar counts bills, one step each.
						foreach (DataRow dr in ds.Tables[0].Rows)
						{
							progressBar1.Value = progressBar1.Value + 1;
							// Orders are found by the bill's date, number and outlet, as in the
							// cancellation detail.
							SqlDataAdapter daOrder = new SqlDataAdapter("select Order_No from POS_Order_Trn_DATA where DT='" + Convert.ToDateTime(dr["DT"]).ToString("yyyy/MM/dd") + "' and Bill_No='" + dr["Bill_No"].ToString() + "' and POSID='" + dr["POSID"].ToString() + "'", global.conn);
							DataSet dsOrder = new DataSet();
							daOrder.Fill(dsOrder);
							// Unlike the cancellation detail, a pending bill with no orders adds
							// no row and does not appear in this report.
							foreach (DataRow dr1 in dsOrder.Tables[0].Rows)
							{
								// One item query runs for each order of the bill.
								SqlDataAdapter daItem = new SqlDataAdapter("select ITEMID,Item_Desc,Item_Qty,Item_Rate,s_no from POS_ITEM_TRN_DATA a,POS_ITEM_MST b where a.ITEMID=b.ID and DT='" + Convert.ToDateTime(dr["DT"]).ToString("yyyy/MM/dd") + "' and Order_No='" + dr1["Order_No"].ToString() + "' and POSID='" + dr["POSID"].ToString() + "'", global.conn);
								DataSet ds2 = new DataSet();
								daItem.Fill(ds2);
								foreach (DataRow dr2 in ds2.Tables[0].Rows)
								{
									DataRow drow = CompReport.NewRow();
									drow["DT"] = Convert.ToDateTime(dr["DT"]);
									drow["POS_Desc"] = dr["Pos_Desc"].ToString();
									drow["Bill_No"] = dr["Bill_No"].ToString();
									drow["Remark"] = dr["Remark"].ToString();
									drow["Item_Code"] = dr2["ItemID"].ToString();
									drow["Item_Desc"] = dr2["Item_Desc"].ToString();
									drow["Item_Qty"] = Convert.ToDouble(dr2["Item_Qty"].ToString());
									drow["Item_Rate"] = Convert.ToDouble(dr2["Item_Rate"].ToString());
									// The bill total is repeated on each item row.
									drow["Total"] = Convert.ToDouble(dr["Total"].ToString());
									drow["UID"] = findusername(dr["UID"].ToString());
									drow["Time"] = Convert.ToDateTime(dr["Time"].ToString());
									// AUID is stored as the raw id here, while UID just above goes
									// through findusername.
									drow["AUID"] = dr["AUID"].ToString();
									if (dr["DV_Time"].ToString() != "")
									{
										drow["DV_Time"] = dr["DV_Time"].ToString();
									}
									// s_no is parsed as an int.
									drow["s_no"] = Convert.ToInt32(dr2["s_no"].ToString());
									drow["Tbl"] = dr["Tbl"].ToString();
									CompReport.Rows.Add(drow);
								}
							}
						}
						// The built table is bound.
						rpt.SetDataSource(CompReport);
						ds1 = new DataSet();
						ds1 = global.GetDataset("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", "tbl");
						da.Fill(ds1);
						rpt.Subreports[0].SetDataSource(ds1.Tables[0]);
						rpt.DataDefinition.FormulaFields["header"].Text = "'Pending Bill Report(Detail) from " + dateTimePicker1.Value.ToString("dd/MM/yyyy") + " to " + dateTimePicker2.Value.ToString("dd/MM/yyyy") + "'";
						// The flag makes the shared cancellation layout print as a pending bill
						// report.
						rpt.DataDefinition.FormulaFields["flag"].Text = "'P'";
						global.objmain.showReportViewer(rpt);
					}
				}
				else if (global.objmain.Get_reportflag() == "DISBILL")
				{
					// Discounted bill report
					CrystalDecisions.CrystalReports.Engine.ReportDocument rpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
					SqlCommand cmd = new SqlCommand();
					string Tax = "";
					string tax1 = "";
					string tax2 = "";
					if (optSummary.Checked == true)
					{
						// RERP_DISCOUNT_BILL_SUMMARY is a ReportDocument subclass, so no file is
						// loaded.
						rpt = new RERP_DISCOUNT_BILL_SUMMARY();
						DataSet ds = new DataSet();
						DataSet ds1 = new DataSet();
						if (string.Compare(postring, "") == 0)
						{
							// Only bills with a non-zero bill-level discount are listed. The
							// padding columns follow the same column order as the other CompReport
							// summaries.
							da = new SqlDataAdapter("SELECT a.DT,b.POS_Desc,a.Bill_No,a.Remark,'','',0,0,a.Total,1,a.UID,a.Time,a.AUID,a.DV_Time,a.DISC,a.Sub_Total FROM POS_BILL_TRN_DATA a,POS_POS_MST b where a.POSID=b.ID and disc<>0 and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' order by a.dt,a.Bill_no", global.conn);
						}
						else
						{
							// disc<>0 drops bills with zero discount. A bill whose DISC is NULL
							// fails the test too, because a comparison with NULL is not true in
							// SQL.
							da = new SqlDataAdapter("SELECT a.DT,b.POS_Desc,a.Bill_No,a.Remark,'','',0,0,a.Total,1,a.UID,a.Time,a.AUID,a.DV_Time,a.DISC,a.Sub_Total  FROM POS_BILL_TRN_DATA a,POS_POS_MST b where a.POSID=b.ID and  disc<>0 and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' and b.POS_DESC in(" + postring + ")  order by a.dt,a.Bill_no", global.conn);
						}
						// The discounted bill summary gets 120 seconds.
						da.SelectCommand.CommandTimeout = 120;
						da.Fill(ds, "CompReport");
						// The query result is bound as it is.
						rpt.SetDataSource(ds);
						ds1 = new DataSet();
						ds1 = global.GetDataset("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", "tbl");
						da.Fill(ds1);
						rpt.Subreports[0].SetDataSource(ds1.Tables[0]);
						rpt.DataDefinition.FormulaFields["header"].Text = "'Discounted Bill Report(Summary) from " + dateTimePicker1.Value.ToString("dd/MM/yyyy") + " to " + dateTimePicker2.Value.ToString("dd/MM/yyyy") + "'";
						global.objmain.showReportViewer(rpt);
					}
					else
					{
						// The detail view uses its own report class and a wider CompReport table
						// that adds discount columns.
						rpt = new RERP_DISCOUNT_BILL_DETAIL();
						DataSet ds = new DataSet();
						DataSet ds1 = new DataSet();
						DataTable CompReport = new DataTable("CompReport");

						CompReport.Columns.Add("DT", typeof(DateTime));
						CompReport.Columns.Add("POS_Desc", typeof(string));
						CompReport.Columns.Add("Bill_No", typeof(string));
						CompReport.Columns.Add("Remark", typeof(string));
						CompReport.Columns.Add("Item_Code", typeof(string));
						CompReport.Columns.Add("Item_Desc", typeof(string));
						CompReport.Columns.Add("Item_Qty", typeof(double));
						CompReport.Columns.Add("Item_Rate", typeof(double));
						CompReport.Columns.Add("Total", typeof(double));
						CompReport.Columns.Add("s_no", typeof(int));
						CompReport.Columns.Add("UID", typeof(string));
						CompReport.Columns.Add("Time", typeof(DateTime));
						CompReport.Columns.Add("AUID", typeof(string));
						CompReport.Columns.Add("DV_Time", typeof(DateTime));
						// DISC is the bill-level discount and ITEM_DISC the discount on each line.
						// ITEMDISCREMARK carries the item's COMP_TYPE as its reason text.
						CompReport.Columns.Add("DISC", typeof(double));
						// ITEM_DISC is a double column, and it receives the line discount as text.
						CompReport.Columns.Add("ITEM_DISC", typeof(double));
						CompReport.Columns.Add("ITEMDISCREMARK", typeof(string));
						// Sub_Total carries the bill's sub-total, repeated on each item row.
						CompReport.Columns.Add("Sub_Total", typeof(double));
						if (string.Compare(postring, "") == 0)
						{
							da = new SqlDataAdapter("SELECT a.POSID,a.DT,b.POS_Desc,a.Bill_No,a.Remark,a.Total,a.UID,a.Time,a.AUID,a.DV_Time,a.DISC,a.Sub_Total  FROM POS_Bill_TRN_DATA a,POS_POS_MST b where a.POSID=b.ID  and a.DISC<>0 and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' order by a.dt,a.Bill_no", global.conn);
						}
						else
						{
							da = new SqlDataAdapter("SELECT a.POSID,a.DT,b.POS_Desc,a.Bill_No,a.Remark,a.Total,a.UID,a.Time,a.AUID,a.DV_Time,a.DISC,a.Sub_Total  FROM POS_Bill_TRN_DATA a,POS_POS_MST b where a.POSID=b.ID  and a.DISC<>0 and a.dt>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and a.dt<='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' and b.POS_DESC in(" + postring + ")  order by a.dt,a.Bill_no", global.conn);
						}
						da.Fill(ds);
						if (ds.Tables[0].Rows.Count > 0)
						{
							progressBar1.Maximum = ds.Tables[0].Rows.Count;
						}
						foreach (DataRow dr in ds.Tables[0].Rows)
						{
							// The bar counts discounted bills, one step each.
							progressBar1.Value = progressBar1.Value + 1;
							SqlDataAdapter daOrder = new SqlDataAdapter("select Order_No from POS_Order_Trn_DATA where DT='" + Convert.ToDateTime(dr["DT"]).ToString("yyyy/MM/dd") + "' and Bill_No='" + dr["Bill_No"].ToString() + "' and POSID='" + dr["POSID"].ToString() + "'", global.conn);
							DataSet dsOrder = new DataSet();
							daOrder.Fill(dsOrder);
							// A discounted bill with no orders adds no row, so it does not appear
							// in the detail view.
							foreach (DataRow dr1 in dsOrder.Tables[0].Rows)
							{
								// COMP_TYPE and ITEM_DISC are read per item, so each line can show
								// its own discount next to the bill discount.
								SqlDataAdapter daItem = new SqlDataAdapter("select ITEMID,Item_Desc,Item_Qty,Item_Rate,s_no,a.ITEM_DISC,a.COMP_TYPE from POS_ITEM_TRN_DATA a, POS_ITEM_MST b where a.ITEMID=b.ID and DT='" + Convert.ToDateTime(dr["DT"]).ToString("yyyy/MM/dd") + "' and Order_No='" + dr1["Order_No"].ToString() + "' and POSID='" + dr["POSID"].ToString() + "'", global.conn);
								// ds2 holds the items of one order and is replaced for the next
								// order.
								DataSet ds2 = new DataSet();
								daItem.Fill(ds2);
								foreach (DataRow dr2 in ds2.Tables[0].Rows)
								{
									DataRow drow = CompReport.NewRow();
									drow["DT"] = Convert.ToDateTime(dr["DT"]);
									drow["POS_Desc"] = dr["Pos_Desc"].ToString();
									drow["Bill_No"] = dr["Bill_No"].ToString();
									drow["Remark"] = dr["Remark"].ToString();
									drow["Item_Code"] = dr2["ITEMID"].ToString();
									drow["Item_Desc"] = dr2["Item_Desc"].ToString();
									drow["Item_Qty"] = Convert.ToDouble(dr2["Item_Qty"].ToString());
									drow["Item_Rate"] = Convert.ToDouble(dr2["Item_Rate"].ToString());
									// Total is the bill total, repeated on every item row.
									drow["Total"] = Convert.ToDouble(dr["Total"].ToString());
									// Sub_Total and Total are repeated on every item row of the
									// bill, the same as the bill discount.
									drow["Sub_Total"] = Convert.ToDouble(dr["Sub_Total"].ToString());
									drow["UID"] = findusername(dr["UID"].ToString());
									drow["Time"] = Convert.ToDateTime(dr["Time"].ToString());
									drow["AUID"] = findusername(dr["AUID"].ToString());
									if (dr["DV_Time"].ToString() != "")
									{
										drow["DV_Time"] = dr["DV_Time"].ToString();
									}
									drow["s_no"] = Convert.ToInt32(dr2["s_no"].ToString());
									// A DBNull discount gives an empty string, which the double
									// column rejects. Each discounted bill in this query has a
									// non-null DISC, because the filter above requires DISC<>0.
									drow["DISC"] = dr["DISC"].ToString();
									// ITEM_DISC must be non-null on every item of a listed bill.
									// The empty string a DBNull gives cannot be stored in the
									// double column and ends the run in the catch block.
									drow["ITEM_DISC"] = dr2["ITEM_DISC"].ToString();
									drow["ITEMDISCREMARK"] = dr2["COMP_TYPE"].ToString();
									CompReport.Rows.Add(drow);
								}
							}
						}
						// The built table is bound.
						rpt.SetDataSource(CompReport);
						ds1 = new DataSet();
						ds1 = global.GetDataset("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", "tbl");
						da.Fill(ds1);
						rpt.Subreports[0].SetDataSource(ds1.Tables[0]);
						rpt.DataDefinition.FormulaFields["header"].Text = "'Discounted Bill Report(Detail) from " + dateTimePicker1.Value.ToString("dd/MM/yyyy") + " to " + dateTimePicker2.Value.ToString("dd/MM/yyyy") + "'";
						global.objmain.showReportViewer(rpt);
					}
				}
				// The cursor is only reset here on success. The catch block resets it on failure.
				Cursor.Current = Cursors.Default;
			}
			catch (Exception ex)
			{
				// The cursor is reset before the message box, so the box appears with the normal
				// cursor.
				Cursor.Current = Cursors.Default;
				// Any failure, such as a null date in a row or a missing report file, stops the
				// whole report and shows only the exception message.
				MessageBox.Show(ex.Message.ToString(), "Error");
			}
		}
	}
}
