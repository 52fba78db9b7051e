/*
 * Lets the user pick options for an item sales report: a date range, a grouping (item, sub
 * category, category, kitchen or ticketing), detail or summary, and outlets from a checklist. The
 * caller sets ReportFlag before the form loads, and Load uses it to set the caption and show extra
 * options. Load then fills the outlet list, sets the dates from the system date, may lock them to
 * one day, and paints the buttons. The lookup helpers each run one parameterised query on the
 * shared connection conn and turn IDs into a description or a cost; those using ExecuteScalar or
 * ExecuteReader need conn already open.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Drawing.Imaging;
using static Restaurant.@global;

namespace Restaurant.Reports
{
	public partial class frmItemSalesReport : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.DateTimePicker dateTimePicker1;
		private System.Windows.Forms.DateTimePicker dateTimePicker2;
		private System.Windows.Forms.Button btnok;
		private System.Windows.Forms.Button btnclose;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton optKitchen;
		private System.Windows.Forms.RadioButton optGroup;
		private System.Windows.Forms.RadioButton optCategory;
		private System.Windows.Forms.RadioButton optItem;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnto;
		private System.Windows.Forms.Button btnfrom;
		private System.Windows.Forms.TextBox txtto;
		private System.Windows.Forms.TextBox txtfrom;
		private System.Windows.Forms.Label lblTo;
		private System.Windows.Forms.Label lblFrom;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.RadioButton optDetail;
		private System.Windows.Forms.RadioButton optSummary;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.CheckBox chcomboitem;
		private System.Windows.Forms.CheckBox chksummary;
		private System.Windows.Forms.CheckBox chkexcel;
		private System.Windows.Forms.RadioButton optticketing;
		/// <summary>
		/// Read only in Load, so it must be set before the form is shown: "T" and "M" change the
		/// caption, and "I" reveals the summary and combo-item checkboxes and possibly the
		/// ticketing option.
		/// </summary>
		public string ReportFlag = "";
		private System.Windows.Forms.CheckedListBox lstpos;
		private System.ComponentModel.IContainer components = null;
		public frmItemSalesReport()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		private void btnclose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		/// <summary>
		/// Paints vertical gradient bitmaps as button backgrounds, themed colours for OK and red to
		/// dark red for Close; both bitmaps take btnclose's size.
		/// </summary>
		private void ColorButton()
		{
			Bitmap bmp_voucher = new Bitmap(btnclose.Width, btnclose.Height);
			using (Graphics graph = Graphics.FromImage(bmp_voucher))
			{
				Rectangle ImageSize_voucher = new Rectangle(0, 0, bmp_voucher.Width, bmp_voucher.Height);
				using (System.Drawing.Drawing2D.LinearGradientBrush linerGrBrush = new System.Drawing.Drawing2D.LinearGradientBrush(ImageSize_voucher, objmain.Get_btnbackcolor1(), objmain.Get_btnbackcolor2(), System.Drawing.Drawing2D.LinearGradientMode.Vertical))
				{
					graph.FillRectangle(linerGrBrush, ImageSize_voucher);
				}
			}
			btnok.BackgroundImage = bmp_voucher;
			btnok.ForeColor = objmain.Get_btnForecolor();

			Bitmap bmp_cardclose = new Bitmap(btnclose.Width, btnclose.Height);
			using (System.Drawing.Graphics graph = System.Drawing.Graphics.FromImage(bmp_cardclose))
			{
				Rectangle ImageSize_Cardclose = new Rectangle(0, 0, bmp_cardclose.Width, bmp_cardclose.Height);
				using (System.Drawing.Drawing2D.LinearGradientBrush linerGrBrush = new System.Drawing.Drawing2D.LinearGradientBrush(ImageSize_Cardclose, System.Drawing.Color.Red, System.Drawing.Color.DarkRed, System.Drawing.Drawing2D.LinearGradientMode.Vertical))
				{
					graph.FillRectangle(linerGrBrush, ImageSize_Cardclose);
				}
			}
			btnclose.BackgroundImage = bmp_cardclose;
			btnclose.ForeColor = System.Drawing.Color.White;
		}

		private void frmItemSalesReport_Load(object sender, System.EventArgs e)
		{
			setFormLabel(this);
			// These checks are separate ifs, so any value other than "T", "M" or "I" keeps the
			// designer caption and leaves the extra controls as designed.
			if (ReportFlag == "T")
			{
				this.Text = "Item Wise Tax Collection";
			}
			if (ReportFlag == "M")
			{
				this.Text = "Item Profit Analysis Report";
			}
			if (ReportFlag == "I")
			{
				chksummary.Visible = true;
				chcomboitem.Visible = true;
				string strchk = "select * from Pos_Pos_Mst where POS_TYP='7'";
				DataSet dschk = GetDataset(strchk, "tbl");
				// The loop body runs once per matching row, so the ticketing option appears only
				// when at least one outlet has POS_TYP '7'.
				foreach (DataRow drchkitems in dschk.Tables[0].Rows)
				{
					optticketing.Visible = true;
				}
			}
			//********************ADDED TO FILL LIST BOX Of POS CODE WITH POS DESCRIPTION
			SqlDataAdapter sqldaitems = new SqlDataAdapter("select ID,POS_DESC from POS_POS_MST order by ID", conn);
			DataTable dtitems = new DataTable();
			sqldaitems.Fill(dtitems);
			// Only the POS_DESC text is added, in ID order; the IDs themselves are not stored with
			// the list items.
			foreach (DataRow dr in dtitems.Rows)
			{
				lstpos.Items.Add(dr["POS_DESC"].ToString());
			}
			// Starts the range on the first day of the current system month, e.g. a system date in
			// mid-March gives 1 March up to that date, whatever the culture's date order.
			dateTimePicker1.Value = new DateTime(Convert.ToDateTime(objmain.Get_SYSDATE()).Year, Convert.ToDateTime(objmain.Get_SYSDATE()).Month, 1);
			// The end of the range is the system date itself, set after the start so the start
			// stays on the 1st.
			dateTimePicker2.Value = objmain.Get_SYSDATE();
			if (!(objmain.Get_AdminRights()))
			{
				// Non-admin users lacking this right get both pickers disabled and the start
				// pulled up to the end, so the range shrinks to the single system date.
				if (objmain.Get_UserRight(objmain.GetUID(), "RD", "S", "AD") == false)
				{
					dateTimePicker1.Enabled = false;
					dateTimePicker2.Enabled = false;
					dateTimePicker1.Value = dateTimePicker2.Value;
				}
			}
			// Operation types "O" and "G" only rename the kitchen option; its CheckedChanged
			// handler still writes the kitchen labels.
			if (objmain.Get_OperationType() == "O" || objmain.Get_OperationType() == "G" ) optKitchen.Text = "Genre Wise";
			if (objmain.Get_AdminRights() == false)
			{
				// The global ReportDateLock setting applies the same single-day lock on its own,
				// even to users who passed the rights check above.
				if (ReportDateLock)
				{
					dateTimePicker1.Enabled = false;
					dateTimePicker2.Enabled = false;
					dateTimePicker1.Value = dateTimePicker2.Value; ;
				}
			}
			ColorButton();
		}

		private void frmItemSalesReport_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// A failure while building or using the gradient brush is swallowed, so the 10 pixel
			// outset border below is still drawn.
			try
			{
				using (System.Drawing.Drawing2D.LinearGradientBrush myBrush = new System.Drawing.Drawing2D.LinearGradientBrush(
						   this.ClientRectangle, objmain.Get_FormBackColor1(), objmain.Get_FormBackColor2(),
						   90f))
				{
					e.Graphics.FillRectangle(myBrush, this.ClientRectangle);
				}
			}
			catch { }
			ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle,
							  SystemColors.ControlDarkDark, 10, ButtonBorderStyle.Outset,
							  SystemColors.ControlDarkDark, 10, ButtonBorderStyle.Outset,
							  SystemColors.ControlDarkDark, 10, ButtonBorderStyle.Outset,
							  SystemColors.ControlDarkDark, 10, ButtonBorderStyle.Outset);
		}

		private void optItem_CheckedChanged(object sender, System.EventArgs e)
		{
			// Each option fires CheckedChanged both when it gains and when it loses the check;
			// acting only on Checked keeps the labels matched to the selected option.
			if (optItem.Checked)
			{
				lblFrom.Text = "From Item";
				lblTo.Text = "TO Item";
			}
		}

		private void optCategory_CheckedChanged(object sender, System.EventArgs e)
		{
			if (optCategory.Checked)
			{
				lblFrom.Text = "From Sub Category";
				lblTo.Text = "TO Sub Category";
			}
		}

		private void optGroup_CheckedChanged(object sender, System.EventArgs e)
		{
			if (optGroup.Checked)
			{
				lblFrom.Text = "From Category";
				lblTo.Text = "TO Category";
			}
		}

		private void optKitchen_CheckedChanged(object sender, System.EventArgs e)
		{
			if (optKitchen.Checked)
			{
				lblFrom.Text = "From Kitchen";
				lblTo.Text = "TO Kitchen";
			}
		}
		/// <summary>
		/// Returns the outlet description for an ID; a null code is sent as an empty string.
		/// </summary>
		private string findposname(string code)
		{
			SqlCommand cmdspname = new SqlCommand();
			cmdspname.CommandText = "Select POS_DESC from POS_POS_MST where ID=@id";
			cmdspname.Parameters.AddWithValue("@id", code ?? "");
			cmdspname.Connection = conn;
			string strposdesc = cmdspname.ExecuteScalar().ToString();
			return strposdesc;
		}
		private string findgroupname(string item)
		{
			string strGenreid = "";
			SqlCommand cmdgnemldr = new SqlCommand();
			cmdgnemldr.CommandText = "select grp_desc from POS_GROUP_MST c where c.ID=@id";
			cmdgnemldr.Parameters.AddWithValue("@id", item ?? "");
			cmdgnemldr.Connection = conn;
			// The reader and command are disposed before returning so conn has no open reader left
			// for the next query on it.
			SqlDataReader sqlgenr = cmdgnemldr.ExecuteReader();
			// Only the first row is read; an unknown ID gives an empty string.
			if (sqlgenr.Read())
			{
				strGenreid = sqlgenr["grp_Desc"].ToString();
			}
			sqlgenr.Dispose();
			cmdgnemldr.Dispose();
			return (strGenreid);
		}
		private string findcategoryname(string item)
		{
			string strcuisneid = "";
			SqlCommand cmdcuismldr = new SqlCommand();
			// Joins the item to the category master via CATID, so an unknown item or one with no
			// matching category returns an empty string.
			cmdcuismldr.CommandText = "select cat_desc from POS_ITEM_MST a,POS_CAT_MST b where a.CATID =b.ID " + " and a.ID=@id";
			cmdcuismldr.Parameters.AddWithValue("@id", item ?? "");
			cmdcuismldr.Connection = conn;
			SqlDataReader sqlcuis = cmdcuismldr.ExecuteReader();
			if (sqlcuis.Read())
			{
				strcuisneid = sqlcuis["cat_desc"].ToString();
			}
			sqlcuis.Dispose();
			cmdcuismldr.Dispose();
			return (strcuisneid);
		}
		private string findkitchenname(string item)
		{
			string strkitchenid = "";
			SqlCommand cmdcuismldr = new SqlCommand();
			// Same pattern as the category lookup but through KITID and the kitchen master.
			cmdcuismldr.CommandText = "select kit_desc from POS_ITEM_MST a,POS_kit_MST b where a.KITID =b.ID " + " and a.ID=@id";
			cmdcuismldr.Parameters.AddWithValue("@id", item ?? "");
			cmdcuismldr.Connection = conn;
			SqlDataReader sqlcuis = cmdcuismldr.ExecuteReader();
			if (sqlcuis.Read())
			{
				strkitchenid = sqlcuis["kit_desc"].ToString();
			}
			sqlcuis.Dispose();
			cmdcuismldr.Dispose();
			return (strkitchenid);
		}

		/// <summary>
		/// Finds the description recorded for one order line, identified by outlet, date, order
		/// number and serial number.
		/// </summary>
		private string finditemname(string orderno, string itemid, string pos, DateTime dt, string sno)
		{
			string strItemdesc = "";
			string strMLdr;
			strMLdr = "select Item_Desc from Pos_Item_Deviation where Posid=@pos and dt=@dt and Order_No=@orderno and s_No=@sno ";
			SqlCommand cmdMLdr = new SqlCommand(strMLdr, conn);
			cmdMLdr.Parameters.AddWithValue("@pos", pos ?? "");
			// The date is sent as a date-only string in yyyy/MM/dd form, so any time of day in dt
			// is dropped.
			cmdMLdr.Parameters.AddWithValue("@dt", Convert.ToDateTime(dt).ToString("yyyy/MM/dd"));
			cmdMLdr.Parameters.AddWithValue("@orderno", orderno ?? "");
			cmdMLdr.Parameters.AddWithValue("@sno", sno ?? "");
			SqlDataAdapter sqldaMLdr = new SqlDataAdapter(cmdMLdr);
			DataSet dsMLdr = new DataSet();
			sqldaMLdr.Fill(dsMLdr, "tbl");
			// If several rows match, each overwrites the last, so the final row's description is
			// returned; no rows gives an empty string.
			foreach (DataRow drItem in dsMLdr.Tables[0].Rows)
			{

				strItemdesc = drItem["Item_Desc"].ToString();
			}
			return strItemdesc;
		}

		/// <summary>
		/// Cost of what the outlet sold of the item between the two dates (orders not cancelled),
		/// at its recipe cost: the quantity sold times its ingredients' quantity times rate.
		/// </summary>
		private double findCostPrice(string posCode, string itemCode, DateTime from, DateTime to)
		{
			// The recipe sum is per unit and is multiplied by the total quantity, and either part
			// being absent gives 0. Example: 12 sold with ingredients 0.2 at 50 and 1 at 5 gives
			// 12 × (10 + 5) = 180. Orders with status C in the same outlet and date range are
			// excluded.
			SqlCommand cmd = new SqlCommand("select coalesce(sum(a.ITEM_QTY),0)*coalesce((select sum(INV_Qty*Rate) from POS_INGREDIENT_MASTER where SAL_CODE=@item),0) from POS_ITEM_TRN_DATA a" +
				" where a.POSID=@pos and a.ITEMID=@item and a.DT>=@from and a.DT<=@to and a.Order_No not in(Select Order_No from POS_ORDER_TRN_DATA b where b.sts='C' and b.POSID=@pos and b.DT>=@from and b.DT<=@to)", conn);
			cmd.Parameters.AddWithValue("@pos", posCode);
			cmd.Parameters.AddWithValue("@item", itemCode);
			// Both bounds are truncated to midnight before being compared with DT.
			cmd.Parameters.AddWithValue("@from", from.Date);
			cmd.Parameters.AddWithValue("@to", to.Date);
			return Convert.ToDouble(cmd.ExecuteScalar());
		}
	}
}
