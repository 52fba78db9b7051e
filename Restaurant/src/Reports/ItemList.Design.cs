/*
 * Lays out the item-list report dialog. Seven radio buttons in panel1 pick the report, and Rate
 * List is checked at start. panel2 (the POS combo) and panel3 (a checked list with a select-all
 * box, hidden at start) overlap near the middle, and the option handlers show one at a time. The
 * OK and Close buttons, and the form's Load, Paint and KeyPress events, are wired to handler
 * methods of frmItemList.
 */
namespace Restaurant.Reports
{
    partial class frmItemList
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
            // This runs only on an explicit Dispose, not from a finalizer. base.Dispose then
            // releases the form and its child controls.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmItemList));
            this.panel1 = new System.Windows.Forms.Panel();
            this.optcombodetail = new System.Windows.Forms.RadioButton();
            this.optdescription = new System.Windows.Forms.RadioButton();
            this.optcode = new System.Windows.Forms.RadioButton();
            this.optkitchen = new System.Windows.Forms.RadioButton();
            this.optcategory = new System.Windows.Forms.RadioButton();
            this.optgroup = new System.Windows.Forms.RadioButton();
            this.optratelist = new System.Windows.Forms.RadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cbopos = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.chkSelect = new System.Windows.Forms.CheckBox();
            this.chklst = new System.Windows.Forms.CheckedListBox();
            this.btnclose = new System.Windows.Forms.Button();
            this.btnok = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.optcombodetail);
            this.panel1.Controls.Add(this.optdescription);
            this.panel1.Controls.Add(this.optcode);
            this.panel1.Controls.Add(this.optkitchen);
            this.panel1.Controls.Add(this.optcategory);
            this.panel1.Controls.Add(this.optgroup);
            this.panel1.Controls.Add(this.optratelist);
            this.panel1.Location = new System.Drawing.Point(11, 20);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(519, 95);
            this.panel1.TabIndex = 0;
            // 
            // optcombodetail
            // 
            this.optcombodetail.AutoSize = true;
            this.optcombodetail.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optcombodetail.ForeColor = System.Drawing.Color.Black;
            this.optcombodetail.Location = new System.Drawing.Point(6, 63);
            this.optcombodetail.Name = "optcombodetail";
            this.optcombodetail.Size = new System.Drawing.Size(176, 19);
            this.optcombodetail.TabIndex = 6;
            this.optcombodetail.Text = "Item List with Combo Detail";
            this.optcombodetail.UseVisualStyleBackColor = true;
            this.optcombodetail.CheckedChanged += new System.EventHandler(this.optcombodetail_CheckedChanged);
            // 
            // optdescription
            // 
            this.optdescription.AutoSize = true;
            this.optdescription.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optdescription.ForeColor = System.Drawing.Color.Black;
            this.optdescription.Location = new System.Drawing.Point(407, 31);
            this.optdescription.Name = "optdescription";
            this.optdescription.Size = new System.Drawing.Size(86, 19);
            this.optdescription.TabIndex = 5;
            this.optdescription.Text = "Item Name";
            this.optdescription.UseVisualStyleBackColor = true;
            this.optdescription.CheckedChanged += new System.EventHandler(this.optdescription_CheckedChanged);
            // 
            // optcode
            // 
            this.optcode.AutoSize = true;
            this.optcode.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optcode.ForeColor = System.Drawing.Color.Black;
            this.optcode.Location = new System.Drawing.Point(214, 32);
            this.optcode.Name = "optcode";
            this.optcode.Size = new System.Drawing.Size(64, 19);
            this.optcode.TabIndex = 4;
            this.optcode.Text = "Item ID";
            this.optcode.UseVisualStyleBackColor = true;
            this.optcode.CheckedChanged += new System.EventHandler(this.optcode_CheckedChanged);
            // 
            // optkitchen
            // 
            this.optkitchen.AutoSize = true;
            this.optkitchen.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optkitchen.ForeColor = System.Drawing.Color.Black;
            this.optkitchen.Location = new System.Drawing.Point(6, 31);
            this.optkitchen.Name = "optkitchen";
            this.optkitchen.Size = new System.Drawing.Size(66, 19);
            this.optkitchen.TabIndex = 3;
            this.optkitchen.Text = "Kitchen";
            this.optkitchen.UseVisualStyleBackColor = true;
            this.optkitchen.CheckedChanged += new System.EventHandler(this.optkitchen_CheckedChanged);
            // 
            // optcategory
            // 
            this.optcategory.AutoSize = true;
            this.optcategory.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optcategory.ForeColor = System.Drawing.Color.Black;
            this.optcategory.Location = new System.Drawing.Point(407, 5);
            this.optcategory.Name = "optcategory";
            this.optcategory.Size = new System.Drawing.Size(99, 19);
            this.optcategory.TabIndex = 2;
            this.optcategory.Text = "Sub Category";
            this.optcategory.UseVisualStyleBackColor = true;
            this.optcategory.CheckedChanged += new System.EventHandler(this.optcategory_CheckedChanged);
            // 
            // optgroup
            // 
            this.optgroup.AutoSize = true;
            this.optgroup.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optgroup.ForeColor = System.Drawing.Color.Black;
            this.optgroup.Location = new System.Drawing.Point(214, 4);
            this.optgroup.Name = "optgroup";
            this.optgroup.Size = new System.Drawing.Size(74, 19);
            this.optgroup.TabIndex = 1;
            this.optgroup.Text = "Category";
            this.optgroup.UseVisualStyleBackColor = true;
            this.optgroup.CheckedChanged += new System.EventHandler(this.optgroup_CheckedChanged);
            // 
            // optratelist
            // 
            this.optratelist.AutoSize = true;
            this.optratelist.Checked = true;
            this.optratelist.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optratelist.ForeColor = System.Drawing.Color.Black;
            this.optratelist.Location = new System.Drawing.Point(6, 4);
            this.optratelist.Name = "optratelist";
            this.optratelist.Size = new System.Drawing.Size(74, 19);
            this.optratelist.TabIndex = 0;
            this.optratelist.TabStop = true;
            this.optratelist.Text = "Rate List";
            this.optratelist.UseVisualStyleBackColor = true;
            this.optratelist.CheckedChanged += new System.EventHandler(this.optratelist_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.cbopos);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Location = new System.Drawing.Point(101, 156);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(381, 66);
            this.panel2.TabIndex = 1;
            // 
            // cbopos
            // 
            this.cbopos.FormattingEnabled = true;
            this.cbopos.Location = new System.Drawing.Point(91, 24);
            this.cbopos.Name = "cbopos";
            this.cbopos.Size = new System.Drawing.Size(178, 23);
            this.cbopos.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(36, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "POS";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Transparent;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel3.Controls.Add(this.chkSelect);
            this.panel3.Controls.Add(this.chklst);
            this.panel3.Location = new System.Drawing.Point(101, 153);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(382, 289);
            this.panel3.TabIndex = 2;
            this.panel3.Visible = false;
            // 
            // chkSelect
            // 
            this.chkSelect.AutoSize = true;
            this.chkSelect.ForeColor = System.Drawing.Color.Black;
            this.chkSelect.Location = new System.Drawing.Point(6, 259);
            this.chkSelect.Name = "chkSelect";
            this.chkSelect.Size = new System.Drawing.Size(127, 19);
            this.chkSelect.TabIndex = 1;
            this.chkSelect.Text = "Select/Deselect All";
            this.chkSelect.UseVisualStyleBackColor = true;
            this.chkSelect.CheckedChanged += new System.EventHandler(this.chkSelect_CheckedChanged);
            // 
            // chklst
            // 
            this.chklst.BackColor = System.Drawing.Color.Linen;
            this.chklst.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chklst.ForeColor = System.Drawing.Color.Blue;
            this.chklst.FormattingEnabled = true;
            this.chklst.Location = new System.Drawing.Point(5, 10);
            this.chklst.Name = "chklst";
            this.chklst.Size = new System.Drawing.Size(369, 244);
            this.chklst.TabIndex = 0;
            // 
            // btnclose
            // 
            this.btnclose.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnclose.Image = ((System.Drawing.Image)(resources.GetObject("btnclose.Image")));
            this.btnclose.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnclose.Location = new System.Drawing.Point(286, 476);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new System.Drawing.Size(107, 42);
            this.btnclose.TabIndex = 7;
            this.btnclose.Text = "&Close";
            this.btnclose.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnclose.UseVisualStyleBackColor = true;
            this.btnclose.Click += new System.EventHandler(this.btnclose_Click);
            // 
            // btnok
            // 
            this.btnok.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnok.Image = ((System.Drawing.Image)(resources.GetObject("btnok.Image")));
            this.btnok.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnok.Location = new System.Drawing.Point(177, 476);
            this.btnok.Name = "btnok";
            this.btnok.Size = new System.Drawing.Size(107, 42);
            this.btnok.TabIndex = 6;
            this.btnok.Text = "&OK";
            this.btnok.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnok.UseVisualStyleBackColor = true;
            this.btnok.Click += new System.EventHandler(this.btnok_Click);
            // 
            // frmItemList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(544, 524);
            this.ControlBox = false;
            this.Controls.Add(this.btnclose);
            this.Controls.Add(this.btnok);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "frmItemList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Item List";
            this.Load += new System.EventHandler(this.frmItemList_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmItemList_Paint);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmItemList_KeyPress);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton optdescription;
        private System.Windows.Forms.RadioButton optcode;
        private System.Windows.Forms.RadioButton optkitchen;
        private System.Windows.Forms.RadioButton optcategory;
        private System.Windows.Forms.RadioButton optgroup;
        private System.Windows.Forms.RadioButton optratelist;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ComboBox cbopos;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.CheckBox chkSelect;
        private System.Windows.Forms.CheckedListBox chklst;
        private System.Windows.Forms.Button btnclose;
        private System.Windows.Forms.Button btnok;
        private System.Windows.Forms.RadioButton optcombodetail;

    }
}
