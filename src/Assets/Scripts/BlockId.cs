/// <summary>
/// Lists the block kinds of a room grid and builds a resource file name from a floor type and a
/// block kind.
/// </summary>
public class BlockId
{
	//ブロックID
	public enum ID{
		ZERO,		//設定なし
		BLOCK,		//通常地形
		STAIRS,		//階段
		POISON,		//毒沼
		WILDERNESS,	//荒れ地
		WALLFULL,	//壁
		WALLHALF,	//壁（衝突判定なし）
		WALLTHROUGH,//壁（上に登れる）
		WALLEDGE,	//壁（上に登れ、端にいる場合は落下する）
	};

	//IDから、ブロックのファイル名を取得
	public static string GetFileName(FloorTypeId.ID field, ID block){
		// The floor type gives the prefix and the block kind the suffix, e.g. FOREST with WALLHALF
		// gives "forest_wallhalf".
		string fileName = FloorTypeId.GetFloorTypeFileName(field);
		switch(block){
		case ID.BLOCK:
			return fileName + "_block";
		case ID.STAIRS:
			return fileName + "_stairs";
		case ID.POISON:
			return fileName + "_poison";
		case ID.WILDERNESS:
			return fileName + "_wilderness";
		case ID.WALLFULL:
			return fileName + "_wallfull";
		case ID.WALLHALF:
			return fileName + "_wallhalf";
		case ID.WALLTHROUGH:
			return fileName + "_wallthrough";
		case ID.WALLEDGE:
			return fileName + "_walledge";
		// ZERO and unlisted values return an empty string rather than a prefixed name.
		case ID.ZERO:
		default:
			return string.Empty;
		}
	}
}
