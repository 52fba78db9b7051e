/*
 * Groups the menu's pricing rules: packaging charge limits, and separate slab lists for items,
 * addons and variants. Each slab has the same lower_limit, upper_limit and max_price shape. It
 * also holds a GST config, one max price per kind and extra attributes.
 */
using System.Collections.Generic;

namespace Main.Swiggy
{
    public class MenuRule
    {
        public PackagingChargeLimits          packaging_charge_limits { get; set; }
        public List<ItemPriceSlab>            item_price_slabs        { get; set; }
        public List<AddonPriceSlab>           addon_price_slabs       { get; set; }
        public List<VariantPriceSlab>         variant_price_slabs     { get; set; }
        public GstConfig                      gst_config              { get; set; }
        public int                            max_item_price          { get; set; }
        public int                            max_addon_price         { get; set; }
        public int                            max_variant_price       { get; set; }
        public Attributes                     attributes              { get; set; }
    }
}
