/*
 * Opens and closes a family of command sub-windows and keeps the camera and touch buttons in step
 * with them. Each window counts as open when its GameObject is activeInHierarchy. Opening most
 * windows also closes the other mutually exclusive ones through CloseExcludeCmdWindows. Every open
 * or close ends in UpdateCmdWindowOpenFlg, which recomputes the shared open flag, toggles the
 * control panel's button panel and moves the camera. The typed helpers write a sub-window's fields
 * and then open it, closing it first where the new content must go through OpenProcess again.
 */
using UnityEngine;

public class CmdWindow : MonoBehaviour
{
	public CameraStand		CAMERA_STAND		;	// カメラスタンド
	public ControllPanel	CONTROL_PANEL 		;	// コントロールパネル
	public CmdMenu			CMD_MENU			;	// コマンドメニュー
	public CmdEquip			CMD_EQUIP			;	// コマンド・装備
	public CmdEquipList		CMD_EQUIP_LIST		;	// コマンド・装備リスト
	public CmdOption		CMD_OPTION			;	// コマンド・オプション
	public CmdOptInput		CMD_OPT_INPUT		;	// コマンド・オプション・入力関連
	public CmdOptVolume		CMD_OPT_VOLUME		;	// コマンド・オプション・音量関連
	public CmdItemList		CMD_ITEM_LIST		;	// コマンド・アイテムリスト
	public CmdInfo			CMD_INFO			;	// コマンド・インフォ
	public CmdSimpleConfirm	CMD_SIMPLE_CONFIRM	;	// コマンド・シンプル確認
	public CmdMessage		CMD_MESSAGE			;	// コマンド・メッセージ

	/// <summary>
	/// True while any of the equip, equip list, item list or option windows is open. Menu, info,
	/// confirm and message windows do not set it. It is only written by UpdateCmdWindowOpenFlg.
	/// </summary>
	private bool mCmdWindowOpenFlg = false;

	/// <summary>
	/// CMD_WND_ZERO means no window, and IsOpen always reports it closed. CMD_WND_NUM is a count,
	/// and no switch handles it.
	/// </summary>
	public enum CMD_WINDOW
	{
		CMD_WND_ZERO,

		CMD_WND_MENU,
		CMD_WND_EQUIP,
		CMD_WND_EQUIP_LIST,
		CMD_WND_OPTION,
		CMD_WND_OPT_INPUT,
		CMD_WND_OPT_VOLUME,
		CMD_WND_ITEM_LIST,
		CMD_WND_INFO,
		CMD_WND_SIMPLE_CONFIRM,
		CMD_WND_MESSAGE,
		CMD_WND_NUM
	};
	public void UpdateCmdWindow(float deltaTime)
	{
	}

	// それぞれのコマンドウィンドウを開く
	public void OpenCmdWindow(CMD_WINDOW window)
	{
		// A window that is already open is not reopened, so OpenProcess does not run twice. This
		// is why the typed helpers close the window before changing its content.
		if (this.IsOpen(window)) return;

		switch (window)
		{
			case CmdWindow.CMD_WINDOW.CMD_WND_MENU:
			{
				// The menu does not close other windows, so it can stay up alongside them.
				this.CMD_MENU.OpenProcess();
				break;
			}

			case CmdWindow.CMD_WINDOW.CMD_WND_EQUIP:
			{
				this.CMD_EQUIP.OpenProcess();
				// OpenProcess runs first, then the exclusive group is closed except for this
				// window. For example, opening EQUIP_LIST closes EQUIP, OPTION, ITEM_LIST, INFO,
				// SIMPLE_CONFIRM and MESSAGE if they are open.
				this.CloseExcludeCmdWindows(window);
				break;
			}

			case CmdWindow.CMD_WINDOW.CMD_WND_EQUIP_LIST:
			{
				this.CMD_EQUIP_LIST.OpenProcess();
				this.CloseExcludeCmdWindows(window);
				break;
			}

			case CmdWindow.CMD_WINDOW.CMD_WND_OPTION:
			{
				this.CMD_OPTION.OpenProcess();
				this.CloseExcludeCmdWindows(window);
				break;
			}

			case CmdWindow.CMD_WINDOW.CMD_WND_OPT_INPUT:
			{
				// The input and volume panels are opened without closing anything, so the option
				// window stays open beneath them.
				this.CMD_OPT_INPUT.OpenProcess();
				break;
			}

			case CmdWindow.CMD_WINDOW.CMD_WND_OPT_VOLUME:
			{
				this.CMD_OPT_VOLUME.OpenProcess();
				break;
			}

			case CmdWindow.CMD_WINDOW.CMD_WND_ITEM_LIST:
			{
				this.CMD_ITEM_LIST.OpenProcess();
				this.CloseExcludeCmdWindows(window);
				break;
			}

			case CmdWindow.CMD_WINDOW.CMD_WND_INFO:
			{
				this.CMD_INFO.OpenProcess();
				this.CloseExcludeCmdWindows(window);
				break;
			}

			case CmdWindow.CMD_WINDOW.CMD_WND_SIMPLE_CONFIRM:
			{
				this.CMD_SIMPLE_CONFIRM.OpenProcess();
				this.CloseExcludeCmdWindows(window);
				break;
			}

			case CmdWindow.CMD_WINDOW.CMD_WND_MESSAGE:
			{
				this.CMD_MESSAGE.OpenProcess();
				this.CloseExcludeCmdWindows(window);
				break;
			}
		}

		// Runs even when nothing else was closed, so the flag, button panel and camera always
		// reflect the new window.
		this.UpdateCmdWindowOpenFlg();
	}

