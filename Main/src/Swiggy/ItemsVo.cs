/*
 * Wraps one menu Item together with the main and sub category it sits under, each given as an id,
 * a name, an order and a third-party id. It also carries variant and addon group lists, a status
 * and an error value. Menu.items_vo holds a list of these. Most of the remaining members are typed
 * object, so their contents are whatever was assigned and need inspecting before use.
 */
using System.Collections.Generic;

namespace Main.Swiggy
{
    public class ItemsVo
    {
        public string              main_category_id             { get; set; }
        public string              main_category_name           { get; set; }
        public int                 main_category_order          { get; set; }
        public string              sub_category_id              { get; set; }
        public string              sub_category_name            { get; set; }
        public int                 sub_category_order           { get; set; }
        public Item                item                         { get; set; }
        public object              item_slot                    { get; set; }
        public object              item_holiday_slots           { get; set; }
        public List<object>        variant_groups_vo            { get; set; }
        public object              delete_variant_group_by_ids  { get; set; }
        public object              delete_by_variant_group_id_error_map  { get; set; }
        public List<object>        addon_groups_vo              { get; set; }
        public object              delete_addon_group_by_ids    { get; set; }
        public object              delete_addon_group_by_id_error_map { get; set; }
        /// <summary>
        /// status is an int and error is an untyped object, and nothing in this class ties the two
        /// together, so callers decide how to read a failed entry.
        /// </summary>
        public int                 status                       { get; set; }
        public object              error                        { get; set; }
        public string              main_category_third_party_id { get; set; }
        public string              sub_category_third_party_id  { get; set; }
        public object              pricing_models               { get; set; }
        public object              default_dependent_variants_map { get; set; }
    }
}
