/*
 * Looks up the fixed data of each ring by its id. A static table holds one RingParamData per ring,
 * and GetParam returns the row for an id, or the ZERO row for an id with no row. Every row passes
 * the id, an English and a Japanese name, an English and a Japanese effect text, then two
 * integers.
 */
using System.Collections.Generic;
using UnityEngine;

/*--説明--
  指輪のパラメータのマスター
 */
public class RingParamMaster
{
	/// <summary>
	/// The id appears twice per row, as key and as first argument, and the two agree in every row;
	/// a new row must keep them equal. The texts use full-width characters. The first integer is
	/// 10, 15 or 20 and the second is 99 for every ring, while the ZERO row has dashes and 1, 1.
	/// </summary>
	private static readonly Dictionary<RingId.ID, RingParamData> PARAM_MAP = new Dictionary<RingId.ID, RingParamData> {

		{ RingId.ID.ZERO,		new RingParamData( RingId.ID.ZERO,			"ー",						"ー",				"ー",										"ー",									1,	1 ) },
		{ RingId.ID.POWERRING,	new RingParamData( RingId.ID.POWERRING,		"ＰＯＷＥＲＲＩＮＧ",	"力の指輪",			"ＰＨＹＳＩＣＡＬ　ＡＴＫ　ＵＰ",			"物理攻撃力アップ",						10,	99 ) },
		{ RingId.ID.GUARDRING,	new RingParamData( RingId.ID.GUARDRING,		"ＧＵＡＲＤＲＩＮＧ",	"守りの指輪",		"ＰＨＹＳＩＣＡＬ　ＤＥＦ　ＵＰ",			"物理防御力アップ",						10,	99 ) },
		{ RingId.ID.MAGICRING,	new RingParamData( RingId.ID.MAGICRING,		"ＭＡＧＩＣＲＩＮＧ",	"魔力の指輪",		"ＭＡＧＩＣ　ＡＴＫ　ＵＰ",				"魔法攻撃力アップ",						10,	99 ) },
		{ RingId.ID.BLESSRING,	new RingParamData( RingId.ID.BLESSRING,		"ＢＬＥＳＳＲＩＮＧ",	"祝福の指輪",		"ＭＡＧＩＣ　ＤＥＦ　ＵＰ",				"魔法防御力アップ",						10,	99 ) },
		{ RingId.ID.GOLDRING,	new RingParamData( RingId.ID.GOLDRING,		"ＧＯＬＤＲＩＮＧ",		"金の指輪",			"ＭＯＲＥ　ＣＯＩＮＳ",					"拾うコインが増える",					20,	99 ) },
		{ RingId.ID.LIFERING,	new RingParamData( RingId.ID.LIFERING,		"ＬＩＦＥＲＩＮＧ",		"命の指輪",			"ＨＰ　ＲＥＣＯＶＥＲＹ　ＯＮ　ＳＴＡＩＲＳ",	"階段でＨＰ回復",						10,	99 ) },
		{ RingId.ID.STAMINRING,	new RingParamData( RingId.ID.STAMINRING,	"ＳＴＡＭＩＮＲＩＮＧ",	"活力の指輪",		"ＳＴＡＭＩＮＡ　ＲＥＣＯＶＥＲＹ　ＯＮ　ＳＴＡＩＲＳ",	"階段でスタミナ回復",			10,	99 ) },
		{ RingId.ID.BLOODRING,	new RingParamData( RingId.ID.BLOODRING,		"ＢＬＯＯＤＲＩＮＧ",	"血の指輪",			"ＨＰ　ＲＥＣＯＶＥＲＹ　ＯＮ　ＫＩＬＬ",	"倒すとＨＰ回復",						10,	99 ) },
		{ RingId.ID.THIEFRING,	new RingParamData( RingId.ID.THIEFRING,		"ＴＨＩＥＦＲＩＮＧ",	"盗賊の指輪",		"ＤＲＯＰ　ＲＡＴＥ　ＵＰ",				"ドロップ率アップ",						20,	99 ) },
		{ RingId.ID.POISNRING,	new RingParamData( RingId.ID.POISNRING,		"ＰＯＩＳＮＲＩＮＧ",	"毒消しの指輪",		"ＰＯＩＳＯＮ　ＧＵＡＲＤ",				"毒沼のダメージを防ぐ",					20,	99 ) },
		{ RingId.ID.WINGRING,	new RingParamData( RingId.ID.WINGRING,		"ＷＩＮＧＲＩＮＧ",		"翼の指輪",			"ＷＩＬＤＥＲＮＥＳＳ　ＧＵＡＲＤ",		"荒れ地のスタミナ消費を防ぐ",			20,	99 ) },
		{ RingId.ID.MONKRING,	new RingParamData( RingId.ID.MONKRING,		"ＭＯＮＫＲＩＮＧ",		"修行僧の指輪",		"ＰＨＹＳＩＣＡＬ　ＡＴＫ／ＤＥＦ　ＵＰ",	"物理攻撃力と物理防御力アップ",			15,	99 ) },
		{ RingId.ID.SAGERING,	new RingParamData( RingId.ID.SAGERING,		"ＳＡＧＥＲＩＮＧ",		"賢者の指輪",		"ＭＡＧＩＣ　ＡＴＫ／ＤＥＦ　ＵＰ",		"魔法攻撃力と魔法防御力アップ",			15,	99 ) },
		{ RingId.ID.BRAVERING,	new RingParamData( RingId.ID.BRAVERING,		"ＢＲＡＶＥＲＩＮＧ",	"勇者の指輪",		"ＡＬＬ　ＡＴＫ／ＤＥＦ　ＵＰ",			"すべての攻撃力と防御力アップ",			20,	99 ) },
		{ RingId.ID.FIRERING,	new RingParamData( RingId.ID.FIRERING,		"ＦＩＲＥＲＩＮＧ",		"炎の指輪",			"ＦＩＲＥ　ＢＯＮＵＳ",					"火属性ボーナス",						10,	99 ) },
		{ RingId.ID.WATERRING,	new RingParamData( RingId.ID.WATERRING,		"ＷＡＴＥＲＲＩＮＧ",	"水の指輪",			"ＷＡＴＥＲ　ＢＯＮＵＳ",				"水属性ボーナス",						10,	99 ) },
		{ RingId.ID.EARTHRING,	new RingParamData( RingId.ID.EARTHRING,		"ＥＡＲＴＨＲＩＮＧ",	"大地の指輪",		"ＥＡＲＴＨ　ＢＯＮＵＳ",				"地属性ボーナス",						10,	99 ) },
		{ RingId.ID.LIGHTRING,	new RingParamData( RingId.ID.LIGHTRING,		"ＬＩＧＨＴＲＩＮＧ",	"光の指輪",			"ＬＩＧＨＴ　ＢＯＮＵＳ",				"光属性ボーナス",						10,	99 ) },
		{ RingId.ID.DARKRING,	new RingParamData( RingId.ID.DARKRING,		"ＤＡＲＫＲＩＮＧ",		"闇の指輪",			"ＤＡＲＫ　ＢＯＮＵＳ",					"闇属性ボーナス",						10,	99 ) }
	};

	public static RingParamData GetParam( RingId.ID id )
	{
		// An id without a row, such as a value added to RingId but not here, gets the ZERO row
		// instead of a KeyNotFoundException; without a ZERO row the fallback would throw.
		if( PARAM_MAP.ContainsKey( id ) )
		{
			return PARAM_MAP[id];
		}
		else
		{
			return PARAM_MAP[RingId.ID.ZERO];
		}
	}
}
