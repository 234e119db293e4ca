/// <summary>
/// Enumerates gacha kinds as plain values, with no attached logic.
/// </summary>
public class ArmorGachaId
{
	//ガチャの種類
	public enum ID{
		ZERO,
		NORMAL,
		FIRE,
		WATER,
		EARTH,
		LIGHT,
		DARK,
		LUCIFER,
	};
}
