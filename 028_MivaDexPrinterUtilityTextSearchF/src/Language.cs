/*
 * Maps a Windows keyboard layout id, taken from the current UI culture unless one is passed in, to
 * a code page and encodes strings with it. The printer model set through SupportModel changes both
 * the chosen code page and whether text search is allowed, so it should be set before GetBytes,
 * GetByteCount or canSearch are called. The is... methods group the ids into language families,
 * which the command helpers use to pick Kanji sequences.
 */
using System.Text;
using MivaDex.PrinterUtility.PrinterUtilityFn;
using System.Globalization;

namespace MivaDex.PrinterUtility.TextSearchFn
{
    public class Language
    {
        /// <summary>
        /// Each member's numeric value is compared directly with id, so changing a value changes
        /// which layouts match.
        /// </summary>
        public enum LanguageName
        {
            Chinese = 4,
            Japanese_JIS = 17,
            Korean_JohabKEY = 18,
            Chinese_TW = 1028,
            Japanese = 1041,
            Korean = 1042,
            Chinese_CN = 2052,
            Chinese_TW_BoPuMoFo = 31748
        }

        /// <summary>
        /// Read from CultureInfo.CurrentUICulture.KeyboardLayoutId when the object is created; the
        /// int constructor replaces it.
        /// </summary>
        public int id = CultureInfo.CurrentUICulture.KeyboardLayoutId;
        /// <summary>
        /// Defaults to Line42WithKanjiUns, which selects the first branch of Lcid2CodePage and
        /// makes canSearch return true.
        /// </summary>
        public PrinterModel model = PrinterModel.Line42WithKanjiUns;

        public Language() { }
        public Language(int keyboardLayoutId) { this.id = keyboardLayoutId; }

        public PrinterModel SupportModel { set { model = value; } }

        /// <summary>
        /// True for the eight ids of the Korean, Japanese and both Chinese groups; any other id is
        /// false.
        /// </summary>
        public bool isDBCS()
        {
            //Korean CP949
            if (id == (int)Language.LanguageName.Korean ||
                id == (int)Language.LanguageName.Korean_JohabKEY ||
            //Japanese Shift-JIS
                id == (int)Language.LanguageName.Japanese ||
                id == (int)Language.LanguageName.Japanese_JIS ||
            //Chinese BIG5
                id == (int)Language.LanguageName.Chinese_TW ||
                id == (int)Language.LanguageName.Chinese_TW_BoPuMoFo ||
            //Chinese GB2313
                id == (int)Language.LanguageName.Chinese_CN ||
                id == (int)Language.LanguageName.Chinese
                )
                return true;

            return false;
        }
        public bool isJapanese()
        {
            if (id == (int)Language.LanguageName.Japanese ||
                id == (int)Language.LanguageName.Japanese_JIS)
                return true;
            return false;
        }
        public bool isKorea()
        {
            if (id == (int)Language.LanguageName.Korean ||
                id == (int)Language.LanguageName.Korean_JohabKEY)
                return true;
            return false;
        }
        public bool isSimplifiedChinese()
        {
            if (id == (int)Language.LanguageName.Chinese_CN ||
                id == (int)Language.LanguageName.Chinese)
                return true;
            return false;
        }
        public bool isTraditionalChinese()
        {
            if (id == (int)Language.LanguageName.Chinese_TW ||
                id == (int)Language.LanguageName.Chinese_TW_BoPuMoFo)
                return true;
            return false;
        }
        /// <summary>
        /// Both GetBytes and GetByteCount resolve the encoding on every call from the current id
        /// and model, so a later SupportModel change affects the next call.
        /// </summary>
        public byte[] GetBytes(string info)
        {
            return Encoding.GetEncoding(Lcid2CodePage(this.id)).GetBytes(info);
        }
        public int GetByteCount(string info)
        {
            return Encoding.GetEncoding(Lcid2CodePage(this.id)).GetByteCount(info);
        }
        /// <summary>
        /// For Line42WithKanjiUns and Line80WithGroundUns search is always allowed; for other
        /// models only Chinese_TW and Korean are refused, while Chinese_TW_BoPuMoFo and
        /// Korean_JohabKEY still return true, so model Page with id 1042 gives false.
        /// </summary>
        public bool canSearch()
        {
            if (model == PrinterModel.Line42WithKanjiUns || model == PrinterModel.Line80WithGroundUns)
                return true;
            //Chinese(Traditional) and Korean characters may be valid for a 
            //character search before.
            //However, it might be degraded a search performance, so exclude in 2.3.0.7.
            switch (id)
            {
                case (int)LanguageName.Chinese_TW:
                case (int)LanguageName.Korean:
                    return false;
            }
            return true;
        }
        /// <summary>
        /// The parameter id hides the field, so the mapping uses the value passed in; callers here
        /// pass this.id. Both branches agree except for simplified Chinese: with the two listed
        /// models Chinese and Chinese_CN give 54936, otherwise 936. Any unlisted id, such as 1033,
        /// falls to 1252.
        /// </summary>
        public int Lcid2CodePage(int id)
        {
            // from exp. results([G] is good result, [N] is search not working)
            // tsp100g                  932:[G] 949~1252:[N]
            // tsp100gw                 932:[G] 949,1252:[N], 936:[G]
            // tsp100 kanji             932~1252:[N], 949:[G]
            // tsp100 us                932~1252:[N]
            // tsp100 china             1252:[?] 936:[N] 949:[?] All others are not sure how reasonable is it. 
            // tsp100 china + kanji     932~1252:[N], 936:[G] 

            if (model == PrinterModel.Line42WithKanjiUns ||
                model == PrinterModel.Line80WithGroundUns)
            {
                switch (id)
                {
                    case (int)Language.LanguageName.Japanese:       //Japanese
                    case (int)Language.LanguageName.Japanese_JIS:   //Japanese
                        return 932;
                    case (int)Language.LanguageName.Korean:         //Korean
                    case (int)Language.LanguageName.Korean_JohabKEY://Korean
                        return 949;
                    case (int)Language.LanguageName.Chinese_TW_BoPuMoFo:
                    case (int)Language.LanguageName.Chinese_TW:     //Chinese(traditional)
                        return 950;
                    case (int)Language.LanguageName.Chinese:        
                    case (int)Language.LanguageName.Chinese_CN:           //Chinese(simplified)
                        return 54936;
                    default:                                        //ANSI
                        return 1252;
                }
            }
            else
            {
                switch (id)
                {
                    case (int)Language.LanguageName.Japanese:       //Japanese
                    case (int)Language.LanguageName.Japanese_JIS:   //Japanese
                        return 932;
                    case (int)Language.LanguageName.Korean:         //Korean
                    case (int)Language.LanguageName.Korean_JohabKEY://Korean
                        return 949;
                    case (int)Language.LanguageName.Chinese_TW_BoPuMoFo:
                    case (int)Language.LanguageName.Chinese_TW:     //Chinese(traditional)
                        return 950;
                    case (int)Language.LanguageName.Chinese:
                    case (int)Language.LanguageName.Chinese_CN:     //Chinese(simplified)
                        return 936;
                    default:                                        //ANSI
                        return 1252;
                }
            }
        }       
    }
}
