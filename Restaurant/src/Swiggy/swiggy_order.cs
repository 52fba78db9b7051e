/*
 * Plain data classes that mirror a Swiggy order-feed JSON response so Newtonsoft.Json can bind it.
 * The tree starts at SwiggyOrderRoot, which holds a list of RestaurantDatum. Each of those carries
 * its orders, and each Order nests its status, cart, customer, GST figures and timing details.
 * Cart and Item both reuse Charges, so one shape covers charges for the whole order and for a
 * single line. None of the classes has logic or shared state, and a key the JSON lacks leaves its
 * property at the default: null, 0, false or DateTime.MinValue.
 */
using System;
using System.Collections.Generic;

namespace Restaurant.Swiggy
{
    /// <summary>
    /// Has no members, so a batches object in the JSON binds to an empty instance and none of its
    /// contents are kept.
    /// </summary>
    public class Batches
    {
    }

    public class CafeData
    {
        /// <summary>
        /// Declared as object, so the incoming value is kept untyped and callers must inspect or
        /// cast it before use.
        /// </summary>
        public object restaurant_type { get; set; }
    }

   
    public class Cart
    {
        /// <summary>
        /// Uses the same Charges shape as Item.charges, so the cart-level and line-level figures
        /// are read the same way.
        /// </summary>
        public Charges charges { get; set; }
        public List<Item> items { get; set; }
    }

    public class Charges
    {
        /// <summary>
        /// The only numeric field in Charges; the GST, VAT and service fields below are strings, so
        /// any sum over them needs parsing first.
        /// </summary>
        public int packing_charge { get; set; }
        /// <summary>
        /// The JSON key contains a space, which no C# identifier can hold, so this attribute maps
        /// it onto ServiceCharges; without it the value would stay null.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Service Charges")]

        public string ServiceCharges { get; set; }
        public string GST { get; set; }
        public string Vat { get; set; }
        /// <summary>
        /// Same reason as above: the spaced key "Service Tax" can only bind through this mapping.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Service Tax")]
        public string ServiceTax { get; set; }
    }

    public class Config
    {
        /// <summary>
        /// Kept as text, so a caller that uses it as a timer period must parse it and decide what
        /// an empty or absent value means.
        /// </summary>
        public string pollingInterval { get; set; }
    }

    public class Customer
    {
        public string customer_id { get; set; }
        /// <summary>
        /// Coordinates arrive as strings, like restaurant_lat and restaurant_lng, so any distance
        /// work needs them parsed first.
        /// </summary>
        public string customer_lat { get; set; }
        public string customer_lng { get; set; }
        public string customer_name { get; set; }
        public SpecialInstructions special_instructions { get; set; }
    }
    public class Delivery
    {
        public string promiseId { get; set; }

    }

    public class DeliveryBoy
    {
        public string name { get; set; }
        public string mobile { get; set; }
        public string imageUrl { get; set; }
    }

    public class Flags
    {
    }

    /// <summary>
    /// GST split by component (cart, item, packaging, service charge) and by CGST, SGST and IGST.
    /// Some fields are int and others double, so only the double ones can hold a fractional amount.
    /// </summary>
    public class GSTDetails
    {
        public int restaurant_liable_gst { get; set; }
        public double swiggy_liable_gst { get; set; }
        public double cartCGST { get; set; }
        public int cartIGST { get; set; }
        public double cartSGST { get; set; }
        public double itemCGST { get; set; }
        public int itemIGST { get; set; }
        public double itemSGST { get; set; }
        public double packagingCGST { get; set; }
        public double packagingSGST { get; set; }
        public int packagingIGST { get; set; }
        public int serviceChargeCGST { get; set; }
        public int serviceChargeSGST { get; set; }
        public int serviceChargeIGST { get; set; }
    }

