/*
 * Drives the undo-settlement and update-settlement tabs of the bill-settlement form, plus the
 * bill-help buttons, input checks, key handling and focus colouring the form shares. Picking an
 * undo bill loads its header, table and cover, receipts and item lines into the tab. Undo OK then
 * refunds any card payments and runs the UNDOSETT procedure in one transaction. On the update tab,
 * picking a bill loads its receipts into editable settlement and tip fields, and OK replaces those
 * receipts in one transaction after the settlement is checked against the bill total. Every query
 * goes through the shared global.conn, so each reader is disposed before the next command runs on
 * it. Each query picks the live tables or their _HIS copies by comparing the chosen date with
 * Get_SYSDATE().
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace Restaurant
{
    public partial class frmBillSettlement : Form
    {
        /// <summary>
        /// Loads the chosen bill into the undo-settlement tab. The live tables are read only when
        /// the picker's value equals Get_SYSDATE() exactly, time included; any other value reads
        /// the _HIS tables. Header fields are set from the first bill row. Table and cover come
        /// from the first order row. The receipt grid and item grid are then rebuilt even when no
        /// bill row matched.
        /// </summary>
        private void cboundosettleBill_SelectedIndexChanged(object sender, EventArgs e)
        {
            SqlCommand cmd = new SqlCommand();

            // With no POS chosen nothing is loaded and the fields keep their previous values.
            if (cboundosettlementpos.Text.ToString() == "")
            {
                MessageBox.Show("Select POS", "POS");
            }
            else
            {
                if (global.objmain.Get_SYSDATE() == dtpundosettlement.Value)
                {
                    // The date is written into the SQL text as yyyy/MM/dd, while the bill number
                    // and POS are passed as parameters.
                    cmd.CommandText = "select * from POS_BILL_TRN where POSID=@POSID and Bill_No=@BillNo and dt='" + dtpundosettlement.Value.ToString("yyyy/MM/dd") + "'";
                    cmd.Connection = global.conn;
                }
                else
                {
                    cmd.CommandText = "select * from POS_BILL_TRN_HIS where POSID=@POSID and Bill_No=@BillNo and dt='" + dtpundosettlement.Value.ToString("yyyy/MM/dd") + "'";
                    cmd.Connection = global.conn;
                }
                // A POS with no SelectedValue is sent as an empty string, so the query matches no
                // bill.
                cmd.Parameters.AddWithValue("@POSID", cboundosettlementpos.SelectedValue?.ToString() ?? "");
                cmd.Parameters.AddWithValue("@BillNo", cboundosettleBill.Text);

                SqlDataReader dr = cmd.ExecuteReader();
                // Only the first matching bill row is read. When none matches, the amount, time,
                // user, table and cover fields keep what they last showed.
                if (dr.Read() == true)
                {
                    txtundosettbillamt.Text = dr["Total"].ToString();
                    // Time is reparsed and shown on a 12-hour clock without AM/PM, so a stored
                    // 14:05:09 shows as 02:05:09.
                    txtundosetttime.Text = Convert.ToDateTime(dr["Time"].ToString()).ToString("hh:mm:ss");
                    txtundosettuid.Text = dr["UID"].ToString();

                    // The same command object, with its @POSID and @BillNo parameters still
                    // attached, is reused for the order query below, so only its text and
                    // connection are set again.
                    dr.Dispose();
                    cmd.Dispose();

                    if (global.objmain.Get_SYSDATE() == dtpundosettlement.Value)
                    {
                        // Reads table and cover from the order table of the same date; when a bill
                        // spans several orders, only the first row returned is shown.
                        cmd.CommandText = "Select Tbl,Pax from POS_ORDER_TRN where Bill_No=@BillNo and dt='" + dtpundosettlement.Value.ToString("yyyy/MM/dd") + "' and POSID=@POSID";
                        cmd.Connection = global.conn;
                        dr = cmd.ExecuteReader();
                        if (dr.Read() == true)
                        {
                            txttableundosettle.Text = dr["Tbl"].ToString();
                            txtundosettlecover.Text = dr["Pax"].ToString();
                        }
                        dr.Dispose();
                        cmd.Dispose();
                    }
                    else
                    {
                        cmd.CommandText = "Select Tbl,Pax from POS_ORDER_TRN_HIS where Bill_No=@BillNo and dt='" + dtpundosettlement.Value.ToString("yyyy/MM/dd") + "' and POSID=@POSID";
                        cmd.Connection = global.conn;
                        dr = cmd.ExecuteReader();
                        if (dr.Read() == true)
                        {
                            txttableundosettle.Text = dr["Tbl"].ToString();
                            txtundosettlecover.Text = dr["Pax"].ToString();
                        }
                        dr.Dispose();
                        cmd.Dispose();
                    }
                }

                dr.Dispose();
                cmd.Dispose();

                // Lists the bill's receipts of type 'B', joined to the settlement master for the
                // mode description.
                DataSet ds = new DataSet();
                SqlDataAdapter sda = null;

                if (global.objmain.Get_SYSDATE() == dtpundosettlement.Value)
                    sda = new SqlDataAdapter("select Bill_No,Sett_Desc,Amount from pos_rec_trn a, POS_SETTLEMENT_MST b where a.settid=b.id and a.Sett_Typ='B' and a.BILL_NO =@BillNo and a.dt='" + dtpundosettlement.Value.ToString("yyyy/MM/dd") + "' and a.POSID =@POSID", global.conn);
                else
                    sda = new SqlDataAdapter("select Bill_No,Sett_Desc,Amount from pos_rec_trn_His a, POS_SETTLEMENT_MST b where a.settid=b.id  and a.Sett_Typ='B' and a.BILL_NO =@BillNo and a.dt='" + dtpundosettlement.Value.ToString("yyyy/MM/dd") + "' and a.POSID =@POSID", global.conn);
                sda.SelectCommand.Parameters.AddWithValue("@BillNo", cboundosettleBill.Text);
                sda.SelectCommand.Parameters.AddWithValue("@POSID", cboundosettlementpos.SelectedValue.ToString());
                sda.Fill(ds, "tbl");

                // Rows[0] is cloned after Clear, so the grid must still hold a row at index 0,
                // such as the new-row entry a grid shows when users may add rows; the clone
                // carries the grid's cell types.
                grdsettdetail.Rows.Clear();
                foreach (DataRow Srow in ds.Tables[0].Rows)
                {
                    DataGridViewRow row = (DataGridViewRow)grdsettdetail.Rows[0].Clone();
                    row.Cells[0].Value = Srow["Bill_No"].ToString();
                    row.Cells[1].Value = Srow["Sett_Desc"].ToString();
                    // Amounts are shown with two decimals, so 125.5 becomes 125.50.
                    row.Cells[2].Value = Convert.ToDouble(Srow["Amount"].ToString()).ToString("0.00");
                    grdsettdetail.Rows.Add(row);
                }

                // Item lines are found by joining bill to order on bill number, POS and date, then
                // order to item on order number, POS and date, limited to this bill, POS and date.
                SqlDataAdapter da = null;
                if (global.objmain.Get_SYSDATE() == dtpundosettlement.Value)
                    da = new SqlDataAdapter("select * from POS_Bill_Trn a,POS_ORDER_TRN b , POS_ITEM_TRN c where a.Bill_No=b.Bill_No and a.POSID=b.POSID and a.DT=b.DT and b.ORDER_No=c.ORDER_NO and b.POSID=c.POSID and b.DT=c.DT and a.Bill_No=@BillNo and a.POSID=@POSID and a.dt='" + dtpundosettlement.Value.ToString("yyyy/MM/dd") + "'", global.conn);
                else
                    da = new SqlDataAdapter("select * from POS_Bill_Trn_His a,POS_ORDER_TRN_His b , POS_ITEM_TRN_His c where a.Bill_No=b.Bill_No and a.POSID=b.POSID and a.DT=b.DT and b.ORDER_No=c.ORDER_NO and b.POSID=c.POSID and b.DT=c.DT and a.Bill_No=@BillNo and a.POSID=@POSID and a.dt='" + dtpundosettlement.Value.ToString("yyyy/MM/dd") + "'", global.conn);
                da.SelectCommand.Parameters.AddWithValue("@BillNo", cboundosettleBill.Text);
                da.SelectCommand.Parameters.AddWithValue("@POSID", cboundosettlementpos.SelectedValue.ToString());

                DataSet rs = new DataSet();
                da.Fill(rs);
                // Serial number shown in the first column, counting from 1 for each item row.
                int i = 1;

                grdundosettlement.Rows.Clear();
                foreach (DataRow itm in rs.Tables[0].Rows)
                {
                    DataGridViewRow row = (DataGridViewRow)grdundosettlement.Rows[0].Clone();

                    row.Cells[0].Value = i;
                    row.Cells[1].Value = itm["ITEMID"].ToString();
                    row.Cells[2].Value = finditemName(Convert.ToInt32(itm["ITEMID"]),itm["POSID"].ToString(), itm["Order_No"].ToString(), itm["S_NO"].ToString());
                    // Column 3 is always left blank here.
                    row.Cells[3].Value = "";
                    row.Cells[4].Value = itm["ITEM_QTY"].ToString();
                    row.Cells[5].Value = Convert.ToDouble(itm["ITEM_RATE"].ToString()).ToString("0.00");
                    // Line value is rate times quantity, for example 45.5 × 2 = 91.00.
                    row.Cells[6].Value = (Convert.ToDouble(itm["ITEM_RATE"]) * Convert.ToDouble(itm["ITEM_QTY"])).ToString("0.00");
                    row.Cells[7].Value = itm["ITEM_REMARK"].ToString();
                    grdundosettlement.Rows.Add(row);
                    i++;
                }
            }
        }



        /// <summary>
        /// Paints a vertical (90°) gradient from the configured back colour to the fore colour over
        /// the form's client rectangle, then an outset border 2 pixels wide on all four sides of
        /// the tab. Any error while building or filling the gradient is swallowed, so the border is
        /// still drawn.
        /// </summary>
        private void tabPage5_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                using (System.Drawing.Drawing2D.LinearGradientBrush brush =
                        new System.Drawing.Drawing2D.LinearGradientBrush(this.ClientRectangle,
                            global.objmain.Get_bakcolor(), global.objmain.Get_forcolor(), 90F))
                {
                    e.Graphics.FillRectangle(brush, this.ClientRectangle);
                }
            }
            catch
            {

            }
            ControlPaint.DrawBorder(e.Graphics, tabPage5.ClientRectangle, SystemColors.ControlDarkDark, 2, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 2, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 2, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 2, ButtonBorderStyle.Outset);
        }

        /// <summary>
        /// Paints each data cell with a diagonal gradient between the grid colours, then draws only
        /// its border and content on top. Setting Handled stops the default painting; header cells
        /// (index -1) keep the default look.
        /// </summary>
        private void grdundosettlement_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex != -1 && e.ColumnIndex != -1)
            {
                Brush gridBrush = new System.Drawing.Drawing2D.LinearGradientBrush(e.CellBounds, global.objmain.Get_grdbackcolor(),
                      global.objmain.Get_grdforecolor(), System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal);
                e.Graphics.FillRectangle(gridBrush, e.CellBounds);
                e.Paint(e.CellBounds, DataGridViewPaintParts.Border | DataGridViewPaintParts.ContentForeground);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Undoes the settlement of the chosen bill. It first reads the settlement types of the
        /// bill's receipts. A card type 'P' is allowed only when the chosen date is today; a past
        /// date stops the operation before any transaction starts. Inside one transaction it then
        /// refunds each card payment to its card, deletes the card transaction rows and runs
        /// UNDOSETT. After a commit the tab is cleared.
        /// </summary>
        private void btnokundosettlement_Click(object sender, EventArgs e)
        {
            SqlTransaction tran = null;
            try
            {
                if (cboundosettlementpos.Text == "")
                {
                    MessageBox.Show("select Outlet", "Outlet");
                    return;
                }

                if (cboundosettleBill.Text == "")
                {
                    MessageBox.Show("Select Bill Number", "Bill Number");
                    return;
                }
                string cccheck = "";
                SqlCommand cmd = new SqlCommand();

                // Dates are compared by formatting both as yyyy/MM/dd and parsing them back, so
                // the time of day is ignored here. The load handler above compares the full values
                // instead.
                if (Convert.ToDateTime(dtpundosettlement.Value.ToString("yyyy/MM/dd")) == (Convert.ToDateTime(global.objmain.Get_SYSDATE().ToString("yyyy/MM/dd"))))
                    cmd.CommandText = "select b.SETT_TYP from POS_REC_TRN a,POS_SETTLEMENT_MST b where a.SETTID=b.ID and a.Bill_No=@BillNo and a.DT='" + dtpundosettlement.Value.ToString("yyyy/MM/dd") + "' and a.POSID=@POSID";
                else
                    cmd.CommandText = "select b.SETT_TYP from POS_REC_TRN_HIS a,POS_SETTLEMENT_MST b where a.SETTID=b.ID and a.Bill_No=@BillNo and a.DT='" + dtpundosettlement.Value.ToString("yyyy/MM/dd") + "' and a.POSID=@POSID";
                cmd.Parameters.AddWithValue("@BillNo", cboundosettleBill.Text);
                cmd.Parameters.AddWithValue("@POSID", cboundosettlementpos.SelectedValue?.ToString() ?? "");
                cmd.Connection = global.conn;
                SqlDataReader dr = cmd.ExecuteReader();
                // Every receipt row is checked; a single 'P' row is enough to require the card
                // refund or to refuse a past date.
                while (dr.Read() == true)
                {

                    if (dr["SETT_TYP"].ToString() == "P")
                    {
                        if (Convert.ToDateTime(dtpundosettlement.Value.ToString("yyyy/MM/dd")) == (Convert.ToDateTime(global.objmain.Get_SYSDATE().ToString("yyyy/MM/dd"))))
                        {
                            cccheck = "Y";
                        }
                        else
                        {
                            // Past-date card settlements end here, with nothing written.
                            MessageBox.Show("Can't Do this Operation", "Card Settlement");
                            dr.Dispose();
                            cmd.Dispose();
                            return;
                        }
                    }
                }
                dr.Dispose();
                cmd.Dispose();


                string R = "";
                SqlCommand cmd2;
                // The card refund and UNDOSETT commit or roll back together.
                tran = global.conn.BeginTransaction();
                // cccheck is "Y" only when a 'P' receipt was found on today's date.
                if (cccheck == "Y")
                {
                    // A card row names the settlement's receipt (Ref_No), and the receipt its
                    // outlet, so only the card payments of this outlet's bill are refunded.
                    SqlDataAdapter cardDa = new SqlDataAdapter("Select * from POS_CARD_TRN where TRN_REFNO=@BillNo and DT='" + dtpundosettlement.Value.ToString("yyyy/MM/dd") + "' and Ref_No in(select REF_NO from POS_REC_TRN where POSID=@POSID and BILL_NO=@BillNo and DT=@dt)", global.conn);
                    cardDa.SelectCommand.Parameters.AddWithValue("@BillNo", cboundosettleBill.Text);
                    cardDa.SelectCommand.Parameters.AddWithValue("@POSID", cboundosettlementpos.SelectedValue?.ToString() ?? "");
                    cardDa.SelectCommand.Parameters.AddWithValue("@dt", dtpundosettlement.Value.Date);
                    // A command on global.conn must carry the open transaction, or SqlClient
                    // rejects it; every command below is given tran for that reason.
                    cardDa.SelectCommand.Transaction = tran;
                    DataSet rs = new DataSet();
                    cardDa.Fill(rs, "tbl");
                    foreach (DataRow Srow in rs.Tables[0].Rows)
                    {
                        DataSet ds2 = new DataSet();
                        // Looks up the card master row for this card number and session; with no
                        // row, that payment is neither refunded nor deleted.
                        new SqlDataAdapter(new SqlCommand("Select * from POS_CARD_Master where Card_No='" + Srow["C_No"].ToString() + "' and Session='" + Srow["Session"].ToString() + "'", global.conn, tran)).Fill(ds2, "tbl");
                        foreach (DataRow SRow2 in ds2.Tables[0].Rows)
                        {
                            R = "Y";
                            // Adds the paid amount back to the card balance, for example 200.00 +
                            // 75.00 gives 275.00. The card transaction row is then deleted by
                            // card, session, receipt number and date.
                            new SqlCommand("update POS_Card_Master Set Balance=Balance +" + Convert.ToDouble(Srow["Pay"]).ToString() + " where Card_No='" + Srow["C_No"].ToString() + "' and Session='" + Srow["Session"].ToString() + "'", global.conn, tran).ExecuteNonQuery();
                            new SqlCommand("Delete From  POS_CARD_TRN  where C_No='" + Srow["C_No"].ToString() + "' and Session='" + Srow["Session"].ToString() + "' and Ref_No='" + Srow["Ref_No"].ToString() + "' and DT='" + Convert.ToDateTime(Srow["DT"]).ToString("yyyy/MM/dd") + "'", global.conn, tran).ExecuteNonQuery();
                        }
                    }

                    // R stays empty when no card row had a master row, including when no card rows
                    // were found at all. The refund is then rolled back and UNDOSETT is not run.
                    if (R == "")
                    {
                        tran.Rollback();
                        MessageBox.Show("Card is Not Active", "Card");
                        return;
                    }
                }

                cmd2 = new SqlCommand("UNDOSETT", global.conn, tran);
                cmd2.CommandType = CommandType.StoredProcedure;
                cmd2.Parameters.Add("@uid", SqlDbType.NVarChar).Value = global.objmain.GetUID();
                cmd2.Parameters.Add("@BillNo", SqlDbType.NVarChar).Value = cboundosettleBill.Text;
                cmd2.Parameters.Add("@propertyid", SqlDbType.Int).Value = global.objmain.Get_PropertyId();
                cmd2.Parameters.Add("@POS", SqlDbType.NVarChar).Value = cboundosettlementpos.SelectedValue;
                // The picker's full DateTime, time of day included, is passed as @dt.
                cmd2.Parameters.Add("@dt", SqlDbType.DateTime).Value = dtpundosettlement.Value;
                cmd2.ExecuteNonQuery();
                tran.Commit();

                // Reached only after the commit; it resets the undo-settlement tab.
                btnclearundosettlement_Click(this, new System.EventArgs());

            }
            catch (Exception ex)
            {
                // Connection becomes null once a transaction is committed or rolled back. An error
                // raised after the commit, such as in the clear handler, therefore does not
                // trigger a second rollback.
                if (tran != null && tran.Connection != null) tran.Rollback();
                MessageBox.Show(ex.Message.ToString(), "Error");
            }
        }

        /// <summary>
        /// Opens the one-column bill help for the settlement tab, filtered by date, POS and sts
        /// 'B'. It then runs the bill handler directly so the tab fills at once. With no POS
        /// selected, the filter uses an empty POSID.
        /// </summary>
        private void btnbillhepsett_Click(object sender, EventArgs e)
        {
            string POSID = "";
            if (cboSettPOS.SelectedValue != null)
                POSID = cboSettPOS.SelectedValue.ToString();
            cboSettBillNo.Text = global.objmain.Help_OneColum("POS_Bill_Trn_Data", "Bill_No", "Bill Number", "Bill Help", 100, 100, "DT='" + dtpSettDate.Value.ToString("yyyy/MM/dd") + "' and POSID='" + POSID + "' and sts='B'");
            cboSettBillNo_SelectedIndexChanged(this, new System.EventArgs());
        }

        /// <summary>
        /// Opens the bill help for the update tab, limited to bills of sts 'P' on the chosen date
        /// and POS, and then loads the picked bill. With no POS text it prompts and returns.
        /// </summary>
        private void btnbillhelpupdate_Click(object sender, EventArgs e)
        {
            if (cboupdatepos.Text == "")
            {
                MessageBox.Show("Select POS", "POS");
                return;
            }

            cbobillnoupdate.Text = global.objmain.Help_OneColum("POS_Bill_Trn_DATA", "Bill_No", "Bill Number", "Bill Help", 100, 100, "DT='" + dtpupdatedat.Value.ToString("yyyy/MM/dd") + "' and POSID='" + cboupdatepos.SelectedValue.ToString() + "' and sts='P'");
            cbobillnoupdate_SelectedIndexChanged(this, new System.EventArgs());
        }

        /// <summary>
        /// Lists the settled bill's receipts as the Settlement tab does and puts its settlement
        /// (the amounts of type "B" added up) and its tip ("T") in the fields, to be changed.
        /// </summary>
        private void cbobillnoupdate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Nothing loads until both a POS value and a bill number are present.
            if (cboupdatepos.SelectedValue == null || cbobillnoupdate.Text == "") return;
            // his is "" when the chosen date equals Get_SYSDATE() exactly, else "_HIS", so the
            // receipt table name becomes POS_REC_Trn or POS_REC_Trn_HIS.
            string his = global.objmain.Get_SYSDATE() == dtpupdatedat.Value ? "" : "_HIS";
            SqlDataAdapter slda = new SqlDataAdapter("select a.DT,a.Bill_no,a.Amount,b.SETT_DESC,a.SETT_Typ,a.SETT_Date,a.UID,a.CC_No,a.Remark,a.GCODE from POS_REC_Trn" + his + " a,POS_SETTLEMENT_MST b where a.SETTID=b.ID and a.Bill_No=@billno and a.POSID=@pos and a.dt=@dt", global.conn);
            slda.SelectCommand.Parameters.AddWithValue("@billno", cbobillnoupdate.Text);
            slda.SelectCommand.Parameters.AddWithValue("@pos", cboupdatepos.SelectedValue.ToString());
            slda.SelectCommand.Parameters.AddWithValue("@dt", dtpupdatedat.Value.ToString("yyyy/MM/dd"));
            DataTable dtbl = new DataTable();
            slda.Fill(dtbl);
            grdsettbills.Rows.Clear();
            // Every row not of type 'T' is added into the settlement field, so receipts of 300.00
            // and 150.00 show 450.00. The mode, card number, remark and code fields keep the last
            // such row's values.
            double amount = 0;
            foreach (DataRow row in dtbl.Rows)
            {
                string amt = Convert.ToDouble(row["Amount"]).ToString("0.00");
                bool tip = row["SETT_Typ"].ToString() == "T";
                // A tip row puts its amount in the tip column (index 4) and leaves the amount
                // column blank; other rows do the reverse. Settlement time is shown on a 12-hour
                // clock.
                grdsettbills.Rows.Add(Convert.ToDateTime(row["DT"]).ToString("dd/MM/yyyy"), row["Bill_no"], tip ? "" : amt, row["SETT_DESC"], tip ? amt : "",
                    Convert.ToDateTime(row["SETT_DATE"]).ToString("dd/MM/yyyy"), Convert.ToDateTime(row["SETT_DATE"]).ToString("hh:mm:ss"), row["UID"]);
                if (tip)
                {
                    txttipupdate.Text = amt;
                    // FindStringExact returns -1 when no item has this description, which leaves
                    // the mode combo with no selection.
                    cbosettUpdate.SelectedIndex = cbosettUpdate.FindStringExact(row["SETT_DESC"].ToString());
                    txtccupdate.Text = row["CC_No"].ToString();
                    txtupdateremarktip.Text = row["Remark"].ToString();
                }
                else
                {
                    amount += Convert.ToDouble(row["Amount"]);
                    txtsettupdate.Text = amount.ToString("0.00");
                    cboupdatesett.SelectedIndex = cboupdatesett.FindStringExact(row["SETT_DESC"].ToString());
                    txtupdtcc.Text = row["CC_No"].ToString();
                    txtupdateremark.Text = row["Remark"].ToString();
                    txtcodeupdate.Text = row["GCODE"].ToString();
                }
            }
        }

        /// <summary>
        /// Replaces the bill's receipts with the entered settlement and tip, under the bill's
        /// receipt number. The settlement has to be the bill's amount.
        /// </summary>
        private void btnsettupdateok_Click(object sender, EventArgs e)
        {
            if (cboupdatepos.Text == "")
            {
                MessageBox.Show("select Outlet", "Outlet");
                return;
            }
            if (cbobillnoupdate.Text == "")
            {
                MessageBox.Show("Select Bill Number", "Bill Number");
                return;
            }
            // Empty amount fields are written back as "0" before the checks, so an absent tip
            // counts as zero.
            if (txtsettupdate.Text == "") txtsettupdate.Text = "0";
            if (txttipupdate.Text == "") txttipupdate.Text = "0";
            // A settlement mode is required only when the settlement amount is not zero; the tip
            // mode is checked the same way.
            if (Convert.ToDouble(txtsettupdate.Text) != 0 && cboupdatesett.Text == "")
            {
                MessageBox.Show("Settlement Mode Can't be Blank", "Settlement Mode");
                return;
            }
            if (Convert.ToDouble(txttipupdate.Text) != 0 && cbosettUpdate.Text == "")
            {
                MessageBox.Show("Tip Settlement Mode Can't be Blank", "Settlement Mode");
                return;
            }
            string his = global.objmain.Get_SYSDATE() == dtpupdatedat.Value ? "" : "_HIS";
            // The transaction starts before the try, so the catch can always roll it back; every
            // command below runs under it.
            SqlTransaction tran = global.conn.BeginTransaction();
            try
            {
                SqlCommand cmd = new SqlCommand("select TOTAL from POS_BILL_TRN" + his + " where POSID=@pos and DT=@dt and Bill_No=@billno", global.conn, tran);
                cmd.Parameters.AddWithValue("@billno", cbobillnoupdate.Text);
                cmd.Parameters.AddWithValue("@pos", cboupdatepos.SelectedValue.ToString());
                cmd.Parameters.AddWithValue("@dt", dtpupdatedat.Value.ToString("yyyy/MM/dd"));
                // The bill total must equal the entered settlement exactly: a total of 450 accepts
                // "450.00" but rolls back on "449.99". If no bill row is found, ExecuteScalar
                // gives null, which converts to 0, so only a zero settlement passes.
                if (Convert.ToDouble(cmd.ExecuteScalar()) != Convert.ToDouble(txtsettupdate.Text))
                {
                    tran.Rollback();
                    MessageBox.Show("Settlement Amount Should be Equal to Bill Amount", "Amount");
                    return;
                }
                // The bill's highest receipt number is read before the delete, so the new rows
                // keep that number as @refno.
                cmd.CommandText = "select max(REF_NO) from POS_REC_TRN" + his + " where POSID=@pos and DT=@dt and Bill_No=@billno";
                // Parameters for the insert are added to this command now; the delete below simply
                // does not use the ones it does not reference.
                cmd.Parameters.AddWithValue("@refno", Convert.ToString(cmd.ExecuteScalar()));
                cmd.Parameters.AddWithValue("@pid", global.objmain.Get_PropertyId());
                cmd.Parameters.AddWithValue("@gcode", txtcodeupdate.Text == "" ? (object)DBNull.Value : txtcodeupdate.Text);
                cmd.Parameters.AddWithValue("@uid", global.objmain.GetUID());
                cmd.Parameters.AddWithValue("@ipadd", global.objmain.Get_IPADD());
                // Removes all of the bill's receipts for that POS and date, tip rows included,
                // before the new ones are written.
                cmd.CommandText = "delete from POS_REC_TRN" + his + " where POSID=@pos and DT=@dt and Bill_No=@billno";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "insert into POS_REC_TRN" + his + "(PROPERTY_ID,POSID,DT,BILL_NO,SETTID,Amount,SETT_TYP,GCODE,CC_No,SETT_DATE,UID,IPADD,Remark,REF_NO) values(@pid,@pos,@dt,@billno,@settid,@amount,@type,@gcode,@ccno,getdate(),@uid,@ipadd,@remark,@refno)";
                // One record for the settlement (type 'B') and one for the tip (type 'T'), each
                // holding amount, settlement mode value, card number and remark.
                foreach (object[] rec in new[] {
                    new object[] { "B", txtsettupdate.Text, cboupdatesett.SelectedValue, txtupdtcc.Text, txtupdateremark.Text },
                    new object[] { "T", txttipupdate.Text, cbosettUpdate.SelectedValue, txtccupdate.Text, txtupdateremarktip.Text } })
                {
                    // A zero amount writes no row, so a bill with no tip ends up with only its 'B'
                    // receipt.
                    if (Convert.ToDouble(rec[1]) == 0) continue;
                    // Clone copies the command's text, connection, transaction and parameters, so
                    // each insert adds its own @type, @amount, @settid, @ccno and @remark without
                    // clashing with the previous loop pass.
                    SqlCommand ins = cmd.Clone();
                    ins.Parameters.AddWithValue("@type", rec[0]);
                    ins.Parameters.AddWithValue("@amount", Convert.ToDouble(rec[1]));
                    ins.Parameters.AddWithValue("@settid", rec[2]);
                    ins.Parameters.AddWithValue("@ccno", rec[3]);
                    ins.Parameters.AddWithValue("@remark", rec[4]);
                    ins.ExecuteNonQuery();
                }
                tran.Commit();
            }
            catch (Exception ex)
            {
                // Any failure in the check, delete or inserts rolls back, so the old receipts stay
                // in place.
                tran.Rollback();
                MessageBox.Show(ex.Message.ToString(), "Error");
                return;
            }
            // The log entry is written only after a successful commit, because the catch returns
            // first.
            global.InsertTransactionLog("UPDATE", "Update Settlement", cbobillnoupdate.Text, "", "S", "T");
            btnsettupdateclear_Click(this, new EventArgs());
        }

        /// <summary>
        /// Resets the update tab's bill, amount, mode, card, remark and code fields and empties its
        /// grid; the POS and date are left as they are.
        /// </summary>
        private void btnsettupdateclear_Click(object sender, EventArgs e)
        {
            cbobillnoupdate.Text = "";
            txtcodeupdate.Text = "";
            txtsettupdate.Text = "";
            cboupdatesett.SelectedIndex = -1;
            txtupdtcc.Text = "";
            txtupdateremark.Text = "";
            txttipupdate.Text = "";
            cbosettUpdate.SelectedIndex = -1;
            txtccupdate.Text = "";
            txtupdateremarktip.Text = "";
            grdsettbills.Rows.Clear();
        }

        /// <summary>
        /// Opens the bill help for the cancel tab, filtered on sts 'B' for the chosen date and POS,
        /// and then loads the picked bill. It requires both POS text and a POS value.
        /// </summary>
        private void btnbillhelpcancel_Click(object sender, EventArgs e)
        {
            if (cboCancelPos.Text == "")
            {
                MessageBox.Show("Select Outlet", "Outlet");
                return;
            }

            if (cboCancelPos.SelectedValue != null)
            {
                cboCancelBillNo.Text = global.objmain.Help_OneColum("POS_Bill_Trn_DATA", "Bill_No", "Bill Number", "Bill Help", 100, 100, "DT='" + dtpCancelDate.Value.ToString("yyyy/MM/dd") + "' and POSID='" + cboCancelPos.SelectedValue.ToString() + "' and sts='B'");
                cboCancelBillNo_SelectedIndexChanged(this, new System.EventArgs());
            }
        }

        private void cboupdatepos_Leave(object sender, EventArgs e)
        {
        }

        private void cbobillnoupdate_Leave(object sender, EventArgs e)
        {

        }

        private void cboupdatesett_Leave(object sender, EventArgs e)
        {

        }

        private void cbosettUpdate_Leave(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Resets the highlight, and rejects text typed into the POS combo that matches no list
        /// item (SelectedIndex -1) by clearing it after a message.
        /// </summary>
        private void cboposundo_Leave(object sender, EventArgs e)
        {
            cboposundo.BackColor = Color.White;
            if (cboposundo.Text != "")
            {
                if (Convert.ToInt32(cboposundo.SelectedIndex) == -1)
                {
                    MessageBox.Show("Incorrect POS", "Wrong Input");
                    cboposundo.Text = "";
                }

            }
        }

        /// <summary>
        /// Same check for the undo-cancel bill combo: a number not in its list is cleared.
        /// </summary>
        private void cbobillnoundo_Leave(object sender, EventArgs e)
        {
            cbobillnoundo.BackColor = Color.White;

            if (cbobillnoundo.Text != "")
            {
                if (Convert.ToInt32(cbobillnoundo.SelectedIndex) == -1)
                {
                    MessageBox.Show("Incorrect Bill Number", "Wrong Input");
                    cbobillnoundo.Text = "";

                }
            }
        }

        /// <summary>
        /// Same check for the undo-settlement POS combo.
        /// </summary>
        private void cboundosettlementpos_Leave(object sender, EventArgs e)
        {
            cboundosettlementpos.BackColor = Color.White;
            if (cboundosettlementpos.Text != "")
            {
                if (Convert.ToInt32(cboundosettlementpos.SelectedIndex) == -1)
                {
                    MessageBox.Show("Incorrect POS", "Wrong Input");
                    cboundosettlementpos.Text = "";
                }

            }
        }

        /// <summary>
        /// Same check for the undo-settlement bill combo.
        /// </summary>
        private void cboundosettleBill_Leave(object sender, EventArgs e)
        {
            cboundosettleBill.BackColor = Color.White;
            if (cboundosettleBill.Text != "")
            {
                if (Convert.ToInt32(cboundosettleBill.SelectedIndex) == -1)
                {
                    MessageBox.Show("Incorrect Bill Number", "Wrong Input");
                    cboundosettleBill.Text = "";

                }
            }
        }

        /// <summary>
        /// KeyChar 27 is Escape; the form closes only after the user confirms.
        /// </summary>
        private void frmBillSettlement_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 27)
            {
                DialogResult result1 = MessageBox.Show("Sure to Exit", "Exit", MessageBoxButtons.YesNo);
                if (result1 == DialogResult.Yes)
                    this.Close();
            }

        }

        /// <summary>
        /// F1 opens the bill help. Enter is suppressed so the keystroke goes no further into the
        /// control.
        /// </summary>
        private void cbobillnoupdate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
                btnbillhelpupdate_Click(this, new System.EventArgs());

            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
            }
        }



        /// <summary>
        /// F1 opens the cancel bill help; Enter is suppressed as in the other bill combos.
        /// </summary>
        private void cboCancelBillNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
                btnbillhelpcancel_Click(this, new System.EventArgs());

            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
            }


        }

        /// <summary>
        /// Opens the bill help for the undo-cancel tab, limited to sts 'C' bills on the chosen date
        /// and POS, and then loads the picked bill.
        /// </summary>
        private void btnundobillhelp_Click(object sender, EventArgs e)
        {
            if (cboposundo.Text == "")
            {
                MessageBox.Show("Select POS", "POS");
                return;
            }

            cbobillnoundo.Text = global.objmain.Help_OneColum("POS_Bill_Trn_DATA", "Bill_No", "Bill Number", "Bill Help", 100, 100, "DT='" + dtpundo.Value.ToString("yyyy/MM/dd") + "' and POSID='" + cboposundo.SelectedValue.ToString() + "' and sts='C'");
            cbobillnoundo_SelectedIndexChanged(this, new System.EventArgs());
        }

        private void cbobillnoundo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
                btnundobillhelp_Click(this, new System.EventArgs());

            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Opens the bill help for the undo-settlement tab with sts 'P' and runs the loader above,
        /// so the bill's details appear at once.
        /// </summary>
        private void btnbillhelpundosettlement_Click(object sender, EventArgs e)
        {

            if (cboundosettlementpos.Text == "")
            {
                MessageBox.Show("Select POS", "POS");
                return;
            }

            cboundosettleBill.Text = global.objmain.Help_OneColum("POS_Bill_Trn_DATA", "Bill_No", "Bill Number", "Bill Help", 100, 100, "DT='" + dtpundosettlement.Value.ToString("yyyy/MM/dd") + "' and POSID='" + cboundosettlementpos.SelectedValue.ToString() + "' and sts='P'");
            cboundosettleBill_SelectedIndexChanged(this, new System.EventArgs());
        }

        private void cboundosettleBill_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
                btnbillhelpundosettlement_Click(this, new System.EventArgs());

            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Lets through only control keys, digits and one decimal point. After "12.5" a second "."
        /// is dropped. The three handlers below apply the same rule to their fields.
        /// </summary>
        private void txtSettAmt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }

            // only allow one decimal point
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
        }

        private void txtTipAmt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }

            // only allow one decimal point
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
        }

        private void txtsettupdate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }

            // only allow one decimal point
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
        }

        private void txttipupdate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }

            // only allow one decimal point
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Changing the settlement POS empties the bill list; any error raised by Items.Clear is
        /// ignored.
        /// </summary>
        private void cboSettPOS_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                cboSettBillNo.Items.Clear();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Focus entering each button calls ColorButtonfocus with that button and leaving calls
        /// ColorButton. The update tab's Enter handlers are empty, while its Leave handlers still
        /// call ColorButton.
        /// </summary>
        private void btnOK_Enter(object sender, EventArgs e)
        {
            ColorButtonfocus(btnOK);
        }

        private void btnClearSettlement_Enter(object sender, EventArgs e)
        {
            ColorButtonfocus(btnClearSettlement);
        }

        private void btnclose_Enter(object sender, EventArgs e)
        {
            ColorButtonfocus(btnclose);
        }

        private void btnsettupdateok_Enter(object sender, EventArgs e)
        {

        }

        private void btnsettupdateclear_Enter(object sender, EventArgs e)
        {

        }

        private void btnupdateclose_Enter(object sender, EventArgs e)
        {

        }

        private void btnokCancel_Enter(object sender, EventArgs e)
        {
            ColorButtonfocus(btnokCancel);
        }

        private void btnclearcancel_Enter(object sender, EventArgs e)
        {
            ColorButtonfocus(btnclearcancel);
        }

        private void btncloseCancel_Enter(object sender, EventArgs e)
        {
            ColorButtonfocus(btncloseCancel);
        }

        private void btnokundocancel_Enter(object sender, EventArgs e)
        {
            ColorButtonfocus(btnokundocancel);
        }

        private void btnclearunocancel_Enter(object sender, EventArgs e)
        {
            ColorButtonfocus(btnclearunocancel);
        }

        private void btncloseundocancel_Enter(object sender, EventArgs e)
        {
            ColorButtonfocus(btncloseundocancel);
        }

        private void btnokundosettlement_Enter(object sender, EventArgs e)
        {
            ColorButtonfocus(btnokundosettlement);
        }

        private void btnclearundosettlement_Enter(object sender, EventArgs e)
        {
            ColorButtonfocus(btnclearundosettlement);
        }

        private void btnundosettclose_Enter(object sender, EventArgs e)
        {
            ColorButtonfocus(btnundosettclose);
        }

        private void btnOK_Leave(object sender, EventArgs e)
        {
            ColorButton();
        }

        private void btnClearSettlement_Leave(object sender, EventArgs e)
        {
            ColorButton();
        }

        private void btnclose_Leave(object sender, EventArgs e)
        {
            ColorButton();
        }

        private void btnsettupdateok_Leave(object sender, EventArgs e)
        {
            ColorButton();
        }

        private void btnsettupdateclear_Leave(object sender, EventArgs e)
        {
            ColorButton();
        }

        private void btnupdateclose_Leave(object sender, EventArgs e)
        {
            ColorButton();
        }

        private void btnokCancel_Leave(object sender, EventArgs e)
        {
            ColorButton();
        }

        private void btnclearcancel_Leave(object sender, EventArgs e)
        {
            ColorButton();
        }

        private void btncloseCancel_Leave(object sender, EventArgs e)
        {
            ColorButton();
        }

        private void btnokundocancel_Leave(object sender, EventArgs e)
        {
            ColorButton();
        }

        private void btnclearunocancel_Leave(object sender, EventArgs e)
        {
            ColorButton();
        }

        private void btncloseundocancel_Leave(object sender, EventArgs e)
        {
            ColorButton();
        }

        private void btnokundosettlement_Leave(object sender, EventArgs e)
        {
            ColorButton();
        }

        private void btnclearundosettlement_Leave(object sender, EventArgs e)
        {
            ColorButton();
        }

        private void btnundosettclose_Leave(object sender, EventArgs e)
        {
            ColorButton();
        }

        /// <summary>
        /// Enter in the reason box moves focus to the cancel OK button instead of being typed.
        /// </summary>
        private void txtReason_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                btnokCancel.Focus();
            }
        }

        /// <summary>
        /// Same gradient cell painting as the undo-settlement grid, used for the undo-cancel grid.
        /// </summary>
        private void grdundocanbills_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex != -1 && e.ColumnIndex != -1)
            {
                Brush gridBrush = new System.Drawing.Drawing2D.LinearGradientBrush(e.CellBounds, global.objmain.Get_grdbackcolor(),
                      global.objmain.Get_grdforecolor(), System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal);
                e.Graphics.FillRectangle(gridBrush, e.CellBounds);
                e.Paint(e.CellBounds, DataGridViewPaintParts.Border | DataGridViewPaintParts.ContentForeground);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same gradient cell painting for the update tab's receipt grid.
        /// </summary>
        private void grdsettbills_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex != -1 && e.ColumnIndex != -1)
            {
                Brush gridBrush = new System.Drawing.Drawing2D.LinearGradientBrush(e.CellBounds, global.objmain.Get_grdbackcolor(),
                      global.objmain.Get_grdforecolor(), System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal);
                e.Graphics.FillRectangle(gridBrush, e.CellBounds);
                e.Paint(e.CellBounds, DataGridViewPaintParts.Border | DataGridViewPaintParts.ContentForeground);
                e.Handled = true;
            }
        }

        private void tabPage5_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// A new settlement date reloads the POS list through fillsettPos.
        /// </summary>
        private void dtpSettDate_ValueChanged(object sender, EventArgs e)
        {
            fillsettPos();
        }

        private void txtccNo_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Returns true when POS_CARD_Block has any row for the card number; a null card number is
        /// sent as an empty string.
        /// </summary>
        private bool checkBlockCard(string CardNo)
        {
            bool rr = false;
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = "select * from POS_CARD_Block where card_No=@CardNo";
            cmd.Parameters.AddWithValue("@CardNo", CardNo ?? "");
            cmd.Connection = global.conn;
            SqlDataReader dr = cmd.ExecuteReader();
            if (dr.Read() == true)
            {
                rr = true;
            }
            dr.Dispose();
            cmd.Dispose();
            return rr;
        }

        /// <summary>
        /// Runs only in card mode 'P' with a card number entered. A blocked card is cleared with a
        /// message. Otherwise each matching card master row sets the balance label, the session
        /// field and the guest code, and then the guest name from POS_Guest. With several rows the
        /// last one wins; with none the fields stay as they were. Errors are shown and not
        /// rethrown.
        /// </summary>
        private void txtccNo_Leave(object sender, EventArgs e)
        {
            try
            {
                txtccNo.BackColor = Color.White;
                if (settmode == "P")
                {
                    if (txtccNo.Text != "")
                    {
                        if (checkBlockCard(txtccNo.Text) == true)
                        {
                            MessageBox.Show("Card is Blocked", "Blocked Card");
                            txtccNo.Text = "";
                            return;

                        }
                        SqlDataAdapter da = new SqlDataAdapter("Select * from POS_Card_Master where Card_No=@CardNo", global.conn);
                        da.SelectCommand.Parameters.AddWithValue("@CardNo", txtccNo.Text);
                        DataSet ds = new DataSet();
                        da.Fill(ds);
                        foreach (DataRow Srow in ds.Tables[0].Rows)
                        {
                            lblBalance.Text = Convert.ToDouble(Srow["Balance"]).ToString("0.00");
                            session = Srow["Session"].ToString();
                            txtcode.Text = Srow["Guest"].ToString();

                            // The reader opens only after Fill has finished with the connection,
                            // so the two do not overlap on global.conn.
                            SqlCommand cmd = new SqlCommand();
                            cmd.CommandText = "select * from POS_Guest where ID=@ID";
                            cmd.Parameters.AddWithValue("@ID", txtcode.Text);
                            cmd.Connection = global.conn;
                            SqlDataReader dr = cmd.ExecuteReader();
                            if (dr.Read() == true)
                            {
                                txtDescription.Text = dr["GuestName"].ToString();
                            }
                            dr.Dispose();
                            cmd.Dispose();


                        }

                    }

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error");
            }



        }

        private void txtupdtcc_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Input fields take the highlight colour 238,248,194 while focused and return to white on
        /// leave.
        /// </summary>
        private void txtSettAmt_Enter(object sender, EventArgs e)
        {
            txtSettAmt.BackColor = Color.FromArgb(238, 248, 194);
        }

        private void txtSettAmt_Leave(object sender, EventArgs e)
        {
            txtSettAmt.BackColor = Color.White;
        }

        private void cboSettMode_Enter(object sender, EventArgs e)
        {
            cboSettMode.BackColor = Color.FromArgb(238, 248, 194);
        }

        private void txtSettRemark_Enter(object sender, EventArgs e)
        {
            txtSettRemark.BackColor = Color.FromArgb(238, 248, 194);
        }

        private void txtSettRemark_Leave(object sender, EventArgs e)
        {
            txtSettRemark.BackColor = Color.White;
        }

        private void txtccNo_Enter(object sender, EventArgs e)
        {
            txtccNo.BackColor = Color.FromArgb(238, 248, 194);
        }

        private void txtTipAmt_Enter(object sender, EventArgs e)
        {
            txtTipAmt.BackColor = Color.FromArgb(238, 248, 194);
        }

        private void txtTipAmt_Leave(object sender, EventArgs e)
        {
            txtTipAmt.BackColor = Color.White;
        }

        private void cboSettModeTip_Enter(object sender, EventArgs e)
        {
            cboSettModeTip.BackColor = Color.FromArgb(238, 248, 194);
        }

        private void txtRemarkTip_Enter(object sender, EventArgs e)
        {
            txtRemarkTip.BackColor = Color.FromArgb(238, 248, 194);
        }

        private void txtRemarkTip_Leave(object sender, EventArgs e)
        {
            txtRemarkTip.BackColor = Color.White;
        }

        private void txtCCNoTip_Enter(object sender, EventArgs e)
        {
            txtCCNoTip.BackColor = Color.FromArgb(238, 248, 194);
        }

        private void txtCCNoTip_Leave(object sender, EventArgs e)
        {
            txtCCNoTip.BackColor = Color.White;
        }

        private void cboupdatepos_Enter(object sender, EventArgs e)
        {

        }

        private void txtsettupdate_Enter(object sender, EventArgs e)
        {

        }

        private void txtsettupdate_Leave(object sender, EventArgs e)
        {

        }
    }
}
