/*
 * Item list window. It shows carried items in a select panel, fills a detail panel for the tapped
 * entry and offers use and discard, with discard going through a confirm panel. mCurrentIndex
 * holds the selected slot, with -1 meaning none, and the use and discard handlers read it. Using
 * an item first asks ROOM_MANAGER whether it can be used. It then runs the discard-confirm
 * handler, which erases the slot and resets the panels, and applies the item only after that.
 */
using UnityEngine;
using UnityEngine.UI;

//=============================================================================
/// <summary>
/// どうぐコマンドウィンドウ
/// </summary>
//=============================================================================
public class CmdItemList : CmdBase {

	public ItemSelectPanel ITEM_SELECT_PANEL;
	public ItemDetailPanel ITEM_DETAIL_PANEL;
	public GameObject ITEM_ACTION_PANEL;
	public GameObject ITEM_DISCARD_CONFIRM_PANEL;

	public Button BTN_USE;
	public Button BTN_DISCARD;
	public Text TXT_CONFIRM_MESSAGE;

	public RoomManager ROOM_MANAGER;
	
	// カーソル位置.
	private int mCurrentIndex;


	//---------------------------------------------------------------------
	/// <summary>
	/// 開くときの追加処理
	/// </summary>
	//---------------------------------------------------------------------
	protected override void SubOpenProcess() {
		//----- 基底クラス -----
		base.SubOpenProcess();


		//----- 開く前の設定 -----
		bool isEng = Global.Instance.IsEnglish();

		// セレクトパネルの初期化
		ITEM_SELECT_PANEL.InitItemSelectPanel();

		// 詳細・アクション・確認パネルクローズ
		ITEM_DETAIL_PANEL.gameObject.SetActive(false);
		ITEM_ACTION_PANEL.gameObject.SetActive(false);
		ITEM_DISCARD_CONFIRM_PANEL.gameObject.SetActive(false);

		// 詳細パネルボタンの文言設定
		BTN_USE.GetComponentInChildren<Text>().text = isEng ? "ＵＳＥ" : "つかう";
		BTN_DISCARD.GetComponentInChildren<Text>().text = isEng ? "DISCARD" : "すてる";

		// The selection is cleared on each open, so the use and discard buttons stay hidden until
		// an entry is tapped.
		mCurrentIndex = -1;
		ITEM_SELECT_PANEL.SetCursorArrow(mCurrentIndex);

		// The menu's ITEM button stores -1 before opening, so a new marker shows only if another
		// path has stored an index since then.
		ITEM_SELECT_PANEL.SetCursorNew(Global.Instance.GetShareData().mTakeNewEquipIndex);
	}


