/*
 * Stores the item box in serializable form as six parallel int arrays: an id, level and eigenvalue
 * array for weapons and the same three for armor, indexed by slots 0–199. Each accessor first runs
 * a check that rebuilds missing arrays or pads short ones to 200 slots. CopySaveData2ManagerData
 * fills a BoxManager from the arrays, and CopyManagerData2SaveData writes all 200 slots back. An
 * empty slot is stored as id ZERO, level 1, eigenvalue 0.
 */
using UnityEngine;

[System.Serializable]
public class BoxSaveData {

    /// <summary>
    /// A weapon in slot i is spread across index i of these three arrays, so the three must stay
    /// the same length.
    /// </summary>
    public int[] mBoxWeaponIdArray;
    public int[] mBoxWeaponLevelArray;
    public int[] mBoxWeaponEigenvalueArray;
    public int[] mBoxArmorIdArray;
    public int[] mBoxArmorLevelArray;
    public int[] mBoxArmorEigenvalueArray;

    public BoxSaveData() {
    }

    /// <summary>
    /// Sets every array to null; the next accessor call rebuilds them as 200 empty slots.
    /// </summary>
    public void InitBoxSaveData() {

        mBoxWeaponIdArray = null;
        mBoxWeaponLevelArray = null;
        mBoxWeaponEigenvalueArray = null;
        mBoxArmorIdArray = null;
        mBoxArmorLevelArray = null;
        mBoxArmorEigenvalueArray = null;
    }

    public void CopySaveData2ManagerData(BoxManager dst) {

        //データを消去
        dst.InitBoxData();

        // Ensures every array exists with 200 slots before the loops index into them.
        CheckBoxWeaponArray();
        CheckBoxArmorArray();

        //武器データをボックスに入れていく
        for (int i = 199; i>=0; i--) {
            WeaponId.ID weapon;
            int level;
            int eigenvalue;
            if (GetBoxWeapon(i, out weapon, out level, out eigenvalue)
             && weapon!=WeaponId.ID.ZERO ) {
               dst.AddWeaponData(weapon, level, eigenvalue);
            }
        }

        //防具データをボックスに入れていく
        for (int i = 199; i>=0; i--) {
            ArmorId.ID armor;
            int level;
            int eigenvalue;
            if (GetBoxArmor(i, out armor, out level, out eigenvalue)
             && armor!=ArmorId.ID.ZERO ) {
               dst.AddArmorData(armor, level, eigenvalue);
            }
        }
    }


    public void CopyManagerData2SaveData(BoxManager src) {

        CheckBoxWeaponArray();
        CheckBoxArmorArray();

        //武器スロット全体をループ
        for (int i = 0; i < 200; i++) {
            // GetData(true, i) reads the weapon side. A null slot is written as empty, so no entry
            // from an earlier save survives in that index.
            BoxData boxData = src.GetData(true, i);
            if (boxData!=null) {
                SetBoxWeapon(i, boxData.mWeaponId, boxData.mLevel, boxData.mEigenvalue);
            } else {
                SetBoxWeapon(i, WeaponId.ID.ZERO, 1, 0);
            }
        }

        //防具スロット全体をループ
        for (int i = 0; i < 200; i++) {
            // GetData(false, i) reads the armor side, with the same empty-slot rule.
            BoxData boxData = src.GetData(false, i);
            if (boxData!=null) {
                SetBoxArmor(i, boxData.mArmorId, boxData.mLevel, boxData.mEigenvalue);
            } else {
                SetBoxArmor(i, ArmorId.ID.ZERO, 1, 0);
            }
        } 
    }

    /// <summary>
    /// Indexes outside 0–199 are ignored without error.
    /// </summary>
    public void SetBoxWeapon(int index, WeaponId.ID weapon, int level, int eigenvalue) {
        CheckBoxWeaponArray();
        if (0<=index && index<200) {
           mBoxWeaponIdArray[index] = (int)weapon;
           mBoxWeaponLevelArray[index] = level;
           mBoxWeaponEigenvalueArray[index] = eigenvalue;
        }
    }
    /// <summary>
    /// The outputs start as an empty slot (ZERO, 1, 0). For an index out of range they stay that
    /// way and false is returned; for example, index 200 gives false.
    /// </summary>
    public bool GetBoxWeapon(int index, out WeaponId.ID weapon, out int level, out int eigenvalue) {
        CheckBoxWeaponArray();
        weapon = WeaponId.ID.ZERO;
        level = 1;
        eigenvalue = 0;
        if (0<=index && index<200) {
           weapon = (WeaponId.ID)mBoxWeaponIdArray[index];
           level = mBoxWeaponLevelArray[index];
           eigenvalue = mBoxWeaponEigenvalueArray[index];
           return true;
        }
        return false;
    }

