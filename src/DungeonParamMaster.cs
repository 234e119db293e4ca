/*
 * Holds a fixed table of per-dungeon settings: display names in two scripts, a floor count, a
 * floor type, an enemy race and a weapon and an armor gacha id. GetParam is the only way the table
 * is read, and any id without an entry falls back to the ZERO entry. The dictionary is built once,
 * when the class is first used. The EnemyRaceId for PLAIN through LUCIFER_PALACE is the same
 * monster that EncountMaster.GetRandomBoss returns for that dungeon's floor type, and TUTORIAL's
 * CHAMELEON is GetRandomBoss's fallback, so edits to one table should be matched in the other.
 * ENDLESS and RANDOM use FloorTypeId.ZERO, which EncountMaster treats as its default case.
 */
using UnityEngine;
using System.Collections.Generic;

public class DungeonParamMaster {
	
	//--------------------------------------------------------------------------

	private static readonly Dictionary<DungeonId.ID, DungeonParamData> PARAM_MAP = new Dictionary<DungeonId.ID, DungeonParamData> () {
		{ DungeonId.ID.ZERO, new DungeonParamData (
				DungeonId.ID.ZERO,								// ID
				"-",											// NameEn
				"－",											// Name
				1,												// FloorMax
				FloorTypeId.ID.PLAIN,							// FloorType
				MonsterId.ID.SLIME,								// EnemyRaceId
				WeaponGachaId.ID.NORMAL,						// WeaponGrachaId
				ArmorGachaId.ID.NORMAL							// ArmorGrachaId
			) 
		},
		{ DungeonId.ID.ENDLESS, new DungeonParamData (
				DungeonId.ID.ENDLESS,							// ID
				"ＥＮＤＬＥＳＳ",								// NameEn
				"無限ダンジョン",								// Name
				300,											// FloorMax
				FloorTypeId.ID.ZERO,							// FloorType
				MonsterId.ID.SLIME,								// EnemyRaceId
				WeaponGachaId.ID.NORMAL,						// WeaponGrachaId
				ArmorGachaId.ID.NORMAL							// ArmorGrachaId
			) 
		},
		{ DungeonId.ID.RANDOM, new DungeonParamData (
				DungeonId.ID.RANDOM,							// ID
				"ＲＡＮＤＯＭ",									// NameEn
				"ランダムダンジョン",							// Name
				1,												// FloorMax
				FloorTypeId.ID.ZERO,							// FloorType
				MonsterId.ID.SLIME,								// EnemyRaceId
				WeaponGachaId.ID.NORMAL,						// WeaponGrachaId
				ArmorGachaId.ID.NORMAL							// ArmorGrachaId
			) 
		},
		{ DungeonId.ID.TUTORIAL, new DungeonParamData (
				DungeonId.ID.TUTORIAL,							// ID
				"ＴＵＴＯＲＩＡＬ",								// NameEn
				"チュートリアル",								// Name
				1,												// FloorMax
				FloorTypeId.ID.PLAIN,							// FloorType
				MonsterId.ID.CHAMELEON,							// EnemyRaceId
				WeaponGachaId.ID.NORMAL,						// WeaponGrachaId
				ArmorGachaId.ID.NORMAL							// ArmorGrachaId
			) 
		},
		{ DungeonId.ID.PLAIN, new DungeonParamData (
				DungeonId.ID.PLAIN,								// ID
				"ＰＬＡＩＮ",									// NameEn
				"平原",											// Name
				5,												// FloorMax
				FloorTypeId.ID.PLAIN,							// FloorType
				MonsterId.ID.WEREWOLF,							// EnemyRaceId
				WeaponGachaId.ID.NORMAL,						// WeaponGrachaId
				ArmorGachaId.ID.NORMAL							// ArmorGrachaId
			) 
		},
		{ DungeonId.ID.FOREST, new DungeonParamData (
				DungeonId.ID.FOREST,							// ID
				"ＦＯＲＥＳＴ",									// NameEn
				"森林",											// Name
				20,												// FloorMax
				FloorTypeId.ID.FOREST,							// FloorType
				MonsterId.ID.CACTUSKING,						// EnemyRaceId
				WeaponGachaId.ID.EARTH,							// WeaponGrachaId
				ArmorGachaId.ID.EARTH							// ArmorGrachaId
			) 
		},
		{ DungeonId.ID.CAVE, new DungeonParamData (
				DungeonId.ID.CAVE,								// ID
				"ＣＡＶＥ",										// NameEn
				"洞窟",											// Name
				50,												// FloorMax
				FloorTypeId.ID.CAVE,							// FloorType
				MonsterId.ID.MOLER,								// EnemyRaceId
				WeaponGachaId.ID.DARK,							// WeaponGrachaId
				ArmorGachaId.ID.DARK							// ArmorGrachaId
			) 
		},
		{ DungeonId.ID.WATERWAY, new DungeonParamData (
				DungeonId.ID.WATERWAY,							// ID
				"ＷＡＴＥＲＷＡＹ",								// NameEn
				"水路",											// Name
				80,												// FloorMax
				FloorTypeId.ID.WATERWAY,						// FloorType
				MonsterId.ID.CLIONE,							// EnemyRaceId
				WeaponGachaId.ID.WATER,							// WeaponGrachaId
				ArmorGachaId.ID.WATER							// ArmorGrachaId
			) 
		},
		{ DungeonId.ID.TEMPLE, new DungeonParamData (
				DungeonId.ID.TEMPLE,							// ID
				"ＴＥＭＰＬＥ",									// NameEn
				"神殿",											// Name
				130,											// FloorMax
				FloorTypeId.ID.TEMPLE,							// FloorType
				MonsterId.ID.ANUBIS,							// EnemyRaceId
				WeaponGachaId.ID.LIGHT,							// WeaponGrachaId
				ArmorGachaId.ID.LIGHT							// ArmorGrachaId
			) 
		},
		{ DungeonId.ID.VOLCANO, new DungeonParamData (
				DungeonId.ID.VOLCANO,							// ID
				"ＶＯＬＣＡＮＯ",								// NameEn
				"火山",											// Name
				180,											// FloorMax
				FloorTypeId.ID.VOLCANO,							// FloorType
				MonsterId.ID.CERBERUS,							// EnemyRaceId
				WeaponGachaId.ID.FIRE,							// WeaponGrachaId
				ArmorGachaId.ID.FIRE							// ArmorGrachaId
			) 
		},
		{ DungeonId.ID.LUCIFER_PALACE, new DungeonParamData (
				DungeonId.ID.LUCIFER_PALACE,					// ID
				"ＬＵＣＩＦＥＲ　ＰＡＬＡＣＥ",						// NameEn
				"魔王城",										// Name
				250,											// FloorMax
				FloorTypeId.ID.LUCIFER,							// FloorType
				MonsterId.ID.LUCIFER,							// EnemyRaceId
				WeaponGachaId.ID.LUCIFER,						// WeaponGrachaId
				ArmorGachaId.ID.LUCIFER							// ArmorGrachaId
			) 
		}
	};

	//--------------------------------------------------------------------------

	public DungeonParamMaster () {
	}

	//--------------------------------------------------------------------------

	public static DungeonParamData GetParam( DungeonId.ID id ) {
		// The key is checked first so that an unknown id takes the fallback below instead of
		// making the indexer throw KeyNotFoundException.
		if (PARAM_MAP.ContainsKey (id)) {
			return ( PARAM_MAP[id] );
		}
		// An id with no entry gets the ZERO placeholder data: name "-", FloorMax 1, PLAIN floors
		// and SLIME. The ZERO entry must stay in PARAM_MAP, or this fallback line itself throws.
		return ( PARAM_MAP[DungeonId.ID.ZERO] );
	}

}
