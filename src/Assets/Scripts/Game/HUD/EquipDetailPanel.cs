/*
 * Fills one shared detail panel for a weapon, armor or ring and stores a level, sell price and
 * name, which callers read through the getters after an Init call. Each Init writes every text
 * line, so values from an earlier kind do not remain. It also switches between the weapon type
 * icon and the weapon ratio panel. Stats come from master data lookups and calculation helpers
 * keyed by level and an eigenvalue. Weapon and armor price is half the level with a floor of 1; a
 * ring's price is its printed level.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class EquipDetailPanel : MonoBehaviour
{
	public List<Sprite> SPRITE_WEAPON_ICON_LIST; // 武器アイコン画像リスト

	public Text TXT_NAME; // アイテム名表示
	public Text TXT_LEVEL; // アイテムレベル表示
	public Text TXT_LINE1_A; // インフォ１行目（左側）表示
	public Text TXT_LINE1_B; // インフォ１行目（右側）表示
	public Text TXT_LINE2_A; // インフォ２行目（左側）表示
	public Text TXT_LINE2_B; // インフォ２行目（右側）表示
	public Text TXT_LINE3_A; // インフォ３行目（左側）表示
	public Text TXT_LINE3_B; // インフォ３行目（右側）表示
	public Image IMG_WEAPON_TYPE_ICON; // 武器種タイプアイコン
	public WeaponRatioPanel WEAPON_RATIO_PANEL; // 武器種相性

	private int mEquipLevel;
	private int mEquipPriceValue;
	/// <summary>
	/// These stay empty strings, and the int fields stay zero, until an Init call runs.
	/// </summary>
	private string mEquipPrice = string.Empty;
	private string mEquipName = string.Empty;

	public int GetEquipLevel()
	{
		return this.mEquipLevel;
	}
	public int GetEquipPriceValue()
	{
		return this.mEquipPriceValue;
	}
	public string GetEquipPrice()
	{
		return this.mEquipPrice;
	}
	public string GetEquipName()
	{
		return this.mEquipName;
	}
	public void InitWeaponDetail(WeaponId.ID id, int level, int eigenvalue)
	{
		bool isEnglish = Global.Instance.IsEnglish();

		WeaponParamData paramData = WeaponParamMaster.GetParam(id);

		int basePower = GameCalcUtil.CalcWeaponPowerValue(paramData, level, false); // 武器基礎攻撃力
		int physBonus = GameCalcUtil.GetWeaponBonusValue(eigenvalue, false); // 武器固有値ボーナス
		int basePowerMagic = GameCalcUtil.CalcWeaponPowerValue(paramData, level, true); // 魔法攻撃力
		int magicBonus = GameCalcUtil.GetWeaponBonusValue(eigenvalue, true); // 魔法攻撃用固有値ボーナス

		// 武器攻撃種設定
		int attacksetNo = GameCalcUtil.GetWeaponAttacksetNo(eigenvalue);
		// The attackset number from the eigenvalue picks which of the weapon's attack sets is
		// used; false selects the normal set and true the charge set.
		AttackId.ID normalAttack = GameCalcUtil.GetWeaponNormalAttack(paramData.GetAttacksetId(attacksetNo, false), eigenvalue); // 通常攻撃ＩＤ
		AttackParamData dataNormal = AttackParamMaster.GetParam(normalAttack);
		AttackId.ID chargeAttack = GameCalcUtil.GetWeaponChargeAttack(paramData.GetAttacksetId(attacksetNo, true), eigenvalue); // チャージ攻撃ＩＤ
		AttackParamData dataCharge = AttackParamMaster.GetParam(chargeAttack);

		// インフォ設定
		this.TXT_NAME.text = isEnglish ? paramData.mNameEng : paramData.mNameJpn;
		this.TXT_LEVEL.text = "Ｌｖ" + StringConverter.Num2FullwidthStr(level, true);
		this.TXT_LINE1_A.text = (isEnglish ? "ＰＨＹＳＩＣ：" : "物理攻撃力：") + StringConverter.Num2FullwidthStr(basePower, true);
		// Bonuses are hundredths: 125 shows as x1.25, and 105 as x1.05 because the remainder is
		// padded to two digits with a fullwidth zero.
		this.TXT_LINE1_B.text = string.Format(isEnglish ? "\u3000ＢＯＮＵＳ：x{0}.{1}" : "\u3000ボーナス：x{0}.{1}",
			StringConverter.Num2FullwidthStr(physBonus / 100, true), StringConverter.Num2FullwidthStr(physBonus % 100, false, 2, "０"));
		this.TXT_LINE2_A.text = (isEnglish ? "\u3000ＭＡＳＩＣ：" : "魔法攻撃力：") + StringConverter.Num2FullwidthStr(basePowerMagic, true);
		this.TXT_LINE2_B.text = string.Format(isEnglish ? "\u3000ＢＯＮＵＳ：x{0}.{1}" : "\u3000ボーナス：x{0}.{1}",
			StringConverter.Num2FullwidthStr(magicBonus / 100, true), StringConverter.Num2FullwidthStr(magicBonus % 100, false, 2, "０"));
		this.TXT_LINE3_A.text = isEnglish ?
			"ＡＴＫ１：" + dataNormal.mNameEng + (dataNormal.mMagicFlg ? "(M)" : "(P)") :
			"通常攻撃：" + dataNormal.mNameJpn + (dataNormal.mMagicFlg ? "(魔)" : "(物)");
		this.TXT_LINE3_B.text = isEnglish ?
			"ＡＴＫ２：" + dataCharge.mNameEng + (dataCharge.mMagicFlg ? "(M)" : "(P)") :
			"タメ攻撃：" + dataCharge.mNameJpn + (dataCharge.mMagicFlg ? "(魔)" : "(物)");
		// Icon indices 0 to 6 follow SWORD through DICE, so the list needs seven sprites. A type
		// not listed keeps the previous sprite.
		switch (paramData.mWeaponType) {
		case WeaponTypeId.ID.SWORD:
			this.IMG_WEAPON_TYPE_ICON.sprite = this.SPRITE_WEAPON_ICON_LIST[0]; break;
		case WeaponTypeId.ID.KNIFE:
			this.IMG_WEAPON_TYPE_ICON.sprite = this.SPRITE_WEAPON_ICON_LIST[1]; break;
		case WeaponTypeId.ID.HAMMER:
			this.IMG_WEAPON_TYPE_ICON.sprite = this.SPRITE_WEAPON_ICON_LIST[2]; break;
		case WeaponTypeId.ID.SPEAR:
			this.IMG_WEAPON_TYPE_ICON.sprite = this.SPRITE_WEAPON_ICON_LIST[3]; break;
		case WeaponTypeId.ID.BOW:
			this.IMG_WEAPON_TYPE_ICON.sprite = this.SPRITE_WEAPON_ICON_LIST[4]; break;
		case WeaponTypeId.ID.WAND:
			this.IMG_WEAPON_TYPE_ICON.sprite = this.SPRITE_WEAPON_ICON_LIST[5]; break;
		case WeaponTypeId.ID.DICE:
			this.IMG_WEAPON_TYPE_ICON.sprite = this.SPRITE_WEAPON_ICON_LIST[6]; break;
		}
		this.IMG_WEAPON_TYPE_ICON.gameObject.SetActive(true);
		this.WEAPON_RATIO_PANEL.gameObject.SetActive(false);

		// 出荷用データ設定
		this.mEquipLevel = level;
		// E.g. level 7 gives 3, and level 1 gives 0, which is raised to 1.
		this.mEquipPriceValue = level / 2;
		if (this.mEquipPriceValue < 1) {
			this.mEquipPriceValue = 1;
		}
		this.mEquipPrice = StringConverter.Num2FullwidthStr(this.mEquipPriceValue, true);
		this.mEquipName = isEnglish ? paramData.mNameEng : paramData.mNameJpn;
	}
	public void InitArmorDetail(ArmorId.ID id, int level, int eigenvalue, WeaponTypeId.ID equipWeaponType)
	{
		this.mEquipLevel = level;

		bool isEnglish = Global.Instance.IsEnglish();

		// 防具基礎防御値取得
		ArmorParamData paramData = ArmorParamMaster.GetParam(id);
		// Armor uses the same hundredths bonus format as weapons and leaves the third line blank.
		int baseGuard = GameCalcUtil.CalcArmorGuardValue(paramData, level, false); // 防具基礎防御値
		int physBonus = GameCalcUtil.GetArmorBonusValue(eigenvalue, false); // 防具固有値ボーナス
		int baseGuardMagic = GameCalcUtil.CalcArmorGuardValue(paramData, level, true); // 防具基礎防御値(対魔法）
		int magicBonus = GameCalcUtil.GetArmorBonusValue(eigenvalue, true); // 防具固有値ボーナス(対魔法）

		// インフォ設定
		this.TXT_NAME.text = isEnglish ? paramData.mNameEng : paramData.mNameJpn;
		this.TXT_LEVEL.text = "Ｌｖ" + StringConverter.Num2FullwidthStr(level, true);
		this.TXT_LINE1_A.text = (isEnglish ? "ＰＨＹＳＩＣ：" : "物理防御力：") + StringConverter.Num2FullwidthStr(baseGuard, true);
		this.TXT_LINE1_B.text = string.Format(isEnglish ? "\u3000ＢＯＮＵＳ：x{0}.{1}" : "\u3000ボーナス：x{0}.{1}",
			StringConverter.Num2FullwidthStr(physBonus / 100, true), StringConverter.Num2FullwidthStr(physBonus % 100, false, 2, "０"));
		this.TXT_LINE2_A.text = (isEnglish ? "\u3000ＭＡＳＩＣ：" : "魔法防御力：") + StringConverter.Num2FullwidthStr(baseGuardMagic, true);
		this.TXT_LINE2_B.text = string.Format(isEnglish ? "\u3000ＢＯＮＵＳ：x{0}.{1}" : "\u3000ボーナス：x{0}.{1}",
			StringConverter.Num2FullwidthStr(magicBonus / 100, true), StringConverter.Num2FullwidthStr(magicBonus % 100, false, 2, "０"));
		this.TXT_LINE3_A.text = string.Empty;
		this.TXT_LINE3_B.text = string.Empty;
		this.IMG_WEAPON_TYPE_ICON.gameObject.SetActive(false);
		this.WEAPON_RATIO_PANEL.gameObject.SetActive(true);

		// 武器種相性設定
		for (int i = 0; i <= 6; ++i) {
			WeaponTypeId.ID weaponType = (WeaponTypeId.ID)i;
			int assistWeaponRatio = GameCalcUtil.GetArmorWeaponAmplifier(weaponType, paramData, eigenvalue);
			this.WEAPON_RATIO_PANEL.SetWeaponRatio(weaponType, assistWeaponRatio);
		}
		// 自分使用中の武器種
		this.WEAPON_RATIO_PANEL.SetCurrentWeapon(equipWeaponType);

		// 出荷用データ設定
		this.mEquipLevel = level;
		this.mEquipPriceValue = level / 2;
		if (this.mEquipPriceValue < 1) {
			this.mEquipPriceValue = 1;
		}
		this.mEquipPrice = StringConverter.Num2FullwidthStr(this.mEquipPriceValue, true);
		this.mEquipName = isEnglish ? paramData.mNameEng : paramData.mNameJpn;
	}
	public void InitRingDetail(RingId.ID id, int level)
	{
		this.mEquipLevel = level;

		bool isEnglish = Global.Instance.IsEnglish();

		// アクセサリパラメータ取得
		RingParamData paramData = RingParamMaster.GetParam(id);
		int baseLevel = GameCalcUtil.CalcRingPrintLevel(paramData.mMaxLevel, paramData.mLevelInterval);
		// The displayed level comes from the raw level and the ring's level interval. It is also
		// stored as the level and used as the price below.
		int printLevel = GameCalcUtil.CalcRingPrintLevel(level, paramData.mLevelInterval);

		// インフォ設定
		if (paramData.mRingId == RingId.ID.ZERO) {
			this.TXT_NAME.text = string.Empty;
			this.TXT_LEVEL.text = string.Empty;
			this.TXT_LINE1_A.text = string.Empty;
			this.TXT_LINE1_B.text = string.Empty;
			this.TXT_LINE2_A.text = string.Empty;
			this.TXT_LINE2_B.text = string.Empty;
		} else {
			this.TXT_NAME.text = isEnglish ? paramData.mNameEng : paramData.mNameJpn;
			this.TXT_LEVEL.text = "Ｌｖ" + StringConverter.Num2FullwidthStr(printLevel, true);
			this.TXT_LINE1_A.text = isEnglish ? "ＡＢＩＬＩＴＹ" : "効果";
			this.TXT_LINE1_B.text = isEnglish ? paramData.mInfoEng : paramData.mInfoJpn;
			this.TXT_LINE2_A.text = string.Empty;
			this.TXT_LINE2_B.text = string.Empty;
		}
		this.TXT_LINE3_A.text = string.Empty;
		this.TXT_LINE3_B.text = string.Empty;
		this.IMG_WEAPON_TYPE_ICON.gameObject.SetActive(false);
		this.WEAPON_RATIO_PANEL.gameObject.SetActive(false);

		// 出荷用データ設定
		this.mEquipLevel = printLevel;
		// Unlike weapons and armor, the price equals the printed level directly.
		this.mEquipPriceValue = printLevel;
		this.mEquipPrice = StringConverter.Num2FullwidthStr(printLevel, true);
		this.mEquipName = isEnglish ? paramData.mNameEng : paramData.mNameJpn;
	}
}
