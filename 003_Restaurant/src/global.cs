using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Net;
using System.Windows.Forms;

namespace Restaurant
{
    /// <summary>
    /// What every screen shares: the running program's MainClass and its open connection. Both
    /// are set by MainClass when the program starts.
    /// </summary>
    public static class global
    {
        public static MainClass objmain;
        public static SqlConnection conn;

        public static DataSet GetDataset(string sql, string tableName)
        {
            return Main.globalclass.GetDataset(sql, tableName);
        }

        public static void ExecuteNonQuery(string sql)
        {
            using (SqlCommand cmd = new SqlCommand(sql, conn))
                cmd.ExecuteNonQuery();
        }

        public static void setFormLabel(Form frm)
        {
            Main.objmain.setFormLabel(frm);
        }

        // Stock is moved as bills are made and cancelled (POS_CONFIG.Stock_Online).
        public static bool StockOnline
        {
            get
            {
                DataTable table = GetDataset("select Stock_Online from POS_CONFIG", "tbl").Tables[0];
                return table.Rows.Count > 0 && table.Rows[0][0] != DBNull.Value && Convert.ToBoolean(table.Rows[0][0]);
            }
        }

        // An empty table shaped like the database's POS_TMP_SETT_Type, which OSSETTN takes.
        public static DataTable Settlement()
        {
            DataTable table = new DataTable("POS_TMP_SETT_Type");
            table.Columns.Add("Bill_No", typeof(string));
            table.Columns.Add("Tender", typeof(double));
            table.Columns.Add("SETT_CODE", typeof(int));
            table.Columns.Add("CARD_NO", typeof(string));
            table.Columns.Add("REMARK", typeof(string));
            table.Columns.Add("TYPE", typeof(string));
            table.Columns.Add("BillAmt", typeof(double));
            table.Columns.Add("GuestID", typeof(int));
            table.Columns.Add("ROOM", typeof(string));
            return table;
        }

        // Sends the bill-cancellation OTP to one mobile number through the WhatsApp gateway named
        // in the settings. A gateway that cannot be reached sends nothing, so the OTP check that
        // follows refuses the cancellation.
        public static void sendWhatsappBillCancel(string mobile, string compName, string billNo, string amount, string uid, string reason, string otp)
        {
            string message = compName + ": OTP " + otp + " to cancel Bill No " + billNo + " of Rs " + amount + " by " + uid + ". Reason: " + reason;
            try
            {
                using (WebClient client = new WebClient())
                    client.UploadValues(ConfigurationManager.AppSettings["WhatsAppGateway"], new NameValueCollection { { "mobile", mobile }, { "message", message } });
            }
            catch (WebException)
            {
            }
        }

        // One row of POS_Transaction_Log: what was done (ADD, UPDATE...), on what, its reference
        // and reason, the module (S) and whether a master (M) or transactions (T) changed.
        public static void InsertTransactionLog(string trn, string remark, string refNo, string reason, string modi, string transType)
        {
            using (SqlCommand cmd = new SqlCommand("Insert into POS_Transaction_Log(IPADD,DT,UID,TRN,Remark,Reason,Ref_No,MODI,Trans_Type) values(@IPADD,@DT,@UID,@TRN,@Remark,@Reason,@Ref_No,@MODI,@Trans_Type)", conn))
            {
                cmd.Parameters.AddWithValue("@IPADD", objmain.Get_IPADD());
                cmd.Parameters.AddWithValue("@DT", DateTime.Now);
                cmd.Parameters.AddWithValue("@UID", objmain.GetUID());
                cmd.Parameters.AddWithValue("@TRN", trn);
                cmd.Parameters.AddWithValue("@Remark", remark);
                cmd.Parameters.AddWithValue("@Reason", reason);
                cmd.Parameters.AddWithValue("@Ref_No", refNo);
                cmd.Parameters.AddWithValue("@MODI", modi);
                cmd.Parameters.AddWithValue("@Trans_Type", transType);
                cmd.ExecuteNonQuery();
            }
        }
    }
}
