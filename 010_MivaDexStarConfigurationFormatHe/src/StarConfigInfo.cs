/*
 * Holds a key, its value and a localized value as plain strings, without data contract attributes.
 */
namespace MivaDex.StarConfigurationFormatHelpers
{
    internal class StarConfigInfo
    {
        public string JsonKey { get; set; }
        public string JsonValue { get; set; }
        public string JsonLocalizedValue { get; set; }
    }
}
