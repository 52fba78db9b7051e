/*
 * Maps one group object by property name. A missing groupId reads as 0, and a missing or null
 * multiSelect reads as null.
 */
using System.Collections.Generic;

namespace Main.zomato
{
    public class Group
    {
        public int groupId { get; set; }
        public string name { get; set; }
        public string slug { get; set; }
        public string displayStyle { get; set; }
        public List<string> supportedTemplates { get; set; }
        public string accessLevel { get; set; }
        public bool? multiSelect { get; set; }
    }
}
