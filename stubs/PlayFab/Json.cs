// Stand-in for the PlayFab client SDK's JSON helpers: deserializing hands on to System.Text.Json.
using System.Collections.Generic;
using System.Text.Json;

namespace PlayFab.Json
{
    public class JsonObject : Dictionary<string, object> { }

    public static class PlayFabSimpleJson
    {
        public static T DeserializeObject<T>(string json, object jsonSerializerStrategy) => JsonSerializer.Deserialize<T>(json);
    }
}

namespace PlayFab.Internal
{
    public static class PlayFabUtil
    {
        public static readonly object ApiSerializerStrategy = new object();
    }
}
