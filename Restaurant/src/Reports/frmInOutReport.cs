/*
 * Builds the In Out stock report for one store and a date range. For each active item in the
 * chosen ID or category range, it sums opening, receipt and issue quantities and values from the
 * transaction table. With rate valuation on, it prices those quantities through
 * global.getinvitemrate instead of the transaction values. Closing figures are derived from the
 * other three, and the rows feed a Crystal report shown through the main form. The helper queries
 * read both date pickers directly, so they depend on the form's current state rather than on
 * parameters.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.Shared;
using Restaurant;
using CrystalDecisions.CrystalReports.Engine;
using System.Drawing.Drawing2D;

namespace Restaurant.Reports
{
    public partial class frmInOutReport : Form
    {
        public frmInOutReport()
        {
            InitializeComponent();
        }

        private void btnclose_Click(object sender, EventArgs e)
        {
            this.Close();

        }
        /// <summary>
        /// Returns the stock quantity before the From date, and sets dblval to its value. It starts
        /// from the stored opening balance, adds receipt-type transactions before that date and
        /// subtracts issue-type ones. Example: Op_Bal 10 at OP_Rate 5 gives value 50; earlier
        /// receipts of 20 worth 120 and issues of 8 worth 40 return 10+20-8 = 22, with dblval =
        /// 120-40+50 = 130.
        /// </summary>
        private double findopeningBal(string itemCode,string storecode,out double dblval)
        {
            SqlCommand cmd = new SqlCommand();
            dblval = 0;
            double opnqty = 0;
            double dblops = 0;
            double opnrate = 0, opnval = 0;
            
            // Reads the item's stored opening balance row for this store; no row leaves both the
            // opening quantity and value at 0.
            SqlDataAdapter adpop = new SqlDataAdapter("select * from POS_inv_item_Qoh where ID=@ID and S_code=@S_code", global.conn);
            adpop.SelectCommand.Parameters.AddWithValue("@ID", itemCode);
            adpop.SelectCommand.Parameters.AddWithValue("@S_code", storecode);
            DataSet dsop = new DataSet();
            adpop.Fill(dsop, "tbl");
            // If several rows match, the last one with a non-empty Op_Bal wins, because each pass
            // overwrites both values.
            foreach (DataRow row in dsop.Tables[0].Rows)
            {
                if (row["Op_Bal"].ToString() != "")
                {
                    dblops = Convert.ToDouble(row["Op_Bal"]);
                    opnval = Convert.ToDouble(row["OP_Bal"]) * Convert.ToDouble(row["OP_Rate"]);
                }

            }

            cmd.Parameters.AddWithValue("@Code", itemCode);
            cmd.Parameters.AddWithValue("@S_CODE", storecode);
            // The first query sums the receipt-type transactions dated strictly before the From
            // date, limited to the current property. The trn_type list must stay the same as the
            // one in findReceipt.
            cmd.CommandText = "select sum(Qty),sum(Qty*Rate) from POS_INV_ITEM_TRN where Code=@Code and " +
                              "S_CODE=@S_CODE and DT<'" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and Property_ID=" + global.objmain.Get_PropertyId().ToString() + " and trn_type in('RE','GR','MI','TR','HR','SP')";
            cmd.Connection = global.conn;
            
            SqlDataReader dr = cmd.ExecuteReader();
            try
            {
                if (dr.Read())
                {
                    // SUM over no rows returns NULL, which prints as an empty string; in that case
                    // the quantity and value stay 0.
                    if (dr[0].ToString() != "")
                    {
                        opnqty = Convert.ToDouble(dr[0]);
                        dblval = Convert.ToDouble(dr[1]);
                    }
                }
            }
            finally
            {
                dr.Dispose();
            }
            cmd.Dispose();
            // The same command object and its @Code/@S_CODE parameters are reused. Only the text
            // changes, so the second query sums the issue-type transactions before the From date,
            // using the list shared with findIssue.
            cmd.CommandText = "select sum(Qty),sum(Qty*Rate) from POS_INV_ITEM_TRN where Code=@Code and " +
                              "S_CODE=@S_CODE and DT<'" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and Property_ID=" + global.objmain.Get_PropertyId().ToString() + " and trn_type in('IE','MD','CO','SW','ST','SA','SR','HI','HT')";
            cmd.Connection = global.conn;
            dr = cmd.ExecuteReader();
            try
            {
                if (dr.Read())
                {
                    if (dr[0].ToString() != "")
                    {
                        // Issues reduce both the running quantity and value. If there were no
                        // earlier receipts, these go negative from 0.
                        opnqty = opnqty - Convert.ToDouble(dr[0].ToString());
                        dblval = dblval - Convert.ToDouble(dr[1]);
                    }
                }
            }
            finally
            {
                dr.Dispose();
            }
            cmd.Dispose();
            // The opening balance value is added only after both transaction sums, so dblval ends
            // as receipts minus issues plus the stored opening value.
            dblval = dblval + opnval;
            
            return opnqty + dblops;
        }
        /// <summary>
        /// Returns the total quantity received, inclusive of both picker dates, and sets dblval to
        /// sum(Qty*Rate) for the same rows. Both stay 0 when nothing matches.
        /// </summary>
        private double findReceipt(string strItemCode, string strLocCode,out double dblval)
        {
            SqlCommand cmd = new SqlCommand();
            double inwdqty=0;
            dblval = 0;
            cmd.Parameters.AddWithValue("@Code", strItemCode);
            cmd.Parameters.AddWithValue("@S_CODE", strLocCode);
             // The dates are embedded as yyyy/MM/dd text. The trn_type list is the one
             // findopeningBal treats as additions.
             cmd.CommandText = "select sum(Qty),sum(Qty*Rate) from POS_INV_ITEM_TRN where Code=@Code and " +
                  "S_CODE=@S_CODE and DT>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "'  and DT <='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' and Property_ID=" + global.objmain.Get_PropertyId().ToString() + " and trn_type in('RE','GR','MI','TR','HR','SP')";
            cmd.Connection = global.conn;
            SqlDataReader dr = cmd.ExecuteReader();
            try
            {
                if (dr.Read())
                {
                    if (dr[0].ToString() != "")
                    {
                        inwdqty = Convert.ToDouble(dr[0]);
                        dblval = Convert.ToDouble(dr[1]);
                    }
                }
            }
            finally
            {
                dr.Dispose();
            }
            cmd.Dispose();
            return  inwdqty ;
        }


        /// <summary>
        /// Mirrors findReceipt for the issue-type transaction list, returning the issued quantity
        /// and setting dblval to its value. Both stay 0 when no rows match.
        /// </summary>
        private double findIssue(string strItemCode, string strLocCode,out double dblval)
        {
            SqlCommand cmd = new SqlCommand();
            double issqty = 0;
            dblval = 0;
            cmd.Parameters.AddWithValue("@Code", strItemCode);
            cmd.Parameters.AddWithValue("@S_CODE", strLocCode);
             cmd.CommandText = "select sum(Qty),sum(Qty*Rate) from POS_INV_ITEM_TRN where Code=@Code and " +
                   "S_CODE=@S_CODE and DT>='" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "'  and DT <='" + Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd") + "' and Property_ID=" + global.objmain.Get_PropertyId().ToString() + " and trn_type in('IE','MD','CO','SW','ST','SA','SR','HI','HT')";
            cmd.Connection = global.conn;
            SqlDataReader dr = cmd.ExecuteReader();
            try
            {
                if (dr.Read())
                {
                    if (dr[0].ToString() != "")
                    {
                        issqty = Convert.ToDouble(dr[0]);
                        dblval = Convert.ToDouble(dr[1]);
                    }
                }
            }
            finally
            {
                dr.Dispose();
            }
            cmd.Dispose();
            
            return issqty;

        }
        /// <summary>
        /// Looks up a category description by its ID. An unknown ID returns an empty string rather
        /// than failing.
        /// </summary>
        private string findcategory(string code)
        {
            string strName = "";
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText="Select CAT_DESC from POS_INV_CAT_MST where CAT_ID=@CAT_ID";
            cmd.Parameters.AddWithValue("@CAT_ID", code);
            cmd.Connection = global.conn;
            SqlDataReader dr = cmd.ExecuteReader();
            if (dr.Read())
            {
                strName = dr[0].ToString();
            }
            dr.Dispose();
            cmd.Dispose();
            return strName ;

        }
        /// <summary>
        /// Validates the store, then builds one report row per selected item with opening, receipt,
        /// issue and closing quantities and values. It binds the table, plus company details, to a
        /// Crystal report. Any exception is shown as a message box and the cursor is reset.
        /// </summary>
        private void btnok_Click(object sender, EventArgs e)
        {
            
                try
                {
                // Only the combo text is checked, so SelectedValue is assumed to be set once text
                // is present. Later code calls ToString on it.
                if (cboStore.Text == "")
                {
                    MessageBox.Show("Select Store", "Error");
                    cboStore.Focus();
                    return;

                }
                Cursor.Current = Cursors.WaitCursor;
                // These column names and types make up the schema the .rpt files bind to. Renaming
                // one breaks the report fields.
                DataTable tblReport = new DataTable("InoutStockReport");
                tblReport.Clear();
                tblReport.Columns.Add("ItemCode", typeof(System.String));
                tblReport.Columns.Add("ItemName", typeof(System.String));
                tblReport.Columns.Add("Category", typeof(System.String));
                tblReport.Columns.Add("OPNQty", typeof(System.Double));
                tblReport.Columns.Add("OPNVal", typeof(System.Double));
                tblReport.Columns.Add("RecQty", typeof(System.Double));
                tblReport.Columns.Add("RecVal", typeof(System.Double));
                tblReport.Columns.Add("ISSQty", typeof(System.Double));
                tblReport.Columns.Add("ISSVAL", typeof(System.Double));
                tblReport.Columns.Add("CloQty", typeof(System.Double));
                tblReport.Columns.Add("CloVal", typeof(System.Double));
                tblReport.Columns.Add("UOM", typeof(System.String));
                tblReport.Columns.Add("rate", typeof(System.Double));
                DataRow thisRow;
                
                SqlDataAdapter adp;
                // The range filter applies only when both From and To are filled. Item Wise
                // compares ID, while Category Wise compares CAT_Code; in both cases the bounds are
                // inclusive. Every branch skips items flagged Inactive in the chosen store and
                // keeps status=1 items, ordered by Name.
                if (txtFrom.Text != "" && TxtTo.Text != "")
                    if (optItem.Checked)
                        adp = new SqlDataAdapter("Select * from POS_INV_ITEM_MST where ID not in(Select ID From POS_INV_ITEM_QOH where S_Code=@S_Code and Inactive=1) and ID>=@From and ID<=@To and status=1 order by Name", global.conn);
                    else
                        adp = new SqlDataAdapter("Select * from POS_INV_ITEM_MST where CAT_Code>=@From and CAT_Code<=@To  and ID not in(Select ID From POS_INV_ITEM_QOH where S_Code=@S_Code and Inactive=1) and status=1 order by Name", global.conn);

                else
                    adp = new SqlDataAdapter("Select * from POS_INV_ITEM_MST where status=1  and ID not in(Select ID From POS_INV_ITEM_QOH where S_Code=@S_Code and Inactive=1) order by Name", global.conn);

                // @S_Code is needed by all three queries for the inactive-item subquery. @From/@To
                // are added only under the same condition that chose a ranged query.
                adp.SelectCommand.Parameters.AddWithValue("@S_Code", cboStore.SelectedValue.ToString());
                if (txtFrom.Text != "" && TxtTo.Text != "")
                {
                    adp.SelectCommand.Parameters.AddWithValue("@From", txtFrom.Text);
                    adp.SelectCommand.Parameters.AddWithValue("@To", TxtTo.Text);
                }

                DataSet ds = new DataSet();
                adp.Fill(ds, "Item");

                SqlCommand cmd = new SqlCommand();
                // rate is declared outside the loop and is only assigned in the Cost Price and
                // Last Purchase Price branches. In the other modes the rate column therefore stays
                // 0.
                double rate = 0;
                // The progress bar is sized to the item count and advanced once per row.
                global.objmain.showProgressBar(ds.Tables[0].Rows.Count);
                foreach (DataRow item in ds.Tables[0].Rows)
                {
                    thisRow = tblReport.NewRow();
                    thisRow["ItemCode"] = item["ID"].ToString();
                    thisRow["ItemName"] = item["Name"].ToString();
                    thisRow["Category"] = findcategory(item["CAT_Code"].ToString());
                    double dblrate = 0;

                    // dblrate receives the transaction-based opening value as an out parameter. It
                    // is used directly in Without Rate mode and for any rate choice other than the
                    // two named ones.
                    thisRow["OPNQty"] = findopeningBal(item["ID"].ToString(), cboStore.SelectedValue.ToString(), out dblrate);
                    if (!optwithRate.Checked)
                        thisRow["OPNVal"] = dblrate;
                    else
                    {
                        // Cost Price passes "C" and Last Purchase Price passes "L" to
                        // global.getinvitemrate at the From date. The returned rate times the
                        // quantity replaces the transaction value; for example, 22 units at rate 6
                        // gives 132.
                        if (cboRate.Text == "Cost Price")
                        {
                            rate = global.getinvitemrate(item["ID"].ToString(), dateTimePicker1.Value, cboStore.SelectedValue.ToString(), "C");

                            thisRow["OPNVal"] = rate * Convert.ToDouble(thisRow["OPNQty"]);
                        }
                        else if (cboRate.Text == "Last Purchase Price")
                        {
                            rate = global.getinvitemrate(item["ID"].ToString(), dateTimePicker1.Value, cboStore.SelectedValue.ToString(), "L");

                            thisRow["OPNVal"] = rate * Convert.ToDouble(thisRow["OPNQty"]);
                        }
                        else
                        {
                            thisRow["OPNVal"] = dblrate;

                        }


                    }

                    // dblrate is reset before each helper call, although each helper also sets its
                    // out value to 0 on entry.
                    dblrate = 0;
                    thisRow["RecQty"] =findReceipt(item["ID"].ToString(), cboStore.SelectedValue.ToString(), out dblrate);
                    if (!optwithRate.Checked)
                        thisRow["RecVal"] = dblrate;
                    else
                    {
                        if (cboRate.Text == "Cost Price")
                        {
                            // The receipt and issue pricing also use the From date
                            // (dateTimePicker1) when fetching the rate.
                            rate = global.getinvitemrate(item["ID"].ToString(), dateTimePicker1.Value, cboStore.SelectedValue.ToString(), "C");
                            thisRow["RecVal"] = rate * Convert.ToDouble(thisRow["RecQty"]);
                        }
                        else if (cboRate.Text == "Last Purchase Price")
                        {
                            rate = global.getinvitemrate(item["ID"].ToString(), dateTimePicker1.Value, cboStore.SelectedValue.ToString(), "L");
                            thisRow["RecVal"] = rate * Convert.ToDouble(thisRow["RecQty"]);
                        }
                        else
                        {
                            thisRow["RecVal"] = dblrate;

                        }


                    }

                    dblrate = 0;
                    thisRow["ISSQty"] = findIssue(item["ID"].ToString(), cboStore.SelectedValue.ToString(), out dblrate);
                    if (!optwithRate.Checked)
                        thisRow["ISSVAL"] = dblrate;
                    else
                    {
                        if (cboRate.Text == "Cost Price")
                        {
                            rate = global.getinvitemrate(item["ID"].ToString(), dateTimePicker1.Value, cboStore.SelectedValue.ToString(), "C");

                            thisRow["ISSVAL"] = rate * Convert.ToDouble(thisRow["ISSQty"]);
                        }
                        else if (cboRate.Text == "Last Purchase Price")
                        {
                            rate = global.getinvitemrate(item["ID"].ToString(), dateTimePicker1.Value, cboStore.SelectedValue.ToString(), "L");

                            thisRow["ISSVAL"] = rate * Convert.ToDouble(thisRow["ISSQty"]);
                        }
                        else
                        {
                            thisRow["ISSVAL"] = dblrate;

                        }


                    }
                    // Closing quantity is opening plus receipts minus issues. For example, 22 + 5
                    // - 3 = 24. The value is combined the same way from whichever values the
                    // chosen mode produced.
                    thisRow["CloQty"] = Convert.ToDouble(thisRow["OPNQty"]) + Convert.ToDouble(thisRow["RecQty"]) - Convert.ToDouble(thisRow["ISSQty"]);
                    thisRow["CloVal"] = Convert.ToDouble(thisRow["OPNVal"]) + Convert.ToDouble(thisRow["RecVal"]) - Convert.ToDouble(thisRow["ISSVAL"]);
                    thisRow["UOM"] = global.finduomdesc(item["Main_Unit"].ToString());
                    // After the issue step, this holds the rate last fetched, which is the
                    // issue-step rate in the two named rate modes.
                    thisRow["rate"] = rate  ;

                    tblReport.Rows.Add(thisRow);
                    global.objmain.incProgressBar();
                }


                // The progress bar is removed once all rows are built, before the report loads.
                global.objmain.CancelProgressBar();

                ReportDocument rd = new ReportDocument();
                // POS_INOUT_STOCK_REPORT is loaded only when With Rate is on and Cost Price or
                // Last Purchase Price is chosen. Every other combination uses
                // RERP_INOUT_STOCK_REPORT.
                if (optwithRate.Checked)
                {
                    if (cboRate.Text == "Cost Price" || cboRate.Text == "Last Purchase Price")
                    {
                        rd.Load(Application.StartupPath + "/RPT/POS_INOUT_STOCK_REPORT.rpt");
                    }
                    else
                    {
                        rd.Load(Application.StartupPath + "/RPT/RERP_INOUT_STOCK_REPORT.rpt");
                    }

                }
                else
                    rd.Load(Application.StartupPath + "/RPT/RERP_INOUT_STOCK_REPORT.rpt");

                rd.SetDataSource(tblReport);
                adp = new SqlDataAdapter("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", global.conn);
                ds = new DataSet();
                adp.Fill(ds);
                // The first subreport gets the company name and address lines from POS_COMP,
                // separately from the main table.
                rd.Subreports[0].SetDataSource(ds.Tables[0]);
                // The header text is wrapped in single quotes because a Crystal formula field
                // needs a string literal here. The dates in the text are shown as dd/MM/yyyy.
                rd.DataDefinition.FormulaFields["header"].Text = "'In Out Stock Rerort from " + dateTimePicker1.Value.ToString("dd/MM/yyyy") + " to " + dateTimePicker2.Value.ToString("dd/MM/yyyy") + "'";
                global.objmain.showReportViewer(rd);
                Cursor.Current = Cursors.Default;

            }
            catch (Exception ex)
                {
                    Cursor.Current = Cursors.Default;
                    MessageBox.Show(ex.Message.ToString(), "Error");
                }

        }
        /// <summary>
        /// Paints gradient background images for OK and Close. Both bitmaps take their size from
        /// btnclose, which matches btnok in the designer layout. OK uses the theme colours from the
        /// main form, and Close uses a fixed red gradient with white text.
        /// </summary>
        private void ColorButton()
        {
            Bitmap bm1 = new Bitmap(btnclose.Width, btnclose.Height);
            using (Graphics g = Graphics.FromImage(bm1))
            {
                Rectangle r1 = new Rectangle(0, 0, bm1.Width, bm1.Height);
                using (LinearGradientBrush br1 = new LinearGradientBrush(r1, global.objmain.Get_btnbackcolor1(), global.objmain.Get_btnbackcolor2(),
                                LinearGradientMode.Vertical))
                {
                    g.FillRectangle(br1, r1);
                }
            }
            btnok.BackgroundImage = bm1;
            btnok.ForeColor = global.objmain.Get_btnForecolor();

            Bitmap bm = new Bitmap(btnclose.Width, btnclose.Height);
            using (Graphics g = Graphics.FromImage(bm))
            {
                Rectangle r1 = new Rectangle(0, 0, bm.Width, bm.Height);
                using (LinearGradientBrush br1 = new LinearGradientBrush(r1, Color.Red, Color.DarkRed,
                                LinearGradientMode.Vertical))
                {
                    g.FillRectangle(br1, r1);
                }
            }
            btnclose.BackgroundImage = bm;
            btnclose.ForeColor = Color.White;

        }
        /// <summary>
        /// Applies the form labels and fills the store list from active stores. It then selects the
        /// default store from POS_Config, sets both dates to today and locks the dates for
        /// non-admin users when report dates are locked.
        /// </summary>
        private void frmInOutReport_Load(object sender, EventArgs e)
        {
            global.setFormLabel(this);
            DataTable tbl = new DataTable();

            SqlDataAdapter adp = new SqlDataAdapter("Select S_Code,S_NAME  from POS_STORE_MST where status='A'", global.conn);
            // The combo is bound before the fill. The table rows appear in the list once Fill adds
            // them, and the Display/Value members are set afterwards.
            cboStore.DataSource = tbl;

            adp.Fill(tbl);
            cboStore.DisplayMember = "S_NAME";
            cboStore.ValueMember = "S_Code";
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = "Select * from POS_Config";
            cmd.Connection = global.conn;
            SqlDataReader dr = cmd.ExecuteReader();
            if (dr.Read())
            {
                // When def_Store matches no loaded store, SelectedItem is null and the text is
                // cleared. btnok_Click will then ask for a store.
                cboStore.SelectedValue = dr["def_Store"].ToString();
                cboStore.Text = cboStore.SelectedItem == null ? "" : cboStore.GetItemText(cboStore.SelectedItem);
            }
            dr.Dispose();
            cmd.Dispose();
            dateTimePicker1.Value = DateTime.Now;
            dateTimePicker2.Value = DateTime.Now;
            // Only non-admins are affected, and only when global.ReportDateLock is set. They keep
            // today's date for both ends of the range.
            if (!global.objmain.Get_AdminRights())
            {
                if (global.ReportDateLock)
                {
                    dateTimePicker1.Enabled = false;
                    dateTimePicker2.Enabled = false;

                }
            }
            ColorButton();
        }

        /// <summary>
        /// Fills the client area with a vertical gradient in the theme colours, then draws a
        /// 10-pixel outset border on all four sides. Any exception from creating or using the brush
        /// is swallowed, so the border is still drawn.
        /// </summary>
        private void frmInOutReport_Paint(object sender, PaintEventArgs e)
        {

            try
            {
                using (LinearGradientBrush b = new LinearGradientBrush(
                    this.ClientRectangle,
                    global.objmain.Get_FormBackColor1(),
                    global.objmain.Get_FormBackColor2(), 90.0f))
                {
                    e.Graphics.FillRectangle(b, this.ClientRectangle);
                }
            }
            catch { }

            ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, SystemColors.ControlDarkDark, 10, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 10, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 10, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 10, ButtonBorderStyle.Outset);

        }

        private void cboPropertyId_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Escape (character 27) asks for confirmation before closing. Answering No leaves the form
        /// open.
        /// </summary>
        private void frmInOutReport_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)27)
            {
                DialogResult dlgRes = MessageBox.Show("Sure to Exit", "Exit", MessageBoxButtons.YesNo);
                if (dlgRes == DialogResult.Yes) this.Close();
            }
        }
        /// <summary>
        /// Opens a two-column lookup over items or categories, following the Report On option, and
        /// puts the chosen ID in From. If To is empty it is copied from From, so one pick gives a
        /// single-value range that btnok_Click will apply.
        /// </summary>
        private void btnhelpFrom_Click(object sender, EventArgs e)
        {
            
           
            if (optItem.Checked)
                txtFrom.Text = global.objmain.Help_TwoColumn("POS_INV_ITEM_MST", "ID", "Name", "Item ID", "Item Description", "Item Help", 100, 400, "");
            else if (optCategory.Checked)
                txtFrom.Text = global.objmain.Help_TwoColumn("POS_INV_CAT_MST", "CAT_ID", "CAT_DESC", "Category ID", "Category Description", "Category Help", 100, 400, "");
            // This runs even when the lookup returns nothing, so To can only receive whatever From
            // now holds.
            if (TxtTo.Text == "")
                TxtTo.Text = txtFrom.Text;
        }

        /// <summary>
        /// Same lookup as the From button, but it only sets To and never touches From.
        /// </summary>
        private void btnhelpto_Click(object sender, EventArgs e)
        {

            if (optItem.Checked)
                TxtTo.Text = global.objmain.Help_TwoColumn("POS_INV_ITEM_MST", "ID", "Name", "Item ID", "Item Description", "Item Help", 100, 400, "");
            else if (optCategory.Checked)
                TxtTo.Text = global.objmain.Help_TwoColumn("POS_INV_CAT_MST", "CAT_ID", "CAT_DESC", "Category ID", "Category Description", "Category Help", 100, 400, "");

        }

        /// <summary>
        /// With KeyPreview on, Enter is seen here first and moves focus to the next control in tab
        /// order. Nothing happens when there is no next control.
        /// </summary>
        private void frmInOutReport_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Control ctrl = this.GetNextControl(this.ActiveControl, true);
                if (ctrl != null)
                    ctrl.Focus();

            }
        }

        /// <summary>
        /// Selecting With Rate shows the Stock Valuation group so a rate basis can be chosen.
        /// btnok_Click reads that choice only while this option is checked.
        /// </summary>
        private void optwithRate_CheckedChanged(object sender, EventArgs e)
        {
            groupBox2.Visible = true;
        }

        /// <summary>
        /// Selecting Without Rate hides the rate group again. The cboRate text is kept but ignored,
        /// since the report then uses transaction values.
        /// </summary>
        private void optWithoutRate_CheckedChanged(object sender, EventArgs e)
        {
            groupBox2.Visible = false;
        }

      
        




    }
}
