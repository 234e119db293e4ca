/*
 * Chooses a weapon from a fixed pool for each gacha kind. A static table maps every gacha id to an
 * array of weapon ids. GetGachaWeapon looks up the array and indexes it with a number drawn by
 * RandomManager's seeded random. GetGachaWeaponByFloorType first maps a floor type to a gacha id,
 * then calls GetGachaWeapon. Nothing is stored between calls, so the only inputs are the pool and
 * the seed handed on to RandomManager.
 */
using System.Collections.Generic;
using UnityEngine;

public class WeaponGachaMaster {
	/// <summary>
	/// Pool sizes per gacha id, in draw order: ZERO 1, NORMAL 47, FIRE 20, WATER 20, EARTH 30,
	/// LIGHT 24, DARK 19 and LUCIFER 14. Each of the 14 LUCIFER weapons also sits in the LIGHT or
	/// the DARK pool. Each array slot is one candidate index, so listing a weapon twice would give
	/// it two slots.
	/// </summary>
	private static readonly Dictionary<WeaponGachaId.ID ,WeaponId.ID[]> PARAM_MAP = new Dictionary<WeaponGachaId.ID ,WeaponId.ID[]> ()
	{
		{WeaponGachaId.ID.ZERO,
			new WeaponId.ID[]
			{
				WeaponId.ID.LONGSWORD,
			}
		},
		{WeaponGachaId.ID.NORMAL,
			new WeaponId.ID[]
			{
				WeaponId.ID.LONGSWORD,
				WeaponId.ID.AXE,
				WeaponId.ID.CUTLASS,
				WeaponId.ID.SICKLE,
				WeaponId.ID.SAW,
				WeaponId.ID.BROADSWORD,
				WeaponId.ID.BUSTERSWORD,
				WeaponId.ID.KOTETSU,
				WeaponId.ID.KNIFE,
				WeaponId.ID.IRONCLAW,
				WeaponId.ID.CARVINGKNIFE,
				WeaponId.ID.HOOK,
				WeaponId.ID.SCISSORS,
				WeaponId.ID.TONFA,
				WeaponId.ID.FAN,
				WeaponId.ID.RAPIER,
				WeaponId.ID.DRILL,
				WeaponId.ID.HAMMER,
				WeaponId.ID.CLUB,
				WeaponId.ID.FLAIL,
				WeaponId.ID.GOLFCLUB,
				WeaponId.ID.BEAR,
				WeaponId.ID.BIGHAMMER,
				WeaponId.ID.SPEAR,
				WeaponId.ID.BROOM,
				WeaponId.ID.POLEGLOBE,
				WeaponId.ID.RUYIBANG,
				WeaponId.ID.PENCIL,
				WeaponId.ID.POLESWORD,
				WeaponId.ID.NEEDLE,
				WeaponId.ID.BIGFORK,
				WeaponId.ID.BIGKNIFE,
				WeaponId.ID.GIRAFFE,
				WeaponId.ID.HULBERT,
				WeaponId.ID.BOW,
				WeaponId.ID.MEGAPHONE,
				WeaponId.ID.DRAGONFLY,
				WeaponId.ID.TRUMPET,
				WeaponId.ID.STAFF,
				WeaponId.ID.DICE,
				WeaponId.ID.DART,
				WeaponId.ID.SHURIKEN,
				WeaponId.ID.MOONRING,
				WeaponId.ID.MAGICDICE,
				WeaponId.ID.TRUMP,
				WeaponId.ID.BOOK,
				WeaponId.ID.RICEBALL,
			}
		},
		{WeaponGachaId.ID.FIRE,
			new WeaponId.ID[]
			{
				WeaponId.ID.FLAMBERGE,
				WeaponId.ID.FIRESABER,
				WeaponId.ID.DRAGONWING,
				WeaponId.ID.SALAMANDR,
				WeaponId.ID.TURKEY,
				WeaponId.ID.FIRETACT,
				WeaponId.ID.VOLCANO,
				WeaponId.ID.FRYINGPAN,
				WeaponId.ID.ODEN,
				WeaponId.ID.TAKOYAKI,
				WeaponId.ID.HEATLANCE,
				WeaponId.ID.SCORPION,
				WeaponId.ID.HEATBOW,
				WeaponId.ID.PISTOL,
				WeaponId.ID.BAZOOKA,
				WeaponId.ID.SHOTGUN,
				WeaponId.ID.FIREROD,
				WeaponId.ID.FIREORB,
				WeaponId.ID.LANTHANUM,
				WeaponId.ID.REDSCROLL,
			}
		},
		{WeaponGachaId.ID.WATER,
			new WeaponId.ID[]
			{
				WeaponId.ID.AQUASABER,
				WeaponId.ID.DUCK,
				WeaponId.ID.PARASOL,
				WeaponId.ID.AQUACUTER,
				WeaponId.ID.AQUATACT,
				WeaponId.ID.TOOTHBRUSH,
				WeaponId.ID.ICEBLOCK,
				WeaponId.ID.FROZENFISH,
				WeaponId.ID.CRABCLUB,
				WeaponId.ID.OCTOPUS,
				WeaponId.ID.AQUALANCE,
				WeaponId.ID.SQUID,
				WeaponId.ID.UMBRELLA,
				WeaponId.ID.INJECTOR,
				WeaponId.ID.SHAWUJING,
				WeaponId.ID.AQUABOW,
				WeaponId.ID.WATERGUN,
				WeaponId.ID.AQUAROD,
				WeaponId.ID.AQUAORB,
				WeaponId.ID.BLUESCROLL,
			}
		},
		{WeaponGachaId.ID.EARTH,
			new WeaponId.ID[]
			{
				WeaponId.ID.SOILBLADE,
				WeaponId.ID.BRANCH,
				WeaponId.ID.BUGNET,
				WeaponId.ID.BOUQUET,
				WeaponId.ID.PICKAXE,
				WeaponId.ID.GREENONION,
				WeaponId.ID.LEAFCUTER,
				WeaponId.ID.CARROT,
				WeaponId.ID.EARTHTACT,
				WeaponId.ID.ROSE,
				WeaponId.ID.WODHAMMER,
				WeaponId.ID.CACTUS,
				WeaponId.ID.STONEAXE,
				WeaponId.ID.VINEEDGE,
				WeaponId.ID.SHOVEL,
				WeaponId.ID.BAMBOO,
				WeaponId.ID.TREESPEAR,
				WeaponId.ID.LOG,
				WeaponId.ID.HERCULES,
				WeaponId.ID.EARTHBOW,
				WeaponId.ID.LEAFROD,
				WeaponId.ID.FLOWERROD,
				WeaponId.ID.STONEROD,
				WeaponId.ID.FOXTAIL,
				WeaponId.ID.SNAKEROD,
				WeaponId.ID.STONE,
				WeaponId.ID.BRICK,
				WeaponId.ID.SLATE,
				WeaponId.ID.EARTHORB,
				WeaponId.ID.GREENSCROLL,
			}
		},
		{WeaponGachaId.ID.LIGHT,
			new WeaponId.ID[]
			{
				WeaponId.ID.EXCALIBUR,
				WeaponId.ID.LIGHTSABER,
				WeaponId.ID.ANCIENTSWORD,
				WeaponId.ID.CROSS,
				WeaponId.ID.ORIHALCUM,
				WeaponId.ID.ELECKNIFE,
				WeaponId.ID.STUNGUN,
				WeaponId.ID.RATTLE,
				WeaponId.ID.GLDHAMMER,
				WeaponId.ID.CANDY,
				WeaponId.ID.MONKSTAFF,
				WeaponId.ID.PARTISAN,
				WeaponId.ID.LIGHTBOW,
				WeaponId.ID.LASERGUN,
				WeaponId.ID.ANGELBOW,
				WeaponId.ID.MAGICROD,
				WeaponId.ID.SUNROD,
				WeaponId.ID.GODROD,
				WeaponId.ID.ANGELROD,
				WeaponId.ID.GOLDDICE,
				WeaponId.ID.GOLDCARD,
				WeaponId.ID.LIGHTORB,
				WeaponId.ID.STAR,
				WeaponId.ID.BUNNYBALL,
			}
		},
		{WeaponGachaId.ID.DARK,
			new WeaponId.ID[]
			{
				WeaponId.ID.DARKSWORD,
				WeaponId.ID.BLOODSWORD,
				WeaponId.ID.SCYTHE,
				WeaponId.ID.ASSASSINS,
				WeaponId.ID.DEVILROCK,
				WeaponId.ID.GAIBOLGA,
				WeaponId.ID.BONESPEAR,
				WeaponId.ID.LONGINUS,
				WeaponId.ID.DARKBOW,
				WeaponId.ID.BONEROD,
				WeaponId.ID.MOONROD,
				WeaponId.ID.BLACKROD,
				WeaponId.ID.STUPA,
				WeaponId.ID.DEVILROD,
				WeaponId.ID.BLACKDICE,
				WeaponId.ID.FUMASHURIKEN,
				WeaponId.ID.EYEBALL,
				WeaponId.ID.DARKORB,
				WeaponId.ID.SKULL,
			}
		},
		{WeaponGachaId.ID.LUCIFER,
			new WeaponId.ID[]
			{
				WeaponId.ID.EXCALIBUR,
				WeaponId.ID.DARKSWORD,
				WeaponId.ID.SCYTHE,
				WeaponId.ID.ASSASSINS,
				WeaponId.ID.DEVILROCK,
				WeaponId.ID.GAIBOLGA,
				WeaponId.ID.LONGINUS,
				WeaponId.ID.DARKBOW,
				WeaponId.ID.ANGELBOW,
				WeaponId.ID.DEVILROD,
				WeaponId.ID.ANGELROD,
				WeaponId.ID.GODROD,
				WeaponId.ID.DARKORB,
				WeaponId.ID.LIGHTORB,
			}
		},
	};

