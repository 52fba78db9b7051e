/*
 * Lets the user pick a card transaction type (New, Receipt or Refund), a date and a reference
 * number, then looks up that transaction and hands its values to CardPrint through either Show or
 * Print. The date picks the table: the system date reads the current transaction table and any
 * other day reads the history table, and the reference-number help follows the same rule. Show and
 * Print run their queries on the shared connection global.conn one after another: the transaction
 * row first, then guest name, settlement description and card type name, each only when the row
 * supplied its key, and for Receipt in Show also the card balance. Load sets the picker to the
 * system date and builds the button gradients before any click can happen, and Paint fills the
 * form background from colours that global.objmain provides.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Restaurant
{
    public partial class frmCardReprint : Form
    {
        public frmCardReprint()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Builds two vertical gradient bitmaps the size of btnclose: one in the configured button
        /// colours, shared by Print and Show, and a red one for Close. Sizing from btnclose fits
        /// all three because the designer gives each button the same 96 by 54 size; a button given
        /// another size would no longer match its bitmap.
        /// </summary>
        private void ColorButton()
        {
            Bitmap img1 = new Bitmap(btnclose.Width, btnclose.Height);
            using (Graphics graphics = Graphics.FromImage(img1))
            {
                Rectangle rect = new Rectangle(0, 0, img1.Width, img1.Height);
                using (System.Drawing.Drawing2D.LinearGradientBrush brush = new System.Drawing.Drawing2D.LinearGradientBrush(rect, global.objmain.Get_btnbackcolor1(), global.objmain.Get_btnbackcolor2(), System.Drawing.Drawing2D.LinearGradientMode.Vertical))
                {
                    graphics.FillRectangle(brush, rect);
                }
            }
            Bitmap img2 = new Bitmap(btnclose.Width, btnclose.Height);
            using (Graphics graphics = Graphics.FromImage(img2))
            {
                Rectangle rect = new Rectangle(0, 0, img2.Width, img2.Height);
                using (System.Drawing.Drawing2D.LinearGradientBrush brush = new System.Drawing.Drawing2D.LinearGradientBrush(rect, Color.Red, Color.DarkRed, System.Drawing.Drawing2D.LinearGradientMode.Vertical))
                {
                    graphics.FillRectangle(brush, rect);
                }
            }
            // Close gets fixed white text on red, while Print and Show take their text colour from
            // the same configuration as their gradient.
            btnclose.BackgroundImage = img2; btnclose.ForeColor = Color.White;
            // img1 is assigned to two buttons, so both hold the same Bitmap instance, and
            // disposing it through one would affect the other.
            btnPrint.BackgroundImage = img1; btnPrint.ForeColor = global.objmain.Get_btnForecolor();
            btnshow.BackgroundImage = img1; btnshow.ForeColor = global.objmain.Get_btnForecolor();
            
        }
        /// <summary>
        /// The picker is set to the system date before any click, so until the user changes it,
        /// Show, Print and the help all read the current transaction table rather than the history
        /// table.
        /// </summary>
        private void frmCardReprint_Load(object sender, EventArgs e)
        {
            global.setFormLabel(this);
            dateTimePicker1.Value = global.objmain.Get_SYSDATE();
            ColorButton();
        }

        /// <summary>
        /// Repaints the whole client area with a 90-degree gradient between the two configured form
        /// colours on every Paint event. Any exception, such as the one LinearGradientBrush raises
        /// for a rectangle of zero width or height, is swallowed, and that paint just draws no
        /// gradient.
        /// </summary>
        private void frmCardReprint_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                using (var brush = new System.Drawing.Drawing2D.LinearGradientBrush(this.ClientRectangle, global.objmain.Get_FormBackColor1(), global.objmain.Get_FormBackColor2(), 90.0F))
                {
                    e.Graphics.FillRectangle(brush, this.ClientRectangle);
                }
            }
            catch (Exception )
            { }
        }

        private void btnclose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Fills the reference box from a one-column help over transactions of the chosen date and
        /// type. The length check comes first because the filter uses the first three characters of
        /// the combo text, and Substring would throw on anything shorter; this handler has no try
        /// block around it.
        /// </summary>
        private void btnbillhepsett_Click(object sender, EventArgs e)
        {
            if (cbotrntype.Text.Length < 3)
            {
                MessageBox.Show("Select Transaction Type", "Transaction Type");
                return;
            }
            // Both dates are formatted as yyyy/MM/dd strings, so only the day is compared and the
            // time part of each value is ignored. On a match the help reads POS_CARD_Trn,
            // otherwise POS_CARD_Trn_HIS, filtering on DT equal to that string and Head equal to
            // the type prefix: New, Rec or Ref for the three items. Quotes in the prefix are
            // doubled because the filter is plain SQL text, and whatever Help_OneColum returns
            // overwrites the text box.
            if (dateTimePicker1.Value.ToString("yyyy/MM/dd") == global.objmain.Get_SYSDATE().ToString("yyyy/MM/dd"))
                txtrefno.Text = global.objmain.Help_OneColum("POS_CARD_Trn", "Ref_No", "Refrence Number", "Reference Number Help", 100, 600, "DT='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and Head='" + cbotrntype.Text.Substring(0, 3).Replace("'", "''") + "'");
            else
                txtrefno.Text = global.objmain.Help_OneColum("POS_CARD_Trn_HIS", "Ref_No", "Refrence Number", "Reference Number Help", 100, 600, "DT='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "'  and Head='" + cbotrntype.Text.Substring(0, 3).Replace("'", "''") + "'");
        }


        /// <summary>
        /// Looks up one transaction of the selected type and date and passes the assembled values
        /// to CardPrint with true as the flag that Print passes as false. The three type branches
        /// run the same chain of queries and differ in the amount column (rec for New and Receipt,
        /// Pay for Refund), in the CardPrint method called, and in Receipt also reading the card
        /// balance. Any exception from a query, a conversion or the print call lands in the single
        /// catch at the end.
        /// </summary>
        private void btnshow_Click(object sender, EventArgs e)
        {
            try
            {
                // Every value starts empty, so a missing row or a failed lookup leaves a blank
                // field rather than a null; gates is never assigned and reaches NewCardFormat1 as
                // empty.
                string refno = "", cardno = "", cardsession = "", guest = "", gname = "", rec = "", sett = "", remark = "", cardType = "", gates = "";
                // dt defaults to the current time, so if no transaction row is found the slip
                // shows today's date in dd/MM/yyyy beside an empty time.
                DateTime dt = DateTime.Now;
                string times = "";
                // Only an empty reference is rejected; a reference that matches no row still goes
                // on to print blank values.
                if (txtrefno.Text == "")
                {
                    MessageBox.Show("Reference Number Can't be Blank", "Ref. No.");
                    return;
                }
                // The three ifs are independent, but at most one can match because New, Ref and
                // Rec are distinct prefixes. Combo text shorter than three characters makes
                // Substring throw into the catch below, and text starting with none of the
                // prefixes does nothing.
                if (cbotrntype.Text.Substring(0, 3) == "New")
                {
                    System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
                    // Today's operation is read from POS_card_Trn and an earlier day's from
                    // POS_card_Trn_HIS, as the help lists them.
                    if (dateTimePicker1.Value.ToString("yyyy/MM/dd") == global.objmain.Get_SYSDATE().ToString("yyyy/MM/dd"))
                        cmd.CommandText = "Select * from POS_card_Trn where Ref_No=@refno and DT=@dt";
                    else
                        cmd.CommandText = "Select * from POS_card_Trn_HIS where Ref_No=@refno and DT=@dt";
                    // Both keys travel as parameters, so quotes in the typed reference need no
                    // escaping here, unlike the help filter.
                    cmd.Parameters.AddWithValue("@refno", txtrefno.Text);
                    cmd.Parameters.AddWithValue("@dt", dateTimePicker1.Value.ToString("yyyy/MM/dd"));
                    cmd.Connection = global.conn;
                    // The reader is closed in the finally before the next query because, unless
                    // multiple active result sets are enabled, a SqlConnection allows only one
                    // open reader at a time.
                    System.Data.SqlClient.SqlDataReader rd = cmd.ExecuteReader();
                    try
                    {
                        if (rd.Read())
                        {
                            refno = rd["Ref_No"].ToString(); cardno = rd["C_No"].ToString(); cardsession = rd["Session"].ToString(); guest = rd["Guest"].ToString(); rec = Convert.ToDouble(rd["rec"]).ToString("0.00");
                            sett = rd["SETTID"].ToString(); remark = rd["Remark"].ToString(); dt = Convert.ToDateTime(rd["DT"]); times = Convert.ToDateTime(rd["Time"]).ToString("HH:mm");
                        }
                    }
                    finally { rd.Dispose(); }
                    // The disposed command is reused below with new text and connection; it keeps
                    // the parameters already added, and each lookup adds one more under its own
                    // name.
                    cmd.Dispose();
                    // The guest lookup runs only when the row had a guest ID; an ID with no match
                    // leaves gname empty, and New prints only the name, never the ID.
                    if (guest != "")
                    {
                        cmd.CommandText = "select * from POS_guest where ID=@guest";
                        cmd.Parameters.AddWithValue("@guest", guest);
                        cmd.Connection = global.conn;
                        rd = cmd.ExecuteReader();
                        if (rd.Read())
                        { gname = rd["GuestName"].ToString(); }
                        rd.Dispose(); cmd.Dispose();
                    }
                    if (sett != "")
                    {
                        // The key comes from SETTID and is matched against ID.
                        cmd.CommandText = "select * from POS_settlement_mst where ID=@sett";
                        // On a match, sett is overwritten with the description so the printer gets
                        // text; with no match it keeps the raw SETTID value, and that ID is
                        // printed instead.
                        cmd.Parameters.AddWithValue("@sett", sett);
                        cmd.Connection = global.conn;
                        rd = cmd.ExecuteReader();
                        if (rd.Read())
                        { sett = rd["Sett_desc"].ToString(); }
                        rd.Dispose(); cmd.Dispose();
                    }
                    if (cardno != "")
                    {
                        // The type name comes from joining the card data to the type master on
                        // Type = code, narrowed by both the card number and the session from the
                        // transaction row. Without a match, cardType stays empty.
                        cmd.CommandText = "select * from POS_card_master_Data a,POS_card_type_mst b where a.Type=b.code and card_no=@cardno and Session=@session";
                        cmd.Parameters.AddWithValue("@cardno", cardno);
                        cmd.Parameters.AddWithValue("@session", cardsession);
                        cmd.Connection = global.conn;
                        rd = cmd.ExecuteReader();
                        if (rd.Read())
                        { cardType = rd["Name"].ToString(); }
                        rd.Dispose(); cmd.Dispose();
                    }
                    // Apart from the flag, Show and Print build these arguments the same way; dt
                    // is formatted as dd/MM/yyyy here, while times is already HH:mm.
                    CardPrint rp = new CardPrint();
                    rp.NewCardFormat1(refno, cardno, cardsession, gname, rec, sett, remark, cardType, gates, true, dt.ToString("dd/MM/yyyy"), times);
                }
                // Refund follows the New chain step for step, but takes its amount from Pay
                // instead of rec, and RefCardFormat1 receives the guest ID as well as the name.
                if (cbotrntype.Text.Substring(0, 3) == "Ref")
                {
                    System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
                    if (dateTimePicker1.Value.ToString("yyyy/MM/dd") == global.objmain.Get_SYSDATE().ToString("yyyy/MM/dd"))
                        cmd.CommandText = "Select * from POS_card_Trn where Ref_No=@refno and DT=@dt";
                    else
                        cmd.CommandText = "Select * from POS_card_Trn_HIS where Ref_No=@refno and DT=@dt";
                    cmd.Parameters.AddWithValue("@refno", txtrefno.Text);
                    cmd.Parameters.AddWithValue("@dt", dateTimePicker1.Value.ToString("yyyy/MM/dd"));
                    cmd.Connection = global.conn;
                    System.Data.SqlClient.SqlDataReader rd = cmd.ExecuteReader();
                    try
                    {
                        if (rd.Read())
                        {
                            // Pay is converted and formatted the same way as rec, so 75.5 prints
                            // as 75.50, and a null Pay throws into the catch below.
                            refno = rd["Ref_No"].ToString(); cardno = rd["C_No"].ToString(); cardsession = rd["Session"].ToString(); guest = rd["Guest"].ToString(); rec = Convert.ToDouble(rd["Pay"]).ToString("0.00");
                            sett = rd["SETTID"].ToString(); remark = rd["Remark"].ToString(); dt = Convert.ToDateTime(rd["DT"]); times = Convert.ToDateTime(rd["Time"]).ToString("HH:mm");
                        }
                    }
                    finally { rd.Dispose(); }
                    cmd.Dispose();
                    if (guest != "")
                    {
                        cmd.CommandText = "select * from POS_guest where ID=@guest";
                        cmd.Parameters.AddWithValue("@guest", guest);
                        cmd.Connection = global.conn;
                        rd = cmd.ExecuteReader();
                        if (rd.Read())
                        { gname = rd["GuestName"].ToString(); }
                        rd.Dispose(); cmd.Dispose();
                    }
                    if (sett != "")
                    {
                        cmd.CommandText = "select * from POS_settlement_mst where ID=@sett";
                        cmd.Parameters.AddWithValue("@sett", sett);
                        cmd.Connection = global.conn;
                        rd = cmd.ExecuteReader();
                        if (rd.Read())
                        { sett = rd["Sett_desc"].ToString(); }
                        rd.Dispose(); cmd.Dispose();
                    }
                    if (cardno != "")
                    {
                        cmd.CommandText = "select * from POS_card_master_data a,POS_card_type_mst b where a.Type=b.code and card_no=@cardno and Session=@session";
                        cmd.Parameters.AddWithValue("@cardno", cardno);
                        cmd.Parameters.AddWithValue("@session", cardsession);
                        cmd.Connection = global.conn;
                        rd = cmd.ExecuteReader();
                        if (rd.Read())
                        { cardType = rd["Name"].ToString(); }
                        rd.Dispose(); cmd.Dispose();
                    }
                    CardPrint rp = new CardPrint();
                    // Unlike NewCardFormat1, this call takes no gates value.
                    rp.RefCardFormat1(refno, cardno, cardsession, guest, gname, rec, sett, remark, cardType, true, dt.ToString("dd/MM/yyyy"), times);
                }
                // Receipt runs the same transaction, guest, settlement and card type queries as
                // New, reading rec, then adds a balance read from the card master.
                if (cbotrntype.Text.Substring(0, 3) == "Rec")
                {
                    System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
                    if (dateTimePicker1.Value.ToString("yyyy/MM/dd") == global.objmain.Get_SYSDATE().ToString("yyyy/MM/dd"))
                        cmd.CommandText = "Select * from POS_card_Trn where Ref_No=@refno and DT=@dt";
                    else
                        cmd.CommandText = "Select * from POS_card_Trn_HIS where Ref_No=@refno and DT=@dt";
                    cmd.Parameters.AddWithValue("@refno", txtrefno.Text);
                    cmd.Parameters.AddWithValue("@dt", dateTimePicker1.Value.ToString("yyyy/MM/dd"));
                    cmd.Connection = global.conn;
                    System.Data.SqlClient.SqlDataReader rd = cmd.ExecuteReader();
                    try
                    {
                        if (rd.Read())
                        {
                            refno = rd["Ref_No"].ToString(); cardno = rd["C_No"].ToString(); cardsession = rd["Session"].ToString(); guest = rd["Guest"].ToString(); rec = Convert.ToDouble(rd["rec"]).ToString("0.00");
                            sett = rd["SETTID"].ToString(); remark = rd["Remark"].ToString(); dt = Convert.ToDateTime(rd["DT"]); times = Convert.ToDateTime(rd["Time"]).ToString("HH:mm");
                        }
                    }
                    finally { rd.Dispose(); }
                    cmd.Dispose();
                    if (guest != "")
                    {
                        cmd.CommandText = "select * from POS_guest where ID=@guest";
                        cmd.Parameters.AddWithValue("@guest", guest);
                        cmd.Connection = global.conn;
                        rd = cmd.ExecuteReader();
                        if (rd.Read())
                        { gname = rd["GuestName"].ToString(); }
                        rd.Dispose(); cmd.Dispose();
                    }
                    if (sett != "")
                    {
                        cmd.CommandText = "select * from POS_settlement_mst where ID=@sett";
                        cmd.Parameters.AddWithValue("@sett", sett);
                        cmd.Connection = global.conn;
                        rd = cmd.ExecuteReader();
                        if (rd.Read())
                        { sett = rd["Sett_desc"].ToString(); }
                        rd.Dispose(); cmd.Dispose();
                    }
                    if (cardno != "")
                    {
                        cmd.CommandText = "select * from POS_card_master_data a,POS_card_type_mst b where a.Type=b.code and card_no=@cardno and Session=@session";
                        cmd.Parameters.AddWithValue("@cardno", cardno);
                        cmd.Parameters.AddWithValue("@session", cardsession);
                        cmd.Connection = global.conn;
                        rd = cmd.ExecuteReader();
                        if (rd.Read())
                        { cardType = rd["Name"].ToString(); }
                        rd.Dispose(); cmd.Dispose();
                    }
                    // balanceamt stays empty when the card master returns no row for cardno, and
                    // the query still runs when cardno is empty because no transaction row was
                    // found.
                    string balanceamt = "";
                    DataSet ds = new DataSet();
                    // This query fills a DataSet instead of using a reader; the adapter opens the
                    // connection itself only if it is closed and closes it again, so global.conn
                    // ends in the state it was in.
                    SqlDataAdapter adp = new SqlDataAdapter("Select * from POS_Card_Master where Card_No=@cardno", global.conn);
                    adp.SelectCommand.Parameters.AddWithValue("@cardno", cardno);
                    adp.Fill(ds);
                    // Each row overwrites balanceamt, so if several rows share the card number the
                    // last one returned wins; for example, a Balance of 1200 yields 1200.00.
                    foreach (DataRow rdd in ds.Tables[0].Rows)
                    {
                        balanceamt = Convert.ToDouble(rdd["Balance"]).ToString("0.00");
                    }
                    CardPrint rp = new CardPrint();
                    // The empty string sits in the position just before the flag, and the last
                    // argument is the balance, which Print passes as empty.
                    rp.RecCardFormat1(refno, cardno, cardsession, guest, gname, rec, sett, remark, cardType, "", true, dt.ToString("dd/MM/yyyy"), times,balanceamt);
                    

                }
            }
            catch (Exception ex)
            {
                // Only the exception's message is shown, under the caption Error, and the form
                // stays open, so the user can change the inputs and try again.
                MessageBox.Show(ex.Message.ToString(), "Error");
            }
        }

        /// <summary>
        /// Prints the receipt with the same lookups as Show, except that Receipt prints no balance.
        /// A blank reference number is not rejected here: the query just finds no row.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {

            try
            {
                string refno = "", cardno = "", cardsession = "", guest = "", gname = "", rec = "", sett = "", remark = "", cardType = "", gates = "";
                DateTime dt = DateTime.Now;
                string times = "";
                // The same prefix rule as in Show applies: combo text shorter than three
                // characters throws into the catch at the end.
                if (cbotrntype.Text.Substring(0, 3) == "New")
                {
                    System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
                    if (dateTimePicker1.Value.ToString("yyyy/MM/dd") == global.objmain.Get_SYSDATE().ToString("yyyy/MM/dd"))
                        cmd.CommandText = "Select * from POS_card_Trn where Ref_No=@refno and DT=@dt";
                    else
                        cmd.CommandText = "Select * from POS_card_Trn_HIS where Ref_No=@refno and DT=@dt";
                    cmd.Parameters.AddWithValue("@refno", txtrefno.Text);
                    cmd.Parameters.AddWithValue("@dt", dateTimePicker1.Value.ToString("yyyy/MM/dd"));
                    cmd.Connection = global.conn;
                    // As in Show, this reader is disposed before any later ExecuteReader on the
                    // shared connection.
                    System.Data.SqlClient.SqlDataReader rd = cmd.ExecuteReader();
                    try
                    {
                        if (rd.Read())
                        {
                            // The first matching row supplies every field; with no row, all
                            // strings stay empty and dt stays at the current time.
                            refno = rd["Ref_No"].ToString(); cardno = rd["C_No"].ToString(); cardsession = rd["Session"].ToString(); guest = rd["Guest"].ToString(); rec = Convert.ToDouble(rd["rec"]).ToString("0.00");
                            sett = rd["SETTID"].ToString(); remark = rd["Remark"].ToString(); dt = Convert.ToDateTime(rd["DT"]); times = Convert.ToDateTime(rd["Time"]).ToString("HH:mm");
                        }
                    }
                    finally { rd.Dispose(); }
                    cmd.Dispose();
                    // Same guest-name lookup as Show: skipped for an empty guest ID, and no match
                    // leaves gname empty.
                    if (guest != "")
                    {
                        cmd.CommandText = "select * from POS_guest where ID=@guest";
                        cmd.Parameters.AddWithValue("@guest", guest);
                        cmd.Connection = global.conn;
                        rd = cmd.ExecuteReader();
                        if (rd.Read())
                        { gname = rd["GuestName"].ToString(); }
                        rd.Dispose(); cmd.Dispose();
                    }
                    // Same settlement lookup as Show: a match replaces the SETTID value with its
                    // description, and no match leaves the ID in sett.
                    if (sett != "")
                    {
                        cmd.CommandText = "select * from POS_settlement_mst where ID=@sett";
                        cmd.Parameters.AddWithValue("@sett", sett);
                        cmd.Connection = global.conn;
                        rd = cmd.ExecuteReader();
                        if (rd.Read())
                        { sett = rd["Sett_desc"].ToString(); }
                        rd.Dispose(); cmd.Dispose();
                    }
                    // Card type is again matched on both card number and session from the
                    // transaction row.
                    if (cardno != "")
                    {
                        cmd.CommandText = "select * from POS_card_master_data a,POS_card_type_mst b where a.Type=b.code and card_no=@cardno and Session=@session";
                        cmd.Parameters.AddWithValue("@cardno", cardno);
                        cmd.Parameters.AddWithValue("@session", cardsession);
                        cmd.Connection = global.conn;
                        rd = cmd.ExecuteReader();
                        if (rd.Read())
                        { cardType = rd["Name"].ToString(); }
                        rd.Dispose(); cmd.Dispose();
                    }
                    CardPrint rp = new CardPrint();
                    // Here gates is passed as a literal empty string and the flag as false; every
                    // other argument matches the Show branch.
                    rp.NewCardFormat1(refno, cardno, cardsession, gname, rec, sett, remark, cardType, "", false, dt.ToString("dd/MM/yyyy"), times);
                }
                if (cbotrntype.Text.Substring(0, 3) == "Ref")
                {
                    System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
                    if (dateTimePicker1.Value.ToString("yyyy/MM/dd") == global.objmain.Get_SYSDATE().ToString("yyyy/MM/dd"))
                        cmd.CommandText = "Select * from POS_card_Trn where Ref_No=@refno and DT=@dt";
                    else
                        cmd.CommandText = "Select * from POS_card_Trn_HIS where Ref_No=@refno and DT=@dt";
                    cmd.Parameters.AddWithValue("@refno", txtrefno.Text);
                    cmd.Parameters.AddWithValue("@dt", dateTimePicker1.Value.ToString("yyyy/MM/dd"));
                    cmd.Connection = global.conn;
                    System.Data.SqlClient.SqlDataReader rd = cmd.ExecuteReader();
                    try
                    {
                        if (rd.Read())
                        {
                            // Refund again reads its amount from Pay, so a null value there throws
                            // into the catch.
                            refno = rd["Ref_No"].ToString(); cardno = rd["C_No"].ToString(); cardsession = rd["Session"].ToString(); guest = rd["Guest"].ToString(); rec = Convert.ToDouble(rd["Pay"]).ToString("0.00");
                            sett = rd["SETTID"].ToString(); remark = rd["Remark"].ToString(); dt = Convert.ToDateTime(rd["DT"]); times = Convert.ToDateTime(rd["Time"]).ToString("HH:mm");
                        }
                    }
                    finally { rd.Dispose(); }
                    cmd.Dispose();
                    if (guest != "")
                    {
                        cmd.CommandText = "select * from POS_guest where ID=@guest";
                        cmd.Parameters.AddWithValue("@guest", guest);
                        cmd.Connection = global.conn;
                        rd = cmd.ExecuteReader();
                        if (rd.Read())
                        { gname = rd["GuestName"].ToString(); }
                        rd.Dispose(); cmd.Dispose();
                    }
                    if (sett != "")
                    {
                        cmd.CommandText = "select * from POS_settlement_mst where ID=@sett";
                        cmd.Parameters.AddWithValue("@sett", sett);
                        cmd.Connection = global.conn;
                        rd = cmd.ExecuteReader();
                        if (rd.Read())
                        { sett = rd["Sett_desc"].ToString(); }
                        rd.Dispose(); cmd.Dispose();
                    }
                    if (cardno != "")
                    {
                        cmd.CommandText = "select * from POS_card_master_data a,POS_card_type_mst b where a.Type=b.code and card_no=@cardno and Session=@session";
                        cmd.Parameters.AddWithValue("@cardno", cardno);
                        cmd.Parameters.AddWithValue("@session", cardsession);
                        cmd.Connection = global.conn;
                        rd = cmd.ExecuteReader();
                        if (rd.Read())
                        { cardType = rd["Name"].ToString(); }
                        rd.Dispose(); cmd.Dispose();
                    }
                    CardPrint rp = new CardPrint();
                    // Passes both the guest ID and name, with false where Show passes true.
                    rp.RefCardFormat1(refno, cardno, cardsession, guest, gname, rec, sett, remark, cardType, false, dt.ToString("dd/MM/yyyy"), times);
                }
                // Receipt here skips the card-master balance query that Show runs.
                if (cbotrntype.Text.Substring(0, 3) == "Rec")
                {
                    System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
                    if (dateTimePicker1.Value.ToString("yyyy/MM/dd") == global.objmain.Get_SYSDATE().ToString("yyyy/MM/dd"))
                        cmd.CommandText = "Select * from POS_card_Trn where Ref_No=@refno and DT=@dt";
                    else
                        cmd.CommandText = "Select * from POS_card_Trn_HIS where Ref_No=@refno and DT=@dt";
                    cmd.Parameters.AddWithValue("@refno", txtrefno.Text);
                    cmd.Parameters.AddWithValue("@dt", dateTimePicker1.Value.ToString("yyyy/MM/dd"));
                    cmd.Connection = global.conn;
                    System.Data.SqlClient.SqlDataReader rd = cmd.ExecuteReader();
                    try
                    {
                        if (rd.Read())
                        {
                            refno = rd["Ref_No"].ToString(); cardno = rd["C_No"].ToString(); cardsession = rd["Session"].ToString(); guest = rd["Guest"].ToString(); rec = Convert.ToDouble(rd["rec"]).ToString("0.00");
                            sett = rd["SETTID"].ToString(); remark = rd["Remark"].ToString(); dt = Convert.ToDateTime(rd["DT"]); times = Convert.ToDateTime(rd["Time"]).ToString("HH:mm");
                        }
                    }
                    finally { rd.Dispose(); }
                    cmd.Dispose();
                    if (guest != "")
                    {
                        cmd.CommandText = "select * from POS_guest where ID=@guest";
                        cmd.Parameters.AddWithValue("@guest", guest);
                        cmd.Connection = global.conn;
                        rd = cmd.ExecuteReader();
                        if (rd.Read())
                        { gname = rd["GuestName"].ToString(); }
                        rd.Dispose(); cmd.Dispose();
                    }
                    if (sett != "")
                    {
                        cmd.CommandText = "select * from POS_settlement_mst where ID=@sett";
                        cmd.Parameters.AddWithValue("@sett", sett);
                        cmd.Connection = global.conn;
                        rd = cmd.ExecuteReader();
                        if (rd.Read())
                        { sett = rd["Sett_desc"].ToString(); }
                        rd.Dispose(); cmd.Dispose();
                    }
                    if (cardno != "")
                    {
                        cmd.CommandText = "select * from POS_card_master_data a,POS_card_type_mst b where a.Type=b.code and card_no=@cardno and Session=@session";
                        cmd.Parameters.AddWithValue("@cardno", cardno);
                        cmd.Parameters.AddWithValue("@session", cardsession);
                        cmd.Connection = global.conn;
                        rd = cmd.ExecuteReader();
                        if (rd.Read())
                        { cardType = rd["Name"].ToString(); }
                        rd.Dispose(); cmd.Dispose();
                    }
                    CardPrint rp = new CardPrint();
                    // The last argument, the balance, is empty here, so the printed receipt
                    // carries no balance; the empty string before the flag matches the one Show
                    // passes in that position.
                    rp.RecCardFormat1(refno, cardno, cardsession, guest, gname, rec,sett, remark, cardType, "", false, dt.ToString("dd/MM/yyyy"), times,"");
                }
            }
            catch (Exception ex)
            {
                // A failure at any step of the chain stops the remaining steps, and only its
                // message is reported.
                MessageBox.Show(ex.Message.ToString(), "Error");
            }
        }
    }
}
