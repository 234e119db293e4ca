/*
 * Base for the command windows. A window is shown by OpenProcess and hidden by CloseProcess, which
 * switch its GameObject on or off and call the overridable SubOpenProcess and SubCloseProcess
 * hooks. The open, close and switch helpers pass a window id on to the shared CMD_WINDOW
 * controller. On open the hook runs after activation, and on close it runs before deactivation, so
 * derived setup and teardown code always runs while the object is active.
 */
using UnityEngine;

//=============================================================================
/// <summary>
/// コマンドウィンドウ基底クラス.
/// </summary>
//=============================================================================
public class CmdBase : MonoBehaviour {

	// 参照取得.
	public CmdWindow CMD_WINDOW;


	//---------------------------------------------------------------------
	/// <summary>
	/// 開くときの追加処理用
	/// </summary>
	//---------------------------------------------------------------------
	protected virtual void SubOpenProcess() {}


	//---------------------------------------------------------------------
	/// <summary>
	/// 閉じるときの追加処理用
	/// </summary>
	//---------------------------------------------------------------------
	protected virtual void SubCloseProcess() {}


	//---------------------------------------------------------------------
	/// <summary>
	/// 各コマンドウィンドウを開く.
	/// </summary>
	/// <param name="window">開く対象</param>
	//---------------------------------------------------------------------
	public void OpenCmdWindow(CmdWindow.CMD_WINDOW window) {
		// Passes the id to the shared controller. CMD_WINDOW must be assigned, or this helper and
		// the others throw a NullReferenceException.
		CMD_WINDOW.OpenCmdWindow(window);
	}


	//---------------------------------------------------------------------
	/// <summary>
	/// 各コマンドウィンドウを閉じる.
	/// </summary>
	/// <param name="window">閉じる対象</param>
	//---------------------------------------------------------------------
	public void CloseCmdWindow(CmdWindow.CMD_WINDOW window) {
		CMD_WINDOW.CloseCmdWindow(window);
	}


	//---------------------------------------------------------------------
	/// <summary>
	/// コマンドウィンドウの開閉切り替え.
	/// </summary>
	/// <param name="window">切り替え対象</param>
	//---------------------------------------------------------------------
	public bool SwitchCmdWindow(CmdWindow.CMD_WINDOW window) {
		// Toggles based on the controller's current state. The return value is the new state: true
		// when the window was just opened, false when it was just closed.
		if (CMD_WINDOW.IsOpen(window)) {
			CMD_WINDOW.CloseCmdWindow(window);
			return false;
		} else {
			CMD_WINDOW.OpenCmdWindow(window);
			return true;
		}
	}


	//---------------------------------------------------------------------
	/// <summary>
	/// コマンドウィンドウを開く際の処理
	/// </summary>
	//---------------------------------------------------------------------
	public void OpenProcess() {
		// Activation comes first, so derived SubOpenProcess code, such as setting Text labels,
		// runs on an active object.
		gameObject.SetActive(true);
		SubOpenProcess();
	}


	//---------------------------------------------------------------------
	/// <summary>
	/// コマンドウィンドウを閉じる際の処理
	/// </summary>
	//---------------------------------------------------------------------
	public void CloseProcess() {
		// Reverse order of OpenProcess: the hook runs while the object is still active, and only
		// then is it hidden.
		SubCloseProcess();
		gameObject.SetActive(false);
	}

}
