/*
 * Equipment list for the part chosen by EQUIP_PARD_ID. It shows the carried entries in a select
 * panel, marks the worn one, and lets the player inspect, equip or sell an entry. The open hook
 * resets the panels, reads the worn index from saved player data and previews that entry through
 * TapListButton. A tap moves the cursor and fills the detail panel, and a second tap on the same
 * entry equips it. mCurrentIndex is the cursor shared by the equip and sell handlers, with -1
 * meaning nothing selected. Selling erases the entry, pays its price through ROOM_MANAGER and
 * rebuilds the panels.
 */
using UnityEngine;
using UnityEngine.UI;

//=============================================================================
/// <summary>
/// そうび一覧コマンドウィンドウ
/// </summary>
//=============================================================================
public class CmdEquipList : CmdBase {

	public CmdEquip CMD_EQUIP;
	public CmdPlayerData CMD_PLAYER_DATA;
	public EquipSelectPanel EQUIP_SELECT_PANEL;
	public EquipDetailPanel EQUIP_DETAIL_PANEL;
	public EquipActionPanel EQUIP_ACTION_PANEL;
	public EquipSellConfirmPanel EQUIP_SELL_CONFIRM_PANEL;

	public Button BTN_DEBUG;
	public Button BTN_EQUIP;
	public Button BTN_SELL;

	public Player PLAYER;
	public RoomManager ROOM_MANAGER;

	/// <summary>
	/// Every switch in this class branches on this value. A value other than WEAPON, ARMOR or RING
	/// matches no case, so lookups keep their defaults, for example nothing exists in
	/// TapListButton.
	/// </summary>
	public EquipPartId.ID EQUIP_PARD_ID;
	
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
		BTN_DEBUG.gameObject.SetActive(Global.Instance.IsDebug());
		bool isEng = Global.Instance.IsEnglish();

		// セレクトパネルの初期化
		EQUIP_SELECT_PANEL.InitEquipSelectPanel(EQUIP_PARD_ID);

		// 詳細・アクション・確認パネルクローズ
		EQUIP_DETAIL_PANEL.gameObject.SetActive(false);
		EQUIP_ACTION_PANEL.CloseEquipActionPanel();
		EQUIP_SELL_CONFIRM_PANEL.gameObject.SetActive(false);

		// 詳細パネルボタンの文言設定
		BTN_EQUIP.GetComponentInChildren<Text>().text = isEng ? "EQUIP" : "そうび";
		BTN_SELL.GetComponentInChildren<Text>().text = isEng ? "SELL" : "うる";


		// 装着中のインデックスを取得してみる
		int wearIndex = -1;
		// The cursor is cleared before the preview below. TapListButton treats a tap on the
		// already-selected index as an equip command, so a stale index equal to the worn one would
		// re-equip on open.
		mCurrentIndex = -1;
		EQUIP_SELECT_PANEL.SetCursorArrow(mCurrentIndex);
		switch (EQUIP_PARD_ID) {
		case EquipPartId.ID.WEAPON:
			wearIndex = Global.Instance.GetPlayerSD().mCurrentWeaponIndex;
			break;
		case EquipPartId.ID.ARMOR:
			wearIndex = Global.Instance.GetPlayerSD().mCurrentArmorIndex;
			break;
		case EquipPartId.ID.RING:
			// A worn ring id of ZERO counts as no ring. The worn marker then gets -1 even though a
			// saved ring index exists.
			if (PLAYER.GetData().mRingData.mRingParam.mRingId == RingId.ID.ZERO) {
				wearIndex = -1;
			} else {
				wearIndex = Global.Instance.GetPlayerSD().mCurrentRingIndex;
			}
			break;
		}
		// The worn entry is then previewed silently (sound false) so the detail panel opens on it.
		// With wearIndex -1 the preview finds nothing and returns without a sound.
		EQUIP_SELECT_PANEL.SetCursorEquip(wearIndex);

		// 詳細パネルにカーソルと同じ武器を見せておく
		TapListButton(wearIndex, false);

