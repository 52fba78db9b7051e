// These stand for the classes Crystal Reports generates from .rpt files; the .rpt files are not part of the project.
using CrystalDecisions.CrystalReports.Engine;

namespace Restaurant.Reports
{
    /// <summary>
    /// Every class here is an empty subclass of ReportClass, so each use goes through inherited
    /// members; the class name only gives callers a distinct type per report layout.
    /// </summary>
    public class POS_BILL_MOD_LOG : ReportClass { }
    public class POS_GST_ITEM_DETAIL : ReportClass { }
    public class POS_GST_ITEM_DETAIL_New : ReportClass { }
    public class POS_Hourly_Sale_Bill : ReportClass { }
    /// <summary>
    /// POS_Hourly_Sale_Bill_Old does not derive from POS_Hourly_Sale_Bill, so the two are
    /// interchangeable only as ReportClass; the same holds for the other _Old and _New pairs.
    /// </summary>
    public class POS_Hourly_Sale_Bill_Old : ReportClass { }
    public class POS_Hourly_Sale_Consol : ReportClass { }
    public class POS_Hourly_Sale_Consol_old : ReportClass { }
    public class POS_ITEM_LIST_COMBO : ReportClass { }
    public class POS_Live_Sale : ReportClass { }
    public class POS_Time_Slot_Wise_Category : ReportClass { }
    public class RERP_BILL_CHECKLIST : ReportClass { }
    public class RERP_BILL_MODIFY : ReportClass { }
    public class RERP_Bill_Print_Format2 : ReportClass { }
    public class RERP_Bill_Print_Format5 : ReportClass { }
    public class RERP_Buyer_Vendor_Detail : ReportClass { }
    public class RERP_Buyer_Vendor_Summary : ReportClass { }
    /// <summary>
    /// The _Detail variant is its own type, with no link to RERP_COMP_REPORT_CONSOLIDATED beyond
    /// their shared base.
    /// </summary>
    public class RERP_COMP_REPORT_CONSOLIDATED : ReportClass { }
    public class RERP_COMP_REPORT_CONSOLIDATED_Detail : ReportClass { }
    public class RERP_CUSTOMER_LIST_DOB : ReportClass { }
    public class RERP_CUSTOMER_LIST_DOM : ReportClass { }
    public class RERP_Customer_List : ReportClass { }
    public class RERP_DISCOUNT_BILL_DETAIL : ReportClass { }
    public class RERP_DISCOUNT_BILL_SUMMARY : ReportClass { }
    public class RERP_GST_Report_Summary : ReportClass { }
    public class RERP_GUEST_DETAIL_TRN : ReportClass { }
    public class RERP_GUEST_LASTVISIT : ReportClass { }
    public class RERP_INV_LEDGER : ReportClass { }
    public class RERP_ITEM_LIST : ReportClass { }
    public class RERP_ITEM_LIST_CAT : ReportClass { }
    public class RERP_ITEM_MARGIN_REPORT : ReportClass { }
    public class RERP_ITEM_MARGIN_REPORT_CONSOLIDATED : ReportClass { }
    public class RERP_ITEM_SALES : ReportClass { }
    public class RERP_ITEM_SALES_CONSOLIDATED : ReportClass { }
    public class RERP_ITEM_SALES_CONSOLIDATED_Group : ReportClass { }
    public class RERP_ITEM_SALES_Group : ReportClass { }
    /// <summary>
    /// RERP_ITEM_SALES_TICKET is a separate type from RERP_ITEM_SALES and the _Group variants; none
    /// of them inherits from another.
    /// </summary>
    public class RERP_ITEM_SALES_TICKET : ReportClass { }
    public class RERP_ITEM_TAX_DETAIL : ReportClass { }
    public class RERP_ITEM_TAX_DETAIL_CONSOLIDATED : ReportClass { }
    public class RERP_Non_Ordering_Guest : ReportClass { }
    public class RERP_Order_Register_Detail : ReportClass { }
    public class RERP_Order_Register_Summary : ReportClass { }
    /// <summary>
    /// C# names are case-sensitive, so rerp_gst_report_detail and its _Item variant stand apart
    /// from the upper-case RERP_ classes and must be referred to with this exact casing.
    /// </summary>
    public class rerp_gst_report_detail : ReportClass { }
    public class rerp_gst_report_detail_Item : ReportClass { }
}
