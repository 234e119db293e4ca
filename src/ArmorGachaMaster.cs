/*
 * Picks one armor id at random from a fixed pool, using a caller-supplied seed. PARAM_MAP holds
 * one pool per gacha id. GetGachaArmor looks up the pool and uses RandomManager to choose an index
 * within it. GetGachaArmorByFloorType turns a floor type into a gacha id and then hands off to
 * GetGachaArmor. The class keeps no state besides the read-only map, so both methods can be called
 * in any order.
 */
using System.Collections.Generic;
using UnityEngine;

public class ArmorGachaMaster {
	/// <summary>
	/// Each pool is a plain array, and the draw picks an index rather than a distinct id. So an id
	/// listed twice, like IRONARMOR in NORMAL, takes two of that pool's 25 slots. ZERO holds only
	/// HEROARMOR. The FIRE, WATER, EARTH, LIGHT and DARK pools each end with the same five ids,
	/// HEROARMOR, MAGICROBE, HUNTROBE, RAVER and THIEFROBE, so those five can come from any
	/// floor-based draw. LUCIFER does not include them.
	/// </summary>
	private static readonly Dictionary<ArmorGachaId.ID ,ArmorId.ID[]> PARAM_MAP = new Dictionary<ArmorGachaId.ID ,ArmorId.ID[]> ()
	{
		{ArmorGachaId.ID.ZERO,
			new ArmorId.ID[]
			{
				ArmorId.ID.HEROARMOR
			}
		},
		{ArmorGachaId.ID.NORMAL,
			new ArmorId.ID[]
			{
				ArmorId.ID.HEROARMOR,
				ArmorId.ID.THIEFROBE, 
				ArmorId.ID.BATLEARMR,
				ArmorId.ID.SHOGUN,
				ArmorId.ID.HUNTROBE,
				ArmorId.ID.MAGICROBE,
				ArmorId.ID.FABULOUS,
				ArmorId.ID.VESTMENT,
				ArmorId.ID.TWINTAIL,
				ArmorId.ID.GUNMAN,
				ArmorId.ID.RAVER,
				ArmorId.ID.AFRO,
				ArmorId.ID.IRONARMOR,
				ArmorId.ID.SUPERMAN,
				ArmorId.ID.MAID,
				ArmorId.ID.RIBBON,
				ArmorId.ID.MILITARY,
				ArmorId.ID.RIDERSUIT,
				ArmorId.ID.GEOMANCER,
				ArmorId.ID.SILKHAT,
				ArmorId.ID.IRONARMOR,
				ArmorId.ID.SAMURAI,
				ArmorId.ID.MINSTREL,
				ArmorId.ID.TENGU,
				ArmorId.ID.LEAF,
			}
		},
		{ArmorGachaId.ID.FIRE,
			new ArmorId.ID[]
			{
				ArmorId.ID.GUNMAN,
				ArmorId.ID.FIGHTSUIT,
				ArmorId.ID.AFRO,
				ArmorId.ID.DRAGOON,
				ArmorId.ID.ARABIAN,
				ArmorId.ID.ROBOT,
				ArmorId.ID.RIDERSUIT,
				ArmorId.ID.COCK,
				ArmorId.ID.HEADBAND,
				ArmorId.ID.TROOPER,
				ArmorId.ID.OGREPANTS,
				ArmorId.ID.SUPERMAN,
				ArmorId.ID.IRONARMOR,
				ArmorId.ID.BATLEARMR,
				ArmorId.ID.WILDPANTS,
				ArmorId.ID.CLOWN,
				ArmorId.ID.GHOSTROBE,
				ArmorId.ID.EXPLORER,
				ArmorId.ID.APRON,
				ArmorId.ID.DWARF,
				ArmorId.ID.HEROARMOR,
				ArmorId.ID.MAGICROBE,
				ArmorId.ID.HUNTROBE,
				ArmorId.ID.RAVER,
				ArmorId.ID.THIEFROBE,
			}
		},
		{ArmorGachaId.ID.WATER,
			new ArmorId.ID[]
			{
				ArmorId.ID.NINJA,
				ArmorId.ID.MAID,
				ArmorId.ID.KAPPA,
				ArmorId.ID.PIRATE,
				ArmorId.ID.GEOMANCER,
				ArmorId.ID.FROGSUIT,
				ArmorId.ID.SQUIDRESS,
				ArmorId.ID.RAINCOAT,
				ArmorId.ID.MERMAID,
				ArmorId.ID.FABULOUS,
				ArmorId.ID.ALIEN,
				ArmorId.ID.APRON,
				ArmorId.ID.RIBBON,
				ArmorId.ID.SUMO,
				ArmorId.ID.PRIEST,
				ArmorId.ID.BALLERINA,
				ArmorId.ID.ONMYOJI,
				ArmorId.ID.HOCKEY,
				ArmorId.ID.WASHCLOTH,
				ArmorId.ID.VESTMENT,
				ArmorId.ID.HEROARMOR,
				ArmorId.ID.MAGICROBE,
				ArmorId.ID.HUNTROBE,
				ArmorId.ID.RAVER,
				ArmorId.ID.THIEFROBE,
			}
		},
		{ArmorGachaId.ID.EARTH,
			new ArmorId.ID[]
			{
				ArmorId.ID.SAMURAI,
				ArmorId.ID.HARDARMOR,
				ArmorId.ID.WILDPANTS,
				ArmorId.ID.MILITARY,
				ArmorId.ID.WOLFMAN,
				ArmorId.ID.LEAF,
				ArmorId.ID.HERMIT,
				ArmorId.ID.CATEAR,
				ArmorId.ID.MOLE,
				ArmorId.ID.DWARF,
				ArmorId.ID.PRIMITIVE,
				ArmorId.ID.PUMPKIN,
				ArmorId.ID.STRAWHAT,
				ArmorId.ID.TIGERMASK,
				ArmorId.ID.LIONSUIT,
				ArmorId.ID.CHICKEN,
				ArmorId.ID.TENGU,
				ArmorId.ID.WOOL,
				ArmorId.ID.BUNNYSUIT,
				ArmorId.ID.CHINESE,
				ArmorId.ID.HEROARMOR,
				ArmorId.ID.MAGICROBE,
				ArmorId.ID.HUNTROBE,
				ArmorId.ID.RAVER,
				ArmorId.ID.THIEFROBE,
			}
		},
		{ArmorGachaId.ID.LIGHT,
			new ArmorId.ID[]
			{
				ArmorId.ID.BUNNYGIRL,
				ArmorId.ID.SAGEROBE,
				ArmorId.ID.ACADEMIC,
				ArmorId.ID.MINSTREL,
				ArmorId.ID.ANGELWING,
				ArmorId.ID.PALADIN,
				ArmorId.ID.PRINCESS,
				ArmorId.ID.PROPHET,
				ArmorId.ID.PRIESTESS,
				ArmorId.ID.HORNROBE,
				ArmorId.ID.ONMYOJI,
				ArmorId.ID.TONOSAMA,
				ArmorId.ID.PRIEST,
				ArmorId.ID.BALLERINA,
				ArmorId.ID.SOLDIER,
				ArmorId.ID.SHOGUN,
				ArmorId.ID.FIGHTSUIT,
				ArmorId.ID.HERMIT,
				ArmorId.ID.LIONSUIT,
				ArmorId.ID.CHICKEN,
				ArmorId.ID.HEROARMOR,
				ArmorId.ID.MAGICROBE,
				ArmorId.ID.HUNTROBE,
				ArmorId.ID.RAVER,
				ArmorId.ID.THIEFROBE,
			}
		},
		{ArmorGachaId.ID.DARK,
			new ArmorId.ID[]
			{
				ArmorId.ID.GAMBLER,
				ArmorId.ID.VAMPIRE,
				ArmorId.ID.DEATHROBE,
				ArmorId.ID.CLOWN,
				ArmorId.ID.SILKHAT,
				ArmorId.ID.DEVILHORN,
				ArmorId.ID.DARKARMOR,
				ArmorId.ID.GHOSTROBE,
				ArmorId.ID.BLACKROBE,
				ArmorId.ID.EXPLORER,
				ArmorId.ID.HOCKEY,
				ArmorId.ID.SUCCUBUS,
				ArmorId.ID.WASHCLOTH,
				ArmorId.ID.BONESUIT,
				ArmorId.ID.PRISONER,
				ArmorId.ID.DEVILMAN,
				ArmorId.ID.MOLE,
				ArmorId.ID.NINJA,
				ArmorId.ID.PUMPKIN,
				ArmorId.ID.ALIEN,
				ArmorId.ID.HEROARMOR,
				ArmorId.ID.MAGICROBE,
				ArmorId.ID.HUNTROBE,
				ArmorId.ID.RAVER,
				ArmorId.ID.THIEFROBE,
			}
		},
		{ArmorGachaId.ID.LUCIFER,
			new ArmorId.ID[]
			{
				ArmorId.ID.GAMBLER, 
				ArmorId.ID.VAMPIRE,
				ArmorId.ID.DEATHROBE,
				ArmorId.ID.DEVILHORN,
				ArmorId.ID.DARKARMOR,
				ArmorId.ID.SUCCUBUS,
				ArmorId.ID.BONESUIT,
				ArmorId.ID.PRISONER,
				ArmorId.ID.DEVILMAN,
				ArmorId.ID.SOLDIER,
				ArmorId.ID.TWINTAIL,
				ArmorId.ID.ARABIAN,
				ArmorId.ID.HARDARMOR,
				ArmorId.ID.TIGERMASK,
				ArmorId.ID.CATEAR,
				ArmorId.ID.HORNROBE,
				ArmorId.ID.DRAGOON,
				ArmorId.ID.TROOPER,
				ArmorId.ID.BLACKROBE,
				ArmorId.ID.PALADIN,
				ArmorId.ID.TONOSAMA,
				ArmorId.ID.PRINCESS,
				ArmorId.ID.PROPHET,
				ArmorId.ID.PRIESTESS,
				ArmorId.ID.CHINESE,
			}
		}
	};

