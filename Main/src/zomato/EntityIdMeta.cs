/*
 * Reads one JSON object whose keys are numeric strings, placing each entry into its own property
 * through Newtonsoft.Json. Each property carries a JsonProperty attribute, so the key text decides
 * the match rather than the C# name. The C# names start with an underscore because an identifier
 * cannot begin with a digit. Each property is typed as a class with the same spelling, so the
 * shape read under every key is fixed per key.
 */
using Newtonsoft.Json;

namespace Main.zomato
{
    /// <summary>
    /// Deserialization fills a property only when its exact key is present. A key missing from the
    /// input leaves that property null. A key not listed here is skipped under the default
    /// missing-member handling instead of raising an error.
    /// </summary>
    public class EntityIdMeta
    {
        /// <summary>
        /// The property and its type share the name _728805345. Inside this class the name means
        /// the property where a value is expected, and the type where a type is expected.
        /// </summary>
        [JsonProperty("728805345")]
        public _728805345 _728805345 { get; set; }

        [JsonProperty("728805346")]
        public _728805346 _728805346 { get; set; }

        /// <summary>
        /// No properties exist for the keys 728805347 through 728805349. Input entries with those
        /// keys are dropped quietly, and no error reports their loss.
        /// </summary>
        [JsonProperty("728805350")]
        public _728805350 _728805350 { get; set; }

        [JsonProperty("728805351")]
        public _728805351 _728805351 { get; set; }

        [JsonProperty("728805352")]
        public _728805352 _728805352 { get; set; }

        [JsonProperty("728805353")]
        public _728805353 _728805353 { get; set; }

        [JsonProperty("728805354")]
        public _728805354 _728805354 { get; set; }

        [JsonProperty("728805355")]
        public _728805355 _728805355 { get; set; }

        [JsonProperty("728805356")]
        public _728805356 _728805356 { get; set; }

        [JsonProperty("728805357")]
        public _728805357 _728805357 { get; set; }

        [JsonProperty("728805361")]
        public _728805361 _728805361 { get; set; }

        /// <summary>
        /// A mistyped or changed JsonProperty string fails without notice. Because unknown keys are
        /// ignored, the input entry is skipped and the property stays null instead of throwing.
        /// </summary>
        [JsonProperty("728805371")]
        public _728805371 _728805371 { get; set; }

        [JsonProperty("728805372")]
        public _728805372 _728805372 { get; set; }

        [JsonProperty("728805378")]
        public _728805378 _728805378 { get; set; }

        [JsonProperty("728805382")]
        public _728805382 _728805382 { get; set; }

        [JsonProperty("728805384")]
        public _728805384 _728805384 { get; set; }

        [JsonProperty("728805385")]
        public _728805385 _728805385 { get; set; }

        [JsonProperty("728805386")]
        public _728805386 _728805386 { get; set; }

        [JsonProperty("728805387")]
        public _728805387 _728805387 { get; set; }

        [JsonProperty("728805388")]
        public _728805388 _728805388 { get; set; }

        [JsonProperty("728805389")]
        public _728805389 _728805389 { get; set; }

        [JsonProperty("728805390")]
        public _728805390 _728805390 { get; set; }

        [JsonProperty("728805391")]
        public _728805391 _728805391 { get; set; }

        [JsonProperty("728805392")]
        public _728805392 _728805392 { get; set; }

        [JsonProperty("728805394")]
        public _728805394 _728805394 { get; set; }

        [JsonProperty("728805395")]
        public _728805395 _728805395 { get; set; }

        [JsonProperty("728805396")]
        public _728805396 _728805396 { get; set; }

        [JsonProperty("728805397")]
        public _728805397 _728805397 { get; set; }

        [JsonProperty("728805398")]
        public _728805398 _728805398 { get; set; }

        [JsonProperty("728805399")]
        public _728805399 _728805399 { get; set; }

        /// <summary>
        /// Callers reading these properties must check for null. Any given input may include only
        /// some of the listed keys.
        /// </summary>
        [JsonProperty("728805400")]
        public _728805400 _728805400 { get; set; }

        [JsonProperty("728805402")]
        public _728805402 _728805402 { get; set; }

        [JsonProperty("728805403")]
        public _728805403 _728805403 { get; set; }

        [JsonProperty("728805405")]
        public _728805405 _728805405 { get; set; }

        [JsonProperty("728805406")]
        public _728805406 _728805406 { get; set; }

        [JsonProperty("728805407")]
        public _728805407 _728805407 { get; set; }

        [JsonProperty("728805408")]
        public _728805408 _728805408 { get; set; }

        [JsonProperty("728805410")]
        public _728805410 _728805410 { get; set; }

        [JsonProperty("728805411")]
        public _728805411 _728805411 { get; set; }

        [JsonProperty("728805416")]
        public _728805416 _728805416 { get; set; }

        [JsonProperty("728805424")]
        public _728805424 _728805424 { get; set; }

        [JsonProperty("728805425")]
        public _728805425 _728805425 { get; set; }

        [JsonProperty("728805427")]
        public _728805427 _728805427 { get; set; }

        [JsonProperty("728805432")]
        public _728805432 _728805432 { get; set; }

        [JsonProperty("728805433")]
        public _728805433 _728805433 { get; set; }

        [JsonProperty("728805434")]
        public _728805434 _728805434 { get; set; }

        [JsonProperty("728805435")]
        public _728805435 _728805435 { get; set; }

        [JsonProperty("728805436")]
        public _728805436 _728805436 { get; set; }

        [JsonProperty("728805437")]
        public _728805437 _728805437 { get; set; }

        [JsonProperty("728805438")]
        public _728805438 _728805438 { get; set; }

        [JsonProperty("728805439")]
        public _728805439 _728805439 { get; set; }

        [JsonProperty("728805440")]
        public _728805440 _728805440 { get; set; }

        [JsonProperty("728805441")]
        public _728805441 _728805441 { get; set; }

        [JsonProperty("728805442")]
        public _728805442 _728805442 { get; set; }

        [JsonProperty("728805443")]
        public _728805443 _728805443 { get; set; }

        [JsonProperty("728805444")]
        public _728805444 _728805444 { get; set; }

        [JsonProperty("728805445")]
        public _728805445 _728805445 { get; set; }

        [JsonProperty("728805453")]
        public _728805453 _728805453 { get; set; }

        [JsonProperty("728805462")]
        public _728805462 _728805462 { get; set; }

        [JsonProperty("728805463")]
        public _728805463 _728805463 { get; set; }

        [JsonProperty("728805464")]
        public _728805464 _728805464 { get; set; }

        [JsonProperty("728805465")]
        public _728805465 _728805465 { get; set; }

        [JsonProperty("728805466")]
        public _728805466 _728805466 { get; set; }

        [JsonProperty("728805467")]
        public _728805467 _728805467 { get; set; }

        [JsonProperty("728805468")]
        public _728805468 _728805468 { get; set; }

        [JsonProperty("728805469")]
        public _728805469 _728805469 { get; set; }

        [JsonProperty("728805470")]
        public _728805470 _728805470 { get; set; }

        [JsonProperty("728805473")]
        public _728805473 _728805473 { get; set; }

        [JsonProperty("728805474")]
        public _728805474 _728805474 { get; set; }

        [JsonProperty("728805479")]
        public _728805479 _728805479 { get; set; }

        /// <summary>
        /// With default serializer settings, unset properties are written back as null under their
        /// numeric keys. An object read from sparse JSON therefore serializes with more keys than
        /// it was read from.
        /// </summary>
        [JsonProperty("728805480")]
        public _728805480 _728805480 { get; set; }
    }
}
