/*
 * Moves a range of bills for one outlet from one business day to another, carrying their orders,
 * order items, settlements and tax rows with them inside one SQL transaction. Loading the form
 * binds the outlet list. Choosing an outlet or a from date refills both bill-number lists, reading
 * the live bill table when the from day is the system day and the history table otherwise. OK
 * validates the inputs, then picks one of three paths by comparing the two chosen days with the
 * system day: history back to live, live into history, or an in-place date update within history.
 * The form background and buttons are painted with gradients built from colours returned by
 * global.objmain.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Restaurant
{
    public partial class frmChangeBillDate : Form
    {
        public frmChangeBillDate()
        {
            InitializeComponent();
        }

        private void cmdClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Fills the whole client area with a gradient from the configured back colour to the fore
        /// colour, and the 90-degree angle runs the blend from top to bottom.
        /// </summary>
        private void frmChangeBillDate_Paint(object sender, PaintEventArgs e)
        {
            // Any exception is swallowed, so a failed paint never reaches the user.
            // LinearGradientBrush throws, for example, when the client rectangle has zero width or
            // height.
            try
            {
                using (LinearGradientBrush brush = new LinearGradientBrush(this.ClientRectangle, global.objmain.Get_bakcolor(), global.objmain.Get_forcolor(), 90f))
                {
                    e.Graphics.FillRectangle(brush, this.ClientRectangle);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Paints every button on the form with one shared gradient bitmap in the configured button
        /// colours, then gives the Close button its own red gradient. The bitmap is sized from
        /// cmdClose, which the designer makes the same 103 by 43 as cmdok, so one image fits both
        /// buttons.
        /// </summary>
        private void ColorButton()
        {

            Bitmap ObjBitmap = new Bitmap(cmdClose.Width, cmdClose.Height);
            using (Graphics flg = Graphics.FromImage(ObjBitmap))
            {
                Rectangle flrct = new Rectangle(0, 0, ObjBitmap.Width, ObjBitmap.Height);
                using (LinearGradientBrush flb = new LinearGradientBrush(flrct, global.objmain.Get_btnbackcolor1(), global.objmain.Get_btnbackcolor2(), System.Drawing.Drawing2D.LinearGradientMode.Vertical))
                {
                    flg.FillRectangle(flb, flrct);
                }
            }


            // OfType<Button> walks only direct children of the form and includes cmdClose, so the
            // red override below must come after this loop or it would be painted over.
            foreach (Control c in this.Controls.OfType<Button>())
            {
                c.BackgroundImage = ObjBitmap;
                c.ForeColor = global.objmain.Get_btnForecolor();
            }
            Bitmap ObjBitmap1 = new Bitmap(cmdClose.Width, cmdClose.Height);
            using (Graphics flg = Graphics.FromImage(ObjBitmap1))
            {
                Rectangle flrct = new Rectangle(0, 0, ObjBitmap1.Width, ObjBitmap1.Height);
                using (LinearGradientBrush flb = new LinearGradientBrush(flrct, Color.Red, Color.DarkRed, System.Drawing.Drawing2D.LinearGradientMode.Vertical))
                {
                    flg.FillRectangle(flb, flrct);
                }
            }


            cmdClose.BackgroundImage = ObjBitmap1;
            cmdClose.ForeColor = Color.White;
        }

        /// <summary>
        /// Loads the ID and description of every outlet into cboPOS, showing POS_DESC and exposing
        /// ID as SelectedValue, which the bill queries and AddBillParameters read later.
        /// </summary>
        private void bindPOS()
        {
            SqlDataAdapter da = new SqlDataAdapter("Select ID,POS_DESC from POS_POS_MST", global.conn);

            DataSet ds = new DataSet();
            da.Fill(ds);
            cboPOS.DisplayMember = "POS_DESC";
            cboPOS.ValueMember = "ID";
            cboPOS.DataSource = ds.Tables[0];
            // Clearing the text leaves no outlet chosen, so the empty-text guards in the change
            // handlers skip the bill queries until the user picks one.
            cboPOS.Text = "";
            // Mono keeps the first row picked when the text is cleared, and picking it then shows nothing.
            cboPOS.SelectedIndex = -1;
        }

        private void frmChangeBillDate_Load(object sender, EventArgs e)
        {
            try
            {
                global.setFormLabel(this);
                // The dates are set before bindPOS runs. Setting dtpfrom.Value can raise
                // ValueChanged, and at this point cboPOS.Text is still empty, so that handler runs
                // no query.
                dtpfrom.Value = global.objmain.Get_SYSDATE();
                dtptoDate.Value = global.objmain.Get_SYSDATE();
                ColorButton();
                bindPOS();
            }
            catch (Exception Ex)
            {
                // A failure in labels, dates, colours or the outlet query is shown here, and the
                // form stays open with whatever had loaded.
                MessageBox.Show(Ex.Message.ToString(), "Error");
            }

        }

        /// <summary>
        /// Lists the chosen outlet's bill numbers for the from day. Days are compared as yyyy/MM/dd
        /// strings, so time of day is ignored: a from picker at 18:00 and a system date at 09:00 on
        /// the same day give equal strings, and the live POS_BILL_TRN is read. Any other day reads
        /// POS_BILL_TRN_HIS.
        /// </summary>
        private void fillbillNoComboFrom()
        {
            SqlDataAdapter da;
            if (dtpfrom.Value.ToString("yyyy/MM/dd") == global.objmain.Get_SYSDATE().ToString("yyyy/MM/dd"))
            {
                da = new SqlDataAdapter("Select Bill_No from POS_BILL_TRN where POSID=@POSID and DT=@DT", global.conn);
                // SelectedValue is the outlet ID. Callers first check that cboPOS.Text is not
                // empty, because calling ToString on a missing selection would throw.
                da.SelectCommand.Parameters.AddWithValue("@POSID", cboPOS.SelectedValue.ToString());
                // The day is sent as a yyyy/MM/dd string, and SQL Server converts it when
                // comparing against DT.
                da.SelectCommand.Parameters.AddWithValue("@DT", dtpfrom.Value.ToString("yyyy/MM/dd"));
                DataSet ds = new DataSet();
                da.Fill(ds);
                cboFromBillNo.DataSource = ds.Tables[0];
                cboFromBillNo.DisplayMember = "Bill_No";
                cboFromBillNo.ValueMember = "Bill_No";
                // Text and index are cleared after binding so no bill is preselected, and the
                // blank From Bill No check in cmdok_Click applies until the user picks one.
                cboFromBillNo.Text = "";
                cboFromBillNo.SelectedIndex = -1;
            }
            else
            {
                da = new SqlDataAdapter("Select Bill_No from POS_BILL_TRN_HIS where POSID=@POSID and DT=@DT", global.conn);
                da.SelectCommand.Parameters.AddWithValue("@POSID", cboPOS.SelectedValue.ToString());
                da.SelectCommand.Parameters.AddWithValue("@DT", dtpfrom.Value.ToString("yyyy/MM/dd"));
                DataSet ds = new DataSet();
                da.Fill(ds);
                cboFromBillNo.DataSource = ds.Tables[0];
                cboFromBillNo.DisplayMember = "Bill_No";
                cboFromBillNo.ValueMember = "Bill_No";
                cboFromBillNo.Text = "";
                cboFromBillNo.SelectedIndex = -1;
            }
        }
        /// <summary>
        /// Fills the To Bill No list from the same outlet and from-day query as the From list, so
        /// both lists offer the same set of bills and start with nothing selected.
        /// </summary>
        private void fillbillNoComboTO()
        {
            SqlDataAdapter da;
            if (dtpfrom.Value.ToString("yyyy/MM/dd") == global.objmain.Get_SYSDATE().ToString("yyyy/MM/dd"))
            {
                da = new SqlDataAdapter("Select Bill_No from POS_BILL_TRN where POSID=@POSID and DT=@DT", global.conn);
                da.SelectCommand.Parameters.AddWithValue("@POSID", cboPOS.SelectedValue.ToString());
                da.SelectCommand.Parameters.AddWithValue("@DT", dtpfrom.Value.ToString("yyyy/MM/dd"));
                DataSet ds = new DataSet();
                da.Fill(ds);
                cboToBillNo.DataSource = ds.Tables[0];
                cboToBillNo.DisplayMember = "Bill_No";
                cboToBillNo.ValueMember = "Bill_No";
                cboToBillNo.Text = "";
                cboToBillNo.SelectedIndex = -1;
            }
            else
            {
                da = new SqlDataAdapter("Select Bill_No from POS_BILL_TRN_HIS where POSID=@POSID and DT=@DT", global.conn);
                da.SelectCommand.Parameters.AddWithValue("@POSID", cboPOS.SelectedValue.ToString());
                da.SelectCommand.Parameters.AddWithValue("@DT", dtpfrom.Value.ToString("yyyy/MM/dd"));
                DataSet ds = new DataSet();
                da.Fill(ds);
                cboToBillNo.DataSource = ds.Tables[0];
                cboToBillNo.DisplayMember = "Bill_No";
                cboToBillNo.ValueMember = "Bill_No";
                cboToBillNo.Text = "";
                cboToBillNo.SelectedIndex = -1;
            }
        }
        /// <summary>
        /// Refills both bill lists whenever the outlet changes. The empty-text guard skips the
        /// refill while no outlet is chosen, including the state bindPOS leaves behind.
        /// </summary>
        private void cboPOS_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboPOS.Text != "")
            {
                fillbillNoComboFrom();
                fillbillNoComboTO();
            }
        }

        /// <summary>
        /// The from day decides both which bill table is read and which day's bills are listed, so
        /// both lists are rebuilt. Without an outlet the queries are skipped.
        /// </summary>
        private void dtpfrom_ValueChanged(object sender, EventArgs e)
        {
            if (cboPOS.Text != "")
            {
                fillbillNoComboTO();
                fillbillNoComboFrom();
            }
        }

        /// <summary>
        /// Adds all six parameters once to the shared command. Each statement in cmdok_Click uses
        /// only some of them, and SQL Server accepts parameters that a statement does not
        /// reference. The bill bounds come from the combo text, so a typed value is used as
        /// entered, and every query treats both bounds as inclusive: equal From and To select just
        /// that one bill.
        /// </summary>
        private void AddBillParameters(SqlCommand cmd)
        {
            cmd.Parameters.AddWithValue("@POSID", cboPOS.SelectedValue.ToString());
            cmd.Parameters.AddWithValue("@FromDT", dtpfrom.Value.ToString("yyyy/MM/dd"));
            // @ToDT is the new day written into history rows in the live-to-history and
            // history-only paths.
            cmd.Parameters.AddWithValue("@ToDT", dtptoDate.Value.ToString("yyyy/MM/dd"));
            // @SysDT is the day stamped onto rows moved back into the live tables.
            cmd.Parameters.AddWithValue("@SysDT", global.objmain.Get_SYSDATE().ToString("yyyy/MM/dd"));
            cmd.Parameters.AddWithValue("@FromBill", cboFromBillNo.Text);
            cmd.Parameters.AddWithValue("@ToBill", cboToBillNo.Text);
        }

        /// <summary>
        /// Checks run in order and stop at the first failure: outlet, both bill bounds, differing
        /// dates, and finally a to day no later than the system day. Only then does any data
        /// change.
        /// </summary>
        private void cmdok_Click(object sender, EventArgs e)
        {
            if (cboPOS.Text == "")
            {
                MessageBox.Show("Outlet Can't be Blank", "Outlet");
                cboPOS.Focus();
            }
            else if (cboFromBillNo.Text == "")
            {
                MessageBox.Show("From Bill No. Can't be Blank", "Bill No.");
                cboFromBillNo.Focus();
            }
            else if (cboToBillNo.Text == "")
            {
                MessageBox.Show("To Bill No. Can't be Blank", "Bill No.");
                cboToBillNo.Focus();
            }
            else if (dtpfrom.Value == dtptoDate.Value)
            {
                MessageBox.Show("From Date and To Date Same", "Same Date");
            }
            else
            {

                // Both sides are formatted as yyyy/MM/dd and parsed back, which drops time of day.
                // A to date later on the system day is therefore not treated as future, and only a
                // later day is rejected.
                if (Convert.ToDateTime(dtptoDate.Value.ToString("yyyy/MM/dd")) > Convert.ToDateTime(global.objmain.Get_SYSDATE().ToString("yyyy/MM/dd")))
                {
                    MessageBox.Show("Future Date Not Allowed", "Future Date");

                }
                else
                {
                    // Every insert, delete and update below runs in this one transaction, so a
                    // failure midway rolls all the tables back together and no bill ends up on
                    // both sides or on neither. BeginTransaction needs global.conn to be open
                    // already.
                    SqlTransaction tran = global.conn.BeginTransaction();
                    try
                    {

                        // Path one: the to day is the system day, so the bills are copied from the
                        // history tables into the live tables stamped with @SysDT, and each
                        // history copy is then deleted. Within each table pair the insert runs
                        // before the delete, so the rows reach the target before they leave the
                        // source.
                        if (Convert.ToDateTime(dtptoDate.Value.ToString("yyyy/MM/dd")) == Convert.ToDateTime(global.objmain.Get_SYSDATE().ToString("yyyy/MM/dd")))
                        {
                            SqlCommand cmd = new SqlCommand();
                            AddBillParameters(cmd);
                            // Items are moved first because they are picked by order number
                            // through POS_ORDER_TRN_HIS. Once the orders are deleted from history,
                            // this subquery would find nothing.
                            cmd.CommandText = "Insert into POS_ITEM_TRN(Property_ID,POSID,DT,ORDER_NO,S_NO,ITEMID,ITEM_QTY,ITEM_RATE,ITEM_AMT,ITEM_DISC,ITEM_FLAG,ITEM_DISCTYP,TAXID,ITEM_REMARK,ITEM_TAX1,ITEM_TAX2,ITEM_TAX3,ITEM_TAX4,Order_Rate,TAX_TYPE,ITEM_TYP,MAIN_ITEM,GRPID,STS,COMP_TYPE) " +
                                              "select Property_ID,POSID,@SysDT,ORDER_NO,S_NO,ITEMID,ITEM_QTY,ITEM_RATE,ITEM_AMT,ITEM_DISC,ITEM_FLAG,ITEM_DISCTYP,TAXID,ITEM_REMARK,ITEM_TAX1,ITEM_TAX2,ITEM_TAX3,ITEM_TAX4,Order_Rate,TAX_TYPE,ITEM_TYP,MAIN_ITEM,GRPID,STS,COMP_TYPE from POS_ITEM_TRN_HIS  " +
                                              "where POSID=@POSID and DT=@FromDT and ORDER_No in(Select Order_No from POS_ORDER_TRN_HIS where DT=@FromDT and POSID=@POSID and Bill_No>=@FromBill and  Bill_No<=@ToBill)";
                            // The command was built without a connection, so it is bound to
                            // global.conn and enlisted in tran here. SqlCommand refuses to run on
                            // a connection with a pending local transaction unless its Transaction
                            // is set.
                            cmd.Transaction = tran;
                            cmd.Connection = global.conn;
                            cmd.ExecuteNonQuery();

                            cmd.CommandText = "delete from POS_ITEM_TRN_HIS  " +
                                              "where POSID=@POSID and DT=@FromDT and ORDER_No in(Select Order_No from POS_ORDER_TRN_HIS where DT=@FromDT and POSID=@POSID and Bill_No>=@FromBill and  Bill_No<=@ToBill) ";
                            cmd.Transaction = tran;
                            cmd.Connection = global.conn;
                            cmd.ExecuteNonQuery();

                            // Orders carry Bill_No themselves, so they are picked directly by the
                            // bill range rather than through a subquery.
                            cmd.CommandText = "insert into POS_ORDER_TRN(PROPERTY_ID,POSID,DT,ORDER_NO,Tbl,Stw,Room,Pax,STS,GUEST,Shift,Comp_Guest,C_No,Remark,Time,UID,AUID,Bill_No,Total,DV_Time)" +
                                              "select PROPERTY_ID,POSID,@SysDT,ORDER_NO,Tbl,Stw,Room,Pax,STS,GUEST,Shift,Comp_Guest,C_No,Remark,Time,UID,AUID,Bill_No,Total,DV_Time from POS_ORDER_TRN_HIS where POSID=@POSID and DT=@FromDT and Bill_No>=@FromBill and Bill_No<=@ToBill ";
                            cmd.Transaction = tran;
                            cmd.Connection = global.conn;
                            cmd.ExecuteNonQuery();

                            cmd.CommandText = "delete from POS_ORDER_TRN_HIS  " +
                                              "where POSID=@POSID and DT=@FromDT and Bill_No>=@FromBill and Bill_No<=@ToBill ";
                            cmd.Transaction = tran;
                            cmd.Connection = global.conn;
                            cmd.ExecuteNonQuery();

                            // Bills, settlements and taxes are each selected directly by POSID,
                            // from day and bill range, so none of them depends on another table
                            // still holding rows.
                            cmd.CommandText = "insert into POS_BILL_TRN(PROPERTY_ID,POSID,DT,BILL_NO,Taxable,NonTaxable,TAX1,TAX2,TAX3,TAX4,ROUNDOFF,TOTAL,STS,IPADD,SHIFT,Remark,Reason,UID,AUID,Time,GUEST,CARDNO,DISC,GFlag,BILL_TYP,SR_BILL,SUB_TOTAL,DV_Time,Tbl,Stw,Room,Pax,Tender)" +
                                            "select PROPERTY_ID,POSID,@SysDT,BILL_NO,Taxable,NonTaxable,TAX1,TAX2,TAX3,TAX4,ROUNDOFF,TOTAL,STS,IPADD,SHIFT,Remark,Reason,UID,AUID,Time,GUEST,CARDNO,DISC,GFlag,BILL_TYP,SR_BILL,SUB_TOTAL,DV_Time,Tbl,Stw,Room,Pax,Tender from  POS_BILL_TRN_HIS where  POSID=@POSID and DT=@FromDT and Bill_No>=@FromBill and Bill_No<=@ToBill ";
                            cmd.Transaction = tran;
                            cmd.Connection = global.conn;
                            cmd.ExecuteNonQuery();

                            cmd.CommandText = "Delete from  POS_BILL_TRN_HIS  " +
                                              "where POSID=@POSID and DT=@FromDT and Bill_No>=@FromBill and Bill_No<=@ToBill ";
                            cmd.Transaction = tran;
                            cmd.Connection = global.conn;
                            cmd.ExecuteNonQuery();

                            cmd.CommandText = "Insert into POS_REC_TRN(PROPERTY_ID,POSID,DT,BILL_NO,SETTID,Amount,SETT_TYP,GCODE,GFLAG,CC_No,SETT_DATE,UID,IPADD,Remark,REF_NO,ROOM)" +
                                              " select PROPERTY_ID,POSID,@SysDT,BILL_NO,SETTID,Amount,SETT_TYP,GCODE,GFLAG,CC_No,SETT_DATE,UID,IPADD,Remark,REF_NO,ROOM from POS_REC_TRN_HIS where POSID=@POSID and DT=@FromDT and Bill_No>=@FromBill and Bill_No<=@ToBill ";
                            cmd.Transaction = tran;
                            cmd.Connection = global.conn;
                            cmd.ExecuteNonQuery();

                            cmd.CommandText = "Delete from POS_REC_TRN_HIS  " +
                                              "where POSID=@POSID and DT=@FromDT and Bill_No>=@FromBill and Bill_No<=@ToBill ";
                            cmd.Transaction = tran;
                            cmd.Connection = global.conn;
                            cmd.ExecuteNonQuery();

                            cmd.CommandText = "insert into POS_TAX_TRN(PROPERTY_ID,POSID,DT,BILL_NO,TAXID,TAXONAMT,TAXAMT)" +
                                              " select PROPERTY_ID,POSID,@SysDT,BILL_NO,TAXID,TAXONAMT,TAXAMT from  POS_TAX_TRN_HIS where POSID=@POSID and DT=@FromDT and Bill_No>=@FromBill and Bill_No<=@ToBill ";
                            cmd.Transaction = tran;
                            cmd.Connection = global.conn;
                            cmd.ExecuteNonQuery();

                            cmd.CommandText = "Delete from POS_TAX_TRN_HIS  " +
                                              "where POSID=@POSID and DT=@FromDT and Bill_No>=@FromBill and Bill_No<=@ToBill ";
                            cmd.Transaction = tran;
                            cmd.Connection = global.conn;
                            cmd.ExecuteNonQuery();

                            // Nothing becomes visible to other connections until this commit, and
                            // all eight statements land together.
                            tran.Commit();

                        }
                        else if (Convert.ToDateTime(dtpfrom.Value.ToString("yyyy/MM/dd")) == Convert.ToDateTime(global.objmain.Get_SYSDATE().ToString("yyyy/MM/dd")))
                        {
                            // Path two: the from day is the system day, so the live rows are
                            // copied into history stamped with @ToDT and then deleted from the
                            // live tables. The to day must be earlier than the system day here,
                            // because a later day was rejected and an equal day took path one.
                            SqlCommand cmd = new SqlCommand();
                            AddBillParameters(cmd);
                            // As in path one, items go first because their subquery reads
                            // POS_ORDER_TRN, which the order delete below clears for this bill
                            // range.
                            cmd.CommandText = "Insert into POS_ITEM_TRN_HIS(Property_ID,POSID,DT,ORDER_NO,S_NO,ITEMID,ITEM_QTY,ITEM_RATE,ITEM_AMT,ITEM_DISC,ITEM_FLAG,ITEM_DISCTYP,TAXID,ITEM_REMARK,ITEM_TAX1,ITEM_TAX2,ITEM_TAX3,ITEM_TAX4,Order_Rate,TAX_TYPE,ITEM_TYP,MAIN_ITEM,GRPID,STS,COMP_TYPE) " +
                                              "select Property_ID,POSID,@ToDT,ORDER_NO,S_NO,ITEMID,ITEM_QTY,ITEM_RATE,ITEM_AMT,ITEM_DISC,ITEM_FLAG,ITEM_DISCTYP,TAXID,ITEM_REMARK,ITEM_TAX1,ITEM_TAX2,ITEM_TAX3,ITEM_TAX4,Order_Rate,TAX_TYPE,ITEM_TYP,MAIN_ITEM,GRPID,STS,COMP_TYPE from POS_ITEM_TRN  " +
                                              "where POSID=@POSID and DT=@FromDT and ORDER_No in(Select Order_No from POS_ORDER_TRN where DT=@FromDT and POSID=@POSID and Bill_No>=@FromBill and  Bill_No<=@ToBill)";
                            cmd.Transaction = tran;
                            cmd.Connection = global.conn;
                            cmd.ExecuteNonQuery();

                            cmd.CommandText = "delete from POS_ITEM_TRN  " +
                                              "where POSID=@POSID and DT=@FromDT and ORDER_No in(Select Order_No from POS_ORDER_TRN where DT=@FromDT and POSID=@POSID and Bill_No>=@FromBill and  Bill_No<=@ToBill) ";
                            cmd.Transaction = tran;
                            cmd.Connection = global.conn;
                            cmd.ExecuteNonQuery();

                            cmd.CommandText = "insert into POS_ORDER_TRN_HIS(PROPERTY_ID,POSID,DT,ORDER_NO,Tbl,Stw,Room,Pax,STS,GUEST,Shift,Comp_Guest,C_No,Remark,Time,UID,AUID,Bill_No,Total,DV_Time)" +
                                              "select PROPERTY_ID,POSID,@ToDT,ORDER_NO,Tbl,Stw,Room,Pax,STS,GUEST,Shift,Comp_Guest,C_No,Remark,Time,UID,AUID,Bill_No,Total,DV_Time from POS_ORDER_TRN where POSID=@POSID and DT=@FromDT and Bill_No>=@FromBill and Bill_No<=@ToBill ";
                            cmd.Transaction = tran;
                            cmd.Connection = global.conn;
                            cmd.ExecuteNonQuery();

                            cmd.CommandText = "delete from POS_ORDER_TRN  " +
                                              "where POSID=@POSID and DT=@FromDT and Bill_No>=@FromBill and Bill_No<=@ToBill ";
                            cmd.Transaction = tran;
                            cmd.Connection = global.conn;
                            cmd.ExecuteNonQuery();

                            cmd.CommandText = "insert into POS_BILL_TRN_HIS(PROPERTY_ID,POSID,DT,BILL_NO,Taxable,NonTaxable,TAX1,TAX2,TAX3,TAX4,ROUNDOFF,TOTAL,STS,IPADD,SHIFT,Remark,Reason,UID,AUID,Time,GUEST,CARDNO,DISC,GFlag,BILL_TYP,SR_BILL,SUB_TOTAL,DV_Time,Tbl,Stw,Room,Pax,Tender)" +
                                            "select PROPERTY_ID,POSID,@ToDT,BILL_NO,Taxable,NonTaxable,TAX1,TAX2,TAX3,TAX4,ROUNDOFF,TOTAL,STS,IPADD,SHIFT,Remark,Reason,UID,AUID,Time,GUEST,CARDNO,DISC,GFlag,BILL_TYP,SR_BILL,SUB_TOTAL,DV_Time,Tbl,Stw,Room,Pax,Tender from  POS_BILL_TRN where  POSID=@POSID and DT=@FromDT and Bill_No>=@FromBill and Bill_No<=@ToBill ";
                            cmd.Transaction = tran;
                            cmd.Connection = global.conn;
                            cmd.ExecuteNonQuery();

                            cmd.CommandText = "Delete from  POS_BILL_TRN  " +
                                              "where POSID=@POSID and DT=@FromDT and Bill_No>=@FromBill and Bill_No<=@ToBill ";
                            cmd.Transaction = tran;
                            cmd.Connection = global.conn;
                            cmd.ExecuteNonQuery();

                            cmd.CommandText = "Insert into POS_REC_TRN_HIS(PROPERTY_ID,POSID,DT,BILL_NO,SETTID,Amount,SETT_TYP,GCODE,GFLAG,CC_No,SETT_DATE,UID,IPADD,Remark,REF_NO,ROOM)" +
                                              " select PROPERTY_ID,POSID,@ToDT,BILL_NO,SETTID,Amount,SETT_TYP,GCODE,GFLAG,CC_No,SETT_DATE,UID,IPADD,Remark,REF_NO,ROOM from POS_REC_TRN where POSID=@POSID and DT=@FromDT and Bill_No>=@FromBill and Bill_No<=@ToBill ";
                            cmd.Transaction = tran;
                            cmd.Connection = global.conn;
                            cmd.ExecuteNonQuery();

                            cmd.CommandText = "Delete from POS_REC_TRN  " +
                                              "where POSID=@POSID and DT=@FromDT and Bill_No>=@FromBill and Bill_No<=@ToBill ";
                            cmd.Transaction = tran;
                            cmd.Connection = global.conn;
                            cmd.ExecuteNonQuery();

                            cmd.CommandText = "insert into POS_TAX_TRN_HIS(PROPERTY_ID,POSID,DT,BILL_NO,TAXID,TAXONAMT,TAXAMT)" +
                                              " select PROPERTY_ID,POSID,@ToDT,BILL_NO,TAXID,TAXONAMT,TAXAMT from  POS_TAX_TRN where POSID=@POSID and DT=@FromDT and Bill_No>=@FromBill and Bill_No<=@ToBill ";
                            cmd.Transaction = tran;
                            cmd.Connection = global.conn;
                            cmd.ExecuteNonQuery();

                            cmd.CommandText = "Delete from POS_TAX_TRN  " +
                                              "where POSID=@POSID and DT=@FromDT and Bill_No>=@FromBill and Bill_No<=@ToBill ";
                            cmd.Transaction = tran;
                            cmd.Connection = global.conn;
                            cmd.ExecuteNonQuery();


                            tran.Commit();
                        }
                        else
                        {
                            // Path three: neither day is the system day, so the bills stay in the
                            // history tables and only their DT changes from @FromDT to @ToDT.
                            SqlCommand cmd = new SqlCommand();
                            AddBillParameters(cmd);
                            // Items are updated first because their subquery matches orders whose
                            // DT is still @FromDT. After the order update changes that DT, the
                            // subquery would match no orders.
                            cmd.CommandText = "Update POS_ITEM_TRN_HIS set DT=@ToDT where POSID=@POSID and DT=@FromDT and ORDER_No in(Select Order_No from POS_ORDER_TRN_HIS where DT=@FromDT and POSID=@POSID and Bill_No>=@FromBill and  Bill_No<=@ToBill) ";
                            cmd.Transaction = tran;
                            cmd.Connection = global.conn;
                            cmd.ExecuteNonQuery();

                            cmd.CommandText = "Update POS_ORDER_TRN_HIS set DT=@ToDT where POSID=@POSID and DT=@FromDT and Bill_No>=@FromBill and Bill_No<=@ToBill ";
                            cmd.Transaction = tran;
                            cmd.Connection = global.conn;
                            cmd.ExecuteNonQuery();

                            cmd.CommandText = "Update POS_BILL_TRN_HIS set DT=@ToDT where POSID=@POSID and DT=@FromDT and Bill_No>=@FromBill and Bill_No<=@ToBill ";
                            cmd.Transaction = tran;
                            cmd.Connection = global.conn;
                            cmd.ExecuteNonQuery();

                            cmd.CommandText = "Update POS_REC_TRN_HIS set DT=@ToDT where POSID=@POSID and DT=@FromDT and Bill_No>=@FromBill and Bill_No<=@ToBill ";
                            cmd.Transaction = tran;
                            cmd.Connection = global.conn;
                            cmd.ExecuteNonQuery();

                            cmd.CommandText = "Update POS_TAX_TRN_HIS set DT=@ToDT where POSID=@POSID and DT=@FromDT and Bill_No>=@FromBill and Bill_No<=@ToBill ";
                            cmd.Transaction = tran;
                            cmd.Connection = global.conn;
                            cmd.ExecuteNonQuery();

                            tran.Commit();
                        }
                        // Reached only after one of the three paths has committed. The log records
                        // the from and to bill numbers of the moved range.
                        global.InsertTransactionLog("UPDATE", "BILL DATE CHANGE " + cboFromBillNo.Text, cboToBillNo.Text, "", "S", "T");
                        MessageBox.Show("Process Completed", "Success");

                    }
                    catch (Exception Ex)
                    {
                        // Undoes every statement already run in this click, so the tables are left
                        // as they were before OK was pressed.
                        tran.Rollback();
                        MessageBox.Show(Ex.Message.ToString(), "Error");
                    }
                }
            }
        }
    }
}
