namespace Main
{
    partial class frmExcelItemImport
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
            this.btncloseSales = new System.Windows.Forms.Button();
            this.btnSalesOk = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtFilePath = new System.Windows.Forms.TextBox();
            this.btnitemhelp = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.btnexport = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.optVariant = new System.Windows.Forms.RadioButton();
            this.optitem = new System.Windows.Forms.RadioButton();
            this.btnVariant = new System.Windows.Forms.Button();
            this.btnstockImport = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btncloseSales
            // 
            this.btncloseSales.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btncloseSales.Location = new System.Drawing.Point(234, 263);
            this.btncloseSales.Name = "btncloseSales";
            this.btncloseSales.Size = new System.Drawing.Size(100, 42);
            this.btncloseSales.TabIndex = 20;
            this.btncloseSales.Text = "Close";
            this.btncloseSales.UseVisualStyleBackColor = true;
            this.btncloseSales.Click += new System.EventHandler(this.btncloseSales_Click);
            // 
            // btnSalesOk
            // 
            this.btnSalesOk.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSalesOk.Location = new System.Drawing.Point(133, 263);
            this.btnSalesOk.Name = "btnSalesOk";
            this.btnSalesOk.Size = new System.Drawing.Size(100, 42);
            this.btnSalesOk.TabIndex = 19;
            this.btnSalesOk.Text = "Import";
            this.btnSalesOk.UseVisualStyleBackColor = true;
            this.btnSalesOk.Click += new System.EventHandler(this.btnSalesOk_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(35, 63);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 15);
            this.label1.TabIndex = 21;
            this.label1.Text = "Select File";
            // 
            // txtFilePath
            // 
            this.txtFilePath.Location = new System.Drawing.Point(99, 61);
            this.txtFilePath.Name = "txtFilePath";
            this.txtFilePath.Size = new System.Drawing.Size(299, 21);
            this.txtFilePath.TabIndex = 22;
            // 
            // btnitemhelp
            // 
            this.btnitemhelp.BackColor = System.Drawing.Color.White;
            this.btnitemhelp.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnitemhelp.ForeColor = System.Drawing.Color.Black;
            this.btnitemhelp.Location = new System.Drawing.Point(399, 59);
            this.btnitemhelp.Name = "btnitemhelp";
            this.btnitemhelp.Size = new System.Drawing.Size(29, 26);
            this.btnitemhelp.TabIndex = 50;
            this.btnitemhelp.Text = "...";
            this.btnitemhelp.UseVisualStyleBackColor = false;
            this.btnitemhelp.Click += new System.EventHandler(this.btnitemhelp_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // btnexport
            // 
            this.btnexport.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnexport.Location = new System.Drawing.Point(141, 170);
            this.btnexport.Name = "btnexport";
            this.btnexport.Size = new System.Drawing.Size(174, 47);
            this.btnexport.TabIndex = 68;
            this.btnexport.Text = "Export Item List";
            this.btnexport.UseVisualStyleBackColor = true;
            this.btnexport.Click += new System.EventHandler(this.btnexport_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.optVariant);
            this.groupBox1.Controls.Add(this.optitem);
            this.groupBox1.Location = new System.Drawing.Point(99, 95);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(299, 50);
            this.groupBox1.TabIndex = 69;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Import";
            // 
            // optVariant
            // 
            this.optVariant.AutoSize = true;
            this.optVariant.Location = new System.Drawing.Point(160, 20);
            this.optVariant.Name = "optVariant";
            this.optVariant.Size = new System.Drawing.Size(68, 19);
            this.optVariant.TabIndex = 1;
            this.optVariant.Text = "Variant";
            this.optVariant.UseVisualStyleBackColor = true;
            // 
            // optitem
            // 
            this.optitem.AutoSize = true;
            this.optitem.Checked = true;
            this.optitem.Location = new System.Drawing.Point(40, 20);
            this.optitem.Name = "optitem";
            this.optitem.Size = new System.Drawing.Size(51, 19);
            this.optitem.TabIndex = 0;
            this.optitem.TabStop = true;
            this.optitem.Text = "Item";
            this.optitem.UseVisualStyleBackColor = true;
            // 
            // btnVariant
            // 
            this.btnVariant.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnVariant.Location = new System.Drawing.Point(32, 263);
            this.btnVariant.Name = "btnVariant";
            this.btnVariant.Size = new System.Drawing.Size(100, 42);
            this.btnVariant.TabIndex = 70;
            this.btnVariant.Text = "Variant";
            this.btnVariant.UseVisualStyleBackColor = true;
            this.btnVariant.Visible = false;
            // 
            // btnstockImport
            // 
            this.btnstockImport.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnstockImport.Location = new System.Drawing.Point(335, 263);
            this.btnstockImport.Name = "btnstockImport";
            this.btnstockImport.Size = new System.Drawing.Size(100, 42);
            this.btnstockImport.TabIndex = 71;
            this.btnstockImport.Text = "Stock Import";
            this.btnstockImport.UseVisualStyleBackColor = true;
            this.btnstockImport.Visible = false;
            // 
            // frmExcelItemImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(459, 316);
            this.Controls.Add(this.btnstockImport);
            this.Controls.Add(this.btnVariant);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnexport);
            this.Controls.Add(this.btnitemhelp);
            this.Controls.Add(this.txtFilePath);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btncloseSales);
            this.Controls.Add(this.btnSalesOk);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "frmExcelItemImport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Item Import";
            this.Load += new System.EventHandler(this.frmExcelItemImport_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmExcelItemImport_Paint);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmExcelItemImport_KeyPress);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
