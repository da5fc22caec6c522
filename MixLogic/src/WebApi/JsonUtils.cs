using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace MixLogic.WebApi
{
    public class JsonUtils
    {
        /// <summary>
        /// Format json content
        /// </summary>
        /// <param name="json"></param>
        /// <returns></returns>
        public static string FormatJson(string json)
        {
            // Empty input gives "" instead of the "null" serialising nothing would give.
            if (string.IsNullOrEmpty(json)) return "";
            return JsonConvert.SerializeObject(JsonConvert.DeserializeObject(json), Formatting.Indented);

        }

        /// <summary>
		/// 转化Json到实体对象
		/// </summary>
		/// <typeparam name="T">对象类型</typeparam>
		/// <param name="json"></param>
		/// <returns></returns>
		public static T ConvertJson2Obj<T>(string json)
        {
            // Null or empty input returns default(T), which is null for reference types and zero
            // for value types.
            if (string.IsNullOrEmpty(json)) return default(T);

            return JsonConvert.DeserializeObject<T>(json);
        }

        /// <summary>
        /// 转化Json到实体对象列表
        /// </summary>
        /// <typeparam name="T">对象类型</typeparam>
        /// <param name="json"></param>
        /// <returns></returns>
        public static List<T> ConvertJson2ObjList<T>(string json)
        {
            // Null or empty input returns null, not an empty list, so callers must check for null.
            if (string.IsNullOrEmpty(json)) return null;
            return JsonConvert.DeserializeObject<List<T>>(json);
        }

        /// <summary>
        /// Convert to Json
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static string ConvertObj2Json(object obj)
        {
            // Null returns null rather than the JSON text "null".
            if (obj == null)
                return null;

            return JsonConvert.SerializeObject(obj);
        }
    }
}
