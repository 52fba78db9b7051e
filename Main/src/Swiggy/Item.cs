/*
 * Describes one menu item as a flat set of public auto-properties with no logic, almost all named
 * in lowercase with underscores, apart from uniqueId. It is reached through ItemsVo.item, which in
 * turn sits in a Menu, and it links to GstDetails, CatalogAttributes and Availability objects.
 * Values arrive by assignment only: nothing here checks ranges, required members or consistency
 * between fields.
 */
using System.Collections.Generic;

namespace Main.Swiggy
{
    /// <summary>
    /// Unassigned value-typed members such as price or in_stock read as 0, and unassigned
    /// reference-typed ones read as null, so code reading an item must handle both.
    /// </summary>
    public class Item
    {
        public string                     id                             { get; set; }
        public string                     uniqueId                       { get; set; }
        public string                     name                           { get; set; }
        public string                     third_party_id                 { get; set; }
        public string                     description                    { get; set; }
        public string                     category_id                    { get; set; }
        public string                     third_party_category_name      { get; set; }
        public int                        third_party_category_order     { get; set; }
        public string                     sub_category_id                { get; set; }
        public string                     third_party_sub_category_name  { get; set; }
        public int                        third_party_sub_category_order { get; set; }
        /// <summary>
        /// is_veg and is_spicy are strings, while enabled, in_stock and is_perishable are ints, so
        /// these yes/no-style fields do not share one type and each must be tested in its own type.
        /// </summary>
        public string                     is_veg                         { get; set; }
        /// <summary>
        /// price and packing_charges are whole ints, whereas service_charges, service_tax and vat
        /// are strings, so any arithmetic across them needs the string values parsed first.
        /// </summary>
        public int                        price                          { get; set; }
        public string                     service_charges                { get; set; }
        public string                     service_tax                    { get; set; }
        public string                     vat                            { get; set; }
        public int                        packing_charges                { get; set; }
        public int                        packing_slab_count             { get; set; }
        public string                     is_spicy                       { get; set; }
        public int                        serves_how_many                { get; set; }
        public int                        enabled                        { get; set; }
        public int                        in_stock                       { get; set; }
        public int                        addon_free_limit               { get; set; }
        public int                        addon_limit                    { get; set; }
        public int                        is_perishable                  { get; set; }
        public string                     image_url                      { get; set; }
        public string                     image_id                       { get; set; }
        public string                     s3_image_url                   { get; set; }
        /// <summary>
        /// variants, variants_v2 and addons are typed as object, so this class does not fix their
        /// shape; a reader must inspect or cast the runtime value before use.
        /// </summary>
        public object                     variants                       { get; set; }
        public object                     variants_v2                    { get; set; }
        public object                     addons                         { get; set; }
        public string                     comment                        { get; set; }
        public string                     variant_description            { get; set; }
        public string                     addon_description              { get; set; }
        public bool                       active                         { get; set; }
        public string                     created_by                     { get; set; }
        /// <summary>
        /// The created and updated timestamps, including the parallel _at and _on pairs, are plain
        /// object values, so no date type is enforced on them.
        /// </summary>
        public object                     created_at                     { get; set; }
        public string                     updated_by                     { get; set; }
        public object                     updated_at                     { get; set; }
        public object                     created_on                     { get; set; }
        public object                     updated_on                     { get; set; }
        public GstDetails                 gst_details                    { get; set; }
        public bool                       recommended                    { get; set; }
        public string                     type                           { get; set; }
        public bool                       is_discoverable                { get; set; }
        public string                     commission                     { get; set; }
        public object                     batch_info                     { get; set; }
        public object                     item_sub_info                  { get; set; }
        public int                        eligible_for_long_distance     { get; set; }
        public string                     preparation_style              { get; set; }
        /// <summary>
        /// restaurant_id is an int, matching the int id of RestaurantDetails, whereas the item's
        /// own id, category_id and sub_category_id are strings.
        /// </summary>
        public int                        restaurant_id                  { get; set; }
        public int                        order                          { get; set; }
        public CatalogAttributes          catalog_attributes             { get; set; }
        public List<object>               catalog_multi_value_attributes { get; set; }
        public int                        crop_choices                   { get; set; }
        public string                     pop_usage_type                 { get; set; }
        public string                     commission_code                { get; set; }
        public string                     tax_code                       { get; set; }
        public string                     hsn                            { get; set; }
        public Availability               availability                   { get; set; }
    }
}
