/**
モンスターのパラメーターデータ
 */
public class MonsterParamData {
    public MonsterId.ID mMonsterId;    //モンスターのID
    public string mNameFile;           //素材名（モンスターの見た目）
    public string mNameEng;            //表示名（英語）
    public string mNameJpn;            //表示名（日本語）
    public ElementalId.ID mElementalId; //属性
    public bool mFlyFlg;               //空を飛ぶモンスターかどうか
    /// <summary>
    /// Scaled by level in MonsterStatusData: HP is level × this × 0.075, rounded to the nearest
    /// integer.
    /// </summary>
    public int mStatusHp;              //HPのステータス
    /// <summary>
    /// Turned into the physical defense as level × this × 0.0175, rounded in MonsterStatusData; the
    /// magic value is scaled the same way.
    /// </summary>
    public int mStatusPhysical;        //物理防御のステータス
    public int mStatusMagic;           //魔法防御のステータス
    public int mTurnInterval;          //行動の間隔
    public MonsterAiId.ID mMonsterAi;  //モンスターの行動パターン
    /// <summary>
    /// Resolved through AttackParamMaster when a status is built.
    /// </summary>
    public AttackId.ID mNormalAttack;  //通常攻撃
    /// <summary>
    /// Looked up in WeaponParamMaster for the drop name, and the result is dereferenced, so the id
    /// needs a master entry.
    /// </summary>
    public WeaponId.ID mDropWeapon;    //ドロップする武器
    public ArmorId.ID mDropArmor;      //ドロップする防具

    //コンストラクタ
    public MonsterParamData(MonsterId.ID monsterId, string nameFile, string nameEng, string nameJpn, 
    ElementalId.ID elementalId, bool flyFlg, int statusHp, int statusPhysical, int statusMagic, int turnInterval, MonsterAiId.ID monsterAi, AttackId.ID normalAttack, WeaponId.ID dropWeapon, ArmorId.ID dropArmor) {
        // Values are stored unchanged; scaling by level happens in MonsterStatusData, not here.
        mMonsterId = monsterId; 
        mNameFile = nameFile;
        mNameEng = nameEng; 
        mNameJpn = nameJpn;
        mElementalId = elementalId;
        mFlyFlg = flyFlg;
        mStatusHp = statusHp; 
        mStatusPhysical = statusPhysical; 
        mStatusMagic = statusMagic;
        mTurnInterval = turnInterval;
        mMonsterAi = monsterAi; 
        mNormalAttack = normalAttack;
        mDropWeapon = dropWeapon;
        mDropArmor = dropArmor;
    }
}
