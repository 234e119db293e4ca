/*
 * Maps each MonsterId.ID to one fixed MonsterParamData record held in a static dictionary, and
 * hands records out through a single lookup that does not fail for an id missing from the table.
 * The collection initializer fills the table when the class is first touched, so every later call
 * reads the same prebuilt map and no setup call is needed. GetParam checks for the key and
 * otherwise returns the ZERO entry, so callers always get a non-null record back. No code here
 * changes the map after it is built.
 */
using System.Collections.Generic;
/// <summary>
/// Has only static members, so callers use it without creating an instance, and all of its state
/// lives in PARAM_MAP. To add a monster, add one key/value pair to the initializer below; GetParam
/// needs no change because it reads whatever the dictionary holds. An enum member with no entry
/// does not throw. It quietly receives the ZERO record, so a missing entry shows up as a monster
/// with ZERO's values rather than as an error. Entries are grouped mostly by ElementalId, and the
/// entries with BOSS_ AI ids come last. Lookup is by key, so this order has no effect on results.
/// </summary>
public class MonsterParamMaster {
	/// <summary>
	/// Each value's constructor arguments are, in order: the same id as its key, a lowercase
	/// string, a full-width uppercase string, a Japanese string, an ElementalId, a boolean flag,
	/// four integers, then a MonsterAiId, an AttackId, a WeaponId and an ArmorId. Nothing checks
	/// that the first argument equals the key, so keep the two identical when editing. The
	/// initializer calls Dictionary.Add for each pair while the type initializes. A repeated key
	/// throws ArgumentException at that point, and it surfaces as TypeInitializationException on
	/// first use of the class. readonly stops the field from being reassigned but does not stop the
	/// dictionary's contents from changing.
	/// </summary>
	private static readonly Dictionary<MonsterId.ID , MonsterParamData> PARAM_MAP = new Dictionary<MonsterId.ID , MonsterParamData> () {
		{MonsterId.ID.ZERO , new MonsterParamData(MonsterId.ID.ZERO,"zero","ー","ー",ElementalId.ID.NORMAL,false,
			100,100,100,100,MonsterAiId.ID.PAWN,AttackId.ID.ZERO,WeaponId.ID.ZERO,ArmorId.ID.ZERO)},
		
		{MonsterId.ID.BABYBEAST , new MonsterParamData(MonsterId.ID.BABYBEAST , "babybeast" , "ＢＡＢＹＢＥＡＳＴ" , "ケダモ" , ElementalId.ID.NORMAL , false , 
			100,80,80,120,MonsterAiId.ID.PAWN , AttackId.ID.BLOWNORMAL , WeaponId.ID.BEAR , ArmorId.ID.PRIMITIVE)},

		{MonsterId.ID.RAT , new MonsterParamData(MonsterId.ID.RAT , "rat" , "ＲＡＴ" , "ラット" , ElementalId.ID.NORMAL , false , 
			70,70,60,100,MonsterAiId.ID.TRAVELER , AttackId.ID.BLOWNORMAL , WeaponId.ID.RICEBALL , ArmorId.ID.RAVER)},

		{MonsterId.ID.DOG , new MonsterParamData(MonsterId.ID.DOG , "dog" , "ＤＯＧ" , "ポチ" , ElementalId.ID.NORMAL , false , 
			80,80,70,110,MonsterAiId.ID.STALKER , AttackId.ID.BLOWNORMAL , WeaponId.ID.STONE , ArmorId.ID.LIONSUIT)},

		{MonsterId.ID.CAT , new MonsterParamData(MonsterId.ID.CAT , "cat" , "ＣＡＴ" , "ミケ" , ElementalId.ID.NORMAL , false , 
			70,80,80,100,MonsterAiId.ID.RANDOM , AttackId.ID.BLOWNORMAL , WeaponId.ID.FOXTAIL , ArmorId.ID.CATEAR)},

		{MonsterId.ID.RABBIT , new MonsterParamData(MonsterId.ID.RABBIT , "rabbit" , "ＲＡＢＢＩＴ" , "ラヴィ" , ElementalId.ID.NORMAL , false , 
			80,80,80,90,MonsterAiId.ID.LOITERINGER , AttackId.ID.BLOWNORMAL , WeaponId.ID.DICE , ArmorId.ID.BALLERINA)},

		{MonsterId.ID.BEAST , new MonsterParamData(MonsterId.ID.BEAST , "beast" , "ＢＥＡＳＴ" , "ケダモン" , ElementalId.ID.NORMAL , false , 
			100,100,100,120,MonsterAiId.ID.PAWN , AttackId.ID.BLOWNORMAL , WeaponId.ID.BOUQUET , ArmorId.ID.WOLFMAN)},

		{MonsterId.ID.NECKBEAR , new MonsterParamData(MonsterId.ID.NECKBEAR , "neckbear" , "ＮＥＣＫＢＥＡＲ" , "クビックマ" , ElementalId.ID.NORMAL , false , 
			120,100,80,110,MonsterAiId.ID.LOOKER , AttackId.ID.BLOWNORMAL , WeaponId.ID.RUYIBANG , ArmorId.ID.FIGHTSUIT)},

		{MonsterId.ID.BEAVER , new MonsterParamData(MonsterId.ID.BEAVER , "beaver" , "ＢＥＡＶＥＲ" , "クソデッパ" , ElementalId.ID.NORMAL , false , 
			90,120,70,110,MonsterAiId.ID.RANDOM , AttackId.ID.BLOWNORMAL , WeaponId.ID.HOOK , ArmorId.ID.WOLFMAN)},

		{MonsterId.ID.GIRAFFEE , new MonsterParamData(MonsterId.ID.GIRAFFEE , "giraffee" , "ＧＩＲＡＦＦＥＥ" , "ジラフィ" , ElementalId.ID.NORMAL , false , 
			120,110,90,120,MonsterAiId.ID.PAWN , AttackId.ID.BLOWNORMAL , WeaponId.ID.GIRAFFE , ArmorId.ID.TROOPER)},

		{MonsterId.ID.BITEDOG , new MonsterParamData(MonsterId.ID.BITEDOG , "bitedog" , "ＢＩＴＥＤＯＧ" , "バックンドッグ" , ElementalId.ID.NORMAL , false , 
			100,130,60,100,MonsterAiId.ID.STALKER , AttackId.ID.BLOWNORMAL , WeaponId.ID.SAW , ArmorId.ID.BUNNYSUIT)},

		{MonsterId.ID.LIONEL , new MonsterParamData(MonsterId.ID.LIONEL , "lionel" , "ＬＩＯＮＥＬ" , "ライオン丸" , ElementalId.ID.NORMAL , false , 
			100,120,70,100,MonsterAiId.ID.PAWN , AttackId.ID.SLASHNORMAL , WeaponId.ID.FLOWERROD , ArmorId.ID.LIONSUIT)},

		{MonsterId.ID.GOBLIN , new MonsterParamData(MonsterId.ID.GOBLIN , "goblin" , "ＧＯＢＬＩＮ" , "ゴブリン" , ElementalId.ID.NORMAL , false , 
			80,80,50,100,MonsterAiId.ID.PAWN , AttackId.ID.BLOWNORMAL , WeaponId.ID.KNIFE , ArmorId.ID.BATLEARMR)},

		{MonsterId.ID.GOBLINKNIGHT , new MonsterParamData(MonsterId.ID.GOBLINKNIGHT , "goblinknight" , "ＧＯＢＫＮＩＧＨＴ" , "ゴブリンナイト" , ElementalId.ID.NORMAL , false , 
			90,110,60,100,MonsterAiId.ID.ROUNDER , AttackId.ID.SLASHNORMAL , WeaponId.ID.PENCIL , ArmorId.ID.HEROARMOR)},

		{MonsterId.ID.GOBLINMAGE , new MonsterParamData(MonsterId.ID.GOBLINMAGE , "goblinmage" , "ＧＯＢＬＩＮＭＡＧＥ" , "ゴブリンメイジ" , ElementalId.ID.NORMAL , false , 
			70,70,130,110,MonsterAiId.ID.PAWN , AttackId.ID.MAGICDARK , WeaponId.ID.STAFF , ArmorId.ID.MAGICROBE)},

		{MonsterId.ID.GOBLINLORD , new MonsterParamData(MonsterId.ID.GOBLINLORD , "goblinlord" , "ＧＯＢＬＩＮＬＯＲＤ" , "ゴブリンロード" , ElementalId.ID.NORMAL , false , 
			120,120,50,110,MonsterAiId.ID.RANDOM , AttackId.ID.BLOWNORMAL , WeaponId.ID.STONEAXE , ArmorId.ID.FIGHTSUIT)},

		{MonsterId.ID.BERSERKER , new MonsterParamData(MonsterId.ID.BERSERKER , "berserker" , "ＢＥＲＳＥＲＫＥＲ" , "バーサーカー" , ElementalId.ID.NORMAL , false , 
			90,120,60,90,MonsterAiId.ID.TRAVELER , AttackId.ID.SLASHNORMAL , WeaponId.ID.BLOODSWORD , ArmorId.ID.WILDPANTS)},

		{MonsterId.ID.BANDIT , new MonsterParamData(MonsterId.ID.BANDIT , "bandit" , "ＢＡＮＤＩＴ" , "バンディット" , ElementalId.ID.NORMAL , false , 
			110,110,80,100,MonsterAiId.ID.LOITERINGER , AttackId.ID.SLASHNORMAL , WeaponId.ID.AXE , ArmorId.ID.THIEFROBE)},

		{MonsterId.ID.NEEDLER , new MonsterParamData(MonsterId.ID.NEEDLER , "needler" , "ＮＥＥＤＬＥＲ" , "ニードラー" , ElementalId.ID.NORMAL , false , 
			80,120,100,80,MonsterAiId.ID.LOOKER , AttackId.ID.STINGNORMAL , WeaponId.ID.NEEDLE , ArmorId.ID.SHOGUN)},

		{MonsterId.ID.ROBOT , new MonsterParamData(MonsterId.ID.ROBOT , "robot" , "ＲＯＢＯＴ" , "ロボット" , ElementalId.ID.NORMAL , false , 
			120,110,110,120,MonsterAiId.ID.ROUNDER , AttackId.ID.BLOWNORMAL , WeaponId.ID.LASERGUN , ArmorId.ID.ROBOT)},

		{MonsterId.ID.PROPELLER , new MonsterParamData(MonsterId.ID.PROPELLER , "propeller" , "ＰＲＯＰＥＬＬＥＲ" , "プロペラ―" , ElementalId.ID.NORMAL , true , 
			100,100,100,90,MonsterAiId.ID.LOITERINGER , AttackId.ID.BLOWNORMAL , WeaponId.ID.SCISSORS , ArmorId.ID.ACADEMIC)},

		{MonsterId.ID.TONO , new MonsterParamData(MonsterId.ID.TONO , "tono" , "ＴＯＮＯ" , "オトノタマン" , ElementalId.ID.NORMAL , false , 
			90,110,100,90,MonsterAiId.ID.PAWN , AttackId.ID.BLOWNORMAL , WeaponId.ID.FAN , ArmorId.ID.TONOSAMA)},

		{MonsterId.ID.DHARMA , new MonsterParamData(MonsterId.ID.DHARMA , "dharma" , "ＤＨＡＲＭＡ" , "ダルマン" , ElementalId.ID.NORMAL , false , 
			130,110,110,110,MonsterAiId.ID.PAWN , AttackId.ID.BLOWNORMAL , WeaponId.ID.GLDHAMMER , ArmorId.ID.AFRO)},

		{MonsterId.ID.MISTERFACE , new MonsterParamData(MonsterId.ID.MISTERFACE , "misterface" , "ＭＲ．ＦＡＣＥ" , "オヤジガオ" , ElementalId.ID.NORMAL , false , 
			100,100,100,100,MonsterAiId.ID.RANDOM , AttackId.ID.BLOWNORMAL , WeaponId.ID.GOLFCLUB , ArmorId.ID.TONOSAMA)},

		{MonsterId.ID.IRONKNIGHT , new MonsterParamData(MonsterId.ID.IRONKNIGHT , "ironknight" , "ＩＲＯＮＫＮＩＧＨＴ" , "アイアンナイト" , ElementalId.ID.NORMAL , false , 
			120,140,80,100,MonsterAiId.ID.PAWN , AttackId.ID.SLASHNORMAL , WeaponId.ID.BUSTERSWORD , ArmorId.ID.IRONARMOR)},

		{MonsterId.ID.HEATSLIME , new MonsterParamData(MonsterId.ID.HEATSLIME , "heatslime" , "ＨＥＡＴＳＬＩＭＥ" , "ヒートスライム" , ElementalId.ID.FIRE , false , 
			80,80,70,100,MonsterAiId.ID.PAWN , AttackId.ID.BLOWNORMAL , WeaponId.ID.PISTOL , ArmorId.ID.SUPERMAN)},

		{MonsterId.ID.BABYDRAGON , new MonsterParamData(MonsterId.ID.BABYDRAGON , "babydragon" , "ＢＡＢＹＤＲＡＧＯＮ" , "ベビードラゴン" , ElementalId.ID.FIRE , false , 
			110,110,100,110,MonsterAiId.ID.PAWN , AttackId.ID.BLOWNORMAL , WeaponId.ID.DRAGONWING , ArmorId.ID.DRAGOON)},

		{MonsterId.ID.FLAME , new MonsterParamData(MonsterId.ID.FLAME , "flame" , "ＦＬＡＭＥ" , "フレイム" , ElementalId.ID.FIRE , true , 
			80,80,140,110,MonsterAiId.ID.LOITERINGER , AttackId.ID.MAGICFIRE , WeaponId.ID.FIREORB , ArmorId.ID.HEADBAND)},

		{MonsterId.ID.SCORPION , new MonsterParamData(MonsterId.ID.SCORPION , "scorpion" , "ＳＣＯＲＰＩＯＮ" , "スコーピオン" , ElementalId.ID.FIRE , false , 
			90,130,70,90,MonsterAiId.ID.STALKER , AttackId.ID.SLASHNORMAL , WeaponId.ID.SCORPION , ArmorId.ID.GUNMAN)},

		{MonsterId.ID.BLAZEHORSE , new MonsterParamData(MonsterId.ID.BLAZEHORSE , "blazehorse" , "ＢＬＡＺＥＨＯＲＳＥ" , "ブレイズホース" , ElementalId.ID.FIRE , false ,
			110,110,70,90,MonsterAiId.ID.LOITERINGER , AttackId.ID.BLOWNORMAL , WeaponId.ID.FLAMBERGE , ArmorId.ID.TROOPER)},

		{MonsterId.ID.CHIMERA , new MonsterParamData(MonsterId.ID.CHIMERA , "chimera" , "ＣＨＩＭＥＲＡ" , "キメラ" , ElementalId.ID.FIRE , true , 
			100,110,110,100,MonsterAiId.ID.TRAVELER , AttackId.ID.BLOWNORMAL , WeaponId.ID.HEATBOW , ArmorId.ID.MINSTREL)},

		{MonsterId.ID.CANDLEMAN , new MonsterParamData(MonsterId.ID.CANDLEMAN , "candleman" , "ＣＡＮＤＬＥＭＡＮ" , "キャンドルナイト" , ElementalId.ID.FIRE , false , 
			100,120,70,100,MonsterAiId.ID.ROUNDER , AttackId.ID.HEATBLADE , WeaponId.ID.FIRESABER , ArmorId.ID.ARABIAN)},

		{MonsterId.ID.FIREBALL , new MonsterParamData(MonsterId.ID.FIREBALL , "fireball" , "ＦＩＲＥＢＡＬＬ" , "ファイヤーボール" , ElementalId.ID.FIRE , true , 
			90,60,150,90,MonsterAiId.ID.LOOKER , AttackId.ID.MAGICFIRE , WeaponId.ID.FIREROD , ArmorId.ID.GUNMAN)},

		{MonsterId.ID.PANICBIRD , new MonsterParamData(MonsterId.ID.PANICBIRD , "panicbird" , "ＰＡＮＩＣＢＩＲＤ" , "パニックバード" , ElementalId.ID.FIRE , false , 
			90,100,100,70,MonsterAiId.ID.RANDOM , AttackId.ID.BLOWNORMAL , WeaponId.ID.TURKEY , ArmorId.ID.SUPERMAN)},

		{MonsterId.ID.HEATWING , new MonsterParamData(MonsterId.ID.HEATWING , "heatwing" , "ＨＥＡＴＷＩＮＧ" , "ヒートウィング" , ElementalId.ID.FIRE , true , 
			80,70,130,90,MonsterAiId.ID.LOITERINGER , AttackId.ID.MAGICFIRE , WeaponId.ID.FIRETACT , ArmorId.ID.RIBBON)},

		{MonsterId.ID.LIGHTER , new MonsterParamData(MonsterId.ID.LIGHTER , "lighter" , "ＬＩＧＨＴＥＲ" , "チャッカサン" , ElementalId.ID.FIRE , false , 
			120,120,120,120,MonsterAiId.ID.PAWN , AttackId.ID.MAGICFIRE , WeaponId.ID.VOLCANO , ArmorId.ID.ROBOT)},

		{MonsterId.ID.BOMBOY , new MonsterParamData(MonsterId.ID.BOMBOY , "bomboy" , "ＢＯＭＢＯＹ" , "ボムボーイ" , ElementalId.ID.FIRE , false , 
			80,70,130,90,MonsterAiId.ID.RANDOM , AttackId.ID.MAGICFIRE , WeaponId.ID.BAZOOKA , ArmorId.ID.AFRO)},

		{MonsterId.ID.GASCLOUD , new MonsterParamData(MonsterId.ID.GASCLOUD , "gascloud" , "ＧＡＳＣＬＯＵＤ" , "ガスクラウド" , ElementalId.ID.FIRE , true , 
			90,70,130,100,MonsterAiId.ID.TRAVELER , AttackId.ID.MAGICFIRE , WeaponId.ID.LANTHANUM , ArmorId.ID.GEOMANCER)},

		{MonsterId.ID.MINOTAUR , new MonsterParamData(MonsterId.ID.MINOTAUR , "minotaur" , "ＭＩＮＯＴＡＵＲ" , "ミノタウロス" , ElementalId.ID.FIRE , false , 
			120,120,70,110,MonsterAiId.ID.ROUNDER , AttackId.ID.BLOWNORMAL , WeaponId.ID.POLEGLOBE , ArmorId.ID.PRIMITIVE)},

		{MonsterId.ID.FRIEDSHRIMP , new MonsterParamData(MonsterId.ID.FRIEDSHRIMP , "friedshrimp" , "ＳＨＲＩＭＰＥＲ" , "エビフリャー" , ElementalId.ID.FIRE , true , 
			70,110,110,80,MonsterAiId.ID.PAWN , AttackId.ID.BLOWNORMAL , WeaponId.ID.FRYINGPAN , ArmorId.ID.COCK)},

		{MonsterId.ID.SNAKEDRAGON , new MonsterParamData(MonsterId.ID.SNAKEDRAGON , "snakedragon" , "ＳＮＡＫＥＤＲＡＧＮ" , "スネークドラゴン" , ElementalId.ID.FIRE , true , 
			100,100,100,90,MonsterAiId.ID.LOITERINGER , AttackId.ID.BLOWNORMAL , WeaponId.ID.MOONRING , ArmorId.ID.DRAGOON)},

		{MonsterId.ID.REDOGRE , new MonsterParamData(MonsterId.ID.REDOGRE , "redogre" , "ＲＥＤＯＧＲＥ" , "赤鬼" , ElementalId.ID.FIRE , false , 
			120,130,70,110,MonsterAiId.ID.ROUNDER , AttackId.ID.BLOWNORMAL , WeaponId.ID.CLUB , ArmorId.ID.OGREPANTS)},

		{MonsterId.ID.PHOENIX , new MonsterParamData(MonsterId.ID.PHOENIX , "phoenix" , "ＰＨＯＥＮＩＸ" , "フェニックス" , ElementalId.ID.FIRE , true , 
			90,80,130,90,MonsterAiId.ID.TRAVELER , AttackId.ID.MAGICFIRE , WeaponId.ID.REDSCROLL , ArmorId.ID.PRIESTESS)},

		{MonsterId.ID.BORGANUS , new MonsterParamData(MonsterId.ID.BORGANUS , "borganus" , "ＢＯＲＧＡＮＵＳ" , "ボルガヌス" , ElementalId.ID.FIRE , false , 
			140,100,140,120,MonsterAiId.ID.RANDOM , AttackId.ID.SHOCKWAVENORMAL , WeaponId.ID.LONGINUS , ArmorId.ID.WILDPANTS)},

		{MonsterId.ID.WYVERN , new MonsterParamData(MonsterId.ID.WYVERN , "wyvern" , "ＷＹＶＥＲＮ" , "ワイバーン" , ElementalId.ID.FIRE , true , 
			100,120,80,90,MonsterAiId.ID.STALKER , AttackId.ID.SLASHNORMAL , WeaponId.ID.BOW , ArmorId.ID.RIDERSUIT)},

		{MonsterId.ID.BEHEMOTH , new MonsterParamData(MonsterId.ID.BEHEMOTH , "behemoth" , "ＢＥＨＥＭＯＴＨ" , "ベヒーモス" , ElementalId.ID.FIRE , false , 
			130,130,70,110,MonsterAiId.ID.PAWN , AttackId.ID.BLOWNORMAL , WeaponId.ID.SHOTGUN , ArmorId.ID.RIBBON)},

		{MonsterId.ID.FIRELIZARD , new MonsterParamData(MonsterId.ID.FIRELIZARD , "firelizard" , "ＦＩＲＥＬＩＺＡＲＤ" , "ファイアリザード" , ElementalId.ID.FIRE , false , 
			110,100,110,110,MonsterAiId.ID.LOITERINGER , AttackId.ID.HEATBLADE , WeaponId.ID.HEATLANCE , ArmorId.ID.BATLEARMR)},

		{MonsterId.ID.HYDRA , new MonsterParamData(MonsterId.ID.HYDRA , "hydra" , "ＨＹＤＲＡ" , "ヒュドラ" , ElementalId.ID.FIRE , false , 
			130,110,120,110,MonsterAiId.ID.PAWN , AttackId.ID.MAGICFIRE , WeaponId.ID.GAIBOLGA , ArmorId.ID.ONMYOJI)},

		{MonsterId.ID.SALAMANDER , new MonsterParamData(MonsterId.ID.SALAMANDER , "salamander" , "ＳＡＬＡＭＡＮＤＥＲ" , "サラマンダー" , ElementalId.ID.FIRE , true , 
			100,70,130,90,MonsterAiId.ID.STALKER , AttackId.ID.MAGICFIRE , WeaponId.ID.SALAMANDR , ArmorId.ID.SUCCUBUS)},

		{MonsterId.ID.ASURA , new MonsterParamData(MonsterId.ID.ASURA , "asura" , "ＡＳＵＲＡ" , "アシュラ" , ElementalId.ID.FIRE , false , 
			110,150,70,80,MonsterAiId.ID.ROUNDER , AttackId.ID.SLASHNORMAL , WeaponId.ID.KOTETSU , ArmorId.ID.SHOGUN)},

		{MonsterId.ID.SLIME , new MonsterParamData(MonsterId.ID.SLIME , "slime" , "ＳＬＩＭＥ" , "スライム" , ElementalId.ID.WATER , false , 
			80,70,80,110,MonsterAiId.ID.PAWN , AttackId.ID.BLOWNORMAL , WeaponId.ID.AQUAROD , ArmorId.ID.MAID)},

		{MonsterId.ID.TADPOLE , new MonsterParamData(MonsterId.ID.TADPOLE , "tadpole" , "ＴＡＤＰＯＬＥ" , "オタマ" , ElementalId.ID.WATER , false , 
			70,70,70,110,MonsterAiId.ID.LOOKER , AttackId.ID.BLOWNORMAL , WeaponId.ID.BLUESCROLL , ArmorId.ID.FROGSUIT)},

		{MonsterId.ID.FROGMAN , new MonsterParamData(MonsterId.ID.FROGMAN , "frogman" , "ＦＲＯＧＭＡＮ" , "プリケツガエル" , ElementalId.ID.WATER , false , 
			100,100,80,100,MonsterAiId.ID.ROUNDER , AttackId.ID.BLOWNORMAL , WeaponId.ID.MAGICDICE , ArmorId.ID.FROGSUIT)},

		{MonsterId.ID.POORFISH , new MonsterParamData(MonsterId.ID.POORFISH , "poorfish" , "ＰＯＯＲＦＩＳＨ" , "ギョピ" , ElementalId.ID.WATER , false , 
			90,70,140,90,MonsterAiId.ID.LOOKER , AttackId.ID.MAGICWATER , WeaponId.ID.FROZENFISH , ArmorId.ID.MERMAID)},

		{MonsterId.ID.JELLYFISH , new MonsterParamData(MonsterId.ID.JELLYFISH , "jellyfish" , "ＪＥＬＬＹＦＩＳＨ" , "クラゲーラ" , ElementalId.ID.WATER , true , 
			90,100,80,90,MonsterAiId.ID.TRAVELER , AttackId.ID.BLOWNORMAL , WeaponId.ID.AQUABOW , ArmorId.ID.RAINCOAT)},

		{MonsterId.ID.SHELLMET , new MonsterParamData(MonsterId.ID.SHELLMET , "shellmet" , "ＳＨＥＬＬＭＥＴ" , "シェルメット" , ElementalId.ID.WATER , false , 
			110,120,70,100,MonsterAiId.ID.PAWN , AttackId.ID.BLOWNORMAL , WeaponId.ID.TONFA , ArmorId.ID.KAPPA)},

		{MonsterId.ID.FROSTEYE , new MonsterParamData(MonsterId.ID.FROSTEYE , "frosteye" , "ＦＲＯＳＴＥＹＥ" , "フロストアイ" , ElementalId.ID.WATER , true , 
			80,70,150,90,MonsterAiId.ID.LOOKER , AttackId.ID.MAGICWATER , WeaponId.ID.AQUATACT , ArmorId.ID.RAINCOAT)},

		{MonsterId.ID.SQUID , new MonsterParamData(MonsterId.ID.SQUID , "squid" , "ＳＱＵＩＤ" , "イカスケ" , ElementalId.ID.WATER , false , 
			110,110,90,110,MonsterAiId.ID.ROUNDER , AttackId.ID.BLOWNORMAL , WeaponId.ID.SQUID , ArmorId.ID.SQUIDRESS)},

		{MonsterId.ID.OCTOPUS , new MonsterParamData(MonsterId.ID.OCTOPUS , "octopus" , "ＯＣＴＯＰＵＳ" , "タコハチ" , ElementalId.ID.WATER , false , 
			120,120,90,110,MonsterAiId.ID.LOOKER , AttackId.ID.BLOWNORMAL , WeaponId.ID.OCTOPUS , ArmorId.ID.ALIEN)},

		{MonsterId.ID.LIZARDMAN , new MonsterParamData(MonsterId.ID.LIZARDMAN , "lizardman" , "ＬＩＺＡＲＤＭＡＮ" , "リザードマン" , ElementalId.ID.WATER , false , 
			100,120,80,100,MonsterAiId.ID.STALKER , AttackId.ID.SLASHNORMAL , WeaponId.ID.RAPIER , ArmorId.ID.SAMURAI)},

		{MonsterId.ID.BLUEOGRE , new MonsterParamData(MonsterId.ID.BLUEOGRE , "blueogre" , "ＢＬＵＥＯＧＲＥ" , "青鬼" , ElementalId.ID.WATER , false , 
			120,130,70,110,MonsterAiId.ID.ROUNDER , AttackId.ID.BLOWNORMAL , WeaponId.ID.HAMMER , ArmorId.ID.OGREPANTS)},

		{MonsterId.ID.AMMONITE , new MonsterParamData(MonsterId.ID.AMMONITE , "ammonite" , "ＡＭＭＯＮＩＴＥ" , "アンモナイト" , ElementalId.ID.WATER , false , 
			120,80,120,100,MonsterAiId.ID.PAWN , AttackId.ID.SHOCKWAVENORMAL , WeaponId.ID.ICEBLOCK , ArmorId.ID.HARDARMOR)},

		{MonsterId.ID.DARTSFISH , new MonsterParamData(MonsterId.ID.DARTSFISH , "dartsfish" , "ＤＡＲＴＳＦＩＳＨ" , "ダーツフィッシュ" , ElementalId.ID.WATER , true , 
			80,110,70,70,MonsterAiId.ID.STALKER , AttackId.ID.STINGNORMAL , WeaponId.ID.DART , ArmorId.ID.GAMBLER)},

		{MonsterId.ID.SEASNAKE , new MonsterParamData(MonsterId.ID.SEASNAKE , "seasnake" , "ＳＥＡＳＮＡＫＥ" , "シースネーク" , ElementalId.ID.WATER , false , 
			100,110,80,90,MonsterAiId.ID.TRAVELER , AttackId.ID.BLOWNORMAL , WeaponId.ID.SHAWUJING , ArmorId.ID.CHINESE)},

		{MonsterId.ID.SAHUAGIN , new MonsterParamData(MonsterId.ID.SAHUAGIN , "sahuagin" , "ＳＡＨＵＡＧＩＮ" , "サハギン" , ElementalId.ID.WATER , false , 
			120,90,110,110,MonsterAiId.ID.ROUNDER , AttackId.ID.AQUABLADE , WeaponId.ID.AQUALANCE , ArmorId.ID.KAPPA)},

		{MonsterId.ID.MERMAN , new MonsterParamData(MonsterId.ID.MERMAN , "merman" , "ＭＥＲＭＡＮ" , "マーマン" , ElementalId.ID.WATER , false , 
			130,120,80,110,MonsterAiId.ID.RANDOM , AttackId.ID.BLOWNORMAL , WeaponId.ID.AQUASABER , ArmorId.ID.PIRATE)},

		{MonsterId.ID.UNDINE , new MonsterParamData(MonsterId.ID.UNDINE , "undine" , "ＵＮＤＩＮＥ" , "ウンディーネ" , ElementalId.ID.WATER , true , 
			100,70,150,100,MonsterAiId.ID.PAWN , AttackId.ID.MAGICWATER , WeaponId.ID.AQUAORB , ArmorId.ID.MERMAID)},

		{MonsterId.ID.CORALKNIGHT , new MonsterParamData(MonsterId.ID.CORALKNIGHT , "coralknight" , "ＣＯＲＡＬＭＡＮ" , "サンゴ兵" , ElementalId.ID.WATER , false , 
			110,110,90,110,MonsterAiId.ID.STALKER , AttackId.ID.SLASHNORMAL , WeaponId.ID.SUNROD , ArmorId.ID.MILITARY)},

		{MonsterId.ID.MERDINE , new MonsterParamData(MonsterId.ID.MERDINE , "merdine" , "ＭＥＲＤＩＮＥ" , "アンダイン" , ElementalId.ID.WATER , false , 
			120,80,120,110,MonsterAiId.ID.ROUNDER , AttackId.ID.MAGICWATER , WeaponId.ID.FLAIL , ArmorId.ID.VESTMENT)},

		{MonsterId.ID.REPTILE , new MonsterParamData(MonsterId.ID.REPTILE , "reptile" , "ＲＥＰＴＩＬＥ" , "ゲロム" , ElementalId.ID.WATER , false , 
			110,90,120,120,MonsterAiId.ID.STALKER , AttackId.ID.SHOCKWAVEDARK , WeaponId.ID.INJECTOR , ArmorId.ID.ALIEN)},

		{MonsterId.ID.WATERBUG , new MonsterParamData(MonsterId.ID.WATERBUG , "waterbug" , "ＷＡＴＥＲＢＵＧ" , "ミズムシ" , ElementalId.ID.WATER , false , 
			120,110,70,110,MonsterAiId.ID.PAWN , AttackId.ID.BLOWNORMAL , WeaponId.ID.UMBRELLA , ArmorId.ID.CLOWN)},

		{MonsterId.ID.LIQUIDSLIME , new MonsterParamData(MonsterId.ID.LIQUIDSLIME , "liquidslime" , "ＬＩＱＵＩＤＧＥＬ" , "リキッドスライム" , ElementalId.ID.WATER , false , 
			80,70,130,100,MonsterAiId.ID.LOOKER , AttackId.ID.MAGICWATER , WeaponId.ID.WATERGUN , ArmorId.ID.ACADEMIC)},

		{MonsterId.ID.SLIMEKING , new MonsterParamData(MonsterId.ID.SLIMEKING , "slimeking" , "ＳＬＩＭＥＫＩＮＧ" , "スライムキング" , ElementalId.ID.WATER , false , 
			150,90,120,110,MonsterAiId.ID.PAWN , AttackId.ID.MAGICWATER , WeaponId.ID.MAGICROD , ArmorId.ID.PRINCESS)},

		{MonsterId.ID.STICKSLIME , new MonsterParamData(MonsterId.ID.STICKSLIME , "stickslime" , "ＳＴＩＣＫＳＬＩＭＥ" , "スティックスライム" , ElementalId.ID.WATER , false , 
			120,80,110,100,MonsterAiId.ID.ROUNDER , AttackId.ID.SHOCKWAVENORMAL , WeaponId.ID.TOOTHBRUSH , ArmorId.ID.BALLERINA)},

		{MonsterId.ID.AQUADRAKE , new MonsterParamData(MonsterId.ID.AQUADRAKE , "aquadrake" , "ＡＱＵＡＤＲＡＫＥ" , "アクアドレイク" , ElementalId.ID.WATER , false , 
			100,100,80,90,MonsterAiId.ID.TRAVELER , AttackId.ID.BLOWNORMAL , WeaponId.ID.AQUACUTER , ArmorId.ID.PROPHET)},

		{MonsterId.ID.DAGON , new MonsterParamData(MonsterId.ID.DAGON , "dagon" , "ＤＡＧＯＮ" , "ダゴン" , ElementalId.ID.WATER , false , 
			130,130,80,110,MonsterAiId.ID.STALKER , AttackId.ID.BLOWNORMAL , WeaponId.ID.TAKOYAKI , ArmorId.ID.PIRATE)},

		{MonsterId.ID.LEVIATHAN , new MonsterParamData(MonsterId.ID.LEVIATHAN , "leviathan" , "ＬＥＶＩＡＴＨＡＮ" , "リバイアサン" , ElementalId.ID.WATER , true , 
			140,80,130,100,MonsterAiId.ID.PAWN , AttackId.ID.SHOCKWAVENORMAL , WeaponId.ID.FUMASHURIKEN , ArmorId.ID.GEOMANCER)},

		{MonsterId.ID.BATTLECRAB , new MonsterParamData(MonsterId.ID.BATTLECRAB , "battlecrab" , "ＢＡＴＴＬＥＣＲＡＢ" , "バトルクラブ" , ElementalId.ID.WATER , false , 
			100,150,70,100,MonsterAiId.ID.TRAVELER , AttackId.ID.SLASHNORMAL , WeaponId.ID.CRABCLUB , ArmorId.ID.HARDARMOR)},

		{MonsterId.ID.GREENSLIME , new MonsterParamData(MonsterId.ID.GREENSLIME , "greenslime" , "ＧＲＥＥＮＳＬＩＭＥ" , "グリーンスライム" , ElementalId.ID.EARTH , false , 
			80,70,80,100,MonsterAiId.ID.PAWN , AttackId.ID.BLOWNORMAL , WeaponId.ID.LEAFROD , ArmorId.ID.HUNTROBE)},

		{MonsterId.ID.BITEGRASS , new MonsterParamData(MonsterId.ID.BITEGRASS , "bitegrass" , "ＢＩＴＥＧＲＡＳＳ" , "ガブリ草" , ElementalId.ID.EARTH , false , 
			80,80,100,90,MonsterAiId.ID.RANDOM , AttackId.ID.MAGICEARTH , WeaponId.ID.LEAFCUTER , ArmorId.ID.LEAF)},

		{MonsterId.ID.BAMBOON , new MonsterParamData(MonsterId.ID.BAMBOON , "bamboon" , "ＢＡＭＢＯＯＮ" , "ケノコッタ" , ElementalId.ID.EARTH , false , 
			100,110,80,100,MonsterAiId.ID.PAWN , AttackId.ID.STINGNORMAL , WeaponId.ID.BAMBOO , ArmorId.ID.HORNROBE)},

		{MonsterId.ID.PINKMUSH , new MonsterParamData(MonsterId.ID.PINKMUSH , "pinkmush" , "ＰＩＮＫＭＵＳＨ" , "キノピコ" , ElementalId.ID.EARTH , false , 
			70,70,70,80,MonsterAiId.ID.LOITERINGER , AttackId.ID.BLOWNORMAL , WeaponId.ID.RATTLE , ArmorId.ID.APRON)},

		{MonsterId.ID.STUMP , new MonsterParamData(MonsterId.ID.STUMP , "stump" , "ＳＴＵＭＰ" , "カブ" , ElementalId.ID.EARTH , false , 
			120,100,80,110,MonsterAiId.ID.PAWN , AttackId.ID.BLOWNORMAL , WeaponId.ID.LOG , ArmorId.ID.SUMO)},

		{MonsterId.ID.HERCULES , new MonsterParamData(MonsterId.ID.HERCULES , "hercules" , "ＨＥＲＣＵＬＥＳ" , "ヘラクレス" , ElementalId.ID.EARTH , false , 
			100,110,70,90,MonsterAiId.ID.ROUNDER , AttackId.ID.BLOWNORMAL , WeaponId.ID.HERCULES , ArmorId.ID.STRAWHAT)},

		{MonsterId.ID.THORN , new MonsterParamData(MonsterId.ID.THORN , "thorn" , "ＴＨＯＲＮ" , "ソーン" , ElementalId.ID.EARTH , false , 
			110,80,120,100,MonsterAiId.ID.PAWN , AttackId.ID.MAGICEARTH , WeaponId.ID.EARTHTACT , ArmorId.ID.LEAF)},

		{MonsterId.ID.LEECHY , new MonsterParamData(MonsterId.ID.LEECHY , "leechy" , "ＬＥＥＣＨＹ" , "ゲレゲレ" , ElementalId.ID.EARTH , false , 
			120,90,100,110,MonsterAiId.ID.LOITERINGER , AttackId.ID.MAGICEARTH , WeaponId.ID.GREENONION , ArmorId.ID.WASHCLOTH)},

		{MonsterId.ID.BUGPAWN , new MonsterParamData(MonsterId.ID.BUGPAWN , "bugpawn" , "ＢＵＧＰＡＷＮ" , "ムシセンシ" , ElementalId.ID.EARTH , false , 
			100,120,70,90,MonsterAiId.ID.TRAVELER , AttackId.ID.SLASHNORMAL , WeaponId.ID.BUGNET , ArmorId.ID.STRAWHAT)},

		{MonsterId.ID.SWINGFLOWER , new MonsterParamData(MonsterId.ID.SWINGFLOWER , "swingflower" , "ＢＩＴＥＦＬＯＷＥＲ" , "パクパクフラワー" , ElementalId.ID.EARTH , false , 
			120,110,70,80,MonsterAiId.ID.LOOKER , AttackId.ID.BLOWNORMAL , WeaponId.ID.FLOWERROD , ArmorId.ID.TWINTAIL)},

		{MonsterId.ID.EARTHSNAKE , new MonsterParamData(MonsterId.ID.EARTHSNAKE , "earthsnake" , "ＥＡＲＴＨＳＮＡＫＥ" , "ツチノコ" , ElementalId.ID.EARTH , false , 
			100,110,80,100,MonsterAiId.ID.TRAVELER , AttackId.ID.BLOWNORMAL , WeaponId.ID.VINEEDGE , ArmorId.ID.FABULOUS)},

		{MonsterId.ID.MANDRAGORA , new MonsterParamData(MonsterId.ID.MANDRAGORA , "mandragora" , "ＭＡＮＤＲＡＧＯＲＡ" , "マンドラゴラ" , ElementalId.ID.EARTH , false , 
			90,70,140,90,MonsterAiId.ID.LOOKER , AttackId.ID.SHOCKWAVENORMAL , WeaponId.ID.MEGAPHONE , ArmorId.ID.PRISONER)},

		{MonsterId.ID.CACTUS , new MonsterParamData(MonsterId.ID.CACTUS , "cactus" , "ＣＡＣＴＵＳ" , "サボティ" , ElementalId.ID.EARTH , false , 
			110,120,80,100,MonsterAiId.ID.PAWN , AttackId.ID.STINGNORMAL , WeaponId.ID.NEEDLE , ArmorId.ID.HORNROBE)},

		{MonsterId.ID.MEDUSA , new MonsterParamData(MonsterId.ID.MEDUSA , "medusa" , "ＭＥＤＵＳＡ" , "メデューサ" , ElementalId.ID.EARTH , false , 
			100,70,140,100,MonsterAiId.ID.ROUNDER , AttackId.ID.MAGICEARTH , WeaponId.ID.STONEROD , ArmorId.ID.CHINESE)},

		{MonsterId.ID.MUDMAN , new MonsterParamData(MonsterId.ID.MUDMAN , "mudman" , "ＭＵＤＭＡＮ" , "マッドマン" , ElementalId.ID.EARTH , false , 
			120,110,70,100,MonsterAiId.ID.RANDOM , AttackId.ID.BLOWNORMAL , WeaponId.ID.SHOVEL , ArmorId.ID.EXPLORER)},

		{MonsterId.ID.WONDERFRUIT , new MonsterParamData(MonsterId.ID.WONDERFRUIT , "wonderfruit" , "ＷＮＤＥＲＦＲＵＩＴ" , "ナゾノカジツ" , ElementalId.ID.EARTH , false , 
			110,80,110,110,MonsterAiId.ID.LOITERINGER , AttackId.ID.MAGICEARTH , WeaponId.ID.CARROT , ArmorId.ID.APRON)},

		{MonsterId.ID.CLAYMAN , new MonsterParamData(MonsterId.ID.CLAYMAN , "clayman" , "ＣＬＡＹＭＡＮ" , "ドグウマン" , ElementalId.ID.EARTH , false , 
			120,110,90,110,MonsterAiId.ID.PAWN , AttackId.ID.BLOWNORMAL , WeaponId.ID.SOILBLADE , ArmorId.ID.DWARF)},

		{MonsterId.ID.GIANTROCK , new MonsterParamData(MonsterId.ID.GIANTROCK , "giantrock" , "ＧＩＡＮＴＲＯＣＫ" , "ゴロリ" , ElementalId.ID.EARTH , false , 
			160,160,60,120,MonsterAiId.ID.PAWN , AttackId.ID.BLOWNORMAL , WeaponId.ID.DRILL , ArmorId.ID.IRONARMOR)},

		{MonsterId.ID.DRAKE , new MonsterParamData(MonsterId.ID.DRAKE , "drake" , "ＤＲＡＫＥ" , "ドレイク" , ElementalId.ID.EARTH , false , 
			100,90,110,100,MonsterAiId.ID.TRAVELER , AttackId.ID.EARTHBLADE , WeaponId.ID.DRAGONFLY , ArmorId.ID.HUNTROBE)},

		{MonsterId.ID.WOODENPIECE , new MonsterParamData(MonsterId.ID.WOODENPIECE , "woodenpiece" , "ＷＯＯＤＰＩＥＣＥ" , "ウッドピース" , ElementalId.ID.EARTH , true , 
			100,60,150,110,MonsterAiId.ID.ROUNDER , AttackId.ID.MAGICEARTH , WeaponId.ID.LEAFROD , ArmorId.ID.MILITARY)},

		{MonsterId.ID.GREENMUSH , new MonsterParamData(MonsterId.ID.GREENMUSH , "greenmush" , "ＧＲＥＥＮＭＵＳＨ" , "ゲロキノコ" , ElementalId.ID.EARTH , false , 
			70,100,70,90,MonsterAiId.ID.LOITERINGER , AttackId.ID.BLOWNORMAL , WeaponId.ID.EARTHBOW , ArmorId.ID.RAVER)},

		{MonsterId.ID.RADISHKNIGHT , new MonsterParamData(MonsterId.ID.RADISHKNIGHT , "radishknight" , "ＲＡＤＩＳＨＭＡＮ" , "ダイコンナイト" , ElementalId.ID.EARTH , false , 
			100,90,120,90,MonsterAiId.ID.ROUNDER , AttackId.ID.EARTHBLADE , WeaponId.ID.BROADSWORD , ArmorId.ID.PALADIN)},

		{MonsterId.ID.RUSHLIZARD , new MonsterParamData(MonsterId.ID.RUSHLIZARD , "rushlizard" , "ＲＵＳＨＬＩＺＡＲＤ" , "ハシリトカゲ" , ElementalId.ID.EARTH , false , 
			100,100,80,80,MonsterAiId.ID.LOITERINGER , AttackId.ID.BLOWNORMAL , WeaponId.ID.GREENSCROLL , ArmorId.ID.THIEFROBE)},

		{MonsterId.ID.SANDWORM , new MonsterParamData(MonsterId.ID.SANDWORM , "sandworm" , "ＳＡＮＤＷＯＲＭ" , "サンドウォーム" , ElementalId.ID.EARTH , false , 
			140,90,130,120,MonsterAiId.ID.STALKER , AttackId.ID.SHOCKWAVEEARTH , WeaponId.ID.SHOVEL , ArmorId.ID.DWARF)},

		{MonsterId.ID.GOLEM , new MonsterParamData(MonsterId.ID.GOLEM , "golem" , "ＧＯＬＥＭ" , "ゴーレム" , ElementalId.ID.EARTH , false , 
			130,140,70,110,MonsterAiId.ID.PAWN , AttackId.ID.BLOWNORMAL , WeaponId.ID.WODHAMMER , ArmorId.ID.EXPLORER)},

		{MonsterId.ID.POORSLIME , new MonsterParamData(MonsterId.ID.POORSLIME , "poorslime" , "ＰＯＯＲＳＬＩＭＥ" , "ウンコスライム" , ElementalId.ID.EARTH , false ,
			80,100,70,90,MonsterAiId.ID.RANDOM , AttackId.ID.BLOWNORMAL , WeaponId.ID.ODEN , ArmorId.ID.HEADBAND)},

		{MonsterId.ID.GIANTMUD , new MonsterParamData(MonsterId.ID.GIANTMUD , "giantmud" , "ＧＩＡＮＴＭＵＤ" , "ドロリッチ" , ElementalId.ID.EARTH , false , 
			160,110,70,120,MonsterAiId.ID.PAWN , AttackId.ID.BLOWNORMAL , WeaponId.ID.BRICK , ArmorId.ID.HOCKEY)},

		{MonsterId.ID.SERPENT , new MonsterParamData(MonsterId.ID.SERPENT , "serpent" , "ＳＥＲＰＥＮＴ" , "キラーサーペント" , ElementalId.ID.EARTH , false , 
			100,110,80,90,MonsterAiId.ID.STALKER , AttackId.ID.SLASHNORMAL , WeaponId.ID.SNAKEROD , ArmorId.ID.ARABIAN)},

		{MonsterId.ID.MANEATER , new MonsterParamData(MonsterId.ID.MANEATER , "maneater" , "ＭＡＮＥＡＴＥＲ" , "マンイーター" , ElementalId.ID.EARTH , false , 
			130,80,120,110,MonsterAiId.ID.TRAVELER , AttackId.ID.MAGICEARTH , WeaponId.ID.ROSE , ArmorId.ID.TENGU)},

		{MonsterId.ID.EARSLIME , new MonsterParamData(MonsterId.ID.EARSLIME , "earslime" , "ＥＡＲＳＬＩＭＥ" , "ミミスライム" , ElementalId.ID.LIGHT , false , 
			90,90,90,90,MonsterAiId.ID.ROUNDER , AttackId.ID.BLOWNORMAL , WeaponId.ID.PARASOL , ArmorId.ID.BUNNYGIRL)},

		{MonsterId.ID.HARPY , new MonsterParamData(MonsterId.ID.HARPY , "harpy" , "ＨＡＲＰＹ" , "ハーピィ" , ElementalId.ID.LIGHT , true , 
			100,100,90,90,MonsterAiId.ID.TRAVELER , AttackId.ID.BLOWNORMAL , WeaponId.ID.ANGELROD , ArmorId.ID.TWINTAIL)},

		{MonsterId.ID.UNICORN , new MonsterParamData(MonsterId.ID.UNICORN , "unicorn" , "ＵＮＩＣＯＲＮ" , "ユニコーン" , ElementalId.ID.LIGHT , false , 
			110,110,90,100,MonsterAiId.ID.ROUNDER , AttackId.ID.STINGNORMAL , WeaponId.ID.ORIHALCUM , ArmorId.ID.VESTMENT)},

		{MonsterId.ID.FLYEYE , new MonsterParamData(MonsterId.ID.FLYEYE , "flyeye" , "ＦＬＹＥＹＥ" , "フライアイ" , ElementalId.ID.LIGHT , true , 
			90,70,120,90,MonsterAiId.ID.TRAVELER , AttackId.ID.MAGICLIGHT , WeaponId.ID.TRUMPET , ArmorId.ID.TENGU)},

		{MonsterId.ID.EASTER , new MonsterParamData(MonsterId.ID.EASTER , "easter" , "ＥＡＳＴＥＲ" , "イースター" , ElementalId.ID.LIGHT , false , 
			110,100,110,110,MonsterAiId.ID.PAWN , AttackId.ID.SHOCKWAVENORMAL , WeaponId.ID.SLATE , ArmorId.ID.SAGEROBE)},

		{MonsterId.ID.CHICKEN , new MonsterParamData(MonsterId.ID.CHICKEN , "chicken" , "ＣＨＩＣＫＥＮ" , "コケコッカー" , ElementalId.ID.LIGHT , true , 
			100,100,80,90,MonsterAiId.ID.LOITERINGER , AttackId.ID.BLOWNORMAL , WeaponId.ID.TURKEY , ArmorId.ID.CHICKEN)},

		{MonsterId.ID.KILLERBEE , new MonsterParamData(MonsterId.ID.KILLERBEE , "killerbee" , "ＫＩＬＬＥＲＢＥＥ" , "キラービー" , ElementalId.ID.LIGHT , true , 
			80,110,70,70,MonsterAiId.ID.LOITERINGER , AttackId.ID.STINGNORMAL , WeaponId.ID.TREESPEAR , ArmorId.ID.NINJA)},

		{MonsterId.ID.BUTTERFLY , new MonsterParamData(MonsterId.ID.BUTTERFLY , "butterfly" , "ＢＵＴＴＥＲＦＬＹ" , "アゲハ" , ElementalId.ID.LIGHT , true , 
			70,50,150,90,MonsterAiId.ID.TRAVELER , AttackId.ID.MAGICLIGHT , WeaponId.ID.GOLDCARD , ArmorId.ID.MAID)},

		{MonsterId.ID.SHEEPMAN , new MonsterParamData(MonsterId.ID.SHEEPMAN , "sheepman" , "ＳＨＥＥＰＭＡＮ" , "シープマン" , ElementalId.ID.LIGHT , false , 
			100,100,100,100,MonsterAiId.ID.ROUNDER , AttackId.ID.BLOWNORMAL , WeaponId.ID.ELECKNIFE , ArmorId.ID.WOOL)},

		{MonsterId.ID.WISP , new MonsterParamData(MonsterId.ID.WISP , "wisp" , "ＷＩＳＰ" , "ウィスプ" , ElementalId.ID.LIGHT , true , 
			70,70,140,100,MonsterAiId.ID.TRAVELER , AttackId.ID.MAGICLIGHT , WeaponId.ID.LIGHTORB , ArmorId.ID.SAGEROBE)},

		{MonsterId.ID.GUMBUNNY , new MonsterParamData(MonsterId.ID.GUMBUNNY , "gumbunny" , "ＧＵＭＢＵＮＮＹ" , "ごむまりウサギ" , ElementalId.ID.LIGHT , false , 
			120,80,100,100,MonsterAiId.ID.RANDOM , AttackId.ID.SHOCKWAVENORMAL , WeaponId.ID.BUNNYBALL , ArmorId.ID.BUNNYSUIT)},

		{MonsterId.ID.GOLDPILE , new MonsterParamData(MonsterId.ID.GOLDPILE , "goldpile" , "ＧＯＬＤＰＩＬＥ" , "チクリン" , ElementalId.ID.LIGHT , false , 
			100,130,80,100,MonsterAiId.ID.PAWN , AttackId.ID.STINGNORMAL , WeaponId.ID.PARTISAN , ArmorId.ID.FABULOUS)},

		{MonsterId.ID.GOLDKNIGHT , new MonsterParamData(MonsterId.ID.GOLDKNIGHT , "goldknight" , "ＧＯＬＤＫＮＩＧＨＴ" , "ゴールドナイト" , ElementalId.ID.LIGHT , false , 
			120,90,120,100,MonsterAiId.ID.ROUNDER , AttackId.ID.LIGHTBLADE , WeaponId.ID.EXCALIBUR , ArmorId.ID.PALADIN)},

		{MonsterId.ID.FAIRY , new MonsterParamData(MonsterId.ID.FAIRY , "fairy" , "ＦＡＩＲＹ" , "フェアリー" , ElementalId.ID.LIGHT , true , 
			80,70,130,90,MonsterAiId.ID.ESCAPE , AttackId.ID.MAGICLIGHT , WeaponId.ID.ANGELROD , ArmorId.ID.PRINCESS)},

		{MonsterId.ID.ANGELSLIME , new MonsterParamData(MonsterId.ID.ANGELSLIME , "angelslime" , "ＡＮＧＥＬＳＬＩＭＥ" , "エンジェルスライム" , ElementalId.ID.LIGHT , true , 
			110,80,100,100,MonsterAiId.ID.TRAVELER , AttackId.ID.BLOWNORMAL , WeaponId.ID.ANGELBOW , ArmorId.ID.ANGELWING)},

		{MonsterId.ID.TOTEM , new MonsterParamData(MonsterId.ID.TOTEM , "totem" , "ＴＯＴＥＭ" , "トーテム" , ElementalId.ID.LIGHT , true , 
			110,100,100,110,MonsterAiId.ID.ROUNDER , AttackId.ID.BLOWNORMAL , WeaponId.ID.STAR , ArmorId.ID.HERMIT)},

		{MonsterId.ID.SWORDKEEPER , new MonsterParamData(MonsterId.ID.SWORDKEEPER , "swordkeeper" , "ＳＷＲＤＫＥＥＰＥＲ" , "ソードキーパー" , ElementalId.ID.LIGHT , false , 
			90,140,80,100,MonsterAiId.ID.PAWN , AttackId.ID.SLASHNORMAL , WeaponId.ID.ANCIENTSWORD , ArmorId.ID.SAMURAI)},
		
		{MonsterId.ID.GRIFFON , new MonsterParamData(MonsterId.ID.GRIFFON , "griffon" , "ＧＲＩＦＦＯＮ" , "グリフォン" , ElementalId.ID.LIGHT , true , 
			110,110,100,100,MonsterAiId.ID.TRAVELER , AttackId.ID.BLOWNORMAL , WeaponId.ID.BOOK , ArmorId.ID.ONMYOJI)},

		{MonsterId.ID.WHITEBIRD , new MonsterParamData(MonsterId.ID.WHITEBIRD , "whitebird" , "ＷＨＩＴＥＢＩＲＤ" , "ホワイトバード" , ElementalId.ID.LIGHT , true , 
			90,100,80,90,MonsterAiId.ID.LOITERINGER , AttackId.ID.BLOWNORMAL , WeaponId.ID.LIGHTBOW , ArmorId.ID.MINSTREL)},

		{MonsterId.ID.CHICKKNIGHT , new MonsterParamData(MonsterId.ID.CHICKKNIGHT , "chickknight" , "ＣＨＩＣＫＮＩＧＨＴ" , "チキンナイト" , ElementalId.ID.LIGHT , false , 
			100,110,70,90,MonsterAiId.ID.ROUNDER , AttackId.ID.SLASHNORMAL , WeaponId.ID.DUCK , ArmorId.ID.CHICKEN)},

		{MonsterId.ID.PENEM , new MonsterParamData(MonsterId.ID.PENEM , "penem" , "ＰＥＮＥＭ" , "ペネム" , ElementalId.ID.LIGHT , true , 
			100,110,90,80,MonsterAiId.ID.TRAVELER , AttackId.ID.BLOWNORMAL , WeaponId.ID.CROSS , ArmorId.ID.ANGELWING)},

		{MonsterId.ID.CYCLOPS , new MonsterParamData(MonsterId.ID.CYCLOPS , "cyclops" , "ＣＹＣＬＯＰＳ" , "サイクロプス" , ElementalId.ID.LIGHT , false , 
			130,90,130,110,MonsterAiId.ID.ROUNDER , AttackId.ID.MAGICLIGHT , WeaponId.ID.LIGHTSABER , ArmorId.ID.WOOL)},

		{MonsterId.ID.SKYDRAGON , new MonsterParamData(MonsterId.ID.SKYDRAGON , "skydragon" , "ＳＫＹＤＲＡＧＯＮ" , "スカイドラゴン" , ElementalId.ID.LIGHT , true , 
			130,110,90,110,MonsterAiId.ID.LOITERINGER , AttackId.ID.BLOWNORMAL , WeaponId.ID.LONGSWORD , ArmorId.ID.HERMIT)},

		{MonsterId.ID.ELEPHANT , new MonsterParamData(MonsterId.ID.ELEPHANT , "elephant" , "ＥＬＥＰＨＡＮＴ" , "ナウマンゾウ" , ElementalId.ID.LIGHT , false , 
			140,150,80,120,MonsterAiId.ID.PAWN , AttackId.ID.BLOWNORMAL , WeaponId.ID.BIGHAMMER , ArmorId.ID.SUMO)},

		{MonsterId.ID.BAT , new MonsterParamData(MonsterId.ID.BAT , "bat" , "ＢＡＴ" , "バット" , ElementalId.ID.DARK , true , 
			80,80,80,90,MonsterAiId.ID.LOITERINGER , AttackId.ID.BLOWNORMAL , WeaponId.ID.SHURIKEN , ArmorId.ID.NINJA)},

		{MonsterId.ID.SKULLBUG , new MonsterParamData(MonsterId.ID.SKULLBUG , "skullbug" , "ＳＫＵＬＬＢＵＧ" , "ドクロムシ" , ElementalId.ID.DARK , false , 
			80,110,90,100,MonsterAiId.ID.ROUNDER , AttackId.ID.BLOWNORMAL , WeaponId.ID.SKULL , ArmorId.ID.HOCKEY)},

		{MonsterId.ID.SKELETON , new MonsterParamData(MonsterId.ID.SKELETON , "skeleton" , "ＳＫＥＬＥＴＯＮ" , "スケルトン" , ElementalId.ID.DARK , false , 
			110,100,70,100,MonsterAiId.ID.TRAVELER , AttackId.ID.BLOWNORMAL , WeaponId.ID.BONEROD , ArmorId.ID.BONESUIT)},

		{MonsterId.ID.BLACKBUS , new MonsterParamData(MonsterId.ID.BLACKBUS , "blackbus" , "ＢＬＡＣＫＢＵＳ" , "ブラックバス" , ElementalId.ID.DARK , false , 
			80,100,80,90,MonsterAiId.ID.LOOKER , AttackId.ID.BLOWNORMAL , WeaponId.ID.BLACKROD , ArmorId.ID.GAMBLER)},

		{MonsterId.ID.GHOSTKNIGHT , new MonsterParamData(MonsterId.ID.GHOSTKNIGHT , "ghostknight" , "ＧＨＳＴＫＮＩＧＨＴ" , "ゴーストナイト" , ElementalId.ID.DARK , true , 
			90,90,120,100,MonsterAiId.ID.ROUNDER , AttackId.ID.DARKBLADE , WeaponId.ID.SICKLE , ArmorId.ID.PRIESTESS)},

		{MonsterId.ID.MINIDEVIL , new MonsterParamData(MonsterId.ID.MINIDEVIL , "minidevil" , "ＭＩＮＩＤＥＶＩＬ" , "ミニデビル" , ElementalId.ID.DARK , true , 
			90,80,110,90,MonsterAiId.ID.STALKER , AttackId.ID.MAGICDARK , WeaponId.ID.BIGKNIFE , ArmorId.ID.SUCCUBUS)},

		{MonsterId.ID.NECROMANCER , new MonsterParamData(MonsterId.ID.NECROMANCER , "necromancer" , "ＮＥＣＲＯＭＡＮＣＲ" , "ネクロマンサー" , ElementalId.ID.DARK , false , 
			90,60,150,90,MonsterAiId.ID.LOOKER , AttackId.ID.MAGICDARK , WeaponId.ID.DARKORB , ArmorId.ID.MAGICROBE)},

		{MonsterId.ID.BLACKMUSH , new MonsterParamData(MonsterId.ID.BLACKMUSH , "blackmush" , "ＢＬＡＣＫＭＵＳＨ" , "ブラックマッシュ" , ElementalId.ID.DARK , false , 
			80,100,80,80,MonsterAiId.ID.LOITERINGER , AttackId.ID.BLOWNORMAL , WeaponId.ID.DARKBOW , ArmorId.ID.SILKHAT)},

		{MonsterId.ID.BADSLIME , new MonsterParamData(MonsterId.ID.BADSLIME , "badslime" , "ＢＡＤＳＬＩＭＥ" , "スライムゲス" , ElementalId.ID.DARK , false , 
			110,90,110,100,MonsterAiId.ID.RANDOM , AttackId.ID.SHOCKWAVENORMAL , WeaponId.ID.STUNGUN , ArmorId.ID.WASHCLOTH)},

		{MonsterId.ID.EYEMAN , new MonsterParamData(MonsterId.ID.EYEMAN , "eyeman" , "ＥＹＥＭＡＮ" , "メダマン" , ElementalId.ID.DARK , false , 
			80,80,80,80,MonsterAiId.ID.LOITERINGER , AttackId.ID.BLOWNORMAL , WeaponId.ID.EYEBALL , ArmorId.ID.BUNNYGIRL)},

		{MonsterId.ID.GHOST , new MonsterParamData(MonsterId.ID.GHOST , "ghost" , "ＧＨＯＳＴ" , "ゴースト" , ElementalId.ID.DARK , true , 
			90,90,120,100,MonsterAiId.ID.RANDOM , AttackId.ID.MAGICDARK , WeaponId.ID.BROOM , ArmorId.ID.GHOSTROBE)},

		{MonsterId.ID.POISONSLIME , new MonsterParamData(MonsterId.ID.POISONSLIME , "poisonslime" , "ＰＯＩＳＮＳＬＩＭＥ" , "ポイズンスライム" , ElementalId.ID.DARK , false ,
			80,80,130,100,MonsterAiId.ID.PAWN , AttackId.ID.SHOCKWAVENORMAL , WeaponId.ID.BLACKDICE , ArmorId.ID.BLACKROBE)},

		{MonsterId.ID.SKULLKNIGHT , new MonsterParamData(MonsterId.ID.SKULLKNIGHT , "skullknight" , "ＳＫＵＬＫＮＩＧＨＴ" , "スカルナイト" , ElementalId.ID.DARK , false , 
			120,90,110,100,MonsterAiId.ID.STALKER , AttackId.ID.DARKBLADE , WeaponId.ID.CUTLASS , ArmorId.ID.BONESUIT)},

		{MonsterId.ID.VAMPIRE , new MonsterParamData(MonsterId.ID.VAMPIRE , "vampire" , "ＶＡＭＰＩＲＥ" , "バンパイア" , ElementalId.ID.DARK , false , 
			100,110,90,100,MonsterAiId.ID.TRAVELER , AttackId.ID.SLASHNORMAL , WeaponId.ID.HULBERT , ArmorId.ID.VAMPIRE)},

		{MonsterId.ID.MUMMY , new MonsterParamData(MonsterId.ID.MUMMY , "mummy" , "ＭＵＭＭＹ" , "マミー" , ElementalId.ID.DARK , false , 
			130,100,70,110,MonsterAiId.ID.RANDOM , AttackId.ID.BLOWNORMAL , WeaponId.ID.GODROD , ArmorId.ID.VAMPIRE)},

		{MonsterId.ID.PUMPKINHEAD , new MonsterParamData(MonsterId.ID.PUMPKINHEAD , "pumpkinhead" , "ＰＭＰＫＩＮＨＥＡＤ" , "パンプキンヘッド" , ElementalId.ID.DARK , true , 
			90,70,120,90,MonsterAiId.ID.ROUNDER , AttackId.ID.MAGICDARK , WeaponId.ID.EARTHORB , ArmorId.ID.PUMPKIN)},

		{MonsterId.ID.ZOMBIE , new MonsterParamData(MonsterId.ID.ZOMBIE , "zombie" , "ＺＯＭＢＩＥ" , "ゾンビ" , ElementalId.ID.DARK , false , 
			140,90,70,110,MonsterAiId.ID.RANDOM , AttackId.ID.BLOWNORMAL , WeaponId.ID.STUPA , ArmorId.ID.GHOSTROBE)},

		{MonsterId.ID.SKULLDRAGON , new MonsterParamData(MonsterId.ID.SKULLDRAGON , "skulldragon" , "ＳＫＵＬＤＲＡＧＯＮ" , "スカルドラゴン" , ElementalId.ID.DARK , true , 
			80,130,70,90,MonsterAiId.ID.LOITERINGER , AttackId.ID.BLOWNORMAL , WeaponId.ID.BONESPEAR , ArmorId.ID.DEATHROBE)},

		{MonsterId.ID.ARCDAEMON , new MonsterParamData(MonsterId.ID.ARCDAEMON , "arcdaemon" , "ＡＲＣＤＡＥＭＯＮ" , "アークデーモン" , ElementalId.ID.DARK , false , 
			100,120,80,110,MonsterAiId.ID.STALKER , AttackId.ID.STINGNORMAL , WeaponId.ID.BIGFORK , ArmorId.ID.DEVILHORN)},

		{MonsterId.ID.AHRIMAN , new MonsterParamData(MonsterId.ID.AHRIMAN , "ahriman" , "ＡＨＲＩＭＡＮ" , "アーリマン" , ElementalId.ID.DARK , true , 
			90,80,130,90,MonsterAiId.ID.STALKER , AttackId.ID.MAGICDARK , WeaponId.ID.DEVILROD , ArmorId.ID.BLACKROBE)},

		{MonsterId.ID.DARKKNIGHT , new MonsterParamData(MonsterId.ID.DARKKNIGHT , "darkknight" , "ＤＡＲＫＫＮＩＧＨＴ" , "ダークナイト" , ElementalId.ID.DARK , false , 
			100,100,120,100,MonsterAiId.ID.TRAVELER , AttackId.ID.DARKBLADE , WeaponId.ID.DARKSWORD , ArmorId.ID.DARKARMOR)},

		{MonsterId.ID.VENOMSLIME , new MonsterParamData(MonsterId.ID.VENOMSLIME , "venomslime" , "ＶＥＮＯＭＳＬＩＭＥ" , "ベノムスライム" , ElementalId.ID.DARK , false , 
			140,80,130,110,MonsterAiId.ID.RANDOM , AttackId.ID.MAGICDARK , WeaponId.ID.DEVILROCK , ArmorId.ID.SILKHAT)},

		{MonsterId.ID.BEELZEBUB , new MonsterParamData(MonsterId.ID.BEELZEBUB , "beelzebub" , "ＢＥＥＬＺＥＢＵＢ" , "ベルゼブブ" , ElementalId.ID.DARK , true , 
			80,100,70,70,MonsterAiId.ID.LOITERINGER , AttackId.ID.BLOWNORMAL , WeaponId.ID.ASSASSINS , ArmorId.ID.PRISONER)},

		{MonsterId.ID.SATAN , new MonsterParamData(MonsterId.ID.SATAN , "satan" , "ＳＡＴＡＮ" , "サタン" , ElementalId.ID.DARK , true , 
			110,140,100,100,MonsterAiId.ID.PAWN , AttackId.ID.STINGNORMAL , WeaponId.ID.SPEAR , ArmorId.ID.DEVILHORN)},

		{MonsterId.ID.DEATH , new MonsterParamData(MonsterId.ID.DEATH , "death" , "ＤＥＡＴＨ" , "死神" , ElementalId.ID.DARK , true , 
			80,80,120,90,MonsterAiId.ID.STALKER , AttackId.ID.DARKBLADE , WeaponId.ID.SCYTHE , ArmorId.ID.DEATHROBE)},

		{MonsterId.ID.LAMIA , new MonsterParamData(MonsterId.ID.LAMIA , "lamia" , "ＬＡＭＩＡ" , "ラミア" , ElementalId.ID.DARK , false , 
			100,70,140,100,MonsterAiId.ID.LOITERINGER , AttackId.ID.MAGICDARK , WeaponId.ID.STAFF , ArmorId.ID.PROPHET)},

		{MonsterId.ID.BALLOONGHOST , new MonsterParamData(MonsterId.ID.BALLOONGHOST , "balloonghost" , "ＢＡＬＯＮＧＨＯＳＴ" , "バルーンゴースト" , ElementalId.ID.DARK , true , 
			130,70,100,110,MonsterAiId.ID.ROUNDER , AttackId.ID.MAGICDARK , WeaponId.ID.MOONROD , ArmorId.ID.CLOWN)},

		{MonsterId.ID.DEVILSOLDIER , new MonsterParamData(MonsterId.ID.DEVILSOLDIER , "devilsoldier" , "ＤＶＬＳＯＬＤＩＥＲ" , "デビルソルジャー" , ElementalId.ID.DARK , false , 
			100,100,120,110,MonsterAiId.ID.STALKER , AttackId.ID.DARKBLADE , WeaponId.ID.POLESWORD , ArmorId.ID.DARKARMOR)},

		{MonsterId.ID.ROADRUNNER , new MonsterParamData(MonsterId.ID.ROADRUNNER , "roadrunner" , "ＲＯＡＤＲＵＮＮＥＲ" , "ロードランナー" , ElementalId.ID.NORMAL , false , 
			110,100,80,80,MonsterAiId.ID.ESCAPE , AttackId.ID.BLOWNORMAL , WeaponId.ID.TRUMP , ArmorId.ID.CATEAR)},

		{MonsterId.ID.MIMIC , new MonsterParamData(MonsterId.ID.MIMIC , "mimic" , "ＭＩＭＩＣ" , "ミミック" , ElementalId.ID.NORMAL , false , 
			100,150,100,100,MonsterAiId.ID.LOOKER , AttackId.ID.BLOWNORMAL , WeaponId.ID.GOLDDICE , ArmorId.ID.HEROARMOR)},

		{MonsterId.ID.PUDDINGSLIME , new MonsterParamData(MonsterId.ID.PUDDINGSLIME , "puddingslime" , "ＰＵＤＤＩＮＧ" , "プリンスライム" , ElementalId.ID.NORMAL , false , 
			140,80,80,90,MonsterAiId.ID.TRAVELER , AttackId.ID.BLOWNORMAL , WeaponId.ID.CANDY , ArmorId.ID.COCK)},

		{MonsterId.ID.CHAMELEON , new MonsterParamData(MonsterId.ID.CHAMELEON , "chameleon" , "ＣＨＡＭＥＬＥＯＮ" , "カメリーオ" , ElementalId.ID.NORMAL , false , 
			70,80,100,90,MonsterAiId.ID.BOSS_CHAMELEON , AttackId.ID.BLOWNORMAL , WeaponId.ID.BRANCH , ArmorId.ID.RIDERSUIT)},	// ボス敵

		{MonsterId.ID.WEREWOLF , new MonsterParamData(MonsterId.ID.WEREWOLF , "werewolf" , "ＷＥＲＥＷＯＬＦ" , "ワーウルフ" , ElementalId.ID.NORMAL , false , 
			100,100,80,80,MonsterAiId.ID.BOSS_WEREWOLF , AttackId.ID.SLASHNORMAL , WeaponId.ID.IRONCLAW , ArmorId.ID.TIGERMASK)},	// ボス敵

		{MonsterId.ID.CACTUSKING , new MonsterParamData(MonsterId.ID.CACTUSKING , "cactusking" , "ＣＡＣＴＵＳＫＩＮＧ" , "サボキング" , ElementalId.ID.EARTH , false , 
			140,100,100,90,MonsterAiId.ID.BOSS_CACTUSKING , AttackId.ID.STINGNORMAL , WeaponId.ID.CACTUS , ArmorId.ID.PUMPKIN)},	// ボス敵

		{MonsterId.ID.MOLER , new MonsterParamData(MonsterId.ID.MOLER , "moler" , "ＭＯＬＥＲ" , "モグタン" , ElementalId.ID.NORMAL , false , 
			100,100,100,80,MonsterAiId.ID.BOSS_MOLER , AttackId.ID.BLOWNORMAL , WeaponId.ID.PICKAXE , ArmorId.ID.MOLE)},	// ボス敵

		{MonsterId.ID.CLIONE , new MonsterParamData(MonsterId.ID.CLIONE , "clione" , "ＣＬＩＯＮＥ" , "クリオネイア" , ElementalId.ID.WATER , true , 
			90,80,120,70,MonsterAiId.ID.BOSS_CLIONE , AttackId.ID.BLOWNORMAL , WeaponId.ID.CARVINGKNIFE , ArmorId.ID.SQUIDRESS)},	// ボス敵

		{MonsterId.ID.ANUBIS , new MonsterParamData(MonsterId.ID.ANUBIS , "anubis" , "ＡＮＵＢＩＳ" , "アヌビス" , ElementalId.ID.LIGHT , true , 
			110,100,110,80,MonsterAiId.ID.BOSS_ANUBIS , AttackId.ID.BLOWNORMAL , WeaponId.ID.MONKSTAFF , ArmorId.ID.PRIEST)},	// ボス敵

		{MonsterId.ID.CERBERUS , new MonsterParamData(MonsterId.ID.CERBERUS , "cerberus" , "ＣＥＲＢＥＲＵＳ" , "ケルベロス" , ElementalId.ID.FIRE , false , 
			130,110,110,70,MonsterAiId.ID.BOSS_CERBERUS , AttackId.ID.SLASHNORMAL , WeaponId.ID.FLAMBERGE , ArmorId.ID.SOLDIER)},	// ボス敵

		{MonsterId.ID.LUCIFER , new MonsterParamData(MonsterId.ID.LUCIFER , "lucifer" , "ＬＵＣＩＦＥＲ" , "ルシファー" , ElementalId.ID.DARK , true , 
			140,100,130,80,MonsterAiId.ID.BOSS_LUCIFER , AttackId.ID.BLOWNORMAL , WeaponId.ID.BLACKROD , ArmorId.ID.DEVILMAN)},	// ボス敵
	};

