/*
 * Shows one day's restaurant point-of-sale figures on a dashboard and can print them as a report.
 * Setting the date, including the system date assigned at load, runs fillgridsales and then
 * filldata. fillgridsales binds per-outlet bill sums into grdsales. filldata fills the summary
 * labels and the tax, card, collection and category grids. Most transaction queries read the live
 * tables when the chosen date equals Get_SYSDATE() and the _His tables otherwise. The four tax
 * names read at load name columns in both the sales grid and the printed report, and
 * btnPrint_Click reruns the queries without the per-machine outlet filter for a Crystal report.
 */
#pragma warning disable IDE1006
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace Restaurant {
    public partial class frmDashboard : Form {
        /// <summary>
        /// Tax names read from POS_Config in frmDashboard_Load. fillgridsales and btnPrint_Click
        /// use them as SQL column aliases, and fillgridsales also uses them as DataTable column
        /// names. They must be loaded before the first date change triggers fillgridsales. If
        /// POS_Config returns no row, they keep these initial values.
        /// </summary>
        string tax1 = "", tax2 = "", tax3 = "", tax4 = "";
        public frmDashboard() {
            InitializeComponent();
        }

        #region Operations-----------
        /// <summary>
        /// Handler for the button the designer labels "Close"; it only closes the dashboard form.
        /// </summary>
        private void btnshow_Click(object sender, EventArgs e) {
            Close();
        }
        /// <summary>
        /// Recomputes every panel except grdsales for the date in dateTimePicker1. Each query
        /// returns at most one aggregate row, or grouped rows. A null SUM comes back as DBNull,
        /// whose ToString() is empty, so the empty-string checks leave the label at its reset value
        /// rather than throwing. A label therefore shows zero when the new date has
        /// no data.
        /// </summary>
        private void filldata() {
            // Any exception jumps to the single catch at the end, so the remaining sections are
            // skipped. Panels filled before the failure show the new date, and later panels keep
            // the previous date's figures.
            try {
                DataSet ds;
                // Outlet scoping: when outlet configuration is on and the user lacks admin rights,
                // each query adds a POSID filter limited to outlets configured for this machine
                // name with status=1. Otherwise the figures cover every outlet. The same two-way
                // choice repeats for the occupied, NC, occupied-value, tax, collection and
                // category queries.
                if (global.objmain.Get_PosConfig() && !global.objmain.Get_AdminRights()) {
                    // == compares full DateTime values, so the live tables are used only when the
                    // picker value matches Get_SYSDATE() exactly. Any other value reads the _His
                    // history tables. The date is also sent to SQL as a literal in yyyy/MM/dd
                    // form.
                    if (global.objmain.Get_SYSDATE() == dateTimePicker1.Value)
                        ds = global.GetDataset("select sum(Total) as tot,count(*) from POS_Bill_Trn where sts not in('Q','C') and DT='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "'  and POSID in (select POSID from POS_POS_Config where System_Name='" + global.objmain.Get_MachineName() + "' and status=1)", "tbl");
                    else
                        ds = global.GetDataset("select sum(Total) as tot,count(*) from POS_Bill_Trn_His where  sts not in('Q','C') and DT='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "'  and POSID in (select POSID from POS_POS_Config where System_Name='" + global.objmain.Get_MachineName() + "' and status=1)", "tbl");
                } else {
                    if (global.objmain.Get_SYSDATE() == dateTimePicker1.Value)
                        ds = global.GetDataset("select sum(Total) as tot,count(*) from POS_Bill_Trn where sts not in('Q','C') and DT='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "'", "tbl");
                    else
                        ds = global.GetDataset("select sum(Total) as tot,count(*) from POS_Bill_Trn_His where  sts not in('Q','C') and DT='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "'", "tbl");
                }
                // Bill sum kept as a number so the occupied value can be added to it later for the
                // grand total label.
                double totalsale = 0;
                lbltotalsale.Text = "0.00"; lbltotalbills.Text = "0"; lblocctables.Text = "0"; lblncvalue.Text = "0.00"; lbloccvalue.Text = "0.00";
                foreach (DataRow dr in ds.Tables[0].Rows) {
                    if (dr[0].ToString() != "") {
                        lbltotalsale.Text = Convert.ToDouble(dr[0]).ToString("0.00");
                        totalsale = Convert.ToDouble(dr[0]);
                        // The bill count is copied only when the sum is non-null. With no
                        // qualifying bills, SUM is NULL and COUNT is 0, so the label keeps its
                        // reset "0" either way.
                        lbltotalbills.Text = dr[1].ToString();
                    }
                }
                DataSet ds1;
                if (global.objmain.Get_PosConfig() && !global.objmain.Get_AdminRights()) {
                    if (global.objmain.Get_SYSDATE() == dateTimePicker1.Value)
                        ds1 = global.GetDataset("select  count(distinct Tbl) from Pos_Order_Trn where sts='O'  and DT='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "'  and POSID in (select POSID from POS_POS_Config where System_Name='" + global.objmain.Get_MachineName() + "' and status=1)", "tbl");
                    else
                        ds1 = global.GetDataset("select  count(distinct Tbl) from Pos_Order_Trn_His where sts='O'  and DT='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "'  and POSID in (select POSID from POS_POS_Config where System_Name='" + global.objmain.Get_MachineName() + "' and status=1)", "tbl");
                } else {
                    if (global.objmain.Get_SYSDATE() == dateTimePicker1.Value)
                        ds1 = global.GetDataset("select  count(distinct Tbl) from Pos_Order_Trn where sts='O'  and DT='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "'", "tbl");
                    else
                        ds1 = global.GetDataset("select  count(distinct Tbl) from Pos_Order_Trn_His where sts='O'  and DT='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "'", "tbl");
                }
                // Counts distinct tables that have open ('O') orders on the date. The "0" format
                // drops decimals, so 4 is shown as "4".
                foreach (DataRow dr in ds1.Tables[0].Rows) {
                    if (dr[0].ToString() != "") {
                        lblocctables.Text = Convert.ToDouble(dr[0]).ToString("0");
                    }
                }
                DataSet ds2;
                if (global.objmain.Get_PosConfig() && !global.objmain.Get_AdminRights()) {
                    // NC value is the discounted item value of orders with status 'Q'. Each item
                    // contributes qty*rate less qty*rate*disc/100. For example, qty 2 at rate 100
                    // with 10 percent discount gives 200 - 20 = 180.
                    if (global.objmain.Get_SYSDATE() == dateTimePicker1.Value)
                        ds2 = global.GetDataset("Select Sum(Item_Qty*Item_Rate)-sum(Item_Qty*Item_Rate*ITEM_DISC/100) as Amt from POS_ITEM_TRN where  DT='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and Order_No in(Select Order_No from Pos_Order_TRN where  sts='Q'  and DT='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "')  and POSID in (select POSID from POS_POS_Config where System_Name='" + global.objmain.Get_MachineName() + "' and status=1)", "tbl");
                    else
                        ds2 = global.GetDataset("Select Sum(Item_Qty*Item_Rate)-sum(Item_Qty*Item_Rate*ITEM_DISC/100) as Amt from POS_ITEM_TRN_His where  DT='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and Order_No in(Select Order_No from Pos_Order_TRN_His where  sts='Q'  and DT='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "')  and POSID in (select POSID from POS_POS_Config where System_Name='" + global.objmain.Get_MachineName() + "' and status=1)", "tbl");
                } else {
                    if (global.objmain.Get_SYSDATE() == dateTimePicker1.Value)
                        ds2 = global.GetDataset("Select Sum(Item_Qty*Item_Rate)-sum(Item_Qty*Item_Rate*ITEM_DISC/100) as Amt from POS_ITEM_TRN where  DT='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and Order_No in(Select Order_No from Pos_Order_TRN where  sts='Q'  and DT='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "') ", "tbl");
                    else
                        ds2 = global.GetDataset("Select Sum(Item_Qty*Item_Rate)-sum(Item_Qty*Item_Rate*ITEM_DISC/100) as Amt from POS_ITEM_TRN_His where DT='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and Order_No in(Select Order_No from Pos_Order_TRN_His where  sts='Q'  and DT='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "') ", "tbl");
                }
                foreach (DataRow dr in ds2.Tables[0].Rows) {
                    if (dr[0].ToString() != "") {
                        lblncvalue.Text = Convert.ToDouble(dr[0]).ToString("0.00");
                    }
                }
                DataSet ds3;
                if (global.objmain.Get_PosConfig() && !global.objmain.Get_AdminRights())  {
                    // Occupied value uses the same discounted item formula, applied to items of
                    // open ('O') orders dated on the chosen day. The order's DT is filtered here,
                    // not the item's.
                    if (global.objmain.Get_SYSDATE() == dateTimePicker1.Value)
                        ds3 = global.GetDataset("Select Sum(Item_Qty*Item_Rate)-sum(Item_Qty*Item_Rate*ITEM_DISC/100) as Amt from POS_ITEM_TRN where Order_No in(Select Order_No from Pos_Order_TRN where  sts='O'  and DT='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "')  and POSID in (select POSID from POS_POS_Config where System_Name='" + global.objmain.Get_MachineName() + "' and status=1)", "tbl");
                    else
                        ds3 = global.GetDataset("Select Sum(Item_Qty*Item_Rate)-sum(Item_Qty*Item_Rate*ITEM_DISC/100) as Amt from POS_ITEM_TRN_His where Order_No in(Select Order_No from Pos_Order_TRN_His where  sts='O'  and DT='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "')  and POSID in (select POSID from POS_POS_Config where System_Name='" + global.objmain.Get_MachineName() + "' and status=1)", "tbl");
                } else {
                    if (global.objmain.Get_SYSDATE() == dateTimePicker1.Value)
                        ds3 = global.GetDataset("Select Sum(Item_Qty*Item_Rate)-sum(Item_Qty*Item_Rate*ITEM_DISC/100) as Amt from POS_ITEM_TRN where Order_No in(Select Order_No from Pos_Order_TRN where  sts='O'  and DT='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "') ", "tbl");
                    else
                        ds3 = global.GetDataset("Select Sum(Item_Qty*Item_Rate)-sum(Item_Qty*Item_Rate*ITEM_DISC/100) as Amt from POS_ITEM_TRN_His where Order_No in(Select Order_No from Pos_Order_TRN_His where  sts='O'  and DT='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "') ", "tbl");
                }
                foreach (DataRow dr in ds3.Tables[0].Rows) {
                    if (dr[0].ToString() != "") {
                        // Occupied value is added to the bill sum from the first query.
                        // lblgrandtotal therefore shows billed plus still-open business.
                        totalsale += Convert.ToDouble(dr[0]);
                        lbloccvalue.Text = Convert.ToDouble(dr[0]).ToString("0.00");
                    }
                }
                // Example: bills summing to 1500.00 and occupied items worth 250.50 give a grand
                // total of 1750.50. With no bills and no open orders it shows 0.00.
                lblgrandtotal.Text = totalsale.ToString("0.00");

                DataSet DS4;
                if (global.objmain.Get_PosConfig() && !global.objmain.Get_AdminRights()) {
                    if (global.objmain.Get_SYSDATE() == dateTimePicker1.Value)
                        DS4 = global.GetDataset("select sum(TAXONAMT) as taxable,sum(TaxAmt) as tax,TAXNAME,PRNORD from pos_TAX_TRN a,pos_TAXCODE b where a.TAXid=b.id and  DT='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "'  and POSID in (select POSID from POS_POS_Config where System_Name='" + global.objmain.Get_MachineName() + "' and status=1) group by TAXNAME,PRNORD order by PRNORD ", "tbl");
                    else
                        DS4 = global.GetDataset("select sum(TAXONAMT) as taxable,sum(TaxAmt) as tax,TAXNAME,PRNORD from pos_TAX_TRN_HIS a,pos_TAXCODE b where a.TAXid=b.id and  DT='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "'  and POSID in (select POSID from POS_POS_Config where System_Name='" + global.objmain.Get_MachineName() + "' and status=1)  group by TAXNAME,PRNORD order by PRNORD ", "tbl");
                } else {
                    if (global.objmain.Get_SYSDATE() == dateTimePicker1.Value)
                        DS4 = global.GetDataset("select sum(TAXONAMT) as taxable,sum(TaxAmt) as tax,TAXNAME,PRNORD from pos_TAX_TRN a,pos_TAXCODE b where a.TAXid=b.id and  DT='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "'  group by TAXNAME,PRNORD order by PRNORD ", "tbl");
                    else
                        DS4 = global.GetDataset("select sum(TAXONAMT) as taxable,sum(TaxAmt) as tax,TAXNAME,PRNORD from pos_TAX_TRN_HIS a,pos_TAXCODE b where a.TAXid=b.id and  DT='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "'  group by TAXNAME,PRNORD order by PRNORD ", "tbl");
                }
                // total is reused as a running sum for three grids in turn. The resets that follow
                // keep tax, collection and category totals from leaking into one another.
                double total = 0;
                // Rows are cleared before refilling so that picking another date replaces, rather
                // than appends to, the previous tax lines.
                grdtax.Rows.Clear();
                foreach (DataRow dr in DS4.Tables[0].Rows) {
                    // One row per tax name, listed in PRNORD print order. The taxable amount is
                    // selected but only the tax amount is shown.
                    string[] row6 = { dr["TAXNAME"].ToString(), Convert.ToDouble(dr["tax"]).ToString("0.00") };
                    grdtax.Rows.Add(row6);
                    total +=
                        Convert.ToDouble(dr["tax"]);
                }
                // Summary row appended after the tax lines. For example, two tax lines of 45.00
                // each give "Total:" 90.00.
                string[] row7 = { "Total:", total.ToString("0.00") }; grdtax.Rows.Add(row7);

                // Reset so the collection total below starts from zero instead of the tax sum.
                total = 0;

                // Card figures are computed only when the prepaid card panel is visible.
                // frmDashboard_Load sets that from POS_Comp.Card_Operation. When the panel is
                // hidden, grdcard is neither cleared nor refilled.
                if (groupBox5.Visible) {
                    grdcard.Rows.Clear();
                    DataSet dscard1;
                    // The card queries have no outlet filter, so card figures always cover all
                    // outlets. Only the live/history choice by date applies.
                    if (global.objmain.Get_SYSDATE() == dateTimePicker1.Value)
                        dscard1 = global.GetDataset("select sum(Rec) as Amt from pos_Card_TRN a where Head='New' and  DT='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "'", "tbl");
                    else
                        dscard1 = global.GetDataset("select sum(Rec) as Amt from pos_Card_TRN_HIS a where Head='New' and  DT='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "'", "tbl");

                    foreach (DataRow dr in dscard1.Tables[0].Rows) {
                        double amount = 0;
                        if (dr["amt"].ToString() != "")
                            amount = Convert.ToDouble(dr["amt"]);

                        // A SUM without GROUP BY always returns exactly one row, NULL when nothing
                        // matches. Each of the four card queries therefore adds one row, and a
                        // NULL becomes 0.00. The grid ends with New, Recharge, Refund and Balance
                        // rows in that order.
                        string[] row = { "New Card", amount.ToString("0.00") };
                        grdcard.Rows.Add(row);
                    }

                    DataSet dscard2;
                    if (global.objmain.Get_SYSDATE() == dateTimePicker1.Value)
                        dscard2 = global.GetDataset("select sum(Rec) as Amt from pos_Card_TRN a where Head='Rec' and  DT='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "'", "tbl");
                    else
                        dscard2 = global.GetDataset("select sum(Rec) as Amt from pos_Card_TRN_HIS a where Head='Rec' and  DT='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "'", "tbl");

                    foreach (DataRow dr in dscard2.Tables[0].Rows) {
                        double amount = 0;
                        if (dr["amt"].ToString() != "")
                            amount = Convert.ToDouble(dr["amt"]);

                        string[] row = { "Recharge Card", amount.ToString("0.00") };
                        grdcard.Rows.Add(row);
                    }

                    DataSet dscard3;
                    if (global.objmain.Get_SYSDATE() == dateTimePicker1.Value)
                        dscard3 = global.GetDataset("select sum(Pay) as Amt from pos_Card_TRN a where Head='Ref' and  DT='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "'", "tbl");
                    else
                        dscard3 = global.GetDataset("select sum(Pay) as Amt from pos_Card_TRN_HIS a where Head='Ref' and  DT='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "'", "tbl");

                    foreach (DataRow dr in dscard3.Tables[0].Rows) {
                        double amount = 0;
                        if (dr["amt"].ToString() != "")
                            amount = Convert.ToDouble(dr["amt"]);

                        string[] row = { "Refund Card", amount.ToString("0.00") };
                        grdcard.Rows.Add(row);
                    }

                    DataSet dscard4;
                    // Balance nets Rec minus Pay over every card row of the date, whatever its
                    // Head. For example, 500 new plus 300 recharged minus 200 refunded gives
                    // 600.00 when those are the only rows.
                    if (global.objmain.Get_SYSDATE() == dateTimePicker1.Value)
                        dscard4 = global.GetDataset("select sum(Rec-Pay) as Amt from pos_Card_TRN a where   DT='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "'", "tbl");
                    else
                        dscard4 = global.GetDataset("select sum(Rec-Pay) as Amt from pos_Card_TRN_HIS a where   DT='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "'", "tbl");

                    foreach (DataRow dr in dscard4.Tables[0].Rows) {
                        double amount = 0;
                        if (dr["amt"].ToString() != "")
                            amount = Convert.ToDouble(dr["amt"]);

                        string[] row = { "Balance Card", amount.ToString("0.00") };
                        grdcard.Rows.Add(row);
                    }
                }

                DataSet DS1;
                // Cleared before refilling, for the same reason as the tax grid.
                grdcollection.Rows.Clear();
                if (global.objmain.Get_PosConfig() && !global.objmain.Get_AdminRights()) {
                    if (global.objmain.Get_SYSDATE() == dateTimePicker1.Value)
                        DS1 = global.GetDataset("select sum(Amount) as Amt,SETT_DESC from pos_REC_TRN a,pos_SETTLEMENT_MST b where a.SETTid=b.id and  DT='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "'  and POSID in (select POSID from POS_POS_Config where System_Name='" + global.objmain.Get_MachineName() + "' and status=1) group by SETT_DESC", "tbl");
                    else
                        DS1 = global.GetDataset("select sum(Amount) as Amt,SETT_DESC from pos_REC_TRN_His a,pos_SETTLEMENT_MST b where a.SETTid=b.id and  DT='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "'  and POSID in (select POSID from POS_POS_Config where System_Name='" + global.objmain.Get_MachineName() + "' and status=1) group by SETT_DESC", "tbl");
                } else {
                    if (global.objmain.Get_SYSDATE() == dateTimePicker1.Value)
                        DS1 = global.GetDataset("select sum(Amount) as Amt,SETT_DESC from pos_REC_TRN a,pos_SETTLEMENT_MST b where a.SETTid=b.id and  DT='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' group by SETT_DESC", "tbl");
                    else
                        DS1 = global.GetDataset("select sum(Amount) as Amt,SETT_DESC from pos_REC_TRN_His a,pos_SETTLEMENT_MST b where a.SETTid=b.id and  DT='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' group by SETT_DESC", "tbl");
                }
                foreach (DataRow dr in DS1.Tables[0].Rows) {
                    // One row per settlement description, such as each payment mode, with the
                    // summed receipt amount.
                    string[] row5 = { dr["SETT_DESC"].ToString(), Convert.ToDouble(dr["Amt"]).ToString("0.00") };
                    grdcollection.Rows.Add(row5);
                    total += Convert.ToDouble(dr["Amt"]);
                }
                // Example: 1200.00 in one mode and 300.00 in another give a "Total:" of 1500.00.
                string[] row4 = { "Total:", total.ToString("0.00") }; grdcollection.Rows.Add(row4);

                // Reset so the category total below counts only category sales.
                total = 0;

                grdcategory.Rows.Clear();
                // Column totals across all categories: sold value, NC value, and, in total, both
                // together.
                double cstotal = 0, ncstotal = 0, stotal = 0;
                DataSet DS2;
                // Every group in POS_Group_mst gets a row, including groups with no sales on the
                // date, which show 0.00 in all three columns.
                DS2 = global.GetDataset("select * from POS_Group_mst", "tbl");
                foreach (DataRow dr in DS2.Tables[0].Rows) {
                    // Per-category accumulators for the sold, NC and combined columns. They
                    // restart at zero for each group.
                    double cs = 0,ncs = 0,st = 0;
                    DataSet DS3;
                    if (global.objmain.Get_PosConfig() && !global.objmain.Get_AdminRights()) {
                        // Grouping by a.STS means each result row has exactly one of the CASE
                        // columns filled. 'Q' rows fill NC, and other statuses fill sold. Orders
                        // with status 'C' are excluded by the subquery.
                        if (global.objmain.Get_SYSDATE() == dateTimePicker1.Value)
                            DS3 = global.GetDataset("Select case when a.STS='Q' then sum(Item_Qty*Item_Rate)-sum(Item_Qty*Item_Rate*Item_Disc/100) end as NC,case when a.STS<>'Q' then sum(Item_Qty*Item_Rate)-sum(Item_Qty*Item_Rate*Item_Disc/100) end as sold from POS_ITEM_TRN a, POS_Group_Mst b where b.ID='" + dr["ID"].ToString() + "' and a.GRPID=b.ID and Order_No in(Select Order_No from POS_Order_TRN where DT='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and STS<>'C')  and POSID in (select POSID from POS_POS_Config where System_Name='" + global.objmain.Get_MachineName() + "' and status=1) group by a.STS", "tbl");
                        else
                            DS3 = global.GetDataset("Select case when a.STS='Q' then sum(Item_Qty*Item_Rate)-sum(Item_Qty*Item_Rate*Item_Disc/100) end as NC,case when a.STS<>'Q' then sum(Item_Qty*Item_Rate)-sum(Item_Qty*Item_Rate*Item_Disc/100) end as sold from POS_ITEM_TRN_His a, POS_Group_Mst b where  b.ID='" + dr["ID"].ToString() + "' and a.GRPID=b.ID and DT='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and Order_No in(Select Order_No from POS_Order_TRN_His where DT='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and  STS<>'C')  and POSID in (select POSID from POS_POS_Config where System_Name='" + global.objmain.Get_MachineName() + "' and status=1) group by a.STS", "tbl");
                    } else {
                        if (global.objmain.Get_SYSDATE() == dateTimePicker1.Value)
                            DS3 = global.GetDataset("Select case when a.STS='Q' then sum(Item_Qty*Item_Rate)-sum(Item_Qty*Item_Rate*Item_Disc/100) end as NC,case when a.STS<>'Q' then sum(Item_Qty*Item_Rate)-sum(Item_Qty*Item_Rate*Item_Disc/100) end as sold from POS_ITEM_TRN a, POS_Group_Mst b where b.ID='" + dr["ID"].ToString() + "' and a.GRPID=b.ID and Order_No in(Select Order_No from POS_Order_TRN where DT='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and STS<>'C') group by a.STS", "tbl");
                        else
                            DS3 = global.GetDataset("Select case when a.STS='Q' then sum(Item_Qty*Item_Rate)-sum(Item_Qty*Item_Rate*Item_Disc/100) end as NC,case when a.STS<>'Q' then sum(Item_Qty*Item_Rate)-sum(Item_Qty*Item_Rate*Item_Disc/100) end as sold from POS_ITEM_TRN_His a, POS_Group_Mst b where  b.ID='" + dr["ID"].ToString() + "' and a.GRPID=b.ID and DT='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and Order_No in(Select Order_No from POS_Order_TRN_His where DT='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and  STS<>'C') group by a.STS", "tbl");
                    }
                    
                    foreach (DataRow dr1 in DS3.Tables[0].Rows) {
                        // DataRow column lookup falls back to a case-insensitive match, so "sold"
                        // and "Sold" both reach the same alias. An empty string means the CASE
                        // produced NULL for this status group.
                        if (dr1["sold"].ToString() != "") {
                            cstotal +=Convert.ToDouble(dr1["Sold"]);
                            cs += Convert.ToDouble(dr1["Sold"]);
                            total += Convert.ToDouble(dr1["Sold"]);
                            st += Convert.ToDouble(dr1["Sold"]);
                        }
                        if (dr1["NC"].ToString() != "") {
                            ncstotal += Convert.ToDouble(dr1["NC"]);
                            ncs += Convert.ToDouble(dr1["NC"]);
                            total += Convert.ToDouble(dr1["NC"]);
                            st += Convert.ToDouble(dr1["NC"]);
                        }
                    }
                    // Example: a group with 300.00 sold and 50.00 NC shows 300.00, 50.00, 350.00
                    // across its columns.
                    string[] row = { dr["Grp_Desc"].ToString(), Convert.ToDouble(cs).ToString("0.00"), Convert.ToDouble(ncs).ToString("0.00"), Convert.ToDouble(st).ToString("0.00") }; grdcategory.Rows.Add(row);
                }
                // The last column uses total, which holds sold plus NC across all groups because
                // of the reset at 805. For example, groups of 350.00 and 120.00 give 470.00.
                string[] row1 = { "Total:", cstotal.ToString("0.00"), ncstotal.ToString("0.00"), total.ToString("0.00") }; grdcategory.Rows.Add(row1);
            }
            catch (Exception ex) {
                // The error is shown with the caption "Sales Grid". The form stays open with
                // whatever panels were already filled.
                MessageBox.Show(ex.Message.ToString(), "Sales Grid");
            }
        }
        /// <summary>
        /// Formats numeric cells of grdsales to at least two and at most four decimals. For
        /// example, 12.5 becomes "12.50" and 3.14159 becomes "3.1416".
        /// </summary>
        private void grdsales_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e) {
            try {
                // Column indexes differ by the Get_CORP() setting. With "C", columns 2 to 7 are
                // formatted. Otherwise columns 1 to 6 are formatted. Column 0 and the remaining
                // columns keep their raw display.
                if (global.objmain.Get_CORP() == "C") {
                    if (e.ColumnIndex == 2 || e.ColumnIndex == 3 || e.ColumnIndex == 4 || e.ColumnIndex == 5 || e.ColumnIndex == 6 || e.ColumnIndex == 7) {
                        if (e.Value != null) {
                            if (e.Value != "{}") {
                                // Parses the displayed value's text. A value that does not parse
                                // raises an exception, which the empty catch swallows, and the
                                // cell keeps its unformatted value.
                                double d = double.Parse(e.Value.ToString());
                                e.Value = d.ToString("0.00##");
                            }
                        }
                    }
                } else {
                    if (e.ColumnIndex == 1 || e.ColumnIndex == 2 || e.ColumnIndex == 3 || e.ColumnIndex == 4 || e.ColumnIndex == 5 || e.ColumnIndex == 6) {
                        if (e.Value != null) {
                            if (e.Value != "{}") {
                                double d = double.Parse(e.Value.ToString());
                                e.Value = d.ToString("0.00##");
                            }
                        }
                    }
                }
            } catch (System.Exception) {
            }
        }
        /// <summary>
        /// Binds per-outlet totals for the chosen date from POS_BILL_TRN_DATA into grdsales, then
        /// adds a totals row. It runs before filldata on each date change, and it reads the tax
        /// names loaded at form load.
        /// </summary>
        private void fillgridsales() {
            try {
              
                // One right-aligned style object is shared as the header style of columns 1 to 8.
                DataGridViewCellStyle style = new DataGridViewCellStyle();
                style.Alignment = DataGridViewContentAlignment.MiddleRight;

                DataTable dt = new DataTable();
                SqlDataAdapter da;
                // Unlike filldata, this query always reads POS_BILL_TRN_DATA whatever the date.
                // Cancelled ('C') bills are excluded and only the current property is included.
                // The tax names become bracketed column aliases, so the result columns are Outlet,
                // Total Sales, Taxable, Non Taxable, Discount and the four tax names, in that
                // order.
                if (global.objmain.Get_PosConfig() && !global.objmain.Get_AdminRights())
                    da = new SqlDataAdapter("select b.POS_DESC as [Outlet],sum(Total) as [Total Sales],sum(taxable) as [Taxable],sum(Nontaxable) as [Non Taxable],sum(Disc) as [Discount],sum(Tax1) as [" + this.tax1 + "],sum(Tax2) as [" + this.tax2 + "],sum(Tax3) as [" + this.tax3 + "],sum(Tax4) as [" + this.tax4 + "]  from POS_BILL_TRN_DATA  a,POS_POS_MST b where a.Property_ID=b.Property_ID and a.POSID=b.ID and sts<>'C' and dt=@dt and a.property_id=@propertyid and b.ID in (select POSID from POS_POS_Config where System_Name=@machine and status=1)  group by a.Property_ID,b.POS_DESC", global.conn);
                else
                    da = new SqlDataAdapter("select b.POS_DESC as [Outlet],sum(Total) as [Total Sales],sum(taxable) as [Taxable],sum(Nontaxable) as [Non Taxable],sum(Disc) as [Discount],sum(Tax1) as [" + this.tax1 + "],sum(Tax2) as [" + this.tax2 + "],sum(Tax3) as [" + this.tax3 + "],sum(Tax4) as [" + this.tax4 + "]  from POS_BILL_TRN_DATA  a,POS_POS_MST b where a.Property_ID=b.Property_ID and a.POSID=b.ID and sts<>'C' and dt=@dt and a.property_id=@propertyid  group by a.Property_ID,b.POS_DESC", global.conn);
                // The date is passed as yyyy/MM/dd text and the property id comes from the main
                // object. @machine is used only by the machine-scoped query.
                da.SelectCommand.Parameters.AddWithValue("@dt", Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd"));
                da.SelectCommand.Parameters.AddWithValue("@propertyid", global.objmain.Get_PropertyId());
                da.SelectCommand.Parameters.AddWithValue("@machine", global.objmain.Get_MachineName());
                grdsales.Visible = true;
                grdsales.AutoGenerateColumns = true;
                // SqlCommandBuilder is for update the database in off line mode
                SqlCommandBuilder com = new SqlCommandBuilder(da);
                // Fill opens global.conn if it is closed and returns it to its prior state
                // afterwards.
                da.Fill(dt);

                // These locals shadow the tax-name fields, which is why the field names are
                // reached through this. in the loop below.
                double total = 0, taxable = 0, nontaxable = 0,disc = 0, tax1 = 0, tax2 = 0, tax3 = 0, tax4 = 0;
                // Sums every outlet row into the locals. Tax columns are found by the names held
                // in the tax1–tax4 fields, so those names must match the aliases used in the
                // query.
                foreach (DataRow dr in dt.Rows) {
                        total += Convert.ToDouble(dr["Total Sales"]);
                        taxable += Convert.ToDouble(dr["Taxable"]);
                        nontaxable += Convert.ToDouble(dr["Non Taxable"]);
                        disc += Convert.ToDouble(dr["Discount"]);
                        tax1 += Convert.ToDouble(dr[this.tax1]);
                        tax2 += Convert.ToDouble(dr[this.tax2]);
                        tax3 += Convert.ToDouble(dr[this.tax3]);
                        tax4 += Convert.ToDouble(dr[this.tax4]);
                }
                // The totals row is added to the DataTable itself, so it is bound and formatted
                // exactly like the outlet rows. Two outlets with 1000 and 500 total sales give a
                // Total row of 1500.
                DataRow newrow = dt.NewRow();
                newrow["Outlet"] = "Total";
                newrow["Total Sales"] = total;
                newrow["Taxable"] = taxable;
                newrow["Non Taxable"] = nontaxable;
                newrow["Discount"] = disc;
                newrow[this.tax1] = tax1;
                newrow[this.tax2] = tax2;
                newrow[this.tax3] = tax3;
                newrow[this.tax4] = tax4;
                dt.Rows.Add(newrow);
                grdsales.DataSource = dt;
                grdsales.CellFormatting += new DataGridViewCellFormattingEventHandler(grdsales_CellFormatting);
                // Columns are addressed by position. Index 0 is Outlet, 1 to 4 are Total Sales,
                // Taxable, Non Taxable and Discount, and 5 to 8 are the four taxes. This relies on
                // the SELECT list order and exactly nine columns.
                DataGridViewColumn col = grdsales.Columns[0];
                col.Width = 120;
                col = grdsales.Columns[1];
                col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                col.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                col.HeaderCell.Style = style;
                col.Width = 100;
                col = grdsales.Columns[2];
                col.Width = 90;
                col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                col.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                col.HeaderCell.Style = style;
                col = grdsales.Columns[3];
                col.Width = 100;
                col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                col.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                col.HeaderCell.Style = style;
                col = grdsales.Columns[4];
                col.Width = 80;
                col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                col.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                col.HeaderCell.Style = style;
                col = grdsales.Columns[5];
                col.Width = 75;
                col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                col.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                col.HeaderCell.Style = style;
                col = grdsales.Columns[6];
                col.Width = 75;
                col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                col.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                col.HeaderCell.Style = style;
                col = grdsales.Columns[7];
                col.Width = 75;
                col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                col.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                col.HeaderCell.Style = style;
                col = grdsales.Columns[8];
                col.Width = 75;
                col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                col.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                col.HeaderCell.Style = style;
            } catch (Exception ex) {
                MessageBox.Show(ex.Message.ToString(), "Error");
            }
        }
        #endregion
        /// <summary>
        /// Paints both buttons with vertical gradient bitmaps. Print uses the configured button
        /// colours and foreground, and Close uses a fixed red-to-dark-red gradient with white text.
        /// </summary>
        private void ColorButton() {
            Bitmap BT1 = new Bitmap(btnPrint.Width, btnPrint.Height);
            using (Graphics g = Graphics.FromImage(BT1)) {
                Rectangle rec = new Rectangle(0, 0, BT1.Width, BT1.Height);
                using (LinearGradientBrush b1 = new LinearGradientBrush(rec, global.objmain.Get_btnbackcolor1(), global.objmain.Get_btnbackcolor2(), LinearGradientMode.Vertical)) {
                    g.FillRectangle(b1, rec);
                }
            }
            btnPrint.BackgroundImage = BT1;
            btnPrint.ForeColor = global.objmain.Get_btnForecolor();
            // Sized from btnPrint and assigned to btnshow. The designer gives both buttons 108 by
            // 50 pixels, so the bitmap fits either button.
            Bitmap BT2 = new Bitmap(btnPrint.Width, btnPrint.Height);
            using (Graphics g = Graphics.FromImage(BT2)) {
                Rectangle rec = new Rectangle(0, 0, BT2.Width, BT2.Height);
                using (LinearGradientBrush b1 = new LinearGradientBrush(rec, Color.Red, Color.DarkRed, LinearGradientMode.Vertical)) {
                    g.FillRectangle(b1, rec);
                }
            }
            btnshow.BackgroundImage = BT2;
            btnshow.ForeColor = Color.White;
        }
        /// <summary>
        /// Order matters here. The tax names and card visibility are set before the date is
        /// assigned, because assigning the date can raise ValueChanged. That event runs
        /// fillgridsales, which needs the tax names, and filldata, which checks groupBox5.Visible.
        /// </summary>
        private void frmDashboard_Load(object sender, EventArgs e) {

            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = "select tax1,tax2,tax3,tax4 from POS_Config";
            cmd.Connection = global.conn;
            // ExecuteReader needs global.conn to be open already. The reader is disposed before
            // the next query on the same connection, since a SqlConnection allows one open reader
            // at a time unless multiple active result sets are enabled.
            SqlDataReader dr = cmd.ExecuteReader();
            // Only the first POS_Config row is read. With no row, the tax names keep their initial
            // values.
            if (dr.Read()) {
                tax1 = dr["tax1"].ToString();
                tax2 = dr["tax2"].ToString();
                tax3 = dr["tax3"].ToString();
                tax4 = dr["tax4"].ToString();
            }
            dr.Dispose(); cmd.Dispose();
            DataSet ds = global.GetDataset("select Card_Operation from POS_Comp", "tbl");
            foreach (DataRow dr1 in ds.Tables[0].Rows) {
                // An empty Card_Operation leaves groupBox5 at its designer default. If POS_Comp
                // has several rows, the last non-empty value decides the visibility.
                if (dr1["Card_Operation"].ToString() != "") {
                    if (Convert.ToBoolean(dr1["Card_Operation"])) {
                        groupBox5.Visible = true;
                    } else
                        groupBox5.Visible = false;
                }
            }
            // Sets the picker to the system date. When this changes the value, the dashboard fills
            // through dateTimePicker1_ValueChanged. Because the picker then holds the same value
            // as Get_SYSDATE(), the first fill reads the live tables.
            dateTimePicker1.Value = global.objmain.Get_SYSDATE();
            ColorButton();
        }

        private void frmDashboard_Paint(object sender, PaintEventArgs e) {
            try {
                // Fills the borderless form with the configured two-colour gradient at 90 degrees.
                // Exceptions are ignored; for example, LinearGradientBrush rejects a zero-width or
                // zero-height rectangle, as when the form is minimised.
                using (LinearGradientBrush b = new LinearGradientBrush(ClientRectangle, global.objmain.Get_FormBackColor1(), global.objmain.Get_FormBackColor2(), 90f)) {
                    e.Graphics.FillRectangle(b, ClientRectangle);
                }
            } catch {
            }
            // Drawn outside the try, so the 6-pixel outset frame appears even when the gradient
            // fill fails. It stands in for the window border the designer removes.
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDarkDark, 6, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 6, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 6, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 6, ButtonBorderStyle.Outset);
        }

        /// <summary>
        /// Each date change refreshes both parts: the outlet grid first, then the labels and the
        /// other grids. The two calls share no state other than the picker value.
        /// </summary>
        private void dateTimePicker1_ValueChanged(object sender, EventArgs e) {
            fillgridsales();
            filldata();
        }

        private void groupBox1_Paint(object sender, PaintEventArgs e) {
            
        }

        private void grdcollection_CellPainting(object sender, DataGridViewCellPaintingEventArgs e) {
            // Index -1 marks header cells, so only data cells get custom painting and headers keep
            // their default look.
            if (e.RowIndex != -1 && e.ColumnIndex != -1) {
                Brush gb3 = new LinearGradientBrush(e.CellBounds, Color.White, Color.WhiteSmoke, LinearGradientMode.ForwardDiagonal);
                e.Graphics.FillRectangle(gb3, e.CellBounds);
                // Paints only border and text over the gradient. Background and selection
                // background are left out, so selected cells show no highlight colour. Setting
                // Handled stops the grid's default painting from drawing over this.
                e.Paint(e.CellBounds, DataGridViewPaintParts.Border | DataGridViewPaintParts.ContentForeground);
                e.Handled = true;
            }
        }
        private void grdcategory_CellPainting(object sender, DataGridViewCellPaintingEventArgs e) {
            // Same cell painting as grdcollection, applied to the category grid.
            if (e.RowIndex != -1 && e.ColumnIndex != -1) {
                Brush gb3 = new LinearGradientBrush(e.CellBounds, Color.White, Color.WhiteSmoke, LinearGradientMode.ForwardDiagonal);
                e.Graphics.FillRectangle(gb3, e.CellBounds);
                e.Paint(e.CellBounds, DataGridViewPaintParts.Border | DataGridViewPaintParts.ContentForeground);
                e.Handled = true;
            }
        }

        private void grdtax_CellPainting(object sender, DataGridViewCellPaintingEventArgs e) {
            // Same cell painting as grdcollection, applied to the tax grid.
            if (e.RowIndex != -1 && e.ColumnIndex != -1) {
                Brush gb3 = new LinearGradientBrush(e.CellBounds, Color.White, Color.WhiteSmoke, LinearGradientMode.ForwardDiagonal);
                e.Graphics.FillRectangle(gb3, e.CellBounds);
                e.Paint(e.CellBounds, DataGridViewPaintParts.Border | DataGridViewPaintParts.ContentForeground);
                e.Handled = true;
            }
        }

        private void groupBox2_Paint(object sender, PaintEventArgs e) {
           
        }

        private void groupBox3_Paint(object sender, PaintEventArgs e) {
           
        }

        private void groupBox4_Paint(object sender, PaintEventArgs e) {
            
        }

        private void btnshow_Paint(object sender, PaintEventArgs e) {
            // Draws a 3-pixel outset frame on the Close button over its gradient background.
            ControlPaint.DrawBorder(e.Graphics, btnshow.ClientRectangle, SystemColors.ControlDarkDark, 3, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 3, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 3, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 3, ButtonBorderStyle.Outset);
        }

        /// <summary>
        /// Builds the printed live-sale report. It runs the dashboard queries again for the picked
        /// date, without the per-machine outlet filter, collects results into five tables and five
        /// formula values, and opens them in the report viewer.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e) {
            try {
                SqlDataAdapter da = new SqlDataAdapter();
                // Both branches build the same per-outlet query with no @machine filter, so the
                // report's outlet table covers every outlet of the property. Unlike grdsales, this
                // table has no appended totals row.
                if (global.objmain.Get_PosConfig() && !global.objmain.Get_AdminRights())
                    da = new SqlDataAdapter("select b.POS_DESC as [Outlet],sum(Total) as [Total Sales],sum(taxable) as [Taxable],sum(Nontaxable) as [Non Taxable],sum(Disc) as [Discount],sum(Tax1) as [" + tax1 + "],sum(Tax2) as [" + tax2 + "],sum(Tax3) as [" + tax3 + "],sum(Tax4) as [" + tax4 + "]  from POS_BILL_TRN_DATA  a,POS_POS_MST b where a.Property_ID=b.Property_ID and a.POSID=b.ID and sts<>'C' and dt=@dt and a.property_id=@propertyid  group by a.Property_ID,b.POS_DESC", global.conn);
                else
                    da = new SqlDataAdapter("select b.POS_DESC as [Outlet],sum(Total) as [Total Sales],sum(taxable) as [Taxable],sum(Nontaxable) as [Non Taxable],sum(Disc) as [Discount],sum(Tax1) as [" + tax1 + "],sum(Tax2) as [" + tax2 + "],sum(Tax3) as [" + tax3 + "],sum(Tax4) as [" + tax4 + "]  from POS_BILL_TRN_DATA  a,POS_POS_MST b where a.Property_ID=b.Property_ID and a.POSID=b.ID and sts<>'C' and dt=@dt and a.property_id=@propertyid  group by a.Property_ID,b.POS_DESC", global.conn);
                da.SelectCommand.Parameters.AddWithValue("@dt", Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd"));
                da.SelectCommand.Parameters.AddWithValue("@propertyid", global.objmain.Get_PropertyId());

                DataSet dsSales = new DataSet();
                da.Fill(dsSales);


                DataSet ds;
               
                if (global.objmain.Get_SYSDATE() == dateTimePicker1.Value) {
                    ds = global.GetDataset("select sum(Total) as tot,count(*) from POS_Bill_Trn where sts not in('Q','C') and DT='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "'", "tbl");
                }
                else {
                    ds = global.GetDataset("select sum(Total) as tot,count(*) from POS_Bill_Trn_His where  sts not in('Q','C') and DT='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "'", "tbl");
                }
                // With no qualifying bills, SUM is NULL and both values stay 0, matching the
                // dashboard labels.
                double totalsale = 0; int noofbill = 0;
                foreach (DataRow dr in ds.Tables[0].Rows) {
                    if (dr[0].ToString() != "") {
                        totalsale = Convert.ToDouble(dr[0]);
                        noofbill = Convert.ToInt32(dr[1].ToString());
                    }
                }
                DataSet ds5;
               
                    if (global.objmain.Get_SYSDATE() == dateTimePicker1.Value)
                        ds5 = global.GetDataset("select  count(distinct Tbl) from Pos_Order_Trn where sts='O'  and DT='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "'", "tbl");
                    else
                        ds5 = global.GetDataset("select  count(distinct Tbl) from Pos_Order_Trn_His where sts='O'  and DT='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "'", "tbl");
                int occtable=0;
                foreach (DataRow dr in ds5.Tables[0].Rows) {
                    if (dr[0].ToString() != "") {
                        occtable = Convert.ToInt32(dr[0]);
                    }
                }
                
                // NC value for the report. Unlike filldata, the live branch here does not filter
                // the item's own DT, only the order's.
                double ncs = 0;
                DataSet ds2;
                
                    if (global.objmain.Get_SYSDATE() == dateTimePicker1.Value)
                        ds2 = global.GetDataset("Select Sum(Item_Qty*Item_Rate)-sum(Item_Qty*Item_Rate*ITEM_DISC/100) as Amt from POS_ITEM_TRN where Order_No in(Select Order_No from Pos_Order_TRN where  sts='Q'  and DT='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "') ", "tbl");
                    else
                        ds2 = global.GetDataset("Select Sum(Item_Qty*Item_Rate)-sum(Item_Qty*Item_Rate*ITEM_DISC/100) as Amt from POS_ITEM_TRN_His where Order_No in(Select Order_No from Pos_Order_TRN_His where  sts='Q'  and DT='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "') ", "tbl");
                foreach (DataRow dr in ds2.Tables[0].Rows) {
                    if (dr[0].ToString() != "") {
                        ncs = Convert.ToDouble(dr[0]);
                    }
                }
                double occtotal = 0;
                DataSet ds3;
                
                if (global.objmain.Get_SYSDATE() == dateTimePicker1.Value)
                    ds3 = global.GetDataset("Select Sum(Item_Qty*Item_Rate)-sum(Item_Qty*Item_Rate*ITEM_DISC/100) as Amt from POS_ITEM_TRN where Order_No in(Select Order_No from Pos_Order_TRN where  sts='O'  and DT='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "') ", "tbl");
                else
                    ds3 = global.GetDataset("Select Sum(Item_Qty*Item_Rate)-sum(Item_Qty*Item_Rate*ITEM_DISC/100) as Amt from POS_ITEM_TRN_His where Order_No in(Select Order_No from Pos_Order_TRN_His where  sts='O'  and DT='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "') ", "tbl");
                foreach (DataRow dr in ds3.Tables[0].Rows) {
                    if (dr[0].ToString() != "") {
                        occtotal += Convert.ToDouble(dr[0]);
                    }
                }

                // Column names here are what the report's tax subreport binds to. DataRow lookups
                // ignore case, so "TAXNAME" reaches the TaxName column.
                DataTable dttax = new DataTable("taxtable");
                dttax.Columns.Add("TaxName", typeof(string));
                dttax.Columns.Add("Taxable", typeof(Double));
                dttax.Columns.Add("Tax", typeof(Double));
                DataSet DS4;
                if (global.objmain.Get_SYSDATE() == dateTimePicker1.Value)
                        DS4 = global.GetDataset("select sum(TAXONAMT) as taxable,sum(TaxAmt) as tax,TAXNAME,PRNORD from pos_TAX_TRN a,pos_TAXCODE b where a.TAXid=b.id and  DT='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "'  group by TAXNAME,PRNORD order by PRNORD ", "tbl");
                    else
                        DS4 = global.GetDataset("select sum(TAXONAMT) as taxable,sum(TaxAmt) as tax,TAXNAME,PRNORD from pos_TAX_TRN_HIS a,pos_TAXCODE b where a.TAXid=b.id and  DT='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "'  group by TAXNAME,PRNORD order by PRNORD ", "tbl");
                
                foreach (DataRow dr in DS4.Tables[0].Rows) {
                    DataRow drnew = dttax.NewRow();
                    drnew["TAXNAME"] = dr["TAXNAME"].ToString();
                    drnew["Taxable"] = Convert.ToDouble(dr["taxable"]);
                    drnew["Tax"] = Convert.ToDouble(dr["tax"]);
                    dttax.Rows.Add(drnew);

                }


                // Payment-mode table for the settlement subreport: one row per settlement
                // description with its summed amount.
                DataTable dtsettlement = new DataTable("settlement");
                dtsettlement.Columns.Add("paymentmode", typeof(string));
                dtsettlement.Columns.Add("amount", typeof(Double));
                DataSet DS1;
                if (global.objmain.Get_SYSDATE() == dateTimePicker1.Value)
                        DS1 = global.GetDataset("select sum(Amount) as Amt,SETT_DESC from pos_REC_TRN a,pos_SETTLEMENT_MST b where a.SETTid=b.id and  DT='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' group by SETT_DESC", "tbl");
                    else
                        DS1 = global.GetDataset("select sum(Amount) as Amt,SETT_DESC from pos_REC_TRN_His a,pos_SETTLEMENT_MST b where a.SETTid=b.id and  DT='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' group by SETT_DESC", "tbl");
                foreach (DataRow dr in DS1.Tables[0].Rows) {
                    DataRow drnew = dtsettlement.NewRow();
                    drnew["paymentmode"] = dr["SETT_DESC"].ToString();
                    drnew["amount"] = Convert.ToDouble(dr["Amt"]);
                    dtsettlement.Rows.Add(drnew);

                }
                // Category sales for the report cover only items on orders that are neither
                // cancelled nor 'Q' and that belong to non-cancelled bills. NC and open-order
                // items are therefore excluded, unlike the dashboard's category grid.
                DataTable dtcategory = new DataTable("category");
                dtcategory.Columns.Add("category", typeof(string));
                dtcategory.Columns.Add("amount", typeof(Double));
                DataSet DS2;
                

                if (global.objmain.Get_SYSDATE() == dateTimePicker1.Value)
                    DS2 = global.GetDataset("Select sum(Item_Qty*Item_Rate)-sum(Item_Qty*Item_Rate*Item_Disc/100) as amt,Grp_Desc from POS_ITEM_TRN a, POS_Group_Mst b where a.GRPID=b.ID and Order_No in(Select Order_No from POS_Order_TRN where STS NOT in('C','Q') and Bill_No in (Select Bill_No from POS_Bill_Trn where STS<>'C' and DT='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"')) group by Grp_Desc", "tbl");
                else
                    DS2 = global.GetDataset("Select sum(Item_Qty*Item_Rate)-sum(Item_Qty*Item_Rate*Item_Disc/100) as amt,Grp_Desc from POS_ITEM_TRN_His a, POS_Group_Mst b where a.GRPID=b.ID and DT='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and Order_No in(Select Order_No from POS_Order_TRN_His where  STS NOT in('C','Q') and DT='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and Bill_No in (Select Bill_No from POS_Bill_Trn_His where STS<>'C' and DT='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "')) group by Grp_Desc", "tbl");
                foreach (DataRow dr in DS2.Tables[0].Rows) {
                    DataRow drnew = dtcategory.NewRow();
                    drnew["category"] = dr["Grp_Desc"].ToString();
                    drnew["amount"] = Convert.ToDouble(dr["Amt"]);
                    dtcategory.Rows.Add(drnew);
                }
                CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                // The concrete report class. Its subreports are addressed by index below, so the
                // order of data sources must match the subreport order in the report design.
                cryRpt = new Restaurant.Reports.POS_Live_Sale();
                // Company name and three address lines for the report heading subreport.
                da = new SqlDataAdapter("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", global.conn);
               DataSet ds1=new DataSet();
                da.Fill(ds1);
                cryRpt.Subreports[0].SetDataSource(dtcategory);
                cryRpt.Subreports[1].SetDataSource(dtsettlement);
                cryRpt.Subreports[2].SetDataSource(ds1.Tables[0]);
                cryRpt.Subreports[3].SetDataSource(dsSales.Tables[0]);
                cryRpt.Subreports[4].SetDataSource(dttax);
                // Formula fields receive numeric values as text built by string concatenation. The
                // heading is wrapped in single quotes so the report reads it as a string literal
                // with the date in dd/MM/yyyy.
                cryRpt.DataDefinition.FormulaFields["totalsale"].Text = "" + totalsale;
                cryRpt.DataDefinition.FormulaFields["totalbills"].Text = "" + noofbill;
                cryRpt.DataDefinition.FormulaFields["occupiedtables"].Text = "" + occtable;
                cryRpt.DataDefinition.FormulaFields["occupiedvalue"].Text = "" + occtotal;
                cryRpt.DataDefinition.FormulaFields["ncvalue"].Text = "" + ncs;
                cryRpt.DataDefinition.FormulaFields["hd"].Text = "'Live Sale As On Date " + dateTimePicker1.Value.ToString("dd/MM/yyyy") + " '";
                global.objmain.showReportViewer(cryRpt);
                Cursor.Current = Cursors.Default;
            } catch (Exception ex) {
                // Any failure while querying or building the report shows its message, and no
                // viewer is opened.
                MessageBox.Show(ex.Message.ToString(), "Error");
            }
        }

        private void btnPrint_Paint(object sender, PaintEventArgs e) {
            // Same 3-pixel outset frame as the Close button, drawn on the Print button.
            ControlPaint.DrawBorder(e.Graphics, btnPrint.ClientRectangle, SystemColors.ControlDarkDark, 3, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 3, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 3, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 3, ButtonBorderStyle.Outset);
        }
    }
}
