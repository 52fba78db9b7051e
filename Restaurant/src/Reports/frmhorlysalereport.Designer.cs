using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Restaurant.Reports
{
	public class frmhorlysalereport : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnposhelp;
		private System.Windows.Forms.ComboBox cbopos;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button btnclose;
		private System.Windows.Forms.Button btnok;
		private System.Windows.Forms.DateTimePicker dateTimePicker2;
		private System.Windows.Forms.DateTimePicker dateTimePicker1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton opttimeslot;
		private System.Windows.Forms.RadioButton opthourly;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.RadioButton optsummary;
		private System.Windows.Forms.RadioButton optdetail;
		private System.Windows.Forms.RadioButton optcategory;
		private System.ComponentModel.IContainer components = null;

		//Form overrides dispose to clean up the component list.
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		public frmhorlysalereport()
		{
			InitializeComponent();
		}

		private void frmhorlysalereport_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			try {

        using (var _LinearGradientBrush =
        new System.Drawing.Drawing2D.LinearGradientBrush(ClientRectangle, global.objmain.Get_FormBackColor1(), global.objmain.Get_FormBackColor2(), 90f))
          e.Graphics.FillRectangle(_LinearGradientBrush, ClientRectangle);
      } catch {
			}

			ControlPaint.DrawBorder(e.Graphics,
				ClientRectangle, SystemColors.ControlDarkDark, 10, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 10, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 10, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 10, ButtonBorderStyle.Outset);
		}
    #region "COLORBUTTON"

    private void ColorButton()
    {
      Bitmap objBmpImage = new Bitmap(btnclose.Width, btnclose.Height);

      using (Graphics objGraphics = Graphics.FromImage(objBmpImage))
      {
        Rectangle objRectImg = new Rectangle(0, 0, objBmpImage.Width, objBmpImage.Height);

        using (System.Drawing.Drawing2D.LinearGradientBrush LnrGrBrush = new System.Drawing.Drawing2D.LinearGradientBrush(objRectImg, global.objmain.Get_btnbackcolor1(), global.objmain.Get_btnbackcolor2(), System.Drawing.Drawing2D.LinearGradientMode.Vertical))
          objGraphics.FillRectangle(LnrGrBrush, objRectImg);
      }

      btnok.BackgroundImage = objBmpImage;
      btnok.ForeColor = global.objmain.Get_btnForecolor();

      Bitmap objBmpImage1 = new Bitmap(btnclose.Width, btnclose.Height);
 

      using (Graphics objGraphics1 = Graphics.FromImage(objBmpImage1))
      {
        Rectangle objRectImg = new Rectangle(0, 0, objBmpImage1.Width, objBmpImage1.Height);

        using (System.Drawing.Drawing2D.LinearGradientBrush LnrGrBrush1 = new System.Drawing.Drawing2D.LinearGradientBrush(objRectImg, Color.Red, Color.DarkRed, System.Drawing.Drawing2D.LinearGradientMode.Vertical))

          objGraphics1.FillRectangle(LnrGrBrush1, objRectImg);
      }
      btnclose.BackgroundImage = objBmpImage1;
      btnclose.ForeColor = Color.White;
    }


    #endregion

    private void frmhorlysalereport_Load(object sender, EventArgs e)
    {
      System.Data.SqlClient.SqlDataAdapter da = new System.Data.SqlClient.SqlDataAdapter("select ID,POS_DESC from POS_POS_MST order by ID",global.conn);
      DataTable dt = new DataTable();
      da.Fill(dt);
      cbopos.DataSource = dt;
      cbopos.DisplayMember = "POS_DESC";
      cbopos.ValueMember = "ID";
      cbopos.Text = "";
      dateTimePicker1.Value = new DateTime(Convert.ToDateTime(global.objmain.Get_SYSDATE()).Year, Convert.ToDateTime(global.objmain.Get_SYSDATE()).Month, 1);

       dateTimePicker2.Value = global.objmain.Get_SYSDATE();
      ColorButton();
    }

		private void btnclose_Click(object sender, System.EventArgs e)
		{
			Close();
		}

    private string findcatname(string id)
    {
      string stmt = "";
      DataSet ds = GetQueryDataset("select Grp_Desc from POS_Group_Mst where ID=@p0", id);
      foreach (DataRow dr in ds.Tables[0].Rows)
      {
        stmt = dr[0].ToString();
      }
      return stmt;
    }

    private DataSet GetQueryDataset(string query, params object[] values)
    {
      System.Data.SqlClient.SqlDataAdapter da = new System.Data.SqlClient.SqlDataAdapter(query, global.conn);
      for (Int32 p = 0; p < values.Length; p++)
      {
        da.SelectCommand.Parameters.AddWithValue("@p" + p.ToString(), values[p]);
      }
      DataSet ds = new DataSet();
      da.Fill(ds, "tbl");
      return ds;
    }

    private void btnok_Click(object sender, System.EventArgs e)
    {
      try
      {
        if (opthourly.Checked == true)
        {
          DataTable dt = new DataTable("HorlySale");
          dt.Columns.Add("DT", Type.GetType("System.DateTime"));
          dt.Columns.Add("BillNo", Type.GetType("System.String"));
          dt.Columns.Add("Amount", Type.GetType("System.Double"));
          dt.Columns.Add("int1", Type.GetType("System.Int32"));
          dt.Columns.Add("str", Type.GetType("System.String"));
          DataSet ds = new DataSet();
          if (cbopos.Text == "")
          {
            ds = GetQueryDataset("select * from POS_BILL_TRN_DATA where DT>=@p0 and DT<=@p1 and STS not in('C','Q')", dateTimePicker1.Value.ToString("yyyy/MM/dd"), dateTimePicker2.Value.ToString("yyyy/MM/dd"));
          }
          else
          {
            ds = GetQueryDataset("select * from POS_BILL_TRN_DATA where POSID=@p0 and DT>=@p1 and DT<=@p2 and STS not in('C','Q')", cbopos.SelectedValue.ToString(), dateTimePicker1.Value.ToString("yyyy/MM/dd"), dateTimePicker2.Value.ToString("yyyy/MM/dd"));
          }
          Int32 i = 0;
          string stmt = "";
          foreach (DataRow dr in ds.Tables[0].Rows)
          {
            if (DateTime.ParseExact(Convert.ToDateTime(dr["Time"]).ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture) >= DateTime.ParseExact(Convert.ToDateTime("00:00").ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture) && DateTime.ParseExact(Convert.ToDateTime(dr["Time"]).ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture) <= DateTime.ParseExact(Convert.ToDateTime("01:00").ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture))
            {
              i = 0;
              stmt = "00:00 - 01:00";
            }
            else if (DateTime.ParseExact(Convert.ToDateTime(dr["Time"]).ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture) > DateTime.ParseExact(Convert.ToDateTime("01:00").ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture) && DateTime.ParseExact(Convert.ToDateTime(dr["Time"]).ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture) <= DateTime.ParseExact(Convert.ToDateTime("02:00").ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture))
            {
              i = 1;
              stmt = "01:00 - 02:00";
            }
            else if (DateTime.ParseExact(Convert.ToDateTime(dr["Time"]).ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture) > DateTime.ParseExact(Convert.ToDateTime("02:00").ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture) && DateTime.ParseExact(Convert.ToDateTime(dr["Time"]).ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture) <= DateTime.ParseExact(Convert.ToDateTime("03:00").ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture))
            {
              i = 2;
              stmt = "02:00 - 03:00";
            }
            else if (DateTime.ParseExact(Convert.ToDateTime(dr["Time"]).ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture) > DateTime.ParseExact(Convert.ToDateTime("03:00").ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture) && DateTime.ParseExact(Convert.ToDateTime(dr["Time"]).ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture) <= DateTime.ParseExact(Convert.ToDateTime("04:00").ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture))
            {
              i = 3;
              stmt = "03:00 - 04:00";
            }
            else if (DateTime.ParseExact(Convert.ToDateTime(dr["Time"]).ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture) > DateTime.ParseExact(Convert.ToDateTime("04:00").ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture) && DateTime.ParseExact(Convert.ToDateTime(dr["Time"]).ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture) <= DateTime.ParseExact(Convert.ToDateTime("05:00").ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture))
            {
              i = 4;
              stmt = "04:00 - 05:00";
            }
            else if (DateTime.ParseExact(Convert.ToDateTime(dr["Time"]).ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture) > DateTime.ParseExact(Convert.ToDateTime("05:00").ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture) && DateTime.ParseExact(Convert.ToDateTime(dr["Time"]).ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture) <= DateTime.ParseExact(Convert.ToDateTime("06:00").ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture))
            {
              i = 5;
              stmt = "05:00 - 06:00";
            }
            else if (DateTime.ParseExact(Convert.ToDateTime(dr["Time"]).ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture) > DateTime.ParseExact(Convert.ToDateTime("06:00").ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture) && DateTime.ParseExact(Convert.ToDateTime(dr["Time"]).ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture) <= DateTime.ParseExact(Convert.ToDateTime("07:00").ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture))
            {
              i = 6;
              stmt = "06:00 - 07:00";
            }
            else if (DateTime.ParseExact(Convert.ToDateTime(dr["Time"]).ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture) > DateTime.ParseExact(Convert.ToDateTime("07:00").ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture) && DateTime.ParseExact(Convert.ToDateTime(dr["Time"]).ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture) <= DateTime.ParseExact(Convert.ToDateTime("08:00").ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture))
            {
              i = 7;
              stmt = "07:00 - 08:00";
            }
            else if (DateTime.ParseExact(Convert.ToDateTime(dr["Time"]).ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture) > DateTime.ParseExact(Convert.ToDateTime("08:00").ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture) && DateTime.ParseExact(Convert.ToDateTime(dr["Time"]).ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture) <= DateTime.ParseExact(Convert.ToDateTime("09:00").ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture))
            {
              i = 8;
              stmt = "08:00 - 09:00";
            }
            else if (DateTime.ParseExact(Convert.ToDateTime(dr["Time"]).ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture) > DateTime.ParseExact(Convert.ToDateTime("09:00").ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture) && DateTime.ParseExact(Convert.ToDateTime(dr["Time"]).ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture) <= DateTime.ParseExact(Convert.ToDateTime("10:00").ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture))
            {
              i = 9;
              stmt = "09:00 - 10:00";
            }
            else if (DateTime.ParseExact(Convert.ToDateTime(dr["Time"]).ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture) > DateTime.ParseExact(Convert.ToDateTime("10:00").ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture) && DateTime.ParseExact(Convert.ToDateTime(dr["Time"]).ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture) <= DateTime.ParseExact(Convert.ToDateTime("11:00").ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture))
            {
              i = 10;
              stmt = "10:00 - 11:00";
            }
            else if (DateTime.ParseExact(Convert.ToDateTime(dr["Time"]).ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture) > DateTime.ParseExact(Convert.ToDateTime("11:00").ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture) && DateTime.ParseExact(Convert.ToDateTime(dr["Time"]).ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture) <= DateTime.ParseExact(Convert.ToDateTime("12:00").ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture))
            {
              i = 11;
              stmt = "11:00 - 12:00";
            }
            else if (DateTime.ParseExact(Convert.ToDateTime(dr["Time"]).ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture) > DateTime.ParseExact(Convert.ToDateTime("12:00").ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture) && DateTime.ParseExact(Convert.ToDateTime(dr["Time"]).ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture) <= DateTime.ParseExact(Convert.ToDateTime("13:00").ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture))
            {
              i = 12;
              stmt = "12:00 - 13:00";
            }
            else if (DateTime.ParseExact(Convert.ToDateTime(dr["Time"]).ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture) > DateTime.ParseExact(Convert.ToDateTime("13:00").ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture) && DateTime.ParseExact(Convert.ToDateTime(dr["Time"]).ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture) <= DateTime.ParseExact(Convert.ToDateTime("14:00").ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture))
            {
              i = 13;
              stmt = "13:00 - 14:00";
            }
            else if (DateTime.ParseExact(Convert.ToDateTime(dr["Time"]).ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture) > DateTime.ParseExact(Convert.ToDateTime("14:00").ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture) && DateTime.ParseExact(Convert.ToDateTime(dr["Time"]).ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture) <= DateTime.ParseExact(Convert.ToDateTime("15:00").ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture))
            {
              i = 14;
              stmt = "14:00 - 15:00";
            }
            else if (DateTime.ParseExact(Convert.ToDateTime(dr["Time"]).ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture) > DateTime.ParseExact(Convert.ToDateTime("15:00").ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture) && DateTime.ParseExact(Convert.ToDateTime(dr["Time"]).ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture) <= DateTime.ParseExact(Convert.ToDateTime("16:00").ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture))
            {
              i = 15;
              stmt = "15:00 - 16:00";
            }
            else if (DateTime.ParseExact(Convert.ToDateTime(dr["Time"]).ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture) > DateTime.ParseExact(Convert.ToDateTime("16:00").ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture) && DateTime.ParseExact(Convert.ToDateTime(dr["Time"]).ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture) <= DateTime.ParseExact(Convert.ToDateTime("17:00").ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture))
            {
              i = 16;
              stmt = "16:00 - 17:00";
            }
            else if (DateTime.ParseExact(Convert.ToDateTime(dr["Time"]).ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture) > DateTime.ParseExact(Convert.ToDateTime("17:00").ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture) && DateTime.ParseExact(Convert.ToDateTime(dr["Time"]).ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture) <= DateTime.ParseExact(Convert.ToDateTime("18:00").ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture))
            {
              i = 17;
              stmt = "17:00 - 18:00";
            }
            else if (DateTime.ParseExact(Convert.ToDateTime(dr["Time"]).ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture) > DateTime.ParseExact(Convert.ToDateTime("18:00").ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture) && DateTime.ParseExact(Convert.ToDateTime(dr["Time"]).ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture) <= DateTime.ParseExact(Convert.ToDateTime("19:00").ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture))
            {
              i = 18;
              stmt = "18:00 - 19:00";
            }
            else if (DateTime.ParseExact(Convert.ToDateTime(dr["Time"]).ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture) > DateTime.ParseExact(Convert.ToDateTime("19:00").ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture) && DateTime.ParseExact(Convert.ToDateTime(dr["Time"]).ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture) <= DateTime.ParseExact(Convert.ToDateTime("20:00").ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture))
            {
              i = 19;
              stmt = "19:00 - 20:00";
            }
            else if (DateTime.ParseExact(Convert.ToDateTime(dr["Time"]).ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture) > DateTime.ParseExact(Convert.ToDateTime("20:00").ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture) && DateTime.ParseExact(Convert.ToDateTime(dr["Time"]).ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture) <= DateTime.ParseExact(Convert.ToDateTime("21:00").ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture))
            {
              i = 20;
              stmt = "20:00 - 21:00";
            }
            else if (DateTime.ParseExact(Convert.ToDateTime(dr["Time"]).ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture) > DateTime.ParseExact(Convert.ToDateTime("21:00").ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture) && DateTime.ParseExact(Convert.ToDateTime(dr["Time"]).ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture) <= DateTime.ParseExact(Convert.ToDateTime("22:00").ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture))
            {
              i = 21;
              stmt = "21:00 - 22:00";
            }
            else if (DateTime.ParseExact(Convert.ToDateTime(dr["Time"]).ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture) > DateTime.ParseExact(Convert.ToDateTime("22:00").ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture) && DateTime.ParseExact(Convert.ToDateTime(dr["Time"]).ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture) <= DateTime.ParseExact(Convert.ToDateTime("23:00").ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture))
            {
              i = 22;
              stmt = "22:00 - 23:00";
            }
            else if (DateTime.ParseExact(Convert.ToDateTime(dr["Time"]).ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture) > DateTime.ParseExact(Convert.ToDateTime("23:00").ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture) && DateTime.ParseExact(Convert.ToDateTime(dr["Time"]).ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture) <= DateTime.ParseExact(Convert.ToDateTime("23:59").ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture))
            {
              i = 23;
              stmt = "23:00 - 24:00";
            }
            DataRow dr1 = dt.NewRow();
            dr1["DT"] = Convert.ToDateTime(dr["DT"]).ToString("yyyy/MM/dd");
            dr1["BillNo"] = dr["Bill_No"].ToString();
            dr1["Amount"] = Convert.ToDouble(dr["Total"]);
            dr1["int1"] = i;
            dr1["str"] = stmt;
            dt.Rows.Add(dr1);
          }
          CrystalDecisions.CrystalReports.Engine.ReportDocument objRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
          if (optdetail.Checked == true)
            objRpt = new POS_Hourly_Sale_Bill_Old();
          else
            objRpt = new POS_Hourly_Sale_Consol_old();
          objRpt.SetDataSource(dt);
          System.Data.SqlClient.SqlDataAdapter daC = new System.Data.SqlClient.SqlDataAdapter("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", global.conn);
          DataSet dsC = new DataSet();
          daC.Fill(dsC);
          objRpt.Subreports[0].SetDataSource(dsC.Tables[0]);
          objRpt.DataDefinition.FormulaFields["hd"].Text = "'Hourly Sale Report from " + dateTimePicker1.Value.ToString("dd/MM/yyyy") + " to " + dateTimePicker2.Value.ToString("dd/MM/yyyy") +"'";
          global.objmain.showReportViewer(objRpt);


        }
        else
        {
          string[,] time =new string[0,0]; 
          Int32 row = 0;
          DataSet ldss = global.GetDataset("select * from POS_Time_Slot order by From_Time", "tbl");
          if (ldss.Tables[0].Rows.Count > 0)
          {
            time = new string[ldss.Tables[0].Rows.Count, 4];
            row = ldss.Tables[0].Rows.Count;
          }
          Int32 iii = 0;
          foreach (DataRow dr in ldss.Tables[0].Rows)
          {
            time[iii, 0] = iii.ToString();
            time[iii, 1] = dr["S_Name"].ToString();
            time[iii, 2] = dr["From_Time"].ToString();
            time[iii, 3] = dr["To_Time"].ToString();
            iii++;
          }
          if (optcategory.Checked == true)
          {
            DataTable dt = new DataTable("CategorySale");
            dt.Columns.Add("Category", Type.GetType("System.String"));
            dt.Columns.Add("Amount", Type.GetType("System.Double"));
            dt.Columns.Add("int1", Type.GetType("System.Int32"));
            dt.Columns.Add("str", Type.GetType("System.String"));
            DataSet ds = new DataSet();
            if (cbopos.Text == "")
            {
              ds = GetQueryDataset("select * from POS_BILL_TRN_DATA where DT>=@p0 and DT<=@p1 and STS not in('C','Q')", dateTimePicker1.Value.ToString("yyyy/MM/dd"), dateTimePicker2.Value.ToString("yyyy/MM/dd"));
            }
            else
            {
              ds = GetQueryDataset("select * from POS_BILL_TRN_DATA where POSID=@p0 and DT>=@p1 and DT<=@p2 and STS not in('C','Q')", cbopos.SelectedValue.ToString(), dateTimePicker1.Value.ToString("yyyy/MM/dd"), dateTimePicker2.Value.ToString("yyyy/MM/dd"));
            }
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
              string ttt = "";
              Int32 i = 0;
              for (Int32 ii = 0; ii <= row - 1; ii++)
              {
                if (DateTime.ParseExact(Convert.ToDateTime(dr["Time"]).ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture) >= DateTime.ParseExact(Convert.ToDateTime(time[ii, 2]).ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture) && DateTime.ParseExact(Convert.ToDateTime(dr["Time"]).ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture) <= DateTime.ParseExact(Convert.ToDateTime(time[ii, 3]).ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture))
                {
                  i = ii;
                  ttt = time[ii, 1];
                }
                else  if (ii == row - 1 && ttt == "")
                {
                  i = ii;
                  ttt = time[ii, 1];
                }
              }
              DataSet ds1 = GetQueryDataset("select sum(ITEM_QTY*ITEM_RATE-ITEM_QTY*ITEM_RATE*ITEM_DISC/100) as Amt,GRPID from POS_ITEM_TRN_DATA where Order_No in(Select Order_No from POS_ORDER_TRN_DATA where DT=@p0 and Bill_No=@p1 and posid=@p2) and DT=@p0 and POSID=@p2 group by GRPID", Convert.ToDateTime(dr["DT"]).ToString("yyyy/MM/dd"), dr["Bill_No"].ToString(), dr["POSID"].ToString());
              foreach (DataRow dr1 in ds1.Tables[0].Rows)
              {
                DataRow dr2 = dt.NewRow();
                dr2["Category"] = findcatname(dr1["GRPID"].ToString());
                dr2["Amount"] = Convert.ToDouble(dr1["Amt"]);
                dr2["int1"] = i;
                dr2["str"] = ttt;
                dt.Rows.Add(dr2);
              }
            }
            CrystalDecisions.CrystalReports.Engine.ReportDocument objRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
            objRpt = new POS_Time_Slot_Wise_Category();
            objRpt.SetDataSource(dt);
            System.Data.SqlClient.SqlDataAdapter daC = new System.Data.SqlClient.SqlDataAdapter("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", global.conn);
            DataSet dsC = new DataSet();
            daC.Fill(dsC);
            objRpt.Subreports[0].SetDataSource(dsC.Tables[0]);
            objRpt.DataDefinition.FormulaFields["hd"].Text = "'Time Slot Wise Sale Report from " + dateTimePicker1.Value.ToString("dd/MM/yyyy") + " to " + dateTimePicker2.Value.ToString("dd/MM/yyyy") + "'";
            global.objmain.showReportViewer(objRpt);
          }
          else
          {
            DataTable dt = new DataTable("HorlySale");
            dt.Columns.Add("DT", Type.GetType("System.DateTime"));
            dt.Columns.Add("BillNo", Type.GetType("System.String"));
            dt.Columns.Add("Amount", Type.GetType("System.Double"));
            dt.Columns.Add("Pax", Type.GetType("System.Int32"));
            dt.Columns.Add("int1", Type.GetType("System.Int32"));
            dt.Columns.Add("str", Type.GetType("System.String"));
            DataSet ds = new DataSet();
            if (cbopos.Text == "")
            {
              ds = GetQueryDataset("select * from POS_BILL_TRN_DATA where DT>=@p0 and DT<=@p1 and STS not in('C','Q')", dateTimePicker1.Value.ToString("yyyy/MM/dd"), dateTimePicker2.Value.ToString("yyyy/MM/dd"));
            }
            else
            {
              ds = GetQueryDataset("select * from POS_BILL_TRN_DATA where POSID=@p0 and DT>=@p1 and DT<=@p2 and STS not in('C','Q')", cbopos.SelectedValue.ToString(), dateTimePicker1.Value.ToString("yyyy/MM/dd"), dateTimePicker2.Value.ToString("yyyy/MM/dd"));
            }
            Int32 i = 0;
            string tst = "";
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
              tst = "";
              for (Int32 ii = 0; ii <= row - 1; ii++)
              {
                if (DateTime.ParseExact(Convert.ToDateTime(dr["Time"]).ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture) >= DateTime.ParseExact(Convert.ToDateTime(time[ii, 2]).ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture) && DateTime.ParseExact(Convert.ToDateTime(dr["Time"]).ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture) <= DateTime.ParseExact(Convert.ToDateTime(time[ii, 3]).ToString("HH:mm"), "HH:mm", System.Globalization.CultureInfo.InvariantCulture))
                {
                  i = ii;
                  tst = time[ii, 1];
                }
                else  if (ii == row - 1 && tst == "")
                {
                  i = ii;
                  tst = time[ii, 1];
                }
              }
            
              DataRow dr1 = dt.NewRow();
              dr1["DT"] = Convert.ToDateTime(dr["DT"]).ToString("yyyy/MM/dd");
              dr1["BillNo"] = dr["Bill_No"].ToString();
              dr1["Amount"] = Convert.ToDouble(dr["Sub_Total"]) - Convert.ToDouble(dr["Disc"]);
              dr1["Pax"] = Convert.ToInt32(dr["Pax"]);
              dr1["int1"] = i;
              dr1["str"] = tst;
              dt.Rows.Add(dr1);
            }
            CrystalDecisions.CrystalReports.Engine.ReportDocument objRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
            if (optdetail.Checked == true)
              objRpt = new POS_Hourly_Sale_Bill();
            else
              objRpt = new POS_Hourly_Sale_Consol();
            objRpt.SetDataSource(dt);
            System.Data.SqlClient.SqlDataAdapter daC = new System.Data.SqlClient.SqlDataAdapter("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", global.conn);
            DataSet dsC = new DataSet();
            daC.Fill(dsC);
            objRpt.Subreports[0].SetDataSource(dsC.Tables[0]);
            objRpt.DataDefinition.FormulaFields["hd"].Text = "'Time Slot Wise Sale Report from " + dateTimePicker1.Value.ToString("dd/MM/yyyy") + " to " + dateTimePicker2.Value.ToString("dd/MM/yyyy") +"'";
            global.objmain.showReportViewer(objRpt);
          }
        }
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message.ToString(),"Error");
      }
    }

    private void opttimeslot_CheckedChanged(object sender, EventArgs e)
    {
      optcategory.Visible = true;
    }

    private void opthourly_CheckedChanged(object sender, EventArgs e)
    {
      optcategory.Visible = false;
    }

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmhorlysalereport));
      this.btnposhelp = new System.Windows.Forms.Button();
      this.cbopos = new System.Windows.Forms.ComboBox();
      this.label4 = new System.Windows.Forms.Label();
      this.btnclose = new System.Windows.Forms.Button();
      this.btnok = new System.Windows.Forms.Button();
      this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
      this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
      this.label2 = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.opttimeslot = new System.Windows.Forms.RadioButton();
      this.opthourly = new System.Windows.Forms.RadioButton();
      this.panel1 = new System.Windows.Forms.Panel();
      this.optcategory = new System.Windows.Forms.RadioButton();
      this.optsummary = new System.Windows.Forms.RadioButton();
      this.optdetail = new System.Windows.Forms.RadioButton();
      this.groupBox1.SuspendLayout();
      this.panel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // btnposhelp
      // 
      this.btnposhelp.BackColor = System.Drawing.Color.White;
      this.btnposhelp.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnposhelp.ForeColor = System.Drawing.Color.Black;
      this.btnposhelp.Location = new System.Drawing.Point(305, 68);
      this.btnposhelp.Name = "btnposhelp";
      this.btnposhelp.Size = new System.Drawing.Size(32, 25);
      this.btnposhelp.TabIndex = 112;
      this.btnposhelp.Text = "...";
      this.btnposhelp.UseVisualStyleBackColor = false;
      // 
      // cbopos
      // 
      this.cbopos.FormattingEnabled = true;
      this.cbopos.Location = new System.Drawing.Point(138, 70);
      this.cbopos.Name = "cbopos";
      this.cbopos.Size = new System.Drawing.Size(166, 25);
      this.cbopos.TabIndex = 111;
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.BackColor = System.Drawing.Color.Transparent;
      this.label4.ForeColor = System.Drawing.Color.Black;
      this.label4.Location = new System.Drawing.Point(54, 74);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(43, 17);
      this.label4.TabIndex = 110;
      this.label4.Text = "Outlet";
      // 
      // btnclose
      // 
      this.btnclose.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnclose.Image = ((System.Drawing.Image)(resources.GetObject("btnclose.Image")));
      this.btnclose.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
      this.btnclose.Location = new System.Drawing.Point(201, 385);
      this.btnclose.Name = "btnclose";
      this.btnclose.Size = new System.Drawing.Size(100, 44);
      this.btnclose.TabIndex = 107;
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
      this.btnok.Location = new System.Drawing.Point(100, 385);
      this.btnok.Name = "btnok";
      this.btnok.Size = new System.Drawing.Size(100, 44);
      this.btnok.TabIndex = 106;
      this.btnok.Text = "&OK";
      this.btnok.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
      this.btnok.UseVisualStyleBackColor = true;
      this.btnok.Click += new System.EventHandler(this.btnok_Click);
      // 
      // dateTimePicker2
      // 
      this.dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
      this.dateTimePicker2.Location = new System.Drawing.Point(138, 129);
      this.dateTimePicker2.Name = "dateTimePicker2";
      this.dateTimePicker2.Size = new System.Drawing.Size(119, 25);
      this.dateTimePicker2.TabIndex = 105;
      // 
      // dateTimePicker1
      // 
      this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
      this.dateTimePicker1.Location = new System.Drawing.Point(138, 101);
      this.dateTimePicker1.Name = "dateTimePicker1";
      this.dateTimePicker1.Size = new System.Drawing.Size(119, 25);
      this.dateTimePicker1.TabIndex = 104;
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.BackColor = System.Drawing.Color.Transparent;
      this.label2.ForeColor = System.Drawing.Color.Black;
      this.label2.Location = new System.Drawing.Point(54, 129);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(53, 17);
      this.label2.TabIndex = 109;
      this.label2.Text = "To Date";
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.BackColor = System.Drawing.Color.Transparent;
      this.label1.ForeColor = System.Drawing.Color.Black;
      this.label1.Location = new System.Drawing.Point(54, 101);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(69, 17);
      this.label1.TabIndex = 108;
      this.label1.Text = "From Date";
      // 
      // groupBox1
      // 
      this.groupBox1.BackColor = System.Drawing.Color.Transparent;
      this.groupBox1.Controls.Add(this.opttimeslot);
      this.groupBox1.Controls.Add(this.opthourly);
      this.groupBox1.Location = new System.Drawing.Point(13, 235);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(361, 58);
      this.groupBox1.TabIndex = 113;
      this.groupBox1.TabStop = false;
      // 
      // opttimeslot
      // 
      this.opttimeslot.AutoSize = true;
      this.opttimeslot.Location = new System.Drawing.Point(211, 22);
      this.opttimeslot.Name = "opttimeslot";
      this.opttimeslot.Size = new System.Drawing.Size(84, 21);
      this.opttimeslot.TabIndex = 1;
      this.opttimeslot.Text = "Time Slot ";
      this.opttimeslot.UseVisualStyleBackColor = true;
      this.opttimeslot.CheckedChanged += new System.EventHandler(this.opttimeslot_CheckedChanged);
      // 
      // opthourly
      // 
      this.opthourly.AutoSize = true;
      this.opthourly.Checked = true;
      this.opthourly.Location = new System.Drawing.Point(44, 22);
      this.opthourly.Name = "opthourly";
      this.opthourly.Size = new System.Drawing.Size(64, 21);
      this.opthourly.TabIndex = 0;
      this.opthourly.TabStop = true;
      this.opthourly.Text = "Hourly";
      this.opthourly.UseVisualStyleBackColor = true;
      this.opthourly.CheckedChanged += new System.EventHandler(this.opthourly_CheckedChanged);
      // 
      // panel1
      // 
      this.panel1.BackColor = System.Drawing.Color.Transparent;
      this.panel1.Controls.Add(this.optcategory);
      this.panel1.Controls.Add(this.optsummary);
      this.panel1.Controls.Add(this.optdetail);
      this.panel1.Location = new System.Drawing.Point(41, 308);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(307, 37);
      this.panel1.TabIndex = 114;
      // 
      // optcategory
      // 
      this.optcategory.AutoSize = true;
      this.optcategory.Location = new System.Drawing.Point(222, 8);
      this.optcategory.Name = "optcategory";
      this.optcategory.Size = new System.Drawing.Size(79, 21);
      this.optcategory.TabIndex = 2;
      this.optcategory.Text = "Category";
      this.optcategory.UseVisualStyleBackColor = true;
      this.optcategory.Visible = false;
      // 
      // optsummary
      // 
      this.optsummary.AutoSize = true;
      this.optsummary.Location = new System.Drawing.Point(125, 8);
      this.optsummary.Name = "optsummary";
      this.optsummary.Size = new System.Drawing.Size(80, 21);
      this.optsummary.TabIndex = 1;
      this.optsummary.Text = "Summary";
      this.optsummary.UseVisualStyleBackColor = true;
      // 
      // optdetail
      // 
      this.optdetail.AutoSize = true;
      this.optdetail.Checked = true;
      this.optdetail.Location = new System.Drawing.Point(11, 7);
      this.optdetail.Name = "optdetail";
      this.optdetail.Size = new System.Drawing.Size(59, 21);
      this.optdetail.TabIndex = 0;
      this.optdetail.TabStop = true;
      this.optdetail.Text = "Detail";
      this.optdetail.UseVisualStyleBackColor = true;
      // 
      // frmhorlysalereport
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(391, 443);
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.groupBox1);
      this.Controls.Add(this.btnposhelp);
      this.Controls.Add(this.cbopos);
      this.Controls.Add(this.label4);
      this.Controls.Add(this.btnclose);
      this.Controls.Add(this.btnok);
      this.Controls.Add(this.dateTimePicker2);
      this.Controls.Add(this.dateTimePicker1);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.label1);
      this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
      this.Margin = new System.Windows.Forms.Padding(4);
      this.Name = "frmhorlysalereport";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Hourly Sale Report";
      this.Load += new System.EventHandler(this.frmhorlysalereport_Load);
      this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmhorlysalereport_Paint);
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }

}
