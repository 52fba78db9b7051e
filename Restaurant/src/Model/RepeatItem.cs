/*
 * Holds an item's ID, name, rate and quantity, all kept as text.
 */
namespace Restaurant.Model
{
   public class RepeatItem
    {
        public string ID { get; set; }
        public string Name { get; set; }
        public string Rate { get; set; }
        public string Qty { get; set; }
    }
}
