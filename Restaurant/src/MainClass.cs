/*
 * Holds the running program's settings and shared state. The constructor reads App.config, builds
 * the SQL Server connection string, runs the schema update, opens the shared global.conn and
 * registers itself as global.objmain. It then pushes the colours, property id and system date into
 * Main's globals. Reads go through Query, which opens a connection of its own for each call.
 * Config and Company read the first row of POS_CONFIG and POS_COMP, and the getters map a missing
 * row or a null to fixed defaults. The remaining regions provide lookup and master dialogs, a
 * report window, a progress window, and tax lines for a tax structure returned as strings split by
 * char 2 and char 1.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using NetErpDll;

namespace Restaurant
{
    /// <summary>
    /// The running program: reads its settings, opens the shared connection, brings the database
    /// up to date and answers the screens' questions about the property, the user, the system
    /// date, the colours and the tax structures. Values come from POS_CONFIG, POS_COMP and the
    /// user tables where they hold them, and from App.config otherwise.
    /// </summary>
    public class MainClass
    {
        /// <summary>
        /// These values are fixed at construction. server joins DbServer and DbPort with a comma,
        /// the host,port form that SQL Server connection strings accept.
        /// </summary>
        private readonly string server, database, sqlUid, sqlPwd, uid, operationType, corp;
        private readonly bool posConfig;
        private readonly string connectionString;
        /// <summary>
        /// Hand-off slots between screens. Each Set_ overwrites its single value, and each Get_
        /// returns it until the next set; all start empty.
        /// </summary>
        private string returnValue = "", reportflag = "", numkey = "", numkeyVal = "", trnType = "";
        /// <summary>
        /// At most one progress window exists at a time. Both fields are null whenever none is
        /// open.
        /// </summary>
        private Form progressForm;
        private ProgressBar progressBar;

        public MainClass()
        {
            var settings = ConfigurationManager.AppSettings;
            server = settings["DbServer"] + "," + settings["DbPort"];
            database = settings["Database"];
            sqlUid = settings["SqlUser"];
            sqlPwd = settings["SqlPassword"];
            uid = settings["UserID"];
            operationType = settings["OperationType"];
            corp = settings["Corporate"];
            // Only the exact lowercase "true" turns PosConfig on. Any other value, or a missing
            // key, leaves it off.
            posConfig = settings["PosConfig"] == "true";
            connectionString = "Data Source=" + server + ";Initial Catalog=" + database + ";User ID=" + sqlUid + ";Password=" + sqlPwd;

            // The schema update runs before global.conn is opened and before any getter below
            // queries POS_CONFIG, so those reads come after the update.
            new ErpDll().UpdateDatabase(connectionString, settings["BackEnd"]);
            global.conn = new SqlConnection(connectionString);
            global.conn.Open();
            // global.objmain points here from this line on. BillPrint and CardPrint call through
            // it for the machine name, the company name and the return value.
            global.objmain = this;

            Main.globalclass.conn = global.conn;
            // Each getter from here to the end of the constructor runs its own POS_CONFIG query:
            // eight queries in all, one for each of the six colours, the property id and the
            // system date.
            Main.globalclass.formbackcolor1 = Get_FormBackColor1();
            Main.globalclass.formbackcolor2 = Get_FormBackColor2();
            Main.globalclass.buttonbakcolor1 = Get_btnbackcolor1();
            Main.globalclass.buttonbakcolor2 = Get_btnbackcolor2();
            Main.globalclass.buttonforecolor = Get_btnForecolor();
            Main.objmain.labelforecolor = ConfigColor("Label_FORECOLOR", Color.Black);
            Main.objmain.propertyID = Get_PropertyId();
            Main.objmain.SYSDATE = Get_SYSDATE();
        }

        // Runs a query on a connection of its own, so a reader left open on global.conn by the
        // caller doesn't stand in its way.
        private DataTable Query(string sql, params SqlParameter[] parameters)
        {
            // SqlDataAdapter.Fill opens the closed connection and closes it again, and the using
            // blocks dispose the command and connection afterwards.
            using (SqlConnection con = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand(sql, con))
            {
                // A SqlParameter can belong to only one command's collection at a time, which is
                // why every caller passes newly created parameters.
                cmd.Parameters.AddRange(parameters);
                DataTable table = new DataTable();
                new SqlDataAdapter(cmd).Fill(table);
                return table;
            }
        }

        private object Config(string column)
        {
            DataTable table = Query("select * from POS_CONFIG");
            // Only the first row counts. An empty table yields DBNull, which every caller of
            // Config maps to its own default.
            return table.Rows.Count == 0 ? DBNull.Value : table.Rows[0][column];
        }

        private Color ConfigColor(string column, Color whenUnset)
        {
            object value = Config(column);
            // Colours are stored as a 32-bit ARGB integer, so -1 gives opaque white and -16777216
            // gives opaque black.
            return value == DBNull.Value ? whenUnset : Color.FromArgb(Convert.ToInt32(value));
        }

        private object Company(string column)
        {
            DataTable table = Query("select * from POS_COMP");
            return table.Rows.Count == 0 ? DBNull.Value : table.Rows[0][column];
        }

        #region Property, date, terminal and user
        public int Get_PropertyId()
        {
            object value = Config("Property_ID");
            // With no config row or a null Property_ID, the result is 0.
            return value == DBNull.Value ? 0 : Convert.ToInt32(value);
        }

        public int getPropertyID() => Get_PropertyId();

        public DateTime Get_SYSDATE()
        {
            object value = Config("SYS_DATE");
            // The time of day is dropped. When nothing is stored, the machine's current date is
            // used.
            return value == DBNull.Value ? DateTime.Today : Convert.ToDateTime(value).Date;
        }

        public string Get_MachineName() => Environment.MachineName;

        public string Get_IPADD()
        {
            IPAddress address = Dns.GetHostAddresses(Dns.GetHostName()).FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork);
            return (address ?? IPAddress.Loopback).ToString();
        }

        public string GetUID() => uid;

        public bool Get_AdminRights()
        {
            // Checks the configured UserID. The result is true when any matching user-type row has
            // AdminRights set, and false when the user has no row or the flag is null.
            return Query("select b.AdminRights from POS_EMP_MST a, POS_User_Typ b where a.UserTyp=b.ID and a.USERID=@uid",
                new SqlParameter("@uid", uid)).Rows.Cast<DataRow>().Any(r => r[0] != DBNull.Value && Convert.ToBoolean(r[0]));
        }

        // right names the POS_USER_RIGHT column to read: AD, MODI or DEL.
        public bool Get_UserRight(string userId, string op, string module, string right)
        {
            // A right holds when any row for the user, operation and module has that column true.
            // No row, or a null value, means the right is denied.
            return Query("select * from POS_USER_RIGHT where USERID=@uid and OP=@op and MODULE=@module",
                new SqlParameter("@uid", userId), new SqlParameter("@op", op), new SqlParameter("@module", module))
                .Rows.Cast<DataRow>().Any(r => r[right] != DBNull.Value && Convert.ToBoolean(r[right]));
        }

        public string Get_OperationType() => operationType;

        public string Get_CORP() => corp;

        // True when a non-admin sees only the outlets POS_POS_Config maps to this machine.
        public bool Get_PosConfig() => posConfig;

        // Shift-wise working (POS_CONFIG.ACT_SHIFT).
        public bool Get_g_strBOS()
        {
            object value = Config("ACT_SHIFT");
            // A null or missing value means shift-wise working is off.
            return value != DBNull.Value && Convert.ToBoolean(value);
        }

        /// <summary>
        /// Counts the active (Status 'A') outlets of the current property, querying again on each
        /// call.
        /// </summary>
        public int Get_POSCOUNT() => OutletsOfProperty().Rows.Count;

        public string Get_strPosName()
        {
            DataTable outlets = OutletsOfProperty();
            // Returns the first active outlet the query gives, which has no ORDER BY, or an empty
            // string when the property has no active outlet.
            return outlets.Rows.Count == 0 ? "" : outlets.Rows[0]["POS_DESC"].ToString();
        }

        private DataTable OutletsOfProperty()
        {
            return Query("select POS_DESC from POS_POS_MST where Status='A' and Property_ID=@pid", new SqlParameter("@pid", Get_PropertyId()));
        }

        /// <summary>
        /// DBNull.ToString() is an empty string, so a missing POS_COMP row gives an empty name.
        /// </summary>
        public string getCompName() => Company("Comp_Name").ToString();

        public int getClientID()
        {
            object value = Company("Client_ID");
            return value == DBNull.Value ? 0 : Convert.ToInt32(value);
        }

        public string getServerName() => server;
        public string getSqlUid() => sqlUid;
        public string getSqlpwd() => sqlPwd;
        public string getCompCode() => database;

        // The cipher of the stored OTP settings is not part of this program, so no decoder is
        // written: the value is returned as it is stored.
        public string Decrypt_Password(string value) => value;
        #endregion

        #region Colours
        public Color Get_FormBackColor1() => ConfigColor("DISP_BACKCOLOR", Color.AliceBlue);
        public Color Get_FormBackColor2() => ConfigColor("DISP_FORECOLOR", Color.LightSteelBlue);
        public Color Get_bakcolor() => Get_FormBackColor1();
        public Color Get_forcolor() => Get_FormBackColor2();
        public Color Get_btnbackcolor1() => ConfigColor("BTN_BACKCOLOR1", Color.SteelBlue);
        public Color Get_btnbackcolor2() => ConfigColor("BTN_BACKCOLOR2", Color.MidnightBlue);
        public Color Get_btnForecolor() => ConfigColor("BUTTON_FORECOLOR", Color.White);
        public Color Get_grdbackcolor() => ConfigColor("GRD_BACKCOLOR", Color.White);
        public Color Get_grdforecolor() => ConfigColor("GRD_FORECOLOR", Color.LightSteelBlue);
        #endregion

        #region Values handed between screens
        public void Set_ReturnValue(string value) => returnValue = value;
        public string Get_ReturnValue() => returnValue;
        public void Set_reportflag(string value) => reportflag = value;
        public string Get_reportflag() => reportflag;
        public void Set_TrnType(string value) => trnType = value;
        public string Get_TrnType() => trnType;
        public void Set_Numkey(string value) => numkey = value;
        public string Get_Numkey() => numkey;
        public void Set_NumkeyVal(string value) => numkeyVal = value;
        public string Get_NumkeyVal() => numkeyVal;
        #endregion

        #region Lookup dialogs
        // Each returns the first column of the row the user picks, or null when none is picked.
        public string Help_OneColum(string table, string column, string heading, string title, int width, int height, string condition)
        {
            // The table, column and condition go into the SQL text exactly as given. An empty
            // condition adds no where clause.
            string sql = "select " + column + " from " + table + (condition == "" ? "" : " where " + condition);
            return Help(sql, new[] { heading }, new[] { width }, title);
        }

        public string Help_TwoColumn(string table, string idColumn, string descColumn, string idHeading, string descHeading, string title, int idWidth, int descWidth, string condition)
        {
            string sql = "select " + idColumn + "," + descColumn + " from " + table + (condition == "" ? "" : " where " + condition);
            return Help(sql, new[] { idHeading, descHeading }, new[] { idWidth, descWidth }, title);
        }

        // The query holds char 1 where the column list goes.
        public string Help_MultiColumn(string query, ArrayList columns, ArrayList headings, string title, int left, int top, ArrayList widths)
        {
            // The char 1 placeholder becomes the comma-joined column list. For example, "select",
            // char 1, "from POS_Guest" with columns ID and GuestName runs "select ID,GuestName
            // from POS_Guest".
            string sql = query.Replace(Convert.ToChar(1).ToString(), string.Join(",", columns.Cast<string>()));
            return Help(sql, headings.Cast<string>().ToArray(), widths.Cast<int>().ToArray(), title);
        }

        private string Help(string sql, string[] headings, int[] widths, string title)
        {
            DataTable table = Query(sql);
            // The dialog width follows the column widths but never drops below 300; widths 80 and
            // 200 give 340. KeyPreview lets the form see Enter and Escape before the grid does.
            using (Form dialog = new Form { Text = title, StartPosition = FormStartPosition.CenterScreen, Size = new Size(Math.Max(300, widths.Sum() + 60), 400), KeyPreview = true })
            using (DataGridView grid = new DataGridView { Dock = DockStyle.Fill, DataSource = table, ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, RowHeadersVisible = false })
            {
                string picked = null;
                // Takes the first cell of the current row, so the column meant as the result must
                // come first. With no current row, picking does nothing and picked stays null.
                Action pick = () => { if (grid.CurrentRow != null) { picked = grid.CurrentRow.Cells[0].Value.ToString(); dialog.Close(); } };
                // Headings and widths are applied only after binding has created the columns.
                // Columns beyond the headings keep their database names.
                grid.DataBindingComplete += (s, e) =>
                {
                    for (int i = 0; i < grid.Columns.Count && i < headings.Length; i++)
                    {
                        grid.Columns[i].HeaderText = headings[i];
                        grid.Columns[i].Width = widths[i];
                    }
                };
                // RowIndex -1 is the header row, so double-clicking a heading picks nothing.
                grid.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) pick(); };
                dialog.KeyDown += (s, e) =>
                {
                    // Enter picks the current row and suppresses further handling of the key.
                    // Escape closes the dialog without picking.
                    if (e.KeyCode == Keys.Enter) { pick(); e.Handled = true; }
                    else if (e.KeyCode == Keys.Escape) dialog.Close();
                };
                dialog.Controls.Add(grid);
                dialog.ShowDialog();
                // Only pick sets picked, and pick also closes the dialog. Closing the dialog any
                // other way returns null.
                return picked;
            }
        }
        #endregion

        #region Masters
        // The POS_ONLINE_MST rows of one Flag (e.g. "VN" venues), and a box that adds an active
        // row of that Flag.
        public void showOnlineMaster(string flag)
        {
            using (Form dialog = new Form { Text = "Master Entry", StartPosition = FormStartPosition.CenterScreen, Size = new Size(420, 400), FormBorderStyle = FormBorderStyle.SizableToolWindow })
            using (DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false })
            using (TextBox description = new TextBox { Dock = DockStyle.Bottom, MaxLength = 50 })
            using (Button add = new Button { Text = "Add", Dock = DockStyle.Bottom })
            {
                // The grid reads through Query on its own connection, while the insert below runs
                // on the shared global.conn, which the constructor opened.
                Action load = () => grid.DataSource = Query("select ID,Description,Status from POS_ONLINE_MST where Flag=@flag", new SqlParameter("@flag", flag));
                add.Click += (s, e) =>
                {
                    // An empty description is ignored, and MaxLength caps it at 50 characters.
                    if (description.Text == "") return;
                    try
                    {
                        using (SqlCommand cmd = new SqlCommand("insert into POS_ONLINE_MST(Description,Status,Flag) values(@desc,'A',@flag)", global.conn))
                        {
                            cmd.Parameters.AddWithValue("@desc", description.Text);
                            cmd.Parameters.AddWithValue("@flag", flag);
                            cmd.ExecuteNonQuery();
                        }
                        description.Text = "";
                        // Reloads the grid so the new row appears. After a failed insert, the box
                        // keeps its text and the error is shown instead.
                        load();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Error");
                    }
                };
                dialog.Controls.AddRange(new Control[] { grid, description, add });
                // AcceptButton makes Enter press Add.
                dialog.AcceptButton = add;
                load();
                dialog.ShowDialog();
            }
        }
        #endregion

        #region Reports
        public void showReportViewer(ReportDocument report)
        {
            // The window is modeless: the call returns at once, and the viewer stays open until
            // the user closes it.
            Form viewer = new Form { Text = report.Name, WindowState = FormWindowState.Maximized };
            viewer.Controls.Add(new CrystalReportViewer { Dock = DockStyle.Fill, ReportSource = report });
            viewer.Show();
        }
        #endregion

        #region Progress bar
        public void showProgressBar(int max)
        {
            // Closes any earlier progress window first, so only one is ever on screen.
            CancelProgressBar();
            // Maximum is at least 1, so a count of 0 still gives a bar that fills in one step.
            progressBar = new ProgressBar { Dock = DockStyle.Fill, Maximum = Math.Max(max, 1) };
            progressForm = new Form { FormBorderStyle = FormBorderStyle.FixedToolWindow, Text = "Please wait", Size = new Size(360, 70), StartPosition = FormStartPosition.CenterScreen, TopMost = true };
            progressForm.Controls.Add(progressBar);
            progressForm.Show();
            // Refresh paints the window at once instead of waiting for the next paint message.
            progressForm.Refresh();
        }

        public void incProgressBar()
        {
            // Stops at Maximum, because a ProgressBar throws when Value is set past it. Calls made
            // while no bar is open are ignored.
            if (progressBar == null || progressBar.Value >= progressBar.Maximum) return;
            progressBar.Value++;
            progressBar.Refresh();
        }

        public void CancelProgressBar()
        {
            // Does nothing when no window is open. Clearing both fields is what lets
            // incProgressBar tell that none is open.
            if (progressForm == null) return;
            progressForm.Close();
            progressForm.Dispose();
            progressForm = null;
            progressBar = null;
        }
        #endregion

        #region Taxes
        /// <summary>
        /// One entry per tax line of the structure, joined by char 2, each "name, tax, taxable"
        /// joined by char 1.
        /// </summary>
        public string CalculateTax(string taxStruId, string amount, string discount, string taxCodes)
        {
            // For one line named VAT with tax 45 on a taxable 900, the entry is VAT, char 1,
            // 45.00, char 1, 900.00. A structure with no lines gives an empty string.
            return string.Join(Convert.ToChar(2).ToString(), TaxLines(taxStruId, amount, discount)
                .Select(t => t.Name + Convert.ToChar(1) + t.Tax.ToString("0.00") + Convert.ToChar(1) + t.Taxable.ToString("0.00")));
        }

        /// <summary>
        /// One entry per tax line, joined by char 2, each "tax type, rate, tax" joined by char 1.
        /// </summary>
        public string CalculateTaxRate(string taxStruId, string amount, string discount)
        {
            // Rate uses the Factor's default number format, such as 5 or 2.5, while the tax keeps
            // two decimals.
            return string.Join(Convert.ToChar(2).ToString(), TaxLines(taxStruId, amount, discount)
                .Select(t => t.Type + Convert.ToChar(1) + t.Rate.ToString() + Convert.ToChar(1) + t.Tax.ToString("0.00")));
        }

        /// <summary>
        /// One computed line. Rate is the Factor percentage and Taxable is the base it applies to;
        /// both Taxable and Tax are rounded to two decimal places.
        /// </summary>
        private class TaxLine
        {
            public string Name, Type;
            public double Rate, Taxable, Tax;
        }

        // The tax lines of a structure in TaxSrNo order, as the database's dblTax_Calculation
        // works them out: 'Val' on the amount, 'Disc' on the amount after discount, 'Amount' as
        // the amount itself, and 'Tax' on the line it depends on (TaxNo), combined by
        // CalculatedOn: 'B' adds it to the base share of the net amount, 'S' adds it before the
        // base share is taken, otherwise the factor applies to the dependent tax alone.
        private TaxLine[] TaxLines(string taxStruId, string amount, string discount)
        {
            double amt = Convert.ToDouble(amount), disc = Convert.ToDouble(discount);
            DataTable rows = Query("select a.*, b.TaxName, b.TaxType, b.IS_MANUAL from POS_TAXSTRUTRN a, POS_TAXCODE b where a.TaxCodeID=b.ID and a.TaxStruID=@id order by a.TaxSrNo",
                new SqlParameter("@id", taxStruId));
            // Null numeric columns count as 0.
            Func<object, double> num = v => v == DBNull.Value ? 0 : Convert.ToDouble(v);
            Func<DataRow, int, double> dependent = null;
            // Follows TaxNo links to the line that a 'Tax' line depends on and returns that line's
            // own tax. A chain of 'Tax' lines is followed through to the first 'Val' or 'Disc'
            // line. A missing target or any other TaxOn gives 0, and depth ends a loop of links
            // once it exceeds the number of lines.
            dependent = (row, depth) =>
            {
                if (row == null || depth > rows.Rows.Count) return 0;
                switch (row["TaxOn"].ToString().ToUpper())
                {
                    case "VAL": return Math.Round(amt * num(row["Factor"]) / 100, 2);
                    // A manual 'Disc' line counts as the whole amount, with no factor or discount
                    // applied. Amount 1000 gives 1000, where a non-manual line with discount 100
                    // and factor 5 gives 45.
                    case "DISC": return Math.Round(row["IS_MANUAL"] != DBNull.Value && Convert.ToBoolean(row["IS_MANUAL"]) ? amt : (amt - disc) * num(row["Factor"]) / 100, 2);
                    case "TAX": return dependent(rows.Select("TaxSrNo=" + num(row["TaxNo"])).FirstOrDefault(), depth + 1);
                    default: return 0;
                }
            };
            return rows.Rows.Cast<DataRow>().Select(row =>
            {
                double factor = num(row["Factor"]), taxable;
                bool wholeAmount = false;
                switch (row["TaxOn"].ToString().ToUpper())
                {
                    case "VAL": taxable = amt; break;
                    // An 'Amount' line makes the amount itself the tax and ignores Factor, so
                    // amount 1000 gives a tax of 1000.00.
                    case "AMOUNT": taxable = amt; wholeAmount = true; break;
                    case "DISC": taxable = amt - disc; break;
                    case "TAX":
                        double dep = dependent(rows.Select("TaxSrNo=" + num(row["TaxNo"])).FirstOrDefault(), 0);
                        string on = row["CalculatedOn"].ToString();
                        // Take amount 1000, discount 100, BASE 50, a dependent 'Val' line at
                        // factor 5 (tax 50), and factor 10 on this line. 'B' gives 900 × 0.5 + 50
                        // = 500 taxable and 50.00 tax. 'S' gives (1000 + 50 − 100) × 0.5 = 475
                        // taxable and 47.50 tax. Any other value gives 50 taxable and 5.00 tax.
                        taxable = on == "B" ? (amt - disc) * num(row["BASE"]) / 100 + dep
                            : on == "S" ? (amt + dep - disc) * num(row["BASE"]) / 100
                            : dep;
                        break;
                    default: taxable = 0; break;
                }
                return new TaxLine
                {
                    Name = row["TaxName"].ToString(),
                    Type = row["TaxType"].ToString(),
                    Rate = factor,
                    Taxable = Math.Round(taxable, 2),
                    Tax = Math.Round(wholeAmount ? taxable : taxable * factor / 100, 2)
                };
            }).ToArray();
        }
        #endregion
    }
}
