using System.Windows.Forms;

namespace Restaurant
{
    /// <summary>
    /// Document type for stock wastage; its lines carry TRN_TYPE "SW".
    /// </summary>
    public class frmStockWastage : frmInvDocument
    {
        public frmStockWastage() : base("Stock Wastage", "SW")
        {
        }

        public ComboBox cboStore => store;
        public TextBox txtRefNo => refNo;
    }
}
