/*
 * Top-level wrapper holding an int statusCode, a statusMessage and the Data payload.
 */
namespace Main.Swiggy
{
    public class SwiggyRoot
    {
        public int    statusCode    { get; set; }
        public string statusMessage { get; set; }
        public Data   data          { get; set; }
    }
}
