/*
 * Pairs a liability string and its display text with a list of allowed_gst integers.
 */
using System.Collections.Generic;

namespace Main.Swiggy
{
    public class Liability
    {
        public string     liability   { get; set; }
        public string     text        { get; set; }
        public List<int> allowed_gst { get; set; }
    }
}
