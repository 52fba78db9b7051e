/*
 * Json.NET binding classes for menu data, with Root as the entry point; each class mirrors one
 * JSON object, so deserializing into Root fills the whole tree with no custom logic. Records link
 * to one another through ids rather than object references: a VariantPrice or VariantPropertyValue
 * names its variant through variantId, and a SubCategoryEntity or MenuEntityTaxis names its target
 * through entityType plus entityId, so callers join them by matching those strings. Wrapper
 * classes pair one entity with the lists that belong to it. Lists and nested objects missing from
 * the JSON stay null rather than empty, and missing numbers stay 0.
 */
using System.Collections.Generic;
using System.Web;
using System.Windows.Forms;
using Main.zomato;
using Newtonsoft.Json;


namespace Main.zomato
{
    /// <summary>
    /// Binds a JSON object whose keys are numeric strings, with one property per known key. A C#
    /// identifier cannot begin with a digit, so each property name takes a leading underscore and
    /// its JsonProperty attribute supplies the real key. The key set is fixed at compile time: a
    /// key not listed here is ignored under Json.NET's default handling and its value is lost, and
    /// a listed key absent from the JSON leaves its property null. The class offers no lookup by
    /// key, so reading a value means naming the property directly.
    /// </summary>
    public class MapVariantIdToCatalogueId
    {
        /// <summary>
        /// Each value is typed string; a JSON number under a key is converted to its text form, so
        /// callers compare values as strings.
        /// </summary>
        [JsonProperty("975883939")]
        public string _975883939 { get; set; }

        [JsonProperty("975883940")]
        public string _975883940 { get; set; }

        [JsonProperty("975883941")]
        public string _975883941 { get; set; }

        [JsonProperty("975883942")]
        public string _975883942 { get; set; }

        [JsonProperty("975883943")]
        public string _975883943 { get; set; }

        [JsonProperty("975883944")]
        public string _975883944 { get; set; }

        [JsonProperty("975883945")]
        public string _975883945 { get; set; }

        [JsonProperty("975883946")]
        public string _975883946 { get; set; }

        [JsonProperty("975883947")]
        public string _975883947 { get; set; }

        [JsonProperty("975883948")]
        public string _975883948 { get; set; }

        [JsonProperty("975883949")]
        public string _975883949 { get; set; }

        [JsonProperty("975883950")]
        public string _975883950 { get; set; }

        [JsonProperty("975883951")]
        public string _975883951 { get; set; }

        [JsonProperty("975883952")]
        public string _975883952 { get; set; }

        [JsonProperty("975883953")]
        public string _975883953 { get; set; }

        [JsonProperty("975883954")]
        public string _975883954 { get; set; }

        [JsonProperty("975883955")]
        public string _975883955 { get; set; }

        [JsonProperty("975883956")]
        public string _975883956 { get; set; }
        [JsonProperty("975883957")]
        public string _975883957 { get; set; }

        [JsonProperty("975883958")]
        public string _975883958 { get; set; }

        [JsonProperty("975883959")]
        public string _975883959 { get; set; }

        [JsonProperty("975883960")]
        public string _975883960 { get; set; }

        [JsonProperty("975883961")]
        public string _975883961 { get; set; }

        [JsonProperty("975883962")]
        public string _975883962 { get; set; }

        [JsonProperty("975883963")]
        public string _975883963 { get; set; }

        [JsonProperty("975883964")]
        public string _975883964 { get; set; }

        [JsonProperty("975883965")]
        public string _975883965 { get; set; }

        [JsonProperty("975883966")]
        public string _975883966 { get; set; }

        [JsonProperty("975883967")]
        public string _975883967 { get; set; }

        [JsonProperty("975883968")]
        public string _975883968 { get; set; }

        [JsonProperty("975883969")]
        public string _975883969 { get; set; }

        [JsonProperty("975883970")]
        public string _975883970 { get; set; }

        [JsonProperty("975883971")]
        public string _975883971 { get; set; }

        [JsonProperty("975883972")]
        public string _975883972 { get; set; }

        [JsonProperty("975883973")]
        public string _975883973 { get; set; }

        /// <summary>
        /// The keys jump here, and the two values between this key and the one above have no
        /// property, so those keys are dropped like any other unlisted key.
        /// </summary>
        [JsonProperty("975883976")]
        public string _975883976 { get; set; }

