/*
 * Base form for the inventory documents. On Load it fills the store list from POS_STORE_MST.
 * fillMRN lists one document's lines that match the reference number, the store, the transaction
 * type fixed by the subclass and the current property. Subclasses only pass a title and a type
 * code and expose the store and reference boxes, which a caller fills before calling fillMRN.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Restaurant
{
    /// <summary>
    /// An inventory document as the inventory ledger opens it: the store and reference number
    /// the ledger puts in, and fillMRN() showing the document's lines (POS_INV_ITEM_TRN under
    /// the document's transaction type).
    /// </summary>
    public class frmInvDocument : Form
    {
        /// <summary>
        /// Transaction type code passed by the subclass, e.g. GR, ST or SW; it picks which document
        /// kind fillMRN reads.
        /// </summary>
        private readonly string trnType;
        protected ComboBox store;
        protected TextBox refNo;
        private Label label1;
        private Label label2;
        private DataGridView grd;

        protected frmInvDocument(string title, string trnType)
        {
            this.trnType = trnType;
            InitializeComponent();
            this.Text = title;
        }

        private void frmInvDocument_Load(object sender, EventArgs e)
        {
            DataTable dt = new DataTable();
            new SqlDataAdapter("Select S_Code,S_Name from POS_STORE_MST order by S_Name", global.conn).Fill(dt);
            store.DataSource = dt;
            store.DisplayMember = "S_Name";
            store.ValueMember = "S_Code";
        }

        public void fillMRN()
        {
            // Left joins keep lines whose item or unit has no master row; those lines show a blank
            // name or unit.
            SqlDataAdapter da = new SqlDataAdapter("select a.SNO,a.CODE,b.NAME,c.UOM_DESC as UOM,a.QTY,a.Rate,a.Amount,a.Remark from POS_INV_ITEM_TRN a left join POS_INV_ITEM_MST b on a.CODE=b.ID left join POS_UOM_MST c on a.UOM=c.ID" +
                " where a.REF_NO=@ref and a.S_CODE=@store and a.TRN_TYPE=@type and a.Property_ID=@pid order by a.SNO", global.conn);
            da.SelectCommand.Parameters.AddWithValue("@ref", refNo.Text);
            // An unselected store sends an empty string rather than null, so the parameter always
            // carries a value.
            da.SelectCommand.Parameters.AddWithValue("@store", store.SelectedValue == null ? "" : store.SelectedValue.ToString());
            da.SelectCommand.Parameters.AddWithValue("@type", trnType);
            da.SelectCommand.Parameters.AddWithValue("@pid", global.objmain.Get_PropertyId());
            DataTable lines = new DataTable();
            da.Fill(lines);
            grd.DataSource = lines;
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.store = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.refNo = new System.Windows.Forms.TextBox();
            this.grd = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.grd)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Store";
            // 
            // store
            // 
            this.store.Location = new System.Drawing.Point(60, 12);
            this.store.Name = "store";
            this.store.Size = new System.Drawing.Size(160, 21);
            this.store.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(240, 15);
            this.label2.Name = "label2";
            this.label2.Text = "Ref. No.";
            // 
            // refNo
            // 
            this.refNo.Location = new System.Drawing.Point(300, 12);
            this.refNo.Name = "refNo";
            this.refNo.Size = new System.Drawing.Size(120, 20);
            this.refNo.TabIndex = 2;
            // 
            // grd
            // 
            this.grd.AllowUserToAddRows = false;
            this.grd.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.grd.Location = new System.Drawing.Point(12, 45);
            this.grd.Name = "grd";
            this.grd.ReadOnly = true;
            this.grd.Size = new System.Drawing.Size(660, 300);
            this.grd.TabIndex = 3;
            // 
            // frmInvDocument
            // 
            this.ClientSize = new System.Drawing.Size(684, 357);
            this.Controls.Add(this.grd);
            this.Controls.Add(this.refNo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.store);
            this.Controls.Add(this.label1);
            this.Name = "frmInvDocument";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmInvDocument_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grd)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
