/*
 * Builds one of three item reports (sales when ReportFlag is "I", tax when "T", margin when "M")
 * for the chosen date range and property, optionally narrowed to checked POS names and a from/to
 * range of item, group, category or kitchen ids. Each branch picks a SQL query from the option
 * buttons, fills a DataSet through global.conn, and copies the rows into an in-memory DataTable
 * whose columns match the chosen Crystal Reports class. Checked POS names become numbered
 * placeholders, and AddFilterParameters must run on each adapter before Fill so that @pos0.. and
 * @from/@to have values. The finished document gets company details in its first subreport and a
 * header formula, then goes to the main form's viewer or, for sales with chkexcel checked, to a
 * spreadsheet writer. Any exception resets the cursor and shows its message.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Microsoft.Win32;
using CrystalDecisions.CrystalReports.Engine;
namespace Restaurant.Reports
{
	public partial class frmItemSalesReport : System.Windows.Forms.Form
	{
    /// <summary>
    /// Click handler for the OK button. It reads every filter straight from the form controls
    /// (dates, POS list, range text boxes, option buttons and check boxes), so all of them must be
    /// set before the click. Everything runs inside one try block, so a failed query, a failed
    /// conversion or a missing formula field ends the whole report and surfaces as a message box.
    /// </summary>
    private void btnok_Click(object sender, System.EventArgs e)
    {
		// A single catch at the end handles every branch, so an error part-way through a report
		// leaves nothing half shown: the viewer call is always the last step of each branch.
		try
		{
			
		// s collects the SQL placeholder list for the checked POS names, while posValues holds the
		// matching values. The two must stay in step because the placeholder number is the value's
		// index in the list.
		string s="";
		List<string> posValues=new List<string>();
		// For the checks Bar and Dining this loop yields s = "@pos0,@pos1," and posValues = [Bar,
		// Dining]. AddFilterParameters later binds @pos0 to Bar and @pos1 to Dining.
		foreach(object obj in lstpos.CheckedItems)
		{
			// The index comes from posValues.Count before the Add on the next line, so the
			// numbering starts at 0 and matches each value's list position.
			s=s+"@pos"+posValues.Count+",";
			posValues.Add(obj.ToString());
		}
		
		// Drops the trailing comma so s can go straight inside "in(...)". When nothing is checked,
		// s stays empty, and every query below then takes the variant with no POS filter.
		if(s.Length>0)
			s=s.Substring(0,s.Length-1);

		// The wait cursor is shown while the queries run. The catch block and the end of the
		// margin branch put the default cursor back.
		System.Windows.Forms.Cursor.Current=System.Windows.Forms.Cursors.WaitCursor;
		// ReportFlag chooses the report family: "I" for item sales, "T" for item-wise tax and "M"
		// for item margin. Any other value does nothing, apart from leaving the wait cursor set.
		if(ReportFlag=="I")
		{
			
			// This placeholder document is replaced by a concrete report class in both
			// sub-branches below.
			ReportDocument crystalReport=new ReportDocument();

			// With optticketing checked, the sales report is built from the order rate
			// (Order_RATE) and carries a Discount column. Otherwise the item rate (ITEM_RATE) is
			// used and sales are split from complimentary quantities.
			if(optticketing.Checked==true)
			{
			
				// The column names and types here must match the fields that
				// RERP_ITEM_SALES_TICKET expects, because the table is bound to it by name.
				DataTable dtt=new DataTable("ItemSalesReport");
				dtt.Columns.Add("Property",typeof(string));
				dtt.Columns.Add("POS",typeof(string));
				dtt.Columns.Add("ItemCode",typeof(string));
				dtt.Columns.Add("ItemName",typeof(string));
				dtt.Columns.Add("SaleQty",typeof(double));
				dtt.Columns.Add("SaleValue",typeof(double));
				dtt.Columns.Add("Discount",typeof(double));
				dtt.Columns.Add("groupvalue",typeof(string));
			
			
				// The four queries below differ only in two filters. C# binds each unbraced else
				// to the nearest if, which gives: empty txtfrom with no POS, empty txtfrom with
				// POS, a range with no POS, and a range with POS. amt is net of the line discount:
				// for qty 2, rate 50 and disc 10 it is 100 - 10 = 90, and Discount is 10. Orders
				// with status C are excluded, and item and order rows are joined on POS, order
				// number, property and date.
				SqlDataAdapter da=new SqlDataAdapter();
				DataSet ds=new DataSet();

				// An empty txtfrom turns off the @from/@to range completely, even when txtto has
				// text. When txtfrom is filled, the range is inclusive at both ends.
				if(txtfrom.Text=="")
					if(s=="")
						da=new SqlDataAdapter(" SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY,a.ITEM_QTY*a.Order_RATE-a.ITEM_QTY*a.Order_RATE*a.ITEM_DISC/100 as amt,a.ITEM_QTY*a.Order_RATE*a.ITEM_DISC/100 as Discount,b.STS,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT FROM POS_ITEM_TRN_data a,POS_ORDER_TRN_data b,POS_ITEM_MST c "+
							"where a.ITEMID=c.ID and  b.sts<>'C' and  a.POSID=b.POSID and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt and a.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"' and a.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"'"+
							" and b.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"' and b.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"' and b.sts not in('C') and a.Property_ID="+global.objmain.Get_PropertyId()+" order by a.ITEMID "
							,global.conn);
					else
						da=new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY,a.ITEM_QTY*a.Order_RATE-a.ITEM_QTY*a.Order_RATE*a.ITEM_DISC/100 as amt,a.ITEM_QTY*a.Order_RATE*a.ITEM_DISC/100 as Discount,b.STS,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT FROM POS_ITEM_TRN_data a,POS_ORDER_TRN_data b,POS_ITEM_MST c  where "+
							" a.ITEMID=c.ID and  b.sts<>'C' and  a.POSID=b.POSID and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt and a.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"' and a.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"'"+
							" and b.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"' and b.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"' and b.sts not in('C') and a.Property_ID="+global.objmain.Get_PropertyId()+" and a.POSID in(Select ID from POS_POS_MST where POS_DESC in("+s+")) order by a.ITEMID"
							,global.conn);
					else if(s=="")
						da=new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY,a.ITEM_QTY*a.Order_RATE-a.ITEM_QTY*a.Order_RATE*a.ITEM_DISC/100 as amt,a.ITEM_QTY*a.Order_RATE*a.ITEM_DISC/100 as Discount,b.STS,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT FROM POS_ITEM_TRN_DATA a,POS_ORDER_TRN_DATA b,POS_ITEM_MST c "+
							" where a.ITEMID=c.ID and  a.ItemID>=@from and a.ItemID<=@to "+
							" and b.sts<>'C' and  a.POSID=b.POSID and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt and a.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"' and a.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"'"+
							" and b.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"' and b.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"' and b.sts not in('C') and a.Property_ID="+global.objmain.Get_PropertyId()+" order by a.ITEMID "
							,global.conn);
					else
						da=new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY,a.ITEM_QTY*a.Order_RATE-a.ITEM_QTY*a.Order_RATE*a.ITEM_DISC/100 as amt,a.ITEM_QTY*a.Order_RATE*a.ITEM_DISC/100 as Discount,b.STS,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT FROM POS_ITEM_TRN_DATA a,POS_ORDER_TRN_DATA b,POS_ITEM_MST c where "+
							" a.ITEMID=c.ID and  a.ItemID>=@from and a.ItemID<=@to "+
							" and b.sts<>'C' and  a.POSID=b.POSID and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt and a.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"' and a.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"'"+
							" and b.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"' and b.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"' and b.sts not in('C') and a.Property_ID="+global.objmain.Get_PropertyId()+" and a.POSID in(Select ID from POS_POS_MST where POS_DESC in("+s+")) order by a.ITEMID"
							,global.conn);

				// Binds @from, @to and every @posN to the adapter chosen above. Fill would fail on
				// an unbound placeholder, so this call has to come before it.
				AddFilterParameters(da,posValues);
				// Fill opens and closes global.conn itself when the connection is closed. The
				// result lands in ds.Tables[0].
				da.Fill(ds);
			
			
				// Every result row becomes one report row, with no grouping or summing. The
				// Crystal report does any totalling.
				foreach (DataRow row in ds.Tables[0].Rows) 
				{
					DataRow dr = dtt.NewRow();
					dr["Property"]=row["Property_ID"].ToString();
					dr["ItemCode"]=row["ITEMID"].ToString();
					// Open items take their name from finditemname, keyed by order number, item,
					// POS, date and serial number. Other items use the master description.
					// Item_Open must be a non-null value that Convert.ToBoolean accepts.
					if(Convert.ToBoolean(row["Item_Open"])==true)
					{
						dr["ItemName"]=finditemname(row["Order_No"].ToString(),row["ItemID"].ToString(),row["POSID"].ToString(),Convert.ToDateTime(row["Dt"]),row["S_No"].ToString());
					}
					else
						dr["ItemName"]=row["ITEM_DESC"].ToString();
					// findposname turns the numeric POSID into the text shown in the POS column.
					dr["POS"]=findposname(row["POSID"].ToString());
					// Rows whose order status is Q keep their discount but report zero quantity
					// and zero value in this ticketing layout.
					if(row["Sts"].ToString()=="Q")
					{
						dr["SaleQty"]=0;
						dr["SaleValue"]=0;
					}
					else
					{
						dr["SaleQty"]=Convert.ToDouble(row["ITEM_QTY"].ToString());
						dr["SaleValue"]=Convert.ToDouble(row["amt"].ToString());
					}
					// Discount is filled for every row, including Q rows, so discount totals cover
					// those orders too.
					dr["Discount"]=Convert.ToDouble(row["Discount"].ToString());
					// groupvalue is always empty in the ticketing layout because no grouping
					// option applies to it.
					dr["groupvalue"]="";
					dtt.Rows.Add(dr);
				}


				// The ticketing report class is typed into ReportDocument so that the shared code
				// below can bind data, subreports and formulas to it.
				crystalReport=new  RERP_ITEM_SALES_TICKET();

				// SetDataSource is called before the subreport and formula changes, matching the
				// order used in every branch.
				crystalReport.SetDataSource(dtt);

               
				// The company name and address lines from POS_COMP feed the first subreport, the
				// same way in every branch.
				da=new SqlDataAdapter("Select comp_Name,Add1,Add2,Add3 from POS_COMP ",global.conn);
				ds=new DataSet();
				da.Fill(ds);
				// Subreports[0] must exist in the chosen report class, otherwise the index throws
				// and the catch shows the error.
				crystalReport.Subreports[0].SetDataSource(ds.Tables[0]);

				// The header formula field must exist in the report. The text is wrapped in single
				// quotes so that Crystal treats it as a string literal. The header shows dates as
				// dd/MM/yyyy, while the queries compare them as yyyy/MM/dd strings.
				FormulaFieldDefinition formula= (FormulaFieldDefinition)crystalReport.DataDefinition.FormulaFields["header"];
				formula.Text="'Item Sales Report From "+dateTimePicker1.Value.ToString("dd/MM/yyyy")+" to "+dateTimePicker2.Value.ToString("dd/MM/yyyy")+"'";

				// Hands the finished document to the main form's viewer, which ends the ticketing
				// path.
				global.objmain.showReportViewer(crystalReport);
			}
			else
			{
				// The standard sales layout adds complimentary columns (CompQty, CompValue) and a
				// catvalue column. Q-status rows go into these instead of the sale columns.
				DataTable dtt=new DataTable("ItemSalesReport");
				dtt.Clear();

                // exist only decides which spreadsheet writer runs at the end. It becomes true if
                // at least one POS master row has pos_typ '5'.
                bool exist=false;
                // The loop body runs once per row, so after it exist is true exactly when the
                // query returned any rows.
                DataSet dsg=global.GetDataset("select * from pos_pos_mst where pos_typ='5' ","tbl");
                foreach(DataRow row in dsg.Tables[0].Rows)
                {
                    exist = true;
                }

				dtt.Columns.Add("Property",typeof(string));
				dtt.Columns.Add("POS",typeof(string));
				dtt.Columns.Add("ItemCode",typeof(string));
				dtt.Columns.Add("ItemName",typeof(string));
				dtt.Columns.Add("SaleQty",typeof(double));
				dtt.Columns.Add("SaleValue",typeof(double));
				// CompQty and CompValue receive the quantity and value of Q-status rows, while
				// SaleQty and SaleValue receive all other rows. Each report row fills one pair and
				// sets the other to zero.
				dtt.Columns.Add("CompQty",typeof(double));
				dtt.Columns.Add("CompValue",typeof(double));
				dtt.Columns.Add("groupvalue",typeof(string));
				// catvalue is filled only for group reports outside the spreadsheet path. In all
				// other cases it stays null.
				dtt.Columns.Add("catvalue",typeof(string));


				
                // The report class depends on two choices: group versus non-group, and detail
                // (optDetail) versus consolidated. That gives four layouts, all bound to the same
                // ten-column table.
                if (optGroup.Checked == true)
                {
                    if (optDetail.Checked == true)
                        crystalReport = new RERP_ITEM_SALES_Group();

                    else
                        crystalReport = new RERP_ITEM_SALES_CONSOLIDATED_Group();
                }
                else
                {
                    if (optDetail.Checked == true)
                        crystalReport = new RERP_ITEM_SALES();

                    else
                        crystalReport = new RERP_ITEM_SALES_CONSOLIDATED();
                }
					
			
				// The four-way query pattern from the ticketing path repeats here for each
				// grouping option, using ITEM_RATE instead of Order_RATE and leaving out the
				// Discount column. For qty 2, rate 50 and disc 10, amt is 90.
				DataSet ds=new DataSet();
				SqlDataAdapter da=new SqlDataAdapter();

				
				// If none of optItem, optGroup, optCategory or optKitchen is checked, da stays the
				// parameterless adapter with no SelectCommand, and the Fill below throws into the
				// catch.
				if(optItem.Checked==true)
				{

					// Item mode filters a.ItemID directly against @from/@to and orders the rows by
					// ItemID.
					if(txtfrom.Text=="")
						if(s=="")
							da=new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY,a.ITEM_QTY*a.ITEM_RATE-a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as amt,b.STS,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT FROM POS_ITEM_TRN_data a,POS_ORDER_TRN_data b,POS_ITEM_MST c where a.ITEMID=c.ID and "+
								" b.sts<>'C' and  a.POSID=b.POSID and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt and a.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"'  and a.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"'"+
								" and b.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"' and b.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"' and b.sts not in('C') and a.Property_ID="+global.objmain.Get_PropertyId()+" order by a.ITEMID "
								,global.conn);
						else
							da=new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY,a.ITEM_QTY*a.ITEM_RATE-a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as amt,b.STS,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT FROM POS_ITEM_TRN_data a,POS_ORDER_TRN_data b,POS_ITEM_MST c "+
								" where  a.ITEMID=c.ID and  b.sts<>'C' and  a.POSID=b.POSID and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt and a.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"'  and a.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"'"+
								" and b.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"' and b.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"' and b.sts not in('C') and a.Property_ID="+global.objmain.Get_PropertyId()+" and a.POSID in(Select ID from POS_POS_MST where POS_DESC in("+s+")) order by a.ITEMID "
								,global.conn);
					else if(s=="")
						da=new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY,a.ITEM_QTY*a.ITEM_RATE-a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as amt,b.STS,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT FROM POS_ITEM_TRN_DATA a,POS_ORDER_TRN_DATA b,POS_ITEM_MST c  where a.ITEMID=c.ID and "+
							" a.ItemID>=@from and a.ItemID<=@to "+
							" and b.sts<>'C' and  a.POSID=b.POSID and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt and a.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"'  and a.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"'"+
							" and b.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"' and b.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"' and b.sts not in('C') and a.Property_ID="+global.objmain.Get_PropertyId()+" order by a.ITEMID "
							,global.conn);
					else
						da=new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY,a.ITEM_QTY*a.ITEM_RATE-a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as amt,b.STS,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT FROM POS_ITEM_TRN_DATA a,POS_ORDER_TRN_DATA b,POS_ITEM_MST c "+
							" where  a.ITEMID=c.ID and   a.ItemID>=@from and a.ItemID<=@to "+
							" and b.sts<>'C' and  a.POSID=b.POSID and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt and a.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"'  and a.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"'"+
							" and b.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"' and b.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"' and b.sts not in('C') and a.Property_ID="+global.objmain.Get_PropertyId()+" and a.POSID in(Select ID from POS_POS_MST where POS_DESC in("+s+")) order by a.ITEMID "
							,global.conn);
				}
				else if(optGroup.Checked==true)
				{
					// Group mode also selects a.GRPID, which findgroupname reads below. With a
					// range, items are kept when their category belongs to a group whose GrpID
					// lies between @from and @to.
					if(txtfrom.Text=="")
						if(s=="")
							da=new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY,a.ITEM_QTY*a.ITEM_RATE-a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as amt,b.STS,a.GRPID,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT "+
								" FROM POS_ITEM_TRN_DATA a,POS_ORDER_TRN_DATA b,POS_ITEM_MST c where a.ITEMID=c.ID and  b.sts<>'C' and  a.POSID=b.POSID and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt and a.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"'  and a.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"'"+
								" and b.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"' and b.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"' and b.sts not in('C') and a.Property_ID="+global.objmain.Get_PropertyId()+" "
								,global.conn);
						else
							da=new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY,a.ITEM_QTY*a.ITEM_RATE-a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as amt,b.STS,a.GRPID,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT "+
								" FROM POS_ITEM_TRN_data a,POS_ORDER_TRN_data b,POS_ITEM_MST c  where  a.ITEMID=c.ID and  b.sts<>'C' and  a.POSID=b.POSID and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt and a.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"'  and a.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"'"+
								" and b.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"' and b.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"' and b.sts not in('C') and a.Property_ID="+global.objmain.Get_PropertyId()+" and a.POSID in(Select ID from POS_POS_MST where POS_DESC in("+s+"))"
								,global.conn);
					else if(s=="")
						da=new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY,a.ITEM_QTY*a.ITEM_RATE-a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as amt,b.STS,a.GRPID,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT "+
							  ",c.catid FROM POS_ITEM_TRN_DATA a,POS_ORDER_TRN_DATA b,POS_ITEM_MST c "+
							  " where  a.ITEMID=c.ID and  b.sts<>'C' and "+
							  " a.POSID=b.POSID and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt and a.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"'  and a.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"'"+
							  " and b.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"' and b.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"' and b.sts not in('C') and a.Property_ID="+global.objmain.Get_PropertyId()+
							  " and ItemID in(Select ID from POS_Item_Mst where CATID in(select ID from POS_CAT_MST where GrpID>=@from and GrpID<=@to)) " 
							  ,global.conn);
					else
						da=new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY,a.ITEM_QTY*a.ITEM_RATE-a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as amt,b.STS,a.GRPID,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT "+
							  ",c.catid FROM POS_ITEM_TRN_DATA a,POS_ORDER_TRN_DATA b,POS_ITEM_MST c "+
							  " where   a.ITEMID=c.ID and  b.sts<>'C' and "+
							  " a.POSID=b.POSID and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt and a.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"'  and a.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"'"+
							  " and b.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"' and b.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"' and b.sts not in('C') and a.Property_ID="+global.objmain.Get_PropertyId()+" and a.POSID in(Select ID from POS_POS_MST where POS_DESC in("+s+"))"+
							  " and ItemID in(Select ID from POS_Item_Mst where CATID in(select ID from POS_CAT_MST where GrpID>=@from and GrpID<=@to)) " 
							  ,global.conn);
				}
				else if(optCategory.Checked==true)
				{
					// Category mode keeps items whose CATID lies in the @from/@to range. The
					// category name is looked up later from the item id.
					if(txtfrom.Text=="")
						if(s=="")
							da=new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY,a.ITEM_QTY*a.ITEM_RATE-a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as amt,b.STS,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT FROM POS_ITEM_TRN_DATA a,POS_ORDER_TRN_DATA b,POS_ITEM_MST c "+
								" where  a.ITEMID=c.ID and  b.sts<>'C' and  a.POSID=b.POSID and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt and a.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"'  and a.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"'"+
								" and b.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"' and b.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"' and b.sts not in('C') and a.Property_ID="+global.objmain.Get_PropertyId()+" "
								,global.conn);
						else
							da=new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY,a.ITEM_QTY*a.ITEM_RATE-a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as amt,b.STS,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT "+
								" FROM POS_ITEM_TRN_DATA a,POS_ORDER_TRN_DATA b,POS_ITEM_MST c  where  a.ITEMID=c.ID and  b.sts<>'C' and  a.POSID=b.POSID and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt and a.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"'  and a.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"'"+
								" and b.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"' and b.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"' and b.sts not in('C') and a.Property_ID="+global.objmain.Get_PropertyId()+" and a.POSID in(Select ID from POS_POS_MST where POS_DESC in("+s+"))"
								,global.conn);
					else if(s=="")
						da=new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY,a.ITEM_QTY*a.ITEM_RATE-a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as amt,b.STS,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT FROM POS_ITEM_TRN_data a,POS_ORDER_TRN_data b,POS_ITEM_MST c  where a.ITEMID=c.ID and  b.sts<>'C' and  a.POSID=b.POSID and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt and a.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"'  and a.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"'"+
							" and b.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"' and b.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"' and b.sts not in('C') and a.Property_ID="+global.objmain.Get_PropertyId()+" "+
							" and ITEMID in(Select ID from POS_Item_Mst where CATID >=@from and CATID<=@to)  " 
							,global.conn);
					else
						da=new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY,a.ITEM_QTY*a.ITEM_RATE-a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as amt,b.STS,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT "+
							" FROM POS_ITEM_TRN_DATa a,POS_ORDER_TRN_DATA b,POS_ITEM_MST c  where   a.ITEMID=c.ID and  b.sts<>'C' and   a.POSID=b.POSID and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt and a.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"'  and a.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"'"+
							" and b.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"' and b.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"' and b.sts not in('C') and a.Property_ID="+global.objmain.Get_PropertyId()+" and a.POSID in(Select ID from POS_POS_MST where POS_DESC in("+s+"))"+
							" and ITEMID in(Select ID from POS_Item_Mst where CATID >=@from and CATID<=@to)" 
							,global.conn);
								
				
				}
				else if(optKitchen.Checked==true)
				{
					// Kitchen mode keeps items whose KITID lies in the @from/@to range, matched
					// through the item master.
					if(txtfrom.Text=="")
						if(s=="")
							da=new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY,a.ITEM_QTY*a.ITEM_RATE-a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as amt,b.STS,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT FROM POS_ITEM_TRN_data a,POS_ORDER_TRN_data b,POS_ITEM_MST c  where "+
								" a.ITEMID=c.ID and  b.sts<>'C' and  a.POSID=b.POSID and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt and a.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"'  and a.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"'"+
								" and b.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"' and b.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"' and b.sts not in('C') and a.Property_ID="+global.objmain.Get_PropertyId()+" "
								,global.conn);
						else
							da=new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY,a.ITEM_QTY*a.ITEM_RATE-a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as amt,b.STS,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT "+
								" FROM POS_ITEM_TRN_data a,POS_ORDER_TRN_data b,POS_ITEM_MST c  where  a.ITEMID=c.ID and  b.sts<>'C' and  a.POSID=b.POSID and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt and a.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"'  and a.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"'"+
								" and b.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"' and b.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"' and b.sts not in('C') and a.Property_ID="+global.objmain.Get_PropertyId()+" and a.POSID in(Select ID from Pos_POS_Mst where POS_DESC in("+s+"))"
								,global.conn);
					else if(s=="")
						da=new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY,a.ITEM_QTY*a.ITEM_RATE-a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as amt,b.STS,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT "+
							" FROM POS_ITEM_TRN_DATa a,POS_ORDER_TRN_DATa b,POS_ITEM_MST c  where   a.ITEMID=c.ID and   b.sts<>'C' and a.POSID=b.POSID and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt and a.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"'  and a.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"'"+
							" and b.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"' and b.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"' and b.sts not in('C') and a.Property_ID="+global.objmain.Get_PropertyId()+" and ItemID in(Select ID from POS_Item_Mst where KITID >=@from and KITID<=@to) " 
							,global.conn);
					else
						da=new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY,a.ITEM_QTY*a.ITEM_RATE-a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as amt,b.STS,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT "+
							" FROM POS_ITEM_TRN_DATA a,POS_ORDER_TRN_DATA b,POS_ITEM_MST c  where   a.ITEMID=c.ID and   b.sts<>'C' and a.POSID=b.POSID and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt and a.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"'  and a.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"'"+
							" and b.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"' and b.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"' and b.sts not in('C') and a.Property_ID="+global.objmain.Get_PropertyId()+" and a.POSID in(Select ID from POS_POS_MST where POS_DEsc in("+s+"))  and Itemid in(Select id from POS_Item_Mst where KITID >=@from and KITID<=@to)" 
							,global.conn);
				
				}
			
				// Replaces the DataSet created above so that Fill starts with an empty set and the
				// rows land in Tables[0].
				ds=new DataSet();
					
				// Binds the parameters for whichever adapter the option branches chose. It returns
				// without binding when no option matched and the adapter has no command.
				AddFilterParameters(da,posValues);
				da.Fill(ds);

				// The spreadsheet path merges rows by item name before export, while the report
				// path keeps one row per source row and leaves grouping to Crystal.
				if(chkexcel.Checked==true)
				{
					// Merge example: two non-Q rows for the same item, qty 2 / amt 40 and then qty
					// 3 / amt 60, end up as one row with SaleQty 5 and SaleValue 100. A later Q
					// row with qty 1 / amt 20 adds CompQty 1 and CompValue 20 to that same row.
					foreach (DataRow row in ds.Tables[0].Rows) 
					{
						// The name is worked out the same way as when the row is added. Open items
						// with the same resolved name therefore merge with each other and with any
						// master item of that name.
						string itemname="";
						if(Convert.ToBoolean(row["Item_Open"])==true)
						{
							itemname=finditemname(row["Order_No"].ToString(),row["ItemID"].ToString(),row["POSID"].ToString(),Convert.ToDateTime(row["Dt"]),row["S_No"].ToString());
						}
						else
							itemname=row["ITEM_DESC"].ToString();

						// found records whether an existing report row absorbed this source row.
						// When it is false, a new row is added below.
						bool found=false;
						// This is a linear scan of dtt for every source row, so the merge costs
						// time proportional to source rows times distinct names.
						foreach (DataRow rowReport in dtt.Rows) 
						{
							// DataRow column lookup ignores case when only one column matches, so
							// "itemname" finds the ItemName column. The match is on name only, so
							// the same item sold at different POSs collapses into the row first
							// created for it.
							if(rowReport["itemname"].ToString()==itemname)
							{
								// Accumulates into the complimentary pair for Q-status rows and
								// into the sale pair otherwise. This mirrors how a new row is
								// seeded below.
								if(row["Sts"].ToString()=="Q")
								{
									rowReport["CompQty"]=Convert.ToDouble(rowReport["CompQty"])+Convert.ToDouble(row["ITEM_QTY"]);
									rowReport["CompValue"]=Convert.ToDouble(rowReport["CompValue"])+Convert.ToDouble(Convert.ToDouble(row["amt"]));
								}
								else
								{
									rowReport["SaleQty"]=Convert.ToDouble(rowReport["SaleQty"])+Convert.ToDouble(row["ITEM_QTY"]);
									rowReport["SaleValue"]=Convert.ToDouble(rowReport["SaleValue"])+Convert.ToDouble(row["amt"].ToString());
								}
								// The inner loop does not break, but only one row can ever match,
								// because a new name is added only when no row matched it.
								found=true;
							}
						}
						// The first row seen for a name fixes the Property, ItemCode, POS and
						// groupvalue of the merged row. Later rows only add to its quantities and
						// values.
						if(found==false)
						{
							// Seeds both column pairs so the sums above never start from null: one
							// pair gets this row's values and the other gets zero.
							DataRow dr = dtt.NewRow();
							dr["Property"]=row["Property_ID"].ToString();
							dr["ItemCode"]=row["ITEMID"].ToString();
							if(Convert.ToBoolean(row["Item_Open"])==true)
							{
								dr["ItemName"]=finditemname(row["Order_No"].ToString(),row["ItemID"].ToString(),row["POSID"].ToString(),Convert.ToDateTime(row["Dt"]),row["S_No"].ToString());
							}
							else
								dr["ItemName"]=row["ITEM_DESC"].ToString();
							dr["POS"]=findposname(row["POSID"].ToString());
							// Q-status rows put their quantity and value into the complimentary
							// columns and zero the sale columns.
							if(row["Sts"].ToString()=="Q")
							{
								dr["SaleQty"]=0;
								dr["SaleValue"]=0;
								dr["CompQty"]=Convert.ToDouble(row["ITEM_QTY"].ToString());
								dr["CompValue"]=Convert.ToDouble(row["amt"].ToString());
							}
							else
							{
								dr["SaleQty"]=Convert.ToDouble(row["ITEM_QTY"].ToString());
								dr["SaleValue"]=Convert.ToDouble(row["amt"].ToString()); 
								dr["CompQty"]=0;
								dr["CompValue"]=0;
							}
							// The grouping label follows the same option that chose the query.
							// GRPID is read only when optGroup is checked, because only the group
							// queries select that column.
							if(optGroup.Checked==true)
							{
								// findgroupname receives the group id from the transaction row.
								dr["groupvalue"]=findgroupname(row["GRPID"].ToString());
							}
							else if(optCategory.Checked==true)
							{
								// Category and kitchen labels are looked up from the item id,
								// since those queries carry no category or kitchen column.
								dr["groupvalue"]=findcategoryname(row["ITEMID"].ToString());
							}
							else if(optKitchen.Checked==true)
							{
								// findkitchenname resolves the kitchen label for the item id.
								dr["groupvalue"]=findkitchenname(row["ITEMID"].ToString());
							}
							else
							{
								// Item mode has no grouping label, so groupvalue is set to an
								// empty string.
								dr["groupvalue"]="";
							}
							dtt.Rows.Add(dr);
						}
					}
							
				}
				else
				{
					// Report path: one table row per source row, with the same sale/complimentary
					// split as in the spreadsheet path but without merging.
					foreach (DataRow row in ds.Tables[0].Rows) 
					{
						
						DataRow dr = dtt.NewRow();
						dr["Property"]=row["Property_ID"].ToString();
						dr["ItemCode"]=row["ITEMID"].ToString();
						if(Convert.ToBoolean(row["Item_Open"])==true)
						{
							dr["ItemName"]=finditemname(row["Order_No"].ToString(),row["ItemID"].ToString(),row["POSID"].ToString(),Convert.ToDateTime(row["Dt"]),row["S_No"].ToString());
						}
						else
							dr["ItemName"]=row["ITEM_DESC"].ToString();
						dr["POS"]=findposname(row["POSID"].ToString());
						// The Q test decides which pair gets the values. Every other status has
						// already been limited by the query, which drops status C.
						if(row["Sts"].ToString()=="Q")
						{
							dr["SaleQty"]=0;
							dr["SaleValue"]=0;
							dr["CompQty"]=Convert.ToDouble(row["ITEM_QTY"].ToString());
							dr["CompValue"]=Convert.ToDouble(row["amt"].ToString());
						}
						else
						{
							dr["SaleQty"]=Convert.ToDouble(row["ITEM_QTY"].ToString());
							dr["SaleValue"]=Convert.ToDouble(row["amt"].ToString()); 
							dr["CompQty"]=0;
							dr["CompValue"]=0;
						}
						// Group layouts get both a group label from GRPID and a category label
						// from the item, so the group report classes can nest by group and then by
						// category.
						if(optGroup.Checked==true)
						{
							dr["groupvalue"]=findgroupname(row["GRPID"].ToString());
							// This row reads "Itemid", which the lookup matches case-insensitively
							// to the ITEMID column.
							dr["catvalue"]=findcategoryname(row["Itemid"].ToString());
						}
						else if(optCategory.Checked==true)
						{
							dr["groupvalue"]=findcategoryname(row["ITEMID"].ToString());
						}
						else if(optKitchen.Checked==true)
						{
							dr["groupvalue"]=findkitchenname(row["ITEMID"].ToString());
						}
						else
						{
							dr["groupvalue"]="";
						}
						dtt.Rows.Add(dr);

					
					}


				}

				// The table is bound even on the spreadsheet path, where the Crystal document
				// itself is never shown.
				crystalReport.SetDataSource(dtt);

               
				// Company details go into the first subreport here as well, before the optional
				// summary subreports.
				da=new SqlDataAdapter("Select comp_Name,Add1,Add2,Add3 from POS_COMP ",global.conn);
				ds=new DataSet();
				da.Fill(ds);
				// Subreports 1 to 3 are used only when chksummary is checked. Subreport 0 is
				// always used.
				crystalReport.Subreports[0].SetDataSource(ds.Tables[0]);

				// The summary adds settlement, bill and tax totals for the same dates, each
				// grouped by POS description. These queries do not filter on property, and they
				// use the POS placeholders only when a POS was checked.
				if(chksummary.Checked==true)
				{
					//sales
					if(s=="")
						da=new SqlDataAdapter("select sum(Amount),SETT_DESC,POS_DESC from POS_REC_TRN_Data a, POS_POS_MST b,POS_SETTLEMENT_MST c where a.SETTID=c.ID and a.POSID=b.ID and DT>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"' and DT<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"' group by SETT_DESC,POS_DESC ",global.conn); 
					else
						da=new SqlDataAdapter("select sum(Amount),SETT_DESC,POS_DESC from POS_REC_TRN_Data a, POS_POS_MST b,POS_SETTLEMENT_MST c where a.SETTID=c.ID and a.POSID=b.ID and DT>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"' and DT<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"' and POSID in(Select ID from POS_POS_MST where POS_DESC in("+s+")) group by SETT_DESC,POS_DESC ",global.conn); 

					// The settlement query filters through POS_POS_MST by description, so the @pos
					// placeholders must be bound here too. @from and @to are bound as well, even
					// though this query does not use them.
					ds=new DataSet();
					AddFilterParameters(da,posValues);
					da.Fill(ds,"Sett");
					// Settlement totals per payment type and POS feed the third subreport (index
					// 2).
					crystalReport.Subreports[2].SetDataSource(ds.Tables[0]);


					//bills
					if(s=="")
						da=new SqlDataAdapter("select min(Bill_No) as minBill,max(Bill_No) as maxBill,sum(Total) as Total, POS_DESC,sum(DISC) as DiscAmt from POS_BILL_TRN_DATA a, POS_POS_MST b where a.POSID=b.ID and DT>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"' and DT<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"' group by POS_DESC ",global.conn); 
					else
						da=new SqlDataAdapter("select min(Bill_No) as minBill,max(Bill_No) as maxBill,sum(Total) as Total, POS_DESC,sum(DISC) as DiscAmt from POS_BILL_TRN_Data a, POS_POS_MST b where a.POSID=b.ID and DT>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"' and DT<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"' and b.POS_DESC in("+s+") group by POS_DESC ",global.conn); 

					// Bill totals give the minimum and maximum bill number, the total and the
					// discount sum per POS. They filter on b.POS_DESC directly.
					ds=new DataSet();
					AddFilterParameters(da,posValues);
					da.Fill(ds,"Bill");
					// Bill totals go into Subreports[1]. The index order differs from the order in
					// which the queries run.
					crystalReport.Subreports[1].SetDataSource(ds.Tables[0]);


					//Tax
					if(s=="")
						da=new SqlDataAdapter("select sum(TaxONAMT) as amt,sum(TaxAMT) as tax,POS_DESC,TaxName from POS_TAX_TRN_Data a, POS_POS_MST b,POS_TAXCODE c where a.TAXID=c.ID and a.POSID=b.ID and DT>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"' and DT<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"' group by POS_DESC,TaxName ",global.conn); 
					else
						da=new SqlDataAdapter("select sum(TaxONAMT) as amt,sum(TaxAMT) as tax,POS_DESC,TaxName from POS_TAX_TRN_Data a, POS_POS_MST b,POS_TAXCODE c where a.TAXID=c.ID and a.POSID=b.ID and DT>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"' and DT<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"' and b.Pos_Desc in("+s+") group by POS_DESC,TaxName ",global.conn); 

					// Tax totals give the taxable amount and the tax amount per POS and tax name.
					ds=new DataSet();
					AddFilterParameters(da,posValues);
					da.Fill(ds,"Tax");
					// Tax totals go into Subreports[3]. The formula S set to 'Y' on the next line
					// is the flag the report reads when summary data is present.
					crystalReport.Subreports[3].SetDataSource(ds.Tables[0]);
					crystalReport.DataDefinition.FormulaFields["S"].Text="'Y'";

				}


                // Spreadsheet output skips the viewer and the header formula and passes only the
                // merged table and a title string.
                if (chkexcel.Checked == true)
                {
                    // exist, computed from pos_pos_mst at the start of this branch, picks between
                    // the two writers.
                    if (exist == true)
                    {
                        // Both writers receive the company name from the main form, a title built
                        // from the dates in dd/MM/yyyy, and the merged table.
                        openexcelSheetItemRetail(global.objmain.getCompName(), "Item Sales Report From " + dateTimePicker1.Value.ToString("dd/MM/yyyy") + " to " + dateTimePicker2.Value.ToString("dd/MM/yyyy"), dtt);
                    }
                    else
                    {
                        openexcelSheetItem(global.objmain.getCompName(), "Item Sales Report From " + dateTimePicker1.Value.ToString("dd/MM/yyyy") + " to " + dateTimePicker2.Value.ToString("dd/MM/yyyy"), dtt);
                    }
                }
                else
                {
                    // Report output sets the header to the date range as a quoted Crystal string,
                    // then shows the document.
                    FormulaFieldDefinition formula = (FormulaFieldDefinition)crystalReport.DataDefinition.FormulaFields["header"];
                    formula.Text = "'Item Sales Report From " + dateTimePicker1.Value.ToString("dd/MM/yyyy") + " to " + dateTimePicker2.Value.ToString("dd/MM/yyyy") + "'";

                    // Shows the sales report in the main form's viewer. This is the last step of
                    // the non-spreadsheet sales path.
                    global.objmain.showReportViewer(crystalReport);
                }
            }

		}
		else if(ReportFlag=="T")
		{
			// t1 to t4 hold the four tax names from configuration. They stay empty strings when
			// POS_Config has no rows.
			string t1="";
			string t2="";
			string t3="";
			string t4="";

			// SqlCommand.ExecuteReader needs global.conn to be open already, unlike the adapters,
			// which open the connection themselves.
			SqlDataReader rdr;
			SqlCommand sqlComm=new SqlCommand();
			// Only the first configuration row is read. Any further rows are ignored.
			sqlComm.CommandText="select tax1,tax2,tax3,Tax4 from POS_Config";
			sqlComm.Connection =global.conn;
							
			// The reader must be disposed before the adapter below uses the same connection,
			// because one connection cannot serve a second command while a reader is open, unless
			// multiple active result sets are enabled.
			rdr=sqlComm.ExecuteReader();
			if(rdr.Read())
			{
				t1=rdr["tax1"].ToString();
				t2=rdr["tax2"].ToString();
				t3=rdr["tax3"].ToString();
				t4=rdr["tax4"].ToString();
			}
			// Disposing the reader frees the connection for the Fill calls that follow.
			rdr.Dispose();
			sqlComm.Dispose();



			// The tax table carries gross amount, discount and four tax amounts per item line,
			// plus the HSN code from the item master.
			DataTable dtt=new DataTable("ItemTaxReport");
			dtt.Clear();
			

			dtt.Columns.Add("Property",typeof(string));
			dtt.Columns.Add("POS",typeof(string));
			dtt.Columns.Add("ItemCode",typeof(string));
			dtt.Columns.Add("ItemName",typeof(string));
			// HSN is filled from c.HSN_Code, which every tax query selects.
			dtt.Columns.Add("HSN",typeof(string));
			dtt.Columns.Add("qty",typeof(double));
			dtt.Columns.Add("Amount",typeof(double));
			dtt.Columns.Add("Discount",typeof(double));
			dtt.Columns.Add("tax1",typeof(double));
			dtt.Columns.Add("tax2",typeof(double));
			dtt.Columns.Add("tax3",typeof(double));
			dtt.Columns.Add("tax4",typeof(double));
			
			// Detail or consolidated layout comes from optDetail, in the same way as the other
			// branches.
			ReportDocument crystalReport=new ReportDocument();

			// The choice of report class has to agree with the ItemTaxReport column set built
			// above.
			if(optDetail.Checked==true)
				crystalReport=new RERP_ITEM_TAX_DETAIL();
			else
				crystalReport=new RERP_ITEM_TAX_DETAIL_CONSOLIDATED();

			// In the tax queries, amt is the gross value (qty 2 x rate 50 = 100) and disc is
			// separate (10 at 10%), so the report shows both. Any order number with status C, Q or
			// O in the same dates and property is excluded through NOT IN. When POS names are
			// checked, that subquery is also limited to those POSs.
			DataSet ds=new DataSet();
			SqlDataAdapter da=new SqlDataAdapter();
			
			// The same four-way pattern of range and POS filters repeats for each grouping option.
			// The unbraced inner if/else pairs bind to the nearest if.
			if(optItem.Checked==true)
			{
				// Item mode in the tax report filters a.itemID by @from and @to. Without a range,
				// rows are not ordered.
				if(txtfrom.Text=="")
					if(s=="")
						da=new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY as qty,a.ITEM_QTY*a.ITEM_RATE as amt,a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as disc,item_tax1 as t1,item_tax2 as t2,item_tax3 as t3,item_tax4 as t4,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT,C.HSN_Code "+
									" FROM POS_ITEM_TRN_Data a,POS_ITEM_MST C where a.ITEMID=c.ID and "+
									" a.Order_no not in(Select Order_no from POS_ORDER_TRN_Data b,POS_ITEM_MST c where a.ITEMID=c.ID and b.sts in('C','Q','O') and b.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"' and b.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"' and b.Property_ID="+global.objmain.Get_PropertyId()+") and a.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"'  and a.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"'"+
									" and a.Property_ID="+global.objmain.Get_PropertyId()+"  "
								,global.conn);
					else
						da=new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY as qty,a.ITEM_QTY*a.ITEM_RATE as amt,a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as disc,item_tax1 as t1,item_tax2 as t2,item_tax3 as t3,item_tax4 as t4,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT,C.HSN_Code "+
							" FROM POS_ITEM_TRN_Data a,POS_ITEM_MST C where  a.ITEMID=c.ID and a.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"'  and a.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"'"+
							" and  a.Order_no not in(Select Order_no from POS_ORDER_TRN_DATA b,POS_ITEM_MST c  where a.ITEMID=c.ID and  b.sts in('C','Q','O') and b.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"'"+
							" and b.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"' and b.Property_ID="+global.objmain.Get_PropertyId()+" and b.POSID in(Select ID from Pos_POs_Mst where Pos_Desc in("+s+"))) "+ 
							" and a.Property_ID="+global.objmain.Get_PropertyId()+" and a.POSID in(Select ID from POS_POS_MST where POS_DESC in("+s+"))"
							,global.conn);
				else if(s=="")
					da=new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY as qty,a.ITEM_QTY*a.ITEM_RATE as amt,a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as disc,item_tax1 as t1,item_tax2 as t2,item_tax3 as t3,item_tax4 as t4,item_tax4 as t4,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT,C.HSN_Code "+
						" FROM POS_ITEM_TRN_Data a, POS_ITEM_MST c where a.ITEMID=c.ID and "+
						" a.Order_no not in(Select Order_no from POS_ORDER_TRN_Data b where b.sts in('C','Q','O') and b.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"' and b.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"' and  b.Property_ID="+global.objmain.Get_PropertyId()+" ) and a.itemID>=@from and a.itemID<=@to and a.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"'  and a.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"'"+
						" and a.Property_ID="+global.objmain.Get_PropertyId()+" "
						,global.conn);
				else
					da=new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY as qty,a.ITEM_QTY*a.ITEM_RATE as amt,a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as disc,item_tax1 as t1,item_tax2 as t2,item_tax3 as t3,item_tax4 as t4,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT,C.HSN_Code  "+
						" FROM POS_ITEM_TRN_DATA a, POS_ITEM_MST c where  a.ITEMID=c.ID and  "+
						" a.Order_no not in(Select Order_no from POS_ORDER_TRN_Data b where b.sts in('C','Q','O') and b.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"' and b.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"' and  b.Property_ID="+global.objmain.Get_PropertyId()+" and b.POSID in(Select ID from POS_POS_Mst where POS_Desc in("+s+"))) and a.itemID>=@from and a.itemID<=@to and a.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"'  and a.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"'"+
						" and a.Property_ID="+global.objmain.Get_PropertyId()+" and a.POSID in(Select ID From POS_POS_MST where POS_Desc in("+s+"))"
						,global.conn);
			}
			else if(optGroup.Checked==true)
			{
				// Group mode filters items through their category's GrpID, but it does not select
				// GRPID, since the tax table has no group column.
				if(txtfrom.Text=="")
					if(s=="")
						da=new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY as qty,a.ITEM_QTY*a.ITEM_RATE as amt,a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as disc,item_tax1 as t1,item_tax2 as t2,item_tax3 as t3,item_tax4 as t4,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT,C.HSN_Code "+
							" FROM POS_ITEM_TRN_Data a,POS_ITEM_MST c where a.ITEMID=c.ID and a.Order_no not in(Select Order_no from POS_ORDER_TRN_Data b where b.sts in('C','Q','O') and b.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"' and b.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"' and b.Property_ID="+global.objmain.Get_PropertyId()+" ) and a.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"'  and a.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"'"+
							" and a.Property_ID="+global.objmain.Get_PropertyId()+"  "
							,global.conn);
					else
						da=new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY as qty,a.ITEM_QTY*a.ITEM_RATE as amt,a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as disc,item_tax1 as t1,item_tax2 as t2,item_tax3 as t3,item_tax4 as t4,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT,C.HSN_Code  FROM POS_ITEM_TRN_Data a,POS_ITEM_MST c where  a.ITEMID=c.ID and a.Order_no not in(Select Order_no from POS_ORDER_TRN_Data b where b.sts in('C','Q','O') and b.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"' and b.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"' and b.Property_ID="+global.objmain.Get_PropertyId()+" and b.PosID in(Select ID from POS_POS_MST where POS_DESC in("+s+")) ) and a.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"'  and a.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"'"+
							" and a.Property_ID="+global.objmain.Get_PropertyId()+" and a.POSID in(select ID from POS_POS_MST where POS_DESC in("+s+"))"
							,global.conn);
				else if(s=="")
					da=new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY as qty,a.ITEM_QTY*a.ITEM_RATE as amt,a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as disc,item_tax1 as t1,item_tax2 as t2,item_tax3 as t3,item_tax4 as t4,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT,C.HSN_Code "+
						" FROM POS_ITEM_TRN_DATA a,POS_ITEM_MST c where a.ITEMID=c.ID and  a.Order_no not in(Select Order_no from POS_ORDER_TRN_Data b where b.sts in('C','Q','O') and b.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"' and b.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"' and b.Property_ID="+global.objmain.Get_PropertyId()+") and a.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"'  and a.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"'"+
						" and a.Property_ID="+global.objmain.Get_PropertyId()+"  and ItemID in(Select ID from POS_Item_Mst where CATID in(select ID from POS_CAT_MST where GrpID>=@from and GrpID<=@to))  "
						,global.conn);
				else
					da=new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY as qty,a.ITEM_QTY*a.ITEM_RATE as amt,a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as disc,item_tax1 as t1,item_tax2 as t2,item_tax3 as t3,item_tax4 as t4,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT,C.HSN_Code "+
						" FROM POS_ITEM_TRN_DATA a,POS_ITEM_MST c  where  a.ITEMID=c.ID and  a.Order_no not in(Select Order_no from POS_ORDER_TRN_Data b where b.sts in('C','Q','O') and b.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"' and b.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"' and b.Property_ID="+global.objmain.Get_PropertyId()+" and b.POSID in(Select ID from POS_POS_MST where POS_DESC in("+s+")) ) and a.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"'  and a.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"'"+
						" and a.Property_ID="+global.objmain.Get_PropertyId()+" and a.POSID in(Select ID from POS_POS_MST where POS_DESC in("+s+"))  and ItemID in(Select ID from POS_Item_Mst where CATID in(select ID from POS_CAT_MST where GrpID>=@from and GrpID<=@to))  "
						,global.conn);
			}
			else if(optCategory.Checked==true)
			{
				// Category mode keeps items whose CATID falls inside the @from/@to range.
				if(txtfrom.Text=="")
					if(s=="")
						da=new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY as qty,a.ITEM_QTY*a.ITEM_RATE as amt,a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as disc,item_tax1 as t1,item_tax2 as t2,item_tax3 as t3 ,item_tax4 as t4,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT,C.HSN_Code  "+
							" FROM POS_ITEM_TRN_Data a,POS_ITEM_MST c  where  a.ITEMID=c.ID and  "+
							" a.Order_no not in(Select Order_no from POS_ORDER_TRN_Data b where b.sts in('C','Q','O') and b.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"' and b.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"' and b.Property_ID="+global.objmain.Get_PropertyId()+" )  and a.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"' and a.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"'  "+
							" and a.Property_ID="+global.objmain.Get_PropertyId()+"  "
							,global.conn);
					else
						da=new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY as qty,a.ITEM_QTY*a.ITEM_RATE as amt,a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as disc,item_tax1 as t1,item_tax2 as t2,item_tax3 as t3 ,item_tax4 as t4,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT,C.HSN_Code  FROM POS_ITEM_TRN_Data a,POS_ITEM_MST c  where  a.ITEMID=c.ID and   a.Order_no not in(Select Order_no from POS_ORDER_TRN_Data b where b.sts in('C','Q','O') and b.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"' and b.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"' and b.Property_ID="+global.objmain.Get_PropertyId()+" and b.POSID in(Select ID from POS_POS_MST where POS_DESC in("+s+")) )  and a.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"' and a.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"'  "+
							" and a.Property_ID="+global.objmain.Get_PropertyId()+" and a.POSID in(Select ID from POS_POS_Mst where POS_DESC in("+s+"))  "
							,global.conn);
				else if(s=="")
					da=new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY as qty,a.ITEM_QTY*a.ITEM_RATE as amt,a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as disc,item_tax1 as t1,item_tax2 as t2,item_tax3 as t3 ,item_tax4 as t4,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT,C.HSN_Code   FROM POS_ITEM_TRN_Data a,POS_ITEM_MST c  where  a.ITEMID=c.ID and  a.Order_no not in(Select Order_no from POS_ORDER_TRN_Data b where b.sts in('C','Q','O') and b.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"' and b.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"' and b.Property_ID="+global.objmain.Get_PropertyId()+" )  and a.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"' and a.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"'  "+
						" and a.Property_ID="+global.objmain.Get_PropertyId()+"  and ITEMID in(Select ID from POS_Item_Mst where CATID >=@from and CATID<=@to) "
						,global.conn);
				else
					da=new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY as qty,a.ITEM_QTY*a.ITEM_RATE as amt,a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as disc,item_tax1 as t1,item_tax2 as t2,item_tax3 as t3 ,item_tax4 as t4,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT,C.HSN_Code   "+
						" FROM POS_ITEM_TRN_Data a,POS_ITEM_MST c  where  a.ITEMID=c.ID and  a.Order_no not in(Select Order_no from POS_ORDER_TRN_Data b where b.sts in('C','Q','O') and b.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"' and b.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"' and b.Property_ID="+global.objmain.Get_PropertyId()+" and b.POSID in(Select ID from POS_POS_MST where POS_DESC in("+s+")) ) and a.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"' and a.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"'  "+
						" and a.Property_ID="+global.objmain.Get_PropertyId()+" and a.POSID in(Select ID from POS_POS_MST where POS_DESC in("+s+"))  and ITEMID in(Select ID from POS_Item_Mst where CATID >=@from and CATID<=@to) "
						,global.conn);
								
				
			}
			else if(optKitchen.Checked==true)
			{
				// In kitchen mode the unbraced else lines are indented differently, but they still
				// pair with the nearest if, giving the same four cases as the other modes.
				if(txtfrom.Text=="")
					if(s=="")
						da=new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY as qty,a.ITEM_QTY*a.ITEM_RATE as amt,a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as disc,item_tax1 as t1,item_tax2 as t2,item_tax3 as t3 ,item_tax4 as t4,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT,C.HSN_Code  "+
							" FROM POS_ITEM_TRN_Data a,POS_ITEM_MST c  where  a.ITEMID=c.ID and  a.Order_no not in(Select Order_no from POS_ORDER_TRN_Data b where b.sts in('C','Q','O') and b.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"' and b.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"' and b.Property_ID="+global.objmain.Get_PropertyId()+" and b.Property_ID="+global.objmain.Get_PropertyId()+" )  and a.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"' and a.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"'  "+
							" and a.Property_ID="+global.objmain.Get_PropertyId()+"   "
							,global.conn);
					else
						da=new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY as qty,a.ITEM_QTY*a.ITEM_RATE as amt,a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as disc,item_tax1 as t1,item_tax2 as t2,item_tax3 as t3 ,item_tax4 as t4,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT,C.HSN_Code  "+
							" FROM POS_ITEM_TRN_Data a,POS_ITEM_MST c  where  a.ITEMID=c.ID and  a.Order_no not in(Select Order_no from POS_ORDER_TRN_Data b where b.sts in('C','Q','O') and b.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"' and b.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"' and b.Property_ID="+global.objmain.Get_PropertyId()+" and b.POSID in(Select ID from POS_POS_MST where POS_DESC in("+s+")) )  and a.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"' and a.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"'  "+
							" and a.Property_ID="+global.objmain.Get_PropertyId()+" and a.POSID in(Select ID from POS_POS_MST where POS_DESC in("+s+"))  "
							,global.conn);
					else if(s=="")
						da=new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY as qty,a.ITEM_QTY*a.ITEM_RATE as amt,a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as disc,item_tax1 as t1,item_tax2 as t2,item_tax3 as t3 ,item_tax4 as t4,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT,C.HSN_Code  "+
							" FROM POS_ITEM_TRN_DATA a,POS_ITEM_MST c  where  a.ITEMID=c.ID and  a.Order_no not in(Select Order_no from POS_ORDER_TRN_Data b where b.sts in('C','Q','O') and b.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"' and b.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"' and b.Property_ID="+global.objmain.Get_PropertyId()+" )  and a.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"' and a.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"'  "+
						" and a.Property_ID="+global.objmain.Get_PropertyId()+" and a.ITEMID in(Select ID from POS_Item_Mst where KITID >=@from and KITID<=@to)"
						,global.conn);
					else
						da=new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY as qty,a.ITEM_QTY*a.ITEM_RATE as amt,a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as disc,item_tax1 as t1,item_tax2 as t2,item_tax3 as t3 ,item_tax4 as t4,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT,C.HSN_Code  "+
						" FROM POS_ITEM_TRN_Data a,POS_ITEM_MST c  where  a.ITEMID=c.ID and  a.Order_no not in(Select Order_no from POS_ORDER_TRN_Data b where b.sts in('C','Q','O') and b.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"' and b.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"' and b.Property_ID="+global.objmain.Get_PropertyId()+" and b.POSid in(Select ID from POS_POS_Mst where POS_Desc in("+s+")) ) and  a.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"' and a.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"'  "+
						" and a.Property_ID="+global.objmain.Get_PropertyId()+" and a.POSID in(Select ID from POS_POS_Mst where POS_Desc in("+s+"))  and Itemid in(Select ID from POS_Item_Mst where KITID >=@from and KITID<=@to) "
						,global.conn);
				

			}
				
			// Binds @from, @to and the POS placeholders, whether or not the chosen query text uses
			// them.
			AddFilterParameters(da,posValues);
			da.Fill(ds);


			// One report row per item line. The tax layout does no merging.
			foreach (DataRow row in ds.Tables[0].Rows) 
			{
				DataRow dr = dtt.NewRow();
				dr["Property"]=row["Property_ID"].ToString();
				dr["ItemCode"]=row["ITEMID"].ToString();
				dr["HSN"]=row["HSN_Code"].ToString();
				// Open-item naming follows the same rule as the sales report, so names match
				// across reports.
				if(Convert.ToBoolean(row["Item_Open"])==true)
				{
					dr["ItemName"]=finditemname(row["Order_No"].ToString(),row["ItemID"].ToString(),row["POSID"].ToString(),Convert.ToDateTime(row["Dt"]),row["S_No"].ToString());
				}
				else
					dr["ItemName"]=row["ITEM_DESC"].ToString();
				// Quantities and amounts are parsed from text, so a null column fails the
				// conversion and the catch ends the report.
				dr["qty"]=Convert.ToDouble(row["qty"].ToString());
				dr["POS"]=findposname(row["POSID"].ToString());
				// "amount" and "discount" find the Amount and Discount columns because DataRow
				// lookup ignores case when only one column matches.
				dr["amount"]=Convert.ToDouble(row["amt"].ToString());
				// The discount is stored as the text of disc, and the DataRow converts it to the
				// double column's type when it is set.
				dr["discount"]=row["disc"].ToString();
				// t1 to t4 here are the per-line tax amounts from item_tax1..4, not the
				// configuration names held in the local variables of the same name.
				dr["tax1"]=Convert.ToDouble(row["t1"].ToString());
				dr["tax2"]=Convert.ToDouble(row["t2"].ToString());
				dr["tax3"]=Convert.ToDouble(row["t3"].ToString());
				dr["tax4"]=Convert.ToDouble(row["t4"].ToString());
				dtt.Rows.Add(dr);
			}
		
			// Binding happens after every row is added, so the report sees the complete table.
			crystalReport.SetDataSource(dtt);

               
			da=new SqlDataAdapter("Select comp_Name,Add1,Add2,Add3 from POS_COMP ",global.conn);
			ds=new DataSet();
			da.Fill(ds);
			crystalReport.Subreports[0].SetDataSource(ds.Tables[0]);

			// The tax report uses the same header formula name as the sales report, with a
			// tax-specific title.
			FormulaFieldDefinition formula= (FormulaFieldDefinition)crystalReport.DataDefinition.FormulaFields["header"];
			formula.Text="'Item Wise Tax Collection Report From "+dateTimePicker1.Value.ToString("dd/MM/yyyy")+" to "+dateTimePicker2.Value.ToString("dd/MM/yyyy")+"'";

			// Each tax formula receives the configured tax name as a quoted string. A name
			// containing a single quote would break the formula text.
			crystalReport.DataDefinition.FormulaFields["tax1"].Text="'"+t1+"'";
			crystalReport.DataDefinition.FormulaFields["tax2"].Text="'"+t2+"'";
			crystalReport.DataDefinition.FormulaFields["tax3"].Text="'"+t3+"'";
			crystalReport.DataDefinition.FormulaFields["tax4"].Text="'"+t4+"'";
			// The tax report always goes to the viewer, since it has no spreadsheet option.
			global.objmain.showReportViewer(crystalReport);

        }
		else if(ReportFlag=="M")
		{
			// The margin branch reads the same four tax names as the tax branch, but the margin
			// table and formulas shown here never use them.
			string t1="";
			string t2="";
			string t3="";
			string t4="";

			SqlDataReader rdr;
			SqlCommand sqlComm=new SqlCommand();
			// This reads the same configuration row as the tax branch. The reader is again
			// disposed before any adapter runs.
			sqlComm.CommandText="select tax1,tax2,tax3,tax4 from POS_Config";
			sqlComm.Connection =global.conn;
							
			rdr=sqlComm.ExecuteReader();
			if(rdr.Read())
			{
				t1=rdr["tax1"].ToString();
				t2=rdr["tax2"].ToString();
				t3=rdr["tax3"].ToString();
				t4=rdr["tax4"].ToString();
			}
			rdr.Dispose();
			sqlComm.Dispose();

			// The margin table carries quantity, net sale value (SalVal) and cost value (CostVal)
			// per item line.
			DataTable dtt=new DataTable("ItemMarginReport");
			dtt.Clear();
			

			dtt.Columns.Add("Property",typeof(string));
			dtt.Columns.Add("POS",typeof(string));
			dtt.Columns.Add("ItemCode",typeof(string));
			dtt.Columns.Add("ItemName",typeof(string));
			dtt.Columns.Add("qty",typeof(double));
			// SalVal is filled as amt minus disc, so for qty 2, rate 50 and disc 10 it is 100 - 10
			// = 90.
			dtt.Columns.Add("SalVal",typeof(double));
			// CostVal comes from findCostPrice or from the item master cost, depending on the
			// operation type.
			dtt.Columns.Add("CostVal",typeof(double));

			
			
			ReportDocument crystalReport=new ReportDocument();

			// Detail versus consolidated margin layout, chosen by optDetail.
			if(optDetail.Checked==true)
				crystalReport=new RERP_ITEM_MARGIN_REPORT();
			else
				crystalReport=new RERP_ITEM_MARGIN_REPORT_CONSOLIDATED();

			DataSet ds=new DataSet();
			SqlDataAdapter da=new SqlDataAdapter();

			
			// Margin queries exclude only orders with status C through NOT IN on order number.
			// Orders with status Q or O stay in, unlike in the tax report. They also select
			// c.Item_Cost for the master-cost calculation.
			if(optItem.Checked==true)
			{
				// The four-way range and POS pattern is used here as well. An empty txtfrom
				// disables the range filter.
				if(txtfrom.Text=="")
					if(s=="")
						da=new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY as qty,a.ITEM_QTY*a.ITEM_RATE as amt,a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as disc,c.Item_Cost,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT  FROM POS_ITEM_TRN_DATA a,POS_ITEM_MST c where  a.ITEMID=c.ID and "+
							" a.Order_no not in(Select Order_no from POS_ORDER_TRN_DATA b where b.sts='C' and b.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"'"+
							" and b.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"' and b.Property_ID="+global.objmain.Get_PropertyId()+") and a.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"'   and a.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"'"+
							" and a.Property_ID="+global.objmain.Get_PropertyId()+"  "
							,global.conn);
					else
						da=new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY as qty,a.ITEM_QTY*a.ITEM_RATE as amt,a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as disc,c.Item_Cost,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT  FROM POS_ITEM_TRN_DATA a,POS_ITEM_MST c where   a.ITEMID=c.ID and "+
							" a.Order_no not in(Select Order_no from POS_ORDER_TRN_DATA b where b.sts='C' and b.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"' and b.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"' and b.Property_ID="+global.objmain.Get_PropertyId()+" and b.POSID in(Select ID from POS_POS_MST where POS_DESC in("+s+"))) and a.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"'  and a.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"'"+
							" and a.Property_ID="+global.objmain.Get_PropertyId()+" and a.POSID in(Select ID from POS_POS_MST where POS_DESC in("+s+"))  "
							,global.conn);
					else if(s=="")
						da=new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY as qty,a.ITEM_QTY*a.ITEM_RATE as amt,a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as disc,c.Item_Cost,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT  FROM POS_ITEM_TRN_Data a,POS_ITEM_MST c where  a.ITEMID=c.ID and  a.Order_no not in(Select Order_no from POS_ORDER_TRN_Data b where b.sts='C' and b.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"'"+
							" and b.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"' and  b.Property_ID="+global.objmain.Get_PropertyId()+" ) and a.ItemId>=@from and a.ItemId<=@to and a.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"'   and a.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"'"+
							" and a.Property_ID="+global.objmain.Get_PropertyId()+"   "
							,global.conn);
					else
						da=new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY as qty,a.ITEM_QTY*a.ITEM_RATE as amt,a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as disc,c.Item_Cost,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT  FROM POS_ITEM_TRN_Data a,POS_ITEM_MST c where   a.ITEMID=c.ID and  a.Order_no not in(Select Order_no from POS_ORDER_TRN_Data b where b.sts='C' and b.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"'"+
							" and b.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"' and  b.Property_ID="+global.objmain.Get_PropertyId()+" and b.POSid in(Select ID from Pos_Pos_Mst where POS_DESC in("+s+"))) and a.Itemid>=@from and a.Itemid<=@to and a.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"'"+
							" and a.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"' and a.Property_ID="+global.objmain.Get_PropertyId()+" and a.POSid in(Select ID from POS_POS_MST where POS_DESC in("+s+"))  "
							,global.conn);
				}
				else if(optGroup.Checked==true)
				{
					// Group mode filters items through their category's GrpID range.
					if(txtfrom.Text=="")
						if(s=="")
							da=new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY as qty,a.ITEM_QTY*a.ITEM_RATE as amt,a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as disc,c.Item_Cost,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT  "+
								"FROM POS_ITEM_TRN_Data a,POS_ITEM_MST C where  a.ITEMID=c.ID and  a.Order_no not in(Select Order_no from POS_ORDER_TRN_data b where b.sts='C' and b.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"'"+
								" and b.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"' and b.Property_ID="+global.objmain.Get_PropertyId()+" ) and a.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"'  and a.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"'"+
								" and a.Property_ID="+global.objmain.Get_PropertyId()+"  "
								,global.conn);
						else
							da=new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY as qty,a.ITEM_QTY*a.ITEM_RATE as amt,a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as disc,c.Item_Cost,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT  FROM POS_ITEM_TRN_Data a,POS_ITEM_MST C "+
								" where  a.ITEMID=c.ID and  a.Order_no not in(Select Order_no from POS_ORDER_TRN_Data b where b.sts='C' and b.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"'"+
								" and b.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"' and b.Property_ID="+global.objmain.Get_PropertyId()+" and b.POSID in(Select ID From POS_POS_MST where POS_Desc in("+s+"))) and a.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"'  and a.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"'"+
								" and a.Property_ID="+global.objmain.Get_PropertyId()+" and a.posid in(Select ID From POS_POS_MST where POS_DESC in("+s+"))  "
								,global.conn);
					else if(s=="")
						da=new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY as qty,a.ITEM_QTY*a.ITEM_RATE as amt,a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as disc,c.Item_Cost,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT  "+
							"FROM POS_ITEM_TRN_Data a,POS_ITEM_MST C where  a.ITEMID=c.id and  a.Order_no not in(Select Order_no from POS_ORDER_TRN_Data b where b.sts='C' and b.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"'"+
							" and b.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"' and b.Property_ID="+global.objmain.Get_PropertyId()+" ) and a.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"'  and a.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"'"+
							" and a.Property_ID="+global.objmain.Get_PropertyId()+" and a.ITEMID in(Select id from POS_Item_Mst where catid in(select id from POS_CAT_MST where Grpid>=@from and Grpid<=@to))   "
							,global.conn);
					else
						da=new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY as qty,a.ITEM_QTY*a.ITEM_RATE as amt,a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as disc,c.Item_Cost,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT  FROM POS_ITEM_TRN_data a,POS_ITEM_MST C "+
							" where  a.ITEMID=c.id and  a.Order_no not in(Select Order_no from POS_ORDER_TRN_DAta b where b.sts='C' and b.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"'"+
							" and b.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"' and b.Property_ID="+global.objmain.Get_PropertyId()+" and b.POSID in(Select ID from POS_POS_MST where POS_DESC in("+s+")) ) and a.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"'  and a.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"'"+
							" and a.Property_ID="+global.objmain.Get_PropertyId()+" and a.posid in(Select ID From POS_POS_MST where POS_DESC in("+s+"))  and a.ITEMID in(Select id from POS_Item_Mst where catid in(select id from POS_CAT_MST where GrpID>=@from and Grpid<=@to)) "
							,global.conn);
				}
				else if(optCategory.Checked==true)
				{
					// Category mode filters on the item's catid range.
					if(txtfrom.Text=="")
						if(s=="")
							da=new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY as qty,a.ITEM_QTY*a.ITEM_RATE as amt,a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as disc,c.Item_Cost,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT  FROM POS_ITEM_TRN_data a,POS_ITEM_MST C where   a.ITEMID=c.id and  a.Order_no not in(Select Order_no from POS_ORDER_TRN_Data b where b.sts='C' and b.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"'"+
								" and b.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"' and b.Property_ID="+global.objmain.Get_PropertyId()+" )  and a.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"'   and a.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"'"+
								" and a.Property_ID="+global.objmain.Get_PropertyId()+"  "
								,global.conn);
						else
							da=new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY as qty,a.ITEM_QTY*a.ITEM_RATE as amt,a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as disc,c.Item_Cost,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT  FROM POS_ITEM_TRN_data a,POS_ITEM_MST C where   a.ITEMID=c.id and  a.Order_no not in(Select Order_no from POS_ORDER_TRN_Data b where b.sts='C' and b.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"'"+
								" and b.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"' and b.Property_ID="+global.objmain.Get_PropertyId()+" and b.POSID in(Select ID From POS_POS_MST where POS_Desc in("+s+")) )  and a.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"'  and a.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"'"+
								" and a.Property_ID="+global.objmain.Get_PropertyId()+" and a.POSid in(Select ID From POS_POS_MST where POS_DESC in("+s+"))  "
								,global.conn);
					else if(s=="")
						da=new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY as qty,a.ITEM_QTY*a.ITEM_RATE as amt,a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as disc,c.Item_Cost,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT  FROM POS_ITEM_TRN_data a,POS_ITEM_MST C where  a.ITEMID=c.id and  a.Order_no not in(Select Order_no from POS_ORDER_TRN_data b where b.sts='C' and b.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"'"+
							" and b.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"' and b.Property_ID="+global.objmain.Get_PropertyId()+" )  and a.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"'  and a.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"'"+
							" and a.Property_ID="+global.objmain.Get_PropertyId()+"  and a.ITEMID in(Select id from POS_Item_Mst where catid >=@from and catid<=@to)  "
							,global.conn);
					else
						da=new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY as qty,a.ITEM_QTY*a.ITEM_RATE as amt,a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as disc,c.Item_Cost,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT  FROM POS_ITEM_TRN_data a,POS_ITEM_MST C where  a.ITEMID=c.id and  a.Order_no not in(Select Order_no from POS_ORDER_TRN_data b where b.sts='C' and b.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"'"+
							" and b.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"' and b.Property_ID="+global.objmain.Get_PropertyId()+" and b.POSID in(Select ID From POS_POS_MST where POS_DESC in("+s+")) ) and a.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"'  and a.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"'"+
							" and a.Property_ID="+global.objmain.Get_PropertyId()+" and a.posid in(Select ID From POS_POS_MST where POS_Desc in("+s+")) and a.Itemid in(Select ID from POS_Item_Mst where catid >=@from and catid<=@to) "
							,global.conn);
				}
				else if(optKitchen.Checked==true)
				{
					// Kitchen mode filters on the item's KITID range.
					if(txtfrom.Text=="")
						if(s=="")
							da=new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY as qty,a.ITEM_QTY*a.ITEM_RATE as amt,a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as disc,c.Item_Cost,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT  FROM POS_ITEM_TRN_Data a,POS_ITEM_MST C where  a.ITEMID=c.ID and  a.Order_no not in(Select Order_no from POS_ORDER_TRN_Data b where b.sts='C' and b.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"'"+
								" and b.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"' and b.Property_ID="+global.objmain.Get_PropertyId()+" and b.Property_ID="+global.objmain.Get_PropertyId()+" )  and a.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"'   and a.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"'"+
								" and a.Property_ID="+global.objmain.Get_PropertyId()+"   "
								,global.conn);
						else
							da=new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY as qty,a.ITEM_QTY*a.ITEM_RATE as amt,a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as disc,c.Item_Cost,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT  FROM POS_ITEM_TRN_Data a,POS_ITEM_MST C where  a.ITEMID=c.ID and  a.Order_no not in(Select Order_no from POS_ORDER_TRN_Data b where b.sts='C' and b.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"'"+
								" and b.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"' and b.Property_ID="+global.objmain.Get_PropertyId()+" and b.POSID in(Select ID From POS_POS_MST where POS_DESC in("+s+")) )  and a.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"'   and a.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"'"+
								" and a.Property_ID="+global.objmain.Get_PropertyId()+" and a.POSID in(Select ID From POS_POS_MSt where POS_DESC in("+s+"))  "
								,global.conn);
					else if(s=="")
						da=new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY as qty,a.ITEM_QTY*a.ITEM_RATE as amt,a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as disc,c.Item_Cost,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT  FROM POS_ITEM_TRN_DATA a,POS_ITEM_MST C where  a.ITEMID=c.id and  a.Order_no not in(Select Order_no from POS_ORDER_TRN_Data b where b.sts='C' and b.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"'"+
							" and b.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"' and b.Property_ID="+global.objmain.Get_PropertyId()+" )  and a.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"' and a.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"'"+
							" and a.Property_ID="+global.objmain.Get_PropertyId()+" and ItemID in(Select ID from POS_Item_Mst where KITID >=@from and KITID<=@to) "
							,global.conn);
					else
						da=new SqlDataAdapter("SELECT a.Property_ID,a.POSID,a.ITEMID,c.ITEM_DESC,a.ITEM_QTY as qty,a.ITEM_QTY*a.ITEM_RATE as amt,a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as disc,c.Item_Cost,c.Item_Open,a.Order_No,a.ItemID,a.S_No,a.DT  FROM POS_ITEM_TRN_DATA a,POS_ITEM_MST C where  a.ITEMID=c.id and  a.Order_no not in(Select Order_no from POS_ORDER_TRN_Data b where b.sts='C' and b.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"'"+
							" and b.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"' and b.Property_ID="+global.objmain.Get_PropertyId()+" and b.POSID in(Select ID From POS_POS_MST where POS_DESC in("+s+")) ) and  a.dt>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"'  and a.dt<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"'"+
							" and a.Property_ID="+global.objmain.Get_PropertyId()+" and a.POSID in(Select ID from POS_POS_Mst where POS_Desc in("+s+")) and a.ITEMID in(Select ID from POS_Item_Mst where KITID >=@from and KITID<=@to)"
							,global.conn);
				}
				// Parameters are bound after the option branches, so they apply to whichever query
				// was chosen.
				AddFilterParameters(da,posValues);
				da.Fill(ds);


				// One margin row per item line. Totals and margins are left to the report.
				foreach (DataRow row in ds.Tables[0].Rows) 
				{
					DataRow dr = dtt.NewRow();
					dr["Property"]=row["Property_ID"].ToString();
					dr["ItemCode"]=row["ITEMID"].ToString();
					
					if(Convert.ToBoolean(row["Item_Open"])==true)
					{
						dr["ItemName"]=finditemname(row["Order_No"].ToString(),row["ItemID"].ToString(),row["POSID"].ToString(),Convert.ToDateTime(row["Dt"]),row["S_No"].ToString());
					}
					else
						dr["ItemName"]=row["ITEM_DESC"].ToString();
					// qty is reused below to compute the master-cost value, so it must parse as a
					// number.
					dr["qty"]=Convert.ToDouble(row["qty"].ToString());
					dr["POS"]=findposname(row["POSID"].ToString());
					// Net sale value: gross amt minus the line discount, both parsed from text.
					dr["SalVal"]=Convert.ToDouble(row["amt"].ToString())-Convert.ToDouble(row["disc"].ToString());
					// For operation types O and G, cost comes from findCostPrice for this POS,
					// item and the full date range. Otherwise it is qty times the master cost: qty
					// 3 and Item_Cost 25 give 75.
					if(global.objmain.Get_OperationType()=="O" || global.objmain.Get_OperationType()=="G")
						dr["CostVal"]=findCostPrice(row["POSID"].ToString(),row["ITEMID"].ToString(),dateTimePicker1.Value,dateTimePicker2.Value);
					else
						dr["CostVal"]=Convert.ToDouble(row["qty"].ToString())*Convert.ToDouble(row["Item_Cost"].ToString());
					// Rows are added one by one. The report class groups them by item or POS as
					// its layout defines.
					dtt.Rows.Add(dr);
				}
		
			// Binds the complete margin table to the chosen report class.
			crystalReport.SetDataSource(dtt);

               
			da=new SqlDataAdapter("Select comp_Name,Add1,Add2,Add3 from POS_COMP ",global.conn);
			ds=new DataSet();
			da.Fill(ds);
			crystalReport.Subreports[0].SetDataSource(ds.Tables[0]);

			// The margin report's header formula is named "hd", not "header". The name has to
			// match the field defined in that report.
			FormulaFieldDefinition formula= (FormulaFieldDefinition)crystalReport.DataDefinition.FormulaFields["hd"];
			formula.Text="'Item Profit Analysis Report From "+dateTimePicker1.Value.ToString("dd/MM/yyyy")+" to "+dateTimePicker2.Value.ToString("dd/MM/yyyy")+"'";

			global.objmain.showReportViewer(crystalReport);
			// The cursor goes back to default once the margin report is handed to the viewer.
			System.Windows.Forms.Cursor.Current=System.Windows.Forms.Cursors.Default;
		}
		}
		catch(Exception ex)
		{
			// Any failure from any branch lands here. The cursor is reset before the modal message
			// so the user is not left with a wait cursor.
			System.Windows.Forms.Cursor.Current=System.Windows.Forms.Cursors.Default;
            // Only the exception's message is shown. The report is not displayed, and nothing is
            // retried.
            System.Windows.Forms.MessageBox.Show(ex.Message.ToString(), "Error");
		}

    }

	private void AddFilterParameters(SqlDataAdapter da,List<string> posValues)
	{
		// The parameterless adapter created before the option checks has no SelectCommand, so this
		// guard returns instead of dereferencing null.
		if(da.SelectCommand==null)
			return;
		// @from and @to are always added as text, even when txtfrom is empty and the query does
		// not reference them. SQL Server then converts them as needed when comparing against
		// numeric id columns.
		da.SelectCommand.Parameters.AddWithValue("@from",txtfrom.Text);
		da.SelectCommand.Parameters.AddWithValue("@to",txtto.Text);
		// The loop index gives the parameter name, so posValues[0] binds @pos0, matching the
		// placeholder names built in the click handler.
		for(int i=0;i<posValues.Count;i++)
			da.SelectCommand.Parameters.AddWithValue("@pos"+i,posValues[i]);
	}

    }

}
