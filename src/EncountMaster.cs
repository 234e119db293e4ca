/*
 * Chooses which monster appears, using a seed-driven random value from RandomManager and a table
 * of monster lists for each dungeon. Each list is ordered so that its position tracks floor depth.
 * GetMonsterByDungeon picks from a small window around the current floor. GetMonsterByFloorType
 * picks from a whole list, choosing it by floor type instead of by dungeon. GetMonsterBySpecial
 * decides whether a rare monster replaces the normal pick, and it returns ZERO when none does.
 * GetLastFloorNum reports a list's length. GetRandomBoss maps a floor type to a fixed boss. ZERO,
 * ENDLESS and RANDOM have no list, so they take the SLIME and 1 fallbacks.
 */
using UnityEngine;
using System.Collections.Generic;

public class EncountMaster {

	//--------------------------------------------------------------------------
    readonly private static Dictionary<DungeonId.ID, MonsterId.ID[]> PARAM_MAP = new Dictionary<DungeonId.ID, MonsterId.ID[]> () {
		{ DungeonId.ID.TUTORIAL, new MonsterId.ID[] {
																MonsterId.ID.RAT,
																MonsterId.ID.GREENSLIME,
																MonsterId.ID.GOBLIN,
																MonsterId.ID.GOBLINMAGE,
															}
		},

		{ DungeonId.ID.PLAIN, new MonsterId.ID[] {
																MonsterId.ID.BABYBEAST,
																MonsterId.ID.DOG,
																MonsterId.ID.RABBIT,
																MonsterId.ID.BEAST,
																MonsterId.ID.NECKBEAR,
																MonsterId.ID.BITEDOG,
																MonsterId.ID.GOBLINKNIGHT,
																MonsterId.ID.GOBLINLORD,
																MonsterId.ID.NEEDLER,
																MonsterId.ID.TONO,
															}
		},

		{ DungeonId.ID.FOREST, new MonsterId.ID[] {
																MonsterId.ID.GREENSLIME,
																MonsterId.ID.BITEGRASS,
																MonsterId.ID.BAMBOON,
																MonsterId.ID.GOBLIN,
																MonsterId.ID.PINKMUSH,
																MonsterId.ID.STUMP,
																MonsterId.ID.GIRAFFEE,
																MonsterId.ID.HERCULES,
																MonsterId.ID.THORN,
																MonsterId.ID.BUGPAWN,
																MonsterId.ID.SWINGFLOWER,
																MonsterId.ID.EARTHSNAKE,
																MonsterId.ID.BEAVER,
																MonsterId.ID.GREENMUSH,
																MonsterId.ID.RADISHKNIGHT,
																MonsterId.ID.RUSHLIZARD,
																MonsterId.ID.POORSLIME,
																MonsterId.ID.GIANTMUD,
																MonsterId.ID.SERPENT,
																MonsterId.ID.MANEATER,
															}
		},

		{ DungeonId.ID.CAVE, new MonsterId.ID[] {
																MonsterId.ID.BAT,
																MonsterId.ID.SKULLBUG,
																MonsterId.ID.GOBLINMAGE,
																MonsterId.ID.SKELETON,
																MonsterId.ID.LEECHY,
																MonsterId.ID.MISTERFACE,
																MonsterId.ID.BLACKBUS,
																MonsterId.ID.MINIDEVIL,
																MonsterId.ID.NECROMANCER,
																MonsterId.ID.BLACKMUSH,
																MonsterId.ID.BADSLIME,
																MonsterId.ID.GOLEM,
																MonsterId.ID.EYEMAN,
																MonsterId.ID.GHOST,
																MonsterId.ID.POISONSLIME,
																MonsterId.ID.MUMMY,
																MonsterId.ID.PUMPKINHEAD,
																MonsterId.ID.ZOMBIE,
																MonsterId.ID.BALLOONGHOST,
																MonsterId.ID.DEVILSOLDIER,
															}
		},

		{ DungeonId.ID.WATERWAY, new MonsterId.ID[] {
																MonsterId.ID.RAT,
																MonsterId.ID.SLIME,
																MonsterId.ID.TADPOLE,
																MonsterId.ID.FROGMAN,
																MonsterId.ID.POORFISH,
																MonsterId.ID.CAT,
																MonsterId.ID.JELLYFISH,
																MonsterId.ID.SHELLMET,
																MonsterId.ID.FROSTEYE,
																MonsterId.ID.SQUID,
																MonsterId.ID.OCTOPUS,
																MonsterId.ID.AMMONITE,
																MonsterId.ID.DARTSFISH,
																MonsterId.ID.SAHUAGIN,
																MonsterId.ID.MERMAN,
																MonsterId.ID.UNDINE,
																MonsterId.ID.WATERBUG,
																MonsterId.ID.LIQUIDSLIME,
																MonsterId.ID.AQUADRAKE,
																MonsterId.ID.BATTLECRAB,
															}
		},

		{ DungeonId.ID.TEMPLE, new MonsterId.ID[] {
																MonsterId.ID.EARSLIME,
																MonsterId.ID.HARPY,
																MonsterId.ID.UNICORN,
																MonsterId.ID.EASTER,
																MonsterId.ID.CHICKEN,
																MonsterId.ID.BUTTERFLY,
																MonsterId.ID.SHEEPMAN,
																MonsterId.ID.WISP,
																MonsterId.ID.GUMBUNNY,
																MonsterId.ID.GOLDPILE,
																MonsterId.ID.GOLDKNIGHT,
																MonsterId.ID.FAIRY,
																MonsterId.ID.ANGELSLIME,
																MonsterId.ID.TOTEM,
																MonsterId.ID.SWORDKEEPER,
																MonsterId.ID.GRIFFON,
																MonsterId.ID.WHITEBIRD,
																MonsterId.ID.SKYDRAGON,
																MonsterId.ID.DHARMA,
																MonsterId.ID.ELEPHANT,
															}
		},

		{ DungeonId.ID.VOLCANO, new MonsterId.ID[] {
																MonsterId.ID.HEATSLIME,
																MonsterId.ID.BABYDRAGON,
																MonsterId.ID.FLAME,
																MonsterId.ID.SCORPION,
																MonsterId.ID.BLAZEHORSE,
																MonsterId.ID.CHIMERA,
																MonsterId.ID.CANDLEMAN,
																MonsterId.ID.FIREBALL,
																MonsterId.ID.PANICBIRD,
																MonsterId.ID.HEATWING,
																MonsterId.ID.LIGHTER,
																MonsterId.ID.BITEDOG,
																MonsterId.ID.GASCLOUD,
																MonsterId.ID.MINOTAUR,
																MonsterId.ID.FRIEDSHRIMP,
																MonsterId.ID.PHOENIX,
																MonsterId.ID.FIRELIZARD,
																MonsterId.ID.HYDRA,
																MonsterId.ID.SALAMANDER,
																MonsterId.ID.ASURA,
															}
		},

		{ DungeonId.ID.LUCIFER_PALACE, new MonsterId.ID[] {
																MonsterId.ID.MANDRAGORA,
																MonsterId.ID.FLYEYE,
																MonsterId.ID.REDOGRE,
																MonsterId.ID.BLUEOGRE,
																MonsterId.ID.SKULLKNIGHT,
																MonsterId.ID.SKULLDRAGON,
																MonsterId.ID.SATAN,
																MonsterId.ID.BEHEMOTH,
																MonsterId.ID.LIONEL,
																MonsterId.ID.BORGANUS,
																MonsterId.ID.CYCLOPS,
																MonsterId.ID.KILLERBEE,
																MonsterId.ID.DRAKE,
																MonsterId.ID.LIZARDMAN,
																MonsterId.ID.CORALKNIGHT,
																MonsterId.ID.SLIMEKING,
																MonsterId.ID.VENOMSLIME,
																MonsterId.ID.BEELZEBUB,
																MonsterId.ID.MUDMAN,
																MonsterId.ID.MEDUSA,
																MonsterId.ID.WONDERFRUIT,
																MonsterId.ID.WOODENPIECE,
																MonsterId.ID.CACTUS,
																MonsterId.ID.WYVERN,
																MonsterId.ID.ARCDAEMON,
																MonsterId.ID.BOMBOY,
																MonsterId.ID.GIANTROCK,
																MonsterId.ID.SANDWORM,
																MonsterId.ID.IRONKNIGHT,
																MonsterId.ID.LAMIA,
																MonsterId.ID.SNAKEDRAGON,
																MonsterId.ID.BANDIT,
																MonsterId.ID.SEASNAKE,
																MonsterId.ID.DAGON,
																MonsterId.ID.MERDINE,
																MonsterId.ID.CLAYMAN,
																MonsterId.ID.CHICKKNIGHT,
																MonsterId.ID.PROPELLER,
																MonsterId.ID.ROBOT,
																MonsterId.ID.AHRIMAN,
																MonsterId.ID.BERSERKER,
																MonsterId.ID.DARKKNIGHT,
																MonsterId.ID.DEATH,
																MonsterId.ID.VAMPIRE,
																MonsterId.ID.REPTILE,
																MonsterId.ID.PENEM,
																MonsterId.ID.GHOSTKNIGHT,
																MonsterId.ID.DEVILSOLDIER,
																MonsterId.ID.STICKSLIME,
																MonsterId.ID.LEVIATHAN,
															}
		},
	};

