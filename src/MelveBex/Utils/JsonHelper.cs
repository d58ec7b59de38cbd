/*
 * Thin wrappers over Newtonsoft.Json that turn objects into JSON text and back into a typed
 * object, a typed list, or an anonymous type shaped like a sample.
 */
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace MelveBex.Utils
{
    public class JsonHelper
    {
        /// <summary>
        /// 序列化类
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        public static string SerializeObject(object o)
        {
            return JsonConvert.SerializeObject(o);
        }

        /// <summary>
        /// 反序化列类
        /// </summary>
        /// <param name="json"></param>
        /// <returns></returns>
        public static T DeserializeJsonToObject<T>(string json) where T : class
        {
            JsonSerializer serializer = new JsonSerializer();
            StringReader sr = new StringReader(json);
            // The as cast yields null rather than throwing when the result is not a T, for example
            // for the JSON literal null.
            return serializer.Deserialize(new JsonTextReader(sr), typeof(T)) as T;
        }

        public static List<T> DeserializeJsonToList<T>(string json) where T : class
        {
            JsonSerializer serializer = new JsonSerializer();
            StringReader sr = new StringReader(json);
            return serializer.Deserialize(new JsonTextReader(sr), typeof(List<T>)) as List<T>;
        }

        //匿名类反序列化
        public static T DeserializeAnonymousType<T>(string json, T anonymousTypeObject)
        {
            // The sample object only supplies the type; its values are not used.
            return JsonConvert.DeserializeAnonymousType(json, anonymousTypeObject);
        }
    }
}
