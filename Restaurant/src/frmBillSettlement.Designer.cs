namespace Restaurant
{
    public partial class frmBillSettlement : System.Windows.Forms.Form
    {
        private void cboupdatesett_Enter(object sender, System.EventArgs e)
        {

        }

        private void txtupdateremark_Enter(object sender, System.EventArgs e)
        {

        }

        private void txtupdateremark_Leave(object sender, System.EventArgs e)
        {

        }

        private void txtupdtcc_Enter(object sender, System.EventArgs e)
        {

        }

        private void txttipupdate_Enter(object sender, System.EventArgs e)
        {

        }

        private void txttipupdate_Leave(object sender, System.EventArgs e)
        {

        }

        private void cbosettUpdate_Enter(object sender, System.EventArgs e)
        {

        }

        private void txtupdateremarktip_Enter(object sender, System.EventArgs e)
        {

        }

        private void txtupdateremarktip_Leave(object sender, System.EventArgs e)
        {

        }

        private void txtccupdate_Enter(object sender, System.EventArgs e)
        {

        }

        private void txtccupdate_Leave(object sender, System.EventArgs e)
        {

        }

        private void txtcodeupdate_Enter(object sender, System.EventArgs e)
        {

        }

        private void txtcodeupdate_Leave(object sender, System.EventArgs e)
        {

        }

        private void cboCancelPos_Enter(object sender, System.EventArgs e)
        {
            cboCancelPos.BackColor = System.Drawing.Color.FromArgb(238, 248, 194);
        }

        private void txtReason_Enter(object sender, System.EventArgs e)
        {
            txtReason.BackColor = System.Drawing.Color.FromArgb(238, 248, 194);
        }

        private void txtReason_Leave(object sender, System.EventArgs e)
        {
            txtReason.BackColor = System.Drawing.Color.White;
        }
        private void cboposundo_Enter(object sender, System.EventArgs e)
        {
            cboposundo.BackColor = System.Drawing.Color.FromArgb(238, 248, 194);
        }

        private void cboundosettlementpos_Enter(object sender, System.EventArgs e)
        {
            cboundosettlementpos.BackColor = System.Drawing.Color.FromArgb(238, 248, 194);
        }

        private void cboSettPOS_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                e.SuppressKeyPress = true;
            }
        }
        private void txtSettAmt_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                e.SuppressKeyPress = true;
            }
        }
        private void cboSettMode_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                e.SuppressKeyPress = true;
            }
        }
        private void txtSettRemark_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                e.SuppressKeyPress = true;
            }
        }
        private void txtTipAmt_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                e.SuppressKeyPress = true;
            }
        }
        private void cboSettModeTip_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                e.SuppressKeyPress = true;
            }
        }
        private void txtRemarkTip_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                e.SuppressKeyPress = true;
            }
        }
        private void cboupdatepos_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                e.SuppressKeyPress = true;
            }
        }
        private void txtsettupdate_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                e.SuppressKeyPress = true;
            }
        }
        private void cboupdatesett_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                e.SuppressKeyPress = true;
            }
        }
        private void txtupdateremark_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                e.SuppressKeyPress = true;
            }
        }
        private void txtupdtcc_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                e.SuppressKeyPress = true;
            }
        }
        private void txttipupdate_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                e.SuppressKeyPress = true;
            }
        }
        private void cbosettUpdate_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                e.SuppressKeyPress = true;
            }
        }
        private void txtupdateremarktip_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                e.SuppressKeyPress = true;
            }
        }
        private void txtccupdate_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                e.SuppressKeyPress = true;
            }
        }
        private void cboCancelPos_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                e.SuppressKeyPress = true;
            }
        }
        private void cboposundo_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                e.SuppressKeyPress = true;
            }
        }
        private void cboundosettlementpos_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                e.SuppressKeyPress = true;
            }
        }
        private void dtpundosettlement_ValueChanged(object sender, System.EventArgs e)
        {
            undosettpos();
        }

        private void dtpundo_ValueChanged(object sender, System.EventArgs e)
        {
            fillUndoPos();
        }

        private void dtpupdatedat_ValueChanged(object sender, System.EventArgs e)
        {
            fillUpdatePos();
        }

        private void dtpCancelDate_ValueChanged(object sender, System.EventArgs e)
        {
            fillCancelPos();
        }

        private void cboCancelPos_SelectedIndexChanged(object sender, System.EventArgs e)
        {

        }

        private void txtroomNo_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                btnOK.Focus();
                e.SuppressKeyPress = true;
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.F1)
            {
                btnroomhelp_Click(this, new System.EventArgs());
            }
        }
        private void btnroomhelp_Click(object sender, System.EventArgs e)
        {
            System.Collections.ArrayList arl = new System.Collections.ArrayList();
            System.Collections.ArrayList arl1 = new System.Collections.ArrayList();
            System.Collections.ArrayList arl2 = new System.Collections.ArrayList();
            string str;
            arl.Add("b.Room_No");
            arl.Add("c.GuestName");

            arl1.Add("Room No");
            arl1.Add("Guest Name");

            arl2.Add(120);
            arl2.Add(350);

            str = "select " + System.Convert.ToChar(1) + "" + "  from FO_Checkin_Detail b,POS_Guest c  where   b.Status='I' and b.GuestID=c.GuestID and c.Flag='F'";
            txtroomNo.Text = global.objmain.Help_MultiColumn(str, arl, arl1, "Bill Number Help", 100, 300, arl2);
        }

        private void txtroomNo_TextChanged(object sender, System.EventArgs e)
        {
            System.Data.DataSet ds = global.GetDataset("Select GuestName from FO_Checkin_Detail b,POS_Guest c  where   "
                + "b.Status='I' and b.GuestID=c.ID and c.Flag='F' and Room_No='" + txtroomNo.Text.Replace("'", "''") + "'", "tvl");
            foreach (System.Data.DataRow row in ds.Tables[0].Rows)
            {
                lblRoomGuest.Text = row["GuestName"].ToString();
            }
        }
        private void grdsettdetail_CellPainting(System.Object sender, System.Windows.Forms.DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex != -1 && e.ColumnIndex != -1)
            {
                if (grdsettdetail.Columns[e.ColumnIndex].HeaderText != "Delete" && grdsettdetail.Columns[e.ColumnIndex].HeaderText!="Quantity")
                {
                    System.Drawing.Brush brush = new System.Drawing.Drawing2D.LinearGradientBrush(e.CellBounds, System.Drawing.Color.AliceBlue, System.Drawing.Color.Aqua, System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal);
                    e.Graphics.FillRectangle(brush, e.CellBounds);
                    e.Paint(e.CellBounds, System.Windows.Forms.DataGridViewPaintParts.Border | System.Windows.Forms.DataGridViewPaintParts.ContentForeground);

                    e.Handled = true;
                }
            }
        }
        private void btnOK_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {

            System.Windows.Forms.ControlPaint.DrawBorder(e.Graphics, btnOK.ClientRectangle,
                                                   System.Drawing.SystemColors.ControlDarkDark, 3,
                                                   System.Windows.Forms.ButtonBorderStyle.Outset,

                                                   System.Drawing.SystemColors.ControlDarkDark, 3,
                                                   System.Windows.Forms.ButtonBorderStyle.Outset,

                                                   System.Drawing.SystemColors.ControlDarkDark, 3,
                                                   System.Windows.Forms.ButtonBorderStyle.Outset,

                                                   System.Drawing.SystemColors.ControlDarkDark, 3,
                                                   System.Windows.Forms.ButtonBorderStyle.Outset);
        }

        private void btnClearSettlement_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {

            System.Windows.Forms.ControlPaint.DrawBorder(e.Graphics, btnClearSettlement.ClientRectangle,
                                                   System.Drawing.SystemColors.ControlDarkDark, 3,
                                                   System.Windows.Forms.ButtonBorderStyle.Outset,

                                                   System.Drawing.SystemColors.ControlDarkDark, 3,
                                                   System.Windows.Forms.ButtonBorderStyle.Outset,

                                                   System.Drawing.SystemColors.ControlDarkDark, 3,
                                                   System.Windows.Forms.ButtonBorderStyle.Outset,

                                                   System.Drawing.SystemColors.ControlDarkDark, 3,
                                                   System.Windows.Forms.ButtonBorderStyle.Outset);
        }
        private void btnclose_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {

            System.Windows.Forms.ControlPaint.DrawBorder(e.Graphics, btnclose.ClientRectangle,
                                                   System.Drawing.SystemColors.ControlDarkDark, 3,
                                                   System.Windows.Forms.ButtonBorderStyle.Outset,

                                                   System.Drawing.SystemColors.ControlDarkDark, 3,
                                                   System.Windows.Forms.ButtonBorderStyle.Outset,

                                                   System.Drawing.SystemColors.ControlDarkDark, 3,
                                                   System.Windows.Forms.ButtonBorderStyle.Outset,

                                                   System.Drawing.SystemColors.ControlDarkDark, 3,
                                                   System.Windows.Forms.ButtonBorderStyle.Outset);
        }

        private void btnokCancel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {

            System.Windows.Forms.ControlPaint.DrawBorder(e.Graphics, btnokCancel.ClientRectangle,
                                                   System.Drawing.SystemColors.ControlDarkDark, 3,
                                                   System.Windows.Forms.ButtonBorderStyle.Outset,

                                                   System.Drawing.SystemColors.ControlDarkDark, 3,
                                                   System.Windows.Forms.ButtonBorderStyle.Outset,

                                                   System.Drawing.SystemColors.ControlDarkDark, 3,
                                                   System.Windows.Forms.ButtonBorderStyle.Outset,

                                                   System.Drawing.SystemColors.ControlDarkDark, 3,
                                                   System.Windows.Forms.ButtonBorderStyle.Outset);
        }

        private void btnclearcancel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {

            System.Windows.Forms.ControlPaint.DrawBorder(e.Graphics, btnclearcancel.ClientRectangle,
                                                   System.Drawing.SystemColors.ControlDarkDark, 3,
                                                   System.Windows.Forms.ButtonBorderStyle.Outset,

                                                   System.Drawing.SystemColors.ControlDarkDark, 3,
                                                   System.Windows.Forms.ButtonBorderStyle.Outset,

                                                   System.Drawing.SystemColors.ControlDarkDark, 3,
                                                   System.Windows.Forms.ButtonBorderStyle.Outset,

                                                   System.Drawing.SystemColors.ControlDarkDark, 3,
                                                   System.Windows.Forms.ButtonBorderStyle.Outset);
        }

        private void btncloseCancel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {

            System.Windows.Forms.ControlPaint.DrawBorder(e.Graphics, btncloseCancel.ClientRectangle,
                                                   System.Drawing.SystemColors.ControlDarkDark, 3,
                                                   System.Windows.Forms.ButtonBorderStyle.Outset,

                                                   System.Drawing.SystemColors.ControlDarkDark, 3,
                                                   System.Windows.Forms.ButtonBorderStyle.Outset,

                                                   System.Drawing.SystemColors.ControlDarkDark, 3,
                                                   System.Windows.Forms.ButtonBorderStyle.Outset,

                                                   System.Drawing.SystemColors.ControlDarkDark, 3,
                                                   System.Windows.Forms.ButtonBorderStyle.Outset);
        }

        private void btnokundocancel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {

            System.Windows.Forms.ControlPaint.DrawBorder(e.Graphics, btnokundocancel.ClientRectangle,
                                                   System.Drawing.SystemColors.ControlDarkDark, 3,
                                                   System.Windows.Forms.ButtonBorderStyle.Outset,

                                                   System.Drawing.SystemColors.ControlDarkDark, 3,
                                                   System.Windows.Forms.ButtonBorderStyle.Outset,

                                                   System.Drawing.SystemColors.ControlDarkDark, 3,
                                                   System.Windows.Forms.ButtonBorderStyle.Outset,

                                                   System.Drawing.SystemColors.ControlDarkDark, 3,
                                                   System.Windows.Forms.ButtonBorderStyle.Outset);
        }

        private void btnclearunocancel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {

            System.Windows.Forms.ControlPaint.DrawBorder(e.Graphics, btnclearunocancel.ClientRectangle,
                                                   System.Drawing.SystemColors.ControlDarkDark, 3,
                                                   System.Windows.Forms.ButtonBorderStyle.Outset,

                                                   System.Drawing.SystemColors.ControlDarkDark, 3,
                                                   System.Windows.Forms.ButtonBorderStyle.Outset,

                                                   System.Drawing.SystemColors.ControlDarkDark, 3,
                                                   System.Windows.Forms.ButtonBorderStyle.Outset,

                                                   System.Drawing.SystemColors.ControlDarkDark, 3,
                                                   System.Windows.Forms.ButtonBorderStyle.Outset);
        }

        private void btncloseundocancel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {

            System.Windows.Forms.ControlPaint.DrawBorder(e.Graphics, btncloseundocancel.ClientRectangle,
                                                   System.Drawing.SystemColors.ControlDarkDark, 3,
                                                   System.Windows.Forms.ButtonBorderStyle.Outset,

                                                   System.Drawing.SystemColors.ControlDarkDark, 3,
                                                   System.Windows.Forms.ButtonBorderStyle.Outset,

                                                   System.Drawing.SystemColors.ControlDarkDark, 3,
                                                   System.Windows.Forms.ButtonBorderStyle.Outset,

                                                   System.Drawing.SystemColors.ControlDarkDark, 3,
                                                   System.Windows.Forms.ButtonBorderStyle.Outset);
        }

        private void btnokundosettlement_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {

            System.Windows.Forms.ControlPaint.DrawBorder(e.Graphics, btnokundosettlement.ClientRectangle,
                                                   System.Drawing.SystemColors.ControlDarkDark, 3,
                                                   System.Windows.Forms.ButtonBorderStyle.Outset,

                                                   System.Drawing.SystemColors.ControlDarkDark, 3,
                                                   System.Windows.Forms.ButtonBorderStyle.Outset,

                                                   System.Drawing.SystemColors.ControlDarkDark, 3,
                                                   System.Windows.Forms.ButtonBorderStyle.Outset,

                                                   System.Drawing.SystemColors.ControlDarkDark, 3,
                                                   System.Windows.Forms.ButtonBorderStyle.Outset);
        }

        private void btnclearundosettlement_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {

            System.Windows.Forms.ControlPaint.DrawBorder(e.Graphics, btnclearundosettlement.ClientRectangle,
                                                   System.Drawing.SystemColors.ControlDarkDark, 3,
                                                   System.Windows.Forms.ButtonBorderStyle.Outset,

                                                   System.Drawing.SystemColors.ControlDarkDark, 3,
                                                   System.Windows.Forms.ButtonBorderStyle.Outset,

                                                   System.Drawing.SystemColors.ControlDarkDark, 3,
                                                   System.Windows.Forms.ButtonBorderStyle.Outset,

                                                   System.Drawing.SystemColors.ControlDarkDark, 3,
                                                   System.Windows.Forms.ButtonBorderStyle.Outset);
        }

        private void btnundosettclose_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {

            System.Windows.Forms.ControlPaint.DrawBorder(e.Graphics, btnundosettclose.ClientRectangle,
                                                   System.Drawing.SystemColors.ControlDarkDark, 3,
                                                   System.Windows.Forms.ButtonBorderStyle.Outset,

                                                   System.Drawing.SystemColors.ControlDarkDark, 3,
                                                   System.Windows.Forms.ButtonBorderStyle.Outset,

                                                   System.Drawing.SystemColors.ControlDarkDark, 3,
                                                   System.Windows.Forms.ButtonBorderStyle.Outset,

                                                   System.Drawing.SystemColors.ControlDarkDark, 3,
                                                   System.Windows.Forms.ButtonBorderStyle.Outset);
        }

        private void dtpSettDate_Leave(object sender, System.EventArgs e)
        {
            dtpSettDate_ValueChanged(this, new System.EventArgs());
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
