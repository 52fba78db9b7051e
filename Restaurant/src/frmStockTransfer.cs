using System.Windows.Forms;

namespace Restaurant
{
    /// <summary>
    /// Document type for stock transfers; its lines carry TRN_TYPE "ST".
    /// </summary>
    public class frmStockTransfer : frmInvDocument
    {
        public frmStockTransfer() : base("Stock Transfer", "ST")
        {
        }

        public ComboBox cbofromstore => store;
        public TextBox txtRefno => refNo;
    }
}
