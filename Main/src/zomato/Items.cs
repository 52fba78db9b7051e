/*
 * Maps one response object onto lists and nested objects, matched by property name. No
 * JsonProperty attributes are used, so each JSON key must match a C# name, and Newtonsoft.Json
 * falls back to a case-insensitive match.
 */
using System.Collections.Generic;

namespace Main.zomato
{
    public class Items
    {
        public string resId { get; set; }
        public List<CategoryWrapper> categoryWrappers { get; set; }
        public List<CatalogueWrapper> catalogueWrappers { get; set; }
        public List<ModifierGroupWrapper> modifierGroupWrappers { get; set; }
        public List<Tag> tags { get; set; }
        public List<Service> services { get; set; }
        public List<MenuEntityTaxis> menuEntityTaxes { get; set; }
        public MapVariantIdToCatalogueId mapVariantIdToCatalogueId { get; set; }
        public TagIdentifiers tagIdentifiers { get; set; }
        public List<string> orderedGroupSlugs { get; set; }
        public Metadata metadata { get; set; }
        public string serviceRole { get; set; }
        public List<PreparationTime> preparationTimes { get; set; }
        public List<PortionSize> portionSizes { get; set; }
        /// <summary>
        /// These non-nullable bools read as false when their key is absent, so false does not prove
        /// the key was sent.
        /// </summary>
        public bool deliveryMenuExists { get; set; }
        public bool menuExists { get; set; }
        public List<ServingInfo> servingInfos { get; set; }
        public List<TemplateWrapper> templateWrappers { get; set; }
        public List<TagTemplate> tagTemplates { get; set; }
        public List<MeatType> meatTypes { get; set; }
        /// <summary>
        /// Elements of List&lt;object&gt; have no declared type. JSON objects and arrays inside
        /// these lists come back as JObject and JArray instances that callers must inspect
        /// themselves.
        /// </summary>
        public List<object> moderationData { get; set; }
        /// <summary>
        /// Nested objects such as unitInfo stay null when their key is missing or holds a JSON
        /// null.
        /// </summary>
        public UnitInfo unitInfo { get; set; }
        public List<AllergenType> allergenTypes { get; set; }
        public List<object> offers { get; set; }
    }
}
