/*
 * Stateless game-math helpers for level-scaled weapon and armor stats, element-adjusted damage,
 * level bands and seeded floor types. Several methods read single decimal digits of an int
 * eigenvalue with (eigenvalue / 10^n) % 10. The low four digits give the physical and magic
 * bonuses, and the higher digits pick attacks, the attackset number and armor amplifier matches.
 */
using UnityEngine;

public class GameCalcUtil {

	// 桁数を取得する
	public static int CalcDigit (int value)
	{
		if (value == 0) {
			return 1;
		}
		if (value < 0) {
			value *= -1;
		}

		// Example: 345 gives Log10 of about 2.54, truncated to 2, plus 1 = 3; negatives are
		// flipped first, so -345 also gives 3.
		return (int)(Mathf.Log10 (value))+1;
	}

	/// <summary>
	/// Treats the power as a percent of the level, rounds half up and clamps to at least 1: level
	/// 30 with power 120 gives 36.5, cast to 36.
	/// </summary>
	public static int CalcWeaponPowerValue(WeaponParamData weaponParam, int weaponLevel, bool magic)
	{
		float rate = (magic)? weaponParam.mMagicPower : weaponParam.mPhysicalPower;
		int val = (int)((float)weaponLevel * rate * 0.01f + 0.5f);
		if (val < 1) {
			val = 1;
		}
		return val;
	}

	/// <summary>
	/// Returns 100 plus 5 per point of the smaller of two eigenvalue digits, ones and tens for
	/// physical, hundreds and thousands for magic: 4713 gives physical min(3,1) = 105 and magic
	/// min(7,4) = 120.
	/// </summary>
	public static int GetWeaponBonusValue(int eigenvalue, bool magic)
	{
		int rankM = 0;
		if (magic) {
			int r1 = (eigenvalue / 100) % 10;
			int r2 = (eigenvalue / 1000) % 10;
			rankM = (r1 < r2)? r1:r2;
		} else {
			int r1 = (eigenvalue / 1) % 10;
			int r2 = (eigenvalue / 10) % 10;
			rankM = (r1 < r2)? r1:r2;
		}

		return 100 + rankM * 5;
	}
	
	/// <summary>
	/// The ten-thousands digit picks a slot two values at a time, 0-1 mAttack0 up to 8-9 mAttack4:
	/// 35000 has digit 3, giving mAttack1; GetWeaponChargeAttack does the same with the
	/// hundred-thousands digit.
	/// </summary>
	public static AttackId.ID GetWeaponNormalAttack(AttacksetId.ID attacksetId, int eigenvalue)
	{
		AttacksetData attackData = AttacksetMaster.GetParam (attacksetId);

		int rank3 = (eigenvalue / 10000) % 10;
		AttackId.ID attackId = attackData.mAttack0;
		if (rank3 < 2) {
			attackId = attackData.mAttack0;
		} else if (rank3 < 4) {
			attackId = attackData.mAttack1;
		} else if (rank3 < 6) {
			attackId = attackData.mAttack2;
		} else if (rank3 < 8) {
			attackId = attackData.mAttack3;
		} else {
			attackId = attackData.mAttack4;
		}

		return attackId;
	}

	public static AttackId.ID GetWeaponChargeAttack(AttacksetId.ID attacksetId, int eigenvalue)
	{
		AttacksetData attackData = AttacksetMaster.GetParam (attacksetId);
		
		int rank4 = (eigenvalue / 100000) % 10;
		AttackId.ID attackId = attackData.mAttack0;
		if (rank4 < 2) {
			attackId = attackData.mAttack0;
		} else if (rank4 < 4) {
			attackId = attackData.mAttack1;
		} else if (rank4 < 6) {
			attackId = attackData.mAttack2;
		} else if (rank4 < 8) {
			attackId = attackData.mAttack3;
		} else {
			attackId = attackData.mAttack4;
		}

		return attackId;
	}
	
	/// <summary>
	/// Millions digit 0-5 gives 0, 6-8 gives 1 and 9 gives 2.
	/// </summary>
	public static int GetWeaponAttacksetNo(int eigenvalue)
	{
		int rank5 = (eigenvalue / 1000000) % 10;
		if (rank5 < 6) {
			return 0;
		} else if (rank5 < 9) {
			return 1;
		} else {
			return 2;
		}
	}

	public static int CalcArmorGuardValue(ArmorParamData armorParam, int armorLevel, bool magic)
	{
		float rate = (magic)? armorParam.mMagicGuard : armorParam.mPhysicalGuard;
		int val = (int)((float)armorLevel * rate * 0.01f + 0.5f);
		if (val < 1) {
			val = 1;
		}
		return val;
	}

