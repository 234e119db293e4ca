/*
 * Holds the player's saveable progress as public fields on a Serializable class, along with the
 * operations that keep those fields consistent. Weapon, armor, ring and item slots are parallel
 * int arrays of seven entries. The Check methods create them on first access, so the nulls left by
 * InitPlayerSaveData become empty slots instead of failing. Add methods take the first empty slot
 * among 0 to 5 and otherwise overwrite slot 6. Erase methods shift later slots down and keep the
 * current index on the same entry. Dungeon clears are bits in one int, and best records live in an
 * array that is grown to the dungeon count when read.
 */
using UnityEngine;

/*--説明--
  Player関連で、セーブを行うデータを置くクラス
 */
[System.Serializable]
public class PlayerSaveData
{
  //挑戦回数
  public int mChallengeNum;

  //SaveData追加
  public int mDungeonId;
  /// <summary>
  /// ChangeDungeonId draws a new value from RandomManager with bounds 100000000 and 1000000000 on
  /// every call, even when the id is unchanged; InitPlayerSaveData leaves it 0.
  /// </summary>
  public int mDungeonSeed;
  public int mDungeonAddLevel;
  /// <summary>
  /// Starts at 1 after InitPlayerSaveData but is reset to 0 by ChangeDungeonId, so the two entry
  /// paths give different starting floors.
  /// </summary>
  public int mDungeonFloorNum;
  public int mDungeonGetCoin;
  public int mDungeonKill;
  /// <summary>
  /// Cleared to false by both InitPlayerSaveData and every ChangeDungeonId call.
  /// </summary>
  public bool mDungeonAdStaminaRecovery;

  //--挑戦中のステータス状態--
  //到達した最大ダンジョンレベル
  public int mMaxTakeEquipLevel;

  //-所持装備-
  //武器
  public int mCurrentWeaponIndex;
  /// <summary>
  /// Slot i of the id, level and eigenvalue arrays describes the same weapon, and an id of 0 marks
  /// the slot empty. If any one of the three is null, all three are rebuilt together.
  /// </summary>
  public int[] mCarryWeaponIdArray;
  public int[] mCarryWeaponLevelArray;
  public int[] mCarryWeaponEigenvalueArray;
  //防具
  public int mCurrentArmorIndex;
  /// <summary>
  /// Same seven-slot parallel layout as the weapon arrays; slot i of each array is one armor piece.
  /// </summary>
  public int[] mCarryArmorIdArray;
  public int[] mCarryArmorLevelArray;
  public int[] mCarryArmorEigenvalueArray;
  //指輪
  public int mCurrentRingIndex;
  /// <summary>
  /// Rings keep only id and level, so only these two arrays must stay aligned.
  /// </summary>
  public int[] mCarryRingIdArray;
  public int[] mCarryRingLevelArray;

  //-所持アイテム-
  public int[] mCarryItemIdArray;
  
  //-現在のステータス-
  public int mStatusHpMax;
  /// <summary>
  /// AddHp caps this at mStatusHpMax, but nothing here puts a floor under it.
  /// </summary>
  public int mStatusHpNow;
  public int mStatusStaminaMax;
  /// <summary>
  /// IsTiredness reports tired for any value at or below 0, so negative stamina also counts.
  /// </summary>
  public int mStatusStaminaNow;

  //-所持金-
  public int mMoney;

  //-獲得メダル-
  public int mMedal;

  //-ドロップ率補正(盗賊のブンシン)-
  public int mDropRatioBunshi;

  //-ダンジョンクリア数(フラグ)-
  public int mClearDungeons;

  //-ダンジョンのクリア記録-
  public int[] mClearRecordArray;

  //到達したクリア最大フロア数
  public int mMaxClearFloorLevel;

