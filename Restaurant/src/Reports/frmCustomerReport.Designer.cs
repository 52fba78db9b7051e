namespace Restaurant.Reports
{
    partial class frmCustomerReport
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCustomerReport));
            this.btnclose = new System.Windows.Forms.Button();
            this.btnok = new System.Windows.Forms.Button();
            this.pnlhead = new System.Windows.Forms.Panel();
            this.optvelocity = new System.Windows.Forms.RadioButton();
            this.optDatabase = new System.Windows.Forms.RadioButton();
            this.pnlDatabase = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.optName = new System.Windows.Forms.RadioButton();
            this.optid = new System.Windows.Forms.RadioButton();
            this.pnldobdom = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.cbomonth = new System.Windows.Forms.ComboBox();
            this.lblmonth = new System.Windows.Forms.Label();
            this.mskdate = new System.Windows.Forms.MaskedTextBox();
            this.lbldate = new System.Windows.Forms.Label();
            this.optMonth = new System.Windows.Forms.RadioButton();
            this.optdate = new System.Windows.Forms.RadioButton();
            this.optanniv = new System.Windows.Forms.RadioButton();
            this.optdob = new System.Windows.Forms.RadioButton();
            this.optallguest = new System.Windows.Forms.RadioButton();
            this.pnlvelocity = new System.Windows.Forms.Panel();
            this.pnldate = new System.Windows.Forms.Panel();
            this.btnidhelp = new System.Windows.Forms.Button();
            this.txtCustomerID = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.dtptodate = new System.Windows.Forms.DateTimePicker();
            this.dtpfromdate = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlondate = new System.Windows.Forms.Panel();
            this.dtpondate = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.optnonordering = new System.Windows.Forms.RadioButton();
            this.optdetail = new System.Windows.Forms.RadioButton();
            this.optLastVisit = new System.Windows.Forms.RadioButton();
            this.pnlhead.SuspendLayout();
            this.pnlDatabase.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pnldobdom.SuspendLayout();
            this.pnlvelocity.SuspendLayout();
            this.pnldate.SuspendLayout();
            this.pnlondate.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnclose
            // 
            this.btnclose.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnclose.Image = ((System.Drawing.Image)(resources.GetObject("btnclose.Image")));
            this.btnclose.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnclose.Location = new System.Drawing.Point(212, 421);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new System.Drawing.Size(103, 44);
            this.btnclose.TabIndex = 11;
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
            this.btnok.Location = new System.Drawing.Point(107, 421);
            this.btnok.Name = "btnok";
            this.btnok.Size = new System.Drawing.Size(103, 44);
            this.btnok.TabIndex = 10;
            this.btnok.Text = "&OK";
            this.btnok.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnok.UseVisualStyleBackColor = true;
            this.btnok.Click += new System.EventHandler(this.btnok_Click);
            // 
            // pnlhead
            // 
            this.pnlhead.BackColor = System.Drawing.Color.Transparent;
            this.pnlhead.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlhead.Controls.Add(this.optvelocity);
            this.pnlhead.Controls.Add(this.optDatabase);
            this.pnlhead.Location = new System.Drawing.Point(11, 67);
            this.pnlhead.Name = "pnlhead";
            this.pnlhead.Size = new System.Drawing.Size(428, 32);
            this.pnlhead.TabIndex = 12;
            // 
            // optvelocity
            // 
            this.optvelocity.AutoSize = true;
            this.optvelocity.Location = new System.Drawing.Point(238, 6);
            this.optvelocity.Name = "optvelocity";
            this.optvelocity.Size = new System.Drawing.Size(65, 19);
            this.optvelocity.TabIndex = 1;
            this.optvelocity.Text = "Velocity";
            this.optvelocity.UseVisualStyleBackColor = true;
            this.optvelocity.CheckedChanged += new System.EventHandler(this.optvelocity_CheckedChanged);
            // 
            // optDatabase
            // 
            this.optDatabase.AutoSize = true;
            this.optDatabase.Checked = true;
            this.optDatabase.Location = new System.Drawing.Point(114, 5);
            this.optDatabase.Name = "optDatabase";
            this.optDatabase.Size = new System.Drawing.Size(79, 19);
            this.optDatabase.TabIndex = 0;
            this.optDatabase.TabStop = true;
            this.optDatabase.Text = "Database";
            this.optDatabase.UseVisualStyleBackColor = true;
            this.optDatabase.CheckedChanged += new System.EventHandler(this.optDatabase_CheckedChanged);
            // 
            // pnlDatabase
            // 
            this.pnlDatabase.BackColor = System.Drawing.Color.Transparent;
            this.pnlDatabase.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlDatabase.Controls.Add(this.groupBox1);
            this.pnlDatabase.Controls.Add(this.pnldobdom);
            this.pnlDatabase.Controls.Add(this.optanniv);
            this.pnlDatabase.Controls.Add(this.optdob);
            this.pnlDatabase.Controls.Add(this.optallguest);
            this.pnlDatabase.Location = new System.Drawing.Point(11, 158);
            this.pnlDatabase.Name = "pnlDatabase";
            this.pnlDatabase.Size = new System.Drawing.Size(427, 168);
            this.pnlDatabase.TabIndex = 13;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.optName);
            this.groupBox1.Controls.Add(this.optid);
            this.groupBox1.Location = new System.Drawing.Point(112, 123);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(200, 39);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Order By";
            // 
            // optName
            // 
            this.optName.AutoSize = true;
            this.optName.Location = new System.Drawing.Point(110, 13);
            this.optName.Name = "optName";
            this.optName.Size = new System.Drawing.Size(59, 19);
            this.optName.TabIndex = 1;
            this.optName.Text = "Name";
            this.optName.UseVisualStyleBackColor = true;
            // 
            // optid
            // 
            this.optid.AutoSize = true;
            this.optid.Checked = true;
            this.optid.Location = new System.Drawing.Point(19, 14);
            this.optid.Name = "optid";
            this.optid.Size = new System.Drawing.Size(37, 19);
            this.optid.TabIndex = 0;
            this.optid.TabStop = true;
            this.optid.Text = "ID";
            this.optid.UseVisualStyleBackColor = true;
            // 
            // pnldobdom
            // 
            this.pnldobdom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnldobdom.Controls.Add(this.label1);
            this.pnldobdom.Controls.Add(this.cbomonth);
            this.pnldobdom.Controls.Add(this.lblmonth);
            this.pnldobdom.Controls.Add(this.mskdate);
            this.pnldobdom.Controls.Add(this.lbldate);
            this.pnldobdom.Controls.Add(this.optMonth);
            this.pnldobdom.Controls.Add(this.optdate);
            this.pnldobdom.Location = new System.Drawing.Point(94, 32);
            this.pnldobdom.Name = "pnldobdom";
            this.pnldobdom.Size = new System.Drawing.Size(245, 89);
            this.pnldobdom.TabIndex = 3;
            this.pnldobdom.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(186, 43);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(46, 15);
            this.label1.TabIndex = 6;
            this.label1.Text = "DD/MM";
            this.label1.Visible = false;
            // 
            // cbomonth
            // 
            this.cbomonth.FormattingEnabled = true;
            this.cbomonth.Location = new System.Drawing.Point(125, 43);
            this.cbomonth.Name = "cbomonth";
            this.cbomonth.Size = new System.Drawing.Size(105, 23);
            this.cbomonth.TabIndex = 5;
            // 
            // lblmonth
            // 
            this.lblmonth.AutoSize = true;
            this.lblmonth.Location = new System.Drawing.Point(52, 43);
            this.lblmonth.Name = "lblmonth";
            this.lblmonth.Size = new System.Drawing.Size(40, 15);
            this.lblmonth.TabIndex = 4;
            this.lblmonth.Text = "Month";
            // 
            // mskdate
            // 
            this.mskdate.Location = new System.Drawing.Point(125, 42);
            this.mskdate.Mask = "00/00";
            this.mskdate.Name = "mskdate";
            this.mskdate.Size = new System.Drawing.Size(57, 21);
            this.mskdate.TabIndex = 3;
            this.mskdate.Visible = false;
            // 
            // lbldate
            // 
            this.lbldate.AutoSize = true;
            this.lbldate.Location = new System.Drawing.Point(52, 44);
            this.lbldate.Name = "lbldate";
            this.lbldate.Size = new System.Drawing.Size(70, 15);
            this.lbldate.TabIndex = 2;
            this.lbldate.Text = "Select Date";
            this.lbldate.Visible = false;
            // 
            // optMonth
            // 
            this.optMonth.AutoSize = true;
            this.optMonth.Checked = true;
            this.optMonth.Location = new System.Drawing.Point(47, 4);
            this.optMonth.Name = "optMonth";
            this.optMonth.Size = new System.Drawing.Size(58, 19);
            this.optMonth.TabIndex = 1;
            this.optMonth.TabStop = true;
            this.optMonth.Text = "Month";
            this.optMonth.UseVisualStyleBackColor = true;
            this.optMonth.CheckedChanged += new System.EventHandler(this.optMonth_CheckedChanged);
            // 
            // optdate
            // 
            this.optdate.AutoSize = true;
            this.optdate.Location = new System.Drawing.Point(126, 4);
            this.optdate.Name = "optdate";
            this.optdate.Size = new System.Drawing.Size(51, 19);
            this.optdate.TabIndex = 0;
            this.optdate.TabStop = true;
            this.optdate.Text = "Date";
            this.optdate.UseVisualStyleBackColor = true;
            this.optdate.CheckedChanged += new System.EventHandler(this.optdate_CheckedChanged);
            // 
            // optanniv
            // 
            this.optanniv.AutoSize = true;
            this.optanniv.Location = new System.Drawing.Point(294, 6);
            this.optanniv.Name = "optanniv";
            this.optanniv.Size = new System.Drawing.Size(88, 19);
            this.optanniv.TabIndex = 2;
            this.optanniv.Text = "Anniversary";
            this.optanniv.UseVisualStyleBackColor = true;
            this.optanniv.CheckedChanged += new System.EventHandler(this.optanniv_CheckedChanged);
            // 
            // optdob
            // 
            this.optdob.AutoSize = true;
            this.optdob.Location = new System.Drawing.Point(161, 6);
            this.optdob.Name = "optdob";
            this.optdob.Size = new System.Drawing.Size(92, 19);
            this.optdob.TabIndex = 1;
            this.optdob.Text = "Date of Birth";
            this.optdob.UseVisualStyleBackColor = true;
            this.optdob.CheckedChanged += new System.EventHandler(this.optdob_CheckedChanged);
            // 
            // optallguest
            // 
            this.optallguest.AutoSize = true;
            this.optallguest.Checked = true;
            this.optallguest.Location = new System.Drawing.Point(41, 6);
            this.optallguest.Name = "optallguest";
            this.optallguest.Size = new System.Drawing.Size(96, 19);
            this.optallguest.TabIndex = 0;
            this.optallguest.TabStop = true;
            this.optallguest.Text = "All Customer";
            this.optallguest.UseVisualStyleBackColor = true;
            this.optallguest.CheckedChanged += new System.EventHandler(this.optallguest_CheckedChanged);
            // 
            // pnlvelocity
            // 
            this.pnlvelocity.BackColor = System.Drawing.Color.Transparent;
            this.pnlvelocity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlvelocity.Controls.Add(this.pnldate);
            this.pnlvelocity.Controls.Add(this.pnlondate);
            this.pnlvelocity.Controls.Add(this.panel1);
            this.pnlvelocity.Location = new System.Drawing.Point(13, 157);
            this.pnlvelocity.Name = "pnlvelocity";
            this.pnlvelocity.Size = new System.Drawing.Size(423, 199);
            this.pnlvelocity.TabIndex = 14;
            this.pnlvelocity.Visible = false;
            // 
            // pnldate
            // 
            this.pnldate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnldate.Controls.Add(this.btnidhelp);
            this.pnldate.Controls.Add(this.txtCustomerID);
            this.pnldate.Controls.Add(this.label5);
            this.pnldate.Controls.Add(this.dtptodate);
            this.pnldate.Controls.Add(this.dtpfromdate);
            this.pnldate.Controls.Add(this.label3);
            this.pnldate.Controls.Add(this.label2);
            this.pnldate.Location = new System.Drawing.Point(5, 98);
            this.pnldate.Name = "pnldate";
            this.pnldate.Size = new System.Drawing.Size(411, 89);
            this.pnldate.TabIndex = 2;
            this.pnldate.Visible = false;
            // 
            // btnidhelp
            // 
            this.btnidhelp.BackColor = System.Drawing.Color.White;
            this.btnidhelp.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnidhelp.Location = new System.Drawing.Point(273, 54);
            this.btnidhelp.Name = "btnidhelp";
            this.btnidhelp.Size = new System.Drawing.Size(28, 25);
            this.btnidhelp.TabIndex = 12;
            this.btnidhelp.Text = "...";
            this.btnidhelp.UseVisualStyleBackColor = false;
            this.btnidhelp.Click += new System.EventHandler(this.btnidhelp_Click);
            // 
            // txtCustomerID
            // 
            this.txtCustomerID.Location = new System.Drawing.Point(172, 56);
            this.txtCustomerID.Name = "txtCustomerID";
            this.txtCustomerID.Size = new System.Drawing.Size(100, 21);
            this.txtCustomerID.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(148, 58);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(19, 15);
            this.label5.TabIndex = 4;
            this.label5.Text = "ID";
            // 
            // dtptodate
            // 
            this.dtptodate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtptodate.Location = new System.Drawing.Point(172, 29);
            this.dtptodate.Name = "dtptodate";
            this.dtptodate.Size = new System.Drawing.Size(98, 21);
            this.dtptodate.TabIndex = 3;
            // 
            // dtpfromdate
            // 
            this.dtpfromdate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpfromdate.Location = new System.Drawing.Point(171, 4);
            this.dtpfromdate.Name = "dtpfromdate";
            this.dtpfromdate.Size = new System.Drawing.Size(98, 21);
            this.dtpfromdate.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(118, 31);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(49, 15);
            this.label3.TabIndex = 1;
            this.label3.Text = "To Date";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(102, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 15);
            this.label2.TabIndex = 0;
            this.label2.Text = "From Date";
            // 
            // pnlondate
            // 
            this.pnlondate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlondate.Controls.Add(this.dtpondate);
            this.pnlondate.Controls.Add(this.label4);
            this.pnlondate.Location = new System.Drawing.Point(4, 45);
            this.pnlondate.Name = "pnlondate";
            this.pnlondate.Size = new System.Drawing.Size(413, 44);
            this.pnlondate.TabIndex = 1;
            // 
            // dtpondate
            // 
            this.dtpondate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpondate.Location = new System.Drawing.Point(172, 11);
            this.dtpondate.Name = "dtpondate";
            this.dtpondate.Size = new System.Drawing.Size(98, 21);
            this.dtpondate.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(107, 14);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(52, 15);
            this.label4.TabIndex = 1;
            this.label4.Text = "On Date";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.optnonordering);
            this.panel1.Controls.Add(this.optdetail);
            this.panel1.Controls.Add(this.optLastVisit);
            this.panel1.Location = new System.Drawing.Point(3, 6);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(415, 35);
            this.panel1.TabIndex = 0;
            // 
            // optnonordering
            // 
            this.optnonordering.AutoSize = true;
            this.optnonordering.Location = new System.Drawing.Point(274, 7);
            this.optnonordering.Name = "optnonordering";
            this.optnonordering.Size = new System.Drawing.Size(99, 19);
            this.optnonordering.TabIndex = 2;
            this.optnonordering.Text = "Non Ordering";
            this.optnonordering.UseVisualStyleBackColor = true;
            this.optnonordering.CheckedChanged += new System.EventHandler(this.optnonordering_CheckedChanged);
            // 
            // optdetail
            // 
            this.optdetail.AutoSize = true;
            this.optdetail.Location = new System.Drawing.Point(160, 6);
            this.optdetail.Name = "optdetail";
            this.optdetail.Size = new System.Drawing.Size(57, 19);
            this.optdetail.TabIndex = 1;
            this.optdetail.Text = "Detail";
            this.optdetail.UseVisualStyleBackColor = true;
            this.optdetail.CheckedChanged += new System.EventHandler(this.optdetail_CheckedChanged);
            // 
            // optLastVisit
            // 
            this.optLastVisit.AutoSize = true;
            this.optLastVisit.Checked = true;
            this.optLastVisit.Location = new System.Drawing.Point(4, 6);
            this.optLastVisit.Name = "optLastVisit";
            this.optLastVisit.Size = new System.Drawing.Size(117, 19);
            this.optLastVisit.TabIndex = 0;
            this.optLastVisit.TabStop = true;
            this.optLastVisit.Text = "Last Transaction";
            this.optLastVisit.UseVisualStyleBackColor = true;
            this.optLastVisit.CheckedChanged += new System.EventHandler(this.optLastVisit_CheckedChanged);
            // 
            // frmCustomerReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(451, 476);
            this.ControlBox = false;
            this.Controls.Add(this.pnlvelocity);
            this.Controls.Add(this.pnlDatabase);
            this.Controls.Add(this.pnlhead);
            this.Controls.Add(this.btnclose);
            this.Controls.Add(this.btnok);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmCustomerReport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Customer Report";
            this.Load += new System.EventHandler(this.frmCustomerReport_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmCustomerReport_Paint);
            this.pnlhead.ResumeLayout(false);
            this.pnlhead.PerformLayout();
            this.pnlDatabase.ResumeLayout(false);
            this.pnlDatabase.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.pnldobdom.ResumeLayout(false);
            this.pnldobdom.PerformLayout();
            this.pnlvelocity.ResumeLayout(false);
            this.pnldate.ResumeLayout(false);
            this.pnldate.PerformLayout();
            this.pnlondate.ResumeLayout(false);
            this.pnlondate.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button btnclose;
        private System.Windows.Forms.Button btnok;
        private System.Windows.Forms.Panel pnlhead;
        private System.Windows.Forms.RadioButton optvelocity;
        private System.Windows.Forms.RadioButton optDatabase;
        private System.Windows.Forms.Panel pnlDatabase;
        private System.Windows.Forms.Panel pnldobdom;
        private System.Windows.Forms.ComboBox cbomonth;
        private System.Windows.Forms.Label lblmonth;
        private System.Windows.Forms.MaskedTextBox mskdate;
        private System.Windows.Forms.Label lbldate;
        private System.Windows.Forms.RadioButton optMonth;
        private System.Windows.Forms.RadioButton optdate;
        private System.Windows.Forms.RadioButton optanniv;
        private System.Windows.Forms.RadioButton optdob;
        private System.Windows.Forms.RadioButton optallguest;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton optName;
        private System.Windows.Forms.RadioButton optid;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnlvelocity;
        private System.Windows.Forms.Panel pnldate;
        private System.Windows.Forms.DateTimePicker dtptodate;
        private System.Windows.Forms.DateTimePicker dtpfromdate;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel pnlondate;
        private System.Windows.Forms.DateTimePicker dtpondate;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton optnonordering;
        private System.Windows.Forms.RadioButton optdetail;
        private System.Windows.Forms.RadioButton optLastVisit;
        private System.Windows.Forms.TextBox txtCustomerID;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnidhelp;
    }
}