	public void OpenCmdMenu()
	{
		this.OpenCmdWindow(CmdWindow.CMD_WINDOW.CMD_WND_MENU);
	}


	public void OpenSimpleConfirm(CmdSimpleConfirm.TYPE type)
	{
		// Closing first makes OpenCmdWindow pass its already-open guard, so OpenProcess runs again
		// and sees the new CONFIRM_TYPE. The type is written between the close and the open.
		this.CloseCmdWindow(CmdWindow.CMD_WINDOW.CMD_WND_SIMPLE_CONFIRM);
		this.CMD_SIMPLE_CONFIRM.CONFIRM_TYPE = type;
		this.OpenCmdWindow(CmdWindow.CMD_WINDOW.CMD_WND_SIMPLE_CONFIRM);
	}

	public CmdSimpleConfirm.TYPE GetSimpleConfirmType()
	{
		// Gives ZERO while the confirm window is closed, so a stale type from an earlier confirm
		// is never returned.
		if (this.IsOpen(CmdWindow.CMD_WINDOW.CMD_WND_SIMPLE_CONFIRM))
		{
			return this.CMD_SIMPLE_CONFIRM.CONFIRM_TYPE;
		}
		else
		{
			return CmdSimpleConfirm.TYPE.ZERO;
		}
	}

	public void OpenMessageByType(CmdMessage.TYPE type)
	{
		// Same close, set and reopen order as the confirm helper, so a message already on screen
		// is rebuilt with the new type.
		this.CloseCmdWindow(CmdWindow.CMD_WINDOW.CMD_WND_MESSAGE);
		this.CMD_MESSAGE.MSG_TYPE = type;
		this.OpenCmdWindow(CmdWindow.CMD_WINDOW.CMD_WND_MESSAGE);
	}

	public void OpenMessageByFree(bool warning, string msg1, string msg2)
	{
		this.CloseCmdWindow(CmdWindow.CMD_WINDOW.CMD_WND_MESSAGE);
		// FREE makes the message window use the two given strings and the warning flag instead of
		// a preset type.
		this.CMD_MESSAGE.MSG_TYPE = CmdMessage.TYPE.FREE;
		this.CMD_MESSAGE.WARNING_FLG = warning;
		this.CMD_MESSAGE.MESSAGE1 = msg1;
		this.CMD_MESSAGE.MESSAGE2 = msg2;
		this.OpenCmdWindow(CmdWindow.CMD_WINDOW.CMD_WND_MESSAGE);
	}

	public void OpenCmdEquipList(EquipPartId.ID partId)
	{
		// No close comes before this. If the list is already open, the new part id is stored but
		// OpenProcess is not called again.
		this.CMD_EQUIP_LIST.EQUIP_PARD_ID = partId;
		this.OpenCmdWindow(CmdWindow.CMD_WINDOW.CMD_WND_EQUIP_LIST);
	}

