/*
 * Monster info window. It shows a monster's name, level, HP, physical and magic values and drop
 * names, and closes itself after a countdown. UpdateMonsterInfo fills the texts and caches the
 * monster id and level, so repeated calls for the same monster only rearm the counter. Each
 * outside call of PrintCountDown lowers the counter and closes the window when it reaches zero.
 */
using UnityEngine;
using UnityEngine.UI;

//=============================================================================
/// <summary>
/// モンスター情報コマンドウィンドウ
/// </summary>
//=============================================================================
public class CmdInfo : CmdBase {

	/// <summary>
	/// Number of PrintCountDown calls the info stays up after an update. For example, 5 means the
	/// fifth call closes the window.
	/// </summary>
	private const int PRINT_COUNT = 5;

	public CmdMenu CMD_MENU;
	public Text TEXT_NAME;
	public Text TEXT_HP;
	public Text TEXT_PHYSICAL;
	public Text TEXT_MAGIC;
	public Text TEXT_DROP_LABEL;
	public Text TEXT_DROP_WEAPON;
	public Text TEXT_DROP_ARMOR;

	/// <summary>
	/// Last shown monster. It starts at the enum default and level 0, and a null monster leaves it
	/// unchanged.
	/// </summary>
	private MonsterId.ID mCacheMonsterId;
	private int mCacheMonsterLevel;
	private int mPrintCount;


	//---------------------------------------------------------------------
	/// <summary>
	/// 開くときの追加処理
	/// </summary>
	//---------------------------------------------------------------------
	protected override void SubOpenProcess() {
		//----- 基底クラス -----
		base.SubOpenProcess();
	}


	//---------------------------------------------------------------------
	/// <summary>
	/// 閉じるときの追加処理
	/// </summary>
	//---------------------------------------------------------------------
	protected override void SubCloseProcess() {
		//----- 基底クラス -----
		base.SubCloseProcess();
	}


	//---------------------------------------------------------------------
	/// <summary>
	/// コールバック：CLOSEボタン
	/// </summary>
	//---------------------------------------------------------------------
	public void TapCloseButton() {
		CloseCmdWindow(CmdWindow.CMD_WINDOW.CMD_WND_INFO);
		AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BUTTON);
	}


	//---------------------------------------------------------------------
	/// <summary>
	/// モンスター情報更新
	/// </summary>
	//---------------------------------------------------------------------
	public void UpdateMonsterInfo(Monster monster) {
		// 前とステータスが同じなら何もしない
		if (monster != null && 
			mCacheMonsterId == monster.GetData().mParam.mMonsterId &&
			mCacheMonsterLevel == monster.GetData().mLevel)
		{
			// ただし、文字がウィンドウ外に描画されたりしないよう、カウンタはリセットしておく
			mPrintCount = PRINT_COUNT;
			return;
		}


		bool isEng = Global.Instance.IsEnglish();

		// A null monster shows placeholder dashes and clears the drop lines. The counter is set to
		// 0, so PrintCountDown never closes the window for it.
		if (monster == null) {
			TEXT_NAME.text = isEng ? "ＭＯＮＳＴＥＲ" : "モンスターじょうほう";
			TEXT_HP.text = "ＨＰ　　　　　－－－";
			TEXT_PHYSICAL.text = (isEng ? "ＰＨＹＳＣ" : "物理攻防　") + "　　－－－";
			TEXT_MAGIC.text = (isEng ? "ＭＡＧＩＣ" : "魔法攻防　") + "　　－－－";
			TEXT_DROP_LABEL.text = string.Empty;
			TEXT_DROP_WEAPON.text = string.Empty;
			TEXT_DROP_ARMOR.text = string.Empty;
			// 常にモンスターがいるはずなので、表示時間は0にしておく
			mPrintCount = 0;
		} else {
			// Cached before the texts are written, so a later call with the same id and level
			// takes the early return at the top.
			mCacheMonsterId = monster.GetData().mParam.mMonsterId;
			mCacheMonsterLevel = monster.GetData().mLevel;
			TEXT_NAME.text =
				"Ｌｖ" + StringConverter.Num2FullwidthStr(monster.GetData().mLevel, true, 0, string.Empty) +
				" " + 
				(isEng ? monster.GetData().mParam.mNameEng : monster.GetData().mParam.mNameJpn);
			TEXT_HP.text =
				"ＨＰ　　" +
				StringConverter.Num2FullwidthStr(monster.GetData().mHpMax, false, 6, "　");
			TEXT_PHYSICAL.text = (isEng ? "ＰＨＹＳＣ" : "物理攻防　") +
				StringConverter.Num2FullwidthStr(monster.GetData().mPhysical, false, 5, "　");
			TEXT_MAGIC.text = (isEng ? "ＭＡＧＩＣ" : "魔法攻防　") +
				StringConverter.Num2FullwidthStr(monster.GetData().mMagic, false, 5, "　");
			TEXT_DROP_LABEL.text = isEng ? "ＤＲＯＰ" : "ドロップ装備";
			TEXT_DROP_WEAPON.text = "・" + monster.GetData().mDropWeaponName;
			TEXT_DROP_ARMOR.text = "・" + monster.GetData().mDropArmorName;
			// Arms the countdown only when real monster data was written.
			mPrintCount = PRINT_COUNT;
		}
	}


	//---------------------------------------------------------------------
	/// <summary>
	/// カウントダウン（カウント0でウィンドウを閉じる）
	/// </summary>
	//---------------------------------------------------------------------
	public void PrintCountDown() {
		// The > 0 guard makes extra calls harmless once the counter is zero. The window closes
		// only on the call that takes it from 1 to 0.
		if (mPrintCount > 0) {
			--mPrintCount;
			if (mPrintCount <= 0) {
				CloseCmdWindow(CmdWindow.CMD_WINDOW.CMD_WND_INFO);
			}
		}
	}
}
