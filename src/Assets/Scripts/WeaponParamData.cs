/*
 * Carries one weapon's identity, names, element, type, physical and magic power, rarity and six
 * attack-set IDs, all set at once by the constructor. GetAttacksetId selects from three combo
 * slots, each with a normal and a charged variant.
 */
using UnityEngine;

public class WeaponParamData
{
	//武器ID
	public WeaponId.ID mWeaponId;	

	//ファイル名
	public string mNameFile;	

	//名前
	public string mNameEng;
	public string mNameJpn;

	//属性ID
	public ElementalId.ID mElemental;	

	//武器の種類
	public WeaponTypeId.ID mWeaponType;

	//物理攻撃力
	public int mPhysicalPower;

	//魔法攻撃力
	public int mMagicPower;

	//レア度（5 UR、4 SR、3 PR、2 R、1 N、0 消耗品）
	public int mRare;

	//攻撃セットID
	public AttacksetId.ID mAttackset1Normal;
	public AttacksetId.ID mAttackset1Charge;
	public AttacksetId.ID mAttackset2Normal;
	public AttacksetId.ID mAttackset2Charge;
	public AttacksetId.ID mAttackset3Normal;
	public AttacksetId.ID mAttackset3Charge;

	//コンストラクタ
	public WeaponParamData(
		WeaponId.ID weaponId,
		string nameFile,
		string nameEng,
		string nameJpn,
		ElementalId.ID elemental,
		WeaponTypeId.ID weaponType,
		int physicalPower,
		int magicPower,
		int rare,
		AttacksetId.ID attackset1Normal,
		AttacksetId.ID attackset1Charge,
		AttacksetId.ID attackset2Normal,
		AttacksetId.ID attackset2Charge,
		AttacksetId.ID attackset3Normal,
		AttacksetId.ID attackset3Charge
	){
		// Arguments are stored unchecked in parameter order. Because several parameters share a
		// type, swapping two of them, such as physicalPower and magicPower, still compiles.
		mWeaponId = weaponId;
		mNameFile = nameFile;
		mNameEng = nameEng;
		mNameJpn = nameJpn;
		mElemental = elemental;
		mWeaponType = weaponType;
		mPhysicalPower = physicalPower;
		mMagicPower = magicPower;
		mRare = rare;
		mAttackset1Normal = attackset1Normal;
		mAttackset1Charge = attackset1Charge;
		mAttackset2Normal = attackset2Normal;
		mAttackset2Charge = attackset2Charge;
		mAttackset3Normal = attackset3Normal;
		mAttackset3Charge = attackset3Charge;
	}

	//コンボの種類と溜めフラグからAttacksedIdを取得
	public AttacksetId.ID GetAttacksetId(int no, bool charge){
		// no values 0, 1 and 2 select slots 1 to 3. default shares the case 0 branch, so negative
		// or larger values fall back to slot 1: no=5 with charge=true returns mAttackset1Charge.
		switch(no){
		default:
		case 0:
			return (charge ? mAttackset1Charge : mAttackset1Normal);
		case 1:
			return (charge ? mAttackset2Charge : mAttackset2Normal);
		case 2:
			return (charge ? mAttackset3Charge : mAttackset3Normal);
		}
	}
}
