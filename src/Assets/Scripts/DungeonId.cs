public class DungeonId
{
	//ダンジョンID (IDとCSVのIDがリンクするので変更しないこと)
	public enum ID{
		ZERO,

		ENDLESS,		//＊
		/// <summary>
		/// RANDOM has no building, so converting it to a building yields CASTLE.
		/// </summary>
		RANDOM,			//（未使用）ランダム
		TUTORIAL,		//練習場
		PLAIN,			//平原
		FOREST,			//森林
		CAVE,			//洞窟
		WATERWAY,		//水路
		TEMPLE,			//神殿
		VOLCANO,		//火山
		LUCIFER_PALACE,	//ルチフェルの宮殿

		NUM,
	};
}
