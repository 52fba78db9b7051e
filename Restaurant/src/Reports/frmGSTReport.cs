/*
 * Lets the user pick outlets, a date range and one of five report layouts, then builds an
 * in-memory DataTable from billed item lines and passes a Crystal report bound to it to the main
 * window's report viewer. Load fills the date pickers, the outlet list and the category combo, and
 * paints the buttons. On OK, the form first loads the active tax codes and their factors into a
 * shared array. It then takes one of three paths: a pay-mode layout, a per-tax layout that can be
 * filtered by category, or three GST layouts that compute taxes per grouped line and sort them by
 * tax type. The category panel is shown only for the taxes option.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using CrystalDecisions.CrystalReports.Engine;
namespace Restaurant.Reports
{
	/// <summary>
	/// Summary description for frmGSTReport.
	/// </summary>
	public class frmGSTReport : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.DateTimePicker dateTimePicker1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.DateTimePicker dateTimePicker2;
		private System.Windows.Forms.Button btnclose;
		private System.Windows.Forms.Button btnok;
		private System.Windows.Forms.Panel pnlGstReport;
		private System.Windows.Forms.RadioButton radioButton1;
		private System.Windows.Forms.RadioButton optBillWise;
		private ProgressBar progressBar1;
		private RadioButton optitemconsolidated;
		private RadioButton optBillItemPayment;
		private RadioButton optBillItemTax;
		/// <summary>
		/// Hidden at design time; only the Bill Item &amp; Taxes option makes it visible, and
		/// btnok_Click reads its combo only on that path.
		/// </summary>
		private Panel panelcategory;
		private Label label4;
		/// <summary>
		/// Bound to POS_Group_Mst with ID as the value, so SelectedValue is the group ID used as
		/// the GRPID filter.
		/// </summary>
		private ComboBox cbocategory;
		/// <summary>
		/// Holds only the POS_DESC text of each outlet, with no ID; btnok_Click matches the checked
		/// text back to IDs by description.
		/// </summary>
		private CheckedListBox lstpos;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Only builds the controls; all database loading waits for the Load event.
		/// </summary>
		public frmGSTReport()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		/// <summary>
		/// Fills two gradient bitmaps and sets them as button backgrounds, so the icons in Image
		/// are still drawn on top. Both bitmaps take btnclose's size, which matches btnok at
		/// 100x46. The OK gradient and text colour come from the main object's settings; Close is
		/// always red to dark red with white text.
		/// </summary>
		private void ColorButton()
		{
			Bitmap bmpOk = new Bitmap(btnclose.Width, btnclose.Height);
			Bitmap bmpClose;
			using (Graphics g = Graphics.FromImage(bmpOk))
			{
				Rectangle rect = new Rectangle(0, 0, bmpOk.Width, bmpOk.Height);
				using (LinearGradientBrush brush = new LinearGradientBrush(rect, global.objmain.Get_btnbackcolor1(), global.objmain.Get_btnbackcolor2(), LinearGradientMode.Vertical))
				{
					g.FillRectangle(brush, rect);
				}
			}
			btnok.BackgroundImage = bmpOk;
			btnok.ForeColor = global.objmain.Get_btnForecolor();
			bmpClose = new Bitmap(btnclose.Width, btnclose.Height);
			using (Graphics g = Graphics.FromImage(bmpClose))
			{
				Rectangle rect = new Rectangle(0, 0, bmpClose.Width, bmpClose.Height);
				using (LinearGradientBrush brush = new LinearGradientBrush(rect, Color.Red, Color.DarkRed, LinearGradientMode.Vertical))
				{
					g.FillRectangle(brush, rect);
				}
			}
			btnclose.BackgroundImage = bmpClose;
			btnclose.ForeColor = Color.White;
		}
		/// <summary>
		/// DisplayMember and ValueMember are set before DataSource so the binding uses them from
		/// the start.
		/// </summary>
		private void bindcategory()
		{
			DataSet ds = global.GetDataset("Select ID,Grp_Desc from POS_Group_Mst order by ID ", "tbl");
			cbocategory.DisplayMember = "Grp_Desc";
			cbocategory.ValueMember = "ID";
			cbocategory.DataSource = ds.Tables[0];
			// Leaves the combo blank, and btnok_Click reads a blank Text as "no category filter"
			// in the taxes report.
			cbocategory.SelectedIndex = -1;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Standard designer cleanup: container-held components are released only on an
			// explicit Dispose, then the base form disposes itself.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region InitializeComponent()
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGSTReport));
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
			this.label3 = new System.Windows.Forms.Label();
			this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
			this.btnclose = new System.Windows.Forms.Button();
			this.btnok = new System.Windows.Forms.Button();
			this.pnlGstReport = new System.Windows.Forms.Panel();
			this.optBillItemTax = new System.Windows.Forms.RadioButton();
			this.optBillItemPayment = new System.Windows.Forms.RadioButton();
			this.optitemconsolidated = new System.Windows.Forms.RadioButton();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.optBillWise = new System.Windows.Forms.RadioButton();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.panelcategory = new System.Windows.Forms.Panel();
			this.cbocategory = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.lstpos = new System.Windows.Forms.CheckedListBox();
			this.pnlGstReport.SuspendLayout();
			this.panelcategory.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.ForeColor = System.Drawing.Color.Black;
			this.label1.Location = new System.Drawing.Point(118, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(42, 16);
			this.label1.TabIndex = 1;
			this.label1.Text = "Outlet";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.ForeColor = System.Drawing.Color.Black;
			this.label2.Location = new System.Drawing.Point(118, 142);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(68, 16);
			this.label2.TabIndex = 3;
			this.label2.Text = "From Date";
			// 
			// dateTimePicker1
			// 
			this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dateTimePicker1.Location = new System.Drawing.Point(190, 140);
			this.dateTimePicker1.Name = "dateTimePicker1";
			this.dateTimePicker1.Size = new System.Drawing.Size(131, 22);
			this.dateTimePicker1.TabIndex = 4;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.ForeColor = System.Drawing.Color.Black;
			this.label3.Location = new System.Drawing.Point(118, 174);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(51, 16);
			this.label3.TabIndex = 5;
			this.label3.Text = "To Date";
			// 
			// dateTimePicker2
			// 
			this.dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dateTimePicker2.Location = new System.Drawing.Point(190, 174);
			this.dateTimePicker2.Name = "dateTimePicker2";
			this.dateTimePicker2.Size = new System.Drawing.Size(131, 22);
			this.dateTimePicker2.TabIndex = 6;
			// 
			// btnclose
			// 
            this.btnclose.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnclose.Image = ((System.Drawing.Image)(resources.GetObject("btnclose.Image")));
			this.btnclose.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnclose.Location = new System.Drawing.Point(241, 401);
			this.btnclose.Name = "btnclose";
			this.btnclose.Size = new System.Drawing.Size(100, 46);
			this.btnclose.TabIndex = 10;
			this.btnclose.Text = "&Close";
			this.btnclose.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btnclose.UseVisualStyleBackColor = true;
			this.btnclose.Click += new System.EventHandler(this.btnclose_Click);
			// 
			// btnok
			// 
            this.btnok.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnok.Image = ((System.Drawing.Image)(resources.GetObject("btnok.Image")));
			this.btnok.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnok.Location = new System.Drawing.Point(137, 401);
			this.btnok.Name = "btnok";
			this.btnok.Size = new System.Drawing.Size(100, 46);
			this.btnok.TabIndex = 9;
			this.btnok.Text = "&OK";
			this.btnok.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btnok.UseVisualStyleBackColor = true;
			this.btnok.Click += new System.EventHandler(this.btnok_Click);
			// 
			// pnlGstReport
			// 
			this.pnlGstReport.BackColor = System.Drawing.Color.Transparent;
			this.pnlGstReport.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlGstReport.Controls.Add(this.optBillItemTax);
			this.pnlGstReport.Controls.Add(this.optBillItemPayment);
			this.pnlGstReport.Controls.Add(this.optitemconsolidated);
			this.pnlGstReport.Controls.Add(this.radioButton1);
			this.pnlGstReport.Controls.Add(this.optBillWise);
            this.pnlGstReport.ForeColor = System.Drawing.Color.Black;
			this.pnlGstReport.Location = new System.Drawing.Point(15, 210);
			this.pnlGstReport.Name = "pnlGstReport";
			this.pnlGstReport.Size = new System.Drawing.Size(421, 86);
			this.pnlGstReport.TabIndex = 12;
			// 
			// optBillItemTax
			// 
			this.optBillItemTax.AutoSize = true;
			this.optBillItemTax.Location = new System.Drawing.Point(162, 52);
			this.optBillItemTax.Name = "optBillItemTax";
			this.optBillItemTax.Size = new System.Drawing.Size(119, 20);
			this.optBillItemTax.TabIndex = 4;
			this.optBillItemTax.Text = "Bill Item &&Taxes";
			this.optBillItemTax.UseVisualStyleBackColor = true;
			this.optBillItemTax.CheckedChanged += new System.EventHandler(this.optBillItemTax_CheckedChanged);
			// 
			// optBillItemPayment
			// 
			this.optBillItemPayment.AutoSize = true;
			this.optBillItemPayment.Location = new System.Drawing.Point(12, 51);
			this.optBillItemPayment.Name = "optBillItemPayment";
			this.optBillItemPayment.Size = new System.Drawing.Size(148, 20);
			this.optBillItemPayment.TabIndex = 3;
			this.optBillItemPayment.Text = "Bill Item && Pay Mode";
			this.optBillItemPayment.UseVisualStyleBackColor = true;
			this.optBillItemPayment.CheckedChanged += new System.EventHandler(this.optBillItemPayment_CheckedChanged);
			// 
			// optitemconsolidated
			// 
			this.optitemconsolidated.AutoSize = true;
			this.optitemconsolidated.Location = new System.Drawing.Point(308, 18);
			this.optitemconsolidated.Name = "optitemconsolidated";
			this.optitemconsolidated.Size = new System.Drawing.Size(84, 20);
			this.optitemconsolidated.TabIndex = 2;
			this.optitemconsolidated.Text = "Item Wise";
			this.optitemconsolidated.UseVisualStyleBackColor = true;
			this.optitemconsolidated.CheckedChanged += new System.EventHandler(this.optitemconsolidated_CheckedChanged);
			// 
			// radioButton1
			// 
			this.radioButton1.AutoSize = true;
			this.radioButton1.Location = new System.Drawing.Point(135, 18);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Size = new System.Drawing.Size(137, 20);
			this.radioButton1.TabIndex = 1;
			this.radioButton1.Text = "Bill Wise With Item";
			this.radioButton1.UseVisualStyleBackColor = true;
			this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
			// 
			// optBillWise
			// 
			this.optBillWise.AutoSize = true;
			this.optBillWise.Checked = true;
			this.optBillWise.Location = new System.Drawing.Point(12, 18);
			this.optBillWise.Name = "optBillWise";
			this.optBillWise.Size = new System.Drawing.Size(77, 20);
			this.optBillWise.TabIndex = 0;
			this.optBillWise.TabStop = true;
			this.optBillWise.Text = "Bill Wise";
			this.optBillWise.UseVisualStyleBackColor = true;
			this.optBillWise.CheckedChanged += new System.EventHandler(this.optBillWise_CheckedChanged);
			// 
			// progressBar1
			// 
			this.progressBar1.Location = new System.Drawing.Point(13, 366);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(425, 13);
			this.progressBar1.TabIndex = 13;
			// 
			// panelcategory
			// 
			this.panelcategory.Controls.Add(this.cbocategory);
			this.panelcategory.Controls.Add(this.label4);
			this.panelcategory.Location = new System.Drawing.Point(112, 309);
			this.panelcategory.Name = "panelcategory";
			this.panelcategory.Size = new System.Drawing.Size(245, 43);
			this.panelcategory.TabIndex = 14;
			this.panelcategory.Visible = false;
			// 
			// cbocategory
			// 
			this.cbocategory.FormattingEnabled = true;
			this.cbocategory.Location = new System.Drawing.Point(71, 9);
			this.cbocategory.Name = "cbocategory";
			this.cbocategory.Size = new System.Drawing.Size(169, 24);
			this.cbocategory.TabIndex = 1;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(9, 12);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(59, 16);
			this.label4.TabIndex = 0;
			this.label4.Text = "Category";
			// 
			// lstpos
			// 
			this.lstpos.FormattingEnabled = true;
			this.lstpos.Location = new System.Drawing.Point(190, 23);
			this.lstpos.Name = "lstpos";
			this.lstpos.Size = new System.Drawing.Size(246, 106);
			this.lstpos.TabIndex = 15;
			// 
			// frmGSTReport
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(453, 457);
			this.ControlBox = false;
			this.Controls.Add(this.lstpos);
			this.Controls.Add(this.panelcategory);
			this.Controls.Add(this.progressBar1);
			this.Controls.Add(this.pnlGstReport);
			this.Controls.Add(this.btnclose);
			this.Controls.Add(this.btnok);
			this.Controls.Add(this.dateTimePicker2);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.dateTimePicker1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmGSTReport";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "GST Report";
			this.Load += new System.EventHandler(this.frmGSTReport_Load);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmGSTReport_Paint);
			this.pnlGstReport.ResumeLayout(false);
			this.pnlGstReport.PerformLayout();
			this.panelcategory.ResumeLayout(false);
			this.panelcategory.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void frmGSTReport_Load(object sender, System.EventArgs e)
		{
			try
			{
				// Applies the shared label settings to this form before the data-dependent
				// controls are filled.
				global.setFormLabel(this);
				// Sets the From date to the first day of the system date's month, built from
				// the year and month numbers whatever the culture's date order.
				dateTimePicker1.Value = new DateTime(Convert.ToDateTime(global.objmain.Get_SYSDATE()).Year, Convert.ToDateTime(global.objmain.Get_SYSDATE()).Month, 1);
				// The To date defaults to the system date, so the initial range runs from the
				// first of that month to that day.
				dateTimePicker2.Value = Convert.ToDateTime(global.objmain.Get_SYSDATE());
				// Outlet descriptions are listed in ID order; the IDs are dropped, so two outlets
				// with the same description both match when either is checked.
				SqlDataAdapter dap = new SqlDataAdapter("select ID,POS_DESC from POS_POS_MST order by ID", global.conn);
				DataTable dt = new DataTable();
				dap.Fill(dt);
				foreach (DataRow dr in dt.Rows)
				{
					lstpos.Items.Add(dr["POS_DESC"].ToString());
				}
				// Category binding and button painting run after the outlet list, so an exception
				// in the outlet query skips both and leaves the form partly set up.
				bindcategory();
				ColorButton();
			}
			catch (Exception ex)
			{
				// Any failure during load is shown as a message box; the form still opens.
				MessageBox.Show(ex.Message.ToString(), "Error");
			}
		}

		private void frmGSTReport_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			try
			{
				// A 90-degree gradient over the whole client area, using the colours configured on
				// the main object.
				using (LinearGradientBrush brush = new LinearGradientBrush(this.ClientRectangle, global.objmain.Get_FormBackColor1(), global.objmain.Get_FormBackColor2(), 90F))
				{
					// Drawing errors are swallowed so the border below is still painted.
					e.Graphics.FillRectangle(brush, this.ClientRectangle);
				}
			}
			catch
			{
				// Ignore drawing errors
			}

			// Draw standard border
			ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle
				, SystemColors.ControlDarkDark, 10, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 10, ButtonBorderStyle.Outset
				, SystemColors.ControlDarkDark, 10, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 10, ButtonBorderStyle.Outset);

		}

		/// <summary>
		/// Closes the dialog; since ControlBox is false, this button is the only close control on
		/// the form.
		/// </summary>
		private void btnclose_Click(object sender, System.EventArgs e)
		{
			this.Close();
			
		}

		/// <summary>
		/// Looks up a category description by ID; a null ID is treated as "", and quotes are
		/// doubled. If several rows match, the last one read wins; with no match it returns "".
		/// </summary>
		private string findcatname(string catid)
		{
			string catname = "";
			DataSet ds = global.GetDataset("select CAT_Desc from POS_CAT_MST where ID='" + (catid ?? "").Replace("'", "''") + "'", "tbl");
			foreach (DataRow dr in ds.Tables[0].Rows)
			{
				catname = dr[0].ToString();
			}
			return catname;
		}
		/// <summary>
		/// Returns the settlement description for a bill on a date, joining receipt rows to the
		/// settlement master. The date string is re-parsed and sent as yyyy/MM/dd. If a bill has
		/// several receipt rows, the last one read is returned; with none, the result is "".
		/// </summary>
		private string findpaymode(string BillNo,string date)
		{
			string pm = "";
			
			DataSet ds=global.GetDataset("Select SETT_DESC from POS_REC_TRN_DATA a, POS_SETTLEMENT_MST b where a.SETTID=b.ID and Bill_No='" + (BillNo ?? "").Replace("'", "''") + "' and DT='" + Convert.ToDateTime(date).ToString("yyyy/MM/dd") + "'", "tbl");
			foreach(DataRow dr in ds.Tables[0].Rows)
			{
				pm = dr[0].ToString();

			}
			return pm;
		}

		/// <summary>
		/// Loads the active tax codes, then builds and shows one of five reports depending on the
		/// checked option; every error ends in one message box.
		/// </summary>
		private void btnok_Click(object sender, EventArgs e)
		{
			try
			{
				// Builds a quoted IN list from the checked outlet names. For example, checking Bar
				// and Cafe's gives 'Bar','Cafe''s' once the trailing comma is removed. With
				// nothing checked it stays "", which means no outlet filter.
				int rowcount = 0;
				string posid="";
				foreach(var item in lstpos.CheckedItems)
				{
					posid = posid + "'" + item.ToString().Replace("'", "''") + "'" + ",";
				}
				if (posid.Length > 0) posid = posid.Substring(0, posid.Length - 1);
				// Counts active tax codes first so the array below can be sized exactly.
				SqlCommand cm = new SqlCommand();
			    cm.CommandText = "Select count(*) from POS_TAXCODE where status='A'";
				cm.Connection = global.conn;
				SqlDataReader dr = cm.ExecuteReader();
				if (dr.Read())
				{
					rowcount = Convert.ToInt32(dr[0].ToString());
				}
				dr.Dispose();
				cm.Dispose();
				// Tax code table: column 0 holds the name, 1 the type, 2 the factor (filled below)
				// and 3 the ID.
				string[,] tax = new string[rowcount, 4];
				
				// The same command object is reused with new text after Dispose, and a new reader
				// is opened on the shared connection.
				cm.CommandText = "Select TAXname,TaxType,ID from POS_TAXCODE where status='A'";
				cm.Connection = global.conn;
				int i = 0;
				dr = cm.ExecuteReader();
				while (dr.Read())
				{
					tax[i, 0] = dr[0].ToString();
					tax[i, 1] = dr[1].ToString();
					tax[i, 3] = dr[2].ToString();
					i++;
				}
				dr.Dispose();
				cm.Dispose();
				for (int j = 0; j <= rowcount - 1; j++)
				{
					cm.CommandText = "select factor from POS_Taxstrutrn where TaxCodeID='" + (tax[j, 3] ?? "").Replace("'", "''") + "'";
					cm.Connection = global.conn;
					dr = cm.ExecuteReader();
					while (dr.Read())
					{
						tax[j, 2] = dr[0].ToString();

					}
					dr.Dispose();
					cm.Dispose();
				}
				// Bill Item & Pay Mode: one report row per item line, with summed tax, CGST/SGST,
				// category and pay mode.
				if (optBillItemPayment.Checked == true)
				{
					ReportDocument cryRpt = new ReportDocument();
					System.Data.DataTable dt = new System.Data.DataTable("ItemDetail");
					dt.Clear();
					dt.Columns.Add("Amt", typeof(double));
					dt.Columns.Add("Tax", typeof(double));
					dt.Columns.Add("cgst", typeof(double));
					dt.Columns.Add("sgst", typeof(double));
					dt.Columns.Add("category", typeof(string));
					dt.Columns.Add("BillNo", typeof(string));
					dt.Columns.Add("HSN", typeof(string));
					dt.Columns.Add("Price", typeof(double));
					dt.Columns.Add("Qty", typeof(double));
					dt.Columns.Add("Discount", typeof(double));
					dt.Columns.Add("dt", typeof(DateTime));
					dt.Columns.Add("ItemDesc", typeof(string));
					dt.Columns.Add("PayMode", typeof(string));
					DataRow dr1;
					SqlDataAdapter adap;
					// Joins item lines to their orders on outlet, order number, property and date.
					// It keeps only billed lines inside the inclusive date range for the current
					// property, excluding order statuses C and Q. The second query adds the outlet
					// filter through POS_DESC.
					if(posid=="")
					    adap = new SqlDataAdapter("SELECT Item_Qty,Item_Rate,a.Item_Disc,c.Item_desc,Bill_No,c.HSN_Code,a.TAXID,a.dt,CATID,Item_Tax1,Item_Tax2,Item_Tax3,Item_Tax4 FROM POS_ITEM_TRN_DATA a,POS_ORDER_TRN_DATA b,POS_ITEM_MST c where  Bill_No is not null and a.ITEMID=c.ID and a.POSID=b.POSID and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "'  and a.Property_ID=" + global.objmain.getPropertyID().ToString() + " and b.sts not in('C','Q')   ", global.conn);
					else
					    adap = new SqlDataAdapter("SELECT Item_Qty,Item_Rate,a.Item_Disc,c.Item_desc,Bill_No,c.HSN_Code,a.TAXID,a.dt,CATID,Item_Tax1,Item_Tax2,Item_Tax3,Item_Tax4  FROM POS_ITEM_TRN_DATA a,POS_ORDER_TRN_DATA b,POS_ITEM_MST c where  Bill_No is not null and a.ITEMID=c.ID and a.POSID=b.POSID and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "'  and a.Property_ID=" + global.objmain.getPropertyID().ToString() + "  and b.sts not in('C','Q') and a.POSID in(Select ID from POS_POS_MST where POS_DESC in(" + posid + "))  ", global.conn);
						DataSet ds1 = new DataSet();
					adap.Fill(ds1, "ItemList");
					// Maximum is raised only when rows exist; the bar is advanced once per source
					// row.
					progressBar1.Value = 0;
					if (ds1.Tables[0].Rows.Count > 0)
						progressBar1.Maximum = ds1.Tables[0].Rows.Count;
					foreach (DataRow dr2 in ds1.Tables[0].Rows)
					{
						progressBar1.Value = progressBar1.Value + 1;
						dr1 = dt.NewRow();
						dr1["Amt"] = 0;
						// Tax is the sum of all four per-line tax columns, while cgst and sgst
						// copy only the first two.
						dr1["Tax"] = Convert.ToDouble(dr2["Item_Tax1"]) + Convert.ToDouble(dr2["Item_Tax2"]) + Convert.ToDouble(dr2["Item_Tax3"]) + Convert.ToDouble(dr2["Item_Tax4"]);
						
                        dr1["cgst"] = Convert.ToDouble(dr2["Item_Tax1"]);
						dr1["sgst"] = Convert.ToDouble(dr2["Item_Tax2"]);
						// Each row runs its own category and pay-mode lookup query, so run time
						// grows with the number of lines.
						dr1["category"] = findcatname(dr2["CATID"].ToString());
						dr1["BillNo"] = dr2["Bill_No"].ToString();
						dr1["HSN"] = dr2["hsn_code"].ToString();
						dr1["Price"] = Convert.ToDouble(dr2["Item_Rate"]);
						dr1["Qty"] = Convert.ToDouble(dr2["Item_Qty"]);
						// Discount is an amount rebuilt from the percentage: qty 2 at rate 150
						// with 10% discount gives 2*150*10/100 = 30. Amt is always 0 on this path.
						dr1["Discount"] = Convert.ToDouble(dr2["Item_Qty"]) * Convert.ToDouble(dr2["Item_Rate"]) * Convert.ToDouble(dr2["Item_Disc"]) / 100;
						// Stored as a yyyy/MM/dd string, which the DateTime column converts back
						// to a date.
						dr1["dt"] = Convert.ToDateTime(dr2["dt"]).ToString("yyyy/MM/dd");
						dr1["itemDesc"] = dr2["Item_desc"].ToString();
						dr1["PayMode"] = findpaymode(dr2["Bill_No"].ToString(), Convert.ToDateTime(dr2["dt"]).ToString("yyyy/MM/dd"));
						dt.Rows.Add(dr1);
						
					}
					// Company name and address rows feed subreport 0 as the report header.
					SqlDataAdapter adap1 = new SqlDataAdapter("Select comp_Name,Add1,Add2,Add3 from POS_COMP ",global.conn);
					DataSet ds = new DataSet();
					adap1.Fill(ds);
					cryRpt = new POS_GST_ITEM_DETAIL();
					cryRpt.SetDataSource(dt);
					cryRpt.Subreports[0].SetDataSource(ds.Tables[0]);
					// Formula text is wrapped in single quotes so the report reads it as a string
					// literal.
					cryRpt.DataDefinition.FormulaFields["hd"].Text = "'GST Report(Item Wise) from " + dateTimePicker1.Value.ToString("dd/MM/yyyy") + " to " + dateTimePicker2.Value.ToString("dd/MM/yyyy") + "'";
					global.objmain.showReportViewer(cryRpt);
				}
				else if(optBillItemTax.Checked==true)
				{
					SqlCommand cmd = new SqlCommand();
					string tax1 = "";
					string tax2 = "";
					string tax3 = "";
					string tax4 = "";
					// The four tax captions are read from the first POS_Config row and later
					// passed to the report as column headings.
					cmd.CommandText = "select tax1,tax2,tax3,tax4 from POS_Config";
					cmd.Connection = global.conn;
					dr = cmd.ExecuteReader();
					if (dr.Read())
					{
						tax1 = dr["tax1"].ToString();
						tax2 = dr["tax2"].ToString();
						tax3 = dr["tax3"].ToString();
						tax4 = dr["tax4"].ToString();

					}
					dr.Dispose();
					cmd.Dispose();
					ReportDocument cryRpt = new ReportDocument();
					System.Data.DataTable dt = new System.Data.DataTable("ItemDetailNew");
					dt.Clear();
					dt.Columns.Add("Amt", typeof(double));
					dt.Columns.Add("Tax1", typeof(double));
					dt.Columns.Add("Tax2", typeof(double));
					dt.Columns.Add("Tax3", typeof(double));
					dt.Columns.Add("Tax4", typeof(double));
					dt.Columns.Add("category", typeof(string));
					dt.Columns.Add("BillNo", typeof(string));
					dt.Columns.Add("HSN", typeof(string));
					dt.Columns.Add("Price", typeof(double));
					dt.Columns.Add("Qty", typeof(double));
					dt.Columns.Add("Discount", typeof(double));
					dt.Columns.Add("dt", typeof(DateTime));
					dt.Columns.Add("ItemDesc", typeof(string));
					dt.Columns.Add("PayMode", typeof(string));
					DataRow dr1;
					SqlDataAdapter adap;
					// A blank combo means all categories; otherwise the selected group ID is added
					// as a GRPID condition, combined with the outlet filter when one exists.
					if(cbocategory.Text=="")
					{
						if(posid=="")
						adap = new SqlDataAdapter("SELECT Item_Qty,Item_Rate,a.Item_Disc,c.Item_desc,Bill_No,c.HSN_Code,a.TAXID,a.dt,CATID,Item_Tax1,Item_Tax2,Item_Tax3,Item_Tax4 FROM POS_ITEM_TRN_DATA a,POS_ORDER_TRN_DATA b,POS_ITEM_MST c where  Bill_No is not null and a.ITEMID=c.ID and a.POSID=b.POSID and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "'  and a.Property_ID=" + global.objmain.getPropertyID().ToString() + " and b.sts not in('C','Q')   ", global.conn);
						else
							adap = new SqlDataAdapter("SELECT Item_Qty,Item_Rate,a.Item_Disc,c.Item_desc,Bill_No,c.HSN_Code,a.TAXID,a.dt,CATID,Item_Tax1,Item_Tax2,Item_Tax3,Item_Tax4  FROM POS_ITEM_TRN_DATA a,POS_ORDER_TRN_DATA b,POS_ITEM_MST c where  Bill_No is not null and a.ITEMID=c.ID and a.POSID=b.POSID and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "'  and a.Property_ID=" + global.objmain.getPropertyID().ToString() + "  and b.sts not in('C','Q') and a.POSID in(Select ID from POS_POS_MST where POS_DESC in(" + posid + "))  ", global.conn);
					}
					else
					{
						if (posid == "")
							adap = new SqlDataAdapter("SELECT Item_Qty,Item_Rate,a.Item_Disc,c.Item_desc,Bill_No,c.HSN_Code,a.TAXID,a.dt,CATID,Item_Tax1,Item_Tax2,Item_Tax3,Item_Tax4 FROM POS_ITEM_TRN_DATA a,POS_ORDER_TRN_DATA b,POS_ITEM_MST c where  Bill_No is not null and a.ITEMID=c.ID and a.POSID=b.POSID and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "'  and a.Property_ID=" + global.objmain.getPropertyID().ToString() + " and b.sts not in('C','Q') and GRPID='" + cbocategory.SelectedValue.ToString().Replace("'", "''") + "'   ", global.conn);
						else
							adap = new SqlDataAdapter("SELECT Item_Qty,Item_Rate,a.Item_Disc,c.Item_desc,Bill_No,c.HSN_Code,a.TAXID,a.dt,CATID,Item_Tax1,Item_Tax2,Item_Tax3,Item_Tax4  FROM POS_ITEM_TRN_DATA a,POS_ORDER_TRN_DATA b,POS_ITEM_MST c where  Bill_No is not null and a.ITEMID=c.ID and a.POSID=b.POSID and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "'  and a.Property_ID=" + global.objmain.getPropertyID().ToString() + "  and b.sts not in('C','Q') and a.POSID in(Select ID From POS_POS_MST where POS_DESC in(" + posid + ")) and GRPID='" + cbocategory.SelectedValue.ToString().Replace("'", "''") + "'  ", global.conn);
					}
					DataSet ds1 = new DataSet();
					adap.Fill(ds1, "ItemList");
					progressBar1.Value = 0;
					if (ds1.Tables[0].Rows.Count > 0)
						progressBar1.Maximum = ds1.Tables[0].Rows.Count;
					foreach (DataRow dr2 in ds1.Tables[0].Rows)
					{
						progressBar1.Value = progressBar1.Value + 1;
						dr1 = dt.NewRow();
						dr1["Amt"] = 0;
						// Each of the four line tax columns is copied as is, with no summing.
						dr1["Tax1"] = Convert.ToDouble(dr2["Item_Tax1"]);
						dr1["Tax2"] = Convert.ToDouble(dr2["Item_Tax2"]);
						dr1["Tax3"] = Convert.ToDouble(dr2["Item_Tax3"]);
						dr1["Tax4"] = Convert.ToDouble(dr2["Item_Tax4"]);
						dr1["category"] = findcatname(dr2["CATID"].ToString());
						dr1["BillNo"] = dr2["Bill_No"].ToString();
						dr1["HSN"] = dr2["hsn_code"].ToString();
						dr1["Price"] = Convert.ToDouble(dr2["Item_Rate"]);
						dr1["Qty"] = Convert.ToDouble(dr2["Item_Qty"]);
						dr1["Discount"] = Convert.ToDouble(dr2["Item_Qty"]) * Convert.ToDouble(dr2["Item_Rate"]) * Convert.ToDouble(dr2["Item_Disc"]) / 100;
						dr1["dt"] = Convert.ToDateTime(dr2["dt"]).ToString("yyyy/MM/dd");
						dr1["itemDesc"] = dr2["Item_desc"].ToString();
						dr1["PayMode"] = findpaymode(dr2["Bill_No"].ToString(), Convert.ToDateTime(dr2["dt"]).ToString("yyyy/MM/dd"));
						dt.Rows.Add(dr1);

					}
					SqlDataAdapter adap1 = new SqlDataAdapter("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", global.conn);
					DataSet ds = new DataSet();
					adap1.Fill(ds);
					cryRpt = new POS_GST_ITEM_DETAIL_New();
					cryRpt.SetDataSource(dt);
					cryRpt.Subreports[0].SetDataSource(ds.Tables[0]);
					cryRpt.DataDefinition.FormulaFields["hd"].Text = "'Item Wise Tax Report from " + dateTimePicker1.Value.ToString("dd/MM/yyyy") + " to " + dateTimePicker2.Value.ToString("dd/MM/yyyy") + "'";
					// Config captions are injected as quoted string formulas, matching the four
					// tax columns.
					cryRpt.DataDefinition.FormulaFields["tax1"].Text = "'"+tax1+"'";
					cryRpt.DataDefinition.FormulaFields["tax2"].Text = "'" + tax2 + "'";
					cryRpt.DataDefinition.FormulaFields["tax3"].Text = "'" + tax3 + "'";
					cryRpt.DataDefinition.FormulaFields["tax4"].Text = "'" + tax4 + "'";
					global.objmain.showReportViewer(cryRpt);
				}
				else
				{
					ReportDocument cryRpt = new ReportDocument();
					System.Data.DataTable dt = new System.Data.DataTable("ItemDetail");
					dt.Clear();
					dt.Columns.Add("Amt", typeof(double));
					dt.Columns.Add("cgst", typeof(double));
					dt.Columns.Add("sgst", typeof(double));
					dt.Columns.Add("igst", typeof(double));
					dt.Columns.Add("oth", typeof(double));
					dt.Columns.Add("BillNo", typeof(string));
					dt.Columns.Add("HSN", typeof(string));
					dt.Columns.Add("CGSTRate", typeof(double));
					dt.Columns.Add("SGSTRate", typeof(double));
					dt.Columns.Add("IGSTRate", typeof(double));
					dt.Columns.Add("dt", typeof(DateTime));
					dt.Columns.Add("ItemDesc", typeof(string));
					dt.Columns.Add("PayMode", typeof(string));
					progressBar1.Value = 0;
					// Picks the report object; anything other than Bill Wise or Item Wise falls to
					// the detail report used for Bill Wise With Item.
					if (optBillWise.Checked==true)
					{
						
						cryRpt = new RERP_GST_Report_Summary();
					}
					else if(optitemconsolidated.Checked==true)
					{
						
						cryRpt = new rerp_gst_report_detail_Item();
					}
					else
					{
					
						cryRpt = new rerp_gst_report_detail();
					}
					DataRow dr1;
					DataSet ds1 = new DataSet();
					DataSet ds2 = new DataSet();
					SqlDataAdapter adap1, adap;
					double ro_cgst = 0;
					double ro_sgst = 0;
					double ro_igst = 0;
					double ro_oth = 0;
					double cgstrate = 0;
					double sgstrate = 0;
					double igstrate = 0;
					DataSet ds = new DataSet();
                    // Sums the net amount per item, bill, HSN, tax ID and date, where net =
                    // qty*rate less the discount percentage. For example, qty 2 at rate 150 with
                    // 10% gives 300 - 30 = 270, added together across lines sharing those keys.
                    if (posid == "")
						adap = new SqlDataAdapter("SELECT sum(Item_Qty*Item_Rate-Item_Qty*Item_Rate*a.Item_Disc/100) as amt,c.Item_desc,Bill_No,c.HSN_Code,a.TAXID,a.dt FROM POS_ITEM_TRN_DATA a,POS_ORDER_TRN_DATA b,POS_ITEM_MST c where  Bill_No is not null and a.ITEMID=c.ID and a.POSID=b.POSID and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "'  and a.Property_ID=" + global.objmain.getPropertyID().ToString() + " and b.sts not in('C','Q')  group by c.Item_desc,Bill_No,c.HSN_Code,a.TAXID,a.dt ", global.conn);
					else
						adap = new SqlDataAdapter("SELECT sum(Item_Qty*Item_Rate-Item_Qty*Item_Rate*a.Item_Disc/100) as amt,c.Item_desc,Bill_No,c.HSN_Code,a.TAXID,a.dt FROM POS_ITEM_TRN_DATA a,POS_ORDER_TRN_DATA b,POS_ITEM_MST c where  Bill_No is not null and a.ITEMID=c.ID and a.POSID=b.POSID and a.ORDER_NO=b.ORDER_NO and a.Property_ID=b.Property_ID and a.dt=b.dt and a.dt>='" + dateTimePicker1.Value.ToString("yyyy/MM/dd") + "' and a.dt<='" + dateTimePicker2.Value.ToString("yyyy/MM/dd") + "'  and a.Property_ID=" + global.objmain.getPropertyID().ToString() + "  and b.sts not in('C','Q') and a.POSID in(Select ID From POS_POS_MST where POS_DESC in(" + posid + ")) group by c.Item_desc,Bill_No,c.HSN_Code,a.TAXID,a.dt ", global.conn);
					adap.Fill(ds,"ItemList");
					if(ds.Tables[0].Rows.Count > 0)
						progressBar1.Maximum = ds.Tables[0].Rows.Count;
					foreach (DataRow dr2 in ds.Tables[0].Rows)
					{
						// Tax amounts are reset for each row. The rate variables are too, so a row
						// whose taxes do not include a type reports a zero rate for it.
						ro_cgst = 0;
						ro_sgst = 0;
						ro_igst = 0;
						ro_oth = 0;
						cgstrate = 0;
						sgstrate = 0;
						igstrate = 0;
						progressBar1.Value = progressBar1.Value + 1;
						//Calculate Taxes
						string taxitem = global.objmain.CalculateTax(dr2["TAXID"].ToString(), dr2["amt"].ToString(), "0", null);
						string[] sa;
						string[] sa1;
						// The result is split on character code 2 into entries, and each entry on
						// character code 1 into a name ([0]) and an amount ([1]).
						sa = taxitem.Split(Convert.ToChar(2));
						for (int k = 0; k <= (sa.Length - 1); k++)
						{
							sa1 = sa[k].Split(Convert.ToChar(1));
							// Each entry name is compared with every active tax code name, so it
							// is added once for each code with that name.
							for (int j = 0; j <= rowcount - 1; j++)
							{
								if (sa1[0] != null)
								{
									if (sa1[0].ToString() == tax[j, 0])
									{
										// Type "0" adds to CGST, "1" to SGST and "2" to IGST, each
										// also taking that code's factor as the rate. Any other
										// type adds to the other column with no rate. For example,
										// an entry matching a type "0" code with amount 6.75 adds
										// 6.75 to cgst.
										if (tax[j, 1] == "0")
										{
											ro_cgst = Convert.ToDouble(ro_cgst) + Convert.ToDouble(sa1[1]);
											cgstrate = Convert.ToDouble(tax[j, 2]);
										}
										else if (tax[j, 1] == "1")
										{
											ro_sgst = Convert.ToDouble(ro_sgst) + Convert.ToDouble(sa1[1]);
											sgstrate = Convert.ToDouble(tax[j, 2]);
										}
										else if (tax[j, 1] == "2")
										{
											ro_igst = Convert.ToDouble(ro_igst) + Convert.ToDouble(sa1[1]);
											igstrate = Convert.ToDouble(tax[j, 2]);
										}
										else
										{
											ro_oth = Convert.ToDouble(ro_oth) + Convert.ToDouble(sa1[1]);
										}
									}
								}
							}
						}
						dr1 = dt.NewRow();
						// Amt is the grouped net amount; PayMode is left empty on this path.
						dr1["Amt"] = Convert.ToDouble(dr2["amt"].ToString());
						dr1["cgst"] = ro_cgst;
						dr1["sgst"] = ro_sgst;
						dr1["igst"] = ro_igst;
						dr1["oth"] = ro_oth;
						dr1["BillNo"] = dr2["Bill_No"].ToString();
                        dr1["HSN"] = dr2["hsn_code"].ToString();
						dr1["CGSTRate"] = cgstrate;
						dr1["SGSTRate"] = sgstrate;
						dr1["IGSTRate"] = igstrate;
						dr1["dt"] = Convert.ToDateTime(dr2["dt"]).ToString("yyyy/MM/dd");
						dr1["itemDesc"] = dr2["Item_desc"].ToString();
						dt.Rows.Add(dr1);
					}
					// The main report is bound first, then the company header goes to subreport 0.
					cryRpt.SetDataSource(dt);
					adap1 = new SqlDataAdapter("Select comp_Name,Add1,Add2,Add3 from POS_COMP ",global.conn);
					ds2 = new DataSet();
					adap1.Fill(ds2);
					cryRpt.Subreports[0].SetDataSource(ds2.Tables[0]);
					// The Item Wise layout also binds its second subreport to the same item table.
					if(optitemconsolidated.Checked==true)
					    cryRpt.Subreports[1].SetDataSource(dt);
					// Only Bill Wise gets the Summary heading; the two other layouts share the
					// Detail heading.
					if (optBillWise.Checked==true)
					    cryRpt.DataDefinition.FormulaFields["hd"].Text = "'GST Report(Summary) from " + dateTimePicker1.Value.ToString("dd/MM/yyyy") + " to " + dateTimePicker2.Value.ToString("dd/MM/yyyy") + "'";
					else
					    cryRpt.DataDefinition.FormulaFields["hd"].Text = "'GST Report(Detail) from " + dateTimePicker1.Value.ToString("dd/MM/yyyy") + " to " + dateTimePicker2.Value.ToString("dd/MM/yyyy") + "'";
					global.objmain.showReportViewer(cryRpt);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message.ToString(), "Error");
			}
		}

		/// <summary>
		/// Runs on every Checked change of this option and always shows the category panel.
		/// </summary>
		private void optBillItemTax_CheckedChanged(object sender, EventArgs e)
		{
			panelcategory.Visible = true;
		}

		/// <summary>
		/// Each of the other four options hides the category panel whenever its Checked state
		/// changes.
		/// </summary>
		private void optBillWise_CheckedChanged(object sender, EventArgs e)
		{
			panelcategory.Visible =false;
		}

		private void radioButton1_CheckedChanged(object sender, EventArgs e)
		{
			panelcategory.Visible = false;
		}

		private void optitemconsolidated_CheckedChanged(object sender, EventArgs e)
		{
			panelcategory.Visible = false;
		}

		private void optBillItemPayment_CheckedChanged(object sender, EventArgs e)
		{
			panelcategory.Visible = false;
		}
	}
}
