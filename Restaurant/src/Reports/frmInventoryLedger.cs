/*
 * Builds an inventory ledger for one store and date range in a grid, and can send the same rows to
 * a Crystal report. On load the store combo is bound to POS_STORE_MST and set to the default store
 * from POS_Config. Show reads item movements joined to their bill headers and walks them in query
 * order. For each item code it adds an opening row from findopeningBal, then movement rows with a
 * running closing quantity and value, then a total row and a balance row. Print reads the grid
 * back into a DataTable for the report, and double-clicking a dated row opens an entry form chosen
 * by the type text in column 4. All queries go through global.conn.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Drawing.Imaging;
using Main;
using CrystalDecisions.CrystalReports.Engine;

namespace Restaurant.Reports
{
/// <summary>
/// Inventory ledger screen. For one store and date range, each item gets an opening balance row,
/// one row per receipt or issue with a running closing quantity and value, then a total row and a
/// balance row.
/// </summary>
public class frmInventoryLedger : System.Windows.Forms.Form
{
   
   
 #region Variable    
    private System.Windows.Forms.Label label1;
    /// <summary>
    /// Bound to POS_STORE_MST. Text shows S_Name and SelectedValue gives S_Code, which the ledger
    /// and opening queries use as the store. btnShow_Click checks Text, not SelectedValue, for a
    /// blank store.
    /// </summary>
    private System.Windows.Forms.ComboBox cbostore;
    private System.Windows.Forms.Label label2;
    /// <summary>
    /// From date. In yyyy/MM/dd form it is an inclusive lower bound for the listing and an
    /// exclusive upper bound for the opening sums in findopeningBal.
    /// </summary>
    private System.Windows.Forms.DateTimePicker dateTimePicker1;
    private System.Windows.Forms.Label label3;
    /// <summary>
    /// To date. It is the inclusive upper bound of the listing and also goes into the report header
    /// text.
    /// </summary>
    private System.Windows.Forms.DateTimePicker dateTimePicker2;
   
    private System.Windows.Forms.Label label4;
    /// <summary>
    /// An empty code lists every item in the store. Otherwise the listing is filtered to this code.
    /// InitializeComponent limits it to 20 characters.
    /// </summary>
    private System.Windows.Forms.TextBox txtItemCode;
    private System.Windows.Forms.Button btnItemHelp;
    /// <summary>
    /// Disabled in InitializeComponent and filled only by txtItemCode_TextChanged.
    /// </summary>
    private System.Windows.Forms.TextBox txtItemName;
    /// <summary>
    /// Cells are read and written by index: 0 date, 1 ref no, 2 code (hidden), 3 name, 4 type text,
    /// 5 unit, 6 remark, 7 to 9 receipt qty, rate and amount, 10 to 12 issue qty, rate and amount,
    /// 13 and 14 closing qty and value, 15 vendor ref, 16 item remark. The order comes from
    /// Columns.AddRange in InitializeComponent, so moving a column there shifts every indexed
    /// access in this class.
    /// </summary>
    private System.Windows.Forms.DataGridView grd;
    private System.Windows.Forms.Button btnShow;
    private System.Windows.Forms.Button btnPrint;
    private System.Windows.Forms.Button btnClose;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.DataGridViewTextBoxColumn Date;
    private System.Windows.Forms.DataGridViewTextBoxColumn RefNo;
    private System.Windows.Forms.DataGridViewTextBoxColumn Code;
    private System.Windows.Forms.DataGridViewTextBoxColumn Nam;
    private System.Windows.Forms.DataGridViewTextBoxColumn TrnType;
    private System.Windows.Forms.DataGridViewTextBoxColumn UOM;
    private System.Windows.Forms.DataGridViewTextBoxColumn Remark;
    private System.Windows.Forms.DataGridViewTextBoxColumn RecQty;
    private System.Windows.Forms.DataGridViewTextBoxColumn RecRate;
    private System.Windows.Forms.DataGridViewTextBoxColumn RecAmt;
    private System.Windows.Forms.DataGridViewTextBoxColumn ISSQty;
    private System.Windows.Forms.DataGridViewTextBoxColumn ISSRATE;
    private System.Windows.Forms.DataGridViewTextBoxColumn ISSAMT;
    private System.Windows.Forms.DataGridViewTextBoxColumn CloQty;
    private System.Windows.Forms.DataGridViewTextBoxColumn CloAmt;
    private System.Windows.Forms.DataGridViewTextBoxColumn VendorRefNo;
    private System.Windows.Forms.DataGridViewTextBoxColumn ItemRem;
    /// <summary>
    /// InitializeComponent never assigns this, so it stays null and Dispose skips it.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
        #endregion Variable
        #region constructor

        /// <summary>
        /// InitializeComponent builds the controls and wires the events. The data itself is loaded
        /// later, in frmInventoryLedger_Load.
        /// </summary>
        public frmInventoryLedger()
        {
            InitializeComponent();
        }

        #endregion constructor
        #region Event_Handlers
        #region Form_Event_Handler

        /// <summary>
        /// Closes straight away, without the Yes/No question that Escape raises in
        /// frmInventoryLedger_KeyPress.
        /// </summary>
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }


        #endregion Form_Event_Handler
        #region Methods
        #region Paint_Border_and_Background
        /// <summary>
        /// A gradient brush on an empty client area, such as a minimized form, throws. The catch
        /// skips the fill, and the border is still drawn.
        /// </summary>
        private void frmInventoryLedger_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Both colors come from global.objmain. The 90F angle runs the gradient from top
                // to bottom across the whole client area.
                using (System.Drawing.Drawing2D.LinearGradientBrush brush = new System.Drawing.Drawing2D.LinearGradientBrush(this.ClientRectangle, global.objmain.Get_FormBackColor1(), global.objmain.Get_FormBackColor2(), 90F))
                {
                    e.Graphics.FillRectangle(brush, this.ClientRectangle);
                }
            }
            catch
            {
            }
            // Each of the four sides gets a 10-pixel outset border in ControlDarkDark.
            System.Windows.Forms.ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, System.Drawing.SystemColors.ControlDarkDark, 10, System.Windows.Forms.ButtonBorderStyle.Outset, System.Drawing.SystemColors.ControlDarkDark, 10, System.Windows.Forms.ButtonBorderStyle.Outset, System.Drawing.SystemColors.ControlDarkDark, 10, System.Windows.Forms.ButtonBorderStyle.Outset, System.Drawing.SystemColors.ControlDarkDark, 10, System.Windows.Forms.ButtonBorderStyle.Outset);
        }
        #endregion Paint_Border_and_Background

        /// <summary>
        /// One bitmap sized to btnShow serves as the background for both btnShow and btnPrint.
        /// btnClose gets its own red gradient.
        /// </summary>
        private void ColorButton()
        {
            Bitmap bm;
            // The bitmap is sized from btnShow. In InitializeComponent, btnPrint is also 97x40, so
            // the shared image fits it.
            bm = new Bitmap(btnShow.Width, btnShow.Height);
            using (Graphics graph = Graphics.FromImage(bm))
            {
                Rectangle ImageSize = new Rectangle(0, 0, bm.Width, bm.Height);
                using (System.Drawing.Drawing2D.LinearGradientBrush brush = new System.Drawing.Drawing2D.LinearGradientBrush(ImageSize, global.objmain.Get_btnbackcolor1(), global.objmain.Get_btnbackcolor2(), System.Drawing.Drawing2D.LinearGradientMode.Vertical))
                {
                    graph.FillRectangle(brush, ImageSize);
                }
            }

            // The same Bitmap instance goes to both buttons. Replacing or disposing it through one
            // button affects the other.
            this.btnShow.BackgroundImage = bm;
            this.btnShow.ForeColor = global.objmain.Get_btnForecolor();
            
            btnPrint.BackgroundImage =bm ;
            btnPrint.ForeColor = global.objmain.Get_btnForecolor();


            Bitmap bm1;
            
            // btnClose gets its own bitmap, sized from its own bounds, which are also 97x40 in
            // InitializeComponent.
            bm1 = new Bitmap(btnClose.Width, btnClose.Height);
            using (Graphics graph = Graphics.FromImage(bm1))
            {
                Rectangle ImageSize = new Rectangle(0, 0, bm1.Width, bm1.Height);
                using (System.Drawing.Drawing2D.LinearGradientBrush brush = new System.Drawing.Drawing2D.LinearGradientBrush(ImageSize, System.Drawing.Color.Red, System.Drawing.Color.DarkRed, System.Drawing.Drawing2D.LinearGradientMode.Vertical))
                {
                    graph.FillRectangle(brush, ImageSize);
                }
            }

            this.btnClose.BackgroundImage = bm1;
            // White text stays readable on the Red-to-DarkRed fill.
            this.btnClose.ForeColor =System.Drawing.Color.White;
        }

        /// <summary>
        /// Both dates start at today. The store list is loaded first, so the default store from
        /// POS_Config can select an existing entry.
        /// </summary>
        private void frmInventoryLedger_Load(object sender, System.EventArgs e)
        {
            dateTimePicker1.Value = DateTime.Now;
            dateTimePicker2.Value = DateTime.Now;
           
            DataTable dt = new DataTable();
            global.setFormLabel(this);
            // Stores are ordered by S_Name, so the combo lists them alphabetically.
            SqlDataAdapter da = new SqlDataAdapter("Select  S_Code,S_Name from POS_STORE_MST order by S_Name", global.conn);
            da.Fill(dt);
            cbostore.DataSource = dt ;
            cbostore.DisplayMember = "S_Name" ;
            // With ValueMember set to S_Code, SelectedValue returns the store code, and the ledger
            // queries pass it as @store.
            cbostore.ValueMember = "S_Code";
            SqlCommand cm = new SqlCommand();
            cm.CommandText = "Select * from POS_Config";
            cm.Connection = global.conn;
            SqlDataReader rd = cm.ExecuteReader();
            // Only the first POS_Config row is read. If def_Store matches no store, SelectedValue
            // does not change.
            if (rd.Read())
            {
                // def_Store is compared as text against the S_Code values of the bound rows.
                cbostore.SelectedValue = rd["def_Store"].ToString() ;
                // Text takes the display text of the selected item, or becomes empty when no item
                // is selected.
                cbostore.Text = cbostore.SelectedItem == null ? "" : cbostore.GetItemText(cbostore.SelectedItem);
            }
            rd.Dispose(); cm.Dispose();
            // ColorButton runs after global.ResizeAll, so its bitmaps take the button sizes as
            // they are at that point.
            global.ResizeAll(this);
            ColorButton();
        }

        private void btnItemHelp_Click(object sender, System.EventArgs e)
        {
            // The returned text replaces the item code. When the value changes, setting Text
            // raises txtItemCode_TextChanged, which fills in the item name.
            txtItemCode.Text = global.objmain.Help_TwoColumn("POS_INV_ITEM_MST", "ID", "Name", "ID", "Name", "Item Help", 100, 400,"");
        }

        /// <summary>
        /// Fills the item name as the code is typed. If the code matches no item, the previous name
        /// stays unless the code is empty. Lookup errors are swallowed.
        /// </summary>
        private void txtItemCode_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                // An empty code still runs the lookup below. It sets a name only if some item has
                // an empty ID.
                if (txtItemCode.Text=="")txtItemName.Text ="";
                SqlCommand da = new SqlCommand();
                da.CommandText = "Select * from POS_INV_ITEM_MST where ID=@id";
                // The code is sent as a parameter, so quotes typed into the box do not change the
                // SQL text.
                da.Parameters.AddWithValue("@id", txtItemCode.Text);
                da.Connection = global.conn;
                SqlDataReader rd = da.ExecuteReader();
                // Only the first matching row is read.
                if (rd.Read())
                {
                    txtItemName.Text = rd["Name"].ToString();
                }
                rd.Dispose(); da.Dispose();
            }
            catch
            { }
        }

        /// <summary>
        /// Returns the Name of the first matching item, or an empty string when none matches. A
        /// null code is looked up as an empty string.
        /// </summary>
        private string findiTemName(string code, string subItem)
        {
            string name = "";
            SqlCommand cm = new SqlCommand();
            cm.CommandText = "Select Name from POS_INV_ITEM_MST where ID=@id";
            cm.Parameters.AddWithValue("@id", code ?? "");
            cm.Connection = global.conn;
            SqlDataReader rdr = cm.ExecuteReader();
            if ( rdr.Read())
            {
                name = rdr["name"].ToString();
            }
            rdr.Dispose();  cm.Dispose();
            return name;
       }

        /// <summary>
        /// Maps a stored type code to the text shown in the grid. Unknown codes give an empty
        /// string. grd_CellDoubleClick compares against this displayed text.
        /// </summary>
        private string findtrnType(string str)
        {
            string retval = "";
            // TR and PR appear in the receipt and issue lists of findopeningBal, but they have no
            // text here, so their movement rows show an empty type in column 4.
            if (str == "MI") retval = "Manual Increase";
            else if (str == "RE") retval = "Receipt Entry";
            else if (str == "IE") retval = "Issue Entry";
            else if (str == "SW") retval = "Stock Wastage";
            else if (str == "MD") retval = "Manual Decrease";
            else if (str == "SA") retval = "Sales";
            else if (str == "SR") retval = "Sales Return";
            else if (str == "SR") retval = "Stock Return";
            else if (str == "GR") retval = "GRN";
            else if (str == "SP") retval = "Stock Purchase";
            else if (str == "ST") retval = "Stock Transfer";
            else if (str == "CO") retval = "Consumption";
            else if (str == "HR") retval = "HO Receipt";
            else if (str == "HI") retval = "HO Issue";
            else if (str == "HT") retval = "HO Return";
            return retval;
        }
        /// <summary>
        /// Returns the opening quantity before the From date, and gives its value through dblval.
        /// It takes the stored opening balance, adds earlier receipts and subtracts earlier issues.
        /// Example: OP_BAL 10 at OP_Rate 5 is 50. Receipts of 4 at 6 add 24. Issues of 3 at 5 take
        /// away 15. The result is 11 with a value of 59.
        /// </summary>
        private double findopeningBal(string itemCode, string storecode, out double dblval)
        {
            // One command object serves both sum queries below. Its parameters are added only
            // once.
            SqlCommand cm = new SqlCommand();
            dblval = 0.0;
            double dbl = 0.0, dblopqty = 0.0, dblopstkVal = 0;
            // Item and store are placed in the SQL text as quoted literals after passing through
            // sqlEscape.
            DataSet ds10 = global.GetDataset ("Select * from POS_INV_ITEM_QOH where ID='" + sqlEscape(itemCode) + "' and S_Code='" + sqlEscape(storecode) + "'", "tbl");
            // When several QOH rows match, the last one read sets the opening figures. Rows with
            // an empty OP_BAL are skipped and leave them at 0.
            foreach (DataRow dr in ds10.Tables[0].Rows)
            {
                if (dr["OP_BAL"].ToString() != "")
                {
                    dblopqty = Convert.ToDouble(dr["OP_BAL"]);
                    dblopstkVal = Convert.ToDouble(dr["Op_Bal"]) * Convert.ToDouble(dr["OP_Rate"]);
                }
            }
            dbl = dblopqty ;
            dblval = dblopstkVal;

            // A null item code or store is sent as an empty string.
            cm.Parameters.AddWithValue("@code", itemCode ?? "");
            cm.Parameters.AddWithValue("@store", storecode ?? "");
            // DT is compared with "<" against the From date, so the From date itself is left out
            // here and shows up as entries in the listing instead. These type codes are the
            // receipt set and must stay in step with the receipt test in btnShow_Click.
            cm.CommandText = "select sum(Qty),sum(Qty*Rate) from POS_INV_ITEM_TRN where Code=@code and S_CODE=@store and DT<'" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and Property_ID=" + global.objmain.Get_PropertyId().ToString () + " and trn_type in('SP','MI','RE','TR','HR','GR')";
            cm.Connection = global.conn;
            SqlDataReader  dr1 = cm.ExecuteReader();
            // SUM over no matching rows still returns one row, with NULL values. The empty-string
            // check skips that row and leaves the QOH figures as they are.
            if (dr1.Read())
            {
                if (dr1[0].ToString() != "")
                {
                    dbl += Convert.ToDouble(dr1[0]);
                    dblval = dblval + Convert.ToDouble(dr1[1]);
                }
            }
            dr1.Dispose(); cm.Dispose();

            // These are the issue types. Quantities are stored positive and subtracted here. The
            // same Parameters collection is reused, so @code and @store still apply.
            cm.CommandText = "select sum(Qty),sum(Qty*Rate) from POS_INV_ITEM_TRN where Code=@code and S_CODE=@store and DT<'" + Convert.ToDateTime(dateTimePicker1.Value).ToString("yyyy/MM/dd") + "' and Property_ID=" + global.objmain.Get_PropertyId().ToString() + " and trn_type in('IE','MD','CO','SW','ST','SA','PR','HI','HT')";
            cm.Connection = global.conn;
            // The disposed reader variable is reused for the issue query.
            dr1 = cm.ExecuteReader();
            if (dr1.Read())
            {
                if (dr1[0].ToString() != "")
                {
                    dbl -= Convert.ToDouble(dr1[0].ToString());
                    dblval = dblval - Convert.ToDouble(dr1[1]);
                }
            }
            dr1.Dispose();  cm.Dispose();


            // Example: with no QOH row, receipts of 8 at 2 and issues of 3 at 2 before the From
            // date give 5, and dblval is 10.
            return dbl;
        }

        /// <summary>
        /// Returns the Name of the last matching vendor row, or an empty string when none matches.
        /// </summary>
        private string  findvendorname(string vendor)
        {
            string retval="" ;
            DataSet ds59 = global.GetDataset("Select * from POS_Vendor_MST where ID='" + sqlEscape(vendor) + "'", "tbl");
            foreach (DataRow drds59 in ds59.Tables[0].Rows)
            {
                retval = drds59["Name"].ToString();
            }

            return retval;
        }
        /// <summary>
        /// Returns the S_Name of the last matching store row, or an empty string when none matches.
        /// </summary>
        private string findStorename(string store)
        {
            string retval = "";
            DataSet ds59 = global.GetDataset("Select S_Name from POS_Store_MST where S_CODE='" + sqlEscape(store) + "'", "tbl");
            foreach (DataRow drds59 in ds59.Tables[0].Rows)
            {
                retval = drds59["S_Name"].ToString();
            }

            return retval;
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted SQL literal. A null value
        /// gives an empty string.
        /// </summary>
        private static string sqlEscape(string value)
        {
            // Example: a'b becomes a''b, which SQL reads back as a'b inside quotes.
            return value == null ? "" : value.Replace("'", "''");
        }


        /// <summary>
        /// Builds the ledger grid. Rows come in query order, and a new item block starts whenever
        /// Code differs from the previous row. Opening, running and total figures are reset for
        /// each block.
        /// </summary>
        private void btnShow_Click(object sender, System.EventArgs e)
        {
            try
            {
                SqlDataAdapter da;
                string cd = "";
                // cd holds the code of the current item block, and an empty string means no block
                // has started yet. clqty and clTotval add up receipts, retQty and retValue add up
                // issues, and openqty and openValue hold the block's opening figures.
                double dblqty = 0.0, dblTotVal = 0.0, clqty = 0.0, clTotval = 0.0, openqty = 0.0, openValue = 0.0, retQty = 0.0, retValue = 0.0;

                // Stops before the grid is cleared, so the last result stays visible.
                if (cbostore.Text=="")
                {
                    MessageBox.Show("Store Can't be Blank", "Store");
                    return;
                }

                
                // After Clear the grid still keeps its new-row placeholder. Every Rows[NewRowIndex].Clone()
                // below relies on that placeholder to get a row with the grid's columns.
                grd.Rows.Clear();
                // An empty code lists all items in the store, and the other branch adds @code to
                // limit the listing to one item.
                if (txtItemCode.Text == "")
                
                {
                    // Both date bounds are inclusive here, in yyyy/MM/dd form. Each item row is
                    // joined to its bill header on property, date, store and reference number.
                    da = new SqlDataAdapter("select a.dt,a.Ref_no,a.Code,a.Trn_Type,a.Remark,a.Qty,a.Rate,a.UOM,a.Batch_No,b.VendorID,b.Supp_RefNo,a.Remark as ItemRemark from POS_INV_ITEM_TRN a, POS_INV_BILL_TRN b  where a.Property_ID=b.Property_ID and a.dt=b.dt and a.S_CODE=b.S_CODE and a.REF_NO=b.REF_NO and  a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and a.S_CODE=@store and a.Property_ID='" + global.objmain.Get_PropertyId().ToString() + "' order by a.DT,a.TRN_TYPE,a.Auto_ID,code,b.dt,b.time", global.conn);
                }
                else
                {

                    // This query is the same as the one above, except for a.code=@code. Both use
                    // an inner join, so item rows without a matching POS_INV_BILL_TRN header are
                    // left out of the listing.
                    da = new SqlDataAdapter("select a.dt,a.Ref_no,a.Code,a.Trn_Type,a.Remark,a.Qty,a.Rate,a.UOM,a.Batch_No,b.VendorID,b.Supp_RefNo,a.Remark as ItemRemark from POS_INV_ITEM_TRN a, POS_INV_BILL_TRN b  where a.Property_ID=b.Property_ID and a.dt=b.dt and a.code=@code and a.S_CODE=b.S_CODE and a.REF_NO=b.REF_NO and  a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and a.S_CODE=@store and a.Property_ID='" + global.objmain.Get_PropertyId().ToString() + "' order by a.DT,a.TRN_TYPE,a.Auto_ID,code,b.dt,b.time", global.conn);
                    da.SelectCommand.Parameters.AddWithValue("@code", txtItemCode.Text);

                }
                // SelectedValue is the S_Code bound as ValueMember in frmInventoryLedger_Load.
                da.SelectCommand.Parameters.AddWithValue("@store", cbostore.SelectedValue.ToString());
                Cursor.Current = Cursors.WaitCursor;
                // dblQty and dblStkVal are the running closing quantity and value written to
                // columns 13 and 14 of each movement row.
                double dblQty = 0.0, dblStkVal=0.0 ;
                DataSet db = new DataSet();
                da.Fill(db);
                // Stays false when the query returns no rows, which selects the opening-only
                // output after the loop.
                bool isData = false;
                foreach (DataRow dr in db.Tables[0].Rows)
                {
                    isData = true;
                    // The first row opens the first item block. Its label "Op. Bal. : " sits in
                    // column 4, and btnPrint_Click looks for that text to keep the row.
                    if (cd == "")
                    {
                        cd = dr["Code"].ToString();
                        DataGridViewRow row2 = (DataGridViewRow)grd.Rows[grd.NewRowIndex].Clone();
                        row2.Cells[2].Value = cd;
                        // An empty string comes back when the code has no item in
                        // POS_INV_ITEM_MST.
                        row2.Cells[3].Value = findiTemName(cd,"");
                        row2.Cells[4].Value ="Op. Bal. : ";
                        // The running quantity and value start from the opening figures, so the
                        // closing columns include everything before the From date.
                        openqty =findopeningBal (cd, cbostore.SelectedValue.ToString(),out openValue);
                        dblQty = openqty ;
                        dblStkVal = openValue;
                        row2.Cells[7].Value = openqty .ToString ("0.000");
                        row2.Cells[9].Value = openValue.ToString ("0.00");
                        row2.Cells[10].Value = "";
                        row2.Cells[12].Value = "";
                        row2.DefaultCellStyle.Font = new Font("Arial", 8, FontStyle.Bold);
                        grd.Rows.Add(row2);                       
                    }

                    else if (cd != dr["code"].ToString())
                    {
                        
                        DataGridViewRow row1 = (DataGridViewRow)grd.Rows[grd.NewRowIndex].Clone();
                        row1.Cells[6].Value = "Total:";
                        // The receipt total includes the opening quantity and value. Example:
                        // opening 11 plus receipts 5 shows 16.
                        row1.Cells[7].Value = (clqty + openqty).ToString("0.000");
                        row1.Cells[9].Value = (clTotval + openValue).ToString("0.00");
                        // Only the receipt side adds the opening figures. The issue total is the
                        // plain sum of this block's issues.
                        row1.Cells[10].Value = (retQty).ToString("0.000");
                        row1.Cells[12].Value = (retValue);
                        row1.DefaultCellStyle.Font = new Font("Arial", 8 , FontStyle.Bold );
                        grd.Rows.Add(row1);

                        DataGridViewRow row12 = (DataGridViewRow)grd.Rows[grd.NewRowIndex].Clone();
                        // Balance is opening plus receipts minus issues. Example: 11 + 5 - 3 gives
                        // 13.000.
                        row12.Cells[3].Value = "Balance Qty :  " + (openqty  + clqty - retQty).ToString("0.000");
                        row12.Cells[4].Value = "Value : ";
                        row12.Cells[6].Value = openValue +  clTotval  - retValue;
                        row12.DefaultCellStyle.Font = new Font("Arial", 8, FontStyle.Bold);
                        grd.Rows.Add(row12);
                       
                        // All accumulators go back to zero before the next item's opening is
                        // loaded. Otherwise the totals would carry over between items.
                        dblQty =0.0;
                        dblStkVal = 0.0;
                        retQty = 0.0; 
                        retValue = 0.0;

                        clqty=0.0;
                        clTotval=0.0;
                        openqty =0.0;
                        openValue =0.0;
                        
                        // cd moves to the new code, so later rows with this code fall through to
                        // the movement row below.
                        cd = dr["Code"].ToString();
                        DataGridViewRow row2 = (DataGridViewRow)grd.Rows[grd.NewRowIndex].Clone();
                        row2.Cells[2].Value = cd;
                        // Later item blocks put their opening label in column 3 instead of column
                        // 4, so btnPrint_Click does not pick them up as opening rows.
                        row2.Cells[3].Value = "Opening Balance : ";
                        // The same store is used, so the opening comes from the new item's QOH row
                        // and its movements before the From date.
                        openqty =findopeningBal (cd, cbostore.SelectedValue.ToString(),out openValue);
                        row2.Cells[7].Value = openqty .ToString ("0.000");
                        row2.Cells[9].Value = openValue .ToString ("0.00");
                        row2.Cells[10].Value = "";
                        row2.Cells[12].Value = "";
                        row2.DefaultCellStyle.Font = new Font("Arial", 8, FontStyle.Bold);
                        grd.Rows.Add(row2);
                    }

                    DataGridViewRow row = (DataGridViewRow)grd.Rows[grd.NewRowIndex].Clone();
                    // The date is written as dd/MM/yyyy text. A non-empty column 0 is how
                    // btnPrint_Click tells movement rows apart from the others.
                    row.Cells[0].Value = Convert.ToDateTime(dr["dt"]).ToString("dd/MM/yyyy");
                    row.Cells[1].Value = dr["Ref_no"].ToString();
                    row.Cells[2].Value = dr["code"].ToString();
                    // One name lookup runs per movement row.
                    row.Cells[3].Value = findiTemName(dr["code"].ToString(),"");
                    row.Cells[4].Value = findtrnType(dr["Trn_Type"].ToString());
                    // The unit text comes from global.GetUOMDesc for the stored uom value.
                    row.Cells[5].Value = global.GetUOMDesc(dr["uom"].ToString());
                    // For SP and GR, VendorID holds a vendor. For ST it holds a store code, so the
                    // name comes from the store table.
                    if (dr["Trn_Type"].ToString() == "SP" || dr["Trn_Type"].ToString() == "GR") row.Cells[6].Value = findvendorname(dr["VendorID"].ToString());
                    else if (dr["Trn_Type"].ToString() == "ST") row.Cells[6].Value = findStorename(dr["VendorID"].ToString());

                    // Any type not listed here counts as an issue, including codes that
                    // findtrnType does not know.
                    if (dr["Trn_Type"].ToString() == "MI" || dr["Trn_Type"].ToString() == "GR" || dr["Trn_Type"].ToString() == "SP" || dr["Trn_Type"].ToString() == "RE" || dr["Trn_Type"].ToString() == "TR" || dr["Trn_Type"].ToString() == "HR")
                    {
                        dblQty += Convert.ToDouble(dr["Qty"]);
                        // The line amount is Qty times Rate. For example, 4 at 6 adds 24 to the
                        // running value and shows 24.00 in column 9.
                        dblStkVal += Convert.ToDouble(Convert.ToDouble(dr["Qty"]) * Convert.ToDouble(dr["Rate"]));
                        row.Cells[7].Value = Convert.ToDouble(dr["Qty"]).ToString("0.000");
                        row.Cells[8].Value = Convert.ToDouble(dr["Rate"]).ToString("0.00");
                        row.Cells[9].Value = Convert.ToDouble(Convert.ToDouble(dr["Qty"]) * Convert.ToDouble(dr["Rate"])).ToString("0.00");
                        // clqty and clTotval feed the receipt side of the block's total row and
                        // balance row.
                        clqty += Convert.ToDouble(dr["Qty"]);
                        clTotval += Convert.ToDouble(dr["Qty"]) * Convert.ToDouble(dr["Rate"]);
                    }
                    else
                    {
                        dblQty -= Convert.ToDouble(dr["Qty"]); 
                        dblStkVal -= Convert.ToDouble(Convert.ToDouble(dr["Qty"]) * Convert.ToDouble(dr["Rate"]));
                        row.Cells[10].Value = Convert.ToDouble(dr["Qty"]).ToString("0.000");
                        row.Cells[11].Value = Convert.ToDouble(dr["Rate"]).ToString("0.00");
                        row.Cells[12].Value = Convert.ToDouble(Convert.ToDouble(dr["Qty"]) * Convert.ToDouble(dr["Rate"])).ToString("0.00");
                        // retQty and retValue feed the issue side of the block's total row and
                        // balance row.
                        retQty += Convert.ToDouble(dr["Qty"]);
                        retValue += Convert.ToDouble(dr["Qty"]) * Convert.ToDouble(dr["Rate"]);
                    }
                    row.Cells[15].Value = dr["Supp_RefNo"].ToString();
                    // Column 16 takes the same a.Remark value, under its ItemRemark alias.
                    row.Cells[16].Value = dr["ItemRemark"].ToString();


                    // Running closing figures after this row. Example: opening 11, receipt 5, then
                    // issue 3 gives 16, then 13.
                    row.Cells[13].Value = dblQty.ToString("0.000");
                    row.Cells[14].Value = dblStkVal.ToString("0.00");

                    row.DefaultCellStyle.Font = new Font("Arial", 8, FontStyle.Regular);
                    // Add puts the row above the new-row placeholder, so rows come out in the
                    // order of the query.
                    grd.Rows.Add(row);
                }
                // With no movements in the range, only the opening row is shown. It uses the typed
                // item code, which may be empty when all items were asked for.
                if (!isData)
                {
                    DataGridViewRow row2 = (DataGridViewRow)grd.Rows[grd.NewRowIndex].Clone();
                    row2.Cells[2].Value = cd;
                    row2.Cells[3].Value = "Opening Balance : ";
                    // When all items were asked for, the code here is empty, and the opening is
                    // looked up for ID ''.
                    openqty = findopeningBal(txtItemCode.Text, cbostore.SelectedValue.ToString(), out openValue);
                    row2.Cells[7].Value = openqty.ToString("0.000");
                    row2.Cells[9].Value = openValue.ToString("0.00");
                    row2.Cells[10].Value = "";
                    row2.Cells[12].Value = "";
                    row2.DefaultCellStyle.Font = new Font("Arial", 8, FontStyle.Bold);
                    grd.Rows.Add(row2);
                }
                    
                        
                        // Total and balance rows for the last block, or for the opening-only case.
                        // They are added after the loop because the loop only closes a block when
                        // the next code appears.
                        DataGridViewRow rows = (DataGridViewRow)grd.Rows[grd.NewRowIndex].Clone();
                        rows.Cells[6].Value = "Total:";
                        // In the opening-only case every movement sum is 0, so the figures equal
                        // the opening. For example, an opening of 7 shows Total 7.000 and Balance
                        // Qty 7.000.
                        rows.Cells[7].Value = (clqty + openqty).ToString("0.000");
                        rows.Cells[9].Value = (clTotval + openValue).ToString("0.00");
                        rows.Cells[10].Value = (retQty).ToString("0.000");
                        rows.Cells[12].Value = (retValue).ToString ("0.00");
                        rows.DefaultCellStyle.Font = new Font("Arial", 8, FontStyle.Bold);
                        grd.Rows.Add(rows);

                        DataGridViewRow rows1 = (DataGridViewRow)grd.Rows[grd.NewRowIndex].Clone();
                        rows1.Cells[3].Value = "Balance Qty :  " + (openqty  + clqty - retQty).ToString("0.000");
                        rows1.Cells[4].Value = "Value : ";
                        rows1.Cells[6].Value = (openValue + clTotval - retValue).ToString ("0.00") ;
                        rows1.DefaultCellStyle.Font = new Font("Arial", 8, FontStyle.Bold);
                        grd.Rows.Add(rows1);

                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                // Any failure while building the grid ends the build at that point. Rows already
                // added stay in the grid.
                MessageBox.Show(ex.Message.ToString(), "Error");
            }
        }

        /// <summary>
        /// Copies the grid into a DataTable for the Crystal report. Rows with a date become
        /// entries. Rows without a date are kept only when column 4 reads "Op. Bal. : ".
        /// </summary>
        private void btnPrint_Click(object sender, System.EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                DataTable dt = new DataTable("TaxCollectionReport");
                dt.Clear();
                dt.Columns.Add("Dt", typeof(DateTime));
                dt.Columns.Add("RefNo", typeof(string));
                dt.Columns.Add("Code", typeof(string));
                dt.Columns.Add("Name", typeof(string));
                dt.Columns.Add("Remark", typeof(string));
                dt.Columns.Add("trnType", typeof(string));
                dt.Columns.Add("UOM", typeof(string));
                dt.Columns.Add("recQty", typeof(double));
                dt.Columns.Add("recRate", typeof(Double));
                dt.Columns.Add("recamt", typeof(Double));
                dt.Columns.Add("issQty", typeof(double));
                dt.Columns.Add("issRate", typeof(Double));
                dt.Columns.Add("issAmt", typeof(Double));
                dt.Columns.Add("VendorRef", typeof(string ));

               
                DataRow row;
                // The loop also reaches the new-row placeholder. Its date cell is empty and its
                // column 4 is not the opening label, so it adds nothing.
                for (int r = 0; r <= grd .Rows .Count - 1; r++)
                {
                    // Movement rows are the only rows with a date. Total, balance and later
                    // opening rows have an empty column 0.
                    if (grd.Rows[r].Cells[0].FormattedValue.ToString() != "")
                    {
                        row = dt.NewRow();
                        // The grid date is dd/MM/yyyy text. It is parsed back with the current
                        // culture before going into the DateTime column.
                        row["dt"] = Convert.ToDateTime(grd.Rows[r].Cells[0].FormattedValue.ToString()).ToString("yyyy/MM/dd");
                        row["RefNo"] = grd.Rows[r].Cells[1].FormattedValue.ToString();
                        // Code holds the item code and the name, joined by a space.
                        row["Code"] = grd.Rows[r].Cells[2].FormattedValue.ToString() + " " + grd.Rows[r].Cells[3].FormattedValue.ToString();
                        // Name and trnType both take the type text from column 4.
                        row["Name"] = grd.Rows[r].Cells[4].FormattedValue.ToString();
                        // Remark takes column 6, which holds the vendor or store name of the row.
                        row["Remark"] = grd.Rows[r].Cells[6].FormattedValue.ToString();
                        row["trnType"] = grd.Rows[r].Cells[4].FormattedValue.ToString();
                        row["UOM"] = grd.Rows[r].Cells[5].FormattedValue.ToString();
                        // When one side has a quantity, the other side is set to 0, so the report
                        // sees a number rather than DBNull.
                        if (grd.Rows[r].Cells[7].FormattedValue.ToString() != "") { row["recQty"] = Convert.ToDouble(grd.Rows[r].Cells[7].FormattedValue.ToString()); row["issQty"] = 0; }
                        if (grd.Rows[r].Cells[8].FormattedValue.ToString() != "") row["recRate"] = Convert.ToDouble(grd.Rows[r].Cells[8].FormattedValue.ToString());
                        if (grd.Rows[r].Cells[9].FormattedValue.ToString() != "") { row["recamt"] = Convert.ToDouble(grd.Rows[r].Cells[9].FormattedValue.ToString()); row["issAmt"] = 0; }
                        if (grd.Rows[r].Cells[10].FormattedValue.ToString() != "") { row["issQty"] = Convert.ToDouble(grd.Rows[r].Cells[10].FormattedValue.ToString ()); row["recQty"] = 0; }
                        if (grd.Rows[r].Cells[11].FormattedValue.ToString() != "") row["issRate"] = Convert.ToDouble(grd.Rows[r].Cells[11].FormattedValue.ToString()); 
                        // When there is an issue amount, the receipt amount is set to 0 so the
                        // report sees a number rather than DBNull.
                        if (grd.Rows[r].Cells[12].FormattedValue.ToString() != "") { row["recamt"] =0 ; row["issAmt"] = Convert.ToDouble(grd.Rows[r].Cells[12].FormattedValue.ToString()); }
                        row["VendorRef"] = grd.Rows[r].Cells[15].FormattedValue.ToString ();
                        dt.Rows.Add(row);
                    }
                    else
                    {
                        if (grd.Rows[r].Cells[4].FormattedValue.ToString() == "Op. Bal. : ")
                        {
                            // Dt is not set, so the opening row keeps DBNull in the date column.
                            row = dt.NewRow();
                            row["RefNo"] = "";
                            // For the first opening row this gives the item code followed by its
                            // name from findiTemName.
                            row["Code"] = grd.Rows[r].Cells[2].FormattedValue.ToString() + " " + grd.Rows[r].Cells[3].FormattedValue.ToString();
                            row["Remark"] = grd.Rows[r].Cells[6].FormattedValue.ToString();
                            row["trnType"] = grd.Rows[r].Cells[4].FormattedValue.ToString();
                            row["UOM"] = grd.Rows[r].Cells[5].FormattedValue.ToString();
                            if (grd.Rows[r].Cells[7].FormattedValue.ToString() != "") { row["recQty"] = Convert.ToDouble(grd.Rows[r].Cells[7].FormattedValue.ToString()); row["issQty"] = 0; }
                            if (grd.Rows[r].Cells[8].FormattedValue.ToString() != "") row["recRate"] = Convert.ToDouble(grd.Rows[r].Cells[8].FormattedValue.ToString());
                            if (grd.Rows[r].Cells[9].FormattedValue.ToString() != "") { row["recamt"] = Convert.ToDouble(grd.Rows[r].Cells[9].FormattedValue.ToString()); row["issAmt"] = 0; }
                            if (grd.Rows[r].Cells[10].FormattedValue.ToString() != "") { row["issQty"] = Convert.ToDouble(grd.Rows[r].Cells[10].FormattedValue.ToString()); row["recQty"] = 0; }
                            if (grd.Rows[r].Cells[11].FormattedValue.ToString() != "") row["issRate"] = Convert.ToDouble(grd.Rows[r].Cells[11].FormattedValue.ToString());
                            if (grd.Rows[r].Cells[12].FormattedValue.ToString() != "") { row["issAmt"] = Convert.ToDouble(grd.Rows[r].Cells[12].FormattedValue.ToString()); row["recamt"] = 0; }
                            // The opening row takes VendorRef from column 13, the closing quantity
                            // column, which is empty on those rows.
                            row["VendorRef"] = grd.Rows[r].Cells[13].FormattedValue.ToString();
                            dt.Rows.Add(row);
                        }

                    }
                }
                ReportDocument cryRpt = new ReportDocument();
                cryRpt = new  RERP_INV_LEDGER();
                DataSet ds1 = new DataSet();
                // The grid rows built above are the main data of the report.
                cryRpt.SetDataSource(dt);
                // Every row of POS_COMP is loaded for the subreport.
                SqlDataAdapter da = new SqlDataAdapter("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", global.conn);


                ds1 = new DataSet();
                da.Fill(ds1);
                // The first subreport gets the company name and address lines from POS_COMP.
                cryRpt.Subreports[0].SetDataSource(ds1.Tables[0]);


                // Crystal formula text needs its own quotes, so the value is wrapped in single
                // quotes.
                cryRpt.DataDefinition.FormulaFields["header"].Text = "'Inventory Ledger Rerort from " + dateTimePicker1.Value.ToString("dd/MM/yyyy") + " to " + dateTimePicker2.Value.ToString("dd/MM/yyyy") + "'";
                // The store is shown by its display name, taken from cbostore.Text.
                cryRpt.DataDefinition.FormulaFields["store"].Text = "'Store:" + cbostore.Text + "'";
            
                global.objmain.showReportViewer(cryRpt);
              
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                // The cursor is reset here as well, because the success path that resets it was
                // not reached.
                Cursor.Current = Cursors.Default;
                MessageBox.Show(ex.Message.ToString(), "Error");
            }
            
        }

        private void cboPropertyId_SelectedIndexChanged(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Character 27 is Escape. KeyPreview lets the form see it before the focused control.
        /// </summary>
        private void frmInventoryLedger_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Because KeyPreview is true in InitializeComponent, Escape is seen here whichever
            // control has focus.
            if (e.KeyChar == 27)
            {
                DialogResult dr = MessageBox.Show("Sure to Exit", "Exit", MessageBoxButtons.YesNo);
                if (dr == DialogResult.Yes)
                    Close();
            }
        }

    

        #endregion Methods

        #region Grid_Event_Handler 
        /// <summary>
        /// Header cells are left to default painting. For other cells the gradient is the
        /// background, so only the border and content are painted on top, and Handled stops the
        /// default background.
        /// </summary>
        private void grd_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.ColumnIndex == -1 || e.RowIndex == -1)
                return;

            // The gradient runs diagonally between two colors from global.objmain. A new brush is
            // made for every cell painted.
            System.Drawing.Brush gridBrush = new System.Drawing.Drawing2D.LinearGradientBrush(e.CellBounds, global.objmain.Get_grdbackcolor(), global.objmain.Get_grdforecolor(), System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal);

            // Erase the cell.
            e.Graphics.FillRectangle(gridBrush, e.CellBounds);

            // Background, SelectionBackground and Focus are left out of the paint parts, so a
            // selected row keeps the gradient and shows no highlight fill.
            e.Paint(e.CellBounds, DataGridViewPaintParts.Border | DataGridViewPaintParts.ContentForeground);

            e.Handled = true;


        }

        /// <summary>
        /// Enter moves focus to the next control in tab order.
        /// </summary>
        private void frmInventoryLedger_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // With KeyPreview on, Enter in any control, including the grid, moves focus here.
            if (e.KeyCode == Keys.Return )
            {
                // Starts from the active control and moves forward in tab order.
                Control ctl = this.GetNextControl(this.ActiveControl, true);
                ctl.Focus();
            }
        }

        private void grd_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Opens the source window only for rows with both a name and a reference number, chosen by
        /// the displayed type text in column 4. Total, balance and opening rows have no reference
        /// number, so they are ignored.
        /// </summary>
        private void grd_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double click on a column header has RowIndex -1 and is ignored.
            if (e.RowIndex < 0) return;
           
            if (grd.Rows[e.RowIndex].Cells[3].FormattedValue.ToString() != "")
            {
               
                if (grd.Rows[e.RowIndex].Cells[1].FormattedValue.ToString() != "")
                {
                   
                    // Matches the text that findtrnType returns for GR. The stored code itself is
                    // not kept in the grid.
                    if (grd.Rows[e.RowIndex].Cells[4].FormattedValue.ToString() == "GRN")
                    {
                        frmGRN frm = new frmGRN();
                        frm.MdiParent = this.MdiParent;
                        frm.Show();
                        // The form is shown first. Store and reference number are then set, and
                        // only after that is fillMRN called, so it can read both.
                        frm.cboStore.Text = cbostore.Text;
                        frm.txtRefNo.Text = grd.Rows[e.RowIndex].Cells[1].FormattedValue.ToString();
                        frm.fillMRN();
                    }
                    if (grd.Rows[e.RowIndex].Cells[4].FormattedValue.ToString() == "Issue Entry")
                    {
                    }
                    if (grd.Rows[e.RowIndex].Cells[4].FormattedValue.ToString() == "Stock Transfer")
                    {
                        frmStockTransfer frm = new frmStockTransfer();
                        frm.MdiParent = this.MdiParent;
                        frm.Show();
                        // Stock Transfer puts this store into the form's from-store box.
                        frm.cbofromstore.Text = cbostore.Text;
                        frm.txtRefno.Text = grd.Rows[e.RowIndex].Cells[1].FormattedValue.ToString();
                        frm.fillMRN();
                    }
                    if (grd.Rows[e.RowIndex].Cells[4].FormattedValue.ToString() == "Stock Wastage")
                    {
                        // Opens the wastage form the same way: show it, set the store and the
                        // reference number, then call fillMRN.
                        frmStockWastage frm = new frmStockWastage();
                        frm.MdiParent = this.MdiParent;
                        frm.Show();
                        frm.cboStore.Text = cbostore.Text;
                        frm.txtRefNo.Text = grd.Rows[e.RowIndex].Cells[1].FormattedValue.ToString();
                        frm.fillMRN();
                    }
                }
            }

        }

        private void txtItemCode_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
          
        }

        /// <summary>
        /// F1 opens the same item lookup as the "..." button.
        /// </summary>
        private void txtItemCode_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Calls the same handler directly, with a new EventArgs.
            if (e.KeyCode  ==Keys .F1)btnItemHelp_Click (this,new System.EventArgs ());
        }

        protected override void Dispose(bool disposing)
        {
            // components is null here, so only the base class cleanup runs.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Grid_Event_Handler 
        #endregion Event_Handlers 
        #region auto_generated
        #region Windows_Form_Designer_generated_code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager (typeof(frmInventoryLedger));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label1 = new System.Windows.Forms.Label();
            this.cbostore = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.txtItemCode = new System.Windows.Forms.TextBox();
            this.btnItemHelp = new System.Windows.Forms.Button();
            this.txtItemName = new System.Windows.Forms.TextBox();
            this.grd = new System.Windows.Forms.DataGridView();
            this.btnShow = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.Date = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RefNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TrnType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UOM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Remark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RecQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RecRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RecAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ISSQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ISSRATE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ISSAMT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CloQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CloAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VendorRefNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ItemRem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.grd)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Segoe UI Historic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(6, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(34, 15);
            this.label1.TabIndex = 10;
            this.label1.Text = "Store";
            // 
            // cbostore
            // 
            this.cbostore.Font = new System.Drawing.Font("Segoe UI Historic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbostore.FormattingEnabled = true;
            this.cbostore.Location = new System.Drawing.Point(45, 17);
            this.cbostore.Name = "cbostore";
            this.cbostore.Size = new System.Drawing.Size(134, 23);
            this.cbostore.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Segoe UI Historic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(185, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(62, 15);
            this.label2.TabIndex = 11;
            this.label2.Text = "From Date";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Font = new System.Drawing.Font("Segoe UI Historic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker1.Location = new System.Drawing.Point(249, 17);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(105, 23);
            this.dateTimePicker1.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Segoe UI Historic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(360, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(48, 15);
            this.label3.TabIndex = 12;
            this.label3.Text = "To Date";
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.Font = new System.Drawing.Font("Segoe UI Historic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker2.Location = new System.Drawing.Point(410, 17);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new System.Drawing.Size(106, 23);
            this.dateTimePicker2.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Segoe UI Historic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(6, 51);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(31, 15);
            this.label4.TabIndex = 13;
            this.label4.Text = "Item";
            // 
            // txtItemCode
            // 
            this.txtItemCode.Font = new System.Drawing.Font("Segoe UI Historic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtItemCode.Location = new System.Drawing.Point(45, 51);
            this.txtItemCode.MaxLength = 20;
            this.txtItemCode.Name = "txtItemCode";
            this.txtItemCode.Size = new System.Drawing.Size(121, 23);
            this.txtItemCode.TabIndex = 4;
            this.txtItemCode.TextChanged += new System.EventHandler(this.txtItemCode_TextChanged);
            this.txtItemCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtItemCode_KeyDown);
            this.txtItemCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtItemCode_KeyPress);
            // 
            // btnItemHelp
            // 
            this.btnItemHelp.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnItemHelp.Location = new System.Drawing.Point(167, 50);
            this.btnItemHelp.Name = "btnItemHelp";
            this.btnItemHelp.Size = new System.Drawing.Size(32, 25);
            this.btnItemHelp.TabIndex = 14;
            this.btnItemHelp.Text = "...";
            this.btnItemHelp.UseVisualStyleBackColor = true;
            this.btnItemHelp.Click += new System.EventHandler(this.btnItemHelp_Click);
            // 
            // txtItemName
            // 
            this.txtItemName.Enabled = false;
            this.txtItemName.Font = new System.Drawing.Font("Segoe UI Historic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtItemName.Location = new System.Drawing.Point(200, 52);
            this.txtItemName.Name = "txtItemName";
            this.txtItemName.Size = new System.Drawing.Size(316, 23);
            this.txtItemName.TabIndex = 15;
            // 
            // grd
            // 
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.grd.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            this.grd.BackgroundColor = System.Drawing.Color.Cornsilk;
            this.grd.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grd.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Date,
            this.RefNo,
            this.Code,
            this.Nam,
            this.TrnType,
            this.UOM,
            this.Remark,
            this.RecQty,
            this.RecRate,
            this.RecAmt,
            this.ISSQty,
            this.ISSRATE,
            this.ISSAMT,
            this.CloQty,
            this.CloAmt,
            this.VendorRefNo,
            this.ItemRem});
            this.grd.Location = new System.Drawing.Point(7, 87);
            this.grd.Name = "grd";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.Blue;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grd.RowHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.grd.RowHeadersVisible = false;
            this.grd.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this.grd.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Blue;
            this.grd.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.grd.RowTemplate.ReadOnly = true;
            this.grd.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grd.Size = new System.Drawing.Size(1015, 567);
            this.grd.TabIndex = 16;
            this.grd.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grd_CellContentClick);
            this.grd.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grd_CellDoubleClick);
            this.grd.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.grd_CellPainting);
            // 
            // btnShow
            // 
            this.btnShow.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnShow.Image = ((System.Drawing.Image)(resources.GetObject("btnShow.Image")));
            this.btnShow.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnShow.Location = new System.Drawing.Point(726, 12);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(97, 40);
            this.btnShow.TabIndex = 5;
            this.btnShow.Text = "&Show";
            this.btnShow.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnShow.UseVisualStyleBackColor = true;
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnPrint.Location = new System.Drawing.Point(824, 12);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(97, 40);
            this.btnPrint.TabIndex = 6;
            this.btnPrint.Text = "&Print";
            this.btnPrint.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnClose
            // 
            this.btnClose.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnClose.Location = new System.Drawing.Point(922, 12);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(97, 40);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "&Close";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Segoe UI Historic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.MediumBlue;
            this.label6.Location = new System.Drawing.Point(734, 56);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(287, 15);
            this.label6.TabIndex = 29;
            this.label6.Text = "Double Click on Entry to view in Transaction Window";
            // 
            // Date
            // 
            this.Date.HeaderText = "Date";
            this.Date.Name = "Date";
            this.Date.Width = 70;
            // 
            // RefNo
            // 
            this.RefNo.HeaderText = "Ref. No.";
            this.RefNo.Name = "RefNo";
            this.RefNo.Width = 80;
            // 
            // Code
            // 
            this.Code.HeaderText = "Code";
            this.Code.Name = "Code";
            this.Code.Visible = false;
            this.Code.Width = 80;
            // 
            // Nam
            // 
            this.Nam.HeaderText = "Name";
            this.Nam.Name = "Nam";
            this.Nam.Width = 150;
            // 
            // TrnType
            // 
            this.TrnType.HeaderText = "TrnType";
            this.TrnType.Name = "TrnType";
            // 
            // UOM
            // 
            this.UOM.HeaderText = "Unit";
            this.UOM.Name = "UOM";
            this.UOM.Width = 50;
            // 
            // Remark
            // 
            this.Remark.HeaderText = "Remark";
            this.Remark.Name = "Remark";
            // 
            // RecQty
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.RecQty.DefaultCellStyle = dataGridViewCellStyle8;
            this.RecQty.HeaderText = "Rec Qty";
            this.RecQty.Name = "RecQty";
            this.RecQty.Width = 70;
            // 
            // RecRate
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.RecRate.DefaultCellStyle = dataGridViewCellStyle9;
            this.RecRate.HeaderText = "Rec Rate";
            this.RecRate.Name = "RecRate";
            this.RecRate.Width = 75;
            // 
            // RecAmt
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.RecAmt.DefaultCellStyle = dataGridViewCellStyle10;
            this.RecAmt.HeaderText = "Rec Amt";
            this.RecAmt.Name = "RecAmt";
            this.RecAmt.Width = 80;
            // 
            // ISSQty
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.ISSQty.DefaultCellStyle = dataGridViewCellStyle11;
            this.ISSQty.HeaderText = "ISS Qty";
            this.ISSQty.Name = "ISSQty";
            this.ISSQty.Width = 70;
            // 
            // ISSRATE
            // 
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.ISSRATE.DefaultCellStyle = dataGridViewCellStyle12;
            this.ISSRATE.HeaderText = "ISS Rate";
            this.ISSRATE.Name = "ISSRATE";
            this.ISSRATE.Width = 75;
            // 
            // ISSAMT
            // 
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.ISSAMT.DefaultCellStyle = dataGridViewCellStyle13;
            this.ISSAMT.HeaderText = "ISS Amt";
            this.ISSAMT.Name = "ISSAMT";
            this.ISSAMT.Width = 80;
            // 
            // CloQty
            // 
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.CloQty.DefaultCellStyle = dataGridViewCellStyle14;
            this.CloQty.HeaderText = "Clo. Qty.";
            this.CloQty.Name = "CloQty";
            this.CloQty.Width = 80;
            // 
            // CloAmt
            // 
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.CloAmt.DefaultCellStyle = dataGridViewCellStyle15;
            this.CloAmt.HeaderText = "Clo. Amt.";
            this.CloAmt.Name = "CloAmt";
            this.CloAmt.Width = 80;
            // 
            // VendorRefNo
            // 
            this.VendorRefNo.HeaderText = "Ven. Ref. No.";
            this.VendorRefNo.Name = "VendorRefNo";
            // 
            // ItemRem
            // 
            this.ItemRem.HeaderText = "Item Remark";
            this.ItemRem.Name = "ItemRem";
            // 
            // frmInventoryLedger
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1028, 658);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnShow);
            this.Controls.Add(this.grd);
            this.Controls.Add(this.txtItemName);
            this.Controls.Add(this.btnItemHelp);
            this.Controls.Add(this.txtItemCode);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.dateTimePicker2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbostore);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "frmInventoryLedger";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Inventory Ledger";
            this.Load += new System.EventHandler(this.frmInventoryLedger_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmInventoryLedger_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmInventoryLedger_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmInventoryLedger_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.grd)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    #endregion Windows_Form_Designer_generated_code
    #endregion auto_generated
}
}
