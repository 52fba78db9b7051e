/*
 * Json.NET data classes with no behaviour: Data is the outer holder, and the rest describe addon
 * price slabs, availability, catalog attributes, category ordering, default price slabs and GST
 * settings. Names follow the JSON keys verbatim, so changing a name's spelling, not just its case,
 * stops that key binding and leaves the default value.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Main.Swiggy
{
    public class Data
    {
        public Menu menu { get; set; }
        public MenuRule menu_rule { get; set; }
        public RestaurantDetails restaurant_details { get; set; }
    }

    /// <summary>
    /// The bounds and cap are plain ints, so a missing key reads as 0 and cannot be told apart from
    /// a real zero.
    /// </summary>
    public class AddonPriceSlab
    {
        public int lower_limit { get; set; }
        public int upper_limit { get; set; }
        public int max_price { get; set; }
    }

    public class Attributes
    {
        public bool is_price_update_disabled { get; set; }
    }

    public class Availability
    {
        public bool available { get; set; }
        public string next_change_time_text { get; set; }
        public string next_change_time { get; set; }
    }

    public class CatalogAttributes
    {
        public string entityId { get; set; }
        public string entityType { get; set; }
        /// <summary>
        /// Typed object so any JSON shape binds: an object or array arrives as a JObject or JArray,
        /// and a scalar as long, double, string or bool. Callers must test the runtime type before
        /// use, and accompaniments below works the same way.
        /// </summary>
        public object quantity { get; set; }
        public string prep_style { get; set; }
        public int serves_how_many { get; set; }
        public int serves_how_many_upper_limit { get; set; }
        public string spice_level { get; set; }
        public string veg_classifier { get; set; }
        public string packaging { get; set; }
        public string cutlery { get; set; }
        public object accompaniments { get; set; }
        public string allergen_info { get; set; }
        public string sweet_level { get; set; }
        public string gravy_property { get; set; }
        public string bone_property { get; set; }
        public bool contain_seasonal_ingredients { get; set; }
    }
    public class CategoriesOrder
    {
        public string id { get; set; }
        public string temp_id { get; set; }
        public string name { get; set; }
        public List<SubCategoriesOrder> sub_categories_order { get; set; }
    }

    public class CategoryConfig
    {
        public string category { get; set; }
        public List<Liability> liabilities { get; set; }
    }

    public class DefaultSlab
    {
        public int min_price { get; set; }
        public int max_price { get; set; }
        public int max_packaging_charge { get; set; }
    }

    public class GstConfig
    {
        public CategoryConfig category_config { get; set; }
    }

    public class GstDetails
    {
        /// <summary>
        /// The GST rates are strings, so any arithmetic on them needs a parse first.
        /// </summary>
        public string sgst { get; set; }
        public string cgst { get; set; }
        public string igst { get; set; }
        public bool inclusive { get; set; }
        public string gst_liability { get; set; }
    }
}
