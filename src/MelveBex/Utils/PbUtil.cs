/*
 * Wraps one shared JavaScriptSerializer for JSON, unlike JsonHelper, which uses Newtonsoft.Json;
 * Deserialize and Serialize pass straight through to it.
 */
using System;
using System.Web.Script.Serialization;
using System.Security.Cryptography;

namespace MelveBex.Utils
{
    public class PbUtil
    {
        private static JavaScriptSerializer serializer = new JavaScriptSerializer();
        public static T Deserialize<T>(string json)
        {
            return serializer.Deserialize<T>(json);
        }
        public static string Serialize(Object obj)
        {
            return serializer.Serialize(obj);
        }
    }
}
