/*
 * Holds shared state in public fields: why the castle was entered, dungeon progress, equipment
 * notices and the field start point.
 */
using UnityEngine;

public class ShareData
{
	//お城に来た理由
	public enum GO_CASTLE_REASON{
		ENTER,		//通常の入城
		DEATH,		//ダンジョン死亡
		CLEAR,		//ダンジョンクリア
	}
	public GO_CASTLE_REASON mGoCastleReason;

	//最初にクリアしたダンジョン
	public DungeonId.ID mFirstClearDungeon;

	//ダンジョンの続きから始める
	public DungeonId.ID mContinueDungeon;

	//続きから始めるダンジョンに足す階層数
	public int mContinueDungeonAddLevel;

	//王のプレゼント予定
	public int mKingsPresentLevel;

	//新しい装備に変更通知するかのフラグ
	//0:なし
	public int mTakeNewEquipIndex;

	//フィールドの開始位置
	public BuildingId.ID mFieldStartPosition;

	public ShareData(){
		// A fresh instance reads as a normal entry with no cleared or continued dungeon, starting
		// at the castle.
		mGoCastleReason = GO_CASTLE_REASON.ENTER;

		mFirstClearDungeon = DungeonId.ID.ZERO;

		mContinueDungeon = DungeonId.ID.ZERO;
		mContinueDungeonAddLevel = 0;

		mKingsPresentLevel = 0;

		mTakeNewEquipIndex = 0;

		mFieldStartPosition = BuildingId.ID.CASTLE;
	}
}