	public static WeaponId.ID GetGachaWeapon (WeaponGachaId.ID id, int seed)
	{
		// An id with no row, such as a value added to WeaponGachaId without a pool here, skips the
		// lookup and gets LONGSWORD below instead of a KeyNotFoundException.
		if (PARAM_MAP.ContainsKey(id)) {
			WeaponId.ID[] param = PARAM_MAP [id];
			var len = param.Length;
			// len is passed as the upper bound and the result is used as an index at once, so
			// GetIntRandBySeed must return values below len; for the DARK pool of 19 that is 0 to
			// 18. The ZERO pool holds only LONGSWORD, so its only valid index gives LONGSWORD.
			return param [RandomManager.Instance.GetIntRandBySeed (0, len, seed)];
		}

		return WeaponId.ID.LONGSWORD;
	}

	public static WeaponId.ID GetGachaWeaponByFloorType (FloorTypeId.ID floorType, int seed)
	{
		WeaponGachaId.ID gachaId = WeaponGachaId.ID.NORMAL;
		// FOREST, CAVE, WATERWAY, TEMPLE and VOLCANO pick the EARTH, DARK, WATER, LIGHT and FIRE
		// pools; every other floor type takes NORMAL. This method never chooses ZERO or LUCIFER;
		// those pools are reached only by calling GetGachaWeapon directly. Example: a CAVE floor
		// gives DARK, so the weapon is DARK's entry at the drawn index, 0 to 18.
		switch (floorType) {
		case FloorTypeId.ID.FOREST:
			gachaId = WeaponGachaId.ID.EARTH;
			break;
		case FloorTypeId.ID.CAVE:
			gachaId = WeaponGachaId.ID.DARK;
			break;
		case FloorTypeId.ID.WATERWAY:
			gachaId = WeaponGachaId.ID.WATER;
			break;
		case FloorTypeId.ID.TEMPLE:
			gachaId = WeaponGachaId.ID.LIGHT;
			break;
		case FloorTypeId.ID.VOLCANO:
			gachaId = WeaponGachaId.ID.FIRE;
			break;
		default:
			gachaId = WeaponGachaId.ID.NORMAL;
			break;
		}

		// The seed is passed through untouched, so this is the same call as GetGachaWeapon with
		// the mapped gacha id.
		return GetGachaWeapon (gachaId, seed);
	}
}
