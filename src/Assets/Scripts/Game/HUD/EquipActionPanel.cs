/*
 * Opens the equip action panel with its button label chosen by language and slot state. An empty
 * slot offers removal and hides the sell button; closing just deactivates the panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class EquipActionPanel : MonoBehaviour
{
	public Text TXT_EQUIP; // 装備ボタンＴＥＸＴ
	public Button BTN_SELL; // 売却ボタン

	public void OpenEquipActionPanel(bool isEmpty)
	{
		bool isEnglish = Global.Instance.IsEnglish();

		// 装備ボタンＴＥＸＴ
		if (isEmpty) {
			TXT_EQUIP.text = isEnglish ? "REMOVE" : "はずす";
		} else {
			TXT_EQUIP.text = isEnglish ? "EQUIP" : "そうび";
		}

		BTN_SELL.gameObject.SetActive(!isEmpty); // 売却ボタン

		gameObject.SetActive(true);
	}
	public void CloseEquipActionPanel()
	{
		gameObject.SetActive(false);
	}
}
