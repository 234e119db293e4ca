/// <summary>
/// Monster AI identifiers. GetRandomAiId passes PAWN and NUM as its bounds, so the boss entries,
/// which lie between them, are in the random range too, while ZERO is below it.
/// </summary>
public class MonsterAiId
{
    public enum ID
    {
        ZERO = 0,

        PAWN,
        LOOKER,
        ROUNDER,
        TRAVELER,
        STALKER,
        ESCAPE,

        LOITERINGER,
        LOITERING_L,
        LOITERING_R,

        RANDOM,

        BOSS_CHAMELEON,
        BOSS_WEREWOLF,
        BOSS_CACTUSKING,
        BOSS_MOLER,
        BOSS_CLIONE,
        BOSS_ANUBIS,
        BOSS_CERBERUS,
        BOSS_LUCIFER,

        NUM
    };

    public static MonsterAiId.ID GetRandomAiId()
    {
        return (ID)RandomManager.Instance.GetIntRand((int)ID.PAWN, (int)ID.NUM);
    }
};