	//--------------------------------------------------------------------------

	public static MonsterId.ID GetMonsterBySpecial (int seed) {
		// The result depends only on this seeded value; nothing else in the method is random.
		float rand = RandomManager.Instance.GetRandBySeed (seed);
		// The value falls into stacked bands. Below 0.005 gives ROADRUNNER, from 0.005 up to 0.010
		// gives PUDDINGSLIME, and from 0.010 up to 0.0125 gives MIMIC. For example, 0.007 fails
		// the first test and passes the second, so it returns PUDDINGSLIME. The order of the tests
		// matters, because each band relies on the tests before it having failed.
		if (rand < 0.005f) {
			return ( MonsterId.ID.ROADRUNNER );
		} else if (rand < 0.010f) {
			return ( MonsterId.ID.PUDDINGSLIME );
		} else if (rand < 0.0125f) {
			return ( MonsterId.ID.MIMIC );
		}
		// ZERO means that no special monster was chosen for this seed.
		return ( MonsterId.ID.ZERO );
	}

	//..........................................................................
	
	public static MonsterId.ID GetMonsterByDungeon (DungeonId.ID dungeon, int floor, int seed) {
		// Dungeons without a list fall through to SLIME. Which list is used, and its length, also
		// decide the floor at which the window below stops moving.
		if (PARAM_MAP.ContainsKey (dungeon)) {
			MonsterId.ID[] table = PARAM_MAP[dungeon];
			int listNum = table.Length;

			// The lower bound is floor-2, clamped to between 0 and the last index. In PLAIN, with
			// 10 entries, floor 1 gives -1, which is raised to 0. Floor 15 gives 13, which is
			// lowered to 9.
			int limit = ( floor - 2 );
			if (limit < 0) {
				limit = 0;
			} else if (limit >= listNum) {
				limit = ( listNum - 1 );
			}

			// The upper bound is floor+1, capped at the list length. It is passed as a bound on
			// the index, so it is not clamped to the last index the way the lower bound is. In
			// PLAIN, floor 5 gives the bounds 3 and 6, so the candidates are BEAST, NECKBEAR and
			// BITEDOG. Floor 15 gives the bounds 9 and 10, leaving only TONO.
			int limit2 = ( floor + 1 );
			if (limit2 > listNum) {
				limit2 = listNum;
			}
			// GetMonsterByFloorType also passes a length as the upper bound here and indexes with
			// the result directly. Both bounds above are therefore kept inside the table.
			int index = RandomManager.Instance.GetIntRandBySeed (limit, limit2, seed);
			return ( table[index] );
		}
		return ( MonsterId.ID.SLIME );
	}

