/*
 * Builds and shows the item-list reports. The radio buttons pick a layout. btnok_Click either
 * loads a Crystal report that reads the database itself, or runs one of several item queries into
 * a DataSet and binds that to a report. Modes that group or pick items show the checked list
 * (panel3), which their CheckedChanged handler fills from the matching master table; rate list and
 * combo detail show the POS combo (panel2) instead. Checked IDs become @p0, @p1 and so on in an IN
 * clause, while the POS choice becomes either an @pos parameter or a Crystal record selection
 * formula.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.Shared; 
using Restaurant.Reports;
using System.Drawing.Drawing2D;

namespace Restaurant.Reports 
{
    public partial class frmItemList : Form
    {
        public frmItemList()
        {
            InitializeComponent();
        }

        private void btnclose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Paints both buttons with vertical gradient bitmaps. OK uses the two theme colors from
        /// global.objmain, and Close uses a fixed red to dark red. Both bitmaps take btnclose's
        /// size, which matches btnok at 107 by 42.
        /// </summary>
        private void ColorButton()
        {
            Bitmap btmap1 = new Bitmap(btnclose.Width, btnclose.Height);
            using (Graphics g = Graphics.FromImage(btmap1))
            {
                Rectangle r = new Rectangle(0, 0, btmap1.Width, btmap1.Height);
                using (LinearGradientBrush brus = new LinearGradientBrush(r, global.objmain.Get_btnbackcolor1(), global.objmain.Get_btnbackcolor2(), LinearGradientMode.Vertical))
                {
                    g.FillRectangle(brus, r);
                }
            }
            btnok.BackgroundImage = btmap1;
            btnok.ForeColor = global.objmain.Get_btnForecolor();


            Bitmap btmap2 = new Bitmap(btnclose.Width, btnclose.Height);
            using (Graphics g = Graphics.FromImage(btmap2))
            {
                Rectangle r = new Rectangle(0, 0, btmap2.Width, btmap2.Height);
                using (LinearGradientBrush brus = new LinearGradientBrush(r, Color.Red, Color.DarkRed, LinearGradientMode.Vertical))
                {
                    g.FillRectangle(brus, r);
                }
            }
            btnclose.BackgroundImage = btmap2;
            btnclose.ForeColor = Color.White;
        }

        private void frmItemList_Load(object sender, EventArgs e)
        {
            global.setFormLabel(this);
            DataTable dt = new DataTable();
            SqlDataAdapter db = new SqlDataAdapter("Select  ID,POS_DESC from POS_POS_MST order by POS_DESC",global.conn);
            db.Fill(dt);
            cbopos.DataSource =dt ;
            cbopos.DisplayMember ="POS_DESC";
            cbopos.ValueMember ="ID";
            // Binding a DataSource selects the first row. Resetting to -1 leaves Text empty, so
            // reports start unfiltered by POS until the user picks one.
            cbopos.SelectedIndex = -1;
            ColorButton();
        }

        /// <summary>
        /// Builds the report for the checked option and hands it to
        /// global.objmain.showReportViewer. Any exception from the queries or report setup resets
        /// the cursor and is shown in a message box.
        /// </summary>
        private void btnok_Click(object sender, EventArgs e)
        {
            try
            {    
                Cursor.Current = Cursors.WaitCursor;

                CrystalDecisions.CrystalReports.Engine.ReportDocument rptDoc = new  CrystalDecisions.CrystalReports.Engine.ReportDocument();

                // The combo detail report pulls its own data, so only its logon, POS filter and
                // heading are set here.
                if (optcombodetail.Checked)
                {
                    rptDoc = new Restaurant.Reports.POS_ITEM_LIST_COMBO();

                    // Every table in the report gets the same logon, built from global.objmain's
                    // server, company database, user and password, so each table connects to the
                    // current database.
                    ConnectionInfo crci = new ConnectionInfo();
                    crci.DatabaseName = global.objmain.getCompCode();
                    crci.UserID = global.objmain.getSqlUid();
                    crci.Password = global.objmain.getSqlpwd();
                    crci.ServerName = global.objmain.getServerName();
                    TableLogOnInfo crtableLogoninfo = new TableLogOnInfo();
                    CrystalDecisions.CrystalReports.Engine.Tables tbls = rptDoc.Database.Tables;
                    foreach (CrystalDecisions.CrystalReports.Engine.Table tb in tbls)
                    {
                        crtableLogoninfo = tb.LogOnInfo;
                        crtableLogoninfo.ConnectionInfo = crci;
                        tb.ApplyLogOnInfo(crtableLogoninfo);
                    }
               
                    // Empty combo text means all POS. The filter matches on description text, not
                    // ID, and doubling single quotes keeps a description with an apostrophe valid
                    // inside the Crystal string literal.
                    if(cbopos.Text !="")
                        rptDoc.RecordSelectionFormula = "{POS_POS_MST.POS_DESC}='" + cbopos.Text.Replace("'", "''") + "'";

                    // Formula field text is Crystal formula syntax, so the heading is wrapped in
                    // single quotes to make it a string literal.
                    rptDoc.DataDefinition.FormulaFields["hd"].Text = "'Item List With Combo Detial'";

                }
                else
                {
                    // Rate list uses its own report. Every other mode shares RERP_ITEM_LIST_CAT,
                    // whose headings are filled in below.
                    if (optratelist.Checked)
                        rptDoc = new Restaurant.Reports.RERP_ITEM_LIST();
                    else
                        rptDoc = new Restaurant.Reports.RERP_ITEM_LIST_CAT();


                    DataSet ds = new DataSet();
                    DataSet dss = new DataSet();
                    SqlDataAdapter da;
                    string sss = "";
                    List<SqlParameter> prms = new List<SqlParameter>();

                    // Setting SelectedIndex makes SelectedValue return that row's ID. If indices 2
                    // and 5 are checked, prms gets @p0 and @p1 with those two IDs, and sss becomes
                    // "@p0,@p1,".
                    foreach (int j in chklst.CheckedIndices)
                    {
                        chklst.SelectedIndex = j;
                        string pname = "@p" + prms.Count;
                        sss = sss + pname + ",";
                        prms.Add(new SqlParameter(pname, chklst.SelectedValue.ToString()));

                    }

                    // Drops the trailing comma, giving "@p0,@p1" for the IN list. An empty sss
                    // means nothing was checked, and the unfiltered query is used.
                    if (sss != "")
                    {
                        sss = sss.Substring(0, sss.Length - 1);
                    }


                    // Each grouped mode returns Code, Description, str1 to str3 and Cost, with the
                    // chosen grouping's description in str1. The checked IDs are tested against
                    // the matching column: a.CATID, a.KITID, b.grpID or a.ID. The comma joins are
                    // inner joins, so an item whose category, kitchen or group row is missing is
                    // left out.
                    if (optcategory.Checked)
                    {
                        if (sss == "")
                            da = new SqlDataAdapter("SELECT a.ID as [Code],Item_Desc as [Description],b.CAT_DESC as [str1],d.grp_Desc as [str2],c.KIT_DESC as [str3],Item_Cost as [Cost] from POS_ITEM_MST a,POS_CAT_MST b,POS_KIT_MST c,POS_GROUP_MST d where a.CATID=b.ID and a.KITID=c.ID and b.grpID =d.ID", global.conn);
                        else
                            da = new SqlDataAdapter("SELECT a.ID as [Code],Item_Desc as [Description],b.CAT_DESC as [str1],d.grp_Desc as [str2],c.KIT_DESC as [str3],Item_Cost as [Cost] from POS_ITEM_MST a,POS_CAT_MST b,POS_KIT_MST c,POS_GROUP_MST d where a.CATID=b.ID and a.KITID=c.ID and b.grpID =d.ID and a.CATID in(" + sss + ")", global.conn);
                    }
                    else if (optkitchen.Checked)
                    {
                        if (sss == "")
                            da = new SqlDataAdapter("SELECT a.ID as [Code],Item_Desc as [Description],c.KIT_DESC as [str1],d.grp_Desc as [str2],b.CAT_DESC as [str3],Item_Cost as [Cost] from POS_ITEM_MST a,POS_CAT_MST b,POS_KIT_MST c,POS_GROUP_MST d where a.CATID=b.ID and a.KITID=c.ID and b.grpID =d.ID", global.conn);
                        else
                            da = new SqlDataAdapter("SELECT a.ID as [Code],Item_Desc as [Description],c.KIT_DESC as [str1],d.grp_Desc as [str2],b.CAT_DESC as [str3],Item_Cost as [Cost] from POS_ITEM_MST a,POS_CAT_MST b,POS_KIT_MST c,POS_GROUP_MST d where a.CATID=b.ID and a.KITID=c.ID and b.grpID =d.ID and a.KITID in(" + sss + ")", global.conn);
                    }
                    else if (optgroup.Checked)
                    {
                        if (sss == "")
                            da = new SqlDataAdapter("SELECT a.ID as [Code],Item_Desc as [Description],d.grp_Desc as [str1], b.CAT_DESC as [str2],c.KIT_DESC as [str3],Item_Cost as [Cost] from POS_ITEM_MST a,POS_CAT_MST b,POS_KIT_MST c,POS_GROUP_MST d where a.CATID=b.ID and a.KITID=c.ID and b.grpID =d.ID", global.conn);
                        else
                            da = new SqlDataAdapter("SELECT a.ID as [Code],Item_Desc as [Description],d.grp_Desc as [str1], b.CAT_DESC as [str2],c.KIT_DESC as [str3],Item_Cost as [Cost] from POS_ITEM_MST a,POS_CAT_MST b,POS_KIT_MST c,POS_GROUP_MST d where a.CATID=b.ID and a.KITID=c.ID and b.grpID =d.ID and b.grpID in(" + sss + ")", global.conn);
                    }
                    else if (optcode.Checked || optdescription.Checked)
                    {
                        // Code and description modes leave str1 empty and sort by item ID. They
                        // differ only in how the checked list was displayed.
                        if (sss == "")
                            da = new SqlDataAdapter("SELECT a.ID as [Code],Item_Desc as [Description],'' as [str1],d.grp_Desc as [str2],b.CAT_DESC as [str3],Item_Cost as [Cost] from POS_ITEM_MST a,POS_CAT_MST b,POS_KIT_MST c,POS_GROUP_MST d where a.CATID=b.ID and a.KITID=c.ID and b.grpID =d.ID order by a.ID", global.conn);
                        else
                            da = new SqlDataAdapter("SELECT a.ID as [Code],Item_Desc as [Description],'' as [str1],d.grp_Desc as [str2],b.CAT_DESC as [str3],Item_Cost as [Cost] from POS_ITEM_MST a,POS_CAT_MST b,POS_KIT_MST c,POS_GROUP_MST d where a.CATID=b.ID and a.KITID=c.ID and b.grpID =d.ID and a.ID in(" + sss + ") order by a.ID ", global.conn);
                    }
                    else
                    {
                        // Rate list joins each item to its POS_Item_Rate rows, so an item appears
                        // once per rate row, along with its POS, tax structure and sale rate. Both
                        // operation-type branches select the same columns through the same joins.
                        if (global.objmain.Get_OperationType() == "O" || global.objmain.Get_OperationType() == "G")
                        {
                            // Empty combo text means every POS. Otherwise the selected POS ID is
                            // bound as @pos.
                            if(cbopos.Text=="")
                                da = new SqlDataAdapter("SELECT a.ID as [Code],Item_Desc as [Description],f.pos_desc as [str1],d.grp_Desc as [str2],Item_Rate as [cost],TaxStruName as [Str3],b.CAT_DESC as[Str4],a.ITEM_COST as [Str5] from POS_ITEM_MST a,POS_CAT_MST b,POS_KIT_MST c,POS_GROUP_MST d,POS_Item_Rate e,POS_POS_MST f,POS_TAXSTRU g  where e.taxid=g.id and e.POSID=f.ID and a.ID=e.ID and a.CATID=b.ID and a.KITID=c.ID and b.grpID =d.ID order by Item_Desc ", global.conn);
                            else
                            {
                                da = new SqlDataAdapter("SELECT a.ID as [Code],Item_Desc as [Description],f.pos_desc as [str1],d.grp_Desc as [str2],Item_Rate as [cost],TaxStruName as [Str3],b.CAT_DESC as[Str4],a.ITEM_COST as [Str5]  from POS_ITEM_MST a,POS_CAT_MST b,POS_KIT_MST c,POS_GROUP_MST d,POS_Item_Rate e,POS_POS_MST f,POS_TAXSTRU g   where  e.taxid=g.id and e.POSID=f.ID and  a.ID=e.ID and a.CATID=b.ID and a.KITID=c.ID and b.grpID =d.ID and f.ID =@pos order by Item_Desc ", global.conn);    
                                da.SelectCommand.Parameters.AddWithValue("@pos", cbopos.SelectedValue.ToString());
                            }
                        }
                        else
                        {
                            if(cbopos.Text =="")
                                da = new SqlDataAdapter("SELECT a.ID as [Code],Item_Desc as [Description],f.pos_desc as [str1],d.grp_Desc as [str2],Item_Rate as [Cost],TaxStruName as [Str3],b.CAT_DESC as[Str4],a.ITEM_COST as [Str5]  from POS_ITEM_MST a,POS_CAT_MST b,POS_KIT_MST c,POS_GROUP_MST d,POS_Item_Rate e,POS_POS_MST f,POS_TAXSTRU g  where  e.taxid=g.id and e.POSID=f.ID and a.ID=e.ID and a.CATID=b.ID and a.KITID=c.ID and b.grpID =d.ID order by Item_Desc ", global.conn);
                            else
                            {
                                da = new SqlDataAdapter("SELECT a.ID as [Code],Item_Desc as [Description],f.pos_desc as [str1],d.grp_Desc as [str2],Item_Rate as [Cost],TaxStruName as [Str3],b.CAT_DESC as[Str4],a.ITEM_COST as [Str5]  from POS_ITEM_MST a,POS_CAT_MST b,POS_KIT_MST c,POS_GROUP_MST d,POS_Item_Rate e,POS_POS_MST f,POS_TAXSTRU g   where  e.taxid=g.id and e.POSID=f.ID and a.ID=e.ID and a.CATID=b.ID and a.KITID=c.ID and b.grpID =d.ID and f.ID =@pos order by Item_Desc ", global.conn);
                                da.SelectCommand.Parameters.AddWithValue("@pos", cbopos.SelectedValue.ToString());
                            }
                        }
                    }

                    // The @pN parameters are attached whichever branch ran, but only the grouped
                    // and item queries reference them.
                    da.SelectCommand.Parameters.AddRange(prms.ToArray());
                    da.Fill(ds, "ITEMLIST");
                    rptDoc.SetDataSource(ds);

                    // The first subreport gets the company name and address lines from POS_COMP.
                    da = new SqlDataAdapter("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", global.conn);
                    dss = new DataSet();
                    da.Fill(dss);
                    rptDoc.Subreports[0].SetDataSource(dss.Tables[0]);

                    // Column headings are Crystal formula fields, hence the quoted literals. Which
                    // fields are set depends on the mode and mirrors the str columns of its query.
                    // For example, with category chosen, str2 is Group and str3 is Kitchen (or
                    // Genre for operation types O and G), matching grp_Desc and KIT_DESC in that
                    // query.
                    rptDoc.DataDefinition.FormulaFields["header"].Text = "'Item List'";
                
                    if (optcategory.Checked)
                    {
                        rptDoc.DataDefinition.FormulaFields["str2"].Text = "'Group'";
                        if (global.objmain.Get_OperationType() == "O" || global.objmain.Get_OperationType() == "G")
                            rptDoc.DataDefinition.FormulaFields["str3"].Text = "'Genre'";
                        else
                            rptDoc.DataDefinition.FormulaFields["str3"].Text = "'Kitchen'";
                        rptDoc.DataDefinition.FormulaFields["str4"].Text = "'Cost'";
                    }
                    else if (optratelist.Checked)
                    {
                        rptDoc.DataDefinition.FormulaFields["str2"].Text = "'Group'";
                        rptDoc.DataDefinition.FormulaFields["str3"].Text = "'Tax Structure'";
                        rptDoc.DataDefinition.FormulaFields["str4"].Text = "'Sale Rate'";
                        rptDoc.DataDefinition.FormulaFields["str5"].Text = "'Category'";
                        rptDoc.DataDefinition.FormulaFields["str6"].Text = "'Cost'";
                    }
                    else if (optgroup.Checked)
                    {
                        rptDoc.DataDefinition.FormulaFields["str2"].Text = "'Category'";
                        if (global.objmain.Get_OperationType() == "O" || global.objmain.Get_OperationType() == "G")
                            rptDoc.DataDefinition.FormulaFields["str3"].Text = "'Genre'";
                        else
                            rptDoc.DataDefinition.FormulaFields["str3"].Text = "'Kitchen'";
                        rptDoc.DataDefinition.FormulaFields["str4"].Text = "'Cost'";
                    }
                    else if (optkitchen.Checked)
                    {
                        rptDoc.DataDefinition.FormulaFields["str2"].Text = "'Group'";
                        rptDoc.DataDefinition.FormulaFields["str3"].Text = "'Category'";
                        rptDoc.DataDefinition.FormulaFields["str4"].Text = "'Cost'";
                    }
                    else if (optcode.Checked)
                    {
                        rptDoc.DataDefinition.FormulaFields["str2"].Text = "'Group'";
                        rptDoc.DataDefinition.FormulaFields["str3"].Text = "'Category'";
                        rptDoc.DataDefinition.FormulaFields["str4"].Text = "'Cost'";
                    }
                    else if (optdescription.Checked)
                    {
                        rptDoc.DataDefinition.FormulaFields["str2"].Text = "'Group'";
                        rptDoc.DataDefinition.FormulaFields["str3"].Text = "'Category'";
                        rptDoc.DataDefinition.FormulaFields["str4"].Text = "'Cost'";
                    }
                }

                // Both report paths end here, and the viewer receives the fully configured
                // document.
                global.objmain.showReportViewer(rptDoc);
                Cursor.Current = Cursors.Default;
            }
            catch(Exception ex)
            {
                
                Cursor.Current = Cursors.Default;
                MessageBox.Show(ex.Message.ToString(), "Error");
            }
           
        }

        /// <summary>
        /// Rate list filters by POS, so the POS combo replaces the checked list.
        /// </summary>
        private void optratelist_CheckedChanged(object sender, EventArgs e)
        {
            
            panel2.Visible = true;
            panel3.Visible = false;
        }

        /// <summary>
        /// Hides the POS combo and rebinds the checked list to group names, with their IDs as
        /// values. btnok_Click puts those IDs into the IN list.
        /// </summary>
        private void optgroup_CheckedChanged(object sender, EventArgs e)
        {
            panel2.Visible = false;
            panel3.Visible = true;
            DataTable dt = new DataTable();
            SqlDataAdapter db = new SqlDataAdapter("Select  ID,grp_DESC from POS_Group_MST order by grp_DESC", global.conn);
            db.Fill(dt);
            chklst.DataSource = dt;
            chklst.DisplayMember = "grp_DESC";
            chklst.ValueMember = "ID";
        }

        /// <summary>
        /// Same as optgroup, but loads categories, whose IDs are matched against a.CATID.
        /// </summary>
        private void optcategory_CheckedChanged(object sender, EventArgs e)
        {
            panel2.Visible = false;
            panel3.Visible = true;
            DataTable dt = new DataTable();
            SqlDataAdapter db = new SqlDataAdapter("Select  ID,CAT_DESC from POS_CAT_MST order by CAT_DESC", global.conn);
            db.Fill(dt);
            chklst.DataSource = dt;
            chklst.DisplayMember = "CAT_DESC";
            chklst.ValueMember = "ID";
        }

        /// <summary>
        /// Loads kitchens, whose IDs are matched against a.KITID.
        /// </summary>
        private void optkitchen_CheckedChanged(object sender, EventArgs e)
        {
            panel2.Visible = false;
            panel3.Visible = true;
            DataTable dt = new DataTable();
            SqlDataAdapter db = new SqlDataAdapter("Select  ID,KIT_DESC from POS_KIT_MST order by KIT_DESC", global.conn);
            db.Fill(dt);
            chklst.DataSource = dt;
            chklst.DisplayMember = "KIT_DESC";
            chklst.ValueMember = "ID";
        }

        /// <summary>
        /// Lists items by ID and displays the ID itself, so the user picks items by code.
        /// </summary>
        private void optcode_CheckedChanged(object sender, EventArgs e)
        {
            panel2.Visible = false;
            panel3.Visible = true;
            DataTable dt = new DataTable();
            SqlDataAdapter db = new SqlDataAdapter("Select  ID,ITEM_DESC from POS_ITEM_MST order by ID", global.conn);
            db.Fill(dt);
            chklst.DataSource = dt;
            chklst.DisplayMember = "ID";
            chklst.ValueMember = "ID";
        }

        /// <summary>
        /// Lists the same items, sorted and shown by name, while the value is still the item ID.
        /// </summary>
        private void optdescription_CheckedChanged(object sender, EventArgs e)
        {
            panel2.Visible = false;
            panel3.Visible = true;
            DataTable dt = new DataTable();
            SqlDataAdapter db = new SqlDataAdapter("Select  ID,ITEM_DESC from POS_ITEM_MST order by ITEM_DESC", global.conn);
            db.Fill(dt);
            chklst.DataSource = dt;
            chklst.DisplayMember = "ITEM_DESC";
            chklst.ValueMember = "ID";
        }

        /// <summary>
        /// Fills the client area with a top-to-bottom gradient between the two form colors from
        /// global.objmain. LinearGradientBrush throws on an empty rectangle, as when the form is
        /// minimized, and the empty catch skips the fill in that case.
        /// </summary>
        private void frmItemList_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                using (LinearGradientBrush thisBrush = new LinearGradientBrush(this.ClientRectangle, global.objmain.Get_FormBackColor1(), global.objmain.Get_FormBackColor2(), 90.0f))
                {
                    e.Graphics.FillRectangle(thisBrush, this.ClientRectangle);
                }
            }
            catch
            {
            }
            // A 10-pixel outset border is drawn on all four sides whether or not the fill
            // succeeded.
            ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, System.Drawing.SystemColors.ControlDarkDark, 10, ButtonBorderStyle.Outset,
                                                                      System.Drawing.SystemColors.ControlDarkDark, 10, ButtonBorderStyle.Outset,
                                                                      System.Drawing.SystemColors.ControlDarkDark, 10, ButtonBorderStyle.Outset,
                                                                      System.Drawing.SystemColors.ControlDarkDark, 10, ButtonBorderStyle.Outset);
        }

        /// <summary>
        /// Checks or unchecks every item to match chkSelect. It acts on whatever list the current
        /// mode has loaded.
        /// </summary>
        private void chkSelect_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < chklst.Items.Count; i++)
            {
                if (chkSelect.Checked)
                    this.chklst.SetItemCheckState(i, CheckState.Checked);
                else
                    chklst.SetItemCheckState(i, CheckState.Unchecked);
            }
        }

        /// <summary>
        /// KeyPreview lets the form see Escape even when a child control has focus. With the
        /// control box hidden, this prompt and the Close button are the ways to close the form.
        /// </summary>
        private void frmItemList_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Escape)
            {
                DialogResult result1 = MessageBox.Show("Sure to Exit", "Exit", MessageBoxButtons.YesNo);
                if (result1 == DialogResult.Yes)
                    this.Close();
            }
        }

        /// <summary>
        /// Combo detail filters by POS description, so the POS combo is shown instead of the
        /// checked list.
        /// </summary>
        private void optcombodetail_CheckedChanged(object sender, EventArgs e)
        {
            panel2.Visible = true;
            panel3.Visible = false;
        }
    }
}