    private void CheckBoxWeaponArray() {
        //何らかの理由で一部の配列のみからの場合でも全てのデータを作り直す
        if (mBoxWeaponIdArray==null || mBoxWeaponLevelArray==null || mBoxWeaponEigenvalueArray==null) {
            mBoxWeaponIdArray = new int[200];
            mBoxWeaponLevelArray = new int[200];
            mBoxWeaponEigenvalueArray = new int[200];
            for (int i=0; i<200; i++) {
               mBoxWeaponIdArray[i] = (int)(WeaponId.ID.ZERO);
               mBoxWeaponLevelArray[i] = 1;
               mBoxWeaponEigenvalueArray[i] = 0;
            }
        } else if (mBoxWeaponIdArray.Length < 200) {
            int[] id = new int[200];
            int[] level = new int[200];
            int[] eigenvalue = new int[200];
            for (int i=0; i<200; i++) {
               id[i] = (int)(WeaponId.ID.ZERO);
               level[i] = 1;
               eigenvalue[i] = 0;
            }
            for (int i=0; i<mBoxWeaponIdArray.Length; i++) {
               id[i] = mBoxWeaponIdArray[i];
               level[i] = mBoxWeaponLevelArray[i];
               eigenvalue[i] = mBoxWeaponEigenvalueArray[i];
            }
            mBoxWeaponIdArray = id;
            mBoxWeaponLevelArray = level;
            mBoxWeaponEigenvalueArray = eigenvalue;
            Debug.Log("beldelor weapon kakutyo");
        }
    }



    /// <summary>
    /// Armor counterpart of SetBoxWeapon, with the same 0–199 range and silent ignore.
    /// </summary>
    public void SetBoxArmor(int index, ArmorId.ID armor, int level, int eigenvalue) {
        CheckBoxArmorArray();
        if (0<=index && index<200) {
           mBoxArmorIdArray[index] = (int)armor;
           mBoxArmorLevelArray[index] = level;
           mBoxArmorEigenvalueArray[index] = eigenvalue;
        }
    }
    /// <summary>
    /// Armor counterpart of GetBoxWeapon: it returns false and an empty slot for an out-of-range
    /// index.
    /// </summary>
    public bool GetBoxArmor(int index, out ArmorId.ID armor, out int level, out int eigenvalue) {
        CheckBoxArmorArray();
        armor = ArmorId.ID.ZERO;
        level = 1;
        eigenvalue = 0;
        if (0<=index && index<200) {
           armor = (ArmorId.ID)mBoxArmorIdArray[index];
           level = mBoxArmorLevelArray[index];
           eigenvalue = mBoxArmorEigenvalueArray[index];
           return true;
        }
        return false;
    }

    /// <summary>
    /// Applies the same repair rules as CheckBoxWeaponArray to the armor arrays.
    /// </summary>
    private void CheckBoxArmorArray() {
        //何らかの理由で一部の配列のみからの場合でも全てのデータを作り直す
        if (mBoxArmorIdArray==null || mBoxArmorLevelArray==null || mBoxArmorEigenvalueArray==null) {
            mBoxArmorIdArray = new int[200];
            mBoxArmorLevelArray = new int[200];
            mBoxArmorEigenvalueArray = new int[200];
            for (int i=0; i<200; i++) {
               mBoxArmorIdArray[i] = (int)(ArmorId.ID.ZERO);
               mBoxArmorLevelArray[i] = 1;
               mBoxArmorEigenvalueArray[i] = 0;
            }
        } else if (mBoxArmorIdArray.Length < 200) {
            int[] id = new int[200];
            int[] level = new int[200];
            int[] eigenvalue = new int[200];
            for (int i=0; i<200; i++) {
               id[i] = (int)(ArmorId.ID.ZERO);
               level[i] = 1;
               eigenvalue[i] = 0;
            }
            for (int i=0; i<mBoxArmorIdArray.Length; i++) {
               id[i] = mBoxArmorIdArray[i];
               level[i] = mBoxArmorLevelArray[i];
               eigenvalue[i] = mBoxArmorEigenvalueArray[i];
            }
            mBoxArmorIdArray = id;
            mBoxArmorLevelArray = level;
            mBoxArmorEigenvalueArray = eigenvalue;
            Debug.Log("beldelor kakutyou armor");
        }
    }

}