  /* --説明--
   Player関連で、セーブを行うデータの初期化
   */
  public void InitPlayerSaveData()
  {
    // ChangeDungeonId counts up from this for every nonzero dungeon id.
    mChallengeNum = 0;

    mDungeonId = 0;
    mDungeonSeed = 0;//RANDAM
    mDungeonAddLevel = 0;
    mDungeonFloorNum = 1;//ダンジョン初期は開始フロアにする
    mDungeonGetCoin = 0;
    mDungeonKill = 0;
    mDungeonAdStaminaRecovery = false;

    //到達した最大ダンジョンレベル
    mMaxTakeEquipLevel = 0;

    //-武器-
    mCurrentWeaponIndex = 0;
    // Arrays are nulled rather than allocated; CheckCarry*Array and GetClearRecord rebuild them
    // with defaults on first use.
    mCarryWeaponIdArray = null;
    mCarryWeaponLevelArray = null;
    mCarryWeaponEigenvalueArray = null;

    //-防具-
    mCurrentArmorIndex = 0;
    mCarryArmorIdArray = null;
    mCarryArmorLevelArray = null;
    mCarryArmorEigenvalueArray = null;

    //-指輪-
    mCurrentRingIndex = 0;
    mCarryRingIdArray = null;
    mCarryRingLevelArray = null;

    //-アイテム-
    mCarryItemIdArray = null;

    //-現在のステータス-
    mStatusHpMax = 50; //Rom的には50固定と思われる
    // Current values copy the maxima assigned just above, so the maxima must be set first.
    mStatusHpNow = mStatusHpMax;
    mStatusStaminaMax = 50; //Rom的には50固定と思われる
    mStatusStaminaNow = mStatusStaminaMax;

    //-所持金(初期は0)-
    mMoney = 0;

    //-獲得メダル(初期は0)-
    mMedal = 0;

    //-ドロップ率補正(盗賊のブンシン初期値は0)-
    mDropRatioBunshi = 0;

    //-ダンジョンクリア数-
    mClearDungeons = 0;

    //-ダンジョンのクリア記録-
    mClearRecordArray = null;

    //最大クリア記録
    mMaxClearFloorLevel = 0;
  }

  /* --説明--
   ダンジョンIDの取得
   */
  public DungeonId.ID GetDungeonId()
  {
    // Plain cast back to the enum; ids stored by ChangeDungeonId round-trip unchanged.
    return (DungeonId.ID)mDungeonId;
  }

  /* --説明--
   ダンジョンIDの変更
   */
  public void ChangeDungeonId(DungeonId.ID id, int addLevel)
  {
    //挑戦回数
    if (0 != (int)id)
    {
      // Id 0 is not counted as a challenge. Every other id adds one, including re-entering the
      // same dungeon.
      mChallengeNum++;
    }

    mDungeonId = (int)id;
    // A fresh seed is drawn per change, so two entries into the same dungeon id differ.
    mDungeonSeed = RandomManager.Instance.GetIntRand(100000000, 1000000000);//必ず９桁
    mDungeonAddLevel = addLevel;
    // The floor and the run counters restart for each dungeon change.
    mDungeonFloorNum = 0; //ダンジョン入場が0、初回降りたところが1階になるように変更
    mDungeonGetCoin = 0;
    mDungeonKill = 0;
    mDungeonAdStaminaRecovery = false;

    //リセット時、HP,Staminaを回復する
    mStatusHpNow = mStatusHpMax;
    // HP and stamina are refilled to their maxima whenever a dungeon is changed.
    mStatusStaminaNow = mStatusStaminaMax;
  }


  /* --説明--
   最大レベルの更新
   */
  public bool UpdateMaxTakeEquipLevel(int level)
  {
    // Only raises the stored level and returns whether it did, so equal or lower input changes
    // nothing. Example: stored 5, level 7 gives 7 and true; level 5 gives false. The upgrade
    // methods cap equipment at this value plus one.
    if (mMaxTakeEquipLevel < level)
    {
      mMaxTakeEquipLevel = level;
      return true;
    }
    return false;
  }


  /*------------------------------
  *            武器
  *------------------------------*/
   /* --説明--
   設置武器の設置
    -引数-
    index      ：設置する場所
    weapon     ：設置する武器ID   
    level      ：設置する武器レベル  
    eigenvalue ：設置する武器固有値
    */
  public void SetCarryWeapon(int index, WeaponId.ID weapon, int level, int eigenvalue)
  {
    // Ensures all three arrays exist before the indexed writes below.
    CheckCarryWeaponArray();

    // Indices outside 0..6 are ignored without any signal, since the method returns nothing.
    if (0 <= index && index <= 6)
    {
      mCarryWeaponIdArray[index] = (int)weapon;
      mCarryWeaponLevelArray[index] = level;
      mCarryWeaponEigenvalueArray[index] = eigenvalue;
    }
  }


