using System.Data;
using System.Data.SqlClient;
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
                return System.Convert.ToString(cmd.ExecuteScalar());
            }
        }
    }
}
