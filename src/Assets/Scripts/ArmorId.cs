using UnityEngine;

public class ArmorId
{
	//アーマーのIDリスト
	public enum ID{
		/// <summary>
		/// ZERO is 0 and sits below HEROARMOR, where the random draws start, so it is kept out of
		/// them.
		/// </summary>
		ZERO,
		HEROARMOR,		//冒険者
		THIEFROBE,		//盗賊
		BATLEARMR,		//戦士
		SHOGUN,			//将軍
		HUNTROBE,		//狩人
		MAGICROBE,		//魔導士
		FABULOUS,
		GUNMAN,
		VESTMENT,
		NINJA,			//忍者
		FIGHTSUIT,		//格闘家
		VAMPIRE,		//吸血鬼
		SAMURAI,		//侍
		DEATHROBE,		//死神
		GAMBLER,		//いかさまギャンブラー
		CLOWN,			//ピエロ
		HARDARMOR,		//かたいひと
		BUNNYGIRL,		//うさぎ娘
		WILDPANTS,		//ワイルド
		MAID,			//メイド
		MILITARY,
		WOLFMAN,		//人狼
		SAGEROBE,		//賢者
		ACADEMIC,		//研究者
		HERMIT,			//仙人
		MINSTREL,		//詩人
		CATEAR,			//猫耳
		AFRO,
		SILKHAT,		//紳士
		DRAGOON,		//竜騎士
		KAPPA,			//河童
		MOLE,			//モグラ
		ANGELWING,		//天使
		DEVILHORN,		//悪魔
		ARABIAN,
		PIRATE,			//海賊
		DWARF,			//ドワーフ
		PALADIN,		//聖騎士
		DARKARMOR,		//暗黒騎士
		ROBOT,			//戦闘用ロボット
		GEOMANCER,
		PRIMITIVE,		//原始人
		PRINCESS,		//姫
		GHOSTROBE,		//亡霊
		RIDERSUIT,		//バイクスーツ
		HEADBAND,		//ハチマキ
		BLACKROBE,		//黒騎士
		RAVER,
		EXPLORER,
		PROPHET,		//預言者
		PRIESTESS,		//大神官
		ALIEN,			//宇宙人
		TROOPER,		//トルーパー
		APRON,			//エプロン
		HORNROBE,		//剣豪
		ONMYOJI,		//陰陽師
		RIBBON,			//白雪姫
		FROGSUIT,		//カエル人間
		SQUIDRESS,		//イカ娘
		LEAF,			//若葉
		COCK,			//おにいさん
		STRAWHAT,		//麦わら
		TIGERMASK,		//虎
		TONOSAMA,		//殿様
		TWINTAIL,		//ドリル
		HOCKEY,			//アイスホッケー
		SUCCUBUS,		//サキュバス
		LIONSUIT,		//獅子
		CHICKEN,
		TENGU,			//天狗
		WOOL,			//ウール
		WASHCLOTH,
		PRIEST,			//神父
		RAINCOAT,		//雨男
		BALLERINA,		//バレリーナ
		SUMO,
		PUMPKIN,		//かぼちゃ
		OGREPANTS,
		MERMAID,		//人魚
		SOLDIER,		//兵士
		BUNNYSUIT,		//バニースーツ
		BONESUIT,		//骨の戦士
		PRISONER,		//囚人
		SUPERMAN,
		IRONARMOR,		//鎧
		CHINESE,
		DEVILMAN,		//デビルマン
		/// <summary>
		/// NUM must stay last: both random pickers use it as the upper bound. Here DEVILMAN is 87
		/// and NUM is 88, so new armors go just above NUM.
		/// </summary>
		NUM,
	};

	//ランダムなアーマーIDを取得
	public static ArmorId.ID GetRandomArmor(){
		// 出現IDは暫定1～87
		return (ID)RandomManager.Instance.GetIntRand((int)ID.HEROARMOR, (int)ID.NUM);
	}

	//ランダムなアーマーIDを取得(Seed)
	public static ArmorId.ID GetRandomArmorBySeed(int seed){
		// 出現IDは暫定1～87
		return (ID)RandomManager.Instance.GetIntRandBySeed((int)ID.HEROARMOR, (int)ID.NUM,seed);
	}
}
