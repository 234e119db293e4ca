/*
 * Equipment category window. The player picks weapon, armor or ring here, and control then passes
 * to the equipment list window. On open it writes its title and button labels in English or
 * Japanese, depending on the global language flag. Each category button plays a sound, clears the
 * shared new-item index and asks CMD_WINDOW to open the list for that part. The close button
 * closes this window through the controller by its id.
 */
using UnityEngine;
using UnityEngine.UI;

//=============================================================================
/// <summary>
/// そうびコマンドウィンドウ
/// </summary>
//=============================================================================
public class CmdEquip : CmdBase {

	public CmdMenu CMD_MENU;
	public CmdEquipList CMD_EQUIP_LIST;

	public Text TEXT_TITLE;
	public Text BTN_WEAPON_LABEL;
	public Text BTN_ARMOR_LABEL;
	public Text BTN_RING_LABEL;
	public Text BTN_CLOSE_LABEL;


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
		// Labels are rewritten on every open, so a language change shows the next time this window
		// opens.
		TEXT_TITLE.text = isEng ? "ＥＱＵＩＰ" : "そうび";
		BTN_WEAPON_LABEL.text = isEng ? "WEAPON" : "ぶき";
		BTN_ARMOR_LABEL.text = isEng ? "ARMOR" : "ぼうぐ";
		BTN_RING_LABEL.text = isEng ? "RING" : "ゆびわ";
		BTN_CLOSE_LABEL.text = isEng ? "CLOSE" : "とじる";
	}


	//---------------------------------------------------------------------
	/// <summary>
	/// コールバック：WEAPONボタン
	/// </summary>
	//---------------------------------------------------------------------
	public void TapWeaponButton() {
		AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BUTTON);

		// 画面描画は次のOpenまでに行われるので、ここでフラグをリセットしておく
		Global.Instance.GetShareData().mTakeNewEquipIndex = -1;

		// The part id decides which carried set the list shows. The list's open hook reads
		// mTakeNewEquipIndex to place its new-item marker, so the -1 stored above means no marker.
		CMD_WINDOW.OpenCmdEquipList(EquipPartId.ID.WEAPON);
	}


	//---------------------------------------------------------------------
	/// <summary>
	/// コールバック：ARMORボタン
	/// </summary>
	//---------------------------------------------------------------------
	public void TapArmorButton() {
		AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BUTTON);

		// 画面描画は次のOpenまでに行われるので、ここでフラグをリセットしておく
		Global.Instance.GetShareData().mTakeNewEquipIndex = -1;

		CMD_WINDOW.OpenCmdEquipList(EquipPartId.ID.ARMOR);
	}


	//---------------------------------------------------------------------
	/// <summary>
	/// コールバック：RINGボタン
	/// </summary>
	//---------------------------------------------------------------------
	public void TapRingButton() {
		AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BUTTON);

		// 画面描画は次のOpenまでに行われるので、ここでフラグをリセットしておく
		Global.Instance.GetShareData().mTakeNewEquipIndex = -1;

		CMD_WINDOW.OpenCmdEquipList(EquipPartId.ID.RING);
	}


	//---------------------------------------------------------------------
	/// <summary>
	/// コールバック：CLOSEボタン
	/// </summary>
	//---------------------------------------------------------------------
	public void TapCloseButton() {
		AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BUTTON);

		// Closes through the controller by this window's own id instead of deactivating itself.
		CloseCmdWindow(CmdWindow.CMD_WINDOW.CMD_WND_EQUIP);
	}
}
