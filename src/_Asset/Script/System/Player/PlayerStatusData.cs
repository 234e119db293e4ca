/*
 * Derives the player's combat totals from the equipped weapon, armor and ring. ChangeWeapon and
 * ChangeArmor fetch master parameters and compute base power or guard from level and eigenvalue.
 * ChangeArmor also rewrites a multiplier for each weapon type, and ChangeRing refreshes the ring
 * bonuses. Each then recomputes final totals that apply the multiplier for power, add the ring's
 * flat values and cap at 99999; the getters expose only these final totals. The power update reads
 * mWeaponParam's weapon type, so ChangeWeapon has to run before ChangeArmor or ChangeRing.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

/*--説明--
  Player関連で、受け渡しに必要な固定データを置くクラス
 */
public class PlayerStatusData
{
  //火力数値計算用の変数
  public WeaponParamData mWeaponParam;
  private int mWeaponLevel;
  /// <summary>
  /// Base power after the eigenvalue bonus, before the weapon-type multiplier and the ring.
  /// </summary>
  private int mPhysicalPowerTotalValue;
  private int mMagicPowerTotalValue;
  /// <summary>
  /// Final power returned by the getters; it stays 0 until an update runs.
  /// </summary>
  private int mPhysicalPowerTotalValueAndAmplifier;
  private int mMagicPowerTotalValueAndAmplifier;
  //防御力数値計算用の変数
  public ArmorParamData mArmorParam;
  private int mArmorLevel;
  /// <summary>
  /// Base guard after the eigenvalue bonus, capped at 99999, before the ring.
  /// </summary>
  private int mPhysicalGuardTotalValue;
  private int mMagicGuardTotalValue;
  private int mPhysicalGuardTotalValueAndAmplifier;
  private int mMagicGuardTotalValueAndAmplifier;
  //Attackフレーム数計算用の変数
  public AttackParamData mNormalAttackParam;
  /// <summary>
  /// Looked up after elemental substitution, so these hold the elemental variant when the weapon
  /// has one.
  /// </summary>
  public AttackParamData mChargeAttackParam;
  //職業倍率
  private Dictionary<WeaponTypeId.ID, float> mAmplifierMap;
  //指輪
  public RingStatusData mRingData;

  /// <summary>
  /// Every weapon type starts at multiplier 1.0 and the base totals at 1, while mWeaponParam stays
  /// null until ChangeWeapon.
  /// </summary>
  public PlayerStatusData()
  {
    mRingData = new RingStatusData();

    this.mWeaponLevel = 1;
    this.mArmorLevel = 1;

    // UpdatePowerTotalValueAndAmplifier indexes this map by the weapon's type, which throws for a
    // type without an entry.
    Dictionary<WeaponTypeId.ID, float> dic = new Dictionary<WeaponTypeId.ID, float>();
    dic.Add(WeaponTypeId.ID.SWORD, 1.0f);
    dic.Add(WeaponTypeId.ID.KNIFE, 1.0f);
    dic.Add(WeaponTypeId.ID.HAMMER, 1.0f);
    dic.Add(WeaponTypeId.ID.SPEAR, 1.0f);
    dic.Add(WeaponTypeId.ID.BOW, 1.0f);
    dic.Add(WeaponTypeId.ID.WAND, 1.0f);
    dic.Add(WeaponTypeId.ID.DICE, 1.0f);
    this.mAmplifierMap = dic;

    this.mPhysicalPowerTotalValue = 1;
    this.mMagicPowerTotalValue = 1;

    this.mPhysicalGuardTotalValue = 1;
    this.mMagicGuardTotalValue = 1;
  }

  /* 武器変更時にステータス状態を更新する */
  public void ChangeWeapon(WeaponId.ID id, int weaponLevel, int eigenvalue)
  {
    this.mWeaponParam = WeaponParamMaster.GetParam(id);
    this.mWeaponLevel = weaponLevel;
    int physicalPowerValue = GameCalcUtil.CalcWeaponPowerValue(this.mWeaponParam, weaponLevel, false);
    // The eigenvalue bonus is a percentage scaled by 0.01, and adding 0.5 before the int cast
    // rounds to nearest. Example: power 200 and bonus 110 give about 220.5, which becomes 220.
    float physicalPowerBonusValue = GameCalcUtil.GetWeaponBonusValue(eigenvalue, false) * 0.01f;
    this.mPhysicalPowerTotalValue = (int)(physicalPowerValue * physicalPowerBonusValue + 0.5f);
    int magicPowerValue = GameCalcUtil.CalcWeaponPowerValue(this.mWeaponParam, weaponLevel, true);
    float magicPowerBonusValue = GameCalcUtil.GetWeaponBonusValue(eigenvalue, true) * 0.01f;
    this.mMagicPowerTotalValue = (int)(magicPowerValue * magicPowerBonusValue + 0.5f);
    // One attack-set number from the eigenvalue selects both the normal and the charge attack;
    // each is swapped for its elemental variant before the parameter lookup.
    int attackMotionSetNo = GameCalcUtil.GetWeaponAttacksetNo(eigenvalue);
    AttackId.ID attackNormalId = GameCalcUtil.GetWeaponNormalAttack(this.mWeaponParam.GetAttacksetId(attackMotionSetNo, false), eigenvalue);
    this.mNormalAttackParam = AttackParamMaster.GetParam(this.ChangeElementalAttack(attackNormalId, this.mWeaponParam.mElemental));
    AttackId.ID attackChargeId = GameCalcUtil.GetWeaponChargeAttack(this.mWeaponParam.GetAttacksetId(attackMotionSetNo, true), eigenvalue);
    this.mChargeAttackParam = AttackParamMaster.GetParam(this.ChangeElementalAttack(attackChargeId, this.mWeaponParam.mElemental));

    // The armor multipliers are not recomputed here; the existing map entry for the new weapon's
    // type is used.
    this.UpdatePowerTotalValueAndAmplifier();
  }

