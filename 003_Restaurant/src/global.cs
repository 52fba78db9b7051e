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

        // One row of POS_Transaction_Log: what was done (ADD, UPDATE...), on what, its reference
        // and reason, the module (S) and whether a master (M) or transactions (T) changed.
        public static void InsertTransactionLog(string trn, string remark, string refNo, string reason, string modi, string transType)
        {
            using (SqlCommand cmd = new SqlCommand("Insert into POS_Transaction_Log(IPADD,DT,UID,TRN,Remark,Reason,Ref_No,MODI,Trans_Type) values(@IPADD,@DT,@UID,@TRN,@Remark,@Reason,@Ref_No,@MODI,@Trans_Type)", conn))
            {
                cmd.Parameters.AddWithValue("@IPADD", objmain.Get_IPADD());
                cmd.Parameters.AddWithValue("@DT", System.DateTime.Now);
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
