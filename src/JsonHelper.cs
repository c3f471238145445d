/*
 * Converts between objects and UTF-8 JSON text with DataContractJsonSerializer, creating a new
 * serializer on each call.
 */
namespace App
{
	using System.IO;
	using System.Runtime.Serialization.Json;
	using System.Text;

	public static class JsonHelper
	{
		/// <summary>
		/// A null json makes GetBytes throw, and malformed JSON makes ReadObject throw
		/// SerializationException.
		/// </summary>
		public static T Deserialize<T>(string json)
		{
			using (MemoryStream memoryStream = new MemoryStream(Encoding.UTF8.GetBytes(json)))
			{
				return (T) new DataContractJsonSerializer(typeof(T)).ReadObject(memoryStream);
			}
		}

		public static string Serialize(object obj)
		{
			using (MemoryStream memoryStream = new MemoryStream())
			{
				// Uses the runtime type of obj, so a null obj throws here.
				new DataContractJsonSerializer(obj.GetType()).WriteObject(memoryStream, obj);
				return Encoding.UTF8.GetString(memoryStream.ToArray());
			}
		}
	}
}
