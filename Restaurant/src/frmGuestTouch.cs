/*
 * Saves a guest by phone. Both fields must be filled. If a Flag 'D' guest already has that phone,
 * that guest gets the new name; otherwise a new active guest is added under the current property.
 * The form then closes.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Restaurant
{
    /// <summary>
    /// Guest entry (Flag 'D' guests of POS_Guest, as the guest receipt saves them): a phone
    /// already on file gets the name, a new phone a new guest. The caller reads nothing back;
    /// typing the phone there finds the guest.
    /// </summary>
    public class frmGuestTouch : Form
    {
        private Label label1;
        private Label label2;
        private TextBox txtPhone;
        private TextBox txtName;
        private Button btnSave;

        public frmGuestTouch()
        {
            InitializeComponent();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (txtPhone.Text == "" || txtName.Text == "")
            {
                MessageBox.Show("Guest Phone and Name Can't be Blank", "Guest");
                return;
            }
            SqlCommand cmd = new SqlCommand("update POS_Guest set GuestName=@name where Phone=@phone and Flag='D'", global.conn);
            cmd.Parameters.AddWithValue("@name", txtName.Text);
            cmd.Parameters.AddWithValue("@phone", txtPhone.Text);
            // Added up front so the insert below can reuse this command and its parameters after
            // only CommandText changes.
            cmd.Parameters.AddWithValue("@propertyid", global.objmain.getPropertyID());
            // Zero rows updated means no Flag 'D' guest has this phone, as on a first visit, so
            // the guest is inserted instead.
            if (cmd.ExecuteNonQuery() == 0)
            {
                cmd.CommandText = "insert into POS_Guest(PropertyID,GuestName,Flag,Status,Phone) values(@propertyid,@name,'D','A',@phone)";
                cmd.ExecuteNonQuery();
            }
            cmd.Dispose();
            this.Close();
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtPhone = new System.Windows.Forms.TextBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Text = "Guest Phone";
            this.txtPhone.Location = new System.Drawing.Point(110, 15);
            this.txtPhone.MaxLength = 12;
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(150, 20);
            this.txtPhone.TabIndex = 0;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 50);
            this.label2.Name = "label2";
            this.label2.Text = "Guest Name";
            this.txtName.Location = new System.Drawing.Point(110, 47);
            this.txtName.MaxLength = 50;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(250, 20);
            this.txtName.TabIndex = 1;
            this.btnSave.Location = new System.Drawing.Point(110, 82);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 30);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.AcceptButton = this.btnSave;
            this.ClientSize = new System.Drawing.Size(380, 125);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtPhone);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.btnSave);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmGuestTouch";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Guest";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
