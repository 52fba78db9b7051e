namespace Restaurant.Reports
{
    partial class frmReceiptPrinterReport
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.lblfromDate = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblToDate = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.optsalereport = new System.Windows.Forms.RadioButton();
            this.optsalesum = new System.Windows.Forms.RadioButton();
            this.optproductmix = new System.Windows.Forms.RadioButton();
            this.optpossalesummary = new System.Windows.Forms.RadioButton();
            this.optcollection = new System.Windows.Forms.RadioButton();
            this.optuserwisecollection = new System.Windows.Forms.RadioButton();
            this.optgroupwise = new System.Windows.Forms.RadioButton();
            this.optcategorywise = new System.Windows.Forms.RadioButton();
            this.optkitchen = new System.Windows.Forms.RadioButton();
            this.optterminal = new System.Windows.Forms.RadioButton();
            this.optpayoutreport = new System.Windows.Forms.RadioButton();
            this.optstockreport = new System.Windows.Forms.RadioButton();
            this.optStockCategory = new System.Windows.Forms.RadioButton();
            this.chkselect = new System.Windows.Forms.CheckBox();
            this.checkedListBox1 = new System.Windows.Forms.CheckedListBox();
            this.pnlterminal = new System.Windows.Forms.Panel();
            this.optsale = new System.Windows.Forms.RadioButton();
            this.optcoll = new System.Windows.Forms.RadioButton();
            this.panelshift = new System.Windows.Forms.Panel();
            this.checkedListBox2 = new System.Windows.Forms.CheckedListBox();
            this.btnshow = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnclose = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.pnlterminal.SuspendLayout();
            this.panelshift.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "From Date";
            // 
            // lblfromDate
            // 
            this.lblfromDate.AutoSize = true;
            this.lblfromDate.BackColor = System.Drawing.Color.Transparent;
            this.lblfromDate.Location = new System.Drawing.Point(87, 18);
            this.lblfromDate.Name = "lblfromDate";
            this.lblfromDate.Size = new System.Drawing.Size(0, 16);
            this.lblfromDate.TabIndex = 1;
            this.lblfromDate.Text = "";
            this.lblfromDate.Click += new System.EventHandler(this.lblfromDate_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(250, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "To Date";
            // 
            // lblToDate
            // 
            this.lblToDate.AutoSize = true;
            this.lblToDate.BackColor = System.Drawing.Color.Transparent;
            this.lblToDate.Location = new System.Drawing.Point(309, 18);
            this.lblToDate.Name = "lblToDate";
            this.lblToDate.Size = new System.Drawing.Size(0, 16);
            this.lblToDate.TabIndex = 3;
            this.lblToDate.Text = "";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.optsalereport);
            this.groupBox1.Controls.Add(this.optsalesum);
            this.groupBox1.Controls.Add(this.optproductmix);
            this.groupBox1.Controls.Add(this.optpossalesummary);
            this.groupBox1.Controls.Add(this.optcollection);
            this.groupBox1.Controls.Add(this.optuserwisecollection);
            this.groupBox1.Controls.Add(this.optgroupwise);
            this.groupBox1.Controls.Add(this.optcategorywise);
            this.groupBox1.Controls.Add(this.optkitchen);
            this.groupBox1.Controls.Add(this.optterminal);
            this.groupBox1.Controls.Add(this.optpayoutreport);
            this.groupBox1.Controls.Add(this.optstockreport);
            this.groupBox1.Controls.Add(this.optStockCategory);
            this.groupBox1.Location = new System.Drawing.Point(12, 48);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(220, 330);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Report";
            // 
            // optsalereport
            // 
            this.optsalereport.AutoSize = true;
            this.optsalereport.Location = new System.Drawing.Point(12, 22);
            this.optsalereport.Name = "optsalereport";
            this.optsalereport.Size = new System.Drawing.Size(200, 21);
            this.optsalereport.TabIndex = 0;
            this.optsalereport.Text = "Sale Report";
            this.optsalereport.UseVisualStyleBackColor = true;
            this.optsalereport.CheckedChanged += new System.EventHandler(this.optsalereport_CheckedChanged);
            // 
            // optsalesum
            // 
            this.optsalesum.AutoSize = true;
            this.optsalesum.Location = new System.Drawing.Point(12, 45);
            this.optsalesum.Name = "optsalesum";
            this.optsalesum.Size = new System.Drawing.Size(200, 21);
            this.optsalesum.TabIndex = 1;
            this.optsalesum.Text = "Shift Sale Summary";
            this.optsalesum.UseVisualStyleBackColor = true;
            this.optsalesum.CheckedChanged += new System.EventHandler(this.optsalesum_CheckedChanged);
            // 
            // optproductmix
            // 
            this.optproductmix.AutoSize = true;
            this.optproductmix.Location = new System.Drawing.Point(12, 68);
            this.optproductmix.Name = "optproductmix";
            this.optproductmix.Size = new System.Drawing.Size(200, 21);
            this.optproductmix.TabIndex = 2;
            this.optproductmix.Text = "Product Mix";
            this.optproductmix.UseVisualStyleBackColor = true;
            this.optproductmix.CheckedChanged += new System.EventHandler(this.optproductmix_CheckedChanged);
            // 
            // optpossalesummary
            // 
            this.optpossalesummary.AutoSize = true;
            this.optpossalesummary.Location = new System.Drawing.Point(12, 91);
            this.optpossalesummary.Name = "optpossalesummary";
            this.optpossalesummary.Size = new System.Drawing.Size(200, 21);
            this.optpossalesummary.TabIndex = 3;
            this.optpossalesummary.Text = "Outlet Sale Summary";
            this.optpossalesummary.UseVisualStyleBackColor = true;
            this.optpossalesummary.CheckedChanged += new System.EventHandler(this.optpossalesummary_CheckedChanged);
            // 
            // optcollection
            // 
            this.optcollection.AutoSize = true;
            this.optcollection.Location = new System.Drawing.Point(12, 114);
            this.optcollection.Name = "optcollection";
            this.optcollection.Size = new System.Drawing.Size(200, 21);
            this.optcollection.TabIndex = 4;
            this.optcollection.Text = "Collection";
            this.optcollection.UseVisualStyleBackColor = true;
            this.optcollection.CheckedChanged += new System.EventHandler(this.optcollection_CheckedChanged);
            // 
            // optuserwisecollection
            // 
            this.optuserwisecollection.AutoSize = true;
            this.optuserwisecollection.Location = new System.Drawing.Point(12, 137);
            this.optuserwisecollection.Name = "optuserwisecollection";
            this.optuserwisecollection.Size = new System.Drawing.Size(200, 21);
            this.optuserwisecollection.TabIndex = 5;
            this.optuserwisecollection.Text = "User Wise Collection";
            this.optuserwisecollection.UseVisualStyleBackColor = true;
            this.optuserwisecollection.CheckedChanged += new System.EventHandler(this.optuserwisecollection_CheckedChanged);
            // 
            // optgroupwise
            // 
            this.optgroupwise.AutoSize = true;
            this.optgroupwise.Location = new System.Drawing.Point(12, 160);
            this.optgroupwise.Name = "optgroupwise";
            this.optgroupwise.Size = new System.Drawing.Size(200, 21);
            this.optgroupwise.TabIndex = 6;
            this.optgroupwise.Text = "Group Wise Sale";
            this.optgroupwise.UseVisualStyleBackColor = true;
            this.optgroupwise.CheckedChanged += new System.EventHandler(this.optgroupwise_CheckedChanged);
            // 
            // optcategorywise
            // 
            this.optcategorywise.AutoSize = true;
            this.optcategorywise.Location = new System.Drawing.Point(12, 183);
            this.optcategorywise.Name = "optcategorywise";
            this.optcategorywise.Size = new System.Drawing.Size(200, 21);
            this.optcategorywise.TabIndex = 7;
            this.optcategorywise.Text = "Category Wise Sale";
            this.optcategorywise.UseVisualStyleBackColor = true;
            this.optcategorywise.CheckedChanged += new System.EventHandler(this.optcategorywise_CheckedChanged);
            // 
            // optkitchen
            // 
            this.optkitchen.AutoSize = true;
            this.optkitchen.Location = new System.Drawing.Point(12, 206);
            this.optkitchen.Name = "optkitchen";
            this.optkitchen.Size = new System.Drawing.Size(200, 21);
            this.optkitchen.TabIndex = 8;
            this.optkitchen.Text = "Kitchen Wise Sale";
            this.optkitchen.UseVisualStyleBackColor = true;
            this.optkitchen.CheckedChanged += new System.EventHandler(this.optkitchen_CheckedChanged);
            // 
            // optterminal
            // 
            this.optterminal.AutoSize = true;
            this.optterminal.Location = new System.Drawing.Point(12, 229);
            this.optterminal.Name = "optterminal";
            this.optterminal.Size = new System.Drawing.Size(200, 21);
            this.optterminal.TabIndex = 9;
            this.optterminal.Text = "Terminal Wise";
            this.optterminal.UseVisualStyleBackColor = true;
            this.optterminal.CheckedChanged += new System.EventHandler(this.optterminal_CheckedChanged);
            // 
            // optpayoutreport
            // 
            this.optpayoutreport.AutoSize = true;
            this.optpayoutreport.Location = new System.Drawing.Point(12, 252);
            this.optpayoutreport.Name = "optpayoutreport";
            this.optpayoutreport.Size = new System.Drawing.Size(200, 21);
            this.optpayoutreport.TabIndex = 10;
            this.optpayoutreport.Text = "Payout Report";
            this.optpayoutreport.UseVisualStyleBackColor = true;
            this.optpayoutreport.CheckedChanged += new System.EventHandler(this.optpayoutreport_CheckedChanged);
            // 
            // optstockreport
            // 
            this.optstockreport.AutoSize = true;
            this.optstockreport.Location = new System.Drawing.Point(12, 275);
            this.optstockreport.Name = "optstockreport";
            this.optstockreport.Size = new System.Drawing.Size(200, 21);
            this.optstockreport.TabIndex = 11;
            this.optstockreport.Text = "Stock Report";
            this.optstockreport.UseVisualStyleBackColor = true;
            this.optstockreport.CheckedChanged += new System.EventHandler(this.optstockreport_CheckedChanged);
            // 
            // optStockCategory
            // 
            this.optStockCategory.AutoSize = true;
            this.optStockCategory.Location = new System.Drawing.Point(12, 298);
            this.optStockCategory.Name = "optStockCategory";
            this.optStockCategory.Size = new System.Drawing.Size(200, 21);
            this.optStockCategory.TabIndex = 12;
            this.optStockCategory.Text = "Stock Group Wise";
            this.optStockCategory.UseVisualStyleBackColor = true;
            this.optStockCategory.CheckedChanged += new System.EventHandler(this.optStockCategory_CheckedChanged);
            // 
            // chkselect
            // 
            this.chkselect.AutoSize = true;
            this.chkselect.BackColor = System.Drawing.Color.Transparent;
            this.chkselect.Location = new System.Drawing.Point(244, 52);
            this.chkselect.Name = "chkselect";
            this.chkselect.Size = new System.Drawing.Size(85, 20);
            this.chkselect.TabIndex = 5;
            this.chkselect.Text = "Select All";
            this.chkselect.UseVisualStyleBackColor = false;
            this.chkselect.CheckedChanged += new System.EventHandler(this.chkselect_CheckedChanged);
            // 
            // checkedListBox1
            // 
            this.checkedListBox1.CheckOnClick = true;
            this.checkedListBox1.FormattingEnabled = true;
            this.checkedListBox1.Location = new System.Drawing.Point(244, 76);
            this.checkedListBox1.Name = "checkedListBox1";
            this.checkedListBox1.Size = new System.Drawing.Size(250, 166);
            this.checkedListBox1.TabIndex = 6;
            this.checkedListBox1.Visible = false;
            // 
            // pnlterminal
            // 
            this.pnlterminal.BackColor = System.Drawing.Color.Transparent;
            this.pnlterminal.Controls.Add(this.optsale);
            this.pnlterminal.Controls.Add(this.optcoll);
            this.pnlterminal.Location = new System.Drawing.Point(244, 246);
            this.pnlterminal.Name = "pnlterminal";
            this.pnlterminal.Size = new System.Drawing.Size(250, 28);
            this.pnlterminal.TabIndex = 7;
            this.pnlterminal.Visible = false;
            // 
            // optsale
            // 
            this.optsale.AutoSize = true;
            this.optsale.Location = new System.Drawing.Point(3, 4);
            this.optsale.Name = "optsale";
            this.optsale.Size = new System.Drawing.Size(50, 20);
            this.optsale.TabIndex = 0;
            this.optsale.Text = "Sale";
            this.optsale.UseVisualStyleBackColor = true;
            this.optsale.CheckedChanged += new System.EventHandler(this.optsale_CheckedChanged);
            // 
            // optcoll
            // 
            this.optcoll.AutoSize = true;
            this.optcoll.Location = new System.Drawing.Point(100, 4);
            this.optcoll.Name = "optcoll";
            this.optcoll.Size = new System.Drawing.Size(80, 20);
            this.optcoll.TabIndex = 1;
            this.optcoll.Text = "Collection";
            this.optcoll.UseVisualStyleBackColor = true;
            this.optcoll.CheckedChanged += new System.EventHandler(this.optcoll_CheckedChanged);
            // 
            // panelshift
            // 
            this.panelshift.Controls.Add(this.checkedListBox2);
            this.panelshift.Location = new System.Drawing.Point(244, 278);
            this.panelshift.Name = "panelshift";
            this.panelshift.Size = new System.Drawing.Size(250, 100);
            this.panelshift.TabIndex = 8;
            this.panelshift.Visible = false;
            // 
            // checkedListBox2
            // 
            this.checkedListBox2.CheckOnClick = true;
            this.checkedListBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkedListBox2.FormattingEnabled = true;
            this.checkedListBox2.Location = new System.Drawing.Point(0, 0);
            this.checkedListBox2.Name = "checkedListBox2";
            this.checkedListBox2.Size = new System.Drawing.Size(250, 100);
            this.checkedListBox2.TabIndex = 0;
            // 
            // btnshow
            // 
            this.btnshow.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnshow.Location = new System.Drawing.Point(152, 392);
            this.btnshow.Name = "btnshow";
            this.btnshow.Size = new System.Drawing.Size(96, 36);
            this.btnshow.TabIndex = 9;
            this.btnshow.Text = "Show";
            this.btnshow.UseVisualStyleBackColor = true;
            this.btnshow.Click += new System.EventHandler(this.btnshow_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrint.Location = new System.Drawing.Point(252, 392);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(96, 36);
            this.btnPrint.TabIndex = 10;
            this.btnPrint.Text = "Print";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnclose
            // 
            this.btnclose.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnclose.Location = new System.Drawing.Point(352, 392);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new System.Drawing.Size(96, 36);
            this.btnclose.TabIndex = 11;
            this.btnclose.Text = "Close";
            this.btnclose.UseVisualStyleBackColor = true;
            this.btnclose.Click += new System.EventHandler(this.btnclose_Click_1);
            // 
            // frmReceiptPrinterReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(506, 440);
            this.Controls.Add(this.btnclose);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnshow);
            this.Controls.Add(this.panelshift);
            this.Controls.Add(this.pnlterminal);
            this.Controls.Add(this.checkedListBox1);
            this.Controls.Add(this.chkselect);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lblToDate);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblfromDate);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "frmReceiptPrinterReport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Receipt Printer Report";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.pnlterminal.ResumeLayout(false);
            this.pnlterminal.PerformLayout();
            this.panelshift.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblfromDate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblToDate;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton optsalereport;
        private System.Windows.Forms.RadioButton optsalesum;
        private System.Windows.Forms.RadioButton optproductmix;
        private System.Windows.Forms.RadioButton optpossalesummary;
        private System.Windows.Forms.RadioButton optcollection;
        private System.Windows.Forms.RadioButton optuserwisecollection;
        private System.Windows.Forms.RadioButton optgroupwise;
        private System.Windows.Forms.RadioButton optcategorywise;
        private System.Windows.Forms.RadioButton optkitchen;
        private System.Windows.Forms.RadioButton optterminal;
        private System.Windows.Forms.RadioButton optpayoutreport;
        private System.Windows.Forms.RadioButton optstockreport;
        private System.Windows.Forms.RadioButton optStockCategory;
        private System.Windows.Forms.CheckBox chkselect;
        private System.Windows.Forms.CheckedListBox checkedListBox1;
        private System.Windows.Forms.Panel pnlterminal;
        private System.Windows.Forms.RadioButton optsale;
        private System.Windows.Forms.RadioButton optcoll;
        private System.Windows.Forms.Panel panelshift;
        private System.Windows.Forms.CheckedListBox checkedListBox2;
        private System.Windows.Forms.Button btnshow;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnclose;
    }
}
