/*
 * Names color slots for black, white, elements and two bars.
 */
using UnityEngine;

public class ColorId
{
	public enum ID{
		BLACK,
		WHITE,
		ELEMENTAL_FIRE,
		ELEMENTAL_WATER,
		ELEMENTAL_EARTH,
		ELEMENTAL_LIGHT,
		ELEMENTAL_DARK,
		HP_BAR,
		STAMINA_BAR,
	};
}