    /// <summary>
    /// One cart line. Quantity, prices, totals and is_veg are all strings while is_oos is a bool.
    /// Addons and the newAddons and newVariants lists are untyped object lists.
    /// </summary>
    public class Item
    {
        public string item_id { get; set; }
        public string quantity { get; set; }
        public string name { get; set; }
        public string restaurant_discount_hit { get; set; }
        public string final_sub_total { get; set; }
        public string sub_total { get; set; }
        public string total { get; set; }
        public string category { get; set; }
        public string sub_category { get; set; }
        public Charges charges { get; set; }
        public TaxExpressions tax_expressions { get; set; }
        public List<object> addons { get; set; }
        public string variants { get; set; }
        public List<object> newAddons { get; set; }
        public List<object> newVariants { get; set; }
        public bool is_oos { get; set; }
        public string is_veg { get; set; }
        public object reward_type { get; set; }
        public string free_quantity { get; set; }
    }

    public class LastOrderEventTimestamps
    {
        /// <summary>
        /// The JSON keys are bare digit strings, which cannot start a C# identifier, so each
        /// attribute maps one onto an underscore-prefixed property. Only these three exact keys
        /// bind, and any other key in this object is ignored, so the class captures timestamps only
        /// for responses that use these keys.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("223275770875401")]
        public DateTime _223275770875401 { get; set; }

        [Newtonsoft.Json.JsonProperty("223276119626229")]
        public DateTime _223276119626229 { get; set; }

        [Newtonsoft.Json.JsonProperty("223287123353148")]
        public DateTime _223287123353148 { get; set; }
    }

    public class OnDemandEnricherFlags
    {
        public bool shouldQueryOutliers { get; set; }
    }

    /// <summary>
    /// Shares the name Order with Restaurant.Zomato.Order, so code importing both namespaces must
    /// qualify it. Money fields such as bill, tax, discount and spending are strings, while
    /// customer_distance is a double.
    /// </summary>
    public class Order
    {
        public DateTime last_updated_time { get; set; }
        public string order_id { get; set; }
        public string prep_time_predicted { get; set; }
        public Status status { get; set; }
        public string current_order_action { get; set; }
        public DeliveryBoy delivery_boy { get; set; }
        public string customer_comment { get; set; }
        public string customer_area { get; set; }
        public double customer_distance { get; set; }
        public RestaurantDetails restaurant_details { get; set; }
        public Cart cart { get; set; }
        public string restaurant_taxation_type { get; set; }
        public GSTDetails GST_details { get; set; }
        public string gst { get; set; }
        public string serviceCharge { get; set; }
        public string spending { get; set; }
        public string tax { get; set; }
        public string discount { get; set; }
        public string bill { get; set; }
        public string restaurant_trade_discount { get; set; }
        public string total_restaurant_discount { get; set; }
        public string type { get; set; }
        public CafeData cafe_data { get; set; }
        public bool is_assured { get; set; }
        public List<object> discount_descriptions { get; set; }
        public string offer_description { get; set; }
        public Delivery delivery { get; set; }
        public OutlierMeta outlier_meta { get; set; }
        public string final_gp_price { get; set; }
        public Customer customer { get; set; }
        public PrepTimeDetails prep_time_details { get; set; }
        public bool cutleryOptedIn { get; set; }
        /// <summary>
        /// A non-nullable DateTime, so when the key is absent it reads as DateTime.MinValue rather
        /// than null.
        /// </summary>
        public DateTime order_expiry_time { get; set; }
        public bool is_prep_timer_enabled { get; set; }
        public bool isMFRAccuracyCalculated { get; set; }
        public string rest_extra_prep_time { get; set; }
        public string promise_prep_time { get; set; }
        public string foodHandoverTimeSec { get; set; }
        public OnDemandEnricherFlags onDemandEnricherFlags { get; set; }
        public bool isMFRAccurate { get; set; }
        public VendorData vendorData { get; set; }
        /// <summary>
        /// Untyped, so whatever shape the tags value has is kept as-is for the caller to inspect.
        /// </summary>
        public object tags { get; set; }
        public string channel { get; set; }
    }

