/*
 * Resolves descriptive text (categories, groups, kits, units, manufacturers, packing types and tax
 * structures) to database keys for an item import form, and writes a daily log file. Most find
 * helpers search a master table by description and, when nothing matches, insert a new row and
 * return its key, so later calls with the same text reuse that row. The parameterised lookups run
 * on the shared connection globalclass.conn, so each reader is disposed before the next command
 * runs on it. The others read through globalclass.GetDataset with quotes doubled in the embedded
 * value.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;

namespace Main
{
    public partial class frmExcelItemImport : Form
    {
        private System.Windows.Forms.Button btncloseSales;
        private System.Windows.Forms.Button btnSalesOk;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtFilePath;
        private System.Windows.Forms.Button btnitemhelp;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Button btnexport;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton optVariant;
        private System.Windows.Forms.RadioButton optitem;
        private System.Windows.Forms.Button btnVariant;
        private System.Windows.Forms.Button btnstockImport;
        private System.ComponentModel.IContainer components = null;

        public String openoption = "";
        public frmExcelItemImport()
        {
            InitializeComponent();
        }

        private void btncloseSales_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Returns the POS_CAT_MST ID whose CAT_DESC equals subcategory and passes its BACKCOLOR
        /// out through catcolor. On a miss it finds or creates the POS_GROUP_MST group named
        /// catdesc, then inserts the category under it and returns the new identity. For example,
        /// if subcategory "X" is absent and group "Y" has ID 4, a category row with GrpID 4 is
        /// inserted and its new ID is returned.
        /// </summary>
        private string findcategorycode(string subcategory, string catdesc, out string catcolor)
        {
            // catcolor keeps this default unless an existing category row supplies its own colour,
            // so newly created categories report this value.
            string categorycode = ""; catcolor = "-5952982"; bool flag = false;
            SqlCommand scmd = new SqlCommand();
            scmd.CommandText = "select ID,BACKCOLOR from POS_CAT_MST where CAT_DESC=@subcategory";
            scmd.Parameters.AddWithValue("@subcategory", subcategory ?? "");
            scmd.Connection = globalclass.conn;
            SqlDataReader dr = scmd.ExecuteReader();
            if (dr.Read())
            {
                flag = true; categorycode = dr["ID"].ToString(); catcolor = dr["BACKCOLOR"].ToString();
            }
            // The first reader must be closed before the same connection can run the inserts
            // below.
            dr.Dispose();
            scmd.Dispose();
            if (!flag)
            {
                bool ar = false; string catid = "";
                // If several groups share the description, the loop leaves catid holding the last
                // row's ID.
                DataSet ds = globalclass.GetDataset("Select * from POS_GROUP_MST where Grp_Desc ='" + (catdesc ?? "").Replace("'", "''") + "'", "tbl");
                foreach (DataRow r in ds.Tables[0].Rows)
                {
                    ar = true; catid = r["ID"].ToString();
                }
                if (!ar)
                {
                    // Scope_Identity in the same batch returns the new group ID, which is read
                    // back through ExecuteReader. Colours are stored as ARGB integers (White is
                    // -1, Black is -16777216) and the date as yyyy/MM/dd.
                    scmd.CommandText = "insert into POS_Group_MST(Grp_Desc,Status,ORD,UPD_Date,BackColor,ForeColor) values(@catdesc,'A',1,'" + DateTime.Now.ToString("yyyy/MM/dd") + "','" + Color.White.ToArgb().ToString() + "','" + Color.Black.ToArgb().ToString() + "');Select Scope_Identity();";
                    // The subcategory parameter from the lookup is removed so that only @catdesc
                    // is bound.
                    scmd.Parameters.Clear();
                    scmd.Parameters.AddWithValue("@catdesc", catdesc ?? "");
                    scmd.Connection = globalclass.conn; SqlDataReader dr1 = scmd.ExecuteReader();
                    if (dr1.Read())
                    {
                        catid = dr1[0].ToString();
                    }
                    scmd.Dispose(); dr1.Dispose();
                }
                // catid is placed into the statement as a bare numeric literal for GrpID, not as a
                // parameter.
                scmd.CommandText = "Insert into POS_CAT_MST(Cat_Desc,Position,Status,GrpID,UPD_Date,BackColor,ForeColor) values(@subcategory,1,'A'," + catid + ",'" + DateTime.Now.ToString("yyyy/MM/dd") + "','" + Color.White.ToArgb().ToString() + "','" + Color.Black.ToArgb().ToString() + "');select Scope_Identity();";
                scmd.Parameters.Clear();
                scmd.Parameters.AddWithValue("@subcategory", subcategory ?? "");

                scmd.Connection = globalclass.conn; SqlDataReader dr2 = scmd.ExecuteReader();
                if (dr2.Read())
                    categorycode = dr2[0].ToString();
                scmd.Dispose(); dr2.Dispose();
            }
            return categorycode;
        }

        /// <summary>
        /// Returns the POS_KIT_MST ID for KIT_DESC, inserting an active row and returning its
        /// identity when none exists.
        /// </summary>
        private string findgenrecode(string catdesc)
        {
            bool flag = false; string catid = "";
            SqlCommand scmd = new SqlCommand();
            scmd.CommandText = "select ID from POS_KIT_MST where KIT_DESC=@catdesc";
            scmd.Parameters.AddWithValue("@catdesc", catdesc ?? "");
            scmd.Connection = globalclass.conn;
            SqlDataReader dr = scmd.ExecuteReader();
            if (dr.Read())
            {
                catid = dr["ID"].ToString(); flag = true;
            }
            dr.Dispose();
            scmd.Dispose();
            if (!flag)
            {

                // Parameters is not cleared, so the @catdesc value bound for the lookup still
                // serves this insert.
                scmd.CommandText = "insert into POS_KIT_MST(KIT_DESC,Status) values(@catdesc,'A');Select Scope_Identity();";
                scmd.Connection = globalclass.conn; SqlDataReader dr1 = scmd.ExecuteReader();
                if (dr1.Read())
                {
                    catid = dr1[0].ToString();
                }
                scmd.Dispose(); dr1.Dispose();
            }
            return catid;
        }

        /// <summary>
        /// Like findgenrecode, but a new kit gets an explicit kit_code of the highest numeric
        /// kit_code plus one. On a match it returns the ID column, while after an insert it returns
        /// the new kit_code.
        /// </summary>
        private string findgenrecodesalt(string catdesc)
        {
            string catid = "";
            SqlCommand scmd = new SqlCommand();
            scmd.CommandText = "select ID from POS_KIT_MST where KIT_DESC=@catdesc";
            scmd.Parameters.AddWithValue("@catdesc", catdesc ?? "");
            scmd.Connection = globalclass.conn;
            SqlDataReader dr = scmd.ExecuteReader();
            if (dr.Read())
            {
                catid = dr["ID"].ToString();
            }
            else
            {
                dr.Dispose(); scmd.Dispose();
                int code = 0;
                scmd.CommandText = "select max(convert(int,kit_code)) from POS_kit_mst";
                scmd.Connection = globalclass.conn;
                dr = scmd.ExecuteReader();
                if (dr.Read())
                {
                    // MAX over an empty table gives NULL, which ToString turns into "", so
                    // numbering starts at 1. For example, a current maximum of 41 yields 42.
                    if (dr[0].ToString() != "") code = Convert.ToInt32(dr[0]) + 1;
                    else code = 1;
                }
                dr.Dispose(); scmd.Dispose();
                scmd.CommandText = "insert into POS_kit_mst(kit_code,KIT_DESC,status) values('" + code.ToString() + "',@catdesc,'A')";
                scmd.Connection = globalclass.conn;
                scmd.ExecuteNonQuery();
                catid = code.ToString();
            }
            // In the match branch these calls close the first reader. In the insert branch they
            // repeat disposals already done.
            dr.Dispose();
            scmd.Dispose();
            return catid;
        }

        /// <summary>
        /// Lookup only: an unknown unit description is never inserted and yields "0" rather than an
        /// empty string.
        /// </summary>
        private string finduom(string catdesc)
        {
            string catid = "0";
            SqlCommand scmd = new SqlCommand();
            scmd.CommandText = "select ID from POS_uom_MST where uom_DESC=@catdesc";
            scmd.Parameters.AddWithValue("@catdesc", catdesc ?? "");
            scmd.Connection = globalclass.conn;
            SqlDataReader dr = scmd.ExecuteReader();
            if (dr.Read())
            {
                catid = dr["ID"].ToString();
            }
            dr.Dispose();
            scmd.Dispose();
            return catid;
        }
        /// <summary>
        /// Reverse of finduom, returning UOM_DESC for an ID, or "" when no row matches.
        /// </summary>
        private string finduomdesc(string uomid)
        {
            string catid = "";
            DataSet ds = globalclass.GetDataset("select UOM_DESC from POS_uom_MST where ID='" + (uomid ?? "").Replace("'", "''") + "'", "tbl");
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                catid = r["UOM_DESC"].ToString();
            }
            return catid;
        }

        /// <summary>
        /// Returns the POS_manufacture code for a name. When missing, it inserts an active row with
        /// the next numeric code (max plus one, or 1 for an empty table) and returns that code.
        /// </summary>
        private string findmanufacturecode(string catdesc)
        {
            string catid = "";
            SqlCommand scmd = new SqlCommand();
            scmd.CommandText = "select code from POS_manufacture where name=@catdesc";
            scmd.Parameters.AddWithValue("@catdesc", catdesc ?? "");
            scmd.Connection = globalclass.conn;
            SqlDataReader dr = scmd.ExecuteReader();
            if (dr.Read())
            {
                catid = dr["code"].ToString();
            }
            else
            {
                dr.Dispose(); scmd.Dispose();
                int code = 0;
                scmd.CommandText = "select max(convert(int,code)) from POS_manufacture";
                scmd.Connection = globalclass.conn;
                dr = scmd.ExecuteReader();
                if (dr.Read())
                {
                    if (dr[0].ToString() != "") code = Convert.ToInt32(dr[0]) + 1;
                    else code = 1;
                }
                dr.Dispose(); scmd.Dispose();
                scmd.CommandText = "insert into POS_manufacture(code,Name,sts) values('" + code.ToString() + "',@catdesc,'A')";
                scmd.Connection = globalclass.conn;
                scmd.ExecuteNonQuery();
                catid = code.ToString();
            }
            dr.Dispose();
            scmd.Dispose();
            return catid;
        }

        /// <summary>
        /// Returns the code of the POS_online_Mst row with flag 'PK' and this description, creating
        /// the row when absent.
        /// </summary>
        private string findpackingcode(string catdesc)
        {
            string catid = "";
            SqlCommand scmd = new SqlCommand();
            scmd.CommandText = "select code from POS_online_Mst where description=@catdesc and flag='PK'";
            scmd.Parameters.AddWithValue("@catdesc", catdesc ?? "");
            scmd.Connection = globalclass.conn;
            SqlDataReader dr = scmd.ExecuteReader();
            if (dr.Read())
            {
                catid = dr["code"].ToString();
            }
            else
            {
                dr.Dispose(); scmd.Dispose();

                // The insert supplies no code, so the code is read back afterwards with a select
                // on the same description and flag.
                scmd.CommandText = "insert into POS_online_Mst(DESCRIPTION,status,flag) values(@catdesc,'A','PK')";
                scmd.Connection = globalclass.conn;
                scmd.ExecuteNonQuery();
                scmd.CommandText = "select code from POS_online_Mst WHERE DESCRIPTION=@catdesc AND FLAG='PK'";
                scmd.Connection = globalclass.conn;
                dr = scmd.ExecuteReader();
                if (dr.Read())
                {
                    catid = dr["CODE"].ToString();
                }
                dr.Dispose();
                scmd.Dispose();
            }
            dr.Dispose();
            scmd.Dispose();
            return catid;
        }

        /// <summary>
        /// Appends one line to ItemImport followed by the date as ddMMyyyy and .txt in the
        /// application folder, giving one file per day. Any exception is swallowed, so a logging
        /// failure never interrupts the caller.
        /// </summary>
        private void importlog(string str)
        {
            try
            {
                StreamWriter sw = new StreamWriter(Application.StartupPath + "/ItemImport" + DateTime.Now.ToString("ddMMyyyy") + ".txt", true);
                sw.WriteLine(str);
                sw.Close();
            }catch{}
        }

        /// <summary>
        /// Returns the ID of the tax structure with this name restricted to Modules 'S', or "" when
        /// none matches.
        /// </summary>
        private string findtaxstruid(string taxstru)
        {
            string catid = "";

            DataSet ds = globalclass.GetDataset("select ID from POS_TaXStru where TaxStruName='" + (taxstru ?? "").Replace("'", "''") + "' and Modules='S'", "tbl");
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                catid = r["ID"].ToString();
            }

            return catid;
        }


        /// <summary>
        /// Reverse lookup from ID to TaxStruName. It has no module filter, so it also resolves IDs
        /// that findtaxstruid would not return.
        /// </summary>
        private string findtaxstruName(string taxstru)
        {
            string catid = "";

            DataSet ds = globalclass.GetDataset("select TaxStruName from POS_TaXStru where ID='" + (taxstru ?? "").Replace("'", "''") + "'", "tbl");
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                catid = r["TaxStruName"].ToString();
            }

            return catid;
        }
    }
}
