/*
 * Debug popup that reports itself closable, returns to the menu popup from its back button and
 * closes the popup layer from its close button.
 */
using UnityEngine;

public class PopupDebug : PopupBase {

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

	public void TapBackButton()
	{
		ChangePopupWindow (PopupWindow.POPUP_WINDOW.PP_WND_MENU);
	}

	public void TapCloseButton()
	{
		ClosePopupWindow ();
	}
}
