/*
 * Collects a guest, a date range and a detail or summary choice, then builds an in-memory ledger
 * table from guest transactions and shows it as a report. On load, both dates are set to the
 * system date from global.objmain and the buttons get gradient backgrounds. The "..." button fills
 * the guest id and name through a multi-column lookup. OK gathers guests, works out each guest's
 * opening balance from transactions before the start date, and copies the transactions inside the
 * range into the table. It then binds that table and the company header rows to a detail or
 * summary report. All queries use the shared global.conn connection.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net.Cache;
using System.Drawing.Imaging;



namespace Restaurant.Reports
{
	/// <summary>
	/// Summary description for frmGuestLedger.
	/// </summary>
	public class frmGuestLedger : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnclose;
		private System.Windows.Forms.Button btnok;
		private System.Windows.Forms.DateTimePicker dateTimePicker2;
		private System.Windows.Forms.DateTimePicker dateTimePicker1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// Read-only, and filled only by the lookup button, so typing an id by hand leaves the name
		/// unchanged.
		/// </summary>
		private System.Windows.Forms.TextBox txtguestname;
		private System.Windows.Forms.Button btnposhelp;
		private System.Windows.Forms.TextBox txtguestid;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.RadioButton optsummary;
		/// <summary>
		/// Checked by default; btnok_Click uses the detail report when this is checked and the
		/// summary report otherwise.
		/// </summary>
		private System.Windows.Forms.RadioButton optdetail;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmGuestLedger()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGuestLedger));
            this.btnclose = new System.Windows.Forms.Button();
            this.btnok = new System.Windows.Forms.Button();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtguestname = new System.Windows.Forms.TextBox();
            this.btnposhelp = new System.Windows.Forms.Button();
            this.txtguestid = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.optsummary = new System.Windows.Forms.RadioButton();
            this.optdetail = new System.Windows.Forms.RadioButton();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnclose
            // 
            this.btnclose.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnclose.Image = ((System.Drawing.Image)(resources.GetObject("btnclose.Image")));
            this.btnclose.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnclose.Location = new System.Drawing.Point(189, 349);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new System.Drawing.Size(100, 43);
            this.btnclose.TabIndex = 118;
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
            this.btnok.Location = new System.Drawing.Point(88, 349);
            this.btnok.Name = "btnok";
            this.btnok.Size = new System.Drawing.Size(100, 43);
            this.btnok.TabIndex = 117;
            this.btnok.Text = "&OK";
            this.btnok.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnok.UseVisualStyleBackColor = true;
            this.btnok.Click += new System.EventHandler(this.btnok_Click);
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker2.Location = new System.Drawing.Point(148, 191);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new System.Drawing.Size(135, 25);
            this.dateTimePicker2.TabIndex = 116;
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker1.Location = new System.Drawing.Point(148, 146);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(135, 25);
            this.dateTimePicker1.TabIndex = 115;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(72, 194);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(52, 16);
            this.label3.TabIndex = 114;
            this.label3.Text = "To Date";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(72, 149);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(67, 16);
            this.label2.TabIndex = 113;
            this.label2.Text = "From Date";
            // 
            // txtguestname
            // 
            this.txtguestname.Location = new System.Drawing.Point(148, 60);
            this.txtguestname.Name = "txtguestname";
            this.txtguestname.ReadOnly = true;
            this.txtguestname.Size = new System.Drawing.Size(251, 25);
            this.txtguestname.TabIndex = 112;
            // 
            // btnposhelp
            // 
            this.btnposhelp.BackColor = System.Drawing.Color.White;
            this.btnposhelp.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnposhelp.ForeColor = System.Drawing.Color.Black;
            this.btnposhelp.Location = new System.Drawing.Point(318, 25);
            this.btnposhelp.Name = "btnposhelp";
            this.btnposhelp.Size = new System.Drawing.Size(32, 25);
            this.btnposhelp.TabIndex = 111;
            this.btnposhelp.Text = "...";
            this.btnposhelp.UseVisualStyleBackColor = false;
            this.btnposhelp.Click += new System.EventHandler(this.btnposhelp_Click);
            // 
            // txtguestid
            // 
            this.txtguestid.Location = new System.Drawing.Point(148, 25);
            this.txtguestid.Name = "txtguestid";
            this.txtguestid.Size = new System.Drawing.Size(167, 25);
            this.txtguestid.TabIndex = 110;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(72, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(39, 16);
            this.label1.TabIndex = 109;
            this.label1.Text = "Guest";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.optsummary);
            this.panel2.Controls.Add(this.optdetail);
            this.panel2.Location = new System.Drawing.Point(18, 241);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(381, 35);
            this.panel2.TabIndex = 119;
            // 
            // optsummary
            // 
            this.optsummary.AutoSize = true;
            this.optsummary.BackColor = System.Drawing.Color.Transparent;
            this.optsummary.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optsummary.ForeColor = System.Drawing.Color.Black;
            this.optsummary.Location = new System.Drawing.Point(255, 7);
            this.optsummary.Name = "optsummary";
            this.optsummary.Size = new System.Drawing.Size(80, 20);
            this.optsummary.TabIndex = 1;
            this.optsummary.Text = "Summary";
            this.optsummary.UseVisualStyleBackColor = false;
            // 
            // optdetail
            // 
            this.optdetail.AutoSize = true;
            this.optdetail.BackColor = System.Drawing.Color.Transparent;
            this.optdetail.Checked = true;
            this.optdetail.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optdetail.ForeColor = System.Drawing.Color.Black;
            this.optdetail.Location = new System.Drawing.Point(66, 7);
            this.optdetail.Name = "optdetail";
            this.optdetail.Size = new System.Drawing.Size(57, 20);
            this.optdetail.TabIndex = 0;
            this.optdetail.TabStop = true;
            this.optdetail.Text = "Detail";
            this.optdetail.UseVisualStyleBackColor = false;
            // 
            // frmGuestLedger
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(411, 405);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.btnclose);
            this.Controls.Add(this.btnok);
            this.Controls.Add(this.dateTimePicker2);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtguestname);
            this.Controls.Add(this.btnposhelp);
            this.Controls.Add(this.txtguestid);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmGuestLedger";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Guest Ledger";
            this.Load += new System.EventHandler(this.frmGuestLedger_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmGuestLedger_Paint);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		private void btnclose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Draws a vertical gradient into a bitmap and uses it as the button background: configured
		/// colours for OK, red to dark red for Close. Both bitmaps take btnclose's size, which
		/// matches btnok because both buttons are 100x43.
		/// </summary>
		private void ColorButton()
		{
			Bitmap b = new Bitmap(btnclose.Width, btnclose.Height);
            using (Graphics g = Graphics.FromImage(b))
            {
                //Create a rectangle
                Rectangle r = new Rectangle(0, 0, b.Width, b.Height);
                using (LinearGradientBrush blueBrush = new LinearGradientBrush(r, global.objmain.Get_btnbackcolor1(), global.objmain.Get_btnbackcolor2(), LinearGradientMode.Vertical))
                {
                    //Fill the rectangle
                    g.FillRectangle(blueBrush, r);
                }
            }

			btnok.BackgroundImage=(Image)b;
			btnok.ForeColor = global.objmain.Get_btnForecolor();
			 
			
			
			
				Bitmap b1 = new Bitmap(btnclose.Width, btnclose.Height);                    

			using (Graphics g = Graphics.FromImage(b1))
			{
				//Create a rectangle
				Rectangle r = new Rectangle(0, 0, b1.Width, b1.Height);

				//Fill the rectangle with a gradient pattern
				using (LinearGradientBrush redBrush = new LinearGradientBrush(r, Color.Red, Color.DarkRed, LinearGradientMode.Vertical))
				{
					//Fill the rectangle
					g.FillRectangle(redBrush, r);
				}
			}

			btnclose.BackgroundImage=(Image)b1;
			btnclose.ForeColor = Color.White;
		
			


		}

		/// <summary>
		/// Both pickers start on the same system date, so the default range covers a single day.
		/// </summary>
		private void frmGuestLedger_Load(object sender, System.EventArgs e)
		{
			dateTimePicker1.Value = global.objmain.Get_SYSDATE();
			dateTimePicker2.Value = global.objmain.Get_SYSDATE();
			ColorButton();
		}

		/// <summary>
		/// Lets the user pick a guest from a lookup list, then fetches that guest's name.
		/// </summary>
		private void btnposhelp_Click(object sender, System.EventArgs e)
		{
			SqlCommand cmd = new SqlCommand();


			ArrayList col = new ArrayList();
			col.Add("a.ID");
			col.Add("a.GuestName");
			col.Add("a.Phone");

			ArrayList heading = new ArrayList();
			heading.Add("Guest ID");
			heading.Add("Guest Name");
			heading.Add("Phone");


			ArrayList size = new ArrayList();
			size.Add(100);
			size.Add(200);
			size.Add(120);

		

			// Only guests with Flag 'D' are offered, and the follow-up name query applies the same
			// filter.
			string s="select " + Convert.ToChar(1) + "  from POS_Guest a  where   a.Flag='"+ "D"+"'";


			// The helper's return value always replaces the id. If it is empty the name query is
			// skipped, so txtguestname keeps any earlier name.
			txtguestid.Text = global.objmain.Help_MultiColumn(s,col,heading,"Guest Help",100,300,size);

			if (txtguestid.Text.Trim() != "")
			{
				cmd.CommandText="select * from POS_Guest where ID=@id and flag='D'";
				cmd.Parameters.AddWithValue("@id", txtguestid.Text);
				cmd.Connection=global.conn;
				SqlDataReader dr;
				// ExecuteReader needs global.conn to be open already, unlike the adapters used
				// elsewhere, which open a closed connection themselves.
				dr=cmd.ExecuteReader();
				if(dr.Read())
				{
					txtguestname.Text=dr["GuestName"].ToString();
				}
				dr.Dispose();
				cmd.Dispose();
			}
		}

		/// <summary>
		/// Any exception from building or filling the 90-degree gradient is discarded, so the
		/// 10-pixel outset border on all four sides is still drawn.
		/// </summary>
		private void frmGuestLedger_Paint(object sender, PaintEventArgs e)
		{
			try
			{
                using (LinearGradientBrush brush = new LinearGradientBrush(ClientRectangle,
                    global.objmain.Get_FormBackColor1(), global.objmain.Get_FormBackColor2(), 90))
                {
                    e.Graphics.FillRectangle(brush, ClientRectangle);
                }
            }
			catch(Exception ex)
			{
			}

			ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, SystemColors.ControlDarkDark, 10, ButtonBorderStyle.Outset,
				SystemColors.ControlDarkDark, 10, ButtonBorderStyle.Outset,
				SystemColors.ControlDarkDark, 10, ButtonBorderStyle.Outset,
				SystemColors.ControlDarkDark, 10, ButtonBorderStyle.Outset);
		}
		/// <summary>
		/// Sums RecAmount minus PayAmount over the guest's transactions strictly before the from
		/// date. For example, receipts of 500 and payments of 200 give an opening of 300. With no
		/// earlier rows, SUM returns NULL, which ToString turns into "", so 0 is returned.
		/// </summary>
		private double calculateopening(string guestid)
		{
			double b=0;
			SqlDataAdapter adp = new SqlDataAdapter("select sum(RecAmount-PayAmount) as amt from POS_Buyer_Vendor_Trn where GuestID=@guestid  and DT<@fromdt", global.conn);
			adp.SelectCommand.Parameters.AddWithValue("@guestid", guestid);
			adp.SelectCommand.Parameters.AddWithValue("@fromdt", dateTimePicker1.Value.ToString("yyyy/MM/dd"));
			DataSet ds=new DataSet();
			adp.Fill(ds);
			foreach(DataRow dr1 in ds.Tables[0].Rows)
			{
				if (dr1[0].ToString() != "") b = Convert.ToDouble(dr1[0]);
			}
			return(b) ;
		}
		/// <summary>
		/// Runs the same query as calculateopening and returns the same value.
		/// </summary>
		private double calculateopeningCompany(string guestid)
		{
			double b=0;
			SqlDataAdapter adp = new SqlDataAdapter("select sum(RecAmount-PayAmount) as amt from POS_Buyer_Vendor_Trn where GuestID=@guestid  and DT<@fromdt", global.conn);
			adp.SelectCommand.Parameters.AddWithValue("@guestid", guestid);
			adp.SelectCommand.Parameters.AddWithValue("@fromdt", dateTimePicker1.Value.ToString("yyyy/MM/dd"));
			DataSet ds=new DataSet();
			adp.Fill(ds);
			foreach(DataRow dr1 in ds.Tables[0].Rows)
			{
				if (dr1[0].ToString() != "") b = Convert.ToDouble(dr1[0]);
			}
			return(b) ;
		}
		/// <summary>
		/// Returns the name from the last matching row, or "" when no guest with that id has Flag
		/// 'D'.
		/// </summary>
		private string findguestname(string guestid)
		{
			string b="";
			SqlDataAdapter adp = new SqlDataAdapter("select * from POS_GUEST where ID=@guestid and Flag='D'", global.conn);
			adp.SelectCommand.Parameters.AddWithValue("@guestid", guestid);
			DataSet ds=new DataSet();
			adp.Fill(ds);
			foreach(DataRow dr in ds.Tables[0].Rows)
			{
				b=dr["GuestName"].ToString();
			}
			return(b);
		}

		/// <summary>
		/// Builds the "guesttrn" table that the report binds to; its column names must match the
		/// report's fields.
		/// </summary>
		private void btnok_Click(object sender, System.EventArgs e)
		{
			try
			{
				DataTable t = new DataTable("guesttrn");
				t.Columns.Add("guestid",typeof(string));
				t.Columns.Add("guestname",typeof(string));
				t.Columns.Add("opening",typeof(double));
				t.Columns.Add("dt",typeof(DateTime));
				t.Columns.Add("refno",typeof(string));
				t.Columns.Add("trnrefno",typeof(string));
				t.Columns.Add("recamt",typeof(double));
				t.Columns.Add("payamt",typeof(double));
				t.Columns.Add("remark",typeof(string));

				SqlDataAdapter adp11=new SqlDataAdapter();
				// An empty id covers every guest that has any transaction; otherwise only the
				// entered id is used, and it must match exactly.
				if(txtguestid.Text=="")
				{
					adp11 =new SqlDataAdapter("select distinct GuestID from POS_Buyer_Vendor_Trn ", global.conn);
				}
				else
				{
					adp11 =new SqlDataAdapter("select distinct GuestID from POS_Buyer_Vendor_Trn where GuestID=@guestid ", global.conn);
					adp11.SelectCommand.Parameters.AddWithValue("@guestid", txtguestid.Text);
				}
				DataSet ds11=new DataSet();
				adp11.Fill(ds11);
				foreach(DataRow dr11 in ds11.Tables[0].Rows)
				{
					double opening=0;
					opening=calculateopening(dr11[0].ToString());
					// The range is inclusive at both ends, and the dates are passed as
					// "yyyy/MM/dd" strings.
					SqlDataAdapter adp =new SqlDataAdapter("select * from POS_Buyer_Vendor_Trn where GuestID=@guestid and dt>=@fromdt and dt<=@todt", global.conn);
					adp.SelectCommand.Parameters.AddWithValue("@guestid", dr11[0].ToString());
					adp.SelectCommand.Parameters.AddWithValue("@fromdt", dateTimePicker1.Value.ToString("yyyy/MM/dd"));
					adp.SelectCommand.Parameters.AddWithValue("@todt", dateTimePicker2.Value.ToString("yyyy/MM/dd"));
					DataSet ds=new DataSet();
					adp.Fill(ds);
					if(ds.Tables[0].Rows.Count>0)
					{
						foreach(DataRow dr in ds.Tables[0].Rows)
						{
							DataRow t1=t.NewRow();
							t1["guestid"]=dr["GuestID"].ToString();
							// Every row of a guest carries the same opening value.
							t1["opening"]=opening;
							t1["dt"]=dr["dt"];
							t1["recamt"]=Convert.ToDouble(dr["RecAmount"]);
							t1["payamt"]=Convert.ToDouble(dr["PayAmount"]);
							t1["refno"]=dr["ref_No"].ToString();
							// DataRow name lookup ignores case here, so refno and trnrefno both
							// receive the Ref_No value.
							t1["trnrefno"]=dr["Ref_No"].ToString();
							t1["remark"]=dr["Payment_remark"].ToString();
							// One name query is issued for each transaction row.
							t1["guestname"]=findguestname(dr["GuestID"].ToString());
							t.Rows.Add(t1);
						}
					}
					else
					{
						// A guest with no transactions in range still gets one row, with dt null
						// and zero amounts, when the opening is nonzero. For example, an opening
						// of 300 keeps the guest in the report. A guest with a zero opening and no
						// transactions is left out.
						if(opening!=0)
						{
							DataRow t1=t.NewRow();
							t1["guestid"]=dr11[0].ToString();
							t1["opening"]=opening;
							t1["recamt"]=0;
							t1["payamt"]=0;
							t1["refno"]="";
							t1["trnrefno"]="";
							t1["remark"]="";
							t1["guestname"]=findguestname(dr11[0].ToString());
							t.Rows.Add(t1);
						}
					}
				}
			
				// The wait cursor appears only after the data has been gathered.
				Cursor.Current = Cursors.WaitCursor;

                // This instance is replaced in both branches below by the chosen report class.
                CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
				if(optdetail.Checked)
				{
					cryRpt = new RERP_Buyer_Vendor_Detail();
					cryRpt.SetDataSource(t);

					DataSet ds2=new DataSet ();
					SqlDataAdapter adp=new SqlDataAdapter("Select comp_Name,Add1,Add2,Add3 from POS_COMP "
						, global.conn);
					ds2=new DataSet();
					adp.Fill(ds2);
					// The first subreport takes the company name and address rows for the header.
					cryRpt.Subreports[0].SetDataSource(ds2.Tables[0]);
					// Pass the value to the formulae used in crystal report
					cryRpt.DataDefinition.FormulaFields["header"].Text = "'Guest Ledger Detail From "+dateTimePicker1.Value.ToString("dd/MM/yyyy")+" To "+dateTimePicker2.Value.ToString("dd/MM/yyyy")+"'";
				}
				else
				{
					cryRpt = new RERP_Buyer_Vendor_Summary();
					cryRpt.SetDataSource(t);

					DataSet ds2=new DataSet ();
					SqlDataAdapter adp=new SqlDataAdapter("Select comp_Name,Add1,Add2,Add3 from POS_COMP "
						, global.conn);
					ds2=new DataSet();
					adp.Fill(ds2);
					cryRpt.Subreports[0].SetDataSource(ds2.Tables[0]);
					// Pass the value to the formulae used in crystal report
					cryRpt.DataDefinition.FormulaFields["header"].Text = "'Guest Ledger Summary From "+dateTimePicker1.Value.ToString("dd/MM/yyyy")+" To "+dateTimePicker2.Value.ToString("dd/MM/yyyy")+"'";

				}
				// Hands the bound report to the main object for display.
				global.objmain.showReportViewer(cryRpt);
			}
			catch (Exception ex)
			{
				// Any failure while querying or binding is shown as a message, and no report is
				// opened.
				MessageBox.Show(ex.Message.ToString(), "Error");
				return;
			}
		}
	
	}
}