  /* 防具変更時にステータス状態を更新する */
  public void ChangeArmor(ArmorId.ID id, int armorLevel, int eigenvalue)
  {
    this.mArmorParam = ArmorParamMaster.GetParam(id);
    this.mArmorLevel = armorLevel;
    int physicalDefValue = GameCalcUtil.CalcArmorGuardValue(this.mArmorParam, armorLevel, false);
    float physicalDefBonusValue = GameCalcUtil.GetArmorBonusValue(eigenvalue, false) * 0.01f;
    // Computed and rounded like weapon power, then capped at 99999 before the ring is added.
    this.mPhysicalGuardTotalValue = (int)(physicalDefValue * physicalDefBonusValue + 0.5f);

    if (mPhysicalGuardTotalValue > 99999)
    {
      mPhysicalGuardTotalValue = 99999;
    }

    int magicDefValue = GameCalcUtil.CalcArmorGuardValue(this.mArmorParam, armorLevel, true);
    float magicDefBonusValue = GameCalcUtil.GetArmorBonusValue(eigenvalue, true) * 0.01f;
    this.mMagicGuardTotalValue = (int)(magicDefValue * magicDefBonusValue + 0.5f);

    if (mMagicGuardTotalValue > 99999)
    {
      mMagicGuardTotalValue = 99999;
    }

    // Each weapon type gets 1.0 + (enhanceCount - 4) * 0.05, so a count of 4 is neutral. Example:
    // 6 gives 1.10 and 2 gives 0.90.
    foreach (WeaponTypeId.ID wType in Enum.GetValues(typeof(WeaponTypeId.ID)))
    {
      int enhanceCount = GameCalcUtil.GetArmorWeaponAmplifier(wType, this.mArmorParam, eigenvalue);
      this.mAmplifierMap[wType] = 1.0f + (enhanceCount - 4) * 0.05f;
    }

    // Both totals are refreshed because the multipliers affect power and the guard bases just
    // changed.
    this.UpdatePowerTotalValueAndAmplifier();
    this.UpdateGuardTotalValueAndAmplifier();
  }

  /* 指輪変更時にステータス状態を更新する */
  public void ChangeRing(RingId.ID id, int ringLevel)
  {
    // The ring recomputes its bonuses first, then both totals re-add them.
    this.mRingData.ChangeRing(id, ringLevel);
    this.UpdatePowerTotalValueAndAmplifier();
    this.UpdateGuardTotalValueAndAmplifier();
  }

  public int GetWeaponLevel()
  {
    return this.mWeaponLevel;
  }

  public int GetArmorLevel()
  {
    return this.mArmorLevel;
  }

  public int GetPhysicalPowerTotalValue()
  {
    // Getters return final totals, not base values.
    return this.mPhysicalPowerTotalValueAndAmplifier;
  }

  public int GetMagicPowerTotalValue()
  {
    return this.mMagicPowerTotalValueAndAmplifier;
  }

  public int GetPhysicalGuardTotalValue()
  {
    return this.mPhysicalGuardTotalValueAndAmplifier;
  }

  public int GetMagicGuardTotalValue()
  {
    return this.mMagicGuardTotalValueAndAmplifier;
  }

  private void UpdatePowerTotalValueAndAmplifier()
  {
    // Physical and magic power both use the multiplier for the weapon's type, then add the ring's
    // flat bonus and cap at 99999. Example: base 220, multiplier 1.10 and ring 3 give 242 + 3 =
    // 245.
    this.mPhysicalPowerTotalValueAndAmplifier = (int)(this.mPhysicalPowerTotalValue * this.mAmplifierMap[mWeaponParam.mWeaponType] + 0.5f);
    this.mPhysicalPowerTotalValueAndAmplifier += mRingData.mPhysicalAttackValue;

    if (mPhysicalPowerTotalValueAndAmplifier > 99999)
    {
      mPhysicalPowerTotalValueAndAmplifier = 99999;
    }

    this.mMagicPowerTotalValueAndAmplifier = (int)(this.mMagicPowerTotalValue * this.mAmplifierMap[mWeaponParam.mWeaponType] + 0.5f);
    this.mMagicPowerTotalValueAndAmplifier += mRingData.mMagicAttackValue;

    if (mMagicPowerTotalValueAndAmplifier > 99999)
    {
      mMagicPowerTotalValueAndAmplifier = 99999;
    }
  }

