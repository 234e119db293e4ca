/*
 * Shows a floor or boss banner whose font size grows and shrinks over two seconds, plus a tutorial
 * checklist. The checklist marks each control the first time it is used and hides once all are
 * done. PrintFloorInfo and PrintBossAppear restart the banner by zeroing the counter, which Update
 * advances each frame. UpdateTutorialInfo does nothing while the panel is inactive, creates its
 * flags on first use, and redraws the checklist text.
 */
using UnityEngine;
using UnityEngine.UI;

public class HudPanel : MonoBehaviour
{
	public enum TUTORIAL_ITEM
	{
		ZERO =					0,
		TAP =					1,
		SWIPE_LEFT =			2,
		SWIPE_RIGHT =			3,
		CHARGE =				4,

		/// <summary>
		/// NUM is the flag array size. ZERO records no action and only redraws.
		/// </summary>
		NUM =					5,
	};

	private const float FLOOR_INFO_PRINT_TIME = 2.0f; // フロア情報文字列点滅時間
	private const float FLOOR_INFO_APPEAR_TIME = 0.5f; // フロア情報フェードイン時間

	public Text TXT_FLOOR_INRO;
	public GameObject TUTORIAL_INFO_PANEL;
	public Text TXT_TUTORIAL_INFO;

	private float mFloorInfoHeight = 1.0f;
	/// <summary>
	/// Starts at 0, so the banner animates once at start. It is clamped at 2, after which Update
	/// stops changing the size.
	/// </summary>
	private float mFloorInfoPrintCount;
	private bool[] mTutorialItemFlgs;

	void Update()
	{
		float deltaTime = Time.deltaTime;
		if (this.mFloorInfoPrintCount < FLOOR_INFO_PRINT_TIME) {
			this.mFloorInfoPrintCount += deltaTime;
			if (this.mFloorInfoPrintCount > FLOOR_INFO_PRINT_TIME) {
				this.mFloorInfoPrintCount = FLOOR_INFO_PRINT_TIME;
			}

			float time = 0.0f;
			// From 0 to 0.5 s the size grows, from 0.5 to 1.5 s it holds, and from 1.5 to 2 s it
			// shrinks. The font size is 12 + 10·time, going 12 to 22 to 12; e.g. 0.25 s gives time
			// 0.5 and size 17.
			if (this.mFloorInfoPrintCount < FLOOR_INFO_APPEAR_TIME) {
				time = this.mFloorInfoPrintCount / FLOOR_INFO_APPEAR_TIME;
			}
			else if (this.mFloorInfoPrintCount < FLOOR_INFO_PRINT_TIME - FLOOR_INFO_APPEAR_TIME) {
				time = 1.0f;
			}
			else {
				time = (FLOOR_INFO_PRINT_TIME - this.mFloorInfoPrintCount) / FLOOR_INFO_APPEAR_TIME;
			}
			this.TXT_FLOOR_INRO.fontSize = (int)(12 + 10 * time);
		}
	}
	public void PrintFloorInfo(DungeonId.ID dungeon, int addLevel, int floorNum)
	{
		// フロア情報表示
		bool isEnglish = Global.Instance.IsEnglish();
		DungeonParamData paramData;

		paramData = DungeonParamMaster.GetParam(dungeon);
		// A floor of zero or less shows the dungeon entrance wording instead of a floor number.
		if (floorNum > 0) {
            string template = isEnglish ? "{0} Ｂ{1}" : "{0} 地下{1}階";
            TXT_FLOOR_INRO.text = string.Format(template,
				isEnglish ? paramData.mNameEng : paramData.mNameJpn,
				StringConverter.Num2FullwidthStr(floorNum, true));
		}
		else {
            string template = isEnglish ? "{0}" : "{0} 入口";
            TXT_FLOOR_INRO.text = string.Format(template,
				isEnglish ? paramData.mNameEng : paramData.mNameJpn);
		}
		this.mFloorInfoPrintCount = 0.0f;
	}
	public void PrintBossAppear(MonsterId.ID boss)
	{
		// ボス出現表示
		bool isEnglish = Global.Instance.IsEnglish();
		MonsterParamData paramData;

		paramData = MonsterParamMaster.GetParam(boss);
        string template = "vs{0}";
        TXT_FLOOR_INRO.text = string.Format(template,
			isEnglish ? paramData.mNameEng : paramData.mNameJpn);
		this.mFloorInfoPrintCount = 0.0f;
	}
	public void EraseFloorInfo()
	{
		// フロア情報消去
		TXT_FLOOR_INRO.text = string.Empty;
	}
	public void SetTutorialInfoState(bool enableFlg)
	{
		// チュートリアル情報表示状態設定
		this.TUTORIAL_INFO_PANEL.SetActive(enableFlg);
	}
	public void UpdateTutorialInfo(TUTORIAL_ITEM item)
	{
		// チュートリアル情報更新
		if (!this.TUTORIAL_INFO_PANEL.activeInHierarchy) { return; }

		// チュートリアル操作到達フラグの初期化
		if (this.mTutorialItemFlgs == null) {
			this.mTutorialItemFlgs = new bool[(int)TUTORIAL_ITEM.NUM];
			for (int i = 0; i < (int)TUTORIAL_ITEM.NUM; ++i) {
				this.mTutorialItemFlgs[i] = false;
			}
		}

		// 操作説明全達成
		bool allCleared = true;
		// TAP through CHARGE must all be set, and ZERO is excluded. The check runs before the
		// current item is recorded, so the panel hides on the call after the last action.
		for (int i = (int)TUTORIAL_ITEM.TAP; i < (int)TUTORIAL_ITEM.NUM; ++i) {
			if (!this.mTutorialItemFlgs[i]) {
				allCleared = false;
				break;
			}
		}
		if (allCleared) {
			// 操作説明終了
			SetTutorialInfoState(false);
			return;
		}

		// 操作説明更新
		if (item != TUTORIAL_ITEM.ZERO) {
			// The sound plays only the first time each item is recorded.
			if (!this.mTutorialItemFlgs[(int)item]) {
				this.mTutorialItemFlgs[(int)item] = true;
				AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_GOOD);
			}
		}

		// 操作説明更新
		bool isEnglish = Global.Instance.IsEnglish();
		string template = isEnglish ?
			"ＯＰＥＲＡＴＩＮＧ\r\n{0} ＴＡＰ：ＭＯＶＥ＆ＡＴＴＡＣＫ１\r\n{1} ←ＳＰＷＩＰＥ：ＲＯＴＡＴＥ（Ｌ）\r\n{2} →ＳＰＷＩＰＥ：ＲＯＴＡＴＥ（Ｒ）\r\n{3} ＬＯＮＧ　ＴＡＰ：ＡＴＴＡＣＫ２" :
			"操作方法\r\n{0} 画面タップで前進・攻撃\r\n{1} ←スワイプで左回転\r\n{2} →スワイプで右回転\r\n{3} 長押しでタメ攻撃";
		// Placeholders follow TAP, SWIPE_LEFT, SWIPE_RIGHT, CHARGE; a filled mark means done.
		this.TXT_TUTORIAL_INFO.text = string.Format(template,
			this.mTutorialItemFlgs[(int)TUTORIAL_ITEM.TAP] ? "●" : "○",
			this.mTutorialItemFlgs[(int)TUTORIAL_ITEM.SWIPE_LEFT] ? "●" : "○",
			this.mTutorialItemFlgs[(int)TUTORIAL_ITEM.SWIPE_RIGHT] ? "●" : "○",
			this.mTutorialItemFlgs[(int)TUTORIAL_ITEM.CHARGE] ? "●" : "○");
	}
}