    public class OutlierMeta
    {
        public bool has_complaint_outliers { get; set; }
    }

    public class PrepTimeDetails
    {
        /// <summary>
        /// The predicted time and both thresholds are plain ints with no unit stated here, and
        /// nothing in this class keeps a changed prep time within them.
        /// </summary>
        public int predicted_prep_time { get; set; }
        public int max_increase_threshold { get; set; }
        public int max_decrease_threshold { get; set; }
    }

   
    /// <summary>
    /// One restaurant's slice of the response. updatedOrderIds is kept apart from orders, and
    /// nothing here links the two or checks that each id has a matching Order.
    /// </summary>
    public class RestaurantDatum
    {
        public int restaurantId { get; set; }
        /// <summary>
        /// Text here, while serverTime just below is a parsed DateTime and lastCachePollTime a
        /// long, so the three times need different handling.
        /// </summary>
        public string lastUpdatedTime { get; set; }
        public DateTime serverTime { get; set; }
        public LastOrderEventTimestamps lastOrderEventTimestamps { get; set; }
        public bool isServiceable { get; set; }
        public Batches batches { get; set; }
        public long lastCachePollTime { get; set; }
        public bool isOpen { get; set; }
        public StressInfo stressInfo { get; set; }
        public List<string> updatedOrderIds { get; set; }
        public List<Order> orders { get; set; }
        public List<object> popOrders { get; set; }
    }

    public class RestaurantDetails
    {
        public string restaurant_lat { get; set; }
        public string restaurant_lng { get; set; }
        public List<string> categories { get; set; }
    }
    /// <summary>
    /// Root type for a whole Swiggy response. statusCode and statusMessage sit beside the data, and
    /// nothing here ties them to whether restaurantData is filled.
    /// </summary>
    public class SwiggyOrderRoot
    {
        public int statusCode { get; set; }
        public string statusMessage { get; set; }
        public List<RestaurantDatum> restaurantData { get; set; }
        public Flags flags { get; set; }
        public object force_update { get; set; }
        public object optional_update { get; set; }
        public Config config { get; set; }
        public string battery_status_time { get; set; }
    }

    public class SpecialInstructions
    {
        public bool si_opted_in { get; set; }
        public string si_cx_instruction { get; set; }
        public string si_status { get; set; }
    }

    /// <summary>
    /// Each stage timestamp is a non-nullable DateTime, so a stage whose key is absent reads as
    /// DateTime.MinValue. The various status fields are free text.
    /// </summary>
    public class Status
    {
        public string order_status { get; set; }
        public string placed_status { get; set; }
        public string placingState { get; set; }
        public string delivery_status { get; set; }
        public DateTime placed_time { get; set; }
        public DateTime ordered_time { get; set; }
        public string edited_status { get; set; }
        public int food_prep_time { get; set; }
        public int order_handover_window { get; set; }
        public int early_mfr_time { get; set; }
        public bool hand_over_delayed { get; set; }
        public bool trueArrived { get; set; }
        public DateTime assigned_time { get; set; }
        public DateTime arrived_time { get; set; }
        public DateTime pickedup_time { get; set; }
        public DateTime delivered_time { get; set; }
    }

    public class StressInfo
    {
        public bool stress { get; set; }
    }

    /// <summary>
    /// Uses the same spaced-key mappings as Charges, but carries a GST_inclusive flag in place of a
    /// GST string.
    /// </summary>
    public class TaxExpressions
    {
        public bool GST_inclusive { get; set; }
        [Newtonsoft.Json.JsonProperty("Service Charges")]

        public string ServiceCharges { get; set; }
        public string Vat { get; set; }
        [Newtonsoft.Json.JsonProperty("Service Tax")]
        public string ServiceTax { get; set; }
    }

    public class VendorData
    {
        public DateTime foodPreparedTime { get; set; }
    }

}
