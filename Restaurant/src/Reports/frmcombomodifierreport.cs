/*
 * Lets the user pick a date range and, optionally, one outlet, then builds a Crystal report of
 * modifier, variant or combo item sales. On load, the outlet combo is filled from POS_POS_MST, the
 * dates default to the current month up to the system date, and the buttons get their gradient.
 * btnok_Click uses RptFlag to pick one of three SQL queries. It fills a DataSet, loads a shared
 * .rpt, feeds the company header subreport from POS_COMP, sets the caption formulas and hands the
 * document to global.objmain.showReportViewer. RptFlag, cbopos and the two date pickers are the
 * state that both Load and the OK handler read.
 */
using System;
using System.Data.SqlClient;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Data;
using Restaurant;
using CrystalDecisions.CrystalReports.Engine;
using System.Drawing;

namespace Restaurant.Reports
{
    /// <summary>
    /// Report form for modifier, variant or combo item sales over a date range, optionally limited
    /// to one outlet. The caller picks the report kind through RptFlag.
    /// </summary>
    public class frmcombomodifierreport : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button btnposhelp;
        /// <summary>
        /// Bound in Load with POS_DESC shown and ID as the value. btnok_Click reads its Text to
        /// decide whether to filter, and its SelectedValue for the filter itself.
        /// </summary>
        private System.Windows.Forms.ComboBox cbopos;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnclose;
        private System.Windows.Forms.Button btnok;
        /// <summary>
        /// End of the range. The queries compare it with &lt;=, so the end day is included.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dateTimePicker2;
        /// <summary>
        /// Start of the range. The queries compare it with &gt;=, so the start day is included.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public frmcombomodifierreport()
       {
             // Only builds the controls. Data loading and the default dates wait for the Load
             // event.
             InitializeComponent();
        }
        /// <summary>
        /// Paints one vertical gradient bitmap and uses it as the background of both OK and Close.
        /// It is sized from btnclose, which works because both buttons are 100x44.
        /// </summary>
        private void ColorButton()
        {
            // The bitmap is created outside the using blocks because both buttons keep it as their
            // BackgroundImage. Only the Graphics and the brush are disposed here.
            Bitmap loBmp = new Bitmap(btnclose.Width, btnclose.Height);
            using (Graphics lo_Graphics = Graphics.FromImage(loBmp))
            {
                Rectangle loRect = new Rectangle(0, 0, loBmp.Width, loBmp.Height);
                // With LinearGradientMode.Vertical, the first theme colour is at the top edge and
                // blends into the second at the bottom.
                using (LinearGradientBrush loGBrush = new LinearGradientBrush(loRect, global.objmain.Get_btnbackcolor1(), global.objmain.Get_btnbackcolor2(), LinearGradientMode.Vertical))
                {
                    lo_Graphics.FillRectangle(loGBrush, loRect);

                }
            }

            // Both buttons get the same Bitmap instance, so they share one image and do not each
            // get a copy.
            this.btnok.BackgroundImage = loBmp;
            // The text colour comes from the same global theme as the gradient colours.
            this.btnok.ForeColor = global.objmain.Get_btnForecolor();
            this.btnclose.BackgroundImage = loBmp;
            this.btnclose.ForeColor = global.objmain.Get_btnForecolor(); 
         }