  /* --説明--
   設置武器の追加
    -引数-
    weapon     ：設置する武器ID
    level      ：設置する武器レベル  
    eigenvalue ：設置する武器固有値
    -戻り値-
    追加した場所
   */
  public int AddCarryWeapon(WeaponId.ID weapon, int level, int eigenvalue)
  {
    //6番目に空きがある場合は、6番目、それ以外は７番目に置く様にする。
    for (int it = 0; it < 6; it++)
    {
      // Scans slots 0 to 5 and takes the first whose id is 0. Slot 6 is never scanned, so when 0
      // to 5 are all filled the new weapon overwrites whatever is in slot 6. Example: slots 0 and
      // 1 filled, slot 2 empty, returns 2.
      if (false == IsExistCarryWeapon(it))
      {
        SetCarryWeapon(it, weapon, level, eigenvalue);
        return it;
      }
    }

    //７番目に置く
    SetCarryWeapon(6, weapon, level, eigenvalue);
    // Returns 6 whether slot 6 was empty or already held a weapon.
    return 6;
  }


  /* --説明--
   設置武器の取得
    -引数-
    index      ：取得する場所
    weapon     ：取得する武器ID 
    level      ：取得する武器レベル 
    eigenvalue ：取得する武器固有値 
    -戻り値-
    返却に成功したか
    */
  public bool GetCarryWeapon(int index, out WeaponId.ID weapon, out int level, out int eigenvalue)
  {
    CheckCarryWeaponArray();

    // Values left in the out parameters for an out-of-range index; level 1 and eigenvalue 0 match
    // what an empty slot holds.
    weapon = WeaponId.ID.ZERO;
    level = 1;
    eigenvalue = 0;

    if (0 <= index && index <= 6)
    {
      // Any in-range slot is returned with true, even an empty one, so presence must be checked
      // with IsExistCarryWeapon.
      weapon = (WeaponId.ID)mCarryWeaponIdArray[index];
      level = mCarryWeaponLevelArray[index];
      eigenvalue = mCarryWeaponEigenvalueArray[index];
      return true;
    }
    return false;
  }


  /* --説明--
   設置武器の削除
   */
  public bool EraseCarryWeapon(int index)
  {
    CheckCarryWeaponArray();

    if (0 <= index && index <= 6)
    {
      // Moves slots index+1..6 down by one so filled slots stay packed from 0. Example: erasing 2
      // copies 3 to 2, 4 to 3, 5 to 4 and 6 to 5.
      for (int it = index; it < 6; it++)
      {
        mCarryWeaponIdArray[it] = mCarryWeaponIdArray[it + 1];
        mCarryWeaponLevelArray[it] = mCarryWeaponLevelArray[it + 1];
        mCarryWeaponEigenvalueArray[it] = mCarryWeaponEigenvalueArray[it + 1];
      }

      // Slot 6 is reset to the empty-slot values after the shift.
      mCarryWeaponIdArray[6] = 0;
      mCarryWeaponLevelArray[6] = 1;
      mCarryWeaponEigenvalueArray[6] = 0;

      //currentWeaponを、ズラシタ後の値に書き換える。
      if (index < mCurrentWeaponIndex)
      {
        // Only a removal before the current slot moves the index down, so it keeps pointing at the
        // same weapon. Example: current 4, erase 1, current becomes 3. Erasing the current slot
        // itself leaves the index on whatever slid into it.
        mCurrentWeaponIndex--;
      }

      return true;
    }
    return false;
  }


  /* --説明--
   設置武器の存在判定
   */
  public bool IsExistCarryWeapon(int index)
  {
    CheckCarryWeaponArray();

    if (0 <= index && index <= 6) {
      // A slot counts as occupied only by a nonzero id; level and eigenvalue are not consulted.
      return (mCarryWeaponIdArray[index] != 0);
    }
    return false;
  }


  /* --説明--
   現在装備している武器のアップグレード
   */
  public bool UpgradeEquipWeapon()
  {
    CheckCarryWeaponArray();

    // The current weapon rises one level only while it is below 99999 and below mMaxTakeEquipLevel
    // + 1. Example: max 10, level 10 becomes 11 and returns true; level 11 returns false.
    if ((mCarryWeaponLevelArray[mCurrentWeaponIndex] < 99999) &&
      (mCarryWeaponLevelArray[mCurrentWeaponIndex] < mMaxTakeEquipLevel + 1))
    {
      mCarryWeaponLevelArray[mCurrentWeaponIndex]++;
      return true;
    }
    return false;
  }


