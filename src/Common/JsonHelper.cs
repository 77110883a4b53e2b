/*
 * Turns a JSON string into an object of the requested type with the data contract serializer,
 * reading the text as UTF-8 bytes.
 */
using System.Text;
using System.Runtime.Serialization.Json;
using System.IO;

namespace PictureScan.Common
{
    public class JsonHelper
    {
        public static T JsonToObject<T>(string json)
        {
            var ser = new DataContractJsonSerializer(typeof(T));
            using(var ms = new MemoryStream(Encoding.UTF8.GetBytes(json)))
            {
                return (T)ser.ReadObject(ms);
            }
        }
    }
}
