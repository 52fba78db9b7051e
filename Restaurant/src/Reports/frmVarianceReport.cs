/*
 * Builds a manual stock variance report from a store, a date range and an optional item or
 * category ID range. On load, the form fills the store list, picks the configured default store
 * and tints the buttons. The OK click then chooses one of eight SQL queries, binds only the
 * parameters that query uses, and passes the result to a Crystal Reports document. Whether the
 * store box is empty at that point depends on how the default-store lookup in the load handler
 * resolved.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;
namespace Restaurant.Reports
{
    public partial class frmVarianceReport: Form
    {
        public frmVarianceReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the From ID box through the two-column lookup, using the item master or the
        /// category master depending on which radio button is checked.
        /// </summary>
        private void btnhelpFrom_Click(object sender, EventArgs e)
        {
            if (optItem.Checked)
                this.txtFrom.Text = global.objmain.Help_TwoColumn("POS_INV_ITEM_MST", "ID", "Name", "Item ID", "Item Description", "Item Help", 150, 300, "");
            else if (optCategory.Checked)
                this.txtFrom.Text = global.objmain.Help_TwoColumn("POS_INV_CAT_MST", "CAT_ID", "CAT_DESC", "Category ID", "Category Description", "Category Help", 150, 300, "");

            // When the To box is still empty, it takes the picked value too, so a single pick
            // yields a one-value range.
            if (this.TxtTo.Text == "")
                this.TxtTo.Text = txtFrom.Text; 
        }

        /// <summary>
        /// Fills only the To box, using the same lookup tables and columns as the From button. The
        /// From box is left untouched.
        /// </summary>
        private void btnhelpto_Click(object sender, EventArgs e)
        {
            if (optItem.Checked)
                this.TxtTo.Text = global.objmain.Help_TwoColumn("POS_INV_ITEM_MST", "ID", "Name", "Item ID", "Item Description", "Item Help", 150, 300, "");
            else if (optCategory.Checked)
                this.TxtTo.Text = global.objmain.Help_TwoColumn("POS_INV_CAT_MST", "CAT_ID", "CAT_DESC", "Category ID", "Category Description", "Category Help", 150, 300, "");
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Repaints the whole client area with a vertical gradient between the two form colours
        /// from global.objmain, then draws a 10-pixel outset border.
        /// </summary>
        private void frmVarianceReport_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Any exception from the colour getters or the brush is swallowed here. The border
                // below is still drawn, over the default background.
                using (System.Drawing.Drawing2D.LinearGradientBrush gradientBrush = new System.Drawing.Drawing2D.LinearGradientBrush(this.ClientRectangle, global.objmain.Get_FormBackColor1(), global.objmain.Get_FormBackColor2(), 90F))
                {
                    e.Graphics.FillRectangle(gradientBrush, this.ClientRectangle);
                }
            }
            catch
            {
            }

            ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, SystemColors.ControlDarkDark, 10, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 10, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 10, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 10, ButtonBorderStyle.Outset);
        }
        /// <summary>
        /// Paints a gradient bitmap for each action button and sets it as that button's background
        /// image. OK uses the configured button colours and fore colour; Close is fixed red to dark
        /// red with white text.
        /// </summary>
        private void ColorButton()
        {
            //for OK
            Bitmap bitmap = new Bitmap(btnClose.Width, btnClose.Height);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                Rectangle rect_2 = new Rectangle(0, 0, bitmap.Width, bitmap.Height);
                using (System.Drawing.Drawing2D.LinearGradientBrush brush2 = new System.Drawing.Drawing2D.LinearGradientBrush(rect_2, global.objmain.Get_btnbackcolor1(), global.objmain.Get_btnbackcolor2(), System.Drawing.Drawing2D.LinearGradientMode.Vertical))
                {
                    graphics.FillRectangle(brush2, rect_2);
                }
            }
            btnOK.BackgroundImage = bitmap;
            btnOK.ForeColor = global.objmain.Get_btnForecolor();
            //for close
            Bitmap bitmap1 = new Bitmap(btnClose.Width, btnClose.Height);
            using (Graphics g = Graphics.FromImage(bitmap1))
            {
                Rectangle rect = new Rectangle(0, 0, bitmap1.Width, bitmap1.Height);
                using (System.Drawing.Drawing2D.LinearGradientBrush brush = new System.Drawing.Drawing2D.LinearGradientBrush(rect, Color.Red, Color.DarkRed, System.Drawing.Drawing2D.LinearGradientMode.Vertical))
                {
                    g.FillRectangle(brush, rect);
                }
            }
            btnClose.BackgroundImage = bitmap1;
            btnClose.ForeColor = Color.White;
        }
        /// <summary>
        /// Sets the form labels and both pickers to the system date from global.objmain, loads the
        /// active stores, selects the default store, then colours the buttons. Any failure shows
        /// the message, and ColorButton is skipped if an earlier step throws.
        /// </summary>
        private void frmVarianceReport_Load(object sender, EventArgs e)
        {
            try
            {
                global.setFormLabel(this);
                dtpfrom.Value = global.objmain.Get_SYSDATE();
                dtpto.Value = global.objmain.Get_SYSDATE();
                DataTable dt = new DataTable();
                // Only stores with status 'A' are listed. The table is bound before it is filled,
                // so the bound combo picks up the rows as Fill adds them.
                SqlDataAdapter da = new SqlDataAdapter("Select S_Code,S_NAME  from POS_STORE_MST where status='A'", global.conn);
                cbostore.DataSource = dt;
                da.Fill(dt);
                cbostore.DisplayMember = "S_NAME";
                cbostore.ValueMember = "S_Code";
                SqlDataAdapter daConfig = new SqlDataAdapter("Select * from POS_Config", global.conn);
                DataSet dsConfig = new DataSet();
                daConfig.Fill(dsConfig);
                // Each config row assigns def_Store in turn, so with several rows the last one
                // wins.
                foreach (DataRow dr in dsConfig.Tables[0].Rows)
                {
                    cbostore.SelectedValue = dr["def_Store"].ToString();
                    // When def_Store matches no listed S_Code, SelectedItem is null and the text
                    // is cleared to "". btnOK_Click then runs the all-stores queries.
                    cbostore.Text = cbostore.SelectedItem == null ? "" : cbostore.GetItemText(cbostore.SelectedItem);
                }
                ColorButton();
            }
            catch (Exception eee)
            {
                MessageBox.Show(eee.Message.ToString(), "Error");
                return;
            }
        }

        /// <summary>
        /// Picks a query from three choices: store text empty or not, category or item mode, and
        /// range boxes both empty or not. For example, store "Main", Category Wise and From "C01"
        /// selects the store-filtered query on b.CAT_Code. Every query groups by TRN_TYPE and
        /// returns only 'MI' and 'MD' rows. The MI columns are filled on MI rows and the MD columns
        /// on MD rows, and each other column is null. So an item with MI rows of qty 5 and 3 at
        /// rate 2 gives one row with PIQTY 8, PIAMT 16 and PDQTY null.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                SqlDataAdapter adp;

                // An empty store text means no @Store filter, so rows from every store are
                // returned with their store name.
                if (cbostore.Text == "")
                {
                    // In category mode, the range applies to CAT_Code in the item master. In item
                    // mode, the range applies to the transaction item code.
                    if (optCategory.Checked)
                    {
                        // The range is skipped only when both boxes are empty. If just one is
                        // filled, the range query runs with the other box bound as an empty
                        // string.
                        if (txtFrom.Text == "" && TxtTo.Text == "")
                            adp = new SqlDataAdapter("Select case Trn_Type when 'MI' then sum(qty) end as [PIQTY],case Trn_Type when 'MD' then sum(qty) end as [PDQTY],case Trn_Type when 'MI' then sum(qty*rate) end as [PIAMT],case Trn_Type when 'MD' then sum(qty*rate) end as [PDAMT],UOM,b.Name,a.code,c.S_Name from POS_INV_ITEM_TRN a,POS_INV_ITEM_MST b,POS_Store_Mst c where a.S_Code=c.S_Code and a.Code=b.ID and  dt>=@FromDate and dt<=@ToDate and TRN_TYPE in('MI','MD') and a.Property_ID=@PropertyId group by UOM,a.code,c.S_Name,TRN_TYPE,b.name", global.conn);
                        else
                            adp = new SqlDataAdapter("Select case Trn_Type when 'MI' then sum(qty) end as [PIQTY],case Trn_Type when 'MD' then sum(qty) end as [PDQTY],case Trn_Type when 'MI' then sum(qty*rate) end as [PIAMT],case Trn_Type when 'MD' then sum(qty*rate) end as [PDAMT],UOM,b.Name,a.code,c.S_Name from POS_INV_ITEM_TRN a,POS_INV_ITEM_MST b,POS_Store_Mst c where a.S_Code=c.S_Code and  a.Code=b.ID and a.  dt>=@FromDate and dt<=@ToDate and b.CAT_Code>=@From and b.CAT_Code<=@To and TRN_TYPE in('MI','MD') and a.Property_ID=@PropertyId group by UOM,a.code,c.S_Name,TRN_TYPE,b.name", global.conn);
                    }
                    else
                    {

                        if (txtFrom.Text == "" && TxtTo.Text == "")
                            adp = new SqlDataAdapter("Select case Trn_Type when 'MI' then sum(qty) end as [PIQTY],case Trn_Type when 'MD' then sum(qty) end as [PDQTY],case Trn_Type when 'MI' then sum(qty*rate) end as [PIAMT],case Trn_Type when 'MD' then sum(qty*rate) end as [PDAMT],UOM,b.Name,a.code,c.S_Name from POS_INV_ITEM_TRN a,POS_INV_ITEM_MST b,POS_Store_Mst c where a.S_Code=c.S_Code and  a.Code=b.ID and  dt>=@FromDate and dt<=@ToDate and TRN_TYPE in('MI','MD') and a.Property_ID=@PropertyId group by UOM,a.code,c.S_Name,TRN_TYPE,b.name", global.conn);
                        else
                            adp = new SqlDataAdapter("Select case Trn_Type when 'MI' then sum(qty) end as [PIQTY],case Trn_Type when 'MD' then sum(qty) end as [PDQTY],case Trn_Type when 'MI' then sum(qty*rate) end as [PIAMT],case Trn_Type when 'MD' then sum(qty*rate) end as [PDAMT],UOM,b.Name,a.code,c.S_Name from POS_INV_ITEM_TRN a,POS_INV_ITEM_MST b,POS_Store_Mst c where a.S_Code=c.S_Code and  a.Code=b.ID and  dt>=@FromDate and dt<=@ToDate and a.code>=@From and a.code<=@To and TRN_TYPE in('MI','MD') and a.Property_ID=@PropertyId group by UOM,a.code,c.S_Name,TRN_TYPE,b.name", global.conn);
                    }
                }
                else
                {
                    if (optCategory.Checked)
                    {
                        if (txtFrom.Text == "" && TxtTo.Text == "")
                            adp = new SqlDataAdapter("Select case Trn_Type when 'MI' then sum(qty) end as [PIQTY],case Trn_Type when 'MD' then sum(qty) end as [PDQTY],case Trn_Type when 'MI' then sum(qty*rate) end as [PIAMT],case Trn_Type when 'MD' then sum(qty*rate) end as [PDAMT],UOM,b.Name,a.code,c.S_Name from POS_INV_ITEM_TRN a,POS_INV_ITEM_MST b,POS_Store_Mst c where  a.S_Code=c.S_Code and a.S_Code=@Store and a.Code=b.ID and  dt>=@FromDate and dt<=@ToDate and TRN_TYPE in('MI','MD') and a.Property_ID=@PropertyId group by UOM,a.code,c.S_Name,TRN_TYPE,b.name", global.conn);
                        else
                            adp = new SqlDataAdapter("Select case Trn_Type when 'MI' then sum(qty) end as [PIQTY],case Trn_Type when 'MD' then sum(qty) end as [PDQTY],case Trn_Type when 'MI' then sum(qty*rate) end as [PIAMT],case Trn_Type when 'MD' then sum(qty*rate) end as [PDAMT],UOM,b.Name,a.code,c.S_Name from POS_INV_ITEM_TRN a,POS_INV_ITEM_MST b,POS_Store_Mst c where  a.S_Code=c.S_Code and a.S_Code=@Store and a.Code=b.ID and  dt>=@FromDate and dt<=@ToDate and b.CAT_Code>=@From and b.CAT_Code<=@To and TRN_TYPE in('MI','MD') and a.Property_ID=@PropertyId group by UOM,a.code,c.S_Name,TRN_TYPE,b.name", global.conn);
                    }
                    else
                    {
                        if (txtFrom.Text == "" && TxtTo.Text == "")
                            adp = new SqlDataAdapter("Select case Trn_Type when 'MI' then sum(qty) end as [PIQTY],case Trn_Type when 'MD' then sum(qty) end as [PDQTY],case Trn_Type when 'MI' then sum(qty*rate) end as [PIAMT],case Trn_Type when 'MD' then sum(qty*rate) end as [PDAMT],UOM,b.Name,a.code,c.S_Name from POS_INV_ITEM_TRN a,POS_INV_ITEM_MST b,POS_Store_Mst c where a.S_Code=c.S_Code and a.S_Code=@Store and a.Code=b.ID and  dt>=@FromDate and dt<=@ToDate and TRN_TYPE in('MI','MD') and a.Property_ID=@PropertyId group by UOM,a.code,c.S_Name,TRN_TYPE,b.name", global.conn);
                        else
                            adp = new SqlDataAdapter("Select case Trn_Type when 'MI' then sum(qty) end as [PIQTY],case Trn_Type when 'MD' then sum(qty) end as [PDQTY],case Trn_Type when 'MI' then sum(qty*rate) end as [PIAMT],case Trn_Type when 'MD' then sum(qty*rate) end as [PDAMT],UOM,b.Name,a.code,c.S_Name from POS_INV_ITEM_TRN a,POS_INV_ITEM_MST b,POS_Store_Mst c where a.S_Code=c.S_Code and a.S_Code=@Store and a.Code=b.ID and  dt>=@FromDate and dt<=@ToDate and a.code>=@From and a.code<=@To and TRN_TYPE in('MI','MD') and a.Property_ID=@PropertyId group by UOM,a.code,c.S_Name,TRN_TYPE,b.name", global.conn);
                    }
                }
                // Dates are sent as yyyy/MM/dd text with no time part, and both ends of the range
                // are inclusive.
                adp.SelectCommand.Parameters.AddWithValue("@FromDate", dtpfrom.Value.ToString("yyyy/MM/dd"));
                adp.SelectCommand.Parameters.AddWithValue("@ToDate", dtpto.Value.ToString("yyyy/MM/dd"));
                adp.SelectCommand.Parameters.AddWithValue("@PropertyId", global.objmain.Get_PropertyId().ToString());
                // @Store is bound under the same empty-text test that chose the query, so
                // parameters and placeholders stay matched.
                if (cbostore.Text != "")
                    adp.SelectCommand.Parameters.AddWithValue("@Store", cbostore.SelectedValue.ToString());
                // @From and @To are added only when a range query was chosen above.
                if (!(txtFrom.Text == "" && TxtTo.Text == ""))
                {
                    adp.SelectCommand.Parameters.AddWithValue("@From", txtFrom.Text);
                    adp.SelectCommand.Parameters.AddWithValue("@To", TxtTo.Text);
                }
                
                // Only the first result table feeds the main report. The .rpt file is loaded from
                // the RPT folder beside the executable.
                DataSet dt = new DataSet();
                adp.Fill(dt);
                ReportDocument cryRpt = new ReportDocument();

                cryRpt.Load(Application.StartupPath + "/RPT/RERP_Variance_Report.rpt");
                cryRpt.SetDataSource(dt.Tables[0]);

                DataSet dtcomp = new DataSet();
                // Company name and address lines from POS_COMP feed the first subreport. A report
                // file with no subreport would fail at that index.
                SqlDataAdapter adpcomp = new SqlDataAdapter("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", global.conn);
                dtcomp = new DataSet();
                adpcomp.Fill(dtcomp);
                cryRpt.Subreports[0].SetDataSource(dtcomp.Tables[0]);

                // The header formula takes a quoted literal, which is why the text is wrapped in
                // single quotes. The dates here use dd/MM/yyyy, unlike the query parameters.
                cryRpt.DataDefinition.FormulaFields["header"].Text = "'Manual Stock Variance Report from " + dtpfrom.Value.ToString("dd/MM/yyyy") + " to " + dtpto.Value.ToString("dd/MM/yyyy") + "'";
                // The finished document is handed to the shared viewer in global.objmain for
                // display.
                global.objmain.showReportViewer(cryRpt);
                Cursor.Current = Cursors.Default;
            }
            catch (Exception q)
            {
                MessageBox.Show(q.Message.ToString(), "Error");
                return;
            }
        }


    }
}
