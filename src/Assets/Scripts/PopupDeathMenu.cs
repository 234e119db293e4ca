/*
 * End-of-run result popup for a death or a dungeon clear, chosen by WINDOW_TYPE, which
 * PopupWindow.OpenDeathMenu sets before opening. On open it builds the result text from the
 * player's run data, and it shows the ad button only when more than 1 coin was earned and an ad is
 * ready. The castle button records progress in the player save data, sets the castle reason in
 * share data and loads CastleScene. Rotate taps are ignored for the first second after opening.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class PopupDeathMenu : PopupBase {

	public MazeSceneManager MAZE_SCENE_MANAGER;
	public RoomManager ROOM_MANAGER;
	public CmdMenu CMD_MENU;

	public enum TYPE{
		DEATH,
		CLEAR,
	};
	public TYPE WINDOW_TYPE;

	public Text TXT_RESULT;
	public Text TXT_MESSAGE;
	public Button BTN_CASTLE;
	public Button BTN_TWEET;
	public Button BTN_AD;

	/// <summary>
	/// Seconds left before rotate taps pass input on; set to 1 on open and counted down in Update.
	/// </summary>
	private float mWaitCount;

	override protected void SubOpenProcess() {
		base.SubOpenProcess ();
		bool isEng = Global.Instance.IsEnglish ();

		mWaitCount = 1.0f;

		BTN_AD.GetComponentInChildren<Text> ().text = isEng? "ＶＩＥＷ ＡＤ\r\nＣＯＩＮ ｘ２":" 広告を見て\r\n コイン２倍";
		BTN_AD.gameObject.SetActive(Global.Instance.GetPlayerSD().mDungeonGetCoin>1 && Advertisement.IsReady());

		BTN_CASTLE.GetComponentInChildren<Text> ().text = isEng? "ＣＡＳＴＬＥ":"お城にもどる";

		switch (WINDOW_TYPE) {
		case TYPE.DEATH:
			TXT_MESSAGE.text = isEng? "ＧＡＭＥ　ＯＶＥＲ":"やられてしまった";
			break;
		case TYPE.CLEAR:
			TXT_MESSAGE.text = isEng? "ＣＯＮＧＲＡＴＵＬＡＴＩＯＮＳ！":"ダンジョンをクリアしました";
			break;
		}

		UpdateResult ();
	}

	override protected void SubCloseProcess() {
		base.SubCloseProcess ();
	}

	/// <summary>
	/// With both overrides false, PopupWindow hides the back screen and reports this popup as not
	/// closable; TapCloseButton still closes it directly.
	/// </summary>
	override protected bool SubIsBackScreenEnable()
	{
		return false;
	}
	
	override protected bool SubIsAbleClose()
	{
		return false;
	}

	void Update () {
		if (mWaitCount > 0) {
			mWaitCount -= Time.deltaTime;
		}
	}

	public void TapRotateLeftScreen() {
		if (mWaitCount > 0) {
			return;
		}
		MAZE_SCENE_MANAGER.DoInput (DirectionId.ID.LEFT);
	}

	public void TapRotateRightScreen() {
		if (mWaitCount > 0) {
			return;
		}
		MAZE_SCENE_MANAGER.DoInput (DirectionId.ID.RIGHT);
	}

	public void TapAdButton()
	{
		switch (WINDOW_TYPE) {
		case TYPE.DEATH:
		case TYPE.CLEAR:
			AudioManager.Instance.PlayOneShotSe (SoundId.ID.SE_COIN);
			// The earned coins are added once more before the counter is doubled, so the shown
			// total matches what was paid: 150 earned adds 150 and then displays 300.
			Global.Instance.GetPlayerSD().AddMoney (Global.Instance.GetPlayerSD().mDungeonGetCoin);
			Global.Instance.GetPlayerSD().mDungeonGetCoin *= 2;

			if (Advertisement.IsReady()) {
				Advertisement.Show();
			}

			UpdateResult();
			break;
		default:
			break;
		}
		// Hidden after any tap, so the bonus can be taken only once per opening.
		BTN_AD.gameObject.SetActive(false);
	}

	public void TapBackCastleButton()
	{
		AudioManager.Instance.PlayOneShotSe (SoundId.ID.SE_BUTTON);

		switch (WINDOW_TYPE) {
		case TYPE.DEATH:
			{
				// A dungeon cleared before only raises the max clear floor level; otherwise the
				// clear record is written with the floor reached and false.
				if (Global.Instance.GetPlayerSD().CheckClearDungeonFlg(Global.Instance.GetPlayerSD().GetDungeonId())) {
					// 一度でもクリアしたダンジョンの場合
					UpdateMaxClearFloorLevel();
				} else {
					// 未クリアの場合
					Global.Instance.GetPlayerSD().UpdateClearRecord(Global.Instance.GetPlayerSD().GetDungeonId(), Global.Instance.GetPlayerSD().mDungeonFloorNum, false);
				}

				Global.Instance.GetShareData().mGoCastleReason = ShareData.GO_CASTLE_REASON.DEATH;
				SceneManager.LoadScene("CastleScene");
			}
			break;
		case TYPE.CLEAR:
			{
				UpdateMaxClearFloorLevel();

				// The returned flag is passed on as isFirstClear, and when it is true the dungeon
				// id is also stored in share data.
				bool isFirstClear = Global.Instance.GetPlayerSD().SetClearDungeonFlg(Global.Instance.GetPlayerSD().GetDungeonId(), true);
				Global.Instance.GetPlayerSD().UpdateClearRecord(Global.Instance.GetPlayerSD().GetDungeonId(), Global.Instance.GetPlayerSD().mDungeonAddLevel, isFirstClear);

				if (isFirstClear) {
					Global.Instance.GetShareData().mFirstClearDungeon = Global.Instance.GetPlayerSD().GetDungeonId();
				}

				// The reason is set before LoadScene so it is already in share data when the
				// castle scene loads.
				Global.Instance.GetShareData().mGoCastleReason = ShareData.GO_CASTLE_REASON.CLEAR;
				SceneManager.LoadScene("CastleScene");
			}
			break;
		}
	}

	public void TapCloseButton()
	{
		AudioManager.Instance.PlayOneShotSe (SoundId.ID.SE_BUTTON);
		ClosePopupWindow ();
	}

	void UpdateResult()
	{
		bool isEng = Global.Instance.IsEnglish ();
		string strWork;
		if (isEng) {
			strWork = "{0} Ｌｖ{1}\r\n　ＦＬＯＯＲ　Ｂ{2}\r\n　ＣＯＩＮ　　{3}Ｇ\r\n　ＫＩＬＬ　　{4}\r\n";
		} else {
			strWork = "{0} Ｌｖ{1}\r\n　到達フロア　地下{2}階\r\n　獲得コイン　{3}Ｇ\r\n　倒した魔物　{4}体\r\n";
		}

		DungeonParamData dungeonParam = DungeonParamMaster.GetParam(Global.Instance.GetPlayerSD().GetDungeonId());
		TXT_RESULT.text = string.Format (strWork,
		                                 isEng? dungeonParam.mNameEng:dungeonParam.mNameJpn,
		                                 StringConverter.Num2FullwidthStr(dungeonParam.mBaseLevel + Global.Instance.GetPlayerSD().mDungeonAddLevel),
		                                 StringConverter.Num2FullwidthStr(Global.Instance.GetPlayerSD().mDungeonFloorNum),
		                                 StringConverter.Num2FullwidthStr(Global.Instance.GetPlayerSD().mDungeonGetCoin),
		                                 StringConverter.Num2FullwidthStr(Global.Instance.GetPlayerSD().mDungeonKill)
		                                 );
	}

	void UpdateMaxClearFloorLevel() {
		DungeonParamData dungeonParam = DungeonParamMaster.GetParam(Global.Instance.GetPlayerSD().GetDungeonId());
		// The level reached is base level plus added level plus floors minus 1, and it only ever
		// raises the stored maximum: base 10, added 5, floor 3 gives 17.
		int nowLevel = dungeonParam.mBaseLevel + Global.Instance.GetPlayerSD().mDungeonAddLevel + Global.Instance.GetPlayerSD().mDungeonFloorNum - 1;
		if (Global.Instance.GetPlayerSD().mMaxClearFloorLevel < nowLevel) {
			Global.Instance.GetPlayerSD().mMaxClearFloorLevel = nowLevel;
		}
	}

}
