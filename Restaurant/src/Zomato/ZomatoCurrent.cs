/*
 * Shape of a Zomato current-orders response: ZomatoCurrent holds five buckets (new, preparing,
 * ready, dispatched and returned), each with a count and an untyped entities list. Because
 * entities is List<object>, each element stays an untyped JSON value, and count is a separate
 * field that nothing here checks against entities.Count.
 */
using System.Collections.Generic;

namespace Restaurant.Zomato
{
    public class DispatchedOrders
    {
        public int count { get; set; }
        public List<object> entities { get; set; }
    }
   
    public class NewOrders
    {
        public int count { get; set; }
        public List<object> entities { get; set; }
    }
    public class PreparingOrders
    {
        public int count { get; set; }
        public List<object> entities { get; set; }
    }
    
    public class ReadyOrders
    {
        public int count { get; set; }
        public List<object> entities { get; set; }
    }
   
    public class ReturnedOrders
    {
        public int count { get; set; }
        public List<object> entities { get; set; }
    }

  
    public class ZomatoCurrent
    {
        public NewOrders new_orders { get; set; }
        public PreparingOrders preparing_orders { get; set; }
        public ReadyOrders ready_orders { get; set; }
        public DispatchedOrders dispatched_orders { get; set; }
        public ReturnedOrders returned_orders { get; set; }
    }
}
