/*
 * Writes the string for STR_ID in the current language into the attached Text once, on Awake; it
 * does nothing without a Text.
 */
using UnityEngine;
using UnityEngine.UI;

public class FixedString : MonoBehaviour
{
	public StringId.ID STR_ID; // 文字列ＩＤ
	
	void Awake()
	{
		UpdateText();
	}
	private void UpdateText()
	{
		// テキスト更新
		Text textUi = GetComponent<Text>();
		if (textUi) {
			textUi.text = StringId.GetStr(this.STR_ID, Global.Instance.IsEnglish());
		}
	}
}