        /// <summary>
        /// Reads RptFlag to set the title, so the caller must assign RptFlag before the form loads.
        /// Any failure here is shown in a message box, and the form stays open.
        /// </summary>
        private void frmcombomodifierreport_Load(object sender, System.EventArgs e)
        {
            try
            {
                // Applied before anything else, so any labels it sets are in place even if the
                // outlet query below fails.
                global.setFormLabel(this);
                // Ordered by ID, so the drop-down lists outlets in ID order. Fill opens
                // global.conn if it is closed and closes it again afterwards.
                SqlDataAdapter conrep=new System.Data.SqlClient.SqlDataAdapter("select ID,POS_DESC from POS_POS_MST order by ID", global.conn);
                System.Data.DataTable dt=new System.Data.DataTable();
                conrep.Fill(dt);
                // DataSource is set first and the display and value members after it. Either order
                // works because DataTable columns are resolved by name.
                cbopos.DataSource=dt;
                cbopos.DisplayMember="POS_DESC";
                cbopos.ValueMember="ID";
                // Clears the text so the form opens with no outlet chosen. btnok_Click reads an
                // empty outlet text as "all outlets".
                cbopos.Text="";
                // Only "V" gets its own title. "M" and every other value share the combo title,
                // even though "M" runs the modifier query.
                if (RptFlag == "V")
                {
                    this.Text = "Item Variant Report";
                }
                else
                {
                    this.Text = "Combo Item Report";
                }
                // The first day of the system date's month: 15 March 2024 gives 1 March 2024,
                // whatever the culture's date order.
                dateTimePicker1.Value = new DateTime(Convert.ToDateTime(global.objmain.Get_SYSDATE()).Year, Convert.ToDateTime(global.objmain.Get_SYSDATE()).Month, 1);
                // Together with the line above, this makes the default range the first of the
                // month through the system date, both inclusive.
                dateTimePicker2.Value = global.objmain.Get_SYSDATE();
                // This runs last, so if an earlier step throws, the catch skips it and the buttons
                // keep their default look.
                ColorButton();
            }
            catch (System.Exception ex)
            {
                // The form stays open with whatever defaults were set before the failure.
                MessageBox.Show(ex.Message.ToString(), "Error");
            }
        }
 
