/*
 * Top command menu. Its buttons toggle the equip, item, option and info windows through
 * SwitchCmdWindow, so tapping a button again closes the window it opened. On open it sets the
 * title and three button labels in English or Japanese. CLOSE asks the controller to close all
 * command windows at once. COMMAND names the five menu entries.
 */
using UnityEngine;
using UnityEngine.UI;

//=============================================================================
/// <summary>
/// コマンドウィンドウ
/// </summary>
//=============================================================================
public class CmdMenu : CmdBase {
	// コマンドの種類.
	public enum COMMAND {
		EQUIP,
		ITEM,
		OPTION,
		INFO,
		CLOSE,
	};

	public ControllPanel CONTROL_PANEL;
	public Text TEXT_LABEL;
	public Text BTN_EQUIP_LABEL;
	public Text BTN_ITEM_LABEL;
	public Text BTN_OPTION_LABEL;
	public Text BTN_INFO_LABEL;
	public Text BTN_CLOSE_LABEL;

	private bool mInfoOpenCache;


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
		// The labels follow the global language flag read at open time.
		TEXT_LABEL.text = isEng ? "ＭＥＮＵ" : "コマンド";
		BTN_EQUIP_LABEL.text = isEng ? "EQUIP" : "そうび";
		BTN_ITEM_LABEL.text = isEng ? "ITEM" : "どうぐ";
		BTN_OPTION_LABEL.text = isEng ?"OPTION" : "せってい";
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
	/// コールバック：EQUIP
	/// </summary>
	//---------------------------------------------------------------------
	public void TapEquipButton() {
		// The toggle's returned state is ignored, and the sound plays whether the window opened or
		// closed.
		SwitchCmdWindow(CmdWindow.CMD_WINDOW.CMD_WND_EQUIP);
		AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BUTTON);
	}


	//---------------------------------------------------------------------
	/// <summary>
	/// コールバック：ITEM
	/// </summary>
	//---------------------------------------------------------------------
	public void TapItemButton() {
		// 画面描画は次のOpenまでに行われるので、ここでフラグをリセットしておく
		Global.Instance.GetShareData().mTakeNewEquipIndex = -1;
	
		// The shared new-item index is cleared before switching, so an item list opened here shows
		// no new marker. The same reset also runs when this tap closes the list.
		SwitchCmdWindow(CmdWindow.CMD_WINDOW.CMD_WND_ITEM_LIST);
		AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BUTTON);
	}


	//---------------------------------------------------------------------
	/// <summary>
	/// コールバック：CONFIG
	/// </summary>
	//---------------------------------------------------------------------
	public void TapOptionButton() {
		AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BUTTON);
		SwitchCmdWindow(CmdWindow.CMD_WINDOW.CMD_WND_OPTION);
	}


	//---------------------------------------------------------------------
	/// <summary>
	/// コールバック：STATUS
	/// </summary>
	//---------------------------------------------------------------------
	public void TapInfoButton() {
		AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BUTTON);
		SwitchCmdWindow(CmdWindow.CMD_WINDOW.CMD_WND_INFO);
	}


	//---------------------------------------------------------------------
	/// <summary>
	/// コールバック：CLOSE
	/// </summary>
	//---------------------------------------------------------------------
	public void TapCloseButton() {
		AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BUTTON);
		// Closes every command window through the controller instead of toggling a single one.
		CMD_WINDOW.CloseAllCmdWindow(true);
	}
}