  /* --説明--
   設置武器のチェック
   初期化してある場合は、武器リストの初期化
   */
  private void CheckCarryWeaponArray()
  {
    // One null array is enough to rebuild all three, which discards the contents of the others but
    // keeps every array at length 7 and aligned.
    if (null == mCarryWeaponIdArray
        || null == mCarryWeaponLevelArray
        || null == mCarryWeaponEigenvalueArray)
    {
      mCarryWeaponIdArray = new int[7];
      mCarryWeaponLevelArray = new int[7];
      mCarryWeaponEigenvalueArray = new int[7];

      for (int it = 0; it <= 6; it++)
      {
        // Empty-slot values are id 0, level 1 and eigenvalue 0, the same ones Erase writes into
        // slot 6; after the loop, slot 0 is given weapon id 1.
        mCarryWeaponIdArray[it] = 0;
        mCarryWeaponLevelArray[it] = 1;
        mCarryWeaponEigenvalueArray[it] = 0;
      }

      //はじめから持つ武器
      mCarryWeaponIdArray[0] = 1;
    }
  }


  /*------------------------------
  *            防具
  *------------------------------*/
  /* --説明--
   設置防具の設置
    -引数-
    index      ：設置する場所
    armor      ：設置する防具ID   
    level      ：設置する防具レベル  
    eigenvalue ：設置する防具固有値
    */
  public void SetCarryArmor(int index, ArmorId.ID armor, int level, int eigenvalue)
  {
    // Same lazy build and silent 0..6 bound as SetCarryWeapon, applied to the armor arrays.
    CheckCarryArmorArray();

    if (0 <= index && index <= 6)
    {
      mCarryArmorIdArray[index] = (int)armor;
      mCarryArmorLevelArray[index] = level;
      mCarryArmorEigenvalueArray[index] = eigenvalue;
    }
  }


  /* --説明--
   設置防具の追加
    -引数-
    armor      ：設置する防具ID
    level      ：設置する防具レベル  
    eigenvalue ：設置する防具固有値
    -戻り値-
    追加した場所
   */
  public int AddCarryArmor(ArmorId.ID armor, int level, int eigenvalue)
  {
    //6番目に空きがある場合は、6番目、それ以外は７番目に置く様にする。
    for (int it = 0; it < 6; it++)
    {
      // Same placement rule as AddCarryWeapon: the first empty slot in 0 to 5, else overwrite slot
      // 6.
      if (false == IsExistCarryArmor(it))
      {
        SetCarryArmor(it, armor, level, eigenvalue);
        return it;
      }
    }

    //７番目に置く
    SetCarryArmor(6, armor, level, eigenvalue);
    return 6;
  }


  /* --説明--
   設置防具の取得
    -引数-
    index      ：取得する場所
    armor      ：取得する防具ID 
    level      ：取得する防具レベル 
    eigenvalue ：取得する防具固有値 
    -戻り値-
    返却に成功したか
    */
  public bool GetCarryArmor(int index, out ArmorId.ID armor, out int level, out int eigenvalue)
  {
    CheckCarryArmorArray();
    
    armor = ArmorId.ID.ZERO;
    level = 1;
    eigenvalue = 0;

    if (0 <= index && index <= 6)
    {
      // Returns true for any in-range slot, empty or not.
      armor = (ArmorId.ID)mCarryArmorIdArray[index];
      level = mCarryArmorLevelArray[index];
      eigenvalue = mCarryArmorEigenvalueArray[index];
      return true;
    }
    return false;
  }


  /* --説明--
   設置防具の削除
   */
  public bool EraseCarryArmor(int index)
  {
    CheckCarryArmorArray();

    if (0 <= index && index <= 6)
    {
      // Shifts down as in EraseCarryWeapon, and mCurrentArmorIndex drops only when the removed
      // slot lies before it.
      for (int it = index; it < 6; it++)
      {
        mCarryArmorIdArray[it] = mCarryArmorIdArray[it + 1];
        mCarryArmorLevelArray[it] = mCarryArmorLevelArray[it + 1];
        mCarryArmorEigenvalueArray[it] = mCarryArmorEigenvalueArray[it + 1];
      }

      mCarryArmorIdArray[6] = 0;
      mCarryArmorLevelArray[6] = 1;
      mCarryArmorEigenvalueArray[6] = 0;

      //currentArmorを、ズラシタ後の値に書き換える。
      if (index < mCurrentArmorIndex)
      {
        mCurrentArmorIndex--;
      }

      return true;
    }
    return false;
  }


