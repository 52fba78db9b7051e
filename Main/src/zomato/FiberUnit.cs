/*
 * Holds one unit as a slug plus a text meant for display.
 */
namespace Main.zomato
{
    public class FiberUnit
    {
        public string slug { get; set; }
        public string displayString { get; set; }
    }
}
