/// <summary>
/// Seven weapon types starting from SWORD at zero, with no ZERO or NUM member.
/// </summary>
public class WeaponTypeId
{
    public enum ID
    {
        SWORD = 0,
        KNIFE,
        HAMMER,
        SPEAR,
        BOW,
        WAND,
        DICE,
    };
};
