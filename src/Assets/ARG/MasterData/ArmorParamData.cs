/// <summary>
/// Holds one armor's master entry: its id, file and display names, element, physical and magic
/// guard values, and weapon ratio. Each field is filled directly from the constructor arguments,
/// with no checks.
/// </summary>
public class ArmorParamData {
    public ArmorId.ID mArmorId;         //防具のID  
    public string mNameFile;            //素材名（武器の見た目）
    public string mNameEng;             //表示名（英語）
    public string mNameJpn;             //表示名（日本語）
    public ElementalId.ID mElemental;   //属性
    public int mPhysicalGuard;          //物理ガード値
    public int mMagicGuard;             //魔法ガード値
    public int mWeaponRatio;            //使用する武器の能力参照の割合

    //コンストラクタ
    public ArmorParamData(ArmorId.ID armorId, string nameFile, string nameEng, string nameJpn, 
    ElementalId.ID elemental, int physicalGuard, int magicGuard, int weaponRatio) {

        // No value is validated or clamped; guards and ratio are kept exactly as passed.
        mArmorId = armorId; 
        mNameFile = nameFile; 
        mNameEng = nameEng; 
        mNameJpn = nameJpn; 
        mElemental = elemental; 
        mPhysicalGuard = physicalGuard; 
        mMagicGuard = magicGuard; 
        mWeaponRatio = weaponRatio; 
    }
}
