/*
 * Keeps at most one open popup in mCurrentWindow, switching between the menu, debug and death
 * menus. Opening a popup closes the current one first, sets the shared back screen from the new
 * popup's IsBackScreenEnable, then opens it. Closing also hides the back screen.
 */
using UnityEngine;

public class PopupWindow : MonoBehaviour {

	public enum POPUP_WINDOW {
		PP_WND_ZERO,
		PP_WND_MENU,
		PP_WND_DEBUG,
		PP_WND_DEATH_MENU,

		PP_WND_NUM
	};
	public GameObject BACK_SCREEN;
	public PopupMenu POPUP_MENU;
	public PopupDebug POPUP_DEBUG;
	public PopupDeathMenu POPUP_DEATH_MENU;

	private PopupBase mCurrentWindow;
	
	public void UpdatePopupWindow (float deltaTime) {
	}

	public void OpenPopupWindow (POPUP_WINDOW window) {
		if (mCurrentWindow) {
			mCurrentWindow.CloseProcess();
		}

		PopupBase next = null;
		switch (window) {
		case POPUP_WINDOW.PP_WND_MENU:
			next = POPUP_MENU;
			break;
		case POPUP_WINDOW.PP_WND_DEBUG:
			next = POPUP_DEBUG;
			break;
		case POPUP_WINDOW.PP_WND_DEATH_MENU:
			next = POPUP_DEATH_MENU;
			break;
		}

		// PP_WND_ZERO, PP_WND_NUM or an unassigned popup field leaves no popup open and the back
		// screen as it was.
		if (next) {
			BACK_SCREEN.gameObject.SetActive(next.IsBackScreenEnable());
			next.OpenProcess();
		}
		mCurrentWindow = next;
	}
	
	// ポップアップウィンドウを開く
	public void OpenPopupMenu() {
		OpenPopupWindow (POPUP_WINDOW.PP_WND_MENU);
	}
	
	// ゲームオーバーメニューを開く
	public void OpenDeathMenu(PopupDeathMenu.TYPE windowType) {
		POPUP_DEATH_MENU.WINDOW_TYPE = windowType;
		OpenPopupWindow (POPUP_WINDOW.PP_WND_DEATH_MENU);
	}
	
	// ポップアップウィンドウを閉じる
	public void ClosePopupWindow () {
		if (mCurrentWindow) {
			mCurrentWindow.CloseProcess();
			mCurrentWindow = null;
		}

		BACK_SCREEN.gameObject.SetActive(false);
	}

	public bool IsOpen() {
		return (mCurrentWindow != null);
	}

	// 閉じるボタンによって、閉じる事ができるか
	public bool IsAbleClose() {
		if (mCurrentWindow != null) {
			return mCurrentWindow.IsAbleClose();
		}
		return false;
	}
	
}
