/*
 * Pairs a lower and upper limit with a max_price, as one entry of MenuRule.item_price_slabs.
 */
namespace Main.Swiggy
{
    public class ItemPriceSlab
    {
        public int lower_limit { get; set; }
        public int upper_limit { get; set; }
        public int max_price   { get; set; }
    }
}