        [JsonProperty("975883977")]
        public string _975883977 { get; set; }

        [JsonProperty("975883978")]
        public string _975883978 { get; set; }

        [JsonProperty("975883979")]
        public string _975883979 { get; set; }

        [JsonProperty("975883980")]
        public string _975883980 { get; set; }

        [JsonProperty("975883981")]
        public string _975883981 { get; set; }

        [JsonProperty("975883982")]
        public string _975883982 { get; set; }

        [JsonProperty("975883983")]
        public string _975883983 { get; set; }

        [JsonProperty("975883984")]
        public string _975883984 { get; set; }

        [JsonProperty("975883985")]
        public string _975883985 { get; set; }

        [JsonProperty("975883986")]
        public string _975883986 { get; set; }

        [JsonProperty("975883987")]
        public string _975883987 { get; set; }

        [JsonProperty("975883988")]
        public string _975883988 { get; set; }

        [JsonProperty("975883989")]
        public string _975883989 { get; set; }

        [JsonProperty("975883990")]
        public string _975883990 { get; set; }

        [JsonProperty("975883991")]
        public string _975883991 { get; set; }

        [JsonProperty("975883992")]
        public string _975883992 { get; set; }

        [JsonProperty("975883993")]
        public string _975883993 { get; set; }

        [JsonProperty("975883994")]
        public string _975883994 { get; set; }

        [JsonProperty("975883995")]
        public string _975883995 { get; set; }

        [JsonProperty("975883996")]
        public string _975883996 { get; set; }

        [JsonProperty("975883997")]
        public string _975883997 { get; set; }

        [JsonProperty("975883998")]
        public string _975883998 { get; set; }

        [JsonProperty("975883999")]
        public string _975883999 { get; set; }

        [JsonProperty("975884000")]
        public string _975884000 { get; set; }

        [JsonProperty("975884001")]
        public string _975884001 { get; set; }

        [JsonProperty("975884002")]
        public string _975884002 { get; set; }

        [JsonProperty("975884003")]
        public string _975884003 { get; set; }

        [JsonProperty("975884004")]
        public string _975884004 { get; set; }

        [JsonProperty("975884005")]
        public string _975884005 { get; set; }

        /// <summary>
        /// Keys resume after a gap; as elsewhere, a key with no matching JsonProperty is skipped
        /// during deserialization rather than raising an error.
        /// </summary>
        [JsonProperty("975884012")]
        public string _975884012 { get; set; }

        [JsonProperty("975884013")]
        public string _975884013 { get; set; }

        [JsonProperty("975884014")]
        public string _975884014 { get; set; }

        [JsonProperty("975884015")]
        public string _975884015 { get; set; }

        [JsonProperty("975884016")]
        public string _975884016 { get; set; }

        [JsonProperty("975884017")]
        public string _975884017 { get; set; }

        [JsonProperty("975884018")]
        public string _975884018 { get; set; }

        [JsonProperty("975884019")]
        public string _975884019 { get; set; }

        [JsonProperty("975884020")]
        public string _975884020 { get; set; }

        [JsonProperty("975884021")]
        public string _975884021 { get; set; }

        [JsonProperty("975884022")]
        public string _975884022 { get; set; }

        [JsonProperty("975884023")]
        public string _975884023 { get; set; }

        [JsonProperty("975884024")]
        public string _975884024 { get; set; }

        [JsonProperty("975884025")]
        public string _975884025 { get; set; }

        [JsonProperty("975884026")]
        public string _975884026 { get; set; }

        [JsonProperty("975884027")]
        public string _975884027 { get; set; }

        [JsonProperty("975884028")]
        public string _975884028 { get; set; }

        [JsonProperty("975884029")]
        public string _975884029 { get; set; }

        [JsonProperty("975884030")]
        public string _975884030 { get; set; }

        [JsonProperty("975884031")]
        public string _975884031 { get; set; }

        [JsonProperty("975884032")]
        public string _975884032 { get; set; }

        [JsonProperty("975884033")]
        public string _975884033 { get; set; }

        [JsonProperty("975884034")]
        public string _975884034 { get; set; }

        [JsonProperty("975884035")]
        public string _975884035 { get; set; }

