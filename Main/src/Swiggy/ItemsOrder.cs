/*
 * An id and name pair; SubCategoriesOrder keeps a list of these in items_order.
 */
namespace Main.Swiggy
{
    public class ItemsOrder
    {
        public string id   { get; set; }
        public string name { get; set; }
    }
}
