/*
 * Maps color IDs to fixed Unity colors held in a static table, and GetColor returns white for any
 * ID without an entry.
 */
using System.Collections.Generic;
using UnityEngine;

/**
 * 色のマスタ
 */
public class ColorMaster
{
    /// <summary>
    /// The three-argument Color constructor sets alpha to 1. Hex channel values are divided by 255,
    /// so 0xFF becomes 1.0f.
    /// </summary>
    private static readonly Dictionary<ColorId.ID, Color> PARAM_MAP = new Dictionary<ColorId.ID, Color>()
    {
        { ColorId.ID.BLACK, new Color(0x00 / 255.0f, 0x00 / 255.0f, 0x00 / 255.0f) },
        { ColorId.ID.WHITE, new Color(0xFF / 255.0f, 0xFF / 255.0f, 0xFF / 255.0f) },

        { ColorId.ID.ELEMENTAL_FIRE, new Color(1f, 0.25f, 0f) },     // 火炎(ファイア)
        { ColorId.ID.ELEMENTAL_WATER, new Color(0f, 0.65f, 1f) },    // 水冷(ウォータ)
        { ColorId.ID.ELEMENTAL_EARTH, new Color(0.5f, 0.375f, 0.25f) },    // 大地(アース)
        { ColorId.ID.ELEMENTAL_LIGHT, new Color(0xFF / 255.0f, 0xFF / 255.0f, 0x00 / 255.0f) },    // 退魔(フラッシュ)
        { ColorId.ID.ELEMENTAL_DARK,  new Color(0.75f, 0.25f, 1f) },    // 暗黒(ダークネス)

        { ColorId.ID.HP_BAR, new Color(0x00 / 255.0f, 0xFF / 255.0f, 0x00 / 255.0f) },
        { ColorId.ID.STAMINA_BAR, new Color(1f, 0.75f, 0f) },
    };

    /// <summary>
    /// Color is a struct, so each caller gets a copy and cannot change the table.
    /// </summary>
    public static Color GetColor(ColorId.ID id) {
      if (PARAM_MAP.ContainsKey(id)) {
        return PARAM_MAP[id];
      }
      return PARAM_MAP[ColorId.ID.WHITE];
    }
}