	//..........................................................................
	
	public static MonsterId.ID GetMonsterByFloorType (FloorTypeId.ID floorType, int seed) {
		// Unlike GetMonsterByDungeon, this ignores the floor and picks uniformly from the whole
		// list, so late entries can appear at any depth.
		MonsterId.ID[] list = null;
		switch (floorType) {
		case FloorTypeId.ID.PLAIN :
			list = PARAM_MAP[DungeonId.ID.PLAIN];
			break;
		case FloorTypeId.ID.FOREST :
			list = PARAM_MAP[DungeonId.ID.FOREST];
			break;
		case FloorTypeId.ID.CAVE :
			list = PARAM_MAP[DungeonId.ID.CAVE];
			break;
		case FloorTypeId.ID.WATERWAY :
			list = PARAM_MAP[DungeonId.ID.WATERWAY];
			break;
		case FloorTypeId.ID.TEMPLE :
			list = PARAM_MAP[DungeonId.ID.TEMPLE];
			break;
		case FloorTypeId.ID.VOLCANO :
			list = PARAM_MAP[DungeonId.ID.VOLCANO];
			break;
		// The LUCIFER floor type is keyed by the LUCIFER_PALACE dungeon id, since the two enums do
		// not share names here.
		case FloorTypeId.ID.LUCIFER :
			list = PARAM_MAP[DungeonId.ID.LUCIFER_PALACE];
			break;
		// ZERO, which ENDLESS and RANDOM dungeons use, and any other floor type without a case
		// here, reuse the PLAIN list.
		default:
			list = PARAM_MAP[DungeonId.ID.PLAIN];
			break;
		}
		if (list != null) {
			// The bounds span the whole list, from index 0 up to its length.
			int index = RandomManager.Instance.GetIntRandBySeed (0, list.Length, seed);
			return ( list[index] );
		}
		return ( MonsterId.ID.SLIME );
	}

