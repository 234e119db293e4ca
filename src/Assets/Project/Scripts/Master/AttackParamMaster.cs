/*
 * Holds a fixed table that maps attack IDs to AttackParamData records and hands them out through
 * GetParam. The table is a static readonly dictionary filled by a collection initializer, so it is
 * built once when the class is first used. After that it is only read. GetParam falls back to the
 * ZERO row for any ID without a row of its own, so that row is the one entry the lookup cannot do
 * without. AttacksetMaster stores only AttackId values, and every one of them has a key in this
 * table.
 */
using System.Collections.Generic;

/**
 * 攻撃パラメータのマスタ
 */
public class AttackParamMaster
{
    /// <summary>
    /// Each row repeats its own key as the first constructor argument, so keep the two equal when
    /// adding rows. Most attack kinds have six rows, one for each of NORMAL, FIRE, WATER, EARTH,
    /// LIGHT and DARK. The magic and blade kinds have five rows each, with no NORMAL. The integer
    /// argument is 1 for slash, sting, blow and blade rows, 2 for spear and shockwave rows, 3 for
    /// magic rows and 4 for shot and arrow rows. The first boolean is true for shockwave, magic and
    /// blade rows. The last boolean is true only for the five magic rows.
    /// </summary>
    private static readonly Dictionary<AttackId.ID, AttackParamData> PARAM_MAP = new Dictionary<AttackId.ID, AttackParamData>()
    {
    	{ AttackId.ID.ZERO, new AttackParamData(
			AttackId.ID.ZERO,
			"-",
			"-",
			1,
			false,
			ElementalId.ID.NORMAL,
			EffectId.ID.ZERO,
			SoundId.ID.SE_ZERO,
			false
    	) },

    	{ AttackId.ID.SLASHNORMAL, new AttackParamData(
			AttackId.ID.SLASHNORMAL,
			"SLASH",
			"斬撃",
			1,
			false,
			ElementalId.ID.NORMAL,
			EffectId.ID.SLASH_NORMAL,
			SoundId.ID.SE_SLASH,
			false
    	) },
    	{ AttackId.ID.SLASHFIRE, new AttackParamData(
			AttackId.ID.SLASHFIRE,
			"SLASH",
			"斬撃",
			1,
			false,
			ElementalId.ID.FIRE,
			EffectId.ID.SLASH_FIRE,
			SoundId.ID.SE_SLASH,
			false
		) },
    	{ AttackId.ID.SLASHWATER, new AttackParamData(
			AttackId.ID.SLASHWATER,
			"SLASH",
			"斬撃",
			1,
			false,
			ElementalId.ID.WATER,
			EffectId.ID.SLASH_WATER,
			SoundId.ID.SE_SLASH,
			false
		) },
    	{ AttackId.ID.SLASHEARTH, new AttackParamData(
			AttackId.ID.SLASHEARTH,
			"SLASH",
			"斬撃",
			1,
			false,
			ElementalId.ID.EARTH,
			EffectId.ID.SLASH_EARTH,
			SoundId.ID.SE_SLASH,
			false
		) },
    	{ AttackId.ID.SLASHLIGHT, new AttackParamData(
			AttackId.ID.SLASHLIGHT,
			"SLASH",
			"斬撃",
			1,
			false,
			ElementalId.ID.LIGHT,
			EffectId.ID.SLASH_LIGHT,
			SoundId.ID.SE_SLASH,
			false
		) },
    	{ AttackId.ID.SLASHDARK, new AttackParamData(
			AttackId.ID.SLASHDARK,
			"SLASH",
			"斬撃",
			1,
			false,
			ElementalId.ID.DARK,
			EffectId.ID.SLASH_DARK,
			SoundId.ID.SE_SLASH,
			false
		) },

    	{ AttackId.ID.STINGNORMAL, new AttackParamData(
			AttackId.ID.STINGNORMAL,
			"SLASH",
			"斬撃",
			1,
			false,
			ElementalId.ID.NORMAL,
			EffectId.ID.STING_NORMAL,
			SoundId.ID.SE_SLASH,
			false
    	) },
    	{ AttackId.ID.STINGFIRE, new AttackParamData(
			AttackId.ID.STINGFIRE,
			"SLASH",
			"斬撃",
			1,
			false,
			ElementalId.ID.FIRE,
			EffectId.ID.STING_FIRE,
			SoundId.ID.SE_SLASH,
			false
		) },
    	{ AttackId.ID.STINGWATER, new AttackParamData(
			AttackId.ID.STINGWATER,
			"SLASH",
			"斬撃",
			1,
			false,
			ElementalId.ID.WATER,
			EffectId.ID.STING_WATER,
			SoundId.ID.SE_SLASH,
			false
		) },
    	{ AttackId.ID.STINGEARTH, new AttackParamData(
			AttackId.ID.STINGEARTH,
			"SLASH",
			"斬撃",
			1,
			false,
			ElementalId.ID.EARTH,
			EffectId.ID.STING_EARTH,
			SoundId.ID.SE_SLASH,
			false
		) },
    	{ AttackId.ID.STINGLIGHT, new AttackParamData(
			AttackId.ID.STINGLIGHT,
			"SLASH",
			"斬撃",
			1,
			false,
			ElementalId.ID.LIGHT,
			EffectId.ID.STING_LIGHT,
			SoundId.ID.SE_SLASH,
			false
		) },
    	{ AttackId.ID.STINGDARK, new AttackParamData(
			AttackId.ID.STINGDARK,
			"SLASH",
			"斬撃",
			1,
			false,
			ElementalId.ID.DARK,
			EffectId.ID.STING_DARK,
			SoundId.ID.SE_SLASH,
			false
		) },

    	{ AttackId.ID.BLOWNORMAL, new AttackParamData(
			AttackId.ID.BLOWNORMAL,
			"BLOW",
			"打撃",
			1,
			false,
			ElementalId.ID.NORMAL,
			EffectId.ID.BLOW_NORMAL,
			SoundId.ID.SE_BLOW,
			false
    	) },
    	{ AttackId.ID.BLOWFIRE, new AttackParamData(
			AttackId.ID.BLOWFIRE,
			"BLOW",
			"打撃",
			1,
			false,
			ElementalId.ID.FIRE,
			EffectId.ID.BLOW_FIRE,
			SoundId.ID.SE_BLOW,
			false
		) },
    	{ AttackId.ID.BLOWWATER, new AttackParamData(
			AttackId.ID.BLOWWATER,
			"BLOW",
			"打撃",
			1,
			false,
			ElementalId.ID.WATER,
			EffectId.ID.BLOW_WATER,
			SoundId.ID.SE_BLOW,
			false
		) },
    	{ AttackId.ID.BLOWEARTH, new AttackParamData(
			AttackId.ID.BLOWEARTH,
			"BLOW",
			"打撃",
			1,
			false,
			ElementalId.ID.EARTH,
			EffectId.ID.BLOW_EARTH,
			SoundId.ID.SE_BLOW,
			false
		) },
    	{ AttackId.ID.BLOWLIGHT, new AttackParamData(
			AttackId.ID.BLOWLIGHT,
			"BLOW",
			"打撃",
			1,
			false,
			ElementalId.ID.LIGHT,
			EffectId.ID.BLOW_LIGHT,
			SoundId.ID.SE_BLOW,
			false
		) },
    	{ AttackId.ID.BLOWDARK, new AttackParamData(
			AttackId.ID.BLOWDARK,
			"BLOW",
			"打撃",
			1,
			false,
			ElementalId.ID.DARK,
			EffectId.ID.BLOW_DARK,
			SoundId.ID.SE_BLOW,
			false
		) },


    	{ AttackId.ID.SPEARNORMAL, new AttackParamData(
			AttackId.ID.SPEARNORMAL,
			"SPEAR",
			"槍突き",
			2,
			false,
			ElementalId.ID.NORMAL,
			EffectId.ID.STING_NORMAL,
			SoundId.ID.SE_SLASH,
			false
    	) },
    	{ AttackId.ID.SPEARFIRE, new AttackParamData(
			AttackId.ID.SPEARFIRE,
			"SPEAR",
			"槍突き",
			2,
			false,
			ElementalId.ID.FIRE,
			EffectId.ID.STING_FIRE,
			SoundId.ID.SE_SLASH,
			false
		) },
    	{ AttackId.ID.SPEARWATER, new AttackParamData(
			AttackId.ID.SPEARWATER,
			"SPEAR",
			"槍突き",
			2,
			false,
			ElementalId.ID.WATER,
			EffectId.ID.STING_WATER,
			SoundId.ID.SE_SLASH,
			false
		) },
    	{ AttackId.ID.SPEAREARTH, new AttackParamData(
			AttackId.ID.SPEAREARTH,
			"SPEAR",
			"槍突き",
			2,
			false,
			ElementalId.ID.EARTH,
			EffectId.ID.STING_EARTH,
			SoundId.ID.SE_SLASH,
			false
		) },
    	{ AttackId.ID.SPEARLIGHT, new AttackParamData(
			AttackId.ID.SPEARLIGHT,
			"SPEAR",
			"槍突き",
			2,
			false,
			ElementalId.ID.LIGHT,
			EffectId.ID.STING_LIGHT,
			SoundId.ID.SE_SLASH,
			false
		) },
    	{ AttackId.ID.SPEARDARK, new AttackParamData(
			AttackId.ID.SPEARDARK,
			"SPEAR",
			"槍突き",
			2,
			false,
			ElementalId.ID.DARK,
			EffectId.ID.STING_DARK,
			SoundId.ID.SE_SLASH,
			false
		) },

    	{ AttackId.ID.SHOTNORMAL, new AttackParamData(
			AttackId.ID.SHOTNORMAL,
			"SHOT",
			"射撃",
			4,
			false,
			ElementalId.ID.NORMAL,
			EffectId.ID.BLOW_NORMAL,
			SoundId.ID.SE_BLOW,
			false
    	) },
    	{ AttackId.ID.SHOTFIRE, new AttackParamData(
			AttackId.ID.SHOTFIRE,
			"SHOT",
			"射撃",
			4,
			false,
			ElementalId.ID.FIRE,
			EffectId.ID.BLOW_FIRE,
			SoundId.ID.SE_BLOW,
			false
		) },
    	{ AttackId.ID.SHOTWATER, new AttackParamData(
			AttackId.ID.SHOTWATER,
			"SHOT",
			"射撃",
			4,
			false,
			ElementalId.ID.WATER,
			EffectId.ID.BLOW_WATER,
			SoundId.ID.SE_BLOW,
			false
		) },
    	{ AttackId.ID.SHOTEARTH, new AttackParamData(
			AttackId.ID.SHOTEARTH,
			"SHOT",
			"射撃",
			4,
			false,
			ElementalId.ID.EARTH,
			EffectId.ID.BLOW_EARTH,
			SoundId.ID.SE_BLOW,
			false
		) },
    	{ AttackId.ID.SHOTLIGHT, new AttackParamData(
			AttackId.ID.SHOTLIGHT,
			"SHOT",
			"射撃",
			4,
			false,
			ElementalId.ID.LIGHT,
			EffectId.ID.BLOW_LIGHT,
			SoundId.ID.SE_BLOW,
			false
		) },
    	{ AttackId.ID.SHOTDARK, new AttackParamData(
			AttackId.ID.SHOTDARK,
			"SHOT",
			"射撃",
			4,
			false,
			ElementalId.ID.DARK,
			EffectId.ID.BLOW_DARK,
			SoundId.ID.SE_BLOW,
			false
		) },

    	{ AttackId.ID.ARROWNORMAL, new AttackParamData(
			AttackId.ID.ARROWNORMAL,
			"ARROW",
			"矢",
			4,
			false,
			ElementalId.ID.NORMAL,
			EffectId.ID.STING_NORMAL,
			SoundId.ID.SE_BLOW,
			false
    	) },
    	{ AttackId.ID.ARROWFIRE, new AttackParamData(
			AttackId.ID.ARROWFIRE,
			"FIRE ARROW",
			"炎の矢",
			4,
			false,
			ElementalId.ID.FIRE,
			EffectId.ID.STING_FIRE,
			SoundId.ID.SE_BLOW,
			false
		) },
    	{ AttackId.ID.ARROWWATER, new AttackParamData(
			AttackId.ID.ARROWWATER,
			"WATER ARROW",
			"水の矢",
			4,
			false,
			ElementalId.ID.WATER,
			EffectId.ID.STING_WATER,
			SoundId.ID.SE_BLOW,
			false
		) },
    	{ AttackId.ID.ARROWEARTH, new AttackParamData(
			AttackId.ID.ARROWEARTH,
			"EARTH ARROW",
			"石の矢",
			4,
			false,
			ElementalId.ID.EARTH,
			EffectId.ID.STING_EARTH,
			SoundId.ID.SE_BLOW,
			false
		) },
    	{ AttackId.ID.ARROWLIGHT, new AttackParamData(
			AttackId.ID.ARROWLIGHT,
			"LIGHT ARROW",
			"光の矢",
			4,
			false,
			ElementalId.ID.LIGHT,
			EffectId.ID.STING_LIGHT,
			SoundId.ID.SE_BLOW,
			false
		) },
    	{ AttackId.ID.ARROWDARK, new AttackParamData(
			AttackId.ID.ARROWDARK,
			"DARK ARROW",
			"闇の矢",
			4,
			false,
			ElementalId.ID.DARK,
			EffectId.ID.STING_DARK,
			SoundId.ID.SE_BLOW,
			false
		) },

    	{ AttackId.ID.SHOCKWAVENORMAL, new AttackParamData(
			AttackId.ID.SHOCKWAVENORMAL,
			"SHOCKWAVE",
			"衝撃波",
			2,
			true,
			ElementalId.ID.NORMAL,
			EffectId.ID.SHOCKWAVE_NORMAL,
			SoundId.ID.SE_SHOCKWAVE,
			false
    	) },
    	{ AttackId.ID.SHOCKWAVEFIRE, new AttackParamData(
			AttackId.ID.SHOCKWAVEFIRE,
			"SHOCKWAVE",
			"衝撃波",
			2,
			true,
			ElementalId.ID.FIRE,
			EffectId.ID.SHOCKWAVE_FIRE,
			SoundId.ID.SE_SHOCKWAVE,
			false
		) },
    	{ AttackId.ID.SHOCKWAVEWATER, new AttackParamData(
			AttackId.ID.SHOCKWAVEWATER,
			"SHOCKWAVE",
			"衝撃波",
			2,
			true,
			ElementalId.ID.WATER,
			EffectId.ID.SHOCKWAVE_WATER,
			SoundId.ID.SE_SHOCKWAVE,
			false
		) },
    	{ AttackId.ID.SHOCKWAVEEARTH, new AttackParamData(
			AttackId.ID.SHOCKWAVEEARTH,
			"SHOCKWAVE",
			"衝撃波",
			2,
			true,
			ElementalId.ID.EARTH,
			EffectId.ID.SHOCKWAVE_EARTH,
			SoundId.ID.SE_SHOCKWAVE,
			false
		) },
    	{ AttackId.ID.SHOCKWAVELIGHT, new AttackParamData(
			AttackId.ID.SHOCKWAVELIGHT,
			"SHOCKWAVE",
			"衝撃波",
			2,
			true,
			ElementalId.ID.LIGHT,
			EffectId.ID.SHOCKWAVE_LIGHT,
			SoundId.ID.SE_SHOCKWAVE,
			false
		) },
    	{ AttackId.ID.SHOCKWAVEDARK, new AttackParamData(
			AttackId.ID.SHOCKWAVEDARK,
			"SHOCKWAVE",
			"衝撃波",
			2,
			true,
			ElementalId.ID.DARK,
			EffectId.ID.SHOCKWAVE_DARK,
			SoundId.ID.SE_SHOCKWAVE,
			false
		) },

		{ AttackId.ID.MAGICFIRE, new AttackParamData(
			AttackId.ID.MAGICFIRE,
			"FIRE",
			"ファイア",
			3,
			true,
			ElementalId.ID.FIRE,
			EffectId.ID.MAGIC_FIRE,
			SoundId.ID.SE_MAGIC_FIRE,
			true
		) },
		{ AttackId.ID.MAGICWATER, new AttackParamData(
			AttackId.ID.MAGICWATER,
			"WATER",
			"ウォータ",
			3,
			true,
			ElementalId.ID.WATER,
			EffectId.ID.MAGIC_WATER,
			SoundId.ID.SE_MAGIC_WATER,
			true
		) },
		{ AttackId.ID.MAGICEARTH, new AttackParamData(
			AttackId.ID.MAGICEARTH,
			"EARTH",
			"アース",
			3,
			true,
			ElementalId.ID.EARTH,
			EffectId.ID.MAGIC_EARTH,
			SoundId.ID.SE_MAGIC_EARTH,
			true
		) },
		{ AttackId.ID.MAGICLIGHT, new AttackParamData(
			AttackId.ID.MAGICLIGHT,
			"FLASH",
			"フラッシュ",
			3,
			true,
			ElementalId.ID.LIGHT,
			EffectId.ID.MAGIC_LIGHT,
			SoundId.ID.SE_MAGIC_LIGHT,
			true
		) },
		{ AttackId.ID.MAGICDARK, new AttackParamData(
			AttackId.ID.MAGICDARK,
			"DARKBALL",
			"ダークネス",
			3,
			true,
			ElementalId.ID.DARK,
			EffectId.ID.MAGIC_DARK,
			SoundId.ID.SE_MAGIC_DARK,
			true
		) },

		{ AttackId.ID.HEATBLADE, new AttackParamData(
			AttackId.ID.HEATBLADE,
			"HEARTBLADE",
			"火炎斬り",
			1,
			true,
			ElementalId.ID.FIRE,
			EffectId.ID.HEAT_BLADE,
			SoundId.ID.SE_MAGIC_FIRE,
			false
		) },
		{ AttackId.ID.AQUABLADE, new AttackParamData(
			AttackId.ID.AQUABLADE,
			"AQUABLADE",
			"水冷斬り",
			1,
			true,
			ElementalId.ID.WATER,
			EffectId.ID.AQUA_BLADE,
			SoundId.ID.SE_MAGIC_WATER,
			false
		) },
		{ AttackId.ID.EARTHBLADE, new AttackParamData(
			AttackId.ID.EARTHBLADE,
			"EARTHBLADE",
			"大地斬り",
			1,
			true,
			ElementalId.ID.EARTH,
			EffectId.ID.EARTH_BLADE,
			SoundId.ID.SE_EARTH_BLADE,
			false
		) },
		{ AttackId.ID.LIGHTBLADE, new AttackParamData(
			AttackId.ID.LIGHTBLADE,
			"LIGHTBLADE",
			"退魔斬り",
			1,
			true,
			ElementalId.ID.LIGHT,
			EffectId.ID.LIGHT_BLADE,
			SoundId.ID.SE_LIGHT_BLADE,
			false
		) },
		{ AttackId.ID.DARKBLADE, new AttackParamData(
			AttackId.ID.DARKBLADE,
			"DARKBLADE",
			"暗黒斬り",
			1,
			true,
			ElementalId.ID.DARK,
			EffectId.ID.DARK_BLADE,
			SoundId.ID.SE_MAGIC_DARK,
			false
		) }
    };

    /// <summary>
    /// Returns the row stored for id, or the ZERO row when id has no row. The ZERO row has "-" as
    /// both display strings, EffectId ZERO and SoundId SE_ZERO. For example, an AttackId added to
    /// the enum but not to the table comes back as the ZERO row instead of throwing. An integer
    /// cast to AttackId.ID that matches no named value takes the same path.
    /// </summary>
    public static AttackParamData GetParam(AttackId.ID id) {
      // The indexer on the next line throws KeyNotFoundException for a missing key, so this check
      // must come before it.
      if (PARAM_MAP.ContainsKey(id)) {
        // Returns the row exactly as it was built in the table.
        return PARAM_MAP[id];
      }
      // This fallback only works while the table keeps a ZERO row. Without that row, every unknown
      // ID would throw KeyNotFoundException here instead.
      return PARAM_MAP[AttackId.ID.ZERO];
    }
}
