/*
 * Item identifiers with display text and random drop selection. ZERO and NUM bracket the real
 * items; ZERO maps to a dash and unlisted values to question marks in both text lookups. Names and
 * descriptions come in Japanese or full-width English according to the eng flag. The two random
 * pickers share one cumulative threshold table, one drawing from the plain generator and one from
 * a given seed.
 */
using UnityEngine;

public class ItemId
{
    public enum ID
    {
        ZERO = 0,

        HERB,
        LUNCH_BOX,
        ENERGY_DRINK,

        HP_POTION,
        ST_POTION,
        POTION,
        ELIXIR,

        LADDER,
        CLEANER,

        ANTIDOTE,

        NUM
    };

    /// <summary>
    /// Only LADDER and CLEANER report false; every other value, ZERO and NUM included, returns
    /// true.
    /// </summary>
    public static bool IsAbleUseLastFloor(ID id)
    {
        switch (id)
        {
            case ID.LADDER:
            case ID.CLEANER: return false;
            default: return true;
        }
    }

    public static string GetName(ID id, bool eng)
    {
        switch (id)
        {
            case ID.ZERO: return "ー";
            
            case ID.HERB: return eng ? "ＨＥＲＢ" : "やくそう";
            case ID.LUNCH_BOX: return eng ? "ＬＵＮＣＨ ＢＯＸ" : "おべんとう";
            case ID.ENERGY_DRINK: return eng ? "Ｅ ＤＲＩＮＫ" : "エナジードリンク";

            case ID.HP_POTION: return eng ? "ＨＰ ＰＯＴＩＯＮ" : "ＨＰポーション";
            case ID.ST_POTION: return eng ? "ＳＴ ＰＯＴＩＯＮ" : "ＳＴポーション";
            case ID.POTION: return eng ? "ＰＯＴＩＯＮ" : "ポーション";
            case ID.ELIXIR: return eng ? "ＥＬＩＸＩＲ" : "エリクサー";

            case ID.LADDER: return eng ? "ＬＡＤＤＥＲ" : "なわばしご";
            case ID.CLEANER: return eng ? "ＣＬＥＡＮＥＲ" : "ブロッククリーナー";

            case ID.ANTIDOTE: return eng ? "ＡＮＴＩＤＯＴＥ" : "どくけしそう";

            default: return "？？？";
        }
    }

    public static string GetInfo(ID id, bool eng)
    {
        switch (id)
        {
            case ID.ZERO: return "ー";

            case ID.HERB: return eng ? "HP RECOVERY (50%)" : "ＨＰ回復(５０％)";
            case ID.LUNCH_BOX: return eng ? "ST RECOVERY (50%)" : "ＳＴ回復(５０％)";
            case ID.ENERGY_DRINK: return eng ? "HP&ST RECOVERY (30%)" : "ＨＰ＆ＳＴ回復(３０％)";

            case ID.HP_POTION: return eng ? "HP RECOVERY (100%)" : "ＨＰ回復(１００％)";
            case ID.ST_POTION: return eng ? "ST RECOVERY (100%)" : "ＳＴ回復(１００％)";
            case ID.POTION: return eng ? "HP&ST RECOVERY (50%)" : "ＨＰ＆ＳＴ回復(５０％)";
            case ID.ELIXIR: return eng ? "HP&ST RECOVERY (100%)" : "ＨＰ＆ＳＴ回復(１００％)";

            case ID.LADDER: return eng ? "GO NEXT FLOOR" : "次の階へ移動";
            case ID.CLEANER: return eng ? "ERASE ALL WALLS" : "フロア内の壁を消す";

            case ID.ANTIDOTE: return eng ? "DISABLING POISON" : "フロア内の毒を無効化";

            default: return "？？？";
        }
    }

    public static ID GetRandomItem()
    {
        // r is compared against cumulative thresholds: below 20 HERB, 20-39 LUNCH_BOX, 40-59
        // ENERGY_DRINK, 60-69 HP_POTION, 70-79 ST_POTION, 80-84 POTION, 85-89 LADDER, 90-94
        // CLEANER, exactly 95 ELIXIR, and 96 or more ANTIDOTE.
        int r = RandomManager.Instance.GetIntRand(0, 100);
        // Every branch below assigns rid, so this starting value is never what decides the result.
        ID rid = ID.HERB;

        if (r < 20) rid = ID.HERB;
        else if (r < 40) rid = ID.LUNCH_BOX;
        else if (r < 60) rid = ID.ENERGY_DRINK;
        else if (r < 70) rid = ID.HP_POTION;
        else if (r < 80) rid = ID.ST_POTION;
        else if (r < 85) rid = ID.POTION;
        else if (r < 90) rid = ID.LADDER;
        else if (r < 95) rid = ID.CLEANER;
        else if (r < 96) rid = ID.ELIXIR;
        else rid = ID.ANTIDOTE;

        return rid;
    }

    public static ID GetRandomItemBySeed(int seed)
    {
        // Only the source of r differs from GetRandomItem; the two threshold chains are separate
        // copies and must be edited together.
        int r = RandomManager.Instance.GetIntRandBySeed(0, 100, seed);
        ID rid = ID.HERB;

        if (r < 20) rid = ID.HERB;
        else if (r < 40) rid = ID.LUNCH_BOX;
        else if (r < 60) rid = ID.ENERGY_DRINK;
        else if (r < 70) rid = ID.HP_POTION;
        else if (r < 80) rid = ID.ST_POTION;
        else if (r < 85) rid = ID.POTION;
        else if (r < 90) rid = ID.LADDER;
        else if (r < 95) rid = ID.CLEANER;
        else if (r < 96) rid = ID.ELIXIR;
        else rid = ID.ANTIDOTE;

        return rid;
    }
};
