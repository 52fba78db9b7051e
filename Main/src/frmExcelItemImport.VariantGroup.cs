/*
 * Returns the group code for a variant group name under an item in POS_Variant_Group, inserting a
 * new group with its max and min item counts when none matches. Both queries run on the shared
 * globalclass.conn, which must already be open.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Linq;

using System.Drawing.Text;


namespace Main
{
    public partial class frmExcelItemImport : Form
    {
        #region //Function Get Primary
        private string findVARIANTGroupcode(String VariantGroup, String itemId, String max, string min)
        {
            string result = "";
            bool isExist = false;
            SqlCommand edit_cmd = new SqlCommand();
            edit_cmd.CommandText = "select Grp_Code from POS_Variant_Group where Grp_Name=@GrpName and ITEM_Code=@ItemCode";
            // A null name or item code is sent as NULL, and "= NULL" never matches, so such a call
            // always inserts.
            edit_cmd.Parameters.AddWithValue("@GrpName", (object)VariantGroup ?? DBNull.Value);
            edit_cmd.Parameters.AddWithValue("@ItemCode", (object)itemId ?? DBNull.Value);
            edit_cmd.Connection = globalclass.conn;
            SqlDataReader reader;
            reader = edit_cmd.ExecuteReader();
            if (reader.Read())
            {
                isExist = true;
                result = reader["Grp_Code"].ToString();
            }
            // The reader must be closed before the next ExecuteReader on the same connection.
            reader.Dispose();
            edit_cmd.Dispose();

            if (!isExist)
            {
                // The command still holds @GrpName and @ItemCode from the lookup, so only @MaxItem
                // and @MinItem are added. Scope_Identity returns the new row's identity as the one
                // column read.
                edit_cmd.CommandText = "insert into POS_Variant_Group(Item_Code,Grp_Name,Max_Item,Min_Item) values(@ItemCode,@GrpName,@MaxItem,@MinItem);Select Scope_Identity();";
                edit_cmd.Parameters.AddWithValue("@MaxItem", (object)max ?? DBNull.Value);
                edit_cmd.Parameters.AddWithValue("@MinItem", (object)min ?? DBNull.Value);
                edit_cmd.Connection = globalclass.conn;
                SqlDataReader reader1;
                reader1 = edit_cmd.ExecuteReader();
                if (reader1.Read())
                {
                    result = reader1[0].ToString();
                }
                edit_cmd.Dispose();
                reader1.Dispose();


            }
            return result;
        }
        #endregion
    }
}
