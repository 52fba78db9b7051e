/*
 * Sets up a report-parameter window whose title, option labels and visible panels depend on the
 * report flag read from the shared main object at load time. Loading fills the outlet checklist
 * and group list from the database and picks a month-to-date range. For users with neither admin
 * rights nor the checked user right, it locks both dates to the system date. Painting draws a
 * vertical gradient with a thick outset border, and both buttons get gradient background images.
 * Two lookup helpers turn an item id or a user id into display text by querying master tables.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace Restaurant.Reports
{
    public partial class frmmiscellaneousreport : Form
    {
        private Label label1;
        private Label label2;
        /// <summary>
        /// The first picker holds the start of the report range and the second holds the end; Load
        /// sets both.
        /// </summary>
        private DateTimePicker dateTimePicker1;
        private DateTimePicker dateTimePicker2;
        private Button btnclose;
        private Button btnok;
        private Panel panel1;
        private RadioButton optDetail;
        private RadioButton optSummary;
        private Label label4;
        private Panel pnlCompType;
        private ComboBox cbocomptype;
        private Label label3;
        private CheckBox chkcostprice;
        private Panel panel2;
        private ComboBox cbogroup;
        private Label label5;
        private ProgressBar progressBar1;
        private RadioButton optitem;
        private CheckBox chkconsolidatedsummary;
        /// <summary>
        /// Only the description strings are added, in ID order, so a checked entry's index follows
        /// that query's row order rather than the ID value itself.
        /// </summary>
        private CheckedListBox lstpos;
        private IContainer components = null;

        public frmmiscellaneousreport()
        {
            // This must run before Load or Paint, because both touch the controls it creates.
            this.InitializeComponent();
        }

        private void btnclose_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Both images take btnclose's width and height. OK gets the theme colours from the main
        /// object, while Close gets a fixed red-to-dark-red fade with white text.
        /// </summary>
        private void ColorButton()
        {
            Bitmap bitmap = new Bitmap(this.btnclose.Width, this.btnclose.Height);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                Rectangle rect = new Rectangle(0, 0, bitmap.Width, bitmap.Height);
                using (LinearGradientBrush linearGradientBrush = new LinearGradientBrush(rect, @global.objmain.Get_btnbackcolor1(), @global.objmain.Get_btnbackcolor2(), LinearGradientMode.Vertical))
                {
                    graphics.FillRectangle(linearGradientBrush, rect);
                }
            }
            this.btnok.BackgroundImage = bitmap;
            this.btnok.ForeColor = @global.objmain.Get_btnForecolor();
            Bitmap bitmap2 = new Bitmap(this.btnclose.Width, this.btnclose.Height);
            using (Graphics graphics2 = Graphics.FromImage(bitmap2))
            {
                Rectangle rect2 = new Rectangle(0, 0, bitmap2.Width, bitmap2.Height);
                using (LinearGradientBrush linearGradientBrush2 = new LinearGradientBrush(rect2, Color.Red, Color.DarkRed, LinearGradientMode.Vertical))
                {
                    graphics2.FillRectangle(linearGradientBrush2, rect2);
                }
            }
            this.btnclose.BackgroundImage = bitmap2;
            this.btnclose.ForeColor = Color.White;
        }

        /// <summary>
        /// If building the gradient brush throws, for example on a zero-size client area while
        /// minimized, the error is swallowed so the border still draws. The border is 10 pixels,
        /// outset, in the dark control colour on all four sides.
        /// </summary>
        private void frmmiscellaneousreport_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                LinearGradientBrush linearGradientBrush = new LinearGradientBrush(this.ClientRectangle, @global.objmain.Get_FormBackColor1(), @global.objmain.Get_FormBackColor2(), 90f);
                using (linearGradientBrush)
                {
                    e.Graphics.FillRectangle(linearGradientBrush, this.ClientRectangle);
                }
            }
            catch
            {
            }
            ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, SystemColors.ControlDarkDark, 10, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 10, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 10, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 10, ButtonBorderStyle.Outset);
        }

        private void frmmiscellaneousreport_Load(object sender, EventArgs e)
        {
            @global.setFormLabel(this);
            this.ColorButton();
            // Sets the start to the first day of the system date's month, giving a month-to-date
            // range by default. The date is built from the year and month numbers, so it does not
            // depend on the culture's date order.
            this.dateTimePicker1.Value = new DateTime(Convert.ToDateTime(@global.objmain.Get_SYSDATE()).Year, Convert.ToDateTime(@global.objmain.Get_SYSDATE()).Month, 1);
            this.dateTimePicker2.Value = @global.objmain.Get_SYSDATE();
            // The start picker is moved to the end value, which is the system date, so these users
            // can report on that single day only.
            if (!@global.objmain.Get_AdminRights() && !@global.objmain.Get_UserRight(@global.objmain.GetUID(), "RD", "S", "AD"))
            {
                this.dateTimePicker1.Enabled = false;
                this.dateTimePicker2.Enabled = false;
                this.dateTimePicker1.Value = this.dateTimePicker2.Value;
            }
            DataSet dataset = new DataSet();
            dataset = @global.GetDataset("select ID,POS_DESC from POS_POS_MST order by ID", "tbl");
            foreach (DataRow dataRow in dataset.Tables[0].Rows)
            {
                this.lstpos.Items.Add(dataRow["POS_DESC"].ToString());
            }
            // Setting SelectedIndex to -1 after binding leaves no group chosen, so an empty
            // selection is the default.
            DataSet dataset2 = @global.GetDataset("select ID,Grp_Desc from POS_Group_Mst", "tbl");
            this.cbogroup.DataSource = dataset2.Tables[0];
            this.cbogroup.DisplayMember = "GRP_Desc";
            this.cbogroup.ValueMember = "ID";
            this.cbogroup.SelectedIndex = -1;
            // Each flag is a single string, so at most one of these blocks matches. For COMP,
            // besides the title, the block reveals the item option, the type combo, the cost-price
            // and consolidated-summary checks and panel2.
            if (@global.objmain.Get_reportflag() == "COMP")
            {
                this.Text = "NC Report";
                this.optitem.Visible = true;
                this.pnlCompType.Visible = true;
                // Fill opens and closes the shared connection itself when it is closed. Setting
                // Text to an empty string after binding clears the shown entry, so no type appears
                // chosen at first.
                SqlDataAdapter sqlDataAdapter = new SqlDataAdapter("Select ID,Description from POS_Online_Mst where Flag='CM' ", @global.conn);
                DataSet dataSet = new DataSet();
                sqlDataAdapter.Fill(dataSet);
                this.cbocomptype.DataSource = dataSet.Tables[0];
                this.cbocomptype.DisplayMember = "Description";
                this.cbocomptype.ValueMember = "ID";
                this.cbocomptype.Text = "";
                this.chkcostprice.Visible = true;
                this.chkconsolidatedsummary.Visible = true;
                this.panel2.Visible = true;
            }
            if (@global.objmain.Get_reportflag() == "ORDMOD")
            {
                // The same two radio buttons are reused; only their captions change per report,
                // and here the second one reads as a void-item filter.
                this.Text = "KOT Modification Report";
                this.optDetail.Text = "Detail";
                this.optSummary.Text = "Only Void Item";
            }
            else if (@global.objmain.Get_reportflag() == "ORDREG")
            {
                this.Text = "KOT Register Report";
                this.optDetail.Text = "Detail";
                this.optSummary.Text = "Summary";
            }
            if (@global.objmain.Get_reportflag() == "ORDCAN")
            {
                this.Text = "Void KOT Report";
            }
            if (@global.objmain.Get_reportflag() == "BILLMOD")
            {
                this.Text = "Bill Modification Report";
                // The item option is reused with a different caption here, while COMP shows it
                // under its designer caption.
                this.optitem.Visible = true;
                this.optitem.Text = "Checklist";
            }
            if (@global.objmain.Get_reportflag() == "BILLCAN")
            {
                this.Text = "Void Bill Report";
            }
            if (@global.objmain.Get_reportflag() == "DISBILL")
            {
                this.Text = "Discounted Bill Report";
            }
            if (@global.objmain.Get_reportflag() == "BLCHK")
            {
                this.Text = "Bill Checklist Report";
            }
            if (@global.objmain.Get_reportflag() == "BILLPEN")
            {
                this.Text = "Pending Bill Report";
            }
            if (@global.objmain.Get_reportflag() == "ORDPEN")
            {
                this.Text = "Unbilled KOT Report";
            }
            if (@global.objmain.Get_reportflag() == "TBLTR")
            {
                this.Text = "Table Transfer Report";
                // Hiding the panel and its label removes the detail/summary choice from this
                // report.
                this.panel1.Visible = false;
                this.label4.Visible = false;
            }
        }

        /// <summary>
        /// Returns the item master description. When the item is flagged open, a deviation row
        /// matching the item, serial number and outlet overrides it. If several rows come back, the
        /// last one read wins. If there is no deviation row the master text stays, and an unknown
        /// item yields an empty string. For example, item 12 with Item_Open true and a matching
        /// deviation row returns the deviation description instead of the master one.
        /// </summary>
        private string finditemdesc(int itemid, string orderno, string sn, string posid)
        {
            string result = "";
            DataSet dataset = @global.GetDataset("select Item_Desc,Item_Open from POS_Item_mst where ID='" + itemid.ToString() + "'", "tbl");
            foreach (DataRow dataRow in dataset.Tables[0].Rows)
            {
                result = dataRow["Item_Desc"].ToString();
                if (Convert.ToBoolean(dataRow["Item_Open"]))
                {
                    // A null serial or outlet is searched as an empty string, and single quotes
                    // are doubled so the value stays inside its SQL literal.
                    DataSet dataset2 = @global.GetDataset("select Item_Desc from POS_Item_Deviation where ItemID='" + itemid.ToString() + "' and S_No='" + (sn ?? "").Replace("'", "''") + "' and POSID='" + (posid ?? "").Replace("'", "''") + "'", "tblo");
                    foreach (DataRow dataRow2 in dataset2.Tables[0].Rows)
                    {
                        result = dataRow2["Item_Desc"].ToString();
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the employee name for a user id, reading the first column of each row so the
        /// last match wins. It returns an empty string when no row matches, and a null id is
        /// searched as an empty string with quotes doubled.
        /// </summary>
        private string findusername(string userid)
        {
            string result = "";
            DataSet dataset = @global.GetDataset("select Name from POS_EMP_MST where userid='" + (userid ?? "").Replace("'", "''") + "'", "tbl");
            foreach (DataRow dataRow in dataset.Tables[0].Rows)
            {
                result = dataRow[0].ToString();
            }
            return result;
        }
    }
}
