/*
 * Builds the 40-column text of prepaid-card slips and either prints it raw or shows it on screen.
 * The three public formats only choose a title, an amount label and optional extra lines. Slip
 * lays out the common fields and sends the ASCII bytes, ending in ESC i, to every bill printer
 * registered for this machine.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Restaurant
{
    /// <summary>
    /// Prepaid-card slips (new card, refund, recharge receipt): printed raw on this machine's
    /// bill printers, or shown (show true).
    /// </summary>
    class CardPrint
    {
        public void NewCardFormat1(string refno, string cardno, string session, string guestname, string amount, string sett, string remark, string cardtype, string gates, bool show, string date, string time)
        {
            // The Gates line appears only when gates is not empty.
            Slip("New Card", refno, cardno, session, cardtype, guestname, "Amount", amount, sett, remark, (gates != "" ? "Gates   : " + gates + "\n" : ""), show, date, time);
        }

        public void RefCardFormat1(string refno, string cardno, string session, string guest, string guestname, string amount, string sett, string remark, string cardtype, bool show, string date, string time)
        {
            Slip("Card Refund", refno, cardno, session, cardtype, guestname, "Refund", amount, sett, remark, "", show, date, time);
        }

        public void RecCardFormat1(string refno, string cardno, string session, string guest, string guestname, string amount, string sett, string remark, string cardtype, string gates, bool show, string date, string time, string balance)
        {
            // A recharge adds the gates and the remaining balance, each only when given. For
            // example, balance "500.00" adds the line "Balance : 500.00".
            Slip("Card Recharge", refno, cardno, session, cardtype, guestname, "Amount", amount, sett, remark, (gates != "" ? "Gates   : " + gates + "\n" : "") + (balance != "" ? "Balance : " + balance + "\n" : ""), show, date, time);
        }

        private void Slip(string title, string refno, string cardno, string session, string cardtype, string guestname, string amountlabel, string amount, string sett, string remark, string extra, bool show, string date, string time)
        {
            string esc = Convert.ToChar(27).ToString();
            // Printer text starts with ESC @ (reset) and ESC a 1 (centre); shown text gets no
            // control bytes. The company name is read from POS_COMP through MainClass.
            string text = (show ? "" : esc + "@" + esc + "a" + Convert.ToChar(1)) + global.objmain.getCompName() + "\n" + title + "\n";
            text += "----------------------------------------\n";
            // PadRight(12) keeps Date and Time in one column for reference and card numbers up to
            // 12 characters long.
            text += "Ref No  : " + refno.PadRight(12) + "Date: " + date + "\n";
            text += "Card No : " + cardno.PadRight(12) + "Time: " + time + "\n";
            text += "Session : " + session + "\n";
            text += "Type    : " + cardtype + "\n";
            if (guestname != "")
                text += "Guest   : " + guestname + "\n";
            text += "Mode    : " + sett + "\n";
            if (remark != "")
                text += "Remark  : " + remark + "\n";
            // extra already ends each of its lines with a newline, so an empty extra leaves just
            // the rule.
            text += extra + "----------------------------------------\n";
            text += amountlabel.PadRight(25) + amount.PadLeft(15) + "\n";
            text += "----------------------------------------\n\n\n\n\n\n";
            // The show path returns before any printer lookup, so a shown slip is never printed.
            if (show)
            {
                global.objmain.Set_ReturnValue(text);
                new frmShowBill().ShowDialog();
                return;
            }
            SqlDataAdapter da = new SqlDataAdapter("select * from POS_Printer where Flag='B' and MachineName=@MachineName", global.conn);
            da.SelectCommand.Parameters.AddWithValue("@MachineName", global.objmain.Get_MachineName());
            DataSet ds = new DataSet();
            da.Fill(ds, "tbl");
            foreach (DataRow dr in ds.Tables[0].Rows)
                OrderPrint.Print(dr["Printer"].ToString(), System.Text.Encoding.ASCII.GetBytes(text + esc + "i"));
        }
    }
}
