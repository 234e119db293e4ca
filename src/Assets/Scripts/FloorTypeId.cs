using UnityEngine;

public class FloorTypeId
{
	//フィールド前景ID（背景IDはバックグラウンド用のプレハブに直接設定）
	public enum ID{
		ZERO,
		PLAIN,		//（プレハブ化しているため未使用）平原
		FOREST,		//森林
		CAVE,		//洞窟
		WATERWAY,	//水路
		TEMPLE,		//神殿
		VOLCANO,	//火山
		LUCIFER,	//城
		NUM,
	};

	//フィールドIDに対応するファイル名を取得
	public static string GetFloorTypeFileName(FloorTypeId.ID id){
		// ZERO, PLAIN and NUM all fall back to "plain".
		switch(id){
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
		case ID.LUCIFER:
			return "lucifer";
		default:
			return "plain";
		}
	}

	//フィールドIDに対応する背景色を取得
	public static Color GetBackgroundColor(FloorTypeId.ID id){
		// Three-component Unity colors, so alpha is 1. The default matches PLAIN.
		switch(id){
		case ID.PLAIN:
			return new Color(0.2f, 0.2f, 0.2f);
		case ID.FOREST:
			return new Color(0.2f, 0.3f, 0.2f);
		case ID.CAVE:
			return new Color(0.05f, 0.05f, 0.05f);
		case ID.WATERWAY:
			return new Color(0.0f, 0.25f, 0.5f);
		case ID.TEMPLE:
			return new Color(0.5f, 0.5f, 0.5f);
		case ID.VOLCANO:
			return new Color(0.3f, 0.2f, 0.2f);
		case ID.LUCIFER:
			return new Color(0.05f, 0.05f, 0.05f);
		default:
			return new Color(0.2f, 0.2f, 0.2f);
		}
	}
}
