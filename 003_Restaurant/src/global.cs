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
    }
}
