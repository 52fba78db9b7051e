/*
 * Maps item details onto lists of strings and Property objects, matched by key name.
 */
using System.Collections.Generic;

namespace Main.zomato
{
    public class ItemDetails
    {
        public List<string> modifierGroupKinds { get; set; }
        public List<Property> properties { get; set; }
    }
}
