/// <summary>
/// Trap identifiers. GetFileName maps each real trap to its lowercase file name, and ZERO, NUM or
/// any other value to "zero", so every value yields a non-empty name.
/// </summary>
public class TrapId
{
    public enum ID
    {
        ZERO = 0,

        COIN,
        COINS,
        MEAT,
        CAKE,
        WEAPON,
        ARMOR,
        RING,
        ITEM,

        NUM
    };

    public static string GetFileName(ID id)
    {
        switch (id)
        {
            case ID.COIN: return "coin";
            case ID.COINS: return "coins";
            case ID.MEAT: return "meat";
            case ID.CAKE: return "cake";
            case ID.WEAPON: return "weapon";
            case ID.ARMOR: return "armor";
            case ID.RING: return "ring";
            case ID.ITEM: return "item";
            default: return "zero";
        }
    }
};
