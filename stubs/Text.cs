// Stand-ins for ArabicSupport (a plain stand-in: ArabicFixer.Fix returns the text it is given) and LitJson
// (JsonMapper.ToJson hands on to System.Text.Json; JsonData gives that JSON back from ToString). No registry
// serves either.
namespace ArabicSupport
{
    public static class ArabicFixer
    {
        public static string Fix(string str) { return str; }
        public static string Fix(string str, bool showTashkeel, bool useHinduNumbers) { return str; }
    }
}

namespace LitJson
{
    public class JsonData
    {
        readonly string json;
        JsonData(string json) { this.json = json; }
        public static implicit operator JsonData(string json) { return new JsonData(json); }
        public override string ToString() { return json; }
    }

    public static class JsonMapper
    {
        public static string ToJson(object obj) { return System.Text.Json.JsonSerializer.Serialize(obj); }
    }
}
