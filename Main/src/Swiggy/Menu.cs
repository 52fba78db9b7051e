/*
 * Top-level menu: items_vo holds each item with its categories, and categories_order gives the
 * category ordering. Addons, order_hash and the out-of-stock lists sit beside them, and each stays
 * null until assigned.
 */
using System.Collections.Generic;

namespace Main.Swiggy
{
    public class Menu
    {
        public List<ItemsVo>         items_vo                  { get; set; }
        public List<object>          addons                    { get; set; }
        public List<CategoriesOrder> categories_order          { get; set; }
        public string                order_hash                { get; set; }
        public List<object>          out_of_stock_categories   { get; set; }
        public List<object>          out_of_stock_sub_categories { get; set; }
    }
}
