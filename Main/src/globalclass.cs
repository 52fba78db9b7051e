using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace Main
{
    /// <summary>
    /// The open connection and the colours the import screens share; the program sets them at
    /// start from its settings and POS_CONFIG.
    /// </summary>
    public static class globalclass
    {
        public static SqlConnection conn;
        public static Color formbackcolor1, formbackcolor2, buttonbakcolor1, buttonbakcolor2, buttonforecolor;

        public static DataSet GetDataset(string sql, string tableName)
        {
            DataSet ds = new DataSet();
            using (SqlDataAdapter da = new SqlDataAdapter(sql, conn))
                da.Fill(ds, tableName);
            return ds;
        }
    }

    /// <summary>The property, business date and label colour of the running program.</summary>
    public static class objmain
    {
        public static int propertyID;
        public static DateTime SYSDATE;
        public static Color labelforecolor;

        // Gives every label of the form, at any depth, the configured label colour.
        public static void setFormLabel(Control frm)
        {
            foreach (Control c in frm.Controls)
            {
                if (c is Label)
                    c.ForeColor = labelforecolor;
                setFormLabel(c);
            }
        }
    }
}
