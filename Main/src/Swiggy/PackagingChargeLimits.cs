/*
 * Holds an is_exception_enabled flag and a default_slabs list; MenuRule.packaging_charge_limits
 * refers to it.
 */
using System.Collections.Generic;

namespace Main.Swiggy
{
    public class PackagingChargeLimits
    {
        public bool               is_exception_enabled { get; set; }
        public List<DefaultSlab> default_slabs       { get; set; }
    }
}
