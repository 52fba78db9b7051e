/*
 * Builds ESC/POS receipt text and images for receipt printers. PrintGuestReceipt reads the company
 * lines from POS_Comp and the guest payment rows of one reference and date, and lays them out as
 * 40-column text. It then either sends the ASCII bytes to each bill printer registered for this
 * machine or hands the text to frmShowBill for display. The bitmap helpers write logo, footer and
 * QR files found beside the program into a BinaryWriter as GS v 0 raster images. A PrintPage
 * handler draws a short bill from class fields onto a PrintDocument page.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Restaurant
{
    partial class BillPrint
    {
        PrintDocument prnDocument;

        /// <summary>
        /// Prints one guest receipt of POS_Buyer_Vendor_Trn to every bill printer of this machine
        /// (ShowFlag false) or shows its text (ShowFlag true), like PrintStockReceipt.
        /// </summary>
        public bool PrintGuestReceipt(DateTime dt, string RefNo, bool ShowFlag)
        {
            // Any failure in the queries, the text building or the sending is shown in a message
            // box and returned as false, rather than passed on to the caller.
            try
            {
                string text = "";
                // The feed loop at the end runs from 0 through billAfter inclusive, so 7 gives
                // eight blank lines before the cut.
                billAfter = 7;
                MemoryStream os = new MemoryStream();
                // Control bytes are added only for the printer, so text shown on screen stays
                // plain. ESC @ resets the printer, ESC a 1 centres the text, and ESC ! selects the
                // print mode for the title.
                if (ShowFlag == false)
                    text = Convert.ToChar(27).ToString() + "@" + Convert.ToChar(27).ToString() + "a" + Convert.ToChar(1).ToString() + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(32).ToString();
                text = text + "Guest Receipt\n";
                // A second ESC ! sets the print mode used by the body lines.
                if (ShowFlag == false)
                    text = text + Convert.ToChar(27).ToString() + "!" + Convert.ToChar(8).ToString();
                // Rule lines are 40 characters wide, the same width that every padded row below
                // adds up to.
                text = text + "****************************************\n";
                DataSet ds2 = global.GetDataset("select * from POS_Comp", "tbl");
                // Each POS_Comp row adds its name and first address line. An empty table leaves
                // the header without company lines.
                foreach (DataRow dr in ds2.Tables[0].Rows)
                {
                    text = text + dr["Comp_Name"].ToString() + "\n";
                    text = text + dr["Add1"].ToString() + "\n";
                }
                SqlDataAdapter da = new SqlDataAdapter("select a.*,b.GuestName,b.Phone,c.SETT_DESC,d.Description as Venue from POS_Buyer_Vendor_Trn a join POS_Guest b on a.GuestID=b.ID left join POS_SETTLEMENT_MST c on a.SETTID=c.ID left join POS_Online_Mst d on a.VenueID=d.ID where a.Ref_No=@refno and a.DT=@dt", global.conn);
                da.SelectCommand.Parameters.AddWithValue("@refno", RefNo ?? "");
                // The date is bound as a yyyy/MM/dd string, while the receipt prints it as
                // dd/MM/yyyy.
                da.SelectCommand.Parameters.AddWithValue("@dt", dt.ToString("yyyy/MM/dd"));
                DataSet ds = new DataSet();
                da.Fill(ds, "tbl");
                // Each matching transaction row prints its own block. With no rows, only the
                // header and the feed are printed, and true is still returned.
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    text = text + "Receipt No: " + RefNo.PadRight(12) + "Date: " + dt.ToString("dd/MM/yyyy") + "\n";
                    text = text + "----------------------------------------\n";
                    text = text + "Guest   : " + dr["GuestName"].ToString() + "\n";
                    text = text + "Phone   : " + dr["Phone"].ToString() + "\n";
                    // Flag "A" marks an advance, which also prints its party date and venue below.
                    // Every other flag reads as a settlement.
                    text = text + "Type    : " + (dr["Flag"].ToString() == "A" ? "Advance" : "Settlement") + "\n";
                    text = text + "Mode    : " + dr["SETT_DESC"].ToString() + "\n";
                    if (dr["Payment_Remark"].ToString() != "")
                        text = text + "Remark  : " + dr["Payment_Remark"].ToString() + "\n";
                    if (dr["Flag"].ToString() == "A")
                    {
                        text = text + "Party   : " + Convert.ToDateTime(dr["Party_Date"]).ToString("dd/MM/yyyy") + " " + dr["Venue"].ToString() + "\n";
                        if (dr["Party_Remark"].ToString() != "")
                            text = text + dr["Party_Remark"].ToString() + "\n";
                    }
                    text = text + "----------------------------------------\n";
                    // The 25-column label and the 15-column right-aligned amount fill the
                    // 40-column line; for example, 1250 prints as 1250.00 flush right.
                    text = text + "Amount".PadRight(25) + Convert.ToDouble(dr["RecAmount"]).ToString("0.00").PadLeft(15) + "\n";
                    text = text + "----------------------------------------\n";
                }
                for (int i = 0; i <= billAfter; i++)
                {
                    text = text + "\n";
                }
                if (ShowFlag == false)
                {
                    // ESC i, the ESC/POS cut command, ends the job.
                    text = text + Convert.ToChar(27).ToString() + "i";
                    // ASCII encoding turns any character above 127 into '?', so accented guest or
                    // company names print that way.
                    byte[] bytes = System.Text.Encoding.ASCII.GetBytes(text);
                    // Only bill printers (Flag 'B') registered under this machine's name receive
                    // the receipt. If there are none, nothing is printed.
                    SqlCommand cmd = new SqlCommand("select * from POS_Printer where Flag='B' and MachineName=@MachineName", global.conn);
                    cmd.Parameters.AddWithValue("@MachineName", global.objmain.Get_MachineName());
                    DataSet dsp = new DataSet();
                    new SqlDataAdapter(cmd).Fill(dsp, "tbl");
                    foreach (DataRow dr in dsp.Tables[0].Rows)
                    {
                        Print(dr["Printer"].ToString(), bytes);
                    }
                }
                else
                {
                    // The text is placed in MainClass's shared return value before frmShowBill
                    // opens as a modal dialog.
                    global.objmain.Set_ReturnValue(text);
                    frmShowBill frm1 = new frmShowBill();
                    frm1.ShowDialog();
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Print Error");
                return false;
            }
        }

        /// <summary>
        /// Hands the raw bytes to OrderPrint.Print, the same sender CardPrint uses.
        /// </summary>
        void Print(string printerName, byte[] document)
        {
            OrderPrint.Print(printerName, document);
        }

        // The logos are bitmaps kept next to the program, as printqrpayment keeps the QR.
        void RenderLogo(BinaryWriter bw)
        {
            RenderBitmap(bw, Application.StartupPath + "/logo.bmp");
        }

        void RenderLogoFooter(BinaryWriter bw)
        {
            RenderBitmap(bw, Application.StartupPath + "/logofooter.bmp");
        }

        void RenderQR(BinaryWriter bw)
        {
            RenderBitmap(bw, Application.StartupPath + "/tmp.bmp");
        }

        /// <summary>
        /// Writes the bitmap, if there is one, as an ESC/POS raster image (GS v 0): one bit a dot,
        /// dark dots set, rows padded to whole bytes.
        /// </summary>
        void RenderBitmap(BinaryWriter bw, string file)
        {
            if (!File.Exists(file))
                return;
            using (Bitmap bmp = new Bitmap(file))
            {
                // Row width in bytes, rounded up. A 203-dot-wide bitmap gives (203+7)/8 = 26
                // bytes, or 208 dots, and the last five bits stay clear.
                int width = (bmp.Width + 7) / 8;
                // GS v 0 header with mode 0, followed by the width in bytes and the height in
                // dots, each written as low byte then high byte.
                bw.Write(new byte[] { 0x1D, 0x76, 0x30, 0, (byte)width, (byte)(width >> 8), (byte)bmp.Height, (byte)(bmp.Height >> 8) });
                for (int y = 0; y < bmp.Height; y++)
                    for (int x = 0; x < width * 8; x += 8)
                    {
                        byte b = 0;
                        // The x + i bound stops reads past the bitmap's right edge inside the
                        // padding byte. Bits fill from the most significant bit, so the leftmost
                        // dot comes first.
                        for (int i = 0; i < 8 && x + i < bmp.Width; i++)
                            if (bmp.GetPixel(x + i, y).GetBrightness() < 0.5)
                                b |= (byte)(0x80 >> i);
                        bw.Write(b);
                    }
            }
        }

        /// <summary>
        /// Passes the arguments on in OrderPrint's order: item, order number, serial number,
        /// outlet.
        /// </summary>
        string finditemName(int itemid, string posid, string orderno, string sno)
        {
            return new OrderPrint().finditemdesc(itemid, orderno, sno, posid);
        }

        string findunit(string itemid)
        {
            // Convert.ToInt32 turns a null id into 0 and throws on text that is not a number.
            return finditemunit(Convert.ToInt32(itemid));
        }

        // Format 4 on paper: the bill PrintBill gathered into the shared fields.
        void prnDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Header, itemname, itemqty, billamt and Footer are class fields. itemname and itemqty
            // are read by the same index, so both lists must have matching lengths.
            string text = Header + "\n";
            for (int i = 0; i < itemname.Count; i++)
                text += itemname[i].ToString().PadRight(30) + itemqty[i].ToString().PadLeft(6) + "\n";
            // Item rows are 30 + 6 characters and the total row is 26 + 10, both 36 wide. They
            // line up only because the font below is monospaced.
            text += "Gross Amount".PadRight(26) + billamt.ToString("0.00").PadLeft(10) + "\n" + Footer;
            using (Font font = new Font(FontFamily.GenericMonospace, 8))
                e.Graphics.DrawString(text, font, Brushes.Black, e.MarginBounds.Left, e.MarginBounds.Top);
        }

        public static class myPrinters
        {
            /// <summary>
            /// Win32 SetDefaultPrinter from winspool.drv. It returns false on failure, and because
            /// SetLastError is set, the error code can be read with Marshal.GetLastWin32Error.
            /// </summary>
            [DllImport("winspool.drv", CharSet = CharSet.Auto, SetLastError = true)]
            public static extern bool SetDefaultPrinter(string Name);
        }
    }
}