        [JsonProperty("975884036")]
        public string _975884036 { get; set; }

        [JsonProperty("975884037")]
        public string _975884037 { get; set; }

        [JsonProperty("975884038")]
        public string _975884038 { get; set; }

        [JsonProperty("975884039")]
        public string _975884039 { get; set; }

        [JsonProperty("975884040")]
        public string _975884040 { get; set; }

        [JsonProperty("975884041")]
        public string _975884041 { get; set; }

        [JsonProperty("975884042")]
        public string _975884042 { get; set; }

        [JsonProperty("975884043")]
        public string _975884043 { get; set; }

        [JsonProperty("975884044")]
        public string _975884044 { get; set; }

        [JsonProperty("975884045")]
        public string _975884045 { get; set; }

        [JsonProperty("975884046")]
        public string _975884046 { get; set; }

        [JsonProperty("975884047")]
        public string _975884047 { get; set; }

        /// <summary>
        /// Another gap precedes this key, so the listed keys do not form one contiguous range.
        /// </summary>
        [JsonProperty("975884058")]
        public string _975884058 { get; set; }

        [JsonProperty("975884059")]
        public string _975884059 { get; set; }

        [JsonProperty("975884060")]
        public string _975884060 { get; set; }

        [JsonProperty("975884061")]
        public string _975884061 { get; set; }

        [JsonProperty("975884062")]
        public string _975884062 { get; set; }

        [JsonProperty("975884063")]
        public string _975884063 { get; set; }

        [JsonProperty("975884064")]
        public string _975884064 { get; set; }

        [JsonProperty("975884065")]
        public string _975884065 { get; set; }

        [JsonProperty("975884066")]
        public string _975884066 { get; set; }

        [JsonProperty("975884067")]
        public string _975884067 { get; set; }

        [JsonProperty("975884068")]
        public string _975884068 { get; set; }

        [JsonProperty("975884069")]
        public string _975884069 { get; set; }

        [JsonProperty("975884070")]
        public string _975884070 { get; set; }

        [JsonProperty("975884071")]
        public string _975884071 { get; set; }

        [JsonProperty("975884072")]
        public string _975884072 { get; set; }

        [JsonProperty("975884073")]
        public string _975884073 { get; set; }

        [JsonProperty("975884074")]
        public string _975884074 { get; set; }

        [JsonProperty("975884075")]
        public string _975884075 { get; set; }

        [JsonProperty("975884076")]
        public string _975884076 { get; set; }

        [JsonProperty("975884077")]
        public string _975884077 { get; set; }

        [JsonProperty("975884078")]
        public string _975884078 { get; set; }

        [JsonProperty("975884079")]
        public string _975884079 { get; set; }

        [JsonProperty("975884080")]
        public string _975884080 { get; set; }

        [JsonProperty("975884081")]
        public string _975884081 { get; set; }

        [JsonProperty("975884082")]
        public string _975884082 { get; set; }

        [JsonProperty("975884083")]
        public string _975884083 { get; set; }

        [JsonProperty("975884084")]
        public string _975884084 { get; set; }

        [JsonProperty("975884085")]
        public string _975884085 { get; set; }

        [JsonProperty("975884086")]
        public string _975884086 { get; set; }

        [JsonProperty("975884087")]
        public string _975884087 { get; set; }

        [JsonProperty("975884088")]
        public string _975884088 { get; set; }

        [JsonProperty("975884089")]
        public string _975884089 { get; set; }

        [JsonProperty("975884090")]
        public string _975884090 { get; set; }

        [JsonProperty("975884093")]
        public string _975884093 { get; set; }

        [JsonProperty("975884094")]
        public string _975884094 { get; set; }

        [JsonProperty("975884095")]
        public string _975884095 { get; set; }

        [JsonProperty("975884096")]
        public string _975884096 { get; set; }

        /// <summary>
        /// From here the listed keys are sparse, mostly in adjacent pairs. Adding a key means
        /// adding its own attributed property. Only the attribute text decides binding, so the
        /// identifier after the underscore can differ from it without any effect.
        /// </summary>
        [JsonProperty("975887269")]
        public string _975887269 { get; set; }

        [JsonProperty("975887270")]
        public string _975887270 { get; set; }

        [JsonProperty("975893011")]
        public string _975893011 { get; set; }

