/// <summary>
/// Ring identifiers. GetRandomRing draws between POWERRING and NUM, so every ring type is in range
/// while ZERO stays out; new rings belong before NUM.
/// </summary>
public class RingId
{
    public enum ID
    {
        ZERO = 0,

        POWERRING,
        GUARDRING,
        MAGICRING,
        BLESSRING,

        GOLDRING,
        LIFERING,
        STAMINRING,
        BLOODRING,

        THIEFRING,
        POISNRING,
        WINGRING,
        MONKRING,

        SAGERING,
        BRAVERING,

        FIRERING,
        WATERRING,
        EARTHRING,
        LIGHTRING,
        DARKRING,

        NUM
    };

    public static ID GetRandomRing()
    {
        return (ID)RandomManager.Instance.GetIntRand((int)ID.POWERRING, (int)ID.NUM);
    }
};
