/// <summary>
/// Holds one dungeon's master entry: its display names, base level, floor texture, boss monster,
/// and the weapon and armor draw ids used for it. The constructor copies each argument into its
/// field unchanged.
/// </summary>
public class DungeonParamData {
    public DungeonId.ID mDungeonId;        //ダンジョンのID
    public string mNameEng;                //表示名（英語）
    public string mNameJpn;                //表示名（日本語）
    public int mBaseLevel;                 //基準となるレベル
    public FloorTypeId.ID mFloorType;      //ダンジョンの床のテクスチャ
    public MonsterId.ID mBoss;             //ボスのモンスター
    public WeaponGachaId.ID mDungeonWeaponGacha;  //武器抽選に使うID
    public ArmorGachaId.ID mDungeonArmorGacha;    //防具抽選に使うID

    public DungeonParamData(DungeonId.ID dungeonId, string nameEng, string nameJpn, 
    int baseLevel, FloorTypeId.ID floorType, MonsterId.ID boss, 
    WeaponGachaId.ID dgWeaponGacha, ArmorGachaId.ID dgArmorGacha) {
        // Nothing here checks that the ids match entries in other master tables.
        mDungeonId = dungeonId;
        mNameEng = nameEng;
        mNameJpn = nameJpn;
        mBaseLevel = baseLevel;
        mFloorType = floorType;
        mBoss = boss;
        mDungeonWeaponGacha = dgWeaponGacha;
        mDungeonArmorGacha = dgArmorGacha;
    }
}
