/*
 * Newtonsoft.Json wrappers that share one settings object: serialization skips reference loops
 * instead of throwing, and deserialization ignores JSON members the target type lacks.
 */
using Newtonsoft.Json;

namespace WELVOLIN.Utils
{
    /// <summary>
    /// JSON 序列化（Newtonsoft.Json）；也用于深拷贝和按属性名的类型转换
    /// </summary>
    public static class Json
    {
        private static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
            MissingMemberHandling = MissingMemberHandling.Ignore
        };

        public static string ToJson(this object o)
        {
            return JsonConvert.SerializeObject(o, Settings);
        }

        public static string ToJsonString(this object o)
        {
            return ToJson(o);
        }

        public static T ToJsonObject<T>(this string json)
        {
            // Null, empty or whitespace text gives default(T), such as null or 0, without calling
            // the parser.
            if (string.IsNullOrWhiteSpace(json)) return default(T);
            return JsonConvert.DeserializeObject<T>(json, Settings);
        }
    }
}
