/*
 * Runs the settlement, bill cancellation and undo-cancellation screens for an outlet's bills, all
 * through the shared connection global.conn. On each tab the user picks an outlet and a date, and
 * that date picks the tables: the live POS_* tables when it equals Get_SYSDATE(), otherwise their
 * _HIS copies. Choosing a bill fills the tab's fields and grids. OK then checks the inputs and
 * changes the database: OSSETTN records settlement and tip rows, BillCancellation or
 * BillComplimentary changes a bill, and a set of SQL updates restores a cancelled bill. After a
 * successful change the tab is cleared.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient ;
using System.IO;
using System.Net.Mail;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using System.Drawing.Drawing2D;

using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared ;



namespace Restaurant
{
    public partial class frmBillSettlement : Form
    {

        /// <summary>
        /// Highlights the box and lists the outlet's billed ('B') bills for the chosen date, so the
        /// user can only pick bills still open for settlement.
        /// </summary>
        private void cboSettBillNo_Enter(object sender, EventArgs e)
        {
            // Any failure here is swallowed, so the combo keeps whatever list it had before.
            try
            {
                cboSettBillNo.BackColor = Color.FromArgb(238, 248, 194);
                DataTable dtbl = new DataTable();

                SqlDataAdapter slda;
                // Whole DateTime values are compared, so the live table is read only when the
                // picker holds exactly what Get_SYSDATE returns. Any other value, even the same
                // day at another time, reads POS_BILL_TRN_HIS.
                if (global.objmain.Get_SYSDATE() == dtpSettDate.Value)
                {
                    try
                    {
                    // Without an outlet there is nothing to filter on, so the bill list is left as
                    // it is.
                    if (cboSettPOS.SelectedValue != null) 
                    { 
                    slda = new SqlDataAdapter("Select Bill_No from POS_BILL_TRN where STS='B' and dt=@dt and POSID=@pos order by Bill_No", global.conn);
                    // The date goes in as a "yyyy/MM/dd" string and SQL Server converts it when
                    // comparing with dt. The same format is used by every query on this form.
                    slda.SelectCommand.Parameters.AddWithValue("@dt", dtpSettDate.Value.ToString("yyyy/MM/dd"));
                    slda.SelectCommand.Parameters.AddWithValue("@pos", cboSettPOS.SelectedValue.ToString());
                    slda.Fill(dtbl);
                    // Binding a non-empty table selects its first bill, which raises
                    // SelectedIndexChanged and loads that bill.
                    cboSettBillNo.DataSource = dtbl;
                    cboSettBillNo.DisplayMember = "Bill_No";
                    cboSettBillNo.ValueMember = "Bill_No";

                    }
                    }
                    catch
                    {

                    }
                }
                else
                {
                    if (cboSettPOS.SelectedValue != null)
                    {
                        try
                        {

                            // This repeats the outer check, so the history list is built only with
                            // an outlet selected.
                            if (cboSettPOS.SelectedValue != null)
                            {
                        slda = new SqlDataAdapter("Select Bill_No from POS_BILL_TRN_HIS where STS='B' and dt=@dt  and POSID=@pos order by Bill_No", global.conn);
                        slda.SelectCommand.Parameters.AddWithValue("@dt", dtpSettDate.Value.ToString("yyyy/MM/dd"));
                        slda.SelectCommand.Parameters.AddWithValue("@pos", cboSettPOS.SelectedValue.ToString());
                        slda.Fill(dtbl);
                        cboSettBillNo.DataSource = dtbl;
                        cboSettBillNo.DisplayMember = "Bill_No";
                        cboSettBillNo.ValueMember = "Bill_No";
                        // For a past date no bill is preselected, so nothing loads until the user
                        // picks one.
                        cboSettBillNo.SelectedIndex = -1;

                    }


                        }
                        catch
                        {

                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Makes Enter act like Tab across the form. The form sees keys typed in its child controls
        /// only when KeyPreview is on.
        /// </summary>
        private void frmBillSettlement_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // GetNextControl returns null past the last control in tab order, and in that case
                // focus stays where it is.
                Control control = GetNextControl(this.ActiveControl, true);
                if (control != null) control.Focus();
            }
        }

        /// <summary>
        /// Highlights the box and lists the billed bills of the cancel tab's outlet and date,
        /// reading live or history tables as the settlement list does.
        /// </summary>
        private void cboCancelBillNo_Enter(object sender, EventArgs e)
        {

            try
            {
                cboCancelBillNo.BackColor = Color.FromArgb(238, 248, 194);
                DataTable dtbl = new DataTable();
                SqlDataAdapter slda;
                // The date test works as on the settlement tab: only an exact match with
                // Get_SYSDATE reads the live table.
                if (global.objmain.Get_SYSDATE() == dtpCancelDate.Value)
                {
                    slda = new SqlDataAdapter("Select Bill_No from POS_BILL_TRN where STS='B' and dt=@dt and POSID=@pos order by Bill_No", global.conn);
                    slda.SelectCommand.Parameters.AddWithValue("@dt", dtpCancelDate.Value.ToString("yyyy/MM/dd"));
                    // No outlet means SelectedValue is null, so ToString throws; the catch below
                    // swallows it and the list stays unchanged.
                    slda.SelectCommand.Parameters.AddWithValue("@pos", cboCancelPos.SelectedValue.ToString());
                    slda.Fill(dtbl);
                    cboCancelBillNo.DataSource = dtbl;
                    cboCancelBillNo.DisplayMember = "Bill_No";
                    cboCancelBillNo.ValueMember = "Bill_No";
                }
                else
                {
                    slda = new SqlDataAdapter("Select Bill_No from POS_BILL_TRN_HIS where STS='B' and dt=@dt  and POSID=@pos  order by Bill_No", global.conn);
                    slda.SelectCommand.Parameters.AddWithValue("@dt", dtpCancelDate.Value.ToString("yyyy/MM/dd"));
                    slda.SelectCommand.Parameters.AddWithValue("@pos", cboCancelPos.SelectedValue.ToString());
                    slda.Fill(dtbl);
                    cboCancelBillNo.DataSource = dtbl;
                    cboCancelBillNo.DisplayMember = "Bill_No";
                    cboCancelBillNo.ValueMember = "Bill_No";
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Loads the chosen bill for cancelling. It fills the amount, time and user from the bill
        /// row, the table and covers from its order, and the grid with every item line across the
        /// bill's orders.
        /// </summary>
        private void cboCancelBillNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            SqlCommand cmd = new SqlCommand();

            // Each query below filters by outlet, so nothing is looked up until an outlet is
            // chosen.
            if (cboCancelPos.Text == "") 
            {
                MessageBox.Show("Select POS", "POS");
                return;
            }

            if (global.objmain.Get_SYSDATE() == dtpCancelDate.Value)
            {
                cmd.CommandText = "select * from POS_BILL_TRN where posid=@pos and Bill_No=@billno and dt=@dt";
                cmd.Connection = Restaurant.global.conn;
            }
            else
            {
                cmd.CommandText = "select * from POS_BILL_TRN_HIS where posid=@pos and Bill_No=@billno and dt=@dt";
                cmd.Connection = Restaurant.global.conn;
            }
            // These parameters stay on cmd, so the order query further down reuses the same
            // outlet, bill and date.
            cmd.Parameters.AddWithValue("@pos", Convert.ToString(cboCancelPos.SelectedValue));
            cmd.Parameters.AddWithValue("@billno", cboCancelBillNo.Text);
            cmd.Parameters.AddWithValue("@dt", dtpCancelDate.Value.ToString("yyyy/MM/dd"));
            // ExecuteReader needs global.conn to be open already; unlike the adapters, it does not
            // open the connection itself.
            SqlDataReader objread = cmd.ExecuteReader();
            if (objread.Read())
            {
                // The total is shown with two decimals, for example 1180.5 as "1180.50".
                txtBillAmountCancel.Text = Convert.ToDouble(objread["Total"]).ToString("0.00");
                // "hh" is the 12-hour clock with no AM/PM marker, so 14:05:09 shows as 02:05:09.
                txtTimeCancel.Text = Convert.ToDateTime(objread["Time"].ToString()).ToString("hh:mm:ss");
                txtUidcancel .Text = objread["UID"].ToString();
                objread.Dispose();
                cmd.Dispose();

                // Only the first order row is read, so a bill with several orders shows the table
                // and covers of whichever row comes back first.
                if (global.objmain.Get_SYSDATE() == dtpCancelDate.Value)
                {
                    cmd.CommandText = "Select Tbl,Pax from POS_ORDER_TRN where Bill_No=@billno and dt=@dt and posid=@pos";
                    cmd.Connection = Restaurant.global.conn;
                    objread = cmd.ExecuteReader();
                    if (objread.Read())
                    {
                        txtTableCancel.Text = objread["Tbl"].ToString();
                        txtCoversCancel.Text = objread["Pax"].ToString();
                    }
                    objread.Dispose();
                     cmd.Dispose();
                }
                else
                {
                    cmd.CommandText  = "Select Tbl,Pax from POS_ORDER_TRN_HIS where Bill_No=@billno and dt=@dt and posid=@pos";
                    cmd.Connection = Restaurant.global.conn;
                    objread = cmd.ExecuteReader();
                    if (objread.Read())
                    {
                        txtTableCancel.Text = objread["Tbl"].ToString();
                        txtCoversCancel.Text = objread["Pax"].ToString();
                    }
                    objread.Dispose();
                    cmd.Dispose();
                }
            }
            // When no bill row matched, this is where the first reader is released. The item grid
            // below is then rebuilt empty.
            objread.Dispose();
            cmd.Dispose();
            SqlDataAdapter slda ;
            // This join gives one row for each item line on each order of the bill, matched on
            // bill, outlet and date and then on order number.
            if (global.objmain.Get_SYSDATE() == dtpCancelDate.Value)
                slda = new SqlDataAdapter("select * from POS_Bill_Trn a,POS_ORDER_TRN b , POS_ITEM_TRN c where a.Bill_No=b.Bill_No and a.posid=b.posid and a.DT=b.DT and b.ORDER_No=c.ORDER_NO and b.posid=c.posid and b.DT=c.DT and a.Bill_No=@billno and a.posid=@pos and a.dt=@dt", global.conn);
            else
                slda = new SqlDataAdapter("select * from POS_Bill_Trn_His a,POS_ORDER_TRN_His b , POS_ITEM_TRN_His c where a.Bill_No=b.Bill_No and a.posid=b.posid and a.DT=b.DT and b.ORDER_No=c.ORDER_NO and b.posid=c.posid and b.DT=c.DT and a.Bill_No=@billno and a.posid=@pos and a.dt=@dt", global.conn);
            slda.SelectCommand.Parameters.AddWithValue("@billno", cboCancelBillNo.Text);
            slda.SelectCommand.Parameters.AddWithValue("@pos", cboCancelPos.SelectedValue.ToString());
            slda.SelectCommand.Parameters.AddWithValue("@dt", dtpCancelDate.Value.ToString("yyyy/MM/dd"));
            DataSet  dst = new DataSet();
            slda.Fill(dst);
            // s is the running line number shown in the first grid column.
            int s = 1;
            grdcancel.Rows.Clear();
            foreach (DataRow row in dst.Tables[0].Rows)
            {
                // Rows[0] is cloned after the grid is cleared, so the grid must still hold its
                // new-row placeholder; with no rows, Rows[0] throws. The clone supplies a row with
                // the grid's own cell types.
                var wrow = (DataGridViewRow)grdcancel.Rows[0].Clone();
                wrow.Cells[0].Value = s;
                wrow.Cells[1].Value = row["ITEMid"].ToString();
                // Runs one lookup query per line to get the display name, which for an open item
                // is the name it was ordered under.
                wrow.Cells[2].Value = finditemName(Convert.ToInt32(row["ITEMID"]), row["POSID"].ToString(), row["Order_No"].ToString(),row["S_NO"].ToString());
                wrow.Cells[3].Value = "";
                wrow.Cells[4].Value = row["ITEM_QTY"].ToString();
                wrow.Cells[5].Value = Convert.ToDouble(row["ITEM_RATE"].ToString()).ToString("0.00");
                // The amount is rate times quantity, for example 120 × 2.5 = "300.00".
                wrow.Cells[6].Value = (Convert.ToDouble(row["ITEM_RATE"]) * Convert.ToDouble(row["ITEM_QTY"])).ToString("0.00");
                wrow.Cells[7].Value = row["ITEM_REMARK"].ToString();
                grdcancel.Rows.Add(wrow);
                s++;
            }
        }


        /// <summary>
        /// Enter jumps straight to the settlement amount, and SuppressKeyPress stops the combo from
        /// handling the key as well.
        /// </summary>
        private void cboSettBillNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtSettAmt.Focus();
                e.SuppressKeyPress = true;
            }
            // F1 runs btnbillhepsett_Click as if its button had been clicked.
            if (e.KeyCode == Keys.F1) btnbillhepsett_Click(this, new EventArgs());
            
        }


        /// <summary>
        /// Enter goes to the next field the current settlement type needs: the room number when the
        /// room panel is shown, then the tip amount when that group is visible, otherwise OK.
        /// </summary>
        private void txtccNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (panelroom.Visible)
                {
                    txtroomNo.Focus();
                }
                else
                {
                    if (groupBox2.Visible)
                        txtTipAmt.Focus();
                    else
                        btnOK.Focus();
                }
                e.SuppressKeyPress = true;
            }
            
        }

        private void txtCCNoTip_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btnOK.Focus();
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Resets the settlement tab for the next bill. It hides the card/code panel and clears
        /// every amount, mode, card, remark and bill detail field.
        /// </summary>
        private void btnClearSettlement_Click(object sender, EventArgs e)
        {
            panel1.Visible = false;
            lblBalance.Text = "";
            txtcode.Text = "";
            txtDescription.Text = "";
            cboSettBillNo.Text = "";
            cboSettMode.Text = "";
            txtSettAmt.Text = "";
            txtSettBalAmt.Text = "";
            txtccNo.Text = "";
            txtSettRemark.Text = "";
            txtTipAmt.Text = "";
            cboSettModeTip.Text = "";
            txtCCNoTip.Text = "";
            txtRemarkTip.Text = "";
            txtSettTable.Text = "";
            txtSettTime.Text = "";
            txtSettUid.Text = "";
            // With a single outlet, that outlet's name is put back so the user does not have to
            // pick it again.
            if (global.objmain.Get_POSCOUNT() == 1) cboSettPOS.Text = global.objmain.Get_strPosName();
            cboSettBillNo.Focus();
            // Focusing the bill box raises its Enter handler, which rebinds the list and may
            // select a bill. Clearing the text again afterwards leaves the box empty.
            cboSettBillNo.Text = "";
        }

        /// <summary>
        /// Empties the cancel tab and its item grid. As on the settlement tab, the only outlet is
        /// filled back in when there is just one.
        /// </summary>
        private void btnclearcancel_Click(object sender, EventArgs e)
        {
            cboCancelBillNo.Text = "";
            cboCancelPos.Text = "";
            txtTableCancel.Text = "";
            txtTimeCancel.Text = "";
            txtReason.Text = "";
            txtCoversCancel.Text = "";
            txtUidcancel.Text = "";
            if (global.objmain.Get_POSCOUNT() == 1) cboCancelPos.Text = global.objmain.Get_strPosName();
            grdcancel.Rows.Clear();

        }
        /// <summary>
        /// Checks the settlement form and then posts it. A settlement row and/or a tip row goes
        /// into the table from global.Settlement(), and OSSETTN receives that table along with the
        /// user, room, property, outlet, date and client IP. Any exception, including a
        /// FormatException from non-numeric amount text, is shown in the catch at the end.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                SqlCommand cmd = new SqlCommand();
                if (txtSettAmt.Text == "") txtSettAmt.Text = "0";
                if (txtSettBalAmt.Text == "") txtSettBalAmt.Text = "0";
                if (cboSettBillNo.Text == "")
                {
                    MessageBox.Show("Select Bill Number","Bill Number");
                    cboSettBillNo.Focus();
                    return;
                }
                // The balance is what is still unpaid on the bill. With a balance of 500.00, an
                // amount of 600 is refused and 500 is accepted.
                if (Convert.ToDouble(txtSettAmt.Text) > Convert.ToDouble(txtSettBalAmt.Text))
                {
                    MessageBox.Show("Settlement Amount Can't be Greater Than Balance Amount", "Amount");
                    return; 
                }
                // settmode comes from the chosen mode's SETT_TYP. Each of the checks below applies
                // only to its own type.
                if (settmode  == "P")
                {
                    if (txtccNo.Text == "")
                    {
                        MessageBox.Show("Enter Card Number", "Card Number");
                        txtccNo.Focus();
                        return;
                    }
                    // A blank card balance counts as 0, so any positive amount then fails the
                    // balance check.
                    if (lblBalance.Text == "") lblBalance.Text = "0";
                      if (Convert.ToDouble(lblBalance.Text) < Convert.ToDouble(txtSettAmt.Text))
                    {
                        MessageBox.Show("Insufficient Card Balance", "Insufficient Card Balance");
                        return;
                    }
                }
                // Types "A" and "B" both need a code in txtcode; only the message differs.
                if (settmode == "A")
                {
                    if (txtcode.Text == "")
                    {
                        MessageBox.Show("Select Guest/Buyer Code", "Guest/Buyer Code");
                        txtcode.Focus();
                        return;
                    }
                }
                if (settmode == "B")
                {
                    if (txtcode.Text == "")
                    {
                        MessageBox.Show("Select Company Code", "Company Code");
                        txtcode.Focus();
                        return;
                    }
                }
                // A room settlement needs the room number and the guest name shown for that room.
                if (settmode == "S")
                {
                    if (txtroomNo.Text == "")
                    {
                        MessageBox.Show("Room No. Can't be Blank", "Room No.");
                        txtroomNo.Focus();
                        return;
                    }
                    if (lblRoomGuest.Text == "")
                    {
                        MessageBox.Show("Guest Name Can't be Blank", "Guest Name");
                        return;
                    }
                }

                // A blank tip is posted as zero, so only a tip row is skipped.
                if (txtTipAmt.Text == "")
                {
                    txtTipAmt.Text = "0";
                }
                if (cboSettPOS.Text == "")
                {
                    MessageBox.Show("Settlement Outlet Can't be Blank", "POS");
                    cboSettPOS.Focus();
                    return;
                }
                if (cboSettBillNo.Text == "")
                {
                    MessageBox.Show("Bill No Can't be Blank", "Bill No");
                    cboSettBillNo.Focus();
                    return;

                }
                // A settlement mode is needed only when there is an amount to settle, and a tip
                // mode only when there is a tip.
                if (Convert.ToDouble(txtSettAmt.Text) != 0)
                {
                    if (cboSettMode.Text == "")
                    {
                        MessageBox.Show("Settlement Mode Can't be Blank", "Settlement Mode");
                        cboSettMode.Focus();
                        return;
                    }
                }
                if (Convert.ToDouble(txtTipAmt.Text) != 0)
                {
                    if (cboSettModeTip.Text == "")
                    {
                        MessageBox.Show("Tip Settlement Mode Can't be Blank", "Settlement Mode");
                        cboSettModeTip.Focus();
                        return;
                    }
                }





                DataTable tmpsett = global.Settlement();
                // Each non-zero amount adds its own row. For a 400 settlement with a 50 tip, two
                // rows are added: Type "B" with Tender 400 and Type "T" with Tender 50, and both
                // carry BillAmt 400.
                if (Convert.ToDouble(txtSettAmt.Text) != 0)
                {
                    DataRow row = tmpsett.NewRow();
                    row["Bill_No"] = cboSettBillNo.Text;
                    row["Tender"] = Convert.ToDouble(txtSettAmt.Text);
                    row["SETT_Code"] = cboSettMode.SelectedValue;
                    row["Card_No"] = txtccNo.Text;
                    row["Remark"] = txtSettRemark.Text;
                    row["Type"] = "B";
                    row["BillAmt"] = Convert.ToDouble(txtSettAmt.Text);
                    // GuestID is set only when a code was given; otherwise the column keeps its
                    // default.
                    if (txtcode.Text != "") row["GuestID"] = txtcode.Text;
                    tmpsett.Rows.Add(row);
                }
                if (Convert.ToDouble(txtTipAmt.Text) != 0)
                {
                    DataRow row = tmpsett.NewRow();
                    row["Bill_No"] = cboSettBillNo.Text;
                    row["Tender"] = Convert.ToDouble(txtTipAmt.Text);
                    row["SETT_Code"] = cboSettModeTip.SelectedValue;
                    // The tip row reuses the settlement card number and remark; txtRemarkTip does
                    // not go into either row.
                    row["Card_No"] = txtccNo.Text;
                    row["Remark"] = txtSettRemark.Text;
                    row["Type"] = "T";
                    row["BillAmt"] = Convert.ToDouble(txtSettAmt.Text);
                    tmpsett.Rows.Add(row);
                }
                SqlCommand cmdstmt = new SqlCommand("OSSETTN", global.conn);
                cmdstmt.CommandType = CommandType.StoredProcedure;
                cmdstmt.Parameters.Add("@uid", SqlDbType.NVarChar).Value = global.objmain.GetUID();
                cmdstmt.Parameters.Add("@GFlag", SqlDbType.NVarChar).Value = "G";
                cmdstmt.Parameters.Add("@room", SqlDbType.NVarChar).Value = txtroomNo.Text;
                cmdstmt.Parameters.Add("@Propertyid", SqlDbType.Int).Value = global.objmain.getPropertyID();
                // The outlet ID is given as a string to an Int parameter, and it is converted to
                // int when the command runs.
                cmdstmt.Parameters.Add("@pos", SqlDbType.Int).Value = cboSettPOS.SelectedValue.ToString();
                cmdstmt.Parameters.Add("@dt", SqlDbType.DateTime).Value = dtpSettDate.Value;
                cmdstmt.Parameters.Add("@IPADD", SqlDbType.NVarChar).Value = global.objmain.Get_IPADD();
                // AddWithValue with a DataTable makes SqlClient send it as a table-valued
                // parameter, so the table's columns must match what OSSETTN expects.
                cmdstmt.Parameters.AddWithValue("@tmpsett", tmpsett);
                cmdstmt.ExecuteNonQuery();
                // The grid is reloaded before the clear because bindgridsettlement reads
                // cboSettBillNo.Text, which the clear empties; the other order would skip the
                // reload.
                bindgridsettlement();
                btnClearSettlement_Click(this, new EventArgs());

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Settlement");
            }
        }
        

        /// <summary>
        /// Fills the settlement grid with the receipts recorded for the chosen bill, outlet and
        /// date, joined to POS_SETTLEMENT_MST for each mode's description.
        /// </summary>
        private void bindgridsettlement()
        {
            if (cboSettPOS.SelectedValue == null) return;
            // With no bill chosen, the grid is not cleared, so any earlier rows stay on screen.
            if (cboSettBillNo.Text.ToString() != "")
            {
                SqlDataAdapter slda;
                if (global.objmain.Get_SYSDATE() == dtpSettDate.Value)
                {
                    slda = new SqlDataAdapter("select a.DT,a.Bill_no,a.Amount,b.SETT_DESC,a.SETT_Typ,a.SETT_Date,a.UID from POS_REC_Trn a,POS_SETTLEMENT_MST b where a.SETTID=b.ID and a.Bill_No=@billno and a.POSID=@pos and a.dt=@dt", global.conn);

                }
                else
                {
                    slda = new SqlDataAdapter("select a.DT,a.Bill_no,a.Amount,b.SETT_DESC,a.SETT_Typ,a.SETT_Date,a.UID from POS_REC_Trn_HIS a,POS_SETTLEMENT_MST b where a.SETTID=b.ID and a.Bill_No=@billno and a.POSID=@pos and a.dt=@dt", global.conn);

                }
                slda.SelectCommand.Parameters.AddWithValue("@billno", cboSettBillNo.Text);
                slda.SelectCommand.Parameters.AddWithValue("@pos", cboSettPOS.SelectedValue.ToString());
                slda.SelectCommand.Parameters.AddWithValue("@dt", dtpSettDate.Value.ToString("yyyy/MM/dd"));
                DataSet dst = new DataSet();
                slda.Fill(dst);
                grdsettlement.Rows.Clear();
                foreach (DataRow row in dst.Tables[0].Rows)
                {
                    // As in the cancel grid, Rows[0] must exist after Clear for the clone to work.
                    var wrow = (DataGridViewRow)grdsettlement.Rows[0].Clone();
                    wrow.Cells[0].Value = Convert.ToDateTime(row["DT"].ToString()).ToString("dd/MM/yyyy");
                    wrow.Cells[1].Value = row["Bill_no"].ToString();
                    // Bill receipts ('B') show their amount in column 2 and tips ('T') in column
                    // 4. A row of any other type leaves both columns blank.
                    if (row["SETT_Typ"].ToString() == "B")
                    {
                        wrow.Cells[2].Value = Convert.ToDouble(row["Amount"]).ToString("0.00");
                     }
                    else
                        wrow.Cells[2].Value = "";
                    wrow.Cells[3].Value = row["SETT_DESC"].ToString();
                    if(row["SETT_Typ"].ToString()=="T")
                        wrow.Cells[4].Value = Convert.ToDouble(row["Amount"]).ToString("0.00");
                    else
                        wrow.Cells[4].Value = ""; 
                    wrow.Cells[5].Value = Convert.ToDateTime (row["SETT_DATE"]).ToString("dd/MM/yyyy");
                    // The receipt time uses the 12-hour "hh" form with no AM/PM marker.
                    wrow.Cells[6].Value = Convert.ToDateTime(row["SETT_DATE"]).ToString("hh:mm:ss");
                    wrow.Cells[7].Value = row["UID"].ToString();
                    grdsettlement.Rows.Add(wrow);
                }
            }
        }

        /// <summary>
        /// Cancels the chosen bill or turns it complimentary. The checks run in order: outlet,
        /// bill, reason, then the OTP check when it is configured. Only after all of them does the
        /// database change.
        /// </summary>
        private void btnokCancel_Click(object sender, EventArgs e)
        {
            if (cboCancelPos.Text == "")
            {
                MessageBox.Show("POS Can't be Blank", "POS");
                cboCancelPos.Focus();
            }
           
                   else if (cboCancelBillNo.Text == "")
                    {
                        MessageBox.Show("Bill No Can't be Blank", "Bill No");
                        cboCancelBillNo.Focus();
                    }
                    else if (txtReason.Text == "")
                    {
                        MessageBox.Show("Reason Can't be Blank", "Reason");
                        txtReason.Focus();
                    }
                    else
                    {
                        // These three settings are read from POS_config. When there are several
                        // rows, the last row with a non-blank value wins for each setting.
                        bool Otp_Auth = false;
                        bool Otp_Operation = false;
                        string Otp_Mobile = "";
                        DataSet dst = global.GetDataset("select * from POS_config", "tbl");
                        foreach (DataRow row in dst.Tables[0].Rows)
                        {
                            if (row["Otp_Auth"].ToString() != "") Otp_Auth = Convert.ToBoolean(row["Otp_Auth"]);
                            if (row["Otp_Operation"].ToString() != "")
                            {

                                // The stored value is decrypted and split on '#'. The second
                                // field, read as an integer, turns the OTP step on when it is
                                // non-zero, so the decrypted text must have at least two parts.
                                string dd = global.objmain.Decrypt_Password(row["Otp_Operation"].ToString());
                                string[] str = dd.Split('#');
                                Otp_Operation = Convert.ToBoolean(Convert.ToInt32(str[1]));


                            }
                            // The mobile list is stored encrypted and holds comma-separated
                            // numbers.
                            if (row["Otp_Mobile"].ToString() != "") Otp_Mobile = global.objmain.Decrypt_Password(row["Otp_Mobile"].ToString());
                        }

                        string Otp = "";
                        // No OTP is generated or asked for unless Otp_Auth is on. With Otp_Auth on
                        // and Otp_Operation off, a code is made but never sent or checked.
                        if (Otp_Auth)
                        {
                            // Generate a random number between 0 and 999999 (inclusive)
                            byte[] randomBytes = new byte[4];
                            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
                            {
                                rng.GetBytes(randomBytes);
                            }
                            // Four random bytes make a number from 0 to 4294967295, and the
                            // remainder by 1000000 keeps six digits. For example, 4000000123 gives
                            // 123, which D6 pads to "000123".
                            Otp = (BitConverter.ToUInt32(randomBytes, 0) % 1000000).ToString("D6");
                            if (Otp_Operation)
                            {
                                // The same code is sent to each number in turn, and the keypad
                                // asks for it after each send. With two numbers the user must
                                // enter it twice.
                                string[] n = Otp_Mobile.Split(',');
                                foreach (string no in n)
                                {

                                    global.sendWhatsappBillCancel(no, global.objmain.getCompName(), cboCancelBillNo.Text, txtBillAmountCancel.Text, global.objmain.GetUID(), txtReason.Text, Otp);

                                    // Clearing the keypad value first means a value left over from
                                    // an earlier keypad use cannot match the code.
                                    global.objmain.Set_NumkeyVal("");
                                    frmnumberkeyPad objfrmnumberkeyPad = new frmnumberkeyPad();
                                    global.objmain.Set_TrnType("OTP");
                                    global.objmain.Set_Numkey("OTP");
                                    objfrmnumberkeyPad.ShowDialog();

                                    // A wrong code stops the whole operation before anything is
                                    // written.
                                    if (Otp == global.objmain.Get_NumkeyVal())
                                    { }
                                    else
                                    {
                                        MessageBox.Show("Incorrect Otp", "Try Again..");
                                        return;
                                    }
                                }
                            }
                        }

                        SqlTransaction tran = null;
                        try
                        {
                            // The complimentary path runs BillComplimentary on its own, with no
                            // transaction, under the NC type chosen in the dialog.
                            if (chkChangeBilltoComplimentary.Checked)
                            {
                                string comp = "";
                                frmselectNCType frm = new frmselectNCType();
                                frm.ShowDialog();
                                // The dialog returns its choice through Get_ReturnValue. Closing
                                // it without a choice leaves the value empty and stops here.
                                comp = global.objmain.Get_ReturnValue();
                                if (comp == "")
                                {
                                    MessageBox.Show("Select NC Type", "NC Type");
                                    return;
                                }
                                // A value over 50 characters is cut to its first 49; a
                                // 60-character type is sent as 49 characters.
                                if (comp.Length > 50) comp = comp.Substring(0, 49);
                                SqlCommand cmd = new SqlCommand("BillComplimentary", global.conn);
                                cmd.CommandType = CommandType.StoredProcedure;
                                cmd.Parameters.Add("@IPADD", SqlDbType.NVarChar).Value = global.objmain.Get_IPADD();
                                cmd.Parameters.Add("@uid", SqlDbType.NVarChar).Value = global.objmain.GetUID();
                                cmd.Parameters.Add("@BillNo", SqlDbType.NVarChar).Value = cboCancelBillNo.Text;
                                cmd.Parameters.Add("@propertyid", SqlDbType.Int).Value = global.objmain.Get_PropertyId();
                                cmd.Parameters.Add("@POS", SqlDbType.NVarChar).Value = cboCancelPos.SelectedValue;
                                cmd.Parameters.Add("@Remark", SqlDbType.NVarChar).Value = txtReason.Text;
                                cmd.Parameters.Add("@dt", SqlDbType.DateTime).Value = dtpCancelDate.Value;
                                cmd.Parameters.Add("@compguest", SqlDbType.NVarChar).Value = comp;
                                cmd.ExecuteNonQuery();
                            }
                            else
                            {

                                bool stockOnline = global.StockOnline;
                                // BeginTransaction needs an open connection. While the transaction
                                // is open, every command on global.conn must be given tran, as
                                // both commands below are.
                                tran = global.conn.BeginTransaction();
                                SqlCommand cmd = new SqlCommand("BillCancellation", global.conn, tran);
                                cmd.CommandType = CommandType.StoredProcedure;

                                cmd.Parameters.Add("@uid", SqlDbType.NVarChar).Value = global.objmain.GetUID();
                                cmd.Parameters.Add("@BillNo", SqlDbType.NVarChar).Value = cboCancelBillNo.Text;
                                cmd.Parameters.Add("@propertyid", SqlDbType.Int).Value = global.objmain.Get_PropertyId();
                                cmd.Parameters.Add("@POS", SqlDbType.NVarChar).Value = cboCancelPos.SelectedValue;
                                cmd.Parameters.Add("@Remark", SqlDbType.NVarChar).Value = txtReason.Text;
                                cmd.Parameters.Add("@dt", SqlDbType.DateTime).Value = dtpCancelDate.Value.ToString("yyyy/MM/dd");
                                cmd.ExecuteNonQuery();
                                // When global.StockOnline is on, StockOperationCancel runs in the
                                // same transaction, so the bill change and the stock change are
                                // committed or rolled back together.
                                if (stockOnline)
                                {
                                    SqlCommand cmd1 = new SqlCommand("StockOperationCancel", global.conn, tran);
                                    cmd1.CommandType = CommandType.StoredProcedure;
                                    cmd1.Parameters.Add("@propertyid", SqlDbType.Int).Value = global.objmain.getPropertyID();
                                    cmd1.Parameters.Add("@dt", SqlDbType.DateTime).Value = dtpCancelDate.Value.ToString("yyyy/MM/dd");
                                    cmd1.Parameters.Add("@BillNo", SqlDbType.NVarChar).Value = cboCancelBillNo.Text;
                                    cmd1.Parameters.Add("@UID", SqlDbType.NVarChar).Value = global.objmain.GetUID();
                                    cmd1.ExecuteNonQuery();
                                }
                                tran.Commit();
                            }
                            btnclearcancel_Click(this, new EventArgs());
                            // The outlet list is refilled after a cancel or complimentary change
                            // so the screen reflects the change. Any exception in this block is
                            // caught, an open cancellation is rolled back, and the message is
                            // shown.
                            fillCancelPos();
                        }
                        catch (Exception ex)
                        {
                            // After Commit the transaction's Connection is null. A failure later
                            // in this block, such as in the clear or refill, therefore skips
                            // Rollback and only shows the message.
                            if (tran != null && tran.Connection != null) tran.Rollback();
                            MessageBox.Show(ex.Message.ToString(), "Bill Cancellation");
                        }

                    }
        }

        /// <summary>
        /// Uses the same highlight color as the other boxes; the Leave handler sets it back to
        /// white.
        /// </summary>
        private void cboSettPOS_Enter(object sender, EventArgs e)
        {
            cboSettPOS.BackColor = Color.FromArgb(238, 248, 194);
        }

        /// <summary>
        /// Paints each data cell with a diagonal gradient from the configured grid back color to
        /// its fore color. Border and content are then drawn over it, and Handled stops the default
        /// painting.
        /// </summary>
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Header cells have row or column index -1 and keep the default painting.
            if ((e.RowIndex != -1) && (e.ColumnIndex != -1))
            {
                System.Drawing.Drawing2D.LinearGradientBrush loBrush = new System.Drawing.Drawing2D.LinearGradientBrush(e.CellBounds, global.objmain.Get_grdbackcolor(), global.objmain.Get_grdforecolor(), LinearGradientMode.ForwardDiagonal);
                e.Graphics.FillRectangle(loBrush, e.CellBounds);
                e.Paint(e.CellBounds, DataGridViewPaintParts.Border | DataGridViewPaintParts.ContentForeground);
                e.Handled = true;
            }

        }

        /// <summary>
        /// Paints data cells with the same gradient, border and content as the handler above.
        /// </summary>
        private void dataGridView2_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if ((e.RowIndex != -1) && (e.ColumnIndex != -1))
            {
                System.Drawing.Drawing2D.LinearGradientBrush loBrush = new System.Drawing.Drawing2D.LinearGradientBrush(e.CellBounds, global.objmain.Get_grdbackcolor(), global.objmain.Get_grdforecolor(), LinearGradientMode.ForwardDiagonal);
                e.Graphics.FillRectangle(loBrush, e.CellBounds);
                e.Paint(e.CellBounds, DataGridViewPaintParts.Border | DataGridViewPaintParts.ContentForeground);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Paints data cells with the same gradient, border and content as the two handlers above.
        /// </summary>
        private void dataGridView3_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if ((e.RowIndex != -1) && (e.ColumnIndex != -1))
            {
                System.Drawing.Drawing2D.LinearGradientBrush loBrush = new System.Drawing.Drawing2D.LinearGradientBrush(e.CellBounds, global.objmain.Get_grdbackcolor(), global.objmain.Get_grdforecolor(), LinearGradientMode.ForwardDiagonal);
                e.Graphics.FillRectangle(loBrush, e.CellBounds);
                e.Paint(e.CellBounds, DataGridViewPaintParts.Border | DataGridViewPaintParts.ContentForeground);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Turns the box white again. If the typed text does not match any outlet in the list, the
        /// text is cleared.
        /// </summary>
        private void cboSettPOS_Leave(object sender, EventArgs e)
        {
            cboSettPOS.BackColor= Color.White;
            if (cboSettPOS.Text != "")
            {
                // Text that matches no list item leaves SelectedIndex at -1. For example, a typed
                // "Bar 2" with no such outlet is refused here.
                if (Convert.ToInt32(cboSettPOS.SelectedIndex) == -1)
                {
                    MessageBox.Show("Incorrect Outlet", "Wrong Input");
                    cboSettPOS.Text = "";
                }
            }
           
        }

        /// <summary>
        /// Refuses bill text that is not one of the listed bills, so OK cannot post against a typed
        /// number the list did not offer.
        /// </summary>
        private void cboSettBillNo_Leave(object sender, EventArgs e)
        {
            if (cboSettBillNo.Text != "")
            {
                if (Convert.ToInt32(cboSettBillNo.SelectedIndex) == -1)
                {
                    MessageBox.Show("Incorrect Bill Number", "Wrong Input");
                    cboSettBillNo.Text = "";
                }
            }
        }

        /// <summary>
        /// Turns the box white and clears any typed mode that is not in the list.
        /// </summary>
        private void cboSettMode_Leave(object sender, EventArgs e)
        {
            cboSettMode.BackColor = Color.White;
            if (cboSettMode.Text != "")
            {
                if (Convert.ToInt32(cboSettMode.SelectedIndex) == -1)
                {
                    MessageBox.Show("Incorrect Settlement Mode", "Wrong Input");
                    cboSettMode.Text = "";
                }
            }

        }

        /// <summary>
        /// Same check as for the settlement mode, applied to the tip mode.
        /// </summary>
        private void cboSettModeTip_Leave(object sender, EventArgs e)
        {
            cboSettModeTip.BackColor = Color.White;
            if (cboSettModeTip.Text != "")
            {
                if (Convert.ToInt32(cboSettModeTip.SelectedIndex) == -1)
                {
                    MessageBox.Show("Incorrect Settlement Mode", "Wrong Input");
                    cboSettModeTip.Text = "";
                }
            }
        }

        /// <summary>
        /// Turns the box white and clears any typed outlet that is not in the list.
        /// </summary>
        private void cboCancelPos_Leave(object sender, EventArgs e)
        {
            cboCancelPos.BackColor = Color.White;
            if (cboCancelPos.Text != "")
            {
                if (Convert.ToInt32(cboCancelPos.SelectedIndex) == -1)
                {
                    MessageBox.Show("Incorrect Outlet", "Wrong Input");
                    cboCancelPos.Text = "";
                }
            }

        }

        /// <summary>
        /// Turns the box white and clears any typed bill number that is not in the list.
        /// </summary>
        private void cboCancelBillNo_Leave(object sender, EventArgs e)
        {
            cboCancelBillNo.BackColor = Color.White;
            if (cboCancelBillNo.Text != "")
            {
                if (Convert.ToInt32(cboCancelBillNo.SelectedIndex) == -1)
                {
                    MessageBox.Show("Incorrect Bill Number", "Wrong Input");
                    cboCancelBillNo.Text = "";
                }
            }
        }

        private void frmBillSettlement_Activated(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Each tab's close button closes the whole form.
        /// </summary>
        private void btncloseundocancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnupdateclose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnclose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btncloseCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnundosettclose_Click(object sender, EventArgs e)
        {
            Close();
        }

        // The settlement type of the chosen mode (POS_SETTLEMENT_MST.SETT_TYP) decides what OK
        // asks for: "P" prepaid card, "A" guest, "B" company, "S" room.
        private string settmode = "";
        private string session = "";

        /// <summary>
        /// Sets settmode from the chosen mode and shows the panel for that type. The card/code
        /// panel is for "P", "A" and "B", and the room panel is for "S".
        /// </summary>
        private void cboSettMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The mode list must be bound to rows that have a SETT_TYP column. With no item, or an
            // item that is not a DataRowView, settmode becomes "" and both panels hide.
            DataRowView mode = cboSettMode.SelectedItem as DataRowView;
            settmode = mode == null ? "" : mode["SETT_TYP"].ToString();
            panel1.Visible = settmode == "P" || settmode == "A" || settmode == "B";
            panelroom.Visible = settmode == "S";
        }

        /// <summary>
        /// Shows the chosen bill's table, time and user, what is left to settle (the total less
        /// the settlements already received) and the receipts so far.
        /// </summary>
        private void cboSettBillNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboSettPOS.SelectedValue == null || cboSettBillNo.Text == "") return;
            // An empty suffix reads the live tables and "_HIS" reads the history tables, using the
            // same exact date test as elsewhere on the form.
            string his = global.objmain.Get_SYSDATE() == dtpSettDate.Value ? "" : "_HIS";
            // Paid sums only 'B' receipts, so a tip does not reduce what is left to settle.
            SqlDataAdapter slda = new SqlDataAdapter("select a.Total,a.Time,a.UID,a.Tbl,(select sum(b.Amount) from POS_REC_TRN" + his + " b where b.Bill_No=a.Bill_No and b.POSID=a.POSID and b.DT=a.DT and b.SETT_TYP='B') as Paid from POS_BILL_TRN" + his + " a where a.Bill_No=@billno and a.POSID=@pos and a.DT=@dt", global.conn);
            slda.SelectCommand.Parameters.AddWithValue("@billno", cboSettBillNo.Text);
            slda.SelectCommand.Parameters.AddWithValue("@pos", cboSettPOS.SelectedValue.ToString());
            slda.SelectCommand.Parameters.AddWithValue("@dt", dtpSettDate.Value.ToString("yyyy/MM/dd"));
            DataTable dtbl = new DataTable();
            slda.Fill(dtbl);
            foreach (DataRow row in dtbl.Rows)
            {
                // A bill with no receipts gets a null sum, which counts as 0. A total of 1180 with
                // 500 already received shows 680.00.
                txtSettBalAmt.Text = (Convert.ToDouble(row["Total"]) - (row["Paid"] == DBNull.Value ? 0 : Convert.ToDouble(row["Paid"]))).ToString("0.00");
                txtSettTable.Text = row["Tbl"].ToString();
                // If no bill row matches, the loop does not run and these fields keep their
                // earlier values.
                txtSettTime.Text = Convert.ToDateTime(row["Time"]).ToString("hh:mm:ss");
                txtSettUid.Text = row["UID"].ToString();
            }
            bindgridsettlement();
        }

        /// <summary>
        /// Shows the cancelled bill as the Cancel tab shows a bill: its amount, time, user, table,
        /// covers and reason in the bill grid, and its item lines.
        /// </summary>
        private void cbobillnoundo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both an outlet and a bill are needed, because the query filters on both.
            if (cboposundo.SelectedValue == null || cbobillnoundo.Text == "") return;
            string his = global.objmain.Get_SYSDATE() == dtpundo.Value ? "" : "_HIS";
            // Only cancelled bills ('C') match. The join gives one row per item line, with the
            // bill and order columns repeated on each row.
            SqlDataAdapter slda = new SqlDataAdapter("select a.Total,a.Time,a.UID,a.Reason,b.Tbl,b.Pax,c.* from POS_BILL_TRN" + his + " a,POS_ORDER_TRN" + his + " b,POS_ITEM_TRN" + his + " c where a.Bill_No=b.Bill_No and a.POSID=b.POSID and a.DT=b.DT and b.ORDER_NO=c.ORDER_NO and b.POSID=c.POSID and b.DT=c.DT and a.Bill_No=@billno and a.POSID=@pos and a.DT=@dt and a.STS='C'", global.conn);
            slda.SelectCommand.Parameters.AddWithValue("@billno", cbobillnoundo.Text);
            slda.SelectCommand.Parameters.AddWithValue("@pos", cboposundo.SelectedValue.ToString());
            slda.SelectCommand.Parameters.AddWithValue("@dt", dtpundo.Value.ToString("yyyy/MM/dd"));
            DataTable dtbl = new DataTable();
            slda.Fill(dtbl);
            grdundocanbills.Rows.Clear();
            dataGridView3.Rows.Clear();
            int s = 1;
            foreach (DataRow row in dtbl.Rows)
            {
                // The bill's details repeat on every joined row, so only the first row adds the
                // single bill line.
                if (s == 1)
                    grdundocanbills.Rows.Add(cbobillnoundo.Text, Convert.ToDouble(row["Total"]).ToString("0.00"), Convert.ToDateTime(row["Time"]).ToString("hh:mm:ss"), row["UID"], row["Tbl"], row["Pax"], row["Reason"]);
                // Item lines use the same layout as the cancel grid: number, item ID, name, a
                // blank column, quantity, rate, rate times quantity, and remark.
                dataGridView3.Rows.Add(s++, row["ITEMID"], finditemName(Convert.ToInt32(row["ITEMID"]), row["POSID"].ToString(), row["Order_No"].ToString(), row["S_NO"].ToString()), "", row["ITEM_QTY"],
                    Convert.ToDouble(row["ITEM_RATE"]).ToString("0.00"), (Convert.ToDouble(row["ITEM_RATE"]) * Convert.ToDouble(row["ITEM_QTY"])).ToString("0.00"), row["ITEM_REMARK"]);
            }
        }

        /// <summary>
        /// Puts back what cancelling changed: the bill, its orders and their lines are billed ('B')
        /// again, with the cancel reason, user and time cleared, and the stock that
        /// StockOperationCancel returned for the bill is taken out again.
        /// </summary>
        private void btnokundocancel_Click(object sender, EventArgs e)
        {
            // The outlet and bill are both required, because every statement below filters on
            // them.
            if (cboposundo.Text == "")
            {
                MessageBox.Show("POS Can't be Blank", "POS");
                cboposundo.Focus();
                return;
            }
            if (cbobillnoundo.Text == "")
            {
                MessageBox.Show("Bill No Can't be Blank", "Bill No");
                cbobillnoundo.Focus();
                return;
            }
            // The suffix chooses live or history tables for the bill, order and item updates. The
            // stock table has no such copy.
            string his = global.objmain.Get_SYSDATE() == dtpundo.Value ? "" : "_HIS";
            // This shared clause finds the cancellation stock rows ('C') for the date and property
            // whose remark is "Bill Cancel " followed by the bill number.
            string stock = " from POS_STOCK_OPERATION where Trn_Type='C' and DT=@dt and Property_ID=@pid and Remark=@stockremark";
            // The transaction starts outside the try, so a failure to begin it is not caught here.
            SqlTransaction tran = global.conn.BeginTransaction();
            try
            {
                // One command carries every parameter. Each statement below uses the parameters it
                // needs and leaves the rest unused.
                SqlCommand cmd = new SqlCommand("", global.conn, tran);
                cmd.Parameters.AddWithValue("@billno", cbobillnoundo.Text);
                cmd.Parameters.AddWithValue("@pos", cboposundo.SelectedValue.ToString());
                cmd.Parameters.AddWithValue("@dt", dtpundo.Value.ToString("yyyy/MM/dd"));
                cmd.Parameters.AddWithValue("@pid", global.objmain.Get_PropertyId());
                cmd.Parameters.AddWithValue("@stockremark", "Bill Cancel " + cbobillnoundo.Text);
                // The stock update must run before the delete, because it sums Rec from the very
                // rows the delete removes. Two rows for item 7 with Rec 2 and 1 lower its Qty by
                // 3.
                foreach (string sql in new[] {
                    "update POS_ITEM_TRN" + his + " set STS='B' where STS='C' and POSID=@pos and DT=@dt and ORDER_NO in(select ORDER_NO from POS_ORDER_TRN" + his + " where POSID=@pos and DT=@dt and Bill_No=@billno)",
                    "update POS_ORDER_TRN" + his + " set STS='B' where STS='C' and POSID=@pos and DT=@dt and Bill_No=@billno",
                    "update POS_BILL_TRN" + his + " set STS='B',Remark=null,Reason=null,AUID=null,DV_Time=null where STS='C' and POSID=@pos and DT=@dt and Bill_No=@billno",
                    "update POS_ITEM_MST set Qty=Qty-(select sum(Rec)" + stock + " and ItemID=POS_ITEM_MST.ID) where ID in(select ItemID" + stock + ")",
                    "delete" + stock })
                {
                    cmd.CommandText = sql;
                    cmd.ExecuteNonQuery();
                }
                tran.Commit();
            }
            catch (Exception ex)
            {
                // A failure at any statement undoes all of them and returns early, so no log is
                // written and the tab is not cleared.
                tran.Rollback();
                MessageBox.Show(ex.Message.ToString(), "Error");
                return;
            }
            // The log entry is written only after a successful commit.
            global.InsertTransactionLog("UNDO", "Undo Bill Cancellation", cbobillnoundo.Text, "", "S", "T");
            btnclearunocancel_Click(this, new EventArgs());
        }

        /// <summary>
        /// Clears the chosen bill and both undo grids, and keeps the outlet for the next bill.
        /// </summary>
        private void btnclearunocancel_Click(object sender, EventArgs e)
        {
            cbobillnoundo.Text = "";
            grdundocanbills.Rows.Clear();
            dataGridView3.Rows.Clear();
        }

        /// <summary>
        /// Empties every field and both grids on the undo-settlement tab.
        /// </summary>
        private void btnclearundosettlement_Click(object sender, EventArgs e)
        {
            cboundosettleBill.Text = "";
            txttableundosettle.Text = "";
            txtundosettlecover.Text = "";
            txtundosettbillamt.Text = "";
            txtundosetttime.Text = "";
            txtundosettuid.Text = "";
            grdsettdetail.Rows.Clear();
            grdundosettlement.Rows.Clear();
        }

        /// <summary>
        /// Each tab fills its own outlet combo from the same query.
        /// </summary>
        private void fillsettPos() { FillPos(cboSettPOS); }
        private void fillCancelPos() { FillPos(cboCancelPos); }
        private void fillUndoPos() { FillPos(cboposundo); }
        private void fillUpdatePos() { FillPos(cboupdatepos); }
        private void undosettpos() { FillPos(cboundosettlementpos); }

        // The property's active outlets, the ones Get_POSCOUNT counts.
        private void FillPos(ComboBox cbo)
        {
            SqlDataAdapter slda = new SqlDataAdapter("select ID,POS_DESC from POS_POS_MST where Status='A' and Property_ID=@pid order by POS_DESC", global.conn);
            slda.SelectCommand.Parameters.AddWithValue("@pid", global.objmain.Get_PropertyId());
            DataTable dtbl = new DataTable();
            slda.Fill(dtbl);
            // Setting DataSource before DisplayMember and ValueMember can raise selection events
            // while the members are still unset.
            cbo.DataSource = dtbl;
            cbo.DisplayMember = "POS_DESC";
            cbo.ValueMember = "ID";
        }

        // An open item takes the name it was ordered under (POS_Item_Deviation).
        private string finditemName(int itemId, string posId, string orderNo, string sNo)
        {
            // The left join keeps the master name when the item is not open or has no deviation
            // row for that order line.
            SqlCommand cmd = new SqlCommand("select coalesce(b.Item_Desc,a.Item_Desc) from POS_Item_mst a left outer join POS_Item_Deviation b on a.Item_Open=1 and b.ItemID=a.ID and b.Order_No=@orderno and b.S_No=@sno and b.POSID=@posid where a.ID=@itemid", global.conn);
            cmd.Parameters.AddWithValue("@itemid", itemId);
            cmd.Parameters.AddWithValue("@orderno", orderNo);
            cmd.Parameters.AddWithValue("@sno", sNo);
            cmd.Parameters.AddWithValue("@posid", posId);
            // When no item has that ID, ExecuteScalar returns null and Convert.ToString gives "",
            // so the name cell is left empty.
            return Convert.ToString(cmd.ExecuteScalar());
        }

        // OK and Clear take the configured button gradient, Close a red one; the button with the
        // focus shows its gradient reversed.
        private void ColorButton()
        {
            // Paints the ten action buttons with the configured colors, then the five close
            // buttons in red.
            Color back1 = global.objmain.Get_btnbackcolor1(), back2 = global.objmain.Get_btnbackcolor2(), fore = global.objmain.Get_btnForecolor();
            foreach (Button btn in new[] { btnOK, btnClearSettlement, btnokCancel, btnclearcancel, btnokundocancel, btnclearunocancel, btnsettupdateok, btnsettupdateclear, btnokundosettlement, btnclearundosettlement })
                PaintButton(btn, back1, back2, fore);
            foreach (Button btn in new[] { btnclose, btncloseCancel, btncloseundocancel, btnupdateclose, btnundosettclose })
                PaintButton(btn, Color.Red, Color.DarkRed, Color.White);
        }

        /// <summary>
        /// A button whose name contains "close" in any case, such as btncloseCancel, gets the red
        /// gradient reversed. Any other button, btnclearcancel included, gets the configured
        /// gradient reversed.
        /// </summary>
        private void ColorButtonfocus(Button btn)
        {
            if (btn.Name.ToLower().Contains("close"))
                PaintButton(btn, Color.DarkRed, Color.Red, Color.White);
            else
                PaintButton(btn, global.objmain.Get_btnbackcolor2(), global.objmain.Get_btnbackcolor1(), global.objmain.Get_btnForecolor());
        }

        /// <summary>
        /// Draws a top-to-bottom gradient into a bitmap the size of the button and sets it as the
        /// background.
        /// </summary>
        private void PaintButton(Button btn, Color from, Color to, Color fore)
        {
            // The bitmap is sized when the button is painted, so it does not follow a later
            // resize. A zero width or height makes the Bitmap constructor throw.
            Bitmap bitmap = new Bitmap(btn.Width, btn.Height);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            using (LinearGradientBrush brush = new LinearGradientBrush(new Rectangle(0, 0, bitmap.Width, bitmap.Height), from, to, LinearGradientMode.Vertical))
                graphics.FillRectangle(brush, 0, 0, bitmap.Width, bitmap.Height);
            btn.BackgroundImage = bitmap;
            btn.ForeColor = fore;
        }
    }
}