  /* --説明--
   設置防具の存在判定
   */
  public bool IsExistCarryArmor(int index)
  {
    CheckCarryArmorArray();

    if (0 <= index && index <= 6) {
      // Occupied means a nonzero armor id.
      return (mCarryArmorIdArray[index] != 0);
    }
    return false;
  }

  /* --説明--
   現在装備している防具のアップグレード
   */
  public bool UpgradeEquipArmor()
  {
    CheckCarryArmorArray();

    // Uses the same mMaxTakeEquipLevel + 1 and 99999 caps as weapons, so one recorded maximum
    // limits both.
    if ((mCarryArmorLevelArray[mCurrentArmorIndex] < 99999) &&
      (mCarryArmorLevelArray[mCurrentArmorIndex] < mMaxTakeEquipLevel + 1))
    {
      mCarryArmorLevelArray[mCurrentArmorIndex]++;
      return true;
    }
    return false;
  }


  /* --説明--
   設置防具のチェック
   初期化してある場合は、防具リストの初期化
   */
  private void CheckCarryArmorArray()
  {
    // Rebuilt together if any is null; after filling empty slots, slot 0 gets armor id 1.
    if (null == mCarryArmorIdArray
        || null == mCarryArmorLevelArray
        || null == mCarryArmorEigenvalueArray)
    {
      mCarryArmorIdArray = new int[7];
      mCarryArmorLevelArray = new int[7];
      mCarryArmorEigenvalueArray = new int[7];

      for (int it = 0; it <= 6; it++)
      {
        mCarryArmorIdArray[it] = 0;
        mCarryArmorLevelArray[it] = 1;
        mCarryArmorEigenvalueArray[it] = 0;
      }

      //デフォルトの防具セット
      mCarryArmorIdArray[0] = 1;
    }
  }


  /*------------------------------
  *            指輪
  *------------------------------*/
  /* --説明--
   設置指輪の設置
    -引数-
    index      ：設置する場所
    ring      ：設置する指輪ID   
    level      ：設置する指輪レベル  
    -戻り値-
    なし
    */
  public void SetCarryRing(int index, RingId.ID ring, int level)
  {
    // Rings are placed with id and level only, under the same 0..6 bound.
    CheckCarryRingArray();

    if (0 <= index && index <= 6)
    {
      mCarryRingIdArray[index] = (int)ring;
      mCarryRingLevelArray[index] = level;
    }
  }


  /* --説明--
   設置指輪の追加
    -引数-
    ring      ：設置する指輪ID
    level      ：設置する指輪レベル  
    -戻り値-
    追加した場所
   */
  public int AddCarryRing(RingId.ID ring, int level)
  {
    //6番目に空きがある場合は、6番目、それ以外は７番目に置く様にする。
    for (int it = 0; it < 6; it++)
    {
      // First empty slot in 0 to 5, else slot 6 is overwritten.
      if (false == IsExistCarryRing(it))
      {
        SetCarryRing(it, ring, level);
        return it;
      }
    }

    //７番目に置く
    SetCarryRing(6, ring, level);
    return 6;
  }


  /* --説明--
   設置指輪の取得
    -引数-
    index      ：取得する場所
    ring      ：取得する指輪ID 
    level      ：取得する指輪レベル 
    -戻り値-
    返却に成功したか
    */
  public bool GetCarryRing(int index, out RingId.ID ring, out int level)
  {
    CheckCarryRingArray();

    ring = RingId.ID.ZERO;
    level = 1;

    if (0 <= index && index <= 6)
    {
      // True for any in-range slot, including empty ones.
      ring = (RingId.ID)mCarryRingIdArray[index];
      level = mCarryRingLevelArray[index];
      return true;
    }
    return false;
  }


