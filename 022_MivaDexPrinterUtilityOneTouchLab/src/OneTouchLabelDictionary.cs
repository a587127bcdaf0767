/*
 * Holds three one-touch label slots keyed by their numbers 1 to 3, and the record that stores each
 * slot's key code, cut type and cut type UI resource as strings.
 */
using System.Collections.Generic;

namespace MivaDex.PrinterUtility.OneTouchLabelFn
{

    static class OneTouchLabelDictionary
    {
        /// <summary>
        /// Every slot starts as "none" throughout. The dictionary is public, static and mutable, so
        /// all users share the same entries.
        /// </summary>
        public static Dictionary<int, OneTouchLabelInfo> oneTouchLabelDic = new Dictionary<int, OneTouchLabelInfo>()
        {
            {1, new OneTouchLabelInfo(1,"none","none","none") },
            {2, new OneTouchLabelInfo(2,"none","none","none") },
            {3, new OneTouchLabelInfo(3,"none","none","none") }
        };
    }

    public class OneTouchLabelInfo
    {
        public int Number { get; set; }
        public string KeyCode { get; set; }
        public string CutType { get; set; }

        public string CutTypeUIResource { get; set; }

        public OneTouchLabelInfo(int number, string keycode,string cuttype, string cuttypeUIResource)
        {
            this.Number = number;

            KeyCode = keycode;

            this.CutType = cuttype;

            CutTypeUIResource = cuttypeUIResource;
        }
    }
}