		// The category buttons store -1 before opening, so a marker shows only if another path has
		// stored a non-negative index since then.
		EQUIP_SELECT_PANEL.SetCursorNew(Global.Instance.GetShareData().mTakeNewEquipIndex);
	}


	//---------------------------------------------------------------------
	/// <summary>
	/// デバグボタン
	/// </summary>
	//---------------------------------------------------------------------
	public void TapDebugButton() {
		// The button is hidden outside debug mode by the open hook, and this guard also makes the
		// callback do nothing there.
		if (!Global.Instance.IsDebug()) {
			return;
		}

		AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BUTTON);

		// 装備一覧を入れ替える
		switch (EQUIP_PARD_ID) {
		case EquipPartId.ID.WEAPON:
			// Rebuilds the six carried slots with consecutive ids starting from the worn one,
			// wrapping modulo NUM, all at the current level. For example, with NUM 10 and worn id
			// 8, slots 0 to 5 get ids 8, 9, 0, 1, 2, 3.
			int newWeaponIdNum = (int)(PLAYER.GetData().mWeaponParam.mWeaponId);
			for (int i = 0; i < 6; ++i) {
				int weaponIdNum = (newWeaponIdNum + i) % (int)WeaponId.ID.NUM;
				Global.Instance.GetPlayerSD().SetCarryWeapon(
						i,
						(WeaponId.ID)weaponIdNum,
						PLAYER.GetData().GetWeaponLevel(),
						0);
			}
			// Equips slot 0, which now holds the previously worn id, then re-runs the open hook to
			// redraw the list while the window stays open.
			PLAYER.ChangeWeaponByCarryIndex(0);
			SubOpenProcess();
			break;
		case EquipPartId.ID.ARMOR:
			int newArmorIdNum = (int)(PLAYER.GetData().mArmorParam.mArmorId);
			for (int i = 0; i < 6; ++i) {
				int armorIdNum = (newArmorIdNum + i) % (int)ArmorId.ID.NUM;
				Global.Instance.GetPlayerSD().SetCarryArmor(
						i,
						(ArmorId.ID)armorIdNum,
						PLAYER.GetData().GetArmorLevel(),
						0);
			}
			PLAYER.ChangeArmorByCarryIndex(0);
			SubOpenProcess();
			break;
		case EquipPartId.ID.RING:
			// Same rotation for rings, each using the worn ring's level. The wrap can put id ZERO
			// into a slot.
			int ringIdNum = (int)(PLAYER.GetData().mRingData.mRingParam.mRingId);
			for (int i = 0; i < 6; ++i) {
				int encRingIdNum = (ringIdNum + i) % (int)RingId.ID.NUM;
				Global.Instance.GetPlayerSD().SetCarryRing(
						i,
						(RingId.ID)encRingIdNum,
						PLAYER.GetData().mRingData.mLevel);
			}
			PLAYER.ChangeRingByCarryIndex(0);
			SubOpenProcess();
			break;
		}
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
	public void TapListBtn4() {	TapListButton(4, true);	}
	public void TapListBtn5() {	TapListButton(5, true);	}
	public void TapListBtn6() {
		// The seventh button doubles as the close button when the select panel enables that. It
		// then reopens the equip category window before closing this list. Otherwise it is the
		// entry at index 6.
		if (EQUIP_SELECT_PANEL.IsEnableCloseButton()) {
			OpenCmdWindow(CmdWindow.CMD_WINDOW.CMD_WND_EQUIP);
			AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BUTTON);
			CloseCmdWindow(CmdWindow.CMD_WINDOW.CMD_WND_EQUIP_LIST);
		} else {
			TapListButton(6, true);
		}
	}


	//---------------------------------------------------------------------
	/// <summary>
	/// コールバック：[そうび]ボタン
	/// </summary>
	//---------------------------------------------------------------------
	public void TapEquipBtn() {
		// コマンドパネル、確認パネルは閉じる
		EQUIP_ACTION_PANEL.CloseEquipActionPanel();
		EQUIP_SELL_CONFIRM_PANEL.gameObject.SetActive(false);


		// 装備状態にして、アクションパネルは閉じる
		switch (EQUIP_PARD_ID) {
		// Weapons and armor are checked against the carried list. Rings are passed straight
		// through, including an index with no carried ring, which TapListButton lets through only
		// while a ring is worn.
		case EquipPartId.ID.WEAPON:
			// Playerに武器を装備させる
			if (!Global.Instance.GetPlayerSD().IsExistCarryWeapon(mCurrentIndex)) {
				AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_NG);
				// This early return also skips the player status refresh at the end of the method.
				return;
			}
			// Equip, play the hop, then move the worn marker to the cursor so the list matches the
			// new state.
			PLAYER.ChangeWeaponByCarryIndex(mCurrentIndex);
			PLAYER.DoHop(true);

			// そうびマーカーをカーソルの位置へ持ってくる
			EQUIP_SELECT_PANEL.SetCursorEquip(mCurrentIndex);

			AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_EQUIP);
			break;
		case EquipPartId.ID.ARMOR:
			// Playerに鎧を装備させる
			if (!Global.Instance.GetPlayerSD().IsExistCarryArmor(mCurrentIndex)) {
				AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_NG);
				return;
			}
			PLAYER.ChangeArmorByCarryIndex(mCurrentIndex);
			PLAYER.DoHop(true);

			// そうびマーカーをカーソルの位置へ持ってくる
			EQUIP_SELECT_PANEL.SetCursorEquip(mCurrentIndex);

			AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_EQUIP);
			break;
		case EquipPartId.ID.RING:
			// Playerに指輪を装備させる
			PLAYER.ChangeRingByCarryIndex(mCurrentIndex);
			PLAYER.DoHop(true);

			// そうびマーカーをカーソルの位置へ持ってくる
			EQUIP_SELECT_PANEL.SetCursorEquip(mCurrentIndex);

			AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_EQUIP);
			break;
		}

		// パラメータ欄再描画依頼
		CMD_PLAYER_DATA.UpdateStatusValue();
	}


	//---------------------------------------------------------------------
	/// <summary>
	/// コールバック：[うる]ボタン
	/// </summary>
	//---------------------------------------------------------------------
	public void TapSellBtn() {
		bool isEng = Global.Instance.IsEnglish();

		AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BUTTON);

		// Hidden first and then reopened with new text, so a repeated sell tap rebuilds the
		// message.
		EQUIP_SELL_CONFIRM_PANEL.gameObject.SetActive(false);

		// Name and price come from the detail panel, so they describe the entry last shown there
		// by TapListButton. {0} is the name and {1} the price.
		string tmpMsg = isEng ?
			"ＳＥＬＬ　{0}　？　{1}Ｇ" :
			"{0}を{1}Ｇでうりますか？";
		EQUIP_SELL_CONFIRM_PANEL.OpenEquipSellPanel(
				string.Format(tmpMsg,
						EQUIP_DETAIL_PANEL.GetEquipName(),
						EQUIP_DETAIL_PANEL.GetEquipPrice()),
				true);
		EQUIP_SELL_CONFIRM_PANEL.gameObject.SetActive(true);
	}


	//---------------------------------------------------------------------
	/// <summary>
	/// コールバック：確認[はい]ボタン
	/// </summary>
	//---------------------------------------------------------------------
	public void TapSellConfirmOkBtn() {
		AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_COIN);

		EQUIP_SELL_CONFIRM_PANEL.gameObject.SetActive(false);

		// 保持リストから削除
		int wearIndex = 0;
		// The worn index is read from saved data after the erase, so the marker reflects whatever
		// the erase left. The price is paid after the erase but read from the detail panel, which
		// still holds the sold entry until it is hidden below.
		switch (EQUIP_PARD_ID) {
		case EquipPartId.ID.WEAPON:
			Global.Instance.GetPlayerSD().EraseCarryWeapon(mCurrentIndex);
			// 装着中のindex確認
			wearIndex = Global.Instance.GetPlayerSD().mCurrentWeaponIndex;
			break;
		case EquipPartId.ID.ARMOR:
			Global.Instance.GetPlayerSD().EraseCarryArmor(mCurrentIndex);
			// 装着中のindex確認
			wearIndex = Global.Instance.GetPlayerSD().mCurrentArmorIndex;
			break;
		case EquipPartId.ID.RING:
			Global.Instance.GetPlayerSD().EraseCarryRing(mCurrentIndex);
			// 装着中のindex確認
			if (PLAYER.GetData().mRingData.mRingParam.mRingId == RingId.ID.ZERO) {
				wearIndex = -1;
			} else {
				wearIndex = Global.Instance.GetPlayerSD().mCurrentRingIndex;
			}
			break;
		}

		// 売却金額付与
		ROOM_MANAGER.PresentMoney(EQUIP_DETAIL_PANEL.GetEquipPriceValue());
		
		// 初期化
		EQUIP_SELECT_PANEL.InitEquipSelectPanel(EQUIP_PARD_ID);

		// 詳細・アクション・確認パネルクローズ
		EQUIP_DETAIL_PANEL.gameObject.SetActive(false);
		EQUIP_ACTION_PANEL.CloseEquipActionPanel();

		// 装着中のが売却されているかもしれないので、セレクトパネルの位置更新
		EQUIP_SELECT_PANEL.SetCursorEquip(wearIndex);


		// カーソルの位置を未選択状態に
		mCurrentIndex = -1;
		// Cursor and new marker are cleared, so the next tap on any entry selects it rather than
		// equipping it.
		EQUIP_SELECT_PANEL.SetCursorArrow(mCurrentIndex);
		EQUIP_SELECT_PANEL.SetCursorNew(-1);
	}


	//---------------------------------------------------------------------
	/// <summary>
	/// コールバック：確認[いいえ]ボタン
	/// </summary>
	//---------------------------------------------------------------------
	public void TapSellConfirmCancelBtn() {
		AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BUTTON);

		EQUIP_SELL_CONFIRM_PANEL.gameObject.SetActive(false);
	}


	//---------------------------------------------------------------------
	/// <summary>
	/// リストボタンタップ
	/// </summary>
	/// <param name="index">リストインデックス</param>
	//---------------------------------------------------------------------
	private void TapListButton(int index, bool sound) {
		// 所持してなければ何もしない
		bool isExist = false;
		// First decides whether the index names something selectable. A false result plays the NG
		// sound only for user taps, so the silent preview from the open hook stays quiet.
		switch (EQUIP_PARD_ID) {
		case EquipPartId.ID.WEAPON:
			isExist = Global.Instance.GetPlayerSD().IsExistCarryWeapon(index);
			break;
		case EquipPartId.ID.ARMOR:
			isExist = Global.Instance.GetPlayerSD().IsExistCarryArmor(index);
			break;
		case EquipPartId.ID.RING:
			// For rings, any non-negative index passes. An index with no carried ring is kept only
			// while a ring is worn, which lets that slot be chosen to unequip. For example, with a
			// ring worn, tapping a slot with no carried ring keeps isExist true; with id ZERO worn
			// it turns false.
			isExist = (index >= 0);
			// 指輪の場合、指輪をはずす「指輪なし」があるので、      
			// indexは0〜14の範囲以外になる可能性がある             
			// そこで装着中の指輪があれば０番扱いで詳細を表示する。 
			if (isExist && !Global.Instance.GetPlayerSD().IsExistCarryRing(index)) {
				if (PLAYER.GetData().mRingData.mRingParam.mRingId == RingId.ID.ZERO) {
					// 装備しているわけではない場合
					// セレクトパネルのカーソル移動抑制にもつながる
					isExist = false;
				}
			}
			break;
		}

		if (!isExist) {
			if (sound) {
				AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_NG);
			}
			return;
		}


		// その他パネルは閉じる
		EQUIP_SELL_CONFIRM_PANEL.gameObject.SetActive(false);

		// ２度目のタップは[そうび]コマンドタップと同じになる
		if (mCurrentIndex == index) {
			// A second tap on the selected entry equips it. TapEquipBtn plays its own sound, so
			// this returns before the button sound and the detail redraw.
			TapEquipBtn();
			// 効果音はTapEquipBtn内で実行されて、処理が終わっているのでここで終了して良い
			return;
		}
		
		// カーソル位置設定
		mCurrentIndex = index;
		if (sound) {
			AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BUTTON);
		}

		// 詳細パネル表示用データを取得
		bool isWearing = false;
		bool isInitial = false;
		switch (EQUIP_PARD_ID) {
		case EquipPartId.ID.WEAPON:
			// 実所持武器データ
			OpenWeaponDetail(mCurrentIndex);
			// isWearing suppresses the action panel below, so the worn entry shows its details
			// without equip or sell buttons.
			isWearing = (mCurrentIndex == Global.Instance.GetPlayerSD().mCurrentWeaponIndex);
			isInitial = false;
			break;
		case EquipPartId.ID.ARMOR:
			// 実所持防具データ
			OpenArmorDetail(mCurrentIndex);
			isWearing = (mCurrentIndex == Global.Instance.GetPlayerSD().mCurrentArmorIndex);
			isInitial = false;
			break;
		case EquipPartId.ID.RING:
			// 実所持指輪データ
			OpenRingDetail(mCurrentIndex);
			isWearing = (mCurrentIndex == Global.Instance.GetPlayerSD().mCurrentRingIndex);
			// 装備していない指輪なし
			isWearing = isWearing && !(PLAYER.GetData().mRingData.mRingParam.mRingId == RingId.ID.ZERO);
			// True for a ring slot with no carried ring. It is passed to OpenEquipActionPanel.
			isInitial = !Global.Instance.GetPlayerSD().IsExistCarryRing(mCurrentIndex);
			break;
		}

		// 詳細パネルを表示する
		EQUIP_DETAIL_PANEL.gameObject.SetActive(false);	// 瞬かせる感じにするのでOFF
		EQUIP_ACTION_PANEL.CloseEquipActionPanel();		// 瞬かせる感じにするのでOFF
		// The Open*Detail call above fills the panel before it is switched back on here.
		EQUIP_DETAIL_PANEL.gameObject.SetActive(true);	// 瞬かせる感じにするのでON
		if (!isWearing) {
			// Opened only for entries not currently worn.
			EQUIP_ACTION_PANEL.OpenEquipActionPanel(isInitial);
		}

		// カーソルを動かす
		EQUIP_SELECT_PANEL.SetCursorArrow(mCurrentIndex);
	}


	//---------------------------------------------------------------------
	/// <summary>
	/// 武器詳細表示用データ取得
	/// </summary>
	/// <param name="index">リストインデックス</param>
	//---------------------------------------------------------------------
	private void OpenWeaponDetail(int index) {
		WeaponId.ID id;
		int lvl;
		int eigenvalue;
		// The return value reports whether the slot holds a weapon. If not, the panel shows id
		// ZERO at level 1 with 0 as the last value.
		bool rslt = Global.Instance.GetPlayerSD().GetCarryWeapon(index, out id, out lvl, out eigenvalue);
		if (rslt) {
			EQUIP_DETAIL_PANEL.InitWeaponDetail(id, lvl, eigenvalue);
		} else {
			EQUIP_DETAIL_PANEL.InitWeaponDetail(WeaponId.ID.ZERO, 1, 0);
		}
	}


	//---------------------------------------------------------------------
	/// <summary>
	/// 防具詳細表示用データ取得
	/// </summary>
	/// <param name="index">リストインデックス</param>
	//---------------------------------------------------------------------
	private void OpenArmorDetail(int index) {
		ArmorId.ID id;
		int lvl;
		int eigenvalue;
		bool rslt = Global.Instance.GetPlayerSD().GetCarryArmor(index, out id, out lvl, out eigenvalue);
		if (rslt) {
			// The armor view is also given the worn weapon's type.
			EQUIP_DETAIL_PANEL.InitArmorDetail(id, lvl, eigenvalue, PLAYER.GetData().mWeaponParam.mWeaponType);
		} else {
			EQUIP_DETAIL_PANEL.InitArmorDetail(ArmorId.ID.ZERO, 1, 0, PLAYER.GetData().mWeaponParam.mWeaponType);
		}
	}


	//---------------------------------------------------------------------
	/// <summary>
	/// 指輪詳細表示用データ取得
	/// </summary>
	/// <param name="index">リストのインデックス</param>
	//---------------------------------------------------------------------
	private void OpenRingDetail(int index) {
		RingId.ID id;
		int lvl;
		// For a slot with no carried ring the lookup fails, and the panel shows ring ZERO at level
		// 1.
		bool rslt = Global.Instance.GetPlayerSD().GetCarryRing(index, out id, out lvl);
		if (rslt) {
			EQUIP_DETAIL_PANEL.InitRingDetail(id, lvl);
		} else {
			EQUIP_DETAIL_PANEL.InitRingDetail(RingId.ID.ZERO, 1);
		}
	}
}
