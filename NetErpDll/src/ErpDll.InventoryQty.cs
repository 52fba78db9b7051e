/*
 * Recomputes each active item's stored quantity as total receipts minus issues, running one sum
 * query per item and writing each result back.
 */
using System;
using System.Data;
using System.Globalization;
namespace NetErpDll
{
    public partial class ErpDll : iErpDll
    {
        private void updateInventoryQty()
        {
            DataSet ds = GetDataSet("Select ID from POS_Item_Mst where Status=1");
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                DataSet ds1 = GetDataSet("Select sum(Rec-Iss) as Qty from POS_STOCK_Operation where ItemID=" + dr["ID"].ToString());
                foreach (DataRow dr1 in ds1.Tables[0].Rows)
                {
                    // SUM over no rows returns DBNull, whose text is empty, so items without stock
                    // operations keep their old Qty.
                    if (dr1["Qty"].ToString()!= "")
                    {
                        // Invariant culture keeps a decimal point in the SQL, e.g. 12.5 rather
                        // than 12,5.
                        ExecuteNon("Update POS_Item_Mst set Qty=" + Convert.ToString(dr1["Qty"], CultureInfo.InvariantCulture) + " where ID=" + dr["ID"].ToString());
                    }
                }
            }
        }
    }
}