	//..........................................................................
	
	public static int GetLastFloorNum (DungeonId.ID dungeon) {
		// The length of the monster list is returned as the floor count. Adding or removing
		// entries therefore changes the value: TUTORIAL gives 4, PLAIN gives 10, FOREST gives 20
		// and LUCIFER_PALACE gives 50.
		if (PARAM_MAP.ContainsKey (dungeon)) {
			return ( PARAM_MAP[dungeon].Length );
		}
		// Dungeons with no list, such as ZERO, ENDLESS and RANDOM, report a single floor.
		return ( 1 );
	}

	//..........................................................................

	public static MonsterId.ID GetRandomBoss (FloorTypeId.ID floorType) {
		// Despite its name, this takes no seed and returns one fixed boss for each floor type.
		// Each boss matches the EnemyRaceId that DungeonParamMaster lists for that floor type's
		// dungeon.
		switch (floorType) {
		case FloorTypeId.ID.PLAIN :
			return ( MonsterId.ID.WEREWOLF );
		case FloorTypeId.ID.FOREST :
			return ( MonsterId.ID.CACTUSKING );
		case FloorTypeId.ID.CAVE :
			return ( MonsterId.ID.MOLER );
		case FloorTypeId.ID.WATERWAY :
			return ( MonsterId.ID.CLIONE );
		case FloorTypeId.ID.TEMPLE :
			return ( MonsterId.ID.ANUBIS );
		case FloorTypeId.ID.VOLCANO :
			return ( MonsterId.ID.CERBERUS );
		case FloorTypeId.ID.LUCIFER :
			return ( MonsterId.ID.LUCIFER );
		}
		// ZERO and any floor type without a case get CHAMELEON, the same race as TUTORIAL's
		// EnemyRaceId.
		return ( MonsterId.ID.CHAMELEON );
	}
	
}
