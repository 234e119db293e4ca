/*
 * Base for popups switched by PopupWindow: OpenProcess activates the object before the subclass
 * hook, and CloseProcess runs the hook before deactivating it. By default the back screen is shown
 * and the close check returns false.
 */
using UnityEngine;

public class PopupBase : MonoBehaviour {

	public PopupWindow POPUP_WINDOW;

	virtual protected void SubOpenProcess() {}
	virtual protected void SubCloseProcess() {}
	virtual protected bool SubIsBackScreenEnable()
	{
		return true;
	}
	
	virtual protected bool SubIsAbleClose()
	{
		return false;
	}

	public bool IsBackScreenEnable()
	{
		return SubIsBackScreenEnable ();
	}

	public bool IsAbleClose()
	{
		return SubIsAbleClose ();
	}
	
	public void ChangePopupWindow(PopupWindow.POPUP_WINDOW window) {
		POPUP_WINDOW.OpenPopupWindow (window);
	}

	public void OpenProcess() {
		gameObject.SetActive(true);
		SubOpenProcess();
	}

	public void CloseProcess() {
		SubCloseProcess();
		gameObject.SetActive(false);
	}

	public void ClosePopupWindow() {
		POPUP_WINDOW.ClosePopupWindow ();
	}
}
