/*
 * One sub category's ordering entry: an id, temp_id and name, with items_order listing its items
 * as id/name pairs.
 */
using System.Collections.Generic;

namespace Main.Swiggy
{
    public class SubCategoriesOrder
    {
        public string            id         { get; set; }
        public string            temp_id    { get; set; }
        public string            name       { get; set; }
        public List<ItemsOrder> items_order { get; set; }
    }
}
