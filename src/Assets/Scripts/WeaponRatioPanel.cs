/*
 * Shows a signed rating per weapon type and highlights the current weapon's icon. Both lists are
 * indexed SWORD 0 through DICE 6, so each needs at least seven entries.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class WeaponRatioPanel : MonoBehaviour {

	private const float NON_CURRENT_OPACITY = 0.5f;

	public List<Image> IMG_ICON_LIST;
	public List<Text> TXT_RATIO_LIST;

	public void SetWeaponRatio (WeaponTypeId.ID id, int rank) {
		// Ranks are shown relative to 4: rank 6 shows +2, rank 4 shows +0 and rank 1 shows -3.
		rank -= 4;
		string rankStr = ((rank >= 0)? ("+"+rank):(""+rank));
		// An unlisted type leaves every label unchanged.
		switch (id) {
		case WeaponTypeId.ID.SWORD:
			TXT_RATIO_LIST[0].text = rankStr;
			break;
		case WeaponTypeId.ID.KNIFE:
			TXT_RATIO_LIST[1].text = rankStr;
			break;
		case WeaponTypeId.ID.HAMMER:
			TXT_RATIO_LIST[2].text = rankStr;
			break;
		case WeaponTypeId.ID.SPEAR:
			TXT_RATIO_LIST[3].text = rankStr;
			break;
		case WeaponTypeId.ID.BOW:
			TXT_RATIO_LIST[4].text = rankStr;
			break;
		case WeaponTypeId.ID.WAND:
			TXT_RATIO_LIST[5].text = rankStr;
			break;
		case WeaponTypeId.ID.DICE:
			TXT_RATIO_LIST[6].text = rankStr;
			break;
		}
	}

	public void SetCurrentWeapon (WeaponTypeId.ID id) {
		// The matching icon is fully opaque and every other icon is set to NON_CURRENT_OPACITY.
		ImageUtil.SetColorA(IMG_ICON_LIST[0], (id == WeaponTypeId.ID.SWORD)? 1f:NON_CURRENT_OPACITY);
		ImageUtil.SetColorA(IMG_ICON_LIST[1], (id == WeaponTypeId.ID.KNIFE)? 1f:NON_CURRENT_OPACITY);
		ImageUtil.SetColorA(IMG_ICON_LIST[2], (id == WeaponTypeId.ID.HAMMER)? 1f:NON_CURRENT_OPACITY);
		ImageUtil.SetColorA(IMG_ICON_LIST[3], (id == WeaponTypeId.ID.SPEAR)? 1f:NON_CURRENT_OPACITY);
		ImageUtil.SetColorA(IMG_ICON_LIST[4], (id == WeaponTypeId.ID.BOW)? 1f:NON_CURRENT_OPACITY);
		ImageUtil.SetColorA(IMG_ICON_LIST[5], (id == WeaponTypeId.ID.WAND)? 1f:NON_CURRENT_OPACITY);
		ImageUtil.SetColorA(IMG_ICON_LIST[6], (id == WeaponTypeId.ID.DICE)? 1f:NON_CURRENT_OPACITY);
	}

}
