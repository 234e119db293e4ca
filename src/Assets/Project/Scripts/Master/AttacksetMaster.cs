/*
 * Holds a fixed table that maps attack-set IDs to AttacksetData records. Each record lists five
 * AttackId values, and GetParam returns the record for a given set ID. The table is a static
 * readonly dictionary built once by a collection initializer and never changed afterwards. Unknown
 * set IDs fall back to the ZERO set, whose five entries are all AttackId ZERO. Each AttackId
 * listed here has a row in AttackParamMaster, so looking it up there returns its own row and not
 * the ZERO fallback.
 */
using System.Collections.Generic;

/**
 * 攻撃セットのマスタ
 */
public class AttacksetMaster
{
    /// <summary>
    /// Sets named ONLY_ repeat one attack in all five positions. The sets ending in 3 put three
    /// elemental attacks first and fill the last two positions with a plain attack. MAGICBLADE3
    /// uses SLASHNORMAL for this, ARROW3 uses ARROWNORMAL and MAGIC3 uses BLOWNORMAL. The sets
    /// ending in 5 use one attack per element, in the order FIRE, WATER, EARTH, LIGHT, DARK.
    /// BLOW_NORMAL, DICE and ONLY_BLOWNORMAL hold the same five IDs. A key listed twice makes the
    /// initializer throw ArgumentException while the type is being initialized.
    /// </summary>
    private static readonly Dictionary<AttacksetId.ID, AttacksetData> SET_MAP = new Dictionary<AttacksetId.ID, AttacksetData>()
    {
    	{ AttacksetId.ID.ZERO, new AttacksetData(
			AttackId.ID.ZERO,
			AttackId.ID.ZERO,
			AttackId.ID.ZERO,
			AttackId.ID.ZERO,
			AttackId.ID.ZERO
    	) },
    	{ AttacksetId.ID.ONLY_SLASHNORMAL, new AttacksetData(
			AttackId.ID.SLASHNORMAL,
			AttackId.ID.SLASHNORMAL,
			AttackId.ID.SLASHNORMAL,
			AttackId.ID.SLASHNORMAL,
			AttackId.ID.SLASHNORMAL
    	) },
    	{ AttacksetId.ID.ONLY_STINGNORMAL, new AttacksetData(
			AttackId.ID.STINGNORMAL,
			AttackId.ID.STINGNORMAL,
			AttackId.ID.STINGNORMAL,
			AttackId.ID.STINGNORMAL,
			AttackId.ID.STINGNORMAL
    	) },
    	{ AttacksetId.ID.ONLY_HEATBLADE, new AttacksetData(
			AttackId.ID.HEATBLADE,
			AttackId.ID.HEATBLADE,
			AttackId.ID.HEATBLADE,
			AttackId.ID.HEATBLADE,
			AttackId.ID.HEATBLADE
    	) },
    	{ AttacksetId.ID.ONLY_AQUABLADE, new AttacksetData(
			AttackId.ID.AQUABLADE,
			AttackId.ID.AQUABLADE,
			AttackId.ID.AQUABLADE,
			AttackId.ID.AQUABLADE,
			AttackId.ID.AQUABLADE
    	) },
    	{ AttacksetId.ID.ONLY_EARTHBLADE, new AttacksetData(
			AttackId.ID.EARTHBLADE,
			AttackId.ID.EARTHBLADE,
			AttackId.ID.EARTHBLADE,
			AttackId.ID.EARTHBLADE,
			AttackId.ID.EARTHBLADE
    	) },
    	{ AttacksetId.ID.ONLY_LIGHTBLADE, new AttacksetData(
			AttackId.ID.LIGHTBLADE,
			AttackId.ID.LIGHTBLADE,
			AttackId.ID.LIGHTBLADE,
			AttackId.ID.LIGHTBLADE,
			AttackId.ID.LIGHTBLADE
    	) },
    	{ AttacksetId.ID.ONLY_DARKBLADE, new AttacksetData(
			AttackId.ID.DARKBLADE,
			AttackId.ID.DARKBLADE,
			AttackId.ID.DARKBLADE,
			AttackId.ID.DARKBLADE,
			AttackId.ID.DARKBLADE
    	) },
    	{ AttacksetId.ID.MAGICBLADE3, new AttacksetData(
			AttackId.ID.HEATBLADE,
			AttackId.ID.AQUABLADE,
			AttackId.ID.EARTHBLADE,
			AttackId.ID.SLASHNORMAL,
			AttackId.ID.SLASHNORMAL
    	) },
    	{ AttacksetId.ID.MAGICBLADE5, new AttacksetData(
			AttackId.ID.HEATBLADE,
			AttackId.ID.AQUABLADE,
			AttackId.ID.EARTHBLADE,
			AttackId.ID.LIGHTBLADE,
			AttackId.ID.DARKBLADE
    	) },
    	{ AttacksetId.ID.ONLY_SPEARNORMAL, new AttacksetData(
			AttackId.ID.SPEARNORMAL,
			AttackId.ID.SPEARNORMAL,
			AttackId.ID.SPEARNORMAL,
			AttackId.ID.SPEARNORMAL,
			AttackId.ID.SPEARNORMAL
    	) },
    	{ AttacksetId.ID.ONLY_BLOWNORMAL, new AttacksetData(
			AttackId.ID.BLOWNORMAL,
			AttackId.ID.BLOWNORMAL,
			AttackId.ID.BLOWNORMAL,
			AttackId.ID.BLOWNORMAL,
			AttackId.ID.BLOWNORMAL
    	) },
    	{ AttacksetId.ID.ONLY_SHOCKWAVE, new AttacksetData(
			AttackId.ID.SHOCKWAVENORMAL,
			AttackId.ID.SHOCKWAVENORMAL,
			AttackId.ID.SHOCKWAVENORMAL,
			AttackId.ID.SHOCKWAVENORMAL,
			AttackId.ID.SHOCKWAVENORMAL
    	) },
    	{ AttacksetId.ID.ONLY_SHOTNORMAL, new AttacksetData(
			AttackId.ID.SHOTNORMAL,
			AttackId.ID.SHOTNORMAL,
			AttackId.ID.SHOTNORMAL,
			AttackId.ID.SHOTNORMAL,
			AttackId.ID.SHOTNORMAL
    	) },
    	{ AttacksetId.ID.ONLY_ARROWNORMAL, new AttacksetData(
			AttackId.ID.ARROWNORMAL,
			AttackId.ID.ARROWNORMAL,
			AttackId.ID.ARROWNORMAL,
			AttackId.ID.ARROWNORMAL,
			AttackId.ID.ARROWNORMAL
    	) },
    	{ AttacksetId.ID.ONLY_ARROWFIRE, new AttacksetData(
			AttackId.ID.ARROWFIRE,
			AttackId.ID.ARROWFIRE,
			AttackId.ID.ARROWFIRE,
			AttackId.ID.ARROWFIRE,
			AttackId.ID.ARROWFIRE
    	) },
    	{ AttacksetId.ID.ONLY_ARROWWATER, new AttacksetData(
			AttackId.ID.ARROWWATER,
			AttackId.ID.ARROWWATER,
			AttackId.ID.ARROWWATER,
			AttackId.ID.ARROWWATER,
			AttackId.ID.ARROWWATER
    	) },
    	{ AttacksetId.ID.ONLY_ARROWEARTH, new AttacksetData(
			AttackId.ID.ARROWEARTH,
			AttackId.ID.ARROWEARTH,
			AttackId.ID.ARROWEARTH,
			AttackId.ID.ARROWEARTH,
			AttackId.ID.ARROWEARTH
    	) },
    	{ AttacksetId.ID.ONLY_ARROWLIGHT, new AttacksetData(
			AttackId.ID.ARROWLIGHT,
			AttackId.ID.ARROWLIGHT,
			AttackId.ID.ARROWLIGHT,
			AttackId.ID.ARROWLIGHT,
			AttackId.ID.ARROWLIGHT
    	) },
    	{ AttacksetId.ID.ONLY_ARROWDARK, new AttacksetData(
			AttackId.ID.ARROWDARK,
			AttackId.ID.ARROWDARK,
			AttackId.ID.ARROWDARK,
			AttackId.ID.ARROWDARK,
			AttackId.ID.ARROWDARK
    	) },
    	{ AttacksetId.ID.ARROW3, new AttacksetData(
			AttackId.ID.ARROWFIRE,
			AttackId.ID.ARROWWATER,
			AttackId.ID.ARROWEARTH,
			AttackId.ID.ARROWNORMAL,
			AttackId.ID.ARROWNORMAL
    	) },
    	{ AttacksetId.ID.ARROW5, new AttacksetData(
			AttackId.ID.ARROWFIRE,
			AttackId.ID.ARROWWATER,
			AttackId.ID.ARROWEARTH,
			AttackId.ID.ARROWLIGHT,
			AttackId.ID.ARROWDARK
    	) },
    	{ AttacksetId.ID.BLOW_NORMAL, new AttacksetData(
			AttackId.ID.BLOWNORMAL,
			AttackId.ID.BLOWNORMAL,
			AttackId.ID.BLOWNORMAL,
			AttackId.ID.BLOWNORMAL,
			AttackId.ID.BLOWNORMAL
    	) },
    	{ AttacksetId.ID.BOW, new AttacksetData(
			AttackId.ID.BLOWNORMAL,
			AttackId.ID.BLOWNORMAL,
			AttackId.ID.BLOWNORMAL,
			AttackId.ID.BLOWNORMAL,
			AttackId.ID.BLOWFIRE
    	) },
    	{ AttacksetId.ID.WAND, new AttacksetData(
			AttackId.ID.BLOWNORMAL,
			AttackId.ID.BLOWNORMAL,
			AttackId.ID.MAGICFIRE,
			AttackId.ID.MAGICWATER,
			AttackId.ID.MAGICEARTH
    	) },
    	{ AttacksetId.ID.DICE, new AttacksetData(
			AttackId.ID.BLOWNORMAL,
			AttackId.ID.BLOWNORMAL,
			AttackId.ID.BLOWNORMAL,
			AttackId.ID.BLOWNORMAL,
			AttackId.ID.BLOWNORMAL
    	) },
    	{ AttacksetId.ID.ONLY_MAGICFIRE, new AttacksetData(
			AttackId.ID.MAGICFIRE,
			AttackId.ID.MAGICFIRE,
			AttackId.ID.MAGICFIRE,
			AttackId.ID.MAGICFIRE,
			AttackId.ID.MAGICFIRE
    	) },
    	{ AttacksetId.ID.ONLY_MAGICWATER, new AttacksetData(
			AttackId.ID.MAGICWATER,
			AttackId.ID.MAGICWATER,
			AttackId.ID.MAGICWATER,
			AttackId.ID.MAGICWATER,
			AttackId.ID.MAGICWATER
    	) },
    	{ AttacksetId.ID.ONLY_MAGICEARTH, new AttacksetData(
			AttackId.ID.MAGICEARTH,
			AttackId.ID.MAGICEARTH,
			AttackId.ID.MAGICEARTH,
			AttackId.ID.MAGICEARTH,
			AttackId.ID.MAGICEARTH
    	) },
    	{ AttacksetId.ID.ONLY_MAGICLIGHT, new AttacksetData(
			AttackId.ID.MAGICLIGHT,
			AttackId.ID.MAGICLIGHT,
			AttackId.ID.MAGICLIGHT,
			AttackId.ID.MAGICLIGHT,
			AttackId.ID.MAGICLIGHT
    	) },
    	{ AttacksetId.ID.ONLY_MAGICDARK, new AttacksetData(
			AttackId.ID.MAGICDARK,
			AttackId.ID.MAGICDARK,
			AttackId.ID.MAGICDARK,
			AttackId.ID.MAGICDARK,
			AttackId.ID.MAGICDARK
    	) },
    	{ AttacksetId.ID.MAGIC3, new AttacksetData(
			AttackId.ID.MAGICFIRE,
			AttackId.ID.MAGICWATER,
			AttackId.ID.MAGICEARTH,
			AttackId.ID.BLOWNORMAL,
			AttackId.ID.BLOWNORMAL
    	) },
    	{ AttacksetId.ID.MAGIC5, new AttacksetData(
			AttackId.ID.MAGICFIRE,
			AttackId.ID.MAGICWATER,
			AttackId.ID.MAGICEARTH,
			AttackId.ID.MAGICLIGHT,
			AttackId.ID.MAGICDARK
    	) }
    };

    /// <summary>
    /// Returns the set stored for id, or the ZERO set when id has no entry. For example, a new
    /// AttacksetId value with no row yields five ZERO attacks instead of throwing.
    /// </summary>
    public static AttacksetData GetParam(AttacksetId.ID id) {
      // The check comes first because the indexer throws KeyNotFoundException on a missing key.
      if (SET_MAP.ContainsKey(id)) {
        return SET_MAP[id];
      }
      // The fallback depends on the ZERO key staying in the table. Without it, unknown IDs would
      // throw here.
      return SET_MAP[AttacksetId.ID.ZERO];
    }
}