	public static int GetArmorBonusValue(int eigenvalue, bool magic)
	{
		int rankM = 0;
		if (magic) {
			int r1 = (eigenvalue / 100) % 10;
			int r2 = (eigenvalue / 1000) % 10;
			rankM = (r1 < r2)? r1:r2;
		} else {
			int r1 = (eigenvalue / 1) % 10;
			int r2 = (eigenvalue / 10) % 10;
			rankM = (r1 < r2)? r1:r2;
		}
		
		return 100 + rankM * 5;
	}

	/// <summary>
	/// mWeaponRatio holds one digit per weapon type, SWORD in the millions place down to DICE in
	/// the ones place, and weaponTypes records that place (6 down to 0); each of the eigenvalue's
	/// ten-thousands, hundred-thousands and millions digits equal to it adds 1. Example: SPEAR with
	/// ratio 4453210 reads 3, and eigenvalue 3030000 has digits 3, 0, 3, giving 5.
	/// </summary>
	public static int GetArmorWeaponAmplifier(WeaponTypeId.ID weaponType, ArmorParamData armorParam, int eigenvalue)
	{
		int addVal = 0;
		int weaponTypes = -1;
		switch (weaponType) {
		case WeaponTypeId.ID.SWORD:
			addVal = (armorParam.mWeaponRatio / 1000000) % 10;
			weaponTypes = 6;
			break;
		case WeaponTypeId.ID.KNIFE:
			addVal = (armorParam.mWeaponRatio / 100000) % 10;
			weaponTypes = 5;
			break;
		case WeaponTypeId.ID.HAMMER:
			addVal = (armorParam.mWeaponRatio / 10000) % 10;
			weaponTypes = 4;
			break;
		case WeaponTypeId.ID.SPEAR:
			addVal = (armorParam.mWeaponRatio / 1000) % 10;
			weaponTypes = 3;
			break;
		case WeaponTypeId.ID.BOW:
			addVal = (armorParam.mWeaponRatio / 100) % 10;
			weaponTypes = 2;
			break;
		case WeaponTypeId.ID.WAND:
			addVal = (armorParam.mWeaponRatio / 10) % 10;
			weaponTypes = 1;
			break;
		case WeaponTypeId.ID.DICE:
			addVal = (armorParam.mWeaponRatio / 1) % 10;
			weaponTypes = 0;
			break;
		}
		
		// 使用タイプの耐性ブースト
		if ((eigenvalue / 10000) % 10 == weaponTypes) {
			addVal ++;
		}
		if ((eigenvalue / 100000) % 10 == weaponTypes) {
			addVal ++;
		}
		if ((eigenvalue / 1000000) % 10 == weaponTypes) {
			addVal ++;
		}

		return addVal;
	}

	// 攻撃属性と防御属性からダメージを計算する
	public static int CalcDamageValue(int atkPower, ElementalId.ID atkElemental, int dmgGuard, ElementalId.ID dmgElemental)
	{
		float elemRate;
		
		// 属性補正の計算
		if (ElementalId.IsWeak (atkElemental, dmgElemental)) {
			elemRate = 1.2f;
		} else if (ElementalId.IsWeak (dmgElemental, atkElemental)) {
			elemRate = 0.8f;
		} else {
			elemRate = 1f;
		}

		// 戦闘力元補正
		atkPower *= 5;
		dmgGuard *= 5;
		
		// 攻撃増減の計算
		float powerRate = (float)atkPower / (float)(atkPower+dmgGuard);
		
		// 計算結果を出す
		int dmgVal = (int)((float)atkPower * powerRate * elemRate + 0.5f);
		// The x5 scaling leaves the ratio alone, so the result is 5*atk*atk/(atk+guard) times the
		// element rate, rounded, minimum 1: power 10, guard 10, rate 1.2 gives 50*0.5*1.2 + 0.5 =
		// 30.5, so 30.
		if (dmgVal < 1) {
			dmgVal = 1;
		}
		
		return dmgVal;
	}
	
	/// <summary>
	/// Groups levels into bands of levelInterval starting at 1: with interval 10, levels up to 10
	/// give 1 and 25 gives 24/10 + 1 = 3.
	/// </summary>
	public static int CalcRingPrintLevel(int baseLevel, int levelInterval)
	{
		if (baseLevel <= 1) {
			return 1;
		}
		return (baseLevel-1) / levelInterval + 1;
	}

	// ランダムな床タイプを取得する
	public static FloorTypeId.ID GetRandomFloorType(int seed, int floorNum)
	{
		// The seed passed on is seed + floorNum, so seed 100 floor 3 and seed 101 floor 2 both use
		// 103.
		return (FloorTypeId.ID)RandomManager.Instance.GetIntRandBySeed ((int)FloorTypeId.ID.PLAIN, (int)FloorTypeId.ID.NUM, seed+floorNum);
	}
}