  private void UpdateGuardTotalValueAndAmplifier()
  {
    // Guard has no weapon-type multiplier; it is the armor base plus the ring's flat guard, capped
    // at 99999.
    this.mPhysicalGuardTotalValueAndAmplifier = this.mPhysicalGuardTotalValue;
    this.mPhysicalGuardTotalValueAndAmplifier += mRingData.mPhysicalGuardValue;

    if (mPhysicalGuardTotalValueAndAmplifier > 99999)
    {
      mPhysicalGuardTotalValueAndAmplifier = 99999;
    }

    this.mMagicGuardTotalValueAndAmplifier = this.mMagicGuardTotalValue;
    this.mMagicGuardTotalValueAndAmplifier += mRingData.mMagicGuardValue;

    if (mMagicGuardTotalValueAndAmplifier > 99999)
    {
      mMagicGuardTotalValueAndAmplifier = 99999;
    }
  }

  /* 属性武器ならば属性攻撃名に変更する */
  private AttackId.ID ChangeElementalAttack(AttackId.ID id, ElementalId.ID weaponElemental)
  {
    // Only the six NORMAL attacks have elemental forms, and only FIRE, WATER, EARTH, LIGHT and
    // DARK map. Any other element or attack falls through unchanged. Example: SLASHNORMAL with
    // WATER gives SLASHWATER.
    if (id == AttackId.ID.SLASHNORMAL)
    {
      switch (weaponElemental)
      {
        case ElementalId.ID.FIRE: return AttackId.ID.SLASHFIRE;
        case ElementalId.ID.WATER: return AttackId.ID.SLASHWATER;
        case ElementalId.ID.EARTH: return AttackId.ID.SLASHEARTH;
        case ElementalId.ID.LIGHT: return AttackId.ID.SLASHLIGHT;
        case ElementalId.ID.DARK: return AttackId.ID.SLASHDARK;
      }
    }
    else if (id == AttackId.ID.STINGNORMAL)
    {
      switch (weaponElemental)
      {
        case ElementalId.ID.FIRE: return AttackId.ID.STINGFIRE;
        case ElementalId.ID.WATER: return AttackId.ID.STINGWATER;
        case ElementalId.ID.EARTH: return AttackId.ID.STINGEARTH;
        case ElementalId.ID.LIGHT: return AttackId.ID.STINGLIGHT;
        case ElementalId.ID.DARK: return AttackId.ID.STINGDARK;
      }
    }
    else if (id == AttackId.ID.BLOWNORMAL)
    {
      switch (weaponElemental)
      {
        case ElementalId.ID.FIRE: return AttackId.ID.BLOWFIRE;
        case ElementalId.ID.WATER: return AttackId.ID.BLOWWATER;
        case ElementalId.ID.EARTH: return AttackId.ID.BLOWEARTH;
        case ElementalId.ID.LIGHT: return AttackId.ID.BLOWLIGHT;
        case ElementalId.ID.DARK: return AttackId.ID.BLOWDARK;
      }
    }
    else if (id == AttackId.ID.SPEARNORMAL)
    {
      switch (weaponElemental)
      {
        case ElementalId.ID.FIRE: return AttackId.ID.SPEARFIRE;
        case ElementalId.ID.WATER: return AttackId.ID.SPEARWATER;
        case ElementalId.ID.EARTH: return AttackId.ID.SPEAREARTH;
        case ElementalId.ID.LIGHT: return AttackId.ID.SPEARLIGHT;
        case ElementalId.ID.DARK: return AttackId.ID.SPEARDARK;
      }
    }
    else if (id == AttackId.ID.SHOCKWAVENORMAL)
    {
      switch (weaponElemental)
      {
        case ElementalId.ID.FIRE: return AttackId.ID.SHOCKWAVEFIRE;
        case ElementalId.ID.WATER: return AttackId.ID.SHOCKWAVEWATER;
        case ElementalId.ID.EARTH: return AttackId.ID.SHOCKWAVEEARTH;
        case ElementalId.ID.LIGHT: return AttackId.ID.SHOCKWAVELIGHT;
        case ElementalId.ID.DARK: return AttackId.ID.SHOCKWAVEDARK;
      }
    }
    else if (id == AttackId.ID.SHOTNORMAL)
    {
      switch (weaponElemental)
      {
        case ElementalId.ID.FIRE: return AttackId.ID.SHOTFIRE;
        case ElementalId.ID.WATER: return AttackId.ID.SHOTWATER;
        case ElementalId.ID.EARTH: return AttackId.ID.SHOTEARTH;
        case ElementalId.ID.LIGHT: return AttackId.ID.SHOTLIGHT;
        case ElementalId.ID.DARK: return AttackId.ID.SHOTDARK;
      }
    }

    // Non-elemental weapons and attacks without variants keep their original id.
    return id;
  }
}