	public void OpenCmdInfo(Monster monster)
	{
		// Info is refused while any flagged window, the confirm window or the message window is
		// up.
		if (this.IsCmdWindowOpen() || this.IsOpen(CmdWindow.CMD_WINDOW.CMD_WND_SIMPLE_CONFIRM) || this.IsOpen(CMD_WINDOW.CMD_WND_MESSAGE)) return;

		this.OpenCmdWindow(CmdWindow.CMD_WINDOW.CMD_WND_INFO);
		// Monster data is pushed after OpenProcess, so the window receives it once open.
		this.CMD_INFO.UpdateMonsterInfo(monster);			// モンスター情報更新
	}

	public void CmdInfoPrintCountDown()
	{
		this.CMD_INFO.PrintCountDown();
	}

	// それぞれのコマンドウィンドウを閉じる
	public void CloseCmdWindow(CMD_WINDOW window)
	{
		// Closing a window that is not open does nothing and leaves the flag untouched.
		if (!this.IsOpen(window)) return;

		switch (window)
		{
			case CmdWindow.CMD_WINDOW.CMD_WND_MENU:
			{
				this.CMD_MENU.CloseProcess();
				break;
			}

			case CmdWindow.CMD_WINDOW.CMD_WND_EQUIP:
			{
				this.CMD_EQUIP.CloseProcess();
				break;
			}

			case CmdWindow.CMD_WINDOW.CMD_WND_EQUIP_LIST:
			{
				this.CMD_EQUIP_LIST.CloseProcess();
				break;
			}

			case CmdWindow.CMD_WINDOW.CMD_WND_OPTION:
			{
				this.CMD_OPTION.CloseProcess();
				break;
			}

			case CmdWindow.CMD_WINDOW.CMD_WND_OPT_INPUT:
			{
				this.CMD_OPT_INPUT.CloseProcess();
				break;
			}

			case CmdWindow.CMD_WINDOW.CMD_WND_OPT_VOLUME:
			{
				this.CMD_OPT_VOLUME.CloseProcess();
				break;
			}

			case CmdWindow.CMD_WINDOW.CMD_WND_ITEM_LIST:
			{
				this.CMD_ITEM_LIST.CloseProcess();
				break;
			}

			case CmdWindow.CMD_WINDOW.CMD_WND_INFO:
			{
				this.CMD_INFO.CloseProcess();
				break;
			}

			case CmdWindow.CMD_WINDOW.CMD_WND_SIMPLE_CONFIRM:
			{
				this.CMD_SIMPLE_CONFIRM.CloseProcess();
				break;
			}

			case CmdWindow.CMD_WINDOW.CMD_WND_MESSAGE:
			{
				this.CMD_MESSAGE.CloseProcess();
				break;
			}
		}

		this.UpdateCmdWindowOpenFlg();		// 開いているウィンドウが無くなったなら、フラグをオフにする
	}

	public void CloseAllCmdWindow(bool perfect)
	{
		// Closes the four windows that drive the open flag, equip list before equip. Info closes
		// only when perfect is true. The menu, option sub-panels, confirm and message windows are
		// left as they are.
		this.CloseCmdWindow(CmdWindow.CMD_WINDOW.CMD_WND_EQUIP_LIST);
		this.CloseCmdWindow(CmdWindow.CMD_WINDOW.CMD_WND_EQUIP);
		this.CloseCmdWindow(CmdWindow.CMD_WINDOW.CMD_WND_ITEM_LIST);
		this.CloseCmdWindow(CmdWindow.CMD_WINDOW.CMD_WND_OPTION);
		if (perfect) this.CloseCmdWindow(CmdWindow.CMD_WINDOW.CMD_WND_INFO);
	}

	public bool IsCmdWindowOpen()
	{
		return this.mCmdWindowOpenFlg;
	}

