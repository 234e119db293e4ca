/*
 * Sets the sell confirmation message and shows or hides the OK and cancel buttons together; it
 * does not activate the panel itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class EquipSellConfirmPanel : MonoBehaviour
{
	public Text TXT_MESSAGE; // 副題表示用
	public Button BTN_OK; // ＯＫボタン
	public Button BTN_CANCEL; // 戻るボタン

	public void OpenEquipSellPanel(string message, bool btnEnable)
	{
		// メッセージ設定
		this.TXT_MESSAGE.text = message;
		
		// ボタン変更
		this.BTN_OK.gameObject.SetActive(btnEnable);
		this.BTN_CANCEL.gameObject.SetActive(btnEnable);
	}
}