	//---------------------------------------------------------------------
	/// <summary>
	/// コールバック：リストボタン
	/// </summary>
	//---------------------------------------------------------------------
	public void TapListBtn0() {	TapListButton(0, true);	}
	public void TapListBtn1() {	TapListButton(1, true);	}
	public void TapListBtn2() {	TapListButton(2, true);	}
	public void TapListBtn3() {	TapListButton(3, true);	}
	/// <summary>
	/// The fifth button is the close button when the select panel enables that; otherwise it is the
	/// entry at index 4.
	/// </summary>
	public void TapListBtn4() {
		if (ITEM_SELECT_PANEL.IsEnableCloseButton()) {
			AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BUTTON);
			CloseCmdWindow(CmdWindow.CMD_WINDOW.CMD_WND_ITEM_LIST);
		} else {
			TapListButton(4, true);
		}
	}


	//---------------------------------------------------------------------
	/// <summary>
	/// コールバック：[つかう]ボタン
	/// </summary>
	//---------------------------------------------------------------------
	public void TapUseBtn() {
		// The id is captured first because the use path below erases the slot and resets
		// mCurrentIndex before the item is applied.
		ItemId.ID itemId = Global.Instance.GetPlayerSD().GetCarryItem(mCurrentIndex);

		// アイテム使用可能かを確認する
		if (ROOM_MANAGER.IsAbleUsePlayersItem(itemId)) {
			// 実行する場合は確認用ウィンドウは閉じる
			TapDiscardConfirmOkBtn();

			// Applied after the slot was already erased above. That erase also played the button
			// sound and reset the panels and cursor, so use and discard share one cleanup path.
			ROOM_MANAGER.DoUsePlayersItem(itemId);

			// コマンドウィンドウは閉じない
		} else {
			// 警告音
			AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_NG);
		}
	}


	//---------------------------------------------------------------------
	/// <summary>
	/// コールバック：[すてる]ボタン
	/// </summary>
	//---------------------------------------------------------------------
	public void TapDiscardBtn() {
		bool isEng = Global.Instance.IsEnglish();

		AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BUTTON);

		ITEM_DISCARD_CONFIRM_PANEL.gameObject.SetActive(false);

		string tmpMsg = isEng ?
			"ＤＩＳＣＡＲＤ　{0}？" :
			"{0}をすてますか？";
		// The name comes from the detail panel, so it is the entry last shown by TapListButton.
		TXT_CONFIRM_MESSAGE.text = string.Format(tmpMsg, ITEM_DETAIL_PANEL.GetItemName());
		ITEM_DISCARD_CONFIRM_PANEL.SetActive(true);
	}


	//---------------------------------------------------------------------
	/// <summary>
	/// コールバック：確認[はい]ボタン
	/// </summary>
	//---------------------------------------------------------------------
	public void TapDiscardConfirmOkBtn() {
		AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BUTTON);

		// After erasing the slot, the list is rebuilt and the detail and action panels are hidden.
		// With the cursor and new marker at -1, nothing stays selected until the next tap.
		ITEM_DISCARD_CONFIRM_PANEL.SetActive(false);

		// 保持リストから削除
		Global.Instance.GetPlayerSD().EraseCarryItem(mCurrentIndex);
		
		// 初期化
		ITEM_SELECT_PANEL.InitItemSelectPanel();

		// 詳細・アクション・確認パネルクローズ
		ITEM_DETAIL_PANEL.gameObject.SetActive(false);
		ITEM_ACTION_PANEL.SetActive(false);

		// カーソルの位置を未選択状態に
		mCurrentIndex = -1;
		ITEM_SELECT_PANEL.SetCursorArrow(mCurrentIndex);
		ITEM_SELECT_PANEL.SetCursorNew(-1);
	}


	//---------------------------------------------------------------------
	/// <summary>
	/// コールバック：確認[いいえ]ボタン
	/// </summary>
	//---------------------------------------------------------------------
	public void TapDiscardConfirmCancelBtn() {
		AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BUTTON);

		ITEM_DISCARD_CONFIRM_PANEL.SetActive(false);
	}


	//---------------------------------------------------------------------
	/// <summary>
	/// リストボタンタップ
	/// </summary>
	/// <param name="index">リストインデックス</param>
	//---------------------------------------------------------------------
	private void TapListButton(int index, bool sound) {
		// アイテムが有るかだけ確認する
		if (!Global.Instance.GetPlayerSD().IsExistCarryItem(index)) {
			// Empty slots are rejected, with the NG sound only when sound is true.
			if (sound) {
				AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_NG);
			}
			return;
		}


		// その他パネルは閉じる
		ITEM_DISCARD_CONFIRM_PANEL.SetActive(false);
		
		// カーソル位置設定
		mCurrentIndex = index;
		if (sound) {
			AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BUTTON);
		}

		// 詳細パネルを表示する
		ITEM_DETAIL_PANEL.gameObject.SetActive(false);	// 瞬かせる感じにするのでOFF
		ITEM_ACTION_PANEL.SetActive(false);				// 瞬かせる感じにするのでOFF
		// The detail is filled from saved data while hidden, then shown. Unlike the equipment
		// list, tapping the selected entry again does not trigger any action here.
		ITEM_DETAIL_PANEL.InitItemDetail(Global.Instance.GetPlayerSD().GetCarryItem(index));
		ITEM_DETAIL_PANEL.gameObject.SetActive(true);	// 瞬かせる感じにするのでON
		ITEM_ACTION_PANEL.SetActive(true);

		// カーソルを動かす
		ITEM_SELECT_PANEL.SetCursorArrow(mCurrentIndex);
	}
	private void OpenItemDetail(int index) {
	}
}
