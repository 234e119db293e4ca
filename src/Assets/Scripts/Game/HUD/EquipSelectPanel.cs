/*
 * Lists the seven carried slots of weapons, armor or rings as button labels, showing dashes for
 * slots without an item, and places the cursors and sets button opacity. When slot 6 holds an
 * item, the back label is not written, a backdrop and the overflow message are shown, and
 * IsEnableCloseButton reports false. Start sets the overflow message text once by language.
 * InitEquipSelectPanel must run before SetCursorArrow, because arrow opacity depends on the close
 * flag it sets.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class EquipSelectPanel : MonoBehaviour
{
	public List<Button> BTN_LIST; // 装備ボタンリスト
	public Text TXT_LABEL; // 装備種類ラベル
	public Text TXT_CURSOR_EQUIP; // 装備中カーソル
	public Text TXT_CURSOR_NEW; // 新規取得カーソル
	public Image IMG_BACK_SCREEN;
	public GameObject EQUIP_OVERFLOW_PANEL;

	private EquipPartId.ID mEquipPartId; // 装備種類
	/// <summary>
	/// True when slot 6 is empty. Set by InitEquipSelectPanel and read by SetCursorArrow and
	/// IsEnableCloseButton.
	/// </summary>
	private	bool mCloseButtonEnable;

	void Start()
	{
		// 装備オーバーパネル
		Text overflowMessage = this.EQUIP_OVERFLOW_PANEL.GetComponentInChildren<Text>();
		if (overflowMessage != null) {
			overflowMessage.text = Global.Instance.IsEnglish() ?
				"ＰＬＥＡＳＥ ＴＯ ＳＥＬＬ ＡＮＹ．．．" : "これ以上持てません。どれか１つ売ってください";
		}
	}
	public void InitEquipSelectPanel(EquipPartId.ID id)
	{
		this.mEquipPartId = id;
		bool isEnglish = Global.Instance.IsEnglish();

		// 装備種類毎に装備Ｂｔｎのラベル更新
		this.mCloseButtonEnable = true;
		switch (id) {
		case EquipPartId.ID.WEAPON:
			// 装備種類ラベル更新
			this.TXT_LABEL.text = isEnglish ? "ＷＥＡＰＯＮＳ" : "ぶきリスト";

			// 武器
			WeaponId.ID weaponId;
			int level;
			int bonus;
			for (int i = 0; i <= 6; ++i) {
				// A false result from the lookup means the slot is empty, and the slot is shown as
				// a dash.
				if (Global.Instance.GetPlayerSD().GetCarryWeapon(i, out weaponId, out level, out bonus)) {
					// 武器装備中
					WeaponParamData paramData = WeaponParamMaster.GetParam(weaponId);
					ChangeButtonLabel(i, isEnglish ? paramData.mNameEng : paramData.mNameJpn);
				} else {
					// 武器未装備
					ChangeButtonLabel(i, "ーーー");
				}
			}

			// キャンセル可不可判定
			this.mCloseButtonEnable = !Global.Instance.GetPlayerSD().IsExistCarryWeapon(6);

			break;
		case EquipPartId.ID.ARMOR:
			// 装備種類ラベル更新
			this.TXT_LABEL.text = isEnglish ? "ＡＲＭＯＲＳ" : "ぼうぐリスト";

			// 防具
			ArmorId.ID armorId;
			int slv;
			int guard;
			for (int i = 0; i <= 6; ++i) {
				if (Global.Instance.GetPlayerSD().GetCarryArmor(i, out armorId, out slv, out guard)) {
					// 防具装備中
					ArmorParamData paramData = ArmorParamMaster.GetParam(armorId);
					ChangeButtonLabel(i, isEnglish ? paramData.mNameEng : paramData.mNameJpn);
				} else {
					// 防具未装備
					ChangeButtonLabel(i, "ーーー");
				}
			}

			// キャンセル可不可判定
			this.mCloseButtonEnable = !Global.Instance.GetPlayerSD().IsExistCarryArmor(6);

			break;
		case EquipPartId.ID.RING:
			// 装備種類ラベル更新
			this.TXT_LABEL.text = isEnglish ? "ＲＩＮＧＳ" : "ゆびわリスト";

			// 指輪
			RingId.ID ringId;
			int rbonus;
			for (int i = 0; i <= 6; ++i) {
				if (Global.Instance.GetPlayerSD().GetCarryRing(i, out ringId, out rbonus)) {
					// 指輪装備中
					RingParamData paramData = RingParamMaster.GetParam(ringId);
					ChangeButtonLabel(i, isEnglish ? paramData.mNameEng : paramData.mNameJpn);
				} else {
					// 指輪未装備
					ChangeButtonLabel(i, "ーーー");
				}
			}

			// キャンセル可不可判定
			this.mCloseButtonEnable = !Global.Instance.GetPlayerSD().IsExistCarryRing(6);

			break;
		}

		if (this.mCloseButtonEnable) {
			// Slot 6 becomes back only when it is empty; otherwise it keeps the item name written
			// in the loop.
			this.ChangeButtonLabel(6, isEnglish ? "ＢＡＣＫ" : "もどる");
			this.IMG_BACK_SCREEN.gameObject.SetActive(false);
			EQUIP_OVERFLOW_PANEL.SetActive(false);
		} else {
			this.IMG_BACK_SCREEN.gameObject.SetActive(true);
			EQUIP_OVERFLOW_PANEL.SetActive(true);
		}
	}
	public void SetCursorEquip(int index)
	{
		// 装備中カーソル表示位置設定、負数を指定でカーソル非表示
		if (index < 0 || this.BTN_LIST.Count <= index) {
			TXT_CURSOR_EQUIP.gameObject.SetActive(false);
			return;
		}

		Vector3 pos = TXT_CURSOR_EQUIP.transform.localPosition;
		// Cursor sits 1.5 below the button and keeps its own x. An index that is negative or out
		// of range hides it instead.
		pos.y = BTN_LIST[index].transform.localPosition.y - 1.5f;
		TXT_CURSOR_EQUIP.transform.localPosition = pos;
		TXT_CURSOR_EQUIP.gameObject.SetActive(true);
	}
	public void SetCursorNew(int index)
	{
		// 新規取得カーソル表示位置設定、負数を指定でカーソル非表示
		if (index < 0 || this.BTN_LIST.Count <= index) {
			TXT_CURSOR_NEW.gameObject.SetActive(false);
			return;
		}

		Vector3 pos = TXT_CURSOR_NEW.transform.localPosition;
		// This cursor sits 10.5 above the button.
		pos.y = BTN_LIST[index].transform.localPosition.y + 10.5f;
		TXT_CURSOR_NEW.transform.localPosition = pos;
		TXT_CURSOR_NEW.gameObject.SetActive(true);
	}
	public void SetCursorArrow(int index)
	{
		for (int i = 0; i < this.BTN_LIST.Count; ++i) {
			// When back is enabled the last button stays fully opaque. Every other button is 1.0
			// when selected and 0.5 otherwise, so an index of -1 dims them all.
			if ((i == this.BTN_LIST.Count-1) && this.mCloseButtonEnable) {
				// ＢＡＣＫ選択可能の場合は濃さ固定
				ChangeButtonOpacity(i, 1.0f);
			} else {
				// 選択カーソル設定、選択中は濃く、選択外は薄く表示
				ChangeButtonOpacity(i, (i == index) ? 1.0f : 0.5f);
			}
		}
	}
	public bool IsEnableCloseButton()
	{
		return this.mCloseButtonEnable;
	}
	private void ChangeButtonLabel(int index, string label)
	{
		// ボタンラベル更新
		if (index < 0 || this.BTN_LIST.Count <= index) { return; }
		
		// A button without a Text child is left unchanged.
		Text buttonText = this.BTN_LIST[index].GetComponentInChildren<Text>();
		if (buttonText != null) {
			buttonText.text = label;
		}
	}
	private void ChangeButtonOpacity(int index, float opacity)
	{
		// ボタン不透明度更新
		if (index < 0 || this.BTN_LIST.Count <= index) { return; }

		Text buttonText = this.BTN_LIST[index].GetComponentInChildren<Text>();
		if (buttonText != null) {
			Color buttonColor = buttonText.color;
			buttonColor.a = opacity;
			buttonText.color = buttonColor;
		}
	}
}
