/**
モンスターのステータスデータ
 */
public class MonsterStatusData {
    public MonsterParamData mParam;                //マスターのパラメーターを参照
    public AttackParamData mNormalAttackParam;     //通常攻撃のパラメーター

    public int mLevel;                             //レベル
    public int mHpNow;                             //現在のHP
    public int mHpMax;                             //HPの上限値
    public int mPhysical;                          //物理防御力
    public int mMagic;                             //魔法防御力

    public string mDropWeaponName;                 //ドロップする武器の名前
    public string mDropArmorName;                  //ドロップする防具の名前

    /**
    コンストラクタ
     */
    public MonsterStatusData() {
        // Builds a level 1, non-boss status for MonsterId.ID.ZERO, so the master lookups must also
        // resolve ZERO.
        InitMonsterStatusData(MonsterId.ID.ZERO, 1, /*isBoss:*/false);
    }

    /**
    初期化
     */
    public void InitMonsterStatusData(MonsterId.ID id, int level, bool isBoss) {

        //モンスターのIDからMonsterMasterを参照
        mParam = MonsterParamMaster.GetParam(id);
        // mParam is dereferenced at once, so GetParam must return a non-null entry for id.
        mNormalAttackParam= AttackParamMaster.GetParam(mParam.mNormalAttack);

        //レベルに合わせた能力を計算
        mLevel = level;
        // Adding 0.5 before the int cast rounds to the nearest integer. For example, level 10 with
        // base HP 100 gives 75.5, which becomes 75.
        mHpNow = mHpMax = (int)(level * mParam.mStatusHp * 0.075f + 0.5f);
        // Defenses use 0.0175; for example, level 20 with base 40 gives 14.5, which becomes 14.
        mPhysical = (int)(level * mParam.mStatusPhysical * 0.0175f + 0.5f);
        mMagic = (int)(level * mParam.mStatusMagic * 0.0175f + 0.5f);

        //ドロップする武器、防具の名前を設定
        bool isEnglish = Global.Instance.IsEnglish();
        WeaponParamData dropWeapon = WeaponParamMaster.GetParam(mParam.mDropWeapon);
        ArmorParamData dropArmor = ArmorParamMaster.GetParam(mParam.mDropArmor);
        mDropWeaponName = isEnglish ? dropWeapon.mNameEng : dropWeapon.mNameJpn;
        mDropArmorName  = isEnglish ? dropArmor.mNameEng  : dropArmor.mNameJpn;

        //ボスだったらHP三倍
        if (isBoss) {
            // Tripling happens after rounding, and current HP is reset to match, so 75 becomes
            // 225.
            mHpMax *= 3;
            mHpNow = mHpMax;
        }
    }
}
