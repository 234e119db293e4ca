/*
 * Builds the option menu: it sets its labels by language and opens the input or volume sub-window,
 * or the give-up confirmation. Only one sub-window is kept open at a time, and closing this menu
 * closes both of them.
 */
using UnityEngine;

using UnityEngine.UI;

public class CmdOption : CmdBase {

	public CmdMenu CMD_MENU;

	/// <summary>
	/// ZERO has no button here; passing it to OpenSubCmd goes to the default case and closes both
	/// sub-windows.
	/// </summary>
	public enum OPTION {ZERO, INPUT, VOLUME};

	public Text TEXT_TITLE;

	public Text BTN_INPUT_LABEL;
	public Text BTN_VOLUME_LABEL;
	public Text BTN_GIVEUP_LABEL;
	public Text BTN_CLOSE_LABEL;

	protected override void SubOpenProcess () {
		base.SubOpenProcess ();

		bool isEng = Global.Instance.IsEnglish();

		TEXT_TITLE.text = isEng ? "ＯＰＴＩＯＮ" : "せってい";
		BTN_INPUT_LABEL.text	= isEng ? "OPERATION" : "そうさ";
		BTN_VOLUME_LABEL.text	= isEng ? "VOLUME" : "ボリューム";
		BTN_GIVEUP_LABEL.text	= isEng ? "GIVEUP" : "ギブアップ";
		BTN_CLOSE_LABEL.text 	= isEng ? "CLOSE" : "とじる";
	}
	protected override void SubCloseProcess () {
		base.SubCloseProcess ();

		// The sub-windows are closed with the menu, so neither stays on screen once the menu has
		// gone.
		CloseCmdWindow(CmdWindow.CMD_WINDOW.CMD_WND_OPT_INPUT);
		CloseCmdWindow(CmdWindow.CMD_WINDOW.CMD_WND_OPT_VOLUME);
	}

	///////////////////////////////////////////////////////////////////////////////////////
	// 公開メソッド
	public void TapTapButton() {
		OpenSubCmd(OPTION.INPUT);
	}
	public void TapVolumeButton() {
		OpenSubCmd(OPTION.VOLUME);
	}
	public void TapGiveupButton() {

		AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BUTTON);

		// The option menu is closed before the confirmation opens, so the give-up dialog appears
		// on its own.
		CloseCmdWindow(CmdWindow.CMD_WINDOW.CMD_WND_OPTION);
		CMD_WINDOW.OpenSimpleConfirm(CmdSimpleConfirm.TYPE.GIVEUP);
	}
	public void TapCloseButton() {
		CMD_WINDOW.CloseCmdWindow(CmdWindow.CMD_WINDOW.CMD_WND_OPTION);

		AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BUTTON);
	}

	///////////////////////////////////////////////////////////////////////////////////////
	// 非公開メソッド
	private void OpenSubCmd(OPTION opt) {

		// Each case opens one sub-window and closes the other, so switching between operation and
		// volume never leaves both open.
		switch(opt) {
			case OPTION.INPUT:
				SwitchCmdWindow(CmdWindow.CMD_WINDOW.CMD_WND_OPT_INPUT);

				CloseCmdWindow(CmdWindow.CMD_WINDOW.CMD_WND_OPT_VOLUME);
				break;
			case OPTION.VOLUME:
				CloseCmdWindow(CmdWindow.CMD_WINDOW.CMD_WND_OPT_INPUT);

				SwitchCmdWindow(CmdWindow.CMD_WINDOW.CMD_WND_OPT_VOLUME);
				break;
			default:
				CloseCmdWindow(CmdWindow.CMD_WINDOW.CMD_WND_OPT_INPUT);
				CloseCmdWindow(CmdWindow.CMD_WINDOW.CMD_WND_OPT_VOLUME);
				break;
		}

		AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BUTTON);
	}
}
