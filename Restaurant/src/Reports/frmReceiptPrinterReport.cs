/*
 * Lets the user pick one of several restaurant reports for a date range, builds it as 42-column
 * plain text from SQL Server queries, and either previews it in frmShowBill or sends it raw to
 * receipt printers. Each option button's CheckedChanged handler decides which filter lists and
 * panels are visible and fills them. ReportShow later reads those same lists through Checked,
 * which adds a filter only for a visible list with checked items. PrintReport wraps the text in
 * control bytes and looks up this machine's printers in POS_Printer. Print then writes those bytes
 * to each printer through the Windows spooler.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Restaurant.Reports
{
    public partial class frmReceiptPrinterReport : Form
    {
        public frmReceiptPrinterReport()
        {
            InitializeComponent();
            // The report covers the business date.
            lblfromDate.Text = global.objmain.Get_SYSDATE().ToString("yyyy/MM/dd");
            // Copying the from text makes the default range a single day. ReportShow and the
            // terminal handlers parse both labels back with Convert.ToDateTime, so the labels must
            // hold text that parses as a date.
            lblToDate.Text = lblfromDate.Text;
        }

        /// <summary>
        /// Sends the bytes unchanged to the named printer as one spooler document of one page: open
        /// the printer, start the document, start the page, write, end the page, end the document,
        /// close. Each step runs only if the one before it succeeded. A failed open or failed
        /// document start shows a message box and then throws Win32Exception, which carries the
        /// last Win32 error code.
        /// </summary>
        private static void Print(string printerName, byte[] document)
        {
            NativeMethods.DOC_INFO_1 structure = new NativeMethods.DOC_INFO_1();
            // The RAW data type makes the spooler pass the bytes to the device without driver
            // rendering, so the control characters built in PrintReport arrive as written.
            structure.pDataType = "RAW";
            structure.pDocName = "POS PRINT";
            // OpenPrinter fills this handle, and every later spooler call uses it.
            IntPtr zero = new IntPtr(0);
            if (NativeMethods.OpenPrinter(printerName.Normalize(), out zero, IntPtr.Zero))
            {
                // Level 1 matches the DOC_INFO_1 structure passed as the third argument.
                if (NativeMethods.StartDocPrinter(zero, 1, structure))
                {
                    int written;
                    byte[] buffer = document;
                    // WritePrinter takes an unmanaged pointer, so the bytes are copied into COM
                    // task memory. That memory is freed once the page has been ended.
                    IntPtr ptr = Marshal.AllocCoTaskMem(buffer.Length);
                    Marshal.Copy(buffer, 0, ptr, buffer.Length);
                    if (NativeMethods.StartPagePrinter(zero))
                    {
                        NativeMethods.WritePrinter(zero, ptr, buffer.Length, out written);
                        NativeMethods.EndPagePrinter(zero);
                    }
                    else
                    {
                        throw new Win32Exception();
                    }
                    Marshal.FreeCoTaskMem(ptr);
                    NativeMethods.EndDocPrinter(zero);
                }
                else
                {
                    MessageBox.Show("Print Error");
                    throw new Win32Exception();
                }
                NativeMethods.ClosePrinter(zero);
            }
            else
            {
                MessageBox.Show("Error");
                throw new Win32Exception();
            }
        }

        /// <summary>
        /// Wraps the report text in a control prefix and two trailing bytes. It then prints the
        /// same bytes on every printer row that POS_Printer lists for this machine with Flag 'B',
        /// so with no matching row nothing is printed. The empty catch takes any exception from the
        /// stream, the query or Print and shows no message, so ReportShow's own handler never sees
        /// it.
        /// </summary>
        private void PrintReport(string strstring)
        {
            try
            {
                string str = "";
                // The bytes are read from output only after the writer has been disposed. This
                // works because MemoryStream.ToArray still returns the contents of a closed
                // stream.
                MemoryStream output = new MemoryStream();
                using (BinaryWriter writer = new BinaryWriter(output))
                {
                    // A lone escape character goes out first, ahead of the prefix held in str.
                    writer.Write('\u001B');
                    // Each of these lines appends an escape character followed by its argument
                    // characters. They stay in this order, ahead of the report text.
                    str = str + Convert.ToChar(0x1b) + Convert.ToChar(0x40);
                    str = str + Convert.ToChar(0x1b) + Convert.ToChar(0x61) + Convert.ToChar(1);
                    str = str + Convert.ToChar(0x1b) + "!" + Convert.ToChar(8);
                    // The @ here only marks a verbatim identifier and does not change the text.
                    // BinaryWriter's default UTF-8 encoding turns any character above 127 into
                    // several bytes.
                    str = str + @strstring;
                    // The text is written as its characters alone, with no length prefix ahead
                    // of them.
                    writer.Write(str.ToCharArray());
                    // The two trailing values are written as bytes rather than chars, so no
                    // encoding changes them.
                    writer.Write((byte)0x42);
                    writer.Write((byte)3);
                    writer.Flush();
                }
                // Printer rows are matched on this machine's name. A null name becomes DBNull, and
                // comparing with '=' against NULL matches no row.
                SqlCommand command = new SqlCommand();
                command.CommandText = "select * from POS_Printer where Flag='B' and MachineName=@MachineName";
                command.Parameters.AddWithValue("@MachineName", (object)global.objmain.Get_MachineName() ?? DBNull.Value);
                command.Connection = global.conn;
                // The reader uses the shared global.conn, which has to be open already. Disposing
                // the reader in finally frees that connection for the next command.
                SqlDataReader reader = command.ExecuteReader();
                try
                {
                    while (reader.Read())
                    {
                        // Each listed printer gets a fresh copy of the same bytes, because ToArray
                        // builds a new array on every call.
                        Print(reader["Printer"].ToString(), output.ToArray());
                    }
                }
                finally
                {
                    reader.Dispose();
                }
                command.Dispose();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds the chosen report for the dates shown as receipt text, 42 columns wide: a
        /// figure a line for the sale report, otherwise one row a line with a total (a subtotal
        /// for each user or terminal). It is previewed in frmShowBill (show) or printed.
        /// </summary>
        private void ReportShow(bool show)
        {
            // Any failure while building the query, filling the table or formatting the text ends
            // up in the message box below, with the exception text.
            try
            {
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = global.conn;
                // Both bounds are passed as yyyy/MM/dd strings, which SQL Server converts when
                // comparing them with DT. Each query uses them as inclusive bounds.
                cmd.Parameters.AddWithValue("@from", Convert.ToDateTime(lblfromDate.Text).ToString("yyyy/MM/dd"));
                cmd.Parameters.AddWithValue("@to", Convert.ToDateTime(lblToDate.Text).ToString("yyyy/MM/dd"));
                // Shared WHERE body for the bill queries: the date range, leaving out bills with
                // status C or Q. It starts with a space because it is appended straight after
                // "where".
                string bill = " a.DT>=@from and a.DT<=@to and a.STS not in('C','Q')";
                // item ends inside the FROM list, so a query can append ",table alias" before
                // itemWhere begins with " where". itemWhere joins item rows to their order on
                // POSID, ORDER_NO, Property_ID and DT, and drops orders with status C.
                string item = "sum(a.ITEM_QTY) as Qty,sum(a.ITEM_AMT) as Amount from POS_ITEM_TRN_DATA a,POS_ORDER_TRN_DATA b,POS_ITEM_MST c";
                string itemWhere = " where a.POSID=b.POSID and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.DT=b.DT and b.STS<>'C' and c.ID=a.ITEMID and a.DT>=@from and a.DT<=@to";
                // rec holds a select list plus FROM and WHERE for settlement rows of type B,
                // joined to their settlement description. Callers put a grouping column in front
                // of it and extra filters after it.
                string rec = "b.SETT_DESC as Settlement,sum(a.Amount) as Amount from POS_REC_TRN_DATA a,POS_SETTLEMENT_MST b where a.SETTID=b.ID and a.SETT_TYP='B' and a.DT>=@from and a.DT<=@to";
                string title;
                // The option buttons are tested in this order and the first checked one wins. If
                // none is checked the method returns before any query runs.
                if (optsalereport.Checked)
                {
                    title = "SALE REPORT";
                    // A single row of totals with no GROUP BY. The shift filter applies only when
                    // checkedListBox1 is visible, which the sale report handler allows only when
                    // Get_g_strBOS is true.
                    cmd.CommandText = "select count(*) as Bills,sum(a.Pax) as Pax,sum(a.SUB_TOTAL) as [Sub Total],sum(a.DISC) as Discount,sum(a.Taxable) as Taxable,sum(a.NonTaxable) as [Non Taxable],sum(a.TAX1) as Tax1,sum(a.TAX2) as Tax2,sum(a.TAX3) as Tax3,sum(a.TAX4) as Tax4,sum(a.ROUNDOFF) as [Round Off],sum(a.TOTAL) as [Net Total] from POS_BILL_TRN_DATA a where" + bill + Checked(cmd, checkedListBox1, "a.SHIFT");
                }
                else if (optsalesum.Checked)
                {
                    title = "SHIFT SALE SUMMARY";
                    cmd.CommandText = "select a.SHIFT as Shift,count(*) as Bills,sum(a.TOTAL) as Amount from POS_BILL_TRN_DATA a where" + bill + Checked(cmd, checkedListBox1, "a.SHIFT") + " group by a.SHIFT order by a.SHIFT";
                }
                else if (optproductmix.Checked)
                {
                    title = "PRODUCT MIX";
                    cmd.CommandText = "select c.ITEM_DESC as Item," + item + itemWhere + " group by c.ITEM_DESC order by c.ITEM_DESC";
                }
                else if (optpossalesummary.Checked)
                {
                    title = "OUTLET SALE SUMMARY";
                    cmd.CommandText = "select d.POS_DESC as Outlet,count(*) as Bills,sum(a.TOTAL) as Amount from POS_BILL_TRN_DATA a,POS_POS_MST d where d.ID=a.POSID and" + bill + " group by d.POS_DESC order by d.POS_DESC";
                }
                else if (optcollection.Checked)
                {
                    title = "COLLECTION REPORT";
                    // Shifts come from checkedListBox2 and filter receipts through a subquery on
                    // the bill table, matched on date and outlet. The column name is unqualified
                    // so that it resolves inside the subquery.
                    string shifts = Checked(cmd, checkedListBox2, "SHIFT");
                    // When no shift is checked, the subquery is left out and all bills in range
                    // count.
                    cmd.CommandText = "select " + rec + Checked(cmd, checkedListBox1, "a.SETTID") + (shifts == "" ? "" : " and a.BILL_NO in(select BILL_NO from POS_BILL_TRN_DATA where DT=a.DT and POSID=a.POSID" + shifts + ")") + " group by b.SETT_DESC order by b.SETT_DESC";
                }
                else if (optuserwisecollection.Checked)
                {
                    title = "USER WISE COLLECTION";
                    cmd.CommandText = "select a.UID as [User]," + rec + Checked(cmd, checkedListBox1, "a.UID") + " group by a.UID,b.SETT_DESC order by a.UID,b.SETT_DESC";
                }
                else if (optgroupwise.Checked)
                {
                    title = "GROUP WISE SALE";
                    cmd.CommandText = "select e.Grp_Desc as [Group]," + item + ",POS_GROUP_MST e" + itemWhere + " and e.ID=a.GrpID" + Checked(cmd, checkedListBox1, "a.GrpID") + " group by e.Grp_Desc order by e.Grp_Desc";
                }
                else if (optcategorywise.Checked)
                {
                    title = "CATEGORY WISE SALE";
                    cmd.CommandText = "select e.CAT_Desc as Category," + item + ",POS_CAT_MST e" + itemWhere + " and e.ID=c.CATID" + Checked(cmd, checkedListBox1, "c.CATID") + " group by e.CAT_Desc order by e.CAT_Desc";
                }
                else if (optkitchen.Checked)
                {
                    title = "KITCHEN WISE SALE";
                    cmd.CommandText = "select e.KIT_Desc as Kitchen," + item + ",POS_KIT_MST e" + itemWhere + " and e.ID=c.KITID" + Checked(cmd, checkedListBox1, "c.KITID") + " group by e.KIT_Desc order by e.KIT_Desc";
                }
                else if (optterminal.Checked)
                {
                    // The terminal filter from checkedListBox1 and the user filter from
                    // checkedListBox2 are joined into one string. It fits both queries below,
                    // because both alias the filtered table as a.
                    string terminals = Checked(cmd, checkedListBox1, "a.IPADD") + Checked(cmd, checkedListBox2, "a.UID");
                    // optcoll selects the collection form. Otherwise the terminal report uses bill
                    // totals.
                    if (optcoll.Checked)
                    {
                        title = "TERMINAL WISE COLLECTION";
                        cmd.CommandText = "select a.IPADD as Terminal," + rec + terminals + " group by a.IPADD,b.SETT_DESC order by a.IPADD,b.SETT_DESC";
                    }
                    else
                    {
                        title = "TERMINAL WISE SALE";
                        cmd.CommandText = "select a.IPADD as Terminal,count(*) as Bills,sum(a.TOTAL) as Amount from POS_BILL_TRN_DATA a where" + bill + terminals + " group by a.IPADD order by a.IPADD";
                    }
                }
                else if (optpayoutreport.Checked)
                {
                    title = "PAYOUT REPORT";
                    cmd.CommandText = "select b.Name as Head,sum(a.Pay) as Amount from POS_EXP_Trn a,POS_EXPENSE_MST b where a.Head=b.ID and a.Pay<>0 and a.DT>=@from and a.DT<=@to group by b.Name order by b.Name";
                }
                else if (optstockreport.Checked || optStockCategory.Checked)
                {
                    title = "STOCK REPORT";
                    // Stock is receipts minus issues up to the To date, and the From date is not
                    // used. The filter column follows the checked option, matching what each
                    // handler loads: category IDs for the stock report, and group IDs through the
                    // category table for the category stock option.
                    cmd.CommandText = "select c.ITEM_DESC as Item,sum(s.Rec-s.Iss) as Stock from POS_STOCK_Operation s,POS_ITEM_MST c,POS_CAT_MST e where c.ID=s.ItemID and e.ID=c.CATID and s.DT<=@to" + Checked(cmd, checkedListBox1, optstockreport.Checked ? "c.CATID" : "e.GrpID") + " group by c.ITEM_DESC order by c.ITEM_DESC";
                }
                else
                {
                    return;
                }
                DataTable table = new DataTable();
                // Fill uses global.conn as it is when it is open, and opens and closes it itself
                // when it is closed.
                new SqlDataAdapter(cmd).Fill(table);

                string line = "------------------------------------------\n";
                string text = global.objmain.getCompName() + "\n" + title + "\n" + "From : " + lblfromDate.Text + "  To : " + lblToDate.Text + "\n" + "Printed : " + DateTime.Now.ToString("yyyy/MM/dd HH:mm") + "\n" + line;
                // The sale report query aggregates without GROUP BY, so it always returns exactly
                // one row and Rows[0] exists. Each column prints on its own line, as a 28-wide
                // label and a 14-wide figure, filling the 42 columns.
                if (optsalereport.Checked)
                {
                    // A tax column's label is replaced by the value in POS_CONFIG when that table
                    // has a row with a non-empty value. For example, Tax1 then prints under its
                    // configured name.
                    DataSet taxes = global.GetDataset("select Tax1,Tax2,Tax3,Tax4 from POS_CONFIG", "tbl");
                    foreach (DataColumn c in table.Columns)
                    {
                        string caption = c.ColumnName;
                        if (taxes.Tables[0].Columns.Contains(caption) && taxes.Tables[0].Rows.Count > 0 && taxes.Tables[0].Rows[0][caption].ToString() != "")
                            caption = taxes.Tables[0].Rows[0][caption].ToString();
                        text = text + caption.PadRight(28) + Figure(c, table.Rows[0][c]).PadLeft(14) + "\n";
                    }
                }
                else
                {
                    // A second text column makes the first a heading (user, terminal) with a
                    // subtotal under each.
                    int first = table.Columns[1].DataType == typeof(string) ? 1 : 0;
                    // Each figure column is 10 wide and the label column takes what is left of 42.
                    // For product mix (Item, Qty, Amount), first is 0, so width is 42 - 10*2 = 22.
                    // For user collection (User, Settlement, Amount), first is 1, so width is 42 -
                    // 10 = 32.
                    int width = 42 - 10 * (table.Columns.Count - first - 1);
                    text = text + table.Columns[first].ColumnName.PadRight(width);
                    for (int i = first + 1; i < table.Columns.Count; i++) text = text + table.Columns[i].ColumnName.PadLeft(10);
                    text = text + "\n" + line;
                    // total keeps the grand total and sub the running subtotal for each column
                    // index. Indexes up to first are never filled.
                    double[] total = new double[table.Columns.Count], sub = new double[table.Columns.Count];
                    for (int r = 0; r < table.Rows.Count; r++)
                    {
                        DataRow row = table.Rows[r];
                        // Rows arrive ordered by the heading column, so a heading line is printed
                        // whenever the value differs from the previous row's.
                        if (first == 1 && (r == 0 || row[0].ToString() != table.Rows[r - 1][0].ToString()))
                            text = text + table.Columns[0].ColumnName + " : " + row[0] + "\n";
                        // Padding and then cutting to width keeps long names from pushing the
                        // figures out of line.
                        text = text + row[first].ToString().PadRight(width).Substring(0, width);
                        for (int i = first + 1; i < table.Columns.Count; i++)
                        {
                            text = text + Figure(table.Columns[i], row[i]).PadLeft(10);
                            // A null, such as a sum over no rows, counts as zero.
                            double figure = row[i] == DBNull.Value ? 0 : Convert.ToDouble(row[i]);
                            total[i] += figure;
                            sub[i] += figure;
                        }
                        text = text + "\n";
                        // The subtotal follows the last row of each heading group, found by
                        // looking ahead one row. After printing it, sub is reset for the next
                        // group.
                        if (first == 1 && (r == table.Rows.Count - 1 || row[0].ToString() != table.Rows[r + 1][0].ToString()))
                        {
                            text = text + "Sub Total".PadLeft(width);
                            // Starting at 2 equals first + 1, because subtotals only occur when
                            // first is 1.
                            for (int i = 2; i < table.Columns.Count; i++) text = text + Figure(table.Columns[i], sub[i]).PadLeft(10);
                            text = text + "\n";
                            sub = new double[table.Columns.Count];
                        }
                    }
                    // Stock listings get no grand total line.
                    if (!optstockreport.Checked && !optStockCategory.Checked)
                    {
                        text = text + line + "Total".PadRight(width);
                        for (int i = first + 1; i < table.Columns.Count; i++) text = text + Figure(table.Columns[i], total[i]).PadLeft(10);
                        text = text + "\n";
                    }
                }
                // The blank lines after the closing rule give extra paper feed at the end.
                text = text + line + "\n\n\n";
                if (show)
                {
                    // The text reaches frmShowBill through Set_ReturnValue, set before the modal
                    // preview is created.
                    global.objmain.Set_ReturnValue(text);
                    frmShowBill frm = new frmShowBill();
                    frm.ShowDialog();
                }
                else
                {
                    PrintReport(text);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error");
            }
        }

        // " and column in (...)" over the values checked in the list, or nothing when the list is
        // hidden or nothing in it is checked.
        private static string Checked(SqlCommand cmd, CheckedListBox list, string column)
        {
            // A hidden list adds no filter, even if items in it are still checked.
            if (!list.Visible || list.CheckedItems.Count == 0) return "";
            string names = "";
            foreach (object item in list.CheckedItems)
            {
                // Parameter names come from the command's current parameter count, so they stay
                // unique across several calls. With @from and @to already added, two checked
                // shifts become @c2 and @c3, giving " and a.SHIFT in(@c2,@c3)". Bound items send
                // their ValueMember field, and plain items send their text.
                string name = "@c" + cmd.Parameters.Count;
                cmd.Parameters.AddWithValue(name, item is DataRowView ? ((DataRowView)item)[list.ValueMember].ToString() : item.ToString());
                names = names + (names == "" ? "" : ",") + name;
            }
            return " and " + column + " in(" + names + ")";
        }

        // Counts and quantities as they are, money with two decimals.
        private static string Figure(DataColumn column, object value)
        {
            // A null becomes zero. Bills 12 prints as "12", while Amount 12.5 prints as "12.50";
            // "0.###" keeps up to three decimals and drops trailing zeros.
            double figure = value == DBNull.Value ? 0 : Convert.ToDouble(value);
            return figure.ToString(column.ColumnName == "Bills" || column.ColumnName == "Pax" || column.ColumnName == "Qty" || column.ColumnName == "Stock" ? "0.###" : "0.00");
        }

        /// <summary>
        /// Show passes true to preview the report, and Print passes false to send it to the
        /// printers.
        /// </summary>
        private void btnshow_Click(object sender, EventArgs e)
        {
            ReportShow(true);
        }

        private void btnclose_Click_1(object sender, EventArgs e)
        {
            base.Close();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            ReportShow(false);
        }

        /// <summary>
        /// Runs when the button is checked and also when it is unchecked. The shift list appears
        /// only when Get_g_strBOS is true. The DataSource is cleared first because Items cannot be
        /// changed while the list is bound.
        /// </summary>
        private void optsalereport_CheckedChanged(object sender, EventArgs e)
        {
            this.pnlterminal.Visible = false;
            this.panelshift.Visible = false;
            this.checkedListBox1.DataSource = null;
            if (global.objmain.Get_g_strBOS())
            {
                this.checkedListBox1.Visible = true;
                int num = 0;
                // If POS_Config has several rows, the last No_Shift wins; with no row, num stays 0
                // and the list is empty. No_Shift 3 gives SHIFT1, SHIFT2, SHIFT3.
                DataSet BosFP = global.GetDataset("select No_Shift from POS_Config", "tbl");
                foreach (DataRow row in BosFP.Tables[0].Rows)
                {
                    num = Convert.ToInt32(row[0]);
                }
                this.checkedListBox1.Items.Clear();
                for (int i = 1; i <= num; i++)
                {
                    // Checked sends this item text as the shift value, so it has to match how
                    // SHIFT is stored in the bill table.
                    this.checkedListBox1.Items.Add("SHIFT" + i.ToString());
                }
            }
            else
            {
                this.checkedListBox1.Visible = false;
            }
        }

        /// <summary>
        /// Product mix uses no filter list, so every list is hidden and Checked adds nothing.
        /// </summary>
        private void optproductmix_CheckedChanged(object sender, EventArgs e)
        {
            this.checkedListBox1.Visible = false;
            this.pnlterminal.Visible = false;
            this.panelshift.Visible = false;
        }

        private void optpossalesummary_CheckedChanged(object sender, EventArgs e)
        {
            this.checkedListBox1.Visible = false;
            this.pnlterminal.Visible = false;
            this.panelshift.Visible = false;
        }

        /// <summary>
        /// Same steps as the sale report handler, since the shift summary filters on shifts in the
        /// same way.
        /// </summary>
        private void optsalesum_CheckedChanged(object sender, EventArgs e)
        {
            this.pnlterminal.Visible = false;
            this.panelshift.Visible = false;
            this.checkedListBox1.DataSource = null;
            if (global.objmain.Get_g_strBOS())
            {
                this.checkedListBox1.Visible = true;
                int num = 0;
                DataSet BosFP = global.GetDataset("select No_Shift from POS_Config", "tbl");
                foreach (DataRow row in BosFP.Tables[0].Rows)
                {
                    num = Convert.ToInt32(row[0]);
                }
                this.checkedListBox1.Items.Clear();
                for (int i = 1; i <= num; i++)
                {
                    this.checkedListBox1.Items.Add("SHIFT" + i.ToString());
                }
            }
            else
            {
                this.checkedListBox1.Visible = false;
            }
        }

        /// <summary>
        /// Settlements go into checkedListBox1, bound to POS_SETTLEMENT_MST with ID as the value
        /// Checked sends. Shifts go into checkedListBox2 inside panelshift, and only when
        /// Get_g_strBOS is true.
        /// </summary>
        private void optcollection_CheckedChanged(object sender, EventArgs e)
        {
            DataSet dataset;
            this.pnlterminal.Visible = false;
            this.checkedListBox1.Visible = true;
            if (global.objmain.Get_g_strBOS())
            {
                this.panelshift.Visible = true;
                this.checkedListBox2.Visible = true;
                int num = 0;
                DataSet BosFP = global.GetDataset("select No_Shift from POS_Config", "tbl");
                foreach (DataRow row in BosFP.Tables[0].Rows)
                {
                    num = Convert.ToInt32(row[0]);
                }
                this.checkedListBox2.Items.Clear();
                for (int i = 1; i <= num; i++)
                {
                    this.checkedListBox2.Items.Add("SHIFT" + i.ToString());
                }
            }
            else
            {
                this.checkedListBox2.Visible = false;
            }
            // Binding replaces any items added by hand earlier, such as shift names from another
            // option.
            dataset = global.GetDataset("Select ID,SETT_DESC from POS_SETTLEMENT_MST", "tbl");
            this.checkedListBox1.DataSource = dataset.Tables[0];
            this.checkedListBox1.DisplayMember = "SETT_DESC";
            this.checkedListBox1.ValueMember = "ID";
        }

        /// <summary>
        /// UserID values from the employee table are compared with a.UID in the user collection
        /// query.
        /// </summary>
        private void optuserwisecollection_CheckedChanged(object sender, EventArgs e)
        {
            this.checkedListBox1.Visible = true;
            this.panelshift.Visible = false;
            this.pnlterminal.Visible = false;
            DataSet dataset = global.GetDataset("Select UserID,Name from POS_EMP_MST", "tbl");
            this.checkedListBox1.DataSource = dataset.Tables[0];
            this.checkedListBox1.DisplayMember = "Name";
            this.checkedListBox1.ValueMember = "UserID";
        }

        /// <summary>
        /// Group IDs are matched with a.GrpID on the item rows.
        /// </summary>
        private void optgroupwise_CheckedChanged(object sender, EventArgs e)
        {
            this.checkedListBox1.Visible = true;
            this.panelshift.Visible = false;
            this.pnlterminal.Visible = false;
            DataSet dataset = global.GetDataset("Select ID,Grp_Desc from POS_Group_MST", "tbl");
            this.checkedListBox1.DataSource = dataset.Tables[0];
            this.checkedListBox1.DisplayMember = "Grp_Desc";
            this.checkedListBox1.ValueMember = "ID";
        }

        /// <summary>
        /// Category IDs are matched with c.CATID on the item master.
        /// </summary>
        private void optcategorywise_CheckedChanged(object sender, EventArgs e)
        {
            this.checkedListBox1.Visible = true;
            this.panelshift.Visible = false;
            this.pnlterminal.Visible = false;
            DataSet dataset = global.GetDataset("Select ID,CAT_Desc from POS_CAT_MST", "tbl");
            this.checkedListBox1.DataSource = dataset.Tables[0];
            this.checkedListBox1.DisplayMember = "CAT_Desc";
            this.checkedListBox1.ValueMember = "ID";
        }

        private void lblfromDate_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// No filter applies to payouts.
        /// </summary>
        private void optpayoutreport_CheckedChanged(object sender, EventArgs e)
        {
            this.checkedListBox1.Visible = false;
            this.panelshift.Visible = false;
            this.pnlterminal.Visible = false;
        }

        /// <summary>
        /// Category IDs here filter the stock query on c.CATID.
        /// </summary>
        private void optstockreport_CheckedChanged(object sender, EventArgs e)
        {
            this.checkedListBox1.Visible = true;
            this.panelshift.Visible = false;
            this.pnlterminal.Visible = false;
            DataSet dataset = global.GetDataset("Select ID,CAT_Desc from POS_CAT_MST", "tbl");
            this.checkedListBox1.DataSource = dataset.Tables[0];
            this.checkedListBox1.DisplayMember = "CAT_Desc";
            this.checkedListBox1.ValueMember = "ID";
        }

        private void optkitchen_CheckedChanged(object sender, EventArgs e)
        {
            this.checkedListBox1.Visible = true;
            this.panelshift.Visible = false;
            this.pnlterminal.Visible = false;
            // For the one client ID tested here, the kitchen list is not reloaded but stays
            // visible with its current items.
            if (global.objmain.getClientID() != 0x400)
            {
                DataSet dataset = global.GetDataset("Select ID,KIT_Desc from POS_KIT_MST", "tbl");
                this.checkedListBox1.DataSource = dataset.Tables[0];
                this.checkedListBox1.DisplayMember = "KIT_Desc";
                this.checkedListBox1.ValueMember = "ID";
            }
        }

        /// <summary>
        /// Acts as a toggle. If anything is checked, everything is unchecked; otherwise everything
        /// is checked. The loop reads an "ID" column from a DataRowView when one is present, and
        /// otherwise uses the item text, so plain strings and tables without ID are handled.
        /// </summary>
        private void chkselect_CheckedChanged(object sender, EventArgs e)
        {
            // Only whether str ends up non-empty matters. The loop keeps the value of the last
            // checked item, and only checkedListBox1 is toggled.
            string str = "";
            foreach (object obj2 in this.checkedListBox1.CheckedItems)
            {
                DataRowView view = obj2 as DataRowView;
                DataRow row = (view != null) ? view.Row : null;
                str = (row != null && row.Table.Columns.Contains("ID")) ? row["ID"].ToString() : obj2.ToString();
            }
            if (str == "")
            {
                for (int i = 0; i <= (this.checkedListBox1.Items.Count - 1); i++)
                {
                    this.checkedListBox1.SetItemChecked(i, true);
                }
            }
            else
            {
                for (int j = 0; j <= (this.checkedListBox1.Items.Count - 1); j++)
                {
                    this.checkedListBox1.SetItemChecked(j, false);
                }
            }
        }

        /// <summary>
        /// Shows both panels and fills the lists from bills in the current date range: distinct
        /// terminals in checkedListBox1 and distinct users in checkedListBox2. These match the
        /// a.IPADD and a.UID filters in ReportShow. The list is unbound first so its items can be
        /// added by hand.
        /// </summary>
        private void optterminal_CheckedChanged(object sender, EventArgs e)
        {
            DataSet dataset;
            this.pnlterminal.Visible = true;
            this.panelshift.Visible = true;
            this.checkedListBox1.Visible = true;
            this.checkedListBox1.DataSource = null;
            this.checkedListBox1.Items.Clear();
            // The dates are re-parsed from the labels and written into the query as yyyy/MM/dd
            // text.
            dataset = global.GetDataset("Select Distinct IPADD from POS_BILL_TRN_DATA where DT>='" + Convert.ToDateTime(this.lblfromDate.Text).ToString("yyyy/MM/dd") + "' and DT<='" + Convert.ToDateTime(this.lblToDate.Text).ToString("yyyy/MM/dd") + "'", "tbl");
            foreach (DataRow row in dataset.Tables[0].Rows)
            {
                this.checkedListBox1.Items.Add(row[0].ToString());
            }
            this.checkedListBox2.Items.Clear();
            dataset = global.GetDataset("Select Distinct UID from POS_BILL_TRN_DATA where DT>='" + Convert.ToDateTime(this.lblfromDate.Text).ToString("yyyy/MM/dd") + "' and DT<='" + Convert.ToDateTime(this.lblToDate.Text).ToString("yyyy/MM/dd") + "'", "tbl");
            foreach (DataRow row in dataset.Tables[0].Rows)
            {
                this.checkedListBox2.Items.Add(row[0].ToString());
            }
        }

        /// <summary>
        /// Refills the terminal list from receipt rows rather than bills, to match the terminal
        /// collection query. Items.Clear works only while the list is unbound.
        /// </summary>
        private void optcoll_CheckedChanged(object sender, EventArgs e)
        {
            this.checkedListBox1.Items.Clear();
            DataSet dataset = global.GetDataset("Select Distinct IPADD from POS_REC_TRN_DATA where DT>='" + Convert.ToDateTime(this.lblfromDate.Text).ToString("yyyy/MM/dd") + "' and DT<='" + Convert.ToDateTime(this.lblToDate.Text).ToString("yyyy/MM/dd") + "'", "tbl");
            foreach (DataRow row in dataset.Tables[0].Rows)
            {
                this.checkedListBox1.Items.Add(row[0].ToString());
            }
        }

        /// <summary>
        /// Refills the terminal list from bills, to match the terminal sale query.
        /// </summary>
        private void optsale_CheckedChanged(object sender, EventArgs e)
        {
            this.checkedListBox1.Items.Clear();
            DataSet dataset = global.GetDataset("Select Distinct IPADD from POS_BILL_TRN_DATA where DT>='" + Convert.ToDateTime(this.lblfromDate.Text).ToString("yyyy/MM/dd") + "' and DT<='" + Convert.ToDateTime(this.lblToDate.Text).ToString("yyyy/MM/dd") + "'", "tbl");
            foreach (DataRow row in dataset.Tables[0].Rows)
            {
                this.checkedListBox1.Items.Add(row[0].ToString());
            }
        }

        /// <summary>
        /// Group IDs here filter the stock query on e.GrpID, reached through the category table.
        /// </summary>
        private void optStockCategory_CheckedChanged(object sender, EventArgs e)
        {
            this.checkedListBox1.Visible = true;
            this.panelshift.Visible = false;
            this.pnlterminal.Visible = false;
            DataSet dataset = global.GetDataset("Select ID,GRP_Desc from POS_GROUP_MST", "tbl");
            this.checkedListBox1.DataSource = dataset.Tables[0];
            this.checkedListBox1.DisplayMember = "GRP_Desc";
            this.checkedListBox1.ValueMember = "ID";
        }

        /// <summary>
        /// Designer components are disposed only when called with disposing true, not from a
        /// finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
