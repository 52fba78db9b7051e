/*
 * Same limit and max_price shape as ItemPriceSlab, used by MenuRule.variant_price_slabs.
 */
namespace Main.Swiggy
{
    public class VariantPriceSlab
    {
        public int lower_limit { get; set; }
        public int upper_limit { get; set; }
        public int max_price   { get; set; }
    }
}
