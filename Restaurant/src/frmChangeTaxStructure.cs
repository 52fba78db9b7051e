/*
 * Bulk-replaces one tax template ID with another in item rate rows, in dated transaction history
 * rows, or in both, on the shared connection @global.conn. On load it fills the outlet, old and
 * new template and sub-category combos and paints gradient buttons and background. The three radio
 * handlers switch between showing the date-range panel and the sub-category picker. The OK handler
 * treats a blank outlet or sub-category as no filter on that column, picks the matching UPDATE,
 * logs the change and reports completion. Only the combined option runs its updates inside one SQL
 * transaction.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;


using System.Drawing;
using System.Drawing.Drawing2D;

namespace Restaurant
{
    public partial class frmChangeTaxStructure : Form
    {
        public frmChangeTaxStructure()
        {
            InitializeComponent();
        }

        private void cmdClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Paints both buttons with the theme's vertical gradient, then gives the Close button its
        /// own red gradient.
        /// </summary>
        void ColorButton()
        {
            // The bitmap is sized from cmdClose and shared by every button; both buttons are 108
            // by 45 in the designer, so one image fits both.
            Bitmap bmp = new Bitmap(cmdClose.Width, cmdClose.Height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                Rectangle rect = new Rectangle(0, 0, bmp.Width, bmp.Height);
                using (LinearGradientBrush brush = new LinearGradientBrush(rect, @global.objmain.Get_btnbackcolor1(), @global.objmain.Get_btnbackcolor2(), LinearGradientMode.Vertical))
                {
                    g.FillRectangle(brush, rect);
                }
            }

            // Only direct children of the form are visited, which covers both buttons. The loop
            // also paints cmdClose, so the red image below has to be assigned after it or it would
            // be overwritten.
            foreach (Control c in this.Controls.OfType<Button>())
            {
                c.BackgroundImage = bmp;
                c.ForeColor = @global.objmain.Get_btnForecolor();
            }

            // A second bitmap, so the red fill does not change the image the OK button already
            // uses.
            Bitmap b1 = new Bitmap(cmdClose.Width, cmdClose.Height);
            using (Graphics g = Graphics.FromImage(b1))
            {
                Rectangle rect = new Rectangle(0, 0, b1.Width, b1.Height);
                using (LinearGradientBrush brush = new LinearGradientBrush(rect, Color.Red, Color.DarkRed, LinearGradientMode.Vertical))
                {
                    g.FillRectangle(brush, rect);
                }
            }
            cmdClose.BackgroundImage = b1;
            cmdClose.ForeColor = Color.White;
        }

        /// <summary>
        /// Fills the client area with the theme gradient; the labels have transparent backgrounds,
        /// so it shows through behind them.
        /// </summary>
        private void frmChangeTaxStructure_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // An angle of 90 degrees runs the blend from top to bottom. Any exception from the
                // colour lookup or brush is swallowed, so a paint pass never raises an error
                // dialog.
                using (LinearGradientBrush brush = new LinearGradientBrush(this.ClientRectangle, @global.objmain.Get_FormBackColor1(), @global.objmain.Get_FormBackColor2(), 90.0f))
                {
                    e.Graphics.FillRectangle(brush, this.ClientRectangle);
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Loads every outlet into cboPOS with nothing selected; cmdok_Click reads an empty outlet
        /// text as "all outlets".
        /// </summary>
        private void bindPOS()
        {
            SqlDataAdapter da = new SqlDataAdapter("Select ID,POS_DESC from POS_POS_MST", @global.conn);
            DataSet ds = new DataSet();
            da.Fill(ds);
            // The display and value columns are set before DataSource, so SelectedValue returns
            // the ID as soon as the list is bound.
            cboPOS.DisplayMember = "POS_DESC";
            cboPOS.ValueMember = "ID";
            cboPOS.DataSource = ds.Tables[0];
            cboPOS.Text = "";
            // Mono keeps the first row picked when the text is cleared, and picking it then shows nothing.
            cboPOS.SelectedIndex = -1;
        }

        /// <summary>
        /// Lists only templates whose Modules column is 'S', bound by ID so cmdok_Click passes the
        /// ID rather than the name.
        /// </summary>
        private void bindOldTaxStru()
        {
            SqlDataAdapter da = new SqlDataAdapter("Select ID,TaxStruName from POS_TaxStru where Modules='S'", @global.conn);
            DataSet ds = new DataSet();
            da.Fill(ds);
            cboOldTax.DisplayMember = "TaxStruName";
            cboOldTax.ValueMember = "ID";
            cboOldTax.DataSource = ds.Tables[0];
            cboOldTax.Text = "";
            cboOldTax.SelectedIndex = -1;
        }

        /// <summary>
        /// Runs the same query into a separate DataSet, so the two combos are bound to different
        /// tables and choosing a template in one does not move the other.
        /// </summary>
        private void bindNewTaxStru()
        {
            SqlDataAdapter da = new SqlDataAdapter("Select ID,TaxStruName from POS_TaxStru where Modules='S'", @global.conn);
            DataSet ds = new DataSet();
            da.Fill(ds);
            cboNewTax.DisplayMember = "TaxStruName";
            cboNewTax.ValueMember = "ID";
            cboNewTax.DataSource = ds.Tables[0];
            cboNewTax.Text = "";
            cboNewTax.SelectedIndex = -1;
        }

        /// <summary>
        /// Sets labels and colours, then fills every combo. If any step throws, the steps after it
        /// are skipped and the message is shown.
        /// </summary>
        private void frmChangeTaxStructure_Load(object sender, EventArgs e)
        {
            try
            {
                @global.setFormLabel(this);
                ColorButton();
                bindPOS();
                bindOldTaxStru();
                bindNewTaxStru();
                // Sub-categories come through @global.GetDataset. Unlike the other combos, the
                // text is not cleared before deselecting.
                DataSet ds = @global.GetDataset("select ID,Cat_Desc from POS_Cat_Mst", "tbl");
                cboSubCategory.DisplayMember = "Cat_Desc";
                cboSubCategory.ValueMember = "ID";
                cboSubCategory.DataSource = ds.Tables[0];
                cboSubCategory.SelectedIndex = -1;
                // Both dates start at today, so a transaction run with the pickers left alone
                // covers a single day.
                dtpfrom.Value = DateTime.Now;
                dtpto.Value = DateTime.Now;
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message.ToString(), "Error");
            }
        }

        /// <summary>
        /// CheckedChanged fires when this option is unchecked as well as when it is checked; the
        /// handler does not read Checked, so it sets the same visibility either way.
        /// </summary>
        private void optTransaction_CheckedChanged(object sender, EventArgs e)
        {
            panel1.Visible = true;
            cboSubCategory.Visible = false;
            label4.Visible = false;
        }

        /// <summary>
        /// Behaves the same as the Transaction option: the date range is shown and the sub-category
        /// picker is hidden, because the combined run never filters by sub-category.
        /// </summary>
        private void optMasterTransaction_CheckedChanged(object sender, EventArgs e)
        {
            panel1.Visible = true;
            cboSubCategory.Visible = false;
            label4.Visible = false;
        }

        /// <summary>
        /// Master is checked in the designer and panel1 starts hidden, so this is the layout the
        /// form opens with.
        /// </summary>
        private void optMaster_CheckedChanged(object sender, EventArgs e)
        {
            panel1.Visible = false;
            cboSubCategory.Visible = true;
            label4.Visible = true;
        }

        /// <summary>
        /// Validates the template choices, then runs the update set for the selected option. Any
        /// exception from validation or SQL, including one rethrown after a rollback, reaches the
        /// outer catch and is shown as a message.
        /// </summary>
        private void cmdok_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the text is checked; the updates below read SelectedValue for the IDs.
                if (cboOldTax.Text == "")
                {
                    MessageBox.Show("Old Tax Template Can't be Blank", "Old Tax Template");
                    return;
                }
                if (cboNewTax.Text == "")
                {
                    MessageBox.Show("New Tax Template Can't be Blank", "New Tax Template");
                    return;
                }
                // Master mode updates POS_ITEM_RATE only, choosing one of four statements by
                // whether the outlet and the sub-category are blank.
                if (optMaster.Checked == true)
                {
                    SqlCommand cmd = new SqlCommand();
                    if (cboPOS.Text == "")
                    {
                        if (cboSubCategory.Text == "")
                        {
                            // Example: with no outlet and no sub-category, every rate row whose
                            // TAXID equals the old template ID is moved to the new one, across all
                            // outlets.
                            cmd.CommandText = "Update POS_ITEM_RATE set TAXID=@NewTax where TAXID=@OldTax";
                            cmd.Parameters.AddWithValue("@NewTax", cboNewTax.SelectedValue.ToString());
                            cmd.Parameters.AddWithValue("@OldTax", cboOldTax.SelectedValue.ToString());
                            cmd.Connection = @global.conn;
                            cmd.ExecuteNonQuery();
                        }
                        else
                        {
                            // Limits the change to rate rows whose ID matches an item in
                            // POS_ITEM_MST with the chosen CATID.
                            cmd.CommandText = "Update POS_ITEM_RATE set TAXID=@NewTax where TAXID=@OldTax and ID in(Select ID from POS_ITEM_MST where CATID=@CatId)";
                            cmd.Parameters.AddWithValue("@NewTax", cboNewTax.SelectedValue.ToString());
                            cmd.Parameters.AddWithValue("@OldTax", cboOldTax.SelectedValue.ToString());
                            cmd.Parameters.AddWithValue("@CatId", cboSubCategory.SelectedValue.ToString());
                            cmd.Connection = @global.conn;
                            cmd.ExecuteNonQuery();
                        }
                    }
                    else
                    {
                        if (cboSubCategory.Text == "")
                        {
                            // With an outlet but no sub-category, only that outlet's rate rows
                            // carrying the old template are changed.
                            cmd.CommandText = "Update POS_ITEM_RATE set TAXID=@NewTax where TAXID=@OldTax and POSID=@PosId";
                            cmd.Parameters.AddWithValue("@NewTax", cboNewTax.SelectedValue.ToString());
                            cmd.Parameters.AddWithValue("@OldTax", cboOldTax.SelectedValue.ToString());
                            cmd.Parameters.AddWithValue("@PosId", cboPOS.SelectedValue.ToString());
                            cmd.Connection = @global.conn;
                            cmd.ExecuteNonQuery();
                        }
                        else
                        {
                            cmd.CommandText = "Update POS_ITEM_RATE set TAXID=@NewTax where TAXID=@OldTax and POSID=@PosId  and ID in(Select ID from POS_ITEM_MST where CATID=@CatId)";
                            cmd.Parameters.AddWithValue("@NewTax", cboNewTax.SelectedValue.ToString());
                            cmd.Parameters.AddWithValue("@OldTax", cboOldTax.SelectedValue.ToString());
                            cmd.Parameters.AddWithValue("@PosId", cboPOS.SelectedValue.ToString());
                            cmd.Parameters.AddWithValue("@CatId", cboSubCategory.SelectedValue.ToString());
                            cmd.Connection = @global.conn;
                            cmd.ExecuteNonQuery();
                        }
                    }
                    // Logged only after the update succeeds; the last argument is "M" for master,
                    // while the other two options log "T".
                    @global.InsertTransactionLog("UPDATE", "Change Tax Template", "", cboOldTax.Text + " - " + cboNewTax.Text, "S", "M");
                    MessageBox.Show("Process Completed", "Done");
                }
                else if (optTransaction.Checked == true)
                {
                    // Transaction mode updates POS_ITEM_TRN_HIS only. The sub-category is ignored
                    // here even if one is still selected.
                    SqlCommand cmd = new SqlCommand();
                    if (cboPOS.Text == "")
                    {
                        // Both date bounds are inclusive; the outlet filter is added only in the
                        // branch below.
                        cmd.CommandText = "Update POS_ITEM_TRN_HIS set TAXID=@NewTax where TAXID=@OldTax and DT>=@FromDate and DT<=@ToDate";
                        cmd.Parameters.AddWithValue("@NewTax", cboNewTax.SelectedValue.ToString());
                        cmd.Parameters.AddWithValue("@OldTax", cboOldTax.SelectedValue.ToString());
                        // The dates are sent as text in year/month/day form, with the time part
                        // dropped.
                        cmd.Parameters.AddWithValue("@FromDate", dtpfrom.Value.ToString("yyyy/MM/dd"));
                        cmd.Parameters.AddWithValue("@ToDate", dtpto.Value.ToString("yyyy/MM/dd"));
                        cmd.Connection = @global.conn;
                        cmd.ExecuteNonQuery();                       
                    }
                    else
                    {
                        cmd.CommandText = "Update POS_ITEM_TRN_HIS set TAXID=@NewTax where TAXID=@OldTax and DT>=@FromDate and DT<=@ToDate and POSID=@PosId";
                        cmd.Parameters.AddWithValue("@NewTax", cboNewTax.SelectedValue.ToString());
                        cmd.Parameters.AddWithValue("@OldTax", cboOldTax.SelectedValue.ToString());
                        cmd.Parameters.AddWithValue("@FromDate", dtpfrom.Value.ToString("yyyy/MM/dd"));
                        cmd.Parameters.AddWithValue("@ToDate", dtpto.Value.ToString("yyyy/MM/dd"));
                        cmd.Parameters.AddWithValue("@PosId", cboPOS.SelectedValue.ToString());
                        cmd.Connection = @global.conn;
                        cmd.ExecuteNonQuery();           
                    }
                    @global.InsertTransactionLog("UPDATE", "Change Tax Template", "", cboOldTax.Text + " - " + cboNewTax.Text, "S", "T");
                    // The message asks the user to run a repost, since history rows now carry the
                    // new template.
                    MessageBox.Show("Process Completed, Run Repost", "Done");
                }
                else
                {
                    // Needs @global.conn to be open already. Every command on the connection must
                    // carry this transaction until it commits or rolls back.
                    SqlTransaction tran = @global.conn.BeginTransaction();
                    try
                    {
                    // For operation type "O" or "G", master rows are updated for all outlets even
                    // if an outlet is chosen; the history update below still applies the outlet
                    // filter.
                    if (@global.objmain.Get_OperationType() == "O" || @global.objmain.Get_OperationType() == "G")
                    {
                        SqlCommand cmd1 = new SqlCommand();
                        // Assigned before execution, because SqlClient rejects a command on a
                        // connection that has a pending local transaction unless it is enlisted in
                        // it.
                        cmd1.Transaction = tran;
                        cmd1.CommandText = "Update POS_ITEM_RATE set TAXID=@NewTax where TAXID=@OldTax";
                        cmd1.Parameters.AddWithValue("@NewTax", cboNewTax.SelectedValue.ToString());
                        cmd1.Parameters.AddWithValue("@OldTax", cboOldTax.SelectedValue.ToString());
                        cmd1.Connection = @global.conn;
                        cmd1.ExecuteNonQuery();
                    }
                    else
                    {
                        SqlCommand cmd1 = new SqlCommand();
                        cmd1.Transaction = tran;
                        // For other operation types, the master update follows the outlet choice
                        // in the same way as master mode, without the sub-category filter.
                        if (cboPOS.Text == "")
                        {
                            cmd1.CommandText = "Update POS_ITEM_RATE set TAXID=@NewTax where TAXID=@OldTax";
                            cmd1.Parameters.AddWithValue("@NewTax", cboNewTax.SelectedValue.ToString());
                            cmd1.Parameters.AddWithValue("@OldTax", cboOldTax.SelectedValue.ToString());
                            cmd1.Connection = @global.conn;
                            cmd1.ExecuteNonQuery();
                        }
                        else
                        {
                            cmd1.CommandText = "Update POS_ITEM_RATE set TAXID=@NewTax where TAXID=@OldTax and POSID=@PosId";
                            cmd1.Parameters.AddWithValue("@NewTax", cboNewTax.SelectedValue.ToString());
                            cmd1.Parameters.AddWithValue("@OldTax", cboOldTax.SelectedValue.ToString());
                            cmd1.Parameters.AddWithValue("@PosId", cboPOS.SelectedValue.ToString());
                            cmd1.Connection = @global.conn;
                            cmd1.ExecuteNonQuery();
                        }

                    }
                    // The master rows are updated first and the transaction rows second, inside
                    // one shared transaction. If the second command throws, both updates are
                    // rolled back and no log entry is written.
                    SqlCommand cmd = new SqlCommand();
                    cmd.Transaction = tran;
                    if (cboPOS.Text == "")
                    {
                        cmd.CommandText = "Update POS_ITEM_TRN_HIS set TAXID=@NewTax where TAXID=@OldTax and DT>=@FromDate and DT<=@ToDate";
                        cmd.Parameters.AddWithValue("@NewTax", cboNewTax.SelectedValue.ToString());
                        cmd.Parameters.AddWithValue("@OldTax", cboOldTax.SelectedValue.ToString());
                        cmd.Parameters.AddWithValue("@FromDate", dtpfrom.Value.ToString("yyyy/MM/dd"));
                        cmd.Parameters.AddWithValue("@ToDate", dtpto.Value.ToString("yyyy/MM/dd"));
                        cmd.Connection = @global.conn;
                        cmd.ExecuteNonQuery();
                    }
                    else
                    {
                        cmd.CommandText = "Update POS_ITEM_TRN_HIS set TAXID=@NewTax where TAXID=@OldTax and DT>=@FromDate and DT<=@ToDate and POSID=@PosId";
                        cmd.Parameters.AddWithValue("@NewTax", cboNewTax.SelectedValue.ToString());
                        cmd.Parameters.AddWithValue("@OldTax", cboOldTax.SelectedValue.ToString());
                        cmd.Parameters.AddWithValue("@FromDate", dtpfrom.Value.ToString("yyyy/MM/dd"));
                        cmd.Parameters.AddWithValue("@ToDate", dtpto.Value.ToString("yyyy/MM/dd"));
                        cmd.Parameters.AddWithValue("@PosId", cboPOS.SelectedValue.ToString());
                        cmd.Connection = @global.conn;
                        cmd.ExecuteNonQuery();
                    }
                    // Commits both updates together; if either command throws, the catch below
                    // undoes them.
                    tran.Commit();
                    }
                    catch
                    {
                        // Rolls back and rethrows, so the outer handler reports the error and the
                        // log and completion message below are skipped.
                        tran.Rollback();
                        throw;
                    }
                    // Runs only after a successful commit and is not part of the SQL transaction.
                    @global.InsertTransactionLog("UPDATE", "Change Tax Template", "", cboOldTax.Text + " - " + cboNewTax.Text, "S", "T");
                    MessageBox.Show("Process Completed, Run Repost", "Done");
                }
              
            }
            catch (Exception err)
            {
                // Shows any failure from validation, the updates, the rollback or the log write; a
                // transaction that has already committed stays committed.
                MessageBox.Show(err.Message.ToString(),"Error");
            }
        }








    }
}