        [JsonProperty("975893012")]
        public string _975893012 { get; set; }

        [JsonProperty("975893072")]
        public string _975893072 { get; set; }

        [JsonProperty("975893073")]
        public string _975893073 { get; set; }

        [JsonProperty("975893074")]
        public string _975893074 { get; set; }

        [JsonProperty("975893075")]
        public string _975893075 { get; set; }

        [JsonProperty("975893082")]
        public string _975893082 { get; set; }

        [JsonProperty("975893083")]
        public string _975893083 { get; set; }

        [JsonProperty("975894442")]
        public string _975894442 { get; set; }

        [JsonProperty("975894443")]
        public string _975894443 { get; set; }

        [JsonProperty("975894573")]
        public string _975894573 { get; set; }
        [JsonProperty("975894574")]
        public string _975894574 { get; set; }

        [JsonProperty("975894587")]
        public string _975894587 { get; set; }

        [JsonProperty("975894588")]
        public string _975894588 { get; set; }

        [JsonProperty("975894618")]
        public string _975894618 { get; set; }

        [JsonProperty("975894619")]
        public string _975894619 { get; set; }

        [JsonProperty("975894817")]
        public string _975894817 { get; set; }

        [JsonProperty("975894818")]
        public string _975894818 { get; set; }
    }

    /// <summary>
    /// The same slug and displayString pair recurs in PortionSize, PreparationTime, ProteinUnit,
    /// ServingInfo and ServingSizeUnit, and MeatType alone adds group. They stay separate types, so
    /// a value of one cannot be used where another is expected without copying its fields.
    /// </summary>
    public class MeatType
    {
        public string slug { get; set; }
        public string displayString { get; set; }
        public string group { get; set; }
    }

    /// <summary>
    /// Ties one entity, named by entityType and entityId, to tax groups through taxGroupIds. The
    /// tax group ids are ints while the entity ids are strings, so joins must not mix the two
    /// kinds, and a missing taxGroupIds list stays null.
    /// </summary>
    public class MenuEntityTaxis
    {
        public string id { get; set; }
        public string entityType { get; set; }
        public string entityId { get; set; }
        public List<int> taxGroupIds { get; set; }
    }

    public class Metadata
    {
        public EntityTypeMeta entityTypeMeta { get; set; }
    }

    /// <summary>
    /// metaKey and metaValue are both strings, so any typed value carried under ml_dish_attribute
    /// arrives as text.
    /// </summary>
    public class MetadataValues
    {
        public MlDishAttribute ml_dish_attribute { get; set; }
    }

    public class MlDishAttribute
    {
        public string metaKey { get; set; }
        public string metaValue { get; set; }
    }

    /// <summary>
    /// Pairs one modifierGroup with its variantModifierGroupMaps list, whose entries carry only a
    /// tempReferenceId string each.
    /// </summary>
    public class ModifierGroupWrapper
    {
        public ModifierGroup modifierGroup { get; set; }
        public List<VariantModifierGroupMap> variantModifierGroupMaps { get; set; }
    }

    public class NonVeg
    {
        public List<string> value { get; set; }
    }

    public class PortionSize
    {
        public string slug { get; set; }
        public string displayString { get; set; }
    }

    public class PreparationTime
    {
        public string slug { get; set; }
        public string displayString { get; set; }
    }

    public class ProteinUnit
    {
        public string slug { get; set; }
        public string displayString { get; set; }
    }

    /// <summary>
    /// Deserializing a response into Root fills items and everything below it; a response without
    /// an items key yields a Root whose items is null.
    /// </summary>
    public class Root
    {
        public Items items { get; set; }
    }

    public class Service
    {
        public string slug { get; set; }
        public string name { get; set; }
    }

    public class ServingInfo
    {
        public string slug { get; set; }
        public string displayString { get; set; }
    }

    public class ServingSizeUnit
    {
        public string slug { get; set; }
        public string displayString { get; set; }
    }

    /// <summary>
    /// Places one entity in a subcategory: subCategoryId names the subcategory, entityType with
    /// entityId names the entity, and order is an int position. Json.NET keeps list entries in JSON
    /// sequence and does not sort them, so callers needing display order must sort by order
    /// themselves. A missing order reads as 0, and entries with equal order keep their JSON
    /// sequence only under a stable sort such as LINQ OrderBy.
    /// </summary>
    public class SubCategoryEntity
    {
        public string id { get; set; }
        public string subCategoryId { get; set; }
        public string entityType { get; set; }
        public string entityId { get; set; }
        public int order { get; set; }
    }

