/// <summary>
/// Weapon gacha kinds: ZERO, NORMAL, five elements and LUCIFER, with no NUM member.
/// </summary>
public class WeaponGachaId
{
    public enum ID
    {
        ZERO = 0,

        NORMAL,

        FIRE,
        WATER,
        EARTH,
        LIGHT,
        DARK,

        LUCIFER,
    };
}
