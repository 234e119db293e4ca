/*
 * Holds one ring's master parameters: id, English and Japanese names and descriptions, and the
 * level interval and maximum level that RingStatusData passes to GameCalcUtil.CalcRingPrintLevel.
 */
using UnityEngine;

/*--説明--
  指輪のパラメータを置くクラス
 */
public class RingParamData
{
  public RingId.ID mRingId;

  public string mNameEng;
  public string mNameJpn;

  public string mInfoEng;
  public string mInfoJpn;

  public int mLevelInterval;
  public int mMaxLevel;

  /* --説明--
  コンストラクタ
   */
  public RingParamData(RingId.ID ringId, string nameEng, string nameJpn, string infoEng, string infoJpn, int levelInterval, int maxLevel)
    {
        mRingId = ringId;

        mNameEng = nameEng;
        mNameJpn = nameJpn;

        mInfoEng = infoEng;
        mInfoJpn = infoJpn;

        mLevelInterval = levelInterval;
        mMaxLevel = maxLevel;
    }
}
