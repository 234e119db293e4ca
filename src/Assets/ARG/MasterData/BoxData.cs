/// <summary>
/// Describes one item box slot, holding either a weapon or an armor. Each constructor sets the id
/// of the other kind to ZERO.
/// </summary>
public class BoxData {
    public WeaponId.ID mWeaponId;   //武器
    public ArmorId.ID mArmorId;     //防具
    public int mLevel;              //レベル
    public int mEigenvalue;         //固定値
    
    public BoxData(WeaponId.ID weapon, int level, int eigenvalue) {
        mWeaponId = weapon;
        mArmorId = ArmorId.ID.ZERO;
        mLevel = level;
        mEigenvalue = eigenvalue;
    }

    public BoxData(ArmorId.ID armor, int level, int eigenvalue) {
        mWeaponId = WeaponId.ID.ZERO;
        mArmorId = armor;
        mLevel = level;
        mEigenvalue = eigenvalue;
    }
}