    /// <summary>
    /// Groups a subCategory with its entity links, and each link repeats its subcategory as the
    /// subCategoryId string.
    /// </summary>
    public class SubCategoryWrapper
    {
        public SubCategory subCategory { get; set; }
        public List<SubCategoryEntity> subCategoryEntities { get; set; }
    }

    /// <summary>
    /// tagId and groupId are ints while most ids in these classes are strings. group holds a nested
    /// object alongside groupId, and countryIds, services and linkedSlugs each stay null when
    /// absent.
    /// </summary>
    public class Tag
    {
        public int tagId { get; set; }
        public string name { get; set; }
        public string slug { get; set; }
        public int groupId { get; set; }
        public Group group { get; set; }
        public List<int> countryIds { get; set; }
        public List<string> services { get; set; }
        public string image { get; set; }
        public List<string> linkedSlugs { get; set; }
    }

    public class TagIdentifiers
    {
        public Egg egg { get; set; }

        /// <summary>
        /// The JSON key contains a hyphen, which no C# identifier allows, so JsonProperty maps
        /// non-veg onto nonveg; without the attribute the key would not bind and nonveg would stay
        /// null.
        /// </summary>
        [JsonProperty("non-veg")]
        public NonVeg nonveg { get; set; }
    }

    /// <summary>
    /// Carries the same slug and tagId pair that Tag has, so an entry can be matched to a Tag by
    /// either field.
    /// </summary>
    public class TagsWithStatus
    {
        public string slug { get; set; }
        public int tagId { get; set; }
    }

    public class TagTemplate
    {
        public string tagSlug { get; set; }
        public string templateType { get; set; }
    }

    public class Template
    {
        public List<PortionSize> portionSizes { get; set; }
        public ItemDetails itemDetails { get; set; }
        public List<Medium> media { get; set; }
    }

    /// <summary>
    /// entityType and templateType are plain strings, as in TagTemplate, so comparisons rely on
    /// exact text; template stays null when its key is absent.
    /// </summary>
    public class TemplateWrapper
    {
        public string entityType { get; set; }
        public string templateType { get; set; }
        public Template template { get; set; }
    }

    /// <summary>
    /// Five independent unit lists, each left null if its key is absent, so check each one before
    /// enumerating it.
    /// </summary>
    public class UnitInfo
    {
        public List<ProteinUnit> proteinUnits { get; set; }
        public List<CarbohydrateUnit> carbohydrateUnits { get; set; }
        public List<FatUnit> fatUnits { get; set; }
        public List<FiberUnit> fiberUnits { get; set; }
        public List<ServingSizeUnit> servingSizeUnits { get; set; }
    }

    public class VariantModifierGroupMap
    {
        public string tempReferenceId { get; set; }
    }

    /// <summary>
    /// One price row per variant and service: variantId and service are strings, price, basePrice
    /// and historyPrice are ints, and maxAllowedPrice is a double, so a fractional value survives
    /// only in maxAllowedPrice. A JSON null in any int field makes Json.NET throw rather than store
    /// 0, while a missing key leaves 0.
    /// </summary>
    public class VariantPrice
    {
        public string id { get; set; }
        public string variantId { get; set; }
        public string service { get; set; }
        public int price { get; set; }
        public bool isVisible { get; set; }
        public double maxAllowedPrice { get; set; }
        public int basePrice { get; set; }
        public int historyPrice { get; set; }
    }

    /// <summary>
    /// Links a variant to a property value by two string ids and holds no property value text of
    /// its own.
    /// </summary>
    public class VariantPropertyValue
    {
        public string id { get; set; }
        public string propertyValueId { get; set; }
        public string variantId { get; set; }
    }

    /// <summary>
    /// Bundles a variant with its price and property-value rows, and each of those rows carries its
    /// own variantId string.
    /// </summary>
    public class VariantWrapper
    {
        public Variant variant { get; set; }
        public List<VariantPrice> variantPrices { get; set; }
        public List<VariantPropertyValue> variantPropertyValues { get; set; }
    }
}
