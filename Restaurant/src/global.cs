using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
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

        // The number the next document of this kind gets: POS_CONFIG keeps it in the column of
        // that name (e.g. Guest_Receipt), which the saving procedure then advances.
        public static string FindNextRefNo(string docType)
        {
            DataSet ds = GetDataset("select " + docType + " from POS_CONFIG", "tbl");
            return ds.Tables[0].Rows.Count == 0 ? "" : ds.Tables[0].Rows[0][0].ToString();
        }

        // Kicks the cash drawer open: through the bill printer of that name ("L") or on the
        // serial port of that name ("C").
        public static void OpenDrawer(string port, string mode)
        {
            byte[] kick = { 27, 112, 0, 25, 250 };
            if (mode == "L")
                OrderPrint.Print(port, kick);
            else
                using (System.IO.Ports.SerialPort serial = new System.IO.Ports.SerialPort(port))
                {
                    serial.Open();
                    serial.Write(kick, 0, kick.Length);
                }
        }

        // The outlet's ID from its name within the property.
        public static string getPosCode(string posName, int propertyId)
        {
            using (SqlCommand cmd = new SqlCommand("select ID from POS_POS_MST where POS_DESC=@name and Property_ID=@pid", conn))
            {
                cmd.Parameters.AddWithValue("@name", posName ?? "");
                cmd.Parameters.AddWithValue("@pid", propertyId);
                return Convert.ToString(cmd.ExecuteScalar());
            }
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

        private static object Scalar(string sql, params SqlParameter[] parameters)
        {
            using (SqlCommand cmd = new SqlCommand(sql, conn))
            {
                cmd.Parameters.AddRange(parameters);
                object value = cmd.ExecuteScalar();
                return value == DBNull.Value ? null : value;
            }
        }

        // Rate of an inventory item: "L" the rate of its last purchase into the store up to the
        // date (the item's Last_Rate when there is none), otherwise the item's cost price.
        public static double getinvitemrate(string itemId, DateTime asOf, string storeId, string rateKind)
        {
            object rate = null;
            if (rateKind == "L")
                rate = Scalar("select Rate from POS_INV_ITEM_TRN where CODE=@code and S_CODE=@store and DT<=@dt and Property_ID=@pid and TRN_TYPE in('SP','GR') order by DT desc,AUTO_ID desc",
                    new SqlParameter("@code", itemId), new SqlParameter("@store", storeId), new SqlParameter("@dt", asOf.Date), new SqlParameter("@pid", objmain.Get_PropertyId()));
            if (rate == null)
                rate = Scalar("select " + (rateKind == "L" ? "Last_Rate" : "COST") + " from POS_INV_ITEM_MST where ID=@code", new SqlParameter("@code", itemId));
            return rate == null ? 0 : Convert.ToDouble(rate);
        }

        // Quantity on hand before the date: the store's opening balance plus the receipts and
        // less the issues dated before it.
        public static double findQOHReport(string itemId, string storeId, DateTime date)
        {
            return Convert.ToDouble(Scalar("select coalesce((select sum(OP_Bal) from POS_INV_ITEM_QOH where ID=@code and S_CODE=@store),0)" +
                "+coalesce((select sum(case when TRN_TYPE in('RE','GR','MI','TR','SP') then Qty else -Qty end) from POS_INV_ITEM_TRN where CODE=@code and S_CODE=@store and DT<@dt and Property_ID=@pid" +
                " and TRN_TYPE in('RE','GR','MI','TR','SP','IE','MD','CO','SW','ST','SR')),0)",
                new SqlParameter("@code", itemId), new SqlParameter("@store", storeId), new SqlParameter("@dt", date.Date), new SqlParameter("@pid", objmain.Get_PropertyId())));
        }

        public static string finduomdesc(string unitId)
        {
            object desc = Scalar("select UOM_DESC from POS_UOM_MST where ID=@id", new SqlParameter("@id", unitId));
            return desc == null ? "" : desc.ToString();
        }

        public static string GetUOMDesc(string uomId) => finduomdesc(uomId);

        // Scales the form and its controls to fill the screen's working area.
        public static void ResizeAll(Form frm)
        {
            Rectangle area = Screen.FromControl(frm).WorkingArea;
            frm.Scale(new SizeF((float)area.Width / frm.Width, (float)area.Height / frm.Height));
            frm.Location = area.Location;
        }

        // POS_CONFIG.Report_Date: report dates stay at the system date for users without admin rights.
        public static bool ReportDateLock
        {
            get
            {
                object value = Scalar("select Report_Date from POS_CONFIG");
                return value != null && Convert.ToBoolean(value);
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
