// Stand-in for Senparc.CO2NET: JSON through Newtonsoft.Json.
using Newtonsoft.Json;

namespace Senparc.CO2NET.Helpers.Serializers
{
    public static class SerializerHelper
    {
        private static readonly JsonSerializerSettings Settings = new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore };

        /// <summary>
        /// Writes obj as JSON, leaving out null members.
        /// </summary>
        public static string GetJsonString(object obj)
        {
            return JsonConvert.SerializeObject(obj, Settings);
        }

        /// <summary>
        /// Reads JSON as T; member names are matched without regard to case.
        /// </summary>
        public static T GetObject<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }
    }
}
