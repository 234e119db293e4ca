/*
 * Lists the three equipment slots: weapon, armor and ring.
 */
using UnityEngine;

public class EquipPartId
{
	//装備部位
	public enum ID{
		WEAPON,
		ARMOR,
		RING,
	};
}
