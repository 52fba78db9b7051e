namespace Restaurant.Reports
{
    partial class frmItemSalesReport
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.optItem = new System.Windows.Forms.RadioButton();
            this.optCategory = new System.Windows.Forms.RadioButton();
            this.optGroup = new System.Windows.Forms.RadioButton();
            this.optKitchen = new System.Windows.Forms.RadioButton();
            this.optticketing = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblFrom = new System.Windows.Forms.Label();
            this.txtfrom = new System.Windows.Forms.TextBox();
            this.btnfrom = new System.Windows.Forms.Button();
            this.lblTo = new System.Windows.Forms.Label();
            this.txtto = new System.Windows.Forms.TextBox();
            this.btnto = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.optDetail = new System.Windows.Forms.RadioButton();
            this.optSummary = new System.Windows.Forms.RadioButton();
            this.lstpos = new System.Windows.Forms.CheckedListBox();
            this.chksummary = new System.Windows.Forms.CheckBox();
            this.chcomboitem = new System.Windows.Forms.CheckBox();
            this.chkexcel = new System.Windows.Forms.CheckBox();
            this.btnok = new System.Windows.Forms.Button();
            this.btnclose = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(30, 30);
            this.label1.Name = "label1";
            this.label1.Text = "From Date";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker1.Location = new System.Drawing.Point(105, 27);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(118, 21);
            this.dateTimePicker1.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(300, 30);
            this.label2.Name = "label2";
            this.label2.Text = "To Date";
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker2.Location = new System.Drawing.Point(360, 27);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new System.Drawing.Size(118, 21);
            this.dateTimePicker2.TabIndex = 2;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.optItem);
            this.groupBox1.Controls.Add(this.optCategory);
            this.groupBox1.Controls.Add(this.optGroup);
            this.groupBox1.Controls.Add(this.optKitchen);
            this.groupBox1.Controls.Add(this.optticketing);
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Location = new System.Drawing.Point(30, 65);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(540, 55);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.Text = "Report On";
            // 
            // optItem
            // 
            this.optItem.AutoSize = true;
            this.optItem.BackColor = System.Drawing.Color.Transparent;
            this.optItem.Checked = true;
            this.optItem.Location = new System.Drawing.Point(12, 22);
            this.optItem.Name = "optItem";
            this.optItem.Size = new System.Drawing.Size(80, 19);
            this.optItem.TabIndex = 0;
            this.optItem.TabStop = true;
            this.optItem.Text = "Item Wise";
            this.optItem.UseVisualStyleBackColor = false;
            this.optItem.CheckedChanged += new System.EventHandler(this.optItem_CheckedChanged);
            // 
            // optCategory
            // 
            this.optCategory.AutoSize = true;
            this.optCategory.BackColor = System.Drawing.Color.Transparent;
            this.optCategory.Location = new System.Drawing.Point(100, 22);
            this.optCategory.Name = "optCategory";
            this.optCategory.Size = new System.Drawing.Size(130, 19);
            this.optCategory.TabIndex = 1;
            this.optCategory.Text = "Sub Category Wise";
            this.optCategory.UseVisualStyleBackColor = false;
            this.optCategory.CheckedChanged += new System.EventHandler(this.optCategory_CheckedChanged);
            // 
            // optGroup
            // 
            this.optGroup.AutoSize = true;
            this.optGroup.BackColor = System.Drawing.Color.Transparent;
            this.optGroup.Location = new System.Drawing.Point(235, 22);
            this.optGroup.Name = "optGroup";
            this.optGroup.Size = new System.Drawing.Size(105, 19);
            this.optGroup.TabIndex = 2;
            this.optGroup.Text = "Category Wise";
            this.optGroup.UseVisualStyleBackColor = false;
            this.optGroup.CheckedChanged += new System.EventHandler(this.optGroup_CheckedChanged);
            // 
            // optKitchen
            // 
            this.optKitchen.AutoSize = true;
            this.optKitchen.BackColor = System.Drawing.Color.Transparent;
            this.optKitchen.Location = new System.Drawing.Point(345, 22);
            this.optKitchen.Name = "optKitchen";
            this.optKitchen.Size = new System.Drawing.Size(100, 19);
            this.optKitchen.TabIndex = 3;
            this.optKitchen.Text = "Kitchen Wise";
            this.optKitchen.UseVisualStyleBackColor = false;
            this.optKitchen.CheckedChanged += new System.EventHandler(this.optKitchen_CheckedChanged);
            // 
            // optticketing
            // 
            this.optticketing.AutoSize = true;
            this.optticketing.BackColor = System.Drawing.Color.Transparent;
            this.optticketing.Location = new System.Drawing.Point(450, 22);
            this.optticketing.Name = "optticketing";
            this.optticketing.Size = new System.Drawing.Size(80, 19);
            this.optticketing.TabIndex = 4;
            this.optticketing.Text = "Ticketing";
            this.optticketing.UseVisualStyleBackColor = false;
            this.optticketing.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblFrom);
            this.panel1.Controls.Add(this.txtfrom);
            this.panel1.Controls.Add(this.btnfrom);
            this.panel1.Controls.Add(this.lblTo);
            this.panel1.Controls.Add(this.txtto);
            this.panel1.Controls.Add(this.btnto);
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Location = new System.Drawing.Point(30, 130);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(540, 70);
            this.panel1.TabIndex = 4;
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.BackColor = System.Drawing.Color.Transparent;
            this.lblFrom.Location = new System.Drawing.Point(10, 10);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Text = "From Item";
            // 
            // txtfrom
            // 
            this.txtfrom.Location = new System.Drawing.Point(150, 7);
            this.txtfrom.Name = "txtfrom";
            this.txtfrom.Size = new System.Drawing.Size(120, 21);
            this.txtfrom.TabIndex = 0;
            // 
            // btnfrom
            // 
            this.btnfrom.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnfrom.Location = new System.Drawing.Point(275, 6);
            this.btnfrom.Name = "btnfrom";
            this.btnfrom.Size = new System.Drawing.Size(30, 23);
            this.btnfrom.TabIndex = 1;
            this.btnfrom.Text = "...";
            this.btnfrom.UseVisualStyleBackColor = true;
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.BackColor = System.Drawing.Color.Transparent;
            this.lblTo.Location = new System.Drawing.Point(10, 40);
            this.lblTo.Name = "lblTo";
            this.lblTo.Text = "TO Item";
            // 
            // txtto
            // 
            this.txtto.Location = new System.Drawing.Point(150, 37);
            this.txtto.Name = "txtto";
            this.txtto.Size = new System.Drawing.Size(120, 21);
            this.txtto.TabIndex = 2;
            // 
            // btnto
            // 
            this.btnto.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnto.Location = new System.Drawing.Point(275, 36);
            this.btnto.Name = "btnto";
            this.btnto.Size = new System.Drawing.Size(30, 23);
            this.btnto.TabIndex = 3;
            this.btnto.Text = "...";
            this.btnto.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(30, 215);
            this.label4.Name = "label4";
            this.label4.Text = "Report Type";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.optDetail);
            this.panel2.Controls.Add(this.optSummary);
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Location = new System.Drawing.Point(130, 208);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(300, 30);
            this.panel2.TabIndex = 5;
            // 
            // optDetail
            // 
            this.optDetail.AutoSize = true;
            this.optDetail.BackColor = System.Drawing.Color.Transparent;
            this.optDetail.Checked = true;
            this.optDetail.Location = new System.Drawing.Point(5, 5);
            this.optDetail.Name = "optDetail";
            this.optDetail.Size = new System.Drawing.Size(70, 19);
            this.optDetail.TabIndex = 0;
            this.optDetail.TabStop = true;
            this.optDetail.Text = "Detail";
            this.optDetail.UseVisualStyleBackColor = false;
            // 
            // optSummary
            // 
            this.optSummary.AutoSize = true;
            this.optSummary.BackColor = System.Drawing.Color.Transparent;
            this.optSummary.Location = new System.Drawing.Point(100, 5);
            this.optSummary.Name = "optSummary";
            this.optSummary.Size = new System.Drawing.Size(110, 19);
            this.optSummary.TabIndex = 1;
            this.optSummary.Text = "Consolidated";
            this.optSummary.UseVisualStyleBackColor = false;
            // 
            // lstpos
            // 
            this.lstpos.CheckOnClick = true;
            this.lstpos.FormattingEnabled = true;
            this.lstpos.Location = new System.Drawing.Point(30, 250);
            this.lstpos.Name = "lstpos";
            this.lstpos.Size = new System.Drawing.Size(250, 124);
            this.lstpos.TabIndex = 6;
            // 
            // chksummary
            // 
            this.chksummary.AutoSize = true;
            this.chksummary.BackColor = System.Drawing.Color.Transparent;
            this.chksummary.Location = new System.Drawing.Point(300, 250);
            this.chksummary.Name = "chksummary";
            this.chksummary.Size = new System.Drawing.Size(90, 19);
            this.chksummary.TabIndex = 7;
            this.chksummary.Text = "Summary";
            this.chksummary.UseVisualStyleBackColor = false;
            this.chksummary.Visible = false;
            // 
            // chcomboitem
            // 
            this.chcomboitem.AutoSize = true;
            this.chcomboitem.BackColor = System.Drawing.Color.Transparent;
            this.chcomboitem.Location = new System.Drawing.Point(300, 275);
            this.chcomboitem.Name = "chcomboitem";
            this.chcomboitem.Size = new System.Drawing.Size(100, 19);
            this.chcomboitem.TabIndex = 8;
            this.chcomboitem.Text = "Combo Item";
            this.chcomboitem.UseVisualStyleBackColor = false;
            this.chcomboitem.Visible = false;
            // 
            // chkexcel
            // 
            this.chkexcel.AutoSize = true;
            this.chkexcel.BackColor = System.Drawing.Color.Transparent;
            this.chkexcel.Location = new System.Drawing.Point(300, 300);
            this.chkexcel.Name = "chkexcel";
            this.chkexcel.Size = new System.Drawing.Size(120, 19);
            this.chkexcel.TabIndex = 9;
            this.chkexcel.Text = "Export to Excel";
            this.chkexcel.UseVisualStyleBackColor = false;
            // 
            // btnok
            // 
            this.btnok.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnok.Location = new System.Drawing.Point(180, 400);
            this.btnok.Name = "btnok";
            this.btnok.Size = new System.Drawing.Size(106, 45);
            this.btnok.TabIndex = 10;
            this.btnok.Text = "OK";
            this.btnok.UseVisualStyleBackColor = true;
            this.btnok.Click += new System.EventHandler(this.btnok_Click);
            // 
            // btnclose
            // 
            this.btnclose.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnclose.Location = new System.Drawing.Point(300, 400);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new System.Drawing.Size(106, 45);
            this.btnclose.TabIndex = 11;
            this.btnclose.Text = "Close";
            this.btnclose.UseVisualStyleBackColor = true;
            this.btnclose.Click += new System.EventHandler(this.btnclose_Click);
            // 
            // frmItemSalesReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 460);
            this.Controls.Add(this.btnclose);
            this.Controls.Add(this.btnok);
            this.Controls.Add(this.chkexcel);
            this.Controls.Add(this.chcomboitem);
            this.Controls.Add(this.chksummary);
            this.Controls.Add(this.lstpos);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.dateTimePicker2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.label1);
            this.ControlBox = false;
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmItemSalesReport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Item Sales Report";
            this.Load += new System.EventHandler(this.frmItemSalesReport_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmItemSalesReport_Paint);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
