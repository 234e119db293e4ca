/// <summary>
/// Identifies field buildings, names their rebuilt .xml files, and converts between building and
/// dungeon IDs. ConvertDungeon2BuildingId inverts ConvertBuilding2DungeonId by scanning buildings
/// in enum order, so the inverse follows any change to the forward switch without a second table.
/// </summary>
public class BuildingId
{
	//建物ID
	public enum ID{
		CASTLE,			//ルチフェルの城
		BLACKSMITH,		//鍛冶屋
		TUTORIAL,		//練習場
		PLAIN,			//平原
		FOREST,			//森林
		CAVE,			//洞窟
		WATERWAY,		//水路
		TEMPLE,			//神殿
		VOLCANO,		//火山
		LUCIFER_PALACE,	//ルチフェルの宮殿
		ENDLESS,		//＊
		NUM,
	};

	//再構築建物の.xmlファイル名を取得
	public static string GetBuildingFileName(ID id){
		switch(id){
		case ID.CASTLE:
			return "castle";
		case ID.BLACKSMITH:
			return "blacksmith";
		case ID.TUTORIAL:
			return "tutorial";
		case ID.PLAIN:
			return "plain";
		case ID.FOREST:
			return "forest";
		case ID.CAVE:
			return "cave";
		case ID.WATERWAY:
			return "waterway";
		case ID.TEMPLE:
			return "temple";
		case ID.VOLCANO:
			return "volcano";
		case ID.LUCIFER_PALACE:
			return "lucifer_palace";
		case ID.ENDLESS:
			return "endless";
		// Out-of-range values fall back to the plain file.
		default:
			return "plain";
		}
	}

	//フィールドの建物IDからダンジョンの建物IDに変換
	public static DungeonId.ID ConvertBuilding2DungeonId(ID id){
		switch(id){
		case ID.TUTORIAL:
			return DungeonId.ID.TUTORIAL;
		case ID.PLAIN:
			return DungeonId.ID.PLAIN;
		case ID.FOREST:
			return DungeonId.ID.FOREST;
		case ID.CAVE:
			return DungeonId.ID.CAVE;
		case ID.WATERWAY:
			return DungeonId.ID.WATERWAY;
		case ID.TEMPLE:
			return DungeonId.ID.TEMPLE;
		case ID.VOLCANO:
			return DungeonId.ID.VOLCANO;
		case ID.LUCIFER_PALACE:
			return DungeonId.ID.LUCIFER_PALACE;
		case ID.ENDLESS:
			return DungeonId.ID.ENDLESS;
		// CASTLE and BLACKSMITH have no dungeon and map to ZERO.
		default:
			return DungeonId.ID.ZERO;
		}
	}

	//ダンジョンIDからフィールドの建物IDに変換
	public static ID ConvertDungeon2BuildingId(DungeonId.ID id){
		// The first match wins, so passing ZERO returns CASTLE at i=0 because CASTLE maps to ZERO.
		for(int i=0; i<(int)ID.NUM; i++){
			ID building = (ID)i;
			if(ConvertBuilding2DungeonId(building) == id){
				return building;
			}
		}
		// Reached only for dungeons no building maps to, such as RANDOM or NUM.
		return ID.CASTLE;
	}
}
