/*
 * Shows the slip text in a read-only, non-wrapping monospaced box.
 */
using System.Windows.Forms;

namespace Restaurant
{
    /// <summary>
    /// Preview of a slip: the text the caller handed to objmain.Set_ReturnValue.
    /// </summary>
    public class frmShowBill : Form
    {
        private TextBox txtBill;

        public frmShowBill()
        {
            InitializeComponent();
            // Normalizes line breaks so both CRLF and a lone LF become CRLF, which a multiline
            // TextBox needs to break lines.
            this.txtBill.Text = global.objmain.Get_ReturnValue().Replace("\r", "").Replace("\n", "\r\n");
            this.txtBill.Select(0, 0);
        }

        private void InitializeComponent()
        {
            this.txtBill = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            this.txtBill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBill.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 10F);
            this.txtBill.Multiline = true;
            this.txtBill.Name = "txtBill";
            this.txtBill.ReadOnly = true;
            this.txtBill.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtBill.WordWrap = false;
            this.ClientSize = new System.Drawing.Size(460, 600);
            this.Controls.Add(this.txtBill);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "frmShowBill";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Bill";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
