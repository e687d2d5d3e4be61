/*
 * Copies or converts an object through a Json.NET round trip, serializing TIn and deserializing as
 * TOut with properties matched by name.
 */
using Newtonsoft.Json;

namespace RegServerControl
{
    /// <summary>
    /// 对象深拷贝
    /// </summary>
    public static class TransClass<TIn, TOut>
    {
        public static TOut Trans(TIn tIn)
        {
            return JsonConvert.DeserializeObject<TOut>(JsonConvert.SerializeObject(tIn));
        }
    }
}
