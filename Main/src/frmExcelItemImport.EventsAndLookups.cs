/*
 * Runs the Excel item import form: the OK button checks the chosen path and hands it to ReadExcel
 * or ReadExcelVariant, depending on the item option, and the browse button fills that path from
 * the file dialog. On load the form label is set and the buttons get gradient bitmaps, and each
 * paint draws a gradient background under a thick outset border. The two lookups query the POS
 * tables, doubling single quotes in the key values.
 */
using System;
using System.Data;
using System.Web;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;
namespace Main
{
    public partial class frmExcelItemImport : Form
    {
        #region Initialization
        void btnSalesOk_Click(object sender, EventArgs e)
        {
            // An empty or whitespace-only path stops here, before either reader runs.
            if (txtFilePath.Text.Trim() == "")
            {
                MessageBox.Show("Select File, then try again","Invalid File");
            }
            else
            {
                if (optitem.Checked)
                {
                    ReadExcel(txtFilePath.Text);
                }
                else
                {
                    ReadExcelVariant(txtFilePath.Text);
                }
                // Shown once whichever reader was chosen has returned.
                MessageBox.Show("Data Imported", "Process Completed");
            }
        }

        void btnitemhelp_Click(object sender, EventArgs e)
        {
           DialogResult result1 = openFileDialog1.ShowDialog();
            if (result1 == DialogResult.OK) // Test result.
            {
                txtFilePath.Text = openFileDialog1.FileName;
            }
        }
        private void frmExcelItemImport_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 27 is the Escape key code; exit happens only after the user confirms.
            if (e.KeyChar == 27)
            {
                DialogResult rs = MessageBox.Show("Sure to Exit", "Exit", MessageBoxButtons.YesNo);
                if (rs == DialogResult.Yes)
                    this.Close();
            }
        }
        private void frmExcelItemImport_Paint(object sender, PaintEventArgs e)
        {
            // Gradient errors, such as a zero-size client area when minimized, are swallowed so
            // the border below is still drawn.
            try
            {
                using (System.Drawing.Drawing2D.LinearGradientBrush gb = new System.Drawing.Drawing2D.LinearGradientBrush(this.ClientRectangle, globalclass.formbackcolor1, globalclass.formbackcolor2, 90F))
                {
                    e.Graphics.FillRectangle(gb, this.ClientRectangle);
                }
            }
            catch { }
            System.Windows.Forms.ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, System.Drawing.SystemColors.ControlDarkDark, 10, ButtonBorderStyle.Outset, System.Drawing.SystemColors.ControlDarkDark, 10, ButtonBorderStyle.Outset, System.Drawing.SystemColors.ControlDarkDark, 10, ButtonBorderStyle.Outset, System.Drawing.SystemColors.ControlDarkDark, 10, ButtonBorderStyle.Outset);
           
        }
        /// <summary>
        /// One bitmap is shared by every Button placed directly on the form; buttons nested in
        /// panels or other containers are not reached.
        /// </summary>
        void ColorButton()
        {
            Bitmap bmp = new Bitmap(btnSalesOk.Width, btnSalesOk.Height);
            using (Graphics g = Graphics.FromImage(bmp))
            {

                Rectangle rect = new Rectangle(0, 0, bmp.Width, bmp.Height);
                using (System.Drawing.Drawing2D.LinearGradientBrush gb = new System.Drawing.Drawing2D.LinearGradientBrush(rect, globalclass.buttonbakcolor1, globalclass.buttonbakcolor2, System.Drawing.Drawing2D.LinearGradientMode.Vertical))
                {
                    g.FillRectangle(gb, rect);
                }
            }
            foreach (System.Windows.Forms.Control btn in this.Controls.OfType<System.Windows.Forms.Button>())
            {
                btn.BackgroundImage = bmp;
                btn.ForeColor = globalclass.buttonforecolor;
            }
             // The close button is painted after the loop, so its red gradient replaces the shared
             // bitmap it received above.
             Bitmap bmp1 = new Bitmap(btncloseSales.Width, btncloseSales.Height);
            using (Graphics g = Graphics.FromImage(bmp1))
            {

                Rectangle rect = new Rectangle(0, 0, bmp1.Width, bmp1.Height);
                using (System.Drawing.Drawing2D.LinearGradientBrush gb = new System.Drawing.Drawing2D.LinearGradientBrush(rect, Color.Red, Color.DarkRed, System.Drawing.Drawing2D.LinearGradientMode.Vertical))
                {
                    g.FillRectangle(gb, rect);
                }
            }
            btncloseSales.BackgroundImage = bmp1;
            btncloseSales.ForeColor = Color.White;
            
        }
        void frmExcelItemImport_Load(object sender, EventArgs e)
        {
            objmain.setFormLabel(this);
            ColorButton();
        }

        #endregion
        #region Functions
        /// <summary>
        /// Releases the COM reference when obj is a runtime-callable wrapper and leaves other
        /// objects untouched. Errors are shown in a message instead of being thrown, and a full
        /// garbage collection runs in every case.
        /// </summary>
        private void releaseObject(object obj)
        {
            try
            {
                if (System.Runtime.InteropServices.Marshal.IsComObject(obj)) System.Runtime.InteropServices.Marshal.ReleaseComObject(obj);
                obj = null;
            }
            catch (Exception ex)
            {
                obj = null;
                MessageBox.Show("Exception Occured while releasing object " + ex.ToString());
            }
            finally
            {
                GC.Collect();
            }
        }

        /// <summary>
        /// Looks up the rate for an item at a POS. The out values default to "" and "0" and the
        /// rate to 0, so no matching row gives "0.00". If several rows match, the last one wins.
        /// For example, Item_Rate 12.5 with Status 1 returns "12.50" and sets sts to "1".
        /// </summary>
        private string findrate(string itemcode, string poscode, out string itemtaxstru, out string sts)
        {
            double rate = 0;
            itemtaxstru = "";
            sts = "0";
            // Null codes are treated as empty, and quotes are doubled so names containing
            // apostrophes stay inside the SQL literal.
            DataSet dsrate = globalclass.GetDataset("select * from POS_Item_Rate where ID='" + (itemcode ?? "").Replace("'", "''") + "'" +
                            " and POSID='" + (poscode ?? "").Replace("'", "''") + "'", "tbl");
            foreach (DataRow dtrw in dsrate.Tables[0].Rows)
            {
                rate = Convert.ToDouble(dtrw["Item_Rate"]);
                itemtaxstru = dtrw["TAXID"].ToString();
                sts = Convert.ToInt32(dtrw["Status"]).ToString();
            }
            return rate.ToString("0.00");
            
        }
        /// <summary>
        /// Resolves in two steps: category description to GRPID, then GRPID to group description.
        /// No match at either step yields "", and the last row wins when several match.
        /// </summary>
        private string findcatdesc(string subcatdesc)
        {
            string GrpDesc = "";
            string GrpCode = "";
            DataSet dsmstcat = globalclass.GetDataset("Select GRPID from POS_CAT_MST where Cat_Desc='" + (subcatdesc ?? "").Replace("'", "''") + "'", "tbl");
            foreach (DataRow dtrw in dsmstcat.Tables[0].Rows)
            {
                GrpCode = dtrw[0].ToString();
            }
            // If no category matched, GrpCode is still "", so this query runs with an empty ID.
            DataSet dsgrp = globalclass.GetDataset("Select Grp_desc from POS_Group_Mst where ID='" + GrpCode.Replace("'", "''") + "'", "tbl");
            foreach (DataRow dtrw in dsgrp.Tables[0].Rows)
            {
                GrpDesc = dtrw[0].ToString();
            }
            return GrpDesc;
        }
        
        #endregion

    }
}
