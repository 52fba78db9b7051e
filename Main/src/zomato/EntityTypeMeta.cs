/*
 * A JSON object read into this empty type keeps none of its keys.
 */
using Newtonsoft.Json;

namespace Main.zomato
{
    public class EntityTypeMeta
    {
    }
}
