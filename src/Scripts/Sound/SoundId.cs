/*
 * Sound effect, music and jingle identifiers mapped to asset paths under a Sounds folder. The enum
 * is grouped by use, with music and the jingle after every effect, and NUM last. GetResourcePath
 * has a case for each named value except SE_ZERO and NUM, which fall to an empty string. Adding a
 * sound therefore needs both an enum member placed before NUM and a matching case in the switch.
 */
using UnityEngine;

public class SoundId
{
    public enum ID
    {
        /// <summary>
        /// Has no path; GetResourcePath returns an empty string for it.
        /// </summary>
        SE_ZERO = 0,

        //System Sound
        SE_BUTTON,
        SE_CANCEL,
        SE_NG,
        SE_STAIRS,
        SE_STEP,

        // Action
        SE_PLAYER_TURN,
        SE_SLASH,
        SE_MONSTER_DEATH,
        SE_BLOW,

        //Get
        SE_COIN,
        SE_EAT,

        //Magic
        SE_MAGIC_FIRE,
        SE_MAGIC_WATER,
        SE_MAGIC_EARTH,
        SE_MAGIC_LIGHT,
        SE_MAGIC_DARK,

        SE_PLAYER_DEATH,

        SE_HUNGRY,
        SE_EQUIP,
        SE_MISS,
        SE_SPELL,

        SE_POISON,

        SE_SHOCKWAVE,
        SE_EARTH_BLADE,
        SE_LIGHT_BLADE,

        SE_KING_VOICE,
        SE_RECOVERY,

        SE_UPGRADE,

        SE_GOOD,

        BGM_TITLE,
        BGM_DUNGEON,
        BGM_BOSS,
        BGM_FIELD,

        JINGLE_KILL_BOSS,

        /// <summary>
        /// Count marker, not a sound, and it has no path.
        /// </summary>
        NUM
    };

    /// <summary>
    /// Paths carry no file extension. Unmatched values, including NUM or an integer cast outside
    /// the enum, return string.Empty.
    /// </summary>
    public static string GetResourcePath(ID id)
    {
        switch (id)
        {
            case ID.SE_BUTTON: return "Sounds/pp_cursor_hard";
            case ID.SE_CANCEL: return "Sounds/se_maoudamashii_system42";
            case ID.SE_NG: return "Sounds/se_maoudamashii_system18";
            case ID.SE_STAIRS: return "Sounds/pp_move_stairs";
            case ID.SE_STEP: return "Sounds/pp_other_pyoko";

            case ID.SE_PLAYER_TURN: return "Sounds/pp_other_aircut";
            case ID.SE_SLASH: return "Sounds/pp_hit_normal2";
            case ID.SE_MONSTER_DEATH: return "Sounds/se_maoudamashii_retro12";
            case ID.SE_BLOW: return "Sounds/pp_hit_normal5";

            case ID.SE_COIN: return "Sounds/pp_decide_smalldecide_coin";
            case ID.SE_EAT: return "Sounds/pp_hand_plantnuku";

            case ID.SE_MAGIC_FIRE: return "Sounds/pp_fire_fireball";
            case ID.SE_MAGIC_WATER: return "Sounds/pp_water_splash";
            case ID.SE_MAGIC_EARTH: return "Sounds/pp_monster_attack2";
            case ID.SE_MAGIC_LIGHT: return "Sounds/pp_ice_ice";
            case ID.SE_MAGIC_DARK: return "Sounds/pp_change_doron";

            case ID.SE_PLAYER_DEATH: return "Sounds/se_maoudamashii_onepoint06";

            case ID.SE_HUNGRY: return "Sounds/pp_battle_monster_disappearance";
            case ID.SE_EQUIP: return "Sounds/pp_hand_dig";
            case ID.SE_MISS: return "Sounds/pp_battle_attackmiss";
            case ID.SE_SPELL: return "Sounds/se_maoudamashii_magical01";
            case ID.SE_POISON: return "Sounds/pp_poison2";

            case ID.SE_SHOCKWAVE: return "Sounds/pp_hit_normal";
            case ID.SE_EARTH_BLADE: return "Sounds/pp_hit_strong4";
            case ID.SE_LIGHT_BLADE: return "Sounds/pp_elec_elec";

            case ID.SE_KING_VOICE: return "Sounds/pp_voice_iyo";
            case ID.SE_RECOVERY: return "Sounds/pp_recovery_recovery";

            case ID.SE_UPGRADE: return "Sounds/se_maoudamashii_battle10";

            case ID.SE_GOOD: return "Sounds/se_maoudamashii_onepoint15";

            // The -mp3 and -wav parts belong to the asset names themselves, not to an extension.
            case ID.BGM_TITLE: return "Sounds/BGM128-110921-suishounodoukutsu-mp3";
            case ID.BGM_DUNGEON: return "Sounds/BGM083-100511-majyuugekitai-mp3";
            case ID.BGM_BOSS: return "Sounds/BGM140-121031-jaakunakokoro-wav";
            case ID.BGM_FIELD: return "Sounds/BGM074-100119-urarakanahirusagari-mp3";

            case ID.JINGLE_KILL_BOSS: return "Sounds/ME010-090610-fanfare01-wav";

            default: return string.Empty;
        }
    }
}