  /* --説明--
   設置指輪の削除
   */
  public bool EraseCarryRing(int index)
  {
    CheckCarryRingArray();

    if (0 <= index && index <= 6)
    {
      // Shifts ring ids and levels down together; mCurrentRingIndex drops only when the removed
      // slot lies before it.
      for (int it = index; it < 6; it++)
      {
        mCarryRingIdArray[it] = mCarryRingIdArray[it + 1];
        mCarryRingLevelArray[it] = mCarryRingLevelArray[it + 1];
      }

      mCarryRingIdArray[6] = 0;
      mCarryRingLevelArray[6] = 1;

      //currentRingを、ズラシタ後の値に書き換える。
      if (index < mCurrentRingIndex)
      {
        mCurrentRingIndex--;
      }

      return true;
    }
    return false;
  }


  /* --説明--
   設置指輪の存在判定
   */
  public bool IsExistCarryRing(int index)
  {
    CheckCarryRingArray();

    if (0 <= index && index <= 6) {
      // Occupied means a nonzero ring id.
      return (mCarryRingIdArray[index] != 0);
    }
    return false;
  }


  /* --説明--
   設置指輪のチェック
   初期化してある場合は、指輪リストの初期化
   */
  private void CheckCarryRingArray()
  {
    // Unlike weapons and armor, a rebuilt ring set starts with all seven slots empty at level 1.
    if (null == mCarryRingIdArray
        || null == mCarryRingLevelArray)
    {
      mCarryRingIdArray = new int[7];
      mCarryRingLevelArray = new int[7];

      for (int it = 0; it <= 6; it++)
      {
        mCarryRingIdArray[it] = 0;
        mCarryRingLevelArray[it] = 1;
      }
    }
  }


  /*------------------------------
  *            アイテム
  *------------------------------*/
  /* --説明--
   設置アイテムの設置
    -引数-
    index      ：設置する場所
    item       ：設置するアイテムID   
    -戻り値-
    なし
    */
  public void SetCarryItem(int index, ItemId.ID item)
  {
    // Items store only an id per slot; there is no level or eigenvalue.
    CheckCarryItemArray();

    if (0 <= index && index <= 6)
    {
      mCarryItemIdArray[index] = (int)item;
    }
  }


  /* --説明--
   設置アイテムの追加
    -引数-
    item       ：設置するアイテムID
    -戻り値-
    追加した場所
   */
  public int AddCarryItem(ItemId.ID item)
  {
    //6番目に空きがある場合は、6番目、それ以外は７番目に置く様にする。
    for (int it = 0; it < 6; it++)
    {
      // Same placement rule as the equipment: the first empty slot in 0 to 5, else overwrite slot
      // 6.
      if (false == IsExistCarryItem(it))
      {
        SetCarryItem(it, item);
        return it;
      }
    }

    //７番目に置く
    SetCarryItem(6, item);
    return 6;
  }


  /* --説明--
   設置アイテムの取得
    -引数-
    index      ：取得する場所
    -戻り値-
    取得したアイテムID 
    */
  public ItemId.ID GetCarryItem(int index)
  {
    CheckCarryItemArray();

    if (0 <= index && index <= 6) {
      // For out-of-range indices the result is ItemId.ID.ZERO, with no success flag.
      return (ItemId.ID)(mCarryItemIdArray[index]);
    }
    return ItemId.ID.ZERO;
  }


  /* --説明--
   設置アイテムの削除
   */
  public bool EraseCarryItem(int index)
  {
    CheckCarryItemArray();

    if (0 <= index && index <= 6) {
      // Packs item ids toward slot 0; there is no current item index to adjust.
      for (int it = index; it < 6; it++) {
        mCarryItemIdArray[it] = mCarryItemIdArray[it + 1];
      }
      mCarryItemIdArray[6] = 0;
      return true;
    }
    return false;
  }


  /* --説明--
   設置アイテムの存在判定
   */
  public bool IsExistCarryItem(int index)
  {
    CheckCarryItemArray();

    if (0 <= index && index <= 6) {
      // Occupied means a nonzero item id.
      return (mCarryItemIdArray[index] != 0);
    }
    return false;
  }


  /* --説明--
   設置アイテムのチェック
   初期化してある場合は、アイテムリストの初期化
   */
  private void CheckCarryItemArray()
  {
    if (null == mCarryItemIdArray)
    {
      // A rebuilt item array holds seven empty slots.
      mCarryItemIdArray = new int[7];

      for (int it = 0; it <= 6; it++)
      {
        mCarryItemIdArray[it] = 0;
      }
    }
  }


