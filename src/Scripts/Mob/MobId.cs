/// <summary>
/// Mob identifiers; GetFileName gives file names for KING and OWNER, and an empty string for ZERO,
/// NUM or any other value.
/// </summary>
public class MobId
{
    public enum ID
    {
        ZERO = 0,

        KING,
        OWNER,
        NUM
    };

    public static string GetFileName(ID id)
    {
        switch (id)
        {
            case ID.KING: return "king";
            case ID.OWNER: return "smith";
            default: return string.Empty;
        }
    }
};
