/*
 * Fills the name and description of an item in the current language and caches the name for
 * GetItemName, which returns an empty string until InitItemDetail runs.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemDetailPanel : MonoBehaviour
{
	public Text TXT_NAME; // アイテム名表示
	public Text TXT_INFO; // アイテム説明文表示

	private string mItemName = string.Empty;

	public string GetItemName()
	{
		return this.mItemName;
	}
	public void InitItemDetail(ItemId.ID id)
	{
		bool isEnglish = Global.Instance.IsEnglish();

		// アイテム名取得とアイテム名設定
		this.mItemName = ItemId.GetName(id, isEnglish);
		this.TXT_NAME.text = this.mItemName;

		// アイテム説明文取得と説明文設定
		this.TXT_INFO.text = ItemId.GetInfo(id, isEnglish);
	}
}
