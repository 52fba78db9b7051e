/*
 * Plain data holders for an order, its items and a store-status reply, made only of
 * auto-properties with no behaviour. OrderModel is the root: it nests one CustomerDetail, one
 * Rider and a list of OrderItem, and each OrderItem carries its own Variant and Addon lists, which
 * ItemDiscount also reuses. StoreStatus is a separate tree that holds Detail entries, each listing
 * Product entries. There are no constructors or initializers, so every list and nested object
 * stays null and every number stays zero until a caller assigns it, and code that walks these
 * trees must check for null at each level.
 */
using System.Collections.Generic;
using System.Security.Policy;

namespace Restaurant.Agg
{
    /// <summary>
    /// The price and the two tax amounts are whole numbers (int) while their percents are double,
    /// so a fractional amount cannot be held here, unlike the double amounts on OrderItem.
    /// </summary>
    public class Addon
    {
        public string addon_id { get; set; }
        public string name { get; set; }
        public int price { get; set; }
        public int cgst { get; set; }
        public int sgst { get; set; }
        public double cgst_percent { get; set; }
        public double sgst_percent { get; set; }
    }

    public class CustomerDetail
    {
        public string name { get; set; }
        public string phone_number { get; set; }
        public string email { get; set; }
        public string address { get; set; }
        public string delivery_area { get; set; }
        public string address_instructions { get; set; }
    }

    /// <summary>
    /// Ties one discount to the variants and addons it covers. No other class here refers to it,
    /// and OrderItem keeps its own discount as a plain double.
    /// </summary>
    public class ItemDiscount
    {
        public string type { get; set; }
        public int amount { get; set; }
        public List<Variant> variants { get; set; }
        public List<Addon> addons { get; set; }
    }

    /// <summary>
    /// One line of an order, holding its price, quantity, tax, packaging and discount figures side
    /// by side. No property is derived from another, so the totals stay consistent only if the code
    /// that fills them keeps them so.
    /// </summary>
    public class OrderItem
    {
        public int wera_item_id { get; set; }
        public string item_id { get; set; }
        public string item_name { get; set; }
        public double item_unit_price { get; set; }
        public double subtotal { get; set; }
        /// <summary>
        /// Quantity is a double, so fractional quantities can be stored and any integer use needs
        /// an explicit conversion.
        /// </summary>
        public double item_quantity { get; set; }
        public double gst { get; set; }
        public double gst_percent { get; set; }
        public double packaging { get; set; }
        /// <summary>
        /// Elements are typed as object, so consumers must cast or inspect each entry before using
        /// it.
        /// </summary>
        public List<object> dish { get; set; }
        public string instructions { get; set; }
        public double discount { get; set; }
        public double cgst { get; set; }
        public double cgst_percent { get; set; }
        public double sgst { get; set; }
        public double sgst_percent { get; set; }
        public double packaging_gst { get; set; }
        public double packaging_cgst { get; set; }
        public double packaging_sgst { get; set; }
        /// <summary>
        /// These two packaging percents are strings here but doubles on OrderModel, so they must be
        /// parsed before any arithmetic or comparison with the order-level values.
        /// </summary>
        public string packaging_cgst_percent { get; set; }
        public string packaging_sgst_percent { get; set; }
        public List<Variant> variants { get; set; }
        public List<Addon> addons { get; set; }
    }

    public class Rider
    {
        public bool is_rider_available { get; set; }
        public string arrival_time { get; set; }
    }

    public class OrderModel
    {
        public string order_id { get; set; }
        public string restaurant_id { get; set; }
        public string restaurant_address { get; set; }
        public string restaurant_number { get; set; }
        public string external_order_id { get; set; }
        public string status { get; set; }
        public string order_from { get; set; }
        public string restaurant_name { get; set; }
        public string order_date_time { get; set; }
        public string enable_delivery { get; set; }
        public bool is_pop_order { get; set; }
        public string order_otp { get; set; }
        public double net_amount { get; set; }
        public double gross_amount { get; set; }
        public string payment_mode { get; set; }
        public string order_type { get; set; }
        public string order_instructions { get; set; }
        public string discount_reason { get; set; }
        public bool is_edit { get; set; }
        public bool is_kot_printed { get; set; }
        public bool is_bill_printed { get; set; }
        public bool order_taker { get; set; }
        public int foodready { get; set; }
        public string expected_delivery_time { get; set; }
        /// <summary>
        /// Untyped like OrderItem.dish, so each tax entry's shape is known only to the code that
        /// reads it.
        /// </summary>
        public List<object> taxes { get; set; }
        public double packaging { get; set; }
        public double order_packaging { get; set; }
        public double packaging_cgst_percent { get; set; }
        public double packaging_sgst_percent { get; set; }
        public double packaging_cgst { get; set; }
        public double packaging_sgst { get; set; }
        public double gst { get; set; }
        public double cgst { get; set; }
        public double sgst { get; set; }
        public double order_packaging_cgst { get; set; }
        public double order_packaging_sgst { get; set; }
        public double order_packaging_cgst_percent { get; set; }
        public double order_packaging_sgst_percent { get; set; }
        public double delivery_charge { get; set; }
        public double discount { get; set; }
        public CustomerDetail customer_details { get; set; }
        public Rider rider { get; set; }
        /// <summary>
        /// Null until assigned, so an order built without items must be checked before it is
        /// enumerated.
        /// </summary>
        public List<OrderItem> order_items { get; set; }
        public bool mac { get; set; }
        public bool is_accepted { get; set; }
        public string password { get; set; }
        public bool is_bulk_order { get; set; }

    }

    /// <summary>
    /// Same price and tax layout as Addon, with a size id and name in place of the addon fields.
    /// </summary>
    public class Variant
    {
        public string size_id { get; set; }
        public string size_name { get; set; }
        public int price { get; set; }
        public int cgst { get; set; }
        public int sgst { get; set; }
        public double cgst_percent { get; set; }
        public double sgst_percent { get; set; }
    }

    public class Detail
    {
        public int merchant_id { get; set; }
        public string name { get; set; }
        public bool status { get; set; }
        public List<Product> products { get; set; }
    }

    public class Product
    {
        public string name { get; set; }
        public bool status { get; set; }
        public int merchant_id { get; set; }
    }

    /// <summary>
    /// Root of the store-status tree: code and msg describe the reply, and details is null until it
    /// is set.
    /// </summary>
    public class StoreStatus
    {
        public int code { get; set; }
        public string msg { get; set; }
        public string error { get; set; }
        public List<Detail> details { get; set; }
    }
}
