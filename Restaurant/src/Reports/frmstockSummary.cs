/*
 * Builds a stock report from the chosen store, the ticked categories and either a date range or a
 * stock level. frmstockSummary_Load must run first: it binds the category list and store combo and
 * selects the configured default store, and btnOK_Click reads all of these. btnOK_Click reads the
 * active items in the ticked categories from the item master and queries the shared global.conn
 * once or more per item. It fills an in-memory table and passes it, with the company rows for the
 * first subreport, to a Crystal ReportDocument shown by global.objmain.showReportViewer. The two
 * top radio buttons only switch which option panel is visible; btnOK_Click decides the path from
 * optStockMovement.Checked.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;


namespace Restaurant.Reports
{
    /// <summary>
    /// Report-options form for store stock. It prints either stock movement for a date range (fast
    /// or slow layout) or the items whose on-hand quantity is above or below their minimum, reorder
    /// or maximum level, for one store and the checked categories.
    /// </summary>
    public class frmstockSummary : System.Windows.Forms.Form
    {
        /// <summary>
        /// Holds the two report-type radio buttons, optStockMovement and radioButton1 ("Level Wise
        /// Stock").
        /// </summary>
        private Panel panel1;
        private RadioButton radioButton1;
        private RadioButton optStockMovement;
        private Panel panel2;
        /// <summary>
        /// To date of the movement range. Together with dateTimePicker1 it bounds the transaction
        /// sums in findReceipt and findIssue.
        /// </summary>
        private DateTimePicker dateTimePicker2;
        /// <summary>
        /// From date of the movement range. It is also the as-of date passed to
        /// global.findQOHReport for the opening quantity.
        /// </summary>
        private DateTimePicker dateTimePicker1;
        /// <summary>
        /// The "Slow" option. No code reads it, so Slow is simply optFast being unchecked.
        /// </summary>
        private RadioButton radioButton3;
        private RadioButton optFast;
        private Label label2;
        private Label label1;
        private Panel panel3;
        /// <summary>
        /// optabove and optbelow are the only radio buttons in panel3, so exactly one of them is
        /// checked and they pick the direction of the level comparison.
        /// </summary>
        private RadioButton optabove;
        private RadioButton optbelow;
        /// <summary>
        /// Offers Minimum, Reorder and Maximum. btnOK_Click compares its Text against these exact
        /// strings.
        /// </summary>
        private ComboBox cboLevel;
        private Label label3;
        private Button btnClose;
        private Button btnOK;
        private Label label5;
        /// <summary>
        /// Bound to a DataTable, so its items and CheckedItems are DataRowView objects.
        /// </summary>
        private CheckedListBox lstcat;
       
        private CheckBox chkSelectAll;
        private Label label6;
        /// <summary>
        /// ValueMember is S_Code. SelectedValue is the store code sent to every per-item query.
        /// </summary>
        private ComboBox cboStore;
        private System.ComponentModel.IContainer components = null;
       

        /// <summary>
        /// InitializeComponent wires every event handler, so the form's Load, Paint and key
        /// handlers only run because of this call.
        /// </summary>
        public frmstockSummary()
        {
            InitializeComponent();
        }
         
        /// <summary>
        /// Paints vertical gradient bitmaps as button backgrounds. OK uses the theme colours from
        /// global.objmain, and Close is always red to dark red.
        /// </summary>
        private void ColorButton()
        {
            // Both bitmaps are sized from btnClose. This works for OK only because both buttons
            // are 110x44 in the designer, so keep their sizes equal.
            Bitmap loBitmap = new Bitmap(btnClose.Width, btnClose.Height);

            // The using blocks free the Graphics and brush. The bitmaps themselves stay alive as
            // button backgrounds.
            using (Graphics loGraphic = Graphics.FromImage((Image)loBitmap))
            {
                Rectangle loRectangle = new Rectangle(0, 0, loBitmap.Width, loBitmap.Height);
                // Vertical mode runs the gradient from the first colour at the top to the second
                // at the bottom.
                using (LinearGradientBrush loGradientBrush = new LinearGradientBrush(loRectangle, global.objmain.Get_btnbackcolor1(), global.objmain.Get_btnbackcolor2(), LinearGradientMode.Vertical))
                {
                    loGraphic.FillRectangle(loGradientBrush, loRectangle);
                }
            }

            btnOK.BackgroundImage = loBitmap;
            // The text colour is themed along with the background so the label stays readable on
            // the gradient.
            btnOK.ForeColor = global.objmain.Get_btnForecolor();

            //btnClose

            Bitmap loBitmap1 = new Bitmap(btnClose.Width, btnClose.Height);

            using (Graphics loGraphic1 = Graphics.FromImage((Image)loBitmap1))
            {
                Rectangle loRectangle1 = new Rectangle(0, 0, loBitmap1.Width, loBitmap1.Height);
                using (LinearGradientBrush loGradientBrush1 = new LinearGradientBrush(loRectangle1, Color.Red, Color.DarkRed, LinearGradientMode.Vertical))
                {
                    loGraphic1.FillRectangle(loGradientBrush1, loRectangle1);
                }
            }
            // Close gets fixed colours, so it looks the same whatever theme global.objmain
            // returns.
            btnClose.BackgroundImage = loBitmap1;
            btnClose.ForeColor = Color.White;
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

       

        /// <summary>
        /// Fills the client area with the theme gradient at 90 degrees, then draws a 10-pixel
        /// outset border on all four sides.
        /// </summary>
        private void frmstockSummary_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Any failure building the gradient is swallowed, so the border below is still drawn
            // over the default background.
            try
            {
                // The angle of 90 degrees makes the fill run downward from FormBackColor1 to
                // FormBackColor2, the same direction as the button gradients.
                using (LinearGradientBrush loGradientBrush = new LinearGradientBrush(this.ClientRectangle, global.objmain.Get_FormBackColor1(), global.objmain.Get_FormBackColor2(), 90))
                {
                    e.Graphics.FillRectangle(loGradientBrush, this.ClientRectangle);
                }


            }
            catch
            {
            }
            // Drawn after the fill so the 10-pixel frame sits on top of the gradient. The frame is
            // painted on every Paint event.
            ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle,
                     SystemColors.ControlDarkDark, 10, ButtonBorderStyle.Outset,
                     SystemColors.ControlDarkDark, 10, ButtonBorderStyle.Outset,
                     SystemColors.ControlDarkDark, 10, ButtonBorderStyle.Outset,
                     SystemColors.ControlDarkDark, 10, ButtonBorderStyle.Outset);
        }

        /// <summary>
        /// KeyPreview is true, so Esc (char 27) reaches the form from any focused control. It asks
        /// for confirmation before closing.
        /// </summary>
        private void frmstockSummary_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)27)
            {

                // Answering No leaves the form and all of its selections untouched.
                DialogResult ans = MessageBox.Show("Sure to Exit", "Exit", System.Windows.Forms.MessageBoxButtons.YesNo);
                if (ans == DialogResult.Yes)
                    Close();
            }
        }

        /// <summary>
        /// Loads active categories and stores, selects the configured default store, then colours
        /// the buttons.
        /// </summary>
        private void frmstockSummary_Load(object sender, System.EventArgs e)
        {
            
            // Runs before any data binding and before the dates are set.
            global.setFormLabel(this);
            // Both pickers start on the same system date, so the default range covers a single
            // day. Both ends of the range are inclusive in the queries.
            dateTimePicker1.Value = global.objmain.Get_SYSDATE();
            dateTimePicker2.Value = global.objmain.Get_SYSDATE();
           

            // Only categories with status 'A' can be ticked. CAT_ID must stay the first column,
            // because btnOK_Click reads drv[0] as the category code.
            SqlDataAdapter da = new SqlDataAdapter("select CAT_ID,CAT_DESC from POS_INV_CAT_MST where status='A'", global.conn);
            DataTable dt = new DataTable();
            da.Fill(dt);

            // DisplayMember and ValueMember are set after DataSource. Setting them in either order
            // binds to the same table.
            lstcat.DataSource = dt;


            lstcat.DisplayMember = "CAT_DESC";
            lstcat.ValueMember = "CAT_ID";


            // The table is bound before it is filled. The combo picks up the rows when Fill adds
            // them.
            DataTable dt3 = new DataTable();
            cboStore.DataSource = dt3;
            // Stores are filtered on status 'A', while items in btnOK_Click are filtered on
            // status=1.
            SqlDataAdapter da3 = new SqlDataAdapter("Select S_Code,S_NAME  from POS_STORE_MST where status='A'", global.conn);
            da3.Fill(dt3);
            cboStore.DisplayMember = "S_NAME";
            cboStore.ValueMember = "S_Code";


            // POS_Config must expose a def_Store column. An empty table leaves no store selected,
            // so OK asks for one.
            SqlDataAdapter da31 = new SqlDataAdapter("Select * from POS_Config", global.conn);
            DataSet ds31 = new DataSet();
            da31.Fill(ds31);
            // Every POS_Config row is applied in turn, so the def_Store of the last row is the one
            // left selected.
            foreach (DataRow dr3 in ds31.Tables[0].Rows)
            {
                // If no store ends up selected, the copy below sets Text to an empty string, and
                // btnOK_Click then shows the Select Store message instead of running a report.
                this.cboStore.SelectedValue = dr3["def_Store"].ToString();
                // Text is copied from the selected item because btnOK_Click tests cboStore.Text,
                // not SelectedValue, to decide whether a store was chosen.
                cboStore.Text = cboStore.SelectedItem == null ? "" : cboStore.GetItemText(cboStore.SelectedItem);
            }

            // Called last, after InitializeComponent has sized the buttons, because the bitmaps
            // take their size from btnClose.
            ColorButton();
        }

        private void cbopropertyId_SelectedIndexChanged(object sender, System.EventArgs e)
        {
           
        }

        /// <summary>
        /// panel2 and panel3 sit at almost the same spot, so exactly one option panel is shown at a
        /// time.
        /// </summary>
        private void optStockMovement_CheckedChanged(object sender, System.EventArgs e)
        {
            // The handler ignores the Checked value and sets both panels directly.
            panel2.Visible = true;
            panel3.Visible = false;
        }

         private void radioButton1_CheckedChanged(object sender, System.EventArgs e)
        {
            // Shows the level choices and hides the date range and the Fast/Slow choice.
            panel2.Visible = false;
            panel3.Visible = true;
           
        }

         private void chkSelectAll_CheckedChanged(object sender, System.EventArgs e)
         {
             // Applies the Select All state to every category row, overriding any individual
             // ticks.
             for (int intcounter = 0; intcounter <= lstcat.Items.Count - 1; intcounter++)
             {

                 // The Select All state is re-read for each row, and every row is then set to
                 // match it.
                 if (chkSelectAll.Checked)
                 {

                     lstcat.SetItemCheckState(intcounter, CheckState.Checked);

                 }
                 else
                 {
                     lstcat.SetItemCheckState(intcounter, CheckState.Unchecked);

                 }

             }
         }

        /// <summary>
        /// Returns the description of a category code, or an empty string when no row matches. A
        /// null code is sent as an empty string.
        /// </summary>
        private string findcategory(string code)
        {
            // Stays empty when the code matches no category, so the report's Category cell is
            // blank rather than an error.
            string findcategory="";
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = "Select CAT_DESC from POS_INV_CAT_MST where CAT_ID=@code";
            cmd.Parameters.AddWithValue("@code", code ?? "");
            cmd.Connection = global.conn;
            // Unlike SqlDataAdapter.Fill, ExecuteReader does not open the connection, so
            // global.conn must already be open when this runs.
            SqlDataReader dr = cmd.ExecuteReader();
            // Only the first matching row is read. A duplicated CAT_ID would return whichever row
            // the server sends first.
            if (dr.Read())
            {
                findcategory = dr[0].ToString();
            }
            // The reader is disposed before returning so the shared connection is free for the
            // next command. A connection without MARS allows one open reader at a time.
            dr.Dispose();
            cmd.Dispose();
            return findcategory;
        }

        /// <summary>
        /// Sums the receipt-type transactions of one item in one store between the two picker dates
        /// for the current property. It returns the quantity and puts the value (Qty*Rate summed)
        /// in dblval.
        /// </summary>
        private double findReceipt(string strItemCode, string strLocCode, out double dblval)
        {
            try
            {
                SqlCommand Cmd = new SqlCommand();
                // Both results start at 0, so a period with no matching rows reports zero quantity
                // and zero value.
                double retqty = 0;
                dblval = 0;
                // Only trn_type values in this list count as receipts. findIssue uses a separate
                // list, and a type in neither list moves neither column.
                Cmd.CommandText = "select sum(Qty),sum(Qty*Rate) from POS_INV_ITEM_TRN where Code=@code and S_CODE=@loc and DT>=@from  and DT <=@to and Property_ID=@prop and trn_type in('RE','GR','MI','TR','SP')";
                Cmd.Parameters.AddWithValue("@code", strItemCode ?? "");
                Cmd.Parameters.AddWithValue("@loc", strLocCode ?? "");
                // Dates go in as yyyy/MM/dd strings, which drops the time of day. Both ends of the
                // range are inclusive.
                Cmd.Parameters.AddWithValue("@from", Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd"));
                Cmd.Parameters.AddWithValue("@to", Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd"));
                // Limits the sums to the current property as well as the store.
                Cmd.Parameters.AddWithValue("@prop", global.objmain.Get_PropertyId().ToString());
                Cmd.Connection = global.conn;
                // An aggregate query without GROUP BY always returns one row, so Read succeeds
                // even when nothing matched.
                SqlDataReader dr = Cmd.ExecuteReader();
                if (dr.Read())
                {
                    // SUM over no rows gives NULL, which reads back as an empty string. In that
                    // case both quantity and value stay 0.
                    if (dr[0].ToString() != "")
                    {
                        retqty = System.Convert.ToDouble(dr[0]);
                        dblval = System.Convert.ToDouble(dr[1]);
                    }
                }
                dr.Dispose();
                Cmd.Dispose();
                return retqty;

            }
            catch (Exception ex)
            {
                // dblval is an out parameter, so it must be assigned on this path too before
                // returning.
                dblval = 0;
                // A failure shows a message and counts as zero movement for this item. btnOK_Click
                // carries on with the next item, so several failing items show several messages.
                MessageBox.Show(ex.Message.ToString(), "Error");
                return 0;
            }
        }

        /// <summary>
        /// Same as findReceipt, but sums the issue-type transactions.
        /// </summary>
        private double findIssue(string strItemCode, string strLocCode, out double dblval)
        {
            try
            {
                SqlCommand Cmd = new SqlCommand();
                double retqty = 0;
                dblval = 0;
                // Issues use this list of trn_type values. A type listed in both methods would be
                // counted in both columns.
                Cmd.CommandText = "select sum(Qty),sum(Qty*Rate) from POS_INV_ITEM_TRN where Code=@code and S_CODE=@loc and DT>=@from  and DT <=@to and Property_ID=@prop and trn_type in('IE','MD','CO','SW','ST','SR')";
                Cmd.Parameters.AddWithValue("@code", strItemCode ?? "");
                Cmd.Parameters.AddWithValue("@loc", strLocCode ?? "");
                Cmd.Parameters.AddWithValue("@from", Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd"));
                Cmd.Parameters.AddWithValue("@to", Convert.ToDateTime(dateTimePicker2.Value).ToString("yyyy/MM/dd"));
                Cmd.Parameters.AddWithValue("@prop", global.objmain.Get_PropertyId().ToString());
                Cmd.Connection = global.conn;
                SqlDataReader dr = Cmd.ExecuteReader();
                if (dr.Read())
                {
                    if (dr[0].ToString() != "")
                    {
                        retqty = System.Convert.ToDouble(dr[0]);
                        dblval = System.Convert.ToDouble(dr[1]);
                    }
                }
                dr.Dispose();
                Cmd.Dispose();
                return retqty;

            }
            catch (Exception ex)
            {
                dblval = 0;
                MessageBox.Show(ex.Message.ToString(), "Error");
                return 0;
            }
        }

        /// <summary>
        /// Builds an in-memory table and hands it to a Crystal report. The Stock Movement option
        /// fills opening, received, issued and on-hand quantities per item, and the other option
        /// lists items by stock level.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
           
            // A store must be chosen first. Every query below filters on cboStore.SelectedValue.
            if (cboStore.Text == "")
            {
                // Nothing else runs, and the form stays open so a store can be picked.
                MessageBox.Show("Select Store", "Store");
               
            }
            else if (optStockMovement.Checked)
            {

                try
                {
                    // The wait cursor stays until the report has been handed to the viewer.
                    Cursor.Current = Cursors.WaitCursor;

                    // Column names must match the fields of the .rpt file. DataTable lookups are
                    // case-insensitive, which is why dr["opqty"] still reaches OpQty.
                    DataTable dt = new DataTable("StockValuation");
                    dt.Clear();
                    dt.Columns.Add("ItemCode", typeof(string));
                    dt.Columns.Add("ItemName", typeof(string));
                    dt.Columns.Add("Category", typeof(string));
                    dt.Columns.Add("OpQty", typeof(double));
                    dt.Columns.Add("RecQty", typeof(double));
                    dt.Columns.Add("ISSQty", typeof(double));
                    dt.Columns.Add("QOH", typeof(double));
                    dt.Columns.Add("UOM", typeof(string));

                    DataRow dr;

                    SqlDataAdapter da;
                    string category = "";
                    List<SqlParameter> catParams = new List<SqlParameter>();

                    // Each checked category gets its own parameter, named @cat0, @cat1 and so on.
                    // For two ticks, category becomes "@cat0,@cat1," and the trailing comma is
                    // trimmed below.
                    foreach (DataRowView drv in lstcat.CheckedItems)
                    {
                        category = category + "@cat" + catParams.Count + ",";
                        // Count is read again before Add, so it still equals the index used for
                        // the name in the line above.
                        catParams.Add(new SqlParameter("@cat" + catParams.Count, drv[0].ToString()));
                    }

                    // With no category ticked, every active item is reported rather than none.
                    if (category == "")
                    {
                        // Items use a numeric status of 1 for active, unlike the 'A' used for
                        // categories and stores.
                        da = new SqlDataAdapter("Select * from POS_INV_ITEM_MST where status=1 order by Name", global.conn);
                    
                    }
                    else
                    {
                        category = category.Substring(0, category.Length - 1);
                        // Only the generated parameter names are written into the SQL text. The
                        // CAT_ID values travel in catParams.
                        da = new SqlDataAdapter("Select * from POS_INV_ITEM_MST where CAT_CODE in(" + category + ") and status=1 order by Name", global.conn);
                        // catParams is rebuilt on every click. An SqlParameter can belong to only
                        // one command's collection, so reusing one would throw.
                        da.SelectCommand.Parameters.AddRange(catParams.ToArray());
                    }
                    
                    DataSet ds = new DataSet();
                    
                    // The item rows are later read as Tables[0]. The "Item" name is not used
                    // again.
                    da.Fill(ds, "Item");

                    SqlCommand cmd = new SqlCommand();
                    // The progress bar is sized to the item count and advanced once per item
                    // below, so it ends full on this path.
                    global.objmain.showProgressBar(ds.Tables[0].Rows.Count);
                    foreach (DataRow dr1 in ds.Tables[0].Rows)
                    {
                        dr = dt.NewRow();
                        // The item master ID is the code matched by findReceipt, findIssue and
                        // global.findQOHReport.
                        dr["ItemCode"] = dr1["ID"].ToString();
                        dr["ItemName"] = dr1["Name"].ToString();

                        // Categories are looked up again for every item, one query each, even when
                        // many items share a category.
                        dr["Category"] = findcategory(dr1["CAT_CODE"].ToString());

                        double val = 0, OpQty = 0, RecQty = 0, ISSQty = 0;

                        // Opening quantity is the on-hand figure as of the From date, as computed
                        // by global.findQOHReport for this store.
                        OpQty = global.findQOHReport(dr1["ID"].ToString(), cboStore.SelectedValue.ToString(), dateTimePicker1.Value);

                        // OpQty is assigned before the running total below uses it.
                        dr["opqty"] = OpQty;

                        // The value returned through the out argument is not used. Only quantities
                        // go into the report.
                        RecQty = findReceipt(dr1["ID"].ToString(), cboStore.SelectedValue.ToString(), out val);
                        dr["RecQty"] = RecQty;

                        // The same out variable is reused. Its value from findReceipt is
                        // overwritten and neither value is read.
                        ISSQty = findIssue(dr1["ID"].ToString(), cboStore.SelectedValue.ToString(), out val);
                        dr["ISSQty"] = ISSQty;

                        // Closing on-hand is derived here, not read from stock. For example,
                        // opening 10 + received 5 - issued 3 = 12.
                        dr["QOH"] = OpQty + RecQty - ISSQty;
                        // Main_Unit is passed to global.finduomdesc, and its result is shown as
                        // the unit column.
                        dr["UOM"] = global.finduomdesc(dr1["Main_Unit"].ToString());
                        dt.Rows.Add(dr);

                        global.objmain.incProgressBar();

                    }
                    // Hides the progress bar once all items are processed and before the report
                    // loads.
                    global.objmain.CancelProgressBar();


                    CrystalDecisions.CrystalReports.Engine.ReportDocument myReport = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    
                    // The Fast and Slow options fill identical data. Only the report layout and
                    // header differ.
                    if (optFast.Checked)
                        myReport.Load(Application.StartupPath + "/RPT/RERP_STOCK_MOVEMENT.rpt");
                    else
                        myReport.Load(Application.StartupPath + "/RPT/RERP_STOCK_MOVEMENT_SLOW.rpt");

                    // The report receives the table built above. Its column set differs from the
                    // one built in the level branch, which uses a separate .rpt.
                    myReport.SetDataSource(dt);

                    // Every POS_COMP row is passed to the subreport, not only the first.
                    da = new SqlDataAdapter("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", global.conn);
                    ds = new DataSet();
                    da.Fill(ds);

                    // The first subreport receives the company name and address lines.
                    myReport.Subreports[0].SetDataSource(ds.Tables[0]);

                    // Formula text must be a quoted Crystal string literal, hence the single
                    // quotes inside the C# string.
                    if (optFast.Checked)
                        myReport.DataDefinition.FormulaFields["header"].Text = "'Fast Moving Items from " + dateTimePicker1.Value.ToString("dd/MM/yyyy") + " to " + dateTimePicker2.Value.ToString("dd/MM/yyyy") + "'";
                    else
                        myReport.DataDefinition.FormulaFields["header"].Text = "'Slow Moving Items from " + dateTimePicker1.Value.ToString("dd/MM/yyyy") + " to " + dateTimePicker2.Value.ToString("dd/MM/yyyy") + "'";
                   
                    // Hands the loaded report over for display. The form stays open, so another
                    // report can be run with changed options.
                    global.objmain.showReportViewer(myReport);
                    Cursor.Current = Cursors.Default;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message.ToString(), "Error");
                }
            }
            else
            {
                
               
                try
                {
                    // Checked here, inside the try, so the early return skips the cursor change.
                    if (cboLevel.Text == "")
                    {
                        MessageBox.Show("Select Level", "Level");
                        return;
                    }
                    Cursor.Current = Cursors.WaitCursor;
                    // Same table name as the movement branch, with Level in place of the opening,
                    // received and issued columns.
                    DataTable dt = new DataTable("StockValuation");
                    dt.Clear();
                    dt.Columns.Add("ItemCode", typeof(string));
                    dt.Columns.Add("ItemName", typeof(string));
                    dt.Columns.Add("Category", typeof(string));
                    dt.Columns.Add("Level", typeof(double));
                    dt.Columns.Add("QOH", typeof(double));
                    dt.Columns.Add("UOM", typeof(string));

                    DataRow dr;

                    SqlDataAdapter da;
                    string category = "";
                    List<SqlParameter> catParams = new List<SqlParameter>();

                    // The category filter is built the same way as in the movement branch, with
                    // one @catN parameter per ticked category.
                    foreach (DataRowView drv in lstcat.CheckedItems)
                    {
                        category = category + "@cat" + catParams.Count + ",";
                        catParams.Add(new SqlParameter("@cat" + catParams.Count, drv[0].ToString()));
                    }

                    // With no category ticked, every active item is checked against its level.
                    if (category == "")
                    {
                        da = new SqlDataAdapter("Select * from POS_INV_ITEM_MST where status=1 order by Name", global.conn);

                    }
                    else
                    {
                        category = category.Substring(0, category.Length - 1);
                        da = new SqlDataAdapter("Select * from POS_INV_ITEM_MST where CAT_CODE in(" + category + ") and status=1 order by Name", global.conn);
                        da.SelectCommand.Parameters.AddRange(catParams.ToArray());
                    }

                    DataSet ds = new DataSet();

                    // Loads the candidate items. Whether each one is listed is decided per item in
                    // the loop below.
                    da.Fill(ds, "Item");

                    // Must name the same column that the chosen query compares against, so that
                    // the Level column shows the threshold the item was filtered on.
                    string levelColumn = "MIN_LEVEL";
                    // The text comparison is exact and case-sensitive, matching the three designer
                    // items.
                    if (cboLevel.Text == "Reorder")
                        levelColumn = "RO_Level";
                    else if (cboLevel.Text == "Maximum")
                        levelColumn = "Max_Level";

                    SqlCommand cmd = new SqlCommand();
                    // Here incProgressBar runs inside the inner loop, once per listed row rather
                    // than once per item.
                    global.objmain.showProgressBar(ds.Tables[0].Rows.Count);
                    // One query per item. It returns a row only when that item's QOH in this store
                    // is strictly beyond the chosen level.
                    foreach (DataRow dr1 in ds.Tables[0].Rows)
                    {
                       
                            // Starts with no select command. One of the three blocks below
                            // replaces it when the level text matches.
                            SqlDataAdapter da1 = new SqlDataAdapter();
                        
                            // Three separate ifs rather than else-if. Because the level names
                            // differ, at most one of them builds a query.
                            if (cboLevel.Text == "Minimum")
                            {
                                // The comparisons are strict, so an item exactly at its level is
                                // listed under neither Above nor Below.
                                if (optbelow.Checked)
                                {
                                    // POS_INV_ITEM_QOH holds both the on-hand quantity and the
                                    // level columns per item and store, so select * also returns
                                    // the value read through levelColumn below.
                                    da1 = new SqlDataAdapter("select * from POS_INV_ITEM_QOH where QOH<MIN_Level and ID=@id and S_CODE=@store", global.conn);

                                }
                                else
                                {
                                    da1 = new SqlDataAdapter("select * from POS_INV_ITEM_QOH where QOH>MIN_Level and ID=@id and S_CODE=@store", global.conn);
                                }
                            }
                            if (cboLevel.Text == "Reorder")
                            {
                                if (optbelow.Checked)
                                {
                                    da1 = new SqlDataAdapter("select * from POS_INV_ITEM_QOH where QOH<RO_Level and ID=@id and S_CODE=@store", global.conn);

                                }
                                else
                                {
                                    da1 = new SqlDataAdapter("select * from POS_INV_ITEM_QOH where QOH>RO_Level and ID=@id and S_CODE=@store", global.conn);
                                }
                            }
                            if (cboLevel.Text == "Maximum")
                            {
                                if (optbelow.Checked)
                                {
                                    da1 = new SqlDataAdapter("select * from POS_INV_ITEM_QOH where QOH<Max_Level and ID=@id and S_CODE=@store", global.conn);

                                }
                                else
                                {
                                    da1 = new SqlDataAdapter("select * from POS_INV_ITEM_QOH where QOH>Max_Level and ID=@id and S_CODE=@store", global.conn);
                                }
                            }
                            // Parameters are attached only when one of the three level names
                            // matched and built a query.
                            if (da1.SelectCommand != null)
                            {
                                da1.SelectCommand.Parameters.AddWithValue("@id", dr1["ID"].ToString());
                                da1.SelectCommand.Parameters.AddWithValue("@store", cboStore.SelectedValue.ToString());
                            }
                            DataSet ds1 = new DataSet();
                            // If the level text typed into the editable combo matches none of the
                            // three names, da1 has no select command and Fill throws. The catch
                            // below then shows the message and no report opens.
                            da1.Fill(ds1);

                            // Each matching QOH row becomes a report row, so an item appears once
                            // for every matching row in this store.
                            foreach (DataRow dr11 in ds1.Tables[0].Rows)
                            {
                                dr = dt.NewRow();
                                dr["ItemCode"] = dr1["ID"].ToString();
                                dr["ItemName"] = dr1["Name"].ToString();

                                dr["Category"] = findcategory(dr1["CAT_CODE"].ToString());
                                // Rows with a NULL QOH or level never reach here, because an SQL
                                // comparison with NULL is not true. These conversions therefore
                                // see numbers.
                                dr["Level"] = Convert.ToDouble(dr11[levelColumn]);
                                dr["QOH"] = Convert.ToDouble(dr11["QOH"]);
                                dr["UOM"] = global.finduomdesc(dr1["Main_Unit"].ToString());
                                dt.Rows.Add(dr);
                                global.objmain.incProgressBar();

                            }
                            

                      
                    }
                    global.objmain.CancelProgressBar();

                            CrystalDecisions.CrystalReports.Engine.ReportDocument myReport = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                            // A single layout serves all three levels. The captions are set
                            // through formula fields below.
                            myReport.Load(Application.StartupPath + "/RPT/RERP_STOCK_LEVEL.rpt");

                            myReport.SetDataSource(dt);

                            da = new SqlDataAdapter("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", global.conn);
                            ds = new DataSet();
                            da.Fill(ds);

                            // Same company rows as the movement report, bound to the first
                            // subreport.
                            myReport.Subreports[0].SetDataSource(ds.Tables[0]);
                            // The report header and the caption of the Level column follow the
                            // chosen level and direction.
                            if (cboLevel.Text == "Minimum")
                            {
                                // Tests optabove while the query was chosen from optbelow. Since
                                // exactly one of the two is checked, the header always agrees with
                                // the query.
                                if(optabove.Checked)
                                    myReport.DataDefinition.FormulaFields["header"].Text = "'Items Stock Above Minimum Level'";
                                else
                                    myReport.DataDefinition.FormulaFields["header"].Text = "'Items Stock Below Minimum Level'";
                                myReport.DataDefinition.FormulaFields["Level"].Text = "'Min. Level'";
                            }
                             else if (cboLevel.Text == "Reorder")
                            {
                                if (optabove.Checked)
                                    myReport.DataDefinition.FormulaFields["header"].Text = "'Items Stock Above Reorder Level'";
                                else
                                    myReport.DataDefinition.FormulaFields["header"].Text = "'Items Stock Below Reorder Level'";
                                     // The Level formula sets the caption above the Level column,
                                     // matching the threshold named in levelColumn.
                                     myReport.DataDefinition.FormulaFields["Level"].Text = "'Reorder Level'";
                            }
                            else if (cboLevel.Text == "Maximum")
                            {
                                if (optabove.Checked)
                                    myReport.DataDefinition.FormulaFields["header"].Text = "'Items Stock Above Maximum Level'";
                                else
                                    myReport.DataDefinition.FormulaFields["header"].Text = "'Items Stock Below Maximum Level'";
                                // A level text other than the three names would skip all of these
                                // blocks, but the Fill above has already thrown in that case.
                                myReport.DataDefinition.FormulaFields["Level"].Text = "'Max. Level'";
                            }
                            // Called only after both formula fields are set, so the viewer shows
                            // the final captions.
                            global.objmain.showReportViewer(myReport);
                        
                   
                    Cursor.Current = Cursors.Default;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message.ToString(), "Error");
                }
            }
        }

        private void frmstockSummary_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus to the next control in tab order instead of pressing a button.
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {

                // GetNextControl returns null when there is no further control in the tab order,
                // which leaves focus where it is.
                Control control = this.GetNextControl(this.ActiveControl, true);
                if (control != null)
                    control.Focus();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless the designer adds a component that needs it, hence the
            // null check.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Creates and lays out the controls and wires the Load, Paint, KeyDown and KeyPress
        /// handlers, the two report-type radio handlers, Select All and the two buttons. Stock
        /// Movement, Fast and Below start checked, panel3 starts hidden, and KeyPreview lets the
        /// form see keys first. cboLevel keeps the default editable style, so its Text may hold
        /// typed input.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmstockSummary));
            this.panel1 = new System.Windows.Forms.Panel();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.optStockMovement = new System.Windows.Forms.RadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.optFast = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.optabove = new System.Windows.Forms.RadioButton();
            this.optbelow = new System.Windows.Forms.RadioButton();
            this.cboLevel = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.lstcat = new System.Windows.Forms.CheckedListBox();
            this.chkSelectAll = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cboStore = new System.Windows.Forms.ComboBox();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.radioButton1);
            this.panel1.Controls.Add(this.optStockMovement);
            this.panel1.Location = new System.Drawing.Point(48, 78);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(439, 29);
            this.panel1.TabIndex = 0;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(281, 4);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(118, 19);
            this.radioButton1.TabIndex = 1;
            this.radioButton1.Text = "Level Wise Stock";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // optStockMovement
            // 
            this.optStockMovement.AutoSize = true;
            this.optStockMovement.Checked = true;
            this.optStockMovement.Location = new System.Drawing.Point(55, 3);
            this.optStockMovement.Name = "optStockMovement";
            this.optStockMovement.Size = new System.Drawing.Size(114, 19);
            this.optStockMovement.TabIndex = 2;
            this.optStockMovement.TabStop = true;
            this.optStockMovement.Text = "Stock Movement";
            this.optStockMovement.UseVisualStyleBackColor = true;
            this.optStockMovement.CheckedChanged += new System.EventHandler(this.optStockMovement_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.dateTimePicker2);
            this.panel2.Controls.Add(this.dateTimePicker1);
            this.panel2.Controls.Add(this.radioButton3);
            this.panel2.Controls.Add(this.optFast);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Location = new System.Drawing.Point(150, 121);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(257, 90);
            this.panel2.TabIndex = 1;
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker2.Location = new System.Drawing.Point(104, 36);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new System.Drawing.Size(110, 21);
            this.dateTimePicker2.TabIndex = 5;
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker1.Location = new System.Drawing.Point(104, 7);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(110, 21);
            this.dateTimePicker1.TabIndex = 4;
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.ForeColor = System.Drawing.Color.Black;
            this.radioButton3.Location = new System.Drawing.Point(136, 64);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(52, 19);
            this.radioButton3.TabIndex = 3;
            this.radioButton3.Text = "Slow";
            this.radioButton3.UseVisualStyleBackColor = true;
            // 
            // optFast
            // 
            this.optFast.AutoSize = true;
            this.optFast.Checked = true;
            this.optFast.ForeColor = System.Drawing.Color.Black;
            this.optFast.Location = new System.Drawing.Point(55, 64);
            this.optFast.Name = "optFast";
            this.optFast.Size = new System.Drawing.Size(49, 19);
            this.optFast.TabIndex = 2;
            this.optFast.TabStop = true;
            this.optFast.Text = "Fast";
            this.optFast.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(31, 39);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 15);
            this.label2.TabIndex = 1;
            this.label2.Text = "To Date";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(31, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "From Date";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Transparent;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel3.Controls.Add(this.optabove);
            this.panel3.Controls.Add(this.optbelow);
            this.panel3.Controls.Add(this.cboLevel);
            this.panel3.Controls.Add(this.label3);
            this.panel3.Location = new System.Drawing.Point(153, 122);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(257, 82);
            this.panel3.TabIndex = 2;
            this.panel3.Visible = false;
            // 
            // optabove
            // 
            this.optabove.AutoSize = true;
            this.optabove.ForeColor = System.Drawing.Color.Black;
            this.optabove.Location = new System.Drawing.Point(148, 53);
            this.optabove.Name = "optabove";
            this.optabove.Size = new System.Drawing.Size(58, 19);
            this.optabove.TabIndex = 3;
            this.optabove.Text = "Above";
            this.optabove.UseVisualStyleBackColor = true;
            // 
            // optbelow
            // 
            this.optbelow.AutoSize = true;
            this.optbelow.Checked = true;
            this.optbelow.ForeColor = System.Drawing.Color.Black;
            this.optbelow.Location = new System.Drawing.Point(55, 53);
            this.optbelow.Name = "optbelow";
            this.optbelow.Size = new System.Drawing.Size(59, 19);
            this.optbelow.TabIndex = 2;
            this.optbelow.TabStop = true;
            this.optbelow.Text = "Below";
            this.optbelow.UseVisualStyleBackColor = true;
            // 
            // cboLevel
            // 
            this.cboLevel.FormattingEnabled = true;
            this.cboLevel.Items.AddRange(new object[] {
            "Minimum",
            "Reorder",
            "Maximum"});
            this.cboLevel.Location = new System.Drawing.Point(106, 18);
            this.cboLevel.Name = "cboLevel";
            this.cboLevel.Size = new System.Drawing.Size(121, 23);
            this.cboLevel.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(15, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(73, 15);
            this.label3.TabIndex = 0;
            this.label3.Text = "Select Level";
            // 
            // btnClose
            // 
            this.btnClose.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnClose.Location = new System.Drawing.Point(272, 447);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(110, 44);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "Close";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnOK
            // 
            this.btnOK.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnOK.Location = new System.Drawing.Point(159, 447);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(110, 44);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.Sienna;
            this.label5.Location = new System.Drawing.Point(100, 217);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(84, 14);
            this.label5.TabIndex = 32;
            this.label5.Text = "Select Category";
            // 
            // lstcat
            // 
            this.lstcat.FormattingEnabled = true;
            this.lstcat.Location = new System.Drawing.Point(103, 232);
            this.lstcat.Name = "lstcat";
            this.lstcat.Size = new System.Drawing.Size(353, 180);
            this.lstcat.TabIndex = 3;
            // 
            // chkSelectAll
            // 
            this.chkSelectAll.AutoSize = true;
            this.chkSelectAll.BackColor = System.Drawing.Color.Transparent;
            this.chkSelectAll.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSelectAll.ForeColor = System.Drawing.Color.RoyalBlue;
            this.chkSelectAll.Location = new System.Drawing.Point(103, 418);
            this.chkSelectAll.Name = "chkSelectAll";
            this.chkSelectAll.Size = new System.Drawing.Size(115, 18);
            this.chkSelectAll.TabIndex = 6;
            this.chkSelectAll.Text = "Select/Deselect All";
            this.chkSelectAll.UseVisualStyleBackColor = false;
            this.chkSelectAll.CheckedChanged += new System.EventHandler(this.chkSelectAll_CheckedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(162, 38);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(36, 15);
            this.label6.TabIndex = 35;
            this.label6.Text = "Store";
            // 
            // cboStore
            // 
            this.cboStore.FormattingEnabled = true;
            this.cboStore.Location = new System.Drawing.Point(202, 34);
            this.cboStore.Name = "cboStore";
            this.cboStore.Size = new System.Drawing.Size(157, 23);
            this.cboStore.TabIndex = 1;
            // 
            // frmstockSummary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(542, 506);
            this.ControlBox = false;
            this.Controls.Add(this.cboStore);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.chkSelectAll);
            this.Controls.Add(this.lstcat);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "frmstockSummary";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Stock Movement/Summary";
            this.Load += new System.EventHandler(this.frmstockSummary_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmstockSummary_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmstockSummary_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmstockSummary_KeyPress);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
