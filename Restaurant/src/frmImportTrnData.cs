/*
 * Copies six sales history tables for a chosen date range from a SQL Server database the user
 * connects to into the application's own database. Connect validates the four login fields, builds
 * a connection string and opens the shared conn field, and only then enables Import. Import reads
 * all six remote tables through GetDataset on conn, deletes the same date range locally through
 * global.ExecuteNonQuery, and re-inserts each row as a literal SQL statement. SqlText escapes each
 * text value so it can sit inside a quoted literal in those statements.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Restaurant
{
	/// <summary>
	/// Dialog whose Import step depends on Connect having first opened conn; the designer starts
	/// btnimport disabled to hold that order.
	/// </summary>
	public class frmImportTrnData : System.Windows.Forms.Form
	{

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtserver;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btnconnect;
		private System.Windows.Forms.TextBox txtpwd;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txtuid;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txtdatabase;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.DateTimePicker dateTimePicker1;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.DateTimePicker dateTimePicker2;
		private System.Windows.Forms.Button btnimport;
		private System.Windows.Forms.Button btnclose;
		/// <summary>
		/// Remote source connection, shared by Connect, which opens it, and Import, which reads
		/// through it; it stays open after a successful Connect.
		/// </summary>
		private SqlConnection conn=new SqlConnection();
		private System.ComponentModel.IContainer components = null;

		public frmImportTrnData()
		{
			// Required for Windows Form Designer support
			InitializeComponent();
		}

		private void frmImportTrnData_Load(object sender, System.EventArgs e)
		{
			// Both pickers start on the value from global.objmain.Get_SYSDATE, so by default the
			// range is that single day.
			dateTimePicker1.Value=global.objmain.Get_SYSDATE();
			dateTimePicker2.Value=global.objmain.Get_SYSDATE();

		}

		private void btnclose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void btnconnect_Click(object sender, System.EventArgs e)
		{
			// Each failure here, such as a bad login or an unreachable server, is shown as a
			// message, and Import stays disabled.
			try
			{
				// Fields are checked in screen order; the first empty one gets a message and
				// focus, and nothing is connected.
				if(txtserver.Text=="")
				{
					System.Windows.Forms.MessageBox.Show("Enter Server Name","Server");
					txtserver.Focus();
					return;
				}
				if(txtdatabase.Text=="")
				{
					System.Windows.Forms.MessageBox.Show("Enter Database Name","Database");
					txtdatabase.Focus();
					return;
				}
				if(txtuid.Text=="")
				{
					System.Windows.Forms.MessageBox.Show("Enter User Name","User Name");
					txtuid.Focus();
					return;
				}
				if(txtpwd.Text=="")
				{
					System.Windows.Forms.MessageBox.Show("Enter Password","Password");
					txtpwd.Focus();
					return;
				}
				// The builder quotes each part, so a value holding ';' or '=' stays inside its own
				// key instead of splitting the string.
				SqlConnectionStringBuilder csb = new SqlConnectionStringBuilder();
				csb.DataSource = txtserver.Text;
				csb.InitialCatalog = txtdatabase.Text;
				csb.UserID = txtuid.Text;
				csb.Password = txtpwd.Text;
				conn.ConnectionString = csb.ConnectionString;
				conn.Open();
				// Reached only when Open succeeds, so Import can assume conn is open.
				btnimport.Enabled=true;
			}
			catch(Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.Message.ToString(),"Error");
			}
		}

		/// <summary>
		/// Doubles each single quote so the value can sit inside a '...' literal, e.g. O'Brien
		/// becomes O''Brien. A DBNull column gives an empty string, so a NULL source value is
		/// written as ''.
		/// </summary>
		private static string SqlText(object value)
		{
			return value.ToString().Replace("'","''");
		}

		/// <summary>
		/// Runs a query on the given connection. Any error is passed on to the caller.
		/// </summary>
		private DataSet GetDataset(string strsql,SqlConnection conn)
		{

			// Because conn is already open, Fill uses it and leaves it open; the result is one
			// table, read later as Tables[0].
			SqlDataAdapter da=new SqlDataAdapter(strsql,conn);
			DataSet ds=new DataSet();
			da.Fill(ds);
			return ds;
		}

		/// <summary>
		/// Reads six remote tables, deletes the local range, then inserts the rows one by one. No
		/// transaction wraps the deletes and inserts, so an error partway through them leaves the
		/// range with only the rows inserted so far.
		/// </summary>
		private void btnimport_Click(object sender, System.EventArgs e)
		{
			try
			{
				// All six reads finish before any delete runs, so an error while reading leaves
				// the local tables unchanged. The '/' in the custom format is replaced by the
				// current culture's date separator, and both ends of the range are inclusive.
				DataSet myitems= GetDataset("Select * from POS_ITEM_TRN_HIS where DT>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"' and DT<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"'",conn);
				DataSet mydeviation= GetDataset("Select * from POS_ITEM_DEVIATION where DT>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"' and DT<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"'",conn);
				DataSet myorder= GetDataset("select * from POS_ORDER_TRN_HIS where DT>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"' and DT<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"' ",conn);
				DataSet mybill= GetDataset("select * from POS_BILL_TRN_HIS where DT>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"' and DT<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"' ",conn);
				DataSet mytax= GetDataset("select * from POS_TAX_TRN_HIS where DT>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"' and DT<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"' ",conn);
				DataSet myrec= GetDataset("select * from POS_REC_TRN_HIS where DT>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"' and DT<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"' ",conn);
				// Deletes and inserts go through global.ExecuteNonQuery, which takes no connection
				// argument, while the reads above use conn. The deleted range is the same text as
				// the read range, so re-running the import replaces rows rather than duplicating
				// them.
				global.ExecuteNonQuery("delete from POS_ITEM_TRN_HIS where DT>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"' and DT<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"'");
				global.ExecuteNonQuery("delete from POS_ORDER_TRN_HIS where DT>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"' and DT<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"'");
				global.ExecuteNonQuery("delete from POS_BILL_TRN_HIS where DT>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"' and DT<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"'");
				global.ExecuteNonQuery("delete from POS_TAX_TRN_HIS where DT>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"' and DT<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"'");
				global.ExecuteNonQuery("delete from POS_REC_TRN_HIS where DT>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"' and DT<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"'");
				global.ExecuteNonQuery("delete from POS_ITEM_DEVIATION where DT>='"+dateTimePicker1.Value.ToString("yyyy/MM/dd")+"' and DT<='"+dateTimePicker2.Value.ToString("yyyy/MM/dd")+"'");
				
				

				// Each row is sent as its own statement. Every value except the dates is written
				// as a quoted string, and the target column types are left to convert them.
				foreach(DataRow pr in myitems.Tables[0].Rows)
				{
					// DT is reformatted to date only, so any time part in the source is not kept.
					global.ExecuteNonQuery("Insert Into  POS_ITEM_TRN_HIS(PROPERTY_ID,POSID,DT,ORDER_NO,S_NO,ITEMID,ITEM_QTY,ITEM_RATE,ITEM_AMT,ITEM_DISC,ITEM_FLAG,ITEM_DISCTYP,TAXID,ITEM_REMARK,ITEM_TAX1,ITEM_TAX2,ITEM_TAX3,ITEM_TAX4,Order_Rate,TAX_TYPE,ITEM_TYP,MAIN_ITEM,GrpID,STS,COMP_TYPE) values('"+SqlText(pr["PROPERTY_ID"])+"','"+SqlText(pr["POSID"])+"'" +
							",'"+Convert.ToDateTime(pr["DT"]).ToString("yyyy/MM/dd")+"','"+SqlText(pr["ORDER_NO"])+"','"+SqlText(pr["S_NO"])+"','"+SqlText(pr["ITEMID"])+"'" +
							",'"+SqlText(pr["ITEM_QTY"])+"','"+SqlText(pr["ITEM_RATE"])+"','"+SqlText(pr["ITEM_AMT"])+"','"+SqlText(pr["ITEM_DISC"])+"'" +
							",'"+SqlText(pr["ITEM_FLAG"])+"','"+SqlText(pr["ITEM_DISCTYP"])+"','"+SqlText(pr["TAXID"])+"','"+SqlText(pr["ITEM_REMARK"])+"' " +
							",'"+SqlText(pr["ITEM_TAX1"])+"','"+SqlText(pr["ITEM_TAX2"])+"','"+SqlText(pr["ITEM_TAX3"])+"','"+SqlText(pr["ITEM_TAX4"])+"','"+SqlText(pr["Order_Rate"])+"'" +
							",'"+SqlText(pr["TAX_TYPE"])+"','"+SqlText(pr["ITEM_TYP"])+"','"+SqlText(pr["MAIN_ITEM"])+"','"+SqlText(pr["GrpID"])+"','"+SqlText(pr["STS"])+"','"+SqlText(pr["COMP_TYPE"])+"' )");
				}

				foreach(DataRow pr in mydeviation.Tables[0].Rows)
				{
					global.ExecuteNonQuery("Insert Into  POS_ITEM_DEVIATION(PROPERTY_ID,POSID,DT,ORDER_NO,S_NO,ITEMID,ITEM_DESC) values('"+SqlText(pr["PROPERTY_ID"])+"','"+SqlText(pr["POSID"])+"'" +
						",'"+Convert.ToDateTime(pr["DT"]).ToString("yyyy/MM/dd")+"','"+SqlText(pr["ORDER_NO"])+"','"+SqlText(pr["S_NO"])+"','"+SqlText(pr["ITEMID"])+"'" +
						",'"+SqlText(pr["ITEM_DESC"])+"' )");
				}


				// The order loop writes two dates: DT without a time and Time down to minutes, so
				// seconds are dropped.
				foreach(DataRow ppp in myorder.Tables[0].Rows)
				{
					global.ExecuteNonQuery("Insert Into  POS_ORDER_TRN_HIS(PROPERTY_ID,POSID,DT,ORDER_NO,Tbl,Stw,Room,Pax,STS,GUEST,Shift,Comp_Guest,C_No,Remark,Time,UID,AUID,Bill_No,Total) values('"+SqlText(ppp["PROPERTY_ID"])+"'" +
						",'"+SqlText(ppp["POSID"])+"','"+Convert.ToDateTime(ppp["DT"]).ToString("yyyy/MM/dd")+"','"+SqlText(ppp["ORDER_NO"])+"'" +
						",'"+SqlText(ppp["Tbl"])+"','"+SqlText(ppp["Stw"])+"','"+SqlText(ppp["Room"])+"','"+SqlText(ppp["Pax"])+"'" +
						",'"+SqlText(ppp["STS"])+"','"+SqlText(ppp["GUEST"])+"','"+SqlText(ppp["Shift"])+"'" +
						",'"+SqlText(ppp["Comp_Guest"])+"','"+SqlText(ppp["C_No"])+"','"+SqlText(ppp["Remark"])+"','"+Convert.ToDateTime(ppp["Time"]).ToString("yyyy/MM/dd HH:mm")+"','"+SqlText(ppp["UID"])+"'" +
						",'"+SqlText(ppp["AUID"])+"','"+SqlText(ppp["Bill_No"])+"','"+SqlText(ppp["Total"])+"' )");
				}

				// Rows are inserted in the same column order as listed; adding a column means
				// adding it both to the list and, at the same position, to the values.
				foreach(DataRow bil in mybill.Tables[0].Rows)
				{
					global.ExecuteNonQuery("Insert Into  POS_BILL_TRN_HIS(PROPERTY_ID,POSID,DT,BILL_NO,Taxable,NonTaxable,TAX1,TAX2,TAX3,TAX4,ROUNDOFF,TOTAL,STS,IPADD,SHIFT,Remark,Reason,UID,AUID,Time,GUEST,CARDNO,DISC,Gflag,BILL_TYP,SR_BILL,SUB_TOTAL,Tbl,Stw,Room,Pax,Tender) values" +
						"('"+SqlText(bil["PROPERTY_ID"])+"','"+SqlText(bil["POSID"])+"'" +
						",'"+Convert.ToDateTime(bil["DT"]).ToString("yyyy/MM/dd")+"','"+SqlText(bil["BILL_NO"])+"' " +
						",'"+SqlText(bil["Taxable"])+"'  " +
						",'"+SqlText(bil["NonTaxable"])+"'  " +
						",'"+SqlText(bil["TAX1"])+"' " +
						",'"+SqlText(bil["TAX2"])+"' " +
						",'"+SqlText(bil["TAX3"])+"'  " +
						",'"+SqlText(bil["TAX4"])+"'" +
						",'"+SqlText(bil["ROUNDOFF"])+"' " +
						",'"+SqlText(bil["TOTAL"])+"' " +
						",'"+SqlText(bil["STS"])+"' " +
						",'"+SqlText(bil["IPADD"])+"' " +
						",'"+SqlText(bil["SHIFT"])+"'  " +
						",'"+SqlText(bil["Remark"])+"'  " +
						",'"+SqlText(bil["Reason"])+"'  " +
						",'"+SqlText(bil["UID"])+"' " +
						",'"+SqlText(bil["AUID"])+"' " +
						",'"+Convert.ToDateTime(bil["Time"]).ToString("yyyy/MM/dd HH:mm")+"'  " +
						",'"+SqlText(bil["GUEST"])+"'  " +
						",'"+SqlText(bil["CARDNO"])+"' " +
						",'"+SqlText(bil["DISC"])+"'  " +
						",'"+SqlText(bil["Gflag"])+"' " +
						",'"+SqlText(bil["BILL_TYP"])+"' " +
						",'"+SqlText(bil["SR_BILL"])+"' " +
						",'"+SqlText(bil["SUB_TOTAL"])+"'  " +
						",'"+SqlText(bil["Tbl"])+"' " +
						",'"+SqlText(bil["Stw"])+"' " +
						",'"+SqlText(bil["Room"])+"' " +
						",'"+SqlText(bil["Pax"])+"'  " +
						",'"+SqlText(bil["Tender"])+"' )");

				}

				// Tax rows follow bills, but nothing here checks that each tax row's BILL_NO
				// exists among the inserted bills.
				foreach(DataRow tr in mytax.Tables[0].Rows)
				{
					global.ExecuteNonQuery("Insert Into  POS_TAX_TRN_HIS(PROPERTY_ID,POSID,DT,BILL_NO,TAXID,TAXONAMT,TAXAMT) values" +
						"('"+SqlText(tr["PROPERTY_ID"])+"','"+SqlText(tr["POSID"])+"'" +
						",'"+Convert.ToDateTime(tr["DT"]).ToString("yyyy/MM/dd")+"','"+SqlText(tr["BILL_NO"])+"' " +
						",'"+SqlText(tr["TAXID"])+"' " +
						",'"+SqlText(tr["TAXONAMT"])+"' " +
						",'"+SqlText(tr["TAXAMT"])+"'  )");
				}

				
				// SETT_DATE is written without a time, like DT, while the other columns go through
				// SqlText.
				foreach(DataRow rec in myrec.Tables[0].Rows)
				{
					global.ExecuteNonQuery("Insert Into  POS_REC_TRN_HIS(PROPERTY_ID,POSID,DT,BILL_NO,SETTID,Amount,SETT_TYP,GCODE,Gflag,CC_No,SETT_DATE,UID,IPADD,Remark,REF_NO,ROOM) values" +
						"('"+SqlText(rec["PROPERTY_ID"])+"','"+SqlText(rec["POSID"])+"'" +
						",'"+Convert.ToDateTime(rec["DT"]).ToString("yyyy/MM/dd")+"','"+SqlText(rec["BILL_NO"])+"' " +
						",'"+SqlText(rec["SETTID"])+"'  " +
						",'"+SqlText(rec["Amount"])+"' " +
						",'"+SqlText(rec["SETT_TYP"])+"'  " +
						",'"+SqlText(rec["GCODE"])+"'  " +
						",'"+SqlText(rec["Gflag"])+"'  " +
						",'"+SqlText(rec["CC_No"])+"' " +
						",'"+Convert.ToDateTime(rec["SETT_DATE"]).ToString("yyyy/MM/dd")+"'  " +
						",'"+SqlText(rec["UID"])+"'  " +
						",'"+SqlText(rec["IPADD"])+"' " +
						",'"+SqlText(rec["Remark"])+"'  " +
						",'"+SqlText(rec["REF_NO"])+"' " +
						",'"+SqlText(rec["ROOM"])+"' )");
				}

				// Shown only when every read, delete and insert has succeeded; any exception skips
				// it and shows its message instead.
				MessageBox.Show("Process Completed");
				


			}
			catch(Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.Message.ToString(),"Error");
			}
		}

		protected override void Dispose(bool disposing)
		{
			// InitializeComponent here never assigns components, so it stays null and the check
			// skips it.
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region InitializeComponent
		/// <summary>
		/// Builds the layout. Tab order runs server, database, user, password, Connect, the two
		/// dates, then Import and Close. btnimport starts disabled until Connect succeeds.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btnconnect = new System.Windows.Forms.Button();
			this.txtpwd = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.txtuid = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtdatabase = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtserver = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
			this.label6 = new System.Windows.Forms.Label();
			this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
			this.btnimport = new System.Windows.Forms.Button();
			this.btnclose = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.btnconnect);
			this.groupBox1.Controls.Add(this.txtpwd);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.txtuid);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.txtdatabase);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.txtserver);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Location = new System.Drawing.Point(6, 5);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(423, 193);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Server Detail";
			// 
			// btnconnect
			// 
			this.btnconnect.Location = new System.Drawing.Point(153, 157);
			this.btnconnect.Name = "btnconnect";
			this.btnconnect.Size = new System.Drawing.Size(75, 27);
			this.btnconnect.TabIndex = 4;
			this.btnconnect.Text = "Connect";
			this.btnconnect.UseVisualStyleBackColor = true;
			this.btnconnect.Click += new System.EventHandler(this.btnconnect_Click);
			// 
			// txtpwd
			// 
			this.txtpwd.Location = new System.Drawing.Point(128, 121);
			this.txtpwd.Name = "txtpwd";
			this.txtpwd.Size = new System.Drawing.Size(196, 25);
			this.txtpwd.TabIndex = 3;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(61, 125);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(64, 17);
			this.label4.TabIndex = 6;
			this.label4.Text = "Password";
			// 
			// txtuid
			// 
			this.txtuid.Location = new System.Drawing.Point(128, 89);
			this.txtuid.Name = "txtuid";
			this.txtuid.Size = new System.Drawing.Size(196, 25);
			this.txtuid.TabIndex = 2;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(59, 94);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(51, 17);
			this.label3.TabIndex = 4;
			this.label3.Text = "User ID";
			// 
			// txtdatabase
			// 
			this.txtdatabase.Location = new System.Drawing.Point(128, 57);
			this.txtdatabase.Name = "txtdatabase";
			this.txtdatabase.Size = new System.Drawing.Size(196, 25);
			this.txtdatabase.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(59, 62);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(63, 17);
			this.label2.TabIndex = 2;
			this.label2.Text = "Database";
			// 
			// txtserver
			// 
			this.txtserver.Location = new System.Drawing.Point(128, 25);
			this.txtserver.Name = "txtserver";
			this.txtserver.Size = new System.Drawing.Size(196, 25);
			this.txtserver.TabIndex = 0;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(59, 27);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(45, 17);
			this.label1.TabIndex = 0;
			this.label1.Text = "Server";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(70, 217);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(69, 17);
			this.label5.TabIndex = 1;
			this.label5.Text = "From Date";
			// 
			// dateTimePicker1
			// 
			this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dateTimePicker1.Location = new System.Drawing.Point(146, 214);
			this.dateTimePicker1.Name = "dateTimePicker1";
			this.dateTimePicker1.Size = new System.Drawing.Size(131, 25);
			this.dateTimePicker1.TabIndex = 5;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(71, 246);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(53, 17);
			this.label6.TabIndex = 3;
			this.label6.Text = "To Date";
			// 
			// dateTimePicker2
			// 
			this.dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dateTimePicker2.Location = new System.Drawing.Point(146, 246);
			this.dateTimePicker2.Name = "dateTimePicker2";
			this.dateTimePicker2.Size = new System.Drawing.Size(131, 25);
			this.dateTimePicker2.TabIndex = 6;
			// 
			// btnimport
			// 
			this.btnimport.Enabled = false;
			this.btnimport.Location = new System.Drawing.Point(113, 356);
			this.btnimport.Name = "btnimport";
			this.btnimport.Size = new System.Drawing.Size(96, 38);
			this.btnimport.TabIndex = 7;
			this.btnimport.Text = "Import";
			this.btnimport.UseVisualStyleBackColor = true;
			this.btnimport.Click += new System.EventHandler(this.btnimport_Click);
			// 
			// btnclose
			// 
			this.btnclose.Location = new System.Drawing.Point(211, 356);
			this.btnclose.Name = "btnclose";
			this.btnclose.Size = new System.Drawing.Size(96, 38);
			this.btnclose.TabIndex = 8;
			this.btnclose.Text = "Close";
			this.btnclose.UseVisualStyleBackColor = true;
			this.btnclose.Click += new System.EventHandler(this.btnclose_Click);
			// 
			// frmImportTrnData
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(435, 399);
			this.Controls.Add(this.btnclose);
			this.Controls.Add(this.btnimport);
			this.Controls.Add(this.dateTimePicker2);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.dateTimePicker1);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.groupBox1);
			this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Margin = new System.Windows.Forms.Padding(4);
			this.Name = "frmImportTrnData";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Import Trn Data";
			this.Load += new System.EventHandler(this.frmImportTrnData_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