  /*------------------------------
  *            ステータス状態
  *------------------------------*/
  /* --説明--
    所持金を増やす
   */
  public int AddMoney(int value)
  {
    // Only the upper bound of 999999 is applied, and the new amount is returned.
    mMoney += value;

    if (mMoney > 999999)
    {
      mMoney = 999999;
    }

    return mMoney;
  }


  /* --説明--
   ライフを回復させる
    処理が終わって最終的に反映されたライフ数が戻り値となる。
   */
  public int AddHp(int value)
  {
    // Capped at mStatusHpMax; a negative value lowers HP with no floor, and the stored result is
    // returned.
    mStatusHpNow += value;
    if (mStatusHpNow > mStatusHpMax)
    {
      mStatusHpNow = mStatusHpMax;
    }

    return mStatusHpNow;
  }


  /* --説明--
   スタミナを回復させる
   */
  public int AddStamina(int value)
  {
    // Capped at mStatusStaminaMax with no floor; reaching 0 or below makes IsTiredness true.
    mStatusStaminaNow += value;
    if (mStatusStaminaNow > mStatusStaminaMax)
    {
      mStatusStaminaNow = mStatusStaminaMax;
    }

    return mStatusStaminaNow;
  }


  /* --説明--
   疲労度の計算
   */
  public bool IsTiredness()
  {
    //疲れ判定は（＝0）でなはく（＜＝0）なので要注意。変更ご注意。
    return (mStatusStaminaNow <= 0);
  }


  /*------------------------------
  *          ダンジョンクリア
  *------------------------------*/
  /* --説明--
   クリアのセット
   */
  public bool SetClearDungeonFlg(DungeonId.ID id, bool flg)
  {
    // Dungeon id n is bit 1 << n of mClearDungeons. Since C# masks int shift counts to five bits,
    // only ids 0 to 31 get distinct bits. Example: id 3, flg true, flags 0b0001 gives 0b1001.
    int it = (int)id; //記録対象のアドレス

    int src = mClearDungeons;
    int dst;
    if (flg) //★記録書き込みフラグがたっている場合、立てる
    {
      dst = src | (1 << it);
    }
    else //★記録書き込みフラグが寝ている場合、落とす
    {
      dst = src & ~(1 << it);
    }

    // Returns false when the bit already had the requested value, so callers learn whether
    // anything changed; the field is written only on a change.
    if (src == dst)
    {
      return false;
    }
    else
    {
      mClearDungeons = dst;
      return true;
    }
  }


  /* --説明--
   クリアのチェック
   */
  public bool CheckClearDungeonFlg(DungeonId.ID id)
  {
    int it = (int)id; //記録対象のアドレス

    // True when the dungeon's bit is set.
    return ((mClearDungeons & (1 << it)) != 0);
  }


  /* --説明--
   記録の取得
   記録の取得はクリア判定をせずにやる。
   */
  public int GetClearRecord(DungeonId.ID id)
  {
    // Creates the array at DungeonId.ID.NUM entries if missing. A shorter saved array is grown to
    // that size, copying the old records and zero-filling the rest. Example: saved length 3, NUM 5
    // gives [r0, r1, r2, 0, 0].
    int size = (int)DungeonId.ID.NUM;

    if (null == mClearRecordArray)
    {
      mClearRecordArray = new int[size];
      for (int it = 0; it < size; it++)
      {
        mClearRecordArray[it] = 0;
      }
    }
    //記録用になったときに、配列のサイズを大きくするように変更
    else if (mClearRecordArray.Length < size)
    {
      int[] temp = new int[size];
      for (int it = 0; it < size; it++)
      {
        temp[it] = 0;
      }
      for (int i = 0; i < mClearRecordArray.Length; i++)
      {
        temp[i] = mClearRecordArray[i];
      }
      mClearRecordArray = temp;
    }

    // Indexed directly by id; a longer array is never shrunk.
    return mClearRecordArray[(int)id];
  }


  /* --説明--
   記録の更新
   */
  public bool UpdateClearRecord(DungeonId.ID id, int record, bool force)
  {
    // Called first for its side effect of creating or growing the array, so the write below has a
    // slot. Without force, only a strictly higher record replaces the old one: old 12 with record
    // 12 returns false, record 15 is stored and returns true.
    int oldrecord = GetClearRecord(id);
    if ((!force) && (record <= oldrecord))
    {
      return false;
    }
    mClearRecordArray[(int)id] = record;
    return true;
  }
}
