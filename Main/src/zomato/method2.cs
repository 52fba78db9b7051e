/*
 * Plain data holders, each with public get/set auto-properties and no logic. Two wrapper classes
 * hold lists of variant and subcategory wrappers. The others carry short fields: an id with a
 * name, a slug with a display string, a url, a catalogue id, or a list of strings.
 */
using System.Collections.Generic;

namespace Main.zomato
{
    public class AllergenType
    {
        public string slug { get; set; }
        public string displayString { get; set; }
    }

    public class CarbohydrateUnit
    {
        public string slug { get; set; }
        public string displayString { get; set; }
    }

    public class CatalogueWrapper
    {
        /// <summary>
        /// The list starts null and nothing here creates it, so code that reads it must check
        /// before looping.
        /// </summary>
        public List<VariantWrapper> variantWrappers { get; set; }
    }

    public class CategoryWrapper
    {
        public List<SubCategoryWrapper> subCategoryWrappers { get; set; }
    }

    public class Egg
    {
        public List<string> value { get; set; }
    }

    public class Medium
    {
        public string url { get; set; }
    }

    public class ModifierGroup
    {
        public string id { get; set; }
        public string name { get; set; }
    }

    public class Property
    {
        public string id { get; set; }
        public string name { get; set; }
    }

    public class SubCategory
    {
        public string id { get; set; }
        public string name { get; set; }
    }

    public class Variant
    {
        public string id { get; set; }
        public string catalogueId { get; set; }
    }
}
