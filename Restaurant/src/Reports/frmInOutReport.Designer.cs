namespace Restaurant.Reports
{
    partial class frmInOutReport
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInOutReport));
            this.label1 = new System.Windows.Forms.Label();
            this.cboStore = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.btnclose = new System.Windows.Forms.Button();
            this.btnok = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnhelpto = new System.Windows.Forms.Button();
            this.btnhelpFrom = new System.Windows.Forms.Button();
            this.TxtTo = new System.Windows.Forms.TextBox();
            this.txtFrom = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.optCategory = new System.Windows.Forms.RadioButton();
            this.optItem = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cboRate = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.optWithoutRate = new System.Windows.Forms.RadioButton();
            this.optwithRate = new System.Windows.Forms.RadioButton();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(127, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(36, 15);
            this.label1.TabIndex = 14;
            this.label1.Text = "Store";
            // 
            // cboStore
            // 
            this.cboStore.FormattingEnabled = true;
            this.cboStore.Location = new System.Drawing.Point(187, 38);
            this.cboStore.Name = "cboStore";
            this.cboStore.Size = new System.Drawing.Size(243, 23);
            this.cboStore.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(189, 90);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 15);
            this.label2.TabIndex = 15;
            this.label2.Text = "From Date";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(189, 119);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(49, 15);
            this.label3.TabIndex = 16;
            this.label3.Text = "To Date";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker1.Location = new System.Drawing.Point(260, 87);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(118, 21);
            this.dateTimePicker1.TabIndex = 2;
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker2.Location = new System.Drawing.Point(260, 119);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new System.Drawing.Size(118, 21);
            this.dateTimePicker2.TabIndex = 3;
            // 
            // btnclose
            // 
            this.btnclose.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnclose.Image = ((System.Drawing.Image)(resources.GetObject("btnclose.Image")));
            this.btnclose.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnclose.Location = new System.Drawing.Point(274, 377);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new System.Drawing.Size(106, 45);
            this.btnclose.TabIndex = 8;
            this.btnclose.Text = "Close";
            this.btnclose.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnclose.UseVisualStyleBackColor = true;
            this.btnclose.Click += new System.EventHandler(this.btnclose_Click);
            // 
            // btnok
            // 
            this.btnok.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnok.Image = ((System.Drawing.Image)(resources.GetObject("btnok.Image")));
            this.btnok.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnok.Location = new System.Drawing.Point(166, 377);
            this.btnok.Name = "btnok";
            this.btnok.Size = new System.Drawing.Size(106, 45);
            this.btnok.TabIndex = 7;
            this.btnok.Text = "OK";
            this.btnok.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnok.UseVisualStyleBackColor = true;
            this.btnok.Click += new System.EventHandler(this.btnok_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.btnhelpto);
            this.groupBox1.Controls.Add(this.btnhelpFrom);
            this.groupBox1.Controls.Add(this.TxtTo);
            this.groupBox1.Controls.Add(this.txtFrom);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.optCategory);
            this.groupBox1.Controls.Add(this.optItem);
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.groupBox1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(117, 149);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(328, 122);
            this.groupBox1.TabIndex = 96;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Report On";
            // 
            // btnhelpto
            // 
            this.btnhelpto.BackColor = System.Drawing.Color.White;
            this.btnhelpto.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnhelpto.ForeColor = System.Drawing.Color.Black;
            this.btnhelpto.Location = new System.Drawing.Point(248, 77);
            this.btnhelpto.Name = "btnhelpto";
            this.btnhelpto.Size = new System.Drawing.Size(29, 23);
            this.btnhelpto.TabIndex = 10;
            this.btnhelpto.Text = "...";
            this.btnhelpto.UseVisualStyleBackColor = false;
            this.btnhelpto.Click += new System.EventHandler(this.btnhelpto_Click);
            // 
            // btnhelpFrom
            // 
            this.btnhelpFrom.BackColor = System.Drawing.Color.White;
            this.btnhelpFrom.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnhelpFrom.ForeColor = System.Drawing.Color.Black;
            this.btnhelpFrom.Location = new System.Drawing.Point(248, 49);
            this.btnhelpFrom.Name = "btnhelpFrom";
            this.btnhelpFrom.Size = new System.Drawing.Size(29, 23);
            this.btnhelpFrom.TabIndex = 9;
            this.btnhelpFrom.Text = "...";
            this.btnhelpFrom.UseVisualStyleBackColor = false;
            this.btnhelpFrom.Click += new System.EventHandler(this.btnhelpFrom_Click);
            // 
            // TxtTo
            // 
            this.TxtTo.ForeColor = System.Drawing.Color.Black;
            this.TxtTo.Location = new System.Drawing.Point(110, 78);
            this.TxtTo.Name = "TxtTo";
            this.TxtTo.Size = new System.Drawing.Size(137, 21);
            this.TxtTo.TabIndex = 6;
            // 
            // txtFrom
            // 
            this.txtFrom.ForeColor = System.Drawing.Color.Black;
            this.txtFrom.Location = new System.Drawing.Point(110, 50);
            this.txtFrom.Name = "txtFrom";
            this.txtFrom.Size = new System.Drawing.Size(137, 21);
            this.txtFrom.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(27, 78);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(35, 15);
            this.label5.TabIndex = 18;
            this.label5.Text = "To ID";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(27, 53);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(51, 15);
            this.label6.TabIndex = 17;
            this.label6.Text = "From ID";
            // 
            // optCategory
            // 
            this.optCategory.AutoSize = true;
            this.optCategory.BackColor = System.Drawing.Color.Transparent;
            this.optCategory.ForeColor = System.Drawing.Color.Black;
            this.optCategory.Location = new System.Drawing.Point(181, 19);
            this.optCategory.Name = "optCategory";
            this.optCategory.Size = new System.Drawing.Size(105, 19);
            this.optCategory.TabIndex = 11;
            this.optCategory.Text = "Category Wise";
            this.optCategory.UseVisualStyleBackColor = false;
            // 
            // optItem
            // 
            this.optItem.AutoSize = true;
            this.optItem.BackColor = System.Drawing.Color.Transparent;
            this.optItem.Checked = true;
            this.optItem.ForeColor = System.Drawing.Color.Black;
            this.optItem.Location = new System.Drawing.Point(67, 19);
            this.optItem.Name = "optItem";
            this.optItem.Size = new System.Drawing.Size(80, 19);
            this.optItem.TabIndex = 4;
            this.optItem.TabStop = true;
            this.optItem.Text = "Item Wise";
            this.optItem.UseVisualStyleBackColor = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cboRate);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Location = new System.Drawing.Point(121, 313);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(323, 44);
            this.groupBox2.TabIndex = 97;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Stock Valuation";
            this.groupBox2.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(61, 20);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 15);
            this.label4.TabIndex = 0;
            this.label4.Text = "Select Rate";
            // 
            // cboRate
            // 
            this.cboRate.FormattingEnabled = true;
            this.cboRate.Items.AddRange(new object[] {
            "Cost Price",
            "Last Purchase Price",
            "Transaction Price"});
            this.cboRate.Location = new System.Drawing.Point(147, 15);
            this.cboRate.Name = "cboRate";
            this.cboRate.Size = new System.Drawing.Size(149, 23);
            this.cboRate.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.optwithRate);
            this.panel1.Controls.Add(this.optWithoutRate);
            this.panel1.Location = new System.Drawing.Point(117, 278);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(328, 29);
            this.panel1.TabIndex = 98;
            // 
            // optWithoutRate
            // 
            this.optWithoutRate.AutoSize = true;
            this.optWithoutRate.Checked = true;
            this.optWithoutRate.Location = new System.Drawing.Point(19, 5);
            this.optWithoutRate.Name = "optWithoutRate";
            this.optWithoutRate.Size = new System.Drawing.Size(95, 19);
            this.optWithoutRate.TabIndex = 0;
            this.optWithoutRate.TabStop = true;
            this.optWithoutRate.Text = "Without Rate";
            this.optWithoutRate.UseVisualStyleBackColor = true;
            this.optWithoutRate.CheckedChanged += new System.EventHandler(this.optWithoutRate_CheckedChanged);
            // 
            // optwithRate
            // 
            this.optwithRate.AutoSize = true;
            this.optwithRate.Location = new System.Drawing.Point(199, 5);
            this.optwithRate.Name = "optwithRate";
            this.optwithRate.Size = new System.Drawing.Size(78, 19);
            this.optwithRate.TabIndex = 1;
            this.optwithRate.Text = "With Rate";
            this.optwithRate.UseVisualStyleBackColor = true;
            this.optwithRate.CheckedChanged += new System.EventHandler(this.optwithRate_CheckedChanged);
            // 
            // frmInOutReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(544, 434);
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnclose);
            this.Controls.Add(this.btnok);
            this.Controls.Add(this.dateTimePicker2);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cboStore);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "frmInOutReport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "In Out Report";
            this.Load += new System.EventHandler(this.frmInOutReport_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmInOutReport_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmInOutReport_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmInOutReport_KeyPress);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cboStore;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.DateTimePicker dateTimePicker2;
        private System.Windows.Forms.Button btnclose;
        private System.Windows.Forms.Button btnok;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnhelpto;
        private System.Windows.Forms.Button btnhelpFrom;
        private System.Windows.Forms.TextBox TxtTo;
        private System.Windows.Forms.TextBox txtFrom;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.RadioButton optCategory;
        private System.Windows.Forms.RadioButton optItem;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox cboRate;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton optwithRate;
        private System.Windows.Forms.RadioButton optWithoutRate;
    }
}
