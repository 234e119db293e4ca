/*
 * Menu popup that reports itself closable, opens the debug popup from its debug button and closes
 * the popup layer from its close button.
 */
using UnityEngine;

public class PopupMenu : PopupBase {

	override protected void SubOpenProcess() {
		base.SubOpenProcess ();
	}

	override protected void SubCloseProcess() {
		base.SubCloseProcess ();
	}
	
	override protected bool SubIsAbleClose()
	{
		return true;
	}

	// デバッグボタン
	public void TapDebugButton()
	{
		ChangePopupWindow (PopupWindow.POPUP_WINDOW.PP_WND_DEBUG);
	}

	public void TapCloseButton()
	{
		ClosePopupWindow ();
	}

}