	/// <summary>
	/// Returns an armor from the pool for id. The seed goes straight to RandomManager, so for a
	/// given pool the result depends only on what GetIntRandBySeed yields for that seed.
	/// </summary>
	public static ArmorId.ID GetGachaArmor (ArmorGachaId.ID id, int seed)
	{
		// The key is checked first so that a gacha id with no entry falls through to the default
		// below instead of making the indexer throw KeyNotFoundException.
		if (PARAM_MAP.ContainsKey(id)) {
			ArmorId.ID[] param = PARAM_MAP [id];
			var len = param.Length;
			// The range passed is 0 to the pool length. For a 25-entry pool, a returned 12 gives
			// the thirteenth id. In ZERO the length is 1, so the only index is 0 and the result is
			// HEROARMOR.
			return param [RandomManager.Instance.GetIntRandBySeed (0, len, seed)];
		}

		// This is the result for any gacha id missing from PARAM_MAP.
		return ArmorId.ID.HEROARMOR;
	}

	/// <summary>
	/// Chooses the pool from the floor type, then draws from it with the same seed.
	/// </summary>
	public static ArmorId.ID GetGachaArmorByFloorType (FloorTypeId.ID floorType, int seed)
	{
		ArmorGachaId.ID gachaId = ArmorGachaId.ID.NORMAL;
		// Only FOREST, CAVE, WATERWAY, TEMPLE and VOLCANO get elemental pools. ZERO and LUCIFER
		// are never chosen by this method.
		switch (floorType) {
		case FloorTypeId.ID.FOREST:
			gachaId = ArmorGachaId.ID.EARTH;
			break;
		case FloorTypeId.ID.CAVE:
			gachaId = ArmorGachaId.ID.DARK;
			break;
		case FloorTypeId.ID.WATERWAY:
			gachaId = ArmorGachaId.ID.WATER;
			break;
		case FloorTypeId.ID.TEMPLE:
			gachaId = ArmorGachaId.ID.LIGHT;
			break;
		case FloorTypeId.ID.VOLCANO:
			gachaId = ArmorGachaId.ID.FIRE;
			break;
		// Every other floor type uses the NORMAL pool.
		default:
			gachaId = ArmorGachaId.ID.NORMAL;
			break;
		}

		return GetGachaArmor (gachaId, seed);
	}
}
