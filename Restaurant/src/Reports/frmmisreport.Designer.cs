namespace Restaurant.Reports
{
    partial class frmmisreport
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmmisreport));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.optkitchen = new System.Windows.Forms.RadioButton();
            this.optgroup = new System.Windows.Forms.RadioButton();
            this.optsett = new System.Windows.Forms.RadioButton();
            this.optdate = new System.Windows.Forms.RadioButton();
            this.optweekday = new System.Windows.Forms.RadioButton();
            this.optmonth = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.cbopos = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.btnok = new System.Windows.Forms.Button();
            this.btnclose = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.optpiechart = new System.Windows.Forms.RadioButton();
            this.optbarchart = new System.Windows.Forms.RadioButton();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.optkitchen);
            this.groupBox1.Controls.Add(this.optgroup);
            this.groupBox1.Controls.Add(this.optsett);
            this.groupBox1.Controls.Add(this.optdate);
            this.groupBox1.Controls.Add(this.optweekday);
            this.groupBox1.Controls.Add(this.optmonth);
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(10, 31);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(482, 78);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // optkitchen
            // 
            this.optkitchen.AutoSize = true;
            this.optkitchen.Location = new System.Drawing.Point(331, 43);
            this.optkitchen.Name = "optkitchen";
            this.optkitchen.Size = new System.Drawing.Size(148, 20);
            this.optkitchen.TabIndex = 5;
            this.optkitchen.Text = "Kitchen Wise Analysis";
            this.optkitchen.UseVisualStyleBackColor = true;
            // 
            // optgroup
            // 
            this.optgroup.AutoSize = true;
            this.optgroup.Location = new System.Drawing.Point(173, 44);
            this.optgroup.Name = "optgroup";
            this.optgroup.Size = new System.Drawing.Size(158, 20);
            this.optgroup.TabIndex = 4;
            this.optgroup.Text = "Category Wise Analysis";
            this.optgroup.UseVisualStyleBackColor = true;
            // 
            // optsett
            // 
            this.optsett.AutoSize = true;
            this.optsett.Location = new System.Drawing.Point(6, 44);
            this.optsett.Name = "optsett";
            this.optsett.Size = new System.Drawing.Size(124, 20);
            this.optsett.TabIndex = 3;
            this.optsett.Text = "Payment Analysis";
            this.optsett.UseVisualStyleBackColor = true;
            this.optsett.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // optdate
            // 
            this.optdate.AutoSize = true;
            this.optdate.Location = new System.Drawing.Point(331, 19);
            this.optdate.Name = "optdate";
            this.optdate.Size = new System.Drawing.Size(102, 20);
            this.optdate.TabIndex = 2;
            this.optdate.Text = "Daily Analysis";
            this.optdate.UseVisualStyleBackColor = true;
            this.optdate.CheckedChanged += new System.EventHandler(this.radioButton3_CheckedChanged);
            // 
            // optweekday
            // 
            this.optweekday.AutoSize = true;
            this.optweekday.Location = new System.Drawing.Point(174, 19);
            this.optweekday.Name = "optweekday";
            this.optweekday.Size = new System.Drawing.Size(116, 20);
            this.optweekday.TabIndex = 1;
            this.optweekday.Text = "Weekly Analysis";
            this.optweekday.UseVisualStyleBackColor = true;
            // 
            // optmonth
            // 
            this.optmonth.AutoSize = true;
            this.optmonth.Checked = true;
            this.optmonth.Location = new System.Drawing.Point(6, 19);
            this.optmonth.Name = "optmonth";
            this.optmonth.Size = new System.Drawing.Size(119, 20);
            this.optmonth.TabIndex = 0;
            this.optmonth.TabStop = true;
            this.optmonth.Text = "Monthly Analysis";
            this.optmonth.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(114, 117);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "Outlet";
            // 
            // cbopos
            // 
            this.cbopos.FormattingEnabled = true;
            this.cbopos.Location = new System.Drawing.Point(186, 115);
            this.cbopos.Name = "cbopos";
            this.cbopos.Size = new System.Drawing.Size(175, 24);
            this.cbopos.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(114, 154);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 16);
            this.label2.TabIndex = 3;
            this.label2.Text = "From Date";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(114, 189);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(51, 16);
            this.label3.TabIndex = 4;
            this.label3.Text = "To Date";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.CustomFormat = "MMM/yyyy";
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new System.Drawing.Point(186, 149);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(118, 22);
            this.dateTimePicker1.TabIndex = 5;
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.CustomFormat = "MMM/yyyy";
            this.dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker2.Location = new System.Drawing.Point(186, 185);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new System.Drawing.Size(118, 22);
            this.dateTimePicker2.TabIndex = 6;
            // 
            // btnok
            // 
            this.btnok.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnok.Image = ((System.Drawing.Image)(resources.GetObject("btnok.Image")));
            this.btnok.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnok.Location = new System.Drawing.Point(150, 403);
            this.btnok.Name = "btnok";
            this.btnok.Size = new System.Drawing.Size(122, 44);
            this.btnok.TabIndex = 15;
            this.btnok.Text = "OK";
            this.btnok.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnok.UseVisualStyleBackColor = true;
            this.btnok.Click += new System.EventHandler(this.btnok_Click);
            // 
            // btnclose
            // 
            this.btnclose.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnclose.Image = ((System.Drawing.Image)(resources.GetObject("btnclose.Image")));
            this.btnclose.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnclose.Location = new System.Drawing.Point(274, 403);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new System.Drawing.Size(122, 44);
            this.btnclose.TabIndex = 16;
            this.btnclose.Text = "Close";
            this.btnclose.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnclose.UseVisualStyleBackColor = true;
            this.btnclose.Click += new System.EventHandler(this.btnclose_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Controls.Add(this.optpiechart);
            this.groupBox2.Controls.Add(this.optbarchart);
            this.groupBox2.Location = new System.Drawing.Point(117, 271);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(272, 40);
            this.groupBox2.TabIndex = 17;
            this.groupBox2.TabStop = false;
            // 
            // optpiechart
            // 
            this.optpiechart.AutoSize = true;
            this.optpiechart.Location = new System.Drawing.Point(171, 14);
            this.optpiechart.Name = "optpiechart";
            this.optpiechart.Size = new System.Drawing.Size(79, 20);
            this.optpiechart.TabIndex = 2;
            this.optpiechart.Text = "Pie Chart";
            this.optpiechart.UseVisualStyleBackColor = true;
            // 
            // optbarchart
            // 
            this.optbarchart.AutoSize = true;
            this.optbarchart.Checked = true;
            this.optbarchart.Location = new System.Drawing.Point(16, 14);
            this.optbarchart.Name = "optbarchart";
            this.optbarchart.Size = new System.Drawing.Size(80, 20);
            this.optbarchart.TabIndex = 1;
            this.optbarchart.TabStop = true;
            this.optbarchart.Text = "Bar Chart";
            this.optbarchart.UseVisualStyleBackColor = true;
            // 
            // frmmisreport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(502, 462);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnclose);
            this.Controls.Add(this.btnok);
            this.Controls.Add(this.dateTimePicker2);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbopos);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmmisreport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MIS Report";
            this.Load += new System.EventHandler(this.frmmisreport_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmmisreport_Paint);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton optdate;
        private System.Windows.Forms.RadioButton optweekday;
        private System.Windows.Forms.RadioButton optmonth;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbopos;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.DateTimePicker dateTimePicker2;
        private System.Windows.Forms.Button btnok;
        private System.Windows.Forms.Button btnclose;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton optpiechart;
        private System.Windows.Forms.RadioButton optbarchart;
        private System.Windows.Forms.RadioButton optsett;
        private System.Windows.Forms.RadioButton optkitchen;
        private System.Windows.Forms.RadioButton optgroup;
    }
}
