namespace Restaurant
{
    partial class frmChangeTaxStructure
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmChangeTaxStructure));
            this.cmdok = new System.Windows.Forms.Button();
            this.cmdClose = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cboOldTax = new System.Windows.Forms.ComboBox();
            this.cboNewTax = new System.Windows.Forms.ComboBox();
            this.cboPOS = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dtpto = new System.Windows.Forms.DateTimePicker();
            this.dtpfrom = new System.Windows.Forms.DateTimePicker();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.optMasterTransaction = new System.Windows.Forms.RadioButton();
            this.optTransaction = new System.Windows.Forms.RadioButton();
            this.optMaster = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.cboSubCategory = new System.Windows.Forms.ComboBox();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdok
            // 
            this.cmdok.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdok.Image = ((System.Drawing.Image)(resources.GetObject("cmdok.Image")));
            this.cmdok.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.cmdok.Location = new System.Drawing.Point(141, 460);
            this.cmdok.Name = "cmdok";
            this.cmdok.Size = new System.Drawing.Size(108, 45);
            this.cmdok.TabIndex = 18;
            this.cmdok.Text = "OK";
            this.cmdok.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdok.UseVisualStyleBackColor = true;
            this.cmdok.Click += new System.EventHandler(this.cmdok_Click);
            // 
            // cmdClose
            // 
            this.cmdClose.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdClose.Image = ((System.Drawing.Image)(resources.GetObject("cmdClose.Image")));
            this.cmdClose.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.cmdClose.Location = new System.Drawing.Point(253, 460);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new System.Drawing.Size(108, 45);
            this.cmdClose.TabIndex = 19;
            this.cmdClose.Text = "Close";
            this.cmdClose.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdClose.UseVisualStyleBackColor = true;
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(77, 100);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(107, 16);
            this.label1.TabIndex = 20;
            this.label1.Text = "Old Tax Template";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(77, 136);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(112, 16);
            this.label2.TabIndex = 21;
            this.label2.Text = "New Tax Template";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(77, 170);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(42, 16);
            this.label3.TabIndex = 22;
            this.label3.Text = "Outlet";
            // 
            // cboOldTax
            // 
            this.cboOldTax.BackColor = System.Drawing.Color.White;
            this.cboOldTax.ForeColor = System.Drawing.Color.Black;
            this.cboOldTax.FormattingEnabled = true;
            this.cboOldTax.Location = new System.Drawing.Point(205, 97);
            this.cboOldTax.Name = "cboOldTax";
            this.cboOldTax.Size = new System.Drawing.Size(211, 24);
            this.cboOldTax.TabIndex = 23;
            // 
            // cboNewTax
            // 
            this.cboNewTax.BackColor = System.Drawing.Color.White;
            this.cboNewTax.ForeColor = System.Drawing.Color.Black;
            this.cboNewTax.FormattingEnabled = true;
            this.cboNewTax.Location = new System.Drawing.Point(205, 134);
            this.cboNewTax.Name = "cboNewTax";
            this.cboNewTax.Size = new System.Drawing.Size(211, 24);
            this.cboNewTax.TabIndex = 24;
            // 
            // cboPOS
            // 
            this.cboPOS.BackColor = System.Drawing.Color.White;
            this.cboPOS.ForeColor = System.Drawing.Color.Black;
            this.cboPOS.FormattingEnabled = true;
            this.cboPOS.Location = new System.Drawing.Point(205, 167);
            this.cboPOS.Name = "cboPOS";
            this.cboPOS.Size = new System.Drawing.Size(211, 24);
            this.cboPOS.TabIndex = 25;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Controls.Add(this.optMasterTransaction);
            this.groupBox1.Controls.Add(this.optTransaction);
            this.groupBox1.Controls.Add(this.optMaster);
            this.groupBox1.Location = new System.Drawing.Point(39, 258);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(420, 114);
            this.groupBox1.TabIndex = 27;
            this.groupBox1.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.dtpto);
            this.panel1.Controls.Add(this.dtpfrom);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Location = new System.Drawing.Point(79, 44);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(262, 61);
            this.panel1.TabIndex = 3;
            this.panel1.Visible = false;
            // 
            // dtpto
            // 
            this.dtpto.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpto.Location = new System.Drawing.Point(98, 32);
            this.dtpto.Name = "dtpto";
            this.dtpto.Size = new System.Drawing.Size(123, 22);
            this.dtpto.TabIndex = 3;
            // 
            // dtpfrom
            // 
            this.dtpfrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpfrom.Location = new System.Drawing.Point(98, 4);
            this.dtpfrom.Name = "dtpfrom";
            this.dtpfrom.Size = new System.Drawing.Size(123, 22);
            this.dtpfrom.TabIndex = 2;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(22, 32);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(51, 16);
            this.label6.TabIndex = 1;
            this.label6.Text = "To Date";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(22, 6);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(68, 16);
            this.label5.TabIndex = 0;
            this.label5.Text = "From Date";
            // 
            // optMasterTransaction
            // 
            this.optMasterTransaction.AutoSize = true;
            this.optMasterTransaction.Location = new System.Drawing.Point(261, 15);
            this.optMasterTransaction.Name = "optMasterTransaction";
            this.optMasterTransaction.Size = new System.Drawing.Size(149, 20);
            this.optMasterTransaction.TabIndex = 2;
            this.optMasterTransaction.Text = "Master && Transaction";
            this.optMasterTransaction.UseVisualStyleBackColor = true;
            this.optMasterTransaction.CheckedChanged += new System.EventHandler(this.optMasterTransaction_CheckedChanged);
            // 
            // optTransaction
            // 
            this.optTransaction.AutoSize = true;
            this.optTransaction.Location = new System.Drawing.Point(125, 15);
            this.optTransaction.Name = "optTransaction";
            this.optTransaction.Size = new System.Drawing.Size(92, 20);
            this.optTransaction.TabIndex = 1;
            this.optTransaction.Text = "Transaction";
            this.optTransaction.UseVisualStyleBackColor = true;
            this.optTransaction.CheckedChanged += new System.EventHandler(this.optTransaction_CheckedChanged);
            // 
            // optMaster
            // 
            this.optMaster.AutoSize = true;
            this.optMaster.Checked = true;
            this.optMaster.Location = new System.Drawing.Point(16, 15);
            this.optMaster.Name = "optMaster";
            this.optMaster.Size = new System.Drawing.Size(65, 20);
            this.optMaster.TabIndex = 0;
            this.optMaster.TabStop = true;
            this.optMaster.Text = "Master";
            this.optMaster.UseVisualStyleBackColor = true;
            this.optMaster.CheckedChanged += new System.EventHandler(this.optMaster_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(78, 211);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(86, 16);
            this.label4.TabIndex = 28;
            this.label4.Text = "Sub Category";
            // 
            // cboSubCategory
            // 
            this.cboSubCategory.BackColor = System.Drawing.Color.White;
            this.cboSubCategory.ForeColor = System.Drawing.Color.Black;
            this.cboSubCategory.FormattingEnabled = true;
            this.cboSubCategory.Location = new System.Drawing.Point(205, 208);
            this.cboSubCategory.Name = "cboSubCategory";
            this.cboSubCategory.Size = new System.Drawing.Size(211, 24);
            this.cboSubCategory.TabIndex = 29;
            // 
            // frmChangeTaxStructure
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(505, 513);
            this.ControlBox = false;
            this.Controls.Add(this.cboSubCategory);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cboPOS);
            this.Controls.Add(this.cboNewTax);
            this.Controls.Add(this.cboOldTax);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmdok);
            this.Controls.Add(this.cmdClose);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmChangeTaxStructure";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Change Tax Template";
            this.Load += new System.EventHandler(this.frmChangeTaxStructure_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmChangeTaxStructure_Paint);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button cmdok;
        private System.Windows.Forms.Button cmdClose;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cboOldTax;
        private System.Windows.Forms.ComboBox cboNewTax;
        private System.Windows.Forms.ComboBox cboPOS;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DateTimePicker dtpto;
        private System.Windows.Forms.DateTimePicker dtpfrom;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.RadioButton optMasterTransaction;
        private System.Windows.Forms.RadioButton optTransaction;
        private System.Windows.Forms.RadioButton optMaster;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cboSubCategory;
    }
}
