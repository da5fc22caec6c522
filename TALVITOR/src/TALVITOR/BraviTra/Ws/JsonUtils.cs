/*
 * Thin wrappers over Newtonsoft.Json that return an empty string or null for empty or null input
 * instead of calling the serializer. Malformed JSON still throws from the Deserialize calls, so
 * FormatJson can throw on any non-JSON HTTP reply.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Scale;

namespace TALVITOR.BraviTra.Ws
{
    public class JsonUtils
    {
        public static string FormatJson(string json)
        {
            // {"Key":"Val","Key2":"Val2"}
            // to {
            // "Key": "Val",
            // "Key2": "Val2"
            // }
            if (string.IsNullOrEmpty(json))
                return "";

            // Parses into a generic token tree and re-serializes it with indentation.
            dynamic parsedJson = Newtonsoft.Json.JsonConvert.DeserializeObject(json);
            return JsonConvert.SerializeObject(parsedJson, Newtonsoft.Json.Formatting.Indented);
        }

        public static object ConvertJson2Obj(string json, Type type)
        {
            if (string.IsNullOrEmpty(json))
                return null;

            return Newtonsoft.Json.JsonConvert.DeserializeObject(json, type);
        }

        /// <summary>
        /// Returns null, not an empty list, for empty input.
        /// </summary>
        public static List<T> ConvertJson2ObjList<T>(string json)
        {
            if (string.IsNullOrEmpty(json))
                return null;

            return Newtonsoft.Json.JsonConvert.DeserializeObject<List<T>>(json);
        }

        public static string ConvertObj2Json(object obj)
        {
            if (obj == null)
                return null;

            return Newtonsoft.Json.JsonConvert.SerializeObject(obj);
        }

    }

}