	/// <summary>
	/// Returns the record stored for id in PARAM_MAP. For example, GetParam(MonsterId.ID.RAT)
	/// yields the RAT entry, whose integers are 70, 70, 60 and 100, with ElementalId NORMAL and
	/// MonsterAiId TRAVELER. GetParam(MonsterId.ID.LUCIFER) yields the entry carrying BOSS_LUCIFER.
	/// MonsterId.ID is an enum, so a value cast from an integer that names no member has no key in
	/// the map and also reaches the fallback below.
	/// </summary>
	public static MonsterParamData GetParam (MonsterId.ID id){
		// This check keeps the indexer from throwing KeyNotFoundException for ids that have no
		// entry. Without it, such an id would crash the caller instead of returning the default
		// record. ContainsKey and the indexer that follows each do their own hash lookup on the
		// enum key.
		if (PARAM_MAP.ContainsKey (id)){
			// This branch runs for every id present in the initializer, including ZERO, so
			// GetParam(MonsterId.ID.ZERO) returns here rather than through the fallback. Entries
			// whose AI id has the BOSS_ prefix also return here, exactly like ordinary ones,
			// because the lookup treats them no differently.
			return PARAM_MAP [id];
		}
		// Fallback for any id not in the map. It returns the ZERO entry: ElementalId NORMAL, flag
		// false, all four integers 100, MonsterAiId PAWN, and ZERO for attack, weapon and armor.
		// This line depends on the ZERO key staying in the initializer. If that entry were
		// removed, the fallback itself would throw KeyNotFoundException. Callers receive the same
		// ZERO record for every unknown id.
		return PARAM_MAP [ (MonsterId.ID.ZERO)];
	}

}
