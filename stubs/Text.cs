// Stand-ins for ArabicSupport (a plain stand-in: ArabicFixer.Fix returns the text it is given) and LitJson
// (JsonMapper.ToJson hands on to System.Text.Json). No registry serves either.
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
    public static class JsonMapper
    {
        /// <summary>
        /// Public fields are left out, as System.Text.Json skips them by default; LitJson writes
        /// them.
        /// </summary>
        public static string ToJson(object obj) { return System.Text.Json.JsonSerializer.Serialize(obj); }
    }
}
