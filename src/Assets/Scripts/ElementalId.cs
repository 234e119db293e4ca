/*
 * Defines six attribute kinds, their English or Japanese display names, and a pairwise check
 * between an attacker's and a receiver's attribute. IsWeak is true for exactly five fixed pairs.
 */
using UnityEngine;

public class ElementalId
{
	//属性ID
	public enum ID{
		NORMAL,	//無
		FIRE,	//火
		WATER,	//水
		EARTH,	//地
		LIGHT,	//光
		DARK,	//闇
		NUM,
	};

	//受けて側のIDから、属性の名前を取得
	public static string GetName(ElementalId.ID id, bool eng){
		switch(id){
		case ID.NORMAL:
			return eng ? "Normal" : "無";
		case ID.FIRE:
			return eng ? "Fire" : "火";
		case ID.WATER:
			return eng ? "Water" : "水";
		case ID.EARTH:
			return eng ? "Earth" : "地";
		case ID.LIGHT:
			return eng ? "Light" : "光";
		case ID.DARK:
			return eng ? "Dark" : "闇";
		// NUM and unknown values give an empty string in both languages.
		default:
			return string.Empty;
		}
	}

	//渡された属性同士で不利属性か、返す
	public static bool IsWeak(ElementalId.ID attackerId, ElementalId.ID damagerId){
		// The pairs form a cycle FIRE→EARTH→WATER→FIRE, plus LIGHT and DARK against each other; a
		// NORMAL attacker never matches.
		switch(attackerId){
		case ElementalId.ID.FIRE:
			return (damagerId == ElementalId.ID.EARTH);
		case ElementalId.ID.WATER:
			return (damagerId == ElementalId.ID.FIRE);
		case ElementalId.ID.EARTH:
			return (damagerId == ElementalId.ID.WATER);
		case ElementalId.ID.DARK:
			return (damagerId == ElementalId.ID.LIGHT);
		case ElementalId.ID.LIGHT:
			return (damagerId == ElementalId.ID.DARK);
		default:
			return false;
		}
	}
}
