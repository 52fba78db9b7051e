/*
 * Restaurant id and name; packing_charges here is a string, unlike Item's int field.
 */
namespace Main.Swiggy
{
    public class RestaurantDetails
    {
        public int    id              { get; set; }
        public string name            { get; set; }
        public string packing_charges { get; set; }
    }
}