	// 指定したウィンドウが開いているか
	public bool IsOpen(CMD_WINDOW window = CMD_WINDOW.CMD_WND_ZERO)
	{
		// ZERO is the default argument and means no window. CMD_WND_NUM also reaches the final
		// false.
		if (window == CMD_WINDOW.CMD_WND_ZERO) return false;

		switch (window)
		{
			case CmdWindow.CMD_WINDOW.CMD_WND_MENU:
				return this.CMD_MENU.gameObject.activeInHierarchy;

			case CmdWindow.CMD_WINDOW.CMD_WND_EQUIP:
				return this.CMD_EQUIP.gameObject.activeInHierarchy;

			case CmdWindow.CMD_WINDOW.CMD_WND_EQUIP_LIST:
				return this.CMD_EQUIP_LIST.gameObject.activeInHierarchy;

			case CmdWindow.CMD_WINDOW.CMD_WND_OPTION:
				return this.CMD_OPTION.gameObject.activeInHierarchy;

			case CmdWindow.CMD_WINDOW.CMD_WND_OPT_INPUT:
				return this.CMD_OPT_INPUT.gameObject.activeInHierarchy;

			case CmdWindow.CMD_WINDOW.CMD_WND_OPT_VOLUME:
				return this.CMD_OPT_VOLUME.gameObject.activeInHierarchy;

			case CmdWindow.CMD_WINDOW.CMD_WND_ITEM_LIST:
				return this.CMD_ITEM_LIST.gameObject.activeInHierarchy;

			case CmdWindow.CMD_WINDOW.CMD_WND_INFO:
				return this.CMD_INFO.gameObject.activeInHierarchy;

			case CmdWindow.CMD_WINDOW.CMD_WND_SIMPLE_CONFIRM:
				return this.CMD_SIMPLE_CONFIRM.gameObject.activeInHierarchy;

			case CmdWindow.CMD_WINDOW.CMD_WND_MESSAGE:
				return this.CMD_MESSAGE.gameObject.activeInHierarchy;
		}

		return false;
	}

	/// <summary>
	/// Each CloseCmdWindow call below recomputes the flag on its own. MENU, OPT_INPUT and
	/// OPT_VOLUME are never closed here.
	/// </summary>
	private void CloseExcludeCmdWindows(CMD_WINDOW openWindow)
	{
		if (openWindow != CmdWindow.CMD_WINDOW.CMD_WND_EQUIP) this.CloseCmdWindow(CmdWindow.CMD_WINDOW.CMD_WND_EQUIP);
		if (openWindow != CmdWindow.CMD_WINDOW.CMD_WND_EQUIP_LIST) this.CloseCmdWindow(CmdWindow.CMD_WINDOW.CMD_WND_EQUIP_LIST);
		if (openWindow != CmdWindow.CMD_WINDOW.CMD_WND_OPTION) this.CloseCmdWindow(CmdWindow.CMD_WINDOW.CMD_WND_OPTION);
		if (openWindow != CmdWindow.CMD_WINDOW.CMD_WND_ITEM_LIST) this.CloseCmdWindow(CmdWindow.CMD_WINDOW.CMD_WND_ITEM_LIST);
		if (openWindow != CmdWindow.CMD_WINDOW.CMD_WND_INFO) this.CloseCmdWindow(CmdWindow.CMD_WINDOW.CMD_WND_INFO);
		if (openWindow != CmdWindow.CMD_WINDOW.CMD_WND_SIMPLE_CONFIRM) this.CloseCmdWindow(CmdWindow.CMD_WINDOW.CMD_WND_SIMPLE_CONFIRM);
		if (openWindow != CmdWindow.CMD_WINDOW.CMD_WND_MESSAGE) this.CloseCmdWindow(CmdWindow.CMD_WINDOW.CMD_WND_MESSAGE);
	}

	private void UpdateCmdWindowOpenFlg()
	{
		// Only these four windows count. Info, confirm, message and menu leave the camera at
		// DEFAULT and the buttons enabled. The button panel also stays enabled while the
		// input-option panel is open, even when the flag is true.
		this.mCmdWindowOpenFlg = (	this.IsOpen(CmdWindow.CMD_WINDOW.CMD_WND_EQUIP) ||
									this.IsOpen(CmdWindow.CMD_WINDOW.CMD_WND_EQUIP_LIST) ||
									this.IsOpen(CmdWindow.CMD_WINDOW.CMD_WND_ITEM_LIST) ||
									this.IsOpen(CmdWindow.CMD_WINDOW.CMD_WND_OPTION) );

		// 操作パネルのボタン操作受付可能フラグを更新
		this.CONTROL_PANEL.SetButtonPanelEnableFlg(!this.mCmdWindowOpenFlg || this.IsOpen(CmdWindow.CMD_WINDOW.CMD_WND_OPT_INPUT));

		// COMMAND while any flagged window is open, DEFAULT otherwise.
		this.CAMERA_STAND.ChangeCameraPosition((this.mCmdWindowOpenFlg) ? (CameraStand.CAMERA_POSITION.COMMAND) : (CameraStand.CAMERA_POSITION.DEFAULT));
	}
}
