/*
 * UI label identifiers whose text GetStr returns in Japanese or English according to the eng flag.
 * ZERO and any unlisted value give an empty string, and the enum has no NUM member.
 */
using UnityEngine;

public class StringId
{
    public enum ID
    {
        ZERO = 0,

        YES, 
        NO, 

        CLOSE, 
        EQUIP, 
        SELL,
    };

    public static string GetStr(ID id, bool eng)
    {
        switch (id)
        {
            case ID.YES: return eng ? "ＹＥＳ" : "はい";
            case ID.NO: return eng ? "ＮＯ" : "いいえ";

            case ID.CLOSE: return eng ? "ＣＬＯＳＥ" : "とじる";
            case ID.EQUIP: return eng ? "EQUIP" : "そうび";
            case ID.SELL: return eng ? "SELL" : "うる";

            default: return string.Empty;
        }
    }
}
