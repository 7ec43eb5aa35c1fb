// Stand-in for MiniJSON (outside code): hands the parsing on to System.Text.Json. Objects come back
// as Dictionary<string,object>, arrays as List<object>, whole numbers as long; bad JSON gives null.
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

namespace MiniJSON
{
	public static class Json
	{
		public static object Deserialize (string json)
		{
			try { return Convert(JsonDocument.Parse(json).RootElement); }
			catch (JsonException) { return null; }
		}

		static object Convert (JsonElement e)
		{
			switch (e.ValueKind) {
			case JsonValueKind.Object: return e.EnumerateObject().ToDictionary(p => p.Name, p => Convert(p.Value));
			case JsonValueKind.Array: return e.EnumerateArray().Select(Convert).ToList();
			case JsonValueKind.String: return e.GetString();
			case JsonValueKind.Number: long l; return e.TryGetInt64(out l) ? l : (object)e.GetDouble();
			case JsonValueKind.True: return true;
			case JsonValueKind.False: return false;
			default: return null;
			}
		}
	}
}