        private void btnclose_Click(object sender, System.EventArgs e)
        {
            // ControlBox is false in InitializeComponent, so the title bar has no close box and
            // this button is the on-form way to dismiss the dialog.
            this.Close();
        }
        /// <summary>
        /// "M" selects modifiers, "V" selects variants, and any other value selects combo items.
        /// </summary>
        public string RptFlag = "";
        /// <summary>
        /// If the gradient fill throws, the error is swallowed and the 10-pixel outset border is
        /// still drawn on every side.
        /// </summary>
        private void frmcombomodifierreport_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            try
            {
                // An angle of 90 degrees runs the gradient from top to bottom across the client
                // area. A zero-sized client area makes the brush constructor throw, and the empty
                // catch absorbs that.
                using (LinearGradientBrush brush = new LinearGradientBrush(this.ClientRectangle,global.objmain.Get_FormBackColor1(),
                global.objmain.Get_FormBackColor2(), 90f))
                    e.Graphics.FillRectangle(brush, this.ClientRectangle);
            }
            catch
            {
            }
            // Each of the four sides gets the same 10-pixel outset border in ControlDarkDark,
            // drawn over the gradient.
            System.Windows.Forms.ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, System.Drawing.SystemColors.ControlDarkDark, 10, System.Windows.Forms.ButtonBorderStyle.Outset, System.Drawing.SystemColors.ControlDarkDark, 10, System.Windows.Forms.ButtonBorderStyle.Outset, System.Drawing.SystemColors.ControlDarkDark, 10, System.Windows.Forms.ButtonBorderStyle.Outset, System.Drawing.SystemColors.ControlDarkDark, 10, System.Windows.Forms.ButtonBorderStyle.Outset);
        }


        /// <summary>
        /// All three branches load the same .rpt file. Each query aliases its name column as
        /// Mod_Desc and returns amt, so the report's fields bind the same way whichever kind is
        /// run. Only the "header" and "f1" formulas change the captions.
        /// </summary>
        private void btnok_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The modifier branch reads the *_TRN_ALL tables and the POS_CODE/ITEM_CODE
                // columns. The variant and combo branches read the *_TRN_DATA tables and the
                // POSID/ITEMID columns.
                if (this.RptFlag == "M")
                {
                    // Cursor.Current only lasts until the message loop next runs, so it covers the
                    // query, the report load and the viewer call.
                    Cursor.Current = Cursors.WaitCursor;
                    // Each click builds a new report document, so captions and data from an
                    // earlier run are not carried over.
                    CrystalDecisions.CrystalReports.Engine.ReportDocument ReportDocument1 = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    // This placeholder adapter is replaced in both branches of the outlet check
                    // below.
                    SqlDataAdapter adap = new SqlDataAdapter();
                    // An empty outlet text drops the outlet filter, so rows from every outlet of
                    // the current property are returned.
                    if (cbopos.Text == "")
                        adap = new System.Data.SqlClient.SqlDataAdapter("SELECT a.POS_CODE,a.ITEM_CODE,a.ITEM_DESC,d.Mod_Desc, a.ITEM_QTY,a.ITEM_QTY*a.ITEM_RATE-a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as amt,b.STS FROM POS_ITEM_TRN_ALL a,POS_ORDER_TRN_ALL b,POS_MODIFIER_Detail c,POS_Modifier_Mst d where a.Item_Code=c.Item_Code and a.DT=c.dt and a.POS_CODE=c.POS_CODE and a.S_No=c.SN  and a.Order_No=c.Order_No and c.Modifier=d.mod_Code and c.Item_Code=d.Item_Code and  b.sts<>'C' and  a.POS_CODE=b.POS_CODE and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and b.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.sts not in('C') and a.Property_ID=" + global.objmain.Get_PropertyId().ToString() + " ", global.conn);
                    else
                    {
                        // Joins each item row to its modifier detail by item, date, outlet, serial
                        // and order number, then to the modifier master for the name. amt is the
                        // net line value: quantity 2, rate 50 and discount 10 give 2*50 -
                        // 2*50*10/100 = 100 - 10 = 90. Order rows with status 'C' are left out,
                        // and both the item and order dates must fall in the chosen range.
                        adap = new System.Data.SqlClient.SqlDataAdapter("SELECT a.POS_CODE,a.ITEM_CODE,a.ITEM_DESC,d.Mod_Desc,a.ITEM_QTY,a.ITEM_QTY*a.ITEM_RATE-a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as amt,b.STS FROM POS_ITEM_TRN_ALL a,POS_ORDER_TRN_ALL b,POS_MODIFIER_Detail c,POS_Modifier_Mst d where a.Item_Code=c.Item_Code and a.DT=c.dt and a.POS_CODE=c.POS_CODE and a.S_No=c.SN  and a.Order_No=c.Order_No and c.Modifier=d.mod_Code and c.Item_Code=d.Item_Code and b.sts<>'C' and  a.POS_CODE=b.POS_CODE and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and b.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.sts not in('C') and a.Property_ID=" + global.objmain.Get_PropertyId().ToString() + " and a.POS_Code=@pos", global.conn);
                        // The outlet is bound as a parameter taken from the combo's SelectedValue.
                        // This needs an item to be selected, not just text typed into the box.
                        adap.SelectCommand.Parameters.AddWithValue("@pos", cbopos.SelectedValue.ToString());
                    }
                    DataSet ds = new DataSet();
                    // The item rows go into the first table of the DataSet, and that table feeds
                    // the main report.
                    adap.Fill(ds);

                    // The path is relative to the executable's folder, so the RPT folder must ship
                    // beside it.
                    ReportDocument1.Load(System.Windows.Forms.Application.StartupPath + "/RPT/rerP_Modifier_Report.rpt");

                    // The whole DataSet is given as the report source, and the report matches its
                    // tables by the column names aliased in the query.
                    ReportDocument1.SetDataSource(ds);
                    // The variable is reused for the company query, which has no filter, so every
                    // POS_COMP row reaches the header subreport.
                    adap = new System.Data.SqlClient.SqlDataAdapter("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", global.conn);
                    DataSet ds1 = new DataSet();
                    // This fills the first table of ds1, which the next line passes to the
                    // subreport.
                    adap.Fill(ds1);
                    // The first subreport is the company header, fed from POS_COMP. The .rpt must
                    // contain at least one subreport, or this index throws.
                    ReportDocument1.Subreports[0].SetDataSource(ds1.Tables[0]);
                    // Crystal formula text must be a quoted string literal, hence the single
                    // quotes around the whole caption. Dates here are shown day-first, unlike the
                    // query dates.
                    ReportDocument1.DataDefinition.FormulaFields["header"].Text = "'Modifier Report(Detail) from "+ dateTimePicker1.Value.ToString("dd/MM/yyyy")+" to "+dateTimePicker2.Value.ToString("dd/MM/yyyy")+"'";
                    // f1 is the caption above the Mod_Desc column.
                    ReportDocument1.DataDefinition.FormulaFields["f1"].Text = "'Modifier Name'";
                    // The cursor is reset only after the viewer call returns. On failure, the
                    // catch block resets it instead.
                    global.objmain.showReportViewer(ReportDocument1);
                    // The cursor is reset only when the viewer call returns normally.
                    Cursor.Current = Cursors.Default;
                }
                else if (this.RptFlag == "V")
                {
                    Cursor.Current = Cursors.WaitCursor;
                    CrystalDecisions.CrystalReports.Engine.ReportDocument ReportDocument1 = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    SqlDataAdapter adap = new SqlDataAdapter();
                    // This is the same empty-text test as the modifier branch. Text typed into the
                    // box that matches no item still counts as a filter.
                    if (cbopos.Text == "")
                        adap = new System.Data.SqlClient.SqlDataAdapter("SELECT a.POSID,a.ITEMID,(select ITEM_DESC from POS_ITEM_MST where ID=a.ITEMID) as ITEM_DESC,d.variant_Name as Mod_Desc, a.ITEM_QTY,a.ITEM_QTY*a.ITEM_RATE-a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as amt,b.STS FROM POS_ITEM_TRN_DATA a,POS_ORDER_TRN_DATA b,POS_Variant_TRN c,POS_Variant d where a.ITEMID=c.ITEMID and a.DT=c.dt and a.POSID=c.POSID and a.S_No=c.S_No  and a.Order_No=c.Order_No and a.ITEMID=c.ITEMID and c.variant_Code=d.variant_Code and  b.sts<>'C' and  a.POSID=b.POSID and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and b.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.sts not in('C') and a.Property_ID=" + global.objmain.Get_PropertyId().ToString() + " ", global.conn);
                    else
                    {
                        // Item descriptions come from a scalar subquery on POS_ITEM_MST by ITEMID,
                        // and variant names come from POS_Variant through variant_Code. Variant
                        // rows join to item rows by item, date, outlet, S_No and order number.
                        adap = new System.Data.SqlClient.SqlDataAdapter("SELECT a.POSID,a.ITEMID,(select ITEM_DESC from POS_ITEM_MST where ID=a.ITEMID) as ITEM_DESC,d.variant_Name as Mod_Desc,a.ITEM_QTY,a.ITEM_QTY*a.ITEM_RATE-a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as amt,b.STS FROM POS_ITEM_TRN_DATA a,POS_ORDER_TRN_DATA b,POS_Variant_TRN c,POS_Variant d where a.ITEMID=c.ITEMID and a.DT=c.dt and a.POSID=c.POSID and a.S_No=c.S_No  and a.Order_No=c.Order_No  and a.ITEMID=c.ITEMID and c.variant_Code=d.variant_Code and b.sts<>'C' and  a.POSID=b.POSID and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and b.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.sts not in('C') and a.Property_ID=" + global.objmain.Get_PropertyId().ToString() + " and a.POSID=@pos", global.conn);
                        // Same outlet binding as the modifier branch, matched against POSID.
                        adap.SelectCommand.Parameters.AddWithValue("@pos", cbopos.SelectedValue.ToString());
                    }
                    DataSet ds = new DataSet();
                    // This fills the first table of ds, which feeds the main report in the same
                    // way as in the modifier branch.
                    adap.Fill(ds);

                    // This is the same .rpt as the modifier branch, which works because the query
                    // keeps the Mod_Desc and amt column names.
                    ReportDocument1.Load(System.Windows.Forms.Application.StartupPath + "/RPT/rerP_Modifier_Report.rpt");

                    // Bound before the subreport and formulas are set, in the same order as the
                    // other branches.
                    ReportDocument1.SetDataSource(ds);
                    adap = new System.Data.SqlClient.SqlDataAdapter("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", global.conn);
                    DataSet ds1 = new DataSet();
                    adap.Fill(ds1);
                    // Needs at least one subreport in the .rpt, as in the modifier branch.
                    ReportDocument1.Subreports[0].SetDataSource(ds1.Tables[0]);
                    ReportDocument1.DataDefinition.FormulaFields["header"].Text = "'Modifier Report(Detail) from " + dateTimePicker1.Value.ToString("dd/MM/yyyy") + " to " + dateTimePicker2.Value.ToString("dd/MM/yyyy") + "'";
                    // Variant names share the Mod_Desc column, so only the caption differs.
                    ReportDocument1.DataDefinition.FormulaFields["f1"].Text = "'Variant Name'";
                    // Any exception from the viewer call lands in the shared catch below.
                    global.objmain.showReportViewer(ReportDocument1);
                    Cursor.Current = Cursors.Default;
                }

                else
                {
                    // This is the fallback for every RptFlag value other than "M" and "V",
                    // including the default empty string.
                    Cursor.Current = Cursors.WaitCursor;
                    CrystalDecisions.CrystalReports.Engine.ReportDocument ReportDocument1 = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    SqlDataAdapter adap = new SqlDataAdapter();
                    if (cbopos.Text == "")
                        adap = new System.Data.SqlClient.SqlDataAdapter("SELECT a.POSID,a.ITEMID,(select ITEM_DESC from POS_ITEM_MST where ID=a.ITEMID) as ITEM_DESC,d.Item_Desc as Mod_Desc, a.ITEM_QTY,a.ITEM_QTY*a.ITEM_RATE-a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as amt,b.STS FROM POS_ITEM_TRN_DATA a,POS_ORDER_TRN_DATA b,POS_combo_Detail c,POS_ITEM_Mst d where a.ITEMID=c.ITEMID and a.DT=c.dt and a.POSID=c.POSID and a.S_No=c.SN  and a.Order_No=c.Order_No and c.combo_Code=d.ID and  b.sts<>'C' and  a.POSID=b.POSID and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and b.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.sts not in('C') and a.Property_ID=" + global.objmain.Get_PropertyId().ToString() + " ", global.conn);
                    else
                    {
                        // combo_Code is joined to POS_ITEM_Mst.ID, so each component of a combo
                        // sale appears as its own row. The component's Item_Desc is placed in
                        // Mod_Desc, next to the parent item's description.
                        adap = new System.Data.SqlClient.SqlDataAdapter("SELECT a.POSID,a.ITEMID,(select ITEM_DESC from POS_ITEM_MST where ID=a.ITEMID) as ITEM_DESC,d.Item_Desc as Mod_Desc,a.ITEM_QTY,a.ITEM_QTY*a.ITEM_RATE-a.ITEM_QTY*a.ITEM_RATE*a.ITEM_DISC/100 as amt,b.STS FROM POS_ITEM_TRN_DATA a,POS_ORDER_TRN_DATA b,POS_combo_Detail c,POS_ITEM_Mst d where a.ITEMID=c.ITEMID and a.DT=c.dt and a.POSID=c.POSID and a.S_No=c.SN  and a.Order_No=c.Order_No and c.combo_Code=d.ID and b.sts<>'C' and  a.POSID=b.POSID and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and b.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "' and b.sts not in('C') and a.Property_ID=" + global.objmain.Get_PropertyId().ToString() + " and a.POSID=@pos", global.conn);
                        // As in the other branches, SelectedValue must not be null here, or
                        // ToString throws and the catch shows the message.
                        adap.SelectCommand.Parameters.AddWithValue("@pos", cbopos.SelectedValue.ToString());
                    }
                    DataSet ds = new DataSet();
                    // Reads the combo rows with the same date, status and property limits as the
                    // other branches.
                    adap.Fill(ds);

                    // Loads the same .rpt as the other branches, relative to the executable's
                    // folder.
                    ReportDocument1.Load(System.Windows.Forms.Application.StartupPath + "/RPT/rerP_Modifier_Report.rpt");

                    // The combo rows become the main report data.
                    ReportDocument1.SetDataSource(ds);
                    adap = new System.Data.SqlClient.SqlDataAdapter("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", global.conn);
                    DataSet ds1 = new DataSet();
                    adap.Fill(ds1);
                    // The company header is bound in the same way as in the other branches.
                    ReportDocument1.Subreports[0].SetDataSource(ds1.Tables[0]);
                    // The header reads "Combo Report" here, while the variant branch keeps the
                    // "Modifier Report" header.
                    ReportDocument1.DataDefinition.FormulaFields["header"].Text = "'Combo Report(Detail) from " + dateTimePicker1.Value.ToString("dd/MM/yyyy") + " to " + dateTimePicker2.Value.ToString("dd/MM/yyyy") + "'";
                    // Caption above the Mod_Desc column, which holds the combo component names in
                    // this branch.
                    ReportDocument1.DataDefinition.FormulaFields["f1"].Text = "'Combo Item Name'";
                    // The wait cursor stays on until this call returns.
                    global.objmain.showReportViewer(ReportDocument1);
                    Cursor.Current = Cursors.Default;
                }
            }
            catch (System.Exception ex)
            {
                // Restores the cursor before showing the error, because the branch may have failed
                // after setting the wait cursor.
                Cursor.Current = Cursors.Default;
                // The message box appears and the form stays open, so the user can change the
                // inputs and try again.
                MessageBox.Show(ex.Message.ToString(), "Error");
            }
 
        }

        /// <summary>
        /// Only the designer container is released here. The base call disposes the child controls,
        /// including both buttons.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the fixed-size dialog and loads the button images and icon from the form's
        /// resources. It also wires the Click, Load and Paint handlers. With the TabIndex values
        /// shown, tabbing goes from-date, to-date, OK, Close, then outlet.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmcombomodifierreport));
            this.btnposhelp = new System.Windows.Forms.Button();
            this.cbopos = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnclose = new System.Windows.Forms.Button();
            this.btnok = new System.Windows.Forms.Button();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnposhelp
            // 
            this.btnposhelp.BackColor = System.Drawing.Color.White;
            this.btnposhelp.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnposhelp.ForeColor = System.Drawing.Color.Black;
            this.btnposhelp.Location = new System.Drawing.Point(380, 97);
            this.btnposhelp.Name = "btnposhelp";
            this.btnposhelp.Size = new System.Drawing.Size(32, 25);
            this.btnposhelp.TabIndex = 103;
            this.btnposhelp.Text = "...";
            this.btnposhelp.UseVisualStyleBackColor = false;
            // 
            // cbopos
            // 
            this.cbopos.FormattingEnabled = true;
            this.cbopos.Location = new System.Drawing.Point(213, 99);
            this.cbopos.Name = "cbopos";
            this.cbopos.Size = new System.Drawing.Size(166, 24);
            this.cbopos.TabIndex = 102;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(129, 103);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(42, 16);
            this.label4.TabIndex = 101;
            this.label4.Text = "Outlet";
            // 
            // btnclose
            // 
            this.btnclose.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnclose.Image = ((System.Drawing.Image)(resources.GetObject("btnclose.Image")));
            this.btnclose.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnclose.Location = new System.Drawing.Point(247, 353);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new System.Drawing.Size(100, 44);
            this.btnclose.TabIndex = 98;
            this.btnclose.Text = "&Close";
            this.btnclose.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnclose.UseVisualStyleBackColor = true;
            this.btnclose.Click += new System.EventHandler(this.btnclose_Click);
            // 
            // btnok
            // 
            this.btnok.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnok.Image = ((System.Drawing.Image)(resources.GetObject("btnok.Image")));
            this.btnok.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnok.Location = new System.Drawing.Point(146, 353);
            this.btnok.Name = "btnok";
            this.btnok.Size = new System.Drawing.Size(100, 44);
            this.btnok.TabIndex = 97;
            this.btnok.Text = "&OK";
            this.btnok.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnok.UseVisualStyleBackColor = true;
            this.btnok.Click += new System.EventHandler(this.btnok_Click);
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker2.Location = new System.Drawing.Point(213, 158);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new System.Drawing.Size(119, 22);
            this.dateTimePicker2.TabIndex = 96;
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker1.Location = new System.Drawing.Point(213, 130);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(119, 22);
            this.dateTimePicker1.TabIndex = 95;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(129, 158);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(51, 16);
            this.label2.TabIndex = 100;
            this.label2.Text = "To Date";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(129, 130);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 16);
            this.label1.TabIndex = 99;
            this.label1.Text = "From Date";
            // 
            // frmcombomodifierreport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(503, 408);
            this.ControlBox = false;
            this.Controls.Add(this.btnposhelp);
            this.Controls.Add(this.cbopos);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btnclose);
            this.Controls.Add(this.btnok);
            this.Controls.Add(this.dateTimePicker2);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmcombomodifierreport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Item Sale With Modifier Detail";
            this.Load += new System.EventHandler(this.frmcombomodifierreport_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmcombomodifierreport_Paint);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
