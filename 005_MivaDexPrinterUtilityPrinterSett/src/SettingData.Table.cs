/*
 * Builds the settings table from a model's supported-setting list, looking up every title, option
 * and description in the assembly's string resources. The constructor first collects every string
 * resource key of the invariant set and sorts the keys ordinally, which the binary search in
 * OptionKeys requires. For each entry it finds the title key and takes the key stem from it. It
 * then collects the option keys, gives each option a value from BitsWithin, picks the description,
 * and derives the category and traits from the switch, mask and stem. Each entry yields exactly
 * one Setting, in list order, even when no title key matches.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using MivaDex.PrinterUtility.PrinterSettingsFn.Properties;

namespace MivaDex.PrinterUtility.PrinterSettingsFn
{
    /// <summary>
    /// The settings table, made from a model's supported-setting list and the resources: a
    /// setting's resource key is the "Setting&lt;switch&gt;_..._Title" key whose text is the entry's
    /// title; its options are the keys "&lt;stem&gt;_Op1..n" (or "&lt;stem&gt;_Op..." in number, then
    /// key order), each taking the next value counted up within the mask (options past what the
    /// mask holds are left out); its description is "&lt;stem&gt;_Description".
    /// </summary>
    internal partial class SettingData
    {
        private static readonly string[] TitleMarks = { "_Title", "_Tile" };

        public SettingData(IEnumerable<SettingBaseInfo> infos)
        {
            var keys = new List<string>();
            // Keys are taken from the invariant set, but texts are read with Resources.Culture.
            // The title match therefore compares info.Title with the text of the current resource
            // culture.
            foreach (DictionaryEntry entry in Resources.ResourceManager.GetResourceSet(CultureInfo.InvariantCulture, true, true))
            {
                if (entry.Value is string) keys.Add((string)entry.Key);
            }
            keys.Sort(StringComparer.Ordinal);

            settings = new List<ISetting>();
            foreach (SettingBaseInfo info in infos)
            {
                string group = "Setting" + (char)StarCommandBuilderNibble(info.Bank) + "_";
                // When several keys match, the first one in ordinal order wins.
                string titleKey = keys.FirstOrDefault(k => k.StartsWith(group) && TitleMarks.Any(k.Contains) &&
                    Resources.ResourceManager.GetString(k, Resources.Culture) == info.Title);
                // The stem is the key up to the first title mark it contains, with "_Title"
                // checked before "_Tile". For example, "SettingX_Foo_Title" gives "SettingX_Foo".
                // When no title key matches, the stem falls back to the group prefix.
                string stem = titleKey == null ? group : titleKey.Substring(0, titleKey.IndexOf(TitleMarks.First(titleKey.Contains)));

                var options = new List<IOption>();
                foreach (string key in OptionKeys(keys, stem))
                {
                    // Option n (counting from 0) gets BitsWithin(mask, n). With mask 0x0600,
                    // counts 0 to 3 give 0x0000, 0x0200, 0x0400 and 0x0600. Count 4 gives 0 and
                    // ends the loop, so this mask has at most four options.
                    ushort id = BitsWithin(info.Mask, options.Count);
                    // Only the first option may have value 0. A later 0 means the count has
                    // outgrown the mask's bits. A zero mask therefore gets a single option.
                    if (options.Count > 0 && id == 0) break;
                    options.Add(new Option(Resources.ResourceManager.GetString(key, Resources.Culture), id));
                }
                // The exact "_Description" key is preferred. Otherwise the first key in ordinal
                // order starting with either spelling is used, and if none exists the description
                // is empty.
                string descriptionKey = keys.FirstOrDefault(k => k == stem + "_Description") ??
                    keys.FirstOrDefault(k => k.StartsWith(stem + "_Description") || k.StartsWith(stem + "_Decription"));

                settings.Add(new Setting(info.Bank, info.Mask, info.Title, info.SeriesNo,
                    descriptionKey == null ? string.Empty : Resources.ResourceManager.GetString(descriptionKey, Resources.Culture),
                    CategoryOf(info.Bank, info.Mask), options.ToArray(), TraitsOf(stem, info.Bank, info.Mask)));
            }
        }

        private static byte StarCommandBuilderNibble(byte bank)
        {
            return MivaDex.Helpers.CommandBuilders.StarCommandBuilder.NibbleToChar(bank);
        }

        private static IEnumerable<string> OptionKeys(List<string> keys, string stem)
        {
            var numbered = new List<string>();
            // Stops at the first missing number, so Op1, Op2 and Op4 yield only Op1 and Op2.
            // BinarySearch is only correct because the keys were sorted with this same comparer.
            for (int n = 1; keys.BinarySearch(stem + "_Op" + n, StringComparer.Ordinal) >= 0; n++)
            {
                numbered.Add(stem + "_Op" + n);
            }
            // Otherwise the numbered keys ("_Op_30") in number order, then the others in key order.
            return numbered.Count > 0 ? numbered : keys.Where(k => k.StartsWith(stem + "_Op"))
                .OrderBy(k => { int n; return int.TryParse(k.Substring(stem.Length + 3).TrimStart('_'), out n) ? n : int.MaxValue; });
        }

        private static List<int> Ones(ushort mask)
        {
            // The positions of the mask's set bits, ascending; 0x0600 gives [9, 10].
            return Enumerable.Range(0, 16).Where(bit => (mask & (1 << bit)) != 0).ToList();
        }

        /// <summary>The value <paramref name="count"/> spread over the bits of the mask, lowest first.</summary>
        internal static ushort BitsWithin(ushort mask, int count)
        {
            // Bit i of count is placed on the i-th set bit of the mask. With mask 0x7000 (ones at
            // 12, 13 and 14) and count 5 (binary 101), bits 12 and 14 are set, giving 0x5000.
            // Count bits beyond the number of ones are dropped, so count 8 with three ones gives
            // 0.
            int value = 0;
            List<int> ones = Ones(mask);
            for (int i = 0; i < ones.Count; i++)
            {
                if ((count & (1 << i)) != 0) value |= 1 << ones[i];
            }
            return (ushort)value;
        }

        private static CatId CategoryOf(byte bank, ushort mask)
        {
            // The category depends on the switch number alone, except on switch 0, where the
            // AsianCharacter mask means Region. Any switch not listed goes to Other.
            switch (bank)
            {
                case 0: return mask == SettingValue.AsianCharacter ? CatId.Region : CatId.CharacterEncoding;
                case 1: case 3: return CatId.CharacterEncoding;
                case 2: case 4: case 8: case 27: case 32: return CatId.PageControl;
                case 5: return CatId.CashDrawer;
                case 6: return CatId.Presenter;
                case 7: return CatId.Status;
                case 9: case 21: return CatId.Sound;
                case 10: case 15: return CatId.MechanicalControl;
                case 12: return CatId.USBInterface;
                case 24: return CatId.Bezel;
                case 31: return CatId.SerialInterface;
                default: return CatId.Other;
            }
        }

        private static ITraits TraitsOf(string stem, byte bank, ushort mask)
        {
            // The checks run in order and the first match wins: the switch 0 AsianCharacter mask,
            // then region-related words in the stem, then black-mark words, then standard traits.
            if (bank == 0 && mask == SettingValue.AsianCharacter) return Traits.RegionSettingTraits;
            if (new[] { "Kanji", "MultiByte", "SJIS", "Chinese", "Jp_Encoding" }.Any(stem.Contains)) return Traits.RegionDependentTraits;
            if (new[] { "Black_Mark_", "BlackMark_", "BMSensor" }.Any(stem.Contains)) return Traits.BlackMarkDependentTraits;
            return Traits.StandardTraits;
        }
    }
}
