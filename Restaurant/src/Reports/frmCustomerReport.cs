/*
 * Builds guest and transaction reports for the restaurant and shows them as Crystal reports.
 * Radio-button handlers only switch which panels and inputs are visible. btnok_Click reads the
 * checked options and those inputs, runs a SQL query into a named table of a fresh DataSet, binds
 * company details from POS_COMP to the first subreport, sets the "header" formula and passes the
 * report to global.objmain.showReportViewer. Load must run before OK is used: it seeds the date
 * pickers and fills the month list that findmonthname maps back to month numbers.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using Restaurant.Reports;

namespace Restaurant.Reports
{
    public partial class frmCustomerReport : Form
    {
        /// <summary>
        /// The designer code also sets the default choices: Database, All Customer, ID ordering,
        /// Month and Last Transaction.
        /// </summary>
        public frmCustomerReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the client area with a top-to-bottom gradient (angle 90) between the two form
        /// colors from global.objmain, then draws a 10-pixel outset border on every side.
        /// </summary>
        private void frmCustomerReport_Paint(object sender, PaintEventArgs e)
        {
            // Failures while reading the colors or building the brush are swallowed, including a
            // zero-width or zero-height client area, which LinearGradientBrush rejects. Only the
            // fill is skipped in that case.
            try
            {
                using (LinearGradientBrush br = new LinearGradientBrush(this.ClientRectangle,
                        global.objmain.Get_FormBackColor1(),
                        global.objmain.Get_FormBackColor2(),
                        90f))
                {
                    e.Graphics.FillRectangle(br, this.ClientRectangle);
                }
            }
            catch
            {
            }
            // This call sits outside the try, so the border is drawn even when the gradient fill
            // fails.
            ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, SystemColors.ControlDarkDark, 10, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 10, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 10, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 10, ButtonBorderStyle.Outset);

        }

        private void btnclose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Runs once per form instance, before the user can press OK. The date pickers and the
        /// month list used by btnok_Click are set up here.
        /// </summary>
        private void frmCustomerReport_Load(object sender, EventArgs e)
        {

            global.setFormLabel(this);

            // The first day of the current month, e.g. system date 15 March 2024 gives
            // 1 March 2024, whatever the culture's date order.
            dtpfromdate.Value = new DateTime(Convert.ToDateTime(global.objmain.Get_SYSDATE()).Year, Convert.ToDateTime(global.objmain.Get_SYSDATE()).Month, 1);
            // To Date and On Date both start at the system date, so the default Detail and Non
            // Ordering range runs from the first of the month to that day.
            dtptodate.Value = global.objmain.Get_SYSDATE();
            dtpondate.Value = global.objmain.Get_SYSDATE();
            // These names must match the literals in findmonthname exactly. If one is renamed or
            // translated without the other, that month falls through to "12".
            cbomonth.Items.Add("January");
            cbomonth.Items.Add("February");
            cbomonth.Items.Add("March");
            cbomonth.Items.Add("April");
            cbomonth.Items.Add("May");
            cbomonth.Items.Add("June");
            cbomonth.Items.Add("July");
            cbomonth.Items.Add("August");
            cbomonth.Items.Add("September");
            cbomonth.Items.Add("October");
            cbomonth.Items.Add("November");
            cbomonth.Items.Add("December");

            // Only the codes "O" and "G" keep the title "Customer Report". Every other value from
            // Get_OperationType gives "Guest Report".
            if (global.objmain.Get_OperationType() == "O" || global.objmain.Get_OperationType() == "G")
            {
                this.Text = "Customer Report";
            }
            else
            {
                this.Text = "Guest Report";
            }
            ColorButton();
        }
        /// <summary>
        /// Gives the two buttons gradient background images. OK uses the configured button colors
        /// and fore color, and Close uses a fixed red to dark red with white text. Both bitmaps
        /// take their size from btnclose, which matches btnok because both are 103 by 44 in the
        /// designer.
        /// </summary>
        private void ColorButton()
        {
            Bitmap bmp = new Bitmap(btnclose.Width, btnclose.Height);
            using (Graphics gr = Graphics.FromImage(bmp))
            {
                Rectangle rect = new Rectangle(0, 0, bmp.Width, bmp.Height);
                using (LinearGradientBrush br = new LinearGradientBrush(rect, global.objmain.Get_btnbackcolor1(), global.objmain.Get_btnbackcolor2(), LinearGradientMode.Vertical))
                {
                    gr.FillRectangle(br, rect);
                }
            }
            btnok.BackgroundImage = bmp;
            btnok.ForeColor = global.objmain.Get_btnForecolor();
            Bitmap bmprnd = new Bitmap(btnclose.Width, btnclose.Height);
            using (Graphics gr = Graphics.FromImage(bmprnd))
            {
                Rectangle rect = new Rectangle(0, 0, bmprnd.Width, bmprnd.Height);
                using (LinearGradientBrush br = new LinearGradientBrush(rect, Color.Red, Color.DarkRed, LinearGradientMode.Vertical))
                {
                    gr.FillRectangle(br, rect);
                }
            }
            btnclose.BackgroundImage = bmprnd;
            btnclose.ForeColor = Color.White;
        }
        /// <summary>
        /// These three buttons share pnlDatabase, so only one of them is checked at a time. Each
        /// handler ignores Checked and runs both when its button is checked and when it is
        /// unchecked. The panel ends up in whatever state the last handler set. For example, going
        /// from All Customer to Date of Birth runs this hide and the show in optdob_CheckedChanged.
        /// </summary>
        private void optallguest_CheckedChanged(object sender, EventArgs e)
        {
            pnldobdom.Visible = false;
        }

        /// <summary>
        /// Date of Birth and Anniversary both need the month or day filter in pnldobdom.
        /// </summary>
        private void optdob_CheckedChanged(object sender, EventArgs e)
        {
            pnldobdom.Visible = true;
        }

        private void optanniv_CheckedChanged(object sender, EventArgs e)
        {
            pnldobdom.Visible = true;
        }

        /// <summary>
        /// The Month and Date options swap the inputs in pnldobdom. Month shows the combo, and Date
        /// shows the masked DD/MM box with its hint label.
        /// </summary>
        private void optMonth_CheckedChanged(object sender, EventArgs e)
        {
            lbldate.Visible = false;
            mskdate.Visible = false;
            lblmonth.Visible = true;
            cbomonth.Visible = true;
            label1.Visible = false;
        }

        private void optdate_CheckedChanged(object sender, EventArgs e)
        {
            lbldate.Visible = true;
            mskdate.Visible = true;
            label1.Visible = true;
            lblmonth.Visible = false;
            cbomonth.Visible = false;
        }

        /// <summary>
        /// The designer places pnlDatabase and pnlvelocity at nearly the same spot, so these two
        /// visibility flags alone decide which option set the user sees.
        /// </summary>
        private void optvelocity_CheckedChanged(object sender, EventArgs e)
        {
            pnlDatabase.Visible = false;
            pnlvelocity.Visible = true;
        }

        private void optDatabase_CheckedChanged(object sender, EventArgs e)
        {
            pnlDatabase.Visible = true;
            pnlvelocity.Visible = false;
        }

        /// <summary>
        /// Runs exactly one report. The Database or Velocity choice picks the family, and the
        /// checked sub-option picks the query, the report class and the DataSet table name. Each
        /// branch repeats the same binding steps: fill, set the data source, bind the company
        /// subreport, set the header, show.
        /// </summary>
        private void btnok_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                SqlDataAdapter da;
                // A fresh DataSet is created on each click, so tables from an earlier report never
                // carry over into the next one.
                DataSet CustomerMst = new DataSet();

                if (optDatabase.Checked)
                {

                    // These are separate ifs, but only one of the three buttons can be checked, so
                    // only one branch runs.
                    if (optallguest.Checked)
                    {
                        CrystalDecisions.CrystalReports.Engine.ReportDocument r = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        r = new RERP_Customer_List();
                        // ID orders by a.ID and Name orders by GuestName. The left outer join
                        // keeps guests that have no matching POS_Geography row; their City comes
                        // back null.
                        if (optid.Checked)
                            da = new SqlDataAdapter("SELECT  a.ID as GuestID,GuestName,Phone,Email,a.Address_Line1 + ' ' +a.Address_Line2 as [Address],b.City from POS_Guest a left outer join POS_Geography b on a.city=b.ID and b.flag='T' where a.Flag='D'  order by a.ID ", global.conn);
                        else
                            da = new SqlDataAdapter("SELECT  a.ID as GuestID,GuestName,Phone,Email,a.Address_Line1 + ' ' +a.Address_Line2 as [Address],b.City from POS_Guest a left outer join POS_Geography b on a.city=b.ID and b.flag='T' where a.Flag='D'  order by GuestName ", global.conn);

                        // The rows go into a table named "ITEMLIST", and the whole DataSet becomes
                        // the main report's source.
                        da.Fill(CustomerMst, "ITEMLIST");
                        r.SetDataSource(CustomerMst);

                        // The company name and address lines go to Subreports[0]. Every branch
                        // does this, so each report class used here needs at least one subreport.
                        da = new SqlDataAdapter("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", global.conn);
                        DataSet Companydata = new DataSet();
                        da.Fill(Companydata);
                        r.Subreports[0].SetDataSource(Companydata.Tables[0]);

                        // Crystal formula text is a formula expression, so a string value must be
                        // wrapped in single quotes.
                        r.DataDefinition.FormulaFields["header"].Text = "'Guest List'";
                        global.objmain.showReportViewer(r);





                    }
                    // This branch filters on the DOM column. With a month chosen, "March" becomes
                    // "03", and the query reads month(dom)=03. A blank combo drops the filter and
                    // lists every guest.
                    if (optanniv.Checked)
                    {
                        ReportDocument r = new ReportDocument();
                        r = new RERP_CUSTOMER_LIST_DOM();
                        if (optMonth.Checked)
                        {
                            if (cbomonth.Text != "")
                            {
                                if (optid.Checked)
                                    da = new SqlDataAdapter("SELECT ID as GuestID,GuestName,Phone,Email, Address_Line1 + ' ' + Address_Line2 as [Address],DOM from POS_Guest  where flag='D' and month(dom)=" + findmonthname(cbomonth.Text) + " order by ID ", global.conn);
                                else
                                    da = new SqlDataAdapter("SELECT  ID as GuestID,GuestName,Phone,Email, Address_Line1 + ' ' + Address_Line2 as [Address],DOM from POS_Guest where flag='D'  and month(dom)=" + findmonthname(cbomonth.Text) + " order by GuestName ", global.conn);
                            }
                            else
                            {
                                if (optid.Checked)
                                    da = new SqlDataAdapter("SELECT ID as GuestID,GuestName,Phone,Email,Address_Line1 + ' ' + Address_Line2 as [Address],DOM from POS_Guest  where flag='D'  order by ID ", global.conn);
                                else
                                    da = new SqlDataAdapter("SELECT ID as GuestID,GuestName,Phone,Email,Address_Line1 + ' ' + Address_Line2 as [Address],DOM from POS_Guest where flag='D' order by GuestName ", global.conn);
                            }
                        }
                        else
                        {
                            // The comparison treats the text "  /" as an empty mask. A filled box
                            // such as "25/12" gives day '25' from Substring(0,2) and month '12'
                            // from Substring(3,2). SQL Server converts those quoted strings to
                            // numbers when it compares them with day() and month().
                            if (mskdate.Text != "  /")
                            {
                                if (optid.Checked)
                                    da = new SqlDataAdapter("SELECT ID as GuestID,GuestName,Phone,Email,Address_Line1 + ' ' +Address_Line2 as [Address],DOM from POS_Guest  where flag='D' and day(dom)='" + mskdate.Text.Substring(0, 2) + "' and month(dom)='" + mskdate.Text.Substring(3, 2) + "' order by ID ", global.conn);
                                else
                                    da = new SqlDataAdapter("SELECT ID as GuestID,GuestName,Phone,Email,Address_Line1 + ' ' +Address_Line2 as [Address],DOM from POS_Guest  where flag='D' and day(dom)='" + mskdate.Text.Substring(0, 2) + "' and month(dom)='" + mskdate.Text.Substring(3, 2) + "'  order by GuestName ", global.conn);
                            }
                            else
                            {
                                if (optid.Checked)
                                    da = new SqlDataAdapter("SELECT ID as GuestID,GuestName,Phone,Email,Address_Line1 + ' ' +Address_Line2 as [Address],DOM from POS_Guest  where flag='D' order by ID ", global.conn);
                                else
                                    da = new SqlDataAdapter("SELECT ID as GuestID,GuestName,Phone,Email,Address_Line1 + ' ' +Address_Line2 as [Address],DOM from POS_Guest  where flag='D' order by GuestName ", global.conn);
                            }
                        }

                        // The table name "GuestDOM" differs from the names used by the other
                        // branches. Each report class gets its own named table.
                        da.Fill(CustomerMst, "GuestDOM");
                        r.SetDataSource(CustomerMst);

                        da = new SqlDataAdapter("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", global.conn);
                        DataSet Companydata = new DataSet();
                        da.Fill(Companydata);
                        r.Subreports[0].SetDataSource(Companydata.Tables[0]);

                        r.DataDefinition.FormulaFields["header"].Text = "'Guest List'";
                        global.objmain.showReportViewer(r);


                    }
                    // This branch follows the same steps as Anniversary, but on the DOB column,
                    // with the "GuestDOB" table and a different report class.
                    if (optdob.Checked)
                    {
                        ReportDocument r = new ReportDocument();
                        r = new RERP_CUSTOMER_LIST_DOB();
                        if (optMonth.Checked)
                        {
                            if (cbomonth.Text != "")
                            {
                                if (optid.Checked)
                                    da = new SqlDataAdapter("SELECT ID as GuestID,GuestName,Phone,Email,Address_Line1 + ' ' +Address_Line2 as [Address],DOB from POS_Guest  where flag='D' and month(dob)=" + findmonthname(cbomonth.Text) + " order by ID ", global.conn);
                                else
                                    da = new SqlDataAdapter("SELECT ID as GuestID,GuestName,Phone,Email,Address_Line1 + ' ' +Address_Line2 as [Address],DOB from POS_Guest where flag='D'  and month(dob)=" + findmonthname(cbomonth.Text) + " order by GuestName ", global.conn);
                            }
                            else
                            {
                                if (optid.Checked)
                                    da = new SqlDataAdapter("SELECT ID as GuestID,GuestName,Phone,Email,Address_Line1 + ' ' +Address_Line2 as [Address],DOB from POS_Guest  where flag='D'  order by ID ", global.conn);
                                else
                                    da = new SqlDataAdapter("SELECT ID as GuestID,GuestName,Phone,Email,Address_Line1 + ' ' +Address_Line2 as [Address],DOB from POS_Guest where flag='D' order by GuestName ", global.conn);
                            }
                        }
                        else
                        {
                            if (mskdate.Text != "  /")
                            {
                                if (optid.Checked)
                                    da = new SqlDataAdapter("SELECT ID as GuestID,GuestName,Phone,Email,Address_Line1 + ' ' +Address_Line2 as [Address],DOB from POS_Guest  where flag='D' and day(dob)='" + mskdate.Text.Substring(0, 2) + "' and month(dob)='" + mskdate.Text.Substring(3, 2) + "' order by ID ", global.conn);
                                else
                                    da = new SqlDataAdapter("SELECT ID as GuestID,GuestName,Phone,Email,Address_Line1 + ' ' +Address_Line2 as [Address],DOB from POS_Guest  where flag='D' and day(dob)='" + mskdate.Text.Substring(0, 2) + "' and month(dob)='" + mskdate.Text.Substring(3, 2) + "'  order by GuestName ", global.conn);
                            }
                            else
                            {
                                if (optid.Checked)
                                    da = new SqlDataAdapter("SELECT ID as GuestID,GuestName,Phone,Email,Address_Line1 + ' ' +Address_Line2 as [Address],DOB from POS_Guest  where flag='D' order by ID ", global.conn);
                                else
                                    da = new SqlDataAdapter("SELECT ID as GuestID,GuestName,Phone,Email,Address_Line1 + ' ' +Address_Line2 as [Address],DOB from POS_Guest  where flag='D' order by GuestName ", global.conn);
                            }
                        }

                        da.Fill(CustomerMst, "GuestDOB");
                        r.SetDataSource(CustomerMst);

                        da = new SqlDataAdapter("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", global.conn);
                        DataSet Companydata = new DataSet();
                        da.Fill(Companydata);
                        r.Subreports[0].SetDataSource(Companydata.Tables[0]);
                        r.DataDefinition.FormulaFields["header"].Text = "'Guest List'";
                        global.objmain.showReportViewer(r);


                    }
                }
                else
                {

                    // Lists bills dated exactly on dtpondate, joined to their guests, and leaves
                    // out rows whose sts is 'C'. In the "yyyy/MM/dd" format the "/" is the current
                    // culture's date separator. Under an invariant culture, 15 March 2024 becomes
                    // '2024/03/15'.
                    if (optLastVisit.Checked)
                    {
                        ReportDocument r = new ReportDocument();
                        r = new RERP_GUEST_LASTVISIT();
                        da = new SqlDataAdapter("SELECT BILL_NO,Total,ID as GuestID,GuestName,Phone,Email,Address_Line1 + ' ' +Address_Line2 as [Address] from POS_BILL_TRN_DATA a,POS_Guest b  where  a.Guest=b.ID and DT='" + this.dtpondate.Value.ToString("yyyy/MM/dd") + "' and sts<>'C' ", global.conn);

                        da.Fill(CustomerMst, "GuestLastVisit");
                        r.SetDataSource(CustomerMst);

                        da = new SqlDataAdapter("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", global.conn);
                        DataSet Companydata = new DataSet();
                        da.Fill(Companydata);
                        r.Subreports[0].SetDataSource(Companydata.Tables[0]);
                        // The report header repeats the On Date in the same format as the query.
                        r.DataDefinition.FormulaFields["header"].Text = "'Guest Transaction as on Date " + this.dtpondate.Value.ToString("yyyy/MM/dd") + "'";
                        global.objmain.showReportViewer(r);

                    }
                    // Builds one row per item line. It joins bills to guests, orders, item
                    // transactions and the item master on date, property, bill, POS and order
                    // keys. The date range includes both the From and To days.
                    if (optdetail.Checked)
                    {
                        ReportDocument r = new ReportDocument();
                        r = new RERP_GUEST_DETAIL_TRN();
                        // An empty ID box gives every guest in the range. Otherwise the query is
                        // limited to the single guest in txtCustomerID.
                        if (txtCustomerID.Text == "")
                            da = new SqlDataAdapter("SELECT a.DT,a.BILL_NO,a.Total,b.ID as GuestID,b.GuestName,b.Phone,b.Email,Address_Line1 + ' ' +Address_Line2 as [Address],d.ITEMID,e.Item_Desc,d.Item_Qty,d.Item_Rate from POS_BILL_TRN_DATA a,POS_Guest b,POS_Order_Trn_DATA c, POS_Item_Trn_DATA d,POS_ITEM_MST e  where  a.Guest=b.ID and d.ITEMID =e.ID and a.dt=c.dt and a.Property_id=c.Property_id and a.Bill_no=c.Bill_No and a.POSID=c.POSID and c.POSID=d.POSID and c.Order_No=d.Order_No and c.Property_ID=d.Property_ID and c.dt=d.dt and a.DT>='" + dtpfromdate.Value.ToString("yyyy/MM/dd") + "' and a.DT<='" + dtptodate.Value.ToString("yyyy/MM/dd") + "' and a.sts<>'C' ", global.conn);
                        else
                        {
                            da = new SqlDataAdapter("SELECT a.DT,a.BILL_NO,a.Total,b.ID as GuestID,b.GuestName,b.Phone,b.Email,Address_Line1 + ' ' +Address_Line2 as [Address],d.ITEMID,e.Item_Desc,d.Item_Qty,d.Item_Rate from POS_BILL_TRN_DATA a,POS_Guest b,POS_Order_Trn_DATA c, POS_Item_Trn_DATA d,POS_ITEM_MST e   where  a.Guest=b.ID  and d.ITEMID =e.ID and a.dt=c.dt and a.Property_id=c.Property_id and a.Bill_no=c.Bill_No and a.POSID=c.POSID and c.POSID=d.POSID and c.Order_No=d.Order_No and c.Property_ID=d.Property_ID and c.dt=d.dt and a.DT>='" + dtpfromdate.Value.ToString("yyyy/MM/dd") + "' and  a.DT<='" + dtptodate.Value.ToString("yyyy/MM/dd") + "' and a.Guest=@guestID and a.sts<>'C' ", global.conn);
                            // The ID text is sent as a string parameter, and SQL Server converts
                            // it when it compares the value with a.Guest.
                            da.SelectCommand.Parameters.AddWithValue("@guestID", this.txtCustomerID.Text);
                        }

                        da.Fill(CustomerMst, "GuestDetailTrn");
                        r.SetDataSource(CustomerMst);

                        da = new SqlDataAdapter("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", global.conn);
                        DataSet Companydata = new DataSet();
                        da.Fill(Companydata);
                        r.Subreports[0].SetDataSource(Companydata.Tables[0]);
                        r.DataDefinition.FormulaFields["header"].Text = "'Guest Transaction  From  " + dtpfromdate.Value.ToString("yyyy/MM/dd") + " To  " + dtptodate.Value.ToString("yyyy/MM/dd") + " '";
                        global.objmain.showReportViewer(r);

                    }

                    // Lists guests whose ID is not among the Guest values of any non-'C' bill in
                    // the range. The ID box is ignored here, even if it still holds an ID from
                    // Detail.
                    if (optnonordering.Checked)
                    {
                        ReportDocument r = new ReportDocument();
                        r = new RERP_Non_Ordering_Guest();
                        da = new SqlDataAdapter("SELECT ID as GuestID,GuestName,Phone,Email,Address_Line1 + ' ' +Address_Line2 as [Address],Last_Visit from POS_Guest where ID not in(select Guest from POS_BILL_TRN_DATA where  DT>='" + this.dtpfromdate.Value.ToString("yyyy/MM/dd") + "' and DT<='" + this.dtptodate.Value.ToString("yyyy/MM/dd") + "' and sts<>'C') ", global.conn);

                        da.Fill(CustomerMst, "GuestDetailTrnNon");
                        r.SetDataSource(CustomerMst);

                        da = new SqlDataAdapter("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", global.conn);
                        DataSet Companydata = new DataSet();
                        da.Fill(Companydata);
                        r.Subreports[0].SetDataSource(Companydata.Tables[0]);
                        r.DataDefinition.FormulaFields["header"].Text = "'Non Ordering Guest From  " + dtpfromdate.Value.ToString("yyyy/MM/dd") + " To  " + dtptodate.Value.ToString("yyyy/MM/dd") + " '";
                        global.objmain.showReportViewer(r);

                    }

                }
                // The wait cursor set at the start of the click is restored here, after the report
                // has been handed to the viewer.
                Cursor.Current = Cursors.Default;
            }
            catch (Exception E)
            {
                // Any failure in the queries, subreport binding or formula lookup lands here as a
                // message box titled "Error", and no report is shown.
                MessageBox.Show(E.Message.ToString(), "Error");
            }
        }
        /// <summary>
        /// Turns an English month name from cbomonth into a two-digit string for the SQL month()
        /// filter. The combo accepts typed text, so any text that is not one of the first eleven
        /// names, such as "Sept" or "march", returns "12".
        /// </summary>
        private string findmonthname(string strmonthname)
        {
            if (strmonthname == "January")
                return "01";
            else if (strmonthname == "February")
                return "02";
            else if (strmonthname == "March")
                return "03";
            else if (strmonthname == "April")
                return "04";
            else if (strmonthname == "May")
                return "05";
            else if (strmonthname == "June")
                return "06";
            else if (strmonthname == "July")
                return "07";
            else if (strmonthname == "August")
                return "08";
            else if (strmonthname == "September")
                return "09";
            else if (strmonthname == "October")
                return "10";
            else if (strmonthname == "November")
                return "11";
            else
                return "12";

        }

        /// <summary>
        /// Last Transaction needs only the single On Date. The From/To panel with its ID lookup is
        /// hidden.
        /// </summary>
        private void optLastVisit_CheckedChanged(object sender, EventArgs e)
        {
            pnlondate.Visible = true;
            pnldate.Visible = false;
        }

        /// <summary>
        /// Detail uses the From/To range and the optional guest ID. The ID controls are shown again
        /// here because Non Ordering hides them.
        /// </summary>
        private void optdetail_CheckedChanged(object sender, EventArgs e)
        {
            pnlondate.Visible = false;
            pnldate.Visible = true;
            txtCustomerID.Visible = true;
            label5.Visible = true;
            btnidhelp.Visible = true;
        }

        /// <summary>
        /// Non Ordering uses only the date range, so the ID box, its label and the lookup button
        /// are hidden.
        /// </summary>
        private void optnonordering_CheckedChanged(object sender, EventArgs e)
        {
            pnlondate.Visible = false;
            pnldate.Visible = true;
            txtCustomerID.Visible = false;
            label5.Visible = false;
            btnidhelp.Visible = false;
        }

        /// <summary>
        /// Opens the shared multi-column guest lookup and writes the chosen value into
        /// txtCustomerID for the Detail report. The three lists run in parallel, holding column
        /// expressions, headers and widths, so they must keep the same length and order. The query
        /// lists only POS_Guest rows with Flag 'D', the same rows the Database reports use.
        /// </summary>
        private void btnidhelp_Click(object sender, EventArgs e)
        {
            System.Collections.ArrayList coldata = new System.Collections.ArrayList();
            coldata.Add("a.ID");
            coldata.Add("a.GuestName");
            coldata.Add("a.Phone");
            System.Collections.ArrayList colname = new System.Collections.ArrayList();
            colname.Add("Guest ID");
            colname.Add("Guest Name");
            colname.Add("Phone");
            System.Collections.ArrayList colwidth = new System.Collections.ArrayList();
            colwidth.Add(100);
            colwidth.Add(200);
            colwidth.Add(120);
            string sqlitemhelp = "select " + Convert.ToChar(1) + "  from POS_Guest a  where   a.Flag='D'";
            txtCustomerID.Text = global.objmain.Help_MultiColumn(sqlitemhelp, coldata, colname, "Guest Help", 100, 300, colwidth);

        }
    }
}
