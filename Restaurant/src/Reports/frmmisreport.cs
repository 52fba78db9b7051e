/*
 * Lets the user pick one of six sales breakdowns (month, weekday, day of month, payment mode, item
 * group or kitchen), an optional outlet and a month range. It then runs a grouped SQL sum over the
 * shared connection global.conn and hands a loaded Crystal Reports document to
 * global.objmain.showReportViewer. On load the form fills the outlet combo from POS_POS_MST and
 * paints its buttons. On OK it first snaps the two pickers to whole months, then picks one branch
 * by radio button. That branch fills a data set for the chart and a company data set for the first
 * subreport, loads a bar or pie .rpt file and sets its header formula. Any exception in that path
 * ends in an error message box and leaves the form open.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using Restaurant;

namespace Restaurant.Reports
{
    public partial class frmmisreport : Form
    {
        /// <summary>
        /// InitializeComponent builds the controls and wires Load, Paint, the two button clicks and
        /// the two empty CheckedChanged handlers.
        /// </summary>
        public frmmisreport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Wired to optdate's CheckedChanged and left empty, so choosing Daily only matters when OK
        /// is pressed.
        /// </summary>
        private void radioButton3_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Closes only this form; a report already handed to the viewer is not touched here.
        /// </summary>
        private void btnclose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnok_Click(object sender, EventArgs e)
        {
            try
            {
                // Snaps the start to the first of its month, e.g. 15 Mar 2024 becomes 1 Mar 2024.
                // The pickers themselves are overwritten, so the user sees the adjusted range
                // afterwards.
                dateTimePicker1.Value = new DateTime(dateTimePicker1.Value.Year, dateTimePicker1.Value.Month, 1);
                // These three steps move the end to the last day of its month: 10 May 2024 goes to
                // 10 Jun, then 1 Jun, then back one day to 31 May. Going through the next month's
                // first day handles 28- to 31-day months alike. Running it again on 31 May gives
                // 30 Jun, 1 Jun, 31 May, so pressing OK twice keeps the same range.
                dateTimePicker2.Value = dateTimePicker2.Value.AddMonths(1);
                dateTimePicker2.Value = new DateTime(dateTimePicker2.Value.Year, dateTimePicker2.Value.Month, 1);
                dateTimePicker2.Value=dateTimePicker2.Value.AddDays(-1);

                // One document per click; each branch loads a report file into it and only then
                // attaches data and sets the header formula.
                CrystalDecisions.CrystalReports.Engine.ReportDocument rpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();

                // One branch runs, chosen by the first checked button in this order. The six
                // buttons share groupBox1, so only one can be checked, and Monthly is checked by
                // default.
                if (optmonth.Checked)
                {
                    SqlDataAdapter ad;

                    // An empty outlet text means all outlets and no @posid parameter. Otherwise
                    // the bound ID from ValueMember, not the shown name, filters POSID.
                    if (cbopos.Text == "")
                    {
                        // Sums Total per month name over the range, leaving out rows whose status
                        // is C or Q. Grouping is by name only, so a range spanning two years adds
                        // March of both years into one March row.
                        ad = new SqlDataAdapter("select DATENAME(month, DT) as [Month] ,sum(Total) as amount from POS_BILL_TRN_DATA where STS<>'C' and DT>=@from and DT<=@to and sts not in('C','Q')  group by DATENAME(month, DT)  ", global.conn);
                    }
                    else
                    {
                        ad = new SqlDataAdapter("select DATENAME(month, DT) as [Month] ,sum(Total) as amount from POS_BILL_TRN_DATA where  STS<>'C' and POSID=@posid and DT>=@from  and sts not in('C','Q') and DT<=@to  group by DATENAME(month, DT) ", global.conn);
                        ad.SelectCommand.Parameters.AddWithValue("@posid", cbopos.SelectedValue.ToString());
                    }
                    // Both bounds are sent as dates, such as 1 Mar 2024 and 31 May 2024, so
                    // neither the client's culture nor the server's date format can change them.
                    ad.SelectCommand.Parameters.AddWithValue("@from", dateTimePicker1.Value.Date);
                    ad.SelectCommand.Parameters.AddWithValue("@to", dateTimePicker2.Value.Date);
                    DataSet ds = new DataSet();
                    // Fill opens and closes the shared connection if it was closed. ds gets one
                    // table whose two columns feed the chart report.
                    ad.Fill(ds);
                    // The adapter variable is reused for the company name and address rows, which
                    // are kept in a separate data set for the subreport.
                    ad = new SqlDataAdapter("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", global.conn);
                    DataSet ds1 = new DataSet();
                    ad.Fill(ds1);

                    // Bar Chart is checked by default; otherwise the pie version is loaded. The
                    // .rpt files are read from an RPT folder beside the executable.
                    if (optbarchart.Checked)
                        rpt.Load(System.Windows.Forms.Application.StartupPath + "/RPT/month_wise_Sale_Chart.rpt");
                    else
                        rpt.Load(System.Windows.Forms.Application.StartupPath + "/RPT/monthly_Sale_Pie_Chart.rpt");

                    rpt.SetDataSource(ds);
                    // The loaded report must have a subreport at index 0, which receives the
                    // company table.
                    rpt.Subreports[0].SetDataSource(ds1.Tables[0]);
                    // The text is wrapped in single quotes so the formula named header holds a
                    // string literal. It shows only month and year, e.g. 'Monthly Sale Analysis
                    // From Mar/2024 To May/2024'.
                    rpt.DataDefinition.FormulaFields["header"].Text = "'Monthly Sale Analysis From " + dateTimePicker1.Value.ToString("MMM/yyyy") + " To " + dateTimePicker2.Value.ToString("MMM/yyyy") + "'";
                    // Display is handed to the main form object; this form stays open so another
                    // report can be run.
                    global.objmain.showReportViewer(rpt);


                }
                else if (optweekday.Checked)
                {
                    SqlDataAdapter ad;

                    if (cbopos.Text == "")
                    {
                        // Same shape as the monthly branch but grouped by weekday name, so every
                        // Monday in the range adds into one Monday row. Only statuses C and Q are
                        // left out here.
                        ad = new SqlDataAdapter("select DATENAME(WEEKDAY, DT) as [WeekDay] ,sum(Total) as Amount from POS_BILL_TRN_DATA where DT>=@from and DT<=@to and sts not in('C','Q')  group by DATENAME(WEEKDAY, DT)  ", global.conn);
                    }
                    else
                    {
                        ad = new SqlDataAdapter("select DATENAME(WEEKDAY, DT) as [WeekDay] ,sum(Total) as Amount from POS_BILL_TRN_DATA where POSID=@posid and DT>=@from  and sts not in('C','Q') and DT<=@to  group by DATENAME(WEEKDAY, DT) ", global.conn);
                        ad.SelectCommand.Parameters.AddWithValue("@posid", cbopos.SelectedValue.ToString());
                    }
                    ad.SelectCommand.Parameters.AddWithValue("@from", dateTimePicker1.Value.Date);
                    ad.SelectCommand.Parameters.AddWithValue("@to", dateTimePicker2.Value.Date);
                    DataSet ds = new DataSet();
                    ad.Fill(ds);
                    ad = new SqlDataAdapter("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", global.conn);
                    DataSet ds1 = new DataSet();
                    ad.Fill(ds1);
                    if (optbarchart.Checked)
                        rpt.Load(System.Windows.Forms.Application.StartupPath + "/RPT/weekly_Sale_Report_BarChart.rpt");
                    else
                        rpt.Load(System.Windows.Forms.Application.StartupPath + "/RPT/weekly_Sale_Report_PieChart.rpt");

                    rpt.SetDataSource(ds);
                    rpt.Subreports[0].SetDataSource(ds1.Tables[0]);
                    rpt.DataDefinition.FormulaFields["header"].Text = "'Weekly Sale Analysis From " + dateTimePicker1.Value.ToString("MMM/yyyy") + " To " + dateTimePicker2.Value.ToString("MMM/yyyy") + "'";
                    global.objmain.showReportViewer(rpt);


                }
                else if (optdate.Checked)
                {
                    SqlDataAdapter ad;

                    if (cbopos.Text == "")
                    {
                        // Grouped by the day-of-month number, so over a range of several months
                        // the 5th of each month adds into a single row 5.
                        ad = new SqlDataAdapter("select DATENAME(day, DT) as [Day] ,sum(Total) as Amount from POS_BILL_TRN_DATA where DT>=@from and DT<=@to and sts not in('C','Q')  group by DATENAME(day, DT)  ", global.conn);
                    }
                    else
                    {
                        ad = new SqlDataAdapter("select DATENAME(day, DT) as [Day] ,sum(Total) as Amount from POS_BILL_TRN_DATA where POSID=@posid and DT>=@from  and sts not in('C','Q') and DT<=@to  group by DATENAME(day, DT) ", global.conn);
                        ad.SelectCommand.Parameters.AddWithValue("@posid", cbopos.SelectedValue.ToString());
                    }
                    ad.SelectCommand.Parameters.AddWithValue("@from", dateTimePicker1.Value.Date);
                    ad.SelectCommand.Parameters.AddWithValue("@to", dateTimePicker2.Value.Date);
                    DataSet ds = new DataSet();
                    ad.Fill(ds);
                    ad = new SqlDataAdapter("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", global.conn);
                    DataSet ds1 = new DataSet();
                    ad.Fill(ds1);
                    if (optbarchart.Checked)
                        rpt.Load(System.Windows.Forms.Application.StartupPath + "/RPT/daily_Sale_Report_Bar_Chart.rpt");
                    else
                        rpt.Load(System.Windows.Forms.Application.StartupPath + "/RPT/daily_Sale_Report_Pie_Chart.rpt");

                    rpt.SetDataSource(ds);
                    rpt.Subreports[0].SetDataSource(ds1.Tables[0]);
                    rpt.DataDefinition.FormulaFields["header"].Text = "'Daily Sale Analysis From " + dateTimePicker1.Value.ToString("MMM/yyyy") + " To " + dateTimePicker2.Value.ToString("MMM/yyyy") + "'";
                    global.objmain.showReportViewer(rpt);


                }
                else if (optsett.Checked)
                {
                    SqlDataAdapter ad;

                    if (cbopos.Text == "")
                    {
                        // Payment totals come from receipt rows of settlement type B, joined to
                        // the settlement master for the mode name. Unlike the sales branches, no
                        // status column is checked.
                        ad = new SqlDataAdapter("select SETT_DESC as [Payment Mode] ,sum(Amount) as Amount from POS_REC_TRN_DATA a, POS_SETTLEMENT_MST b where a.SETTID=b.ID and a.SETT_TYP='B'  and DT>=@from and DT<=@to   group by SETT_DESC  ", global.conn);
                    }
                    else
                    {
                        ad = new SqlDataAdapter("select SETT_DESC as [Payment Mode] ,sum(Amount) as Amount from POS_REC_TRN_DATA a, POS_SETTLEMENT_MST b where a.SETTID=b.ID and a.SETT_TYP='B'  and POSID=@posid and DT>=@from   and DT<=@to  group by SETT_DESC ", global.conn);
                        ad.SelectCommand.Parameters.AddWithValue("@posid", cbopos.SelectedValue.ToString());
                    }
                    ad.SelectCommand.Parameters.AddWithValue("@from", dateTimePicker1.Value.Date);
                    ad.SelectCommand.Parameters.AddWithValue("@to", dateTimePicker2.Value.Date);
                    DataSet ds = new DataSet();
                    ad.Fill(ds);
                    ad = new SqlDataAdapter("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", global.conn);
                    DataSet ds1 = new DataSet();
                    ad.Fill(ds1);

                    if (optbarchart.Checked)
                        rpt.Load(System.Windows.Forms.Application.StartupPath + "/RPT/settlement_Wise_Bar_Chart.rpt");
                    else
                        rpt.Load(System.Windows.Forms.Application.StartupPath + "/RPT/settlement_Wise_Pie_Chart.rpt");
                    rpt.SetDataSource(ds);
                    rpt.Subreports[0].SetDataSource(ds1.Tables[0]);
                    rpt.DataDefinition.FormulaFields["header"].Text = "'Payment Analysis From " + dateTimePicker1.Value.ToString("MMM/yyyy") + " To " + dateTimePicker2.Value.ToString("MMM/yyyy") + "'";
                    global.objmain.showReportViewer(rpt);


                }
                else if (optgroup.Checked)
                {
                    SqlDataAdapter ad;

                    if (cbopos.Text == "")
                    {
                        // Item amounts are summed per group description. Each item row is matched
                        // to its order on outlet, order number, property and date, and orders with
                        // status C are dropped. The outlet filter applies to the item row's POSID.
                        ad = new SqlDataAdapter("SELECT sum(ITEM_AMT) as Amount,e.Grp_Desc as [Group] FROM POS_ITEM_TRN_DATA a,POS_ORDER_TRN_DATA b,POS_group_mst e where  a.GrpID=e.ID and  b.sts<>'C' and  a.POSID=b.POSID and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt and a.DT>=@from and a.DT<=@to   group by e.Grp_Desc  ", global.conn);
                    }
                    else
                    {
                        ad = new SqlDataAdapter("SELECT sum(ITEM_AMT) as Amount,e.Grp_Desc as [Group] FROM POS_ITEM_TRN_DATA a,POS_ORDER_TRN_DATA b,POS_group_mst e where a.GrpID=e.ID and  b.sts<>'C' and  a.POSID=b.POSID and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt  and a.POSID=@posid and a.DT>=@from   and a.DT<=@to  group by e.Grp_Desc ", global.conn);
                        ad.SelectCommand.Parameters.AddWithValue("@posid", cbopos.SelectedValue.ToString());
                    }
                    ad.SelectCommand.Parameters.AddWithValue("@from", dateTimePicker1.Value.Date);
                    ad.SelectCommand.Parameters.AddWithValue("@to", dateTimePicker2.Value.Date);
                    DataSet ds = new DataSet();
                    ad.Fill(ds);
                    ad = new SqlDataAdapter("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", global.conn);
                    DataSet ds1 = new DataSet();
                    ad.Fill(ds1);

                    if (optbarchart.Checked)
                        rpt.Load(System.Windows.Forms.Application.StartupPath + "/RPT/group_Wise_Bar_Chart.rpt");
                    else
                        rpt.Load(System.Windows.Forms.Application.StartupPath + "/RPT/group_Wise_Pie_Chart.rpt");
                    rpt.SetDataSource(ds);
                    rpt.Subreports[0].SetDataSource(ds1.Tables[0]);
                    rpt.DataDefinition.FormulaFields["header"].Text = "'Category Wise Sale Analysis From " + dateTimePicker1.Value.ToString("MMM/yyyy") + " To " + dateTimePicker2.Value.ToString("MMM/yyyy") + "'";
                    global.objmain.showReportViewer(rpt);


                }
                else if (optkitchen.Checked)
                {
                    SqlDataAdapter ad;

                    if (cbopos.Text == "")
                    {
                        // Kitchen totals go from item row to item master to kitchen master, with
                        // the same order match and status C exclusion as the category branch.
                        ad = new SqlDataAdapter("SELECT sum(ITEM_AMT) as Amount,d.KIT_Desc as [Kitchen] FROM POS_ITEM_TRN_DATA a,POS_ORDER_TRN_Data b,POS_item_mst c,POS_Kit_mst d where c.ID=a.ITEMID and d.ID=c.KITID and  b.sts<>'C' and  a.POSID=b.POSID and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt and a.DT>=@from and a.DT<=@to   group by d.KIT_Desc  ", global.conn);
                    }
                    else
                    {
                        ad = new SqlDataAdapter("SELECT sum(ITEM_AMT) as Amount,d.KIT_Desc as [Kitchen] FROM POS_ITEM_TRN_DATA a,POS_ORDER_TRN_DATA b,POS_item_mst c,POS_Kit_mst d where c.ID=a.ITEMID and d.ID=c.KITID and  b.sts<>'C' and  a.POSID=b.POSID and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt  and a.POSID=@posid and a.DT>=@from   and a.DT<=@to  group by d.KIT_Desc ", global.conn);
                        ad.SelectCommand.Parameters.AddWithValue("@posid", cbopos.SelectedValue.ToString());
                    }
                    ad.SelectCommand.Parameters.AddWithValue("@from", dateTimePicker1.Value.Date);
                    ad.SelectCommand.Parameters.AddWithValue("@to", dateTimePicker2.Value.Date);
                    DataSet ds = new DataSet();
                    ad.Fill(ds);
                    ad = new SqlDataAdapter("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", global.conn);
                    DataSet ds1 = new DataSet();
                    ad.Fill(ds1);
                    if (optbarchart.Checked)
                        rpt.Load(System.Windows.Forms.Application.StartupPath + "/RPT/kitchen_Wise_Bar_Chart.rpt");
                    else
                        rpt.Load(System.Windows.Forms.Application.StartupPath + "/RPT/kItchen_Wise_Pie_Chart.rpt");

                    rpt.SetDataSource(ds);
                    rpt.Subreports[0].SetDataSource(ds1.Tables[0]);
                    rpt.DataDefinition.FormulaFields["header"].Text = "'Kitchen Wise Sale Analysis From " + dateTimePicker1.Value.ToString("MMM/yyyy") + " To " + dateTimePicker2.Value.ToString("MMM/yyyy") + "'";
                    global.objmain.showReportViewer(rpt);


                }



            }
            catch (Exception ex)
            {
                // Any exception from the queries, report loading or viewer ends here as a message
                // box, and the pickers keep their already adjusted month bounds.
                MessageBox.Show(ex.Message.ToString(), "Error");
            }
        }

        /// <summary>
        /// Both pickers start at today, shown only as month and year by their MMM/yyyy format.
        /// </summary>
        private void frmmisreport_Load(object sender, EventArgs e)
        {
            dateTimePicker1.Value = System.DateTime.Now;
            dateTimePicker2.Value = System.DateTime.Now;
            // Outlets come straight from POS_POS_MST. The data source is set before DisplayMember
            // and ValueMember, so SelectedValue later yields the ID.
            SqlDataAdapter ad = new SqlDataAdapter("select ID,POS_DESC from POS_POS_MST", Restaurant.global.conn);
            DataSet ds = new DataSet();
            ad.Fill(ds);
            cbopos.DataSource = ds.Tables[0];
            cbopos.DisplayMember = "POS_DESC";
            cbopos.ValueMember = "ID";
            // Binding selects the first row, so the text is cleared afterwards; btnok_Click treats
            // this empty text as all outlets.
            cbopos.Text = "";
            ColorButton();
        }
        /// <summary>
        /// Gives OK a vertical gradient in the colors read from global.objmain, and Close a fixed
        /// red to dark red gradient with white text. Both bitmaps take btnclose's size, which
        /// matches btnok's 122 by 44 from the designer.
        /// </summary>
        private void ColorButton()
        {
            Bitmap s;

            s = new Bitmap(btnclose.Width, btnclose.Height);
            using (Graphics g = Graphics.FromImage(s))
            {
                System.Drawing.Rectangle r = new System.Drawing.Rectangle(0, 0, s.Width, s.Height);
                using (System.Drawing.Drawing2D.LinearGradientBrush regularBrush = new System.Drawing.Drawing2D.LinearGradientBrush(r, global.objmain.Get_btnbackcolor1(), global.objmain.Get_btnbackcolor2(), System.Drawing.Drawing2D.LinearGradientMode.Vertical))
                {
                    g.FillRectangle(regularBrush, r);
                }
            }
            btnok.BackgroundImage = s;
            btnok.ForeColor = global.objmain.Get_btnForecolor();
            Bitmap s1;

            s1 = new Bitmap(btnclose.Width, btnclose.Height);
            using (Graphics g1 = Graphics.FromImage(s1))
            {
                System.Drawing.Rectangle r1 = new System.Drawing.Rectangle(0, 0, s1.Width, s1.Height);
                using (System.Drawing.Drawing2D.LinearGradientBrush regularBrush = new System.Drawing.Drawing2D.LinearGradientBrush(r1, Color.Red, Color.DarkRed, System.Drawing.Drawing2D.LinearGradientMode.Vertical))
                {
                    g1.FillRectangle(regularBrush, r1);
                }
            }
            btnclose.BackgroundImage = s1;
            btnclose.ForeColor = Color.White;
        }

        /// <summary>
        /// Wired to optsett's CheckedChanged and left empty, like the Daily handler.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Repaints the whole client area with a vertical gradient from the main form's color
        /// getters, then draws a 10-pixel outset border on all four sides.
        /// </summary>
        private void frmmisreport_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Any exception from building or using the brush is swallowed so the border below
                // still draws. The 90-degree angle runs the gradient from top to bottom.
                using (System.Drawing.Drawing2D.LinearGradientBrush lg = new System.Drawing.Drawing2D.LinearGradientBrush(ClientRectangle, global.objmain.Get_FormBackColor1(), global.objmain.Get_FormBackColor2(), 90.0f))
                {
                    e.Graphics.FillRectangle(lg, ClientRectangle);
                }
            }
            catch
            { }
            // Draw Border

            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, System.Drawing.SystemColors.ControlDarkDark, 10, ButtonBorderStyle.Outset,
            System.Drawing.SystemColors.ControlDarkDark, 10, ButtonBorderStyle.Outset,
            System.Drawing.SystemColors.ControlDarkDark, 10, ButtonBorderStyle.Outset,
            System.Drawing.SystemColors.ControlDarkDark, 10, ButtonBorderStyle.Outset);
        }
    }
}
