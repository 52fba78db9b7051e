/*
 * Records guest receipts, either advances tied to a party or settlements, and saves each one
 * through a stored procedure before printing it and resetting the form. On load it binds the
 * active payment modes and venues and draws the next receipt number. Typing or picking a phone
 * looks the guest up and shows their running balance. The receipt help loads a saved receipt and
 * sets boledit, so that OK calls GuestReceiptEdit rather than guestreceipt. OK validates the
 * required fields, runs the chosen procedure on the shared connection, prints the returned
 * reference and then calls the Clear handler, which draws a fresh number and turns edit mode off.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace Restaurant
{
    public class frmGuestReceipt : Form
    {
        private Label label1;

        private Label label2;

        private Label label3;

        private GroupBox groupBox1;

        private Label label6;

        private TextBox txtPaymentRemark;

        private Label label9;

        private ComboBox cbopaymentMode;

        private Label label8;

        private TextBox txtGuestName;

        private Label label7;

        /// <summary>
        /// Key for every guest lookup on this form, limited to 12 characters. Each change runs
        /// txtGuestPhone_TextChanged.
        /// </summary>
        private TextBox txtGuestPhone;

        private GroupBox groupBox2;

        private Label label10;

        private Label label5;

        private Label label4;

        private TextBox txtpartyremark;

        /// <summary>
        /// An editable combo bound to venue IDs. Typed text that matches no item leaves
        /// SelectedValue null, which the save turns into venue 0.
        /// </summary>
        private ComboBox cboVenue;

        private DateTimePicker dtppartydate;

        private TextBox txtrecno;

        private DateTimePicker dtprecdate;

        private ComboBox cboReceiptType;

        private TextBox txtrecamount;

        private Label label11;

        private Button btnrechelp;

        private Button btnguestHelp;

        private Button btnvenuenew;

        private Panel panel1;

        private Button btnclose;

        private Button btnClearSettlement;

        private Button btnOK;

        private Label label12;

        /// <summary>
        /// Disabled in the designer, so it only displays the sum written by fillguestbalance.
        /// </summary>
        private TextBox txtGuestBalance;

        private Button btnGuest;

        /// <summary>
        /// False means OK inserts through guestreceipt. It turns true only when the receipt help
        /// loads a row, and only the Clear handler sets it back to false.
        /// </summary>
        private bool boledit = false;

        /// <summary>
        /// Disposed in Dispose only when it is not null.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Only builds the controls. Data binding and the receipt number wait for the Load event.
        /// </summary>
        public frmGuestReceipt()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Both gradients are sized from btnOK, so all panel buttons are assumed to share its size.
        /// One bitmap is shared by every non-close button, while Close gets its own red gradient.
        /// </summary>
        private void ColorButton()
        {
            // The bitmap is not disposed, because the buttons keep painting it as their
            // BackgroundImage.
            Bitmap bitmap = new Bitmap(this.btnOK.Width, this.btnOK.Height);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                Rectangle rect = new Rectangle(0, 0, bitmap.Width, bitmap.Height);
                using (System.Drawing.Drawing2D.LinearGradientBrush linearGradientBrush = new System.Drawing.Drawing2D.LinearGradientBrush(rect, @global.objmain.Get_btnbackcolor1(), @global.objmain.Get_btnbackcolor2(), System.Drawing.Drawing2D.LinearGradientMode.Vertical))
                {
                    graphics.FillRectangle(linearGradientBrush, rect);
                }
            }
            // panel1 holds only the OK, Clear and Close buttons, so OK and Clear end up sharing
            // this one bitmap.
            foreach (Control ctl in this.panel1.Controls.OfType<Button>())
            {
                if (ctl.Name != "btnclose")
                {
                    ctl.BackgroundImage = bitmap;
                    ctl.ForeColor = @global.objmain.Get_btnForecolor();
                }
            }
            Bitmap bitmap2 = new Bitmap(this.btnOK.Width, this.btnOK.Height);
            using (Graphics graphics2 = Graphics.FromImage(bitmap2))
            {
                Rectangle rect2 = new Rectangle(0, 0, bitmap2.Width, bitmap2.Height);
                using (System.Drawing.Drawing2D.LinearGradientBrush linearGradientBrush2 = new System.Drawing.Drawing2D.LinearGradientBrush(rect2, Color.Red, Color.DarkRed, System.Drawing.Drawing2D.LinearGradientMode.Vertical))
                {
                    graphics2.FillRectangle(linearGradientBrush2, rect2);
                }
            }
            this.btnclose.BackgroundImage = bitmap2;
            this.btnclose.ForeColor = Color.White;
        }

        /// <summary>
        /// The 90-degree angle runs the gradient from top to bottom across the whole client area,
        /// and it is redrawn on every paint.
        /// </summary>
        private void frmGuestReceipt_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Any failure while building the gradient is ignored, so the border below is still
                // drawn.
                using (System.Drawing.Drawing2D.LinearGradientBrush linearGradientBrush = new System.Drawing.Drawing2D.LinearGradientBrush(base.ClientRectangle, Main.globalclass.formbackcolor1, Main.globalclass.formbackcolor2, 90f))
                {
                    e.Graphics.FillRectangle(linearGradientBrush, base.ClientRectangle);
                }
            }
            catch
            {
            }
            // A 10-pixel outset frame is drawn on all four sides, over the gradient edge.
            ControlPaint.DrawBorder(e.Graphics, base.ClientRectangle, SystemColors.ControlDarkDark, 10, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 10, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 10, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 10, ButtonBorderStyle.Outset);
        }

        /// <summary>
        /// Closes at once with no prompt, so anything typed but not saved is lost.
        /// </summary>
        private void btnclose_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Called from Load and again after the venue master screen closes, so it is the single
        /// place that fills the venue list.
        /// </summary>
        private void bindvenueMaster()
        {
            // Only active venue entries (status 'A', flag 'VN') are listed. SelectedIndex -1
            // leaves no venue chosen after binding.
            DataSet dataset = @global.GetDataset("select ID,Description from POS_Online_Mst where status='A' and Flag='VN'", "tbl");
            this.cboVenue.DisplayMember = "Description";
            this.cboVenue.ValueMember = "ID";
            this.cboVenue.DataSource = dataset.Tables[0];
            this.cboVenue.SelectedIndex = -1;
        }

        /// <summary>
        /// The value is sent as an NVarChar parameter rather than placed in the SQL text. The
        /// command uses the shared connection, which is expected to be open already.
        /// </summary>
        private DataSet GetParameterDataset(string query, string paramName, string value)
        {
            // Used for every lookup on this form that takes typed text: the phone searches and the
            // reference search.
            SqlCommand sqlCommand = new SqlCommand(query, @global.conn);
            sqlCommand.Parameters.Add(paramName, SqlDbType.NVarChar).Value = value;
            DataSet dataset = new DataSet();
            using (SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(sqlCommand))
            {
                // If the connection is closed, Fill opens it and closes it again; an open
                // connection is left open.
                sqlDataAdapter.Fill(dataset, "tbl");
            }
            sqlCommand.Dispose();
            return dataset;
        }

        /// <summary>
        /// ColorButton runs first here because it needs the button sizes that InitializeComponent
        /// has already set.
        /// </summary>
        private void frmGuestReceipt_Load(object sender, EventArgs e)
        {
            this.ColorButton();
            // Both dates start from the system date supplied by the main object, not from the
            // local clock.
            this.dtprecdate.Value = @global.objmain.Get_SYSDATE();
            this.dtppartydate.Value = @global.objmain.Get_SYSDATE();
            // Only active settlement modes are listed. The ID becomes the value sent as @Settid.
            DataSet dataset = @global.GetDataset("select ID,SETT_DESC from POS_SETTLEMENT_MST where status='A'", "tbl");
            this.cbopaymentMode.DisplayMember = "SETT_DESC";
            this.cbopaymentMode.ValueMember = "ID";
            this.cbopaymentMode.DataSource = dataset.Tables[0];
            this.cbopaymentMode.SelectedIndex = -1;
            this.bindvenueMaster();
            // The next receipt number is fetched when the form loads, and again on each clear.
            this.txtrecno.Text = @global.FindNextRefNo("Guest_Receipt");
        }

        /// <summary>
        /// Saves the form as a new or edited receipt, prints it, and then resets the form, all
        /// inside one try block.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The checks stop at the first blank field and show one message at a time. The
                // party fields are never required, even for an advance.
                if (this.txtrecno.Text == "")
                {
                    MessageBox.Show("Receipt No. Can't be Blank", "Receipt No");
                }
                else if (this.txtGuestPhone.Text == "")
                {
                    MessageBox.Show("Guest Phone Can't be Blank", "Guest Phone");
                }
                else if (this.txtGuestName.Text == "")
                {
                    MessageBox.Show("Guest Name Can't be Blank", "Guest Name");
                }
                else if (this.txtrecamount.Text == "")
                {
                    MessageBox.Show("Receipt Amount Can't be Blank", "Amount");
                }
                else if (this.cbopaymentMode.Text == "")
                {
                    MessageBox.Show("Payment Mode Can't be Blank", "Payment Mode");
                }
                else if (this.cboReceiptType.Text == "")
                {
                    MessageBox.Show("Receipt Type Can't be Blank", "Receipt Type");
                }
                else
                {
                    // One command object serves both branches. Only its procedure name and the
                    // extra @refNo differ.
                    SqlCommand sqlCommand = new SqlCommand();
                    sqlCommand.Connection = @global.conn;
                    string text = "";
                    // boledit picks the procedure. For example, after loading a receipt through
                    // the help, boledit is true and the else branch updates that receipt.
                    if (!this.boledit)
                    {
                        sqlCommand.CommandType = CommandType.StoredProcedure;
                        sqlCommand.CommandText = "guestreceipt";
                        sqlCommand.Parameters.Add("@propertyid", SqlDbType.Int).Value = @global.objmain.getPropertyID();
                        sqlCommand.Parameters.Add("@partyremark", SqlDbType.NVarChar).Value = this.txtpartyremark.Text;
                        sqlCommand.Parameters.Add("@uid", SqlDbType.NVarChar).Value = @global.objmain.GetUID();
                        // The date is sent as a "yyyy/MM/dd" string into a DateTime parameter, so
                        // the time part is dropped and the server converts the string. The receipt
                        // date picker is not used; the system date always wins.
                        sqlCommand.Parameters.Add("@Dt", SqlDbType.DateTime).Value = Convert.ToDateTime(@global.objmain.Get_SYSDATE()).ToString("yyyy/MM/dd");
                        sqlCommand.Parameters.Add("@Amt", SqlDbType.Float).Value = Convert.ToDouble(this.txtrecamount.Text);
                        // Any receipt type other than the exact text "Advance" is saved as "S".
                        // The combo is editable, so typed text also falls into "S".
                        if (this.cboReceiptType.Text == "Advance")
                        {
                            sqlCommand.Parameters.Add("@Flg", SqlDbType.NVarChar).Value = "A";
                        }
                        else
                        {
                            sqlCommand.Parameters.Add("@Flg", SqlDbType.NVarChar).Value = "S";
                        }
                        // The party date and venue are sent even for settlements, although the
                        // party group is disabled then. The party date keeps whatever value it
                        // last held.
                        sqlCommand.Parameters.Add("@partydate", SqlDbType.NVarChar).Value = this.dtppartydate.Value.ToString("yyyy/MM/dd");
                        if (this.cboVenue.Text == "" || this.cboVenue.SelectedValue == null)
                        {
                            // A blank or unlisted venue is sent as 0. A listed venue is sent as the
                            // selected ID's text, which the Int parameter converts on execution.
                            sqlCommand.Parameters.Add("@VenueID", SqlDbType.Int).Value = 0;
                        }
                        else
                        {
                            sqlCommand.Parameters.Add("@VenueID", SqlDbType.Int).Value = this.cboVenue.SelectedValue.ToString();
                        }
                        sqlCommand.Parameters.Add("@guestphone", SqlDbType.NVarChar).Value = this.txtGuestPhone.Text;
                        sqlCommand.Parameters.Add("@partyname", SqlDbType.NVarChar).Value = this.txtGuestName.Text;
                        // The payment-mode combo is a drop-down list and is checked as non-blank
                        // above, so SelectedValue is expected to be set here.
                        sqlCommand.Parameters.Add("@Settid", SqlDbType.NVarChar).Value = this.cbopaymentMode.SelectedValue.ToString();
                        sqlCommand.Parameters.Add("@paymentremark", SqlDbType.NVarChar).Value = this.txtPaymentRemark.Text;
                        // A reader is used because the procedure returns the saved reference as a
                        // result row.
                        SqlDataReader sqlDataReader = sqlCommand.ExecuteReader();
                        // The procedure's first column of its first row is taken as the saved
                        // receipt reference and passed to the print step. If no row comes back, an
                        // empty reference is printed.
                        if (sqlDataReader.Read())
                        {
                            text = sqlDataReader[0].ToString();
                        }
                        // Closing the reader before going on frees the shared connection for the
                        // print step and the Clear handler's queries; a connection without MARS
                        // allows only one open reader.
                        sqlDataReader.Close();
                        sqlCommand.Dispose();
                    }
                    else
                    {
                        // The edit path runs the same validation and gives the same treatment of
                        // Advance, venue and payment mode as the insert.
                        sqlCommand.CommandType = CommandType.StoredProcedure;
                        // The edit path sends the same parameters as the insert, plus @refNo, to
                        // identify which receipt to update.
                        sqlCommand.CommandText = "GuestReceiptEdit";
                        sqlCommand.Parameters.Add("@propertyid", SqlDbType.Int).Value = @global.objmain.getPropertyID();
                        sqlCommand.Parameters.Add("@partyremark", SqlDbType.NVarChar).Value = this.txtpartyremark.Text;
                        sqlCommand.Parameters.Add("@uid", SqlDbType.NVarChar).Value = @global.objmain.GetUID();
                        sqlCommand.Parameters.Add("@Dt", SqlDbType.DateTime).Value = Convert.ToDateTime(@global.objmain.Get_SYSDATE()).ToString("yyyy/MM/dd");
                        sqlCommand.Parameters.Add("@Amt", SqlDbType.Float).Value = Convert.ToDouble(this.txtrecamount.Text);
                        if (this.cboReceiptType.Text == "Advance")
                        {
                            sqlCommand.Parameters.Add("@Flg", SqlDbType.NVarChar).Value = "A";
                        }
                        else
                        {
                            sqlCommand.Parameters.Add("@Flg", SqlDbType.NVarChar).Value = "S";
                        }
                        sqlCommand.Parameters.Add("@partydate", SqlDbType.NVarChar).Value = this.dtppartydate.Value.ToString("yyyy/MM/dd");
                        if (this.cboVenue.Text == "" || this.cboVenue.SelectedValue == null)
                        {
                            sqlCommand.Parameters.Add("@VenueID", SqlDbType.Int).Value = 0;
                        }
                        else
                        {
                            sqlCommand.Parameters.Add("@VenueID", SqlDbType.Int).Value = this.cboVenue.SelectedValue.ToString();
                        }
                        sqlCommand.Parameters.Add("@guestphone", SqlDbType.NVarChar).Value = this.txtGuestPhone.Text;
                        sqlCommand.Parameters.Add("@partyname", SqlDbType.NVarChar).Value = this.txtGuestName.Text;
                        sqlCommand.Parameters.Add("@Settid", SqlDbType.NVarChar).Value = this.cbopaymentMode.SelectedValue.ToString();
                        sqlCommand.Parameters.Add("@paymentremark", SqlDbType.NVarChar).Value = this.txtPaymentRemark.Text;
                        // The key is whatever the receipt-number box holds at click time.
                        sqlCommand.Parameters.Add("@refNo", SqlDbType.NVarChar).Value = this.txtrecno.Text;
                        // As with the insert, the first column of the first row, if any, becomes
                        // the reference that is printed.
                        SqlDataReader sqlDataReader2 = sqlCommand.ExecuteReader();
                        if (sqlDataReader2.Read())
                        {
                            text = sqlDataReader2[0].ToString();
                        }
                        sqlDataReader2.Close();
                        sqlCommand.Dispose();
                    }
                    // Printing happens only after the database call returns. The form is then
                    // reset through the Clear handler, which also fetches the next receipt number
                    // and turns edit mode off.
                    BillPrint billPrint = new BillPrint();
                    // The print receives the system date and the reference read back from the
                    // procedure, not the values shown on the form.
                    billPrint.PrintGuestReceipt(@global.objmain.Get_SYSDATE(), text, false);
                    // The handler is called directly with this form as sender, so saving and
                    // pressing Clear reset the same fields.
                    this.btnClearSettlement_Click(this, new EventArgs());
                }
            }
            catch (Exception ex)
            {
                // Any failure in validation parsing, in the procedure call or in printing ends
                // here. The fields stay filled, so the user can correct them and press OK again.
                MessageBox.Show(ex.Message.ToString(), "Error");
            }
        }

        private void btnClearSettlement_Click(object sender, EventArgs e)
        {
            // A fresh number is drawn on every clear, including right after a save, so the form is
            // always ready for a new receipt.
            this.txtrecno.Text = @global.FindNextRefNo("Guest_Receipt");
            this.txtpartyremark.Text = "";
            // If an item was selected, clearing it raises SelectedIndexChanged with empty text,
            // which disables the party group.
            this.cboReceiptType.SelectedIndex = -1;
            this.cbopaymentMode.SelectedIndex = -1;
            this.txtGuestBalance.Text = "";
            // Emptying the phone raises its TextChanged handler, which runs a lookup for an empty
            // phone.
            this.txtGuestPhone.Text = "";
            // The name is cleared after the phone, so any name put back by the phone handler does
            // not survive the clear.
            this.txtGuestName.Text = "";
            this.txtPaymentRemark.Text = "";
            this.cboVenue.SelectedIndex = -1;
            this.txtrecamount.Text = "";
            // Turning boledit off here keeps a later OK from editing the receipt that was last
            // loaded.
            this.boledit = false;
        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {
        }

        private void btnvenuenew_Click(object sender, EventArgs e)
        {
            // "VN" matches the Flag filter that bindvenueMaster uses, so venues added in the
            // master screen show up after the rebind below.
            @global.objmain.showOnlineMaster("VN");
            // The list is rebound after the master screen closes, so any newly added venue appears
            // and the current selection is cleared.
            this.bindvenueMaster();
        }

        private void fillguestbalance()
        {
            // The balance is the sum of RecAmount minus PayAmount over every transaction of every
            // guest with this phone. For example, receipts of 500 and 300 against a payment of 200
            // give 600. With no rows, SUM yields NULL and the box shows an empty string.
            DataSet dataset = this.GetParameterDataset("select sum(RecAmount-PayAmount) as Amt from POS_Buyer_Vendor_Trn where GuestID in(Select ID from POS_Guest where Phone=@phone)", "@phone", this.txtGuestPhone.Text);
            // An aggregate query with no GROUP BY returns exactly one row, so this loop runs once.
            foreach (DataRow dataRow in dataset.Tables[0].Rows)
            {
                this.txtGuestBalance.Text = dataRow[0].ToString();
            }
        }

        private void txtGuestPhone_TextChanged(object sender, EventArgs e)
        {
            // This runs on every keystroke in the phone box. A partial number matches nothing,
            // which leaves the name and balance as they were until an exact phone match is found.
            DataSet dataset = this.GetParameterDataset("Select * from POS_Guest where (Phone=@phone) and flag='D'", "@phone", this.txtGuestPhone.Text);
            // If several guests with flag 'D' share the phone, each row overwrites the name and
            // reruns the balance query, so the last row's name is what stays.
            foreach (DataRow dataRow in dataset.Tables[0].Rows)
            {
                this.txtGuestName.Text = dataRow["GuestName"].ToString();
                this.fillguestbalance();
            }
        }

        private void cboReceiptType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Party details apply only to advance receipts. For any other text the group is
            // disabled, but its values are kept.
            if (this.cboReceiptType.Text == "Advance")
            {
                this.groupBox2.Enabled = true;
            }
            else
            {
                this.groupBox2.Enabled = false;
            }
        }

        private void txtrecamount_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits, control keys such as backspace, and a dot get through. A second dot is
            // refused when the box already holds one. Pasted text is not filtered.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
            // The test looks at the whole text, so a dot is refused even when the existing dot is
            // selected and about to be replaced. For example, with "12.5" fully selected, typing
            // "." does nothing.
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
        }

        private void btnguestHelp_Click(object sender, EventArgs e)
        {
            // The three lists are matched by position: column, caption and width, so ID gets the
            // caption "ID" and width 120.
            ArrayList arrayList = new ArrayList();
            arrayList.Add("a.ID");
            arrayList.Add("a.GuestName");
            arrayList.Add("a.Phone");
            ArrayList arrayList2 = new ArrayList();
            arrayList2.Add("ID");
            arrayList2.Add("Guest Name");
            arrayList2.Add("Phone");
            ArrayList arrayList3 = new ArrayList();
            arrayList3.Add(120);
            arrayList3.Add(300);
            arrayList3.Add(150);
            // The column list is not written out here. Help_MultiColumn receives the query with
            // this marker in place of the columns, together with the column, caption and width
            // lists that follow.
            string selectionQry = "select " + Convert.ToChar(1).ToString() + "  from POS_Guest a where Flag='D' ";
            // The help's result is read as a guest ID. A result of 0 skips the reload, and the
            // form stays as it was.
            int num = Convert.ToInt32(@global.objmain.Help_MultiColumn(selectionQry, arrayList, arrayList2, "Guest Help", 100, 300, arrayList3));
            if (num != 0)
            {
                // The same Flag='D' filter as the help query is applied, so only a guest the help
                // could list is loaded.
                DataSet dataset = @global.GetDataset("Select * from POS_Guest where (ID='" + num.ToString() + "') and flag='D'", "tbl");
                foreach (DataRow dataRow in dataset.Tables[0].Rows)
                {
                    // Only the phone is set here. The TextChanged handler on the phone box fills
                    // the name and balance, so the order of these two steps matters.
                    this.txtGuestPhone.Text = dataRow["Phone"].ToString();
                }
            }
        }

        /// <summary>
        /// Draws a 3-pixel outset frame on the button after its own paint. The Clear and Close
        /// handlers below do the same for their buttons.
        /// </summary>
        private void btnOK_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, this.btnOK.ClientRectangle, SystemColors.ControlDarkDark, 3, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 3, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 3, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 3, ButtonBorderStyle.Outset);
        }

        private void btnClearSettlement_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, this.btnClearSettlement.ClientRectangle, SystemColors.ControlDarkDark, 3, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 3, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 3, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 3, ButtonBorderStyle.Outset);
        }

        private void btnclose_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, this.btnclose.ClientRectangle, SystemColors.ControlDarkDark, 3, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 3, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 3, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 3, ButtonBorderStyle.Outset);
        }

        private void btnrechelp_Click(object sender, EventArgs e)
        {
            ArrayList arrayList = new ArrayList();
            arrayList.Add("a.Ref_No");
            arrayList.Add("a.DT");
            arrayList.Add("b.GuestName");
            ArrayList arrayList2 = new ArrayList();
            arrayList2.Add("Ref. No.");
            arrayList2.Add("Date");
            arrayList2.Add("Guest Name");
            ArrayList arrayList3 = new ArrayList();
            arrayList3.Add(120);
            arrayList3.Add(300);
            arrayList3.Add(150);
            // Only rows flagged 'A' or 'S' are listed, joined to POS_Guest so each one shows its
            // guest's name.
            string selectionQry = "select " + Convert.ToChar(1).ToString() + "  from POS_Buyer_Vendor_Trn a,POS_Guest b where a.GuestID=b.ID and a.Flag in('A','S') ";
            // Whatever the help returns overwrites the receipt number, even an empty string. An
            // empty result skips the reload below.
            this.txtrecno.Text = @global.objmain.Help_MultiColumn(selectionQry, arrayList, arrayList2, "Ref. Help", 100, 300, arrayList3);
            if (this.txtrecno.Text != "")
            {
                // Loading a saved receipt sets boledit, so the next OK runs GuestReceiptEdit keyed
                // on this receipt number instead of creating a new receipt. If the lookup returns
                // no row, boledit keeps its earlier value and the form stays as it was.
                DataSet dataset = this.GetParameterDataset("Select * from POS_Buyer_Vendor_Trn where Ref_No=@refno", "@refno", this.txtrecno.Text);
                foreach (DataRow dataRow in dataset.Tables[0].Rows)
                {
                    this.boledit = true;
                    this.dtprecdate.Value = Convert.ToDateTime(dataRow["DT"]);
                    this.txtPaymentRemark.Text = dataRow["Payment_Remark"].ToString();
                    this.txtpartyremark.Text = dataRow["Party_Remark"].ToString();
                    // The amount is shown with two decimals, so a stored 1500 appears as "1500.00"
                    // and parses back to the same value on save.
                    this.txtrecamount.Text = Convert.ToDouble(dataRow["RecAmount"]).ToString("0.00");
                    if (dataRow["VenueID"].ToString() != "")
                    {
                        // VenueID is assigned as read, so it matches the ID column's values as Mono
                        // compares them. The displayed text is then copied from the matched item.
                        this.cboVenue.SelectedValue = dataRow["VenueID"];
                        this.cboVenue.Text = this.cboVenue.GetItemText(this.cboVenue.SelectedItem);
                    }
                    if (dataRow["Flag"].ToString() == "A")
                    {
                        // Setting the text to a listed item selects it, which runs
                        // cboReceiptType_SelectedIndexChanged and enables or disables the party
                        // group to match the loaded flag.
                        this.cboReceiptType.Text = "Advance";
                    }
                    else
                    {
                        this.cboReceiptType.Text = "Settlement";
                    }
                    // Same pattern as the venue: the payment mode is picked by its SETTID value,
                    // and the visible text is refreshed from the selected item.
                    this.cbopaymentMode.SelectedValue = dataRow["SETTID"];
                    this.cbopaymentMode.Text = this.cbopaymentMode.GetItemText(this.cbopaymentMode.SelectedItem);
                    // The guest is fetched by ID after the receipt fields are filled. Setting the
                    // phone raises txtGuestPhone_TextChanged, which reloads the name and balance
                    // for that phone.
                    DataSet dataset2 = @global.GetDataset("SELECT * FROM pos_GUEST WHERE ID='" + dataRow["GuestID"].ToString() + "'", "TBL");
                    foreach (DataRow dataRow2 in dataset2.Tables[0].Rows)
                    {
                        this.txtGuestPhone.Text = dataRow2["Phone"].ToString();
                        // The name is set after the phone, so the guest row's name replaces
                        // whatever the phone handler filled in, while the balance it fetched
                        // stays.
                        this.txtGuestName.Text = dataRow2["GuestName"].ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Opens the guest screen modally and reads nothing back. A guest added there must still be
        /// found through the phone box or the guest help.
        /// </summary>
        private void btnGuest_Click(object sender, EventArgs e)
        {
            frmGuestTouch frmGuestTouch = new frmGuestTouch();
            frmGuestTouch.ShowDialog();
        }

        /// <summary>
        /// Disposes the designer container when the form is disposed explicitly, then lets the base
        /// form release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The payment-mode combo is a drop-down list, while the receipt-type
        /// and venue combos accept typed text. The balance box is disabled. All three panel buttons
        /// are 104 by 46, the size ColorButton copies from btnOK.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(frmGuestReceipt));
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.groupBox1 = new GroupBox();
            this.btnGuest = new Button();
            this.btnguestHelp = new Button();
            this.txtrecamount = new TextBox();
            this.label11 = new Label();
            this.txtPaymentRemark = new TextBox();
            this.label9 = new Label();
            this.cbopaymentMode = new ComboBox();
            this.label8 = new Label();
            this.txtGuestName = new TextBox();
            this.label7 = new Label();
            this.txtGuestPhone = new TextBox();
            this.label6 = new Label();
            this.groupBox2 = new GroupBox();
            this.btnvenuenew = new Button();
            this.cboVenue = new ComboBox();
            this.dtppartydate = new DateTimePicker();
            this.txtpartyremark = new TextBox();
            this.label10 = new Label();
            this.label5 = new Label();
            this.label4 = new Label();
            this.txtrecno = new TextBox();
            this.dtprecdate = new DateTimePicker();
            this.cboReceiptType = new ComboBox();
            this.btnrechelp = new Button();
            this.panel1 = new Panel();
            this.btnclose = new Button();
            this.btnClearSettlement = new Button();
            this.btnOK = new Button();
            this.label12 = new Label();
            this.txtGuestBalance = new TextBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel1.SuspendLayout();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.Location = new System.Drawing.Point(385, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Receipt Type";
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.Transparent;
            this.label2.Location = new System.Drawing.Point(25, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(76, 17);
            this.label2.TabIndex = 1;
            this.label2.Text = "Receipt No.";
            this.label3.AutoSize = true;
            this.label3.BackColor = Color.Transparent;
            this.label3.Location = new System.Drawing.Point(25, 67);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(82, 17);
            this.label3.TabIndex = 2;
            this.label3.Text = "Receipt Date";
            this.groupBox1.BackColor = Color.Transparent;
            this.groupBox1.Controls.Add(this.btnGuest);
            this.groupBox1.Controls.Add(this.btnguestHelp);
            this.groupBox1.Controls.Add(this.txtrecamount);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.txtPaymentRemark);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.cbopaymentMode);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.txtGuestName);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.txtGuestPhone);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Location = new System.Drawing.Point(17, 212);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(778, 203);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Enter += new EventHandler(this.groupBox1_Enter);
            this.btnGuest.Image = (System.Drawing.Image)componentResourceManager.GetObject("btnGuest.Image");
            this.btnGuest.Location = new System.Drawing.Point(296, 30);
            this.btnGuest.Name = "btnGuest";
            this.btnGuest.Size = new System.Drawing.Size(26, 27);
            this.btnGuest.TabIndex = 130;
            this.btnGuest.UseVisualStyleBackColor = true;
            this.btnGuest.Click += new EventHandler(this.btnGuest_Click);
            this.btnguestHelp.BackColor = Color.White;
            this.btnguestHelp.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnguestHelp.ForeColor = Color.Black;
            this.btnguestHelp.Location = new System.Drawing.Point(264, 29);
            this.btnguestHelp.Name = "btnguestHelp";
            this.btnguestHelp.Size = new System.Drawing.Size(32, 28);
            this.btnguestHelp.TabIndex = 11;
            this.btnguestHelp.Text = "...";
            this.btnguestHelp.UseVisualStyleBackColor = false;
            this.btnguestHelp.Click += new EventHandler(this.btnguestHelp_Click);
            this.txtrecamount.Location = new System.Drawing.Point(114, 71);
            this.txtrecamount.MaxLength = 10;
            this.txtrecamount.Name = "txtrecamount";
            this.txtrecamount.Size = new System.Drawing.Size(148, 25);
            this.txtrecamount.TabIndex = 8;
            this.txtrecamount.TextAlign = HorizontalAlignment.Right;
            this.txtrecamount.KeyPress += new KeyPressEventHandler(this.txtrecamount_KeyPress);
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(8, 74);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(53, 17);
            this.label11.TabIndex = 8;
            this.label11.Text = "Amount";
            this.txtPaymentRemark.Location = new System.Drawing.Point(114, 159);
            this.txtPaymentRemark.MaxLength = 50;
            this.txtPaymentRemark.Name = "txtPaymentRemark";
            this.txtPaymentRemark.Size = new System.Drawing.Size(350, 25);
            this.txtPaymentRemark.TabIndex = 10;
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(8, 163);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(105, 17);
            this.label9.TabIndex = 6;
            this.label9.Text = "Payment Remark";
            this.cbopaymentMode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbopaymentMode.FormattingEnabled = true;
            this.cbopaymentMode.Location = new System.Drawing.Point(114, 115);
            this.cbopaymentMode.Name = "cbopaymentMode";
            this.cbopaymentMode.Size = new System.Drawing.Size(180, 25);
            this.cbopaymentMode.TabIndex = 9;
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(8, 118);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(96, 17);
            this.label8.TabIndex = 4;
            this.label8.Text = "Payment Mode";
            this.txtGuestName.Location = new System.Drawing.Point(449, 29);
            this.txtGuestName.MaxLength = 50;
            this.txtGuestName.Name = "txtGuestName";
            this.txtGuestName.Size = new System.Drawing.Size(291, 25);
            this.txtGuestName.TabIndex = 7;
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(350, 32);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(80, 17);
            this.label7.TabIndex = 2;
            this.label7.Text = "Guest Name";
            this.txtGuestPhone.Location = new System.Drawing.Point(114, 30);
            this.txtGuestPhone.MaxLength = 12;
            this.txtGuestPhone.Name = "txtGuestPhone";
            this.txtGuestPhone.Size = new System.Drawing.Size(148, 25);
            this.txtGuestPhone.TabIndex = 6;
            this.txtGuestPhone.TextChanged += new EventHandler(this.txtGuestPhone_TextChanged);
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 33);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(81, 17);
            this.label6.TabIndex = 0;
            this.label6.Text = "Guest Phone";
            this.groupBox2.BackColor = Color.Transparent;
            this.groupBox2.Controls.Add(this.btnvenuenew);
            this.groupBox2.Controls.Add(this.cboVenue);
            this.groupBox2.Controls.Add(this.dtppartydate);
            this.groupBox2.Controls.Add(this.txtpartyremark);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Location = new System.Drawing.Point(383, 52);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(411, 155);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Party Detail";
            this.btnvenuenew.Image = (System.Drawing.Image)componentResourceManager.GetObject("btnvenuenew.Image");
            this.btnvenuenew.Location = new System.Drawing.Point(376, 56);
            this.btnvenuenew.Name = "btnvenuenew";
            this.btnvenuenew.Size = new System.Drawing.Size(26, 27);
            this.btnvenuenew.TabIndex = 129;
            this.btnvenuenew.UseVisualStyleBackColor = true;
            this.btnvenuenew.Click += new EventHandler(this.btnvenuenew_Click);
            this.cboVenue.FormattingEnabled = true;
            this.cboVenue.Location = new System.Drawing.Point(102, 57);
            this.cboVenue.Name = "cboVenue";
            this.cboVenue.Size = new System.Drawing.Size(272, 25);
            this.cboVenue.TabIndex = 4;
            this.dtppartydate.Format = DateTimePickerFormat.Short;
            this.dtppartydate.Location = new System.Drawing.Point(102, 25);
            this.dtppartydate.Name = "dtppartydate";
            this.dtppartydate.Size = new System.Drawing.Size(159, 25);
            this.dtppartydate.TabIndex = 3;
            this.txtpartyremark.Location = new System.Drawing.Point(102, 88);
            this.txtpartyremark.MaxLength = 200;
            this.txtpartyremark.Multiline = true;
            this.txtpartyremark.Name = "txtpartyremark";
            this.txtpartyremark.Size = new System.Drawing.Size(299, 62);
            this.txtpartyremark.TabIndex = 5;
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(10, 88);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(85, 17);
            this.label10.TabIndex = 7;
            this.label10.Text = "Party Remark";
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 56);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(43, 17);
            this.label5.TabIndex = 6;
            this.label5.Text = "Venue";
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 25);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(68, 17);
            this.label4.TabIndex = 5;
            this.label4.Text = "Party Date";
            this.txtrecno.Location = new System.Drawing.Point(131, 24);
            this.txtrecno.MaxLength = 20;
            this.txtrecno.Name = "txtrecno";
            this.txtrecno.Size = new System.Drawing.Size(165, 25);
            this.txtrecno.TabIndex = 0;
            this.dtprecdate.Format = DateTimePickerFormat.Short;
            this.dtprecdate.Location = new System.Drawing.Point(131, 64);
            this.dtprecdate.Name = "dtprecdate";
            this.dtprecdate.Size = new System.Drawing.Size(165, 25);
            this.dtprecdate.TabIndex = 2;
            this.cboReceiptType.FormattingEnabled = true;
            this.cboReceiptType.Items.AddRange(new object[]
            {
                "Advance",
                "Settlement"
            });
            this.cboReceiptType.Location = new System.Drawing.Point(514, 24);
            this.cboReceiptType.Name = "cboReceiptType";
            this.cboReceiptType.Size = new System.Drawing.Size(162, 25);
            this.cboReceiptType.TabIndex = 1;
            this.cboReceiptType.SelectedIndexChanged += new EventHandler(this.cboReceiptType_SelectedIndexChanged);
            this.btnrechelp.BackColor = Color.White;
            this.btnrechelp.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnrechelp.ForeColor = Color.Black;
            this.btnrechelp.Location = new System.Drawing.Point(298, 23);
            this.btnrechelp.Name = "btnrechelp";
            this.btnrechelp.Size = new System.Drawing.Size(31, 27);
            this.btnrechelp.TabIndex = 10;
            this.btnrechelp.Text = "...";
            this.btnrechelp.UseVisualStyleBackColor = false;
            this.btnrechelp.Click += new EventHandler(this.btnrechelp_Click);
            this.panel1.BackColor = Color.Transparent;
            this.panel1.Controls.Add(this.btnclose);
            this.panel1.Controls.Add(this.btnClearSettlement);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Location = new System.Drawing.Point(235, 421);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(324, 53);
            this.panel1.TabIndex = 11;
            this.btnclose.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnclose.Image = (System.Drawing.Image)componentResourceManager.GetObject("btnclose.Image");
            this.btnclose.ImageAlign = ContentAlignment.TopCenter;
            this.btnclose.Location = new System.Drawing.Point(217, 3);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new System.Drawing.Size(104, 46);
            this.btnclose.TabIndex = 13;
            this.btnclose.Text = "Close";
            this.btnclose.TextAlign = ContentAlignment.BottomCenter;
            this.btnclose.UseVisualStyleBackColor = true;
            this.btnclose.Click += new EventHandler(this.btnclose_Click);
            this.btnclose.Paint += new PaintEventHandler(this.btnclose_Paint);
            this.btnClearSettlement.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnClearSettlement.Image = (System.Drawing.Image)componentResourceManager.GetObject("btnClearSettlement.Image");
            this.btnClearSettlement.ImageAlign = ContentAlignment.TopCenter;
            this.btnClearSettlement.Location = new System.Drawing.Point(112, 3);
            this.btnClearSettlement.Name = "btnClearSettlement";
            this.btnClearSettlement.Size = new System.Drawing.Size(104, 46);
            this.btnClearSettlement.TabIndex = 12;
            this.btnClearSettlement.Text = "Clear";
            this.btnClearSettlement.TextAlign = ContentAlignment.BottomCenter;
            this.btnClearSettlement.UseVisualStyleBackColor = true;
            this.btnClearSettlement.Click += new EventHandler(this.btnClearSettlement_Click);
            this.btnClearSettlement.Paint += new PaintEventHandler(this.btnClearSettlement_Paint);
            this.btnOK.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnOK.Image = (System.Drawing.Image)componentResourceManager.GetObject("btnOK.Image");
            this.btnOK.ImageAlign = ContentAlignment.TopCenter;
            this.btnOK.Location = new System.Drawing.Point(6, 3);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(104, 46);
            this.btnOK.TabIndex = 11;
            this.btnOK.Text = "OK";
            this.btnOK.TextAlign = ContentAlignment.BottomCenter;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnOK.Paint += new PaintEventHandler(this.btnOK_Paint);
            this.label12.AutoSize = true;
            this.label12.BackColor = Color.Transparent;
            this.label12.Location = new System.Drawing.Point(25, 104);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(89, 17);
            this.label12.TabIndex = 12;
            this.label12.Text = "Guest Balance";
            this.txtGuestBalance.Enabled = false;
            this.txtGuestBalance.Location = new System.Drawing.Point(131, 104);
            this.txtGuestBalance.MaxLength = 20;
            this.txtGuestBalance.Name = "txtGuestBalance";
            this.txtGuestBalance.Size = new System.Drawing.Size(165, 25);
            this.txtGuestBalance.TabIndex = 2;
            this.txtGuestBalance.TextAlign = HorizontalAlignment.Right;
            base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 17f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(806, 485);
            base.Controls.Add(this.txtGuestBalance);
            base.Controls.Add(this.label12);
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.btnrechelp);
            base.Controls.Add(this.cboReceiptType);
            base.Controls.Add(this.dtprecdate);
            base.Controls.Add(this.txtrecno);
            base.Controls.Add(this.groupBox2);
            base.Controls.Add(this.groupBox1);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.label1);
            this.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.Margin = new Padding(4);
            base.Name = "frmGuestReceipt";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Guest Receipt";
            base.Load += new EventHandler(this.frmGuestReceipt_Load);
            base.Paint += new PaintEventHandler(this.frmGuestReceipt_Paint);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel1.ResumeLayout(false);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
