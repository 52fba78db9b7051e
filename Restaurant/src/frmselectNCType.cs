using System;
using System.Windows.Forms;

namespace Restaurant
{
    /// <summary>
    /// Picks the complimentary (NC) type: the descriptions of POS_Online_Mst's rows with Flag
    /// 'CM', as the NC report lists them. The one picked is handed back through
    /// objmain.Set_ReturnValue, "" when none is.
    /// </summary>
    public class frmselectNCType : Form
    {
        private ListBox lstType;

        public frmselectNCType()
        {
            global.objmain.Set_ReturnValue("");
            lstType = new ListBox { Dock = DockStyle.Fill, Name = "lstType", DisplayMember = "Description" };
            lstType.DataSource = global.GetDataset("Select ID,Description from POS_Online_Mst where Flag='CM' ", "tbl").Tables[0];
            lstType.DoubleClick += btnOK_Click;
            Button btnOK = new Button { Dock = DockStyle.Bottom, Height = 35, Name = "btnOK", Text = "OK" };
            btnOK.Click += btnOK_Click;
            Controls.Add(lstType);
            Controls.Add(btnOK);
            AcceptButton = btnOK;
            ClientSize = new System.Drawing.Size(260, 300);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "NC Type";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (lstType.SelectedIndex == -1) return;
            global.objmain.Set_ReturnValue(lstType.Text);
            Close();
        }
    }
}
