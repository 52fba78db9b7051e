/*
 * Shows goods-receipt (GR) document lines and exposes the base form's store and reference boxes.
 */
using System.Windows.Forms;

namespace Restaurant
{
    public class frmGRN : frmInvDocument
    {
        public frmGRN() : base("GRN", "GR")
        {
        }

        public ComboBox cboStore => store;
        public TextBox txtRefNo => refNo;
    }
}
