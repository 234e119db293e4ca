/*
 * Turns an equipped ring id and level into flat bonus fields that PlayerStatusData adds to its
 * totals. ChangeRing loads the ring's master parameters and resets every bonus to neutral through
 * InitRingStatusData. It then converts the raw level into a displayed level and sets only the
 * fields that ring affects. The constructor applies ring ZERO at level 1, so a new instance starts
 * with neutral values.
 */
using UnityEngine;

/*--説明--
  指輪のステータスを置くクラス
 */
public class RingStatusData
{
  public RingParamData mRingParam;
  public int mLevel;

  /* 効果値 */
  public int mPhysicalAttackValue;
  public int mPhysicalGuardValue;
  public int mMagicAttackValue;
  public int mMagicGuardValue;
  /// <summary>
  /// Neutral value is 1, not 0; GOLDRING sets it to 1 + printLevel.
  /// </summary>
  public int mCoinGoldValue;
  public int mLifeRecoveryByFloorMove;
  public int mStaminaRecoveryByFloorMove;
  public int mLifeRecoveryByKill;
  /// <summary>
  /// Neutral value is 1; THIEFRING sets it to 1 + printLevel.
  /// </summary>
  public int mDropRatioAddValue;
  public int mPoisonGuard;
  public int mWildernessGuard;

  /// <summary>
  /// One entry per element, indexed by element id; each elemental ring sets only its own entry.
  /// </summary>
  public int[] mElementalBonus = new int[(int)ElementalId.ID.NUM];
    
  /* --説明--
    コンストラクタ
    */
    public RingStatusData() 
    {
       // Runs the full ChangeRing path, so construction also performs the master lookup.
       ChangeRing(RingId.ID.ZERO, 1);
    }

  /*--説明--
   値の初期化
   */
  public void InitRingStatusData(int level)
    {
        // Stores the raw level and resets all bonuses, so a previous ring's effects never carry
        // over.
        mLevel = level;

        mPhysicalAttackValue = 0;
        mPhysicalGuardValue = 0;
        mMagicAttackValue = 0;
        mMagicGuardValue = 0;
        mCoinGoldValue = 1;
        mLifeRecoveryByFloorMove = 0;
        mStaminaRecoveryByFloorMove = 0;
        mLifeRecoveryByKill = 0;
        mDropRatioAddValue = 1;
        mPoisonGuard = 0;
        mWildernessGuard = 0;

        for (int i = 0; i < mElementalBonus.Length; i++)
        {
            mElementalBonus[i] = 0;
        }
    }

  /* --説明--
   ステータスの書き換え
   */
  public void ChangeRing(RingId.ID id, int  level)
    {
        //リングに対応したパラメータをセット
        mRingParam = RingParamMaster.GetParam(id);

        //初期値を入れて
        InitRingStatusData(level);

        //表記レベルを求め、ステータス計算して、書き換える
       int printLevel = GameCalcUtil.CalcRingPrintLevel(level,mRingParam.mLevelInterval);
       int printMaxLevel = GameCalcUtil.CalcRingPrintLevel(mRingParam.mMaxLevel,mRingParam.mLevelInterval);

       // Each case derives its fields from the displayed level, and some scale it. Example:
       // printLevel 3 gives LIFERING 15, BLOODRING 6, POISNRING 6 and GOLDRING a coin value of 4.
       switch (id)
       {
           case RingId.ID.ZERO:
               break;
           case RingId.ID.POWERRING:
               mPhysicalAttackValue = printLevel;
               break;
           case RingId.ID.GUARDRING:
               mPhysicalGuardValue = printLevel;
               break;
           case RingId.ID.MAGICRING:
               mMagicAttackValue = printLevel;
               break;
           case RingId.ID.BLESSRING:
               mMagicGuardValue = printLevel;
               break;
           case RingId.ID.GOLDRING:
               mCoinGoldValue = 1 + printLevel;
               break;
           case RingId.ID.LIFERING:
               mLifeRecoveryByFloorMove = printLevel * 5;
               break;
           case RingId.ID.STAMINRING:
               mStaminaRecoveryByFloorMove = printLevel * 5;
               break;
           case RingId.ID.BLOODRING:
               mLifeRecoveryByKill = printLevel * 2;
               break;
           case RingId.ID.THIEFRING:
               mDropRatioAddValue = 1 + printLevel;
               break;
           case RingId.ID.POISNRING:
               mPoisonGuard = printLevel * 2;
               break;
           case RingId.ID.WINGRING:
               mWildernessGuard = printLevel;
               break;
           case RingId.ID.MONKRING:
               mPhysicalAttackValue = printLevel;
               mPhysicalGuardValue = printLevel;
               break;
           case RingId.ID.SAGERING:
               mMagicAttackValue = printLevel;
               mMagicGuardValue = printLevel;
               break;
           case RingId.ID.BRAVERING:
               mPhysicalAttackValue = printLevel;
               mPhysicalGuardValue = printLevel;
               mMagicAttackValue = printLevel;
               mMagicGuardValue = printLevel;
               break;
           case RingId.ID.FIRERING:
               mElementalBonus[(int)ElementalId.ID.FIRE] = printLevel;
               break;
           case RingId.ID.WATERRING:
               mElementalBonus[(int)ElementalId.ID.WATER] = printLevel;
               break;
           case RingId.ID.EARTHRING:
               mElementalBonus[(int)ElementalId.ID.EARTH] = printLevel;
               break;
           case RingId.ID.LIGHTRING:
               mElementalBonus[(int)ElementalId.ID.LIGHT] = printLevel;
               break;
           case RingId.ID.DARKRING:
               mElementalBonus[(int)ElementalId.ID.DARK] = printLevel;
               break;
           default:
                // Unlisted ids only log, and the fields keep the neutral values set above.
                Debug.Log("hanako ring param error : " + id);
               break;
       }   
  }

}
