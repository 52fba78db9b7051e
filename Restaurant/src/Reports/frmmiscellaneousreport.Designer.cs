namespace Restaurant.Reports
{
    partial class frmmiscellaneousreport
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
            this.label4 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.optDetail = new System.Windows.Forms.RadioButton();
            this.optSummary = new System.Windows.Forms.RadioButton();
            this.optitem = new System.Windows.Forms.RadioButton();
            this.pnlCompType = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.cbocomptype = new System.Windows.Forms.ComboBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.cbogroup = new System.Windows.Forms.ComboBox();
            this.chkcostprice = new System.Windows.Forms.CheckBox();
            this.chkconsolidatedsummary = new System.Windows.Forms.CheckBox();
            this.lstpos = new System.Windows.Forms.CheckedListBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.btnok = new System.Windows.Forms.Button();
            this.btnclose = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.pnlCompType.SuspendLayout();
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
            this.dateTimePicker1.Location = new System.Drawing.Point(110, 27);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(118, 21);
            this.dateTimePicker1.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(280, 30);
            this.label2.Name = "label2";
            this.label2.Text = "To Date";
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker2.Location = new System.Drawing.Point(340, 27);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new System.Drawing.Size(118, 21);
            this.dateTimePicker2.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(30, 70);
            this.label4.Name = "label4";
            this.label4.Text = "Report Type";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.optDetail);
            this.panel1.Controls.Add(this.optSummary);
            this.panel1.Controls.Add(this.optitem);
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Location = new System.Drawing.Point(130, 63);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(380, 30);
            this.panel1.TabIndex = 3;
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
            this.optSummary.Size = new System.Drawing.Size(80, 19);
            this.optSummary.TabIndex = 1;
            this.optSummary.Text = "Summary";
            this.optSummary.UseVisualStyleBackColor = false;
            // 
            // optitem
            // 
            this.optitem.AutoSize = true;
            this.optitem.BackColor = System.Drawing.Color.Transparent;
            this.optitem.Location = new System.Drawing.Point(210, 5);
            this.optitem.Name = "optitem";
            this.optitem.Size = new System.Drawing.Size(90, 19);
            this.optitem.TabIndex = 2;
            this.optitem.Text = "Item Wise";
            this.optitem.UseVisualStyleBackColor = false;
            this.optitem.Visible = false;
            // 
            // pnlCompType
            // 
            this.pnlCompType.Controls.Add(this.label3);
            this.pnlCompType.Controls.Add(this.cbocomptype);
            this.pnlCompType.BackColor = System.Drawing.Color.Transparent;
            this.pnlCompType.Location = new System.Drawing.Point(30, 105);
            this.pnlCompType.Name = "pnlCompType";
            this.pnlCompType.Size = new System.Drawing.Size(480, 30);
            this.pnlCompType.TabIndex = 4;
            this.pnlCompType.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(0, 7);
            this.label3.Name = "label3";
            this.label3.Text = "NC Type";
            // 
            // cbocomptype
            // 
            this.cbocomptype.FormattingEnabled = true;
            this.cbocomptype.Location = new System.Drawing.Point(100, 4);
            this.cbocomptype.Name = "cbocomptype";
            this.cbocomptype.Size = new System.Drawing.Size(200, 23);
            this.cbocomptype.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.cbogroup);
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Location = new System.Drawing.Point(30, 140);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(480, 30);
            this.panel2.TabIndex = 5;
            this.panel2.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(0, 7);
            this.label5.Name = "label5";
            this.label5.Text = "Group";
            // 
            // cbogroup
            // 
            this.cbogroup.FormattingEnabled = true;
            this.cbogroup.Location = new System.Drawing.Point(100, 4);
            this.cbogroup.Name = "cbogroup";
            this.cbogroup.Size = new System.Drawing.Size(200, 23);
            this.cbogroup.TabIndex = 0;
            // 
            // chkcostprice
            // 
            this.chkcostprice.AutoSize = true;
            this.chkcostprice.BackColor = System.Drawing.Color.Transparent;
            this.chkcostprice.Location = new System.Drawing.Point(30, 178);
            this.chkcostprice.Name = "chkcostprice";
            this.chkcostprice.Size = new System.Drawing.Size(120, 19);
            this.chkcostprice.TabIndex = 6;
            this.chkcostprice.Text = "With Cost Price";
            this.chkcostprice.UseVisualStyleBackColor = false;
            this.chkcostprice.Visible = false;
            // 
            // chkconsolidatedsummary
            // 
            this.chkconsolidatedsummary.AutoSize = true;
            this.chkconsolidatedsummary.BackColor = System.Drawing.Color.Transparent;
            this.chkconsolidatedsummary.Location = new System.Drawing.Point(200, 178);
            this.chkconsolidatedsummary.Name = "chkconsolidatedsummary";
            this.chkconsolidatedsummary.Size = new System.Drawing.Size(170, 19);
            this.chkconsolidatedsummary.TabIndex = 7;
            this.chkconsolidatedsummary.Text = "Consolidated Summary";
            this.chkconsolidatedsummary.UseVisualStyleBackColor = false;
            this.chkconsolidatedsummary.Visible = false;
            // 
            // lstpos
            // 
            this.lstpos.CheckOnClick = true;
            this.lstpos.FormattingEnabled = true;
            this.lstpos.Location = new System.Drawing.Point(30, 210);
            this.lstpos.Name = "lstpos";
            this.lstpos.Size = new System.Drawing.Size(480, 124);
            this.lstpos.TabIndex = 8;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(30, 345);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(480, 18);
            this.progressBar1.TabIndex = 9;
            // 
            // btnok
            // 
            this.btnok.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnok.Location = new System.Drawing.Point(160, 380);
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
            this.btnclose.Location = new System.Drawing.Point(275, 380);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new System.Drawing.Size(106, 45);
            this.btnclose.TabIndex = 11;
            this.btnclose.Text = "Close";
            this.btnclose.UseVisualStyleBackColor = true;
            this.btnclose.Click += new System.EventHandler(this.btnclose_Click);
            // 
            // frmmiscellaneousreport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(540, 440);
            this.Controls.Add(this.btnclose);
            this.Controls.Add(this.btnok);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.lstpos);
            this.Controls.Add(this.chkconsolidatedsummary);
            this.Controls.Add(this.chkcostprice);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.pnlCompType);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.dateTimePicker2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.label1);
            this.ControlBox = false;
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmmiscellaneousreport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Miscellaneous Report";
            this.Load += new System.EventHandler(this.frmmiscellaneousreport_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmmiscellaneousreport_Paint);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlCompType.ResumeLayout(false);
            this.pnlCompType.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
